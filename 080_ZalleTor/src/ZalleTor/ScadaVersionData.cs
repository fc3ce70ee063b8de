/*
 * Holds one named configuration version as MongoDB BSON documents, together with area, zone and
 * region names and a registry of state tables. The device model, association and override lists
 * hold documents keyed by an _id sub-document of version and name, while versionInfo and drivers
 * carry the version name directly as _id. InstantiateDeviceModelFor ties the parts together: it
 * finds an element's association, deep-clones the device model named there, replaces whole-string
 * [[variable]] measurement fields with the association's variable values, and merges any matching
 * override document into the result. Rename keeps the version stamped in each _id in step with the
 * object's name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using MongoDB.Bson;
using MongoDB.Bson.Serialization.Attributes;

namespace ZalleTor
{
    public class ScadaVersionData
    {
        /// <summary>
        /// Top-level documents use a compound _id of the form { version, name }, and associations
        /// and overrides may also carry an integer association in it. Sub-documents in arrays such
        /// as measurements use a plain string _id.
        /// </summary>
        public const string FieldName_id = "_id";
        public const string FieldName_id_name = "name";
        public const string FieldName_id_version = "version";
        public const string ArrayName_measurements = "measurements";
        public const string FieldName_variables = "variables";
        public const string FieldName_protocol = "Protocol";
        public const string FieldName_type = "type";
        public const string FieldName_association = "association";

        /// <summary>
        /// Kept in step with the _id stamps by Rename; the VersionName setter routes through Rename
        /// for that reason.
        /// </summary>
        private string versionName;
        private bool isSimulation;
        /// <summary>
        /// versionInfo and drivers take the version name itself as their _id, unlike the list
        /// documents, which store it in _id.version.
        /// </summary>
        public BsonDocument versionInfo;
        public List<BsonDocument> deviceModels;
        public List<BsonDocument> alarmActions;
        public List<BsonDocument> notificationGroups;
        public List<BsonDocument> stateGroups;
        public List<BsonDocument> componentAssociations;
        public List<BsonDocument> overrides;
        public BsonDocument drivers;

        /// <summary>
        /// Number-to-name maps for areas, zones and regions, copied by value in the copy
        /// constructor.
        /// </summary>
        public AZRData azrData;

        /// <summary>
        /// Starts with an empty name, empty lists, and versionInfo and drivers placeholders whose
        /// _id is an empty string until Rename stamps a name.
        /// </summary>
        public ScadaVersionData()
        {
            versionName = string.Empty;
            versionInfo = new BsonDocument { 
                { FieldName_id, "" },
                { "locked", false },
                { "history", new BsonArray() },
                { "simulation", false }
            };
            deviceModels = new List<BsonDocument>();
            alarmActions = new List<BsonDocument>();
            notificationGroups = new List<BsonDocument>();
            stateGroups = new List<BsonDocument>();
            componentAssociations = new List<BsonDocument>();
            overrides = new List<BsonDocument>();
            drivers = new BsonDocument { 
                { FieldName_id, "" },
                { "drivers", new BsonArray() }
            };
            azrData = new AZRData();
        }

        /// <summary>
        /// Builds the same defaults as the parameterless constructor, then replaces them with deep
        /// clones of the source so later edits never reach the source's documents. The name is left
        /// empty here and is only set by the two-argument overload.
        /// </summary>
        public ScadaVersionData(ScadaVersionData source)
        {
            versionName = string.Empty;
            versionInfo = new BsonDocument { 
                { FieldName_id, "" },
                { "locked", false },
                { "history", new BsonArray() },
                { "simulation", false }
            };
            deviceModels = new List<BsonDocument>();
            alarmActions = new List<BsonDocument>();
            notificationGroups = new List<BsonDocument>();
            stateGroups = new List<BsonDocument>();
            componentAssociations = new List<BsonDocument>();
            overrides = new List<BsonDocument>();
            drivers = new BsonDocument { 
                { FieldName_id, "" },
                { "drivers", new BsonArray() }
            };
            azrData = new AZRData();

            if (source != null)
            {
                // A null source document keeps the default placeholder instead of failing.
                if (source.versionInfo != null) { this.versionInfo = source.versionInfo.DeepClone().AsBsonDocument; }
                this.DeepCloneList(ref deviceModels, source.deviceModels);
                this.DeepCloneList(ref alarmActions, source.alarmActions);
                this.DeepCloneList(ref notificationGroups, source.notificationGroups);
                this.DeepCloneList(ref stateGroups, source.stateGroups);
                this.DeepCloneList(ref componentAssociations, source.componentAssociations);
                this.DeepCloneList(ref overrides, source.overrides);
                if (source.drivers != null) { this.drivers = source.drivers.DeepClone().AsBsonDocument; }
                this.azrData = new AZRData(source.azrData);

            }
        }

        /// <summary>
        /// Chains to the copy constructor first, so Rename then stamps newName into the freshly
        /// cloned documents, not into the source.
        /// </summary>
        public ScadaVersionData(ScadaVersionData source, string newName)
            : this(source)
        {
            Rename(newName);
        }

        public string VersionName
        {
            get { return this.versionName; }
            set { this.Rename(value); }
        }

        public bool IsSimulation
        {
            get { return this.isSimulation; }
            set { this.isSimulation = value; }
        }

        /// <summary>
        /// A null or empty name is ignored entirely, leaving the name and every _id unchanged. Each
        /// list document must have a document-valued _id, because RenameList writes _id.version in
        /// place.
        /// </summary>
        public void Rename(string newName)
        {
            if (!string.IsNullOrEmpty(newName))
            {
                // First rename the object itself.
                versionName = newName;

                // Then update all of the ids.
                if (versionInfo != null) { versionInfo[FieldName_id] = newName; }
                this.RenameList(ref deviceModels, newName);
                this.RenameList(ref alarmActions, newName);
                this.RenameList(ref notificationGroups, newName);
                this.RenameList(ref stateGroups, newName);
                this.RenameList(ref componentAssociations, newName);
                this.RenameList(ref overrides, newName);
                if (drivers != null) { drivers[FieldName_id] = newName; }
            }
        }

        /// <summary>
        /// Lookup only; returns null when no device model has that name.
        /// </summary>
        public BsonDocument GetDeviceModel(string name)
        {
            return GetDeviceModel(name, false);
        }

        /// <summary>
        /// A model created here gets the current versionName in its _id and is appended to
        /// deviceModels, so a second call with the same name finds it instead of adding a
        /// duplicate.
        /// </summary>
        public BsonDocument GetDeviceModel(string name, bool createIfNotFound)
        {
            BsonDocument result = FindByName(deviceModels, name);

            if (result == null)
            {
                if (createIfNotFound)
                {
                    result = NewDeviceModelDocument(name);
                    deviceModels.Add(result);
                }
            }
            return result;
        }

        /// <summary>
        /// Returns a deep clone with only _id.name changed; the version stays as in doc, and the
        /// copy is not added to any list.
        /// </summary>
        public BsonDocument CopyAs(BsonDocument doc, string newName)
        {
            BsonDocument result = doc.DeepClone().AsBsonDocument;
            result[FieldName_id][FieldName_id_name] = newName;
            return result;
        }

        /// <summary>
        /// The three arrays start empty, so GetMeasurement and GetVariables can index measurements
        /// on a new model without a missing-field case.
        /// </summary>
        public BsonDocument NewDeviceModelDocument(string newName)
        {
            BsonDocument result = new BsonDocument
            {
                { FieldName_id, new BsonDocument
                {
                    { FieldName_id_version, versionName },
                    { FieldName_id_name, newName }
                } },
                { ArrayName_measurements, new BsonArray() },
                { "alarmGroups", new BsonArray() },
                { FieldName_variables, new BsonArray() }
            };
            return result;
        }

        public BsonDocument GetMeasurement(BsonDocument parentDeviceModelDocument, string measurementName)
        {
            return this.GetMeasurement(parentDeviceModelDocument, measurementName, false);
        }

        /// <summary>
        /// The parent must already hold a measurements array when createIfNotFound is true. The new
        /// measurement is a sub-document with a string _id and is appended to that array in place.
        /// </summary>
        public BsonDocument GetMeasurement(BsonDocument parentDeviceModelDocument, string measurementName, bool createIfNotFound)
        {
            string arrayName = ArrayName_measurements;
            BsonDocument measurementDoc = GetSubDocument(parentDeviceModelDocument, arrayName, measurementName);
            if (measurementDoc == null)
            {
                if (createIfNotFound)
                {
                    measurementDoc = NewSubDocument(measurementName);
                    BsonArray measurements = parentDeviceModelDocument[arrayName].AsBsonArray;
                    measurements.Add(measurementDoc);
                }
            }
            return measurementDoc;
        }

        /// <summary>
        /// Collects the distinct variable names used by a device model, reading only string fields
        /// other than _id in each measurement. A value counts only when the whole trimmed string
        /// matches expressionRegex, so "[[ Flow ]]" yields Flow while "[[Flow]] + 1" yields
        /// nothing. The HashSet drops repeats across measurements, and no particular order of the
        /// returned list is promised.
        /// </summary>
        public List<string> GetVariables(BsonDocument parentDeviceModelDocument)
        {
            HashSet<string> variables = new HashSet<string>();
            string arrayName = ArrayName_measurements;
            BsonArray measurements = parentDeviceModelDocument[arrayName].AsBsonArray;
            foreach (BsonValue measurementValue in measurements)
            {
                BsonDocument measurement = measurementValue.AsBsonDocument;
                foreach (BsonElement measurementElement in measurement.Elements)
                {
                    string fieldName = measurementElement.Name;
                    if (fieldName == FieldName_id) { }
                    else
                    {
                        BsonValue valueValue = measurementElement.Value;
                        if (valueValue.IsString)
                        {
                            string value = valueValue.AsString.Trim();
                            // Cheap prefix check before running the regex, which still decides
                            // whether the value really is an expression.
                            if (value.StartsWith("[["))
                            {
                                Match match = expressionRegex.Match(value);
                                if (match.Success)
                                {
                                    variables.Add(match.Groups[1].Value);
                                }
                            }
                        }
                    }
                }
            }
            return new List<string>(variables);
        }

        public BsonDocument GetAssociation(string name)
        {
            BsonDocument result = FindByName(componentAssociations, name);
            return result;
        }

        /// <summary>
        /// duplicateAssoc picks among several associations sharing one element name by matching
        /// _id.association.
        /// </summary>
        public BsonDocument GetAssociation(string name, int duplicateAssoc)
        {
            BsonDocument result = FindByNameWithDuplicate(componentAssociations, name, duplicateAssoc);
            return result;
        }

        public BsonDocument GetOverrides(string name)
        {
            BsonDocument result = FindByName(overrides, name);
            return result;
        }

        public BsonDocument GetOverrides(string name, int duplicateAssoc)
        {
            BsonDocument result = FindByNameWithDuplicate(overrides, name, duplicateAssoc);
            return result;
        }

        /// <summary>
        /// Lookup errors are appended to errors and give null; a missing variable only adds a
        /// message and keeps the field's trimmed text. The association must hold a string
        /// deviceModel field. The model is deep-cloned before editing, so the stored device model
        /// keeps its [[variable]] placeholders for later elements.
        /// </summary>
        public BsonDocument InstantiateDeviceModelFor(string elementName, StringBuilder errors, int duplicateAssoc)
        {
            BsonDocument assoc = this.GetAssociation(elementName, duplicateAssoc);
            if (assoc == null)
            {
                errors.AppendFormat("No association found for element \"{0}\"\n", elementName);
                return null;
            }

            string deviceModelName = assoc["deviceModel"].AsString;
            BsonDocument result = this.GetDeviceModel(deviceModelName, false);
            if (result == null)
            {
                errors.AppendFormat("Device model \"{0}\" not found to associate with element \"{1}\"\n", deviceModelName, elementName);
                return null;
            }

            result = result.DeepClone().AsBsonDocument;
            // The clone's _id.name becomes the element name, while _id.version stays as the device
            // model's.
            result[FieldName_id][FieldName_id_name] = elementName;

            string arrayName = ArrayName_measurements;
            BsonArray measurements = result[arrayName].AsBsonArray;
            // Built once per element and reused for every measurement field below.
            Dictionary<string, string> varDict = this.GetVariableValuesFromAssociationDocument(assoc);
            foreach(BsonValue measurementValue in measurements) 
            {
                BsonDocument measurement = measurementValue.AsBsonDocument;
                // Iterates over a snapshot of the elements, because the loop body replaces values
                // in the same measurement document.
                foreach (BsonElement measurementElement in measurement.Elements.ToList())
                {
                    string fieldName = measurementElement.Name;
                    if (fieldName == FieldName_id) { }
                    else
                    {
                        BsonValue valueValue = measurementElement.Value;
                        if (valueValue.IsString)
                        {
                            // Every string field is written back trimmed, even when it is not an
                            // expression. For example, " 42 " becomes "42", and "[[Tag]]" with
                            // variables { Tag: "P1.T" } becomes "P1.T".
                            measurement[fieldName] = FixupExpression(valueValue.AsString.Trim(), varDict, errors, elementName);
                        }
                    }
                }
            }
            // Overrides are merged last, so their values win over the substituted device model
            // values.
            BsonDocument overrides = this.GetOverrides(elementName, duplicateAssoc);
            if (overrides != null)
            {
                MergeDocumentInto(result, overrides);
            }

            return result;
        }

        /// <summary>
        /// Recursively merges doc2 into doc1 in place, with doc2 winning on conflicts. Example:
        /// doc1 { a: 1, b: { x: 1 } } and doc2 { b: { y: 2 }, c: 3 } give { a: 1, b: { x: 1, y: 2
        /// }, c: 3 }. Values from doc2 are inserted as the same BsonValue instances, not clones.
        /// </summary>
        public static void MergeDocumentInto(BsonDocument doc1, BsonDocument doc2)
        {
            foreach (BsonElement element in doc2.Elements)
            {
                string elementName = element.Name;
                if (!doc1.Contains(elementName))
                {
                    doc1[elementName] = element.Value;
                }
                else
                {
                    // A document in doc2 merges into a document in doc1, but replaces any other
                    // kind of value there.
                    if (element.Value.IsBsonDocument)
                    {
                        if (doc1[elementName].IsBsonDocument)
                        {
                            MergeDocumentInto(doc1[elementName].AsBsonDocument, element.Value.AsBsonDocument);
                        }
                        else
                        {
                            // doc1 did not have equivalent type of value, but doc2 has a document.
                            doc1[elementName] = element.Value;
                        }
                    }
                    else if (element.Value.IsBsonArray && doc1[elementName].IsBsonArray)
                    {
                        // Reached only when both sides are arrays; a doc2 array paired with a
                        // non-array falls through to plain replacement below.
                        BsonArray arr1 = doc1[elementName].AsBsonArray;
                        BsonArray arr2 = element.Value.AsBsonArray;
                        // An empty doc2 array leaves doc1's array unchanged instead of clearing
                        // it.
                        if (arr2.Count > 0)
                        {
                            if (!arr2[0].IsBsonDocument || (arr1.Count == 0))
                            {
                                // The first element of doc2 array is not a document
                                // and/or doc1 array is empty - replace value
                                doc1[elementName] = element.Value;
                            }
                            else
                            {
                                // Only the first element of arr2 is checked before treating the
                                // arrays as arrays of documents keyed by _id.
                                MergeArrayInto(arr1, arr2);
                            }
                        }
                    }
                    else
                    {
                        // doc2 has some other type of value besides a document.
                        doc1[elementName] = element.Value;
                    }
                }
            }
        }

        /// <summary>
        /// Merges documents from array2 into array1 by _id, appending those with no match. Example:
        /// array1 [{ _id: "m1", u: 1 }] and array2 [{ _id: "m1", u: 2 }, { _id: "m2" }] give [{
        /// _id: "m1", u: 2 }, { _id: "m2" }]. Elements of array2 that are not documents, or that
        /// lack an _id, are skipped.
        /// </summary>
        public static void MergeArrayInto(BsonArray array1, BsonArray array2)
        {
            // Assume all values in both array1 and array2 are documents.
            foreach (BsonValue doc2Val in array2)
            {
                if (doc2Val.IsBsonDocument)
                {
                    BsonDocument doc2 = doc2Val.AsBsonDocument;
                    // We will merge doc2 into the first document in array1 that has the same _id.
                    if (doc2.Contains(FieldName_id))
                    {
                        BsonValue idVal = doc2[FieldName_id];

                        // BsonValue equality compares values, so two separate BsonString instances
                        // of "m1" match; only the first matching document in array1 receives the
                        // merge.
                        BsonValue doc1Val = array1.FirstOrDefault(doc => doc.IsBsonDocument && doc.AsBsonDocument.Contains(FieldName_id) && doc.AsBsonDocument[FieldName_id] == idVal);
                        if (doc1Val == null)
                        {
                            array1.Add(doc2);
                        }
                        else
                        {
                            if (doc1Val.IsBsonDocument)
                            {
                                MergeDocumentInto(doc1Val.AsBsonDocument, doc2);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns an empty map when assoc is null or has no variables field; when the field is
        /// present it must be a document. Each value goes through ToString, so BsonNull maps to
        /// null and an Int32 5 maps to "5".
        /// </summary>
        public Dictionary<string, string> GetVariableValuesFromAssociationDocument(BsonDocument assoc)
        {
            Dictionary<string, string> varDict = new Dictionary<string, string>();
            if ((assoc != null) && assoc.Contains(FieldName_variables))
            {
                BsonDocument doc = assoc[FieldName_variables].AsBsonDocument;
                foreach (BsonElement element in doc.Elements)
                {
                    varDict[element.Name] = ToString(element.Value);
                }
            }
            return varDict;
        }

        /// <summary>
        /// Substitutes only when the whole input matches expressionRegex; otherwise the input comes
        /// back unchanged. An undefined variable adds a message naming the element and the
        /// variable, and the original input is returned.
        /// </summary>
        public string FixupExpression(string input, Dictionary<string, string> varDict, StringBuilder errors, string elementName)
        {
            string result = input;
            Match match = expressionRegex.Match(input);
            if (match.Success)
            {
                string varName = match.Groups[1].Value;
                if (varDict.ContainsKey(varName))
                {
                    result = varDict[varName];
                }
                else
                {
                    errors.AppendFormat("Element association for \"{0}\" is missing a definition for variable \"{1}\"\n", elementName, varName);
                }
            }

            return result;
        }

        /// <summary>
        /// Builds a bare document with just the compound { version, name } _id, version taken from
        /// the current versionName.
        /// </summary>
        public BsonDocument NewTopLevelDocument(string newName)
        {
            BsonDocument result = new BsonDocument
            {
                { FieldName_id, new BsonDocument
                {
                    { FieldName_id_version, versionName },
                    { FieldName_id_name, newName}
                } }
            };
            return result;
        }

        /// <summary>
        /// Sub-documents use a plain string _id, matching what GetSubDocument compares against.
        /// </summary>
        public BsonDocument NewSubDocument(string newName)
        {
            BsonDocument result = new BsonDocument {
                { FieldName_id, newName }
            };
            return result;
        }

        /// <summary>
        /// Returns null for a null parent or an empty array name or sub-document name instead of
        /// throwing. Otherwise the named array must exist and each of its elements must be a
        /// document with an _id, since each is indexed by _id while searching.
        /// </summary>
        public BsonDocument GetSubDocument(BsonDocument parentDocument, string arrayName, string subDocumentName)
        {
            BsonDocument result = null;
            if ((parentDocument != null) && !string.IsNullOrEmpty(arrayName) && !string.IsNullOrEmpty(subDocumentName))
            {
                BsonArray documents = parentDocument[arrayName].AsBsonArray;
                BsonValue subVal = documents.FirstOrDefault(doc => doc[FieldName_id] == subDocumentName);
                if (subVal != null)
                {
                    result = subVal.AsBsonDocument;
                }
            }
            return result;
        }

        /// <summary>
        /// Returns an empty string both when the sub-document is added and when an argument is
        /// missing and nothing is added. A non-empty message means the name was already present.
        /// The sub-document's _id must be a string.
        /// </summary>
        public string AddSubDocument(BsonDocument parentDocument, string arrayName, BsonDocument subDocument)
        {
            string result = string.Empty;
            if ((parentDocument != null) && !string.IsNullOrEmpty(arrayName) && subDocument != null)
            {
                if (this.GetSubDocument(parentDocument, arrayName, subDocument[FieldName_id].AsString) == null)
                {
                    BsonArray documents = parentDocument[arrayName].AsBsonArray;
                    documents.Add(subDocument);
                }
                else
                {
                    result = string.Format("The '{0}' array already contains '{1}'", arrayName, subDocument[FieldName_id].AsString);
                }
            }
            return result;
        }

        /// <summary>
        /// Returns the name stored in the _id of a given document
        /// </summary>
        public string GetDocName(BsonDocument doc)
        {
            // Requires the compound _id form; a document whose _id is a plain string does not fit
            // here.
            string result = doc[FieldName_id][FieldName_id_name].AsString;
            return result;
        }

        public string Validate()
        {
            string result = string.Empty;

            return result;
        }

        /// <summary>
        /// Anchored at both ends, so the whole string must be [[name]] with optional spaces inside
        /// the brackets. The name must start with a letter followed by letters, digits or
        /// underscores, and group 1 captures it: "[[ Pump_1 ]]" gives Pump_1, while "[[1x]]" does
        /// not match.
        /// </summary>
        private static Regex expressionRegex = new Regex(@"^\[\[\s*([A-Za-z]\w*)\s*\]\]$");

        /// <summary>
        /// Appends deep clones of each source document to result, creating result first if it is
        /// null. The constructors pass freshly emptied lists, so result ends as an independent
        /// copy.
        /// </summary>
        private void DeepCloneList(ref List<BsonDocument> result, List<BsonDocument> list)
        {
            if (result == null) { result = new List<BsonDocument>(); }
            foreach (BsonDocument doc in list)
            {
                result.Add(doc.DeepClone().AsBsonDocument);
            }
        }

        /// <summary>
        /// Overwrites _id.version in place on each document, leaving _id.name alone.
        /// </summary>
        private void RenameList(ref List<BsonDocument> result, string newName)
        {
            if (result == null) { result = new List<BsonDocument>(); }
            foreach (BsonDocument doc in result)
            {
                doc[FieldName_id][FieldName_id_version] = newName;
            }
        }

        /// <summary>
        /// Returns the first document whose _id.name equals name, or null. Every document searched
        /// must have a document-valued _id.
        /// </summary>
        private BsonDocument FindByName(List<BsonDocument> list, string name)
        {
            return list.Find(doc => doc[FieldName_id][FieldName_id_name] == name);
        }

        private BsonDocument FindByNameWithDuplicate(List<BsonDocument> list, string name, int association)
        {
            // The && means _id.association is read only on documents whose name matches, and there
            // it must be an Int32.
            return list.Find(doc => (doc[FieldName_id][FieldName_id_name] == name) && doc[FieldName_id][FieldName_association].AsInt32 == association);
        }

        /// <summary>
        /// Keeps strings as they are without the quoting BsonValue formatting could add, and maps a
        /// missing value or BsonNull to null.
        /// </summary>
        private String ToString(BsonValue v)
        {
            if ((v == null) || v.IsBsonNull)
            {
                return null;
            }
            else if (v.IsString)
            {
                return v.AsString;
            }
            return v.ToString();
        }
    }

    /// <summary>
    /// The MongoDB attribute stores each map as an array of key/value documents when serialized. A
    /// number with no entry falls back to a generated name.
    /// </summary>
    public class AZRData
    {
        [BsonDictionaryOptions(MongoDB.Bson.Serialization.Options.DictionaryRepresentation.ArrayOfDocuments)]
        public Dictionary<int, string> areas = new Dictionary<int, string>();
        [BsonDictionaryOptions(MongoDB.Bson.Serialization.Options.DictionaryRepresentation.ArrayOfDocuments)]
        public Dictionary<int, string> zones = new Dictionary<int, string>();
        [BsonDictionaryOptions(MongoDB.Bson.Serialization.Options.DictionaryRepresentation.ArrayOfDocuments)]
        public Dictionary<int, string> regions = new Dictionary<int, string>();
        public AZRData()
        {

        }

        /// <summary>
        /// Copies the three maps into new dictionaries, so later additions on either side stay
        /// separate; source must not be null.
        /// </summary>
        public AZRData(AZRData source)
        {
            this.areas = new Dictionary<int, string>(source.areas);
            this.zones = new Dictionary<int, string>(source.zones);
            this.regions = new Dictionary<int, string>(source.regions);
        }

        /// <summary>
        /// Falls back to the prefix plus the number padded to three digits without storing it. For
        /// example, 7 gives "A007" and 1234 gives "A1234".
        /// </summary>
        private static string GetName(int num, Dictionary<int, string> dict, string prefix)
        {
            if (dict.ContainsKey(num))
            {
                return dict[num];
            }
            else
            {
                return string.Format("{0}{1:000}", prefix, num);
            }
        }

        public string GetNameForArea(int num)
        {
            return GetName(num, areas, "A");
        }

        public string GetNameForZone(int num)
        {
            return GetName(num, zones, "Z");
        }

        public string GetNameForRegion(int num)
        {
            return GetName(num, regions, "R");
        }

        /// <summary>
        /// Same fallback as GetName, but the generated name is stored, so later calls and
        /// serialization see it as an explicit entry.
        /// </summary>
        private static string GetName_AddIfNecessary(int num, Dictionary<int, string> dict, string prefix)
        {
            if (!dict.ContainsKey(num))
            {
                dict[num] = string.Format("{0}{1:000}", prefix, num);
            }
            return dict[num];
        }

        public string GetNameForArea_AddIfNecessary(int num)
        {
            return GetName_AddIfNecessary(num, areas, "A");
        }

        public string GetNameForZone_AddIfNecessary(int num)
        {
            return GetName_AddIfNecessary(num, zones, "Z");
        }

        public string GetNameForRegion_AddIfNecessary(int num)
        {
            return GetName_AddIfNecessary(num, regions, "R");
        }
    }

    /// <summary>
    /// Registry of state tables by name. Its queries treat an unknown table name as a non-match and
    /// return false or 0 rather than throwing.
    /// </summary>
    public class StateTableManager
    {
        private Dictionary<string, StateTable> _dict;

        public StateTableManager()
        {
            _dict = new Dictionary<string, StateTable>();
        }

        public void Add(string name, StateTable table)
        {
            // Dictionary.Add throws if the name is already registered, so a table name cannot be
            // silently replaced.
            _dict.Add(name, table);
        }

        public bool TryGetStateTable(string stateTableName, out StateTable table)
        {
            if (!_dict.TryGetValue(stateTableName, out table))
            {
                return false;
            }
            return true;
        }

        public int Count
        {
            get
            {
                return _dict.Count;
            }
        }

        /// <summary>
        /// Returns a new list, so callers can change it without affecting the registry; its order
        /// follows the dictionary's enumeration.
        /// </summary>
        public List<StateTable> GetStateTables()
        {
            Dictionary<string, StateTable>.ValueCollection vals = _dict.Values;
            List<StateTable> result = new List<StateTable>();
            foreach (StateTable table in vals)
            {
                result.Add(table);
            }
            return result;
        }

        /// <summary>
        /// True only when the table exists and defines a state with this value that is marked open.
        /// </summary>
        public bool IsOpen(string stateTableName, int stateValue)
        {
            StateTable table;
            if (!_dict.TryGetValue(stateTableName, out table))
            {
                return false;
            }

            State state = table.FindByValue(stateValue);
            return (state != null) && state.IsOpen;
        }

        /// <summary>
        /// True when the value is one the table defines, whether that state is open or not.
        /// </summary>
        public bool IsDigital(string stateTableName, int stateValue)
        {
            StateTable table;
            if (!_dict.TryGetValue(stateTableName, out table))
            {
                return false;
            }

            bool result = (table.FindByValue(stateValue) != null);
            return result;
        }

        /// <summary>
        /// Maps a state value to 1 only when the table defines it and the state is not open.
        /// Unknown tables, undefined values and open states all give 0; for example, a closed state
        /// gives 1 and an open one gives 0.
        /// </summary>
        public int ToDigital(string stateTableName, int stateValue)
        {
            StateTable table;
            if (!_dict.TryGetValue(stateTableName, out table))
            {
                return 0;
            }

            State state = table.FindByValue(stateValue);
            if (state == null)
            {
                return 0;
            }
            if (!state.IsOpen)
            {
                return 1;
            }
            return 0;
        }
    }

    /// <summary>
    /// Named list of states, each with an integer value; AddState keeps those values distinct.
    /// </summary>
    public class StateTable
    {
        public StateTable(string name, string description)
        {
            Name = name;
            Description = description;
            States = new List<State>();
        }

        public string Name { get; private set; }

        public string Description { get; private set; }

        /// <summary>
        /// Rejects a second state with the same value by throwing ArgumentException, so
        /// FindByValue's first match is the only match for states added here.
        /// </summary>
        public void AddState(State state)
        {
            if (this.FindByValue(state.Value) != null)
            {
                throw new ArgumentException("Duplicate StateTable state value: " + state.Value);
            }

            States.Add(state);
        }

        public int Count
        {
            get
            {
                return States.Count;
            }
        }

        /// <summary>
        /// Linear scan that returns the first state with this value, or null when none is defined.
        /// </summary>
        public State FindByValue(int value)
        {
            foreach (State state in States)
            {
                if (state.Value == value)
                {
                    return state;
                }
            }
            return null;
        }

        public List<State> States { get; private set; }
    }

    /// <summary>
    /// One state of a table. Its properties are set only in the constructor, with its colour as a
    /// WPF media colour.
    /// </summary>
    public class State
    {
        public State(int value, string stateName, string displayName, bool isOpen, System.Windows.Media.Color color)
        {
            Value = value;
            StateName = stateName;
            DisplayName = displayName;
            IsOpen = isOpen;
            Color = color;
        }

        public int Value { get; private set; }

        public string StateName { get; private set; }

        public string DisplayName { get; private set; }

        public bool IsOpen { get; private set; }

        public System.Windows.Media.Color Color { get; private set; }
    }
}

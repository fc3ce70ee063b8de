using System;
using MongoDB.Bson;
using MongoDB.Driver;
using MongoDB.Driver.Builders;
using MongoDB.Driver.GridFS;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;
using System.Collections;
using System.Diagnostics;
using MongoDB.Bson.Serialization;
using System.Text;

namespace ZalleTor
{
    using SelriRel;
    using DaltaRio;

    /// <summary>
    /// Holds one database connection plus the alarm manager and state tables built from it. The
    /// driver maps and committed driver document are per-regeneration scratch state that
    /// InitializeDriverDocs resets and GetSID fills.
    /// </summary>
    public class ScadaIntegrationLibrary
    {
        # region Inner Classes
        /// <summary>
        /// Plain holder for the three strings GetMeterTags projects from each matching tag
        /// document, filled through StrOrEmpty.
        /// </summary>
        public class TagCollectionValues
        {
            public string compName;
            public string varName;
            public string arcFunc;
        }
        # endregion

        # region Constructor(s)

        /// <summary>
        /// Leaves the driver maps and committed driver document null; only InitializeDriverDocs
        /// creates them, so GetSID cannot run before a tag regeneration has started. An empty
        /// DefaultArchiveDriver makes GetSID fall back to the default driver name for the OPCARSQL
        /// protocol.
        /// </summary>
        public ScadaIntegrationLibrary()
        {
            DriverNameToSourceDocMap = null;
            DriverNameToSidMap = null;
            CommitedDriverDoc = null;
            DefaultArchiveDriver = string.Empty;
        }

        /// <summary>
        /// Initialises the marker that GenerateCommittedVersionName appends and GetVersionBaseName
        /// splits on, and the set of measurement names whose control tags get IO "C" rather than
        /// "R".
        /// </summary>
        static ScadaIntegrationLibrary()
        {
            CommittedMarkerString = " -> ";
            // The set uses the default case-sensitive comparer, so a name that differs only in
            // case counts as non-standard.
            _standardTagNames = new HashSet<string>(
                new string[]
                {
                    "statusCtl",
                    "statusCtl1",
                    "c_control",
                    "c_control1",
                    "ctlStart",
                    "ctStop",
                    "dispatch",
                    "operModeCtl",
                    "MWsp",
                    "Mvarsp",
                    "deltaP",
                    "deltaF",
                    "Vsp",
                    "PFsp",
                    "govModeCtl",
                    "autoSynchCtl",
                    "loadShiftCtl",
                    "cancelImpCtl",
                });
        }
        #endregion

        #region Object Model
        /// <summary>
        /// Null until InitializeConnection sets it; GetGridFS and GetMeterTags pass it to the
        /// driver.
        /// </summary>
        public string DatabaseName
        {
            get
            {
            return databaseName;
            }
        }
        /// <summary>
        /// Empty until InitializeConnection stores it; GetMeterTags opens its own client from this
        /// string.
        /// </summary>
        public string ConnectionString
        {
            get
            {
                return connectionString;
            }
        }
        /// <summary>
        /// Looks up a named entry in the application configuration's connectionStrings section. A
        /// missing entry, an empty value, or any exception while reading the configuration falls
        /// back to defaultConnectionString, which may itself be empty.
        /// </summary>
        public string GetConnectionString( string connectionName, string defaultConnectionString )
        {
            string strConn = null;
            try
            {
                System.Configuration.ConnectionStringSettings x = System.Configuration.ConfigurationManager.ConnectionStrings[connectionName];
                if ( x != null )
                {
                    strConn = x.ConnectionString;
                }
            }
            catch (Exception)
            {
            }

            if ( string.IsNullOrEmpty( strConn ) )
            {
                strConn = defaultConnectionString;
            }
            return strConn;
        }
        /// <summary>
        /// Uses DefaultScadaDatabaseName; the two-argument overload holds the whole startup
        /// sequence.
        /// </summary>
        public string InitializeConnection(string connectionString )
        {
            return  InitializeConnection(connectionString, DefaultScadaDatabaseName);
        }
        /// <summary>
        /// Opens the shared Mongo handles, then rebuilds the state tables and the alarm manager
        /// from whichever version is currently committed. Returns an empty string on success or the
        /// first error message; the connection string and database name are stored before anything
        /// can fail, so they stay set even when a later step returns an error.
        /// </summary>
        public string InitializeConnection(string connectionString, string testDatabaseName)
        {
            // The lock serialises concurrent initialisations of the same instance; no other method
            // takes it, so they read db and the managers without synchronisation.
            lock (objLock)
            {
                // sets database name
                if (string.IsNullOrEmpty(testDatabaseName))
                {
                    // A null or empty name falls back to the default database, so passing ""
                    // behaves like the one-argument overload.
                    testDatabaseName = DefaultScadaDatabaseName;
                }

                this.connectionString = connectionString;

                // gets database
                databaseName = testDatabaseName;

                // An exception from creating the client, reaching the server or any later step is
                // returned as a message prefixed with "Error accessing SCADA database" rather than
                // thrown.
                try
                {
                    // creates mongo client
                    this.client = new MongoClient(connectionString);
                    // server
                    this.server = client.GetServer();
                    // database
                    this.db = server.GetDatabase(databaseName);

                    // gets process name
                    this.processName = Process.GetCurrentProcess().ProcessName;

                    // creates state tables
                    string strErr = CreateStateTablesForCommittedVersion();
                    // State tables are built before the alarm manager. If this step fails,
                    // AlarmManager keeps its previous value, which is null on the first call, and
                    // AlarmCheck or GetAlarmLevels would then fail.
                    if (!string.IsNullOrEmpty(strErr))
                    {
                        return strErr;
                    }

                    // gets committed version name
                    string strCommittedVersion = GetCommittedVersionName();

                    // creats alarm manager
                    strErr = CreateAlarmManager(strCommittedVersion);
                    // With no committed version the name is empty, and the alarm loaders query
                    // every collection for documents whose _id.version is the empty string.
                    if (!string.IsNullOrEmpty(strErr))
                    {
                        return strErr;
                    }
                }
                catch (Exception ex)
                {
                    return string.Format("Error accessing SCADA database: {0}", ex.Message);
                }
            }

            // An empty string is the success value every caller checks with IsNullOrEmpty.
            return string.Empty;
        }

        /// <summary>
        /// Creates a new event-logging connection and a new AlarmManager, then fills it in a fixed
        /// order: groups first, because CreateAlarmAssociations looks groups up by device model and
        /// group name, then notifications, actions and associations. The first non-empty error
        /// stops the sequence, but AlarmManager has already been replaced by the partly filled
        /// instance.
        /// </summary>
        private string CreateAlarmManager(string versionName)
        {
            string strError = string.Empty;

            // opend connection
            string eventLoggingConnection = GetConnectionString(EventLoggingConnectionString, "");
            // creates event logging
            norritixEventLogging = new NorritixEventLogging();
            strError = norritixEventLogging.InitializeConnection(eventLoggingConnection, "norritixEventLog");
            if (!string.IsNullOrEmpty(strError))
            {
                return strError;
            }

            // creates alarm manager
            AlarmManager = new AlarmManager(norritixEventLogging);
            strError = CreateAlarmGroups(AlarmManager, versionName);
            if (!string.IsNullOrEmpty(strError))
            {
                return strError;
            }
            strError = CreateAlarmNotifications(AlarmManager, versionName);
            if (!string.IsNullOrEmpty(strError))
            {
                return strError;
            }
            strError = CreateAlarmActions(AlarmManager, versionName);
            if (!string.IsNullOrEmpty(strError))
            {
                return strError;
            }
            strError = CreateAlarmAssociations(AlarmManager, versionName);
            if (!string.IsNullOrEmpty(strError))
            {
                return strError;
            }

            // Reaching this line means every step returned empty, so strError is empty.
            return strError;
        }

        /// <summary>
        /// Creates a compound index on _id.version and _id.name in each of the six per-version
        /// collections, matching the queries that filter by version alone or by version and name.
        /// It stops at the first failing collection and returns its message; indexes created before
        /// that remain.
        /// </summary>
        public string SetIndexes()
        {
            string strError = string.Empty;
            try
            {
                // Version comes first so that queries filtering only on _id.version can use the
                // index prefix.
                string[] keys = new string[] { "_id.version", "_id.name" };

                db.GetCollection<BsonDocument>(DeviceModelsCollectionName).CreateIndex(keys);
                db.GetCollection<BsonDocument>(AlarmActionsCollectionName).CreateIndex(keys);
                db.GetCollection<BsonDocument>(NotificationGroupsCollectionName).CreateIndex(keys);
                db.GetCollection<BsonDocument>(StateGroupsCollectionName).CreateIndex(keys);
                db.GetCollection<BsonDocument>(ComponentAssociationsCollectionName).CreateIndex(keys);
                db.GetCollection<BsonDocument>(OverridesCollectionName).CreateIndex(keys);
            }
            catch (Exception ex)
            {
                strError = ex.Message;
            }

            return strError;
        }

        /// <summary>
        /// Includes locked versions, which are the committed ones.
        /// </summary>
        public List<string> GetVersionNames(string collectionSuffix)
        {
            return GetVersionNames(true, collectionSuffix);
        }
        public List<string> GetVersionNames()
        {
            return GetVersionNames(true, string.Empty);
        }
        /// <summary>
        /// An empty suffix reads the plain version-info collection.
        /// </summary>
        public List<string> GetVersionNames( bool includeLocked )
        {
            return GetVersionNames(includeLocked, string.Empty );
        }
        /// <summary>
        /// Returns version names ordered by the date of the first history entry, newest first;
        /// since every save and commit inserts its history item at index 0, that is the latest
        /// activity. With includeLocked false only documents whose locked field equals false match,
        /// so documents without the field are left out. Any failure returns the names collected so
        /// far, possibly none.
        /// </summary>
        public List<string> GetVersionNames(bool includeLocked, string collectionSuffix)
        {
            List<string> result = new List<string>();

            try
            {
               // collections handle
                MongoCollection<BsonDocument> col = GetCollection(VersionInfoCollectionName, collectionSuffix);
                // Query.Null leaves the find unfiltered.
                IMongoQuery query = includeLocked ? Query.Null : Query.EQ("locked", false);
                // Only _id is fetched because the name is all that is returned; a non-string _id
                // makes AsString throw and ends the list at that point.
                var cursor = col.Find(query).SetFields(Fields.Include("_id"));

                // returns list sort by modified date
                // put most recent docEnts on top of the list
                foreach (var it in cursor.SetSortOrder(SortBy.Descending("history.0.isoDate")))
                {
                    result.Add(it[ "_id" ].AsString );
                }
            }
            catch (Exception)
            {
            }

            return result;
        }

        /// <summary>
        /// Reads the name field of the lastVersion document in the general integrator collection.
        /// Returns empty when the document is absent and null when the lookup throws, so callers
        /// must handle both.
        /// </summary>
        public string GetLastEditedVersionName()
        {
            string strRVal = string.Empty;
            try
            {
                BsonDocument resultDoc = null;
                try
                {
                    // query
                    var query = Query.EQ("_id", LastEditedVersion);

                    // finds
                    resultDoc = db.GetCollection<BsonDocument>(GeneralIntegratorCollectionName).FindOne(query);
                    if (resultDoc != null)
                    {
                        // gets version name
                        strRVal = resultDoc.StrOrEmpty(Field_Name);
                    }
                }
                catch(Exception)
                {
                    strRVal = null;
                }
            }
            catch (Exception)
            {
                strRVal = string.Empty;
            }

            return strRVal;
        }
        /// <summary>
        /// Merges manufacturer names stored in the general integrator collection into the static
        /// DefaultMeasurementSet.Manufacturers array. Existing names are kept, stored names are
        /// appended unless an equal name ignoring case is already present, and the result is
        /// sorted. Example: existing {"Beta"} with stored ["beta", "Alpha"] skips "beta", adds
        /// "Alpha", and yields {"Alpha", "Beta"}.
        /// </summary>
        public string LoadDeviceManufacturerNames()
        {
            string strError = string.Empty;
            try
            {
                // Read as RawBsonDocument; a non-string array element makes AsString throw, which
                // ends the merge with its message and leaves the static array unchanged.
                var coll = db.GetCollection<RawBsonDocument>(GeneralIntegratorCollectionName);
                var query = Query.EQ("_id", Field_Manufacturers);
                var resultDoc = coll.FindOne(query);
                if (resultDoc != null && resultDoc.Contains(Field_Manufacturers))
                {
                    var x = resultDoc.GetValue(Field_Manufacturers, null);
                    if (x != null && x.IsBsonArray)
                    {
                        BsonArray xArray = x.AsBsonArray;
                        // copy existing list
                        var newNames = new List<string>(DefaultMeasurementSet.Manufacturers);
                        foreach (var xValue in xArray)
                        {
                            var newname = xValue.AsString;
                            if (!newNames.Exists(item => string.Equals(item, newname, StringComparison.OrdinalIgnoreCase)))
                            {
                                newNames.Add(newname);
                            }
                        }

                        newNames.Sort();

                        // The static array is replaced only once the whole merge has succeeded.
                        DefaultMeasurementSet.Manufacturers = newNames.ToArray();
                    }
                }
            }
            catch (Exception ex)
            {
                strError = ex.Message;
            }

            return strError;
        }

        /// <summary>
        /// Writes the current static manufacturer array as a single document with _id
        /// "manufacturers"; Save replaces an earlier copy with the same _id. Returns the write
        /// result's error message or the exception text.
        /// </summary>
        public string SaveDeviceManufacturerNames()
        {
            string strError = string.Empty;
            try
            {
                var query = Query.EQ("_id", Field_Manufacturers);
                var xArray = new BsonArray(DefaultMeasurementSet.Manufacturers);

                var bsonDoc = new BsonDocument
                {
                    {"_id", Field_Manufacturers},
                    {Field_Manufacturers, xArray}
                };

                var result = db.GetCollection(GeneralIntegratorCollectionName).Save(bsonDoc);
                strError = result.ErrorMessage;
            }
            catch (Exception ex)
            {
                strError = ex.Message;
            }

            return strError;
        }

        /// <summary>
        /// Returns the calculatedTagSource text that CommitVersionToServer stores in the committed
        /// general collection; empty when nothing has been committed, when the field is absent, or
        /// on any error.
        /// </summary>
        public string GetCalculatedTagSourceCode()
        {
            string strRVal = string.Empty;
            try
            {
                // query
                var query = Query.EQ("_id", CalculatedTagSource);
                // finds
                var resultDoc = db.GetCollection<BsonDocument>(GeneralCommittedCollectionName).FindOne(query);
                if (resultDoc != null)
                {
                    // gets calculated tag source
                    strRVal = resultDoc.StrOrEmpty(CalculatedTagSource);
                }
            }
            catch (Exception)
            {
                strRVal = string.Empty;
            }

            return strRVal;

        }
        /// <summary>
        /// Stores value under key in the dictionary collection; Save replaces an entry with the
        /// same key, so a repeated add overwrites. Returns false only when the driver throws.
        /// </summary>
        public bool AddToDictionary(string key, string value)
        {
            try
            {
                BsonDocument doc = new BsonDocument
                {
                    {"_id", key},
                    {Field_Value, value}
                };

                db.GetCollection(PMServerDictionaryCollectionName).Save(doc);

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Removing a key that does not exist still returns true.
        /// </summary>
        public bool DeleteFromDictionary(string key)
        {
            try
            {
                var query = Query.EQ("_id", key);

                db.GetCollection(PMServerDictionaryCollectionName).Remove(query);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Returns empty both for an absent key and for a read failure, so an empty stored value
        /// cannot be told apart from a missing one.
        /// </summary>
        public string GetFromDictionary(string key)
        {
            string strValue = string.Empty;
            try
            {
                var query = Query.EQ("_id", key);
                BsonDocument resultDoc = db.GetCollection(PMServerDictionaryCollectionName).FindOne(query);
                if (resultDoc != null)
                {
                    strValue = resultDoc.StrOrEmpty(Field_Value);
                }
            }
            catch (Exception)
            {
                strValue = string.Empty;
            }


            return strValue;
        }

        /// <summary>
        /// For each component association of the version whose alarm group is not "No Alarm", finds
        /// the alarm group by device model and group name, and adds one AlarmAssociation per
        /// measurement in that group that has at least one alarm range. It relies on
        /// CreateAlarmGroups having loaded the same version first. Components whose group is not
        /// found are skipped; an exception stops the loop and keeps the associations added so far.
        /// </summary>
        public string CreateAlarmAssociations(AlarmManager alarmManager, string versionName)
        {
            string strError = string.Empty;
            try
            {
                // The "No Alarm" exclusion is an exact, case-sensitive string match.
                IMongoQuery query = Query.And(Query.EQ("_id.version", versionName), Query.NE(Field_AlarmGroup, "No Alarm"));
                
                var resultDocsArr = db.GetCollection<BsonDocument>(ComponentAssociationsCollectionName).Find(query).ToList();
                foreach (BsonDocument doc in resultDocsArr)
                {
                    string deviceModel = doc[Field_DeviceModel].IsBsonNull ? string.Empty : doc[Field_DeviceModel].AsString;
                    BsonDocument idDoc = doc["_id"].AsBsonDocument;
                    string deviceName = idDoc[Field_Name].IsBsonNull ? string.Empty : idDoc[Field_Name].AsString;

                    // An IID that is not a valid integer leaves lIID at 0 because the TryParse
                    // result is not checked; for example "12a" gives 0.
                    string strIID = doc.StrOrEmpty(Field_IID);
                    long lIID = 0;
                    long.TryParse(strIID, out lIID);

                    string alarmGroup = doc[Field_AlarmGroup].IsBsonNull ? string.Empty : doc[Field_AlarmGroup].AsString;

                    // gets alarm group
                    AlarmGroup group = null;
                    // The boolean result is ignored; group stays null when there is no match,
                    // which the next line checks.
                    alarmManager.TryGetDeviceAlarmGroup(deviceModel, alarmGroup, out group);
                    if (group != null)
                    {
                        // for each entry
                        foreach (KeyValuePair<string, AlarmMeasurementEntry> pair in group.Measurements)
                        {
                            var measurement = pair.Key;
                            var amv = pair.Value;

                            // Measurements without ranges get no association, so AlarmCheck and
                            // GetAlarmLevels find nothing for them.
                            if( amv != null && amv.AlarmRanges != null && amv.AlarmRanges.Count > 0 )
                            {
                                AlarmAssociation aa = new AlarmAssociation(deviceModel, deviceName, measurement, lIID, alarmGroup, group, amv);
                                alarmManager.AddAlarmAssociation(aa);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                strError = ex.Message;
            }

            return strError;
        }

        /// <summary>
        /// Delegates to the alarm manager built at initialisation or at the last commit; it
        /// requires AlarmManager to exist, which only CreateAlarmManager provides.
        /// </summary>
        public bool AlarmCheck(string componentName, string measurementName, double currValue, double newValue, bool noCurrValue)
        {
            return AlarmManager.AlarmCheck(componentName, measurementName, currValue, newValue, noCurrValue);
        }
        
        /// <summary>
        /// A new instance is created by every call to CreateStateTablesForCommittedVersion, so a
        /// reference held by a caller goes stale after a commit.
        /// </summary>
        public StateTableManager StateTableManager
        {
            get
            {
                return stateTableManager;
            }
        }

        /// <summary>
        /// Replaces the state table manager and fills it from the state-group documents of the
        /// committed version. The new empty manager is assigned before the query runs, so after a
        /// failure the property exposes an empty or partly filled manager rather than the previous
        /// one.
        /// </summary>
        public string CreateStateTablesForCommittedVersion()
        {
            string strError = string.Empty;

            try
            {
                stateTableManager = new StateTableManager();

                string versionName = GetCommittedVersionName();
                var query = Query.EQ("_id.version", versionName);
                var collectionDocsArr = db.GetCollection<BsonDocument>(StateGroupsCollectionName).Find(query).ToList();
                foreach (BsonDocument bsonDoc in collectionDocsArr)
                {
                    CreateStateTableFromBsonDoc(bsonDoc, stateTableManager);
                }
            }
            catch (Exception ex)
            {
                strError = ex.Message;
            }

           return strError;
        }

        /// <summary>
        /// Builds one StateTable named after _id.name with an optional description and one State
        /// per stateItems entry, then registers it under its name. Null item fields fall back to
        /// value 0, empty state and display names, not open, and color "0,0,0,0", which is
        /// transparent black. A missing stateItems array or a missing item field throws, and the
        /// caller returns that as its error message.
        /// </summary>
        private void CreateStateTableFromBsonDoc(BsonDocument sourceBsonDoc, StateTableManager mgr)
        {
            BsonDocument doc = sourceBsonDoc["_id"].AsBsonDocument;

            // gets the main element - Id (name, version)
            string name = doc[Field_Name].AsString;
            // gets and adds value description
            BsonValue valueDestBson;
            string description = string.Empty;
            // The description is optional; when present it must be a string, or AsString throws.
            if (sourceBsonDoc.TryGetValue(Field_Description, out valueDestBson))
            {
                description = valueDestBson.AsString;
            }

            // new state table
            StateTable table = new StateTable(name, description);

            // gets state items
            var stateItemsArray = sourceBsonDoc[Array_StateItems].AsBsonArray;
            foreach (var stateItemBson in stateItemsArray)
            {
                // value
                int val = 0;
                if (stateItemBson[Field_Value].IsBsonNull == false)
                {
                    // The value is parsed from its string form, so a stored number or numeric
                    // string both work; text that does not parse leaves 0.
                    var tempVal = stateItemBson[Field_Value].ToString();
                    int.TryParse(tempVal, out val);
                }

                // state
                string stateName = stateItemBson[Field_State].IsBsonNull ? string.Empty : stateItemBson[Field_State].ToString();

                // display name
                string displayName = stateItemBson[Field_DisplayName].IsBsonNull ? string.Empty : stateItemBson[Field_DisplayName].ToString();

                // is open
                bool isOpen = stateItemBson[Field_IsOpen].IsBsonNull ? false: stateItemBson[Field_IsOpen].ToBoolean();

                // color
                var tempStr = stateItemBson[Field_Color].IsBsonNull ? "0,0,0,0" : stateItemBson[Field_Color].ToString();
                //color
                System.Windows.Media.Color color = StringToColor(tempStr);

                // new state
                State state = new State(val, stateName, displayName, isOpen, color);
                table.AddState(state);
            }

           // sets table
           mgr.Add(table.Name, table);
        }

        /// <summary>
        /// Parses "a,r,g,b" with alpha first, the order Color.FromArgb takes, each part 0 to 255;
        /// byte.Parse accepts spaces around a number and parts after the fourth are ignored. Any
        /// failure, such as fewer than four parts or a value above 255, yields opaque white.
        /// Example: "255,255,0,0" is opaque red, while the three-part "0,0,0" default used for
        /// alarm ranges becomes opaque white.
        /// </summary>
        private Color StringToColor(string str)
        {
            try
            {
                string[] args = str.Split(new char[] { ',' });

                Color color = Color.FromArgb(byte.Parse(args[0]), byte.Parse(args[1]), byte.Parse(args[2]), byte.Parse(args[3]) );

                return color;
            }
            catch
            {
                return Color.FromArgb(255, 255, 255, 255);
            }
        }

        /// <summary>
        /// Loads every device model of the version and registers its alarm groups under the model's
        /// _id.name. An exception in any model ends the loop and keeps the groups already
        /// registered.
        /// </summary>
        public string CreateAlarmGroups(AlarmManager alarmManager, string versionName)
        {
            string strError = string.Empty;
            try
            {
                var query = Query.EQ("_id.version", versionName);
                var collectionDocs = db.GetCollection<BsonDocument>(DeviceModelsCollectionName).Find(query).ToList();
                foreach (BsonDocument doc in collectionDocs)
                {
                    BsonDocument eleDoc = doc["_id"].AsBsonDocument;
                    string deviceName = eleDoc[Field_Name].AsString;

                    // Load Alarm Definitions
                    CreateAlarmGroupFromBsonDoc(doc, deviceName, alarmManager);
                }
            }
            catch (Exception ex)
            {
                strError = ex.Message;
            }

            return strError;
        }

        private void CreateAlarmGroupFromBsonDoc(BsonDocument deviceDoc, string deviceName, AlarmManager alarmManager)
        {
            // gets alarm groups
            var alarmGroupsArray = deviceDoc["alarmGroups"].AsBsonArray;
            // for each alarm group do
            foreach (BsonDocument alarmGroupBsonDoc in alarmGroupsArray)
            {
                // gets device alarm group name
                string deviceAlarmGroup = alarmGroupBsonDoc.ElementAt(0).Name;
                // new group
                AlarmGroup group = new AlarmGroup(deviceAlarmGroup);

                // gets measurements array out of alarm group v
                var measurements = alarmGroupBsonDoc.ElementAt(0).Value.AsBsonArray;

                // for each measurement do
                foreach (BsonDocument measurement in measurements)
                {
                    // measurement name
                    string measurementName = measurement[Field_Measurement].IsBsonNull ? string.Empty : measurement[Field_Measurement].ToString();

                    // minimum
                    double minimum = measurement[Field_Minimum].IsBsonNull ? 0 : measurement[Field_Minimum].ToDouble();
                    // maximum
                    double maximum = measurement[Field_Maximum].IsBsonNull ? 0 : measurement[Field_Maximum].ToDouble();
                    // setpoint
                    double setpoint = measurement[Field_Setpoint].IsBsonNull ? 0 : measurement[Field_Setpoint].ToDouble();
                    // new measurement entry
                    AlarmMeasurementEntry entry = new AlarmMeasurementEntry(measurementName, minimum, setpoint, maximum);

                    // The range array is optional; without it no ranges are added and the
                    // measurement produces no alarm association.
                    BsonArray rangeArray = null;
                    if (measurement.Contains(Field_Range))
                    {
                        rangeArray = measurement[Field_Range].AsBsonArray;
                    }
                    if (rangeArray != null)
                    {
                        // for each Alarm Range
                        foreach (var range in rangeArray)
                        { 
                            // value
                            double value = range[Field_Value].IsBsonNull ? 0 : range[Field_Value].AsDouble;
                            // enter action                        
                            string enterAction = range[Field_EnterAction].IsBsonNull ? string.Empty : range[Field_EnterAction].ToString();
                            // exit action
                            string exitAction = range[Field_ExitAction].IsBsonNull ? string.Empty : range[Field_ExitAction].ToString();
                            // color
                            string color = range[Field_Color].IsBsonNull ? "0,0,0" : range[Field_Color].ToString();
                            // color struct
                            System.Windows.Media.Color color_str = StringToColor(color);

                            // Alarm Range
                            AlarmRangeEntry alarmRangeEntry = new AlarmRangeEntry(value, enterAction, exitAction, color_str);
                            entry.AlarmRanges.Add(alarmRangeEntry);
                        }
                    }

                    // sorts measurement
                    entry.SortAlarmRanges();

                    // adds measuremes to group
                    group.AddMeasurement(measurementName, entry);
                }

                // Registered under the device model name, the same value CreateAlarmAssociations
                // passes as deviceModel when it looks groups up.
                alarmManager.AddAlarmGroup(deviceName, group);
            }
        }

        /// <summary>
        /// Registers one notification group per document of the version; errors stop the loop as in
        /// the other loaders.
        /// </summary>
        public string CreateAlarmNotifications(AlarmManager alarmManager, string versionName)
        {
            string strError = string.Empty;
            try
            {
                var query = Query.EQ("_id.version", versionName);
                var collectionDocs = db.GetCollection<BsonDocument>(NotificationGroupsCollectionName).Find(query).ToList();
                foreach (BsonDocument doc in collectionDocs)
                {
                    // parses bson
                    CreateAlarmNotificationGroupFromBsonDoc(doc, alarmManager);
                }
            }
            catch (Exception ex)
            {
                strError = ex.Message;
            }

           return strError;
        }

        /// <summary>
        /// The group name comes from _id.name; each notificationItems entry contributes a name, an
        /// email and an SMS value, with null fields turned into empty strings.
        /// </summary>
        private void CreateAlarmNotificationGroupFromBsonDoc(BsonDocument sourceBsonDoc, AlarmManager alarmManager)
        {
            // gets the main element - Id (name, version)
            BsonDocument doc = sourceBsonDoc["_id"].AsBsonDocument;
            // gets type
            string name = doc[Field_Name].AsString;
            // new Alarm Notification Group
            AlarmNotificationGroup group = new AlarmNotificationGroup(name);

            // gets  state items
            var notificationItemsArray = sourceBsonDoc[Array_NotificationItems].AsBsonArray;
            foreach (var notificationBson in notificationItemsArray)
            {
                string notificationName = notificationBson[Field_Name].IsBsonNull ? string.Empty : notificationBson[Field_Name].ToString();
                string email = notificationBson[Field_Email].IsBsonNull ? string.Empty : notificationBson[Field_Email].ToString();
                string sms = notificationBson[Field_Sms].IsBsonNull ? string.Empty : notificationBson[Field_Sms].ToString();
                // Alarm Notificationm Entry
                var entry = new AlarmNotificationEntry(notificationName, email, sms);
                group.AddNotification(entry);
            }

            // adds Notification Group
            alarmManager.AddNotificationGroup(name, group);
        }

        /// <summary>
        /// Registers one alarm action per document of the version; errors stop the loop as in the
        /// other loaders.
        /// </summary>
        public string CreateAlarmActions(AlarmManager alarmManager, string versionName)
        {
            string strError = string.Empty;
            try
            {
                var query = Query.EQ("_id.version", versionName);
                var collectionDocs = db.GetCollection<BsonDocument>(AlarmActionsCollectionName).Find(query).ToList();
                foreach (BsonDocument doc in collectionDocs)
                {
                    CreateAlarmActionFromBsonDoc(doc, alarmManager);
                }
            }
            catch (Exception ex)
            {
                strError = ex.Message;
            }

            return strError;
        }

        /// <summary>
        /// Reads the top-level name field, not _id.name, and uses it as the action key, so two
        /// actions with the same name leave whichever the manager keeps. Priority is used only when
        /// stored as a 32-bit integer; any other BSON type, including null or a double, gives 0.
        /// </summary>
        private void CreateAlarmActionFromBsonDoc(BsonDocument bsonDoc, AlarmManager alarmManager)
        {
            // gets id name
            string indexName = bsonDoc[Field_Name].IsBsonNull ? string.Empty : bsonDoc[Field_Name].ToString();
            // gets category
            string category = bsonDoc[Field_Category].IsBsonNull ? string.Empty : bsonDoc[Field_Category].ToString();
            // gets message
            string message = bsonDoc[Field_Message].IsBsonNull ? string.Empty : bsonDoc[Field_Message].ToString();
            // gets priority
            int priority = bsonDoc[Field_Priority].IsInt32 ? bsonDoc[Field_Priority].AsInt32: 0;
            // gets sms
            string sms = bsonDoc[Field_Sms].IsBsonNull ? string.Empty : bsonDoc[Field_Sms].ToString();
            // gets email
            string email = bsonDoc[Field_Email].IsBsonNull ? string.Empty : bsonDoc[Field_Email].ToString();
            // gets audible
            string audible = bsonDoc[Field_Audible].IsBsonNull ? string.Empty : bsonDoc[Field_Audible].ToString();

            // new entry
            AlarmActionEntry entry = new AlarmActionEntry(indexName, category, message, sms, email, priority, audible);
            alarmManager.AddAlarmAction(indexName, entry);
        }

        /// <summary>
        /// Opens GridFS on the configured database with the given root prefix; a null or empty root
        /// keeps the driver's default root.
        /// </summary>
        public MongoGridFS GetGridFS(string root)
        {
            MongoGridFSSettings gridSettings = new MongoGridFSSettings();
            if (!string.IsNullOrEmpty(root))
            {
                gridSettings.Root = root;
            }

            MongoGridFS gridFS = new MongoGridFS(server, DatabaseName, gridSettings);

            return gridFS;
        }
        /// <summary>
        /// Model files are kept under their own GridFS root, separate from the default one.
        /// </summary>
        public MongoGridFS GetGridFS_PMServerModel()
        {
            return GetGridFS(PMServerModelGridFSRoot);
        }
        public string GetDocumentById(string collectionName, string idStr, out BsonDocument resultDoc)
        {
            return GetDocumentById(collectionName, string.Empty, idStr, out resultDoc);
        }
        /// <summary>
        /// Looks up one document by string _id in collectionName, or collectionName_suffix when a
        /// suffix is given. A missing document is not an error: the message stays empty and
        /// resultDoc is null.
        /// </summary>
        public string GetDocumentById( string collectionName, string collectionSuffix, string idStr, out BsonDocument resultDoc)
        {
            string strError = string.Empty;
            try
            {
                // query
                var query = Query.EQ("_id", idStr);
                // finds
                resultDoc = GetCollection(collectionName, collectionSuffix).FindOne(query);
            }
            catch (Exception ex)
            {
                strError = ex.Message;
                resultDoc = null;
            }

            return strError;
        }

        public string GetVersionDocument( string versionName, out BsonDocument versionDoc)
        {
            return GetVersionDocument(versionName, string.Empty, out versionDoc);
        }
        /// <summary>
        /// Version documents are keyed by version name in the version-info collection.
        /// </summary>
        public string GetVersionDocument(string versionName, string collectionSuffix, out BsonDocument versionDoc)
        {
            return GetDocumentById(VersionInfoCollectionName, collectionSuffix, versionName, out versionDoc);
        }

        /// <summary>
        /// Example: ("i_drivers", "bak") reads "i_drivers_bak"; a null or empty suffix uses the
        /// name unchanged.
        /// </summary>
        private MongoCollection<BsonDocument> GetCollection(string collectionName, string collectionSuffix)
        {
            if( !string.IsNullOrEmpty( collectionSuffix))
            {
                collectionName = collectionName + "_" + collectionSuffix;
            }

            return db.GetCollection<BsonDocument>(collectionName);
        }

        public string GetDocumentsForVersion(string versionName, out ScadaVersionData resultData)
        {
            return GetDocumentsForVersion(versionName, string.Empty, out resultData);
        }
        /// <summary>
        /// Loads everything belonging to one version into a new ScadaVersionData: the version
        /// document, the six per-version collections filtered by _id.version, the area/zone/region
        /// lists and the drivers document. resultData stays null when the version is missing or its
        /// lookup fails; a later exception leaves it partly filled and returns the message.
        /// </summary>
        public string GetDocumentsForVersion(string versionName, string collectionSuffix, out ScadaVersionData resultData)
        {
            string strError = string.Empty;
            resultData = null;

            try
            {
                // Versions
                BsonDocument resultVersionDoc = null;
                strError = GetVersionDocument(versionName, collectionSuffix, out resultVersionDoc);
                if (!string.IsNullOrEmpty(strError))
                {
                    return strError;
                }

                // not found
                if (resultVersionDoc == null)
                {
                   // A missing version is reported as an error with resultData left null.
                   strError = string.Format("Version \"{0}\" not found", versionName);
                }
                else
                {
                    // sets result data
                    resultData = new ScadaVersionData();
                    resultData.VersionName = versionName;
                    resultData.versionInfo = resultVersionDoc;
                    // The simulation flag is optional in the version document and defaults to
                    // false.
                    resultData.IsSimulation = resultVersionDoc.Contains("simulation") ? resultVersionDoc["simulation"].AsBoolean : false;

                    // query
                    var query = Query.EQ("_id.version", versionName);

                    // Device Models
                    resultData.deviceModels = GetCollection(DeviceModelsCollectionName, collectionSuffix).Find(query).ToList();

                    // Alarm Actions
                    resultData.alarmActions = GetCollection(AlarmActionsCollectionName, collectionSuffix).Find(query).ToList();

                    // Notification Groups
                    resultData.notificationGroups = GetCollection(NotificationGroupsCollectionName, collectionSuffix).Find(query).ToList();

                    // State Groups
                    resultData.stateGroups = GetCollection(StateGroupsCollectionName, collectionSuffix).Find(query).ToList();

                    // Component Associations
                    resultData.componentAssociations = GetCollection(ComponentAssociationsCollectionName, collectionSuffix).Find(query).ToList();

                    // Overrides
                    resultData.overrides = GetCollection(OverridesCollectionName, collectionSuffix).Find(query).ToList();

                    // AZR
                    GetAZRForVersion(versionName, collectionSuffix, out resultData.azrData);

                    // Drivers
                    strError = GetDocumentById(DriversCollectionName, collectionSuffix, versionName, out resultData.drivers);
                    // checks for drivers
                    bool bHasDrvs = false;
                    // A drivers document that is missing, lacks the drivers array, or holds an
                    // empty one is replaced by the built-in default list, so a successful load
                    // always carries a drivers document. The drivers lookup's error, if any,
                    // becomes the return value.
                    try
                    {
                        if (resultData.drivers != null)
                        {
                            var drivers_array = resultData.drivers[Field_drivers].AsBsonArray;
                            bHasDrvs = drivers_array.Count > 0;
                        }
                    }
                    catch (Exception)
                    {
                        bHasDrvs = false;
                    }
                    
                    // sets default drivers
                    if (!bHasDrvs)
                    {
                        resultData.drivers = GetDefaultDriverDocument(versionName);
                    }
                }

            }
            catch (Exception ex)
            {
                strError = ex.Message;
            }

            return strError;
        }

        /// <summary>
        /// Builds a new drivers document for the version holding six local drivers, each polled
        /// every 2000 ms with an empty machine name. Only the OPCARSQL entry has IsArchival true,
        /// which makes it DefaultArchiveDriver when InitializeDriverDocs parses this list. The _id
        /// values must match the names GetDefaultDriverName returns, or GetSID finds no source
        /// document when a protocol falls back to its default driver.
        /// </summary>
        public static BsonDocument GetDefaultDriverDocument(string versionName)
        {
            BsonDocument returnVal;

            var driverDoc = new BsonDocument
            {
                {"_id", versionName}
            };

            var driversArray = new BsonArray
            {
                new BsonDocument
                {
                    {"_id", "Local OPCDemo"},
                    {"ComName", OTI_OPCDEMO},
                    {"MachineName", ""},
                    {"CLSID", "{3AE01C55-6255-11D4-AFDB-00105A8116FF}"},
                    {"BasicRateMS", 2000},
                    {"IsArchival", false}
                },

                new BsonDocument
                {
                    {"_id", "Local OPCARSQL"},
                    {"ComName", OTI_OPCARSQL},
                    {"MachineName", ""},
                    {"CLSID", "{4C3AF7B2-5A75-4D81-BC8F-52831BDE73BB}"},
                    {"BasicRateMS", 2000},
                    {"IsArchival", true}
                }
                ,
                
                new BsonDocument
                {
                    {"_id", "Local Modbus"},
                    {"ComName", OTI_COMMODBUS},
                    {"MachineName", ""},
                    {"CLSID", "{4C3AF7B4-6A75-4D81-BC8F-52831BDE73BB}"},
                    {"BasicRateMS", 2000},
                    {"IsArchival", false}
                },

                new BsonDocument
                {
                    {"_id", "Local DNP3"},
                    {"ComName", OTI_COMDNP},
                    {"MachineName", ""},
                    {"CLSID", "{4C3AF7B3-6A75-4D81-BC8F-52831BDE73BB}"},
                    {"BasicRateMS", 2000},
                    {"IsArchival", false}
                },
                
                new BsonDocument
                {
                    {"_id", "Local IEC61850"},
                    {"ComName", OTI_COMIEC61850},
                    {"MachineName", ""},
                    {"CLSID", "{4C3AF7B4-6A75-4D81-BC8F-52831BDE73BC}"},
                    {"BasicRateMS", 2000},
                    {"IsArchival", false}
                },
                
                new BsonDocument
                {
                    {"_id", "Local Device Monitor"},
                    {"ComName", OTI_COMDEVMON},
                    {"MachineName", ""},
                    {"CLSID", "{4C3AF7B5-6A75-4D81-BC8F-52831BDE73BB}"},
                    {"BasicRateMS", 2000},
                    {"IsArchival", false}
                }
            };

            driverDoc.Add(Field_drivers, driversArray);

            returnVal = driverDoc;

            return returnVal;
        }

        /// <summary>
        /// Finds the device model of the component association named tagName in the version, then,
        /// in that model's measurement whose _id equals measurementName, the field named by
        /// measurementType, and returns true when its value differs from measurement ignoring case.
        /// With several matching associations the last one wins. When nothing matches, the compared
        /// value is empty, so any non-empty measurement gives true. This method has no try block,
        /// so exceptions reach the caller.
        /// </summary>
        public bool CheckDefaultMeasurement(string versionName, string tagName, string measurementType, string measurement, string measurementName)
        {
            bool result = false;
            string strMeasurementType = "";
            string deviceName = "";

            IMongoQuery query = Query.And(Query.EQ("_id.version", versionName), Query.EQ("_id.name", tagName));
            var resultDocsArr = db.GetCollection<BsonDocument>(ComponentAssociationsCollectionName).Find(query).ToList();
            foreach (BsonDocument doc in resultDocsArr)
            {
                deviceName = doc[Field_DeviceModel].ToString();
            }

            IMongoQuery query1 = Query.And(Query.EQ("_id.version", versionName), Query.EQ("_id.name", deviceName));
            var resultDocsArr1 = db.GetCollection<BsonDocument>(DeviceModelsCollectionName).Find(query1).ToList();
            foreach (BsonDocument doc in resultDocsArr1)
            {
                var measurements = doc["measurements"] as BsonArray;

                foreach (BsonDocument m in measurements)
                {
                    if (m["_id"].ToString() == measurementName)
                    {
                        strMeasurementType = m[measurementType].ToString();
                        // break leaves only the inner loop; a later model document with the same
                        // name could still overwrite the value.
                        break;
                    }
                }
            }

            if (strMeasurementType.ToLower() != measurement.ToLower())
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Returns the committedVersion marker document from the committed general collection, or
        /// null when it is absent or the read fails.
        /// </summary>
        public BsonDocument GetCommittedVersionDocument()
        {
            BsonDocument bsonDoc = null;
            try
            {
                var query = Query.EQ("_id", CommittedVersion);
                bsonDoc = db.GetCollection<BsonDocument>(GeneralCommittedCollectionName).FindOne(query);
            }
            catch (Exception)
            {
                bsonDoc = null;
            }

            return bsonDoc;
        }

        /// <summary>
        /// Returns the drivers document saved by CheckUpdateActiveTagTable, listing each used
        /// driver with its assigned SID; null when absent or on failure.
        /// </summary>
        public BsonDocument GetCommittedDriversDocument()
        {
            BsonDocument bsonDoc = null;
            try
            {
                var query = Query.EQ("_id", Field_drivers);
                bsonDoc = db.GetCollection<BsonDocument>(GeneralCommittedCollectionName).FindOne(query);
            }
            catch (Exception)
            {
                bsonDoc = null;
            }

            return bsonDoc;
        }

        /// <summary>
        /// Empty when nothing has been committed or on any error; callers treat empty as no
        /// committed version.
        /// </summary>
        public string GetCommittedVersionName()
        {
            string strRVal = string.Empty;
            try
            {
                BsonDocument commitDoc = GetCommittedVersionDocument();
                if( commitDoc != null )
                {
                    strRVal = commitDoc.StrOrEmpty(Field_Name);
                }
            }
            catch (Exception)
            {
                strRVal = string.Empty;
            }

            return strRVal;
        }

        /// <summary>
        /// Loads the committed version's documents from the collections without a suffix.
        /// </summary>
        public string GetDocumentsForCommittedVersion( out ScadaVersionData resultData )
        {
            string strError = string.Empty;
            resultData = null;

            try
            {
                string versionName = GetCommittedVersionName();
                if (string.IsNullOrEmpty(versionName))
                {
                    return "No committed version found";
                }

                strError = GetDocumentsForVersion(versionName, out resultData);
            }
            catch (Exception ex)
            {
                strError = ex.Message;
            }

            return strError;
        }

        public string GetAZRForVersion(string versionName, out AZRData resultAZR)
        {
            return GetAZRForVersion(versionName, string.Empty, out resultAZR);
        }
        /// <summary>
        /// The returned AZRData holds three dictionaries that are empty when the AZR document is
        /// missing; the returned string carries only the lookup error.
        /// </summary>
        private string GetAZRForVersion(string versionName, string collectionSuffix, out AZRData resultAZR )
        {
            BsonDocument errDoc = null;
            string strError = GetDocumentById(AZRCollectionName, collectionSuffix, versionName, out errDoc);

            resultAZR = new AZRData();
            GetAZRDictFromDoc(errDoc, "areas", ref resultAZR.areas);
            GetAZRDictFromDoc(errDoc, "zones", ref resultAZR.zones);
            GetAZRDictFromDoc(errDoc, "regions", ref resultAZR.regions);

            return strError;
        }

        /// <summary>
        /// Fills outDict from an array of {k, v} documents, creating the dictionary or clearing an
        /// existing one first. Entries that are not documents or lack k or v are skipped, and a
        /// repeated k keeps the last v: [{k:1, v:"North"}, {k:1, v:"South"}] gives {1: "South"}. k
        /// must be a 32-bit integer and v a string, or AsInt32 and AsString throw to the caller.
        /// The return value is always empty.
        /// </summary>
        private string GetAZRDictFromDoc(BsonDocument azrDoc, string arrayName, ref Dictionary<int, string> outDict)
        {
            // create
            if (outDict == null)
            {
                outDict = new Dictionary<int, string>();
            }
            // clears
            else
            {
                outDict.Clear();
            }

            // doc valid
            if (azrDoc != null && 
                azrDoc.Contains(arrayName) && 
                azrDoc[arrayName].IsBsonArray)
            {
                // gets array
                var arrayDoc = azrDoc[arrayName].AsBsonArray; // arrayDoc cannot be null

                foreach (var item in arrayDoc)
                {
                    // is item a document
                    if (item.IsBsonDocument)
                    {
                        // gets doc
                        var itemDoc = item.AsBsonDocument;

                        // has elements
                        if (itemDoc.Contains("k") && itemDoc.Contains("v"))
                        {
                            // gets key
                            var key = itemDoc["k"].AsInt32;

                            // gets value
                            var value = itemDoc["v"].AsString;

                            // sets
                            outDict[key] = value;
                        }
                    }
                }

            }

            return string.Empty;
        }

        /// <summary>
        /// Inverse of GetAZRDictFromDoc: stores the three dictionaries as {k, v} arrays under the
        /// version name, so each dictionary in data must be non-null.
        /// </summary>
        private BsonDocument CreateAZRDoc(string versionName, AZRData data)
        {
            BsonDocument resultDoc = new BsonDocument {
                {"_id", versionName},
                { "areas", DictToBsonArray( data.areas )},
                { "zones", DictToBsonArray( data.zones )},
                { "regions", DictToBsonArray( data.regions )},
            };
            return resultDoc;
        }

        /// <summary>
        /// Array order follows the dictionary's enumeration order.
        /// </summary>
        private BsonArray DictToBsonArray( Dictionary<int, string> dict )
        {
            var resArr = new BsonArray();

            foreach( var it in dict )
            {
                var item = new BsonDocument
                {
                    {"k",it.Key},
                    {"v",it.Value}
                };
                resArr.Add(item);
            }

            return resArr;
        }

        /// <summary>
        /// Replaces the area/zone/region document of an existing unlocked version and prepends a
        /// saveAZR history entry with the current UTC time, user, machine and remark. The version
        /// document is saved before the AZR document, so a failure between the two leaves the
        /// history updated without the new AZR data.
        /// </summary>
        public string SaveAZRIntoVersion( string versionName, AZRData data, string remark)
        {
            string strError = string.Empty;
            try
            {
                // version doc
                BsonDocument doc = null;
                // The lookup's error text is ignored; a failed lookup shows up as a null document
                // and the not-found message.
                GetVersionDocument(versionName, out doc);

                // doesn't exist?
                if (doc == null)
                {
                    return string.Format("Version '{0}' not found", versionName);
                }
                // locked?
                else if (doc["locked"].AsBoolean == true)
                {
                    return string.Format("Version '{0}' is locked", versionName);
                }

                // The same UTC instant is stored twice: as a BSON date and as a Windows file time,
                // a count of 100-nanosecond intervals since 1601.
                DateTime saveTime = DateTime.UtcNow;

                // history item
                var historyItem = new BsonDocument
                    {
                        {"isoDate", saveTime},
                        {"fileTimeUtc", saveTime.ToFileTimeUtc()},
                        {"type", "saveAZR"},
                        {"user", Environment.UserName },
                        {"machine", Environment.MachineName },
                        {"remark", remark}
                    };

                // adds to history
                var history = doc["history"].AsBsonArray;
                // Newest first: GetVersionNames sorts on history.0.isoDate, so this entry becomes
                // the version's sort key.
                history.Insert(0, historyItem);

                // does modification
                doc["lastSaveIsoDate"] = saveTime;
                doc["lastSaveFileTimeUtc"] = saveTime.ToFileTimeUtc();

                // saves docEnt
                db.GetCollection<BsonDocument>(VersionInfoCollectionName).Save(doc);

                // saves AZR
                db.GetCollection<BsonDocument>(AZRCollectionName).Save(CreateAZRDoc(versionName, data));
            }
            catch (Exception ex)
            {
                strError = ex.Message;
            }

            return strError;
        }

        /// <summary>
        /// Writes a whole ScadaVersionData under versionName, replacing an unlocked version of that
        /// name and refusing a locked one. The old version's history is carried over, a save entry
        /// is prepended, and the version is stored unlocked. The parts are inserted rather than
        /// saved, so documents with the same ids must already have been removed, which
        /// DeleteVersion does for an existing version.
        /// </summary>
        public string SaveDocumentsForVersion(string versionName, ScadaVersionData data, string remark)
        {
            string strError = string.Empty;
            try
            {
                // version doc
                BsonDocument doc = null;
                // Lookup errors are ignored; they show up as a null document, which is handled as
                // a new version.
                GetVersionDocument(versionName, out doc);

                // already exists?
                if (doc != null && doc["locked"].AsBoolean == true)
                {
                    return string.Format("Version '{0}' already exists and is locked", versionName);
                }
                // deletes first
                else if (doc != null)
                {
                    // DeleteVersion does not touch the AZR collection, so an existing version's
                    // area/zone/region document survives this save.
                    strError = DeleteVersion(versionName);
                    if (!string.IsNullOrEmpty(strError))
                    {
                        return strError;
                    }
                }

                // renames documents
                data.Rename(versionName);

                // preserves history of deleted versions
                if (doc != null)
                {
                    // Only when a version was replaced; a new version keeps whatever history
                    // data.versionInfo already holds, which must be an array for the prepend
                    // below.
                    data.versionInfo["history"] = doc["history"];
                }

                DateTime saveTime = DateTime.UtcNow;

                // history item
                var historyItem = new BsonDocument
                    {
                        {"isoDate", saveTime},
                        {"fileTimeUtc", saveTime.ToFileTimeUtc()},
                        {"type", "save"},
                        {"user", Environment.UserName },
                        {"machine", Environment.MachineName },
                        {"remark", remark}
                    };

                // adds to history
                var history = data.versionInfo["history"].AsBsonArray;
                history.Insert(0, historyItem);

                // does save modification
                data.versionInfo["lastSaveIsoDate"] = saveTime;
                data.versionInfo["lastSaveFileTimeUtc"] = saveTime.ToFileTimeUtc();
                // Every save stores the version unlocked; locked becomes true only in
                // CommitVersionToServer.
                data.versionInfo["locked"] = false;
                data.versionInfo["simulation"] = data.IsSimulation;

                // Version Info
                db.GetCollection<BsonDocument>(VersionInfoCollectionName).Insert(data.versionInfo);

                // Device Models
                if (data.deviceModels.Count > 0)
                {
                 // Empty lists are skipped rather than sent as an empty batch; each list must be
                 // non-null.
                 db.GetCollection<BsonDocument>(DeviceModelsCollectionName).InsertBatch(data.deviceModels);
                }

                // Alarm Actions
                if (data.alarmActions.Count > 0)
                {
                    db.GetCollection<BsonDocument>(AlarmActionsCollectionName).InsertBatch(data.alarmActions);
                }

                // Notification Groups
                if (data.notificationGroups.Count > 0)
                {
                    db.GetCollection<BsonDocument>(NotificationGroupsCollectionName).InsertBatch(data.notificationGroups);
                }

                // State Groups
                if (data.stateGroups.Count > 0)
                {
                    db.GetCollection<BsonDocument>(StateGroupsCollectionName).InsertBatch(data.stateGroups);
                }

                // Component Associations
                if (data.componentAssociations.Count > 0)
                {
                    db.GetCollection<BsonDocument>(ComponentAssociationsCollectionName).InsertBatch(data.componentAssociations);
                }

                // Overrides
                if (data.overrides.Count > 0)
                {
                    db.GetCollection<BsonDocument>(OverridesCollectionName).InsertBatch(data.overrides);
                }

                // AZR
                // check first
                var azrCol = db.GetCollection<RawBsonDocument>(AZRCollectionName);
                // An AZR document already stored under this name is kept as is and data.azrData is
                // not written; only a missing one is created.
                var azrCnt = azrCol.Find(Query.EQ("_id", versionName)).Count();
                // doesn't exist
                if (azrCnt == 0)
                {
                    db.GetCollection<BsonDocument>(AZRCollectionName).Insert(CreateAZRDoc(versionName, data.azrData));
                }

                // Drivers
                db.GetCollection<BsonDocument>(DriversCollectionName).Insert(data.drivers);
            }
            catch (Exception ex)
            {
                strError = ex.Message;
            }

            return strError;
        }

        /// <summary>
        /// Removes an unlocked version: its version-info and drivers documents by _id, and every
        /// document whose _id.version matches in the six per-version collections. A locked version
        /// is refused, a missing version is not an error, and the AZR document is not removed.
        /// </summary>
        public string DeleteVersion( string versionName )
        {
            string strError = string.Empty;
            try
            {
                // doc id query
                var docIdQuery = Query.EQ("_id", versionName);

                // check first
                var doc = db.GetCollection<BsonDocument>(VersionInfoCollectionName).FindOne(docIdQuery);
                // already exists?
                if (doc != null && doc["locked"].AsBoolean == true)
                {
                    return string.Format("Version '{0}' already exists and is locked", versionName);
                }

                // delete all docs from Version collection
                // Note: removing documents from certain collection would not release space to the system
                // the db.<collection>.remove() method preserves the collection's allocation space for future
                // docEnt insertion. To remove the unused space, see db.<collection>.drop() or db.<collection.stats()/compact()
                db.GetCollection<BsonDocument>(VersionInfoCollectionName).Remove(docIdQuery);
                // delete all docs from drivers collection
                db.GetCollection<BsonDocument>(DriversCollectionName).Remove(docIdQuery);

                // delete all docs with  "_id.version" = versionName
                var versionQuery = Query.EQ("_id.version", versionName);
                // Device Models
                db.GetCollection<BsonDocument>(DeviceModelsCollectionName).Remove(versionQuery);
                // Alarm Actions
                db.GetCollection<BsonDocument>(AlarmActionsCollectionName).Remove(versionQuery);
                // Notification Groups
                db.GetCollection<BsonDocument>(NotificationGroupsCollectionName).Remove(versionQuery);
                // State Groups
                db.GetCollection<BsonDocument>(StateGroupsCollectionName).Remove(versionQuery);
                // Component Associations
                db.GetCollection<BsonDocument>(ComponentAssociationsCollectionName).Remove(versionQuery);
                // Overrides
                db.GetCollection<BsonDocument>(OverridesCollectionName).Remove(versionQuery);
            }
            catch (Exception ex)
            {
                strError = ex.Message;
            }

            return strError;
        }

        /// <summary>
        /// Unlike DeleteVersion, removes the version even when it is locked, and also deletes its
        /// AZR document.
        /// </summary>
        public string RemoveVersion(string versionName)
        {
            string strError = string.Empty;
            try
            {
                // doc id query
                var docIdQuery = Query.EQ("_id", versionName);
                var doc = db.GetCollection<BsonDocument>(VersionInfoCollectionName).FindOne(docIdQuery);

                // delete all docs with doc._id = versionName
                db.GetCollection<BsonDocument>(VersionInfoCollectionName).Remove(docIdQuery);
                // delete all docs from AZR and drivers collections
                db.GetCollection<BsonDocument>(AZRCollectionName).Remove(docIdQuery);
                db.GetCollection<BsonDocument>(DriversCollectionName).Remove(docIdQuery);

                // delete all docs with  "_id.version" = versionName
                IMongoQuery query = Query.EQ("_id.version", versionName);
                // Device Models
                db.GetCollection<BsonDocument>(DeviceModelsCollectionName).Remove(query);
                // Alarm Actions
                db.GetCollection<BsonDocument>(AlarmActionsCollectionName).Remove(query);
                // Notification Groups
                db.GetCollection<BsonDocument>(NotificationGroupsCollectionName).Remove(query);
                // State Groups
                db.GetCollection<BsonDocument>(StateGroupsCollectionName).Remove(query);
                // Component Associations
                db.GetCollection<BsonDocument>(ComponentAssociationsCollectionName).Remove(query);
                // Overrides
                db.GetCollection<BsonDocument>(OverridesCollectionName).Remove(query);
            }
            catch (Exception ex)
            {
                strError = ex.Message;
            }

            return strError;
        }

        /// <summary>
        /// Makes a version the running configuration. It loads and validates the version; an
        /// unlocked version is first copied under a generated "base -&gt; timestamp" name, so the
        /// source stays unlocked and the copy is what gets locked and committed. It then prepends a
        /// commit history entry, saves the locked version document, writes the committedVersion
        /// marker and the calculated tag source into the committed general collection, and
        /// regenerates the alarm manager, state tables and tag table.
        /// </summary>
        public string CommitVersionToServer(string versionName, string calculatedTagSource, string remark)
        {
            string strError = string.Empty;

            // indexed up
            SetIndexes();

            // retrieves version from server
            ScadaVersionData data;
            // Reads the collections without a suffix; the result of SetIndexes just above is not
            // checked.
            strError = GetDocumentsForVersion(versionName, out data);
            if (!string.IsNullOrEmpty(strError))
            {
                return strError;

            }

            // not found
            if (data == null || data.versionInfo == null)
            {
                return string.Format("Version \"{0}\" not found - cannot commit", versionName);
            }

            // validates
            strError = data.Validate();
            if (!string.IsNullOrEmpty(strError))
            {
                return string.Format("Version \"{0}\" has validation errors - cannot commit:\r\n{1}", versionName, strError);
            }

            // the committed version to be created
            // checks if locked
            bool isLocked = data.versionInfo["locked"].AsBoolean;
            // A locked version is committed again under its existing name without a new copy.
            if( isLocked == false )
            {
                // renames versions
                var sourceVersionName = versionName;
                // The timestamp uses local time, unlike the UTC times in the history entries.
                versionName = GenerateCommittedVersionName(versionName);
                data.Rename(versionName);
                // saves new version as commit version
                string strRemark = string.Format("Copying '{0}' to new version '{1}' before committing", sourceVersionName, versionName);
                // SaveDocumentsForVersion prepends a save entry and sets locked false on this same
                // data.versionInfo, so after a copy the history begins with the commit entry
                // followed by the save entry.
                strError = SaveDocumentsForVersion(versionName, data, strRemark);
                if (!string.IsNullOrEmpty(strError))
                {
                    return string.Format("Error saving version as \"{0}\"  - cannot commit:\r\n{1}", versionName, strError);
                }
            }

            DateTime commitTime = DateTime.UtcNow;

            // history item
            var historyItem = new BsonDocument
                    {
                        {"isoDate", commitTime},
                        {"fileTimeUtc", commitTime.ToFileTimeUtc()},
                        {"type", "commit"},
                        {"user", Environment.UserName },
                        {"machine", Environment.MachineName},
                        {"remark", remark}
                    };

            // adds to history
            var history = data.versionInfo["history"].AsBsonArray;
            history.Insert(0, historyItem);

            // locks version info
            data.versionInfo["locked"] = true;
            // Save replaces the version document by _id; for a copied version it overwrites the
            // document just inserted, now with locked true.
            db.GetCollection<BsonDocument>(VersionInfoCollectionName).Save(data.versionInfo);

            // committed doc
            BsonDocument versionDocToCommit = new BsonDocument
            {
                {"_id", CommittedVersion},
                {Field_Name, versionName},
                {"isoDate", commitTime},
                {"fileTimeUtc", commitTime.ToFileTimeUtc()},
                {"type", "commit"},
                {"user", Environment.UserName },
                {"machine", Environment.MachineName},
                {"remark", remark}
            };

            // saves committed version
            db.GetCollection<BsonDocument>(GeneralCommittedCollectionName).Save(versionDocToCommit);

            // calculated tag source
            BsonDocument docSrc = new BsonDocument
            {
                {"_id", CalculatedTagSource },
                {Field_Name, versionName},
                {"isoDate", commitTime},
                {"fileTimeUtc", commitTime.ToFileTimeUtc()},
                {"type", "commit"},
                {"user", Environment.UserName },
                {"machine", Environment.MachineName},
                {CalculatedTagSource, calculatedTagSource},
                {"remark", remark}
            };

            // saves calculated tag source
            db.GetCollection<BsonDocument>(GeneralCommittedCollectionName).Save(docSrc);

            // Every path that reaches here has an empty strError, so the tag table is regenerated
            // after each successful commit; the message CheckUpdateActiveTagTable returns is
            // discarded.
            if (string.IsNullOrEmpty(strError))
            {
                // updates active tag table
                CheckUpdateActiveTagTable(data);
            }

            return strError;
        }

        /// <summary>
        /// Strips a committed suffix and surrounding whitespace. Examples: "Main -&gt; stamp" gives
        /// "Main", "  Main " gives "Main", and null, empty or " -&gt; stamp" gives "Version".
        /// </summary>
        public static string GetVersionBaseName(string versionName)
        {
            if (!string.IsNullOrEmpty(versionName))
            {
                // for Committed Versions 
                // truncates at base version name
                int markIdx = versionName.IndexOf(CommittedMarkerString);
                if (markIdx >= 0)
                {
                    versionName = versionName.Substring(0, markIdx);
                }

                // trims just in case
                versionName = versionName.Trim();
            }

            // if null, gets default name
            if (string.IsNullOrEmpty(versionName))
            {
                versionName = "Version";
            }

            return versionName;
        }
        /// <summary>
        /// Example: "Main -&gt; old" becomes "Main -&gt; " followed by the current local time in
        /// the sortable yyyy-MM-ddTHH:mm:ss pattern, so committing a committed copy again does not
        /// stack markers.
        /// </summary>
        private static string GenerateCommittedVersionName(string baseName)
        {
            baseName = GetVersionBaseName(baseName);
            return baseName + CommittedMarkerString + System.DateTime.Now.ToString("s");
        }
        /// <summary>
        /// Returns all generated tag documents whose ComponentName equals elementID, read fully
        /// into a list; exceptions reach the caller.
        /// </summary>
        public List< BsonDocument > GetsTagsForElement( string elementID )
        {
            IMongoQuery query = Query.EQ("ComponentName", elementID);
            var cursor = db.GetCollection<BsonDocument>(TagCollectionName).Find(query);
            return cursor.ToList();
        }
        /// <summary>
        /// Opens a separate client from the stored connection string and database name, and returns
        /// ComponentName, VarName and ArcFunc of tags whose first DBIDn entry equals a fixed gid
        /// and whose VarName is one of four names. Only those three fields are fetched, and missing
        /// ones come back through StrOrEmpty.
        /// </summary>
        public List<TagCollectionValues> GetMeterTags()
        {
            MongoClient client = new MongoClient(this.connectionString);
            MongoServer server = client.GetServer();
            MongoDatabase database = server.GetDatabase(this.DatabaseName);
            MongoCollection<RawBsonDocument> collection = database.GetCollection<RawBsonDocument>(TagCollectionName);
            IMongoQuery query = Query.And(Query.EQ("DBIDn.0", 2183266305L), Query.Or(Query.EQ("VarName", "oMW"), Query.EQ("VarName", "oMWScanned"), Query.EQ("VarName", "oMvar"), Query.EQ("VarName", "oMvarScanned")));
            MongoCursor<RawBsonDocument> cursor = collection.Find(query).SetFields(Fields.Include(new string[] { "ComponentName", "VarName", "ArcFunc" }));
            List<TagCollectionValues> results = new List<TagCollectionValues>();
            foreach (RawBsonDocument result in cursor)
            {
                TagCollectionValues data = new TagCollectionValues();
                data.compName = result.StrOrEmpty("ComponentName");
                data.varName = result.StrOrEmpty("VarName");
                data.arcFunc = result.StrOrEmpty("ArcFunc");
                results.Add(data);
            }
            return results;
        }
        /// <summary>
        /// Unfiltered cursor over the tag collection; nothing is read until the caller enumerates
        /// it.
        /// </summary>
        public MongoCursor< BsonDocument > GetTagsCursor()
        {
            MongoCursor<BsonDocument> cursor = db.GetCollection<BsonDocument>(TagCollectionName).FindAll();
            return cursor;
        }
        /// <summary>
        /// Matches tags whose ComponentName is any of the given names; an empty sequence matches
        /// nothing.
        /// </summary>
        public MongoCursor<BsonDocument> GetTagsCursor(IEnumerable<string> componentNames)
        {
            IMongoQuery query = Query.In("ComponentName", BsonArray.Create(componentNames) );
            MongoCursor<BsonDocument> cursor = db.GetCollection<BsonDocument>(TagCollectionName).Find(query);
            return cursor;
        }

        /// <summary>
        /// A missing key makes Settings[key] null, and the resulting exception is caught to return
        /// defaultValue.
        /// </summary>
        private string GetAppSetting(System.Configuration.Configuration conf, string key, string defaultValue)
        {
            string strRVal = defaultValue;
            try
            {
                strRVal = conf.AppSettings.Settings[key].Value;
            }
            catch (Exception)
            {
                // if key doesn't exist
                strRVal = defaultValue;
            }

            return strRVal;
        }

        /// <summary>
        /// Example: "15" gives 15, while "", "abc" or a missing key gives defaultValue.
        /// </summary>
        private int GetAppSettingInt(System.Configuration.Configuration conf, string key, int defaultValue)
        {
            int iRVal = defaultValue;
            try
            {
                string str = GetAppSetting(conf, key, string.Empty);
                if (!int.TryParse(str, out iRVal))
                {
                    iRVal = defaultValue;
                }
            }
            catch (Exception)
            {
                // if key doesn't exist
                iRVal = defaultValue;
            }

            return iRVal;
        }

        /// <summary>
        /// Resets the per-commit driver state: maps each driver name in data.drivers to its source
        /// document, empties the name-to-SID map, and starts a committed drivers document with an
        /// empty array that GetSID fills as drivers are first used. DefaultArchiveDriver becomes
        /// the last driver flagged IsArchival; if none is flagged it keeps its earlier value. A
        /// malformed entry stops parsing at that point without reporting an error.
        /// </summary>
        void InitializeDriverDocs(ScadaVersionData data)
        {
            // initializes
            DriverNameToSourceDocMap = new Dictionary<string, BsonDocument>();
            DriverNameToSidMap = new Dictionary<string, int>();
            // default committed doc
            CommitedDriverDoc = new BsonDocument
            {
                {"_id", Field_drivers},
                {Field_drivers, new BsonArray()}
            };

            // parses drivers
            try
            {
                var driversArray = data.drivers[Field_drivers].AsBsonArray;

                foreach (var driverItem in driversArray)
                {
                    // item doc
                    var driverDoc = driverItem.AsBsonDocument;
                    // name
                    string strDriverName = driverDoc["_id"].AsString;

                    // sets source 
                    DriverNameToSourceDocMap[strDriverName] = driverDoc;
                    // sets default archive driver
                    if (driverDoc.Contains("IsArchival") && driverDoc["IsArchival"].AsBoolean)
                    {
                        DefaultArchiveDriver = strDriverName;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Returns the server id of a driver, assigning ids lazily in first-use order from 0. An
        /// empty name uses the local default driver for the protocol. A driver seen before returns
        /// its id; a known driver not yet used gets the next id and a copy of its document carrying
        /// that SID is appended to the committed drivers document; a name with no source document
        /// returns -1, which makes callers skip the tag. Example: Modbus first gets 0, OPCARSQL
        /// then gets 1, and Modbus again returns 0.
        /// </summary>
        int GetSID(string driverName, DefaultMeasurementSet.Protocol p)
        {
            int iRVal = -1;

            if (string.IsNullOrEmpty(driverName))
            {
                driverName = GetDefaultDriverName(p);
            }

            // already seen?
            if (DriverNameToSidMap.ContainsKey(driverName))
            {
                iRVal = DriverNameToSidMap[driverName];
            }
            // sets default drivers?
            else if (DriverNameToSourceDocMap.ContainsKey(driverName))
            {
                // gets into committed doc and commit doc
                iRVal = DriverNameToSidMap.Count;

                // creates new doc with SID
                var committedDoc = DriverNameToSourceDocMap[driverName].DeepClone().AsBsonDocument;
                // The clone leaves the version's own driver documents without a SID field.
                committedDoc[Field_SID] = iRVal;

                // puts in dictionary
                DriverNameToSidMap[driverName] = iRVal;
                // puts into committed document
                CommitedDriverDoc[Field_drivers].AsBsonArray.Add(committedDoc);
            }

            return iRVal;
        }

        /// <summary>
        /// The names must match the _id values in GetDefaultDriverDocument; any other protocol
        /// yields an empty name, which GetSID then looks up as the driver name.
        /// </summary>
        string GetDefaultDriverName(DefaultMeasurementSet.Protocol p)
        {
            string strRVal = string.Empty;

            switch (p)
            {
                case DefaultMeasurementSet.Protocol.Modbus:
                {
                        strRVal = "Local Modbus";
                        break;
                }

                case DefaultMeasurementSet.Protocol.DNP3:
                {
                    strRVal = "Local DNP3";
                    break;
                }

                case DefaultMeasurementSet.Protocol.IEC61850:
                {
                    strRVal = "Local IEC61850";
                    break;
                }

                case DefaultMeasurementSet.Protocol.Ping:
                {
                    strRVal = "Local Device Monitor";
                    break;
                }

                case DefaultMeasurementSet.Protocol.OPCDA:
                {
                    strRVal = "Local OPCDemo";
                    break;
                }

                case DefaultMeasurementSet.Protocol.OPCARSQL:
                {
                    strRVal = "Local OPCARSQL";
                    break;
                }
            }

            return strRVal;
        }

        /// <summary>
        /// One-letter code stored in the tag's IO field; a value outside the six listed gives "?".
        /// </summary>
        string ToIO(TagClass t)
        {
            switch (t)
            {
                case TagClass.Input:
                {
                    return "I";
                }

                case TagClass.Output:
                {
                    return "O";
                }

                case TagClass.Monitor:
                {
                    return "M";
                }

                case TagClass.Forward:
                {
                    return "F";
                }

                case TagClass.Control:
                {
                    return "C";
                }

                case TagClass.Report:
                {
                    return "R";
                }
            }

            return "?";
        }

        /// <summary>
        /// Monitor tags count as inputs, so meter and heartbeat tags get the input defaults and no
        /// archive settings in MakeTagDoc.
        /// </summary>
        bool IsInput(TagClass t)
        {
            return t == TagClass.Input || (t == TagClass.Monitor );
        }

        /// <summary>
        /// Monitor, Forward and Report tags have their gid replaced by a fixed constant in
        /// MakeTagDoc instead of keeping the element's own gid.
        /// </summary>
        bool IsNonSLE(TagClass t)
        {
            return t == TagClass.Monitor || t == TagClass.Forward || t == TagClass.Report;
        }

        /// <summary>
        /// Builds one tag document for a measurement: IO code and value format from the tag type,
        /// scaling, archival and area/zone/region numbers from the measurement document, the DCS
        /// address, meter type and alarm levels, plus pass-through fields. It serves input, output,
        /// forward, meter and driver heartbeat tags. It indexes scale, offset, archivalInterval,
        /// archivalDeviation and isCalculatedTag directly, so measDoc must contain those fields.
        /// </summary>
        BsonDocument MakeTagDoc( BsonDocument measDoc, 
            DefaultMeasurementSet.Protocol p, 
            string eleName,
            uint gid, uint iid,
            string varName, 
            int varEnum,
            int serverNum,
            TagClass tagClass,
            MeasurementDefault.TagType tagType, 
            string stateGroup,
            bool isSimulation,
            TagPairState isPairedControl,
            int association,
            string deviceModelType)
        {
            // if it is non service load entity
            if (IsNonSLE(tagClass))
            {
                // Master Model
                gid = 2952790017u;
            }
            // The DBID string and the DBIDn pair both use the gid after any replacement above.
            string DBID = DefaultMeasurementSet.FormatDBID(gid, iid);
            // selectedTagOption
            bool bIsInput = IsInput(tagClass);

            // defaults
            string strIO = string.Empty;
            string strVarFormat = string.Empty;

            // Anything not classed as input starts as an output; the tag-type switch below
            // overrides this for control and explicit output types.
            bool bIsOutput = !bIsInput;

            // Tag types not listed leave IO and format empty.
            switch (tagType)
            {
                case MeasurementDefault.TagType.Analog:
                {
                    strIO = ToIO(tagClass);
                    string format = measDoc.StrOrEmpty("format").ToString();
                    // Analog tags are integer-formatted only when format reads "integer" in any
                    // case; anything else, including a missing format, is float.
                    if (format.ToLower() == "integer")
                        strVarFormat = "I";
                    else
                        strVarFormat = "F";
                    break;
                }

                case MeasurementDefault.TagType.AnalogInteger:
                {
                    strIO = ToIO(tagClass);
                    strVarFormat = "I";
                    break;
                }

                case MeasurementDefault.TagType.Digital:
                {
                    strIO = ToIO(tagClass);
                    strVarFormat = "D";
                    // For device model types HVCB or LVCB, in any case, a variable named
                    // multistate is integer-formatted instead of digital.
                    if (string.Equals(deviceModelType, "HVCB", StringComparison.OrdinalIgnoreCase) || string.Equals(deviceModelType, "LVCB", StringComparison.OrdinalIgnoreCase))
                    {
                        if (string.Equals(varName, "multistate", StringComparison.OrdinalIgnoreCase))
                        {
                            strVarFormat = "I";

                        }
                    }

                    break;
                }

                case MeasurementDefault.TagType.DigitalControl:
                {
                    // Control tags get "C" or "R" from the standard-name set and are never
                    // outputs, so they get no archive settings.
                    strIO = GetDigitalOrAnalogControlTagIo(varName);
                    strVarFormat = "D";
                    bIsOutput = false;
                    break;
                }

                case MeasurementDefault.TagType.AnalogControl:
                {
                    strIO = GetDigitalOrAnalogControlTagIo(varName);
                    strVarFormat = "F";
                    bIsOutput = false;
                    break;
                }

                case MeasurementDefault.TagType.AnalogOutput:
                {
                    strIO = "O";
                    strVarFormat = "F";
                    bIsOutput = true;
                    break;
                }

                case MeasurementDefault.TagType.DigitalOutput:
                {
                    strIO = "O";
                    strVarFormat = "D";
                    bIsOutput = true;
                    break;
                }
            }

            // defaults
            string SumType = string.Empty;
            string AvgType = string.Empty;
            string ArchiveFunction = string.Empty;

            // Only outputs carry archive settings: Digital tags sum as EventChange and the rest as
            // SUM; SetArcFunc may later replace ArcFunc.
            if (bIsOutput)
            {
                SumType = tagType == MeasurementDefault.TagType.Digital ? "EventChange" : "SUM";
                AvgType = "Avg";
                ArchiveFunction = "AddNS";
            }

            // dcs values - default to as is
            double FMultiplier = measDoc["scale"] == BsonString.Empty ? 1.0 : measDoc["scale"].ToDouble();
            double FOffset = measDoc["offset"] == BsonString.Empty ? 0.0 : measDoc["offset"].ToDouble();

            // archival chosice
            double ArcInterval = measDoc["archivalInterval"] == BsonString.Empty ? 0.0 : measDoc["archivalInterval"].ToDouble();
            double ArcDeviation = measDoc["archivalDeviation"] == BsonString.Empty ? 0.0 : measDoc["archivalDeviation"].ToDouble();

            // area zone region
            var MArea_str = measDoc.StrOrEmpty("area");
            var MZone_str = measDoc.StrOrEmpty("zone");
            var MRegion_str = measDoc.StrOrEmpty("region");

            // An area, zone or region with an empty string form becomes 0; otherwise the value is
            // converted with ToInt32.
            var MArea = (MArea_str == string.Empty) ? 0 : measDoc["area"].ToInt32();
            var MZone = (MZone_str == string.Empty) ? 0 : measDoc["zone"].ToInt32();
            var MRegion = (MRegion_str == string.Empty) ? 0 : measDoc["region"].ToInt32();

            var Zoom_str = measDoc.StrOrEmpty("zoom");
            // A zoom of exactly "Not Displayed" or "[[Not Displayed]]" also becomes 0.
            var Zoom = (Zoom_str == string.Empty || measDoc["zoom"] == "Not Displayed" || measDoc["zoom"] == "[[Not Displayed]]") ? 0 : measDoc["zoom"].ToInt32();

            // user defines fields
            var UserDefined1 = measDoc.StrOrEmpty("UserDefined1");
            var UserDefined2 = measDoc.StrOrEmpty("UserDefined2");
            var UserDefined3 = measDoc.StrOrEmpty("UserDefined3");
            var UserDefined4 = measDoc.StrOrEmpty("UserDefined4");
            var UserDefined5 = measDoc.StrOrEmpty("UserDefined5");
            var NormalState = measDoc.StrOrEmpty("NormalState");

            // if simulating
            string dcsTag = string.Empty;
            // In simulation the address is element.variable, for example "Gen1.MW", and MakeDcsTag
            // is not used.
            if (isSimulation)
            {
                dcsTag = eleName + "." + varName;
            }

            // If the tag is calculated, then we don't want to do any extra code-gen and always review.
            if (bIsInput && measDoc["isCalculatedTag"].ToBoolean())
            {
                // Calculated input tags are forced to server 999 and addressed as element.variable
                // regardless of protocol or simulation.
                serverNum = 999;

                var param_expr = string.Empty;
                if (measDoc["calculatedTag"] != BsonString.Empty)
                {
                    param_expr = measDoc["calculatedTag"].ToString();
                }

                dcsTag = eleName + "." + varName;
            }

            // re-processing constructed protocol strings
            if (string.IsNullOrEmpty(dcsTag))
            {
                // makes tag
                dcsTag = MakeDcsTag(p, measDoc, eleName, varName, tagType, bIsInput);
            }

            // gets thresholds for Up/Dn counting
            string MType = string.Empty;
            // meterType is compared with MeterTypes entries 1, 0 and 2 to give "G", "I" and "L";
            // any other value leaves MType empty.
            if (measDoc.StrOrEmpty("meterType") == MeasurementDefault.MeterTypes[1])
            {
                MType = "G"; // generation
            }
            else if (measDoc.StrOrEmpty("meterType") == MeasurementDefault.MeterTypes[0])
            {
                MType = "I"; // import
            }
            else if (measDoc.StrOrEmpty("meterType") == MeasurementDefault.MeterTypes[2])
            {
                MType = "L"; // load
            }

            // We need to look pack at the possible alarms that will be created for this component
            double RangeSetpoint, RangeMin, RangeAlarmLow, RangeWarnLow, RangeWarnHigh, RangeAlarmHigh, RangeMax;
            // Levels come from the alarm association for this element and variable, so the alarm
            // manager must already reflect the version being generated; without an association all
            // seven levels are 0.
            GetAlarmLevels(eleName, varName, out RangeSetpoint, out RangeMin, out RangeAlarmLow, out RangeWarnLow, out RangeWarnHigh, out RangeAlarmHigh, out RangeMax);

            // makes doc
            var bsonDoc = new BsonDocument
                             {
                                 {"ComponentName", eleName},
                                 {"DBID", DBID},
                                 {"DBIDn", new BsonArray{gid, iid}},
                                 {"VarName", varName},
                                 {"VarFormat", strVarFormat},
                                 {"IO", strIO},
                                 {"DCSTag", dcsTag},
                                 {"DCSFormat", strVarFormat},
                                 {"FMultiplier", FMultiplier},
                                 {"FOffset", FOffset},
                                 {"OpenValue", (isPairedControl == TagPairState.FirstOfPair ? 1 : 0)},
                                 {"CloseValue", (isPairedControl == TagPairState.FirstOfPair ? 0 : 1)},
                                 {"Implemented", ""},
                                 {"Point", ""},
                                 {"Changed", ""},
                                 {"Server", serverNum},
                                 {"AccessPath", ""},
                                 {"Action", ""},
                                 {"Limit", 0},
                                 {"ArcFunc", ArchiveFunction},
                                 {"ArcDeviation", ArcDeviation},
                                 {"ArcInterval", ArcInterval},
                                 {"SumType", SumType},
                                 {"AvgType", AvgType},
                                 {"MType", MType},
                                 {"MArea", MArea},
                                 {"MZone", MZone},
                                 {"MRegion", MRegion},
                                 {"ElementID", measDoc.StrOrEmpty(Field_Description)},
                                 {"MSecurityCat", ""},
                                 {"RangeMin", RangeMin},
                                 {"RangeAlarmLow", RangeAlarmLow},
                                 {"RangeWarnLow", RangeWarnLow},
                                 {"RangeSetpoint", RangeSetpoint},
                                 {"RangeWarnHigh", RangeWarnHigh},
                                 {"RangeAlarmHigh", RangeAlarmHigh},
                                 {"RangeMax", RangeMax},
                                 {"Protocol", DefaultMeasurementSet.StringFromProtocol(p)},
                                 {"vNameEnum", varEnum},
                                 {"StateGroup", stateGroup},
                                 {"CompDashboard", measDoc.StrOrEmpty("compDashboard")},
                                 {"association", association},
                                 {"units", measDoc.StrOrEmpty("units")},
                                 {"zoom", Zoom},
                                 {"UserDefined1", UserDefined1},
                                 {"UserDefined2", UserDefined2},
                                 {"UserDefined3", UserDefined3},
                                 {"UserDefined4", UserDefined4},
                                 {"UserDefined5", UserDefined5},
                                 {"NormalState", NormalState}
                             };

            // OpenValue and CloseValue are 1 and 0 for the first tag of a control pair and 0 and 1
            // otherwise; SetStatusCtlOpenAndCloseValues may overwrite them for an unpaired
            // statusCtl tag.
            return bsonDoc;
        }

        /// <summary>
        /// Example: "MWsp" gives "C", while "mwsp" gives "R" because the lookup is case-sensitive;
        /// null is treated as empty and gives "R".
        /// </summary>
        public string GetDigitalOrAnalogControlTagIo(string tagName)
        {
            if (tagName == null) tagName = "";

            if (_standardTagNames.Contains(tagName))
                return "C";

            return "R";
        }

        /// <summary>
        /// All outputs start at 0. With an association, minimum, maximum and setpoint are copied;
        /// the four alarm and warning levels are filled only when there are at least four ranges,
        /// from the first four range values sorted ascending, and further ranges are ignored.
        /// Example: ranges 90, 10, 80, 20 give alarmLow 10, warnLow 20, warnHigh 80 and alarmHigh
        /// 90.
        /// </summary>
        public void GetAlarmLevels(string eleName, string varName, out double alarmSetPoint, out double alarmMin,
                                           out double alarmLow, out double warnLow, out double warnHigh,
                                           out double alarmHigh, out double alarmMax)
        {
            alarmSetPoint = alarmMin = alarmLow = warnLow = warnHigh = alarmHigh = alarmMax = 0;

            AlarmAssociation assoc;
            if( AlarmManager.TryGetAlarmAssociation( eleName, varName, out assoc) )
            {
                alarmMin = assoc.AlarmMeasurement.Minimum;
                alarmMax = assoc.AlarmMeasurement.Maximum;
                alarmSetPoint = assoc.AlarmMeasurement.SetPoint;

                List<AlarmRangeEntry> alarmRanges = assoc.AlarmMeasurement.AlarmRanges;
                if (alarmRanges == null || alarmRanges.Count < 4)
                {
                    return;
                }

                // otherwise
                double[] vals = new double[4];
                for (int i = 0; i < 4; ++i)
                {
                    vals[i] = alarmRanges[i].Value;
                }

                // sorts
                Array.Sort(vals);
                alarmLow = vals[0];
                warnLow = vals[1];
                warnHigh = vals[2];
                alarmHigh = vals[3];
            }
        }

        /// <summary>
        /// Pairs statusCtl with statusCtl1 and c_control with c_control1, matching names exactly.
        /// The first name of a pair gives FirstOfPair and the second gives SecondOfPair, but only
        /// when the partner measurement exists in the same model with isActive true; every other
        /// case is Normal. Example: statusCtl with an active statusCtl1 gives FirstOfPair, and
        /// statusCtl1 with an active statusCtl gives SecondOfPair.
        /// </summary>
        TagPairState IsPartOfControlTagPair( BsonArray measurementsArray, string measName)
        {
            var result = TagPairState.Normal;

            bool checkForActiveTag = true;
            string toFind = string.Empty;

            if (measName == "statusCtl")
            {
                toFind = "statusCtl1";
            }
            else if (measName == "statusCtl1")
            {
                toFind = "statusCtl";
                checkForActiveTag = false;
            }
            else if (measName == "c_control")
            {
                toFind = "c_control1";
            }
            else if (measName == "c_control1")
            {
                toFind = "c_control";
                checkForActiveTag = false;
            }

            // only if
            if (!string.IsNullOrEmpty(toFind))
            {
                // finds measurement
                var measBsonDoc = measurementsArray.FirstOrDefault(doc => doc["_id"] == toFind);

                // found and is enabled
                if (measBsonDoc != null && measBsonDoc.AsBsonDocument["isActive"].AsBoolean)
                {
                    result = checkForActiveTag ? TagPairState.FirstOfPair : TagPairState.SecondOfPair;
                }
            }

            return result;
        }

        /// <summary>
        /// Builds the address string a driver uses for a measurement by joining fields with colons;
        /// a protocol with no case here gives an empty string. For Modbus, DNP3 and IEC 61850, a
        /// measurement whose address or _id is "Connection", ignoring case, gets a connection-only
        /// address ending in ":Connection".
        /// </summary>
        private string MakeDcsTag(DefaultMeasurementSet.Protocol p, BsonDocument measDoc, string compName, string varName, MeasurementDefault.TagType tagType, bool isInput)
        {
            // this is what's on the Modbus/DNP3/IEC61850 Pages for 'adress'
            var measAddress = string.Empty;

            string measurmentKey = measDoc.StrOrEmpty("_id");

            switch (p)
            {
                // make modbus tag
                case DefaultMeasurementSet.Protocol.Modbus:
                {
                        // only 2 have address = Connection: connection info only
                        if (string.Equals(measDoc.StrOrEmpty("address"), "Connection", StringComparison.InvariantCultureIgnoreCase) ||
                            string.Equals(measurmentKey, "Connection", StringComparison.InvariantCultureIgnoreCase))
                        {
                            // adds connection info
                            measAddress = measDoc.StrOrEmpty("ipAddress") +
                                ":" + measDoc.StrOrEmpty("port") +
                                ":" + measDoc.StrOrEmpty("slaveAddress") + ":Connection";
                        }
                        // regular measurements
                        else
                        {

                            // adds connection info
                            string modbusRegister = measDoc.StrOrEmpty("registerType");
                            // A register type listed in ModbusRegisters is replaced by the value
                            // at the same index of ModbusRegisterValues; an unlisted one is used
                            // as written. A regular address reads ip:port:slave:register:address.
                            if (!string.IsNullOrEmpty(modbusRegister))
                            {
                                // gets type ordinal
                                int ordinal = MeasurementDefault.ModbusRegisters.ToList().IndexOf(modbusRegister);
                                if (ordinal > -1)
                                {
                                    // replaces
                                    modbusRegister = MeasurementDefault.ModbusRegisterValues[ordinal].ToString();
                                }
                            }

                            measAddress = measDoc.StrOrEmpty("ipAddress") +
                                ":" + measDoc.StrOrEmpty("port") +
                                ":" + measDoc.StrOrEmpty("slaveAddress") +
                                ":" + modbusRegister +
                                ":" + measDoc.StrOrEmpty("address");

                            // reads bit
                            var bitStr = measDoc.StrOrEmpty("bit");
                            // A missing or non-numeric bit gives bit 0; the bit is used only for
                            // digital types whose format maps to the single-bit data type "B",
                            // which appends "/bit", for example "/3".
                            int bitNum = 0;
                            int.TryParse(bitStr, out bitNum);

                            // treats single bits
                            if (tagType == MeasurementDefault.TagType.Digital ||
                                tagType == MeasurementDefault.TagType.DigitalControl ||
                                tagType == MeasurementDefault.TagType.DigitalOutput)
                            {
                                // if it's a single bit
                                if (DefaultMeasurementSet.GetDevDataType(measDoc.StrOrEmpty("format")) == "B")
                                {
                                    // using bit value
                                    measAddress += "/" + bitNum.ToString();
                                }
                                // otherwise uses type format
                                else
                                {
                                    // Digital types in any other format, like all non-digital
                                    // types, append ":" and the data type code for the format.
                                    measAddress += ":" + DefaultMeasurementSet.GetDevDataType(measDoc.StrOrEmpty("format"));
                                }
                            }
                            // non digital types
                            else
                            {
                                measAddress += ":" + DefaultMeasurementSet.GetDevDataType(measDoc.StrOrEmpty("format"));
                            }
                        }

                    break;
                }

                // make DNP3 tag
                case DefaultMeasurementSet.Protocol.DNP3:
                    {
                        // Converts DNP3 point values
                        var dnpValStr = measDoc.StrOrEmpty("dnpObject");
                        // DNP object names are mapped through DNPObjects and DNPObjectValues the
                        // same way as Modbus registers, and both DNP3 address forms put the master
                        // address between port and slave.
                        if (!string.IsNullOrEmpty(dnpValStr))
                        {
                            // gets type ordinal
                            int ordinal = MeasurementDefault.DNPObjects.ToList().IndexOf(dnpValStr);
                            if (ordinal > -1)
                            {
                                // replaces
                                dnpValStr = MeasurementDefault.DNPObjectValues[ordinal].ToString();
                            }
                        }

                        // only 2 have address = Connection: connection info only
                        if (string.Equals(measDoc.StrOrEmpty("address"), "Connection", StringComparison.InvariantCultureIgnoreCase) ||
                            string.Equals(measurmentKey, "Connection", StringComparison.InvariantCultureIgnoreCase))
                        {
                            // adds connection info
                            measAddress = measDoc.StrOrEmpty("ipAddress") +
                                ":" + measDoc.StrOrEmpty("port") +
                                ":" + measDoc.StrOrEmpty("masterAddress") +
                                ":" + measDoc.StrOrEmpty("slaveAddress") + ":Connection";
                        }
                        // regular measurements
                        else
                        {
                            // adds connection info
                            measAddress = measDoc.StrOrEmpty("ipAddress") +
                                ":" + measDoc.StrOrEmpty("port") +
                                ":" + measDoc.StrOrEmpty("masterAddress") +
                                ":" + measDoc.StrOrEmpty("slaveAddress") +
                                ":" + dnpValStr +
                                ":" + measDoc.StrOrEmpty("address");
                        }

                        break;
                    }

                // make IEC61850 tag
                case DefaultMeasurementSet.Protocol.IEC61850:
                {
                    // only 2 have address = Connection: connection info only
                    if (string.Equals(measDoc.StrOrEmpty("address"), "Connection", StringComparison.InvariantCultureIgnoreCase) ||
                            string.Equals(measurmentKey, "Connection", StringComparison.InvariantCultureIgnoreCase))
                    {
                        // adds connection info
                        measAddress = measDoc.StrOrEmpty("cidFile") +
                            ":" + measDoc.StrOrEmpty("port") + ":" + measDoc.StrOrEmpty("logicalDevice") + ":Connection";
                    }
                    // regular measurements
                    else
                    {
                        // adds connection info
                        measAddress = measDoc.StrOrEmpty("cidFile") +
                            ":" + measDoc.StrOrEmpty("port") +
                            ":" + measDoc.StrOrEmpty("logicalDevice") +
                            ":" + measDoc.StrOrEmpty("address");
                    }

                    break;
                }

                // make Ping tag
                case DefaultMeasurementSet.Protocol.Ping:
                    {
                        // adds connection info
                        measAddress = measDoc.StrOrEmpty("ipAddress") + ":Connection";

                        break;
                    }

                case DefaultMeasurementSet.Protocol.OPCDA:
                {
                    // OPC DA inputs use the stored address as the item name; outputs, and inputs
                    // without an address, fall back to component.variable.
                    measAddress = measDoc.StrOrEmpty("address");

                    // if address is empty
                    if (string.IsNullOrEmpty(measAddress) || !isInput)
                    {
                        measAddress = compName + "." +  varName;
                    }

                    break;
                }                             
            }

            return measAddress;
        }
        
        /// <summary>
        /// Regenerates the runtime configuration after a commit: rebuilds the alarm manager and
        /// state tables, drops and re-indexes the tag collection, resets driver state, then walks
        /// each active component association and each active measurement of its instantiated device
        /// model, saving input, output, forward and meter tags. Finally it adds heartbeat and
        /// status tags for every driver that received a SID and saves the committed drivers
        /// document. Errors from the alarm and state rebuilds are not checked; an exception stops
        /// generation with the tag collection partly rebuilt.
        /// </summary>
        private string CheckUpdateActiveTagTable(ScadaVersionData data)
        {
            try
            {
                // recreates alarm manager
                CreateAlarmManager(data.VersionName);
                // recreates state tables
                CreateStateTablesForCommittedVersion();

                // re-creates tag collection
                var tagColl = db.GetCollection<BsonDocument>(TagCollectionName);

                // if exists
                if (tagColl.Count() > 0)
                {
                    // Dropping removes the previous commit's tags together with their indexes; the
                    // new tag documents have no _id, so each Save below inserts a new document.
                    tagColl.Drop();
                }

                string[] indexOnServer = new string[2] { "server", "ComponentName" };
                tagColl.CreateIndex(indexOnServer);

                string[] indexOnCompVar = new string[2] { "ComponentName", "VarName" };
                // Index on ComponentName then VarName serves lookups by component, such as
                // GetsTagsForElement and GetTagsCursor.
                tagColl.CreateIndex(indexOnCompVar);

                // re-creates tag table
                InitializeDriverDocs(data);

                var sbErrors = new StringBuilder();

                // loop trough all components/association/deviceModel
                foreach (var compAssocDoc in data.componentAssociations)
                {
                    // checks if "checked" to be included checked
                    if (compAssocDoc["isActive"].AsBoolean)
                    {
                        // checks for simulation
                        bool bIsSimulation = false;
                        // A component with a simulation field, true or false, routes its
                        // non-calculated input measurements to the SID of the default OPC DA
                        // driver; bIsSimulation separately decides whether addresses become
                        // element.variable.
                        int cSidOverride = -1;
                        if (compAssocDoc.Contains("simulation"))
                        {
                            bIsSimulation = compAssocDoc["simulation"].AsBoolean;
                            cSidOverride = GetSID(string.Empty, DefaultMeasurementSet.Protocol.OPCDA); // get OPC client
                        }

                        // gets model name
                        var modelName = data.GetDocName(compAssocDoc);

                        // gets association number for pairing Open/Close
                        int association = compAssocDoc["_id"].AsBsonDocument.Contains("association")
                                              ? compAssocDoc["_id"]["association"].AsInt32
                                              : 0;

                        // instantiates device model
                        var instanceDeviceModel = data.InstantiateDeviceModelFor(modelName, sbErrors, association);

                        // instance not null
                        if (instanceDeviceModel != null)
                        {
                            // device instance
                            // gets type
                            var deviceType = compAssocDoc["type"].AsString;
                            // The element gid comes from the component type; the IID text is
                            // parsed as unsigned and stays 0 when it does not parse.
                            uint elementGid = DefaultMeasurementSet.ElementGIDFromType(deviceType);
                            // gets identifier name
                            var iid_str = compAssocDoc[Field_IID].AsString;
                            // gets iid
                            uint iid = 0;
                            uint.TryParse(iid_str, out iid);

                            // gets description
                            var elementDescription = compAssocDoc[Field_Description].AsString;
                            // An empty description falls back to the model name; it is written
                            // into every measurement document so MakeTagDoc stores it as
                            // ElementID.
                            if (string.IsNullOrEmpty( elementDescription ))
                            {
                                elementDescription = modelName;
                            }

                            // gets protocol
                            var modelProto = DefaultMeasurementSet.ProtocolFromString(instanceDeviceModel["Protocol"].AsString);

                            // gets device model type
                            var deviceModelType = instanceDeviceModel["type"].AsString;

                            // gets the right DefaultMeasurementSet, Modbus/IEC/DNP
                            DefaultMeasurementSet measurementSet = new DefaultMeasurementSet(deviceModelType, modelProto);

                            // gets measurement array
                            var deviceModelMeasurementsArray = instanceDeviceModel["measurements"].AsBsonArray;
                            // for each measurement
                            foreach (BsonValue measurementBsonArrValue in deviceModelMeasurementsArray)
                            {
                                // as doc
                                var measurementBsonDoc = measurementBsonArrValue.AsBsonDocument;

                                // Inactive measurements and blank names produce no tags.
                                if (measurementBsonDoc["isActive"].AsBoolean)
                                {
                                    // gets measurement key
                                    var measurementName = measurementBsonDoc["_id"].AsString.Trim();
                                    if (!string.IsNullOrEmpty(measurementName))
                                    {
                                        // gets state group link
                                        var stateGroup = measurementBsonDoc["stateGroup"].AsString;

                                        // checks archival
                                        // "setpoint", "history", "current", "current+setpoint",
                                        var archival = measurementBsonDoc["archival"].AsString;

                                        // makes description foe each tag
                                        measurementBsonDoc[Field_Description] = elementDescription;
   
                                        // gets client sid
                                        var inputServerID = GetSID(measurementBsonDoc.StrOrEmpty("client"), modelProto);

                                        // finds measurement
                                        var measurementSetMeasurement = measurementSet.GetMeasurement(measurementName);
                                        // Measurements known to the default measurement set
                                        // produce an input tag and archive output tags; unknown
                                        // ones are handled as meters in the else branch. An input
                                        // SID of -1, from a client name with no driver document,
                                        // skips only the input tag.
                                        if (measurementSetMeasurement != null)
                                        {
                                            // -------------------------------------
                                            // INPUT 
                                            // -------------------------------------
                                            if (inputServerID >= 0)
                                            {
                                                var isControlPair = IsPartOfControlTagPair(deviceModelMeasurementsArray, measurementName);

                                                // active tag
                                                if (cSidOverride >= 0 && !measurementBsonDoc["isCalculatedTag"].AsBoolean && measurementBsonDoc["type"].AsString.ToLower().Contains("input"))
                                                    inputServerID = cSidOverride;

                                                // creates tag
                                                var activeInputTag = MakeTagDoc(measurementBsonDoc, modelProto, 
                                                    modelName, elementGid, iid,
                                                    measurementSetMeasurement.tagName_input, 
                                                    measurementSetMeasurement.tagEnum_input, 
                                                    inputServerID,
                                                    TagClass.Input,
                                                    measurementSetMeasurement.tagType, 
                                                    stateGroup,
                                                    bIsSimulation,
                                                    isControlPair,
                                                    association,
                                                    deviceType);

                                                // Runs after MakeTagDoc so that Open and Close
                                                // values from the state table replace the defaults.
                                                SetStatusCtlOpenAndCloseValues(measurementName, activeInputTag, stateGroup, isControlPair);

                                                // store activeInputTag
                                                tagColl.Save(activeInputTag);
                                            }

                                            // -------------------------------------
                                            // OUTPUT 
                                            // -------------------------------------
                                            int archivalIndex = MeasurementDefault.Archivals.ToList().IndexOf(archival);

                                            // Analog and Digital Outputs for local setpoint history
                                            if (archivalIndex == 1 || archivalIndex == 4 || archivalIndex == 3 || archivalIndex == 6)
                                            {
                                                // Local write
                                                if (measurementSetMeasurement.tagName_outputRaw != string.Empty)
                                                {
                                                    // gets raw server sid
                                                    int nArchivalSid = GetSID(DefaultArchiveDriver, DefaultMeasurementSet.Protocol.OPCARSQL);
                                                    // Archival index 1, 3, 4 or 6 adds an outputRaw tag
                                                    // on the archive driver and index 2, 3, 5 or 6 adds
                                                    // an output tag, so 3 and 6 add both. Index 0, or -1
                                                    // for a value not in Archivals, adds neither.
                                                    if (nArchivalSid >= 0)
                                                    {
                                                        // creates outputRaw tag;
                                                        var outputRawTag = MakeTagDoc(measurementBsonDoc, DefaultMeasurementSet.Protocol.OPCDA, 
                                                            modelName, elementGid, iid,
                                                            measurementSetMeasurement.tagName_outputRaw, 
                                                            measurementSetMeasurement.tagEnum_outputRaw, 
                                                            nArchivalSid,
                                                            TagClass.Output,
                                                            measurementSetMeasurement.tagType, 
                                                            stateGroup,
                                                            false,
                                                            TagPairState.Normal,
                                                            association,
                                                            deviceType);

                                                        // outputRaw FMultiplier set to 1.0 - so that we DON'T scale back!
                                                        outputRawTag["FMultiplier"] = 1.0;

                                                        // sets archive function
                                                        SetArcFunc(outputRawTag, archival);

                                                        // adds to collection
                                                        tagColl.Save(outputRawTag);
                                                    }
                                                }
                                            }

                                            // Analog/Digital Output for remote CurrValue historization
                                            if (archivalIndex == 2 || archivalIndex == 5 || archivalIndex == 3 || archivalIndex == 6)
                                            {
                                                // gets output sid
                                                if (measurementSetMeasurement.tagName_output != string.Empty)
                                                {
                                                    // Same driver as the raw output; after the first
                                                    // call GetSID returns the SID already assigned.
                                                    int nOutputSid = GetSID(DefaultArchiveDriver, DefaultMeasurementSet.Protocol.OPCARSQL);
                                                    if (nOutputSid >= 0)
                                                    {
                                                        // creates output tag
                                                        var outputTag = MakeTagDoc(measurementBsonDoc, DefaultMeasurementSet.Protocol.OPCDA,
                                                            modelName, elementGid, iid,
                                                            measurementSetMeasurement.tagName_output,
                                                            measurementSetMeasurement.tagEnum_output,
                                                            nOutputSid,
                                                            TagClass.Output,
                                                            measurementSetMeasurement.tagType,
                                                            stateGroup,
                                                            false,
                                                            TagPairState.Normal,
                                                            association,
                                                            deviceType);

                                                        // output FMultiplier set to 1.0 - so that we DON'T scale back!
                                                        outputTag["FMultiplier"] = 1.0;

                                                        // sets archive function
                                                        SetArcFunc(outputTag, archival);

                                                        // adds to collection
                                                        tagColl.Save(outputTag);
                                                    }
                                                }
                                            }
                                        }

                                        // -------------------------------------
                                        // METERS
                                        // -------------------------------------
                                        else
                                        {
                                            // makes up measurement
                                            var measurementType = measurementBsonDoc["type"].AsString;
                                            // The meter tag type comes from the type text ignoring
                                            // case; anything else, such as "Analog Input", stays
                                            // Analog.
                                            var tagType = MeasurementDefault.TagType.Analog;
                                            if( measurementType.Equals("Digital Input", StringComparison.InvariantCultureIgnoreCase))
                                            {
                                                tagType = MeasurementDefault.TagType.Digital;
                                            }
                                            else if (measurementType.Equals("Analog Control", StringComparison.InvariantCultureIgnoreCase))
                                            {
                                                tagType = MeasurementDefault.TagType.AnalogControl;
                                            }
                                            else if (measurementType.Equals("Digital Control", StringComparison.InvariantCultureIgnoreCase))
                                            {
                                                tagType = MeasurementDefault.TagType.DigitalControl;
                                            }
                                            else if (measurementType.Equals("Analog Output", StringComparison.InvariantCultureIgnoreCase))
                                            {
                                                tagType = MeasurementDefault.TagType.AnalogOutput;
                                            }
                                            else if (measurementType.Equals("Digital Output", StringComparison.InvariantCultureIgnoreCase))
                                            {
                                                tagType = MeasurementDefault.TagType.DigitalOutput;
                                            }

                                            // creating meter
                                            var meterMeas = new MeasurementDefault(tagType, measurementName, 0);

                                            // -------------------------------------
                                            // INPUT 
                                            // -------------------------------------
                                            if (inputServerID >= 0)
                                            {
                                                // makes meter tag
                                                var meterTag = MakeTagDoc(measurementBsonDoc, modelProto, modelName, elementGid, iid,
                                                    meterMeas.tagName_input, meterMeas.tagEnum_input, inputServerID,
                                                    TagClass.Monitor, meterMeas.tagType, stateGroup, bIsSimulation, TagPairState.Normal,
                                                    association, deviceType);

                                                // stores
                                                tagColl.Save(meterTag);
                                            }

                                            // -------------------------------------
                                            // FORWARD
                                            // -------------------------------------
                                            // Needed to write back data back to SQL
                                            if (archival != MeasurementDefault.Archivals[0])
                                            {
                                                // gets output sid
                                                int nArchSid = GetSID(DefaultArchiveDriver, DefaultMeasurementSet.Protocol.OPCARSQL);
                                                // Any archival other than Archivals[0] adds a
                                                // Forward-class tag on the archive driver using the
                                                // input variable name; being Forward-class, it gets
                                                // the fixed gid in MakeTagDoc.
                                                if (nArchSid >= 0)
                                                {
                                                    // creates forward tag
                                                    var forwardTag = MakeTagDoc(measurementBsonDoc, DefaultMeasurementSet.Protocol.OPCDA, 
                                                        modelName, elementGid, iid,
                                                        meterMeas.tagName_input, 
                                                        meterMeas.tagEnum_input, 
                                                        nArchSid,
                                                        TagClass.Forward,
                                                        meterMeas.tagType, 
                                                        stateGroup,
                                                        false, 
                                                        TagPairState.Normal,
                                                        association,
                                                        deviceType);

                                                    // forward FMultiplier set to 1.0 - so that we DON'T scale back!
                                                    forwardTag["FMultiplier"] = 1.0;

                                                    // sets archive function
                                                    SetArcFunc(forwardTag, archival);

                                                    // adds to collection
                                                    tagColl.Save(forwardTag);
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                        }
                    }
                }

                // create special server tags per driver
                // CommitedDriverDoc is pupulated when tags are generatrd
                CreateHeartbeatAndServerStatusTags(CommitedDriverDoc);

                // saves committed doc
                var generalCollection = db.GetCollection<BsonDocument>(GeneralCommittedCollectionName);
                // Saved with _id "drivers", so it replaces the previous commit's drivers document;
                // GetCommittedDriversDocument reads it back.
                generalCollection.Save(CommitedDriverDoc);
            }
            catch (Exception ex)
            {
                return string.Format("Error checking tag generation: {0}", ex.Message);
            }

            return string.Empty;
        }

        /// <summary>
        /// Acts only on an unpaired statusCtl tag with a state group: copies the values of the
        /// states named Open and Close, ignoring case, from that state table into OpenValue and
        /// CloseValue. A missing table or state keeps the defaults 0 and 1.
        /// </summary>
        private void SetStatusCtlOpenAndCloseValues(string measurementName, BsonDocument tagDoc, string stateGroupName, TagPairState isPairedControl)
        {
            // only for tags that are not part of a pair
            if (isPairedControl != TagPairState.Normal)
            {
                return;
            }

            if (!string.Equals(measurementName, "statusCtl"))
            {
                return;
            }

            if (string.IsNullOrEmpty(stateGroupName))
            {
                return;
            }

            StateTable table;
            if( StateTableManager.TryGetStateTable( stateGroupName, out table) )
            {
                // Open value
                State state = table.States.Find(s => "Open".Equals(s.StateName, StringComparison.OrdinalIgnoreCase));
                if (state != null)
                {
                    tagDoc["OpenValue"] = state.Value;
                }

                // Close value
                state = table.States.Find(s => "Close".Equals(s.StateName, StringComparison.OrdinalIgnoreCase));
                if (state != null)
                {
                    tagDoc["CloseValue"] = state.Value;
                }
            }
        }

        /// <summary>
        /// For each driver in the committed drivers document, saves two tags under component "_"
        /// plus the driver name: Heartbeat, classed Monitor, and ServerStatus with IO "F", both on
        /// the driver's SID. The protocol is derived from ComName, and the minimal measurement
        /// document supplies empty strings so MakeTagDoc takes its defaults.
        /// </summary>
        public void CreateHeartbeatAndServerStatusTags(BsonDocument committedDriverDoc)
        {
            var driversArray_obj = committedDriverDoc[Field_drivers];
            var driversArray = !driversArray_obj.IsBsonArray ? null : driversArray_obj as BsonArray;
            // A drivers value that is not an array ends the method without creating tags.
            if (driversArray == null || driversArray.IsBsonNull)
            {
                return;
            }

            foreach (var driverDoc in driversArray)
            {
                // gets drv name
                string driverName = driverDoc["_id"].IsBsonNull ? string.Empty : driverDoc["_id"].ToString();
                string driverName2 = driverName;

                // gets sid
                int sid = driverDoc[Field_SID].IsBsonNull ? -1 : driverDoc[Field_SID].ToInt32();

                // basic entry
                var doc = new BsonDocument
                {
                    {"scale", string.Empty},
                    {"offset", string.Empty},
                    {"archivalInterval", string.Empty},
                    {"archivalDeviation", string.Empty},
                    {"isCalculatedTag", string.Empty},
                    {"CalculatedTag", string.Empty}
                };

                // gets protocol
                DefaultMeasurementSet.Protocol p;
                var comName = driverDoc["ComName"].IsBsonNull ? string.Empty : driverDoc["ComName"].ToString();
                if (comName.Equals(OTI_COMMODBUS, StringComparison.OrdinalIgnoreCase))
                {
                    p = DefaultMeasurementSet.Protocol.Modbus;
                }
                else if (comName.Equals(OTI_COMDNP, StringComparison.OrdinalIgnoreCase))
                {
                    p = DefaultMeasurementSet.Protocol.DNP3;
                }

                else if (comName.Equals(OTI_COMIEC61850, StringComparison.OrdinalIgnoreCase))
                {
                    p = DefaultMeasurementSet.Protocol.IEC61850;
                }
                else if (comName.Equals(OTI_COMDEVMON, StringComparison.OrdinalIgnoreCase))
                {
                    p = DefaultMeasurementSet.Protocol.Ping;
                }
                else
                {
                    // Any other ComName, including the OPC demo and OPCARSQL ones, is handled as
                    // OPC DA.
                    p = DefaultMeasurementSet.Protocol.OPCDA;
                }

                // making tag info
                uint eleGid = 0;
                uint elelid = 0;
                // name of Heart Beat measurement
                string varName = Heartbeat;
                int varEnum = 0;
                int serverNum = sid;
                TagClass tc = TagClass.Monitor;
                MeasurementDefault.TagType mdType = MeasurementDefault.TagType.Digital;
                string strGroup = string.Empty;
                bool simulation = false;
                TagPairState isPair = TagPairState.Normal;
                int association = 0;

                // Heartbeat
                string componentName = string.Empty;
                // Generating OPCEngine Entries
                componentName = "_" + driverName2;
                string dcsTag = componentName + "." + Heartbeat;
                // Gid and IID 0 are replaced by the fixed gid because heartbeat tags are
                // Monitor-class; the ComponentName and DCS address MakeTagDoc sets are overwritten
                // next.
                var driverHeartbeat = MakeTagDoc(doc, p, driverName2, eleGid, elelid, varName, varEnum, serverNum, tc, mdType, strGroup, simulation, isPair, association, string.Empty);
                driverHeartbeat["ComponentName"] = componentName;  // sets the ComponentName to componentName
                driverHeartbeat["DCSTag"] = dcsTag;

                // stores
                var tagCol = db.GetCollection<BsonDocument>(TagCollectionName);
                tagCol.Save(driverHeartbeat);

                // ServerStatus
                var dcsTag1 = componentName + "." + ServerStatus;

                // removes _id
                driverHeartbeat.Remove("_id");
                // Removing the _id set by the first Save makes the second Save insert a new
                // ServerStatus document instead of overwriting the heartbeat tag.
                driverHeartbeat["VarName"] = ServerStatus;
                driverHeartbeat["DCSTag"] = dcsTag1;  
                driverHeartbeat["IO"] = "F";

                // save
                tagCol.Save(driverHeartbeat);
            }
        }


        /// <summary>
        /// Unsuffixed public lookup; returns null when the call throws, for example before
        /// InitializeConnection has set db.
        /// </summary>
        public MongoCollection<BsonDocument> GetCollection(string collectionName)
        {
            MongoCollection<BsonDocument> coll = null;
            try
            {
                coll = db.GetCollection<BsonDocument>(collectionName);
            }
            catch (Exception)
            {
            }

            return coll;
        }
    
        /// <summary>
        /// Sets ArcFunc from the archival index: 1, 2 and 3 give "AddNS", and 4, 5 and 6 give
        /// "Add". Index 0 or a value not in Archivals leaves what MakeTagDoc chose.
        /// </summary>
        private void SetArcFunc(BsonDocument tagDoc, string archival)
        {
            if (tagDoc == null)
                return;

            if (!MeasurementDefault.Archivals.Contains(archival))
                return;

            var nIdx = MeasurementDefault.Archivals.ToList().IndexOf(archival);
            if (nIdx == 1)
            {
                tagDoc["ArcFunc"] = "AddNS";
            }
            else if (nIdx == 4)
            {
                tagDoc["ArcFunc"] = "Add";
            }
            else if (nIdx == 2)
            {
                tagDoc["ArcFunc"] = "AddNS";
            }
            else if (nIdx == 5)
            {
                tagDoc["ArcFunc"] = "Add";
            }
            else if (nIdx == 3)
            {
                tagDoc["ArcFunc"] = "AddNS";
            }
            else if (nIdx == 6)
            {
                tagDoc["ArcFunc"] = "Add";
            }
        }

        /// <summary>
        /// Returns every tag document as a flat name-to-string map, with nested values such as
        /// DBIDn in their BSON string form; a failure returns the rows read so far.
        /// </summary>
        public List<Dictionary<string, string>> GetAllTags()
        {
            List<Dictionary<string, string>> result = new List<Dictionary<string, string>>();
            try
            {
                MongoCollection<BsonDocument> col = db.GetCollection<BsonDocument>(TagCollectionName);
                foreach (var row in col.FindAll())
                {
                    Dictionary<string, string> dic = new Dictionary<string, string>();

                    foreach (BsonElement x in row)
                    {
                        dic.Add(x.Name, x.Value.ToString());
                    }
                    result.Add(dic);
                }
            }
            catch
            {
            }
            return result;
        }
        # endregion
        # region Constants
        // Document Collection Names
        public const string DefaultScadaDatabaseName = "zalleTor";
        /// <summary>
        /// Per-version data sits in the i_ collections from versionInfo to overrides and in drivers
        /// and areaZoneRegion; commit output goes to the c_ collections.
        /// </summary>
        public const string VersionInfoCollectionName = "i_versionInfo";
        public const string DeviceModelsCollectionName = "i_deviceModels";
        public const string AlarmActionsCollectionName = "i_alarmActions";
        public const string NotificationGroupsCollectionName = "i_notificationGroups";
        public const string StateGroupsCollectionName = "i_stateGroups";
        public const string ComponentAssociationsCollectionName = "i_componentAssociations";
        public const string OverridesCollectionName = "i_overrides";
        public const string GeneralIntegratorCollectionName = "i_general";
        public const string CIDFileCollectionName = "i_cidFiles"; 
        public const string DriversCollectionName = "i_drivers";
        public const string AZRCollectionName = "i_areaZoneRegion";
        public const string PMServerDictionaryCollectionName = "s_dictionary";
        public const string PMServerModelGridFSRoot = "s_modelFS";
        public const string GeneralCommittedCollectionName = "c_general";
        public const string TagCollectionName = "c_tagDetails";
        /// <summary>
        /// _id values of singleton documents: committedVersion and calculatedTagSource in the
        /// committed general collection, lastVersion in the integrator general collection.
        /// </summary>
        public const string CommittedVersion = "committedVersion";
        public const string CalculatedTagSource = "calculatedTagSource";
        public const string LastEditedVersion = "lastVersion";

        // connection strins
        public const string ScadaConfigurationConnectionString = "ScadaConfigurationConnectionString";
        /// <summary>
        /// Entry names for the configuration file's connectionStrings section; of these, only
        /// EventLoggingConnectionString is read in this class.
        /// </summary>
        public const string EventLoggingConnectionString = "EventLoggingConnectionString";
        public const string ScadaLibraryConnectionString = "ScadaLibraryConnectionString";

        # region Class Coding
        // measurement

        // field names
        private const string Field_Measurement = "measurement";
        private const string Field_Minimum = "minimum";
        private const string Field_Maximum = "maximum";
        private const string Field_Setpoint = "setpoint";
        private const string Field_EnterAction = "enterAction";
        private const string Field_ExitAction = "exitAction";
        private const string Field_Range = "range";
        private const string Field_Value = "value";

        //stateTablesItem
        private const string Field_State = "state";
        private const string Field_DisplayName = "displayName";
        private const string Field_IsOpen = "isOpen";
        private const string Field_Color = "color";

        private const string Array_StateItems = "stateItems";

        //stateTablesHeader
        private const string Field_Description = "description";

        // Notification Array
        private const string Field_Name = "name";
        private const string Field_Email = "email";
        private const string Field_Sms = "sms";

        private const string Array_NotificationItems = "notificationItems";

        // alarm actioms
        private const string Field_Category = "category";
        private const string Field_Message = "message";
        private const string Field_Priority = "priority";
        private const string Field_Audible = "audible";

        private const string Field_DeviceModel = "deviceModel";
        private const string Field_IID = "IID";
        private const string Field_AlarmGroup = "alarmGroup";

        private const string Field_Manufacturers = "manufacturers";
        # endregion
        // Misc naming
        private const string Heartbeat = "Heartbeat";
        private const string ServerStatus = "ServerStatus";
        /// <summary>
        /// Added to each committed driver document by GetSID and read back as the server number of
        /// that driver's heartbeat and status tags.
        /// </summary>
        private const string Field_SID= "SID";
        private const string Field_drivers = "drivers";

        // optimization
        private Dictionary<string, BsonDocument> DriverNameToSourceDocMap { get; set; }
        /// <summary>
        /// Valid only between InitializeDriverDocs and the end of a tag regeneration; null before
        /// the first one.
        /// </summary>
        private Dictionary<string, int> DriverNameToSidMap { get; set; }
        private BsonDocument CommitedDriverDoc { get; set; }
        private string DefaultArchiveDriver { get; set; }

        /// <summary>
        /// ComName values of the default drivers; CreateHeartbeatAndServerStatusTags compares
        /// against them ignoring case.
        /// </summary>
        private const string OTI_OPCDEMO = "OTI.OPCDemo.1";
        private const string OTI_OPCARSQL = "OTI.OPCARSQL.1";
        private const string OTI_COMMODBUS = "OTI.COMMODBUS.1";
        private const string OTI_COMDNP = "OTI.ComDNP.1";
        private const string OTI_COMIEC61850 = "OTI.ComIEC61850.1";
        private const string OTI_COMDEVMON = "OTI.ComDevMon.1";
        # endregion
        # region Implementation
        /// <summary>
        /// Connection string
        /// </summary>
        private string connectionString = string.Empty;

        private string databaseName;


        /// <summary>
        /// Client driver
        /// </summary>
        private MongoClient client;
        /// <summary>
        /// Server
        /// </summary>
        private MongoServer server;
        /// <summary>
        /// Database
        /// </summary>
        private MongoDatabase db;

        /// <summary>
        /// State Tables Manager class
        /// </summary>
        private StateTableManager stateTableManager;

        /// <summary>
        /// Alarm Manager class
        /// </summary>
        public AlarmManager AlarmManager
        {
            get;
            private set;
        }

        /// <summary>
        /// process name running this service
        /// </summary>
        private string processName = string.Empty;

        /// <summary>
        /// Taken only by InitializeConnection.
        /// </summary>
        private object objLock = new Object();

        /// <summary>
        /// Event Logging
        /// </summary>
        private NorritixEventLogging norritixEventLogging;

        /// <summary>
        /// This is the text appended to the committed version
        /// </summary>
        private static readonly string CommittedMarkerString;

        private static readonly HashSet<string> _standardTagNames;


        # endregion

        /// <summary>
        /// Decides the IO letter, the input or output defaults, and whether MakeTagDoc replaces the
        /// element's gid with the fixed one.
        /// </summary>
        private enum TagClass
        {
            Input,
            Output,
            Monitor,
            Forward,
            Control,
            Report
        }

        /// <summary>
        /// Result of IsPartOfControlTagPair; only FirstOfPair swaps the default OpenValue and
        /// CloseValue to 1 and 0.
        /// </summary>
        private enum TagPairState
        {
            Normal,
            FirstOfPair,
            SecondOfPair
        }
    }
}

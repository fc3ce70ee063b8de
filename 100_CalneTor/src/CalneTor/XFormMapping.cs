/*
 * An XmlSerializer object graph for a mapping document rooted at ETAPMAPPING, in which ELEMENT
 * entries (with nested SUBELEMENTS, USERDEFINITIONS and DATABASEPROPERTIES) and PROPERTY rows each
 * pair a ThirdPartyElement name with an ETAP name. ETAPMapping is filled by deserialization or by
 * code and then queried: GetEtapElement translates table names through a cache built on its first
 * call, GetSubTypeForElement resolves a sub-type, and GetMappedFields splits a table's properties
 * into parallel field lists or a logic dictionary, expanding UserDefined(...) references.
 * CreateXML writes the graph back out. Constructors allocate the lists and child objects they
 * hold, except Element.UserDef, which stays null unless set.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using System.Xml;
using System.Linq;

namespace CalneTor
{
    /// <summary>
    /// Base for every mapped item, carrying the third-party name and the ETAP name as XML
    /// attributes.
    /// </summary>
    public class Attribs : IComparable 
    {
        [XmlAttribute("ThirdPartyElement")]
        public string ThirdPartyElement;

        [XmlAttribute("ETAPElement")]
        public string EtapElement;
        public Attribs()
        {

        }
        public int CompareTo(object obj)
        {
            // obj must be an Attribs, or the cast throws; ordering is by String.Compare on
            // ThirdPartyElement, where null sorts before any string.
            Attribs attrib = (Attribs)obj;
            return String.Compare(this.ThirdPartyElement, attrib.ThirdPartyElement);
        }
    }
    /// <summary>
    /// Adds the database name and revision attributes; ETAPMapping, UserDef and DBProp inherit
    /// them.
    /// </summary>
    public class MappingXML : Attribs
    {
        [XmlAttribute("ThirdPartyDatabase")]
        public string DBName;

        [XmlAttribute("Revision")]
        public double RevNumber;

        public MappingXML()
        {

        }
    }

    /// <summary>
    /// Namespace = "" gives the root element no XML namespace.
    /// </summary>
    [XmlRoot("ETAPMAPPING", Namespace = "")]
    public class ETAPMapping : MappingXML
    {
        [XmlElement("ELEMENTS")]
        public Elements Elements { get; set; }

        [XmlElement("PROPERTIES")]
        public Props Properties { get; set; }              

        /// <summary>
        /// Holds the xmlns declarations the serializer reads from or writes to the root element.
        /// </summary>
        [XmlNamespaceDeclarations]
        public XmlSerializerNamespaces Xmlns
        {
            get { return this.xmlns; }
            set { this.xmlns = value;}
        }
        XmlSerializerNamespaces xmlns;        

        /// <summary>
        /// Cache from third-party name to ETAP name, filled by GetEtapElement and excluded from
        /// serialization.
        /// </summary>
        [XmlIgnore]
        Dictionary<string, string> mappedItems;

        /// <summary>
        /// The alternate file path to which the ETAP mapping file is written.
        /// </summary>
        [XmlIgnore]
        public string AlternateMappingFileDirectory { get; set; }

        /// <summary>
        /// Allocating here keeps Elements, Properties and the cache non-null when built in code
        /// rather than read from XML.
        /// </summary>
        public ETAPMapping()
        {
            Elements = new Elements();
            Properties = new Props();
            mappedItems = new Dictionary<string, string>();
        }

        public string GetEtapElement(string thirdPartyElement)
        {
            // The cache is built only while empty, so elements added after the first successful
            // call are not seen; if nothing qualifies, the scan repeats on every call.
            if (mappedItems.Count == 0)
            {
                foreach (Element element in Elements.ElementList)
                {
                    // The first occurrence of a name wins, and entries marked SkipMapping=1 or
                    // with no name are excluded.
                    if (element.ThirdPartyElement != null && !mappedItems.ContainsKey(element.ThirdPartyElement) && element.SkipMapping != 1)
                    {
                        mappedItems.Add(element.ThirdPartyElement, element.EtapElement);
                    }
                    // Sub-elements are scanned even when their parent is skipped, and they share
                    // the first-wins rule with top-level names.
                    foreach (Element subelement in element.SubElement.SubElementList)
                    {
                        if (subelement.ThirdPartyElement != null && !mappedItems.ContainsKey(subelement.ThirdPartyElement) && subelement.SkipMapping != 1)
                        {
                            // An ETAP name of "dccable" in any case, with surrounding spaces
                            // ignored, is stored as "Cable".
                            if (subelement.EtapElement.ToLower().Trim().Equals("dccable"))
                            {
                                mappedItems.Add(subelement.ThirdPartyElement, "Cable");
                            }
                            else
                            {
                                mappedItems.Add(subelement.ThirdPartyElement, subelement.EtapElement);
                            }
                        }
                    }
                }
            }
            String elementMapped = String.Empty;
            // TryGetValue writes default(string) on a miss, so an unknown name returns null rather
            // than String.Empty; a null argument makes the lookup throw.
            mappedItems.TryGetValue(thirdPartyElement, out elementMapped);

            return elementMapped;
        }

        /// <summary>
        /// Works on the live lists, not the cache: only top-level elements named TableName with
        /// AllowSubType = 1 are searched, with exact case-sensitive matches.
        /// </summary>
        public string GetSubTypeForElement(string TableName, string SubType)
        {
            foreach (Element element in Elements.ElementList)
            {
                if (element.ThirdPartyElement.Equals(TableName) && element.SubTypeFlag == 1)
                {
                    foreach (Element subtypes in element.SubElement.SubElementList)
                    {
                        if (subtypes.ThirdPartyElement.Equals(SubType))
                        {
                            // The first sub-element named SubType decides the result: its ETAP
                            // name, or an empty string when it is marked SkipMapping = 1.
                            if (subtypes.SkipMapping != 1)
                            {
                                return subtypes.EtapElement;
                            }
                            else
                            {
                                return String.Empty;
                            }
                        }
                    }
                }
            }
            return "";
        }

        public ArrayList GetMappedFields(string TableName, ref ArrayList ETAPFields, Dictionary<string, string> FieldMapDict = null)
        {
            // ETAPFields is replaced, not appended to, and stays index-aligned with the returned
            // third-party list: entry i of one maps to entry i of the other.
            ETAPFields = new ArrayList();
            ArrayList ThirdPartyFields = new ArrayList();

            foreach (Property prop in Properties.PropertiesList)
            {
                Element el;
                string prefix, postfix;

                if (prop.ThirdPartyElement == TableName)
                {
                    // With a dictionary supplied, logic rows go into it keyed by ETAP property;
                    // without one, a logic row falls to the list branch because its LogicCheck is
                    // nonzero.
                    if (FieldMapDict != null && prop.LogicCheck == 1)
                    {
                        if (prop.MappingLogic.Contains("UserDefined"))
                        {
                            // First throws when no ELEMENT has this table name, so the null check
                            // below never sees a miss.
                            el = Elements.ElementList.First(x => x.ThirdPartyElement.Equals(prop.ThirdPartyElement));

                            // Starts as an empty UserDef: if no definition is found, its null
                            // MappingLogic concatenates as empty and only prefix and postfix
                            // remain.
                            UserDef customTable = new UserDef();

                            if (el != null)
                            {
                                // Splits the logic around the reference. Example
                                // "A*UserDefined(Foo)+1": prefix "A*", name "Foo", postfix "+1",
                                // rebuilt as "A*" + Foo's logic + "+1".
                                prefix = prop.MappingLogic.Substring(0, prop.MappingLogic.IndexOf("UserDefined(") + 12);

                                if (prefix.Equals("UserDefined("))
                                {
                                    prefix = string.Empty;
                                }
                                else
                                {
                                    prefix = prefix.Remove(prefix.IndexOf("UserDefined("));
                                }

                                string userLogic = prop.MappingLogic.Substring(prop.MappingLogic.IndexOf("UserDefined(") + 12);

                                postfix = userLogic.Substring(userLogic.IndexOf(')') + 1);

                                userLogic = userLogic.Trim();
                                userLogic = userLogic.Remove(userLogic.IndexOf(')'));

                                userLogic = userLogic.Trim();

                                if (el.SubElement != null && el.SubElement.SubElementList.Count > 0)
                                {
                                    //  also search for the table name along and switch contexts 
                                    foreach (Element subElement in el.SubElement.SubElementList)
                                    {
                                        // A sub-element matches when its name equals the table
                                        // name or when adding "_DC" does, as with sub "Cable"
                                        // under "Cable_DC"; the last match wins because the loop
                                        // does not stop.
                                        if (subElement.ThirdPartyElement.Equals(el.ThirdPartyElement) || (subElement.ThirdPartyElement + "_DC").Equals(el.ThirdPartyElement))
                                        {
                                            customTable = subElement.UserDef.DefList.First(x => x.Name.Equals(userLogic));
                                        }
                                    }
                                }
                                else if (el.UserDef != null)
                                {
                                    customTable = el.UserDef.DefList.First(x => x.Name.Equals(userLogic));
                                }                                

                                if (customTable != null)
                                {
                                    // The expanded logic overwrites the Property in place, so
                                    // later calls see the expanded text.
                                    prop.MappingLogic = prefix + customTable.MappingLogic + postfix;
                                }
                            }
                        }

                        // Dictionary.Add throws if two logic rows for this table share an ETAP
                        // property name.
                        FieldMapDict.Add(prop.EtapProp, prop.MappingLogic);
                    }
                    else if (prop.LogicCheck != 0 || (prop.ThirdPartyProp != null && prop.ThirdPartyProp.Trim().Length != 0))
                    {
                        ETAPFields.Add(prop.EtapProp);
                        ThirdPartyFields.Add(prop.ThirdPartyProp);
                    }
                }
            }

            return ThirdPartyFields;
        }

        public void CreateXML(string path)
        {
            StreamWriter outputFile = null;
            try
            {
                XmlSerializer s = new XmlSerializer(typeof(ETAPMapping));

                // Default target is DataExRes\UniversalMapping\<DBName>.xml beneath path.
                string filePath = path + @"\DataExRes\UniversalMapping\" + DBName + ".xml";

                // If the alternate mapping file path is specified then
                //  use that instead.
                if (!string.IsNullOrEmpty(AlternateMappingFileDirectory))
                {
                    // The property's value is used as the complete file path, and its directory
                    // replaces path for the existence check.
                    filePath = AlternateMappingFileDirectory;
                    path = Path.GetDirectoryName(filePath);
                }

                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }

                // StreamWriter overwrites any existing file at this path.
                outputFile = new StreamWriter(filePath);

                s.Serialize(outputFile, this);
            }
            catch(Exception)
            {
                if(outputFile != null)outputFile.Close();
                return;
            }
            // Closing flushes the serialized text to disk.
            outputFile.Close();
        }   
    }
    public class Elements
    {
        [XmlElement("ELEMENT")]
        public List<Element> ElementList;
        public Elements()
        {
            ElementList = new List<Element>();
        }
        /// <summary>
        /// Lists table names to map: top-level names are added whenever not skipped, while
        /// sub-element names are added only if not already present, so a sub named like its parent
        /// appears once.
        /// </summary>
        public ArrayList GetTableList()
        {
            ArrayList tableList = new ArrayList();

            foreach(Element element in ElementList)
            {
                if(element.SkipMapping != 1)
                {
                    tableList.Add(element.ThirdPartyElement);
                }
                foreach(Element subElement in element.SubElement.SubElementList)
                {
                    if (!tableList.Contains(subElement.ThirdPartyElement) && subElement.SkipMapping != 1)
                    {
                        tableList.Add(subElement.ThirdPartyElement);
                    }
                }
            }
            return tableList;
        }        
    }
    public class Props
    {
        [XmlElement("PROPERTY")]
        public List<Property> PropertiesList;
        public Props()
        {
            PropertiesList = new List<Property>();
        }
    }
    /// <summary>
    /// AllowSubType = 1 enables sub-type lookup and SkipMapping = 1 excludes the entry from the
    /// lookups and table list.
    /// </summary>
    public class Element : Attribs
    {
        [XmlAttribute("AllowSubType")]
        public int SubTypeFlag;

        [XmlAttribute("SkipMapping")]
        public int SkipMapping;

        [XmlAttribute("ETAPType")]
        public SubType EtapType;

        [XmlElement("DATABASEPROPERTIES")]
        public DataBaseProp DBProps;

        [XmlElement("USERDEFINITIONS")]
        public UserDefinition UserDef;

        [XmlElement("SUBELEMENTS")]
        public SubElements SubElement;        

        [XmlAttribute("Alias")]
        public string Alias;

        /// <summary>
        /// SubElement and DBProps are allocated so callers can walk them without null checks;
        /// UserDef is not, which is why GetMappedFields tests it.
        /// </summary>
        public Element()
        {
            //Default to Bus
            EtapType = SubType.Bus;
            SubElement = new SubElements();
            DBProps = new DataBaseProp();
        }
    }
    public class SubElements
    {
        [XmlElement("ELEMENT")]
        public List<Element> SubElementList;
        public SubElements()
        {
            SubElementList = new List<Element>();
        }
    }
    /// <summary>
    /// One field mapping row; the Logic attribute feeds LogicCheck, which with MappingLogic routes
    /// the row in GetMappedFields.
    /// </summary>
    public class Property : Attribs
    {
        [XmlAttribute("ETAPProperty")]
        public string EtapProp;

        [XmlAttribute("ETAPUnit")]
        public string EtapUnit;

        [XmlAttribute("ThirdPartyProperty")]
        public string ThirdPartyProp;

        [XmlAttribute("ThirdPartyUnit")]
        public string ThirdPartyUnit;

        [XmlAttribute("MappingLogic")]
        public string MappingLogic;

        [XmlAttribute("Description")]
        public string Description;

        [XmlAttribute("Logic")]
        public int LogicCheck;

        [XmlAttribute("SubElement")]
        public string SubElement;

        [XmlAttribute("MappingDirection")]
        public string MappingDirection;

        public Property()
        {

        }
        /// <summary>
        /// Fills the inherited element names and the ETAP property, leaving the third-party
        /// property null.
        /// </summary>
        public Property(string etapElement, string etapProp, string thirdPartyElement)
        {
            EtapElement = etapElement;
            EtapProp = etapProp;
            ThirdPartyElement = thirdPartyElement;
        }
        public Property(string etapElement, string etapProp, string thirdPartyElement, string thirdPartyProp)
        {
            EtapElement = etapElement;
            EtapProp = etapProp;
            ThirdPartyElement = thirdPartyElement;
            ThirdPartyProp = thirdPartyProp;
        }
    }
    public class UserDefinition
    {
        [XmlElement("USERDEFINITION")]
        public List<UserDef> DefList;
        public UserDefinition()
        {
            DefList = new List<UserDef>();
        }
    }
    /// <summary>
    /// Named logic fragment that GetMappedFields splices into a property's MappingLogic, matched by
    /// exact Name.
    /// </summary>
    public class UserDef : MappingXML
    {        
        [XmlAttribute("Name")]
        public string Name;

        [XmlAttribute("MappingLogic")]
        public string MappingLogic;

        public UserDef()
        {

        }
    }
    public class DataBaseProp
    {
        [XmlElement("DBPROPERTY")]
        public List<DBProp> PropList;
        public DataBaseProp()
        {
            PropList = new List<DBProp>();
        }
    }
    /// <summary>
    /// Database property description whose identity for Equals and CompareTo is its Name alone.
    /// </summary>
    public class DBProp : MappingXML, IComparable<DBProp>
    {
        [XmlAttribute("Name")]
        public string Name;

        [XmlAttribute("Unit")]
        public string Unit;

        [XmlAttribute("Description")]
        public string Description;

        [XmlAttribute("TypeOfUnit")]
        public string TypeOfUnit;

        public DBProp()
        {

        }

        public override bool Equals(object obj)
        {

            //Check for null.
            if (System.Object.ReferenceEquals(obj, this))
            {
                return true;
            }
            if (System.Object.ReferenceEquals(this, null) || System.Object.ReferenceEquals(obj, null))
            {
                return false;
            }

            // Only Name is compared; obj must be a DBProp, or the cast throws.
            return this.Name == ((DBProp)obj).Name;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public int CompareTo(DBProp compareDBProp)
        {
            // A null argument sorts after this item; otherwise Names are compared with
            // String.CompareTo.
            if (compareDBProp == null)
                return 1;
            else
                return this.Name.CompareTo(compareDBProp.Name);
        }

        public bool SameAs(DBProp prop)
        {
            // All four fields must match; the fields of prop must be non-null, since Equals is
            // called on them.
            if (prop.Name.Equals(Name) &&
                prop.Description.Equals(Description) &&
                prop.TypeOfUnit.Equals(TypeOfUnit) &&
                prop.Unit.Equals(Unit))
            {
                return true;
            }
            return false;
        }
    }
}

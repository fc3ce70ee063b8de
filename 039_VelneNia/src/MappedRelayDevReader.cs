/*
 * Loads a mapping XML file in which each Relay element holds a PTWRelay and an ETAPRelay, and
 * stores the pairs in RelayDict keyed by the PTW relay. The constructor only records the path and
 * project name and creates the dictionaries; ReadXmlToDict does the reading. During a read one
 * XmlReader field is shared with the Create helpers, and each helper starts from wherever the main
 * loop left it, so each must be called while the reader is on the element it expects. Attribute
 * text reaches typed properties by reflection, through Convert.ChangeType or CastPropValue.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.IO;
using System.Reflection;

namespace VelneNia
{
    public class MappedRelayDevReader
    {
        /// <summary>
        /// Cursor shared by ReadXmlToDict and the Create helpers. CloseXMLReader sets it to null,
        /// so a second close, as the finalizer may do, does nothing.
        /// </summary>
        private XmlReader reader;
        private Dictionary<PTWFuse, ETapFuse> m_FuseDict;
        private Dictionary<PTWLVCB, ETapLVCB> m_LVCBDict;
        private Dictionary<PTWRelay, ETapRelay> m_RelayDict;
        private string m_XmlPath;
        private string m_ProjectName;
        public Dictionary<PTWFuse, ETapFuse> FuseDict { get { return m_FuseDict; } }
        public Dictionary<PTWLVCB, ETapLVCB> LVCBDict { get { return m_LVCBDict; } }
        public Dictionary<PTWRelay, ETapRelay> RelayDict { get { return m_RelayDict; } }
        /// <summary>
        /// Touches no file; a bad path only shows up later, when ReadXmlToDict returns false.
        /// </summary>
        public MappedRelayDevReader(string xmlPath, string projectName)
        {
            m_XmlPath = xmlPath;
            m_ProjectName = projectName;
            // Each dictionary gets its PTW comparer, so keys match by field values rather than by
            // reference, and two separately read PTWRelay objects with equal fields hit the same
            // entry.
            m_FuseDict = new Dictionary<PTWFuse, ETapFuse>(new PTWFuseEqualityComparer());
            m_LVCBDict = new Dictionary<PTWLVCB, ETapLVCB>(new PTWLVCBEqualityComparer());
            m_RelayDict = new Dictionary<PTWRelay, ETapRelay>(new PTWRelayEqualityComparer());
        }

        /// <summary>
        /// Returns true after reading to end of file. It returns false when the first attribute of
        /// Devices is SKMProjectName with another value, or when any exception arises, such as a
        /// missing file, malformed XML or an attribute naming no property. Pairs added before an
        /// exception stay in RelayDict.
        /// </summary>
        public bool ReadXmlToDict()
        {
            try
            {
                reader = XmlReader.Create(m_XmlPath);

                // The project check runs only when Devices exists and has attributes, and it
                // inspects only the first attribute. If Devices is absent, the reader ends at end
                // of file, the loop never runs and the method returns true with an empty
                // dictionary.
                if (reader.ReadToFollowing("Devices") && reader.HasAttributes)
                {
                    reader.MoveToAttribute(0);
                    if (reader.Name == "SKMProjectName")
                    {
                        if (reader.Value != m_ProjectName)
                        {
                            return false;
                        }
                    }
                }

                PTWFuse ptwFuse;
                ETapFuse ETapFuse;
                PTWRelay ptwRelay;
                ETapRelay ETapRelay;
                // Each pass seeks the next Relay, then the next PTWRelay and ETAPRelay after it in
                // document order. Fresh defaults are made first, so a Relay with no following
                // PTWRelay is stored under a default key (empty names, OccurID "0").
                while (reader.Read())
                {
                    ptwFuse = new PTWFuse();
                    ETapFuse = new ETapFuse();
                    ptwRelay = new PTWRelay();
                    ETapRelay = new ETapRelay();

                    if (reader.ReadToFollowing("Relay"))
                    {
                        if (reader.ReadToFollowing("PTWRelay"))
                        {
                            ptwRelay = CreatePTWRelay();
                        }
                        if (reader.ReadToFollowing("ETAPRelay"))
                        {
                            ETapRelay = CreateEtapRelay();
                        }
                        // Duplicate keys, as judged by PTWRelayEqualityComparer, keep the first
                        // ETap relay; later ones are dropped.
                        if (!RelayDict.ContainsKey(ptwRelay))
                        {
                            RelayDict.Add(ptwRelay, ETapRelay);
                        }
                    }
                }
                CloseXMLReader();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// When the object is collected, closes any reader a read left open, for example after
        /// ReadXmlToDict returned false.
        /// </summary>
        ~MappedRelayDevReader()
        {
            CloseXMLReader();
        }

        void CloseXMLReader()
        {
            if (reader != null)
            {
                reader.Close();
            }
            reader = null;
        }

        /// <summary>
        /// Copies each attribute of the current element onto the same-named property with
        /// Convert.ChangeType. An attribute with no such property leaves propInfo null, so SetValue
        /// throws.
        /// </summary>
        PTWFuse CreatePTWFuse()
        {
            PTWFuse ptw = new PTWFuse();
            string propertyName, propertyValue;
            PropertyInfo propInfo;
            if (reader.HasAttributes)
            {
                while (reader.MoveToNextAttribute())
                {
                    propertyName = reader.Name;
                    propertyValue = reader.Value;
                    propInfo = ptw.GetType().GetProperty(propertyName);
                    propInfo.SetValue(ptw, Convert.ChangeType(propertyValue, propInfo.PropertyType), null);
                }
            }
            return ptw;
        }
        /// <summary>
        /// Same attribute-to-property copy for PTWRelay. Attributes not present keep constructor
        /// values, so OccurID stays "0" and PtwModelType stays null.
        /// </summary>
        PTWRelay CreatePTWRelay()
        {
            PTWRelay ptw = new PTWRelay();
            string propertyName, propertyValue;
            PropertyInfo propInfo;
            if (reader.HasAttributes)
            {
                while (reader.MoveToNextAttribute())
                {
                    propertyName = reader.Name;
                    propertyValue = reader.Value;
                    propInfo = ptw.GetType().GetProperty(propertyName);
                    propInfo.SetValue(ptw, Convert.ChangeType(propertyValue, propInfo.PropertyType), null);
                }
            }
            return ptw;
        }

        /// <summary>
        /// Fills ETapFuse in two steps: the current element's attributes set same-named properties
        /// through CastPropValue, then the attributes of the next FuseProperty element update the
        /// FuseProperty map.
        /// </summary>
        public ETapFuse CreateEtapFuse()
        {
            ETapFuse etap = new ETapFuse();
            if (reader.HasAttributes)
            {
                string propertyName;
                object propertyValue;
                PropertyInfo propInfo;

                // Get the general Etap FuseProperties from the Fuse element
                while (reader.MoveToNextAttribute())
                {
                    propertyName = reader.Name;
                    propertyValue = reader.Value;
                    propInfo = etap.GetType().GetProperty(propertyName);
                    propertyValue = CastPropValue(propInfo, propertyValue.ToString());
                    propInfo.SetValue(etap, propertyValue, null);
                }
                // Get the specific element FuseProperties

                if (reader.ReadToFollowing("FuseProperty"))
                {
                    while (reader.MoveToNextAttribute())
                    {
                        string name = reader.Name;
                        string val = reader.Value;
                        // The attribute name is turned back into its enum key by reverse lookup.
                        // Only keys already in FuseProperty are overwritten, with the original
                        // name and value, so the map never gains entries.
                        NORRITIXFuseXmlProp etapProp = Helper.NorritixFuseXmlProp_Dict.FindKeyFromValue<NORRITIXFuseXmlProp, string>(name);
                        if (etap.FuseProperty.ContainsKey(etapProp))
                        {
                            etap.FuseProperty[etapProp] = new KeyValuePair<string, string>(name, val);
                        }
                    }
                }
            }
            return etap;
        }


        /// <summary>
        /// Loads the ETAPRelay element under the reader into an XmlDocument so that child nodes can
        /// be selected by name. Root attributes set same-named ETapRelay properties, and names with
        /// no property are skipped. OLRFunction children build the overload list and OCLevel
        /// children the overcurrent list.
        /// </summary>
        public ETapRelay CreateEtapRelay()
        {
            ETapRelay etap = new ETapRelay();
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.Load(reader);
            XmlElement root = xmldoc.DocumentElement;
            string propertyName;
            object propertyValue;
            PropertyInfo propInfo;
            List<Dictionary<OCRFunction, RelayOCProperty>> _OCRLevelProperty = new List<Dictionary<OCRFunction, RelayOCProperty>>();
            List<Dictionary<OLRFunction, RelayOLProperty>> _OLRLevelProperty = new List<Dictionary<OLRFunction, RelayOLProperty>>();

            if (root.HasAttributes)
            {
                XmlAttributeCollection attColect = root.Attributes;
                foreach (XmlAttribute att in attColect)
                {
                    propertyName = att.Name;
                    propertyValue = att.Value;
                    propInfo = etap.GetType().GetProperty(propertyName);
                    if ( propInfo != null)
                    {
                        propertyValue = CastPropValue(propInfo, propertyValue.ToString());
                        propInfo.SetValue(etap, propertyValue, null);
                    }
                }
            }
            //OLRFunction, overload relay를 찾는다
            if (root.HasChildNodes)
            {
                // A bare name in SelectNodes matches only direct children of the root, not deeper
                // descendants.
                XmlNodeList olList = root.SelectNodes("OLRFunction"),
                ocList = root.SelectNodes("OCLevel");
                if (olList.Count > 0)
                {
                    Dictionary<OLRFunction, RelayOLProperty> OLRelayPropDict = new Dictionary<OLRFunction, RelayOLProperty>();
                    RelayOLProperty olrRelayPropDict = null;
                    OverCurrentRelay overcurrent;
                    InstantaneousRelay ground;
                    InstantaneousRelay instant;
                    XmlAttribute ctrl;
                    foreach (XmlNode olNode in olList)
                    {
                        olrRelayPropDict = new RelayOLProperty();
                        overcurrent = new OverCurrentRelay();
                        ground = new InstantaneousRelay();
                        instant = new InstantaneousRelay();
                        // The Name attribute picks which child is used: only children whose
                        // element name equals it are read, so Name="X" reads only <X .../>
                        // children.
                        ctrl = olNode.Attributes["Name"];
                        XmlNodeList childListOfOLF = olNode.ChildNodes;
                        foreach (XmlNode childNodeElem in childListOfOLF)
                        {
                            if (childNodeElem.Name == ctrl.Value)
                            {
                                OLRFunction olrNode = Helper.OLRFunction_Dict.FindKeyFromValue<OLRFunction, string>(childNodeElem.Name);
                                // The child's attributes fill just one of the three relay objects,
                                // chosen by its mapped OLRFunction; the other two stay
                                // default-constructed but are still attached below.
                                switch (olrNode)
                                {
                                    case OLRFunction.Ground:
                                        foreach (XmlAttribute xmlAtt in childNodeElem.Attributes)
                                        {
                                            propertyName = xmlAtt.Name;
                                            propertyValue = xmlAtt.Value;
                                            propInfo = ground.GetType().GetProperty(propertyName);
                                            if (propInfo != null)
                                            {
                                                propertyValue = CastPropValue(propInfo, propertyValue.ToString());
                                                propInfo.SetValue(ground, propertyValue, null);
                                            }
                                        }
                                        break;
                                    case OLRFunction.Thermal:
                                        foreach (XmlAttribute xmlAtt in childNodeElem.Attributes)
                                        {
                                            propertyName = xmlAtt.Name;
                                            propertyValue = xmlAtt.Value;
                                            propInfo = overcurrent.GetType().GetProperty(propertyName);
                                            if (propInfo != null)
                                            {
                                                propertyValue = CastPropValue(propInfo, propertyValue.ToString());
                                                propInfo.SetValue(overcurrent, propertyValue, null);
                                            }
                                        }
                                        break;
                                    case OLRFunction.Instant:
                                        foreach (XmlAttribute xmlAtt in childNodeElem.Attributes)
                                        {
                                            propertyName = xmlAtt.Name;
                                            propertyValue = xmlAtt.Value;
                                            propInfo = instant.GetType().GetProperty(propertyName);
                                            if (propInfo != null)
                                            {
                                                propertyValue = CastPropValue(propInfo, propertyValue.ToString());
                                                propInfo.SetValue(instant, propertyValue, null);
                                            }
                                        }
                                        break;
                                }
                                olrRelayPropDict.ThermalOLRelay = overcurrent;
                                olrRelayPropDict.GroundOLRelay = ground;
                                olrRelayPropDict.InstantOLRelay = instant;
                                OLRelayPropDict.Add(Helper.OLRFunction_Dict.FindKeyFromValue<OLRFunction, string>(childNodeElem.Name), olrRelayPropDict);
                            }
                        }
                        _OLRLevelProperty.Add(OLRelayPropDict);
                    }

                }


                // Each OCLevel becomes one dictionary in the overcurrent list, in document order,
                // keyed by the OCRFunction mapped from each child's Name attribute.
                if (ocList.Count > 0)
                {
                    XmlNodeList children;
                    XmlNode ocNode;
                    string strValue;
                    XmlNodeList avaCtrlNode;
                    XmlAttributeCollection attList0;
                    XmlAttributeCollection attList1;
                    for (int i = 0; i < ocList.Count; i++)
                    {

                        Dictionary<OCRFunction, RelayOCProperty> OCRelayPropDict = new Dictionary<OCRFunction, RelayOCProperty>();
                        RelayOCProperty ocrCurrDelayProp;
                        ocNode = ocList[i];
                        children = ocNode.ChildNodes;
                        foreach (XmlNode node in children)
                        {
                            // Each OCLevel child must carry a Name attribute, since it is read
                            // before the child-count check. Children without sub-elements are then
                            // skipped.
                            strValue = node.Attributes["Name"].Value;
                            if (node.HasChildNodes)
                            {
                                ocrCurrDelayProp = new RelayOCProperty();
                                InstantaneousRelay instance = new InstantaneousRelay();
                                OverCurrentRelay overcurrent = new OverCurrentRelay();
                                avaCtrlNode = node.ChildNodes;
                                // The sub-elements are positional: the first fills the
                                // instantaneous relay and the second the overcurrent relay,
                                // whatever they are named. With fewer than two, the indexer
                                // returns null and reading its Attributes throws.
                                attList0 = avaCtrlNode[0].Attributes;
                                attList1 = avaCtrlNode[1].Attributes;
                                //get instant OCR value
                                foreach (XmlAttribute att in attList0)
                                {
                                    propertyName = att.Name;
                                    propertyValue = att.Value;
                                    propInfo = instance.GetType().GetProperty(propertyName);
                                    if (propInfo != null)
                                    {
                                        propertyValue = CastPropValue(propInfo, propertyValue.ToString());
                                        propInfo.SetValue(instance, propertyValue, null);
                                    }
                                }
                                //get OCR value
                                foreach (XmlAttribute att in attList1)
                                {
                                    propertyName = att.Name;
                                    propertyValue = att.Value;
                                    propInfo = overcurrent.GetType().GetProperty(propertyName);
                                    if (propInfo != null)
                                    {
                                        propertyValue = CastPropValue(propInfo, propertyValue.ToString());
                                        propInfo.SetValue(overcurrent, propertyValue, null);
                                    }
                                }
                                ocrCurrDelayProp.InstantRelay = instance;
                                ocrCurrDelayProp.OverCurRelay = overcurrent;
                                // Two children that map to the same OCRFunction within one OCLevel
                                // make Add throw.
                                OCRelayPropDict.Add(Helper.OCRFunction_Dict.FindKeyFromValue<OCRFunction, string>(strValue), ocrCurrDelayProp);
                            }
                        }
                        _OCRLevelProperty.Add(OCRelayPropDict);
                    }

                }
            }

            // Both lists are assigned even when empty, so callers get empty lists rather than
            // null.
            etap.RelayOCLevelProperty = _OCRLevelProperty;
            etap.RelayOLLevelProperty = _OLRLevelProperty;

            return etap;
        }

        //Convert.ChangeType(propertyValue, propInfo.GetType())를 사용하면 에러 발생
        public object CastPropValue(PropertyInfo propInfo, string value)
        {
            // Null or empty text gives the type's default: zero or false for value types, the enum
            // member with value zero for enums, null for other reference types, and an empty
            // string for string properties or a null propInfo.
            if (propInfo == null || string.IsNullOrEmpty(value))
            {
                if (propInfo != null && propInfo.PropertyType != typeof(string))
                {
                    return propInfo.PropertyType.IsValueType ? Activator.CreateInstance(propInfo.PropertyType) : null;
                }
                return string.Empty;
            }
            else if (propInfo.PropertyType.IsEnum)
            {
                Type t = propInfo.PropertyType;
                // Names like "Fast" parse directly. Other text is parsed ignoring case or as a
                // numeric value.
                if (Enum.IsDefined(t, value))
                {
                    return Enum.Parse(t, value);
                }
                return Enum.Parse(t, value, true);
            }
            else if (propInfo.PropertyType == typeof(bool))
            {
                // Only the exact texts 1, True, on and checked give true; the match is
                // case-sensitive, so "true" or "ON" give false.
                return (value == "1" || value == "True" || value == "on" || value == "checked" )? true : false;
            }
            else
            {
                // Convert.ChangeType uses the current culture, so reading "1.5" into a double
                // depends on the decimal separator; text that cannot be parsed throws.
                return Convert.ChangeType(value, propInfo.PropertyType);
            }
        }
    }
}

/*
 * Converts a MultiSpeak XML file into an ETAP distribution XML from a small Windows form. Browse
 * picks the file, and OK loads the global mapping, deserializes the file and runs
 * ConvertMultiSpeakToETAP. That method groups the parsed objects by runtime type name and by
 * objectID. When the model is conductor-based, it records each connectivity point's or line's link
 * and voltage. It then maps every object to an ETAP element and field list, applying per-item
 * subtype overrides, and builds a row for it in UpdateElements. Connections gathered in
 * UpdateConnections are resolved only after every object is added, and the result is written to a
 * fixed output file.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Reflection;
using BelneVo;
using System.ComponentModel;
using System.Windows.Forms;
using CalneTor;
using System.IO;
using System.Xml.Serialization;

namespace SolbeRo
{
    public class MainFrm : Form
    {
        /// <summary>
        /// Maps an element's objectID to the objectID held in its Items[1] reference. It is filled
        /// by GetConnectionsToFrom and shared with PDEXML. It is never recreated, so entries from
        /// an earlier run on the same form remain, and the first link stored for an ID wins.
        /// </summary>
        Dictionary<string, string> ToGuidFromGuid = new Dictionary<string, string>();
        /// <summary>
        /// Maps an element's objectID to the value GetVoltage derives for it.
        /// ConvertMultiSpeakToETAP recreates it before each conversion.
        /// </summary>
        Dictionary<string, double> ElementAndVoltage = new Dictionary<string, double>();
        /// <summary>
        /// Names of nested equipment-list properties. GetFieldValues searches these when a mapped
        /// field is not a direct property of the object.
        /// </summary>
        HashSet<string> MultiSpeakSubTypes = new HashSet<string>() { 
            "mspSwitchDeviceList", 
            "mspOverCurrentDeviceList",
            "transformerList",
            "capacitorList",
            "regulatorList"};

        public MainFrm()
        {
            InitializeComponent();
        }

        string m_MSFileName;

        /// <summary>
        /// Parsed MultiSpeak document, either read directly or taken from the MultiSpeak child of a
        /// message header by LoadXML.
        /// </summary>
        MultiSpeak msObj;
        MultiSpeakMsgHeader msObj2;
        CalneTor.Utils.ArgsObj argObj;
        CalneTor.ETAPMapping m_EtapMapping;
        /// <summary>
        /// Row builder for the ETAP output. It is created per OK click and receives the shared
        /// dictionaries before any rows are built.
        /// </summary>
        UpdateElements PDEXML;
        /// <summary>
        /// Parsed objects grouped by their runtime type name. The MultiSpeak type names in the
        /// mapping are matched against these keys.
        /// </summary>
        Dictionary<string, HashSet<mspObject>> msObjDictionary;
        /// <summary>
        /// Parsed objects indexed by objectID. CollectMultiSpeakElementTypes uses Dictionary.Add,
        /// so a duplicate objectID in the file throws ArgumentException.
        /// </summary>
        Dictionary<string, mspObject> msObjDicByGuid;
        /// <summary>
        /// Set when the file's connectivityModel is conductor. It is never set back to false here,
        /// so it stays set for later runs on the same form.
        /// </summary>
        bool m_bSectionConnection = false;
        /// <summary>
        /// Collects from/to links, layer types and per-element neighbours during conversion.
        /// LoadXML replaces it before parsing, so each run starts empty.
        /// </summary>
        UpdateConnections mspConnections;

        #region Window Events
        private void BrowseBtn_Click(object sender, EventArgs e)
        {
            openFileDialog1.InitialDirectory = @"\";
            openFileDialog1.Filter = "xml files (*.xml)|*.xml|All files (*.*)|*.*";
            // FilterIndex is 1-based, so 2 preselects the second filter, "All files".
            openFileDialog1.FilterIndex = 2;
            openFileDialog1.RestoreDirectory = true;
            openFileDialog1.FileName = "";

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                m_MSFileName = openFileDialog1.FileName;
                textBox1.Text = m_MSFileName;
            }

        }
        
        /// <summary>
        /// Returns true when the file deserializes either as a MultiSpeak root or as a
        /// MultiSpeakMsgHeader wrapping one. Any exception in the first attempt triggers the
        /// second, and false means both failed.
        /// </summary>
        bool LoadXML()
        {
            try
            {                                
                // Created before any parsing so connection data from a previous run is dropped
                // even if loading fails.
                mspConnections = new UpdateConnections();
                msObj = new MultiSpeak();

                XmlSerializer reader =
                  new XmlSerializer(typeof(MultiSpeak));
                StreamReader file = new StreamReader(m_MSFileName);
                msObj = (MultiSpeak)reader.Deserialize(file);
            }
            catch (Exception)
            {                
                try
                {
                    msObj2 = new MultiSpeakMsgHeader();

                    XmlSerializer reader =
                      new XmlSerializer(typeof(MultiSpeakMsgHeader));
                    StreamReader file = new StreamReader(m_MSFileName);
                    msObj2 = (MultiSpeakMsgHeader)reader.Deserialize(file);
                    // Only the inner MultiSpeak payload is kept, so the rest of the form works the
                    // same for both file shapes.
                    msObj = msObj2.MultiSpeak;                    
                }                
                catch (Exception)
                {
                    return false;
                }
            }

            return true;
        }

        private void CancelBtn_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void OKBtn_Click(object sender, EventArgs e)
        {                        
            // Fills m_EtapMapping by ref from the application's startup folder. Conversion runs
            // only when that global mapping is reported complete.
            argObj = CalneTor.Utils.ProcessArgs("DataEx_MultiSpeak");
            
            if (CalneTor.Utils.IsMultiSpeakMapped(Application.StartupPath, ref m_EtapMapping))
            {
                PDEXML = new UpdateElements();
                PDEXML.bLongLatCoordinates = lngLatCoordChkBx.Checked;
                if (lngLatCoordChkBx.Checked)
                {
                    // With lon/lat input, the coordinate extent tracked by UpdateElements is reset
                    // before any rows add points to it. ConvertMultiSpeakToETAP later reads its
                    // ceiling for the header location.
                    PDEXML.ResetFloorCeiling();
                }
                if (!LoadXML())
                {
                    MessageBox.Show("Error Loading the specified XML\nMake sure the correct namespace is provided in the XML file");
                }
                // Runs after the load-error message as well. The conversion then works on whatever
                // msObj holds.
                ConvertMultiSpeakToETAP();
            }
            else
            {
                MessageBox.Show("Please make sure the MultiSpeak Global Mapping is completed");
            }            
        }

        #endregion
        /// <summary>
        /// Rebuilds both lookup dictionaries from msObj.Items and returns the set of runtime type
        /// names present. If Items is null, it returns an empty set, which makes
        /// ConvertMultiSpeakToETAP stop early. For example, two ohPrimaryLine items and one
        /// transformer give the set {ohPrimaryLine, transformer}, and the ohPrimaryLine group holds
        /// two objects.
        /// </summary>
        HashSet<string> CollectMultiSpeakElementTypes()
        {
            HashSet<string> multiSpeakElements = new HashSet<string>();
            msObjDictionary = new Dictionary<string, HashSet<mspObject>>();
            msObjDicByGuid = new Dictionary<string, mspObject>();
            if (msObj.Items == null)
            {
                return multiSpeakElements;
            }
            foreach (mspObject item in msObj.Items)
            {
                multiSpeakElements.Add(item.GetType().Name);
                msObjDicByGuid.Add(item.objectID, item);
                if (msObjDictionary.ContainsKey(item.GetType().Name))
                {
                    msObjDictionary[item.GetType().Name].Add(item);
                }
                else
                {
                    msObjDictionary.Add(item.GetType().Name, new HashSet<mspObject>() { item });
                }
            }

            return multiSpeakElements;
        }
        /// <summary>
        /// Reads the first voltage property the object's type has, checked in a fixed order.
        /// operVolt is returned unchanged, while each later property is divided by 1000, so a
        /// vInput of 12470 gives 12.47. Each property is unboxed as a float. If none exists, the
        /// result is 0.0.
        /// </summary>
        double GetVoltage(mspObject currentMSObj)
        {
            Type customType = currentMSObj.GetType();
            if (customType != null)
            {
                PropertyInfo myPropInfo = customType.GetProperty("operVolt");
                if (myPropInfo != null)
                {
                    float volt = (float)myPropInfo.GetValue(currentMSObj);
                    return Convert.ToDouble(volt);
                }
                myPropInfo = customType.GetProperty("vInput");
                if (myPropInfo != null)
                {
                    float volt = (float)myPropInfo.GetValue(currentMSObj);
                    return Convert.ToDouble(volt) / 1000.00;
                }
                myPropInfo = customType.GetProperty("rtdVolts");
                if (myPropInfo != null)
                {
                    float volt = (float)myPropInfo.GetValue(currentMSObj);
                    return Convert.ToDouble(volt) / 1000.00;
                }
                myPropInfo = customType.GetProperty("lgVolts");
                if (myPropInfo != null)
                {
                    float volt = (float)myPropInfo.GetValue(currentMSObj);
                    return Convert.ToDouble(volt) / 1000.00;
                }
                myPropInfo = customType.GetProperty("volts");
                if (myPropInfo != null)
                {
                    float volt = (float)myPropInfo.GetValue(currentMSObj);
                    return Convert.ToDouble(volt) / 1000.00;
                }
                myPropInfo = customType.GetProperty("srcVolts");
                if (myPropInfo != null)
                {
                    float volt = (float)myPropInfo.GetValue(currentMSObj);
                    return Convert.ToDouble(volt) / 1000.00;
                }
            }                
            return 0.0;
        }

        /// <summary>
        /// Only in conductor (section) mode, every connectivity point or line records a link from
        /// its own objectID to the objectID referenced in Items[1], plus its voltage. Items[1] is
        /// read with `as objectRef`, so for these items it must be an objectRef.
        /// ElementAndVoltage.Add throws if the same objectID is reached twice in one run.
        /// </summary>
        void GetConnectionsToFrom(UpdateElements pdexml, bool bSectionConnection, HashSet<string> multiSpeakElements)
        {
            foreach (string multiSpeakElement in multiSpeakElements)
            {
                if (msObjDictionary.ContainsKey(multiSpeakElement))
                {
                    foreach (mspObject item in msObjDictionary[multiSpeakElement])
                    {
                        if (bSectionConnection)
                        {
                            mspConnectivityPoint point = item as mspConnectivityPoint;
                            mspConnectivityLine line = item as mspConnectivityLine;
                            if (point != null)
                            {
                                if ((point.Items[1] as objectRef).objectID != null &&  item.objectID != null)
                                {
                                    if(!ToGuidFromGuid.ContainsKey(item.objectID))
                                    {
                                        ToGuidFromGuid.Add(item.objectID, (point.Items[1] as objectRef).objectID);
                                    }
                                    
                                    double elementVoltage = GetVoltage(item);
                                    ElementAndVoltage.Add(item.objectID, elementVoltage);
                                }
                            }                                
                            else if(line != null)
                            {
                                if ((line.Items[1] as objectRef).objectID != null &&  item.objectID != null)
                                {
                                    if(!ToGuidFromGuid.ContainsKey(item.objectID))
                                    {
                                        ToGuidFromGuid.Add(item.objectID, (line.Items[1] as objectRef).objectID);
                                    }
                                    double elementVoltage = GetVoltage(item);
                                    ElementAndVoltage.Add(item.objectID, elementVoltage);
                                }
                            }
                        }
                    }
                }
            }            
        }
        private void ConvertMultiSpeakToETAP()
        {
            // Also rebuilds msObjDictionary and msObjDicByGuid, which the loop below and PDEXML
            // rely on.
            HashSet<string> multiSpeakElements = CollectMultiSpeakElementTypes();

            if (multiSpeakElements.Count == 0)
            {
                return;
            }

            if (msObj.connectivityModel == connectivityModel.conductor)
            {
                m_bSectionConnection = true;
            }
            // Voltages are gathered afresh for this run, while ToGuidFromGuid is kept.
            ElementAndVoltage = new Dictionary<string,double>();
            GetConnectionsToFrom(PDEXML, m_bSectionConnection, multiSpeakElements);

            // These must be handed over before GetPDERow is called so each row can look up links,
            // voltages and other objects by ID.
            PDEXML.ToGuidFromGuid = this.ToGuidFromGuid;
            PDEXML.ElementAndVoltage = this.ElementAndVoltage;
            PDEXML.msObjDicByGuid = this.msObjDicByGuid;
            foreach (string multiSpeakElement in multiSpeakElements)
            {
                if (msObjDictionary.ContainsKey(multiSpeakElement))
                {
                    ArrayList markerFields = new ArrayList();
                    MSMappedObject mappedObj = new MSMappedObject();
                    // The chained assignment stores the type-level ETAP element both on the mapped
                    // object and in etapElement.
                    string etapElement = mappedObj.NorritixTableName = m_EtapMapping.GetEtapElement(multiSpeakElement);
                    ArrayList EtapFields = m_EtapMapping.GetMappedFields(multiSpeakElement, ref markerFields, mappedObj.FieldMapping);
                    // A MultiSpeak type with no mapped fields produces no rows at all.
                    if (EtapFields.Count == 0) continue;

                    foreach (mspObject mspItem in msObjDictionary[multiSpeakElement])
                    {
                        mappedObj.Object3P = mspItem;
                        if (HasSubType(multiSpeakElement))
                        {
                            // Each item starts again from the type's own mapping, so a subtype
                            // taken by an earlier item does not carry over to this one.
                            mappedObj.NorritixTableName = etapElement = m_EtapMapping.GetEtapElement(multiSpeakElement);
                            // markerFields is refilled by ref, and mappedObj.FieldMapping is
                            // passed along with it.
                            EtapFields = m_EtapMapping.GetMappedFields(multiSpeakElement, ref markerFields, mappedObj.FieldMapping);
                            // Returns null when the type has no list property and "" when the list
                            // is empty. In both cases the item keeps the type-level mapping.
                            string subTypeName = GetSubTypeName(multiSpeakElement, mspItem);
                            if(subTypeName != null && subTypeName != string.Empty)
                            {
                                string etapElementBasedOnSubTYpe = m_EtapMapping.GetSubTypeForElement(multiSpeakElement, subTypeName);
                                if (!etapElementBasedOnSubTYpe.Equals(""))
                                {
                                    // The subtype's element and fields replace the type's
                                    // for this item only.
                                    mappedObj.NorritixTableName = etapElement = etapElementBasedOnSubTYpe;
                                    markerFields.Clear();
                                    EtapFields.Clear();
                                    EtapFields = m_EtapMapping.GetMappedFields(subTypeName, ref markerFields, mappedObj.FieldMapping);
                                    // Inside the item loop, this skips only the current item when
                                    // its subtype has no mapped fields.
                                    if (EtapFields.Count == 0)
                                        continue;
                                }
                            }
                        }
                        // Returns one string per entry in EtapFields, in the same order. It also
                        // fills mappedObj.PropDict with the values that were found, for use by the
                        // logic step.
                        ArrayList fieldValues = GetFieldValues(mspItem, EtapFields, mappedObj.PropDict);
                        if (mappedObj.FieldMapping != null && mappedObj.FieldMapping.Keys.Count != 0)
                        {
                            // execute the logic 
                            CalneTor.Logic.Parse(mappedObj);
                            fieldValues.AddRange(mappedObj.FieldMapping.Values);
                        }
                        bool skippedInsert = false;
                        // Builds the ETAP row for this item under etapElement. The node is null
                        // when no row results, and then no connections are recorded for it.
                        DistributionNode node = PDEXML.GetPDERow(etapElement, markerFields, fieldValues, mspItem, out skippedInsert);
                        if (m_bSectionConnection && node != null)
                        {
                            mspConnectivityPoint point = mspItem as mspConnectivityPoint;
                            mspConnectivityLine line = mspItem as mspConnectivityLine;
                            if (point != null)
                            {
                                if((point.Items[1] as objectRef).objectID != null && mspItem.objectID != null)
                                {
                                    // The link runs from the object referenced in Items[1] to this
                                    // item. The neighbour is added in both directions, so either
                                    // end can find the other.
                                    mspConnections.fromToCons.Add(new FromTo((point.Items[1] as objectRef).objectID, mspItem.objectID));
                                    UpdateConnections.LayerType layerType = GetLayerType(mspItem);
                                    mspConnections.elemAndLayer.Add(mspItem.objectID, layerType);
                                    mspConnections.AddConsForElement(mspItem.objectID, (point.Items[1] as objectRef).objectID);
                                    mspConnections.AddConsForElement((point.Items[1] as objectRef).objectID, mspItem.objectID);
                                }
                            }
                            else if (line != null)
                            {
                                if ((line.Items[1] as objectRef).objectID != null && mspItem.objectID != null)
                                {
                                    mspConnections.fromToCons.Add(new FromTo((line.Items[1] as objectRef).objectID, mspItem.objectID));
                                    UpdateConnections.LayerType layerType = GetLayerType(mspItem);
                                    mspConnections.elemAndLayer.Add(mspItem.objectID, layerType);
                                    mspConnections.AddConsForElement(mspItem.objectID, (line.Items[1] as objectRef).objectID);
                                    mspConnections.AddConsForElement((line.Items[1] as objectRef).objectID, mspItem.objectID);
                                }
                            }
                            else
                            {
                                Console.WriteLine("");
                            }
                        }

                        this.AddDistributionNode(node);
                    }
                }
            }

            // Runs after all rows exist, because links can point to elements of any type that may
            // be created later in the loop.
            mspConnections.MakeConnections(m_bSectionConnection, ref PDEXML.m_MultiSpeakPDE, PDEXML.partnerParentDic, PDEXML.removedPartners);
            PDEXML.m_MultiSpeakPDE.Distrib.MapUnit = 9;
            PDEXML.m_MultiSpeakPDE.Distribution = 1;
            if (lngLatCoordChkBx.Checked)
            {
                PDEXML.m_MultiSpeakPDE.Distrib.Projection = 1;
                double lat = 0, lon =0;
                // The ceiling of the tracked extent is converted from Web Mercator meters to
                // latitude and longitude, and the result is stored as the distribution's reference
                // location.
                MapUnitsUtilities.WebMercatorMetersToLatLon(new MapPoint(PDEXML.GetCeilingX(), PDEXML.GetCeilingY()),ref lat, ref lon);
                PDEXML.m_MultiSpeakPDE.Distrib.Longitude = lon;
                PDEXML.m_MultiSpeakPDE.Distrib.Latitude = lat;                
                PDEXML.m_MultiSpeakPDE.Distrib.MapUnit = 9;
            }
            PDEXML.m_MultiSpeakPDE.CreateNorritixXml(@"D:\test.xml");
            MessageBox.Show(@"XML Successfully generated at D:\test.xml");
        }

        /// <summary>
        /// Classifies an object by its runtime type name. Transformer types are checked first, then
        /// primary lines, secondary lines, loads and shared-edge devices. Any other name gives
        /// nonSharedEdge. For example, ugSecondaryLine returns secondary and a switchDeviceBank
        /// returns sharedEdge.
        /// </summary>
        UpdateConnections.LayerType GetLayerType(mspObject obj)
        {
            HashSet<string> xfmrTypes = new HashSet<string>() { "transformer", "transformerBank"};
            HashSet<string> primaryTypes = new HashSet<string>() { "ohPrimaryLine", "ugPrimaryLine" };
            HashSet<string> secondaryTypes = new HashSet<string>() { "ohSecondaryLine", "ugSecondaryLine" };
            HashSet<string> loadTypes = new HashSet<string>() { "serviceLocation", "capacitor", "capacitorBank", "motor" };
            HashSet<string> shrTypes = new HashSet<string>() { "overcurrentDeviceBank", "switchDeviceBank", "regulator", "regulatorBank" };

            Type customType = obj.GetType();
            if (customType == null)
                return UpdateConnections.LayerType.nonSharedEdge;
            foreach (string t in xfmrTypes)
            {
                if (customType.Name.Equals(t))
                    return UpdateConnections.LayerType.xfmr;
            }
            foreach (string t in primaryTypes)
            {
                if (customType.Name.Equals(t))
                    return UpdateConnections.LayerType.primary;
            }            
            foreach (string t in secondaryTypes)
            {
                if (customType.Name.Equals(t))
                    return UpdateConnections.LayerType.secondary;
            }
            foreach (string t in loadTypes)
            {
                if (customType.Name.Equals(t))
                    return UpdateConnections.LayerType.load;
            }
            foreach (string t in shrTypes)
            {
                if (customType.Name.Equals(t))
                    return UpdateConnections.LayerType.sharedEdge;
            }
            return UpdateConnections.LayerType.nonSharedEdge;
        }

        /// <summary>
        /// True when any mapping element whose ThirdPartyElement equals the given MultiSpeak type
        /// name has SubTypeFlag set to 1.
        /// </summary>
        bool HasSubType(string TableName)
        {
            foreach (CalneTor.Element el in m_EtapMapping.Elements.ElementList)
            {
                if (el.ThirdPartyElement != null && el.ThirdPartyElement.Equals(TableName))
                {
                    if (el.SubTypeFlag == 1)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Resolves the type by name in the MultiSpeak assembly and returns null if it is not found
        /// or has none of the list properties below. The first list property found decides the
        /// result. A switch-device list gives eaEquipment of its first item, and other lists give
        /// the runtime type name of their first item. An empty or null list gives "".
        /// </summary>
        string GetSubTypeName(string TableName, mspObject obj)
        {
            Type customType = typeof(MultiSpeak).Assembly.GetType(TableName);
            if (customType == null)
                return null;

            if (customType.GetProperty("mspSwitchDeviceList") != null)
            {
                PropertyInfo myPropInfo = customType.GetProperty("mspSwitchDeviceList");
                if (myPropInfo != null)
                {
                    mspSwitchDeviceList sdl = (mspSwitchDeviceList)myPropInfo.GetValue(obj);
                    return sdl.Items[0].eaEquipment;
                }
                return "";
            }
            else if (customType.GetProperty("mspOverCurrentDeviceList") != null)
            {
                PropertyInfo myPropInfo = customType.GetProperty("mspOverCurrentDeviceList");
                if (myPropInfo != null)
                {
                    mspOverCurrentDeviceList ocD = (mspOverCurrentDeviceList)myPropInfo.GetValue(obj);

                    if (ocD.Items != null)
                    {
                        foreach (mspOverCurrentDevice item in ocD.Items)
                        {
                            // The loop body returns on its first pass, so only the first device is
                            // examined.
                            return ocD.Items[0].GetType().Name;
                        }
                    }
                }
                return "";
            }
            else if (customType.GetProperty("transformerList") != null)
            {
                PropertyInfo myPropInfo = customType.GetProperty("transformerList");
                if (myPropInfo != null)
                {
                    transformer[] xfmrList = (transformer[])myPropInfo.GetValue(obj);
                    if (xfmrList != null)
                    {
                        foreach (transformer item in xfmrList)
                        {
                            return item.GetType().Name;
                        }
                    }
                }
                return "";
            }
            else if (customType.GetProperty("regulatorList") != null)
            {
                PropertyInfo myPropInfo = customType.GetProperty("regulatorList");
                if (myPropInfo != null)
                {
                    regulator[] reguList = (regulator[])myPropInfo.GetValue(obj);
                    if (reguList != null)
                    {
                        foreach (regulator item in reguList)
                        {
                            return item.GetType().Name;
                        }
                    }
                }
                return "";
            }
            else if (customType.GetProperty("capacitorList") != null)
            {
                PropertyInfo myPropInfo = customType.GetProperty("capacitorList");
                if (myPropInfo != null)
                {
                    capacitor[] capList = (capacitor[])myPropInfo.GetValue(obj);
                    if (capList != null)
                    {
                        foreach (capacitor item in capList)
                        {
                            return item.GetType().Name;
                        }
                    }
                }
                return "";
            }
            return null;

        }

        /// <summary>
        /// Returns at once for a null node, as when GetPDERow produced no row.
        /// </summary>
        private void AddDistributionNode(DistributionNode node)
        {
            if (node == null)
                return;
            Type customType = node.GetType();

            if (customType != null)
            {
                PropertyInfo myPropInfo = customType.GetProperty("mapLocation");
                if (myPropInfo != null)
                {

                }
            }
        }

        /// <summary>
        /// Turns a database value into text, mapping DBNull to "".
        /// </summary>
        public string stringReader(object val)
        {
            if (val != DBNull.Value)
                return Convert.ToString(val);
            return "";
        }

        /// <summary>
        /// Returns the wanted property of the first nested item that has it, for the named list
        /// property on r, or null. For regulatorList and capacitorList, the inner break stops after
        /// the first element whether or not it has the field. Any other list name returns null.
        /// </summary>
        object GetValueFromNested(string type, mspObject r, string wantedField)
        {
            switch (type)
            {
                case "mspOverCurrentDeviceList":
                    mspOverCurrentDeviceList ocDL = r.GetType().GetProperty(type).GetValue(r, null) as mspOverCurrentDeviceList;
                    if (ocDL.Items != null)
                    {
                        foreach (mspOverCurrentDevice item in ocDL.Items)
                        {
                            PropertyInfo temp = item.GetType().GetProperty(wantedField);
                            if (temp != null)
                            {
                                object tempVal = temp.GetValue(item);
                                return tempVal;
                            }
                        }
                    }
                    break;
                case "mspSwitchDeviceList":
                    mspSwitchDeviceList sDL = r.GetType().GetProperty(type).GetValue(r, null) as mspSwitchDeviceList;
                    if (sDL.Items != null)
                    {
                        foreach (mspSwitchingDevice item in sDL.Items)
                        {
                            PropertyInfo temp = item.GetType().GetProperty(wantedField);
                            if (temp != null)
                            {
                                object tempVal = temp.GetValue(item);
                                return tempVal;
                            }
                        }
                    }
                    break;
                case "regulatorList":
                    regulator[] regList = r.GetType().GetProperty(type).GetValue(r, null) as regulator[];
                    if (regList == null)
                        break;
                    foreach (regulator item in regList)
                    {
                        PropertyInfo temp = item.GetType().GetProperty(wantedField);
                        if (temp != null)
                        {
                            object tempVal = temp.GetValue(item);
                            return tempVal;
                        }
                        break;
                    }
                    break;
                case "capacitorList":
                    capacitor[] capList = r.GetType().GetProperty(type).GetValue(r, null) as capacitor[];
                    if (capList == null)
                        break;
                    foreach (capacitor item in capList)
                    {
                        PropertyInfo temp = item.GetType().GetProperty(wantedField);
                        if (temp != null)
                        {
                            object tempVal = temp.GetValue(item);
                            return tempVal;
                        }
                        break;
                    }
                    break;
                default:
                    break;
            }
            return null;
        }
        /// <summary>
        /// Builds one value per requested field, in order, so the result always has exactly as many
        /// entries as s3PFields. A direct property contributes its ToString() value, or "" when it
        /// is null. A field that is not a direct property is looked up through the nested list
        /// properties, and "" is used when nothing is found.
        /// </summary>
        public ArrayList GetFieldValues(mspObject r, ArrayList s3PFields, Dictionary<string, string> mapLogicDict = null)
        {
            string[] stringFields = (string[])s3PFields.ToArray(typeof(string));
            ArrayList vals = new ArrayList();
            HashSet<string> s3PFieldsSet = new HashSet<string>(stringFields);
            // The dictionary is cleared so it holds only this object's values.
            if (mapLogicDict != null)
                mapLogicDict.Clear();
            foreach (string w in stringFields)
            {
                bool found = false;

                PropertyInfo myPropInfo = r.GetType().GetProperty(w);
                if (myPropInfo != null)
                {
                    object val = myPropInfo.GetValue(r, null);
                    if (val != null)
                    {
                        vals.Add(val.ToString());
                        //prepare the propdict
                        if (mapLogicDict != null)
                        {
                            {
                                // Only the first value stored for a field name is kept when it
                                // repeats.
                                if (!mapLogicDict.ContainsKey(w))
                                    mapLogicDict.Add(w, val.ToString());
                            }
                        }
                    }
                    else
                    {
                        vals.Add("");
                    }
                }
                else
                {
                    // Only the first nested list property in set enumeration order that the
                    // object's type has is used. Its result, or "", is added, and the search
                    // stops.
                    foreach (string subType in MultiSpeakSubTypes)
                    {
                        if (r.GetType().GetProperty(subType) != null)
                        {
                            found = true;
                            Type opSubType = typeof(MultiSpeak).Assembly.GetType(subType);
                            object val = MSMappedObject.GetValueFromNested(subType, r, w);
                            if (val != null)
                            {
                                vals.Add(val.ToString());
                                //prepare the propdict
                     
                                    if (mapLogicDict != null)
                                    {
                                        // Add throws if the field name is already in the
                                        // dictionary, as when a field name repeats in s3PFields.
                                        mapLogicDict.Add(w, val.ToString());
                                    }
                                                               
                                break;
                            }
                            else
                            {
                                vals.Add("");
                                break;
                            }
                        }
                    }
                    if (found == false)
                    {
                        vals.Add("");
                    }
                }
            }
            vals.TrimToSize();
            return vals;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so here it stays null and only the
            // base class disposes.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.HelpBtn = new System.Windows.Forms.Button();
            this.OKBtn = new System.Windows.Forms.Button();
            this.CancelBtn = new System.Windows.Forms.Button();
            this.BrowseBtn = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.lngLatCoordChkBx = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lngLatCoordChkBx);
            this.groupBox1.Controls.Add(this.textBox1);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.HelpBtn);
            this.groupBox1.Controls.Add(this.OKBtn);
            this.groupBox1.Controls.Add(this.CancelBtn);
            this.groupBox1.Controls.Add(this.BrowseBtn);
            this.groupBox1.Location = new System.Drawing.Point(13, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(576, 130);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Import File for Multispeak Version 4.1";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(171, 42);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(309, 20);
            this.textBox1.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(17, 49);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(133, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Multispeak XML File (*.xml)";
            // 
            // HelpBtn
            // 
            this.HelpBtn.Location = new System.Drawing.Point(324, 87);
            this.HelpBtn.Name = "HelpBtn";
            this.HelpBtn.Size = new System.Drawing.Size(75, 23);
            this.HelpBtn.TabIndex = 0;
            this.HelpBtn.Text = "Help";
            this.HelpBtn.UseVisualStyleBackColor = true;
            // 
            // OKBtn
            // 
            this.OKBtn.Location = new System.Drawing.Point(405, 87);
            this.OKBtn.Name = "OKBtn";
            this.OKBtn.Size = new System.Drawing.Size(75, 23);
            this.OKBtn.TabIndex = 0;
            this.OKBtn.Text = "OK";
            this.OKBtn.UseVisualStyleBackColor = true;
            this.OKBtn.Click += new System.EventHandler(this.OKBtn_Click);
            // 
            // CancelBtn
            // 
            this.CancelBtn.Location = new System.Drawing.Point(486, 87);
            this.CancelBtn.Name = "CancelBtn";
            this.CancelBtn.Size = new System.Drawing.Size(75, 23);
            this.CancelBtn.TabIndex = 0;
            this.CancelBtn.Text = "Cancel";
            this.CancelBtn.UseVisualStyleBackColor = true;
            this.CancelBtn.Click += new System.EventHandler(this.CancelBtn_Click);
            // 
            // BrowseBtn
            // 
            this.BrowseBtn.Location = new System.Drawing.Point(486, 39);
            this.BrowseBtn.Name = "BrowseBtn";
            this.BrowseBtn.Size = new System.Drawing.Size(75, 23);
            this.BrowseBtn.TabIndex = 0;
            this.BrowseBtn.Text = "Browse...";
            this.BrowseBtn.UseVisualStyleBackColor = true;
            this.BrowseBtn.Click += new System.EventHandler(this.BrowseBtn_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // lngLatCoordChkBx
            // 
            this.lngLatCoordChkBx.AutoSize = true;
            this.lngLatCoordChkBx.Location = new System.Drawing.Point(20, 91);
            this.lngLatCoordChkBx.Name = "lngLatCoordChkBx";
            this.lngLatCoordChkBx.Size = new System.Drawing.Size(165, 17);
            this.lngLatCoordChkBx.TabIndex = 3;
            this.lngLatCoordChkBx.Text = "Coordinate System is Lon/Lat";
            this.lngLatCoordChkBx.UseVisualStyleBackColor = true;
            // 
            // MainFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(601, 151);
            this.Controls.Add(this.groupBox1);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(617, 190);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(617, 190);
            this.Name = "MainFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ETAP Multispeak V4.1 Conversion";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Designer-built controls. lngLatCoordChkBx is read by OKBtn_Click and
        /// ConvertMultiSpeakToETAP to switch lon/lat handling.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button HelpBtn;
        private System.Windows.Forms.Button OKBtn;
        private System.Windows.Forms.Button CancelBtn;
        private System.Windows.Forms.Button BrowseBtn;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.CheckBox lngLatCoordChkBx;
    }
}

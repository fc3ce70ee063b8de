/*
 * Writes paired device records for fuses, low-voltage breakers and relays to one indented XML
 * file. The file has a Devices root that carries the project name, then Fuses, LVCBS and Relays
 * sections, and each entry holds a PTW element followed by an ETAP element. CreateDevMappingXml
 * creates the writer field, writes the whole document in one pass while reporting progress per
 * device through m_GU, and ends by calling CloseXmlFile. The three-argument constructor is the
 * only one that stores the progress object and project name that CreateDevMappingXml reads.
 */
using System.Collections.Generic;
using System.IO;
using VelneNia;
using TELTERIX;
namespace VelneNia
{
    /// <summary>
    /// Class to Store Device Mapping to XML
    /// </summary>
    public class MappingDevXml
    {
        /// <summary>
        /// Set only by a constructor and exposed read-only through FilePath.
        /// </summary>
        string m_FilePath;
        /// <summary>
        /// Holds a value only while CreateDevMappingXml runs. CloseXmlFile sets it back to null.
        /// </summary>
        System.Xml.XmlWriter writer;
        string m_SkmProjName;
        /// <summary>
        /// Progress display that gets a caption and one message for each device written.
        /// </summary>
        TELTERIX.NortaNo m_GU;
        #region Properties
        /// <summary>
        /// Contains  the File Path to Write
        /// </summary>
        public string FilePath
        {
            get { return m_FilePath; }
        }
        #endregion
        #region Consturctor
        /// <summary>
        /// Consturctor for MappingDevXml
        /// </summary>
        /// <param name="filePath">Path to Write</param>
        public MappingDevXml(string filePath, TELTERIX.NortaNo genUtils, string skmProjName)
        {
            m_FilePath = filePath;
            m_GU = genUtils;
            m_SkmProjName = skmProjName;
        }

        /// <summary>
        /// Stores only the path. The dictionary argument is not kept, and m_GU and m_SkmProjName
        /// stay null.
        /// </summary>
        public MappingDevXml(string filePath, Dictionary<PTWFuse, ETapFuse> fusesdict)
        {
            m_FilePath = filePath;
        }
        #endregion
        /// <summary>
        /// Closing the writer flushes the buffered XML and releases the file. Nulling the field
        /// afterwards makes a second call do nothing.
        /// </summary>
        public void CloseXmlFile()
        {
            if (writer != null)
                writer.Close();
            writer = null;
        }
        /// <summary>
        /// Create XML document from Fuses, LVCBs, Relays  Dictionary.
        /// </summary>
        /// <param name="fusesDict">Fuse Dictionary to save</param>
        /// <param name="lvcbsDict">LVCB Dictionary to save</param>
        /// <param name="relaysDict">Relay Dictionary to save</param>
        public void CreateDevMappingXml(Dictionary<PTWFuse, ETapFuse> fusesDict, Dictionary<PTWLVCB, ETapLVCB> lvcbsDict, Dictionary<PTWRelay, ETapRelay> relaysDict)
        {
            m_GU.ShowProgress("Saving Fuse Mapping");
            m_GU.ProgressCaption = "Saving Mapping Devices";
            //Create XML
            System.Xml.XmlWriterSettings ws = new System.Xml.XmlWriterSettings();
            ws.Indent = true;
            // XmlWriter.Create creates the file at FilePath, replacing any existing file there,
            // and all output goes through this writer until CloseXmlFile.
            writer = System.Xml.XmlWriter.Create(FilePath, ws);
            writer.WriteStartDocument();                              //--  XML
            writer.WriteStartElement("Devices");                      //<Devices>
            // The project name is the only attribute on the root, so it identifies which project
            // the whole mapping belongs to.
            writer.WriteAttributeString("SKMProjectName", m_SkmProjName);
            writer.WriteStartElement("Fuses");                        //   <Fuses>
            //Write Fuses
            foreach (KeyValuePair<PTWFuse, ETapFuse> fusesKVP in fusesDict)
            {
                PTWFuse ptwFuse = fusesKVP.Key;
                ETapFuse etpsFuse = fusesKVP.Value;
                m_GU.ShowProgress("Saving " + ptwFuse.PtwDevName);
                writer.WriteStartElement("Fuse");                       //     <Fuse>
                #region PTW Fuse Write Elem    
                writer.WriteStartElement("PTWFuse");                    //         <PTWFuse  
                writer.WriteAttributeString("PtwDevName", ptwFuse.PtwDevName);
                writer.WriteAttributeString("PtwFunction", ptwFuse.PtwFunction);
                writer.WriteAttributeString("PtwMfr", ptwFuse.PtwMfr);
                writer.WriteAttributeString("PtwModel", ptwFuse.PtwModel);
                writer.WriteAttributeString("PtwType", ptwFuse.PtwType);
                writer.WriteAttributeString("OccurID", ptwFuse.OccurID);
                writer.WriteEndElement();                               //        </PTWFuse>
                #endregion
                #region DALVIVAN Fuse Write Elem    
                writer.WriteStartElement("ETAPFuse");                    //         <ETAPFuse  
                writer.WriteAttributeString("DeviceID", etpsFuse.DeviceID);
                // The mapped flag is written as its ToString text, so a reader must parse that
                // text form back.
                writer.WriteAttributeString("DeviceMapped", etpsFuse.DeviceMapped.ToString());
                writer.WriteAttributeString("Std", etpsFuse.Std);
                writer.WriteAttributeString("Acdc", etpsFuse.Acdc);
                writer.WriteAttributeString("TccIDClr", etpsFuse.TccIDClr);
                writer.WriteAttributeString("TccIDMelt", etpsFuse.TccIDMelt);
                writer.WriteAttributeString("KVFuseProp", etpsFuse.KVFuseProp);
                #region FuseProperty
                // FuseProperty takes no fixed attributes. Each attribute name comes from a stored
                // entry's Key, so the attribute set differs from fuse to fuse.
                writer.WriteStartElement("FuseProperty");                  //                <FuseProperty>
                // The loop walks the keys the fuse holds (its library properties sit at enum values
                // past the count, so walking 0 to Count-1 would miss them).
                foreach (NORRITIXFuseXmlProp index in new List<NORRITIXFuseXmlProp>(etpsFuse.FuseProperty.Keys))
                {
                    if (etpsFuse.FuseProperty.ContainsKey((NORRITIXFuseXmlProp)index))
                    {
                        string xmlKey = etpsFuse.FuseProperty[(NORRITIXFuseXmlProp)index].Key;
                        string xmlValue = etpsFuse.FuseProperty[(NORRITIXFuseXmlProp)index].Value;
                        // An entry with a null Key is skipped entirely, while a null Value is
                        // written as an empty string. For example, Key "X" with Value null gives
                        // X="". Two entries with the same Key would make XmlWriter throw on the
                        // duplicate attribute.
                        if (xmlKey != null)
                        {
                            xmlValue = xmlValue == null ? string.Empty : xmlValue;
                            writer.WriteAttributeString(xmlKey, xmlValue);
                        }
                    }
                }

                writer.WriteEndElement();                                      //                </FuseProperty>
                #endregion
                writer.WriteEndElement();                                      //        </ETAPFuse>
                #endregion
                writer.WriteEndElement();                               //    </Fuse>
            }
            writer.WriteEndElement();                                    //   </Fuses>   
            writer.WriteStartElement("LVCBS");                           //   <LVCBS>
            m_GU.ShowProgress("Writing LVCBs");
            //Write LVCBs
            foreach (KeyValuePair<PTWLVCB, ETapLVCB> lvcbsKVP in lvcbsDict)
            {
                PTWLVCB ptwLVCB = lvcbsKVP.Key;
                ETapLVCB etpsLvcb = lvcbsKVP.Value;
                m_GU.ShowProgress("Saving " + ptwLVCB.PtwDevName);

                writer.WriteStartElement("LVCB");                      // <LVCB>
                #region PTW Write Elem
                writer.WriteStartElement("PTWLVCB");                   // <PTWLVCB  
                writer.WriteAttributeString("PtwDevName", ptwLVCB.PtwDevName);
                writer.WriteAttributeString("PtwFunction", ptwLVCB.PtwFunction);
                writer.WriteAttributeString("PtwMfr", ptwLVCB.PtwMfr);
                writer.WriteAttributeString("PtwModel", ptwLVCB.PtwModel);
                writer.WriteAttributeString("OccurID", ptwLVCB.OccurID);
                writer.WriteEndElement();                              // </PTWLVCB>
                #endregion
                #region DALVIVAN Write Elem
                writer.WriteStartElement("ETAPLVCB");                  // <ETAPLVCB>
                writer.WriteAttributeString("Acdc", etpsLvcb.Acdc);
                writer.WriteAttributeString("DeviceID", etpsLvcb.DeviceID);
                writer.WriteAttributeString("DeviceMapped", etpsLvcb.DeviceMapped.ToString());
                writer.WriteAttributeString("Interuptin", etpsLvcb.Interuptin);
                writer.WriteAttributeString("KV", etpsLvcb.KV);
                writer.WriteAttributeString("LVCBTripType", etpsLvcb.LVCBTripType);
                writer.WriteAttributeString("LVCBType", etpsLvcb.LVCBType);
                writer.WriteAttributeString("Mfr", etpsLvcb.Mfr);
                writer.WriteAttributeString("Model", etpsLvcb.Model);
                writer.WriteAttributeString("NoPoles", etpsLvcb.NoPoles);
                writer.WriteAttributeString("size", etpsLvcb.size);
                writer.WriteAttributeString("Std", etpsLvcb.Std);
                writer.WriteAttributeString("TccID", etpsLvcb.TccID);
                writer.WriteAttributeString("TripFunction", etpsLvcb.TripFunction);
                writer.WriteAttributeString("TripID", etpsLvcb.TripID);
                writer.WriteAttributeString("TripMfr", etpsLvcb.TripMfr);
                writer.WriteAttributeString("TripModel", etpsLvcb.TripModel);
                writer.WriteAttributeString("TripRatingPlug", etpsLvcb.TripRatingPlug);
                writer.WriteAttributeString("TripDevType", etpsLvcb.TripDevType);
                #region TripProperty
                writer.WriteStartElement("TripProperty");
                // Keys are looked up as the integer values 0 to Count-1 cast to the enum. For
                // example, with a Count of 3 it looks up values 0, 1 and 2, writes those that are
                // present and have a non-null Key, and skips absent ones.
                for (int index = 0; index < etpsLvcb.TripProperty.Count; index++)
                {
                    if (etpsLvcb.TripProperty.ContainsKey((NorritixLVCBXmlElem)index))
                    {
                        string xmlKey = etpsLvcb.TripProperty[(NorritixLVCBXmlElem)index].Key;
                        string xmlValue = etpsLvcb.TripProperty[(NorritixLVCBXmlElem)index].Value;
                        if (xmlKey != null)
                        {
                            if (xmlValue == null)
                                xmlValue = string.Empty;
                            writer.WriteAttributeString(xmlKey, xmlValue);
                        }
                    }
                }
                writer.WriteEndElement();
                #endregion
                writer.WriteEndElement();                              // </ETAPLVCB>
                #endregion
                writer.WriteEndElement();                              // </LVCB>
            }
            writer.WriteEndElement();                                  //    </LVCBS>

            writer.WriteStartElement("Relays");                        //   <Relays> 
            m_GU.ShowProgress("Writing Relay");
            //Write Relays
            foreach (KeyValuePair<PTWRelay, ETapRelay> lvcbsKVP in relaysDict)
            {
                PTWRelay ptwRelay = lvcbsKVP.Key;
                ETapRelay etpsRelay = lvcbsKVP.Value;
                m_GU.ShowProgress("Saving " + ptwRelay.PtwDevName);
                writer.WriteStartElement("Relay");                          //      <Relay 
                #region PTW Write Elem
                writer.WriteStartElement("PTWRelay");                       //          <PTWRelay 
                writer.WriteAttributeString("PtwDevName", ptwRelay.PtwDevName);
                writer.WriteAttributeString("PtwFunction", ptwRelay.PtwFunction);
                writer.WriteAttributeString("PtwMfr", ptwRelay.PtwMfr);
                writer.WriteAttributeString("PtwModel", ptwRelay.PtwModel);
                writer.WriteAttributeString("PtwModelType", ptwRelay.PtwModelType);
                writer.WriteAttributeString("OccurID", ptwRelay.OccurID);
                writer.WriteEndElement();                                   //        </PTWRelay> 
                #endregion
                #region DALVIVAN Write Elem
                writer.WriteStartElement("ETAPRelay");                        //      <ETAPRelay 
                writer.WriteAttributeString("TypeFunction", etpsRelay.TypeFunction);
                writer.WriteAttributeString("Mfr", etpsRelay.Mfr);
                writer.WriteAttributeString("Model", etpsRelay.Model);
                writer.WriteAttributeString("DeviceID", etpsRelay.DeviceID);
                writer.WriteAttributeString("Function", etpsRelay.FunctionOC);
                writer.WriteAttributeString("OCLevelStr", etpsRelay.OCLevelStr);
                writer.WriteAttributeString("OCLevelCurInt", etpsRelay.OCLevelCurInt.ToString());
                writer.WriteAttributeString("OCLevelInt", etpsRelay.OCLevelInt.ToString());
                writer.WriteAttributeString("DeviceMapped", etpsRelay.DeviceMapped.ToString());
                writer.WriteAttributeString("FunctionOCR",etpsRelay.FunctionOCR.ToString());
                writer.WriteAttributeString("FunctionOLR",etpsRelay.FunctionOLR.ToString());

                #region OCLevel
                // One OCLevel element is written per entry of RelayOCLevelProperty. Its Name
                // attribute is the position as text, so the first level is written as Name="0".
                for (int levelIndex = 0; levelIndex < etpsRelay.RelayOCLevelProperty.Count; levelIndex++)
                {
                    writer.WriteStartElement("OCLevel");                            //            <OCLevel
                    writer.WriteAttributeString("Name", levelIndex.ToString());
                    Dictionary<OCRFunction, RelayOCProperty> ocrFunction = etpsRelay.RelayOCLevelProperty[levelIndex];
                    foreach (KeyValuePair<OCRFunction, RelayOCProperty> kvpOcr in ocrFunction)
                    {
                        var fuctionKey = kvpOcr.Key;
                        // Helper.OCRFunction_Dict turns the enum key into the text used as the
                        // element's Name.
                        string funcName = Helper.OCRFunction_Dict[fuctionKey];
                        var eap = kvpOcr.Value;
                        // Each OCRFunction element gets two children, Instantneous and then
                        // OverCurrent, with the instantaneous and time-overcurrent settings.
                        writer.WriteStartElement("OCRFunction");                     //            <OCRFunction  
                        writer.WriteAttributeString("Name", funcName);
                        writer.WriteStartElement("Instantneous");
                        writer.WriteAttributeString("InsPickupRange", eap.InstantRelay.InsPickupRange);
                        writer.WriteAttributeString("InstDelay", eap.InstantRelay.InstDelay);
                        writer.WriteAttributeString("InstDelayRange", eap.InstantRelay.InstDelayRange);
                        writer.WriteAttributeString("InstDelayType", eap.InstantRelay.InstDelayType.ToString());
                        writer.WriteAttributeString("InstPickUp", eap.InstantRelay.InstPickUp);
                        writer.WriteAttributeString("InstPickupType", eap.InstantRelay.InstPickupType.ToString());
                        writer.WriteAttributeString("IsInstantaneous", eap.InstantRelay.IsInstantaneous.ToString());
                        writer.WriteEndElement();
                        writer.WriteStartElement("OverCurrent");
                        writer.WriteAttributeString("CurveType", eap.OverCurRelay.CurveType);
                        writer.WriteAttributeString("IsOverCurrent", eap.OverCurRelay.IsOverCurrent.ToString());
                        writer.WriteAttributeString("OCPickup", eap.OverCurRelay.OCPickup);
                        // OCPickupRange is checked for null before ToString is called, and a null
                        // range is written as an empty attribute.
                        writer.WriteAttributeString("OCPickupRange", eap.OverCurRelay.OCPickupRange == null ? string.Empty : eap.OverCurRelay.OCPickupRange.ToString());
                        writer.WriteAttributeString("OCPickupType", eap.OverCurRelay.OCPickupType.ToString());
                        writer.WriteAttributeString("OCTimeDial", eap.OverCurRelay.OCTimeDial);
                        writer.WriteAttributeString("OCTimeDialType", eap.OverCurRelay.OCTimeDialType.ToString());
                        writer.WriteEndElement();
                        // This third close ends the OCRFunction element. The two before it closed
                        // its two child elements.
                        writer.WriteEndElement();
                    }
                    writer.WriteEndElement();                                            //            </OCLevel>
                }
                #endregion
                #region OLLevel
                // Only the first entry of RelayOLLevelProperty is written, and nothing is written
                // when the list is empty. Its OLRFunction elements sit directly under ETAPRelay
                // with no level wrapper around them.
                if (etpsRelay.RelayOLLevelProperty.Count > 0)
                {
                        Dictionary<OLRFunction, RelayOLProperty> olrFunction = etpsRelay.RelayOLLevelProperty[0];
                        foreach (KeyValuePair<OLRFunction, RelayOLProperty> kvpOlr in olrFunction)
                        {
                            var key = kvpOlr.Key;
                            string funcName = Helper.OLRFunction_Dict[key];

                            var eap = kvpOlr.Value;
                            writer.WriteStartElement("OLRFunction");                //            <OLRFunction  
                            writer.WriteAttributeString("Name", funcName);
                            // Thermal, Ground and Instantaneous reuse the attribute names of the
                            // overcurrent and instantaneous sections, so a reader can tell them
                            // apart only by the element name.
                            writer.WriteStartElement("Thermal");
                            writer.WriteAttributeString("CurveType", eap.ThermalOLRelay.CurveType);
                            writer.WriteAttributeString("IsOverCurrent", eap.ThermalOLRelay.IsOverCurrent.ToString());
                            writer.WriteAttributeString("OCPickup", eap.ThermalOLRelay.OCPickup);
                            writer.WriteAttributeString("OCPickupRange", eap.ThermalOLRelay.OCPickupRange == null ? string.Empty : eap.ThermalOLRelay.OCPickupRange.ToString());
                            writer.WriteAttributeString("OCPickupType", eap.ThermalOLRelay.OCPickupType.ToString());
                            writer.WriteAttributeString("OCTimeDial", eap.ThermalOLRelay.OCTimeDial);
                            writer.WriteAttributeString("OCTimeDialType", eap.ThermalOLRelay.OCTimeDialType.ToString());
                            writer.WriteEndElement();
                            writer.WriteStartElement("Ground");
                            writer.WriteAttributeString("InsPickupRange", eap.GroundOLRelay.InsPickupRange);
                            writer.WriteAttributeString("InstDelay", eap.GroundOLRelay.InstDelay);
                            writer.WriteAttributeString("InstDelayRange", eap.GroundOLRelay.InstDelayRange);
                            writer.WriteAttributeString("InstDelayType", eap.GroundOLRelay.InstDelayType.ToString());
                            writer.WriteAttributeString("InstPickUp", eap.GroundOLRelay.InstPickUp);
                            writer.WriteAttributeString("InstPickupType", eap.GroundOLRelay.InstPickupType.ToString());
                            writer.WriteAttributeString("IsInstantaneous", eap.GroundOLRelay.IsInstantaneous.ToString());
                            writer.WriteEndElement();
                            writer.WriteStartElement("Instantaneous");
                            writer.WriteAttributeString("InsPickupRange", eap.InstantOLRelay.InsPickupRange);
                            writer.WriteAttributeString("InstDelay", eap.InstantOLRelay.InstDelay);
                            writer.WriteAttributeString("InstDelayRange", eap.InstantOLRelay.InstDelayRange);
                            writer.WriteAttributeString("InstDelayType", eap.InstantOLRelay.InstDelayType.ToString());
                            writer.WriteAttributeString("InstPickUp", eap.InstantOLRelay.InstPickUp);
                            writer.WriteAttributeString("InstPickupType", eap.InstantOLRelay.InstPickupType.ToString());
                            writer.WriteAttributeString("IsInstantaneous", eap.InstantOLRelay.IsInstantaneous.ToString());
                            writer.WriteEndElement();
                            // This closes OLRFunction after its three children have each been
                            // closed.
                            writer.WriteEndElement();                                   //       </OLRFunction>
                        }
                }
                #endregion
                writer.WriteEndElement();                                           //        </ETAPRelay>
                #endregion
                writer.WriteEndElement();                                           //      </Relay>
            }
            writer.WriteEndElement();                                       //   </Relays>
            // This closes the Devices root element. Every element opened above has now been closed
            // in reverse order.
            writer.WriteEndElement();                                       // </Devices> 
            writer.WriteEndDocument();                                               //-- XML
            // Closing here flushes the finished document to disk and resets writer to null.
            CloseXmlFile();
        }
    }
}

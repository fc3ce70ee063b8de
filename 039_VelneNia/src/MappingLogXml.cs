/*
 * Writes a report on how fuses, low-voltage circuit breakers and relays were matched, either as
 * plain text or as indented XML at one fixed path. Each device kind arrives as a dictionary
 * pairing a PTW object (the key) with an ETap object (the value). Both Create methods first call
 * all three Fill methods, which sort the pairs into fully, partially and not mapped lists by the
 * ETap object's DeviceMapped flag. The writing code then walks those lists section by section, and
 * for partially mapped devices compares PTW fields with ETap fields to show where they differ. The
 * nine lists and the XmlWriter field are the state the methods share, and CloseXmlFile closes that
 * writer if it is still set.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using System.Windows;
using System.IO;

namespace VelneNia
{
    /// <summary>
    /// One instance can serve several reports: every Create call refills the lists from its own
    /// arguments and rewrites the file at LogPath from the start, so nothing carries over from an
    /// earlier call except the writer field.
    /// </summary>
    public class MappingLogXml
    {
        /// <summary>
        /// Set only by the constructors, so the output path is fixed for the lifetime of the
        /// instance.
        /// </summary>
        private string m_LogPath;
        /// <summary>
        /// Read-only path that both CreateFuseLogTxt and CreateFuseLogXml open for writing;
        /// whatever file is already there is replaced, not appended to.
        /// </summary>
        public string LogPath
        {
            get
            {
                return m_LogPath;
            }
        }

        /// <summary>
        /// Set by CreateFuseLogXml when it opens the XML file and cleared only by CloseXmlFile; the
        /// text report uses its own local StreamWriter and never touches this field.
        /// </summary>
        XmlWriter writer;

        /// <summary>
        /// Nine lists, three per device kind, that the Fill methods clear and fill again, so each
        /// Create call writes only the devices it was given. Lists of pairs are used instead of
        /// dictionaries so that the order in which the source dictionary was enumerated is kept.
        /// </summary>
        List<KeyValuePair<PTWFuse, ETapFuse>> fusesDictFM = new List<KeyValuePair<PTWFuse, ETapFuse>>();
        /// <summary>
        /// Partially mapped fuses, the fuse list whose PTW keys both reports compare field by field
        /// against the ETap values.
        /// </summary>
        List<KeyValuePair<PTWFuse, ETapFuse>> fusesDictPM = new List<KeyValuePair<PTWFuse, ETapFuse>>();
        /// <summary>
        /// Not mapped fuses; the text report lists only their ETap DeviceID, while the XML report
        /// takes most of their Properties from the PTW key.
        /// </summary>
        List<KeyValuePair<PTWFuse, ETapFuse>> fusesDictNM = new List<KeyValuePair<PTWFuse, ETapFuse>>();

        /// <summary>
        /// Fully mapped breakers; the XML report writes their fixed Properties and then every trip
        /// property entry that has a key.
        /// </summary>
        List<KeyValuePair<PTWLVCB, ETapLVCB>> lvcbsDictFM = new List<KeyValuePair<PTWLVCB, ETapLVCB>>();
        /// <summary>
        /// Partially mapped breakers, compared on the fixed fields and on the trip settings chosen
        /// by the breaker's trip device type.
        /// </summary>
        List<KeyValuePair<PTWLVCB, ETapLVCB>> lvcbsDictPM = new List<KeyValuePair<PTWLVCB, ETapLVCB>>();
        /// <summary>
        /// Not mapped breakers; both reports write them, the XML one mostly from the PTW key but
        /// with trip properties from the ETap value.
        /// </summary>
        List<KeyValuePair<PTWLVCB, ETapLVCB>> lvcbsDictNM = new List<KeyValuePair<PTWLVCB, ETapLVCB>>();

        List<KeyValuePair<PTWRelay, ETapRelay>> relaysDictFM = new List<KeyValuePair<PTWRelay, ETapRelay>>();
        List<KeyValuePair<PTWRelay, ETapRelay>> relaysDictPM = new List<KeyValuePair<PTWRelay, ETapRelay>>();
        /// <summary>
        /// Not mapped relays are written by the PTW key's name in the text report and as LVCB
        /// elements in the XML report.
        /// </summary>
        List<KeyValuePair<PTWRelay, ETapRelay>> relaysDictNM = new List<KeyValuePair<PTWRelay, ETapRelay>>();
        
        /// <summary>
        /// Only stores the path; no file is opened until one of the Create methods runs.
        /// </summary>
        public MappingLogXml(string logPath)
        {
            this.m_LogPath = logPath;
        }
        public MappingLogXml(string logPath, Dictionary<PTWFuse, ETapFuse> fusesdict)
        {
            this.m_LogPath = logPath;
        }

        /// <summary>
        /// Closing the writer flushes any buffered XML to the file; setting the field to null
        /// afterwards makes a second call do nothing.
        /// </summary>
        public void CloseXmlFile()
        {
            // Before CreateFuseLogXml has run, the field is null and there is nothing to close.
            if (writer != null)
            {
                writer.Close();
                writer = null;
            }
        }

        /// <summary>
        /// Clears the three fuse lists and refills them from the given dictionary, keeping its
        /// enumeration order. For example, three pairs whose ETap values are FullyMapped,
        /// NotMapped, FullyMapped give fusesDictFM the first and third pair in that order and
        /// fusesDictNM the second. A DeviceMapped value outside the three handled cases lands in no
        /// list, because the switch has no default branch.
        /// </summary>
        private void FuseDictFill(Dictionary<PTWFuse, ETapFuse> fusesDict)
        {
            // Clearing first is what limits a report to the devices of the current call; without
            // it a second Create call would also write the devices of the first.
            fusesDictFM.Clear(); fusesDictPM.Clear(); fusesDictNM.Clear();
            foreach (KeyValuePair<PTWFuse, ETapFuse> kvp in fusesDict)
            {
                // The list is chosen from the ETap value alone; the PTW key is kept in the pair
                // because the writing code compares it with the value later.
                ETapFuse fuse = kvp.Value;
                switch (fuse.DeviceMapped)
                {
                    case DevMapped.PartiallyMapped:
                        fusesDictPM.Add(kvp);
                        break;
                    case DevMapped.FullyMapped:
                        fusesDictFM.Add(kvp);
                        break;
                    case DevMapped.NotMapped:
                        fusesDictNM.Add(kvp);
                        break;
                }
            }
        }

        /// <summary>
        /// Same bucketing as FuseDictFill, applied to breakers: clear the three LVCB lists, then
        /// add each pair by its ETap DeviceMapped flag, keeping the dictionary's order and dropping
        /// any flag value outside the three cases.
        /// </summary>
        private void LVCBDictFill(Dictionary<PTWLVCB, ETapLVCB> lvcbsDict)
        {
            lvcbsDictFM.Clear(); lvcbsDictPM.Clear(); lvcbsDictNM.Clear();
            foreach (KeyValuePair<PTWLVCB, ETapLVCB> kvp in lvcbsDict)
            {
                ETapLVCB fuse = kvp.Value;
                switch (fuse.DeviceMapped)
                {
                    case DevMapped.PartiallyMapped:
                        lvcbsDictPM.Add(kvp);
                        break;
                    case DevMapped.FullyMapped:
                        lvcbsDictFM.Add(kvp);
                        break;
                    case DevMapped.NotMapped:
                        lvcbsDictNM.Add(kvp);
                        break;
                }
            }
        }

        /// <summary>
        /// Same bucketing as FuseDictFill, applied to relays, with the three relay lists cleared
        /// before they are refilled.
        /// </summary>
        private void RelayDictFill(Dictionary<PTWRelay, ETapRelay> relaysDict)
        {
            relaysDictFM.Clear(); relaysDictPM.Clear(); relaysDictNM.Clear();
            foreach (KeyValuePair<PTWRelay, ETapRelay> kvp in relaysDict)
            {
                ETapRelay fuse = kvp.Value;
                switch (fuse.DeviceMapped)
                {
                    case DevMapped.PartiallyMapped:
                        relaysDictPM.Add(kvp);
                        break;
                    case DevMapped.FullyMapped:
                        relaysDictFM.Add(kvp);
                        break;
                    case DevMapped.NotMapped:
                        relaysDictNM.Add(kvp);
                        break;
                }
            }
        }

        /// <summary>
        /// Writes the plain-text report. Sections come in a fixed order: fully mapped fuses and
        /// LVCBs, partially mapped fuses and LVCBs, then not mapped LVCBs, fuses and relays. Every
        /// heading is written even when its list is empty, so three empty dictionaries still give a
        /// file of heading lines only. Entries are tab-indented, one device per line.
        /// </summary>
        public void CreateFuseLogTxt(Dictionary<PTWFuse, ETapFuse> fusesDict, Dictionary<PTWLVCB, ETapLVCB> lvcbsDict, Dictionary<PTWRelay, ETapRelay> relaysDict)
        {
            // All three lists are filled before the file is opened, so the whole report is built
            // from this call's arguments.
            FuseDictFill(fusesDict);
            LVCBDictFill(lvcbsDict);
            RelayDictFill(relaysDict);
            // The StreamWriter constructor that takes only a path creates the file or truncates an
            // existing one; formatting with "{0}" passes the path through unchanged.
            StreamWriter streamWriter = new StreamWriter(string.Format("{0}", LogPath));

            #region Fully Mapped Element
            #region Fuses
            // The fully mapped section names only devices; nothing is compared because the two
            // sides were matched completely.
            streamWriter.WriteLine("Fully Mapped Elements:");
            streamWriter.WriteLine("Fuses :");
            foreach (KeyValuePair<PTWFuse, ETapFuse> kvp in fusesDictFM)
            {
                ETapFuse value = kvp.Value;
                // One line per fully mapped fuse: a tab and the ETap DeviceID.
                streamWriter.WriteLine(string.Format("\t{0}", value.DeviceID));
            }
            #endregion Fuses
            #region LVCBs
            streamWriter.WriteLine("LVCB :");
            foreach (KeyValuePair<PTWLVCB, ETapLVCB> kvp in lvcbsDictFM)
            {
                ETapLVCB value = kvp.Value;
                streamWriter.WriteLine(string.Format("\t{0}", value.DeviceID));
            }
            #endregion LVCBs
            #endregion Fully Mapped Element

            #region Partialy Mapped Element
            #region Fuses
            streamWriter.WriteLine("Partially Mapped Elements:");
            streamWriter.WriteLine("Fuses :");
            // Each partially mapped fuse becomes one line: the ETap DeviceID, then one
            // tab-terminated entry per field that differs between the ETap value and the PTW key,
            // in the order manufacturer, Model, MaxKV, Speed, Cont. For example, fuse "F1" whose
            // Model and Speed differ gives a tab, "F1", a tab, "Model", a tab, "Speed" and a
            // trailing tab.
            foreach (KeyValuePair<PTWFuse, ETapFuse> kvp in fusesDictPM)
            {
                ETapFuse etapValue = kvp.Value;
                PTWFuse ptwKey = kvp.Key;
                StringBuilder sb = new StringBuilder();
                // The DeviceID comes first so each line can be matched to its device before the
                // mismatch entries.
                sb.Append(string.Format("{0}\t", etapValue.DeviceID));

                // For the manufacturer the entry is the ETap manufacturer value itself rather than
                // a fixed label such as the ones below.
                if (etapValue.Mfr != ptwKey.PtwMfr)
                {
                    sb.Append(string.Format("{0}\t", etapValue.Mfr));
                }
                if (etapValue.Model != ptwKey.PtwModel)
                {
                    sb.Append(string.Format("{0}\t", "Model"));
                }
                // The ETap KV value is compared with the PTW maximum kV, and a mismatch is
                // reported under the label MaxKV.
                if (etapValue.KV != ptwKey.PtwMaxKV)
                {
                    sb.Append(string.Format("{0}\t", "MaxKV"));
                }
                if (etapValue.Speed != ptwKey.PtwSpeed)
                {
                    sb.Append(string.Format("{0}\t", "Speed"));
                }
                // Continuous current is compared between ETap ContAmps and the PTW ContAmp,
                // reported as Cont.
                if (etapValue.ContAmps != ptwKey.ContAmp)
                {
                    sb.Append(string.Format("{0}\t", "Cont"));
                }
                // A fuse whose fields all match still gets a line, holding only its DeviceID and a
                // tab.
                streamWriter.WriteLine(string.Format("\t{0}", sb.ToString()));
            }
            #endregion Fuses
            #region LVCBS
            streamWriter.WriteLine("LVCBS :");
            // Each partially mapped breaker becomes one line like the fuse lines: DeviceID, then
            // tab-terminated entries for differing fixed fields, then entries for differing trip
            // settings, which depend on the breaker's trip device type.
            foreach (KeyValuePair<PTWLVCB, ETapLVCB> kvp in lvcbsDictPM)
            {
                ETapLVCB etapValue = kvp.Value;
                PTWLVCB ptwKey = kvp.Key;
                StringBuilder sb = new StringBuilder();

                sb.Append(string.Format("{0}\t", etapValue.DeviceID));
                // When the manufacturers differ, the entry written is the PTW manufacturer value.
                if (etapValue.Mfr != ptwKey.PtwMfr)
                {
                    sb.Append(string.Format("{0}\t", ptwKey.PtwMfr));
                }
                if (etapValue.TripModel != ptwKey.PtwModel)
                {
                    sb.Append(string.Format("{0}\t", "Model"));
                }
                if (etapValue.TripID != ptwKey.PtwFrameRating)
                {
                    sb.Append(string.Format("{0}\t", "TripID"));
                }
                if (etapValue.TripRatingPlug != ptwKey.PtwPlugSensor)
                {
                    sb.Append(string.Format("{0}\t", "RatingPlug"));
                }
                if (etapValue.size != ptwKey.PtwFrameRating)
                {
                    sb.Append(string.Format("{0}\t", "Size"));
                }
                #region Trip Properties
                // The trip device type is read from the ETap TripProperty entry under
                // TripDeviceTypeName; its Value string is turned back into an LVCBTripDevType
                // through Helper.LVCBTripDevDict.FindKeyFromValue. That type alone decides which
                // trip settings are checked below.
                KeyValuePair<string, string> ScAdjDevType_kvp = etapValue.TripProperty[NorritixLVCBXmlElem.TripDeviceTypeName];
                LVCBTripDevType ScAdjDevType = Helper.LVCBTripDevDict.FindKeyFromValue(ScAdjDevType_kvp.Value);

                // A type matching none of the four cases falls to default and adds no trip
                // entries, so the line holds only the DeviceID and any fixed-field entries.
                switch (ScAdjDevType)
                {
                    // Solid-state trips are checked on eight settings in the order LTPU, LTD,
                    // STPU, STD, INST, INSTD, GFPU, GFD; each mismatch adds its label.
                    case LVCBTripDevType.LTD_SolidState:
                        {
                            // The first five checks compare the PTW setting with the value part
                            // returned by GetKeyValuePairValue for the matching ETap element.
                            if (ptwKey.LTPU != etapValue.GetKeyValuePairValue(NorritixLVCBXmlElem.SstPhLTPickup))
                            {
                                sb.Append(string.Format("{0}\t", "LTPU"));
                            }
                            if (ptwKey.LTD != etapValue.GetKeyValuePairValue(NorritixLVCBXmlElem.SstPhLTBand))
                            {
                                sb.Append(string.Format("{0}\t", "LTD"));
                            }
                            if (ptwKey.STPU != etapValue.GetKeyValuePairValue(NorritixLVCBXmlElem.SstPhSTPickup))
                            {
                                sb.Append(string.Format("{0}\t", "STPU"));
                            }
                            if (ptwKey.STD != etapValue.GetKeyValuePairValue(NorritixLVCBXmlElem.SstPhSTBand))
                            {
                                sb.Append(string.Format("{0}\t", "STD"));
                            }
                            if (ptwKey.INST != etapValue.GetKeyValuePairValue(NorritixLVCBXmlElem.SstPhInstPickup))
                            {
                                sb.Append(string.Format("{0}\t", "INST"));
                            }
                            if (ptwKey.INSTDelay != etapValue.GetKeyValuePairKey(NorritixLVCBXmlElem.SstPhLTPickup_Label))
                            {
                                sb.Append(string.Format("{0}\t", "INSTD"));
                            }
                            if (ptwKey.GFPU != etapValue.GetKeyValuePairKey(NorritixLVCBXmlElem.SstGrdPickup))
                            {
                                sb.Append(string.Format("{0}\t", "GFPU"));
                            }
                            if (ptwKey.GFD != etapValue.GetKeyValuePairKey(NorritixLVCBXmlElem.SstGrdBand_Label))
                            {
                                sb.Append(string.Format("{0}\t", "GFD"));
                            }
                        }
                        break;
                    // Electromechanical trips run the first six solid-state checks, LTPU through
                    // INSTD, and no ground-fault checks.
                    case LVCBTripDevType.LTD_ElectroMechanical:
                        {
                            if (ptwKey.LTPU != etapValue.GetKeyValuePairValue(NorritixLVCBXmlElem.SstPhLTPickup))
                            {
                                sb.Append(string.Format("{0}\t", "LTPU"));
                            }
                            if (ptwKey.LTD != etapValue.GetKeyValuePairValue(NorritixLVCBXmlElem.SstPhLTBand))
                            {
                                sb.Append(string.Format("{0}\t", "LTD"));
                            }
                            if (ptwKey.STPU != etapValue.GetKeyValuePairValue(NorritixLVCBXmlElem.SstPhSTPickup))
                            {
                                sb.Append(string.Format("{0}\t", "STPU"));
                            }
                            if (ptwKey.STD != etapValue.GetKeyValuePairValue(NorritixLVCBXmlElem.SstPhSTBand))
                            {
                                sb.Append(string.Format("{0}\t", "STD"));
                            }
                            if (ptwKey.INST != etapValue.GetKeyValuePairValue(NorritixLVCBXmlElem.SstPhInstPickup))
                            {
                                sb.Append(string.Format("{0}\t", "INST"));
                            }
                            if (ptwKey.INSTDelay != etapValue.GetKeyValuePairKey(NorritixLVCBXmlElem.SstPhLTPickup_Label))
                            {
                                sb.Append(string.Format("{0}\t", "INSTD"));
                            }
                        }
                        break;
                    // Motor circuit protector trips have a single check: the PTW LTPU against the
                    // ETap McpPickup value, reported as LTPU.
                    case LVCBTripDevType.LTD_MCP:
                        {
                            if (ptwKey.LTPU != etapValue.GetKeyValuePairValue(NorritixLVCBXmlElem.McpPickup))
                            {
                                sb.Append(string.Format("{0}\t", "LTPU"));
                            }
                        }
                        break;
                    // Thermal-magnetic trips compare the PTW LTPU with the thermal trip value and
                    // the PTW INST with the magnetic trip value. For example, breaker "B1" with a
                    // differing Model and differing thermal trip gives a tab, "B1", a tab,
                    // "Model", a tab, "LTPU" and a trailing tab.
                    case LVCBTripDevType.LTD_ThermalMagnetic:
                        {
                            if (ptwKey.LTPU != etapValue.GetKeyValuePairValue(NorritixLVCBXmlElem.ThermalMagThermalTrip))
                            {
                                sb.Append(string.Format("{0}\t", "LTPU"));
                            }
                            if (ptwKey.INST != etapValue.GetKeyValuePairValue(NorritixLVCBXmlElem.ThermalMagMagTrip))
                            {
                                sb.Append(string.Format("{0}\t", "INST"));
                            }

                        }
                        break;
                    default:
                        break;

                }
                #endregion Trip Properties
                // Written after the switch, so fixed-field entries always come before trip-setting
                // entries on a line.
                streamWriter.WriteLine(string.Format("\t{0}", sb.ToString()));
            }

            #endregion LVCBS
            #endregion Partialy Mapped Element

            #region Not Mapped Element
            // In this section LVCBs come before fuses, then relays, which is not the order used in
            // the two sections above.
            streamWriter.WriteLine("Not Mapped Elements:");
            #region LVCB
            streamWriter.WriteLine("LVCBs :");
            foreach (KeyValuePair<PTWLVCB, ETapLVCB> kvp in lvcbsDictNM)
            {
                ETapLVCB etapValue = kvp.Value;
                // Not mapped breakers are listed by their ETap DeviceID.
                streamWriter.WriteLine(string.Format("\t{0}", etapValue.DeviceID));
            }
            #endregion LVCB
            #region Fuses
            // Not mapped fuses, again by ETap DeviceID only.
            streamWriter.WriteLine("Fuses :");
            foreach (KeyValuePair<PTWFuse, ETapFuse> kvp in fusesDictNM)
            {
                ETapFuse etapValue = kvp.Value;
                streamWriter.WriteLine(string.Format("\t{0}", etapValue.DeviceID));
            }
            #endregion Fuses
            #region Relay
            // Relays appear only in this section of the text report.
            streamWriter.WriteLine("Relays :");
            foreach (KeyValuePair<PTWRelay, ETapRelay> kvp in relaysDictNM)
            {
                PTWRelay ptwKey = kvp.Key;
                // Relays are named from the PTW key's PtwDevName rather than from the ETap value.
                streamWriter.WriteLine(string.Format("\t{0}", ptwKey.PtwDevName));
            }
            #endregion Relay
            #endregion Not Mapped Element
            // Disposing the writer flushes the buffered lines to the file and releases it.
            streamWriter.Dispose();
            streamWriter.Close();
        }

        /// <summary>
        /// Writes the XML report. The root SkmToEtapMapping holds FullyMappedElement,
        /// PartiallyMappedElement and NotMappedElement in that order. Each device is an element
        /// whose attributes are Name="DeviceID" and Value set to the device id, with Property
        /// children carrying Name and Value attributes. Where partially mapped fields differ, Value
        /// holds the PTW value and Value1 the ETap value; differing trip settings use Value_Old for
        /// PTW and Value_New for ETap.
        /// </summary>
        public void CreateFuseLogXml(Dictionary<PTWFuse, ETapFuse> fusesDict, Dictionary<PTWLVCB, ETapLVCB> lvcbsDict, Dictionary<PTWRelay, ETapRelay> relaysDict)
        {
            FuseDictFill(fusesDict);
            LVCBDictFill(lvcbsDict);
            RelayDictFill(relaysDict);

            // With Indent set, each element goes on its own line, indented by its nesting depth.
            XmlWriterSettings xmlWriterSettings = new XmlWriterSettings();
            xmlWriterSettings.Indent = true;
            // XmlWriter.Create with a file path creates the file or overwrites an existing one;
            // the writer is kept in the field so CloseXmlFile can reach it.
            writer = XmlWriter.Create(LogPath, xmlWriterSettings);
            // Emits the XML declaration; it has to precede the root element.
            writer.WriteStartDocument();
            // The root stays open for the whole method and is the last element closed before
            // WriteEndDocument.
            writer.WriteStartElement("SkmToEtapMapping");
            
            #region Fully Mapped Element
            // Holds the fully mapped fuses followed by the fully mapped LVCBs.
            writer.WriteStartElement("FullyMappedElement");

            #region Fuses
            
            foreach (KeyValuePair<PTWFuse, ETapFuse> kvp in fusesDictFM)
            {
                ETapFuse value = kvp.Value;
                PTWFuse key = kvp.Key;
                // XmlWriter only accepts attributes straight after WriteStartElement, so the
                // DeviceID attributes must come before the first Property child; writing them
                // later throws.
                writer.WriteStartElement("Fuse");
                // The element's own attributes follow the same Name/Value shape as its Property
                // children, with Name fixed to "DeviceID".
                writer.WriteAttributeString("Name", "DeviceID");
                writer.WriteAttributeString("Value", value.DeviceID);
                // Seven Property children follow in a fixed order: ACDC, Standard, Manufacturer,
                // Model, kV, Speed, Cont.Amp, all taken from the ETap value. Each reads like
                // Property Name="Model" Value="M1".
                writer.WriteStartElement("Property");
                writer.WriteAttributeString("Name", "ACDC");
                writer.WriteAttributeString("Value", value.Acdc);
                writer.WriteEndElement();
                writer.WriteStartElement("Property");
                writer.WriteAttributeString("Name", "Standard");
                writer.WriteAttributeString("Value", value.Std);
                writer.WriteEndElement();
                writer.WriteStartElement("Property");
                writer.WriteAttributeString("Name", "Manufacturer");
                writer.WriteAttributeString("Value", value.Mfr);
                writer.WriteEndElement();
                writer.WriteStartElement("Property");
                writer.WriteAttributeString("Name", "Model");
                writer.WriteAttributeString("Value", value.Model);
                writer.WriteEndElement();
                writer.WriteStartElement("Property");
                writer.WriteAttributeString("Name", "kV");
                writer.WriteAttributeString("Value", value.KV);
                writer.WriteEndElement();
                writer.WriteStartElement("Property");
                writer.WriteAttributeString("Name", "Speed");
                writer.WriteAttributeString("Value", value.Speed);
                writer.WriteEndElement();
                writer.WriteStartElement("Property");
                writer.WriteAttributeString("Name", "Cont.Amp");
                writer.WriteAttributeString("Value", value.ContAmps);
                writer.WriteEndElement();
                // This WriteEndElement closes the Fuse element, since each earlier Property was
                // already closed right after its attributes.
                writer.WriteEndElement();//Fuse  
            }

            #endregion Fuses

            #region LVCBs
            // A fully mapped breaker gets seven fixed Properties from the ETap value (ACDC,
            // Standard, TripMfr, TripModel, kV, TripID, TripRatingPlug) and then one Property per
            // trip property entry.
            foreach (KeyValuePair<PTWLVCB, ETapLVCB> kvp in lvcbsDictFM)
            {
                ETapLVCB value = kvp.Value;
                PTWLVCB key = kvp.Key;
                writer.WriteStartElement("LVCB");
                writer.WriteAttributeString("Name", "DeviceID");
                writer.WriteAttributeString("Value", value.DeviceID);
                writer.WriteStartElement("Property");
                writer.WriteAttributeString("Name", "ACDC");
                writer.WriteAttributeString("Value", value.Acdc);
                writer.WriteEndElement();
                writer.WriteStartElement("Property");
                writer.WriteAttributeString("Name", "Standard");
                writer.WriteAttributeString("Value", value.Std);
                writer.WriteEndElement();
                writer.WriteStartElement("Property");
                writer.WriteAttributeString("Name", "TripMfr");
                writer.WriteAttributeString("Value", value.TripMfr);
                writer.WriteEndElement();
                writer.WriteStartElement("Property");
                writer.WriteAttributeString("Name", "TripModel");
                writer.WriteAttributeString("Value", value.TripModel);
                writer.WriteEndElement();
                writer.WriteStartElement("Property");
                writer.WriteAttributeString("Name", "kV");
                writer.WriteAttributeString("Value", value.KV);
                writer.WriteEndElement();
                writer.WriteStartElement("Property");
                writer.WriteAttributeString("Name", "TripID");
                writer.WriteAttributeString("Value", value.TripID);
                writer.WriteEndElement();
                writer.WriteStartElement("Property");
                writer.WriteAttributeString("Name", "TripRatingPlug");
                writer.WriteAttributeString("Value", value.TripRatingPlug);
                writer.WriteEndElement();

                // Trip properties are written in the order TripProperty.Values yields them; each
                // entry's Key becomes the Name attribute and its Value the Value attribute.
                foreach (KeyValuePair<string, string> schemeltTrip in value.TripProperty.Values)
                {
                    // An entry whose Key is null produces no Property element at all.
                    if (schemeltTrip.Key != null)
                    {
                        writer.WriteStartElement("Property");
                        writer.WriteAttributeString("Name", schemeltTrip.Key);
                        writer.WriteAttributeString("Value", schemeltTrip.Value);
                        writer.WriteEndElement();
                    }
                }

                writer.WriteEndElement();//Lvcb
            }
            #endregion LVCBs
            // Closes FullyMappedElement before the partially mapped section opens, so the three
            // sections are siblings under the root.
            writer.WriteEndElement();
            #endregion Fully Mapped Element


            #region Partially Element
            // Holds the partially mapped fuses followed by the partially mapped LVCBs.
            writer.WriteStartElement("PartiallyMappedElement");
            
            #region Fuses
            
            // Partially mapped fuses use the same seven Properties as fully mapped ones. ACDC and
            // Standard are copied from the ETap value; the other five are compared with the PTW
            // key. For example, PTW Model "M1" and ETap Model "M2" give Property Name="Model"
            // Value="M1" Value1="M2", while equal values give only Name and Value.
            foreach (KeyValuePair<PTWFuse, ETapFuse> kvp in fusesDictPM)
            {
                ETapFuse etapValue = kvp.Value;
                PTWFuse ptwKey = kvp.Key;
                writer.WriteStartElement("Fuse");
                writer.WriteAttributeString("Name", "DeviceID");
                writer.WriteAttributeString("Value", etapValue.DeviceID);
                writer.WriteStartElement("Property");
                writer.WriteAttributeString("Name", "ACDC");
                writer.WriteAttributeString("Value", etapValue.Acdc);
                writer.WriteEndElement();
                writer.WriteStartElement("Property");
                writer.WriteAttributeString("Name", "Standard");
                writer.WriteAttributeString("Value", etapValue.Std);
                writer.WriteEndElement();
                // The Property element is opened before the comparison so that both branches write
                // their attributes into the same element, which is closed after the if.
                writer.WriteStartElement("Property");
                // When the two manufacturers are equal, Value holds the shared value and no Value1
                // attribute is written.
                if (etapValue.Mfr == ptwKey.PtwMfr)
                {
                    writer.WriteAttributeString("Name", "Manufacturer");
                    writer.WriteAttributeString("Value", etapValue.Mfr);
                }
                else
                {
                    writer.WriteAttributeString("Name", "Manufacturer"); 
                    writer.WriteAttributeString("Value", ptwKey.PtwMfr);
                    writer.WriteAttributeString("Value1", etapValue.Mfr);
                }
                writer.WriteEndElement();
                writer.WriteStartElement("Property");
                if (etapValue.Model == ptwKey.PtwModel)
                {
                    writer.WriteAttributeString("Name", "Model");
                    writer.WriteAttributeString("Value", etapValue.Model);
                }
                else
                {
                    writer.WriteAttributeString("Name", "Model");
                    writer.WriteAttributeString("Value", ptwKey.PtwModel);
                    writer.WriteAttributeString("Value1", etapValue.Model);
                }
                writer.WriteEndElement();
                writer.WriteStartElement("Property");
                // The ETap kV is compared with the PTW maximum kV, but the Property keeps the name
                // kV in both branches.
                if (etapValue.KV == ptwKey.PtwMaxKV)
                {
                    writer.WriteAttributeString("Name", "kV");
                    writer.WriteAttributeString("Value", etapValue.KV);
                }
                else
                {
                    writer.WriteAttributeString("Name", "kV");
                    writer.WriteAttributeString("Value", ptwKey.PtwMaxKV);
                    writer.WriteAttributeString("Value1", etapValue.KV);
                }
                writer.WriteEndElement();
                writer.WriteStartElement("Property");
                if (etapValue.Speed == ptwKey.PtwSpeed)
                {
                    writer.WriteAttributeString("Name", "Speed");
                    writer.WriteAttributeString("Value", etapValue.Speed);
                }
                else
                {
                    writer.WriteAttributeString("Name", "Speed");
                    writer.WriteAttributeString("Value", ptwKey.PtwSpeed);
                    writer.WriteAttributeString("Value1", etapValue.Speed);
                }
                writer.WriteEndElement();
                writer.WriteStartElement("Property");
                // Continuous current follows the same pattern: a single Value when equal, PTW then
                // ETap as Value and Value1 when not.
                if (etapValue.ContAmps == ptwKey.ContAmp)
                {
                    writer.WriteAttributeString("Name", "Cont.Amp");
                    writer.WriteAttributeString("Value", etapValue.ContAmps);
                }
                else
                {
                    writer.WriteAttributeString("Name", "Cont.Amp");
                    writer.WriteAttributeString("Value", ptwKey.ContAmp);
                    writer.WriteAttributeString("Value1", etapValue.ContAmps);
                }
                writer.WriteEndElement();
                writer.WriteEndElement();//Fuse  
            }

            #endregion Fuses

            #region LVCBs
            // Partially mapped breakers write their DeviceID, then Properties for ACDC, Standard,
            // Manufacturer, Model, TripID, TripRatingPlug and size, where each compared property
            // gets a single Value or Value and Value1, then trip-setting Properties chosen by the
            // trip device type.
            foreach (KeyValuePair<PTWLVCB, ETapLVCB> kvp in lvcbsDictPM)
            {
                ETapLVCB etapValue = kvp.Value;
                PTWLVCB ptwKey = kvp.Key;

                writer.WriteStartElement("LVCB");
                writer.WriteAttributeString("Name", "DeviceID");
                writer.WriteAttributeString("Value", etapValue.DeviceID);
                writer.WriteStartElement("Property");
                writer.WriteAttributeString("ACDC", etapValue.Acdc);
                writer.WriteEndElement();
                writer.WriteStartElement("Property");
                writer.WriteAttributeString("Name", "ACDC");
                writer.WriteAttributeString("Value", etapValue.Acdc);
                writer.WriteEndElement();
                writer.WriteStartElement("Property");
                writer.WriteAttributeString("Name", "Standard");
                writer.WriteAttributeString("Value", etapValue.Std);
                writer.WriteEndElement();
                writer.WriteStartElement("Property");
                if (etapValue.Mfr == ptwKey.PtwMfr)
                {
                    writer.WriteAttributeString("Name", "Manufacturer");
                    writer.WriteAttributeString("Value", etapValue.TripMfr);
                }
                else
                {
                    writer.WriteAttributeString("Name", "Manufacturer");
                    writer.WriteAttributeString("Value", ptwKey.PtwMfr);
                    writer.WriteAttributeString("Value1", etapValue.TripMfr);
                }
                writer.WriteEndElement();
                writer.WriteStartElement("Property");
                if (etapValue.TripModel == ptwKey.PtwModel)
                {
                    writer.WriteAttributeString("Name", "Model");
                    writer.WriteAttributeString("Value", etapValue.TripModel);
                }
                else
                {
                    writer.WriteAttributeString("Name", "Model");
                    writer.WriteAttributeString("Value", ptwKey.PtwModel);
                    writer.WriteAttributeString("Value1", etapValue.TripModel);
                }
                writer.WriteEndElement();
                writer.WriteStartElement("Property");
                // A differing TripID gives Value set to the PTW PtwFrameRating and Value1 set to
                // the ETap TripID.
                if (etapValue.TripID == ptwKey.PtwFrameRating)
                {
                    writer.WriteAttributeString("Name", "TripID");
                    writer.WriteAttributeString("Value", etapValue.TripID);
                }
                else
                {
                    writer.WriteAttributeString("Name", "TripID");
                    writer.WriteAttributeString("Value", ptwKey.PtwFrameRating);
                    writer.WriteAttributeString("Value1", etapValue.TripID);
                }
                writer.WriteEndElement();
                writer.WriteStartElement("Property");
                if (etapValue.TripRatingPlug == ptwKey.PtwPlugSensor)
                {
                    writer.WriteAttributeString("Name", "TripRatingPlug");
                    writer.WriteAttributeString("Value", etapValue.TripRatingPlug);
                }
                else
                {
                    writer.WriteAttributeString("Name", "TripRatingPlug");
                    writer.WriteAttributeString("Value", ptwKey.PtwPlugSensor);
                    writer.WriteAttributeString("Value1", etapValue.TripRatingPlug);
                }
                writer.WriteEndElement();
                writer.WriteStartElement("Property");
                if (etapValue.size == ptwKey.PtwFrameRating)
                {
                    writer.WriteAttributeString("Name", "size");
                    writer.WriteAttributeString("Value", etapValue.size);
                }
                else
                {
                    writer.WriteAttributeString("Name", "size");
                    writer.WriteAttributeString("Value", ptwKey.PtwFrameRating);
                    writer.WriteAttributeString("Value1", etapValue.size);
                }
                writer.WriteEndElement();

                #region Trip Properties
                // The same trip device type lookup as in the text report: the TripDeviceTypeName
                // entry's Value string is mapped back to an LVCBTripDevType through
                // Helper.LVCBTripDevDict.
                KeyValuePair<string, string> ScAdjDevType_kvp = etapValue.TripProperty[NorritixLVCBXmlElem.TripDeviceTypeName];
                LVCBTripDevType ScAdjDevType = Helper.LVCBTripDevDict.FindKeyFromValue(ScAdjDevType_kvp.Value);

                // The switch has no default branch, so a breaker whose trip type matches none of
                // the four cases gets no trip-setting Properties, only the fixed ones.
                switch (ScAdjDevType)
                {
                    case LVCBTripDevType.LTD_SolidState:
                        {
                            // The loop variable is not used. The full set of trip Properties is
                            // written once, for the first entry in TripProperty. With no entries,
                            // nothing is written.
                            foreach (KeyValuePair<string, string> schemeltTrip in etapValue.TripProperty.Values)
                            {
                                // Each solid-state setting becomes one Property whose Name comes
                                // from Helper.EtapLVCBXmlElem_Dict for that element. For example,
                                // a PTW LTPU of "0.8" against an ETap value of "1.0" gives Name
                                // plus Value_Old="0.8" and Value_New="1.0"; equal values give Name
                                // plus a single Value holding the PTW setting.
                                writer.WriteStartElement("Property");
                                if (ptwKey.LTPU == etapValue.GetKeyValuePairValue(NorritixLVCBXmlElem.SstPhLTPickup))
                                {
                                    writer.WriteAttributeString("Name", Helper.EtapLVCBXmlElem_Dict[NorritixLVCBXmlElem.SstPhLTPickup]);
                                    writer.WriteAttributeString("Value", ptwKey.LTPU);
                                }
                                else
                                {
                                    writer.WriteAttributeString("Name", Helper.EtapLVCBXmlElem_Dict[NorritixLVCBXmlElem.SstPhLTPickup]);
                                    writer.WriteAttributeString("Value_Old", ptwKey.LTPU);
                                    writer.WriteAttributeString("Value_New", etapValue.GetKeyValuePairValue(NorritixLVCBXmlElem.SstPhLTPickup));
                                }
                                writer.WriteEndElement();
                                writer.WriteStartElement("Property");
                                if (ptwKey.LTD == etapValue.GetKeyValuePairValue(NorritixLVCBXmlElem.SstPhLTBand))
                                {
                                    writer.WriteAttributeString("Name", Helper.EtapLVCBXmlElem_Dict[NorritixLVCBXmlElem.SstPhLTBand]);
                                    writer.WriteAttributeString("Value", ptwKey.LTD);
                                }
                                else
                                {
                                    writer.WriteAttributeString("Name", Helper.EtapLVCBXmlElem_Dict[NorritixLVCBXmlElem.SstPhLTBand]);
                                    writer.WriteAttributeString("Value_Old", ptwKey.LTD);
                                    writer.WriteAttributeString("Value_New", etapValue.GetKeyValuePairValue(NorritixLVCBXmlElem.SstPhLTBand));
                                }
                                writer.WriteEndElement();
                                writer.WriteStartElement("Property");
                                if (ptwKey.STPU == etapValue.GetKeyValuePairValue(NorritixLVCBXmlElem.SstPhSTPickup))
                                {
                                    writer.WriteAttributeString("Name", Helper.EtapLVCBXmlElem_Dict[NorritixLVCBXmlElem.SstPhSTPickup]);
                                    writer.WriteAttributeString("Value", ptwKey.STPU);
                                }
                                else
                                {
                                    writer.WriteAttributeString("Name", Helper.EtapLVCBXmlElem_Dict[NorritixLVCBXmlElem.SstPhSTPickup]);
                                    writer.WriteAttributeString("Value_Old", ptwKey.STPU);
                                    writer.WriteAttributeString("Value_New", etapValue.GetKeyValuePairValue(NorritixLVCBXmlElem.SstPhSTPickup));
                                }
                                writer.WriteEndElement();
                                writer.WriteStartElement("Property");
                                if (ptwKey.STD == etapValue.GetKeyValuePairValue(NorritixLVCBXmlElem.SstPhSTBand))
                                {
                                    writer.WriteAttributeString("Name", Helper.EtapLVCBXmlElem_Dict[NorritixLVCBXmlElem.SstPhSTBand]);
                                    writer.WriteAttributeString("Value", ptwKey.STD);
                                }
                                else
                                {
                                    writer.WriteAttributeString("Name", Helper.EtapLVCBXmlElem_Dict[NorritixLVCBXmlElem.SstPhSTBand]);
                                    writer.WriteAttributeString("Value_Old", ptwKey.STD);
                                    writer.WriteAttributeString("Value_New", etapValue.GetKeyValuePairValue(NorritixLVCBXmlElem.SstPhSTBand));
                                }
                                writer.WriteEndElement();
                                writer.WriteStartElement("Property");
                                if (ptwKey.INST == etapValue.GetKeyValuePairValue(NorritixLVCBXmlElem.SstPhInstPickup))
                                {
                                    writer.WriteAttributeString("Name", Helper.EtapLVCBXmlElem_Dict[NorritixLVCBXmlElem.SstPhInstPickup]);
                                    writer.WriteAttributeString("Value", ptwKey.INST);
                                }
                                else
                                {
                                    writer.WriteAttributeString("Name", Helper.EtapLVCBXmlElem_Dict[NorritixLVCBXmlElem.SstPhInstPickup]);
                                    writer.WriteAttributeString("Value_Old", ptwKey.INST);
                                    writer.WriteAttributeString("Value_New", etapValue.GetKeyValuePairValue(NorritixLVCBXmlElem.SstPhInstPickup));
                                }
                                writer.WriteEndElement();
                                writer.WriteStartElement("Property");
                                if (ptwKey.INSTDelay == etapValue.GetKeyValuePairKey(NorritixLVCBXmlElem.SstPhLTPickup_Label))
                                {
                                    writer.WriteAttributeString("Name", etapValue.GetKeyValuePairKey(NorritixLVCBXmlElem.SstPhLTPickup_Label));
                                    writer.WriteAttributeString("Value", ptwKey.INSTDelay);
                                }
                                else
                                {
                                    writer.WriteAttributeString("Name", Helper.EtapLVCBXmlElem_Dict[NorritixLVCBXmlElem.SstPhLTPickup_Label]);
                                    writer.WriteAttributeString("Value_Old", ptwKey.INSTDelay);
                                    writer.WriteAttributeString("Value_New", etapValue.GetKeyValuePairValue(NorritixLVCBXmlElem.SstPhLTPickup_Label));
                                }
                                writer.WriteEndElement();
                                writer.WriteStartElement("Property");
                                // For the ground-fault pickup, the Value_New attribute in the else
                                // branch is read through GetKeyValuePairValue.
                                if (ptwKey.GFPU == etapValue.GetKeyValuePairKey(NorritixLVCBXmlElem.SstGrdPickup))
                                {
                                    writer.WriteAttributeString("Name", Helper.EtapLVCBXmlElem_Dict[NorritixLVCBXmlElem.SstGrdPickup]);
                                    writer.WriteAttributeString("Value", ptwKey.GFPU);
                                }
                                else
                                {
                                    writer.WriteAttributeString("Name", Helper.EtapLVCBXmlElem_Dict[NorritixLVCBXmlElem.SstGrdPickup]);
                                    writer.WriteAttributeString("Value_Old", ptwKey.GFPU);
                                    writer.WriteAttributeString("Value_New", etapValue.GetKeyValuePairValue(NorritixLVCBXmlElem.SstGrdPickup));
                                }
                                writer.WriteEndElement();
                                writer.WriteStartElement("Property");
                                if (ptwKey.GFD == etapValue.GetKeyValuePairKey(NorritixLVCBXmlElem.SstGrdBand_Label))
                                {
                                    writer.WriteAttributeString("Name", Helper.EtapLVCBXmlElem_Dict[NorritixLVCBXmlElem.SstGrdBand_Label]);
                                    writer.WriteAttributeString("Value", ptwKey.GFD);
                                }
                                else
                                {
                                    writer.WriteAttributeString("Name", Helper.EtapLVCBXmlElem_Dict[NorritixLVCBXmlElem.SstGrdBand_Label]);
                                    writer.WriteAttributeString("Value_Old", ptwKey.GFD);
                                    writer.WriteAttributeString("Value_New", etapValue.GetKeyValuePairValue(NorritixLVCBXmlElem.SstGrdBand_Label));
                                }
                                writer.WriteEndElement();

                                break;
                            }
                        }
                        break;
                    // The same layout as solid state without the ground fault Properties, and
                    // likewise written once.
                    case LVCBTripDevType.LTD_ElectroMechanical:
                        {
                            foreach (KeyValuePair<string, string> schemeltTrip in etapValue.TripProperty.Values)
                            {
                                writer.WriteStartElement("Property");
                                if (ptwKey.LTPU == etapValue.GetKeyValuePairValue(NorritixLVCBXmlElem.SstPhLTPickup))
                                {
                                    writer.WriteAttributeString("Name", Helper.EtapLVCBXmlElem_Dict[NorritixLVCBXmlElem.SstPhLTPickup]);
                                    writer.WriteAttributeString("Value", ptwKey.LTPU);
                                }
                                else
                                {
                                    writer.WriteAttributeString("Name", Helper.EtapLVCBXmlElem_Dict[NorritixLVCBXmlElem.SstPhLTPickup]);
                                    writer.WriteAttributeString("Value_Old", ptwKey.LTPU);
                                    writer.WriteAttributeString("Value_New", etapValue.GetKeyValuePairValue(NorritixLVCBXmlElem.SstPhLTPickup));
                                }
                                writer.WriteEndElement();
                                writer.WriteStartElement("Property");
                                if (ptwKey.LTD == etapValue.GetKeyValuePairValue(NorritixLVCBXmlElem.SstPhLTBand))
                                {
                                    writer.WriteAttributeString("Name", Helper.EtapLVCBXmlElem_Dict[NorritixLVCBXmlElem.SstPhLTBand]);
                                    writer.WriteAttributeString("Value", ptwKey.LTD);
                                }
                                else
                                {
                                    writer.WriteAttributeString("Name", Helper.EtapLVCBXmlElem_Dict[NorritixLVCBXmlElem.SstPhLTBand]);
                                    writer.WriteAttributeString("Value_Old", ptwKey.LTD);
                                    writer.WriteAttributeString("Value_New", etapValue.GetKeyValuePairValue(NorritixLVCBXmlElem.SstPhLTBand));
                                }
                                writer.WriteEndElement();
                                writer.WriteStartElement("Property");
                                if (ptwKey.STPU == etapValue.GetKeyValuePairValue(NorritixLVCBXmlElem.SstPhSTPickup))
                                {
                                    writer.WriteAttributeString("Name", Helper.EtapLVCBXmlElem_Dict[NorritixLVCBXmlElem.SstPhSTPickup]);
                                    writer.WriteAttributeString("Value", ptwKey.STPU);
                                }
                                else
                                {
                                    writer.WriteAttributeString("Name", Helper.EtapLVCBXmlElem_Dict[NorritixLVCBXmlElem.SstPhSTPickup]);
                                    writer.WriteAttributeString("Value_Old", ptwKey.STPU);
                                    writer.WriteAttributeString("Value_New", etapValue.GetKeyValuePairValue(NorritixLVCBXmlElem.SstPhSTPickup));
                                }
                                writer.WriteEndElement();
                                writer.WriteStartElement("Property");
                                if (ptwKey.STD == etapValue.GetKeyValuePairValue(NorritixLVCBXmlElem.SstPhSTBand))
                                {
                                    writer.WriteAttributeString("Name", Helper.EtapLVCBXmlElem_Dict[NorritixLVCBXmlElem.SstPhSTBand]);
                                    writer.WriteAttributeString("Value", ptwKey.STD);
                                }
                                else
                                {
                                    writer.WriteAttributeString("Name", Helper.EtapLVCBXmlElem_Dict[NorritixLVCBXmlElem.SstPhSTBand]);
                                    writer.WriteAttributeString("Value_Old", ptwKey.STD);
                                    writer.WriteAttributeString("Value_New", etapValue.GetKeyValuePairValue(NorritixLVCBXmlElem.SstPhSTBand));
                                }
                                writer.WriteEndElement();
                                writer.WriteStartElement("Property");
                                if (ptwKey.INST == etapValue.GetKeyValuePairValue(NorritixLVCBXmlElem.SstPhInstPickup))
                                {
                                    writer.WriteAttributeString("Name", Helper.EtapLVCBXmlElem_Dict[NorritixLVCBXmlElem.SstPhInstPickup]);
                                    writer.WriteAttributeString("Value", ptwKey.INST);
                                }
                                else
                                {
                                    writer.WriteAttributeString("Name", Helper.EtapLVCBXmlElem_Dict[NorritixLVCBXmlElem.SstPhInstPickup]);
                                    writer.WriteAttributeString("Value_Old", ptwKey.INST);
                                    writer.WriteAttributeString("Value_New", etapValue.GetKeyValuePairValue(NorritixLVCBXmlElem.SstPhInstPickup));
                                }
                                writer.WriteEndElement();
                                writer.WriteStartElement("Property");
                                if (ptwKey.INSTDelay == etapValue.GetKeyValuePairKey(NorritixLVCBXmlElem.SstPhLTPickup_Label))
                                {
                                    writer.WriteAttributeString("Name", Helper.EtapLVCBXmlElem_Dict[NorritixLVCBXmlElem.SstPhLTPickup_Label]);
                                    writer.WriteAttributeString("Value", ptwKey.INSTDelay);
                                }
                                else
                                {
                                    writer.WriteAttributeString("Name", Helper.EtapLVCBXmlElem_Dict[NorritixLVCBXmlElem.SstPhLTPickup_Label]);
                                    writer.WriteAttributeString("Value_Old", ptwKey.INSTDelay);
                                    writer.WriteAttributeString("Value_New", etapValue.GetKeyValuePairValue(NorritixLVCBXmlElem.SstPhLTPickup_Label));
                                }
                                writer.WriteEndElement();
                                break;
                            }
                        }
                        break;
                    case LVCBTripDevType.LTD_MCP:
                        {
                            // Motor circuit protectors add one Property for the pickup; like the
                            // cases above, the loop body runs at most once and writes nothing when
                            // TripProperty has no entries.
                            foreach (KeyValuePair<string, string> schemeltTrip in etapValue.TripProperty.Values)
                            {
                                writer.WriteStartElement("Property");
                                if (ptwKey.LTPU == etapValue.GetKeyValuePairValue(NorritixLVCBXmlElem.McpPickup))
                                {
                                    writer.WriteAttributeString("Name", Helper.EtapLVCBXmlElem_Dict[NorritixLVCBXmlElem.McpPickup]);
                                    writer.WriteAttributeString("Value", ptwKey.LTPU);
                                }
                                else
                                {
                                    // In the mismatch branch this Property names the setting
                                    // through a Name_Old attribute in place of Name.
                                    writer.WriteAttributeString("Name_Old", Helper.EtapLVCBXmlElem_Dict[NorritixLVCBXmlElem.McpPickup]);
                                    writer.WriteAttributeString("Value_Old", ptwKey.LTPU);
                                    writer.WriteAttributeString("Value_New", etapValue.GetKeyValuePairValue(NorritixLVCBXmlElem.McpPickup));
                                }
                                writer.WriteEndElement();
                                break;
                            }
                        }
                        break;
                    case LVCBTripDevType.LTD_ThermalMagnetic:
                        {
                            // Thermal-magnetic trips add two Properties, for the thermal trip and
                            // the magnetic trip, also written at most once by the loop.
                            foreach (KeyValuePair<string, string> schemeltTrip in etapValue.TripProperty.Values)
                            {
                                writer.WriteStartElement("Property");
                                if (ptwKey.LTPU == etapValue.GetKeyValuePairValue(NorritixLVCBXmlElem.ThermalMagThermalTrip))
                                {
                                    writer.WriteAttributeString("Name", Helper.EtapLVCBXmlElem_Dict[NorritixLVCBXmlElem.ThermalMagThermalTrip]);
                                    writer.WriteAttributeString("Value", ptwKey.LTPU);
                                }
                                else
                                {
                                    // A mismatch here writes the setting's name as Name_Old, with
                                    // the PTW setting as Value_Old and the ETap one as Value_New.
                                    writer.WriteAttributeString("Name_Old", Helper.EtapLVCBXmlElem_Dict[NorritixLVCBXmlElem.ThermalMagThermalTrip]);
                                    writer.WriteAttributeString("Value_Old", ptwKey.LTPU);
                                    writer.WriteAttributeString("Value_New", etapValue.GetKeyValuePairValue(NorritixLVCBXmlElem.ThermalMagThermalTrip));
                                }
                                writer.WriteEndElement();
                                writer.WriteStartElement("Property");
                                if (ptwKey.INST == etapValue.GetKeyValuePairValue(NorritixLVCBXmlElem.ThermalMagMagTrip))
                                {
                                    writer.WriteAttributeString("Name", Helper.EtapLVCBXmlElem_Dict[NorritixLVCBXmlElem.ThermalMagMagTrip]);
                                    writer.WriteAttributeString("Value", ptwKey.INST);
                                }
                                else
                                {
                                    writer.WriteAttributeString("Name_Old", Helper.EtapLVCBXmlElem_Dict[NorritixLVCBXmlElem.ThermalMagMagTrip]);
                                    writer.WriteAttributeString("Value_Old", ptwKey.INST);
                                    writer.WriteAttributeString("Value_New", etapValue.GetKeyValuePairValue(NorritixLVCBXmlElem.ThermalMagMagTrip));
                                }
                                writer.WriteEndElement();
                                break;
                            }
                        }
                        break;
                }
                #endregion Trip Properties

                // Closes the LVCB element after its trip Properties, whichever switch case
                // produced them.
                writer.WriteEndElement();//Lvcb
            }
            #endregion LVCBs
            // Closes PartiallyMappedElement.
            writer.WriteEndElement();
            #endregion Partially Mapped Element

            #region Not Mapped Element

            // Holds not mapped fuses, then not mapped LVCBs, then not mapped relays.
            writer.WriteStartElement("NotMappedElement");

            #region Fuses
            
            // Not mapped fuses keep the DeviceID attributes from the ETap value but give each
            // Property a single attribute named after the property, for example Property
            // Manufacturer="...", rather than the Name/Value pair.
            foreach (KeyValuePair<PTWFuse, ETapFuse> kvp in fusesDictNM)
            {
                ETapFuse etapValue = kvp.Value;
                PTWFuse ptwKey = kvp.Key;
                writer.WriteStartElement("Fuse");
                writer.WriteAttributeString("Name", "DeviceID");
                writer.WriteAttributeString("Value", etapValue.DeviceID);
                writer.WriteStartElement("Property");
                // ACDC and Standard are written as the fixed strings "AC" and "ANSI"; the five
                // Properties after them come from the PTW key.
                writer.WriteAttributeString("ACDC", "AC");
                writer.WriteEndElement();
                writer.WriteStartElement("Property");
                writer.WriteAttributeString("Standard", "ANSI");
                writer.WriteEndElement();
                writer.WriteStartElement("Property");
                writer.WriteAttributeString("Manufacturer", ptwKey.PtwMfr);
                writer.WriteEndElement();
                writer.WriteStartElement("Property");
                writer.WriteAttributeString("Model", ptwKey.PtwModel);
                writer.WriteEndElement();
                writer.WriteStartElement("Property");
                writer.WriteAttributeString("kV", ptwKey.PtwMaxKV);
                writer.WriteEndElement();
                writer.WriteStartElement("Property");
                writer.WriteAttributeString("Speed", ptwKey.PtwSpeed);
                writer.WriteEndElement();
                writer.WriteStartElement("Property");
                writer.WriteAttributeString("Cont.Amp", ptwKey.ContAmp);
                writer.WriteEndElement();
                writer.WriteEndElement();//Fuse  
            }
            #endregion Fuses

            #region LVCBs
            // Not mapped breakers take their DeviceID and most Property values from the PTW key,
            // then append the ETap value's trip properties as in the fully mapped section.
            foreach (KeyValuePair<PTWLVCB, ETapLVCB> kvp in lvcbsDictNM)
            {
                ETapLVCB etapValue = kvp.Value;
                PTWLVCB ptwKey = kvp.Key;
                writer.WriteStartElement("LVCB");
                writer.WriteAttributeString("Name", "DeviceID");
                writer.WriteAttributeString("Value", ptwKey.PtwDevID);
                // The ACDC and Standard Properties here carry a Name attribute and no Value
                // attribute.
                writer.WriteStartElement("Property");
                writer.WriteAttributeString("Name", "ACDC");
                writer.WriteEndElement();
                writer.WriteStartElement("Property");
                writer.WriteAttributeString("Name", "Standard");
                writer.WriteEndElement();
                writer.WriteStartElement("Property");
                writer.WriteAttributeString("Name", "TripMfr");
                writer.WriteAttributeString("Value", ptwKey.PtwMfr);
                writer.WriteEndElement();
                writer.WriteStartElement("Property");
                writer.WriteAttributeString("Name", "TripModel");
                writer.WriteAttributeString("Value", ptwKey.PtwModel);
                writer.WriteEndElement();
                writer.WriteStartElement("Property");
                writer.WriteAttributeString("Name", "kV");
                writer.WriteAttributeString("Value", ptwKey.PtwPlugSensor);
                writer.WriteEndElement();
                writer.WriteStartElement("Property");
                writer.WriteAttributeString("Name", "TripID");
                writer.WriteAttributeString("Value", ptwKey.PtwDevName);
                writer.WriteEndElement();
                writer.WriteStartElement("Property");
                writer.WriteAttributeString("Name", "TripRatingPlug");
                writer.WriteAttributeString("Value", ptwKey.PtwCurrentCarry);
                writer.WriteEndElement();

                // Trip property entries come from the ETap side of the pair; those with a null Key
                // are skipped, as in the fully mapped section.
                foreach (KeyValuePair<string, string> schemeltTrip in etapValue.TripProperty.Values)
                {
                    if (schemeltTrip.Key != null)
                    {
                        writer.WriteStartElement("Property");
                        writer.WriteAttributeString("Name", schemeltTrip.Key);
                        writer.WriteAttributeString("Value", schemeltTrip.Value);
                        writer.WriteEndElement();
                    }
                }
                writer.WriteEndElement();//Lvcb
            }
            #endregion LVCBs
            #region Relays
            // Not mapped relays are read only from the PTW key and are written as elements named
            // LVCB, with Properties for ACDC, Standard, TripMfr, TripModel, Function and
            // PtwLVCBRating.
            foreach (KeyValuePair<PTWRelay, ETapRelay> kvp in relaysDictNM)
            {
                PTWRelay ptwKey = kvp.Key;
                writer.WriteStartElement("LVCB");
                writer.WriteAttributeString("Name", "DeviceID");
                writer.WriteAttributeString("Value", ptwKey.PtwDevID);
                // As with not mapped breakers, the ACDC and Standard Properties have a Name and no
                // Value.
                writer.WriteStartElement("Property");
                writer.WriteAttributeString("Name", "ACDC");
                writer.WriteEndElement();
                writer.WriteStartElement("Property");
                writer.WriteAttributeString("Name", "Standard");
                writer.WriteEndElement();
                writer.WriteStartElement("Property");
                writer.WriteAttributeString("Name", "TripMfr");
                writer.WriteAttributeString("Value", ptwKey.PtwMfr);
                writer.WriteEndElement();
                writer.WriteStartElement("Property");
                writer.WriteAttributeString("Name", "TripModel");
                writer.WriteAttributeString("Value", ptwKey.PtwModel);
                writer.WriteEndElement();
                writer.WriteStartElement("Property");
                writer.WriteAttributeString("Name", "Function");
                writer.WriteAttributeString("Value", ptwKey.PtwFunction);
                writer.WriteEndElement();
                writer.WriteStartElement("Property");
                writer.WriteAttributeString("Name", "PtwLVCBRating");
                writer.WriteAttributeString("Value", ptwKey.PtwLVCBRating);
                writer.WriteEndElement();
                writer.WriteEndElement();//Lvcb
            }
            #endregion Relays
            // Closes NotMappedElement, the last of the three sections.
            writer.WriteEndElement();
            #endregion Not Mapped Element
            // Closes the SkmToEtapMapping root.
            writer.WriteEndElement();
            // Ends the document; no elements remain open at this point because every start above
            // has been matched.
            writer.WriteEndDocument();
            // Closing flushes the XML to disk and releases the file, though the field still refers
            // to the closed writer until CloseXmlFile sets it to null.
            writer.Close();
        }
    }
}

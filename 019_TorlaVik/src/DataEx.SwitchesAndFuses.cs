/*
 * Converts one mapped GIS record at a time into a device object (ETXFORM2W, ETSINGLESWITCH or
 * ETFUSE), works out its bus connections, phase and voltages, and returns the object's
 * PDERowExchange text, or an empty string when field mapping fails. The five Update methods share
 * one sequence: map the fields, stamp identifiers from m_ItemNum and m_GU.UniqueNum, fetch the
 * connection array from m_conres, then append an ETConnect to m_ConList. All but UpdateMNF also
 * write the resolved "Phase_..." string into m_htEquipPhaseList and m_htETAPIDPhaseList, and may
 * insert a "PA_" phase adapter between the from-bus and the device. UpdateSwitch, UpdateFuse and
 * UpdateDPD read the device's phase from m_htEquipPhaseList, so an entry for that ID must exist
 * before they run. Problems found along the way are written to m_XmlLog.
 */
namespace TorlaVik
{
    using TormeLia;
    using TELTERIX;
    using System;
    using System.Collections;

    public partial class DataEx
    {
        /// <summary>
        /// Builds the ETXFORM2W record. It takes its phase from the mapped data or the from-bus
        /// rather than from m_htEquipPhaseList, and it writes that phase under its to-bus key so
        /// later devices can read it. It then reconciles primary and secondary kV against the
        /// from-bus kV and fills fixed impedance and connection defaults.
        /// </summary>
        private string UpdateVReg(ArrayList NORRITIXFields, ArrayList FieldVals, string FClassID)
        {
            string str = "";
            ETXFORM2W bd = new ETXFORM2W();
            bd.CreateNameAndValArrays();
            bd.ValidateProps = true;
            bd.MappedFields = NORRITIXFields;
            // A non-empty result names the first column that could not be mapped. The record is
            // then dropped with an empty return before any phase table or m_ConList is touched.
            str = bd.MapData(NORRITIXFields, FieldVals);
            if (str.Length > 0)
            {
                this.m_XmlLog.AddItemNode(this.m_3PMsgs[1].Name, this.m_ItemNum, "FirstNotMappedColumn", str);
                return "";
            }
            bd.UserField7 = "ArcGIS";
            bd.OneLineDWG = (string)this.m_htFClassNameAndIDs[FClassID];
            bd.GUID_GIS = this.m_ItemNum;
            // IID and ExtRef share one fresh number from m_GU.UniqueNum. ID and GUID_GIS both
            // carry m_ItemNum, so the hashtable keys and ETConnect.MyID below use the item number.
            bd.IID = Convert.ToString(this.m_GU.UniqueNum);
            bd.ExtRef = bd.IID;
            bd.ID = this.m_ItemNum;
            // Only indices 0 (from), 1 and 3 (to) of this array are read, so it must hold at least
            // four entries. Index 0 may later be replaced by a phase adapter ID.
            string[] deviceConnections = this.m_conres.GetDeviceConnections(bd.ID);
            bd.FromBus = deviceConnections[0];
            bd.ToBus = deviceConnections[3];
            bd.SecondaryRegBusID = bd.ToBus;
            string fromPhase = this.GetFromPhase(deviceConnections[0]);
            string phase = bd.Phase;
            // When no phase was mapped but the from-bus has one, the phase is inferred from the
            // from-bus. m_IsphaseNull is set and a PhaseNotMapped entry is logged with the
            // from-bus phase.
            if (((phase == string.Empty) | (phase == "")) && ((fromPhase != string.Empty) & (fromPhase != "")))
            {
                phase = this.GetPhasePerExactPhase(fromPhase);
                m_IsphaseNull = true;
                this.m_XmlLog.AddItemNode(this.m_3PMsgs[27].Name, "PhaseNotMapped", bd.OneLineDWG + " " + this.m_ItemNum, string.Format("{0}", fromPhase));
            }
            phase = this.DetermineCorrectPhase(phase);
            string exactPhase = this.GetExactPhase(phase);
            // If no exact phase can be resolved, the device is treated as three-phase
            // ("Phase_ABC"). The phase-null flag is set and the default is logged.
            if ((exactPhase == string.Empty) | (exactPhase == ""))
            {
                exactPhase = "Phase_ABC";
                m_IsphaseNull = true;
                this.m_XmlLog.AddItemNode(this.m_3PMsgs[0x1a].Name, "NoPhaseDesignationSpecified", bd.OneLineDWG + " " + this.m_ItemNum, string.Format("{0}", exactPhase));
            }
            bd.Phase = this.GetPhase(phase);
            // Add throws on a duplicate key, so an existing entry is removed before re-adding.
            // Whichever device is processed last sets the phase stored for this to-bus and for its
            // own ID.
            if (!this.m_htEquipPhaseList.Contains(deviceConnections[3]))
            {
                this.m_htEquipPhaseList.Add(deviceConnections[3], exactPhase);
            }
            else
            {
                this.m_htEquipPhaseList.Remove(deviceConnections[3]);
                this.m_htEquipPhaseList.Add(deviceConnections[3], exactPhase);
            }
            if (!this.m_htEquipPhaseList.ContainsKey(bd.ID))
            {
                this.m_htEquipPhaseList.Add(bd.ID, exactPhase);
            }
            else
            {
                this.m_htEquipPhaseList.Remove(bd.ID);
                this.m_htEquipPhaseList.Add(bd.ID, exactPhase);
            }
            // A phase adapter is only considered when index 1 is "DummyBus" or the from element is
            // a known bus in m_arBusList. If the from-bus phase is unknown, it is taken to equal
            // the device's phase, which then never triggers an adapter.
            if ((deviceConnections[1] == "DummyBus") || this.m_arBusList.Contains(deviceConnections[0]))
            {
                if ((fromPhase == string.Empty) || (fromPhase == ""))
                {
                    fromPhase = exactPhase;
                }
                // Substring(6) strips the six-character "Phase_" prefix, e.g. "Phase_AB" becomes
                // "AB". Both strings must be at least six characters long or Substring throws.
                string s = exactPhase.Substring(6);
                string str6 = fromPhase.Substring(6);
                int length = s.Length;
                string str7 = "";
                string str8 = "";
                // "AC", "CA", "CB" and "BA" are not contiguous substrings of "ABC", so they are
                // split into two single letters for the Contains test. Every other value, such as
                // "AB", "BC" or "A", is tested whole.
                if (s == "CA" || s == "AC")
                {
                    str7 = "A";
                    str8 = "C";
                }
                else if (s == "CB")
                {
                    str7 = "B";
                    str8 = "C";
                }
                else if (s == "BA")
                {
                    str7 = "A";
                    str8 = "B";
                }
                else
                {
                    str7 = str8 = s;
                }
                // An adapter is needed when the device carries fewer phases than its from-bus and
                // all of its phases are present there. Example: device "Phase_CA" on bus
                // "Phase_ABC" gives s="CA", length 2 < 3, and "ABC" contains "A" and "C", so
                // adapter "PA_"+ID is created.
                if (((exactPhase != fromPhase) && (length < str6.Length)) && (str6.Contains(str7) && str6.Contains(str8)))
                {
                    string str10 = "";
                    str10 = "PA_" + bd.ID;
                    this.CreatePhaseAdapter(bd.ID, str10, bd.FromBus, phase, exactPhase);
                    // Rewriting index 0 makes the ETConnect below run from the adapter instead of
                    // the bus. bd.FromBus keeps the original bus ID.
                    deviceConnections[0] = str10;
                }
            }
            // str11 is the from-bus kV from m_htETAPIDkVList. It stays empty when there is no
            // from-bus or the bus has no kV entry.
            string str11 = string.Empty;
            if (((bd.FromBus.Length > 0) & (this.m_htETAPIDkVList.Contains(bd.FromBus) == true)))                
            {
                str11 = this.m_htETAPIDkVList[bd.FromBus].ToString();
            }
            // Any difference between the mapped PrimkV and the from-bus kV is only logged as
            // "PrimkV_FromBuskV" and does not stop processing; an empty str11 against a non-empty
            // PrimkV also counts.
            if (str11 != bd.PrimkV)
            {
                this.m_XmlLog.AddItemNode(this.m_3PMsgs[0x10].Name, this.m_ItemNum, "PrimkV_FromBuskV", string.Format("{0}_{1}", bd.PrimkV, str11));
            }
            double primkV = Convert.ToDouble(this.GetDevOpkV(bd.PrimkV, "XFMR", bd.ID));
            double num5 = Convert.ToDouble(this.GetDevOpkV(bd.PrimkV, "XFMR", bd.ID));
            double num6 = 0.0;
            if (str11 == "" || str11 == string.Empty || str11 == null)
                {
                    str11 = "0";
                }
            num6 = Convert.ToDouble(str11);
            // GetDevOpkV returning "0" means no operating kV for the device, so the bus kV stands
            // in. With both zero, primkV and num5 are 0.
            if (this.GetDevOpkV(bd.PrimkV, "XFMR", bd.ID) == "0")
            {
                primkV = Convert.ToDouble(str11);
            }
            else
            {
                primkV = Convert.ToDouble(this.GetDevOpkV(bd.PrimkV, "XFMR", bd.ID));
            }
            if (this.GetDevOpkV(bd.PrimkV, "XFMR", bd.ID) == "0")
            {
                num5 = Convert.ToDouble(str11);
            }
            else
            {
                num5 = Convert.ToDouble(this.GetDevOpkV(bd.PrimkV, "XFMR", bd.ID));
            }
            // Single-phase devices may have their kV rescaled against the bus kV. In every other
            // case PrimkV is replaced by the GetDevOpkV result; if that is "0", the bus kV (str11)
            // is used for both PrimkV and SeckV, and the substitution is logged.
            if ((exactPhase == "Phase_A") || (exactPhase == "Phase_B") || (exactPhase == "Phase_C"))
            {
                if (primkV < num6)
                {
                    double num7 = num6 / primkV;
                    // A bus-to-device kV ratio between 1.72 and 1.74 (near √3 ≈ 1.732) keeps the
                    // device kV as given. Example: bus 12.47 and device 7.2 give a ratio of 1.732,
                    // so 7.2 is kept.
                    if ((1.72 < num7) && (num7 < 1.74))
                    {
                        bd.PrimkV = this.GetDevOpkV(bd.PrimkV, "XFMR", bd.ID);
                        bd.SeckV = this.GetDevOpkV(bd.PrimkV, "XFMR", bd.ID);
                    }
                    else
                    {
                        // Otherwise both values are divided by √3. Example: device 12.47 under a
                        // 13.2 bus gives a ratio of about 1.06, so PrimkV and SeckV become about
                        // 7.2.
                        double num8 = primkV / Math.Sqrt(3.0);
                        bd.PrimkV = Convert.ToString(num8);
                        double num9 = num5 / Math.Sqrt(3.0);
                        bd.SeckV = Convert.ToString(num9);
                    }
                }
                else
                {
                    bd.PrimkV = this.GetDevOpkV(bd.PrimkV, "XFMR", bd.ID);
                    bd.SeckV = this.GetDevOpkV(bd.PrimkV, "XFMR", bd.ID);
                }
            }
            else if ((bd.PrimkV = this.GetDevOpkV(bd.PrimkV, "XFMR", bd.ID)) == "0")
            {
                string str9 = "";
                if ((bd.PrimkV = str11) == "0")
                {
                    str9 = "Both 'From kV' and 'To kV' are zero";
                }
                else
                {
                    str9 = str11;
                }
                bd.SeckV = bd.PrimkV;
                this.m_XmlLog.AddItemNode(this.m_3PMsgs[0x1d].Name, "FromkVUsedInstead", bd.OneLineDWG + ": " + bd.ID, string.Format("{0}", str9));
            }
            // To-buses whose ID starts with "DBus_" or that are in m_arBusList get this device's
            // ID and exact phase recorded through InsertIDPhaseToDBus.
            if (deviceConnections[3].StartsWith("DBus_") || this.m_arBusList.Contains(deviceConnections[3]))            
            {
                this.InsertIDPhaseToDBus(bd.ID, exactPhase, deviceConnections[3]);
            }
            float num = 0f;
            // An empty or blank AnsiMVA leaves num at 0. A non-numeric value makes float.Parse
            // throw.
            if (bd.AnsiMVA.Trim().Length > 0)
            {
                num = float.Parse(bd.AnsiMVA);
            }
            // MVAButton is "1" below 1000 MVA, including the empty case, and "0" at 1000 or above.
            // AnsiMaxMVA mirrors AnsiMVA either way.
            if (num < 1000f)
            {
                bd.MVAButton = Convert.ToString(1);
            }
            else
            {
                bd.MVAButton = Convert.ToString(0);
            }
            bd.AnsiMaxMVA = bd.AnsiMVA;
            // Empty or "0" kV on either side is logged as "PrimkV_SeckV" but the record is still
            // returned.
            if (((bd.PrimkV == string.Empty) || (bd.SeckV == string.Empty)) || (bd.PrimkV == "0" || bd.SeckV == "0"))
            {
                this.m_XmlLog.AddItemNode(this.m_3PMsgs[15].Name, this.m_ItemNum, "PrimkV_SeckV", string.Format("{0}_{1}", bd.PrimkV, bd.SeckV));
            }
            // Impedance is always set to these fixed values, and the zero-sequence values copy the
            // positive-sequence ones.
            bd.AnsiPosZ = "0.1";
            bd.AnsiPosXR = "50";
            bd.SecCheckBox = Convert.ToString(1);
            bd.AnsiZeroZ = bd.AnsiPosZ;
            bd.AnsiZeroXoverR = bd.AnsiPosXR;
            string str3;
            string str5;
            // GetXFORMCon returns the primary connection and, through out parameters, the
            // grounding type and a comment attached to the record. The secondary side is fixed at
            // "0" and "1".
            bd.PrimConnectionButton = this.GetXFORMCon(true, bd.PrimConnectionButton, out str3, out str5, true);
            bd.PrimGroundingType = str3;
            bd.AddComment(str5);
            bd.SecConnectionButton = Convert.ToString(0);
            bd.SecGroundingType = Convert.ToString(1);
            // m_htETAPIDPhaseList keeps one exact phase per device ID, overwriting any earlier
            // value.
            if (!this.m_htETAPIDPhaseList.Contains(bd.ID))
            {
                this.m_htETAPIDPhaseList.Add(bd.ID, exactPhase);
            }
            else
            {
                this.m_htETAPIDPhaseList.Remove(bd.ID);
                this.m_htETAPIDPhaseList.Add(bd.ID, exactPhase);
            }
            if (bd.MsgList.Length > 0)
            {
                this.m_XmlLog.AddItemNode(this.m_3PMsgs[6].Name, this.m_ItemNum, "InternalMessages", bd.MsgList);
            }
            ETConnect connect = new ETConnect();
            connect.MyID = bd.ID;
            connect.MyExtRef = bd.IID;
            connect.MyIID = bd.IID;
            connect.MyTag = this.m_GU.DevXMLTag(E_Num.XFORM2W);
            connect.FromID = this.m_GU.CXML(deviceConnections[0]);
            connect.To1ID = this.m_GU.CXML(deviceConnections[3]);
            this.m_ConList.Add(connect);
            // A connection whose from and to IDs match after m_GU.CXML conversion is still added,
            // but it is logged under the device ID.
            if (connect.FromID == connect.To1ID)
            {
                this.m_XmlLog.AddItemNode(this.m_3PMsgs[0x19].Name, bd.ID, "FromID", connect.FromID);
            }
            // The returned row text is taken after all property assignments, so every adjustment
            // above is included.
            return bd.PDERowExchange;
        }

        /// <summary>
        /// Maps a single switch the same way as UpdateSwitch but does no phase work: it touches
        /// neither phase table and never creates an adapter. It only sets voltage, endpoints and
        /// status before adding the connection.
        /// </summary>
        private string UpdateMNF(ArrayList NORRITIXFields, ArrayList FieldVals, string FClassID)
        {
            string str = "";
            ETSINGLESWITCH bd = new ETSINGLESWITCH();
            bd.CreateNameAndValArrays();
            bd.ValidateProps = true;
            bd.MappedFields = NORRITIXFields;
            str = bd.MapData(NORRITIXFields, FieldVals);
            if (str.Length > 0)
            {
                this.m_XmlLog.AddItemNode(this.m_3PMsgs[1].Name, this.m_ItemNum, "FirstNotMappedColumn", str);
                return "";
            }
            bd.UserField7 = "ArcGIS";
            bd.OneLineDWG = (string)this.m_htFClassNameAndIDs[FClassID];
            bd.GUID_GIS = this.m_ItemNum;
            bd.IID = Convert.ToString(this.m_GU.UniqueNum);
            bd.ExtRef = bd.IID;
            bd.ID = this.m_ItemNum;
            // GetDevOpkV replaces the mapped voltage using the "SWITCH" category and the device
            // ID.
            bd.Voltage = this.GetDevOpkV(bd.Voltage, "SWITCH", bd.ID);
            string[] deviceConnections = this.m_conres.GetDeviceConnections(bd.ID);
            bd.FromElement = deviceConnections[0];
            bd.ToElement = deviceConnections[3];
            // The mapped status value is converted through GetPdeStatus before the row text is
            // produced.
            bd.PdeStatus = this.GetPdeStatus(bd.PdeStatus);
            if (bd.MsgList.Length > 0)
            {
                this.m_XmlLog.AddItemNode(this.m_3PMsgs[6].Name, bd.ID, "InternalMessages", bd.MsgList);
            }
            ETConnect connect = new ETConnect();
            connect.MyID = bd.ID;
            connect.MyExtRef = bd.IID;
            connect.MyIID = bd.IID;
            connect.MyTag = this.m_GU.DevXMLTag(E_Num.SINGLESWITCH);
            connect.FromID = this.m_GU.CXML(deviceConnections[0]);
            connect.To1ID = this.m_GU.CXML(deviceConnections[3]);
            this.m_ConList.Add(connect);
            if (connect.FromID == connect.To1ID)
            {
                this.m_XmlLog.AddItemNode(this.m_3PMsgs[0x19].Name, bd.ID, "FromID", connect.FromID);
            }
            return bd.PDERowExchange;
        }

        /// <summary>
        /// Builds an ETSINGLESWITCH whose phase comes from the entry already stored for its ID in
        /// m_htEquipPhaseList, then follows the same adapter and connection steps as UpdateVReg.
        /// </summary>
        private string UpdateSwitch(ArrayList NORRITIXFields, ArrayList FieldVals, string FClassID)
        {
            string str = "";
            ETSINGLESWITCH bd = new ETSINGLESWITCH();
            bd.CreateNameAndValArrays();
            bd.ValidateProps = true;
            bd.MappedFields = NORRITIXFields;
            str = bd.MapData(NORRITIXFields, FieldVals);
            if (str.Length > 0)
            {
                this.m_XmlLog.AddItemNode(this.m_3PMsgs[1].Name, this.m_ItemNum, "FirstNotMappedColumn", str);
                return "";
            }
            bd.UserField7 = "ArcGIS";
            bd.OneLineDWG = (string)this.m_htFClassNameAndIDs[FClassID];
            bd.GUID_GIS = this.m_ItemNum;
            bd.IID = Convert.ToString(this.m_GU.UniqueNum);
            bd.ExtRef = bd.IID;
            bd.ID = this.m_ItemNum;
            bd.Voltage = this.GetDevOpkV(bd.Voltage, "SWITCH", bd.ID);
            string[] deviceConnections = this.m_conres.GetDeviceConnections(bd.ID);
            bd.FromElement = deviceConnections[0];
            bd.ToElement = deviceConnections[3];
            // The lookup must return a non-null value, so a phase entry for this ID must already
            // be stored; a missing key makes ToString throw. An empty stored phase defaults to
            // "Phase_ABC" and is logged.
            string str2 = this.m_htEquipPhaseList[bd.ID].ToString();
            if ((str2 == string.Empty) | (str2 == ""))
            {
                str2 = "Phase_ABC";
                m_IsphaseNull = true;
                this.m_XmlLog.AddItemNode(this.m_3PMsgs[0x1a].Name, "NoPhaseDesignationSpecified", bd.OneLineDWG + " " + this.m_ItemNum, string.Format("{0}", str2));
            }
            // This exactPhase holds GetPhasePerExactPhase(str2) and is passed as
            // CreatePhaseAdapter's fourth argument. str2 keeps the "Phase_..." form used for the
            // Substring tests and stored in the tables.
            string exactPhase = this.GetPhasePerExactPhase(str2);
            if (!this.m_htETAPIDPhaseList.Contains(deviceConnections[3]))
            {
                this.m_htETAPIDPhaseList.Add(deviceConnections[3], str2);
            }
            else
            {
                this.m_htEquipPhaseList.Remove(deviceConnections[3]);
                this.m_htEquipPhaseList.Add(deviceConnections[3], str2);
            }
            // Add throws on a duplicate key, so the existing entry is removed first and the
            // device's own phase ends up stored again under its ID.
            if (!this.m_htEquipPhaseList.ContainsKey(bd.ID))
            {
                this.m_htEquipPhaseList.Add(bd.ID, str2);
            }
            else
            {
                this.m_htEquipPhaseList.Remove(bd.ID);
                this.m_htEquipPhaseList.Add(bd.ID, str2);
            }
            // Same adapter test as in UpdateVReg: a switch carrying a subset of its from-bus
            // phases gets a "PA_"+ID adapter, and the connection is rerouted through it.
            if ((deviceConnections[1] == "DummyBus") || this.m_arBusList.Contains(deviceConnections[0]))
            {
                string str4 = this.GetFromPhase(deviceConnections[0]);
                if ((str4 == string.Empty) | (str4 == ""))
                {
                    str4 = str2;
                }
                string s = str2.Substring(6);
                string str6 = str4.Substring(6);
                int length = s.Length;
                string str7 = "";
                string str8 = "";
                if (s == "CA" || s == "AC")
                {
                    str7 = "A";
                    str8 = "C";
                }
                else if (s == "CB")
                {
                    str7 = "B";
                    str8 = "C";
                }
                else if (s == "BA")
                {
                    str7 = "A";
                    str8 = "B";
                }
                else
                {
                    str7 = str8 = s;
                }
                if (((str2 != str4) && (length < str6.Length))  && (str6.Contains(str7) && str6.Contains(str8)))
                {
                    string str9 = "";
                    str9 = "PA_" + bd.ID;
                    this.CreatePhaseAdapter(bd.ID, str9, deviceConnections[0], exactPhase, str2);
                    deviceConnections[0] = str9;
                }
            }
            // Status is resolved after the phase work; neither step reads the other's result.
            bd.PdeStatus = this.GetPdeStatus(bd.PdeStatus);
            if (!this.m_htETAPIDPhaseList.Contains(bd.ID))
            {
                this.m_htETAPIDPhaseList.Add(bd.ID, str2);
            }
            else
            {
                this.m_htETAPIDPhaseList.Remove(bd.ID);
                this.m_htETAPIDPhaseList.Add(bd.ID, str2);
            }
            if (bd.MsgList.Length > 0)
            {
                this.m_XmlLog.AddItemNode(this.m_3PMsgs[6].Name, bd.ID, "InternalMessages", bd.MsgList);
            }
            ETConnect connect = new ETConnect();
            connect.MyID = bd.ID;
            connect.MyExtRef = bd.IID;
            connect.MyIID = bd.IID;
            connect.MyTag = this.m_GU.DevXMLTag(E_Num.SINGLESWITCH);
            connect.FromID = this.m_GU.CXML(deviceConnections[0]);
            connect.To1ID = this.m_GU.CXML(deviceConnections[3]);
            // The from/to check runs before the connection is added here, but the connection is
            // added either way, as in the other methods.
            if (connect.FromID == connect.To1ID)
            {
                this.m_XmlLog.AddItemNode(this.m_3PMsgs[0x19].Name, bd.ID, "FromID", connect.FromID);
            }
            this.m_ConList.Add(connect);
            return bd.PDERowExchange;
        }

        /// <summary>
        /// Looks up the trimmed value in m_ldSwitchNominalVoltage and returns element 1 of the
        /// stored array as text. An unknown key returns "", and a null argument throws at Trim.
        /// </summary>
        private string GetSwitchNomkV(string esriVal)
        {
            Array array = (Array)this.m_ldSwitchNominalVoltage[esriVal.Trim()];
            if (array == null)
            {
                return "";
            }
            return Convert.ToString(array.GetValue(1));
        }

        /// <summary>
        /// Builds an ETFUSE in the same sequence as UpdateSwitch. The kV is resolved into MaxkV
        /// with the "FUSE" category, and the record uses the FUSE XML tag in its connection.
        /// </summary>
        private string UpdateFuse(ArrayList NORRITIXFields, ArrayList FieldVals, string FClassID)
        {
            string str = "";
            ETFUSE fuse = new ETFUSE();
            fuse.CreateNameAndValArrays();
            fuse.ValidateProps = true;
            fuse.MappedFields = NORRITIXFields;
            str = fuse.MapData(NORRITIXFields, FieldVals);
            if (str.Length > 0)
            {
                this.m_XmlLog.AddItemNode(this.m_3PMsgs[1].Name, this.m_ItemNum, "FirstNotMappedColumn", str);
                return "";
            }
            fuse.UserField7 = "ArcGIS";
            fuse.OneLineDWG = (string)this.m_htFClassNameAndIDs[FClassID];
            fuse.GUID_GIS = this.m_ItemNum;
            fuse.IID = Convert.ToString(this.m_GU.UniqueNum);
            fuse.ExtRef = fuse.IID;
            fuse.ID = this.m_ItemNum;
            // GetDevOpkV overwrites the mapped MaxkV before anything else reads it.
            fuse.MaxkV = this.GetDevOpkV(fuse.MaxkV, "FUSE", fuse.ID);
            string[] deviceConnections = this.m_conres.GetDeviceConnections(fuse.ID);
            fuse.FromElement = deviceConnections[0];
            fuse.ToElement = deviceConnections[3];
            // As in UpdateSwitch, a phase entry for this fuse ID must already exist in
            // m_htEquipPhaseList.
            string str2 = this.m_htEquipPhaseList[fuse.ID].ToString();
            if ((str2 == string.Empty) | (str2 == ""))
            {
                str2 = "Phase_ABC";
                m_IsphaseNull = true;
                this.m_XmlLog.AddItemNode(this.m_3PMsgs[0x1a].Name, "NoPhaseDesignationSpecified", fuse.OneLineDWG + " " + this.m_ItemNum, string.Format("{0}", str2));
            }
            string exactPhase = this.GetPhasePerExactPhase(str2);
            if (!this.m_htETAPIDPhaseList.Contains(deviceConnections[3]))
            {
                this.m_htETAPIDPhaseList.Add(deviceConnections[3], str2);
            }
            else
            {
                this.m_htEquipPhaseList.Remove(deviceConnections[3]);
                this.m_htEquipPhaseList.Add(deviceConnections[3], str2);
            }
            if (!this.m_htEquipPhaseList.ContainsKey(fuse.ID))
            {
                this.m_htEquipPhaseList.Add(fuse.ID, str2);
            }
            else
            {
                this.m_htEquipPhaseList.Remove(fuse.ID);
                this.m_htEquipPhaseList.Add(fuse.ID, str2);
            }
            // Same subset-of-phases adapter test as the switch methods. For example, a "Phase_B"
            // fuse fed from a "Phase_AB" bus gets adapter "PA_"+ID.
            if ((deviceConnections[1] == "DummyBus") || this.m_arBusList.Contains(deviceConnections[0]))
            {
                string str4 = this.GetFromPhase(deviceConnections[0]);
                if ((str4 == string.Empty) | (str4 == ""))
                {
                    str4 = str2;
                }
                string s = str2.Substring(6);
                string str6 = str4.Substring(6);
                int length = s.Length;
                string str7 = "";
                string str8 = "";
                if (s == "CA" || s=="AC")
                {
                    str7 = "A";
                    str8 = "C";
                }
                else if (s == "CB")
                {
                    str7 = "B";
                    str8 = "C";
                }
                else if (s == "BA")
                {
                    str7 = "A";
                    str8 = "B";
                }
                else
                {
                    str7 = str8 = s;
                }
                if (((str2 != str4) && (length < str6.Length))  && (str6.Contains(str7) && str6.Contains(str8)))
                {
                    string str9 = "";
                    str9 = "PA_" + fuse.ID;
                    this.CreatePhaseAdapter(fuse.ID, str9, deviceConnections[0], exactPhase, str2);
                    deviceConnections[0] = str9;
                }
            }
            // Records the fuse's exact phase in m_htETAPIDPhaseList, replacing any earlier value
            // for this ID.
            if (!this.m_htETAPIDPhaseList.Contains(fuse.ID))
            {
                this.m_htETAPIDPhaseList.Add(fuse.ID, str2);
            }
            else
            {
                this.m_htETAPIDPhaseList.Remove(fuse.ID);
                this.m_htETAPIDPhaseList.Add(fuse.ID, str2);
            }
            fuse.PdeStatus = this.GetPdeStatus(fuse.PdeStatus);
            if (fuse.MsgList.Length > 0)
            {
                this.m_XmlLog.AddItemNode(this.m_3PMsgs[6].Name, fuse.ID, "InternalMessages", fuse.MsgList);
            }
            ETConnect connect = new ETConnect();
            connect.MyID = fuse.ID;
            connect.MyExtRef = fuse.IID;
            connect.MyIID = fuse.IID;
            connect.MyTag = this.m_GU.DevXMLTag(E_Num.FUSE);
            connect.FromID = this.m_GU.CXML(deviceConnections[0]);
            connect.To1ID = this.m_GU.CXML(deviceConnections[3]);
            this.m_ConList.Add(connect);
            if (connect.FromID == connect.To1ID)
            {
                this.m_XmlLog.AddItemNode(this.m_3PMsgs[0x19].Name, fuse.ID, "FromID", connect.FromID);
            }
            return fuse.PDERowExchange;
        }

        /// <summary>
        /// When m_CheckVoltageCode is false, the value is treated as a key into
        /// m_ldOCPDNominalVoltage and element 1 of the stored array is returned, or "" if the key
        /// is unknown. When it is true, the input is returned unchanged.
        /// </summary>
        private string GetFuseNomkV(string esriVal, string element)
        {
            if (!this.m_CheckVoltageCode)
            {
                Array array = (Array)this.m_ldOCPDNominalVoltage[esriVal.Trim()];
                if (array == null)
                {
                    return "";
                }
                return Convert.ToString(array.GetValue(1));
            }
            return esriVal;
        }

        /// <summary>
        /// Builds an ETSINGLESWITCH for a record whose EquipDesc holds a numeric subtype code. It
        /// resolves phase and adapter like UpdateSwitch, but replaces existing phase-table entries
        /// only under the extra conditions below.
        /// </summary>
        private string UpdateDPD(ArrayList NORRITIXFields, ArrayList FieldVals, string FClassID)
        {
            string str = "";
            ETSINGLESWITCH bd = new ETSINGLESWITCH();
            bd.CreateNameAndValArrays();
            bd.ValidateProps = true;
            bd.MappedFields = NORRITIXFields;
            str = bd.MapData(NORRITIXFields, FieldVals);
            if (str.Length > 0)
            {
                this.m_XmlLog.AddItemNode(this.m_3PMsgs[1].Name, this.m_ItemNum, "FirstNotMappedColumn", str);
                return "";
            }
            bd.UserField7 = "ArcGIS";
            bd.OneLineDWG = (string)this.m_htFClassNameAndIDs[FClassID];
            // EquipDesc must parse as an integer or int.Parse throws. Converting the enum value to
            // text yields the member name, or the plain number when the code matches no member.
            bd.EquipDesc = Convert.ToString((AF_DPDSubTypeCD)int.Parse(bd.EquipDesc));
            bd.GUID_GIS = this.m_ItemNum;
            bd.IID = Convert.ToString(this.m_GU.UniqueNum);
            bd.ExtRef = bd.IID;
            bd.ID = this.m_ItemNum;
            bd.Voltage = this.GetDevOpkV(bd.Voltage, "SWITCH", bd.ID);
            string[] deviceConnections = this.m_conres.GetDeviceConnections(bd.ID);
            bd.FromElement = deviceConnections[0];
            bd.ToElement = deviceConnections[3];
            string str2 = this.m_htEquipPhaseList[bd.ID].ToString();
            if ((str2 == string.Empty) | (str2 == ""))
            {
                str2 = "Phase_ABC";
                m_IsphaseNull = true;
                this.m_XmlLog.AddItemNode(this.m_3PMsgs[0x1a].Name, "NoPhaseDesignationSpecified", bd.OneLineDWG + " " + this.m_ItemNum, string.Format("{0}", str2));
            }
            string exactPhase = this.GetPhasePerExactPhase(str2);
            // A missing to-bus entry is always added. An existing one is replaced only when no
            // entry in m_htEquipPhaseList already holds the same phase value.
            if (!this.m_htETAPIDPhaseList.Contains(deviceConnections[3]))
            {
                this.m_htETAPIDPhaseList.Add(deviceConnections[3], str2);
            }
            else if (!this.m_htEquipPhaseList.ContainsValue(str2))
            {
                this.m_htEquipPhaseList.Remove(deviceConnections[3]);
                this.m_htEquipPhaseList.Add(deviceConnections[3], str2);
            }
            // An existing ID entry is replaced only if str2 appears nowhere in the table or some
            // entry holds an empty string. Otherwise the stored phase is kept.
            if (!this.m_htEquipPhaseList.ContainsKey(bd.ID))
            {
                this.m_htEquipPhaseList.Add(bd.ID, str2);
            }
            else if (!this.m_htEquipPhaseList.ContainsValue(str2) || this.m_htEquipPhaseList.ContainsValue(string.Empty))
            {
                this.m_htEquipPhaseList.Remove(bd.ID);
                this.m_htEquipPhaseList.Add(bd.ID, str2);
            }
            // Same adapter test as the switch methods, using the phase resolved above for this
            // device.
            if ((deviceConnections[1] == "DummyBus") || this.m_arBusList.Contains(deviceConnections[0]))
            {
                string str4 = this.GetFromPhase(deviceConnections[0]);
                if ((str4 == string.Empty) | (str4 == ""))
                {
                    str4 = str2;
                }
                string s = str2.Substring(6);
                string str6 = str4.Substring(6);
                int length = s.Length;
                string str7 = "";
                string str8 = "";
                if (s == "CA" || s == "AC")
                {
                    str7 = "A";
                    str8 = "C";
                }
                else if (s == "CB")
                {
                    str7 = "B";
                    str8 = "C";
                }
                else if (s == "BA")
                {
                    str7 = "A";
                    str8 = "B";
                }
                else
                {
                    str7 = str8 = s;
                }
                if (((str2 != str4) && (length < str6.Length)) && (str6.Contains(str7) && str6.Contains(str8)))
                {
                    string str9 = "";
                    str9 = "PA_" + bd.ID;
                    this.CreatePhaseAdapter(bd.ID, str9, deviceConnections[0], exactPhase, str2);
                    deviceConnections[0] = str9;
                }
            }
            bd.PdeStatus = this.GetPdeStatus(bd.PdeStatus);
            if (bd.MsgList.Length > 0)
            {
                this.m_XmlLog.AddItemNode(this.m_3PMsgs[6].Name, bd.ID, "InternalMessages", bd.MsgList);
            }
            // Unlike the m_htEquipPhaseList updates above, this table's entry for the ID is always
            // overwritten with the current phase.
            if (!this.m_htETAPIDPhaseList.Contains(bd.ID))
            {
                this.m_htETAPIDPhaseList.Add(bd.ID, str2);
            }
            else
            {
                this.m_htETAPIDPhaseList.Remove(bd.ID);
                this.m_htETAPIDPhaseList.Add(bd.ID, str2);
            }
            ETConnect connect = new ETConnect();
            connect.MyID = bd.ID;
            connect.MyExtRef = bd.IID;
            connect.MyIID = bd.IID;
            connect.MyTag = this.m_GU.DevXMLTag(E_Num.SINGLESWITCH);
            connect.FromID = this.m_GU.CXML(deviceConnections[0]);
            connect.To1ID = this.m_GU.CXML(deviceConnections[3]);
            this.m_ConList.Add(connect);
            if (connect.FromID == connect.To1ID)
            {
                this.m_XmlLog.AddItemNode(this.m_3PMsgs[0x19].Name, bd.ID, "FromID", connect.FromID);
            }
            return bd.PDERowExchange;
        }
    }
}

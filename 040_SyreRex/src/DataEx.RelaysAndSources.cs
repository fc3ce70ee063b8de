/*
 * Converts mapped field values into exchange rows and connection records for protection relays,
 * current transformers, off-site power, drives, UPS units, chargers and harmonic filters, and
 * holds the unit and code conversions those converters use. Each Update method fills a device
 * object with MapData, takes its ID from m_htUniqueOIDEquipIDList by the mapped GUID_SPEL, draws a
 * fresh IID from m_GU.UniqueNum and hands a connection record to AddCon. Bus names come from
 * m_conres.GetDeviceConnections, where index 0 is the from side and index 3 the to side. Relay
 * ends in m_conres.FromToList are renamed to m_CTPREFIX plus the relay name, the same prefixed
 * name the CT builders give their transformer.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Data.OleDb;
using System.Data;

namespace SyreRex
{
    public partial class DataEx
    {
        #region Protection Relay
        /// <summary>
        /// Returns the relay's exchange row, or an empty string when mapping fails or an exception
        /// is caught; MapSuccess is true only on the full path. The relay's connection runs from a
        /// CT named m_CTPREFIX plus the relay ID, not from a bus.
        /// </summary>
        private string UpdateProtectionRelay(ArrayList ETAPFields, ArrayList FieldVals, out bool MapSuccess)
        {
            string MapField = "";
            TormeLia.ETUNIVERSALRELAY UNIV = new TormeLia.ETUNIVERSALRELAY();
            try
            {
                // The out parameter is set before anything can return, so the early return after a
                // failed mapping reports MapSuccess as false.
                MapSuccess = false;
                UNIV.CreateNameAndValArrays();
                UNIV.ValidateProps = true;
                UNIV.MappedFields = (ArrayList)ETAPFields;
                // MapData returns the first required column it could not map; an empty result
                // means every required field was filled.
                MapField = UNIV.MapData((ArrayList)ETAPFields, (ArrayList)FieldVals); //0002 mapping
                if (MapField.Length > 0)
                {
                    m_XmlLog.AddItemNode(m_3PMsgs[1].Name, m_ItemNum, "FirstNotMappedColumn", MapField);
                    return "";//can't map require field
                }

                UNIV.UserField7 = "SmartPlant";
                // Hashtable's indexer returns null for an unknown GUID, so ToString throws here
                // and the catch block reports the error and returns an empty string.
                UNIV.ID = m_htUniqueOIDEquipIDList[UNIV.GUID_SPEL].ToString();
                UNIV.IID = Convert.ToString(m_GU.UniqueNum);
                UNIV.ExtRef = UNIV.IID;
                // The mapped X location is moved by the relay shift, for example LocX 10 with
                // RelayShift 5 becomes 15, so the relay sits apart from its CT.
                UNIV.LocX = m_GU.CXmlString(m_GU.CXmlSingle(UNIV.LocX) + m_GU.CXmlSingle(m_Details.RelayShift));

                // Uses the same prefix plus name pattern as CreateCT and GetCTPDERow, so FromID
                // names the CT those methods produce for this relay.
                string CTName = string.Format("{0}{1}", m_CTPREFIX, UNIV.ID);

                TormeLia.ETConnect con = new TormeLia.ETConnect();
                con.MyID = UNIV.ID;
                con.MyExtRef = UNIV.IID;
                con.MyIID = UNIV.IID;
                con.MyTag = m_GU.DevXMLTag(TELTERIX.E_Num.norritixUNIVERSALRELAY);
                con.FromID = CTName;
                {
                    if (UNIV.MsgList.Length > 0)
                    {
                        m_XmlLog.AddItemNode(m_3PMsgs[12].Name, m_ItemNum, "InternalMessages", UNIV.MsgList);
                    }
                }

                // The connection is registered only after mapping has succeeded, so a rejected
                // relay adds no connection record.
                AddCon(con);
                con = null;
                MapSuccess = true;
                return UNIV.PDERowExchange;
            }
            catch (System.Exception ex)
            {
                // Any failure after mapping, such as a missing ID lookup or a bad number in LocX,
                // ends here with a message box and an empty row.
                MapSuccess = false;
                MessageBox.Show(string.Format("Unexpected error message: {0}. Data may not be transferred correctly.", ex.Message),
                    string.Format("{0}: UpdateProtectionRelay: {1}", m_AppName, m_ItemNum), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return string.Empty;
            }
        }
        #endregion

        #region Protection Relay Current Transformer
        /// <summary>
        /// Maps a current transformer the same way as the other Update methods, then fills a blank
        /// Standard from the project standard and reads its two buses from the connection resolver.
        /// </summary>
        private string UpdateCT(ArrayList ETAPFields, ArrayList FieldVals, out bool MapSuccess)
        {
            string MapField = "";
            TormeLia.ETCXFORM CT = new TormeLia.ETCXFORM();
            try
            {
                MapSuccess = false;
                CT.CreateNameAndValArrays();
                CT.ValidateProps = true;
                CT.MappedFields = (ArrayList)ETAPFields;
                MapField = CT.MapData((ArrayList)ETAPFields, (ArrayList)FieldVals); //0002 mapping
                if (MapField.Length > 0)
                {
                    m_XmlLog.AddItemNode(m_3PMsgs[1].Name, m_ItemNum, "FirstNotMappedColumn", MapField);
                    return "";//can't map require field
                }

                CT.UserField7 = "SmartPlant";
                CT.ID = m_htUniqueOIDEquipIDList[CT.GUID_SPEL].ToString();
                CT.IID = Convert.ToString(m_GU.UniqueNum);
                CT.ExtRef = CT.IID;

                // A blank Standard becomes the numeric code of ANSI when the project standard is
                // ANSI and of IEC for every other project standard.
                if (CT.Standard.Trim().Length == 0)
                {
                    if (m_GU.NORRITIXProjectStandard == TELTERIX.NortaNo.ElectricalStandards.ANSI)
                    {
                        CT.Standard = Convert.ToByte(TELTERIX.NortaNo.ElectricalStandards.ANSI).ToString();
                    }
                    else
                    {
                        CT.Standard = Convert.ToByte(TELTERIX.NortaNo.ElectricalStandards.IEC).ToString();
                    }
                }

                TormeLia.ETConnect con = new TormeLia.ETConnect();
                con.MyID = CT.ID;
                con.MyExtRef = CT.IID;
                con.MyIID = CT.IID;
                con.MyTag = m_GU.DevXMLTag(TELTERIX.E_Num.norritixCXFORM);
                // Index 0 is taken as the from bus and index 3 as the to bus; the CT stores the
                // same CXML-converted names as its connection record.
                string[] BusResults = m_conres.GetDeviceConnections(CT.ID);
                con.FromID = m_GU.CXML(BusResults[0]);
                con.To1ID = m_GU.CXML(BusResults[3]);
                CT.FromBus = con.FromID;
                CT.ToBus = con.To1ID;
                AddCon(con);
                con = null;
                MapSuccess = true;
                return CT.PDERowExchange;
            }
            catch (System.Exception ex)
            {
                MapSuccess = false;
                MessageBox.Show(string.Format("Unexpected error message: {0}. Data may not be transferred correctly.", ex.Message),
                    string.Format("{0}: UpdateCT: {1}", m_AppName, m_ItemNum), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return string.Empty;
            }
        }
        #endregion

        #region Relay Connections
        /// <summary>
        /// Walks only the ProtectionRelay table and rewrites each relay's connection ends to the CT
        /// name, one row at a time.
        /// </summary>
        private void UpdateRelayCons()
        {
            foreach (string dev in m_ExistingTables)
            {
                if (dev == ElementType.ProtectionRelay.ToString())
                {
                    foreach (DataRow drELEC in m_dsPD.Tables[dev].Rows)
                    {
                        try
                        {
                            // The name defaults to the column at m_CFs[1] and is replaced by the
                            // mapped equipment ID when the GUID column at m_CFs[0] has an entry.
                            string relExtref = drELEC[m_CFs[1].ExactName].ToString();
                            if (m_htUniqueOIDEquipIDList.Contains(drELEC[m_CFs[0].ExactName].ToString()))
                            {
                                relExtref = (string)m_htUniqueOIDEquipIDList[drELEC[m_CFs[0].ExactName].ToString()];
                            }

                            // Each row is handled on its own, so an exception on one relay does
                            // not stop the loop.
                            ReplaceRelayConsWithCTCons(drELEC[m_CFs[0].ExactName].ToString(), relExtref);
                        }
                        catch (Exception)
                        {
                            // On any exception the row is retried with the Name column in place of
                            // the m_CFs[1] column, again preferring the mapped equipment ID.
                            string relName = drELEC["Name"].ToString();
                            if (m_htUniqueOIDEquipIDList.Contains(drELEC[m_CFs[0].ExactName].ToString()))
                            {
                                relName = (string)m_htUniqueOIDEquipIDList[drELEC[m_CFs[0].ExactName].ToString()];
                            }

                            ReplaceRelayConsWithCTCons(drELEC[m_CFs[0].ExactName].ToString(), relName);
                        }
                    }
                }
            }
        }

        #endregion

        #region CT
        /// <summary>
        /// Builds a CT named m_CTPREFIX plus the relay name, writes its row straight to m_swPDC and
        /// returns that name.
        /// </summary>
        private string CreateCT(string RelayUID, string RelayName)
        {
            TormeLia.ETCXFORM CT = new TormeLia.ETCXFORM();
            CT.IID = Convert.ToString(m_GU.UniqueNum);
            CT.ExtRef = CT.IID;
            string CTName;
            CT.ID = CTName = string.Format("{0}{1}", m_CTPREFIX, RelayName);
            // ReferenceDWG holds the prefix plus the relay UID, keeping a link to the relay's GUID
            // alongside the name-based ID.
            CT.ReferenceDWG = string.Format("{0}{1}", m_CTPREFIX, RelayUID);


            if (CT.Standard.Trim().Length == 0)
            {
                if (m_GU.NORRITIXProjectStandard == TELTERIX.NortaNo.ElectricalStandards.ANSI)
                {
                    CT.Standard = Convert.ToByte(TELTERIX.NortaNo.ElectricalStandards.ANSI).ToString();
                }
                else
                {
                    CT.Standard = Convert.ToByte(TELTERIX.NortaNo.ElectricalStandards.IEC).ToString();
                }
            }

            TormeLia.ETConnect con = new TormeLia.ETConnect();
            con.MyID = CT.ID;
            con.MyExtRef = CT.IID;
            con.MyIID = CT.IID;
            con.MyTag = m_GU.DevXMLTag(TELTERIX.E_Num.norritixCXFORM);
            // The buses are looked up by the relay name, and To2ID points back at the relay so the
            // CT connects both buses and the relay.
            string[] BusResults = m_conres.GetDeviceConnections(RelayName);
            con.FromID = m_GU.CXML(BusResults[0]);
            con.To1ID = m_GU.CXML(BusResults[3]);
            con.To2ID = m_GU.CXML(RelayName);
            CT.FromBus = con.FromID;
            CT.ToBus = con.To1ID;

            // Writes PDERow to the stream here, while the other builders return PDERowExchange to
            // the caller.
            m_swPDC.WriteLine(CT.PDERow);
            AddCon(con);
            CT = null;
            con = null;
            return CTName;
        }

        /// <summary>
        /// Renames the relay end of each matching row in m_conres.FromToList to m_CTPREFIX plus
        /// RelayName; RelayUID is not read.
        /// </summary>
        private void ReplaceRelayConsWithCTCons(string RelayUID, string RelayName)
        {
            string sSearch;
            DataRow[] drFound;
            DataTable dt = m_conres.FromToList;

            // Single quotes are doubled for the DataTable filter syntax, so a name R'1 searches
            // for 'R''1'.
            sSearch = string.Format("From = '{0}' Or To = '{0}'", RelayName.Replace("'", "''"));
            drFound = dt.Select(sSearch);
            foreach (DataRow dr in drFound)
            {
                dr.BeginEdit();
                // Only one end is renamed per row: From is checked first, and To only when From
                // does not match.
                if (dr["From"].ToString() == RelayName)
                {
                    dr["From"] = string.Format("{0}{1}", m_CTPREFIX, RelayName);
                }
                else
                {
                    if (dr["To"].ToString() == RelayName)
                    {
                        dr["To"] = string.Format("{0}{1}", m_CTPREFIX, RelayName);
                    }
                    dr.EndEdit();
                    dr.AcceptChanges();
                }
            }
            // Commits every pending change on the table, including rows whose From end was
            // renamed.
            dt.AcceptChanges();
        }

        /// <summary>
        /// Builds the CT exchange row for the current item m_ItemNum, placing the CT between its
        /// two buses or on its equipment's position. There is no try block, so exceptions reach the
        /// caller.
        /// </summary>
        private string GetCTPDERow()
        {
            TormeLia.ETCXFORM CT = new TormeLia.ETCXFORM();
            string SP_ID = m_ItemNum;
            // When the item has no mapped equipment ID, the item number itself is used as the
            // equipment ID.
            object ETAPEquipmentId = m_htUniqueOIDEquipIDList[m_ItemNum];
            if (ETAPEquipmentId == null)
            {
                ETAPEquipmentId = SP_ID;
            }

            CT.IID = Convert.ToString(m_GU.UniqueNum);
            CT.ExtRef = CT.IID;
            // ID uses the equipment ID and GUID_SPEL the item number, each with m_CTPREFIX in
            // front.
            CT.ID = string.Format("{0}{1}", m_CTPREFIX, ETAPEquipmentId);
            CT.GUID_SPEL = string.Format("{0}{1}", m_CTPREFIX, SP_ID);

            
            if (CT.Standard.Trim().Length == 0)
            {
                if (m_GU.NORRITIXProjectStandard == TELTERIX.NortaNo.ElectricalStandards.ANSI)
                {
                    CT.Standard = Convert.ToByte(TELTERIX.NortaNo.ElectricalStandards.ANSI).ToString();
                }
                else
                {
                    CT.Standard = Convert.ToByte(TELTERIX.NortaNo.ElectricalStandards.IEC).ToString();
                }
            }


            TormeLia.ETConnect con = new TormeLia.ETConnect();
            con.MyID = CT.ID;
            con.MyExtRef = CT.IID;
            con.MyIID = CT.IID;
            con.MyTag = m_GU.DevXMLTag(TELTERIX.E_Num.norritixCXFORM);
            // Buses are looked up by the prefixed CT name, which the connection table holds for a
            // relay once ReplaceRelayConsWithCTCons has renamed its ends.
            string[] BusResults = m_conres.GetDeviceConnections(string.Format("{0}{1}", m_CTPREFIX, ETAPEquipmentId));
            
            
            con.FromID = m_GU.CXML(BusResults[0]); 
            con.To1ID = m_GU.CXML(BusResults[3]); 
            con.To2ID = m_GU.CXML(ETAPEquipmentId.ToString());
            CT.FromBus = con.FromID;
            CT.ToBus = con.To1ID;

            // The midpoint is used only when both bus positions are known; otherwise the CT takes
            // the equipment's own position.
            if ((m_htEquipPos[con.FromID] != null) && (m_htEquipPos[con.To1ID] != null))
            {
                Pos posFromBus, posToBus;
                posFromBus = (Pos)m_htEquipPos[con.FromID];
                posToBus = (Pos)m_htEquipPos[con.To1ID];
                // For example bus X1 values 100 and 300 give LocX 200, and -100 and -300 give 200
                // too because of Math.Abs.
                CT.LocX = m_GU.CXmlString(Math.Abs((posFromBus.X1 + posToBus.X1) / 2.0f));
                CT.LocY = m_GU.CXmlString(Math.Abs((posFromBus.Y1 + posToBus.Y1) / 2.0f));
            }
            else
            {
                // This branch reads the position stored under the equipment ID and uses its X1 and
                // Y1 directly.
                Pos posEquip = (Pos)m_htEquipPos[ETAPEquipmentId];
                CT.LocX = m_GU.CXmlString(posEquip.X1);
                CT.LocY = m_GU.CXmlString(posEquip.Y1);
            }

            AddCon(con);
            con = null;
            return CT.PDERowExchange;
        }

        //for require CT creation
        private bool CTRequired(ActionType action, string Table3P)
        {
            // A CT is needed only when a ProtectionRelay row is being added; every other action or
            // table returns false.
            if (action == ActionType.Add)
            {
                if (Table3P == ElementType.ProtectionRelay.ToString())
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        #endregion

        /// <summary>
        /// Maps an off-site power source, normalises its kV with GetkV and connects it to one bus;
        /// when that bus carries m_DBUSPREFIX, the bus's kV is set from this source with phase "0".
        /// </summary>
        private string UpdateOffSitePower(ArrayList ETAPFields, ArrayList FieldVals, out bool MapSuccess)
        {
            string MapField = "";
            TormeLia.ETUTIL OSP = new TormeLia.ETUTIL();
            try
            {
                MapSuccess = false;
                OSP.CreateNameAndValArrays();
                OSP.ValidateProps = true;
                OSP.MappedFields = (ArrayList)ETAPFields;
                MapField = OSP.MapData((ArrayList)ETAPFields, (ArrayList)FieldVals); //0002 mapping
                if (MapField.Length > 0)
                {
                    m_XmlLog.AddItemNode(m_3PMsgs[1].Name, m_ItemNum, "FirstNotMappedColumn", MapField);
                    return "";//can't map require field
                }

                OSP.UserField7 = "SmartPlant";
                OSP.ID = m_htUniqueOIDEquipIDList[OSP.GUID_SPEL].ToString();
                OSP.IID = Convert.ToString(m_GU.UniqueNum);
                OSP.ExtRef = OSP.IID;
                OSP.KV = GetkV(OSP.KV);

                TormeLia.ETConnect con = new TormeLia.ETConnect();
                con.MyID = OSP.ID;
                con.MyExtRef = OSP.IID;
                con.MyIID = OSP.IID;
                con.MyTag = m_GU.DevXMLTag(TELTERIX.E_Num.norritixUTIL);
                string[] BusResults = m_conres.GetDeviceConnections(OSP.ID);
                // Bus keeps the raw name from index 0 while the connection record stores its
                // CXML-converted form.
                OSP.Bus = BusResults[0];
                con.FromID = m_GU.CXML(BusResults[0]); 
                // The prefix test runs on the converted name, but UpdateDBuskVAndPhase receives
                // the raw bus name.
                if (con.FromID.StartsWith(m_DBUSPREFIX))
                {
                    UpdateDBuskVAndPhase(BusResults[0], OSP.KV, "0");
                }
            
                AddCon(con);
                
                if (OSP.MsgList.Length > 0)
                {
                    m_XmlLog.AddItemNode(m_3PMsgs[12].Name, m_ItemNum, "InternalMessages", OSP.MsgList);
                }
                
                con = null;
                MapSuccess = true;
                return OSP.PDERowExchange;
            }
            catch (System.Exception ex)
            {
                MapSuccess = false;
                MessageBox.Show(string.Format("Unexpected error message: {0}. Data may not be transferred correctly.", ex.Message),
                    string.Format("{0}: UpdateOffSitePower: {1}", m_AppName, m_ItemNum), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return string.Empty;
            }


        }

        /// <summary>
        /// Maps a variable frequency drive, normalises its input kV and connects it from its input
        /// bus to its output bus; only the input bus is updated when it carries m_DBUSPREFIX.
        /// </summary>
        private string UpdateVFD(ArrayList ETAPFields, ArrayList FieldVals, out bool MapSuccess)
        {
            string MapField = "";
            TormeLia.ETVFDRIVE VFD = new TormeLia.ETVFDRIVE();
            try
            {
                MapSuccess = false;
                VFD.CreateNameAndValArrays();
                VFD.ValidateProps = true;
                VFD.MappedFields = (ArrayList)ETAPFields;
                MapField = VFD.MapData((ArrayList)ETAPFields, (ArrayList)FieldVals); //0002 mapping
                if (MapField.Length > 0)
                {
                    m_XmlLog.AddItemNode(m_3PMsgs[1].Name, m_ItemNum, "FirstNotMappedColumn", MapField);
                    return "";//can't map require field
                }

                VFD.UserField7 = "SmartPlant";
                VFD.ID = m_htUniqueOIDEquipIDList[VFD.GUID_SPEL].ToString();
                VFD.IID = Convert.ToString(m_GU.UniqueNum);
                VFD.ExtRef = VFD.IID;
                VFD.InputkV = GetkV(VFD.InputkV);

                TormeLia.ETConnect con = new TormeLia.ETConnect();
                con.MyID = VFD.ID;
                con.MyExtRef = VFD.IID;
                con.MyIID = VFD.IID;
                con.MyTag = m_GU.DevXMLTag(TELTERIX.E_Num.norritixVFDRIVE);
                string[] BusResults = m_conres.GetDeviceConnections(VFD.ID);
                VFD.InputBus = BusResults[0];
                // From side is index 0 and to side index 3, as in the CT builders.
                con.FromID = m_GU.CXML(BusResults[0]);

                con.To1ID = m_GU.CXML(BusResults[3]);
                if (con.FromID.StartsWith(m_DBUSPREFIX))
                {
                    UpdateDBuskVAndPhase(BusResults[0], VFD.InputkV, "0");
                }

                AddCon(con);
                
                if (VFD.MsgList.Length > 0)
                {
                    m_XmlLog.AddItemNode(m_3PMsgs[12].Name, m_ItemNum, "InternalMessages", VFD.MsgList);
                }
                
                con = null;
                MapSuccess = true;
                return VFD.PDERowExchange;
            }
            catch (System.Exception ex)
            {
                MapSuccess = false;
                MessageBox.Show(string.Format("Unexpected error message: {0}. Data may not be transferred correctly.", ex.Message),
                    string.Format("{0}: UpdateOffSitePower: {1}", m_AppName, m_ItemNum), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return string.Empty;
            }
        }

        /// <summary>
        /// Maps a UPS with separate input and output kV plus kVA, and may update both buses: each
        /// side with the m_DBUSPREFIX prefix gets that side's kV and phase.
        /// </summary>
        private string UpdateUPS(ArrayList ETAPFields, ArrayList FieldVals, out bool MapSuccess)
        {
            string MapField = "";
            TormeLia.ETUPS UPS = new TormeLia.ETUPS();
            try
            {
                MapSuccess = false;
                UPS.CreateNameAndValArrays();
                UPS.ValidateProps = true;
                UPS.MappedFields = (ArrayList)ETAPFields;
                MapField = UPS.MapData((ArrayList)ETAPFields, (ArrayList)FieldVals); //0002 mapping
                if (MapField.Length > 0)
                {
                    m_XmlLog.AddItemNode(m_3PMsgs[1].Name, m_ItemNum, "FirstNotMappedColumn", MapField);
                    return "";//can't map require field
                }

                UPS.UserField7 = "SmartPlant";
                UPS.ID = m_htUniqueOIDEquipIDList[UPS.GUID_SPEL].ToString();
                UPS.IID = Convert.ToString(m_GU.UniqueNum);
                UPS.ExtRef = UPS.IID;
                UPS.InputkV = GetkV(UPS.InputkV);
                UPS.OutputkV = GetkV(UPS.OutputkV);
                // kVA passes through GetkVA after both kV values have been normalised.
                UPS.kVA = GetkVA(UPS.kVA);

                TormeLia.ETConnect con = new TormeLia.ETConnect();
                con.MyID = UPS.ID;
                con.MyExtRef = UPS.IID;
                con.MyIID = UPS.IID;
                con.MyTag = m_GU.DevXMLTag(TELTERIX.E_Num.norritixUPS);
                string[] BusResults = m_conres.GetDeviceConnections(UPS.ID);
                // InBusID and OutBusID keep the raw names from indexes 0 and 3, while the
                // connection record holds the converted names.
                UPS.InBusID = BusResults[0];
                con.FromID = m_GU.CXML(BusResults[0]);
                UPS.OutBusID = BusResults[3];

                con.To1ID = m_GU.CXML(BusResults[3]);
                if (con.FromID.StartsWith(m_DBUSPREFIX))
                {
                    UpdateDBuskVAndPhase(BusResults[0], UPS.InputkV, UPS.PhaseInput);
                }
                // The output bus is tested on its own, so a UPS can update one, both or neither of
                // its buses.
                if (con.To1ID.StartsWith(m_DBUSPREFIX))
                {
                    UpdateDBuskVAndPhase(BusResults[3], UPS.OutputkV, UPS.PhaseOutput);
                }

                AddCon(con);
                
                if (UPS.MsgList.Length > 0)
                {
                    m_XmlLog.AddItemNode(m_3PMsgs[12].Name, m_ItemNum, "InternalMessages", UPS.MsgList);
                }
                
                
                
                con = null;
                MapSuccess = true;
                return UPS.PDERowExchange;
            }
            catch (System.Exception ex)
            {
                MapSuccess = false;
                MessageBox.Show(string.Format("Unexpected error message: {0}. Data may not be transferred correctly.", ex.Message),
                    string.Format("{0}: UpdateOffSitePower: {1}", m_AppName, m_ItemNum), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return string.Empty;
            }
        }

        /// <summary>
        /// Maps a battery charger with kV and kVA normalised, connecting it from index 0 to index
        /// 3; only the from bus gets the kV update, with phase "0".
        /// </summary>
        private string UpdateCharger(ArrayList ETAPFields, ArrayList FieldVals, out bool MapSuccess)
        {
            string MapField = "";
            TormeLia.ETCHARGER CHGR = new TormeLia.ETCHARGER();
            try
            {
                MapSuccess = false;
                CHGR.CreateNameAndValArrays();
                CHGR.ValidateProps = true;
                CHGR.MappedFields = (ArrayList)ETAPFields;
                MapField = CHGR.MapData((ArrayList)ETAPFields, (ArrayList)FieldVals); //0002 mapping
                if (MapField.Length > 0)
                {
                    m_XmlLog.AddItemNode(m_3PMsgs[1].Name, m_ItemNum, "FirstNotMappedColumn", MapField);
                    return "";//can't map require field
                }

                CHGR.UserField7 = "SmartPlant";
                CHGR.ID = m_htUniqueOIDEquipIDList[CHGR.GUID_SPEL].ToString();
                CHGR.IID = Convert.ToString(m_GU.UniqueNum);
                CHGR.ExtRef = CHGR.IID;
                CHGR.KV = GetkV(CHGR.KV);
                CHGR.KVA = GetkVA(CHGR.KVA);

                TormeLia.ETConnect con = new TormeLia.ETConnect();
                con.MyID = CHGR.ID;
                con.MyExtRef = CHGR.IID;
                con.MyIID = CHGR.IID;
                con.MyTag = m_GU.DevXMLTag(TELTERIX.E_Num.norritixCHARGER);
                string[] BusResults = m_conres.GetDeviceConnections(CHGR.ID);
                CHGR.Bus = BusResults[0];
                con.FromID = m_GU.CXML(BusResults[0]); 

                con.To1ID = m_GU.CXML(BusResults[3]); 

                if (con.FromID.StartsWith(m_DBUSPREFIX))
                {
                    UpdateDBuskVAndPhase(BusResults[0], CHGR.KV, "0");
                }
            
                AddCon(con);
                
                if (CHGR.MsgList.Length > 0)
                {
                    m_XmlLog.AddItemNode(m_3PMsgs[12].Name, m_ItemNum, "InternalMessages", CHGR.MsgList);
                }
                
                con = null;
                MapSuccess = true;
                return CHGR.PDERowExchange;
            }
            catch (System.Exception ex)
            {
                MapSuccess = false;
                MessageBox.Show(string.Format("Unexpected error message: {0}. Data may not be transferred correctly.", ex.Message),
                    string.Format("{0}: UpdateOffSitePower: {1}", m_AppName, m_ItemNum), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return string.Empty;
            }
        }

        /// <summary>
        /// Maps a harmonic filter, which connects to a single bus from index 0 and receives no kV
        /// conversion or bus update.
        /// </summary>
        private string UpdateHarmFilter(ArrayList ETAPFields, ArrayList FieldVals, out bool MapSuccess)
        {
            string MapField = "";
            TormeLia.ETHARMFILTER HFILTER = new TormeLia.ETHARMFILTER();
            try
            {
                MapSuccess = false;
                HFILTER.CreateNameAndValArrays();
                HFILTER.ValidateProps = true;
                HFILTER.MappedFields = (ArrayList)ETAPFields;
                MapField = HFILTER.MapData((ArrayList)ETAPFields, (ArrayList)FieldVals); //0002 mapping
                
                if (MapField.Length > 0)
                {
                    m_XmlLog.AddItemNode(m_3PMsgs[1].Name, m_ItemNum, "FirstNotMappedColumn", MapField);
                    return "";//can't map require field
                }

                HFILTER.UserField7 = "SmartPlant";
                HFILTER.ID = m_htUniqueOIDEquipIDList[HFILTER.GUID_SPEL].ToString();
                HFILTER.IID = Convert.ToString(m_GU.UniqueNum);
                HFILTER.ExtRef = HFILTER.IID;

                TormeLia.ETConnect con = new TormeLia.ETConnect();
                con.MyID = HFILTER.ID;
                con.MyExtRef = HFILTER.IID;
                con.MyIID = HFILTER.IID;
                con.MyTag = m_GU.DevXMLTag(TELTERIX.E_Num.norritixHARMFILTER);
                string[] BusResults = m_conres.GetDeviceConnections(HFILTER.ID);
                HFILTER.Bus = BusResults[0];
                con.FromID = m_GU.CXML(BusResults[0]);
                
                AddCon(con);

                if (HFILTER.MsgList.Length > 0)
                {
                    m_XmlLog.AddItemNode(m_3PMsgs[12].Name, m_ItemNum, "InternalMessages", HFILTER.MsgList);
                }



                con = null;
                MapSuccess = true;
                return HFILTER.PDERowExchange;
            }
            catch (System.Exception ex)
            {
                MapSuccess = false;
                MessageBox.Show(string.Format("Unexpected error message: {0}. Data may not be transferred correctly.", ex.Message),
                    string.Format("{0}: UpdateOffSitePower: {1}", m_AppName, m_ItemNum), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return string.Empty;
            }
        }

        /// <summary>
        /// Derives impedance magnitude and X/R from reactance and resistance strings; both blank
        /// gives two empty strings, one blank is read as zero.
        /// </summary>
        private void GetZAndXOverR(string X, string R, out string Z, out string X_Over_R)
        {
            if ((X.Trim().Length == 0) && (R.Trim().Length == 0))
            {
                Z = "";
                X_Over_R = "";
                return;
            }
            double dblX = 0, dblR = 0, dblZ = 0, dblXoverR = 0;
            // Blank values count as zero here, so X "4" with R blank gives Z "4" and an empty X/R.
            dblX = X.Trim().Length > 0 ? m_GU.CXmlDouble(X) : 0;
            dblR = R.Trim().Length > 0 ? m_GU.CXmlDouble(R) : 0;

            // Z is the length of R plus jX, for example X 4 and R 3 give Z 5.
            dblZ = Math.Sqrt(dblR * dblR + dblX * dblX);
            Z = m_GU.CXmlString(dblZ);

            // X/R is left empty unless R is positive, so zero or negative resistance never
            // divides; X 4 and R 3 give about 1.333.
            if (dblR > 0)
            {
                dblXoverR = dblX / dblR;
                X_Over_R = m_GU.CXmlString(dblXoverR);
            }
            else
            {
                X_Over_R = "";
            }
        }

        /// <summary>
        /// Turns a winding connection text into the numeric code of the winding enum; matching
        /// ignores case and surrounding spaces.
        /// </summary>
        private string GetWdgConnection(string SPELConnection)
        {
            SPELConnection = SPELConnection.Trim().ToUpper();
            if (SPELConnection.Length == 0) return "";
            
            // STAR and WYE both give the star code and DELTA the delta code.
            switch (SPELConnection)
            {
                case "STAR":
                    return Convert.ToString((int)TELTERIX.XFORMWdgCons.XWC_Star);
                case "WYE":
                    return Convert.ToString((int)TELTERIX.XFORMWdgCons.XWC_Star);
                case "DELTA":
                    return Convert.ToString((int)TELTERIX.XFORMWdgCons.XWC_Delta);
            }
            // Any other non-blank text is logged under message 22 with the ConnectionType label
            // and yields an empty string.
            m_XmlLog.AddItemNode(m_3PMsgs[22].Name, m_ItemNum, "ConnectionType", SPELConnection);
            return "";
        }

        /// <summary>
        /// Maps an operating mode text to a status name, ignoring case and surrounding spaces;
        /// unknown or blank text becomes Continuous.
        /// </summary>
        private string GetStatus(string SPELOperatingMode)
        {
            SPELOperatingMode = SPELOperatingMode.Trim().ToUpper();
            string status = "";
            switch (SPELOperatingMode)
            {
                case "CONTINUOUS":
                    status = TELTERIX.PdeStatusOptions.Continuous.ToString();
                    break;
                case "INTERMITTENT":
                    status = TELTERIX.PdeStatusOptions.Intermittent.ToString();
                    break;
                case "SPARE":
                    status = TELTERIX.PdeStatusOptions.Spare.ToString();
                    break;
                case "STANDBY":
                    // STANDBY has no status of its own and is stored as Spare.
                    status = TELTERIX.PdeStatusOptions.Spare.ToString();
                    break;
                // Unrecognised modes fall back to Continuous, so they pass the check below and are
                // not logged.
                default:
                    status = TELTERIX.PdeStatusOptions.Continuous.ToString();
                    break;
            }
            // Only the Intermittent and Spare results are logged, and the item is still imported.
            if (status != TELTERIX.PdeStatusOptions.Continuous.ToString())
            {
                //add to log but still is imported
                m_XmlLog.AddItemNode(m_3PMsgs[20].Name, m_ItemNum, "Status or OperatingMode", SPELOperatingMode);
            }
            return status;
        }

        /// <summary>
        /// Returns reactive power from apparent and real power, for example kVA 5 and kW 4 give 3,
        /// formatted with precision 3.
        /// </summary>
        private string Calculatekvar(string kVA, string kW)
        {
            try
            {
                double VA;
                double W;
                double Var;

                VA = m_GU.CXmlDouble(kVA);
                W = m_GU.CXmlDouble(kW);
                //calculate
                //VA2=W2+VAr2
                Var = Math.Sqrt(Math.Pow(VA, 2) - Math.Pow(W, 2));
                // When kW exceeds kVA, Math.Sqrt returns NaN instead of throwing, so that value
                // reaches CXmlString and the catch does not apply.
                return m_GU.CXmlString(Var, 3);
            }
            catch (Exception)
            {
                // Any exception, such as from a conversion, yields the fixed text "0.000".
                return "0.000";
            }
        }

        /// <summary>
        /// Turns a per-unit value into a percent string; blank input gives an empty string.
        /// </summary>
        private string GetPercent(string SPELPerUnit)
        {
            double dInt;
            try
            {
                SPELPerUnit = SPELPerUnit.Trim();
                if (SPELPerUnit.Length == 0)
                {
                    return "";
                }
                else
                {
                    dInt = m_GU.CXmlDouble(SPELPerUnit);
                    // For example 0.85 per unit becomes 85, formatted with precision 3.
                    dInt = (dInt * 100);
                    return m_GU.CXmlString(dInt, 3);
                }
            }
            catch (System.FormatException)
            {
                // Only FormatException is caught; it is logged under message 16 with the failed
                // text and the result is "0.000".
                m_XmlLog.AddItemNode(m_3PMsgs[16].Name, m_ItemNum, "FailedDoubleParse", SPELPerUnit);
                return "0.000";
            }
        }

        /// <summary>
        /// Converts amperes to kiloamperes, for example 1250 gives 1.25 formatted with precision 3;
        /// empty input gives an empty string, and input is not trimmed before conversion.
        /// </summary>
        private string GetkA(string Amp)
        {
            if (Amp.Length == 0) return "";
            double dbl = m_GU.CXmlDouble(Amp);
            dbl = dbl / 1000.0;
            return m_GU.CXmlString(dbl, 3);
        }

    }
}

/*
 * Turns motor relay report rows into universal relay records and fits each relay's CT fields to
 * the CTs and relays it is connected to in the XML one-line data. ImportMtrRelay walks the
 * MtrRelay table, fills the relay from the row and from the library accessor, and calls
 * SetRelayCTInputs. SetRelayCTInputs counts connected CTs, existing relay inputs and cascaded
 * relays, maps those counts to a case number with DetermineCaseNumToSetRelayCTParams, and then
 * sets or clears the relay's CT fields or modifies the connected CT. GetRelayProps,
 * GetPickupRange, GetRelayPickupMult and GetRangeFromPickup look up catalog properties and match
 * pickup ranges. All of them share class state: the m_conMap connection, the m_XmlFromPS document,
 * the m_XmlLog message log, the m_ChangeCmds and m_LayoutCmds command buffers, and the
 * m_UpdateCTRatio switch.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Text;
using System.Windows.Forms;
using System.Collections;
using System.Xml;

namespace TCCConvert {
    public partial class DataEx {
        #region Relay
        /// <summary>
        /// Looks up the OCR catalog rows whose manufacturer, model and curve type match row columns
        /// 1–3 with spaces removed. It decodes binary column 3 of the result and returns it split
        /// on '|'. It returns null on an exception or when nothing matches. Each call opens and
        /// closes m_conMap itself, so the connection must be closed on entry; if it is already
        /// open, Open throws and the catch reports the error.
        /// </summary>
        private string[] GetRelayProps( DataRow r ) {
            string Sql;
            string[] Props;
            int JunkID;
            string MapInfo;
            Byte[] JunkBytes;
            OleDbDataReader dr;
            OleDbCommand cmd;
            string WhereClause;

            try {
                MapInfo = String.Empty;

                // This text only labels log entries; the query itself uses the parameters below.
                WhereClause = String.Format("PP_MFR = '{0}' AND PP_Model = '{1}' AND PP_CurveType = '{2}'",
                    r[1].ToString().Replace(" ", ""),
                    r[2].ToString().Replace(" ", ""),
                    r[3].ToString().Replace(" ", ""));

                // OleDb binds '?' placeholders by position, not by name, so the three AddWithValue
                // calls must stay in this order.
                Sql = "SELECT * FROM [OCR] WHERE (PP_MFR = ? AND PP_Model = ? AND PP_CurveType = ?)";
                cmd = new OleDbCommand(Sql, m_conMap);
                cmd.Parameters.AddWithValue("@PP_MFR", r[1].ToString().Replace(" ", ""));
                cmd.Parameters.AddWithValue("@PP_Model", r[2].ToString().Replace(" ", ""));
                cmd.Parameters.AddWithValue("@PP_CurveType", r[3].ToString().Replace(" ", ""));
                m_conMap.Open();

                dr = cmd.ExecuteReader();

                JunkBytes = null;

            } catch (Exception e) {
                // On failure the user is told and the connection is closed only if Open succeeded,
                // so a later call can open it again.
                System.Windows.Forms.MessageBox.Show(String.Format("Unexpected error message: {0}\r\n\r\nAll elements may not be created.",
                   e.Message), String.Format("{0}: GetRelayProps", m_AppName), MessageBoxButtons.OK, MessageBoxIcon.Error);
                if (m_conMap.State == System.Data.ConnectionState.Open)
                    m_conMap.Close();
                return null;
            }
            // No catalog match: the miss is logged with the key values, and the row is skipped by
            // returning null.
            if (!dr.HasRows) {
                m_XmlLog.AddItemNode(m_3PMsgs[3].Name, r[0].ToString(), 
                    "PowerPlot_Params",
                    WhereClause);
                dr.Close();
                m_conMap.Close();
                return null;
            }
            else {
                // iCount lets the first row pass without a duplicate check, because Props is still
                // null until one row has been decoded.
                int iCount = 0;
                Props = null;
                
                while (dr.Read()) {
                    if (iCount > 0) {
                        // Two rows can match an MELNETOR 121 lookup; the loop stops early only when the
                        // row already read is the 121G model for a .25-6.3 range or the 121F model
                        // for a .5-8 range, so that row's props are kept. The && and || here group
                        // as two separate MELNETOR conditions joined by OR.
                        if ((r[1].ToString().Trim().ToUpper() == "MELNETOR") && (r[2].ToString().Trim() == "121") && (r[5].ToString().Trim().Replace(" ", "") == ".25-6.3") && (Props[1] == "121G") || (r[1].ToString().Trim().ToUpper() == "MELNETOR") && (r[2].ToString().Trim() == "121") && (r[5].ToString().Trim().Replace(" ", "") == ".5-8") && (Props[1] == "121F")) {
                            break;
                        }
                        else {
                            // Every extra matching row that is not the special case gets its own
                            // duplicate-match log entry, and the loop goes on to read it.
                            m_XmlLog.AddItemNode(m_3PMsgs[4].Name, r[0].ToString(), 
                                "PowerPlot_Params",
                                WhereClause);
                        }
                    }

                    JunkBytes = null;

                    // Calling GetBytes with a null buffer returns the field's full byte length,
                    // which sizes the array for the real read that follows.
                    JunkID = (int)dr.GetBytes(3, 0/* little wordy, but need to get the sized length */, JunkBytes, 0, 0);
                    JunkBytes = new byte[JunkID];

                    /* now get the data */
                    dr.GetBytes(3, 0, JunkBytes, 0, JunkID);
                    // Props is overwritten on each row, so the props of the last row read are
                    // returned unless the break above kept an earlier one.
                    MapInfo = DecodeSTARRef(JunkBytes);

                    Props = MapInfo.Split('|');
                    iCount++;
                }
                // The reader is closed before the connection because the connection cannot be
                // closed for reuse while a reader is still attached.
                dr.Close();
                m_conMap.Close();
                cmd.Dispose();
                cmd = null;

                return Props;
            }
        }
        /// <summary>
        /// Maps a device tap range string such as "0.5-2.5" to "Index;Text" of the library pickup
        /// range whose scaled Min and Max equal both ends exactly. For example, with StarPkupMult
        /// 0.01 a library range 50–250 matches "0.5-2.5". If no range matches, a log entry is added
        /// and the range that contains the tap value is used instead. An empty or undashed TapRange
        /// returns an empty string.
        /// </summary>
        private string GetPickupRange(Object TapRange, DraleLix.IRelayPickupInfoCollection pkupRanges, Object Tap, float StarPkupMult) {
            /* 
             * TapRange will be in the form XX.XX-YY.YY if the Tap Range exists on the device, otherwise empty
             * psLib range will be in the form XX.XX-YY.YY where XX.XX < YY.YY and it's the index to pickup range pkupRanges
             * Tap will be the tap selection which must be within the TapRange
             */
            string sRet;
            string[] tr;
            string sTap = Tap.ToString();

            sRet = TapRange.ToString();
            if (sRet.Trim().Length == 0) {
                return String.Empty;
            }

            // A string with no '-' gives a single element and is rejected below, before tr[1] is
            // read.
            tr = sRet.Split('-');

            if (tr.Length < 2) {
                return String.Empty;
            }

            foreach (DraleLix.IRelayPickupInfo r in pkupRanges) {
                // XmlConvert parses with the invariant culture, so the decimal point is always
                // '.'; unparsable ends throw to the caller.
                if ((r.PkupsRange.Min * StarPkupMult == XmlConvert.ToSingle(tr[0])) && (r.PkupsRange.Max * StarPkupMult == XmlConvert.ToSingle(tr[1]))) {
                    sRet = String.Format("{0};{1}", r.Index, r.PkupRangeText);
                    return sRet;
                }
            }
            // didn't pass valid range, get specific range for the tap
            m_XmlLog.AddItemNode(m_3PMsgs[22].Name, m_XmlLog.ItemID, 
                "PowerPlot_TapRange", TapRange.ToString());
            // Falls back to containment of the tap value, which may still return an empty string
            // if no range contains it.
            return GetRangeFromPickup(sTap, pkupRanges, StarPkupMult);
        }
        /// <summary>
        /// Returns the factor that library pickup values are multiplied by before being compared
        /// with report values. It is 0.01 for the listed manufacturer and model pairs when For50 is
        /// false and 1 when it is true. The CDG group returns 0.01 either way, and every other
        /// device returns 1.
        /// </summary>
        private float GetRelayPickupMult(DraleLix.CManagedLibAccOCR urLib, bool For50) {
            if (urLib.mfr == "Fuji Electric") {
                if (urLib.model == "F-MPC60A") {
                    if (!For50) {
                        return 0.01f;
                    }
                    else {
                        return 1f;
                    }
                }
            }
            if (urLib.mfr == "GE Multilin") {
                if (urLib.model == "565" || urLib.model == "575" || urLib.model == "735/737") {
                    if (!For50) {
                        return 0.01f;
                    }
                    else {
                        return 1f;
                    }
                }
            }
            if (urLib.mfr == "GEC") {
                if (urLib.model == "CDG11/21/31" || urLib.model == "CDG13/23/33" || urLib.model == "CDG14/24/34") {
                    return 0.01f;
                }
            }
            if (urLib.mfr == "GEC") {
                if (urLib.model == "CDD24" || urLib.model == "CDD23" || urLib.model == "CDD21") {
                    if (!For50) {
                        return 0.01f;
                    }
                    else {
                        return 1f;
                    }
                }
            }
            if (urLib.mfr == "Mitsubishi") {
                if (urLib.model == "COC1-20-M1" || urLib.model == "COC2-20-M1" || urLib.model == "COC3-20-M1" ||
                     urLib.model == "COC4-10-M3" || urLib.model == "COC4-20-M1") {
                    if (!For50) {
                        return 0.01f;
                    }
                    else {
                        return 1f;
                    }
                }
            }

            // Any manufacturer or model not listed above keeps the library values unscaled.
            return 1f;
        }
        /// <summary>
        /// Fills the relay's CT input, phase, ground and sensitive ground fields. A relay that is
        /// new to the model just gets Prim and Sec everywhere. An existing relay is classified by
        /// its connections, and the resulting case decides which fields are copied from the
        /// existing node, set from Prim and Sec, cleared, or left alone. Cases 5–8 also rewrite the
        /// connected CT through ModifyExistingCT, and only when m_UpdateCTRatio is set.
        /// </summary>
        private void SetRelayCTInputs(XmlNode norritixDev, string Prim, string Sec, ref TormeLia.ETUNIVERSALRELAY ur, byte ctInputs, bool DevExists, bool IsMotorRelay) {
            XmlNode CTs;
            int NumOfCTs, ExistingInputs, NumOfCascaded;
            int CaseNumCTConfig;

            // With no existing node there are no connections to inspect, so every CT slot takes
            // the report ratio.
            if (!DevExists) {
                ur.CTInputPrim = ur.CTPhasePrim = Prim;
                ur.CTInputSec = ur.CTPhaseSec = Sec;
                ur.CTGroundPrim = ur.CTSenGrdPrim = Prim;
                ur.CTGroundSec = ur.CTSenGrdSec = Sec;
                return;
            }
            else {
                // These three counts must be taken before the case is chosen; CTs is set only when
                // exactly one CT is connected, and cases 5–8 rely on it.
                NumOfCTs = NumOfCTsConnectedToRelay(norritixDev, out CTs);
                ExistingInputs = ExistingRelayInputs(norritixDev);
                NumOfCascaded = NumOfCascadedRelays(norritixDev, NumOfCTs, IsMotorRelay, Prim, Sec);
                // -1 means the cascaded relays disagree on ratio or cannot be found, so the
                // relay's CT fields are left untouched.
                if (NumOfCascaded == -1) {
                    return;
                }

                CaseNumCTConfig = DetermineCaseNumToSetRelayCTParams(NumOfCTs, ExistingInputs, ctInputs, NumOfCascaded);

                switch (CaseNumCTConfig) {
                    // Case 1: several CTs are connected, the node has phase inputs and the library
                    // relay has one CT input, so the phase reference moves to the input slot and
                    // the other slots are emptied.
                    case 1:
                        ur.CTInputGID = norritixDev.Attributes["CTPhaseGID"].Value;
                        ur.CTInputIID = norritixDev.Attributes["CTPhaseIID"].Value;
                        ur.CTInputPrim = norritixDev.Attributes["CTPhasePrim"].Value;
                        ur.CTInputSec = norritixDev.Attributes["CTPhaseSec"].Value;

                        ur.CTPhaseGID = ur.CTGroundGID = ur.CTSenGrdGID = String.Empty;
                        ur.CTPhaseIID = ur.CTGroundIID = ur.CTSenGrdIID = String.Empty;
                        ur.CTPhasePrim = ur.CTGroundPrim = ur.CTSenGrdPrim = String.Empty;
                        ur.CTPhaseSec = ur.CTGroundSec = ur.CTSenGrdSec = String.Empty;
                        break;

                    // Case 3: several CTs are connected and the node uses the single input slot,
                    // while the library relay has several inputs, so the CT referenced by
                    // CTInputIID moves into the phase slot.
                    case 3:
                        /* Phase CT */
                        XmlNode tempCT;

                        tempCT = GetCT(norritixDev);
                        if (tempCT == null) {
                            System.Windows.Forms.MessageBox.Show("Unable to determine Input CT in Case 3",
                                                String.Format("{0}: SetRelayInputs", m_AppName), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        else {
                            // A CT of Type "1" is left as it is, and the relay is not changed
                            // either.
                            if (tempCT.Attributes["Type"].Value.Trim() == "1") {
                                return;
                            }

                            ur.CTPhaseGID = "2182873089";
                            ur.CTPhaseIID = tempCT.Attributes["IID"].Value.Trim();
                            ur.CTPhasePrim = tempCT.Attributes["Prim"].Value.Trim();
                            ur.CTPhaseSec = tempCT.Attributes["Sec"].Value.Trim();
                            ur.CTInputGID = ur.CTInputIID = ur.CTInputPrim = ur.CTInputSec = String.Empty;
                        }
                        break;

                    // Case 5: one connected CT, a phase-style existing node and a single-input
                    // library relay; the CT is rewritten to Prim/Sec and its reference moves to
                    // the input slot.
                    case 5:
                        if (!m_UpdateCTRatio) {
                            break;
                        }
                        ModifyExistingCT(norritixDev, Prim, Sec, IsMotorRelay, CTs);

                        ur.CTInputGID = norritixDev.Attributes["CTPhaseGID"].Value;
                        ur.CTInputIID = norritixDev.Attributes["CTPhaseIID"].Value;
                        ur.CTInputPrim = Prim;
                        ur.CTInputSec = Sec;

                        ur.CTPhaseGID = ur.CTGroundGID = ur.CTSenGrdGID = String.Empty;
                        ur.CTPhaseIID = ur.CTGroundIID = ur.CTSenGrdIID = String.Empty;
                        ur.CTPhasePrim = ur.CTGroundPrim = ur.CTSenGrdPrim = String.Empty;
                        ur.CTPhaseSec = ur.CTGroundSec = ur.CTSenGrdSec = String.Empty;
                        break;

                    // Case 6: one CT and a single existing input on both sides, so only the ratio
                    // is updated and the CT identity stays.
                    case 6:
                        if (!m_UpdateCTRatio) {
                            break;
                        }
                        ModifyExistingCT(norritixDev, Prim, Sec, IsMotorRelay, CTs);
                        ur.CTInputPrim = Prim;
                        ur.CTInputSec = Sec;
                        break;

                    // Case 7: one CT, phase-style node, multi-input library relay; the input slot
                    // is cleared and the phase, ground and sensitive ground slots take the new
                    // ratio.
                    case 7:
                        if (!m_UpdateCTRatio) {
                            break;
                        }
                        ModifyExistingCT(norritixDev, Prim, Sec, IsMotorRelay, CTs);
                        ur.CTInputPrim = ur.CTInputSec = ur.CTInputGID = ur.CTInputIID = String.Empty;
                        ur.CTPhasePrim = ur.CTGroundPrim = ur.CTSenGrdPrim = Prim;
                        ur.CTPhaseSec = ur.CTGroundSec = ur.CTSenGrdSec = Sec;
                        break;

                    // Case 8: one CT, single-input node, multi-input library relay; the input
                    // reference moves to the phase slot unless the CT is Type "1". CTs must not be
                    // null here.
                    case 8:
                        if (!m_UpdateCTRatio) {
                            break;
                        }

                        if (CTs.Attributes["Type"].Value.Trim() == "1") {
                            break;
                        }
                        ModifyExistingCT(norritixDev, Prim, Sec, IsMotorRelay, CTs);

                        ur.CTPhaseGID = norritixDev.Attributes["CTInputGID"].Value;
                        ur.CTPhaseIID = norritixDev.Attributes["CTInputIID"].Value;
                        ur.CTPhasePrim = Prim;
                        ur.CTPhaseSec = Sec;

                        ur.CTInputGID = ur.CTInputIID = ur.CTInputPrim = ur.CTInputSec = String.Empty;
                        break;

                    // Cases 9–12 have no connected CT, so only ratios are written: single-input
                    // relays (10, 11) use the input slot and multi-input relays (9, 12) use the
                    // phase group.
                    case 9:
                        ur.CTPhasePrim = ur.CTGroundPrim = ur.CTSenGrdPrim = Prim;
                        ur.CTPhaseSec = ur.CTGroundSec = ur.CTSenGrdSec = Sec;
                        ur.CTInputPrim = ur.CTInputSec = String.Empty;
                        break;

                    case 10:
                        ur.CTInputPrim = Prim;
                        ur.CTInputSec = Sec;
                        ur.CTPhasePrim = ur.CTGroundPrim = ur.CTSenGrdPrim = String.Empty;
                        ur.CTPhaseSec = ur.CTGroundSec = ur.CTSenGrdSec = String.Empty;
                        break;

                    case 11:
                        ur.CTInputPrim = Prim;
                        ur.CTInputSec = Sec;
                        ur.CTPhasePrim = ur.CTGroundPrim = ur.CTSenGrdPrim = String.Empty;
                        ur.CTPhaseSec = ur.CTGroundSec = ur.CTSenGrdSec = String.Empty;
                        break;

                    case 12:
                        ur.CTPhasePrim = ur.CTGroundPrim = ur.CTSenGrdPrim = Prim;
                        ur.CTPhaseSec = ur.CTGroundSec = ur.CTSenGrdSec = Sec;
                        ur.CTInputPrim = ur.CTInputSec = String.Empty;
                        break;

                    // Cases 13 and 14 come from cascaded relays; only the existing CT reference is
                    // moved between the input and phase slots, and ratios are kept.
                    case 13:
                        ur.CTInputGID = norritixDev.Attributes["CTPhaseGID"].Value;
                        ur.CTInputIID = norritixDev.Attributes["CTPhaseIID"].Value;
                        break;

                    case 14:
                        ur.CTPhaseGID = norritixDev.Attributes["CTInputGID"].Value;
                        ur.CTPhaseIID = norritixDev.Attributes["CTInputIID"].Value;
                        break;

                    // Cases 2, 4, 15 and 16 already agree between the node and the library, so
                    // nothing changes.
                    case 2:
                        break;
                    case 4:
                        break;
                    case 15:
                        break;
                    case 16:
                        break;

                    // The -1 that DetermineCaseNumToSetRelayCTParams returns for unsupported
                    // combinations lands here and is reported to the user.
                    default:
                        System.Windows.Forms.MessageBox.Show(String.Format("Unexpected Case Number while determining CT inputs for relay {0}!", ur.ID),
                                                String.Format("{0}: SetRelayCTInputs", m_AppName), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }

            }

        }
        /// <summary>
        /// Classifies a relay from four counts into the case numbers that SetRelayCTInputs switches
        /// on. Cascaded relays are checked first, then more than one connected CT, then exactly
        /// one, then none. Any ctInputs other than 1, including 0, counts as multi-input except in
        /// the cascaded branch. For example, 1 CT, 2 existing inputs and ctInputs 1 gives case 5.
        /// </summary>
        private int DetermineCaseNumToSetRelayCTParams(int NumOfConCTs, int NumOfExistingInputs, byte ctInputs, int NumOfCascadedRelays) {
            int CaseNum = 0;
            // When a relay is cascaded, the CTs drawn on the diagram are ignored; only the
            // existing inputs and the library input count are compared.
            if (NumOfCascadedRelays > 0) {  // if relay is connected to other relays.
                /* set the CT according to relay, ignore all other CTs on diagram */
                if ((NumOfExistingInputs > 1) || (NumOfExistingInputs == 0)) {
                    if (ctInputs == 1) {
                        CaseNum = 13;
                        return CaseNum;
                    }
                }

                if ((NumOfExistingInputs == 1) || (NumOfExistingInputs == 0)) {
                    if (ctInputs > 1) {
                        CaseNum = 14;
                        return CaseNum;
                    }
                }

                // For the 0–2 values that ExistingRelayInputs yields, -1 is reached in this branch
                // only when ctInputs is 0.
                if ((NumOfExistingInputs == 1) && (ctInputs == 1)) {
                    CaseNum = 15;                   // do nothing
                }
                else if ((NumOfExistingInputs > 1) && (ctInputs > 1)) {
                    CaseNum = 16;                   // do nothing
                }
                else {
                    CaseNum = -1;                   // error
                }
            }
            else if (NumOfConCTs > 1) {             // more than 1 CT connected to the relay
                // The multiple-CT notice is logged only when CT ratios would be updated.
                if (m_UpdateCTRatio) {
                    m_XmlLog.AddItemNode(m_3PMsgs[63].Name, m_XmlLog.ItemID, String.Empty, String.Empty);
                }

                if (NumOfExistingInputs > 1) {
                    if (ctInputs == 1) {
                        CaseNum = 1;
                    }
                    else {
                        CaseNum = 2;
                    }
                }
                else if (NumOfExistingInputs == 1) {
                    if (ctInputs == 1) {
                        CaseNum = 4;
                    }
                    else {
                        CaseNum = 3;
                    }
                }
                else {
                    CaseNum = -1;
                }
            }
            else if (NumOfConCTs == 1) {
                // One CT but no existing inputs is treated as an error (-1) rather than guessed.
                if (NumOfExistingInputs > 1) {
                    if (ctInputs == 1) {
                        CaseNum = 5;
                    }
                    else {
                        CaseNum = 7;
                    }
                }
                else if (NumOfExistingInputs == 1) {
                    if (ctInputs == 1) {
                        CaseNum = 6;
                    }
                    else {
                        CaseNum = 8;
                    }
                }
                else {  // NumOfExistingInputs == 0
                    CaseNum = -1;
                }
            }
            else { // NumOfConCTs == 0;
                // With no connected CT, any existing input (1 or 2) is grouped together; ctInputs
                // 1 gives 10 and otherwise 9, and with no inputs the cases are 11 and 12.
                if (NumOfExistingInputs >= 1) {
                    if (ctInputs == 1) {
                        CaseNum = 10;
                    }
                    else {
                        CaseNum = 9;
                    }
                }
                else {
                    if (ctInputs == 1) {
                        CaseNum = 11;
                    }
                    else {
                        CaseNum = 12;
                    }
                }
            }

            return CaseNum;
        }
        /// <summary>
        /// Finds the CT element whose IID equals the relay's CTInputIID. It returns null for a null
        /// relay or an IID of "0", and it shows a message and returns null when no such CT is in
        /// m_XmlFromPS.
        /// </summary>
        private XmlNode GetCT(XmlNode relay) {
            if (relay == null) {
                return null;
            }
            string sql, xmlTag;
            string Ref;

            Ref = relay.Attributes["CTInputIID"].Value;

            if (Ref == "0") {
                return null;
            }

            // The CT tag name comes from m_GU, so the XPath matches whatever element name the
            // document uses for CTs.
            xmlTag = m_GU.DevXMLTag(TELTERIX.E_Num.norritixCXFORM);
            sql = String.Format("//{0}[@IID = '{1}']", xmlTag, Ref);
            XmlNode ctNode = null;
            ctNode = m_XmlFromPS.SelectSingleNode(sql);
            if (ctNode == null) {
                System.Windows.Forms.MessageBox.Show(String.Format("Unexpected error - Unable to find CT with IID {0}\r\n\r\nAll elements may not be created.", Ref),
                    String.Format("{0}: GetCT", m_AppName), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
            return ctNode;
        }
        /// <summary>
        /// Returns how many relays are cascaded with this one and share its ratio (1 or 2). It
        /// returns 0 when there is no cascade, or when a cascade cannot be checked but a CT is
        /// connected. It returns -1 when ratios differ or the cascade cannot be resolved without a
        /// CT. Neighbours are found through CONNECT nodes and looked up by ID in the report table
        /// that matches IsMotorRelay.
        /// </summary>
        private int NumOfCascadedRelays(XmlNode relay, int NumOfConCTs, bool IsMotorRelay, string pp_r1_Prim, string pp_r1_Sec) {
            if (relay == null) {
                return 0;
            }

            string sql;
            string str;
            string xmlTag;
            string ID = relay.Attributes["ID"].Value;

            XmlNodeList cascadedRelays;
            ArrayList r2GIDs;
            DataTable dt;
            DataRow[] drs, drs2;
            bool NonRelayElmExists = false;
            /* Xpath Strings */
            string XPelm = m_GU.DevXMLTag(TELTERIX.E_Num.norritixMULTIMETER);
            string XPtrn = m_GU.DevXMLTag(TELTERIX.E_Num.norritixXFORM2W);
            /* Xpath Strings */
            string NextPrim = String.Empty;
            string NextSec = String.Empty;

            // An ID containing a double quote is wrapped in single quotes so that the XPath
            // literal stays well formed; otherwise double quotes are used.
            if (ID.IndexOf("\"") >= 0) {
                sql = String.Format("//CONNECT[(@ToID='{0}') or (@FromID='{0}')]", ID);
            }
            else {
                sql = String.Format("//CONNECT[(@ToID=\"{0}\") or (@FromID=\"{0}\")]", ID);
            }
            cascadedRelays = m_XmlFromPS.SelectNodes(sql);

            r2GIDs = new ArrayList();

            // For each connection, the far end is the side whose ID is not this relay's, so "To"
            // or "From" picks which attributes to read.
            for (int cnt = 0; cnt < cascadedRelays.Count; cnt++) {
                /* Other element's IDs are available in both From*** and To*** */
                if (cascadedRelays[cnt].Attributes["FromID"].Value == ID) {
                    xmlTag = "To";
                }
                else {
                    xmlTag = "From";
                }

                // A neighbour with the same element name as this relay is counted as a cascaded
                // relay; a multimeter or two-winding transformer only sets the flag.
                if (cascadedRelays[cnt].Attributes[String.Format("{0}Element", xmlTag)].Value == relay.Name) {
                    r2GIDs.Add(cascadedRelays[cnt].Attributes[String.Format("{0}ID", xmlTag)].Value);
                }
                else if (cascadedRelays[cnt].Attributes[String.Format("{0}Element", xmlTag)].Value == XPelm || cascadedRelays[cnt].Attributes[String.Format("{0}Element", xmlTag)].Value == XPtrn) {
                    NonRelayElmExists = true;
                }
            }
            r2GIDs.TrimToSize();

            /* this relay has cascaded relays or other element */
            if ((r2GIDs.Count >0) || (NonRelayElmExists)) {
                // The cascade notice is logged once per relay when either kind of neighbour exists
                // and ratios are being updated.
                if (m_UpdateCTRatio) {
                    m_XmlLog.AddItemNode(m_3PMsgs[64].Name, m_XmlLog.ItemID, String.Empty, String.Empty);
                }
            }

            // Exactly one cascaded relay: its report row gives the ratio to compare with the ratio
            // passed in.
            if (r2GIDs.Count == 1) {
                if (!IsMotorRelay) {
                    dt = m_dsPPReps.Tables[PPElements.Relay.ToString()];
                }
                else {
                    dt = m_dsPPReps.Tables[PPElements.MtrRelay.ToString()];
                }

                sql = String.Format("ID = '{0}'", r2GIDs[0]);
                drs = dt.Select(sql);

                // If the neighbour has no report row and no CT is connected, the cascade cannot be
                // resolved, so it is logged and -1 stops SetRelayCTInputs.
                if (drs.Length == 0) {      // second relay is not available in PowerPlot Report
                    if (NumOfConCTs >= 1) {
                        return 0;
                    }
                    else {
                        m_XmlLog.AddItemNode(m_3PMsgs[60].Name, m_XmlLog.ItemID, 
                            "Cascaded_Relay_ID", r2GIDs[0].ToString());
                        return -1;
                    }
                }
                else {
                    // Relay rows store the CT in column 4, which GetCTPrimAndSec splits; motor
                    // relay rows use column 3 as primary with a secondary of "1", the same way
                    // ImportMtrRelay builds Prim and Sec.
                    if (!IsMotorRelay) {
                        GetCTPrimAndSec(drs[0][4], out NextPrim, out NextSec);
                    }
                    else {
                        /* no CT, assume X and Y for both */
                        NextPrim = drs[0][3].ToString();
                        NextSec = "1";
                    }

                    // Ratios are compared as trimmed strings, so "100" and "100.0" count as
                    // different.
                    if ((pp_r1_Prim.Trim() == NextPrim.Trim()) && (pp_r1_Sec.Trim() == NextSec.Trim())) {
                        return 1;
                    }
                    else {
                        return -1;
                    }
                }
            }
            else if (r2GIDs.Count == 2) {
                // Two cascaded relays: both must have report rows and both ratios must equal this
                // relay's for the result to be 2.
                if (!IsMotorRelay) {
                    dt = m_dsPPReps.Tables[PPElements.Relay.ToString()];
                }
                else {
                    dt = m_dsPPReps.Tables[PPElements.MtrRelay.ToString()];
                }

                sql = String.Format("ID = '{0}'", r2GIDs[0]);
                drs = dt.Select(sql);

                sql = String.Format("ID = '{0}'", r2GIDs[1]);
                drs2 = dt.Select(sql);

                if ((drs.Length == 0) || (drs2.Length == 0)) {      // second relay is not available in PowerPlot Report
                    if (NumOfConCTs >= 1) {
                        return 0;
                    }
                    else {
                        return -1;
                    }
                }
                else {
                    if (!IsMotorRelay) {
                        GetCTPrimAndSec(drs[0][4], out NextPrim, out NextSec);
                        // str and sql are reused here to hold the second neighbour's primary and
                        // secondary.
                        GetCTPrimAndSec(drs2[0][4], out str, out sql);
                    }
                    else {
                        /* no CT, assume X and Y for both */
                        NextPrim = drs[0][3].ToString();
                        NextSec = "1";

                        str = drs2[0][3].ToString();
                        sql = "1";
                    }

                    if ((pp_r1_Prim.Trim() == NextPrim.Trim()) && (pp_r1_Sec.Trim() == NextSec.Trim()) && (pp_r1_Prim.Trim() == str.Trim()) && (pp_r1_Sec.Trim() == sql.Trim())) {
                        return 2;
                    }
                    else {
                        return -1;
                    }
                }
            }
            else {
                // With three or more cascaded relays, or none, only the non-relay flag and the CT
                // count decide between 0 and -1.
                if (NonRelayElmExists) {
                    if (NumOfConCTs >= 1) {
                        return 0;
                    }
                    else {
                        return -1;
                    }
                }
                else {
                    return 0;
                }
            }
        }
        /// <summary>
        /// Counts CONNECT nodes that link this relay to a CT element. For exactly one link it also
        /// returns that CT's node through conCT. For more than one link the count is returned and
        /// conCT stays null, and conCT can also be null if the CT's ID is not found.
        /// </summary>
        private int NumOfCTsConnectedToRelay(XmlNode relay, out XmlNode conCT) {
            conCT = null;
            if (relay == null) {
                return 0;
            }

            string ctTag = m_GU.DevXMLTag(TELTERIX.E_Num.norritixCXFORM);
            string xmlTag;
            string ID = relay.Attributes["ID"].Value;
            string sql;

            // The same quoting rule as in NumOfCascadedRelays keeps an ID containing a double
            // quote inside a single-quoted XPath literal.
            if (ID.IndexOf("\"") >= 0) {
                sql = String.Format("//CONNECT[(@FromElement='{0}' and @ToID='{1}') or (@ToElement='{0}' and @FromID='{1}')]", ctTag, ID);
            }
            else {
                sql = String.Format("//CONNECT[(@FromElement='{0}' and @ToID=\"{1}\") or (@ToElement='{0}' and @FromID=\"{1}\")]", ctTag, ID);
            }

            XmlNodeList relays = m_XmlFromPS.SelectNodes(sql);

            if (relays.Count > 1) {
                return relays.Count;
            }
            else if (relays.Count == 1) { // find the CT, there can be only one
                // The CT may sit on either end of the connection, so its ID is read from whichever
                // side names the CT tag.
                if (relays[0].Attributes["FromElement"].Value == ctTag) {
                    xmlTag = relays[0].Attributes["FromID"].Value;
                }
                else {
                    xmlTag = relays[0].Attributes["ToID"].Value;
                }

                if (xmlTag.IndexOf("\"") >= 0) {
                    sql = String.Format("//{0}[@ID = '{1}']", ctTag, xmlTag);
                }
                else {
                    sql = String.Format("//{0}[@ID = \"{1}\"]", ctTag, xmlTag);
                }
                conCT = m_XmlFromPS.SelectSingleNode(sql);
                return 1;
            }
            else {
                return 0;
            }
        }
        /// <summary>
        /// Returns 2 when the node has phase-side CT data, 1 when it has only input-side data, and
        /// 0 when it has neither. IIDs are checked before ratios, and an empty value or "0" counts
        /// as absent. For example, CTPhaseIID "0" with CTInputIID "57" gives 1.
        /// </summary>
        private int ExistingRelayInputs(XmlNode norritixDev) {
            if (norritixDev == null) {
                return 0;
            }

            int Existing = 0;
            // A phase IID wins even if input fields are also filled, because the checks stop at
            // the first match.
            if (norritixDev.Attributes["CTPhaseIID"].Value.Trim() != String.Empty && norritixDev.Attributes["CTPhaseIID"].Value.Trim() != "0") {
                Existing = 2;
            }
            else if (norritixDev.Attributes["CTInputIID"].Value.Trim() != String.Empty && norritixDev.Attributes["CTInputIID"].Value.Trim() != "0") {
                Existing = 1;
            }
            else if (norritixDev.Attributes["CTPhasePrim"].Value.Trim() != String.Empty && norritixDev.Attributes["CTPhasePrim"].Value.Trim() != "0") {
                Existing = 2;
            }
            else if (norritixDev.Attributes["CTInputPrim"].Value.Trim() != String.Empty && norritixDev.Attributes["CTInputPrim"].Value.Trim() != "0") {
                Existing = 1;
            }

            return Existing;
        }
        /// <summary>
        /// Queues a Modify command that sets the given CT's primary to Prim and, in most cases, its
        /// secondary to Sec. It returns false only when there is no CT; it returns true even when
        /// m_UpdateCTRatio is off and nothing is queued.
        /// </summary>
        private bool ModifyExistingCT(XmlNode relay, string Prim, string Sec, bool IsMotorRelay, XmlNode ctExisting) {
            if (ctExisting == null) {
                return false;
            }
            if (m_UpdateCTRatio) {
                string ID = ctExisting.Attributes["ID"].Value;
                string SecExisting;
                TormeLia.ETCXFORM ct = new TormeLia.ETCXFORM();
                ct.ID = ID;
                ct.PdeAction = TELTERIX.PdeActionType.Modify.ToString();
                ct.Prim = Prim;
                // For a motor relay an existing non-zero secondary is kept and the choice is
                // logged; it is replaced only when blank or zero.
                if (IsMotorRelay) {
                    SecExisting = ctExisting.Attributes["Sec"].Value;
                    if (SecExisting.Trim().Length == 0) {
                        ct.Sec = Sec;
                        m_XmlLog.AddItemNode(m_3PMsgs[36].Name, m_XmlLog.ItemID, String.Empty, String.Empty);
                    }
                    else {
                        // A secondary that is not a number makes ToSingle throw, which propagates
                        // to the caller.
                        float f = XmlConvert.ToSingle(SecExisting.Trim());
                        if (f == 0) {
                            ct.Sec = Sec;
                            m_XmlLog.AddItemNode(m_3PMsgs[36].Name, m_XmlLog.ItemID, String.Empty, String.Empty);
                        }
                        else {
                            m_XmlLog.AddItemNode(m_3PMsgs[37].Name, m_XmlLog.ItemID, String.Empty, String.Empty);
                        }
                    }
                }
                else {
                    ct.Sec = Sec;
                }

                /* overwrite given CT */
                m_ChangeCmds.Append(ct.PDERowExchange);
                ct = null;
            }

            // The command is written to m_ChangeCmds, so the CT change is applied together with
            // the other change commands.
            return true;
        }
        /// <summary>
        /// Returns "Index;Text" for the first library range whose scaled Min–Max contains the
        /// pickup value, ends included. It returns an empty string for a blank pickup or when no
        /// range contains it. For example, pickup "3" with a range 2–4 and multiplier 1 matches.
        /// </summary>
        private string GetRangeFromPickup(string pickup, DraleLix.IRelayPickupInfoCollection pkupRanges, float StarPkupMult) {
            if (pickup.Trim().Length == 0) {
                return String.Empty;
            }

            string sRet;
            foreach (DraleLix.IRelayPickupInfo r in pkupRanges) {
                // The pickup is parsed with XmlConvert, so an unparsable value throws to the
                // caller.
                if ((r.PkupsRange.Min * StarPkupMult <= XmlConvert.ToSingle(pickup)) && (r.PkupsRange.Max * StarPkupMult >= XmlConvert.ToSingle(pickup))) {
                    sRet = String.Format("{0};{1}", r.Index, r.PkupRangeText);
                    return sRet;
                }
            }
            return String.Empty;
        }
        #endregion  // Relay

        #region MtrRelay
        /// <summary>
        /// Imports every row of the MtrRelay report table as a universal relay. It returns true
        /// when the table is absent or the rows are processed, and false after any exception, which
        /// stops the remaining rows. Existing devices produce Modify commands in m_ChangeCmds, and
        /// new devices produce Add commands with placement in m_LayoutCmds.
        /// </summary>
        private bool ImportMtrRelay() {
            try {
                // A report without motor relays is not an error.
                if (!m_dsPPReps.Tables.Contains(PPElements.MtrRelay.ToString())) {
                    return true;
                }

                m_XmlLog.Type3P_ID = PPElements.MtrRelay.ToString();
                DataTable dt = m_dsPPReps.Tables[PPElements.MtrRelay.ToString()];
                // Device placement is reset only when there is something to place; RestoreY at the
                // end undoes the vertical offset.
                if (dt.Rows.Count > 0) {
                    m_DevLoc.ResetDevLocators();
                }

                /* for each row in the device report - do the following */
                foreach (DataRow r in dt.Rows) {
                    // Rows with a custom label are skipped.
                    if (HasCustomLabel(PPElements.MtrRelay, r[0].ToString())) {
                        continue;
                    }

                    string[] Props;
                    bool HasTDPickupRanges;

                    // A null Props means the catalog lookup failed, and the row is skipped without
                    // stopping the import.
                    Props = GetMtrRelayProps(r, out HasTDPickupRanges);
                    if (Props == null) {
                        continue;
                    }

                    // set up for the new line item and set some defaults

                    TormeLia.ETUNIVERSALRELAY ur = new TormeLia.ETUNIVERSALRELAY();
                    ur.ValidateProps = true;
                    DraleLix.CManagedLibAccOLR ol = new DraleLix.CManagedLibAccOLR();

                    ur.ID = r[0].ToString();

                    /* Find the device within the one-line diagram */
                    XmlNode pltDev = GetPLTDevice(PPElements.MtrRelay, r[0].ToString());
                    if (pltDev == null) {
                        continue;
                    }

                    XmlNode norritixDev;
                    string NorritixID;
                    string IID;
                    // DupIDChecker can change both the ID and DevExists; when it clears DevExists,
                    // the node is dropped so that the relay is treated as new from here on.
                    bool DevExists = ElementExistsInNORRITIX(TELTERIX.E_Num.norritixUNIVERSALRELAY, ur.ID, out norritixDev, out NorritixID, out IID);
                    m_XmlLog.ItemID = ur.ID = DupIDChecker(NorritixID, PPElements.MtrRelay, pltDev, ref DevExists);
                    if (!DevExists) {
                        norritixDev = null;
                    }

                    ur.Manufacturer = ol.mfr = Props[0];
                    ur.Model = ol.model = Props[1];
                    ur.ThermalType = ol.CurveType = Props[2];

                    // The library data must load before the CT count (ModelInfo.CTInputs) and the
                    // pickup collections are read; otherwise the row is logged and skipped.
                    DraleLix.LibAccResult res = ol.ApplyLibData();
                    if (res != DraleLix.LibAccResult.okay) {

                        m_XmlLog.AddItemNode(m_3PMsgs[5].Name, ur.ID, "MessageFromLibAccessor", res.ToString());

                        continue;
                    }

                    /* ok - we got something from the library we can feed off of - continue on */

                    string Prim = r[3].ToString();
                    // Motor relays carry no CT secondary in the report, so the primary comes from
                    // column 3 and the secondary is fixed at "1".
                    string Sec = "1";

                    // IsMotorRelay true makes the cascade check use the MtrRelay table and leaves
                    // existing non-zero CT secondaries alone.
                    SetRelayCTInputs(norritixDev, Prim, Sec, ref ur, ol.ModelInfo.CTInputs, DevExists, true);

                    ur.FLAType = XmlConvert.ToString(0);
                    ur.UserDefinedValue = r[4].ToString();                                          /* FLA */

                    // FLA comes from column 4; a blank or non-numeric value throws and ends the
                    // whole import through the catch below.
                    float FLA = XmlConvert.ToSingle(r[4].ToString());
                    if (FLA > 0) {
                        // LRC is stored as a percentage of FLA; for example, column 6 at 600 with
                        // FLA 100 gives 600. It is skipped when FLA is not positive, to avoid
                        // dividing by zero.
                        ur.UserDefinedLRC = String.Format("{0}", XmlConvert.ToSingle(r[6].ToString()) * 100 / FLA);    /* LRC multiple amp */
                    }
                    ur.ThermalTrip = GetMtrRelayThermalPkup(ol, r[5].ToString(), Prim, FLA);        /* thermal setting */
                    // The thermal range is found by containment with multiplier 1, so library and
                    // report values are compared directly.
                    ur.ThermalTripRange = GetRangeFromPickup(ur.ThermalTrip, ol.Thermal, 1);

                    // The report time dial is used only when the library has no TD pickup ranges.
                    if (!HasTDPickupRanges) {
                        ur.OLRTimeDial = r[9].ToString();
                    }
                    // A zero instantaneous pickup turns the element off; otherwise the pickup, its
                    // library range and the delay from column 8 are set.
                    if (XmlConvert.ToSingle(r[7].ToString()) == 0) {
                        ur.Instantaneous = XmlConvert.ToString(0);
                    }
                    else {
                        ur.Instantaneous = XmlConvert.ToString(1);
                        ur.InstantaneousTrip = r[7].ToString();
                        ur.InstantaneousTripRange = GetRangeFromPickup(ur.InstantaneousTrip, ol.Instantaneous, 1);
                        ur.InstantaneousTimeDelay = r[8].ToString();
                    }

                    ur.SystemCalculated = XmlConvert.ToString(1);
                    // Base kV is taken from the tenth child of the plot device and copied to all
                    // three base kV pairs.
                    ur.UDBasekVPh = ur.UDBasekVGrd = ur.UDBasekVSenG = GetkV(pltDev.ChildNodes[9].InnerText);

                    ur.BasekVPh = ur.BasekVGrd = ur.BasekVSenG = ur.UDBasekVPh;
                    ur.Jam = XmlConvert.ToString(0);
                    ur.Ground = XmlConvert.ToString(0);
                    ur.ActiveCurve1 = ur.ActiveCurve2 = ur.ActiveCurve3 = ur.ActiveCurve4 = ur.ActiveCurve5 = ur.ActiveCurve6 = XmlConvert.ToString(0);
                    // Only empty OC level names on an existing device get default labels, so names
                    // set by the user are kept.
                    if (DevExists) {
                        if (norritixDev.Attributes["OCLevel1"].Value.Trim() == String.Empty) {
                            ur.OCLevel1 = "OC1";
                        }
                        if (norritixDev.Attributes["OCLevel2"].Value.Trim() == String.Empty) {
                            ur.OCLevel2 = "OC2";
                        }
                    }

                    ur.AddComment(GetComment(PPElements.MtrRelay, r));

                    // The device's existence decides whether the record goes out as Modify with
                    // change commands or as Add with layout commands.
                    if (DevExists) {
                        ur.PdeAction = TELTERIX.PdeActionType.Modify.ToString();
                        m_ChangeCmds.Append(ur.PDERowExchange);
                    }
                    else {
                        /* got here means we didn't find an existing record IID */
                        ur.PdeAction = TELTERIX.PdeActionType.Add.ToString();

                        /* at this point, let's set up the location of all the NORRITIX ur devices.  */
                        ur.LocX = XmlConvert.ToString(m_DevLoc.LocX);
                        ur.LocY = XmlConvert.ToString(m_DevLoc.LocY);
                        // A new device takes the IID from ElementExistsInNORRITIX as both its IID
                        // and its ExtRef.
                        ur.IID = IID;
                        ur.ExtRef = IID;
                        m_LayoutCmds.Append(ur.PDERowExchange);
                    }

                    ur = null;
                    ol = null;
                }

                // This runs only when every row is processed; an exception skips it and returns
                // false from the catch.
                m_DevLoc.RestoreY();
                return true;

            } catch (Exception e) {
                // One bad row aborts the remaining rows; the commands already queued stay in the
                // buffers.
                System.Windows.Forms.MessageBox.Show(String.Format("Unexpected error message: {0}\r\n\r\nData transfer failed.",
                   e.Message), String.Format("{0}: ImportMtrRelay", m_AppName), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }
        #endregion  // MtrRelay
    }
}

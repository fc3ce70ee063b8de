/*
 * Converts motor-relay, medium-voltage trip-unit and motor overload-heater records from PowerPlot
 * data into element rows for the exchange command buffers. The two import methods for overload
 * heaters walk either a PowerPlot report table or the motor nodes of the PLT XML file. Each record
 * is matched to its PLT device and given an ID through DupIDChecker. Its settings are then filled
 * in from a lookup in the map database through m_conMap, and the element's PDERowExchange text is
 * appended to m_LayoutCmds or m_ChangeCmds. Problems with individual records go to m_XmlLog, which
 * is tagged with the current element type and item ID. Unexpected exceptions show a message box
 * and make the import return false. The helpers below also share m_DevLoc, which each import
 * resets before its loop and restores with RestoreY afterwards.
 */
using ETMsg = TELTERIX.Msg;
using TormeLia;
using TELTERIX;
using DraleLix;

using System;
using System.Collections;
using System.Text;
using System.Xml;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using LA= DraleLix;


namespace TCCConvert
{
    #region Data Exchange Class

    public partial class DataEx
    {
        #region Motor Relay Thermal Element 

        /// <summary>
        /// Turns a PowerPlot thermal pickup multiplier into a setting string taken from the relay
        /// library. Pickup definitions in urLib.Thermal are tried in order. The first one whose
        /// unit and multiplier type give a nonzero pickup decides the result, whether that result
        /// is an exact value, a clamped value, a closest value or an empty string. If no definition
        /// applies, "not set" is logged and an empty string is returned. Example: for a secondary
        /// xFLA pickup with ppFLAMult "1.15", the target is 115.
        /// </summary>
        private string GetMtrRelayThermalPkup(CManagedLibAccOLR urLib, string ppFLAMult, string CTPrim, float FLA)
        {
            AmpsUnits pkupUnitType;
            string pkupMultType;
            float flaMult, ctPrim, newPkup, diff;
            bool hasChanged;
            int i;

            foreach (IRelayPickupInfo rpkup in urLib.Thermal)
            {
                pkupUnitType = rpkup.PkupUnit;
                // The library multiplier text is normalised so it can be compared with the enum
                // names. Spaces and hyphens are removed and dots become "p", so "x FLA" becomes
                // "xFLA".
                pkupMultType = rpkup.PkupMultipler.Trim().Replace(" ", "").Replace("-", "").Replace(".", "p");
                newPkup = 0F;

                // Both strings are parsed inside the loop, so a bad multiplier or CT primary value
                // ends the whole lookup with an empty string on the first pass. XmlConvert parses
                // with the invariant format, which means a comma decimal is rejected.
                try
                {
                    flaMult = System.Xml.XmlConvert.ToSingle(ppFLAMult.Trim());
                    ctPrim = System.Xml.XmlConvert.ToSingle(CTPrim);
                }
                catch (Exception)
                {
                    m_XmlLog.AddItemNode(m_3PMsgs[(int)Msg3P.MtrRelayThermalPickupNotSet].Name,
                                            m_XmlLog.ItemID,
                                            "PowerPlot_ThermalPickup",
                                            ppFLAMult);
                    return string.Empty;
                }

                // Secondary pickups are in percent, hence the factor of 100. Example for CT-based
                // types: flaMult 1.15, FLA 40 and ctPrim 50 give 1.15*100*40/50 = 92. If ctPrim
                // parses as 0, the float division gives infinity rather than throwing.
                if (pkupUnitType == AmpsUnits.secondary)
                {
                    if (pkupMultType == RelayPkupMultipleTypes.xFLA.ToString())
                    {
                        newPkup = flaMult * 100f;
                    }
                    else if (pkupMultType == RelayPkupMultipleTypes.xCTSec.ToString() 
                        || pkupMultType == RelayPkupMultipleTypes.xCTPri.ToString())
                    {
                        newPkup = flaMult * 100f * FLA / ctPrim;
                    }
                }
                else if (pkupUnitType == AmpsUnits.primary)
                {
                    if (pkupMultType == RelayPkupMultipleTypes.xFLA.ToString())
                    {
                        newPkup = flaMult;
                    }
                    else if (pkupMultType == RelayPkupMultipleTypes.xCTSec.ToString()
                        || pkupMultType == RelayPkupMultipleTypes.xCTPri.ToString())
                    {
                        newPkup = flaMult * FLA / ctPrim;
                    }
                }
                else if (pkupUnitType == AmpsUnits.amps
                    && pkupMultType == RelayPkupMultipleTypes.Primary.ToString())
                {
                    newPkup = flaMult * FLA;
                }

                // A zero result means this unit and multiplier combination was not recognised, so
                // the loop moves on to the next pickup definition.
                if (newPkup != 0)
                {
                    if (rpkup.PkupType == DiscreteContinuous.Continuous)
                    {
                        // For continuous ranges, GetContPkup returns the setting and reports
                        // through hasChanged whether it had to adjust the value. An adjusted value
                        // is still returned, but an out-of-range message is logged.
                        string contPkup = GetContPkup(newPkup, 
                                                      rpkup.PkupsRange, 
                                                      out hasChanged);

                        if (hasChanged)
                        {
                            m_XmlLog.AddItemNode(m_3PMsgs[(int)Msg3P.MtrRelayThermalPkupOutOfRange].Name,
                            m_XmlLog.ItemID,
                            "PowerPlot_ThermalPickup",
                            ppFLAMult);

                        }

                        return contPkup;
                    }
                    else //discrete, use differences
                    {

                        // m_htDiffList is rebuilt for each discrete definition. It maps each
                        // setting label to its absolute distance from the target, and
                        // GetClosestMatchFromDiffList is called afterwards with no arguments.
                        // Hashtable.Add throws on a duplicate key, so two identical labels in
                        // PkupsStrList raise an exception that is not caught here.
                        m_htDiffList = new Hashtable();

                        for (i = 0; i < rpkup.PkupsNumList.Count; i++)
                        {
                            diff = rpkup.PkupsNumList[i] - newPkup;

                            diff = Math.Abs(diff);

                            m_htDiffList.Add(rpkup.PkupsStrList[i], diff);

                            // A list value within m_Epsilon of the target counts as exact and is
                            // returned at once without any log entry. Example: with a target of 92
                            // and settings 90 and 92, "92" is returned on the second pass.
                            if (diff <= m_Epsilon)
                            {
                                return rpkup.PkupsStrList[i];
                            }
                        }

                        // With no exact hit, an empty closest match is logged as a failure. Any
                        // other result is logged as an approximate match and returned.
                        string closestMatch = GetClosestMatchFromDiffList();

                        if (closestMatch == string.Empty)
                        {
                            m_XmlLog.AddItemNode(m_3PMsgs[(int)Msg3P.MtrRelayMatchThermalPkupFailed].Name,
                                                  m_XmlLog.ItemID,
                                                  "PowerPlot_ThermalPickup",
                                                  ppFLAMult);
                        }
                        else
                        {
                            m_XmlLog.AddItemNode(m_3PMsgs[(int)Msg3P.MtrRelayClosestThermalPkupMatch].Name,
                                                  m_XmlLog.ItemID,
                                                  "PowerPlot_ThermalPickup",
                                                  ppFLAMult);
                        }

                        return closestMatch;
                    }
                }

            }

            m_XmlLog.AddItemNode(m_3PMsgs[(int)Msg3P.MtrRelayThermalPickupNotSet].Name,
                                m_XmlLog.ItemID,
                                "PowerPlot_ThermalPickup",
                                ppFLAMult);

            return string.Empty;
        }

        #endregion        

        #region Retrieve relay properties from Map

        /// <summary>
        /// Looks up a motor relay in the OLR map table by manufacturer and model, with spaces
        /// removed from both. It returns the '|'-separated property list decoded from column 3 of
        /// the chosen record. CurveIsPointsBased is false only when the first hit has a blank
        /// PP_CurveType. A query error shows a message and returns null, and a missing record is
        /// logged and also returns null. Errors in the second query, after the checks, are not
        /// caught here and reach the caller.
        /// </summary>
        private string[] GetMtrRelayProps(DataRow r, out bool CurveIsPointsBased)
        {
            CurveIsPointsBased = true;

            OleDbCommand cmd;
            string cmdText;
            string cmdText3;
            string strParams;
            OleDbDataAdapter da;
            DataTable dt;
            string strProps;
            byte[] bytProps;
            int sizeData;
            string strMfr;
            string strModel;
            string strCurveType = null;

            //set flag
            bool PPDataIsMissing = false;

            //set flag
            bool RedefinitionExists = false;

            strProps = string.Empty;

            try
            {
                strMfr = r[1].ToString().Replace(" ", "");
                strModel = r[2].ToString().Replace(" ", "");

                //tag params will be passed to XmlLog
                strParams = string.Format("PP_MFR = '{0}' AND PP_Model = '{1}'",
                                                strMfr,
                                                strModel);

                cmdText = "SELECT * FROM [OLR] WHERE PP_MFR = ? AND PP_Model = ?";
                cmdText3 = cmdText;

                cmd = new OleDbCommand(cmdText, m_conMap);
                cmd.Parameters.AddWithValue("@PP_MFR", strMfr);
                cmd.Parameters.AddWithValue("@PP_Model", strModel);
                da = new OleDbDataAdapter(cmd);

                m_conMap.Open();

                dt = new DataTable();
                da.Fill(dt);

                m_conMap.Close();

                bytProps = null;
            }
            catch (Exception e)
            {
                MessageBox.Show(string.Format("Unexpected error message: {0}\r\n\r\nAll elements may not be created.", e.Message),
                                               string.Format("{0}: GetMtrRelayProps", m_AppName),
                                               MessageBoxButtons.OK,
                                               MessageBoxIcon.Error);

                if (m_conMap.State == ConnectionState.Open)
                {
                    m_conMap.Close();
                }

                return null;
            }

            // Only the first hit decides whether the curve is points based. Later rows are not
            // checked for a blank curve type.
            if (dt.Rows.Count == 0)// first match is unsuccessful
            {
                PPDataIsMissing = true;
            }
            else //at least 1 match is found
            {
                DataRow dr = dt.Rows[0];

                if (dr["PP_CurveType"].ToString().Trim().Length == 0)
                {
                    CurveIsPointsBased = false;
                }

            }

            // With several hits and no curve types, the first row is used and the duplicate is
            // logged. With curve types, the row's curve in column 9 must pick one of the hits, and
            // the second query gets an extra PP_CurveType filter.
            if (dt.Rows.Count > 1) //multiple hits
            {  
                if (!CurveIsPointsBased)
                {
                    RedefinitionExists = true;
                }
                else
                {
                    // Curve names are reduced to their number for numeric matching. Spaces are
                    // removed, the text is uppercased and "CURVE" is dropped, so "Curve 5" becomes
                    // "5".
                    string strCurveNumber = r[9].ToString().Replace(" ", "").ToUpper().Replace("CURVE", "");

                    cmdText3 = string.Format("{0} AND PP_CurveType = ?",
                        cmdText);

                    strCurveType = r[9].ToString();

                    strParams = string.Format("{0} AND PP_CurveType = '{1}'",
                        strParams,
                        r[9]);

                    DataRow[] drs = dt.Select(string.Format("PP_CurveType = '{0}'", r[9]));

                    // When no curve type matches exactly, the numerically nearest curve is chosen.
                    // Example: for "Curve 5" with hits CURVE4 and CURVE7, the distances are 1 and
                    // 2, so CURVE4 is used. Because the comparison is a strict ">", the first row
                    // wins a tie. If the requested curve is not numeric, or no hit is numeric, the
                    // relay is treated as missing.
                    if (drs.Length == 0)
                    {
                        if (m_GU.IsXmlNumber(strCurveNumber))
                        {
                            int curveNumber = System.Xml.XmlConvert.ToInt32(strCurveNumber);
               
                            int diffmin = -1;
                            DataRow COI = null;

                            foreach (DataRow drItem in dt.Rows)
                            {
                                string strInnerNumber = drItem["PP_CurveType"].ToString().Replace(" ", "").ToUpper().Replace("CURVE", "");

                                if (m_GU.IsXmlNumber(strInnerNumber))
                                {
                                    int innerCurveNumber = System.Xml.XmlConvert.ToInt32(strInnerNumber);
                                    int diff = Math.Abs(innerCurveNumber - curveNumber);

                                    if (diffmin == -1 || diffmin > diff)
                                    {
                                        diffmin = diff;
                                        COI = drItem;
                                    }
                                }
                            }

                            if (COI == null)
                            {
                                PPDataIsMissing = true;
                            }
                            else
                            {
                                m_XmlLog.AddItemNode(m_3PMsgs[(int)Msg3P.RelayClosestCurveType].Name,
                                    r[0].ToString(),
                                    "PowerPlot_CurveType",
                                    r[9].ToString());

                                strCurveType = COI["PP_CurveType"].ToString();
                            }
                        }
                        else
                        {
                            PPDataIsMissing = true;
                        }
                    }
                    else if (drs.Length > 1)
                    {
                        RedefinitionExists = true;
                    }
                }
            }//end of multiple hits

            if (PPDataIsMissing)
            {
                m_XmlLog.AddItemNode(m_3PMsgs[(int)Msg3P.RelayNotFoundInMapTable].Name,
                                      r[0].ToString(),
                                      "PowerPlot_Params",
                                      strParams);

                m_conMap.Close();
                return null;
            }

            if (RedefinitionExists)
            {
                m_XmlLog.AddItemNode(m_3PMsgs[(int)Msg3P.MultipleMtrRelaysFoundInMapTable].Name,
                                      r[0].ToString(),
                                      "PowerPlot_Params",
                                      strParams);
            }

            // The second query repeats the lookup. It uses the curve filter when strCurveType was
            // set, which happens on the multiple-hit path only when curve types exist. Only the
            // first returned record is read.
            m_conMap.Open();
            cmd = new OleDbCommand(cmdText3, m_conMap);
            cmd.Parameters.AddWithValue("@PP_MFR", strMfr);
            cmd.Parameters.AddWithValue("@PP_Model", strModel);
            if (strCurveType != null)
            {
                cmd.Parameters.AddWithValue("@PP_CurveType", strCurveType);
            }

            OleDbDataReader dr1 = cmd.ExecuteReader();

            string[] returnProps = null;
            bytProps = null;

            dr1.Read();
            // GetBytes with a null buffer returns the field length, which is then used to size the
            // array before the real read.
            sizeData = (int)dr1.GetBytes(3, 0, bytProps, 0, 0);

            //re create array
            bytProps = new byte[sizeData];

            dr1.GetBytes(3, 0, bytProps, 0, sizeData);

            strProps = DecodeSTARRef(bytProps);
            returnProps = strProps.Split('|');

            dr1.Close();
            m_conMap.Close();
            cmd.Dispose();
            cmd = null;

            return returnProps;
        }

        #endregion Retrieve relay properties from Map

        #region MVSST

        /// <summary>
        /// Builds a trip-unit element for each row of the MVTrip report table. If the table is
        /// missing, there is nothing to import and the method succeeds. Rows with a custom label,
        /// without map properties, or without a PLT device are skipped. Elements that already exist
        /// become Modify commands in m_ChangeCmds, and new ones become Add commands in
        /// m_LayoutCmds. An exception shows a message and returns false, and any rows appended
        /// before the exception stay in the buffers.
        /// </summary>
        private bool ImportMVSST()
        {
            try
            {
                if (!(m_dsPPReps.Tables.Contains(PPElements.MVTrip.ToString())))
                {
                    return true;
                }

                m_XmlLog.Type3P_ID = PPElements.MVTrip.ToString();
                DataTable dt = m_dsPPReps.Tables[PPElements.MVTrip.ToString()];

                if (dt.Rows.Count > 0)
                {
                    m_DevLoc.ResetDevLocators();
                }

                ETMVSSTRELAY mvsst;
                string[] MVSSTProps;
                XmlNode PLTDev;
                XmlNode existingNode;
                string strPP;
                string strNORRITIX;
                bool ismatched;

                foreach (DataRow dr in dt.Rows)
                {
                    if (HasCustomLabel(PPElements.MVTrip, dr[0].ToString()))
                    {
                        continue;
                    }

                    MVSSTProps = GetMVSSTProps(dr);

                    if (MVSSTProps != null)
                    {
                        mvsst = new ETMVSSTRELAY();

                        mvsst.ValidateProps = true;

                        mvsst.ID = dr[0].ToString();

                        PLTDev = GetPLTDevice(PPElements.MVTrip, dr[0].ToString());

                        if (PLTDev != null)
                        {

                            //check child XmlDoc, PS document.  If matched, get the XmlNode
                            ismatched = ElementExistsInNORRITIX(E_Num.norritixMVSSTRELAY,
                                                             mvsst.ID, out existingNode,
                                                             out strPP, out strNORRITIX);

                            // DupIDChecker may change the ID and can clear ismatched through ref.
                            // Whatever it returns becomes both the element ID and the ID used in
                            // the log.
                            m_XmlLog.ItemID = mvsst.ID = DupIDChecker(strPP,
                                                           PPElements.MVTrip,
                                                           PLTDev,
                                                           ref ismatched);
                           
                            if (!(ismatched))
                            {
                                existingNode = null;
                            }                       

                            string strPriCTRatio;
                            string strSecCTRatio;
                            // Column 4 holds the CT ratio. Column 3 decides whether the unit is a
                            // phase or a ground unit, and only that side's CT fields and Ground
                            // flag are set.
                            GetCTPrimAndSec(dr[4], out strPriCTRatio, out strSecCTRatio);

                            bool isMVSSTPhase = IsPhaseMVSST(dr[3]);

                            if (isMVSSTPhase)
                            {
                                mvsst.Ground = System.Xml.XmlConvert.ToString(0);
                                mvsst.CTPhasePrim = strPriCTRatio;
                                mvsst.CTPhaseSec = strSecCTRatio;
                            }
                            else
                            {
                                mvsst.Ground = System.Xml.XmlConvert.ToString(1);
                                mvsst.CTGroundPrim = strPriCTRatio;
                                mvsst.CTGroundSec = strSecCTRatio;
                            }

                            // The map properties give the manufacturer, the model and, from entry
                            // 2, the long-time curve. Entries 0 to 2 must exist, or an index
                            // exception ends the whole import.
                            mvsst.Manufacturer = MVSSTProps[0].ToString();
                            mvsst.Model = MVSSTProps[1].ToString();

                            // The report columns are the same for phase and ground units: 5 and 7
                            // for long-time pickup and band, 8 to 10 for short-time pickup, curve
                            // and band, and 11 for instantaneous pickup. A pickup of "NONE", with
                            // any case or padding, turns that function off and clears the pickup.
                            // Labels are built through GetLabel only for functions that stay on.
                            if (isMVSSTPhase)
                            {
                                mvsst.PhLongTimePkup = dr[5].ToString();

                                if (mvsst.PhLongTimePkup.ToUpper().Trim() == "NONE")
                                {
                                    mvsst.PhaseLongTime = System.Xml.XmlConvert.ToString(0);
                                    mvsst.PhLongTimePkup = string.Empty;

                                }
                                else
                                {
                                    mvsst.PhLongTimeCurve = MVSSTProps[2];
                                    mvsst.PhLongTimeBand = dr[7].ToString();
                                    mvsst.PhLongTimePkup_Label = GetLabel(mvsst.PhLongTimePkup);
                                    mvsst.PhLongTimeBand_Label = GetLabel(mvsst.PhLongTimeBand);
                                }

                                mvsst.PhShortTimePkup = dr[8].ToString();

                                if (mvsst.PhShortTimePkup.ToUpper().Trim() == "NONE")
                                {
                                    mvsst.PhaseShortTime = System.Xml.XmlConvert.ToString(0);
                                    mvsst.PhShortTimePkup = string.Empty;

                                }
                                else
                                {
                                    mvsst.PhShortTimeCurve = dr[9].ToString().ToUpper();
                                    mvsst.PhShortTimeBand = dr[10].ToString();
                                    mvsst.PhShortTimePkup_Label = GetLabel(mvsst.PhShortTimePkup);
                                    mvsst.PhShortTimeBand_Label = GetLabel(mvsst.PhShortTimeBand);
                                }

                                mvsst.PhInstantaneousPkup = dr[11].ToString();

                                if (mvsst.PhInstantaneousPkup.ToUpper().Trim() == "NONE")
                                {
                                    mvsst.PhInstantaneousPkup = string.Empty;
                                    mvsst.PhaseInstantaneous = System.Xml.XmlConvert.ToString(0);
                                }
                                else
                                {
                                    mvsst.PhInstantaneousPkup_Label = GetLabel(mvsst.PhInstantaneousPkup);
                                }

                                //no ground
                                mvsst.GroundLongTime = System.Xml.XmlConvert.ToString(0);
                                mvsst.GroundShortTime = System.Xml.XmlConvert.ToString(0);
                                mvsst.GroundInstantaneous = System.Xml.XmlConvert.ToString(0);

                            }
                            else
                            {
                                mvsst.GrdLongTimePkup = dr[5].ToString();

                                if (mvsst.GrdLongTimePkup.Trim().ToUpper() == "NONE")
                                {
                                    mvsst.GroundLongTime = System.Xml.XmlConvert.ToString(0);
                                    mvsst.GrdLongTimePkup = string.Empty;
                                }
                                else
                                {
                                    mvsst.GrdLongTimeCurve = MVSSTProps[2];
                                    mvsst.GrdLongTimeBand = dr[7].ToString();
                                    mvsst.GrdLongTimePkup_Label = GetLabel(mvsst.GrdLongTimePkup);
                                    mvsst.GrdLongTimeBand_Label = GetLabel(mvsst.GrdLongTimeBand);
                                }

                                mvsst.GrdShortTimePkup = dr[8].ToString();

                                if (mvsst.GrdShortTimePkup.Trim().ToUpper() == "NONE")
                                {
                                    mvsst.GroundShortTime = System.Xml.XmlConvert.ToString(0);
                                    mvsst.GrdShortTimePkup = string.Empty;
                                }
                                else
                                {
                                    mvsst.GrdShortTimeCurve = dr[9].ToString().ToUpper();
                                    mvsst.GrdShortTimeBand = dr[10].ToString();
                                    mvsst.GrdShortTimePkup_Label = GetLabel(mvsst.GrdShortTimePkup);
                                    mvsst.GrdShortTimeBand_Label = GetLabel(mvsst.GrdShortTimeBand);
                                }

                                mvsst.GrdInstantaneousPkup = dr[11].ToString();

                                if (mvsst.GrdInstantaneousPkup.Trim().ToUpper() == "NONE")
                                {
                                    mvsst.GroundInstantaneous = System.Xml.XmlConvert.ToString(0);
                                    mvsst.GrdInstantaneousPkup = string.Empty;
                                }
                                else
                                {
                                    mvsst.GrdInstantaneousPkup_Label = GetLabel(mvsst.GrdInstantaneousPkup);
                                }

                                //no phase
                                mvsst.PhaseInstantaneous = System.Xml.XmlConvert.ToString(0);
                                mvsst.PhaseLongTime = System.Xml.XmlConvert.ToString(0);
                                mvsst.PhaseShortTime = System.Xml.XmlConvert.ToString(0);

                            }

                            mvsst.SystemCalculated = System.Xml.XmlConvert.ToString(1);

                            // The base value and the fault values are converted by GetkV and GetkA
                            // from PLT child nodes 17 and 16. One fault value is copied into every
                            // phase, ground and sensitive-ground fault field.
                            mvsst.UDBasekVPh = mvsst.UDBasekVGrd = mvsst.UDBasekVSenG = GetkV(PLTDev.ChildNodes[17].InnerText);

                            mvsst.UDGroundkAGrd = mvsst.UDGroundkAPh = mvsst.UDGroundkASenG = GetkA(PLTDev.ChildNodes[16].InnerText);
                            mvsst.SymRMS = System.Xml.XmlConvert.ToString(1);

                            mvsst.UDPhasekAPh = mvsst.UDGroundkAPh;
                            mvsst.TotalSym3PhasekAPh = mvsst.TotalSymLGkAGrd = mvsst.TotalSymLGkASenG = mvsst.TotalSymLGkAPh =
                                mvsst.UDGroundkAPh;
                            mvsst.TotalAsym3PhasekAPh = mvsst.TotalAsymLGkAGrd = mvsst.TotalAsymLGkASenG = mvsst.TotalSymLGkAPh =
                                mvsst.UDGroundkAPh;

                            mvsst.AddComment(GetComment(PPElements.MVTrip, dr));

                            // A matched element produces a Change command with no new location. A
                            // new element is placed at the current locator, and its IID and ExtRef
                            // are taken from the value returned by ElementExistsInNORRITIX.
                            if (ismatched)
                            {
                                mvsst.PdeAction = PdeActionType.Modify.ToString();
                                m_ChangeCmds.Append(mvsst.PDERowExchange);
                            }
                            else
                            {
                                mvsst.PdeAction = PdeActionType.Add.ToString();

                                mvsst.LocX = System.Xml.XmlConvert.ToString(m_DevLoc.LocX);
                                mvsst.LocY = System.Xml.XmlConvert.ToString(m_DevLoc.LocY);

                                mvsst.IID = strNORRITIX;
                                mvsst.ExtRef = strNORRITIX;

                                m_LayoutCmds.Append(mvsst.PDERowExchange);
                            }

                            mvsst = null;
                            
                        }
                    }
                }              

                m_DevLoc.RestoreY();
                return true;
            }
            catch (Exception e)
            {
                MessageBox.Show(string.Format("Unexpected error message: {0}\r\n\r\nData transfer failed.", e.Message),
                                               string.Format("{0}: ImportMVSST", m_AppName),
                                               MessageBoxButtons.OK,
                                               MessageBoxIcon.Error);

                return false;
            }
        }

        /// <summary>
        /// Returns false only when the type text contains "GROUND", ignoring case. For example,
        /// "Ground" and "PHASE/GROUND" give false, while "Phase" or an empty value give true.
        /// </summary>
        private bool IsPhaseMVSST(object mvsstType)
        {
            string strType = mvsstType.ToString().ToUpper().Trim();

            return !(strType.IndexOf("GROUND") >= 0);
        }

        /// <summary>
        /// Removes trailing zeros from a decimal string to make a display label. "5.0" becomes "5"
        /// through the first check. Otherwise the loop trims one zero at a time while the string
        /// contains a dot, so "2.500" becomes "2.50" and then "2.5". Strings without a dot, such as
        /// "10", are returned unchanged.
        /// </summary>
        private string GetLabel(string pp_val)
        {
            if (pp_val.EndsWith(".0"))
            {
                return pp_val.Substring(0, pp_val.Length - 2);
            }

            bool goAgain = true;
            while (goAgain)
            {
                if (pp_val.IndexOf(".") >= 0)
                {
                    goAgain = pp_val.EndsWith("0");

                    if (goAgain)
                    {
                        pp_val = pp_val.Substring(0, pp_val.Length - 1);
                        goAgain = pp_val.EndsWith("0");
                    }
                }
                else
                {
                    goAgain = false;
                }
            }

            return pp_val;
        }

        /// <summary>
        /// Looks up a trip unit in the MVSST map table by manufacturer, model and long-time curve
        /// shape from column 6, with spaces removed from each. It returns the '|'-separated
        /// properties decoded from column 3 of the first matching record. A second match is logged
        /// and ignored. No match is logged and returns null, as does a failure while opening or
        /// executing the query. Errors while reading rows are not caught here.
        /// </summary>
        private string[] GetMVSSTProps(DataRow r)
        {
            OleDbCommand cmd;
            string cmdText, strProps;
            OleDbDataReader dr;
            byte[] bytProps;
            int sizeData, numRecs;
            string[] returnProps;
            string strParams;
            string strMfr, strModel, strCurveShape;

            try
            {
                strProps = string.Empty;

                strMfr = r[1].ToString().Replace(" ", "");
                strModel = r[2].ToString().Replace(" ", "");
                strCurveShape = r[6].ToString().Replace(" ", "");

                strParams = string.Format("PP_MFR = '{0}' AND PP_Model = '{1}' AND PP_LTCurveShape = '{2}'",
                                              strMfr,
                                              strModel,
                                              strCurveShape);

                cmdText = "SELECT * FROM [MVSST] WHERE (PP_MFR = ? AND PP_Model = ? AND PP_LTCurveShape = ?)";

                cmd = new OleDbCommand(cmdText,m_conMap);
                cmd.Parameters.AddWithValue("@PP_MFR", strMfr);
                cmd.Parameters.AddWithValue("@PP_Model", strModel);
                cmd.Parameters.AddWithValue("@PP_LTCurveShape", strCurveShape);
                m_conMap.Open();
                dr = cmd.ExecuteReader();

                bytProps = null;
            }
            catch (Exception e)
            {
                MessageBox.Show(string.Format("Unexpected error message: {0}\r\n\r\nAll elements may not be created.", e.Message),
                                               string.Format("{0}: GetMVSSTProps", m_AppName),
                                               MessageBoxButtons.OK,
                                               MessageBoxIcon.Error);

                if (m_conMap.State == ConnectionState.Open)
                {
                    m_conMap.Close();
                }

                return null;
            }

            if (!(dr.HasRows))
            {
                m_XmlLog.AddItemNode(m_3PMsgs[(int)Msg3P.MVSSTNotFoundInMapTable].Name,
                                      r[0].ToString(),
                                      "PowerPlot_Params",
                                      strParams);

                dr.Close();
                m_conMap.Close();
                return null;
            }

            //re-set variables
            numRecs = 0;
            returnProps = null;

            // The loop reads the first record. On the second pass it only logs the duplicate and
            // stops, so later records are never decoded.
            while (dr.Read())
            {
                if (numRecs > 0)
                {
                    m_XmlLog.AddItemNode(m_3PMsgs[(int)Msg3P.MultipleMVSSTFoundInMapTable].Name,
                                          r[0].ToString(),
                                          "PowerPlot_Params",
                                          strParams);

                    break;
                }

                bytProps = null;
                sizeData = (int)dr.GetBytes(3, 0, bytProps, 0, 0);

                //re create array
                bytProps = new byte[sizeData];

                dr.GetBytes(3, 0, bytProps, 0, sizeData);

                strProps = DecodeSTARRef(bytProps);
                returnProps = strProps.Split('|');

                numRecs += 1;
            }

            dr.Close();
            m_conMap.Close();
            cmd.Dispose();
            cmd = null;

            return returnProps;
        }
        #endregion

        #region MCP/MSC

        /// <summary>
        /// Creates overload heater elements for the rows of the MCP report table whose PLT device
        /// reports a tripped overload, as judged by HasOLH. Each heater is always added as a new
        /// element at the current locator with a fresh unique IID. Its settings come from fixed
        /// child positions of the PLT device. An exception shows a message, returns false and
        /// leaves earlier rows in m_LayoutCmds.
        /// </summary>
        private bool ImportMCP_OLH()
        {
            try
            {
                if (!(m_dsPPReps.Tables.Contains(PPElements.MCP.ToString())))
                {
                    return true;
                }

                m_XmlLog.Type3P_ID = PPElements.MCP.ToString();
                DataTable dt = m_dsPPReps.Tables[PPElements.MCP.ToString()];

                XmlNode PLTDev;
                ETOVERLOADHEATER olh;

                if (dt.Rows.Count > 0)
                {
                    m_DevLoc.ResetDevLocators();
                }

                string pp_name;
                float HP, kV, viewTDMultiplier;
                bool isGrouped;

                foreach (DataRow dr in dt.Rows)
                {
                    if (HasCustomLabel(PPElements.MCP, dr[0].ToString()))
                    {
                        continue;
                    }

                    pp_name = dr[0].ToString();

                    PLTDev = GetPLTDevice(PPElements.MCP, pp_name);

                    if (PLTDev != null)
                    {
                        if (HasOLH(PLTDev))
                        {
                            olh = new ETOVERLOADHEATER();

                            olh.ValidateProps = true;

                            pp_name = FrameOLHID(pp_name);

                            isGrouped = false;
                            // This DupIDChecker overload is called with true and its own isGrouped
                            // flag. The result is not used to decide between Add and Modify,
                            // because the heater is always added.
                            m_XmlLog.ItemID = olh.ID = DupIDChecker(pp_name,
                                                                    PPElements.MCP,
                                                                    PLTDev,
                                                                    true,
                                                                    ref isGrouped);
                            olh.PdeAction = PdeActionType.Add.ToString();

                            olh.LocX = System.Xml.XmlConvert.ToString(m_DevLoc.LocX);
                            olh.LocY = System.Xml.XmlConvert.ToString(m_DevLoc.LocY);

                            olh.IID = System.Xml.XmlConvert.ToString(m_GU.UniqueNum);

                            olh.ExtRef = olh.IID;

                            olh.SystemCalculated = System.Xml.XmlConvert.ToString(1);
                            // GetkV and GetkA read child nodes 10 and 9. The single fault value is
                            // copied to every symmetrical, asymmetrical and ground fault field.
                            // BasekV is parsed back to a float so it can be used in the trip
                            // calculation.
                            olh.BasekV = GetkV(PLTDev.ChildNodes[10].InnerText);
                            olh.UDPhasekA = GetkA(PLTDev.ChildNodes[9].InnerText);
                            olh.UDGroundkA = olh.UDPhasekA;
                            olh.SymRMS = System.Xml.XmlConvert.ToString(1);

                            olh.TotalSym3PhasekA = olh.UDPhasekA;
                            olh.TotalSymLGkA = olh.UDPhasekA;

                            olh.TotalAsym3PhasekA = olh.UDPhasekA;
                            olh.TotalAsymLGkA = olh.UDPhasekA;

                            kV = System.Xml.XmlConvert.ToSingle(olh.BasekV);

                            olh.Thermal = System.Xml.XmlConvert.ToString(1);
                            olh.CurveType = System.Xml.XmlConvert.ToString(1);                        

                            olh.ThermalType = GetOLHClass(PLTDev.ChildNodes[14].InnerText);

                            // GetOLHSF supplies both the service factor written into the comment
                            // and, through viewTDMultiplier, the multiplier used by GetTripAmps.
                            // It must therefore run before the trip is calculated.
                            olh.AddComment(
                                string.Format("PowerPlot Service Factor = {0}",
                                GetOLHSF(PLTDev.ChildNodes[15].InnerText, out viewTDMultiplier)));
                           

                            HP = System.Xml.XmlConvert.ToSingle(PLTDev.ChildNodes[12].InnerText);
                            olh.AddComment(string.Format("PowerPlot HP = {0}", HP));

                            olh.ThermalTrip = GetTripAmps(HP, kV, viewTDMultiplier);

                            olh.AddComment(GetComment(PPElements.MCP, dr));

                            m_LayoutCmds.Append(olh.PDERowExchange);
                            olh = null;
                        }
                    }
                }

                m_DevLoc.RestoreY();

                return true;
            }
            catch (Exception e)
            {
                MessageBox.Show(string.Format("Unexpected error message: {0}\r\n\r\nData transfer failed.", e.Message),
                                               string.Format("{0}: ImportMCP_OLH", m_AppName),
                                               MessageBoxButtons.OK,
                                               MessageBoxIcon.Error);

                return false;
            }
        }

        /// <summary>
        /// Creates overload heaters from the motor nodes of the PLT file selected by the XPath
        /// //DEVICES/ followed by the MOTORS node name, instead of from a report table. It follows
        /// the same steps as ImportMCP_OLH with different child positions: name 1, base value 7,
        /// class 19, service factor 20 and HP 12. No fault currents or report comment are set here.
        /// </summary>
        private bool ImportMSC_OLH()
        {
            XmlNodeList olhNds;

            try
            {
                m_XmlLog.Type3P_ID = PPElements.MotorStartCurve.ToString();

                string x = string.Format("//DEVICES/{0}", PLTDevNodes.MOTORS.ToString());

                olhNds = m_PLTFile.SelectNodes(x);

                if (olhNds.Count > 0)
                {
                    m_DevLoc.ResetDevLocators();
                }

                ETOVERLOADHEATER olh;
                string pp_name;
                float HP, kV, viewTDMultiplier;
                bool isGrouped;

                foreach (XmlNode node in olhNds)
                {
                    if (HasOLH(node))
                    {
                        pp_name = node.ChildNodes[1].InnerText;

                        olh = new ETOVERLOADHEATER();

  
                        olh.ValidateProps = true;

                        pp_name = FrameOLHID(pp_name);

                        isGrouped = false;
                        m_XmlLog.ItemID = olh.ID = DupIDChecker(pp_name,
                                                                PPElements.MotorStartCurve,
                                                                node,
                                                                true,
                                                                ref isGrouped);
                        olh.PdeAction = PdeActionType.Add.ToString();

                        olh.LocX = System.Xml.XmlConvert.ToString(m_DevLoc.LocX);
                        olh.LocY = System.Xml.XmlConvert.ToString(m_DevLoc.LocY);

                        olh.IID = System.Xml.XmlConvert.ToString(m_GU.UniqueNum);

                        olh.ExtRef = olh.IID;

                        olh.SystemCalculated = System.Xml.XmlConvert.ToString(1);
                        olh.BasekV = GetkV(node.ChildNodes[7].InnerText);

                        kV = System.Xml.XmlConvert.ToSingle(olh.BasekV);

                        olh.Thermal = System.Xml.XmlConvert.ToString(1);
                        olh.CurveType = System.Xml.XmlConvert.ToString(1);

                        olh.ThermalType = GetOLHClass(node.ChildNodes[19].InnerText);

                        olh.AddComment(
                                string.Format("PowerPlot Service Factor = {0}",
                                GetOLHSF(node.ChildNodes[20].InnerText, out viewTDMultiplier)));


                        HP = System.Xml.XmlConvert.ToSingle(node.ChildNodes[12].InnerText);
                        olh.AddComment(string.Format("PowerPlot HP = {0}", HP));

                        olh.ThermalTrip = GetTripAmps(HP, kV, viewTDMultiplier);

                        m_LayoutCmds.Append(olh.PDERowExchange);
                        olh = null;
                    }
                }

                m_DevLoc.RestoreY();

                return true;
            }
            catch (Exception e)
            {
                MessageBox.Show(string.Format("Unexpected error message: {0}\r\n\r\nData transfer failed.", e.Message),
                                               string.Format("{0}: ImportMSC_OLH", m_AppName),
                                               MessageBoxButtons.OK,
                                               MessageBoxIcon.Error);

                return false;
            }

        }

        #region generic 3P methods


        /// <summary>
        /// Returns true only for a MOTORP node whose child 13 is true, or a MOTORS node whose child
        /// 18 is true. Other node names give false. XmlConvert.ToBoolean accepts "true", "false",
        /// "1" and "0", and throws on other text, which the calling import catches as a failure.
        /// </summary>
        private bool HasOLH(XmlNode DevNode)
        {
            bool isTripped;
            bool hasOLH = isTripped = false;

            if (DevNode.Name == PLTDevNodes.MOTORP.ToString())
            {
                isTripped = System.Xml.XmlConvert.ToBoolean(DevNode.ChildNodes[13].InnerText);
                hasOLH = true;
            }
            else if (DevNode.Name == PLTDevNodes.MOTORS.ToString())
            {
                isTripped = System.Xml.XmlConvert.ToBoolean(DevNode.ChildNodes[18].InnerText);
                hasOLH = true;
            }
            else
            {
                hasOLH = false;
            }

            if (hasOLH)
            {
                if (isTripped)
                {
                    return true;
                }
            
            }

            return false;
            
        }

        /// <summary>
        /// Builds the heater ID from the device name plus "_OL". Names longer than 21 characters
        /// are cut to 21 first, so the ID is at most 24 characters. Example: a 26-letter name keeps
        /// its first 21 letters and becomes 24 characters long.
        /// </summary>
        private string FrameOLHID(string pp_name)
        {
            string olhID;

            if (pp_name.Length > 21)
            {
                olhID = string.Format("{0}_OL", pp_name.Substring(0, 21));
            }
            else
            {
                olhID = string.Format("{0}_OL", pp_name);
            }

            return olhID;
        }

        /// <summary>
        /// Computes MF*HP/(sqrt(3)*kV) and formats it through m_GU.CXmlString. Example: MF 1.25, HP
        /// 100 and kV 0.48 give 125/0.8314, which is about 150.35. A kV of 0 gives infinity instead
        /// of throwing.
        /// </summary>
        private string GetTripAmps(float HP, float kV, float MF)
        {
            float amps = Convert.ToSingle((MF * HP) / (Math.Sqrt(3.0) * kV));
            return m_GU.CXmlString(amps);
        }

        /// <summary>
        /// A value of "true", with any case or padding, maps to Class10. Anything else, including
        /// "false" or an empty string, maps to Class20.
        /// </summary>
        private string GetOLHClass(string pp_class)
        {
            if (pp_class.Trim().ToUpper() == bool.TrueString.ToUpper())
            {
                return ETOVERLOADHEATER.GetOLHClass(OLHClass.Class10);
            }

            return ETOVERLOADHEATER.GetOLHClass(OLHClass.Class20);
        }

        /// <summary>
        /// A value of "true", with any case or padding, returns a service factor of 1 with a
        /// multiplier of 1.15. Any other value returns 1.15 with a multiplier of 1.25.
        /// </summary>
        private float GetOLHSF(string pp_sf, out float MF)
        {
            if (pp_sf.Trim().ToUpper() == bool.TrueString.ToUpper())
            {
                MF = 1.15f;
                return 1F;
            }

            MF = 1.25f;
            return 1.15f;
        }

        #endregion
        #endregion
    }
    #endregion
}

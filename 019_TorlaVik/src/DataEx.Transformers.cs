/*
 * Turns one mapped ArcGIS transformer record into a NORRITIX two-winding transformer row and
 * returns that row's exchange string, or "" when a column cannot be mapped. UpdateXFORM drives the
 * work in stages: it settles the phases, then the primary and secondary kV, then default
 * impedances, then the winding connections. Along the way it may insert a phase adapter on the
 * from side, or add a dummy bus and a lumped load on the secondary side. It records phases and kV
 * in the shared tables m_htEquipPhaseList, m_htETAPIDPhaseList and m_htETAPIDkVList, and adds
 * every created device's ETConnect to m_ConList. CreateLumpedLoad and CreatePhaseAdapter point
 * m_ItemNum at the new device while they run and restore the caller's value before returning.
 */
using System;
using System.Collections;
using System.Xml.XPath;
using System.Data;
using System.Windows.Forms;

using TELTERIX;
using IxveFen;
using TormeLia;

using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.Carto;

namespace TorlaVik
{
    /// <summary>
    /// DataExchange class used to populate the .INET data struture
    /// Contains the data struture and methods necessary to read the 
    /// ArcGIS database and convert the data into what NORRITIX can understand.  
    /// </summary>
    public partial class DataEx
    {
        /// <summary>
        /// Updates the XFORM unit
        /// </summary>
        /// <param name="NORRITIXFields">unit columns</param>
        /// <param name="FieldVals">Unit values</param>
        /// <param name="FClassID">ArcGIS FeatureClass ID</param>
        /// <returns></returns>
        private string UpdateXFORM(ArrayList NORRITIXFields, ArrayList FieldVals, string FClassID)
        {
            string strMessage = "";

            string sDevID;

            ETXFORM2W xform2 = new ETXFORM2W();
            xform2.CreateNameAndValArrays();
            xform2.ValidateProps = true;

            // MapData returns a non-empty message when a column cannot be mapped; that record is
            // then logged under the first unmapped column and no row is produced.
            xform2.MappedFields = (ArrayList)NORRITIXFields;
            strMessage = xform2.MapData((ArrayList)NORRITIXFields, (ArrayList)FieldVals);

            if (strMessage.Length > 0)
            {
                m_XmlLog.AddItemNode(m_3PMsgs[1].Name, m_ItemNum, "FirstNotMappedColumn", strMessage);
                return "";
            }

            xform2.UserField7 = "ArcGIS";
            // OneLineDWG takes the feature class name looked up by FClassID and later prefixes the
            // phase and kV log entries.
            xform2.OneLineDWG = (string)m_htFClassNameAndIDs[(string)FClassID];

            xform2.GUID_GIS = m_ItemNum;

            // Each row gets a fresh number from m_GU.UniqueNum, and ExtRef mirrors it.
            xform2.IID = Convert.ToString(m_GU.UniqueNum);
            xform2.ExtRef = xform2.IID;

            // Description arrives as a numeric subtype code and is replaced by the enum member's
            // name; an empty code becomes SubTypeCD_Not_Specified.
            AF_XFORM2SubTypeCD edSubType = GetXFORM2SubType(xform2.Description);
            xform2.Description = edSubType.ToString();
            xform2.ID = m_ItemNum;

            string[] cons;
            // Entries 0 to 2 of cons describe one side and 3 to 5 the other, as SwapXformCons
            // shows. Entries 0 and 3 are bus IDs, entries 1 and 4 are compared with "DummyBus",
            // and entry 2 is compared with "Phase_ABC".
            cons = m_conres.GetDeviceConnections(xform2.ID);
            // FromBus and ToBus are fixed here, so a later swap or adapter redirection of cons
            // changes only the ETConnect ends, not these properties.
            xform2.FromBus = cons[0];
            xform2.ToBus = cons[3];

            //************PHASES (start)**************
            float MvaPerPhase;
            string sFromPhase = GetFromPhase(cons[0]);
            string sPhase = xform2.Phase;

            //If transformer phase is empty and the bus is anything but A,B or C, then set transformer phases = bus phases
            if ((sPhase == string.Empty || sPhase == "") && sFromPhase != string.Empty && sFromPhase != "")
            {
                // A transformer with no phase inherits its from bus's phase; m_IsphaseNull records
                // that the value was filled in.
                sPhase = GetPhasePerExactPhase(sFromPhase);
                m_IsphaseNull = true;
                m_XmlLog.AddItemNode(m_3PMsgs[27].Name, "PhaseNotMapped", xform2.OneLineDWG + " " + m_ItemNum, string.Format("{0}", sFromPhase));
            }

            // The phase is normalised first, then converted to the "Phase_..." form that all the
            // phase tables use as values.
            sPhase = DetermineCorrectPhase(sPhase);

            string sExactPhase = GetExactPhase(sPhase);

            if (sExactPhase == string.Empty || sExactPhase == "")
            {
                // When no exact phase can be derived, three-phase is assumed and the assumption is
                // logged.
                sExactPhase = "Phase_ABC";
                m_IsphaseNull = true;
                m_XmlLog.AddItemNode(m_3PMsgs[26].Name, "NoPhaseDesignationSpecified", xform2.OneLineDWG + " " + m_ItemNum, string.Format("{0}", sExactPhase));
            }

            xform2.Phase = GetPhase(sPhase);

            // Remove-then-Add overwrites an existing key instead of letting Add throw on a
            // duplicate. The to bus is given the transformer's phase, then the transformer ID gets
            // the same entry.
            if (!m_htEquipPhaseList.Contains(cons[3]))
            {
                m_htEquipPhaseList.Add(cons[3], sExactPhase);
            }
            else
            {
                m_htEquipPhaseList.Remove(cons[3]);
                m_htEquipPhaseList.Add(cons[3], sExactPhase);
            }

            if (!(m_htEquipPhaseList.ContainsKey(xform2.ID)))
            {
                m_htEquipPhaseList.Add(xform2.ID, sExactPhase);
            }
            else
            {
                m_htEquipPhaseList.Remove(xform2.ID);
                m_htEquipPhaseList.Add(xform2.ID, sExactPhase);
            }

            //Check for any mixed phase between Transfomer ID and From Bus Phase
            if ((cons[1] == "DummyBus") || m_arBusList.Contains(cons[0]))//Phase Mixed Issue
            {
                // The mixed-phase check runs only when cons[1] is "DummyBus" or the from bus is in
                // m_arBusList; an empty bus phase is then treated as equal to the transformer's.
                if (sFromPhase == string.Empty || sFromPhase == "")
                    sFromPhase = sExactPhase;

                // Substring(6) drops the six-character "Phase_" prefix, so "Phase_AB" becomes
                // "AB"; both strings must therefore be at least six characters long.
                string subSExactPhase = sExactPhase.Substring(6); //Extract only A, B, C or Ground, without the "Phase_" prefix
                string subSFromPhase = sFromPhase.Substring(6); //Extract only A, B, C or Ground, without the "Phase_" prefix
                int intSExactLen = subSExactPhase.Length;
                int intSFromLen = subSFromPhase.Length;
                string phase0;
                string phase1;


                //Order phases A,C; A,B; B,C as no matter what order will be treated as A,C; A,B; B,C
                if (subSExactPhase == "CA" || subSExactPhase == "AC")
                {
                    // "CA" or "AC" yields A and C, "CB" yields B and C, and "BA" yields A and B.
                    // Any other value, such as "A" or "AB", is used whole for both, so Contains
                    // then checks it as a substring of the bus phase.
                    phase0 = "A";
                    phase1 = "C";
                }
                else if (subSExactPhase == "CB")
                {
                    phase0 = "B";
                    phase1 = "C";
                }
                else if (subSExactPhase == "BA")
                {
                    phase0 = "A";
                    phase1 = "B";
                }
                else
                {
                    phase0 = phase1 = subSExactPhase;
                }

                //By now, Transformer Phase list, "subSExactPhase"; has A, B or C
                //By now, From Bus Phase list, "subSFromPhase" has A, AB or ABC

                if ((sExactPhase != sFromPhase) && (intSExactLen < intSFromLen) && ((subSFromPhase.Contains(phase0) && subSFromPhase.Contains(phase1))))
                {
                    string tempSFromBusPhase = "";

                    // The condition holds when the transformer carries fewer phases than its bus
                    // and the bus carries them. For example, Phase_A on a Phase_ABC bus gives
                    // lengths 1 < 3, and "ABC" contains "A". An adapter "PA_<ID>" is then placed
                    // from the bus to the transformer, and cons[0] is pointed at it so the
                    // transformer's own connection starts at the adapter.
                    tempSFromBusPhase = "PA_" + xform2.ID;

                    //Create Phase Adapter between Bus and Transformer
                    CreatePhaseAdapter(xform2.ID, tempSFromBusPhase, xform2.FromBus, sPhase, sExactPhase);
                    cons[0] = tempSFromBusPhase;
                }
            }
            //************PHASES (end)**************

            //************VOLTAGES (start)**************
            string kVFrom = string.Empty;
            // kVFrom comes from whatever cons[0] now names, so a redirection to the adapter takes
            // effect in this lookup.
            if (cons[0].Length > 0 && m_htETAPIDkVList.Contains(cons[0]))
            {
                kVFrom = m_htETAPIDkVList[cons[0]].ToString();
            }

            if (kVFrom == xform2.SeckV)
            {
                // A from-side kV equal to the secondary kV means the connections were reported the
                // wrong way round, so the two halves of cons are exchanged.
                SwapXformCons(ref cons);
            }

            // Both values are cleared so the mismatch checks below compare against the buses in
            // FromBus and ToBus, not the possibly swapped cons.
            string kVTo = kVFrom = string.Empty;

            if (xform2.FromBus.Length > 0 && m_htETAPIDkVList.Contains(xform2.FromBus))
            {
                kVFrom = m_htETAPIDkVList[xform2.FromBus].ToString();
            }

            if (kVFrom != xform2.PrimkV)
            {
                m_XmlLog.AddItemNode(m_3PMsgs[16].Name, m_ItemNum, "PrimkV_FromBuskV", string.Format("{0}_{1}", xform2.PrimkV, kVFrom));
            }

            if (xform2.ToBus.Length > 0 && m_htETAPIDkVList.Contains(xform2.ToBus))
            {
                kVTo = m_htETAPIDkVList[xform2.ToBus].ToString();
            }

            if (kVTo != xform2.SeckV)
            {
                m_XmlLog.AddItemNode(m_3PMsgs[17].Name, m_ItemNum, "SeckV_ToBuskV", string.Format("{0}_{1}", xform2.SeckV, kVTo));
            }

            if (kVFrom == "" || kVFrom == string.Empty || kVFrom == null)
                kVFrom = "0";

            if (kVTo == "" || kVTo == string.Empty || kVTo == null)
                kVTo = "0";

            double dblBus;
            dblBus = Convert.ToDouble(kVFrom);

            // The device values come from the voltage lookups; an empty or "0" result falls back
            // to the matching bus kV.
            string xLkV = GetDevOpkV(xform2.PrimkV, "Transformer", xform2.ID);
            string dxF_kV = GetXFORM2LowSidekV(xform2.SeckV, "Transformer", xform2.ID);


            double dbxLkV, dbdxkV, dblTo;

            if (xLkV == string.Empty || xLkV == null || xLkV == "" || xLkV == "0")
            {
                dbxLkV = Convert.ToDouble(kVFrom);
            }
            else
            {
                // This calls GetDevOpkV again with the same arguments rather than reusing xLkV.
                dbxLkV = Convert.ToDouble(GetDevOpkV(xform2.PrimkV, "Transformer", xform2.ID));
            }

            if (dxF_kV == string.Empty || dxF_kV == null || dxF_kV == "" || dxF_kV == "0")
            {
                dblTo = Convert.ToDouble(kVTo);
            }
            else
            {
                dblTo = Convert.ToDouble(GetXFORM2LowSidekV(xform2.SeckV, "Transformer", xform2.ID));
            }

            if (sExactPhase == "Phase_A" || sExactPhase == "Phase_B" || sExactPhase == "Phase_C")
            {
                // dbxLkV is never zero here, since a zero device kV is replaced by the bus kV and
                // a zero bus kV fails the positive-bus test.
                if ((dbxLkV <= dblBus) && (dblBus > 0) && cons[2] == "Phase_ABC")
                {
                    // The ratio of bus kV to device kV tells whether the device kV is already
                    // line-to-neutral. With a bus at 12.47 and a device at 7.2, the ratio is about
                    // 1.732, which lies inside (1.72, 1.74), so the looked-up values are kept.
                    // With a device at 12.47, the ratio is 1, so both windings are divided by √3,
                    // and 12.47 gives about 7.2.
                    double tempvar = dblBus / dbxLkV;

                    if ((1.72 < tempvar) && (tempvar < 1.74))
                    {
                        xform2.PrimkV = GetDevOpkV(xform2.PrimkV, "Transformer", xform2.ID);
                        xform2.SeckV = GetXFORM2LowSidekV(xform2.SeckV, "Transformer", xform2.ID);
                    }
                    else
                    {
                        double dblPrim;

                        dblPrim = dbxLkV / Math.Sqrt(3);
                        xform2.PrimkV = Convert.ToString(dblPrim);

                        // The secondary is scaled with dblTo, the device low-side kV or, failing
                        // that, the to bus kV, even though the ratio test used only the primary.
                        dbdxkV = dblTo / Math.Sqrt(3);
                        xform2.SeckV = Convert.ToString(dbdxkV);
                    }

                }
                else
                {
                    // Single-phase units that fail the bus test keep the looked-up kV unchanged.
                    xform2.PrimkV = GetDevOpkV(xform2.PrimkV, "Transformer", xform2.ID);
                    xform2.SeckV = GetXFORM2LowSidekV(xform2.SeckV, "Transformer", xform2.ID);
                }
            }
            else
            {
                // For multi-phase units only a literal "0" from the lookup triggers the fallback.
                // The assignment inside the condition puts the bus kV in place, and the log gets
                // either that kV or a note that both values are zero.
                xform2.PrimkV = GetDevOpkV(xform2.PrimkV, "Transformer", xform2.ID);
                if (xform2.PrimkV == "0")
                {
                    string sPrimMessage = "";
                    if ((xform2.PrimkV = kVFrom) == "0")
                    {
                        sPrimMessage = "Both 'From kV' and 'Primary kV' are zero";
                    }
                    else
                    {
                        sPrimMessage = kVFrom;
                    }
                    m_XmlLog.AddItemNode(m_3PMsgs[29].Name, "FromkVUsedInstead", xform2.OneLineDWG + ": " + xform2.ID, string.Format("{0}", sPrimMessage));
                }

                xform2.SeckV = GetXFORM2LowSidekV(xform2.SeckV, "Transformer", xform2.ID);
                if (xform2.SeckV == "0")
                {
                    string sSecMessage = "";
                    if ((xform2.SeckV = kVTo) == "0")
                    {
                        sSecMessage = "Both 'To kV' and 'Secondary kV' are zero";
                    }
                    else
                    {
                        sSecMessage = kVTo;
                    }
                    m_XmlLog.AddItemNode(m_3PMsgs[30].Name, "TokVUsedInstead", xform2.OneLineDWG + ": " + xform2.ID, string.Format("{0}", sSecMessage));
                }
            }
            //************VOLTAGES (end)**************

            //************RATING (start)**************
            if (xform2.AnsiMVA.Trim().Length > 0)
                MvaPerPhase = float.Parse(xform2.AnsiMVA.Trim());
            else
                MvaPerPhase = 0;

            // Ratings under 1000 set MVAButton to "1", otherwise "0"; 500 gives "1". float.Parse
            // throws if AnsiMVA holds a non-numeric value.
            if (MvaPerPhase < 1000)
            {
                xform2.MVAButton = Convert.ToString(1);
            }
            else
            {
                xform2.MVAButton = Convert.ToString(0);
            }

            // The maximum MVA is simply copied from the rated MVA.
            xform2.AnsiMaxMVA = xform2.AnsiMVA;

            // Typical impedance values are filled in only when no positive-sequence Z was mapped.
            // A non-positive typical Z becomes 5 and a non-positive X/R becomes 50, and each
            // substitution is logged.
            if (xform2.AnsiPosZ == "")
            {
                double dZ = xform2.GetXFORM2W_TypicalZ();

                if (dZ <= 0)
                {
                    dZ = 5;
                    m_XmlLog.AddItemNode(m_3PMsgs[13].Name, m_ItemNum, string.Empty, string.Empty);
                }
                xform2.AnsiPosZ = dZ.ToString();

                double dZRatio = xform2.GetXFORM2W_TypicalXOverR();
                if (dZRatio <= 0)
                {
                    dZRatio = 50;
                    m_XmlLog.AddItemNode(m_3PMsgs[14].Name, m_ItemNum, string.Empty, string.Empty);
                }
                // Missing primary or secondary kV is logged here because the typical-value
                // defaults were just applied to this record.
                if (xform2.PrimkV == string.Empty || xform2.SeckV == string.Empty || xform2.PrimkV == "0" || xform2.SeckV == "0") //Sets Missing KV for XF2 flag
                {
                    m_XmlLog.AddItemNode(m_3PMsgs[15].Name, m_ItemNum, "PrimkV_SeckV", string.Format("{0}_{1}", xform2.PrimkV, xform2.SeckV));
                }

                xform2.AnsiPosXR = Convert.ToString(dZRatio);
            }

            // Zero-sequence values copy the positive-sequence ones whether they were mapped or
            // defaulted.
            xform2.AnsiZeroZ = xform2.AnsiPosZ;
            xform2.AnsiZeroXoverR = xform2.AnsiPosXR;

            //************RATING (end)**************

            //************CONNECTIONS (start)**************

            string sGroundingType;
            string sComment;

            // The primary winding code is resolved from the high-side table and the secondary from
            // the low-side table; each table row's note is appended to the row's comments.
            xform2.PrimConnectionButton = GetXFORMCon(true, xform2.PrimConnectionButton, out sGroundingType, out sComment, false);
            xform2.PrimGroundingType = sGroundingType;

            xform2.AddComment(sComment);

            xform2.SecConnectionButton = GetXFORMCon(false, xform2.SecConnectionButton, out sGroundingType, out sComment, false);
            xform2.SecGroundingType = sGroundingType;

            xform2.AddComment(sComment);
            //************CONNECTIONS (end)**************

            if (DBusAndLoadReqd(xform2))
            {
                // The lumped load ID is derived from the transformer ID so that CreateDummyBus can
                // store it alongside the bus.
                string sLmdLoadID = string.Format("{0}_LUMP", xform2.ID);

                // The returned ID may be the existing ToBus, a dummy bus already created for the
                // same location, or a new "DBus_<ID>" bus, and it replaces ToBus.
                sDevID = CreateDummyBus(xform2, sExactPhase, sLmdLoadID);
                xform2.ToBus = sDevID;
                // A bus that already has a kV entry keeps it. That can happen when
                // CreateDummyBus returns the existing ToBus or a shared placeholder bus.
                if (!m_htETAPIDkVList.Contains(sDevID))
                {
                    m_htETAPIDkVList.Add(sDevID, xform2.SeckV);
                }
                // Only an ID with the "DBus_" prefix redirects the to side of cons and marks it as
                // a dummy bus.
                if (sDevID.StartsWith("DBus_"))
                {
                    cons[3] = sDevID;
                    cons[4] = "DummyBus";
                }

                CreateLumpedLoad(xform2, sDevID, sExactPhase, sLmdLoadID);
            }

            // The transformer's ID and phase are registered on a dummy bus or a bus from
            // m_arBusList.
            if (cons[3].StartsWith("DBus_") || m_arBusList.Contains(cons[3]))
            {
                InsertIDPhaseToDBus(xform2.ID, sExactPhase, cons[3]);
            }


            if (!(m_htETAPIDPhaseList.Contains(xform2.ID)))
            {
                m_htETAPIDPhaseList.Add(xform2.ID, sExactPhase);
            }
            else
            {
                m_htETAPIDPhaseList.Remove(xform2.ID);
                m_htETAPIDPhaseList.Add(xform2.ID, sExactPhase);
            }

            if (xform2.MsgList.Length > 0)
            {
                m_XmlLog.AddItemNode(m_3PMsgs[6].Name, m_ItemNum, "InternalMessages", xform2.MsgList);
            }

            // The connection ends come from cons after any adapter redirection and swap, converted
            // by m_GU.CXML.
            ETConnect cnt = new ETConnect();
            //need this to pull up the correct adapter from the collection
            cnt.MyID = xform2.ID;
            cnt.MyExtRef = xform2.IID;//used for custom fields...
            cnt.MyIID = xform2.IID;//used for custom connections...
            cnt.MyTag = m_GU.DevXMLTag((E_Num)(147));
            cnt.FromID = m_GU.CXML(cons[0]);
            cnt.To1ID = m_GU.CXML(cons[3]);
            m_ConList.Add(cnt);

            // A transformer whose two ends resolve to the same node is logged but still kept in
            // m_ConList.
            if (cnt.FromID == cnt.To1ID)
            {
                m_XmlLog.AddItemNode(m_3PMsgs[25].Name, xform2.ID, "FromID", cnt.FromID);
            }

            // The returned string is what the caller exchanges as the transformer row.
            return (xform2.PDERowExchange);
        }

        /// <summary>
        /// Chooses the regulator table when IsVReg is set, otherwise the high-side or low-side
        /// table, keyed by the trimmed code. A table row supplies a note in element 0, the
        /// connection code in element 1 and the grounding type in element 2. A missing row or an
        /// empty element 1 both give grounding "1" and connection "0"; a missing row is also
        /// logged. Codes "OD", "O" and "4D" are logged and produce a comment from element 0.
        /// </summary>
        private string GetXFORMCon(bool IsPrimWdg, string esriVal, out string GroundingType, out string Comment, bool IsVReg)
        {
            GroundingType = string.Empty;
            Comment = string.Empty;

            Array ardata;
            if (IsVReg)
            {
                ardata = (Array)m_ldVRBConConfig[esriVal.Trim()];
            }
            else
            {
                if (IsPrimWdg)
                {
                    ardata = (Array)m_ldTBHighSideConfig[esriVal.Trim()];
                }
                else
                {
                    ardata = (Array)m_ldTBLowSideConfig[esriVal.Trim()];
                }
            }
            if (ardata == null)
            {
                m_XmlLog.AddItemNode(m_3PMsgs[22].Name, m_ItemNum, "HighSideConfigOrLowSideConfig", esriVal);
                GroundingType = Convert.ToString(1);
                return Convert.ToString(0);
            }

            if (esriVal.Trim() == "OD" || esriVal.Trim() == "O")
            {
                m_XmlLog.AddItemNode(m_3PMsgs[23].Name, m_ItemNum, "HighSideConfigOrLowSideConfig", esriVal);
                Comment = string.Format("Primary Connection = {0}", ardata.GetValue(0));
            }
            else if (esriVal.Trim() == "4D")
            {
                m_XmlLog.AddItemNode(m_3PMsgs[24].Name, m_ItemNum, "HighSideConfigOrLowSideConfig", esriVal);
                Comment = string.Format("Primary Connection = {0}", ardata.GetValue(0));
            }

            if (ardata.GetValue(1).ToString() == string.Empty)
            {
                GroundingType = Convert.ToString(1);
                return Convert.ToString(0);
            }

            GroundingType = ardata.GetValue(2).ToString();

            return ardata.GetValue(1).ToString();

        }

        /// <summary>
        /// Exchanges elements 0 to 2 with 3 to 5 in place, so cons must hold at least six entries.
        /// For example, {F,t,p,T,u,q} becomes {T,u,q,F,t,p}.
        /// </summary>
        private void SwapXformCons(ref string[] cons)
        {
            string[] sTemp = new string[3];

            sTemp[0] = cons[0];
            sTemp[1] = cons[1];
            sTemp[2] = cons[2];

            cons[0] = cons[3];
            cons[1] = cons[4];
            cons[2] = cons[5];

            cons[3] = sTemp[0];
            cons[4] = sTemp[1];
            cons[5] = sTemp[2];
        }

        private bool DBusAndLoadReqd(ETXFORM2W xform2)
        {
            if (xform2.AnsiMVA.Trim().Length == 0)
            {
                return false;
            }
            if (xform2.SeckV.Length == 0)
            {
                return false;
            }
            if (xform2.FromBus.Length > 0 && xform2.ToBus.Length > 0)
            {
                return false;
            }

            double dblMVA = Convert.ToDouble(xform2.AnsiMVA);
            double dbkV = Convert.ToDouble(xform2.SeckV);

            if (dblMVA == 0 || dbkV == 0)
                return false;
            else
                return true;
        }
        /// <summary>
        /// Reuses an existing ToBus or a dummy bus that m_conres already knows for this transformer
        /// and load. Otherwise it adds a row to m_dtDBuses holding the bus ID twice, a description,
        /// the secondary kV, the phase, the transformer ID and the load ID, and records the bus
        /// phase.
        /// </summary>
        private string CreateDummyBus(ETXFORM2W xform2, string exactPhase, string LumpLoadID)
        {
            string sDevID = string.Format("{0}{1}", "DBus_", xform2.ID);
            object[] vls = new object[7];

            if (xform2.ToBus.Trim().Length > 0)
            {
                return xform2.ToBus;
            }

            //Confirm that this dummy bus id is a unique one
            string sTemp;
            if (m_conres.DummyBusExists(xform2.ID, LumpLoadID, out sTemp))
            {
                return sTemp; //Return previous DBus when same location
            }

            vls[1] = sDevID;
            vls[3] = xform2.SeckV;
            vls[2] = string.Format("Created for transformer {0}", xform2.ID);
            vls[0] = vls[1];
            vls[4] = xform2.Phase;
            vls[5] = xform2.ID;
            vls[6] = LumpLoadID;

            m_htETAPIDPhaseList.Add(sDevID, exactPhase);

            m_dtDBuses.Rows.Add(vls);
            // AcceptChanges marks the new row unchanged in the DataTable.
            m_dtDBuses.AcceptChanges();

            return sDevID;
        }
        /// <summary>
        /// Builds a lumped load on the given bus at a quarter of the transformer MVA, with PF 87,
        /// load percent 65 and the secondary kV. IFL = MVA / (√3·kV), in kA for MVA and kV. A 0.5
        /// MVA unit at 0.24 kV gives 0.125 MVA and 0.125 / (1.732·0.24) ≈ 0.30. A non-positive kV
        /// leaves IFL at 0.
        /// </summary>
        private void CreateLumpedLoad(ETXFORM2W xform2, string busID, string exactPhase, string LumpLoadID)
        {
            double dbMVA;
            double dblkV;
            double dblIFL = 0;

            ModList[] actions;
            string actList;
            string phase0;

            ETLUMPEDLOAD lmldLoad = new ETLUMPEDLOAD();
            lmldLoad.IID = Convert.ToString(m_GU.UniqueNum);
            lmldLoad.ExtRef = lmldLoad.IID;
            // phase0 holds the caller's m_ItemNum so it can be restored at the end, because
            // SetActions and the log run under the load's ID.
            phase0 = m_ItemNum;
            m_ItemNum = lmldLoad.ID = LumpLoadID;

            m_htETAPIDPhaseList.Add(m_ItemNum, exactPhase);
            lmldLoad.ReferenceDWG = m_ItemNum;

            dbMVA = Convert.ToDouble(0.25) * Convert.ToDouble(xform2.AnsiMVA);


            lmldLoad.MVA = Convert.ToString(dbMVA);
            if (dbMVA < 1000)
                lmldLoad.MVAButton = Convert.ToString(1);
            else
                lmldLoad.MVAButton = Convert.ToString(0);

            lmldLoad.PF = "87";
            lmldLoad.MTLoadPercent = "65";

            lmldLoad.KV = xform2.SeckV;

            dblkV = Convert.ToDouble(xform2.SeckV);

            lmldLoad.Bus = busID;
            lmldLoad.Phase = xform2.Phase;
            if (dblkV > 0)
            {
                dblIFL = (dbMVA / (System.Math.Sqrt(3) * dblkV));
            }
            lmldLoad.IFL = Convert.ToString(dblIFL);

            actList = lmldLoad.PDERowExchange;
            // DetermineAction decides from the row text whether the load is added or changed, and
            // SetActions records it.
            actions = DetermineAction(actList);
            SetActions(actions, "XFORM_LOAD", m_GU.DevName((E_Num)(131)), actList);

            if (lmldLoad.MsgList.Length > 0)
            {
                m_XmlLog.AddItemNode(m_3PMsgs[6].Name, lmldLoad.ID, "InternalMessages", lmldLoad.MsgList);
            }

            ETConnect cnt = new ETConnect();
            //need this to pull up the correct adapter from the collection
            cnt.MyID = lmldLoad.ID;
            cnt.MyExtRef = lmldLoad.IID;//used for custom fields...
            cnt.MyIID = lmldLoad.IID;//used for custom connections...
            cnt.MyTag = m_GU.DevXMLTag((E_Num)(131));//this is a lumped load
            // Only FromID is set, since a load has a single connection to its bus.
            cnt.FromID = m_GU.CXML(busID);
            m_ConList.Add(cnt);
            m_ItemNum = phase0;
        }
        /// <summary>
        /// Adds a phase adapter from fromBus to the transformer, with its phase connection derived
        /// from the transformer's phase. The Add action is set directly rather than through
        /// DetermineAction. m_ItemNum is switched to the adapter ID and restored from phase1 at the
        /// end.
        /// </summary>
        private void CreatePhaseAdapter(string toBUS, string phAdapID, string fromBus, string Phase, string exactPhase)
        {
            string phase1;
            string phase2;

            ETSPFEEDER spfeed = new ETSPFEEDER();
            spfeed.IID = Convert.ToString(m_GU.UniqueNum);
            spfeed.ExtRef = spfeed.IID;

            phase1 = m_ItemNum;
            m_ItemNum = spfeed.ID = phAdapID;
            spfeed.ReferenceDWG = m_ItemNum;

            phase2 = DeterminePhaseForPhaseAdapter(Phase);
            spfeed.PhaseConnection = phase2;

            string actList = spfeed.PDERowExchange;
            ModList[] actions = new ModList[1];
            actions[0].TypeOfAction = ActionType.Add;
            SetActions(actions, "SPFEEDER", m_GU.DevName(E_Num.E_3P_PA), actList);
            m_htETAPIDPhaseList.Add(spfeed.ID, exactPhase);
            if (spfeed.MsgList.Length > 0)
            {
                m_XmlLog.AddItemNode(m_3PMsgs[6].Name, spfeed.ID, "InternalMessages", spfeed.MsgList);
            }

            ETConnect cnt = new ETConnect();
            cnt.MyID = spfeed.ID;
            cnt.MyExtRef = spfeed.IID;
            cnt.MyIID = spfeed.IID;
            cnt.MyTag = m_GU.DevXMLTag(E_Num.E_3P_PA);
            cnt.FromID = m_GU.CXML(fromBus);
            cnt.To1ID = m_GU.CXML(toBUS);
            m_ConList.Add(cnt);
            cnt = null;
            spfeed = null;
            m_ItemNum = phase1;
        }

        /// <summary>
        /// When m_CheckVoltageCode is false, the value is translated through GetActualVoltage, and
        /// null becomes "". When it is true, the raw field value is returned.
        /// </summary>
        private string GetXFORM2LowSidekV(string esriVal, string Element, string ID)
        {
            if (!m_CheckVoltageCode)
            {
                string sStringValue = GetActualVoltage(esriVal, Element, ID);
                return (sStringValue == null) ? "" : sStringValue;
            }
            else
            {
                return esriVal;
            }
        }

        /// <summary>
        /// Chooses the nominal-voltage table by subtype and returns element 1 of the matching row,
        /// or "" when no row matches. When m_CheckVoltageCode is set, the raw value is returned.
        /// </summary>
        private string GetXFORM2NomkV(string esriVal, AF_XFORM2SubTypeCD xformtype)
        {
            if (!m_CheckVoltageCode)
            {
                Array ardata;
                if (xformtype == AF_XFORM2SubTypeCD.Power_Transformer)
                {//Power Transformer
                    ardata = (Array)m_ldPowerTransformerNominalVoltage[esriVal.Trim()];
                }
                else if (xformtype == AF_XFORM2SubTypeCD.Station_Class_Transformer)
                {//Station Class Transformer (3-Ph Unit)
                    ardata = (Array)m_ldTransformerUnitHighSideVoltage[esriVal.Trim()];

                }
                else
                {
                    ardata = (Array)m_htTransformerBankNominalVoltage[esriVal.Trim()];
                }

                if (ardata == null)
                {
                    return string.Empty;
                }

                return Convert.ToString(ardata.GetValue(1));
            }
            return esriVal;
        }

        /// <summary>
        /// An empty value gives SubTypeCD_Not_Specified; otherwise int.Parse runs, throwing on
        /// non-numeric text, and any integer is cast even without a matching enum member.
        /// </summary>
        private AF_XFORM2SubTypeCD GetXFORM2SubType(string esriVal)
        {
            if (esriVal.Trim().Length == 0)
            {
                return AF_XFORM2SubTypeCD.SubTypeCD_Not_Specified;
            }
            AF_XFORM2SubTypeCD SubType = (AF_XFORM2SubTypeCD)int.Parse(esriVal.Trim());
            return SubType;
        }
    }
}

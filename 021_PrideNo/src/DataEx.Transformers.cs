/*
 * Turns mapped GIS transformer field values into two-winding transformer rows for the Norritix
 * model, plus helpers that translate coded values through lookup tables and impedance tables.
 * UpdateXFORM drives the work. It fills an ETXFORM2W, resolves its connections through m_conres,
 * records phases in shared hashtables and inserts a phase adapter when the from side carries more
 * phases. It then settles primary and secondary kV, defaults impedance, and may add a dummy bus
 * and a lumped load. CreateLumpedLoad and CreatePhaseAdapter temporarily replace the shared
 * m_ItemNum with their own ID and restore it, so actions and log entries carry the right ID.
 * Connection records go to m_ConList and problems go to m_XmlLog.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using ESRI.ArcGIS.Carto;
using TormeLia;
using MO = TELTERIX;
using ESRI.ArcGIS.Geodatabase;
using System.Linq;
using ESRI.ArcGIS.Geometry;
using IxveFen;

namespace PrideNo
{
    public partial class DataEx
    {
        /// <summary>
        /// Builds a DataTable.Select filter from the conductor info: cables filter m_dtCableImp by
        /// insulation type, lines filter m_dtLineImp by the config argument. On a match it fills
        /// PosR/PosX/PosY from the first row and returns the CableHeader for cables, or empty text
        /// for lines. On a miss it returns "MatchNotFound" plus the filter, and the out values stay
        /// empty.
        /// </summary>
        private string GetCabHeaderOrImp(TormeLia.AFConInfo ci, out string PosR, out string PosX, out string PosY, bool IsCable, string config)
        {
            // The out values must be set on every path; empty text is what the caller sees on a
            // miss.
            PosR = PosX = PosY = string.Empty;
            string qry;
            System.Data.DataRow[] drs;
            if (IsCable)
            {
                // All five values are quoted into the filter, so each must match its column
                // exactly as text.
                qry = string.Format("InsulationType = '{0}' And Material = '{1}' And InsulationkV = '{2}' And Size = '{3}' And NumOfConPerPhase = '{4}'", ci.InsType, ci.ConMaterial, ci.InsVoltage, ci.ConSize, ci.NumOfConPerPhase);
                drs = m_dtCableImp.Select(qry);
            }
            else
            {
                qry = string.Format("Config = '{0}' And Material = '{1}' And kV = '{2}' And Size = '{3}' And NumOfConPerPhase = '{4}'", config, ci.ConMaterial, ci.InsVoltage, ci.ConSize, ci.NumOfConPerPhase);
                drs = m_dtLineImp.Select(qry);
            }
            if (drs.Length == 0)
            {
                // Carries the filter that found nothing, so the caller can tell a miss from a real
                // header.
                return string.Format("MatchNotFound{0}", qry);
            }
            string retHeader;
            if (IsCable)
            {
                // Only the first row is used when several rows match.
                retHeader = m_GU.stringReader(drs[0]["CableHeader"]);
            }
            else
            {
                retHeader = string.Empty;
            }
            PosR = m_GU.stringReader(drs[0]["PosR"]);
            PosX = m_GU.stringReader(drs[0]["PosX"]);
            PosY = m_GU.stringReader(drs[0]["PosY"]);

            return retHeader;
        }

        /// <summary>
        /// Looks up the trimmed code in m_ldConductorMaterialUGOH, whose entries are arrays:
        /// element 1 is the mapped value and element 0 is what gets logged. An unknown code returns
        /// "" without a log entry. A known code that maps to empty text is logged under message 8.
        /// </summary>
        private string GetConMaterial(string esriVal)
        {
            System.Array arr = (System.Array)m_ldConductorMaterialUGOH[esriVal.Trim()];
            if (arr == null) { return ""; }
            string val = Convert.ToString(arr.GetValue(1));
            if (val == string.Empty) m_XmlLog.AddItemNode(m_3PMsgs[8].Name, m_ItemNum, "ConductorMaterial", Convert.ToString(arr.GetValue(0)));
            return val;
        }

        /// <summary>
        /// Returns the transformer's PDE row, or "" when MapData reports a problem. MapData must
        /// run first because every later step reads mapped properties (Description, Phase, kV,
        /// AnsiMVA). cons holds two triples, indices 0-2 for the from side and 3-5 for the to side,
        /// as SwapXformCons treats them; index 1 or 4 can hold "DummyBus" and index 2 a phase text.
        /// </summary>
        private string UpdateXFORM(ArrayList NORRITIXFields, ArrayList FieldVals, string FClassID)
        {
            string RetVal = "";
            // create transformer
            ETXFORM2W xform2 = new ETXFORM2W();
            xform2.CreateNameAndValArrays();
            xform2.ValidateProps = true;
            xform2.MappedFields = (ArrayList)NORRITIXFields;
            RetVal = xform2.MapData((ArrayList)NORRITIXFields, (ArrayList)FieldVals);
            // Any text from MapData counts as failure; the transformer is dropped here without a
            // log entry.
            if (RetVal.Length > 0) return "";
            xform2.UserField7 = "ArcGIS";
            xform2.OneLineDWG = (string)m_htFClassNameAndIDs[FClassID];
            xform2.GUID_GIS = m_ItemNum;
            xform2.IID = Convert.ToString(m_GU.UniqueNum);
            xform2.ExtRef = xform2.IID;

            // Description arrives as a numeric subtype code and is replaced by the enum's name
            // text.
            AF_XFORM2SubTypeCD xform2subtype = GetXFORM2SubType(xform2.Description);
            xform2.Description = xform2subtype.ToString();
            xform2.ID = m_ItemNum;
            // FromBus and ToBus are taken from the connections before any phase adapter or swap.
            // Later changes affect only cons, which feeds the connection record.
            string[] cons = m_conres.GetDeviceConnections(xform2.ID);
            xform2.FromBus = cons[0];
            xform2.ToBus = cons[3];
            string frPh = GetFromPhase(cons[0]);
            // The raw mapped phase is kept for the phase adapter, while Phase gets the resolved
            // value.
            string exactPhase = xform2.Phase;
            xform2.Phase = GetActualPhase(exactPhase);
            // change phase to out of service, if not available
            if (bPhaseToOutOfService)
            {
                // Only an exact "TD Unknown" takes the unit out of service, and only when the flag
                // is set.
                if (xform2.Phase == "TD Unknown")
                {
                    xform2.InService = "0"; 
                }
            }

            string phase = xform2.Phase;
            // Hashtable.Add throws on a duplicate key, so an existing entry is removed first. The
            // last phase written wins, both for the to bus and for the transformer ID.
            if (!m_htEquipPhaseList.Contains(cons[3]))
            {
                m_htEquipPhaseList.Add(cons[3], phase);
            }
            else
            {
                m_htEquipPhaseList.Remove(cons[3]);
                m_htEquipPhaseList.Add(cons[3], phase);
            }
            if (!m_htEquipPhaseList.ContainsKey(xform2.ID))
            {
                m_htEquipPhaseList.Add(xform2.ID, xform2.Phase);
            }
            else
            {
                m_htEquipPhaseList.Remove(xform2.ID);
                m_htEquipPhaseList.Add(xform2.ID, xform2.Phase);
            }
            // Substring(6) drops the "Phase_" prefix, e.g. "Phase_ABC" gives "ABC"; a phase
            // shorter than six characters would throw. An empty from phase falls back to the
            // transformer's own phase, which makes the later test fail.
            if (cons[1] == "DummyBus" || m_arBusList.Contains(cons[0]))
            {
                if (frPh == string.Empty) frPh = phase;
                string x = phase.Substring(6);
                string y = frPh.Substring(6);
                int xLen = x.Length;
                int yLen = y.Length;
                string xext = "";
                string yext = "";
                // Two-letter phases are split into two letters that must both be present on the
                // from side. Any other value uses the whole remainder for both checks.
                if (x == "CA" || x == "AC")
                {
                    xext = "A";
                    yext = "C";
                }
                else if (x == "CB")
                {
                    xext = "B";
                    yext = "C";
                }
                else if (x == "BA")
                {
                    xext = "A";
                    yext = "B";
                }
                else
                {
                    xext = yext = x;
                }
                // Example: a Phase_A transformer fed from Phase_ABC gives x="A" and y="ABC", with
                // lengths 1 < 3 and "A" found. Adapter PA_<ID> is created from FromBus to the
                // transformer, and cons[0] becomes the adapter so the connection record starts
                // there.
                if ((phase != frPh) && (xLen < yLen) && (y.Contains(xext)) && (y.Contains(yext)))
                {
                    string PAID = "";
                    PAID = "PA_" + xform2.ID;
                    CreatePhaseAdapter(xform2.ID, PAID, xform2.FromBus, exactPhase, phase);
                    cons[0] = PAID;
                }
            }
            string fromkV = ""; string tokV = "";
            // The from kV is keyed by cons[0], which may now be the adapter ID. Without an entry
            // it stays empty.
            if (cons[0].Length > 0 && m_htETAPIDkVList.Contains(cons[0]))
            {
                fromkV = m_htETAPIDkVList[cons[0]].ToString();
            }
            // A from side at the secondary kV means the connections run backwards, so the two
            // triples are exchanged. Two empty values also compare equal here.
            if (fromkV == xform2.SeckV)
            {
                SwapXformCons(ref cons);
            }
            // The values are re-read from FromBus and ToBus, which were not swapped, and checked
            // against PrimkV and SeckV. Mismatches are only logged.
            tokV = fromkV = "";
            if (xform2.FromBus.Length > 0 && m_htETAPIDkVList.Contains(xform2.FromBus))
            {
                fromkV = m_htETAPIDkVList[xform2.FromBus].ToString();
            }
            if (fromkV != xform2.PrimkV)
            {
                m_XmlLog.AddItemNode(m_3PMsgs[(int)Msg3P.TransformerPrimkVAndFromBuskVMismatch].Name, m_ItemNum, "PrimkV_FromBuskV", string.Format("{0}_{1}", xform2.PrimkV, fromkV));
            }
            if (xform2.ToBus.Length > 0 && m_htETAPIDkVList.Contains(xform2.ToBus))
            {
                tokV = m_htETAPIDkVList[xform2.ToBus].ToString();
            }
            if (tokV != xform2.SeckV)
            {
                m_XmlLog.AddItemNode(m_3PMsgs[(int)Msg3P.TransformerSeckVAndToBuskVMismatch].Name, m_ItemNum, "SeckV_ToBuskV", string.Format("{0}_{1}", xform2.SeckV, tokV));
            }
            if ((fromkV == "") || (fromkV == string.Empty) || (fromkV == null))
                fromkV = "0";
            if ((tokV == "") || (tokV == string.Empty) || (tokV == null))
                tokV = "0";
           
           // Despite its name, this holds the from bus kV.
           double esriToKV = Convert.ToDouble(fromkV);

            // When a mapped code is blank or "0", the bus kV from the same side is used for the
            // comparison below instead.
            string PrimkV_Val = GetDevOpkV(xform2.PrimkV, "Transformer", xform2.ID);
            string SeckV_Val = GetXFORM2LowSidekV(xform2.SeckV, "Transformer", xform2.ID);
            double esriPrimkV = 0.0, eransPrimkV = 0.0, esriSecondkV = 0.0, eransSecondkV = 0.0;
            if ((PrimkV_Val == string.Empty) || (PrimkV_Val == null) || (PrimkV_Val == "") || (PrimkV_Val == "0"))
                eransPrimkV = Convert.ToDouble(fromkV);
            else
                eransPrimkV = Convert.ToDouble(GetDevOpkV(xform2.PrimkV, "Transformer", xform2.ID));

            if ((SeckV_Val == string.Empty) || (SeckV_Val == null) || (SeckV_Val == "") || (SeckV_Val == "0"))
                eransSecondkV = Convert.ToDouble(tokV);
            else
                eransSecondkV = Convert.ToDouble(GetXFORM2LowSidekV(xform2.SeckV, "Transformer", xform2.ID));

            // Single-phase units may carry line-line ratings, detected against a three-phase to
            // side.
            if (phase == "Phase_A" || phase == "Phase_B" || phase == "Phase_C")
            {
                // transformers could be line-line ratings
                if ((eransPrimkV < esriToKV) && (cons[2] == "Phase_ABC"))
                {
                    // A ratio near √3 (1.732) keeps the mapped values, e.g. bus 12.47 over rating
                    // 7.2. Any other ratio divides both windings by √3, e.g. 12.0 becomes about
                    // 6.93.
                    double phaseRatio = esriToKV / eransPrimkV;
                    if(phaseRatio > 1.72 && phaseRatio < 1.74)
                    {
                        // line-line rating found. Do not change kV
                        xform2.PrimkV = GetDevOpkV(xform2.PrimkV, "Transformer", xform2.ID);
                        xform2.SeckV = GetXFORM2LowSidekV(xform2.SeckV, "Transformer", xform2.ID);
                    }
                    else
                    {
                        esriPrimkV = eransPrimkV / Math.Sqrt(3.0);
                        xform2.PrimkV = Convert.ToString(esriPrimkV);
                        esriSecondkV = eransSecondkV / Math.Sqrt(3.0);
                        xform2.SeckV = Convert.ToString(esriSecondkV);
                    }
                }
                else
                {
                    // The mapped values are kept as they come, which may be "0".
                    xform2.PrimkV = GetDevOpkV(xform2.PrimkV, "Transformer", xform2.ID);
                    xform2.SeckV = GetXFORM2LowSidekV(xform2.SeckV, "Transformer", xform2.ID);  

                }

            }
            else
            {
                // Null device voltages
                if ((xform2.PrimkV = GetDevOpkV(xform2.PrimkV, "Transformer", xform2.ID)) == "0")
                {
                    // For multi-phase units an unmapped primary takes the from bus kV. The log
                    // says whether that is usable or also zero.
                    string beingUsed = "";
                    if ((xform2.PrimkV = fromkV) == "0")
                        beingUsed = "Both 'From kV' and 'Primary kV' are zero";
                    else
                        beingUsed = fromkV;
                    m_XmlLog.AddItemNode(m_3PMsgs[(int)Msg3P.PrimaryKVNotMappedProperly].Name, "FromkVUsedInstead", xform2.OneLineDWG + ": " + xform2.ID, string.Format("{0}", beingUsed));
                }
                // The same fallback applies to the secondary, using the to bus kV.
                if ((xform2.SeckV = GetXFORM2LowSidekV(xform2.SeckV, "Transformer", xform2.ID)) == "0")
                {
                    string beingUsed = "";
                    if ((xform2.SeckV = tokV) == "0")
                        beingUsed = "Both 'To kV' and 'Secondary kV' are zero";
                    else
                        beingUsed = tokV;
                    m_XmlLog.AddItemNode(m_3PMsgs[(int)Msg3P.SecondaryKVNotMappedProperly].Name, "TokVUsedInstead", xform2.OneLineDWG + ": " + xform2.ID, string.Format("{0}", beingUsed));
                }

            }
               
                // float.Parse throws on non-numeric text; a blank rating counts as 0. MVAButton
                // becomes 1 below 1000 and 0 otherwise.
                float fMVA;
                if (xform2.AnsiMVA.Trim().Length > 0)
                    fMVA = float.Parse(xform2.AnsiMVA.Trim());
                else
                    fMVA = 0;
                if (fMVA < 1000.0f) xform2.MVAButton = Convert.ToString(1);
                else xform2.MVAButton = Convert.ToString(0);
                xform2.AnsiMaxMVA = xform2.AnsiMVA;
                // Short-circuit order matters: PrimkV is converted only for large three-phase
                // units. Such units get a row in m_dtXform with their winding connection text.
                if (fMVA >= 1000.0f && phase ==  "Phase_ABC" &&   (Convert.ToDouble(xform2.PrimkV) >= 13.0))
                {
                    string PriCon, SecCon;
                    GetXFORMPrimSecCons(xform2.ID, xform2.PrimkV, xform2.SeckV, out PriCon, out SecCon);
                    m_dtXform.Rows.Add(new object[] { xform2.ID, "1", PriCon, SecCon });
                }
                // Typical Z and X/R are filled only when no positive-sequence impedance was
                // mapped. A non-positive lookup falls back to 5.0 or 50.0, and each fallback is
                // logged.
                if (xform2.AnsiPosZ == "")
                {
                    double Z = xform2.GetXFORM2W_TypicalZ();
                    if (Z <= 0.0)
                    {
                        Z = 5.0;
                        m_XmlLog.AddItemNode(m_3PMsgs[(int)Msg3P.TransformerTypZNotAvailable].Name, m_ItemNum, string.Empty, string.Empty);
                    }
                    xform2.AnsiPosZ = Z.ToString();
                    double ratio = xform2.GetXFORM2W_TypicalXOverR();
                    if (ratio <= 0.0)
                    {
                        ratio = 50.0;
                        m_XmlLog.AddItemNode(m_3PMsgs[(int)Msg3P.TransformerTypXOverRNotAvailable].Name, m_ItemNum, string.Empty, string.Empty);
                    }
                    // The zero-kV check runs only inside this defaulting branch.
                    if (xform2.PrimkV == string.Empty || xform2.SeckV == string.Empty || xform2.PrimkV == "0" || xform2.SeckV == "0")
                    {
                        m_XmlLog.AddItemNode(m_3PMsgs[(int)Msg3P.TransformerPrimOrSeckVIs0].Name, m_ItemNum, "PrimkV_SeckV", string.Format("{0}_{1}", xform2.PrimkV, xform2.SeckV));
                    }
                    xform2.AnsiPosXR = Convert.ToString(ratio);
                }
                // Zero-sequence values copy the positive-sequence ones, whether mapped or
                // defaulted.
                xform2.AnsiZeroZ = xform2.AnsiPosZ;
                xform2.AnsiZeroXoverR = xform2.AnsiPosXR;

                string groundingType;
                string conComment;
                // The out values are reused for the secondary call, so each is stored on the
                // transformer before that call.
                xform2.PrimConnectionButton = GetXFORMCon(true, xform2.PrimConnectionButton, out groundingType, out conComment, false);
                xform2.PrimGroundingType = groundingType;
                xform2.AddComment(conComment);
                xform2.SecConnectionButton = GetXFORMCon(false, xform2.SecConnectionButton, out groundingType, out conComment, false);
                xform2.SecGroundingType = groundingType;
                xform2.AddComment(conComment);

                // Runs only when a bus side is missing and both the rating and the secondary kV
                // are non-zero.
                if (DBusAndLoadReqd(xform2))
                {
                    string LLoadID = string.Format("{0}_LUMP", xform2.ID);
                    // The returned ID may be the real ToBus, an existing dummy bus or a new DBus_
                    // bus.
                    string busID = CreateDummyBus(xform2, phase, LLoadID);
                    xform2.ToBus = busID;
                    // CreateDummyBus can return an existing ToBus or dummy bus, so the kV is added
                    // only when that bus is not already in the kV list.
                    if (!m_htETAPIDkVList.Contains(busID))
                        m_htETAPIDkVList.Add(busID, xform2.SeckV);
                    // Only a dummy bus rewrites the to triple, so the connection record and
                    // InsertIDPhaseToDBus use it.
                    if (busID.StartsWith("DBus_"))
                    {
                        cons[3] = busID;
                        cons[4] = "DummyBus";
                    }
                    CreateLumpedLoad(xform2, busID, phase, LLoadID);
                }

                // The transformer's phase is recorded on dummy buses and on buses listed in
                // m_arBusList.
                if (cons[3].StartsWith("DBus_") || m_arBusList.Contains(cons[3]))
                {
                    InsertIDPhaseToDBus(xform2.ID, phase, cons[3]);
                }

                // This uses the same remove-then-add replacement as above, in the list
                // CreateDummyBus and the adapter also write to.
                if (!m_htETAPIDPhaseList.Contains(xform2.ID))
                {
                    m_htETAPIDPhaseList.Add(xform2.ID, phase);
                }
                else
                {
                    m_htETAPIDPhaseList.Remove(xform2.ID);
                    m_htETAPIDPhaseList.Add(xform2.ID, phase);
                }

                // Validation messages that ETXFORM2W collected while mapping are logged in one
                // entry.
                if (xform2.MsgList.Length > 0) m_XmlLog.AddItemNode(m_3PMsgs[(int)Msg3P.InternalValidation].Name, m_ItemNum, "InternalMessages", xform2.MsgList);
                // The connection ends come from cons, so they reflect any phase adapter and swap
                // rather than FromBus and ToBus.
                ETConnect conn = new ETConnect();
                conn.MyID = xform2.ID;
                conn.MyExtRef = xform2.IID;
                conn.MyIID = xform2.IID;
                conn.MyTag = m_GU.DevXMLTag(MO.E_Num.norritixXFORM2W);
                conn.FromID = m_GU.CXML(cons[0]);
                conn.To1ID = m_GU.CXML(cons[3]);
                m_ConList.Add(conn);
                // check for bad connections
                if (conn.FromID == conn.To1ID)
                {
                    // A connection from a bus to itself is logged but still kept, and the row is
                    // still returned.
                    m_XmlLog.AddItemNode(m_3PMsgs[(int)Msg3P.SameFromToBus].Name, xform2.ID, "FromID", conn.FromID);
                }
                return xform2.PDERowExchange;
        }

        /// <summary>
        /// Translates a winding connection code. The regulator table takes precedence over the
        /// winding flag; otherwise the high-side or low-side table is used. Entries are arrays: [0]
        /// is descriptive text for the comment, [1] the connection button and [2] the grounding
        /// type.
        /// </summary>
        private string GetXFORMCon(bool IsPrimWdg, string esriVal, out string GroundingType, out string Comment, bool IsVReg)
        {
            GroundingType = string.Empty;
            Comment = string.Empty;
            System.Array arr;
            if (IsVReg)
            {
                arr = (System.Array)m_ldVRBConConfig[esriVal.Trim()];
            }
            else if (IsPrimWdg)
            {
                arr = (System.Array)m_ldTBHighSideConfig[esriVal.Trim()];
            }
            else
            {
                arr = (System.Array)m_ldTBLowSideConfig[esriVal.Trim()];
            }
            if (arr == null)
            {
                // An unknown code is logged and yields connection "0" with grounding "1".
                m_XmlLog.AddItemNode(m_3PMsgs[(int)Msg3P.XFORMConNotSet].Name, m_ItemNum, "HighSideConfigOrLowSideConfig", esriVal);
                GroundingType = Convert.ToString(1);
                return Convert.ToString(0);
            }
            // Open and four-wire delta codes are logged and noted in the comment, but they are
            // still translated.
            if (esriVal.Trim() == "OD" || esriVal.Trim() == "O")
            {
                m_XmlLog.AddItemNode(m_3PMsgs[(int)Msg3P.OpenDeltaCon].Name, m_ItemNum, "HighSideConfigOrLowSideConfig", esriVal);
                Comment = string.Format("Primary Connection = {0}", arr.GetValue(0));
            }
            else if (esriVal.Trim() == "4D")
            {
                m_XmlLog.AddItemNode(m_3PMsgs[(int)Msg3P.FourWireDeltaCon].Name, m_ItemNum, "HighSideConfigOrLowSideConfig", esriVal);
                Comment = string.Format("Primary Connection = {0}", arr.GetValue(0));
            }
            // A known code with empty connection text gets the same "0"/"1" result, but with no
            // log entry and any comment kept.
            if (arr.GetValue(1).ToString() == string.Empty)
            {
                GroundingType = Convert.ToString(1);
                return Convert.ToString(0);
            }
            GroundingType = arr.GetValue(2).ToString();
            return arr.GetValue(1).ToString();
        }

        /// <summary>
        /// Depending on which way the transformer connects, the conductor "to bus" may have to 
        /// connect to low side of the transformer (input to transformer device). If that is the case
        /// connections are switched. This happens when the xformer to bus is at a lower kV
        /// </summary>
        /// <param name="cons"></param>
        private void SwapXformCons(ref string[] cons)
        {
            // The elements are exchanged in place, and the caller's array shows the swap. cons
            // needs at least six entries.
            string[] tmpCons = new string[3];
            // first 3 gets reset
            tmpCons[0] = cons[0];
            tmpCons[1] = cons[1];
            tmpCons[2] = cons[2];
            // second 3 are assigned to the first
            cons[0] = cons[3];
            cons[1] = cons[4];
            cons[2] = cons[5];
            // copy third from temp variable to the original second.
            cons[3] = tmpCons[0];
            cons[4] = tmpCons[1];
            cons[5] = tmpCons[2];
        }

        private bool DBusAndLoadReqd(ETXFORM2W xform2)
        {
            if (xform2.AnsiMVA.Trim().Length == 0) return false;
            if (xform2.SeckV.Length == 0) return false;
            if (xform2.FromBus.Length > 0 && xform2.ToBus.Length > 0) return false;
            double mva = Convert.ToDouble(xform2.AnsiMVA);
            double kV = Convert.ToDouble(xform2.SeckV);
            if (mva == 0.0 || kV == 0.0)
                return false;
            return true;
        }

        /// <summary>
        /// Prefers an existing ToBus, then an existing dummy bus reported by m_conres, and only
        /// then creates DBus_&lt;ID&gt;. Row columns: 0 and 1 bus ID, 2 description, 3 kV, 4 phase,
        /// 5 transformer ID, 6 lumped-load ID.
        /// </summary>
        private string CreateDummyBus(ETXFORM2W xform2, string exactPhase, string LumpLoadID)
        {
            string ttlBus = string.Format("{0}{1}", "DBus_", xform2.ID);
            object[] row = new object[7];

            if (xform2.ToBus.Trim().Length > 0)
            {
                return xform2.ToBus;
            }
            string val;
            if (m_conres.DummyBusExists(xform2.ID, LumpLoadID, out val))
            {
                return val;
            }
            row[1] = ttlBus;
            row[3] = xform2.SeckV;
            row[2] = string.Format("Created for transformer {0}", xform2.ID);
            row[0] = row[1];
            row[4] = xform2.Phase;
            row[5] = xform2.ID;
            row[6] = LumpLoadID;
            // Add throws if DBus_<ID> is already listed, so the exists check above must run first.
            m_htETAPIDPhaseList.Add(ttlBus, exactPhase);
            m_dtDBuses.Rows.Add(row);
            // AcceptChanges marks the new row as unchanged in m_dtDBuses.
            m_dtDBuses.AcceptChanges();
            return ttlBus;
        }

        /// <summary>
        /// Creates a lumped load at a quarter of the transformer rating on the given bus, with
        /// fixed PF 87 and load percent 65. m_ItemNum is switched to the load ID so actions and
        /// logging use it, then restored at the end.
        /// </summary>
        private void CreateLumpedLoad(ETXFORM2W xform2, string busID, string exactPhase, string LumpLoadID)
        {
            ETLUMPEDLOAD llLoad = new ETLUMPEDLOAD();
            ModList[] mods;
            double kVA, fKV;
            double ifl = 0.0;

            llLoad.IID = Convert.ToString(m_GU.UniqueNum);
            llLoad.ExtRef = llLoad.IID;
            string currID = m_ItemNum;
            m_ItemNum = llLoad.ID = LumpLoadID;
            m_htETAPIDPhaseList.Add(m_ItemNum, exactPhase);
            llLoad.ReferenceDWG = m_ItemNum;
            // Example: AnsiMVA 500 gives 125, and with SeckV 0.48 the IFL is 125 / (1.732 × 0.48)
            // ≈ 150.35.
            kVA = 0.25 * Double.Parse(xform2.AnsiMVA);
            llLoad.MVA = Convert.ToString(kVA);
            if (kVA < 1000.0) llLoad.MVAButton = Convert.ToString(1);
            else llLoad.MVAButton = Convert.ToString(0);
            llLoad.PF = "87";
            llLoad.MTLoadPercent = "65";
            llLoad.KV = xform2.SeckV;
            fKV = Double.Parse(xform2.SeckV);
            llLoad.Bus = busID;
            llLoad.Phase = xform2.Phase;
            // IFL stays 0 when the kV is not positive.
            if (fKV > 0.0)
                ifl = kVA / (Math.Sqrt(3.0) * fKV);
            llLoad.IFL = Convert.ToString(ifl);

            string pdeRow = llLoad.PDERowExchange;
            // The actions DetermineAction returns for this row are passed on to SetActions.
            mods = DetermineAction(pdeRow);
            SetActions(mods, "XFORM_LOAD", m_GU.DevName(MO.E_Num.norritixLUMPEDLOAD), pdeRow);
            if (llLoad.MsgList.Length > 0) m_XmlLog.AddItemNode(m_3PMsgs[(int)Msg3P.InternalValidation].Name, llLoad.ID, "InternalMessages", llLoad.MsgList);
            // connect it to dummy bus
            ETConnect conn = new ETConnect();
            conn.MyID = llLoad.ID;
            conn.MyExtRef = llLoad.IID;
            conn.MyIID = llLoad.IID;
            conn.MyTag = m_GU.DevXMLTag(MO.E_Num.norritixLUMPEDLOAD);
            // Only the From end is set; the load hangs off the bus.
            conn.FromID = m_GU.CXML(busID);
            m_ConList.Add(conn);
            // restore gis id
            m_ItemNum = currID;
        }

        /// <summary>
        /// The caller passes the transformer ID as toBUS, the raw mapped phase as Phase and the
        /// resolved phase as exactPhase. The phase connection comes from the raw value, while the
        /// phase list stores the resolved one.
        /// </summary>
        private void CreatePhaseAdapter(string toBUS, string phAdapID, string fromBus, string Phase, string exactPhase)
        {
            ETSPFEEDER phAdapter = new ETSPFEEDER();
            phAdapter.IID = Convert.ToString(m_GU.UniqueNum);
            phAdapter.ExtRef = phAdapter.IID;
            string currID = m_ItemNum;
            m_ItemNum = phAdapter.ID = phAdapID;
            phAdapter.ReferenceDWG = m_ItemNum;
            string devPhase = DeterminePhaseForPhaseAdapter(Phase);
            phAdapter.PhaseConnection = devPhase;
            string pdeRow = phAdapter.PDERowExchange;
            ModList[] mods = new ModList[1];
            // Unlike the lumped load, the adapter is always submitted as an add.
            mods[0].TypeOfAction = ActionType.Add;
            SetActions(mods, "SPFEEDER", m_GU.DevName(MO.E_Num.PhaseAdapter), pdeRow);
            // Add throws if this adapter ID is already listed.
            m_htETAPIDPhaseList.Add(phAdapter.ID, exactPhase);
            if (phAdapter.MsgList.Length > 0) m_XmlLog.AddItemNode(m_3PMsgs[(int)Msg3P.InternalValidation].Name, phAdapter.ID, "InternalMessages", phAdapter.MsgList);
            ETConnect conn = new ETConnect();
            conn.MyID = phAdapter.ID;
            conn.MyExtRef = phAdapter.IID;
            conn.MyIID = phAdapter.IID;
            conn.MyTag = m_GU.DevXMLTag(MO.E_Num.norritixSPFEEDER);
            conn.FromID = m_GU.CXML(fromBus);
            conn.To1ID = m_GU.CXML(toBUS);
            m_ConList.Add(conn);
            conn = null;
            phAdapter = null;
            // The transformer's ID is restored so UpdateXFORM keeps logging under it.
            m_ItemNum = currID;
        }


        /// <summary>
        /// This method was added to accomodate Midano Conn Res ESRI mapping
        /// </summary>
        /// <param name="esriVal"></param>
        /// <param name="Element"></param>
        /// <param name="ID"></param>
        /// <returns></returns>
        private string GetXFORM2LowSidekV(string esriVal, string Element, string ID)
        {
            string retVal = "0";
            AllVoltagesMap fndRec = this.dictLowSideVoltageMapData.Find((AllVoltagesMap m) => m.VoltageCode == esriVal);

            if (fndRec != null)
            {
                retVal = fndRec.NorritixEditorValue;
               
            }
            
            return retVal;
        }



        /// <summary>
        /// When m_CheckVoltageCode is set the code is returned unchanged. Otherwise the table is
        /// chosen by subtype, and element 1 of the entry is returned, or empty text on a miss.
        /// </summary>
        private string GetXFORM2NomkV(string esriVal, AF_XFORM2SubTypeCD xformtype)
        {
            if (!m_CheckVoltageCode)
            {
                System.Array arr;
                if (xformtype == AF_XFORM2SubTypeCD.Power_Transformer) arr = (System.Array)m_ldPowerTransformerNominalVoltage[esriVal.Trim()];
                else if (xformtype == AF_XFORM2SubTypeCD.Station_Class_Transformer) arr = (System.Array)m_ldTransformerUnitHighSideVoltage[esriVal.Trim()];
                else arr = (System.Array)m_htTransformerBankNominalVoltage[esriVal.Trim()];
                if (arr == null)
                {
                    return string.Empty;
                }
                else
                {
                    return Convert.ToString(arr.GetValue(1));
                }
            }
            else
            {
                return esriVal;
            }
        }

        /// <summary>
        /// Blank text means no subtype; other text must parse as an integer. The cast does not
        /// check that the number is a defined member, and ToString then gives the number's text.
        /// </summary>
        private AF_XFORM2SubTypeCD GetXFORM2SubType(string esriVal)
        {
            if (esriVal.Trim().Length == 0) return AF_XFORM2SubTypeCD.SubTypeCD_Not_Specified;
            return (AF_XFORM2SubTypeCD)int.Parse(esriVal.Trim());
        }
    }
}

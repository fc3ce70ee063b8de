/*
 * Turns GIS attribute codes and free text into the values and numeric codes the rest of DataEx
 * works with. Voltage codes become kV strings through nominal and operating voltage lists, phase
 * and conductor codes go through dictionaries, and text fields become ground-configuration, switch
 * and phase codes. The transformer routines decide which side a line or cable joins by comparing
 * its floored kV with tolerance bands around the primary, secondary, line-to-neutral and
 * line-to-line values. When no band matches, they fall back on KVCal and then GetCorrectCons.
 * State is shared through class fields such as m_htLineKV, the voltage map lists,
 * SinglePhaseTDTypes and the log, which GetXfmrPrimSecCons refills before KVCal reads it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Collections;
using System.Text.RegularExpressions;

using TormeLia;
using TELTERIX;
using MongoDB.Bson;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;
using IxveFen;
using IxveFen.StructureClasses;
using ESRI.ArcGIS.Carto;
using IxveFen.NorritixObjectClasses;
using MongoDB.Bson.Serialization.Attributes;

using Syncfusion.Windows.Forms;

namespace PrideNo
{
   public partial class DataEx
    {
        /// <summary>
        /// Returns true when UID has exactly one connection. It also returns true when UID has two
        /// connections and at least one of those neighbours has one connection or none in its own
        /// GetCons list. Zero connections, or three or more, return false. GetCons is called up to
        /// three times: once for UID and once for each neighbour, whose IDs are turned into strings
        /// with ToString.
        /// </summary>
        private bool HasOneConnection(string UID)
        {
            ArrayList listOfIDsConnected = new ArrayList();
            ArrayList listOfIDsConnectedtoNode1 = new ArrayList();
            ArrayList listOfIDsConnectedtoNode2 = new ArrayList();

            listOfIDsConnected = GetCons(UID);

            // Example: neighbours whose own lists hold 1 and 3 entries give true, because the
            // first count is at most 1. Neighbours with 2 and 2 entries give false.
            if (listOfIDsConnected.Count == 2)
            {
                listOfIDsConnectedtoNode1 = GetCons(listOfIDsConnected[0].ToString());
                listOfIDsConnectedtoNode2 = GetCons(listOfIDsConnected[1].ToString());

                if (listOfIDsConnectedtoNode1.Count <= 1 ||
                    listOfIDsConnectedtoNode2.Count <= 1)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else if (listOfIDsConnected.Count == 1)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Reduces the mapping text stored under edge in m_htMappedFeatures to CABLE, LINE, BUS or
        /// an empty string. The out value is set on every path.
        /// </summary>
        private void GetMappedEqipment(string edge, out string type)
        {
            type = "";
            // A missing edge leaves type empty, which matches none of the substrings below, so the
            // result comes back empty.
            if (m_htMappedFeatures.ContainsKey(edge))
            {
                type = (string)m_htMappedFeatures[edge];
            }

            type = type.ToUpper().Trim();

            //->to get type of edge we are checking substring as-
            //->the type is found in the form 
                                                //->ID is mapped to LINE(In commerce)
                                                //->ID is mapped to CABLE (In commerce);

            int checkLine = type.IndexOf("LINE");
            // The text is upper-cased before these searches, so matching ignores case. CABLE is
            // tested first, so text containing both CABLE and LINE gives CABLE.
            int checkCable = type.IndexOf("CABLE");
            // Text that contains EDGE but neither CABLE nor LINE is reported as BUS.
            int checkBus=type.IndexOf("EDGE");

            if (checkCable != -1)
            {
                type = "CABLE";
            }
            else if (checkLine != -1)
            {
                type = "LINE";
            }
            else if (checkBus != -1)
            {
                type = "BUS";
            }
            else
            {
                type = "";
            }
        }

        /// <summary>
        /// Collapses three per-phase status texts into one code. It returns "0" when all three are
        /// empty, or when any one of them is "1" or CLOSED after trimming and upper-casing;
        /// otherwise it returns "1". Example: ("open", "closed", null) gives "0" because sB
        /// matches, and ("OPEN", "2", "") gives "1".
        /// </summary>
        private string GetProtectiveDeviceStatus(string sA, string sB, string sC)
        {
            string status = "";

            sA = sA.ToUpper().Trim();
            sB = sB.ToUpper().Trim();
            // Only sC is guarded against null here; sA and sB are upper-cased directly.
            sC = (sC ?? string.Empty).ToUpper().Trim();

            if ((sA == string.Empty || sA == null) && (sB == string.Empty || sB == null) && (sC == string.Empty || sC == null))
            {
                status = System.Convert.ToString(0);
            }
            else if (sA == "1" || sA == "CLOSED" || sB == "1" || sB == "CLOSED" || sC == "1" || sC == "CLOSED")
            {
                status = System.Convert.ToString(0);
            }
            else
            {
                status = System.Convert.ToString(1);
            }
            
            return status;
        }


        /// <summary>
        /// Builds the property table for a switch from the shared m_DSwitch record, so m_DSwitch
        /// must already describe this switch. UID and SUBTYPE are only stored. MAXKV prefers MaxKV
        /// and falls back to RatedKV when MaxKV is empty. Either one passes through GetkV with an
        /// empty element name, so the equipment-specific search matches only entries whose
        /// equipment name is empty.
        /// </summary>
        private System.Collections.Hashtable GetRequiredPropsforSTSwitch(string UID, string SUBTYPE)       
        {
            System.Collections.Hashtable requiredProps = new System.Collections.Hashtable();

            string Model, Manf, KV;

            // MaxKV is compared with the empty string only; a null MaxKV does not equal "" and is
            // passed on to GetkV.
            if (m_DSwitch.MaxKV != "")
            {
                KV = GetkV(m_DSwitch.MaxKV, "", UID);
            }
            else
            {
                KV = GetkV(m_DSwitch.RatedKV, "", UID);
            }
            Model = m_DSwitch.Model;
            Manf = m_DSwitch.Manufacturer;
            string cont = m_DSwitch.ContAmp;
            string mom = m_DSwitch.Momentary;
            // Hashtable.Add throws on a repeated key, but each key here is added once to a fresh
            // table.
            requiredProps.Add("UID", UID);
            requiredProps.Add("SUBTYPE", SUBTYPE);
            requiredProps.Add("MODEL", Model);
            requiredProps.Add("MANF", Manf);
            requiredProps.Add("MAXKV", KV);
            requiredProps.Add("AMP", cont);
            requiredProps.Add("INTKA", mom);

            return requiredProps;
        }

        /// <summary>
        /// Returns the two-entry array stored in m_ldTransmissionLineConfiguration for the
        /// upper-cased, trimmed configuration text. Every branch does the same lookup with the same
        /// key, so the orientation and shape tests do not change which entry is read. An empty
        /// config returns two empty strings.
        /// </summary>
        private string[] GetCondConfig(string config)
        {
            string[] ConfigValues = new string[2];
            ConfigValues[0] = string.Empty;
            ConfigValues[1] = string.Empty;

            if (config != "")
            {
                string checkconfig = config.ToUpper().Trim();
                if ((checkconfig.IndexOf("HOR") != -1 || checkconfig.IndexOf("HORZ") != -1
                            || checkconfig.IndexOf("HORIZONTAL") != -1 || checkconfig.IndexOf("HORIZ") != -1)
                    && (checkconfig.IndexOf("PAR") != -1 || checkconfig.IndexOf("PARALLEL") != -1
                        || checkconfig.IndexOf("PARAL") != -1))
                {
                    // The key is the upper-cased, trimmed text, so the table's keys must be stored
                    // in that form to match.
                    ConfigValues = (string[])m_ldTransmissionLineConfiguration[checkconfig];
                }
                else if ((checkconfig.IndexOf("VER") != -1 || checkconfig.IndexOf("VERT") != -1
                            || checkconfig.IndexOf("VERTICAL") != -1 || checkconfig.IndexOf("VERTIC") != -1)
                    && (checkconfig.IndexOf("PAR") != -1 || checkconfig.IndexOf("PARALLEL") != -1 || checkconfig.IndexOf("PARAL") != -1))
                {
                    ConfigValues = (string[])m_ldTransmissionLineConfiguration[checkconfig];
                }
                else if ((checkconfig.IndexOf("HOR") != -1 || checkconfig.IndexOf("HORZ") != -1
                         || checkconfig.IndexOf("HORIZONTAL") != -1 || checkconfig.IndexOf("HORIZ") != -1))
                {
                    //-->Code Updated: 5/8/2013
                    ConfigValues = (string[])m_ldTransmissionLineConfiguration[checkconfig];
                }
                else if ((checkconfig.IndexOf("VER") != -1 || checkconfig.IndexOf("VERT") != -1
                       || checkconfig.IndexOf("VERTICAL") != -1 || checkconfig.IndexOf("VERTIC") != -1))
                {
                    //-->Code Updated: 5/8/2013
                    ConfigValues = (string[])m_ldTransmissionLineConfiguration[checkconfig];
                }
                else if ((checkconfig.IndexOf("TRIAN") != -1 || checkconfig.IndexOf("TRIANGULAR") != -1 || checkconfig.IndexOf("TRIANGLE") != -1))
                {
                    //-->Code Updated: 5/8/2013
                    ConfigValues = (string[])m_ldTransmissionLineConfiguration[checkconfig];
                }
                else
                {
                    ConfigValues = (string[])m_ldTransmissionLineConfiguration[checkconfig];
                }
            }

            return ConfigValues;
        }
        /// <summary>
        /// Returns ground-configuration codes for a transformer: index 0 for the primary winding
        /// and index 1 for the secondary. Each code is chosen by the first matching rule in an
        /// ordered chain, so an impedance rule placed before a wye-name rule wins over the name.
        /// Examples: PConf "SY" with PRes "0" and PReac "0" gives 2 at the zero-impedance rule.
        /// "RY" with PRes "5" and PReac "0" gives 3. "LG" with PRes "5" skips every impedance rule
        /// and gives 6.
        /// </summary>
        private string[] GetXfmrGrdConfig(string PConf, string SConf, string PRes, string SRes, string PReac, string SReac)
            {
            string[] XfmrGrdConfig = new string[2];

            string checkconfig;
            double Pres, Sres, Preact, Sreact;            

            //-> Handle Null, Empty Strings in Winding1Resistance, Winding2Resistance, Winding1Reactance, Winding2Reactance

            if (PRes != "" || PRes != string.Empty)
                Pres = System.Convert.ToDouble(PRes);
            else
                Pres = -1;
            if (PReac != "" || PReac != string.Empty)
                Preact = System.Convert.ToDouble(PReac);
            else
                Preact = -1;
            if (SRes != "" || SRes != string.Empty)
                Sres = System.Convert.ToDouble(SRes);
            else
                Sres = -1;
            if (SReac != "" || SReac != string.Empty)
                Sreact = System.Convert.ToDouble(SReac);
            else
                Sreact = -1;

            // The pos values are reused for the secondary text below. The detail flag is set when
            // SINGLE, PHASE, LINE and GROUND all occur, and the simple flag when the first three
            // occur without GROUND. The search is case-sensitive because PConf is not upper-cased.
            int posSingle, posPhase, posLine, posGrd;
            bool bDetailPConf = false;
            bool bDetailSConf = false;
            bool bSimplePConf = false;
            bool bSimpleSConf = false;
            checkconfig = PConf;
            posSingle = checkconfig.IndexOf("SINGLE");
            posPhase = checkconfig.IndexOf("PHASE");
            posLine = checkconfig.IndexOf("LINE");
            posGrd = checkconfig.IndexOf("GROUND");
            if ((posSingle != -1) && (posPhase != -1) && (posLine != -1) &&(posGrd != -1))
            {
                bDetailPConf = true;
            }
            if ((posSingle != -1) && (posPhase != -1) && (posLine != -1) && (posGrd == -1))
            {
                bSimplePConf = true;
            }
            // Configuration comparisons are exact and case-sensitive, so "delta" or " D" would not
            // match this rule.
            if ((PConf == "D") || (PConf == "DELTA"))
            {
                XfmrGrdConfig[0] = System.Convert.ToString(0);
            }
            else if ((PRes == null || PRes == string.Empty||PRes ==  "") && (PReac == null || PReac == string.Empty || PReac == ""))
            {
                XfmrGrdConfig[0] =  System.Convert.ToString(1);
            }
            else if ((PConf == "OY") || (PConf == "OPENWYE"))
            {
                XfmrGrdConfig[0] =  System.Convert.ToString(1);
            }
            else if (Pres == 0 && Preact == 0 && !(PConf == "LG") && !(PConf == "SP") && !(PConf == "SINGLEPHASE") && !bDetailPConf)
            {
                XfmrGrdConfig[0] =  System.Convert.ToString(2);
            }
            else if ((PConf == "SY") || (PConf == "SOLIDWYE"))
            {
                XfmrGrdConfig[0] =  System.Convert.ToString(2);
            }
            else if (Pres > 0 && !(PConf == "LG") && !(PConf == "SP") && !(PConf == "SINGLEPHASE") && !bDetailPConf)
            {
                XfmrGrdConfig[0] =  System.Convert.ToString(3);
            }
            else if ((PConf == "RY") || (PConf == "RESWYE") || (PConf == "RESISTORWYE"))
            {
                XfmrGrdConfig[0] =  System.Convert.ToString(3);
            }
            else if (Preact > 0 && !(PConf == "LG") && !(PConf == "SP") && !(PConf == "SINGLEPHASE") && !bDetailPConf)
            {
                XfmrGrdConfig[0] =  System.Convert.ToString(4);
            }
            else if ((PConf == "XY") || (PConf == "REACTWYE") || (PConf == "REACTANCEWYE") || (PConf == "REACWYE"))
            {
                XfmrGrdConfig[0] =  System.Convert.ToString(4);
            }
            else if ((PConf == "OD") || (PConf == "OPENDELTA") || (PConf == "OPEN DELTA"))
            {
                XfmrGrdConfig[0] =  System.Convert.ToString(5);
            }
            else if ((PConf == "LG") || (PConf == "SP") || (PConf == "SINGLEPHASE") || bDetailPConf)
            {
                XfmrGrdConfig[0] = System.Convert.ToString(6);
            }
            else if ((PConf == "LL") || bSimplePConf)
            {
                XfmrGrdConfig[0] = System.Convert.ToString(7);
            }
            else
            {
                XfmrGrdConfig[0] =  System.Convert.ToString(0);
            }
        

            // The secondary winding repeats the primary chain with its own strings. bDetailSConf
            // and bSimpleSConf are separate flags, so the primary text cannot affect this result.
            checkconfig = SConf;
            posSingle = checkconfig.IndexOf("SINGLE");
            posPhase = checkconfig.IndexOf("PHASE");
            posLine = checkconfig.IndexOf("LINE");
            posGrd = checkconfig.IndexOf("GROUND");
            if ((posSingle != -1) && (posPhase != -1) && (posLine != -1) && (posGrd != -1))
                {
                    bDetailSConf = true;
                }
            if ((posSingle != -1) && (posPhase != -1) && (posLine != -1) && (posGrd == -1))
            {
                bSimpleSConf = true;
            }
            if ((SConf == "D") || (SConf == "DELTA"))
            {
                XfmrGrdConfig[1] = System.Convert.ToString(0);
            }
            else if ((SRes == null || SRes == string.Empty || SRes == "") && (SReac == null || SReac == string.Empty || SReac == ""))
            {
                XfmrGrdConfig[1] = System.Convert.ToString(1);
            }
            else if ((SConf == "OY") || (SConf == "OPENWYE"))
            {
                XfmrGrdConfig[1] = System.Convert.ToString(1);
            }
            else if (Sres == 0 && Sreact == 0 && !(SConf == "LG") && !(SConf == "SP") && !(SConf == "SINGLEPHASE") && !bDetailSConf)
            {
                XfmrGrdConfig[1] = System.Convert.ToString(2);
            }
            else if ((SConf == "SY") || (SConf == "SOLIDWYE"))
            {
                XfmrGrdConfig[1] = System.Convert.ToString(2);
            }
            else if (Sres > 0 && !(SConf == "LG") && !(SConf == "SP") && !(SConf == "SINGLEPHASE") && !bDetailSConf)
            {
                XfmrGrdConfig[1] = System.Convert.ToString(3);
            }
            else if ((SConf == "RY") || (SConf == "RESWYE") || (SConf == "RESISTORWYE"))
            {
                XfmrGrdConfig[1] = System.Convert.ToString(3);
            }
            else if (Sreact > 0 && !(SConf == "LG") && !(SConf == "SP") && !(SConf == "SINGLEPHASE") && !bDetailSConf)
            {
                XfmrGrdConfig[1] = System.Convert.ToString(4);
            }
            else if ((SConf == "XY") || (SConf == "REACWYE") || (SConf == "REACTWYE") || (SConf == "REACTANCEWYE"))
            {
                XfmrGrdConfig[1] = System.Convert.ToString(4);
            }
            else if ((SConf == "OD") || (SConf == "OPENDELTA") || (SConf == "OPEN DELTA")) 
            {
                XfmrGrdConfig[1] = System.Convert.ToString(5);
            }
            else if ((SConf == "LG") || (SConf == "SP") || (SConf == "SINGLEPHASE") || bDetailSConf)
            {
                XfmrGrdConfig[1] = System.Convert.ToString(6);
            }
            else if ((SConf == "LL") || bSimpleSConf)
            {
                XfmrGrdConfig[1] = System.Convert.ToString(7);
            }
            else
            {
                // An unmatched secondary configuration gets 1, while the unmatched primary
                // fallback above is 0.
                XfmrGrdConfig[1] =  System.Convert.ToString(1);
            }

            return XfmrGrdConfig;
        }

                
        private double KVCal(string UID, double KV, double primKV, string PhaseOfXfmr, string xfmrID)

        {
            //For primary Connection, it must be connected to primary side. for secondary connection, it must be connected to secondary side, If not, throw a message.

            //Check if the Transformer is of Single Phase
            if (SinglePhaseTDTypes.Contains(PhaseOfXfmr))
            {
                //log file.
                if (log == null)
                {
                    // The log is created from m_ProjectPathAndName on first use and kept in the
                    // field for later messages.
                    log = new GISLog(m_ProjectPathAndName);
                }
                log.AppendToFile(string.Format("**Single Phase Line/Cable {0} will be conected to the HIGH voltage side of the single phase transformer {1} due to the database voltage/phase inconsistency between the cable/line and the transformer", UID, xfmrID));
                return 0;
            }
            //END Check if the Transformer is of Single Phase

            double retVal = 0;
            // The 10% band here is narrower than the 15% used by GetXfmrPrimSecCons.
            // SinglePhaseTDTypes must already be filled, as GetXfmrPrimSecCons does before calling
            // this. Lines missing from m_htLineKV, or whose phase is multi-phase, return 0 without
            // writing to the log.
            double perctRange = 10;
            if (m_htLineKV.ContainsKey(UID))
            {
                string[] aLine = (string[])m_htLineKV[UID];
                // The last element of the line's stored array is read as its phase code.
                if (SinglePhaseTDTypes.Contains(GetActualPhase(aLine[aLine.Length - 1])))
                {
                    // 1.73 approximates the square root of 3 and turns the primary kV into a
                    // line-to-neutral value. Example: primKV 12.47 gives about 7.208; with KV 7
                    // the band is 6.3 to 7.7, so 7.208 is returned. The bounds are strict, so a
                    // value exactly 10% off is rejected and logged.
                    retVal = primKV / 1.73;
                    double max = KV + (KV * perctRange / 100);
                    double min = KV - (KV * perctRange / 100);
                    if (retVal < max && retVal > min)
                    {
                        return retVal;
                    }
                    else
                    {
                        //log file.
                        if (log == null)
                        {
                            log = new GISLog(m_ProjectPathAndName);
                        }
                        log.AppendToFile(string.Format("**Single Phase Line/Cable {0} will be conected to the LOW voltage side of the multi phase transformer {1} due to the database voltage/phase inconsistency between the cable/line and the transformer", UID, xfmrID));
                        return 0;
                    }
                }
            }
            return retVal;
        }
 

        //9.429 This function is modified to support the new update on the logic when Edge of NORRITIX is higher than X1.
        private bool GetXfmrPrimSecCons(string UID, double primKV, double secKV, HashSet<string> array, string PhaseOfXfmr, string xfmrID)
        {
            // Returns true when edge UID joins the transformer's primary side and false for the
            // secondary. The line's floored kV is tested in a fixed order against ±15% bands:
            // primary kV, primary line-to-neutral, secondary kV, then secondary line-to-neutral
            // and line-to-line for multi-phase transformers. The first band that matches decides.
            // Values outside every band go to KVCal and then to GetCorrectCons. SinglePhaseTDTypes
            // is rebuilt on each call, and KVCal reads it.
            SinglePhaseTDTypes.Clear();
            SinglePhaseTDTypes.Add("TD_A");
            SinglePhaseTDTypes.Add("TD_B");
            SinglePhaseTDTypes.Add("TD_C");
            SinglePhaseTDTypes.Add("TD_AN");
            SinglePhaseTDTypes.Add("TD_BN");
            SinglePhaseTDTypes.Add("TD_CN");
            // line_array stays all nulls when UID is not in m_htLineKV. Index 0 holds the kV code
            // tried first, and index 1 the code used when index 0 is empty.
            string[] line_array = new string[4];
            string line_phase = string.Empty;
            double line_kv = 0;
            double perctRange = 15;

            // Floor is applied to each derived value and each band edge, so comparisons use whole
            // kV. Example: primKV 13.8 gives primLN floor(7.967) = 7, a primary band of 11 to 15
            // (from 11.73 and 15.87), and a line-to-neutral band of 6 to 9.
            double primLN = System.Math.Floor(primKV / System.Math.Sqrt(3));
            double secLN = System.Math.Floor(secKV / System.Math.Sqrt(3));
            // secLL is the secondary kV times √3, so it catches a line whose kV is about √3 above
            // the secondary rating.
            double secLL = System.Math.Floor(secKV * System.Math.Sqrt(3));


            double Maxsec = 0;
            double Maxprim = 0;
            double Minsec = 0;
            double Minprim = 0;

            double Maxorg = 0;
            double Minorg = 0;

            double MaxLL = 0;
            double MinLL = 0;

            double MaxLN = 0;
            double MinLN = 0;

            // A non-positive rating leaves its bands at 0 to 0, so only the equality tests can
            // match there. For example, a line that floors to 0 returns true against primKV 0 at
            // the first test.
            if (primKV > 0)
            {
                Maxprim = System.Math.Floor(primKV * perctRange / 100 + primKV);
                Minprim = System.Math.Floor(primKV - (primKV * perctRange / 100));
                MaxLN = System.Math.Floor(primLN * perctRange / 100 + primLN);
                MinLN = System.Math.Floor(primLN - (primLN * perctRange / 100));
            }
            else
            {
                Maxprim = 0;
                Minprim = 0;
                MaxLN = 0;
                MinLN = 0;
            }
            if (secKV > 0)
            {
                Maxsec = System.Math.Floor(secKV * perctRange / 100 + secKV);
                Minsec = System.Math.Floor(secKV - (secKV * perctRange / 100));
                MaxLL = System.Math.Floor(secLL * perctRange / 100 + secLL);
                MinLL = System.Math.Floor(secLL - (secLL * perctRange / 100));

                Maxorg = System.Math.Floor(secLN * perctRange / 100 + secLN);
                Minorg = System.Math.Floor(secLN - (secLN * perctRange / 100));
            }
            else
            {
                Maxsec = 0;
                Minsec = 0;
                MaxLL = 0;
                MinLL = 0;
                Maxorg = 0;
                Minorg = 0;
            }

            // Ratings below 1 kV floor to 0. A 0.24 kV line therefore matches secKV 0.24 through
            // the equality test, because both become 0, provided no primary test matched first.
            primKV = System.Math.Floor(primKV);
            secKV = System.Math.Floor(secKV);

            if (m_htLineKV.ContainsKey(UID))
            {
                line_array = (string[])m_htLineKV[UID];
                // A missing phase element becomes TD_UNKNOWN, which is not in SinglePhaseTDTypes,
                // so the primary line-to-neutral test below is skipped.
                if (line_array[4] != null)
                    line_phase = GetActualPhase(line_array[4]);
                else
                    line_phase = "TD_UNKNOWN";
            }
            // The first kV code is used when it is present. Otherwise the whole test chain repeats
            // below with the second code.
            if (line_array[0] != null && line_array[0] != "" && line_array[0] != string.Empty)
            {
                line_kv = System.Convert.ToDouble(GetkV(line_array[0], "XFMR", UID));
                line_kv = System.Math.Floor(line_kv);
                //9.429 Check if the edge is higher or lower than the Transformer
                if (line_kv == primKV || line_kv > Minprim && line_kv < Maxprim)
                {
                    return true;
                }
                // In this branch the primary line-to-neutral band applies only when the line's own
                // phase is single-phase.
                if (SinglePhaseTDTypes.Contains(line_phase))
                {
                    if (line_kv == primLN || line_kv > MinLN && line_kv < MaxLN)
                    {
                        return true;
                    }
                }
                // Primary bands are tested before secondary ones, so where they overlap the line
                // goes to the primary side. Example: primKV 4.16 and secKV 4.0 both floor to 4,
                // and a 4 kV line returns true.
                if (line_kv == secKV || line_kv > Minsec && line_kv < Maxsec)
                {
                    return false;
                }
                // These two bands are skipped for single-phase transformers. Such a line then
                // falls through to KVCal, which logs and returns 0 for those transformers, and
                // finally to GetCorrectCons.
                if (!SinglePhaseTDTypes.Contains(PhaseOfXfmr))
                {
                    if (line_kv == secLN || line_kv > Minorg && line_kv < Maxorg)
                    {
                        return false;
                    }
                }
                if (!SinglePhaseTDTypes.Contains(PhaseOfXfmr))
                {
                    if (line_kv == secLL || line_kv > MinLL && line_kv < MaxLL)
                    {
                        return false;
                    }
                }

                // A positive KVCal result means a single-phase line matched the transformer's
                // primary line-to-neutral voltage within 10%, so it is placed on the primary side.
                if (KVCal(UID, line_kv, primKV, PhaseOfXfmr, xfmrID) > 0)
                {
                    return true;
                }

                // When every band misses, the side is settled by comparing this kV with the other
                // edges in array.
                return GetCorrectCons(array, line_kv);
            }


            ///===============================================================///
            //Check the second term and see if its matching with the rules
            ///===============================================================///
            line_kv = System.Convert.ToDouble(GetkV(line_array[1], "XFMR", UID));
            // Reached only when the first code is null or empty. GetkV turns an unmapped second
            // code into 0, or into the code itself when the code parses as a number.
            line_kv = System.Math.Floor(line_kv);
            //9.429 Check if the edge is higher or lower than the Transformer
            if (line_kv == primKV || line_kv > Minprim && line_kv < Maxprim)
            {
                return true;
            }
            // Unlike the first-code branch, this line-to-neutral test is not limited to
            // single-phase lines.
            if (line_kv == primLN || line_kv > MinLN && line_kv < MaxLN)
            {
                return true;
            }

            if (line_kv == secKV || line_kv > Minsec && line_kv < Maxsec)
            {
                return false;
            }
            if (!SinglePhaseTDTypes.Contains(PhaseOfXfmr))
            {
                if (line_kv == secLN || line_kv > Minorg && line_kv < Maxorg)
                {
                    return false;
                }
            }
            if (!SinglePhaseTDTypes.Contains(PhaseOfXfmr))
            {
                if (line_kv == secLL || line_kv > MinLL && line_kv < MaxLL)
                {
                    return false;
                }
            }

            if (KVCal(UID, line_kv, primKV, PhaseOfXfmr, xfmrID) > 0)
            {
                return true;
            }

            return GetCorrectCons(array, line_kv);
        }

        /// <summary>
        /// Settles the side from the distinct kV values of the edges in ar that have an m_htLineKV
        /// entry. With exactly two distinct values, a KV equal to the lower value returns false;
        /// outside the zero-value case the existing comment below describes, any other KV returns
        /// true. A null set, or any count of distinct values other than two, returns true.
        /// </summary>
        private bool GetCorrectCons(HashSet<string> ar, double KV) 
        {
            if (ar != null)
            {
                string[] edge_array;

                ArrayList kv = new ArrayList();

                double line_kv;
                double Max = 0, Min = 0, maxorg = 0, minorg = 0;
                
                double perctRange = 15;
                double v1 = 0, v2 = 0;
                // A kV already in kv is not added again, so kv.Count counts distinct voltages, not
                // edges.
                foreach (string UID in ar)
                {
                    if (m_htLineKV.ContainsKey(UID))
                    {
                        edge_array = (string[])m_htLineKV[UID];
                        // An empty first code falls back to the second. Both go through GetkV with
                        // element XFMR and no ID.
                        if (edge_array[0] != "")
                        {
                            line_kv = System.Convert.ToDouble(GetkV(edge_array[0], "XFMR", ""));
                        }
                        else
                        {
                            line_kv = System.Convert.ToDouble(GetkV(edge_array[1], "XFMR", ""));
                        }
                        if (!kv.Contains(line_kv))
                            kv.Add(line_kv);
                    }                
                }
                // When the first entry is larger both v1 and v2 are assigned; otherwise only v1 is,
                // and v2 stays 0. A zero value then gives a zero-width band.
                if (kv.Count == 2)
                {
                    // Example: values 13.8 then 0.24 give v2 = 13.8 and v1 = 0.24. KV 13.8 returns
                    // true, KV 0.24 returns false, and any other KV returns true.
                    if (System.Convert.ToDouble(kv[0]) > System.Convert.ToDouble(kv[1]))
                    {
                        v2 = System.Convert.ToDouble(kv[0]);
                        v1 = System.Convert.ToDouble(kv[1]);
                    }
                    else if (System.Convert.ToDouble(kv[0]) < System.Convert.ToDouble(kv[1]))
                    {
                        v1 = System.Convert.ToDouble(kv[0]);
                    }
                    else
                    {
                        //if both values are equal then return true
                        return true;
                    }
                    Max = (v2 * perctRange / 100 + v2);
                    Min = (v2 - (v2 * perctRange / 100));
                    maxorg = (v1 * perctRange / 100 + v1);
                    minorg = (v1 - (v1 * perctRange / 100));
                    if (KV == v2 && KV <= Max && KV >= Min)
                        return true;
                    if (KV == v1 && KV <= maxorg && KV >= minorg)
                        return false;
                    return true;
                   
                }
                return true;
            }
            return true;
        }


        /// <summary>
        /// Upper-cases and trims the subtype, then returns 1 when it contains LOAD, BREAK and NON,
        /// 2 when it contains LOAD and BREAK without NON, and 0 otherwise. Example: "Load Break
        /// Switch" gives 2.
        /// </summary>
        private int GetSwitchType(string sub)
        {
            sub = sub.ToUpper().Trim();
            if (sub.Contains("LOAD") && (sub.Contains("BREAK")))//"LOAD BREAK NON FUSED DISCONNECTING SWITCH"
            {
                if (sub.Contains("NON"))//"YES"
                    return 1;
                else//"NO"
                    return 2;
            }
            else
                return 0;
        }

        /// <summary>
        /// Returns true exactly when GetSwitchType would return 2 for the same text.
        /// </summary>
        private bool SubtypeIsLoadBreakSwitch(string sub)
        {
            sub = sub.ToUpper().Trim();
            if ((sub.Contains("LOAD") && sub.Contains("BREAK") && !sub.Contains("NON")))
            {//"LOAD BREAK SWITCH"
                return true;
            }
            return false;
        }
        /// <summary>
        /// A trimmed "0" maps to the Closed name of PdeStatusOptions and "1" to Open. The numeric
        /// codes are tested before any text.
        /// </summary>
        private string GetPdeStatus(string esriVal)
        {
            if (esriVal.Trim() == "0")
                return PdeStatusOptions.Closed.ToString();
            else if (esriVal.Trim() == "1")
                return PdeStatusOptions.Open.ToString();
            else if (esriVal.ToUpper().IndexOf("OPEN") > -1)
                return PdeStatusOptions.Closed.ToString();
            else if (esriVal.ToUpper().IndexOf("CLOSE") > -1)
                return PdeStatusOptions.Open.ToString();
            else
            {
                // A value matching none of the tests is logged through m_XmlLog under message 21
                // with the current m_ItemNum. Callers then receive an empty string instead of a
                // status name.
                m_XmlLog.AddItemNode(m_3PMsgs[21].Name, m_ItemNum, "Status", esriVal);
            }
            return string.Empty;
        }
        private string RemoveAmpUnits(string esriVal)
        {
            try
            {
                // Spaces go first, then AMPS, AMP and A, with the longer forms removed first.
                // Every A left anywhere is also removed. Example: "600 Amps" becomes "600AMPS",
                // then "600". Any parse failure, including null input, yields an empty string.
                esriVal = esriVal.ToUpper().Replace(" ", "");
                esriVal = esriVal.Replace("AMPS", "");
                esriVal = esriVal.Replace("AMP", "");
                esriVal = esriVal.Replace("A", "");
                float Amp = float.Parse(esriVal);
                return Amp.ToString();
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }
        private string RemovekAUnits(string esriVal)
        {
            try
            {
                // KAMPS, KAMP and KA are stripped in that order. Example: "25 kA" gives "25". "25
                // A" keeps the A, fails to parse and returns an empty string.
                esriVal = esriVal.ToUpper().Replace(" ", "");
                esriVal = esriVal.Replace("KAMPS", "");
                esriVal = esriVal.Replace("KAMP", "");
                esriVal = esriVal.Replace("KA", "");
                float kA = float.Parse(esriVal.Trim());
                return kA.ToString();
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Resolves a voltage code to a kV string through GetActualVoltage, and a null result gives
        /// "0.0". When the lookup yields "0" or "0.0", the raw code is returned if it parses as a
        /// double. Example: an unmapped "12.47" returns "12.47", while an unmapped "XYZ" returns
        /// "0".
        /// </summary>
        private string GetkV(string esriVal, string Element, string ID)
        {
            string Volt = GetActualVoltage(esriVal, Element, ID);
            if (Volt == null)
                return "0.0";
            else if (Volt.Equals("0") || Volt.Equals("0.0"))
            {
                double d = 0;
                if (double.TryParse(esriVal, out d))
                    return esriVal;
                else
                    return Volt;
            }
            else
                return Volt;
        }

        /// <summary>
        /// Has the same fallback as the three-argument overload. The lookup goes through
        /// GetActualXfmrVoltage, which uses the transformer phase for entries whose text holds two
        /// voltages.
        /// </summary>
        private string GetkV(string esriVal, string Element, string ID, string phase)
        {
            string Volt = GetActualXfmrVoltage(esriVal, Element, ID, phase);
            if (Volt == null)
                return "0.0";
            else if (Volt.Equals("0") || Volt.Equals("0.0"))
            {
                double d = 0;
                if (double.TryParse(esriVal, out d))
                    return esriVal;
                else
                    return Volt;
            }
            else
                return Volt;
        }

        private void OutputToErrorFile(string data)
        {
            
            // The relative file name resolves against the process's current directory. Lines are
            // appended, the file is created if absent, and the using block closes the writer after
            // each call.
            using (StreamWriter writer = new StreamWriter("MissingVoltageCodes.txt", true))
            {
                writer.WriteLine(data);
            }
        }

        /// <summary>
        /// Searches the nominal list first and only then defers to the operating list with the same
        /// two passes. The first match's NorritixEditorValue is returned. A matched entry whose
        /// value is null yields null, which GetkV turns into "0.0".
        /// </summary>
        private string GetActualVoltage(string esriVal, string Element, string ID)
        {
            string volt;
            AllVoltagesMap ano;

            volt = "0";
            // This first pass needs GISEquipment to equal Element exactly. The second pass ignores
            // equipment, so a code shared by several equipment types takes the first such entry in
            // list order.
            ano = dictNominalVoltageMapData.Find(delegate(AllVoltagesMap f) { return f.GISEquipment == Element && f.VoltageCode == esriVal; });
            if (ano != null)
                volt = ano.NorritixEditorValue;
            else
            {
                ano = dictNominalVoltageMapData.Find(delegate(AllVoltagesMap f) { return f.VoltageCode == esriVal; });
                if (ano != null)
                    volt = ano.NorritixEditorValue;
                else
                {
                    return GetActualVoltageOperating(esriVal, Element, ID);
                }

            }
            return volt;
        }
        private string GetActualVoltageOperating(string esriVal, string Element, string ID)
        {
            string volt;
            AllVoltagesMap ano;

            // Returns "0" when neither pass over the operating list finds the code.
            volt = "0";
            ano = dictOperatingVoltageMapData.Find(delegate(AllVoltagesMap f) { return f.GISEquipment == Element && f.VoltageCode == esriVal; });
            if (ano != null)
                volt = ano.NorritixEditorValue;
            else
            {
                ano = dictOperatingVoltageMapData.Find(delegate(AllVoltagesMap f) { return f.VoltageCode == esriVal; });
                if (ano != null)
                    volt = ano.NorritixEditorValue;
            }
            return volt;
        }
        /// <summary>
        /// Returns true for a lone "." or for text made only of digits 0 to 9. ParseVoltage calls
        /// it one character at a time, so characters such as "-" or "Y" stop the scan.
        /// </summary>
        public static bool IsItNumber(string inputvalue)
        {
            if (inputvalue == ".")
                return true;

            Regex objNotWholePattern = new Regex("[^0-9]");
            return !objNotWholePattern.IsMatch(inputvalue);
        }
        private double ParseVoltage(string voltage, int index, int pos)
        {
            // Parsed voltage
            string val = "0.0";

            if (pos != 0)
                val = voltage.Substring(index + 1);
            else
                val = voltage.Substring(0, index);

            System.Text.StringBuilder newStr = new System.Text.StringBuilder();
            // Parse number from string
            for (int i = 0; i < val.Length; i++)
            {
                if (!IsItNumber(val[i].ToString())) break;
                else newStr.Append(val[i]);
            }
            // Convert To Double
            double retnum = System.Convert.ToDouble(newStr.ToString());

            return retnum;
        }
        /// <summary>
        /// Picks the line-to-line member of a voltage pair. If √3 times one value rounds to the
        /// other, the other is returned; otherwise the larger value is returned, and 0 when the two
        /// are equal. Example: (120, 208) gives 207.85, which rounds to 208, so 208 is returned.
        /// (7200, 12470) gives 12471 against 12470, so that test fails, but the larger value 12470
        /// is still returned.
        /// </summary>
        private double Get3PhVal(double val1, double val2)
        {
            // Check Value1 to see if its phase voltage
            if (System.Convert.ToInt32(Math.Sqrt(3) * val1) == System.Convert.ToInt32(val2))
                return val2;
            // Check Value2 to see if its phase voltage
            if (System.Convert.ToInt32(Math.Sqrt(3) * val2) == System.Convert.ToInt32(val1))
                return val1;
            
                // Means both are phase voltages
            if (val2 > val1) {
                return val2;
            }
            else if (val1 > val2)
            {
                return val1;
            }

            return 0;
        }
        /// <summary>
        /// Mirrors Get3PhVal but returns the smaller, line-to-neutral member. (120, 208) gives 120,
        /// unrelated pairs give the smaller value, and equal pairs give 0.
        /// </summary>
        private double Get1PhVal(double val1, double val2)
        {
            // Check Value1 to see if its phase voltage, then return it
            if (System.Convert.ToInt32(Math.Sqrt(3) * val1) == System.Convert.ToInt32(val2))
                return val1;
            // Check Value2 to see if its phase voltage, then return it
            if (System.Convert.ToInt32(Math.Sqrt(3) * val2) == System.Convert.ToInt32(val1))
                return val2;
            else
            {
                if (val2 > val1)
                    return val1;
                else if (val1 > val2)
                    return val2;
            }
            return 0;
        }


        /// <summary>
        /// Tries only the equipment-and-code match in the nominal list, with no code-only or
        /// operating fallback. A miss returns "0", and GetkV then tries the raw code. Entries
        /// without "/" return NorritixEditorValue.
        /// </summary>
        private string GetActualXfmrVoltage(string esriVal, string Element, string ID, string phase)
        {
            string volt = "0";

            AllVoltagesMap ano = dictNominalVoltageMapData.Find(delegate(AllVoltagesMap f) { return f.GISEquipment == Element && f.VoltageCode == esriVal; });
            if (ano != null)
            {
                // Only the first slash splits the text. A second slash stays in the right-hand
                // part and stops the digit scan there.
                if (ano.ActualGISVoltage.Contains("/"))
                {
                    // Get Index
                    int index = ano.ActualGISVoltage.IndexOf("/");
                    // Accquiring 2 voltages from single record
                    double val2 = ParseVoltage(ano.ActualGISVoltage, index, 0);
                    double val1 = ParseVoltage(ano.ActualGISVoltage, index, 1);

                    // Into MathFunctions
                    // Work called phase if any voltage is phase convert into line to line
                    double t = Get3PhVal(val2, val1);

                    // Here we have taken into consideration of voltages
                    // Transformers single, 3 phase, high and low
                    double GreaterVal = 0.0;
                    // 3 phase transformers
                    if (phase == "TD_ABC" || phase == "TD_ABCN"|| TwoPhaseTDTypes.Contains(phase))
                    {
                        // TD_ABC, TD_ABCN and the phases listed in TwoPhaseTDTypes take the higher
                        // value of the pair; other phases take the lower. Example: "7200/12470"
                        // gives 12470 for TD_ABC and 7200 for TD_A.
                        GreaterVal = Get3PhVal(val2, val1);
                        // Single and Double phase Transformers
                    }
                    else
                    {
                        // Returns a line to line value
                        GreaterVal = Get1PhVal(val2, val1);
                    }

                    // Check unit
                    // if phase or EC massage is in kV, convert  
                    if (ano.VoltageUnit == "1")
                    {
                        // Example: 12470 with VoltageUnit "1" returns "12.47". With any other unit
                        // the value is returned unscaled.
                        double g = GreaterVal / 1000;
                        return g.ToString();
                    }
                    else
                    {
                        return GreaterVal.ToString();
                    }
                }
                else
                    volt = ano.NorritixEditorValue;
            }
            return volt;
        }


         /// <summary>
         /// Returns the phase code mapped for esriVal, or "TD Unknown" when the key is absent.
         /// Neither this fallback nor the TD_UNKNOWN set in GetXfmrPrimSecCons is in
         /// SinglePhaseTDTypes, so an unmapped phase counts as multi-phase in those checks.
         /// </summary>
         private string GetActualPhase(string esriVal)
        {
            string phaseToReturn = "TD Unknown";
            if (dictPhaseMapData.ContainsKey(esriVal))
            {
                phaseToReturn = dictPhaseMapData[esriVal].ETAPPhaseCode;
                return phaseToReturn;
            }
            return phaseToReturn;
        }

        /// <summary>
        /// This lookup and the GetActual* lookups after it share one shape. Each returns a display
        /// or code field from the matching dictionary entry, or an empty string when the key is
        /// absent.
        /// </summary>
        private string GetActualLineConfig(string esriVal)
        {
            string ConfigTOReturn = "";
            if (dictLineConfigData.ContainsKey(esriVal))
            {
                ConfigTOReturn = dictLineConfigData[esriVal].ETAPLineConfigDisplay;
                return ConfigTOReturn;

            }
            return ConfigTOReturn;
        }

        private string GetActualCondType(string esriVal)
        {
            string CondType = "";
            if (dictCondTypeData.ContainsKey(esriVal))
            {
                CondType = dictCondTypeData[esriVal].ETAPCondTypeDisplay;
                return CondType;

            }
            return CondType;
        }

        private string GetActualCondSize(string esriVal)
        {
            string CondSize = "";
            if (dictCondSizeData.ContainsKey(esriVal))
            {
                CondSize = dictCondSizeData[esriVal].ETAPCondSizeCode;
                return CondSize;

            }
            return CondSize;
        }

        private string GetActualCondInsulation(string esriVal)
        {
            string CondInsulation = "";
            if (dictCondInsulationData.ContainsKey(esriVal))
            {
                CondInsulation = dictCondInsulationData[esriVal].ETAPCondInsulationDisplay;
                return CondInsulation;

            }
            return CondInsulation;
        }

        private string GetActualCondSource(string esriVal)
        {
            string CondSource = "";
            if (dictCondSourceData.ContainsKey(esriVal))
            {
                CondSource = dictCondSourceData[esriVal].ETAPCondSourceCode;
                return CondSource;

            }
            return CondSource;
        }

        private string GetActualCondClass(string esriVal)
        {
            string CondClass = "";
            if (dictCondClassData.ContainsKey(esriVal))
            {
                CondClass = dictCondClassData[esriVal].ETAPCondClassDisplay;
                return CondClass;

            }
            return CondClass;
        }

        private string GetActualCondInstallation(string esriVal)
        {
            string CondInstallation = "";
            if (dictCondInstallationData.ContainsKey(esriVal))
            {
                CondInstallation = dictCondInstallationData[esriVal].ETAPCondInstallationDisplay;
                return CondInstallation;

            }
            return CondInstallation;
        }

        private string GetActualCondMaterial(string esriVal)
        {
            string CondMaterial = "";
            if (dictCondMaterialData.ContainsKey(esriVal))
            {
                CondMaterial = dictCondMaterialData[esriVal].ETAPCondMaterialDisplay;
                return CondMaterial;

            }
            return CondMaterial;
        }

        private string GetActualCondFrequency(string esriVal)
        {
            string CondFrequency = "";
            if (dictCondFrequencyData.ContainsKey(esriVal))
            {
                CondFrequency = dictCondFrequencyData[esriVal].ETAPCondFrequencyDisplay;
                return CondFrequency;

            }
            return CondFrequency;
        }

        private string GetActualXFMRGroundConfig(string esriVal)
        {
            string XMFRGroundConfig = "";
            if (dictXFMRGroundConfigData.ContainsKey(esriVal))
            {
                XMFRGroundConfig = dictXFMRGroundConfigData[esriVal].ETAPXFMRGroundConfigDisplay;
                return XMFRGroundConfig;

            }
            return XMFRGroundConfig;
        }

        //Map the Ground Configuration on the Primary/Secondary Connections of the Transformer
        //To the Ground Configuration of the Grounding Data Class.
        private string MapToEngineValues(string GrdConfing)
        {
            //ConnectionTypeOptions - DELTA, WYE OPEN, WYE SOLID, WYE RESISTOR, WYE REACTOR, WYE XFMR RESISTOR, WYE XFMR REACTOR, SINGLE PHASE

            string EngineValue = "";
            // Matches are exact and case-sensitive; unlisted text returns an empty string. SINGLE
            // PHASE shares "2" with WYE SOLID. The if statements are independent, but at most one
            // can match because the strings differ.
            if (GrdConfing == "DELTA")
                EngineValue = "0";
            if (GrdConfing == "WYE OPEN")
                EngineValue = "1";
            if (GrdConfing == "WYE SOLID")
                EngineValue = "2";
            if (GrdConfing == "WYE RESISTOR")
                EngineValue = "3";
            if (GrdConfing == "WYE REACTOR")
                EngineValue = "4";
            if (GrdConfing == "WYE XFMR RESISTOR")
                EngineValue = "5";
            if (GrdConfing == "WYE XFMR REACTOR")
                EngineValue = "6";
            if (GrdConfing == "SINGLE PHASE")
                EngineValue = "2";
            return EngineValue;
        }
        private string GetPhase(string esriVal)
        {
            // The code is trimmed before the lookup. A missing entry returns an empty string.
            // Otherwise element 1 of the stored array decides: empty gives "0" and anything else
            // gives "1". Convert.ToString turns a null element into an empty string, so null
            // counts as empty.
            Array phaseType = (Array)m_ldPhaseDesignation[esriVal.Trim()];
            if (phaseType == null)
                return "";
            if (System.Convert.ToString(phaseType.GetValue(1)) == string.Empty)
                return System.Convert.ToString(0);
            else
                return System.Convert.ToString(1);
        }
        private string GetExactPhase(string esriVal)
        {
            
            // Uses the same lookup as GetPhase. An empty element 1 becomes Phase_ABC. Any other
            // value is parsed as an integer and cast to PhaseName, so non-integer text throws
            // FormatException, and an integer with no named member returns its digits from
            // Enum.ToString.
            Array phaseType = (Array)m_ldPhaseDesignation[esriVal.Trim()];
            if (phaseType == null)
                return string.Empty;
            string phase = System.Convert.ToString(phaseType.GetValue(1));
            if (phase == string.Empty)
            {
                return PhaseName.Phase_ABC.ToString();
            }
            else
            {
                return ((PhaseName)(System.Int32.Parse(phase))).ToString();
            }
        }
       
        //-->2012/06/22 This function is for coorectly mapping the phase of toNodeID of Branch(Transformer) & FromNode ID of Edge
        //-->where toNode Of Transformer or FromID of Edge is Connected Bus
        private string GetFromPhase(string fromBus)
        {
            // For bus names that start with DBus_, reads the phase from the matching row in
            // m_dtBranchIDPhaseToDBus. Other buses go straight to m_conres.GetJunctionConnections.
            // Apostrophes are doubled so that the name stays a valid DataTable filter.
            string FinalFromToPhase = string.Empty;
            if (fromBus.StartsWith("DBus_"))
            {
                string wf = string.Format("DBus = '{0}'", fromBus.Replace("'", "''"));
                DataRow[] rows = m_dtBranchIDPhaseToDBus.Select(wf);
                string[] record = new string[3] { string.Empty, string.Empty, string.Empty };
                foreach (DataRow r in rows)
                {
                    // cnt restarts at 0 for each row, so when several rows match, the record holds
                    // the last row's values.
                    int cnt = 0;
                    record[cnt++] = r["DBus"].ToString();
                    record[cnt++] = r["Phase"].ToString();
                    record[cnt++] = r["ID"].ToString();
                }

                //-->Handle Multiple Edges Connected to Connectivity Node:
                if (record[1] != string.Empty)
                {
                    FinalFromToPhase = record[1];
                }
                else
                {
                    // A DBus_ name with no matching row, or with an empty Phase, falls back to the
                    // same junction lookup used for other buses.
                    FinalFromToPhase = m_conres.GetJunctionConnections(fromBus);
                }
            }
            else
            {
                FinalFromToPhase = m_conres.GetJunctionConnections(fromBus);
            }
            return FinalFromToPhase;
        }


        private string GetPhasePerExactPhase(string exactPhase)
        {
            // Turns a PhaseName text into a numeric phase code: A gives 4, B 2, C 1 and ABC 7.
            // Each two-phase pair gets the sum of its two letters' codes, in either order.
            // Unrecognised text is returned unchanged. The tests run one after another on the
            // already replaced value, but no produced code equals a later test string.
            if (exactPhase == "Phase_ABC")
                exactPhase = "7";
            if (exactPhase == "Phase_AB") exactPhase = "6";
            else if (exactPhase == "Phase_BA") exactPhase = "6";
            if (exactPhase == "Phase_AC") exactPhase = "5";
            else if (exactPhase == "Phase_CA") exactPhase = "5";
            if (exactPhase == "Phase_BC") exactPhase = "3";
            else if (exactPhase == "Phase_CB") exactPhase = "3";
            if (exactPhase == "Phase_A") exactPhase = "4";
            if (exactPhase == "Phase_B") exactPhase = "2";
            if (exactPhase == "Phase_C") exactPhase = "1";

            return exactPhase;
        }

        private string DetermineCorrectPhase(string esriVal)
        {
            // Passes the GetCorrectPhase result through the same letter-to-code table as
            // GetPhasePerExactPhase, with either letter order accepted for pairs. A result
            // matching no entry is returned as GetCorrectPhase gave it.
            esriVal = GetCorrectPhase(esriVal);
            
            if (esriVal == "A")
            {
                esriVal = "4";
            }
            else if (esriVal == "B")
            {
                esriVal = "2";
            }
            else if (esriVal == "C")
            {
                esriVal = "1";
            }
            else if (esriVal == "AB" || esriVal == "BA")
            {
                esriVal = "6";
            }
            else if (esriVal == "AC" || esriVal == "CA")
            {
                esriVal = "5";
            }
            else if (esriVal == "BC" || esriVal == "CB")
            {
                esriVal = "3";
            }
            else if (esriVal == "ABC")
            {
                esriVal = "7";
            }
            return esriVal;
        }

        private string DeterminePhaseForPhaseAdapter(string Phase)
        {

            // Renumbers the phase codes onto a second scale: 4 to 0, 2 to 1, 1 to 2, 6 to 3, 3 to
            // 4 and 5 to 5. Code 7 and anything else are returned unchanged. Example:
            // GetPhasePerExactPhase("Phase_A") gives "4", which becomes "0" here.
            if (Phase == "4")
            {
                Phase = "0";
            }
            else if (Phase == "2")
            {
                Phase = "1";
            }
            else if (Phase == "1")
            {
                Phase = "2";
            }
            else if (Phase == "6")
            {
                Phase = "3";
            }
            else if (Phase == "3")
            {
                Phase = "4";
            }
            else if (Phase == "5")
            {
                Phase = "5";
            }
            return Phase;
        }   
    }
}

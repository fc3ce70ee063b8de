/*
 * Turns free-text electrical ratings that carry unit suffixes into fixed three-decimal strings in
 * the base units the export expects: amperes, kvar, kVA, kW or HP, kV, ohms and lengths. An
 * unrecognised unit or a FormatException while parsing is logged to m_XmlLog against the current
 * m_ItemNum, and the method returns "0.000". CalculateLoadRatings fills in a complete
 * kW/kvar/A/PF/kVA set from whichever partial pair is known. The table and field maps in m_dsPD
 * are kept free of duplicates and each new row is inserted through WriteToDB, while connection
 * actions become SQL insert strings queued in m_Actions. GenerateXML first reloads the action
 * list, then sorts accepted commands into the layout, change and connection buffers and calls
 * WriteClosingPDEInfo, which finishes and closes m_swPDC; GenerateFilterFromMap separately writes
 * Filter.XML from the mapped ETAP tables.
 */
using System;
using System.Data;
using System.Xml;
using System.Text;
using System.Data.OleDb;
using System.Collections;
using System.Collections.Generic;

using TELTERIX;
using TormeLia;
using TormeLia.Devices;
using IxveFen;

namespace SyreRex
{
    public partial class DataEx
    {
        //HP|KW|MW|W|KVA|MVA|VA|;|kV|V|;|ft|km|mi|m|;|ohm|;|A|mA|kA|;|%|;|kW|MW|W|;|kvar|Mvar|var"
        private string GetAmp(string SPELAmp)
        {
            // Input is upper-cased first, so any casing of "ma" is read as milliamps. "KA" and
            // "MA" must be tested before "A" because both contain it. For example, "2.5 kA" gives
            // 2500.000 and "500mA" gives 0.500.
            try
            {
                SPELAmp = SPELAmp.ToUpper().Trim();
                // Empty input gives an empty string, not "0.000", so callers can tell a missing
                // value from a bad one.
                if (SPELAmp.Length == 0)
                    return "";
                double val;
                if (SPELAmp.IndexOf("KA") >= 0)
                {
                    val = m_GU.CXmlDouble(SPELAmp.Replace("KA", ""));
                    val = val * 1000;
                    return m_GU.CXmlString(val, 3);
                }
                else if (SPELAmp.ToUpper().IndexOf("MA") >= 0)
                {
                    val = m_GU.CXmlDouble(SPELAmp.Replace("MA", ""));
                    val = val / 1000;
                    return m_GU.CXmlString(val, 3);
                }
                else if (SPELAmp.ToUpper().IndexOf("A") >= 0)
                {
                    val = m_GU.CXmlDouble(SPELAmp.Replace("A", ""));
                    return m_GU.CXmlString(val, 3);
                }
                else
                {
                    // No A, mA or kA suffix was found; the log entry uses message index 10, and
                    // callers get zero.
                    m_XmlLog.AddItemNode(m_3PMsgs[10].Name, m_ItemNum, "UnitIsNotEqualTo_mA_kA_or_A", SPELAmp);
                    return "0.000";
                }
            }
            catch (FormatException)
            {
                m_XmlLog.AddItemNode(m_3PMsgs[10].Name, m_ItemNum, "FailedDoubleParse", SPELAmp);
                return "0.000";
            }
        }

        /// <summary>
        /// Normalises reactive power to kvar. "KVAR" and "MVAR" are tested before "VAR" because
        /// both contain it. "1.2 Mvar" gives 1200.000 and "450 var" gives 0.450; unknown units and
        /// parse failures are logged under message index 19.
        /// </summary>
        protected string Getkvar(string SPELkvar)
        {
            try
            {
                SPELkvar = SPELkvar.ToUpper().Trim();
                if (SPELkvar.Length == 0)
                    return "";
                double val;
                if (SPELkvar.IndexOf("KVAR") >= 0)
                {
                    val = m_GU.CXmlDouble(SPELkvar.Replace("KVAR", "").Trim());
                    return m_GU.CXmlString(val, 3);
                }
                else if (SPELkvar.IndexOf("MVAR") >= 0)
                {
                    val = m_GU.CXmlDouble(SPELkvar.Replace("MVAR", "").Trim());
                    val = val * 1000;
                    return m_GU.CXmlString(val, 3);
                }
                else if (SPELkvar.IndexOf("VAR") >= 0)
                {
                    val = m_GU.CXmlDouble(SPELkvar.Replace("VAR", "").Trim());
                    val = val / 1000;
                    return m_GU.CXmlString(val, 3);
                }
                else
                {
                    m_XmlLog.AddItemNode(m_3PMsgs[19].Name, m_ItemNum, "UnitIsNotEqualTo_kvar", SPELkvar);
                    return "0.000";
                }
            }
            catch (FormatException)
            {
                m_XmlLog.AddItemNode(m_3PMsgs[19].Name, m_ItemNum, "FailedDoubleParse", SPELkvar);
                return "0.000";
            }
        }

        /// <summary>
        /// Normalises apparent power to kVA by the same pattern: "KVA" and "MVA" are tested before
        /// the bare "VA" they both contain. "2 MVA" gives 2000.000 and "750VA" gives 0.750;
        /// failures are logged under message index 17.
        /// </summary>
        protected string GetkVA(string SPELkVA)
        {
            try
            {
                SPELkVA = SPELkVA.ToUpper().Trim();
                if (SPELkVA.Length == 0)
                    return "";
                double val;
                if (SPELkVA.IndexOf("KVA") >= 0)
                {
                    val = m_GU.CXmlDouble(SPELkVA.Replace("KVA", "").Trim());
                    return m_GU.CXmlString(val, 3);
                }
                else if (SPELkVA.IndexOf("MVA") >= 0)
                {
                    val = m_GU.CXmlDouble(SPELkVA.Replace("MVA", "").Trim());
                    val = val * 1000;
                    return m_GU.CXmlString(val, 3);
                }
                else if (SPELkVA.IndexOf("VA") >= 0)
                {
                    val = m_GU.CXmlDouble(SPELkVA.Replace("VA", "").Trim());
                    val = val / 1000;
                    return m_GU.CXmlString(val, 3);
                }
                else
                {
                    m_XmlLog.AddItemNode(m_3PMsgs[17].Name, m_ItemNum, "UnitIsNotEqualTo_kVA", SPELkVA);
                    return "0.000";
                }
            }
            catch (FormatException)
            {
                m_XmlLog.AddItemNode(m_3PMsgs[17].Name, m_ItemNum, "FailedDoubleParse", SPELkVA);
                return "0.000";
            }
        }

        //HP|KW|MW|W|KVA|MVA|VA|;|kV|V|;|ft|km|mi|m|;|ohm|;|A|mA|kA|;|%|;|kW|MW|W|;|kvar|Mvar|var"
        protected string GetHPOrkW(string SPELMotorRating, out string Unit)
        {
            // Returns the numeric part in three decimals and reports the unit code through Unit:
            // "0" for horsepower and "1" for any watt-based unit, which is converted to kW. For
            // example, "1.5MW" gives "1500.000" with Unit "1". Unit is assigned on every path,
            // including the empty and failure paths, where it is "0".
            try
            {
                SPELMotorRating = SPELMotorRating.ToUpper().Trim();
                if (SPELMotorRating.Length == 0)
                {
                    Unit = System.Convert.ToString(0);
                    return "";
                }
                double val;
                if (SPELMotorRating.IndexOf("HP") >= 0)
                {
                    val = m_GU.CXmlDouble(SPELMotorRating.Replace("HP", "").Trim());
                    Unit = System.Convert.ToString(0);
                    return m_GU.CXmlString(val, 3);
                }
                else if (SPELMotorRating.IndexOf("KW") >= 0)
                {
                    val = m_GU.CXmlDouble(SPELMotorRating.Replace("KW", "").Trim());
                    Unit = System.Convert.ToString(1);
                    return m_GU.CXmlString(val, 3);
                }
                else if (SPELMotorRating.IndexOf("MW") >= 0)
                {
                    val = m_GU.CXmlDouble(SPELMotorRating.Replace("MW", "").Trim());
                    val = val * 1000;
                    Unit = System.Convert.ToString(1);
                    return m_GU.CXmlString(val, 3);
                }
                else if (SPELMotorRating.IndexOf("W") >= 0)
                {
                    val = m_GU.CXmlDouble(SPELMotorRating.Replace("W", "").Trim());
                    val = val / 1000;
                    Unit = System.Convert.ToString(1);
                    return m_GU.CXmlString(val, 3);
                }
                else
                {
                    m_XmlLog.AddItemNode(m_3PMsgs[25].Name, m_ItemNum, "UnitIsNotEqualTo_HPkWMWOrW", SPELMotorRating);
                    Unit = System.Convert.ToString(0);
                    return "0.000";
                }
            }
            catch (FormatException)
            {
                m_XmlLog.AddItemNode(m_3PMsgs[25].Name, m_ItemNum, "FailedDoubleParse", SPELMotorRating);
                Unit = System.Convert.ToString(0);
                return "0.000";
            }
        }

        /// <summary>
        /// Same watt handling as GetHPOrkW but always yields kW and has no horsepower branch. For
        /// example, "3500 W" gives 3.500; failures are logged under message index 18.
        /// </summary>
        protected string GetkW(string SPELkW)
        {
            try
            {
                SPELkW = SPELkW.ToUpper().Trim();
                if (SPELkW.Length == 0)
                    return "";
                double val;
                if (SPELkW.IndexOf("KW") >= 0)
                {
                    val = m_GU.CXmlDouble(SPELkW.Replace("KW", "").Trim());
                    return m_GU.CXmlString(val, 3);
                }
                else if (SPELkW.IndexOf("MW") >= 0)
                {
                    val = m_GU.CXmlDouble(SPELkW.Replace("MW", "").Trim());
                    val = val * 1000;
                    return m_GU.CXmlString(val, 3);
                }
                else if (SPELkW.IndexOf("W") >= 0)
                {
                    val = m_GU.CXmlDouble(SPELkW.Replace("W", "").Trim());
                    val = val / 1000;
                    return m_GU.CXmlString(val, 3);
                }
                else
                {
                    m_XmlLog.AddItemNode(m_3PMsgs[18].Name, m_ItemNum, "UnitIsNotEqualTo_kWMWOrW", SPELkW);
                    return "0.000";
                }
            }
            catch (FormatException)
            {
                m_XmlLog.AddItemNode(m_3PMsgs[18].Name, m_ItemNum, "FailedDoubleParse", SPELkW);
                return "0.000";
            }
        }

        /// <summary>
        /// Derives a full rating set from partial data, where a negative argument means "unknown"
        /// and pf arrives as a percentage. The first usable combination in the if-chain wins, so a
        /// known kW and kvar pair overrides everything else. The result is returned as strings in
        /// the order kW, kvar, A, PF %, kVA, kV, formatted with the current culture rather than
        /// CXmlString.
        /// </summary>
        private string[] CalculateLoadRatings(double kw, double kvar, double amp, double pf, double kva, double kv)
        {
            int permu = 0;
            // Work with PF as a fraction from here on: 80 becomes 0.8.
            pf = pf / 100;
            if (kw >= 0 && kvar >= 0)
                permu = 0;
            else if (kva >= 0 && pf >= 0)
                permu = 1;
            else if (kva >= 0 && kw >= 0)
                permu = 2;
            else if (kva >= 0 && kvar >= 0)
                permu = 3;
            else if (kw >= 0 && pf >= 0)
                permu = 4;
            else if (kvar >= 0 && pf >= 0)
                permu = 5;
            else if (amp >= 0 && pf >= 0 && kv >= 0)
                permu = 6;

            // Every branch uses the power triangle kVA² = kW² + kvar². For example, case 1 with
            // kva=100 and pf=0.8 gives kw=80 and kvar=60. A kVA smaller than the known side makes
            // Math.Sqrt return NaN.
            switch (permu)
            {
                case 0:
                    kva = Math.Sqrt(kw * kw + kvar * kvar);
                    if (kva > 0)
                        pf = kw / kva;
                    else
                        pf = 0;
                    ;
                    break;
                case 1:
                    kw = kva * pf;
                    kvar = Math.Sqrt((kva * kva) - (kw * kw));
                    break;
                case 2:
                    kvar = Math.Sqrt((kva * kva) - (kw * kw));
                    if (kva > 0)
                        pf = kw / kva;
                    else
                        pf = 0;
                    break;
                case 3:
                    kw = Math.Sqrt((kva * kva) - (kvar * kvar));
                    if (kva > 0)
                        pf = kw / kva;
                    else
                        pf = 0;
                    break;
                case 4:
                    if (pf > 0)
                        kva=kw/pf;
                    else 
                        kva=0;
                    kvar = Math.Sqrt((kva * kva) - (kw * kw));
                    break;
                case 5:
                    // The kvar side equals kVA times sin(acos(pf)), so dividing by that sine
                    // recovers kVA.
                    if (pf > 0)
                        kva = kvar / Math.Sin(Math.Acos(pf));
                    else
                        kva = 0;
                    kw = Math.Sqrt((kva * kva) - (kvar * kvar));
                    break;
                // Three-phase current relation: kW = √3·kV·A·PF. For example, amp=100, pf=0.9 and
                // kv=0.48 give kw≈74.82, kva≈83.14 and kvar≈36.25.
                case 6:
                    kw = Math.Sqrt(3) * kv * amp * pf;
                    if (pf > 0)
                        kva = kw / pf;
                    else
                        kva = 0;
                    kvar = Math.Sqrt((kva * kva) - (kw * kw));
                    break;
                // No usable combination was found, so every derived value is zeroed.
                default:
                    kva = 0;
                    kw = 0;
                    kvar = 0;
                    pf = 0;
                    break;
            }

            // Current is always recomputed from kW, kV and PF, overwriting the amp argument. For
            // example, kw=80, kv=0.48 and pf=0.8 give 80/(1.732·0.48·0.8)≈120.3 A. It is 0
            // whenever kV or PF is not positive.
            if (kv > 0 && pf > 0)
                amp = kw / (Math.Sqrt(3) * kv * pf);
            else
                amp = 0;
            // PF is converted back to a percentage for the caller.
            pf = pf * 100;
            return new string[] { kw.ToString(), kvar.ToString(), amp.ToString(), pf.ToString(), kva.ToString(), kv.ToString() };
        }

        /// <summary>
        /// Maps the phase text to a code: empty or "3" becomes "0", "1" becomes "1", and anything
        /// else is logged under message index 11 and treated as three-phase "0".
        /// </summary>
        private string GetPhase(string SPELPhase)
        {
            string Phase = SPELPhase.Trim();
            if (Phase.Length == 0 | Phase == "3")
                return System.Convert.ToString(0);
            else if (Phase == "1")
                return System.Convert.ToString(1);
            m_XmlLog.AddItemNode(m_3PMsgs[11].Name, m_ItemNum, "ValueIsNotEqualTo1_or_3", SPELPhase);
            return System.Convert.ToString(0);
        }

        /// <summary>
        /// Normalises voltage to kV. "KV" is tested before "V" because it contains V, so "480V"
        /// gives 0.480 and "13.8kV" gives 13.800. Empty input returns "" before the try block is
        /// entered.
        /// </summary>
        private string GetkV(string SPELVoltage)
        {
            SPELVoltage = SPELVoltage.ToUpper().Trim();
            if (SPELVoltage.Length == 0)
                return "";
            try
            {
                double val;
                if (SPELVoltage.IndexOf("KV") >= 0)
                {
                    val = m_GU.CXmlDouble(SPELVoltage.Replace("KV", ""));
                    return m_GU.CXmlString(val, 3);
                }
                else if (SPELVoltage.IndexOf("V") >= 0)
                {
                    val = m_GU.CXmlDouble(SPELVoltage.Replace("V", ""));
                    val = val / 1000;
                    return m_GU.CXmlString(val, 3);
                }
                else
                {
                    m_XmlLog.AddItemNode(m_3PMsgs[13].Name, m_ItemNum, "UnitIsNotEqualTokV_or_V", SPELVoltage);
                    return "0.000";
                }
            }
            catch (FormatException)
            {
                m_XmlLog.AddItemNode(m_3PMsgs[13].Name, m_ItemNum, "FailedDoubleParse", SPELVoltage);
                return "0.000";
            }
        }

        /// <summary>
        /// Inverse of GetkV for a bare kV number without a suffix: "0.48" gives 480.000. Parse
        /// failures are not caught here.
        /// </summary>
        private string GetV(string kV)
        {
            if (kV.Length == 0)
                return "";
            double dreturn = m_GU.CXmlDouble(kV);
            dreturn = dreturn * 1000;
            return m_GU.CXmlString(dreturn, 3);
        }

        //HP|KW|MW|W|KVA|MVA|VA|;|kV|V|;|ft|km|mi|m|;|ohm|;|A|mA|kA|;|%|;|kW|MW|W|;|kvar|Mvar|var"
        private string GetLength(string SPELLength, out string unit)
        {
            // Strips the unit but does not parse or trim the remainder, so "100 FT" returns "100 "
            // with unit "0". Unit codes are FT=0, MI=1, M=2 and KM=3.
            SPELLength = SPELLength.Trim().ToUpper();
            if (SPELLength.Length == 0)
            {
                unit = "";
                return "";
            }
            if (SPELLength.IndexOf("FT") >= 0)
            {
                unit = System.Convert.ToString(0);
                return SPELLength.Replace("FT", "");
            }
            else if (SPELLength.IndexOf("KM") >= 0)
            {
                unit = System.Convert.ToString(3);
                return SPELLength.Replace("KM", "");
            }
            else if (SPELLength.IndexOf("MI") >= 0)
            {
                unit = System.Convert.ToString(1);
                return SPELLength.Replace("MI", "");
            }
            else if (SPELLength.IndexOf("M") >= 0)
            {
                unit = System.Convert.ToString(2);
                return SPELLength.Replace("M", "");
            }
            // An unrecognised unit is logged under message index 14 and returns empty value and
            // unit, like an empty input.
            m_XmlLog.AddItemNode(m_3PMsgs[14].Name, m_ItemNum, "Length", SPELLength);
            unit = "";
            return "";
        }

        /// <summary>
        /// Unlike GetLength, matching here is case-sensitive and the input is not upper-cased, so
        /// only upper-case suffixes are removed. Values without a recognised suffix are returned
        /// trimmed and unchanged.
        /// </summary>
        private string GetLengthNoUnit(string val)
        {
            if (val.Length == 0)
                return val.Trim();
            if (val.IndexOf("FT") >= 0)
                return val.Replace("FT", "").Trim();
            else if (val.IndexOf("KM") >= 0)
                return val.Replace("KM", "").Trim();
            else if (val.IndexOf("MI") >= 0)
                return val.Replace("MI", "").Trim();
            else if (val.IndexOf("M") >= 0)
                return val.Replace("M", "").Trim();
            else
                return val.Trim();
        }

        //HP|KW|MW|W|KVA|MVA|VA|;|kV|V|;|ft|km|mi|m|;|ohm|;|A|mA|kA|;|%|;|kW|MW|W|;|kvar|Mvar|var"
        private string GetOhm(string SPELOhm)
        {
            // Matching is case-sensitive: only "Ohm/1000m" and a lower-case "ohm" suffix are
            // recognised. "Ohm/1000m" is tested first and its number is kept without any scaling.
            // Any other text returns "0.000" without a log entry, while parse failures are logged
            // under message index 13.
            if (SPELOhm.Length == 0)
                return "";
            try
            {
                double val;
                if (SPELOhm.IndexOf("Ohm/1000m") >= 0)
                {
                    val = m_GU.CXmlDouble(SPELOhm.Replace("Ohm/1000m", ""));
                    return m_GU.CXmlString(val, 3);
                }
                else if (SPELOhm.IndexOf("ohm") >= 0)
                {
                    val = m_GU.CXmlDouble(SPELOhm.Replace("ohm", ""));
                    return m_GU.CXmlString(val, 3);
                }
                else
                {
                    return "0.000";
                }
            }
            catch (FormatException)
            {
                m_XmlLog.AddItemNode(m_3PMsgs[13].Name, m_ItemNum, "FailedDoubleParse", SPELOhm);
                return "0.000";
            }
        }

        /// <summary>
        /// Records a mapping row only when Table3P is not already in m_ExistingTables. ETAPTable
        /// needs at least two characters for the Substring call. A value starting with "NV" is
        /// stored as an empty ETAP table.
        /// </summary>
        protected void Add3PTableInfo(string Table3P, string ETAPTable)
        {
            try
            {
                if (m_ExistingTables.IndexOf(Table3P) >= 0)
                    return;
                DataRow dr = m_dsPD.Tables[m_sTableMap].NewRow();
                dr.BeginEdit();
                dr["Table3P"] = Table3P;
                dr["ETAPTable"] = (ETAPTable.Substring(0, 2).CompareTo("NV") == 0) ? "" : ETAPTable;
                dr.EndEdit();
                m_dsPD.Tables[m_sTableMap].Rows.Add(dr);
                // The new row is added to the in-memory table first, and WriteToDB then inserts it
                // into the database.
                WriteToDB(m_sTableMap, WriteTypes.Insert);
            }
            catch (OleDbException ex)
            {
                // Database errors are shown to the user and otherwise ignored, so the in-memory
                // row may stay without a database copy.
                System.Windows.Forms.MessageBox.Show(ex.Message);
                return;
            }
            return;
        }

        /// <summary>
        /// Looks up the ETAP table mapped to a 3P table; embedded quotes are doubled so the Select
        /// filter stays valid. The first matching row is used.
        /// </summary>
        protected string GetEtapTable(string Table3P)
        {
            DataRow[] drs;
            string sRes, sWhere;
            DataTable dt = m_dsPD.Tables[m_sTableMap];
            sWhere = "[Table3P] = '" + (Table3P ?? "").Replace("'", "''") + "'";
            drs = dt.Select(sWhere);
            // No mapping row at all: root message 4 is logged and an empty name is returned.
            if (drs.Length == 0)
            {
                m_XmlLog.Add3PItemNode(m_RootMsgs[4].Name);
                return "";
            }
            sRes = m_GU.stringReader(drs[0]["EtapTable"]).Trim();
            // A mapping row exists but its ETAP table is blank: root message 0 is logged and the
            // empty value is still returned.
            if (sRes.Length == 0)
            {
                m_XmlLog.Add3PItemNode(m_RootMsgs[0].Name);
            }
            return sRes;
        }

        /// <summary>
        /// Adds a (WSorTable3P, Field3P) pair to the field map only if FieldExists reports it
        /// absent, so repeated calls insert it once.
        /// </summary>
        protected void Add3PInfo(string WSorTable3P, string Field3P)
        {
            try
            {
                if (FieldExists(WSorTable3P, Field3P))
                    return;
                DataRow dr = m_dsPD.Tables[m_sFieldMap].NewRow();
                dr.BeginEdit();
                dr["WSorTable3P"] = WSorTable3P;
                dr["Field3P"] = Field3P;
                dr.EndEdit();
                m_dsPD.Tables[m_sFieldMap].Rows.Add(dr);
                WriteToDB(m_sFieldMap, WriteTypes.Insert);
            }
            catch (OleDbException ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
                return;
            }
            return;
        }

        /// <summary>
        /// Checks both columns together; null arguments are compared as empty strings.
        /// </summary>
        protected bool FieldExists(string WSorTable3P, string Field3P)
        {
            string sWhere;
            DataRow[] drs;
            DataTable dt;
            sWhere = "[WSorTable3P] = '" + (WSorTable3P ?? "").Replace("'", "''") + "' AND [Field3P] = '" + (Field3P ?? "").Replace("'", "''") + "'";
            dt = m_dsPD.Tables[m_sFieldMap];
            drs = dt.Select(sWhere);
            if (drs.Length > 0)
                return true;
            return false;
        }

        /// <summary>
        /// Builds an insert statement for one connector of a connection action and queues it in
        /// m_Actions; nothing is executed here. The action is an Add when conAct.IsNew and a Modify
        /// otherwise.
        /// </summary>
        private void AddConnectionAction(ref TormeLia.ETConnectAct conAct, int connNo)
        {
            string UserName, PDEOID, cmdXml, Tag;
            string ActDesc = "", ET3PTable = "";
            string ETAPTable = "", OriginalItemNo = "", FoundTable = "";
            ActionType ActType = ActionType.Modify;
            if (conAct.IsNew) ActType = ActionType.Add;

            UserName = System.Environment.UserName;
            PDEOID = conAct.ID;
            Tag = conAct.Tag;
            cmdXml = conAct.XMLCommand;

            //Setup ItemNo
            IDictionaryEnumerator myEnumerator;
            // Reverse lookup: the item number is the key whose value equals the action's ID. The
            // first hit in Hashtable enumeration order wins, and the number stays empty if there
            // is none.
            myEnumerator = m_htUniqueOIDEquipIDList.GetEnumerator();
            while (myEnumerator.MoveNext())
            {
                if (System.Convert.ToString(myEnumerator.Value) == PDEOID)
                {
                    OriginalItemNo = System.Convert.ToString(myEnumerator.Key);
                    break;
                }
            }

            //iterate through tables and look for the one holding the element
            for (int i = 0; i < m_ExistingTables.Count; i++)
            {
                // Only tables whose mapped ETAP table matches the device name from the Tag,
                // ignoring case, are searched. GetEtapTable logs a message for every unmapped
                // table it passes on the way.
                string TableName = m_ExistingTables[i].ToString();
                ETAPTable = GetEtapTable(TableName);
                if (ETAPTable.Trim().ToUpper() != m_GU.DevNameFromTag(Tag).Trim().ToUpper())
                    continue;
                DataTable theTable = m_dsPD.Tables[TableName];

                if (theTable != null)
                {
                    string PDEOIDField = m_CFs[0].ExactName;
                    string DeletedField = m_CFs[1].ExactName;
                    // The element is found when the column named by m_CFs[0] holds the original
                    // item number; the search stops at the first such table.
                    for (int j = 0; j < theTable.Rows.Count; j++)
                    {
                        DataRow dr = theTable.Rows[j];
                        if (dr[PDEOIDField].ToString() == OriginalItemNo)
                        {
                            FoundTable = TableName;
                            break;
                        }
                    }
                    if (FoundTable.Length > 0)
                        break;
                }
            }
            if (FoundTable.Trim().Length > 0)
                ET3PTable = FoundTable;

            ActDesc = GetActionType(ActType);

            // Cable and relay tables change the label prefix: cables get "Cable_" and both relay
            // types get m_CTPREFIX.
            if (FoundTable.CompareTo("Eq. Cable_3P") == 0)
            {
                PDEOID = "Cable_" + conAct.ID;
            }
            else if (FoundTable == ((object)ElementType.ProtectionRelay).ToString())
            {
                PDEOID = string.Format("{0}{1}", m_CTPREFIX, conAct.ID);
            }
            else if (FoundTable == ((object)ElementType.OverloadRelay).ToString())
            {
                PDEOID = string.Format("{0}{1}", m_CTPREFIX, conAct.ID);
            }

            // Quotes are doubled before the item number and connector suffix are added. For
            // example, ID "123", item 7 and connNo 0 give "123 (7)_Connector 1".
            PDEOID = PDEOID.Replace("'", "''");
            PDEOID = PDEOID + " (" + OriginalItemNo + ")";
            PDEOID = string.Format("{0}_Connector {1}", PDEOID, connNo + 1);
            //create insert command
            try
            {
                string sSql;
                // The query template from GetMsg takes eight placeholders in this order: label,
                // table, tag, action text, user, accept flag, XML command and mods.
                sSql = GetMsg("QRY_InsertToActionList");
                sSql = string.Format(sSql, PDEOID, ET3PTable.Replace("'", "''"), (Tag ?? "").Replace("'", "''"), ActDesc.Replace("'", "''"), UserName.Replace("'", "''"), AcceptAction(ActType), cmdXml.Replace("'", "''"), conAct.Mods.Replace("'", "''"));
                m_Actions.Add(sSql);
            }
            catch (OleDbException ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
            return;
        }

        /// <summary>
        /// Adds an OtiGUID attribute to the first node of a row's XML command. The key is taken
        /// from the first column's label: the text after the first "(" with the last character
        /// dropped, so "Bus1 (42)" gives "42". The GUID comes from m_htOtiGuidAndMod.
        /// </summary>
        private string UpdateXMLCommandWithOtiGuid(DataRow r)
        {
            string key = r[0].ToString();
            string XMLCommand = r["XmlCommand"].ToString();
            try
            {
                key = key.Substring(key.IndexOf('(') + 1);
                key = key.Substring(0, key.Length - 1);
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(m_GU.stringReader(r["XMLCommand"]));
                XmlAttribute guid = doc.CreateAttribute("OtiGUID");
                guid.Value = m_htOtiGuidAndMod[key].ToString();
                doc.ChildNodes[0].Attributes.Append(guid);
                return doc.OuterXml;
            }
            catch (Exception e)
            {
                System.Console.Write(e.Message);
                return XMLCommand;
            }

        }

        /// <summary>
        /// Reloads the action list and distributes the accepted commands in a fixed order: adds and
        /// deletes first, then renames, then modifies, and connection commands last. Every call
        /// resets m_DirectedCmds, and WriteClosingPDEInfo closes the output writer at the end.
        /// </summary>
        private void GenerateXML()
        {
            IEnumerator myEnumerator;
            DataRow[] drc;
            DataRow cdr;
            DataTable ActionDT;
            StringBuilder sWhere = new StringBuilder();

            m_DirectedCmds = new StringBuilder();
            UpdateActionList();

            ActionDT = new DataTable();
            ActionDT = m_dsPD.Tables[m_sActionList];

            //Write Add and Delete commands
            sWhere.AppendFormat("([ActionType] = '{0}' OR", GetActionType(ActionType.Add));
            // LIKE '<CONNECT*' is a prefix match, so this pass takes every Add or Delete command
            // that is not a connection.
            sWhere.AppendFormat("[ActionType] = '{0}')", GetActionType(ActionType.Delete));
            sWhere.Append(" AND [XMLCommand] NOT LIKE '<CONNECT*'");
            drc = ActionDT.Select(sWhere.ToString());
            myEnumerator = drc.GetEnumerator();
            String ElemType;
            String ItemNo;
            while (myEnumerator.MoveNext())
            {
                cdr = (DataRow)myEnumerator.Current;
                ElemType = string.Format("{0}", cdr["ElementType"]);
                ItemNo = m_GU.stringReader(cdr["ItemNo"]);
                // An accepted Add normally goes to the layout section, unless the item already has
                // directed properties in m_htDirProps. When m_AddToDumpster is set, the Add goes
                // to the change section instead. Accepted Deletes always go to the change section,
                // and rejected rows are logged under message 5.
                if (m_GU.boolReader(cdr["Accept"]))
                {
                    if (m_GU.stringReader(cdr["ActionType"]).ToUpper() == ((object)ActionType.Add).ToString().ToUpper())
                    {
                        m_XmlLog.AddItemNode(ElemType, m_3PMsgs[3].Name, ItemNo, "", "");
                        if (!m_AddToDumpster)
                        {
                            if (m_htDirProps[cdr["ItemNo"]] == null)
                            {
                                m_LayoutCmds.Append(m_GU.stringReader(cdr["XMLCommand"]));
                            }
                        }
                        else
                        {
                            m_ChangeCmds.Append(m_GU.stringReader(cdr["XMLCommand"]));
                        }
                    }
                    else
                        m_ChangeCmds.Append(m_GU.stringReader(cdr["XMLCommand"]));
                }
                else
                {
                    m_XmlLog.AddItemNode(ElemType, m_3PMsgs[5].Name, ItemNo, "", "");
                }
            }

            // Rename commands
            sWhere = new StringBuilder();
            sWhere.AppendFormat("[ActionType] = '{0}'", GetActionType(ActionType.Rename));
            sWhere.Append(" AND [XMLCommand] NOT LIKE '<CONNECT*'");
            drc = ActionDT.Select(sWhere.ToString());
            myEnumerator = drc.GetEnumerator();
            while (myEnumerator.MoveNext())
            {
                cdr = (DataRow)myEnumerator.Current;

                // The GUID is written back into the row before the Accept check, so rejected rows
                // are updated in the table too.
                cdr["XMLCommand"] = UpdateXMLCommandWithOtiGuid(cdr);
                if (m_GU.boolReader(cdr["Accept"]))
                    m_ChangeCmds.Append(m_GU.stringReader(cdr["XMLCommand"]));
            }

            //Write Modify commands
            sWhere = new StringBuilder();
            sWhere.AppendFormat("[ActionType] = '{0}'", GetActionType(ActionType.Modify));
            sWhere.Append(" AND [XMLCommand] NOT LIKE '<CONNECT*'");
            drc = ActionDT.Select(sWhere.ToString());
            myEnumerator = drc.GetEnumerator();
            while (myEnumerator.MoveNext())
            {
                cdr = (DataRow)myEnumerator.Current;

                cdr["XMLCommand"] = UpdateXMLCommandWithOtiGuid(cdr);

                if (m_GU.boolReader(cdr["Accept"]))
                    m_ChangeCmds.Append(m_GU.stringReader(cdr["XMLCommand"]));

            }
            //Write Add and Modify commands that are suppose to be connection commands
            sWhere = new StringBuilder();
            // Only Add and Modify connection commands are gathered; connection rows with other
            // action types are not written.
            sWhere.AppendFormat("([ActionType] = '{0}' OR", GetActionType(ActionType.Add));
            sWhere.AppendFormat("[ActionType] = '{0}')", GetActionType(ActionType.Modify));
            sWhere.Append(" AND [XMLCommand] LIKE '<CONNECT*'");
            drc = ActionDT.Select(sWhere.ToString());
            myEnumerator = drc.GetEnumerator();
            StringBuilder sbDeleteCon = new StringBuilder();
            StringBuilder sbAddModCon = new StringBuilder();

            while (myEnumerator.MoveNext())
            {
                cdr = (DataRow)myEnumerator.Current;
                if (m_GU.boolReader(cdr["Accept"]))
                {
                    try
                    {
                        string sConnect = m_GU.stringReader(cdr["XMLCommand"]);
                        // A row may hold several sibling CONNECT fragments, so they are wrapped in
                        // one root to form a single parseable document.
                        string sConnects = string.Format("<CONNECTIONS>{0}</CONNECTIONS>", sConnect);
                        XmlDocument doc = new XmlDocument();
                        doc.LoadXml(sConnects);
                        string strXPath = "//CONNECT";
                        XmlNodeList xNodes = doc.SelectNodes(strXPath);
                        IEnumerator iList = xNodes.GetEnumerator();
                        while (iList.MoveNext())
                        {
                            XmlNode x = (XmlNode)iList.Current;
                            string pdeAction = "";
                            if (x.Attributes["PdeAction"] != null && x.Attributes["PdeAction"].Value != null)
                            {
                                pdeAction = x.Attributes["PdeAction"].Value;
                            }
                            if (pdeAction.Trim().ToUpper() == "DELETE")
                            {
                                string Delattr = sbDeleteCon.ToString();
                                //Needed to avoid duplication
                                if (Delattr.IndexOf(x.OuterXml) == -1)
                                {
                                    sbDeleteCon.Append(x.OuterXml);
                                }
                            }
                            else
                            {
                                sbAddModCon.Append(x.OuterXml);
                            }
                        }

                    }
                    catch (Exception)
                    {
                    }

                }
            }
            // Deletes come before adds and modifies inside CONNECTIONS.
            string pdeBody = string.Format("<CONNECTIONS>{0}{1}</CONNECTIONS>", sbDeleteCon.ToString(), sbAddModCon.ToString());
            WriteClosingPDEInfo(pdeBody);

        }

        /// <summary>
        /// Appends only closing tags to m_ComponentCmds and m_ChangeCmds, so their opening tags
        /// must already be in those buffers. The sections are written in a fixed order: COMPONENTS,
        /// optional REFERENCES, LAYOUT, directed commands, CHANGES, an empty STAR, CONNECTIONS and
        /// the closing PDE tag.
        /// </summary>
        private void WriteClosingPDEInfo(string cons)
        {
            m_ComponentCmds.Append("</COMPONENTS>");
            m_swPDC.WriteLine(m_ComponentCmds.ToString());
            if (m_RefCmds.Length > 0)
                m_swPDC.WriteLine(string.Format("<REFERENCES>{0}</REFERENCES>", m_RefCmds));
            string sHeader;
            // m_AddToCompSection selects the layout header: with it, the header carries "Addition"
            // and the two "10" values; without it, those arguments are empty.
            if (m_AddToCompSection)
            {
                sHeader = m_GU.GetLayoutNodeHeader(string.Empty, string.Empty, string.Empty, string.Empty, "0", "Addition", "10", "10");
                m_LayoutCmds = new StringBuilder(string.Format("{0}{1}</LAYOUT>", sHeader, m_LayoutCmds));
            }
            else
            {
                sHeader = m_GU.GetLayoutNodeHeader(string.Empty, string.Empty, string.Empty, string.Empty, "0", string.Empty, string.Empty, string.Empty);
                m_LayoutCmds = new StringBuilder(string.Format("{0}{1}</LAYOUT>", sHeader, m_LayoutCmds));
            }
            m_swPDC.WriteLine(m_LayoutCmds.ToString());
            m_swPDC.WriteLine(m_DirectedCmds.ToString());
            m_ChangeCmds.Append("</CHANGES>");
            m_swPDC.WriteLine(m_ChangeCmds.ToString());
            m_swPDC.WriteLine("<STAR></STAR>");
            m_swPDC.WriteLine(cons);
            m_swPDC.WriteLine("</PDE>");
            // The writer is closed and set to null, so later writes through m_swPDC need a new
            // writer.
            if (m_swPDC != null)
            {
                m_swPDC.Flush();
                m_swPDC.Close();
                m_swPDC = null;
            }
            // The orientation update runs only after the file is closed, so it works on the
            // complete output.
            m_GU.UpdatePSXmlXOrientation(m_GU.DataName);
            return;
        }

        private void UpdateActionList()
        {
            // The connection is closed if open and then reopened, and it stays open afterwards.
            OleDbCommand cmd = new OleDbCommand();
            if (m_conPD.State == ConnectionState.Open)
                m_conPD.Close();
            m_conPD.Open();
            cmd.Connection = m_conPD;
            OleDbDataAdapter dsTmp;
            string strSQL = "SELECT * FROM [" + m_sActionList + "] ORDER BY [ETAPType], [ItemNo], [ActionType]";
            cmd.CommandText = strSQL;
            cmd.CommandType = CommandType.Text;
            // Fill adds the rows to the existing m_dsPD table. With a primary key it refreshes
            // matching rows instead of duplicating them. Rows are ordered by ETAP type, item
            // number and action type.
            dsTmp = new OleDbDataAdapter(cmd);
            dsTmp.Fill(m_dsPD, m_sActionList);
            cmd.Dispose();
            dsTmp.Dispose();
        }


        /// <summary>
        /// Writes Filter.XML into the project directory, overwriting any earlier file. Its body is
        /// a fixed PDE block, one device block per distinct ETAP table in TableMap, a set of
        /// always-present blocks and the fixed layout and connection block. The method returns true
        /// on every path that completes.
        /// </summary>
        public bool GenerateFilterFromMap()
        {
            OleDbDataAdapter dbda;
            OleDbCommand dbc;
            DataTable dt;
            System.IO.StreamWriter sw;
            string filterName;
            string FilterHeader;
            string FilterFooter;
            StringBuilder sbHeader = new StringBuilder();
            string eType;
            string pdeData;
            string layoutData;

            filterName = string.Format("{0}\\Filter.XML", m_GU.NORRITIXProjectDir);
            m_GU.FilterName = filterName;

            FilterHeader = "<?xml version=\"1.0\"?>";
            FilterFooter = "</Filter>";
            pdeData = "<Filter><PDE><Flat/><Layout/><PdeLog/><PdeLogAppend/><PdeLogHeader1/> <PdeLogHeader2/><PdeLogHeader3/><PdeLogHeader4/><PdeLogFooter1/><PdeLogFooter2/><PdeLogFooter3/><PdeLogFooter4/><PdeClient/><PdeDumpster/></PDE>";
            layoutData = "<DIRECTED/><REFERENCES/><REF><ENTRY/><CAT/><ID/><IID/></REF><COMPONENTS/><LAYOUT><Levels /><ThresholdCXNet /><ThresholdCXMotor /><ThresholdCXMotorDC /><ConnectionsCXNet /><BusToNode /><LayoutMode /></LAYOUT><STAR/><CHANGES/><CONNECTIONS/><CONNECT><PdeAction/><FromElement/><FromID/><FromIID/><FromExtRef/><FromPin/><FromRefEntry/><ToElement/><ToID/><ToIID/><ToExtRef/><ToPin/><ToRefEntry/><FlowDirection/></CONNECT>";
            // The opening <Filter> tag is inside pdeData, and FilterFooter closes it.
            sw = new System.IO.StreamWriter(filterName, false);
            sbHeader.AppendFormat("<!--This Filter was created on Date: {0}-->", Convert.ToString(DateTime.Now));
            sbHeader.AppendFormat("{0}<!--                                                                                                                                                       -->", sw.NewLine);
            sbHeader.Append("<!--Each attribute of each element may use the following attributes 'Min', 'Max', 'Force'  -->");
            sbHeader.Append("<!-- If Min and Max are present, they are used to range the attribute such that Min<=attribute=>max --><!-- If Force is present, it is used to set the attribute such that attribute==Force -->");
            sw.WriteLine(FilterHeader);
            sw.WriteLine(sbHeader.ToString());
            sw.WriteLine(pdeData);
            dbc = new OleDbCommand();
            dbc.CommandType = CommandType.Text;
            dbc.Connection = m_conPD;
            // This query names [TableMap] directly rather than using m_sTableMap. The adapter
            // opens m_conPD if it is closed and closes it again afterwards.
            dbc.CommandText = "SELECT DISTINCT [ETAPTable] FROM [TableMap]";
            dbda = new OleDbDataAdapter();
            dbda.SelectCommand = dbc;
            dt = new DataTable("ETAPElements");
            dbda.Fill(dt);
            bool Bus = false, Cable = false;

            foreach (DataRow dr in dt.Rows)
            {
                // A database null arrives as DBNull rather than null. Convert.ToString turns it
                // into "", so the blank check below skips it.
                if (dr.ItemArray.GetValue(0) == null)
                    continue;
                else
                    eType = System.Convert.ToString(dr.ItemArray.GetValue(0));
                if (eType.Trim().Length == 0)
                    continue;
                ETCommonProps dev = new ETCommonProps(m_GU.DevXMLTag(eType));
                sw.WriteLine(dev.FilterText);

                // The bus and cable flags record whether those blocks were already written, so the
                // defaults below are not duplicated.
                if (m_GU.DevXMLTag(eType).ToUpper().CompareTo("BUS") == 0)
                    Bus = true;

                if (m_GU.DevXMLTag(eType).ToUpper().CompareTo("CABLE") == 0)
                    Cable = true;

                dev = null;
            }
            // A cable block is added only when the map did not produce one. The next four blocks
            // are written unconditionally, and a bus block is added last when none was written.
            if (!Cable)
            {
                ETCABLE c = new ETCABLE();
                sw.WriteLine(c.FilterText);
                c = null;
            }
            ETCXNETWORK myNetwork = new ETCXNETWORK();
            sw.WriteLine(myNetwork.FilterText);
            myNetwork = null;


            ETCXMOTOR myMotor = new ETCXMOTOR();
            sw.WriteLine(myMotor.FilterText);
            myMotor = null;



            ETCXFORM myXForm = new ETCXFORM();
            sw.WriteLine(myXForm.FilterText);
            myXForm = null;



            ETSPFEEDER myFeeder = new ETSPFEEDER();
            sw.WriteLine(myFeeder.FilterText);
            myFeeder = null;

            if (!Bus)
            {
                ETBUS myBus = new ETBUS();
                sw.WriteLine(myBus.FilterText);
                myBus = null;
            }
            sw.WriteLine(layoutData);
            sw.WriteLine(FilterFooter);
            sw.Flush();
            sw.Close();
            sw = null;
            return true;
        }
    } // End of class DataEx
}

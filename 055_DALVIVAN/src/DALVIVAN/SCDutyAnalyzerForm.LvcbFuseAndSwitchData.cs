/*
 * Reads short-circuit duty report tables and turns each row into a per-device record, keyed by
 * device ID, for low-voltage circuit breakers, fuses and switches in the ANSI and IEC report
 * layouts. Each method picks a three-phase or single-phase table from b3Phase and fetches it
 * through GetTableData with a filter string and a device class. It then walks the rows, skipping
 * blank or repeated keys, and fills one field per known column, with float.NaN or an empty string
 * standing in where a column is absent. In single-phase studies the breaker and fuse readers
 * append a tab and the circuit number to the key, so one device on several circuits gives several
 * records. The two IEC readers then make a second pass over a "Sum2" table that adds thermal
 * fields to records built in the first pass, and the LVCB IEC reader first takes one breaking
 * rating from the study case table and copies it onto every record.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using CyneLix;
// Short Circuit Duty Analyzer modules
using DalbeVia;

namespace DALVIVAN
{
    public partial class SCDutyAnalyzerForm : Form
    {
        /// <summary>
        /// Builds one SCDAANSILVCBData per distinct breaker key from the ANSI interrupting summary
        /// (SCDSumInt, or SCDSumInt1Ph for single phase). It returns an empty dictionary when
        /// rptName is null or empty or when GetTableData returns null. The dbVersion argument is
        /// not read here.
        /// </summary>
        protected Dictionary<string, SCDADataBase> GetLVCBANSIData(string rptName, int dbVersion, [MarshalAs(UnmanagedType.U1)]bool b3Phase)
        {
            // A new dictionary is created on every call, so callers never share results between
            // calls.
            Dictionary<string, SCDADataBase> dataDict = new Dictionary<string, SCDADataBase>();

            // A null or empty report name skips all table work, and the empty dictionary is
            // returned.
            if (rptName != null && rptName.Length > 0)
            {
                SCDAANSILVCBData sCDAANSIData;
                string idRow;
                DataTable selectedTable;
                // The three-phase interrupting summary is the default; only a false b3Phase swaps
                // in the single-phase table below.
                string tblRpt = "SCDSumInt";
                string whereClu = "WHERE PDID<>'' AND PDType='Power Fused' OR PDType='PowerUnfuse' OR PDType='Insul Fused' OR PDType='InsulUnfuse' OR PDType='Molded Case' OR PDType='MoldedFused'";
                string devClass = "LVCB";

                // Use 1Ph report when the study is for 1-Phase
                if (b3Phase == false)
                {
                    tblRpt = "SCDSumInt1Ph";
                }

                // Get SCD report summary table
                selectedTable = GetTableData(rptName, tblRpt, whereClu, devClass, true);
                // With no table, the method returns the empty dictionary at once and builds no
                // records.
                if (selectedTable == null)
                    return dataDict;

                // Go through each row of the report table
                for (int indexR = 0; indexR < selectedTable.Rows.Count; ++indexR)
                {
                    // Get device ID
                    if (false == ContainColumn("PDID", selectedTable))
                        continue;
                    // ContainColumn is checked on every row, so a table lacking PDID yields no
                    // records at all. A DBNull cell gives an empty string through ToString, and
                    // the length test below then skips that row.
                    idRow = selectedTable.Rows[indexR]["PDID"].ToString();
                    idRow = idRow.Trim();
                    if (idRow.Length == 0)
                        continue;

                    // In single-phase studies the circuit number is part of the key, so one device
                    // fed by several circuits gives one record per circuit. For example, PDID
                    // "CB1" with CircuitNumber 2 becomes the key "CB1\t2". Without this step the
                    // second circuit's row would hit the duplicate check and be dropped.
                    if ((b3Phase == false) && (true == ContainColumn("CircuitNumber", selectedTable)))
                    {
                        string circNum = Convert.ToString(selectedTable.Rows[indexR]["CircuitNumber"]);
                        circNum = circNum.Trim();
                        idRow = idRow + "\t" + circNum;
                    }

                    
                    // Only the first row per key is kept. For rows CB1/1, CB1/2 and CB1/1, keys
                    // "CB1\t1" and "CB1\t2" are stored and the third row is ignored.
                    if (dataDict.ContainsKey(idRow) == true)
                        continue;

                    // The record is created only after the key has passed every skip test, so each
                    // record that is stored has a non-empty, unique ID.
                    sCDAANSIData = new SCDAANSILVCBData();
                    sCDAANSIData.ID = idRow;

                    // Get kV nominal value
                    if (true == ContainColumn("kVnom", selectedTable))
                    {
                        // Convert.ToSingle throws on a DBNull or non-numeric cell, so a present
                        // but empty kVnom value stops the whole read. float.NaN below marks a
                        // missing column, so later checks must use float.IsNaN rather than ==.
                        sCDAANSIData.kV = Convert.ToSingle(selectedTable.Rows[indexR]["kVnom"]);
                    }
                    else
                    {
                        sCDAANSIData.kV = float.NaN;
                    }

                    // Get device type
                    if (true == ContainColumn("PDType", selectedTable))
                    {
                        // The raw value is stored first and then replaced by the trimmed form,
                        // which the comparisons below test.
                        string tblStr = Convert.ToString(selectedTable.Rows[indexR]["PDType"]);
                        sCDAANSIData.Type = tblStr;
                        string lvcbType = tblStr.Trim();
                        sCDAANSIData.Type = lvcbType;
                        // Three short report codes are spelled out: "PowerUnfuse" becomes "Power
                        // Unfused", "InsulUnfuse" becomes "Insul Unfused" and "MoldedFused"
                        // becomes "Molded Fused". Any other trimmed value, such as "Molded Case",
                        // is kept as read.
                        if (lvcbType == "PowerUnfuse")
                            sCDAANSIData.Type = "Power Unfused";
                        else if (sCDAANSIData.Type == "InsulUnfuse")
                            sCDAANSIData.Type = "Insul Unfused";
                        else if (sCDAANSIData.Type == "MoldedFused")
                            sCDAANSIData.Type = "Molded Fused";
                    }
                    else
                    {
                        // An absent PDType column leaves Type as an empty string rather than null.
                        sCDAANSIData.Type = "";
                    }

                    // Get rated interrupting
                    if (true == ContainColumn("CapInt", selectedTable))
                    {
                        // Every numeric field below follows the same pattern: the column value is
                        // converted to float when the column exists, and float.NaN is used
                        // otherwise.
                        sCDAANSIData.RatedIntkA = Convert.ToSingle(selectedTable.Rows[indexR]["CapInt"]);
                    }
                    else
                    {
                        sCDAANSIData.RatedIntkA = float.NaN;
                    }

                    // Get test power factor
                    if (true == ContainColumn("CapPF", selectedTable))
                    {
                        sCDAANSIData.TestPF = Convert.ToSingle(selectedTable.Rows[indexR]["CapPF"]);
                    }
                    else
                    {
                        sCDAANSIData.TestPF = float.NaN;
                    }

                    // Get faulted bus
                    if (true == ContainColumn("FaultedBus", selectedTable))
                    {
                        // The bus name is trimmed, and an absent column gives an empty string, so
                        // Bus is never null after this block.
                        string tblStr = Convert.ToString(selectedTable.Rows[indexR]["FaultedBus"]);
                        sCDAANSIData.Bus = tblStr;
                        sCDAANSIData.Bus = tblStr.Trim();
                    }
                    else
                    {
                        sCDAANSIData.Bus = "";
                    }

                    // Get interrupting adjusted symmetrical
                    if (true == ContainColumn("AdjSym", selectedTable))
                    {
                        sCDAANSIData.IntAdjSymmkA = Convert.ToSingle(selectedTable.Rows[indexR]["AdjSym"]);
                    }
                    else
                    {
                        sCDAANSIData.IntAdjSymmkA = float.NaN;
                    }

                    // Get interrupting symmetrical current at contact parting time
                    if (true == ContainColumn("KASymm", selectedTable))
                    {
                        sCDAANSIData.IntSymmkA = Convert.ToSingle(selectedTable.Rows[indexR]["KASymm"]);
                    }
                    else
                    {
                        sCDAANSIData.IntSymmkA = float.NaN;
                    }

                    // Get interrupting multiplying factor
                    if (true == ContainColumn("MF", selectedTable))
                    {
                        sCDAANSIData.IntMF = Convert.ToSingle(selectedTable.Rows[indexR]["MF"]);
                    }
                    else
                    {
                        sCDAANSIData.IntMF = float.NaN;
                    }

                    // Get interrupting X/R
                    if (true == ContainColumn("X/R", selectedTable))
                    {
                        sCDAANSIData.IntXR = Convert.ToSingle(selectedTable.Rows[indexR]["X/R"]);
                    }
                    else
                    {
                        sCDAANSIData.IntXR = float.NaN;
                    }

                    // Get rated interrupting adjusted symmetrical
                    if (true == ContainColumn("CapAdjInt", selectedTable))
                    {
                        sCDAANSIData.IntAdjSymmRatedkA = Convert.ToSingle(selectedTable.Rows[indexR]["CapAdjInt"]);
                    }
                    else
                    {
                        sCDAANSIData.IntAdjSymmRatedkA = float.NaN;
                    }

                    // Get circuit number
                    if (b3Phase == false)
                    {
                        if (true == ContainColumn("CircuitNumber", selectedTable))
                        {
                            // The circuit number is stored only for single-phase studies and is
                            // left untouched for three-phase ones. A stored value of -1 becomes
                            // NaN, so -1 in the table means "no circuit". The key built above
                            // still holds the text "-1" in that case.
                            float tblVal = Convert.ToSingle(selectedTable.Rows[indexR]["CircuitNumber"]);
                            sCDAANSIData.CircuitNumber = tblVal;
                            if (tblVal == -1)
                            {
                                sCDAANSIData.CircuitNumber = float.NaN;
                            }
                        }
                        else
                        {
                            sCDAANSIData.CircuitNumber = float.NaN;
                        }
                    }

                    // Add cannot throw a duplicate-key error here, because the ContainsKey check
                    // above already skipped repeated keys.
                    dataDict.Add(idRow, sCDAANSIData);
                }

                // The table's rows are cleared once all records hold their own copies of the
                // values, and the table is not used after this point.
                selectedTable.Clear();
                selectedTable = null;
            }

            return dataDict;
        }

        /// <summary>
        /// Builds one SCDAIECLVCBData per distinct circuit-breaker key in three steps whose order
        /// matters. First it reads a single breaking rating from the ISCStudyCase table. Then it
        /// creates records from the IEC summary table and gives each one that rating. Last, it adds
        /// thermal fields from the Sum2 table to those records. The second and third steps depend
        /// on the first, and a null study case table returns an empty dictionary before any device
        /// is read.
        /// </summary>
        protected Dictionary<string, SCDADataBase> GetLVCBIECData(string rptName, int dbVersion, [MarshalAs(UnmanagedType.U1)]bool b3Phase)
        {
            Dictionary<string, SCDADataBase> dataDict = new Dictionary<string, SCDADataBase>();

            if (rptName != null && rptName.Length > 0)
            {
                DataTable selectedTable;
                SCDAIECLVCBData iECData;
                string idRow;

                #region Get study case data
                // -1 is the sentinel for "no breaking rating"; it becomes NaN on every record
                // further down.
                string tblRptStdCase = "ISCStudyCase";
                string whereCluStdCase = "WHERE IECLVCBBreakingRating<>''";
                // The study case read passes the device class "HVCB", the same value the summary
                // reads below use.
                string devClassStdCase = "HVCB";
                float lvcbIECRatedBrkRating = -1.0f;

                // A null study case table ends the method with an empty dictionary, even if the
                // summary table could be read.
                selectedTable = GetTableData(rptName, tblRptStdCase, whereCluStdCase, devClassStdCase, true);
                if (selectedTable == null)
                    return dataDict;

                // Every row overwrites the rating, so the last row's value wins. With zero rows
                // the value stays -1, and a missing column resets it to -1.
                for (int indexA = 0; indexA < selectedTable.Rows.Count; ++indexA)
                {
                    // Set device breaking rating from study case
                    if (true == ContainColumn("IECLVCBBreakingRating", selectedTable))
                    {
                        lvcbIECRatedBrkRating = Convert.ToSingle(selectedTable.Rows[indexA]["IECLVCBBreakingRating"]);
                    }
                    else
                    {
                        lvcbIECRatedBrkRating = -1.0f;
                    }
                }
                // The same local is reused for the summary table, so the study case rows are
                // cleared and the reference dropped first.
                selectedTable.Clear();
                selectedTable = null;
                #endregion

                // The three-phase IEC summary is the default, and the filter string names
                // DeviceID, kVnom and DeviceType.
                string tblRpt = "SCIEC3phSum";
                string whereClu = "WHERE DeviceID<>'' AND kVnom <= 1 AND DeviceType='CB'";
                string devClass = "HVCB";

                // Use 1Ph report when the study is for 1-Phase
                if (b3Phase == false)
                {
                    tblRpt = "SCIEC1phSum";
                }

                // Get SCD report summary table
                selectedTable = GetTableData(rptName, tblRpt, whereClu, devClass, false);
                // Unlike the study case read, this call passes false as the last GetTableData
                // argument.
                if (selectedTable == null)
                    return dataDict;

                // Go through each row of the report table
                for (int indexR = 0; indexR < selectedTable.Rows.Count; ++indexR)
                {
                    // Get device ID
                    if (false == ContainColumn("DeviceID", selectedTable))
                        continue;
                    // A missing DeviceID column skips every row. A blank ID after trimming skips
                    // just that row.
                    idRow = selectedTable.Rows[indexR]["DeviceID"].ToString();
                    idRow = idRow.Trim();
                    if (idRow.Length == 0)
                        continue;

                    // The key gets the same tab and circuit-number suffix as in the ANSI readers,
                    // for example "Q5\t3". The Sum2 pass below builds its keys the same way, so
                    // both passes must keep this format or their rows will no longer match.
                    if ((b3Phase == false) && (true == ContainColumn("CircuitNumber", selectedTable)))
                    {
                        string circNum = Convert.ToString(selectedTable.Rows[indexR]["CircuitNumber"]);
                        circNum = circNum.Trim();
                        idRow = idRow + "\t" + circNum;
                    }

                    
                    // The first row per key wins, and later duplicates are ignored before any type
                    // check.
                    if (dataDict.ContainsKey(idRow) == true)
                        continue;

                    // Device type needed
                    if (false == ContainColumn("DeviceType", selectedTable))
                        continue;
                    // DeviceType is required here. Rows without the column, with a blank value or
                    // with any trimmed value other than "CB" are skipped, so only breakers become
                    // records whatever the filter string passed.
                    string tblStr = Convert.ToString(selectedTable.Rows[indexR]["DeviceType"]);
                    tblStr = tblStr.Trim();
                    if (tblStr.Length == 0)
                        continue;
                    if (tblStr != "CB")
                    {
                        // Device is not a circuit breaker
                        continue;
                    }
                    
                    // The record is created only for keys that passed the duplicate and type
                    // checks.
                    iECData = new SCDAIECLVCBData();
                    iECData.ID = idRow;
                    
                    // Get kV nominal value
                    if (true == ContainColumn("kVnom", selectedTable))
                    {
                        // Present columns are converted with Convert.ToSingle, which throws on
                        // DBNull or text that is not a number. Absent columns give float.NaN.
                        iECData.kVnom = Convert.ToSingle(selectedTable.Rows[indexR]["kVnom"]);
                    }
                    else
                    {
                        iECData.kVnom = float.NaN;
                    }

                    // Get device type
                    if (true == ContainColumn("DeviceType", selectedTable))
                    {
                        // Because of the check above, the trimmed DeviceType stored here is always
                        // "CB".
                        tblStr = Convert.ToString(selectedTable.Rows[indexR]["DeviceType"]);
                        iECData.DeviceType = tblStr;
                        iECData.DeviceType = tblStr.Trim();
                    }
                    else
                    {
                        iECData.DeviceType = "";
                    }

                    // Get Voltage factor
                    if (true == ContainColumn("VoltageFact", selectedTable))
                    {
                        iECData.VoltageFact = Convert.ToSingle(selectedTable.Rows[indexR]["VoltageFact"]);
                    }
                    else
                    {
                        iECData.VoltageFact = float.NaN;
                    }

                    // Get faulted bus
                    if (true == ContainColumn("FaultedBus", selectedTable))
                    {
                        tblStr = Convert.ToString(selectedTable.Rows[indexR]["FaultedBus"]);
                        iECData.FaultedBus = tblStr;
                        iECData.FaultedBus = tblStr.Trim();
                    }
                    else
                    {
                        iECData.FaultedBus = "";
                    }

                    // Device TD parameter from SC report
                    if (true == ContainColumn("DeviceTD", selectedTable))
                    {
                        // DeviceTD and the current columns that follow are copied one to one, with
                        // no scaling or unit change.
                        iECData.DeviceTD = Convert.ToSingle(selectedTable.Rows[indexR]["DeviceTD"]);
                    }
                    else
                    {
                        iECData.DeviceTD = float.NaN;
                    }

                    // Get peak current
                    if (true == ContainColumn("Ippk", selectedTable))
                    {
                        iECData.Ippk = Convert.ToSingle(selectedTable.Rows[indexR]["Ippk"]);
                    }
                    else
                    {
                        iECData.Ippk = float.NaN;
                    }

                    // Get making, ip
                    if (true == ContainColumn("ip", selectedTable))
                    {
                        iECData.ip = Convert.ToSingle(selectedTable.Rows[indexR]["ip"]);
                    }
                    else
                    {
                        iECData.ip = float.NaN;
                    }

                    // Get symmetrical breaking current
                    if (true == ContainColumn("Ibsymm", selectedTable))
                    {
                        iECData.Ibsymm = Convert.ToSingle(selectedTable.Rows[indexR]["Ibsymm"]);
                    }
                    else
                    {
                        iECData.Ibsymm = float.NaN;
                    }

                    // Get asymmetrical breaking current
                    if (true == ContainColumn("Ibasymm", selectedTable))
                    {
                        iECData.Ibasymm = Convert.ToSingle(selectedTable.Rows[indexR]["Ibasymm"]);
                    }
                    else
                    {
                        iECData.Ibasymm = float.NaN;
                    }

                    // Get dc breaking current
                    if (true == ContainColumn("Idc", selectedTable))
                    {
                        iECData.Idc = Convert.ToSingle(selectedTable.Rows[indexR]["Idc"]);
                    }
                    else
                    {
                        iECData.Idc = float.NaN;
                    }

                    // Get rated making
                    if (true == ContainColumn("DeviceMaking", selectedTable))
                    {
                        // The rated columns come from the Device* columns of the same row, so each
                        // record holds both duty and rating values side by side.
                        iECData.ratedip = Convert.ToSingle(selectedTable.Rows[indexR]["DeviceMaking"]);
                    }
                    else
                    {
                        iECData.ratedip = float.NaN;
                    }

                    // Get rated symmetrical breaking
                    if (true == ContainColumn("DeviceIbsymm", selectedTable))
                    {
                        iECData.ratedIbsymm = Convert.ToSingle(selectedTable.Rows[indexR]["DeviceIbsymm"]);
                    }
                    else
                    {
                        iECData.ratedIbsymm = float.NaN;
                    }

                    // Get rated asymmetrical breaking
                    if (true == ContainColumn("DeviceIbasym", selectedTable))
                    {
                        iECData.ratedIbasymm = Convert.ToSingle(selectedTable.Rows[indexR]["DeviceIbasym"]);
                    }
                    else
                    {
                        iECData.ratedIbasymm = float.NaN;
                    }

                    // Get Study case breaking rating
                    if (lvcbIECRatedBrkRating != -1.0f)
                    {
                        // Every record receives the same study-case rating read before the loop. A
                        // stored rating of exactly -1 cannot be told apart from "missing" and
                        // becomes NaN.
                        iECData.BreakingRating = Convert.ToSingle(lvcbIECRatedBrkRating);
                    }
                    else
                    {
                        iECData.BreakingRating = float.NaN;
                    }

                    // Get circuit number
                    if (b3Phase == false)
                    {
                        if (true == ContainColumn("CircuitNumber", selectedTable))
                        {
                            // As in the ANSI readers, a circuit number of -1 is stored as NaN, and
                            // the field is set only in single-phase studies.
                            float tblVal = Convert.ToSingle(selectedTable.Rows[indexR]["CircuitNumber"]);
                            iECData.CircuitNumber = tblVal;
                            if (tblVal == -1)
                            {
                                iECData.CircuitNumber = float.NaN;
                            }
                        }
                        else
                        {
                            iECData.CircuitNumber = float.NaN;
                        }
                    }

                    // The record goes into the dictionary without its thermal fields, which the
                    // Sum2 pass fills in when a matching row exists.
                    dataDict.Add(idRow, iECData);
                }

                // The first summary table is released before the second is fetched.
                selectedTable.Clear();
                selectedTable = null;

                // Get second summary table for thermal data
                string tblRpt2 = "SCIEC3phSum2";
                // The second table is filtered only on DeviceID. Rows for other device types are
                // simply dropped by the key lookup below.
                string whereClu2 = "WHERE DeviceID<>''";
                if (b3Phase == false)
                {
                    tblRpt2 = "SCIEC1phSum2";
                }
                DataTable selectedTable2 = GetTableData(rptName, tblRpt2, whereClu2, devClass, false);
                // A null Sum2 table returns the records already built, with their thermal fields
                // never set by this method.
                if (selectedTable2 == null)
                    return dataDict;

                // This pass adds no records; it only updates those built above.
                for (int indexR = 0; indexR < selectedTable2.Rows.Count; ++indexR)
                {
                    // Get device ID
                    if (false == ContainColumn("DeviceID", selectedTable2))
                        continue;
                    idRow = selectedTable2.Rows[indexR]["DeviceID"].ToString();
                    idRow = idRow.Trim();
                    if (idRow.Length == 0)
                        continue;

                    // The key must be built exactly as in the first pass, tab and circuit number
                    // included, or the lookup below misses.
                    if ((b3Phase == false) && (true == ContainColumn("CircuitNumber", selectedTable2)))
                    {
                        string circNum = Convert.ToString(selectedTable2.Rows[indexR]["CircuitNumber"]);
                        circNum = circNum.Trim();
                        idRow = idRow + "\t" + circNum;
                    }

                    // Rows whose key was not stored in the first pass are ignored. Several
                    // matching rows are all applied in turn, so the last one's values remain.
                    if (dataDict.ContainsKey(idRow))
                    {
                        // The as cast yields null for any entry that is not an SCDAIECLVCBData,
                        // and that row is then skipped.
                        SCDAIECLVCBData iECDataExist = dataDict[idRow] as SCDAIECLVCBData;
                        if (iECDataExist != null)
                        {
                            // Get rated thermal current
                            if (true == ContainColumn("DeviceIthr", selectedTable2))
                            {
                                // Each thermal field follows the same pattern as the first pass:
                                // the column value when present, float.NaN otherwise.
                                iECDataExist.ratedIth = Convert.ToSingle(selectedTable2.Rows[indexR]["DeviceIthr"]);
                            }
                            else
                            {
                                iECDataExist.ratedIth = float.NaN;
                            }

                            // Get rated Tkr
                            if (true == ContainColumn("DeviceTkr", selectedTable2))
                            {
                                iECDataExist.DeviceTkr = Convert.ToSingle(selectedTable2.Rows[indexR]["DeviceTkr"]);
                            }
                            else
                            {
                                iECDataExist.DeviceTkr = float.NaN;
                            }

                            // Get thermal current
                            if (true == ContainColumn("Ith", selectedTable2))
                            {
                                iECDataExist.Ith = Convert.ToSingle(selectedTable2.Rows[indexR]["Ith"]);
                            }
                            else
                            {
                                iECDataExist.Ith = float.NaN;
                            }

                            // Get IthrFlag
                            if (true == ContainColumn("IthrFlag", selectedTable2))
                            {
                                // IthrFlag and the two thermal energy fields are read only for
                                // breakers; the fuse reader does not set them.
                                iECDataExist.IthrFlag = Convert.ToSingle(selectedTable2.Rows[indexR]["IthrFlag"]);
                            }
                            else
                            {
                                iECDataExist.IthrFlag = float.NaN;
                            }

                            // Get Rated Thermal Limit Joule
                            if (true == ContainColumn("RatedThermalEnergy", selectedTable2))
                            {
                                iECDataExist.RatedThermalEnergy = Convert.ToSingle(selectedTable2.Rows[indexR]["RatedThermalEnergy"]);
                            }
                            else
                            {
                                iECDataExist.RatedThermalEnergy = float.NaN;
                            }

                            // Get Thermal Limit Joule
                            if (true == ContainColumn("ThermalEnergy", selectedTable2))
                            {
                                iECDataExist.ThermalEnergy = Convert.ToSingle(selectedTable2.Rows[indexR]["ThermalEnergy"]);
                            }
                            else
                            {
                                iECDataExist.ThermalEnergy = float.NaN;
                            }
                        }
                    }
                }

                selectedTable2.Clear();
                selectedTable2 = null;
            }

            return dataDict;
        }

        /// <summary>
        /// Builds one SCDAANSIFUSEData per distinct fuse key from the ANSI interrupting summary,
        /// using the same tables, key rules and NaN markers as the breaker reader. Unlike that
        /// reader, it stores PDType exactly as trimmed, with no renaming.
        /// </summary>
        protected Dictionary<string, SCDADataBase> GetFUSEANSIData(string rptName, int dbVersion, [MarshalAs(UnmanagedType.U1)]bool b3Phase)
        {
            Dictionary<string, SCDADataBase> dataDict = new Dictionary<string, SCDADataBase>();

            if (rptName != null && rptName.Length > 0)
            {
                DataTable selectedTable;
                SCDAANSIFUSEData sCDAANSIData;
                string idRow;
                string tblRpt = "SCDSumInt";
                // The filter names only PDType 'Fuse', and the device class passed is "FUSE".
                string whereClu = "WHERE PDID<>'' AND PDType='Fuse'";
                string devClass = "FUSE";

                // Use 1Ph report when the study is for 1-Phase
                if (b3Phase == false)
                {
                    tblRpt = "SCDSumInt1Ph";
                }

                // Get SCD report summary table
                selectedTable = GetTableData(rptName, tblRpt, whereClu, devClass, true);
                // A null table returns the empty dictionary, as the other readers do.
                if (selectedTable == null)
                    return dataDict;

                // Go through each row of the report table
                for (int indexR = 0; indexR < selectedTable.Rows.Count; ++indexR)
                {
                    // Get device ID
                    if (false == ContainColumn("PDID", selectedTable))
                        continue;
                    idRow = selectedTable.Rows[indexR]["PDID"].ToString();
                    idRow = idRow.Trim();
                    if (idRow.Length == 0)
                        continue;

                    if ((b3Phase == false) && (true == ContainColumn("CircuitNumber", selectedTable)))
                    {
                        string circNum = Convert.ToString(selectedTable.Rows[indexR]["CircuitNumber"]);
                        circNum = circNum.Trim();
                        // Single-phase keys take the form ID, tab, circuit number, for example
                        // "F12\t1", so each circuit of a fuse gets its own record.
                        idRow = idRow + "\t" + circNum;
                    }


                    // Repeated keys keep the first row's values.
                    if (dataDict.ContainsKey(idRow) == true)
                        continue;
                    
                    sCDAANSIData = new SCDAANSIFUSEData();
                    sCDAANSIData.ID = idRow;
                            
                    // Get kV nominal value
                    if (true == ContainColumn("kVnom", selectedTable))
                    {
                        sCDAANSIData.kV = Convert.ToSingle(selectedTable.Rows[indexR]["kVnom"]);
                    }
                    else
                    {
                        sCDAANSIData.kV = float.NaN;
                    }

                    // Get device type
                    if (true == ContainColumn("PDType", selectedTable))
                    {
                        // The type is kept as trimmed text with no mapping, so report codes pass
                        // through unchanged.
                        string tblStr = Convert.ToString(selectedTable.Rows[indexR]["PDType"]);
                        sCDAANSIData.Type = tblStr;
                        sCDAANSIData.Type = tblStr.Trim();
                    }
                    else
                    {
                        sCDAANSIData.Type = "";
                    }

                    // Get rated interrupting
                    if (true == ContainColumn("CapInt", selectedTable))
                    {
                        sCDAANSIData.RatedIntkA = Convert.ToSingle(selectedTable.Rows[indexR]["CapInt"]);
                    }
                    else
                    {
                        sCDAANSIData.RatedIntkA = float.NaN;
                    }

                    // Get test power factor
                    if (true == ContainColumn("CapPF", selectedTable))
                    {
                        sCDAANSIData.TestPF = Convert.ToSingle(selectedTable.Rows[indexR]["CapPF"]);
                    }
                    else
                    {
                        sCDAANSIData.TestPF = float.NaN;
                    }

                    // Get faulted bus
                    if (true == ContainColumn("FaultedBus", selectedTable))
                    {
                        string tblStr = Convert.ToString(selectedTable.Rows[indexR]["FaultedBus"]);
                        sCDAANSIData.Bus = tblStr;
                        sCDAANSIData.Bus = tblStr.Trim();
                    }
                    else
                    {
                        sCDAANSIData.Bus = "";
                    }

                    // Get interrupting adjusted symmetrical
                    if (true == ContainColumn("AdjSym", selectedTable))
                    {
                        sCDAANSIData.IntAdjSymmkA = Convert.ToSingle(selectedTable.Rows[indexR]["AdjSym"]);
                    }
                    else
                    {
                        sCDAANSIData.IntAdjSymmkA = float.NaN;
                    }

                    // Get interrupting symmetrical current at contact parting time
                    if (true == ContainColumn("KASymm", selectedTable))
                    {
                        sCDAANSIData.IntSymmkA = Convert.ToSingle(selectedTable.Rows[indexR]["KASymm"]);
                    }
                    else
                    {
                        sCDAANSIData.IntSymmkA = float.NaN;
                    }

                    // Get interrupting multiplying factor
                    if (true == ContainColumn("MF", selectedTable))
                    {
                        sCDAANSIData.IntMF = Convert.ToSingle(selectedTable.Rows[indexR]["MF"]);
                    }
                    else
                    {
                        sCDAANSIData.IntMF = float.NaN;
                    }

                    // Get interrupting X/R
                    if (true == ContainColumn("X/R", selectedTable))
                    {
                        sCDAANSIData.IntXR = Convert.ToSingle(selectedTable.Rows[indexR]["X/R"]);
                    }
                    else
                    {
                        sCDAANSIData.IntXR = float.NaN;
                    }

                    // Get rated interrupting adjusted symmetrical
                    if (true == ContainColumn("CapAdjInt", selectedTable))
                    {
                        sCDAANSIData.IntAdjSymmRatedkA = Convert.ToSingle(selectedTable.Rows[indexR]["CapAdjInt"]);
                    }
                    else
                    {
                        sCDAANSIData.IntAdjSymmRatedkA = float.NaN;
                    }

                    // Get circuit number
                    if (b3Phase == false)
                    {
                        if (true == ContainColumn("CircuitNumber", selectedTable))
                        {
                            // The circuit number is set only in single-phase studies, and -1 is
                            // turned into NaN.
                            float tblVal = Convert.ToSingle(selectedTable.Rows[indexR]["CircuitNumber"]);
                            sCDAANSIData.CircuitNumber = tblVal;
                            if (tblVal == -1)
                            {
                                sCDAANSIData.CircuitNumber = float.NaN;
                            }
                        }
                        else
                        {
                            sCDAANSIData.CircuitNumber = float.NaN;
                        }
                    }

                    // Each stored record is keyed by its own ID value, so the dictionary key and
                    // record.ID always agree.
                    dataDict.Add(idRow, sCDAANSIData);
                }

                // The report table is cleared once the loop has copied its values into the
                // records.
                selectedTable.Clear();
                selectedTable = null;
            }

            return dataDict;
        }

        /// <summary>
        /// Builds one SCDAIECFUSEData per distinct fuse key from the IEC summary, then adds thermal
        /// data from the matching Sum2 table. It mirrors the IEC breaker reader but has no study
        /// case rating, no DeviceType row check and only three thermal fields.
        /// </summary>
        protected Dictionary<string, SCDADataBase> GetFUSEIECData(string rptName, int dbVersion, [MarshalAs(UnmanagedType.U1)]bool b3Phase)
        {
            Dictionary<string, SCDADataBase> dataDict = new Dictionary<string, SCDADataBase>();

            if (rptName != null && rptName.Length > 0)
            {
                DataTable selectedTable;
                SCDAIECFUSEData iECData;
                string idRow;
                string tblRpt = "SCIEC3phSum";
                // Fuse rows are chosen only by this filter string, since no DeviceType comparison
                // appears in the loop below.
                string whereClu = "WHERE DeviceID<>'' AND DeviceType='Fuse'";
                string devClass = "FUSE";

                // Use 1Ph report when the study is for 1-Phase
                if (b3Phase == false)
                {
                    tblRpt = "SCIEC1phSum";
                }

                // Get SCD report summary table
                selectedTable = GetTableData(rptName, tblRpt, whereClu, devClass, true);
                // A null first table returns the empty dictionary, and the Sum2 table is then not
                // requested.
                if (selectedTable == null)
                    return dataDict;

                // Go through each row of the report table
                for (int indexR = 0; indexR < selectedTable.Rows.Count; ++indexR)
                {
                    // Get device ID
                    if (false == ContainColumn("DeviceID", selectedTable))
                        continue;
                    // The ID is trimmed before the blank check, so an ID made only of spaces is
                    // skipped.
                    idRow = selectedTable.Rows[indexR]["DeviceID"].ToString();
                    idRow = idRow.Trim();
                    if (idRow.Length == 0)
                        continue;

                    if ((b3Phase == false) && (true == ContainColumn("CircuitNumber", selectedTable)))
                    {
                        string circNum = Convert.ToString(selectedTable.Rows[indexR]["CircuitNumber"]);
                        circNum = circNum.Trim();
                        idRow = idRow + "\t" + circNum;
                    }

                    if (dataDict.ContainsKey(idRow) == true)
                        continue;
                    
                    // The record is created only after the key has passed the blank and duplicate
                    // checks.
                    iECData = new SCDAIECFUSEData();
                    iECData.ID = idRow;
                            
                    // Get kV nominal value
                    if (true == ContainColumn("kVnom", selectedTable))
                    {
                        iECData.kVnom = Convert.ToSingle(selectedTable.Rows[indexR]["kVnom"]);
                    }
                    else
                    {
                        iECData.kVnom = float.NaN;
                    }

                    // Get device type
                    if (true == ContainColumn("DeviceType", selectedTable))
                    {
                        string tblStr = Convert.ToString(selectedTable.Rows[indexR]["DeviceType"]);
                        iECData.DeviceType = tblStr;
                        iECData.DeviceType = tblStr.Trim();
                    }
                    else
                    {
                        iECData.DeviceType = "";
                    }

                    // Get Voltage factor
                    if (true == ContainColumn("VoltageFact", selectedTable))
                    {
                        iECData.VoltageFact = Convert.ToSingle(selectedTable.Rows[indexR]["VoltageFact"]);
                    }
                    else
                    {
                        iECData.VoltageFact = float.NaN;
                    }

                    // Get faulted bus
                    if (true == ContainColumn("FaultedBus", selectedTable))
                    {
                        string tblStr = Convert.ToString(selectedTable.Rows[indexR]["FaultedBus"]);
                        iECData.FaultedBus = tblStr;
                        iECData.FaultedBus = tblStr.Trim();
                    }
                    else
                    {
                        iECData.FaultedBus = "";
                    }

                    // Device TD parameter from SC report
                    if (true == ContainColumn("DeviceTD", selectedTable))
                    {
                        iECData.DeviceTD = Convert.ToSingle(selectedTable.Rows[indexR]["DeviceTD"]);
                    }
                    else
                    {
                        iECData.DeviceTD = float.NaN;
                    }

                    // Get peak current
                    if (true == ContainColumn("Ippk", selectedTable))
                    {
                        iECData.Ippk = Convert.ToSingle(selectedTable.Rows[indexR]["Ippk"]);
                    }
                    else
                    {
                        iECData.Ippk = float.NaN;
                    }

                    // Get making, ip
                    if (true == ContainColumn("ip", selectedTable))
                    {
                        iECData.ip = Convert.ToSingle(selectedTable.Rows[indexR]["ip"]);
                    }
                    else
                    {
                        iECData.ip = float.NaN;
                    }

                    // Get symmetrical breaking current
                    if (true == ContainColumn("Ibsymm", selectedTable))
                    {
                        iECData.Ibsymm = Convert.ToSingle(selectedTable.Rows[indexR]["Ibsymm"]);
                    }
                    else
                    {
                        iECData.Ibsymm = float.NaN;
                    }

                    // Get asymmetrical breaking current
                    if (true == ContainColumn("Ibasymm", selectedTable))
                    {
                        iECData.Ibasymm = Convert.ToSingle(selectedTable.Rows[indexR]["Ibasymm"]);
                    }
                    else
                    {
                        iECData.Ibasymm = float.NaN;
                    }

                    // Get dc breaking current
                    if (true == ContainColumn("Idc", selectedTable))
                    {
                        iECData.Idc = Convert.ToSingle(selectedTable.Rows[indexR]["Idc"]);
                    }
                    else
                    {
                        iECData.Idc = float.NaN;
                    }

                    // Get rated making
                    if (true == ContainColumn("DeviceMaking", selectedTable))
                    {
                        iECData.ratedip = Convert.ToSingle(selectedTable.Rows[indexR]["DeviceMaking"]);
                    }
                    else
                    {
                        iECData.ratedip = float.NaN;
                    }

                    // Get rated symmetrical breaking
                    if (true == ContainColumn("DeviceIbsymm", selectedTable))
                    {
                        iECData.ratedIbsymm = Convert.ToSingle(selectedTable.Rows[indexR]["DeviceIbsymm"]);
                    }
                    else
                    {
                        iECData.ratedIbsymm = float.NaN;
                    }

                    // Get rated asymmetrical breaking
                    if (true == ContainColumn("DeviceIbasym", selectedTable))
                    {
                        iECData.ratedIbasymm = Convert.ToSingle(selectedTable.Rows[indexR]["DeviceIbasym"]);
                    }
                    else
                    {
                        iECData.ratedIbasymm = float.NaN;
                    }

                    // Get circuit number
                    if (b3Phase == false)
                    {
                        if (true == ContainColumn("CircuitNumber", selectedTable))
                        {
                            // As elsewhere, -1 means no circuit and becomes NaN, and three-phase
                            // studies leave this field unset.
                            float tblVal = Convert.ToSingle(selectedTable.Rows[indexR]["CircuitNumber"]);
                            iECData.CircuitNumber = tblVal;
                            if (tblVal == -1)
                            {
                                iECData.CircuitNumber = float.NaN;
                            }
                        }
                        else
                        {
                            iECData.CircuitNumber = float.NaN;
                        }
                    }

                    dataDict.Add(idRow, iECData);
                }

                selectedTable.Clear();
                selectedTable = null;

                // Get second summary table for thermal data
                string tblRpt2 = "SCIEC3phSum2";
                string whereClu2 = "WHERE DeviceID<>''";
                if (b3Phase == false)
                {
                    tblRpt2 = "SCIEC1phSum2";
                }
                // This call uses the same "FUSE" device class and false final argument as the IEC
                // breaker's Sum2 read.
                DataTable selectedTable2 = GetTableData(rptName, tblRpt2, whereClu2, devClass, false);
                if (selectedTable2 == null)
                    return dataDict;

                for (int indexR = 0; indexR < selectedTable2.Rows.Count; ++indexR)
                {
                    // Get device ID
                    if (false == ContainColumn("DeviceID", selectedTable2))
                        continue;
                    idRow = selectedTable2.Rows[indexR]["DeviceID"].ToString();
                    idRow = idRow.Trim();
                    if (idRow.Length == 0)
                        continue;

                    if ((b3Phase == false) && (true == ContainColumn("CircuitNumber", selectedTable2)))
                    {
                        string circNum = Convert.ToString(selectedTable2.Rows[indexR]["CircuitNumber"]);
                        circNum = circNum.Trim();
                        idRow = idRow + "\t" + circNum;
                    }

                    // Only keys created in the first pass are updated. For example, a Sum2 row for
                    // "F3\t2" changes nothing unless "F3\t2" was stored above.
                    if (dataDict.ContainsKey(idRow))
                    {
                        // The cast guards against entries of another type, and a null result skips
                        // the row.
                        SCDAIECFUSEData iECDataExist = dataDict[idRow] as SCDAIECFUSEData;
                        if (iECDataExist != null)
                        {
                            // Get rated thermal current
                            if (true == ContainColumn("DeviceIthr", selectedTable2))
                            {
                                // Only ratedIth, DeviceTkr and Ith are set for fuses; the flag and
                                // energy fields read for breakers are not touched here.
                                iECDataExist.ratedIth = Convert.ToSingle(selectedTable2.Rows[indexR]["DeviceIthr"]);
                            }
                            else
                            {
                                iECDataExist.ratedIth = float.NaN;
                            }

                            // Get rated Tkr
                            if (true == ContainColumn("DeviceTkr", selectedTable2))
                            {
                                iECDataExist.DeviceTkr = Convert.ToSingle(selectedTable2.Rows[indexR]["DeviceTkr"]);
                            }
                            else
                            {
                                iECDataExist.DeviceTkr = float.NaN;
                            }

                            // Get thermal current
                            if (true == ContainColumn("Ith", selectedTable2))
                            {
                                iECDataExist.Ith = Convert.ToSingle(selectedTable2.Rows[indexR]["Ith"]);
                            }
                            else
                            {
                                iECDataExist.Ith = float.NaN;
                            }
                        }
                    }
                }

                // The second table is cleared once its rows have been applied to the records.
                selectedTable2.Clear();
                selectedTable2 = null;
            }

            return dataDict;
        }

        /// <summary>
        /// Builds one SCDAANSISWITCHData per distinct switch ID from the ANSI momentary summary
        /// rather than the interrupting one. It stores momentary duty values and ratings.
        /// Single-phase studies change the table name, but the key never gains a circuit suffix and
        /// no circuit number is stored.
        /// </summary>
        protected Dictionary<string, SCDADataBase> GetSWITCHANSIData(string rptName, int dbVersion, [MarshalAs(UnmanagedType.U1)]bool b3Phase)
        {
            Dictionary<string, SCDADataBase> dataDict = new Dictionary<string, SCDADataBase>();

            if (rptName != null && rptName.Length > 0)
            {
                DataTable selectedTable;
                SCDAANSISWITCHData sCDAANSIData;
                string idRow;
                // The momentary summary is SCDSumMom, or SCDSumMom1Ph for single phase, and the
                // device class is "SWITCH".
                string tblRpt = "SCDSumMom";
                string whereClu = "WHERE PDID<>'' AND PDType='SPST Switch' OR PDType='SPDT Switch'";
                string devClass = "SWITCH";

                // Use 1Ph report when the study is for 1-Phase
                if (b3Phase == false)
                {
                    tblRpt = "SCDSumMom1Ph";
                }

                // Get SCD report summary table
                selectedTable = GetTableData(rptName, tblRpt, whereClu, devClass, true);
                if (selectedTable == null)
                    return dataDict;

                // Go through each row of the report table
                for (int indexR = 0; indexR < selectedTable.Rows.Count; ++indexR)
                {
                    // Get device ID
                    if (false == ContainColumn("PDID", selectedTable))
                        continue;
                    // The key is the trimmed PDID alone, so in a single-phase study rows for
                    // several circuits of one switch collapse into one record.
                    idRow = selectedTable.Rows[indexR]["PDID"].ToString();
                    idRow = idRow.Trim();
                    if (idRow.Length == 0)
                        continue;
                    
                    // Because of the missing circuit suffix, this check keeps only the first row
                    // of such a switch, whatever its circuit.
                    if (dataDict.ContainsKey(idRow) == true)
                        continue;
                    
                    sCDAANSIData = new SCDAANSISWITCHData();
                    sCDAANSIData.ID = idRow;
                            
                    // Get kV nominal value
                    if (true == ContainColumn("kVnom", selectedTable))
                    {
                        sCDAANSIData.kV = Convert.ToSingle(selectedTable.Rows[indexR]["kVnom"]);
                    }
                    else
                    {
                        sCDAANSIData.kV = float.NaN;
                    }

                    // Get device type
                    if (true == ContainColumn("PDType", selectedTable))
                    {
                        string tblStr = Convert.ToString(selectedTable.Rows[indexR]["PDType"]);
                        sCDAANSIData.Type = tblStr;
                        sCDAANSIData.Type = tblStr.Trim();
                    }
                    else
                    {
                        sCDAANSIData.Type = "";
                    }

                    // Get rated momentary asymmetrical
                    if (true == ContainColumn("CapAsym", selectedTable))
                    {
                        // The rated asymmetrical value comes from CapAsym, while MomAsymmkA below
                        // comes from kAASymm. Keeping the two columns apart is what lets a duty be
                        // set against its rating.
                        sCDAANSIData.MomAsymmRatedkA = Convert.ToSingle(selectedTable.Rows[indexR]["CapAsym"]);
                    }
                    else
                    {
                        sCDAANSIData.MomAsymmRatedkA = float.NaN;
                    }

                    // Get faulted bus
                    if (true == ContainColumn("FaultedBus", selectedTable))
                    {
                        string tblStr = Convert.ToString(selectedTable.Rows[indexR]["FaultedBus"]);
                        sCDAANSIData.Bus = tblStr;
                        sCDAANSIData.Bus = tblStr.Trim();
                    }
                    else
                    {
                        sCDAANSIData.Bus = "";
                    }

                    // Get momentary actual asymmetrical
                    if (true == ContainColumn("kAASymm", selectedTable))
                    {
                        // The momentary fields follow the same pattern as the others: a float when
                        // the column exists, float.NaN otherwise.
                        sCDAANSIData.MomAsymmkA = Convert.ToSingle(selectedTable.Rows[indexR]["kAASymm"]);
                    }
                    else
                    {
                        sCDAANSIData.MomAsymmkA = float.NaN;
                    }

                    // Get momentary symmetrical
                    if (true == ContainColumn("KASymm", selectedTable))
                    {
                        sCDAANSIData.MomSymmkA = Convert.ToSingle(selectedTable.Rows[indexR]["KASymm"]);
                    }
                    else
                    {
                        sCDAANSIData.MomSymmkA = float.NaN;
                    }

                    // Get momentary multiplying factor
                    if (true == ContainColumn("MF", selectedTable))
                    {
                        sCDAANSIData.MomMF = Convert.ToSingle(selectedTable.Rows[indexR]["MF"]);
                    }
                    else
                    {
                        sCDAANSIData.MomMF = float.NaN;
                    }

                    // Get momentary X/R
                    if (true == ContainColumn("X/R", selectedTable))
                    {
                        sCDAANSIData.MomXR = Convert.ToSingle(selectedTable.Rows[indexR]["X/R"]);
                    }
                    else
                    {
                        sCDAANSIData.MomXR = float.NaN;
                    }

                    // Each switch record is added with the values of the first row seen for its
                    // ID.
                    dataDict.Add(idRow, sCDAANSIData);
                }

                // The table is cleared after the loop, and the dictionary, which may be empty, is
                // returned.
                selectedTable.Clear();
                selectedTable = null;
            }

            return dataDict;
        }
        
    }
}

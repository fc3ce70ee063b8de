/*
 * Turns rows of short-circuit summary tables, fetched from a named report through GetTableData,
 * into dictionaries of result objects keyed by ID: IEC switches, ANSI three-phase generator
 * circuit breakers, and IEC faulted buses. Numeric columns that are missing become NaN and text
 * columns that are missing become empty strings. The rest of the file keeps ReportGrid in step
 * with one of four report collections, chosen by the m_ANSI and m_3Phase flags. Column 0 of the
 * grid holds a radio bitmap marking the single referred report, column 1 holds the selection
 * checkbox, and column 2 holds the report name without its extension. FillupStudyReports loads the
 * grid from the collection, while SaveStudyReports and GetSelectedReports read the grid back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;


namespace DALVIVAN
{
    /// <summary>
    /// Short-circuit duty analyzer form.
    /// </summary>
    public partial class SCDutyAnalyzerForm : System.Windows.Forms.Form
    {
        #region Private Method

        /// <summary>
        /// Builds IEC switch results in two passes. The first pass reads the three-phase or
        /// single-phase summary table and creates entries. The second pass reads the matching "2"
        /// table and only adds ratedIth and DeviceTkr to switches the first pass already created.
        /// If the first table is null the method returns an empty dictionary; if only the second is
        /// null, the switches come back without those two values.
        /// </summary>
        protected Dictionary<string, SCDADataBase> GetSWITCHIECData(string rptName, int dbVersion, bool b3Phase)
        {

            DataTable tbl = null;
            SCDAIECSWITCHData SWITCH = null;

            Dictionary<string, SCDADataBase> dic = new Dictionary<string, SCDADataBase>();
            // A null or empty report name skips all reading and yields an empty dictionary.
            if (rptName != null && rptName.Length > 0)
            {
                string tableName = "SCIEC3phSum";
                // Excludes rows with an empty DeviceID so only device rows reach the loop.
                string strWhere = "WHERE DeviceID<>''";
                if (!b3Phase)
                    tableName = "SCIEC1phSum";
                string device = "SWITCH";
                tbl = GetTableData(rptName, tableName, strWhere, device, true);
                if (null == tbl)
                {
                    return dic;
                }
                int count = tbl.Rows.Count;
                for (int i = 0; i < count; i++)
                {
                    if (ContainColumn("DeviceID", tbl))
                    {
                        string ID = tbl.Rows[i]["DeviceID"].ToString();
                        ID = ID.Trim();
                        // The first row for each trimmed DeviceID wins, and later duplicates are
                        // ignored.
                        if (ID.Length == 0 || dic.ContainsKey(ID))
                            continue;

                        string id = tbl.Rows[i]["DeviceType"].ToString();
                        id = id.Trim();
                        if (id.Length == 0)
                            continue;
                        // Only rows whose trimmed DeviceType is exactly SPST or SPDT become switch
                        // entries; any other device type in the same table is skipped.
                        if (id != "SPST" && id != "SPDT")
                            continue;
                        SWITCH = new SCDAIECSWITCHData();
                        SWITCH.ID = ID;

                        if (ContainColumn("kVnom", tbl))
                            SWITCH.kVnom = (float)System.Convert.ToDouble(tbl.Rows[i]["kVnom"]);
                        else
                            SWITCH.kVnom = float.NaN;


                        if (ContainColumn("DeviceType", tbl))
                        {
                            string str = System.Convert.ToString(tbl.Rows[i]["DeviceType"]);
                            SWITCH.DeviceType = str;

                            SWITCH.DeviceType = str.Trim();
                        }
                        else
                            SWITCH.DeviceType = "";

                        if (ContainColumn("VoltageFact", tbl))
                            SWITCH.VoltageFact = (float)System.Convert.ToDouble(tbl.Rows[i]["VoltageFact"]);
                        else
                            SWITCH.VoltageFact = float.NaN;

                        if (ContainColumn("FaultedBus", tbl))
                        {
                            string str = System.Convert.ToString(tbl.Rows[i]["FaultedBus"]);
                            SWITCH.FaultedBus = str;

                            SWITCH.FaultedBus = str.Trim();
                        }
                        else
                            SWITCH.FaultedBus = "";

                        if (ContainColumn("DeviceTD", tbl))
                            SWITCH.DeviceTD = (float)System.Convert.ToDouble(tbl.Rows[i]["DeviceTD"]);
                        else
                            SWITCH.DeviceTD = float.NaN;

                        if (ContainColumn("Ippk", tbl))
                            SWITCH.Ippk = (float)System.Convert.ToDouble(tbl.Rows[i]["Ippk"]);
                        else
                            SWITCH.Ippk = float.NaN;

                        if (ContainColumn("ip", tbl))
                            SWITCH.ip = (float)System.Convert.ToDouble(tbl.Rows[i]["ip"]);
                        else
                            SWITCH.ip = float.NaN;

                        if (ContainColumn("Ibsymm", tbl))
                            SWITCH.Ibsymm = (float)System.Convert.ToDouble(tbl.Rows[i]["Ibsymm"]);
                        else
                            SWITCH.Ibsymm = float.NaN;

                        if (ContainColumn("Ibasymm", tbl))
                            SWITCH.Ibasymm = (float)System.Convert.ToDouble(tbl.Rows[i]["Ibasymm"]);
                        else
                            SWITCH.Ibasymm = float.NaN;

                        if (ContainColumn("Idc", tbl))
                            SWITCH.Idc = (float)System.Convert.ToDouble(tbl.Rows[i]["Idc"]);
                        else
                            SWITCH.Idc = float.NaN;

                        // The DeviceMaking column feeds the ratedip field.
                        if (ContainColumn("DeviceMaking", tbl))
                            SWITCH.ratedip = (float)System.Convert.ToDouble(tbl.Rows[i]["DeviceMaking"]);
                        else
                            SWITCH.ratedip = float.NaN;

                        dic.Add(ID, SWITCH);
                    }
                }
                // Empties the first table before the variable is reused for the second query.
                tbl.Clear();

                // The second table carries extra columns for the same devices, so its rows are
                // matched back by DeviceID.
                tableName = "SCIEC3phSum2";
                strWhere = "WHERE DeviceID<>''";
                if (!b3Phase)
                    tableName = "SCIEC1phSum2";
                tbl = GetTableData(rptName, tableName, strWhere, device, false);

                if (null == tbl)
                {
                    return dic;
                }
                count = tbl.Rows.Count;
                for (int i = 0; i < count; i++)
                {
                    if (ContainColumn("DeviceID", tbl))
                    {
                        string ID = tbl.Rows[i]["DeviceID"].ToString();
                        ID = ID.Trim();
                        // Rows whose ID did not pass the first-pass filter, for example non-switch
                        // devices, are ignored here.
                        if (ID.Length == 0 || !dic.ContainsKey(ID))
                            continue;

                        // The as-cast leaves SWITCH null if the entry is some other SCDADataBase
                        // type, and that row is then skipped.
                        SWITCH = dic[ID] as SCDAIECSWITCHData;
                        if (SWITCH == null)
                            continue;

                        if (ContainColumn("DeviceIthr", tbl))
                            SWITCH.ratedIth = (float)System.Convert.ToDouble(tbl.Rows[i]["DeviceIthr"]);
                        else
                            SWITCH.ratedIth = float.NaN;

                        if (ContainColumn("DeviceTkr", tbl))
                            SWITCH.DeviceTkr = (float)System.Convert.ToDouble(tbl.Rows[i]["DeviceTkr"]);
                        else
                            SWITCH.DeviceTkr = float.NaN;
                    }
                }
                tbl.Clear();
            }
            return dic;
        }

        /// <summary>
        /// Reads generator circuit breaker results from SCGenCBSum, making one entry per
        /// combination of PDID, SourceType and LoadingType. Columns ending in 1 fill the momentary
        /// fields (MomSymmkA, MomAsymmkA, MomPeakkA), and columns ending in 2 fill the interrupting
        /// fields.
        /// </summary>
        protected Dictionary<string, SCDADataBase> GetGenCBANSI3PhData(string rptName, int dbVersion)
        {

            SCDAANSI3PhGenCBData genCB = null;
            DataTable tbl = null;
            int count = 0;
            string id;
            Dictionary<string, SCDADataBase> dic = new Dictionary<string, SCDADataBase>();

            if (rptName != null && rptName.Length > 0)
            {
                string tableName = "SCGenCBSum";
                string deviceName = "Generator CB";
                // Sorting by PDID, SourceType and LoadingType decides which row is kept first when
                // several share a key.
                string strWhere = "ORDER BY PDID, SourceType, LoadingType";
                tbl = GetTableData(rptName, tableName, strWhere, deviceName, true);

                if (null == tbl)
                {
                    return dic;
                }
                count = tbl.Rows.Count;
                for (int i = 0; i < count; i++)
                {
                    if (ContainColumn("PDID", tbl))
                    {
                        id = tbl.Rows[i]["PDID"].ToString();
                        id = id.Trim();
                        if (id.Length == 0)
                            continue;

                        genCB = new SCDAANSI3PhGenCBData();

                        // A missing SourceType or LoadingType column defaults to 0, so every key
                        // for a given PDID then ends in -0-0 and only its first row survives.
                        if (ContainColumn("SourceType", tbl))
                            genCB.SourceType = System.Convert.ToInt32(tbl.Rows[i]["SourceType"]);
                        else
                            genCB.SourceType = 0;

                        if (ContainColumn("LoadingType", tbl))
                            genCB.LoadingType = System.Convert.ToInt32(tbl.Rows[i]["LoadingType"]);
                        else
                            genCB.LoadingType = 0;

                        // Example: PDID "CB1" with SourceType 2 and LoadingType 1 gives the key
                        // "CB1-2-1".
                        string ID = string.Format("{0}-{1}-{2}", id,
                            genCB.SourceType, genCB.LoadingType);
                        genCB.ID = ID;
                        // A duplicate key discards the freshly built object; the entry already in
                        // the dictionary is kept unchanged.
                        if (dic.ContainsKey(ID))
                        {
                            continue;
                        }
                        if (ContainColumn("kVnom", tbl))
                            genCB.kV = (float)System.Convert.ToDouble(tbl.Rows[i]["kVnom"]);
                        else
                            genCB.kV = float.NaN;

                        if (ContainColumn("PDType", tbl))
                        {
                            string str = System.Convert.ToString(tbl.Rows[i]["PDType"]);
                            genCB.Type = str;

                            genCB.Type = str.Trim();
                        }
                        else
                            genCB.Type = "";

                        if (ContainColumn("CPT", tbl))
                            genCB.CPT = (float)System.Convert.ToDouble(tbl.Rows[i]["CPT"]);
                        else
                            genCB.CPT = float.NaN;

                        if (ContainColumn("KASymmRMS1", tbl))
                            genCB.MomSymmkA = (float)System.Convert.ToDouble(tbl.Rows[i]["KASymmRMS1"]);
                        else
                            genCB.MomSymmkA = float.NaN;

                        if (ContainColumn("KAAsymmRMS1", tbl))
                            genCB.MomAsymmkA = (float)System.Convert.ToDouble(tbl.Rows[i]["KAAsymmRMS1"]);
                        else
                            genCB.MomAsymmkA = float.NaN;

                        if (ContainColumn("KAAsymmCrest1", tbl))
                            genCB.MomPeakkA = (float)System.Convert.ToDouble(tbl.Rows[i]["KAAsymmCrest1"]);
                        else
                            genCB.MomPeakkA = float.NaN;

                        if (ContainColumn("KASymmRMS2", tbl))
                            genCB.IntSymmkA = (float)System.Convert.ToDouble(tbl.Rows[i]["KASymmRMS2"]);
                        else
                            genCB.IntSymmkA = float.NaN;

                        if (ContainColumn("KAAsymmRMS2", tbl))
                            genCB.IntAsymmkA = (float)System.Convert.ToDouble(tbl.Rows[i]["KAAsymmRMS2"]);
                        else
                            genCB.IntAsymmkA = float.NaN;

                        // The peak interrupting value comes from the KASymmPeak2 column, not from
                        // an asymmetrical one.
                        if (ContainColumn("KASymmPeak2", tbl))
                            genCB.IntPeakkA = (float)System.Convert.ToDouble(tbl.Rows[i]["KASymmPeak2"]);
                        else
                            genCB.IntPeakkA = float.NaN;

                        if (ContainColumn("KADc2", tbl))
                            genCB.IntDCkA = (float)System.Convert.ToDouble(tbl.Rows[i]["KADc2"]);
                        else
                            genCB.IntDCkA = float.NaN;

                        if (ContainColumn("AsymmDeg2", tbl))
                            genCB.IntDegAsymm = (float)System.Convert.ToDouble(tbl.Rows[i]["AsymmDeg2"]);
                        else
                            genCB.IntDegAsymm = float.NaN;
                        // Entries are keyed by the composite ID, not by the bare PDID, so callers
                        // must look them up with the same format.
                        dic.Add(genCB.ID, genCB);
                    }
                }
                tbl.Clear();
            }
            return dic;
        }

        /// <summary>
        /// Builds one IEC bus result per faulted bus from the three-phase or single-phase summary
        /// table, keyed by the trimmed FaultedBus value. The first row seen for each bus supplies
        /// all of its values.
        /// </summary>
        protected Dictionary<string, SCDADataBase> GetBusIECData(string rptName, int dbVersion, bool b3Phase)
        {

            SCDAIECBusData bus = null;
            DataTable tbl = null;
            int count = 0;
            string id;
            Dictionary<string, SCDADataBase> dic = new Dictionary<string, SCDADataBase>();

            if (rptName != null && rptName.Length > 0)
            {
                string tableName = "SCIEC3phSum";
                // No filter is applied, so every row is read, and rows sharing a FaultedBus are
                // reduced to the first one by the ContainsKey check.
                string strWhere = "";
                string device = "bus";
                if (!b3Phase)
                    tableName = "SCIEC1phSum";
                tbl = GetTableData(rptName, tableName, strWhere, device, true);
                if (null == tbl)
                {
                    return dic;
                }
                count = tbl.Rows.Count;
                for (int i = 0; i < count; i++)
                {
                    if (ContainColumn("FaultedBus", tbl)) //查询是否存在FaludtedBus这一列
                    {
                        id = System.Convert.ToString(tbl.Rows[i]["FaultedBus"].ToString());
                        id = id.Trim();
                        if (id.Length == 0 || dic.ContainsKey(id))
                            continue;

                        bus = new SCDAIECBusData();

                        bus.ID = id;

                        if (ContainColumn("kVnom", tbl))
                        {
                            bus.NomkV = (float)System.Convert.ToDouble(tbl.Rows[i]["kVnom"]);
                        }
                        else
                            bus.NomkV = float.NaN;


                        // Bus type comes from DeviceType and is normalised below. An empty or
                        // whitespace-only cell gives an empty type, because the trimmed string is
                        // stored.
                        if (ContainColumn("DeviceType", tbl))
                        {
                            id = tbl.Rows[i]["DeviceType"].ToString();
                            if (id.Length > 0 && id != "")
                            {
                                string busType = (string)id.Trim();
                                bus.Type = busType;

                                //// may have errors in bus types saved in database
                                if (busType == "Switcrack")
                                    bus.Type = "Switchrack";
                                else if (bus.Type == "SwtchRack")
                                    bus.Type = "SwitchRack";
                                else if (bus.Type == "SwtchBoard")
                                    bus.Type = "SwitchBoard";
                                else if (bus.Type == "SwtchGear")
                                    bus.Type = "SwitchGear";
                                else if (bus.Type == "Bus")
                                    bus.Type = "Other";
                            }
                            else
                                bus.Type = "";
                        }
                        else
                            bus.Type = "";


                        if (ContainColumn("VoltageFact", tbl))
                        {
                            //查询是否存在VoltageFact这一列
                            bus.VoltageFact = (float)System.Convert.ToDouble(tbl.Rows[i]["VoltageFact"]);
                        }
                        else
                            bus.VoltageFact = float.NaN;


                        // The IPPk column is stored in the IIk field.
                        if (ContainColumn("IPPk", tbl))
                            bus.IIk = (float)System.Convert.ToDouble(tbl.Rows[i]["IPPk"]);
                        else
                            bus.IIk = float.NaN;

                        if (ContainColumn("ip", tbl))
                            bus.ip = (float)System.Convert.ToDouble(tbl.Rows[i]["ip"]);
                        else
                            bus.ip = float.NaN;


                        if (ContainColumn("Ik", tbl))
                            bus.Ik = (float)System.Convert.ToDouble(tbl.Rows[i]["Ik"]);
                        else
                            bus.Ik = float.NaN;

                        // DeviceMaking fills MakingPeak for buses, just as it fills ratedip for
                        // switches.
                        if (ContainColumn("DeviceMaking", tbl))
                            bus.MakingPeak = (float)System.Convert.ToDouble(tbl.Rows[i]["DeviceMaking"]);
                        else
                            bus.MakingPeak = float.NaN;

                        dic.Add(bus.ID, bus);
                    }
                }
                tbl.Clear();
            }
            return dic;
        }

        /// <summary>
        /// Wraps OleDbDataReader.GetOrdinal, which throws when the column name is unknown, and
        /// returns -1 instead. Callers can then test for a negative ordinal rather than catching
        /// exceptions.
        /// </summary>
        protected int GetColumnOrdinal(System.Data.OleDb.OleDbDataReader reader, string colName)
        {
            int nOrdinal = -1;
            try
            {
                nOrdinal = reader.GetOrdinal(colName);
            }
            catch (Exception)
            {
                nOrdinal = -1;
            }
            return nOrdinal;
        }

        /// <summary>
        /// Picks one of the four report collections from the standard and phase flags; for example,
        /// m_ANSI false and m_3Phase false give m_IEC1PhReports. Every grid method below goes
        /// through this, so changing either flag switches which collection the grid reflects.
        /// </summary>
        protected SCDAStudyReportCollection GetCurrentReports()
        {
            SCDAStudyReportCollection reports;
            if (m_ANSI)
            {
                if (m_3Phase)
                    reports = m_ANSI3PhReports;
                else
                    reports = m_ANSI1PhReports;
            }
            else
            {
                if (m_3Phase)
                    reports = m_IEC3PhReports;
                else
                    reports = m_IEC1PhReports;
            }
            return reports;
        }

        /// <summary>
        /// Counts grid rows whose checkbox in column 1 is ticked. Convert.ToBoolean turns a null
        /// cell into false, so unset rows are not counted.
        /// </summary>
        protected int GetSelectedReportCount()
        {
            int i, count = 0;
            for (i = 0; i < ReportGrid.Rows.Count; i++)
            {
                if (System.Convert.ToBoolean(ReportGrid.Rows[i].Cells[1].Value))
                    count++;
            }
            return count;
        }

        /// <summary>
        /// Returns a new collection holding the reports whose grid checkbox is ticked, kept in grid
        /// order.
        /// </summary>
        protected SCDAStudyReportCollection GetSelectedReports()
        {
            int i, j;
            SCDAStudyReportCollection subReports = new SCDAStudyReportCollection();

            SCDAStudyReportCollection reports = GetCurrentReports();

            string value_wkr, rptName;
            string curRptExt = GetCurrentReportExt();
            for (i = 0; i < ReportGrid.Rows.Count; i++)
            {
                if (System.Convert.ToBoolean(ReportGrid.Rows[i].Cells[1].Value))
                {
                    // The grid shows names without their extension, so the full report name is
                    // rebuilt as name plus "." plus the current extension before the lookup.
                    // Example: "Study1" with extension E becomes "Study1.E".
                    rptName = string.Format("{0}", ReportGrid.Rows[i].Cells[2].Value);
                    value_wkr = string.Format("{0}.{1}", rptName, curRptExt);
                    // Ticked rows with no matching report (j is -1) are silently left out, so the
                    // result can be shorter than GetSelectedReportCount.
                    j = reports.IndexOf(value_wkr);
                    if (j > -1)
                    {
                        subReports.Add(reports[j]);
                    }
                }
            }
            return subReports;
        }

        /// <summary>
        /// Rebuilds ReportGrid from the current collection and keeps at most one referred report
        /// among the rows shown. The first referred report gets the checked radio and is marked
        /// selected; any later referred reports in the list have their referred flag cleared.
        /// </summary>
        protected void FillupStudyReports()
        {
            SCDAStudyReportCollection reports = GetCurrentReports();
            int i, j;
            string name, value_wkr;
            object[] s;
            bool hasValue = false;
            ReportGrid.Rows.Clear();
            for (i = 0; i < reports.Count; i++)
            {
                Bitmap bmp;
                // With an active project, a report is hidden if its projName is null or differs
                // from m_ProjectName ignoring case. If m_ProjectName is null, every report with a
                // non-null projName is shown. Hidden reports keep their referred flag untouched.
                if (m_ActiveProject && (reports[i].projName == null
                    || (m_ProjectName != null && String.Compare(reports[i].projName
                    , m_ProjectName, true) != 0)))
                    continue;

                if (!hasValue && reports[i].referred)
                {
                    bmp = m_RadioChecked;
                    hasValue = true;
                    reports[i].selected = true;
                }
                else
                {
                    bmp = m_RadioUnchecked;
                    if (reports[i].referred)
                        reports[i].referred = false;
                }
                // Only the text before the last '.' is shown; for example, "Base.case.E" is
                // displayed as "Base.case", and a name with no dot is shown whole.
                value_wkr = reports[i].rptName;
                j = value_wkr.LastIndexOf('.');
                if (j > -1)
                    value_wkr = value_wkr.Remove(j);
                s = new object[3];
                s[0] = bmp;
                s[1] = reports[i].selected;
                s[2] = value_wkr;
                ReportGrid.Rows.Add(s);
            }
            // If no shown report was referred, the first row gets the checked radio and a ticked
            // box. The matching report is then marked both referred and selected, so the grid
            // never starts without a referred report while it has rows.
            if (!hasValue && ReportGrid.Rows.Count > 0)
            {
                ReportGrid.Rows[0].Cells[0].Value = m_RadioChecked;
                ReportGrid.Rows[0].Cells[1].Value = true;
                string curRptExt = GetCurrentReportExt();
                name = string.Format("{0}.{1}",
                    ReportGrid.Rows[0].Cells[2].Value, curRptExt);
                // The lookup uses the rebuilt name with its extension, as in GetSelectedReports.
                i = reports.IndexOf(name);
                if (i > -1)
                {
                    reports[i].referred = true;
                    reports[i].selected = true;
                }
            }
        }

        /// <summary>
        /// Copies the grid state back onto the current collection: the radio column sets referred,
        /// and the checkbox column sets selected. Rows whose rebuilt name is not found are skipped.
        /// </summary>
        protected void SaveStudyReports()
        {
            int i, j;
            SCDAStudyReportCollection reports = GetCurrentReports();
            string name;
            string curRptExt = GetCurrentReportExt();
            for (i = 0; i < ReportGrid.Rows.Count; i++)
            {
                name = string.Format("{0}.{1}",
                    ReportGrid.Rows[i].Cells[2].Value, curRptExt);
                j = reports.IndexOf(name);
                if (j > -1)
                {
                    // The cast makes this a reference comparison, so a row counts as referred only
                    // when its cell holds the very m_RadioChecked object. Any other bitmap, even
                    // one that looks the same, clears the flag.
                    if (ReportGrid.Rows[i].Cells[0].Value == (object)m_RadioChecked)
                    {
                        reports[j].referred = true;
                    }
                    else
                    {
                        reports[j].referred = false;
                    }
                    reports[j].selected = System.Convert.ToBoolean(ReportGrid.Rows[i].Cells[1].Value);
                }
            }
        }

        #endregion
    }
}

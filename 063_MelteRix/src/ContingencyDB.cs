/*
 * Reads a contingency analysis output database into memory and turns values from it into report
 * text. ContingencyDB owns one DatabaseTable subclass per source table, each bound to its own
 * connection. FillDatabase opens that connection once, calls ReadData on each table in turn, then
 * closes it, and returns false on any exception. Each table class lists the columns to select and
 * exposes typed getters over row 0, or a Column enum whose values match each column's position.
 * CAReportGeneralInfo drives the whole load from a file path and copies the study, summary and
 * load-flow values into a dictionary keyed by StudyIDRowData.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;


namespace MelteRix
{
    /// <summary>
    /// Every table object is created in the constructor with this instance as its database, so they
    /// all share one connection. None of them holds data until FillDatabase runs.
    /// </summary>
    public class ContingencyDB : Database
    {
        #region Variables

        private ICAStudyCase m_StudyCase;
        private ICALFSumTotal m_LFSumTotal;
        private ICAIndex m_Index;
        private ISummary m_Summary;
        private ICAAlertBusLoading m_AlertBusLoading;
        private ICAAlertBranchLoading m_AlertBranchLoading;
        private ICAAlertGenLoading m_AlertGenLoading;
        private ICAAlertBusV m_AlertBusV;
        private ICAReport m_Report;
        private ICAOutageList m_OutageList;

        private IBus m_Bus;

        #endregion
        /// <summary>
        /// Only builds the table objects and stores the file name in the base class; no connection
        /// is opened here.
        /// </summary>
        public ContingencyDB(string OutputFilename) : base(OutputFilename)
        {
            m_StudyCase = new ICAStudyCase(this);
            m_LFSumTotal = new ICALFSumTotal(this);
            m_Index = new ICAIndex(this);
            m_Summary = new ISummary(this);
            m_AlertBusLoading = new ICAAlertBusLoading(this);
            m_AlertBranchLoading = new ICAAlertBranchLoading(this);
            m_AlertGenLoading = new ICAAlertGenLoading(this);
            m_AlertBusV = new ICAAlertBusV(this);
            m_Report = new ICAReport(this);
            m_OutageList = new ICAOutageList(this);

            m_Bus = new IBus(this);
        }

        /// <summary>
        /// Fill the data used in the report
        /// </summary>
        public bool FillDatabase(bool ForAnalyzer)
        {
            // Opening here first means each ReadData call below finds the connection already open
            // and reuses it instead of reopening. With ForAnalyzer false, only the four tables
            // needed for the general information are read; true adds the alert, report, outage
            // list and bus tables.
            if (!OpenConnection())
            {
                return false;
            }

            // Any exception ends the reads at that table, closes the connection and yields false,
            // for example a listed column that the file's table lacks. Tables read before it keep
            // their data.
            try
            {
                // The study case, load-flow totals, index and summary are always read, in this
                // order.
                m_StudyCase.ReadData();
                m_LFSumTotal.ReadData();
                m_Index.ReadData();
                m_Summary.ReadData();

                if (ForAnalyzer)
                {
                    m_AlertBusLoading.ReadData();
                    m_AlertBranchLoading.ReadData();
                    m_AlertGenLoading.ReadData();
                    m_AlertBusV.ReadData();
                    m_Report.ReadData();
                    m_OutageList.ReadData();

                    m_Bus.ReadData();
                }
            }
            catch
            {
                Close();
                return false;
            }
            // The connection is released on both paths. Each table keeps its in-memory DataTable,
            // so the getters still work after closing.
            Close();
            return true;
        }

        #region Properties
        /// <summary>
        /// The properties below hand out the table objects themselves, so callers see whatever the
        /// last FillDatabase read into them.
        /// </summary>
        public ICAStudyCase StudyCase
        {
            get { return m_StudyCase; }
        }

        public ICALFSumTotal LFSumTotal 
        {
            get { return m_LFSumTotal; }
        }

        public ICAIndex Index
        {
            get { return m_Index; }
        }

        public ISummary Summary
        {
            get { return m_Summary; }
        }

        public ICAAlertBusLoading AlertBusLoading
        {
            get { return m_AlertBusLoading; }
        }

        public ICAAlertBranchLoading AlertBranchLoading
        {
            get { return m_AlertBranchLoading; }
        }

        public ICAAlertGenLoading AlertGenLoading
        {
            get { return m_AlertGenLoading; }
        }

        public ICAAlertBusV AlertBusV
        {
            get { return m_AlertBusV; }
        }

        public ICAReport Report
        {
            get { return m_Report; }
        }

        public ICAOutageList OutageList
        {
            get { return m_OutageList; }
        }

        public IBus BusList
        {
            get { return m_Bus; }
        }
        #endregion
    }

    /// <summary>
    /// Exposes the single study-case row. Each getter reads row 0 and falls back to a default when
    /// nothing was read or the table has no rows.
    /// </summary>
    public class ICAStudyCase : DatabaseTable
    {
        public ICAStudyCase(ContingencyDB Database) : base(Database, "ICAStudyCase") 
        {
        }

        protected override string[] ColumnNames
        {
            get { return m_ColumnNames; }
        }

        public string ID
        {
            get 
            {
                if (m_Data != null && m_Data.Rows.Count > 0)
                {
                    // ReadData leaves a null column at its DBNull default. The as-string cast
                    // returns null for DBNull or any non-string value, and ?? turns that into an
                    // empty string.
                    return m_Data.Rows[0]["ID"] as string ?? string.Empty;
                }
                return string.Empty;
            }
        }
        public bool N1Contingency
        {
            get
            {
                if (m_Data != null && m_Data.Rows.Count > 0)
                {
                    // The unboxing cast needs the stored value to be an int: 1 gives true and any
                    // other int gives false.
                    return (int)m_Data.Rows[0]["N1Contingency"] == 1;
                }
                // With no row, both contingency flags default to true, not false.
                return true;
            }
        }

        public bool N2Contingency
        {
            get
            {
                if (m_Data != null && m_Data.Rows.Count > 0)
                {
                    return (int)m_Data.Rows[0]["N2Contingency"] == 1;
                }
                return true;
            }
        }
        public string LoadingCat
        {
            get 
            {
                if (m_Data != null && m_Data.Rows.Count > 0)
                {
                    return m_Data.Rows[0]["LoadingCat"] as string ?? string.Empty;
                }
                return string.Empty;
            }
        }

        public string GenCat
        {
            get 
            {
                if (m_Data != null && m_Data.Rows.Count > 0)
                {
                    return m_Data.Rows[0]["GenCat"] as string ?? string.Empty;
                }
                return string.Empty;
            }
        }

        public string Config
        {
            get 
            {
                if (m_Data != null && m_Data.Rows.Count > 0)
                {
                    return m_Data.Rows[0]["Config"] as string ?? string.Empty;
                }
                return string.Empty;
            }
        }

        public string Revision
        {
            get 
            {
                if (m_Data != null && m_Data.Rows.Count > 0)
                {
                    return m_Data.Rows[0]["Revision"] as string ?? string.Empty;
                }
                return string.Empty;
            }
        }

        public string LoadType
        {
            get
            {
                if (m_Data != null && m_Data.Rows.Count > 0)
                {
                    return m_Data.Rows[0]["LoadType"] as string ?? string.Empty;
                }
                return string.Empty;
            }
        }

        public string FileN
        { 
            get 
            {
                if (m_Data != null && m_Data.Rows.Count > 0)
                {
                    return m_Data.Rows[0]["FileN"] as string ?? string.Empty;
                }
                return string.Empty;
            }
        }

        public string Output
        {
            get 
            {
                if (m_Data != null && m_Data.Rows.Count > 0)
                {
                    return m_Data.Rows[0]["Output"] as string ?? string.Empty;
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// ReadData calls GetOrdinal for each of these names, so every one must exist in the
        /// ICAStudyCase table or reading throws and FillDatabase returns false. This holds even
        /// though only a few of them have properties. Names such as "kVOR%" still work in the query
        /// because SelectStatement wraps each name in brackets.
        /// </summary>
        static private string[] m_ColumnNames = new string[] { "ID", "CAMethod", "IncludeCAScreening", "LFMethod", "Maxit", "Precision",
                                                        "ApplyXFMRPhShift", "CalcPanelUPS", "N1Contingency", "N2Contingency", "BusVUnit", "InitialV", "InitialVmag", "InitialVang", 
                                                        "LoadingCat", "LoadingCatNo", "LoadOpPQ", "GenCat", "GeCatNo", 
                                                        "LoadingViolationCritBusPercent", "LoadingViolationMargBusPercent", 
                                                        "LoadingViolationCritablePercent", "LoadingViolationMargCablePercent", 
                                                        "LoadingViolationCritLinePercent", "LoadingViolationMargLinePercent", 
                                                        "LoadingViolationCritReactorPercent", "LoadingViolationMargReactorPercent", 
                                                        "LoadingViolationCritXfmrPercent", "LoadingViolationMargXfmrPercent", 
                                                        "LoadingViolationCritPanelPercent", "LoadingViolationMargPanelPercent", 
                                                        "LoadingViolationCritPDPercent", "LoadingViolationMargPDPercent", 
                                                        "LoadingViolationCritGenPercent", "LoadingViolationMargGenPercent", 

                                                        "DeviationViolationCrit", "DevViolationMarg", 
                                                        "DevViolationCritBusPercent", "DevViolationMargBusPercent", 
                                                        "DevViolationCritCablePercent", "DevViolationMargCablePercent", 
                                                        "DevViolationCritLinePercent", "DevViolationMargLinePercent", 
                                                        "DevViolationCritReactorPercent", "DevViolationMargReactorPercent", 
                                                        "DevViolationCritXfmrPercent", "DevViolationMargXfmrPercent", 
                                                        "DevViolationCritPanelPercent", "DevViolationMargPanelPercent", 
                                                        "DevViolationCritPDPercent", "DevViolationMargPDPercent", 
                                                        "DevViolationCritGenPercent", "DevViolationMarglGenPercent", 

                                                        "BusVViolationCritOverV", "BusVViolationMargOverV", "BusVViolationCritUnderV", "BusVViolationMargUnderV", 
                                                        "BusVDevCrit", "BusVDevMarg", 
                                                        "BusVDevCritOverV", "BusVDevMargOverV", "BusVDevCritUnderV", "BusVDevMargUnderV" ,
                                                        "FileN", "Output", "LoadType", "Config", "Revision", "kVOR%"
        };

    }

    /// <summary>
    /// Load-flow totals taken by position from the first row. Every getter returns 0 when nothing
    /// was read or the table has no rows.
    /// </summary>
    public class ICALFSumTotal : DatabaseTable
    {
        public ICALFSumTotal(ContingencyDB db) : base(db, "ICALFSumTotal") 
        {
        }

        protected override string[] ColumnNames
        {
            get { return m_ColumnNames; }
        }

        public float TotalDMW
        {
            get
            {
                if (m_Data != null && m_Data.Rows.Count > 0)
                {
                    // Index 0 is the position of TotalDMW in m_ColumnNames, because ReadData adds
                    // the DataTable columns in that order. The cast unboxes, so the stored value
                    // must be a float (Single) and not, for example, a double.
                    return (float)m_Data.Rows[0][0];
                }
                return 0;
            }
        }

        public float TotalDMvar
        {
            get
            {
                if (m_Data != null && m_Data.Rows.Count > 0)
                {
                    return (float)m_Data.Rows[0][1];
                }
                return 0;
            }
        }

        public float StatLoadMW
        {
            get
            {
                if (m_Data != null && m_Data.Rows.Count > 0)
                {
                    return (float)m_Data.Rows[0][2];
                }
                return 0;
            }
        }

        public float StatLoadMvar
        {
            get
            {
                if (m_Data != null && m_Data.Rows.Count > 0)
                {
                    return (float)m_Data.Rows[0][3];
                }
                return 0;
            }
        }

        public float SwingMW
        {
            get
            {
                if (m_Data != null && m_Data.Rows.Count > 0)
                {
                    return (float)m_Data.Rows[0][4];
                }
                return 0;
            }
        }

        public float SwingMvar
        {
            get
            {
                if (m_Data != null && m_Data.Rows.Count > 0)
                {
                    return (float)m_Data.Rows[0][5];
                }
                return 0;
            }
        }

        public float GenMvar
        {
            get
            {
                if (m_Data != null && m_Data.Rows.Count > 0)
                {
                    return (float)m_Data.Rows[0][6];
                }
                return 0;
            }
        }

        public float GenMW
        {
            get
            {
                if (m_Data != null && m_Data.Rows.Count > 0)
                {
                    return (float)m_Data.Rows[0][7];
                }
                return 0;
            }
        }

        public float AppLossMvar
        {
            get
            {
                if (m_Data != null && m_Data.Rows.Count > 0)
                {
                    return (float)m_Data.Rows[0][8];
                }
                return 0;
            }
        }

        public float AppLossMW
        {
            get
            {
                if (m_Data != null && m_Data.Rows.Count > 0)
                {
                    return (float)m_Data.Rows[0][9];
                }
                return 0;
            }
        }

        public float MismatchMW
        {
            get
            {
                if (m_Data != null && m_Data.Rows.Count > 0)
                {
                    return (float)m_Data.Rows[0][10];
                }
                return 0;
            }
        }

        public float MismatchMvar
        {
            get
            {
                if (m_Data != null && m_Data.Rows.Count > 0)
                {
                    return (float)m_Data.Rows[0][11];
                }
                return 0;
            }
        }

        /// <summary>
        /// Index 12 is MTRLoadMW in m_ColumnNames; each numbered getter depends on that array
        /// keeping its order.
        /// </summary>
        public float MTRLoadMW
        {
            get
            {
                if (m_Data != null && m_Data.Rows.Count > 0)
                {
                    return (float)m_Data.Rows[0][12];
                }
                return 0;
            }
        }

        public float ConstILoadMW
        {
            get
            {
                if (m_Data != null && m_Data.Rows.Count > 0)
                {
                    return (float)m_Data.Rows[0][13];
                }
                return 0;
            }
        }

        public float GenericLoadMW
        {
            get
            {
                if (m_Data != null && m_Data.Rows.Count > 0)
                {
                    return (float)m_Data.Rows[0][14];
                }
                return 0;
            }
        }

        public float MTRLoadMvar
        {
            get
            {
                if (m_Data != null && m_Data.Rows.Count > 0)
                {
                    return (float)m_Data.Rows[0][15];
                }
                return 0;
            }
        }

        public float ConstILoadMvar
        {
            get
            {
                if (m_Data != null && m_Data.Rows.Count > 0)
                {
                    return (float)m_Data.Rows[0][16];
                }
                return 0;
            }
        }

        public float GenericLoadMvar
        {
            get
            {
                if (m_Data != null && m_Data.Rows.Count > 0)
                {
                    return (float)m_Data.Rows[0][17];
                }
                return 0;
            }
        }

        /// <summary>
        /// Every getter above reads by position from this order. GenMvar sits at 6 ahead of GenMW
        /// at 7, and AppLossMvar at 8 ahead of AppLossMW at 9, so a reorder here silently swaps
        /// values.
        /// </summary>
        static private string[] m_ColumnNames = new string[] { "TotalDMW", "TotalDMvar", "StatLoadMW", "StatLoadMvar",
                                                        "SwingMW", "SwingMvar", "GenMvar", "GenMW", "AppLossMvar", "AppLossMW", 
                                                        "MismatchMW", "MismatchMvar", 
                                                        "MTRLoadMW", "ConstILoadMW", "GenericLoadMW", 
                                                        "MTRLoadMvar", "ConstILoadMvar", "GenericLoadMvar"};

    }

    /// <summary>
    /// Exposes only the first bus row, by position; any further rows can still be reached through
    /// Data.
    /// </summary>
    public class IBus : DatabaseTable
    {
        public IBus(ContingencyDB db) : base(db, "IBus") 
        {
        }

        protected override string[] ColumnNames
        {
            get { return m_ColumnNames; }
        }

        public string Code
        {
            get 
            {
                if (m_Data != null && m_Data.Rows.Count > 0)
                {
                    // The direct (string) cast needs a text value in the cell. Unlike the as-cast
                    // used in ICAStudyCase, a DBNull cell makes this throw rather than giving an
                    // empty string.
                    return (string)m_Data.Rows[0][0];
                }
                return string.Empty;
            }
        }

        public string IDBus
        {
            get 
            {
                if (m_Data != null && m_Data.Rows.Count > 0)
                {
                    return (string)m_Data.Rows[0][1];
                }
                return string.Empty;
            }
        }
        
        public float NominalkV
        {
            get 
            {
                if (m_Data != null && m_Data.Rows.Count > 0)
                {
                    // Position 2 holds the column named "NomlkV" in m_ColumnNames.
                    return (float)m_Data.Rows[0][2];
                }
                return 0;
            }
        }

        public float BasekV
        {
            get 
            {
                if (m_Data != null && m_Data.Rows.Count > 0)
                {
                    return (float)m_Data.Rows[0][3];
                }
                return 0;
            }
        }

        public string Type
        {
            get 
            {
                if (m_Data != null && m_Data.Rows.Count > 0)
                {
                    return (string)m_Data.Rows[0][4];
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// ContAmp is selected and stored at position 5 but has no getter.
        /// </summary>
        static private string[] m_ColumnNames = new string[] { "Code", "IDBus", "NomlkV", "BasekV", "Type", "ContAmp" };
    }
    
    /// <summary>
    /// Element counts from the first row. Each getter unboxes an int at its position and returns 0
    /// when there is no row.
    /// </summary>
    public class ISummary : DatabaseTable
    {
        public ISummary(ContingencyDB db) : base(db, "ISummary") 
        {
        }

        protected override string[] ColumnNames
        {
            get { return m_ColumnNames; }
        }

        public int BusTotal
        {
            get 
            {
                if (m_Data != null && m_Data.Rows.Count > 0)
                {
                    return (int)m_Data.Rows[0][0];
                }
                return 0;
            }
        }

        public int BrchTotal
        {
            get 
            {
                if (m_Data != null && m_Data.Rows.Count > 0)
                {
                    return (int)m_Data.Rows[0][1];
                }
                return 0;
            }
        }

        public int SynGen
        {
            get 
            {
                if (m_Data != null && m_Data.Rows.Count > 0)
                {
                    return (int)m_Data.Rows[0][2];
                }
                return 0;
            }
        }

        public int Utility
        {
            get 
            {
                if (m_Data != null && m_Data.Rows.Count > 0)
                {
                    return (int)m_Data.Rows[0][3];
                }
                return 0;
            }
        }


        public int LoadBus
        {
            get 
            {
                if (m_Data != null && m_Data.Rows.Count > 0)
                {
                    return (int)m_Data.Rows[0][4];
                }
                return 0;
            }
        }

        static private string[] m_ColumnNames = new string[] { "BusTotal", "BrchTotal", "SynGen", "Utility", "LoadBus" };

    }

    /// <summary>
    /// Defines only the columns to select. Its rows are reached through Data, with no typed
    /// getters.
    /// </summary>
    public class ICAIndex : DatabaseTable
    {
        public ICAIndex(ContingencyDB DB) : base(DB, "ICAIndex")
        { 
        }

        protected override string[] ColumnNames
        {
            get { return m_ColumnNames; }
        }

        static private string[] m_ColumnNames = new string[] { "Element1ID", "Element2ID", "Outage1Type", "Outage2Type", 
                "VoverVspIndexRate", "DeltaPIndexRate", "DeltaQIndexRate", "SoverSspIndexRate", 
                "CombinedIndexRate", "VoverVspIndexBase", "DeltaPIndexBase", "DeltaQIndexBase", 
                "SoverSspIndexBase", "CombinedIndexBase",
                "OutageNo1", "OutageNo2", "Converge" 
        };
    }

    /// <summary>
    /// Branch loading alerts, one row per alert, read through Data and indexed with Column.
    /// </summary>
    public class ICAAlertBranchLoading: DatabaseTable
    {
        /// <summary>
        /// Unlike the other tables, this array is an instance field, so each ICAAlertBranchLoading
        /// object gets its own copy.
        /// </summary>
        private string[] m_ColumnNames = { "Code", "BranchID", "BranchType", "BranchLoadingRate", "BranchLoadingCritAlertRate", "BranchLoadingMargAlertRate", 
                                                "BranchLoadingBase", "BranchLoadingCritAlertBase", "BranchLoadingMargAlertBase",
                                                "OutageNo1", "OutageNo2", "AmpMVA"};

        /// <summary>
        /// Values equal each name's position in m_ColumnNames: BranchType is 2, the unnumbered
        /// members follow from 3, and AmpMVA comes out as 11. A DataRow can therefore be indexed by
        /// (int)Column or by the name.
        /// </summary>
        public enum Column
        {
            Code = 0,
            BranchID = 1,
            BranchType = 2,
            BranchLoadingRate, 
            BranchLoadingCritAlertRate, 
            BranchLoadingMargAlertRate, 
            BranchLoadingBase, 
            BranchLoadingCritAlertBase, 
            BranchLoadingMargAlertBase,
            OutageNo1,
            OutageNo2,
            AmpMVA
        }
        public ICAAlertBranchLoading(ContingencyDB db) : base(db, "ICAAlertBranchLoading") 
        { 
        }

        protected override string[] ColumnNames
        {
            get 
            { 
                return m_ColumnNames; 
            }
        }
    }

    public class ICAAlertBusLoading : DatabaseTable
    {
        public ICAAlertBusLoading(ContingencyDB db) : base(db, "ICAAlertBusLoading") 
        { 
        }

        protected override string[] ColumnNames
        {
            get { return m_ColumnNames; }
        }

        static private string[] m_ColumnNames = new string[] { "Code", "BusID", "BusLoadingRate", "BusLoadingCritAlertRate", "BusLoadingMargAlertRate", 
                                                "BusLoadingBase", "BusLoadingCritAlertBase", "BusLoadingMargAlertBase",
                                                "OutageNo1", "OutageNo2"};

        /// <summary>
        /// Explicit values 0 to 9 match the order of m_ColumnNames, so a row cell can be read with
        /// (int)Column.OutageNo2, which is 9.
        /// </summary>
        public enum Column
        {
            Code = 0,
            BusID = 1,
            BusLoadingRate = 2,
            BusLoadingCritAlertRate = 3,
            BusLoadingMargAlertRate = 4,
            BusLoadingBase = 5,
            BusLoadingCritAlertBase = 6,
            BusLoadingMargAlertBase = 7,
            OutageNo1 = 8,
            OutageNo2 = 9
        }
    }

    public class ICAAlertBusV : DatabaseTable
    {
        public ICAAlertBusV(ContingencyDB db) : base(db, "ICAAlertBusV") 
        { 
        }
        protected override string[] ColumnNames
        {
            get { return m_ColumnNames; }
        }
        static private string[] m_ColumnNames = new string[] { "Code", "BusID", "BusV", 
                                                        "BusUnderVCritAlertRate", "BusUnderVMargAlertRate", "BusOverVMargAlertRate", "BusOverVCritAlertRate",
                                                        "BusUnderVCritAlertBase", "BusUnderVMargAlertBase", "BusOverVMargAlertBase", "BusOverVCritAlertBase",
                                                        "OutageNo1", "OutageNo2"};

        /// <summary>
        /// The Rate limits occupy positions 3 to 6 and the matching Base limits 7 to 10, both in
        /// the order under-crit, under-marg, over-marg, over-crit, as in m_ColumnNames.
        /// </summary>
        public enum Column
        {
            Code = 0,
            BusID = 1,
            BusV = 2,
            BusUnderVCritAlertRate = 3,
            BusUnderVMargAlertRate = 4,
            BusOverVMargAlertRate = 5,
            BusOverVCritAlertRate = 6,
            BusUnderVCritAlertBase = 7,
            BusUnderVMargAlertBase = 8,
            BusOverVMargAlertBase = 9,
            BusOverVCritAlertBase = 10,
            OutageNo1 = 11,
            OutageNo2 = 12
        }
    }

    public class ICAAlertGenLoading : DatabaseTable
    {
        public ICAAlertGenLoading(ContingencyDB db) : base(db, "ICAAlertGenLoading") 
        { 
        }

        protected override string[] ColumnNames
        {
            get { return m_ColumnNames; }
        }

        static private string[] m_ColumnNames = new string[] { "Code", "GenID", "GenType", "GenLoading", "OutageType",
                                                "GenLoadingCritAlert", "GenLoadingMargAlert",
                                                "OutageNo1", "OutageNo2"};

        /// <summary>
        /// Positions follow m_ColumnNames, with OutageType at 4 sitting between GenLoading and the
        /// two alert columns.
        /// </summary>
        public enum Column
        {
            Code = 0,
            GenID = 1,
            GenType = 2,
            GenLoading = 3,
            OutageType = 4,
            GenLoadingCritAlert = 5,
            GenLoadingMargAlert = 6,
            OutageNo1 = 7,
            OutageNo2 = 8

        }
    }

    public class ICAOutageList : DatabaseTable
    {
        public ICAOutageList(ContingencyDB db) : base(db, "ICAOutageList") 
        {
        }

        protected override string[] ColumnNames
        {
            get { return m_ColumnNames; }
        }

        static private string[] m_ColumnNames = new string[] { "Code", "OutageID", "OutageType", "DoDetailedStudy", "OutageNo1", "OutageNo2" };

        /// <summary>
        /// Values 0 to 5 follow m_ColumnNames order.
        /// </summary>
        public enum Column
        {
            Code = 0,
            OutageID = 1,
            OutageType = 2,
            DoDetailedStudy = 3,
            OutageNo1 = 4,
            OutageNo2 = 5
        }
    }

    public class ICAReport : DatabaseTable
    {
        public ICAReport(ContingencyDB db) : base(db, "ICAReport") 
        { 
        }

        protected override string[] ColumnNames
        {
            get { return m_ColumnNames; }
        }

        static private string[] m_ColumnNames = new string[] { "Code", "OutageID", "OutageType", "GLOSSS", "PLOSS", "CLOSS", "PCOST", "OutageNo1", "OutageNo2" };

        /// <summary>
        /// Values 0 to 8 follow m_ColumnNames order, so GLOSSS is 3 and both outage numbers close
        /// the row at 7 and 8.
        /// </summary>
        public enum Column
        {
            Code = 0,
            OutageID = 1,
            OutageType = 2,
            GLOSSS = 3,
            PLOSS = 4,
            CLOSS = 5,
            PCOST = 6,
            OutageNo1 = 7,
            OutageNo2 = 8
        };

    }

    /// <summary>
    /// Loads a report file on construction and keeps its identifying values as strings keyed by
    /// StudyIDRowData. IsError reports a failed open or read. In that case, and also when any of
    /// the three general tables is empty, every entry stays an empty string.
    /// </summary>
    public class CAReportGeneralInfo
    {
        #region Variables
        private ContingencyDB m_ContigencyDb;
        bool m_IsError = false;
        
        private Dictionary<StudyIDRowData, string> m_RowData = null;

        string m_ReportName = string.Empty;
        string m_Project = string.Empty;
        string m_ProjectPath = string.Empty;
        #endregion

        public CAReportGeneralInfo(string ReportFilePath)
        {
            // The report name is the text between the last backslash and the last dot. For
            // C:\dir\case.mdb the backslash is at 6 and the dot at 11, so the length is 5 and
            // Substring(7, 4) gives "case".
            int LastBackSlashPositions = ReportFilePath.LastIndexOf("\\");
            int FileNameLenght = ReportFilePath.LastIndexOf(".") - LastBackSlashPositions;
            m_ReportName = ReportFilePath.Substring(LastBackSlashPositions + 1, FileNameLenght - 1);

            m_RowData = new Dictionary<StudyIDRowData, string>();
            // Pre-filling every key with an empty string lets the indexer read any entry, even
            // when loading fails and FillRowData never runs.
            foreach (StudyIDRowData StudyIDRow in Enum.GetValues(typeof(StudyIDRowData)))
            {
                m_RowData.Add(StudyIDRow, String.Empty);
            }

            // FillDatabase(true) also reads the alert, report, outage and bus tables, so
            // ContingencyDb exposes all of them after construction.
            m_ContigencyDb = new ContingencyDB(ReportFilePath);
            if (m_ContigencyDb.FillDatabase(true))
            {
                FillRowData(m_ContigencyDb);
            }
            else
            {
                m_IsError = true;
            }
            // FillDatabase has already closed the connection. This call finds no connection and
            // only resets the open state, returning true.
            m_ContigencyDb.Close();
        }

        protected void FillRowData(ContingencyDB db)
        {
            // All three tables feed the entries below. If any of them has no rows, every entry
            // keeps its empty string and Project and ProjectPath stay empty.
            if (db.StudyCase.RowCount == 0 || db.Summary.RowCount == 0 || db.LFSumTotal.RowCount == 0) return;

            // The study case strings come through getters that map a missing or null value to an
            // empty string.
            m_RowData[StudyIDRowData.StudyCaseName] = db.StudyCase.ID;
            m_RowData[StudyIDRowData.DataRevision] = db.StudyCase.Revision;
            m_RowData[StudyIDRowData.Configuration] = db.StudyCase.Config;
            m_RowData[StudyIDRowData.LoadingCat] = db.StudyCase.LoadingCat;
            m_RowData[StudyIDRowData.GenerationCat] = db.StudyCase.GenCat;
            // The DiversityFactor entry takes the text of the LoadType column.
            m_RowData[StudyIDRowData.DiversityFactor] = db.StudyCase.LoadType;
            
            // Counts are written with int.ToString, so an empty summary value would already have
            // thrown on unboxing inside the getter.
            m_RowData[StudyIDRowData.Buses] = db.Summary.BusTotal.ToString();
            m_RowData[StudyIDRowData.Branches] = db.Summary.BrchTotal.ToString();
            m_RowData[StudyIDRowData.Generators] = db.Summary.SynGen.ToString();
            m_RowData[StudyIDRowData.PowerGrids] = db.Summary.Utility.ToString();
            m_RowData[StudyIDRowData.Loads] = db.Summary.LoadBus.ToString();
 
            // Load is the sum of the MTR, Stat, ConstI and Generic parts, added as floats. The
            // #0.### format keeps at least one integer digit and at most three decimals, so
            // 12.3456 gives "12.346", 3 gives "3" and 0.5 gives "0.5", using the current culture's
            // decimal separator.
            m_RowData[StudyIDRowData.Load_MW] = string.Format("{0:#0.###}", db.LFSumTotal.MTRLoadMW + db.LFSumTotal.StatLoadMW + db.LFSumTotal.ConstILoadMW + db.LFSumTotal.GenericLoadMW);
            m_RowData[StudyIDRowData.Load_MVar] = string.Format("{0:#0.###}", db.LFSumTotal.MTRLoadMvar + db.LFSumTotal.StatLoadMvar + db.LFSumTotal.ConstILoadMvar + db.LFSumTotal.GenericLoadMvar);
            // Generation adds the swing contribution to the generator totals; losses and mismatch
            // are single values formatted the same way.
            m_RowData[StudyIDRowData.Generation_MW] = string.Format("{0:#0.###}", db.LFSumTotal.GenMW + db.LFSumTotal.SwingMW);
            m_RowData[StudyIDRowData.Generation_MVar] = string.Format("{0:#0.###}", db.LFSumTotal.GenMvar + db.LFSumTotal.SwingMvar);
            m_RowData[StudyIDRowData.Loss_MW] = string.Format("{0:#0.###}", db.LFSumTotal.AppLossMW);
            m_RowData[StudyIDRowData.Loss_MVar] = string.Format("{0:#0.###}", db.LFSumTotal.AppLossMvar);
            m_RowData[StudyIDRowData.Mismatch_MW] = string.Format("{0:#0.###}", db.LFSumTotal.MismatchMW);
            m_RowData[StudyIDRowData.Mismatch_MVAR] = string.Format("{0:#0.###}", db.LFSumTotal.MismatchMvar);

            // Project takes the FileN text unchanged.
            m_Project = db.StudyCase.FileN;
            m_ProjectPath = db.StudyCase.Output;
            // Only the folder of the Output path is kept, so C:\out\run.mdb becomes C:\out. An
            // empty Output leaves ProjectPath empty.
            if (!string.IsNullOrEmpty(m_ProjectPath))
            {
                m_ProjectPath = System.IO.Path.GetDirectoryName(m_ProjectPath);
            }
            else
            {
                m_ProjectPath = string.Empty;
            }
        }

        /// <summary>
        /// Returns the database whose tables were filled in the constructor. Its connection is
        /// already closed, but the in-memory tables can still be read.
        /// </summary>
        public ContingencyDB ContingencyDb
        {
            get { return m_ContigencyDb; }
        }

        /// <summary>
        /// True only when FillDatabase failed; an empty table without an exception leaves this
        /// false.
        /// </summary>
        public bool IsError
        {
            get { return m_IsError; }
        }

        public string ReportName
        {
            get { return m_ReportName; }
        }

        public string Project
        {
            get { return m_Project; }
        }

        public string ProjectPath
        {
            get { return m_ProjectPath; }
        }

        /// <summary>
        /// Reads or writes the string for one StudyIDRowData entry. Every defined enum value was
        /// added in the constructor, so reading one never misses, while reading a value outside the
        /// enum throws KeyNotFoundException.
        /// </summary>
        public string this[StudyIDRowData info]
        {
            get { return m_RowData[info]; }
            set { m_RowData[info] = value; }
        }
    }
}

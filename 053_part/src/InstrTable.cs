/*
 * Compares tables from a result database with their benchmark counterparts cell by cell, under
 * rules read from an instruction table, and records the outcomes in result databases. SetDefaults
 * must run first: it fills missing settings into the shared dict and, through
 * CreateResultDatabase, copies a template file and loads its result tables into memory.
 * FillInstructionTable then loads the Comparator rules into instrTable and the table-name aliases
 * into lookup. Each CompareTables call pairs rows by key and calls CompareValues for each cell.
 * The Report methods add rows to the in-memory tables, and FinalizeChanges writes those tables
 * back to the files.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;

partial class InstrTable
{
    //******************************** CONSTANTS ********************************
    private Dictionary<string, string> dict;

    /// <summary>
    /// Maps table names from the LookupTable InputName column to display names. Init builds it
    /// case-insensitive, and the reports show a matched table as "display (original)", e.g. Ord
    /// (Orders).
    /// </summary>
    private Dictionary<string, string> lookup;

    /// <summary>
    /// Result labels written into the PassFail field of report rows. When onlyfail is anything
    /// other than false, ReportDetailResultDatabase keeps only rows whose PassFail text matches
    /// FAIL, ignoring case.
    /// </summary>
    private string PASS = "Pass";
    private string FAIL = "FAIL **";
    private string SKIPPED_STR = "Skipped";
    /// <summary>
    /// A dash followed by 23 spaces, 24 characters in all. It fills report columns that have no
    /// value, so the padded trace columns stay aligned.
    /// </summary>
    private string FILL = "-".PadRight(24);
    //*****************************************************************************
    private string TESTNAME;
    /// <summary>
    /// Path of the optional shared summary file. An empty string means none was configured, and the
    /// methods that touch summaryConn, summaryDBAdapter or summaryDBTable check for that first.
    /// </summary>
    private string summaryDBPath;
    /// <summary>
    /// Each adapter below is paired in CreateResultDatabase with an OleDbCommandBuilder, which
    /// derives its insert, update and delete commands from the adapter's select query.
    /// </summary>
    private OleDbDataAdapter detailAdapter;
    private OleDbDataAdapter generalAdapter;
    private OleDbDataAdapter summaryAdapter;
    private OleDbDataAdapter summaryDBAdapter;
    /// <summary>
    /// Opened in CreateResultDatabase only long enough to fill the DataSet, then closed.
    /// FinalizeChanges passes it again to Module1.UpdateTablesEx.
    /// </summary>
    private OleDbConnection resultConn;
    private OleDbConnection summaryConn;
    //*****************************************************************
    private OleDbConnection dbVersionConn;
    private OleDbDataAdapter dbVersionAdapter;
    private OleDbCommandBuilder dbVersionbuilder;
    /// <summary>
    /// Loaded from the DBVersion table of the output file. FinalizeChanges appends one version row
    /// to it on each call.
    /// </summary>
    private DataTable dbVersionTable;
    //*****************************************************************
    private OleDbCommandBuilder detailbuilder;
    private OleDbCommandBuilder generalbuilder;
    private OleDbCommandBuilder summarybuilder;
    private OleDbCommandBuilder summaryDBBuilder;
    private DataSet dataSet;
    /// <summary>
    /// Holds the Comparator rules. Rule lookups filter it by its TableName, FieldName and Action
    /// columns, and by the comparison settings columns.
    /// </summary>
    private DataTable instrTable;
    private DataTable detailTable;
    /// <summary>
    /// CreateResultDatabase assigns this the same DataSet table as detailTable, so after setup both
    /// names refer to one object.
    /// </summary>
    private DataTable tempDetailTable;
    private DataTable generalTable;
    private DataTable summaryTable;
    private DataTable summaryDBTable;
    //*****************************************************************
    private int[] detailTable_ColumnWidths;
    //*****************************************************************
    private Dictionary<string, double> epsilonByColumn;
    /// <summary>
    /// These per-column caches (epsilon, variances, action, methods and skip flags) are keyed by
    /// column name only. CompareTables clears them all at its start, so values cached for one table
    /// are not reused in the next CompareTables call.
    /// </summary>
    private Dictionary<string, double> floatVarianceByColumn;
    private Dictionary<string, double> intVarianceByColumn;
    private Dictionary<string, string> actionByColumn;
    private Dictionary<string, string> intMethodByColumn;
    private Dictionary<string, string> floatMethodByColumn;
    private Dictionary<string, bool> skippedByColumn;
    //*****************************************************************
    private bool bSqlCE;

    /// <summary>
    /// Creates empty collections and tables so the object is usable before CreateResultDatabase
    /// replaces most tables with the loaded ones. lookup ignores case under the current culture,
    /// and CaseSensitive = false makes instrTable's Select filters match strings regardless of
    /// case.
    /// </summary>
    private void Init()
    {
        lookup = new Dictionary<string, string>(System.StringComparer.CurrentCultureIgnoreCase);

        epsilonByColumn = new Dictionary<string, double>();
        floatVarianceByColumn = new Dictionary<string, double>();
        intVarianceByColumn = new Dictionary<string, double>();
        actionByColumn = new Dictionary<string, string>();
        intMethodByColumn = new Dictionary<string, string>();
        floatMethodByColumn = new Dictionary<string, string>();
        skippedByColumn = new Dictionary<string, bool>();
        instrTable = new DataTable("Comparator");
        instrTable.CaseSensitive = false;
        detailTable = new DataTable("DetailResults");
        tempDetailTable = new DataTable("DetailResults");
        generalTable = new DataTable("GeneralResults");
        summaryTable = new DataTable("SummaryResults");
        dbVersionTable = new DataTable("DBVersion");
        bSqlCE = false;
    }

    /// <summary>
    /// Prepares the output files and loads their tables. It returns false only when the copied
    /// output file is missing afterwards. The output path comes from deviationReport, with a .MDB
    /// or .mdb ending turned into .sdf, or else is built beside compareFile, e.g. t\run.xml gives
    /// t\run_DBCompare.sdf. Errors from copying, opening or filling propagate, except for the two
    /// table loads that are retried below.
    /// </summary>
    private bool CreateResultDatabase()
    {
        string mdbFile;
        string summaryLoc;
        string compareFile = dict["compareFile"];
        Exception excep = null;

        // TESTNAME is the compare file's name without folder or extension. Every report row this
        // class writes carries it in its TestName field.
        TESTNAME = Path.GetFileNameWithoutExtension(compareFile);

        if (dict.ContainsKey("deviationReport") && dict["deviationReport"] != String.Empty)
        {
            mdbFile = dict["deviationReport"];
            // Only the exact endings .MDB and .mdb are rewritten. A mixed-case ending such as .Mdb
            // is kept, and the template is still copied to that name.
            if (mdbFile.EndsWith(".MDB"))
            {
                mdbFile = mdbFile.Replace(".MDB", ".sdf");
            }
            else if (mdbFile.EndsWith(".mdb"))
            {
                mdbFile = mdbFile.Replace(".mdb", ".sdf");
            }
        }
        else
            mdbFile = Path.Combine(Path.GetDirectoryName(compareFile), TESTNAME) + "_DBCompare.sdf";

        // The template DBCompareOutput.sdf is taken from the application's startup folder, and
        // both branches pick that same file.
        string outputSDFFilename = Path.Combine(Application.StartupPath, "DBCompareOutput.sdf");
        if (bSqlCE)
        {
            outputSDFFilename = Path.Combine(Application.StartupPath, "DBCompareOutput.sdf");
        }
        Module1.SetFileNormal(mdbFile);
        // Overwrites any existing output file, so each run starts from a fresh copy of the
        // template.
        File.Copy(outputSDFFilename, mdbFile, true);

        if (!File.Exists(mdbFile))
        {
            return false;
        }

        Module1.SetFileNormal(mdbFile);

        // Reset here so later calls treat the summary file as disabled unless summaryloc names
        // one.
        summaryDBPath = String.Empty;
        if (dict.ContainsKey("summaryloc") && dict["summaryloc"] != String.Empty)
        {
            summaryLoc = dict["summaryloc"];
            summaryDBPath = summaryLoc;

            // The whole summary path is upper-cased before the extension swap, e.g. out\sum.mdb
            // becomes OUT\SUM.sdf. A path with any other ending is used unchanged.
            if (summaryLoc.EndsWith(".MDB"))
            {
                summaryDBPath = summaryDBPath.ToUpper().Replace(".MDB", ".sdf");
            }
            else if (summaryDBPath.EndsWith(".mdb"))
            {
                summaryDBPath = summaryDBPath.ToUpper().Replace(".MDB", ".sdf");
            }

            Module1.SetFileNormalIfExists(summaryDBPath);
            // A missing summary file is created by copying DBCompareSummary.sdf, a relative path
            // resolved against the current working directory rather than the startup folder. An
            // existing summary file is kept, so rows from earlier runs remain in it.
            if (!File.Exists(summaryDBPath))
            {
                File.Copy("DBCompareSummary.sdf", summaryDBPath);
            }
            Module1.SetFileNormal(summaryDBPath);
        }

        // GetConnection picks the Jet or SQL Server Compact provider. Both connections are open
        // only for the fills below and are closed again afterwards.
        resultConn = GetConnection(mdbFile);
        resultConn.Open();

        if (summaryDBPath != String.Empty)
        {
            summaryConn = GetConnection(summaryDBPath);
            summaryConn.Open();
        }

        string strSQLDetail = "Select * from DetailResults";
        string strSQLGeneral = "Select * from GeneralResults";
        string strSQLSummary = "Select * from TestResults";
        string strSQLSummaryDB = "Select * from SummaryDBResults";
        string strSQLDBVersion = "Select * from DBVersion";

        detailAdapter = new OleDbDataAdapter();
        generalAdapter = new OleDbDataAdapter();
        summaryAdapter = new OleDbDataAdapter();
        summaryDBAdapter = new OleDbDataAdapter();
        dbVersionAdapter = new OleDbDataAdapter();


        // Each adapter selects every column of one table. The command builders created next base
        // their generated commands on these queries.
        detailAdapter.SelectCommand = new OleDbCommand(strSQLDetail, resultConn);
        generalAdapter.SelectCommand = new OleDbCommand(strSQLGeneral, resultConn);
        summaryAdapter.SelectCommand = new OleDbCommand(strSQLSummary, resultConn);
        dbVersionAdapter.SelectCommand = new OleDbCommand(strSQLDBVersion, resultConn);

        if (summaryDBPath != String.Empty)
        {
            summaryDBAdapter.SelectCommand = new OleDbCommand(strSQLSummaryDB, summaryConn);
        }

        detailbuilder = new OleDbCommandBuilder(detailAdapter);
        generalbuilder = new OleDbCommandBuilder(generalAdapter);
        summarybuilder = new OleDbCommandBuilder(summaryAdapter);
        dbVersionbuilder = new OleDbCommandBuilder(dbVersionAdapter);
        if (summaryDBPath != String.Empty)
        {
            summaryDBBuilder = new OleDbCommandBuilder(summaryDBAdapter);
        }
        dataSet = new DataSet();
        // Fill the DataSet.
        detailAdapter.MissingSchemaAction = MissingSchemaAction.AddWithKey;
        generalAdapter.MissingSchemaAction = MissingSchemaAction.AddWithKey;
        summaryAdapter.MissingSchemaAction = MissingSchemaAction.AddWithKey;
        dbVersionAdapter.MissingSchemaAction = MissingSchemaAction.AddWithKey;
        // Under AddWithKey the fill also loads key and schema details, including the column
        // MaxLength values read further down.
        detailAdapter.Fill(dataSet, "DetailResults");
        generalAdapter.Fill(dataSet, "GeneralResults");
        summaryAdapter.Fill(dataSet, "TestResults");
        // In CE DBVersion table not be there
        try
        {
            // If the output file has no DBVersion table the fill throws. The table is then created
            // through resultConn and the fill is retried, and a second failure propagates.
            dbVersionAdapter.Fill(dataSet, "DBVersion");
        }
        catch (Exception ex)
        {
            excep = ex;
            Debug.WriteLine(excep.Message);
            CreateDBVersionDBTable();
            dbVersionAdapter.Fill(dataSet, "DBVersion");
        }
        if (summaryDBPath != "")
        {
            summaryDBAdapter.MissingSchemaAction = MissingSchemaAction.AddWithKey;
            
            try
            {
                // The same recovery applies to the summary file: SummaryDBResults is created after
                // the first failure and loaded again.
                summaryDBAdapter.Fill(dataSet, "SummaryDBResults");
            }
            catch(Exception)
            {
                CreateSummaryDBTable();
            	summaryDBAdapter.Fill(dataSet, "SummaryDBResults");
            }
        }

        // After this point the data lives only in dataSet until FinalizeChanges writes it back.
        resultConn.Close();
        if (summaryDBPath != String.Empty)
        {
            summaryConn.Close();
        }
        
        // Remove the primary key constraint 
        DataTableCollection dataTables = dataSet.Tables;
        detailTable = dataTables["DetailResults"];
        tempDetailTable = dataTables["DetailResults"];
        generalTable = dataTables["GeneralResults"];
        summaryTable = dataTables["TestResults"];
        dbVersionTable = dataTables["DBVersion"];
        if (summaryDBPath != String.Empty)
        {
            summaryDBTable = dataTables["SummaryDBResults"];
        }
        // When no summary table was loaded, summaryDBTable falls back to the TestResults table,
        // the same object as summaryTable. The assert flags this case in debug builds.
        if (null == summaryDBTable)
        {
            Debug.Assert(false);
            summaryDBTable = dataTables["TestResults"];
        }
        // Clearing the primary key lets rows with repeated keys be added to this in-memory table
        // without a ConstraintException.
        summaryDBTable.PrimaryKey = null;



        // Verify whether the new columns were added properly
        Debug.Assert(detailTable.Columns.Count == 10);
        Debug.Assert(generalTable.Columns.Count == 3);
        Debug.Assert(summaryTable.Columns.Count == 4);
        
        // Get the max column width for each detail table column
        detailTable_ColumnWidths = new int[9];
        // The width array uses the same indexes as the nine pipe-separated fields built by the
        // Report methods: index 0 is TableName and index 8 is PassFail. ReportDetailResultDatabase
        // passes both arrays to Module1.SetRowData.
        detailTable_ColumnWidths[0] = detailTable.Columns["TableName"].MaxLength;
        detailTable_ColumnWidths[1] = detailTable.Columns["RowKey"].MaxLength;
        detailTable_ColumnWidths[2] = detailTable.Columns["ColumnName"].MaxLength;
        detailTable_ColumnWidths[3] = detailTable.Columns["ActionType"].MaxLength;
        detailTable_ColumnWidths[4] = detailTable.Columns["BenchmarkValue"].MaxLength;
        detailTable_ColumnWidths[5] = detailTable.Columns["ResultValue"].MaxLength;
        detailTable_ColumnWidths[6] = detailTable.Columns["ActualDeviation"].MaxLength;
        detailTable_ColumnWidths[7] = detailTable.Columns["AllowableDeviation"].MaxLength;
        detailTable_ColumnWidths[8] = detailTable.Columns["PassFail"].MaxLength;

        return true;
    }
    
    /// <summary>
    /// Creates the SummaryDBResults table in the summary file, opening summaryConn first if it is
    /// closed. It returns false when the CREATE fails and true otherwise, including when the
    /// connection never reached the Open state. CreateResultDatabase ignores the result and simply
    /// retries its fill.
    /// </summary>
    private bool CreateSummaryDBTable()
    {
        string summaryDBTabCreator;
        OleDbCommand command;

        summaryDBTabCreator =
                "Create Table SummaryDBResults(TestName nvarchar(50), PassFail nvarchar(50), ResultFile nvarchar(255), BenchmarkFile nvarchar(255))";
        command = summaryConn.CreateCommand();
        command.CommandText = summaryDBTabCreator;
        if (ConnectionState.Closed == summaryConn.State)
        {
            summaryConn.Open();
        }

        if (ConnectionState.Open == summaryConn.State)
        {
            try
            {
                command.ExecuteNonQuery();
            }
            catch (Exception)
            {
                return false;
            }
        }

        return true;
    }
    
    
    /// <summary>
    /// Follows the same pattern as CreateSummaryDBTable, but uses resultConn and creates a single
    /// float Version column. CreateResultDatabase likewise ignores the result.
    /// </summary>
    private bool CreateDBVersionDBTable()
    {
        string summaryDBTabCreator;
        OleDbCommand command;

        summaryDBTabCreator = "CREATE TABLE DBVersion (Version float)";
        command = this.resultConn.CreateCommand();
        command.CommandText = summaryDBTabCreator;
        if (ConnectionState.Closed == this.resultConn.State)
        {
            resultConn.Open();
        }

        if (ConnectionState.Open == this.resultConn.State)
        {
            try
            {
                command.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// Chooses a provider by probing: it first opens the file with Jet and disposes of that probe.
    /// If the open throws an OleDbException, or the text after the last dot is longer than three
    /// characters or equals mdf in any case, it switches to the SQL Server Compact 3.5 provider
    /// with temp files in the system temp folder. Example: report.sdf uses Compact only if Jet
    /// cannot open it, while data.mdf always uses Compact. The returned connection is not opened.
    /// </summary>
    private OleDbConnection GetConnection(string dbFileName)
    {
        string connectionString = string.Format("Provider=Microsoft.Jet.OLEDB.4.0; Data Source={0};User ID=Admin;Password=;", dbFileName);
        bool connected = true;

        OleDbConnection connection = new OleDbConnection(connectionString);
        try
        {
            connection.Open();
            
        }
        catch (OleDbException )
        {
            connected = false;
        }
        connection.Dispose();
        // If the path has no dot, its last part is the whole path, so Compact is chosen whenever
        // that path is longer than three characters.
        string[] parts = dbFileName.Split(".".ToCharArray());
        if (!connected || parts[parts.Length - 1].Length > 3 || String.Compare(parts[parts.Length -1], "mdf",true) == 0)
        {
            string tempPath = Path.GetTempPath();
            connectionString = string.Format("Provider=Microsoft.SQLSERVER.CE.OLEDB.3.5;Data Source=\"{0}\";SSCE:Temp File Directory=\"{1}\";", dbFileName, tempPath);
            Trace.WriteLine(connectionString);
        }
        return new OleDbConnection(connectionString);
    }

    //************************************** METHODS *************************************
    #region Methods
    public InstrTable()
    {
        Init();
    }

    /// <summary>
    /// Keeps the caller's dictionary itself, not a copy, and adds the defaults for missing keys
    /// into it, so the caller sees them too. compareFile must already be present. noprojinfo gets
    /// no default, yet CompareTables reads it for a table named Headr. Returns the result of
    /// CreateResultDatabase.
    /// </summary>
    public bool SetDefaults(Dictionary<string, string> dbargs)
    {
        dict = dbargs;
        if (!dbargs.ContainsKey("-dstable"))
            dict.Add("-dstable", "error");

        if (!dict.ContainsKey("-dsfield"))
            dict.Add("-dsfield", "error");

        if (!dict.ContainsKey("-daction"))
            dict.Add("-daction", "compare");

        if (!dict.ContainsKey("floatmethod"))
            dict.Add("floatmethod", "percent");

        if (!dict.ContainsKey("floatdev"))
            dict.Add("floatdev", "0.1");

        if (!dict.ContainsKey("intmethod"))
            dict.Add("intmethod", "raw");

        if (!dict.ContainsKey("intdev"))
            dict.Add("intdev", "0.0");

        if (!dict.ContainsKey("onlyfail"))
            dict.Add("onlyfail", "false");

        if (!dict.ContainsKey("epsilon"))
            dict.Add("epsilon", "0.000001");

        return CreateResultDatabase();
    }


    /// <summary>
    /// Writes the in-memory tables back in a fixed order: details, general results, a new version
    /// row, test results, then the summary file if one is configured. Each call appends another
    /// version row holding 100001. An OleDbException stops the remaining writes and is only logged;
    /// other exceptions propagate.
    /// </summary>
    public void FinalizeChanges()
    {
        
        DataRow rdr;
        OleDbException excep = null;
        try
        {
            // Update each value in each column in each row (update db with new values)
            Module1.UpdateTablesEx(resultConn, detailTable, detailAdapter);
            Module1.UpdateTablesEx(resultConn, generalTable, generalAdapter);
            string ver = string.Format("{0}", 100001);
            rdr = dbVersionTable.NewRow();
            rdr["Version"] = ver;
            dbVersionTable.Rows.Add(rdr);
            Module1.UpdateTablesEx(resultConn, dbVersionTable, dbVersionAdapter);
            Module1.UpdateTablesEx(resultConn, summaryTable, summaryAdapter);
            if (summaryDBPath != String.Empty)
            {
                Module1.UpdateTablesEx(summaryConn, summaryDBTable, summaryDBAdapter);
            }
        }
        catch (OleDbException ex)
        {
            excep = ex;
            Debug.WriteLine(excep.Message);
        }
    }

    /// <summary>
    /// Stores the flag read by CreateResultDatabase. That method runs inside SetDefaults, so the
    /// flag must be set before that call to be seen there.
    /// </summary>
    public void SetSqlCE(bool sqlCE)
    {
        bSqlCE = sqlCE;
    }

    // ********************************* PROCESSING ********************************************
    public bool MustCompareTable(string tabName)
    {
        // Only a table-level rule counts here, meaning a row whose FieldName is null, blank or
        // "-". The first such row for the table decides, and an Action of exactly S or Skip after
        // trimming returns false. Without a table-level rule the table is compared, unless dict
        // contains the -skipUnspecifiedTables key, whatever its value. Example: with that key
        // present, a table whose only rules name fields returns false.
        bool tableFound = false;

        bool retVal = true;

        if (tabName == "IBus")
        {
            Trace.WriteLine(string.Format("found: {0}", tabName));
        }

        // With an empty instruction table the search is skipped, so the result then depends only
        // on -skipUnspecifiedTables.
        if (instrTable.Rows.Count > 0)
        {
            string nextfilter = string.Format("{0} = '{1}'", "TableName", EscapeColumnName(tabName));
            DataRow[] possibles = instrTable.Select(nextfilter);
            string act;

            for (int p = 0; p < possibles.Length; p++)
            {
                DataRow possible = possibles[p];
                string match = (string)possible["TableName"];
                match = match.Trim();
                // Rechecks the name returned by the Select filter after trimming, ignoring case.
                if (tabName.Equals(match, StringComparison.InvariantCultureIgnoreCase))
                {
                    string str = possible["FieldName"] as string;
                    if (str == null || str.Trim() == "-" || str.Trim() == string.Empty)
                    {
                        tableFound = true;
                        act = (string)possible["Action"];
                        act = act.Trim();
                        if (string.Equals("S", act) || string.Equals("Skip", act))
                        {
                            retVal = false;
                        }
                        break;
                    }
                }
            }
       }

       if (dict.ContainsKey("-skipUnspecifiedTables"))
       {
            retVal = tableFound ? retVal : false;
       }
        return retVal;
    }

    /// <summary>
    /// Upgrades the Comparator table to version 1 when allowed, and reports whether it is at
    /// version 1. It returns false when no Comparator table is listed. When VersionInfo is absent
    /// the version counts as 0. Then, if canChange is true, the method creates VersionInfo, adds a
    /// float CompEpsilon column to Comparator and records version 1. A failure in any of those
    /// statements is traced and leaves the result false, as does any version other than 1.
    /// </summary>
    public bool CheckInstructionTableVersion(SortedList<string, string> tables, OleDbConnection instrConn, bool canChange)
    {
        string strQuery;
        OleDbCommand command;
        int instrTabVersion;
        bool retval = false;
        if (tables.ContainsKey("Comparator"))
        {
            instrTabVersion = 0;
            if (tables.ContainsKey("VersionInfo"))
            {
                // The scalar is cast directly to int, so VerNum must come back as an Int32.
                instrTabVersion = (int)(new OleDbCommand("Select VerNum from VersionInfo where ItemName = 'Comparator'", instrConn).ExecuteScalar());
            }

            if (canChange && 0 == instrTabVersion)
            {
                strQuery = "CREATE TABLE VersionInfo ( ItemName nvarchar(25), VerNum INT)";
                try
                {
                    command = new OleDbCommand(strQuery, instrConn);

                    command.ExecuteNonQuery();
                    strQuery = string.Format("ALTER TABLE Comparator ADD {0} float", "CompEpsilon");
                    command = new OleDbCommand(strQuery, instrConn);

                    command.ExecuteNonQuery();
                    strQuery = "INSERT INTO VersionInfo (ItemName, VerNum) VALUES ('Comparator', 1)";
                    command = new OleDbCommand(strQuery, instrConn);

                    command.ExecuteNonQuery();
                    instrTabVersion = 1;
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(string.Format("Error updating instruction database: {0}\nCommand='{1}'\n", ex.Message, strQuery));
                    retval = false;
                }
            }
            retval = 1 == instrTabVersion ? true : retval;
        }
        return retval;
    }

    /// <summary>
    /// For tests it builds a small built-in rule set. Otherwise it appends every Comparator row to
    /// instrTable and returns false when tables does not list Comparator. When LookupTable is also
    /// listed, each InputName/OutputName pair is added to lookup, and an InputName repeated in any
    /// letter case makes Dictionary.Add throw. A second call appends the rules to instrTable again.
    /// </summary>
    public bool FillInstructionTable(bool forTest, SortedList<string, string> tables, OleDbConnection instrConn)
    {
        string strQuery;
        bool retVal = true;
        if (forTest)
        {
            FillInstructionTableForTest();
        }
        else
        {
            //import data from comparator
            strQuery = "Select * from Comparator";
            if (tables.Count > 0 && tables.ContainsKey("Comparator"))
            {
                OleDbDataAdapter adapter = new OleDbDataAdapter(strQuery, instrConn);
                adapter.Fill(instrTable);

                retVal = true;
            }
            else
            {
                System.Console.WriteLine("Invalid comparator table");
                retVal = false;
            }

            if (tables.Count > 1 && tables.ContainsKey("LookupTable"))
            {
                strQuery = "Select * from LookupTable";
                OleDbDataAdapter adapter = new OleDbDataAdapter(strQuery, instrConn);
                DataTable table = new DataTable();
                adapter.Fill(table);
                foreach (DataRow row in table.Rows)
                {
                    string key, value;
                    Object input = row["InputName"];
                    Object output = row["OutputName"];
                    key = Convert.ToString(input);
                    value = Convert.ToString(output);
                    lookup.Add(key, value);
                }
            }
        }

        return retVal;

    }

    /// <summary>
    /// Compares one table with its benchmark and returns 0 for pass or 1 for fail. After clearing
    /// the caches it stops early with 0, logging through ReportTableNotCompared, in three cases: a
    /// table left out under the list action, one excluded by a skip rule, or a Headr table when
    /// noprojinfo is "true". A NOSORT key list hands the work to CompareTablesRowForRow. Otherwise
    /// both tables are merged, sorted by key and walked in adjacent pairs.
    /// </summary>
    public int CompareTables(DataTable currentTable, DataTable bmTable)
    {
        string sortStr;
        int i;
        DataColumn[] keys;
        string SortCols;
        DataView view;
        DataTable mergedTable;

        int j;
        string colName;

        int compareResult = 1;
        int resultSub = 0;
        DataColumn[] savePrimaryKey;
        DataRowView view2;
        DataRowView view1;

        DataColumn[] emptyCols = new DataColumn[0];

        String tableName;

        // Clean the cache, so that we are looking the instruction DB from scratch
        epsilonByColumn.Clear();
        floatVarianceByColumn.Clear();
        intVarianceByColumn.Clear();
        actionByColumn.Clear();
        intMethodByColumn.Clear();
        floatMethodByColumn.Clear();
        skippedByColumn.Clear();

        tableName = currentTable.TableName;
        // Under the list action only tables that have a non-skip rule are compared. Code 6 here is
        // labelled "(Not listed)" in GeneralResults, while code 4 below becomes "(Skipped)" and
        // code 9 becomes "(Project Info Skipped)".
        if (dict["-daction"] == "list" && !IsTableListed(tableName))
        {
            ReportTableNotCompared(tableName, 0, 6);
            return 0;
        }


        else if (!MustCompareTable(tableName))
        {
            ReportTableNotCompared(tableName, 0, 4);
            return 0;
        }

        else if (tableName == "Headr" && dict["noprojinfo"] == "true")
        {
            ReportTableNotCompared(tableName, 0, 9);
            return 0;
        }


        // NOSORT bypasses the merge. The two default views are walked in their current order, and
        // the DoOrderBy keys are used only to match rows.
        bool noSort = false;
        keys = GetKeysFromInstrTable(currentTable, ref noSort);
        if (noSort)
        {
            return CompareTablesRowForRow(currentTable, bmTable, keys);
        }

        // Rows of currentTable are flagged true and rows of bmTable false, and both caller tables
        // keep the new column. Their primary keys are then cleared so the merge cannot fold rows
        // that share a key into one row. currentTable's saved key serves later only as a fallback.
        // Passing the same DataTable object to a second call makes the column add throw, because
        // Benchmark already exists.
        AddColumnToTable(ref currentTable, true);
        AddColumnToTable(ref bmTable, false);

        savePrimaryKey = currentTable.PrimaryKey;
        currentTable.PrimaryKey = emptyCols;
        bmTable.PrimaryKey = emptyCols;

        // Merge them into one table
        mergedTable = currentTable.Copy();
        mergedTable.CaseSensitive = true; // This was needed for expected images of compare outputs to pass more test harness generated databases.
        try
        {
            mergedTable.Merge(bmTable, true, MissingSchemaAction.Add);
        }
        catch (Exception ex)
        {
            string mergeMessage = ex.Message;
            Trace.WriteLine(String.Format("Merge error: {0}", mergeMessage));
        }


        // A merge failure was only traced. In debug builds this assert checks that every row of
        // both tables reached the merged copy.
        Debug.Assert(currentTable.Rows.Count + bmTable.Rows.Count == mergedTable.Rows.Count);

        // The table's own primary key is used only when the instruction database specifies no keys
        if (keys.GetLength(0) <= 0 && savePrimaryKey.GetLength(0) > 0)
        {
            keys = savePrimaryKey;
        }

        // Keys fall back in order: DoOrderBy columns, then currentTable's own primary key, then
        // GetBestGuessKeys. With none, the table is reported with code 5, labelled "FAIL (No
        // Unique Keys)", and the method returns 1.
        if (keys.GetLength(0) <= 0)
        {
            keys = GetBestGuessKeys(currentTable, bmTable);
        }


        if (keys.GetLength(0) <= 0)
        {
            ReportTableNotCompared(currentTable.TableName, compareResult, 5);
            return compareResult;
        }

        // Sort the records by their primary keys
        view = mergedTable.DefaultView;
        // GetSortCols joins the key names with ", ", and " ASC" is appended once. For example,
        // keys Id and Name give "Id, Name ASC", which DataView sorts ascending on both columns.
        // The suffix is removed again so GetKeyValues can split SortCols into column names.
        SortCols = GetSortCols(keys);
        SortCols = SortCols + " ASC";

        view.Sort = SortCols;

        SortCols = SortCols.Replace(" ASC", string.Empty);


        // An empty merged view, meaning neither table has rows, counts as a pass and is reported
        // with code 8, labelled "(No Records)".
        if (view.Count <= 0)
        {
            ReportTableNotCompared(currentTable.TableName, 0, 8);
            return 0;
        }

        // Start printing the comparison headers
        PrintHeader();

    
        // Start going through all the records
        for (i = 0; i < view.Count - 1; i++)
        {
            // After sorting by key, rows with equal keys are adjacent, so each step looks only at
            // rows i and i+1.
            view1 = view[i];
            view2 = view[i + 1];

            bool bench_1 = (bool)view1["Benchmark"];
            bool bench_2 = (bool)view2["Benchmark"];
            sortStr = GetKeyValues(view1, SortCols);


            // A pair is compared only when the two rows come from different tables and their keys
            // are equal. Otherwise row i is reported as unmatched, except that under a table-level
            // snr action a row flagged false followed by one flagged true is passed over without a
            // report. Example: with key A only in currentTable and key B in both, A is reported
            // unmatched at i = 0 and the two B rows are compared at i = 1.
            if (bench_1 != bench_2 && AreKeysEqual(view1, view2, keys))
            {
                // The swap makes view1 the row from currentTable (flag true), and CompareValues
                // receives that row as its first row.
                if (!bench_1)
                {
                    DataRowView r;

                    r = view1;
                    view1 = view2;
                    view2 = r;
                }

                // Go through all the columns (except the "Benchmark" column) comparing each value
                for (j = 0; j < mergedTable.Columns.Count; j++)
                {
                    colName = mergedTable.Columns[j].ColumnName;
                    if (colName != "Benchmark")
                    {
                        // Skip rules are looked up per column. Skipped columns are still logged
                        // with the action text skip.
                        if (IsColumnSkipped(tableName, colName))
                        {
                            ReportColumnSkipped(sortStr, tableName, colName, "skip");
                        }
                        else
                        {
                            // Result codes are combined with OR, e.g. a missing column (4) and a
                            // failing column (1) give 5.
                            resultSub = resultSub | CompareValues(sortStr, view1, view2, tableName, colName);
                        }
                    }
                }

                i++; // Skip the next row (already compared it)
            }
            else if (GetColAction(tableName, "")=="snr" && bench_1==false && bench_2==true )
	        {
	        }
	        else
            {
                // Report that there was no comparable
                resultSub = resultSub | ReportRowNotCompared(sortStr, tableName, bench_1);

                // If i is at the end, report the last row which wasn't  compared
                if (i == view.Count - 2)
                {
                    // When the unmatched row i is second to last, row i+1 has no later partner, so
                    // it is reported here as well.
                    string sortStr2 = GetKeyValues(view2, SortCols);
                    resultSub = resultSub | ReportRowNotCompared(sortStr2, tableName, bench_2);
                }
            }
        }

        // Only bit 0 of the combined codes decides the result. Code 4 alone, from a missing column
        // or a warn-level unmatched row, gives 1 & 4 = 0, a pass, while 5 gives 1.
        compareResult = compareResult & resultSub;

        // The same 0 or 1 is passed as both arguments, so the GeneralResults row gets a plain Pass
        // or FAIL label without a suffix.
        ReportGeneralResultDatabase(tableName, compareResult, compareResult);



        return compareResult;
    }

    /// <summary>
    /// Walks both default views in their existing order with one cursor each, pairing rows whose
    /// keys match and looking one row ahead on either side to resync after an extra row. Example
    /// with current keys 1,2,3 and benchmark keys 1,3: the two rows with key 1 are compared,
    /// current row 2 is reported unmatched because row 3 matches the benchmark row, and then the
    /// rows with key 3 are compared. Leftover rows on either side are reported after the loop.
    /// </summary>
    public int CompareTablesRowForRow(DataTable currentTable, DataTable bmTable, DataColumn[] keys)
    {
        int compareResult = 0;
        int currentTableIndex;
        int bmTableIndex;
        //
        currentTableIndex = 0;
        bmTableIndex = 0;
        string tableName = currentTable.TableName;
        string SortCols;
        int ct;
        int bm;
        DataView currentView = currentTable.DefaultView;
        DataView bmView = bmTable.DefaultView;
        SortCols = GetSortCols(keys);
        string keyValue;

        // If currentTable is empty the pairing loop is skipped, and the trailing loop reports
        // every benchmark row as unmatched.
        if (currentView.Count > 0)
        {
            // ct and bm point one row past the two cursors; they are the lookahead rows tried when
            // the keys differ.
            ct = 1;
            bm = 1;
            while (bmTableIndex < bmView.Count)
            {
                DataRowView currentRow = currentView[currentTableIndex];
                DataRowView bmRow = bmView[bmTableIndex];
                if (AreKeysEqual(currentRow, bmRow, keys))
                {
                    string sortStr = GetKeyValues(currentRow, SortCols);
                    for (int j = 0; j < currentTable.Columns.Count; j++)
                    {
                        string colName = currentTable.Columns[j].ColumnName;
                        if (IsColumnSkipped(tableName, colName))
                        {
                            ReportColumnSkipped(sortStr, tableName, colName, "skip");
                        }
                        else
                        {
                            compareResult = compareResult | CompareValues(sortStr, currentRow, bmRow, tableName, colName);
                        }
                    }
                    currentTableIndex++;
                    ct = currentTableIndex + 1;
                    bmTableIndex++;
                    bm = bmTableIndex + 1;


                }
                else
                {
                    // Resync is tried in order: first assume currentTable has an extra row, then
                    // that bmTable has one, and otherwise report both rows as unmatched and
                    // advance both cursors.
                    if (ct < currentView.Count && AreKeysEqual(currentView[ct], bmRow, keys))
                    {
                        keyValue = GetKeyValues(currentRow, SortCols);
                        compareResult = compareResult | ReportRowNotCompared(keyValue, tableName, true);
                        currentTableIndex++;
                        ct = currentTableIndex + 1;
                    }
                    else if (bm < bmView.Count && AreKeysEqual(currentRow, bmView[bm], keys))
                    {
                        keyValue = GetKeyValues(bmRow, SortCols);
                        compareResult = compareResult | ReportRowNotCompared(keyValue, tableName, false);
                        bmTableIndex++;
                        bm = bmTableIndex + 1;
                    }
                    else
                    {
                        keyValue = GetKeyValues(currentRow, SortCols);
                        compareResult = compareResult | ReportRowNotCompared(keyValue, tableName, true);
                        keyValue = GetKeyValues(bmRow, SortCols);
                        compareResult = compareResult | ReportRowNotCompared(keyValue, tableName, false);
                        currentTableIndex++;
                        ct = currentTableIndex + 1;
                        bmTableIndex++;
                        bm = bmTableIndex + 1;

                    }
                }
                // The loop stops once currentTable is used up, and the remaining benchmark rows
                // fall to the loop after it.
                if (currentTableIndex >= currentView.Count)
                {
                    break;
                }
            }
        }
        while (currentTableIndex < currentView.Count)
        {
            DataRowView row = currentView[currentTableIndex];
            string SortStr = GetKeyValues(row, SortCols);
            compareResult = compareResult | ReportRowNotCompared(SortStr, tableName, true);
            currentTableIndex++;
        }

        while (bmTableIndex < bmView.Count)
        {
            DataRowView row = bmView[bmTableIndex];
            string SortStr = GetKeyValues(row, SortCols);
            compareResult = compareResult | ReportRowNotCompared(SortStr, tableName, false);
            bmTableIndex++;
        }
        // Masks to bit 0 as CompareTables does, so warn-level codes of 4 on their own still pass.
        compareResult = (compareResult & 1);
        ReportGeneralResultDatabase(tableName, compareResult, compareResult);
        return compareResult;
    }

    /// <summary>
    /// Reads the DoOrderBy text of the first rule for this table that has a non-empty DoOrderBy.
    /// Names are split on commas and spaces and blanks are ignored; NOSORT sets noSort, and names
    /// missing from the table are traced and dropped. Example: "Id, Name NOSORT" gives keys Id and
    /// Name with noSort true. The returned columns are new, unattached objects carrying only a name
    /// and type, and GetSortCols uses only their names. Without a matching rule it returns an empty
    /// array and leaves noSort unchanged.
    /// </summary>
    public DataColumn[] GetKeysFromInstrTable(DataTable bmTable, ref bool noSort)
    {
        DataColumn[] keys = new DataColumn[0];
        string[] desiredsKeys;
        char[] splits = { ',', ' ' };


        string tabName = bmTable.TableName;
        string tabFilter;
        tabFilter = string.Format("{0} = '{1}' AND {2} <> ''", "TableName", EscapeColumnName(tabName), "DoOrderBy");
        DataRow[] possibles = instrTable.Select(tabFilter);
        if (possibles.GetLength(0) < 1)
        {
            return keys;
        }
        string keyStrings = Module1.SafeConvert_string(possibles[0]["DoOrderBy"]);
        desiredsKeys = keyStrings.Split(splits);
        Queue<DataColumn> workingKeys = new Queue<DataColumn>(0);
        for (int i = 0; i < desiredsKeys.Length; i++)
        {
            string key = desiredsKeys[i];
            if (key == string.Empty)
            {
                continue;
            }
            if (key == "NOSORT")
            {
                noSort = true;
                continue;
            }
            if (bmTable.Columns.Contains(key))
            {
                Type type = bmTable.Columns[key].DataType;
                DataColumn workingkey = new DataColumn(key, type);
                workingKeys.Enqueue(workingkey);
            }
            else
            {
                Trace.WriteLine(string.Format("The column '{0}' doesn't exist in the table '{1}'", key, bmTable.TableName));
            }
        }
        Array.Resize<DataColumn>(ref keys, workingKeys.Count);
        int count = workingKeys.Count;
        for (int i = 0; i < count; i++)
        {
            keys[i] = workingKeys.Dequeue();
        }
        return keys;
    }

    /// <summary>
    /// Collects the string columns of its first argument that no rule skips, up to ten of them, and
    /// tries column subsets encoded as bit masks counting up from 1. Each mask picks columns by
    /// position in both tables. The tables' original primary keys are put back before the method
    /// returns.
    /// </summary>
    public DataColumn[] GetBestGuessKeys(DataTable bmTable, DataTable curTable)
    {
        DataColumnCollection bmCols;

        double rowCount;

        UInt32 keyPowerLimit;
        UInt32 keyPowerSet;

        int i;

        UInt32 keyPower;
        UInt32 ctr;

        bool foundKey;

        int colCount;

        DataColumn oldcol;
        DataRowCollection rows;
        DataColumn[] keys = null;
        DataColumn[] bmTablePK;
        DataColumn[] curTablePK;
        ArrayList columns;
        DataColumnCollection currentCols;
        DataColumn[] bestKey = null;
        rows = bmTable.Rows;
        rowCount = rows.Count;
        for (i = 0; i < rowCount; i++)
        {
            object[] objArr = rows[i].ItemArray;
        }


        bmCols = bmTable.Columns;
        currentCols = curTable.Columns;
        columns = new ArrayList();


        for (colCount = 0; colCount < bmCols.Count; colCount++)
        {
            oldcol = bmCols[colCount];
            if (oldcol.DataType == Type.GetType("System.String") && !IsColumnSkipped(bmTable.TableName, oldcol.ColumnName))
            {
                columns.Add(oldcol.ColumnName);
            }
        }


        // Three eligible columns, for example, give keyPowerLimit 3 and keyPowerSet 8, so masks 1
        // to 7 are available.
        keyPowerLimit = (UInt32)Math.Min(columns.Count, 10);
        keyPowerSet = (UInt32)1 << (int)keyPowerLimit;

        // Get the primary keys (if any) and save them to restore later
        bmTablePK = bmTable.PrimaryKey;
        curTablePK = curTable.PrimaryKey;

        bestKey = new DataColumn[0];
        keys = new DataColumn[0];

        foundKey = false;

        for (keyPower = 1; !foundKey && keyPower < keyPowerSet; keyPower++)
        {
            colCount = 0;
            // Counts the set bits of the mask, e.g. mask 5 (binary 101) gives two columns.
            for (UInt32 powCalculator = keyPower; powCalculator > 0; powCalculator = powCalculator >> 1)
            {
                if ((powCalculator & 1) != 0)
                {
                    colCount++;
                }
            }
            Debug.Assert(colCount > 0);

            Array.Resize<DataColumn>(ref bestKey, colCount);
            Array.Resize<DataColumn>(ref keys, colCount);

            ctr = 0;
            UInt32 colIndex = 0;
            // Bit k selects the column at position k in each table, so mask 5 picks positions 0
            // and 2.
            for (UInt32 keyCalculator = keyPower; keyCalculator > 0; keyCalculator = keyCalculator >> 1)
            {
                if ((keyCalculator & 1) != 0)
                {
                    bestKey[ctr] = bmCols[(int)colIndex];
                    keys[ctr] = currentCols[(int)colIndex];
                    ctr++;
                }
                colIndex++;
            }
            Debug.Assert(ctr == colCount);

            try
            {
                foundKey = true;
            }
            catch (Exception)
            {
                foundKey = false;
            }
        }

        bmTable.PrimaryKey = bmTablePK;
        curTable.PrimaryKey = curTablePK;
        // If no key was found the result is emptied, and CompareTables then reports code 5.
        if (!foundKey)
        {
            Array.Resize<DataColumn>(ref bestKey, 0);
        }

        return bestKey;
    }

    /// <summary>
    /// Joins key names with ", ", e.g. "Id, Name". With no keys it returns null, not an empty
    /// string; GetKeyValues treats null the same as empty.
    /// </summary>
    public string GetSortCols(DataColumn[] keys)
    {
        string SortCols = null;
        for (int i = 0; i < keys.GetLength(0); i++)
        {
            if (i > 0)
            {
                SortCols = SortCols + ", ";
            }

            SortCols = SortCols + keys[i].ColumnName;
        }

        return SortCols;
    }


    /// <summary>
    /// True when the table has at least one rule, table-level or per field, whose Action is neither
    /// Skip nor S.
    /// </summary>
    public bool IsTableListed(string tableName)
    {
        tableName = EscapeColumnName(tableName);
        string strFilter = string.Format("{0} = '{1}' AND ({2} <> 'Skip' AND {2} <> 'S')", "TableName", tableName, "Action");
        return instrTable.Select(strFilter).GetLength(0) > 0;
    }



    /// <summary>
    /// Cached per column name. On a cache miss it looks for a rule naming this table and this
    /// column exactly with Action Skip or S. Unlike GetRowsForCondition it does not fall back to
    /// rules with a blank table or field, so a table-level skip rule does not mark the table's
    /// columns as skipped.
    /// </summary>
    public bool IsColumnSkipped(string tableName, string colName)
    {
        if (skippedByColumn.ContainsKey(colName))
        {
            return skippedByColumn[colName];
        }
        else
        {
            tableName = EscapeColumnName(tableName);
            string colname = EscapeColumnName(colName);
            string strFilter = string.Format(
                "{0} = '{1}' AND {2} = '{3}' AND ({4} = 'Skip' OR {4} = 'S')",
                new object[] { "TableName", tableName, "FieldName", colname, "Action" });

            bool skipped = (instrTable.Select(strFilter).GetLength(0) > 0) ? true : false;
            skippedByColumn[colName] = skipped;
            return skipped;
        }
    }


    /// <summary>
    /// Compares one cell of the first row with the same column of the second. It returns 0 for
    /// pass, 1 for fail, 4 when skipped, or another code passed through, such as -1 for an unknown
    /// numeric method. The pair of cell types chooses the path (strings, Int16/Int32,
    /// Single/Double/Decimal or Boolean), and each path reports through its own Report method
    /// before the codes are normalised at the end.
    /// </summary>
    public int CompareValues(string sortStr, DataRowView bmRowView, DataRowView newRowView, string tableName, string colName)
    {
        double actualVar;
        int retval;
        String action;
        object value1 = bmRowView[colName];

        // A column missing from the second row's table is reported with the action text csn and
        // yields 4.
        object value2 = newRowView.Row.Table.Columns.Contains(colName) ? newRowView[colName] : null;

        if (value2 == null)
        {
            ReportColumnSkipped(sortStr, tableName, colName, "csn");
            Trace.WriteLine(string.Format("Column name {0} in table {1} was not found in new report but was found in benchmark", colName, tableName));
            return 4;
        }
        // When the second value is DBNull, the method tries an alternative column whose name has
        // quote characters replaced, e.g. a column A'B is looked up as ApB. If that value is still
        // DBNull, the cell is reported as csn and the method returns 4.
        if (value2.GetType() == Type.GetType("System.DBNull"))
        {
            string mofColumn = colName;
            // replace no valid champ names in Champ.
            if (colName.Contains(""))
            {
                mofColumn = colName.Replace("\"", "pp");
            }
            if (colName.Contains("'"))
            {
                mofColumn = colName.Replace("'", "p");
            }
            if (newRowView.Row.Table.Columns.Contains(mofColumn))
            {
                value2 = newRowView[mofColumn];
            }
            if (value2.GetType() == Type.GetType("System.DBNull"))
            {
                // Skipped becuase of null value.
                ReportColumnSkipped(sortStr, tableName, colName, "csn");
                Trace.WriteLine(string.Format("Column name {0} was not found in new report but was found in benchmark", colName));
                return 4;
            }
        }

        // The action comes from the rules or from -daction and is lower-cased. list is treated as
        // compare for cell checks.
        action = GetColAction(tableName, colName);

        action = action.ToLower();
        if (action == "list")
        {
            action = "compare";
        }

        // method stays empty for strings and booleans, where no tolerance applies.
        String method = string.Empty;
        // Determine which type of comparing to do



        if (value1.GetType() == Type.GetType("System.String") && value2.GetType() == Type.GetType("System.String"))
        {
            string str1;
            string str2;


            str1 = Convert.ToString(value1);
            str2 = Convert.ToString(value2);



            // Trim any leading or trailing whitespace
            str1 = str1.Trim();
            str2 = str2.Trim();

            // Compare the strings
            retval = string.Compare(str1, str2, false) == 0 ? 0 : 1;
            ReportStringResult(sortStr, tableName, colName, str1, str2, action, retval);
        }
        else if (((value1.GetType() == Type.GetType("System.Int16")) || (value1.GetType() == Type.GetType("System.Int32"))) && ((value2.GetType() == Type.GetType("System.Int16")) || (value2.GetType() == Type.GetType("System.Int32"))))
        {
            int int1;
            int int2;
            double variance;

            // Only Int16 and Int32 values on both sides use the integer rules. An integer facing a
            // floating value, or an Int64, falls through to the incomparable-types report.
            method = GetIntColMethod(tableName, colName);
            method = method.ToLower();
            int1 = Convert.ToInt32(value1);
            int2 = Convert.ToInt32(value2);

            variance = GetIntVarianceValue(tableName, colName);
            actualVar = 0.0;
            retval = CompareIntValues(int1, int2, method, variance, action, ref actualVar);
            ReportIntResult(sortStr, tableName, colName, int1, int2, method, actualVar, variance, action, retval);
        }
        else if (((value1.GetType() == Type.GetType("System.Single")) || 
            (value1.GetType() == Type.GetType("System.Double")) || 
            (value1.GetType() == Type.GetType("System.Decimal"))) && 
            (((value2.GetType() == Type.GetType("System.Single"))
            || (value2.GetType() == Type.GetType("System.Double")) ||
            (value2.GetType() == Type.GetType("System.Decimal")))))
        {
            method = GetFloatColMethod(tableName, colName);
            method = method.ToLower();

            double dval1;
            double dval2;
            dval1 = Convert.ToDouble(value1);
            dval2 = Convert.ToDouble(value2);

            double variance = GetFloatVarianceValue(tableName, colName);
            actualVar = 0.0;

            // When both values are closer to zero than epsilon, the cell passes without a variance
            // check. For example, with epsilon 0.000001 the values 0.0000003 and -0.0000005 give
            // 0. An epsilon of -1 from a failed parse turns this off.
            double epsilon = DefEpsilon(tableName, colName);
            if (Math.Abs(dval1) < epsilon && Math.Abs(dval2) < epsilon)
            {
                retval = 0;
            }
            else
            {
                retval = CompareFloatValues(dval1, dval2, method, variance, action, ref actualVar);
            }

            ReportFloatResult(sortStr, tableName, colName, dval1, dval2, method, actualVar, variance, action, retval);
        }
        else if (value1.GetType() == Type.GetType("System.Boolean") && value2.GetType() == Type.GetType("System.Boolean"))
        {
            bool bval1;
            bool bval2;

            bval1 = Convert.ToBoolean(value1);
            bval2 = Convert.ToBoolean(value2);

            // CompareTo returns 0 for equal values and a nonzero value otherwise.
            retval = bval1.CompareTo(bval2);
            ReportBoolResult(sortStr, tableName, colName, bval1, bval2, method, action, retval);
        }
        else
        {
            // compare nil to nil values
            if (value1.GetType() == Type.GetType("System.DBNull") && action == "csn")
            {
                ReportColumnSkipped(sortStr, tableName, colName, action);
                return 4;
            }

            // Added compare Action techtest04 report - FREQ8.6 produce NULL values in on line bm
            if (value1.GetType() == Type.GetType("System.DBNull") && action == "snr")
            {
                ReportColumnSkipped(sortStr, tableName, colName, action);
                return 0;
            }

            // Every other type mix, including a DBNull first value under actions other than csn
            // and snr, is reported as incomparable. That report returns 1, 4 or 0 depending on
            // -dsfield.
            retval = ReportTypesNotComparable(sortStr, tableName, colName, value1, value2);
        }

        // Normalisation: under snr any nonzero code becomes a pass, the tolerance codes 2 (raw)
        // and 3 (percent) become 1, and under a "different" action an equal value becomes 1. The
        // Report calls above already received the code before this step.
        if (retval != 0 && action == "snr")
        {
            retval = 0;
        }
        else if (retval == 2 || retval == 3)
        {
            retval = 1;
        }
        else if (retval == 0 && action.Contains("different"))
        {
            retval = 1;
        }

        return retval;

    }

    /// <summary>
    /// Returns 0 within tolerance, 2 when the raw difference is too large, 3 when the percent
    /// difference is too large, and -1 for a method other than raw or percent. actualVar receives
    /// the measured deviation. Equal values return 0 before the method is checked, so an unknown
    /// method only shows up when the values differ.
    /// </summary>
    public int CompareIntValues(int val1, int val2, string method, double variance, 
        string action, ref double actualVar)
    {
        if (object.Equals(val1, val2))
        {
            actualVar = 0.0;
            return 0;
        }

        if (method == "raw")
        {
            int diff = Math.Abs(val1 - val2);
            actualVar = (double)diff;
            if (val1 != val2)
            {
                // The raw limit is the variance rounded half up to an int, and reaching it fails.
                // Variance 2.4 gives a limit of 2, so a difference of 2 fails and 1 passes; the
                // default 0.0 fails any difference.
                if (diff >= (int)(variance + 0.5))
                {
                    return 2;
                }
            }
        }
        else if (method == "percent")
        {
            // The percentage is relative to the first value. For example, 200 and 190 give 5,
            // which fails a variance of 5 because reaching the limit fails. With a first value of
            // 0 the double division gives Infinity, which fails any finite variance.
            double percent = Math.Abs((double)(val1 - val2) / (double)(val1) * 100);
            actualVar = percent;
            if (!(val1 == val2))
            {
                if (percent >= variance)
                {
                    return 3;
                }
            }
        }
        else
        {
            return -1;
        }
        return 0;
    }

    /// <summary>
    /// Returns the same codes as CompareIntValues. Raw and percent fail once the deviation reaches
    /// the variance, so a difference exactly equal to it fails. The percentage is relative to val1:
    /// 100 and 100.05 give 0.05 and pass the default 0.1, while 100 and 100.2 give 0.2 and fail.
    /// </summary>
    public int CompareFloatValues(double val1, double val2, string method, double variance, 
            string action, ref double actualVar)
    {

        if (object.Equals(val1, val2))
        {
            actualVar = 0.0;
            return 0;
        }

        if (method == "raw")
        {
            double diff = Math.Abs(val1 - val2);
            actualVar = diff;
            if (!(diff < variance))
            {
                return 2;
            }
        }
        else if (method == "percent")
        {


            double percent = Math.Abs((val1 - val2) / val1) * 100;
            actualVar = percent;
            if (!(percent < variance))
            {
                return 3;
            }
        }
        else
        {
            return -1;
        }
        return 0;
    }

    /// <summary>
    /// Parses intdev from the settings, and a missing key or unparsable text yields -1.0. As a raw
    /// variance, -1 gives a limit of (int)(-0.5) = 0, so any difference fails.
    /// </summary>
    public double DefIntDeviation()
    {
        double deviation;

        try
        {
            deviation = Convert.ToDouble(dict["intdev"]);

        }
        catch (Exception)
        {
            deviation = -1.0;
        }

        return deviation;
    }

    /// <summary>
    /// Parses floatdev the same way. A result of -1.0 fails any nonzero deviation, because an
    /// absolute deviation is never below a negative variance.
    /// </summary>
    public double DefFloatDeviation()
    {
        double deviation;

        try
        {
            deviation = Convert.ToDouble(dict["floatdev"]);

        }
        catch (Exception)
        {
            deviation = -1.0;
        }

        return deviation;
    }

    /// <summary>
    /// Cached per column. On a miss it takes the first CompEpsilon found through the
    /// GetRowsForCondition fallback chain, converted via Single precision. If no rule has one it
    /// parses the epsilon setting with double.TryParse, and if that fails it uses -1.
    /// </summary>
    public double DefEpsilon(String tableName, String colName)
    {
        double epsilon = -1;

        if (epsilonByColumn.ContainsKey(colName))
        {
            epsilon = epsilonByColumn[colName];
        }
        else
        {
            string strFilter = string.Format("{0} >= '0.0'", "CompEpsilon");
            DataRow[] rows = GetRowsForCondition(tableName, colName, strFilter);
            if (rows.GetLength(0) > 0)
            {
                epsilon = Convert.ToSingle(rows[0]["CompEpsilon"]);
            }
            else
            if (!Double.TryParse(dict["epsilon"], out epsilon))
            {
                epsilon = -1.0;
            }

            epsilonByColumn[colName] = epsilon;
        }

        return epsilon;
    }

    /// <summary>
    /// Returns -daction. The catch only matters before SetDefaults has supplied its default.
    /// </summary>
    public string DefaultAction()
    {
        string result;

        try
        {
            result = dict["-daction"];

        }
        catch (Exception)
        {

            result = string.Empty;
        }

        return result;
    }

    /// <summary>
    /// Works like DefaultAction for intmethod. An empty method makes CompareIntValues return -1
    /// whenever the two values differ.
    /// </summary>
    public string DefIntMethod()
    {
        string meth;
        try
        {
            meth = dict["intmethod"];

        }
        catch (Exception)
        {
            meth = string.Empty;
        }

        return meth;
    }

    /// <summary>
    /// Works like DefIntMethod for floatmethod, with the same -1 outcome in CompareFloatValues.
    /// </summary>
    public string DefFloatMethod()
    {
        string meth;
        try
        {
            meth = dict["floatmethod"];

        }
        catch (Exception)
        {
            meth = string.Empty;
        }

        return meth;
    }



    /// <summary>
    /// Cached per column. On a miss it takes the CompVariance of the first rule with CompType int
    /// and a non-negative variance, found through the fallback chain. That value is converted via
    /// Single, so 0.1 is held as about 0.100000001. Without such a rule it uses intdev.
    /// </summary>
    public double GetIntVarianceValue(String tableName, String colName)
    {
        double dev;

        if (intVarianceByColumn.ContainsKey(colName))
        {
            dev = intVarianceByColumn[colName];
        }
        else
        {
            string strFilter = string.Format("{0} = 'int' AND {1} >= 0.0", "CompType", "CompVariance");
            DataRow[] rows = GetRowsForCondition(tableName, colName, strFilter);
            if (rows.GetLength(0) > 0)
            {
                dev = Convert.ToSingle(rows[0]["CompVariance"]);
            }
            else
            {
                dev = DefIntDeviation();
            }
            intVarianceByColumn[colName] = dev;
        }

        return dev;
    }

    /// <summary>
    /// Same lookup as GetIntVarianceValue, but for rules with CompType float. The value is
    /// converted straight to double and falls back to floatdev.
    /// </summary>
    public double GetFloatVarianceValue(string tableName, string colName)
    {
        double dev;
        if (floatVarianceByColumn.ContainsKey(colName))
        {
            dev = floatVarianceByColumn[colName];
        }
        else
        {
            string strFilter = string.Format("{0} = 'float' AND {1} >= 0.0", "CompType", "CompVariance");
            DataRow[] rows = GetRowsForCondition(tableName, colName, strFilter);
            if (rows.GetLength(0) > 0)
            {
                dev = Convert.ToDouble(rows[0]["CompVariance"]);
            }
            else
            {
                dev = DefFloatDeviation();
            }
            floatVarianceByColumn[colName] = dev;
        }
        return dev;
    }

    /// <summary>
    /// Requires exact type identity, so Int16 against Int32 is false here, although CompareValues
    /// treats that pair as comparable.
    /// </summary>
    public bool CompareTypes(Type type1, Type type2)
    {
        if (type1 == type2)
        {
            return (true);
        }

        return (false);
    }

    /// <summary>
    /// Prepares a name for a Select filter literal. Single quotes are doubled, e.g. O'Neil becomes
    /// O''Neil.
    /// </summary>
    public string EscapeColumnName(String colName)
    {
        colName = colName.Replace("'", "''");
 
        return colName;
    }

    /// <summary>
    /// Searches the rules in three tiers and returns the first non-empty set: rules for this table
    /// and column, then rules for this column with a blank table name, then table-level rules for
    /// this table with a blank field name. condition applies in every tier. Example: for
    /// Orders.Price, a rule with a blank table and field Price wins over a rule for Orders with a
    /// blank field.
    /// </summary>
    public DataRow[] GetRowsForCondition(String tableName, String colName, String condition)
    {
        tableName = EscapeColumnName(tableName);
        colName = EscapeColumnName(colName);

        DataRow[] results;
        string strFilter = string.Format(
            "{0} = '{1}' AND {2} = '{3}' AND {4} ",
            new object[] { "TableName", tableName, "FieldName", colName, condition });
        results = instrTable.Select(strFilter);
        if (results.GetLength(0) <= 0)
        {
            // ISNULL(x, '') = '' matches both null and empty names.
            strFilter = string.Format(
                "ISNULL({0}, '') = '' AND {2} = '{3}' AND {4} ",
                new object[] { "TableName", tableName, "FieldName", colName, condition });
            results = instrTable.Select(strFilter);
        }
        if (results.GetLength(0) <= 0)
        {
            strFilter = string.Format(
                "{0} = '{1}' AND ISNULL({2}, '') = '' AND {4} ",
                new object[] { "TableName", tableName, "FieldName", colName, condition });
            results = instrTable.Select(strFilter);
        }
       

        return results;
    }

    /// <summary>
    /// Resolves a column's action through the rule chain or -daction, and maps the codes S, C, D,
    /// P, L, CSN and SNR, in any case, to lower-case words. Other text is kept as written, e.g.
    /// Skip stays Skip until CompareValues lowers it. Called with an empty column name it returns
    /// the table-level action and caches it under the empty key.
    /// </summary>
    public string GetColAction(string tableName, string colName)
    {
        string action;

        if (actionByColumn.ContainsKey(colName))
        {
            action = actionByColumn[colName];

        }
        else
        {
            string strFilter = string.Format("{0} <> ''", "Action");
            DataRow[] rows = GetRowsForCondition(tableName, colName, strFilter);
            if (rows.GetLength(0) > 0)
            {
                action = Module1.SafeConvert_string(rows[0]["Action"]);
            }
            else
            {
                action = DefaultAction();
            }

            if (action.Equals("S", System.StringComparison.InvariantCultureIgnoreCase))
            {
                action = "skip";
            }
            else if (action.Equals("C", System.StringComparison.InvariantCultureIgnoreCase))
            {
                action = "compare";
            }
            else if (action.Equals("D", System.StringComparison.InvariantCultureIgnoreCase))
            {
                action = "different";
            }
            else if (action.Equals("P", System.StringComparison.InvariantCultureIgnoreCase))
            {
                action = "permit";
            }
            else if (action.Equals("L", System.StringComparison.InvariantCultureIgnoreCase))
            {
                action = "list";
            }
            else if (action.Equals("CSN", System.StringComparison.InvariantCultureIgnoreCase))
            {
                action = "csn";
            }
            else if (action.Equals("SNR", System.StringComparison.InvariantCultureIgnoreCase))
            {
                action = "snr";
            }
            actionByColumn[colName] = action;
        }

            

        return action;
    }

    /// <summary>
    /// Takes CompMethod from the rule chain or falls back to intmethod, cached per column. The
    /// integer and float caches are separate, but both read the same CompMethod column, so a rule's
    /// method applies to whichever numeric type the cell has.
    /// </summary>
    public string GetIntColMethod(string tableName, string colName)
    {
        string method;
        if (intMethodByColumn.ContainsKey(colName))
        {
            method = intMethodByColumn[colName];

        }
        else
        {
            string strFilter = string.Format("{0} <> ''", "CompMethod");
            DataRow[] rows = GetRowsForCondition(tableName, colName, strFilter);
            if (rows.GetLength(0) > 0)
            {
                method = Module1.SafeConvert_string(rows[0]["CompMethod"]);
            }
            else
            {
                method = DefIntMethod();
            }
            intMethodByColumn[colName] = method;
        }
        return method;
    }

    /// <summary>
    /// Same lookup as GetIntColMethod, falling back to floatmethod and caching in
    /// floatMethodByColumn.
    /// </summary>
    public string GetFloatColMethod(string tableName, string colName)
    {
        string method;
        if (floatMethodByColumn.ContainsKey(colName))
        {
            method = floatMethodByColumn[colName];
        }
        else
        {
            string strFilter = string.Format("{0} <> ''", "CompMethod");
            DataRow[] rows = GetRowsForCondition(tableName, colName, strFilter);
            if (rows.GetLength(0) > 0)
            {
                method = Module1.SafeConvert_string(rows[0]["CompMethod"]);
            }
            else
            {
                method = DefFloatMethod();
            }
            floatMethodByColumn[colName] = method;
        }
        return method;
    }

    /// <summary>
    /// Appends a Boolean Benchmark column to the caller's table and sets it in every existing row.
    /// Adding it twice to one table throws, because column names must be unique.
    /// </summary>
    public void AddColumnToTable(ref DataTable table, bool isBenchmarkTable)
    {
        // Add a column "Benchmark" and mark each row with the given flag
        DataColumn workingColumn = new DataColumn()
        {
            DataType = Type.GetType("System.Boolean"),
            Caption = "True - benchmark database, False - test database",
            ColumnName = "Benchmark"
        };
        table.Columns.Add(workingColumn);
        foreach (DataRow eRow in table.Rows)
        {
            eRow["Benchmark"] = isBenchmarkTable;
        }
    }

    /// <summary>
    /// Builds the printable key of a row from a sort string such as "Id, Name", giving e.g. "42,
    /// red" with each value trimmed. A row whose key values are all blank is shown as (blank), and
    /// a null or empty sort string gives an empty text.
    /// </summary>
    public string GetKeyValues(DataRowView view, string sortCols)
    {
        string KeyVals = "";
        string itemValue;

        if (!string.IsNullOrEmpty(sortCols))
        {
            sortCols = sortCols.Replace("'", "''"); 
            string[] itemList;
            char[] splitter = { ' ', ',' };

            // The ", " separators leave empty pieces between names, and the loop skips them.
            itemList = sortCols.Split(splitter);

            for (int i = 0; i < itemList.Length; i++)
            {
                string currentField = itemList[i];

                if (currentField.Trim().Equals(""))
                {
                    continue;
                }

                itemValue = view[currentField].ToString();
                itemValue = itemValue.Trim();
                if (KeyVals != "")
                {
                    KeyVals = KeyVals + ", ";
                }

                KeyVals = KeyVals + itemValue;
            }

            if (KeyVals == "")
            {
                KeyVals = "(blank)";
            }
        }
        return KeyVals;
    }


    /// <summary>
    /// Writes a trace line for codes 4, 5, 6, 8 and 9, then a GeneralResults row. The row's label
    /// joins the compareResult text (0 Pass, 1 FAIL, anything else Invalid) with a suffix chosen by
    /// res.
    /// </summary>
    public void ReportTableNotCompared(string tableName, int compareResult, int res)
    {
        string sResult;

        if (compareResult == 0)
        {
            sResult = PASS;
        }
        else if (compareResult == 1)
        {
            sResult = FAIL;
        }
        else
        {
            sResult = "Invalid";
        }

        if (res == 4)
        {
            Trace.WriteLine(string.Format("... Table: {0} *** {1} SKIPPED ***", tableName, sResult));
        }
        else if (res == 5)
        {
            Trace.WriteLine(string.Format("... Table: {0} *** {1} NO PRIMARY KEYS ***", tableName, sResult));
        }
        else if (res == 6)
        {
            Trace.WriteLine(string.Format("... Table: {0} *** {1} NOT LISTED ***", tableName, sResult));
        }
        else if (res == 8)
        {
            Trace.WriteLine(string.Format("... Table: {0} *** {1} NO RECORDS ***", tableName, sResult));
        }
        else if (res == 9)
        {
            Trace.WriteLine(string.Format("... Table: {0} *** {1} NO PROJECT INFO ***", tableName, sResult));
        }

        ReportGeneralResultDatabase(tableName, compareResult, res);
        return;
    }

    /// <summary>
    /// Reports a row that found no partner, with severity set by -dsfield. error gives FAIL and
    /// returns 1, warn gives Pass and returns 4, and any other value gives Pass and returns 0.
    /// Because the callers mask the combined code to bit 0, a warn result alone does not fail the
    /// table.
    /// </summary>
    public int ReportRowNotCompared(string sortStr, string tableName, bool isBenchmark)
    {
        int ret = 1;
        string result = String.Empty;
        string dsfield = "ALL";
        result = PASS;
        
        string dsSetting = dict["-dsfield"];
        
        if (dsSetting == "error")
        {
            result = FAIL;
        }
        else
        if (dsSetting == "warn")
        {
            result = PASS;
            ret = 4;
        }
        else
        {
            result = PASS;
            ret = 0;
        }
        // Fields are padded to 24 characters for the aligned trace line. The same padded values
        // are joined with | and stored, and ReportDetailResultDatabase splits them apart again.
        sortStr = sortStr.PadRight(24);
        string out_str;
        if (isBenchmark)
        {
            out_str = "no record in result";
        }
        else
        {
            out_str = "no record in BM";
        }

        out_str = out_str.PadRight(24);
        dsfield = dsfield.PadRight(24);
        Trace.WriteLine(string.Format("{0}{1}{2}{3}{4}{5}{6}{7}", sortStr, dsfield, out_str, FILL, FILL, FILL, FILL, result));

        object[] oArgs = { tableName, sortStr, dsfield, out_str, FILL, FILL, FILL, FILL, result };
        string report = string.Format("{0}|{1}|{2}|{3}|{4}|{5}|{6}|{7}|{8}", oArgs);

        ReportDetailResultDatabase(report);

        return ret;
    }

    /// <summary>
    /// The trace line appears only when onlyfail is false, and the detail row is kept only under
    /// that same setting, because its result is Skipped rather than FAIL.
    /// </summary>
    public void ReportColumnSkipped(string sortStr, string tableName, string colName, string action)
    {
        sortStr = sortStr.PadRight(24);
        colName = colName.PadRight(24);
        action = action.PadRight(24);


        if (String.Compare(dict["onlyfail"], "false", true) == 0)
        {
            Trace.WriteLine(string.Format("{0}{1}{2}{3}{4}{5}{6}{7}", sortStr, colName, action, FILL, FILL, FILL, FILL, SKIPPED_STR));
        }

        object[] oArgs = { tableName, sortStr, colName, action, FILL, FILL, FILL ,FILL,SKIPPED_STR};
        string report = string.Format("{0}|{1}|{2}|{3}|{4}|{5}|{6}|{7}|{8}", oArgs);
        ReportDetailResultDatabase(report);
    }

    /// <summary>
    /// Pass is recorded when a compare-like action (compare, csn or snr) sees equal strings, when
    /// "different" sees unequal ones, and always under permit. A compare-like action with unequal
    /// strings gives FAIL, as does "different" with equal strings. Any other action, such as skip,
    /// stores the numeric retval as the result text.
    /// </summary>
    public void ReportStringResult(string sortStr, string tableName, string colName,
    string str1, string str2, string action, int retval)
    {
        sortStr = sortStr.PadRight(24);
        colName = colName.PadRight(24);
        str1 = str1.PadRight(24);
        str2 = str2.PadRight(24);
        action = action + " (String)";
        action = action.PadRight(24);
        // A table with a lookup alias is stored as "alias (name)" in the detail row.
        if (lookup.ContainsKey(tableName))
        {
            tableName = string.Format("{0} ({1})", lookup[tableName], tableName);
        }
        // The checks run on the padded action text with " (String)" appended, so they test with
        // Contains rather than equality.
        bool condtCompare = (action.Contains("compare")|| action.Contains("csn") || action.Contains("snr"))? true:false;
        bool bCompare = condtCompare ? true:false;
        bool bSame = (retval == 0) ? true : false;
        if ((bCompare && bSame) ||
            ((action.Contains("different")) && !bSame) ||
             (action.Contains("permit")))
        {
            //Report string as PASSing
            if (String.Compare(dict["onlyfail"], "false", true) == 0)
            {
                Trace.WriteLine(string.Format("{0}{1}{2}{3}{4}{5}{6}{7}", sortStr, colName, action, str1, str2, FILL, FILL, PASS));
            }

            object[] oArgs = { tableName, sortStr, colName, action, str1, str2, FILL, FILL, PASS };
            string report = string.Format("{0}|{1}|{2}|{3}|{4}|{5}|{6}|{7}|{8}", oArgs);
            ReportDetailResultDatabase(report);
        }
        else if ((bCompare && !bSame) || (action.Contains("snr") && bSame))
        {
            //Report string as failed.
            string report;
            if (retval > 0)
            {
                Trace.WriteLine(string.Format("{0}{1}{2}{3}{4}{5}{6}{7}", sortStr, colName, action, str1, str2, FILL, FILL, FAIL));
                object[] oArgs = { tableName, sortStr, colName, action, str1, str2, FILL, FILL, FAIL };
                report = string.Format("{0}|{1}|{2}|{3}|{4}|{5}|{6}|{7}|{8}", oArgs);
            }
            else
            {
                Trace.WriteLine(string.Format("{0}{1}{2}{3}{4}{5}{6}{7}", sortStr, colName, action, str1, str2, FILL, FILL, PASS));
                object[] oArgs = { tableName, sortStr, colName, action, str1, str2, FILL, FILL, PASS };
                report = string.Format("{0}|{1}|{2}|{3}|{4}|{5}|{6}|{7}|{8}", oArgs);
            }
            ReportDetailResultDatabase(report);
        }
        else if ((bCompare && !bSame) || (action.Contains("different") && bSame))
        {
            //Report string as FAILing
            Trace.WriteLine(string.Format("{0}{1}{2}{3}{4}{5}{6}{7}", sortStr, colName, action, str1, str2, FILL, FILL, FAIL));

            object[] oArgs = { tableName, sortStr, colName, action, str1, str2, FILL, FILL, FAIL };
            string report = string.Format("{0}|{1}|{2}|{3}|{4}|{5}|{6}|{7}|{8}", oArgs);
            ReportDetailResultDatabase(report);
        }
        else
        {

            Trace.WriteLine(string.Format("{0}{1}{2}{3}{4}{5}{6}{7}", sortStr, colName, action, str1, str2, FILL, FILL, retval));
            object[] oArgs = { tableName, sortStr, colName, action, str1, str2, FILL, FILL ,retval};
            string report = string.Format("{0}|{1}|{2}|{3}|{4}|{5}|{6}|{7}|{8}", oArgs);
            ReportDetailResultDatabase(report);
        }

    }

    /// <summary>
    /// A retval of -1 only traces INVALID with the method and writes no detail row. Pass covers a
    /// compare-like action with 0, "different" with a tolerance failure (2 or 3), and permit. FAIL
    /// covers a compare-like action with any nonzero code and "different" with 0. Other actions
    /// store the numeric retval and leave the deviation columns empty.
    /// </summary>
    public void ReportIntResult(string sortStr, string tableName, string colName,
        int val1, int val2, string method, double actualVar, double variance, string action,
            int retval)
    {
        string output;

        // The deviation is rounded to two decimals for display only; the pass or fail decision was
        // already made.
        actualVar = Math.Round(actualVar, 2);

        String sIntVal1, sIntVal2, sStringVariance, strActualDeviation;

        sIntVal1 = Convert.ToString(val1);
        sIntVal2 = Convert.ToString(val2);
        sStringVariance = Convert.ToString(variance);
        strActualDeviation = Convert.ToString(actualVar);


        // For percent methods both deviation texts get a % sign, except that a deviation whose
        // text contains Infinity or NaN, such as one from a first value of 0, is printed without
        // it.
        if (method.Contains("percent"))
        {
            sStringVariance += "%";
            if (!(strActualDeviation.Contains("Infinity") || strActualDeviation.Contains("NaN")))
            {
                strActualDeviation += "%";
            }
        }

        sIntVal1 = sIntVal1.PadRight(24);
        sIntVal2 = sIntVal2.PadRight(24);
        sStringVariance = sStringVariance.PadRight(24);
        strActualDeviation = strActualDeviation.PadRight(24);


        sortStr = sortStr.PadRight(24);
        colName = colName.PadRight(24);
        method = method.PadRight(24);
        action = action + " (Int)";
        action = action.PadRight(24);
        if (lookup.ContainsKey(tableName))
        {
            tableName = string.Format("{0} ({1})", lookup[tableName], tableName);
        }
        bool condtCompare = (action.Contains("compare")||action.Contains("csn") || action.Contains("snr")) ? true : false;

        bool bCompare = condtCompare ? true : false;
        if (retval == -1)
        {
            Trace.WriteLine(string.Format("** INVALID * Field: [{0}] -- Method: {1}", colName, method));

        }
        else if ((bCompare && retval == 0) ||
                    ((action.Contains("different")) && (retval == 2)) ||
                     ((action.Contains("different")) && (retval == 3)) ||
                     (action.Contains("permit")))
        {
            //Report int as PASSing
            if (String.Compare(dict["onlyfail"], "false", true) == 0)
            {
                object[] oArgs1 = {sortStr, colName, action, sIntVal1, sIntVal2,
                    strActualDeviation, sStringVariance, PASS};
                output = string.Format("{0}{1}{2}{3}{4}{5}{6}{7}", oArgs1);
                Trace.WriteLine(output);


            }

            object[] oArgs = { tableName, sortStr, colName, action, sIntVal1, sIntVal2,
                strActualDeviation, sStringVariance, PASS };
            output = string.Format("{0}|{1}|{2}|{3}|{4}|{5}|{6}|{7}|{8}", oArgs);
            ReportDetailResultDatabase(output);
        }

        else
        if ((bCompare && retval != 0) ||
                        (action.Contains("different")) && (retval == 0))
        {
            //Report int as FAILing
            object[] oArgs1 = {sortStr, colName, action, sIntVal1, sIntVal2,
                strActualDeviation, sStringVariance, FAIL };
            output = string.Format("{0}{1}{2}{3}{4}{5}{6}{7}", oArgs1);
            Trace.WriteLine(output);

            object[] oArgs = { tableName, sortStr, colName, action, sIntVal1, sIntVal2,
                strActualDeviation, sStringVariance, FAIL };
            output = string.Format("{0}|{1}|{2}|{3}|{4}|{5}|{6}|{7}|{8}", oArgs);
            ReportDetailResultDatabase(output);
        }
        else
        {
            
            //Report int as with return value
            object[] oArgs1 = {sortStr, colName, action, sIntVal1, sIntVal2,
                               FILL, FILL ,retval};
            output = string.Format("{0}{1}{2}{3}{4}{5}{6}{7}", oArgs1);
            Trace.WriteLine(output);

            object[] oArgs = { tableName, sortStr, colName, action, sIntVal1, 
                                 sIntVal2, FILL, FILL, retval };
            output = string.Format("{0}|{1}|{2}|{3}|{4}|{5}|{6}|{7}|{8}", oArgs);

            ReportDetailResultDatabase(output);
        }
    }

    /// <summary>
    /// Applies the same decision rules as ReportIntResult, on double values.
    /// </summary>
    public void ReportFloatResult(string sortStr, string tableName, string colName,
        double fval1, double fval2, string method, double actualVar,
            double variance, string action, int retval)
    {
        string output;

        // Values are shown rounded to five decimals, unless rounding would make two different
        // values look equal; then both are shown in full. Example: 1.000001 and 1.000004 both
        // round to 1, so the unrounded values are printed.
        double ffval1 = Math.Round(fval1, 5);
        double ffval2 = Math.Round(fval2, 5);
        actualVar = Math.Round(actualVar, 2);

        if (fval1 != fval2)
        {
            if (ffval1 == ffval2)
            {
                ffval1 = fval1;
                ffval2 = fval2;
            }
        }

        String sFloatVal1, sFloatVal2, sStringVariance,
            strActualDeviation;

        sFloatVal1 = Convert.ToString(ffval1);
        sFloatVal2 = Convert.ToString(ffval2);
        strActualDeviation = Convert.ToString(actualVar);
        sStringVariance = Convert.ToString(variance);


        if (method.Contains("percent"))
        {
            sStringVariance += "%";

            if (!(strActualDeviation.Contains("Infinity") || strActualDeviation.Contains("NaN")))
            {
                strActualDeviation += "%";
            }
        }

        sFloatVal1 = sFloatVal1.PadRight(24);
        sFloatVal2 = sFloatVal2.PadRight(24);
        sStringVariance = sStringVariance.PadRight(24);
        strActualDeviation = strActualDeviation.PadRight(24);

        sortStr = sortStr.PadRight(24);
        colName = colName.PadRight(24);
        method = method.PadRight(24);
        action = action + " (Float)";
        action = action.PadRight(24);
        if (lookup.ContainsKey(tableName))
        {
            tableName = string.Format("{0} ({1})", lookup[tableName], tableName);
        }
        bool condtCompare = (action.Contains("compare") || action.Contains("csn") || action.Contains("snr")) ? true : false;

        bool bCompare = condtCompare ? true : false;
        if (retval == -1)
        {
            Trace.WriteLine(string.Format("** INVALID * Field: [{0}] -- Method: {1}", colName, method));

        }
        else if ((bCompare && retval == 0) ||
                        ((action.Contains("different")) && (retval == 2)) ||
                         ((action.Contains("different")) && (retval == 3)) ||
                         (action.Contains("permit")))
        {
            //Report float as PASSing
            if (String.Compare(dict["onlyfail"], "false", true) == 0)
            {
                object[] oArgs1 = { sortStr, colName, action, sFloatVal1, sFloatVal2,
                strActualDeviation, sStringVariance, PASS};
                output = string.Format("{0}{1}{2}{3}{4}{5}{6}{7}", oArgs1);
                Trace.WriteLine(output);
            }

            object[] oArgs = { tableName, sortStr, colName, action, sFloatVal1, sFloatVal2,
                strActualDeviation, sStringVariance, PASS};
            output = string.Format("{0}|{1}|{2}|{3}|{4}|{5}|{6}|{7}|{8}", oArgs);
            ReportDetailResultDatabase(output);
        }
        else
        if ((bCompare && retval != 0) ||
                        (action.Contains("different")) && (retval == 0))
        {
            //Report float as FAILing
            
            object[] oArgs1 = { sortStr, colName, action, sFloatVal1, sFloatVal2,
                strActualDeviation, sStringVariance, FAIL};
            output = string.Format("{0}{1}{2}{3}{4}{5}{6}{7}", oArgs1);
            Trace.WriteLine(output);

            object[] oArgs = { tableName, sortStr, colName, action, sFloatVal1, sFloatVal2,
                strActualDeviation, sStringVariance, FAIL};
            output = string.Format("{0}|{1}|{2}|{3}|{4}|{5}|{6}|{7}|{8}", oArgs);
            ReportDetailResultDatabase(output);
        }
        else
        {
            //Report float as with return value

            
            object[] oArgs1 = { sortStr, colName, action, sFloatVal1, sFloatVal2,
                              FILL, FILL ,retval };
            output = string.Format("{0}{1}{2}{3}{4}{5}{6}{7}", oArgs1);
            Trace.WriteLine(output);

            object[] oArgs = { tableName, sortStr, colName, action, sFloatVal1,
                                 sFloatVal2, FILL, FILL, retval };
            output = string.Format("{0}|{1}|{2}|{3}|{4}|{5}|{6}|{7}|{8}", oArgs);
            ReportDetailResultDatabase(output);
        }

    }

    /// <summary>
    /// Uses the same layout for booleans, and method is empty here. Unlike the string and numeric
    /// reports, this one does not count snr as compare-like.
    /// </summary>
    public void ReportBoolResult(string sortStr, string tableName, string colName,
        bool fval1, bool fval2, String method, string action, int retval)
    {
        string output;

        String sBoolVal1, sBoolVal2;

        sBoolVal1 = Convert.ToString(fval1);
        sBoolVal2 = Convert.ToString(fval2);

        // Pad the strings with spaces to align the string values horizontally
        sBoolVal1 = sBoolVal1.PadRight(24);
        sBoolVal2 = sBoolVal2.PadRight(24);

        sortStr = sortStr.PadRight(24);
        colName = colName.PadRight(24);
        action = action + " (Bool)";
        action = action.PadRight(24);
        if (lookup.ContainsKey(tableName))
        {
            tableName = string.Format("{0} ({1})", lookup[tableName], tableName);
        }
        bool condtCompare = (action.Contains("compare") || action.Contains("csn")) ? true : false;
        bool bCompare = condtCompare ? true : false;
        if (retval == -1)
        {
            Trace.WriteLine(string.Format("** INVALID * Field: [{0}] -- Method: {1}", colName, method));

        }
        else if ((bCompare && retval == 0) ||
                      ((action.Contains("different")) && (retval == 2)) ||
                       ((action.Contains("different")) && (retval == 3)) ||
                       (action.Contains("permit")))
        {
            //Report bool as PASSing
            
            if (String.Compare(dict["onlyfail"], "false", true) == 0)
            {
                object[] oArgs1 = { sortStr, colName, action, sBoolVal1, sBoolVal2, FILL, FILL, PASS};
                output = string.Format("{0}{1}{2}{3}{4}{5}{6}{7}", oArgs1);
                Trace.WriteLine(output);
            }

            object[] oArgs = { tableName, sortStr, colName, action, sBoolVal1, sBoolVal2, 
                                 FILL, FILL, PASS };
            output = string.Format("{0}|{1}|{2}|{3}|{4}|{5}|{6}|{7}|{8}", oArgs);
            ReportDetailResultDatabase(output);
        }
        else
        if ((bCompare && (retval == 2 || retval == 3)) ||
                        (action.Contains("different")) && (retval == 0))
        {
            //Report bool as FAILing
            object[] oArgs1 = {sortStr, colName, action, sBoolVal1, sBoolVal2, FILL, FILL, FAIL };
            output = string.Format("{0}{1}{2}{3}{4}{5}{6}{7}", oArgs1);
            Trace.WriteLine(output);

            object[] oArgs = {tableName, sortStr, colName, action, sBoolVal1, sBoolVal2, 
                              FILL, FILL, FAIL };
            output = string.Format("{0}|{1}|{2}|{3}|{4}|{5}|{6}|{7}|{8}", oArgs);
            ReportDetailResultDatabase(output);
        }
        else
        {

           
            object[] oArgs1 = { sortStr, colName, action, sBoolVal1, sBoolVal2, FILL, FILL ,retval };
            output = string.Format("{0}{1}{2}{3}{4}{5}{6}{7}", oArgs1);
            Trace.WriteLine(output);

            object[] oArgs = { tableName, sortStr, colName, action, sBoolVal1, 
                                 sBoolVal2, FILL, FILL, retval };
            output = string.Format("{0}|{1}|{2}|{3}|{4}|{5}|{6}|{7}|{8}", oArgs);
            ReportDetailResultDatabase(output);
        }
    }

    /// <summary>
    /// Logs INVALID TYPES with the .NET type names of both values, e.g. System.String against
    /// System.Int32. Severity follows -dsfield as in ReportRowNotCompared: FAIL and 1 for error,
    /// Pass and 4 for warn, Pass and 0 otherwise.
    /// </summary>
    public int ReportTypesNotComparable(string sortStr, string tableName, string colName,
        object value1, object value2)
    {
        String value1Type;
        String value2Type;
        
        int ret = 1;
        string out_str = "INVALID TYPES".PadRight(24);
        string result = String.Empty;

        string dsfield = dict["-dsfield"];
        if (dsfield == "error")
        {
            result = FAIL;
        }
        else
        if (dsfield == "warn")
        {
            result = PASS;
            ret = 4;
        }
        else
        {
            result = PASS;
            ret = 0;
        }
        sortStr = sortStr.PadRight(24);
        colName = colName.PadRight(24);


        value1Type = value1.GetType().ToString();
        value1Type = value1Type.PadRight(24);
        value2Type = value2.GetType().ToString();
        value2Type = value2Type.PadRight(24);
        Trace.WriteLine(string.Format("{0}{1}{2}{3}{4}{5}{6}{7}", sortStr, colName, out_str, value1Type, value2Type, FILL, FILL, result));

        object[] oArgs = { tableName, sortStr, colName,  out_str, value1Type, value2Type,
                             FILL, FILL ,result };
        string report = string.Format("{0}|{1}|{2}|{3}|{4}|{5}|{6}|{7}|{8}", oArgs);

        ReportDetailResultDatabase(report);



        return ret;
    }

    /// <summary>
    /// Splits a pipe-joined report into its nine fields, in the order TableName, RowKey,
    /// ColumnName, ActionType, BenchmarkValue, ResultValue, ActualDeviation, AllowableDeviation,
    /// PassFail. It fills a new DetailResults row through Module1.SetRowData, using the width at
    /// the same index. A value containing | would shift the fields, and the debug assert on nine
    /// fields catches that.
    /// </summary>
    public void ReportDetailResultDatabase(string str)
    {

        string[] Fields;
        char[] splitter = { '|' };

        Fields = str.Split(splitter);

        Debug.Assert(Fields.GetLength(0) == 9);

        DataRow workingRow = detailTable.NewRow();
        workingRow["TestName"] = TESTNAME;
        
        Module1.SetRowData(workingRow, "TableName", Fields, detailTable_ColumnWidths, 0);
        Module1.SetRowData(workingRow, "TableName", Fields, detailTable_ColumnWidths, 0);
        Module1.SetRowData(workingRow, "RowKey", Fields, detailTable_ColumnWidths, 1);
        Module1.SetRowData(workingRow, "ColumnName", Fields, detailTable_ColumnWidths, 2);
        Module1.SetRowData(workingRow, "ActionType", Fields, detailTable_ColumnWidths, 3);
        Module1.SetRowData(workingRow, "BenchmarkValue", Fields, detailTable_ColumnWidths, 4);
        Module1.SetRowData(workingRow, "ResultValue", Fields, detailTable_ColumnWidths, 5);
        Module1.SetRowData(workingRow, "ActualDeviation", Fields, detailTable_ColumnWidths, 6);
        Module1.SetRowData(workingRow, "AllowableDeviation", Fields, detailTable_ColumnWidths, 7);
        Module1.SetRowData(workingRow, "PassFail", Fields, detailTable_ColumnWidths, 8);
        
        // The row is kept when its result matches FAIL, ignoring case, or when onlyfail is false.
        // Under any other onlyfail value only failures reach the output file.
        if (String.Compare(workingRow["PassFail"].ToString(), FAIL, true) == 0  || String.Compare(dict["onlyfail"], "false", true) == 0)
        {
            detailTable.Rows.Add(workingRow);
        }

        

    }

    /// <summary>
    /// Adds one GeneralResults row per call. passfail gives Pass, FAIL or Invalid, and
    /// compareResult picks the suffix, e.g. passfail 0 with code 4 gives "Pass (Skipped)".
    /// </summary>
    public void ReportGeneralResultDatabase(string str, int passfail, int compareResult)
    {
        DataRow workingRow;
        string isPassed;
        
        if (passfail == 0)
        {
            isPassed = PASS;
        }
        else if (passfail == 1)
        {
            isPassed = FAIL;
        }
        else
        {
            isPassed = "Invalid";
        }
        
        if (lookup.ContainsKey(str))
        {
            str = string.Format("{0} ({1})", lookup[str], str);
        }

        workingRow = generalTable.NewRow();
        workingRow["TestName"] = TESTNAME;
        workingRow["TableName"] = str;

        switch (compareResult)
        {
            case 0:
            case 1:
                {
                    workingRow["PassFail"] = isPassed;
                    break;
                }

            case 4:
                {
                    workingRow["PassFail"] = isPassed + " (Skipped)";
                    break;
                }

            case 5:
                {
                    workingRow["PassFail"] = isPassed + " (No Unique Keys)";
                    break;
                }

            case 6:
                {
                    workingRow["PassFail"] = isPassed + " (Not listed)";
                    break;
                }

            case 7:
                {
                    workingRow["PassFail"] = isPassed + " (Incomparable Types)";
                    break;
                }

            case 8:
                {
                    workingRow["PassFail"] = isPassed + " (No Records)";
                    break;
                }

            case 9:
                {
                    workingRow["PassFail"] = isPassed + " (Project Info Skipped)";
                    break;
                }

            // Any code not listed is labelled FAIL, whatever passfail says.
            default:
                {
                    workingRow["PassFail"] = FAIL + " (Unknown Result)";
                    break;
                }
        }

        generalTable.Rows.Add(workingRow);
    }

    /// <summary>
    /// Adds the per-test TestResults row; 0 gives Pass, 1 FAIL and anything else Unknown Result.
    /// The row reaches the file only when FinalizeChanges runs.
    /// </summary>
    public void ReportSummaryResultDatabase(int compareResult,
        string resFile, string bmFile)
    {
        DataRow workingRow = summaryTable.NewRow();

        workingRow["TestName"] = TESTNAME;
        workingRow["ResultFile"] = resFile;
        workingRow["BenchmarkFile"] = bmFile;

        if (compareResult == 0)
        {
            workingRow["PassFail"] = PASS;
        }
        else if (compareResult == 1)
        {
            workingRow["PassFail"] = FAIL;
        }
        else
        {
            workingRow["PassFail"] = "Unknown Result";
        }

        summaryTable.Rows.Add(workingRow);

    }

    /// <summary>
    /// Adds the same per-test row to the shared summary table and does nothing when no summary path
    /// is set. A ConstraintException raised by adding the row is logged rather than thrown.
    /// </summary>
    public void ReportSummaryDBDatabase(int compareResult,
        string resFile, string bmFile)
    {
        DataRow workingRow;
        
        ConstraintException excep = null;

        if (summaryDBPath != String.Empty)
        {
            workingRow = summaryDBTable.NewRow();

            workingRow["TestName"] = TESTNAME;
            workingRow["ResultFile"] = resFile;
            workingRow["BenchmarkFile"] = bmFile;

            if (compareResult == 0)
            {
                workingRow["PassFail"] = PASS;
            }
            else if (compareResult == 1)
            {
                workingRow["PassFail"] = FAIL;
            }
            else
            {
                workingRow["PassFail"] = "Unknown Result";
            }

            try
            {

                summaryDBTable.Rows.Add(workingRow);
            }
            catch (ConstraintException ex)
            {
                excep = ex;
                Debug.WriteLine(excep.Message);
            }
        }
    }

    /// <summary>
    /// Adds one rule row to instrTable. The named columns must already exist, which
    /// FillInstructionTableForTest ensures before calling it.
    /// </summary>
    private bool AddRowToTable(string tabName, string fName, string fAction, String compareType, int compareint, double comparefloat, string sorter)
    {
        DataRow workingRow = instrTable.NewRow();
        workingRow["TableName"] = tabName;
        workingRow["FieldName"] = fName;
        workingRow["Action"] = fAction;
        workingRow["CompType"] = compareType;
        workingRow["CompareInt"] = compareint;
        workingRow["CompareFloat"] = comparefloat;
        workingRow["DoOrderBy"] = sorter;
        instrTable.Rows.Add(workingRow);

        return true;
    }

    /// <summary>
    /// Builds an in-memory rule table for tests with seven columns: TableName, FieldName, Action,
    /// CompType, CompareInt, CompareFloat and DoOrderBy. Every listed table is compared, and in
    /// Order Details the column named C is skipped.
    /// </summary>
    private bool FillInstructionTableForTest()
    {
        DataColumn tableName = new DataColumn("TableName", Type.GetType("System.String"));
        instrTable.Columns.Add(tableName);

        DataColumn fieldName = new DataColumn("FieldName", Type.GetType("System.String"));
        instrTable.Columns.Add(fieldName);

        DataColumn action = new DataColumn("Action", Type.GetType("System.String"));
        instrTable.Columns.Add(action);

        DataColumn compType = new DataColumn("CompType", Type.GetType("System.String"));
        instrTable.Columns.Add(compType);

        DataColumn compareInt = new DataColumn("CompareInt", Type.GetType("System.Int32"));
        instrTable.Columns.Add(compareInt);

        DataColumn compareFloat = new DataColumn("CompareFloat", Type.GetType("System.Double"));
        instrTable.Columns.Add(compareFloat);

        DataColumn orderby = new DataColumn("DoOrderBy", Type.GetType("System.String"));
        instrTable.Columns.Add(orderby);

        // An empty FieldName makes these table-level rules for MustCompareTable. The empty
        // DoOrderBy leaves key choice to each table's primary key or to GetBestGuessKeys.
        AddRowToTable("Categories", "", "C", "", 0, 0.0, "");
        AddRowToTable("Customers", "", "C", "", 0, 0.0, "");
        AddRowToTable("Employees", "", "C", "", 0, 0.0, "");
        AddRowToTable("Order Details", "C", "S", "", 0, 0.0, "");
        AddRowToTable("Orders", "", "C", "", 0, 0.0, "");
        AddRowToTable("Products", "", "C", "", 0, 0.0, "");
        AddRowToTable("Shippers", "", "C", "", 0, 0.0, "");
        AddRowToTable("Suppliers", "", "C", "", 0, 0.0, "");
        return true;
    }

    /// <summary>
    /// Traces the label, then each row with its values separated by two tabs, without a header
    /// line.
    /// </summary>
    private void PrintTable(DataTable table, string label)
    {
        Trace.WriteLine(label);

        for (int currentRow = 0; currentRow < table.Rows.Count; currentRow++)
        {
            DataRow currentDataRow = table.Rows[currentRow];

            // Print each column in the row separated by tabs
            string output = "";
            for (int j = 0; j < table.Columns.Count; j++)
            {

                if (j > 0)
                {
                    output = output + "\t\t";
                }
                output = output + currentDataRow[j];
            }

            Trace.WriteLine(output);
        }
    }
    
    /// <summary>
    /// The underline length counts every tab as six characters: one in the string plus five.
    /// Example: columns Id and Name give "Id", two tabs because Id has at most seven characters,
    /// then "Name", so the length is 8 plus 2 × 5, giving 18 dashes. Data rows apply the same
    /// two-tab rule using the previous cell's trimmed value, and empty values print as "".
    /// </summary>
    private void PrintTable(DataView view, string label)
    {
        // Shows which fields are inquired and compared.
        if (view.Table.Rows.Count < 1)
        {
            Trace.WriteLine(string.Format("Table: {0} has 0 rows", view.Table.TableName));
            return;
        }
        string output = string.Empty;
        string token = string.Empty;
        int nUnderline;
        string sUnderline;

        int tabCounter = 0;
        foreach (DataColumn col in view.Table.Columns)
        {
            if (output != string.Empty)
            {
                output = output + "\t";
                tabCounter++;
                if (token.Length <= 7)
                {
                    output = output + "\t";
                    tabCounter++;
                }
            }
            output = output + col.ColumnName;
            token = col.ColumnName;
        }
        sUnderline = string.Empty;
        nUnderline = output.Length + tabCounter * 5;
        for (int i = nUnderline; i > 0; i--)
        {
            sUnderline += "-";
        }


        Trace.WriteLine(string.Format("{0} - Table Name: {1}", label, view.Table.TableName));
        Trace.WriteLine(sUnderline);
        Trace.WriteLine(output);
        Trace.WriteLine(sUnderline);

        foreach (DataRowView currentDataRow in view)
        {
            output = String.Empty; // Print each column in the row separated by tabs

            foreach (DataColumn col in view.Table.Columns)
            {

                if (output != string.Empty)
                {
                    output = output + "\t";
                    if (token.Length <= 7)
                    {
                        output = output + "\t";
                    }
                }
                token = currentDataRow[col.ColumnName].ToString();
                token = token.Trim();//This is only for print. because somethimes the data block name has leading/trailing white space.
                if (token.Length == 0)
                {
                    token = "\"\"";
                }
                output = output + token;
            }

            Trace.WriteLine(output);
        }
        Trace.WriteLine(sUnderline);
    }

    /// <summary>
    /// Prints the column titles padded with dots to 24 characters, matching the 24-character fields
    /// of the report trace lines; the last title is padded with spaces.
    /// </summary>
    private void PrintHeader()
    {
        // Pad each header with dots '.' so that they can be seperated visually
        string key = "Record Key(s)";
        string column = "Column Name";
        string action = "Action";
        string benchmarkVal = "BM Value";
        string testedVal = "Test Value";
        string actualDeviation = "Actual Deviation";
        string allowedDeviation = "Allowable Deviation";
        string result = "Result";

        key = key.PadRight(24, '.');
        column = column.PadRight(24, '.');
        action = action.PadRight(24, '.');
        benchmarkVal = benchmarkVal.PadRight(24, '.');
        testedVal = testedVal.PadRight(24, '.');
        actualDeviation = actualDeviation.PadRight(24, '.');
        allowedDeviation = allowedDeviation.PadRight(24, '.');
        result = result.PadRight(24);

        Trace.WriteLine(key + column + action + benchmarkVal + testedVal + actualDeviation + allowedDeviation + result);
    }

    /// <summary>
    /// Returns an inner join of copies of two tables on the given column lists. Each row of first
    /// that has matching rows in second yields one output row per match, holding first's values
    /// followed by second's. A column name from second that already exists gets _Second appended.
    /// Rows of first without a match are left out. FJC and SJC must have the same length and
    /// matching column types for the DataRelation to be created.
    /// </summary>
    private static DataTable Join(
        DataTable first,
        DataTable second,
        string[] FJC,
        string[] SJC)
    {
        DataTable myTable = new DataTable("Join");
        DataSet dataSet = new DataSet();
        dataSet.Tables.Add(first.Copy());
        dataSet.Tables.Add(second.Copy());
        DataColumn[] PKC = new DataColumn[FJC.Length];
        for (int ctr = 0; ctr < PKC.Length; ++ctr)
            PKC[ctr] = dataSet.Tables[0].Columns[FJC[ctr]];
        DataColumn[] CFKC = new DataColumn[SJC.Length];
        for (int ctr = 0; ctr < CFKC.Length; ++ctr)
            CFKC[ctr] = dataSet.Tables[1].Columns[SJC[ctr]];
        // The relation is created without constraints, so duplicate values in first's join columns
        // are allowed.
        DataRelation relation = new DataRelation(string.Empty, PKC, CFKC, false);
        dataSet.Relations.Add(relation);
        for (int ctr = 0; ctr < first.Columns.Count; ++ctr)
            myTable.Columns.Add(first.Columns[ctr].ColumnName,
                                first.Columns[ctr].DataType);
        for (int ctr = 0; ctr < second.Columns.Count; ++ctr)
            if (!myTable.Columns.Contains(second.Columns[ctr].ColumnName))
                myTable.Columns.Add(second.Columns[ctr].ColumnName,
                                    second.Columns[ctr].DataType);
            else
                myTable.Columns.Add(second.Columns[ctr].ColumnName + "_Second",
                                    second.Columns[ctr].DataType);
        // BeginLoadData turns off notifications, index upkeep and constraints while the rows are
        // bulk loaded.
        myTable.BeginLoadData();
        foreach (DataRow drP in dataSet.Tables[0].Rows)
        {
            DataRow[] drC = drP.GetChildRows(relation);
            if (drC != null && drC.GetLength(0) > 0)
            {

                object[] pArray = drP.ItemArray;
                foreach (DataRow chDR in drC)
                {
                    object[] cArray = chDR.ItemArray;
                    // Values are copied by position, first's then second's, which matches the
                    // column order built above.
                    object[] nArray = new object[cArray.Length + pArray.Length];
                    int columns = pArray.Length;
                    Array.Copy(pArray, 0, nArray, 0, columns);
                    Array.Copy(cArray, 0, nArray, pArray.Length, cArray.Length);
                    myTable.LoadDataRow(nArray, true);
                }
            }
        }
        myTable.EndLoadData();

        return myTable;
    }

    #endregion
}

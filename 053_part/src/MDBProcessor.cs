/*
 * Collects run settings from command-line arguments and from a scenario's XML content into one
 * case-insensitive dictionary, routes Trace output to a log file and the console, and reads table
 * lists and whole tables from Jet or SQL Server Compact databases through OLE DB. The constructor
 * must run first, since it installs the trace listeners and creates the error list and XML helper
 * that later calls rely on. TransformArgs parses arguments and, when asked, calls ProcessXMLFile,
 * which can call TransformArgs again with a scenario-specific command line. GetConnection picks a
 * provider by probing the file, and GetDataTable falls back to a SqlCe reader when the OLE DB read
 * fails. Messages gathered by LogError are printed by WriteReportFooter, and Dispose closes the
 * trace listeners.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Data.OleDb;
using System.Data;
using System.Data.SqlServerCe;
using System.Diagnostics;
using System.Reflection;
using MDBCompare;
using System.Globalization;

partial class MDBProcessor:IDisposable
{
    /// <summary>
    /// Read by WriteReportFooter to decide whether the collected messages are printed; it changes
    /// only through errCount, because LogError adds to m_errList without touching it.
    /// </summary>
    private int m_errCount;

    public int errCount
    {
        get { return m_errCount; }
        set { m_errCount = value; }
    }

    bool m_test;

    /// <summary>
    /// Every message passed to LogError, in call order; WriteReportFooter numbers and prints them
    /// from 1.
    /// </summary>
    List<String> m_errList;
    /// <summary>
    /// Created on the first TransformArgs call and kept for the object's lifetime, so values set
    /// earlier survive later calls wherever the code checks ContainsKey before writing.
    /// </summary>
    Dictionary<string, string> m_dbArgs;
    OleDbConnection baseConn;
    OleDbConnection compareConn;
    String[] baseTables;
    String[] compareTables;

    InstrTable instrTable;

    DateTime startTime;
    /// <summary>
    /// Log file stream created in the constructor and wrapped by the file trace listener, which is
    /// closed along with the other listeners in CloseTrace.
    /// </summary>
    Stream myFile;
    MDBCompare.MDBCompareHelper xmlHelper;

    /// <summary>
    /// Always records the message and returns true; doPrint only controls whether it is also
    /// written and flushed to the trace listeners at once.
    /// </summary>
    public bool LogError(string err, bool doPrint)
    {
        if (doPrint)
        {
            Trace.WriteLine(err);
            Trace.Flush();
            DateTime currTime = DateTime.Now;
            DateTime diffTime = DateTime.Now;
        }

        m_errList.Add(err);
        return true;
    }

    public bool LogInfo(string info, bool doPrint)
    {
        return true;
    }

    /// <summary>
    /// Prints the error list only when errCount is above zero, so messages in m_errList stay
    /// unprinted unless errCount was set by a caller.
    /// </summary>
    private void WriteReportFooter()
    {
        
        Trace.WriteLine("========================================================");
        Trace.WriteLine("========================================================");
        Trace.WriteLine("SUMMARY OF ERRORS");
        int totalErrors = this.errCount;
        if (totalErrors > 0)
        {
            Trace.WriteLine(String.Format("ERRORS     {0}", totalErrors));
            int i = 0;
            String errItem;
            
            foreach(string strItem in m_errList)
            {
                errItem = strItem;
                i++;
                Trace.WriteLine(String.Format("  ERROR  {0} - {1}", i, errItem)); 
            }

        }
        else
        {
            Trace.WriteLine("ERRORS     0");
        }

        Trace.WriteLine("========================================================");
        Trace.WriteLine("               E N D  R E P O R T ");
        Trace.WriteLine("========================================================");
      }

    public void MyOutputHelpTopic()
    {
        Trace.WriteLine("Missing or Incorrect command-line arguments");
        Trace.WriteLine("   MDBCompare <fileToCompare> <baseFile> optional<instructionFile>");
      }

    /// <summary>
    /// Parses "-prefixvalue" arguments, where the value is the rest of the argument after the
    /// prefix; for example "-bC:\base.mdb" stores "C:\base.mdb" under baseFile. Arguments matching
    /// no prefix are ignored without error.
    /// </summary>
    public bool TransformArgs(String[] args,bool doprocessxml)
    {
        string arg;
        
        const string DS_TABLE_ARG = "-dstable";
        const string DS_FIELD_ARG = "-dsfield";
        const string DS_ACTION_ARG = "-daction";

        const string DS_TABLE_ID = "error";
        const string DS_FIELD_ID = "error";
        const string DS_ACTION_ID = "compare";
        const string CMP_FLOAT_ARG = "-dcompareF";
        const string CMP_INT_ARG = "-dcompareI";

        const string FLOAT_PERCENT_ID = "percent";
        const string FLOAT_RAW_ID = "raw";
        const string FLOAT_METHOD_ID = "floatmethod";
        const string FLOAT_DEVIATION_ID = "floatdev";

        const string INT_PERCENT_ID = "percent";
        const string INT_RAW_ID = "raw";
        const string INT_METHOD_ID = "intmethod";
        const string INT_DEVIATION_ID = "intdev";


        const string FILE_COMPARE_ARG = "-f";
        const string FILE_BASE_ARG = "-b";
        const string FILE_INSTR_ARG = "-i";
        const string XML_FILE_ARG = "-x";
        const string ARCHIVE_ARG = "-ai";
        const string SUMMARY_ARG = "-as";
        const string SCENARIO_ARG = "-sc";
        const string EPSILON_ARG = "-eps";
        const string SKIP_UNSPEC_ARG = "-skipUnspecifiedTables";

        if (m_dbArgs == null)
        {
            // The comparer makes key lookups ignore case using the current culture, so
            // "compareFile" and "COMPAREFILE" name the same entry.
            m_dbArgs = new Dictionary<String, String>(20, StringComparer.CurrentCultureIgnoreCase);
            
        }

        // Defaults are written only when a key is absent, so the nested call from ProcessXMLFile
        // does not reset values an earlier pass already set.
        if (!m_dbArgs.ContainsKey(DS_TABLE_ARG))
            m_dbArgs[DS_TABLE_ARG] = DS_TABLE_ID;
        if (!m_dbArgs.ContainsKey(DS_FIELD_ARG))
            m_dbArgs[DS_FIELD_ARG] = DS_FIELD_ID;
        if (!m_dbArgs.ContainsKey(DS_ACTION_ARG))
            m_dbArgs[DS_ACTION_ARG] = DS_ACTION_ID;
        if (!m_dbArgs.ContainsKey(FLOAT_METHOD_ID))
            m_dbArgs[FLOAT_METHOD_ID] = FLOAT_PERCENT_ID;
        if (!m_dbArgs.ContainsKey(INT_METHOD_ID))
            m_dbArgs[INT_METHOD_ID] = INT_RAW_ID;
        if (!m_dbArgs.ContainsKey(FLOAT_DEVIATION_ID))
            m_dbArgs[FLOAT_DEVIATION_ID] = "0.1";
        if (!m_dbArgs.ContainsKey(INT_DEVIATION_ID))
            m_dbArgs[INT_DEVIATION_ID] = "0.0";


        int i;
        // The loop variable is declared outside so that after the loop it equals args.Length,
        // which decides the return value below.
        for (i = 0; i < args.Length; i++)
        {
          
            arg = args[i];

            if (arg.StartsWith(DS_TABLE_ARG, StringComparison.OrdinalIgnoreCase))
            {
                m_dbArgs[DS_TABLE_ARG] = arg.Substring(DS_TABLE_ARG.Length);
            }
            else if (arg.StartsWith(DS_FIELD_ARG, StringComparison.OrdinalIgnoreCase))
            {
                m_dbArgs[DS_FIELD_ARG] = arg.Substring(DS_FIELD_ARG.Length);
            }
            else if (arg.StartsWith(DS_ACTION_ARG, StringComparison.OrdinalIgnoreCase))
            {
                m_dbArgs[DS_ACTION_ARG] = arg.Substring(DS_ACTION_ARG.Length);

            }
            else if (arg.StartsWith(CMP_FLOAT_ARG, StringComparison.OrdinalIgnoreCase))
            {
                // For "-dcompareFraw,0.5" the rest is "raw,0.5", the comma is at 3, the deviation
                // "0.5" parses and is stored, and the method becomes raw.
                String newSubstring = arg.Substring(CMP_FLOAT_ARG.Length);
                int commaLoc = newSubstring.IndexOf(',');
                if (commaLoc >= 0)
                {
                    String thisDeviation = newSubstring.Substring(commaLoc + 1);
                    Double devLocation = 0;
                    if (Double.TryParse(thisDeviation, out devLocation))
                    {
                        // The deviation is stored before the method word is checked, so an unknown
                        // word still updates floatdev while logging a command-line error.
                        m_dbArgs[FLOAT_DEVIATION_ID] = thisDeviation;
                        
                        if (newSubstring.StartsWith(FLOAT_RAW_ID, StringComparison.OrdinalIgnoreCase))
                        {
                            m_dbArgs[FLOAT_METHOD_ID] = FLOAT_RAW_ID;
                            Trace.WriteLine(String.Format("Setting global float compare to Raw: {0}", m_dbArgs[FLOAT_DEVIATION_ID]));


                        }
                        else if (newSubstring.StartsWith(FLOAT_PERCENT_ID, StringComparison.OrdinalIgnoreCase))
                        {
                            m_dbArgs[FLOAT_METHOD_ID] = FLOAT_PERCENT_ID;
                            Trace.WriteLine(String.Format("Setting global float compare to Percent: {0}", m_dbArgs[FLOAT_DEVIATION_ID]));
                        }
                        else
                        {
                            LogError(String.Format("Commandline error: \"{0}\"", arg), true);
                        }
                    }
                    else
                    {
                        LogError(String.Format("Commandline error: \"{0}\"", arg), true);
          
                    }
                }
                else
                {
                    LogError(String.Format("Commandline error: \"{0}\"", arg), true);
                }
            }
            else if (arg.StartsWith(CMP_INT_ARG, StringComparison.OrdinalIgnoreCase))
            {
                // Uses the last comma in the whole argument; with no comma the deviation is left
                // unchanged, though the method is still picked below.
                int commaLoc = arg.LastIndexOf(",");
                String part2 = arg.Substring(commaLoc + 1);
                if (commaLoc >= 0)
                    m_dbArgs[INT_DEVIATION_ID] = part2;

                // Contains is an ordinal, case-sensitive search anywhere in the argument, and raw
                // is tested before percent, so "-dcompareIpercent,2" sets intdev to "2" and
                // intmethod to percent.
                if (arg.Contains(INT_RAW_ID))
                {
                    m_dbArgs[INT_METHOD_ID] = INT_RAW_ID;
                }
                else if (arg.Contains(INT_PERCENT_ID))
                {
                    m_dbArgs[INT_METHOD_ID] = INT_PERCENT_ID;
                }
                else
                {
                    LogError("Commandline error", true);

                }
            }
            else if (arg.StartsWith(FILE_COMPARE_ARG, StringComparison.OrdinalIgnoreCase))
            {
                m_dbArgs["compareFile"] = arg.Substring(FILE_COMPARE_ARG.Length);
            }
            else if (arg.StartsWith(FILE_BASE_ARG, StringComparison.OrdinalIgnoreCase))
            {
                m_dbArgs["baseFile"] = arg.Substring(FILE_BASE_ARG.Length);
            }
            else if (arg.StartsWith(FILE_INSTR_ARG, StringComparison.OrdinalIgnoreCase) && (!m_dbArgs.ContainsKey("instrFile")))
            {
                m_dbArgs["instrFile"] = arg.Substring(FILE_INSTR_ARG.Length);
            }
            else if (arg.StartsWith(XML_FILE_ARG, StringComparison.OrdinalIgnoreCase))
            {
                m_dbArgs["xmlfile"] = arg.Substring(XML_FILE_ARG.Length);
            }
            else if ((arg.StartsWith(ARCHIVE_ARG, StringComparison.OrdinalIgnoreCase)))
            {
                m_dbArgs["archiveloc"] = arg.Substring(ARCHIVE_ARG.Length); 
            }
            else if ((arg.StartsWith(SUMMARY_ARG, StringComparison.OrdinalIgnoreCase)))
            {
                m_dbArgs["summaryloc"] = arg.Substring(SUMMARY_ARG.Length);
            }
            else if ((arg.StartsWith(SCENARIO_ARG, StringComparison.OrdinalIgnoreCase)) && (!m_dbArgs.ContainsKey("scenario")))
            {
                m_dbArgs["scenario"] = arg.Substring(SCENARIO_ARG.Length);
            }
            else if ((arg.StartsWith(EPSILON_ARG, StringComparison.OrdinalIgnoreCase)))
            {
                String epsilon = arg.Substring(EPSILON_ARG.Length);
                Double epsValue = 0;
                // An epsilon value that does not parse as a double is ignored without logging an
                // error.
                if (Double.TryParse(epsilon, out epsValue))
                {
                    m_dbArgs["epsilon"] = epsilon;
                    Trace.WriteLine(String.Format("Setting global epsilon to: {0}/{1}", epsilon, epsValue));
                }
            }
            else if (String.Compare(arg, SKIP_UNSPEC_ARG, true) == 0)
            {
                m_dbArgs[SKIP_UNSPEC_ARG] = "1";

            }

        }
               

        if ((!m_dbArgs.ContainsKey("instrFile")) && (m_dbArgs.ContainsKey("baseFile")))
        {
            m_dbArgs["instrFile"] = m_dbArgs["baseFile"];
        }
        if (doprocessxml == true)
        {
           // Settings already set take priority over most XML lines, since the XML values are
           // applied after the command line has been parsed.
           ProcessXMLFile();
           // Debug.Assert is compiled only in DEBUG builds; there the dictionary indexer throws
           // KeyNotFoundException if the key was never set.
           Debug.Assert(null != m_dbArgs["compareFile"]);
           Debug.Assert(null != m_dbArgs["baseFile"]);
           Debug.Assert(null != m_dbArgs["instrFile"]);

            // Here i equals args.Length, so the result is true only when at least two arguments
            // were passed; the nested call with false always returns true.
            if (i >= 2)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        else
        {

            return true;
        }
        
    }

    /// <summary>
    /// Builds a ten-row id/item table, clones its schema, adds a string column and three rows to
    /// the clone, then merges them back while printing each stage through Module1.
    /// </summary>
    private void DemonstrateMergeTable()
    {
       

        DataTable itemsTable;
        itemsTable = new DataTable("Items");
        DataColumn idColumn;

        idColumn = new DataColumn("id", Type.GetType("System.Int32"));

        DataColumn itemColumn = new DataColumn("item", Type.GetType("System.Int32"));

        itemsTable.Columns.Add(idColumn);
        itemsTable.Columns.Add(itemColumn);
        DataColumn[] keyColumns = new DataColumn[] { idColumn };
        itemsTable.RowChanged += new DataRowChangeEventHandler(Module1.Row_Changed);

        for (int i=0;i<=9;i++)
        {
            DataRow newRow = itemsTable.NewRow();
            newRow["id"] = i;
            newRow["item"] = i;
            itemsTable.Rows.Add(newRow);
        }
        itemsTable.AcceptChanges();
        Module1.PrintValues(itemsTable,"Original values");

        DataTable clonedTable;
        // Clone copies columns but not rows, so the cloned table starts empty.
        clonedTable = itemsTable.Clone();
        Module1.PrintValues(clonedTable, "Cloned table");


        clonedTable.Columns.Add("newColumn", System.Type.GetType("System.String"));
        DataRow row1 = clonedTable.NewRow();
        row1["id"] = 1;
        row1["item"] = 774;
        row1["newColumn"] = "new column 1";
        clonedTable.Rows.Add(row1);

        DataRow row2 = clonedTable.NewRow();
        row2["id"] = 2;
        row2["item"] = 555;
        row2["newColumn"] = "new column 2";
        clonedTable.Rows.Add(row2);

        DataRow row3 = clonedTable.NewRow();
        row3["id"] = 3;
        row3["item"] = 665;
        row3["newColumn"] = "new column 3";
        clonedTable.Rows.Add(row3);


        Trace.WriteLine("Merging");
        // MissingSchemaAction.Add lets newColumn join itemsTable's schema during the merge instead
        // of being dropped.
        itemsTable.Merge(clonedTable,false,MissingSchemaAction.Add);
        Module1.PrintValues(itemsTable,"Merged With itemsTable, schema added");
        Module1.PrintValues(clonedTable, "Cloned table with items added");

    }

    private void ReportInvalidMethod()
    {

    }

    private void ReportComparisonFailed()
    {

    }
    private void ReportComparisonPassed()
    {

    }
    /// <summary>
    /// Does nothing unless an -x file was given; otherwise each line of the scenario content maps
    /// by position to one setting, and an empty line leaves that setting untouched.
    /// </summary>
    private void ProcessXMLFile()
    {
        if (m_dbArgs.ContainsKey("xmlfile"))
        {

            string xmlFilePath = m_dbArgs["xmlfile"];
            // The scenario name comes from -sc, or else from the compare file's name, so it must
            // be resolved after the command-line pass.
            String scenarioName = GetScenarioName();
            string xmlcontent = xmlHelper.GetScenarioContent(xmlFilePath, scenarioName, true);

            char []newlinechar = {'\n'};
            string[] contentItems = xmlcontent.Split(newlinechar);
            if ((contentItems.Length > 0) && (contentItems[0] != String.Empty))
            {
                string l10sttting = contentItems[0];
                m_dbArgs["onlyfail"] = l10sttting.ToLower();
            }
            if ((contentItems.Length > 1) && (contentItems[1] != String.Empty))
            {
                string l11sttings = contentItems[1];
                m_dbArgs["nodates"] = l11sttings.ToLower();
            }
            if ((contentItems.Length > 2) && (contentItems[2] != String.Empty))
            {
                string l12sttings = contentItems[2];
                m_dbArgs["noprojinfo"] = l12sttings.ToLower();
            }
            if ((contentItems.Length > 3) && (contentItems[3] != String.Empty))
            {
                string l13sttings = contentItems[3];
                m_dbArgs["autosummary"] = l13sttings.ToLower();
            }
            if ((contentItems.Length > 4) && (contentItems[4] != String.Empty))
            {
                string l14sttings = contentItems[4];
                // This overwrites any -dcompareF deviation from the command line, because no
                // ContainsKey check guards it.
                m_dbArgs["floatdev"] = l14sttings.ToLower();
            }
            // A command-line -as location takes priority over the XML value.
            if ((contentItems.Length > 5) && (contentItems[5] != String.Empty) && (!m_dbArgs.ContainsKey("summaryloc")))
            {
                m_dbArgs["summaryloc"] = contentItems[5];
            }
            if ((contentItems.Length > 6) && (contentItems[6] != String.Empty))
            {
                m_dbArgs["remarks"] = contentItems[6];

            }
            if ((contentItems.Length > 7) && (contentItems[7] != String.Empty))
            {
                char[] commandLineDelim = { ' ' };
                String comandLine = contentItems[7];

                Trace.WriteLine(String.Format("Scenario specific command line: {0}", comandLine));


                // The scenario command line is parsed as if typed, split on spaces with empty
                // pieces dropped; passing false keeps it from reading the XML file again.
                string[] commandLineItems = comandLine.Split(commandLineDelim, StringSplitOptions.RemoveEmptyEntries);
                TransformArgs(commandLineItems, false);

            }

            
            if ((contentItems.Length > 8) && (contentItems[8] != String.Empty) && (!m_dbArgs.ContainsKey("deviationReport")))
            {
                m_dbArgs["deviationReport"] = contentItems[8];

            }
            if ((contentItems.Length > 9) && (contentItems[9] != String.Empty) && (!m_dbArgs.ContainsKey("compareFile")))
            {
                m_dbArgs["compareFile"] = contentItems[9];
            }

            if ((contentItems.Length > 10) && (contentItems[10] != String.Empty) && (!m_dbArgs.ContainsKey("baseFile")))
            {
                m_dbArgs["baseFile"] = contentItems[10];
            }

            if ((contentItems.Length > 11) && (contentItems[11] != String.Empty) && (!m_dbArgs.ContainsKey("instrFile")))
            {
                m_dbArgs["instrFile"] = contentItems[11];
            }

        }
    }

    /// <summary>
    /// Priority is the -sc value, then the compare file name without directory or extension
    /// (C:\runs\case1.mdb gives "case1"), then an empty string.
    /// </summary>
    public String GetScenarioName()
    {
        if (m_dbArgs.ContainsKey("scenario"))
        {
            return m_dbArgs["scenario"];
        }
        else if (m_dbArgs.ContainsKey("compareFile"))
        {
            String compareFile = m_dbArgs["compareFile"];
            if (compareFile != String.Empty)
            {
                return Path.GetFileNameWithoutExtension(compareFile);
            }
        }

        return String.Empty;

    }

    /// <summary>
    /// An empty logfile argument puts MDBCompare.log in the current working directory; File.Create
    /// overwrites any existing log.
    /// </summary>
    public MDBProcessor(string logfile)
    {
        string logfileSpecified;
        if (logfile == String.Empty)
        {

            logfileSpecified = Directory.GetCurrentDirectory() + @"\MDBCompare.log";

        }
        else
        {
            logfileSpecified = logfile;
        }

        myFile = File.Create(logfileSpecified);

        TextWriterTraceListener fileTraceListener = new TextWriterTraceListener(myFile);
        ConsoleTraceListener consoleTraceListener = new ConsoleTraceListener();

        
        // Removes whichever listener sits at index 0, so output goes only to the log file and
        // console listeners added next.
        Trace.Listeners.RemoveAt(0);  //get rid of the old default logger
        
        Trace.Listeners.Add(fileTraceListener);
        Trace.Listeners.Add(consoleTraceListener);
        // AutoFlush keeps the log current after each write.
        Trace.AutoFlush = true;

        this.compareConn = null;
        this.baseConn = null;
        this.instrTable = new InstrTable();
        this.compareTables = null;
        this.baseTables = null;
        m_test = false;
        m_errCount = 0;
        m_errList = new List<String>();
        
        xmlHelper = new MDBCompare.MDBCompareHelper();



        DateTime t1 = DateTime.Now;
        startTime = t1;

        // The start time uses the sortable "s" pattern with invariant culture, so the log format
        // does not depend on the machine's locale.
        Trace.WriteLine(String.Format("Starting comparison - {0}", startTime.ToString("s",DateTimeFormatInfo.InvariantInfo)));
    }


    /// <summary>
    /// Returns an unopened connection; callers must open it. A Jet string is tried first and probed
    /// by opening and disposing a connection.
    /// </summary>
    public OleDbConnection GetConnection(String dbFileName, bool readOnly)
    {
        String sConnectionString = String.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};User ID=Admin;Password=;", dbFileName);

        if (readOnly)
        {
            sConnectionString = sConnectionString + "Mode='Read';";
        }
      
        OleDbConnection s = new OleDbConnection(sConnectionString);
        bool success = true;
        try { s.Open(); }
        catch (OleDbException)
        {
            success = false;
        }
        s.Dispose();

        char[] delim = { '.' };
        // The extension is the text after the last dot; a name with no dot yields the whole name,
        // so a long plain file name counts as a long extension.
        string[] extensions= dbFileName.Split(delim);

        // SQL Server Compact is chosen when the Jet probe failed, or when the extension is over
        // three characters or is "sdf" and the file lacks the Jet header; for "data.sdf"
        // IsAccessDb is read only because the probe succeeded.
        if ((!success) || (((extensions[extensions.Length - 1].Length > 3) || (String.Compare(extensions[extensions.Length-1],"sdf",true)==0)) && (!IsAccessDb(dbFileName))))
        {
            String tempPath = System.IO.Path.GetTempPath();
            
            
            // The temp directory is given so the engine writes its working files there.
            sConnectionString = String.Format("Provider=Microsoft.SQLSERVER.CE.OLEDB.3.5;Data Source=\"{0}\";SSCE:Temp File Directory=\"{1}\";", dbFileName, tempPath);

            Trace.WriteLine(sConnectionString);
            if (readOnly)
            {
                // For read-only requests the file's read-only attribute is cleared and a probe
                // open is attempted; a failure is only logged, and the returned string carries no
                // read-only mode.
                FileInfo fileInfo = new FileInfo(dbFileName);
                fileInfo.IsReadOnly= false;
                OleDbConnection sqlxpressConn = new OleDbConnection(sConnectionString);
                try
                {
                    sqlxpressConn.Open();
                }
                catch (OleDbException)
                {
                    //something went wrong. 
                    Trace.WriteLine(String.Format("There was error opening the database " + dbFileName));
                }
                if (sqlxpressConn.State == ConnectionState.Open)
                    sqlxpressConn.Close();
            }

            return new OleDbConnection(sConnectionString);
        }
        else
        {
            return new OleDbConnection(sConnectionString);
        }


    }
    /// <summary>
    /// Opens nothing itself; defaults to a read-write connection string.
    /// </summary>
    public OleDbConnection GetConnection(String dbFileName)
    {
        return GetConnection(dbFileName, false);
    }

    /// <summary>
    /// Trace.Close closes every installed listener, including the log file's, so trace output
    /// written after this is not logged.
    /// </summary>
    private void CloseTrace()
    {
        Trace.Flush();
        Trace.Close();
    }

    /// <summary>
    /// Expects a schema table with a TABLE_NAME column and returns those names keyed by themselves,
    /// so duplicates collapse and the list is sorted by the default string comparer.
    /// </summary>
    public SortedList<String, String> GetTables(bool doPrint, DataTable table, String dbName)
    {
        Trace.IndentSize = 4;
        Trace.WriteLine(String.Format("{0} Tables in DataBase: {1}", table.Rows.Count, dbName));
        SortedList<String, String> tableList = new SortedList<String, String>();
        Trace.WriteLine("====================");
        for (int i = 0; i < table.Rows.Count; i++)
        {
            Trace.IndentLevel = 1;
            DataRow row = table.Rows[i];
            for (int j = 0; j < table.Columns.Count; j++)
            {
                DataColumn col = table.Columns[j];
                if (doPrint)
                    Trace.WriteLine(String.Format("{0} = {1}", col.ColumnName, row[col]));
                if (col.ColumnName == "TABLE_NAME")
                {
                    String name = row[col] as String;
                    // Rows whose TABLE_NAME is DBNull or not a string are skipped.
                    if (null != name)
                        tableList[name] = name;

                }

            }
            Trace.IndentLevel = 0;
            // The separator is written between printed rows only, never after the last one.
            if ((doPrint) && (i != (table.Rows.Count - 1)) )
                Trace.WriteLine("====================");

        }
        Trace.WriteLine("====================");
        Trace.WriteLine("");
        return tableList;

    }

    public DataTable GetDataTable(String str, OleDbConnection dbConn)
    {
        // A null connection yields null rather than an empty table.
        DataTable dt = null;
       
        if (null != dbConn)
        {
            
            dt = new DataTable();

            OleDbDataReader dbReader;

            // The name is wrapped in brackets with each ']' doubled, so "a]b" becomes "[a]]b]" and
            // a null name becomes "[]".
            OleDbCommand dbCommand = new OleDbCommand("Select * from [" + (str ?? String.Empty).Replace("]", "]]") +"]", dbConn);
            
            try
            {
                
                // KeyInfo asks the provider for key columns as well, so Load can set the
                // DataTable's primary key.
                dbReader = dbCommand.ExecuteReader(CommandBehavior.KeyInfo);
                dt.Load(dbReader);
                return dt;
            }
            catch (Exception E)
            {
                Trace.WriteLine("Generic Exception: {0}", E.ToString());

                // Any failure of the OLE DB read, including an unopened connection, retries the
                // same table through SqlCe using a string derived from dbConn.
                DataTable sqlDT = this.GetDataTableSqlCe(str, dbConn);

                return sqlDT;

                
            }
        }
        else
        {
            return dt;
        }

    }

    /// <summary>
    /// Returns null if building or opening the SqlCe connection fails, but an empty table if only
    /// the query fails, because the table is created before the query runs.
    /// </summary>
    public DataTable GetDataTableSqlCe(String tableName, OleDbConnection dbConn)
    {

        DataTable dt = null;
        try
        {

            SqlCeConnection sqlCeConn = new SqlCeConnection(Module1.GetConnectionStringFromOleDb(dbConn));


            if (null != sqlCeConn)
            {
                sqlCeConn.Open();
                dt = new DataTable();

                SqlCeDataReader sqlReader;

                SqlCeCommand sqlCeCommand = new SqlCeCommand("Select * from [" + (tableName ?? String.Empty).Replace("]", "]]") + "]", sqlCeConn);

                try
                {

                    sqlReader = sqlCeCommand.ExecuteReader(CommandBehavior.KeyInfo);
                    dt.Load(sqlReader);
                }
                catch (Exception E)
                {
                    Trace.WriteLine("Generic Exception: {0}", E.ToString());
                }
                finally
                {
                    // Closing in finally releases the file even when the query throws.
                    sqlCeConn.Close();
                }

            }

        }
        catch (Exception)
        {
            return dt;
        }

        return dt;
    }

    /// <summary>
    /// Reads bytes 4 to 18 of the file and compares them as ASCII with the literal below; shorter
    /// files give a shorter string and so false. Opening throws if the file is missing.
    /// </summary>
    public Boolean IsAccessDb(String dbFileName)
    {
        String output = null;
        // FileShare.ReadWrite allows the check while another process holds the database open.
        FileStream fs = new FileStream(dbFileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);

        if (fs != null)
        {
            BinaryReader br = new BinaryReader(fs);

            if (br != null)
            {
                br.ReadBytes(4);
                // next 15 bytes is our required string
                byte[] data = br.ReadBytes(15);

                output = Encoding.ASCII.GetString(data);
            }
        }
        if (output == "Standard Jet DB")
            return true;
        return false;

    }

    /// <summary>
    /// Only the disposing path does work, closing the trace listeners and with them the log file.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {

        if (disposing)
        {
            CloseTrace();

        }
    }
    #region IDisposable Members

    /// <summary>
    /// SuppressFinalize follows the standard dispose pattern.
    /// </summary>
    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    #endregion
}
/// <summary>
/// Application exception type with the usual empty, message, and message-with-inner constructors,
/// each passing straight to ApplicationException.
/// </summary>
class MDBCompareException : ApplicationException
{


    public MDBCompareException(String msg)
        : base(msg)
    {
    }

    public MDBCompareException() { }
    public MDBCompareException(String msg, Exception inner)
        : base(msg, inner)
    { }

}

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Diagnostics;

partial class MDBProcessor
{
    /// <summary>
    /// MDBCompare -f&lt;fileToCompare&gt; -b&lt;baseFile&gt; [-i&lt;instructionFile&gt;] [-x&lt;scenario xml&gt; -sc&lt;scenario&gt;] ...:
    /// compares every table of the result database with the benchmark under the instruction
    /// table, writes the result database and returns 0 when all tables pass, 1 when one fails.
    /// </summary>
    static int Main(string[] args)
    {
        using (MDBProcessor processor = new MDBProcessor(String.Empty))
        {
            return processor.Run(args);
        }
    }

    public int Run(string[] args)
    {
        bool argsOk;
        try
        {
            argsOk = TransformArgs(args, true);
        }
        catch (KeyNotFoundException)
        {
            argsOk = false;
        }
        if (!argsOk)
        {
            MyOutputHelpTopic();
            return -1;
        }

        string compareFile = m_dbArgs["compareFile"];
        string baseFile = m_dbArgs["baseFile"];
        string instrFile = m_dbArgs["instrFile"];
        Trace.WriteLine(String.Format("Result: {0}\nBenchmark: {1}\nInstructions: {2}", compareFile, baseFile, instrFile));

        compareConn = GetConnection(compareFile, true);
        compareConn.Open();
        baseConn = GetConnection(baseFile, true);
        baseConn.Open();
        OleDbConnection instrConn = GetConnection(instrFile);
        instrConn.Open();

        SortedList<String, String> compareList = GetTables(false, compareConn.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new object[] { null, null, null, "TABLE" }), compareFile);
        SortedList<String, String> baseList = GetTables(false, baseConn.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new object[] { null, null, null, "TABLE" }), baseFile);
        SortedList<String, String> instrList = GetTables(false, instrConn.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new object[] { null, null, null, "TABLE" }), instrFile);
        compareTables = new String[compareList.Count];
        compareList.Keys.CopyTo(compareTables, 0);
        baseTables = new String[baseList.Count];
        baseList.Keys.CopyTo(baseTables, 0);

        instrTable.CheckInstructionTableVersion(instrList, instrConn, true);
        instrTable.FillInstructionTable(m_test, instrList, instrConn);
        instrConn.Close();

        if (!instrTable.SetDefaults(m_dbArgs))
        {
            LogError("The result database could not be created", true);
            return -1;
        }

        int result = 0;
        foreach (String tableName in compareTables)
        {
            if (!baseList.ContainsKey(tableName))
            {
                LogError(String.Format("Table {0} is not in the benchmark database", tableName), true);
                continue;
            }
            DataTable currentTable = GetDataTable(tableName, compareConn);
            DataTable bmTable = GetDataTable(tableName, baseConn);
            if (currentTable == null || bmTable == null)
            {
                LogError(String.Format("Table {0} could not be read", tableName), true);
                result = 1;
                continue;
            }
            currentTable.TableName = tableName;
            bmTable.TableName = tableName;
            // CompareTables reports rows of its first table as the benchmark's (BenchmarkValue,
            // "no record in result") and takes percent deviations relative to them.
            result |= instrTable.CompareTables(bmTable, currentTable) & 1;
        }
        foreach (String tableName in baseTables)
        {
            if (!compareList.ContainsKey(tableName))
                LogError(String.Format("Table {0} is not in the result database", tableName), true);
        }

        compareConn.Close();
        baseConn.Close();

        instrTable.ReportSummaryResultDatabase(result, compareFile, baseFile);
        instrTable.ReportSummaryDBDatabase(result, compareFile, baseFile);
        instrTable.FinalizeChanges();
        m_errCount = m_errList.Count;
        WriteReportFooter();
        return result;
    }
}

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using Xunit;

public class MDBCompareTests : IDisposable
{
    const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;
    readonly string dir = Path.Combine(Path.GetTempPath(), "MDBCompare.Tests." + Guid.NewGuid().ToString("N"));

    public MDBCompareTests() { Directory.CreateDirectory(dir); }

    public void Dispose()
    {
        try { Directory.Delete(dir, true); } catch (IOException) { }
    }

    static T Field<T>(object o, string name) { return (T)o.GetType().GetField(name, Any).GetValue(o); }
    static void SetField(object o, string name, object value) { o.GetType().GetField(name, Any).SetValue(o, value); }

    /// <summary>
    /// An InstrTable as the program leaves it after SetDefaults: the defaults are set, and the
    /// result tables hold the schema of the shipped DBCompareOutput.sdf. (SetDefaults copies that
    /// template and opens it through OLE DB, which is not here; the copy fails first on purpose.)
    /// </summary>
    InstrTable NewInstrTable(params object[][] instructions)
    {
        var table = new InstrTable();
        var args = new Dictionary<string, string>(StringComparer.CurrentCultureIgnoreCase) { { "compareFile", Path.Combine(dir, "none", "run1.mdb") } };
        Assert.Throws<DirectoryNotFoundException>(() => table.SetDefaults(args));

        string template = Path.Combine(Path.GetDirectoryName(typeof(InstrTable).Assembly.Location), "DBCompareOutput.sdf");
        var ds = new DataSet();
        using (var con = new SqlCeConnection("Data Source=" + template))
            foreach (string name in new[] { "DetailResults", "GeneralResults", "TestResults", "DBVersion" })
                new SqlCeDataAdapter("Select * from " + name, con) { MissingSchemaAction = MissingSchemaAction.AddWithKey }.Fill(ds, name);
        DataTable detail = ds.Tables["DetailResults"];
        SetField(table, "detailTable", detail);
        SetField(table, "generalTable", ds.Tables["GeneralResults"]);
        SetField(table, "summaryTable", ds.Tables["TestResults"]);
        SetField(table, "detailTable_ColumnWidths", new[] { "TableName", "RowKey", "ColumnName", "ActionType", "BenchmarkValue", "ResultValue", "ActualDeviation", "AllowableDeviation", "PassFail" }
            .Select(c => detail.Columns[c].MaxLength).ToArray());

        DataTable instr = Field<DataTable>(table, "instrTable");
        foreach (string c in new[] { "TableName", "FieldName", "Action", "CompType", "CompMethod", "DoOrderBy" })
            instr.Columns.Add(c, typeof(string));
        instr.Columns.Add("CompVariance", typeof(double));
        instr.Columns.Add("CompEpsilon", typeof(double));
        foreach (object[] row in instructions)
            instr.Rows.Add(row);
        return table;
    }

    static DataTable Bus(params object[][] rows)
    {
        var t = new DataTable("IBus");
        t.Columns.Add("ID", typeof(string));
        t.Columns.Add("Name", typeof(string));
        t.Columns.Add("kV", typeof(double));
        foreach (object[] r in rows)
            t.Rows.Add(r);
        return t;
    }

    static string[] Detail(InstrTable table, string key, string column)
    {
        return Field<DataTable>(table, "detailTable").Rows.Cast<DataRow>()
            .Where(r => (string)r["RowKey"] == key && (string)r["ColumnName"] == column)
            .Select(r => (string)r["PassFail"]).ToArray();
    }

    static string General(InstrTable table)
    {
        return (string)Field<DataTable>(table, "generalTable").Rows.Cast<DataRow>().Last()["PassFail"];
    }

    [Fact]
    public void CompareTables_KeysAndTolerancesGivePassFailAndDetailRows()
    {
        // keyed on ID; kV compared raw within 0.5
        InstrTable table = NewInstrTable(
            new object[] { "IBus", "", "C", "", "", "ID", DBNull.Value, DBNull.Value },
            new object[] { "IBus", "kV", "C", "float", "raw", "", 0.5, DBNull.Value });
        DataTable result = Bus(new object[] { "1", "Main", 13.8 }, new object[] { "15", "New", 4.16 }, new object[] { "2", "Aux", 1.2 });
        DataTable benchmark = Bus(new object[] { "1", "Main", 13.9 }, new object[] { "2", "Aux", 0.48 });

        // the benchmark goes first, as the program passes it
        Assert.Equal(1, table.CompareTables(benchmark, result));

        Assert.Equal(new[] { "Pass" }, Detail(table, "1", "kV"));
        Assert.Equal(new[] { "Pass" }, Detail(table, "1", "Name"));
        Assert.Equal(new[] { "FAIL **" }, Detail(table, "2", "kV"));
        Assert.Equal(new[] { "FAIL **" }, Detail(table, "15", "ALL"));
        Assert.Equal("no record in BM", Field<DataTable>(table, "detailTable").Rows.Cast<DataRow>().Single(r => (string)r["RowKey"] == "15")["ActionType"]);
        Assert.Equal("FAIL **", General(table));
        DataRow failed = Field<DataTable>(table, "detailTable").Rows.Cast<DataRow>().First(r => (string)r["RowKey"] == "2" && (string)r["ColumnName"] == "kV");
        Assert.Equal(new object[] { "run1", "IBus", "0.48", "1.2" }, new[] { failed["TestName"], failed["TableName"], failed["BenchmarkValue"], failed["ResultValue"] });
    }

    [Fact]
    public void CompareTables_SkippedNosortAndKeylessTables()
    {
        InstrTable table = NewInstrTable(new object[] { "IBus", "", "S", "", "", "", DBNull.Value, DBNull.Value });
        Assert.Equal(0, table.CompareTables(Bus(new object[] { "1", "A", 1.0 }), Bus(new object[] { "1", "A", 2.0 })));
        Assert.Equal("Pass (Skipped)", General(table));

        // NOSORT pairs rows in their order: the result's extra row B is reported alone
        table = NewInstrTable(new object[] { "IBus", "", "C", "", "", "ID, NOSORT", DBNull.Value, DBNull.Value });
        Assert.Equal(1, table.CompareTables(
            Bus(new object[] { "A", "x", 1.0 }, new object[] { "C", "z", 1.0 }),
            Bus(new object[] { "A", "x", 1.0 }, new object[] { "B", "y", 1.0 }, new object[] { "C", "z", 1.0 })));
        Assert.Equal(new[] { "FAIL **" }, Detail(table, "B", "ALL"));
        Assert.Equal(new[] { "Pass" }, Detail(table, "C", "kV"));

        // no instruction, no primary key and no text column to guess one from
        table = NewInstrTable();
        var keyless = new DataTable("Values");
        keyless.Columns.Add("V", typeof(double));
        keyless.Rows.Add(1.0);
        Assert.Equal(1, table.CompareTables(keyless, keyless.Copy()));
        Assert.Equal("FAIL ** (No Unique Keys)", General(table));
    }

    [Fact]
    public void CompareTables_InstructionsMatchNamesWithApostrophesAndHyphens()
    {
        // the table's keys and its skipped column are found by name
        InstrTable table = NewInstrTable(
            new object[] { "Owner's Bus", "", "C", "", "", "ID", DBNull.Value, DBNull.Value },
            new object[] { "Owner's Bus", "kV-Base", "S", "", "", "", DBNull.Value, DBNull.Value });
        DataTable result = Bus(new object[] { "1", "Main", 13.8 });
        DataTable benchmark = Bus(new object[] { "1", "Main", 4.16 });
        foreach (DataTable t in new[] { result, benchmark })
        {
            t.TableName = "Owner's Bus";
            t.Columns["kV"].ColumnName = "kV-Base";
        }

        Assert.Equal(0, table.CompareTables(benchmark, result));
        Assert.Equal("Pass", General(table));
    }

    [Fact]
    public void Scenario_ArgumentsComeFromTheScenarioXml()
    {
        string settings = Path.Combine(dir, "set.xml");
        File.WriteAllText(settings, "<scenarios><Scenario ID=\"A\"><Compare_percentDev>0.5</Compare_percentDev>" +
            "<Compare_remarks>nightly</Compare_remarks><Compare_commandLine>-dcompareFraw,0.05 -dsfieldwarn</Compare_commandLine>" +
            "<NewFilePath>new.sdf</NewFilePath><CompareFilePath>base.sdf</CompareFilePath><InstructionFilePath>instr.sdf</InstructionFilePath></Scenario></scenarios>");
        var listeners = Trace.Listeners.Cast<TraceListener>().ToArray();
        try
        {
            using (var processor = new MDBProcessor(Path.Combine(dir, "MDBCompare.log")))
            {
                Assert.True(processor.TransformArgs(new[] { "-x" + settings, "-scA" }, true));
                var args = Field<Dictionary<string, string>>(processor, "m_dbArgs");
                Assert.Equal(Path.Combine(dir, "new.sdf"), args["compareFile"]);
                Assert.Equal(Path.Combine(dir, "base.sdf"), args["baseFile"]);
                Assert.Equal(Path.Combine(dir, "instr.sdf"), args["instrFile"]);
                // the scenario's own command line comes after its deviation, so it wins
                Assert.Equal(new[] { "raw", "0.05", "warn", "nightly" }, new[] { args["floatmethod"], args["floatdev"], args["-dsfield"], args["remarks"] });
            }
        }
        finally
        {
            Trace.Listeners.Clear();
            Trace.Listeners.AddRange(listeners);
        }
    }

    [Fact]
    public void TransformArgs_IntegerCompareTakesTheDeviationAfterTheComma()
    {
        var listeners = Trace.Listeners.Cast<TraceListener>().ToArray();
        try
        {
            using (var processor = new MDBProcessor(Path.Combine(dir, "MDBCompare.log")))
            {
                processor.TransformArgs(new[] { "-fnew.sdf", "-bbase.sdf", "-dcompareIpercent,5" }, false);
                var args = Field<Dictionary<string, string>>(processor, "m_dbArgs");
                Assert.Equal(new[] { "percent", "5" }, new[] { args["intmethod"], args["intdev"] });
                // without a deviation only the method changes
                processor.TransformArgs(new[] { "-fnew.sdf", "-bbase.sdf", "-dcompareIraw" }, false);
                Assert.Equal(new[] { "raw", "5" }, new[] { args["intmethod"], args["intdev"] });
            }
        }
        finally
        {
            Trace.Listeners.Clear();
            Trace.Listeners.AddRange(listeners);
        }
    }

    [Fact]
    public void Main_WithoutFilesPrintsTheUsage()
    {
        var listeners = Trace.Listeners.Cast<TraceListener>().ToArray();
        try
        {
            using (var processor = new MDBProcessor(Path.Combine(dir, "MDBCompare.log")))
                Assert.Equal(-1, processor.Run(new[] { "-eps0.01" }));
            Assert.Contains("MDBCompare <fileToCompare> <baseFile>", File.ReadAllText(Path.Combine(dir, "MDBCompare.log")));
        }
        finally
        {
            Trace.Listeners.Clear();
            Trace.Listeners.AddRange(listeners);
        }
    }
}

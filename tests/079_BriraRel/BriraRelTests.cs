using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlServerCe;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using BriraRel;
using Xunit;

public class BriraRelTests : IDisposable
{
    const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;
    readonly string dir = Path.Combine(Path.GetTempPath(), "BriraRel.Tests." + Guid.NewGuid().ToString("N"));

    public BriraRelTests() { Directory.CreateDirectory(dir); }

    public void Dispose()
    {
        try { Directory.Delete(dir, true); } catch (IOException) { }
    }

    /// <summary>A result database: Bus keyed on Id, Notes without a key, and a view.</summary>
    string MakeSdf()
    {
        string path = Path.Combine(dir, "Result.sdf");
        new SqlCeEngine("Data Source=" + path).CreateDatabase();
        using (var con = new SqlCeConnection("Data Source=" + path))
        {
            con.Open();
            foreach (string sql in new[] {
                "CREATE TABLE Bus (Id int PRIMARY KEY, Name nvarchar(50), kV float)",
                "CREATE TABLE Notes (Remark ntext)",
                "CREATE VIEW BusView AS SELECT Name FROM Bus",
                "INSERT INTO Bus VALUES (1, N'Main', 13.8)",
                "INSERT INTO Bus VALUES (2, N'O''Neil', 0.48)" })
                new SqlCeCommand(sql, con).ExecuteNonQuery();
        }
        return path;
    }

    [Fact]
    public void SdfToMdb_ReadsTheSdfThroughSqlCeAndBuildsTheAccessTables()
    {
        // The .mdb side (template copy, then Jet) is not reachable here; everything read before it is.
        string sdf = MakeSdf();
        Assert.True(SqlCeReportDatabase.IsSupported(sdf));

        var convert = new SDFtoMDB(Path.Combine(dir, "missing.sdf"), Path.Combine(dir, "out.mdb"));
        Assert.False(File.Exists(Path.Combine(dir, "out.mdb")));
        var source = new SqlCeReportDatabase(sdf);
        typeof(SDFtoMDB).GetField("SDF", Any).SetValue(convert, source);
        var names = (HashSet<string>)typeof(SDFtoMDB).GetField("tableNames", Any).GetValue(convert);
        foreach (DataRow row in source.GetTableList().Rows)
            names.Add(row["TABLE_NAME"].ToString());
        Assert.Equal(new[] { "Bus", "Notes" }, names);

        typeof(SDFtoMDB).GetMethod("CreateTablesWithSchema", Any).Invoke(convert, null);
        var info = (Dictionary<string, HashSet<LordelinConvert.fieldData>>)typeof(SDFtoMDB).GetField("tableInfo", Any).GetValue(convert);
        var keys = (Dictionary<string, HashSet<string>>)typeof(SDFtoMDB).GetField("tableAndPrimaryKeys", Any).GetValue(convert);
        MethodInfo create = typeof(SDFtoMDB).GetMethod("GetSqlCreateCommand", Any);
        Assert.Equal("CREATE TABLE [Bus] ([Id] Integer,[Name] nchar(50),[kV] float,PRIMARY KEY ( [Id]))",
            create.Invoke(convert, new object[] { info["Bus"], "Bus", keys["Bus"] }));
        Assert.Empty(keys["Notes"]);
        source.GetCon().Close();
    }

    [Fact]
    public void SqlCeReportDatabase_AnEmptyOrMissingFileIsNotSupported()
    {
        string empty = Path.Combine(dir, "Empty.sdf");
        new SqlCeEngine("Data Source=" + empty).CreateDatabase();
        Assert.False(SqlCeReportDatabase.IsSupported(empty));
        Assert.False(SqlCeReportDatabase.IsSupported(Path.Combine(dir, "none.sdf")));
        Assert.False(File.Exists(Path.Combine(dir, "none.sdf")));
    }

    [Fact]
    public void MdbToSqlCe_TablesFromTheAccessSchemaGoIntoTheSqlCeFile()
    {
        // ConvertDatabase stops at the Jet connection; the schema it would read is given here and
        // the CREATE TABLE it builds for SQL Server Compact runs on a new .sdf.
        var convert = new LordelinConvert();
        typeof(LordelinConvert).GetField("bSQLCE", Any).SetValue(convert, true);
        var schema = new HashSet<LordelinConvert.fieldData> {
            new LordelinConvert.fieldData { fieldName = "Id", fieldType = OleDbType.Integer, fieldSize = 4 },
            new LordelinConvert.fieldData { fieldName = "Name", fieldType = OleDbType.VarChar, fieldSize = 50 },
            new LordelinConvert.fieldData { fieldName = "Memo", fieldType = OleDbType.VarChar, fieldSize = 1000 },
            new LordelinConvert.fieldData { fieldName = "kV", fieldType = OleDbType.Double, fieldSize = 8 } };
        var keys = new HashSet<string> { "Id", "Name" };
        string sql = (string)typeof(LordelinConvert).GetMethod("GetSqlCreateCommand", Any).Invoke(convert, new object[] { schema, "Bus Data", keys });
        // VarChar keys are dropped from the key, so only Id stays.
        Assert.Equal("CREATE TABLE [Bus Data] ([Id] Integer,[Name] nvarchar(50),[Memo] nchar(100),[kV] float,PRIMARY KEY ( [Id]))", sql);
        Assert.Equal(new[] { "Id" }, keys);

        string sdf = Path.Combine(dir, "Project.sdf");
        new SqlCeEngine(String.Format("Data Source =\"{0}\"", sdf)).CreateDatabase();
        using (var con = new SqlCeConnection(String.Format("Data Source=\"{0}\";", sdf)))
        {
            con.Open();
            new SqlCeCommand(sql, con).ExecuteNonQuery();
            new SqlCeCommand("INSERT INTO [Bus Data] ([Id],[Name],[Memo],[kV]) VALUES (1,N'Main',N'x',13.8)", con).ExecuteNonQuery();
        }
        var db = new SqlCeReportDatabase(sdf);
        Assert.Equal(new[] { "Id" }, db.GetKeys("Bus Data"));
        Assert.Equal(1, db.GetTableData("Bus Data").Rows.Count);
    }

    [Fact]
    public void DBVersionStart_TakesItsFieldsAfterTheProgramPath()
    {
        // BriraRel.exe DBVersion,<db>,<handle>: the version check answers through the exit code; its Jet read is not
        // available here, which it answers with -1 (255 as an exit status).
        var start = new ProcessStartInfo("mono", "\"" + typeof(LordelinConvert).Assembly.Location + "\" DBVersion," + Path.Combine(dir, "Result.mdb") + ",0")
            { UseShellExecute = false, RedirectStandardError = true };
        using (var p = Process.Start(start))
        {
            p.StandardError.ReadToEnd();
            p.WaitForExit();
            Assert.Equal(255, p.ExitCode);
        }
    }
}

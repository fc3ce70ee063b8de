using System;
using System.Data.SqlServerCe;
using System.IO;
using Xunit;

public class DbVersionTests
{
    private static string MakeReport(string createSql, string insertSql)
    {
        string dir = Path.Combine(Path.GetTempPath(), "afra-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        string path = Path.Combine(dir, "report.sdf");
        string cs = "Data Source='" + path + "'";
        using (var engine = new SqlCeEngine(cs)) engine.CreateDatabase();
        using (var cn = new SqlCeConnection(cs))
        {
            cn.Open();
            foreach (string sql in new[] { createSql, insertSql })
                using (var cmd = new SqlCeCommand(sql, cn)) cmd.ExecuteNonQuery();
        }
        return path;
    }

    private static unsafe int ReadVersion(string path, int start)
    {
        int version = start;
        fixed (char* dbn = path)
            Module1.ReadAFRADBVersionNew(dbn, &version);
        return version;
    }

    [Fact]
    public void ReadsTheVersionColumnOfTheReportDb()
    {
        Assert.Equal(7, ReadVersion(MakeReport("CREATE TABLE DBVersion (Version REAL)", "INSERT INTO DBVersion VALUES (7.9)"), 0));
    }

    [Fact]
    public void MissingColumnGivesMinusOneAndMissingTableLeavesTheValue()
    {
        Assert.Equal(-1, ReadVersion(MakeReport("CREATE TABLE DBVersion (Other INTEGER)", "INSERT INTO DBVersion VALUES (3)"), 0));
        Assert.Equal(5, ReadVersion(MakeReport("CREATE TABLE Other (Version INTEGER)", "INSERT INTO Other VALUES (3)"), 5));
    }
}

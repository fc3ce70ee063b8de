using System;
using System.Collections;
using System.IO;
using JalroRen;
using Xunit;

public class JalroRenTests
{
    [Fact]
    public void CreateFromEtapDataBaseFile_ParsesDailyMonthlyAndAnnualNames()
    {
        DBFileEntry daily = DBFileEntry.CreateFromEtapDataBaseFile(@"D:\SQL\Data\etpb2_20240315.MDF", false);
        Assert.Equal("etpb2_20240315", daily.BaseName);
        Assert.Equal(new[] { 2024, 3, 15 }, new[] { daily.Year, daily.Month, daily.Day });

        Assert.Null(DBFileEntry.CreateFromEtapDataBaseFile("ETMonthAvg20243.MDF", false));
        DBFileEntry monthly = DBFileEntry.CreateFromEtapDataBaseFile("ETMonthAvg20243.MDF", true);
        Assert.Equal(new[] { 2024, 3, 0 }, new[] { monthly.Year, monthly.Month, monthly.Day });
        DBFileEntry annual = DBFileEntry.CreateFromEtapDataBaseFile("ETAvg2023_x.MDF", true);
        Assert.Equal(new[] { 2023, 0, 0 }, new[] { annual.Year, annual.Month, annual.Day });
        Assert.Null(DBFileEntry.CreateFromEtapDataBaseFile("master.mdf", true));
    }

    [Fact]
    public void Sort_PutsSummariesAfterThePeriodsTheyCover()
    {
        ArrayList list = new ArrayList();
        foreach (string name in new[] { "ETAvg2024", "ETMonthAvg202403", "ETTest20240401", "ETPB20240331", "ETArc20240331", "ETAvg2023" })
            list.Add(DBFileEntry.CreateFromEtapDataBaseFile(name, true));
        list.Sort();
        string[] order = new string[list.Count];
        for (int i = 0; i < order.Length; i++) order[i] = ((DBFileEntry)list[i]).BaseName;
        Assert.Equal(new[] { "ETAvg2023", "ETArc20240331", "ETPB20240331", "ETMonthAvg202403", "ETTest20240401", "ETAvg2024" }, order);

        Assert.True(new DBFileEntry(new DateTime(2024, 3, 31)) <= (DBFileEntry)list[1]);
        Assert.True(DBFileEntry.Compare(null, (DBFileEntry)list[0]) < 0);
        Assert.Throws<ArgumentException>(() => ((DBFileEntry)list[0]).CompareTo("ETAvg2023"));
    }

    [Fact]
    public void SqlUtils_WithoutConnectionLogsAndReturnsNothing()
    {
        StringWriter log = new StringWriter();
        Assert.Null(SQLUtils.CreateDbConnection("NoSuchKeyword=1", log));
        Assert.StartsWith("Error opening database server connection:", log.ToString());

        Assert.Equal(@"D:\SQL\Data\", SQLUtils.FixupDbFilePath(null, @"D:\SQL\Data", log));
        Assert.Equal("", SQLUtils.CalculateSQLDataPath(null, "ETSnapshot", log));

        log = new StringWriter();
        Assert.Null(SQLUtils.GetListOfFilesFromSQLFolder(null, @"D:\SQL\", null, log));
        Assert.Equal("No connection, cannot list files for database", log.ToString().Trim());
        Assert.False(SQLUtils.DeleteOlderDbs(null, @"D:\SQL\", @"D:\Logs\", "ETArc", 30, log));
        Assert.False(SQLUtils.CheckAttachedDatabases(null, new DBFileEntry[0], log));
    }
}

using System;
using System.Data.SqlServerCe;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LorraNex;
using MelraTo;
using Xunit;

public class LorraNexTests : IDisposable
{
    const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;
    readonly string dir = Path.Combine(Path.GetTempPath(), "LorraNex.Tests." + Guid.NewGuid().ToString("N"));

    public LorraNexTests() { Directory.CreateDirectory(dir); }

    public void Dispose()
    {
        try { Directory.Delete(dir, true); } catch (IOException) { }
    }

    string MakeSdf(string name, params string[] sql)
    {
        string path = Path.Combine(dir, name);
        new SqlCeEngine("Data Source=" + path).CreateDatabase();
        using (var con = new SqlCeConnection("Data Source=" + path))
        {
            con.Open();
            foreach (string s in sql)
                new SqlCeCommand(s, con).ExecuteNonQuery();
        }
        return path;
    }

    static T Field<T>(object o, string name) { return (T)o.GetType().GetField(name, Any).GetValue(o); }

    static string[] FileMenu(SqlCeViewer viewer)
    {
        return Field<ToolStripMenuItem>(viewer, "fileToolStripMenuItem").DropDownItems.Cast<ToolStripItem>()
            .Select(i => i is ToolStripSeparator ? "-" : i.Text).ToArray();
    }

    [Fact]
    public void OpenResultDb_ListsTheTablesAndTheReportsTheyAllow()
    {
        string sdf = MakeSdf("Study_DBCompare.sdf",
            "CREATE TABLE DetailResults (TestName nvarchar(50), PassFail nvarchar(50))",
            "CREATE TABLE GeneralResults (TestName nvarchar(50), TableName nvarchar(50), PassFail nvarchar(50))",
            "CREATE TABLE MSysObjects (Id int)",
            "CREATE TABLE DBVersion (Version float)");
        using (var viewer = new SqlCeViewer(sdf))
        {
            Assert.Equal(sdf, viewer.Text);
            Assert.Equal(new[] { "DetailResults", "GeneralResults", "DBVersion" }, Field<ListBox>(viewer, "listTables").Items.Cast<string>());
            Assert.Equal(new[] { "&Open...", "-", "View Detail Report", "View Summary Report", "-", "E&xit" }, FileMenu(viewer));
        }
    }

    [Fact]
    public void OpenDbWithoutResultTables_OffersNoReports()
    {
        string sdf = MakeSdf("Plain.sdf", "CREATE TABLE DBVersion (Version float)");
        using (var viewer = new SqlCeViewer(sdf))
        {
            Assert.Equal(new[] { "DBVersion" }, Field<ListBox>(viewer, "listTables").Items.Cast<string>());
            Assert.Equal(new[] { "&Open...", "E&xit" }, FileMenu(viewer).Where(t => t != "-"));
        }
        using (var viewer = new SqlCeViewer(""))
            Assert.Empty(Field<ListBox>(viewer, "listTables").Items);
    }

    [Fact]
    public void DoubleClickTable_FillsTheFilterGrid()
    {
        string sdf = MakeSdf("Study.sdf",
            "CREATE TABLE GeneralResults (TestName nvarchar(50), TableName nvarchar(50), PassFail nvarchar(50))",
            "INSERT INTO GeneralResults VALUES (N'run1', N'IBus', N'Pass')",
            "INSERT INTO GeneralResults VALUES (N'run1', N'IBranch', N'FAIL **')",
            "INSERT INTO GeneralResults VALUES (N'run1', N'ILoad', N'Pass')");
        var viewer = new SqlCeViewer(sdf);
        try
        {
            viewer.Show();
            var list = Field<ListBox>(viewer, "listTables");
            list.SelectedIndex = 0;
            typeof(SqlCeViewer).GetMethod("listTables_DoubleClick", Any).Invoke(viewer, new object[] { list, EventArgs.Empty });

            var grid = Field<MfcDialogFilterGridView>(viewer, "dgvTableData");
            Assert.Equal(3, grid.Rows.Count);
            Assert.Equal(new[] { "TestName", "TableName", "PassFail" }, grid.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
            Assert.All(grid.Columns.Cast<DataGridViewColumn>(), c => Assert.IsType<DataGridViewAutoFilterColumnHeaderCell>(c.HeaderCell));
            var filters = (GridViewFilterItem[])typeof(ExDataGridView).GetField("m_aryFilters", Any).GetValue(grid);
            Assert.Equal(new[] { "FAIL **", "Pass" }, filters[2].checkedStatus.Keys);
        }
        finally
        {
            viewer.Close();
            viewer.Dispose();
        }
    }

    [Fact]
    public void ReportMenu_StartsPsreptWithItsEightArguments()
    {
        string sdf = MakeSdf("Study.sdf", "CREATE TABLE GeneralResults (TestName nvarchar(50))");
        // In the working folder (searched first), a PSREPT.exe that writes the arguments it gets, one a line.
        string tool = Path.Combine(dir, "PSREPT.exe"), got = Path.Combine(dir, "args.txt");
        File.WriteAllText(tool, "#!/bin/sh\nprintf '%s\\n' \"$@\" > '" + got + ".part' && mv '" + got + ".part' '" + got + "'\n");
        Process.Start("chmod", "+x \"" + tool + "\"").WaitForExit();
        string cwd = Environment.CurrentDirectory;
        Environment.CurrentDirectory = dir;
        // the OK to the box that reports a failed start
        var timer = new Timer { Interval = 500 };
        timer.Tick += (s, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Close(); };
        try
        {
            timer.Start();
            using (var viewer = new SqlCeViewer(sdf))
                typeof(SqlCeViewer).GetMethod("LaunchCrystalReport_Summary", Any).Invoke(viewer, new object[] { viewer, EventArgs.Empty });
        }
        finally
        {
            timer.Dispose();
            Environment.CurrentDirectory = cwd;
        }
        for (int i = 0; i < 50 && !File.Exists(got); i++) System.Threading.Thread.Sleep(100);
        string[] args = File.ReadAllLines(got);
        Assert.EndsWith("Summary Results.rpt", args[0]);
        Assert.Equal(new[] { sdf, "PowerStation", Path.GetTempPath() + "/", "100", "Times New Roman", "150", "viewer" }, args.Skip(1));
    }
}

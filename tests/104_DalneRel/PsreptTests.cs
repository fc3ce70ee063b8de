using System;
using System.Data.SqlServerCe;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using DalneRel;
using NPOI.HSSF.UserModel;
using Xunit;

public class PsreptTests : IDisposable
{
    const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;
    readonly string dir = Path.Combine(Path.GetTempPath(), "PSREPT.Tests." + Guid.NewGuid().ToString("N"));
    readonly string winDir;
    readonly string db;
    readonly string rpt;

    public PsreptTests()
    {
        Directory.CreateDirectory(dir);
        // the program splits paths at '\' (MONO_IOMAP=all maps them back)
        winDir = dir.Replace('/', '\\');
        db = winDir + "\\Study.sdf";
        rpt = winDir + "\\Summary Results.rpt";
        string sdf = Path.Combine(dir, "Study.sdf");
        new SqlCeEngine("Data Source=" + sdf).CreateDatabase();
        using (var con = new SqlCeConnection("Data Source=" + sdf))
        {
            con.Open();
            foreach (string s in new[] {
                "CREATE TABLE GeneralResults (TestName nvarchar(50), TableName nvarchar(50), PassFail nvarchar(50))",
                "INSERT INTO GeneralResults VALUES (N'run1', N'IBus', N'Pass')",
                "INSERT INTO GeneralResults VALUES (N'run1', N'IBranch', N'FAIL **')",
                "CREATE TABLE DBVersion (Version float)" })
                new SqlCeCommand(s, con).ExecuteNonQuery();
        }
        File.WriteAllText(Path.Combine(dir, "Summary Results.rpt"),
            "<Report><Table Name=\"GeneralResults\"/>" +
            "<Section Name=\"Header\"><Text Name=\"Title\" Font=\"Times New Roman\" Size=\"10\">Summary Results</Text>" +
            "</Section>" +
            "<Section Name=\"Details\"><Field Name=\"PassFail\" Font=\"Times New Roman\" Size=\"10\"/></Section></Report>");
    }

    public void Dispose()
    {
        try { Directory.Delete(dir, true); } catch (IOException) { }
    }

    /// <summary>The eight arguments in the order the result viewer passes them, then DSN and project path.</summary>
    MainForm Open(string fontPercent, string typeface, string zoom, string format)
    {
        return new MainForm(new[] { rpt, db, "PowerStation", winDir + "\\", fontPercent, typeface, zoom, format, "", winDir });
    }

    static T Field<T>(object o, string name) { return (T)o.GetType().GetField(name, Any).GetValue(o); }

    static void Run(MainForm form, Action check)
    {
        try
        {
            form.Show();
            Application.DoEvents();
            check();
        }
        finally
        {
            form.Close();
            form.Dispose();
        }
    }

    [Fact]
    public void Viewer_ShowsTheTablesOfTheSdfDatabase()
    {
        // platform ('/') paths, as the README start gives them
        MainForm form = new MainForm(new[] { Path.Combine(dir, "Summary Results.rpt"), Path.Combine(dir, "Study.sdf"), "PowerStation", dir + "/", "100", "Times New Roman", "150", "viewer", "", dir });
        Run(form, () =>
        {
            Assert.Equal("Study / Summary Results", form.Text);
            var viewer = Field<CrystalReportViewer>(form, "crystalReportViewer1");
            Assert.Same(Field<ReportDocument>(form, "cryRpt"), viewer.ReportSource);
            var tabs = viewer.Controls.OfType<TabControl>().Single();
            Assert.Equal(new[] { "GeneralResults" }, tabs.TabPages.Cast<TabPage>().Select(p => p.Text));
            var grid = tabs.TabPages[0].Controls.OfType<DataGridView>().Single();
            Assert.Equal(2, grid.Rows.Count);
            Assert.Equal(150, viewer.ZoomPercent);
            Assert.False(File.Exists(Path.Combine(dir, "CrytalErrors.txt")));
        });
    }

    [Fact]
    public void Export_WritesTheReportFileBesideTheDatabase()
    {
        MainForm form = Open("100", "*", "100", "excel");
        Run(form, () =>
        {
            string xls = Path.Combine(dir, "Study - Summary Results.xls");
            Assert.True(File.Exists(xls));
            using (var fs = File.OpenRead(xls))
            {
                var sheet = new HSSFWorkbook(fs).GetSheet("GeneralResults");
                Assert.Equal("PassFail", sheet.GetRow(0).GetCell(2).StringCellValue);
                Assert.Equal("FAIL **", sheet.GetRow(2).GetCell(2).StringCellValue);
            }
            // a typeface starting with '*' and a font scale of 100 leave the fonts as they are
            Font title = ((TextObject)Field<ReportDocument>(form, "cryRpt").ReportDefinition.Sections[0].ReportObjects[0]).Font;
            Assert.Equal(new object[] { new Font("Times New Roman", 10f).Name, 10f }, new object[] { title.Name, title.Size });
        });
    }

    [Fact]
    public void UnknownFormat_FallsBackToTheViewerAndWritesNoFile()
    {
        MainForm form = Open("100", "*", "100", "html");
        Run(form, () =>
        {
            Assert.Equal("viewer", Field<string>(form, "m_ReportFormat"));
            Assert.Equal(new[] { "Study.sdf", "Summary Results.rpt" }, Directory.GetFiles(dir).Select(Path.GetFileName).OrderBy(n => n));
        });
    }

    [Fact]
    public void FontAndZoom_TextAndFieldObjectsGetTheTypefaceAndScale()
    {
        MainForm form = Open("120", "DejaVu Sans", "100", "viewer");
        Run(form, () =>
        {
            var objects = Field<ReportDocument>(form, "cryRpt").ReportDefinition.Sections.Cast<Section>()
                .SelectMany(s => s.ReportObjects.Cast<ReportObject>()).ToDictionary(o => o.Name);
            Font title = ((TextObject)objects["Title"]).Font;
            Font field = ((FieldObject)objects["PassFail"]).Font;
            Assert.Equal(new object[] { "DejaVu Sans", 12f }, new object[] { title.Name, title.Size });
            Assert.Equal(new object[] { "DejaVu Sans", 12f }, new object[] { field.Name, field.Size });
            Assert.Equal(100, Field<CrystalReportViewer>(form, "crystalReportViewer1").ZoomPercent);
        });
    }

    [Fact]
    public void Typeface_ReachesSubreportsWhenTheMainReportAlreadyUsesIt()
    {
        File.WriteAllText(Path.Combine(dir, "Summary Results.rpt"),
            "<Report><Table Name=\"GeneralResults\"/><Section Name=\"Header\"><Text Name=\"Title\" Font=\"DejaVu Sans\">Summary</Text>" +
            "<Subreport Name=\"Sub\"><Section Name=\"S\"><Text Name=\"Note\" Font=\"Times New Roman\">Note</Text></Section></Subreport></Section></Report>");
        MainForm form = Open("100", "DejaVu Sans", "100", "viewer");
        Run(form, () =>
        {
            var sub = (SubreportObject)Field<ReportDocument>(form, "cryRpt").ReportDefinition.Sections[0].ReportObjects[1];
            Assert.Equal("DejaVu Sans", ((TextObject)sub.OpenSubreport("Sub").ReportDefinition.Sections[0].ReportObjects[0]).Font.Name);
        });
    }

    /// <summary>Program.Main as the host starts it: true when it ends by itself (a message box is answered; a window still open after 2 s is closed).</summary>
    static bool EndsByItself(params string[] args)
    {
        bool closed = false;
        using (var timer = new Timer { Interval = 2000 })
        {
            timer.Tick += (s, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) { closed |= f is MainForm; f.Close(); } };
            timer.Start();
            typeof(MainForm).Assembly.GetType("DalneRel.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { args });
        }
        return !closed;
    }

    [Fact]
    public void NoArguments_ShowsTheMessageAndEnds()
    {
        Assert.True(EndsByItself());
    }

    [Fact]
    public void ExportRun_WritesItsFileAndEnds()
    {
        // platform ('/') paths as the README start gives them
        Assert.True(EndsByItself(Path.Combine(dir, "Summary Results.rpt"), Path.Combine(dir, "Study.sdf"), "PowerStation", dir + "/", "100", "*", "100", "rtf", "", dir));
        Assert.True(File.Exists(Path.Combine(dir, "Study - Summary Results.rtf")));
    }
}

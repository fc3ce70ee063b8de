using System;
using System.Diagnostics;
using System.IO;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Xunit;

namespace AlneBex.Tests
{
    // Report viewer and rulebooks: --rules picks the plot's rule and opens its viewers (the ground-protection grid lists the rule's entries); after autoeval, a click
    // on a finding's ID highlights its zone on the host and the expanded panel plots it on the viewer's own TCC graph; the grids export to a workbook, one sheet a grid.
    [Collection("RuleManager")]
    public class ReportViewerTests : IDisposable
    {
        private readonly string m_Dir = Path.Combine(Path.GetTempPath(), "AlneBexRV_" + Guid.NewGuid().ToString("N"));

        public ReportViewerTests() { Directory.CreateDirectory(m_Dir); }

        public void Dispose() { Directory.Delete(m_Dir, true); }

        private string Run(params string[] args)
        {
            string host = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MainApp.exe");
            ProcessStartInfo psi = new ProcessStartInfo("mono", "--debug \"" + host + "\" " + string.Join(" ", args))
            { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true, WorkingDirectory = m_Dir };
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (Process p = Process.Start(psi))
            {
                var read = p.StandardOutput.ReadToEndAsync();
                var err = p.StandardError.ReadToEndAsync();
                if (!p.WaitForExit(180000)) { p.Kill(); Assert.True(false, "host did not end"); }
                Assert.True(0 == p.ExitCode, read.Result + err.Result);
                return read.Result;
            }
        }

        [Fact]
        public void AutoevalVerb_RulesViewersResultHighlightAndWorkbookExport()
        {
            string plot = Path.Combine(m_Dir, "ev.xml");
            File.WriteAllText(plot,
                "<Plot Frequency=\"60\" Presentation=\"Eval\" Rulebook=\"Example\"><Elements>" +
                "<CBus ID=\"Bus1\" BasekV=\"0.48\" NominalkV=\"0.48\"/><CACFuse ID=\"F1\" Manufacturer=\"Generic\" Model=\"K-100\" Standard=\"0\" Speed=\"Standard\" LibMaxkV=\"0.6\" SizeID=\"100\"/><CCable ID=\"C1\"/></Elements>" +
                "<Data ID=\"Bus1\" DBID=\"1,32\" BasekV=\"0.48\" NominalkV=\"0.48\" FaultA=\"30000\" GroundA=\"25000\" ThreeI0A=\"25000\"/>" +
                "<Data ID=\"F1\" DBID=\"5,32\" Bus=\"Bus1\" FLA=\"100\"/><Data ID=\"C1\" DBID=\"6,32\" Bus=\"Bus1\" ConductorsPerPhase=\"1\" AmpacityAllowable=\"150\" FLA=\"100\"/>" +
                "<Library Manufacturer=\"Generic\" Model=\"K-100\"><Size ID=\"100\" Min=\"200,300 500,5 1000,0.6 4000,0.02\" Max=\"200,600 500,10 1000,1.2 8000,0.012\"/></Library><Path><Zone Element=\"F1\" Type=\"Source\" ElementType=\"SourceFuse\"/>" +
                "<Zone Element=\"Bus1\" Type=\"Bus\" ElementType=\"Bus\"/><Zone Element=\"C1\" Type=\"Branch\" ElementType=\"Cable\"/></Path></Plot>");
            string book = Path.Combine(m_Dir, "rules.rul");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "example.rul"), book);

            string xlsx = Path.Combine(m_Dir, "out.xlsx");
            string output = Run("autoeval", "\"" + plot + "\"", "\"" + book + "\"", "--rules", "--result", "1", "--export", "\"" + xlsx + "\"");
            // the plot's rule through GetRule/RulePick, and its motor-limit and ground-protection viewers
            Assert.Contains("rule Example: 11 device rules", output);
            Assert.Contains("motor limits: 2 NEC rows, 2 user rows, SFLimitLess 115, SFLimitGreater 125", output);
            Assert.Contains("ground protection grid_GroundProtection: 4 rows of 4 bus rules", output);
            Assert.Contains("LordelinGr_Overcurrent_Relay_Ground_TOC: checked True, solidly grounded 1..5, impedance grounded 5..10", output);
            // a click on the first finding's ID highlights its zone on the host
            Assert.Contains("result 1: Bus1", output);
            Assert.Contains("highlight zone: Bus1" + Environment.NewLine, output);
            // the viewer's panel, expanded with its button, plots the finding's zone on its own graph
            Assert.Contains("result graph: 1 elements" + Environment.NewLine + "  CBus Bus1", output);
            using (FileStream fs = File.OpenRead(xlsx))
            {
                IWorkbook wb = new XSSFWorkbook(fs);
                ISheet general = wb.GetSheet("grid_General");
                Assert.NotNull(general);
                string rows = "";
                for (int r = 0; r <= general.LastRowNum; r++)
                {
                    IRow row = general.GetRow(r);
                    if (null == row) continue;
                    for (int c = 0; c < row.LastCellNum; c++) rows += (null == row.GetCell(c) ? "" : row.GetCell(c).ToString()) + "|";
                    rows += "\n";
                }
                Assert.Contains("Status|ZoneID|ZoneType|ID|Type|Condition|", rows);
                Assert.Contains("|Bus1|Bus|Bus1|Bus|NoCoordinationPairs|", rows);
                Assert.Contains("|F1|Source|F1|SourceFuse|", rows);
                Assert.Equal(8, wb.NumberOfSheets);
            }
        }
    }
}

using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace AlneBex.Tests
{
    // Plot-property sub-editors opened from their commands through "tcc --editor": the data area's
    // grid dialog loads and copies back the grid settings; a data curve's validate command opens the
    // curve data form on the selected curve; the label editor loads a user curve's label and returns the typed one.
    public class PlotEditorTests : IDisposable
    {
        private readonly string m_Dir = Path.Combine(Path.GetTempPath(), "AlneBexPE_" + Guid.NewGuid().ToString("N"));
        private readonly string m_Plot;

        public PlotEditorTests()
        {
            Directory.CreateDirectory(m_Dir);
            m_Plot = Path.Combine(m_Dir, "plot.xml");
            File.WriteAllText(m_Plot, "<Plot Frequency=\"60\" Presentation=\"PE\"><Elements><CBus ID=\"Bus1\" BasekV=\"13.8\" NominalkV=\"13.8\"/></Elements>" +
                "<Data ID=\"Bus1\" DBID=\"1,1\" BasekV=\"13.8\" NominalkV=\"13.8\" FaultA=\"20000\"/></Plot>");
            File.WriteAllText(m_Plot + ".user.xml", File.ReadAllText(m_Plot).Replace("</Elements>", "<CUserCurve ID=\"U1\"/></Elements>")
                .Replace("</Plot>", "<Data ID=\"U1\" DBID=\"8,3\" Bus=\"Bus1\"/></Plot>"));
        }

        public void Dispose() { Directory.Delete(m_Dir, true); }

        private string Tcc(string option, string plot = null)
        {
            string host = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MainApp.exe");
            ProcessStartInfo psi = new ProcessStartInfo("mono", "\"" + host + "\" tcc \"" + (plot ?? m_Plot) + "\" " + option)
            { UseShellExecute = false, RedirectStandardOutput = true, WorkingDirectory = m_Dir };
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (Process p = Process.Start(psi))
            {
                var read = p.StandardOutput.ReadToEndAsync();
                if (!p.WaitForExit(180000)) { p.Kill(); Assert.True(false, "host did not end"); }
                return read.Result;
            }
        }

        [Fact]
        public void TccEditor_GridCurveDataAndLabelEditorsLoadFromTheGraph()
        {
            string output = Tcc("--editor grid");
            Assert.Contains("grid loaded: major Solid MediumSeaGreen 0.5, minor Solid MediumSeaGreen 0.25, 10 ticks a decade", output);
            Assert.Contains("dialog: GridPropertiesDialog \"Grid Properties\"", output);
            Assert.Contains("grid applied: major Solid MediumSeaGreen 0.5, minor Solid MediumSeaGreen 0.25, 10 ticks a decade", output);

            output = Tcc("--editor curvedata");
            Assert.Contains("select Bus1", output);
            Assert.Contains("curve data: 0 rows x 2 columns", output);
            Assert.Contains("dialog: CurveDataForm \"Curve Data\"", output);

            // the label button stays disabled without edit rights; behind it the editor takes the typed label
            output = Tcc("--editor label textBoxLabel=A|B", m_Plot + ".user.xml");
            Assert.Contains("label editor: 0 meta tags, label \"Pickup = 1 A|Shift Factor = 1\"", output);
            Assert.Contains("dialog: CGraphLabelEditor \"Label Editor\"", output);
            Assert.Contains("label editor OK for U1: \"A|B\"", output);
        }
    }
}

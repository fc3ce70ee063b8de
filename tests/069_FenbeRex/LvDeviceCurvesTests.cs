using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace AlneBex.Tests
{
    // LV device curves: a fuse on a 0.48 kV bus takes its sizes' minimum melting
    // and total clearing points from the library data the host hands in, and draws the selected
    // size's curves; an LV breaker is added beside it.
    public class LvDeviceCurvesTests : IDisposable
    {
        private readonly string m_Dir = Path.Combine(Path.GetTempPath(), "AlneBexLV_" + Guid.NewGuid().ToString("N"));

        public LvDeviceCurvesTests() { Directory.CreateDirectory(m_Dir); }

        public void Dispose() { Directory.Delete(m_Dir, true); }

        [Fact]
        public void TccVerb_FuseDrawsTheSelectedSizesMeltingAndClearingCurves()
        {
            string plot = Path.Combine(m_Dir, "lv.xml");
            File.WriteAllText(plot,
                "<Plot Frequency=\"60\" Presentation=\"LV\"><Elements><AcCircuitBreaker ID=\"CB1\"/>" +
                "<CACFuse ID=\"F1\" Manufacturer=\"Generic\" Model=\"K-100\" Standard=\"0\" Speed=\"Standard\" LibMaxkV=\"0.6\" SizeID=\"100\"/></Elements>" +
                "<Data ID=\"Bus2\" DBID=\"1,2\" BasekV=\"0.48\" NominalkV=\"0.48\" FaultA=\"30000\" GroundA=\"25000\" ThreeI0A=\"25000\"/>" +
                "<Data ID=\"CB1\" DBID=\"4,1\" Bus=\"Bus2\"/><Data ID=\"F1\" DBID=\"5,1\" Bus=\"Bus2\"/>" +
                "<Library Manufacturer=\"Generic\" Model=\"K-100\">" +
                "<Size ID=\"50\" Min=\"100,300 150,40 250,5 500,0.6\" Max=\"100,600 150,80 250,10 500,1.2\"/>" +
                "<Size ID=\"100\" Min=\"200,300 300,40 500,5 1000,0.6 2000,0.1 4000,0.02\" Max=\"200,600 300,80 500,10 1000,1.2 2000,0.2 4000,0.04 8000,0.012\"/>" +
                "</Library></Plot>");

            string host = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MainApp.exe");
            ProcessStartInfo psi = new ProcessStartInfo("mono", "\"" + host + "\" tcc \"" + plot + "\"")
            { UseShellExecute = false, RedirectStandardOutput = true, WorkingDirectory = m_Dir };
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            string output;
            using (Process p = Process.Start(psi))
            {
                var read = p.StandardOutput.ReadToEndAsync();
                if (!p.WaitForExit(180000)) { p.Kill(); Assert.True(false, "host did not end"); }
                output = read.Result;
                Assert.True(0 == p.ExitCode, output);
            }
            Assert.Contains("elements added: 2", output);
            // size "100" is selected: its 6 melting and 7 clearing points, 0.6 s and 1.2 s at 1000 A
            Assert.Contains("CACFuse F1", output);
            Assert.Contains("minimum curve: 6 points, 0.6 s at 1000 A", output);
            Assert.Contains("maximum curve: 7 points, 1.2 s at 1000 A", output);
        }
    }
}

using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace AlneBex.Tests
{
    // Cable damage curve: the tcc verb places a cable; its phase damage curve computes
    // t = C^2 / I^2 from the one-line data (size, conductor, conductors per phase) and its
    // ampacity marker shows the allowable ampacity.
    public class CableCurveTests : IDisposable
    {
        private readonly string m_Dir = Path.Combine(Path.GetTempPath(), "AlneBexCC_" + Guid.NewGuid().ToString("N"));

        public CableCurveTests() { Directory.CreateDirectory(m_Dir); }

        public void Dispose() { Directory.Delete(m_Dir, true); }

        [Fact]
        public void TccVerb_CableDamageCurveFollowsSizeAndConductorsPerPhase()
        {
            string plot = Path.Combine(m_Dir, "cable.xml");
            File.WriteAllText(plot,
                "<Plot Frequency=\"60\" Presentation=\"Cable\"><Elements><CCable ID=\"C1\" /></Elements>" +
                "<Data ID=\"Bus2\" DBID=\"1,2\" BasekV=\"0.48\" NominalkV=\"0.48\" FaultA=\"30000\" />" +
                "<Data ID=\"C1\" DBID=\"6,1\" Bus=\"Bus2\" ConductorsPerPhase=\"2\" AmpacityAllowable=\"760\" SizeID=\"500\"" +
                " Standard=\"English\" ConductorString=\"Copper\" InsulatorString=\"XLPE\" /></Plot>");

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
            Assert.Contains("elements added: 1", output);
            // 2 x 500 kcmil copper: C = 0.1437 x 500000 cmil x 2, t = C^2 / I^2 = 357.7 s at 10 x 760 A
            Assert.Contains("cable damage curve: 500 kcmil Copper, 2 per phase, 357.7 s at 7600 A", output);
            // the curve runs from 10 s (I = C / sqrt 10) down to 1 s (I = C)
            Assert.Contains("CCableDamageCurvePhase C1: 2 points, (4.546E+04 A, 10 s)..(1.437E+05 A, 1 s)", output);
            Assert.Contains("ampacity marker: 760 A", output);
            // the marker stands at its ampacity from 10 x to 1 x the time axis minimum (0.01 s)
            Assert.Contains("CCableAmpacityTickMark LordelinGr_Ampacity_Marker: 2 points, (760 A, 0.1 s)..(760 A, 0.01 s)", output);
        }
    }
}

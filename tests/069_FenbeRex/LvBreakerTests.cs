using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace AlneBex.Tests
{
    // LV breaker trip unit (the example plot lv.xml): the breaker's one-line data names its trip type and
    // trip device; the thermal-magnetic trip takes its thermal band and clearing time (in multiples of the
    // trip rating) from the host's library data and draws them scaled by the rating, and its magnetic pickup
    // as vertical lines joining that band to the clearing line, also where the pickup lies inside the band.
    public class LvBreakerTests : IDisposable
    {
        private readonly string m_Dir = Path.Combine(Path.GetTempPath(), "AlneBexCB_" + Guid.NewGuid().ToString("N"));

        public LvBreakerTests() { Directory.CreateDirectory(m_Dir); }

        public void Dispose() { Directory.Delete(m_Dir, true); }

        [Fact]
        public void TccVerb_ThermalMagneticBreakerDrawsItsThermalBandScaledByTheTripRating()
        {
            string output = Tcc("10", "0");
            // the breaker keeps the plot file's DBID and builds the thermal-magnetic trip unit
            Assert.Contains("AcCircuitBreaker CB1 [DBID(4,1)]", output);
            Assert.Contains("trip type ThermalMagnetic, phase trip unit CACTM", output);
            // the magnetic pickup of 10 is in multiples of the 800 A trip rating
            Assert.Contains("thermal trip 800 A, magnetic trip 8000 A", output);
            // 2000 A is 2.5 x 800 A: between 2 x (100 s / 300 s) and 4 x (10 s / 30 s) on log-log
            Assert.Contains("thermal minimum curve: 4 points, 47.65 s at 2000 A", output);
            Assert.Contains("thermal maximum curve: 4 points, 143 s at 2000 A", output);
            // the magnetic pickup lines stand at 8000 A, from the thermal band's end (3 s / 8 s at 6400 A) down to the 0.025 s clearing line
            Assert.Contains("magnetic minimum line: (8000 A, 3 s) (8000 A, 0.025 s)", output);
            Assert.Contains("magnetic maximum line: (8000 A, 8 s) (8000 A, 0.025 s)", output);
            // a pickup of 6 x 800 A = 4800 A lies inside the thermal band (1000..6400 A): the lines start where
            // the band crosses 4800 A, and it ends there, and run down to the clearing line
            output = Tcc("6", "0");
            Assert.Contains("magnetic minimum line: (4800 A, 4.945 s) (4800 A, 0.025 s)", output);
            Assert.Contains("magnetic maximum line: (4800 A, 13.85 s) (4800 A, 0.025 s)", output);
            // the clearing time's current is a multiple of the trip rating too (12 x 800 A = 9600 A): with a slope
            // of -1 the clearing line falls to 0.025 s at 9600 A, so at 8000 A it is 0.025 x 9600 / 8000 = 0.03 s
            output = Tcc("10", "-1");
            Assert.Contains("magnetic minimum line: (8000 A, 3 s) (8000 A, 0.03 s)", output);
            Assert.Contains("magnetic maximum line: (8000 A, 8 s) (8000 A, 0.03 s)", output);
        }

        /// <summary>The tcc verb's output for the example LV plot's breaker with the given magnetic trip (multiples of the trip rating) and clearing line slope.</summary>
        private string Tcc(string magneticTrip, string slope)
        {
            // the example plot shipped with the host, its trip and slope set
            string plot = Path.Combine(m_Dir, "cb" + magneticTrip + slope + ".xml");
            File.WriteAllText(plot, File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "lv.xml"))
                .Replace("ThermalMagMagTrip=\"10\"", "ThermalMagMagTrip=\"" + magneticTrip + "\"").Replace("Slope=\"0\"", "Slope=\"" + slope + "\""));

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
            return output;
        }
    }
}

using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace AlneBex.Tests
{
    // Overload heater: a heater on a 0.48 kV motor feeder takes its melting band
    // (multiples of the trip amps) from the library data the host hands in and its trip amps from
    // the one-line data, and draws the band scaled by the trip amps.
    public class OverloadHeaterTests : IDisposable
    {
        private readonly string m_Dir = Path.Combine(Path.GetTempPath(), "AlneBexOLH_" + Guid.NewGuid().ToString("N"));

        public OverloadHeaterTests() { Directory.CreateDirectory(m_Dir); }

        public void Dispose() { Directory.Delete(m_Dir, true); }

        [Fact]
        public void TccVerb_HeaterScalesItsLibraryBandByTheTripAmps()
        {
            string plot = Path.Combine(m_Dir, "olr.xml");
            File.WriteAllText(plot,
                "<Plot Frequency=\"60\" Presentation=\"OLR\"><Elements>" +
                "<COverloadHeater ID=\"OL1\" CurveType=\"0\" Manufacturer=\"Generic\" Model=\"H-20\" HeaterUnit=\"H20\" ThermalType=\"Class20\"/></Elements>" +
                "<Data ID=\"Bus3\" DBID=\"1,3\" BasekV=\"0.48\" NominalkV=\"0.48\" FaultA=\"25000\" GroundA=\"20000\" ThreeI0A=\"20000\"/>" +
                "<Data ID=\"OL1\" DBID=\"6,1\" Bus=\"Bus3\" ThermalTrip=\"200\"/>" +
                "<Library Manufacturer=\"Generic\" Model=\"H-20\" Min=\"1.05,3000 1.5,300 2,120 4,25 6,12 10,5\" Max=\"1.2,6000 1.5,600 2,240 4,50 6,24 10,10 20,3\"/>" +
                "</Plot>");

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
            Assert.Contains("COverloadHeater OL1", output);
            // 6 and 7 library points, scaled by 200 A: 1.05 x -> 210 A, 10 x -> 2000 A; at 1000 A (5 x)
            // the times lie log-log between 4 x and 6 x
            Assert.Contains("minimum curve: 6 points, 16.69 s at 1000 A", output);
            Assert.Contains("maximum curve: 7 points, 33.38 s at 1000 A", output);
            Assert.Contains("trip amps 200 A; minimum (210 A, 3000 s)..(2000 A, 5 s)", output);
        }
    }
}

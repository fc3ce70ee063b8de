using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace AlneBex.Tests
{
    // TCC plot of buses: the host builds CTCCGraph, adds the buses of the plot file (each with its
    // arc-flash fault arrows), autoscales and paints; the arrows carry the fault currents of the
    // one-line data.
    public class BusPlotTests : IDisposable
    {
        private readonly string m_Dir = Path.Combine(Path.GetTempPath(), "AlneBexBus_" + Guid.NewGuid().ToString("N"));

        public BusPlotTests() { Directory.CreateDirectory(m_Dir); }

        public void Dispose() { Directory.Delete(m_Dir, true); }

        [Fact]
        public void TccVerb_BusesGetTheirFaultArrowsAndAnExplicitUserDefinedSourceWinsOverTheCalculatedOne()
        {
            string plot = Path.Combine(m_Dir, "bus.xml");
            File.WriteAllText(plot,
                "<Plot Frequency=\"60\" Presentation=\"Buses\"><Elements>" +
                "<CBus ID=\"Bus1\" BasekV=\"13.8\" NominalkV=\"13.8\"/><CBus ID=\"Bus2\" BasekV=\"0.48\" NominalkV=\"0.48\"/></Elements>" +
                "<Data ID=\"Bus1\" DBID=\"1,1\" CalculatedPDIf=\"20\"/>" +
                "<Data ID=\"Bus2\" DBID=\"1,2\" UserDefinedPDGID=\"2\" UserDefinedPDIID=\"5\" UserDefinedPDIf=\"28\" CalculatedPDIf=\"30\" UserDefinedIa=\"25\"/></Plot>");

            string text = Run(plot, string.Empty);
            Assert.Contains("elements added: 2", text);
            Assert.Contains("CBus Bus1 [DBID(1,1)]\n  fault arrow Bus1: 20 kA\n", text);
            // Bus2: the user-defined source device is explicit, so its 28 kA wins over the calculated 30 kA
            Assert.Contains("CBus Bus2 [DBID(1,2)]\n  fault arrow Bus2: 28 kA\n  fault arrow Bus2: 25 kA\n", text);
            Assert.Matches(@"x axis [0-9.E+-]+\.\.[0-9.E+-]+, y axis", text);
        }

        [Fact]
        public void TccCrosshair_ClickInTheMiddleOfTheLogLogAreaReadsTheGeometricMeansOfTheAxes()
        {
            string plot = Path.Combine(m_Dir, "bus.xml");
            File.WriteAllText(plot,
                "<Plot Frequency=\"60\" Presentation=\"Buses\"><Elements><CBus ID=\"Bus1\" BasekV=\"13.8\" NominalkV=\"13.8\"/></Elements>" +
                "<Data ID=\"Bus1\" DBID=\"1,1\" CalculatedPDIf=\"20\"/></Plot>");
            string text = Run(plot, "--crosshair");
            // default axes 0.5..10000 A and 0.01..1000 s: the middle is sqrt(0.5*10000) A and sqrt(0.01*1000) s
            Assert.Contains("x axis 0.5..10000, y axis 0.01..1000", text);
            Assert.Contains("crosshair Crosshair1: 70.71 A, 3.162 Seconds", text);
        }

        private string Run(string plot, string option)
        {
            string host = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MainApp.exe");
            ProcessStartInfo psi = new ProcessStartInfo("mono", "\"" + host + "\" tcc \"" + plot + "\" " + option)
            { UseShellExecute = false, RedirectStandardOutput = true, WorkingDirectory = m_Dir };
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (Process p = Process.Start(psi))
            {
                var read = p.StandardOutput.ReadToEndAsync();
                if (!p.WaitForExit(180000)) { p.Kill(); Assert.True(false, "host did not end"); }
                Assert.True(0 == p.ExitCode, read.Result);
                return read.Result.Replace("\r", "");
            }
        }
    }
}

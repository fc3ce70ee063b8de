using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace AlneBex.Tests
{
    // Transformer inrush point and FLA marker, motor starting curve: the tcc verb places a
    // transformer and an induction motor with their one-line data; the inrush point stands at the
    // inrush multiplier times the FLA for the inrush duration (cycles at the system frequency), the
    // FLA marker at the full-load amps; the motor's FLA line, starting-time line and locked-rotor
    // line chain into each other.
    public class StartingCurveTests : IDisposable
    {
        private readonly string m_Dir = Path.Combine(Path.GetTempPath(), "AlneBexSC_" + Guid.NewGuid().ToString("N"));

        public StartingCurveTests() { Directory.CreateDirectory(m_Dir); }

        public void Dispose() { Directory.Delete(m_Dir, true); }

        private string RunTcc(string plot)
        {
            string host = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MainApp.exe");
            ProcessStartInfo psi = new ProcessStartInfo("mono", "\"" + host + "\" tcc \"" + plot + "\"")
            { UseShellExecute = false, RedirectStandardOutput = true, WorkingDirectory = m_Dir };
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (Process p = Process.Start(psi))
            {
                var read = p.StandardOutput.ReadToEndAsync();
                if (!p.WaitForExit(180000)) { p.Kill(); Assert.True(false, "host did not end"); }
                string output = read.Result;
                Assert.True(0 == p.ExitCode, output);
                return output;
            }
        }

        [Fact]
        public void TccVerb_TransformerInrushPointAndFlaMarkerFollowTheirData()
        {
            string plot = Path.Combine(m_Dir, "xfmr.xml");
            File.WriteAllText(plot,
                "<Plot Frequency=\"50\" Presentation=\"Inrush\"><Elements><CTransformer2w ID=\"T1\" /><CInductionMotor ID=\"M1\" /></Elements>" +
                "<Data ID=\"T1\" DBID=\"3,1\" PrimkVA=\"1000\" ZBasekVA=\"1000\" PrimkV=\"13.8\" SeckV=\"0.48\" AnsiPosZ=\"5.75\" XoverR=\"5.7\"" +
                " PrimaryFLA=\"41.84\" SecondaryFLA=\"1202.8\" FullLoadAmps=\"500\" ZBaseFLA=\"1000\" InrushMultiplier=\"10\" InrushDuration=\"5\" InrushType=\"0\" />" +
                "<Data ID=\"M1\" DBID=\"7,1\" KV=\"0.46\" RatedkV=\"0.46\" HP=\"100\" IFL=\"100\" LRC=\"650\" AcclTime1=\"8\" ShowCurve1=\"true\" /></Plot>");

            string output = RunTcc(plot);
            // 10 x the impedance-base FLA (1000 A) for 5 cycles at 50 Hz
            Assert.Contains("Inrush: 1 points, (1E+04 A, 0.1 s)..(1E+04 A, 0.1 s)", output);
            // a vertical line at the full-load amps
            Assert.Contains("FLA_Marker: 2 points, (500 A, ", output);
            // FLA line down to the starting time, across to the locked-rotor amps, then down; the
            // corners are rounded by arcs of 1 + 0.025 x LRC/FLA and 1 + 0.05 x LRC/FLA (log radius)
            Assert.Contains("GraphFaultElement : 2 points, (100 A, ", output);
            Assert.Contains("ConnectedElement : 2 points, (116.3 A, 8 s)..(490.6 A, 8 s)", output);
            Assert.Contains("SmoothedGraphElement : 2 points, (650 A, 8 s)..(650 A, ", output);
        }

        [Fact]
        public void TccVerb_InrushPointWithoutSystemFrequencyIsLeftOut()
        {
            string plot = Path.Combine(m_Dir, "xfmr.xml");
            File.WriteAllText(plot,
                "<Plot Frequency=\"0\" Presentation=\"Inrush\"><Elements><CTransformer2w ID=\"T1\" /></Elements>" +
                "<Data ID=\"T1\" DBID=\"3,1\" PrimkVA=\"1000\" ZBasekVA=\"1000\" PrimkV=\"13.8\" SeckV=\"0.48\" AnsiPosZ=\"5.75\" XoverR=\"5.7\"" +
                " PrimaryFLA=\"41.84\" SecondaryFLA=\"1202.8\" FullLoadAmps=\"500\" ZBaseFLA=\"1000\" InrushMultiplier=\"10\" InrushDuration=\"5\" InrushType=\"0\" /></Plot>");

            string output = RunTcc(plot);
            // cycles give no duration without a frequency: the plot is drawn without the inrush point
            Assert.Contains("FLA_Marker: 2 points, (500 A, ", output);
            Assert.DoesNotContain("Inrush: 1 points", output);
        }
    }
}

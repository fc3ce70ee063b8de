using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace AlneBex.Tests
{
    // Equipment curves: the tcc verb places a two-winding transformer and an induction motor with
    // their one-line data; each element computes its own curves from that data.
    public class EquipmentCurveTests : IDisposable
    {
        private readonly string m_Dir = Path.Combine(Path.GetTempPath(), "AlneBexEQ_" + Guid.NewGuid().ToString("N"));

        public EquipmentCurveTests() { Directory.CreateDirectory(m_Dir); }

        public void Dispose() { Directory.Delete(m_Dir, true); }

        [Fact]
        public void TccVerb_TransformerDamageCurveAndMotorStartingCurveFollowTheirData()
        {
            string plot = Path.Combine(m_Dir, "equip.xml");
            File.WriteAllText(plot,
                "<Plot Frequency=\"60\" Presentation=\"Equipment\"><Elements>" +
                "<CTransformer2w ID=\"T1\" CurveShift=\"1\" FaultFrequency=\"2\" /><CInductionMotor ID=\"M1\" /></Elements>" +
                "<Data ID=\"T1\" DBID=\"3,1\" PrimkVA=\"1000\" ZBasekVA=\"1000\" PrimkV=\"13.8\" SeckV=\"0.48\" AnsiPosZ=\"5.75\" XoverR=\"5.7\"" +
                " PlotDamage=\"true\" ProtectionSide=\"Primary\" FaultSide=\"Secondary\" PrimaryFLA=\"41.84\" SecondaryFLA=\"1202.8\"" +
                " FullLoadAmps=\"1202.8\" ZBaseFLA=\"1202.8\" InrushMultiplier=\"8\" InrushDuration=\"0.1\" PrimarykA=\"20\" SecondarykA=\"30\" />" +
                "<Data ID=\"M1\" DBID=\"7,1\" KV=\"0.46\" RatedkV=\"0.46\" HP=\"100\" IFL=\"124\" LRC=\"600\" AcclTime1=\"5\" ShowCurve1=\"true\" SF=\"1.15\" /></Plot>");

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
            // the through-fault curve on the fault (secondary) side: 2 x FLA for 1800 s, 5 x FLA for
            // 50 s, then 25 x FLA for 2 s
            Assert.Contains("DamageCurveElement : 3 points, (2406 A, 1800 s)..(6014 A, 50 s)", output);
            Assert.Contains("DamageCurveElement : 2 points, (6014 A, 50 s)..(3.007E+04 A, 2 s)", output);
            // the motor's first starting curve: locked-rotor amps from the full-load amps and LRC %
            Assert.Contains("starting curve: FLA 124 A, LRC 744 A, starting time 5 s", output);
        }
    }
}

using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using FenbeRex;
using LorraTix;
using Xunit;

namespace AlneBex.Tests
{
    // Device curves, universal relay: "MainApp tcc" makes a CUniversalRelay from its programmed
    // defaults (five overcurrent sub-functions of six levels, overload functions, fault arrows,
    // distance relay); the host gives the phase level 1 its curve (library equation), pickup, time
    // dial and CT ratio, and the level's 51 element times a fault at 10x pickup from them.
    public class UniversalRelayTests : IDisposable
    {
        private readonly string m_Dir = Path.Combine(Path.GetTempPath(), "AlneBexUR_" + Guid.NewGuid().ToString("N"));

        public UniversalRelayTests() { Directory.CreateDirectory(m_Dir); }

        public void Dispose() { Directory.Delete(m_Dir, true); }

        [Fact]
        public void TccVerb_PhaseLevelTripTimeFollowsTheHostSettings()
        {
            string plot = Path.Combine(m_Dir, "relay.xml");
            File.WriteAllText(plot,
                "<Plot Frequency=\"60\" Presentation=\"Relay\"><Elements>" +
                "<CBus ID=\"Bus1\" BasekV=\"13.8\" NominalkV=\"13.8\"/>" +
                "<CUniversalRelay ID=\"R1\" Manufacturer=\"Generic\" Model=\"OC-1\" OCLevel1=\"1\" ActiveCurve1=\"1\" Ph51Curve1=\"VI\"/></Elements>" +
                "<Data ID=\"Bus1\" DBID=\"1,1\" BasekV=\"13.8\" NominalkV=\"13.8\" FaultA=\"20000\" GroundA=\"18000\" ThreeI0A=\"18000\"/>" +
                "<Data ID=\"R1\" DBID=\"2,1\" Bus=\"Bus1\" CTPhasePrim=\"400\" CTPhaseSec=\"5\" Ph51Pkup1=\"4\" Ph51TmDial1=\"3\"/>" +
                "<Library Manufacturer=\"Generic\" Model=\"OC-1\"><Curve Name=\"VI\" Equation=\"TD*(3.922/(Pow(M,2)-1)+0.0982)\"/></Library></Plot>");

            string host = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MainApp.exe");
            ProcessStartInfo psi = new ProcessStartInfo("mono", "\"" + host + "\" tcc \"" + plot + "\"")
            { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true, WorkingDirectory = m_Dir };
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            string output;
            using (Process p = Process.Start(psi))
            {
                var read = p.StandardOutput.ReadToEndAsync();
                var error = p.StandardError.ReadToEndAsync();
                if (!p.WaitForExit(180000)) { p.Kill(); Assert.True(false, "host did not end"); }
                output = read.Result + error.Result;
                Assert.True(0 == p.ExitCode, output);
            }
            Assert.Contains("elements added: 2", output);
            Assert.Contains("CUniversalRelay R1 [DBID(2,1)]", output);
            // very inverse at 10x pickup: 3 * (3.922 / 99 + 0.0982) = 0.41345 s; only level 1 has a curve
            Assert.Contains("Phase level 1: pickup 4, time dial 3, CT 400/5,", output);
            Assert.Contains("0.4134 s at 10x pickup", output);
            Assert.DoesNotContain("level 2:", output);
            Assert.DoesNotContain("Exception", output);
        }

        [Fact]
        public void TccVerb_PhaseCurvePointsFollowPickupCtRatioAndRange()
        {
            // library pickup range (secondary amps) puts the CT ratio on the curve: pickup 4 A x 600/5 = 480 A;
            // the curve runs from 1.1x pickup (528 A) to the curve's MaxXValue, 20x (9600 A)
            string plot = Path.Combine(m_Dir, "relay.xml");
            File.WriteAllText(plot,
                "<Plot Frequency=\"60\" Presentation=\"Relay\"><Elements>" +
                "<CBus ID=\"Bus1\" BasekV=\"13.8\" NominalkV=\"13.8\"/>" +
                "<CUniversalRelay ID=\"R1\" Manufacturer=\"Generic\" Model=\"OC-1\" OCLevel1=\"1\" ActiveCurve1=\"1\" Ph51Curve1=\"VI\" Ph51PkupRange1=\"1-12\"/></Elements>" +
                "<Data ID=\"Bus1\" DBID=\"1,1\" BasekV=\"13.8\" NominalkV=\"13.8\" FaultA=\"20000\"/>" +
                "<Data ID=\"R1\" DBID=\"2,1\" Bus=\"Bus1\" CTPhasePrim=\"600\" CTPhaseSec=\"5\" Ph51Pkup1=\"4\" Ph51TmDial1=\"3\"/>" +
                "<Library Manufacturer=\"Generic\" Model=\"OC-1\"><Curve Name=\"VI\" Equation=\"TD*(3.922/(Pow(M,2)-1)+0.0982)\" MaxXValue=\"20\"/>" +
                "<PickupRange Name=\"1-12\" Min=\"1\" Max=\"12\" Step=\"0.5\"/></Library></Plot>");

            string host = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MainApp.exe");
            ProcessStartInfo psi = new ProcessStartInfo("mono", "\"" + host + "\" tcc \"" + plot + "\"")
            { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true, WorkingDirectory = m_Dir };
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            string output;
            using (Process p = Process.Start(psi))
            {
                var read = p.StandardOutput.ReadToEndAsync();
                var error = p.StandardError.ReadToEndAsync();
                if (!p.WaitForExit(180000)) { p.Kill(); Assert.True(false, "host did not end"); }
                output = read.Result + error.Result;
                Assert.True(0 == p.ExitCode, output);
            }
            System.Text.RegularExpressions.Match level = System.Text.RegularExpressions.Regex.Match(output, "Phase level 1: .* 51 curve (\\d+) points");
            Assert.True(level.Success, output);
            Assert.True(int.Parse(level.Groups[1].Value) > 10, output); // the equation is sampled, not just its ends
            // 3 * (3.922 / (M^2 - 1) + 0.0982) at M = 1.1, 20 and 1000 A / 480 A
            Assert.Contains("51 curve (528 A, 56.32 s)..(9600 A, 0.3241 s), 3.817 s at 1000 A primary", output);
            Assert.DoesNotContain("Exception", output);
        }

        [Fact]
        public void SubFunctionLevels_FollowTheRelaysEnabledFlag()
        {
            // the levels ask their owner's flag, not its state (which asks the levels in turn)
            BindingFlags all = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance;
            CGraphElementProperties defaults = (CGraphElementProperties)typeof(CUniversalRelay).GetMethod("GetProgrammedDefaultProperties", all).Invoke(null, null);
            CUniversalRelay relay = new CUniversalRelay((CGraphElementProperties)defaults.Clone());
            CCompositeRelay phase = (CCompositeRelay)relay.Relays[0];
            Assert.Equal(6, phase.OCLevels);
            Assert.True(relay.Enabled);
            Assert.True(phase.OCRelays(0).Enabled);
            relay.Enabled = false;
            Assert.False(phase.Enabled);
            Assert.False(relay.Enabled);
        }

        [Fact]
        public void Clone_OfANewRelayWithoutDifferentialCtsCopiesItsLevels()
        {
            // a relay made from its defaults has no differential CT inputs set
            BindingFlags all = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance;
            CGraphElementProperties defaults = (CGraphElementProperties)typeof(CUniversalRelay).GetMethod("GetProgrammedDefaultProperties", all).Invoke(null, null);
            CUniversalRelay relay = new CUniversalRelay((CGraphElementProperties)defaults.Clone());
            CUniversalRelay copy = (CUniversalRelay)typeof(CUniversalRelay).GetMethod("Clone", all, null, Type.EmptyTypes, null).Invoke(relay, null);
            Assert.NotSame(relay, copy);
            Assert.Equal(6, ((CCompositeRelay)copy.Relays[0]).OCLevels);
        }
    }
}

using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using FenbeRex;
using LorraTix;
using Xunit;

namespace AlneBex.Tests
{
    // Device curves, relays: "MainApp tcc" builds the TCC graph from a plot file with a bus and a
    // phase overcurrent relay (CRelay); the relay is made with its own defaults (its 51, 50,
    // 50-delay, short-time and VR sub-elements), the bus with its fault arrows, both on the graph.
    public class RelayCurveTests : IDisposable
    {
        private readonly string m_Dir = Path.Combine(Path.GetTempPath(), "AlneBexRC_" + Guid.NewGuid().ToString("N"));

        public RelayCurveTests() { Directory.CreateDirectory(m_Dir); }

        public void Dispose() { Directory.Delete(m_Dir, true); }

        [Fact]
        public void TccVerb_RelayOnABusJoinsTheGraph()
        {
            string plot = Path.Combine(m_Dir, "relay.xml");
            File.WriteAllText(plot,
                "<Plot Frequency=\"60\" Presentation=\"Relay\"><Elements>" +
                "<CBus ID=\"Bus1\" BasekV=\"13.8\" NominalkV=\"13.8\"/><CRelay ID=\"R1\"/></Elements>" +
                "<Data ID=\"Bus1\" DBID=\"1,1\" BasekV=\"13.8\" NominalkV=\"13.8\" FaultA=\"20000\" GroundA=\"18000\" ThreeI0A=\"18000\"/>" +
                "<Data ID=\"R1\" DBID=\"2,1\" Bus=\"Bus1\" FLA=\"84\"/></Plot>");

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
            // the relay (no constructor taking properties) is made with its own defaults, and its
            // enabled state (which asks its 50 element whether it shows) settles
            Assert.Contains("elements added: 2", output);
            Assert.Contains("CBus Bus1 [DBID(1,1)]", output);
            Assert.Contains("CRelay R1", output);
            Assert.DoesNotContain("Exception", output);
        }

        [Fact]
        public void Relay51_TripTimeFollowsTheTimeDialWhicheverIsSetFirst()
        {
            // very inverse: t = TD * (3.922 / (M^2 - 1) + 0.0982), at 10x pickup 0.13782 * TD
            CRelay relay = new CRelay();
            BindingFlags all = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
            CRelay51 curve = (CRelay51)typeof(CRelay).GetProperty("Relay51", all).GetValue(relay, null);
            MethodInfo timeAt = typeof(CRelay51).GetMethod("GetYValue", all, null, new Type[] { typeof(float) }, null);
            curve.TimeDial = 2f;
            relay.Equation = new ScaledEquationCurve("VI", "TD*(3.922/(Pow(M,2)-1)+0.0982)", 0, 0, 0);
            Assert.Equal(0.27563, (float)timeAt.Invoke(curve, new object[] { 10f }), 4);
            curve.TimeDial = 0.5f;
            Assert.Equal(0.06891, (float)timeAt.Invoke(curve, new object[] { 10f }), 4);
        }
    }
}

using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using FenbeRex;
using LorraTix;
using Xunit;

namespace AlneBex.Tests
{
    // Panels and user curves. A panel's circuits come from the host's schedule
    // (IOneLineHost.ApplyLibraryData(Panel)): each gets its protective device from the library
    // accessor, and the fuse its size's curves. User curves: the curve's one-line data names its user-curve library entry
    // (Category/CurveName); the host fills the curve data from that entry and the curve computes
    // its two point series from it: multiples scaled by the pickup, tolerances widening the band,
    // or, when a second point set is given, the two sets as they are.
    public class PanelUserCurveTests : IDisposable
    {
        private readonly string m_Dir = Path.Combine(Path.GetTempPath(), "AlneBexUC_" + Guid.NewGuid().ToString("N"));

        public PanelUserCurveTests() { Directory.CreateDirectory(m_Dir); }

        public void Dispose() { Directory.Delete(m_Dir, true); }

        private string RunTcc(string library)
        {
            return RunPlot("<Plot Frequency=\"60\" Presentation=\"User\"><Elements><CUserCurve ID=\"UC1\"/></Elements>" +
                "<Data ID=\"Bus1\" DBID=\"1,1\" BasekV=\"4.16\" NominalkV=\"4.16\" FaultA=\"20000\" GroundA=\"15000\" ThreeI0A=\"15000\"/>" +
                "<Data ID=\"UC1\" DBID=\"9,1\" Bus=\"Bus1\" Category=\"Damage\" CurveName=\"Cable1\"/>" +
                "<UserCurve Category=\"Damage\" Name=\"Cable1\" " + library + "/></Plot>");
        }

        private string RunPlot(string xml)
        {
            string plot = Path.Combine(m_Dir, "plot.xml");
            File.WriteAllText(plot, xml);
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
        public void TccVerb_PanelCircuitsTakeTheirFusesFromTheSchedule()
        {
            string output = RunPlot("<Plot Frequency=\"60\" Presentation=\"Panel\"><Elements><Panel ID=\"P1\" Circuits=\"1\"/></Elements>" +
                "<Data ID=\"Bus2\" DBID=\"1,2\" BasekV=\"0.48\" NominalkV=\"0.48\" FaultA=\"30000\" GroundA=\"25000\" ThreeI0A=\"25000\"/>" +
                "<Data ID=\"P1\" DBID=\"7,1\" Bus=\"Bus2\"><Circuit No=\"1\" Type=\"Fuse\" LibAcc=\"ANSI|AC|Generic|K-100|0.6|Standard|60\" Amps=\"60\" SCkA=\"10\"/></Data>" +
                "<Library Manufacturer=\"Generic\" Model=\"K-100\"><Size ID=\"100\" Min=\"200,300 1000,0.6\" Max=\"200,600 1000,1.2\"/>" +
                "<Size ID=\"60\" Min=\"120,300 300,5 600,0.6 1200,0.1\" Max=\"120,600 300,10 600,1.2 1200,0.2 4800,0.012\"/></Library></Plot>");
            Assert.Contains("Panel P1 [DBID(7,1)]", output);
            // the accessor's fields name the fuse's manufacturer, model and size; the size picks its curves
            Assert.Contains("circuit 1: PanelACFuse Generic K-100 size 60", output);
            // 1000 A lies between (600 A, 0.6 s) and (1200 A, 0.1 s) on log-log
            Assert.Contains("minimum curve: 4 points, 0.1602 s at 1000 A", output);
            Assert.Contains("maximum curve: 5 points, 0.3204 s at 1000 A", output);
        }

        [Fact]
        public void PanelBreakerTripClone_KeepsTheCircuitRatings()
        {
            BindingFlags all = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance;
            CGraphElementProperties defaults = (CGraphElementProperties)typeof(ThermalMagneticTripElement).GetMethod("GetProgrammedDefaultProperties", all).Invoke(null, null);
            CGraphElementProperties props = (CGraphElementProperties)defaults.Clone();
            PanelTM trip = new PanelTM(props, props.m_LabelProperties, CoordinationFaultEnum.Phase);
            trip.ContinuousAmps = 225;
            trip.PanelSCRating = 22;
            PanelTM copy = (PanelTM)typeof(PanelTM).GetMethod("Clone", all, null, Type.EmptyTypes, null).Invoke(trip, null);
            Assert.Equal(225f, copy.ContinuousAmps);
            Assert.Equal(22f, copy.PanelSCRating);
        }

        [Fact]
        public void TccVerb_UserCurveInMultiplesTakesPickupAndTolerancesFromTheLibrary()
        {
            string output = RunTcc("Units=\"Multiples\" Pickup_Amps=\"100\" Percent_Tol_Min=\"-10\" Percent_Tol_Max=\"10\" Curve_Points_1=\"1,1000 2,100 5,10 10,2 50,0.1\"");
            Assert.Contains("CUserCurve UC1 [DBID(9,1)]", output);
            Assert.Contains("user curve Damage/Cable1: units Multiples, pickup 100 A", output);
            // 1000 A on the band: x 90 A (-10 %) puts it between (900 A, 2 s) and (4500 A, 0.1 s),
            // x 110 A (+10 %) between (550 A, 10 s) and (1100 A, 2 s), log-log
            Assert.Contains("minimum series: 5 points, 1.644 s at 1000 A", output);
            Assert.Contains("maximum series: 5 points, 2.495 s at 1000 A", output);
        }

        [Fact]
        public void TccVerb_SecondPointSetDisablesTolerances()
        {
            string output = RunTcc("Units=\"Amps\" Percent_Tol_Min=\"-10\" Percent_Tol_Max=\"10\" Curve_Points_1=\"100,100 1000,1 10000,0.01\" Curve_Points_2=\"200,100 2000,1\"");
            // no tolerance scaling: the first set as given (1 s at 1000 A), the second one as the other series (4 s at 1000 A)
            Assert.Contains("minimum series: 3 points, 1 s at 1000 A", output);
            Assert.Contains("maximum series: 2 points, 4 s at 1000 A", output);
        }
    }
}

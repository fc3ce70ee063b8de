using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using FenbeRex;
using LorraTix;
using Xunit;

namespace AlneBex.Tests
{
    // Device data read by the elements (a motor's stator damage points, a transformer's MVA rating), an
    // electro-mechanical trip on a ground fault, and the tie walk of Auto-Evaluation's coordination.
    public class DeviceDataAndTieZoneTests : IDisposable
    {
        private readonly string m_Dir = Path.Combine(Path.GetTempPath(), "AlneBexDT_" + Guid.NewGuid().ToString("N"));

        public DeviceDataAndTieZoneTests() { Directory.CreateDirectory(m_Dir); }

        public void Dispose() { Directory.Delete(m_Dir, true); }

        [Fact]
        public void StatorDamageCurves_ReadTheMotorsPointsOfTheirOwnStart()
        {
            string plot = Path.Combine(m_Dir, "motor.xml");
            File.WriteAllText(plot,
                "<Plot PlotkV=\"0.48\" Frequency=\"60\" Presentation=\"Equipment\"><Elements><CInductionMotor ID=\"M1\" /></Elements>" +
                "<Data ID=\"M1\" DBID=\"7,1\" KV=\"0.46\" RatedkV=\"0.46\" HP=\"100\" IFL=\"124\" LRC=\"600\" AcclTime1=\"5\" ShowCurve1=\"true\" SF=\"1.15\" /></Plot>");
            MainApp.PlotHost plotHost = new MainApp.PlotHost(plot);
            CTCCGraph graph = new CTCCGraph(plotHost, plotHost);
            plotHost.Graph = graph;
            graph.AddXMLElements(plotHost.ElementsXml(), true);
            MotorStartingElement motor = (MotorStartingElement)graph.GetGraphElements().ToArray()[0];
            PointF[] hot = { new PointF(600, 10), new PointF(1200, 2) };
            PointF[] cold = { new PointF(600, 20), new PointF(1200, 4) };
            motor.HotStartDataPoints = hot;
            motor.ColdStartDataPoints = cold;
            BindingFlags inner = BindingFlags.NonPublic | BindingFlags.Instance;
            CStatorDamageCurve hotCurve = (CStatorDamageCurve)typeof(MotorStartingElement).GetField("hotDamageCurve", inner).GetValue(motor);
            CStatorDamageCurve coldCurve = (CStatorDamageCurve)typeof(MotorStartingElement).GetField("coldDamageCurve", inner).GetValue(motor);
            Assert.Equal(hot, hotCurve.StatorCurvePoints);
            Assert.Equal(cold, coldCurve.StatorCurvePoints);
        }

        [Fact]
        public void TccVerb_TransformerRatedInMVADrawsTheSameDamageCurveAsInKVA()
        {
            // the equipment example's 1000 kVA transformer given as 1 MVA: 2 x secondary FLA (2406 A) for 1800 s
            string plot = Path.Combine(m_Dir, "mva.xml");
            File.WriteAllText(plot,
                "<Plot Frequency=\"60\" Presentation=\"Equipment\"><Elements><CTransformer2w ID=\"T1\" CurveShift=\"1\" FaultFrequency=\"2\" /></Elements>" +
                "<Data ID=\"T1\" DBID=\"3,1\" PrimkVA=\"1000\" ZBaseMVA=\"1\" PrimkV=\"13.8\" SeckV=\"0.48\" AnsiPosZ=\"5.75\" XoverR=\"5.7\"" +
                " PlotDamage=\"true\" ProtectionSide=\"Primary\" FaultSide=\"Secondary\" PrimaryFLA=\"41.84\" SecondaryFLA=\"1202.8\"" +
                " FullLoadAmps=\"1202.8\" ZBaseFLA=\"1202.8\" InrushMultiplier=\"8\" InrushDuration=\"0.1\" PrimarykA=\"20\" SecondarykA=\"30\" /></Plot>");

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
            Assert.Contains("DamageCurveElement : 3 points, (2406 A, 1800 s)..(6014 A, 50 s)", output);
        }

        [Fact]
        public void TransformerWithTheMVAButtonSet_GivesItsRatingInMVA()
        {
            string plot = Path.Combine(m_Dir, "mvabutton.xml");
            File.WriteAllText(plot, "<Plot Frequency=\"60\"><Elements><CTransformer2w ID=\"T1\" /></Elements>" +
                "<Data ID=\"T1\" DBID=\"3,1\" PrimkVA=\"1000\" ZBasekVA=\"1000\" PrimkV=\"13.8\" SeckV=\"0.48\" MVAButton=\"true\" /></Plot>");
            MainApp.PlotHost plotHost = new MainApp.PlotHost(plot);
            CTCCGraph graph = new CTCCGraph(plotHost, plotHost);
            plotHost.Graph = graph;
            graph.AddXMLElements(plotHost.ElementsXml(), true);
            plotHost.PushData(graph);
            CTransformer transformer = (CTransformer)graph.GetGraphElements().ToArray()[0];
            Assert.Equal("1 MVA", transformer.Rating + " " + transformer.RatingUnits);
        }

        [Fact]
        public void ElectroMechanicalTrip_OnGroundFaultIsBuiltAndCopied()
        {
            // a ground trip has the eight trip regions and no breaker override
            CGraphElementProperties props = CGraphProperties.DefaultGraphElementProperty("Electro Mechanical Trip");
            ElectroMechanicalTrip trip = new ElectroMechanicalTrip(props, null, CoordinationFaultEnum.Ground);
            PropertyInfo kind = typeof(ITripDevice).GetProperty("TripFaultKind", BindingFlags.NonPublic | BindingFlags.Instance);
            Assert.Equal(CoordinationFaultEnum.Ground, kind.GetValue(trip, null));
            object copy = typeof(ElectroMechanicalTrip).GetMethod("Clone", BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null).Invoke(trip, null);
            Assert.IsType<ElectroMechanicalTrip>(copy);
            Assert.Equal(CoordinationFaultEnum.Ground, kind.GetValue(copy, null));
        }

        [Fact]
        public void TieWalk_FindsTheZoneBehindALaterTieWhenAnEarlierTieLeadsElsewhere()
        {
            // zone A has two closed ties: the first to zone B (a dead end), the second to zone C
            AutoStarGroupZone a = new AutoStarGroupZone(null, "A", ZoneType.Bus);
            AutoStarGroupZone b = new AutoStarGroupZone(null, "B", ZoneType.Bus);
            a.AddConnected(new AutoStarPdZone(null, "AB", AutoPathSourceDirection.Upstream) { IsTie = true, AdjacentElementKey = new AutoStarZoneKey("Bus", "B", "B") });
            a.AddConnected(new AutoStarPdZone(null, "AC", AutoPathSourceDirection.Upstream) { IsTie = true, AdjacentElementKey = new AutoStarZoneKey("Bus", "C", "C") });
            a.AdjacentZones.Add("B", b);
            ZoneEvaluationVisitor visitor = new ZoneEvaluationVisitor(a, null);
            bool downstream = (bool)typeof(ZoneEvaluationVisitor).GetMethod("IsDownstream", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(visitor, new object[] { "C", a, new List<string>() });
            Assert.True(downstream);
        }
    }
}

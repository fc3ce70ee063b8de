using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FenbeRex;
using LorraTix;
using Xunit;

namespace AlneBex.Tests
{
    // Generator and load curves: the tcc verb places a generator with its one-line data (rating,
    // reactances, time constants), a bus with its arc-flash study result and two loads; each element computes its own curves from that data.
    // In the plot window each of those curves is drawn inside the axes and (but the generator's FLA marker, which has no
    // label lines) labelled inside the data area, on a plot at the devices' 13.8 kV.
    public class GeneratorCurveTests : IDisposable
    {
        private readonly string m_Dir = Path.Combine(Path.GetTempPath(), "AlneBexGEN_" + Guid.NewGuid().ToString("N"));

        public GeneratorCurveTests() { Directory.CreateDirectory(m_Dir); }

        public void Dispose() { Directory.Delete(m_Dir, true); }

        [Fact]
        public void TccVerb_GeneratorAndLoadCurvesFollowTheirDataAndAreDrawnAndLabelled()
        {
            string plot = Path.Combine(m_Dir, "gen.xml");
            // the plot of the gen.xml example
            File.WriteAllText(plot,
                "<Plot PlotkV=\"13.8\" Frequency=\"60\" Presentation=\"Generator\"><Elements><CGenerator ID=\"G1\" KV=\"13.8\" Time1=\"100\" Current1=\"1.2\" Time2=\"10\" Current2=\"2\" Time3=\"1\" Current3=\"5\" />" +
                "<CBus ID=\"Bus1\" NominalkV=\"13.8\" ShowAvailableEnergyTCC=\"1\" ShowCalcEnergyTCC=\"1\" /><CStaticLoad ID=\"L1\" Amps=\"80\" KV=\"13.8\" />" +
                "<CLumpedLoad ID=\"L2\" ModelType=\"Conventional\" IFL=\"100\" LRC=\"600\" MTLoadPercent=\"80\" KV=\"13.8\" /></Elements>" +
                "<Data ID=\"Bus1\" DBID=\"1,1\" BasekV=\"13.8\" NominalkV=\"13.8\" FaultA=\"20000\" GroundA=\"18000\" ThreeI0A=\"18000\" Category=\"2\"" +
                " AvailableEnergy=\"500,100 2000,25 8000,6.2 20000,2.5\" AvailableCalCm2=\"8\" CalculatedEnergy=\"500,50 2000,12.5 8000,3.1 20000,1.25\" CalculatedCalCm2=\"4\" />" +
                "<Data ID=\"G1\" DBID=\"8,1\" Bus=\"Bus1\" KV=\"13.8\" MVA=\"5000\" MW=\"4000\" XdDoublePrime=\"12\" XdPrime=\"18\" Xd=\"150\" X2=\"15\" XOverR=\"30\"" +
                " TDoublePrimeD0=\"0.03\" TPrimeD0=\"5\" Xq=\"140\" PlotDecrementCurve=\"true\" PlotACDecrementCurve=\"true\" StatorCurve=\"true\" />" +
                "<Data ID=\"L1\" DBID=\"9,1\" Bus=\"Bus1\" FLA=\"80\" KV=\"13.8\" /><Data ID=\"L2\" DBID=\"10,1\" Bus=\"Bus1\" FLA=\"100\" KV=\"13.8\" /></Plot>");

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
            Assert.Contains("elements added: 4", output);
            // FLA = 5000 kVA / (sqrt(3) x 13.8 kV); the decrement curves end at the steady-state
            // current FLA / Xd (150 %) at 1000 s
            Assert.Contains("FLA 209.2 A", output);
            Assert.Contains("CGenDecrementCurveElement LordelinGr_Decrement_Total: 56 points, (139.5 A, 1000 s)", output);
            Assert.Contains("CGenDecrementCurveElement LordelinGr_Decrement_AC: 58 points, (139.5 A, 1000 s)", output);
            // the bus's available- and calculated-energy curves: the points of the arc-flash study the host hands on
            Assert.Contains("CArcFlashCurve Allowable: 4 points, (500 A, 100 s)..(2E+04 A, 2.5 s)", output);
            Assert.Contains("CArcFlashCurve Bus1: 4 points, (500 A, 50 s)..(2E+04 A, 1.25 s)", output);
            // the load markers: the static load's amps; the lumped load's LRC = 600 % x 100 A x 80 % motor load
            Assert.Contains("CStaticLoadFLAMarker OtiGr_FLA_Marker: 2 points, (80 A, 0.1 s)", output);
            Assert.Contains("CLumpedLoadLRCMarker LordelinGr_LRC_Marker: 2 points, (480 A, 0.02 s)", output);

            MainApp.PlotHost plotHost = new MainApp.PlotHost(plot);
            using (Form form = new Form { Size = new Size(900, 700) })
            {
                CTCCGraph graph = new CTCCGraph(plotHost, plotHost);
                plotHost.Graph = graph;
                graph.Dock = DockStyle.Fill;
                form.Controls.Add(graph);
                form.Show();
                graph.AddXMLElements(plotHost.ElementsXml(), true);
                plotHost.PushData(graph);
                graph.Refresh();
                CGraphElement[] devices = graph.GetGraphElements().ToArray();
                IGraphElement[] generator = devices[0].GetSubElements();
                // damage line, total and AC decrement curves, FLA marker; the bus's available- and calculated-energy curves; the loads' FLA and LRC markers
                IGraphElement[] curves = { generator[0], generator[1], generator[2], generator[3], devices[1].GetSubElements()[0], devices[1].GetSubElements()[1], devices[2].GetSubElements()[0], devices[3].GetSubElements()[0], devices[3].GetSubElements()[1] };
                Rectangle area = new Rectangle(graph.DataArea.Left, graph.DataArea.Top, graph.DataArea.Width, graph.DataArea.Height);
                PropertyInfo labelOf = typeof(CGraphElement).GetProperty("Label", BindingFlags.NonPublic | BindingFlags.Instance);
                FieldInfo textOf = typeof(LabelElement).GetField("TextPath", BindingFlags.NonPublic | BindingFlags.Instance);
                foreach (CGraphElement curve in curves)
                {
                    GraphicsPath path = (GraphicsPath)typeof(CGraphElement).GetField("m_Path", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(curve);
                    Assert.True(0 < path.PointCount && area.IntersectsWith(Rectangle.Round(path.GetBounds())), curve.GetType().Name);
                    if (curve == generator[3]) continue;
                    Assert.True(0 < ((GraphicsPath)textOf.GetValue(labelOf.GetValue(curve, null))).PointCount, curve.GetType().Name);
                }
                // every painted label of each element's curves is inside the data area
                foreach (CGraphElement device in devices)
                    foreach (CGraphElement curve in device.GetSubElements())
                    {
                        object label = labelOf.GetValue(curve, null);
                        GraphicsPath text = null == label ? null : (GraphicsPath)textOf.GetValue(label);
                        if (null != text && 0 < text.PointCount)
                            Assert.True(graph.DataArea.Bounds.Contains(Rectangle.Truncate(text.GetBounds())), curve.GetType().Name + " " + curve.Name + " " + text.GetBounds() + " " + graph.DataArea.Bounds);
                    }
            }
        }

        [Fact]
        public void StatorCurve_KeepsTheLaterPointsWhenAnEarlierTimeIsZero()
        {
            string plot = Path.Combine(m_Dir, "stator.xml");
            File.WriteAllText(plot,
                "<Plot PlotkV=\"13.8\" Frequency=\"60\" Presentation=\"Generator\"><Elements><CGenerator ID=\"G1\" KV=\"13.8\" Time1=\"0\" Current1=\"9\" Time2=\"10\" Current2=\"2\" Time3=\"1\" Current3=\"5\" /></Elements>" +
                "<Data ID=\"Bus1\" DBID=\"1,1\" BasekV=\"13.8\" NominalkV=\"13.8\" FaultA=\"20000\" />" +
                "<Data ID=\"G1\" DBID=\"8,1\" Bus=\"Bus1\" KV=\"13.8\" MVA=\"5000\" MW=\"4000\" XdDoublePrime=\"12\" XdPrime=\"18\" Xd=\"150\" X2=\"15\" XOverR=\"30\" TDoublePrimeD0=\"0.03\" TPrimeD0=\"5\" Xq=\"140\" /></Plot>");
            MainApp.PlotHost plotHost = new MainApp.PlotHost(plot);
            CTCCGraph graph = new CTCCGraph(plotHost, plotHost);
            plotHost.Graph = graph;
            graph.AddXMLElements(plotHost.ElementsXml(), true);
            // the zero Time1 is skipped; the two later points are kept, in order
            CGenerator generator = (CGenerator)graph.GetGraphElements().ToArray()[0];
            Assert.Equal(new[] { new PointF(2, 10), new PointF(5, 1) }, generator.StatorCurvePoints);
        }
    }
}

using System;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using FenbeRex;
using Xunit;

namespace AlneBex.Tests
{
    // R-X diagram: `tcc <plot.xml> --rx` builds an RxcGraph (R and X axes crossing at the origin),
    // adds the plot's elements and links the branches through the R-X result view.
    public class RxDiagramTests : IDisposable
    {
        private readonly string m_Dir = Path.Combine(Path.GetTempPath(), "AlneBexRX_" + Guid.NewGuid().ToString("N"));

        public RxDiagramTests() { Directory.CreateDirectory(m_Dir); }

        public void Dispose() { Directory.Delete(m_Dir, true); }

        [Fact]
        public void TccVerbRx_ChainsTheLineImpedanceOntoTheRxGraph()
        {
            string plot = Path.Combine(m_Dir, "rx.xml");
            File.WriteAllText(plot,
                "<Plot Frequency=\"60\" Presentation=\"RX\"><Elements>" +
                "<CTransmissionLine ID=\"L1\" CondPerPhase=\"1\" BoolFieldsXLine=\"1\" LibHeaderData=\"ACSR 477\"/></Elements>" +
                "<Data ID=\"Bus1\" DBID=\"1,1\" BasekV=\"115\"/><Data ID=\"Bus2\" DBID=\"1,2\" BasekV=\"115\"/>" +
                "<Data ID=\"L1\" DBID=\"3,1\" Bus=\"Bus1\" Bus2=\"Bus2\" R=\"4.5\" X=\"38.2\"/></Plot>");
            string host = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MainApp.exe");
            ProcessStartInfo psi = new ProcessStartInfo("mono", "\"" + host + "\" tcc \"" + plot + "\" --rx")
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
            Assert.Contains("CTransmissionLine L1", output);
            // the result view chains the line's impedance from the fault calculation onto the diagram
            Assert.Contains("branch L1: R 4.5 X 38.2 ohm", output);
            // the line device itself is not shown on the R-X diagram, its chained impedance is: the axes take it in
            Assert.Contains("x axis 0..4.5, y axis 0..38.2", output);
            // the window shown is the result view, holding the graph in its R-X panel
            Assert.Contains("window StarZ Result View: R-X graph shown in RXPanel", output);
        }

        [Fact]
        public void TccVerbRx_AutoScaleTakesInALongLinesZoneAndFault()
        {
            string plot = Path.Combine(m_Dir, "rx600.xml");
            File.WriteAllText(plot,
                "<Plot Frequency=\"60\" Presentation=\"RX\"><Elements><CUniversalRelay ID=\"21-1\" Manufacturer=\"Generic\" Model=\"21-1\"/>" +
                "<CTransmissionLine ID=\"L1\" CondPerPhase=\"1\" BoolFieldsXLine=\"1\" LibHeaderData=\"ACSR 477\"/></Elements>" +
                "<Data ID=\"Bus1\" DBID=\"1,1\" BasekV=\"230\"/><Data ID=\"Bus2\" DBID=\"1,2\" BasekV=\"230\"/><Data ID=\"21-1\" DBID=\"2,1\" Bus=\"Bus1\"/>" +
                "<Data ID=\"L1\" DBID=\"3,1\" Bus=\"Bus1\" Bus2=\"Bus2\" R=\"60\" X=\"597\"/>" +
                "<Characteristic Relay=\"21-1\" Element=\"Z1\" Reach=\"900\" Angle=\"84\"/><Fault Branch=\"L1\" Percent=\"80\" Resistance=\"10\"/></Plot>");
            string output = Rx(plot);
            Assert.Contains("seen impedance: R 58 X 477.6 ohm", output);
            // the relay's zone (reach 900 ohm at 84 deg) and the fault it sees lie within the scaled axes
            Assert.Contains("x axis -402.8936..496.9693, y axis -2.39661..897.4663", output);
        }

        private string Rx(string plot)
        {
            string host = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MainApp.exe");
            ProcessStartInfo psi = new ProcessStartInfo("mono", "\"" + host + "\" tcc \"" + plot + "\" --rx")
            { UseShellExecute = false, RedirectStandardOutput = true, WorkingDirectory = m_Dir };
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (Process p = Process.Start(psi))
            {
                var read = p.StandardOutput.ReadToEndAsync();
                if (!p.WaitForExit(180000)) { p.Kill(); Assert.True(false, "host did not end"); }
                return read.Result;
            }
        }

        [Fact]
        public void RxcGraph_MidAxesAreTheMainAxesAndTheLineIsPaintedFromTheirCrossing()
        {
            File.WriteAllText(Path.Combine(m_Dir, "line.xml"), "<Plot><Elements><CTransmissionLine ID=\"L1\" CondPerPhase=\"1\" BoolFieldsXLine=\"1\" LibHeaderData=\"ACSR 477\"/></Elements><Data ID=\"L1\" DBID=\"3,1\"/></Plot>");
            MainApp.PlotHost host = new MainApp.PlotHost(Path.Combine(m_Dir, "line.xml")); // the axes format their tics through the host
            using (RxcGraph graph = new RxcGraph(host, host))
            {
                // the R axis is the mid (linked) axis the outer ones follow, not a slave of it
                Axis x = graph.GetXAxis();
                Assert.IsType<HorizontalLinkedAxis>(x);
                Assert.Null(x.GetPrimaryAxis());
                Assert.Equal(-200f, x.MinValue());
                Assert.Equal(200f, graph.GetYAxis().MaxValue());
                // zero of a linear axis lies at its place: the mid axes cross at the origin
                Assert.Equal(x.Width / 2f, x.ConvertToForm(0f), 1);
                // the linear R and X axes (mid and outer) label their major tics only, no minor tic
                BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
                ArrayList axes = new ArrayList { x, graph.GetYAxis() };
                axes.AddRange((ArrayList)typeof(Axis).GetField("SlaveAxes", flags).GetValue(x));
                axes.AddRange((ArrayList)typeof(Axis).GetField("SlaveAxes", flags).GetValue(graph.GetYAxis()));
                foreach (Axis axis in axes)
                {
                    SortedList minor = (SortedList)typeof(Axis).GetField("SecondaryTics", flags).GetValue(axis);
                    Assert.NotEqual(0, minor.Count);
                    foreach (object tic in minor.Values)
                        Assert.Equal(string.Empty, tic.GetType().GetField("Label").GetValue(tic));
                }

                // the line device is not shown, its impedance (a part of it) is painted, from the origin
                host.Graph = graph;
                Assert.Equal(1, graph.AddXMLElements(host.ElementsXml(), false));
                ((LorraTix.CTransmissionLine)graph.GetGraphElements()[0]).SetImpedance(PointF.Empty, new PointF(100f, 100f));
                graph.RefreshGraph();
                using (Bitmap bmp = new Bitmap(graph.Width, graph.Height))
                {
                    using (Graphics g = Graphics.FromImage(bmp)) graph.OnPaint(Size.Empty, g);
                    Rectangle area = graph.DataArea.Bounds;
                    Point half = new Point(area.Left + area.Width * 5 / 8, area.Top + area.Height * 3 / 8); // 50+j50 ohm
                    Assert.NotEqual(0, bmp.GetPixel(half.X, half.Y).A + bmp.GetPixel(half.X + 1, half.Y).A + bmp.GetPixel(half.X, half.Y + 1).A);
                }
            }
        }
    }
}

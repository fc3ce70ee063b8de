using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using FenbeRex;
using LorraTix;
using Xunit;

namespace AlneBex.Tests
{
    // Plot window: laying the graph out numbers the axes' decades, and a device's label lines
    // (its id and shift factor forced onto it) name members it has; the labels of two fuses are
    // each placed at the left of their own curve and kept apart, and painted there inside the data
    // area (a fuse curve runs down to the time axis' bottom), as are the labels of an LV breaker's
    // thermal-magnetic band and of a panel's two fused circuits, each label reading its device's id;
    // on a view with a plot kV the motor's starting curve, the transformer's FLA marker and inrush
    // point and the cable's damage curve and ampacity marker are drawn inside the axes, and their
    // labels and the relay level's are painted inside the data area, none with a null line; a
    // transmission line joins too.
    public class PlotWindowTests : IDisposable
    {
        private readonly string m_Plot = Path.Combine(Path.GetTempPath(), "AlneBexPW_" + Guid.NewGuid().ToString("N") + ".xml");

        public void Dispose() { File.Delete(m_Plot); }

        [Fact]
        public void TccGraph_AxesGetTicsAndAFuseLabelHasNoNullLine()
        {
            File.WriteAllText(m_Plot, "<Plot Frequency=\"60\"><Elements><CACFuse ID=\"F1\" Manufacturer=\"Generic\" Model=\"K-100\" Standard=\"0\" Speed=\"Standard\" LibMaxkV=\"0.6\" SizeID=\"100\"/></Elements>" +
                "<Data ID=\"Bus2\" DBID=\"1,2\" BasekV=\"0.48\"/><Data ID=\"F1\" DBID=\"5,1\" Bus=\"Bus2\"/><Library Manufacturer=\"Generic\" Model=\"K-100\"><Size ID=\"100\" Min=\"200,300 1000,0.6\" Max=\"200,600 1000,1.2\"/></Library></Plot>");
            MainApp.PlotHost host = new MainApp.PlotHost(m_Plot);
            using (Form form = new Form())
            {
                CTCCGraph graph = new CTCCGraph(host, host);
                host.Graph = graph;
                form.Controls.Add(graph);
                form.Show();
                Assert.Equal(1, graph.AddXMLElements(host.ElementsXml(), true));
                Assert.NotEmpty(graph.GetXAxis().GetTicPositions());
                Assert.NotEmpty(graph.GetYAxis().GetTicPositions());

                CGraphElement fuse = graph.GetGraphElements()[0];
                object label = typeof(CGraphElement).GetProperty("Label", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(fuse, null);
                EquationSetBase forced = (EquationSetBase)typeof(ForcedTextLabel).GetField("forcedStrings", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(label);
                forced.UpdateSource(fuse);
                Assert.Equal("F1", forced.DisplayStrings[0]);
                Assert.DoesNotContain("null", forced.DisplayStrings);
            }
        }

        [Fact]
        public void TccGraph_DevicesAreDrawnAndLabelledAtTheirCurves()
        {
            File.WriteAllText(m_Plot, "<Plot Frequency=\"60\" PlotkV=\"0.48\"><Elements><CACFuse ID=\"F1\" Manufacturer=\"G\" Model=\"K\" Standard=\"0\" Speed=\"Standard\" LibMaxkV=\"0.6\" SizeID=\"100\"/>" +
                "<CACFuse ID=\"F2\" Manufacturer=\"G\" Model=\"K\" Standard=\"0\" Speed=\"Standard\" LibMaxkV=\"0.6\" SizeID=\"60\"/><CUniversalRelay ID=\"R1\" Manufacturer=\"G\" Model=\"R\" OCLevel1=\"1\" ActiveCurve1=\"1\" Ph51Curve1=\"VI\"/>" +
                "<CInductionMotor ID=\"M1\"/><AcCircuitBreaker ID=\"CB1\"/><Panel ID=\"P1\" Circuits=\"2\"/><CTransformer2w ID=\"T1\"/><CCable ID=\"C1\"/><CTransmissionLine ID=\"L1\" CondPerPhase=\"1\" BoolFieldsXLine=\"1\" LibHeaderData=\"ACSR 477\"/></Elements>" +
                "<Data ID=\"T1\" DBID=\"3,1\" Bus2=\"Bus2\" PrimkVA=\"1000\" ZBasekVA=\"1000\" PrimkV=\"13.8\" SeckV=\"0.48\" AnsiPosZ=\"5.75\" PlotDamage=\"true\" FaultSide=\"Secondary\" PrimaryFLA=\"41.84\"" +
                " SecondaryFLA=\"1202.8\" FullLoadAmps=\"1202.8\" ZBaseFLA=\"1202.8\" InrushMultiplier=\"8\" InrushDuration=\"6\" InrushType=\"0\"/>" +
                "<Data ID=\"C1\" DBID=\"6,1\" Bus=\"Bus2\" AmpacityAllowable=\"130\" SizeID=\"2\" Standard=\"English\" ConductorString=\"Copper\"/><Data ID=\"L1\" DBID=\"9,1\" Bus=\"Bus2\"/>" +
                "<Data ID=\"Bus2\" DBID=\"1,2\" BasekV=\"0.48\"/><Data ID=\"F1\" DBID=\"5,1\" Bus=\"Bus2\"/><Data ID=\"F2\" DBID=\"5,2\" Bus=\"Bus2\"/>" +
                "<Data ID=\"R1\" DBID=\"2,1\" Bus=\"Bus2\" CTPhasePrim=\"150\" CTPhaseSec=\"5\" Ph51Pkup1=\"10\" Ph51TmDial1=\"1.75\"/><Data ID=\"M1\" DBID=\"7,1\" Bus=\"Bus2\" HP=\"75\" IFL=\"100\" LRC=\"600\" AcclTime1=\"4\" ShowCurve1=\"true\"/>" +
                "<Data ID=\"CB1\" DBID=\"4,1\" Bus=\"Bus2\" TripType=\"ThermalMagnetic\" TripDeviceMFR=\"G\" TripDeviceModel=\"TM\" ThermalMagThermalTrip=\"800\" ThermalMagMagTrip=\"10\"/>" +
                "<Library Manufacturer=\"G\" Model=\"TM\" ThermalMin=\"1.25,1000 8,3\" ThermalMax=\"1.25,3000 8,8\" Clearing=\"12,0.025\" Slope=\"0\"/>" +
                "<Data ID=\"P1\" DBID=\"8,1\" Bus=\"Bus2\"><Circuit No=\"1\" Type=\"Fuse\" LibAcc=\"ANSI|AC|G|K|0.6|Standard|100\" Amps=\"100\" SCkA=\"10\"/><Circuit No=\"2\" Type=\"Fuse\" LibAcc=\"ANSI|AC|G|K|0.6|Standard|60\" Amps=\"60\" SCkA=\"10\"/></Data>" +
                "<Library Manufacturer=\"G\" Model=\"K\"><Size ID=\"100\" Min=\"200,300 1000,0.6 4000,0.02\" Max=\"200,600 1000,1.2 8000,0.012\"/><Size ID=\"60\" Min=\"120,300 600,0.6 2400,0.02\" Max=\"120,600 600,1.2 4800,0.012\"/></Library>" +
                "<Library Manufacturer=\"G\" Model=\"R\"><Curve Name=\"VI\" Equation=\"TD*(3.922/(Pow(M,2)-1)+0.0982)\" MaxXValue=\"40\"/></Library></Plot>");
            MainApp.PlotHost host = new MainApp.PlotHost(m_Plot);
            using (Form form = new Form())
            {
                CTCCGraph graph = new CTCCGraph(host, host);
                host.Graph = graph;
                graph.Dock = DockStyle.Fill;
                form.Controls.Add(graph);
                form.Show();
                Assert.Equal(9, graph.AddXMLElements(host.ElementsXml(), true));
                host.PushData(graph);
                graph.Refresh();
                IGraphElement[] panel = graph.GetGraphElements()[5].GetSubElements();
                IGraphElement[] devices = { graph.GetGraphElements()[0], graph.GetGraphElements()[1], graph.GetGraphElements()[4].GetSubElements()[0], panel[0], panel[1] };
                Rectangle[] boxes = new Rectangle[devices.Length];
                for (int i = 0; i < devices.Length; ++i)
                {
                    CGraphElement device = (CGraphElement)devices[i];
                    object label = typeof(CGraphElement).GetProperty("Label", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(device, null);
                    boxes[i] = (Rectangle)typeof(LabelElement).GetField("LabelBounds", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(label);
                    RectangleF curve = ((GraphicsPath)typeof(CGraphElement).GetField("m_Path", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(device)).GetBounds();
                    Size offset = (Size)typeof(CGraphElement).GetProperty("StdOffset", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(device, null);
                    Assert.True(0 < boxes[i].Width && 0 < boxes[i].Height);
                    Assert.InRange(boxes[i].Left + offset.Width - curve.Left, -1.5f, 1.5f);
                    Assert.Equal(new[] { device.Name }, ((EquationSetBase)typeof(ForcedTextLabel).GetField("forcedStrings", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(label)).DisplayStrings); // its id, no shift factor of 1
                    for (int j = 0; j < i; ++j)
                        Assert.False(boxes[j].IntersectsWith(boxes[i]), boxes[j] + " " + boxes[i]);
                    RectangleF text = ((GraphicsPath)typeof(LabelElement).GetField("TextPath", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(label)).GetBounds();
                    Assert.InRange(text.Left - curve.Left, 0f, 3.5f);
                    Assert.True(graph.DataArea.Bounds.Contains(Rectangle.Truncate(text)), text + " " + graph.DataArea.Bounds);
                }

                CGraphElement level = ((CUniversalRelay)graph.GetGraphElements()[2]).PhRelay.OCRelays(0), start = (CGraphElement)graph.GetGraphElements()[3].GetSubElements()[0];
                CTransformer2w xfmr = (CTransformer2w)graph.GetGraphElements()[6];
                CGraphElement cable = (CGraphElement)graph.GetGraphElements()[7].GetSubElements()[0], ampacity = (CGraphElement)graph.GetGraphElements()[7].GetSubElements()[1];
                foreach (CGraphElement curve in new CGraphElement[] { start, xfmr.GetFLACurve(), xfmr.GetInrushCurve(), cable, ampacity })
                {
                    RectangleF drawn = ((GraphicsPath)typeof(CGraphElement).GetField("m_Path", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(curve)).GetBounds();
                    Assert.InRange(drawn.Left, graph.DataArea.Left, graph.DataArea.Left + graph.DataArea.Width);
                }
                // the transformer's FLA marker, inrush point and the cable's curve and ampacity marker (straight lines and a point) are labelled too, the inrush by its amps and cycles
                foreach (CGraphElement owner in new CGraphElement[] { level, start, xfmr.GetFLACurve(), xfmr.GetInrushCurve(), cable, ampacity })
                {
                    object label = typeof(CGraphElement).GetProperty("Label", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner, null);
                    GraphicsPath text = (GraphicsPath)typeof(LabelElement).GetField("TextPath", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(label);
                    Assert.NotEqual(0, text.PointCount);
                    Assert.True(graph.DataArea.Bounds.Contains(Rectangle.Truncate(text.GetBounds())), text.GetBounds() + " " + graph.DataArea.Bounds);
                    Assert.DoesNotContain("null", string.Join(" ", (string[])typeof(LabelElement).GetProperty("DisplayStrings", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(label, null)));
                }
            }
        }
    }
}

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
    // each placed at the left of their own curve and kept apart, and painted there inside the
    // data area (a fuse curve runs down to the time axis' bottom); on a view with a plot kV the
    // motor's starting curve is drawn inside the axes, and the relay level's and the motor curve's
    // labels are painted inside the data area.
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
                "<CInductionMotor ID=\"M1\"/></Elements><Data ID=\"Bus2\" DBID=\"1,2\" BasekV=\"0.48\"/><Data ID=\"F1\" DBID=\"5,1\" Bus=\"Bus2\"/><Data ID=\"F2\" DBID=\"5,2\" Bus=\"Bus2\"/>" +
                "<Data ID=\"R1\" DBID=\"2,1\" Bus=\"Bus2\" CTPhasePrim=\"150\" CTPhaseSec=\"5\" Ph51Pkup1=\"10\" Ph51TmDial1=\"1.75\"/><Data ID=\"M1\" DBID=\"7,1\" Bus=\"Bus2\" HP=\"75\" IFL=\"100\" LRC=\"600\" AcclTime1=\"4\" ShowCurve1=\"true\"/>" +
                "<Library Manufacturer=\"G\" Model=\"K\"><Size ID=\"100\" Min=\"200,300 1000,0.6 4000,0.02\" Max=\"200,600 1000,1.2 8000,0.012\"/><Size ID=\"60\" Min=\"120,300 600,0.6 2400,0.02\" Max=\"120,600 600,1.2 4800,0.012\"/></Library>" +
                "<Library Manufacturer=\"G\" Model=\"R\"><Curve Name=\"VI\" Equation=\"TD*(3.922/(Pow(M,2)-1)+0.0982)\" MaxXValue=\"40\"/></Library></Plot>");
            MainApp.PlotHost host = new MainApp.PlotHost(m_Plot);
            using (Form form = new Form())
            {
                CTCCGraph graph = new CTCCGraph(host, host);
                host.Graph = graph;
                host.ApplyPlotkV(graph);
                graph.Dock = DockStyle.Fill;
                form.Controls.Add(graph);
                form.Show();
                Assert.Equal(4, graph.AddXMLElements(host.ElementsXml(), true));
                host.PushData(graph);
                graph.Refresh();
                Rectangle[] boxes = new Rectangle[2];
                for (int i = 0; i < 2; ++i)
                {
                    CGraphElement fuse = graph.GetGraphElements()[i];
                    object label = typeof(CGraphElement).GetProperty("Label", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(fuse, null);
                    boxes[i] = (Rectangle)typeof(LabelElement).GetField("LabelBounds", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(label);
                    RectangleF curve = ((GraphicsPath)typeof(CGraphElement).GetField("m_Path", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(fuse)).GetBounds();
                    Size offset = (Size)typeof(CGraphElement).GetProperty("StdOffset", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(fuse, null);
                    Assert.True(0 < boxes[i].Width && 0 < boxes[i].Height);
                    Assert.InRange(boxes[i].Left + offset.Width - curve.Left, -1.5f, 1.5f);
                    RectangleF text = ((GraphicsPath)typeof(LabelElement).GetField("TextPath", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(label)).GetBounds();
                    Assert.InRange(text.Left - curve.Left, 0f, 3.5f);
                    Assert.True(graph.DataArea.Bounds.Contains(Rectangle.Truncate(text)), text + " " + graph.DataArea.Bounds);
                }
                Assert.False(boxes[0].IntersectsWith(boxes[1]), boxes[0] + " " + boxes[1]);

                CGraphElement level = ((CUniversalRelay)graph.GetGraphElements()[2]).PhRelay.OCRelays(0), start = (CGraphElement)graph.GetGraphElements()[3].GetSubElements()[0];
                RectangleF drawn = ((GraphicsPath)typeof(CGraphElement).GetField("m_Path", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(start)).GetBounds();
                Assert.InRange(drawn.Left, graph.DataArea.Left, graph.DataArea.Left + graph.DataArea.Width);
                foreach (CGraphElement owner in new CGraphElement[] { level, start })
                {
                    object label = typeof(CGraphElement).GetProperty("Label", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner, null);
                    GraphicsPath text = (GraphicsPath)typeof(LabelElement).GetField("TextPath", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(label);
                    Assert.NotEqual(0, text.PointCount);
                    Assert.True(graph.DataArea.Bounds.Contains(Rectangle.Truncate(text.GetBounds())), text.GetBounds() + " " + graph.DataArea.Bounds);
                }
            }
        }
    }
}

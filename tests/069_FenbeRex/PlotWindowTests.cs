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
    // each placed at the left of their own curve and kept apart.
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
        public void TccGraph_LabelsOfTwoFusesSitAtTheirCurvesApart()
        {
            File.WriteAllText(m_Plot, "<Plot Frequency=\"60\"><Elements><CACFuse ID=\"F1\" Manufacturer=\"G\" Model=\"K\" Standard=\"0\" Speed=\"Standard\" LibMaxkV=\"0.6\" SizeID=\"100\"/>" +
                "<CACFuse ID=\"F2\" Manufacturer=\"G\" Model=\"K\" Standard=\"0\" Speed=\"Standard\" LibMaxkV=\"0.6\" SizeID=\"60\"/></Elements><Data ID=\"Bus2\" DBID=\"1,2\" BasekV=\"0.48\"/>" +
                "<Data ID=\"F1\" DBID=\"5,1\" Bus=\"Bus2\"/><Data ID=\"F2\" DBID=\"5,2\" Bus=\"Bus2\"/><Library Manufacturer=\"G\" Model=\"K\">" +
                "<Size ID=\"100\" Min=\"200,300 1000,0.6 4000,0.02\" Max=\"200,600 1000,1.2 8000,0.012\"/><Size ID=\"60\" Min=\"120,300 600,0.6 2400,0.02\" Max=\"120,600 600,1.2 4800,0.012\"/></Library></Plot>");
            MainApp.PlotHost host = new MainApp.PlotHost(m_Plot);
            using (Form form = new Form())
            {
                CTCCGraph graph = new CTCCGraph(host, host);
                host.Graph = graph;
                graph.Dock = DockStyle.Fill;
                form.Controls.Add(graph);
                form.Show();
                Assert.Equal(2, graph.AddXMLElements(host.ElementsXml(), true));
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
                }
                Assert.False(boxes[0].IntersectsWith(boxes[1]), boxes[0] + " " + boxes[1]);
            }
        }
    }
}

using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using System.Drawing;
using Syncfusion.Windows.Forms.Chart;
using Xunit;

namespace ETTrend.Tests
{
    /// <summary>
    /// The tree as the program builds it, with the answers of the SQL Server (which ends at
    /// SqlClient) given in the XML that DataAccess returns.
    /// </summary>
    class TreeBehindSql : TreeView
    {
        public const string TagsXml = "<Tags><Tag TAGID='11' Datasource='Substation A' DBID='82220001,1' VarName='P_FEEDER1' VarType='D' />"
            + "<Tag TAGID='12' Datasource='Substation A' DBID='82220001,1' VarName='Q_FEEDER1' VarType='D' /></Tags>";
        public static string DataXml = "";

        public TreeBehindSql() : base("", false) { }

        public override void LoadDataSources()
        {
            CreateAllTagsNodes(TagsXml);
            forecastedDataSourcesString = "<Types />";
        }

        public override Hashtable GetTrendData(System.Windows.Forms.TreeNode treeNode)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(DataXml);
            return FillHashtablewithData(doc);
        }

        public System.Windows.Forms.TreeView Tree { get { return (System.Windows.Forms.TreeView)typeof(TreeView).GetField("treeView1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(this); } }
        public void NewTrend() { CreateNewNode(); }
        public void Open() { OpenTrend(); }
        public void Delete() { DeleteNode(); }
        public Hashtable OpenTrends { get { return (Hashtable)typeof(TreeView).GetField("openTrendsList", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(this); } }
    }

    public class TrendTests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "ETTrend.Tests." + Guid.NewGuid().ToString("N"));
        readonly string oldDir = Environment.CurrentDirectory;

        public TrendTests()
        {
            Directory.CreateDirectory(dir);
            Environment.CurrentDirectory = dir;
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = oldDir;
            Directory.Delete(dir, true);
        }

        static System.Windows.Forms.TreeNode Find(TreeNodeCollection nodes, string text)
        {
            foreach (System.Windows.Forms.TreeNode n in nodes)
            {
                if (n.Text == text) return n;
                System.Windows.Forms.TreeNode found = Find(n.Nodes, text);
                if (found != null) return found;
            }
            return null;
        }

        [Fact]
        public void NewTrendWithADroppedTagIsSavedToTrendsXml()
        {
            TreeBehindSql tree = new TreeBehindSql();
            try
            {
                tree.Show();
                System.Windows.Forms.TreeView tv = tree.Tree;
                System.Windows.Forms.TreeNode source = Find(tv.Nodes, "Substation A");
                Assert.NotNull(source);
                tv.SelectedNode = tv.Nodes[0];
                tree.NewTrend();
                tv.SelectedNode.EndEdit(false);
                Assert.Equal("Trend1", tv.SelectedNode.Text);
                tree.AddDroppedNode("Trend1", source);
                tree.SaveTrends(tv.Nodes[0].Nodes);

                XmlDocument saved = new XmlDocument();
                saved.Load(Path.Combine(dir, "Trends.xml"));
                XmlNode trend = saved.SelectSingleNode("/Trends/Trend[@Name='Trend1']");
                Assert.NotNull(trend);
                Assert.Equal(2, trend.SelectNodes(".//Tag").Count);
            }
            finally
            {
                tree.Dispose();
            }

            // A second start reads the trend back.
            TreeBehindSql again = new TreeBehindSql();
            try
            {
                Assert.NotNull(Find(again.Tree.Nodes[0].Nodes, "Trend1"));
            }
            finally
            {
                again.Dispose();
            }
        }
    
        /// <summary>
        /// Opening a trend plots each tag of the data answer as a series with its points.
        /// </summary>
        [Fact]
        public void OpenedTrendPlotsTheTagValues()
        {
            DateTime now = DateTime.UtcNow;
            string data = "";
            for (int h = 3; h >= 1; h--)
                data += "<Data Date='" + now.AddHours(-h).ToString("MM/dd/yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "' Value='" + (10 * h) + "' />";
            TreeBehindSql.DataXml = "<Datasources><Datasource Name='Substation A'><Tag TAGID='11' Name='P_FEEDER1' Type='D' ForecastType='Real'>"
                + data + "</Tag></Datasource></Datasources>";
            TreeBehindSql tree = new TreeBehindSql();
            TrendView trend = null;
            try
            {
                tree.Show();
                System.Windows.Forms.TreeView tv = tree.Tree;
                tv.SelectedNode = tv.Nodes[0];
                tree.NewTrend();
                tv.SelectedNode.EndEdit(false);
                tree.AddDroppedNode("Trend1", Find(tv.Nodes, "Substation A"));
                tv.SelectedNode = Find(tv.Nodes[0].Nodes, "Trend1");
                tree.Open();
                trend = (TrendView)tree.OpenTrends.Values.Cast<object>().Single();
                ChartSeriesCollection series = trend.LordelinChart.Model.Series;
                Assert.Equal(1, series.Count);
                Assert.Contains("P_FEEDER1", series[0].Name);
                double[] ys = Enumerable.Range(0, series[0].Points.Count).Select(i => series[0].Points[i].YValues[0]).ToArray();
                // Drawn as steps: each value holds until the next one.
                Assert.Equal(new double[] { 30, 20, 10 }, ys.Where((y, i) => y > 0 && (i == 0 || ys[i - 1] != y)).ToArray());
                Assert.True(trend.LordelinChart.PrimaryXAxis.Range.Max >= DateTime.Now.AddHours(-1).ToOADate());
            }
            finally
            {
                if (trend != null) { trend.IsDirty = false; trend.Dispose(); }
                tree.Dispose();
            }
        }
    
        /// <summary>
        /// SaveTrend writes the trend's options to Name.trd; a new view of that trend reads them
        /// back.
        /// </summary>
        [Fact]
        public void SavedTrendOptionsReload()
        {
            XmlDocument tags = new XmlDocument();
            tags.LoadXml("<Tags><Tag Name='P_FEEDER1' Alias='Feeder 1 MW' /></Tags>");
            XmlNodeList tagList = tags.DocumentElement.SelectNodes("Tag");
            LFTrendView first = new LFTrendView("Load", ".", tagList);
            try
            {
                TrendsOptions options = new TrendsOptions();
                options.TrendColor = System.Drawing.Color.FromArgb(255, 10, 20, 30);
                options.TrendLineWidth = 3;
                first.TrendsOptions.Add("Load-P_FEEDER1", options);
                first.GridsOptions.Display = false;
                first.SaveTrend("Load", (int)DataModel.Weekly, true, false);
            }
            finally
            {
                first.Dispose();
            }
            Assert.True(File.Exists(Path.Combine(dir, "Load.trd")));
            LFTrendView second = new LFTrendView("Load", ".", tagList);
            try
            {
                Assert.Equal((int)DataModel.Weekly, second.DataModel);
                Assert.True(second.IsMultiAxesOn);
                Assert.False(second.IsDisplayPointMarkers);
                Assert.False(second.GridsOptions.Display);
                TrendsOptions reloaded = (TrendsOptions)second.TrendsOptions["Load-P_FEEDER1"];
                Assert.Equal(3f, reloaded.TrendLineWidth);
                Assert.Equal(System.Drawing.Color.FromArgb(255, 10, 20, 30).ToArgb(), reloaded.TrendColor.ToArgb());
            }
            finally
            {
                second.Dispose();
            }
        }
    
        /// <summary>
        /// On a German machine, an hour ahead of UTC (the zone and culture are set here, as this
        /// machine runs at UTC), a saved cross-hair reloads at the time and value it was saved at.
        /// </summary>
        [Fact]
        public void SavedCrossHairReloadsWhereItWasOnAGermanMachine()
        {
            XmlNodeList tagList = new XmlDocument().CreateElement("Tags").SelectNodes("Tag");
            DateTime at = new DateTime(2020, 1, 5, 10, 0, 0);
            string oldTz = Environment.GetEnvironmentVariable("TZ");
            System.Globalization.CultureInfo oldCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            Environment.SetEnvironmentVariable("TZ", "Europe/Berlin");
            TimeZoneInfo.ClearCachedData();
            try
            {
                using (LFTrendView first = new LFTrendView("Cross", ".", tagList))
                {
                    first.CrossHairTable.Add(0, new CrossHair { CrossHairChartPoint = new ChartPoint(at, 2.5), SeriesName = "Load" });
                    first.SaveTrend("Cross", (int)DataModel.Daily, false, true);
                }
                using (LFTrendView second = new LFTrendView("Cross", ".", tagList))
                {
                    Assert.Equal(at, ((CrossHair)second.CrossHairTable[0]).CrossHairChartPoint.DateX);
                    Assert.Equal(2.5, ((CrossHair)second.CrossHairTable[0]).CrossHairChartPoint.YValues[0]);
                }
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = oldCulture;
                Environment.SetEnvironmentVariable("TZ", oldTz);
                TimeZoneInfo.ClearCachedData();
            }
        }

        /// <summary>
        /// The standard toolbar's "Show Table" button lists the plotted values in the grid below
        /// the chart, and "Grid" turns the chart grid off in the trend's options.
        /// </summary>
        [Fact]
        public void ToolbarShowsTheValueTableAndTogglesTheGrid()
        {
            DateTime now = DateTime.UtcNow;
            TreeBehindSql.DataXml = "<Datasources><Datasource Name='Substation A'><Tag TAGID='11' Name='P_FEEDER1' Type='D' ForecastType='Real'>"
                + "<Data Date='" + now.AddHours(-2).ToString("MM/dd/yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "' Value='42.5' />"
                + "</Tag></Datasource></Datasources>";
            TreeBehindSql tree = new TreeBehindSql();
            TrendView trend = null;
            try
            {
                tree.Show();
                System.Windows.Forms.TreeView tv = tree.Tree;
                tv.SelectedNode = tv.Nodes[0];
                tree.NewTrend();
                tv.SelectedNode.EndEdit(false);
                tree.AddDroppedNode("Trend1", Find(tv.Nodes, "Substation A"));
                tv.SelectedNode = Find(tv.Nodes[0].Nodes, "Trend1");
                tree.Open();
                trend = (TrendView)tree.OpenTrends.Values.Cast<object>().Single();
                ToolStrip ts = (ToolStrip)typeof(TrendView).GetField("ts", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(trend);
                Syncfusion.Windows.Forms.Grid.GridControl grid = (Syncfusion.Windows.Forms.Grid.GridControl)typeof(TrendView).GetField("gridControl1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(trend);

                ts.Items[8].PerformClick();
                Assert.True(grid.Visible);
                bool found = false;
                for (int r = 0; r <= grid.RowCount; r++)
                    for (int c = 0; c <= grid.ColCount; c++)
                        found |= Convert.ToString(grid[r, c].CellValue, System.Globalization.CultureInfo.InvariantCulture) == "42.5";
                Assert.True(found);

                Assert.True(trend.ETTrendView.GridsOptions.Display);
                ts.Items[6].PerformClick();
                Assert.False(trend.ETTrendView.GridsOptions.Display);
                Assert.False(trend.LordelinChart.PrimaryYAxis.DrawGrid);
            }
            finally
            {
                if (trend != null) { trend.IsDirty = false; trend.Dispose(); }
                tree.Dispose();
            }
        }
    
        static string At(DateTime t) { return t.ToString("MM/dd/yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture); }

        static double[] Values(ChartSeries s) { return Enumerable.Range(0, s.Points.Count).Select(i => s.Points[i].YValues[0]).ToArray(); }

        static TrendView OpenTrend(TreeBehindSql tree)
        {
            tree.Show();
            System.Windows.Forms.TreeView tv = tree.Tree;
            tv.SelectedNode = tv.Nodes[0];
            tree.NewTrend();
            tv.SelectedNode.EndEdit(false);
            tree.AddDroppedNode("Trend1", Find(tv.Nodes, "Substation A"));
            tv.SelectedNode = Find(tv.Nodes[0].Nodes, "Trend1");
            tree.Open();
            return (TrendView)tree.OpenTrends.Values.Cast<object>().Single();
        }

        /// <summary>
        /// One cycle of the update worker (as its thread runs it once the interval has passed):
        /// it reads the trend's tag XML, writes it back and has the view redraw, so a point that
        /// has reached the tag XML since the trend opened shows in the series.
        /// </summary>
        [Fact]
        public void UpdateWorkerCycleRedrawsTheRefreshedTagData()
        {
            DateTime now = DateTime.UtcNow;
            TreeBehindSql.DataXml = "<Datasources><Datasource Name='Substation A'><Tag TAGID='11' Name='P_FEEDER1' Type='D' ForecastType='Real'>"
                + "<Data Date='" + At(now.AddHours(-3)) + "' Value='10' /></Tag></Datasource></Datasources>";
            TreeBehindSql tree = new TreeBehindSql();
            TrendView trend = null;
            try
            {
                trend = OpenTrend(tree);
                Assert.DoesNotContain(77d, Values(trend.LordelinChart.Model.Series[0]));
                string key = trend.oneWeekDataPoints.Keys.Cast<string>().Single();
                trend.oneWeekDataPoints[key] = ((string)trend.oneWeekDataPoints[key]).Replace("</Tag>", "<Data Date='" + At(now.AddHours(-1)) + "' Value='77' /></Tag>");

                trend.updateInterval = 0;
                UpdateTrendThread thread = (UpdateTrendThread)typeof(TrendView).GetField("updateThread", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(trend);
                System.Threading.ManualResetEvent stop = new System.Threading.ManualResetEvent(true), stopped = new System.Threading.ManualResetEvent(false);
                new UpdateThreadWorker(stop, stopped, thread).Run();

                Assert.True(stopped.WaitOne(0));
                Assert.Contains(77d, Values(trend.LordelinChart.Model.Series[0]));
                Assert.Contains("Value=\"77\"", (string)trend.oneWeekDataPoints[key]);
            }
            finally
            {
                if (trend != null) { trend.IsDirty = false; trend.Dispose(); }
                tree.Dispose();
            }
        }

        static void Mouse(Control c, string what, MouseButtons b, int x, int y)
        {
            typeof(Control).GetMethod("On" + what, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { new MouseEventArgs(b, 1, x, y, 0) });
        }

        /// <summary>
        /// Chart commands: Zoom In and a dragged rectangle narrow the time axis, Zoom Out
        /// restores it; Cross Hair and a click place a cross-hair; the markers button drops the
        /// point symbols.
        /// </summary>
        [Fact]
        public void ChartCommandsZoomPlaceCrossHairsAndToggleMarkers()
        {
            DateTime now = DateTime.UtcNow;
            string data = "";
            for (int h = 6; h >= 1; h--)
                data += "<Data Date='" + At(now.AddHours(-h)) + "' Value='" + (10 * h) + "' />";
            TreeBehindSql.DataXml = "<Datasources><Datasource Name='Substation A'><Tag TAGID='11' Name='P_FEEDER1' Type='D' ForecastType='Real'>"
                + data + "</Tag></Datasource></Datasources>";
            TreeBehindSql tree = new TreeBehindSql();
            TrendView trend = null;
            try
            {
                trend = OpenTrend(tree);
                ChartControl chart = trend.LordelinChart;
                ContextMenuStrip menu = (ContextMenuStrip)typeof(TrendView).GetField("chartContextMenuStrip", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(trend);
                ToolStrip ts = (ToolStrip)typeof(TrendView).GetField("ts", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(trend);
                Rectangle plot = chart.ChartArea.RenderBounds;
                double min = chart.PrimaryXAxis.Range.Min, max = chart.PrimaryXAxis.Range.Max;

                menu.Items[2].PerformClick();
                int x0 = plot.Left + plot.Width / 4, x1 = plot.Left + plot.Width / 2, y0 = plot.Top + plot.Height / 4, y1 = plot.Top + plot.Height / 2;
                Mouse(chart, "MouseDown", MouseButtons.Left, x0, y0);
                Mouse(chart, "MouseMove", MouseButtons.Left, x1, y1);
                Mouse(chart, "MouseUp", MouseButtons.Left, x1, y1);
                Assert.True(chart.PrimaryXAxis.Range.Min > min && chart.PrimaryXAxis.Range.Max < max);
                Assert.True(chart.PrimaryXAxis.Range.Max - chart.PrimaryXAxis.Range.Min < (max - min) / 2);
                menu.Items[3].PerformClick();
                Assert.Equal(min, chart.PrimaryXAxis.Range.Min, 6);
                Assert.Equal(max, chart.PrimaryXAxis.Range.Max, 6);

                Hashtable crossHairs = (Hashtable)typeof(TrendView).GetField("crossHairTable", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(trend);
                menu.Items[1].PerformClick();
                Mouse(chart, "MouseDown", MouseButtons.Left, x1, y1);
                Mouse(chart, "MouseUp", MouseButtons.Left, x1, y1);
                CrossHair ch = (CrossHair)crossHairs.Values.Cast<object>().Single();
                Assert.InRange(ch.CrossHairXValue, DateTime.FromOADate(min), DateTime.FromOADate(max));

                Assert.Equal(ChartSymbolShape.Circle, chart.Model.Series[0].Style.Symbol.Shape);
                ts.Items[11].PerformClick();
                Assert.False(trend.ETTrendView.IsDisplayPointMarkers);
                Assert.Equal(ChartSymbolShape.None, chart.Model.Series[0].Style.Symbol.Shape);
            }
            finally
            {
                if (trend != null) { trend.IsDirty = false; trend.Dispose(); }
                tree.Dispose();
            }
        }

        /// <summary>
        /// Runs the action and answers each message box it shows with the button; returns the
        /// captions shown.
        /// </summary>
        static System.Collections.Generic.List<string> Answering(DialogResult answer, Action action)
        {
            System.Collections.Generic.List<string> shown = new System.Collections.Generic.List<string>();
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                        if (f.GetType().Name == "MessageBoxForm") { shown.Add(f.Text); f.DialogResult = answer; }
                };
                timer.Start();
                action();
            }
            return shown;
        }

        static void Drop(System.Windows.Forms.TreeView tv, System.Windows.Forms.TreeNode node, System.Windows.Forms.TreeNode onto)
        {
            Point p = tv.PointToScreen(new Point(onto.Bounds.X + 4, onto.Bounds.Y + onto.Bounds.Height / 2));
            typeof(Control).GetMethod("OnDragDrop", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tv,
                new object[] { new DragEventArgs(new DataObject(node), 0, p.X, p.Y, DragDropEffects.Move, DragDropEffects.Move) });
        }

        /// <summary>
        /// A data source dropped with the mouse lands on the node under the pointer: on the open
        /// trend it is added to it; on a data source tag it is refused and reaches no open view.
        /// </summary>
        [Fact]
        public void DroppedDataSourceReachesOnlyTheTrendUnderThePointer()
        {
            TreeBehindSql.DataXml = "<Datasources><Datasource Name='Substation A'><Tag TAGID='11' Name='P_FEEDER1' Type='D' ForecastType='Real'>"
                + "<Data Date='" + At(DateTime.UtcNow.AddHours(-1)) + "' Value='10' /></Tag></Datasource></Datasources>";
            TreeBehindSql tree = new TreeBehindSql();
            TrendView trend = null;
            try
            {
                tree.Show();
                System.Windows.Forms.TreeView tv = tree.Tree;
                tv.SelectedNode = tv.Nodes[0];
                tree.NewTrend();
                tv.SelectedNode.EndEdit(false);
                System.Windows.Forms.TreeNode trendNode = tv.SelectedNode;
                tree.Open();
                trend = (TrendView)tree.OpenTrends.Values.Cast<object>().Single();
                tv.ExpandAll();
                System.Windows.Forms.TreeNode source = Find(tv.Nodes, "Substation A");

                Drop(tv, source, source.Nodes[0]);
                Assert.Equal(0, trend.ETTrendView.TrendsOptions.Count);

                Drop(tv, source, trendNode);
                Assert.Equal("Substation A", trendNode.Nodes.Cast<System.Windows.Forms.TreeNode>().Single().Text);
                Assert.True(trend.ETTrendView.TrendsOptions.Contains("Substation A-Q_FEEDER1"));
            }
            finally
            {
                if (trend != null) { trend.IsDirty = false; trend.Dispose(); }
                tree.Dispose();
            }
        }

        /// <summary>
        /// A new trend, then the tree scrolled so that another node is the first one shown:
        /// closing still asks to save the trends.
        /// </summary>
        [Fact]
        public void ClosingAfterScrollingAsksToSaveTheChangedTrends()
        {
            TreeBehindSql tree = new TreeBehindSql();
            try
            {
                tree.Show();
                System.Windows.Forms.TreeView tv = tree.Tree;
                tv.SelectedNode = tv.Nodes[0];
                tree.NewTrend();
                tv.SelectedNode.EndEdit(false);
                tv.ExpandAll();
                tree.Height = 120;
                tv.TopNode = Find(tv.Nodes, "Q_FEEDER1");
                Assert.NotSame(tv.Nodes[0], tv.TopNode);
                Assert.Contains("Trends have changed", Answering(DialogResult.No, tree.Close));
            }
            finally
            {
                tree.Dispose();
            }
        }

        static object Call(TrendView t, string name) { return typeof(TrendView).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(t, null); }

        static PropertyGrid GridOn(PlotOptions dlg, string page)
        {
            TabPage tab = ((TabControl)dlg.Controls[0]).TabPages.Cast<TabPage>().Single(p => p.Text == page);
            return tab.Controls.OfType<PropertyGrid>().Single();
        }

        static void Edit(PropertyGrid pg, string property, object value)
        {
            System.ComponentModel.TypeDescriptor.GetProperties(pg.SelectedObject)[property].SetValue(pg.SelectedObject, value);
        }

        /// <summary>
        /// Plot Options as DoPlotOption opens it (not modally here): edits on its axis, trend and
        /// grid pages and OK are applied to the chart by SetupChartOptions.
        /// </summary>
        [Fact]
        public void PlotOptionsOkAppliesAxisTrendAndGridOptionsToTheChart()
        {
            DateTime now = DateTime.UtcNow;
            TreeBehindSql.DataXml = "<Datasources><Datasource Name='Substation A'><Tag TAGID='12' Name='Q_FEEDER1' Type='D' ForecastType='Real'>"
                + "<Data Date='" + At(now.AddHours(-3)) + "' Value='10' /><Data Date='" + At(now.AddHours(-1)) + "' Value='20' /></Tag></Datasource></Datasources>";
            TreeBehindSql tree = new TreeBehindSql();
            TrendView trend = null;
            PlotOptions dlg = null;
            try
            {
                trend = OpenTrend(tree);
                ChartControl chart = trend.LordelinChart;
                ChartSeries series = chart.Model.Series[0];
                Call(trend, "UpdateTrendViewToPlotOptions");
                dlg = new PlotOptions(trend, trend.ETTrendView.YAxisCollection);
                dlg.Show();

                dlg.ShowPage(PlotOptions.PlotOptionPages.AxisPage);
                PropertyGrid axes = GridOn(dlg, "Axes");
                Assert.Same(trend.ETTrendView.AxesOptions, axes.SelectedObject);
                Edit(axes, "XAxisColor", Color.Red);
                Edit(axes, "YAxisTickAuto", false);
                Edit(axes, "YAxisTickStepByText", "7");

                dlg.ShowPage(PlotOptions.PlotOptionPages.TrendPage);
                dlg.ShowSeriesNameNode(series.Tag.ToString());
                PropertyGrid trends = GridOn(dlg, "Trends");
                Assert.NotNull(trends.SelectedObject);
                Edit(trends, "TrendColor", Color.FromArgb(255, 1, 2, 3));
                Edit(trends, "TrendLineWidth", 4f);

                dlg.ShowPage(PlotOptions.PlotOptionPages.GridPage);
                PropertyGrid grid = GridOn(dlg, "Grid");
                Edit(grid, "Display", false);
                Edit(grid, "MajorGridColor", Color.Blue);

                dlg.Controls.OfType<Panel>().Single().Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
                Assert.Equal(DialogResult.OK, dlg.DialogResult);
                Call(trend, "SetupChartOptions");

                Assert.Equal(Color.Red.ToArgb(), chart.PrimaryXAxis.ForeColor.ToArgb());
                Assert.Equal(7, chart.PrimaryYAxis.SmallTicksPerInterval);
                Assert.Equal(Color.FromArgb(255, 1, 2, 3).ToArgb(), series.Style.Interior.BackColor.ToArgb());
                Assert.Equal(4f, series.Style.Border.Width);
                Assert.False(chart.PrimaryXAxis.DrawGrid);
                Assert.False(chart.PrimaryYAxis.DrawGrid);
                Assert.Equal(Color.Blue.ToArgb(), chart.PrimaryXAxis.GridLineType.ForeColor.ToArgb());
            }
            finally
            {
                if (dlg != null) dlg.Dispose();
                if (trend != null) { trend.IsDirty = false; trend.Dispose(); }
                tree.Dispose();
            }
        }

        /// <summary>
        /// Print preview's document draws the chart, scaled, inside the page margins.
        /// </summary>
        [Fact]
        public void PrintPreviewDocumentDrawsTheChartOnAPage()
        {
            DateTime now = DateTime.UtcNow;
            TreeBehindSql.DataXml = "<Datasources><Datasource Name='Substation A'><Tag TAGID='11' Name='P_FEEDER1' Type='D' ForecastType='Real'>"
                + "<Data Date='" + At(now.AddHours(-3)) + "' Value='10' /><Data Date='" + At(now.AddHours(-1)) + "' Value='20' /></Tag></Datasource></Datasources>";
            TreeBehindSql tree = new TreeBehindSql();
            TrendView trend = null;
            try
            {
                trend = OpenTrend(tree);
                using (System.Drawing.Printing.PrintDocument doc = (System.Drawing.Printing.PrintDocument)Call(trend, "CreatePrintDocument"))
                {
                    // No printer here for a preview controller, so the page is raised as the
                    // controller would, onto a page-sized bitmap.
                    Bitmap page = new Bitmap(1100, 850);
                    using (Graphics g = Graphics.FromImage(page))
                    {
                        g.Clear(Color.White);
                        System.Drawing.Printing.PrintPageEventArgs pe = new System.Drawing.Printing.PrintPageEventArgs(g,
                            new Rectangle(100, 100, 900, 650), new Rectangle(0, 0, 1100, 850), doc.DefaultPageSettings);
                        typeof(System.Drawing.Printing.PrintDocument).GetMethod("OnPrintPage", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(doc, new object[] { pe });
                        Assert.False(pe.HasMorePages);
                    }
                    bool drawn = false;
                    for (int x = 0; x < page.Width; x += 4)
                        for (int y = 0; y < page.Height; y += 4)
                            if (page.GetPixel(x, y).ToArgb() != Color.White.ToArgb())
                            {
                                drawn = true;
                                Assert.InRange(x, 100, 1000);
                                Assert.InRange(y, 100, 750);
                            }
                    Assert.True(drawn);
                    page.Dispose();
                }
            }
            finally
            {
                if (trend != null) { trend.IsDirty = false; trend.Dispose(); }
                tree.Dispose();
            }
        }
}
}

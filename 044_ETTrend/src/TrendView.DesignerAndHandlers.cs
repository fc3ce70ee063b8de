using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Chart;

namespace ETTrend
{
    /// <summary>
    /// The designer part of TrendView (controls, timers) and its mouse, keyboard, menu and
    /// cross-hair handlers.
    /// </summary>
    public partial class TrendView : System.Windows.Forms.Form
    {
        /// <summary>
        /// Next colour of ColorSequence given to a new trend.
        /// </summary>
        int ColorCycle;

        static readonly Color[] ColorSequence =
        {
            Color.Blue, Color.Red, Color.Green, Color.DarkOrange, Color.Purple,
            Color.Brown, Color.Teal, Color.Magenta, Color.Olive, Color.Navy,
            Color.Maroon, Color.DarkCyan, Color.Goldenrod, Color.SlateBlue, Color.DeepPink,
            Color.ForestGreen, Color.Chocolate, Color.SteelBlue, Color.DarkViolet, Color.Gray
        };

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lordelinChart = new ChartControl();
            this.gridControl1 = new TrendGrid();
            this.colorDialog1 = new ColorDialog();
            this.fontDialog1 = new FontDialog();
            this.multiAxisOption = new CheckBox();
            this.printDialog1 = new PrintDialog();
            this.printPreviewDialog1 = new PrintPreviewDialog();
            this.timer1 = new Timer(this.components);
            this.timerMinute = new Timer(this.components);
            this.timerCurrentDateTimeTrend = new Timer(this.components);
            this.timerMouseClicks = new Timer(this.components);
            this.textBox1 = new TextBox();
            this.dateLabel = new Label();
            this.toolStrip1 = new ToolStrip();
            this.tsAutoScrollButton = new ToolStripButton();
            this.tsNormalizeButton = new ToolStripButton();
            this.tsRefreshDataButton = new ToolStripButton();
            this.tsMultiAxes = new ToolStripButton();
            this.toolStripLabel1 = new ToolStripLabel();
            this.tsPreviousButton1 = new ToolStripButton();
            this.toolStripLabel2 = new ToolStripLabel();
            this.tsNextButton = new ToolStripButton();
            this.toolStripLabel3 = new ToolStripLabel();
            this.tsShowCurrentDateTimeTrend = new ToolStripButton();
            this.toolStripLabel4 = new ToolStripLabel();
            this.tsDataModeComboBox = new ToolStripComboBox();
            this.dateTimePickerAdv1 = new Syncfusion.Windows.Forms.Tools.DateTimePickerAdv();
            this.barItem1 = new Syncfusion.Windows.Forms.Tools.XPMenus.BarItem();
            this.barItem2 = new Syncfusion.Windows.Forms.Tools.XPMenus.BarItem();
            this.barItem3 = new Syncfusion.Windows.Forms.Tools.XPMenus.BarItem();
            this.commandBarController1 = new Syncfusion.Windows.Forms.Tools.CommandBarController(this.components);
            this.buttonAdv1 = new Syncfusion.Windows.Forms.ButtonAdv();
            this.buttonAdv2 = new Syncfusion.Windows.Forms.ButtonAdv();
            this.SuspendLayout();
            // 
            // lordelinChart
            // 
            this.lordelinChart.Dock = DockStyle.Fill;
            this.lordelinChart.Name = "lordelinChart";
            this.lordelinChart.AllowDrop = true;
            this.lordelinChart.SizeChanged += new EventHandler(this.lordelinChart_SizeChanged);
            // 
            // gridControl1
            // 
            this.gridControl1.Dock = DockStyle.Bottom;
            this.gridControl1.Height = 180;
            this.gridControl1.Visible = false;
            this.gridControl1.Name = "gridControl1";
            // 
            // multiAxisOption
            // 
            this.multiAxisOption.Text = "Multiple Axes";
            this.multiAxisOption.Visible = false;
            // 
            // toolStrip1: the forecasting / navigation toolbar; the date picker is inserted at 8.
            // 
            this.tsAutoScrollButton.CheckOnClick = true;
            this.tsAutoScrollButton.ToolTipText = "Auto Scroll";
            this.tsNormalizeButton.ToolTipText = "Normalize";
            this.tsRefreshDataButton.ToolTipText = "Refresh Data";
            this.tsMultiAxes.ToolTipText = "Multiple Axes";
            this.tsMultiAxes.Click += new EventHandler(this.tsMultiAxes_Click);
            this.toolStripLabel1.Text = " ";
            this.tsPreviousButton1.ToolTipText = "Previous";
            this.tsPreviousButton1.Click += new EventHandler(this.PreviousButton_Click);
            this.toolStripLabel2.Text = " ";
            this.tsNextButton.ToolTipText = "Next";
            this.tsNextButton.Click += new EventHandler(this.NextButton_Click);
            this.toolStripLabel3.Text = " ";
            this.tsShowCurrentDateTimeTrend.ToolTipText = "Show Current Date Time";
            this.tsShowCurrentDateTimeTrend.Click += new EventHandler(this.tsShowCurrentDateTimeTrend_Click);
            this.toolStripLabel4.Text = "Data Model:";
            this.tsDataModeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.tsDataModeComboBox.Items.AddRange(new object[] { "Minute", "Hourly", "Daily", "Weekly", "Monthly", "Yearly" });
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
                this.tsAutoScrollButton, this.tsNormalizeButton, this.tsRefreshDataButton, this.tsMultiAxes,
                this.toolStripLabel1, this.tsPreviousButton1, this.toolStripLabel2, this.tsNextButton,
                this.toolStripLabel3, this.tsShowCurrentDateTimeTrend, this.toolStripLabel4, this.tsDataModeComboBox });
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Dock = DockStyle.None;
            this.ts.Dock = DockStyle.None;
            // 
            // buttonAdv1 / buttonAdv2: previous / next
            // 
            this.buttonAdv1.Text = "<";
            this.buttonAdv1.Click += new EventHandler(this.buttonAdv1_Click);
            this.buttonAdv2.Text = ">";
            this.buttonAdv2.Click += new EventHandler(this.buttonAdv2_Click);
            this.dateTimePickerAdv1.ValueChanged += new EventHandler(this.dateTimePickerAdv1_ValueChanged);
            this.commandBarStandard.Wrapping += new Syncfusion.Windows.Forms.Tools.CommandBarWrappingEventHandler(this.commandBarStandard_Wrapping);
            // 
            // timers
            // 
            this.timer1.Interval = 3600000;
            this.timerMinute.Interval = 1000;
            // 
            // TrendView
            // 
            this.ClientSize = new Size(900, 560);
            this.Controls.Add(this.lordelinChart);
            this.Controls.Add(this.gridControl1);
            this.Name = "TrendView";
            this.Text = "Trend";
            this.KeyPreview = true;
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Escape leaves zoom and cross-hair mode; Delete removes the selected cross-hair.
        /// </summary>
        private void TrendView_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                thisTrendMode = TrendMode.Default;
                zooming = false;
                zoomInStripButton.CheckState = CheckState.Unchecked;
                lordelinChart.Cursor = Cursors.Default;
                lordelinChart.Invalidate();
            }
            else if (e.KeyCode == Keys.Delete && selectedCrossHairKey >= 0 && crossHairTable.ContainsKey(selectedCrossHairKey))
            {
                crossHairTable.Remove(selectedCrossHairKey);
                selectedCrossHairKey = -1;
                isDirty = true;
                lordelinChart.Invalidate();
            }
        }

        private void lordelinChart_KeyDown(object sender, KeyEventArgs e)
        {
            TrendView_KeyDown(sender, e);
        }

        private void lordelinChart_KeyUp(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Hovering over a point selects its series; in cross-hair mode the hair lines follow the
        /// mouse; in zoom mode the zoom rectangle follows it.
        /// </summary>
        private void lordelinChart_ChartRegionMouseMove(object sender, ChartRegionMouseEventArgs e)
        {
            if (e.Region.IsChartPoint && e.Region.SeriesIndex < lordelinChart.Model.Series.Count)
            {
                selectedSeriesIndex = e.Region.SeriesIndex;
                hoveredOverSeries = lordelinChart.Model.Series[e.Region.SeriesIndex];
                DoHoveredOverSeries();
            }
            if (thisTrendMode == TrendMode.CrossHair)
            {
                verticalXPosition = e.Point.X;
                horizontalYPosition = e.Point.Y;
                Rectangle plot = lordelinChart.ChartArea.RenderBounds;
                verticalYPosition = plot.Top;
                horizontalXPosition = plot.Left;
                xWidthValue = plot.Width;
                yHeightValue = plot.Height;
                if (m_CrossHairEditing)
                    UpdateCrossHair();
                lordelinChart.Invalidate();
            }
            else if (zooming && mouseDown)
            {
                zoomRectangle = Rectangle.FromLTRB(Math.Min(m_MouseDownPoint.X, e.Point.X), Math.Min(m_MouseDownPoint.Y, e.Point.Y),
                    Math.Max(m_MouseDownPoint.X, e.Point.X), Math.Max(m_MouseDownPoint.Y, e.Point.Y));
                lordelinChart.Invalidate();
            }
        }

        private void lordelinChart_ChartRegionMouseDown(object sender, ChartRegionMouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
                return;
            mouseDown = true;
            m_isMouseUpCalled = false;
            m_MouseDownPoint = e.Point;
            if (thisTrendMode == TrendMode.CrossHair)
            {
                verticalXPosition = e.Point.X;
                horizontalYPosition = e.Point.Y;
                if (!m_CrossHairEditing)
                    AddCrossHair();
                m_CrossHairEditing = false;
                isDirty = true;
                lordelinChart.Invalidate();
            }
        }

        /// <summary>
        /// In zoom mode the dragged rectangle becomes the new X and Y ranges.
        /// </summary>
        private void lordelinChart_ChartRegionMouseUp(object sender, ChartRegionMouseEventArgs e)
        {
            mouseDown = false;
            m_isMouseUpCalled = true;
            if (zooming && zoomRectangle.Width > 2 && zoomRectangle.Height > 2)
            {
                ChartPoint upper = lordelinChart.ChartArea.GetValueByPoint(new Point(zoomRectangle.Left, zoomRectangle.Top));
                ChartPoint lower = lordelinChart.ChartArea.GetValueByPoint(new Point(zoomRectangle.Right, zoomRectangle.Bottom));
                lordelinChart.PrimaryXAxis.DateTimeRange = new ChartDateTimeRange(upper.DateX, lower.DateX,
                    (lower.X - upper.X) / 4 * 24, ChartDateTimeIntervalType.Hours);
                lordelinChart.PrimaryYAxis.Range = new MinMaxInfo(lower.YValues[0], upper.YValues[0], (upper.YValues[0] - lower.YValues[0]) / 5);
                zoomLevel++;
                ((ToolStripButton)ts.Items[5]).Visible = true;
                if (zoomInStripButton.CheckState != CheckState.Checked)
                {
                    zooming = false;
                    thisTrendMode = TrendMode.Default;
                }
            }
            zoomRectangle = Rectangle.Empty;
            lordelinChart.Invalidate();
        }

        private void lordelinChart_MouseDown(object sender, MouseEventArgs e)
        {
            m_MouseDownPoint = e.Location;
            if (e.Button == MouseButtons.Right)
                chartContextMenuStrip.Show(lordelinChart, e.Location);
        }

        private void TrendView_ValueChanged(object sender, Syncfusion.Windows.Forms.Chart.Scrolling.ChartScrollBarValueChangedEventArgs e)
        {
            currentScrollValue = lordelinChart.GetHScrollBar(lordelinChart.PrimaryXAxis).Value;
        }

        private void lordelinChart_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = e.Data.GetDataPresent(typeof(TreeNode)) ? DragDropEffects.Move : DragDropEffects.None;
        }

        /// <summary>
        /// A data source or tag node dropped on the chart is added to this trend in the tree,
        /// which redraws the trend.
        /// </summary>
        private void lordelinChart_DragDrop(object sender, DragEventArgs e)
        {
            TreeNode node = (TreeNode)e.Data.GetData(typeof(TreeNode));
            if (node != null)
            {
                treeView.AddDroppedNode(selectedNode.Text, node);
                isDirty = true;
            }
        }

        /// <summary>
        /// Lets the chart accept nodes dragged from the trend tree.
        /// </summary>
        public void DoDragandDrop(TreeNode node, DragDropEffects effects)
        {
            lordelinChart.AllowDrop = true;
        }

        private void CreateContextMenuItems()
        {
            chartContextMenuStrip.Items.Add("Plot Options...", null, new EventHandler(windowOptionsMenu_Click));
            chartContextMenuStrip.Items.Add("Cross Hair", null, new EventHandler(windowCrossHairMenu_Click));
            chartContextMenuStrip.Items.Add("Zoom In", null, new EventHandler(windowZoomInMenu_Click));
            chartContextMenuStrip.Items.Add("Zoom Out", null, new EventHandler(windowZoomOutMenu_Click));
            chartContextMenuStrip.Items.Add("Show Table", null, new EventHandler(windowGridTableMenu_Click));
            chartContextMenuStrip.Items.Add("Save", null, new EventHandler(windowSaveMenu_Click));
        }

        private void chartContextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Zoom out only makes sense once zoomed in.
            chartContextMenuStrip.Items[3].Enabled = zoomLevel > 0;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            UpdateData();
        }

        /// <summary>
        /// Counts seconds; with auto scroll on, the chart moves on each full AutoScrollSecondValue.
        /// </summary>
        private void timerMinute_Tick(object sender, EventArgs e)
        {
            if (!tsAutoScrollButton.Checked || m_CalendarNavigatorMode || m_arrayModel == null)
                return;
            if (++m_AutoScrollSecondCounter >= m_AutoScrollSecondValue)
            {
                m_AutoScrollSecondCounter = 0;
                AutoScrollChart();
            }
        }

        private void timerMouseClicks_Tick(object sender, EventArgs e)
        {
            timerMouseClicks.Stop();
        }

        private void tsDataModeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tsDataModeComboBox.SelectedIndex < 0)
                return;
            dataModel = (DataModel)(tsDataModeComboBox.SelectedIndex + 1);
            isDirty = true;
            SetTimerTickValue();
            ResetChart();
            GetandDrawTodaysDataPoints();
            SetDataModel();
        }

        /// <summary>
        /// Shows the current data model in the combo box without raising its change handler.
        /// </summary>
        private void DataModelComboBox()
        {
            tsDataModeComboBox.SelectedIndexChanged -= new EventHandler(tsDataModeComboBox_SelectedIndexChanged);
            tsDataModeComboBox.SelectedIndex = ((int)dataModel) - 1;
            tsDataModeComboBox.SelectedIndexChanged += new EventHandler(tsDataModeComboBox_SelectedIndexChanged);
        }

        /// <summary>
        /// Replaces the plotted data by dataPoints (data source name to its data XML) and draws it.
        /// </summary>
        public void SetandDrawTrend(string trendName, Hashtable dataPoints)
        {
            lordelinChart.Text = trendName;
            this.Text = trendName;
            oneWeekDataPoints = (dataPoints == null) ? new Hashtable() : (Hashtable)dataPoints.Clone();
            AddSeriesToTrendsOption(selectedNode);
            ResetChart();
            GetandDrawTodaysDataPoints();
            SetDataModel();
        }

        /// <summary>
        /// Applies the trend's axis, grid and per-trend options to the chart.
        /// </summary>
        private void SetupChartOptions()
        {
            SetupXAxisPrimaryChartOptions();
            SetupYAxisPrimaryChartOptions();
            foreach (ChartSeries series in lordelinChart.Model.Series)
            {
                TrendsOptions options = GetTrendsOptions(series.Name);
                if (options != null)
                {
                    series.Style.Interior = new Syncfusion.Drawing.BrushInfo(options.TrendColor);
                    series.Style.Border.DashStyle = options.TrendGridStyle;
                    series.Style.Border.Width = options.TrendLineWidth;
                }
                series.Style.Symbol.Shape = m_DisplayPointMarkers ? ChartSymbolShape.Circle : ChartSymbolShape.None;
                SetChartType(series);
            }
            bool showGrid = trendView.GridsOptions.Display;
            lordelinChart.PrimaryXAxis.DrawGrid = showGrid;
            lordelinChart.PrimaryYAxis.DrawGrid = showGrid;
            lordelinChart.BackColor = trendView.GridsOptions.BackgroundColor;
            lordelinChart.Invalidate();
        }

        /// <summary>
        /// Options of a series: its name without the Rev/Real/Live suffix is the key.
        /// </summary>
        private TrendsOptions GetTrendsOptions(string seriesName)
        {
            string key = seriesName;
            foreach (string suffix in new string[] { "-__Rev", "-__Real", "-__Live" })
            {
                int i = key.LastIndexOf(suffix);
                if (i > 0)
                    key = key.Substring(0, i);
            }
            return trendView.TrendsOptions[key] as TrendsOptions;
        }

        public float GetCurrentLineWidth(int seriesIndex)
        {
            if (seriesIndex < 0 || seriesIndex >= lordelinChart.Model.Series.Count)
                return 1;
            TrendsOptions options = GetTrendsOptions(lordelinChart.Model.Series[seriesIndex].Name);
            return (options == null || options.TrendLineWidth <= 0) ? 1 : options.TrendLineWidth;
        }

        /// <summary>
        /// The point of the series nearest in X to the given pixel, or Point.Empty when it has no
        /// points.
        /// </summary>
        private Point GetClosestChartXPoint(int x, int seriesIndex)
        {
            if (seriesIndex < 0 || seriesIndex >= lordelinChart.Model.Series.Count)
                return Point.Empty;
            ChartSeries series = lordelinChart.Model.Series[seriesIndex];
            Point best = Point.Empty;
            int bestDistance = int.MaxValue;
            for (int i = 0; i < series.Points.Count; i++)
            {
                ChartPoint point = series.Points[i];
                int px = (int)lordelinChart.PrimaryXAxis.GetCoordinateFromValue(point.X);
                int distance = Math.Abs(px - x);
                if (distance < bestDistance)
                {
                    bestDistance = distance;
                    ChartAxis yAxis = series.YAxis ?? lordelinChart.PrimaryYAxis;
                    best = new Point(px, (int)yAxis.GetCoordinateFromValue(point.YValues[0]));
                }
            }
            return best;
        }

        /// <summary>
        /// Places the saved hair lines at a cross-hair's value; false when the value lies outside
        /// the shown ranges.
        /// </summary>
        private bool CalculateCrossHairSavedValues(ChartPoint point, int seriesIndex)
        {
            if (point == null)
                return false;
            MinMaxInfo x = lordelinChart.PrimaryXAxis.Range;
            if (point.X < x.Min || point.X > x.Max)
                return false;
            Point pixel = lordelinChart.ChartArea.GetPointByValue(point);
            Rectangle plot = lordelinChart.ChartArea.RenderBounds;
            if (pixel.Y < plot.Top || pixel.Y > plot.Bottom)
                return false;
            savedVerticalXPosition = pixel.X;
            savedVerticalYPosition = plot.Top;
            savedHorizontalXPosition = plot.Left;
            savedHorizontalYPosition = pixel.Y;
            xWidthValue = plot.Width;
            yHeightValue = plot.Height;
            savedChartAreaPoint = point.DateX.ToString("g") + "  " + point.YValues[0].ToString("G6");
            return true;
        }

        /// <summary>
        /// Marks the cross-hair under the point as selected and the others as not.
        /// </summary>
        private void CheckCrossHairLines(Point point)
        {
            foreach (int key in crossHairTable.Keys)
            {
                CrossHair ch = (CrossHair)crossHairTable[key];
                ch.Selected = CalculateCrossHairSavedValues(ch.CrossHairChartPoint, ch.SelectedSeriesIndex)
                    && Math.Abs(savedVerticalXPosition - point.X) <= 3;
                if (ch.Selected)
                    selectedCrossHairKey = key;
            }
        }

        /// <summary>
        /// The extra Y axis already holding the title, or null.
        /// </summary>
        private ChartAxis GetAddedYAxis(string title)
        {
            for (int i = 0; i < lordelinChart.Axes.Count; i++)
            {
                ChartAxis axis = lordelinChart.Axes[i];
                if (axis != lordelinChart.PrimaryYAxis && axis.Orientation == ChartOrientation.Vertical && axis.Title == title)
                    return axis;
            }
            return null;
        }

        /// <summary>
        /// Widens the axis range to hold all points of the series.
        /// </summary>
        private void UpdateYAxisRange(ref ChartAxis yAxis, ChartSeries chartSeries)
        {
            double min = yAxis.Range.Min, max = yAxis.Range.Max;
            for (int i = 0; i < chartSeries.Points.Count; i++)
            {
                double y = chartSeries.Points[i].YValues[0];
                min = Math.Min(min, y);
                max = Math.Max(max, y);
            }
            yAxis.Range = new MinMaxInfo(min, max, (max - min) / 5);
        }

        public void SaveMeterTrend()
        {
            trendView.SaveTrend(selectedNode.Text, (int)dataModel, isMultiAxesOn, m_DisplayPointMarkers);
            isDirty = false;
        }

        public void StartTimer1()
        {
            timer1.Start();
        }

        public void StopTimer1()
        {
            timer1.Stop();
        }

        public void DeleteTrendLabel(string labelText)
        {
            for (int i = labelArrays.Count - 1; i >= 0; i--)
            {
                TrendLabel label = (TrendLabel)labelArrays[i];
                if (label.TrendName == labelText || label.LabelText == labelText)
                {
                    labelArrays.RemoveAt(i);
                    label.Dispose();
                }
            }
        }

        public void DeleteTrendLabels(TreeNode node)
        {
            foreach (TreeNode child in node.Nodes)
                DeleteTrendLabel(child.Text);
        }

        #region toolbar and menu commands

        private void windowPointerMenu_Click(object sender, EventArgs e)
        {
            thisTrendMode = TrendMode.Default;
            zooming = false;
            zoomInStripButton.CheckState = CheckState.Unchecked;
            lordelinChart.Cursor = Cursors.Default;
        }

        private void windowSaveMenu_Click(object sender, EventArgs e)
        {
            SaveMeterTrend();
        }

        private PrintDocument CreatePrintDocument()
        {
            PrintDocument document = new PrintDocument();
            document.DefaultPageSettings.Landscape = true;
            document.PrintPage += delegate (object s, PrintPageEventArgs pe)
            {
                using (Bitmap bmp = new Bitmap(lordelinChart.Width, lordelinChart.Height))
                {
                    lordelinChart.DrawToBitmap(bmp, new Rectangle(0, 0, bmp.Width, bmp.Height));
                    Rectangle r = pe.MarginBounds;
                    float scale = Math.Min((float)r.Width / bmp.Width, (float)r.Height / bmp.Height);
                    pe.Graphics.DrawImage(bmp, r.Left, r.Top, bmp.Width * scale, bmp.Height * scale);
                }
            };
            return document;
        }

        private void windowPrintPreviewMenu_Click(object sender, EventArgs e)
        {
            printPreviewDialog1.Document = CreatePrintDocument();
            printPreviewDialog1.ShowDialog(this);
        }

        private void windowPrintMenu_Click(object sender, EventArgs e)
        {
            printDialog1.Document = CreatePrintDocument();
            if (printDialog1.ShowDialog(this) == DialogResult.OK)
                printDialog1.Document.Print();
        }

        private void windowZoomInMenu_Click(object sender, EventArgs e)
        {
            zooming = true;
            thisTrendMode = TrendMode.ZoomIn;
            lordelinChart.Cursor = Cursors.Cross;
        }

        /// <summary>
        /// Back to the full period of the data model.
        /// </summary>
        private void windowZoomOutMenu_Click(object sender, EventArgs e)
        {
            zoomLevel = 0;
            zooming = false;
            thisTrendMode = TrendMode.Default;
            zoomInStripButton.CheckState = CheckState.Unchecked;
            ((ToolStripButton)ts.Items[5]).Visible = false;
            lordelinChart.PrimaryYAxis.RangeType = ChartAxisRangeType.Auto;
            SetDataModel();
            DrawTrend();
            lordelinChart.Invalidate();
        }

        private void windowGridMenu_Click(object sender, EventArgs e)
        {
            gridStripButton.Checked = !gridStripButton.Checked;
            trendView.GridsOptions.Display = gridStripButton.Checked;
            lordelinChart.PrimaryXAxis.DrawGrid = gridStripButton.Checked;
            lordelinChart.PrimaryYAxis.DrawGrid = gridStripButton.Checked;
            isDirty = true;
            lordelinChart.Invalidate();
        }

        private void windowLegendMenu_Click(object sender, EventArgs e)
        {
            lordelinChart.Legend.Visible = !lordelinChart.Legend.Visible;
            lordelinChart.Invalidate();
        }

        /// <summary>
        /// Shows or hides the table of the plotted values below the chart.
        /// </summary>
        private void windowGridTableMenu_Click(object sender, EventArgs e)
        {
            gridControl1.Visible = !gridControl1.Visible;
            ((ToolStripButton)ts.Items[8]).Checked = gridControl1.Visible;
            if (gridControl1.Visible)
                gridControl1.FillDataGrid(lordelinChart, totalDataPointsPerGraph);
        }

        private void windowCrossHairMenu_Click(object sender, EventArgs e)
        {
            DoHairLineAttachment();
        }

        private void windowOptionsMenu_Click(object sender, EventArgs e)
        {
            DoPlotOption(false);
        }

        private void DisplayPointMarkers(object sender, EventArgs e)
        {
            m_DisplayPointMarkers = !m_DisplayPointMarkers;
            displayPointMarkersStripButton.CheckState = m_DisplayPointMarkers ? CheckState.Checked : CheckState.Unchecked;
            trendView.IsDisplayPointMarkers = m_DisplayPointMarkers;
            isDirty = true;
            ResetChart();
            GetandDrawTodaysDataPoints();
        }

        /// <summary>
        /// Shows the value difference between the first two cross-hairs.
        /// </summary>
        private void windowValueDiffMenu_Click(object sender, EventArgs e)
        {
            ArrayList points = new ArrayList();
            foreach (CrossHair ch in crossHairTable.Values)
                points.Add(ch.CrossHairChartPoint);
            if (points.Count < 2)
                return;
            ChartPoint a = (ChartPoint)points[0], b = (ChartPoint)points[1];
            MessageBox.Show(string.Format("Time: {0}\nValue: {1:G6}", b.DateX - a.DateX, b.YValues[0] - a.YValues[0]), "Value Differences");
        }

        #endregion
    }
}

/*
 * Shows a Syncfusion chart in a fixed-size dialog, in one of two layouts chosen once at
 * construction. The growth layout starts with a single empty series plotted by year; the hourly
 * layout comes preloaded with three fixed 24-point series labelled by hour. The constructors store
 * the profile name and the mode flag, then call InitializeComponent, which builds the chart the
 * flag selects and places it on the form. PlotPattern later refills the first series of that chart
 * from a list of year factors, rebuilding the X-axis labels and range to match the list length,
 * and hides the chart when the list is empty. Every method after construction assumes the chart
 * control exists and has at least one series.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ObveRio;
using Syncfusion.Drawing;
using Syncfusion.Windows.Forms.Chart;

namespace ZalsaZo {
    /// <summary>
    /// Form that plots a load profile or a growth profile.
    /// </summary>
    public partial class PlotChart : Form {
        /// <summary>
        /// Created by InitializeGrowChart or InitializeNormalChart during InitializeComponent and
        /// null before that, so PlotPattern must not run until construction has finished. Its
        /// Series[0] is the series PlotPattern overwrites.
        /// </summary>
        private ChartControl m_chartControl;

        // Growth chart
        private readonly string m_profileName;
        /// <summary>
        /// Read only in InitializeComponent to pick the chart layout, so its value after
        /// construction has no effect on the chart already built.
        /// </summary>
        private readonly bool m_bGrowthChart;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private Container components = null;

        /// <summary>
        /// Constructor for growth profile
        /// </summary>
        /// <param name="growthName"></param>
        /// <param name="bGrowth"></param>
        public PlotChart(string growthName, bool bGrowth) {
            // Both fields are set before InitializeComponent because it reads m_bGrowthChart to
            // choose the layout; with the order reversed the flag would still be false and the
            // hourly chart would always be built. Passing false here gives the same result as the
            // one-argument constructor.
            m_profileName = growthName;
            m_bGrowthChart = bGrowth;

            InitializeComponent();
        }

        /// <summary>
        /// Builds the hourly chart with its three preset series; the profile name given here
        /// becomes the chart control's Text in InitializeNormalChart.
        /// </summary>
        public PlotChart(string profileName) {
            m_profileName = profileName;
            m_bGrowthChart = false;


            InitializeComponent();
        }

        /// <summary>
        /// Plot growth chart
        /// </summary>
        /// <param name="list"></param>
        public void PlotPattern(List<CYearFactor> list) {
            // Clear old points
            ChartSeries series = m_chartControl.Series[0];
            // Old points are removed before the list is read, so a null list throws only after the
            // series has already been emptied. Series[0] is the Growth series in the growth layout
            // and the % PF series in the hourly layout, where the other two series are left as
            // they were.
            series.Points.Clear();

            // An empty list takes the else branch: the series stays empty and the whole control is
            // hidden, so no bare axes are shown.
            if (list.Count > 0) {
                // Populate X-Axis
                m_chartControl.PrimaryXAxis.Labels.Clear();
                // Adds one custom label per list entry, placed at the entry's index and showing
                // that index as its text. These replace the labels from the previous call, or the
                // hour labels of the hourly layout. With three entries the labels read 0, 1 and 2.
                for (int i = 0; i < list.Count; i++) {
                    var xAxisLabel = new ChartAxisLabel {
                        CustomText = i.ToString(),
                        DoubleValue = i,
                        LogBase = 2,
                        ValueType = ChartValueType.Custom
                    };

                    m_chartControl.PrimaryXAxis.Labels.Add(xAxisLabel);
                }

                // The range starts one below the first index and ends one past the last, leaving a
                // unit of space on each side. Example: a list of 5 entries gives points at 0 to 4
                // and a range from -1 to 5 with interval 1. Both layouts set the range type to
                // Set, so this fixed range is what the axis uses.
                m_chartControl.PrimaryXAxis.Range = new MinMaxInfo(-1, list.Count, 1);

                // Show chart
                m_chartControl.Visible = true;

                // Add points
                for (int i = 0; i < list.Count; i++) {
                    // The X value of each point is its list position, not anything stored in the
                    // entry, so the list must already be in year order for the plot to read left
                    // to right.
                    float factor = list[i].m_dbFactor;
                    series.Points.Add(i, factor);
                }
                // Forces an immediate repaint with the new points and labels. Visibility was
                // restored just above, which matters when an earlier call with an empty list hid
                // the control.
                m_chartControl.Refresh();
            }
            else {
                // Hiding leaves the earlier X-axis labels and range in place; the next non-empty
                // call rebuilds both before making the control visible again.
                m_chartControl.Visible = false;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // The component container is released only when called with disposing true. The base
            // Form disposal then disposes child controls, which includes the chart added in
            // InitializeComponent.
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Widens the float to double, rounds it to the given number of decimal places and formats
        /// the result with the current culture. Math.Round sends midpoints to the even digit by
        /// default, so 2.5 with precision 0 gives 2, while 2.4567 with precision 2 gives 2.46.
        /// Widening may add a tiny binary error, which rounding to a few places removes. A
        /// precision outside 0 to 15 throws ArgumentOutOfRangeException.
        /// </summary>
        private string FormatFloat(float value, int precision) {
            double v = Math.Round(value, precision);
            return v.ToString();
        }

        /// <summary>
        /// Builds the layout used when the growth flag is true: one series named Growth with no
        /// points, so the chart stays empty until PlotPattern fills it. Tick labels are drawn in
        /// user mode, the mode both layouts pair with explicitly added ChartAxisLabel entries. The
        /// legend is hidden, the axis titles name year and growth rate in percent, and the same
        /// toolbar items as the hourly layout are attached.
        /// </summary>
        private void InitializeGrowChart() {
            var growthSeries = new ChartSeries();
            growthSeries.Name = "Growth";
            growthSeries.Style.Border.Width = 2;
            growthSeries.Text = string.Empty;

            m_chartControl = new ChartControl();
            m_chartControl.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left | AnchorStyles.Right;
            m_chartControl.Location = new Point(3, 16);
            m_chartControl.Size = new Size(685, 325);
            m_chartControl.TabIndex = 4;
            m_chartControl.Name = "m_chartControl";
            // Being the only series, Growth becomes Series[0], the series PlotPattern clears and
            // refills.
            m_chartControl.Series.Add(growthSeries);
            m_chartControl.ChartArea.BackInterior = new BrushInfo(Color.Transparent);
            m_chartControl.ChartArea.CursorLocation = new Point(0, 0);
            m_chartControl.ChartArea.CursorReDraw = false;
            m_chartControl.IsWindowLess = false;
            m_chartControl.Localize = null;
            m_chartControl.PrimaryXAxis.AutoValueType = true;
            m_chartControl.PrimaryXAxis.DesiredIntervals = 25;
            m_chartControl.PrimaryXAxis.DrawGrid = false;
            m_chartControl.PrimaryXAxis.EdgeLabelsDrawingMode = ChartAxisEdgeLabelsDrawingMode.Shift;
            m_chartControl.PrimaryXAxis.LabelIntersectAction = ChartLabelIntersectAction.MultipleRows;
            // Initial range for the empty chart; PlotPattern replaces it with -1 to the list
            // length on its first non-empty call.
            m_chartControl.PrimaryXAxis.Range = new MinMaxInfo(-1, 24, 1);
            m_chartControl.PrimaryXAxis.RangePaddingType = ChartAxisRangePaddingType.None;
            m_chartControl.PrimaryXAxis.RangeType = ChartAxisRangeType.Set;
            m_chartControl.PrimaryXAxis.TickLabelsDrawingMode = ChartAxisTickLabelDrawingMode.UserMode;
            m_chartControl.PrimaryYAxis.GridLineType.DashStyle = DashStyle.Dot;
            m_chartControl.PrintColorMode = ChartPrintColorMode.CheckPrinter;

            var toolBarSaveItem1 = new ChartToolBarSaveItem();
            var toolBarCopyItem1 = new ChartToolBarCopyItem();
            var toolBarPrintItem1 = new ChartToolBarPrintItem();
            var toolBarPrintPreviewItem1 = new ChartToolBarPrintPreviewItem();
            var toolBarSplitter1 = new ChartToolBarSplitter();
            var toolBarPaletteItem1 = new ChartToolBarPaletteItem();
            var toolBarStyleItem1 = new ChartToolBarStyleItem();
            var toolBarTypeItem1 = new ChartToolBarTypeItem();
            var toolBarSeries3DItem1 = new ChartToolBarSeries3DItem();
            var toolBarShowLegendItem1 = new ChartToolBarShowLegendItem();

            m_chartControl.ToolBar.Items.Add(toolBarSaveItem1);
            m_chartControl.ToolBar.Items.Add(toolBarCopyItem1);
            m_chartControl.ToolBar.Items.Add(toolBarPrintItem1);
            m_chartControl.ToolBar.Items.Add(toolBarPrintPreviewItem1);
            m_chartControl.ToolBar.Items.Add(toolBarSplitter1);
            m_chartControl.ToolBar.Items.Add(toolBarPaletteItem1);
            m_chartControl.ToolBar.Items.Add(toolBarStyleItem1);
            m_chartControl.ToolBar.Items.Add(toolBarTypeItem1);
            m_chartControl.ToolBar.Items.Add(toolBarSeries3DItem1);
            m_chartControl.ToolBar.Items.Add(toolBarShowLegendItem1);

            m_chartControl.BackInterior = new BrushInfo(Color.Transparent);
            m_chartControl.ChartArea.BackInterior = new BrushInfo(Color.White);
            // Margins of 5 on every side, where the hourly layout uses 10, 45, 10, 5.
            m_chartControl.ChartAreaMargins = new ChartMargins(5, 5, 5, 5);
            m_chartControl.ForeColor = System.Drawing.SystemColors.ControlText;

            // Hide legend
            m_chartControl.Series[0].Text = string.Empty;
            m_chartControl.Legends[0].Visible = false;

            m_chartControl.Title.Name = "Default";
            // The default Title object is named and added to the Titles collection, the same
            // closing step the hourly layout takes.
            m_chartControl.Titles.Add(m_chartControl.Title);

            m_chartControl.PrimaryXAxis.Title = "Year";
            m_chartControl.PrimaryYAxis.Title = "Growth Rate(%)";

            // Sets a margin of -10 on each side; the hourly layout leaves Margin at its default.
            m_chartControl.Margin = new Padding(-10);
        }

        /// <summary>
        /// Builds the layout used when the growth flag is false: three series (% PF, % MW and %
        /// Mvar), each with 24 points at X 0 to 23. The hour labels run 00 to 23, the range is -1
        /// to 24, and the legend is docked horizontally at the bottom. All point values are
        /// constants written here, not read from the named profile; only the chart's Text uses
        /// m_profileName.
        /// </summary>
        private void InitializeNormalChart() {
            this.m_chartControl = new ChartControl();
            var series1 = new ChartSeries();
            var series2 = new ChartSeries();
            var series3 = new ChartSeries();

            // 
            // m_chartControl
            // 
            series1.Name = "% PF";
            // The % PF values stay between 85.24 and 99.46, so this series sits near the top of
            // the Y axis, while % MW spans 17 to 100 with its low at hour 4 and its peak at hour
            // 17.
            series1.Points.Add(0d, 88.67);
            series1.Points.Add(1d, 88.67);
            series1.Points.Add(2d, 87.66);
            series1.Points.Add(3d, 86.52);
            series1.Points.Add(4d, 85.24);
            series1.Points.Add(5d, 86.52);
            series1.Points.Add(6d, 87.66);
            series1.Points.Add(7d, 92.29);
            series1.Points.Add(8d, 96.76);
            series1.Points.Add(9d, 98.74);
            series1.Points.Add(10d, 99.16);
            series1.Points.Add(11d, 99.35);
            series1.Points.Add(12d, 99.36);
            series1.Points.Add(13d, 99.32);
            series1.Points.Add(14d, 99.36);
            series1.Points.Add(15d, 99.39);
            series1.Points.Add(16d, 99.43);
            series1.Points.Add(17d, 99.46);
            series1.Points.Add(18d, 99.34);
            series1.Points.Add(19d, 99.05);
            series1.Points.Add(20d, 98.91);
            series1.Points.Add(21d, 98.74);
            series1.Points.Add(22d, 97.89);
            series1.Points.Add(23d, 92.29);
            series1.Style.Border.Width = 2;
            series1.Text = "% PF";
            // Only % PF gets an explicit Line type and a border width of 2; % MW and % Mvar keep
            // the default series type and border.
            series1.Type = ChartSeriesType.Line;
            series2.Name = "% MW";
            series2.Points.Add(0d, 20);
            series2.Points.Add(1d, 20);
            series2.Points.Add(2d, 19);
            series2.Points.Add(3d, 18);
            series2.Points.Add(4d, 17);
            series2.Points.Add(5d, 18);
            series2.Points.Add(6d, 19);
            series2.Points.Add(7d, 25);
            series2.Points.Add(8d, 40);
            series2.Points.Add(9d, 65);
            series2.Points.Add(10d, 80);
            series2.Points.Add(11d, 91);
            series2.Points.Add(12d, 92);
            series2.Points.Add(13d, 89);
            series2.Points.Add(14d, 92);
            series2.Points.Add(15d, 94);
            series2.Points.Add(16d, 97);
            series2.Points.Add(17d, 100);
            series2.Points.Add(18d, 90);
            series2.Points.Add(19d, 75);
            series2.Points.Add(20d, 70);
            series2.Points.Add(21d, 65);
            series2.Points.Add(22d, 50);
            series2.Points.Add(23d, 25);
            series2.Text = "% MW";
            series3.Name = "% Mvar";
            // % Mvar holds the same value, 10.43, at each of the 24 hours, so it draws as a flat
            // line.
            series3.Points.Add(0d, 10.43);
            series3.Points.Add(1d, 10.43);
            series3.Points.Add(2d, 10.43);
            series3.Points.Add(3d, 10.43);
            series3.Points.Add(4d, 10.43);
            series3.Points.Add(5d, 10.43);
            series3.Points.Add(6d, 10.43);
            series3.Points.Add(7d, 10.43);
            series3.Points.Add(8d, 10.43);
            series3.Points.Add(9d, 10.43);
            series3.Points.Add(10d, 10.43);
            series3.Points.Add(11d, 10.43);
            series3.Points.Add(12d, 10.43);
            series3.Points.Add(13d, 10.43);
            series3.Points.Add(14d, 10.43);
            series3.Points.Add(15d, 10.43);
            series3.Points.Add(16d, 10.43);
            series3.Points.Add(17d, 10.43);
            series3.Points.Add(18d, 10.43);
            series3.Points.Add(19d, 10.43);
            series3.Points.Add(20d, 10.43);
            series3.Points.Add(21d, 10.43);
            series3.Points.Add(22d, 10.43);
            series3.Points.Add(23d, 10.43);
            series3.Text = "% Mvar";

            // The order of adding fixes the indexes: % PF is Series[0], so calling PlotPattern on
            // this layout overwrites the % PF points and leaves % MW and % Mvar unchanged.
            this.m_chartControl.Series.Add(series1);
            this.m_chartControl.Series.Add(series2);
            this.m_chartControl.Series.Add(series3);
            this.m_chartControl.Size = new System.Drawing.Size(685, 325);
            this.m_chartControl.TabIndex = 0;
            // This is the only place the profile name reaches the chart; the growth layout never
            // reads m_profileName.
            this.m_chartControl.Text = m_profileName;
            this.m_chartControl.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left | AnchorStyles.Right;
            this.m_chartControl.ChartArea.BackInterior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Transparent);
            this.m_chartControl.ChartArea.CursorLocation = new System.Drawing.Point(0, 0);
            this.m_chartControl.ChartArea.CursorReDraw = false;
            this.m_chartControl.IsWindowLess = false;
            this.m_chartControl.Legend.Location = new System.Drawing.Point(148, 75);
            this.m_chartControl.Legend.Padding = new System.Windows.Forms.Padding(0);
            this.m_chartControl.Legend.Size = new System.Drawing.Size(203, 22);
            this.m_chartControl.Legend.DockingFree = true;
            this.m_chartControl.Legend.FloatingAutoSize = false;
            this.m_chartControl.Legend.ItemsSize = new System.Drawing.Size(18, 18);
            this.m_chartControl.Legend.Location = new System.Drawing.Point(20, 20);
            this.m_chartControl.Legend.Margin = new System.Windows.Forms.Padding(0);
            this.m_chartControl.Legend.OnlyColumnsForFloating = false;
            this.m_chartControl.Legend.Orientation = ChartOrientation.Horizontal;
            this.m_chartControl.Legend.Position = ChartDock.Bottom;
            this.m_chartControl.Legend.Spacing = 2;
            this.m_chartControl.LegendAlignment = ChartAlignment.Center;
            this.m_chartControl.LegendPosition = ChartDock.Bottom;
            this.m_chartControl.Localize = null;
            this.m_chartControl.Location = new System.Drawing.Point(3, 16);
            this.m_chartControl.Name = "m_chartControl";
            this.m_chartControl.PrimaryXAxis.AutoValueType = true;
            this.m_chartControl.PrimaryXAxis.DesiredIntervals = 25;
            this.m_chartControl.PrimaryXAxis.DrawGrid = false;
            this.m_chartControl.PrimaryXAxis.EdgeLabelsDrawingMode = ChartAxisEdgeLabelsDrawingMode.Shift;
            this.m_chartControl.PrimaryXAxis.LabelIntersectAction = ChartLabelIntersectAction.MultipleRows;
            // The 24 hour labels are built one by one, each shown with two digits, so hour 7
            // appears as 07. Each of labels 2 to 24 is placed at the X value equal to its hour.
            var xAxisLabel1 = new ChartAxisLabel();
            xAxisLabel1.CustomText = "00";
            xAxisLabel1.LogBase = 2d;
            xAxisLabel1.ValueType = ChartValueType.Custom;
            var xAxisLabel2 = new ChartAxisLabel();
            xAxisLabel2.CustomText = "01";
            xAxisLabel2.DoubleValue = 1d;
            xAxisLabel2.LogBase = 2d;
            xAxisLabel2.ValueType = ChartValueType.Custom;
            var xAxisLabel3 = new ChartAxisLabel();
            xAxisLabel3.CustomText = "02";
            xAxisLabel3.DoubleValue = 2d;
            xAxisLabel3.LogBase = 2d;
            xAxisLabel3.ValueType = ChartValueType.Custom;
            var xAxisLabel4 = new ChartAxisLabel();
            xAxisLabel4.CustomText = "03";
            xAxisLabel4.DoubleValue = 3d;
            xAxisLabel4.LogBase = 2d;
            xAxisLabel4.ValueType = ChartValueType.Custom;
            var xAxisLabel5 = new ChartAxisLabel();
            xAxisLabel5.CustomText = "04";
            xAxisLabel5.DoubleValue = 4d;
            xAxisLabel5.LogBase = 2d;
            xAxisLabel5.ValueType = ChartValueType.Custom;
            var xAxisLabel6 = new ChartAxisLabel();
            xAxisLabel6.CustomText = "05";
            xAxisLabel6.DoubleValue = 5d;
            xAxisLabel6.LogBase = 2d;
            xAxisLabel6.ValueType = ChartValueType.Custom;
            var xAxisLabel7 = new ChartAxisLabel();
            xAxisLabel7.CustomText = "06";
            xAxisLabel7.DoubleValue = 6d;
            xAxisLabel7.LogBase = 2d;
            xAxisLabel7.ValueType = ChartValueType.Custom;
            var xAxisLabel8 = new ChartAxisLabel();
            xAxisLabel8.CustomText = "07";
            xAxisLabel8.DoubleValue = 7d;
            xAxisLabel8.LogBase = 2d;
            xAxisLabel8.ValueType = ChartValueType.Custom;
            var xAxisLabel9 = new ChartAxisLabel();
            xAxisLabel9.CustomText = "08";
            xAxisLabel9.DoubleValue = 8d;
            xAxisLabel9.LogBase = 2d;
            xAxisLabel9.ValueType = ChartValueType.Custom;
            var xAxisLabel10 = new ChartAxisLabel();
            xAxisLabel10.CustomText = "09";
            xAxisLabel10.DoubleValue = 9d;
            xAxisLabel10.LogBase = 2d;
            xAxisLabel10.ValueType = ChartValueType.Custom;
            var xAxisLabel11 = new ChartAxisLabel();
            xAxisLabel11.CustomText = "10";
            xAxisLabel11.DoubleValue = 10d;
            xAxisLabel11.LogBase = 2d;
            xAxisLabel11.ValueType = ChartValueType.Custom;
            var xAxisLabel12 = new ChartAxisLabel();
            xAxisLabel12.CustomText = "11";
            xAxisLabel12.DoubleValue = 11d;
            xAxisLabel12.LogBase = 2d;
            xAxisLabel12.ValueType = ChartValueType.Custom;
            var xAxisLabel13 = new ChartAxisLabel();
            xAxisLabel13.CustomText = "12";
            xAxisLabel13.DoubleValue = 12d;
            xAxisLabel13.LogBase = 2d;
            xAxisLabel13.ValueType = ChartValueType.Custom;
            var xAxisLabel14 = new ChartAxisLabel();
            xAxisLabel14.CustomText = "13";
            xAxisLabel14.DoubleValue = 13d;
            xAxisLabel14.LogBase = 2d;
            xAxisLabel14.ValueType = ChartValueType.Custom;
            var xAxisLabel15 = new ChartAxisLabel();
            xAxisLabel15.CustomText = "14";
            xAxisLabel15.DoubleValue = 14d;
            xAxisLabel15.LogBase = 2d;
            xAxisLabel15.ValueType = ChartValueType.Custom;
            var xAxisLabel16 = new ChartAxisLabel();
            xAxisLabel16.CustomText = "15";
            xAxisLabel16.DoubleValue = 15d;
            xAxisLabel16.LogBase = 2d;
            xAxisLabel16.ValueType = ChartValueType.Custom;
            var xAxisLabel17 = new ChartAxisLabel();
            xAxisLabel17.CustomText = "16";
            xAxisLabel17.DoubleValue = 16d;
            xAxisLabel17.LogBase = 2d;
            xAxisLabel17.ValueType = ChartValueType.Custom;
            var xAxisLabel18 = new ChartAxisLabel();
            xAxisLabel18.CustomText = "17";
            xAxisLabel18.DoubleValue = 17d;
            xAxisLabel18.LogBase = 2d;
            xAxisLabel18.ValueType = ChartValueType.Custom;
            var xAxisLabel19 = new ChartAxisLabel();
            xAxisLabel19.CustomText = "18";
            xAxisLabel19.DoubleValue = 18d;
            xAxisLabel19.LogBase = 2d;
            xAxisLabel19.ValueType = ChartValueType.Custom;
            var xAxisLabel20 = new ChartAxisLabel();
            xAxisLabel20.CustomText = "19";
            xAxisLabel20.DoubleValue = 19d;
            xAxisLabel20.LogBase = 2d;
            xAxisLabel20.ValueType = ChartValueType.Custom;
            var xAxisLabel21 = new ChartAxisLabel();
            xAxisLabel21.CustomText = "20";
            xAxisLabel21.DoubleValue = 20d;
            xAxisLabel21.LogBase = 2d;
            xAxisLabel21.ValueType = ChartValueType.Custom;
            var xAxisLabel22 = new ChartAxisLabel();
            xAxisLabel22.CustomText = "21";
            xAxisLabel22.DoubleValue = 21d;
            xAxisLabel22.LogBase = 2d;
            xAxisLabel22.ValueType = ChartValueType.Custom;
            var xAxisLabel23 = new ChartAxisLabel();
            xAxisLabel23.CustomText = "22";
            xAxisLabel23.DoubleValue = 22d;
            xAxisLabel23.LogBase = 2d;
            xAxisLabel23.ValueType = ChartValueType.Custom;
            var xAxisLabel24 = new ChartAxisLabel();
            xAxisLabel24.CustomText = "23";
            xAxisLabel24.DoubleValue = 23d;
            xAxisLabel24.LogBase = 2d;
            xAxisLabel24.ValueType = ChartValueType.Custom;
            this.m_chartControl.PrimaryXAxis.Labels.Add(xAxisLabel1);
            this.m_chartControl.PrimaryXAxis.Labels.Add(xAxisLabel2);
            this.m_chartControl.PrimaryXAxis.Labels.Add(xAxisLabel3);
            this.m_chartControl.PrimaryXAxis.Labels.Add(xAxisLabel4);
            this.m_chartControl.PrimaryXAxis.Labels.Add(xAxisLabel5);
            this.m_chartControl.PrimaryXAxis.Labels.Add(xAxisLabel6);
            this.m_chartControl.PrimaryXAxis.Labels.Add(xAxisLabel7);
            this.m_chartControl.PrimaryXAxis.Labels.Add(xAxisLabel8);
            this.m_chartControl.PrimaryXAxis.Labels.Add(xAxisLabel9);
            this.m_chartControl.PrimaryXAxis.Labels.Add(xAxisLabel10);
            this.m_chartControl.PrimaryXAxis.Labels.Add(xAxisLabel11);
            this.m_chartControl.PrimaryXAxis.Labels.Add(xAxisLabel12);
            this.m_chartControl.PrimaryXAxis.Labels.Add(xAxisLabel13);
            this.m_chartControl.PrimaryXAxis.Labels.Add(xAxisLabel14);
            this.m_chartControl.PrimaryXAxis.Labels.Add(xAxisLabel15);
            this.m_chartControl.PrimaryXAxis.Labels.Add(xAxisLabel16);
            this.m_chartControl.PrimaryXAxis.Labels.Add(xAxisLabel17);
            this.m_chartControl.PrimaryXAxis.Labels.Add(xAxisLabel18);
            this.m_chartControl.PrimaryXAxis.Labels.Add(xAxisLabel19);
            this.m_chartControl.PrimaryXAxis.Labels.Add(xAxisLabel20);
            this.m_chartControl.PrimaryXAxis.Labels.Add(xAxisLabel21);
            this.m_chartControl.PrimaryXAxis.Labels.Add(xAxisLabel22);
            this.m_chartControl.PrimaryXAxis.Labels.Add(xAxisLabel23);
            this.m_chartControl.PrimaryXAxis.Labels.Add(xAxisLabel24);
            // A range of -1 to 24 with interval 1 leaves one unit of space around the 24 hourly
            // points. PlotPattern applies the same rule with the list length in place of 24.
            this.m_chartControl.PrimaryXAxis.Range = new MinMaxInfo(-1d, 24d, 1d);
            this.m_chartControl.PrimaryXAxis.RangePaddingType = ChartAxisRangePaddingType.None;
            this.m_chartControl.PrimaryXAxis.RangeType = ChartAxisRangeType.Set;
            this.m_chartControl.PrimaryXAxis.TickLabelsDrawingMode = ChartAxisTickLabelDrawingMode.UserMode;
            this.m_chartControl.PrimaryYAxis.GridLineType.DashStyle = DashStyle.Dot;
            this.m_chartControl.PrintColorMode = ChartPrintColorMode.CheckPrinter;
            // The toolbar gets the same ten items in the same order as the growth layout. A
            // splitter separates the save, copy, print and preview items from the palette, style,
            // type, 3D and legend items.
            var toolBarSaveItem1 = new ChartToolBarSaveItem();
            this.m_chartControl.ToolBar.Items.Add(toolBarSaveItem1);
            var toolBarCopyItem1 = new ChartToolBarCopyItem();
            this.m_chartControl.ToolBar.Items.Add(toolBarCopyItem1);
            var toolBarPrintItem1 = new ChartToolBarPrintItem();
            this.m_chartControl.ToolBar.Items.Add(toolBarPrintItem1);
            var toolBarPrintPreviewItem1 = new ChartToolBarPrintPreviewItem();
            this.m_chartControl.ToolBar.Items.Add(toolBarPrintPreviewItem1);
            var toolBarSplitter1 = new ChartToolBarSplitter();
            this.m_chartControl.ToolBar.Items.Add(toolBarSplitter1);
            var toolBarPaletteItem1 = new ChartToolBarPaletteItem();
            this.m_chartControl.ToolBar.Items.Add(toolBarPaletteItem1);
            var toolBarStyleItem1 = new ChartToolBarStyleItem();
            this.m_chartControl.ToolBar.Items.Add(toolBarStyleItem1);
            var toolBarTypeItem1 = new ChartToolBarTypeItem();
            this.m_chartControl.ToolBar.Items.Add(toolBarTypeItem1);
            var toolBarSeries3DItem1 = new ChartToolBarSeries3DItem();
            this.m_chartControl.ToolBar.Items.Add(toolBarSeries3DItem1);
            var toolBarShowLegendItem1 = new ChartToolBarShowLegendItem();
            this.m_chartControl.ToolBar.Items.Add(toolBarShowLegendItem1);
            this.m_chartControl.BackInterior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Transparent);
            this.m_chartControl.ChartArea.BackInterior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.White);
            // The hourly layout uses margins of 10, 45, 10, 5, while the growth layout uses 5 on
            // every side.
            this.m_chartControl.ChartAreaMargins = new Syncfusion.Windows.Forms.Chart.ChartMargins(10, 45, 10, 5);
            this.m_chartControl.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_chartControl.Title.Name = "Default";
            this.m_chartControl.Titles.Add(m_chartControl.Title);
        }

        /// <summary>
        /// Runs from both constructors after the fields are set. Layout is suspended while the
        /// initializer selected by m_bGrowthChart builds the chart. The chart is added to Controls
        /// only after layout resumes, along with the form settings. The 710 by 350 client area
        /// holds the 685 by 325 chart placed at (3, 16). The chart is anchored on all four sides,
        /// so it grows and shrinks with the form. The minimize and maximize buttons are removed and
        /// the form opens centred on screen.
        /// </summary>
        private void InitializeComponent() {
            this.SuspendLayout();
            if (m_bGrowthChart) {
                InitializeGrowChart();
            }
            else {
                InitializeNormalChart();
            }
            // 
            // PlotChart
            // 
            this.ResumeLayout(false);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(710, 350);
            this.Controls.Add(this.m_chartControl);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PlotChart";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Plot Selected Profile";
        }
    }
}

/*
 * Builds and maintains the trend chart for the selected tree node: it syncs the per-series option
 * table with the tree, sets up the two toolbars and their date-time picker, and turns stored XML
 * week data into chart series. TrendsOptions keys have the form "parent-child".
 * SetInitialTrendsData or AddSeriesToTrendsOption fill that table, and ColorCycle carries colour
 * assignment between them. GetandDrawTodaysDataPoints picks the weekday, and DrawDailyDataPoints
 * then filters each tag's Data nodes into the window from GetMinDateTimeData and
 * GetMaxDateTimeData and hands every series to AddSeriesToChart. DrawTrend then lays out the axes.
 * The Y-axis helpers at the end look up per-alias unit and range settings in
 * trendView.YAxisCollection; a series' Tag holds its alias.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.Drawing.Drawing2D;
using System.Collections.Generic;

using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Chart;
using System.Configuration;
using ETTrendData;

namespace ETTrend
{
    public partial class TrendView : System.Windows.Forms.Form
    {
        #region Implementation

        /// <summary>
        /// Set Trend Options using the select node
        /// </summary>
        /// 
        protected void SetInitialTrendsData()
        {
            // Restarting the colour index makes a fresh selection hand out colours from the start
            // of ColorSequence again.
            ColorCycle = 0;
            // The loops below iterate over this clone and remove from the live table, because a
            // Hashtable cannot be changed while it is being enumerated.
            Hashtable copyTrendsOptions = (Hashtable)trendView.TrendsOptions.Clone();
            if (selectedNode != null)
            {
                string parentText = selectedNode.Text;
                foreach (string key in copyTrendsOptions.Keys)
                {
                    // Every key must contain a "-": with none, IndexOf returns -1 and Substring
                    // throws. The prefix is matched against child node Names (ContainsKey looks up
                    // by Name), and entries for children that no longer exist are dropped.
                    string keyWord = key.Substring(0, key.IndexOf("-"));
                    if (!selectedNode.Nodes.ContainsKey(keyWord))
                    {
                        trendView.TrendsOptions.Remove(key);
                    }
                }
                copyTrendsOptions.Clear();

                // The clone is taken again because the first pass may have removed keys.
                copyTrendsOptions = (Hashtable)trendView.TrendsOptions.Clone();
                foreach (TreeNode childNode in selectedNode.Nodes)
                {
                    foreach (string key in copyTrendsOptions.Keys)
                    {
                        // The key is split at its first hyphen only. For "A-B-C" the parent part
                        // is "A" and the child part is "B-C".
                        string keyWord = key.Substring(key.IndexOf("-") + 1);
                        string parentKey = key.Substring(0, key.IndexOf("-"));
                        // Drops options for grandchildren removed from under this child, but only
                        // for keys whose parent part is this child.
                        if (childNode.Name == parentKey && !childNode.Nodes.ContainsKey(keyWord))
                        {
                            trendView.TrendsOptions.Remove(key);
                        }
                    }
                    string childText = childNode.Name;
                    foreach (TreeNode node in childNode.Nodes)
                    {

                        // New keys join the child's Name and the grandchild's Text, so existing
                        // entries keep their colours and only missing ones are created.
                        string trendNodeText = childText + "-" + node.Text;

                        if (!trendView.TrendsOptions.Contains(trendNodeText))
                        {
                            TrendsOptions options = new TrendsOptions();
                            trendView.TrendsOptions.Add(trendNodeText, options);
                            // The modulo keeps the index in range before use. With 8 colours, the
                            // ninth new series sees ColorCycle 8, which becomes 0, so colours
                            // wrap.
                            ColorCycle %= ColorSequence.Length;
                            options.TrendColor = ColorSequence[ColorCycle++];
                        }
                    }
                }
            }
            copyTrendsOptions.Clear();
            copyTrendsOptions = null;
        }
        /* add all sub nodes under the select node to the TrendsOption by a fixed sequence of colors */
        public void AddSeriesToTrendsOption(TreeNode node)
        {
            // The key prefix here is the node's Text. ColorCycle is not reset, so colours continue
            // from where the previous assignment stopped.
            string parentText = node.Text;

            foreach (TreeNode childNode in node.Nodes)
            {
                string trendNodeText = parentText + "-" + childNode.Text;
                if (!trendView.TrendsOptions.Contains(trendNodeText))
                {
                    TrendsOptions options = new TrendsOptions();
                    trendView.TrendsOptions.Add(trendNodeText, options);
                    ColorCycle %= ColorSequence.Length;
                    options.TrendColor = ColorSequence[ColorCycle++];
                }
            }
        }

        /// <summary>
        /// Set up the standard and the forecasting toolbars
        /// </summary>
        protected void SetToolStrip()
        {
            // Cleared first so AddDateTimePickerToToolStrip has no old host to remove from
            // toolStrip1.
            m_ToolStripItem = null;
            // Inserts the picker at position 8 of toolStrip1, so that strip must already hold at
            // least 8 items or Insert throws.
            AddDateTimePickerToToolStrip(System.DateTime.Now);

            // Add buttons to the first toolStrip in the CommandBar
            Bitmap img = new Bitmap(typeof(TrendView), "LoadForecasting.bmp");

            // AddStrip slices the embedded bitmap into 16x15 images. The standard buttons use
            // images 0-12 and the forecasting buttons use 13-19 from the same strip.
            ImageList imageList = new ImageList();
            imageList.ImageSize = new Size(16, 15); // Size of bitmaps.
            imageList.Images.AddStrip(img);

            // An Alternate approach is to retrieve the images from a ResourceManager. For demo
            // purpose let us make use of the ImageStrip.
            imageList.TransparentColor = Color.Magenta;

            // Tooltips
            string[] toolTips = { "Pointer", "Save", "Print Preview", "Print", "Zoom In", "Zoom Out",
                                  "Grid", "Legends", "Show Table", "Cross Hair", "Plot Options",
                                  "Display Point Markers", "Value Differences" };

            // Buttons are added with no text or image. The order of the Add calls fixes their
            // indexes (0 pointer ... 12 value differences), and the index-based code below and the
            // tooltip array depend on that order.
            ts.ImageList = imageList;
            ts.Items.Add(null, null, new EventHandler(windowPointerMenu_Click));
            ts.Items.Add(null, null, new EventHandler(windowSaveMenu_Click));
            ts.Items.Add(null, null, new EventHandler(windowPrintPreviewMenu_Click));
            ts.Items.Add(null, null, new EventHandler(windowPrintMenu_Click));
            ts.Items.Add(null, null, new EventHandler(windowZoomInMenu_Click));
            ts.Items.Add(null, null, new EventHandler(windowZoomOutMenu_Click));
            ts.Items.Add(null, null, new EventHandler(windowGridMenu_Click));
            ts.Items.Add(null, null, new EventHandler(windowLegendMenu_Click));
            ts.Items.Add(null, null, new EventHandler(windowGridTableMenu_Click));
            ts.Items.Add(null, null, new EventHandler(windowCrossHairMenu_Click));
            ts.Items.Add(null, null, new EventHandler(windowOptionsMenu_Click));
            ts.Items.Add(null, null, new EventHandler(DisplayPointMarkers));
            // Index 11 is the point-marker button just added; it is kept for later toggling.
            displayPointMarkersStripButton = (ToolStripButton)ts.Items[11];
            ts.Items.Add(null, null, new EventHandler(windowValueDiffMenu_Click));

            /* Set Initial Item visibility */
            ((System.Windows.Forms.ToolStripButton)(this.ts.Items[4])).Visible = false;
            ((System.Windows.Forms.ToolStripButton)(this.ts.Items[5])).Visible = false;
            ((System.Windows.Forms.ToolStripButton)(this.ts.Items[7])).Visible = false;
            ((System.Windows.Forms.ToolStripButton)(this.ts.Items[9])).Visible = false;
            ((System.Windows.Forms.ToolStripButton)(this.ts.Items[12])).Visible = false;

            // Zoom in (4), zoom out (5), legends (7), cross hair (9) and value differences (12)
            // start hidden. The zoom-in button stays reachable through this reference.
            zoomInStripButton = (ToolStripButton)ts.Items[4];
            zoomInStripButton.DoubleClick += new EventHandler(zoomInStripButton_DoubleClick);

            ((System.Windows.Forms.ToolStripButton)(this.ts.Items[6])).CheckState = CheckState.Checked;
            // Grid (6) and point markers (11) start checked to match their initial on state.
            gridStripButton = (ToolStripButton)ts.Items[6];
            
            ((System.Windows.Forms.ToolStripButton)(this.ts.Items[11])).CheckState = CheckState.Checked;
            dwStripButton = (ToolStripButton)ts.Items[11];

            // Image and tooltip are matched by position. The tooltip array has 13 entries, so ts
            // must contain exactly the 13 buttons added above, or toolTips[i] goes out of range.
            for (int i = 0; i < ts.Items.Count; i++)
            {
                ts.Items[i].ImageIndex = i;
                ts.Items[i].ToolTipText = toolTips[i];
            }

            ts.GripStyle = ToolStripGripStyle.Hidden;
            toolStrip1.ImageList = imageList;

            toolStrip1.GripStyle = ToolStripGripStyle.Hidden;

            // These forecasting buttons take images from the shared list after the 13 standard
            // images.
            tsAutoScrollButton.ImageIndex = 13;
            tsNormalizeButton.ImageIndex = 14;
            tsRefreshDataButton.ImageIndex = 15;
            tsMultiAxes.ImageIndex = 16;
            tsPreviousButton1.ImageIndex = 17;
            tsNextButton.ImageIndex = 18;
            tsShowCurrentDateTimeTrend.ImageIndex = 19;
            tsNormalizeButton.Visible = false;
            tsRefreshDataButton.Visible = false;

            // Commandbar 1
            commandBarStandard.ChevronColor = SystemColors.ControlText;
            // The bar's maximum length is the strip width plus 14 pixels of margin, so the whole
            // strip fits when docked.
            commandBarStandard.Controls.Add(ts);
            commandBarStandard.DockState = Syncfusion.Windows.Forms.Tools.CommandBarDockState.Top;
            commandBarStandard.FloatModeWrapping = false;
            commandBarStandard.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((byte)(0)));
            commandBarStandard.HideDropDownButton = true;
            commandBarStandard.MaxLength = ts.Width+14;
            commandBarStandard.Name = "commandBarStandard";
            commandBarStandard.ShowDockModeText = false;
            commandBarStandard.TabIndex = 1;
            commandBarStandard.TabStop = false;
            commandBarStandard.Text = "Main";
            commandBarStandard.HideCloseButton = true;
            commandBarStandard.AllowedDockBorders = Syncfusion.Windows.Forms.Tools.CommandBarDockBorder.Top;
            commandBarStandard.HideGripper = true;

            // Commandbar 2
            commandBarForecasting.ChevronColor = SystemColors.ControlText;
            // The second bar mirrors the first but hosts the forecasting strip.
            commandBarForecasting.Controls.Add(toolStrip1);
            commandBarForecasting.DockState = Syncfusion.Windows.Forms.Tools.CommandBarDockState.Top;
            commandBarForecasting.FloatModeWrapping = false;
            commandBarForecasting.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((byte)(0)));
            commandBarForecasting.HideDropDownButton = true;
            commandBarForecasting.MaxLength = toolStrip1.Width + 14;
            commandBarForecasting.Name = "commandBarForecasting";
            commandBarForecasting.ShowDockModeText = false;
            commandBarForecasting.TabIndex = 1;
            commandBarForecasting.TabStop = false;
            commandBarForecasting.Text = "Load Forecasting";
            commandBarForecasting.HideCloseButton = true;
            commandBarForecasting.AllowedDockBorders = Syncfusion.Windows.Forms.Tools.CommandBarDockBorder.Top;
            commandBarForecasting.HideGripper = true;

            // Both bars are docked on the form through one controller. HostForm ties docking to
            // this form.
            commandBarController1.CommandBars.Add(this.commandBarStandard);
            commandBarController1.CommandBars.Add(this.commandBarForecasting);
            commandBarController1.InternalDocking = true;
            commandBarController1.HostForm = this;
            commandBarController1.Style = Syncfusion.Windows.Forms.VisualStyle.Office2010;
        }
        /// <summary>
        /// Each call replaces the previous picker with a new one set to dt. The old host is removed
        /// from toolStrip1 first so only one picker is ever on the strip.
        /// </summary>
        private void AddDateTimePickerToToolStrip(DateTime dt)
        {
            if (m_ToolStripItem != null)
            {
                toolStrip1.Items.Remove(m_ToolStripItem);
            }
            if (m_DateTimePicker != null)
            {
                m_DateTimePicker = null;
            }
            // Create the DateTimePicker control
            m_DateTimePicker = new DateTimePicker();
            if (m_DateTimePicker == null)
            {
                return;
            }

            // The custom format shows 24-hour time followed by the full weekday name, the day, the
            // full month name and the year. The extra 30 pixels of width make room for it.
            m_DateTimePicker.Format = DateTimePickerFormat.Custom;
            m_DateTimePicker.CustomFormat = "HH:mm dddd dd MMMM yyyy";
            m_DateTimePicker.Width = m_DateTimePicker.Width + 30;
            m_DateTimePicker.Value = dt;
            // Set the Font
            m_DateTimePicker.Font = new System.Drawing.Font("Tahoma", m_DateTimePicker.Font.Size);

            // Wrap the DateTimePicker using a ToolStripControlHost
            m_ToolStripItem = new ToolStripControlHost(m_DateTimePicker);
            // The host wraps the picker so it can sit among ordinary toolbar items.
            m_ToolStripItem.ToolTipText = "Date Time Picker";

            // Insert the ToolStripControlHost into the ToolStrip
            toolStrip1.Items.Insert(8, m_ToolStripItem);

            // The handler is attached after Value is set, so setting the initial value does not
            // raise DateTimePicker_ValueChanged.
            m_DateTimePicker.ValueChanged += new System.EventHandler(DateTimePicker_ValueChanged);
        }

        private void commandBarStandard_Wrapping(object obj, Syncfusion.Windows.Forms.Tools.CommandBarWrappingEventArgs arg)
        {
            if (this.commandBarStandard.DockState == Syncfusion.Windows.Forms.Tools.CommandBarDockState.Floating)
            {
                Size sizeVertical = new Size(40, 155);
                Size sizeWholeToolbar = new Size(150, 23);
            }
            else if (commandBarStandard.DockState == Syncfusion.Windows.Forms.Tools.CommandBarDockState.Right ||
                     commandBarStandard.DockState == Syncfusion.Windows.Forms.Tools.CommandBarDockState.Left)
            {
                Size sizeVertical = new Size(24, 155);
            }
        }

        /// <summary>
        /// Double-clicking sets zoom-in mode and checks the button to show that the mode is active.
        /// </summary>
        private void zoomInStripButton_DoubleClick(object sender, EventArgs e)
        {
            zoomInStripButton.CheckState = CheckState.Checked;
            zooming = true;
            thisTrendMode = TrendMode.ZoomIn;
        }

        /// <summary>
        /// Add Series to the data model graph 
        /// </summary>
        protected void AddSeriesToChart(ChartArrayModel arrayModel, string name, string alias)
        {

            // seriesCount is the count before this call, so the legend is hidden while only the
            // first series is added and shown from the second call on.
            if (seriesCount == 0)
            {
                this.lordelinChart.Legend.Visible = false;
            }
            else
            {
                this.lordelinChart.Legend.Visible = true;
            }

            // BeginUpdate and EndUpdate bracket all changes so the chart redraws once at the end.
            lordelinChart.BeginUpdate();
            ChartSeries chartSeries;
            // A new series is created only when the name is unknown. Otherwise the existing series
            // is reused and only its data model and chart type are refreshed.
            if (lordelinChart.Model.Series[name] == null)
            {
                chartSeries = lordelinChart.Model.NewSeries(name);
                chartSeries.Text = name;
                // The alias in Tag is what SetYAxisRange later uses to look up per-axis settings.
                chartSeries.Tag = alias;

                string nameToolTip = chartSeries.Name;
                string nameText = chartSeries.Name;
                // Suffixes are cut by length: "-__Rev" is 6 characters, while "-__Real" and
                // "-__Live" are 7. The tooltip cut assumes the suffix ends the name. For
                // "Site-Load-__Rev" the tooltip becomes "Site-Load".
                if (nameToolTip.Contains("-__Rev"))
                {
                    nameToolTip = nameToolTip.Substring(0, nameToolTip.Length - 6);
                    nameText = nameText.Substring(0, nameText.LastIndexOf("-__Rev"));
                }
                else if (nameToolTip.Contains("-__Real") || nameToolTip.Contains("-__Live"))
                {
                    nameToolTip = nameToolTip.Substring(0, nameToolTip.Length - 7);
                    if (nameText.Contains("-__Real"))
                    {
                        nameText = nameText.Substring(0, nameText.LastIndexOf("-__Real"));
                    }
                    else
                    {
                        nameText = nameText.Substring(0, nameText.LastIndexOf("-__Live"));
                    }
                }

                chartSeries.Style.ToolTip = nameToolTip;
                SetChartType(chartSeries);
                lordelinChart.Model.Series.Add(chartSeries);

                // Count the series
                ++seriesCount;
            }
            else
            {
                SetChartType(lordelinChart.Model.Series[name]);
                chartSeries = lordelinChart.Model.Series[name];
            }

            // Assign Series Model here !
            chartSeries.SeriesModel = arrayModel;
            // Holds the point count of the most recently assigned series, not a total across
            // series.
            totalDataPointsPerGraph = arrayModel.Count;

            // Legend Configuration
            if (seriesCount > 0
                && lordelinChart.Width > 0)
            {
                // About four legend items fit per 170 pixels of width. A 680-pixel chart fits 16
                // per row, so 20 series need ceil(20/16) = 2 rows.
                lordelinChart.Legend.RowsCount =
                    Convert.ToInt32(Math.Ceiling(
                    seriesCount / (lordelinChart.Width / 170.0 * 4.0)));
            }

            // Flags that the chart needs a full refresh after this data change.
            m_ForceUpdate = true;
            lordelinChart.EndUpdate();
        }

        /// <summary>
        /// Recomputes legend rows with the same formula as AddSeriesToChart so the legend reflows
        /// when the chart is resized.
        /// </summary>
        private void lordelinChart_SizeChanged(object sender, EventArgs e)
        {

            if (seriesCount > 0
                && lordelinChart.Width > 0)
            {
                lordelinChart.Legend.RowsCount =
                    Convert.ToInt32(Math.Ceiling(
                    seriesCount / (lordelinChart.Width / 170.0 * 4.0)));
            }
        }
        /// <summary>
        /// Set up the chart options and axes for the drawn series.
        /// </summary>
        protected void DrawTrend()
        {
            // With no series there is nothing to lay out, so only the no-data state is applied and
            // axis setup is skipped.
            if (0 >= lordelinChart.Model.Series.Count)
            {
                SetNoDataSign();
                return;
            }
            SetupChartOptions();

            // Multi-axis mode gives series their own Y axes; otherwise all series share one axis.
            if (isMultiAxesOn)
            {
                SetMultiAxes();
                SetupYMultiAxesChartOptions();
            }
            else
            {
                SetSingleAxis();
            }
        }
        /// <summary>
        /// Index 0 is Monday. Values 7 to 13 are wrapped back by one subtraction of 7, so 8 gives
        /// "Tue". Anything else outside 0 to 13 returns an empty string.
        /// </summary>
        protected string GetDayofWeek(int dayIndex)
        {
            string dayOfWeek = "";
            int upperBound = dayIndex;
            if (upperBound > 6) upperBound -= 7;
            switch (upperBound)
            {
                case 0:
                    dayOfWeek = "Mon";
                    break;
                case 1:
                    dayOfWeek = "Tue";
                    break;
                case 2:
                    dayOfWeek = "Wed";
                    break;
                case 3:
                    dayOfWeek = "Thu";
                    break;
                case 4:
                    dayOfWeek = "Fri";
                    break;
                case 5:
                    dayOfWeek = "Sat";
                    break;
                case 6:
                    dayOfWeek = "Sun";
                    break;
            }
            return dayOfWeek;
        }

        /// <summary>
        /// Gets the date of the day of week.
        /// </summary>
        protected DateTime GetDateTimeOfWeek(int dayIndex)
        {
            // Returns midnight today plus dayIndex days. The time of day is dropped through Date,
            // and a negative index gives past days.
            DateTime dateTimeValue = DateTime.Now;

            DateTime dt = DateTime.Now;

            dateTimeValue = dt.Date.AddDays(dayIndex);
            return dateTimeValue;
        }

        /// <summary>
        /// Gets and draws the data points of the current day.
        /// </summary>
        protected void GetandDrawTodaysDataPoints()
        {
            // DayOfWeek counts from Sunday = 0. Adding 6 modulo 7 shifts it to Monday = 0, so
            // Sunday (0) becomes 6 and Monday (1) becomes 0, matching GetDayofWeek.
            if (m_CalendarNavigatorMode)
            {
                plotDayIndex = ((int)m_DTCalendarNavigator.DayOfWeek + 6) % 7;
            }
            else
            {
                plotDayIndex = ((int)DateTime.Now.DayOfWeek + 6) % 7;
            }
            DrawDailyDataPoints(plotDayIndex);
            DrawTrend();
        }

        /// <summary>
        /// Get Max Date
        /// </summary>
        /// <returns></returns>
        protected DateTime GetMaxDateTimeData()
        {
            // The picker's value is the end of the plotted window. Without a picker, the current
            // time is used.
            DateTime maxDateTimeToPlot = DateTime.Now;
            if (m_DateTimePicker != null)
            {
                maxDateTimeToPlot = m_DateTimePicker.Value;
            }

            // If the chosen time is less than a minute before now or later, the window ends one
            // minute past it, and the data model widening below is skipped.
            if (maxDateTimeToPlot.AddMinutes(1.0) > DateTime.Now)
            {
                return maxDateTimeToPlot.AddMinutes(1.0);
            }
            // For past times the end is pushed forward by one model period. With a picker at 10:00
            // yesterday and the Hourly model, the window ends at 11:00 yesterday.
            switch (dataModel)
            {
                case (DataModel.Minute):
                    maxDateTimeToPlot = maxDateTimeToPlot.AddMinutes(60.0);
                    break;
                case DataModel.Hourly:
                    maxDateTimeToPlot = maxDateTimeToPlot.AddHours(1.0);
                    break;
                case DataModel.Daily:
                    maxDateTimeToPlot = maxDateTimeToPlot.AddHours(24.0);
                    break;
                case DataModel.Weekly:
                    maxDateTimeToPlot = maxDateTimeToPlot.AddDays(7.0);
                    break;
                case DataModel.Monthly:
                    maxDateTimeToPlot = maxDateTimeToPlot.AddDays(30.0);
                    break;
                case DataModel.Yearly:
                    maxDateTimeToPlot = maxDateTimeToPlot.AddYears(1);
                    break;
            }

            return maxDateTimeToPlot;
        }

        /// <summary>
        /// Get minimum date to draw data points in chart
        /// </summary>
        /// <returns></returns>
        ///
        protected DateTime GetMinDateTimeData()
        {
            // The window start is the picker value, or now, moved back by the buffer configured
            // for the current data model. A model not listed leaves the start at that time.
            DateTime minDateTimeToPlot = DateTime.Now;
            if (m_DateTimePicker != null)
            {
                minDateTimeToPlot = m_DateTimePicker.Value;
            }

            switch (dataModel)
            {
                case (DataModel.Minute):
                    minDateTimeToPlot = minDateTimeToPlot.AddMinutes(-m_MinuteModelDataBuffer);
                    break;
                case DataModel.Hourly:
                    minDateTimeToPlot = minDateTimeToPlot.AddHours(-m_HourlyModelDataBuffer);
                    break;
                case DataModel.Daily:
                    minDateTimeToPlot = minDateTimeToPlot.AddDays(-m_DailyModelDataBuffer);
                    break;
                case DataModel.Weekly:
                    minDateTimeToPlot = minDateTimeToPlot.AddDays(-m_WeeklyModelDataBuffer);
                    break;
                case DataModel.Monthly:
                    minDateTimeToPlot = minDateTimeToPlot.AddMonths(-m_MonthlyModelDataBuffer);
                    break;
                case DataModel.Yearly:
                    minDateTimeToPlot = minDateTimeToPlot.AddYears(-m_YearlyModelDataBuffer);
                    break;
            }
            return minDateTimeToPlot;
        }

        /// <summary>
        /// Only when the week data exists but is empty, an empty unnamed series is added so the
        /// chart still has a series. The m_arrayModel fields are updated as well so AutoScrollChart
        /// re-adds the same empty series.
        /// </summary>
        protected void DrawEmptyDataPoint()
        {
            if (oneWeekDataPoints != null && oneWeekDataPoints.Count == 0)
            {
                m_arrayModel = new ChartArrayModel();
                m_arrayModelName = string.Empty;
                m_arrayModelAlias = string.Empty;

                AddSeriesToChart(m_arrayModel, m_arrayModelName, m_arrayModelAlias);
            }
        }

        /// <summary>
        /// Draw graph on the mon-sun scale. Function gets the data points from the stored week data 
        /// and converts it to DateTimes and draws it on the graph.
        /// </summary>
        protected void DrawDailyDataPoints(int dayIndex)
        {
            // Each entry of oneWeekDataPoints is an XML string whose root Name is combined with
            // each Tag's Name to form a series name. Each Tag becomes one series built from its
            // Data children, and exceptions are logged instead of thrown.
            try
            {
                // Reset per draw; it is set again only if a forecasting point falls inside the
                // forecast window.
                m_LoadForecastingDataAvalable = false;
                if (oneWeekDataPoints != null && oneWeekDataPoints.Count == 0)
                {
                    m_isChartEmptyPoint = true;
                    DrawEmptyDataPoint();
                    return;
                }
                m_isChartEmptyPoint = false;
                labelDefaultPosX = 50;
                labelDefaultPosY = 50;
                string dayOfWeek = GetDayofWeek(dayIndex);
                // weekDayIndex gives midnight of that many days from today; dtOld is not read
                // later in this method.
                DateTime dtOld = GetDateTimeOfWeek(weekDayIndex);
                foreach (string dictElementName in oneWeekDataPoints.Keys)
                {
                    string parentXml = oneWeekDataPoints[dictElementName].ToString();

                    XmlDocument parentNode = new XmlDocument();
                    parentNode.XmlResolver = null;
                    parentNode.LoadXml(parentXml);

                    XmlElement root = parentNode.DocumentElement;
                    string str;

                    // Tag elements need Name, Type and ForecastType attributes; a missing one
                    // makes .Value throw and ends the whole draw through the catch.
                    XmlNodeList xmlTagList = root.SelectNodes("Tag");

                    // Calculate the Max - Min to plot.
                    DateTime maxDateTimeToPlot = GetMaxDateTimeData();
                    // The window is computed once per root element and copied per tag, because
                    // forecasting tags overwrite their copy below.
                    DateTime minDateTimeToPlot = GetMinDateTimeData();

                    foreach (XmlNode childNode in xmlTagList)
                    {
                        DateTime maxDateTime = maxDateTimeToPlot;
                        DateTime minDateTime = minDateTimeToPlot;
                        // Keyed by timestamp (or by a name-plus-text key for undated values), so a
                        // repeated timestamp within one tag is plotted only once.
                        Hashtable hashTable = new Hashtable();
                        ChartArrayModel arrayModel = new ChartArrayModel();
                        DateTime tempMaxDateTimeToPlot = System.DateTime.Now;
                        // Lets the first future point set tempMaxDateTimeToPlot no matter how it
                        // compares with the starting value.
                        bool isDoneOnce = true;

                        string nameText = root.Attributes["Name"].Value.ToString() + "-" + childNode.Attributes["Name"].Value.ToString();
                        string nodeType = childNode.Attributes["Type"].Value.ToString();
                        string nameAlias = childNode.Attributes["Name"].Value.ToString();

                        // Revised, Real and Live tags get a suffix that AddSeriesToChart strips
                        // for display and GetChartSeries uses to skip them. Any other ForecastType
                        // leaves the name bare, and that bare name is what marks a forecasting
                        // series here.
                        string forecastType = childNode.Attributes["ForecastType"].Value.ToString();
                        if ("Revised" == forecastType)
                        {
                            nameText += "-__Rev";
                        }
                        else if ("Real" == forecastType)
                        {
                            nameText += "-__Real";
                        }
                        else if ("Live" == forecastType)
                        {
                            nameText += "-__Live";
                        }

                        bool isForecasting = false;
                        if (!nameText.Contains("-__Rev") && !nameText.Contains("-__Real") && !nameText.Contains("-__Live"))
                        {
                            isForecasting = true;
                        }

                        XmlNodeList xmlTagDataList = childNode.SelectNodes("Data");
                        double initialValue = 0;

                        foreach (XmlNode dataNode in xmlTagDataList)
                        {
                            // For types D and I, the first nonzero Value becomes the baseline used
                            // to draw steps. A zero value leaves the baseline unset, so the next
                            // node is tried.
                            if (initialValue == 0)
                            {
                                if (nodeType == "D" || nodeType == "I")
                                {
                                    initialValue = Convert.ToSingle(dataNode.Attributes["Value"].Value,
                                    System.Globalization.CultureInfo.InvariantCulture);
                                }
                            }
                            // Undated values are comma-separated. The text before the first comma
                            // is the value, the three characters after the second comma are a
                            // weekday abbreviation, and the text after the third comma is joined
                            // to the series name as the key. Only entries for the requested
                            // weekday are kept, and only in the hashtable, not in the plotted
                            // model.
                            if (dataNode.Attributes["Date"] == null)
                            {
                                str = dataNode.Attributes["Value"].Value;

                                int commaPos = str.IndexOf(",");
                                int commaPos1 = str.IndexOf(",", commaPos + 1);
                                int commaPos2 = str.IndexOf(",", commaPos1 + 1);

                                string day = str.Substring(commaPos1 + 1, 3);

                                if (dayOfWeek == day)
                                {
                                    hashTable.Add(nameText + str.Substring(commaPos2 + 1), str.Substring(0, commaPos));
                                }
                            }
                            else
                            {
                                DateTime currentDateTime =
                                    Convert.ToDateTime(dataNode.Attributes["Date"].Value,
                                    System.Globalization.CultureInfo.InvariantCulture);
                                // Dates are parsed culture-independently and then shifted to local
                                // time so they compare correctly with DateTime.Now.
                                currentDateTime = currentDateTime.ToLocalTime();

                                // Forecasting series ignore the picker window and show from now
                                // through m_DayForecasting days ahead.
                                if (isForecasting)
                                {
                                    DateTime now = System.DateTime.Now;
                                    minDateTime = now;
                                    maxDateTime = now.AddDays(m_DayForecasting);
                                }
                                if (currentDateTime >= minDateTime && currentDateTime <= maxDateTime)
                                {
                                    if (isForecasting &&
                                        currentDateTime > (minDateTime.AddHours(-1)))
                                    {
                                        m_LoadForecastingDataAvalable = true;
                                    }

                                    double value = Convert.ToSingle(dataNode.Attributes["Value"].Value,
                                    System.Globalization.CultureInfo.InvariantCulture);

                                    if (!hashTable.Contains(currentDateTime))
                                    {
                                        // Past points of a forecasting trend are added as-is and
                                        // skip the step logic below.
                                        if (currentDateTime < DateTime.Now)
                                        {
                                            // Start add 1 more point for forecasting
                                            // Set gap
                                            if (isForecasting
                                                && IsForecastingTrend(minDateTime))
                                            {
                                                hashTable.Add(currentDateTime, value);
                                                arrayModel.AddXY(currentDateTime, value);
                                                continue;
                                            }
                                            // End add 1 more point for forecasting

                                            if (initialValue != 0 && value != initialValue)
                                            {
                                                // Start add 1 more point for forecasting
                                                if (nodeType == "D" || nodeType == "I")
                                                {
                                                    arrayModel.AddXY(currentDateTime, initialValue);
                                                    initialValue = value;
                                                }
                                                // End add 1 more point for forecasting 
                                            }
                                            hashTable.Add(currentDateTime, value);
                                            arrayModel.AddXY(currentDateTime, value);

                                        }
                                        else
                                        {
                                            // Future points are plotted only for forecasting
                                            // series or when IsForecastingTrend allows it.
                                            // tempMaxDateTimeToPlot follows the latest such
                                            // timestamp.
                                            if (isForecasting
                                                || IsForecastingTrend(minDateTime))
                                            {
                                                hashTable.Add(currentDateTime, value);
                                                arrayModel.AddXY(currentDateTime, value);
                                                if (currentDateTime > tempMaxDateTimeToPlot
                                                    || isDoneOnce)
                                                {
                                                    tempMaxDateTimeToPlot = currentDateTime;
                                                    isDoneOnce = false;
                                                }
                                            }
                                        }
                                    }

                                }
                            }
                        }
                        // The per-tag lookup table is released before the next tag is processed.
                        hashTable.Clear();
                        hashTable = null;
                        System.GC.Collect();

                        // The last built series is remembered so AutoScrollChart can add it again
                        // without re-reading the XML.
                        m_arrayModel = arrayModel;
                        m_arrayModelName = nameText;
                        m_arrayModelAlias = nameAlias;

                        // If no future point moved the marker ahead, or it is more than a minute
                        // old, it is clamped to now.
                        if (tempMaxDateTimeToPlot < System.DateTime.Now.AddMinutes(-1))
                        {
                            tempMaxDateTimeToPlot = System.DateTime.Now;
                        }
                        m_arrayMaxDateTimeToPlot = tempMaxDateTimeToPlot;
                        AddSeriesToChart(arrayModel, nameText, nameAlias);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure in parsing or plotting lands here. The cursor is reset and, with
                // logging on, the escaped message is written to an XML file that each error
                // overwrites.
                this.lordelinChart.Cursor = Cursors.Default;
                if (logging)
                {
                    XmlDocument errors = new XmlDocument();
                    string parentXml = "<Root><Error>GetForecastedTags - " + System.Security.SecurityElement.Escape(ex.Message) + "</Error></Root>";
                    errors.LoadXml(parentXml);
                    errors.Save("ETTrend17Errors.xml");
                }
            }
        }

        /// <summary>
        /// Recomputes the data model and then re-adds only the most recently built series from the
        /// stored fields.
        /// </summary>
        private void AutoScrollChart()
        {
            SetDataModel();
            AddSeriesToChart(m_arrayModel, m_arrayModelName, m_arrayModelAlias);
        }

        /// <summary>
        /// Set the Display to outline its empty
        /// </summary>
        protected void SetNoDataSign()
        {
            // The no-data state consists of hiding the multi-axis option.
            multiAxisOption.Visible = false;
        }

        /// <summary>
        /// Removes every axis except the primary X and Y axes. After each removal the scan restarts
        /// at index 0 because the remaining axes shift down, and it stops once two axes are left.
        /// </summary>
        protected void RemoveMultiAxes()
        {
            int index = 0;

            while (2 < lordelinChart.Axes.Count)
            {
                if (lordelinChart.Axes[index] != lordelinChart.PrimaryXAxis
                    && lordelinChart.Axes[index] != lordelinChart.PrimaryYAxis)
                {
                    lordelinChart.Axes.RemoveAt(index);
                    index = 0;
                    continue;
                }
                ++index;
            }
        }

        /// <summary>
        /// Returns an empty title outside multi-axis mode. Otherwise it returns the label of the
        /// first selected unit of an axis whose alias matches. If none matches or an error occurs,
        /// the alias itself is returned, and errors are also shown in a message box.
        /// </summary>
        protected string GetYAxisTitle(string chartAlias)
        {
            try
            {
                if (!isMultiAxesOn)
                {
                    return string.Empty;
                }
                foreach (YAxis yAxisObj in trendView.YAxisCollection)
                {
                    if (yAxisObj.Alias == chartAlias)
                    {
                        foreach (YAxisUnits unitObj in yAxisObj.YAxisUnits)
                        {
                            if (unitObj.IsSelected)
                                return unitObj.YAxisUnitLabel;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                string message = "Failed to get Trend Charts Y-Axis title... \n\n"
                                   + "Error message: " + ex.Message;
                MessageBox.Show(message);
            }
            return chartAlias;
        }

        /// <summary>
        /// Stays 1 unless a matching axis offers more than one unit. The break only leaves the unit
        /// loop, so a later matching axis with several units can replace an earlier result.
        /// </summary>
        private double GetUnitMultiple(string chartAlias)
        {
            double unitMultiple = 1;

            foreach (YAxis yAxisObj in trendView.YAxisCollection)
            {
                if (yAxisObj.Alias == chartAlias)
                {
                    if (1 < yAxisObj.YAxisUnits.Length)
                    {
                        foreach (YAxisUnits unitObj in yAxisObj.YAxisUnits)
                        {
                            if (unitObj.IsSelected)
                            {
                                unitMultiple = unitObj.YAxisUnitMultiplier;
                                break;
                            }
                        }
                    }
                }
            }
            return unitMultiple;
        }

        /// <summary>
        /// True only in multi-axis mode when a matching axis has several units and any of them has
        /// a multiplier other than 1, so a unit switch would rescale values.
        /// </summary>
        private bool IsUnitChangeable(string chartAlias)
        {
            if (!isMultiAxesOn)
                return false;

            foreach (YAxis yAxisObj in trendView.YAxisCollection)
            {
                if (yAxisObj.Alias == chartAlias)
                {
                    if (1 < yAxisObj.YAxisUnits.Length)
                    {
                        foreach (YAxisUnits unitObj in yAxisObj.YAxisUnits)
                        {
                            if (1 != unitObj.YAxisUnitMultiplier)
                                return true;
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Returns the first series that is not Revised, Real or Live and whose Y axis title equals
        /// yTitle, or null if there is none.
        /// </summary>
        private ChartSeries GetChartSeries(string yTitle)
        {
            ChartSeries chartSries = null;

            foreach (ChartSeries series in lordelinChart.Model.Series)
            {
                if (!series.Name.Contains("-__Rev")
                    && !series.Name.Contains("-__Real")
                    && !series.Name.Contains("-__Live")
                    && series.YAxis.Title == yTitle)
                {
                    chartSries = series;
                    break;
                }
            }
            return chartSries;
        }

        /// <summary>
        /// Defaults to auto range when no axis has the alias; otherwise the first matching axis
        /// decides.
        /// </summary>
        private bool IsUsedAutolRange(string chartAlias)
        {
            bool retVal = true;

            foreach (YAxis yAxisObj in trendView.YAxisCollection)
            {
                if (yAxisObj.Alias == chartAlias)
                {
                    retVal = yAxisObj.YAxisAutoScale;
                    break;
                }
            }
            return retVal;
        }

        /// <summary>
        /// Values are parsed culture-independently. If parsing fails, the next matching axis is
        /// tried; a failure after max was parsed leaves that new max in place. If nothing matches,
        /// the callers' values are kept unchanged.
        /// </summary>
        private void GetManualRange(string chartAlias, ref double min, ref double max, ref double interval)
        {
            foreach (YAxis yAxisObj in trendView.YAxisCollection)
            {
                if (yAxisObj.Alias == chartAlias && !yAxisObj.YAxisAutoScale)
                {
                    try
                    {
                        max = Convert.ToDouble(yAxisObj.YAxisManualMaxLimit,
                            System.Globalization.CultureInfo.InvariantCulture);
                        min = Convert.ToDouble(yAxisObj.YAxisManualMinLimit,
                            System.Globalization.CultureInfo.InvariantCulture);
                        interval = Convert.ToDouble(yAxisObj.YAxisManualStep,
                            System.Globalization.CultureInfo.InvariantCulture);
                    }
                    catch (Exception ex)
                    {
                        string message = "Failed to get Trend Charts Y-Axis range in Manual option... \n\n"
                                        + "Error message: " + ex.Message;
                        MessageBox.Show(message);
                        continue;
                    }

                    break;
                }
            }
        }

        /// <summary>
        /// Tag must hold the alias string set by AddSeriesToChart. For a manual axis, the current
        /// range is the fallback and the interval defaults to 1.0. RangeType Set makes the chart
        /// keep these limits, while Auto returns the range to the chart.
        /// </summary>
        private void SetYAxisRange(ref ChartAxis yAxis, ChartSeries chartSeries)
        {
            string alias = chartSeries.Tag.ToString();
            if (!IsUsedAutolRange(alias))
            {
                double min = yAxis.Range.Min;
                double max = yAxis.Range.Max;
                double interval = 1.0;
                GetManualRange(alias, ref min, ref max, ref interval);
                yAxis.Range.Min = min;
                yAxis.Range.Max = max;
                yAxis.Range.Interval = interval;
                yAxis.RangeType = ChartAxisRangeType.Set;
            }
            else
            {
                yAxis.RangeType = ChartAxisRangeType.Auto;
            }
        }
        #endregion
    }
}

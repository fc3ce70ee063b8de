/*
 * Sets up the trend chart's Y axes and its date-time X axis, and moves the visible time window
 * when the toolbar buttons and date pickers are used. SetMultiAxes and SetSingleAxis walk the
 * chart's series and assign axes. Series whose names contain "-__Rev", "-__Real" or "-__Live" are
 * treated as companions that follow the axis of the series with the base name. SetDataModel places
 * a window around the current time or, with auto scroll checked, around m_arrayMaxDateTimeToPlot.
 * SetupChartUponDateTimeNavigation shifts the current window start by one period, or re-centres it
 * on a picked date, and stores the position in m_DTCalendarNavigator and the picker. Navigation
 * switches m_CalendarNavigatorMode on, stops and restarts timer1, and sets m_ForceUpdate; the
 * Previous and Next handlers call SetDataModel first only while auto scroll is on and that mode is
 * still off.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Tools;
using Syncfusion.Windows.Forms.Chart;
using ETTrendData;
using System.Collections.Generic;
using System.Globalization;

namespace ETTrend
{
	public partial class TrendView : System.Windows.Forms.Form
	{
        #region Protected ChartSetting Methods
        
        // Configure the Chart with multi Axes, every axis has its own range
        protected void SetMultiAxes()
        {
            RemoveMultiAxes();
            // bFirstChartSeries marks the first base series, which keeps the primary Y axis.
            // bOpposedPosition alternates the side of each added axis: the second base series goes
            // to the opposed side, the third to the near side, the fourth opposed again, and so
            // on.
            bool bFirstChartSeries = true;
            bool bOpposedPosition = true;
            foreach (ChartSeries oCS in lordelinChart.Model.Series)
            {
                // Companion series are skipped here and get their axis in the bAxisChanged block
                // below, looked up from the base name (for a base "Flow" these are "Flow-__Rev",
                // "Flow-__Real" and "Flow-__Live").
                if (!oCS.Name.Contains("-__Rev") && !oCS.Name.Contains("-__Real")
                    && !oCS.Name.Contains("-__Live"))
                {
                    bool bAxisChanged = false;
                    ChartAxis oYAxis = new ChartAxis();
					oYAxis.Orientation = ChartOrientation.Vertical;
                    oYAxis.TitleSpacing = 0.1f;
                    // The axis line takes the series' interior back color; with no interior style
                    // it falls back to the primary Y axis line color.
                    if (null != oCS.Style.Interior)
                    {
                        oYAxis.LineType.ForeColor = oCS.Style.Interior.BackColor;
                    }
                    else
                    {
                        oYAxis.LineType.ForeColor = lordelinChart.PrimaryYAxis.LineType.ForeColor;
                    }

                    SetYAxisRange(ref oYAxis, oCS);

                    // The first base series stays on the primary Y axis. The primary range is
                    // copied from the series' current axis range, and the title is built from the
                    // series Tag.
                    if (bFirstChartSeries)
                    {
                        lordelinChart.PrimaryYAxis.Range.Min = oCS.YAxis.Range.Min;
                        lordelinChart.PrimaryYAxis.Range.Max = oCS.YAxis.Range.Max;
                        lordelinChart.PrimaryYAxis.TitleSpacing = 0.1f;
                        // UnitLabelChange only rewrites labels while m_bUnitLabelChanged is true,
                        // so the flag is set together with the subscription; ResetChart clears it
                        // again.
                        if (IsUnitChangeable(oCS.Tag.ToString()))
                        {
                            lordelinChart.PrimaryYAxis.FormatLabel += UnitLabelChange;
                            m_bUnitLabelChanged = true;
                        }
                        lordelinChart.PrimaryYAxis.Title = GetYAxisTitle(oCS.Tag.ToString());
                        bFirstChartSeries = false;
                        bAxisChanged = true;
                    }
                    else
                    {
                        // Added axes alternate sides, and SideBySide layout places the Y axes next
                        // to each other. Only the primary axis keeps grid lines.
                        oYAxis.OpposedPosition = bOpposedPosition;
                        bOpposedPosition = !bOpposedPosition;
                        lordelinChart.ChartArea.YAxesLayoutMode = ChartAxesLayoutMode.SideBySide;
                        oYAxis.DrawGrid = false;
                        oYAxis.Title = GetYAxisTitle(oCS.Tag.ToString());
                        // Axes are matched by title. Two series whose tags yield the same title
                        // share one axis, whose range is then updated for the new series instead
                        // of a second axis being added.
                        ChartAxis oExistingYAxis = GetAddedYAxis(oYAxis.Title);
                        // Different YAxis is using the same Tag, which will resulting in the same YAxis' Title
                        if (null != oExistingYAxis)
                        {
                            UpdateYAxisRange(ref oExistingYAxis, oCS);
                            oCS.YAxis = oExistingYAxis;
                        }
                        else
                        {
                            // Only a newly added axis counts as a change. In the shared-title
                            // branch bAxisChanged stays false, so that series' companions are not
                            // reassigned here.
                            bAxisChanged = true;
                            if (IsUnitChangeable(oCS.Tag.ToString()))
                            {
                                oYAxis.FormatLabel += UnitLabelChange;
                                m_bUnitLabelChanged = true;
                            }
                            oYAxis.Title = GetYAxisTitle(oCS.Tag.ToString());
                            lordelinChart.Axes.Add(oYAxis);
                            oCS.YAxis = oYAxis;
                        }
                    }

                    if (bAxisChanged)
                    {
                        // A companion is reassigned only when IndexOf finds the series looked up
                        // by the composed name in the collection; otherwise the lookup result is
                        // ignored.
                        if (-1 != lordelinChart.Model.Series.IndexOf(lordelinChart.Model.Series[oCS.Name + "-__Rev"]))
                        {
                            lordelinChart.Model.Series[oCS.Name + "-__Rev"].YAxis = oYAxis;
                        }
                        if (-1 != lordelinChart.Model.Series.IndexOf(lordelinChart.Model.Series[oCS.Name + "-__Real"]))
                        {
                            lordelinChart.Model.Series[oCS.Name + "-__Real"].YAxis = oYAxis;
                        }
                        if (-1 != lordelinChart.Model.Series.IndexOf(lordelinChart.Model.Series[oCS.Name + "-__Live"]))
                        {
                            lordelinChart.Model.Series[oCS.Name + "-__Live"].YAxis = oYAxis;
                        }
                        bAxisChanged = false;
                    }

                }
            }
            // Runs once, after every base series has been given its axis.
            AdjustTrendLabelLocation();
        }
        
        // Configure the Chart with single Axis, every series use the same axis
        protected void SetSingleAxis()
        {
            RemoveMultiAxes();
            foreach (ChartSeries oCS in lordelinChart.Model.Series)
            {
                if (!oCS.Name.Contains("-__Rev")
                    && !oCS.Name.Contains("-__Real")
                    && !oCS.Name.Contains("-__Live") )
                {
                    // Only base series already bound to the primary Y axis are touched here. Any
                    // series still pointing at another axis is left as it is by this loop.
                    if (lordelinChart.PrimaryYAxis == oCS.YAxis)
                    {
                        lordelinChart.PrimaryYAxis.Range.Min = oCS.YAxis.Range.Min;
                        lordelinChart.PrimaryYAxis.Range.Max = oCS.YAxis.Range.Max;
                    }
                }
            }
            AdjustTrendLabelLocation();
        }

        // Clear all the related resources
        protected void ResetChart()
        {
            // Labels are repositioned with the counter already at zero. Each label is then
            // disposed before the list is cleared, so no disposed label stays listed. Clearing
            // m_bUnitLabelChanged makes UnitLabelChange return early until SetMultiAxes sets it
            // again. Series are cleared last.
            seriesCount = 0;
            UpdateLabelsLocation();
            foreach (TrendLabel trendLabel in labelArrays)
            {
                trendLabel.Dispose();
            }
            labelArrays.Clear();
            m_bUnitLabelChanged = false;
            lordelinChart.Model.Series.Clear();
        }
        #endregion

        #region protected void SetToolTips()
        protected void SetToolTips()
		{
			// Initializes the tooltips
			System.Windows.Forms.ToolTip toolTip1 = new System.Windows.Forms.ToolTip(); 
			// Set up the delays for the ToolTip
			toolTip1.AutoPopDelay = 5000;
			toolTip1.InitialDelay = 1000;
			toolTip1.ReshowDelay = 500;
			// Force the ToolTip text to be displayed whether or not the form is active.
			toolTip1.ShowAlways = true; 

		}
        #endregion

        #region DataModel - SetDataModel()
        /// <summary>
        /// Sets the data model based on the selected data model type.
        /// </summary>
        protected void  SetDataModel()
		{
            try
            {
                // RangeType Set makes the axis use the DateTimeRange assigned in the switch below
                // rather than a range computed from the data.
                XAxisTitle();
                trendView.DataModel = (int)dataModel;
                lordelinChart.PrimaryXAxis.RangeType = ChartAxisRangeType.Set;

                DateTime oDateTime;
                switch (dataModel)
                {
                    case DataModel.Minute:
                        {
                            // Non-auto-scroll start is the current time truncated to the minute.
                            DateTime now = DateTime.Now;
                            oDateTime = new DateTime(now.Year, DateTime.Now.Month, DateTime.Now.Day,
                                DateTime.Now.Hour, DateTime.Now.Minute, 0);

                            if (tsAutoScrollButton.Checked == true)
                            {
                                // autoscrolling last updated time
                                oDateTime = new DateTime(m_arrayMaxDateTimeToPlot.Year, m_arrayMaxDateTimeToPlot.Month,
                                    m_arrayMaxDateTimeToPlot.Day, m_arrayMaxDateTimeToPlot.Hour, m_arrayMaxDateTimeToPlot.Minute, 0);
                                // Auto scroll anchors on the last plotted minute. Example:
                                // m_arrayMaxDateTimeToPlot 10:15:42 truncates to 10:15:00. With
                                // m_AutoScrollSecondValue 20, the window runs from 10:14:15
                                // (-65+20 s) to 10:15:15 (20-5 s), which is 60 s wide with 5 s
                                // ticks.
                                lordelinChart.PrimaryXAxis.DateTimeRange = new ChartDateTimeRange(oDateTime.AddSeconds(-65 + m_AutoScrollSecondValue),
                                    oDateTime.AddSeconds(m_AutoScrollSecondValue - 5), 5, ChartDateTimeIntervalType.Seconds);
                            }
                            else
                            {
                                // Without auto scroll the window starts at the current minute and
                                // runs 60 s ahead; "ss" below labels seconds only.
                                lordelinChart.PrimaryXAxis.DateTimeRange = new ChartDateTimeRange(oDateTime, oDateTime.AddSeconds(60),
                                    5, ChartDateTimeIntervalType.Seconds);
                            }
                            
                            lordelinChart.PrimaryXAxis.DateTimeFormat = "ss";
                            break;
                        }

                    case DataModel.Hourly:
                        {
                            if (tsAutoScrollButton.Checked == true)
                            {
                                oDateTime = new DateTime(m_arrayMaxDateTimeToPlot.Year, m_arrayMaxDateTimeToPlot.Month,
                                    m_arrayMaxDateTimeToPlot.Day, m_arrayMaxDateTimeToPlot.Hour,
                                    m_arrayMaxDateTimeToPlot.Minute, 0);
                                // Shows the last 60 minutes ending at the last plotted minute.
                                // Example: 14:37:10 gives 13:37 to 14:37, with ticks every 5
                                // minutes.
                                lordelinChart.PrimaryXAxis.DateTimeRange = new ChartDateTimeRange(oDateTime.AddMinutes(-60), oDateTime,
                                    5, ChartDateTimeIntervalType.Minutes);
                            }
                            else
                            {
                                // Without auto scroll the window is the current clock hour, for
                                // example 14:00 to 15:00.
                                DateTime now = DateTime.Now;
                                oDateTime = new DateTime(now.Year, DateTime.Now.Month, DateTime.Now.Day,
                                    DateTime.Now.Hour, 0, 0);
                                lordelinChart.PrimaryXAxis.DateTimeRange = new ChartDateTimeRange(oDateTime, oDateTime.AddMinutes(60),
                                    5, ChartDateTimeIntervalType.Minutes);
                            }
                            
                            lordelinChart.PrimaryXAxis.DateTimeFormat = "HH:mm";
                            break;
                        }
                    case DataModel.Daily:
                        {
                            // When forecasting data is available it takes precedence over auto
                            // scroll. The window is the 24 hours ending at m_DTCalendarNavigator's
                            // hour.
                            if (m_LoadForecastingDataAvalable)
                            {
                                oDateTime = new DateTime(m_DTCalendarNavigator.Year, m_DTCalendarNavigator.Month,
                                    m_DTCalendarNavigator.Day, m_DTCalendarNavigator.Hour, 0, 0);
                                lordelinChart.PrimaryXAxis.DateTimeRange = new ChartDateTimeRange(oDateTime.AddHours(-24), oDateTime,
                                    1, ChartDateTimeIntervalType.Hours);
                            }
                            else if (tsAutoScrollButton.Checked == true)
                            {
                                oDateTime = new DateTime(m_arrayMaxDateTimeToPlot.Year, m_arrayMaxDateTimeToPlot.Month,
                                    m_arrayMaxDateTimeToPlot.Day, m_arrayMaxDateTimeToPlot.Hour, 0, 0);
                                // If the truncated value equals new DateTime()
                                // (DateTime.MinValue), the current time is used instead. That time
                                // is not truncated to the hour.
                                if (oDateTime == new DateTime())
                                {
                                    oDateTime = new DateTime(DateTime.Now.Ticks);
                                }
                                lordelinChart.PrimaryXAxis.DateTimeRange = new ChartDateTimeRange(oDateTime.AddHours(-24), oDateTime,
                                    1, ChartDateTimeIntervalType.Hours);
                            }
                            else
                            {
                                // Without auto scroll, 24 hours are centred on the current hour.
                                // Example: at 15:20 the window runs from 03:00 to 03:00 the next
                                // day, with hourly ticks labelled "HH".
                                DateTime now = DateTime.Now;
                                oDateTime = new DateTime(now.Year, DateTime.Now.Month, DateTime.Now.Day,
                                    DateTime.Now.Hour, 0, 0);
                                oDateTime = oDateTime.AddHours(-12);
                                lordelinChart.PrimaryXAxis.DateTimeRange = new ChartDateTimeRange(oDateTime, oDateTime.AddHours(24),
                                    1, ChartDateTimeIntervalType.Hours);
                            }
                            
                            lordelinChart.PrimaryXAxis.DateTimeFormat = "HH";
                            break;
                        }
                    case DataModel.Weekly:
                        {
                            // As in Daily, forecasting data wins over auto scroll; the window is
                            // the 7 days ending at the navigator's hour.
                            if (m_LoadForecastingDataAvalable)
                            {
                                oDateTime = new DateTime(m_DTCalendarNavigator.Year, m_DTCalendarNavigator.Month,
                                    m_DTCalendarNavigator.Day, m_DTCalendarNavigator.Hour, 0, 0);
                                lordelinChart.PrimaryXAxis.DateTimeRange = new ChartDateTimeRange(oDateTime.AddDays(-7), oDateTime,
                                     1, ChartDateTimeIntervalType.Days);
                            }
                            else if (tsAutoScrollButton.Checked == true)
                            {
                                oDateTime = new DateTime(m_arrayMaxDateTimeToPlot.Year, m_arrayMaxDateTimeToPlot.Month,
                                    m_arrayMaxDateTimeToPlot.Day, m_arrayMaxDateTimeToPlot.Hour, 0, 0);
                                lordelinChart.PrimaryXAxis.DateTimeRange = new ChartDateTimeRange(oDateTime.AddDays(-7), oDateTime,
                                    1, ChartDateTimeIntervalType.Days);
                            }
                            else
                            {
                                // Without auto scroll, the window starts at midnight three days
                                // ago and spans 7 days, so today is the fourth day shown.
                                DateTime now = DateTime.Now;
                                oDateTime = new DateTime(now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 0);
                                oDateTime = oDateTime.AddDays(-3);
                                lordelinChart.PrimaryXAxis.DateTimeRange = new ChartDateTimeRange(oDateTime, oDateTime.AddDays(7),
                                    1, ChartDateTimeIntervalType.Days);
                            }
                            
                            // The spaces are literal in a custom format string, so each label is
                            // seven spaces followed by the abbreviated day name.
                            lordelinChart.PrimaryXAxis.DateTimeFormat = "       ddd";
                            break;
                        }
                    case DataModel.Monthly:
                        {
                            if (tsAutoScrollButton.Checked == true)
                            {
                                // Auto scroll shows one calendar month ending at midnight of the
                                // last plotted day.
                                oDateTime = new DateTime(m_arrayMaxDateTimeToPlot.Year, m_arrayMaxDateTimeToPlot.Month,
                                    m_arrayMaxDateTimeToPlot.Day, 0, 0, 0);
                                lordelinChart.PrimaryXAxis.DateTimeRange = new ChartDateTimeRange(oDateTime.AddMonths(-1), oDateTime,
                                    1, ChartDateTimeIntervalType.Days);
                            }
                            else
                            {
                                // Without auto scroll the window starts 15 days before today's
                                // midnight and ends one calendar month later. Example: on day 20
                                // it runs from day 5 to day 5 of the next month.
                                DateTime now = DateTime.Now;
                                oDateTime = new DateTime(now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 0);
                                oDateTime = oDateTime.AddDays(-15);
                                lordelinChart.PrimaryXAxis.DateTimeRange = new ChartDateTimeRange(oDateTime, oDateTime.AddMonths(1),
                                    1, ChartDateTimeIntervalType.Days);
                            }
                            
                            lordelinChart.PrimaryXAxis.DateTimeFormat = "dd";
                            break;
                        }
                    case DataModel.Yearly:
                        {
                            
                            if (tsAutoScrollButton.Checked == true)
                            {
                                // The anchor is the first day of the month, so the 12-month window
                                // ends at the start of the last plotted month.
                                oDateTime = new DateTime(m_arrayMaxDateTimeToPlot.Year, m_arrayMaxDateTimeToPlot.Month,
                                    1, 0, 0, 0);
                                lordelinChart.PrimaryXAxis.DateTimeRange = new ChartDateTimeRange(oDateTime.AddMonths(-12), oDateTime,
                                    1, ChartDateTimeIntervalType.Months);

                            }
                            else
                            {
                                // Without auto scroll, six months before the current month's first
                                // day to six months after; "MMM" labels each month by abbreviated
                                // name.
                                DateTime now = DateTime.Now;
                                oDateTime = new DateTime(now.Year, DateTime.Now.Month, 1, 0, 0, 0);
                                oDateTime = oDateTime.AddMonths(-6);
                                lordelinChart.PrimaryXAxis.DateTimeRange = new ChartDateTimeRange(oDateTime, oDateTime.AddMonths(12),
                                    1, ChartDateTimeIntervalType.Months);
                            }
                            lordelinChart.PrimaryXAxis.DateTimeFormat = "MMM";
                            break;
                        }
                }
            }
            catch (Exception)
            {
                // Any exception while building the range is caught here. Only the cursor is reset,
                // so axis settings made before the throw stay in place.
                this.lordelinChart.Cursor = Cursors.Default;
            }
        }
        #endregion
        #region protected void SetTimerTickValue()
        /// <summary>
        /// Sets the interval for generating the timer ticks for the timer object.
        /// </summary>
        protected void SetTimerTickValue()
		{
			// Set the timeer interval based on the data model type selected
			switch (this.dataModel)
			{
				// Minute uses the configurable updateInterval. The other models use fixed
				// milliseconds: 60000 (1 minute) for Hourly, 3600000 (1 hour) for Daily, and
				// 86400000 (24 hours) for Weekly, Monthly and Yearly. Any other dataModel value
				// leaves the interval unchanged.
				case DataModel.Minute:
					this.timer1.Interval = updateInterval;
					break;
				case DataModel.Hourly:
					this.timer1.Interval = 60000;
					break;
				case DataModel.Daily:
					this.timer1.Interval = 3600000;
					break;
				case DataModel.Weekly:
					this.timer1.Interval = 86400000;
					break;
				case DataModel.Monthly:
					this.timer1.Interval = 86400000;
					break;
				case DataModel.Yearly:
					this.timer1.Interval = 86400000;
					break;
			}
		}
        #endregion
		
		#region public Properties
		public Syncfusion.Windows.Forms.Chart.ChartControl LordelinChart
		{
			get
			{
				return lordelinChart;
			}
		}

		/// <summary>
		/// Plain wrapper over isDirty with no side effects.
		/// </summary>
		public bool IsDirty
		{
			get
			{
                return this.isDirty;
			}
			set
			{
                this.isDirty = value;
			}
		}

		public LFTrendView ETTrendView
		{
			get
			{
				return trendView;
			}
		}

		public TreeNode SelectedNode
		{
			get
			{
				return selectedNode;
			}
		}

        /// <summary>
        /// Read-only here; the value is toggled by tsMultiAxes_Click.
        /// </summary>
        public bool IsMultiAxesOn
        {
            get
            {
                return isMultiAxesOn;
            }
        }
        #endregion
        #region SetupChartUponDateTimeNavigation(DateTime currentdtPicker, NavigationType type)
        /// <summary>
        /// Sets the chart properties based on the dateTime selected by the user.
        /// </summary>
        /// <param name="currentdtPicker">
        /// DateTime selected.
        /// </param>
        /// <param name="type">
        /// How the navigation was triggered: previous, next, calendar or mouse click.
        /// </param>
        private void SetupChartUponDateTimeNavigation(DateTime currentdtPicker, NavigationType type)
        {
            // Captures whether calendar navigation was already active before this call. The
            // auto-scroll alignment below only runs when it was, i.e. from the second navigation
            // onward.
            bool bPreviousNavigation = m_CalendarNavigatorMode;
            m_CalendarNavigatorMode = true;
            // The timer stays stopped while the window is rebuilt and is started again at the end
            // of this method. Both next controls are re-enabled on every navigation;
            // NextButton_Click may disable them again afterwards.
            this.timer1.Stop();
            this.buttonAdv2.Enabled = true;
            tsNextButton.Enabled = true;

            // Each offset is one window width in the unit its case uses, but the names are one
            // level off. index (±60) is used as seconds by Minute, NextIndex_Minute as minutes by
            // Hourly, NextIndex_Hourly as hours by Daily, NextIndex_Daily as days by Weekly,
            // NextIndex_Weekly as days by Monthly, and NextIndex_Yearly as months by Yearly.
            int index = 0;
			int NextIndex_Minute = 0;
			int NextIndex_Hourly = 0;
			int NextIndex_Daily = 0;
			int NextIndex_Weekly = 0;
            int NextIndex_Yearly = 0;

            if (type == NavigationType.Previous)
            {
                index = -60; // 60 minutes in the past
                NextIndex_Minute = -60; // 60 minutes in the past
                NextIndex_Hourly = -24; // 24 hours in the past
                NextIndex_Daily = -7; // 7 days in the past
                NextIndex_Weekly = -30; // 30 days in the past
                NextIndex_Yearly = -12; // 12 months in the past
            }
            else if (type == NavigationType.Next)
            {
                index = 60; // 60 minutes in the future
                NextIndex_Minute = 60; // 60 minutes in the future
                NextIndex_Hourly = 24; // 24 hours in the future
                NextIndex_Daily = 7; // 7 days in the future
                NextIndex_Weekly = 30; // 30 days in the future
                NextIndex_Yearly = 12; // 12 months in the future
            }
            else if (type == NavigationType.Calendar || type == NavigationType.MouseClick)
            {
                // All zero: for Calendar the start is rebuilt from the picked date, and for
                // MouseClick a zero shift leaves the current window start unchanged.
                index = 0;
                NextIndex_Minute = 0;
                NextIndex_Hourly = 0;
                NextIndex_Daily = 0;
                NextIndex_Weekly = 0;
                NextIndex_Yearly = 0;
            }

            // Start Date Time
            DateTime oDateTime = currentdtPicker;
            // Time Unit offset between two datetime
            int timeIndex = 0;
            // Each case follows the same four steps. First the window start is taken from the
            // picked date (Calendar) or the current start plus the offset. Next the auto-scroll
            // alignment may run. Then the navigator and picker are set. Last the X axis range and
            // label format are written.
            switch (dataModel)
            {
                case DataModel.Minute:
                    {
                        // A picked minute becomes the window start itself, not its centre.
                        if (type == NavigationType.Calendar)
                        {
                            oDateTime = new DateTime(currentdtPicker.Year, currentdtPicker.Month, currentdtPicker.Day,
                                    currentdtPicker.Hour, currentdtPicker.Minute, 0);
                        }
                        else
                        {
                            oDateTime = lordelinChart.PrimaryXAxis.DateTimeRange.Start.AddSeconds(index);
                        }
                        if (tsAutoScrollButton.Checked == true)
                        {
                            if (bPreviousNavigation == true)
                            {
                                // Puts the navigator at the picker's second inside the window
                                // [start, start+60 s). Example: start 10:14:15 and picker second
                                // 42 give timeIndex -15 and 10:14:42. Picker second 5 would give
                                // 10:14:05, which is before the start, so 60 is added and the
                                // navigator becomes 10:15:05.
                                timeIndex = -oDateTime.Second;
                                DateTime adjustDateTime = oDateTime.AddSeconds(currentdtPicker.Second + timeIndex);
                                if (adjustDateTime < oDateTime)
                                {
                                    timeIndex += 60;
                                }
                            }
                        }
                        //IF we show the previous work cycles with auto scroll it increments the seconds by 60 each time
                        if (type == NavigationType.MouseClick)
                        {
                            // The assignment inside the argument stores m_DTCalendarNavigator
                            // before the picker changes. DateTimePicker_ValueChanged compares the
                            // two, so it does not navigate again when ShowDateTime returns that
                            // same value.
                            this.m_DateTimePicker.Value = ShowDateTime(m_DTCalendarNavigator = currentdtPicker);                            
                        }
                        else
                        {
                            // Unlike the other cases, Minute always adds the picker's second; with
                            // timeIndex 0 the navigator is the window start plus that second.
                            this.m_DateTimePicker.Value = ShowDateTime(m_DTCalendarNavigator = oDateTime.AddSeconds(currentdtPicker.Second + timeIndex));
                        }

                        lordelinChart.PrimaryXAxis.RangeType = ChartAxisRangeType.Set;
                        lordelinChart.PrimaryXAxis.DateTimeRange = new ChartDateTimeRange(oDateTime, oDateTime.AddSeconds(60), 5, ChartDateTimeIntervalType.Seconds);
                        lordelinChart.PrimaryXAxis.DateTimeFormat = "ss";

                        break;
                    }

                case DataModel.Hourly:
                    {
                        // A picked date becomes its whole clock hour; otherwise the start moves by
                        // NextIndex_Minute minutes (±60).
                        if (type == NavigationType.Calendar)
                        {
                            oDateTime = new DateTime(currentdtPicker.Year, currentdtPicker.Month, currentdtPicker.Day,
                                    currentdtPicker.Hour, 0, 0);
                        }
                        else
                        {
                            oDateTime = lordelinChart.PrimaryXAxis.DateTimeRange.Start.AddMinutes(NextIndex_Minute);
                        }
                        if (tsAutoScrollButton.Checked == true)
                        {
                            if (bPreviousNavigation == true)
                            {
                                // Same alignment as Minute, using minutes and wrapping by 60 so
                                // the navigator falls inside the hour shown.
                                timeIndex = -oDateTime.Minute;
                                DateTime adjustDateTime = oDateTime.AddMinutes(currentdtPicker.Minute + timeIndex);
                                if (adjustDateTime < oDateTime)
                                {
                                    timeIndex += 60;
                                }
                            }
                        }
                        if (type == NavigationType.MouseClick)
                        {
                            this.m_DateTimePicker.Value = ShowDateTime(m_DTCalendarNavigator = currentdtPicker);
                        }
                        else if (tsAutoScrollButton.Checked == true && bPreviousNavigation != false)
                        {
                            this.m_DateTimePicker.Value = ShowDateTime(m_DTCalendarNavigator = oDateTime.AddMinutes(currentdtPicker.Minute + timeIndex));
                        }
                        else
                        {
                            // Otherwise the navigator is the window midpoint. Example: start 13:00
                            // gives 13:30.
                            m_DTCalendarNavigator = oDateTime;
                            m_DTCalendarNavigator = m_DTCalendarNavigator.AddMinutes(30);
                            this.m_DateTimePicker.Value = ShowDateTime(m_DTCalendarNavigator);
                        }

                        lordelinChart.PrimaryXAxis.RangeType = ChartAxisRangeType.Set;
                        lordelinChart.PrimaryXAxis.DateTimeRange = new ChartDateTimeRange(oDateTime, oDateTime.AddMinutes(60), 5, ChartDateTimeIntervalType.Minutes);
                        lordelinChart.PrimaryXAxis.DateTimeFormat = "HH:mm";
                        break;
                    }
                case DataModel.Daily:
                    {
                        if (type == NavigationType.Calendar)
                        {
                            // The picked hour minus 12 centres a 24-hour window. Example: 15:xx
                            // gives 03:00 to 03:00 the next day. Otherwise the start moves by
                            // NextIndex_Hourly (±24 hours).
                            oDateTime = new DateTime(currentdtPicker.Year, currentdtPicker.Month, currentdtPicker.Day,
                                    currentdtPicker.Hour, 0, 0);
                            oDateTime = oDateTime.AddHours(-12);
                        }
                        else
                        {
                            oDateTime = lordelinChart.PrimaryXAxis.DateTimeRange.Start.AddHours(NextIndex_Hourly);
                        }
                        if (tsAutoScrollButton.Checked == true)
                        {
                            if (bPreviousNavigation == true)
                            {
                                // Same alignment on the hour of day, wrapping by 24.
                                timeIndex = -oDateTime.Hour;
                                DateTime adjustDateTime = oDateTime.AddHours(currentdtPicker.Hour + timeIndex);
                                if (adjustDateTime < oDateTime)
                                {
                                    timeIndex += 24;
                                }
                            }
                        }
                        if (type == NavigationType.MouseClick)
                        {
                            this.m_DateTimePicker.Value = ShowDateTime(m_DTCalendarNavigator = currentdtPicker);
                        }
                        else if (tsAutoScrollButton.Checked == true && bPreviousNavigation != false)
                        {
                            this.m_DateTimePicker.Value = ShowDateTime(m_DTCalendarNavigator = oDateTime.AddHours(currentdtPicker.Hour + timeIndex));
                        }
                        else
                        {
                            // Midpoint of the day window: start + 12 hours, which brings the 03:00
                            // example back to 15:00.
                            m_DTCalendarNavigator = oDateTime;
                            m_DTCalendarNavigator = m_DTCalendarNavigator.AddHours(12);
                            this.m_DateTimePicker.Value = ShowDateTime(m_DTCalendarNavigator);
                        }

                        lordelinChart.PrimaryXAxis.RangeType = ChartAxisRangeType.Set;
                        lordelinChart.PrimaryXAxis.DateTimeRange = new ChartDateTimeRange(oDateTime, oDateTime.AddHours(24), 1, ChartDateTimeIntervalType.Hours);
                        lordelinChart.PrimaryXAxis.DateTimeFormat = "HH";
                        break;
                    }
                case DataModel.Weekly:
                    {
                        if (type == NavigationType.Calendar)
                        {
                            // Midnight of the picked day minus 3 days, so the picked day is the
                            // fourth of seven. Otherwise the start moves by NextIndex_Daily (±7
                            // days).
                            oDateTime = new DateTime(currentdtPicker.Year, currentdtPicker.Month, currentdtPicker.Day,
                                    0, 0, 0);
                            oDateTime = oDateTime.AddDays(-3);
                        }
                        else
                        {
                            oDateTime = lordelinChart.PrimaryXAxis.DateTimeRange.Start.AddDays(NextIndex_Daily);
                        }
                        if (tsAutoScrollButton.Checked == true)
                        {
                            if (bPreviousNavigation == true)
                            {
                                // Aligns by day of month and uses <=, so an equal day also wraps.
                                // Example: start on day 10 with picker day 12 gives day 12. Picker
                                // day 10 gives timeIndex -3 and day 17.
                                timeIndex = -oDateTime.Day;
                                DateTime adjustDateTime = oDateTime.AddDays(currentdtPicker.Day + timeIndex);
                                if (adjustDateTime <= oDateTime)
                                {
                                    timeIndex += 7;
                                }
                            }
                        }
                        if (type == NavigationType.MouseClick)
                        {
                            this.m_DateTimePicker.Value = ShowDateTime(m_DTCalendarNavigator = currentdtPicker);
                        }
                        else if (tsAutoScrollButton.Checked == true && bPreviousNavigation != false)
                        {
                            this.m_DateTimePicker.Value = ShowDateTime(m_DTCalendarNavigator = oDateTime.AddDays(currentdtPicker.Day + timeIndex));
                        }
                        else
                        {
                            m_DTCalendarNavigator = oDateTime;
                            // 3.5 days puts the midpoint at noon of the fourth day.
                            m_DTCalendarNavigator = m_DTCalendarNavigator.AddDays(3.5);
                            this.m_DateTimePicker.Value = ShowDateTime(m_DTCalendarNavigator);
                        }

                        lordelinChart.PrimaryXAxis.RangeType = ChartAxisRangeType.Set;
                        lordelinChart.PrimaryXAxis.DateTimeRange = new ChartDateTimeRange(oDateTime, oDateTime.AddDays(7), 1, ChartDateTimeIntervalType.Days);
                        lordelinChart.PrimaryXAxis.DateTimeFormat = "       ddd";
                        break;
                    }
                case DataModel.Monthly:
                    {
                        if (type == NavigationType.Calendar)
                        {
                            // Picked midnight minus 15 days with a fixed 30-day window
                            // (AddDays(30) below), whereas SetDataModel's non-auto-scroll Monthly
                            // window spans a calendar month. Otherwise the start moves by
                            // NextIndex_Weekly (±30 days).
                            oDateTime = new DateTime(currentdtPicker.Year, currentdtPicker.Month, currentdtPicker.Day,
                                    0, 0, 0);
                            oDateTime = oDateTime.AddDays(-15);
                        }
                        else
                        {
                            oDateTime = lordelinChart.PrimaryXAxis.DateTimeRange.Start.AddDays(NextIndex_Weekly);
                        }
                        if (tsAutoScrollButton.Checked == true)
                        {
                            if (bPreviousNavigation == true)
                            {
                                // Same day-of-month alignment as Weekly, wrapping by 30, with <=
                                // so an equal day also wraps.
                                timeIndex = -oDateTime.Day;
                                DateTime adjustDateTime = oDateTime.AddDays(currentdtPicker.Day + timeIndex);
                                if (adjustDateTime <= oDateTime)
                                {
                                    timeIndex += 30;
                                }
                            }
                        }
                        if (type == NavigationType.MouseClick)
                        {
                            this.m_DateTimePicker.Value = ShowDateTime(m_DTCalendarNavigator = currentdtPicker);
                        }
                        else if (tsAutoScrollButton.Checked == true && bPreviousNavigation != false)
                        {
                            this.m_DateTimePicker.Value = ShowDateTime(m_DTCalendarNavigator = oDateTime.AddDays(currentdtPicker.Day + timeIndex));
                        }
                        else
                        {
                            m_DTCalendarNavigator = oDateTime;
                            // Midpoint of the 30-day window: start + 15 days.
                            m_DTCalendarNavigator = m_DTCalendarNavigator.AddDays(15);
                            this.m_DateTimePicker.Value = ShowDateTime(m_DTCalendarNavigator);
                        }

                        lordelinChart.PrimaryXAxis.RangeType = ChartAxisRangeType.Set;
                        lordelinChart.PrimaryXAxis.DateTimeRange = new ChartDateTimeRange(oDateTime, oDateTime.AddDays(30), 1, ChartDateTimeIntervalType.Days);
                        lordelinChart.PrimaryXAxis.DateTimeFormat = "dd";
                        break;
                    }
                case DataModel.Yearly:
                    {
                        if (type == NavigationType.Calendar)
                        {
                            // First day of the picked month minus 6 months, so the picked month
                            // sits in the middle of 12. Otherwise the start moves by
                            // NextIndex_Yearly (±12 months).
                            oDateTime = new DateTime(currentdtPicker.Year, currentdtPicker.Month, 1, 0, 0, 0);
                            oDateTime = oDateTime.AddMonths(-6);
                        }
                        else
                        {
                            oDateTime = lordelinChart.PrimaryXAxis.DateTimeRange.Start.AddMonths(NextIndex_Yearly);
                        }

                        if (tsAutoScrollButton.Checked == true)
                        {
                            if (bPreviousNavigation == true)
                            {
                                // Aligns on the month number, wrapping by 12.
                                timeIndex = -oDateTime.Month;
                                DateTime adjustDateTime = oDateTime.AddMonths(currentdtPicker.Month + timeIndex);
                                if (adjustDateTime < oDateTime)
                                {
                                    timeIndex += 12;
                                }
                            }
                        }
                        if (type == NavigationType.MouseClick)
                        {
                            this.m_DateTimePicker.Value = ShowDateTime(m_DTCalendarNavigator = currentdtPicker);
                        }
                        else if (tsAutoScrollButton.Checked == true && bPreviousNavigation != false)
                        {
                            this.m_DateTimePicker.Value = ShowDateTime(m_DTCalendarNavigator = oDateTime.AddMonths(currentdtPicker.Month + timeIndex));
                        }
                        else
                        {
                            m_DTCalendarNavigator = oDateTime;
                            // Midpoint of the year window: start + 6 months.
                            m_DTCalendarNavigator = m_DTCalendarNavigator.AddMonths(6);
                            this.m_DateTimePicker.Value = ShowDateTime(m_DTCalendarNavigator);
                        }

                        lordelinChart.PrimaryXAxis.RangeType = ChartAxisRangeType.Set;
                        lordelinChart.PrimaryXAxis.DateTimeRange = new ChartDateTimeRange(oDateTime, oDateTime.AddMonths(12), 1, ChartDateTimeIntervalType.Months);
                        lordelinChart.PrimaryXAxis.DateTimeFormat = "MMM";
                        break;
                    }
            }
            // Restarts the timer stopped at the top unless something already started it again.
            if (!timer1.Enabled)
            {
                timer1.Start();
            }
            // A Next step past the present snaps back to the live trend unless
            // IsForecastingTrend(now) is true. SetDataModel then rebuilds the window from the
            // current time.
            if (type == NavigationType.Next)
            {
                if (m_DTCalendarNavigator > DateTime.Now && !IsForecastingTrend(DateTime.Now))
                {
                    ShowCurrentDateTimeTrend();
                    SetDataModel();
                }
            }
            lordelinChart.Redraw(true);
            // Set after every navigation, whatever its type.
            m_ForceUpdate = true;
        }
        #endregion
        #region PreviousButton_Click(object sender, System.EventArgs e)
        /// <summary>
        /// Moves the chart view one period into the past for the selected group type.
        /// </summary>
        private void PreviousButton_Click(object sender, System.EventArgs e)
		{
            // Cross hairs belong to the old window and are dropped before it moves.
            crossHairTable.Clear();
            //if autourl action is on then keep the datatime axis hourly cycle when you click on the ‘–‘click 
            if (tsAutoScrollButton.Checked && !m_CalendarNavigatorMode)
            {
                // On the first press out of live auto scroll, the window is rebuilt around the
                // last plotted time so the step goes back from there. Once calendar mode is on
                // this is skipped.
                SetDataModel();
            }
            SetupChartUponDateTimeNavigation(this.m_DateTimePicker.Value, NavigationType.Previous);
		}
        #endregion
        #region NextButton_Click(object sender, System.EventArgs e)
        /// <summary>
        /// Moves the chart view one period into the future for the selected group type.
        /// </summary>
		private void NextButton_Click(object sender, System.EventArgs e)
		{
            crossHairTable.Clear();
            // Kept because SetupChartUponDateTimeNavigation switches m_CalendarNavigatorMode on.
            // Both tests below need the mode from before this click.
            bool bFlag = m_CalendarNavigatorMode;
            
            //if autourl action is on then keep the datatime axis hourly cycle when you click on the '+'click 
            if (tsAutoScrollButton.Checked && !m_CalendarNavigatorMode)
            {
                SetDataModel();
            }
            // The two branches exclude each other. The ordinary Next step runs unless the chart
            // was already in calendar mode with forecasting data; that case takes the forecasting
            // branch below.
            if (!bFlag || !m_LoadForecastingDataAvalable)
            {
                SetupChartUponDateTimeNavigation(this.m_DateTimePicker.Value, NavigationType.Next);
            }
            if (bFlag && m_LoadForecastingDataAvalable)
            {
                // Only Daily (24 hours) and Weekly (7 days) advance the navigator; other models
                // re-centre on it unchanged. Daily example with auto scroll off: navigator 15:40
                // becomes 15:40 next day, the window becomes 03:00 to 03:00, and the navigator
                // ends at 15:00.
                switch (dataModel)
                {
                    case DataModel.Daily:
                        this.m_DTCalendarNavigator = this.m_DTCalendarNavigator.AddHours(24);
                        break;
                    case DataModel.Weekly:
                        this.m_DTCalendarNavigator = this.m_DTCalendarNavigator.AddDays(7);
                        break;

                }
                SetupChartUponDateTimeNavigation(this.m_DTCalendarNavigator, NavigationType.Calendar);
                // Overrides the re-enable done inside SetupChartUponDateTimeNavigation. Next stays
                // available only while the navigator is earlier than now plus m_DayForecasting
                // days.
                if (m_DTCalendarNavigator < DateTime.Now.AddDays(m_DayForecasting))
                {
                    this.buttonAdv2.Enabled = true;
                    tsNextButton.Enabled = true;
                }
                else
                {
                    this.buttonAdv2.Enabled = false;
                    tsNextButton.Enabled = false;
                }
            }
        }
        #endregion
        #region AddButton_Click(object sender, System.EventArgs e)
        private void buttonAdv1_Click(object sender, System.EventArgs e)
        {           
            
        }
        #endregion
        #region ShowCurrentDateTimeTrend_Click(object sender, System.EventArgs e)
        private void buttonAdv2_Click(object sender, System.EventArgs e)
        {
        }
        #endregion
        #region private void tsMultiAxes_Click(object sender, System.EventArgs e)
        private void tsMultiAxes_Click(object sender, System.EventArgs e)
        {
            /* When the chart is in calendar navigation mode, show the current
             * datetime trend first so that the chart gets refreshed.
             */
            if (m_CalendarNavigatorMode)
            {
                ShowCurrentDateTimeTrend_Click();
            }

            // The model read here is written back before DataModelComboBox, so the reload below
            // uses the model that was active at the click.
            DataModel currentDataModel = dataModel;

            // The toggled state is mirrored into the button check mark and into trendView.
            this.isMultiAxesOn = !this.isMultiAxesOn;
            this.tsMultiAxes.Checked = this.isMultiAxesOn;
            this.trendView.IsMultiAxesOn = this.isMultiAxesOn;

            RemoveMultiAxes();
            // ResetChart must come before GetandDrawTodaysDataPoints so old series and labels are
            // gone before the data is drawn again with the new axis mode. The trend mode is reset
            // to Default last.
            lordelinChart.Cursor = Cursors.WaitCursor;
            //get the data back
            dataModel = currentDataModel;
            DataModelComboBox();
            ShowCurrentDateTimeTrend();
            ResetChart();
            GetandDrawTodaysDataPoints();
            lordelinChart.Cursor = Cursors.Default;
            thisTrendMode = TrendMode.Default;
        }
        #endregion
        #region private void DateTimePicker_ValueChanged(object sender, System.EventArgs e)
        private void DateTimePicker_ValueChanged(object sender, System.EventArgs e)
        {
            if (m_DateTimePicker != null)
            {
                // Only navigates when the picker differs from m_DTCalendarNavigator. Navigation
                // code stores the navigator before setting the picker, so its own updates with an
                // equal value do not re-enter here. Out-of-view cross hairs are pruned on every
                // change.
                if (m_DateTimePicker.Value != m_DTCalendarNavigator)
                {
                    SetupChartUponDateTimeNavigation(this.m_DateTimePicker.Value, NavigationType.Calendar);
                }
            }
            ClearAllCrossHairWhenOutOfView();
        }
        #endregion
        #region private void dateTimePickerAdv1_ValueChanged(object sender, System.EventArgs e)
        private void dateTimePickerAdv1_ValueChanged(object sender, System.EventArgs e)
        {
            // Any change triggers a full reload: series and labels are cleared and the data points
            // are fetched and drawn again.
            lordelinChart.Cursor = Cursors.WaitCursor;
            ResetChart();
            GetandDrawTodaysDataPoints();
            lordelinChart.Cursor = Cursors.Default;
        }
        #endregion
        #region Axis label and cross hair helpers

        private void UnitLabelChange(object sender, ChartFormatAxisLabelEventArgs e)
        {
            // Returns early until SetMultiAxes has subscribed at least one axis; ResetChart
            // switches it off.
            if (!m_bUnitLabelChanged)
            {
                return;
            }
            ChartAxis oYAxis = (ChartAxis)sender;
            if (null != oYAxis)
            {
                // The series is found by the axis title, which SetMultiAxes builds from the series
                // Tag.
                ChartSeries oCS = GetChartSeries(oYAxis.Title);
                if (null != oCS)
                {
                    // The label shows the value scaled by the tag's unit multiple. Example: value
                    // 2.5 with multiple 1000 gives "2500", formatted with the current culture.
                    // Handled makes the chart use this text.
                    e.Label = (e.Value * GetUnitMultiple(oCS.Tag.ToString())).ToString();
                    e.Handled = true;
                }
            }
        }

        private void ClearAllCrossHairWhenOutOfView()
        {
            // The visible X range is turned into pixel positions and back into chart points on row
            // 0 to get DateX bounds. Any cross hair whose X value lies outside them is removed.
            List<object> list = new List<object>();
            double doubleStartRange = lordelinChart.PrimaryXAxis.Range.Min;
            double doubleEndRange = lordelinChart.PrimaryXAxis.Range.Max;
            int intStartIndex = (int)lordelinChart.PrimaryXAxis.GetCoordinateFromValue(doubleStartRange);
            int intEndIndex = (int)lordelinChart.PrimaryXAxis.GetCoordinateFromValue(doubleEndRange);
            ChartPoint oStartPoint = lordelinChart.ChartArea.GetValueByPoint(new Point(intStartIndex, 0));
            ChartPoint oEndPoint = lordelinChart.ChartArea.GetValueByPoint(new Point(intEndIndex, 0));
            foreach (object obj in crossHairTable.Keys)
            {
                CrossHair oCrossHair = (CrossHair)crossHairTable[obj];
                if (oCrossHair.CrossHairXValue < oStartPoint.DateX
                    || oCrossHair.CrossHairXValue > oEndPoint.DateX)
                {
                    // Keys are collected first and removed afterwards, because removing during the
                    // foreach would change the collection being enumerated.
                    list.Add(obj);
                }
            }
            for (int i = 0; i < list.Count; i++)
            {
                crossHairTable.Remove(list[i]);
            }
        }
        #endregion


		#region protected override void Dispose( bool disposing )
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are released only when disposing is true.
			if( disposing && components != null )
			{
				components.Dispose();
			}
			Dispose();
			base.Dispose( disposing );
		}
		#endregion

	}
}

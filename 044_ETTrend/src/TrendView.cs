/*
 * Builds the window that plots one trend chart for a tree node and keeps its chart, toolbars,
 * timers and saved trend settings in step. The constructor wires chart mouse, key, paint, scroll
 * and drag events, styles the legend, starts the timers and draws the node's data points. It then
 * reads refresh and buffer sizes from the application settings and creates the background update
 * thread. The stored trend settings object is filled from the live chart axes when plot options
 * are needed and saved on close if the user agrees. Closing runs the class's own Dispose, which
 * stops the update thread and releases every drawing object, control and table it holds.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Chart;
using Syncfusion.Drawing;
using Syncfusion.Windows.Forms.Chart.Scrolling;
using Syncfusion.GridHelperClasses;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Gantt;
using Syncfusion.Windows.Forms.Tools;
using Syncfusion.Windows.Forms.Tools.XPMenus;
using ETTrendData;
using System.ComponentModel.Design;
using System.Security.Policy;
using System.Globalization;
using System.Drawing.Printing;
using System.Configuration;


namespace ETTrend
{
	/// <summary>
	/// Form that displays a trend chart.
	/// </summary>
	public partial class TrendView : System.Windows.Forms.Form
	{
        TrendMode thisTrendMode;

		string trendsFilePath = "";
		#region component defines

        private bool logging = false;

		private Syncfusion.Windows.Forms.Chart.ChartControl lordelinChart;
        CommandBar commandBarStandard = new CommandBar();
        CommandBar commandBarForecasting = new CommandBar();
        System.Windows.Forms.ToolStrip ts = new ToolStrip();
        UpdateTrendThread updateThread;
		public DelegateUpdateData delegateUpdateData;
		System.Windows.Forms.Label dateLabel;
		private System.Windows.Forms.ColorDialog colorDialog1;
		private System.Windows.Forms.FontDialog fontDialog1;
		private System.Windows.Forms.CheckBox multiAxisOption;
		private System.Windows.Forms.PrintDialog printDialog1;
		private System.Windows.Forms.PrintPreviewDialog printPreviewDialog1;
		public System.Collections.Hashtable oneWeekDataPoints = new System.Collections.Hashtable();
		private int totalDataPointsPerGraph = 24;
		TrendGrid gridControl1;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.ContextMenuStrip chartContextMenuStrip;
        private System.Windows.Forms.Timer timer1;
		/// <summary>
		/// pen and pen2 become dotted and pen3 gets an arrow end cap in the constructor; these
		/// pens, the marker pen, font and brushes are all released in Dispose.
		/// </summary>
		System.Drawing.Pen pen = new Pen(Color.Black, 1);
		System.Drawing.Pen pen2 = new Pen(Color.Red, 1);
		System.Drawing.Pen pen3 = new Pen(Color.Black, 1);
		System.Drawing.Pen pen4 = new Pen(Color.Cyan, 1);
		System.Drawing.Pen m_PenCalendarMarker = new Pen(Color.Red, 2);
		System.Drawing.Font font = new Font("Arial", (float) 8.5);
		System.Drawing.SolidBrush brush = new SolidBrush(Color.Black);
		System.Drawing.SolidBrush brush2 = new SolidBrush(Color.Red);	
		/// <summary>
		/// Alpha 128 makes this dark blue brush about half transparent.
		/// </summary>
		System.Drawing.SolidBrush brush3 = new SolidBrush(System.Drawing.Color.FromArgb((128), 0,0,128)); 
		int selectedSeriesIndex = -1;
		private System.Windows.Forms.ToolStripButton tsNormalizeButton;
		private System.Windows.Forms.ToolStripButton tsAutoScrollButton;
		private System.Windows.Forms.ToolStripButton tsRefreshDataButton;
		System.Windows.Forms.ToolStripButton dwStripButton = new System.Windows.Forms.ToolStripButton();
		System.Windows.Forms.ToolStripButton gridStripButton = new System.Windows.Forms.ToolStripButton();
        System.Windows.Forms.ToolStripButton zoomInStripButton = new System.Windows.Forms.ToolStripButton();
        System.Windows.Forms.ToolStripButton displayPointMarkersStripButton = new System.Windows.Forms.ToolStripButton();
		bool showCrossHairs = true;
		/// <summary>
		/// Compared against the forecasting window in IsForecastingTrend and moved to the current
		/// time by ShowCurrentDateTime when forecasting data is available.
		/// </summary>
		public DateTime m_DTCalendarNavigator = DateTime.Now;
		Hashtable crossHairTable = new Hashtable();
		int verticalXPosition;
		int verticalYPosition;
		int horizontalXPosition;
		int horizontalYPosition;
		string chartAreaPoint;
		int savedVerticalXPosition;
		int savedVerticalYPosition;
		int savedHorizontalXPosition;
		int savedHorizontalYPosition;
		string savedChartAreaPoint;
		Syncfusion.Windows.Forms.Tools.DateTimePickerAdv dateTimePickerAdv1;
		System.Drawing.Drawing2D.GraphicsPath crossGraphicsPath = new System.Drawing.Drawing2D.GraphicsPath();
		System.Drawing.Drawing2D.GraphicsPath ptPath = new System.Drawing.Drawing2D.GraphicsPath();
		System.Drawing.PointF[] points;
		int m_PtPathTotalPointsSeries;
		int selectedCrossHairKey = -1;
		ArrayList m_CurrentLabelsLocation = new ArrayList();
		int currentScrollValue = 0;
		protected Point m_MouseDownPoint = Point.Empty;
		private System.Windows.Forms.ToolStripLabel toolStripLabel1;
		System.Windows.Forms.ToolStripControlHost m_ToolStripItem;
		private System.Windows.Forms.ToolStripButton tsPreviousButton1;
		private System.Windows.Forms.ToolStripLabel toolStripLabel2;
		System.Windows.Forms.DateTimePicker         m_DateTimePicker;
		private System.Windows.Forms.ToolStripLabel toolStripLabel3;
		private System.Windows.Forms.ToolStripButton tsNextButton;
		private System.Windows.Forms.Timer timerMinute;
		private System.Windows.Forms.ToolStripButton tsShowCurrentDateTimeTrend;
		private System.Windows.Forms.ToolStripLabel toolStripLabel4;
		int m_AutoScrollSecondCounter = 0;
		int m_AutoScrollSecondValue = 60;
		ChartArrayModel m_arrayModel;
		string m_arrayModelName;
		string m_arrayModelAlias;
		DateTime m_arrayMaxDateTimeToPlot;
		DateTime minTime = DateTime.Now;
		DateTime maxTime = DateTime.Now;
		DateTime currentTime = DateTime.Now;
		DateTime startTime = DateTime.Now;
		/// <summary>
		/// Replaced in the constructor by the "UpdateInterval" application setting when that
		/// setting parses to a positive number.
		/// </summary>
		public int updateInterval = 3600000;//3600000 represents one hour.
		/// <summary>
		/// These per-model buffer sizes are defaults; the constructor overwrites each one with its
		/// matching application setting only when that setting is greater than zero.
		/// </summary>
		public int m_MinuteModelDataBuffer = 60;
		public int m_HourlyModelDataBuffer = 2;
		public int m_DailyModelDataBuffer = 7;
        public int m_WeeklyModelDataBuffer = 4;
		public int m_MonthlyModelDataBuffer = 2;
		public int m_YearlyModelDataBuffer = 2;
		int xAxisTickInterval = 4;
		/// <summary>
		/// Starting data model; the constructor selects the matching entry of tsDataModeComboBox
		/// from it.
		/// </summary>
		DataModel dataModel = DataModel.Daily;
		private System.Windows.Forms.Timer timerCurrentDateTimeTrend;
		ArrayList labelArrays = new ArrayList();			
		int labelDefaultPosX = 50;
		int labelDefaultPosY = 50;
        private System.Windows.Forms.Timer timerMouseClicks;
		Rectangle zoomRectangle = new Rectangle(0,0,0,0);
		bool valueChangeIsOn = true;
		double m_YMax = 0;
		double m_XMin = 0;
		TreeView treeView;
		System.Windows.Forms.TreeNode selectedNode;
		bool mouseDown = false;
		bool crossHairSelected = false;
		int m_MouseClickSelectedSeriesIndex = -1;
		int m_CrossHairEditingIndex = -1;
		/// <summary>
		/// When set, OnClosing asks whether to save before the window closes.
		/// </summary>
		bool isDirty = false;
		private int xWidthValue;  
		private int yHeightValue;
		/// <summary>
		/// Number of days after now that still count as forecasting period in IsForecastingTrend.
		/// </summary>
		int m_DayForecasting = 7;
		int plotDayIndex;
		int weekDayIndex;
		bool zooming;
		int zoomLevel;
		int seriesCount;
		ChartSeries selectedSeries;
		ChartSeries hoveredOverSeries;
		public bool isSmallScaleOn;
		public bool m_CalendarNavigatorMode;
		bool m_isChartEmptyPoint;
		bool m_isMouseUpCalled;
		bool m_CrossHairEditing;
		bool m_bUnitLabelChanged;
		/// <summary>
		/// Gates all forecasting behaviour: the forecasting check, re-enabling the next button and
		/// turning on calendar navigator mode.
		/// </summary>
		bool m_LoadForecastingDataAvalable;
		bool m_ForceUpdate;
		double yAxisMin;
		double yAxisMax;
		bool isMultiAxesOn;
		bool m_DisplayPointMarkers = true;
		ScatterConnectType m_ScatterConnectType = ScatterConnectType.Spline;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripComboBox tsDataModeComboBox;
		private Syncfusion.Windows.Forms.Tools.XPMenus.BarItem barItem1;
		private Syncfusion.Windows.Forms.Tools.XPMenus.BarItem barItem2;
		private Syncfusion.Windows.Forms.Tools.XPMenus.BarItem barItem3;
		private Syncfusion.Windows.Forms.Tools.CommandBarController commandBarController1;
		private Syncfusion.Windows.Forms.ButtonAdv buttonAdv1;
		private Syncfusion.Windows.Forms.ButtonAdv buttonAdv2;
		private System.Windows.Forms.ToolStripButton tsMultiAxes;

		#endregion

		#region properties

		LFTrendView trendView;
		#endregion

		#region constructors 
		/// <summary>
		/// Order matters: treeView must be assigned before the LFTrendView is built because its
		/// constructor receives treeView.TagsNodeList, and the settings object must exist before
		/// SetandDrawTrend and the point marker check read it.
		/// </summary>
		public TrendView(TreeNode node , System.Collections.Hashtable dataPoints, string trendFilePath, TreeView parent )
		{
            // Double buffering with all painting in WM_PAINT reduces flicker when the chart and
            // overlays are redrawn.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);

			InitializeComponent();
			trendsFilePath = trendFilePath;
		
			ResizeBegin +=new EventHandler(TrendView_ResizeBegin);
			ResizeEnd +=new EventHandler(TrendView_ResizeEnd);

			this.treeView = parent;
			this.selectedNode = node;
			trendView = new LFTrendView(node.Text, trendsFilePath, treeView.TagsNodeList);

			this.KeyDown+=new KeyEventHandler(TrendView_KeyDown);
			
			this.lordelinChart.Text = node.Text;
			//GrphicsContext event handler.
            this.lordelinChart.Paint += new System.Windows.Forms.PaintEventHandler(this.lordelinChart_Paint);
			lordelinChart.ChartRegionMouseMove+=new ChartRegionMouseEventHandler(lordelinChart_ChartRegionMouseMove);
			lordelinChart.ChartRegionMouseDown+=new Syncfusion.Windows.Forms.Chart.ChartRegionMouseEventHandler(lordelinChart_ChartRegionMouseDown);
			this.lordelinChart.MouseDown+= new MouseEventHandler(lordelinChart_MouseDown);
			
			lordelinChart.ChartAreaPaint+=new PaintEventHandler(lordelinChart_ChartAreaPaint);
			lordelinChart.ChartRegionMouseUp+=new Syncfusion.Windows.Forms.Chart.ChartRegionMouseEventHandler(lordelinChart_ChartRegionMouseUp);
			this.LordelinChart.DoubleClick+=new EventHandler(LordelinChart_DoubleClick);
			lordelinChart.ShowToolTips = true;
            lordelinChart.KeyUp += new System.Windows.Forms.KeyEventHandler(this.lordelinChart_KeyUp);
			this.lordelinChart.KeyDown+=new KeyEventHandler(lordelinChart_KeyDown);
			// Scrolling the horizontal bar of the primary X axis reports through
			// TrendView_ValueChanged.
			lordelinChart.GetHScrollBar(lordelinChart.PrimaryXAxis).ValueChanged+=new Syncfusion.Windows.Forms.Chart.Scrolling.ChartScrollBarValueChangedEventHandler(TrendView_ValueChanged);
			lordelinChart.PrimaryYAxis.VisibleRangeChanged+=new EventHandler(PrimaryYAxis_VisibleRangeChanged);
		 				
		
		
			lordelinChart.Legend.BackColor = Color.White;
			lordelinChart.Legend.Border.ForeColor = Color.DarkGray;
			
			lordelinChart.LegendPosition = ChartDock.Right;
			
			lordelinChart.Legend.RepresentationType = ChartLegendRepresentationType.RectShape;
		    lordelinChart.LegendsPlacement = Syncfusion.Windows.Forms.Chart.ChartPlacement.Outside;
			lordelinChart.Legend.BackInterior =  new Syncfusion.Drawing.BrushInfo(Color.White);
			lordelinChart.Legend.ShowBorder = true ;
            lordelinChart.Legend.ItemsSize = new System.Drawing.Size(15, 15);
			lordelinChart.LegendAlignment = Syncfusion.Windows.Forms.Chart.ChartAlignment.Center;
			Control.CheckForIllegalCrossThreadCalls = false;
			// currentTime and startTime both start at noon of today's date.
			currentTime = new DateTime(System.DateTime.Now.Year ,System.DateTime.Now.Month ,System.DateTime.Now.Day , 12, 0, 0);
			startTime = new DateTime(System.DateTime.Now.Year ,System.DateTime.Now.Month ,System.DateTime.Now.Day, 12, 0, 0);
			lordelinChart.DragDrop+=new DragEventHandler(lordelinChart_DragDrop);
			lordelinChart.DragOver +=new DragEventHandler(lordelinChart_DragOver);
			
		
			//START-----Axis Context Menus -----
			
			System.Drawing.Bitmap bmp = new Bitmap(typeof(TreeView), "TreeViewNodes.bmp");
			imageList = new ImageList();
			// ImageSize has to be set before AddStrip, since the strip is cut into images of this
			// width.
			imageList.ImageSize = new System.Drawing.Size(16, 15);
			// add images to imagelist.
			imageList.Images.AddStrip(bmp);
			imageList.TransparentColor = System.Drawing.Color.Magenta;

            chartContextMenuStrip = new System.Windows.Forms.ContextMenuStrip();
            // The Opening handler is attached before CreateContextMenuItems fills the menu.
            chartContextMenuStrip.Opening +=new System.ComponentModel.CancelEventHandler(chartContextMenuStrip_Opening);
            CreateContextMenuItems();


			tsAutoScrollButton.Checked = true;

			timer1.Tick+=new EventHandler(timer1_Tick);
			timer1.Start();
			timerMinute.Tick+=new EventHandler(timerMinute_Tick);
            timerMinute.Start();

            timerMouseClicks.Tick += new EventHandler(timerMouseClicks_Tick);
            // The click timer gets a 500 millisecond interval here but is not started here.
            timerMouseClicks.Interval = 500;

			SetInitialTrendsData();
			SetToolStrip();

			SetandDrawTrend(node.Text, dataPoints);

			pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
			pen2.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;

			m_PenCalendarMarker.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;
		
			lordelinChart.ImprovePerformance = true;

			#region Get trend program settings from application setting

			//Get default values ("UpdateInterval") , ("MinuteModelDataBuffer"), ("HourlyModelDataBuffer"), ("DailyModelDataBuffer"),
			//("MonthlyModelDataBuffer"), ("YearlyModelDataBuffer");

			int updateIntervalValue = Convert.ToInt32(ConfigurationManager.AppSettings["UpdateInterval"], CultureInfo.InvariantCulture);
			// A missing setting makes Convert.ToInt32 return 0, so the default stays; non-numeric
			// text would throw a FormatException.
			if(updateIntervalValue > 0)
			{
				updateInterval = updateIntervalValue;
			}
		
			int minuteModelDataBufferValue = Convert.ToInt32(ConfigurationManager.AppSettings["MinuteModelDataBuffer"], CultureInfo.InvariantCulture);
			if(minuteModelDataBufferValue  > 0)
			{
				m_MinuteModelDataBuffer = minuteModelDataBufferValue ;
			}

			minuteModelDataBufferValue = Convert.ToInt32(ConfigurationManager.AppSettings["HourlyModelDataBuffer"], CultureInfo.InvariantCulture);
			if(minuteModelDataBufferValue  > 0)
			{
				m_HourlyModelDataBuffer = minuteModelDataBufferValue ;
			}

			minuteModelDataBufferValue = Convert.ToInt32(ConfigurationManager.AppSettings["DailyModelDataBuffer"], CultureInfo.InvariantCulture);
			if(minuteModelDataBufferValue  > 0)
			{
				m_DailyModelDataBuffer = minuteModelDataBufferValue ;
			}

			minuteModelDataBufferValue = Convert.ToInt32(ConfigurationManager.AppSettings["WeeklyModelDataBuffer"], CultureInfo.InvariantCulture);
			if(minuteModelDataBufferValue  > 0)
			{
				m_WeeklyModelDataBuffer = minuteModelDataBufferValue ;
			}

			minuteModelDataBufferValue = Convert.ToInt32(ConfigurationManager.AppSettings["MonthlyModelDataBuffer"], CultureInfo.InvariantCulture);
			if(minuteModelDataBufferValue  > 0)
			{
				m_MonthlyModelDataBuffer = minuteModelDataBufferValue ;
			}

			minuteModelDataBufferValue = Convert.ToInt32(ConfigurationManager.AppSettings["YearlyModelDataBuffer"], CultureInfo.InvariantCulture);
			if(minuteModelDataBufferValue  > 0)
			{
				m_YearlyModelDataBuffer = minuteModelDataBufferValue ;
			}

		
			#endregion
	
			tsDataModeComboBox.SelectedIndexChanged+=new EventHandler(tsDataModeComboBox_SelectedIndexChanged);
			// The combo box index is one less than the DataModel value; the handler is attached
			// first so that this selection can raise SelectedIndexChanged.
			tsDataModeComboBox.SelectedIndex = ((int) dataModel) - 1;
			m_DisplayPointMarkers = trendView.IsDisplayPointMarkers;
			if(m_DisplayPointMarkers)
			{
				displayPointMarkersStripButton.CheckState = CheckState.Checked;
			}
			else			
			{
				displayPointMarkersStripButton.CheckState = CheckState.Unchecked;
			}
			// Cleared after the setup above so that building the initial chart does not count as
			// an unsaved change.
			this.IsDirty = false;

			// The update thread receives this form, and delegateUpdateData wraps UpdateData.
			updateThread = new UpdateTrendThread(this);
			delegateUpdateData = new DelegateUpdateData(UpdateData);			
			this.gridControl1.BorderStyle = BorderStyle.FixedSingle;
			this.lordelinChart.Zooming.ShowBorder = true;
			lordelinChart.Zooming.Border.ForeColor = Color.Blue;
            this.lordelinChart.Zooming.Interior = new BrushInfo(Syncfusion.Drawing.GradientStyle.ForwardDiagonal, Color.LightGray, Color.Gray);

			this.lordelinChart.Zooming.Opacity = (float)0.6;
            // A zero size hides the zoom button of the horizontal scroll bar.
            lordelinChart.GetHScrollBar(lordelinChart.PrimaryXAxis).ZoomButton.Size = new System.Drawing.Size(0, 0);


			//set the custom arrow for the pen
			System.Drawing.Drawing2D.AdjustableArrowCap cap = new System.Drawing.Drawing2D.AdjustableArrowCap( 4, 4, true);
			// AdjustableArrowCap(4, 4, true) gives a filled arrowhead 4 units wide and 4 high at
			// the end of lines drawn with pen3.
			pen3.EndCap = System.Drawing.Drawing2D.LineCap.Custom;
			pen3.CustomEndCap = cap;		
		}

		/// <summary>
		/// Gives each plotted series a color from a fixed table of 20, in series order, and stores
		/// it in the series' TrendsOptions entry.
		/// </summary>
		public void InitializeMeterColors()
		{
			Color []drawColors;
			Color []drawColorsFixed = new Color []  
						  {
							  Color.Maroon,
							  Color.Gray,
							  Color.Orange,
							  Color.Blue, 
							  Color.Green,
							  Color.Cyan,
							  Color.Violet,
							  Color.Gold,
							  Color.Red, 
							  Color.Black ,
							  Color.Peru,
							  Color.Navy,
							  Color.LimeGreen,
							  Color.DodgerBlue,
							  Color.DarkViolet,
							  Color.DarkKhaki,
							  Color.Salmon,
							  Color.Silver,
							  Color.DarkOrange,
							  Color.SteelBlue
						  };
			drawColors = drawColorsFixed;

			int index = 0;
			foreach (ChartSeries line in this.lordelinChart.Model.Series)
			{
				// Series whose names carry the "-__Rev", "-__Real" or "-__Live" markers are
				// skipped and take no color slot.
				if(line.Name.Contains("-__Rev") || line.Name.Contains("-__Real") || line.Name.Contains("-__Live"))
					continue;

				// The index wraps after the last color, so the 21st counted series gets Maroon
				// again; it advances even when the series has no TrendsOptions entry.
				Color color = drawColors[index++];
				if(index >= drawColors.Length)
					index = 0;
				if(ETTrendView.TrendsOptions.Contains((line.Text)))
				{
					((TrendsOptions)ETTrendView.TrendsOptions[line.Text]).TrendColor = color;    
				}
			}
		}

		/// <summary>
		/// Override the window resize begin event to NOT do anything
		/// The chart also overrides it this event to paint the trend label
		/// on the control however the mouse location does not give the
		/// right value while resizing
		/// </summary>
		private void TrendView_ResizeBegin(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Label positions are recalculated once, after the user finishes resizing, instead of
		/// during the drag.
		/// </summary>
		private void TrendView_ResizeEnd(object sender, EventArgs e)
		{
			AdjustTrendLabelLocation();
		}

		/// <summary>
		/// Check start and end time if it is a forecasting trend
		/// </summary>
		/// <returns>True if the calendar navigator lies in the forecasting period</returns>
		bool IsForecastingTrend(DateTime startTime)
		{
			// Start times in the future are clamped to now; this changes only the local copy
			// because the parameter hides the startTime field.
			if(startTime > DateTime.Now)
			{
				startTime = DateTime.Now;
			}

			if(m_LoadForecastingDataAvalable)
			{
				if(dataModel == DataModel.Daily || dataModel == DataModel.Weekly)
				{
                    // True only for Daily or Weekly when the navigator is in the range from
                    // startTime up to, but not including, now plus m_DayForecasting days; with 7
                    // days, a navigator 3 days ahead is inside and one 8 days ahead is not.
                    if (startTime <= m_DTCalendarNavigator  && m_DTCalendarNavigator < System.DateTime.Now.AddDays(m_DayForecasting))
					{
						return true;
					}
				}
			}
			
			return false;
		}

		/// <summary>
		/// Returns dt without milliseconds, with its minute, or hour and minute, replaced by the
		/// current clock value according to the data model.
		/// </summary>
		System.DateTime ShowDateTime(System.DateTime dt)
		{			
			// Building from the components drops milliseconds; Minute and Hourly return this value
			// unchanged.
			DateTime dtToReturn = new DateTime(dt.Year, dt.Month, dt.Day, dt.Hour, dt.Minute, dt.Second);
			DateTime currentTime = System.DateTime.Now;
			switch(dataModel)
			{
				case DataModel.Daily:
					// Example: dt at 10:15:30 with the clock at 14:42 gives 10:42:30 for Daily and
					// 14:42:30 for Weekly, Monthly or Yearly.
					dtToReturn = new DateTime(dt.Year, dt.Month, dt.Day, dt.Hour, currentTime.Minute, dt.Second);
					break;
				case DataModel.Weekly:
                case DataModel.Monthly:
                case DataModel.Yearly:
                    dtToReturn = new DateTime(dt.Year, dt.Month, dt.Day, currentTime.Hour, currentTime.Minute, dt.Second);
					break;
				case DataModel.Minute:
					break;
				case DataModel.Hourly:
					break;
			}

			return dtToReturn;
		}

		/// <summary>
		/// Jumps the date picker to now and disables both forward buttons, because there is nothing
		/// later to show unless forecast data exists.
		/// </summary>
		void ShowCurrentDateTime()
		{
			m_DateTimePicker.Value = System.DateTime.Now;
			tsNextButton.Enabled = false;
			buttonAdv2.Enabled = false;
			if(m_LoadForecastingDataAvalable)
			{
				m_DTCalendarNavigator = DateTime.Now;
				// Only tsNextButton is re-enabled for forecasting; buttonAdv2 stays disabled.
				tsNextButton.Enabled = true;
			}
		}

		void ShowCurrentDateTimeTrend()
		{
			ShowCurrentDateTime();
			// Calendar navigator mode stays on only when forecasting data is available, so the
			// chart can move into the forecast period.
			m_CalendarNavigatorMode = false;
			if(m_LoadForecastingDataAvalable)
			{
				m_CalendarNavigatorMode = true;
			}
		}
		void ShowCurrentDateTimeTrend_Click()
		{
			// Restarts timer1 if an earlier action stopped it, so returning to the current trend
			// resumes its ticks.
			if(!timer1.Enabled)
			{
				timer1.Start();
			}
			ShowCurrentDateTimeTrend();
		}
		private void tsShowCurrentDateTimeTrend_Click(object sender, System.EventArgs e)
		{
			ShowCurrentDateTimeTrend_Click();

			// The data model is reapplied after moving to the current date and time, using the
			// updated picker and navigator values.
			SetDataModel();
		}
		private void LordelinChart_DoubleClick(object sender, EventArgs e)
		{
			ShowCurrentDateTimeTrend_Click();

			// While the grid is shown the double click only resets to the current time and does
			// not open the plot options.
			if(this.gridControl1.Visible)
				return;
			DoPlotOption(true);
		}

		private void PrimaryYAxis_VisibleRangeChanged(object sender, EventArgs e)
		{
			// The vertical scroll bar is hidden only when the Y axis is fully zoomed out; this
			// handler never shows it again.
			if(lordelinChart.PrimaryYAxis.ZoomFactor == 1)
			{
				lordelinChart.GetVScrollBar(lordelinChart.PrimaryYAxis).Visible = false;
			}
		}
		#endregion

		#region child override functions

		/// <summary>
		/// Override for closing form event so it asks whether to save
		/// the changes before closing the control
		/// </summary>
		/// <param name="e">arguments</param>
		protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
		{
			// Cancel keeps the window open, Yes saves the title, data model number, multi-axis
			// flag and point marker flag before closing, and No closes without saving.
			if(isDirty)
			{
				DialogResult result = MessageBox.Show(this, "Would you like to save changes?", Text, MessageBoxButtons.YesNoCancel);
				if(result == DialogResult.Cancel)
				{
					e.Cancel = true;
					return;
				}
				else if(result == DialogResult.Yes)
				{
					trendView.SaveTrend(Text, (int)dataModel, isMultiAxesOn, m_DisplayPointMarkers);
				}
			}

			
			// Calls the class's own Dispose below, not Component.Dispose, releasing the update
			// thread and drawing resources.
			Dispose();
			base.OnClosing(e);
		}

    #endregion

		#region Disposable
		
		/// <summary>
		/// Each member is released only if not null and then set to null, so a second call skips
		/// what is already gone.
		/// </summary>
		public void Dispose()
		{
			if (updateThread != null)
			{
				// The update thread is stopped first, before the chart, timers and tables are
				// released.
				updateThread.StopThread();
				updateThread = null;
			}

			if(tsDataModeComboBox != null)
			{
				tsDataModeComboBox.Dispose();
				tsDataModeComboBox = null;
			}

			if (pen != null)
			{
				pen.Dispose();
				pen = null;
			}

			if(pen2 != null)
			{
				pen2.Dispose();
				pen2 = null;
			}

			if(pen3 != null)
			{
				pen3.Dispose();
				pen3 = null;
			}

			if(pen4 != null)
			{
				pen4.Dispose();
				pen4 = null;
			}

			if(m_PenCalendarMarker != null)
			{
				m_PenCalendarMarker.Dispose();
				m_PenCalendarMarker = null;
			}

			if(font != null)
			{
				font.Dispose();
				font = null;
			}

			if(brush != null)
			{
				brush.Dispose();
				brush = null;
			}

			if(brush2 != null)
			{
				brush2.Dispose();
				brush2 = null;
			}
		
			if(brush3 != null)
			{
				brush3.Dispose();
				brush3 = null;
			}

			if(crossGraphicsPath!= null)
			{
				crossGraphicsPath.Dispose();
				crossGraphicsPath = null;
			}
		
			if(ptPath != null)
			{
				ptPath.Dispose();
				ptPath = null;
			}

			if(dwStripButton != null)
			{
				dwStripButton.Dispose();
				dwStripButton = null;
			}

			if(gridStripButton != null)
			{	
				gridStripButton.Dispose();
				gridStripButton = null;
			}

			if(zoomInStripButton != null)
			{
				zoomInStripButton.Dispose();
				zoomInStripButton = null;
			}

            if (displayPointMarkersStripButton != null)
			{
                displayPointMarkersStripButton.Dispose();
                displayPointMarkersStripButton = null;
			}

			if(imageList != null)
			{
				imageList.Dispose();
				imageList = null;
			}

			if(chartContextMenuStrip != null)
			{
				chartContextMenuStrip.Dispose();
				chartContextMenuStrip = null;
			}

			if(timer1 != null)
			{
				timer1.Dispose();
				timer1 = null;
			}

			if(timerMinute != null)
			{
				timerMinute.Dispose();
				timerMinute = null;
			}
			if(timerCurrentDateTimeTrend != null)
			{
				timerCurrentDateTimeTrend.Dispose();
				timerCurrentDateTimeTrend = null;
			}		

			if(trendView != null)
			{
				trendView.Dispose();
				trendView = null;
			}

			if(oneWeekDataPoints != null)
			{
				// Hashtables and lists are cleared and dropped rather than disposed; trend labels
				// below are disposed one by one first.
				oneWeekDataPoints.Clear();
				oneWeekDataPoints = null;
			}
		
			if(crossHairTable != null)
			{
				crossHairTable.Clear();
				crossHairTable = null;
			}	
			
			if(commandBarStandard != null)
			{
				commandBarStandard.Dispose();
				commandBarStandard = null;
			}

			if(commandBarForecasting != null)
			{
				commandBarForecasting.Dispose();
				commandBarForecasting = null;
			}

			if(ts != null)
			{
				ts.Dispose();
				ts = null;
			}

			if(commandBarController1 != null)
			{
				commandBarController1.Dispose();
				commandBarController1 = null;
			}		

			if(gridControl1 != null)
			{
				gridControl1.Dispose();
				gridControl1 = null;
			}

			if(lordelinChart != null)
			{
				lordelinChart.Dispose();
				lordelinChart = null;
			}

			if(labelArrays!= null)
			{
				foreach(TrendLabel label in labelArrays)
				{				
					label.Dispose();
				}
				labelArrays.Clear();
				labelArrays = null;
			}

			if(m_CurrentLabelsLocation != null)
			{
				m_CurrentLabelsLocation.Clear();
				m_CurrentLabelsLocation = null;
			}

			if(m_DateTimePicker != null)
			{
				m_DateTimePicker.Dispose();
				m_DateTimePicker = null;
			}
		}
		
		#endregion
		/// <summary>
		/// Get the four values of x min, x max, y min, and y max
		/// x min and y min represents the lower left corner
		/// x max and y max represetns the upper right corner of the
		/// cartesian graph
		/// </summary>
		/// <param name="XMin">Gets the X Minimum</param>
		/// <param name="XMax">Gets the X Maximum</param>
		/// <param name="YMin">Gets the Y Minimum</param>
		/// <param name="YMax">Gets the Y Maximum</param>
        public void GetPrimaryXYCoordinateLimit(ref float XMin, ref float XMax, ref float YMin, ref float YMax)
		{
            // Converts both ends of each primary axis range to chart pixel coordinates; the values
            // passed in through the ref parameters are ignored and overwritten.
            double xVal = lordelinChart.PrimaryXAxis.Range.Max;
            double xMinVal = lordelinChart.PrimaryXAxis.Range.Min; 

            XMax = lordelinChart.PrimaryXAxis.GetCoordinateFromValue(xVal);
            XMin = lordelinChart.PrimaryXAxis.GetCoordinateFromValue(xMinVal);


            double yVal = lordelinChart.PrimaryYAxis.Range.Max;
            double yMinVal = lordelinChart.PrimaryYAxis.Range.Min;
            
            YMax = lordelinChart.PrimaryYAxis.GetCoordinateFromValue(yVal);
            YMin = lordelinChart.PrimaryYAxis.GetCoordinateFromValue(yMinVal);
            
		}

		/// <summary>
		/// Returns the Y axis of the first ordinary series whose Tag text equals the alias, or null
		/// if none matches; auxiliary "-__Rev", "-__Real" and "-__Live" series are never
		/// considered.
		/// </summary>
		Syncfusion.Windows.Forms.Chart.ChartAxis GetChartAxis(string aliasString)
		{
			Syncfusion.Windows.Forms.Chart.ChartAxis chart = null;
			foreach (ChartSeries line in this.lordelinChart.Model.Series)
			{
				if(line.Name.Contains("-__Rev") || line.Name.Contains("-__Real") || line.Name.Contains("-__Live"))
					continue;

				if(line.Tag.ToString() == aliasString)
				{
					chart = line.YAxis;
					break;
				}
			}
			return chart;
		}
		/// <summary>
		/// Fills the saved axis settings from the live chart so the plot options have limits to
		/// show; nothing happens while m_isChartEmptyPoint is set.
		/// </summary>
		void UpdateTrendViewToPlotOptions()
		{
			if(m_isChartEmptyPoint)
				return;

			if(isMultiAxesOn)
			{			
				int length = this.trendView.YAxisCollection.Length;
				for(int i=0; i<length; i++)
				{
					Syncfusion.Windows.Forms.Chart.ChartAxis chart = GetChartAxis(trendView.YAxisCollection[i].Alias);
					// An axis alias that no plotted series uses is marked as unused; only used
					// axes get their limits filled.
					if(chart == null)
						trendView.YAxisCollection[i].IsUsed = false;
					else
					{
						trendView.YAxisCollection[i].IsUsed = true;
						string ymax = trendView.YAxisCollection[i].YAxisManualMaxLimit;
						string ymin = trendView.YAxisCollection[i].YAxisManualMinLimit;
						string step = trendView.YAxisCollection[i].YAxisManualStep;

						// If any one of max, min or step is empty, all three are replaced from the
						// live axis range; for example max "100", min "" and step "10" are all
						// overwritten.
						if(ymax == "" || ymin == "" || step == "")
						{
							// ToString uses the current culture, so decimals are written with the
							// user's separator.
							trendView.YAxisCollection[i].YAxisManualMaxLimit = chart.Range.Max.ToString();
							trendView.YAxisCollection[i].YAxisManualMinLimit = chart.Range.Min.ToString();
							trendView.YAxisCollection[i].YAxisManualStep = chart.Range.Interval.ToString();
						}
					}
				}
			}
			else
			{	
				// Without multiple axes, the single set of manual limits is filled from the
				// primary Y axis under the same empty-field rule.
				string ymax = trendView.AxesOptions.YAxisManualMaxLimit;
				string ymin = trendView.AxesOptions.YAxisManualMinLimit;
				string step = trendView.AxesOptions.YAxisManualStep;
			
				if(ymax == "" || ymin == "" || step == "")
				{
					trendView.AxesOptions.YAxisManualMaxLimit = lordelinChart.PrimaryYAxis.Range.Max.ToString();
					trendView.AxesOptions.YAxisManualMinLimit = lordelinChart.PrimaryYAxis.Range.Min.ToString();
					trendView.AxesOptions.YAxisManualStep = lordelinChart.PrimaryYAxis.Range.Interval.ToString();
				}
			}
		}
	}
}

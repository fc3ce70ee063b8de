/*
 * Shows summed energy and cost figures in a Syncfusion grid for a chosen date and data mode,
 * grouped into areas, regions and zones, each split into interchange, generation and consumption
 * categories with one row per element. On load the form reads a column layout as XML through
 * EAData and builds two header rows from it. It then fetches a data table for the picker's date
 * and mode, lets DataCalc sort it into per-key lists, and FillGridRows turns those into
 * collapsible rows whose sums roll up from element to category to top row. The date picker, mode
 * combo, server combo, refresh timer and toolbar buttons all end in RefreshDatagrid, which the
 * IgnoreChanges flag silences while the code sets controls itself. Expand state lives in the Rows
 * dictionary across rebuilds, and startingRowIndex carries the next free row from one group to the
 * next. Columns must be built before rows, because every value written looks up its column's type
 * in the Columns array.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Tools;
using ZentaRa;
using TalvaNor;

namespace ETEAView {
  /// <summary>
  /// The constructor opens the interchange connection and fills the server list, while
  /// EAViewer_Load creates the data accessor, lays out the columns and runs the first refresh;
  /// eaData exists only after Load has run.
  /// </summary>
  public class EAViewer : Form {

    /// <summary>
    /// Help file name given to Help.ShowHelp by EAViewer_HelpRequested, together with a fixed topic
    /// id.
    /// </summary>
    internal static readonly string s_HelpFile = "dalvivan.chm";

    #region internal variables

    /// <summary>
    /// Created in InitializeServerTracker and set back to null when the connection check fails;
    /// EAViewer_Load tests it and skips all setup, including creating eaData, when it is null.
    /// </summary>
    internal InterchangeClient m_DatabaseTracker;
    /// <summary>
    /// Slot 0 holds a placeholder and slots 1 to 4 hold names from the application settings, so a
    /// server number can index the array directly, as SetServerName does.
    /// </summary>
    string[] servers;
    /// <summary>
    /// Clamped to 0..4 by GetConfigValueInt, which keeps servers[counter] in range when the server
    /// combo is filled; it is also the highest number SetServerName accepts.
    /// </summary>
    int numServers;
    /// <summary>
    /// Distance from an EAViewerColumns value to its grid column. Column 1 carries the row labels,
    /// so enum value 0 lands in grid column 2 and TotalCharge (21) in column 23.
    /// GetTopColumnFirstColumn and GetTopColumnLastColumn also start counting from it.
    /// </summary>
    const int ColumnOffset = 2;
    /// <summary>
    /// Minimum width of the label column, applied after ResizeToFit and whenever ShowHideRows
    /// expands a row.
    /// </summary>
    const int FirstColumnWidth = 180;
    /// <summary>
    /// Back colours of top rows and of the interchange, generation and consumption category rows.
    /// Ctrl+Alt+K in gridControl1_KeyDown swaps all four, and topRowColor alone decides which
    /// palette comes next.
    /// </summary>
    private Color topRowColor = System.Drawing.Color.Bisque;
    private Color middleRow1Color = System.Drawing.Color.LightCyan;
    private Color middleRow2Color = System.Drawing.Color.SeaShell;
    private Color middleRow3Color = System.Drawing.Color.LightYellow;
    /// <summary>
    /// Back colour of element rows; unlike the four above, the palette toggle leaves it as it is.
    /// </summary>
    private Color childRowColor = System.Drawing.Color.White;
    /// <summary>
    /// Passed to eaData.GetColumns, which returns the XML text that GetColumns parses into the
    /// header layout.
    /// </summary>
    private string columnsFilePath = "EAColumns.Xml";

    /// <summary>
    /// Toggled by Ctrl+Alt+T. While true, GetData fetches nothing, SetupGridRows draws the fixed
    /// rows of GetTestRows, and row-building errors are not shown.
    /// </summary>
    bool useTestValues;
    /// <summary>
    /// Static copies of the cost and MW precision settings, seeded in the constructor and updated
    /// in UpdateSettings; being static, they can be read without a reference to the form.
    /// </summary>
    internal static int reportsCostPrecision = 2;
    internal static int reportsMwPrecision = 2;
    internal static StringCollection reportsFilter = new StringCollection();
    /// <summary>
    /// Current DataMode. comboDataMode's SelectedIndex is cast straight to and from this enum, so
    /// the combo's item order has to match the enum values.
    /// </summary>
    private DataMode dataMode = DataMode.Hourly;
    /// <summary>
    /// Last grid row used so far. GetRows resets it to 2, the two header rows. Each FillGridRows
    /// call starts after it and leaves it on its own last row, so areas, regions and zones stack
    /// without overlap.
    /// </summary>
    private int startingRowIndex = 2;
    /// <summary>
    /// Data accessor created in EAViewer_Load from m_DatabaseTracker; it stays null before Load and
    /// whenever the connection check failed.
    /// </summary>
    private EAData eaData;
    /// <summary>
    /// Latest completed 15-minute calculation time as reported by eaData. Seeded in EAViewer_Load,
    /// then refreshed through UpdateLastCompletedCalcTime, which hands the previous value back to
    /// eaData. The timer runs only in Minutes mode while the picker shows exactly this value.
    /// </summary>
    private DateTime LastCompletedCalcTime;
    /// <summary>
    /// Gives each value column's position in the flattened Columns array and in the per-category
    /// accumulation arrays; adding ColumnOffset gives the grid column. Count sizes those arrays at
    /// 22 slots. The fill methods write slot 6 only through ImpExpCount. Because MaxPeakDemand
    /// carries the same value, casting the loop counter back to the enum reaches the same slot
    /// either way.
    /// </summary>
    protected enum EAViewerColumns {
      MaxPeakUsage = 0,
      OnPeakUsage = 1,
      MidPeakUsage = 2,
      OffPeakUsage = 3,
      NoTouUsage = 4,
      IncrementalUsage = 5,
      ImpExpCount = 6,
      MaxPeakDemand = 6, // purposely duplicate ImpExpCount spot
      OnPeakDemand = 7,
      OffMidPeakDemand = 8,
      NoTouDemand = 9,
      UsageCharge = 10,
      DemandCharge = 11,
      DailyCharge = 12,
      WheelingCharge = 13,
      MvarCharge = 14,
      PFCharge = 15,
      TariffCharge = 16,
      FuelCharge = 17,
      UD1Charge = 18,
      UD2Charge = 19,
      UD3Charge = 20,
      TotalCharge = 21,
      Count = 22
    };

    /// <summary>
    /// One entry per child element of the column XML root, in document order. Each holds its child
    /// columns and, after CreateGridColumns, the grid column where its merged caption starts.
    /// </summary>
    TopColumn[] topColumns;
    /// <summary>
    /// All child columns flattened in XML order. SetCellValue indexes it with EAViewerColumns, so
    /// the XML's column order has to follow that enum.
    /// </summary>
    Column[] Columns;
    /// <summary>
    /// Drag-move state filled by gridControl1_CellClick: the grid columns being dragged and the
    /// range inside their top column where they may land. Model_OleDropAtRowCol moves only when a
    /// single column was picked, that is when firstColumnToMove equals lastColumnToMove.
    /// </summary>
    int firstColumnToMove;
    int lastColumnToMove;
    int lastColumnCanMoveTo;
    int firstColumnCanMoveTo;
    /// <summary>
    /// Cell under the last right-click, with X as the column and Y as the row; the context-menu
    /// handlers read it after the menu closes.
    /// </summary>
    Point ClickLocation;

    GridRangeInfo selectedRangeInfoFrom;

    /// <summary>
    /// Row state keyed by group label and key, plus the category for category rows, for example "G|
    /// K" and "G| K| C" with a space after each bar. The entries outlive each rebuild, which is how
    /// IsExpanded carries over when the data is reloaded.
    /// </summary>
    Dictionary<string, Row> Rows = new Dictionary<string, Row>();

    /// <summary>
    /// Whatever eaData returned for the current mode and date, or its area data after a failed
    /// fetch. It is handed to DataCalc unchanged, and GetRows draws nothing while it is null.
    /// </summary>
    object dataTableObject;
    /// <summary>
    /// Widths recorded by SetColumnWidths, one per grid column including column 0. At close they
    /// stand in for any column whose live width reads as zero.
    /// </summary>
    int[] colWidths;

    /// <summary>
    /// Designer sizes of the date picker's calendar, captured in the constructor so the static
    /// calendar-mode helpers can switch between the full and the month-only drop-down. Being
    /// static, they are shared by every instance and hold whatever the latest constructor stored.
    /// MonthCalendarSize keeps the original width with a height of 32.
    /// </summary>
    private static int OriginalBottomHeight = 0;
    private static Size OriginalCalendarSize = Size.Empty;
    private static Size MonthCalendarSize = Size.Empty;
    #endregion

    #region controls
    private System.ComponentModel.IContainer components;
    private GridControl gridControl1;
    private DateTimePickerAdv dateTimePickerAdv1;
    private System.Windows.Forms.Timer timer1;
    private ToolStripEx toolStripEx1;
    private ToolStripButton toolStripOptionsButton;
    private ToolStripButton toolStripButtonReports;
    private ToolStripButton toolStripButtonCurrent;
    private ToolStripPanelItem toolStripPanelItem3;
    private ToolStripLabel toolStripLabel3;
    private ToolStripComboBox comboDataMode;
    private ToolStripPanelItem toolStripPanelItem2;
    private ToolStripLabel toolStripLabelDateTime;
    private ToolTip toolTip1;
    private ToolStripComboBox toolStripComboBoxServers;
    private ToolStripLabel toolStripLabelServerConnection;
    #endregion

    #region internal parameters
    /// <summary>
    /// Returns the interchange client, which is null after a failed connection check.
    /// </summary>
    internal InterchangeClient DBClient {
      get { return this.m_DatabaseTracker; }
    }
    #endregion

    #region external parameters
    bool hideAllAreas = false;
    bool hideAllZones = false;
    bool hideAllRegions = false;
    private bool IgnoreChanges = false;

    /// <summary>
    /// Setting this only stores the mode. comboDataMode_SelectedIndexChanged follows it with
    /// SetCalendarMode and RefreshDatagrid, and any other caller has to do the same for the picker
    /// and grid to match.
    /// </summary>
    public DataMode ViewerDataMode {
      get {
        return this.dataMode;
      }
      set {
        this.dataMode = value;
      }
    }
    /// <summary>
    /// The picker value that GetData passes as both the start and the end of the fetch.
    /// </summary>
    public DateTime ViewerDateTime {
      get {
        return this.dateTimePickerAdv1.Value;
      }
    }
    public string DateTimePickerCustomFormat {
      get {
        return this.dateTimePickerAdv1.CustomFormat;
      }
    }
    public GridControl EAGrid {
      get {
        return this.gridControl1;
      }
    }
    /// <summary>
    /// Read on every call to SetCellValue, so a value saved by UpdateSettings applies on the next
    /// rebuild.
    /// </summary>
    public int CostPrecision {
      get {
        return Properties.Settings.Default.CostPrecision;
      }
    }
    /// <summary>
    /// Divisor for cost columns in SetCellValue, and the multiplier UpdateTopColumnText shows in
    /// cost captions when it is not 1.
    /// </summary>
    public float CurrencyBase {
      get {
        return Properties.Settings.Default.CurrencyBase;
      }
    }
    /// <summary>
    /// When false, energy values are shown in kW: SetCellValue divides by 0.001 and the captions
    /// read kW instead of MW.
    /// </summary>
    public bool EnergyUnitsMW {
      get {
        return Properties.Settings.Default.EnergyUnitsMW;
      }
    }
    /// <summary>
    /// Cache for Filter; null until first read, replaced wholesale by UpdateSettings.
    /// </summary>
    StringCollection filter;
    /// <summary>
    /// Entries name rows to hide: a whole group by its label, a top row as "label|key" or a
    /// category as "label|key|category". The stored setting joins entries with a double bar, so a
    /// single bar inside an entry survives the split.
    /// </summary>
    public StringCollection Filter {
      get {
        // The setting is parsed only on first read; later reads return the cached collection until
        // UpdateSettings replaces it.
        if (null == this.filter) {
          string scFilter = Properties.Settings.Default.Filter;
          this.filter = new StringCollection();
          int curPos = 0;
          // Splits on "||": "A||B|x" gives "A" and "B|x". A trailing "||" adds nothing, a leading
          // one yields an empty first entry, and an empty setting gives an empty collection.
          int pos = scFilter.IndexOf("||");
          while (-1 != pos) {
            this.filter.Add(scFilter.Substring(curPos, pos - curPos));
            curPos = pos + 2;
            pos = scFilter.IndexOf("||", curPos);
          }
          // Adds the text after the last separator, or the whole setting when it has no separator.
          if (curPos < scFilter.Length) {
            this.filter.Add(scFilter.Substring(curPos));
          }
        }
        return this.filter;
      }
    }
    /// <summary>
    /// Decimal places for Energy-type columns; cost columns use CostPrecision instead.
    /// </summary>
    public int MWPrecision {
      get {
        return Properties.Settings.Default.MWPrecision;
      }
    }
    public bool HideAllAreas {
      get {
        return hideAllAreas;
      }
      set {
        hideAllAreas = value;
      }
    }

    public bool HideAllZones {
      get {
        return hideAllZones;
      }
      set {
        hideAllZones = value;
      }
    }

    public bool HideAllRegions {
      get {
        return hideAllRegions;
      }
      set {
        hideAllRegions = value;
      }
    }

    #endregion
    #region external methods
    #region external event handling

    /// <summary>
    /// The combo index is cast to DataMode, and the picker format is switched before the refresh so
    /// the fetch uses the new mode. Under IgnoreChanges, as in the Current button and Load, the
    /// mode and format still change but the refresh is skipped.
    /// </summary>
    private void comboDataMode_SelectedIndexChanged(object sender, EventArgs e) {
      this.ViewerDataMode = (DataMode)comboDataMode.SelectedIndex;
      this.SetCalendarMode();
      this.RefreshDatagrid();
    }
    /// <summary>
    /// Loads dataTableObject for the picker's value, passed as both the start and the end of the
    /// range. Test mode leaves the previous object in place. On any exception the message goes to
    /// the console and eaData's area data is used instead; the wait cursor is cleared on both
    /// paths.
    /// </summary>
    protected void GetData() {
      if (this.useTestValues) {
        return;
      }
      try {
        this.Cursor = Cursors.WaitCursor;
        dataTableObject = eaData.GetDataTable(this.ViewerDataMode,
            dateTimePickerAdv1.Value, dateTimePickerAdv1.Value, false);
        this.Cursor = Cursors.Default;
      }
      catch (Exception exc) {
        this.Cursor = Cursors.Default;
        if (!this.useTestValues) {
          Console.WriteLine(exc.Message);
          dataTableObject = eaData.GetAreaData();
        }
      }
    }

    /// <summary>
    /// Writes the display settings and the row filter to the saved application settings and to the
    /// static report copies. The filter is joined with "||", the inverse of the Filter getter: "A"
    /// and "B" give "A||B", and an empty collection gives an empty string. The passed collection
    /// becomes the cached filter. Nothing here redraws the grid; the changes show on the next
    /// rebuild.
    /// </summary>
    internal void UpdateSettings(
    int _CostPrecision, 
      int _MWPrecision, 
      bool _EnergyUnitsMW,
      float _CurrencyBase, 
      StringCollection _Filter) 
    {
      Properties.Settings.Default.CostPrecision = _CostPrecision;
      Properties.Settings.Default.MWPrecision = _MWPrecision;
      Properties.Settings.Default.EnergyUnitsMW = _EnergyUnitsMW;
      Properties.Settings.Default.CurrencyBase = _CurrencyBase;
      StringBuilder sbFilter = new StringBuilder();
      // Puts the separator before every element except the first.
      bool firstOne = true;
      foreach (string element in _Filter) {
        if (!firstOne) {
          sbFilter.Append("||");
        }
        sbFilter.Append(element);
        firstOne = false;
      }
      Properties.Settings.Default.Filter = sbFilter.ToString();
      Properties.Settings.Default.Save();
      reportsCostPrecision = _CostPrecision;
      reportsMwPrecision = _MWPrecision;
      this.filter = _Filter;
    }

    /// <summary>
    /// Prints the grid scaled to fit through GridPrintToFitDocument once the user confirms the
    /// print dialog; failures are reported in a message box instead of being thrown.
    /// </summary>
    void toolStripButtonPrint_Click(object sender, EventArgs e) {
      try {
        GridPrintToFitDocument gridPrintToFitDocument =
            new GridPrintToFitDocument(gridControl1, true);
        PrintDialog printDialog = new PrintDialog();
        printDialog.Document = gridPrintToFitDocument;
        if (printDialog.ShowDialog() == DialogResult.OK) {
          gridPrintToFitDocument.Print();
        }
      }
      catch (Exception exc) {
        MessageBox.Show("An error occurred attempting to print the grid - "
            + exc.Message);
      }
    }
    /// <summary>
    /// Counts nested ValueChanged calls. Assigning the picker's Value inside the handler raises the
    /// event again. The nested call sees 2, resets the counter and returns, so the rounding and the
    /// refresh run once.
    /// </summary>
    int valueTracker = 0;
    /// <summary>
    /// Reacts to any picker change not made under IgnoreChanges. In Minutes mode the time is first
    /// snapped to a quarter hour, then the timer state and the grid are refreshed.
    /// </summary>
    private void dateTimePickerAdv1_ValueChanged(object sender, EventArgs e) {
      if (IgnoreChanges) {
        return;
      }
      if (this.ViewerDataMode == DataMode.Minutes) {
        valueTracker++;
        if (valueTracker <= 1) {
          DateTime dt = this.dateTimePickerAdv1.Value;
          // Drops the minutes and seconds; the snapped quarter is added back below.
          DateTime dtNew = new DateTime(dt.Year, dt.Month, dt.Day, dt.Hour, 0, 0);
          // Snaps to a quarter hour. 10:44 truncates to 10:30, and 10:29 gives 10:15. 10:31 is one
          // past a quarter, so it goes up to 10:45. 10:59 gives 3 − 4 = −1 quarters, that is 9:45.
          // Minutes 1, 16, 31 and 46 step forward, and 59 steps back into the previous hour.
          int minutes = dt.Minute / 15;
          if (dt.Minute % 15 == 1) {
            ++minutes;
          }
          else if (dt.Minute == 59) {
            minutes -= 4;
          }
          this.dateTimePickerAdv1.Value = dtNew.AddMinutes(minutes * 15);
        }


        if (valueTracker > 1) {
          valueTracker = 0;
          return;
        }
        this.dateTimePickerAdv1.Refresh();
      }
      // The timer state is updated before the refresh, so it compares the picker against a freshly
      // read LastCompletedCalcTime.
      this.UpdateTimerState();
      valueTracker = 0;
      this.RefreshDatagrid();
    }

    /// <summary>
    /// Schedules the next tick relative to a point 15 minutes back: the interval is
    /// GetNextTimeTick() minus (now − 15 min) in milliseconds, rounded up, plus 20 000 ms. If that
    /// tick is 10:15:00 and now is 10:20:00, the gap is 10 minutes, giving 600 000 + 20 000 = 620
    /// 000 ms.
    /// </summary>
    private void UpdateTimerInterval() {

      TimeSpan nextTick = this.GetNextTimeTick() - DateTime.Now.AddMinutes(-15);
      int milliseconds = (int)Math.Ceiling(nextTick.TotalMilliseconds) + 20000;
      timer1.Interval = milliseconds;

    }
    /// <summary>
    /// Runs the timer only in Minutes mode while the picker shows exactly the latest completed
    /// calculation time; browsing any other time or mode leaves it stopped.
    /// </summary>
    private void UpdateTimerState() {
      timer1.Stop();
      this.UpdateLastCompletedCalcTime();

      timer1.Enabled =
         (ViewerDataMode == DataMode.Minutes && dateTimePickerAdv1.Value == LastCompletedCalcTime);
      if (timer1.Enabled) {
        UpdateTimerInterval();

        timer1.Start();
      }
    }

    /// <summary>
    /// Opens the reports dialog modally with this form as its source and disposes of it once it
    /// closes.
    /// </summary>
    private void toolStripButtonReports_Click(object sender, EventArgs e) {
      EAReports eaReports = new EAReports(this);
      eaReports.ShowDialog();
      eaReports.Dispose();
    }

    /// <summary>
    /// Jumps to the first data mode (combo index 0) and the latest completed calculation time.
    /// IgnoreChanges keeps the combo and picker handlers from refreshing or rounding, so exactly
    /// one refresh runs at the end, after the timer state is set.
    /// </summary>
    private void toolStripButtonCurrent_Click(object sender, EventArgs e) {
      IgnoreChanges = true;
      this.comboDataMode.SelectedIndex = 0;
      this.UpdateLastCompletedCalcTime();
      this.dateTimePickerAdv1.Value = this.LastCompletedCalcTime;
      IgnoreChanges = false;
      this.UpdateTimerState();
      this.RefreshDatagrid();
    }

    /// <summary>
    /// Runs only when the constructor's connection check succeeded. The column layout comes before
    /// the first row build. The picker and combo are set under IgnoreChanges, so their handlers
    /// adjust the mode and calendar without fetching, and the single fetch comes last.
    /// </summary>
    private void EAViewer_Load(object sender, EventArgs e) {
      if (m_DatabaseTracker != null) {
        eaData = new EAData(m_DatabaseTracker);
        // A non-empty ColumnWidths setting shows that a previous close has saved settings, because
        // EAViewer_FormClosing always writes it; only then is the saved location applied.
        if (0 < Properties.Settings.Default.ColumnWidths.Length) {
          this.Location = Properties.Settings.Default.WindowLocation;
        }
        SetupGridColumns();
        IgnoreChanges = true;
        dateTimePickerAdv1.Value = GetLastTimeTick();
        // This assignment runs comboDataMode_SelectedIndexChanged, which sets the calendar mode
        // while IgnoreChanges holds back its refresh.
        comboDataMode.SelectedIndex = (int)this.ViewerDataMode;
        IgnoreChanges = false;

        // Seeds LastCompletedCalcTime by rounding the current time in the current mode;
        // UpdateTimerState then hands this value to eaData to obtain the reported one.
        LastCompletedCalcTime = EAData.RoundTick(dataMode, DateTime.Now);
        this.UpdateTimerState();
        this.RefreshDatagrid();
      }
    }
    /// <summary>
    /// Opens the help file at a fixed topic id.
    /// </summary>
    private void EAViewer_HelpRequested(object sender, HelpEventArgs hlpevent) {
      Help.ShowHelp(this, s_HelpFile, HelpNavigator.TopicId, "1000");
    }
    /// <summary>
    /// Shows the picker's AccessibleDescription as a tooltip 40 pixels below the pointer for 5 000
    /// ms; MouseLeave hides it.
    /// </summary>
    private void dateTimePickerAdv1_MouseHover(object sender, EventArgs e) {
      Point currLoc = this.PointToClient(System.Windows.Forms.Control.MousePosition);
      currLoc.Y += 40;
      toolTip1.Show(this.dateTimePickerAdv1.AccessibleDescription, this, currLoc, 5000);
    }

    private void dateTimePickerAdv1_MouseLeave(object sender, EventArgs e) {
      toolTip1.Hide(this);
    }

    /// <summary>
    /// Combo index 0 ("&lt;track active&gt;") sets ForcedServer 0, and index n forces server n,
    /// matching the order in which the constructor filled the list. eaData is null when the
    /// constructor selects index 0, so that first selection does nothing.
    /// </summary>
    private void toolStripComboBoxServers_SelectedIndexChanged(object sender, EventArgs e) {
      if (this.toolStripComboBoxServers.SelectedIndex >= 0 && eaData != null) {
        eaData.ForcedServer = (uint)this.toolStripComboBoxServers.SelectedIndex;
        // Calls the server-change handler directly to refresh the grid and the server label.
        ActiveServerChangedEvent(eaData.ForcedServer);
      }
    }

    /// <summary>
    /// Saves column widths as a bar-separated list from column 0 to ColCount, for example
    /// "35|180|42", along with the window state. Size and location are stored only in the Normal
    /// state, so a maximized or minimized window keeps the last normal bounds.
    /// </summary>
    private void EAViewer_FormClosing(object sender, FormClosingEventArgs e) {
      StringBuilder columnWidths = new StringBuilder();
      for (int counter = 0; counter <= this.gridControl1.ColCount; counter++) {
        if (0 < counter) {
          columnWidths.Append("|");
        }
        this.gridControl1.HideCols[counter] = false;
        int iColWidth = this.gridControl1.ColWidths[counter];
        // A zero width falls back first to the width SetColumnWidths recorded and then to the grid
        // default, so a column with no known width is not saved as 0.
        if (0 == iColWidth) {
          iColWidth = this.colWidths[counter];
        }
        if (0 == iColWidth) {
          iColWidth = this.gridControl1.DefaultColWidth;
        }
        columnWidths.Append(iColWidth.ToString());
      }
      Properties.Settings.Default.ColumnWidths = columnWidths.ToString();
      Properties.Settings.Default.WindowState = this.WindowState.ToString();
      if (FormWindowState.Normal == this.WindowState) {
        Properties.Settings.Default.WindowLocation = this.Location;
        Properties.Settings.Default.WindowSize = new Size(this.Width, this.Height);
      }

      Properties.Settings.Default.Save();
    }

    #endregion
    /// <summary>
    /// Signature used to marshal ActiveServerChangedEvent onto the grid's UI thread with Invoke.
    /// </summary>
    private delegate void ServerNumberChangedCallback(uint serverNumber);

    /// <summary>
    /// Reads server names and the server count from application settings, connects the interchange
    /// client, fills the server combo, restores the saved size and window state, and hooks up the
    /// grid and timer events. The grid font and DefaultColWidth set here replace the designer
    /// values. Data and columns are not loaded until EAViewer_Load.
    /// </summary>
    public EAViewer() {
      InitializeComponent();


      this.servers = new string[5];
      this.servers[0] = "<no server>";
      this.servers[1] = GetConfigValue("PM Server1", "<unknown server>");
      this.servers[2] = GetConfigValue("PM Server2", "<unknown server>");
      this.servers[3] = GetConfigValue("PM Server3", "<unknown server>");
      this.servers[4] = GetConfigValue("PM Server4", "<unknown server>");
      // The count defaults to 1 and is clamped to 0..4, the slots available in servers.
      this.numServers = GetConfigValueInt("PM Server Count", 1, 0, 4);
      // On a failed connection this shows an error, closes the form and leaves m_DatabaseTracker
      // null; the constructor still goes on to set up the controls.
      InitializeServerTracker();
      this.toolStripComboBoxServers.Items.Clear();
      // Item 0 tracks the active server and items 1..numServers follow, so the combo index and the
      // server number coincide.
      this.toolStripComboBoxServers.Items.Add("<track active>");
      for (int counter = 1; counter <= this.numServers; counter++) {
        this.toolStripComboBoxServers.Items.Add(this.servers[counter]);
      }
      // Raises SelectedIndexChanged, which does nothing yet because eaData is still null.
      this.toolStripComboBoxServers.SelectedIndex = 0;

      this.Width = Properties.Settings.Default.WindowSize.Width;
      this.Height = Properties.Settings.Default.WindowSize.Height;
      // An unparsable saved WindowState is ignored and the designer's state is kept.
      try {
        this.WindowState = (FormWindowState)
            Enum.Parse(typeof(FormWindowState), Properties.Settings.Default.WindowState);
      }
      catch {
      }
      this.gridControl1.Font = new Font("Arial", 8.5f);
      this.gridControl1.DefaultColWidth = 30;
      this.gridControl1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridControl1_KeyDown);
      this.gridControl1.CellClick += new GridCellClickEventHandler(gridControl1_CellClick);
      this.gridControl1.MouseDown += new MouseEventHandler(gridControl1_MouseDown);
      this.gridControl1.Model.OleDropAtRowCol += new GridOleDropAtRowColEventHandler(Model_OleDropAtRowCol);
      this.gridControl1.Model.OleDroppedData += new EventHandler(Model_OleDroppedData);
      this.gridControl1.Resize += new EventHandler(gridControl1_Resize);
      this.timer1.Tick += new EventHandler(timer1_Tick);
      this.dateTimePickerAdv1.Format = DateTimePickerFormat.Custom;
      this.dateTimePickerAdv1.NoneButtonVisible = false;
      this.dateTimePickerAdv1.Calendar.TodayButton.Visible = false;
      // Calendar sizes are read here, after InitializeComponent, so the full-calendar mode can
      // restore them after month mode has shrunk the drop-down.
      OriginalBottomHeight = dateTimePickerAdv1.Calendar.BottomHeight;
      OriginalCalendarSize = dateTimePickerAdv1.CalendarSize;
      MonthCalendarSize = new Size(OriginalCalendarSize.Width, 32);
      // Seeds the static report copies from the saved settings.
      reportsCostPrecision = this.CostPrecision;
      reportsMwPrecision = this.MWPrecision;
    }

    /// <summary>
    /// Trims s in place through ref, so the caller receives the trimmed text; null, empty or
    /// whitespace-only input returns false.
    /// </summary>
    private static bool StrHasData(ref string s) {
      bool hasData = false;
      if (s != null) {
        s = s.Trim();
        hasData = s != string.Empty;
      }
      return hasData;
    }

    /// <summary>
    /// Returns the trimmed appSettings value for key, or defaultValue when the key is absent or
    /// blank.
    /// </summary>
    private static string GetConfigValue(string key, string defaultValue) {
      string value = ConfigurationManager.AppSettings[key];
      if (!StrHasData(ref value)) {
        value = defaultValue;
      }
      return value;
    }

    /// <summary>
    /// Parses an integer appSettings value and clamps it to minVal..maxVal. With the server count's
    /// limits of 0..4, "7" gives 4, "-2" gives 0, and a missing or non-numeric value gives the
    /// default of 1. TryParse writes 0 on failure, which is why the default is assigned again.
    /// </summary>
    private static int GetConfigValueInt(string key, int defaultValue, int minVal, int maxVal) {
      int value = defaultValue;
      string text = ConfigurationManager.AppSettings[key];
      if (!StrHasData(ref text) || !int.TryParse(text, out value)) {
        value = defaultValue;
      }
      if (value < minVal) {
        value = minVal;
      }
      if (value > maxVal) {
        value = maxVal;
      }
      return value;
    }

    /// <summary>
    /// Creates the interchange client and checks that it can reach the ETSNAPSHOT database entity.
    /// The ActiveServerChanged subscription is made only after a successful check, so a failed
    /// client gets no handler before it is dropped.
    /// </summary>
    internal void InitializeServerTracker() {
      m_DatabaseTracker = new InterchangeClient();
      string errorMessage = string.Empty;
      if (!m_DatabaseTracker.CheckConnection(DATABASE_ENTITIES.ETSNAPSHOT, ref errorMessage)) {
        MessageBox.Show(this, errorMessage, "EAViewer - Connection error to ETSnapshot database");
        this.Close();
        m_DatabaseTracker = null;
        return;
      }
      // Server switches reported by the client refresh the grid through ActiveServerChangedEvent,
      // which handles being called from another thread.
      m_DatabaseTracker.ActiveServerChanged += new ZentaRa.ActiveServerChangedEvent(ActiveServerChangedEvent);
    }

    /// <summary>
    /// Refreshes the grid after a server switch. When called off the UI thread, it re-enters itself
    /// through a synchronous Invoke and returns, so the refresh runs on the thread that owns the
    /// grid. The label is then set from eaData.CurrentServerNumber, not from serverNum.
    /// </summary>
    internal void ActiveServerChangedEvent(uint serverNum) {
      if (this.gridControl1.InvokeRequired) {
        ServerNumberChangedCallback callback = new ServerNumberChangedCallback(ActiveServerChangedEvent);
        this.Invoke(callback, new object[] { serverNum });
        return;
      }
      this.RefreshDatagrid();
    }

    /// <summary>
    /// The single path for reloading: fetch, rebuild rows, update the server label. Under
    /// IgnoreChanges all three are skipped, which lets callers change several controls and then
    /// refresh once.
    /// </summary>
    private void RefreshDatagrid() {
      if (!IgnoreChanges) {
        GetData();
        SetupGridRows();
        SetServerName(eaData.CurrentServerNumber);
      }
    }

    /// <summary>
    /// Shows the configured name for serverNum. 0 shows the "&lt;no server&gt;" placeholder, and
    /// any number above numServers shows "No Server Connection"; with numServers 2, serverNum 3
    /// gives the latter.
    /// </summary>
    private void SetServerName(uint serverNum) {
      if (serverNum > this.numServers) {
        this.toolStripLabelServerConnection.Text = "No Server Connection";
        return;
      }
      this.toolStripLabelServerConnection.Text = string.Format("Server is '{0}'", this.servers[serverNum]);
    }

    /// <summary>
    /// Steps back 15 minutes and 20 seconds before rounding to a Minutes tick. The 60.0 keeps 20/60
    /// from being integer division, which would give 0. From 10:35:10 the input to the rounding is
    /// 10:19:50.
    /// </summary>
    public DateTime GetLastTimeTick() {
      DateTime tick = DateTime.Now;
      tick = tick.AddMinutes(-(15 + 20 / 60.0));
      tick = EAData.RoundTick(DataMode.Minutes, tick);
      return tick;
    }

    /// <summary>
    /// Same as GetLastTimeTick but steps back only 20 seconds; UpdateTimerInterval measures the
    /// next interval from this tick.
    /// </summary>
    public DateTime GetNextTimeTick() {
      DateTime tick = DateTime.Now;
      tick = tick.AddMinutes(-20 / 60.0);
      tick = EAData.RoundTick(DataMode.Minutes, tick);
      return tick;
    }

    /// <summary>
    /// On each tick the latest completed calculation time is re-read. If it differs from the
    /// picker, assigning it to the picker raises ValueChanged, which refreshes the grid and
    /// recomputes the timer. Otherwise only the interval is recomputed for the next check.
    /// </summary>
    void timer1_Tick(object sender, EventArgs e) {
      this.UpdateLastCompletedCalcTime();
      // Despite its name, this holds the picker's current value, not the completed time.
      DateTime lastCompleted = this.dateTimePickerAdv1.Value;
      if (lastCompleted != LastCompletedCalcTime) {
        this.dateTimePickerAdv1.Value = LastCompletedCalcTime;
      }
      else {
        UpdateTimerInterval();
      }
    }

    /// <summary>
    /// Restores the drop-down calendar to the sizes captured in the constructor, undoing month
    /// mode.
    /// </summary>
    internal static void SetFullCalendarMode(DateTimePickerAdv dateTimePickerAdv) {
      dateTimePickerAdv.ShowUpDown = false;
      dateTimePickerAdv.ShowDropButton = true;
      dateTimePickerAdv.Calendar.BottomHeight = OriginalBottomHeight;
      dateTimePickerAdv.CalendarSize = OriginalCalendarSize;
    }

    /// <summary>
    /// Removes the calendar's bottom area and shrinks it to MonthCalendarSize for month-level
    /// picking.
    /// </summary>
    internal static void SetMonthCalendarMode(DateTimePickerAdv dateTimePickerAdv) {
      dateTimePickerAdv.ShowUpDown = false;
      dateTimePickerAdv.ShowDropButton = true;
      dateTimePickerAdv.Calendar.BottomHeight = 0;
      dateTimePickerAdv.CalendarSize = MonthCalendarSize;
    }

    /// <summary>
    /// Replaces the drop-down with up/down arrows; the calendar size is left as it is.
    /// </summary>
    internal static void SetYearCalendarMode(DateTimePickerAdv dateTimePickerAdv) {
      dateTimePickerAdv.ShowDropButton = false;
      dateTimePickerAdv.ShowUpDown = true;
    }

    /// <summary>
    /// Matches the picker's format and calendar style to dataMode. Changing the format may raise
    /// ValueChanged, so IgnoreChanges is forced on and then restored to its earlier value rather
    /// than cleared. That keeps suppression in force when a caller, such as the Current button, had
    /// already set it.
    /// </summary>
    protected void SetCalendarMode() {
      bool ignoreChanges = IgnoreChanges;
      IgnoreChanges = true;
      switch (dataMode) {
        case DataMode.Minutes:
          this.dateTimePickerAdv1.CustomFormat = DefaultValues.DateTimeFormat;
          SetFullCalendarMode(this.dateTimePickerAdv1);
          break;
        case DataMode.Hourly:
          this.dateTimePickerAdv1.CustomFormat = DefaultValues.DateTimeHoursFormat;
          SetFullCalendarMode(this.dateTimePickerAdv1);
          break;
        case DataMode.Daily:
          this.dateTimePickerAdv1.CustomFormat = DefaultValues.DateFormat;
          SetFullCalendarMode(this.dateTimePickerAdv1);
          break;
        case DataMode.Monthly:
          this.dateTimePickerAdv1.CustomFormat = DefaultValues.MonthFormat;
          SetMonthCalendarMode(this.dateTimePickerAdv1);
          break;
        case DataMode.Yearly:
          this.dateTimePickerAdv1.CustomFormat = DefaultValues.YearFormat;
          SetYearCalendarMode(this.dateTimePickerAdv1);
          break;
      }
      IgnoreChanges = ignoreChanges;
    }

    /// <summary>
    /// Asks eaData for the latest completed 15-minute calculation time, passing in the previous
    /// value.
    /// </summary>
    protected void UpdateLastCompletedCalcTime() {
      LastCompletedCalcTime = eaData.LastCompleted15MinuteCalcTime(LastCompletedCalcTime);
    }

    #region Column and Row construction methods

    /// <summary>
    /// Checks to see that it is a real data row and then hides the children
    /// if true, shows the children, if false
    /// </summary>
    /// <param name="startingRowIndex">the real data row</param>
    public void ShowHideRows(int startingRowIndex, bool hideTopRow, bool reverseExpand) {
      // Only rows tagged with a Row react; rows without a tag, such as the two header rows, return
      // here.
      Row row = this.gridControl1.RowStyles[startingRowIndex].Tag as Row;
      if (null == row) {
        return;
      }
      // For a top row, the category rows are hidden when hideTopRow is set, flipped from
      // IsExpanded when reverseExpand is set, and otherwise follow the current IsExpanded. A click
      // on a collapsed top row passes false and true, so newShow is true, the categories appear,
      // IsExpanded becomes true and "+ K" becomes "- K".
      if (row.IsTopRow) {
        bool newShow = !row.IsExpanded;
        if (hideTopRow) {
          newShow = false;
        }
        else {
          if (!reverseExpand) {
            newShow = row.IsExpanded;
          }
        }
        row.IsVisible = !hideTopRow;
        // ChildrenIndexes holds the grid rows of the category rows as recorded on the latest
        // rebuild.
        foreach (int index in row.ChildrenIndexes) {
          ShowHideChildren(index, newShow);
        }
        if (reverseExpand) {
          row.IsExpanded = !row.IsExpanded;
        }

        // Only the first character of the label changes, so the key text after the sign is kept.
        if (row.IsExpanded) {
          this.gridControl1[startingRowIndex, 1].Text =
            '-' + this.gridControl1[startingRowIndex, 1].Text.Substring(1);
          // Expanding resets the label column to FirstColumnWidth, whatever width the user had
          // dragged it to.
          this.gridControl1.ColWidths[1] = FirstColumnWidth;
        }
        else {
          this.gridControl1[startingRowIndex, 1].Text =
            '+' + this.gridControl1[startingRowIndex, 1].Text.Substring(1);
        }

        // The row itself stays shown unless hideTopRow asked to hide it.
        this.gridControl1.HideRows[startingRowIndex] = hideTopRow;
      }
      else {
        // Category rows compute newShow the same way, but they flip IsExpanded before acting, so
        // the one-argument ShowHideChildren below reads the new state.
        bool newShow = !row.IsExpanded;
        if (hideTopRow) {
          newShow = false;
        }
        else {
          if (!reverseExpand) {
            newShow = row.IsExpanded;
          }
        }
        if (reverseExpand) {
          row.IsExpanded = !row.IsExpanded;
        }
        row.IsVisible = !hideTopRow;
        // The sign is swapped only when the category has element rows beneath it.
        if (0 < row.NumberofChildren) {
          // On a click, the element rows follow the new IsExpanded directly; otherwise their
          // visibility also depends on whether the category itself is visible.
          if (reverseExpand) {
            ShowHideChildren(startingRowIndex);
          }
          else {
            ShowHideChildren(startingRowIndex, newShow);
          }
          if (row.IsExpanded) {
            this.gridControl1[startingRowIndex, 1].Text =
              this.gridControl1[startingRowIndex, 1].Text.Replace("+", "-");
            this.gridControl1.ColWidths[1] = FirstColumnWidth;
          }
          else {
            this.gridControl1[startingRowIndex, 1].Text =
               this.gridControl1[startingRowIndex, 1].Text.Replace("-", "+");
          }
        }
        this.gridControl1.HideRows[startingRowIndex] = hideTopRow;
      }
    }

    /// <summary>
    /// returns the number of visible columns in the top column of the given index
    /// </summary>
    /// <param name="index">index of the top column</param>
    /// <returns>number of visible columns</returns>
    protected int GetVisibleChildrenCount(int index) {
      // Negative indexes and indexes with no matching top column both give 0, which lets callers
      // ask about tc.Index − 1 for the first top column. Hidden child columns are not counted.
      if (0 <= index) {
        foreach (TopColumn tc in topColumns) {
          if (index == tc.Index) {
            int count = 0;
            foreach (Column child in tc.ChildColumns) {
              if (child.Visible) {
                ++count;
              }
            }
            return count;
          }
        }
      }
      return 0;
    }

    /// <summary>
    /// Change events are suspended while the layout is rebuilt. The order matters:
    /// CreateGridColumns needs the topColumns built by GetColumns, and SetColumnWidths fits the
    /// headers that CreateGridColumns wrote.
    /// </summary>
    protected void SetupGridColumns() {
      gridControl1.SuspendChangeEvents();
      GetColumns(); // get the display columns from the XML file
      CreateGridColumns();  // setup the rows and columns of the grid control
      SetColumnWidths();
      gridControl1.ResumeChangeEvents();
    }

    private void SetColumnWidths() {
      // Nothing is sized until the XML layout has added value columns beyond the label column.
      if (1 < this.gridControl1.ColCount) {
        // Fits every column, headers included, to its content, then holds the label column at its
        // minimum.
        this.gridControl1.ColWidths.ResizeToFit(
            GridRangeInfo.Table(), GridResizeToFitOptions.IncludeHeaders);
        if (this.gridControl1.ColWidths[1] < FirstColumnWidth) {
          this.gridControl1.ColWidths[1] = FirstColumnWidth;
        }
        // colWidths includes column 0, hence one more slot than ColCount.
        this.colWidths = new int[this.gridControl1.ColCount + 1];
        // With no saved widths, the fitted widths are recorded and kept.
        if (0 == Properties.Settings.Default.ColumnWidths.Length) {
          for (int counter = 0; counter <= this.gridControl1.ColCount; counter++) {
            this.colWidths[counter] = this.gridControl1.ColWidths[counter];
          }
          return;
        }
        // Saved widths are applied by position, and entries beyond the grid's columns are ignored.
        // An entry that does not parse leaves the fitted width and a zero in colWidths, and a
        // saved 0 is replaced by the fitted width. A saved width for column 1 overrides the
        // minimum applied above.
        string[] columnWidths = Properties.Settings.Default.ColumnWidths.Split("|".ToCharArray());
        for (int counter = 0; counter < columnWidths.Length && counter < this.colWidths.Length; counter++) {
          int width = 0;
          if (Int32.TryParse(columnWidths[counter], out width)) {
            if (0 == width) {
              width = this.gridControl1.ColWidths[counter];
            }
            this.gridControl1.ColWidths[counter] = width;
            this.colWidths[counter] = width;
          }
        }
      }
    }
    /// <summary>
    /// Fills each top caption using its DisplayText as a format string. Energy groups receive "MW"
    /// or "kW". Cost groups receive " X &lt;base&gt;" when CurrencyBase is not 1 and nothing
    /// otherwise, so "Charges{0}" with base 1000 becomes "Charges X 1000". Other types are written
    /// unformatted. It relies on tc.ColumnIndex having been set by CreateGridColumns.
    /// </summary>
    public void UpdateTopColumnText() {
      foreach (TopColumn tc in topColumns) {
        string displayName = tc.DisplayText;
        if ("Energy" == tc.Type) {
          if (EnergyUnitsMW) {
            displayName = String.Format(displayName, "MW");
          }
          else {
            displayName = String.Format(displayName, "kW");
          }
        }
        else if ("Cost" == tc.Type) {
          string currency = String.Empty;
          if (1 != this.CurrencyBase) {
            currency = String.Format(" X {0}", this.CurrencyBase);
          }
          displayName = String.Format(displayName, currency);
        }
        this.gridControl1[1, tc.ColumnIndex].Text = displayName;
      }
    }

    protected void CreateGridColumns() {
      try {
        int counter;
        // Value columns (2 onward) are right-aligned and centred vertically; rows 1 and 2, the two
        // header rows, are made static in every column.
        for (counter = 1; counter <= this.gridControl1.ColCount; counter++) {
          if (counter > 1) {
            this.gridControl1.ColStyles[counter].VerticalAlignment = GridVerticalAlignment.Middle;
            this.gridControl1.ColStyles[counter].HorizontalAlignment = GridHorizontalAlignment.Right;
          }
          this.gridControl1[1, counter].HorizontalAlignment = GridHorizontalAlignment.Right;
          this.gridControl1[2, counter].HorizontalAlignment = GridHorizontalAlignment.Right;
          this.gridControl1[1, counter].VerticalAlignment = GridVerticalAlignment.Middle;
          this.gridControl1[2, counter].VerticalAlignment = GridVerticalAlignment.Middle;
          this.gridControl1[1, counter].CellType = "Static";
          this.gridControl1[2, counter].CellType = "Static";
        }
        // Lays the top columns side by side starting at grid column 2. Each starts where the
        // previous one began plus that one's visible child count, which assumes top column indexes
        // run 0, 1, 2 and so on in order. With visible counts of 6, 5 and 11, the groups start at
        // columns 2, 8 and 13.
        int lastColumn = 2;
        int childrenCount;
        int parentColumn;
        foreach (TopColumn tc in topColumns) {
          childrenCount = GetVisibleChildrenCount(tc.Index);
          parentColumn = lastColumn + GetVisibleChildrenCount(tc.Index - 1);
          tc.ColumnIndex = parentColumn;
          // Merges the caption cells of row 1 across the group's visible children.
          this.gridControl1.CoveredRanges.Add(
              GridRangeInfo.Cells(1, parentColumn, 1, parentColumn + childrenCount - 1));
          this.gridControl1.FloatCellsMode = GridFloatCellsMode.OnDemandCalculation;
          this.gridControl1[1, parentColumn].BackColor = tc.BackColor;
          // Each visible child goes to the group's start plus its XML Index, and that grid column
          // is kept in child.ColumnIndex for hiding and lookups.
          foreach (Column child in tc.ChildColumns) {
            if (child.Visible) {
              this.gridControl1[2, parentColumn + child.Index].BackColor = child.BackColor;
              this.gridControl1[2, parentColumn + child.Index].Text = child.DisplayText;
              child.ColumnIndex = parentColumn + child.Index;
            }
          }
          lastColumn = parentColumn;
        }
        // Captions are written only now, once every tc.ColumnIndex is known.
        this.UpdateTopColumnText();
      }
      catch (Exception) {
      }
    }

    /// <summary>
    /// Parses the column XML. Each child of the root is a top column with Color, DisplayText, Index
    /// and an optional Type; Color is a 32-bit ARGB integer, so -256 is 0xFFFFFF00, opaque yellow.
    /// Each of its children is a column with DisplayText, Index and optional IsExpImp and Type.
    /// Children inherit their parent's colour.
    /// </summary>
    protected void GetColumns() {
      try {
        string xmlStr = eaData.GetColumns(columnsFilePath);
        XmlDocument xmlDoc = new XmlDocument();
        xmlDoc.LoadXml(xmlStr);
        XmlElement root = xmlDoc.DocumentElement;
        XmlNodeList childrenNodes;
        childrenNodes = root.SelectNodes(".//Column");
        // One grid column per Column element anywhere under the root, plus column 1 for the
        // labels.
        gridControl1.ColCount = childrenNodes.Count + 1;
        XmlNodeList topColumnsNodes;
        topColumnsNodes = root.ChildNodes;
        topColumns = new TopColumn[topColumnsNodes.Count];
        int topColumnCounter = 0;
        System.Collections.ArrayList arrayList = new System.Collections.ArrayList();
        foreach (XmlNode nodeTop in topColumnsNodes) {
          // ChildColumns is filled by position, one slot per child node of this element.
          topColumns[topColumnCounter] = new TopColumn(nodeTop.ChildNodes.Count);
          Color color = Color.FromArgb(Convert.ToInt32(nodeTop.Attributes["Color"].Value));
          childrenNodes = nodeTop.ChildNodes;
          topColumns[topColumnCounter].BackColor = color;
          topColumns[topColumnCounter].DisplayText = nodeTop.Attributes["DisplayText"].Value;
          topColumns[topColumnCounter].Index = Convert.ToInt16(nodeTop.Attributes["Index"].Value);
          topColumns[topColumnCounter].Visible = true;

          XmlNode node = nodeTop.Attributes["Type"];
          if (null != node) {
            topColumns[topColumnCounter].Type = node.Value;
          }

          int childCounter = 0;
          foreach (XmlNode nodeChild in nodeTop) {
            topColumns[topColumnCounter].ChildColumns[childCounter].BackColor = color;
            topColumns[topColumnCounter].ChildColumns[childCounter].DisplayText = nodeChild.Attributes["DisplayText"].Value;
            topColumns[topColumnCounter].ChildColumns[childCounter].Index = Convert.ToInt16(nodeChild.Attributes["Index"].Value);
            topColumns[topColumnCounter].ChildColumns[childCounter].Visible = true;
            XmlNode boolNode = nodeChild.Attributes["IsExpImp"];
            if (null != boolNode) {
              topColumns[topColumnCounter].ChildColumns[childCounter].IsExpImp = Convert.ToBoolean(boolNode.Value);
            }
            node = nodeChild.Attributes["Type"];
            if (null != node) {
              topColumns[topColumnCounter].ChildColumns[childCounter].Type = node.Value;
            }
            // Collected in document order across all top columns; this becomes the order of the
            // Columns array.
            arrayList.Add(topColumns[topColumnCounter].ChildColumns[childCounter]);
            ++childCounter;
          }
          ++topColumnCounter;
        }
        Columns = arrayList.ToArray(typeof(Column)) as Column[];
      }
      catch (Exception) {
      }
    }
    /// <summary>
    /// Rebuilds the rows from fixed sample data in test mode, and otherwise from dataTableObject.
    /// Errors are reported in a message box only in normal mode; the cursor is restored either way.
    /// </summary>
    internal void SetupGridRows() {
      try {
        this.Cursor = Cursors.WaitCursor;
        if (this.useTestValues) {
          this.GetTestRows();
        }
        else {
          this.GetRows();
        }
        this.Cursor = Cursors.Default;
      }
      catch (Exception exp) {
        this.Cursor = Cursors.Default;
        if (!this.useTestValues) {
          MessageBox.Show(exp.Message);
        }
      }
    }

    /// <summary>
    /// Clears all data rows by resetting RowCount to the two header rows, then appends the areas,
    /// regions and zones groups in that order. Without data, the grid is left exactly as it was.
    /// </summary>
    protected void GetRows() {
      if (null == this.dataTableObject) {
        return;
      }
      startingRowIndex = 2;
      this.gridControl1.RowCount = startingRowIndex;
      this.gridControl1.SuspendChangeEvents();

      // all columns are static
      for (int column = 1; column <= this.gridControl1.ColCount; column++) {
        // Every value column takes the Static base style, which the designer defines as a static,
        // disabled cell.
        this.gridControl1.ColStyles[column].BaseStyle = "Static";
      }
      // start drawing the rows
      GetAreas();
      // Regions and then zones each continue below the previous group, starting from the
      // startingRowIndex it left.
      GetRegions();
      GetZones();
      this.gridControl1.ResumeChangeEvents();
      this.gridControl1.Invalidate();
      this.gridControl1.Refresh();
    }

    /// <summary>
    /// DataCalc fills three tables keyed by name with lists of interchange, generation and
    /// consumption entries. FillGridRows turns them into rows under the AllAreas label.
    /// </summary>
    protected void GetAreas() {
      // first calculate the number of rows and update the gridControl
      Hashtable generatorByAreaList = new Hashtable();
      Hashtable interchangeMetersByAreaList = new Hashtable();
      Hashtable consumptionByAreaList = new Hashtable();

      // get the number of rows and the headings in the column header
      DataCalc.GetAreasData(
          this.dataTableObject, this.dataMode,
          generatorByAreaList, interchangeMetersByAreaList, consumptionByAreaList);

      FillGridRows(
      generatorByAreaList, interchangeMetersByAreaList,
          consumptionByAreaList, Properties.Resources.AllAreas, OperationParams.AreaOp
          );
    }

    /// <summary>
    /// Same steps as GetAreas, using DataCalc.GetZonesData and the AllZones label; the local tables
    /// keep their area-based names.
    /// </summary>
    protected void GetZones() {
      // first calculate the number of rows and update the gridControl
      Hashtable generatorByAreaList = new Hashtable();
      Hashtable interchangeMetersByAreaList = new Hashtable();
      Hashtable consumptionByAreaList = new Hashtable();

      // get the number of rows and the headings in the column header
      DataCalc.GetZonesData(
          this.dataTableObject, this.dataMode,
          generatorByAreaList, interchangeMetersByAreaList, consumptionByAreaList);

      FillGridRows(
      generatorByAreaList, interchangeMetersByAreaList,
          consumptionByAreaList, Properties.Resources.AllZones, OperationParams.ZoneOp
          );
    }


    /// <summary>
    /// Same steps, using DataCalc.GetRegionsData and the AllRegions label.
    /// </summary>
    protected void GetRegions() {
      // first calculate the number of rows and update the gridControl
      Hashtable generatorByAreaList = new Hashtable();
      Hashtable interchangeMetersByAreaList = new Hashtable();
      Hashtable consumptionByAreaList = new Hashtable();

      // get the number of rows and the headings in the column header
      DataCalc.GetRegionsData(
          this.dataTableObject, this.dataMode,
          generatorByAreaList, interchangeMetersByAreaList, consumptionByAreaList);

      FillGridRows(
      generatorByAreaList, interchangeMetersByAreaList,
          consumptionByAreaList, Properties.Resources.AllRegions, OperationParams.RegionOp
          );
    }

    /// <summary>
    /// Divides a boxed float by Multiplier and passes anything else, including null, through
    /// unchanged. 1500 with a cost base of 1000 gives 1.5; 2.5 MW with the kW divisor 0.001 gives
    /// 2500.
    /// </summary>
    private static object Scale(object Value, float Multiplier) {
      if (Value is float)
        Value = ((float)Value) / Multiplier;
      return Value;
    }


    /// <summary>
    /// Writes one summary value into its column. Energy columns use MWPrecision and a divisor of 1
    /// for MW or 0.001 for kW; all other columns are costs, using CostPrecision and CurrencyBase.
    /// The grid column is the enum value plus ColumnOffset, so UsageCharge (10) lands in column 12.
    /// </summary>
    protected void SetCellValue(object value, int rowIndex, EAViewerColumns Column,
        bool isBold) {
      float currencyBase = this.CurrencyBase;
      int precision = this.CostPrecision;

      // The column's Type comes from the XML, looked up by enum position in the flattened Columns
      // array.
      if ("Energy" == this.Columns[(int)Column].Type) {
        precision = this.MWPrecision;
        if (EnergyUnitsMW) {
          currencyBase = 1.0f;
        }
        else {
          currencyBase = 0.001f;
        }
      }

      SetCellValue(Scale(value, currencyBase),
          precision, rowIndex, (int)Column + ColumnOffset,
          this.Columns[(int)Column].IsExpImp, isBold);
    }


    /// <summary>
    /// Non-float values, typically null when there is no data, only replace CellValue and leave the
    /// cell's earlier format and colour. Floats get a format with precision decimal places; a
    /// precision of 0 or less gives none.
    /// </summary>
    protected void SetCellValue(object value, int precision, int rowIndex,
        int colIndex, bool isExpImp, bool isBold) {
      if (value is float) {
        float valFlt = (float)value;

        // We will also set the appropriate precision
        // Create the format string with specified precision
        StringBuilder formatStr = new StringBuilder();
        string decimals = "";
        // Precision 2 gives ".00", so the formats become "0.00;0.00" or "0.00;(0.00)".
        if (0 < precision) {
          formatStr.Append(".");
          formatStr.Append('0', precision);
          decimals = formatStr.ToString();
        }

        // If it is one of the columns that can have negative values
        // (i.e. energy meters columns), we need to have a different
        // format string for the positive and negative values
        if (isExpImp) {
          // Export/import columns drop the minus sign from negatives and show the sign by colour
          // instead, green below zero and blue above, so -3.456 displays as 3.46 in green. In
          // other columns the same value shows as (3.46) in black.
          gridControl1[rowIndex, colIndex].Format =
                string.Format("0{0};0{0}", decimals);
        }
        else {
          // for "normal" meter columns, negative values are represented
          // parenthesized
          gridControl1[rowIndex, colIndex].Format =
                string.Format("0{0};(0{0})", decimals);
        }

        if (isExpImp) {
          if (valFlt < 0) {
            gridControl1[rowIndex, colIndex].TextColor = Color.Green;
          }
          else if (valFlt > 0) {
            gridControl1[rowIndex, colIndex].TextColor = Color.Blue;
          }
          else {
            gridControl1[rowIndex, colIndex].TextColor = Color.Black;
          }
        }
        else {
          gridControl1[rowIndex, colIndex].TextColor = Color.Black;
        }
      }

      gridControl1[rowIndex, colIndex].CellValue = value;
    }


    // General use methods
    public static object Accumulate(object Value, float Addednd) {
      // Adds a plain float to a boxed float, counting a non-float Value such as null as 0, so the
      // result is always a float: Accumulate(null, 2.5f) gives 2.5f.
      float flt = 0;
      if (Value is float)
        flt = (float)Value;
      flt += Addednd;
      return flt;
    }

    /// <summary>
    /// Adds only when the addend is a float; otherwise Value comes back unchanged, so null plus
    /// null stays null and cells without data stay empty. (null, 3f) gives 3f, and (2f, null) gives
    /// 2f.
    /// </summary>
    public static object Accumulate(object Value, object Addednd) {
      if (Addednd is float) {
        float flt = 0;
        if (Value is float)
          flt = (float)Value;
        flt += (float)Addednd;
        return flt;
      }
      return Value;
    }

    /// <summary>
    /// Returns the larger of two boxed floats. A non-float Value2 returns Value1 as it is, and a
    /// non-float Value1 returns Value2.
    /// </summary>
    public static object Max(object Value1, object Value2) {
      if (Value2 is float) {
        if (Value1 is float && (float)Value1 > (float)Value2)
          return Value1;
        return Value2;
      }
      return Value1;
    }
    /// <summary>
    /// Same with a plain float as the second argument; a non-float Value1 yields Value2.
    /// </summary>
    public static object Max(object Value1, float Value2) {
      if (Value1 is float && (float)Value1 > Value2)
        return Value1;
      return Value2;
    }
    /// <summary>
    /// Returns ValueTo minus ValueFrom when both are floats, and null otherwise.
    /// </summary>
    public static object Subtract(object ValueTo, object ValueFrom) {
      object retValue = null;
      if ((ValueTo is float) && (ValueFrom is float)) {
        retValue = (float)ValueTo - (float)ValueFrom;
      }
      return retValue;
    }

    /// <summary>
    /// Fills one element row from an hourly summary row and adds each value into calculationValues,
    /// the running totals of its category. Import and export pairs are netted as import minus
    /// export, so ImpOnMWh 5 with ExpOnMWh 2 shows 3. The five usage values also sum into
    /// IncrementalUsage, and the cost values into TotalCharge. Demand values are summed per
    /// category but feed neither total. A column whose fields are all null passes null to
    /// SetCellValue.
    /// </summary>
    protected void FillHourlyCells(int rowIndex, IEAHourlySummaryRow summaryRow,
        object[] calculationValues) {
      // These cells are formatted based upon Energy
      object totalCostValue = null;

      #region Max Peak Usage
      object val = null;
      // ExpMaxMW is negative, should be subtracted
      if (!summaryRow.IsExpMaxMWhNull()) {
        // The negated export starts the sum; if only the import is present, Accumulate starts from
        // 0 instead.
        val = -summaryRow.ExpMaxMWh;
      }
      if (!summaryRow.IsImpMaxMWhNull()) {
        val = Accumulate(val, summaryRow.ImpMaxMWh);
      }
      if (null != val) {
        calculationValues[(int)EAViewerColumns.MaxPeakUsage] = Accumulate(
            calculationValues[(int)EAViewerColumns.MaxPeakUsage], val);
        // The first usage value starts the row's usage total; the following ones are added with
        // Accumulate.
        totalCostValue = val;
      }
      this.SetCellValue(val, rowIndex, EAViewerColumns.MaxPeakUsage, false);
      #endregion

      #region On Peak Usage
      val = null;
      // ExpOnMW is negative, should be subtracted
      if (!summaryRow.IsExpOnMWhNull()) {
        val = -summaryRow.ExpOnMWh;
      }
      if (!summaryRow.IsImpOnMWhNull()) {
        val = Accumulate(val, summaryRow.ImpOnMWh);
      }
      if (null != val) {
        calculationValues[(int)EAViewerColumns.OnPeakUsage] = Accumulate(
            calculationValues[(int)EAViewerColumns.OnPeakUsage], val);
        totalCostValue = Accumulate(totalCostValue, val);
      }
      this.SetCellValue(val, rowIndex, EAViewerColumns.OnPeakUsage, false);
      #endregion

      #region Off/Mid Peak Usage
      val = null;
      // ExpOnMW is negative, should be subtracted
      if (!summaryRow.IsExpMidMWhNull()) {
        val = -summaryRow.ExpMidMWh;
      }
      if (!summaryRow.IsImpMidMWhNull()) {
        val = Accumulate(val, summaryRow.ImpMidMWh);
      }
      if (null != val) {
        calculationValues[(int)EAViewerColumns.MidPeakUsage] = Accumulate(
            calculationValues[(int)EAViewerColumns.MidPeakUsage], val);
        totalCostValue = Accumulate(totalCostValue, val);
      }
      this.SetCellValue(val, rowIndex, EAViewerColumns.MidPeakUsage, false);
      #endregion

      #region Off Peak Usage
      val = null;
      // ExpOffMW is negative, should be subtracted
      if (!summaryRow.IsExpOffMWhNull()) {
        val = -summaryRow.ExpOffMWh;
      }
      if (!summaryRow.IsImpOffMWhNull()) {
        val = Accumulate(val, summaryRow.ImpOffMWh);
      }
      if (null != val) {
        calculationValues[(int)EAViewerColumns.OffPeakUsage] = Accumulate(
            calculationValues[(int)EAViewerColumns.OffPeakUsage], val);
        totalCostValue = Accumulate(totalCostValue, val);
      }
      this.SetCellValue(val, rowIndex, EAViewerColumns.OffPeakUsage, false);
      #endregion

      #region No TOU Usage
      val = null;
      // ExpOffMW is negative, should be subtracted
      if (!summaryRow.IsExpNoTOUNull()) {
        val = -summaryRow.ExpNoTOU;
      }
      if (!summaryRow.IsImpNoTOUNull()) {
        val = Accumulate(val, summaryRow.ImpNoTOU);
      }
      // No null check is needed here: Accumulate with a null val leaves the totals unchanged.
      calculationValues[(int)EAViewerColumns.NoTouUsage] = Accumulate(
          calculationValues[(int)EAViewerColumns.NoTouUsage], val);
      totalCostValue = Accumulate(totalCostValue, val);
      this.SetCellValue(val, rowIndex, EAViewerColumns.NoTouUsage, false);
      #endregion

      // increment total column
      calculationValues[(int)EAViewerColumns.IncrementalUsage] = Accumulate(
          calculationValues[(int)EAViewerColumns.IncrementalUsage],
          totalCostValue);
      this.SetCellValue(totalCostValue, rowIndex, EAViewerColumns.IncrementalUsage, false);

      #region Imp Exp Demand
      // Demand values are taken as they are, without import/export netting.
      val = null;
      if (!summaryRow.IsMaxMWDNull()) {
        val = summaryRow.MaxMWD;
        calculationValues[(int)EAViewerColumns.ImpExpCount] = Accumulate(
            calculationValues[(int)EAViewerColumns.ImpExpCount], val);
      }
      this.SetCellValue(val, rowIndex, EAViewerColumns.ImpExpCount, false);
      #endregion
      #region On Peak Demand
      val = null;
      if (!summaryRow.IsOnMWDNull()) {
        val = summaryRow.OnMWD;
        calculationValues[(int)EAViewerColumns.OnPeakDemand] = Accumulate(
            calculationValues[(int)EAViewerColumns.OnPeakDemand], val);
      }
      this.SetCellValue(val, rowIndex, EAViewerColumns.OnPeakDemand, false);
      #endregion
      #region Off Peak Demand
      val = null;
      if (!summaryRow.IsOffMWDNull()) {
        val = summaryRow.OffMWD;
        calculationValues[(int)EAViewerColumns.OffMidPeakDemand] = Accumulate(
            calculationValues[(int)EAViewerColumns.OffMidPeakDemand], val);
      }
      this.SetCellValue(val, rowIndex, EAViewerColumns.OffMidPeakDemand, false);
      #endregion
      #region No TOU Demand
      val = null;
      if (!summaryRow.IsMWDNoTOUNull()) {
        val = summaryRow.MWDNoTOU;
        calculationValues[(int)EAViewerColumns.NoTouDemand] = Accumulate(
            calculationValues[(int)EAViewerColumns.NoTouDemand], val);
      }
      this.SetCellValue(val, rowIndex, EAViewerColumns.NoTouDemand, false);
      #endregion

      #region Energy Charge - Usage Charge
      // Cost values
      object mvarCostValue = null;
      // Cost values build a separate running total for the TotalCharge column.
      val = null;
      // ExpOffMW is negative, should be subtracted
      if (!summaryRow.IsExpMWhCostNull()) {
        val = -summaryRow.ExpMWhCost;
      }
      if (!summaryRow.IsImpMWhCostNull()) {
        val = Accumulate(val, summaryRow.ImpMWhCost);
      }
      if (null != val) {
        calculationValues[(int)EAViewerColumns.UsageCharge] = Accumulate(
            calculationValues[(int)EAViewerColumns.UsageCharge], val);
        mvarCostValue = Accumulate(mvarCostValue, val);
      }
      this.SetCellValue(val, rowIndex, EAViewerColumns.UsageCharge, false);
      #endregion
      #region Demand Charge
      // Demand Charges
      val = null;
      // The off, on and max demand costs add into one Demand Charge value.
      if (!summaryRow.IsOffDemandCostNull()) {
        val = summaryRow.OffDemandCost;
      }
      if (!summaryRow.IsOnDemandCostNull()) {
        val = Accumulate(val, summaryRow.OnDemandCost);
      }
      if (!summaryRow.IsMaxDemandCostNull()) {
        val = Accumulate(val, summaryRow.MaxDemandCost);
      }
      if (null != val) {
        calculationValues[(int)EAViewerColumns.DemandCharge] = Accumulate(
            calculationValues[(int)EAViewerColumns.DemandCharge], val);
        mvarCostValue = Accumulate(mvarCostValue, val);
      }
      this.SetCellValue(val, rowIndex, EAViewerColumns.DemandCharge, false);
      #endregion
      #region Daily Charge
      // Daily Charges
      val = null;
      if (!summaryRow.IsDailyBaseCostNull()) {
        val = summaryRow.DailyBaseCost;
      }
      if (null != val) {
        calculationValues[(int)EAViewerColumns.DailyCharge] = Accumulate(
            calculationValues[(int)EAViewerColumns.DailyCharge], val);
        mvarCostValue = Accumulate(mvarCostValue, val);
      }
      this.SetCellValue(val, rowIndex, EAViewerColumns.DailyCharge, false);
      #endregion
      #region Wheeling Charge
      val = null;
      // ExpWheelingCost is negative, should be subtracted
      if (!summaryRow.IsExpWheelingCostNull()) {
        val = -summaryRow.ExpWheelingCost;
      }
      if (!summaryRow.IsImpWheelingCostNull()) {
        val = Accumulate(val, summaryRow.ImpWheelingCost);
      }
      if (null != val) {
        calculationValues[(int)EAViewerColumns.WheelingCharge] = Accumulate(
            calculationValues[(int)EAViewerColumns.WheelingCharge], val);
        mvarCostValue = Accumulate(mvarCostValue, val);
      }
      this.SetCellValue(val, rowIndex, EAViewerColumns.WheelingCharge, false);
      #endregion
      #region Mvar Charge
      val = null;
      if (!summaryRow.IsMvarDCostNull()) {
        val = summaryRow.MvarDCost;
      }
      if (null != val) {
        calculationValues[(int)EAViewerColumns.MvarCharge] = Accumulate(
            calculationValues[(int)EAViewerColumns.MvarCharge], val);
        mvarCostValue = Accumulate(mvarCostValue, val);
      }
      this.SetCellValue(val, rowIndex, EAViewerColumns.MvarCharge, false);
      #endregion
      #region Power Factor Charge
      val = null;
      // ExpPFCost is negative, should be subtracted
      if (!summaryRow.IsExpPFCostNull()) {
        val = -summaryRow.ExpPFCost;
      }
      if (!summaryRow.IsImpPFCostNull()) {
        val = Accumulate(val, summaryRow.ImpPFCost);
      }
      if (null != val) {
        calculationValues[(int)EAViewerColumns.PFCharge] = Accumulate(
            calculationValues[(int)EAViewerColumns.PFCharge], val);
        mvarCostValue = Accumulate(mvarCostValue, val);
      }
      this.SetCellValue(val, rowIndex, EAViewerColumns.PFCharge, false);
      #endregion
      #region Tariff Charge
      // Tariff & Hourly Adder
      val = null;
      if (!summaryRow.IsTariffCostNull()) {
        val = summaryRow.TariffCost;
      }
      if (!summaryRow.IsHourlyAdderCostNull()) {
        val = Accumulate(val, summaryRow.HourlyAdderCost);
      }
      if (null != val) {
        calculationValues[(int)EAViewerColumns.TariffCharge] = Accumulate(
            calculationValues[(int)EAViewerColumns.TariffCharge], val);
        mvarCostValue = Accumulate(mvarCostValue, val);
      }
      this.SetCellValue(val, rowIndex, EAViewerColumns.TariffCharge, false);
      #endregion
      #region Fuel Charge
      // Fuel
      val = null;
      if (!summaryRow.IsFuelCostNull()) {
        val = summaryRow.FuelCost;
      }
      if (null != val) {
        calculationValues[(int)EAViewerColumns.FuelCharge] = Accumulate(
            calculationValues[(int)EAViewerColumns.FuelCharge], val);
        mvarCostValue = Accumulate(mvarCostValue, val);
      }
      this.SetCellValue(val, rowIndex, EAViewerColumns.FuelCharge, false);
      #endregion
      #region User Defined 1 Charge
      // UD1
      val = null;
      // ExpUD1Cost is negative, should be subtracted
      if (!summaryRow.IsExpUD1CostNull()) {
        val = -summaryRow.ExpUD1Cost;
      }
      if (!summaryRow.IsImpUD1CostNull()) {
        val = Accumulate(val, summaryRow.ImpUD1Cost);
      }
      if (null != val) {
        calculationValues[(int)EAViewerColumns.UD1Charge] = Accumulate(
            calculationValues[(int)EAViewerColumns.UD1Charge], val);
        mvarCostValue = Accumulate(mvarCostValue, val);
      }
      this.SetCellValue(val, rowIndex, EAViewerColumns.UD1Charge, false);
      #endregion
      #region User Defined 2 Charge
      val = null;
      if (!summaryRow.IsUD2CostNull()) {
        val = summaryRow.UD2Cost;
      }
      if (null != val) {
        calculationValues[(int)EAViewerColumns.UD2Charge] = Accumulate(
            calculationValues[(int)EAViewerColumns.UD2Charge], val);
        mvarCostValue = Accumulate(mvarCostValue, val);
      }
      this.SetCellValue(val, rowIndex, EAViewerColumns.UD2Charge, false);
      #endregion
      #region User Defined 3 Charge
      val = null;
      if (!summaryRow.IsUD3CostNull()) {
        val = summaryRow.UD3Cost;
      }
      if (null != val) {
        calculationValues[(int)EAViewerColumns.UD3Charge] = Accumulate(
            calculationValues[(int)EAViewerColumns.UD3Charge], val);
        mvarCostValue = Accumulate(mvarCostValue, val);
      }
      this.SetCellValue(val, rowIndex, EAViewerColumns.UD3Charge, false);
      #endregion
      #region Total Charge
      // increment total column
      calculationValues[(int)EAViewerColumns.TotalCharge] =
          Accumulate(calculationValues[(int)EAViewerColumns.TotalCharge], mvarCostValue);
      this.SetCellValue(mvarCostValue, rowIndex, EAViewerColumns.TotalCharge, true);
      #endregion
    }

    /// <summary>
    /// Same netting and totals as FillHourlyCells, reading an EASummaryRow; FillGridRows uses it in
    /// Minutes mode.
    /// </summary>
    protected void FillSummaryCells(int rowIndex, EASummaryRow summaryRow,
        object[] calculationValues) {
      // These cells are formatted based upon Energy
      object totalCostValue = null;

      #region Max Peak Usage
      object val = null;
      // ExpMaxMW is negative, should be subtracted
      if (!summaryRow.IsExpMaxMWhNull()) {
        val = -summaryRow.ExpMaxMWh;
      }
      if (!summaryRow.IsImpMaxMWhNull()) {
        val = Accumulate(val, summaryRow.ImpMaxMWh);
      }
      if (null != val) {
        calculationValues[(int)EAViewerColumns.MaxPeakUsage] = Accumulate(
            calculationValues[(int)EAViewerColumns.MaxPeakUsage], val);
        totalCostValue = val;
      }
      this.SetCellValue(val, rowIndex, EAViewerColumns.MaxPeakUsage, false);
      #endregion

      #region On Peak Usage
      val = null;
      // ExpOnMW is negative, should be subtracted
      if (!summaryRow.IsExpOnMWhNull()) {
        val = -summaryRow.ExpOnMWh;
      }
      if (!summaryRow.IsImpOnMWhNull()) {
        val = Accumulate(val, summaryRow.ImpOnMWh);
      }
      if (null != val) {
        calculationValues[(int)EAViewerColumns.OnPeakUsage] = Accumulate(
            calculationValues[(int)EAViewerColumns.OnPeakUsage], val);
        totalCostValue = Accumulate(totalCostValue, val);
      }
      this.SetCellValue(val, rowIndex, EAViewerColumns.OnPeakUsage, false);
      #endregion

      #region Off/Mid Peak Usage
      val = null;
      // ExpOnMW is negative, should be subtracted
      if (!summaryRow.IsExpMidMWhNull()) {
        val = -summaryRow.ExpMidMWh;
      }
      if (!summaryRow.IsImpMidMWhNull()) {
        val = Accumulate(val, summaryRow.ImpMidMWh);
      }
      if (null != val) {
        calculationValues[(int)EAViewerColumns.MidPeakUsage] = Accumulate(
            calculationValues[(int)EAViewerColumns.MidPeakUsage], val);
        totalCostValue = Accumulate(totalCostValue, val);
      }
      this.SetCellValue(val, rowIndex, EAViewerColumns.MidPeakUsage, false);
      #endregion

      #region Off Peak Usage
      val = null;
      // ExpOffMW is negative, should be subtracted
      if (!summaryRow.IsExpOffMWhNull()) {
        val = -summaryRow.ExpOffMWh;
      }
      if (!summaryRow.IsImpOffMWhNull()) {
        val = Accumulate(val, summaryRow.ImpOffMWh);
      }
      if (null != val) {
        calculationValues[(int)EAViewerColumns.OffPeakUsage] = Accumulate(
            calculationValues[(int)EAViewerColumns.OffPeakUsage], val);
        totalCostValue = Accumulate(totalCostValue, val);
      }
      this.SetCellValue(val, rowIndex, EAViewerColumns.OffPeakUsage, false);
      #endregion

      #region No TOU Usage
      val = null;
      // ExpOffMW is negative, should be subtracted
      if (!summaryRow.IsExpNoTOUNull()) {
        val = -summaryRow.ExpNoTOU;
      }
      if (!summaryRow.IsImpNoTOUNull()) {
        val = Accumulate(val, summaryRow.ImpNoTOU);
      }
      calculationValues[(int)EAViewerColumns.NoTouUsage] = Accumulate(
          calculationValues[(int)EAViewerColumns.NoTouUsage], val);
      totalCostValue = Accumulate(totalCostValue, val);
      this.SetCellValue(val, rowIndex, EAViewerColumns.NoTouUsage, false);
      #endregion

      // increment total column
      calculationValues[(int)EAViewerColumns.IncrementalUsage] = Accumulate(
          calculationValues[(int)EAViewerColumns.IncrementalUsage],
          totalCostValue);
      this.SetCellValue(totalCostValue, rowIndex, EAViewerColumns.IncrementalUsage, false);

      #region Imp Exp Demand
      val = null;
      if (!summaryRow.IsMaxMWDNull()) {
        val = summaryRow.MaxMWD;
        calculationValues[(int)EAViewerColumns.ImpExpCount] = Accumulate(
            calculationValues[(int)EAViewerColumns.ImpExpCount], val);
      }
      this.SetCellValue(val, rowIndex, EAViewerColumns.ImpExpCount, false);
      #endregion
      #region On Peak Demand
      val = null;
      if (!summaryRow.IsOnMWDNull()) {
        val = summaryRow.OnMWD;
        calculationValues[(int)EAViewerColumns.OnPeakDemand] = Accumulate(
            calculationValues[(int)EAViewerColumns.OnPeakDemand], val);
      }
      this.SetCellValue(val, rowIndex, EAViewerColumns.OnPeakDemand, false);
      #endregion
      #region Off Peak Demand
      val = null;
      if (!summaryRow.IsOffMWDNull()) {
        val = summaryRow.OffMWD;
        calculationValues[(int)EAViewerColumns.OffMidPeakDemand] = Accumulate(
            calculationValues[(int)EAViewerColumns.OffMidPeakDemand], val);
      }
      this.SetCellValue(val, rowIndex, EAViewerColumns.OffMidPeakDemand, false);
      #endregion
      #region No TOU Demand
      val = null;
      if (!summaryRow.IsMWDNoTOUNull()) {
        val = summaryRow.MWDNoTOU;
        calculationValues[(int)EAViewerColumns.NoTouDemand] = Accumulate(
            calculationValues[(int)EAViewerColumns.NoTouDemand], val);
      }
      this.SetCellValue(val, rowIndex, EAViewerColumns.NoTouDemand, false);
      #endregion

      #region Energy Charge - Usage Charge
      // Cost values
      object mvarCostValue = null;
      val = null;
      // ExpOffMW is negative, should be subtracted
      if (!summaryRow.IsExpMWhCostNull()) {
        val = -summaryRow.ExpMWhCost;
      }
      if (!summaryRow.IsImpMWhCostNull()) {
        val = Accumulate(val, summaryRow.ImpMWhCost);
      }
      if (null != val) {
        calculationValues[(int)EAViewerColumns.UsageCharge] = Accumulate(
            calculationValues[(int)EAViewerColumns.UsageCharge], val);
        mvarCostValue = Accumulate(mvarCostValue, val);
      }
      this.SetCellValue(val, rowIndex, EAViewerColumns.UsageCharge, false);
      #endregion
      #region Demand Charge
      // Demand Charges
      val = null;
      if (!summaryRow.IsOffDemandCostNull()) {
        val = summaryRow.OffDemandCost;
      }
      if (!summaryRow.IsOnDemandCostNull()) {
        val = Accumulate(val, summaryRow.OnDemandCost);
      }
      if (!summaryRow.IsMaxDemandCostNull()) {
        val = Accumulate(val, summaryRow.MaxDemandCost);
      }
      if (null != val) {
        calculationValues[(int)EAViewerColumns.DemandCharge] = Accumulate(
            calculationValues[(int)EAViewerColumns.DemandCharge], val);
        mvarCostValue = Accumulate(mvarCostValue, val);
      }
      this.SetCellValue(val, rowIndex, EAViewerColumns.DemandCharge, false);
      #endregion
      #region Daily Charge
      // Daily Charges
      val = null;
      if (!summaryRow.IsDailyBaseCostNull()) {
        val = summaryRow.DailyBaseCost;
      }
      if (null != val) {
        calculationValues[(int)EAViewerColumns.DailyCharge] = Accumulate(
            calculationValues[(int)EAViewerColumns.DailyCharge], val);
        mvarCostValue = Accumulate(mvarCostValue, val);
      }
      this.SetCellValue(val, rowIndex, EAViewerColumns.DailyCharge, false);
      #endregion
      #region Wheeling Charge
      val = null;
      // ExpWheelingCost is negative, should be subtracted
      if (!summaryRow.IsExpWheelingCostNull()) {
        val = -summaryRow.ExpWheelingCost;
      }
      if (!summaryRow.IsImpWheelingCostNull()) {
        val = Accumulate(val, summaryRow.ImpWheelingCost);
      }
      if (null != val) {
        calculationValues[(int)EAViewerColumns.WheelingCharge] = Accumulate(
            calculationValues[(int)EAViewerColumns.WheelingCharge], val);
        mvarCostValue = Accumulate(mvarCostValue, val);
      }
      this.SetCellValue(val, rowIndex, EAViewerColumns.WheelingCharge, false);
      #endregion
      #region Mvar Charge
      val = null;
      if (!summaryRow.IsMvarDCostNull()) {
        val = summaryRow.MvarDCost;
      }
      if (null != val) {
        calculationValues[(int)EAViewerColumns.MvarCharge] = Accumulate(
            calculationValues[(int)EAViewerColumns.MvarCharge], val);
        mvarCostValue = Accumulate(mvarCostValue, val);
      }
      this.SetCellValue(val, rowIndex, EAViewerColumns.MvarCharge, false);
      #endregion
      #region Power Factor Charge
      val = null;
      // ExpPFCost is negative, should be subtracted
      if (!summaryRow.IsExpPFCostNull()) {
        val = -summaryRow.ExpPFCost;
      }
      if (!summaryRow.IsImpPFCostNull()) {
        val = Accumulate(val, summaryRow.ImpPFCost);
      }
      if (null != val) {
        calculationValues[(int)EAViewerColumns.PFCharge] = Accumulate(
            calculationValues[(int)EAViewerColumns.PFCharge], val);
        mvarCostValue = Accumulate(mvarCostValue, val);
      }
      this.SetCellValue(val, rowIndex, EAViewerColumns.PFCharge, false);
      #endregion
      #region Tariff Charge
      // Tariff & Hourly Adder
      val = null;
      if (!summaryRow.IsTariffCostNull()) {
        val = summaryRow.TariffCost;
      }
      if (!summaryRow.IsHourlyAdderCostNull()) {
        val = Accumulate(val, summaryRow.HourlyAdderCost);
      }
      if (null != val) {
        calculationValues[(int)EAViewerColumns.TariffCharge] = Accumulate(
            calculationValues[(int)EAViewerColumns.TariffCharge], val);
        mvarCostValue = Accumulate(mvarCostValue, val);
      }
      this.SetCellValue(val, rowIndex, EAViewerColumns.TariffCharge, false);
      #endregion
      #region Fuel Charge
      // Fuel
      val = null;
      if (!summaryRow.IsFuelCostNull()) {
        val = summaryRow.FuelCost;
      }
      if (null != val) {
        calculationValues[(int)EAViewerColumns.FuelCharge] = Accumulate(
            calculationValues[(int)EAViewerColumns.FuelCharge], val);
        mvarCostValue = Accumulate(mvarCostValue, val);
      }
      this.SetCellValue(val, rowIndex, EAViewerColumns.FuelCharge, false);
      #endregion
      #region User Defined 1 Charge
      // UD1
      val = null;
      // ExpUD1Cost is negative, should be subtracted
      if (!summaryRow.IsExpUD1CostNull()) {
        val = -summaryRow.ExpUD1Cost;
      }
      if (!summaryRow.IsImpUD1CostNull()) {
        val = Accumulate(val, summaryRow.ImpUD1Cost);
      }
      if (null != val) {
        calculationValues[(int)EAViewerColumns.UD1Charge] = Accumulate(
            calculationValues[(int)EAViewerColumns.UD1Charge], val);
        mvarCostValue = Accumulate(mvarCostValue, val);
      }
      this.SetCellValue(val, rowIndex, EAViewerColumns.UD1Charge, false);
      #endregion
      #region User Defined 2 Charge
      val = null;
      if (!summaryRow.IsUD2CostNull()) {
        val = summaryRow.UD2Cost;
      }
      if (null != val) {
        calculationValues[(int)EAViewerColumns.UD2Charge] = Accumulate(
            calculationValues[(int)EAViewerColumns.UD2Charge], val);
        mvarCostValue = Accumulate(mvarCostValue, val);
      }
      this.SetCellValue(val, rowIndex, EAViewerColumns.UD2Charge, false);
      #endregion
      #region User Defined 3 Charge
      val = null;
      if (!summaryRow.IsUD3CostNull()) {
        val = summaryRow.UD3Cost;
      }
      if (null != val) {
        calculationValues[(int)EAViewerColumns.UD3Charge] = Accumulate(
            calculationValues[(int)EAViewerColumns.UD3Charge], val);
        mvarCostValue = Accumulate(mvarCostValue, val);
      }
      this.SetCellValue(val, rowIndex, EAViewerColumns.UD3Charge, false);
      #endregion
      #region Total Charge
      // increment total column
      calculationValues[(int)EAViewerColumns.TotalCharge] =
          Accumulate(calculationValues[(int)EAViewerColumns.TotalCharge], mvarCostValue);
      this.SetCellValue(mvarCostValue, rowIndex, EAViewerColumns.TotalCharge, true);
      #endregion
    }

    #region Create Grid Rows

    /// <summary>
    /// Builds one group of rows below startingRowIndex: a header row labelled paramOpStr, then for
    /// each key a top row followed by up to three category rows (interchange, generation,
    /// consumption), each with one row per element. Element values add into their category row, and
    /// the three category sums add into the top row. Filter entries hide rows, and the stored
    /// IsExpanded state collapses them.
    /// </summary>
    protected void FillGridRows(
    System.Collections.Hashtable generatorByAreaList, System.Collections.Hashtable interchangeMetersByAreaList,
        System.Collections.Hashtable consumptionByAreaList, String paramOpStr, OperationParams paramsOp) {
      // Get all keys
      Hashtable summationHashTable = (Hashtable)generatorByAreaList.Clone();
      // Only the keys of this merged table are used, so every key present in any of the three
      // tables gets a top row. Keys come out in Hashtable order, which is not sorted.
      foreach (string key in interchangeMetersByAreaList.Keys) {
        if (!summationHashTable.ContainsKey(key)) {
          summationHashTable.Add(key, interchangeMetersByAreaList[key]);
        }
      }
      foreach (string key in consumptionByAreaList.Keys) {
        if (!summationHashTable.ContainsKey(key)) {
          summationHashTable.Add(key, consumptionByAreaList[key]);
        }
      }

      #region Area Data

      // create and fill in the datagrid
      // setup the first set of rows
      int rowIndex = startingRowIndex;
      #region First header
      // The group header row appears only when the group has at least one key.
      if (summationHashTable.Count > 0) {
        // header row
        rowIndex++;
        this.gridControl1.RowCount++;
        this.gridControl1.RowStyles[rowIndex].BackColor = Color.Tan;
        this.gridControl1[rowIndex, 1].Text = paramOpStr;
      }
      #endregion
      // A filter entry equal to the group label hides every top and category row in the group.
      bool paramOpFiltered = this.Filter.Contains(paramOpStr);
      // Each key gets a top row at the next free row; rowIndex then advances past every category
      // and element row under it.
      foreach (string key in summationHashTable.Keys) {
        rowIndex++;
        this.gridControl1.RowCount++;
        #region Setup common TopRow things
        // Area row
        int topRow = rowIndex;
        // Running column sums for each category. They start as null, so a column with no data
        // stays empty instead of showing zero.
        object[] generator = new object[(int)EAViewerColumns.Count];
        object[] interchange = new object[(int)EAViewerColumns.Count];
        object[] consumption = new object[(int)EAViewerColumns.Count];
        for (int counter = 0; counter < (int)EAViewerColumns.Count; counter++) {
          generator[counter] = null; // default value is just null
          interchange[counter] = null; // default value is just null
          consumption[counter] = null; // default value is just null
        }
        this.gridControl1.RowStyles[rowIndex].BackColor = this.topRowColor;
        // get the appropriate row
        string rowKey = paramOpStr + "| " + key;
        Row row = null;
        // Row objects stay in Rows for the life of the form, so IsExpanded survives a refresh. A
        // reused top row has its child list reset because the categories are counted again below.
        // Its Index is set again to the current row number.
        if (!this.Rows.TryGetValue(rowKey, out row)) {
          row = new Row();
          row.IsTopRow = true;
          row.Index = rowIndex;
          row.ParamsOp = paramsOp;
          row.Label = "- " + key;
          this.Rows.Add(rowKey, row);
        }
        else {
          row.ChildrenIndexes.Clear();
          row.NumberofChildren = 0;
          row.Index = rowIndex;
        }
        // The sign in front of the key reflects the stored expand state.
        if (row.IsExpanded) {
          this.gridControl1[rowIndex, 1].Text = "- " + key;
        }
        else {
          this.gridControl1[rowIndex, 1].Text = "+ " + key;
        }
        // Filter keys have no space after the bar, unlike the Rows keys: key K in group G is
        // hidden by "G|K", and its category C by "G|K|C".
        string rowParamKey = paramOpStr + "|" + key;
        // showRow is true when the filter matches, so it marks the row as hidden; IsVisible is its
        // negation.
        bool showRow = paramOpFiltered || this.Filter.Contains(rowParamKey);
        row.IsVisible = !showRow;
        // The tag is what ShowHideRows and ShowHideChildren read on a click.
        this.gridControl1.RowStyles[rowIndex].Tag = row;
        if (!row.IsVisible) {
          this.gridControl1.HideRows[rowIndex] = true;
        }
        #endregion
        #region Add Exp/Imp Meters
        // A key may be missing from some of the three tables; that list is then null and its
        // category is skipped.
        ArrayList interchangeArray = (ArrayList)interchangeMetersByAreaList[key];
        ArrayList generatorArray = (ArrayList)generatorByAreaList[key];
        ArrayList consumptionArray = (ArrayList)consumptionByAreaList[key];

        // Predicts the grid row of each category row before it is drawn. With the top row at 5 and
        // three interchange and two generation elements, the interchange category lands at 6 with
        // elements 7 to 9 and generation at 10, so ChildrenIndexes becomes 6 and 10.
        int childRowIndex = rowIndex + 1;
        if ((null != interchangeArray) && (0 < interchangeArray.Count)) {
          row.NumberofChildren++;
          row.ChildrenIndexes.Add(childRowIndex);
          // Jumps past this category row and its elements to where the next category row will go.
          childRowIndex += interchangeArray.Count + 1;
          // first row
          rowIndex++;
          this.gridControl1.RowCount++;
          // Despite its name, this is the category row itself, where the category sums are written
          // once its element rows are done.
          int endRowIndex = rowIndex;
          string category = Properties.Resources.CategoryInterchange;
          string rowCategoryKey = rowKey + "| " + category;
          Row categoryRow = null;
          // A reused category Row keeps IsExpanded; its NumberofChildren, Index and filter state
          // are set again on every refresh.
          if (!this.Rows.TryGetValue(rowCategoryKey, out categoryRow)) {
            categoryRow = new Row();
            categoryRow.IsTopRow = false;
            categoryRow.NumberofChildren = interchangeArray.Count;
            categoryRow.Label = string.Format(Properties.Resources.ViewerCategoryFormat,
                '-', category);
            categoryRow.Index = rowIndex;
            // A category is visible only when neither the group, nor the top row, nor the category
            // itself is filtered.
            categoryRow.IsVisible = (!(showRow)) && (
                !this.Filter.Contains(rowParamKey + "|" + category));
            this.Rows.Add(rowCategoryKey, categoryRow);
          }
          else {
            categoryRow.NumberofChildren = interchangeArray.Count;
            categoryRow.Index = rowIndex;
            categoryRow.IsVisible = (!(showRow)) && (
                !this.Filter.Contains(rowParamKey + "|" + category));
          }
          this.gridControl1.RowStyles[rowIndex].Tag = categoryRow;
          this.gridControl1.RowStyles[rowIndex].BackColor = this.middleRow1Color;
          if (!categoryRow.IsVisible) {
            this.gridControl1.HideRows[rowIndex] = true;
          }
          char dash = '-';
          if (!categoryRow.IsExpanded) {
            dash = '+';
          }
          this.gridControl1[rowIndex, 1].Text = string.Format(
              Properties.Resources.ViewerCategoryFormat, dash, category);
          // Lists of ElementMAZData give only element labels: no values are written and nothing is
          // added to the sums. Otherwise the list is read as EASummaryRow in Minutes mode and as
          // IEAHourlySummaryRow in the other modes.
          if (0 < interchangeArray.Count && interchangeArray[0] is ElementMAZData) {
            foreach (ElementMAZData energyMeter in interchangeArray) {
              rowIndex++;
              this.gridControl1.RowCount++;
              this.gridControl1.RowStyles[rowIndex].BackColor = this.childRowColor;
              this.gridControl1[rowIndex, 1].Font.Bold = false;
              // Element rows share the category's filter state.
              if (!categoryRow.IsVisible) {
                this.gridControl1.HideRows[rowIndex] = true;
              }
              this.gridControl1[rowIndex, 1].Text = String.Format(
                  Properties.Resources.ViewerComponentTextFormat, energyMeter.ElementID);
            }
          }
          else {
            // then fill in the remaining rows
            if (DataMode.Minutes == this.dataMode) {
              foreach (EASummaryRow summaryRow in interchangeArray) {
                rowIndex++;
                this.gridControl1.RowCount++;
                this.gridControl1.RowStyles[rowIndex].BackColor = this.childRowColor;
                this.gridControl1[rowIndex, 1].Font.Bold = false;
                if (!categoryRow.IsVisible) {
                  this.gridControl1.HideRows[rowIndex] = true;
                }
                this.gridControl1[rowIndex, 1].Text = String.Format(
                    Properties.Resources.ViewerComponentTextFormat, summaryRow.ElementID);
                this.FillSummaryCells(rowIndex, summaryRow, interchange);
              }
            }
            else {
              // get interchange meter cost values
              foreach (IEAHourlySummaryRow hourlySummaryRow in interchangeArray) {
                rowIndex++;
                this.gridControl1.RowCount++;
                this.gridControl1.RowStyles[rowIndex].BackColor = this.childRowColor;
                this.gridControl1[rowIndex, 1].Font.Bold = false;
                if (!categoryRow.IsVisible) {
                  this.gridControl1.HideRows[rowIndex] = true;
                }
                this.gridControl1[rowIndex, 1].Text = String.Format(
                    Properties.Resources.ViewerComponentTextFormat, hourlySummaryRow.ElementID);
                this.FillHourlyCells(rowIndex, hourlySummaryRow, interchange);
              }
            }
            // set cell values and text
            for (int counter = 0; counter < (int)EAViewerColumns.Count; counter++) {
              // Writes the category sums on the category row.
              this.SetCellValue(interchange[counter], endRowIndex, (EAViewerColumns)counter, true);
            }
          }

          // If the category is collapsed, hides its element rows, from the row after the category
          // to the last element row.
          MarkNotExpanded(categoryRow, rowIndex);
        }
        #endregion
        #region Add Generation Meters
        if ((null != generatorArray) && (0 < generatorArray.Count)) {
          row.NumberofChildren++;
          row.ChildrenIndexes.Add(childRowIndex);
          childRowIndex += generatorArray.Count + 1;

          // first row
          rowIndex++;
          this.gridControl1.RowCount++;
          int endRowIndex = rowIndex;
          string category = Properties.Resources.CategoryGeneration;
          string rowCategoryKey = rowKey + "| " + category;
          Row categoryRow = null;
          if (!this.Rows.TryGetValue(rowCategoryKey, out categoryRow)) {
            categoryRow = new Row();
            categoryRow.IsTopRow = false;
            categoryRow.NumberofChildren = generatorArray.Count;
            categoryRow.Label = string.Format(Properties.Resources.ViewerCategoryFormat,
                '-', category);
            categoryRow.Index = rowIndex;
            categoryRow.IsVisible = (!(showRow)) && (
                !this.Filter.Contains(rowParamKey + "|" + category));
            this.Rows.Add(rowCategoryKey, categoryRow);
          }
          else {
            categoryRow.NumberofChildren = generatorArray.Count;
            categoryRow.Index = rowIndex;
            categoryRow.IsVisible = (!(showRow)) && (
                !this.Filter.Contains(rowParamKey + "|" + category));
          }
          this.gridControl1.RowStyles[rowIndex].Tag = categoryRow;
          this.gridControl1.RowStyles[rowIndex].BackColor = this.middleRow2Color;
          if (!categoryRow.IsVisible) {
            this.gridControl1.HideRows[rowIndex] = true;
          }
          char dash = '-';
          if (!categoryRow.IsExpanded) {
            dash = '+';
          }
          this.gridControl1[rowIndex, 1].Text = String.Format(
              Properties.Resources.ViewerCategoryFormat, dash, category);
          // Generation rows follow the same steps as interchange, with their own colour, filter
          // key and sums.
          if (0 < generatorArray.Count && generatorArray[0] is ElementMAZData) {
            foreach (ElementMAZData generatorMW in generatorArray) {
              rowIndex++;
              this.gridControl1.RowCount++;
              this.gridControl1.RowStyles[rowIndex].BackColor = this.childRowColor;
              this.gridControl1[rowIndex, 1].Font.Bold = false;
              if (!categoryRow.IsVisible) {
                this.gridControl1.HideRows[rowIndex] = true;
              }
              this.gridControl1[rowIndex, 1].Text = String.Format(
                  Properties.Resources.ViewerComponentTextFormat, generatorMW.ElementID);
            }
          }
          else {
            // then fill in the remaining rows
            if (DataMode.Minutes == this.dataMode) {
              foreach (EASummaryRow summaryRow in generatorArray) {
                rowIndex++;
                this.gridControl1.RowCount++;
                this.gridControl1.RowStyles[rowIndex].BackColor = this.childRowColor;
                this.gridControl1[rowIndex, 1].Font.Bold = false;
                if (!categoryRow.IsVisible) {
                  this.gridControl1.HideRows[rowIndex] = true;
                }
                this.gridControl1[rowIndex, 1].Text = String.Format(
                    Properties.Resources.ViewerComponentTextFormat, summaryRow.ElementID);
                this.FillSummaryCells(rowIndex, summaryRow, generator);
              }
            }
            else {
              // get generator meter cost values
              foreach (IEAHourlySummaryRow hourlySummaryRow in generatorArray) {
                rowIndex++;
                this.gridControl1.RowCount++;
                this.gridControl1.RowStyles[rowIndex].BackColor = this.childRowColor;
                this.gridControl1[rowIndex, 1].Font.Bold = false;
                if (!categoryRow.IsVisible) {
                  this.gridControl1.HideRows[rowIndex] = true;
                }
                this.gridControl1[rowIndex, 1].Text = String.Format(
                    Properties.Resources.ViewerComponentTextFormat, hourlySummaryRow.ElementID);
                this.FillHourlyCells(rowIndex, hourlySummaryRow, generator);
              }
            }
            // set cell values and text
            for (int counter = 0; counter < (int)EAViewerColumns.Count; counter++) {
              this.SetCellValue(generator[counter], endRowIndex,
                  (EAViewerColumns)counter, true);
            }
          }

          MarkNotExpanded(categoryRow, rowIndex);
        }
        #endregion
        #region Add Consumption Meters
        if ((null != consumptionArray) && (0 < consumptionArray.Count)) {
          row.NumberofChildren++;
          row.ChildrenIndexes.Add(childRowIndex);
          childRowIndex += consumptionArray.Count + 1;

          // first row
          rowIndex++;
          this.gridControl1.RowCount++;
          int endRowIndex = rowIndex;
          string category = Properties.Resources.CategoryConsumption;
          string rowCategoryKey = rowKey + "| " + category;
          Row categoryRow = null;
          if (!this.Rows.TryGetValue(rowCategoryKey, out categoryRow)) {
            categoryRow = new Row();
            categoryRow.IsTopRow = false;
            categoryRow.NumberofChildren = consumptionArray.Count;
            categoryRow.Label = string.Format(Properties.Resources.ViewerCategoryFormat,
                '-', category);
            categoryRow.Index = rowIndex;
            categoryRow.IsVisible = (!(showRow)) && (
                !this.Filter.Contains(rowParamKey + "|" + category));
            this.Rows.Add(rowCategoryKey, categoryRow);
          }
          else {
            categoryRow.NumberofChildren = consumptionArray.Count;
            categoryRow.Index = rowIndex;
            categoryRow.IsVisible = (!(showRow)) && (
                !this.Filter.Contains(rowParamKey + "|" + category));
          }
          this.gridControl1.RowStyles[rowIndex].Tag = categoryRow;
          this.gridControl1.RowStyles[rowIndex].BackColor = this.middleRow3Color;
          if (!categoryRow.IsVisible) {
            this.gridControl1.HideRows[rowIndex] = true;
          }
          char dash = '-';
          if (!categoryRow.IsExpanded) {
            dash = '+';
          }
          this.gridControl1[rowIndex, 1].Text = String.Format(
              Properties.Resources.ViewerCategoryFormat, dash, category);
          // Consumption rows follow the same steps; in the value branches below, the label cells
          // are also set to static.
          if (0 < consumptionArray.Count && consumptionArray[0] is ElementMAZData) {
            foreach (ElementMAZData consumptionMeter in consumptionArray) {
              rowIndex++;
              this.gridControl1.RowCount++;
              this.gridControl1.RowStyles[rowIndex].BackColor = this.childRowColor;
              this.gridControl1[rowIndex, 1].Font.Bold = false;
              if (!categoryRow.IsVisible) {
                this.gridControl1.HideRows[rowIndex] = true;
              }
              this.gridControl1[rowIndex, 1].Text = String.Format(
                  Properties.Resources.ViewerComponentTextFormat, consumptionMeter.ElementID);
            }
          }
          else {
            // then fill in the remaining rows
            if (DataMode.Minutes == this.dataMode) {
              foreach (EASummaryRow summaryRow in consumptionArray) {
                rowIndex++;
                this.gridControl1.RowCount++;
                this.gridControl1.RowStyles[rowIndex].BackColor = this.childRowColor;
                this.gridControl1[rowIndex, 1].CellType = "Static";
                this.gridControl1[rowIndex, 1].Font.Bold = false;
                if (!categoryRow.IsVisible) {
                  this.gridControl1.HideRows[rowIndex] = true;
                }
                this.gridControl1[rowIndex, 1].Text = String.Format(
                  Properties.Resources.ViewerComponentTextFormat, summaryRow.ElementID);
                this.FillSummaryCells(rowIndex, summaryRow, consumption);
              }
            }
            else {
              // get consumption meter cost values
              foreach (IEAHourlySummaryRow hourlySummaryRow in consumptionArray) {
                rowIndex++;
                this.gridControl1.RowCount++;
                this.gridControl1.RowStyles[rowIndex].BackColor = this.childRowColor;
                this.gridControl1[rowIndex, 1].CellType = "Static";
                this.gridControl1[rowIndex, 1].Font.Bold = false;
                if (!categoryRow.IsVisible) {
                  this.gridControl1.HideRows[rowIndex] = true;
                }
                this.gridControl1[rowIndex, 1].Text = String.Format(
                  Properties.Resources.ViewerComponentTextFormat, hourlySummaryRow.ElementID);
                this.FillHourlyCells(rowIndex, hourlySummaryRow, consumption);
              }
            }
            // set cell values and text
            for (int counter = 0; counter < (int)EAViewerColumns.Count; counter++) {
              this.SetCellValue(consumption[counter], endRowIndex,
                  (EAViewerColumns)counter, true);
            }
          }

          MarkNotExpanded(categoryRow, rowIndex);
        }
        #endregion
        #region Set the values in the topRow
        for (int counter = 0; counter < (int)EAViewerColumns.Count; counter++) {
          // The top-row value for each column is interchange plus generation plus consumption; it
          // stays null only when all three are null.
          object val = interchange[counter];
          val = Accumulate(val, generator[counter]);
          val = Accumulate(val, consumption[counter]);
          // now calculate the SUM
          this.SetCellValue(val, topRow, (EAViewerColumns)counter, true);
        }
        #endregion
        // A collapsed top row hides everything from its first category down to its last element
        // row.
        MarkNotExpanded(row, rowIndex);
      }
      // store the rowIndex for use
      this.startingRowIndex = rowIndex;
      #endregion
    }

    /// <summary>
    /// When the row is collapsed, this hides rows row.Index + 1 through endIndex, inclusive.
    /// row.Index is the row number recorded on the latest rebuild.
    /// </summary>
    private void MarkNotExpanded(Row row, int endIndex) {
      // Example: a collapsed row recorded at 6 with endIndex 9 hides rows 7, 8 and 9. Expanded
      // rows are left as they are, so nothing here unhides a row.
      if (!row.IsExpanded) {
        for (int counter = row.Index + 1; counter <= endIndex; counter++) {
          this.gridControl1.HideRows[counter] = true;
        }
      }
    }

    /// <summary>
    /// Creates test rows of data
    /// doesn't generate the correct Exp/Imp header structure
    /// </summary>
    protected void GetTestRows() {
      // Draws two fixed areas, each with interchange, generation and consumption categories and
      // named elements, in rows 3 to 26 of a 28-row grid. The Row objects are tagged on the grid
      // but not stored in Rows, and no values are filled in.
      gridControl1.SuspendChangeEvents();
      this.gridControl1.RowCount = 28;
      int rowIndex = 3;
      this.gridControl1.RowStyles[rowIndex].BackColor = this.topRowColor;
      this.gridControl1[rowIndex, 1].Text = "- Area1";
      this.gridControl1[rowIndex, 1].CellType = "Static";
      Row regionRow = new Row();
      regionRow.IsTopRow = true;
      regionRow.NumberofChildren = 2;
      regionRow.Label = "- Area1";
      regionRow.Index = rowIndex;
      this.gridControl1.RowStyles[rowIndex].Tag = regionRow;

      // 1st set
      rowIndex++;
      Row zoneRow = new Row();
      zoneRow.IsTopRow = false;
      zoneRow.NumberofChildren = 3;
      zoneRow.Label = String.Format(Properties.Resources.ViewerCategoryFormat, '-',
          Properties.Resources.CategoryInterchange);
      zoneRow.Index = rowIndex;
      this.gridControl1.RowStyles[rowIndex].Tag = zoneRow;
      this.gridControl1.RowStyles[rowIndex].BackColor = this.middleRow1Color;
      this.gridControl1[rowIndex, 1].Text = String.Format(
          Properties.Resources.ViewerCategoryTextFormat,
          Properties.Resources.CategoryInterchange);
      // Each category row is registered as a child of the current top row, so a click on the top
      // row can show or hide it.
      regionRow.ChildrenIndexes.Add(rowIndex);

      rowIndex++;
      this.gridControl1.RowStyles[rowIndex].BackColor = this.childRowColor;
      this.gridControl1[rowIndex, 1].Font.Bold = false;
      this.gridControl1[rowIndex, 1].Text = String.Format(
          Properties.Resources.ViewerComponentTextFormat, "MM1");
      rowIndex++;
      this.gridControl1.RowStyles[rowIndex].BackColor = this.childRowColor;
      this.gridControl1[rowIndex, 1].Font.Bold = false;
      this.gridControl1[rowIndex, 1].Text = String.Format(
          Properties.Resources.ViewerComponentTextFormat, "MM2");
      rowIndex++;
      this.gridControl1.RowStyles[rowIndex].BackColor = this.childRowColor;
      this.gridControl1[rowIndex, 1].Font.Bold = false;
      this.gridControl1[rowIndex, 1].Text = String.Format(
          Properties.Resources.ViewerComponentTextFormat, "MM3");

      // 2nd set
      rowIndex++;
      zoneRow = new Row();
      zoneRow.IsTopRow = false;
      zoneRow.NumberofChildren = 2;
      zoneRow.Label = String.Format(Properties.Resources.ViewerCategoryFormat, '-',
          Properties.Resources.CategoryGeneration);
      zoneRow.Index = rowIndex;
      this.gridControl1.RowStyles[rowIndex].Tag = zoneRow;
      this.gridControl1.RowStyles[rowIndex].BackColor = this.middleRow2Color;
      this.gridControl1[rowIndex, 1].Text = String.Format(
          Properties.Resources.ViewerCategoryTextFormat,
          Properties.Resources.CategoryGeneration);
      regionRow.ChildrenIndexes.Add(rowIndex);

      rowIndex++;
      this.gridControl1.RowStyles[rowIndex].BackColor = this.childRowColor;
      this.gridControl1[rowIndex, 1].Font.Bold = false;
      this.gridControl1[rowIndex, 1].Text = String.Format(
          Properties.Resources.ViewerComponentTextFormat, "Generator 1");
      rowIndex++;
      this.gridControl1.RowStyles[rowIndex].BackColor = this.childRowColor;
      this.gridControl1[rowIndex, 1].Font.Bold = false;
      this.gridControl1[rowIndex, 1].Text = String.Format(
          Properties.Resources.ViewerComponentTextFormat, "Generator 2");

      // 3rd set
      rowIndex++;
      zoneRow = new Row();
      zoneRow.IsTopRow = false;
      zoneRow.NumberofChildren = 3;
      zoneRow.Label = String.Format(Properties.Resources.ViewerCategoryFormat, '-',
          Properties.Resources.CategoryConsumption);
      zoneRow.Index = rowIndex;
      this.gridControl1.RowStyles[rowIndex].Tag = zoneRow;
      this.gridControl1.RowStyles[rowIndex].BackColor = this.middleRow3Color;
      this.gridControl1[rowIndex, 1].Text = String.Format(
          Properties.Resources.ViewerCategoryTextFormat,
          Properties.Resources.CategoryConsumption);
      regionRow.ChildrenIndexes.Add(rowIndex);

      rowIndex++;
      this.gridControl1.RowStyles[rowIndex].BackColor = this.childRowColor;
      this.gridControl1[rowIndex, 1].Font.Bold = false;
      this.gridControl1[rowIndex, 1].Text = String.Format(
          Properties.Resources.ViewerComponentTextFormat, "MM12");
      rowIndex++;
      this.gridControl1.RowStyles[rowIndex].BackColor = this.childRowColor;
      this.gridControl1[rowIndex, 1].Font.Bold = false;
      this.gridControl1[rowIndex, 1].Text = String.Format(
          Properties.Resources.ViewerComponentTextFormat, "MM22");
      rowIndex++;
      this.gridControl1.RowStyles[rowIndex].BackColor = this.childRowColor;
      this.gridControl1[rowIndex, 1].Font.Bold = false;
      this.gridControl1[rowIndex, 1].Text = String.Format(
          Properties.Resources.ViewerComponentTextFormat, "MM32");

      // second 1st level
      rowIndex++;
      // Starts the second top row; the categories that follow are added to it instead of the
      // first.
      regionRow = new Row();
      regionRow.IsTopRow = true;
      regionRow.NumberofChildren = 2;
      regionRow.Label = "- Area2";
      regionRow.Index = rowIndex;
      this.gridControl1.RowStyles[rowIndex].Tag = regionRow;

      // 1st part
      this.gridControl1.RowStyles[rowIndex].BackColor = this.topRowColor;
      this.gridControl1[rowIndex, 1].Text = "- Area2";

      // 4th set
      rowIndex++;
      zoneRow = new Row();
      zoneRow.IsTopRow = false;
      zoneRow.NumberofChildren = 3;
      zoneRow.Label = String.Format(Properties.Resources.ViewerCategoryFormat, '-',
          Properties.Resources.CategoryInterchange);
      zoneRow.Index = rowIndex;
      this.gridControl1.RowStyles[rowIndex].Tag = zoneRow;
      this.gridControl1.RowStyles[rowIndex].BackColor = this.middleRow1Color;
      this.gridControl1[rowIndex, 1].Text = String.Format(
          Properties.Resources.ViewerCategoryTextFormat,
          Properties.Resources.CategoryInterchange);
      regionRow.ChildrenIndexes.Add(rowIndex);

      rowIndex++;
      this.gridControl1.RowStyles[rowIndex].BackColor = this.childRowColor;
      this.gridControl1[rowIndex, 1].Font.Bold = false;
      this.gridControl1[rowIndex, 1].Text = String.Format(
          Properties.Resources.ViewerComponentTextFormat, "MM4");
      rowIndex++;
      this.gridControl1.RowStyles[rowIndex].BackColor = this.childRowColor;
      this.gridControl1[rowIndex, 1].Font.Bold = false;
      this.gridControl1[rowIndex, 1].Text = String.Format(
          Properties.Resources.ViewerComponentTextFormat, "MM5");
      rowIndex++;
      this.gridControl1.RowStyles[rowIndex].BackColor = this.childRowColor;
      this.gridControl1[rowIndex, 1].Font.Bold = false;
      this.gridControl1[rowIndex, 1].Text = String.Format(
          Properties.Resources.ViewerComponentTextFormat, "MM6");

      // 5th set
      rowIndex++;
      zoneRow = new Row();
      zoneRow.IsTopRow = false;
      zoneRow.NumberofChildren = 2;
      zoneRow.Label = String.Format(Properties.Resources.ViewerCategoryFormat, '-',
          Properties.Resources.CategoryGeneration);
      zoneRow.Index = rowIndex;
      this.gridControl1.RowStyles[rowIndex].Tag = zoneRow;
      this.gridControl1.RowStyles[rowIndex].BackColor = this.middleRow2Color;
      this.gridControl1[rowIndex, 1].Text = String.Format(
          Properties.Resources.ViewerCategoryTextFormat,
          Properties.Resources.CategoryGeneration);
      regionRow.ChildrenIndexes.Add(rowIndex);

      rowIndex++;
      this.gridControl1.RowStyles[rowIndex].BackColor = this.childRowColor;
      this.gridControl1[rowIndex, 1].Font.Bold = false;
      this.gridControl1[rowIndex, 1].Text = String.Format(
          Properties.Resources.ViewerComponentTextFormat, "Generator 3");
      rowIndex++;
      this.gridControl1.RowStyles[rowIndex].BackColor = this.childRowColor;
      this.gridControl1[rowIndex, 1].Font.Bold = false;
      this.gridControl1[rowIndex, 1].Text = String.Format(
          Properties.Resources.ViewerComponentTextFormat, "Generator 4");

      // second 6th set
      rowIndex++;
      zoneRow = new Row();
      zoneRow.IsTopRow = false;
      zoneRow.NumberofChildren = 3;
      zoneRow.Label = String.Format(Properties.Resources.ViewerCategoryFormat, '-',
          Properties.Resources.CategoryConsumption);
      zoneRow.Index = rowIndex;
      this.gridControl1.RowStyles[rowIndex].Tag = zoneRow;
      this.gridControl1.RowStyles[rowIndex].BackColor = this.middleRow3Color;
      this.gridControl1[rowIndex, 1].Text = String.Format(
          Properties.Resources.ViewerCategoryTextFormat,
          Properties.Resources.CategoryConsumption);
      regionRow.ChildrenIndexes.Add(rowIndex);

      rowIndex++;
      this.gridControl1.RowStyles[rowIndex].BackColor = this.childRowColor;
      this.gridControl1[rowIndex, 1].Font.Bold = false;
      this.gridControl1[rowIndex, 1].Text = String.Format(
          Properties.Resources.ViewerComponentTextFormat, "MM42");
      rowIndex++;
      this.gridControl1.RowStyles[rowIndex].BackColor = this.childRowColor;
      this.gridControl1[rowIndex, 1].Font.Bold = false;
      this.gridControl1[rowIndex, 1].Text = String.Format(
          Properties.Resources.ViewerComponentTextFormat, "MM52");
      rowIndex++;
      this.gridControl1.RowStyles[rowIndex].BackColor = this.childRowColor;
      this.gridControl1[rowIndex, 1].Font.Bold = false;
      this.gridControl1[rowIndex, 1].Text = String.Format(
          Properties.Resources.ViewerComponentTextFormat, "MM62");

      gridControl1.ResumeChangeEvents();
      this.gridControl1.Invalidate();
      this.gridControl1.Refresh();
    }

    #region helper method

    /// <summary>
    /// Maps a type name to an indented row label; any other name gives an empty string.
    /// </summary>
    protected string GetMidRowText(string type) {
      string rowText = "";
      switch (type) {
        case "Generations":
          rowText = "    - Generation";
          break;
        case "Imports":
          rowText = "    - Imports";
          break;
        case "Exports":
          rowText = "    - Exports";
          break;
      }
      return rowText;
    }
    #endregion

    #endregion

    #endregion

    #region Event handlers
    /// <summary>
    /// Closes the form, which runs EAViewer_FormClosing and saves the settings.
    /// </summary>
    private void btnCancel_Click(object sender, EventArgs e) {
      this.Close();
    }

    /// <summary>
    /// Shows the options dialog modally with a reference to this form and disposes of it
    /// afterwards.
    /// </summary>
    private void toolStripOptionsButton_Click(object sender, EventArgs e) {
      Options options = new Options(this);
      options.ShowDialog();
      options.Dispose();
    }

    /// <summary>
    /// Hides the first child of the given top column whose grid column is columnIndex. Marking it
    /// invisible changes GetVisibleChildrenCount, which drives header-click selection and drag
    /// limits.
    /// </summary>
    protected void HideSingleColumn(int topColumnIndex, int columnIndex) {
      foreach (TopColumn tc in topColumns) {
        if (topColumnIndex == tc.Index) {
          foreach (Column child in tc.ChildColumns) {
            if (child.ColumnIndex == columnIndex) {
              child.Visible = false;
              this.gridControl1.HideCols[columnIndex] = true;
              return;
            }
          }
        }
      }
    }

    /// <summary>
    /// Shows or hides every child column of the first top column with the given index, both in the
    /// model and in the grid.
    /// </summary>
    protected void ShowHideTopColumn(int topColumnIndex, bool bShow) {
      foreach (TopColumn tc in topColumns) {
        if (topColumnIndex == tc.Index) {
          tc.Visible = bShow;
          foreach (Column child in tc.ChildColumns) {
            child.Visible = bShow;
            this.gridControl1.HideCols[child.ColumnIndex] = !bShow;
          }
          break;
        }
      }
    }

    /// <summary>
    /// Shows or hides the element rows directly under a category row according to its IsExpanded;
    /// with three children at row 6, rows 7 to 9 follow. The row must carry a Row tag.
    /// </summary>
    protected void ShowHideChildren(int rowIndex) {
      Row row = (Row)this.gridControl1.RowStyles[rowIndex].Tag;
      for (int counter = 1; counter <= row.NumberofChildren; counter++) {
        this.gridControl1.HideRows[rowIndex + counter] = !row.IsExpanded;
      }
    }

    /// <summary>
    /// Used when a top row is toggled. The category row follows showRow when the category passes
    /// the filter and is hidden otherwise. Its element rows appear only when the category is
    /// visible, expanded and showRow is true; showAll is true when they are to be hidden.
    /// </summary>
    protected void ShowHideChildren(int rowIndex, bool showRow) {
      Row row = (Row)this.gridControl1.RowStyles[rowIndex].Tag;
      bool showAll = true;
      if (row.IsVisible) {
        this.gridControl1.HideRows[rowIndex] = !showRow;
        if (row.IsExpanded) {
          if (showRow) {
            showAll = false;
          }
        }
      }
      else {
        this.gridControl1.HideRows[rowIndex] = true;
        showAll = true;
      }
      for (int counter = 1; counter <= row.NumberofChildren; counter++) {
        this.gridControl1.HideRows[rowIndex + counter] = showAll;
      }
    }

    /// <summary>
    /// Delete is swallowed before the grid receives the keystroke. Ctrl+Alt+T toggles test data and
    /// Ctrl+Alt+K cycles the row palette; both redraw the rows from the data already loaded,
    /// without a new fetch.
    /// </summary>
    void gridControl1_KeyDown(object sender, KeyEventArgs e) {
      switch (e.KeyCode) {
        case Keys.Delete:
          e.SuppressKeyPress = true;
          break;
        case Keys.T:
          if (e.Alt && e.Control) {
            this.useTestValues = !this.useTestValues;
            SetupGridRows();
          }
          break;
        // The palettes rotate Bisque, PaleGreen, PeachPuff, Lavender and back to Bisque; any other
        // top colour also resets to Bisque.
        case Keys.K:
          if (e.Alt && e.Control) {

            // just a toggle taking advantage of the fact we won't 
            // really ever use a PeachPuff or a Honeydew
            if (this.topRowColor == Color.Bisque) {
              this.topRowColor = Color.PaleGreen;
              this.middleRow1Color = Color.Azure;
              this.middleRow2Color = Color.Linen;
              this.middleRow3Color = Color.Ivory;
            }
            else if (this.topRowColor == Color.PaleGreen) {
              this.topRowColor = Color.PeachPuff;
              this.middleRow1Color = Color.Honeydew;
              this.middleRow2Color = Color.AntiqueWhite;
              this.middleRow3Color = Color.Cornsilk;
            }
            else if (this.topRowColor == Color.PeachPuff) {
              this.topRowColor = Color.Lavender;
              this.middleRow1Color = Color.GhostWhite;
              this.middleRow2Color = Color.LavenderBlush;
              this.middleRow3Color = Color.GhostWhite;
            }
            else {
              this.topRowColor = Color.Bisque;
              this.middleRow1Color = Color.LightCyan;
              this.middleRow2Color = Color.SeaShell;
              this.middleRow3Color = Color.LightYellow;
            }
            SetupGridRows();
          }
          break;
      }
    }

    /// <summary>
    /// A right-click on a header row up to row 2 opens a menu for the clicked cell, whose position
    /// is kept in ClickLocation. Hide Column is offered for value columns, Reset Column Widths only
    /// on the label column, and Show Columns everywhere.
    /// </summary>
    private void gridControl1_MouseDown(object sender, MouseEventArgs e) {
      if ((e.Button == MouseButtons.Right)) {
        int rowIndex;
        int colIndex;
        if (this.gridControl1.PointToRowCol(new Point(e.X, e.Y), out rowIndex, out colIndex)) {
          this.ClickLocation.X = colIndex;
          this.ClickLocation.Y = rowIndex;
          if (2 >= rowIndex) {
            ContextMenu contextMenu1 = new System.Windows.Forms.ContextMenu();
            MenuItem menuItem1 = null;
            if (1 < colIndex) {
              menuItem1 = new MenuItem("Hide Column", new EventHandler(HandleHideColumn));
              contextMenu1.MenuItems.Add(menuItem1);
            }
            menuItem1 = new MenuItem("Show Columns", new EventHandler(HandleShowAllColumns));
            contextMenu1.MenuItems.Add(menuItem1);
            if (1 == colIndex) {
              menuItem1 = new MenuItem("Reset Column Widths", new EventHandler(HandleResetColumnWidths));
              contextMenu1.MenuItems.Add(menuItem1);
            }
            contextMenu1.Show(this.gridControl1, new Point(e.X, e.Y));
          }
        }
      }
    }
    /// <summary>
    /// A click on caption row 1 hides the whole top column; on row 2, only that child column. A
    /// column that belongs to no top column gives -1, and nothing is hidden. Invalidation is
    /// suspended so the grid redraws once.
    /// </summary>
    private void HandleHideColumn(object sender, EventArgs e) {
      if (1 < this.ClickLocation.X) {
        this.gridControl1.SuspendInvalidate();
        int topColIndex = GetTopColumnIndex(this.ClickLocation.X);
        if (1 == this.ClickLocation.Y) {
          this.ShowHideTopColumn(topColIndex, false);
        }
        else {
          this.HideSingleColumn(topColIndex, this.ClickLocation.X);
        }
        this.gridControl1.ResumeInvalidate();
        this.gridControl1.Refresh();
      }
    }

    /// <summary>
    /// Makes every child column of every top column visible again.
    /// </summary>
    private void HandleShowAllColumns(object sender, EventArgs e) {
      this.gridControl1.SuspendInvalidate();
      foreach (TopColumn tc in topColumns) {
        this.ShowHideTopColumn(tc.Index, true);
      }
      this.gridControl1.ResumeInvalidate();
      this.gridControl1.Refresh();
    }

    /// <summary>
    /// Clearing the saved widths makes SetColumnWidths keep the freshly fitted ones. The setting
    /// changes only in memory here; FormClosing later saves the current widths in its place.
    /// </summary>
    private void HandleResetColumnWidths(object sender, EventArgs e) {
      this.gridControl1.SuspendInvalidate();
      Properties.Settings.Default.ColumnWidths = String.Empty;
      SetColumnWidths();
      this.gridControl1.ResumeInvalidate();
      this.gridControl1.Refresh();
    }
    /// <summary>
    /// Handler for the model's OleDroppedData event; it takes no action.
    /// </summary>
    private void Model_OleDroppedData(object sender, EventArgs e) {
    }

    /// <summary>
    /// Moves a single dragged child column to the drop column, but only within its own top column,
    /// and follows it by updating firstColumnToMove. A drag started from caption row 1 covers more
    /// than one column unless the top column has a single visible child, and is then not moved.
    /// Every drop is marked as handled.
    /// </summary>
    private void Model_OleDropAtRowCol(object sender, GridOleDropAtRowColEventArgs e) {
      if ((0 <= firstColumnToMove) && (firstColumnToMove == lastColumnToMove) &&
          (e.ColIndex <= this.lastColumnCanMoveTo) && (e.ColIndex >= this.firstColumnCanMoveTo)) {
        this.gridControl1.Model.Cols.MoveRange(firstColumnToMove, 1, e.ColIndex);
        firstColumnToMove = e.ColIndex;
      }
      e.Handled = true;
    }

    /// <summary>
    /// Repaints the whole grid on every resize.
    /// </summary>
    private void gridControl1_Resize(object sender, EventArgs e) {
      this.gridControl1.Refresh();
    }

    /// <summary>
    /// Offers a move effect for any drag over the grid.
    /// </summary>
    private void gridControl1_DragOver(object sender, System.Windows.Forms.DragEventArgs e) {
      e.Effect = System.Windows.Forms.DragDropEffects.Move;
    }

    /// <summary>
    /// Moves the column picked by the last header click to the current cell's column;
    /// currentRowIndex holds a column index.
    /// </summary>
    private void gridControl1_DragDrop(object sender, System.Windows.Forms.DragEventArgs e) {
      e.Effect = System.Windows.Forms.DragDropEffects.Move;
      int currentRowIndex = this.gridControl1.CurrentCell.ColIndex;
      this.gridControl1.Model.Cols.MoveRange(firstColumnToMove, 1, currentRowIndex);
    }

    /// <summary>
    /// A click on a header cell of a value column selects from that header down to the last row:
    /// the whole top column from caption row 1, or the single column from row 2. It also records
    /// the drag limits for Model_OleDropAtRowCol. A click in the label column toggles the row's
    /// expand state through ShowHideRows.
    /// </summary>
    private void gridControl1_CellClick(object sender, GridCellClickEventArgs e) {
      if (2 >= e.RowIndex && 1 < e.ColIndex) {
        int col = e.ColIndex;
        int fromCol = col;
        int fromRow = e.RowIndex;
        int toRow = this.gridControl1.RowCount;
        int toCol = fromCol;
        // Drop targets are limited to the visible columns of the clicked column's own top column.
        lastColumnCanMoveTo = this.GetTopColumnLastColumn(col);
        firstColumnCanMoveTo = this.GetTopColumnFirstColumn(col);
        if (1 == e.RowIndex) {
          toCol = this.GetTopColumnLastColumn(col);
          firstColumnToMove = this.GetTopColumnFirstColumn(col);
        }
        else {
          firstColumnToMove = e.ColIndex;
        }
        lastColumnToMove = toCol;

        this.gridControl1.Selections.Clear();
        selectedRangeInfoFrom =
            GridRangeInfo.Cells(fromRow, fromCol, toRow, toCol);
        this.gridControl1.Selections.Add(selectedRangeInfoFrom);
        this.gridControl1.RefreshRange(selectedRangeInfoFrom);
      }
      else if (1 == e.ColIndex) {
        this.gridControl1.SuspendInvalidate();
        // hideTopRow false and reverseExpand true flip the clicked row's expand state.
        this.ShowHideRows(e.RowIndex, false, true);
        this.gridControl1.ResumeInvalidate();
        this.gridControl1.Refresh();
      }
    }

    /// <summary>
    /// if the gridColumnIndex passed in is the start of a new top column
    /// returns gridColumnIndex else
    /// returns the starting column for the top column to which the gridColumnIndex belongs
    /// ASSUMPTIONS: the first top column index is ColumnOffset
    /// the columns in the childcolumn arrays are in a strictly increasing order with no gaps other than the first column
    /// </summary>
    /// <param name="gridColumnIndex"></param>
    /// <returns>index of the first column in the topColumn</returns>
    protected int GetTopColumnFirstColumn(int gridColumnIndex) {
      // Walks the top columns in order, adding the previous one's visible width. With visible
      // counts of 6, 5 and 11, column 10 falls in [8, 13) and gives 8. The label column, or any
      // column past the last group, gives -1.
      int firstColumnIndex = ColumnOffset; //obviously, this is the first index of the first top column
      foreach (TopColumn tc in topColumns) {
        firstColumnIndex += this.GetVisibleChildrenCount(tc.Index - 1);
        if (gridColumnIndex >= firstColumnIndex &&
            gridColumnIndex < firstColumnIndex + this.GetVisibleChildrenCount(tc.Index)) {
          return firstColumnIndex;
        }
      }
      return -1;
    }

    /// <summary>
    /// if the gridColumnIndex passed in is the start of a new top column
    /// returns gridColumnIndex - 1; else
    /// returns the last column for the top column to which the gridColumnIndex belongs
    /// ASSUMPTIONS: the first top column index is =ColumnOffset
    /// the columns in the children arrays are in a strictly increasing order with no gaps other than the first column
    /// </summary>
    /// <param name="gridColumnIndex"></param>
    protected int GetTopColumnLastColumn(int gridColumnIndex) {
      // Same walk, returning the group's last column: column 10 with counts 6, 5 and 11 gives 8 +
      // 5 − 1 = 12.
      int firstColumnIndex = ColumnOffset; //obviously, this is the first index of the first top column
      foreach (TopColumn tc in topColumns) {
        firstColumnIndex += this.GetVisibleChildrenCount(tc.Index - 1);
        if (gridColumnIndex >= firstColumnIndex &&
            gridColumnIndex < firstColumnIndex + this.GetVisibleChildrenCount(tc.Index)) {
          return firstColumnIndex + this.GetVisibleChildrenCount(tc.Index) - 1;
        }
      }
      return -1;
    }

    /// <summary>
    /// Returns the topColumnIndex to which a child column belongs
    /// </summary>
    /// <param name="gridColumnIndex"></param>
    /// <returns></returns>
    protected int GetTopColumnIndex(int gridColumnIndex) {
      // Matches the column recorded at layout time; a hidden child keeps its ColumnIndex and still
      // matches.
      foreach (TopColumn tc in topColumns) {
        foreach (Column child in tc.ChildColumns) {
          if (gridColumnIndex == child.ColumnIndex) {
            return tc.Index;
          }
        }
      }
      return -1;
    }
    #endregion
    #endregion

    #region Windows Form Designer generated code

    /// <summary>
    /// Disposes of the designer components, which include the timer and the tooltip, before the
    /// base form.
    /// </summary>
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout. The grid's ColCount of 23 and RowCount of 11 are replaced at run time by
    /// GetColumns and GetRows, and DefaultColWidth 40 by the constructor's 30. The Static base
    /// style defined here is the one GetRows gives every column. The picker, combo and toolbar
    /// handlers and the form's Load, FormClosing and HelpRequested handlers are wired here.
    /// </summary>
    private void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
      Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle1 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
      Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle2 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
      Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle3 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
      Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle4 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
      Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle5 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EAViewer));
      Syncfusion.Windows.Forms.Grid.GridCellInfo gridCellInfo1 = new Syncfusion.Windows.Forms.Grid.GridCellInfo();
      Syncfusion.Windows.Forms.Grid.GridCellInfo gridCellInfo2 = new Syncfusion.Windows.Forms.Grid.GridCellInfo();
      Syncfusion.Windows.Forms.Grid.GridCellInfo gridCellInfo3 = new Syncfusion.Windows.Forms.Grid.GridCellInfo();
      Syncfusion.Windows.Forms.Grid.GridCellInfo gridCellInfo4 = new Syncfusion.Windows.Forms.Grid.GridCellInfo();
      Syncfusion.Windows.Forms.Grid.GridCellInfo gridCellInfo5 = new Syncfusion.Windows.Forms.Grid.GridCellInfo();
      Syncfusion.Windows.Forms.Grid.GridCellInfo gridCellInfo6 = new Syncfusion.Windows.Forms.Grid.GridCellInfo();
      this.gridControl1 = new Syncfusion.Windows.Forms.Grid.GridControl();
      this.dateTimePickerAdv1 = new Syncfusion.Windows.Forms.Tools.DateTimePickerAdv();
      this.timer1 = new System.Windows.Forms.Timer(this.components);
      this.toolStripEx1 = new Syncfusion.Windows.Forms.Tools.ToolStripEx();
      this.toolStripOptionsButton = new System.Windows.Forms.ToolStripButton();
      this.toolStripButtonReports = new System.Windows.Forms.ToolStripButton();
      this.toolStripButtonCurrent = new System.Windows.Forms.ToolStripButton();
      this.toolStripPanelItem3 = new Syncfusion.Windows.Forms.Tools.ToolStripPanelItem();
      this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
      this.comboDataMode = new System.Windows.Forms.ToolStripComboBox();
      this.toolStripPanelItem2 = new Syncfusion.Windows.Forms.Tools.ToolStripPanelItem();
      this.toolStripLabelDateTime = new System.Windows.Forms.ToolStripLabel();
      this.toolStripComboBoxServers = new System.Windows.Forms.ToolStripComboBox();
      this.toolStripLabelServerConnection = new System.Windows.Forms.ToolStripLabel();
      this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
      ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dateTimePickerAdv1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dateTimePickerAdv1.Calendar)).BeginInit();
      this.toolStripEx1.SuspendLayout();
      this.SuspendLayout();
      // 
      // gridControl1
      // 
      gridBaseStyle1.Name = "Row Header";
      gridBaseStyle1.StyleInfo.BaseStyle = "Header";
      gridBaseStyle1.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
      gridBaseStyle1.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Horizontal, System.Drawing.Color.FromArgb(203, 199, 184), System.Drawing.Color.FromArgb(238, 234, 216));
      gridBaseStyle1.StyleInfo.ReadOnly = true;
      gridBaseStyle1.StyleInfo.Trimming = System.Drawing.StringTrimming.None;
      gridBaseStyle1.StyleInfo.WrapText = false;
      gridBaseStyle2.Name = "Column Header";
      gridBaseStyle2.StyleInfo.BaseStyle = "Header";
      gridBaseStyle2.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
      gridBaseStyle2.StyleInfo.Trimming = System.Drawing.StringTrimming.None;
      gridBaseStyle3.Name = "Standard";
      gridBaseStyle3.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Window);
      gridBaseStyle3.StyleInfo.Trimming = System.Drawing.StringTrimming.None;
      gridBaseStyle4.Name = "Header";
      gridBaseStyle4.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
      gridBaseStyle4.StyleInfo.Borders.Left = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
      gridBaseStyle4.StyleInfo.Borders.Right = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
      gridBaseStyle4.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
      gridBaseStyle4.StyleInfo.CellType = "Header";
      gridBaseStyle4.StyleInfo.Font.Bold = true;
      gridBaseStyle4.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.FromArgb(203, 199, 184), System.Drawing.Color.FromArgb(238, 234, 216));
      gridBaseStyle4.StyleInfo.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
      gridBaseStyle5.Name = "Static";
      gridBaseStyle5.StyleInfo.CellType = "Static";
      gridBaseStyle5.StyleInfo.Enabled = false;
      this.gridControl1.BaseStylesMap.AddRange(new Syncfusion.Windows.Forms.Grid.GridBaseStyle[] {
            gridBaseStyle1,
            gridBaseStyle2,
            gridBaseStyle3,
            gridBaseStyle4,
            gridBaseStyle5});
      this.gridControl1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.gridControl1.ColCount = 23;
      this.gridControl1.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35)});
      this.gridControl1.ControllerOptions = Syncfusion.Windows.Forms.Grid.GridControllerOptions.All & ~Syncfusion.Windows.Forms.Grid.GridControllerOptions.DragSelectRowOrColumn;
      this.gridControl1.DefaultColWidth = 40;
      resources.ApplyResources(this.gridControl1, "gridControl1");
      this.gridControl1.ForeColor = System.Drawing.Color.FromArgb(128, 64, 64);
      gridCellInfo1.Col = -1;
      gridCellInfo1.Row = -1;
      gridCellInfo1.StyleInfo.Trimming = System.Drawing.StringTrimming.None;
      gridCellInfo1.StyleInfo.WrapText = false;
      gridCellInfo2.Col = 1;
      gridCellInfo2.Row = -1;
      gridCellInfo2.StyleInfo.Trimming = System.Drawing.StringTrimming.None;
      gridCellInfo3.Col = 2;
      gridCellInfo3.Row = 0;
      gridCellInfo3.StyleInfo.Text = "";
      gridCellInfo4.Col = -1;
      gridCellInfo4.Row = 4;
      gridCellInfo4.StyleInfo.CellType = "TextBox";
      gridCellInfo4.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Window);
      gridCellInfo5.Col = 4;
      gridCellInfo5.Row = 4;
      gridCellInfo5.StyleInfo.Text = "";
      gridCellInfo6.Col = 5;
      gridCellInfo6.Row = 5;
      gridCellInfo6.StyleInfo.Text = "";
      this.gridControl1.GridCells.AddRange(new Syncfusion.Windows.Forms.Grid.GridCellInfo[] {
            gridCellInfo1,
            gridCellInfo2,
            gridCellInfo3,
            gridCellInfo4,
            gridCellInfo5,
            gridCellInfo6});
      this.gridControl1.HorizontalThumbTrack = true;
      this.gridControl1.ListBoxSelectionMode = System.Windows.Forms.SelectionMode.One;
      this.gridControl1.Name = "gridControl1";
      this.gridControl1.NumberedColHeaders = false;
      this.gridControl1.NumberedRowHeaders = false;
      this.gridControl1.Properties.ColHeaders = false;
      this.gridControl1.Properties.RowHeaders = false;
      this.gridControl1.ResizeColsBehavior = Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeAll
            | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.InsideGrid
            | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.OutlineBounds
            | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.OutlineSelection
            | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.AllowDragOutside;
      this.gridControl1.ResizeRowsBehavior = Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.None;
      this.gridControl1.RowCount = 11;
      this.gridControl1.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(1, 21)});
      this.gridControl1.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.SerializeIntoCode;
      this.gridControl1.SmartSizeBox = false;
      this.gridControl1.VerticalThumbTrack = true;
      // 
      // dateTimePickerAdv1
      // 
      resources.ApplyResources(this.dateTimePickerAdv1, "dateTimePickerAdv1");
      this.dateTimePickerAdv1.Calendar.AllowMultipleSelection = false;
      this.dateTimePickerAdv1.Calendar.Culture = new System.Globalization.CultureInfo("en-US");
      this.dateTimePickerAdv1.Calendar.DaysFont = new System.Drawing.Font("Verdana", 8F);
      this.dateTimePickerAdv1.Calendar.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("dateTimePickerAdv1.Calendar.Dock")));
      this.dateTimePickerAdv1.Calendar.Font = ((System.Drawing.Font)(resources.GetObject("dateTimePickerAdv1.Calendar.Font")));
      this.dateTimePickerAdv1.Calendar.ForeColor = System.Drawing.SystemColors.ControlText;
      this.dateTimePickerAdv1.Calendar.HeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.dateTimePickerAdv1.Calendar.Location = ((System.Drawing.Point)(resources.GetObject("dateTimePickerAdv1.Calendar.Location")));
      this.dateTimePickerAdv1.Calendar.MinValue = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
      this.dateTimePickerAdv1.Calendar.Name = "monthCalendar";
      this.dateTimePickerAdv1.Calendar.SelectedDates = new System.DateTime[0];
      this.dateTimePickerAdv1.Calendar.Size = ((System.Drawing.Size)(resources.GetObject("dateTimePickerAdv1.Calendar.Size")));
      this.dateTimePickerAdv1.Calendar.SizeToFit = true;
      this.dateTimePickerAdv1.Calendar.Style = Syncfusion.Windows.Forms.VisualStyle.Default;
      this.dateTimePickerAdv1.Calendar.TabIndex = ((int)(resources.GetObject("dateTimePickerAdv1.Calendar.TabIndex")));
      this.dateTimePickerAdv1.Calendar.ThemedEnabledScrollButtons = false;
      this.dateTimePickerAdv1.Calendar.WeekFont = new System.Drawing.Font("Verdana", 8F);
      this.dateTimePickerAdv1.Calendar.WeekInterior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.PeachPuff, System.Drawing.Color.AntiqueWhite);
      // 
      // 
      // 
      this.dateTimePickerAdv1.Calendar.NoneButton.Appearance = Syncfusion.Windows.Forms.ButtonAppearance.Classic;
      this.dateTimePickerAdv1.Calendar.NoneButton.Location = ((System.Drawing.Point)(resources.GetObject("dateTimePickerAdv1.Calendar.NoneButton.Location")));
      this.dateTimePickerAdv1.Calendar.NoneButton.Size = ((System.Drawing.Size)(resources.GetObject("dateTimePickerAdv1.Calendar.NoneButton.Size")));
      this.dateTimePickerAdv1.Calendar.NoneButton.Text = resources.GetString("dateTimePickerAdv1.Calendar.NoneButton.Text");
      this.dateTimePickerAdv1.Calendar.NoneButton.UseVisualStyle = false;
      this.dateTimePickerAdv1.Calendar.NoneButton.UseWaitCursor = true;
      // 
      // 
      // 
      this.dateTimePickerAdv1.Calendar.TodayButton.Appearance = Syncfusion.Windows.Forms.ButtonAppearance.Classic;
      this.dateTimePickerAdv1.Calendar.TodayButton.Location = ((System.Drawing.Point)(resources.GetObject("dateTimePickerAdv1.Calendar.TodayButton.Location")));
      this.dateTimePickerAdv1.Calendar.TodayButton.Size = ((System.Drawing.Size)(resources.GetObject("dateTimePickerAdv1.Calendar.TodayButton.Size")));
      this.dateTimePickerAdv1.Calendar.TodayButton.Text = resources.GetString("dateTimePickerAdv1.Calendar.TodayButton.Text");
      this.dateTimePickerAdv1.Calendar.TodayButton.UseVisualStyle = false;
      this.dateTimePickerAdv1.Culture = new System.Globalization.CultureInfo("en-US");
      this.dateTimePickerAdv1.DropDownImage = null;
      this.dateTimePickerAdv1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
      this.dateTimePickerAdv1.MinValue = new System.DateTime(((long)(0)));
      this.dateTimePickerAdv1.Name = "dateTimePickerAdv1";
      this.dateTimePickerAdv1.ShowCheckBox = false;
      this.dateTimePickerAdv1.UseCurrentCulture = true;
      this.dateTimePickerAdv1.Value = new System.DateTime(2008, 3, 18, 11, 59, 7, 958);
      this.dateTimePickerAdv1.MouseHover += new System.EventHandler(this.dateTimePickerAdv1_MouseHover);
      this.dateTimePickerAdv1.ValueChanged += new System.EventHandler(this.dateTimePickerAdv1_ValueChanged);
      this.dateTimePickerAdv1.MouseLeave += new System.EventHandler(this.dateTimePickerAdv1_MouseLeave);
      // 
      // toolStripEx1
      // 
      this.toolStripEx1.CaptionTextStyle = Syncfusion.Windows.Forms.Tools.CaptionTextStyle.Plain;
      this.toolStripEx1.ForeColor = System.Drawing.Color.MidnightBlue;
      this.toolStripEx1.Image = null;
      this.toolStripEx1.ImageScalingSize = new System.Drawing.Size(32, 32);
      this.toolStripEx1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripOptionsButton,
            this.toolStripButtonReports,
            this.toolStripButtonCurrent,
            this.toolStripPanelItem3,
            this.toolStripLabel3,
            this.comboDataMode,
            this.toolStripPanelItem2,
            this.toolStripLabelDateTime,
            this.toolStripComboBoxServers,
            this.toolStripLabelServerConnection});
      resources.ApplyResources(this.toolStripEx1, "toolStripEx1");
      this.toolStripEx1.Name = "toolStripEx1";
      this.toolStripEx1.Office12Mode = false;
      this.toolStripEx1.ShowItemToolTips = true;
      // 
      // toolStripOptionsButton
      // 
      this.toolStripOptionsButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      resources.ApplyResources(this.toolStripOptionsButton, "toolStripOptionsButton");
      this.toolStripOptionsButton.Name = "toolStripOptionsButton";
      this.toolStripOptionsButton.Click += new System.EventHandler(this.toolStripOptionsButton_Click);
      // 
      // toolStripButtonReports
      // 
      this.toolStripButtonReports.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      resources.ApplyResources(this.toolStripButtonReports, "toolStripButtonReports");
      this.toolStripButtonReports.Name = "toolStripButtonReports";
      this.toolStripButtonReports.Click += new System.EventHandler(this.toolStripButtonReports_Click);
      // 
      // toolStripButtonCurrent
      // 
      this.toolStripButtonCurrent.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      resources.ApplyResources(this.toolStripButtonCurrent, "toolStripButtonCurrent");
      this.toolStripButtonCurrent.Name = "toolStripButtonCurrent";
      this.toolStripButtonCurrent.Click += new System.EventHandler(this.toolStripButtonCurrent_Click);
      // 
      // toolStripPanelItem3
      // 
      this.toolStripPanelItem3.CausesValidation = false;
      this.toolStripPanelItem3.ForeColor = System.Drawing.Color.MidnightBlue;
      this.toolStripPanelItem3.Name = "toolStripPanelItem3";
      this.toolStripPanelItem3.ShowItemToolTips = false;
      resources.ApplyResources(this.toolStripPanelItem3, "toolStripPanelItem3");
      this.toolStripPanelItem3.Transparent = true;
      // 
      // toolStripLabel3
      // 
      this.toolStripLabel3.Name = "toolStripLabel3";
      resources.ApplyResources(this.toolStripLabel3, "toolStripLabel3");
      // 
      // comboDataMode
      // 
      this.comboDataMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      resources.ApplyResources(this.comboDataMode, "comboDataMode");
      this.comboDataMode.Items.AddRange(new object[] {
            resources.GetString("comboDataMode.Items"),
            resources.GetString("comboDataMode.Items1"),
            resources.GetString("comboDataMode.Items2"),
            resources.GetString("comboDataMode.Items3"),
            resources.GetString("comboDataMode.Items4")});
      this.comboDataMode.Name = "comboDataMode";
      this.comboDataMode.SelectedIndexChanged += new System.EventHandler(this.comboDataMode_SelectedIndexChanged);
      // 
      // toolStripPanelItem2
      // 
      this.toolStripPanelItem2.CausesValidation = false;
      this.toolStripPanelItem2.ForeColor = System.Drawing.Color.MidnightBlue;
      this.toolStripPanelItem2.Name = "toolStripPanelItem2";
      this.toolStripPanelItem2.ShowItemToolTips = false;
      resources.ApplyResources(this.toolStripPanelItem2, "toolStripPanelItem2");
      this.toolStripPanelItem2.Transparent = true;
      // 
      // toolStripLabelDateTime
      // 
      this.toolStripLabelDateTime.Name = "toolStripLabelDateTime";
      resources.ApplyResources(this.toolStripLabelDateTime, "toolStripLabelDateTime");
      // 
      // toolStripComboBoxServers
      // 
      this.toolStripComboBoxServers.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
      this.toolStripComboBoxServers.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      resources.ApplyResources(this.toolStripComboBoxServers, "toolStripComboBoxServers");
      this.toolStripComboBoxServers.Items.AddRange(new object[] {
            resources.GetString("toolStripComboBoxServers.Items"),
            resources.GetString("toolStripComboBoxServers.Items1"),
            resources.GetString("toolStripComboBoxServers.Items2"),
            resources.GetString("toolStripComboBoxServers.Items3"),
            resources.GetString("toolStripComboBoxServers.Items4")});
      this.toolStripComboBoxServers.Margin = new System.Windows.Forms.Padding(5, 0, 10, 0);
      this.toolStripComboBoxServers.Name = "toolStripComboBoxServers";
      this.toolStripComboBoxServers.SelectedIndexChanged += new System.EventHandler(this.toolStripComboBoxServers_SelectedIndexChanged);
      // 
      // toolStripLabelServerConnection
      // 
      this.toolStripLabelServerConnection.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
      this.toolStripLabelServerConnection.Name = "toolStripLabelServerConnection";
      resources.ApplyResources(this.toolStripLabelServerConnection, "toolStripLabelServerConnection");
      // 
      // EAViewer
      // 
      resources.ApplyResources(this, "$this");
      this.Controls.Add(this.dateTimePickerAdv1);
      this.Controls.Add(this.gridControl1);
      this.Controls.Add(this.toolStripEx1);
      this.Name = "EAViewer";
      this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
      this.Load += new System.EventHandler(this.EAViewer_Load);
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EAViewer_FormClosing);
      this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.EAViewer_HelpRequested);
      ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dateTimePickerAdv1.Calendar)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dateTimePickerAdv1)).EndInit();
      this.toolStripEx1.ResumeLayout(false);
      this.toolStripEx1.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion
  }
}

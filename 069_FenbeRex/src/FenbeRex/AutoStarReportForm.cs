/*
 * Shows evaluation results as a Windows Forms report window with eight Syncfusion grouping grids,
 * one per result table, on tabs beside a split-panel layout. The report-name constructor chain
 * works inward: the graph-taking constructor calls the parameter constructor, which calls the base
 * report constructor. That innermost one sets the grid engine factory, builds the controls, sizes
 * the layout, loads the report, then registers each grid against its table name in gridTableNames
 * and hooks sort-column changes. RefreshTables has every result table fill the shared report
 * database, rebinds and resizes each grid, restores the remembered record per grid, and ends in
 * RefreshCurrentRow. RefreshCurrentRow rebuilds graph caches when an evaluation graph was supplied
 * and routes the current row of the selected grid to the coordination or detail view. UnhookEvents
 * detaches the grid handlers, releases the TCC graph and rules, and disposes the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Panel = System.Windows.Forms.Panel;

using Syncfusion.XlsIO;
using Syncfusion.Collections;
using Syncfusion.Grouping;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Grid.Grouping;

using RenvaRex;
using LorraTix;
using BrivoLor;

namespace FenbeRex
{
    public partial class AutoStarReportForm : Form
    {
        public IWorkbook Workbook;
        public ExcelEngine XlsEngine;
        public string ExportFileName;

        /// <summary>
        /// Running product of every scale factor passed to ScaleControl; it stays (0,0) until the
        /// first call, and the constructor compares it with (1,1) to choose horizontal scrollbar
        /// behaviour.
        /// </summary>
        private SizeF BaseScale;
        private AutoStarReportDB ReportDatabase;
        /// <summary>
        /// Result tables keyed by table name; RefreshTables calls PopulateTable on each value and
        /// binds each grid to the entry its gridTableNames name selects, so every registered name
        /// needs an entry here.
        /// </summary>
        private Dictionary<AutoStarReportTableNames, IResultTable> resultTables;
        /// <summary>
        /// Maps each grid to its result table; only the report-name constructor fills it, after
        /// LoadReport, so forms built with the theme-only constructors leave it empty and the loops
        /// over its keys do nothing.
        /// </summary>
        Dictionary<GridGroupingControl, AutoStarReportTableNames> gridTableNames = new Dictionary<GridGroupingControl, AutoStarReportTableNames>();
        private Dictionary<GridGroupingControl, bool[]> ColumnVisibility = new Dictionary<GridGroupingControl, bool[]>();
        private Dictionary<GridGroupingControl, ListSortDirection[]> ColumnSortDirections = new Dictionary<GridGroupingControl, ListSortDirection[]>();
        private Dictionary<string, List<CGraphElement>> ElementsByTable = new Dictionary<string, List<CGraphElement>>();
        private Dictionary<string, List<CGraphElement>> ElementsByZone = new Dictionary<string, List<CGraphElement>>();
        private Dictionary<string, List<CGraphElement>> ElementsByBus = new Dictionary<string, List<CGraphElement>>();
        private Dictionary<string, List<CGraphElement>> ElementsByLoad = new Dictionary<string, List<CGraphElement>>();
        private Dictionary<string, HashSet<string>> IdSetsByKey = new Dictionary<string, HashSet<string>>(); 
        /// <summary>
        /// Remembered record key per grid, an ID value or a ZoneID value for the coordination grid;
        /// RefreshTables reads it with the indexer for every grid that has at least one record, so
        /// such grids need an entry before a refresh.
        /// </summary>
        private Dictionary<GridGroupingControl, string> selectedRecordIds = new Dictionary<GridGroupingControl, string>();
        private Dictionary<string, List<CGraphElement>> ElementsByCategory = new Dictionary<string, List<CGraphElement>>();
        private Dictionary<string, string> DisplayNames = new Dictionary<string, string>();
        private Dictionary<string, List<CGraphElement>> ElementsByFault = new Dictionary<string, List<CGraphElement>>();
        private Dictionary<string, List<List<CGraphElement>>> ElementGroups = new Dictionary<string, List<List<CGraphElement>>>();
        private Dictionary<string, int> RowCounts = new Dictionary<string, int>();
        private Dictionary<DBID, Dictionary<string, float>> ValuesByDevice = new Dictionary<DBID, Dictionary<string, float>>();
        private Dictionary<string, TransformerDamageSide> DamageSideByName = new Dictionary<string, TransformerDamageSide>();
        private bool[] GroupExpanded = new bool[12];
        private ListSortDirection[] GroupSortOrder = new ListSortDirection[12];
        private bool autoFit = true;

        private Point lastLocation = Point.Empty;
        private bool showPassMessages = true;
        private string selectedId = string.Empty;
        /// <summary>
        /// Public flag that MarkDirty sets back to true; nothing shown here clears it.
        /// </summary>
        public bool LoadPending = true;
        private int m_tabFound = -1;
        private int SymbolTheme;

        /// <summary>
        /// True only when the graph-taking constructor received a non-null graph; RefreshCurrentRow
        /// rebuilds the graph caches and zone order only when it is set.
        /// </summary>
        private bool hasEvaluationGraph;
        private int baseHeight;
        private int collapsedMinWidth;
        private int expandedMinWidth;
        private int panel2MinSize;
        private bool isMaximized;
        private int formWidthSaved;
        private int panel1WidthSaved;
        private int savedScrollOffset;
        private FormWindowState previousWindowState;
        private bool integrationToggled;
        private bool isCoordinationOnly;
        public IStarViewHost ReportOptions;
        private IAppHost ReportCache;
        private AutoStarRules Rules;
        private LordelinRule LordelinRuleSet;
        /// <summary>
        /// Read for its AutoStarShift flag in RefreshCurrentRow, returned by handle in
        /// GetGraphHandle, and disposed and nulled by UnhookEvents.
        /// </summary>
        private AutoStarTCCGraph tccGraph;
        private ValueFormatter GraphSource;
        private int panel2WidthSaved;
        private bool isRefreshing;
        private CoordinationFaultEnum faultType;

        private TabPage CoordinationTabPage;
        private IContainer Components;
        private ImageList StatusImages;
        private Panel graphPanel;
        private Label dateLabel;
        private Label evaluationLabel;
        private Label configurationLabel;
        private Label methodLabel;
        private Label revisionLabel;
        private Label LoadLabel;
        private Label studyCaseLabel;
        private TabControl reportTabs;
        private TabPage GeneralTab;
        private GridGroupingControl GeneralGrid;
        private TabPage BusTab;
        private GridGroupingControl BusGrid;
        private TabPage CableLineTab;
        private GridGroupingControl CableLineGrid;
        private TabPage GeneratorTab;
        private GridGroupingControl GeneratorGrid;
        private TabPage LoadTab;
        private GridGroupingControl LoadGrid;
        private TabPage MotorTab;
        private GridGroupingControl MotorGrid;
        private TabPage TransformerTab;
        private GridGroupingControl TransformerGrid;
        private TabPage CoordinationTab;
        private GridGroupingControl coordinationGrid;
        private ToolStrip ToolBar;
        private ToolStripButton PrintButton;
        private ToolStripButton ExportButton;
        private ToolStripButton RefreshButton;
        private ToolStripButton SettingsButton;
        private ImageList ToolImages;
        private ToolStripButton ZoomInButton;
        private ToolStripButton ZoomOutButton;
        private SplitContainer MainSplit;
        private ToolStripButton HelpButton;
        private ToolStripButton CloseButton;
        private Label EmptyLabel;
        private ImageList ButtonImages;
        private ToolStripButton NextButton;
        private ToolStripButton PreviousButton;
        private ImageList DotImages;
        private System.Windows.Forms.Timer RefreshTimer;
        public SplitContainer MainSplitter;
        private SplitContainer LeftSplit;
        private SplitContainer RightSplit;
        private Button HighlightButton;
        private TextBox RulebookNameBox;
        private Button OkButton;
        private Button ApplyButton;
        private Button CancelButton;
        private Button HelpLinkButton;
        private Label StatusMessageLabel;
        private SplitContainer DetailSplit;
        private Panel DetailPanel;

        /// <summary>
        /// Chains to the theme constructor with theme 1, so the default status images are kept.
        /// </summary>
        public AutoStarReportForm()
            : this(1)
        {
        }

        /// <summary>
        /// Builds the controls and layout only; unlike the report-name constructor it does not load
        /// a report or register the grids.
        /// </summary>
        public AutoStarReportForm(int SymbolTheme)
        {
            // Stored before ConfigureLayout runs, because ConfigureLayout reads the field to
            // decide whether to swap the status images.
            this.SymbolTheme = SymbolTheme;
            this.InitializeComponent();
            this.ConfigureLayout();
        }

        /// <summary>
        /// Accumulates the scale factors WinForms applies. For example, a first call with
        /// (1.25,1.25) resets the zero size to (1,1) and yields (1.25,1.25); a later call with
        /// (2,2) yields (2.5,2.5).
        /// </summary>
        protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
        {
            base.ScaleControl(factor, specified);

            // A zero component would make every later product zero, so the first call starts the
            // product from (1,1).
            if (BaseScale.Width == 0f || BaseScale.Height == 0f)
            {
                BaseScale = new SizeF(1, 1);
            }


            BaseScale = new SizeF(BaseScale.Width * factor.Width, BaseScale.Height * factor.Height);
        }

        /// <summary>
        /// Must run after InitializeComponent, because it turns the designer widths of the split
        /// panels into minimum sizes and derived width limits.
        /// </summary>
        private void ConfigureLayout()
        {
            // Sets up the defaults based on the defaults for our Results Form
            this.LeftSplit.FixedPanel = FixedPanel.Panel2;
            this.DetailSplit.FixedPanel = FixedPanel.Panel2;

            // Each main panel's current width becomes its minimum, so the splitter cannot shrink
            // either side below its designed size.
            this.MainSplit.Panel1MinSize = this.MainSplit.Panel1.Width;
            this.MainSplit.Panel2MinSize = this.MainSplit.Panel2.Width;

            this.panel2MinSize = this.MainSplit.Panel2.Width;

            // Sets our default minimums
            this.baseHeight = this.MainSplit.Height + this.Padding.Vertical;
            // Example: Panel1 300 px wide with no padding gives a collapsed minimum of 316; with
            // Panel2 200 px and a 4 px splitter, the expanded minimum is 316 + 200 + 4 + 120 =
            // 640.
            this.collapsedMinWidth = this.MainSplit.Panel1.Width + this.Padding.Horizontal + 16;
            this.expandedMinWidth = this.collapsedMinWidth + this.MainSplit.Panel2.Width
                                            + this.MainSplit.SplitterWidth + 120;
            // Theme 2 replaces the status image strip from the form's resources; other theme
            // values keep the designer images.
            if (SymbolTheme == 2)
            {
                ComponentResourceManager resources = new ComponentResourceManager(typeof(AutoStarReportForm));
                this.StatusImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("statusButtonsChk.ImageStream")));
                this.StatusImages.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
                // After the stream is replaced, the five images get their key names again so
                // lookups by key resolve against the new strip.
                this.StatusImages.Images.SetKeyName(0, "RedDotCheck.png");
                this.StatusImages.Images.SetKeyName(1, "OrangeDotCheck.png");
                this.StatusImages.Images.SetKeyName(2, "YellowDot.png");
                this.StatusImages.Images.SetKeyName(3, "GreenDotCheck.png");
                this.StatusImages.Images.SetKeyName(4, "WhiteDot.png");
            }
        }
        /// <summary>
        /// Returns null unless the parameter-taking constructor ran, and again after UnhookEvents
        /// clears the field.
        /// </summary>
        public AutoStarRules GetRules()
        {
            return Rules;
        }

        /// <summary>
        /// The chained constructors have already loaded the report and wired the grids, so
        /// LoadReport runs before GraphSource and hasEvaluationGraph are assigned here.
        /// </summary>
        public AutoStarReportForm(string ReportName, ValueFormatter EvaluationGraph, LorraTix.AutoStarEvaluateParameters Prm, int SymbolTheme)
            : this(ReportName, Prm, SymbolTheme)
        {
            this.SymbolTheme = SymbolTheme;
            GraphSource = EvaluationGraph;
            this.hasEvaluationGraph = (null != EvaluationGraph);
        }
        /// <summary>
        /// Runs after the report-name constructor has loaded the report, then resolves both rule
        /// objects from the same rulebook key and name.
        /// </summary>
        public AutoStarReportForm(string ReportName, LorraTix.AutoStarEvaluateParameters Prm, int SymbolTheme)
            : this(ReportName, SymbolTheme)
        {
            this.SymbolTheme = SymbolTheme;
            Rules = AutoStarRuleHelper.GetRule(Prm.RulebookKey, Prm.RulebookName);
            LordelinRuleSet = AutoStarRuleHelper.GetLordelinRule(Prm.RulebookKey, Prm.RulebookName);
            // Shows the rulebook name in the text box and keeps the caller's choice about pass
            // messages.
            this.RulebookNameBox.Text = Prm.RulebookName;
            showPassMessages = Prm.ShowPassMessages;
        }

        /// <summary>
        /// Main constructor: the grid engine factory is set first, then controls, layout and report
        /// load, then grid registration and per-grid scrolling and sort hooks.
        /// </summary>
        public AutoStarReportForm(string ReportName, int SymbolTheme)
        {
            this.SymbolTheme = SymbolTheme;
            // Assigned through a static property before InitializeComponent creates the grids, and
            // it stays set for the rest of the process.
            GridEngineFactory.Factory = new GroupingGridEngine();

            this.InitializeComponent();
            this.ConfigureLayout();

            // The report is loaded before gridTableNames is filled, so nothing inside LoadReport can
            // look a grid up in this map.
            this.LoadReport(ReportName);
            // Registers the eight grids against their result tables; RefreshTables,
            // RefreshCurrentRow and UnhookEvents all depend on this map.
            gridTableNames.Add(this.GeneralGrid, AutoStarReportTableNames.General);
            gridTableNames.Add(this.BusGrid, AutoStarReportTableNames.Bus);
            gridTableNames.Add(this.CableLineGrid, AutoStarReportTableNames.CableLine);
            gridTableNames.Add(this.GeneratorGrid, AutoStarReportTableNames.Generator);
            gridTableNames.Add(this.LoadGrid, AutoStarReportTableNames.Load);
            gridTableNames.Add(this.MotorGrid, AutoStarReportTableNames.Motor);
            gridTableNames.Add(this.TransformerGrid, AutoStarReportTableNames.Transformer);
            gridTableNames.Add(this.coordinationGrid, AutoStarReportTableNames.Coordination);

            // Horizontal scrolling is Automatic when the accumulated scale is exactly (1,1) or the
            // tab control is wider than the main splitter, and Enabled otherwise. A BaseScale
            // still at (0,0) fails the first test.
            foreach (GridGroupingControl ggc in gridTableNames.Keys)
            {
                // Check for Auto-Fit condition
                if (this.BaseScale.Equals(new SizeF(1.0f, 1.0f)) ||
                    this.reportTabs.Size.Width > this.MainSplitter.Width)
                {
                    ggc.TableControl.HScrollBehavior = GridScrollbarMode.Automatic;
                }
                else
                {
                    ggc.TableControl.HScrollBehavior = GridScrollbarMode.Enabled;
                }

                // Vertical scrolling is enabled for every grid regardless of scale.
                ggc.TableControl.VScrollBehavior = GridScrollbarMode.Enabled;

                // Every grid gets the same sort hook, so each sort column added later receives the
                // custom comparer.
                ggc.TableDescriptor.SortedColumns.Changing += new ListPropertyChangedEventHandler(OnSortedColumnsChanging);
            }
        }

        /// <summary>
        /// Teardown, not only unhooking: removes the grid handlers, releases the graph and rules,
        /// and ends by disposing the form, so the form must not be used afterwards.
        /// </summary>
        public void UnhookEvents()
        {
            // The General grid has its own handler set: HandleEditCellClick, SelectMatchingRecord
            // and ExtendCoveredRange2. It has no QueryCellStyleInfo or Resize handler to remove.
            GeneralGrid.TableControlPrepareViewStyleInfo -= new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlPrepareViewStyleInfoEventHandler(this.StyleGridCells);
            GeneralGrid.TableControlCellMouseHoverEnter -= new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCellMouseEventHandler(this.ShowColumnTip);
            GeneralGrid.TableControlResizingColumns -= new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlResizingColumnsEventHandler(this.OnColumnResizing);
            GeneralGrid.TableControlCellCursor -= new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCellCursorEventHandler(this.OnCellCursorChanged);
            GeneralGrid.TableControlCurrentCellMoved -= new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCurrentCellMovedEventHandler(this.RememberCurrentKey);
            GeneralGrid.TableControlCellClick -= new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCellClickEventHandler(this.HandleEditCellClick);
            GeneralGrid.TableControlCellDoubleClick -= new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCellClickEventHandler(this.SelectMatchingRecord);
            GeneralGrid.TableControlCellMouseHoverLeave -= new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCellMouseEventHandler(this.ClearStatusText);
            GeneralGrid.QueryCoveredRange -= new Syncfusion.Windows.Forms.Grid.Grouping.GridTableQueryCoveredRangeEventHandler(this.ExtendCoveredRange2);
            
            // Bus, CableLine, Generator, Load, Motor and Transformer grids all share one handler
            // set, including the sort header style, the header click, the double-click and the
            // description column resize.
            BusGrid.QueryCellStyleInfo -= new Syncfusion.Windows.Forms.Grid.Grouping.GridTableCellStyleInfoEventHandler(this.StyleSortHeaderCell);
            BusGrid.TableControlPrepareViewStyleInfo -= new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlPrepareViewStyleInfoEventHandler(this.StyleGridCells);
            BusGrid.TableControlCellMouseHoverEnter -= new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCellMouseEventHandler(this.ShowColumnTip);
            BusGrid.TableControlResizingColumns -= new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlResizingColumnsEventHandler(this.OnColumnResizing);
            BusGrid.TableControlCellCursor -= new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCellCursorEventHandler(this.OnCellCursorChanged);
            BusGrid.TableControlCurrentCellMoved -= new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCurrentCellMovedEventHandler(this.RememberCurrentKey);
            BusGrid.TableControlCellClick -= new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCellClickEventHandler(this.OnHeaderCellClick);
            BusGrid.TableControlCellDoubleClick -= new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCellClickEventHandler(this.OnCellClicked);
            BusGrid.TableControlCellMouseHoverLeave -= new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCellMouseEventHandler(this.ClearStatusText);
            BusGrid.QueryCoveredRange -= new Syncfusion.Windows.Forms.Grid.Grouping.GridTableQueryCoveredRangeEventHandler(this.ExtendCoveredRange);
            BusGrid.Resize -= new EventHandler(this.ResizeDescriptionColumn);

            CableLineGrid.QueryCellStyleInfo -= new Syncfusion.Windows.Forms.Grid.Grouping.GridTableCellStyleInfoEventHandler(this.StyleSortHeaderCell);
            CableLineGrid.TableControlPrepareViewStyleInfo -= new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlPrepareViewStyleInfoEventHandler(this.StyleGridCells);
            CableLineGrid.TableControlCellMouseHoverEnter -= new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCellMouseEventHandler(this.ShowColumnTip);
            CableLineGrid.TableControlResizingColumns -= new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlResizingColumnsEventHandler(this.OnColumnResizing);
            CableLineGrid.TableControlCellCursor -= new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCellCursorEventHandler(this.OnCellCursorChanged);
            CableLineGrid.TableControlCurrentCellMoved -= new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCurrentCellMovedEventHandler(this.RememberCurrentKey);
            CableLineGrid.TableControlCellClick -= new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCellClickEventHandler(this.OnHeaderCellClick);
            CableLineGrid.TableControlCellDoubleClick -= new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCellClickEventHandler(this.OnCellClicked);
            CableLineGrid.TableControlCellMouseHoverLeave -= new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCellMouseEventHandler(this.ClearStatusText);
            CableLineGrid.QueryCoveredRange -= new Syncfusion.Windows.Forms.Grid.Grouping.GridTableQueryCoveredRangeEventHandler(this.ExtendCoveredRange);
            CableLineGrid.Resize -= new EventHandler(this.ResizeDescriptionColumn);
            
            GeneratorGrid.QueryCellStyleInfo -= new Syncfusion.Windows.Forms.Grid.Grouping.GridTableCellStyleInfoEventHandler(this.StyleSortHeaderCell);
            GeneratorGrid.TableControlPrepareViewStyleInfo -= new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlPrepareViewStyleInfoEventHandler(this.StyleGridCells);
            GeneratorGrid.TableControlCellMouseHoverEnter -= new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCellMouseEventHandler(this.ShowColumnTip);
            GeneratorGrid.TableControlResizingColumns -= new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlResizingColumnsEventHandler(this.OnColumnResizing);
            GeneratorGrid.TableControlCellCursor -= new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCellCursorEventHandler(this.OnCellCursorChanged);
            GeneratorGrid.TableControlCurrentCellMoved -= new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCurrentCellMovedEventHandler(this.RememberCurrentKey);
            GeneratorGrid.TableControlCellClick -= new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCellClickEventHandler(this.OnHeaderCellClick);
            GeneratorGrid.TableControlCellDoubleClick -= new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCellClickEventHandler(this.OnCellClicked);
            GeneratorGrid.TableControlCellMouseHoverLeave -= new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCellMouseEventHandler(this.ClearStatusText);
            GeneratorGrid.QueryCoveredRange -= new Syncfusion.Windows.Forms.Grid.Grouping.GridTableQueryCoveredRangeEventHandler(this.ExtendCoveredRange);
            GeneratorGrid.Resize -= new EventHandler(this.ResizeDescriptionColumn);
            
            LoadGrid.QueryCellStyleInfo -= new Syncfusion.Windows.Forms.Grid.Grouping.GridTableCellStyleInfoEventHandler(this.StyleSortHeaderCell);
            LoadGrid.TableControlPrepareViewStyleInfo -= new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlPrepareViewStyleInfoEventHandler(this.StyleGridCells);
            LoadGrid.TableControlCellMouseHoverEnter -= new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCellMouseEventHandler(this.ShowColumnTip);
            LoadGrid.TableControlResizingColumns -= new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlResizingColumnsEventHandler(this.OnColumnResizing);
            LoadGrid.TableControlCellCursor -= new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCellCursorEventHandler(this.OnCellCursorChanged);
            LoadGrid.TableControlCurrentCellMoved -= new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCurrentCellMovedEventHandler(this.RememberCurrentKey);
            LoadGrid.TableControlCellClick -= new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCellClickEventHandler(this.OnHeaderCellClick);
            LoadGrid.TableControlCellDoubleClick -= new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCellClickEventHandler(this.OnCellClicked);
            LoadGrid.TableControlCellMouseHoverLeave -= new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCellMouseEventHandler(this.ClearStatusText);
            LoadGrid.QueryCoveredRange -= new Syncfusion.Windows.Forms.Grid.Grouping.GridTableQueryCoveredRangeEventHandler(this.ExtendCoveredRange);
            LoadGrid.Resize -= new EventHandler(this.ResizeDescriptionColumn);
            
            MotorGrid.QueryCellStyleInfo -= new Syncfusion.Windows.Forms.Grid.Grouping.GridTableCellStyleInfoEventHandler(this.StyleSortHeaderCell);
            MotorGrid.TableControlPrepareViewStyleInfo -= new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlPrepareViewStyleInfoEventHandler(this.StyleGridCells);
            MotorGrid.TableControlCellMouseHoverEnter -= new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCellMouseEventHandler(this.ShowColumnTip);
            MotorGrid.TableControlResizingColumns -= new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlResizingColumnsEventHandler(this.OnColumnResizing);
            MotorGrid.TableControlCellCursor -= new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCellCursorEventHandler(this.OnCellCursorChanged);
            MotorGrid.TableControlCurrentCellMoved -= new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCurrentCellMovedEventHandler(this.RememberCurrentKey);
            MotorGrid.TableControlCellClick -= new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCellClickEventHandler(this.OnHeaderCellClick);
            MotorGrid.TableControlCellDoubleClick -= new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCellClickEventHandler(this.OnCellClicked);
            MotorGrid.TableControlCellMouseHoverLeave -= new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCellMouseEventHandler(this.ClearStatusText);
            MotorGrid.QueryCoveredRange -= new Syncfusion.Windows.Forms.Grid.Grouping.GridTableQueryCoveredRangeEventHandler(this.ExtendCoveredRange);
            MotorGrid.Resize -= new EventHandler(this.ResizeDescriptionColumn);
            
            TransformerGrid.QueryCellStyleInfo -= new Syncfusion.Windows.Forms.Grid.Grouping.GridTableCellStyleInfoEventHandler(this.StyleSortHeaderCell);
            TransformerGrid.TableControlPrepareViewStyleInfo -= new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlPrepareViewStyleInfoEventHandler(this.StyleGridCells);
            TransformerGrid.TableControlCellMouseHoverEnter -= new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCellMouseEventHandler(this.ShowColumnTip);
            TransformerGrid.TableControlResizingColumns -= new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlResizingColumnsEventHandler(this.OnColumnResizing);
            TransformerGrid.TableControlCellCursor -= new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCellCursorEventHandler(this.OnCellCursorChanged);
            TransformerGrid.TableControlCurrentCellMoved -= new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCurrentCellMovedEventHandler(this.RememberCurrentKey);
            TransformerGrid.TableControlCellClick -= new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCellClickEventHandler(this.OnHeaderCellClick);
            TransformerGrid.TableControlCellDoubleClick -= new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCellClickEventHandler(this.OnCellClicked);
            TransformerGrid.TableControlCellMouseHoverLeave -= new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCellMouseEventHandler(this.ClearStatusText);
            TransformerGrid.QueryCoveredRange -= new Syncfusion.Windows.Forms.Grid.Grouping.GridTableQueryCoveredRangeEventHandler(this.ExtendCoveredRange);
            TransformerGrid.Resize -= new System.EventHandler(this.ResizeDescriptionColumn);

            // The coordination grid uses ApplyHeaderCellStyle, HandleGridCellClick and
            // QueryCoveredRange, and has no double-click handler.
            coordinationGrid.QueryCellStyleInfo -= new Syncfusion.Windows.Forms.Grid.Grouping.GridTableCellStyleInfoEventHandler(this.ApplyHeaderCellStyle);
            coordinationGrid.TableControlPrepareViewStyleInfo -= new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlPrepareViewStyleInfoEventHandler(this.StyleGridCells);
            coordinationGrid.TableControlCellMouseHoverEnter -= new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCellMouseEventHandler(this.ShowColumnTip);
            coordinationGrid.TableControlResizingColumns -= new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlResizingColumnsEventHandler(this.OnColumnResizing);
            coordinationGrid.TableControlCellCursor -= new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCellCursorEventHandler(this.OnCellCursorChanged);
            coordinationGrid.TableControlCurrentCellMoved -= new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCurrentCellMovedEventHandler(this.RememberCurrentKey);
            coordinationGrid.TableControlCellClick -= new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCellClickEventHandler(this.HandleGridCellClick);
            coordinationGrid.TableControlCellMouseHoverLeave -= new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCellMouseEventHandler(this.ClearStatusText);
            coordinationGrid.QueryCoveredRange -= new Syncfusion.Windows.Forms.Grid.Grouping.GridTableQueryCoveredRangeEventHandler(this.QueryCoveredRange);
            coordinationGrid.Resize -= new System.EventHandler(this.ResizeDescriptionColumn);

            // Mirrors the sort hook added in the report-name constructor; for forms built without
            // a report this map is empty and nothing is removed.
            foreach (GridGroupingControl ggc in gridTableNames.Keys)
            {
                ggc.TableDescriptor.SortedColumns.Changing -= new ListPropertyChangedEventHandler(OnSortedColumnsChanging);
            }
            GraphSource = null;
            // The null check lets this run when no graph was created, and nulling the field keeps
            // a second call from disposing the graph again.
            if(this.tccGraph != null)
            {
                tccGraph.Dispose();
                tccGraph = null;
            }
            Rules = null;
            base.Dispose();
        }

        /// <summary>
        /// Only inserts of a SortColumnDescriptor are handled: the new sort column gets a
        /// CDalvivanLessThanComparer. Removals and other list changes, or items of another type,
        /// are ignored.
        /// </summary>
        private void OnSortedColumnsChanging(Object sender, ListPropertyChangedEventArgs e)
        {
            SortColumnDescriptor listDescriptor = e.Item as SortColumnDescriptor;
            if (e.Action == ListPropertyChangedType.Insert && listDescriptor != null)
            {
                listDescriptor.Comparer = new CDalvivanLessThanComparer();
            }
        }
        /// <summary>
        /// Centres the form on the given point. Example: an 800 by 600 form at (1000,700) is placed
        /// at (600,400). The manual start position makes WinForms honour Location when shown, and
        /// the result is not clamped to the screen.
        /// </summary>
        public void PositionWindow(int X, int Y)
        {
            this.StartPosition = FormStartPosition.Manual;
            Point loc = new Point(X - (this.Width / 2), Y - (this.Height / 2));
            this.Location = loc;
        }
        //***************************************************************************
        //*****Performs work to popualte the database and present the results to the User
        //*****The Database is generated here - not lists.
        //***************************************************************************
        public void RefreshTables()
        {
            // The database is opened once for all tables and closed on both paths. An exception
            // from any PopulateTable is swallowed, so later tables are skipped but every grid is
            // still rebound below.
            this.ReportDatabase.Open();

            try
            {
                foreach (IResultTable resultTableClass in resultTables.Values)
                {
                    resultTableClass.PopulateTable(this.ReportDatabase);
                }
                this.ReportDatabase.Close();
            }
            catch
            {
                this.ReportDatabase.Close();
            }

            foreach (GridGroupingControl grid in this.gridTableNames.Keys)
            {
                // Only the selected grid's current cell text is captured; other grids keep an
                // empty string, so their restore step just makes the matching record current.
                string CurrentCellOldText = string.Empty;
                if (this.GetSelectedGrid() == grid &&
                    grid.TableControl.CurrentCell != null &&
                    grid.TableControl.CurrentCell.Renderer != null)
                {
                    CurrentCellOldText = grid.TableControl.CurrentCell.Renderer.ControlText;
                }

                // Rebinding replaces the grid's rows with fresh viewer rows from its mapped result
                // table, then fits every row height once over the whole table.
                grid.DataSource = this.resultTables[this.gridTableNames[grid]].GetViewerRows(false, false);
                grid.TableControl.Model.RowHeights.ResizeToFit(GridRangeInfo.Table());
                
                int exclusion = this.gridTableNames[grid] == AutoStarReportTableNames.General ? 2 : 3;
                // allow space for the + button in General Tab while Data from group table might fill to top with no +
                
                {
                    // The loop bound is inclusive of RowCount. Example: a Bus grid with RowCount
                    // 10 has rows 3 through 10, eight rows, refitted and then each given 10 extra
                    // pixels.
                    for (var i = exclusion; i <= grid.TableControl.Model.RowCount; i++)
                    {
                        // Sets the height of the row based upon the contents required
                        grid.TableControl.Model.RowHeights.ResizeToFit(GridRangeInfo.Row(i));
                        // Adds some additional height for comfortable viewing
                        grid.TableControl.Model.RowHeights.SetSize(i,
                            grid.TableControl.Model.RowHeights.GetSize(i) + 10);
                    }
                }

                // change the parameters to get rid of the flash
                grid.TableModel.Options.ActivateCurrentCellBehavior = GridCellActivateAction.None;

                // show the content so it doesn't flash at the end
                grid.Refresh();

                // Restores the remembered record: the first record whose key column text equals
                // selectedRecordIds for this grid becomes current, and the loop stops at that
                // record whether or not old cell text exists.
                foreach (Record r in grid.Table.Records)
                {
                    // Coordination rows are matched on ZoneID and all others on ID; the two
                    // branches otherwise do the same steps.
                    if (this.gridTableNames[grid] != AutoStarReportTableNames.Coordination)
                    {
                        if (!r.GetValue("ID").ToString().Equals(this.selectedRecordIds[grid]))
                            continue;

                        r.SetCurrent();

                        if (string.IsNullOrEmpty(CurrentCellOldText))
                            break;

                        // With captured text, the selection is narrowed further by
                        // SelectRecordByIdentifier after the record is made current.
                        this.SelectRecordByIdentifier(CurrentCellOldText);
                        break;
                    }
                    else
                    {
                        if (!r.GetValue("ZoneID").ToString().Equals(this.selectedRecordIds[grid]))
                            continue;

                        r.SetCurrent();

                        if (string.IsNullOrEmpty(CurrentCellOldText))
                            break;

                        this.SelectRecordByIdentifier(CurrentCellOldText);
                        break;
                    }
                }

            }

            // Runs once after all grids are rebound, acting on whichever grid is selected.
            this.RefreshCurrentRow();

        } 

        /// <summary>
        /// Only sets the colour here; nothing shown resets it.
        /// </summary>
        public void MarkHighlighted()
        {
            this.HighlightButton.BackColor = Color.Orange;
        }

        public void MarkDirty()
        {
            LoadPending = true;
        }

        public void RefreshCurrentRow()
        {
            // Read before PruneGraphElements and the cache rebuild, so the shift flag from the
            // existing graph is kept; without a graph it stays false.
            bool throughFaultShift = false;
            if (tccGraph != null)
            {
                throughFaultShift = tccGraph.AutoStarShift;
            }
            // Pruning always runs, but the caches and zone order are rebuilt only when an
            // evaluation graph was supplied.
            this.PruneGraphElements();
            if (hasEvaluationGraph)
            {
                this.BuildGraphCaches();
                this.BuildZoneOrder();
            }

            GridGroupingControl grid = this.GetSelectedGrid();
            // The element is read by the current cell's row index, so the selected grid needs a
            // current cell; a positive row index is then scrolled to the top of the view.
            Element element = grid.Table.DisplayElements[grid.TableControl.CurrentCell.RowIndex];
            int rowIndex = grid.TableControl.CurrentCell.RowIndex;
            if (rowIndex > 0)
            {
                grid.TableControl.TopRowIndex = rowIndex;
            }

            // The selected grid must be registered in gridTableNames. Coordination rows go to
            // ApplyElementSelection with the inverted integration flag and the captured shift;
            // other grids show record details.
            if (gridTableNames[grid] == AutoStarReportTableNames.Coordination)
            {
                this.ApplyElementSelection(element, !integrationToggled, throughFaultShift);
                return;
            }
            this.ShowRecordDetails(element, false);
        }

        /// <summary>
        /// Dereferences tccGraph directly, so callers need a graph to exist; after UnhookEvents the
        /// field is null.
        /// </summary>
        public IntPtr GetGraphHandle()
        {
            return tccGraph.Handle;
        }
    }
}

/*
 * A window for browsing report files found in an output directory, shown through several grids.
 * The constructor first fetches the current study data through the callbacks and wires click,
 * double-click and sort events on the grids. It then moves the panels of a hidden design-time tab
 * control onto the form, stacked at one spot, with only the base panel visible.
 * LoadReportNamesTable fills Reports and binds the selection grid's table, which
 * SetSelectedNorritixReport then searches, so it must run first. Every DataTable property reads
 * through Reports[CurrentReport], so they all need a selected report inside the list's range.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.GridHelperClasses;
using MelteRix.Properties;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Grid.Grouping;
namespace MelteRix
{
  public partial class CCAReportAnalyzer : Form
  {
    private DataTable m_StudyIDTable;

    /// <summary>
    /// Page-loaded flags, one each for the loading and voltage views; both start false.
    /// </summary>
    private bool m_LoadingPageLoaded;
    private bool m_VoltagePageLoaded;
    /// <summary>
    /// Excel-style filters; the constructor wires filter1 to filter5 to the display, loading,
    /// voltage, performing and contingency grids. The two violation grids and the report selection
    /// grid get none.
    /// </summary>
    private GridExcelFilter filter1 = new GridExcelFilter();
    private GridExcelFilter filter2 = new GridExcelFilter();
    private GridExcelFilter filter3 = new GridExcelFilter();
    private GridExcelFilter filter4 = new GridExcelFilter();
    private GridExcelFilter filter5 = new GridExcelFilter();
    /// <summary>
    /// Column names for the loading view; the first seven names are the same as in m_VoltageCols.
    /// </summary>
    private string[] m_LoadingCols = {"Outage1", "DeviceID1", "DeviceType1", "Outage2",
                                      "DeviceID2", "DeviceType2", "Converge",
                                      "Bus", "Cable", "Line", "Imp", "PD", "Xfmr", "Gen"};
    private string[] m_VoltageCols = {"Outage1", "DeviceID1", "DeviceType1", "Outage2",
                                      "DeviceID2", "DeviceType2", "Converge",
                                      "CriticalUV", "MarginUV", "MarginOV", "CriticalOV"};

    /// <summary>
    /// These last row and column positions start at -1, below any grid row or column index.
    /// </summary>
    private int m_LastLoadingMelnetorRow = -1;
    private int m_LastLoadingMelnetorCol = -1;
    private int m_LastVoltageMelnetorRow = -1;
    private int m_LastVoltageMelnetorCol = -1;

    /// <summary>
    /// Filled by LoadReportNamesTable, one entry per readable report file. A report's position here
    /// is the value of the Index column in the selection grid's table.
    /// </summary>
    private List<CAReportGeneralInfo> Reports = new List<CAReportGeneralInfo>();

    private int m_CurrentReport = -1;
    /// <summary>
    /// Holds the trimmed, upper-cased report name from the last SetSelectedNorritixReport call,
    /// whether or not a row matched.
    /// </summary>
    private string m_NorritixMelnetorReport = string.Empty;
    private List<OutageStruct> m_OutageStructList = new List<OutageStruct>();
    private List<OutageStruct> m_OutageBusList = new List<OutageStruct>();
    private List<OutageStruct> m_OutageBranchList = new List<OutageStruct>();
    private List<OutageStruct> m_OutageGenList = new List<OutageStruct>();
    private IContingencyManagedCallBacks m_Callbacks;
    private bool m_InSummaryEvent;
    private DataTable BaseData;
    private bool N2Removed;
    private StudyCaseData currentStudyCase = new StudyCaseData();
    /// <summary>
    /// Last known width and height, both starting at -1.
    /// </summary>
    private int m_WasWidth = -1;
    private int m_WasHeight = -1;

    private IContainer components;
    private GroupBox m_StudyCaseGB;
    private TextBox StudyCaseScreeningTB;
    private Label label2;
    private TextBox StudyCaseBaseTB;
    private Label label1;
    private Button m_Close_Button;
    private Button m_Help_Button;
    private Button m_Export_Button;
    private Timer timer1;
    private TabControl DesignOnlyTabControl;
    private TabPage BaseTab;
    private Panel m_BaseCaseGB;
    private GroupBox m_ProjectReportGB;
    private TextBox ActiveProjectTB;
    private GridGroupingControl m_DisplayDataGrid;
    private GroupBox m_StudyReportsGB;
    private GridGroupingControl m_ReportSelectionGrid;
    private GroupBox m_BaseSummaryMelnetorGB;
    private RadioButton m_ContingencyAssesmentRB;
    private RadioButton m_PerformingIndexRB;
    private RadioButton m_LoadingRB;
    private RadioButton m_VoltageRB;
    private RadioButton m_BaseCaseRB;
    private TabPage LoadingTab;
    private Panel m_LoadingGB;
    private GroupBox m_LdgAlertBaseGB;
    private RadioButton m_LdgAlertBaseCaseRB;
    private RadioButton m_LdgAlertEquipRatingRB;
    private GroupBox m_EquipLoadingAlertGB;
    private TextBox m_LdgGenMarginalTB;
    private TextBox m_LdgXfmrMarginalTB;
    private TextBox m_LdgGenCritTB;
    private TextBox m_LdgXfmrCritTB;
    private Label label15;
    private Label label16;
    private TextBox m_LdgImpMarginalTB;
    private TextBox m_LdgLineMarginalTB;
    private TextBox m_LdgImpCritTB;
    private TextBox m_LdgLineCritTB;
    private Label label13;
    private Label label14;
    private TextBox m_LdgCableMarginalTB;
    private TextBox m_LdgBusMarginalTB;
    private TextBox m_LdgCableCritTB;
    private TextBox m_LdgBusCritTB;
    private Label label9;
    private Label label10;
    private Label label11;
    private Label label12;
    private GroupBox m_LdgSummaryMelnetorGB;
    private RadioButton m_LdgContingencyAssessmentRB;
    private RadioButton m_LdgPerformingIndexRB;
    private RadioButton m_LdgLoadingRB;
    private RadioButton m_LdgVoltageRB;
    private RadioButton m_LdgBaseCaseRB;
    private GridGroupingControl m_LoadingGGC;
    private GridGroupingControl m_LoadingViolationsGrid;
    private TabPage VoltageTab;
    private Panel m_VoltageGB;
    private GroupBox m_VoltageSummaryMelnetorGB;
    private RadioButton m_VltContingencyAssessmentRB;
    private RadioButton m_VltPerformingIndexRB;
    private RadioButton m_VltLoadingRB;
    private RadioButton m_VltVoltageRB;
    private RadioButton m_VltBaseCaseRB;
    private GroupBox m_BusVoltageAlertGB;
    private TextBox m_VltMarginalUnderVoltageTB;
    private TextBox m_VltMarginalOverVoltageTB;
    private TextBox m_VltCriticalUnderVoltageTB;
    private TextBox m_VltCriticalOverVoltageTB;
    private Label label8;
    private Label label7;
    private Label label6;
    private Label label5;
    private GroupBox m_VltAlertBaseGB;
    private RadioButton m_VltAlertBaseCaseRB;
    private RadioButton m_VltAlertEquipRatingRB;
    private GroupBox m_DisplayBusPrioritiesGB;
    private CheckBox m_Priority10CB;
    private CheckBox m_Priority9CB;
    private CheckBox m_Priority8CB;
    private CheckBox m_Priority7CB;
    private CheckBox m_Priority6CB;
    private CheckBox m_Priority5CB;
    private CheckBox m_Priority4CB;
    private CheckBox m_NonEssentialCB;
    private CheckBox m_EssentialCB;
    private CheckBox m_CriticalCB;
    private CheckBox m_AllCB;
    private GridGroupingControl m_VoltageGGC;
    private GridGroupingControl m_VoltageViolationsGGC;
    private TabPage PerformingTab;
    private Panel m_PerformingGB;
    private GroupBox m_PrfAlertBaseGB;
    private RadioButton m_PrfAlertBaseCaseRB;
    private RadioButton m_PrfAlertEquipRatingRB;
    private GroupBox m_PrfSummaryMelnetorGB;
    private RadioButton m_PrfContingencyAssessmentRB;
    private RadioButton m_PrfPerformingIndexRB;
    private RadioButton m_PrfLoadingRB;
    private RadioButton m_PrfVoltageRB;
    private RadioButton m_PrfBaseCaseRB;
    private GridGroupingControl m_PerformingGGC;
    private TabPage ContingencyTab;
    private Panel m_ContingencyGB;
    private GroupBox m_ContSummaryMelnetorGB;
    private RadioButton m_ContContingencyAssessmentRB;
    private RadioButton m_ContPerformingIndexRB;
    private RadioButton m_ContLoadingRB;
    private RadioButton m_ContVoltageRB;
    private RadioButton m_ContBaseCaseRB;
    private GridGroupingControl m_ContingencyGGC;
    private Button m_RunLF_Button;
    private Label LoadFlowLabel;

    protected DataTable StudyCaseDt
    {
      get
      {
        // Each table getter below goes through the List indexer, so a CurrentReport outside
        // 0..Reports.Count-1 throws ArgumentOutOfRangeException.
        return Reports[CurrentReport].ContingencyDb.StudyCase.Data;
      }
    }
    protected DataTable LFSumTotalDt
    {
      get
      {
        return Reports[CurrentReport].ContingencyDb.LFSumTotal.Data;
      }
    }
    protected DataTable IndexDt
    {
      get
      {
        return Reports[CurrentReport].ContingencyDb.Index.Data;
      }
    }
    protected DataTable SummaryDt
    {
      get
      {
        return Reports[CurrentReport].ContingencyDb.Summary.Data;
      }
    }
    protected DataTable AlertBusLoadingDt
    {
      get
      {
        return Reports[CurrentReport].ContingencyDb.AlertBusLoading.Data;
      }
    }
    protected DataTable AlertBranchLoadingDt
    {
      get
      {
        return Reports[CurrentReport].ContingencyDb.AlertBranchLoading.Data;
      }
    }
    protected DataTable AlertGenLoadingDt
    {
      get
      {
        return Reports[CurrentReport].ContingencyDb.AlertGenLoading.Data;
      }
    }
    protected DataTable AlertBusVDt
    {
      get
      {
        return Reports[CurrentReport].ContingencyDb.AlertBusV.Data;
      }
    }
    protected DataTable ReportDt
    {
      get
      {
        return Reports[CurrentReport].ContingencyDb.Report.Data;
      }
    }
    protected DataTable OutageListDt
    {
      get
      {
        return Reports[CurrentReport].ContingencyDb.OutageList.Data;
      }
    }
    protected DataTable BusListDt
    {
      get
      {
        return Reports[CurrentReport].ContingencyDb.BusList.Data;
      }
    }

    /// <summary>
    /// Maps each study-ID row kind to its display label; the spacer kinds map to an empty string,
    /// which gives blank rows.
    /// </summary>
    private static Dictionary<StudyIDRowData, string> StudyIDRowNames
    {
      get
      {
        // The map is built on the first read and the same instance is returned from then on.
        // Dictionary.Add throws on a duplicate key, so each kind may be listed only once.
        if (m_StudyIDRowNames == null)
        {
          m_StudyIDRowNames = new Dictionary<StudyIDRowData, string>();
          m_StudyIDRowNames.Add(StudyIDRowData.StudyCaseName, "Study Case ID");
          m_StudyIDRowNames.Add(StudyIDRowData.Spacer1, "");
          m_StudyIDRowNames.Add(StudyIDRowData.DataRevision, "Data Revision");
          m_StudyIDRowNames.Add(StudyIDRowData.Configuration, "Configuration");
          m_StudyIDRowNames.Add(StudyIDRowData.LoadingCat, "Loading Cat");
          m_StudyIDRowNames.Add(StudyIDRowData.GenerationCat, "Generation Cat");
          m_StudyIDRowNames.Add(StudyIDRowData.DiversityFactor, "Diversity Factor");
          m_StudyIDRowNames.Add(StudyIDRowData.Spacer2, "");
          m_StudyIDRowNames.Add(StudyIDRowData.Buses, "Buses");
          m_StudyIDRowNames.Add(StudyIDRowData.Branches, "Branches");
          m_StudyIDRowNames.Add(StudyIDRowData.Generators, "Generators");
          m_StudyIDRowNames.Add(StudyIDRowData.PowerGrids, "Power Grids");
          m_StudyIDRowNames.Add(StudyIDRowData.Loads, "Loads");
          m_StudyIDRowNames.Add(StudyIDRowData.Spacer3, "");
          m_StudyIDRowNames.Add(StudyIDRowData.Load_MW, "Load-MW");
          m_StudyIDRowNames.Add(StudyIDRowData.Load_MVar, "Load-Mvar");
          m_StudyIDRowNames.Add(StudyIDRowData.Generation_MW, "Generation-MW");
          m_StudyIDRowNames.Add(StudyIDRowData.Generation_MVar, "Generation-Mvar");
          m_StudyIDRowNames.Add(StudyIDRowData.Loss_MW, "Loss-MW");
          m_StudyIDRowNames.Add(StudyIDRowData.Loss_MVar, "Loss-Mvar");
          m_StudyIDRowNames.Add(StudyIDRowData.Spacer4, "");
          m_StudyIDRowNames.Add(StudyIDRowData.Mismatch_MW, "Mismatch-MW");
          m_StudyIDRowNames.Add(StudyIDRowData.Mismatch_MVAR, "Mismatch-Mvar");
        }
        return m_StudyIDRowNames;
      }
    }


    public CCAReportAnalyzer(IContingencyManagedCallBacks Callbacks)
    {
      m_Callbacks = Callbacks;
      // Study data is fetched into currentStudyCase before InitializeComponent, so it is ready
      // before any control exists.
      m_Callbacks.GetCurrentStudyData(ref currentStudyCase);
      InitializeComponent();

      // Removing a handler that was never attached does nothing, so -= then += leaves each click
      // handler attached exactly once. The double-click handlers below are only added.
      m_LoadingGGC.TableControlCellClick -= LoadingGGC_TableControlCellClick;
      m_LoadingGGC.TableControlCellClick += LoadingGGC_TableControlCellClick;
      m_VoltageGGC.TableControlCellClick -= VoltageGGC_TableControlCellClicked;
      m_VoltageGGC.TableControlCellClick += VoltageGGC_TableControlCellClicked;
      m_ReportSelectionGrid.TableControlCellClick -= m_ReportSelectionGrid_TableControlCellClick;
      m_ReportSelectionGrid.TableControlCellClick += m_ReportSelectionGrid_TableControlCellClick;
      m_PerformingGGC.TableControlCellClick -= PerformingGGC_TableControlCellClick;
      m_PerformingGGC.TableControlCellClick += PerformingGGC_TableControlCellClick;
      m_ContingencyGGC.TableControlCellClick -= ContingencyGGC_TableControlCellClick;
      m_ContingencyGGC.TableControlCellClick += ContingencyGGC_TableControlCellClick;
      m_VoltageViolationsGGC.TableControlCellClick -= VoltageViolationsGGC_TableControlCellClick;
      m_VoltageViolationsGGC.TableControlCellClick += VoltageViolationsGGC_TableControlCellClick;
      m_LoadingViolationsGrid.TableControlCellClick -= LoadingViolationsGrid_TableControlCellClick;
      m_LoadingViolationsGrid.TableControlCellClick += LoadingViolationsGrid_TableControlCellClick;
      m_LoadingGGC.TableControlCellDoubleClick += LoadingGGC_TableControlCellDoubleClick;
      m_VoltageGGC.TableControlCellDoubleClick += VoltageGGC_TableControlCellDoubleClick;
      m_PerformingGGC.TableControlCellDoubleClick += PerformingGGC_TableControlCellDoubleClick;
      m_ContingencyGGC.TableControlCellDoubleClick += ContingencyGGC_TableControlCellDoubleClick;
      m_VoltageViolationsGGC.TableControlCellDoubleClick += VoltageViolationsGGC_TableControlCellDoubleClick;
      m_LoadingViolationsGrid.TableControlCellDoubleClick += LoadingViolationsGrid_TableControlCellDoubleClick;

      // The display, loading, voltage, report selection, violation, performing and contingency
      // grids all get a solid default grid border.
      m_DisplayDataGrid.DefaultGridBorderStyle = GridBorderStyle.Solid;
      m_LoadingGGC.DefaultGridBorderStyle = GridBorderStyle.Solid;
      m_VoltageGGC.DefaultGridBorderStyle = GridBorderStyle.Solid;
      m_ReportSelectionGrid.DefaultGridBorderStyle = GridBorderStyle.Solid;
      m_LoadingViolationsGrid.DefaultGridBorderStyle = GridBorderStyle.Solid;
      m_VoltageViolationsGGC.DefaultGridBorderStyle = GridBorderStyle.Solid;
      m_PerformingGGC.DefaultGridBorderStyle = GridBorderStyle.Solid;
      m_ContingencyGGC.DefaultGridBorderStyle = GridBorderStyle.Solid;

      // With DblClickOnCell, a cell becomes the active (editing) cell only on a double-click, so a
      // single click reaches the click handlers without starting an edit. The report selection
      // grid gets the same setting in LoadReportNamesTable.
      m_DisplayDataGrid.TableModel.Options.ActivateCurrentCellBehavior= GridCellActivateAction.DblClickOnCell;
      m_LoadingGGC.TableModel.Options.ActivateCurrentCellBehavior = GridCellActivateAction.DblClickOnCell;
      m_VoltageGGC.TableModel.Options.ActivateCurrentCellBehavior = GridCellActivateAction.DblClickOnCell;
      m_LoadingViolationsGrid.TableModel.Options.ActivateCurrentCellBehavior = GridCellActivateAction.DblClickOnCell;
      m_VoltageViolationsGGC.TableModel.Options.ActivateCurrentCellBehavior = GridCellActivateAction.DblClickOnCell;
      m_PerformingGGC.TableModel.Options.ActivateCurrentCellBehavior = GridCellActivateAction.DblClickOnCell;
      m_ContingencyGGC.TableModel.Options.ActivateCurrentCellBehavior = GridCellActivateAction.DblClickOnCell;


      // Every grid except the report selection grid installs the same comparer on each column it
      // starts sorting by.
      m_DisplayDataGrid.TableDescriptor.SortedColumns.Changing += SortedColumns_Changing;
      m_LoadingGGC.TableDescriptor.SortedColumns.Changing += SortedColumns_Changing;
      m_LoadingViolationsGrid.TableDescriptor.SortedColumns.Changing += SortedColumns_Changing;
      m_VoltageGGC.TableDescriptor.SortedColumns.Changing += SortedColumns_Changing;
      m_VoltageViolationsGGC.TableDescriptor.SortedColumns.Changing += SortedColumns_Changing;
      m_PerformingGGC.TableDescriptor.SortedColumns.Changing += SortedColumns_Changing;
      m_ContingencyGGC.TableDescriptor.SortedColumns.Changing += SortedColumns_Changing;

#region RepositionTabs
      // The tab control only holds the panels at design time. It is hidden, and its panels are
      // moved onto its parent.
      DesignOnlyTabControl.Visible = false;

      // The base panel is moved by the tab control's offset, in addition to its own offset inside
      // its page, and stretched to the tab control's far edges. The other panels copy these
      // bounds, so this panel must be placed first.
      m_BaseCaseGB.Left += DesignOnlyTabControl.Left;
      m_BaseCaseGB.Top += DesignOnlyTabControl.Top;
      // Example: tab control Left 10, Width 600, panel Left 4 in its page. The panel Left becomes
      // 14, and Width = 10 + 600 - 14 = 596, so its right edge lands on 610, the tab control's
      // right edge. Height is derived the same way.
      m_BaseCaseGB.Width = DesignOnlyTabControl.Left + DesignOnlyTabControl.Width - m_BaseCaseGB.Left;
      m_BaseCaseGB.Height = DesignOnlyTabControl.Top + DesignOnlyTabControl.Height - m_BaseCaseGB.Top;
      m_BaseCaseGB.Text = "";
      m_BaseCaseGB.Visible = true;
      // Reparenting takes the panel out of its tab page, so it stays visible even though the tab
      // control is hidden.
      m_BaseCaseGB.Parent = DesignOnlyTabControl.Parent;

      // The loading, voltage, performing and contingency panels take the base panel's bounds and
      // parent and start hidden, so all five panels overlay one area.
      m_LoadingGB.Left = m_BaseCaseGB.Left;
      m_LoadingGB.Top = m_BaseCaseGB.Top;
      m_LoadingGB.Width = m_BaseCaseGB.Width;
      m_LoadingGB.Height = m_BaseCaseGB.Height;
      m_LoadingGB.Text = "";
      m_LoadingGB.Visible = false;
      m_LoadingGB.Parent = m_BaseCaseGB.Parent;

      m_VoltageGB.Left = m_BaseCaseGB.Left;
      m_VoltageGB.Top = m_BaseCaseGB.Top;
      m_VoltageGB.Width = m_BaseCaseGB.Width;
      m_VoltageGB.Height = m_BaseCaseGB.Height;
      m_VoltageGB.Text = "";
      m_VoltageGB.Visible = false;
      m_VoltageGB.Parent = m_BaseCaseGB.Parent;

      m_PerformingGB.Left = m_BaseCaseGB.Left;
      m_PerformingGB.Top = m_BaseCaseGB.Top;
      m_PerformingGB.Width = m_BaseCaseGB.Width;
      m_PerformingGB.Height = m_BaseCaseGB.Height;
      m_PerformingGB.Text = "";
      m_PerformingGB.Visible = false;
      m_PerformingGB.Parent = m_BaseCaseGB.Parent;

      m_ContingencyGB.Left = m_BaseCaseGB.Left;
      m_ContingencyGB.Top = m_BaseCaseGB.Top;
      m_ContingencyGB.Width = m_BaseCaseGB.Width;
      m_ContingencyGB.Height = m_BaseCaseGB.Height;
      m_ContingencyGB.Text = "";
      m_ContingencyGB.Visible = false;
      m_ContingencyGB.Parent = m_BaseCaseGB.Parent;
#endregion RepositionTabs

      // Hooks each of the five filters onto its grid, after the sort and click wiring above.
      filter1.WireGrid(m_DisplayDataGrid);
      filter2.WireGrid(m_LoadingGGC);
      filter3.WireGrid(m_VoltageGGC);
      filter4.WireGrid(m_PerformingGGC);
      filter5.WireGrid(m_ContingencyGGC);
    }

    /// <summary>
    /// Runs before the sorted-column list changes. Only an added item that is a
    /// SortColumnDescriptor gets the comparer; removals and other list changes pass through
    /// untouched.
    /// </summary>
    void SortedColumns_Changing(object sender, Syncfusion.Collections.ListPropertyChangedEventArgs e)
    {
      Syncfusion.Grouping.SortColumnDescriptor sortColumnDescriptor = e.Item as Syncfusion.Grouping.SortColumnDescriptor;
      if (e.Action == Syncfusion.Collections.ListPropertyChangedType.Add && sortColumnDescriptor != null)
      {
        sortColumnDescriptor.Comparer = new RenvaRex.CDalvivanLessThanComparer();
      }
    }




    /// <summary>
    /// Lets a caller replace the callback object after construction; the constructor has already
    /// used the one passed in.
    /// </summary>
    public IContingencyManagedCallBacks Callbacks
    {
      get { return m_Callbacks; }
      set { m_Callbacks = value; }
    }

    /// <summary>
    /// Scans the folder, keeps each report that loads without error, then binds a selection table
    /// listing them. New reports are appended to Reports; the list is not cleared first.
    /// </summary>
    public void LoadReportNamesTable(string CurrentOutputDirectory)
    {
      // In Directory.GetFiles a trailing ? matches zero or one character, so both ".CA2" and
      // four-letter extensions starting with "CA2" are found.
      string[] CA2List = System.IO.Directory.GetFiles(CurrentOutputDirectory, "*.CA2?");
      foreach (string s in CA2List)
      {
        int v = s.LastIndexOf("\\");
        int WhereLen = s.LastIndexOf(".") - v;
        // The name lies between the last backslash and the last dot. Example: "C:\out\Run1.CA2"
        // gives v = 6 and a dot at 11, so WhereLen = 5 and Substring(7, 4) = "Run1".
        string Name = s.Substring(v + 1, WhereLen - 1);
        // A file with no name before its extension, such as ".CA2", is skipped. The extracted name
        // is used only for this check; the grid shows the report's own ReportName.
        if (Name.Trim().Length == 0)
        { continue; }

        CAReportGeneralInfo Report = new CAReportGeneralInfo(s);
        // A report that reports an error while loading is dropped, so it never gets an index or a
        // grid row.
        if (Report.IsError == true)
        {
          continue;
        }

        Reports.Add(Report);
      }

      // With no usable reports, the base panel's loading, voltage, performing-index and
      // contingency-assessment radio buttons are disabled, leaving only the base case view.
      if (Reports.Count == 0)
      {
        m_LoadingRB.Enabled = false;
        m_VoltageRB.Enabled = false;
        m_PerformingIndexRB.Enabled = false;
        m_ContingencyAssesmentRB.Enabled = false;
      }

      m_ReportSelectionGrid.TableModel.Options.ActivateCurrentCellBehavior = GridCellActivateAction.DblClickOnCell;
      {
        // Three columns: a radio-button image, the report name, and the report's position in
        // Reports.
        DataTable m_ReportListTable = new DataTable();

        m_ReportListTable.Columns.Add(new DataColumn("Select", typeof(Image)));
        m_ReportListTable.Columns.Add(new DataColumn("ReportName", typeof(string)));
        m_ReportListTable.Columns.Add(new DataColumn("Index", typeof(int)));

        for (int ListIndex = 0; ListIndex < Reports.Count; ListIndex++)
        {
          DataRow NewRow = m_ReportListTable.NewRow();
          // Every row starts with the unselected radio image.
          NewRow[0] = Resources.RadioUnselected;
          NewRow[1] = Reports[ListIndex].ReportName;
          // Rows are added in list order, so each row's position in the table equals its Index
          // value.
          NewRow[2] = ListIndex;
          m_ReportListTable.Rows.Add(NewRow);
        }

        // SetSelectedNorritixReport reads this table back through DataSource.
        m_ReportSelectionGrid.DataSource = m_ReportListTable;
      }
    }

    /// <summary>
    /// Selects the first report whose name matches the argument, ignoring case and surrounding
    /// spaces. A null argument throws at Trim, and a grid with no bound table throws at Rows.
    /// </summary>
    public void SetSelectedNorritixReport(string NorritixMelnetorReport)
    {
      DataTable tReportSelectionDt = (DataTable)m_ReportSelectionGrid.DataSource;
      m_NorritixMelnetorReport = NorritixMelnetorReport.Trim().ToUpper();
      // Example: "  run1 " and a grid row named "Run1" both become "RUN1" and match. With no
      // match, CurrentReport is left unchanged.
      for(int Idx = 0; Idx < tReportSelectionDt.Rows.Count; Idx++)
      {
        DataRow tRow = tReportSelectionDt.Rows[Idx];
        if (tRow.ItemArray[1].ToString().Trim().ToUpper() == m_NorritixMelnetorReport)
        {
          // Uses the table's row position, which equals the report's index in Reports because rows
          // were added in list order in LoadReportNamesTable.
          CurrentReport = Idx;
          break;
        }
      }

    }
  }
}

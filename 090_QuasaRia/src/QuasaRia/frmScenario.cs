/*
 * Edits the scenarios stored for the current project: a list of scenario IDs, study settings
 * picked through linked combo boxes, comparison options, INI settings and what-if commands. A
 * stored Scenario is read through a StudyFileManager into private string fields by LoadScenario.
 * The Fill* chain in LoadData then rebuilds each combo box from the host and reselects the values
 * held in those fields. GetScenarioData collects the controls back into a new Scenario for saving,
 * running or comparing. While _isLoading is true the change handlers do nothing, so code can
 * refill controls without side effects, and _HaveChanges (set through OpenScenario) marks unsaved
 * edits. The actions that switch, add, copy, rename or delete a scenario first save any pending
 * changes.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using System.Globalization;
using System.Threading;

using RenvaRex;
using FenbeRex;

namespace QuasaRia
{
  /// <summary>
  /// Built with the host, an edit permission and a scenario name to preselect. With editing off,
  /// the constructor disables each editing control, and later enable calls combine their conditions
  /// with _CanEdit.
  /// </summary>
  public class frmScenario : Form
  {
    #region Fields

    /// <summary>
    /// Passed to SaveScenario and to the host's run and compare calls in the place where the
    /// project name normally goes, so btnRun and btnCompare act on the form's current, possibly
    /// unsaved, contents.
    /// </summary>
    public static string TEMP_SCENARIO_NAME = "~FENBEREX#temp";
    /// <summary>
    /// These two action-tool display names switch on the what-if translation between library item
    /// names and database IDs, and they enable the Select button in FillCases.
    /// </summary>
    private const string FlowStarAutoAnsi = "ANSI Star Auto";
    private const string FlowStarAutoIec = "IEC Star Auto";
    /// <summary>
    /// These fields hold the last chosen value for each combo box. After a list is rebuilt, the
    /// Fill* methods reselect that value, or append it when the host no longer lists it. An empty
    /// string means the first item is taken.
    /// </summary>
    private string _System;
    private string _Revision;
    private string _Config;
    private string _Mode;
    private string _StudyCase;
    private string _Presentation;
    private string _ActionTool;
    /// <summary>
    /// _Type holds the mode name as the host returns it, while _Mode holds its display form from
    /// localCache. FillModes uses _Type to find the matching display name.
    /// </summary>
    private string _Type;
    private string _Output;
    private string _Comments;

    /// <summary>
    /// The path of the output report file, set by AssembleProjectName. It is the comparison input
    /// and the base for the default database comparison file name.
    /// </summary>
    private string _NewFilePath;
    private string _InstructionFilePath;
    private string _Compare_deviationReportFile;
    private string _Compare_globalSummaryFile;
    /// <summary>
    /// Comparison options are kept as opaque strings. They are copied unchanged between the
    /// Scenario and CompareDialog, and nothing here parses them.
    /// </summary>
    private string _Compare_skipRecordsThatPass;

    private string _Compare_percentDev;
    private string _Compare_skipProjInfo;
    private string _Compare_remarks;
    private string _Compare_commandLine;
    private string _Compare_skipDates;
    private string _Compare_autoOpen;

    private string _Compare_IsPlot;
    private string _Compare_PlotOutput;
    private string _Compare_MaxPlotDiff;
    private string _Compare_TotalPlotDiff;

    /// <summary>
    /// Written only by OpenScenario. NeedToSave and UpdateScenario read it to decide whether a save
    /// is due.
    /// </summary>
    private bool _HaveChanges = false;
    private bool _CanEdit = true;
    /// <summary>
    /// While true, the selection and text handlers return at once, so programmatic refills neither
    /// cascade nor mark the scenario as changed.
    /// </summary>
    private bool _isLoading;
    /// <summary>
    /// The last scenario read by ReadScenario. FillCases falls back to its StudyCase when
    /// _StudyCase is not in the rebuilt list.
    /// </summary>
    private Scenario theScenario = null;
    private StudyFileManager theObject;
    private ScenarioHost fenbeRex;
    /// <summary>
    /// Set in the constructor. Used by the report combo's KeyPress and Validating handlers and
    /// shown in the validation error message.
    /// </summary>
    private string InvalidOutputReportChars;
    /// <summary>
    /// Maps each type display name to the number parsed from a "name=number" entry in FillTypes.
    /// FillCases passes that number to ListStudyCases, or 0 when the type has no entry.
    /// </summary>
    private Dictionary<string, int> dictValues = new Dictionary<string, int>();


    private Button btnNew;
    private Button btnCopy;
    private Button btnDel;
    private Button btnRun;
    private GroupBox groupBox2;
    private Label label4;
    private Label label5;
    private Label label8;
    private Label label10;
    private Label label11;
    private ComboBox cmbSystem;
    private ComboBox cmbRevision;
    private ComboBox cmbConfig;
    private ComboBox cmbMode;
    private ComboBox cmbCase;
    private ComboBox cmbType;
    private ComboBox cmbReport;
    private ComboBox cmbPresentation;
    private GroupBox groupBox3;
    private TextBox edRemarks;
    private Button btnPrev;
    private Button btnHelp;
    private Button btnNext;
    private Button btnOK;
    private Button btnCancel;
    private ComboBox cmbAllList;
    private TextBox edID;
    private Label label1;
    private GroupBox groupBox1;
    private Button btnRename;
    private ErrorProvider errorInvalidOutputReport;
    private CheckBox checkBoxCompare;
    private GroupBox groupBox4;
    private Label label7;
    private TextBox comparisonFilePath;
    private Button buttonEdit;
    private Label comparisonLabel;
    private Button btnViewResult;
    private Button btnCompare;
    private GroupBox groupBox6;
    private TextBox textBoxOneIniSetting;
    private Button buttonEditIniSettings;
    private GroupBox groupBox7;
    private Button buttonEditWhatIfCommands;
    private TextBox textBoxWhatIfCommands;
    private CheckBox checkBoxGetRealTimeData;
    private ToolTip toolTip1;
    private System.ComponentModel.IContainer components;
    private Button btnStudyCase;
    private Button btnRevision;
    private GroupBox groupBox5;
    private RadioButton radioButtonProjectSpecificLibrary;
    private RadioButton radioButtonETAPDefaultLibrary;
    private TextBox textProjectSpecificLib;
    private TextBox textEtapDefLibrary;
    private Label label2;
    private TextBox edProject;
    private Button buttonSelect;
    private Button btnConfiguration;
    /// <summary>
    /// Maps display names to the mode names the host uses. PopulateCache creates it on first use
    /// and only adds or overwrites entries, so modes seen for earlier systems stay in it.
    /// </summary>
    private Dictionary<string, string> localCache = null;

    #endregion Fields 

    #region Constructors

    /// <summary>
    /// Started in Form2_Load with a 2000 ms interval. Each tick reruns EnableCompareBenchmarkUI so
    /// the comparison buttons follow files appearing on disk. It is stopped in the FormClosing
    /// handler.
    /// </summary>
    private System.Windows.Forms.Timer m_timer = new System.Windows.Forms.Timer();

    /// <summary>
    /// Only builds the controls: fenbeRex and theObject stay null and no data is loaded.
    /// </summary>
    public frmScenario()
    {
      InitializeComponent();
    }

    public frmScenario(ScenarioHost myParent, bool canEdit, string defaultScenario)
    {
      fenbeRex = myParent;
      _CanEdit = canEdit;
      InitializeComponent();
      btnNew.Enabled = _CanEdit;
      btnCopy.Enabled = _CanEdit;
      btnRename.Enabled = _CanEdit;
      btnDel.Enabled = _CanEdit;
      cmbSystem.Enabled = _CanEdit;
      cmbPresentation.Enabled = _CanEdit;
      cmbRevision.Enabled = _CanEdit;
      cmbConfig.Enabled = _CanEdit;
      cmbMode.Enabled = _CanEdit;
      cmbType.Enabled = _CanEdit;
      cmbCase.Enabled = _CanEdit;
      cmbReport.Enabled = _CanEdit;
      radioButtonETAPDefaultLibrary.Enabled = _CanEdit;
      radioButtonProjectSpecificLibrary.Enabled = _CanEdit;
      edRemarks.ReadOnly = !_CanEdit;
      checkBoxCompare.Enabled = _CanEdit;
      buttonEdit.Enabled = _CanEdit;
      btnOK.Enabled = _CanEdit;
      btnRevision.Enabled = _CanEdit;
      btnConfiguration.Enabled = _CanEdit;
      btnStudyCase.Enabled = _CanEdit;
      buttonEditIniSettings.Enabled = _CanEdit;
      buttonEditWhatIfCommands.Enabled = _CanEdit;
      btnRun.Enabled = _CanEdit;
      btnPrev.Enabled = _CanEdit;
      btnNext.Enabled = _CanEdit;
      cmbAllList.Enabled = _CanEdit;

      // Any of these characters makes the output report name invalid. The set includes path
      // separators, wildcards and quotes.
      InvalidOutputReportChars = "*+={}|\\][:\";<>?/,";

      ClearFormVars();

      // init objects
      theObject = new StudyFileManager(fenbeRex);

      // Legacy scenarios are removed before PopulateScenarios lists the IDs, so they never appear
      // in the list.
      theObject.RemoveLegacyScenarios(fenbeRex.GetProjectPath(), fenbeRex.GetProjectName());

      // Keeps cmbAllList_SelectedIndexChanged quiet while the list is filled. Below, the flag is
      // lowered only around the selection that is meant to load a scenario.
      _isLoading = true;

      // if starting up
      edID.Text = this.PopulateScenarios(0);
      // PopulateScenarios leaves the list unselected, so selecting the requested scenario changes
      // the index and the list handler loads it. A name that is not in the list is ignored, and
      // edID keeps the first ID.
      if (defaultScenario.Length > 0)
      {
        int nIndex = cmbAllList.FindStringExact(defaultScenario);
        if (nIndex >= 0)
        {
          edID.Text = defaultScenario;
          _isLoading = false;
          cmbAllList.SelectedIndex = nIndex;
          _isLoading = true;
        }
      }
      else if (edID.Text.Length > 0)
      {
        _isLoading = false;

        if (cmbAllList.Items.Count > 0)
          cmbAllList.SelectedIndex = 0;

        _isLoading = true;
        OpenScenario(false);
        FillScenarioList(edID.Text);
      }


      // LoadData runs while _isLoading is still true, so refilling the combo boxes cannot change
      // the fields. OpenScenario(false) then starts the dialog with no pending changes.
      LoadData();
      EnableCompareBenchmarkUI();
      _isLoading = false;
      OpenScenario(false);
    }

    #endregion Constructors 

    #region Properties

    /// <summary>
    /// True only when there are edits and the form may save them. A read-only form never asks to
    /// save.
    /// </summary>
    private bool NeedToSave
    {
      get { return _HaveChanges && _CanEdit; }
    }

    /// <summary>
    /// Despite the name it opens nothing. It only sets the unsaved-changes flag, and a true request
    /// is ignored when editing is off.
    /// </summary>
    private void OpenScenario(bool _Edit)
    {
      _HaveChanges = _Edit && _CanEdit;
    }
    #endregion Properties     




    #region Methods

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Layout, captions and positions come from the form's resources, and each control is wired
    /// here to its handler. Delete, Help and Cancel have CausesValidation off, so they still work
    /// while the report name fails validation.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmScenario));
      this.btnNew = new System.Windows.Forms.Button();
      this.btnCopy = new System.Windows.Forms.Button();
      this.btnDel = new System.Windows.Forms.Button();
      this.btnRun = new System.Windows.Forms.Button();
      this.groupBox2 = new System.Windows.Forms.GroupBox();
      this.btnConfiguration = new System.Windows.Forms.Button();
      this.btnRevision = new System.Windows.Forms.Button();
      this.btnStudyCase = new System.Windows.Forms.Button();
      this.checkBoxGetRealTimeData = new System.Windows.Forms.CheckBox();
      this.cmbPresentation = new System.Windows.Forms.ComboBox();
      this.cmbReport = new System.Windows.Forms.ComboBox();
      this.cmbType = new System.Windows.Forms.ComboBox();
      this.cmbCase = new System.Windows.Forms.ComboBox();
      this.cmbMode = new System.Windows.Forms.ComboBox();
      this.cmbConfig = new System.Windows.Forms.ComboBox();
      this.cmbRevision = new System.Windows.Forms.ComboBox();
      this.cmbSystem = new System.Windows.Forms.ComboBox();
      this.label11 = new System.Windows.Forms.Label();
      this.label10 = new System.Windows.Forms.Label();
      this.label8 = new System.Windows.Forms.Label();
      this.label5 = new System.Windows.Forms.Label();
      this.label4 = new System.Windows.Forms.Label();
      this.groupBox3 = new System.Windows.Forms.GroupBox();
      this.edRemarks = new System.Windows.Forms.TextBox();
      this.btnPrev = new System.Windows.Forms.Button();
      this.btnHelp = new System.Windows.Forms.Button();
      this.btnNext = new System.Windows.Forms.Button();
      this.btnOK = new System.Windows.Forms.Button();
      this.btnCancel = new System.Windows.Forms.Button();
      this.cmbAllList = new System.Windows.Forms.ComboBox();
      this.edID = new System.Windows.Forms.TextBox();
      this.label1 = new System.Windows.Forms.Label();
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.btnRename = new System.Windows.Forms.Button();
      this.errorInvalidOutputReport = new System.Windows.Forms.ErrorProvider(this.components);
      this.checkBoxCompare = new System.Windows.Forms.CheckBox();
      this.groupBox4 = new System.Windows.Forms.GroupBox();
      this.btnCompare = new System.Windows.Forms.Button();
      this.btnViewResult = new System.Windows.Forms.Button();
      this.comparisonLabel = new System.Windows.Forms.Label();
      this.label7 = new System.Windows.Forms.Label();
      this.buttonEdit = new System.Windows.Forms.Button();
      this.comparisonFilePath = new System.Windows.Forms.TextBox();
      this.groupBox6 = new System.Windows.Forms.GroupBox();
      this.buttonEditIniSettings = new System.Windows.Forms.Button();
      this.textBoxOneIniSetting = new System.Windows.Forms.TextBox();
      this.groupBox7 = new System.Windows.Forms.GroupBox();
      this.buttonSelect = new System.Windows.Forms.Button();
      this.buttonEditWhatIfCommands = new System.Windows.Forms.Button();
      this.textBoxWhatIfCommands = new System.Windows.Forms.TextBox();
      this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
      this.edProject = new System.Windows.Forms.TextBox();
      this.label2 = new System.Windows.Forms.Label();
      this.textEtapDefLibrary = new System.Windows.Forms.TextBox();
      this.textProjectSpecificLib = new System.Windows.Forms.TextBox();
      this.radioButtonETAPDefaultLibrary = new System.Windows.Forms.RadioButton();
      this.radioButtonProjectSpecificLibrary = new System.Windows.Forms.RadioButton();
      this.groupBox5 = new System.Windows.Forms.GroupBox();
      this.groupBox2.SuspendLayout();
      this.groupBox3.SuspendLayout();
      this.groupBox1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.errorInvalidOutputReport)).BeginInit();
      this.groupBox4.SuspendLayout();
      this.groupBox6.SuspendLayout();
      this.groupBox7.SuspendLayout();
      this.groupBox5.SuspendLayout();
      this.SuspendLayout();
      // 
      // btnNew
      // 
      resources.ApplyResources(this.btnNew, "btnNew");
      this.btnNew.Name = "btnNew";
      this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
      // 
      // btnCopy
      // 
      resources.ApplyResources(this.btnCopy, "btnCopy");
      this.btnCopy.Name = "btnCopy";
      this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
      // 
      // btnDel
      // 
      this.btnDel.CausesValidation = false;
      resources.ApplyResources(this.btnDel, "btnDel");
      this.btnDel.Name = "btnDel";
      this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
      // 
      // btnRun
      // 
      resources.ApplyResources(this.btnRun, "btnRun");
      this.btnRun.Name = "btnRun";
      this.btnRun.Click += new System.EventHandler(this.btnRun_Click);
      // 
      // groupBox2
      // 
      resources.ApplyResources(this.groupBox2, "groupBox2");
      this.groupBox2.Controls.Add(this.btnConfiguration);
      this.groupBox2.Controls.Add(this.btnRevision);
      this.groupBox2.Controls.Add(this.btnStudyCase);
      this.groupBox2.Controls.Add(this.checkBoxGetRealTimeData);
      this.groupBox2.Controls.Add(this.cmbPresentation);
      this.groupBox2.Controls.Add(this.cmbReport);
      this.groupBox2.Controls.Add(this.cmbType);
      this.groupBox2.Controls.Add(this.cmbCase);
      this.groupBox2.Controls.Add(this.cmbMode);
      this.groupBox2.Controls.Add(this.cmbConfig);
      this.groupBox2.Controls.Add(this.cmbRevision);
      this.groupBox2.Controls.Add(this.cmbSystem);
      this.groupBox2.Controls.Add(this.label11);
      this.groupBox2.Controls.Add(this.label10);
      this.groupBox2.Controls.Add(this.label8);
      this.groupBox2.Controls.Add(this.label5);
      this.groupBox2.Controls.Add(this.label4);
      this.groupBox2.Name = "groupBox2";
      this.groupBox2.TabStop = false;
      // 
      // btnConfiguration
      // 
      resources.ApplyResources(this.btnConfiguration, "btnConfiguration");
      this.btnConfiguration.Name = "btnConfiguration";
      this.toolTip1.SetToolTip(this.btnConfiguration, resources.GetString("btnConfiguration.ToolTip"));
      this.btnConfiguration.UseVisualStyleBackColor = true;
      this.btnConfiguration.Click += new System.EventHandler(this.btnConfiguration_Click);
      // 
      // btnRevision
      // 
      resources.ApplyResources(this.btnRevision, "btnRevision");
      this.btnRevision.Name = "btnRevision";
      this.toolTip1.SetToolTip(this.btnRevision, resources.GetString("btnRevision.ToolTip"));
      this.btnRevision.UseVisualStyleBackColor = true;
      this.btnRevision.Click += new System.EventHandler(this.btnRevision_Click);
      // 
      // btnStudyCase
      // 
      resources.ApplyResources(this.btnStudyCase, "btnStudyCase");
      this.btnStudyCase.Name = "btnStudyCase";
      this.toolTip1.SetToolTip(this.btnStudyCase, resources.GetString("btnStudyCase.ToolTip"));
      this.btnStudyCase.UseVisualStyleBackColor = true;
      this.btnStudyCase.Click += new System.EventHandler(this.btnStudyCase_Click);
      // 
      // checkBoxGetRealTimeData
      // 
      resources.ApplyResources(this.checkBoxGetRealTimeData, "checkBoxGetRealTimeData");
      this.checkBoxGetRealTimeData.Name = "checkBoxGetRealTimeData";
      this.checkBoxGetRealTimeData.CheckedChanged += new System.EventHandler(this.checkBoxGetRealTimeData_CheckedChanged);
      // 
      // cmbPresentation
      // 
      this.cmbPresentation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      resources.ApplyResources(this.cmbPresentation, "cmbPresentation");
      this.cmbPresentation.Name = "cmbPresentation";
      this.cmbPresentation.SelectedIndexChanged += new System.EventHandler(this.cmbPresentation_SelectedIndexChanged);
      // 
      // cmbReport
      // 
      resources.ApplyResources(this.cmbReport, "cmbReport");
      this.cmbReport.Name = "cmbReport";
      this.cmbReport.DoubleClick += new System.EventHandler(this.cmbReport_DoubleClick);
      this.cmbReport.SelectedIndexChanged += new System.EventHandler(this.cmbReport_SelectedIndexChanged);
      this.cmbReport.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbReport_KeyPress);
      this.cmbReport.Validating += new System.ComponentModel.CancelEventHandler(this.cmbReport_Validating);
      this.cmbReport.Validated += new System.EventHandler(this.cmbReport_Validated);
      // 
      // cmbType
      // 
      this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      resources.ApplyResources(this.cmbType, "cmbType");
      this.cmbType.Name = "cmbType";
      this.cmbType.SelectedIndexChanged += new System.EventHandler(this.cmbType_SelectedIndexChanged);
      // 
      // cmbCase
      // 
      this.cmbCase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      resources.ApplyResources(this.cmbCase, "cmbCase");
      this.cmbCase.Name = "cmbCase";
      this.cmbCase.SelectedIndexChanged += new System.EventHandler(this.cmbCase_SelectedIndexChanged);
      // 
      // cmbMode
      // 
      this.cmbMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      resources.ApplyResources(this.cmbMode, "cmbMode");
      this.cmbMode.Name = "cmbMode";
      this.cmbMode.SelectedIndexChanged += new System.EventHandler(this.cmbMode_SelectedIndexChanged);
      // 
      // cmbConfig
      // 
      this.cmbConfig.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      resources.ApplyResources(this.cmbConfig, "cmbConfig");
      this.cmbConfig.Name = "cmbConfig";
      this.cmbConfig.SelectedIndexChanged += new System.EventHandler(this.cmbConfig_SelectedIndexChanged);
      // 
      // cmbRevision
      // 
      this.cmbRevision.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      resources.ApplyResources(this.cmbRevision, "cmbRevision");
      this.cmbRevision.Name = "cmbRevision";
      this.cmbRevision.SelectedIndexChanged += new System.EventHandler(this.cmbRevision_SelectedIndexChanged);
      // 
      // cmbSystem
      // 
      this.cmbSystem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      resources.ApplyResources(this.cmbSystem, "cmbSystem");
      this.cmbSystem.Name = "cmbSystem";
      this.cmbSystem.SelectedIndexChanged += new System.EventHandler(this.cmbSystem_SelectedIndexChanged);
      // 
      // label11
      // 
      resources.ApplyResources(this.label11, "label11");
      this.label11.Name = "label11";
      // 
      // label10
      // 
      resources.ApplyResources(this.label10, "label10");
      this.label10.Name = "label10";
      // 
      // label8
      // 
      resources.ApplyResources(this.label8, "label8");
      this.label8.Name = "label8";
      // 
      // label5
      // 
      resources.ApplyResources(this.label5, "label5");
      this.label5.Name = "label5";
      // 
      // label4
      // 
      resources.ApplyResources(this.label4, "label4");
      this.label4.Name = "label4";
      // 
      // groupBox3
      // 
      resources.ApplyResources(this.groupBox3, "groupBox3");
      this.groupBox3.Controls.Add(this.edRemarks);
      this.groupBox3.Name = "groupBox3";
      this.groupBox3.TabStop = false;
      // 
      // edRemarks
      // 
      resources.ApplyResources(this.edRemarks, "edRemarks");
      this.edRemarks.Name = "edRemarks";
      this.edRemarks.TextChanged += new System.EventHandler(this.edRemarks_TextChanged);
      // 
      // btnPrev
      // 
      resources.ApplyResources(this.btnPrev, "btnPrev");
      this.btnPrev.Name = "btnPrev";
      this.btnPrev.Click += new System.EventHandler(this.btnPrev_Click);
      // 
      // btnHelp
      // 
      resources.ApplyResources(this.btnHelp, "btnHelp");
      this.btnHelp.CausesValidation = false;
      this.btnHelp.Name = "btnHelp";
      this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
      // 
      // btnNext
      // 
      resources.ApplyResources(this.btnNext, "btnNext");
      this.btnNext.Name = "btnNext";
      this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
      // 
      // btnOK
      // 
      resources.ApplyResources(this.btnOK, "btnOK");
      this.btnOK.Name = "btnOK";
      this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
      // 
      // btnCancel
      // 
      resources.ApplyResources(this.btnCancel, "btnCancel");
      this.btnCancel.CausesValidation = false;
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
      // 
      // cmbAllList
      // 
      resources.ApplyResources(this.cmbAllList, "cmbAllList");
      this.cmbAllList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbAllList.Name = "cmbAllList";
      this.cmbAllList.SelectedIndexChanged += new System.EventHandler(this.cmbAllList_SelectedIndexChanged);
      // 
      // edID
      // 
      resources.ApplyResources(this.edID, "edID");
      this.edID.Name = "edID";
      this.edID.ReadOnly = true;
      // 
      // label1
      // 
      resources.ApplyResources(this.label1, "label1");
      this.label1.Name = "label1";
      // 
      // groupBox1
      // 
      resources.ApplyResources(this.groupBox1, "groupBox1");
      this.groupBox1.Controls.Add(this.edID);
      this.groupBox1.Controls.Add(this.label1);
      this.groupBox1.Controls.Add(this.btnDel);
      this.groupBox1.Controls.Add(this.btnRename);
      this.groupBox1.Controls.Add(this.btnCopy);
      this.groupBox1.Controls.Add(this.btnNew);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.TabStop = false;
      // 
      // btnRename
      // 
      resources.ApplyResources(this.btnRename, "btnRename");
      this.btnRename.Name = "btnRename";
      this.btnRename.Click += new System.EventHandler(this.btnRename_Click);
      // 
      // errorInvalidOutputReport
      // 
      this.errorInvalidOutputReport.ContainerControl = this;
      resources.ApplyResources(this.errorInvalidOutputReport, "errorInvalidOutputReport");
      // 
      // checkBoxCompare
      // 
      resources.ApplyResources(this.checkBoxCompare, "checkBoxCompare");
      this.checkBoxCompare.Name = "checkBoxCompare";
      this.checkBoxCompare.Click += new System.EventHandler(this.checkBoxCompare_Click);
      // 
      // groupBox4
      // 
      resources.ApplyResources(this.groupBox4, "groupBox4");
      this.groupBox4.Controls.Add(this.btnCompare);
      this.groupBox4.Controls.Add(this.btnViewResult);
      this.groupBox4.Controls.Add(this.comparisonLabel);
      this.groupBox4.Controls.Add(this.label7);
      this.groupBox4.Controls.Add(this.buttonEdit);
      this.groupBox4.Controls.Add(this.comparisonFilePath);
      this.groupBox4.Controls.Add(this.checkBoxCompare);
      this.groupBox4.Name = "groupBox4";
      this.groupBox4.TabStop = false;
      // 
      // btnCompare
      // 
      resources.ApplyResources(this.btnCompare, "btnCompare");
      this.btnCompare.Name = "btnCompare";
      this.btnCompare.Click += new System.EventHandler(this.btnCompare_Click);
      // 
      // btnViewResult
      // 
      resources.ApplyResources(this.btnViewResult, "btnViewResult");
      this.btnViewResult.Name = "btnViewResult";
      this.btnViewResult.Click += new System.EventHandler(this.btnViewResult_Click);
      // 
      // comparisonLabel
      // 
      resources.ApplyResources(this.comparisonLabel, "comparisonLabel");
      this.comparisonLabel.AutoEllipsis = true;
      this.comparisonLabel.Name = "comparisonLabel";
      // 
      // label7
      // 
      resources.ApplyResources(this.label7, "label7");
      this.label7.Name = "label7";
      // 
      // buttonEdit
      // 
      resources.ApplyResources(this.buttonEdit, "buttonEdit");
      this.buttonEdit.Name = "buttonEdit";
      this.buttonEdit.Click += new System.EventHandler(this.buttonEdit_Click);
      // 
      // comparisonFilePath
      // 
      resources.ApplyResources(this.comparisonFilePath, "comparisonFilePath");
      this.comparisonFilePath.Name = "comparisonFilePath";
      this.comparisonFilePath.ReadOnly = true;
      this.comparisonFilePath.TextChanged += new System.EventHandler(this.comparisonFilePath_TextChanged);
      // 
      // groupBox6
      // 
      resources.ApplyResources(this.groupBox6, "groupBox6");
      this.groupBox6.Controls.Add(this.buttonEditIniSettings);
      this.groupBox6.Controls.Add(this.textBoxOneIniSetting);
      this.groupBox6.Name = "groupBox6";
      this.groupBox6.TabStop = false;
      // 
      // buttonEditIniSettings
      // 
      resources.ApplyResources(this.buttonEditIniSettings, "buttonEditIniSettings");
      this.buttonEditIniSettings.Name = "buttonEditIniSettings";
      this.buttonEditIniSettings.Click += new System.EventHandler(this.buttonEditIniSettings_Click);
      // 
      // textBoxOneIniSetting
      // 
      resources.ApplyResources(this.textBoxOneIniSetting, "textBoxOneIniSetting");
      this.textBoxOneIniSetting.Name = "textBoxOneIniSetting";
      this.textBoxOneIniSetting.ReadOnly = true;
      // 
      // groupBox7
      // 
      resources.ApplyResources(this.groupBox7, "groupBox7");
      this.groupBox7.Controls.Add(this.buttonSelect);
      this.groupBox7.Controls.Add(this.buttonEditWhatIfCommands);
      this.groupBox7.Controls.Add(this.textBoxWhatIfCommands);
      this.groupBox7.Name = "groupBox7";
      this.groupBox7.TabStop = false;
      // 
      // buttonSelect
      // 
      resources.ApplyResources(this.buttonSelect, "buttonSelect");
      this.buttonSelect.Name = "buttonSelect";
      this.buttonSelect.Click += new System.EventHandler(this.btnSelectWhatIfCommands_Click);
      // 
      // buttonEditWhatIfCommands
      // 
      resources.ApplyResources(this.buttonEditWhatIfCommands, "buttonEditWhatIfCommands");
      this.buttonEditWhatIfCommands.Name = "buttonEditWhatIfCommands";
      this.buttonEditWhatIfCommands.Click += new System.EventHandler(this.buttonEditWhatIfCommands_Click);
      // 
      // textBoxWhatIfCommands
      // 
      resources.ApplyResources(this.textBoxWhatIfCommands, "textBoxWhatIfCommands");
      this.textBoxWhatIfCommands.Name = "textBoxWhatIfCommands";
      this.textBoxWhatIfCommands.ReadOnly = true;
      // 
      // edProject
      // 
      resources.ApplyResources(this.edProject, "edProject");
      this.edProject.Name = "edProject";
      this.edProject.ReadOnly = true;
      // 
      // label2
      // 
      resources.ApplyResources(this.label2, "label2");
      this.label2.Name = "label2";
      // 
      // textEtapDefLibrary
      // 
      resources.ApplyResources(this.textEtapDefLibrary, "textEtapDefLibrary");
      this.textEtapDefLibrary.Name = "textEtapDefLibrary";
      this.textEtapDefLibrary.ReadOnly = true;
      // 
      // textProjectSpecificLib
      // 
      resources.ApplyResources(this.textProjectSpecificLib, "textProjectSpecificLib");
      this.textProjectSpecificLib.Name = "textProjectSpecificLib";
      this.textProjectSpecificLib.ReadOnly = true;
      this.textProjectSpecificLib.TextChanged += new System.EventHandler(this.textProjectSpecificLib_TextChanged);
      // 
      // radioButtonETAPDefaultLibrary
      // 
      resources.ApplyResources(this.radioButtonETAPDefaultLibrary, "radioButtonETAPDefaultLibrary");
      this.radioButtonETAPDefaultLibrary.Name = "radioButtonETAPDefaultLibrary";
      this.radioButtonETAPDefaultLibrary.TabStop = true;
      this.radioButtonETAPDefaultLibrary.CheckedChanged += new System.EventHandler(this.radioButtonETAPDefaultLibrary_CheckedChanged);
      // 
      // radioButtonProjectSpecificLibrary
      // 
      resources.ApplyResources(this.radioButtonProjectSpecificLibrary, "radioButtonProjectSpecificLibrary");
      this.radioButtonProjectSpecificLibrary.Name = "radioButtonProjectSpecificLibrary";
      this.radioButtonProjectSpecificLibrary.CheckedChanged += new System.EventHandler(this.radioButtonProjectSpecificLibrary_CheckedChanged);
      // 
      // groupBox5
      // 
      resources.ApplyResources(this.groupBox5, "groupBox5");
      this.groupBox5.Controls.Add(this.radioButtonProjectSpecificLibrary);
      this.groupBox5.Controls.Add(this.radioButtonETAPDefaultLibrary);
      this.groupBox5.Controls.Add(this.textProjectSpecificLib);
      this.groupBox5.Controls.Add(this.textEtapDefLibrary);
      this.groupBox5.Controls.Add(this.label2);
      this.groupBox5.Controls.Add(this.edProject);
      this.groupBox5.Name = "groupBox5";
      this.groupBox5.TabStop = false;
      // 
      // frmScenario
      // 
      resources.ApplyResources(this, "$this");
      this.Controls.Add(this.groupBox7);
      this.Controls.Add(this.groupBox6);
      this.Controls.Add(this.groupBox4);
      this.Controls.Add(this.cmbAllList);
      this.Controls.Add(this.btnCancel);
      this.Controls.Add(this.btnOK);
      this.Controls.Add(this.btnNext);
      this.Controls.Add(this.btnHelp);
      this.Controls.Add(this.btnPrev);
      this.Controls.Add(this.groupBox3);
      this.Controls.Add(this.groupBox2);
      this.Controls.Add(this.btnRun);
      this.Controls.Add(this.groupBox1);
      this.Controls.Add(this.groupBox5);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "frmScenario";
      this.ShowInTaskbar = false;
      this.Closed += new System.EventHandler(this.frmScenario_Closed);
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmScenario_Closing);
      this.Load += new System.EventHandler(this.Form2_Load);
      this.SizeChanged += new System.EventHandler(this.frmScenario_SizeChanged);
      this.groupBox2.ResumeLayout(false);
      this.groupBox3.ResumeLayout(false);
      this.groupBox3.PerformLayout();
      this.groupBox1.ResumeLayout(false);
      this.groupBox1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.errorInvalidOutputReport)).EndInit();
      this.groupBox4.ResumeLayout(false);
      this.groupBox4.PerformLayout();
      this.groupBox6.ResumeLayout(false);
      this.groupBox6.PerformLayout();
      this.groupBox7.ResumeLayout(false);
      this.groupBox7.PerformLayout();
      this.groupBox5.ResumeLayout(false);
      this.groupBox5.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    /// <summary>
    /// Calls the Validating handler directly, so a bad report name is refused even if the report
    /// combo never had focus. The handler also shows the error icon.
    /// </summary>
    private void btnRun_Click(object sender, EventArgs e)
    {
      System.ComponentModel.CancelEventArgs ev = new System.ComponentModel.CancelEventArgs();
      cmbReport_Validating(cmbReport, ev);
      if (ev.Cancel)
        return;

      // The host run is started only when the temporary save reports success. The form's window
      // handle is passed along with it.
      Scenario theData = GetScenarioData();
      string tmpName = TEMP_SCENARIO_NAME;

      if (theObject.SaveScenario(fenbeRex.GetProjectPath(), tmpName, edID.Text, theData))
        fenbeRex.RunScenarioFromFile(fenbeRex.GetProjectPath(), tmpName, edID.Text, false, this.Handle);
    }

    /// <summary>
    /// Closes without saving. The Closed handler then stops any study through the host.
    /// </summary>
    private void btnCancel_Click(object sender, EventArgs e)
    {
      this.Close();
    }

    /// <summary>
    /// Revision names arrive as one string separated by newlines or tabs. For example, "R2\nR1\n"
    /// splits to R2, R1 and an empty piece; they are sorted with EtapStringComparer and empty
    /// pieces are skipped. The loop always ends with i equal to the piece count, which is at least
    /// one, so index starts at 0. A stored _Revision missing from the host list is appended and
    /// selected. With nothing to show, index stays -1 and the final check clears the selection.
    /// </summary>
    private void FillRevisions()
    {
      int index = -1;
      cmbRevision.Items.Clear();
      string revisions = fenbeRex.ListRevisions();
      if (revisions.Length > 0)
      {
        string[] items = revisions.Split('\n', '\t');
        IComparer myComparer = new EtapStringComparer(fenbeRex);
        Array.Sort(items, myComparer);
        int i;
        for (i = 0; i < items.Length; i++)
          if (items[i] != null && items[i] != string.Empty)
            cmbRevision.Items.Add(items[i]);
        if (i > 0)
          index = 0;
        if (_Revision.Length > 0)
        {
          index = cmbRevision.Items.IndexOf(_Revision);
          if (index < 0)
            index = cmbRevision.Items.Add(_Revision);
        }
      }
      else if (_Revision.Length > 0)
        index = cmbRevision.Items.Add(_Revision);
      if (cmbRevision.Items.Count > index)
      {
        cmbRevision.SelectedIndex = index;
      }
    }

    /// <summary>
    /// Works like FillRevisions, except that when the host returns nothing, _Config is not added
    /// back. The list stays empty and the selection is cleared.
    /// </summary>
    private void FillConfigs(string system)
    {
      int index = -1;
      cmbConfig.Items.Clear();
      string configs = fenbeRex.ListConfigs(system);
      if (configs.Length > 0)
      {
        string[] items = configs.Split('\n', '\t');
        IComparer myComparer = new EtapStringComparer(fenbeRex);
        Array.Sort(items, myComparer);
        int i;
        for (i = 0; i < items.Length; i++)
          if (items[i] != null && items[i] != string.Empty)
            cmbConfig.Items.Add(items[i]);
        if (i > 0)
          index = 0;
        if (_Config.Length > 0)
        {
          index = cmbConfig.Items.IndexOf(_Config);
          if (index < 0)
            index = cmbConfig.Items.Add(_Config);
        }
      }
      if (cmbConfig.Items.Count > index)
      {
        cmbConfig.SelectedIndex = index;
      }
    }

    /// <summary>
    /// Same pattern as FillRevisions, including appending the stored _Presentation when the host
    /// lists no presentations.
    /// </summary>
    private void FillPresentations(string system)
    {
      int index = -1;
      cmbPresentation.Items.Clear();
      string presentations = fenbeRex.ListPresentations(system);
      if (presentations.Length > 0)
      {
        string[] items = presentations.Split('\n', '\t');

        IComparer myComparer = new EtapStringComparer(fenbeRex);
        Array.Sort(items, myComparer);

        int i;
        for (i = 0; i < items.Length; i++)
          if (items[i] != null && items[i] != string.Empty)
            cmbPresentation.Items.Add(items[i]);
        if (i > 0)
          index = 0;
        if (_Presentation.Length > 0)
        {
          index = cmbPresentation.Items.IndexOf(_Presentation);
          if (index < 0)
            index = cmbPresentation.Items.Add(_Presentation);
        }
      }
      else if (_Presentation.Length > 0)
        index = cmbPresentation.Items.Add(_Presentation);
      if (cmbPresentation.Items.Count > index)
        cmbPresentation.SelectedIndex = index;
    }

    /// <summary>
    /// The host returns mode names in its own form, and the combo box shows display names built by
    /// PopulateCache. For example, the host name "OCP" is cached under "Optimal Capacitor
    /// Placement", and the reverse lookup returns that display name for the list. Host names with
    /// no display name are skipped. When _Type equals a host name, _Mode becomes its display name,
    /// which is how a loaded scenario reselects its mode.
    /// </summary>
    private void FillModes(string system)
    {
      int index = -1;
      cmbMode.Items.Clear();
      string modes = fenbeRex.ListStudyModes(system);
      if (modes.Length > 0)
      {
        string[] items = modes.Split('\n', '\t');

        IComparer myComparer = new EtapStringComparer(fenbeRex);
        Array.Sort(items, myComparer);
        PopulateCache(items);
        int i;
        for (i = 0; i < items.Length; i++)
        {
          string mode = GetStringFromCache(items[i], null);
          if (items[i] != null && items[i] != string.Empty && !string.IsNullOrWhiteSpace(mode))
          {
            if (!string.IsNullOrWhiteSpace(_Type) && _Type == items[i])
            {
              _Mode = mode;
            }
            cmbMode.Items.Add(mode);
          }
        }
        if (i > 0)
          index = 0;
        if (_Mode.Length > 0)
        {
          index = cmbMode.Items.IndexOf(_Mode);
          if (index < 0)
            index = cmbMode.Items.Add(_Mode);
        }

        // SelectedIndex triggers cmbMode_SelectedIndexChanged, which does nothing here because
        // callers hold _isLoading true.
        if (cmbMode.Items.Count > index)
        {
          cmbMode.SelectedIndex = index;
          return;
        }
      }
      else
      {
        if (_Mode.Length > 0)
          index = cmbMode.Items.Add(_Mode);
        if (cmbMode.Items.Count > index)
        {
          cmbMode.SelectedIndex = index;
        }
      }

    }

    /// <summary>
    /// Special cases give fixed display names, and "ugs" maps to itself. Other names are
    /// lower-cased before ToTitleCase, because ToTitleCase leaves all-capital words unchanged. The
    /// result is then patched. For example, "ANSI SHORT CIRCUIT ANALYSIS" becomes "Ansi Short
    /// Circuit Analysis", then "Ansi Short-Circuit Analysis", then "Ansi Short-Circuit", and
    /// finally "ANSI Short-Circuit". Casing follows the current culture, and a later name producing
    /// the same display text overwrites the earlier entry.
    /// </summary>
    private void PopulateCache(string[] modes)
    {
      if (localCache == null)
      {
        localCache = new Dictionary<string, string>();
      }
      TextInfo myTI = CultureInfo.CurrentCulture.TextInfo;

      foreach (var mode in modes)
      {
        if (string.IsNullOrWhiteSpace(mode))
        {
          continue;
        }

        if (mode.ToLower() == "ugs")
        {
          localCache[mode] = mode;
          continue;
        }
        if (mode.ToLower() == "ocp")
        {
          localCache["Optimal Capacitor Placement"] = mode;
          continue;
        }
        if (mode.ToLower() == "opf")
        {
          localCache["Optimal Power Flow"] = mode;
          continue;
        }
        if (mode.ToLower() == "star mode")
        {
          localCache["Star - Protection & Coordination"] = mode;
          continue;
        }
        if (mode.ToLower() == "reliability")
        {
          localCache["Reliability Assessment"] = mode;
          continue;
        }
        if (mode.ToLower() == "switching sequence")
        {
          localCache["Switching Sequence Management"] = mode;
          continue;
        }
        var itemRaw = myTI.ToTitleCase(myTI.ToLower(mode));
        itemRaw = itemRaw.Replace(" Short Circuit", " Short-Circuit");
        itemRaw = itemRaw.Replace(" Analysis", "");
        itemRaw = itemRaw.Replace("Ansi ", "ANSI ");
        itemRaw = itemRaw.Replace("Iec ", "IEC ");
        itemRaw = itemRaw.Replace("Dc ", "DC ");
        itemRaw = itemRaw.Replace("Ac ", "AC ");
        itemRaw = itemRaw.Replace(" Csd", " CSD");
        localCache[itemRaw.Trim()] = mode;
      }
    }

    /// <summary>
    /// Looks up in one of two directions. With only key given, it returns the host name stored for
    /// a display name; a miss returns null, because TryGetValue resets the out value. With only val
    /// given, it scans for the first display name whose host name equals val, and a miss returns
    /// empty. Both blank or both given return empty. A lookup needs localCache to have been created
    /// by PopulateCache first.
    /// </summary>
    private string GetStringFromCache(string val, string key)
    {
      string result = string.Empty;
      if (string.IsNullOrWhiteSpace(val) && string.IsNullOrWhiteSpace(key))
      {
        return result;
      }

      if (string.IsNullOrWhiteSpace(val))
      {
        if (!string.IsNullOrWhiteSpace(key))
        {
          localCache.TryGetValue(key, out result);
        }
      }
      else if (string.IsNullOrWhiteSpace(key) && !string.IsNullOrWhiteSpace(val))
      {
        foreach (var item in localCache)
        {
          if (item.Value == val)
          {
            result = item.Key;
            break;
          }
        }
      }

      return result;
    }

    /// <summary>
    /// Needs a type selected, because it reads cmbType first, so FillTypes must run before it.
    /// </summary>
    private void FillCases(string system, string mode)
    {
      int typeValue = 0;
      string actionTool = cmbType.SelectedItem.ToString();
      if (dictValues.ContainsKey(actionTool))
        typeValue = dictValues[actionTool];

      // Only the two Star Auto tools allow selecting scenarios. For any other tool, a what-if text
      // containing a SELECT line is dropped, because only those tools use it.
      if (actionTool == FlowStarAutoAnsi || actionTool == FlowStarAutoIec)
        buttonSelect.Enabled = true;
      else
      {
        buttonSelect.Enabled = false;
        if (textBoxWhatIfCommands.Text.ToUpper().Contains("SELECT"))
          textBoxWhatIfCommands.Text = "";
      }

      int index = -1;
      cmbCase.Items.Clear();

      // The host expects its own mode name, so the display name is converted back through
      // localCache.
      string type = GetStringFromCache(null, mode);
      string cases = fenbeRex.ListStudyCases(system, type, typeValue);
      if (cases.Length > 0)
      {
        string[] items = cases.Split('\n', '\t');

        IComparer myComparer = new EtapStringComparer(fenbeRex);
        Array.Sort(items, myComparer);
        int i;
        for (i = 0; i < items.Length; i++)
          if (items[i] != null && items[i] != string.Empty)
            cmbCase.Items.Add(items[i]);
        if (i > 0)
          index = 0;
        // Chooses the study case to select, in this order: the remembered _StudyCase when it is
        // listed, then the last read scenario's case, then the first item. When the host lists no
        // cases, the selection is cleared and the study case button is disabled.
        if (_StudyCase.Length > 0 && cmbCase.Items.Contains(_StudyCase))
        {
          index = cmbCase.Items.IndexOf(_StudyCase);
        }
        else if (theScenario != null)
        {
          index = cmbCase.Items.IndexOf(theScenario.StudyCase);
          if (index == -1)
            index = 0;
        }
        if (cmbCase.Items.Count > index)
        {
          cmbCase.SelectedIndex = index;
        }
        btnStudyCase.Enabled = cmbCase.SelectedItem != null && _CanEdit;
        return;
      }
      cmbCase.SelectedIndex = -1;
      btnStudyCase.Enabled = false;
    }

    /// <summary>
    /// Type entries may read "name=number". For example, "Load Flow=3" shows "Load Flow" and stores
    /// 3 in dictValues. Convert.ToInt16 throws on text that is not a number or lies outside the
    /// Int16 range. A repeated name is skipped.
    /// </summary>
    private void FillTypes(string system, string mode)
    {
      cmbType.Items.Clear();
      string type = GetStringFromCache(null, mode);
      string _Types =
        fenbeRex.ListStudyTypes(system, type);
      if (_Types.Length > 0)
      {
        string[] items = _Types.Split('\n', '\t');
        IComparer myComparer = new EtapStringComparer(fenbeRex);
        Array.Sort(items, myComparer);
        // dictValues is cleared only when the host returns types, so with an empty result the
        // previous map stays.
        dictValues.Clear();
        for (int i = 0; i < items.Length; i++)
          if (items[i] != null && items[i] != string.Empty && cmbType.Items.IndexOf(items[i]) == -1)
          {
            var result = items[i].Split('=');
            if (result.Length > 1)
            {
              if (!dictValues.ContainsKey(result[0]))
              {
                dictValues.Add(result[0], Convert.ToInt16(result[1].ToString()));
                cmbType.Items.Add(result[0]);
              }
            }
            else
              cmbType.Items.Add(items[i]);
          }
      }

      // A remembered action tool is reselected, or appended when missing. Otherwise the first type
      // is taken, and nothing is selected when the list is empty.
      int typeIndex = 0;
      if (_ActionTool.Length > 0)
      {
        typeIndex = cmbType.Items.IndexOf(_ActionTool);
        if (typeIndex < 0)
          typeIndex = cmbType.Items.Add(_ActionTool);
      }

      if (cmbType.Items.Count > typeIndex)
      {
        cmbType.SelectedIndex = typeIndex;
      }
    }

    /// <summary>
    /// The report combo is editable, so _Output may be a name typed earlier that the host does not
    /// list. It is appended so it stays selected. AssembleProjectName then recomputes _NewFilePath
    /// for the chosen report.
    /// </summary>
    private void FillReports(string mode, string type)
    {
      string typeID = GetStringFromCache(null, mode);
      string _Reports = fenbeRex.ListOutputReports(typeID, type);
      int index = -1;
      if (_Reports.Length > 0)
      {
        string[] items = _Reports.Split('\n', '\t');

        IComparer myComparer = new EtapStringComparer(fenbeRex);
        Array.Sort(items, myComparer);
        int i;
        cmbReport.Items.Clear();
        for (i = 0; i < items.Length; i++)
          if (items[i] != null && items[i] != string.Empty)
          {
            cmbReport.Items.Add(items[i]);
            index = 0;
          }
        if (i > 0)
          index = 0;
        if (_Output.Length > 0)
        {
          index = cmbReport.Items.IndexOf(_Output);
          if (index == -1)
            index = cmbReport.Items.Add(_Output);
        }
        if (cmbReport.Items.Count > index)
        {
          cmbReport.SelectedIndex = index;
        }
      }
      else
      {
        cmbReport.Items.Clear();
        if (_Output.Length > 0)
          index = cmbReport.Items.Add(_Output);
        if (cmbReport.Items.Count > index)
        {
          cmbReport.SelectedIndex = index;
        }
      }

      AssembleProjectName();
    }

    /// <summary>
    /// Resets every remembered selection and the comparison options. It unchecks comparison, clears
    /// the benchmark path (which refreshes the comparison label) and clears the unsaved flag. Combo
    /// contents, remarks, INI and what-if text are left as they are.
    /// </summary>
    private void ClearFormVars()
    {
      _System = string.Empty;
      _Revision = string.Empty;
      _Config = string.Empty;
      _Presentation = string.Empty;
      _Type = string.Empty;
      _Mode = string.Empty;
      _StudyCase = string.Empty;
      _ActionTool = string.Empty;
      _Output = string.Empty;
      _Comments = string.Empty;

      checkBoxCompare.Checked = false;
      _NewFilePath = string.Empty;
      comparisonFilePath.Text = string.Empty;

      _InstructionFilePath = string.Empty;
      _Compare_deviationReportFile = string.Empty;
      _Compare_globalSummaryFile = string.Empty;
      _Compare_skipRecordsThatPass = string.Empty;

      _Compare_percentDev = string.Empty;
      _Compare_skipProjInfo = string.Empty;
      _Compare_remarks = string.Empty;
      _Compare_commandLine = string.Empty;
      _Compare_skipDates = string.Empty;
      _Compare_autoOpen = string.Empty;
      _Compare_IsPlot = string.Empty;
      _Compare_PlotOutput = string.Empty;
      _Compare_MaxPlotDiff = string.Empty;
      _Compare_TotalPlotDiff = string.Empty;

      OpenScenario(false);
    }


    /// <summary>
    /// Normalizes multi-line text to trimmed lines joined by "\n", with blank lines dropped. The
    /// added newlines at both ends let the regex also trim the first and last lines. For example,
    /// "a \r\n\r\n  b\r\n" becomes "\na \n\n  b\n\n", then "\na\nb\n", and Trim gives "a\nb".
    /// </summary>
    private string CleanString(string s)
    {
      s = "\n" + s.Replace(Environment.NewLine, "\n") + "\n";
      s = Regex.Replace(s, "\\s*\\n\\s*", "\n").Trim();

      return s;
    }

    /// <summary>
    /// Used for display in the multi-line text boxes: the text is cleaned first and then given
    /// Windows line breaks.
    /// </summary>
    private string UnCleanString(string s)
    {
      s = CleanString(s);
      s = s.Replace("\n", Environment.NewLine);

      return s;
    }

    /// <summary>
    /// The whole path is lower-cased before ".mdb" becomes ".sdf", so the returned check is on a
    /// lower-case path. An existing .sdf counts as already converted. Otherwise the host converts
    /// the file, and the method polls up to 5 times at 500 ms (at most 2.5 s, blocking the UI
    /// thread). It returns false if conversion fails or the file has not appeared by then.
    /// </summary>
    private bool _DBConvertedToSqlCe(string path)
    {
      string sSdfPath = path.ToLower();
      sSdfPath = sSdfPath.Replace(".mdb", ".sdf");
      if (File.Exists(sSdfPath))
      {
        return true;
      }

      if (fenbeRex.ConvertMdbToSdf(path))
      {
        bool found = false;
        int counter = 0;
        while (!found && counter < 5)
        {
          if (File.Exists(sSdfPath))
            found = true;
          else
          {
            counter++;
            Thread.Sleep(500);
          }
        }
        return found;
      }

      return false;
    }
    /// <summary>
    /// Before the fields are filled, any comparison database path that still names an .mdb file is
    /// converted to .sdf. A failed conversion only shows a message, and loading continues.
    /// </summary>
    private void LoadScenario(Scenario theData)
    {
      // The check is on the lower-cased path, so ".MDB" also matches. The replacement stored back
      // into the scenario is fully lower-case.
      string filetmp = theData.Compare_deviationReportFile.ToLower();
      if ((filetmp.Length > 0) && (filetmp.Contains(".mdb"))) // upgrade DB
      {
        if (this._DBConvertedToSqlCe(filetmp))
        {
          string tmpfile = filetmp.ToLower();
          tmpfile = tmpfile.Replace(".mdb", ".sdf");
          theData.Compare_deviationReportFile = tmpfile;
          OpenScenario(true);
        }
        else
        {
          MessageBox.Show("Unable to convert file " + filetmp);
        }
      }

      filetmp = fenbeRex.GetGlobalSummaryPath().ToLower();
      if ((filetmp.Length > 0) && (filetmp.Contains(".mdb"))) // upgrade DB
      {
        if (this._DBConvertedToSqlCe(filetmp))
        {
          OpenScenario(true);
        }
        else
        {
          MessageBox.Show("Unable to convert file " + filetmp);
        }
      }

      // The converted instruction database path is pushed back to the host, so later calls to
      // GetComparisonInstructionDbPath return the .sdf file.
      filetmp = fenbeRex.GetComparisonInstructionDbPath().ToLower();
      if ((filetmp.Length > 0) && (filetmp.Contains(".mdb"))) // upgrade DB
      {
        if (this._DBConvertedToSqlCe(filetmp))
        {
          string tmpfile = filetmp.ToLower();
          tmpfile = tmpfile.Replace(".mdb", ".sdf");
          fenbeRex.SetComparisonInstructionDbPath(tmpfile);
          OpenScenario(true);
        }
        else
        {
          MessageBox.Show("Unable to convert file " + filetmp);
        }
      }

      filetmp = theData.Compare_deviationReportFile;
      if ((filetmp.Length > 0) && (filetmp.Contains(".mdb"))) // upgrade DB
      {
        if (this._DBConvertedToSqlCe(filetmp))
        {
          string tmpfile = filetmp.ToLower();
          tmpfile = tmpfile.Replace(".mdb", ".sdf");
          theData.Compare_deviationReportFile = tmpfile;
          OpenScenario(true);
        }
        else
        {
          MessageBox.Show("Unable to convert file " + filetmp);
        }
      }



      // Fill using scenario data
      ClearFormVars();
      _System = theData.System;
      _Presentation = theData.Presentation;
      // This is a local variable, not the field. The _Mode field stays empty after ClearFormVars,
      // and FillModes finds the display name through _Type instead.
      string _Mode = theData.Mode;
      _Type = fenbeRex.GetModeFromStudyType(_Mode);
      _Config = theData.Config;
      _StudyCase = theData.StudyCase;
      _Revision = theData.Revision;
      _Output = theData.Output;
      // Scenarios store the host's actual type name, and the combo shows the display name.
      // GetScenarioData converts it back with GetActualTypeName.
      _ActionTool = fenbeRex.GetDisplayTypeName(theData.ActionTool);
      _Comments = theData.Comments;
      // Flags are stored as strings. GetScenarioData writes them back with Convert.ToString(bool).
      checkBoxCompare.Checked = StudyFileManager.ParseBool(theData.Compare);
      _NewFilePath = theData.NewFilePath;

      comparisonFilePath.Text = theData.Compare_benchmark;
      _InstructionFilePath = theData.InstructionFilePath;
      // Both radio buttons are set explicitly, because either one may be the checked one before
      // loading.
      bool defaultFlag = StudyFileManager.ParseBool(theData.UseETAPDefaultLibrary);
      radioButtonETAPDefaultLibrary.Checked = defaultFlag;
      radioButtonProjectSpecificLibrary.Checked = !defaultFlag;
      _Compare_deviationReportFile = theData.Compare_deviationReportFile;
      _Compare_globalSummaryFile = theData.Compare_globalSummaryFile;
      _Compare_skipRecordsThatPass = theData.Compare_skipRecordsThatPass;

      _Compare_percentDev = theData.Compare_percentDev;
      _Compare_skipProjInfo = theData.Compare_skipProjInfo;
      _Compare_remarks = theData.Compare_remarks;
      _Compare_commandLine = theData.Compare_commandLine;
      _Compare_skipDates = theData.Compare_skipDates;
      _Compare_autoOpen = theData.Compare_autoOpen;
      // The appended line break leaves the caret on a fresh line when the box is shown.
      textBoxOneIniSetting.Text = UnCleanString(theData.IniSettings) + "\r\n";
      // For the Star Auto tools, the stored commands hold library database IDs and are shown as
      // library item names. A line containing SELECT discards everything gathered before it. For
      // example, "x\nSELECT\nid1" shows as "SELECT" followed by the item name for id1. IDs with no
      // item name are dropped.
      if (_ActionTool == FlowStarAutoAnsi || _ActionTool == FlowStarAutoIec)
      {
        var allCmds = theData.WhatIfCommands.Split('\n');
        var selectStr = "";
        foreach (var cmdStr in allCmds)
        {
          if (cmdStr.ToUpper().Contains("SELECT"))

            selectStr = cmdStr + "\r\n";
          else
          {
            var cleanStr = fenbeRex.GetLibraryItemName(cmdStr);
            if (cleanStr.Length > 0)
              selectStr += cleanStr + "\r\n";
          }
        }
        textBoxWhatIfCommands.Text = UnCleanString(selectStr);
      }
      else
      {
        textBoxWhatIfCommands.Text = UnCleanString(theData.WhatIfCommands);
      }
      checkBoxGetRealTimeData.Checked = StudyFileManager.ParseBool(theData.GetOnlineData);

      _Compare_IsPlot = theData.Compare_IsPlot;
      _Compare_PlotOutput = theData.Compare_PlotOutput;
      _Compare_MaxPlotDiff = theData.Compare_MaxPlotDiff;
      _Compare_TotalPlotDiff = theData.Compare_TotalPlotDiff;

      // The revision button is disabled here whenever the host reports that configurations are
      // off.
      if (false == fenbeRex.IsConfigEnabled())
      {
        btnRevision.Enabled = false;
      }
    }


    /// <summary>
    /// Each combo's tooltip shows its current text. Handlers call this after changing a selection.
    /// </summary>
    private void SetToolTips()
    {
      toolTip1.SetToolTip(cmbSystem, cmbSystem.Text);
      toolTip1.SetToolTip(cmbPresentation, cmbPresentation.Text);
      toolTip1.SetToolTip(cmbRevision, cmbRevision.Text);
      toolTip1.SetToolTip(cmbConfig, cmbConfig.Text);
      toolTip1.SetToolTip(cmbMode, cmbMode.Text);
      toolTip1.SetToolTip(cmbType, cmbType.Text);
      toolTip1.SetToolTip(cmbCase, cmbCase.Text);
      toolTip1.SetToolTip(cmbReport, cmbReport.Text);
    }


    /// <summary>
    /// Raised on every close path, including OK and Cancel.
    /// </summary>
    private void frmScenario_Closed(object sender, EventArgs e)
    {
      fenbeRex.StopStudy(string.Empty);
    }

    /// <summary>
    /// Runs the same direct validation as Run. It saves only when UpdateScenario reports pending
    /// changes, and then closes in either case.
    /// </summary>
    private void btnOK_Click(object sender, EventArgs e)
    {
      System.ComponentModel.CancelEventArgs ev = new System.ComponentModel.CancelEventArgs();
      cmbReport_Validating(cmbReport, ev);
      if (ev.Cancel)
        return;

      if (this.UpdateScenario() == true)
      {
        SaveScenario(fenbeRex.GetProjectPath(), fenbeRex.GetProjectName(), edID.Text);
        OpenScenario(false);
      }
      this.Close();
    }

    /// <summary>
    /// A report name typed into the editable combo raises no SelectedIndexChanged, so the text is
    /// compared here. A difference marks the scenario changed. The return value is the overall
    /// unsaved state, not just the report change.
    /// </summary>
    private bool UpdateScenario()
    {
      bool _Updated = false;
      if (cmbReport.Text != _Output)
      {
        _Updated = true;
        _Output = cmbReport.Text;
        AssembleProjectName();
      }
      if (_Updated)
      {
        OpenScenario(true);
      }
      return _HaveChanges && _CanEdit;
    }

    /// <summary>
    /// Unlike the other lists, systems are not sorted, and the loop stops before the last split
    /// piece. For "A\nB\n" it adds A and B and leaves the trailing empty piece. FindStringExact
    /// matches the stored _System without regard to case.
    /// </summary>
    private void FillSystems()
    {
      int index = -1;
      cmbSystem.Items.Clear();
      string systems = fenbeRex.ListSystems();
      if (systems.Length > 0)
      {
        string[] items = systems.Split('\n', '\t');
        int i;
        for (i = 0; i < items.Length - 1; i++)
          if (items[i] != string.Empty)
            cmbSystem.Items.Add(items[i]);
        if (i > 0)
          index = 0;
        if (_System.Length > 0)
        {
          int nTmpIndex = cmbSystem.FindStringExact(_System);
          if (nTmpIndex == -1)
            index = cmbSystem.Items.Add(_System);
          else
            index = nTmpIndex;
        }
      }
      else if (_System.Length > 0)
        index = cmbSystem.Items.Add(_System);
      if (cmbSystem.Items.Count > index)
        cmbSystem.SelectedIndex = index;
    }



    /// <summary>
    /// A new system invalidates everything below it. ClearFormVars wipes the remembered values,
    /// including the comparison options, and the lists are rebuilt in dependency order with first
    /// items taken. Revisions do not depend on the system and are left alone.
    /// </summary>
    private void cmbSystem_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (_isLoading == true)
        return;

      _isLoading = true;
      ClearFormVars();

      if (cmbSystem.SelectedIndex != -1)
        _System = cmbSystem.SelectedItem.ToString();
      else
        _System = string.Empty;

      // The configuration button is turned off only when the fourth system entry is selected.
      if (cmbSystem.SelectedIndex == 3)
        btnConfiguration.Enabled = false;
      else
        btnConfiguration.Enabled = true;

      FillConfigs(cmbSystem.SelectedItem.ToString());
      FillPresentations(cmbSystem.SelectedItem.ToString());
      FillModes(cmbSystem.SelectedItem.ToString());

      FillTypes(cmbSystem.SelectedItem.ToString(),
        cmbMode.SelectedItem.ToString());

      FillCases(cmbSystem.SelectedItem.ToString(),
        cmbMode.SelectedItem.ToString());

      FillReports(cmbMode.SelectedItem.ToString(),
        cmbType.SelectedItem.ToString());



      this.SetToolTips();
      _isLoading = false;
    }



    /// <summary>
    /// Only the values below the mode are reset, so system, revision, config and presentation keep
    /// their selections. Types must be refilled before cases, because FillCases reads cmbType.
    /// FillReports comes last, because its path assembly reads the case.
    /// </summary>
    private void cmbMode_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (_isLoading != true)
      {
        OpenScenario(true);
        _Type = GetStringFromCache(null, cmbMode.SelectedItem.ToString());
        _StudyCase = string.Empty;
        _ActionTool = string.Empty;
        _Output = string.Empty;

        _isLoading = true;
        FillTypes(cmbSystem.SelectedItem.ToString(),
          cmbMode.SelectedItem.ToString());
        FillCases(cmbSystem.SelectedItem.ToString(),
          cmbMode.SelectedItem.ToString());
        FillReports(cmbMode.SelectedItem.ToString(), cmbType.SelectedItem.ToString());
        this.SetToolTips();
        _isLoading = false;
      }
    }

    /// <summary>
    /// Builds a new Scenario mostly from the controls' current text, and from the fields for the
    /// comparison options. Mode and ActionTool are both taken from the type combo's actual name.
    /// AssembleProjectName runs first so the copied _NewFilePath matches the current report.
    /// </summary>
    private Scenario GetScenarioData()
    {
      Scenario newScenario = new Scenario();
      newScenario.ID = edID.Text;
      newScenario.System = cmbSystem.Text;
      newScenario.Presentation = cmbPresentation.Text;
      newScenario.Mode = fenbeRex.GetActualTypeName(cmbType.Text);
      newScenario.Config = cmbConfig.Text;
      newScenario.StudyCase = cmbCase.Text;
      newScenario.Revision = cmbRevision.Text;
      newScenario.Output = cmbReport.Text;
      newScenario.ActionTool = fenbeRex.GetActualTypeName(cmbType.Text);
      newScenario.Comments = edRemarks.Text;

      newScenario.Compare = System.Convert.ToString(checkBoxCompare.Checked);
      AssembleProjectName();
      newScenario.NewFilePath = _NewFilePath;
      newScenario.Compare_benchmark = comparisonFilePath.Text;
      newScenario.InstructionFilePath = _InstructionFilePath;
      newScenario.UseETAPDefaultLibrary = System.Convert.ToString(radioButtonETAPDefaultLibrary.Checked);
      newScenario.Compare_deviationReportFile = _Compare_deviationReportFile;
      newScenario.Compare_globalSummaryFile = _Compare_globalSummaryFile;
      newScenario.Compare_skipRecordsThatPass = _Compare_skipRecordsThatPass;

      newScenario.Compare_percentDev = _Compare_percentDev;
      newScenario.Compare_skipProjInfo = _Compare_skipProjInfo;
      newScenario.Compare_remarks = _Compare_remarks;
      newScenario.Compare_commandLine = _Compare_commandLine;
      
      newScenario.Compare_skipDates = _Compare_skipDates;
      newScenario.Compare_autoOpen = _Compare_autoOpen;

      newScenario.IniSettings = CleanString(textBoxOneIniSetting.Text);

      // This reverses LoadScenario's translation: lines are split on CRLF and each name is turned
      // into a library database ID. A SELECT line again discards what came before it. CleanString
      // then drops empty lines.
      if (_ActionTool == FlowStarAutoAnsi || _ActionTool == FlowStarAutoIec)
      {
        var allCmds = textBoxWhatIfCommands.Text.Split(new string[] { "\r\n" }, StringSplitOptions.None);
        var selectStr = "";
        if (allCmds != null && allCmds.Length > 0)
        {
          foreach (var cmdStr in allCmds)
          {
            if (cmdStr.ToUpper().Contains("SELECT"))

              selectStr = cmdStr + "\r\n";
            else
              selectStr += fenbeRex.GetLibraryItemDbId(cmdStr) + "\r\n";
          }
        }
        newScenario.WhatIfCommands = CleanString(selectStr);
      }
      else
      {
        newScenario.WhatIfCommands = CleanString(textBoxWhatIfCommands.Text);
      }
      newScenario.GetOnlineData = System.Convert.ToString(checkBoxGetRealTimeData.Checked);

      newScenario.Compare_IsPlot = _Compare_IsPlot;
      newScenario.Compare_PlotOutput = _Compare_PlotOutput;
      newScenario.Compare_MaxPlotDiff = _Compare_MaxPlotDiff;
      newScenario.Compare_TotalPlotDiff = _Compare_TotalPlotDiff;



      return newScenario;
    }

    /// <summary>
    /// Despite the parameter names, callers pass the project path, the project name and the
    /// scenario ID, in that order.
    /// </summary>
    private void SaveScenario(string CliPath, string ProjectDirectory, string ScenarioID)
    {
      Scenario theData = GetScenarioData();
      theObject.UpdateScenario(CliPath, ProjectDirectory, ScenarioID, theData);
    }

    /// <summary>
    /// Lists the stored IDs sorted and skips empty pieces, without selecting any of them. It
    /// enables the buttons by count and returns the ID at nSelectIndex, or the first ID when the
    /// index is past the end. With no scenarios it returns empty. Next and Prev are only turned on
    /// here, for two or more items.
    /// </summary>
    private string PopulateScenarios(int nSelectIndex)
    {
      string scenarios = GetScenarios();
      string[] items = scenarios.Split('\n', '\t');
      IComparer myComparer = new EtapStringComparer(fenbeRex);
      Array.Sort(items, myComparer);

      cmbAllList.Items.Clear();
      foreach (string item in items)
      {
        if (item.Length != 0)
          cmbAllList.Items.Add(item);
      }

      // If no items, disable buttons
      if (cmbAllList.Items.Count == 0)
      {
        btnNext.Enabled = false;
        btnPrev.Enabled = false;
        btnCopy.Enabled = false;
        btnDel.Enabled = false;
        btnRename.Enabled = false;
        btnRun.Enabled = false;
        EnableCompareBenchmarkUI();
        return string.Empty;
      }


      // If more than one item, enable next/prev buttons.
      if (cmbAllList.Items.Count > 0)
      {
        if (cmbAllList.Items.Count > 1)
        {
          btnNext.Enabled = true;
          btnPrev.Enabled = true;
        }
        btnCopy.Enabled = _CanEdit;
        btnDel.Enabled = _CanEdit;
        btnRename.Enabled = _CanEdit;
        btnRun.Enabled = _CanEdit;
        EnableCompareBenchmarkUI();
      }
      if (nSelectIndex > cmbAllList.Items.Count - 1)
      {
        nSelectIndex = 0;
      }

      return cmbAllList.Items[nSelectIndex].ToString();
    }

    private string GetScenarios()
    {
      return theObject.GetScenarioIds(fenbeRex.GetProjectPath(), fenbeRex.GetProjectName());
    }


    /// <summary>
    /// Saves pending edits first, then tries Scenario1, Scenario2 and so on until a name is free.
    /// For example, with Scenario1 and Scenario3 stored, it returns Scenario2. Names are compared
    /// case-sensitively.
    /// </summary>
    public string GenerateNewName()
    {
      // Make sure any changes have been saved before doing
      // anything that may change the current scenario
      if (UpdateScenario() == true)
      {
        SaveScenario(fenbeRex.GetProjectPath(), fenbeRex.GetProjectName(), edID.Text);
        OpenScenario(false);
      }

      // Get the list of current scenarios
      string scenarios = GetScenarios();
      string[] items = scenarios.Split('\n', '\t');
      bool bFound = false;
      int nNum = 1;
      string _TestName = string.Empty;
      while (bFound == false)
      {
        _TestName = "Scenario" + nNum++;
        if (IsValidName(_TestName, items))
        {
          bFound = true;
        }
      }
      return _TestName;
    }

    /// <summary>
    /// The caller's _isLoading value is saved and restored, so a caller that is already loading
    /// stays loading. The fills run in dependency order, and each reselects from the remembered
    /// fields. A system must be selected after FillSystems, because later calls read
    /// cmbSystem.SelectedItem.
    /// </summary>
    private void LoadData()
    {
      bool isLoading = _isLoading;

      _isLoading = true;

      edProject.Text = fenbeRex.GetProjectPath() + "\\" + fenbeRex.GetProjectName();
      textEtapDefLibrary.Text = fenbeRex.GetEtapDefaultLibrary();
      textProjectSpecificLib.Text = fenbeRex.GetLibraryName();

      FillSystems();
      FillPresentations(cmbSystem.SelectedItem.ToString());
      FillRevisions();
      FillConfigs(cmbSystem.SelectedItem.ToString());
      FillModes(cmbSystem.SelectedItem.ToString());
      FillTypes(cmbSystem.SelectedItem.ToString(),
        cmbMode.SelectedItem.ToString());
      FillCases(cmbSystem.SelectedItem.ToString(),
        cmbMode.SelectedItem.ToString());
      FillReports(cmbMode.SelectedItem.ToString(),
        cmbType.SelectedItem.ToString());
      edRemarks.Text = _Comments;
      AssembleProjectName();

      _isLoading = isLoading;
    }
    /// <summary>
    /// The timer starts once the form is shown. Tooltips are set after the constructor's data load.
    /// </summary>
    private void Form2_Load(object sender, EventArgs e)
    {
      m_timer.Tick += new EventHandler(CheckForComparisonData);
      m_timer.Interval = 2000;
      m_timer.Start();

      SetToolTips();
    }

    /// <summary>
    /// Stopping the timer here keeps ticks from touching the controls after the form starts
    /// closing.
    /// </summary>
    private void frmScenario_Closing(object sender, FormClosingEventArgs e)
    {
      if (m_timer != null)
        m_timer.Stop();
    }


    /// <summary>
    /// Nothing is written to the store here. Selecting the new name in FillScenarioList can raise
    /// the list handler, but the host's default scenario loaded last replaces whatever that handler
    /// read into the fields.
    /// </summary>
    private void AddScenario()
    {
      PopulateScenarios(0);

      string name = GenerateNewName();
      edID.Text = name;
      FillScenarioList(name);
      Scenario theNewScenario = fenbeRex.GetDefaultScenario();

      LoadScenario(theNewScenario);
    }

    /// <summary>
    /// Refreshes the comparison controls, marks the scenario changed, and opens the comparison
    /// dialog when no benchmark file is set yet. The dialog opens only when the box is checked and
    /// editing is allowed.
    /// </summary>
    private void checkBoxCompare_Click(object sender, EventArgs e)
    {
      EnableCompareBenchmarkUI();
      OpenScenario(true);

      if (comparisonFilePath.Text == "")
      {
        LaunchCompareConfigurationDialog();
      }
    }

    /// <summary>
    /// Without an explicit deviation report file, the name comes from the report path. For example,
    /// "dir\Rep1.ext" gives "dir\Rep1_DBCompare.sdf". When both paths are empty, the result is
    /// empty.
    /// </summary>
    private string UseDbComparisonFile()
    {
      string comparisonFile = _Compare_deviationReportFile;

      if (comparisonFile == string.Empty && _NewFilePath != string.Empty)
      {
        comparisonFile = System.IO.Path.Combine(Path.GetDirectoryName(_NewFilePath), Path.GetFileNameWithoutExtension(_NewFilePath))
          + "_DBCompare.sdf";
      }
      return comparisonFile;
    }

    private void ValidateViewResultButton()
    {
      bool fromActiveOcx = false;
      if (checkBoxCompare.Checked)
      {
        string comparisonFile = UseDbComparisonFile();
        if (File.Exists(comparisonFile))
        {
          // View Result is enabled only while no comparison process is running, so the result is
          // not opened while it is still being written.
          fromActiveOcx = !ScenarioHost.IsProcessRunning("MDBCompare");
        }
      }

      btnViewResult.Enabled = fromActiveOcx;
    }

    /// <summary>
    /// Also runs every two seconds from the timer, so file existence checks follow the disk.
    /// Compare needs both the report file and the benchmark file to exist. With an empty scenario
    /// list, comparison is forced off.
    /// </summary>
    private void EnableCompareBenchmarkUI()
    {
      if (cmbAllList.Items.Count == 0)
      {
        this.checkBoxCompare.Checked = false;
        this.checkBoxCompare.Enabled = false;
      }
      else
        this.checkBoxCompare.Enabled = _CanEdit;

      if (checkBoxCompare.Checked)
      {
        buttonEdit.Enabled = _CanEdit;
        comparisonFilePath.Enabled = true;
        btnCompare.Enabled = File.Exists(_NewFilePath) && ValidateBenchmarkFile();
      }
      else
      {
        buttonEdit.Enabled = false;
        comparisonFilePath.Enabled = false;
        btnCompare.Enabled = false;
      }
      ShowComparisonData();
      ValidateViewResultButton();
    }

    private void buttonEdit_Click(object sender, EventArgs e)
    {
      LaunchCompareConfigurationDialog();
    }

    /// <summary>
    /// The summary and instruction paths shown in the dialog come from the host, not from the
    /// fields. After OK with changes, everything is copied back and the host's global summary path
    /// is updated too. The label is refreshed whether or not the dialog changed anything.
    /// </summary>
    private void LaunchCompareConfigurationDialog()
    {
      if (_CanEdit && checkBoxCompare.Checked)
      {
        AssembleProjectName();
        CompareDialog _Form = new CompareDialog(fenbeRex);
        _Form.ProgramDirectory = fenbeRex.GetProgramDirectory();
        // The dialog receives the host's mode name, not the display name.
        string _modeType = GetStringFromCache(null, cmbMode.SelectedItem.ToString());
        _Form.modeType = _modeType;
        _Form.SelectedReportFile = _NewFilePath;
        _Form.BenchmarkFilePath = comparisonFilePath.Text;
        _Form.DeviationReportFile = _Compare_deviationReportFile;
        _Form.SummaryFilePath = fenbeRex.GetGlobalSummaryPath();
        _Form.SkipRecordsThatPass = _Compare_skipRecordsThatPass;
        _Form.PercentDev = _Compare_percentDev;
        _Form.SkipProjectInfo = _Compare_skipProjInfo;
        _Form.InstructionFilePath = fenbeRex.GetComparisonInstructionDbPath();
        _Form.Remarks = _Compare_remarks;
        _Form.CommandLine = _Compare_commandLine;
        _Form.SkipDates = _Compare_skipDates;
        _Form.AutoOpen = _Compare_autoOpen;
        _Form.IsGeneratePlotCompare = _Compare_IsPlot;
        _Form.PlotCompareOutputFilePath = _Compare_PlotOutput;
        _Form.MaxPlotDifference = _Compare_MaxPlotDiff;
        _Form.TotalPlotDifference = _Compare_TotalPlotDiff;

        if (_Form.ShowDialog() == DialogResult.OK && _Form.DataChanged)
        {
          OpenScenario(true);

          comparisonFilePath.Text = _Form.BenchmarkFilePath;
          _Compare_deviationReportFile = _Form.DeviationReportFile;
          _Compare_globalSummaryFile = _Form.SummaryFilePath;
          fenbeRex.SetGlobalSummaryPath(_Compare_globalSummaryFile);
          _Compare_skipRecordsThatPass = _Form.SkipRecordsThatPass;
          _Compare_percentDev = _Form.PercentDev;
          _Compare_skipProjInfo = _Form.SkipProjectInfo;
          _InstructionFilePath = _Form.InstructionFilePath;
          _Compare_remarks = _Form.Remarks;
          _Compare_commandLine = _Form.CommandLine;
          _Compare_skipDates = _Form.SkipDates;
          _Compare_autoOpen = _Form.AutoOpen;

          _Compare_IsPlot = _Form.IsGeneratePlotCompare;
          _Compare_PlotOutput = _Form.PlotCompareOutputFilePath;
          _Compare_MaxPlotDiff = _Form.MaxPlotDifference;
          _Compare_TotalPlotDiff = _Form.TotalPlotDifference;
        }
        ShowComparisonData();
      }
    }

    /// <summary>
    /// Builds the report file path from the project folder, the report name and the host's
    /// extension for the system, type and case. For example, edProject "Proj\Plant" gives
    /// "Proj\Plant.dum", whose folder is "Proj", so report "Rep1" with extension "lf1" gives
    /// "Proj\Rep1.lf1". The path is empty when no case is selected or the report name is empty.
    /// System and type must be selected.
    /// </summary>
    private void AssembleProjectName()
    {
      string projectDirectory = string.Empty;
      if (cmbCase.SelectedItem != null)
      {
        string _ExtType = fenbeRex.ListOutputReportExtensions(cmbSystem.SelectedItem.ToString(),
          cmbType.SelectedItem.ToString(), cmbCase.SelectedItem.ToString());

        string powerProjectFileName = ((string)(this.edProject.Text)) + ".dum";

        if (powerProjectFileName != string.Empty && cmbReport.Text != string.Empty)
        {
          projectDirectory = System.IO.Path.Combine(Path.GetDirectoryName(powerProjectFileName), cmbReport.Text) + "." + _ExtType;
        }
      }

      if (_NewFilePath != projectDirectory)
        _NewFilePath = projectDirectory;
    }


    /// <summary>
    /// View Result stays off until a timer tick finds the comparison file and no comparison process
    /// running. The scenario is saved under the temporary name, and the comparison runs only when
    /// that save succeeds.
    /// </summary>
    private void btnCompare_Click(object sender, EventArgs e)
    {
      btnViewResult.Enabled = false;

      System.ComponentModel.CancelEventArgs ev = new System.ComponentModel.CancelEventArgs();
      cmbReport_Validating(cmbReport, ev);
      if (ev.Cancel)
        return;


      {
        Scenario theData = this.GetScenarioData();
        string tmpName = TEMP_SCENARIO_NAME;

        if (theObject.SaveScenario(fenbeRex.GetProjectPath(), tmpName, edID.Text, theData))
          fenbeRex.RunDbComparison(fenbeRex.GetProjectPath(), tmpName, edID.Text);
      }



    }

    /// <summary>
    /// Opens the same file that ValidateViewResultButton checked for.
    /// </summary>
    private void btnViewResult_Click(object sender, EventArgs e)
    {
      string filepath = UseDbComparisonFile();
      fenbeRex.OpenInSqlViewer(filepath);
    }

    /// <summary>
    /// This and the other guarded handlers below count only user changes as edits.
    /// </summary>
    private void textProjectSpecificLib_TextChanged(object sender, EventArgs e)
    {
      if (_isLoading == false)
      {
        OpenScenario(true);
      }
    }

    /// <summary>
    /// True only when a benchmark path is set and the file exists.
    /// </summary>
    private bool ValidateBenchmarkFile()
    {
      return false == string.IsNullOrEmpty(comparisonFilePath.Text)
              && File.Exists(comparisonFilePath.Text);
    }

    /// <summary>
    /// A checked comparison with no valid benchmark shows a warning. Otherwise the label stays
    /// visible but empty.
    /// </summary>
    private void ShowComparisonData()
    {
      if (checkBoxCompare.Checked == true)
      {
        if (ValidateBenchmarkFile() == false)
        {
          comparisonLabel.Text = "Comparison will not run without a valid comparison file";
        }
        else
          comparisonLabel.Text = string.Empty;
        comparisonLabel.Show();
      }
      else
      {
        comparisonLabel.Hide();
      }

    }

    private void radioButtonETAPDefaultLibrary_CheckedChanged(object sender, EventArgs e)
    {
      if (_isLoading == false)
      {
        OpenScenario(true);
      }
    }

    private void radioButtonProjectSpecificLibrary_CheckedChanged(object sender, EventArgs e)
    {
      if (_isLoading == false)
      {
        OpenScenario(true);
      }
    }

    /// <summary>
    /// Timer tick handler: it refreshes the comparison controls and does nothing else.
    /// </summary>
    private void CheckForComparisonData(object sender, EventArgs e)
    {
      EnableCompareBenchmarkUI();

    }

    /// <summary>
    /// The edited text is normalized before comparing, and the scenario is marked changed only when
    /// the normalized text differs from the box.
    /// </summary>
    private void buttonEditIniSettings_Click(object sender, EventArgs e)
    {
      var frm = new TextListDialog(false);
      frm.Manager = fenbeRex;
      frm.EnteredText = textBoxOneIniSetting.Text;
      var result1 = frm.ShowDialog(this);
      if (result1 == DialogResult.OK)
      {
        var newString11 = UnCleanString(frm.EnteredText);
        if (newString11 != textBoxOneIniSetting.Text)
        {
          textBoxOneIniSetting.Text = newString11;
          OpenScenario(true);
        }
      }
    }

    /// <summary>
    /// Same flow as the INI editor, with the dialog set to what-if mode.
    /// </summary>
    private void buttonEditWhatIfCommands_Click(object sender, EventArgs e)
    {
      var frm = new TextListDialog(true);
      frm.Manager = fenbeRex;
      frm.EnteredText = textBoxWhatIfCommands.Text;
      frm.DoingWhatIf = true;
      var result1 = frm.ShowDialog(this);
      if (result1 == DialogResult.OK)
      {
        var newString11 = UnCleanString(frm.EnteredText);
        if (newString11 != textBoxWhatIfCommands.Text)
        {
          textBoxWhatIfCommands.Text = newString11;
          OpenScenario(true);
        }
      }
    }

    private void checkBoxGetRealTimeData_CheckedChanged(object sender, EventArgs e)
    {
      if (_isLoading == false)
      {
        OpenScenario(true);
      }
    }

    /// <summary>
    /// Sends a fixed command to the host main window. SendMessage waits until that window has
    /// handled it.
    /// </summary>
    private void btnConfiguration_Click(object sender, EventArgs e)
    {
      IntPtr hwnd = fenbeRex.GetEtapMainWindow();
      // WM_COMMAND
      SendMessage(hwnd, 0x111, 1431, 0);
    }

    /// <summary>
    /// The host describes the case as XML with /DBProp/DBGID and /DBProp/DBIID. A missing node or
    /// unparsable text lands in the catch, which leaves both IDs at 0, and then nothing opens.
    /// After the case opens, the case list is refilled and _StudyCase is reselected if still
    /// listed.
    /// </summary>
    private void btnStudyCase_Click(object sender, EventArgs e)
    {
      if (cmbSystem.SelectedItem == null || cmbMode.SelectedItem == null || cmbCase.SelectedItem == null)
        return;
      string system = cmbSystem.SelectedItem.ToString();
      string mode = GetStringFromCache(null, cmbMode.SelectedItem.ToString());
      string type = mode;
      string studyCase = cmbCase.SelectedItem.ToString();
      string caseXml = fenbeRex.GetStudyCaseDb(system, type, studyCase);
      if (caseXml.Length > 0)
      {
        long DBGID = 0;
        long DBIID = 0;
        try
        {
          XmlDocument doc = new XmlDocument();
          // With no resolver, external resources referenced by the XML are not fetched.
          doc.XmlResolver = null;
          doc.Load(new StringReader(caseXml));
          DBGID = System.Convert.ToInt64(doc.SelectSingleNode("/DBProp/DBGID").InnerText);
          DBIID = System.Convert.ToInt64(doc.SelectSingleNode("/DBProp/DBIID").InnerText);
        }
        catch
        {
          DBGID = 0;
          DBIID = 0;
        }
        if (DBGID != 0 && DBIID != 0)
        {
          fenbeRex.OpenStudyCase(DBGID, DBIID);
          FillCases(cmbSystem.SelectedItem.ToString(),
            cmbMode.SelectedItem.ToString());
        }
      }
    }

    /// <summary>
    /// Sends the host main window a different fixed command than btnConfiguration does.
    /// </summary>
    private void btnRevision_Click(object sender, EventArgs e)
    {
      IntPtr hwnd = fenbeRex.GetEtapMainWindow();
      SendMessage(hwnd, 0x111, 9177, 0);
    }



    [DllImport("user32.dll", EntryPoint = "SendMessage")]
    public static extern int SendMessage(IntPtr hWnd,
                  uint Msg, uint wParam, uint lParam);

    /// <summary>
    /// Replaces the what-if text with a SELECT line followed by each name the host reports as
    /// selected. The dialog object is only used to reach the host and is never shown.
    /// </summary>
    private void btnSelectWhatIfCommands_Click(object sender, EventArgs e)
    {
      textBoxWhatIfCommands.Text = "SELECT\r\n";
      var frm = new TextListDialog(true);
      frm.Manager = fenbeRex;
      ArrayList selectedVars = frm.Manager.GetSelectedScenarios();
      foreach (string var in selectedVars)
        textBoxWhatIfCommands.Text += (var + "\r\n");
      OpenScenario(true);
    }
    #endregion Methods 


    #region Scenario list

    /// <summary>
    /// After the new scenario is loaded, it is marked changed so the next save writes it. Its ID is
    /// offered as the first report name and selected when no report is chosen.
    /// </summary>
    private void btnNew_Click(object sender, EventArgs e)
    {
      if (_isLoading != true)
      {
        // Make sure any changes have been saved before doing
        // anything that may change the current scenario
        if (UpdateScenario() == true)
        {
          SaveScenario(fenbeRex.GetProjectPath(), fenbeRex.GetProjectName(), edID.Text);
          OpenScenario(false);
        }
        AddScenario();
        LoadData();
        EnableCompareBenchmarkUI();
        OpenScenario(true);
        cmbReport.Items.Insert(0, edID.Text);
        if (cmbReport.SelectedIndex == -1)
          cmbReport.SelectedIndex = 0;
      }
    }

    private void cmbAllList_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Removing the selected item raises this with no selection under Mono.
      if (_isLoading != true && cmbAllList.SelectedItem != null)
      {
        // The previous scenario must be saved while edID still holds its ID, because SaveScenario
        // writes under edID. Changing edID first would save the old settings under the new name.
        if (edID.Text != string.Empty && NeedToSave)
        {
          SaveScenario(fenbeRex.GetProjectPath(), fenbeRex.GetProjectName(), edID.Text);
          OpenScenario(false);
        }
        edID.Text = cmbAllList.SelectedItem.ToString();
        if (edID.Text.Length != 0)
        {
          SelectScenario(cmbAllList.SelectedIndex);
          LoadData();
          EnableCompareBenchmarkUI();
        }
        OpenScenario(false);
        SetToolTips();
      }
    }

    private void SelectScenario(int index)
    {
      string name = cmbAllList.Items[index].ToString();
      ReadScenario(name);
    }

    /// <summary>
    /// If the store has no such scenario, the form keeps the cleared fields. When the host maps the
    /// benchmark path to a different file, the scenario is updated and written straight back with
    /// that path.
    /// </summary>
    private void ReadScenario(string name)
    {
      ClearFormVars();
      theScenario = theObject.LoadScenario(fenbeRex.GetProjectPath(), fenbeRex.GetProjectName(), name);
      if (theScenario != null)
      {
        LoadScenario(theScenario);
        string benchmark = fenbeRex.GetSqlVersionOfMdb(theScenario.Compare_benchmark);
        if (!benchmark.Equals(theScenario.Compare_benchmark))
        {
          theScenario.Compare_benchmark = benchmark;
          comparisonFilePath.Text = theScenario.Compare_benchmark;
          theObject.UpdateScenario(fenbeRex.GetProjectPath(), fenbeRex.GetProjectName(), theScenario.ID, theScenario);
        }
      }
    }

    /// <summary>
    /// Moves forward with wraparound: with 3 items at index 2, the index becomes 3, which is past
    /// the end, so it wraps to 0. Setting SelectedIndex lets the list handler load the scenario.
    /// With one item the index does not change and the handler is not raised.
    /// </summary>
    private void btnNext_Click(object sender, EventArgs e)
    {
      int nIndex = cmbAllList.SelectedIndex + 1;
      if (nIndex > cmbAllList.Items.Count - 1)
        nIndex = 0;
      if (cmbAllList.Items.Count != 0)
      {
        if (UpdateScenario() == true)
        {
          SaveScenario(fenbeRex.GetProjectPath(), fenbeRex.GetProjectName(), edID.Text);
          OpenScenario(false);
        }
        cmbAllList.SelectedIndex = nIndex;
        LoadData();
        EnableCompareBenchmarkUI();
        OpenScenario(false);
      }
    }

    /// <summary>
    /// Moves back with wraparound: index 0 goes to the last item, so with 3 items it becomes 2.
    /// </summary>
    private void btnPrev_Click(object sender, EventArgs e)
    {
      int nIndex = cmbAllList.SelectedIndex;
      if (nIndex == 0)
        nIndex = cmbAllList.Items.Count - 1;
      else
        nIndex--;
      if (cmbAllList.Items.Count != 0)
      {
        if (UpdateScenario() == true)
        {
          SaveScenario(fenbeRex.GetProjectPath(), fenbeRex.GetProjectName(), edID.Text);
          OpenScenario(false);
        }
        if (cmbAllList.Items.Count > 0)
          cmbAllList.SelectedIndex = nIndex;
        LoadData();
        EnableCompareBenchmarkUI();
      }
    }

    /// <summary>
    /// Adds the name if it is missing and not empty, then selects it, or the first item when it is
    /// not found. Selecting may raise the list handler unless the caller holds _isLoading. Button
    /// states follow the count. Here Run depends only on the count, while Copy, Delete and Rename
    /// also need _CanEdit.
    /// </summary>
    private void FillScenarioList(string name)
    {
      bool bFound = false;
      for (int i = 0; i < cmbAllList.Items.Count; i++)
      {
        if (cmbAllList.Items[i].ToString() == name)
          bFound = true;
      }
      if (!bFound && name != string.Empty)
        cmbAllList.Items.Add(name);

      int nSelectIndex = 0;
      for (int i = 0; i < cmbAllList.Items.Count; i++)
      {
        if (cmbAllList.Items[i].ToString() == name)
          nSelectIndex = i;
      }
      if (cmbAllList.Items.Count > 0)
        cmbAllList.SelectedIndex = nSelectIndex;

      switch (cmbAllList.Items.Count)
      {
        case 0:
          btnCopy.Enabled = false;
          btnDel.Enabled = false;
          btnRename.Enabled = false;
          btnRun.Enabled = false;
          btnPrev.Enabled = false;
          btnNext.Enabled = false;
          break;
        case 1:
          btnCopy.Enabled = _CanEdit;
          btnDel.Enabled = _CanEdit;
          btnRename.Enabled = _CanEdit;
          btnRun.Enabled = true;
          btnPrev.Enabled = false;
          btnNext.Enabled = false;
          break;
        default:
          btnCopy.Enabled = _CanEdit;
          btnDel.Enabled = _CanEdit;
          btnRename.Enabled = _CanEdit;
          btnRun.Enabled = true;
          btnPrev.Enabled = true;
          btnNext.Enabled = true;
          break;
      }
      EnableCompareBenchmarkUI();
    }

    /// <summary>
    /// Returns the ID shown in the form, which may not have been saved yet.
    /// </summary>
    public string CurrentScenarioName()
    {
      return edID.Text;
    }

    /// <summary>
    /// After a confirmed copy, pending edits are saved under the old ID, then the list is refreshed
    /// with handlers off. The new ID is added if the store does not list it yet. The fields still
    /// hold the source scenario, and marking the form changed makes the next save write them under
    /// the new ID.
    /// </summary>
    private void btnCopy_Click(object sender, EventArgs e)
    {
      if (_isLoading == true)
        return;

      frmCopy frm = new frmCopy(this, false);
      if (frm.ShowDialog() == DialogResult.OK)
      {
        // Make sure any changes have been saved before doing
        // anything that may change the current scenario
        if (UpdateScenario() == true)
        {
          SaveScenario(fenbeRex.GetProjectPath(), fenbeRex.GetProjectName(), edID.Text);
          OpenScenario(false);
        }

        _isLoading = true;
        PopulateScenarios(0);
        edID.Text = frm.Result();
        FillScenarioList(frm.Result());
        _isLoading = false;
        OpenScenario(true);
      }
      frm.Close();
    }

    /// <summary>
    /// Asks for confirmation, saves pending edits, then deletes. When other scenarios remain, the
    /// one after it is chosen before removal, wrapping to the start. For example, deleting C from
    /// A, B, C selects A. On success, macro references to the deleted ID are renamed to empty.
    /// Errors are reported under the rename title. A final save covers the scenario now shown.
    /// </summary>
    private void btnDel_Click(object sender, EventArgs e)
    {
      if (_isLoading == true)
        return;

      string _ScenarioID = edID.Text;
      string _Message = string.Format(ResourceStrings.GetResourceString("Delete_scenario"), _ScenarioID);
      if (DialogResult.Yes != MessageBox.Show(_Message, ResourceStrings.GetResourceString("Confirm_Scenario_Delete"), MessageBoxButtons.YesNo))
        return;
      // Make sure any changes have been saved before doing
      // anything that may change the current scenario
      if (UpdateScenario() == true)
      {
        SaveScenario(fenbeRex.GetProjectPath(), fenbeRex.GetProjectName(), edID.Text);
        OpenScenario(false);
      }

      string errorMsg = theObject.DeleteScenario
        (fenbeRex.GetProjectPath(), fenbeRex.GetProjectName(), _ScenarioID);

      if (string.IsNullOrEmpty(errorMsg))
      {
        // Removing the last item empties the list. FillScenarioList with an empty name then
        // disables the list buttons.
        if (cmbAllList.Items.Count == 1)
        {
          cmbAllList.Items.RemoveAt(0);
          FillScenarioList(string.Empty);
          edID.Text = string.Empty;
        }
        else
        {
          int nIndex = cmbAllList.SelectedIndex + 1;
          if (nIndex == cmbAllList.Items.Count)
            nIndex = 0;
          string _TestName = cmbAllList.Items[nIndex].ToString();

          cmbAllList.Items.RemoveAt(cmbAllList.SelectedIndex);
          FillScenarioList(_TestName);
          ReadScenario(_TestName);
          LoadData();
          EnableCompareBenchmarkUI();
          OpenScenario(false);
        }

        errorMsg = theObject.RenameMacroItem(fenbeRex.GetProjectPath(), fenbeRex.GetProjectName(),
          _ScenarioID, string.Empty);
      }

      if (!string.IsNullOrEmpty(errorMsg))
      {
        string message2 = string.Format(ResourceStrings.GetResourceString("LordelinSc_Failed_to_delete_scenario_0_1"),
                                               _ScenarioID, errorMsg);
        MessageBox.Show(message2, ResourceStrings.GetResourceString("Rename_Scenario"),
                                          MessageBoxButtons.OK, MessageBoxIcon.Error);
        return;
      }


      if (UpdateScenario() == true)
      {
        SaveScenario(fenbeRex.GetProjectPath(), fenbeRex.GetProjectName(), edID.Text);
        OpenScenario(false);
      }

    }


    private void btnHelp_Click(object sender, EventArgs e)
    {
      // The help topic is the host's context ID plus one.
      int nContext = ScenarioHost.GetHelpContextId() + 1;
      fenbeRex.ShowWinHelp(nContext);
    }

    /// <summary>
    /// Only an empty presentation resets the values below it and refills them. Choosing another
    /// presentation keeps the current modes, types, cases and reports.
    /// </summary>
    private void cmbPresentation_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (_isLoading != true)
      {
        OpenScenario(true);
        if (cmbPresentation.SelectedIndex != -1)
          _Presentation = cmbPresentation.SelectedItem.ToString();
        else
          _Presentation = string.Empty;

        if (_Presentation == string.Empty)
        {
          _Type = string.Empty;
          _Mode = string.Empty;
          _StudyCase = string.Empty;
          _ActionTool = string.Empty;
          _Output = string.Empty;
          _Comments = string.Empty;
          _isLoading = true;
          FillModes(cmbSystem.SelectedItem.ToString());
          FillTypes(cmbSystem.SelectedItem.ToString(),
            cmbMode.SelectedItem.ToString());
          FillCases(cmbSystem.SelectedItem.ToString(),
            cmbMode.SelectedItem.ToString());
          FillReports(cmbMode.SelectedItem.ToString(),
            cmbType.SelectedItem.ToString());
          _isLoading = false;
        }
        SetToolTips();
      }
    }

    private void cmbRevision_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (_isLoading != true)
      {
        OpenScenario(true);
        if (cmbRevision.SelectedIndex != -1)
          _Revision = cmbRevision.SelectedItem.ToString();
        else
          _Revision = string.Empty;
        SetToolTips();
      }
    }

    private void cmbConfig_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (_isLoading != true)
      {
        OpenScenario(true);
        if (cmbConfig.SelectedIndex != -1)
          _Config = cmbConfig.SelectedItem.ToString();
        else
          _Config = string.Empty;
        SetToolTips();
      }
    }

    /// <summary>
    /// Both checks are needed: after a list rebuild the item can be null even while an index is
    /// set.
    /// </summary>
    private void cmbCase_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (_isLoading != true)
      {
        OpenScenario(true);
        if (cmbCase.SelectedIndex != -1 && cmbCase.SelectedItem != null)
          _StudyCase = cmbCase.SelectedItem.ToString();
        else
          _StudyCase = string.Empty;
        SetToolTips();
      }
    }

    /// <summary>
    /// A new type changes both the report list and the case list. FillCases also updates the Select
    /// button for the new tool.
    /// </summary>
    private void cmbType_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (_isLoading != true)
      {
        OpenScenario(true);
        if (cmbType.SelectedIndex != -1)
          _ActionTool = cmbType.SelectedItem.ToString();
        else
          _ActionTool = string.Empty;
        FillReports(cmbMode.SelectedItem.ToString(),
          cmbType.SelectedItem.ToString());
        SetToolTips();
        FillCases(cmbSystem.SelectedItem.ToString(),
          cmbMode.SelectedItem.ToString());
      }
    }

    /// <summary>
    /// Choosing a listed report records it and recomputes the report file path.
    /// </summary>
    private void cmbReport_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (_isLoading != true)
      {
        OpenScenario(true);
        if (cmbReport.SelectedIndex != -1)
          _Output = cmbReport.SelectedItem.ToString();
        else
          _Output = string.Empty;
        SetToolTips();
        AssembleProjectName();
      }
    }


    /// <summary>
    /// Copies the remarks into _Comments, which LoadData writes back into the box.
    /// </summary>
    private void edRemarks_TextChanged(object sender, EventArgs e)
    {
      if (_isLoading != true)
      {
        OpenScenario(true);
        if (edRemarks.Text != string.Empty)
          _Comments = edRemarks.Text;
        else
          _Comments = string.Empty;
      }
    }

    /// <summary>
    /// The box is read-only, so only code changes its text. The label refreshes each time.
    /// </summary>
    private void comparisonFilePath_TextChanged(object sender, EventArgs e)
    {
      ShowComparisonData();
    }

    private void frmScenario_SizeChanged(object sender, EventArgs e)
    {
    }


    /// <summary>
    /// Needs a confirmed, non-empty new name. The macro rename runs only after the scenario rename
    /// succeeds. On success the list is reloaded with handlers off and the renamed scenario is
    /// marked changed, so the next save writes the current fields under the new ID.
    /// </summary>
    private void btnRename_Click(object sender, EventArgs e)
    {
      if (_isLoading == true)
        return;

      frmCopy frm = new frmCopy(this, true);
      if (frm.ShowDialog() == DialogResult.OK &&
             frm.Result().Length > 0)
      {
        // Make sure any changes have been saved before doing
        // anything that may change the current scenario
        if (UpdateScenario() == true)
        {
          SaveScenario(fenbeRex.GetProjectPath(), fenbeRex.GetProjectName(), edID.Text);
          OpenScenario(false);
        }

        string errorMessage = theObject.RenameScenario(
               fenbeRex.GetProjectPath(), fenbeRex.GetProjectName(), edID.Text, frm.Result());

        if (string.IsNullOrEmpty(errorMessage))
        {
          errorMessage = theObject.RenameMacroItem(
                  fenbeRex.GetProjectPath(), fenbeRex.GetProjectName(), edID.Text, frm.Result());
        }

        if (!string.IsNullOrEmpty(errorMessage))
        {
          string message2 = string.Format(ResourceStrings.GetResourceString("LordelinSc_Failed_to_rename_Scenario_0_to_1_2"),
                                               edID.Text, frm.Result(), errorMessage);
          MessageBox.Show(message2, ResourceStrings.GetResourceString("Rename_Scenario"), 
                                          MessageBoxButtons.OK, MessageBoxIcon.Error);

        }
        else
        {
          _isLoading = true;
          edID.Text = frm.Result();
          PopulateScenarios(0);
          FillScenarioList(frm.Result());
          _isLoading = false;
          OpenScenario(true);
        }
      }
      frm.Close();
    }

    /// <summary>
    /// Only blocks typed characters. Pasted or code-set text is caught by cmbReport_Validating.
    /// </summary>
    private void cmbReport_KeyPress(object sender, KeyPressEventArgs e)
    {
      if (InvalidOutputReportChars.IndexOf(e.KeyChar) != -1)
        e.Handled = true;
    }

    /// <summary>
    /// Cancelling keeps focus on the combo and shows the error icon. Run, OK and Compare call this
    /// directly and stop when it cancels.
    /// </summary>
    private void cmbReport_Validating(object sender, CancelEventArgs e)
    {
      string s = cmbReport.Text;
      if (s.IndexOfAny(InvalidOutputReportChars.ToCharArray()) != -1)
      {
        errorInvalidOutputReport.SetError(cmbReport,
            string.Format(ResourceStrings.GetResourceString("LordelinSc_The_Output_Report_cannot_contain_any_of_the_follow"),
            InvalidOutputReportChars));
        e.Cancel = true;
      }
    }

    /// <summary>
    /// Runs only after validation passes, and clears the icon left by a failed attempt.
    /// </summary>
    private void cmbReport_Validated(object sender, EventArgs e)
    {
      errorInvalidOutputReport.SetError(cmbReport, string.Empty);
    }
    #endregion

    /// <summary>
    /// Double-clicking selects the whole report name so it can be retyped.
    /// </summary>
    private void cmbReport_DoubleClick(object sender, EventArgs e)
    {
      if (false == _isLoading)
        cmbReport.SelectAll();
    }

    /// <summary>
    /// True when sTest matches none of the names. Matching is exact and case-sensitive, and empty
    /// entries from the split never equal a generated name.
    /// </summary>
    private bool IsValidName(string sTest, string[] sCheckArray)
    {
      bool bFound = true;

      foreach (string s in sCheckArray)
      {
        if (s == sTest)
          bFound = false;
      }
      return bFound;
    }

    /// <summary>
    /// Checks the name against the IDs currently in the list, not the store. The match is exact and
    /// case-sensitive.
    /// </summary>
    public bool IsNewNameGood(string newname)
    {
      bool bGood = true;
      for (int i = 0; i < cmbAllList.Items.Count; i++)
      {
        if (newname == cmbAllList.Items[i].ToString())
          bGood = false;
      }
      return bGood;
    }

  }
}

/*
 * Hosts a Windows Forms dialog that either picks an Excel workbook and an import or export
 * direction, or, when opened with file selection turned off, loads that workbook's per-worksheet
 * exchange settings into an Infragistics grid for editing. In picker mode only the file and option
 * controls are shown, and the caller reads ExcelFile, ExportFromETAP and UseDatasheetFormat after
 * an OK result. In grid mode, DataFile_Load calls readExcelFileParams, which builds an
 * ExcelMachine and binds its Worksheets table to the grid. Range edits are checked in
 * BeforeCellUpdate, which fills m_captionDims and m_dataDims; AfterCellUpdate then copies those
 * numbers into hidden columns and raises m_wsParamsDirty. OK or the Element Types button cell
 * hands the edited DataSet back to the ExcelMachine and clears that flag.
 */
namespace TorraLix
{
    using System;

    public class DataFile : System.Windows.Forms.Form
    {
        private System.Windows.Forms.GroupBox gbDataFile;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.TextBox txtDataFile;
        private System.Windows.Forms.GroupBox gbImportOrExport;
        private System.Windows.Forms.RadioButton rbImport;
        private System.Windows.Forms.RadioButton rbExport;
        private System.Windows.Forms.RadioButton rbExportExisting;
        private System.Windows.Forms.RadioButton rbExportNew;
        private System.Windows.Forms.GroupBox gbExportTo;
        /// <summary>
        /// Grid bound to the Worksheets table, one row per worksheet; the unbound "Element Types"
        /// button column is added in ugWorksheets_InitializeLayout.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraGrid ugWorksheets;
        private System.Windows.Forms.GroupBox gbGlobalorInd;
        private System.Windows.Forms.RadioButton rbGlobal;
        private System.Windows.Forms.RadioButton rbIndividual;
        private System.Windows.Forms.GroupBox gbCaptionRows;
        private System.Windows.Forms.Label lblCaptionStRow;
        private System.Windows.Forms.NumericUpDown nudCaptionStartRow;
        private System.Windows.Forms.NumericUpDown nudCaptionEndRow;
        private System.Windows.Forms.Label lblCaptionEndRow;
        private System.Windows.Forms.GroupBox gbDataRows;
        private System.Windows.Forms.NumericUpDown nudDataStartRow;
        private System.Windows.Forms.Label lblDataStartRow;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnApplyAll;
        private System.Windows.Forms.Label lblApplyAll;

        private System.ComponentModel.IContainer components;
        private System.Resources.ResourceManager m_RM;
        /// <summary>
        /// Stays null in picker mode until Reset is pressed; readExcelFileParams or btnReset_Click
        /// replaces it with a new ExcelMachine for the current file name.
        /// </summary>
        private ExcelMachine m_XLMac;
        /// <summary>
        /// Filled by ExcelMachine.ReadData; the grid edits its Worksheets table in place, and
        /// ElementTypeLogic gets the same DataSet by ref.
        /// </summary>
        private System.Data.DataSet m_dsXchgParams;
        private TELTERIX.NortaNo m_GU;
        /// <summary>
        /// Set by AfterCellUpdate when a caption or data range cell changes, and passed to
        /// UpdateAllWSIntDataRows or UpdateWSIntDataRow, each of which resets it to false.
        /// </summary>
        private bool m_wsParamsDirty;
        private string m_AppName;

        /// <summary>
        /// False means the file is fixed by the caller, so the form opens in grid mode, and OK runs
        /// OKProcess instead of only checking the file name.
        /// </summary>
        private bool m_AllowFileSelection;

        /// <summary>
        /// Value and unit parts of the last accepted Voltage entry, stored by BeforeCellUpdate and
        /// written to the hidden VoltageVal and VoltageUnit cells by AfterCellUpdate, which then
        /// clears them.
        /// </summary>
        private string m_VoltageValue;
        private string m_VoltageUnit;
        private System.Windows.Forms.Button btnReset;

        /// <summary>
        /// Parsed caption and data ranges from the last range edit; BeforeCellUpdate fills both
        /// before validating, and AfterCellUpdate reads them afterwards, so the two handlers must
        /// run in that order for each edit.
        /// </summary>
        private RangeDimensions m_captionDims;
        private RangeDimensions m_dataDims;
        private System.Windows.Forms.GroupBox gbFormat;
        private System.Windows.Forms.RadioButton rbDatasheet;
        private System.Windows.Forms.Panel pnlDataXParams;
        private System.Windows.Forms.Label lblDataExParams;
        private System.Windows.Forms.Button btnView;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.RadioButton rbTabular;
        /// <summary>
        /// -1 until the ImportExcelOpen setter is given 0 or 1; other values are stored but change
        /// no controls.
        /// </summary>
        private int m_ImportExcelOpen;

        /// <summary>
        /// Picker-mode constructor with an empty file name; voltage scratch fields start empty so
        /// AfterCellUpdate's emptiness test holds.
        /// </summary>
        public DataFile(System.Resources.ResourceManager RM, TELTERIX.NortaNo GU)
        {
            InitCommonParams(RM, GU);
            m_AllowFileSelection = true;
            txtDataFile.Text = string.Empty;
            m_VoltageValue = m_VoltageUnit = string.Empty;
            m_ImportExcelOpen = -1;
        }

        /// <summary>
        /// Export is applied after InitCommonParams has set rbExport to false, so passing true
        /// raises rbExport_CheckedChanged and switches the dialog to export with a new workbook
        /// selected.
        /// </summary>
        public DataFile(System.Resources.ResourceManager RM, TELTERIX.NortaNo GU, bool AllowFileSelection, string DataFile, bool Export)
        {
            InitCommonParams(RM, GU);
            m_AllowFileSelection = AllowFileSelection;
            txtDataFile.Text = DataFile;
            rbExport.Checked = Export;
            m_ImportExcelOpen = -1;
        }

        /// <summary>
        /// InitializeComponent must run first because every later line touches controls it creates.
        /// </summary>
        private void InitCommonParams(System.Resources.ResourceManager RM, TELTERIX.NortaNo GU)
        {
            InitializeComponent();
            m_RM = RM;
            // Checking rbImport unchecks its sibling rbExport, which fires rbExport_CheckedChanged
            // and forces rbExportNew on; rbExportExisting is therefore set on the next line so the
            // existing-workbook choice wins over that handler.
            rbImport.Checked = true;
            rbExportExisting.Checked = true;
            rbExport.Checked = false;
            m_XLMac = null;
            m_GU = GU;
            // Application name used as the caption of every message box and for the file-in-use
            // check.
            m_AppName = TELTERIX.NortaNo.GetRes(m_RM, "AppName");
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose, not from the finalizer
            // path.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataFile));
			this.gbDataFile = new System.Windows.Forms.GroupBox();
			this.btnBrowse = new System.Windows.Forms.Button();
			this.txtDataFile = new System.Windows.Forms.TextBox();
			this.gbImportOrExport = new System.Windows.Forms.GroupBox();
			this.rbExport = new System.Windows.Forms.RadioButton();
			this.rbImport = new System.Windows.Forms.RadioButton();
			this.gbExportTo = new System.Windows.Forms.GroupBox();
			this.rbExportExisting = new System.Windows.Forms.RadioButton();
			this.rbExportNew = new System.Windows.Forms.RadioButton();
			this.ugWorksheets = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.gbGlobalorInd = new System.Windows.Forms.GroupBox();
			this.gbDataRows = new System.Windows.Forms.GroupBox();
			this.nudDataStartRow = new System.Windows.Forms.NumericUpDown();
			this.lblDataStartRow = new System.Windows.Forms.Label();
			this.gbCaptionRows = new System.Windows.Forms.GroupBox();
			this.nudCaptionEndRow = new System.Windows.Forms.NumericUpDown();
			this.lblCaptionEndRow = new System.Windows.Forms.Label();
			this.nudCaptionStartRow = new System.Windows.Forms.NumericUpDown();
			this.lblCaptionStRow = new System.Windows.Forms.Label();
			this.rbGlobal = new System.Windows.Forms.RadioButton();
			this.rbIndividual = new System.Windows.Forms.RadioButton();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnHelp = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnReset = new System.Windows.Forms.Button();
			this.btnApplyAll = new System.Windows.Forms.Button();
			this.lblApplyAll = new System.Windows.Forms.Label();
			this.gbFormat = new System.Windows.Forms.GroupBox();
			this.rbDatasheet = new System.Windows.Forms.RadioButton();
			this.rbTabular = new System.Windows.Forms.RadioButton();
			this.pnlDataXParams = new System.Windows.Forms.Panel();
			this.btnView = new System.Windows.Forms.Button();
			this.lblDataExParams = new System.Windows.Forms.Label();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.gbDataFile.SuspendLayout();
			this.gbImportOrExport.SuspendLayout();
			this.gbExportTo.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ugWorksheets)).BeginInit();
			this.gbGlobalorInd.SuspendLayout();
			this.gbDataRows.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudDataStartRow)).BeginInit();
			this.gbCaptionRows.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudCaptionEndRow)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudCaptionStartRow)).BeginInit();
			this.gbFormat.SuspendLayout();
			this.pnlDataXParams.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbDataFile
			// 
			this.gbDataFile.Controls.Add(this.btnBrowse);
			this.gbDataFile.Controls.Add(this.txtDataFile);
			resources.ApplyResources(this.gbDataFile, "gbDataFile");
			this.gbDataFile.Name = "gbDataFile";
			this.gbDataFile.TabStop = false;
			// 
			// btnBrowse
			// 
			resources.ApplyResources(this.btnBrowse, "btnBrowse");
			this.btnBrowse.Name = "btnBrowse";
			this.toolTip1.SetToolTip(this.btnBrowse, resources.GetString("btnBrowse.ToolTip"));
			this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
			// 
			// txtDataFile
			// 
			resources.ApplyResources(this.txtDataFile, "txtDataFile");
			this.txtDataFile.Name = "txtDataFile";
			this.txtDataFile.ReadOnly = true;
			this.toolTip1.SetToolTip(this.txtDataFile, resources.GetString("txtDataFile.ToolTip"));
			// 
			// gbImportOrExport
			// 
			this.gbImportOrExport.Controls.Add(this.rbExport);
			this.gbImportOrExport.Controls.Add(this.rbImport);
			resources.ApplyResources(this.gbImportOrExport, "gbImportOrExport");
			this.gbImportOrExport.Name = "gbImportOrExport";
			this.gbImportOrExport.TabStop = false;
			// 
			// rbExport
			// 
			this.rbExport.Checked = true;
			resources.ApplyResources(this.rbExport, "rbExport");
			this.rbExport.Name = "rbExport";
			this.rbExport.TabStop = true;
			this.toolTip1.SetToolTip(this.rbExport, resources.GetString("rbExport.ToolTip"));
			this.rbExport.CheckedChanged += new System.EventHandler(this.rbExport_CheckedChanged);
			// 
			// rbImport
			// 
			resources.ApplyResources(this.rbImport, "rbImport");
			this.rbImport.Name = "rbImport";
			this.toolTip1.SetToolTip(this.rbImport, resources.GetString("rbImport.ToolTip"));
			// 
			// gbExportTo
			// 
			this.gbExportTo.Controls.Add(this.rbExportExisting);
			this.gbExportTo.Controls.Add(this.rbExportNew);
			resources.ApplyResources(this.gbExportTo, "gbExportTo");
			this.gbExportTo.Name = "gbExportTo";
			this.gbExportTo.TabStop = false;
			// 
			// rbExportExisting
			// 
			resources.ApplyResources(this.rbExportExisting, "rbExportExisting");
			this.rbExportExisting.Name = "rbExportExisting";
			this.toolTip1.SetToolTip(this.rbExportExisting, resources.GetString("rbExportExisting.ToolTip"));
			this.rbExportExisting.CheckedChanged += new System.EventHandler(this.rbExportExisting_CheckedChanged);
			// 
			// rbExportNew
			// 
			resources.ApplyResources(this.rbExportNew, "rbExportNew");
			this.rbExportNew.Checked = true;
			this.rbExportNew.Name = "rbExportNew";
			this.rbExportNew.TabStop = true;
			this.toolTip1.SetToolTip(this.rbExportNew, resources.GetString("rbExportNew.ToolTip"));
			// 
			// ugWorksheets
			// 
			resources.ApplyResources(this.ugWorksheets, "ugWorksheets");
			this.ugWorksheets.Name = "ugWorksheets";
			this.ugWorksheets.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ugWorksheets_ClickCellButton);
			this.ugWorksheets.BeforeCellUpdate += new Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventHandler(this.ugWorksheets_BeforeCellUpdate);
			this.ugWorksheets.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ugWorksheets_InitializeLayout);
			this.ugWorksheets.BeforeCellDeactivate += new System.ComponentModel.CancelEventHandler(this.ugWorksheets_BeforeCellDeactivate);
			this.ugWorksheets.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ugWorksheets_AfterCellUpdate);
			this.ugWorksheets.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.ugWorksheets_InitializeRow);
			this.ugWorksheets.BeforeCellActivate += new Infragistics.Win.UltraWinGrid.CancelableCellEventHandler(this.ugWorksheets_BeforeCellActivate);
			// 
			// gbGlobalorInd
			// 
			this.gbGlobalorInd.Controls.Add(this.gbDataRows);
			this.gbGlobalorInd.Controls.Add(this.gbCaptionRows);
			this.gbGlobalorInd.Controls.Add(this.rbGlobal);
			this.gbGlobalorInd.Controls.Add(this.rbIndividual);
			resources.ApplyResources(this.gbGlobalorInd, "gbGlobalorInd");
			this.gbGlobalorInd.Name = "gbGlobalorInd";
			this.gbGlobalorInd.TabStop = false;
			// 
			// gbDataRows
			// 
			this.gbDataRows.Controls.Add(this.nudDataStartRow);
			this.gbDataRows.Controls.Add(this.lblDataStartRow);
			resources.ApplyResources(this.gbDataRows, "gbDataRows");
			this.gbDataRows.Name = "gbDataRows";
			this.gbDataRows.TabStop = false;
			// 
			// nudDataStartRow
			// 
			resources.ApplyResources(this.nudDataStartRow, "nudDataStartRow");
			this.nudDataStartRow.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
			this.nudDataStartRow.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.nudDataStartRow.Name = "nudDataStartRow";
			this.nudDataStartRow.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
			// 
			// lblDataStartRow
			// 
			resources.ApplyResources(this.lblDataStartRow, "lblDataStartRow");
			this.lblDataStartRow.Name = "lblDataStartRow";
			// 
			// gbCaptionRows
			// 
			this.gbCaptionRows.Controls.Add(this.nudCaptionEndRow);
			this.gbCaptionRows.Controls.Add(this.lblCaptionEndRow);
			this.gbCaptionRows.Controls.Add(this.nudCaptionStartRow);
			this.gbCaptionRows.Controls.Add(this.lblCaptionStRow);
			resources.ApplyResources(this.gbCaptionRows, "gbCaptionRows");
			this.gbCaptionRows.Name = "gbCaptionRows";
			this.gbCaptionRows.TabStop = false;
			// 
			// nudCaptionEndRow
			// 
			resources.ApplyResources(this.nudCaptionEndRow, "nudCaptionEndRow");
			this.nudCaptionEndRow.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
			this.nudCaptionEndRow.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.nudCaptionEndRow.Name = "nudCaptionEndRow";
			this.nudCaptionEndRow.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
			// 
			// lblCaptionEndRow
			// 
			resources.ApplyResources(this.lblCaptionEndRow, "lblCaptionEndRow");
			this.lblCaptionEndRow.Name = "lblCaptionEndRow";
			// 
			// nudCaptionStartRow
			// 
			resources.ApplyResources(this.nudCaptionStartRow, "nudCaptionStartRow");
			this.nudCaptionStartRow.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
			this.nudCaptionStartRow.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.nudCaptionStartRow.Name = "nudCaptionStartRow";
			this.nudCaptionStartRow.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
			// 
			// lblCaptionStRow
			// 
			resources.ApplyResources(this.lblCaptionStRow, "lblCaptionStRow");
			this.lblCaptionStRow.Name = "lblCaptionStRow";
			// 
			// rbGlobal
			// 
			this.rbGlobal.Checked = true;
			resources.ApplyResources(this.rbGlobal, "rbGlobal");
			this.rbGlobal.Name = "rbGlobal";
			this.rbGlobal.TabStop = true;
			// 
			// rbIndividual
			// 
			resources.ApplyResources(this.rbIndividual, "rbIndividual");
			this.rbIndividual.Name = "rbIndividual";
			// 
			// btnCancel
			// 
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.Name = "btnCancel";
			this.toolTip1.SetToolTip(this.btnCancel, resources.GetString("btnCancel.ToolTip"));
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnHelp
			// 
			resources.ApplyResources(this.btnHelp, "btnHelp");
			this.btnHelp.Name = "btnHelp";
			this.toolTip1.SetToolTip(this.btnHelp, resources.GetString("btnHelp.ToolTip"));
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// btnOK
			// 
			resources.ApplyResources(this.btnOK, "btnOK");
			this.btnOK.Name = "btnOK";
			this.toolTip1.SetToolTip(this.btnOK, resources.GetString("btnOK.ToolTip"));
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnReset
			// 
			resources.ApplyResources(this.btnReset, "btnReset");
			this.btnReset.Name = "btnReset";
			this.toolTip1.SetToolTip(this.btnReset, resources.GetString("btnReset.ToolTip"));
			this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
			// 
			// btnApplyAll
			// 
			resources.ApplyResources(this.btnApplyAll, "btnApplyAll");
			this.btnApplyAll.Name = "btnApplyAll";
			this.toolTip1.SetToolTip(this.btnApplyAll, resources.GetString("btnApplyAll.ToolTip"));
			this.btnApplyAll.Click += new System.EventHandler(this.btnApplyAll_Click);
			// 
			// lblApplyAll
			// 
			resources.ApplyResources(this.lblApplyAll, "lblApplyAll");
			this.lblApplyAll.Name = "lblApplyAll";
			// 
			// gbFormat
			// 
			this.gbFormat.Controls.Add(this.rbDatasheet);
			this.gbFormat.Controls.Add(this.rbTabular);
			resources.ApplyResources(this.gbFormat, "gbFormat");
			this.gbFormat.Name = "gbFormat";
			this.gbFormat.TabStop = false;
			// 
			// rbDatasheet
			// 
			resources.ApplyResources(this.rbDatasheet, "rbDatasheet");
			this.rbDatasheet.Checked = true;
			this.rbDatasheet.Name = "rbDatasheet";
			this.rbDatasheet.TabStop = true;
			// 
			// rbTabular
			// 
			resources.ApplyResources(this.rbTabular, "rbTabular");
			this.rbTabular.Name = "rbTabular";
			// 
			// pnlDataXParams
			// 
			this.pnlDataXParams.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pnlDataXParams.Controls.Add(this.btnView);
			this.pnlDataXParams.Controls.Add(this.lblDataExParams);
			resources.ApplyResources(this.pnlDataXParams, "pnlDataXParams");
			this.pnlDataXParams.Name = "pnlDataXParams";
			// 
			// btnView
			// 
			resources.ApplyResources(this.btnView, "btnView");
			this.btnView.Name = "btnView";
			this.toolTip1.SetToolTip(this.btnView, resources.GetString("btnView.ToolTip"));
			this.btnView.Click += new System.EventHandler(this.btnView_Click);
			// 
			// lblDataExParams
			// 
			resources.ApplyResources(this.lblDataExParams, "lblDataExParams");
			this.lblDataExParams.Name = "lblDataExParams";
			// 
			// DataFile
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.pnlDataXParams);
			this.Controls.Add(this.gbFormat);
			this.Controls.Add(this.lblApplyAll);
			this.Controls.Add(this.btnApplyAll);
			this.Controls.Add(this.btnReset);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnHelp);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.gbGlobalorInd);
			this.Controls.Add(this.ugWorksheets);
			this.Controls.Add(this.gbExportTo);
			this.Controls.Add(this.gbImportOrExport);
			this.Controls.Add(this.gbDataFile);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DataFile";
			this.Tag = "0x74004";
			this.Load += new System.EventHandler(this.DataFile_Load);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.DataFile_Closing);
			this.Resize += new System.EventHandler(this.DataFile_Resize);
			this.gbDataFile.ResumeLayout(false);
			this.gbDataFile.PerformLayout();
			this.gbImportOrExport.ResumeLayout(false);
			this.gbExportTo.ResumeLayout(false);
			this.gbExportTo.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ugWorksheets)).EndInit();
			this.gbGlobalorInd.ResumeLayout(false);
			this.gbDataRows.ResumeLayout(false);
			this.gbDataRows.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudDataStartRow)).EndInit();
			this.gbCaptionRows.ResumeLayout(false);
			this.gbCaptionRows.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudCaptionEndRow)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudCaptionStartRow)).EndInit();
			this.gbFormat.ResumeLayout(false);
			this.gbFormat.PerformLayout();
			this.pnlDataXParams.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Null until a workbook has been read or reset in this dialog.
        /// </summary>
        public ExcelMachine xlMachine
        {
            get { return m_XLMac; }
        }

        /// <summary>
        /// Empty when exporting to a new workbook, because txtDataFile may still hold an earlier
        /// path that must not be used then; otherwise the text box path as shown.
        /// </summary>
        public string ExcelFile
        {
            get
            {
                if (rbExport.Checked && rbExportNew.Checked)
                    return string.Empty;
                else
                    return txtDataFile.Text;
            }
        }

        /// <summary>
        /// True when the export option is checked.
        /// </summary>
        public bool ExportFromETAP
        {
            get { return rbExport.Checked; }
        }

        /// <summary>
        /// True when the datasheet format option is checked; the other choice is the tabular one.
        /// </summary>
        public bool UseDatasheetFormat
        {
            get { return rbDatasheet.Checked; }
        }

        /// <summary>
        /// Returns false only when ReadData yields no DataSet, after setting ExitImport so
        /// DataFile_Load can close the form; on success it binds and configures the grid and
        /// returns true.
        /// </summary>
        private bool readExcelFileParams()
        {
            m_GU.ShowProgress("Loading the Excel File. Please wait ...", m_AppName);
            m_XLMac = new ExcelMachine(txtDataFile.Text, m_RM, m_GU);
            m_XLMac.ReadData(out m_dsXchgParams);
            // A null DataSet means the workbook did not have the expected structure.
            if (m_dsXchgParams == null) //The Import file does not have the right structure
            {
                m_XLMac.ExitImport = true;
                // HideProgress is called on both return paths so the ShowProgress above is always
                // balanced.
                m_GU.HideProgress();
                return false;
            }

            System.Data.DataTable dt = m_dsXchgParams.Tables[XchgParamTables.Worksheets.ToString()];

            // Worksheets is shown as a flat single band; OnCellChange pushes each cell edit to the
            // DataTable at once instead of waiting for the row to lose focus.
            this.ugWorksheets.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.ugWorksheets.DataSource = dt;
            ugWorksheets.UpdateMode = Infragistics.Win.UltraWinGrid.UpdateMode.OnCellChange;
            // Three header lines leave room for the captions below that contain a newline.
            this.ugWorksheets.DisplayLayout.Bands[0].ColHeaderLines = 3;

            Infragistics.Win.UltraWinGrid.UltraGridColumn col;
            col = ugWorksheets.DisplayLayout.Bands[0].Columns[WSColumns.WorksheetName.ToString()];
            col.Header.Caption = "Name";
            // Worksheet names come from the workbook and are read-only.
            col.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;

            col = ugWorksheets.DisplayLayout.Bands[0].Columns[WSColumns.WorksheetType.ToString()];
            col.Header.Caption = "Type";
            col.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            // Type choices are the ExcelMachine's DeviceNames followed by one empty entry, so a
            // worksheet can be left untyped.
            Infragistics.Win.ValueList cmbValues = new Infragistics.Win.ValueList();
            for (int i = 0; i < m_XLMac.DeviceNames.Length; i++)
            {
                cmbValues.ValueListItems.Add(this.m_XLMac.DeviceNames[i]);
            }
            cmbValues.ValueListItems.Add(string.Empty);
            col.ValueList = cmbValues;

            col = ugWorksheets.DisplayLayout.Bands[0].Columns[WSColumns.DefaultNORRITIXElement.ToString()];
            col.Header.Caption = "Default\n Type";
            col.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            // Seven fixed device names plus "n/a"; ActivateElementTypeButton writes "n/a" here for
            // rows that do not use element types.
            Infragistics.Win.ValueList defETAPTypeValues = new Infragistics.Win.ValueList();
            defETAPTypeValues.ValueListItems.Add(m_GU.DevName(TELTERIX.E_Num.eeVBB));
            defETAPTypeValues.ValueListItems.Add(m_GU.DevName(TELTERIX.E_Num.eeSTAR));
            defETAPTypeValues.ValueListItems.Add(m_GU.DevName(TELTERIX.E_Num.eeTD));
            defETAPTypeValues.ValueListItems.Add(m_GU.DevName(TELTERIX.E_Num.eeMotorParameter));
            defETAPTypeValues.ValueListItems.Add(m_GU.DevName(TELTERIX.E_Num.eeMOC));
            defETAPTypeValues.ValueListItems.Add(m_GU.DevName(TELTERIX.E_Num.eeDCMotorParam));
            defETAPTypeValues.ValueListItems.Add(m_GU.DevName(TELTERIX.E_Num.eeDCMOC));
            defETAPTypeValues.ValueListItems.Add("n/a");
            col.ValueList = defETAPTypeValues;

            col = ugWorksheets.DisplayLayout.Bands[0].Columns[WSColumns.SkipDataImport.ToString()];
            col.Header.Caption = "Skip\nImport";
            col.CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

            // The six row and column numbers are hidden; AfterCellUpdate and btnApplyAll_Click
            // keep them in step with the visible range strings.
            col = ugWorksheets.DisplayLayout.Bands[0].Columns[WSColumns.DataStartRow.ToString()];
            col.Hidden = true;

            col = ugWorksheets.DisplayLayout.Bands[0].Columns[WSColumns.ColCaptionsStartRow.ToString()];
            col.Hidden = true;

            col = ugWorksheets.DisplayLayout.Bands[0].Columns[WSColumns.ColCaptionsEndRow.ToString()];
            col.Hidden = true;

            col = ugWorksheets.DisplayLayout.Bands[0].Columns[WSColumns.DataEndRow.ToString()];
            col.Hidden = true;

            col = ugWorksheets.DisplayLayout.Bands[0].Columns[WSColumns.StartCol.ToString()];
            col.Hidden = true;

            col = ugWorksheets.DisplayLayout.Bands[0].Columns[WSColumns.EndCol.ToString()];
            col.Hidden = true;

            col = ugWorksheets.DisplayLayout.Bands[0].Columns[WSColumns.CaptionRange.ToString()];
            col.Header.Caption = "Caption\nRange";
            col.CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

            col = ugWorksheets.DisplayLayout.Bands[0].Columns[WSColumns.DataRange.ToString()];
            col.Header.Caption = "Data\nRange";
            col.CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

            col = ugWorksheets.DisplayLayout.Bands[0].Columns[WSColumns.Voltage.ToString()];
            col.Header.Caption = "Voltage Value\nor Cell";
            col.CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

            // VoltageVal and VoltageUnit hold the parsed parts of the Voltage cell and are hidden
            // for the same reason.
            col = ugWorksheets.DisplayLayout.Bands[0].Columns[WSColumns.VoltageVal.ToString()];
            col.Hidden = true;

            col = ugWorksheets.DisplayLayout.Bands[0].Columns[WSColumns.VoltageUnit.ToString()];
            col.Hidden = true;
            m_GU.HideProgress();
            return true;
        }

        /// <summary>
        /// Setting 1 turns the dialog into an import-only form and 0 into an export-only form
        /// through UpdateUI; any other value only changes the stored number.
        /// </summary>
        public int ImportExcelOpen
        {
            get { return m_ImportExcelOpen; }
            set
            {
                m_ImportExcelOpen = value;
                if (value == 0 || value == 1)
                    UpdateUI(value);
            }
        }

        /// <summary>
        /// value = 0 indicates an export from ETAP while 1 indicates an import into ETAP
        /// </summary>
        /// <param name="value"></param>
        private void UpdateUI(int value)
        {
            // For value 1 the export button is unchecked, disabled and hidden, the import button
            // stays checked and visible, and the export-target group is hidden; value 0 gives the
            // reverse.
            bool import = value == 1;
            rbExport.Checked = !import;
            rbExport.Enabled = !import;
            rbExport.Visible = !import;
            rbImport.Checked = import;
            rbImport.Enabled = import;
            rbImport.Visible = import;
            gbExportTo.Visible = !import;
        }

        /// <summary>
        /// Hands the grid-edited DataSet back to the ExcelMachine; m_XLMac must not be null.
        /// </summary>
        private void saveExcelFileParams()
        {
            m_XLMac.XchgParamsDataSet = m_dsXchgParams;
        }

        /// <summary>
        /// A blank path is accepted only for an export to a new workbook; import, or export into an
        /// existing file, with a blank or whitespace-only path shows a message and returns false.
        /// </summary>
        private bool FileNamesAreValid()
        {
            if ((txtDataFile.Text.Trim().Length == 0 && !rbExport.Checked) ||
                (txtDataFile.Text.Trim().Length == 0 && rbExport.Checked && rbExportExisting.Checked))
            {
                System.Windows.Forms.MessageBox.Show("Microsoft Excel Data File name cannot be left blank.",
                    "Select Microsoft Excel File", System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Asterisk);
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Only .xls files are offered; a cancelled dialog leaves the current path untouched.
        /// </summary>
        private void btnBrowse_Click(object sender, System.EventArgs e)
        {
            //Prompt the user to obtain the Microsoft Excel file
            string title = "Select Microsoft Excel Data File";
            string strFilter = "Microsoft Excel File (*.xls)|*.xls;";

            System.Windows.Forms.OpenFileDialog uiFileSelect = new System.Windows.Forms.OpenFileDialog();
            uiFileSelect.Title = title;
            uiFileSelect.Filter = strFilter;
            if (uiFileSelect.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                txtDataFile.Text = uiFileSelect.FileName;
            else
                return;

            uiFileSelect.Dispose();
            // A path that passes the blank check but is reported in use by FileInUse is cleared
            // again, so OK then fails the blank-name check.
            if (FileNamesAreValid() == true)
            {
                if (m_GU.FileInUse(txtDataFile.Text, m_AppName) == true)
                    txtDataFile.Text = string.Empty;
            }
        }

        /// <summary>
        /// In grid mode OKProcess saves the grid; in picker mode only the file name is checked.
        /// Either failure keeps the dialog open without a result.
        /// </summary>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            if (!m_AllowFileSelection)
            {
                if (!OKProcess())
                    return;
            }
            else if (!FileNamesAreValid()) return;

            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// With a loaded workbook it saves the DataSet, then asks UpdateAllWSIntDataRows to apply
        /// it, passing whether any range changed, and clears that flag; without one it falls back
        /// to the file name check.
        /// </summary>
        private bool OKProcess()
        {
            if (m_XLMac != null)
            {
                System.Data.DataTable dt = (System.Data.DataTable)this.ugWorksheets.DataSource;
                this.saveExcelFileParams();
                m_XLMac.UpdateAllWSIntDataRows(m_wsParamsDirty);
                m_wsParamsDirty = false;
            }
            else if (!FileNamesAreValid()) return false;
            return true;
        }

        /// <summary>
        /// Sets a Cancel result before closing so DataFile_Closing also sees it.
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
            CancelDataX();
        }

        /// <summary>
        /// Any close whose result is Cancel, including the Reset path and the form's close box,
        /// releases the workbook through CancelDataX.
        /// </summary>
        private void DataFile_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (this.DialogResult == System.Windows.Forms.DialogResult.Cancel)
            {
                CancelDataX();
            }
        }

        /// <summary>
        /// Only acts when a workbook was opened by readExcelFileParams or btnReset_Click.
        /// </summary>
        private void CancelDataX()
        {
            if (m_XLMac != null)
                m_XLMac.CloseDataFile();
        }

        /// <summary>
        /// The form's Tag string is parsed as base 16; Convert.ToUInt64 with base 16 accepts the 0x
        /// prefix it carries.
        /// </summary>
        private void btnHelp_Click(object sender, System.EventArgs e)
        {
            string tag = this.Tag.ToString();
            TELTERIX.NortaNo.NORRITIXHelp(this.Handle, (UInt64)Convert.ToUInt64(tag, 16));
        }

        /// <summary>
        /// Needs a file name, asks for confirmation, then deletes the data-exchange worksheet
        /// through a new ExcelMachine and reports whether that worksheet existed.
        /// </summary>
        private void btnReset_Click(object sender, System.EventArgs e)
        {
            if (!FileNamesAreValid()) return;

            string msg = string.Format(m_RM.GetString("ConfirmDataXWSDelete"), this.txtDataFile.Text);
            System.Windows.Forms.DialogResult confirm = System.Windows.Forms.MessageBox.Show(msg, m_AppName, 
                System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);
            if (confirm == System.Windows.Forms.DialogResult.No) return;

            bool wsDoesntExist;
            m_XLMac = new ExcelMachine(this.txtDataFile.Text, m_RM, m_GU);
            m_XLMac.DeleteDataXWorksheet(out wsDoesntExist);
            if (wsDoesntExist)
            {
                msg = string.Format(m_RM.GetString("DataXWSDoesNotExist"), this.txtDataFile.Text);
                System.Windows.Forms.MessageBox.Show(msg, m_AppName, 
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
            else
            {
                msg = m_RM.GetString("DataXParamsReset");
                System.Windows.Forms.MessageBox.Show(msg, m_AppName, 
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
            // Reset always ends the dialog with Cancel, so the caller takes no import or export
            // from it.
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Copies the active row's voltage, caption range, data range and their eight derived
        /// values to every row, the active row included, after confirmation.
        /// </summary>
        private void btnApplyAll_Click(object sender, System.EventArgs e)
        {
            // Needs a selected cell so that ActiveRow gives the source row.
            if (this.ugWorksheets.ActiveCell == null)
            {
                string msg = m_RM.GetString("SelectWorksheetRow");
                System.Windows.Forms.MessageBox.Show(msg, m_AppName, System.Windows.Forms.MessageBoxButtons.OK, 
                    System.Windows.Forms.MessageBoxIcon.Asterisk);
                return;
            }

            // A row marked to skip import has disabled range cells, so its values are refused as a
            // source.
            bool skipImport = m_GU.boolReader(this.ugWorksheets.ActiveRow.Cells[WSColumns.SkipDataImport.ToString()].Value);
            if (skipImport)
            {
                string msg = m_RM.GetString("CannotApplyInvalidWSParams");
                System.Windows.Forms.MessageBox.Show(msg, m_AppName, 
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return;
            }

            // collecting data from active row ...
            object voltage = this.ugWorksheets.ActiveRow.Cells[WSColumns.Voltage.ToString()].Value;
            object caption = this.ugWorksheets.ActiveRow.Cells[WSColumns.CaptionRange.ToString()].Value;
            object dataRange = this.ugWorksheets.ActiveRow.Cells[WSColumns.DataRange.ToString()].Value;

            string msgFmt = m_RM.GetString("ConfirmApplyAll");
            // The confirmation format receives voltage, caption range and data range as arguments
            // 0, 1 and 2.
            string confirmationMsg = string.Format(msgFmt, voltage, caption, dataRange);

            System.Windows.Forms.DialogResult confirm = System.Windows.Forms.MessageBox.Show(confirmationMsg, 
                m_AppName, System.Windows.Forms.MessageBoxButtons.YesNo, 
                System.Windows.Forms.MessageBoxIcon.Question);
            if (confirm == System.Windows.Forms.DialogResult.No) return;

            // The hidden derived values are copied too, so each target row's numbers stay matched
            // with its range strings without going through the validation handlers.
            object vVal = this.ugWorksheets.ActiveRow.Cells[WSColumns.VoltageVal.ToString()].Value;
            object vUnit = this.ugWorksheets.ActiveRow.Cells[WSColumns.VoltageUnit.ToString()].Value;
            object captStRow = this.ugWorksheets.ActiveRow.Cells[WSColumns.ColCaptionsStartRow.ToString()].Value;
            object captEndRow = this.ugWorksheets.ActiveRow.Cells[WSColumns.ColCaptionsEndRow.ToString()].Value;
            object dataStartRow = this.ugWorksheets.ActiveRow.Cells[WSColumns.DataStartRow.ToString()].Value;
            object dataEndRow = this.ugWorksheets.ActiveRow.Cells[WSColumns.DataEndRow.ToString()].Value;
            object stCol = this.ugWorksheets.ActiveRow.Cells[WSColumns.StartCol.ToString()].Value;
            object endCol = this.ugWorksheets.ActiveRow.Cells[WSColumns.EndCol.ToString()].Value;

            // copy all the others ...
            foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in this.ugWorksheets.Rows)
            {
                row.Cells[WSColumns.Voltage.ToString()].Value = voltage;
                row.Cells[WSColumns.CaptionRange.ToString()].Value = caption;
                row.Cells[WSColumns.DataRange.ToString()].Value = dataRange;
                row.Cells[WSColumns.VoltageVal.ToString()].Value = vVal;
                row.Cells[WSColumns.VoltageUnit.ToString()].Value = vUnit;
                row.Cells[WSColumns.ColCaptionsStartRow.ToString()].Value = captStRow;
                row.Cells[WSColumns.ColCaptionsEndRow.ToString()].Value = captEndRow;
                row.Cells[WSColumns.DataStartRow.ToString()].Value = dataStartRow;
                row.Cells[WSColumns.StartCol.ToString()].Value = stCol;
                row.Cells[WSColumns.DataEndRow.ToString()].Value = dataEndRow;
                row.Cells[WSColumns.EndCol.ToString()].Value = endCol;
            }
        }

        /// <summary>
        /// Format and export-target choices are usable only while exporting; each switch resets the
        /// target to a new workbook, and the file box shows for import or for export into an
        /// existing workbook.
        /// </summary>
        private void rbExport_CheckedChanged(object sender, System.EventArgs e)
        {
            gbFormat.Enabled = rbExport.Checked;
            rbExportNew.Checked = true;
            gbExportTo.Enabled = rbExport.Checked;
            gbDataFile.Visible = (rbExport.Checked && rbExportExisting.Checked) || rbImport.Checked;
        }

        /// <summary>
        /// Same file box visibility rule as rbExport_CheckedChanged, rerun when the target changes.
        /// </summary>
        private void rbExportExisting_CheckedChanged(object sender, System.EventArgs e)
        {
            gbDataFile.Visible = (rbExport.Checked && rbExportExisting.Checked) || rbImport.Checked;
        }

        /// <summary>
        /// btnView sits in pnlDataXParams, which is shown only in grid mode after m_XLMac has been
        /// set.
        /// </summary>
        private void btnView_Click(object sender, System.EventArgs e)
        {
            m_XLMac.ViewExcelFile();
        }

        /// <summary>
        /// The form first takes a 150-pixel picker layout with the grid and Apply All hidden; with
        /// file selection turned off it loads the workbook and grows to 656 by 472 with the grid,
        /// panel and Apply All shown.
        /// </summary>
        private void DataFile_Load(object sender, System.EventArgs e)
        {
            this.Height = 150;
            btnReset.Location = new System.Drawing.Point(8, 80);
            btnOK.Location = new System.Drawing.Point(244, 80);
            btnCancel.Location = new System.Drawing.Point(300, 80);
            btnHelp.Location = new System.Drawing.Point(356, 80);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.ugWorksheets.Visible = false;
            lblApplyAll.Visible = false;
            btnApplyAll.Visible = false;
            if (!m_AllowFileSelection)
            {
                // The form closes only when reading failed and the ExcelMachine asked to exit.
                if (!readExcelFileParams() && m_XLMac.ExitImport == true)
                {
                    this.Close();
                }
                // Commits any pending grid edit to the bound table before the form is shown.
                this.ugWorksheets.UpdateData();
                this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
                this.Size = new System.Drawing.Size(656, 472);
                btnOK.Location = new System.Drawing.Point(244, 408);
                btnCancel.Location = new System.Drawing.Point(300, 408);
                btnHelp.Location = new System.Drawing.Point(356, 408);
                this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
                pnlDataXParams.Location = new System.Drawing.Point(8, 8);
                pnlDataXParams.Visible = true;
                // The panel text states the direction and the fixed workbook path in place of the
                // hidden file and direction groups.
                lblDataExParams.Text = $"{(rbExport.Checked ? "Exporting data using the format from - " : "Importing data from - ")}\n\n{this.txtDataFile.Text}";
                gbImportOrExport.Visible = false;
                gbExportTo.Visible = false;
                gbDataFile.Visible = false;
                lblApplyAll.Visible = true;
                btnApplyAll.Visible = true;
                this.ugWorksheets.Visible = true;
                this.btnReset.Visible = false;
            }
        }

        /// <summary>
        /// Free column sizing with auto-fit columns, no band header, and an extra unbound button
        /// column keyed "Element Types" that the other grid handlers look up by that key.
        /// </summary>
        private void ugWorksheets_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            ugWorksheets.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.Free;
            ugWorksheets.DisplayLayout.AutoFitColumns = true;
            ugWorksheets.DisplayLayout.Bands[0].HeaderVisible = false;

            // Add the button column 
            Infragistics.Win.UltraWinGrid.UltraGridColumn btnCol;
            btnCol = ugWorksheets.DisplayLayout.Bands[0].Columns.Add("Element Types", "Types");
            btnCol.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
            btnCol.CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
        }

        /// <summary>
        /// Each row's button and range cell states are set as soon as the row is created or
        /// refreshed.
        /// </summary>
        private void ugWorksheets_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
        {
            ActivateElementTypeButton(e.Row.Cells["Element Types"]);
        }

        /// <summary>
        /// Returns true only for a row whose worksheet type IsMultiElementWorksheet accepts and
        /// that is not skipped; such a row gets an active "..." button and an editable default
        /// type. Skipped rows also get disabled voltage and range cells.
        /// </summary>
        private bool ActivateElementTypeButton(Infragistics.Win.UltraWinGrid.UltraGridCell buttonCell)
        {
            string wsType = m_GU.stringReader(buttonCell.Row.Cells[WSColumns.WorksheetType.ToString()].Value);
            string defElemType = m_GU.stringReader(buttonCell.Row.Cells[WSColumns.DefaultNORRITIXElement.ToString()].Value);
            bool skipWS = m_GU.boolReader(buttonCell.Row.Cells[WSColumns.SkipDataImport.ToString()].Value);
            if (skipWS)
            {
                buttonCell.Row.Cells[WSColumns.Voltage.ToString()].Activation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                buttonCell.Row.Cells[WSColumns.DataRange.ToString()].Activation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                buttonCell.Row.Cells[WSColumns.CaptionRange.ToString()].Activation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            }
            else
            {
                buttonCell.Row.Cells[WSColumns.Voltage.ToString()].Activation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                buttonCell.Row.Cells[WSColumns.DataRange.ToString()].Activation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                buttonCell.Row.Cells[WSColumns.CaptionRange.ToString()].Activation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
            }
            // A skipped row or a single-element type shows "n/a" in both the button and
            // default-type cells and disables them.
            if (!m_XLMac.IsMultiElementWorksheet(wsType) || skipWS)
            {
                buttonCell.Value = "n/a";
                buttonCell.Activation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                buttonCell.Row.Cells[WSColumns.DefaultNORRITIXElement.ToString()].Value = "n/a";
                buttonCell.Row.Cells[WSColumns.DefaultNORRITIXElement.ToString()].Activation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                return false;
            }

            //Else turn on the button for the current row.
            buttonCell.Value = "...";
            buttonCell.Activation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;

            //If the Element Type was not set, reset it to the default type
            if (defElemType == "n/a" || defElemType == string.Empty)
                buttonCell.Row.Cells[WSColumns.DefaultNORRITIXElement.ToString()].Value = m_GU.DevName(TELTERIX.E_Num.eeVBB);
            else
                buttonCell.Row.Cells[WSColumns.DefaultNORRITIXElement.ToString()].Value = defElemType;
            buttonCell.Row.Cells[WSColumns.DefaultNORRITIXElement.ToString()].Activation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
            return true;
        }

        /// <summary>
        /// Opens ElementTypeLogic for the clicked row only when ActivateElementTypeButton still
        /// allows it; grid edits are committed first so the DataTable row is current.
        /// </summary>
        private void ugWorksheets_ClickCellButton(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            if (!ActivateElementTypeButton(e.Cell))
                return;

            this.ugWorksheets.UpdateData();

            System.Data.DataTable dt = m_dsXchgParams.Tables[XchgParamTables.Worksheets.ToString()];
            string worksheetName = m_GU.stringReader(this.ugWorksheets.ActiveRow.Cells[WSColumns.WorksheetName.ToString()].Value);
            string worksheetType = m_GU.stringReader(this.ugWorksheets.ActiveRow.Cells[WSColumns.WorksheetType.ToString()].Value);
            bool isDataXActive = (bool)this.ugWorksheets.ActiveRow.Cells[WSColumns.SkipDataImport.ToString()].Value;
            // Maps the grid row to the DataTable by index, so the grid must show rows in table
            // order, unsorted and unfiltered.
            System.Data.DataRow currDr = dt.Rows[this.ugWorksheets.ActiveRow.Index];
            // Needs at least one child row under the WSToWSInt relation, since the first element
            // is read directly.
            System.Data.DataRow[] rowswsint = currDr.GetChildRows(XchgParamRelations.WSToWSInt.ToString());
            System.Data.DataRow wsrow = rowswsint[0];
            // Pending range changes are pushed into that row's data before the element-type dialog
            // opens, and the dirty flag is cleared.
            m_XLMac.UpdateWSIntDataRow(ref currDr, m_wsParamsDirty);
            m_wsParamsDirty = false;

            ElementTypeLogic frmElementTypeConfig = new ElementTypeLogic(ref m_GU, ref m_dsXchgParams, currDr);
            frmElementTypeConfig.ShowDialog();
            frmElementTypeConfig.Dispose();
        }

        /// <summary>
        /// Refreshes the button just before it is entered, so its state reflects the latest type or
        /// skip value.
        /// </summary>
        private void ugWorksheets_BeforeCellActivate(object sender, Infragistics.Win.UltraWinGrid.CancelableCellEventArgs e)
        {
            if (e.Cell.Column.Key == "Element Types")
            {
                ActivateElementTypeButton(e.Cell);
            }
        }

        /// <summary>
        /// When focus leaves a Type or Skip Import cell, the row's button and cell states are
        /// refreshed to match the new value.
        /// </summary>
        private void ugWorksheets_BeforeCellDeactivate(object sender, System.ComponentModel.CancelEventArgs e)
        {
            //Only continue if the WorksheetType or Data X Inactive field is being updated
            if (ugWorksheets.ActiveCell.Column.Key == WSColumns.WorksheetType.ToString() || 
                ugWorksheets.ActiveCell.Column.Key == WSColumns.SkipDataImport.ToString())
                ActivateElementTypeButton(ugWorksheets.ActiveCell.Row.Cells["Element Types"]);
        }

        /// <summary>
        /// Validates only edits made by typing in the Voltage, DataRange or CaptionRange cells; a
        /// failed check cancels the update so the old value stays.
        /// </summary>
        private void ugWorksheets_BeforeCellUpdate(object sender, Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventArgs e)
        {
            if (ugWorksheets.ActiveCell == null) return;
            if (ugWorksheets.ActiveCell.Column.Key != WSColumns.Voltage.ToString() && 
                ugWorksheets.ActiveCell.Column.Key != WSColumns.DataRange.ToString() && 
                ugWorksheets.ActiveCell.Column.Key != WSColumns.CaptionRange.ToString()) return;
            if (!e.Cell.IsInEditMode) return;

            if (ugWorksheets.ActiveCell.Column.Key == WSColumns.Voltage.ToString())
            {
                string newValue = m_GU.stringReader(e.NewValue);
                string valPart;
                string unitPart;
                string msgID;
                // The voltage check splits the entry into value and unit; on success they are kept
                // for AfterCellUpdate. Any message returned is shown whether or not the value was
                // accepted.
                if (!m_XLMac.IsValidVoltageValue(newValue, out valPart, out unitPart, out msgID))
                    e.Cancel = true;
                else
                {
                    m_VoltageValue = valPart;
                    m_VoltageUnit = unitPart;
                }
                if (msgID.Length > 0)
                    System.Windows.Forms.MessageBox.Show(msgID, m_AppName, System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Asterisk);
            }

            string newXLValue;
            string captionXLStr;
            string dataXLStr;
            string localMsg;
            bool checkDataRange = false;

            string nullStr = string.Empty;
            dataXLStr = nullStr;
            captionXLStr = nullStr;
            newXLValue = nullStr;
            // A caption edit is checked against the row's current data range, and a data edit
            // against its current caption range, so both strings are parsed each time.
            if (ugWorksheets.ActiveCell.Column.Key == WSColumns.CaptionRange.ToString())
            {
                newXLValue = captionXLStr = m_GU.stringReader(e.NewValue);
                dataXLStr = m_GU.stringReader(this.ugWorksheets.ActiveRow.Cells[WSColumns.DataRange.ToString()].Value);
            }
            if (ugWorksheets.ActiveCell.Column.Key == WSColumns.DataRange.ToString())
            {
                newXLValue = dataXLStr = m_GU.stringReader(e.NewValue);
                captionXLStr = m_GU.stringReader(
                    ugWorksheets.ActiveRow.Cells[WSColumns.CaptionRange.ToString()].Value);
                checkDataRange = true;
            }

            if (ugWorksheets.ActiveCell.Column.Key == WSColumns.CaptionRange.ToString() ||
                ugWorksheets.ActiveCell.Column.Key == WSColumns.DataRange.ToString())
            {
                // Both dimension sets are rebuilt from the strings on every range edit; these
                // fields are what AfterCellUpdate writes out.
                m_dataDims = new RangeDimensions(true);
                m_captionDims = new RangeDimensions(true);

                m_XLMac.getRowAndColFromRange(dataXLStr, ref m_dataDims);
                m_XLMac.getRowAndColFromRange(captionXLStr, ref m_captionDims);

                if (!isValidRange(checkDataRange, out string errorID))
                {
                    // The inconsistency message names both ranges; the other errors name only the
                    // value just typed.
                    if (errorID == XLDataEMs.InconsistentDataAndCaptionRange.ToString())
                        localMsg = string.Format(m_RM.GetString(errorID), dataXLStr, captionXLStr);
                    else
                        localMsg = string.Format(m_RM.GetString(errorID), newXLValue);

                    System.Windows.Forms.MessageBox.Show(localMsg, m_AppName, 
                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    e.Cancel = true;
                }
            }
        }
        /// <summary>
        /// Validates the edited range on its own terms and then checks the pair for consistency;
        /// the range not being edited gets only the consistency check.
        /// </summary>
        private bool isValidRange(bool checkDataRange, out string errMsgID)
        {
            if (checkDataRange)
                return isValidDataRange(out errMsgID);
            else
                return isValidCaptionRange(out errMsgID);
        }

        /// <summary>
        /// A missing start row (-1) fails, as does an end row or end column before its start; -1 in
        /// an end value counts as not given. For example, rows 10 to 5 fail with InvalidDataRange.
        /// </summary>
        private bool isValidDataRange(out string errMsgID)
        {
            errMsgID = XLDataEMs.InvalidDataRange.ToString();
            if (m_dataDims.StartRow == -1) return false;
            if (m_dataDims.StartRow > m_dataDims.EndRow && m_dataDims.EndRow != -1) return false;
            if (m_dataDims.StartColumn > m_dataDims.EndColumn && m_dataDims.EndColumn != -1) return false;
            errMsgID = string.Empty;
            return areDataAndCaptionRangesConsistent(out errMsgID);
        }

        /// <summary>
        /// Same rules as isValidDataRange, applied to the caption range with InvalidCaptionRange as
        /// the error.
        /// </summary>
        private bool isValidCaptionRange(out string errMsgID)
        {
            errMsgID = XLDataEMs.InvalidCaptionRange.ToString();
            if (m_captionDims.StartRow == -1) return false;
            if (m_captionDims.StartRow > m_captionDims.EndRow && m_captionDims.EndRow != -1) return false;
            if (m_captionDims.StartColumn > m_captionDims.EndColumn && m_captionDims.EndColumn != -1) return false;
            errMsgID = string.Empty;
            return areDataAndCaptionRangesConsistent(out errMsgID);
        }

        /// <summary>
        /// The last caption row must be above the first data row, and any start or end columns
        /// given in both ranges must match. For example, caption rows 3 to 4 with data from row 5
        /// passes, while a caption ending at row 5 fails.
        /// </summary>
        private bool areDataAndCaptionRangesConsistent(out string errMsgID)
        {
            errMsgID = XLDataEMs.InconsistentDataAndCaptionRange.ToString();
            // A caption without an end row is a single row, so its start row is compared instead.
            if (m_captionDims.EndRow == -1)
            {
                if (m_captionDims.StartRow >= m_dataDims.StartRow) return false;
            }
            else if (m_captionDims.EndRow >= m_dataDims.StartRow) return false;

            if (m_dataDims.StartColumn != -1 && m_captionDims.StartColumn != -1)
                if (m_dataDims.StartColumn != m_captionDims.StartColumn) return false;

            if (m_dataDims.EndColumn != -1 && m_captionDims.EndColumn != -1)
                if (m_dataDims.EndColumn != m_captionDims.EndColumn) return false;

            errMsgID = string.Empty;
            return true;
        }

        /// <summary>
        /// Any range change marks the parameters dirty even when the active cell is null; the rest
        /// needs an active row to write into.
        /// </summary>
        private void ugWorksheets_AfterCellUpdate(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            if (e.Cell.Column.Key == WSColumns.CaptionRange.ToString() || e.Cell.Column.Key == WSColumns.DataRange.ToString())
            {
                m_wsParamsDirty = true;
            }

            if (ugWorksheets.ActiveCell == null) return;
            if (e.Cell.Column.Key == WSColumns.Voltage.ToString())
            {
                // Writes the parsed voltage parts only if BeforeCellUpdate stored some, then
                // clears them so a later unrelated update cannot reuse them.
                if (this.m_VoltageValue != string.Empty || this.m_VoltageUnit != string.Empty)
                {
                    ugWorksheets.ActiveRow.Cells[WSColumns.VoltageVal.ToString()].Value = m_VoltageValue;
                    ugWorksheets.ActiveRow.Cells[WSColumns.VoltageUnit.ToString()].Value = m_VoltageUnit;
                    m_VoltageValue = m_VoltageUnit = string.Empty;
                }
            }

            if (e.Cell.Column.Key == WSColumns.DataRange.ToString() || e.Cell.Column.Key == WSColumns.CaptionRange.ToString())
            {
                // Hidden columns get the numbers parsed in BeforeCellUpdate. A single-row caption
                // copies its start row as its end; for example, start 3 with no end gives 3 and 3.
                // Columns missing from the data range are taken from the caption range.
                ugWorksheets.ActiveRow.Cells[WSColumns.ColCaptionsStartRow.ToString()].Value = m_captionDims.StartRow;
                ugWorksheets.ActiveRow.Cells[WSColumns.ColCaptionsEndRow.ToString()].Value = (m_captionDims.EndRow == -1) ? m_captionDims.StartRow : m_captionDims.EndRow;
                ugWorksheets.ActiveRow.Cells[WSColumns.DataStartRow.ToString()].Value = m_dataDims.StartRow;
                ugWorksheets.ActiveRow.Cells[WSColumns.DataEndRow.ToString()].Value = m_dataDims.EndRow;
                ugWorksheets.ActiveRow.Cells[WSColumns.StartCol.ToString()].Value = (m_dataDims.StartColumn == -1) ? m_captionDims.StartColumn : m_dataDims.StartColumn;
                ugWorksheets.ActiveRow.Cells[WSColumns.EndCol.ToString()].Value = (m_dataDims.EndColumn == -1) ? m_captionDims.EndColumn : m_dataDims.EndColumn;
            }
        }

        /// <summary>
        /// Keeps the path box from running under the Browse button: the gap is the button's X minus
        /// the box's X, and when the box is at least that wide it is cut to the gap minus 5. For
        /// example, X of 8 and 300 with width 300 gives a width of 287.
        /// </summary>
        private void DataFile_Resize(object sender, System.EventArgs e)
        {
            int btnRightPdgWidth;
            System.Drawing.Point btnLocation = btnBrowse.Location; //participates in calculating btnRightPdgWidth
            btnRightPdgWidth = btnLocation.X - txtDataFile.Location.X;
            if (btnRightPdgWidth <= txtDataFile.Width)
                txtDataFile.Width = btnRightPdgWidth - 5;
        }
    }
}

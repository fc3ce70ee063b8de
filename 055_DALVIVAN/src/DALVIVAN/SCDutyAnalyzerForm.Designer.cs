using System.Windows.Forms;

namespace DALVIVAN
{
    public partial class SCDutyAnalyzerForm : Form
    {
        private void InitializeComponent()
    {
      components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SCDutyAnalyzerForm));
      System.Windows.Forms.DataGridViewCellStyle dataHeaderStyle;
      System.Windows.Forms.DataGridViewCellStyle reportHeaderStyle = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle reportCellStyle;
      System.Windows.Forms.DataGridViewColumn[] reportColumns;
      System.Data.DataColumn[] tableColumns;
      System.Data.DataTable[] tables;
      System.Windows.Forms.DataGridViewColumn[] dataColumns;
      System.Windows.Forms.DataGridViewCellStyle idColumnStyle;
      System.Windows.Forms.DataGridViewCellStyle reportsColumnStyle = new System.Windows.Forms.DataGridViewCellStyle();
      dataHeaderStyle = new System.Windows.Forms.DataGridViewCellStyle();
      reportCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
      idColumnStyle = new System.Windows.Forms.DataGridViewCellStyle();
      ReportsGroupBox = new System.Windows.Forms.GroupBox();
      ReportGrid = new System.Windows.Forms.DataGridView();
      ImageColumn = new System.Windows.Forms.DataGridViewImageColumn();
      CheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
      TextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      CategoryButtonFlowPanel = new System.Windows.Forms.FlowLayoutPanel();
      ResultGroupBox = new System.Windows.Forms.GroupBox();
      DeviceAnsiRadio = new System.Windows.Forms.RadioButton();
      DeviceIecRadio = new System.Windows.Forms.RadioButton();
      InfoGroupBox = new System.Windows.Forms.GroupBox();
      StandardAnsiRadio = new System.Windows.Forms.RadioButton();
      StandardIecRadio = new System.Windows.Forms.RadioButton();
      AlertApplyButton = new System.Windows.Forms.Button();
      BusGroupBox = new System.Windows.Forms.GroupBox();
      HvcbAnsiRadio = new System.Windows.Forms.RadioButton();
      HvcbIecRadio = new System.Windows.Forms.RadioButton();
      LvcbAnsiRadio = new System.Windows.Forms.RadioButton();
      LvcbIecRadio = new System.Windows.Forms.RadioButton();
      FuseAnsiRadio = new System.Windows.Forms.RadioButton();
      FuseIecRadio = new System.Windows.Forms.RadioButton();
      ModeGroupBox = new System.Windows.Forms.GroupBox();
      ModeSingleRadio = new System.Windows.Forms.RadioButton();
      ModeMultiRadio = new System.Windows.Forms.RadioButton();
      HvcbGroupBox = new System.Windows.Forms.GroupBox();
      BusAnsiRadio = new System.Windows.Forms.RadioButton();
      BusIecRadio = new System.Windows.Forms.RadioButton();
      CategoryGrid = new MelraTo.LoadingCategoryGridView();
      FilterTextBoxColumn = new MelraTo.DataGridViewAutoFilterTextBoxColumn();
      ReportBindingSource = new System.Windows.Forms.BindingSource(components);
      ReportDataSet = new System.Data.DataSet();
      ReportDataTable = new System.Data.DataTable();
      ReportDataColumn = new System.Data.DataColumn();
      AlertGroupBox = new System.Windows.Forms.GroupBox();
      VoltageUnitCombo = new System.Windows.Forms.ComboBox();
      CurrentUnitLabel = new System.Windows.Forms.Label();
      CurrentUnitCombo = new System.Windows.Forms.ComboBox();
      VoltageUnitLabel = new System.Windows.Forms.Label();
      InfoGroup = new System.Windows.Forms.GroupBox();
      InfoCheck6 = new System.Windows.Forms.CheckBox();
      GenCbSourceCheck = new System.Windows.Forms.CheckBox();
      GenCbIecCheck = new System.Windows.Forms.CheckBox();
      GenCbAnsiCheck = new System.Windows.Forms.CheckBox();
      SwitchIecCheck = new System.Windows.Forms.CheckBox();
      SwitchAnsiCheck = new System.Windows.Forms.CheckBox();
      ResultTypeGroupBox = new System.Windows.Forms.GroupBox();
      AlertFlagCheck4 = new System.Windows.Forms.CheckBox();
      AlertCriticalCheck = new System.Windows.Forms.CheckBox();
      AlertMagnitudeCheck = new System.Windows.Forms.CheckBox();
      AlertWorstCaseCheck = new System.Windows.Forms.CheckBox();
      AlertSkipNonAlertedCheck = new System.Windows.Forms.CheckBox();
      AlertFlagCheck1 = new System.Windows.Forms.CheckBox();
      AlertFlagCheck2 = new System.Windows.Forms.CheckBox();
      AlertFlagCheck3 = new System.Windows.Forms.CheckBox();
      ResultAnsiRadio = new System.Windows.Forms.RadioButton();
      ResultIecRadio = new System.Windows.Forms.RadioButton();
      ResultSummaryRadio = new System.Windows.Forms.RadioButton();
      ResultDetailRadio = new System.Windows.Forms.RadioButton();
      ResultAlertRadio = new System.Windows.Forms.RadioButton();
      ResultWorstCaseRadio = new System.Windows.Forms.RadioButton();
      ResultPhaseRadio = new System.Windows.Forms.RadioButton();
      ResultUnitRadio = new System.Windows.Forms.RadioButton();
      GenCBSourceGroup = new System.Windows.Forms.GroupBox();
      GenCbInfoCheck1 = new System.Windows.Forms.CheckBox();
      GenCbInfoCheck2 = new System.Windows.Forms.CheckBox();
      GenCbInfoCheck3 = new System.Windows.Forms.CheckBox();
      GenCbInfoCheck4 = new System.Windows.Forms.CheckBox();
      GenCbInfoCheck5 = new System.Windows.Forms.CheckBox();
      GenCbInfoCheck6 = new System.Windows.Forms.CheckBox();
      AlertOptionsGroupBox = new System.Windows.Forms.GroupBox();
      AlertUnitLabel1 = new System.Windows.Forms.Label();
      AlertUnitLabel2 = new System.Windows.Forms.Label();
      AlertOptionCheck1 = new System.Windows.Forms.CheckBox();
      AlertOptionCheck2 = new System.Windows.Forms.CheckBox();
      AlertValueLabel1 = new System.Windows.Forms.Label();
      AlertValueLabel2 = new System.Windows.Forms.Label();
      AlertValueTextBox1 = new System.Windows.Forms.TextBox();
      AlertOptionCheck3 = new System.Windows.Forms.CheckBox();
      AlertValueTextBox2 = new System.Windows.Forms.TextBox();
      AlertOptionCheck4 = new System.Windows.Forms.CheckBox();
      CancelButton = new System.Windows.Forms.Button();
      RunButton = new System.Windows.Forms.Button();
      ReportButton = new System.Windows.Forms.Button();
      SaveButton = new System.Windows.Forms.Button();
      NotesTextBox = new System.Windows.Forms.TextBox();
      MainTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
      BottomPanel = new System.Windows.Forms.Panel();
      OptionsTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
      OptionsPanel = new System.Windows.Forms.Panel();
      ReportsGroupBox.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize) (ReportGrid)).BeginInit();
      CategoryButtonFlowPanel.SuspendLayout();
      ResultGroupBox.SuspendLayout();
      InfoGroupBox.SuspendLayout();
      BusGroupBox.SuspendLayout();
      ModeGroupBox.SuspendLayout();
      HvcbGroupBox.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize) (CategoryGrid)).BeginInit();
      ((System.ComponentModel.ISupportInitialize) (ReportBindingSource)).BeginInit();
      ((System.ComponentModel.ISupportInitialize) (ReportDataSet)).BeginInit();
      ((System.ComponentModel.ISupportInitialize) (ReportDataTable)).BeginInit();
      AlertGroupBox.SuspendLayout();
      InfoGroup.SuspendLayout();
      ResultTypeGroupBox.SuspendLayout();
      GenCBSourceGroup.SuspendLayout();
      AlertOptionsGroupBox.SuspendLayout();
      MainTableLayoutPanel.SuspendLayout();
      BottomPanel.SuspendLayout();
      OptionsTableLayoutPanel.SuspendLayout();
      OptionsPanel.SuspendLayout();
      this.SuspendLayout();
      //
      //ReportsGroupBox
      //
      ReportsGroupBox.Controls.Add(ReportGrid);
      ReportsGroupBox.Controls.Add(CategoryButtonFlowPanel);
      ReportsGroupBox.Controls.Add(AlertApplyButton);
      resources.ApplyResources(ReportsGroupBox, "grpReports");
      ReportsGroupBox.Name = "grpReports";
      ReportsGroupBox.TabStop = false;
      //
      //dataGridReports
      //
      ReportGrid.AllowUserToAddRows = false;
      ReportGrid.AllowUserToDeleteRows = false;
      ReportGrid.AllowUserToResizeRows = false;
      resources.ApplyResources(ReportGrid, "dataGridReports");
      ReportGrid.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
      ReportGrid.BackgroundColor = System.Drawing.SystemColors.Control;
      ReportGrid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      reportHeaderStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
      reportHeaderStyle.BackColor = System.Drawing.SystemColors.Control;
      reportHeaderStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
      reportHeaderStyle.ForeColor = System.Drawing.SystemColors.WindowText;
      reportHeaderStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      reportHeaderStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      reportHeaderStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
      ReportGrid.ColumnHeadersDefaultCellStyle = reportHeaderStyle;
      reportColumns = new System.Windows.Forms.DataGridViewColumn[]{
      ImageColumn,
      CheckBoxColumn,
      TextBoxColumn};
      ReportGrid.Columns.AddRange(reportColumns);
      reportCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      reportCellStyle.BackColor = System.Drawing.SystemColors.Window;
      reportCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
      reportCellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
      reportCellStyle.SelectionBackColor = System.Drawing.SystemColors.Window;
      reportCellStyle.SelectionForeColor = System.Drawing.SystemColors.ControlText;
      reportCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
      ReportGrid.DefaultCellStyle = reportCellStyle;
      ReportGrid.MultiSelect = false;
      ReportGrid.Name = "dataGridReports";
      ReportGrid.RowHeadersVisible = false;
      ReportGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      ReportGrid.StandardTab = true;
      ReportGrid.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.ReportGridCellClick);
      ReportGrid.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.ResultGridCellMouseClick);
      resources.ApplyResources(ImageColumn, "Reference");
      ImageColumn.Name = "Reference";
      ImageColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
      CheckBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
      resources.ApplyResources(CheckBoxColumn, "Select");
      CheckBoxColumn.Name = "Select";
      CheckBoxColumn.ReadOnly = true;
      CheckBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
      reportsColumnStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
      TextBoxColumn.DefaultCellStyle = reportsColumnStyle;
      resources.ApplyResources(TextBoxColumn, "Reports");
      TextBoxColumn.Name = "Reports";
      TextBoxColumn.ReadOnly = true;
      //
      //CategoryButtonFlowPanel
      //
      CategoryButtonFlowPanel.Controls.Add(ResultGroupBox);
      CategoryButtonFlowPanel.Controls.Add(InfoGroupBox);
      resources.ApplyResources(CategoryButtonFlowPanel, "layoutStudyReports");
      CategoryButtonFlowPanel.Name = "layoutStudyReports";
      //
      //ResultGroupBox
      //
      ResultGroupBox.Controls.Add(DeviceAnsiRadio);
      ResultGroupBox.Controls.Add(DeviceIecRadio);
      resources.ApplyResources(ResultGroupBox, "grpStandard");
      ResultGroupBox.Name = "grpStandard";
      ResultGroupBox.TabStop = false;
      //
      //radIEC
      //
      resources.ApplyResources(DeviceAnsiRadio, "radIEC");
      DeviceAnsiRadio.Name = "radIEC";
      DeviceAnsiRadio.UseVisualStyleBackColor = true;
      DeviceAnsiRadio.Click += new System.EventHandler(this.StandardRadioClick);
      //
      //radANSI
      //
      resources.ApplyResources(DeviceIecRadio, "radANSI");
      DeviceIecRadio.Checked = true;
      DeviceIecRadio.Name = "radANSI";
      DeviceIecRadio.TabStop = true;
      DeviceIecRadio.UseVisualStyleBackColor = true;
      DeviceIecRadio.Click += new System.EventHandler(this.StandardRadioClick);
      //
      //InfoGroupBox
      //
      InfoGroupBox.Controls.Add(StandardAnsiRadio);
      InfoGroupBox.Controls.Add(StandardIecRadio);
      resources.ApplyResources(InfoGroupBox, "grpStudy");
      InfoGroupBox.Name = "grpStudy";
      InfoGroupBox.TabStop = false;
      //
      //rad1Ph
      //
      resources.ApplyResources(StandardAnsiRadio, "rad1Ph");
      StandardAnsiRadio.Name = "rad1Ph";
      StandardAnsiRadio.UseVisualStyleBackColor = true;
      StandardAnsiRadio.Click += new System.EventHandler(this.StudyRadioClick);
      //
      //rad3Ph
      //
      resources.ApplyResources(StandardIecRadio, "rad3Ph");
      StandardIecRadio.Checked = true;
      StandardIecRadio.Name = "rad3Ph";
      StandardIecRadio.TabStop = true;
      StandardIecRadio.UseVisualStyleBackColor = true;
      StandardIecRadio.Click += new System.EventHandler(this.StudyRadioClick);
      //
      //btnSelectReport
      //
      resources.ApplyResources(AlertApplyButton, "btnSelectReport");
      AlertApplyButton.Name = "btnSelectReport";
      AlertApplyButton.UseVisualStyleBackColor = true;
      AlertApplyButton.Click += new System.EventHandler(this.SelectReportButtonClick);
      //
      //BusGroupBox
      //
      BusGroupBox.Controls.Add(HvcbAnsiRadio);
      BusGroupBox.Controls.Add(HvcbIecRadio);
      BusGroupBox.Controls.Add(LvcbAnsiRadio);
      BusGroupBox.Controls.Add(LvcbIecRadio);
      BusGroupBox.Controls.Add(FuseAnsiRadio);
      BusGroupBox.Controls.Add(FuseIecRadio);
      resources.ApplyResources(BusGroupBox, "grpDeviceType");
      BusGroupBox.Name = "grpDeviceType";
      BusGroupBox.TabStop = false;
      //
      //radDeviceGenCB
      //
      resources.ApplyResources(HvcbAnsiRadio, "radDeviceGenCB");
      HvcbAnsiRadio.Name = "radDeviceGenCB";
      HvcbAnsiRadio.TabStop = true;
      HvcbAnsiRadio.UseVisualStyleBackColor = true;
      HvcbAnsiRadio.Click += new System.EventHandler(this.DeviceTypeRadioClick);
      //
      //radDeviceSwitch
      //
      resources.ApplyResources(HvcbIecRadio, "radDeviceSwitch");
      HvcbIecRadio.Name = "radDeviceSwitch";
      HvcbIecRadio.TabStop = true;
      HvcbIecRadio.UseVisualStyleBackColor = true;
      HvcbIecRadio.Click += new System.EventHandler(this.DeviceTypeRadioClick);
      //
      //radDeviceFuse
      //
      resources.ApplyResources(LvcbAnsiRadio, "radDeviceFuse");
      LvcbAnsiRadio.Name = "radDeviceFuse";
      LvcbAnsiRadio.TabStop = true;
      LvcbAnsiRadio.UseVisualStyleBackColor = true;
      LvcbAnsiRadio.Click += new System.EventHandler(this.DeviceTypeRadioClick);
      //
      //radDeviceLVCB
      //
      resources.ApplyResources(LvcbIecRadio, "radDeviceLVCB");
      LvcbIecRadio.Name = "radDeviceLVCB";
      LvcbIecRadio.TabStop = true;
      LvcbIecRadio.UseVisualStyleBackColor = true;
      LvcbIecRadio.Click += new System.EventHandler(this.DeviceTypeRadioClick);
      //
      //radDeviceHVCB
      //
      resources.ApplyResources(FuseAnsiRadio, "radDeviceHVCB");
      FuseAnsiRadio.Name = "radDeviceHVCB";
      FuseAnsiRadio.UseVisualStyleBackColor = true;
      FuseAnsiRadio.Click += new System.EventHandler(this.DeviceTypeRadioClick);
      //
      //radDeviceBus
      //
      resources.ApplyResources(FuseIecRadio, "radDeviceBus");
      FuseIecRadio.Checked = true;
      FuseIecRadio.Name = "radDeviceBus";
      FuseIecRadio.TabStop = true;
      FuseIecRadio.UseVisualStyleBackColor = true;
      FuseIecRadio.Click += new System.EventHandler(this.DeviceTypeRadioClick);
      //
      //ModeGroupBox
      //
      ModeGroupBox.Controls.Add(NotesTextBox);
      ModeGroupBox.Controls.Add(ModeSingleRadio);
      ModeGroupBox.Controls.Add(ModeMultiRadio);
      resources.ApplyResources(ModeGroupBox, "grpProject");
      ModeGroupBox.Name = "grpProject";
      ModeGroupBox.TabStop = false;
      //
      //radDirectory
      //
      resources.ApplyResources(ModeSingleRadio, "radDirectory");
      ModeSingleRadio.Name = "radDirectory";
      ModeSingleRadio.UseVisualStyleBackColor = true;
      ModeSingleRadio.Click += new System.EventHandler(this.ProjectRadioClick);
      //
      //radProject
      //
      resources.ApplyResources(ModeMultiRadio, "radProject");
      ModeMultiRadio.Checked = true;
      ModeMultiRadio.Name = "radProject";
      ModeMultiRadio.TabStop = true;
      ModeMultiRadio.UseVisualStyleBackColor = true;
      ModeMultiRadio.Click += new System.EventHandler(this.ProjectRadioClick);
      //
      //HvcbGroupBox
      //
      HvcbGroupBox.Controls.Add(BusAnsiRadio);
      HvcbGroupBox.Controls.Add(BusIecRadio);
      resources.ApplyResources(HvcbGroupBox, "grpSelection");
      HvcbGroupBox.Name = "grpSelection";
      HvcbGroupBox.TabStop = false;
      //
      //radDeviceDuty
      //
      resources.ApplyResources(BusAnsiRadio, "radDeviceDuty");
      BusAnsiRadio.Name = "radDeviceDuty";
      BusAnsiRadio.UseVisualStyleBackColor = true;
      BusAnsiRadio.Click += new System.EventHandler(this.SelectionRadioClick);
      //
      //radGeneral
      //
      resources.ApplyResources(BusIecRadio, "radGeneral");
      BusIecRadio.Checked = true;
      BusIecRadio.Name = "radGeneral";
      BusIecRadio.TabStop = true;
      BusIecRadio.UseVisualStyleBackColor = true;
      BusIecRadio.Click += new System.EventHandler(this.SelectionRadioClick);
      //
      //dataGridData
      //
      CategoryGrid.AllowUserToAddRows = false;
      CategoryGrid.AllowUserToDeleteRows = false;
      CategoryGrid.AutoGenerateColumns = false;
      CategoryGrid.BackgroundColor = System.Drawing.SystemColors.Control;
      CategoryGrid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      dataHeaderStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
      dataHeaderStyle.BackColor = System.Drawing.SystemColors.Control;
      dataHeaderStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
      dataHeaderStyle.ForeColor = System.Drawing.SystemColors.WindowText;
      dataHeaderStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      dataHeaderStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      dataHeaderStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
      CategoryGrid.ColumnHeadersDefaultCellStyle = dataHeaderStyle;
      CategoryGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      dataColumns = new System.Windows.Forms.DataGridViewColumn[]{
      FilterTextBoxColumn};
      CategoryGrid.Columns.AddRange(dataColumns);
      CategoryGrid.ColumnsLayout = "100";
      CategoryGrid.DataSource = ReportBindingSource;
      resources.ApplyResources(CategoryGrid, "dataGridData");
      CategoryGrid.Name = "dataGridData";
      CategoryGrid.ReadOnly = true;
      CategoryGrid.ReadOnlyColor = System.Drawing.SystemColors.Control;
      CategoryGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
      CategoryGrid.VerifyColor = System.Drawing.Color.Red;
      CategoryGrid.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridCellClick);
      CategoryGrid.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.DataGridCellFormatting);
      FilterTextBoxColumn.DataPropertyName = "ColumnID";
      FilterTextBoxColumn.DecLen = ((byte) (2));
      idColumnStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      FilterTextBoxColumn.DefaultCellStyle = idColumnStyle;
      FilterTextBoxColumn.Frozen = true;
      resources.ApplyResources(FilterTextBoxColumn, "ColumnID_Grid");
      FilterTextBoxColumn.Name = "ColumnID_Grid";
      FilterTextBoxColumn.ReadOnly = true;
      FilterTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      //
      //ReportBindingSource
      //
      ReportBindingSource.DataMember = "SCDAResults";
      ReportBindingSource.DataSource = ReportDataSet;
      //
      //ReportDataSet
      //
      ReportDataSet.DataSetName = "NewDataSet";
      tables = new System.Data.DataTable[]{
      ReportDataTable};
      ReportDataSet.Tables.AddRange(tables);
      tableColumns = new System.Data.DataColumn[]{
      ReportDataColumn};
      ReportDataTable.Columns.AddRange(tableColumns);
      ReportDataTable.TableName = "SCDAResults";
      //
      //ColumnID
      //
      ReportDataColumn.Caption = "ID";
      ReportDataColumn.ColumnName = "ColumnID";
      //
      //AlertGroupBox
      //
      AlertGroupBox.Controls.Add(VoltageUnitCombo);
      AlertGroupBox.Controls.Add(CurrentUnitLabel);
      AlertGroupBox.Controls.Add(CurrentUnitCombo);
      AlertGroupBox.Controls.Add(VoltageUnitLabel);
      resources.ApplyResources(AlertGroupBox, "grpUnit");
      AlertGroupBox.Name = "grpUnit";
      AlertGroupBox.TabStop = false;
      //
      //comboVoltageUnit
      //
      VoltageUnitCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      resources.ApplyResources(VoltageUnitCombo, "comboVoltageUnit");
      VoltageUnitCombo.Name = "comboVoltageUnit";
      VoltageUnitCombo.SelectionChangeCommitted += new System.EventHandler(this.VoltageUnitChanged);
      //
      //labVoltage
      //
      resources.ApplyResources(CurrentUnitLabel, "labVoltage");
      CurrentUnitLabel.Name = "labVoltage";
      //
      //comboCurrentUnit
      //
      CurrentUnitCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      resources.ApplyResources(CurrentUnitCombo, "comboCurrentUnit");
      CurrentUnitCombo.Name = "comboCurrentUnit";
      CurrentUnitCombo.SelectionChangeCommitted += new System.EventHandler(this.CurrentUnitChanged);
      //
      //labCurrent
      //
      resources.ApplyResources(VoltageUnitLabel, "labCurrent");
      VoltageUnitLabel.Name = "labCurrent";
      //
      //InfoGroup
      //
      InfoGroup.Controls.Add(InfoCheck6);
      InfoGroup.Controls.Add(GenCbSourceCheck);
      InfoGroup.Controls.Add(GenCbIecCheck);
      InfoGroup.Controls.Add(GenCbAnsiCheck);
      InfoGroup.Controls.Add(SwitchIecCheck);
      InfoGroup.Controls.Add(SwitchAnsiCheck);
      resources.ApplyResources(InfoGroup, "grpInfo");
      InfoGroup.Name = "grpInfo";
      InfoGroup.TabStop = false;
      //
      //chkInfo6
      //
      resources.ApplyResources(InfoCheck6, "chkInfo6");
      InfoCheck6.Name = "chkInfo6";
      InfoCheck6.UseVisualStyleBackColor = true;
      InfoCheck6.Click += new System.EventHandler(this.InfoCheckBoxCheckedChanged);
      //
      //chkInfo5
      //
      resources.ApplyResources(GenCbSourceCheck, "chkInfo5");
      GenCbSourceCheck.Name = "chkInfo5";
      GenCbSourceCheck.UseVisualStyleBackColor = true;
      GenCbSourceCheck.Click += new System.EventHandler(this.InfoCheckBoxCheckedChanged);
      //
      //chkInfo4
      //
      resources.ApplyResources(GenCbIecCheck, "chkInfo4");
      GenCbIecCheck.Name = "chkInfo4";
      GenCbIecCheck.UseVisualStyleBackColor = true;
      GenCbIecCheck.Click += new System.EventHandler(this.InfoCheckBoxCheckedChanged);
      //
      //chkInfo3
      //
      resources.ApplyResources(GenCbAnsiCheck, "chkInfo3");
      GenCbAnsiCheck.Name = "chkInfo3";
      GenCbAnsiCheck.UseVisualStyleBackColor = true;
      GenCbAnsiCheck.Click += new System.EventHandler(this.InfoCheckBoxCheckedChanged);
      //
      //chkInfo2
      //
      resources.ApplyResources(SwitchIecCheck, "chkInfo2");
      SwitchIecCheck.Name = "chkInfo2";
      SwitchIecCheck.UseVisualStyleBackColor = true;
      SwitchIecCheck.Click += new System.EventHandler(this.InfoCheckBoxCheckedChanged);
      //
      //chkInfo1
      //
      resources.ApplyResources(SwitchAnsiCheck, "chkInfo1");
      SwitchAnsiCheck.Name = "chkInfo1";
      SwitchAnsiCheck.UseVisualStyleBackColor = true;
      SwitchAnsiCheck.Click += new System.EventHandler(this.InfoCheckBoxCheckedChanged);
      //
      //ResultTypeGroupBox
      //
      ResultTypeGroupBox.Controls.Add(AlertFlagCheck4);
      ResultTypeGroupBox.Controls.Add(AlertCriticalCheck);
      ResultTypeGroupBox.Controls.Add(AlertMagnitudeCheck);
      ResultTypeGroupBox.Controls.Add(AlertWorstCaseCheck);
      ResultTypeGroupBox.Controls.Add(AlertSkipNonAlertedCheck);
      ResultTypeGroupBox.Controls.Add(AlertFlagCheck1);
      ResultTypeGroupBox.Controls.Add(AlertFlagCheck2);
      ResultTypeGroupBox.Controls.Add(AlertFlagCheck3);
      ResultTypeGroupBox.Controls.Add(ResultAnsiRadio);
      ResultTypeGroupBox.Controls.Add(ResultIecRadio);
      ResultTypeGroupBox.Controls.Add(ResultSummaryRadio);
      ResultTypeGroupBox.Controls.Add(ResultDetailRadio);
      ResultTypeGroupBox.Controls.Add(ResultAlertRadio);
      ResultTypeGroupBox.Controls.Add(ResultWorstCaseRadio);
      ResultTypeGroupBox.Controls.Add(ResultPhaseRadio);
      ResultTypeGroupBox.Controls.Add(ResultUnitRadio);
      resources.ApplyResources(ResultTypeGroupBox, "grpResult");
      ResultTypeGroupBox.Name = "grpResult";
      ResultTypeGroupBox.TabStop = false;
      //
      //chkResult8
      //
      resources.ApplyResources(AlertFlagCheck4, "chkResult8");
      AlertFlagCheck4.Name = "chkResult8";
      AlertFlagCheck4.UseVisualStyleBackColor = true;
      AlertFlagCheck4.Click += new System.EventHandler(this.ResultCheckBoxClick);
      //
      //chkResult7
      //
      resources.ApplyResources(AlertCriticalCheck, "chkResult7");
      AlertCriticalCheck.Name = "chkResult7";
      AlertCriticalCheck.UseVisualStyleBackColor = true;
      AlertCriticalCheck.Click += new System.EventHandler(this.ResultCheckBoxClick);
      //
      //chkResult6
      //
      resources.ApplyResources(AlertMagnitudeCheck, "chkResult6");
      AlertMagnitudeCheck.Name = "chkResult6";
      AlertMagnitudeCheck.UseVisualStyleBackColor = true;
      AlertMagnitudeCheck.Click += new System.EventHandler(this.ResultCheckBoxClick);
      //
      //chkResult5
      //
      resources.ApplyResources(AlertWorstCaseCheck, "chkResult5");
      AlertWorstCaseCheck.Name = "chkResult5";
      AlertWorstCaseCheck.UseVisualStyleBackColor = true;
      AlertWorstCaseCheck.Click += new System.EventHandler(this.ResultCheckBoxClick);
      //
      //chkResult4
      //
      resources.ApplyResources(AlertSkipNonAlertedCheck, "chkResult4");
      AlertSkipNonAlertedCheck.Name = "chkResult4";
      AlertSkipNonAlertedCheck.UseVisualStyleBackColor = true;
      AlertSkipNonAlertedCheck.Click += new System.EventHandler(this.ResultCheckBoxClick);
      //
      //chkResult3
      //
      resources.ApplyResources(AlertFlagCheck1, "chkResult3");
      AlertFlagCheck1.Name = "chkResult3";
      AlertFlagCheck1.UseVisualStyleBackColor = true;
      AlertFlagCheck1.Click += new System.EventHandler(this.ResultCheckBoxClick);
      //
      //chkResult2
      //
      resources.ApplyResources(AlertFlagCheck2, "chkResult2");
      AlertFlagCheck2.Name = "chkResult2";
      AlertFlagCheck2.UseVisualStyleBackColor = true;
      AlertFlagCheck2.Click += new System.EventHandler(this.ResultCheckBoxClick);
      //
      //chkResult1
      //
      resources.ApplyResources(AlertFlagCheck3, "chkResult1");
      AlertFlagCheck3.Name = "chkResult1";
      AlertFlagCheck3.UseVisualStyleBackColor = true;
      AlertFlagCheck3.Click += new System.EventHandler(this.ResultCheckBoxClick);
      //
      //radResult8
      //
      resources.ApplyResources(ResultAnsiRadio, "radResult8");
      ResultAnsiRadio.Name = "radResult8";
      ResultAnsiRadio.TabStop = true;
      ResultAnsiRadio.UseVisualStyleBackColor = true;
      ResultAnsiRadio.Click += new System.EventHandler(this.ResultRadioCheckedChanged);
      //
      //radResult7
      //
      resources.ApplyResources(ResultIecRadio, "radResult7");
      ResultIecRadio.Name = "radResult7";
      ResultIecRadio.TabStop = true;
      ResultIecRadio.UseVisualStyleBackColor = true;
      ResultIecRadio.Click += new System.EventHandler(this.ResultRadioCheckedChanged);
      //
      //radResult6
      //
      resources.ApplyResources(ResultSummaryRadio, "radResult6");
      ResultSummaryRadio.Name = "radResult6";
      ResultSummaryRadio.TabStop = true;
      ResultSummaryRadio.UseVisualStyleBackColor = true;
      ResultSummaryRadio.Click += new System.EventHandler(this.ResultRadioCheckedChanged);
      //
      //radResult5
      //
      resources.ApplyResources(ResultDetailRadio, "radResult5");
      ResultDetailRadio.Name = "radResult5";
      ResultDetailRadio.TabStop = true;
      ResultDetailRadio.UseVisualStyleBackColor = true;
      ResultDetailRadio.Click += new System.EventHandler(this.ResultRadioCheckedChanged);
      //
      //radResult4
      //
      resources.ApplyResources(ResultAlertRadio, "radResult4");
      ResultAlertRadio.Name = "radResult4";
      ResultAlertRadio.TabStop = true;
      ResultAlertRadio.UseVisualStyleBackColor = true;
      ResultAlertRadio.Click += new System.EventHandler(this.ResultRadioCheckedChanged);
      //
      //radResult3
      //
      resources.ApplyResources(ResultWorstCaseRadio, "radResult3");
      ResultWorstCaseRadio.Name = "radResult3";
      ResultWorstCaseRadio.TabStop = true;
      ResultWorstCaseRadio.UseVisualStyleBackColor = true;
      ResultWorstCaseRadio.Click += new System.EventHandler(this.ResultRadioCheckedChanged);
      //
      //radResult2
      //
      resources.ApplyResources(ResultPhaseRadio, "radResult2");
      ResultPhaseRadio.Name = "radResult2";
      ResultPhaseRadio.UseVisualStyleBackColor = true;
      ResultPhaseRadio.Click += new System.EventHandler(this.ResultRadioCheckedChanged);
      //
      //radResult1
      //
      resources.ApplyResources(ResultUnitRadio, "radResult1");
      ResultUnitRadio.Checked = true;
      ResultUnitRadio.Name = "radResult1";
      ResultUnitRadio.TabStop = true;
      ResultUnitRadio.UseVisualStyleBackColor = true;
      ResultUnitRadio.Click += new System.EventHandler(this.ResultRadioCheckedChanged);
      //
      //GenCBSourceGroup
      //
      GenCBSourceGroup.Controls.Add(GenCbInfoCheck1);
      GenCBSourceGroup.Controls.Add(GenCbInfoCheck2);
      GenCBSourceGroup.Controls.Add(GenCbInfoCheck3);
      GenCBSourceGroup.Controls.Add(GenCbInfoCheck4);
      GenCBSourceGroup.Controls.Add(GenCbInfoCheck5);
      GenCBSourceGroup.Controls.Add(GenCbInfoCheck6);
      resources.ApplyResources(GenCBSourceGroup, "grpGenCBSource");
      GenCBSourceGroup.Name = "grpGenCBSource";
      GenCBSourceGroup.TabStop = false;
      //
      //chkGenCBSource6
      //
      resources.ApplyResources(GenCbInfoCheck1, "chkGenCBSource6");
      GenCbInfoCheck1.Name = "chkGenCBSource6";
      GenCbInfoCheck1.UseVisualStyleBackColor = true;
      GenCbInfoCheck1.Click += new System.EventHandler(this.GenCBSourceCheckedChanged);
      //
      //chkGenCBSource5
      //
      resources.ApplyResources(GenCbInfoCheck2, "chkGenCBSource5");
      GenCbInfoCheck2.Name = "chkGenCBSource5";
      GenCbInfoCheck2.UseVisualStyleBackColor = true;
      GenCbInfoCheck2.Click += new System.EventHandler(this.GenCBSourceCheckedChanged);
      //
      //chkGenCBSource4
      //
      resources.ApplyResources(GenCbInfoCheck3, "chkGenCBSource4");
      GenCbInfoCheck3.Name = "chkGenCBSource4";
      GenCbInfoCheck3.UseVisualStyleBackColor = true;
      GenCbInfoCheck3.Click += new System.EventHandler(this.GenCBSourceCheckedChanged);
      //
      //chkGenCBSource3
      //
      resources.ApplyResources(GenCbInfoCheck4, "chkGenCBSource3");
      GenCbInfoCheck4.Name = "chkGenCBSource3";
      GenCbInfoCheck4.UseVisualStyleBackColor = true;
      GenCbInfoCheck4.Click += new System.EventHandler(this.GenCBSourceCheckedChanged);
      //
      //chkGenCBSource2
      //
      resources.ApplyResources(GenCbInfoCheck5, "chkGenCBSource2");
      GenCbInfoCheck5.Name = "chkGenCBSource2";
      GenCbInfoCheck5.UseVisualStyleBackColor = true;
      GenCbInfoCheck5.Click += new System.EventHandler(this.GenCBSourceCheckedChanged);
      //
      //chkGenCBSource1
      //
      resources.ApplyResources(GenCbInfoCheck6, "chkGenCBSource1");
      GenCbInfoCheck6.Name = "chkGenCBSource1";
      GenCbInfoCheck6.UseVisualStyleBackColor = true;
      GenCbInfoCheck6.Click += new System.EventHandler(this.GenCBSourceCheckedChanged);
      //
      //AlertOptionsGroupBox
      //
      AlertOptionsGroupBox.Controls.Add(AlertUnitLabel1);
      AlertOptionsGroupBox.Controls.Add(AlertUnitLabel2);
      AlertOptionsGroupBox.Controls.Add(AlertOptionCheck1);
      AlertOptionsGroupBox.Controls.Add(AlertOptionCheck2);
      AlertOptionsGroupBox.Controls.Add(AlertValueLabel1);
      AlertOptionsGroupBox.Controls.Add(AlertValueLabel2);
      AlertOptionsGroupBox.Controls.Add(AlertValueTextBox1);
      AlertOptionsGroupBox.Controls.Add(AlertOptionCheck3);
      AlertOptionsGroupBox.Controls.Add(AlertValueTextBox2);
      AlertOptionsGroupBox.Controls.Add(AlertOptionCheck4);
      resources.ApplyResources(AlertOptionsGroupBox, "grpAlert");
      AlertOptionsGroupBox.Name = "grpAlert";
      AlertOptionsGroupBox.TabStop = false;
      AlertOptionsGroupBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.PanelMouseMoveKillFocus);
      //
      //labMarginalColor
      //
      resources.ApplyResources(AlertUnitLabel1, "labMarginalColor");
      AlertUnitLabel1.BackColor = System.Drawing.Color.Magenta;
      AlertUnitLabel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      AlertUnitLabel1.Name = "labMarginalColor";
      AlertUnitLabel1.Click += new System.EventHandler(this.AlertColorLabelClick);
      //
      //labCriticalColor
      //
      resources.ApplyResources(AlertUnitLabel2, "labCriticalColor");
      AlertUnitLabel2.BackColor = System.Drawing.Color.Red;
      AlertUnitLabel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      AlertUnitLabel2.Name = "labCriticalColor";
      AlertUnitLabel2.Click += new System.EventHandler(this.AlertColorLabelClick);
      //
      //chkSkipNonAlerted
      //
      resources.ApplyResources(AlertOptionCheck1, "chkSkipNonAlerted");
      AlertOptionCheck1.Name = "chkSkipNonAlerted";
      AlertOptionCheck1.UseVisualStyleBackColor = true;
      AlertOptionCheck1.Click += new System.EventHandler(this.SkipNonAlertedClick);
      //
      //chkWorstCase
      //
      resources.ApplyResources(AlertOptionCheck2, "chkWorstCase");
      AlertOptionCheck2.Name = "chkWorstCase";
      AlertOptionCheck2.UseVisualStyleBackColor = true;
      AlertOptionCheck2.Click += new System.EventHandler(this.WorstCaseClick);
      //
      //labMRUnit
      //
      resources.ApplyResources(AlertValueLabel1, "labMRUnit");
      AlertValueLabel1.Name = "labMRUnit";
      //
      //labCRUnit
      //
      resources.ApplyResources(AlertValueLabel2, "labCRUnit");
      AlertValueLabel2.Name = "labCRUnit";
      //
      //edtMarginal
      //
      resources.ApplyResources(AlertValueTextBox1, "edtMarginal");
      AlertValueTextBox1.Name = "edtMarginal";
      AlertValueTextBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EditKeyDown);
      AlertValueTextBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EditKeyPress);
      AlertValueTextBox1.Leave += new System.EventHandler(this.EditLeave);
      //
      //chkMarginal
      //
      resources.ApplyResources(AlertOptionCheck3, "chkMarginal");
      AlertOptionCheck3.Name = "chkMarginal";
      AlertOptionCheck3.UseVisualStyleBackColor = true;
      AlertOptionCheck3.Click += new System.EventHandler(this.MarginalCheckClick);
      //
      //edtCritical
      //
      resources.ApplyResources(AlertValueTextBox2, "edtCritical");
      AlertValueTextBox2.Name = "edtCritical";
      AlertValueTextBox2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EditKeyDown);
      AlertValueTextBox2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EditKeyPress);
      AlertValueTextBox2.Leave += new System.EventHandler(this.EditLeave);
      //
      //chkCritical
      //
      resources.ApplyResources(AlertOptionCheck4, "chkCritical");
      AlertOptionCheck4.Name = "chkCritical";
      AlertOptionCheck4.UseVisualStyleBackColor = true;
      AlertOptionCheck4.Click += new System.EventHandler(this.CriticalCheckClick);
      //
      //btnExport
      //
      resources.ApplyResources(CancelButton, "btnExport");
      CancelButton.Name = "btnExport";
      CancelButton.UseVisualStyleBackColor = true;
      CancelButton.Click += new System.EventHandler(this.ExportButtonClick);
      //
      //btnHelp
      //
      resources.ApplyResources(RunButton, "btnHelp");
      RunButton.Name = "btnHelp";
      RunButton.UseVisualStyleBackColor = true;
      RunButton.Click += new System.EventHandler(this.HelpButtonClick);
      //
      //btnOK
      //
      ReportButton.DialogResult = System.Windows.Forms.DialogResult.OK;
      resources.ApplyResources(ReportButton, "btnOK");
      ReportButton.Name = "btnOK";
      ReportButton.UseVisualStyleBackColor = true;
      ReportButton.Click += new System.EventHandler(this.OkButtonClick);
      //
      //btnCancel
      //
      SaveButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      resources.ApplyResources(SaveButton, "btnCancel");
      SaveButton.Name = "btnCancel";
      SaveButton.UseVisualStyleBackColor = true;
      SaveButton.Click += new System.EventHandler(this.CancelButtonClick);
      //
      //textProjectName
      //
      resources.ApplyResources(NotesTextBox, "textProjectName");
      NotesTextBox.Name = "textProjectName";
      NotesTextBox.ReadOnly = true;
      //
      //tableLayoutPanel1
      //
      resources.ApplyResources(MainTableLayoutPanel, "tableLayoutPanel1");
      MainTableLayoutPanel.Controls.Add(ReportsGroupBox, 0, 0);
      MainTableLayoutPanel.Controls.Add(BottomPanel, 0, 1);
      MainTableLayoutPanel.Name = "tableLayoutPanel1";
      //
      //panel1
      //
      resources.ApplyResources(BottomPanel, "panel1");
      BottomPanel.Controls.Add(ModeGroupBox);
      BottomPanel.Controls.Add(BusGroupBox);
      BottomPanel.Controls.Add(HvcbGroupBox);
      BottomPanel.Name = "panel1";
      //
      //tableLayoutPanel2
      //
      resources.ApplyResources(OptionsTableLayoutPanel, "tableLayoutPanel2");
      OptionsTableLayoutPanel.Controls.Add(CategoryGrid, 0, 0);
      OptionsTableLayoutPanel.Controls.Add(OptionsPanel, 0, 1);
      OptionsTableLayoutPanel.Name = "tableLayoutPanel2";
      //
      //panel2
      //
      resources.ApplyResources(OptionsPanel, "panel2");
      OptionsPanel.Controls.Add(GenCBSourceGroup);
      OptionsPanel.Controls.Add(ResultTypeGroupBox);
      OptionsPanel.Controls.Add(InfoGroup);
      OptionsPanel.Controls.Add(AlertGroupBox);
      OptionsPanel.Controls.Add(AlertOptionsGroupBox);
      OptionsPanel.Name = "panel2";
      //
      //SCDutyAnalyzerForm
      //
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(OptionsTableLayoutPanel);
      this.Controls.Add(MainTableLayoutPanel);
      this.Controls.Add(ReportButton);
      this.Controls.Add(RunButton);
      this.Controls.Add(SaveButton);
      this.Controls.Add(CancelButton);
      MaximizeBox = false;
      MinimizeBox = false;
      this.Name = "SCDutyAnalyzerForm";
      ShowInTaskbar = false;
      this.Load += new System.EventHandler(this.FormLoad);
      this.Click += new System.EventHandler(this.EditsKillFocusOnClick);
      this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.PanelMouseDownKillFocus);
      FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormClosingCheck);
      ReportsGroupBox.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize) (ReportGrid)).EndInit();
      CategoryButtonFlowPanel.ResumeLayout(false);
      ResultGroupBox.ResumeLayout(false);
      ResultGroupBox.PerformLayout();
      InfoGroupBox.ResumeLayout(false);
      InfoGroupBox.PerformLayout();
      BusGroupBox.ResumeLayout(false);
      BusGroupBox.PerformLayout();
      ModeGroupBox.ResumeLayout(false);
      ModeGroupBox.PerformLayout();
      HvcbGroupBox.ResumeLayout(false);
      HvcbGroupBox.PerformLayout();
      ((System.ComponentModel.ISupportInitialize) (CategoryGrid)).EndInit();
      ((System.ComponentModel.ISupportInitialize) (ReportBindingSource)).EndInit();
      ((System.ComponentModel.ISupportInitialize) (ReportDataSet)).EndInit();
      ((System.ComponentModel.ISupportInitialize) (ReportDataTable)).EndInit();
      AlertGroupBox.ResumeLayout(false);
      AlertGroupBox.PerformLayout();
      InfoGroup.ResumeLayout(false);
      InfoGroup.PerformLayout();
      ResultTypeGroupBox.ResumeLayout(false);
      ResultTypeGroupBox.PerformLayout();
      GenCBSourceGroup.ResumeLayout(false);
      GenCBSourceGroup.PerformLayout();
      AlertOptionsGroupBox.ResumeLayout(false);
      AlertOptionsGroupBox.PerformLayout();
      MainTableLayoutPanel.ResumeLayout(false);
      BottomPanel.ResumeLayout(false);
      OptionsTableLayoutPanel.ResumeLayout(false);
      OptionsPanel.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    }

}

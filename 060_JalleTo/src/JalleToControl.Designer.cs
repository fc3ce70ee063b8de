using System.Windows.Forms;


namespace JalleTo
{
    partial class JalleToControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            m_TableData = null;
            m_LastTableData = null;
            m_RM = null;

            base.Dispose(disposing);
        }


        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumnDescriptor1 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumnDescriptor2 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumnDescriptor3 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumnDescriptor4 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumnDescriptor5 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumnDescriptor6 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumnDescriptor7 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumnDescriptor8 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumnDescriptor9 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumnDescriptor10 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumnDescriptor11 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumnDescriptor12 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumnDescriptor13 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumnDescriptor14 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumnDescriptor15 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumnDescriptor16 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumnDescriptor17 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumnDescriptor18 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumnDescriptor19 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumnDescriptor20 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumnDescriptor21 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumnDescriptor22 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumnDescriptor23 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumnDescriptor24 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumnDescriptor25 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumnDescriptor26 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            Syncfusion.Windows.Forms.Grid.Grouping.GridConditionalFormatDescriptor gridConditionalFormatDescriptor1 = new Syncfusion.Windows.Forms.Grid.Grouping.GridConditionalFormatDescriptor();
            Syncfusion.Grouping.RecordFilterDescriptor recordFilterDescriptor1 = new Syncfusion.Grouping.RecordFilterDescriptor();
            Syncfusion.Windows.Forms.Grid.Grouping.GridConditionalFormatDescriptor gridConditionalFormatDescriptor2 = new Syncfusion.Windows.Forms.Grid.Grouping.GridConditionalFormatDescriptor();
            Syncfusion.Grouping.RecordFilterDescriptor recordFilterDescriptor2 = new Syncfusion.Grouping.RecordFilterDescriptor();
            Syncfusion.Windows.Forms.Grid.Grouping.GridConditionalFormatDescriptor gridConditionalFormatDescriptor3 = new Syncfusion.Windows.Forms.Grid.Grouping.GridConditionalFormatDescriptor();
            Syncfusion.Grouping.RecordFilterDescriptor recordFilterDescriptor3 = new Syncfusion.Grouping.RecordFilterDescriptor();
            Syncfusion.Windows.Forms.Grid.Grouping.GridConditionalFormatDescriptor gridConditionalFormatDescriptor4 = new Syncfusion.Windows.Forms.Grid.Grouping.GridConditionalFormatDescriptor();
            Syncfusion.Grouping.RecordFilterDescriptor recordFilterDescriptor4 = new Syncfusion.Grouping.RecordFilterDescriptor();
            Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderRowDescriptor gridStackedHeaderRowDescriptor1 = new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderRowDescriptor();
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumnDescriptor33 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumnDescriptor34 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumnDescriptor35 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumnDescriptor36 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumnDescriptor37 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumnDescriptor38 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumnDescriptor39 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumnDescriptor40 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumnDescriptor41 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            this.AGCViewDataSet = new System.Data.DataSet();
            this.AGCViewTable = new System.Data.DataTable();
            this.AreaNoColumn = new System.Data.DataColumn();
            this.SubSysNoColumn = new System.Data.DataColumn();
            this.RowTypeColumn = new System.Data.DataColumn();
            this.RowTypeNameColumn = new System.Data.DataColumn();
            this.GIDColumn = new System.Data.DataColumn();
            this.IIDColumn = new System.Data.DataColumn();
            this.GenFreqEDSharingColumn = new System.Data.DataColumn();
            this.ControlModeNumberColumn = new System.Data.DataColumn();
            this.ControlModeColumn = new System.Data.DataColumn();
            this.ActualMWColumn = new System.Data.DataColumn();
            this.ActualSpinRsvColumn = new System.Data.DataColumn();
            this.ActualCapacityColumn = new System.Data.DataColumn();
            this.ActualPercentLoadColumn = new System.Data.DataColumn();
            this.ActualPercentkVColumn = new System.Data.DataColumn();
            this.ActualMvarColumn = new System.Data.DataColumn();
            this.ActualFreqColumn = new System.Data.DataColumn();
            this.ActualModeColumn = new System.Data.DataColumn();
            this.AGCCalcACEPartFColumn = new System.Data.DataColumn();
            this.SetPointsMWColumn = new System.Data.DataColumn();
            this.SetPointsMvarColumn = new System.Data.DataColumn();
            this.SetPointsPercentkVColumn = new System.Data.DataColumn();
            this.SetPointsDPColumn = new System.Data.DataColumn();
            this.SetPointsDFColumn = new System.Data.DataColumn();
            this.EDMWColumn = new System.Data.DataColumn();
            this.EDMvarColumn = new System.Data.DataColumn();
            this.EDPercentkVColumn = new System.Data.DataColumn();
            this.AGCCalcACEAlertColumn = new System.Data.DataColumn();
            this.ActualFreqAlertColumn = new System.Data.DataColumn();
            this.ActualSpinRsvAlertColumn = new System.Data.DataColumn();
            this.SubRowExpandedColumn = new System.Data.DataColumn();
            this.GeneratorAlertColumn = new System.Data.DataColumn();
            this.UnitCommitValueColumn = new System.Data.DataColumn();
            this.UnitCommitColumn = new System.Data.DataColumn();
            this.GeneratorOOSColumn = new System.Data.DataColumn();
            this.GeneratorShutdownColumn = new System.Data.DataColumn();
            this.AGCLogTable = new System.Data.DataTable();
            this.RealTimeColumn = new System.Data.DataColumn();
            this.TimeColumn = new System.Data.DataColumn();
            this.IDColumn = new System.Data.DataColumn();
            this.AreaColumn = new System.Data.DataColumn();
            this.AreaNameColumn = new System.Data.DataColumn();
            this.TypeColumn = new System.Data.DataColumn();
            this.ExistingSetpointColumn = new System.Data.DataColumn();
            this.NewSetpointColumn = new System.Data.DataColumn();
            this.StatusColumn = new System.Data.DataColumn();
            this.ControlColumn = new System.Data.DataColumn();
            this.AGCViewGridGroupingCtrl = new Syncfusion.Windows.Forms.Grid.Grouping.GridGroupingControl();
            this.BottomMiddleFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.GroupBoxAGC = new System.Windows.Forms.GroupBox();
            this.BtnAGCOnDemand = new System.Windows.Forms.Button();
            this.agcCurrentStatusTextBox = new System.Windows.Forms.TextBox();
            this.agcCurrentStatusLabel = new System.Windows.Forms.Label();
            this.agcNextCalculationTextBox = new System.Windows.Forms.TextBox();
            this.agcNextCalculationLabel = new System.Windows.Forms.Label();
            this.GroupBoxED = new System.Windows.Forms.GroupBox();
            this.BtnEDOnDemand = new System.Windows.Forms.Button();
            this.edCurrentStatusTextBox = new System.Windows.Forms.TextBox();
            this.edCurrentStatusLabel = new System.Windows.Forms.Label();
            this.edNextCalculationTextBox = new System.Windows.Forms.TextBox();
            this.edNextCalculationLabel = new System.Windows.Forms.Label();
            this.GroupBoxUC = new System.Windows.Forms.GroupBox();
            this.BtnUCOnDemand = new System.Windows.Forms.Button();
            this.ucCurrentStatusTextBox = new System.Windows.Forms.TextBox();
            this.ucCurrentStatusLabel = new System.Windows.Forms.Label();
            this.ucNextCalculationTextBox = new System.Windows.Forms.TextBox();
            this.ucNextCalculationLabel = new System.Windows.Forms.Label();
            this.BtnImplement = new System.Windows.Forms.Button();
            this.RadBtnAdvisory = new System.Windows.Forms.RadioButton();
            this.RadBtnSupervisory = new System.Windows.Forms.RadioButton();
            this.SplitContainer = new System.Windows.Forms.SplitContainer();
            this.GridGroupingCtrlPanel = new System.Windows.Forms.Panel();
            this.TopPanel = new System.Windows.Forms.Panel();
            this.TopRightFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.DispatchModeLabel = new System.Windows.Forms.Label();
            this.ToolStrip = new System.Windows.Forms.ToolStrip();
            this.ToolStripBtnPrint = new System.Windows.Forms.ToolStripButton();
            this.ToolStripBtnPrintPreview = new System.Windows.Forms.ToolStripButton();
            this.ToolStripBtnFunlData = new System.Windows.Forms.ToolStripButton();
            this.ToolStripBtnExport = new System.Windows.Forms.ToolStripButton();
            this.ToolStripBtnCollapseAll = new System.Windows.Forms.ToolStripButton();
            this.ToolStripBtnCollapseThird = new System.Windows.Forms.ToolStripButton();
            this.ToolStripBtnFilter = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripBtnTimeCorrection = new System.Windows.Forms.ToolStripButton();
            this.ToolStripBtnOptions = new System.Windows.Forms.ToolStripButton();
            this.BottomFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.BtnOK = new System.Windows.Forms.Button();
            this.BtnCancel = new System.Windows.Forms.Button();
            this.BtnHelp = new System.Windows.Forms.Button();
            this.NetworkControlsGroup = new System.Windows.Forms.GroupBox();
            this.AGCLogGridGroupingCtrl = new Syncfusion.Windows.Forms.Grid.Grouping.GridGroupingControl();
            this.GroupBoxOption = new System.Windows.Forms.GroupBox();
            this.precisionEdit = new System.Windows.Forms.TextBox();
            this.precisionLabel = new System.Windows.Forms.Label();
            this.ColumnMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.AGCViewDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AGCViewTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AGCLogTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AGCViewGridGroupingCtrl)).BeginInit();
            this.BottomMiddleFlowLayoutPanel.SuspendLayout();
            this.GroupBoxAGC.SuspendLayout();
            this.GroupBoxED.SuspendLayout();
            this.GroupBoxUC.SuspendLayout();
            this.SplitContainer.Panel1.SuspendLayout();
            this.SplitContainer.Panel2.SuspendLayout();
            this.SplitContainer.SuspendLayout();
            this.GridGroupingCtrlPanel.SuspendLayout();
            this.TopPanel.SuspendLayout();
            this.TopRightFlowLayoutPanel.SuspendLayout();
            this.ToolStrip.SuspendLayout();
            this.BottomFlowLayoutPanel.SuspendLayout();
            this.NetworkControlsGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AGCLogGridGroupingCtrl)).BeginInit();
            this.GroupBoxOption.SuspendLayout();
            this.SuspendLayout();
            // 
            // AGCViewDataSet
            // 
            this.AGCViewDataSet.DataSetName = "AGCViewDataSet";
            this.AGCViewDataSet.Tables.AddRange(new System.Data.DataTable[] {
            this.AGCViewTable,
            this.AGCLogTable});
            // 
            // AGCViewTable
            // 
            this.AGCViewTable.Columns.AddRange(new System.Data.DataColumn[] {
            this.AreaNoColumn,
            this.SubSysNoColumn,
            this.RowTypeColumn,
            this.RowTypeNameColumn,
            this.GIDColumn,
            this.IIDColumn,
            this.GenFreqEDSharingColumn,
            this.ControlModeNumberColumn,
            this.ControlModeColumn,
            this.ActualMWColumn,
            this.ActualSpinRsvColumn,
            this.ActualCapacityColumn,
            this.ActualPercentLoadColumn,
            this.ActualPercentkVColumn,
            this.ActualMvarColumn,
            this.ActualFreqColumn,
            this.ActualModeColumn,
            this.AGCCalcACEPartFColumn,
            this.SetPointsMWColumn,
            this.SetPointsMvarColumn,
            this.SetPointsPercentkVColumn,
            this.SetPointsDPColumn,
            this.SetPointsDFColumn,
            this.EDMWColumn,
            this.EDMvarColumn,
            this.EDPercentkVColumn,
            this.AGCCalcACEAlertColumn,
            this.ActualFreqAlertColumn,
            this.ActualSpinRsvAlertColumn,
            this.SubRowExpandedColumn,
            this.GeneratorAlertColumn,
            this.UnitCommitValueColumn,
            this.UnitCommitColumn,
            this.GeneratorOOSColumn,
            this.GeneratorShutdownColumn});
            this.AGCViewTable.TableName = "AGCViewDataTable";
            // 
            // AreaNoColumn
            // 
            this.AreaNoColumn.ColumnName = "AreaNo";
            this.AreaNoColumn.DataType = typeof(int);
            // 
            // SubSysNoColumn
            // 
            this.SubSysNoColumn.ColumnName = "SubSysNo";
            this.SubSysNoColumn.DataType = typeof(int);
            // 
            // RowTypeColumn
            // 
            this.RowTypeColumn.ColumnName = "RowType";
            this.RowTypeColumn.DataType = typeof(int);
            // 
            // RowTypeNameColumn
            // 
            this.RowTypeNameColumn.Caption = "";
            this.RowTypeNameColumn.ColumnName = "RowTypeName";
            // 
            // GIDColumn
            // 
            this.GIDColumn.ColumnName = "GID";
            this.GIDColumn.DataType = typeof(uint);
            // 
            // IIDColumn
            // 
            this.IIDColumn.ColumnName = "IID";
            this.IIDColumn.DataType = typeof(uint);
            // 
            // GenFreqEDSharingColumn
            // 
            this.GenFreqEDSharingColumn.ColumnName = "GenFreqEDSharing";
            this.GenFreqEDSharingColumn.DataType = typeof(bool);
            // 
            // ControlModeNumberColumn
            // 
            this.ControlModeNumberColumn.ColumnName = "ControlModeNumber";
            this.ControlModeNumberColumn.DataType = typeof(int);
            // 
            // ControlModeColumn
            // 
            this.ControlModeColumn.Caption = "Mode";
            this.ControlModeColumn.ColumnName = "ControlMode";
            // 
            // ActualMWColumn
            // 
            this.ActualMWColumn.Caption = "MW";
            this.ActualMWColumn.ColumnName = "ActualMW";
            // 
            // ActualSpinRsvColumn
            // 
            this.ActualSpinRsvColumn.Caption = "%SR";
            this.ActualSpinRsvColumn.ColumnName = "ActualSpinRsv";
            // 
            // ActualCapacityColumn
            // 
            this.ActualCapacityColumn.Caption = "Capacity";
            this.ActualCapacityColumn.ColumnName = "ActualCapacity";
            // 
            // ActualPercentLoadColumn
            // 
            this.ActualPercentLoadColumn.Caption = "% Loaded";
            this.ActualPercentLoadColumn.ColumnName = "ActualPercentLoad";
            // 
            // ActualPercentkVColumn
            // 
            this.ActualPercentkVColumn.Caption = "kV";
            this.ActualPercentkVColumn.ColumnName = "ActualPercentkV";
            // 
            // ActualMvarColumn
            // 
            this.ActualMvarColumn.Caption = "Mvar";
            this.ActualMvarColumn.ColumnName = "ActualMvar";
            // 
            // ActualFreqColumn
            // 
            this.ActualFreqColumn.Caption = "Freq";
            this.ActualFreqColumn.ColumnName = "ActualFreq";
            // 
            // ActualModeColumn
            // 
            this.ActualModeColumn.Caption = "Mode";
            this.ActualModeColumn.ColumnName = "ActualMode";
            // 
            // AGCCalcACEPartFColumn
            // 
            this.AGCCalcACEPartFColumn.Caption = "p.f.";
            this.AGCCalcACEPartFColumn.ColumnName = "AGCCalcACEPartF";
            // 
            // SetPointsMWColumn
            // 
            this.SetPointsMWColumn.Caption = "MW";
            this.SetPointsMWColumn.ColumnName = "SetPointsMW";
            // 
            // SetPointsMvarColumn
            // 
            this.SetPointsMvarColumn.Caption = "Mvar";
            this.SetPointsMvarColumn.ColumnName = "SetPointsMvar";
            // 
            // SetPointsPercentkVColumn
            // 
            this.SetPointsPercentkVColumn.Caption = "% kV";
            this.SetPointsPercentkVColumn.ColumnName = "SetPointsPercentkV";
            // 
            // SetPointsDPColumn
            // 
            this.SetPointsDPColumn.Caption = "DP";
            this.SetPointsDPColumn.ColumnName = "SetPointsDP";
            // 
            // SetPointsDFColumn
            // 
            this.SetPointsDFColumn.Caption = "DF";
            this.SetPointsDFColumn.ColumnName = "SetPointsDF";
            // 
            // EDMWColumn
            // 
            this.EDMWColumn.Caption = "MW";
            this.EDMWColumn.ColumnName = "EDMW";
            // 
            // EDMvarColumn
            // 
            this.EDMvarColumn.Caption = "Mvar";
            this.EDMvarColumn.ColumnName = "EDMvar";
            // 
            // EDPercentkVColumn
            // 
            this.EDPercentkVColumn.Caption = "%kV";
            this.EDPercentkVColumn.ColumnName = "EDPercentkV";
            // 
            // AGCCalcACEAlertColumn
            // 
            this.AGCCalcACEAlertColumn.ColumnName = "AGCCalcACEAlert";
            this.AGCCalcACEAlertColumn.DataType = typeof(byte);
            // 
            // ActualFreqAlertColumn
            // 
            this.ActualFreqAlertColumn.ColumnName = "ActualFreqAlert";
            this.ActualFreqAlertColumn.DataType = typeof(byte);
            // 
            // ActualSpinRsvAlertColumn
            // 
            this.ActualSpinRsvAlertColumn.ColumnName = "ActualSpinRsvAlert";
            this.ActualSpinRsvAlertColumn.DataType = typeof(byte);
            // 
            // SubRowExpandedColumn
            // 
            this.SubRowExpandedColumn.ColumnName = "SubRowExpanded";
            this.SubRowExpandedColumn.DataType = typeof(bool);
            // 
            // GeneratorAlertColumn
            // 
            this.GeneratorAlertColumn.ColumnName = "GeneratorAlert";
            this.GeneratorAlertColumn.DataType = typeof(bool);
            // 
            // UnitCommitValueColumn
            // 
            this.UnitCommitValueColumn.ColumnName = "UnitCommitValue";
            this.UnitCommitValueColumn.DataType = typeof(int);
            // 
            // UnitCommitColumn
            // 
            this.UnitCommitColumn.Caption = "UC";
            this.UnitCommitColumn.ColumnName = "UnitCommit";
            // 
            // GeneratorOOSColumn
            // 
            this.GeneratorOOSColumn.ColumnName = "GeneratorOOS";
            this.GeneratorOOSColumn.DataType = typeof(bool);
            // 
            // GeneratorShutdownColumn
            // 
            this.GeneratorShutdownColumn.ColumnName = "GeneratorShutdown";
            this.GeneratorShutdownColumn.DataType = typeof(bool);
            // 
            // AGCLogTable
            // 
            this.AGCLogTable.Columns.AddRange(new System.Data.DataColumn[] {
            this.RealTimeColumn,
            this.TimeColumn,
            this.IDColumn,
            this.AreaColumn,
            this.AreaNameColumn,
            this.TypeColumn,
            this.ExistingSetpointColumn,
            this.NewSetpointColumn,
            this.StatusColumn,
            this.ControlColumn});
            this.AGCLogTable.Constraints.AddRange(new System.Data.Constraint[] {
            new System.Data.UniqueConstraint("Constraint1", new string[] {
                        "RealTime",
                        "ID",
                        "Type",
                        "Control"}, true)});
            this.AGCLogTable.PrimaryKey = new System.Data.DataColumn[] {
        this.RealTimeColumn,
        this.IDColumn,
        this.TypeColumn,
        this.ControlColumn};
            this.AGCLogTable.TableName = "AGCLogDataTable";
            // 
            // RealTimeColumn
            // 
            this.RealTimeColumn.AllowDBNull = false;
            this.RealTimeColumn.ColumnName = "RealTime";
            this.RealTimeColumn.DataType = typeof(long);
            // 
            // TimeColumn
            // 
            this.TimeColumn.AllowDBNull = false;
            this.TimeColumn.Caption = "Time";
            this.TimeColumn.ColumnName = "Time";
            // 
            // IDColumn
            // 
            this.IDColumn.AllowDBNull = false;
            this.IDColumn.ColumnName = "ID";
            // 
            // AreaColumn
            // 
            this.AreaColumn.ColumnName = "Area";
            this.AreaColumn.DataType = typeof(int);
            // 
            // AreaNameColumn
            // 
            this.AreaNameColumn.Caption = "Area Name";
            this.AreaNameColumn.ColumnName = "AreaName";
            // 
            // TypeColumn
            // 
            this.TypeColumn.AllowDBNull = false;
            this.TypeColumn.ColumnName = "Type";
            // 
            // ExistingSetpointColumn
            // 
            this.ExistingSetpointColumn.Caption = "Existing Setpoint";
            this.ExistingSetpointColumn.ColumnName = "ExistingSetpoint";
            // 
            // NewSetpointColumn
            // 
            this.NewSetpointColumn.Caption = "New Setpoint";
            this.NewSetpointColumn.ColumnName = "NewSetpoint";
            // 
            // StatusColumn
            // 
            this.StatusColumn.AllowDBNull = false;
            this.StatusColumn.ColumnName = "Status";
            // 
            // ControlColumn
            // 
            this.ControlColumn.AllowDBNull = false;
            this.ControlColumn.ColumnName = "Control";
            // 
            // AGCViewGridGroupingCtrl
            // 
            this.AGCViewGridGroupingCtrl.Appearance.AnyCell.DropDownStyle = Syncfusion.Windows.Forms.Grid.GridDropDownStyle.Exclusive;
            this.AGCViewGridGroupingCtrl.Appearance.AnyCell.ReadOnly = true;
            this.AGCViewGridGroupingCtrl.Appearance.AnyCell.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            this.AGCViewGridGroupingCtrl.Appearance.AnyRecordFieldCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            this.AGCViewGridGroupingCtrl.Appearance.StackedHeaderCell.AutoSize = true;
            this.AGCViewGridGroupingCtrl.Appearance.StackedHeaderCell.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid, System.Drawing.SystemColors.WindowFrame, Syncfusion.Windows.Forms.Grid.GridBorderWeight.Thick);
            this.AGCViewGridGroupingCtrl.BackColor = System.Drawing.SystemColors.Window;
            this.AGCViewGridGroupingCtrl.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.AGCViewGridGroupingCtrl.DataMember = "AGCViewDataTable";
            this.AGCViewGridGroupingCtrl.DataSource = this.AGCViewDataSet;
            this.AGCViewGridGroupingCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AGCViewGridGroupingCtrl.Location = new System.Drawing.Point(0, 0);
            this.AGCViewGridGroupingCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.AGCViewGridGroupingCtrl.Name = "AGCViewGridGroupingCtrl";
            this.AGCViewGridGroupingCtrl.Size = new System.Drawing.Size(938, 302);
            this.AGCViewGridGroupingCtrl.TabIndex = 0;
            // 
            // AGCViewGridGroupingCtrl.TableDescriptor
            // 
            this.AGCViewGridGroupingCtrl.TableDescriptor.AllowEdit = false;
            this.AGCViewGridGroupingCtrl.TableDescriptor.AllowNew = false;
            this.AGCViewGridGroupingCtrl.TableDescriptor.AllowRemove = false;
            this.AGCViewGridGroupingCtrl.TableDescriptor.Appearance.AnyCell.AutoSize = true;
            this.AGCViewGridGroupingCtrl.TableDescriptor.Appearance.AnyCell.Enabled = false;
            this.AGCViewGridGroupingCtrl.TableDescriptor.Appearance.AnyRecordFieldCell.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid, System.Drawing.Color.SkyBlue);
            this.AGCViewGridGroupingCtrl.TableDescriptor.Appearance.AnyRecordFieldCell.Borders.Left = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Dot, System.Drawing.Color.SkyBlue);
            this.AGCViewGridGroupingCtrl.TableDescriptor.Appearance.AnyRecordFieldCell.Borders.Right = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid, System.Drawing.Color.SkyBlue);
            this.AGCViewGridGroupingCtrl.TableDescriptor.Appearance.AnyRecordFieldCell.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Dot, System.Drawing.Color.SkyBlue);
            this.AGCViewGridGroupingCtrl.TableDescriptor.Appearance.AnyRecordFieldCell.CellAppearance = Syncfusion.Windows.Forms.Grid.GridCellAppearance.Flat;
            gridColumnDescriptor1.Appearance.AnyRecordFieldCell.CellType = "Image";
            gridColumnDescriptor1.HeaderText = " ";
            gridColumnDescriptor1.MappingName = "GeneratorAlert";
            gridColumnDescriptor1.Width = 24;
            gridColumnDescriptor2.MappingName = "RowType";
            gridColumnDescriptor2.Width = 69;
            gridColumnDescriptor3.Appearance.AnyRecordFieldCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridColumnDescriptor3.MappingName = "RowTypeName";
            gridColumnDescriptor3.Width = 120;
            gridColumnDescriptor4.MappingName = "IID";
            gridColumnDescriptor4.Width = 36;
            gridColumnDescriptor5.AllowDropDownCell = true;
            gridColumnDescriptor5.MappingName = "GenFreqEDSharing";
            gridColumnDescriptor5.Width = 121;
            gridColumnDescriptor6.MappingName = "ControlModeNumber";
            gridColumnDescriptor6.Width = 126;
            gridColumnDescriptor7.Appearance.AnyRecordFieldCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
            gridColumnDescriptor7.MappingName = "ControlMode";
            gridColumnDescriptor7.Width = 120;
            gridColumnDescriptor8.MappingName = "UnitCommitValue";
            gridColumnDescriptor8.Width = 110;
            gridColumnDescriptor9.HeaderText = "UC";
            gridColumnDescriptor9.MappingName = "UnitCommit";
            gridColumnDescriptor9.Width = 80;
            gridColumnDescriptor10.MappingName = "ActualMW";
            gridColumnDescriptor10.Width = 60;
            gridColumnDescriptor11.HeaderText = "%SR";
            gridColumnDescriptor11.MappingName = "ActualSpinRsv";
            gridColumnDescriptor11.Width = 80;
            gridColumnDescriptor12.MappingName = "ActualCapacity";
            gridColumnDescriptor12.Width = 65;
            gridColumnDescriptor13.MappingName = "ActualPercentLoad";
            gridColumnDescriptor13.Width = 72;
            gridColumnDescriptor14.MappingName = "ActualPercentkV";
            gridColumnDescriptor14.Width = 60;
            gridColumnDescriptor15.MappingName = "ActualMvar";
            gridColumnDescriptor15.Width = 60;
            gridColumnDescriptor16.MappingName = "ActualFreq";
            gridColumnDescriptor16.Width = 60;
            gridColumnDescriptor17.Appearance.AnyRecordFieldCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
            gridColumnDescriptor17.MappingName = "ActualMode";
            gridColumnDescriptor17.Width = 50;
            gridColumnDescriptor18.MappingName = "AGCCalcACEPartF";
            gridColumnDescriptor18.Width = 60;
            gridColumnDescriptor19.MappingName = "SetPointsMW";
            gridColumnDescriptor19.Width = 60;
            gridColumnDescriptor20.MappingName = "SetPointsMvar";
            gridColumnDescriptor20.Width = 60;
            gridColumnDescriptor21.MappingName = "SetPointsPercentkV";
            gridColumnDescriptor21.Width = 60;
            gridColumnDescriptor22.MappingName = "SetPointsDP";
            gridColumnDescriptor22.Width = 60;
            gridColumnDescriptor23.MappingName = "SetPointsDF";
            gridColumnDescriptor23.Width = 60;
            gridColumnDescriptor24.MappingName = "EDMW";
            gridColumnDescriptor24.Width = 60;
            gridColumnDescriptor25.MappingName = "EDMvar";
            gridColumnDescriptor25.Width = 60;
            gridColumnDescriptor26.MappingName = "EDPercentkV";
            gridColumnDescriptor26.Width = 60;
            this.AGCViewGridGroupingCtrl.TableDescriptor.Columns.AddRange(new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor[] {
            new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor("AreaNo"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor("SubSysNo"),
            gridColumnDescriptor1,
            gridColumnDescriptor2,
            gridColumnDescriptor3,
            new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor("GID"),
            gridColumnDescriptor4,
            gridColumnDescriptor5,
            gridColumnDescriptor6,
            gridColumnDescriptor7,
            gridColumnDescriptor8,
            gridColumnDescriptor9,
            gridColumnDescriptor10,
            gridColumnDescriptor11,
            gridColumnDescriptor12,
            gridColumnDescriptor13,
            gridColumnDescriptor14,
            gridColumnDescriptor15,
            gridColumnDescriptor16,
            gridColumnDescriptor17,
            gridColumnDescriptor18,
            gridColumnDescriptor19,
            gridColumnDescriptor20,
            gridColumnDescriptor21,
            gridColumnDescriptor22,
            gridColumnDescriptor23,
            gridColumnDescriptor24,
            gridColumnDescriptor25,
            gridColumnDescriptor26,
            new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor("AGCCalcACEAlert"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor("ActualFreqAlert"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor("ActualSpinRsvAlert"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor("SubRowExpanded"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor("GeneratorOOS"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor("GeneratorShutdown")});
            gridConditionalFormatDescriptor1.Appearance.AnyRecordFieldCell.Font.Bold = true;
            gridConditionalFormatDescriptor1.Appearance.AnyRecordFieldCell.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Beige);
            gridConditionalFormatDescriptor1.Name = "AreaRowConditionalFormat";
            recordFilterDescriptor1.Conditions.Add(new Syncfusion.Grouping.FilterCondition(Syncfusion.Grouping.FilterCompareOperator.Equals, "1"));
            recordFilterDescriptor1.MappingName = "RowType";
            gridConditionalFormatDescriptor1.RecordFilters.Add(recordFilterDescriptor1);
            gridConditionalFormatDescriptor2.Appearance.AnyRecordFieldCell.Font.Bold = true;
            gridConditionalFormatDescriptor2.Appearance.AnyRecordFieldCell.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.FloralWhite);
            gridConditionalFormatDescriptor2.Name = "GenSumRowConditionalFormat";
            recordFilterDescriptor2.Conditions.Add(new Syncfusion.Grouping.FilterCondition(Syncfusion.Grouping.FilterCompareOperator.Equals, "2"));
            recordFilterDescriptor2.MappingName = "RowType";
            gridConditionalFormatDescriptor2.RecordFilters.Add(recordFilterDescriptor2);
            gridConditionalFormatDescriptor3.Appearance.AnyRecordFieldCell.Font.Bold = true;
            gridConditionalFormatDescriptor3.Appearance.AnyRecordFieldCell.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.FloralWhite);
            gridConditionalFormatDescriptor3.Name = "ImpSumRowConditionalFormat";
            recordFilterDescriptor3.Conditions.Add(new Syncfusion.Grouping.FilterCondition(Syncfusion.Grouping.FilterCompareOperator.Equals, "4"));
            recordFilterDescriptor3.MappingName = "RowType";
            gridConditionalFormatDescriptor3.RecordFilters.Add(recordFilterDescriptor3);
            gridConditionalFormatDescriptor4.Appearance.AnyRecordFieldCell.Font.Bold = true;
            gridConditionalFormatDescriptor4.Appearance.AnyRecordFieldCell.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.FloralWhite);
            gridConditionalFormatDescriptor4.Name = "ExpSumRowConditionalFormat";
            recordFilterDescriptor4.Conditions.Add(new Syncfusion.Grouping.FilterCondition(Syncfusion.Grouping.FilterCompareOperator.Equals, "6"));
            recordFilterDescriptor4.MappingName = "RowType";
            gridConditionalFormatDescriptor4.RecordFilters.Add(recordFilterDescriptor4);
            this.AGCViewGridGroupingCtrl.TableDescriptor.ConditionalFormats.AddRange(new Syncfusion.Windows.Forms.Grid.Grouping.GridConditionalFormatDescriptor[] {
            gridConditionalFormatDescriptor1,
            gridConditionalFormatDescriptor2,
            gridConditionalFormatDescriptor3,
            gridConditionalFormatDescriptor4});
            this.AGCViewGridGroupingCtrl.TableDescriptor.FrozenColumn = "ControlMode";
            gridStackedHeaderRowDescriptor1.Appearance.StackedHeaderCell.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridStackedHeaderRowDescriptor1.Appearance.StackedHeaderCell.CellAppearance = Syncfusion.Windows.Forms.Grid.GridCellAppearance.Flat;
            gridStackedHeaderRowDescriptor1.Headers.AddRange(new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderDescriptor[] {
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderDescriptor("RowTypeNameStackedHeader", " ", new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor[] {
                        new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("GeneratorAlert"),
                        new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("RowTypeName")}),
                        new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderDescriptor("ControlModeStackedHeader", "Control", new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor[] {
                        new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("ControlMode")}),
                        new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderDescriptor("ActualStackedHeader", "Operating", new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor[] {
                        new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("UnitCommit"),
                        new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("ActualMW"),
                        new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("ActualSpinRsv"),
                        new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("ActualCapacity"),
                        new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("ActualPercentkV"),
                        new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("ActualMvar"),
                        new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("ActualFreq")}),
                        new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderDescriptor("AGCCalcStackedHeader", "ACE", new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor[] {
                        new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("AGCCalcACEPartF")}),
                        new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderDescriptor("SetpointsStackedHeader", "Target", new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor[] {
                        new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("SetPointsMW"),
                        new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("SetPointsMvar"),
                        new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("SetPointsDP"),
                        new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("SetPointsDF")}),
                        new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderDescriptor("EDStackedHeader", "Economic Dispatch", new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor[] {
                        new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("EDMW"),
                        new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("EDMvar"),
                        new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("EDPercentkV")})});
            gridStackedHeaderRowDescriptor1.Name = "StackedHeader";
            this.AGCViewGridGroupingCtrl.TableDescriptor.StackedHeaderRows.Add(gridStackedHeaderRowDescriptor1);
            this.AGCViewGridGroupingCtrl.TableDescriptor.VisibleColumns.AddRange(new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor[] {
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("GeneratorAlert"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("RowTypeName"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("ControlMode"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("UnitCommit"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("ActualMW"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("ActualSpinRsv"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("ActualCapacity"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("ActualPercentkV"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("ActualMvar"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("ActualFreq"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("AGCCalcACEPartF"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("SetPointsMW"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("SetPointsMvar"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("SetPointsDP"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("SetPointsDF"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("EDMW"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("EDMvar"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("EDPercentkV")});
            this.AGCViewGridGroupingCtrl.TableOptions.AllowDragColumns = true;
            this.AGCViewGridGroupingCtrl.TableOptions.AllowDropDownCell = false;
            this.AGCViewGridGroupingCtrl.TableOptions.AllowMultiColumnSort = false;
            this.AGCViewGridGroupingCtrl.TableOptions.AllowSortColumns = false;
            this.AGCViewGridGroupingCtrl.TableOptions.ColumnHeaderRowHeight = 30;
            this.AGCViewGridGroupingCtrl.TableOptions.DefaultColumnWidth = 80;
            this.AGCViewGridGroupingCtrl.TableOptions.GridLineBorder = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid, System.Drawing.Color.SkyBlue, Syncfusion.Windows.Forms.Grid.GridBorderWeight.Thin);
            this.AGCViewGridGroupingCtrl.TableOptions.ListBoxSelectionMode = System.Windows.Forms.SelectionMode.None;
            this.AGCViewGridGroupingCtrl.TableOptions.RecordRowHeight = 22;
            this.AGCViewGridGroupingCtrl.Text = "gridGroupingControl1";
            this.AGCViewGridGroupingCtrl.TopLevelGroupOptions.ShowCaption = false;
            this.AGCViewGridGroupingCtrl.VersionInfo = "5.202.0.25";
            this.AGCViewGridGroupingCtrl.TableControlPrepareViewStyleInfo += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlPrepareViewStyleInfoEventHandler(this.AGCViewGridGroupingCtrl_TableControlPrepareViewStyleInfo);
            this.AGCViewGridGroupingCtrl.QueryCellStyleInfo += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableCellStyleInfoEventHandler(this.AGCViewGridGroupingCtrl_QueryCellStyleInfo);
            this.AGCViewGridGroupingCtrl.TableControlDrawCell += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlDrawCellEventHandler(this.AGCViewGridGroupingCtrl_TableControlDrawCell);
            this.AGCViewGridGroupingCtrl.TableControlCellDrawn += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlDrawCellEventHandler(this.AGCViewGridGroupingCtrl_TableControlCellDrawn);
            this.AGCViewGridGroupingCtrl.TableControlCellClick += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCellClickEventHandler(this.AGCViewGridGroupingCtrl_TableControlCellClick);
            // 
            // BottomMiddleFlowLayoutPanel
            // 
            this.BottomMiddleFlowLayoutPanel.AutoSize = true;
            this.BottomMiddleFlowLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BottomMiddleFlowLayoutPanel.Controls.Add(this.GroupBoxAGC);
            this.BottomMiddleFlowLayoutPanel.Controls.Add(this.GroupBoxED);
            this.BottomMiddleFlowLayoutPanel.Controls.Add(this.GroupBoxUC);
            this.BottomMiddleFlowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BottomMiddleFlowLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.BottomMiddleFlowLayoutPanel.Name = "BottomMiddleFlowLayoutPanel";
            this.BottomMiddleFlowLayoutPanel.Padding = new System.Windows.Forms.Padding(3);
            this.BottomMiddleFlowLayoutPanel.Size = new System.Drawing.Size(938, 69);
            this.BottomMiddleFlowLayoutPanel.TabIndex = 0;
            // 
            // GroupBoxAGC
            // 
            this.GroupBoxAGC.Controls.Add(this.BtnAGCOnDemand);
            this.GroupBoxAGC.Controls.Add(this.agcCurrentStatusTextBox);
            this.GroupBoxAGC.Controls.Add(this.agcCurrentStatusLabel);
            this.GroupBoxAGC.Controls.Add(this.agcNextCalculationTextBox);
            this.GroupBoxAGC.Controls.Add(this.agcNextCalculationLabel);
            this.GroupBoxAGC.Location = new System.Drawing.Point(6, 6);
            this.GroupBoxAGC.Name = "GroupBoxAGC";
            this.GroupBoxAGC.Size = new System.Drawing.Size(300, 60);
            this.GroupBoxAGC.TabIndex = 4;
            this.GroupBoxAGC.TabStop = false;
            this.GroupBoxAGC.Text = "Frequency Control";
            // 
            // BtnAGCOnDemand
            // 
            this.BtnAGCOnDemand.Location = new System.Drawing.Point(234, 17);
            this.BtnAGCOnDemand.Name = "BtnAGCOnDemand";
            this.BtnAGCOnDemand.Size = new System.Drawing.Size(56, 40);
            this.BtnAGCOnDemand.TabIndex = 4;
            this.BtnAGCOnDemand.Text = "On Demand";
            this.BtnAGCOnDemand.UseVisualStyleBackColor = true;
            // 
            // agcCurrentStatusTextBox
            // 
            this.agcCurrentStatusTextBox.Location = new System.Drawing.Point(6, 37);
            this.agcCurrentStatusTextBox.Name = "agcCurrentStatusTextBox";
            this.agcCurrentStatusTextBox.ReadOnly = true;
            this.agcCurrentStatusTextBox.Size = new System.Drawing.Size(120, 20);
            this.agcCurrentStatusTextBox.TabIndex = 3;
            this.agcCurrentStatusTextBox.Text = "Last Calculation 10:12:25 PM";
            this.agcCurrentStatusTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // agcCurrentStatusLabel
            // 
            this.agcCurrentStatusLabel.Location = new System.Drawing.Point(6, 16);
            this.agcCurrentStatusLabel.Name = "agcCurrentStatusLabel";
            this.agcCurrentStatusLabel.Size = new System.Drawing.Size(120, 16);
            this.agcCurrentStatusLabel.TabIndex = 2;
            this.agcCurrentStatusLabel.Text = "Current Status";
            this.agcCurrentStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // agcNextCalculationTextBox
            // 
            this.agcNextCalculationTextBox.Location = new System.Drawing.Point(138, 37);
            this.agcNextCalculationTextBox.Name = "agcNextCalculationTextBox";
            this.agcNextCalculationTextBox.ReadOnly = true;
            this.agcNextCalculationTextBox.Size = new System.Drawing.Size(85, 20);
            this.agcNextCalculationTextBox.TabIndex = 1;
            this.agcNextCalculationTextBox.Text = "10:15:21 AM";
            this.agcNextCalculationTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // agcNextCalculationLabel
            // 
            this.agcNextCalculationLabel.Location = new System.Drawing.Point(133, 16);
            this.agcNextCalculationLabel.Name = "agcNextCalculationLabel";
            this.agcNextCalculationLabel.Size = new System.Drawing.Size(95, 16);
            this.agcNextCalculationLabel.TabIndex = 0;
            this.agcNextCalculationLabel.Text = "Next Update";
            this.agcNextCalculationLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // GroupBoxED
            // 
            this.GroupBoxED.Controls.Add(this.BtnEDOnDemand);
            this.GroupBoxED.Controls.Add(this.edCurrentStatusTextBox);
            this.GroupBoxED.Controls.Add(this.edCurrentStatusLabel);
            this.GroupBoxED.Controls.Add(this.edNextCalculationTextBox);
            this.GroupBoxED.Controls.Add(this.edNextCalculationLabel);
            this.GroupBoxED.Location = new System.Drawing.Point(312, 6);
            this.GroupBoxED.Name = "GroupBoxED";
            this.GroupBoxED.Size = new System.Drawing.Size(300, 60);
            this.GroupBoxED.TabIndex = 7;
            this.GroupBoxED.TabStop = false;
            this.GroupBoxED.Text = "Economic Dispatch";
            // 
            // BtnEDOnDemand
            // 
            this.BtnEDOnDemand.Location = new System.Drawing.Point(234, 17);
            this.BtnEDOnDemand.Name = "BtnEDOnDemand";
            this.BtnEDOnDemand.Size = new System.Drawing.Size(56, 40);
            this.BtnEDOnDemand.TabIndex = 9;
            this.BtnEDOnDemand.Text = "On Demand";
            this.BtnEDOnDemand.UseVisualStyleBackColor = true;
            // 
            // edCurrentStatusTextBox
            // 
            this.edCurrentStatusTextBox.Location = new System.Drawing.Point(6, 37);
            this.edCurrentStatusTextBox.Name = "edCurrentStatusTextBox";
            this.edCurrentStatusTextBox.ReadOnly = true;
            this.edCurrentStatusTextBox.Size = new System.Drawing.Size(120, 20);
            this.edCurrentStatusTextBox.TabIndex = 8;
            this.edCurrentStatusTextBox.Text = "Last Calculation 10:12:25 PM";
            this.edCurrentStatusTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // edCurrentStatusLabel
            // 
            this.edCurrentStatusLabel.Location = new System.Drawing.Point(6, 16);
            this.edCurrentStatusLabel.Name = "edCurrentStatusLabel";
            this.edCurrentStatusLabel.Size = new System.Drawing.Size(120, 16);
            this.edCurrentStatusLabel.TabIndex = 7;
            this.edCurrentStatusLabel.Text = "Current Status";
            this.edCurrentStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // edNextCalculationTextBox
            // 
            this.edNextCalculationTextBox.Location = new System.Drawing.Point(138, 37);
            this.edNextCalculationTextBox.Name = "edNextCalculationTextBox";
            this.edNextCalculationTextBox.ReadOnly = true;
            this.edNextCalculationTextBox.Size = new System.Drawing.Size(85, 20);
            this.edNextCalculationTextBox.TabIndex = 6;
            this.edNextCalculationTextBox.Text = "10:15:21 AM";
            this.edNextCalculationTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // edNextCalculationLabel
            // 
            this.edNextCalculationLabel.Location = new System.Drawing.Point(133, 16);
            this.edNextCalculationLabel.Name = "edNextCalculationLabel";
            this.edNextCalculationLabel.Size = new System.Drawing.Size(95, 16);
            this.edNextCalculationLabel.TabIndex = 5;
            this.edNextCalculationLabel.Text = "Next Update";
            this.edNextCalculationLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // GroupBoxUC
            // 
            this.GroupBoxUC.Controls.Add(this.BtnUCOnDemand);
            this.GroupBoxUC.Controls.Add(this.ucCurrentStatusTextBox);
            this.GroupBoxUC.Controls.Add(this.ucCurrentStatusLabel);
            this.GroupBoxUC.Controls.Add(this.ucNextCalculationTextBox);
            this.GroupBoxUC.Controls.Add(this.ucNextCalculationLabel);
            this.GroupBoxUC.Location = new System.Drawing.Point(618, 6);
            this.GroupBoxUC.Name = "GroupBoxUC";
            this.GroupBoxUC.Size = new System.Drawing.Size(300, 60);
            this.GroupBoxUC.TabIndex = 8;
            this.GroupBoxUC.TabStop = false;
            this.GroupBoxUC.Text = "Unit Commitment";
            // 
            // BtnUCOnDemand
            // 
            this.BtnUCOnDemand.Location = new System.Drawing.Point(234, 17);
            this.BtnUCOnDemand.Name = "BtnUCOnDemand";
            this.BtnUCOnDemand.Size = new System.Drawing.Size(56, 40);
            this.BtnUCOnDemand.TabIndex = 9;
            this.BtnUCOnDemand.Text = "On Demand";
            this.BtnUCOnDemand.UseVisualStyleBackColor = true;
            // 
            // ucCurrentStatusTextBox
            // 
            this.ucCurrentStatusTextBox.Location = new System.Drawing.Point(6, 37);
            this.ucCurrentStatusTextBox.Name = "ucCurrentStatusTextBox";
            this.ucCurrentStatusTextBox.ReadOnly = true;
            this.ucCurrentStatusTextBox.Size = new System.Drawing.Size(120, 20);
            this.ucCurrentStatusTextBox.TabIndex = 8;
            this.ucCurrentStatusTextBox.Text = "Last Calculation 10:12:25 PM";
            this.ucCurrentStatusTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // ucCurrentStatusLabel
            // 
            this.ucCurrentStatusLabel.Location = new System.Drawing.Point(6, 16);
            this.ucCurrentStatusLabel.Name = "ucCurrentStatusLabel";
            this.ucCurrentStatusLabel.Size = new System.Drawing.Size(120, 16);
            this.ucCurrentStatusLabel.TabIndex = 7;
            this.ucCurrentStatusLabel.Text = "Current Status";
            this.ucCurrentStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ucNextCalculationTextBox
            // 
            this.ucNextCalculationTextBox.Location = new System.Drawing.Point(138, 37);
            this.ucNextCalculationTextBox.Name = "ucNextCalculationTextBox";
            this.ucNextCalculationTextBox.ReadOnly = true;
            this.ucNextCalculationTextBox.Size = new System.Drawing.Size(85, 20);
            this.ucNextCalculationTextBox.TabIndex = 6;
            this.ucNextCalculationTextBox.Text = "10:15:21 AM";
            this.ucNextCalculationTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // ucNextCalculationLabel
            // 
            this.ucNextCalculationLabel.Location = new System.Drawing.Point(133, 16);
            this.ucNextCalculationLabel.Name = "ucNextCalculationLabel";
            this.ucNextCalculationLabel.Size = new System.Drawing.Size(95, 16);
            this.ucNextCalculationLabel.TabIndex = 5;
            this.ucNextCalculationLabel.Text = "Next Update";
            this.ucNextCalculationLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // BtnImplement
            // 
            this.BtnImplement.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.BtnImplement.Location = new System.Drawing.Point(293, 3);
            this.BtnImplement.Name = "BtnImplement";
            this.BtnImplement.Size = new System.Drawing.Size(75, 26);
            this.BtnImplement.TabIndex = 2;
            this.BtnImplement.Text = "Implement";
            this.BtnImplement.UseVisualStyleBackColor = true;
            // 
            // RadBtnAdvisory
            // 
            this.RadBtnAdvisory.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.RadBtnAdvisory.Checked = true;
            this.RadBtnAdvisory.Location = new System.Drawing.Point(194, 7);
            this.RadBtnAdvisory.Name = "RadBtnAdvisory";
            this.RadBtnAdvisory.Size = new System.Drawing.Size(93, 18);
            this.RadBtnAdvisory.TabIndex = 1;
            this.RadBtnAdvisory.TabStop = true;
            this.RadBtnAdvisory.Text = "Advisory";
            this.RadBtnAdvisory.UseVisualStyleBackColor = true;
            // 
            // RadBtnSupervisory
            // 
            this.RadBtnSupervisory.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.RadBtnSupervisory.Location = new System.Drawing.Point(95, 7);
            this.RadBtnSupervisory.Name = "RadBtnSupervisory";
            this.RadBtnSupervisory.Size = new System.Drawing.Size(93, 18);
            this.RadBtnSupervisory.TabIndex = 0;
            this.RadBtnSupervisory.Text = "Supervisory";
            this.RadBtnSupervisory.UseVisualStyleBackColor = true;
            // 
            // SplitContainer
            // 
            this.SplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.SplitContainer.IsSplitterFixed = true;
            this.SplitContainer.Location = new System.Drawing.Point(0, 0);
            this.SplitContainer.Name = "SplitContainer";
            this.SplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // SplitContainer.Panel1
            // 
            this.SplitContainer.Panel1.Controls.Add(this.GridGroupingCtrlPanel);
            this.SplitContainer.Panel1.Controls.Add(this.TopPanel);
            // 
            // SplitContainer.Panel2
            // 
            this.SplitContainer.Panel2.Controls.Add(this.BottomMiddleFlowLayoutPanel);
            this.SplitContainer.Panel2.Controls.Add(this.BottomFlowLayoutPanel);
            this.SplitContainer.Size = new System.Drawing.Size(938, 440);
            this.SplitContainer.SplitterDistance = 333;
            this.SplitContainer.TabIndex = 3;
            // 
            // GridGroupingCtrlPanel
            // 
            this.GridGroupingCtrlPanel.Controls.Add(this.AGCViewGridGroupingCtrl);
            this.GridGroupingCtrlPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridGroupingCtrlPanel.Location = new System.Drawing.Point(0, 31);
            this.GridGroupingCtrlPanel.Name = "GridGroupingCtrlPanel";
            this.GridGroupingCtrlPanel.Size = new System.Drawing.Size(938, 302);
            this.GridGroupingCtrlPanel.TabIndex = 2;
            // 
            // TopPanel
            // 
            this.TopPanel.Controls.Add(this.TopRightFlowLayoutPanel);
            this.TopPanel.Controls.Add(this.ToolStrip);
            this.TopPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopPanel.Location = new System.Drawing.Point(0, 0);
            this.TopPanel.Name = "TopPanel";
            this.TopPanel.Size = new System.Drawing.Size(938, 31);
            this.TopPanel.TabIndex = 3;
            // 
            // TopRightFlowLayoutPanel
            // 
            this.TopRightFlowLayoutPanel.Controls.Add(this.BtnImplement);
            this.TopRightFlowLayoutPanel.Controls.Add(this.RadBtnAdvisory);
            this.TopRightFlowLayoutPanel.Controls.Add(this.RadBtnSupervisory);
            this.TopRightFlowLayoutPanel.Controls.Add(this.DispatchModeLabel);
            this.TopRightFlowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.TopRightFlowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.TopRightFlowLayoutPanel.Location = new System.Drawing.Point(567, 0);
            this.TopRightFlowLayoutPanel.Name = "TopRightFlowLayoutPanel";
            this.TopRightFlowLayoutPanel.Size = new System.Drawing.Size(371, 31);
            this.TopRightFlowLayoutPanel.TabIndex = 2;
            // 
            // DispatchModeLabel
            // 
            this.DispatchModeLabel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.DispatchModeLabel.AutoSize = true;
            this.DispatchModeLabel.Location = new System.Drawing.Point(7, 9);
            this.DispatchModeLabel.Name = "DispatchModeLabel";
            this.DispatchModeLabel.Size = new System.Drawing.Size(82, 13);
            this.DispatchModeLabel.TabIndex = 3;
            this.DispatchModeLabel.Text = "Dispatch Mode:";
            this.DispatchModeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ToolStrip
            // 
            this.ToolStrip.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.ToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripBtnPrint,
            this.ToolStripBtnPrintPreview,
            this.ToolStripBtnFunlData,
            this.ToolStripBtnExport,
            this.ToolStripBtnCollapseAll,
            this.ToolStripBtnCollapseThird,
            this.ToolStripBtnFilter,
            this.toolStripSeparator1,
            this.ToolStripBtnTimeCorrection,
            this.ToolStripBtnOptions});
            this.ToolStrip.Location = new System.Drawing.Point(0, 0);
            this.ToolStrip.Name = "ToolStrip";
            this.ToolStrip.Size = new System.Drawing.Size(938, 31);
            this.ToolStrip.TabIndex = 1;
            this.ToolStrip.Text = "toolStrip1";
            // 
            // ToolStripBtnPrint
            // 
            this.ToolStripBtnPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolStripBtnPrint.Image = global::JalleTo.Resource.toolBarPrint;
            this.ToolStripBtnPrint.ImageTransparentColor = System.Drawing.Color.White;
            this.ToolStripBtnPrint.Name = "ToolStripBtnPrint";
            this.ToolStripBtnPrint.Size = new System.Drawing.Size(23, 28);
            this.ToolStripBtnPrint.Text = "Print";
            this.ToolStripBtnPrint.Click += new System.EventHandler(this.ToolStripBtnPrint_Click);
            // 
            // ToolStripBtnPrintPreview
            // 
            this.ToolStripBtnPrintPreview.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolStripBtnPrintPreview.Image = global::JalleTo.Resource.toolBarPreview;
            this.ToolStripBtnPrintPreview.ImageTransparentColor = System.Drawing.Color.White;
            this.ToolStripBtnPrintPreview.Name = "ToolStripBtnPrintPreview";
            this.ToolStripBtnPrintPreview.Size = new System.Drawing.Size(23, 28);
            this.ToolStripBtnPrintPreview.Text = "Print Preview";
            this.ToolStripBtnPrintPreview.Click += new System.EventHandler(this.ToolStripBtnPrintPreview_Click);
            // 
            // ToolStripBtnFunlData
            // 
            this.ToolStripBtnFunlData.CheckOnClick = true;
            this.ToolStripBtnFunlData.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolStripBtnFunlData.Image = global::JalleTo.Resource.toolBarScannedData;
            this.ToolStripBtnFunlData.ImageTransparentColor = System.Drawing.Color.White;
            this.ToolStripBtnFunlData.Name = "ToolStripBtnFunlData";
            this.ToolStripBtnFunlData.Size = new System.Drawing.Size(23, 28);
            this.ToolStripBtnFunlData.Text = "Scanned Data";
            // 
            // ToolStripBtnExport
            // 
            this.ToolStripBtnExport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolStripBtnExport.Image = global::JalleTo.Resource.toolBarExport;
            this.ToolStripBtnExport.ImageTransparentColor = System.Drawing.Color.White;
            this.ToolStripBtnExport.Name = "ToolStripBtnExport";
            this.ToolStripBtnExport.Size = new System.Drawing.Size(23, 28);
            this.ToolStripBtnExport.Text = "Export";
            // 
            // ToolStripBtnCollapseAll
            // 
            this.ToolStripBtnCollapseAll.CheckOnClick = true;
            this.ToolStripBtnCollapseAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolStripBtnCollapseAll.Image = global::JalleTo.Resource.toolBarCollapseAll;
            this.ToolStripBtnCollapseAll.ImageTransparentColor = System.Drawing.Color.White;
            this.ToolStripBtnCollapseAll.Name = "ToolStripBtnCollapseAll";
            this.ToolStripBtnCollapseAll.Size = new System.Drawing.Size(23, 28);
            this.ToolStripBtnCollapseAll.Text = "Collapses All";
            this.ToolStripBtnCollapseAll.Click += new System.EventHandler(this.ToolStripBtnCollapseAll_Click);
            // 
            // ToolStripBtnCollapseThird
            // 
            this.ToolStripBtnCollapseThird.CheckOnClick = true;
            this.ToolStripBtnCollapseThird.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolStripBtnCollapseThird.Image = global::JalleTo.Resource.toolBarCollapseThird;
            this.ToolStripBtnCollapseThird.ImageTransparentColor = System.Drawing.Color.White;
            this.ToolStripBtnCollapseThird.Name = "ToolStripBtnCollapseThird";
            this.ToolStripBtnCollapseThird.Size = new System.Drawing.Size(23, 28);
            this.ToolStripBtnCollapseThird.Text = "Collapses Generation/Interchange";
            this.ToolStripBtnCollapseThird.Click += new System.EventHandler(this.ToolStripBtnCollapseThird_Click);
            // 
            // ToolStripBtnFilter
            // 
            this.ToolStripBtnFilter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolStripBtnFilter.Image = global::JalleTo.Resource.toolBarFilter;
            this.ToolStripBtnFilter.ImageTransparentColor = System.Drawing.Color.White;
            this.ToolStripBtnFilter.Name = "ToolStripBtnFilter";
            this.ToolStripBtnFilter.Size = new System.Drawing.Size(23, 28);
            this.ToolStripBtnFilter.Text = "Filter";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 31);
            // 
            // ToolStripBtnTimeCorrection
            // 
            this.ToolStripBtnTimeCorrection.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolStripBtnTimeCorrection.Image = global::JalleTo.Resource.toolBarTimeError;
            this.ToolStripBtnTimeCorrection.ImageTransparentColor = System.Drawing.Color.White;
            this.ToolStripBtnTimeCorrection.Name = "ToolStripBtnTimeCorrection";
            this.ToolStripBtnTimeCorrection.Size = new System.Drawing.Size(23, 28);
            this.ToolStripBtnTimeCorrection.Text = "Time Error Correction";
            // 
            // ToolStripBtnOptions
            // 
            this.ToolStripBtnOptions.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolStripBtnOptions.Image = global::JalleTo.Resource.toolBarOptions;
            this.ToolStripBtnOptions.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripBtnOptions.Name = "ToolStripBtnOptions";
            this.ToolStripBtnOptions.Size = new System.Drawing.Size(23, 28);
            this.ToolStripBtnOptions.Text = "AGC Viewer Options";
            // 
            // BottomFlowLayoutPanel
            // 
            this.BottomFlowLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BottomFlowLayoutPanel.Controls.Add(this.BtnOK);
            this.BottomFlowLayoutPanel.Controls.Add(this.BtnCancel);
            this.BottomFlowLayoutPanel.Controls.Add(this.BtnHelp);
            this.BottomFlowLayoutPanel.Controls.Add(this.NetworkControlsGroup);
            this.BottomFlowLayoutPanel.Controls.Add(this.GroupBoxOption);
            this.BottomFlowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.BottomFlowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.BottomFlowLayoutPanel.Location = new System.Drawing.Point(0, 69);
            this.BottomFlowLayoutPanel.Name = "BottomFlowLayoutPanel";
            this.BottomFlowLayoutPanel.Size = new System.Drawing.Size(938, 34);
            this.BottomFlowLayoutPanel.TabIndex = 1;
            // 
            // BtnOK
            // 
            this.BtnOK.Location = new System.Drawing.Point(860, 3);
            this.BtnOK.Name = "BtnOK";
            this.BtnOK.Size = new System.Drawing.Size(75, 27);
            this.BtnOK.TabIndex = 2;
            this.BtnOK.Text = "OK";
            this.BtnOK.UseVisualStyleBackColor = true;
            // 
            // BtnCancel
            // 
            this.BtnCancel.Location = new System.Drawing.Point(779, 3);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(75, 27);
            this.BtnCancel.TabIndex = 3;
            this.BtnCancel.Text = "Cancel";
            this.BtnCancel.UseVisualStyleBackColor = true;
            // 
            // BtnHelp
            // 
            this.BtnHelp.Location = new System.Drawing.Point(698, 3);
            this.BtnHelp.Name = "BtnHelp";
            this.BtnHelp.Size = new System.Drawing.Size(75, 27);
            this.BtnHelp.TabIndex = 1;
            this.BtnHelp.Text = "Help";
            this.BtnHelp.UseVisualStyleBackColor = true;
            // 
            // NetworkControlsGroup
            // 
            this.NetworkControlsGroup.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.NetworkControlsGroup.Controls.Add(this.AGCLogGridGroupingCtrl);
            this.NetworkControlsGroup.Enabled = false;
            this.NetworkControlsGroup.Location = new System.Drawing.Point(650, 7);
            this.NetworkControlsGroup.Name = "NetworkControlsGroup";
            this.NetworkControlsGroup.Padding = new System.Windows.Forms.Padding(10);
            this.NetworkControlsGroup.Size = new System.Drawing.Size(42, 19);
            this.NetworkControlsGroup.TabIndex = 2;
            this.NetworkControlsGroup.TabStop = false;
            this.NetworkControlsGroup.Text = "Network Controls";
            this.NetworkControlsGroup.Visible = false;
            // 
            // AGCLogGridGroupingCtrl
            // 
            this.AGCLogGridGroupingCtrl.Appearance.AnyCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
            this.AGCLogGridGroupingCtrl.Appearance.AnyCell.ReadOnly = true;
            this.AGCLogGridGroupingCtrl.Appearance.AnyCell.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            this.AGCLogGridGroupingCtrl.BackColor = System.Drawing.SystemColors.Window;
            this.AGCLogGridGroupingCtrl.DataMember = "AGCLogDataTable";
            this.AGCLogGridGroupingCtrl.DataSource = this.AGCViewDataSet;
            this.AGCLogGridGroupingCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AGCLogGridGroupingCtrl.Location = new System.Drawing.Point(10, 23);
            this.AGCLogGridGroupingCtrl.Name = "AGCLogGridGroupingCtrl";
            this.AGCLogGridGroupingCtrl.Size = new System.Drawing.Size(22, 0);
            this.AGCLogGridGroupingCtrl.TabIndex = 1;
            // 
            // AGCLogGridGroupingCtrl.TableDescriptor
            // 
            this.AGCLogGridGroupingCtrl.TableDescriptor.AllowEdit = false;
            this.AGCLogGridGroupingCtrl.TableDescriptor.AllowNew = false;
            this.AGCLogGridGroupingCtrl.TableDescriptor.AllowRemove = false;
            this.AGCLogGridGroupingCtrl.TableDescriptor.Appearance.AnyCell.Enabled = false;
            gridColumnDescriptor33.MappingName = "Time";
            gridColumnDescriptor33.Width = 80;
            gridColumnDescriptor34.MappingName = "ID";
            gridColumnDescriptor34.Width = 100;
            gridColumnDescriptor35.Appearance.AnyRecordFieldCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
            gridColumnDescriptor35.MappingName = "Area";
            gridColumnDescriptor36.MappingName = "AreaName";
            gridColumnDescriptor36.Width = 100;
            gridColumnDescriptor37.MappingName = "Type";
            gridColumnDescriptor37.Width = 100;
            gridColumnDescriptor38.Appearance.AnyRecordFieldCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumnDescriptor38.MappingName = "ExistingSetpoint";
            gridColumnDescriptor38.Width = 92;
            gridColumnDescriptor39.Appearance.AnyRecordFieldCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumnDescriptor39.MappingName = "NewSetpoint";
            gridColumnDescriptor39.Width = 92;
            gridColumnDescriptor40.MappingName = "Status";
            gridColumnDescriptor40.Width = 80;
            gridColumnDescriptor41.MappingName = "Control";
            gridColumnDescriptor41.Width = 80;
            this.AGCLogGridGroupingCtrl.TableDescriptor.Columns.AddRange(new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor[] {
            gridColumnDescriptor33,
            gridColumnDescriptor34,
            gridColumnDescriptor35,
            gridColumnDescriptor36,
            gridColumnDescriptor37,
            gridColumnDescriptor38,
            gridColumnDescriptor39,
            gridColumnDescriptor40,
            gridColumnDescriptor41});
            this.AGCLogGridGroupingCtrl.TableDescriptor.ForceEmptyRelations = true;
            this.AGCLogGridGroupingCtrl.TableDescriptor.PrimaryKeyColumns.AddRange(new Syncfusion.Grouping.SortColumnDescriptor[] {
            new Syncfusion.Grouping.SortColumnDescriptor("RealTime", System.ComponentModel.ListSortDirection.Ascending),
            new Syncfusion.Grouping.SortColumnDescriptor("ID", System.ComponentModel.ListSortDirection.Ascending),
            new Syncfusion.Grouping.SortColumnDescriptor("Type", System.ComponentModel.ListSortDirection.Ascending),
            new Syncfusion.Grouping.SortColumnDescriptor("Control", System.ComponentModel.ListSortDirection.Ascending)});
            this.AGCLogGridGroupingCtrl.TableDescriptor.VisibleColumns.AddRange(new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor[] {
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("Time"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("ID"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("Area"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("AreaName"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("Type"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("ExistingSetpoint"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("NewSetpoint"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("Status"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("Control")});
            this.AGCLogGridGroupingCtrl.TableOptions.AllowDropDownCell = false;
            this.AGCLogGridGroupingCtrl.TableOptions.ColumnHeaderRowHeight = 24;
            this.AGCLogGridGroupingCtrl.TableOptions.DefaultColumnWidth = 100;
            this.AGCLogGridGroupingCtrl.TableOptions.GridLineBorder = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid, System.Drawing.Color.SkyBlue, Syncfusion.Windows.Forms.Grid.GridBorderWeight.Thin);
            this.AGCLogGridGroupingCtrl.TableOptions.ListBoxSelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this.AGCLogGridGroupingCtrl.TableOptions.ShowRowHeader = false;
            this.AGCLogGridGroupingCtrl.Text = "gridGroupingControl1";
            this.AGCLogGridGroupingCtrl.TopLevelGroupOptions.ShowCaption = false;
            this.AGCLogGridGroupingCtrl.VersionInfo = "5.202.0.25";
            // 
            // GroupBoxOption
            // 
            this.GroupBoxOption.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.GroupBoxOption.Controls.Add(this.precisionEdit);
            this.GroupBoxOption.Controls.Add(this.precisionLabel);
            this.GroupBoxOption.Enabled = false;
            this.GroupBoxOption.Location = new System.Drawing.Point(586, 6);
            this.GroupBoxOption.Name = "GroupBoxOption";
            this.GroupBoxOption.Size = new System.Drawing.Size(58, 20);
            this.GroupBoxOption.TabIndex = 5;
            this.GroupBoxOption.TabStop = false;
            this.GroupBoxOption.Text = "Options";
            this.GroupBoxOption.Visible = false;
            // 
            // precisionEdit
            // 
            this.precisionEdit.Location = new System.Drawing.Point(80, 29);
            this.precisionEdit.Name = "precisionEdit";
            this.precisionEdit.Size = new System.Drawing.Size(47, 20);
            this.precisionEdit.TabIndex = 1;
            this.precisionEdit.Text = "2";
            this.precisionEdit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.precisionEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.precisionEdit_KeyDown);
            this.precisionEdit.Leave += new System.EventHandler(this.precisionEdit_Leave);
            this.precisionEdit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.precisionEdit_KeyPress);
            // 
            // precisionLabel
            // 
            this.precisionLabel.Location = new System.Drawing.Point(15, 32);
            this.precisionLabel.Name = "precisionLabel";
            this.precisionLabel.Size = new System.Drawing.Size(59, 14);
            this.precisionLabel.TabIndex = 0;
            this.precisionLabel.Text = "Precision";
            this.precisionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ColumnMenuStrip
            // 
            this.ColumnMenuStrip.Name = "ColumnMenuStrip";
            this.ColumnMenuStrip.ShowCheckMargin = true;
            this.ColumnMenuStrip.Size = new System.Drawing.Size(175, 26);
            this.ColumnMenuStrip.Closed += new System.Windows.Forms.ToolStripDropDownClosedEventHandler(this.ColumntMenuStrip_Closed);
            this.ColumnMenuStrip.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.ColumnMenuStrip_ItemClicked);
            this.ColumnMenuStrip.MouseLeave += new System.EventHandler(this.ColumnMenuStrip_MouseLeave);
            // 
            // JalleToControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.SplitContainer);
            this.Name = "JalleToControl";
            this.Size = new System.Drawing.Size(938, 440);
            this.Resize += new System.EventHandler(this.JalleToControl_Resize);
            this.SizeChanged += new System.EventHandler(this.JalleToControl_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.AGCViewDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AGCViewTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AGCLogTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AGCViewGridGroupingCtrl)).EndInit();
            this.BottomMiddleFlowLayoutPanel.ResumeLayout(false);
            this.GroupBoxAGC.ResumeLayout(false);
            this.GroupBoxAGC.PerformLayout();
            this.GroupBoxED.ResumeLayout(false);
            this.GroupBoxED.PerformLayout();
            this.GroupBoxUC.ResumeLayout(false);
            this.GroupBoxUC.PerformLayout();
            this.SplitContainer.Panel1.ResumeLayout(false);
            this.SplitContainer.Panel2.ResumeLayout(false);
            this.SplitContainer.Panel2.PerformLayout();
            this.SplitContainer.ResumeLayout(false);
            this.GridGroupingCtrlPanel.ResumeLayout(false);
            this.TopPanel.ResumeLayout(false);
            this.TopPanel.PerformLayout();
            this.TopRightFlowLayoutPanel.ResumeLayout(false);
            this.TopRightFlowLayoutPanel.PerformLayout();
            this.ToolStrip.ResumeLayout(false);
            this.ToolStrip.PerformLayout();
            this.BottomFlowLayoutPanel.ResumeLayout(false);
            this.NetworkControlsGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.AGCLogGridGroupingCtrl)).EndInit();
            this.GroupBoxOption.ResumeLayout(false);
            this.GroupBoxOption.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Data.DataSet AGCViewDataSet;
        private System.Data.DataTable AGCViewTable;
        public System.Data.DataColumn RowTypeColumn;
        public System.Data.DataColumn RowTypeNameColumn;
        public System.Data.DataColumn AreaNoColumn;
        public System.Data.DataColumn SubSysNoColumn;
        public System.Data.DataColumn GIDColumn;
        public System.Data.DataColumn IIDColumn;
        public System.Data.DataColumn GenFreqEDSharingColumn;
        public System.Data.DataColumn ControlModeNumberColumn;
        public System.Data.DataColumn ControlModeColumn;
        public System.Data.DataColumn ActualMWColumn;
        public System.Data.DataColumn ActualSpinRsvColumn;
        public System.Data.DataColumn ActualCapacityColumn;
        public System.Data.DataColumn ActualPercentLoadColumn;
        public System.Data.DataColumn ActualPercentkVColumn;
        public System.Data.DataColumn ActualMvarColumn;
        public System.Data.DataColumn ActualFreqColumn;
        public System.Data.DataColumn ActualModeColumn;
        public System.Data.DataColumn AGCCalcACEPartFColumn;
        public System.Data.DataColumn SetPointsMWColumn;
        public System.Data.DataColumn SetPointsMvarColumn;
        public System.Data.DataColumn SetPointsPercentkVColumn;
        public System.Data.DataColumn SetPointsDPColumn;
        public System.Data.DataColumn SetPointsDFColumn;
        public System.Data.DataColumn EDMWColumn;
        public System.Data.DataColumn EDMvarColumn;
        public System.Data.DataColumn EDPercentkVColumn;
        public System.Data.DataColumn AGCCalcACEAlertColumn;
        public System.Data.DataColumn ActualFreqAlertColumn;
        public System.Data.DataColumn ActualSpinRsvAlertColumn;
        public System.Data.DataColumn SubRowExpandedColumn;
        private FlowLayoutPanel BottomMiddleFlowLayoutPanel;
        private GroupBox GroupBoxAGC;
        private GroupBox GroupBoxED;
        private Label agcNextCalculationLabel;
        public TextBox agcNextCalculationTextBox;
        public TextBox agcCurrentStatusTextBox;
        public Button BtnAGCOnDemand;
        public RadioButton RadBtnSupervisory;
        public Button BtnEDOnDemand;
        public TextBox edCurrentStatusTextBox;
        public TextBox edNextCalculationTextBox;
        private Label edNextCalculationLabel;
        public Syncfusion.Windows.Forms.Grid.Grouping.GridGroupingControl AGCViewGridGroupingCtrl;
        public Button BtnImplement;
        public RadioButton RadBtnAdvisory;
        private SplitContainer SplitContainer;
        private System.Data.DataTable AGCLogTable;
        private System.Data.DataColumn RealTimeColumn;
        private System.Data.DataColumn TimeColumn;
        private System.Data.DataColumn IDColumn;
        private System.Data.DataColumn AreaColumn;
        private System.Data.DataColumn AreaNameColumn;
        private System.Data.DataColumn TypeColumn;
        private System.Data.DataColumn ExistingSetpointColumn;
        private System.Data.DataColumn NewSetpointColumn;
        private System.Data.DataColumn StatusColumn;
        private System.Data.DataColumn ControlColumn;
        private ToolStrip ToolStrip;
        public ToolStripButton ToolStripBtnPrint;
        public ToolStripButton ToolStripBtnFunlData;
        public ToolStripButton ToolStripBtnExport;
        public ToolStripButton ToolStripBtnCollapseAll;
        public ToolStripButton ToolStripBtnCollapseThird;
        public ToolStripButton ToolStripBtnFilter;
        private ToolStripSeparator toolStripSeparator1;
        public ToolStripButton ToolStripBtnTimeCorrection;
        private Panel GridGroupingCtrlPanel;
        private ToolStripButton ToolStripBtnPrintPreview;
        public ToolStripButton ToolStripBtnOptions;
        private Panel TopPanel;
        private FlowLayoutPanel TopRightFlowLayoutPanel;
        private Label DispatchModeLabel;
        private FlowLayoutPanel BottomFlowLayoutPanel;
        public Button BtnOK;
        public Button BtnCancel;
        public Button BtnHelp;
        private GroupBox NetworkControlsGroup;
        private Syncfusion.Windows.Forms.Grid.Grouping.GridGroupingControl AGCLogGridGroupingCtrl;
        private GroupBox GroupBoxOption;
        public TextBox precisionEdit;
        private Label precisionLabel;
        public Label agcCurrentStatusLabel;
        public Label edCurrentStatusLabel;
        private GroupBox GroupBoxUC;
        public Button BtnUCOnDemand;
        public TextBox ucCurrentStatusTextBox;
        public Label ucCurrentStatusLabel;
        public TextBox ucNextCalculationTextBox;
        private Label ucNextCalculationLabel;
        public System.Data.DataColumn GeneratorAlertColumn;
        public System.Data.DataColumn UnitCommitValueColumn;
        public System.Data.DataColumn UnitCommitColumn;
        public System.Data.DataColumn GeneratorOOSColumn;
        private System.Data.DataColumn GeneratorShutdownColumn;
        private ContextMenuStrip ColumnMenuStrip;
    }
}

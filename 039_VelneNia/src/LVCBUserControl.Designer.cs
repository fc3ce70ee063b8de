using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;

namespace VelneNia
{
    public partial class LVCBUserControl : UserControl
    {
        /// <summary>
        /// Builds the layout only; trip-setting panels start hidden, and the Tag strings name the
        /// XML elements each control maps to.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle2 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle3 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle4 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle5 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle2 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle3 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle6 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle7 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle8 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle9 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle4 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle5 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            this.dgvLVCBPTW = new System.Windows.Forms.DataGridView();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dgvLVCBSettings = new System.Windows.Forms.DataGridView();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbFunctionType = new System.Windows.Forms.ComboBox();
            this.dataSet1 = new System.Data.DataSet();
            this.cmbStandard = new System.Windows.Forms.ComboBox();
            this.label43 = new System.Windows.Forms.Label();
            this.cmbAcDc = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbType = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbMfr = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbModel = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbKVLVCB = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbSizeLVCB = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.gridControlLVCB = new Syncfusion.Windows.Forms.Grid.GridControl();
            this.gridControlTripDev = new Syncfusion.Windows.Forms.Grid.GridControl();
            this.gbNorritixData = new System.Windows.Forms.GroupBox();
            this.gbTripSettingEM = new System.Windows.Forms.GroupBox();
            this.gbEmInsts = new System.Windows.Forms.GroupBox();
            this.updownEmINSTNPk = new System.Windows.Forms.NumericUpDown();
            this.cmbEmINSTNPk = new System.Windows.Forms.ComboBox();
            this.label21 = new System.Windows.Forms.Label();
            this.chkEmInsts = new System.Windows.Forms.CheckBox();
            this.gbEmSt = new System.Windows.Forms.GroupBox();
            this.updownEmStBand = new System.Windows.Forms.NumericUpDown();
            this.updownEmStPk = new System.Windows.Forms.NumericUpDown();
            this.cmbEmStL2t = new System.Windows.Forms.ComboBox();
            this.label22 = new System.Windows.Forms.Label();
            this.cmbEmStBand = new System.Windows.Forms.ComboBox();
            this.label24 = new System.Windows.Forms.Label();
            this.cmbEmStPk = new System.Windows.Forms.ComboBox();
            this.label25 = new System.Windows.Forms.Label();
            this.chkEmSt = new System.Windows.Forms.CheckBox();
            this.gbEmLt = new System.Windows.Forms.GroupBox();
            this.updownEmLtPk = new System.Windows.Forms.NumericUpDown();
            this.cmbEmLtBand = new System.Windows.Forms.ComboBox();
            this.label26 = new System.Windows.Forms.Label();
            this.cmbEmLtPk = new System.Windows.Forms.ComboBox();
            this.label27 = new System.Windows.Forms.Label();
            this.chkEmLt = new System.Windows.Forms.CheckBox();
            this.gbTripSettingTM = new System.Windows.Forms.GroupBox();
            this.gbTMThermal = new System.Windows.Forms.GroupBox();
            this.chkTMThermal = new System.Windows.Forms.CheckBox();
            this.cmbTmThermalTrip = new System.Windows.Forms.ComboBox();
            this.lblTmThermalTrip = new System.Windows.Forms.Label();
            this.gbTmMagnetic = new System.Windows.Forms.GroupBox();
            this.chkTmMagnetic = new System.Windows.Forms.CheckBox();
            this.txtTmMagneticTripRange = new System.Windows.Forms.TextBox();
            this.txtTmMagneticTrip = new System.Windows.Forms.TextBox();
            this.lblTmMagneticTripRange = new System.Windows.Forms.Label();
            this.cmbTmMagneticTrip = new System.Windows.Forms.ComboBox();
            this.lblTmMagTrip = new System.Windows.Forms.Label();
            this.gptripSettingMCP = new System.Windows.Forms.GroupBox();
            this.gbMcpMagnetic = new System.Windows.Forms.GroupBox();
            this.chkMcpMagnetic = new System.Windows.Forms.CheckBox();
            this.txtMcpMagneticTripRange = new System.Windows.Forms.TextBox();
            this.txtMcpMagneticTrip = new System.Windows.Forms.TextBox();
            this.lblMcpMagTriprange = new System.Windows.Forms.Label();
            this.cmbMcpMagneticTrip = new System.Windows.Forms.ComboBox();
            this.lbMcpMagneticTrip = new System.Windows.Forms.Label();
            this.gbSSTGrn = new System.Windows.Forms.GroupBox();
            this.gbSstGrdTime = new System.Windows.Forms.GroupBox();
            this.cmbSstGrbL2t = new System.Windows.Forms.ComboBox();
            this.lblSstGrbL2t = new System.Windows.Forms.Label();
            this.updownSstGrdBand = new System.Windows.Forms.NumericUpDown();
            this.updownSstGrdPk = new System.Windows.Forms.NumericUpDown();
            this.cmbSstGrdBand = new System.Windows.Forms.ComboBox();
            this.lbSstGrdBand = new System.Windows.Forms.Label();
            this.cmbSstGrdPk = new System.Windows.Forms.ComboBox();
            this.lbSstGrdPk = new System.Windows.Forms.Label();
            this.chkSstGrd = new System.Windows.Forms.CheckBox();
            this.gbSstPh = new System.Windows.Forms.GroupBox();
            this.gbSSTPHINSTN = new System.Windows.Forms.GroupBox();
            this.updownSstPhInstPk = new System.Windows.Forms.NumericUpDown();
            this.cmbSstPhInstnPK = new System.Windows.Forms.ComboBox();
            this.lbSstPhINSTNPK = new System.Windows.Forms.Label();
            this.chkINSTN = new System.Windows.Forms.CheckBox();
            this.gbSSTPHST = new System.Windows.Forms.GroupBox();
            this.updownSstPhStBand = new System.Windows.Forms.NumericUpDown();
            this.updownSstPhSTPK = new System.Windows.Forms.NumericUpDown();
            this.cmbSstPhStL2t = new System.Windows.Forms.ComboBox();
            this.lblSstPhSTL2t = new System.Windows.Forms.Label();
            this.cmbSstPhStBand = new System.Windows.Forms.ComboBox();
            this.label23 = new System.Windows.Forms.Label();
            this.cmbSstPhStPk = new System.Windows.Forms.ComboBox();
            this.lblSTPK = new System.Windows.Forms.Label();
            this.chkShortTime = new System.Windows.Forms.CheckBox();
            this.gbSSTPHLT = new System.Windows.Forms.GroupBox();
            this.updownLTBand = new System.Windows.Forms.NumericUpDown();
            this.updownSstLTPK = new System.Windows.Forms.NumericUpDown();
            this.cmbSstPhLtBand = new System.Windows.Forms.ComboBox();
            this.lblLTBand = new System.Windows.Forms.Label();
            this.cmbSstLTPK = new System.Windows.Forms.ComboBox();
            this.lblLTPK = new System.Windows.Forms.Label();
            this.chkLongTime = new System.Windows.Forms.CheckBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dgvLVCBPTW)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLVCBSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlLVCB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlTripDev)).BeginInit();
            this.gbNorritixData.SuspendLayout();
            this.gbTripSettingEM.SuspendLayout();
            this.gbEmInsts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.updownEmINSTNPk)).BeginInit();
            this.gbEmSt.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.updownEmStBand)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.updownEmStPk)).BeginInit();
            this.gbEmLt.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.updownEmLtPk)).BeginInit();
            this.gbTripSettingTM.SuspendLayout();
            this.gbTMThermal.SuspendLayout();
            this.gbTmMagnetic.SuspendLayout();
            this.gptripSettingMCP.SuspendLayout();
            this.gbMcpMagnetic.SuspendLayout();
            this.gbSSTGrn.SuspendLayout();
            this.gbSstGrdTime.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.updownSstGrdBand)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.updownSstGrdPk)).BeginInit();
            this.gbSstPh.SuspendLayout();
            this.gbSSTPHINSTN.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.updownSstPhInstPk)).BeginInit();
            this.gbSSTPHST.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.updownSstPhStBand)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.updownSstPhSTPK)).BeginInit();
            this.gbSSTPHLT.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.updownLTBand)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.updownSstLTPK)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvLVCBPTW
            // 
            this.dgvLVCBPTW.AllowUserToAddRows = false;
            this.dgvLVCBPTW.AllowUserToDeleteRows = false;
            this.dgvLVCBPTW.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvLVCBPTW.Location = new System.Drawing.Point(10, 47);
            this.dgvLVCBPTW.Margin = new System.Windows.Forms.Padding(2);
            this.dgvLVCBPTW.Name = "dgvLVCBPTW";
            this.dgvLVCBPTW.ReadOnly = true;
            this.dgvLVCBPTW.RowHeadersVisible = false;
            this.dgvLVCBPTW.RowTemplate.Height = 24;
            this.dgvLVCBPTW.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvLVCBPTW.Size = new System.Drawing.Size(584, 208);
            this.dgvLVCBPTW.TabIndex = 6;
            this.dgvLVCBPTW.VirtualMode = true;
            this.dgvLVCBPTW.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvLVCBPTW_ColumnHeaderMouseClick);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dgvLVCBPTW);
            this.groupBox1.Controls.Add(this.dgvLVCBSettings);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.cmbFunctionType);
            this.groupBox1.Location = new System.Drawing.Point(10, 10);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(851, 272);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "PTW Data";
            this.toolTip1.SetToolTip(this.groupBox1, "Display PTW Data for selected Function.");
            // 
            // dgvLVCBSettings
            // 
            this.dgvLVCBSettings.AllowUserToAddRows = false;
            this.dgvLVCBSettings.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvLVCBSettings.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnF2;
            this.dgvLVCBSettings.Location = new System.Drawing.Point(599, 47);
            this.dgvLVCBSettings.Name = "dgvLVCBSettings";
            this.dgvLVCBSettings.ReadOnly = true;
            this.dgvLVCBSettings.RowHeadersVisible = false;
            this.dgvLVCBSettings.RowTemplate.Height = 24;
            this.dgvLVCBSettings.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvLVCBSettings.Size = new System.Drawing.Size(246, 206);
            this.dgvLVCBSettings.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(97, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(54, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Function :";
            this.toolTip1.SetToolTip(this.label1, "Display selected PTW function");
            // 
            // cmbFunctionType
            // 
            this.cmbFunctionType.FormattingEnabled = true;
            this.cmbFunctionType.Location = new System.Drawing.Point(170, 17);
            this.cmbFunctionType.Name = "cmbFunctionType";
            this.cmbFunctionType.Size = new System.Drawing.Size(121, 21);
            this.cmbFunctionType.TabIndex = 1;
            this.toolTip1.SetToolTip(this.cmbFunctionType, "Display selected PTW function");
            // 
            // dataSet1
            // 
            this.dataSet1.DataSetName = "NewDataSet";
            // 
            // cmbStandard
            // 
            this.cmbStandard.FormattingEnabled = true;
            this.cmbStandard.Location = new System.Drawing.Point(4, 37);
            this.cmbStandard.Margin = new System.Windows.Forms.Padding(2);
            this.cmbStandard.Name = "cmbStandard";
            this.cmbStandard.Size = new System.Drawing.Size(92, 21);
            this.cmbStandard.TabIndex = 3;
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(4, 20);
            this.label43.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(50, 13);
            this.label43.TabIndex = 4;
            this.label43.Text = "Standard";
            // 
            // cmbAcDc
            // 
            this.cmbAcDc.FormattingEnabled = true;
            this.cmbAcDc.Location = new System.Drawing.Point(112, 37);
            this.cmbAcDc.Margin = new System.Windows.Forms.Padding(2);
            this.cmbAcDc.Name = "cmbAcDc";
            this.cmbAcDc.Size = new System.Drawing.Size(92, 21);
            this.cmbAcDc.TabIndex = 5;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(112, 20);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "AC/DC";
            // 
            // cmbType
            // 
            this.cmbType.FormattingEnabled = true;
            this.cmbType.Location = new System.Drawing.Point(217, 37);
            this.cmbType.Margin = new System.Windows.Forms.Padding(2);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(92, 21);
            this.cmbType.TabIndex = 7;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(217, 20);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(31, 13);
            this.label3.TabIndex = 8;
            this.label3.Text = "Type";
            // 
            // cmbMfr
            // 
            this.cmbMfr.FormattingEnabled = true;
            this.cmbMfr.Location = new System.Drawing.Point(324, 37);
            this.cmbMfr.Margin = new System.Windows.Forms.Padding(2);
            this.cmbMfr.Name = "cmbMfr";
            this.cmbMfr.Size = new System.Drawing.Size(92, 21);
            this.cmbMfr.TabIndex = 9;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(324, 20);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(70, 13);
            this.label4.TabIndex = 10;
            this.label4.Text = "Manufacturer";
            // 
            // cmbModel
            // 
            this.cmbModel.Enabled = false;
            this.cmbModel.FormattingEnabled = true;
            this.cmbModel.Location = new System.Drawing.Point(428, 37);
            this.cmbModel.Margin = new System.Windows.Forms.Padding(2);
            this.cmbModel.Name = "cmbModel";
            this.cmbModel.Size = new System.Drawing.Size(92, 21);
            this.cmbModel.TabIndex = 11;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(428, 20);
            this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(36, 13);
            this.label5.TabIndex = 12;
            this.label5.Text = "Model";
            // 
            // cmbKVLVCB
            // 
            this.cmbKVLVCB.Enabled = false;
            this.cmbKVLVCB.FormattingEnabled = true;
            this.cmbKVLVCB.Location = new System.Drawing.Point(530, 37);
            this.cmbKVLVCB.Margin = new System.Windows.Forms.Padding(2);
            this.cmbKVLVCB.Name = "cmbKVLVCB";
            this.cmbKVLVCB.Size = new System.Drawing.Size(92, 21);
            this.cmbKVLVCB.TabIndex = 13;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(530, 20);
            this.label6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(20, 13);
            this.label6.TabIndex = 14;
            this.label6.Text = "kV";
            // 
            // cmbSizeLVCB
            // 
            this.cmbSizeLVCB.Enabled = false;
            this.cmbSizeLVCB.FormattingEnabled = true;
            this.cmbSizeLVCB.Location = new System.Drawing.Point(625, 37);
            this.cmbSizeLVCB.Margin = new System.Windows.Forms.Padding(2);
            this.cmbSizeLVCB.Name = "cmbSizeLVCB";
            this.cmbSizeLVCB.Size = new System.Drawing.Size(92, 21);
            this.cmbSizeLVCB.TabIndex = 15;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(626, 20);
            this.label7.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(27, 13);
            this.label7.TabIndex = 16;
            this.label7.Text = "Size";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(4, 78);
            this.label8.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(55, 13);
            this.label8.TabIndex = 18;
            this.label8.Text = "# of Poles";
            // 
            // gridControlLVCB
            // 
            this.gridControlLVCB.ActivateCurrentCellBehavior = Syncfusion.Windows.Forms.Grid.GridCellActivateAction.SingleClick;
            this.gridControlLVCB.AllowSelection = ((Syncfusion.Windows.Forms.Grid.GridSelectionFlags)((Syncfusion.Windows.Forms.Grid.GridSelectionFlags.Row | Syncfusion.Windows.Forms.Grid.GridSelectionFlags.Column)));
            gridBaseStyle2.Name = "Header";
            gridBaseStyle2.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridBaseStyle2.StyleInfo.Borders.Left = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridBaseStyle2.StyleInfo.Borders.Right = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridBaseStyle2.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridBaseStyle2.StyleInfo.CellType = "Header";
            gridBaseStyle2.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.ForwardDiagonal, System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(199)))), ((int)(((byte)(184))))), System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216))))));
            gridBaseStyle2.StyleInfo.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridBaseStyle3.Name = "Standard";
            gridBaseStyle3.StyleInfo.Font.Facename = "Verdana";
            gridBaseStyle3.StyleInfo.Font.Size = 8.5F;
            gridBaseStyle3.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Window);
            gridBaseStyle4.Name = "Column Header";
            gridBaseStyle4.StyleInfo.BaseStyle = "Header";
            gridBaseStyle4.StyleInfo.Font.Bold = false;
            gridBaseStyle4.StyleInfo.Font.Facename = "Verdana";
            gridBaseStyle4.StyleInfo.Font.Italic = false;
            gridBaseStyle4.StyleInfo.Font.Size = 8.75F;
            gridBaseStyle4.StyleInfo.Font.Strikeout = false;
            gridBaseStyle4.StyleInfo.Font.Underline = false;
            gridBaseStyle4.StyleInfo.Font.Unit = System.Drawing.GraphicsUnit.Point;
            gridBaseStyle4.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridBaseStyle5.Name = "Row Header";
            gridBaseStyle5.StyleInfo.BaseStyle = "Header";
            gridBaseStyle5.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridBaseStyle5.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Horizontal, System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(199)))), ((int)(((byte)(184))))), System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216))))));
            this.gridControlLVCB.BaseStylesMap.AddRange(new Syncfusion.Windows.Forms.Grid.GridBaseStyle[] {
            gridBaseStyle2,
            gridBaseStyle3,
            gridBaseStyle4,
            gridBaseStyle5});
            this.gridControlLVCB.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.gridControlLVCB.ColCount = 7;
            this.gridControlLVCB.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 0),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 120),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 120),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(3, 120),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(4, 120),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(5, 120),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(6, 120),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(7, 100)});
            this.gridControlLVCB.DefaultGridBorderStyle = Syncfusion.Windows.Forms.Grid.GridBorderStyle.FlatTrackCellSpanning;
            this.gridControlLVCB.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.gridControlLVCB.ForeColor = System.Drawing.Color.MidnightBlue;
            this.gridControlLVCB.GridOfficeScrollBars = Syncfusion.Windows.Forms.OfficeScrollBars.Standard;
            this.gridControlLVCB.GridVisualStyles = Syncfusion.Windows.Forms.GridVisualStyles.Office2007Blue;
            this.gridControlLVCB.Location = new System.Drawing.Point(4, 18);
            this.gridControlLVCB.Name = "gridControlLVCB";
            this.gridControlLVCB.NumberedColHeaders = false;
            this.gridControlLVCB.NumberedRowHeaders = false;
            this.gridControlLVCB.Office2007ScrollBars = true;
            this.gridControlLVCB.Properties.BackgroundColor = System.Drawing.SystemColors.Window;
            this.gridControlLVCB.Properties.GridLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.gridControlLVCB.Properties.MarkColHeader = false;
            this.gridControlLVCB.Properties.MarkRowHeader = false;
            gridRangeStyle2.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Table();
            gridRangeStyle2.StyleInfo.Font.Bold = false;
            gridRangeStyle2.StyleInfo.Font.Facename = "Verdana";
            gridRangeStyle2.StyleInfo.Font.Italic = false;
            gridRangeStyle2.StyleInfo.Font.Size = 8.25F;
            gridRangeStyle2.StyleInfo.Font.Strikeout = false;
            gridRangeStyle2.StyleInfo.Font.Underline = false;
            gridRangeStyle2.StyleInfo.Font.Unit = System.Drawing.GraphicsUnit.Point;
            gridRangeStyle3.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(2);
            gridRangeStyle3.StyleInfo.Font.Bold = false;
            gridRangeStyle3.StyleInfo.Font.Facename = "Microsoft Sans Serif";
            gridRangeStyle3.StyleInfo.Font.Italic = false;
            gridRangeStyle3.StyleInfo.Font.Size = 8.25F;
            gridRangeStyle3.StyleInfo.Font.Strikeout = false;
            gridRangeStyle3.StyleInfo.Font.Underline = false;
            gridRangeStyle3.StyleInfo.Font.Unit = System.Drawing.GraphicsUnit.Point;
            this.gridControlLVCB.RangeStyles.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeStyle[] {
            gridRangeStyle2,
            gridRangeStyle3});
            this.gridControlLVCB.RefreshCurrentCellBehavior = Syncfusion.Windows.Forms.Grid.GridRefreshCurrentCellBehavior.Multiple;
            this.gridControlLVCB.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.gridControlLVCB.RowCount = 3;
            this.gridControlLVCB.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 0),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(1, 25)});
            this.gridControlLVCB.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.SerializeAllAsRows;
            this.gridControlLVCB.ShowCurrentCellBorderBehavior = Syncfusion.Windows.Forms.Grid.GridShowCurrentCellBorder.Persistent;
            this.gridControlLVCB.Size = new System.Drawing.Size(837, 81);
            this.gridControlLVCB.SmartSizeBox = false;
            this.gridControlLVCB.TabIndex = 32;
            this.gridControlLVCB.Text = "LVCB";
            this.gridControlLVCB.ThemesEnabled = true;
            this.gridControlLVCB.CurrentCellValidateString += new Syncfusion.Windows.Forms.Grid.GridCurrentCellValidateStringEventHandler(this.gridControlLVCB_CurrentCellValidateString);
            // 
            // gridControlTripDev
            // 
            this.gridControlTripDev.ActivateCurrentCellBehavior = Syncfusion.Windows.Forms.Grid.GridCellActivateAction.SingleClick;
            this.gridControlTripDev.AllowSelection = ((Syncfusion.Windows.Forms.Grid.GridSelectionFlags)((Syncfusion.Windows.Forms.Grid.GridSelectionFlags.Row | Syncfusion.Windows.Forms.Grid.GridSelectionFlags.Column)));
            gridBaseStyle6.Name = "Header";
            gridBaseStyle6.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridBaseStyle6.StyleInfo.Borders.Left = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridBaseStyle6.StyleInfo.Borders.Right = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridBaseStyle6.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridBaseStyle6.StyleInfo.CellType = "Header";
            gridBaseStyle6.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.ForwardDiagonal, System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(199)))), ((int)(((byte)(184))))), System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216))))));
            gridBaseStyle6.StyleInfo.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridBaseStyle7.Name = "Standard";
            gridBaseStyle7.StyleInfo.Font.Facename = "Verdana";
            gridBaseStyle7.StyleInfo.Font.Size = 8.5F;
            gridBaseStyle7.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Window);
            gridBaseStyle8.Name = "Column Header";
            gridBaseStyle8.StyleInfo.BaseStyle = "Header";
            gridBaseStyle8.StyleInfo.Font.Bold = false;
            gridBaseStyle8.StyleInfo.Font.Facename = "Verdana";
            gridBaseStyle8.StyleInfo.Font.Italic = false;
            gridBaseStyle8.StyleInfo.Font.Size = 8.75F;
            gridBaseStyle8.StyleInfo.Font.Strikeout = false;
            gridBaseStyle8.StyleInfo.Font.Underline = false;
            gridBaseStyle8.StyleInfo.Font.Unit = System.Drawing.GraphicsUnit.Point;
            gridBaseStyle8.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridBaseStyle9.Name = "Row Header";
            gridBaseStyle9.StyleInfo.BaseStyle = "Header";
            gridBaseStyle9.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridBaseStyle9.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Horizontal, System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(199)))), ((int)(((byte)(184))))), System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216))))));
            this.gridControlTripDev.BaseStylesMap.AddRange(new Syncfusion.Windows.Forms.Grid.GridBaseStyle[] {
            gridBaseStyle6,
            gridBaseStyle7,
            gridBaseStyle8,
            gridBaseStyle9});
            this.gridControlTripDev.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.gridControlTripDev.ColCount = 6;
            this.gridControlTripDev.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 0),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 120),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 120),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(3, 110),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(4, 110),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(5, 120),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(6, 120)});
            this.gridControlTripDev.DefaultGridBorderStyle = Syncfusion.Windows.Forms.Grid.GridBorderStyle.FlatTrackCellSpanning;
            this.gridControlTripDev.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.gridControlTripDev.ForeColor = System.Drawing.Color.MidnightBlue;
            this.gridControlTripDev.GridOfficeScrollBars = Syncfusion.Windows.Forms.OfficeScrollBars.Standard;
            this.gridControlTripDev.GridVisualStyles = Syncfusion.Windows.Forms.GridVisualStyles.Office2007Blue;
            this.gridControlTripDev.Location = new System.Drawing.Point(4, 78);
            this.gridControlTripDev.Name = "gridControlTripDev";
            this.gridControlTripDev.NumberedColHeaders = false;
            this.gridControlTripDev.NumberedRowHeaders = false;
            this.gridControlTripDev.Office2007ScrollBars = true;
            this.gridControlTripDev.Properties.BackgroundColor = System.Drawing.SystemColors.Window;
            this.gridControlTripDev.Properties.GridLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.gridControlTripDev.Properties.MarkColHeader = false;
            this.gridControlTripDev.Properties.MarkRowHeader = false;
            gridRangeStyle4.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Table();
            gridRangeStyle4.StyleInfo.Font.Bold = false;
            gridRangeStyle4.StyleInfo.Font.Facename = "Verdana";
            gridRangeStyle4.StyleInfo.Font.Italic = false;
            gridRangeStyle4.StyleInfo.Font.Size = 8.25F;
            gridRangeStyle4.StyleInfo.Font.Strikeout = false;
            gridRangeStyle4.StyleInfo.Font.Underline = false;
            gridRangeStyle4.StyleInfo.Font.Unit = System.Drawing.GraphicsUnit.Point;
            gridRangeStyle5.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(2);
            gridRangeStyle5.StyleInfo.Font.Bold = false;
            gridRangeStyle5.StyleInfo.Font.Facename = "Microsoft Sans Serif";
            gridRangeStyle5.StyleInfo.Font.Italic = false;
            gridRangeStyle5.StyleInfo.Font.Size = 8.25F;
            gridRangeStyle5.StyleInfo.Font.Strikeout = false;
            gridRangeStyle5.StyleInfo.Font.Underline = false;
            gridRangeStyle5.StyleInfo.Font.Unit = System.Drawing.GraphicsUnit.Point;
            this.gridControlTripDev.RangeStyles.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeStyle[] {
            gridRangeStyle4,
            gridRangeStyle5});
            this.gridControlTripDev.RefreshCurrentCellBehavior = Syncfusion.Windows.Forms.Grid.GridRefreshCurrentCellBehavior.Multiple;
            this.gridControlTripDev.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.gridControlTripDev.RowCount = 3;
            this.gridControlTripDev.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 0),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(1, 25)});
            this.gridControlTripDev.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.SerializeAllAsRows;
            this.gridControlTripDev.ShowCurrentCellBorderBehavior = Syncfusion.Windows.Forms.Grid.GridShowCurrentCellBorder.Persistent;
            this.gridControlTripDev.Size = new System.Drawing.Size(837, 67);
            this.gridControlTripDev.SmartSizeBox = false;
            this.gridControlTripDev.TabIndex = 46;
            this.gridControlTripDev.Text = "LVCB";
            this.gridControlTripDev.ThemesEnabled = true;
            this.gridControlTripDev.CurrentCellCloseDropDown += new Syncfusion.Windows.Forms.PopupClosedEventHandler(this.gridControlTripDev_CurrentCellCloseDropDown);
            // 
            // gbNorritixData
            // 
            this.gbNorritixData.Controls.Add(this.gbTripSettingEM);
            this.gbNorritixData.Controls.Add(this.gbTripSettingTM);
            this.gbNorritixData.Controls.Add(this.gptripSettingMCP);
            this.gbNorritixData.Controls.Add(this.gbSSTGrn);
            this.gbNorritixData.Controls.Add(this.gbSstPh);
            this.gbNorritixData.Controls.Add(this.gridControlTripDev);
            this.gbNorritixData.Controls.Add(this.gridControlLVCB);
            this.gbNorritixData.Controls.Add(this.label8);
            this.gbNorritixData.Controls.Add(this.label7);
            this.gbNorritixData.Controls.Add(this.cmbSizeLVCB);
            this.gbNorritixData.Controls.Add(this.label6);
            this.gbNorritixData.Controls.Add(this.cmbKVLVCB);
            this.gbNorritixData.Controls.Add(this.label5);
            this.gbNorritixData.Controls.Add(this.cmbModel);
            this.gbNorritixData.Controls.Add(this.label4);
            this.gbNorritixData.Controls.Add(this.cmbMfr);
            this.gbNorritixData.Controls.Add(this.label3);
            this.gbNorritixData.Controls.Add(this.cmbType);
            this.gbNorritixData.Controls.Add(this.label2);
            this.gbNorritixData.Controls.Add(this.cmbAcDc);
            this.gbNorritixData.Controls.Add(this.label43);
            this.gbNorritixData.Controls.Add(this.cmbStandard);
            this.gbNorritixData.ForeColor = System.Drawing.Color.Black;
            this.gbNorritixData.Location = new System.Drawing.Point(10, 290);
            this.gbNorritixData.Margin = new System.Windows.Forms.Padding(2);
            this.gbNorritixData.Name = "gbNorritixData";
            this.gbNorritixData.Padding = new System.Windows.Forms.Padding(2);
            this.gbNorritixData.Size = new System.Drawing.Size(851, 970);
            this.gbNorritixData.TabIndex = 4;
            this.gbNorritixData.TabStop = false;
            this.gbNorritixData.Text = "ETAP Data";
            this.toolTip1.SetToolTip(this.gbNorritixData, "Etap Auto –mapped data that also allows user to change fields.");
            // 
            // gbTripSettingEM
            // 
            this.gbTripSettingEM.BackColor = System.Drawing.SystemColors.Window;
            this.gbTripSettingEM.Controls.Add(this.gbEmInsts);
            this.gbTripSettingEM.Controls.Add(this.gbEmSt);
            this.gbTripSettingEM.Controls.Add(this.gbEmLt);
            this.gbTripSettingEM.Location = new System.Drawing.Point(14, 626);
            this.gbTripSettingEM.Name = "gbTripSettingEM";
            this.gbTripSettingEM.Size = new System.Drawing.Size(829, 166);
            this.gbTripSettingEM.TabIndex = 60;
            this.gbTripSettingEM.TabStop = false;
            this.gbTripSettingEM.Text = "Trip Setting";
            this.gbTripSettingEM.Visible = false;
            // 
            // gbEmInsts
            // 
            this.gbEmInsts.Controls.Add(this.updownEmINSTNPk);
            this.gbEmInsts.Controls.Add(this.cmbEmINSTNPk);
            this.gbEmInsts.Controls.Add(this.label21);
            this.gbEmInsts.Controls.Add(this.chkEmInsts);
            this.gbEmInsts.Location = new System.Drawing.Point(563, 24);
            this.gbEmInsts.Name = "gbEmInsts";
            this.gbEmInsts.Size = new System.Drawing.Size(226, 126);
            this.gbEmInsts.TabIndex = 1;
            this.gbEmInsts.TabStop = false;
            this.gbEmInsts.Text = "Instantaneous";
            // 
            // updownEmINSTNPk
            // 
            this.updownEmINSTNPk.Location = new System.Drawing.Point(87, 41);
            this.updownEmINSTNPk.Name = "updownEmINSTNPk";
            this.updownEmINSTNPk.Size = new System.Drawing.Size(120, 20);
            this.updownEmINSTNPk.TabIndex = 13;
            this.updownEmINSTNPk.Tag = "LVCBEtapXmlElem.ElectroMechInstPickup";
            this.updownEmINSTNPk.Visible = false;
            this.updownEmINSTNPk.ValueChanged += new System.EventHandler(this.updownEmINSTNPk_ValueChanged);
            // 
            // cmbEmINSTNPk
            // 
            this.cmbEmINSTNPk.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEmINSTNPk.FormattingEnabled = true;
            this.cmbEmINSTNPk.Location = new System.Drawing.Point(87, 41);
            this.cmbEmINSTNPk.Name = "cmbEmINSTNPk";
            this.cmbEmINSTNPk.Size = new System.Drawing.Size(121, 21);
            this.cmbEmINSTNPk.TabIndex = 8;
            this.cmbEmINSTNPk.Tag = "LVCBEtapXmlElem.ElectroMechInstPickup";
            this.cmbEmINSTNPk.SelectedIndexChanged += new System.EventHandler(this.cmbEmINSTNPk_SelectedIndexChanged);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(11, 41);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(76, 13);
            this.label21.TabIndex = 7;
            this.label21.Text = "INSTN-Pickup";
            // 
            // chkEmInsts
            // 
            this.chkEmInsts.AutoSize = true;
            this.chkEmInsts.Location = new System.Drawing.Point(6, 0);
            this.chkEmInsts.Name = "chkEmInsts";
            this.chkEmInsts.Size = new System.Drawing.Size(93, 17);
            this.chkEmInsts.TabIndex = 1;
            this.chkEmInsts.Tag = "LVCBEtapXmlElem.ElectroMechInst";
            this.chkEmInsts.Text = "Instantaneous";
            this.chkEmInsts.UseVisualStyleBackColor = true;
            this.chkEmInsts.CheckedChanged += new System.EventHandler(this.chkEmInsts_CheckedChanged);
            this.chkEmInsts.Click += new System.EventHandler(this.chkEmInsts_Click);
            // 
            // gbEmSt
            // 
            this.gbEmSt.Controls.Add(this.updownEmStBand);
            this.gbEmSt.Controls.Add(this.updownEmStPk);
            this.gbEmSt.Controls.Add(this.cmbEmStL2t);
            this.gbEmSt.Controls.Add(this.label22);
            this.gbEmSt.Controls.Add(this.cmbEmStBand);
            this.gbEmSt.Controls.Add(this.label24);
            this.gbEmSt.Controls.Add(this.cmbEmStPk);
            this.gbEmSt.Controls.Add(this.label25);
            this.gbEmSt.Controls.Add(this.chkEmSt);
            this.gbEmSt.Location = new System.Drawing.Point(284, 24);
            this.gbEmSt.Name = "gbEmSt";
            this.gbEmSt.Size = new System.Drawing.Size(246, 126);
            this.gbEmSt.TabIndex = 1;
            this.gbEmSt.TabStop = false;
            this.gbEmSt.Text = "Short Time";
            // 
            // updownEmStBand
            // 
            this.updownEmStBand.Location = new System.Drawing.Point(101, 63);
            this.updownEmStBand.Name = "updownEmStBand";
            this.updownEmStBand.Size = new System.Drawing.Size(120, 20);
            this.updownEmStBand.TabIndex = 12;
            this.updownEmStBand.Tag = "LVCBEtapXmlElem.ElectroMechSTHBand";
            this.updownEmStBand.Visible = false;
            this.updownEmStBand.ValueChanged += new System.EventHandler(this.updownEmStBand_ValueChanged);
            // 
            // updownEmStPk
            // 
            this.updownEmStPk.Location = new System.Drawing.Point(102, 33);
            this.updownEmStPk.Name = "updownEmStPk";
            this.updownEmStPk.Size = new System.Drawing.Size(120, 20);
            this.updownEmStPk.TabIndex = 11;
            this.updownEmStPk.Tag = "LVCBEtapXmlElem.ElectroMechSTPickup";
            this.updownEmStPk.Visible = false;
            this.updownEmStPk.ValueChanged += new System.EventHandler(this.updownEmStPk_ValueChanged);
            // 
            // cmbEmStL2t
            // 
            this.cmbEmStL2t.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEmStL2t.FormattingEnabled = true;
            this.cmbEmStL2t.Location = new System.Drawing.Point(101, 95);
            this.cmbEmStL2t.Name = "cmbEmStL2t";
            this.cmbEmStL2t.Size = new System.Drawing.Size(121, 21);
            this.cmbEmStL2t.TabIndex = 10;
            this.cmbEmStL2t.SelectedIndexChanged += new System.EventHandler(this.cmbEmStL2t_SelectedIndexChanged);
            this.cmbEmStL2t.SelectionChangeCommitted += new System.EventHandler(this.cmbEmStL2t_SelectionChangeCommitted);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(28, 95);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(23, 13);
            this.label22.TabIndex = 9;
            this.label22.Text = "I2T";
            // 
            // cmbEmStBand
            // 
            this.cmbEmStBand.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEmStBand.FormattingEnabled = true;
            this.cmbEmStBand.Location = new System.Drawing.Point(101, 66);
            this.cmbEmStBand.Name = "cmbEmStBand";
            this.cmbEmStBand.Size = new System.Drawing.Size(121, 21);
            this.cmbEmStBand.TabIndex = 8;
            this.cmbEmStBand.Tag = "LVCBEtapXmlElem.ElectroMechSTHBand";
            this.cmbEmStBand.SelectedIndexChanged += new System.EventHandler(this.cmbEmStBand_SelectedIndexChanged);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(25, 66);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(49, 13);
            this.label24.TabIndex = 7;
            this.label24.Text = "ST-Band";
            // 
            // cmbEmStPk
            // 
            this.cmbEmStPk.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEmStPk.FormattingEnabled = true;
            this.cmbEmStPk.Location = new System.Drawing.Point(101, 36);
            this.cmbEmStPk.Name = "cmbEmStPk";
            this.cmbEmStPk.Size = new System.Drawing.Size(121, 21);
            this.cmbEmStPk.TabIndex = 6;
            this.cmbEmStPk.Tag = "LVCBEtapXmlElem.ElectroMechSTPickup";
            this.cmbEmStPk.SelectedIndexChanged += new System.EventHandler(this.cmbEmStPk_SelectedIndexChanged);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(25, 36);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(57, 13);
            this.label25.TabIndex = 5;
            this.label25.Text = "ST-Pickup";
            // 
            // chkEmSt
            // 
            this.chkEmSt.AutoSize = true;
            this.chkEmSt.Location = new System.Drawing.Point(6, 0);
            this.chkEmSt.Name = "chkEmSt";
            this.chkEmSt.Size = new System.Drawing.Size(77, 17);
            this.chkEmSt.TabIndex = 2;
            this.chkEmSt.Tag = "LVCBEtapXmlElem.ElectroMechST";
            this.chkEmSt.Text = "Short Time";
            this.chkEmSt.UseVisualStyleBackColor = true;
            this.chkEmSt.CheckedChanged += new System.EventHandler(this.chkEmSt_CheckedChanged);
            this.chkEmSt.Click += new System.EventHandler(this.chkEmSt_Click);
            // 
            // gbEmLt
            // 
            this.gbEmLt.Controls.Add(this.updownEmLtPk);
            this.gbEmLt.Controls.Add(this.cmbEmLtBand);
            this.gbEmLt.Controls.Add(this.label26);
            this.gbEmLt.Controls.Add(this.cmbEmLtPk);
            this.gbEmLt.Controls.Add(this.label27);
            this.gbEmLt.Controls.Add(this.chkEmLt);
            this.gbEmLt.Location = new System.Drawing.Point(12, 24);
            this.gbEmLt.Name = "gbEmLt";
            this.gbEmLt.Size = new System.Drawing.Size(244, 115);
            this.gbEmLt.TabIndex = 0;
            this.gbEmLt.TabStop = false;
            this.gbEmLt.Text = "Long Time";
            // 
            // updownEmLtPk
            // 
            this.updownEmLtPk.Location = new System.Drawing.Point(95, 41);
            this.updownEmLtPk.Name = "updownEmLtPk";
            this.updownEmLtPk.Size = new System.Drawing.Size(120, 20);
            this.updownEmLtPk.TabIndex = 5;
            this.updownEmLtPk.Tag = "LVCBEtapXmlElem.ElectroMechLTPickup";
            this.updownEmLtPk.Visible = false;
            this.updownEmLtPk.ValueChanged += new System.EventHandler(this.updownEmLtPk_ValueChanged);
            // 
            // cmbEmLtBand
            // 
            this.cmbEmLtBand.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEmLtBand.FormattingEnabled = true;
            this.cmbEmLtBand.Location = new System.Drawing.Point(94, 71);
            this.cmbEmLtBand.Name = "cmbEmLtBand";
            this.cmbEmLtBand.Size = new System.Drawing.Size(121, 21);
            this.cmbEmLtBand.TabIndex = 4;
            this.cmbEmLtBand.Tag = "LVCBEtapXmlElem.ElectroMechLTBand,";
            this.cmbEmLtBand.SelectedIndexChanged += new System.EventHandler(this.cmbEmLtBand_SelectedIndexChanged);
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(18, 74);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(48, 13);
            this.label26.TabIndex = 3;
            this.label26.Text = "LT-Band";
            // 
            // cmbEmLtPk
            // 
            this.cmbEmLtPk.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEmLtPk.FormattingEnabled = true;
            this.cmbEmLtPk.Location = new System.Drawing.Point(94, 44);
            this.cmbEmLtPk.Name = "cmbEmLtPk";
            this.cmbEmLtPk.Size = new System.Drawing.Size(121, 21);
            this.cmbEmLtPk.TabIndex = 2;
            this.cmbEmLtPk.Tag = "LVCBEtapXmlElem.ElectroMechLTPickup";
            this.cmbEmLtPk.SelectedIndexChanged += new System.EventHandler(this.cmbEmLtPk_SelectedIndexChanged);
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(18, 44);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(56, 13);
            this.label27.TabIndex = 1;
            this.label27.Text = "LT-Pickup";
            // 
            // chkEmLt
            // 
            this.chkEmLt.AutoSize = true;
            this.chkEmLt.Location = new System.Drawing.Point(7, 0);
            this.chkEmLt.Name = "chkEmLt";
            this.chkEmLt.Size = new System.Drawing.Size(76, 17);
            this.chkEmLt.TabIndex = 0;
            this.chkEmLt.Tag = "LVCBEtapXmlElem.ElectroMechLT";
            this.chkEmLt.Text = "Long Time";
            this.chkEmLt.UseVisualStyleBackColor = true;
            this.chkEmLt.CheckedChanged += new System.EventHandler(this.chkEmLt_CheckedChanged);
            this.chkEmLt.Click += new System.EventHandler(this.chkEmLt_Click);
            // 
            // gbTripSettingTM
            // 
            this.gbTripSettingTM.BackColor = System.Drawing.SystemColors.Window;
            this.gbTripSettingTM.Controls.Add(this.gbTMThermal);
            this.gbTripSettingTM.Controls.Add(this.gbTmMagnetic);
            this.gbTripSettingTM.Location = new System.Drawing.Point(7, 308);
            this.gbTripSettingTM.Name = "gbTripSettingTM";
            this.gbTripSettingTM.Size = new System.Drawing.Size(834, 146);
            this.gbTripSettingTM.TabIndex = 59;
            this.gbTripSettingTM.TabStop = false;
            this.gbTripSettingTM.Text = "Trip Setting";
            this.gbTripSettingTM.Visible = false;
            // 
            // gbTMThermal
            // 
            this.gbTMThermal.Controls.Add(this.chkTMThermal);
            this.gbTMThermal.Controls.Add(this.cmbTmThermalTrip);
            this.gbTMThermal.Controls.Add(this.lblTmThermalTrip);
            this.gbTMThermal.Location = new System.Drawing.Point(32, 19);
            this.gbTMThermal.Name = "gbTMThermal";
            this.gbTMThermal.Size = new System.Drawing.Size(244, 115);
            this.gbTMThermal.TabIndex = 1;
            this.gbTMThermal.TabStop = false;
            this.gbTMThermal.Text = "Thermal";
            // 
            // chkTMThermal
            // 
            this.chkTMThermal.AutoSize = true;
            this.chkTMThermal.Location = new System.Drawing.Point(6, 0);
            this.chkTMThermal.Name = "chkTMThermal";
            this.chkTMThermal.Size = new System.Drawing.Size(64, 17);
            this.chkTMThermal.TabIndex = 3;
            this.chkTMThermal.Text = "Thermal";
            this.chkTMThermal.UseVisualStyleBackColor = true;
            this.chkTMThermal.Visible = false;
            this.chkTMThermal.CheckedChanged += new System.EventHandler(this.chkTMThermal_CheckedChanged);
            // 
            // cmbTmThermalTrip
            // 
            this.cmbTmThermalTrip.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTmThermalTrip.FormattingEnabled = true;
            this.cmbTmThermalTrip.Location = new System.Drawing.Point(88, 32);
            this.cmbTmThermalTrip.Name = "cmbTmThermalTrip";
            this.cmbTmThermalTrip.Size = new System.Drawing.Size(121, 21);
            this.cmbTmThermalTrip.TabIndex = 2;
            this.cmbTmThermalTrip.Tag = "LVCBEtapXmlElem.ThermalMagThermalTrip";
            this.cmbTmThermalTrip.SelectedIndexChanged += new System.EventHandler(this.cmbTmThermalTrip_SelectedIndexChanged);
            // 
            // lblTmThermalTrip
            // 
            this.lblTmThermalTrip.AutoSize = true;
            this.lblTmThermalTrip.Location = new System.Drawing.Point(19, 35);
            this.lblTmThermalTrip.Name = "lblTmThermalTrip";
            this.lblTmThermalTrip.Size = new System.Drawing.Size(25, 13);
            this.lblTmThermalTrip.TabIndex = 1;
            this.lblTmThermalTrip.Text = "Trip";
            // 
            // gbTmMagnetic
            // 
            this.gbTmMagnetic.Controls.Add(this.chkTmMagnetic);
            this.gbTmMagnetic.Controls.Add(this.txtTmMagneticTripRange);
            this.gbTmMagnetic.Controls.Add(this.txtTmMagneticTrip);
            this.gbTmMagnetic.Controls.Add(this.lblTmMagneticTripRange);
            this.gbTmMagnetic.Controls.Add(this.cmbTmMagneticTrip);
            this.gbTmMagnetic.Controls.Add(this.lblTmMagTrip);
            this.gbTmMagnetic.Location = new System.Drawing.Point(285, 19);
            this.gbTmMagnetic.Name = "gbTmMagnetic";
            this.gbTmMagnetic.Size = new System.Drawing.Size(244, 115);
            this.gbTmMagnetic.TabIndex = 0;
            this.gbTmMagnetic.TabStop = false;
            this.gbTmMagnetic.Text = "Magnetic";
            // 
            // chkTmMagnetic
            // 
            this.chkTmMagnetic.AutoSize = true;
            this.chkTmMagnetic.Location = new System.Drawing.Point(8, 0);
            this.chkTmMagnetic.Name = "chkTmMagnetic";
            this.chkTmMagnetic.Size = new System.Drawing.Size(70, 17);
            this.chkTmMagnetic.TabIndex = 7;
            this.chkTmMagnetic.Text = "Magnetic";
            this.chkTmMagnetic.UseVisualStyleBackColor = true;
            this.chkTmMagnetic.Visible = false;
            this.chkTmMagnetic.CheckedChanged += new System.EventHandler(this.chkTmMagnetic_CheckedChanged);
            // 
            // txtTmMagneticTripRange
            // 
            this.txtTmMagneticTripRange.Enabled = false;
            this.txtTmMagneticTripRange.Location = new System.Drawing.Point(92, 66);
            this.txtTmMagneticTripRange.Name = "txtTmMagneticTripRange";
            this.txtTmMagneticTripRange.Size = new System.Drawing.Size(121, 20);
            this.txtTmMagneticTripRange.TabIndex = 6;
            // 
            // txtTmMagneticTrip
            // 
            this.txtTmMagneticTrip.Location = new System.Drawing.Point(92, 33);
            this.txtTmMagneticTrip.Name = "txtTmMagneticTrip";
            this.txtTmMagneticTrip.Size = new System.Drawing.Size(121, 20);
            this.txtTmMagneticTrip.TabIndex = 5;
            this.txtTmMagneticTrip.Tag = "LVCBEtapXmlElem.ThermalMagMagTrip";
            this.txtTmMagneticTrip.TextChanged += new System.EventHandler(this.txtTmMagneticTrip_TextChanged);
            this.txtTmMagneticTrip.Validating += new System.ComponentModel.CancelEventHandler(this.txtTmMagneticTrip_Validating);
            // 
            // lblTmMagneticTripRange
            // 
            this.lblTmMagneticTripRange.AutoSize = true;
            this.lblTmMagneticTripRange.Location = new System.Drawing.Point(18, 74);
            this.lblTmMagneticTripRange.Name = "lblTmMagneticTripRange";
            this.lblTmMagneticTripRange.Size = new System.Drawing.Size(60, 13);
            this.lblTmMagneticTripRange.TabIndex = 3;
            this.lblTmMagneticTripRange.Text = "Trip Range";
            // 
            // cmbTmMagneticTrip
            // 
            this.cmbTmMagneticTrip.FormattingEnabled = true;
            this.cmbTmMagneticTrip.Location = new System.Drawing.Point(92, 32);
            this.cmbTmMagneticTrip.Name = "cmbTmMagneticTrip";
            this.cmbTmMagneticTrip.Size = new System.Drawing.Size(121, 21);
            this.cmbTmMagneticTrip.TabIndex = 2;
            this.cmbTmMagneticTrip.Tag = "LVCBEtapXmlElem.ThermalMagMagTrip";
            this.cmbTmMagneticTrip.SelectedIndexChanged += new System.EventHandler(this.cmbTmMagneticTrip_SelectedIndexChanged);
            // 
            // lblTmMagTrip
            // 
            this.lblTmMagTrip.AutoSize = true;
            this.lblTmMagTrip.Location = new System.Drawing.Point(18, 35);
            this.lblTmMagTrip.Name = "lblTmMagTrip";
            this.lblTmMagTrip.Size = new System.Drawing.Size(25, 13);
            this.lblTmMagTrip.TabIndex = 1;
            this.lblTmMagTrip.Text = "Trip";
            // 
            // gptripSettingMCP
            // 
            this.gptripSettingMCP.BackColor = System.Drawing.SystemColors.Window;
            this.gptripSettingMCP.Controls.Add(this.gbMcpMagnetic);
            this.gptripSettingMCP.Location = new System.Drawing.Point(20, 798);
            this.gptripSettingMCP.Name = "gptripSettingMCP";
            this.gptripSettingMCP.Size = new System.Drawing.Size(823, 146);
            this.gptripSettingMCP.TabIndex = 58;
            this.gptripSettingMCP.TabStop = false;
            this.gptripSettingMCP.Text = "Trip Setting";
            this.gptripSettingMCP.Visible = false;
            // 
            // gbMcpMagnetic
            // 
            this.gbMcpMagnetic.Controls.Add(this.chkMcpMagnetic);
            this.gbMcpMagnetic.Controls.Add(this.txtMcpMagneticTripRange);
            this.gbMcpMagnetic.Controls.Add(this.txtMcpMagneticTrip);
            this.gbMcpMagnetic.Controls.Add(this.lblMcpMagTriprange);
            this.gbMcpMagnetic.Controls.Add(this.cmbMcpMagneticTrip);
            this.gbMcpMagnetic.Controls.Add(this.lbMcpMagneticTrip);
            this.gbMcpMagnetic.Location = new System.Drawing.Point(20, 19);
            this.gbMcpMagnetic.Name = "gbMcpMagnetic";
            this.gbMcpMagnetic.Size = new System.Drawing.Size(244, 115);
            this.gbMcpMagnetic.TabIndex = 0;
            this.gbMcpMagnetic.TabStop = false;
            this.gbMcpMagnetic.Text = "Magnetic";
            // 
            // chkMcpMagnetic
            // 
            this.chkMcpMagnetic.AutoSize = true;
            this.chkMcpMagnetic.Location = new System.Drawing.Point(2, 0);
            this.chkMcpMagnetic.Name = "chkMcpMagnetic";
            this.chkMcpMagnetic.Size = new System.Drawing.Size(70, 17);
            this.chkMcpMagnetic.TabIndex = 1;
            this.chkMcpMagnetic.Text = "Magnetic";
            this.chkMcpMagnetic.UseVisualStyleBackColor = true;
            this.chkMcpMagnetic.Visible = false;
            this.chkMcpMagnetic.CheckedChanged += new System.EventHandler(this.chkMcpMagnetic_CheckedChanged);
            this.chkMcpMagnetic.Click += new System.EventHandler(this.chkMcpMagnetic_Click);
            // 
            // txtMcpMagneticTripRange
            // 
            this.txtMcpMagneticTripRange.Enabled = false;
            this.txtMcpMagneticTripRange.Location = new System.Drawing.Point(92, 66);
            this.txtMcpMagneticTripRange.Name = "txtMcpMagneticTripRange";
            this.txtMcpMagneticTripRange.Size = new System.Drawing.Size(121, 20);
            this.txtMcpMagneticTripRange.TabIndex = 6;
            this.txtMcpMagneticTripRange.Tag = "LVCBEtapXmlElem.McpPickupRange";
            // 
            // txtMcpMagneticTrip
            // 
            this.txtMcpMagneticTrip.Location = new System.Drawing.Point(92, 39);
            this.txtMcpMagneticTrip.Name = "txtMcpMagneticTrip";
            this.txtMcpMagneticTrip.Size = new System.Drawing.Size(121, 20);
            this.txtMcpMagneticTrip.TabIndex = 5;
            this.txtMcpMagneticTrip.Tag = "LVCBEtapXmlElem.McpPickup";
            this.txtMcpMagneticTrip.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtMcpMagneticTrip_KeyUp);
            this.txtMcpMagneticTrip.Validating += new System.ComponentModel.CancelEventHandler(this.txtMcpMagneticTrip_Validating);
            // 
            // lblMcpMagTriprange
            // 
            this.lblMcpMagTriprange.AutoSize = true;
            this.lblMcpMagTriprange.Location = new System.Drawing.Point(18, 74);
            this.lblMcpMagTriprange.Name = "lblMcpMagTriprange";
            this.lblMcpMagTriprange.Size = new System.Drawing.Size(60, 13);
            this.lblMcpMagTriprange.TabIndex = 3;
            this.lblMcpMagTriprange.Text = "Trip Range";
            // 
            // cmbMcpMagneticTrip
            // 
            this.cmbMcpMagneticTrip.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMcpMagneticTrip.FormattingEnabled = true;
            this.cmbMcpMagneticTrip.Location = new System.Drawing.Point(92, 39);
            this.cmbMcpMagneticTrip.Name = "cmbMcpMagneticTrip";
            this.cmbMcpMagneticTrip.Size = new System.Drawing.Size(121, 21);
            this.cmbMcpMagneticTrip.TabIndex = 2;
            this.cmbMcpMagneticTrip.Tag = "LVCBEtapXmlElem.McpPickup";
            this.cmbMcpMagneticTrip.SelectedIndexChanged += new System.EventHandler(this.cmbMcpMagneticTrip_SelectedIndexChanged);
            // 
            // lbMcpMagneticTrip
            // 
            this.lbMcpMagneticTrip.AutoSize = true;
            this.lbMcpMagneticTrip.Location = new System.Drawing.Point(43, 42);
            this.lbMcpMagneticTrip.Name = "lbMcpMagneticTrip";
            this.lbMcpMagneticTrip.Size = new System.Drawing.Size(25, 13);
            this.lbMcpMagneticTrip.TabIndex = 1;
            this.lbMcpMagneticTrip.Text = "Trip";
            // 
            // gbSSTGrn
            // 
            this.gbSSTGrn.BackColor = System.Drawing.SystemColors.Window;
            this.gbSSTGrn.Controls.Add(this.gbSstGrdTime);
            this.gbSSTGrn.Location = new System.Drawing.Point(10, 453);
            this.gbSSTGrn.Name = "gbSSTGrn";
            this.gbSSTGrn.Size = new System.Drawing.Size(831, 167);
            this.gbSSTGrn.TabIndex = 57;
            this.gbSSTGrn.TabStop = false;
            this.gbSSTGrn.Text = "Trip Setting";
            this.gbSSTGrn.Visible = false;
            // 
            // gbSstGrdTime
            // 
            this.gbSstGrdTime.Controls.Add(this.cmbSstGrbL2t);
            this.gbSstGrdTime.Controls.Add(this.lblSstGrbL2t);
            this.gbSstGrdTime.Controls.Add(this.updownSstGrdBand);
            this.gbSstGrdTime.Controls.Add(this.updownSstGrdPk);
            this.gbSstGrdTime.Controls.Add(this.cmbSstGrdBand);
            this.gbSstGrdTime.Controls.Add(this.lbSstGrdBand);
            this.gbSstGrdTime.Controls.Add(this.cmbSstGrdPk);
            this.gbSstGrdTime.Controls.Add(this.lbSstGrdPk);
            this.gbSstGrdTime.Controls.Add(this.chkSstGrd);
            this.gbSstGrdTime.Location = new System.Drawing.Point(12, 24);
            this.gbSstGrdTime.Name = "gbSstGrdTime";
            this.gbSstGrdTime.Size = new System.Drawing.Size(244, 137);
            this.gbSstGrdTime.TabIndex = 0;
            this.gbSstGrdTime.TabStop = false;
            this.gbSstGrdTime.Text = "Ground";
            // 
            // cmbSstGrbL2t
            // 
            this.cmbSstGrbL2t.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSstGrbL2t.FormattingEnabled = true;
            this.cmbSstGrbL2t.Location = new System.Drawing.Point(118, 98);
            this.cmbSstGrbL2t.Name = "cmbSstGrbL2t";
            this.cmbSstGrbL2t.Size = new System.Drawing.Size(121, 21);
            this.cmbSstGrbL2t.TabIndex = 12;
            this.cmbSstGrbL2t.Visible = false;
            this.cmbSstGrbL2t.SelectedIndexChanged += new System.EventHandler(this.cmbSstGrbL2t_SelectedIndexChanged);
            this.cmbSstGrbL2t.SelectionChangeCommitted += new System.EventHandler(this.cmbSstGrbL2t_SelectionChangeCommitted);
            // 
            // lblSstGrbL2t
            // 
            this.lblSstGrbL2t.AutoSize = true;
            this.lblSstGrbL2t.Location = new System.Drawing.Point(18, 106);
            this.lblSstGrbL2t.Name = "lblSstGrbL2t";
            this.lblSstGrbL2t.Size = new System.Drawing.Size(26, 13);
            this.lblSstGrbL2t.TabIndex = 11;
            this.lblSstGrbL2t.Text = "L2T";
            this.lblSstGrbL2t.Visible = false;
            // 
            // updownSstGrdBand
            // 
            this.updownSstGrdBand.Location = new System.Drawing.Point(120, 66);
            this.updownSstGrdBand.Name = "updownSstGrdBand";
            this.updownSstGrdBand.Size = new System.Drawing.Size(120, 20);
            this.updownSstGrdBand.TabIndex = 6;
            this.updownSstGrdBand.Tag = "LVCBEtapXmlElem.SstGrdBand";
            this.updownSstGrdBand.Visible = false;
            this.updownSstGrdBand.ValueChanged += new System.EventHandler(this.updownSstGrdBand_ValueChanged);
            // 
            // updownSstGrdPk
            // 
            this.updownSstGrdPk.Location = new System.Drawing.Point(120, 33);
            this.updownSstGrdPk.Name = "updownSstGrdPk";
            this.updownSstGrdPk.Size = new System.Drawing.Size(120, 20);
            this.updownSstGrdPk.TabIndex = 5;
            this.updownSstGrdPk.Tag = "LVCBEtapXmlElem.SstGrdPickup";
            this.updownSstGrdPk.Visible = false;
            this.updownSstGrdPk.ValueChanged += new System.EventHandler(this.updownSstGrdPk_ValueChanged);
            // 
            // cmbSstGrdBand
            // 
            this.cmbSstGrdBand.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSstGrdBand.FormattingEnabled = true;
            this.cmbSstGrdBand.Location = new System.Drawing.Point(119, 71);
            this.cmbSstGrdBand.Name = "cmbSstGrdBand";
            this.cmbSstGrdBand.Size = new System.Drawing.Size(121, 21);
            this.cmbSstGrdBand.TabIndex = 4;
            this.cmbSstGrdBand.Tag = "LVCBEtapXmlElem.SstGrdBand";
            this.cmbSstGrdBand.SelectionChangeCommitted += new System.EventHandler(this.cmbSstGrdBand_SelectionChangeCommitted);
            // 
            // lbSstGrdBand
            // 
            this.lbSstGrdBand.AutoSize = true;
            this.lbSstGrdBand.Location = new System.Drawing.Point(18, 74);
            this.lbSstGrdBand.Name = "lbSstGrdBand";
            this.lbSstGrdBand.Size = new System.Drawing.Size(70, 13);
            this.lbSstGrdBand.TabIndex = 3;
            this.lbSstGrdBand.Text = "Ground-Band";
            // 
            // cmbSstGrdPk
            // 
            this.cmbSstGrdPk.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSstGrdPk.FormattingEnabled = true;
            this.cmbSstGrdPk.Location = new System.Drawing.Point(118, 39);
            this.cmbSstGrdPk.Name = "cmbSstGrdPk";
            this.cmbSstGrdPk.Size = new System.Drawing.Size(121, 21);
            this.cmbSstGrdPk.TabIndex = 2;
            this.cmbSstGrdPk.Tag = "LVCBEtapXmlElem.SstGrdPickup";
            this.cmbSstGrdPk.SelectionChangeCommitted += new System.EventHandler(this.cmbSstGrdPk_SelectionChangeCommitted);
            // 
            // lbSstGrdPk
            // 
            this.lbSstGrdPk.AutoSize = true;
            this.lbSstGrdPk.Location = new System.Drawing.Point(18, 44);
            this.lbSstGrdPk.Name = "lbSstGrdPk";
            this.lbSstGrdPk.Size = new System.Drawing.Size(78, 13);
            this.lbSstGrdPk.TabIndex = 1;
            this.lbSstGrdPk.Text = "Ground-Pickup";
            // 
            // chkSstGrd
            // 
            this.chkSstGrd.AutoSize = true;
            this.chkSstGrd.Location = new System.Drawing.Point(6, 0);
            this.chkSstGrd.Name = "chkSstGrd";
            this.chkSstGrd.Size = new System.Drawing.Size(61, 17);
            this.chkSstGrd.TabIndex = 0;
            this.chkSstGrd.Tag = "LVCBEtapXmlElem.SstGrd";
            this.chkSstGrd.Text = "Ground";
            this.chkSstGrd.UseVisualStyleBackColor = true;
            this.chkSstGrd.CheckedChanged += new System.EventHandler(this.chkSstGrd_CheckedChanged);
            this.chkSstGrd.Click += new System.EventHandler(this.chkSstGrd_Click);
            // 
            // gbSstPh
            // 
            this.gbSstPh.BackColor = System.Drawing.SystemColors.Window;
            this.gbSstPh.Controls.Add(this.gbSSTPHINSTN);
            this.gbSstPh.Controls.Add(this.gbSSTPHST);
            this.gbSstPh.Controls.Add(this.gbSSTPHLT);
            this.gbSstPh.Location = new System.Drawing.Point(4, 139);
            this.gbSstPh.Name = "gbSstPh";
            this.gbSstPh.Size = new System.Drawing.Size(837, 166);
            this.gbSstPh.TabIndex = 56;
            this.gbSstPh.TabStop = false;
            this.gbSstPh.Text = "Trip Setting";
            this.gbSstPh.Visible = false;
            // 
            // gbSSTPHINSTN
            // 
            this.gbSSTPHINSTN.Controls.Add(this.updownSstPhInstPk);
            this.gbSSTPHINSTN.Controls.Add(this.cmbSstPhInstnPK);
            this.gbSSTPHINSTN.Controls.Add(this.lbSstPhINSTNPK);
            this.gbSSTPHINSTN.Controls.Add(this.chkINSTN);
            this.gbSSTPHINSTN.Location = new System.Drawing.Point(563, 24);
            this.gbSSTPHINSTN.Name = "gbSSTPHINSTN";
            this.gbSSTPHINSTN.Size = new System.Drawing.Size(226, 126);
            this.gbSSTPHINSTN.TabIndex = 1;
            this.gbSSTPHINSTN.TabStop = false;
            // 
            // updownSstPhInstPk
            // 
            this.updownSstPhInstPk.Location = new System.Drawing.Point(98, 36);
            this.updownSstPhInstPk.Name = "updownSstPhInstPk";
            this.updownSstPhInstPk.Size = new System.Drawing.Size(120, 20);
            this.updownSstPhInstPk.TabIndex = 13;
            this.updownSstPhInstPk.Visible = false;
            this.updownSstPhInstPk.ValueChanged += new System.EventHandler(this.updownSstPhInstPk_ValueChanged);
            // 
            // cmbSstPhInstnPK
            // 
            this.cmbSstPhInstnPK.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSstPhInstnPK.FormattingEnabled = true;
            this.cmbSstPhInstnPK.Location = new System.Drawing.Point(100, 32);
            this.cmbSstPhInstnPK.Name = "cmbSstPhInstnPK";
            this.cmbSstPhInstnPK.Size = new System.Drawing.Size(121, 21);
            this.cmbSstPhInstnPK.TabIndex = 8;
            this.cmbSstPhInstnPK.SelectedIndexChanged += new System.EventHandler(this.cmbSstPhInstnPK_SelectedIndexChanged);
            // 
            // lbSstPhINSTNPK
            // 
            this.lbSstPhINSTNPK.AutoSize = true;
            this.lbSstPhINSTNPK.Location = new System.Drawing.Point(6, 36);
            this.lbSstPhINSTNPK.Name = "lbSstPhINSTNPK";
            this.lbSstPhINSTNPK.Size = new System.Drawing.Size(76, 13);
            this.lbSstPhINSTNPK.TabIndex = 7;
            this.lbSstPhINSTNPK.Text = "INSTN-Pickup";
            // 
            // chkINSTN
            // 
            this.chkINSTN.AutoSize = true;
            this.chkINSTN.Location = new System.Drawing.Point(5, 0);
            this.chkINSTN.Name = "chkINSTN";
            this.chkINSTN.Size = new System.Drawing.Size(93, 17);
            this.chkINSTN.TabIndex = 1;
            this.chkINSTN.Text = "Instantaneous";
            this.chkINSTN.UseVisualStyleBackColor = true;
            this.chkINSTN.CheckedChanged += new System.EventHandler(this.chkINSTN_CheckedChanged);
            this.chkINSTN.Click += new System.EventHandler(this.chkINSTN_Click);
            // 
            // gbSSTPHST
            // 
            this.gbSSTPHST.Controls.Add(this.updownSstPhStBand);
            this.gbSSTPHST.Controls.Add(this.updownSstPhSTPK);
            this.gbSSTPHST.Controls.Add(this.cmbSstPhStL2t);
            this.gbSSTPHST.Controls.Add(this.lblSstPhSTL2t);
            this.gbSSTPHST.Controls.Add(this.cmbSstPhStBand);
            this.gbSSTPHST.Controls.Add(this.label23);
            this.gbSSTPHST.Controls.Add(this.cmbSstPhStPk);
            this.gbSSTPHST.Controls.Add(this.lblSTPK);
            this.gbSSTPHST.Controls.Add(this.chkShortTime);
            this.gbSSTPHST.Location = new System.Drawing.Point(284, 24);
            this.gbSSTPHST.Name = "gbSSTPHST";
            this.gbSSTPHST.Size = new System.Drawing.Size(246, 126);
            this.gbSSTPHST.TabIndex = 1;
            this.gbSSTPHST.TabStop = false;
            // 
            // updownSstPhStBand
            // 
            this.updownSstPhStBand.Location = new System.Drawing.Point(101, 62);
            this.updownSstPhStBand.Name = "updownSstPhStBand";
            this.updownSstPhStBand.Size = new System.Drawing.Size(120, 20);
            this.updownSstPhStBand.TabIndex = 12;
            this.updownSstPhStBand.Visible = false;
            this.updownSstPhStBand.ValueChanged += new System.EventHandler(this.updownSstPhStBand_ValueChanged);
            // 
            // updownSstPhSTPK
            // 
            this.updownSstPhSTPK.Location = new System.Drawing.Point(101, 27);
            this.updownSstPhSTPK.Name = "updownSstPhSTPK";
            this.updownSstPhSTPK.Size = new System.Drawing.Size(120, 20);
            this.updownSstPhSTPK.TabIndex = 11;
            this.updownSstPhSTPK.Visible = false;
            this.updownSstPhSTPK.ValueChanged += new System.EventHandler(this.updownSstPhSTPK_ValueChanged);
            // 
            // cmbSstPhStL2t
            // 
            this.cmbSstPhStL2t.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSstPhStL2t.FormattingEnabled = true;
            this.cmbSstPhStL2t.Location = new System.Drawing.Point(100, 95);
            this.cmbSstPhStL2t.Name = "cmbSstPhStL2t";
            this.cmbSstPhStL2t.Size = new System.Drawing.Size(121, 21);
            this.cmbSstPhStL2t.TabIndex = 10;
            this.cmbSstPhStL2t.SelectedIndexChanged += new System.EventHandler(this.cmbSstPhStL2t_SelectedIndexChanged);
            this.cmbSstPhStL2t.SelectionChangeCommitted += new System.EventHandler(this.cmbSstPhStL2t_SelectionChangeCommitted);
            // 
            // lblSstPhSTL2t
            // 
            this.lblSstPhSTL2t.AutoSize = true;
            this.lblSstPhSTL2t.Location = new System.Drawing.Point(25, 95);
            this.lblSstPhSTL2t.Name = "lblSstPhSTL2t";
            this.lblSstPhSTL2t.Size = new System.Drawing.Size(23, 13);
            this.lblSstPhSTL2t.TabIndex = 9;
            this.lblSstPhSTL2t.Text = "I2T";
            // 
            // cmbSstPhStBand
            // 
            this.cmbSstPhStBand.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSstPhStBand.FormattingEnabled = true;
            this.cmbSstPhStBand.Location = new System.Drawing.Point(100, 66);
            this.cmbSstPhStBand.Name = "cmbSstPhStBand";
            this.cmbSstPhStBand.Size = new System.Drawing.Size(121, 21);
            this.cmbSstPhStBand.TabIndex = 8;
            this.cmbSstPhStBand.SelectedIndexChanged += new System.EventHandler(this.cmbSstPhStBand_SelectedIndexChanged);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(25, 66);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(49, 13);
            this.label23.TabIndex = 7;
            this.label23.Text = "ST-Band";
            // 
            // cmbSstPhStPk
            // 
            this.cmbSstPhStPk.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSstPhStPk.FormattingEnabled = true;
            this.cmbSstPhStPk.Location = new System.Drawing.Point(100, 32);
            this.cmbSstPhStPk.Name = "cmbSstPhStPk";
            this.cmbSstPhStPk.Size = new System.Drawing.Size(121, 21);
            this.cmbSstPhStPk.TabIndex = 6;
            this.cmbSstPhStPk.SelectedIndexChanged += new System.EventHandler(this.cmbSstPhStPk_SelectedIndexChanged);
            // 
            // lblSTPK
            // 
            this.lblSTPK.AutoSize = true;
            this.lblSTPK.Location = new System.Drawing.Point(25, 36);
            this.lblSTPK.Name = "lblSTPK";
            this.lblSTPK.Size = new System.Drawing.Size(57, 13);
            this.lblSTPK.TabIndex = 5;
            this.lblSTPK.Text = "ST-Pickup";
            // 
            // chkShortTime
            // 
            this.chkShortTime.AutoSize = true;
            this.chkShortTime.Location = new System.Drawing.Point(2, 0);
            this.chkShortTime.Name = "chkShortTime";
            this.chkShortTime.Size = new System.Drawing.Size(77, 17);
            this.chkShortTime.TabIndex = 2;
            this.chkShortTime.Text = "Short Time";
            this.chkShortTime.UseVisualStyleBackColor = true;
            this.chkShortTime.CheckedChanged += new System.EventHandler(this.chkShortTime_CheckedChanged);
            this.chkShortTime.Click += new System.EventHandler(this.chkShortTime_Click);
            // 
            // gbSSTPHLT
            // 
            this.gbSSTPHLT.Controls.Add(this.updownLTBand);
            this.gbSSTPHLT.Controls.Add(this.updownSstLTPK);
            this.gbSSTPHLT.Controls.Add(this.cmbSstPhLtBand);
            this.gbSSTPHLT.Controls.Add(this.lblLTBand);
            this.gbSSTPHLT.Controls.Add(this.cmbSstLTPK);
            this.gbSSTPHLT.Controls.Add(this.lblLTPK);
            this.gbSSTPHLT.Controls.Add(this.chkLongTime);
            this.gbSSTPHLT.Location = new System.Drawing.Point(12, 24);
            this.gbSSTPHLT.Name = "gbSSTPHLT";
            this.gbSSTPHLT.Size = new System.Drawing.Size(244, 126);
            this.gbSSTPHLT.TabIndex = 0;
            this.gbSSTPHLT.TabStop = false;
            // 
            // updownLTBand
            // 
            this.updownLTBand.Location = new System.Drawing.Point(95, 62);
            this.updownLTBand.Name = "updownLTBand";
            this.updownLTBand.Size = new System.Drawing.Size(120, 20);
            this.updownLTBand.TabIndex = 6;
            this.updownLTBand.Visible = false;
            this.updownLTBand.ValueChanged += new System.EventHandler(this.updownLTBand_ValueChanged);
            // 
            // updownSstLTPK
            // 
            this.updownSstLTPK.Location = new System.Drawing.Point(94, 25);
            this.updownSstLTPK.Name = "updownSstLTPK";
            this.updownSstLTPK.Size = new System.Drawing.Size(120, 20);
            this.updownSstLTPK.TabIndex = 5;
            this.updownSstLTPK.Visible = false;
            this.updownSstLTPK.ValueChanged += new System.EventHandler(this.updownSstLTPK_ValueChanged);
            // 
            // cmbSstPhLtBand
            // 
            this.cmbSstPhLtBand.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSstPhLtBand.FormattingEnabled = true;
            this.cmbSstPhLtBand.Location = new System.Drawing.Point(94, 67);
            this.cmbSstPhLtBand.Name = "cmbSstPhLtBand";
            this.cmbSstPhLtBand.Size = new System.Drawing.Size(121, 21);
            this.cmbSstPhLtBand.TabIndex = 4;
            this.cmbSstPhLtBand.SelectedIndexChanged += new System.EventHandler(this.cmbSstPhLtBand_SelectedIndexChanged);
            // 
            // lblLTBand
            // 
            this.lblLTBand.AutoSize = true;
            this.lblLTBand.Location = new System.Drawing.Point(18, 67);
            this.lblLTBand.Name = "lblLTBand";
            this.lblLTBand.Size = new System.Drawing.Size(48, 13);
            this.lblLTBand.TabIndex = 3;
            this.lblLTBand.Text = "LT-Band";
            // 
            // cmbSstLTPK
            // 
            this.cmbSstLTPK.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSstLTPK.FormattingEnabled = true;
            this.cmbSstLTPK.Location = new System.Drawing.Point(95, 31);
            this.cmbSstLTPK.Name = "cmbSstLTPK";
            this.cmbSstLTPK.Size = new System.Drawing.Size(121, 21);
            this.cmbSstLTPK.TabIndex = 2;
            this.cmbSstLTPK.SelectedIndexChanged += new System.EventHandler(this.cmbSstLTPK_SelectedIndexChanged);
            // 
            // lblLTPK
            // 
            this.lblLTPK.AutoSize = true;
            this.lblLTPK.Location = new System.Drawing.Point(10, 36);
            this.lblLTPK.Name = "lblLTPK";
            this.lblLTPK.Size = new System.Drawing.Size(56, 13);
            this.lblLTPK.TabIndex = 1;
            this.lblLTPK.Text = "LT-Pickup";
            // 
            // chkLongTime
            // 
            this.chkLongTime.AutoSize = true;
            this.chkLongTime.Location = new System.Drawing.Point(2, 0);
            this.chkLongTime.Name = "chkLongTime";
            this.chkLongTime.Size = new System.Drawing.Size(76, 17);
            this.chkLongTime.TabIndex = 0;
            this.chkLongTime.Text = "Long Time";
            this.chkLongTime.UseVisualStyleBackColor = true;
            this.chkLongTime.CheckedChanged += new System.EventHandler(this.chkLongTime_CheckedChanged);
            this.chkLongTime.Click += new System.EventHandler(this.chkLongTime_Click);
            // 
            // LVCBUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbNorritixData);
            this.Controls.Add(this.groupBox1);
            this.Name = "LVCBUserControl";
            this.Size = new System.Drawing.Size(875, 1283);
            ((System.ComponentModel.ISupportInitialize)(this.dgvLVCBPTW)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLVCBSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlLVCB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlTripDev)).EndInit();
            this.gbNorritixData.ResumeLayout(false);
            this.gbNorritixData.PerformLayout();
            this.gbTripSettingEM.ResumeLayout(false);
            this.gbEmInsts.ResumeLayout(false);
            this.gbEmInsts.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.updownEmINSTNPk)).EndInit();
            this.gbEmSt.ResumeLayout(false);
            this.gbEmSt.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.updownEmStBand)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.updownEmStPk)).EndInit();
            this.gbEmLt.ResumeLayout(false);
            this.gbEmLt.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.updownEmLtPk)).EndInit();
            this.gbTripSettingTM.ResumeLayout(false);
            this.gbTMThermal.ResumeLayout(false);
            this.gbTMThermal.PerformLayout();
            this.gbTmMagnetic.ResumeLayout(false);
            this.gbTmMagnetic.PerformLayout();
            this.gptripSettingMCP.ResumeLayout(false);
            this.gbMcpMagnetic.ResumeLayout(false);
            this.gbMcpMagnetic.PerformLayout();
            this.gbSSTGrn.ResumeLayout(false);
            this.gbSstGrdTime.ResumeLayout(false);
            this.gbSstGrdTime.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.updownSstGrdBand)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.updownSstGrdPk)).EndInit();
            this.gbSstPh.ResumeLayout(false);
            this.gbSSTPHINSTN.ResumeLayout(false);
            this.gbSSTPHINSTN.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.updownSstPhInstPk)).EndInit();
            this.gbSSTPHST.ResumeLayout(false);
            this.gbSSTPHST.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.updownSstPhStBand)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.updownSstPhSTPK)).EndInit();
            this.gbSSTPHLT.ResumeLayout(false);
            this.gbSSTPHLT.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.updownLTBand)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.updownSstLTPK)).EndInit();
            this.ResumeLayout(false);

        }
    }
}

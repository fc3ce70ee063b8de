/*
 * Lays out the warehouse dialog: tabbed equipment grids, action buttons and a hidden element
 * panel.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using OTI.Utility;
using LisToolkit;
using OTI.Utility.OtiAPI;
using OTI.IO.OtiDataIO;

namespace LIBSDLL
{
    public partial class WarehouseParams : Form
    {
        /// <summary>
        /// Layout stays suspended until the end, so every setting is applied in one pass.
        /// </summary>
        private void InitializeComponent()
        {
            this.button_help = new System.Windows.Forms.Button();
            this.button_close = new System.Windows.Forms.Button();
            this.tabControl_Category = new System.Windows.Forms.TabControl();
            this.tabPage_Cable = new System.Windows.Forms.TabPage();
            this.exDataGridView_Cable = new MelraTo.ExDataGridView();
            this.cable_id = new MelraTo.ExDataGridViewTextBoxColumn();
            this.cable_source = new MelraTo.ExDataGridViewTextBoxColumn();
            this.cable_kV = new MelraTo.ExDataGridViewTextBoxColumn();
            this.cable_conductor = new MelraTo.ExDataGridViewTextBoxColumn();
            this.cable_size = new MelraTo.ExDataGridViewTextBoxColumn();
            this.cable_type = new MelraTo.ExDataGridViewTextBoxColumn();
            this.cable_insulation = new MelraTo.ExDataGridViewTextBoxColumn();
            this.cable_freq = new MelraTo.ExDataGridViewTextBoxColumn();
            this.tabPage_LineZ = new System.Windows.Forms.TabPage();
            this.exDataGridView_LineZ = new MelraTo.ExDataGridView();
            this.lineZ_id = new MelraTo.ExDataGridViewTextBoxColumn();
            this.lineZ_Type = new MelraTo.ExDataGridViewTextBoxColumn();
            this.lineZ_phid = new MelraTo.ExDataGridViewTextBoxColumn();
            this.lineZ_grdid = new MelraTo.ExDataGridViewTextBoxColumn();
            this.lineZ_cfgid = new MelraTo.ExDataGridViewTextBoxColumn();
            this.lineZ_phase = new MelraTo.ExDataGridViewTextBoxColumn();
            this.lineZ_neutral = new MelraTo.ExDataGridViewTextBoxColumn();
            this.lineZ_grounding = new MelraTo.ExDataGridViewTextBoxColumn();
            this.lineZ_cndtype = new MelraTo.ExDataGridViewTextBoxColumn();
            this.lineZ_condsize = new MelraTo.ExDataGridViewTextBoxColumn();
            this.lineZ_grdsize = new MelraTo.ExDataGridViewTextBoxColumn();
            this.panel3 = new System.Windows.Forms.Panel();
            this.propertyGridLineZ = new ExPropertyGrid();
            this.groupLineZ = new System.Windows.Forms.GroupBox();
            this.button_cfg = new System.Windows.Forms.Button();
            this.button_grd = new System.Windows.Forms.Button();
            this.button_phase = new System.Windows.Forms.Button();
            this.tabPage_LinePhase = new System.Windows.Forms.TabPage();
            this.exDataGridView_LinePhase = new MelraTo.ExDataGridView();
            this.linep_id = new MelraTo.ExDataGridViewTextBoxColumn();
            this.linep_source = new MelraTo.ExDataGridViewTextBoxColumn();
            this.linep_code = new MelraTo.ExDataGridViewTextBoxColumn();
            this.linep_size = new MelraTo.ExDataGridViewTextBoxColumn();
            this.linep_type = new MelraTo.ExDataGridViewTextBoxColumn();
            this.linep_freq = new MelraTo.ExDataGridViewTextBoxColumn();
            this.tabPage_LineGrd = new System.Windows.Forms.TabPage();
            this.exDataGridView_LineGrd = new MelraTo.ExDataGridView();
            this.lineg_id = new MelraTo.ExDataGridViewTextBoxColumn();
            this.lineg_source = new MelraTo.ExDataGridViewTextBoxColumn();
            this.lineg_code = new MelraTo.ExDataGridViewTextBoxColumn();
            this.lineg_size = new MelraTo.ExDataGridViewTextBoxColumn();
            this.lineg_type = new MelraTo.ExDataGridViewTextBoxColumn();
            this.lineg_freq = new MelraTo.ExDataGridViewTextBoxColumn();
            this.tabPage_LineCfg = new System.Windows.Forms.TabPage();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.exDataGridView_LineCfg = new MelraTo.ExDataGridView();
            this.linecfg_id = new MelraTo.ExDataGridViewTextBoxColumn();
            this.linecfg_type = new MelraTo.ExDataGridViewTextBoxColumn();
            this.linecfg_phase = new MelraTo.ExDataGridViewTextBoxColumn();
            this.linecfg_neutral = new MelraTo.ExDataGridViewTextBoxColumn();
            this.linecfg_grounding = new MelraTo.ExDataGridViewTextBoxColumn();
            this.pictureBoxLineCfg = new System.Windows.Forms.PictureBox();
            this.propertyGridLineCfg = new ExPropertyGrid();
            this.tabPage_Xfmr = new System.Windows.Forms.TabPage();
            this.exDataGridView_Xfmr = new MelraTo.ExDataGridView();
            this.xfmr_id = new MelraTo.ExDataGridViewTextBoxColumn();
            this.xfmr_mfr = new MelraTo.ExDataGridViewTextBoxColumn();
            this.xfmr_model = new MelraTo.ExDataGridViewTextBoxColumn();
            this.xfmr_type = new MelraTo.ExDataGridViewTextBoxColumn();
            this.xfmr_kVA = new MelraTo.ExDataGridViewTextBoxColumn();
            this.xfmr_kV = new MelraTo.ExDataGridViewTextBoxColumn();
            this.xfmr_low_kV = new MelraTo.ExDataGridViewTextBoxColumn();
            this.xfmr_phase = new MelraTo.ExDataGridViewTextBoxColumn();
            this.tabPage_Lvcb = new System.Windows.Forms.TabPage();
            this.exDataGridView_Lvcb = new MelraTo.ExDataGridView();
            this.lvcb_id = new MelraTo.ExDataGridViewTextBoxColumn();
            this.lvcb_type = new MelraTo.ExDataGridViewTextBoxColumn();
            this.lvcb_mfr = new MelraTo.ExDataGridViewTextBoxColumn();
            this.lvcb_model = new MelraTo.ExDataGridViewTextBoxColumn();
            this.lvcb_pole = new MelraTo.ExDataGridViewTextBoxColumn();
            this.lvcb_kVmax = new MelraTo.ExDataGridViewTextBoxColumn();
            this.lvcb_intkA = new MelraTo.ExDataGridViewTextBoxColumn();
            this.lvcb_size = new MelraTo.ExDataGridViewTextBoxColumn();
            this.tabPage_Fuse = new System.Windows.Forms.TabPage();
            this.exDataGridView_Fuse = new MelraTo.ExDataGridView();
            this.fuse_id = new MelraTo.ExDataGridViewTextBoxColumn();
            this.fuse_type = new MelraTo.ExDataGridViewTextBoxColumn();
            this.fuse_mfr = new MelraTo.ExDataGridViewTextBoxColumn();
            this.fuse_model = new MelraTo.ExDataGridViewTextBoxColumn();
            this.fuse_kVmax = new MelraTo.ExDataGridViewTextBoxColumn();
            this.fuse_intkA = new MelraTo.ExDataGridViewTextBoxColumn();
            this.fuse_size = new MelraTo.ExDataGridViewTextBoxColumn();
            this.fuse_contAmp = new MelraTo.ExDataGridViewTextBoxColumn();
            this.tabPage_Switch = new System.Windows.Forms.TabPage();
            this.propertyGridSwitch = new System.Windows.Forms.PropertyGrid();
            this.exDataGridView_Switch = new MelraTo.ExDataGridView();
            this.switch_id = new MelraTo.ExDataGridViewTextBoxColumn();
            this.switch_type = new MelraTo.ExDataGridViewTextBoxColumn();
            this.switch_mfr = new MelraTo.ExDataGridViewTextBoxColumn();
            this.switch_model = new MelraTo.ExDataGridViewTextBoxColumn();
            this.switch_kV = new MelraTo.ExDataGridViewTextBoxColumn();
            this.switch_contAmp = new MelraTo.ExDataGridViewTextBoxColumn();
            this.switch_intkA = new MelraTo.ExDataGridViewTextBoxColumn();
            this.tabPage_Hvcb = new System.Windows.Forms.TabPage();
            this.exDataGridView_Hvcb = new MelraTo.ExDataGridView();
            this.hvcb_id = new MelraTo.ExDataGridViewTextBoxColumn();
            this.hvcb_type = new MelraTo.ExDataGridViewTextBoxColumn();
            this.hvcb_mfr = new MelraTo.ExDataGridViewTextBoxColumn();
            this.hvcb_model = new MelraTo.ExDataGridViewTextBoxColumn();
            this.hvcb_kV = new MelraTo.ExDataGridViewTextBoxColumn();
            this.hvcb_intkA = new MelraTo.ExDataGridViewTextBoxColumn();
            this.hvcb_kA_rms = new MelraTo.ExDataGridViewTextBoxColumn();
            this.hvcb_kA_peak = new MelraTo.ExDataGridViewTextBoxColumn();
            this.hvcb_amp = new MelraTo.ExDataGridViewTextBoxColumn();
            this.propertyGridTrain = new System.Windows.Forms.PropertyGrid();
            this.tabPage_Train = new System.Windows.Forms.TabPage();
            this.exDataGridView_Train = new MelraTo.ExDataGridView();
            this.train_id = new MelraTo.ExDataGridViewTextBoxColumn();
            this.train_type = new MelraTo.ExDataGridViewTextBoxColumn();
            this.train_mfr = new MelraTo.ExDataGridViewTextBoxColumn();
            this.train_model = new MelraTo.ExDataGridViewTextBoxColumn();
            this.train_kVmax = new MelraTo.ExDataGridViewTextBoxColumn();
            this.train_intkA = new MelraTo.ExDataGridViewTextBoxColumn();
            this.train_size = new MelraTo.ExDataGridViewTextBoxColumn();
            this.train_contAmp = new MelraTo.ExDataGridViewTextBoxColumn();
            this.button_add = new System.Windows.Forms.Button();
            this.button_delete = new System.Windows.Forms.Button();
            this.button_id = new System.Windows.Forms.Button();
            this.button_edit = new System.Windows.Forms.Button();
            this.button_lib = new System.Windows.Forms.Button();
            this.button_query = new System.Windows.Forms.Button();
            this.button_close_update = new System.Windows.Forms.Button();
            this.bgWorkerExpand = new System.ComponentModel.BackgroundWorker();
            this.label_progress = new System.Windows.Forms.Label();
            this.button_cancel = new System.Windows.Forms.Button();
            this.progressBarExpand = new System.Windows.Forms.ProgressBar();
            this.button_expand = new System.Windows.Forms.Button();
            this.button_collapse = new System.Windows.Forms.Button();
            this.exDataGridView_Elements = new MelraTo.MfcDialogFilterGridView();
            this.element_name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.element_class = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.element_feederid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.element_feedersec = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.element_dbprop = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label_ExpandedItem = new System.Windows.Forms.Label();
            this.label_ExpandedCategory = new System.Windows.Forms.Label();
            this.panelElements = new System.Windows.Forms.Panel();
            this.panelMain = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox_Category = new System.Windows.Forms.GroupBox();
            this.listBox_Category = new System.Windows.Forms.ListBox();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.tabControl_Category.SuspendLayout();
            this.tabPage_Cable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.exDataGridView_Cable)).BeginInit();
            this.tabPage_LineZ.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.exDataGridView_LineZ)).BeginInit();
            this.panel3.SuspendLayout();
            this.groupLineZ.SuspendLayout();
            this.tabPage_LinePhase.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.exDataGridView_LinePhase)).BeginInit();
            this.tabPage_LineGrd.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.exDataGridView_LineGrd)).BeginInit();
            this.tabPage_LineCfg.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.exDataGridView_LineCfg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLineCfg)).BeginInit();
            this.tabPage_Xfmr.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.exDataGridView_Xfmr)).BeginInit();
            this.tabPage_Lvcb.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.exDataGridView_Lvcb)).BeginInit();
            this.tabPage_Fuse.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.exDataGridView_Fuse)).BeginInit();
            this.tabPage_Switch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.exDataGridView_Switch)).BeginInit();
            this.tabPage_Hvcb.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.exDataGridView_Hvcb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.exDataGridView_Elements)).BeginInit();
            this.panelElements.SuspendLayout();
            this.panelMain.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox_Category.SuspendLayout();
            this.SuspendLayout();
            // 
            // button_help
            // 
            this.button_help.Location = new System.Drawing.Point(264, 65);
            this.button_help.Name = "button_help";
            this.button_help.Size = new System.Drawing.Size(75, 23);
            this.button_help.TabIndex = 0;
            this.button_help.Text = "Help";
            this.button_help.UseVisualStyleBackColor = true;
            // 
            // button_close
            // 
            this.button_close.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_close.Location = new System.Drawing.Point(367, 65);
            this.button_close.Name = "button_close";
            this.button_close.Size = new System.Drawing.Size(75, 23);
            this.button_close.TabIndex = 1;
            this.button_close.Text = "Close";
            this.button_close.UseVisualStyleBackColor = true;
            // 
            // tabControl_Category
            // 
            this.tabControl_Category.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl_Category.Controls.Add(this.tabPage_Cable);
            this.tabControl_Category.Controls.Add(this.tabPage_LineZ);
            this.tabControl_Category.Controls.Add(this.tabPage_LinePhase);
            this.tabControl_Category.Controls.Add(this.tabPage_LineGrd);
            this.tabControl_Category.Controls.Add(this.tabPage_LineCfg);
            this.tabControl_Category.Controls.Add(this.tabPage_Xfmr);
            this.tabControl_Category.Controls.Add(this.tabPage_Lvcb);
            this.tabControl_Category.Controls.Add(this.tabPage_Fuse);
            this.tabControl_Category.Controls.Add(this.tabPage_Switch);
            this.tabControl_Category.Controls.Add(this.tabPage_Hvcb);
            this.tabControl_Category.Controls.Add(this.tabPage_Train);
            this.tabControl_Category.Location = new System.Drawing.Point(15, 12);
            this.tabControl_Category.Name = "tabControl_Category";
            this.tabControl_Category.SelectedIndex = 0;
            this.tabControl_Category.Size = new System.Drawing.Size(838, 394);
            this.tabControl_Category.TabIndex = 0;
            this.tabControl_Category.SelectedIndexChanged += new System.EventHandler(this.tabControl_Category_SelectedIndexChanged);
            // 
            // tabPage_Cable
            // 
            this.tabPage_Cable.Controls.Add(this.exDataGridView_Cable);
            this.tabPage_Cable.Location = new System.Drawing.Point(4, 22);
            this.tabPage_Cable.Name = "tabPage_Cable";
            this.tabPage_Cable.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Cable.Size = new System.Drawing.Size(830, 368);
            this.tabPage_Cable.TabIndex = 0;
            this.tabPage_Cable.Text = "Cable";
            this.tabPage_Cable.UseVisualStyleBackColor = true;
            // 
            // exDataGridView_Cable
            // 
            this.exDataGridView_Cable.AllowUserToAddRows = false;
            this.exDataGridView_Cable.AllowUserToDeleteRows = false;
            this.exDataGridView_Cable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.exDataGridView_Cable.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cable_id,
            this.cable_source,
            this.cable_kV,
            this.cable_conductor,
            this.cable_size,
            this.cable_type,
            this.cable_insulation,
            this.cable_freq});
            this.exDataGridView_Cable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.exDataGridView_Cable.Location = new System.Drawing.Point(3, 3);
            this.exDataGridView_Cable.MultiSelect = false;
            this.exDataGridView_Cable.Name = "exDataGridView_Cable";
            this.exDataGridView_Cable.ReadOnly = true;
            this.exDataGridView_Cable.ReadOnlyColor = System.Drawing.SystemColors.Control;
            this.exDataGridView_Cable.RowHeadersVisible = false;
            this.exDataGridView_Cable.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.exDataGridView_Cable.ShowRowNo = false;
            this.exDataGridView_Cable.Size = new System.Drawing.Size(824, 362);
            this.exDataGridView_Cable.TabIndex = 0;
            this.exDataGridView_Cable.VerifyColor = System.Drawing.Color.Red;
            this.exDataGridView_Cable.SelectionChanged += new System.EventHandler(this.exDataGridView_Cable_SelectionChanged);
            this.exDataGridView_Cable.SortCompare += new System.Windows.Forms.DataGridViewSortCompareEventHandler(this.exDataGridView_SortCompare);
            this.exDataGridView_Cable.DragDrop += new System.Windows.Forms.DragEventHandler(this.exDataGridView_WHItem_DragDrop);
            this.exDataGridView_Cable.DragEnter += new System.Windows.Forms.DragEventHandler(this.exDataGridView_WHItem_DragEnter);
            // 
            // cable_id
            // 
            this.cable_id.AllowNegative = false;
            this.cable_id.AllowText = true;
            this.cable_id.DecLen = ((byte)(2));
            this.cable_id.HeaderText = "Warehouse ID";
            this.cable_id.IntegerOnly = false;
            this.cable_id.MaxValue = 999.99F;
            this.cable_id.MinValue = 0F;
            this.cable_id.MumericalGroup = false;
            this.cable_id.Name = "cable_id";
            this.cable_id.ReadOnly = true;
            // 
            // cable_source
            // 
            this.cable_source.AllowNegative = false;
            this.cable_source.AllowText = true;
            this.cable_source.DecLen = ((byte)(2));
            this.cable_source.HeaderText = "Source";
            this.cable_source.IntegerOnly = false;
            this.cable_source.MaxValue = 999.99F;
            this.cable_source.MinValue = 0F;
            this.cable_source.MumericalGroup = false;
            this.cable_source.Name = "cable_source";
            this.cable_source.ReadOnly = true;
            this.cable_source.Width = 80;
            // 
            // cable_kV
            // 
            this.cable_kV.AllowNegative = false;
            this.cable_kV.AllowText = false;
            this.cable_kV.DecLen = ((byte)(2));
            this.cable_kV.HeaderText = "kV";
            this.cable_kV.IntegerOnly = false;
            this.cable_kV.MaxValue = 999.99F;
            this.cable_kV.MinValue = 0F;
            this.cable_kV.MumericalGroup = false;
            this.cable_kV.Name = "cable_kV";
            this.cable_kV.ReadOnly = true;
            this.cable_kV.Width = 80;
            // 
            // cable_conductor
            // 
            this.cable_conductor.AllowNegative = false;
            this.cable_conductor.AllowText = true;
            this.cable_conductor.DecLen = ((byte)(2));
            this.cable_conductor.HeaderText = "Conductor";
            this.cable_conductor.IntegerOnly = false;
            this.cable_conductor.MaxValue = 999.99F;
            this.cable_conductor.MinValue = 0F;
            this.cable_conductor.MumericalGroup = false;
            this.cable_conductor.Name = "cable_conductor";
            this.cable_conductor.ReadOnly = true;
            this.cable_conductor.Width = 80;
            // 
            // cable_size
            // 
            this.cable_size.AllowNegative = false;
            this.cable_size.AllowText = true;
            this.cable_size.DecLen = ((byte)(2));
            this.cable_size.HeaderText = "Size";
            this.cable_size.IntegerOnly = false;
            this.cable_size.MaxValue = 999.99F;
            this.cable_size.MinValue = 0F;
            this.cable_size.MumericalGroup = false;
            this.cable_size.Name = "cable_size";
            this.cable_size.ReadOnly = true;
            this.cable_size.Width = 80;
            // 
            // cable_type
            // 
            this.cable_type.AllowNegative = false;
            this.cable_type.AllowText = true;
            this.cable_type.DecLen = ((byte)(2));
            this.cable_type.HeaderText = "Type";
            this.cable_type.IntegerOnly = false;
            this.cable_type.MaxValue = 999.99F;
            this.cable_type.MinValue = 0F;
            this.cable_type.MumericalGroup = false;
            this.cable_type.Name = "cable_type";
            this.cable_type.ReadOnly = true;
            this.cable_type.Width = 80;
            // 
            // cable_insulation
            // 
            this.cable_insulation.AllowNegative = false;
            this.cable_insulation.AllowText = true;
            this.cable_insulation.DecLen = ((byte)(2));
            this.cable_insulation.HeaderText = "Insulation";
            this.cable_insulation.IntegerOnly = false;
            this.cable_insulation.MaxValue = 999.99F;
            this.cable_insulation.MinValue = 0F;
            this.cable_insulation.MumericalGroup = false;
            this.cable_insulation.Name = "cable_insulation";
            this.cable_insulation.ReadOnly = true;
            this.cable_insulation.Width = 80;
            // 
            // cable_freq
            // 
            this.cable_freq.AllowNegative = false;
            this.cable_freq.AllowText = false;
            this.cable_freq.DecLen = ((byte)(2));
            this.cable_freq.HeaderText = "Freq";
            this.cable_freq.IntegerOnly = false;
            this.cable_freq.MaxValue = 999.99F;
            this.cable_freq.MinValue = 0F;
            this.cable_freq.MumericalGroup = false;
            this.cable_freq.Name = "cable_freq";
            this.cable_freq.ReadOnly = true;
            this.cable_freq.Width = 80;
            // 
            // tabPage_LineZ
            // 
            this.tabPage_LineZ.Controls.Add(this.exDataGridView_LineZ);
            this.tabPage_LineZ.Controls.Add(this.panel3);
            this.tabPage_LineZ.Location = new System.Drawing.Point(4, 22);
            this.tabPage_LineZ.Name = "tabPage_LineZ";
            this.tabPage_LineZ.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_LineZ.Size = new System.Drawing.Size(830, 368);
            this.tabPage_LineZ.TabIndex = 9;
            this.tabPage_LineZ.Text = "Line";
            this.tabPage_LineZ.UseVisualStyleBackColor = true;
            // 
            // exDataGridView_LineZ
            // 
            this.exDataGridView_LineZ.AllowUserToAddRows = false;
            this.exDataGridView_LineZ.AllowUserToDeleteRows = false;
            this.exDataGridView_LineZ.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.exDataGridView_LineZ.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.lineZ_id,
            this.lineZ_Type,
            this.lineZ_phid,
            this.lineZ_grdid,
            this.lineZ_cfgid,
            this.lineZ_phase,
            this.lineZ_neutral,
            this.lineZ_grounding,
            this.lineZ_cndtype,
            this.lineZ_condsize,
            this.lineZ_grdsize});
            this.exDataGridView_LineZ.Dock = System.Windows.Forms.DockStyle.Fill;
            this.exDataGridView_LineZ.Location = new System.Drawing.Point(3, 3);
            this.exDataGridView_LineZ.MultiSelect = false;
            this.exDataGridView_LineZ.Name = "exDataGridView_LineZ";
            this.exDataGridView_LineZ.ReadOnly = true;
            this.exDataGridView_LineZ.ReadOnlyColor = System.Drawing.SystemColors.Control;
            this.exDataGridView_LineZ.RowHeadersVisible = false;
            this.exDataGridView_LineZ.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.exDataGridView_LineZ.ShowRowNo = false;
            this.exDataGridView_LineZ.Size = new System.Drawing.Size(544, 362);
            this.exDataGridView_LineZ.TabIndex = 1;
            this.exDataGridView_LineZ.VerifyColor = System.Drawing.Color.Red;
            this.exDataGridView_LineZ.SelectionChanged += new System.EventHandler(this.exDataGridView_LineZ_SelectionChanged);
            this.exDataGridView_LineZ.DragDrop += new System.Windows.Forms.DragEventHandler(this.exDataGridView_WHItem_DragDrop);
            this.exDataGridView_LineZ.DragEnter += new System.Windows.Forms.DragEventHandler(this.exDataGridView_WHItem_DragEnter);
            // 
            // lineZ_id
            // 
            this.lineZ_id.AllowNegative = false;
            this.lineZ_id.AllowText = true;
            this.lineZ_id.DecLen = ((byte)(2));
            this.lineZ_id.HeaderText = "Warehouse ID";
            this.lineZ_id.IntegerOnly = false;
            this.lineZ_id.MaxValue = 999.99F;
            this.lineZ_id.MinValue = 0F;
            this.lineZ_id.MumericalGroup = false;
            this.lineZ_id.Name = "lineZ_id";
            this.lineZ_id.ReadOnly = true;
            // 
            // lineZ_Type
            // 
            this.lineZ_Type.AllowNegative = false;
            this.lineZ_Type.AllowText = true;
            this.lineZ_Type.DecLen = ((byte)(2));
            this.lineZ_Type.HeaderText = "Data Source";
            this.lineZ_Type.IntegerOnly = false;
            this.lineZ_Type.MaxValue = 999.99F;
            this.lineZ_Type.MinValue = 0F;
            this.lineZ_Type.MumericalGroup = false;
            this.lineZ_Type.Name = "lineZ_Type";
            this.lineZ_Type.ReadOnly = true;
            // 
            // lineZ_phid
            // 
            this.lineZ_phid.AllowNegative = false;
            this.lineZ_phid.AllowText = true;
            this.lineZ_phid.DecLen = ((byte)(2));
            this.lineZ_phid.HeaderText = "Phase Warehouse ID";
            this.lineZ_phid.IntegerOnly = false;
            this.lineZ_phid.MaxValue = 999.99F;
            this.lineZ_phid.MinValue = 0F;
            this.lineZ_phid.MumericalGroup = false;
            this.lineZ_phid.Name = "lineZ_phid";
            this.lineZ_phid.ReadOnly = true;
            // 
            // lineZ_grdid
            // 
            this.lineZ_grdid.AllowNegative = false;
            this.lineZ_grdid.AllowText = true;
            this.lineZ_grdid.DecLen = ((byte)(2));
            this.lineZ_grdid.HeaderText = "Ground Warehouse ID";
            this.lineZ_grdid.IntegerOnly = false;
            this.lineZ_grdid.MaxValue = 999.99F;
            this.lineZ_grdid.MinValue = 0F;
            this.lineZ_grdid.MumericalGroup = false;
            this.lineZ_grdid.Name = "lineZ_grdid";
            this.lineZ_grdid.ReadOnly = true;
            // 
            // lineZ_cfgid
            // 
            this.lineZ_cfgid.AllowNegative = false;
            this.lineZ_cfgid.AllowText = true;
            this.lineZ_cfgid.DecLen = ((byte)(2));
            this.lineZ_cfgid.HeaderText = "Configuration Warehouse ID";
            this.lineZ_cfgid.IntegerOnly = false;
            this.lineZ_cfgid.MaxValue = 999.99F;
            this.lineZ_cfgid.MinValue = 0F;
            this.lineZ_cfgid.MumericalGroup = false;
            this.lineZ_cfgid.Name = "lineZ_cfgid";
            this.lineZ_cfgid.ReadOnly = true;
            // 
            // lineZ_phase
            // 
            this.lineZ_phase.AllowNegative = false;
            this.lineZ_phase.AllowText = true;
            this.lineZ_phase.DecLen = ((byte)(2));
            this.lineZ_phase.HeaderText = "Phase Type";
            this.lineZ_phase.IntegerOnly = false;
            this.lineZ_phase.MaxValue = 999.99F;
            this.lineZ_phase.MinValue = 0F;
            this.lineZ_phase.MumericalGroup = false;
            this.lineZ_phase.Name = "lineZ_phase";
            this.lineZ_phase.ReadOnly = true;
            // 
            // lineZ_neutral
            // 
            this.lineZ_neutral.AllowNegative = false;
            this.lineZ_neutral.AllowText = true;
            this.lineZ_neutral.DecLen = ((byte)(2));
            this.lineZ_neutral.HeaderText = "# Neutral";
            this.lineZ_neutral.IntegerOnly = false;
            this.lineZ_neutral.MaxValue = 999.99F;
            this.lineZ_neutral.MinValue = 0F;
            this.lineZ_neutral.MumericalGroup = false;
            this.lineZ_neutral.Name = "lineZ_neutral";
            this.lineZ_neutral.ReadOnly = true;
            // 
            // lineZ_grounding
            // 
            this.lineZ_grounding.AllowNegative = false;
            this.lineZ_grounding.AllowText = true;
            this.lineZ_grounding.DecLen = ((byte)(2));
            this.lineZ_grounding.HeaderText = "# Grounding";
            this.lineZ_grounding.IntegerOnly = false;
            this.lineZ_grounding.MaxValue = 999.99F;
            this.lineZ_grounding.MinValue = 0F;
            this.lineZ_grounding.MumericalGroup = false;
            this.lineZ_grounding.Name = "lineZ_grounding";
            this.lineZ_grounding.ReadOnly = true;
            // 
            // lineZ_cndtype
            // 
            this.lineZ_cndtype.AllowNegative = false;
            this.lineZ_cndtype.AllowText = true;
            this.lineZ_cndtype.DecLen = ((byte)(2));
            this.lineZ_cndtype.HeaderText = "Phase Cond Type";
            this.lineZ_cndtype.IntegerOnly = false;
            this.lineZ_cndtype.MaxValue = 999.99F;
            this.lineZ_cndtype.MinValue = 0F;
            this.lineZ_cndtype.MumericalGroup = false;
            this.lineZ_cndtype.Name = "lineZ_cndtype";
            this.lineZ_cndtype.ReadOnly = true;
            // 
            // lineZ_condsize
            // 
            this.lineZ_condsize.AllowNegative = false;
            this.lineZ_condsize.AllowText = true;
            this.lineZ_condsize.DecLen = ((byte)(2));
            this.lineZ_condsize.HeaderText = "Phase Cond Size";
            this.lineZ_condsize.IntegerOnly = false;
            this.lineZ_condsize.MaxValue = 999.99F;
            this.lineZ_condsize.MinValue = 0F;
            this.lineZ_condsize.MumericalGroup = false;
            this.lineZ_condsize.Name = "lineZ_condsize";
            this.lineZ_condsize.ReadOnly = true;
            // 
            // lineZ_grdsize
            // 
            this.lineZ_grdsize.AllowNegative = false;
            this.lineZ_grdsize.AllowText = true;
            this.lineZ_grdsize.DecLen = ((byte)(2));
            this.lineZ_grdsize.HeaderText = "Ground Size";
            this.lineZ_grdsize.IntegerOnly = false;
            this.lineZ_grdsize.MaxValue = 999.99F;
            this.lineZ_grdsize.MinValue = 0F;
            this.lineZ_grdsize.MumericalGroup = false;
            this.lineZ_grdsize.Name = "lineZ_grdsize";
            this.lineZ_grdsize.ReadOnly = true;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.propertyGridLineZ);
            this.panel3.Controls.Add(this.groupLineZ);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel3.Location = new System.Drawing.Point(547, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(280, 362);
            this.panel3.TabIndex = 0;
            // 
            // propertyGridLineZ
            // 
            this.propertyGridLineZ.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propertyGridLineZ.Location = new System.Drawing.Point(0, 0);
            this.propertyGridLineZ.Name = "propertyGridLineZ";
            this.propertyGridLineZ.PropertySort = System.Windows.Forms.PropertySort.Categorized;
            this.propertyGridLineZ.Size = new System.Drawing.Size(280, 311);
            this.propertyGridLineZ.TabIndex = 1;
            this.propertyGridLineZ.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.propertyGridLineZ_PropertyValueChanged);
            this.propertyGridLineZ.SelectedGridItemChanged += new System.Windows.Forms.SelectedGridItemChangedEventHandler(this.propertyGridLineZ_SelectedGridItemChanged);
            // 
            // groupLineZ
            // 
            this.groupLineZ.Controls.Add(this.button_cfg);
            this.groupLineZ.Controls.Add(this.button_grd);
            this.groupLineZ.Controls.Add(this.button_phase);
            this.groupLineZ.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupLineZ.Location = new System.Drawing.Point(0, 311);
            this.groupLineZ.Name = "groupLineZ";
            this.groupLineZ.Size = new System.Drawing.Size(280, 51);
            this.groupLineZ.TabIndex = 0;
            this.groupLineZ.TabStop = false;
            this.groupLineZ.Text = "Warehouse";
            // 
            // button_cfg
            // 
            this.button_cfg.Location = new System.Drawing.Point(179, 16);
            this.button_cfg.Name = "button_cfg";
            this.button_cfg.Size = new System.Drawing.Size(80, 23);
            this.button_cfg.TabIndex = 2;
            this.button_cfg.Text = "Configuration";
            this.button_cfg.UseVisualStyleBackColor = true;
            this.button_cfg.Click += new System.EventHandler(this.button_cfg_Click);
            // 
            // button_grd
            // 
            this.button_grd.Location = new System.Drawing.Point(98, 16);
            this.button_grd.Name = "button_grd";
            this.button_grd.Size = new System.Drawing.Size(75, 23);
            this.button_grd.TabIndex = 1;
            this.button_grd.Text = "Ground";
            this.button_grd.UseVisualStyleBackColor = true;
            this.button_grd.Click += new System.EventHandler(this.button_grd_Click);
            // 
            // button_phase
            // 
            this.button_phase.Location = new System.Drawing.Point(17, 16);
            this.button_phase.Name = "button_phase";
            this.button_phase.Size = new System.Drawing.Size(75, 23);
            this.button_phase.TabIndex = 0;
            this.button_phase.Text = "Phase";
            this.button_phase.UseVisualStyleBackColor = true;
            this.button_phase.Click += new System.EventHandler(this.button_phase_Click);
            // 
            // tabPage_LinePhase
            // 
            this.tabPage_LinePhase.Controls.Add(this.exDataGridView_LinePhase);
            this.tabPage_LinePhase.Location = new System.Drawing.Point(4, 22);
            this.tabPage_LinePhase.Name = "tabPage_LinePhase";
            this.tabPage_LinePhase.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_LinePhase.Size = new System.Drawing.Size(830, 368);
            this.tabPage_LinePhase.TabIndex = 1;
            this.tabPage_LinePhase.Text = "Line Phase";
            this.tabPage_LinePhase.UseVisualStyleBackColor = true;
            // 
            // exDataGridView_LinePhase
            // 
            this.exDataGridView_LinePhase.AllowUserToAddRows = false;
            this.exDataGridView_LinePhase.AllowUserToDeleteRows = false;
            this.exDataGridView_LinePhase.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.exDataGridView_LinePhase.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.linep_id,
            this.linep_source,
            this.linep_code,
            this.linep_size,
            this.linep_type,
            this.linep_freq});
            this.exDataGridView_LinePhase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.exDataGridView_LinePhase.Location = new System.Drawing.Point(3, 3);
            this.exDataGridView_LinePhase.MultiSelect = false;
            this.exDataGridView_LinePhase.Name = "exDataGridView_LinePhase";
            this.exDataGridView_LinePhase.ReadOnlyColor = System.Drawing.SystemColors.Control;
            this.exDataGridView_LinePhase.RowHeadersVisible = false;
            this.exDataGridView_LinePhase.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.exDataGridView_LinePhase.ShowRowNo = false;
            this.exDataGridView_LinePhase.Size = new System.Drawing.Size(824, 362);
            this.exDataGridView_LinePhase.TabIndex = 0;
            this.exDataGridView_LinePhase.VerifyColor = System.Drawing.Color.Red;
            this.exDataGridView_LinePhase.SelectionChanged += new System.EventHandler(this.exDataGridView_Cable_SelectionChanged);
            this.exDataGridView_LinePhase.SortCompare += new System.Windows.Forms.DataGridViewSortCompareEventHandler(this.exDataGridView_SortCompare);
            this.exDataGridView_LinePhase.DragDrop += new System.Windows.Forms.DragEventHandler(this.exDataGridView_WHItem_DragDrop);
            this.exDataGridView_LinePhase.DragEnter += new System.Windows.Forms.DragEventHandler(this.exDataGridView_WHItem_DragEnter);
            // 
            // linep_id
            // 
            this.linep_id.AllowNegative = false;
            this.linep_id.AllowText = true;
            this.linep_id.DecLen = ((byte)(2));
            this.linep_id.HeaderText = "Warehouse ID";
            this.linep_id.IntegerOnly = false;
            this.linep_id.MaxValue = 999.99F;
            this.linep_id.MinValue = 0F;
            this.linep_id.MumericalGroup = false;
            this.linep_id.Name = "linep_id";
            this.linep_id.ReadOnly = true;
            this.linep_id.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // linep_source
            // 
            this.linep_source.AllowNegative = false;
            this.linep_source.AllowText = true;
            this.linep_source.DecLen = ((byte)(2));
            this.linep_source.HeaderText = "Source";
            this.linep_source.IntegerOnly = false;
            this.linep_source.MaxValue = 999.99F;
            this.linep_source.MinValue = 0F;
            this.linep_source.MumericalGroup = false;
            this.linep_source.Name = "linep_source";
            this.linep_source.ReadOnly = true;
            this.linep_source.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // linep_code
            // 
            this.linep_code.AllowNegative = false;
            this.linep_code.AllowText = true;
            this.linep_code.DecLen = ((byte)(2));
            this.linep_code.HeaderText = "Code";
            this.linep_code.IntegerOnly = false;
            this.linep_code.MaxValue = 999.99F;
            this.linep_code.MinValue = 0F;
            this.linep_code.MumericalGroup = false;
            this.linep_code.Name = "linep_code";
            this.linep_code.ReadOnly = true;
            // 
            // linep_size
            // 
            this.linep_size.AllowNegative = false;
            this.linep_size.AllowText = false;
            this.linep_size.DecLen = ((byte)(2));
            this.linep_size.HeaderText = "Size";
            this.linep_size.IntegerOnly = false;
            this.linep_size.MaxValue = 999.99F;
            this.linep_size.MinValue = 0F;
            this.linep_size.MumericalGroup = false;
            this.linep_size.Name = "linep_size";
            this.linep_size.ReadOnly = true;
            // 
            // linep_type
            // 
            this.linep_type.AllowNegative = false;
            this.linep_type.AllowText = true;
            this.linep_type.DecLen = ((byte)(2));
            this.linep_type.HeaderText = "Type";
            this.linep_type.IntegerOnly = false;
            this.linep_type.MaxValue = 999.99F;
            this.linep_type.MinValue = 0F;
            this.linep_type.MumericalGroup = false;
            this.linep_type.Name = "linep_type";
            this.linep_type.ReadOnly = true;
            // 
            // linep_freq
            // 
            this.linep_freq.AllowNegative = false;
            this.linep_freq.AllowText = true;
            this.linep_freq.DecLen = ((byte)(2));
            this.linep_freq.HeaderText = "Freq";
            this.linep_freq.IntegerOnly = false;
            this.linep_freq.MaxValue = 999.99F;
            this.linep_freq.MinValue = 0F;
            this.linep_freq.MumericalGroup = false;
            this.linep_freq.Name = "linep_freq";
            this.linep_freq.ReadOnly = true;
            // 
            // tabPage_LineGrd
            // 
            this.tabPage_LineGrd.Controls.Add(this.exDataGridView_LineGrd);
            this.tabPage_LineGrd.Location = new System.Drawing.Point(4, 22);
            this.tabPage_LineGrd.Name = "tabPage_LineGrd";
            this.tabPage_LineGrd.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_LineGrd.Size = new System.Drawing.Size(830, 368);
            this.tabPage_LineGrd.TabIndex = 2;
            this.tabPage_LineGrd.Text = "Line Ground";
            this.tabPage_LineGrd.UseVisualStyleBackColor = true;
            // 
            // exDataGridView_LineGrd
            // 
            this.exDataGridView_LineGrd.AllowUserToAddRows = false;
            this.exDataGridView_LineGrd.AllowUserToDeleteRows = false;
            this.exDataGridView_LineGrd.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.exDataGridView_LineGrd.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.lineg_id,
            this.lineg_source,
            this.lineg_code,
            this.lineg_size,
            this.lineg_type,
            this.lineg_freq});
            this.exDataGridView_LineGrd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.exDataGridView_LineGrd.Location = new System.Drawing.Point(3, 3);
            this.exDataGridView_LineGrd.MultiSelect = false;
            this.exDataGridView_LineGrd.Name = "exDataGridView_LineGrd";
            this.exDataGridView_LineGrd.ReadOnly = true;
            this.exDataGridView_LineGrd.ReadOnlyColor = System.Drawing.SystemColors.Control;
            this.exDataGridView_LineGrd.RowHeadersVisible = false;
            this.exDataGridView_LineGrd.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.exDataGridView_LineGrd.ShowRowNo = true;
            this.exDataGridView_LineGrd.Size = new System.Drawing.Size(824, 362);
            this.exDataGridView_LineGrd.TabIndex = 0;
            this.exDataGridView_LineGrd.VerifyColor = System.Drawing.Color.Red;
            this.exDataGridView_LineGrd.SelectionChanged += new System.EventHandler(this.exDataGridView_Cable_SelectionChanged);
            this.exDataGridView_LineGrd.SortCompare += new System.Windows.Forms.DataGridViewSortCompareEventHandler(this.exDataGridView_SortCompare);
            this.exDataGridView_LineGrd.DragDrop += new System.Windows.Forms.DragEventHandler(this.exDataGridView_WHItem_DragDrop);
            this.exDataGridView_LineGrd.DragEnter += new System.Windows.Forms.DragEventHandler(this.exDataGridView_WHItem_DragEnter);
            // 
            // lineg_id
            // 
            this.lineg_id.AllowNegative = false;
            this.lineg_id.AllowText = true;
            this.lineg_id.DecLen = ((byte)(2));
            this.lineg_id.HeaderText = "Warehouse ID";
            this.lineg_id.IntegerOnly = false;
            this.lineg_id.MaxValue = 999.99F;
            this.lineg_id.MinValue = 0F;
            this.lineg_id.MumericalGroup = false;
            this.lineg_id.Name = "lineg_id";
            this.lineg_id.ReadOnly = true;
            // 
            // lineg_source
            // 
            this.lineg_source.AllowNegative = false;
            this.lineg_source.AllowText = true;
            this.lineg_source.DecLen = ((byte)(2));
            this.lineg_source.HeaderText = "Source";
            this.lineg_source.IntegerOnly = false;
            this.lineg_source.MaxValue = 999.99F;
            this.lineg_source.MinValue = 0F;
            this.lineg_source.MumericalGroup = false;
            this.lineg_source.Name = "lineg_source";
            this.lineg_source.ReadOnly = true;
            // 
            // lineg_code
            // 
            this.lineg_code.AllowNegative = false;
            this.lineg_code.AllowText = true;
            this.lineg_code.DecLen = ((byte)(2));
            this.lineg_code.HeaderText = "Code";
            this.lineg_code.IntegerOnly = false;
            this.lineg_code.MaxValue = 999.99F;
            this.lineg_code.MinValue = 0F;
            this.lineg_code.MumericalGroup = false;
            this.lineg_code.Name = "lineg_code";
            this.lineg_code.ReadOnly = true;
            // 
            // lineg_size
            // 
            this.lineg_size.AllowNegative = false;
            this.lineg_size.AllowText = false;
            this.lineg_size.DecLen = ((byte)(2));
            this.lineg_size.HeaderText = "Size";
            this.lineg_size.IntegerOnly = false;
            this.lineg_size.MaxValue = 999.99F;
            this.lineg_size.MinValue = 0F;
            this.lineg_size.MumericalGroup = false;
            this.lineg_size.Name = "lineg_size";
            this.lineg_size.ReadOnly = true;
            // 
            // lineg_type
            // 
            this.lineg_type.AllowNegative = false;
            this.lineg_type.AllowText = true;
            this.lineg_type.DecLen = ((byte)(2));
            this.lineg_type.HeaderText = "Type";
            this.lineg_type.IntegerOnly = false;
            this.lineg_type.MaxValue = 999.99F;
            this.lineg_type.MinValue = 0F;
            this.lineg_type.MumericalGroup = false;
            this.lineg_type.Name = "lineg_type";
            this.lineg_type.ReadOnly = true;
            // 
            // lineg_freq
            // 
            this.lineg_freq.AllowNegative = false;
            this.lineg_freq.AllowText = false;
            this.lineg_freq.DecLen = ((byte)(2));
            this.lineg_freq.HeaderText = "Freq";
            this.lineg_freq.IntegerOnly = false;
            this.lineg_freq.MaxValue = 999.99F;
            this.lineg_freq.MinValue = 0F;
            this.lineg_freq.MumericalGroup = false;
            this.lineg_freq.Name = "lineg_freq";
            this.lineg_freq.ReadOnly = true;
            // 
            // tabPage_LineCfg
            // 
            this.tabPage_LineCfg.Controls.Add(this.splitContainer1);
            this.tabPage_LineCfg.Controls.Add(this.propertyGridLineCfg);
            this.tabPage_LineCfg.Location = new System.Drawing.Point(4, 22);
            this.tabPage_LineCfg.Name = "tabPage_LineCfg";
            this.tabPage_LineCfg.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_LineCfg.Size = new System.Drawing.Size(830, 368);
            this.tabPage_LineCfg.TabIndex = 3;
            this.tabPage_LineCfg.Text = "Line Configuration";
            this.tabPage_LineCfg.UseVisualStyleBackColor = true;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(3, 3);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.exDataGridView_LineCfg);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.pictureBoxLineCfg);
            this.splitContainer1.Size = new System.Drawing.Size(545, 362);
            this.splitContainer1.SplitterDistance = 232;
            this.splitContainer1.TabIndex = 2;
            // 
            // exDataGridView_LineCfg
            // 
            this.exDataGridView_LineCfg.AllowUserToAddRows = false;
            this.exDataGridView_LineCfg.AllowUserToDeleteRows = false;
            this.exDataGridView_LineCfg.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.exDataGridView_LineCfg.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.linecfg_id,
            this.linecfg_type,
            this.linecfg_phase,
            this.linecfg_neutral,
            this.linecfg_grounding});
            this.exDataGridView_LineCfg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.exDataGridView_LineCfg.Location = new System.Drawing.Point(0, 0);
            this.exDataGridView_LineCfg.MultiSelect = false;
            this.exDataGridView_LineCfg.Name = "exDataGridView_LineCfg";
            this.exDataGridView_LineCfg.ReadOnly = true;
            this.exDataGridView_LineCfg.ReadOnlyColor = System.Drawing.SystemColors.Control;
            this.exDataGridView_LineCfg.RowHeadersVisible = false;
            this.exDataGridView_LineCfg.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.exDataGridView_LineCfg.ShowRowNo = false;
            this.exDataGridView_LineCfg.Size = new System.Drawing.Size(545, 232);
            this.exDataGridView_LineCfg.TabIndex = 0;
            this.exDataGridView_LineCfg.VerifyColor = System.Drawing.Color.Red;
            this.exDataGridView_LineCfg.SelectionChanged += new System.EventHandler(this.exDataGridView_LineCfg_SelectionChanged);
            this.exDataGridView_LineCfg.DragDrop += new System.Windows.Forms.DragEventHandler(this.exDataGridView_WHItem_DragDrop);
            this.exDataGridView_LineCfg.DragEnter += new System.Windows.Forms.DragEventHandler(this.exDataGridView_WHItem_DragEnter);
            // 
            // linecfg_id
            // 
            this.linecfg_id.AllowNegative = false;
            this.linecfg_id.AllowText = true;
            this.linecfg_id.DecLen = ((byte)(2));
            this.linecfg_id.HeaderText = "Warehouse ID";
            this.linecfg_id.IntegerOnly = false;
            this.linecfg_id.MaxValue = 999.99F;
            this.linecfg_id.MinValue = 0F;
            this.linecfg_id.MumericalGroup = false;
            this.linecfg_id.Name = "linecfg_id";
            this.linecfg_id.ReadOnly = true;
            // 
            // linecfg_type
            // 
            this.linecfg_type.AllowNegative = false;
            this.linecfg_type.AllowText = true;
            this.linecfg_type.DecLen = ((byte)(2));
            this.linecfg_type.HeaderText = "Type";
            this.linecfg_type.IntegerOnly = false;
            this.linecfg_type.MaxValue = 999.99F;
            this.linecfg_type.MinValue = 0F;
            this.linecfg_type.MumericalGroup = false;
            this.linecfg_type.Name = "linecfg_type";
            this.linecfg_type.ReadOnly = true;
            // 
            // linecfg_phase
            // 
            this.linecfg_phase.AllowNegative = false;
            this.linecfg_phase.AllowText = true;
            this.linecfg_phase.DecLen = ((byte)(2));
            this.linecfg_phase.HeaderText = "Phase Type";
            this.linecfg_phase.IntegerOnly = false;
            this.linecfg_phase.MaxValue = 999.99F;
            this.linecfg_phase.MinValue = 0F;
            this.linecfg_phase.MumericalGroup = false;
            this.linecfg_phase.Name = "linecfg_phase";
            this.linecfg_phase.ReadOnly = true;
            // 
            // linecfg_neutral
            // 
            this.linecfg_neutral.AllowNegative = false;
            this.linecfg_neutral.AllowText = true;
            this.linecfg_neutral.DecLen = ((byte)(2));
            this.linecfg_neutral.HeaderText = "# Neutral";
            this.linecfg_neutral.IntegerOnly = false;
            this.linecfg_neutral.MaxValue = 999.99F;
            this.linecfg_neutral.MinValue = 0F;
            this.linecfg_neutral.MumericalGroup = false;
            this.linecfg_neutral.Name = "linecfg_neutral";
            this.linecfg_neutral.ReadOnly = true;
            // 
            // linecfg_grounding
            // 
            this.linecfg_grounding.AllowNegative = false;
            this.linecfg_grounding.AllowText = true;
            this.linecfg_grounding.DecLen = ((byte)(2));
            this.linecfg_grounding.HeaderText = "# Grounding";
            this.linecfg_grounding.IntegerOnly = false;
            this.linecfg_grounding.MaxValue = 999.99F;
            this.linecfg_grounding.MinValue = 0F;
            this.linecfg_grounding.MumericalGroup = false;
            this.linecfg_grounding.Name = "linecfg_grounding";
            this.linecfg_grounding.ReadOnly = true;
            // 
            // pictureBoxLineCfg
            // 
            this.pictureBoxLineCfg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxLineCfg.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxLineCfg.Name = "pictureBoxLineCfg";
            this.pictureBoxLineCfg.Size = new System.Drawing.Size(545, 126);
            this.pictureBoxLineCfg.TabIndex = 0;
            this.pictureBoxLineCfg.TabStop = false;
            // 
            // propertyGridLineCfg
            // 
            this.propertyGridLineCfg.Dock = System.Windows.Forms.DockStyle.Right;
            this.propertyGridLineCfg.Location = new System.Drawing.Point(548, 3);
            this.propertyGridLineCfg.Name = "propertyGridLineCfg";
            this.propertyGridLineCfg.Size = new System.Drawing.Size(279, 362);
            this.propertyGridLineCfg.TabIndex = 1;
            this.propertyGridLineCfg.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.propertyGridLineCfg_PropertyValueChanged);
            this.propertyGridLineCfg.SelectedGridItemChanged += new System.Windows.Forms.SelectedGridItemChangedEventHandler(this.propertyGridLineCfg_SelectedGridItemChanged);
            // 
            // tabPage_Xfmr
            // 
            this.tabPage_Xfmr.Controls.Add(this.exDataGridView_Xfmr);
            this.tabPage_Xfmr.Location = new System.Drawing.Point(4, 22);
            this.tabPage_Xfmr.Name = "tabPage_Xfmr";
            this.tabPage_Xfmr.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Xfmr.Size = new System.Drawing.Size(830, 368);
            this.tabPage_Xfmr.TabIndex = 4;
            this.tabPage_Xfmr.Text = "Transformer";
            this.tabPage_Xfmr.UseVisualStyleBackColor = true;
            // 
            // exDataGridView_Xfmr
            // 
            this.exDataGridView_Xfmr.AllowUserToAddRows = false;
            this.exDataGridView_Xfmr.AllowUserToDeleteRows = false;
            this.exDataGridView_Xfmr.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.exDataGridView_Xfmr.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.xfmr_id,
            this.xfmr_mfr,
            this.xfmr_model,
            this.xfmr_type,
            this.xfmr_kVA,
            this.xfmr_kV,
            this.xfmr_low_kV,
            this.xfmr_phase});
            this.exDataGridView_Xfmr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.exDataGridView_Xfmr.Location = new System.Drawing.Point(3, 3);
            this.exDataGridView_Xfmr.MultiSelect = false;
            this.exDataGridView_Xfmr.Name = "exDataGridView_Xfmr";
            this.exDataGridView_Xfmr.ReadOnly = true;
            this.exDataGridView_Xfmr.ReadOnlyColor = System.Drawing.SystemColors.Control;
            this.exDataGridView_Xfmr.RowHeadersVisible = false;
            this.exDataGridView_Xfmr.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.exDataGridView_Xfmr.ShowRowNo = false;
            this.exDataGridView_Xfmr.Size = new System.Drawing.Size(824, 362);
            this.exDataGridView_Xfmr.TabIndex = 0;
            this.exDataGridView_Xfmr.VerifyColor = System.Drawing.Color.Red;
            this.exDataGridView_Xfmr.SelectionChanged += new System.EventHandler(this.exDataGridView_Cable_SelectionChanged);
            this.exDataGridView_Xfmr.SortCompare += new System.Windows.Forms.DataGridViewSortCompareEventHandler(this.exDataGridView_SortCompare);
            this.exDataGridView_Xfmr.DragDrop += new System.Windows.Forms.DragEventHandler(this.exDataGridView_WHItem_DragDrop);
            this.exDataGridView_Xfmr.DragEnter += new System.Windows.Forms.DragEventHandler(this.exDataGridView_WHItem_DragEnter);
            // 
            // xfmr_id
            // 
            this.xfmr_id.AllowNegative = false;
            this.xfmr_id.AllowText = true;
            this.xfmr_id.DecLen = ((byte)(2));
            this.xfmr_id.HeaderText = "Warehouse ID";
            this.xfmr_id.IntegerOnly = false;
            this.xfmr_id.MaxValue = 999.99F;
            this.xfmr_id.MinValue = 0F;
            this.xfmr_id.MumericalGroup = false;
            this.xfmr_id.Name = "xfmr_id";
            this.xfmr_id.ReadOnly = true;
            // 
            // xfmr_mfr
            // 
            this.xfmr_mfr.AllowNegative = false;
            this.xfmr_mfr.AllowText = true;
            this.xfmr_mfr.DecLen = ((byte)(2));
            this.xfmr_mfr.HeaderText = "Manfuacturer";
            this.xfmr_mfr.IntegerOnly = false;
            this.xfmr_mfr.MaxValue = 999.99F;
            this.xfmr_mfr.MinValue = 0F;
            this.xfmr_mfr.MumericalGroup = false;
            this.xfmr_mfr.Name = "xfmr_mfr";
            this.xfmr_mfr.ReadOnly = true;
            // 
            // xfmr_model
            // 
            this.xfmr_model.AllowNegative = false;
            this.xfmr_model.AllowText = true;
            this.xfmr_model.DecLen = ((byte)(2));
            this.xfmr_model.HeaderText = "Model";
            this.xfmr_model.IntegerOnly = false;
            this.xfmr_model.MaxValue = 999.99F;
            this.xfmr_model.MinValue = 0F;
            this.xfmr_model.MumericalGroup = false;
            this.xfmr_model.Name = "xfmr_model";
            this.xfmr_model.ReadOnly = true;
            // 
            // xfmr_type
            // 
            this.xfmr_type.AllowNegative = false;
            this.xfmr_type.AllowText = true;
            this.xfmr_type.DecLen = ((byte)(2));
            this.xfmr_type.HeaderText = "Type";
            this.xfmr_type.IntegerOnly = false;
            this.xfmr_type.MaxValue = 999.99F;
            this.xfmr_type.MinValue = 0F;
            this.xfmr_type.MumericalGroup = false;
            this.xfmr_type.Name = "xfmr_type";
            this.xfmr_type.ReadOnly = true;
            // 
            // xfmr_kVA
            // 
            this.xfmr_kVA.AllowNegative = false;
            this.xfmr_kVA.AllowText = false;
            this.xfmr_kVA.DecLen = ((byte)(2));
            this.xfmr_kVA.HeaderText = "kVA";
            this.xfmr_kVA.IntegerOnly = false;
            this.xfmr_kVA.MaxValue = 999.99F;
            this.xfmr_kVA.MinValue = 0F;
            this.xfmr_kVA.MumericalGroup = false;
            this.xfmr_kVA.Name = "xfmr_kVA";
            this.xfmr_kVA.ReadOnly = true;
            // 
            // xfmr_kV
            // 
            this.xfmr_kV.AllowNegative = false;
            this.xfmr_kV.AllowText = false;
            this.xfmr_kV.DecLen = ((byte)(2));
            this.xfmr_kV.HeaderText = "kV, HV";
            this.xfmr_kV.IntegerOnly = false;
            this.xfmr_kV.MaxValue = 999.99F;
            this.xfmr_kV.MinValue = 0F;
            this.xfmr_kV.MumericalGroup = false;
            this.xfmr_kV.Name = "xfmr_kV";
            this.xfmr_kV.ReadOnly = true;
            // 
            // xfmr_low_kV
            // 
            this.xfmr_low_kV.AllowNegative = false;
            this.xfmr_low_kV.AllowText = false;
            this.xfmr_low_kV.DecLen = ((byte)(2));
            this.xfmr_low_kV.HeaderText = "kV, LV";
            this.xfmr_low_kV.IntegerOnly = false;
            this.xfmr_low_kV.MaxValue = 999.99F;
            this.xfmr_low_kV.MinValue = 0F;
            this.xfmr_low_kV.MumericalGroup = false;
            this.xfmr_low_kV.Name = "xfmr_low_kV";
            this.xfmr_low_kV.ReadOnly = true;
            // 
            // xfmr_phase
            // 
            this.xfmr_phase.AllowNegative = false;
            this.xfmr_phase.AllowText = true;
            this.xfmr_phase.DecLen = ((byte)(2));
            this.xfmr_phase.HeaderText = "Phase";
            this.xfmr_phase.IntegerOnly = false;
            this.xfmr_phase.MaxValue = 999.99F;
            this.xfmr_phase.MinValue = 0F;
            this.xfmr_phase.MumericalGroup = false;
            this.xfmr_phase.Name = "xfmr_phase";
            this.xfmr_phase.ReadOnly = true;
            // 
            // tabPage_Lvcb
            // 
            this.tabPage_Lvcb.Controls.Add(this.exDataGridView_Lvcb);
            this.tabPage_Lvcb.Location = new System.Drawing.Point(4, 22);
            this.tabPage_Lvcb.Name = "tabPage_Lvcb";
            this.tabPage_Lvcb.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Lvcb.Size = new System.Drawing.Size(830, 368);
            this.tabPage_Lvcb.TabIndex = 5;
            this.tabPage_Lvcb.Text = "LVCB";
            this.tabPage_Lvcb.UseVisualStyleBackColor = true;
            // 
            // exDataGridView_Lvcb
            // 
            this.exDataGridView_Lvcb.AllowUserToAddRows = false;
            this.exDataGridView_Lvcb.AllowUserToDeleteRows = false;
            this.exDataGridView_Lvcb.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.exDataGridView_Lvcb.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.lvcb_id,
            this.lvcb_type,
            this.lvcb_mfr,
            this.lvcb_model,
            this.lvcb_pole,
            this.lvcb_kVmax,
            this.lvcb_intkA,
            this.lvcb_size});
            this.exDataGridView_Lvcb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.exDataGridView_Lvcb.Location = new System.Drawing.Point(3, 3);
            this.exDataGridView_Lvcb.MultiSelect = false;
            this.exDataGridView_Lvcb.Name = "exDataGridView_Lvcb";
            this.exDataGridView_Lvcb.ReadOnly = true;
            this.exDataGridView_Lvcb.ReadOnlyColor = System.Drawing.SystemColors.Control;
            this.exDataGridView_Lvcb.RowHeadersVisible = false;
            this.exDataGridView_Lvcb.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.exDataGridView_Lvcb.ShowRowNo = false;
            this.exDataGridView_Lvcb.Size = new System.Drawing.Size(824, 362);
            this.exDataGridView_Lvcb.TabIndex = 0;
            this.exDataGridView_Lvcb.VerifyColor = System.Drawing.Color.Red;
            this.exDataGridView_Lvcb.SelectionChanged += new System.EventHandler(this.exDataGridView_Cable_SelectionChanged);
            this.exDataGridView_Lvcb.SortCompare += new System.Windows.Forms.DataGridViewSortCompareEventHandler(this.exDataGridView_SortCompare);
            this.exDataGridView_Lvcb.DragDrop += new System.Windows.Forms.DragEventHandler(this.exDataGridView_WHItem_DragDrop);
            this.exDataGridView_Lvcb.DragEnter += new System.Windows.Forms.DragEventHandler(this.exDataGridView_WHItem_DragEnter);
            // 
            // lvcb_id
            // 
            this.lvcb_id.AllowNegative = false;
            this.lvcb_id.AllowText = true;
            this.lvcb_id.DecLen = ((byte)(2));
            this.lvcb_id.HeaderText = "Warehouse ID";
            this.lvcb_id.IntegerOnly = false;
            this.lvcb_id.MaxValue = 999.99F;
            this.lvcb_id.MinValue = 0F;
            this.lvcb_id.MumericalGroup = false;
            this.lvcb_id.Name = "lvcb_id";
            this.lvcb_id.ReadOnly = true;
            // 
            // lvcb_type
            // 
            this.lvcb_type.AllowNegative = false;
            this.lvcb_type.AllowText = true;
            this.lvcb_type.DecLen = ((byte)(2));
            this.lvcb_type.HeaderText = "Type";
            this.lvcb_type.IntegerOnly = false;
            this.lvcb_type.MaxValue = 999.99F;
            this.lvcb_type.MinValue = 0F;
            this.lvcb_type.MumericalGroup = false;
            this.lvcb_type.Name = "lvcb_type";
            this.lvcb_type.ReadOnly = true;
            this.lvcb_type.Width = 80;
            // 
            // lvcb_mfr
            // 
            this.lvcb_mfr.AllowNegative = false;
            this.lvcb_mfr.AllowText = true;
            this.lvcb_mfr.DecLen = ((byte)(2));
            this.lvcb_mfr.HeaderText = "Manufacturer";
            this.lvcb_mfr.IntegerOnly = false;
            this.lvcb_mfr.MaxValue = 999.99F;
            this.lvcb_mfr.MinValue = 0F;
            this.lvcb_mfr.MumericalGroup = false;
            this.lvcb_mfr.Name = "lvcb_mfr";
            this.lvcb_mfr.ReadOnly = true;
            this.lvcb_mfr.Width = 80;
            // 
            // lvcb_model
            // 
            this.lvcb_model.AllowNegative = false;
            this.lvcb_model.AllowText = true;
            this.lvcb_model.DecLen = ((byte)(2));
            this.lvcb_model.HeaderText = "Model";
            this.lvcb_model.IntegerOnly = false;
            this.lvcb_model.MaxValue = 999.99F;
            this.lvcb_model.MinValue = 0F;
            this.lvcb_model.MumericalGroup = false;
            this.lvcb_model.Name = "lvcb_model";
            this.lvcb_model.ReadOnly = true;
            this.lvcb_model.Width = 80;
            // 
            // lvcb_pole
            // 
            this.lvcb_pole.AllowNegative = false;
            this.lvcb_pole.AllowText = true;
            this.lvcb_pole.DecLen = ((byte)(2));
            this.lvcb_pole.HeaderText = "Pole";
            this.lvcb_pole.IntegerOnly = false;
            this.lvcb_pole.MaxValue = 999.99F;
            this.lvcb_pole.MinValue = 0F;
            this.lvcb_pole.MumericalGroup = false;
            this.lvcb_pole.Name = "lvcb_pole";
            this.lvcb_pole.ReadOnly = true;
            this.lvcb_pole.Width = 80;
            // 
            // lvcb_kVmax
            // 
            this.lvcb_kVmax.AllowNegative = false;
            this.lvcb_kVmax.AllowText = false;
            this.lvcb_kVmax.DecLen = ((byte)(2));
            this.lvcb_kVmax.HeaderText = "kVmax";
            this.lvcb_kVmax.IntegerOnly = false;
            this.lvcb_kVmax.MaxValue = 999.99F;
            this.lvcb_kVmax.MinValue = 0F;
            this.lvcb_kVmax.MumericalGroup = false;
            this.lvcb_kVmax.Name = "lvcb_kVmax";
            this.lvcb_kVmax.ReadOnly = true;
            this.lvcb_kVmax.Width = 80;
            // 
            // lvcb_intkA
            // 
            this.lvcb_intkA.AllowNegative = false;
            this.lvcb_intkA.AllowText = false;
            this.lvcb_intkA.DecLen = ((byte)(2));
            this.lvcb_intkA.HeaderText = "Inter kA";
            this.lvcb_intkA.IntegerOnly = false;
            this.lvcb_intkA.MaxValue = 999.99F;
            this.lvcb_intkA.MinValue = 0F;
            this.lvcb_intkA.MumericalGroup = false;
            this.lvcb_intkA.Name = "lvcb_intkA";
            this.lvcb_intkA.ReadOnly = true;
            this.lvcb_intkA.Width = 80;
            // 
            // lvcb_size
            // 
            this.lvcb_size.AllowNegative = false;
            this.lvcb_size.AllowText = false;
            this.lvcb_size.DecLen = ((byte)(2));
            this.lvcb_size.HeaderText = "Size (Amp)";
            this.lvcb_size.IntegerOnly = false;
            this.lvcb_size.MaxValue = 999.99F;
            this.lvcb_size.MinValue = 0F;
            this.lvcb_size.MumericalGroup = false;
            this.lvcb_size.Name = "lvcb_size";
            this.lvcb_size.ReadOnly = true;
            // 
            // tabPage_Fuse
            // 
            this.tabPage_Fuse.Controls.Add(this.exDataGridView_Fuse);
            this.tabPage_Fuse.Location = new System.Drawing.Point(4, 22);
            this.tabPage_Fuse.Name = "tabPage_Fuse";
            this.tabPage_Fuse.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Fuse.Size = new System.Drawing.Size(830, 368);
            this.tabPage_Fuse.TabIndex = 6;
            this.tabPage_Fuse.Text = "Fuse";
            this.tabPage_Fuse.UseVisualStyleBackColor = true;
            // 
            // exDataGridView_Fuse
            // 
            this.exDataGridView_Fuse.AllowUserToAddRows = false;
            this.exDataGridView_Fuse.AllowUserToDeleteRows = false;
            this.exDataGridView_Fuse.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.exDataGridView_Fuse.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.fuse_id,
            this.fuse_type,
            this.fuse_mfr,
            this.fuse_model,
            this.fuse_kVmax,
            this.fuse_intkA,
            this.fuse_size,
            this.fuse_contAmp});
            this.exDataGridView_Fuse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.exDataGridView_Fuse.Location = new System.Drawing.Point(3, 3);
            this.exDataGridView_Fuse.MultiSelect = false;
            this.exDataGridView_Fuse.Name = "exDataGridView_Fuse";
            this.exDataGridView_Fuse.ReadOnly = true;
            this.exDataGridView_Fuse.ReadOnlyColor = System.Drawing.SystemColors.Control;
            this.exDataGridView_Fuse.RowHeadersVisible = false;
            this.exDataGridView_Fuse.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.exDataGridView_Fuse.ShowRowNo = false;
            this.exDataGridView_Fuse.Size = new System.Drawing.Size(824, 362);
            this.exDataGridView_Fuse.TabIndex = 0;
            this.exDataGridView_Fuse.VerifyColor = System.Drawing.Color.Red;
            this.exDataGridView_Fuse.SelectionChanged += new System.EventHandler(this.exDataGridView_Cable_SelectionChanged);
            this.exDataGridView_Fuse.SortCompare += new System.Windows.Forms.DataGridViewSortCompareEventHandler(this.exDataGridView_SortCompare);
            this.exDataGridView_Fuse.DragDrop += new System.Windows.Forms.DragEventHandler(this.exDataGridView_WHItem_DragDrop);
            this.exDataGridView_Fuse.DragEnter += new System.Windows.Forms.DragEventHandler(this.exDataGridView_WHItem_DragEnter);
            // 
            // fuse_id
            // 
            this.fuse_id.AllowNegative = false;
            this.fuse_id.AllowText = true;
            this.fuse_id.DecLen = ((byte)(2));
            this.fuse_id.HeaderText = "Warehouse ID";
            this.fuse_id.IntegerOnly = false;
            this.fuse_id.MaxValue = 999.99F;
            this.fuse_id.MinValue = 0F;
            this.fuse_id.MumericalGroup = false;
            this.fuse_id.Name = "fuse_id";
            this.fuse_id.ReadOnly = true;
            // 
            // fuse_type
            // 
            this.fuse_type.AllowNegative = false;
            this.fuse_type.AllowText = true;
            this.fuse_type.DecLen = ((byte)(2));
            this.fuse_type.HeaderText = "Type";
            this.fuse_type.IntegerOnly = false;
            this.fuse_type.MaxValue = 999.99F;
            this.fuse_type.MinValue = 0F;
            this.fuse_type.MumericalGroup = false;
            this.fuse_type.Name = "fuse_type";
            this.fuse_type.ReadOnly = true;
            // 
            // fuse_mfr
            // 
            this.fuse_mfr.AllowNegative = false;
            this.fuse_mfr.AllowText = true;
            this.fuse_mfr.DecLen = ((byte)(2));
            this.fuse_mfr.HeaderText = "Manufacturer";
            this.fuse_mfr.IntegerOnly = false;
            this.fuse_mfr.MaxValue = 999.99F;
            this.fuse_mfr.MinValue = 0F;
            this.fuse_mfr.MumericalGroup = false;
            this.fuse_mfr.Name = "fuse_mfr";
            this.fuse_mfr.ReadOnly = true;
            // 
            // fuse_model
            // 
            this.fuse_model.AllowNegative = false;
            this.fuse_model.AllowText = true;
            this.fuse_model.DecLen = ((byte)(2));
            this.fuse_model.HeaderText = "Model";
            this.fuse_model.IntegerOnly = false;
            this.fuse_model.MaxValue = 999.99F;
            this.fuse_model.MinValue = 0F;
            this.fuse_model.MumericalGroup = false;
            this.fuse_model.Name = "fuse_model";
            this.fuse_model.ReadOnly = true;
            // 
            // fuse_kVmax
            // 
            this.fuse_kVmax.AllowNegative = false;
            this.fuse_kVmax.AllowText = false;
            this.fuse_kVmax.DecLen = ((byte)(2));
            this.fuse_kVmax.HeaderText = "kVmax";
            this.fuse_kVmax.IntegerOnly = false;
            this.fuse_kVmax.MaxValue = 999.99F;
            this.fuse_kVmax.MinValue = 0F;
            this.fuse_kVmax.MumericalGroup = false;
            this.fuse_kVmax.Name = "fuse_kVmax";
            this.fuse_kVmax.ReadOnly = true;
            // 
            // fuse_intkA
            // 
            this.fuse_intkA.AllowNegative = false;
            this.fuse_intkA.AllowText = false;
            this.fuse_intkA.DecLen = ((byte)(2));
            this.fuse_intkA.HeaderText = "Inter kA";
            this.fuse_intkA.IntegerOnly = false;
            this.fuse_intkA.MaxValue = 999.99F;
            this.fuse_intkA.MinValue = 0F;
            this.fuse_intkA.MumericalGroup = false;
            this.fuse_intkA.Name = "fuse_intkA";
            this.fuse_intkA.ReadOnly = true;
            // 
            // fuse_size
            // 
            this.fuse_size.AllowNegative = false;
            this.fuse_size.AllowText = true;
            this.fuse_size.DecLen = ((byte)(2));
            this.fuse_size.HeaderText = "Size";
            this.fuse_size.IntegerOnly = false;
            this.fuse_size.MaxValue = 999.99F;
            this.fuse_size.MinValue = 0F;
            this.fuse_size.MumericalGroup = false;
            this.fuse_size.Name = "fuse_size";
            this.fuse_size.ReadOnly = true;
            // 
            // fuse_contAmp
            // 
            this.fuse_contAmp.AllowNegative = false;
            this.fuse_contAmp.AllowText = false;
            this.fuse_contAmp.DecLen = ((byte)(2));
            this.fuse_contAmp.HeaderText = "Cont. Amp";
            this.fuse_contAmp.IntegerOnly = false;
            this.fuse_contAmp.MaxValue = 999.99F;
            this.fuse_contAmp.MinValue = 0F;
            this.fuse_contAmp.MumericalGroup = false;
            this.fuse_contAmp.Name = "fuse_contAmp";
            this.fuse_contAmp.ReadOnly = true;
            // 
            // tabPage_Switch
            // 
            this.tabPage_Switch.Controls.Add(this.exDataGridView_Switch);
            this.tabPage_Switch.Controls.Add(this.propertyGridSwitch);
            this.tabPage_Switch.Location = new System.Drawing.Point(4, 22);
            this.tabPage_Switch.Name = "tabPage_Switch";
            this.tabPage_Switch.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Switch.Size = new System.Drawing.Size(830, 368);
            this.tabPage_Switch.TabIndex = 7;
            this.tabPage_Switch.Text = "Switch";
            this.tabPage_Switch.UseVisualStyleBackColor = true;
            // 
            // propertyGridSwitch
            // 
            this.propertyGridSwitch.Dock = System.Windows.Forms.DockStyle.Right;
            this.propertyGridSwitch.Location = new System.Drawing.Point(548, 3);
            this.propertyGridSwitch.Name = "propertyGridSwitch";
            this.propertyGridSwitch.Size = new System.Drawing.Size(279, 362);
            this.propertyGridSwitch.TabIndex = 0;
            this.propertyGridSwitch.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.propertyGridSwitch_PropertyValueChanged);
            this.propertyGridSwitch.SelectedGridItemChanged += new System.Windows.Forms.SelectedGridItemChangedEventHandler(this.propertyGridSwitch_SelectedGridItemChanged);
            // 
            // exDataGridView_Switch
            // 
            this.exDataGridView_Switch.AllowUserToAddRows = false;
            this.exDataGridView_Switch.AllowUserToDeleteRows = false;
            this.exDataGridView_Switch.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.exDataGridView_Switch.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.switch_id,
            this.switch_type,
            this.switch_mfr,
            this.switch_model,
            this.switch_kV,
            this.switch_contAmp,
            this.switch_intkA});
            this.exDataGridView_Switch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.exDataGridView_Switch.Location = new System.Drawing.Point(3, 3);
            this.exDataGridView_Switch.MultiSelect = false;
            this.exDataGridView_Switch.Name = "exDataGridView_Switch";
            this.exDataGridView_Switch.ReadOnly = true;
            this.exDataGridView_Switch.ReadOnlyColor = System.Drawing.SystemColors.Control;
            this.exDataGridView_Switch.RowHeadersVisible = false;
            this.exDataGridView_Switch.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.exDataGridView_Switch.ShowRowNo = false;
            this.exDataGridView_Switch.Size = new System.Drawing.Size(824, 362);
            this.exDataGridView_Switch.TabIndex = 0;
            this.exDataGridView_Switch.VerifyColor = System.Drawing.Color.Red;
            this.exDataGridView_Switch.SelectionChanged += new System.EventHandler(this.exDataGridView_Switch_SelectionChanged);
            this.exDataGridView_Switch.SortCompare += new System.Windows.Forms.DataGridViewSortCompareEventHandler(this.exDataGridView_SortCompare);
            this.exDataGridView_Switch.DragDrop += new System.Windows.Forms.DragEventHandler(this.exDataGridView_WHItem_DragDrop);
            this.exDataGridView_Switch.DragEnter += new System.Windows.Forms.DragEventHandler(this.exDataGridView_WHItem_DragEnter);
            // 
            // switch_id
            // 
            this.switch_id.AllowNegative = false;
            this.switch_id.AllowText = true;
            this.switch_id.DecLen = ((byte)(2));
            this.switch_id.HeaderText = "Warehouse ID";
            this.switch_id.IntegerOnly = false;
            this.switch_id.MaxValue = 999.99F;
            this.switch_id.MinValue = 0F;
            this.switch_id.MumericalGroup = false;
            this.switch_id.Name = "switch_id";
            this.switch_id.ReadOnly = true;
            // 
            // switch_type
            // 
            this.switch_type.AllowNegative = false;
            this.switch_type.AllowText = true;
            this.switch_type.DecLen = ((byte)(2));
            this.switch_type.HeaderText = "Type";
            this.switch_type.IntegerOnly = false;
            this.switch_type.MaxValue = 999.99F;
            this.switch_type.MinValue = 0F;
            this.switch_type.MumericalGroup = false;
            this.switch_type.Name = "switch_type";
            this.switch_type.ReadOnly = true;
            // 
            // switch_mfr
            // 
            this.switch_mfr.AllowNegative = false;
            this.switch_mfr.AllowText = true;
            this.switch_mfr.DecLen = ((byte)(2));
            this.switch_mfr.HeaderText = "Manufacturer";
            this.switch_mfr.IntegerOnly = false;
            this.switch_mfr.MaxValue = 999.99F;
            this.switch_mfr.MinValue = 0F;
            this.switch_mfr.MumericalGroup = false;
            this.switch_mfr.Name = "switch_mfr";
            this.switch_mfr.ReadOnly = true;
            // 
            // switch_model
            // 
            this.switch_model.AllowNegative = false;
            this.switch_model.AllowText = true;
            this.switch_model.DecLen = ((byte)(2));
            this.switch_model.HeaderText = "Model";
            this.switch_model.IntegerOnly = false;
            this.switch_model.MaxValue = 999.99F;
            this.switch_model.MinValue = 0F;
            this.switch_model.MumericalGroup = false;
            this.switch_model.Name = "switch_model";
            this.switch_model.ReadOnly = true;
            // 
            // switch_kV
            // 
            this.switch_kV.AllowNegative = false;
            this.switch_kV.AllowText = false;
            this.switch_kV.DecLen = ((byte)(2));
            this.switch_kV.HeaderText = "kV";
            this.switch_kV.IntegerOnly = false;
            this.switch_kV.MaxValue = 999.99F;
            this.switch_kV.MinValue = 0F;
            this.switch_kV.MumericalGroup = false;
            this.switch_kV.Name = "switch_kV";
            this.switch_kV.ReadOnly = true;
            // 
            // switch_contAmp
            // 
            this.switch_contAmp.AllowNegative = false;
            this.switch_contAmp.AllowText = false;
            this.switch_contAmp.DecLen = ((byte)(2));
            this.switch_contAmp.HeaderText = "Cont. Amp";
            this.switch_contAmp.IntegerOnly = false;
            this.switch_contAmp.MaxValue = 999.99F;
            this.switch_contAmp.MinValue = 0F;
            this.switch_contAmp.MumericalGroup = false;
            this.switch_contAmp.Name = "switch_contAmp";
            this.switch_contAmp.ReadOnly = true;
            // 
            // switch_intkA
            // 
            this.switch_intkA.AllowNegative = false;
            this.switch_intkA.AllowText = false;
            this.switch_intkA.DecLen = ((byte)(2));
            this.switch_intkA.HeaderText = "Inter/Break kA";
            this.switch_intkA.IntegerOnly = false;
            this.switch_intkA.MaxValue = 999.99F;
            this.switch_intkA.MinValue = 0F;
            this.switch_intkA.MumericalGroup = false;
            this.switch_intkA.Name = "switch_intkA";
            this.switch_intkA.ReadOnly = true;
            // 
            // tabPage_Hvcb
            // 
            this.tabPage_Hvcb.Controls.Add(this.exDataGridView_Hvcb);
            this.tabPage_Hvcb.Location = new System.Drawing.Point(4, 22);
            this.tabPage_Hvcb.Name = "tabPage_Hvcb";
            this.tabPage_Hvcb.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Hvcb.Size = new System.Drawing.Size(830, 368);
            this.tabPage_Hvcb.TabIndex = 8;
            this.tabPage_Hvcb.Text = "HVCB";
            this.tabPage_Hvcb.UseVisualStyleBackColor = true;
            // 
            // exDataGridView_Hvcb
            // 
            this.exDataGridView_Hvcb.AllowUserToAddRows = false;
            this.exDataGridView_Hvcb.AllowUserToDeleteRows = false;
            this.exDataGridView_Hvcb.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.exDataGridView_Hvcb.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.hvcb_id,
            this.hvcb_type,
            this.hvcb_mfr,
            this.hvcb_model,
            this.hvcb_kV,
            this.hvcb_intkA,
            this.hvcb_kA_rms,
            this.hvcb_kA_peak,
            this.hvcb_amp});
            this.exDataGridView_Hvcb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.exDataGridView_Hvcb.Location = new System.Drawing.Point(3, 3);
            this.exDataGridView_Hvcb.MultiSelect = false;
            this.exDataGridView_Hvcb.Name = "exDataGridView_Hvcb";
            this.exDataGridView_Hvcb.ReadOnly = true;
            this.exDataGridView_Hvcb.ReadOnlyColor = System.Drawing.SystemColors.Control;
            this.exDataGridView_Hvcb.RowHeadersVisible = false;
            this.exDataGridView_Hvcb.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.exDataGridView_Hvcb.ShowRowNo = false;
            this.exDataGridView_Hvcb.Size = new System.Drawing.Size(824, 362);
            this.exDataGridView_Hvcb.TabIndex = 0;
            this.exDataGridView_Hvcb.VerifyColor = System.Drawing.Color.Red;
            this.exDataGridView_Hvcb.SelectionChanged += new System.EventHandler(this.exDataGridView_Cable_SelectionChanged);
            this.exDataGridView_Hvcb.SortCompare += new System.Windows.Forms.DataGridViewSortCompareEventHandler(this.exDataGridView_SortCompare);
            this.exDataGridView_Hvcb.DragDrop += new System.Windows.Forms.DragEventHandler(this.exDataGridView_WHItem_DragDrop);
            this.exDataGridView_Hvcb.DragEnter += new System.Windows.Forms.DragEventHandler(this.exDataGridView_WHItem_DragEnter);
            // 
            // hvcb_id
            // 
            this.hvcb_id.AllowNegative = false;
            this.hvcb_id.AllowText = true;
            this.hvcb_id.DecLen = ((byte)(2));
            this.hvcb_id.HeaderText = "Warehouse ID";
            this.hvcb_id.IntegerOnly = false;
            this.hvcb_id.MaxValue = 999.99F;
            this.hvcb_id.MinValue = 0F;
            this.hvcb_id.MumericalGroup = false;
            this.hvcb_id.Name = "hvcb_id";
            this.hvcb_id.ReadOnly = true;
            // 
            // hvcb_type
            // 
            this.hvcb_type.AllowNegative = false;
            this.hvcb_type.AllowText = true;
            this.hvcb_type.DecLen = ((byte)(2));
            this.hvcb_type.HeaderText = "Type";
            this.hvcb_type.IntegerOnly = false;
            this.hvcb_type.MaxValue = 999.99F;
            this.hvcb_type.MinValue = 0F;
            this.hvcb_type.MumericalGroup = false;
            this.hvcb_type.Name = "hvcb_type";
            this.hvcb_type.ReadOnly = true;
            this.hvcb_type.Width = 80;
            // 
            // hvcb_mfr
            // 
            this.hvcb_mfr.AllowNegative = false;
            this.hvcb_mfr.AllowText = true;
            this.hvcb_mfr.DecLen = ((byte)(2));
            this.hvcb_mfr.HeaderText = "Manufacturer";
            this.hvcb_mfr.IntegerOnly = false;
            this.hvcb_mfr.MaxValue = 999.99F;
            this.hvcb_mfr.MinValue = 0F;
            this.hvcb_mfr.MumericalGroup = false;
            this.hvcb_mfr.Name = "hvcb_mfr";
            this.hvcb_mfr.ReadOnly = true;
            // 
            // hvcb_model
            // 
            this.hvcb_model.AllowNegative = false;
            this.hvcb_model.AllowText = true;
            this.hvcb_model.DecLen = ((byte)(2));
            this.hvcb_model.HeaderText = "Model";
            this.hvcb_model.IntegerOnly = false;
            this.hvcb_model.MaxValue = 999.99F;
            this.hvcb_model.MinValue = 0F;
            this.hvcb_model.MumericalGroup = false;
            this.hvcb_model.Name = "hvcb_model";
            this.hvcb_model.ReadOnly = true;
            // 
            // hvcb_kV
            // 
            this.hvcb_kV.AllowNegative = false;
            this.hvcb_kV.AllowText = false;
            this.hvcb_kV.DecLen = ((byte)(2));
            this.hvcb_kV.HeaderText = "kV";
            this.hvcb_kV.IntegerOnly = false;
            this.hvcb_kV.MaxValue = 999.99F;
            this.hvcb_kV.MinValue = 0F;
            this.hvcb_kV.MumericalGroup = false;
            this.hvcb_kV.Name = "hvcb_kV";
            this.hvcb_kV.ReadOnly = true;
            this.hvcb_kV.Width = 80;
            // 
            // hvcb_intkA
            // 
            this.hvcb_intkA.AllowNegative = false;
            this.hvcb_intkA.AllowText = false;
            this.hvcb_intkA.DecLen = ((byte)(2));
            this.hvcb_intkA.HeaderText = "Inter kA";
            this.hvcb_intkA.IntegerOnly = false;
            this.hvcb_intkA.MaxValue = 999.99F;
            this.hvcb_intkA.MinValue = 0F;
            this.hvcb_intkA.MumericalGroup = false;
            this.hvcb_intkA.Name = "hvcb_intkA";
            this.hvcb_intkA.ReadOnly = true;
            this.hvcb_intkA.Width = 80;
            // 
            // hvcb_kA_rms
            // 
            this.hvcb_kA_rms.AllowNegative = false;
            this.hvcb_kA_rms.AllowText = false;
            this.hvcb_kA_rms.DecLen = ((byte)(2));
            this.hvcb_kA_rms.HeaderText = "C&L kA rms";
            this.hvcb_kA_rms.IntegerOnly = false;
            this.hvcb_kA_rms.MaxValue = 999.99F;
            this.hvcb_kA_rms.MinValue = 0F;
            this.hvcb_kA_rms.MumericalGroup = false;
            this.hvcb_kA_rms.Name = "hvcb_kA_rms";
            this.hvcb_kA_rms.ReadOnly = true;
            // 
            // hvcb_kA_peak
            // 
            this.hvcb_kA_peak.AllowNegative = false;
            this.hvcb_kA_peak.AllowText = false;
            this.hvcb_kA_peak.DecLen = ((byte)(2));
            this.hvcb_kA_peak.HeaderText = "C&L kA peak";
            this.hvcb_kA_peak.IntegerOnly = false;
            this.hvcb_kA_peak.MaxValue = 999.99F;
            this.hvcb_kA_peak.MinValue = 0F;
            this.hvcb_kA_peak.MumericalGroup = false;
            this.hvcb_kA_peak.Name = "hvcb_kA_peak";
            this.hvcb_kA_peak.ReadOnly = true;
            // 
            // hvcb_amp
            // 
            this.hvcb_amp.AllowNegative = false;
            this.hvcb_amp.AllowText = false;
            this.hvcb_amp.DecLen = ((byte)(2));
            this.hvcb_amp.HeaderText = "Max Amp";
            this.hvcb_amp.IntegerOnly = false;
            this.hvcb_amp.MaxValue = 999.99F;
            this.hvcb_amp.MinValue = 0F;
            this.hvcb_amp.MumericalGroup = false;
            this.hvcb_amp.Name = "hvcb_amp";
            this.hvcb_amp.ReadOnly = true;
            this.hvcb_amp.Width = 80;
            // 
            // propertyGridTrain
            // 
            this.propertyGridTrain.Dock = System.Windows.Forms.DockStyle.Right;
            this.propertyGridTrain.Location = new System.Drawing.Point(548, 3);
            this.propertyGridTrain.Name = "propertyGridTrain";
            this.propertyGridTrain.Size = new System.Drawing.Size(279, 362);
            this.propertyGridTrain.TabIndex = 0;
            this.propertyGridTrain.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.propertyGridTrain_PropertyValueChanged);
            this.propertyGridTrain.SelectedGridItemChanged += new System.Windows.Forms.SelectedGridItemChangedEventHandler(this.propertyGridTrain_SelectedGridItemChanged);
            // 
            // tabPage_Train
            // 
            this.tabPage_Train.Controls.Add(this.exDataGridView_Train);
            this.tabPage_Train.Controls.Add(this.propertyGridTrain);
            this.tabPage_Train.Location = new System.Drawing.Point(4, 22);
            this.tabPage_Train.Name = "tabPage_Train";
            this.tabPage_Train.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Train.Size = new System.Drawing.Size(830, 368);
            this.tabPage_Train.TabIndex = 9;
            this.tabPage_Train.Text = "Railway Track";
            this.tabPage_Train.UseVisualStyleBackColor = true;
            // 
            // exDataGridView_Train
            // 
            this.exDataGridView_Train.AllowUserToAddRows = false;
            this.exDataGridView_Train.AllowUserToDeleteRows = false;
            this.exDataGridView_Train.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.exDataGridView_Train.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.train_id,
            this.train_type,
            this.train_mfr,
            this.train_model,
            this.train_kVmax,
            this.train_intkA,
            this.train_size,
            this.train_contAmp});
            this.exDataGridView_Train.Dock = System.Windows.Forms.DockStyle.Fill;
            this.exDataGridView_Train.Location = new System.Drawing.Point(3, 3);
            this.exDataGridView_Train.MultiSelect = false;
            this.exDataGridView_Train.Name = "exDataGridView_Train";
            this.exDataGridView_Train.ReadOnly = true;
            this.exDataGridView_Train.ReadOnlyColor = System.Drawing.SystemColors.Control;
            this.exDataGridView_Train.RowHeadersVisible = false;
            this.exDataGridView_Train.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.exDataGridView_Train.ShowRowNo = false;
            this.exDataGridView_Train.Size = new System.Drawing.Size(824, 362);
            this.exDataGridView_Train.TabIndex = 1;
            this.exDataGridView_Train.VerifyColor = System.Drawing.Color.Red;
            this.exDataGridView_Train.SelectionChanged += new System.EventHandler(this.exDataGridView_Train_SelectionChanged);
            this.exDataGridView_Train.DragDrop += new System.Windows.Forms.DragEventHandler(this.exDataGridView_WHItem_DragDrop);
            this.exDataGridView_Train.DragEnter += new System.Windows.Forms.DragEventHandler(this.exDataGridView_WHItem_DragEnter);
            // 
            // train_id
            // 
            this.train_id.AllowNegative = false;
            this.train_id.AllowText = true;
            this.train_id.DecLen = ((byte)(2));
            this.train_id.HeaderText = "Warehouse ID";
            this.train_id.IntegerOnly = false;
            this.train_id.MaxValue = 999.99F;
            this.train_id.MinValue = 0F;
            this.train_id.MumericalGroup = false;
            this.train_id.Name = "train_id";
            this.train_id.ReadOnly = true;
            // 
            // train_type
            // 
            this.train_type.AllowNegative = false;
            this.train_type.AllowText = true;
            this.train_type.DecLen = ((byte)(2));
            this.train_type.HeaderText = "Standard";
            this.train_type.IntegerOnly = false;
            this.train_type.MaxValue = 999.99F;
            this.train_type.MinValue = 0F;
            this.train_type.MumericalGroup = false;
            this.train_type.Name = "train_type";
            this.train_type.ReadOnly = true;
            // 
            // train_mfr
            // 
            this.train_mfr.AllowNegative = false;
            this.train_mfr.AllowText = true;
            this.train_mfr.DecLen = ((byte)(2));
            this.train_mfr.HeaderText = "Unit";
            this.train_mfr.IntegerOnly = false;
            this.train_mfr.MaxValue = 999.99F;
            this.train_mfr.MinValue = 0F;
            this.train_mfr.MumericalGroup = false;
            this.train_mfr.Name = "train_mfr";
            this.train_mfr.ReadOnly = true;
            // 
            // train_model
            // 
            this.train_model.AllowNegative = false;
            this.train_model.AllowText = true;
            this.train_model.DecLen = ((byte)(2));
            this.train_model.HeaderText = "Unit Length";
            this.train_model.IntegerOnly = false;
            this.train_model.MaxValue = 999.99F;
            this.train_model.MinValue = 0F;
            this.train_model.MumericalGroup = false;
            this.train_model.Name = "train_model";
            this.train_model.ReadOnly = true;
            // 
            // train_kVmax
            // 
            this.train_kVmax.AllowNegative = false;
            this.train_kVmax.AllowText = false;
            this.train_kVmax.DecLen = ((byte)(2));
            this.train_kVmax.HeaderText = "Electrical Resistance";
            this.train_kVmax.IntegerOnly = false;
            this.train_kVmax.MaxValue = 999.99F;
            this.train_kVmax.MinValue = 0F;
            this.train_kVmax.MumericalGroup = false;
            this.train_kVmax.Name = "train_kVmax";
            this.train_kVmax.ReadOnly = true;
            // 
            // train_intkA
            // 
            this.train_intkA.AllowNegative = false;
            this.train_intkA.AllowText = false;
            this.train_intkA.DecLen = ((byte)(2));
            this.train_intkA.HeaderText = "Cross-sectional area";
            this.train_intkA.IntegerOnly = false;
            this.train_intkA.MaxValue = 999.99F;
            this.train_intkA.MinValue = 0F;
            this.train_intkA.MumericalGroup = false;
            this.train_intkA.Name = "train_intkA";
            this.train_intkA.ReadOnly = true;
            // 
            // train_size
            // 
            this.train_size.AllowNegative = false;
            this.train_size.AllowText = true;
            this.train_size.DecLen = ((byte)(2));
            this.train_size.HeaderText = "Depth of Section";
            this.train_size.IntegerOnly = false;
            this.train_size.MaxValue = 999.99F;
            this.train_size.MinValue = 0F;
            this.train_size.MumericalGroup = false;
            this.train_size.Name = "train_size";
            this.train_size.ReadOnly = true;
            // 
            // train_contAmp
            // 
            this.train_contAmp.AllowNegative = false;
            this.train_contAmp.AllowText = false;
            this.train_contAmp.DecLen = ((byte)(2));
            this.train_contAmp.HeaderText = "Width of Flange";
            this.train_contAmp.IntegerOnly = false;
            this.train_contAmp.MaxValue = 999.99F;
            this.train_contAmp.MinValue = 0F;
            this.train_contAmp.MumericalGroup = false;
            this.train_contAmp.Name = "train_contAmp";
            this.train_contAmp.ReadOnly = true;
            // 
            // button_add
            // 
            this.button_add.Location = new System.Drawing.Point(54, 24);
            this.button_add.Name = "button_add";
            this.button_add.Size = new System.Drawing.Size(75, 23);
            this.button_add.TabIndex = 1;
            this.button_add.Text = "Add";
            this.button_add.UseVisualStyleBackColor = true;
            this.button_add.Click += new System.EventHandler(this.button_add_Click);
            // 
            // button_delete
            // 
            this.button_delete.Location = new System.Drawing.Point(163, 24);
            this.button_delete.Name = "button_delete";
            this.button_delete.Size = new System.Drawing.Size(75, 23);
            this.button_delete.TabIndex = 2;
            this.button_delete.Text = "Delete";
            this.button_delete.UseVisualStyleBackColor = true;
            this.button_delete.Click += new System.EventHandler(this.button_delete_Click);
            // 
            // button_id
            // 
            this.button_id.Location = new System.Drawing.Point(264, 24);
            this.button_id.Name = "button_id";
            this.button_id.Size = new System.Drawing.Size(75, 23);
            this.button_id.TabIndex = 3;
            this.button_id.Text = "Change ID";
            this.button_id.UseVisualStyleBackColor = true;
            this.button_id.Click += new System.EventHandler(this.button_id_Click);
            // 
            // button_edit
            // 
            this.button_edit.Location = new System.Drawing.Point(367, 24);
            this.button_edit.Name = "button_edit";
            this.button_edit.Size = new System.Drawing.Size(75, 23);
            this.button_edit.TabIndex = 4;
            this.button_edit.Text = "Edit";
            this.button_edit.UseVisualStyleBackColor = true;
            this.button_edit.Click += new System.EventHandler(this.button_edit_Click);
            // 
            // button_lib
            // 
            this.button_lib.Location = new System.Drawing.Point(468, 24);
            this.button_lib.Name = "button_lib";
            this.button_lib.Size = new System.Drawing.Size(75, 23);
            this.button_lib.TabIndex = 5;
            this.button_lib.Text = "Lib Update";
            this.button_lib.UseVisualStyleBackColor = true;
            this.button_lib.Click += new System.EventHandler(this.button_lib_Click);
            // 
            // button_query
            // 
            this.button_query.Location = new System.Drawing.Point(163, 65);
            this.button_query.Name = "button_query";
            this.button_query.Size = new System.Drawing.Size(75, 23);
            this.button_query.TabIndex = 6;
            this.button_query.Text = "Query";
            this.button_query.UseVisualStyleBackColor = true;
            this.button_query.Visible = false;
            // 
            // button_close_update
            // 
            this.button_close_update.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_close_update.Enabled = false;
            this.button_close_update.Location = new System.Drawing.Point(508, 65);
            this.button_close_update.Name = "button_close_update";
            this.button_close_update.Size = new System.Drawing.Size(118, 23);
            this.button_close_update.TabIndex = 7;
            this.button_close_update.Text = "Close and Update";
            this.button_close_update.UseVisualStyleBackColor = true;
            this.button_close_update.Visible = false;
            this.button_close_update.Click += new System.EventHandler(this.button_close_update_Click);
            // 
            // bgWorkerExpand
            // 
            this.bgWorkerExpand.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgWorkerExpand_DoWork);
            this.bgWorkerExpand.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bgWorkerExpand_ProgressChanged);
            this.bgWorkerExpand.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgWorkerExpand_RunWorkerCompleted);
            // 
            // label_progress
            // 
            this.label_progress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label_progress.AutoSize = true;
            this.label_progress.Location = new System.Drawing.Point(8, 479);
            this.label_progress.Name = "label_progress";
            this.label_progress.Size = new System.Drawing.Size(187, 13);
            this.label_progress.TabIndex = 11;
            this.label_progress.Text = "Collecting data (10000 / 50000 rec.)...";
            // 
            // button_cancel
            // 
            this.button_cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_cancel.Enabled = false;
            this.button_cancel.Location = new System.Drawing.Point(163, 479);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Size = new System.Drawing.Size(60, 23);
            this.button_cancel.TabIndex = 10;
            this.button_cancel.Text = "Cancel";
            this.button_cancel.UseVisualStyleBackColor = true;
            this.button_cancel.Click += new System.EventHandler(this.button_cancel_Click);
            // 
            // progressBarExpand
            // 
            this.progressBarExpand.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBarExpand.Location = new System.Drawing.Point(8, 479);
            this.progressBarExpand.Name = "progressBarExpand";
            this.progressBarExpand.Size = new System.Drawing.Size(169, 12);
            this.progressBarExpand.TabIndex = 9;
            // 
            // button_expand
            // 
            this.button_expand.Enabled = false;
            this.button_expand.Location = new System.Drawing.Point(464, 65);
            this.button_expand.Name = "button_expand";
            this.button_expand.Size = new System.Drawing.Size(75, 23);
            this.button_expand.TabIndex = 8;
            this.button_expand.Text = "Expand >>";
            this.button_expand.UseVisualStyleBackColor = true;
            this.button_expand.Visible = false;
            this.button_expand.Click += new System.EventHandler(this.button_expand_Click);
            // 
            // button_collapse
            // 
            this.button_collapse.Enabled = false;
            this.button_collapse.Location = new System.Drawing.Point(183, 2);
            this.button_collapse.Name = "button_collapse";
            this.button_collapse.Size = new System.Drawing.Size(60, 23);
            this.button_collapse.TabIndex = 8;
            this.button_collapse.Text = "Hide";
            this.button_collapse.UseVisualStyleBackColor = true;
            this.button_collapse.Visible = false;
            this.button_collapse.Click += new System.EventHandler(this.button_collapse_Click);
            // 
            // exDataGridView_Elements
            // 
            this.exDataGridView_Elements.AccessLevel = ((byte)(2));
            this.exDataGridView_Elements.AllowUserToAddRows = false;
            this.exDataGridView_Elements.AllowUserToDeleteRows = false;
            this.exDataGridView_Elements.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.exDataGridView_Elements.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.exDataGridView_Elements.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.element_name,
            this.element_class,
            this.element_feederid,
            this.element_feedersec,
            this.element_dbprop});
            this.exDataGridView_Elements.CurMelnetor = -1;
            this.exDataGridView_Elements.DisplayChangedData = false;
            this.exDataGridView_Elements.IsBaseRevision = true;
            this.exDataGridView_Elements.Location = new System.Drawing.Point(8, 36);
            this.exDataGridView_Elements.Name = "exDataGridView_Elements";
            this.exDataGridView_Elements.ReadOnly = true;
            this.exDataGridView_Elements.ReadOnlyColor = System.Drawing.SystemColors.Control;
            this.exDataGridView_Elements.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.exDataGridView_Elements.ShowRowNo = true;
            this.exDataGridView_Elements.Size = new System.Drawing.Size(238, 425);
            this.exDataGridView_Elements.TabIndex = 8;
            this.exDataGridView_Elements.VerifyColor = System.Drawing.Color.Red;
            this.exDataGridView_Elements.MouseMove += new System.Windows.Forms.MouseEventHandler(this.exDataGridView_Elements_MouseMove);
            // 
            // element_name
            // 
            this.element_name.HeaderText = "Equipment";
            this.element_name.Name = "element_name";
            this.element_name.ReadOnly = true;
            // 
            // element_class
            // 
            this.element_class.HeaderText = "Class";
            this.element_class.Name = "element_class";
            this.element_class.ReadOnly = true;
            // 
            // element_feederid
            // 
            this.element_feederid.HeaderText = "Feeder ID";
            this.element_feederid.Name = "element_feederid";
            this.element_feederid.ReadOnly = true;
            // 
            // element_feedersec
            // 
            this.element_feedersec.HeaderText = "Feeder Sec.";
            this.element_feedersec.Name = "element_feedersec";
            this.element_feedersec.ReadOnly = true;
            // 
            // element_dbprop
            // 
            this.element_dbprop.HeaderText = "DBProp IntPtr";
            this.element_dbprop.Name = "element_dbprop";
            this.element_dbprop.ReadOnly = true;
            this.element_dbprop.Visible = false;
            // 
            // label_ExpandedItem
            // 
            this.label_ExpandedItem.Location = new System.Drawing.Point(8, 20);
            this.label_ExpandedItem.Name = "label_ExpandedItem";
            this.label_ExpandedItem.Size = new System.Drawing.Size(180, 15);
            this.label_ExpandedItem.TabIndex = 9;
            this.label_ExpandedItem.Text = "CABLE-WH1";
            // 
            // label_ExpandedCategory
            // 
            this.label_ExpandedCategory.Location = new System.Drawing.Point(8, 5);
            this.label_ExpandedCategory.Name = "label_ExpandedCategory";
            this.label_ExpandedCategory.Size = new System.Drawing.Size(180, 15);
            this.label_ExpandedCategory.TabIndex = 9;
            this.label_ExpandedCategory.Text = "Cable";
            // 
            // panelElements
            // 
            this.panelElements.Controls.Add(this.label_progress);
            this.panelElements.Controls.Add(this.button_cancel);
            this.panelElements.Controls.Add(this.progressBarExpand);
            this.panelElements.Controls.Add(this.label_ExpandedItem);
            this.panelElements.Controls.Add(this.label_ExpandedCategory);
            this.panelElements.Controls.Add(this.exDataGridView_Elements);
            this.panelElements.Controls.Add(this.button_collapse);
            this.panelElements.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelElements.Enabled = false;
            this.panelElements.Location = new System.Drawing.Point(865, 0);
            this.panelElements.Name = "panelElements";
            this.panelElements.Size = new System.Drawing.Size(iOriginalPanelWidth, 512);
            this.panelElements.TabIndex = 0;
            this.panelElements.Visible = false;
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.tabControl_Category);
            this.panelMain.Controls.Add(this.panel1);
            this.panelMain.Controls.Add(this.groupBox_Category);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(0, 0);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(865, 512);
            this.panelMain.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.panel1.Controls.Add(this.button_expand);
            this.panel1.Controls.Add(this.button_close_update);
            this.panel1.Controls.Add(this.button_help);
            this.panel1.Controls.Add(this.button_close);
            this.panel1.Controls.Add(this.button_query);
            this.panel1.Controls.Add(this.button_add);
            this.panel1.Controls.Add(this.button_lib);
            this.panel1.Controls.Add(this.button_delete);
            this.panel1.Controls.Add(this.button_id);
            this.panel1.Controls.Add(this.button_edit);
            this.panel1.Location = new System.Drawing.Point(10, 412);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(852, 100);
            this.panel1.TabIndex = 0;
            // 
            // groupBox_Category
            // 
            this.groupBox_Category.Controls.Add(this.listBox_Category);
            this.groupBox_Category.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupBox_Category.Location = new System.Drawing.Point(0, 0);
            this.groupBox_Category.Name = "groupBox_Category";
            this.groupBox_Category.Size = new System.Drawing.Size(10, 512);
            this.groupBox_Category.TabIndex = 7;
            this.groupBox_Category.TabStop = false;
            this.groupBox_Category.Text = "Category";
            this.groupBox_Category.Visible = false;
            // 
            // listBox_Category
            // 
            this.listBox_Category.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listBox_Category.FormattingEnabled = true;
            this.listBox_Category.Items.AddRange(new object[] {
            "Cable",
            "Line",
            "Line Phase",
            "Line Ground",
            "Line Configuration",
            "Transformer",
            "LVCB",
            "Fuse",
            "Switch",
            "HVCB",
            "Railway Track"});
            this.listBox_Category.Location = new System.Drawing.Point(20, 19);
            this.listBox_Category.Name = "listBox_Category";
            this.listBox_Category.Size = new System.Drawing.Size(10, 459);
            this.listBox_Category.TabIndex = 7;
            this.listBox_Category.Visible = false;
            // 
            // splitter1
            // 
            this.splitter1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitter1.Enabled = false;
            this.splitter1.Location = new System.Drawing.Point(865, 0);
            this.splitter1.MinExtra = 200;
            this.splitter1.MinSize = 400;
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(4, 512);
            this.splitter1.TabIndex = 7;
            this.splitter1.TabStop = false;
            this.splitter1.Visible = false;
            // 
            // WarehouseParams
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1128, 512);
            this.ControlBox = false;
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.panelElements);
            this.Controls.Add(this.panelMain);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(600, 400);
            this.Name = "WarehouseParams";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Warehouse";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.WarehouseParams_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.WarehouseParams_FormClosed);
            this.Load += new System.EventHandler(this.WarehouseParams_Load);
            this.tabControl_Category.ResumeLayout(false);
            this.tabPage_Cable.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.exDataGridView_Cable)).EndInit();
            this.tabPage_LineZ.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.exDataGridView_LineZ)).EndInit();
            this.panel3.ResumeLayout(false);
            this.groupLineZ.ResumeLayout(false);
            this.tabPage_LinePhase.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.exDataGridView_LinePhase)).EndInit();
            this.tabPage_LineGrd.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.exDataGridView_LineGrd)).EndInit();
            this.tabPage_LineCfg.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.exDataGridView_LineCfg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLineCfg)).EndInit();
            this.tabPage_Xfmr.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.exDataGridView_Xfmr)).EndInit();
            this.tabPage_Lvcb.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.exDataGridView_Lvcb)).EndInit();
            this.tabPage_Fuse.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.exDataGridView_Fuse)).EndInit();
            this.tabPage_Switch.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.exDataGridView_Switch)).EndInit();
            this.tabPage_Hvcb.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.exDataGridView_Hvcb)).EndInit();
            this.tabPage_Train.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.exDataGridView_Train)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.exDataGridView_Elements)).EndInit();
            this.panelElements.ResumeLayout(false);
            this.panelElements.PerformLayout();
            this.panelMain.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.groupBox_Category.ResumeLayout(false);
            this.ResumeLayout(false);

        }

    }
}

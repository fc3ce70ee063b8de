namespace CyneLin.Trax.RollingStock
{
    partial class EditParameters
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.EditParamsTC = new System.Windows.Forms.TabControl();
            this.NamePlate = new System.Windows.Forms.TabPage();
            this.PropertyGrid = new PropertyGridEx.PropertyGridEx();
            this.MtrCharac = new System.Windows.Forms.TabPage();
            this.MotorCharacEditBTN = new System.Windows.Forms.Button();
            this.MotorCharacDGV = new System.Windows.Forms.DataGridView();
            this.NameCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.VariableCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CurveTypeCol = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.NotesCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LockCol = new System.Windows.Forms.DataGridViewImageColumn();
            this.TractiveEffort = new System.Windows.Forms.TabPage();
            this.ChartControl = new Syncfusion.Windows.Forms.Chart.ChartControl();
            this.TractEffDelBTN = new System.Windows.Forms.Button();
            this.TractEffAddBTN = new System.Windows.Forms.Button();
            this.TractEffPntsDGV = new System.Windows.Forms.DataGridView();
            this.TractEffCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SpeedCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TractiveEffortDGV = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewComboBoxColumn1 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.TractEffPasteBTN = new System.Windows.Forms.Button();
            this.TractEffCopyBTN = new System.Windows.Forms.Button();
            this.TractEffEditBTN = new System.Windows.Forms.Button();
            this.BrakingEffort = new System.Windows.Forms.TabPage();
            this.BrakeEffPasteBTN = new System.Windows.Forms.Button();
            this.BrakeEffCopyBTN = new System.Windows.Forms.Button();
            this.BrakeEffEditBTN = new System.Windows.Forms.Button();
            this.BrakingEffortDGV = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewComboBoxColumn2 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewImageColumn2 = new System.Windows.Forms.DataGridViewImageColumn();
            this.CancelBTN = new System.Windows.Forms.Button();
            this.OkBTN = new System.Windows.Forms.Button();
            this.HelpBTN = new System.Windows.Forms.Button();
            this.EditParamsTC.SuspendLayout();
            this.NamePlate.SuspendLayout();
            this.MtrCharac.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MotorCharacDGV)).BeginInit();
            this.TractiveEffort.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TractEffPntsDGV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TractiveEffortDGV)).BeginInit();
            this.BrakingEffort.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BrakingEffortDGV)).BeginInit();
            this.SuspendLayout();
            // 
            // EditParamsTC
            // 
            this.EditParamsTC.Controls.Add(this.NamePlate);
            this.EditParamsTC.Controls.Add(this.MtrCharac);
            this.EditParamsTC.Controls.Add(this.TractiveEffort);
            this.EditParamsTC.Controls.Add(this.BrakingEffort);
            this.EditParamsTC.Location = new System.Drawing.Point(12, 12);
            this.EditParamsTC.Name = "EditParamsTC";
            this.EditParamsTC.SelectedIndex = 0;
            this.EditParamsTC.Size = new System.Drawing.Size(564, 429);
            this.EditParamsTC.TabIndex = 0;
            this.EditParamsTC.SelectedIndexChanged += new System.EventHandler(this.EditParamsTC_SelectedIndexChanged);
            this.EditParamsTC.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.EditParamsTC_Selecting);
            // 
            // NamePlate
            // 
            this.NamePlate.Controls.Add(this.PropertyGrid);
            this.NamePlate.Location = new System.Drawing.Point(4, 22);
            this.NamePlate.Name = "NamePlate";
            this.NamePlate.Padding = new System.Windows.Forms.Padding(3);
            this.NamePlate.Size = new System.Drawing.Size(556, 403);
            this.NamePlate.TabIndex = 0;
            this.NamePlate.Text = "Nameplate";
            this.NamePlate.UseVisualStyleBackColor = true;
            // 
            // PropertyGrid
            // 
            this.PropertyGrid.DocCommentDescription.AccessibleName = "";
            this.PropertyGrid.DocCommentDescription.Location = new System.Drawing.Point(3, 18);
            this.PropertyGrid.DocCommentDescription.Name = "";
            this.PropertyGrid.DocCommentDescription.Size = new System.Drawing.Size(376, 37);
            this.PropertyGrid.DocCommentDescription.TabIndex = 1;
            this.PropertyGrid.DocCommentImage = null;
            this.PropertyGrid.DocCommentTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.PropertyGrid.DocCommentTitle.Location = new System.Drawing.Point(3, 3);
            this.PropertyGrid.DocCommentTitle.Name = "";
            this.PropertyGrid.DocCommentTitle.Size = new System.Drawing.Size(376, 15);
            this.PropertyGrid.DocCommentTitle.TabIndex = 0;
            this.PropertyGrid.Location = new System.Drawing.Point(86, 6);
            this.PropertyGrid.Name = "PropertyGrid";
            this.PropertyGrid.SelectedObject = this.PropertyGrid.Item;
            this.PropertyGrid.Size = new System.Drawing.Size(382, 391);
            this.PropertyGrid.TabIndex = 0;
            this.PropertyGrid.ToolStrip.Location = new System.Drawing.Point(0, 0);
            this.PropertyGrid.ToolStrip.Name = "";
            this.PropertyGrid.ToolStrip.Size = new System.Drawing.Size(382, 25);
            this.PropertyGrid.ToolStrip.TabIndex = 1;
            this.PropertyGrid.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.PropertyGrid_PropertyValueChanged);
            this.PropertyGrid.SelectedGridItemChanged += new System.Windows.Forms.SelectedGridItemChangedEventHandler(this.PropertyGrid_SelectedGridItemChanged);
            this.PropertyGrid.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.PropertyGrid_PreviewKeyDown);
            // 
            // MtrCharac
            // 
            this.MtrCharac.Controls.Add(this.MotorCharacEditBTN);
            this.MtrCharac.Controls.Add(this.MotorCharacDGV);
            this.MtrCharac.Location = new System.Drawing.Point(4, 22);
            this.MtrCharac.Name = "MtrCharac";
            this.MtrCharac.Padding = new System.Windows.Forms.Padding(3);
            this.MtrCharac.Size = new System.Drawing.Size(556, 403);
            this.MtrCharac.TabIndex = 1;
            this.MtrCharac.Text = "Motor Characteristics";
            this.MtrCharac.UseVisualStyleBackColor = true;
            // 
            // MotorCharacEditBTN
            // 
            this.MotorCharacEditBTN.Location = new System.Drawing.Point(24, 361);
            this.MotorCharacEditBTN.Name = "MotorCharacEditBTN";
            this.MotorCharacEditBTN.Size = new System.Drawing.Size(75, 23);
            this.MotorCharacEditBTN.TabIndex = 26;
            this.MotorCharacEditBTN.Text = "Edit...";
            this.MotorCharacEditBTN.UseVisualStyleBackColor = true;
            this.MotorCharacEditBTN.Click += new System.EventHandler(this.MotorCharacEditBTN_Click);
            // 
            // MotorCharacDGV
            // 
            this.MotorCharacDGV.AllowUserToAddRows = false;
            this.MotorCharacDGV.AllowUserToDeleteRows = false;
            this.MotorCharacDGV.AllowUserToResizeRows = false;
            this.MotorCharacDGV.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.MotorCharacDGV.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.NameCol,
            this.VariableCol,
            this.CurveTypeCol,
            this.NotesCol,
            this.LockCol});
            this.MotorCharacDGV.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.MotorCharacDGV.Location = new System.Drawing.Point(6, 6);
            this.MotorCharacDGV.MultiSelect = false;
            this.MotorCharacDGV.Name = "MotorCharacDGV";
            this.MotorCharacDGV.RowTemplate.Height = 19;
            this.MotorCharacDGV.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.MotorCharacDGV.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.MotorCharacDGV.Size = new System.Drawing.Size(544, 335);
            this.MotorCharacDGV.TabIndex = 0;
            this.MotorCharacDGV.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.MotorCharacDGV_CellClick);
            this.MotorCharacDGV.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.MotorCharacDGV_CellValueChanged);
            // 
            // NameCol
            // 
            this.NameCol.HeaderText = "Name";
            this.NameCol.Name = "NameCol";
            this.NameCol.ReadOnly = true;
            // 
            // VariableCol
            // 
            this.VariableCol.HeaderText = "Variable";
            this.VariableCol.Name = "VariableCol";
            this.VariableCol.ReadOnly = true;
            // 
            // CurveTypeCol
            // 
            this.CurveTypeCol.HeaderText = "Curve Type";
            this.CurveTypeCol.Items.AddRange(new object[] {
            "Points"});
            this.CurveTypeCol.Name = "CurveTypeCol";
            // 
            // NotesCol
            // 
            this.NotesCol.HeaderText = "Notes";
            this.NotesCol.Name = "NotesCol";
            // 
            // LockCol
            // 
            this.LockCol.HeaderText = "Lock";
            this.LockCol.Name = "LockCol";
            this.LockCol.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // TractiveEffort
            // 
            this.TractiveEffort.Controls.Add(this.ChartControl);
            this.TractiveEffort.Controls.Add(this.TractEffDelBTN);
            this.TractiveEffort.Controls.Add(this.TractEffAddBTN);
            this.TractiveEffort.Controls.Add(this.TractEffPntsDGV);
            this.TractiveEffort.Controls.Add(this.TractiveEffortDGV);
            this.TractiveEffort.Controls.Add(this.TractEffPasteBTN);
            this.TractiveEffort.Controls.Add(this.TractEffCopyBTN);
            this.TractiveEffort.Controls.Add(this.TractEffEditBTN);
            this.TractiveEffort.Location = new System.Drawing.Point(4, 22);
            this.TractiveEffort.Name = "TractiveEffort";
            this.TractiveEffort.Size = new System.Drawing.Size(556, 403);
            this.TractiveEffort.TabIndex = 2;
            this.TractiveEffort.Text = "Tractive Effort - Speed Characteristics";
            this.TractiveEffort.UseVisualStyleBackColor = true;
            // 
            // ChartControl
            // 
            this.ChartControl.BackInterior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Transparent);
            this.ChartControl.ChartArea.CursorLocation = new System.Drawing.Point(0, 0);
            this.ChartControl.ChartArea.CursorReDraw = false;
            this.ChartControl.ChartAreaMargins = new Syncfusion.Windows.Forms.Chart.ChartMargins(0, 0, 0, 0);
            this.ChartControl.IsWindowLess = false;
            this.ChartControl.Legend.Location = new System.Drawing.Point(191, 21);
            this.ChartControl.Localize = null;
            this.ChartControl.Location = new System.Drawing.Point(260, 158);
            this.ChartControl.Name = "ChartControl";
            this.ChartControl.PrimaryXAxis.Crossing = double.NaN;
            this.ChartControl.PrimaryXAxis.Margin = true;
            this.ChartControl.PrimaryYAxis.Crossing = double.NaN;
            this.ChartControl.PrimaryYAxis.Margin = true;
            this.ChartControl.Size = new System.Drawing.Size(290, 188);
            this.ChartControl.TabIndex = 38;
            this.ChartControl.Title.Name = "Default";
            // 
            // TractEffDelBTN
            // 
            this.TractEffDelBTN.Location = new System.Drawing.Point(348, 361);
            this.TractEffDelBTN.Name = "TractEffDelBTN";
            this.TractEffDelBTN.Size = new System.Drawing.Size(75, 23);
            this.TractEffDelBTN.TabIndex = 37;
            this.TractEffDelBTN.Text = "Delete";
            this.TractEffDelBTN.UseVisualStyleBackColor = true;
            this.TractEffDelBTN.Click += new System.EventHandler(this.TractEffDelBTN_Click);
            // 
            // TractEffAddBTN
            // 
            this.TractEffAddBTN.Location = new System.Drawing.Point(267, 361);
            this.TractEffAddBTN.Name = "TractEffAddBTN";
            this.TractEffAddBTN.Size = new System.Drawing.Size(75, 23);
            this.TractEffAddBTN.TabIndex = 36;
            this.TractEffAddBTN.Text = "Add";
            this.TractEffAddBTN.UseVisualStyleBackColor = true;
            this.TractEffAddBTN.Click += new System.EventHandler(this.TractEffAddBTN_Click);
            // 
            // TractEffPntsDGV
            // 
            this.TractEffPntsDGV.AllowUserToAddRows = false;
            this.TractEffPntsDGV.AllowUserToDeleteRows = false;
            this.TractEffPntsDGV.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.TractEffPntsDGV.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.TractEffPntsDGV.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.TractEffPntsDGV.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.TractEffCol,
            this.SpeedCol});
            this.TractEffPntsDGV.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.TractEffPntsDGV.Location = new System.Drawing.Point(6, 158);
            this.TractEffPntsDGV.MultiSelect = false;
            this.TractEffPntsDGV.Name = "TractEffPntsDGV";
            this.TractEffPntsDGV.RowHeadersVisible = false;
            this.TractEffPntsDGV.RowTemplate.Height = 19;
            this.TractEffPntsDGV.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.TractEffPntsDGV.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.TractEffPntsDGV.Size = new System.Drawing.Size(237, 150);
            this.TractEffPntsDGV.TabIndex = 34;
            this.TractEffPntsDGV.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.TractEffPntsDGV_CellLeave);
            this.TractEffPntsDGV.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.TractEffPntsDGV_CellValidating);
            this.TractEffPntsDGV.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.TractEffPntsDGV_EditingControlShowing);
            this.TractEffPntsDGV.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TractEffPntsDGV_KeyDown);
            // 
            // TractEffCol
            // 
            this.TractEffCol.HeaderText = "Tractive Effort (Tons)";
            this.TractEffCol.Name = "TractEffCol";
            this.TractEffCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.TractEffCol.Width = 140;
            // 
            // SpeedCol
            // 
            this.SpeedCol.HeaderText = "Speed (kph)";
            this.SpeedCol.Name = "SpeedCol";
            this.SpeedCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.SpeedCol.Width = 75;
            // 
            // TractiveEffortDGV
            // 
            this.TractiveEffortDGV.AllowUserToAddRows = false;
            this.TractiveEffortDGV.AllowUserToDeleteRows = false;
            this.TractiveEffortDGV.AllowUserToResizeRows = false;
            this.TractiveEffortDGV.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.TractiveEffortDGV.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewComboBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewImageColumn1});
            this.TractiveEffortDGV.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.TractiveEffortDGV.Location = new System.Drawing.Point(6, 6);
            this.TractiveEffortDGV.MultiSelect = false;
            this.TractiveEffortDGV.Name = "TractiveEffortDGV";
            this.TractiveEffortDGV.RowTemplate.Height = 19;
            this.TractiveEffortDGV.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.TractiveEffortDGV.Size = new System.Drawing.Size(544, 136);
            this.TractiveEffortDGV.TabIndex = 33;
            this.TractiveEffortDGV.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.TractiveEffortDGV_CellValueChanged);
            this.TractiveEffortDGV.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.TractiveEffortDGV_RowEnter);
            this.TractiveEffortDGV.RowLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.TractiveEffortDGV_RowLeave);
            this.TractiveEffortDGV.SelectionChanged += new System.EventHandler(this.TractiveEffortDGV_SelectionChanged);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "Name";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Width = 150;
            // 
            // dataGridViewComboBoxColumn1
            // 
            this.dataGridViewComboBoxColumn1.HeaderText = "Curve Type";
            this.dataGridViewComboBoxColumn1.Items.AddRange(new object[] {
            "Points"});
            this.dataGridViewComboBoxColumn1.Name = "dataGridViewComboBoxColumn1";
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "Notes";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.Width = 150;
            // 
            // dataGridViewImageColumn1
            // 
            this.dataGridViewImageColumn1.HeaderText = "Lock";
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            this.dataGridViewImageColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // TractEffPasteBTN
            // 
            this.TractEffPasteBTN.Location = new System.Drawing.Point(186, 361);
            this.TractEffPasteBTN.Name = "TractEffPasteBTN";
            this.TractEffPasteBTN.Size = new System.Drawing.Size(75, 23);
            this.TractEffPasteBTN.TabIndex = 32;
            this.TractEffPasteBTN.Text = "Paste";
            this.TractEffPasteBTN.UseVisualStyleBackColor = true;
            this.TractEffPasteBTN.Click += new System.EventHandler(this.TractEffPasteBTN_Click);
            // 
            // TractEffCopyBTN
            // 
            this.TractEffCopyBTN.Location = new System.Drawing.Point(105, 361);
            this.TractEffCopyBTN.Name = "TractEffCopyBTN";
            this.TractEffCopyBTN.Size = new System.Drawing.Size(75, 23);
            this.TractEffCopyBTN.TabIndex = 31;
            this.TractEffCopyBTN.Text = "Copy";
            this.TractEffCopyBTN.UseVisualStyleBackColor = true;
            this.TractEffCopyBTN.Click += new System.EventHandler(this.TractEffCopyBTN_Click);
            // 
            // TractEffEditBTN
            // 
            this.TractEffEditBTN.Location = new System.Drawing.Point(24, 361);
            this.TractEffEditBTN.Name = "TractEffEditBTN";
            this.TractEffEditBTN.Size = new System.Drawing.Size(75, 23);
            this.TractEffEditBTN.TabIndex = 28;
            this.TractEffEditBTN.Text = "Edit...";
            this.TractEffEditBTN.UseVisualStyleBackColor = true;
            this.TractEffEditBTN.Visible = false;
            this.TractEffEditBTN.Click += new System.EventHandler(this.TractEffEditBTN_Click);
            // 
            // BrakingEffort
            // 
            this.BrakingEffort.Controls.Add(this.BrakeEffPasteBTN);
            this.BrakingEffort.Controls.Add(this.BrakeEffCopyBTN);
            this.BrakingEffort.Controls.Add(this.BrakeEffEditBTN);
            this.BrakingEffort.Controls.Add(this.BrakingEffortDGV);
            this.BrakingEffort.Location = new System.Drawing.Point(4, 22);
            this.BrakingEffort.Name = "BrakingEffort";
            this.BrakingEffort.Size = new System.Drawing.Size(556, 403);
            this.BrakingEffort.TabIndex = 3;
            this.BrakingEffort.Text = "Braking Effort - Speed Characteristics";
            this.BrakingEffort.UseVisualStyleBackColor = true;
            // 
            // BrakeEffPasteBTN
            // 
            this.BrakeEffPasteBTN.Location = new System.Drawing.Point(186, 361);
            this.BrakeEffPasteBTN.Name = "BrakeEffPasteBTN";
            this.BrakeEffPasteBTN.Size = new System.Drawing.Size(75, 23);
            this.BrakeEffPasteBTN.TabIndex = 37;
            this.BrakeEffPasteBTN.Text = "Paste";
            this.BrakeEffPasteBTN.UseVisualStyleBackColor = true;
            this.BrakeEffPasteBTN.Click += new System.EventHandler(this.BrakeEffPasteBTN_Click);
            // 
            // BrakeEffCopyBTN
            // 
            this.BrakeEffCopyBTN.Location = new System.Drawing.Point(105, 361);
            this.BrakeEffCopyBTN.Name = "BrakeEffCopyBTN";
            this.BrakeEffCopyBTN.Size = new System.Drawing.Size(75, 23);
            this.BrakeEffCopyBTN.TabIndex = 36;
            this.BrakeEffCopyBTN.Text = "Copy";
            this.BrakeEffCopyBTN.UseVisualStyleBackColor = true;
            this.BrakeEffCopyBTN.Click += new System.EventHandler(this.BrakeEffCopyBTN_Click);
            // 
            // BrakeEffEditBTN
            // 
            this.BrakeEffEditBTN.Location = new System.Drawing.Point(24, 361);
            this.BrakeEffEditBTN.Name = "BrakeEffEditBTN";
            this.BrakeEffEditBTN.Size = new System.Drawing.Size(75, 23);
            this.BrakeEffEditBTN.TabIndex = 33;
            this.BrakeEffEditBTN.Text = "Edit...";
            this.BrakeEffEditBTN.UseVisualStyleBackColor = true;
            this.BrakeEffEditBTN.Click += new System.EventHandler(this.BrakeEffEditBTN_Click);
            // 
            // BrakingEffortDGV
            // 
            this.BrakingEffortDGV.AllowUserToAddRows = false;
            this.BrakingEffortDGV.AllowUserToDeleteRows = false;
            this.BrakingEffortDGV.AllowUserToResizeRows = false;
            this.BrakingEffortDGV.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.BrakingEffortDGV.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn4,
            this.dataGridViewComboBoxColumn2,
            this.dataGridViewTextBoxColumn6,
            this.dataGridViewImageColumn2});
            this.BrakingEffortDGV.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.BrakingEffortDGV.Location = new System.Drawing.Point(6, 6);
            this.BrakingEffortDGV.MultiSelect = false;
            this.BrakingEffortDGV.Name = "BrakingEffortDGV";
            this.BrakingEffortDGV.RowTemplate.Height = 19;
            this.BrakingEffortDGV.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.BrakingEffortDGV.Size = new System.Drawing.Size(544, 335);
            this.BrakingEffortDGV.TabIndex = 2;
            this.BrakingEffortDGV.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.BrakingEffortDGV_CellValueChanged);
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.HeaderText = "Name";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            this.dataGridViewTextBoxColumn4.Width = 150;
            // 
            // dataGridViewComboBoxColumn2
            // 
            this.dataGridViewComboBoxColumn2.HeaderText = "Curve Type";
            this.dataGridViewComboBoxColumn2.Items.AddRange(new object[] {
            "Points"});
            this.dataGridViewComboBoxColumn2.Name = "dataGridViewComboBoxColumn2";
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.HeaderText = "Notes";
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.Width = 150;
            // 
            // dataGridViewImageColumn2
            // 
            this.dataGridViewImageColumn2.HeaderText = "Lock";
            this.dataGridViewImageColumn2.Name = "dataGridViewImageColumn2";
            this.dataGridViewImageColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // CancelBTN
            // 
            this.CancelBTN.Location = new System.Drawing.Point(471, 456);
            this.CancelBTN.Name = "CancelBTN";
            this.CancelBTN.Size = new System.Drawing.Size(75, 23);
            this.CancelBTN.TabIndex = 27;
            this.CancelBTN.Text = "Cancel";
            this.CancelBTN.UseVisualStyleBackColor = true;
            this.CancelBTN.Click += new System.EventHandler(this.CancelBTN_Click);
            // 
            // OkBTN
            // 
            this.OkBTN.Location = new System.Drawing.Point(390, 456);
            this.OkBTN.Name = "OkBTN";
            this.OkBTN.Size = new System.Drawing.Size(75, 23);
            this.OkBTN.TabIndex = 26;
            this.OkBTN.Text = "OK";
            this.OkBTN.UseVisualStyleBackColor = true;
            this.OkBTN.Click += new System.EventHandler(this.OkBTN_Click);
            // 
            // HelpBTN
            // 
            this.HelpBTN.Location = new System.Drawing.Point(309, 456);
            this.HelpBTN.Name = "HelpBTN";
            this.HelpBTN.Size = new System.Drawing.Size(75, 23);
            this.HelpBTN.TabIndex = 25;
            this.HelpBTN.Text = "Help";
            this.HelpBTN.UseVisualStyleBackColor = true;
            // 
            // EditParameters
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 491);
            this.Controls.Add(this.CancelBTN);
            this.Controls.Add(this.OkBTN);
            this.Controls.Add(this.HelpBTN);
            this.Controls.Add(this.EditParamsTC);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "EditParameters";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Edit Parameters";
            this.Load += new System.EventHandler(this.EditParameters_Load);
            this.EditParamsTC.ResumeLayout(false);
            this.NamePlate.ResumeLayout(false);
            this.MtrCharac.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.MotorCharacDGV)).EndInit();
            this.TractiveEffort.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TractEffPntsDGV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TractiveEffortDGV)).EndInit();
            this.BrakingEffort.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BrakingEffortDGV)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TabControl EditParamsTC;
        private System.Windows.Forms.TabPage NamePlate;
        private System.Windows.Forms.TabPage MtrCharac;
        private System.Windows.Forms.TabPage TractiveEffort;
        private System.Windows.Forms.TabPage BrakingEffort;
        private System.Windows.Forms.Button CancelBTN;
        private System.Windows.Forms.Button OkBTN;
        private System.Windows.Forms.Button HelpBTN;
        private PropertyGridEx.PropertyGridEx PropertyGrid;
        private System.Windows.Forms.Button MotorCharacEditBTN;
        private System.Windows.Forms.DataGridView MotorCharacDGV;
        private System.Windows.Forms.DataGridView TractiveEffortDGV;
        private System.Windows.Forms.Button TractEffPasteBTN;
        private System.Windows.Forms.Button TractEffCopyBTN;
        private System.Windows.Forms.Button TractEffEditBTN;
        private System.Windows.Forms.Button BrakeEffPasteBTN;
        private System.Windows.Forms.Button BrakeEffCopyBTN;
        private System.Windows.Forms.Button BrakeEffEditBTN;
        private System.Windows.Forms.DataGridView BrakingEffortDGV;
        private System.Windows.Forms.DataGridViewTextBoxColumn NameCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn VariableCol;
        private System.Windows.Forms.DataGridViewComboBoxColumn CurveTypeCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn NotesCol;
        private System.Windows.Forms.DataGridViewImageColumn LockCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewComboBoxColumn dataGridViewComboBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewComboBoxColumn dataGridViewComboBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn2;
        private System.Windows.Forms.Button TractEffDelBTN;
        private System.Windows.Forms.Button TractEffAddBTN;
        public System.Windows.Forms.DataGridView TractEffPntsDGV;
        private System.Windows.Forms.DataGridViewTextBoxColumn TractEffCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn SpeedCol;
        private Syncfusion.Windows.Forms.Chart.ChartControl ChartControl;
    }
}

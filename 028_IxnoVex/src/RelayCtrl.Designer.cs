namespace IxnoVex {
    partial class RelayCtrl {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.gbLVCBEtapData = new System.Windows.Forms.GroupBox();
            this.dgvRelayEZ = new System.Windows.Forms.DataGridView();
            this.gbLVCBPTWData = new System.Windows.Forms.GroupBox();
            this.dgvRelaySettings = new System.Windows.Forms.DataGridView();
            this.gridControlRelay = new Syncfusion.Windows.Forms.Grid.GridControl();
            this.gbOCRFunction = new System.Windows.Forms.GroupBox();
            this.gpInstantan = new System.Windows.Forms.GroupBox();
            this.updownInstnDelay = new System.Windows.Forms.NumericUpDown();
            this.updownInstnsPickUp1 = new System.Windows.Forms.NumericUpDown();
            this.cmbInstnDelay = new System.Windows.Forms.ComboBox();
            this.label23 = new System.Windows.Forms.Label();
            this.cmbInstnDelayRange = new System.Windows.Forms.ComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this.cmbInstnsPickUp1 = new System.Windows.Forms.ComboBox();
            this.label21 = new System.Windows.Forms.Label();
            this.cmbInstnPickupRange1 = new System.Windows.Forms.ComboBox();
            this.label22 = new System.Windows.Forms.Label();
            this.chkInstantn = new System.Windows.Forms.CheckBox();
            this.gpOverCurrent = new System.Windows.Forms.GroupBox();
            this.updownOCPickUpTimeDial1 = new System.Windows.Forms.NumericUpDown();
            this.updownOCPickUp1 = new System.Windows.Forms.NumericUpDown();
            this.cmbOCPickUp1 = new System.Windows.Forms.ComboBox();
            this.cmbOCPickUpTimeDial1 = new System.Windows.Forms.ComboBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.cmbOCPkupRange1 = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.cmbOCCurveType = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.chkOverCurrent = new System.Windows.Forms.CheckBox();
            this.gbOverLoad = new System.Windows.Forms.GroupBox();
            this.gbThermal = new System.Windows.Forms.GroupBox();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.updownThermalTrip = new System.Windows.Forms.NumericUpDown();
            this.cmbThermalTrip = new System.Windows.Forms.ComboBox();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.label24 = new System.Windows.Forms.Label();
            this.lblThermalTrip = new System.Windows.Forms.Label();
            this.cmbThermalTripRange = new System.Windows.Forms.ComboBox();
            this.lblThermalTripRange = new System.Windows.Forms.Label();
            this.cmbThermalCurveType = new System.Windows.Forms.ComboBox();
            this.lblThermalCurveType = new System.Windows.Forms.Label();
            this.chkOLThermal = new System.Windows.Forms.CheckBox();
            this.gbOLGround = new System.Windows.Forms.GroupBox();
            this.updownOLGroundDelay = new System.Windows.Forms.NumericUpDown();
            this.updownOLGroundTrip = new System.Windows.Forms.NumericUpDown();
            this.cmbOLGroundDelay = new System.Windows.Forms.ComboBox();
            this.label29 = new System.Windows.Forms.Label();
            this.comboBox8 = new System.Windows.Forms.ComboBox();
            this.label30 = new System.Windows.Forms.Label();
            this.cmbOLGroundTrip = new System.Windows.Forms.ComboBox();
            this.lblOLGroundTrip = new System.Windows.Forms.Label();
            this.cmbOLGroundTripRange = new System.Windows.Forms.ComboBox();
            this.lblOLGroundTripRange = new System.Windows.Forms.Label();
            this.chkOLGround = new System.Windows.Forms.CheckBox();
            this.gbOLInstns = new System.Windows.Forms.GroupBox();
            this.updownOLInstDelay = new System.Windows.Forms.NumericUpDown();
            this.updownOLInstnasTrip = new System.Windows.Forms.NumericUpDown();
            this.cmbOLInstDelay = new System.Windows.Forms.ComboBox();
            this.label25 = new System.Windows.Forms.Label();
            this.comboBox4 = new System.Windows.Forms.ComboBox();
            this.label26 = new System.Windows.Forms.Label();
            this.cmbOLInstnsTrip = new System.Windows.Forms.ComboBox();
            this.lblOLInstnsTrip = new System.Windows.Forms.Label();
            this.cmbOLInstnTripRange = new System.Windows.Forms.ComboBox();
            this.lblOLInstnaTripRange = new System.Windows.Forms.Label();
            this.chkOLInstns = new System.Windows.Forms.CheckBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.gbLVCBEtapData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRelayEZ)).BeginInit();
            this.gbLVCBPTWData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRelaySettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlRelay)).BeginInit();
            this.gbOCRFunction.SuspendLayout();
            this.gpInstantan.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.updownInstnDelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.updownInstnsPickUp1)).BeginInit();
            this.gpOverCurrent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.updownOCPickUpTimeDial1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.updownOCPickUp1)).BeginInit();
            this.gbOverLoad.SuspendLayout();
            this.gbThermal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.updownThermalTrip)).BeginInit();
            this.gbOLGround.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.updownOLGroundDelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.updownOLGroundTrip)).BeginInit();
            this.gbOLInstns.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.updownOLInstDelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.updownOLInstnasTrip)).BeginInit();
            this.SuspendLayout();
            // 
            // gbLVCBEtapData
            // 
            this.gbLVCBEtapData.Controls.Add(this.dgvRelayEZ);
            this.gbLVCBEtapData.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbLVCBEtapData.Location = new System.Drawing.Point(3, 77);
            this.gbLVCBEtapData.Name = "gbLVCBEtapData";
            this.gbLVCBEtapData.Size = new System.Drawing.Size(959, 237);
            this.gbLVCBEtapData.TabIndex = 2;
            this.gbLVCBEtapData.TabStop = false;
            this.gbLVCBEtapData.Text = "ETAP Data";
            // 
            // dgvRelayEZ
            // 
            this.dgvRelayEZ.AllowUserToAddRows = false;
            this.dgvRelayEZ.AllowUserToDeleteRows = false;
            this.dgvRelayEZ.AllowUserToOrderColumns = true;
            this.dgvRelayEZ.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
            this.dgvRelayEZ.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvRelayEZ.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvRelayEZ.Location = new System.Drawing.Point(3, 16);
            this.dgvRelayEZ.Name = "dgvRelayEZ";
            this.dgvRelayEZ.ReadOnly = true;
            this.dgvRelayEZ.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            this.dgvRelayEZ.Size = new System.Drawing.Size(953, 218);
            this.dgvRelayEZ.TabIndex = 9;
            this.dgvRelayEZ.SelectionChanged += new System.EventHandler(this.dgvRelayEZ_SelectionChanged);
            // 
            // gbLVCBPTWData
            // 
            this.gbLVCBPTWData.Controls.Add(this.dgvRelaySettings);
            this.gbLVCBPTWData.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbLVCBPTWData.Location = new System.Drawing.Point(3, 320);
            this.gbLVCBPTWData.Name = "gbLVCBPTWData";
            this.gbLVCBPTWData.Size = new System.Drawing.Size(488, 480);
            this.gbLVCBPTWData.TabIndex = 3;
            this.gbLVCBPTWData.TabStop = false;
            this.gbLVCBPTWData.Text = "Relay Settings";
            // 
            // dgvRelaySettings
            // 
            this.dgvRelaySettings.AllowUserToAddRows = false;
            this.dgvRelaySettings.AllowUserToDeleteRows = false;
            this.dgvRelaySettings.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
            this.dgvRelaySettings.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvRelaySettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvRelaySettings.Location = new System.Drawing.Point(3, 16);
            this.dgvRelaySettings.Name = "dgvRelaySettings";
            this.dgvRelaySettings.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            this.dgvRelaySettings.Size = new System.Drawing.Size(482, 461);
            this.dgvRelaySettings.TabIndex = 7;
            // 
            // gridControlRelay
            // 
            this.gridControlRelay.AccessibleName = "ComboBox";
            this.gridControlRelay.BackColor = System.Drawing.Color.White;
            this.gridControlRelay.Location = new System.Drawing.Point(3, 3);
            this.gridControlRelay.Name = "gridControlRelay";
            this.gridControlRelay.NoScrollCellsWhileEditing = false;
            this.gridControlRelay.ShowColumnProportionalResizing = true;
            this.gridControlRelay.ShowHorizontalScrollBar = false;
            this.gridControlRelay.ShowRowProportionalResizing = true;
            this.gridControlRelay.Size = new System.Drawing.Size(959, 68);
            this.gridControlRelay.Style = Syncfusion.Windows.Forms.Grid.GridVisualStyles.Office2016Colorful;
            this.gridControlRelay.TabIndex = 2;
            this.gridControlRelay.Text = "gridControlRelay";
            this.gridControlRelay.CurrentCellCloseDropDown += new Syncfusion.Windows.Forms.PopupClosedEventHandler(this.gridControlRelay_CurrentCellCloseDropDown);
            // 
            // gbOCRFunction
            // 
            this.gbOCRFunction.Controls.Add(this.gpInstantan);
            this.gbOCRFunction.Controls.Add(this.gpOverCurrent);
            this.gbOCRFunction.Controls.Add(this.gbOverLoad);
            this.gbOCRFunction.Location = new System.Drawing.Point(497, 320);
            this.gbOCRFunction.Name = "gbOCRFunction";
            this.gbOCRFunction.Size = new System.Drawing.Size(465, 480);
            this.gbOCRFunction.TabIndex = 10;
            this.gbOCRFunction.TabStop = false;
            this.gbOCRFunction.Text = "Over Current Relay Function";
            // 
            // gpInstantan
            // 
            this.gpInstantan.Controls.Add(this.updownInstnDelay);
            this.gpInstantan.Controls.Add(this.updownInstnsPickUp1);
            this.gpInstantan.Controls.Add(this.cmbInstnDelay);
            this.gpInstantan.Controls.Add(this.label23);
            this.gpInstantan.Controls.Add(this.cmbInstnDelayRange);
            this.gpInstantan.Controls.Add(this.label20);
            this.gpInstantan.Controls.Add(this.cmbInstnsPickUp1);
            this.gpInstantan.Controls.Add(this.label21);
            this.gpInstantan.Controls.Add(this.cmbInstnPickupRange1);
            this.gpInstantan.Controls.Add(this.label22);
            this.gpInstantan.Controls.Add(this.chkInstantn);
            this.gpInstantan.Location = new System.Drawing.Point(6, 206);
            this.gpInstantan.Name = "gpInstantan";
            this.gpInstantan.Size = new System.Drawing.Size(453, 145);
            this.gpInstantan.TabIndex = 1;
            this.gpInstantan.TabStop = false;
            // 
            // updownInstnDelay
            // 
            this.updownInstnDelay.DecimalPlaces = 2;
            this.updownInstnDelay.Location = new System.Drawing.Point(336, 104);
            this.updownInstnDelay.Maximum = new decimal(new int[] {
            1410065407,
            2,
            0,
            0});
            this.updownInstnDelay.Minimum = new decimal(new int[] {
            1410065407,
            -1674657159,
            0,
            -2147483648});
            this.updownInstnDelay.Name = "updownInstnDelay";
            this.updownInstnDelay.Size = new System.Drawing.Size(93, 20);
            this.updownInstnDelay.TabIndex = 9;
            this.updownInstnDelay.ValueChanged += new System.EventHandler(this.updownInstnDelay_ValueChanged);
            // 
            // updownInstnsPickUp1
            // 
            this.updownInstnsPickUp1.DecimalPlaces = 2;
            this.updownInstnsPickUp1.Location = new System.Drawing.Point(337, 26);
            this.updownInstnsPickUp1.Minimum = new decimal(new int[] {
            1410065407,
            -1674657159,
            0,
            -2147483648});
            this.updownInstnsPickUp1.Name = "updownInstnsPickUp1";
            this.updownInstnsPickUp1.Size = new System.Drawing.Size(93, 20);
            this.updownInstnsPickUp1.TabIndex = 8;
            this.toolTip1.SetToolTip(this.updownInstnsPickUp1, "±(0.02*settng+0.01)A");
            this.updownInstnsPickUp1.ValueChanged += new System.EventHandler(this.updownInstnsPickUp1_ValueChanged);
            // 
            // cmbInstnDelay
            // 
            this.cmbInstnDelay.FormattingEnabled = true;
            this.cmbInstnDelay.Location = new System.Drawing.Point(335, 103);
            this.cmbInstnDelay.Name = "cmbInstnDelay";
            this.cmbInstnDelay.Size = new System.Drawing.Size(95, 21);
            this.cmbInstnDelay.TabIndex = 17;
            this.cmbInstnDelay.SelectedIndexChanged += new System.EventHandler(this.cmbInstnDelay_SelectedIndexChanged);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(8, 105);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(109, 13);
            this.label23.TabIndex = 16;
            this.label23.Text = "Cycles Instantaneous";
            // 
            // cmbInstnDelayRange
            // 
            this.cmbInstnDelayRange.FormattingEnabled = true;
            this.cmbInstnDelayRange.Location = new System.Drawing.Point(207, 103);
            this.cmbInstnDelayRange.Name = "cmbInstnDelayRange";
            this.cmbInstnDelayRange.Size = new System.Drawing.Size(117, 21);
            this.cmbInstnDelayRange.TabIndex = 15;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(245, 82);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(52, 13);
            this.label20.TabIndex = 14;
            this.label20.Text = "Range (R)";
            // 
            // cmbInstnsPickUp1
            // 
            this.cmbInstnsPickUp1.FormattingEnabled = true;
            this.cmbInstnsPickUp1.Location = new System.Drawing.Point(336, 25);
            this.cmbInstnsPickUp1.Name = "cmbInstnsPickUp1";
            this.cmbInstnsPickUp1.Size = new System.Drawing.Size(96, 21);
            this.cmbInstnsPickUp1.TabIndex = 13;
            this.cmbInstnsPickUp1.SelectedIndexChanged += new System.EventHandler(this.cmbInstnsPickUp1_SelectedIndexChanged);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(230, 29);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(76, 13);
            this.label21.TabIndex = 12;
            this.label21.Text = "Pickup (Amps)";
            // 
            // cmbInstnPickupRange1
            // 
            this.cmbInstnPickupRange1.FormattingEnabled = true;
            this.cmbInstnPickupRange1.Location = new System.Drawing.Point(95, 25);
            this.cmbInstnPickupRange1.Name = "cmbInstnPickupRange1";
            this.cmbInstnPickupRange1.Size = new System.Drawing.Size(100, 21);
            this.cmbInstnPickupRange1.TabIndex = 11;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(133, 9);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(52, 13);
            this.label22.TabIndex = 10;
            this.label22.Text = "Range (I)";
            // 
            // chkInstantn
            // 
            this.chkInstantn.AutoSize = true;
            this.chkInstantn.Location = new System.Drawing.Point(6, 50);
            this.chkInstantn.Name = "chkInstantn";
            this.chkInstantn.Size = new System.Drawing.Size(74, 17);
            this.chkInstantn.TabIndex = 0;
            this.chkInstantn.Text = "Instantaneous";
            this.chkInstantn.UseVisualStyleBackColor = true;
            this.chkInstantn.CheckedChanged += new System.EventHandler(this.chkInstantn_CheckedChanged);
            // 
            // gpOverCurrent
            // 
            this.gpOverCurrent.Controls.Add(this.updownOCPickUpTimeDial1);
            this.gpOverCurrent.Controls.Add(this.updownOCPickUp1);
            this.gpOverCurrent.Controls.Add(this.cmbOCPickUp1);
            this.gpOverCurrent.Controls.Add(this.cmbOCPickUpTimeDial1);
            this.gpOverCurrent.Controls.Add(this.label19);
            this.gpOverCurrent.Controls.Add(this.label18);
            this.gpOverCurrent.Controls.Add(this.cmbOCPkupRange1);
            this.gpOverCurrent.Controls.Add(this.label17);
            this.gpOverCurrent.Controls.Add(this.cmbOCCurveType);
            this.gpOverCurrent.Controls.Add(this.label16);
            this.gpOverCurrent.Controls.Add(this.chkOverCurrent);
            this.gpOverCurrent.Location = new System.Drawing.Point(6, 20);
            this.gpOverCurrent.Name = "gpOverCurrent";
            this.gpOverCurrent.Size = new System.Drawing.Size(453, 151);
            this.gpOverCurrent.TabIndex = 0;
            this.gpOverCurrent.TabStop = false;
            // 
            // updownOCPickUpTimeDial1
            // 
            this.updownOCPickUpTimeDial1.DecimalPlaces = 2;
            this.updownOCPickUpTimeDial1.Location = new System.Drawing.Point(327, 114);
            this.updownOCPickUpTimeDial1.Minimum = new decimal(new int[] {
            1410065407,
            -1674657159,
            0,
            -2147483648});
            this.updownOCPickUpTimeDial1.Name = "updownOCPickUpTimeDial1";
            this.updownOCPickUpTimeDial1.Size = new System.Drawing.Size(95, 20);
            this.updownOCPickUpTimeDial1.TabIndex = 11;
            this.updownOCPickUpTimeDial1.ValueChanged += new System.EventHandler(this.updownOCPickUpTimeDial1_ValueChanged);
            // 
            // updownOCPickUp1
            // 
            this.updownOCPickUp1.DecimalPlaces = 2;
            this.updownOCPickUp1.Location = new System.Drawing.Point(328, 43);
            this.updownOCPickUp1.Minimum = new decimal(new int[] {
            1410065407,
            -1674657159,
            0,
            -2147483648});
            this.updownOCPickUp1.Name = "updownOCPickUp1";
            this.updownOCPickUp1.Size = new System.Drawing.Size(95, 20);
            this.updownOCPickUp1.TabIndex = 10;
            this.updownOCPickUp1.ValueChanged += new System.EventHandler(this.updownOCPickUp1_ValueChanged);
            // 
            // cmbOCPickUp1
            // 
            this.cmbOCPickUp1.FormattingEnabled = true;
            this.cmbOCPickUp1.Location = new System.Drawing.Point(327, 42);
            this.cmbOCPickUp1.Name = "cmbOCPickUp1";
            this.cmbOCPickUp1.Size = new System.Drawing.Size(97, 21);
            this.cmbOCPickUp1.TabIndex = 9;
            this.cmbOCPickUp1.SelectedIndexChanged += new System.EventHandler(this.cmbOCPickUp1_SelectedIndexChanged);
            // 
            // cmbOCPickUpTimeDial1
            // 
            this.cmbOCPickUpTimeDial1.FormattingEnabled = true;
            this.cmbOCPickUpTimeDial1.Location = new System.Drawing.Point(327, 113);
            this.cmbOCPickUpTimeDial1.Name = "cmbOCPickUpTimeDial1";
            this.cmbOCPickUpTimeDial1.Size = new System.Drawing.Size(95, 21);
            this.cmbOCPickUpTimeDial1.TabIndex = 8;
            this.cmbOCPickUpTimeDial1.SelectedIndexChanged += new System.EventHandler(this.cmbOCDelay1V1_SelectedIndexChanged);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(9, 103);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(45, 13);
            this.label19.TabIndex = 7;
            this.label19.Text = "Pickup";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(54, 103);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(54, 13);
            this.label18.TabIndex = 6;
            this.label18.Text = "Curve Time";
            // 
            // cmbOCPkupRange1
            // 
            this.cmbOCPkupRange1.FormattingEnabled = true;
            this.cmbOCPkupRange1.Location = new System.Drawing.Point(85, 43);
            this.cmbOCPkupRange1.Name = "cmbOCPkupRange1";
            this.cmbOCPkupRange1.Size = new System.Drawing.Size(88, 21);
            this.cmbOCPkupRange1.TabIndex = 5;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(236, 47);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(52, 13);
            this.label17.TabIndex = 4;
            this.label17.Text = "Range (R)";
            // 
            // cmbOCCurveType
            // 
            this.cmbOCCurveType.FormattingEnabled = true;
            this.cmbOCCurveType.Location = new System.Drawing.Point(85, 70);
            this.cmbOCCurveType.Name = "cmbOCCurveType";
            this.cmbOCCurveType.Size = new System.Drawing.Size(121, 21);
            this.cmbOCCurveType.TabIndex = 3;
            this.cmbOCCurveType.SelectedIndexChanged += new System.EventHandler(this.cmbOCCurvType_SelectedIndexChanged);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(116, 47);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(52, 13);
            this.label16.TabIndex = 2;
            this.label16.Text = "Range (I)";
            // 
            // chkOverCurrent
            // 
            this.chkOverCurrent.AutoSize = true;
            this.chkOverCurrent.Location = new System.Drawing.Point(6, 9);
            this.chkOverCurrent.Name = "chkOverCurrent";
            this.chkOverCurrent.Size = new System.Drawing.Size(86, 17);
            this.chkOverCurrent.TabIndex = 0;
            this.chkOverCurrent.Text = "Over current";
            this.chkOverCurrent.UseVisualStyleBackColor = true;
            this.chkOverCurrent.CheckedChanged += new System.EventHandler(this.chkOverCurrent_CheckedChanged);
            // 
            // gbOverLoad
            // 
            this.gbOverLoad.Controls.Add(this.gbOLInstns);
            this.gbOverLoad.Controls.Add(this.gbOLGround);
            this.gbOverLoad.Controls.Add(this.gbThermal);
            this.gbOverLoad.Location = new System.Drawing.Point(6, 20);
            this.gbOverLoad.Name = "gbOverLoad";
            this.gbOverLoad.Size = new System.Drawing.Size(453, 435);
            this.gbOverLoad.TabIndex = 16;
            this.gbOverLoad.TabStop = false;
            // 
            // gbThermal
            // 
            this.gbThermal.Controls.Add(this.numericUpDown1);
            this.gbThermal.Controls.Add(this.updownThermalTrip);
            this.gbThermal.Controls.Add(this.cmbThermalTrip);
            this.gbThermal.Controls.Add(this.comboBox2);
            this.gbThermal.Controls.Add(this.label24);
            this.gbThermal.Controls.Add(this.lblThermalTrip);
            this.gbThermal.Controls.Add(this.cmbThermalTripRange);
            this.gbThermal.Controls.Add(this.lblThermalTripRange);
            this.gbThermal.Controls.Add(this.cmbThermalCurveType);
            this.gbThermal.Controls.Add(this.lblThermalCurveType);
            this.gbThermal.Controls.Add(this.chkOLThermal);
            this.gbThermal.Location = new System.Drawing.Point(7, 20);
            this.gbThermal.Name = "gbThermal";
            this.gbThermal.Size = new System.Drawing.Size(440, 140);
            this.gbThermal.TabIndex = 0;
            this.gbThermal.TabStop = false;
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.DecimalPlaces = 2;
            this.numericUpDown1.Location = new System.Drawing.Point(319, 91);
            this.numericUpDown1.Minimum = new decimal(new int[] {
            1410065407,
            -1674657159,
            0,
            -2147483648});
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new System.Drawing.Size(108, 20);
            this.numericUpDown1.TabIndex = 11;
            // 
            // updownThermalTrip
            // 
            this.updownThermalTrip.DecimalPlaces = 2;
            this.updownThermalTrip.Location = new System.Drawing.Point(319, 32);
            this.updownThermalTrip.Minimum = new decimal(new int[] {
            1410065407,
            -1674657159,
            0,
            -2147483648});
            this.updownThermalTrip.Name = "updownThermalTrip";
            this.updownThermalTrip.Size = new System.Drawing.Size(96, 20);
            this.updownThermalTrip.TabIndex = 10;
            this.updownThermalTrip.ValueChanged += new System.EventHandler(this.updownThermalTrip_ValueChanged);
            // 
            // cmbThermalTrip
            // 
            this.cmbThermalTrip.FormattingEnabled = true;
            this.cmbThermalTrip.Location = new System.Drawing.Point(318, 31);
            this.cmbThermalTrip.Name = "cmbThermalTrip";
            this.cmbThermalTrip.Size = new System.Drawing.Size(97, 21);
            this.cmbThermalTrip.TabIndex = 9;
            this.cmbThermalTrip.SelectedIndexChanged += new System.EventHandler(this.cmbThermalTrip_SelectedIndexChanged);
            // 
            // comboBox2
            // 
            this.comboBox2.FormattingEnabled = true;
            this.comboBox2.Location = new System.Drawing.Point(319, 90);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new System.Drawing.Size(108, 21);
            this.comboBox2.TabIndex = 8;
            this.comboBox2.SelectedIndexChanged += new System.EventHandler(this.comboBox2_SelectedIndexChanged);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(4, 94);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(67, 13);
            this.label24.TabIndex = 7;
            this.label24.Text = "Cool Factor C";
            // 
            // lblThermalTrip
            // 
            this.lblThermalTrip.AutoSize = true;
            this.lblThermalTrip.Location = new System.Drawing.Point(71, 35);
            this.lblThermalTrip.Name = "lblThermalTrip";
            this.lblThermalTrip.Size = new System.Drawing.Size(27, 13);
            this.lblThermalTrip.TabIndex = 6;
            this.lblThermalTrip.Text = "Trip:";
            // 
            // cmbThermalTripRange
            // 
            this.cmbThermalTripRange.FormattingEnabled = true;
            this.cmbThermalTripRange.Location = new System.Drawing.Point(115, 31);
            this.cmbThermalTripRange.Name = "cmbThermalTripRange";
            this.cmbThermalTripRange.Size = new System.Drawing.Size(81, 21);
            this.cmbThermalTripRange.TabIndex = 5;
            // 
            // lblThermalTripRange
            // 
            this.lblThermalTripRange.AutoSize = true;
            this.lblThermalTripRange.Location = new System.Drawing.Point(151, 16);
            this.lblThermalTripRange.Name = "lblThermalTripRange";
            this.lblThermalTripRange.Size = new System.Drawing.Size(59, 13);
            this.lblThermalTripRange.TabIndex = 4;
            this.lblThermalTripRange.Text = "Range (t):";
            // 
            // cmbThermalCurveType
            // 
            this.cmbThermalCurveType.FormattingEnabled = true;
            this.cmbThermalCurveType.Location = new System.Drawing.Point(176, 62);
            this.cmbThermalCurveType.Name = "cmbThermalCurveType";
            this.cmbThermalCurveType.Size = new System.Drawing.Size(123, 21);
            this.cmbThermalCurveType.TabIndex = 3;
            // 
            // lblThermalCurveType
            // 
            this.lblThermalCurveType.AutoSize = true;
            this.lblThermalCurveType.Location = new System.Drawing.Point(69, 67);
            this.lblThermalCurveType.Name = "lblThermalCurveType";
            this.lblThermalCurveType.Size = new System.Drawing.Size(98, 13);
            this.lblThermalCurveType.TabIndex = 2;
            this.lblThermalCurveType.Text = "Thermal Curve Type";
            // 
            // chkOLThermal
            // 
            this.chkOLThermal.AutoSize = true;
            this.chkOLThermal.Location = new System.Drawing.Point(6, 9);
            this.chkOLThermal.Name = "chkOLThermal";
            this.chkOLThermal.Size = new System.Drawing.Size(100, 17);
            this.chkOLThermal.TabIndex = 0;
            this.chkOLThermal.Text = "Thermal Model";
            this.chkOLThermal.UseVisualStyleBackColor = true;
            this.chkOLThermal.CheckedChanged += new System.EventHandler(this.chkOLThermal_CheckedChanged);
            // 
            // gbOLGround
            // 
            this.gbOLGround.Controls.Add(this.updownOLGroundDelay);
            this.gbOLGround.Controls.Add(this.updownOLGroundTrip);
            this.gbOLGround.Controls.Add(this.cmbOLGroundDelay);
            this.gbOLGround.Controls.Add(this.label29);
            this.gbOLGround.Controls.Add(this.comboBox8);
            this.gbOLGround.Controls.Add(this.label30);
            this.gbOLGround.Controls.Add(this.cmbOLGroundTrip);
            this.gbOLGround.Controls.Add(this.lblOLGroundTrip);
            this.gbOLGround.Controls.Add(this.cmbOLGroundTripRange);
            this.gbOLGround.Controls.Add(this.lblOLGroundTripRange);
            this.gbOLGround.Controls.Add(this.chkOLGround);
            this.gbOLGround.Location = new System.Drawing.Point(7, 166);
            this.gbOLGround.Name = "gbOLGround";
            this.gbOLGround.Size = new System.Drawing.Size(440, 133);
            this.gbOLGround.TabIndex = 18;
            this.gbOLGround.TabStop = false;
            // 
            // updownOLGroundDelay
            // 
            this.updownOLGroundDelay.DecimalPlaces = 2;
            this.updownOLGroundDelay.Location = new System.Drawing.Point(321, 79);
            this.updownOLGroundDelay.Maximum = new decimal(new int[] {
            1410065407,
            2,
            0,
            0});
            this.updownOLGroundDelay.Minimum = new decimal(new int[] {
            1410065407,
            -1674657159,
            0,
            -2147483648});
            this.updownOLGroundDelay.Name = "updownOLGroundDelay";
            this.updownOLGroundDelay.Size = new System.Drawing.Size(105, 20);
            this.updownOLGroundDelay.TabIndex = 11;
            // 
            // updownOLGroundTrip
            // 
            this.updownOLGroundTrip.DecimalPlaces = 2;
            this.updownOLGroundTrip.Location = new System.Drawing.Point(320, 31);
            this.updownOLGroundTrip.Minimum = new decimal(new int[] {
            1410065407,
            -1674657159,
            0,
            -2147483648});
            this.updownOLGroundTrip.Name = "updownOLGroundTrip";
            this.updownOLGroundTrip.Size = new System.Drawing.Size(97, 20);
            this.updownOLGroundTrip.TabIndex = 10;
            this.updownOLGroundTrip.ValueChanged += new System.EventHandler(this.updownOLGroundTrip_ValueChanged);
            // 
            // cmbOLGroundDelay
            // 
            this.cmbOLGroundDelay.FormattingEnabled = true;
            this.cmbOLGroundDelay.Location = new System.Drawing.Point(321, 78);
            this.cmbOLGroundDelay.Name = "cmbOLGroundDelay";
            this.cmbOLGroundDelay.Size = new System.Drawing.Size(104, 21);
            this.cmbOLGroundDelay.TabIndex = 9;
            this.cmbOLGroundDelay.SelectedIndexChanged += new System.EventHandler(this.cmbOLGroundDelay_SelectedIndexChanged);
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(54, 82);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(55, 13);
            this.label29.TabIndex = 8;
            this.label29.Text = "Time Delay";
            // 
            // comboBox8
            // 
            this.comboBox8.FormattingEnabled = true;
            this.comboBox8.Location = new System.Drawing.Point(101, 78);
            this.comboBox8.Name = "comboBox8";
            this.comboBox8.Size = new System.Drawing.Size(96, 21);
            this.comboBox8.TabIndex = 7;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(135, 63);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(59, 13);
            this.label30.TabIndex = 6;
            this.label30.Text = "Range (td)";
            // 
            // cmbOLGroundTrip
            // 
            this.cmbOLGroundTrip.FormattingEnabled = true;
            this.cmbOLGroundTrip.Location = new System.Drawing.Point(319, 30);
            this.cmbOLGroundTrip.Name = "cmbOLGroundTrip";
            this.cmbOLGroundTrip.Size = new System.Drawing.Size(98, 21);
            this.cmbOLGroundTrip.TabIndex = 5;
            this.cmbOLGroundTrip.SelectedIndexChanged += new System.EventHandler(this.cmbOLGroundTrip_SelectedIndexChanged);
            // 
            // lblOLGroundTrip
            // 
            this.lblOLGroundTrip.AutoSize = true;
            this.lblOLGroundTrip.Location = new System.Drawing.Point(231, 34);
            this.lblOLGroundTrip.Name = "lblOLGroundTrip";
            this.lblOLGroundTrip.Size = new System.Drawing.Size(66, 13);
            this.lblOLGroundTrip.TabIndex = 4;
            this.lblOLGroundTrip.Text = "Trip (I/pickup)";
            // 
            // cmbOLGroundTripRange
            // 
            this.cmbOLGroundTripRange.FormattingEnabled = true;
            this.cmbOLGroundTripRange.Location = new System.Drawing.Point(101, 30);
            this.cmbOLGroundTripRange.Name = "cmbOLGroundTripRange";
            this.cmbOLGroundTripRange.Size = new System.Drawing.Size(96, 21);
            this.cmbOLGroundTripRange.TabIndex = 3;
            // 
            // lblOLGroundTripRange
            // 
            this.lblOLGroundTripRange.AutoSize = true;
            this.lblOLGroundTripRange.Location = new System.Drawing.Point(135, 13);
            this.lblOLGroundTripRange.Name = "lblOLGroundTripRange";
            this.lblOLGroundTripRange.Size = new System.Drawing.Size(60, 13);
            this.lblOLGroundTripRange.TabIndex = 2;
            this.lblOLGroundTripRange.Text = "Range (IP)";
            // 
            // chkOLGround
            // 
            this.chkOLGround.AutoSize = true;
            this.chkOLGround.Location = new System.Drawing.Point(7, 13);
            this.chkOLGround.Name = "chkOLGround";
            this.chkOLGround.Size = new System.Drawing.Size(104, 17);
            this.chkOLGround.TabIndex = 0;
            this.chkOLGround.Text = "Ground Fault OL";
            this.chkOLGround.UseVisualStyleBackColor = true;
            this.chkOLGround.CheckedChanged += new System.EventHandler(this.chkOLGround_CheckedChanged);
            // 
            // gbOLInstns
            // 
            this.gbOLInstns.Controls.Add(this.updownOLInstDelay);
            this.gbOLInstns.Controls.Add(this.updownOLInstnasTrip);
            this.gbOLInstns.Controls.Add(this.cmbOLInstDelay);
            this.gbOLInstns.Controls.Add(this.label25);
            this.gbOLInstns.Controls.Add(this.comboBox4);
            this.gbOLInstns.Controls.Add(this.label26);
            this.gbOLInstns.Controls.Add(this.cmbOLInstnsTrip);
            this.gbOLInstns.Controls.Add(this.lblOLInstnsTrip);
            this.gbOLInstns.Controls.Add(this.cmbOLInstnTripRange);
            this.gbOLInstns.Controls.Add(this.lblOLInstnaTripRange);
            this.gbOLInstns.Controls.Add(this.chkOLInstns);
            this.gbOLInstns.Location = new System.Drawing.Point(6, 299);
            this.gbOLInstns.Name = "gbOLInstns";
            this.gbOLInstns.Size = new System.Drawing.Size(440, 130);
            this.gbOLInstns.TabIndex = 19;
            this.gbOLInstns.TabStop = false;
            // 
            // updownOLInstDelay
            // 
            this.updownOLInstDelay.DecimalPlaces = 2;
            this.updownOLInstDelay.Location = new System.Drawing.Point(340, 87);
            this.updownOLInstDelay.Maximum = new decimal(new int[] {
            1410065407,
            2,
            0,
            0});
            this.updownOLInstDelay.Minimum = new decimal(new int[] {
            1410065407,
            -1674657159,
            0,
            -2147483648});
            this.updownOLInstDelay.Name = "updownOLInstDelay";
            this.updownOLInstDelay.Size = new System.Drawing.Size(94, 20);
            this.updownOLInstDelay.TabIndex = 11;
            // 
            // updownOLInstnasTrip
            // 
            this.updownOLInstnasTrip.DecimalPlaces = 2;
            this.updownOLInstnasTrip.Location = new System.Drawing.Point(339, 34);
            this.updownOLInstnasTrip.Minimum = new decimal(new int[] {
            1410065407,
            -1674657159,
            0,
            -2147483648});
            this.updownOLInstnasTrip.Name = "updownOLInstnasTrip";
            this.updownOLInstnasTrip.Size = new System.Drawing.Size(95, 20);
            this.updownOLInstnasTrip.TabIndex = 10;
            this.updownOLInstnasTrip.ValueChanged += new System.EventHandler(this.updownOLInstnasTrip_ValueChanged);
            // 
            // cmbOLInstDelay
            // 
            this.cmbOLInstDelay.FormattingEnabled = true;
            this.cmbOLInstDelay.Location = new System.Drawing.Point(339, 86);
            this.cmbOLInstDelay.Name = "cmbOLInstDelay";
            this.cmbOLInstDelay.Size = new System.Drawing.Size(95, 21);
            this.cmbOLInstDelay.TabIndex = 9;
            this.cmbOLInstDelay.SelectedIndexChanged += new System.EventHandler(this.cmbOLInstDelay_SelectedIndexChanged);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(54, 88);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(55, 13);
            this.label25.TabIndex = 8;
            this.label25.Text = "Time Delay";
            // 
            // comboBox4
            // 
            this.comboBox4.FormattingEnabled = true;
            this.comboBox4.Location = new System.Drawing.Point(105, 86);
            this.comboBox4.Name = "comboBox4";
            this.comboBox4.Size = new System.Drawing.Size(93, 21);
            this.comboBox4.TabIndex = 7;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(143, 69);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(59, 13);
            this.label26.TabIndex = 6;
            this.label26.Text = "Range (td)";
            // 
            // cmbOLInstnsTrip
            // 
            this.cmbOLInstnsTrip.FormattingEnabled = true;
            this.cmbOLInstnsTrip.Location = new System.Drawing.Point(339, 34);
            this.cmbOLInstnsTrip.Name = "cmbOLInstnsTrip";
            this.cmbOLInstnsTrip.Size = new System.Drawing.Size(94, 21);
            this.cmbOLInstnsTrip.TabIndex = 5;
            this.cmbOLInstnsTrip.SelectedIndexChanged += new System.EventHandler(this.cmbOLInstnsTrip_SelectedIndexChanged);
            // 
            // lblOLInstnsTrip
            // 
            this.lblOLInstnsTrip.AutoSize = true;
            this.lblOLInstnsTrip.Location = new System.Drawing.Point(239, 37);
            this.lblOLInstnsTrip.Name = "lblOLInstnsTrip";
            this.lblOLInstnsTrip.Size = new System.Drawing.Size(66, 13);
            this.lblOLInstnsTrip.TabIndex = 4;
            this.lblOLInstnsTrip.Text = "Trip (I/pickup)";
            // 
            // cmbOLInstnTripRange
            // 
            this.cmbOLInstnTripRange.FormattingEnabled = true;
            this.cmbOLInstnTripRange.Location = new System.Drawing.Point(105, 34);
            this.cmbOLInstnTripRange.Name = "cmbOLInstnTripRange";
            this.cmbOLInstnTripRange.Size = new System.Drawing.Size(93, 21);
            this.cmbOLInstnTripRange.TabIndex = 3;
            // 
            // lblOLInstnaTripRange
            // 
            this.lblOLInstnaTripRange.AutoSize = true;
            this.lblOLInstnaTripRange.Location = new System.Drawing.Point(170, 17);
            this.lblOLInstnaTripRange.Name = "lblOLInstnaTripRange";
            this.lblOLInstnaTripRange.Size = new System.Drawing.Size(33, 13);
            this.lblOLInstnaTripRange.TabIndex = 2;
            this.lblOLInstnaTripRange.Text = "Trip Pi";
            // 
            // chkOLInstns
            // 
            this.chkOLInstns.AutoSize = true;
            this.chkOLInstns.Location = new System.Drawing.Point(7, 17);
            this.chkOLInstns.Name = "chkOLInstns";
            this.chkOLInstns.Size = new System.Drawing.Size(85, 17);
            this.chkOLInstns.TabIndex = 0;
            this.chkOLInstns.Text = "Instantaneous";
            this.chkOLInstns.UseVisualStyleBackColor = true;
            this.chkOLInstns.CheckedChanged += new System.EventHandler(this.chkOLInstns_CheckedChanged);
            // 
            // RelayCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.gbOCRFunction);
            this.Controls.Add(this.gbLVCBEtapData);
            this.Controls.Add(this.gridControlRelay);
            this.Controls.Add(this.gbLVCBPTWData);
            this.Name = "RelayCtrl";
            this.Size = new System.Drawing.Size(966, 806);
            this.gbLVCBEtapData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvRelayEZ)).EndInit();
            this.gbLVCBPTWData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvRelaySettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlRelay)).EndInit();
            this.gbOCRFunction.ResumeLayout(false);
            this.gpInstantan.ResumeLayout(false);
            this.gpInstantan.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.updownInstnDelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.updownInstnsPickUp1)).EndInit();
            this.gpOverCurrent.ResumeLayout(false);
            this.gpOverCurrent.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.updownOCPickUpTimeDial1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.updownOCPickUp1)).EndInit();
            this.gbOverLoad.ResumeLayout(false);
            this.gbThermal.ResumeLayout(false);
            this.gbThermal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.updownThermalTrip)).EndInit();
            this.gbOLGround.ResumeLayout(false);
            this.gbOLGround.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.updownOLGroundDelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.updownOLGroundTrip)).EndInit();
            this.gbOLInstns.ResumeLayout(false);
            this.gbOLInstns.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.updownOLInstDelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.updownOLInstnasTrip)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbLVCBEtapData;
        private System.Windows.Forms.DataGridView dgvRelayEZ;
        private System.Windows.Forms.GroupBox gbLVCBPTWData;
        private System.Windows.Forms.DataGridView dgvRelaySettings;
        private Syncfusion.Windows.Forms.Grid.GridControl gridControlRelay;
        private System.Windows.Forms.GroupBox gbOCRFunction;
        private System.Windows.Forms.GroupBox gpInstantan;
        private System.Windows.Forms.NumericUpDown updownInstnDelay;
        private System.Windows.Forms.NumericUpDown updownInstnsPickUp1;
        private System.Windows.Forms.ComboBox cmbInstnDelay;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.ComboBox cmbInstnDelayRange;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.ComboBox cmbInstnsPickUp1;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.ComboBox cmbInstnPickupRange1;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.CheckBox chkInstantn;
        private System.Windows.Forms.GroupBox gpOverCurrent;
        private System.Windows.Forms.NumericUpDown updownOCPickUpTimeDial1;
        private System.Windows.Forms.NumericUpDown updownOCPickUp1;
        private System.Windows.Forms.ComboBox cmbOCPickUp1;
        private System.Windows.Forms.ComboBox cmbOCPickUpTimeDial1;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.ComboBox cmbOCPkupRange1;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.ComboBox cmbOCCurveType;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.CheckBox chkOverCurrent;
        private System.Windows.Forms.GroupBox gbOverLoad;
        private System.Windows.Forms.GroupBox gbThermal;
        private System.Windows.Forms.NumericUpDown numericUpDown1;
        private System.Windows.Forms.NumericUpDown updownThermalTrip;
        private System.Windows.Forms.ComboBox cmbThermalTrip;
        private System.Windows.Forms.ComboBox comboBox2;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label lblThermalTrip;
        private System.Windows.Forms.ComboBox cmbThermalTripRange;
        private System.Windows.Forms.Label lblThermalTripRange;
        private System.Windows.Forms.ComboBox cmbThermalCurveType;
        private System.Windows.Forms.Label lblThermalCurveType;
        private System.Windows.Forms.CheckBox chkOLThermal;
        private System.Windows.Forms.GroupBox gbOLGround;
        private System.Windows.Forms.NumericUpDown updownOLGroundDelay;
        private System.Windows.Forms.NumericUpDown updownOLGroundTrip;
        private System.Windows.Forms.ComboBox cmbOLGroundDelay;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.ComboBox comboBox8;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.ComboBox cmbOLGroundTrip;
        private System.Windows.Forms.Label lblOLGroundTrip;
        private System.Windows.Forms.ComboBox cmbOLGroundTripRange;
        private System.Windows.Forms.Label lblOLGroundTripRange;
        private System.Windows.Forms.CheckBox chkOLGround;
        private System.Windows.Forms.GroupBox gbOLInstns;
        private System.Windows.Forms.NumericUpDown updownOLInstDelay;
        private System.Windows.Forms.NumericUpDown updownOLInstnasTrip;
        private System.Windows.Forms.ComboBox cmbOLInstDelay;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.ComboBox comboBox4;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.ComboBox cmbOLInstnsTrip;
        private System.Windows.Forms.Label lblOLInstnsTrip;
        private System.Windows.Forms.ComboBox cmbOLInstnTripRange;
        private System.Windows.Forms.Label lblOLInstnaTripRange;
        private System.Windows.Forms.CheckBox chkOLInstns;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}

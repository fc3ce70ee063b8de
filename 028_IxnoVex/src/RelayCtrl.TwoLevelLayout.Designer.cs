namespace IxnoVex
{
    partial class RelayCtrl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RelayCtrl));
            this.grpbRelay = new System.Windows.Forms.GroupBox();
            this.pnlRelay = new System.Windows.Forms.Panel();
            this.gridControlRelay = new Syncfusion.Windows.Forms.Grid.GridControl();
            this.pnlbtts = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.tbxInpFNormal = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.chbInpNormal = new System.Windows.Forms.CheckBox();
            this.btnClear = new System.Windows.Forms.Button();
            this.Panelcmb = new System.Windows.Forms.Panel();
            this.cmbMfr1 = new System.Windows.Forms.ComboBox();
            this.cmbCurveShape = new System.Windows.Forms.ComboBox();
            this.cmbNoise = new System.Windows.Forms.ComboBox();
            this.cmbTransient = new System.Windows.Forms.ComboBox();
            this.cmbCTSat = new System.Windows.Forms.ComboBox();
            this.cmbAccuracy = new System.Windows.Forms.ComboBox();
            this.panelOCInst = new System.Windows.Forms.Panel();
            this.cmbInstnDelay = new System.Windows.Forms.ComboBox();
            this.cmbInstnDelayRange = new System.Windows.Forms.ComboBox();
            this.cmbInstnsPickUp1 = new System.Windows.Forms.ComboBox();
            this.cmbInstnPickupRange1 = new System.Windows.Forms.ComboBox();
            this.gpInstantan = new System.Windows.Forms.GroupBox();
            this.updownInstnDelay = new System.Windows.Forms.NumericUpDown();
            this.updownInstnsPickUp1 = new System.Windows.Forms.NumericUpDown();
            this.label63 = new System.Windows.Forms.Label();
            this.label64 = new System.Windows.Forms.Label();
            this.label65 = new System.Windows.Forms.Label();
            this.label66 = new System.Windows.Forms.Label();
            this.chkInstantn = new System.Windows.Forms.CheckBox();
            this.cmbOCPkupRange2 = new System.Windows.Forms.ComboBox();
            this.gpOverCurrent = new System.Windows.Forms.GroupBox();
            this.updownOCPickUpTimeDial2 = new System.Windows.Forms.NumericUpDown();
            this.updownOCPickUp2 = new System.Windows.Forms.NumericUpDown();
            this.label59 = new System.Windows.Forms.Label();
            this.label60 = new System.Windows.Forms.Label();
            this.label61 = new System.Windows.Forms.Label();
            this.label62 = new System.Windows.Forms.Label();
            this.chkOverCurrent = new System.Windows.Forms.CheckBox();
            this.cmbOCPickUpTimeDial2 = new System.Windows.Forms.ComboBox();
            this.cmbOCPickUp2 = new System.Windows.Forms.ComboBox();
            this.cmbOCCurveType2 = new System.Windows.Forms.ComboBox();
            this.cmbOCPickUpTimeDial1 = new System.Windows.Forms.ComboBox();
            this.cmbOCPickUp1 = new System.Windows.Forms.ComboBox();
            this.gbOLThermal = new System.Windows.Forms.GroupBox();
            this.cmbThermalTrip = new System.Windows.Forms.ComboBox();
            this.cmbThermalTripRange = new System.Windows.Forms.ComboBox();
            this.cmbThermalCurveType = new System.Windows.Forms.ComboBox();
            this.updownThermalTrip = new System.Windows.Forms.NumericUpDown();
            this.label68 = new System.Windows.Forms.Label();
            this.label69 = new System.Windows.Forms.Label();
            this.label70 = new System.Windows.Forms.Label();
            this.label71 = new System.Windows.Forms.Label();
            this.gbOLInstns = new System.Windows.Forms.GroupBox();
            this.cmbOLInstDelay = new System.Windows.Forms.ComboBox();
            this.cmbOLInstnTripRange = new System.Windows.Forms.ComboBox();
            this.cmbOLInstnsTrip = new System.Windows.Forms.ComboBox();
            this.updownOLInstDelay = new System.Windows.Forms.NumericUpDown();
            this.updownOLInstnasTrip = new System.Windows.Forms.NumericUpDown();
            this.label55 = new System.Windows.Forms.Label();
            this.label56 = new System.Windows.Forms.Label();
            this.label57 = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.gbOLGround = new System.Windows.Forms.GroupBox();
            this.cmbOLGroundDelay = new System.Windows.Forms.ComboBox();
            this.cmbOLGroundTripRange = new System.Windows.Forms.ComboBox();
            this.cmbOLGroundTrip = new System.Windows.Forms.ComboBox();
            this.updownOLGroundDelay = new System.Windows.Forms.NumericUpDown();
            this.updownOLGroundTrip = new System.Windows.Forms.NumericUpDown();
            this.label51 = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.label54 = new System.Windows.Forms.Label();
            this.chkOLThermal = new System.Windows.Forms.CheckBox();
            this.cmbCTClass = new System.Windows.Forms.ComboBox();
            this.cmbOCCurveType1 = new System.Windows.Forms.ComboBox();
            this.cmbOCPkupRange1 = new System.Windows.Forms.ComboBox();
            this.label44 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.updownOCPickUpTimeDial1 = new System.Windows.Forms.NumericUpDown();
            this.updownOCPickUp1 = new System.Windows.Forms.NumericUpDown();
            this.label42 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.chkOLInstns = new System.Windows.Forms.CheckBox();
            this.chkOLGround = new System.Windows.Forms.CheckBox();
            this.pnlAdvanceSetting = new System.Windows.Forms.Panel();
            this.btnAdvSetting = new System.Windows.Forms.Button();
            this.cmbVolShape = new System.Windows.Forms.ComboBox();
            this.lblNoise = new System.Windows.Forms.Label();
            this.cmbThermalMem = new System.Windows.Forms.ComboBox();
            this.CMBThermalModel = new System.Windows.Forms.ComboBox();
            this.cmbThrmDetFam = new System.Windows.Forms.ComboBox();
            this.lblFamily = new System.Windows.Forms.Label();
            this.lblcbModel = new System.Windows.Forms.Label();
            this.lblModel = new System.Windows.Forms.Label();
            this.chkThrmMem = new System.Windows.Forms.CheckBox();
            this.lblClass = new System.Windows.Forms.Label();
            this.lblType = new System.Windows.Forms.Label();
            this.lblOCAccuracy = new System.Windows.Forms.Label();
            this.lblCurShape = new System.Windows.Forms.Label();
            this.lblMfr = new System.Windows.Forms.Label();
            this.lblCTClass = new System.Windows.Forms.Label();
            this.label67 = new System.Windows.Forms.Label();
            this.label72 = new System.Windows.Forms.Label();
            this.cmbThermalRange2 = new System.Windows.Forms.ComboBox();
            this.label73 = new System.Windows.Forms.Label();
            this.cmbThermalTrip2 = new System.Windows.Forms.ComboBox();
            this.grpbRelay.SuspendLayout();
            this.pnlRelay.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlRelay)).BeginInit();
            this.pnlbtts.SuspendLayout();
            this.Panelcmb.SuspendLayout();
            this.panelOCInst.SuspendLayout();
            this.gpInstantan.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.updownInstnDelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.updownInstnsPickUp1)).BeginInit();
            this.gpOverCurrent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.updownOCPickUpTimeDial2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.updownOCPickUp2)).BeginInit();
            this.gbOLThermal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.updownThermalTrip)).BeginInit();
            this.gbOLInstns.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.updownOLInstDelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.updownOLInstnasTrip)).BeginInit();
            this.gbOLGround.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.updownOLGroundDelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.updownOLGroundTrip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.updownOCPickUpTimeDial1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.updownOCPickUp1)).BeginInit();
            this.pnlAdvanceSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpbRelay
            // 
            resources.ApplyResources(this.grpbRelay, "grpbRelay");
            this.grpbRelay.Controls.Add(this.pnlRelay);
            this.grpbRelay.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.grpbRelay.Name = "grpbRelay";
            this.grpbRelay.TabStop = false;
            // 
            // pnlRelay
            // 
            resources.ApplyResources(this.pnlRelay, "pnlRelay");
            this.pnlRelay.Controls.Add(this.gridControlRelay);
            this.pnlRelay.Controls.Add(this.pnlbtts);
            this.pnlRelay.Name = "pnlRelay";
            // 
            // gridControlRelay
            // 
            this.gridControlRelay.BackColor = System.Drawing.SystemColors.Window;
            this.gridControlRelay.BehaviorFlags = ((Syncfusion.Windows.Forms.Grid.BehaviorFlags)((((((Syncfusion.Windows.Forms.Grid.BehaviorFlags.PerformClickOnCell | Syncfusion.Windows.Forms.Grid.BehaviorFlags.NoBeepOnMouseClick) 
            | Syncfusion.Windows.Forms.Grid.BehaviorFlags.AllowSetCurrentCellWhenNotFocused) 
            | Syncfusion.Windows.Forms.Grid.BehaviorFlags.CommitCurrentCellImmediatelyOnSelectionChanging) 
            | Syncfusion.Windows.Forms.Grid.BehaviorFlags.CommitCurrentCellImmediatelyOnModifications) 
            | Syncfusion.Windows.Forms.Grid.BehaviorFlags.PreventLock)));
            resources.ApplyResources(this.gridControlRelay, "gridControlRelay");
            this.gridControlRelay.EnableDragDrop = false;
            this.gridControlRelay.GridVisualStyles = Syncfusion.Windows.Forms.GridVisualStyles.Office2007Blue;
            this.gridControlRelay.LeftColSize = 0;
            this.gridControlRelay.Name = "gridControlRelay";
            this.gridControlRelay.Properties.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
            this.gridControlRelay.RightColSize = 0;
            this.gridControlRelay.ShowBottomLine = false;
            this.gridControlRelay.ShowCurrentCellBorderBehavior = Syncfusion.Windows.Forms.Grid.GridShowCurrentCellBorder.GrayWhenLostFocus;
            this.gridControlRelay.CellValueChanged += new Syncfusion.Windows.Forms.Grid.GridCellValueChangedEventHandler(this.gridControlRelay_CellValueChanged);
            this.gridControlRelay.CurrentCellCloseDropDown += new System.ComponentModel.CancelEventHandler(this.gridControlRelay_CurrentCellCloseDropDown);
            this.gridControlRelay.QueryCellInfo += new Syncfusion.Windows.Forms.Grid.GridQueryCellInfoEventHandler(this.gridControlRelay_QueryCellInfo);
            this.gridControlRelay.SizeChanged += new System.EventHandler(this.gridControlRelay_SizeChanged);
            // 
            // pnlbtts
            // 
            resources.ApplyResources(this.pnlbtts, "pnlbtts");
            this.pnlbtts.Controls.Add(this.btnCancel);
            this.pnlbtts.Controls.Add(this.tbxInpFNormal);
            this.pnlbtts.Controls.Add(this.btnOK);
            this.pnlbtts.Controls.Add(this.chbInpNormal);
            this.pnlbtts.Controls.Add(this.btnClear);
            this.pnlbtts.Name = "pnlbtts";
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // tbxInpFNormal
            // 
            resources.ApplyResources(this.tbxInpFNormal, "tbxInpFNormal");
            this.tbxInpFNormal.Name = "tbxInpFNormal";
            this.tbxInpFNormal.TabStop = false;
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // chbInpNormal
            // 
            resources.ApplyResources(this.chbInpNormal, "chbInpNormal");
            this.chbInpNormal.Name = "chbInpNormal";
            this.chbInpNormal.TabStop = false;
            this.chbInpNormal.UseVisualStyleBackColor = true;
            // 
            // btnClear
            // 
            resources.ApplyResources(this.btnClear, "btnClear");
            this.btnClear.Name = "btnClear";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // Panelcmb
            // 
            resources.ApplyResources(this.Panelcmb, "Panelcmb");
            this.Panelcmb.Controls.Add(this.cmbMfr1);
            this.Panelcmb.Controls.Add(this.cmbCurveShape);
            this.Panelcmb.Controls.Add(this.cmbNoise);
            this.Panelcmb.Controls.Add(this.cmbTransient);
            this.Panelcmb.Controls.Add(this.cmbCTSat);
            this.Panelcmb.Controls.Add(this.cmbAccuracy);
            this.Panelcmb.Name = "Panelcmb";
            // 
            // cmbMfr1
            // 
            this.cmbMfr1.FormattingEnabled = true;
            resources.ApplyResources(this.cmbMfr1, "cmbMfr1");
            this.cmbMfr1.Name = "cmbMfr1";
            this.cmbMfr1.SelectedIndexChanged += new System.EventHandler(this.cmbMfr1_SelectedIndexChanged);
            // 
            // cmbCurveShape
            // 
            this.cmbCurveShape.FormattingEnabled = true;
            resources.ApplyResources(this.cmbCurveShape, "cmbCurveShape");
            this.cmbCurveShape.Name = "cmbCurveShape";
            this.cmbCurveShape.SelectedIndexChanged += new System.EventHandler(this.cmbCureShape_SelectedIndexChanged);
            // 
            // cmbNoise
            // 
            this.cmbNoise.FormattingEnabled = true;
            resources.ApplyResources(this.cmbNoise, "cmbNoise");
            this.cmbNoise.Name = "cmbNoise";
            this.cmbNoise.SelectedIndexChanged += new System.EventHandler(this.cmbNoise_SelectedIndexChanged);
            // 
            // cmbTransient
            // 
            this.cmbTransient.FormattingEnabled = true;
            resources.ApplyResources(this.cmbTransient, "cmbTransient");
            this.cmbTransient.Name = "cmbTransient";
            this.cmbTransient.SelectedIndexChanged += new System.EventHandler(this.cmbTransient_SelectedIndexChanged);
            // 
            // cmbCTSat
            // 
            this.cmbCTSat.FormattingEnabled = true;
            resources.ApplyResources(this.cmbCTSat, "cmbCTSat");
            this.cmbCTSat.Name = "cmbCTSat";
            this.cmbCTSat.SelectedIndexChanged += new System.EventHandler(this.cmbCTSat_SelectedIndexChanged);
            // 
            // cmbAccuracy
            // 
            this.cmbAccuracy.FormattingEnabled = true;
            resources.ApplyResources(this.cmbAccuracy, "cmbAccuracy");
            this.cmbAccuracy.Name = "cmbAccuracy";
            this.cmbAccuracy.SelectedIndexChanged += new System.EventHandler(this.cmbAccuracy_SelectedIndexChanged);
            // 
            // panelOCInst
            // 
            resources.ApplyResources(this.panelOCInst, "panelOCInst");
            this.panelOCInst.BackColor = System.Drawing.Color.Transparent;
            this.panelOCInst.Controls.Add(this.cmbInstnDelay);
            this.panelOCInst.Controls.Add(this.cmbInstnDelayRange);
            this.panelOCInst.Controls.Add(this.cmbInstnsPickUp1);
            this.panelOCInst.Controls.Add(this.cmbInstnPickupRange1);
            this.panelOCInst.Controls.Add(this.gpInstantan);
            this.panelOCInst.Controls.Add(this.cmbOCPkupRange2);
            this.panelOCInst.Controls.Add(this.gpOverCurrent);
            this.panelOCInst.Controls.Add(this.cmbOCPickUpTimeDial2);
            this.panelOCInst.Controls.Add(this.cmbOCPickUp2);
            this.panelOCInst.Controls.Add(this.cmbOCCurveType2);
            this.panelOCInst.Controls.Add(this.cmbOCPickUpTimeDial1);
            this.panelOCInst.Controls.Add(this.cmbOCPickUp1);
            this.panelOCInst.Name = "panelOCInst";
            // 
            // cmbInstnDelay
            // 
            this.cmbInstnDelay.FormattingEnabled = true;
            resources.ApplyResources(this.cmbInstnDelay, "cmbInstnDelay");
            this.cmbInstnDelay.Name = "cmbInstnDelay";
            // 
            // cmbInstnDelayRange
            // 
            this.cmbInstnDelayRange.FormattingEnabled = true;
            resources.ApplyResources(this.cmbInstnDelayRange, "cmbInstnDelayRange");
            this.cmbInstnDelayRange.Name = "cmbInstnDelayRange";
            this.cmbInstnDelayRange.SelectedIndexChanged += new System.EventHandler(this.cmbInstnDelayRange_SelectedIndexChanged);
            // 
            // cmbInstnsPickUp1
            // 
            this.cmbInstnsPickUp1.FormattingEnabled = true;
            resources.ApplyResources(this.cmbInstnsPickUp1, "cmbInstnsPickUp1");
            this.cmbInstnsPickUp1.Name = "cmbInstnsPickUp1";
            // 
            // cmbInstnPickupRange1
            // 
            this.cmbInstnPickupRange1.FormattingEnabled = true;
            resources.ApplyResources(this.cmbInstnPickupRange1, "cmbInstnPickupRange1");
            this.cmbInstnPickupRange1.Name = "cmbInstnPickupRange1";
            this.cmbInstnPickupRange1.SelectedIndexChanged += new System.EventHandler(this.cmbInstnPickupRange1_SelectedIndexChanged);
            // 
            // gpInstantan
            // 
            resources.ApplyResources(this.gpInstantan, "gpInstantan");
            this.gpInstantan.Controls.Add(this.updownInstnDelay);
            this.gpInstantan.Controls.Add(this.updownInstnsPickUp1);
            this.gpInstantan.Controls.Add(this.label63);
            this.gpInstantan.Controls.Add(this.label64);
            this.gpInstantan.Controls.Add(this.label65);
            this.gpInstantan.Controls.Add(this.label66);
            this.gpInstantan.Controls.Add(this.chkInstantn);
            this.gpInstantan.Name = "gpInstantan";
            this.gpInstantan.TabStop = false;
            // 
            // updownInstnDelay
            // 
            this.updownInstnDelay.DecimalPlaces = 2;
            resources.ApplyResources(this.updownInstnDelay, "updownInstnDelay");
            this.updownInstnDelay.Name = "updownInstnDelay";
            // 
            // updownInstnsPickUp1
            // 
            this.updownInstnsPickUp1.DecimalPlaces = 2;
            resources.ApplyResources(this.updownInstnsPickUp1, "updownInstnsPickUp1");
            this.updownInstnsPickUp1.Name = "updownInstnsPickUp1";
            // 
            // label63
            // 
            resources.ApplyResources(this.label63, "label63");
            this.label63.Name = "label63";
            // 
            // label64
            // 
            resources.ApplyResources(this.label64, "label64");
            this.label64.Name = "label64";
            // 
            // label65
            // 
            resources.ApplyResources(this.label65, "label65");
            this.label65.Name = "label65";
            // 
            // label66
            // 
            resources.ApplyResources(this.label66, "label66");
            this.label66.Name = "label66";
            // 
            // chkInstantn
            // 
            resources.ApplyResources(this.chkInstantn, "chkInstantn");
            this.chkInstantn.Name = "chkInstantn";
            this.chkInstantn.UseVisualStyleBackColor = true;
            this.chkInstantn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chkInstantn_MouseDown);
            this.chkInstantn.CheckedChanged += new System.EventHandler(this.chkInstantn_CheckedChanged);
            // 
            // cmbOCPkupRange2
            // 
            this.cmbOCPkupRange2.FormattingEnabled = true;
            resources.ApplyResources(this.cmbOCPkupRange2, "cmbOCPkupRange2");
            this.cmbOCPkupRange2.Name = "cmbOCPkupRange2";
            // 
            // gpOverCurrent
            // 
            resources.ApplyResources(this.gpOverCurrent, "gpOverCurrent");
            this.gpOverCurrent.Controls.Add(this.updownOCPickUpTimeDial2);
            this.gpOverCurrent.Controls.Add(this.updownOCPickUp2);
            this.gpOverCurrent.Controls.Add(this.label59);
            this.gpOverCurrent.Controls.Add(this.label60);
            this.gpOverCurrent.Controls.Add(this.label61);
            this.gpOverCurrent.Controls.Add(this.label62);
            this.gpOverCurrent.Controls.Add(this.chkOverCurrent);
            this.gpOverCurrent.Name = "gpOverCurrent";
            this.gpOverCurrent.TabStop = false;
            // 
            // updownOCPickUpTimeDial2
            // 
            this.updownOCPickUpTimeDial2.DecimalPlaces = 2;
            resources.ApplyResources(this.updownOCPickUpTimeDial2, "updownOCPickUpTimeDial2");
            this.updownOCPickUpTimeDial2.Name = "updownOCPickUpTimeDial2";
            // 
            // updownOCPickUp2
            // 
            this.updownOCPickUp2.DecimalPlaces = 2;
            resources.ApplyResources(this.updownOCPickUp2, "updownOCPickUp2");
            this.updownOCPickUp2.Name = "updownOCPickUp2";
            // 
            // label59
            // 
            resources.ApplyResources(this.label59, "label59");
            this.label59.Name = "label59";
            // 
            // label60
            // 
            resources.ApplyResources(this.label60, "label60");
            this.label60.Name = "label60";
            // 
            // label61
            // 
            resources.ApplyResources(this.label61, "label61");
            this.label61.Name = "label61";
            // 
            // label62
            // 
            resources.ApplyResources(this.label62, "label62");
            this.label62.Name = "label62";
            // 
            // chkOverCurrent
            // 
            resources.ApplyResources(this.chkOverCurrent, "chkOverCurrent");
            this.chkOverCurrent.Name = "chkOverCurrent";
            this.chkOverCurrent.UseVisualStyleBackColor = true;
            this.chkOverCurrent.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chkOverCurrent_MouseDown);
            this.chkOverCurrent.CheckedChanged += new System.EventHandler(this.chkOverCurrent_CheckedChanged);
            // 
            // cmbOCPickUpTimeDial2
            // 
            this.cmbOCPickUpTimeDial2.FormattingEnabled = true;
            resources.ApplyResources(this.cmbOCPickUpTimeDial2, "cmbOCPickUpTimeDial2");
            this.cmbOCPickUpTimeDial2.Name = "cmbOCPickUpTimeDial2";
            // 
            // cmbOCPickUp2
            // 
            this.cmbOCPickUp2.FormattingEnabled = true;
            resources.ApplyResources(this.cmbOCPickUp2, "cmbOCPickUp2");
            this.cmbOCPickUp2.Name = "cmbOCPickUp2";
            // 
            // cmbOCCurveType2
            // 
            this.cmbOCCurveType2.FormattingEnabled = true;
            resources.ApplyResources(this.cmbOCCurveType2, "cmbOCCurveType2");
            this.cmbOCCurveType2.Name = "cmbOCCurveType2";
            // 
            // cmbOCPickUpTimeDial1
            // 
            this.cmbOCPickUpTimeDial1.FormattingEnabled = true;
            resources.ApplyResources(this.cmbOCPickUpTimeDial1, "cmbOCPickUpTimeDial1");
            this.cmbOCPickUpTimeDial1.Name = "cmbOCPickUpTimeDial1";
            // 
            // cmbOCPickUp1
            // 
            this.cmbOCPickUp1.FormattingEnabled = true;
            resources.ApplyResources(this.cmbOCPickUp1, "cmbOCPickUp1");
            this.cmbOCPickUp1.Name = "cmbOCPickUp1";
            // 
            // gbOLThermal
            // 
            this.gbOLThermal.Controls.Add(this.cmbThermalTrip2);
            this.gbOLThermal.Controls.Add(this.label73);
            this.gbOLThermal.Controls.Add(this.cmbThermalRange2);
            this.gbOLThermal.Controls.Add(this.label72);
            this.gbOLThermal.Controls.Add(this.cmbThermalTrip);
            this.gbOLThermal.Controls.Add(this.cmbThermalTripRange);
            this.gbOLThermal.Controls.Add(this.cmbThermalCurveType);
            this.gbOLThermal.Controls.Add(this.updownThermalTrip);
            this.gbOLThermal.Controls.Add(this.label68);
            this.gbOLThermal.Controls.Add(this.label69);
            this.gbOLThermal.Controls.Add(this.label70);
            this.gbOLThermal.Controls.Add(this.label71);
            resources.ApplyResources(this.gbOLThermal, "gbOLThermal");
            this.gbOLThermal.Name = "gbOLThermal";
            this.gbOLThermal.TabStop = false;
            this.gbOLThermal.Paint += new System.Windows.Forms.PaintEventHandler(this.panelOLSetting_Paint);
            // 
            // cmbThermalTrip
            // 
            this.cmbThermalTrip.FormattingEnabled = true;
            resources.ApplyResources(this.cmbThermalTrip, "cmbThermalTrip");
            this.cmbThermalTrip.Name = "cmbThermalTrip";
            // 
            // cmbThermalTripRange
            // 
            this.cmbThermalTripRange.FormattingEnabled = true;
            resources.ApplyResources(this.cmbThermalTripRange, "cmbThermalTripRange");
            this.cmbThermalTripRange.Name = "cmbThermalTripRange";
            this.cmbThermalTripRange.SelectedIndexChanged += new System.EventHandler(this.cmbOLThermalTime_SelectedIndexChanged);
            // 
            // cmbThermalCurveType
            // 
            this.cmbThermalCurveType.FormattingEnabled = true;
            resources.ApplyResources(this.cmbThermalCurveType, "cmbThermalCurveType");
            this.cmbThermalCurveType.Name = "cmbThermalCurveType";
            this.cmbThermalCurveType.SelectedIndexChanged += new System.EventHandler(this.cmbOLThermalCurveType_SelectedIndexChanged);
            // 
            // updownThermalTrip
            // 
            this.updownThermalTrip.DecimalPlaces = 2;
            resources.ApplyResources(this.updownThermalTrip, "updownThermalTrip");
            this.updownThermalTrip.Name = "updownThermalTrip";
            // 
            // label68
            // 
            resources.ApplyResources(this.label68, "label68");
            this.label68.Name = "label68";
            // 
            // label69
            // 
            resources.ApplyResources(this.label69, "label69");
            this.label69.Name = "label69";
            // 
            // label70
            // 
            resources.ApplyResources(this.label70, "label70");
            this.label70.Name = "label70";
            // 
            // label71
            // 
            resources.ApplyResources(this.label71, "label71");
            this.label71.Name = "label71";
            // 
            // gbOLInstns
            // 
            this.gbOLInstns.Controls.Add(this.cmbOLInstDelay);
            this.gbOLInstns.Controls.Add(this.cmbOLInstnTripRange);
            this.gbOLInstns.Controls.Add(this.cmbOLInstnsTrip);
            this.gbOLInstns.Controls.Add(this.updownOLInstDelay);
            this.gbOLInstns.Controls.Add(this.updownOLInstnasTrip);
            this.gbOLInstns.Controls.Add(this.label55);
            this.gbOLInstns.Controls.Add(this.label56);
            this.gbOLInstns.Controls.Add(this.label57);
            this.gbOLInstns.Controls.Add(this.label58);
            resources.ApplyResources(this.gbOLInstns, "gbOLInstns");
            this.gbOLInstns.Name = "gbOLInstns";
            this.gbOLInstns.TabStop = false;
            // 
            // cmbOLInstDelay
            // 
            this.cmbOLInstDelay.FormattingEnabled = true;
            resources.ApplyResources(this.cmbOLInstDelay, "cmbOLInstDelay");
            this.cmbOLInstDelay.Name = "cmbOLInstDelay";
            // 
            // cmbOLInstnTripRange
            // 
            this.cmbOLInstnTripRange.FormattingEnabled = true;
            resources.ApplyResources(this.cmbOLInstnTripRange, "cmbOLInstnTripRange");
            this.cmbOLInstnTripRange.Name = "cmbOLInstnTripRange";
            this.cmbOLInstnTripRange.SelectedIndexChanged += new System.EventHandler(this.cmbOLInstnsPickuRange_SelectedIndexChanged);
            // 
            // cmbOLInstnsTrip
            // 
            this.cmbOLInstnsTrip.FormattingEnabled = true;
            resources.ApplyResources(this.cmbOLInstnsTrip, "cmbOLInstnsTrip");
            this.cmbOLInstnsTrip.Name = "cmbOLInstnsTrip";
            // 
            // updownOLInstDelay
            // 
            this.updownOLInstDelay.DecimalPlaces = 2;
            resources.ApplyResources(this.updownOLInstDelay, "updownOLInstDelay");
            this.updownOLInstDelay.Name = "updownOLInstDelay";
            // 
            // updownOLInstnasTrip
            // 
            this.updownOLInstnasTrip.DecimalPlaces = 2;
            resources.ApplyResources(this.updownOLInstnasTrip, "updownOLInstnasTrip");
            this.updownOLInstnasTrip.Name = "updownOLInstnasTrip";
            // 
            // label55
            // 
            resources.ApplyResources(this.label55, "label55");
            this.label55.Name = "label55";
            // 
            // label56
            // 
            resources.ApplyResources(this.label56, "label56");
            this.label56.Name = "label56";
            // 
            // label57
            // 
            resources.ApplyResources(this.label57, "label57");
            this.label57.Name = "label57";
            // 
            // label58
            // 
            resources.ApplyResources(this.label58, "label58");
            this.label58.Name = "label58";
            // 
            // gbOLGround
            // 
            this.gbOLGround.Controls.Add(this.cmbOLGroundDelay);
            this.gbOLGround.Controls.Add(this.cmbOLGroundTripRange);
            this.gbOLGround.Controls.Add(this.cmbOLGroundTrip);
            this.gbOLGround.Controls.Add(this.updownOLGroundDelay);
            this.gbOLGround.Controls.Add(this.updownOLGroundTrip);
            this.gbOLGround.Controls.Add(this.label51);
            this.gbOLGround.Controls.Add(this.label52);
            this.gbOLGround.Controls.Add(this.label53);
            this.gbOLGround.Controls.Add(this.label54);
            resources.ApplyResources(this.gbOLGround, "gbOLGround");
            this.gbOLGround.Name = "gbOLGround";
            this.gbOLGround.TabStop = false;
            // 
            // cmbOLGroundDelay
            // 
            this.cmbOLGroundDelay.FormattingEnabled = true;
            resources.ApplyResources(this.cmbOLGroundDelay, "cmbOLGroundDelay");
            this.cmbOLGroundDelay.Name = "cmbOLGroundDelay";
            // 
            // cmbOLGroundTripRange
            // 
            this.cmbOLGroundTripRange.FormattingEnabled = true;
            resources.ApplyResources(this.cmbOLGroundTripRange, "cmbOLGroundTripRange");
            this.cmbOLGroundTripRange.Name = "cmbOLGroundTripRange";
            this.cmbOLGroundTripRange.SelectedIndexChanged += new System.EventHandler(this.cmbOLGroundPickuRange_SelectedIndexChanged);
            // 
            // cmbOLGroundTrip
            // 
            this.cmbOLGroundTrip.FormattingEnabled = true;
            resources.ApplyResources(this.cmbOLGroundTrip, "cmbOLGroundTrip");
            this.cmbOLGroundTrip.Name = "cmbOLGroundTrip";
            // 
            // updownOLGroundDelay
            // 
            this.updownOLGroundDelay.DecimalPlaces = 2;
            resources.ApplyResources(this.updownOLGroundDelay, "updownOLGroundDelay");
            this.updownOLGroundDelay.Name = "updownOLGroundDelay";
            // 
            // updownOLGroundTrip
            // 
            this.updownOLGroundTrip.DecimalPlaces = 2;
            resources.ApplyResources(this.updownOLGroundTrip, "updownOLGroundTrip");
            this.updownOLGroundTrip.Name = "updownOLGroundTrip";
            // 
            // label51
            // 
            resources.ApplyResources(this.label51, "label51");
            this.label51.Name = "label51";
            // 
            // label52
            // 
            resources.ApplyResources(this.label52, "label52");
            this.label52.Name = "label52";
            // 
            // label53
            // 
            resources.ApplyResources(this.label53, "label53");
            this.label53.Name = "label53";
            // 
            // label54
            // 
            resources.ApplyResources(this.label54, "label54");
            this.label54.Name = "label54";
            // 
            // chkOLThermal
            // 
            resources.ApplyResources(this.chkOLThermal, "chkOLThermal");
            this.chkOLThermal.Name = "chkOLThermal";
            this.chkOLThermal.UseVisualStyleBackColor = true;
            this.chkOLThermal.CheckedChanged += new System.EventHandler(this.chkOverload_CheckedChanged);
            // 
            // cmbCTClass
            // 
            this.cmbCTClass.FormattingEnabled = true;
            resources.ApplyResources(this.cmbCTClass, "cmbCTClass");
            this.cmbCTClass.Name = "cmbCTClass";
            this.cmbCTClass.SelectedIndexChanged += new System.EventHandler(this.cmbCTClass_SelectedIndexChanged);
            // 
            // cmbOCCurveType1
            // 
            this.cmbOCCurveType1.FormattingEnabled = true;
            resources.ApplyResources(this.cmbOCCurveType1, "cmbOCCurveType1");
            this.cmbOCCurveType1.Name = "cmbOCCurveType1";
            this.cmbOCCurveType1.SelectedIndexChanged += new System.EventHandler(this.cmbPhaseCurveType_SelectedIndexChanged);
            // 
            // cmbOCPkupRange1
            // 
            this.cmbOCPkupRange1.FormattingEnabled = true;
            resources.ApplyResources(this.cmbOCPkupRange1, "cmbOCPkupRange1");
            this.cmbOCPkupRange1.Name = "cmbOCPkupRange1";
            this.cmbOCPkupRange1.SelectedIndexChanged += new System.EventHandler(this.cmbInputFunction_SelectedIndexChanged);
            // 
            // label44
            // 
            resources.ApplyResources(this.label44, "label44");
            this.label44.BackColor = System.Drawing.Color.Transparent;
            this.label44.Name = "label44";
            // 
            // label45
            // 
            resources.ApplyResources(this.label45, "label45");
            this.label45.BackColor = System.Drawing.Color.Transparent;
            this.label45.Name = "label45";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.Name = "label13";
            // 
            // label46
            // 
            resources.ApplyResources(this.label46, "label46");
            this.label46.BackColor = System.Drawing.Color.Transparent;
            this.label46.Name = "label46";
            // 
            // updownOCPickUpTimeDial1
            // 
            this.updownOCPickUpTimeDial1.DecimalPlaces = 2;
            resources.ApplyResources(this.updownOCPickUpTimeDial1, "updownOCPickUpTimeDial1");
            this.updownOCPickUpTimeDial1.Name = "updownOCPickUpTimeDial1";
            // 
            // updownOCPickUp1
            // 
            this.updownOCPickUp1.DecimalPlaces = 2;
            resources.ApplyResources(this.updownOCPickUp1, "updownOCPickUp1");
            this.updownOCPickUp1.Name = "updownOCPickUp1";
            // 
            // label42
            // 
            resources.ApplyResources(this.label42, "label42");
            this.label42.BackColor = System.Drawing.Color.Transparent;
            this.label42.Name = "label42";
            // 
            // label43
            // 
            resources.ApplyResources(this.label43, "label43");
            this.label43.BackColor = System.Drawing.Color.Transparent;
            this.label43.Name = "label43";
            // 
            // chkOLInstns
            // 
            resources.ApplyResources(this.chkOLInstns, "chkOLInstns");
            this.chkOLInstns.Name = "chkOLInstns";
            this.chkOLInstns.UseVisualStyleBackColor = true;
            this.chkOLInstns.CheckedChanged += new System.EventHandler(this.chkOLInstns_CheckedChanged);
            // 
            // chkOLGround
            // 
            resources.ApplyResources(this.chkOLGround, "chkOLGround");
            this.chkOLGround.Name = "chkOLGround";
            this.chkOLGround.UseVisualStyleBackColor = true;
            this.chkOLGround.CheckedChanged += new System.EventHandler(this.chkOLGround_CheckedChanged);
            // 
            // pnlAdvanceSetting
            // 
            this.pnlAdvanceSetting.Controls.Add(this.btnAdvSetting);
            this.pnlAdvanceSetting.Controls.Add(this.cmbVolShape);
            this.pnlAdvanceSetting.Controls.Add(this.lblNoise);
            this.pnlAdvanceSetting.Controls.Add(this.cmbThermalMem);
            this.pnlAdvanceSetting.Controls.Add(this.CMBThermalModel);
            this.pnlAdvanceSetting.Controls.Add(this.cmbThrmDetFam);
            this.pnlAdvanceSetting.Controls.Add(this.lblFamily);
            this.pnlAdvanceSetting.Controls.Add(this.lblcbModel);
            this.pnlAdvanceSetting.Controls.Add(this.lblModel);
            this.pnlAdvanceSetting.Controls.Add(this.chkThrmMem);
            this.pnlAdvanceSetting.Controls.Add(this.lblClass);
            this.pnlAdvanceSetting.Controls.Add(this.lblType);
            this.pnlAdvanceSetting.Controls.Add(this.lblOCAccuracy);
            this.pnlAdvanceSetting.Controls.Add(this.lblCurShape);
            this.pnlAdvanceSetting.Controls.Add(this.lblMfr);
            this.pnlAdvanceSetting.Controls.Add(this.lblCTClass);
            this.pnlAdvanceSetting.Controls.Add(this.cmbCTClass);
            this.pnlAdvanceSetting.Controls.Add(this.chkOLGround);
            this.pnlAdvanceSetting.Controls.Add(this.chkOLInstns);
            this.pnlAdvanceSetting.Controls.Add(this.label43);
            this.pnlAdvanceSetting.Controls.Add(this.label42);
            this.pnlAdvanceSetting.Controls.Add(this.gbOLGround);
            this.pnlAdvanceSetting.Controls.Add(this.Panelcmb);
            this.pnlAdvanceSetting.Controls.Add(this.label46);
            this.pnlAdvanceSetting.Controls.Add(this.gbOLInstns);
            this.pnlAdvanceSetting.Controls.Add(this.label13);
            this.pnlAdvanceSetting.Controls.Add(this.label45);
            this.pnlAdvanceSetting.Controls.Add(this.label44);
            this.pnlAdvanceSetting.Controls.Add(this.gbOLThermal);
            this.pnlAdvanceSetting.Controls.Add(this.cmbOCCurveType1);
            this.pnlAdvanceSetting.Controls.Add(this.chkOLThermal);
            this.pnlAdvanceSetting.Controls.Add(this.cmbOCPkupRange1);
            this.pnlAdvanceSetting.Controls.Add(this.panelOCInst);
            resources.ApplyResources(this.pnlAdvanceSetting, "pnlAdvanceSetting");
            this.pnlAdvanceSetting.Name = "pnlAdvanceSetting";
            // 
            // btnAdvSetting
            // 
            resources.ApplyResources(this.btnAdvSetting, "btnAdvSetting");
            this.btnAdvSetting.Name = "btnAdvSetting";
            this.btnAdvSetting.UseVisualStyleBackColor = true;
            this.btnAdvSetting.Click += new System.EventHandler(this.btnAdvSetting_Click);
            // 
            // cmbVolShape
            // 
            this.cmbVolShape.FormattingEnabled = true;
            resources.ApplyResources(this.cmbVolShape, "cmbVolShape");
            this.cmbVolShape.Name = "cmbVolShape";
            this.cmbVolShape.SelectedIndexChanged += new System.EventHandler(this.cmbVolShape_SelectedIndexChanged);
            // 
            // lblNoise
            // 
            resources.ApplyResources(this.lblNoise, "lblNoise");
            this.lblNoise.BackColor = System.Drawing.Color.Transparent;
            this.lblNoise.Name = "lblNoise";
            // 
            // cmbThermalMem
            // 
            this.cmbThermalMem.FormattingEnabled = true;
            resources.ApplyResources(this.cmbThermalMem, "cmbThermalMem");
            this.cmbThermalMem.Name = "cmbThermalMem";
            this.cmbThermalMem.SelectedIndexChanged += new System.EventHandler(this.cmbCTSat_SelectedIndexChanged);
            // 
            // CMBThermalModel
            // 
            this.CMBThermalModel.FormattingEnabled = true;
            resources.ApplyResources(this.CMBThermalModel, "CMBThermalModel");
            this.CMBThermalModel.Name = "CMBThermalModel";
            this.CMBThermalModel.SelectedIndexChanged += new System.EventHandler(this.CMBThermalModel_SelectedIndexChanged);
            // 
            // cmbThrmDetFam
            // 
            this.cmbThrmDetFam.FormattingEnabled = true;
            resources.ApplyResources(this.cmbThrmDetFam, "cmbThrmDetFam");
            this.cmbThrmDetFam.Name = "cmbThrmDetFam";
            this.cmbThrmDetFam.SelectedIndexChanged += new System.EventHandler(this.cmbThrmDetFam_SelectedIndexChanged);
            // 
            // lblFamily
            // 
            resources.ApplyResources(this.lblFamily, "lblFamily");
            this.lblFamily.BackColor = System.Drawing.Color.Transparent;
            this.lblFamily.Name = "lblFamily";
            // 
            // lblcbModel
            // 
            resources.ApplyResources(this.lblcbModel, "lblcbModel");
            this.lblcbModel.BackColor = System.Drawing.Color.Transparent;
            this.lblcbModel.Name = "lblcbModel";
            // 
            // lblModel
            // 
            resources.ApplyResources(this.lblModel, "lblModel");
            this.lblModel.BackColor = System.Drawing.Color.Transparent;
            this.lblModel.Name = "lblModel";
            // 
            // chkThrmMem
            // 
            resources.ApplyResources(this.chkThrmMem, "chkThrmMem");
            this.chkThrmMem.Name = "chkThrmMem";
            this.chkThrmMem.UseVisualStyleBackColor = true;
            this.chkThrmMem.CheckedChanged += new System.EventHandler(this.chkThrmMem_CheckedChanged);
            // 
            // lblClass
            // 
            resources.ApplyResources(this.lblClass, "lblClass");
            this.lblClass.BackColor = System.Drawing.Color.Transparent;
            this.lblClass.Name = "lblClass";
            // 
            // lblType
            // 
            resources.ApplyResources(this.lblType, "lblType");
            this.lblType.BackColor = System.Drawing.Color.Transparent;
            this.lblType.Name = "lblType";
            // 
            // lblOCAccuracy
            // 
            this.lblOCAccuracy.AccessibleRole = System.Windows.Forms.AccessibleRole.ReadOnly;
            resources.ApplyResources(this.lblOCAccuracy, "lblOCAccuracy");
            this.lblOCAccuracy.BackColor = System.Drawing.Color.Transparent;
            this.lblOCAccuracy.Name = "lblOCAccuracy";
            // 
            // lblCurShape
            // 
            resources.ApplyResources(this.lblCurShape, "lblCurShape");
            this.lblCurShape.BackColor = System.Drawing.Color.Transparent;
            this.lblCurShape.Name = "lblCurShape";
            // 
            // lblMfr
            // 
            this.lblMfr.AccessibleRole = System.Windows.Forms.AccessibleRole.ReadOnly;
            resources.ApplyResources(this.lblMfr, "lblMfr");
            this.lblMfr.BackColor = System.Drawing.Color.Transparent;
            this.lblMfr.Name = "lblMfr";
            // 
            // lblCTClass
            // 
            resources.ApplyResources(this.lblCTClass, "lblCTClass");
            this.lblCTClass.BackColor = System.Drawing.Color.Transparent;
            this.lblCTClass.Name = "lblCTClass";
            // 
            // label67
            // 
            resources.ApplyResources(this.label67, "label67");
            this.label67.Name = "label67";
            // 
            // label72
            // 
            resources.ApplyResources(this.label72, "label72");
            this.label72.Name = "label72";
            // 
            // cmbThermalRange2
            // 
            this.cmbThermalRange2.FormattingEnabled = true;
            resources.ApplyResources(this.cmbThermalRange2, "cmbThermalRange2");
            this.cmbThermalRange2.Name = "cmbThermalRange2";
            this.cmbThermalRange2.SelectedIndexChanged += new System.EventHandler(this.cmbThermalRange2_SelectedIndexChanged);
            // 
            // label73
            // 
            resources.ApplyResources(this.label73, "label73");
            this.label73.Name = "label73";
            // 
            // cmbThermalTrip2
            // 
            this.cmbThermalTrip2.FormattingEnabled = true;
            resources.ApplyResources(this.cmbThermalTrip2, "cmbThermalTrip2");
            this.cmbThermalTrip2.Name = "cmbThermalTrip2";
            this.cmbThermalTrip2.SelectedIndexChanged += new System.EventHandler(this.cmbThermalTrip2_SelectedIndexChanged);
            // 
            // RelayCtrl
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.grpbRelay);
            this.Name = "RelayCtrl";
            this.grpbRelay.ResumeLayout(false);
            this.pnlRelay.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlRelay)).EndInit();
            this.pnlbtts.ResumeLayout(false);
            this.pnlbtts.PerformLayout();
            this.Panelcmb.ResumeLayout(false);
            this.panelOCInst.ResumeLayout(false);
            this.gpInstantan.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.updownInstnDelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.updownInstnsPickUp1)).EndInit();
            this.gpOverCurrent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.updownOCPickUpTimeDial2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.updownOCPickUp2)).EndInit();
            this.gbOLThermal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.updownThermalTrip)).EndInit();
            this.gbOLInstns.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.updownOLInstDelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.updownOLInstnasTrip)).EndInit();
            this.gbOLGround.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.updownOLGroundDelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.updownOLGroundTrip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.updownOCPickUpTimeDial1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.updownOCPickUp1)).EndInit();
            this.pnlAdvanceSetting.ResumeLayout(false);
            this.pnlAdvanceSetting.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpbRelay;
        private System.Windows.Forms.Panel pnlRelay;
        private System.Windows.Forms.Panel Panelcmb;
        private System.Windows.Forms.ComboBox cmbAccuracy;
        private System.Windows.Forms.ComboBox cmbCTSat;
        private System.Windows.Forms.ComboBox cmbTransient;
        private System.Windows.Forms.ComboBox cmbNoise;
        private System.Windows.Forms.ComboBox cmbCurveShape;
        private System.Windows.Forms.ComboBox cmbMfr1;
        private System.Windows.Forms.ComboBox cmbCTClass;
        private System.Windows.Forms.GroupBox gbOLThermal;
        private System.Windows.Forms.ComboBox cmbThermalTrip;
        private System.Windows.Forms.ComboBox cmbThermalTripRange;
        private System.Windows.Forms.ComboBox cmbThermalCurveType;
        private System.Windows.Forms.NumericUpDown updownThermalTrip;
        private System.Windows.Forms.Label label68;
        private System.Windows.Forms.Label label69;
        private System.Windows.Forms.Label label70;
        private System.Windows.Forms.Label label71;
        private System.Windows.Forms.GroupBox gbOLInstns;
        private System.Windows.Forms.ComboBox cmbOLInstDelay;
        private System.Windows.Forms.ComboBox cmbOLInstnTripRange;
        private System.Windows.Forms.ComboBox cmbOLInstnsTrip;
        private System.Windows.Forms.NumericUpDown updownOLInstDelay;
        private System.Windows.Forms.NumericUpDown updownOLInstnasTrip;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.GroupBox gbOLGround;
        private System.Windows.Forms.ComboBox cmbOLGroundDelay;
        private System.Windows.Forms.ComboBox cmbOLGroundTripRange;
        private System.Windows.Forms.ComboBox cmbOLGroundTrip;
        private System.Windows.Forms.NumericUpDown updownOLGroundDelay;
        private System.Windows.Forms.NumericUpDown updownOLGroundTrip;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.CheckBox chkOLThermal;
        private System.Windows.Forms.ComboBox cmbOCCurveType1;
        private System.Windows.Forms.ComboBox cmbOCPkupRange1;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.NumericUpDown updownOCPickUpTimeDial1;
        private System.Windows.Forms.NumericUpDown updownOCPickUp1;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.CheckBox chkOLInstns;
        private System.Windows.Forms.CheckBox chkOLGround;
        private System.Windows.Forms.ComboBox cmbInstnDelay;
        private System.Windows.Forms.ComboBox cmbInstnDelayRange;
        private System.Windows.Forms.ComboBox cmbInstnsPickUp1;
        private System.Windows.Forms.ComboBox cmbInstnPickupRange1;
        private System.Windows.Forms.GroupBox gpInstantan;
        private System.Windows.Forms.NumericUpDown updownInstnDelay;
        private System.Windows.Forms.NumericUpDown updownInstnsPickUp1;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.Label label66;
        private System.Windows.Forms.CheckBox chkInstantn;
        private System.Windows.Forms.ComboBox cmbOCPkupRange2;
        private System.Windows.Forms.GroupBox gpOverCurrent;
        private System.Windows.Forms.NumericUpDown updownOCPickUpTimeDial2;
        private System.Windows.Forms.NumericUpDown updownOCPickUp2;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.CheckBox chkOverCurrent;
        private System.Windows.Forms.ComboBox cmbOCPickUpTimeDial2;
        private System.Windows.Forms.ComboBox cmbOCPickUp2;
        private System.Windows.Forms.ComboBox cmbOCCurveType2;
        private System.Windows.Forms.ComboBox cmbOCPickUpTimeDial1;
        private System.Windows.Forms.ComboBox cmbOCPickUp1;
        private System.Windows.Forms.Panel panelOCInst;
        private System.Windows.Forms.Panel pnlAdvanceSetting;
        private System.Windows.Forms.Panel pnlbtts;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnClear;
        private Syncfusion.Windows.Forms.Grid.GridControl gridControlRelay;
        private System.Windows.Forms.TextBox tbxInpFNormal;
        private System.Windows.Forms.CheckBox chbInpNormal;
        private System.Windows.Forms.Button btnAdvSetting;
        private System.Windows.Forms.Label lblCTClass;
        private System.Windows.Forms.Label lblClass;
        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.Label lblOCAccuracy;
        private System.Windows.Forms.Label lblCurShape;
        private System.Windows.Forms.Label lblMfr;
        private System.Windows.Forms.Label lblModel;
        private System.Windows.Forms.Label lblcbModel;
        private System.Windows.Forms.CheckBox chkThrmMem;
        private System.Windows.Forms.ComboBox cmbThrmDetFam;
        private System.Windows.Forms.Label lblFamily;
        private System.Windows.Forms.ComboBox cmbThermalMem;
        private System.Windows.Forms.ComboBox CMBThermalModel;
        private System.Windows.Forms.Label lblNoise;
        private System.Windows.Forms.ComboBox cmbVolShape;
        private System.Windows.Forms.ComboBox cmbThermalTrip2;
        private System.Windows.Forms.Label label73;
        private System.Windows.Forms.ComboBox cmbThermalRange2;
        private System.Windows.Forms.Label label72;

    }
}

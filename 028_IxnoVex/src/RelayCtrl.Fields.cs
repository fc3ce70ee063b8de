namespace IxnoVex
{
    // Fields of the RelayCtrl layout that RelayCtrl.Layout.Designer.cs builds (declared as in RelayCtrl.Designer.cs, whose older InitializeComponent is left out).
    partial class RelayCtrl
    {
        private System.ComponentModel.IContainer components = null;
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

namespace LorraTix
{
    // The controls that InitializeComponent (TCCGraphPropertiesDialog.designer.cs) creates.
    partial class TCCGraphPropertiesDialog
    {
        private System.Windows.Forms.GroupBox groupBoxSecAxis;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TabPage tabPageGrid;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label labelColorSequence;
        private System.Windows.Forms.Label labelDeviceFillColor;
        private System.Windows.Forms.Label labelDeviceFillStyle;
        private System.Windows.Forms.Label labelDeviceForegroundColor;
        private System.Windows.Forms.Label labelDeviceLineStyle;
        private System.Windows.Forms.Label labelDeviceLineWidth;
        private System.Windows.Forms.Label labelDeviceLineColor;
        private System.Windows.Forms.TabPage tabPagePreferences;
        private System.Windows.Forms.GroupBox groupBoxDeviceVisible;
        private System.Windows.Forms.Label labelCurveShift;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label labelShiftFactor;
        private System.Windows.Forms.GroupBox groupBoxLabelID;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.GroupBox groupBoxLabelSetting;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Button buttonDeviceLabelFont;
        private System.Windows.Forms.Button buttonEditSettingText;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.TabPage tabPageLegend;
        private System.Windows.Forms.GroupBox groupBoxLegendInfo;
        private System.Windows.Forms.Button buttonTextFont;
        private System.Windows.Forms.Button buttonNameFont;
        private System.Windows.Forms.Button buttonBrowseLogoRight;
        private System.Windows.Forms.Button buttonBrowseLogoLeft;
        private System.Windows.Forms.Button buttonApply;
    }
}

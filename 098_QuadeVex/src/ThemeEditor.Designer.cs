namespace QuadeVex
{
	using System;
	using System.Text;
	using System.Data;
	using System.Drawing;
	using System.Windows.Forms;
	using Microsoft.Win32;
	using Syncfusion.Windows.Forms;
	/// <summary>
	///    Theme Editor.
	///	   A simple class that provides an interface for editing different aspects
	///    of the OpenLayer application.
	/// </summary>
	public partial class ThemeEditor : System.Windows.Forms.Form, IThemeHandler
	{
		/// <summary>
		/// Designer-built layout; buttonOK shares buttonApply_Click, so OK applies the theme before
		/// closing with DialogResult.OK.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ThemeEditor));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonApply = new System.Windows.Forms.Button();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.buttonSetGlobal = new System.Windows.Forms.Button();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.pageOLVLayer = new PageOLVLayer();
            this.comboBoxEnergizedAC = new Syncfusion.Windows.Forms.ColorPickerButton();
            this.label6 = new System.Windows.Forms.Label();
            this.lblEnergizedAC = new System.Windows.Forms.Label();
            this.comboBoxThemeName = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonSaveAs = new System.Windows.Forms.Button();
            this.lblEnergizedDC = new System.Windows.Forms.Label();
            this.lblComposite = new System.Windows.Forms.Label();
            this.comboBoxEnergizedDC = new Syncfusion.Windows.Forms.ColorPickerButton();
            this.comboBoxEnergizedComp = new Syncfusion.Windows.Forms.ColorPickerButton();
            this.comboBoxDeenergizedComp = new Syncfusion.Windows.Forms.ColorPickerButton();
            this.label7 = new System.Windows.Forms.Label();
            this.comboBoxDeenergizedDC = new Syncfusion.Windows.Forms.ColorPickerButton();
            this.comboBoxDeenergizedAC = new Syncfusion.Windows.Forms.ColorPickerButton();
            this.comboBoxPinsComp = new Syncfusion.Windows.Forms.ColorPickerButton();
            this.label8 = new System.Windows.Forms.Label();
            this.comboBoxPinsDC = new Syncfusion.Windows.Forms.ColorPickerButton();
            this.comboBoxPinsAC = new Syncfusion.Windows.Forms.ColorPickerButton();
            this.comboBoxSelectedAC = new Syncfusion.Windows.Forms.ColorPickerButton();
            this.comboBoxSelectedDC = new Syncfusion.Windows.Forms.ColorPickerButton();
            this.label9 = new System.Windows.Forms.Label();
            this.comboBoxSelectedComp = new Syncfusion.Windows.Forms.ColorPickerButton();
            this.comboBoxFaultedDC = new Syncfusion.Windows.Forms.ColorPickerButton();
            this.comboBoxFaultedAC = new Syncfusion.Windows.Forms.ColorPickerButton();
            this.label12 = new System.Windows.Forms.Label();
            this.comboBoxNORRITIXAlarm = new Syncfusion.Windows.Forms.ColorPickerButton();
            this.comboBoxNORRITIXWarning = new Syncfusion.Windows.Forms.ColorPickerButton();
            this.label13 = new System.Windows.Forms.Label();
            this.comboBoxAcknowledgedNORRITIXAlarm = new Syncfusion.Windows.Forms.ColorPickerButton();
            this.label23 = new System.Windows.Forms.Label();
            this.buttonPerPhaseAC = new System.Windows.Forms.Button();
            this.groupBoxAnnotation = new System.Windows.Forms.GroupBox();
            this.comboBoxBadQualityColor = new Syncfusion.Windows.Forms.ColorPickerButton();
            this.label60 = new System.Windows.Forms.Label();
            this.comboBoxNoTagColor = new Syncfusion.Windows.Forms.ColorPickerButton();
            this.label59 = new System.Windows.Forms.Label();
            this.comboBoxHyperlinkColor = new Syncfusion.Windows.Forms.ColorPickerButton();
            this.label15 = new System.Windows.Forms.Label();
            this.comboBoxVisitedHyperlinkColor = new Syncfusion.Windows.Forms.ColorPickerButton();
            this.label25 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.comboBoxOnlineColor = new Syncfusion.Windows.Forms.ColorPickerButton();
            this.comboBoxPlaybackColor = new Syncfusion.Windows.Forms.ColorPickerButton();
            this.label22 = new System.Windows.Forms.Label();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.groupBoxElements = new System.Windows.Forms.GroupBox();
            this.label55 = new System.Windows.Forms.Label();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.comboBoxGroundSwitchComp = new Syncfusion.Windows.Forms.ColorPickerButton();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBoxGroundSwitchDC = new Syncfusion.Windows.Forms.ColorPickerButton();
            this.comboBoxDCStyle = new System.Windows.Forms.ComboBox();
            this.comboBoxACStyle = new System.Windows.Forms.ComboBox();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButtonSymbol = new System.Windows.Forms.RadioButton();
            this.radioButtonColor = new System.Windows.Forms.RadioButton();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.comboBoxSymbols = new ThemeEditor.ImageComboBox();
            this.imageListSymbol = new System.Windows.Forms.ImageList(this.components);
            this.comboBoxColorCoding = new System.Windows.Forms.ComboBox();
            this.label27 = new System.Windows.Forms.Label();
            this.comboBoxGroundSwitchAC = new Syncfusion.Windows.Forms.ColorPickerButton();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageOLVLayer = new System.Windows.Forms.TabPage();
            this.tabPageThreePhaseACDC = new System.Windows.Forms.TabPage();
            this.groupBoxZoom = new System.Windows.Forms.GroupBox();
            this.textBoxZoomTrans = new System.Windows.Forms.NumericUpDown();
            this.comboBoxZoomColor = new Syncfusion.Windows.Forms.ColorPickerButton();
            this.labelZoomColor = new System.Windows.Forms.Label();
            this.labelZoomTrans = new System.Windows.Forms.Label();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.label58 = new System.Windows.Forms.Label();
            this.comboBoxGridStyle = new System.Windows.Forms.ComboBox();
            this.comboBoxGrid = new Syncfusion.Windows.Forms.ColorPickerButton();
            this.label17 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.textBoxGridSpacing = new System.Windows.Forms.TextBox();
            this.comboBoxBackground = new Syncfusion.Windows.Forms.ColorPickerButton();
            this.label18 = new System.Windows.Forms.Label();
            this.tabPageOnePhaseAC = new System.Windows.Forms.TabPage();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.comboBoxLLNColor = new Syncfusion.Windows.Forms.ColorPickerButton();
            this.comboBoxLLColor = new Syncfusion.Windows.Forms.ColorPickerButton();
            this.comboBoxL2Color = new Syncfusion.Windows.Forms.ColorPickerButton();
            this.comboBoxL1Color = new Syncfusion.Windows.Forms.ColorPickerButton();
            this.comboBoxL1Style = new System.Windows.Forms.ComboBox();
            this.label44 = new System.Windows.Forms.Label();
            this.comboBoxL2Style = new System.Windows.Forms.ComboBox();
            this.label45 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.comboBoxLLStyle = new System.Windows.Forms.ComboBox();
            this.label47 = new System.Windows.Forms.Label();
            this.comboBoxLLNStyle = new System.Windows.Forms.ComboBox();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.comboBoxSP2CAColor = new Syncfusion.Windows.Forms.ColorPickerButton();
            this.comboBoxSP2BCColor = new Syncfusion.Windows.Forms.ColorPickerButton();
            this.comboBoxSP2ABColor = new Syncfusion.Windows.Forms.ColorPickerButton();
            this.comboBoxSP2ABStyle = new System.Windows.Forms.ComboBox();
            this.label48 = new System.Windows.Forms.Label();
            this.comboBoxSP2BCStyle = new System.Windows.Forms.ComboBox();
            this.label49 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.comboBoxSP2CAStyle = new System.Windows.Forms.ComboBox();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.comboBoxSP3CAColor = new Syncfusion.Windows.Forms.ColorPickerButton();
            this.comboBoxSP3BCColor = new Syncfusion.Windows.Forms.ColorPickerButton();
            this.comboBoxSP3ABColor = new Syncfusion.Windows.Forms.ColorPickerButton();
            this.comboBoxSP3ABStyle = new System.Windows.Forms.ComboBox();
            this.label51 = new System.Windows.Forms.Label();
            this.comboBoxSP3BCStyle = new System.Windows.Forms.ComboBox();
            this.label52 = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.comboBoxSP3CAStyle = new System.Windows.Forms.ComboBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.comboBoxSP2UColor = new Syncfusion.Windows.Forms.ColorPickerButton();
            this.comboBoxSP2CColor = new Syncfusion.Windows.Forms.ColorPickerButton();
            this.comboBoxSP2BColor = new Syncfusion.Windows.Forms.ColorPickerButton();
            this.comboBoxSP2AColor = new Syncfusion.Windows.Forms.ColorPickerButton();
            this.comboBoxSP2AStyle = new System.Windows.Forms.ComboBox();
            this.label40 = new System.Windows.Forms.Label();
            this.comboBoxSP2BStyle = new System.Windows.Forms.ComboBox();
            this.label41 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.comboBoxSP2CStyle = new System.Windows.Forms.ComboBox();
            this.label43 = new System.Windows.Forms.Label();
            this.comboBoxSP2UStyle = new System.Windows.Forms.ComboBox();
            this.tabPageResults = new System.Windows.Forms.TabPage();
            this.groupBox14 = new System.Windows.Forms.GroupBox();
            this.RPItemWithFontTextBox = new System.Windows.Forms.TextBox();
            this.RPFontUnderlineButton = new System.Windows.Forms.Button();
            this.RPFontItalicButton = new System.Windows.Forms.Button();
            this.RPFontBoldButton = new System.Windows.Forms.Button();
            this.RPFontSizeNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.RPFontNameComboBox = new System.Windows.Forms.ComboBox();
            this.UseNORRITIXDeafultSettingsCheckBox = new System.Windows.Forms.CheckBox();
            this.SuppressLaggingZerosCheckBox = new System.Windows.Forms.CheckBox();
            this.HideZeroValuesCheckBox = new System.Windows.Forms.CheckBox();
            this.dataGridViewResultPrecision = new System.Windows.Forms.DataGridView();
            this.UnitListBox = new System.Windows.Forms.ListBox();
            this.ResultParameterListBox = new System.Windows.Forms.ListBox();
            this.label57 = new System.Windows.Forms.Label();
            this.label56 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.tabPagekVBased = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.buttonSort = new System.Windows.Forms.Button();
            this.txtBoxkVValue24 = new System.Windows.Forms.TextBox();
            this.cmbBoxkVColor24 = new System.Windows.Forms.ComboBox();
            this.txtBoxkVValue12 = new System.Windows.Forms.TextBox();
            this.cmbBoxkVColor12 = new System.Windows.Forms.ComboBox();
            this.txtBoxkVValue23 = new System.Windows.Forms.TextBox();
            this.cmbBoxkVColor23 = new System.Windows.Forms.ComboBox();
            this.txtBoxkVValue11 = new System.Windows.Forms.TextBox();
            this.cmbBoxkVColor11 = new System.Windows.Forms.ComboBox();
            this.txtBoxkVValue22 = new System.Windows.Forms.TextBox();
            this.cmbBoxkVColor22 = new System.Windows.Forms.ComboBox();
            this.txtBoxkVValue10 = new System.Windows.Forms.TextBox();
            this.cmbBoxkVColor10 = new System.Windows.Forms.ComboBox();
            this.txtBoxkVValue21 = new System.Windows.Forms.TextBox();
            this.cmbBoxkVColor21 = new System.Windows.Forms.ComboBox();
            this.txtBoxkVValue9 = new System.Windows.Forms.TextBox();
            this.cmbBoxkVColor9 = new System.Windows.Forms.ComboBox();
            this.txtBoxkVValue20 = new System.Windows.Forms.TextBox();
            this.cmbBoxkVColor20 = new System.Windows.Forms.ComboBox();
            this.txtBoxkVValue8 = new System.Windows.Forms.TextBox();
            this.cmbBoxkVColor8 = new System.Windows.Forms.ComboBox();
            this.txtBoxkVValue19 = new System.Windows.Forms.TextBox();
            this.cmbBoxkVColor19 = new System.Windows.Forms.ComboBox();
            this.txtBoxkVValue7 = new System.Windows.Forms.TextBox();
            this.cmbBoxkVColor7 = new System.Windows.Forms.ComboBox();
            this.txtBoxkVValue18 = new System.Windows.Forms.TextBox();
            this.cmbBoxkVColor18 = new System.Windows.Forms.ComboBox();
            this.txtBoxkVValue6 = new System.Windows.Forms.TextBox();
            this.cmbBoxkVColor6 = new System.Windows.Forms.ComboBox();
            this.txtBoxkVValue17 = new System.Windows.Forms.TextBox();
            this.cmbBoxkVColor17 = new System.Windows.Forms.ComboBox();
            this.txtBoxkVValue5 = new System.Windows.Forms.TextBox();
            this.cmbBoxkVColor5 = new System.Windows.Forms.ComboBox();
            this.txtBoxkVValue16 = new System.Windows.Forms.TextBox();
            this.cmbBoxkVColor16 = new System.Windows.Forms.ComboBox();
            this.txtBoxkVValue4 = new System.Windows.Forms.TextBox();
            this.cmbBoxkVColor4 = new System.Windows.Forms.ComboBox();
            this.txtBoxkVValue15 = new System.Windows.Forms.TextBox();
            this.cmbBoxkVColor15 = new System.Windows.Forms.ComboBox();
            this.txtBoxkVValue3 = new System.Windows.Forms.TextBox();
            this.cmbBoxkVColor3 = new System.Windows.Forms.ComboBox();
            this.txtBoxkVValue14 = new System.Windows.Forms.TextBox();
            this.cmbBoxkVColor14 = new System.Windows.Forms.ComboBox();
            this.txtBoxkVValue2 = new System.Windows.Forms.TextBox();
            this.cmbBoxkVColor2 = new System.Windows.Forms.ComboBox();
            this.txtBoxkVValue13 = new System.Windows.Forms.TextBox();
            this.cmbBoxkVColor13 = new System.Windows.Forms.ComboBox();
            this.txtBoxkVValue1 = new System.Windows.Forms.TextBox();
            this.cmbBoxkVColor1 = new System.Windows.Forms.ComboBox();
            this.buttonkVDelete = new System.Windows.Forms.Button();
            this.buttonkVAdd = new System.Windows.Forms.Button();
            this.tabPageVoltage = new System.Windows.Forms.TabPage();
            this.pageVoltage = new PageVoltage();
            this.tabPageFeeder = new System.Windows.Forms.TabPage();
            this.pageFeeder = new PageFeeder();
            this.tabPageAreaBased = new System.Windows.Forms.TabPage();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.tabPageArea = new System.Windows.Forms.TabPage();
            this.groupBox15 = new System.Windows.Forms.GroupBox();
            this.pageArea = new PageArea();
            this.tabPageGrounding = new System.Windows.Forms.TabPage();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label26 = new System.Windows.Forms.Label();
            this.comboBoxGndSwitchGrounded = new Syncfusion.Windows.Forms.ColorPickerButton();
            this.radioButtonGrndPhase = new System.Windows.Forms.RadioButton();
            this.radioButtonGSBackground = new System.Windows.Forms.RadioButton();
            this.radioButtonGSUserDefined = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioButtonInstrumentPhase = new System.Windows.Forms.RadioButton();
            this.radioButtonInstrumentationUD = new System.Windows.Forms.RadioButton();
            this.comboBoxInstrumentStyle = new System.Windows.Forms.ComboBox();
            this.checkBoxRelaysShowBG = new System.Windows.Forms.CheckBox();
            this.comboBoxInstrumentColor = new Syncfusion.Windows.Forms.ColorPickerButton();
            this.checkBoxMetersShowBG = new System.Windows.Forms.CheckBox();
            this.checkBoxPTShowBG = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.radioButtonGEBackground = new System.Windows.Forms.RadioButton();
            this.radioButtonGEUserDefined = new System.Windows.Forms.RadioButton();
            this.checkBoxGroundShowBG = new System.Windows.Forms.CheckBox();
            this.checkBoxGroundingShowBG = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.comboBoxGroundingStyle = new System.Windows.Forms.ComboBox();
            this.comboBoxGroundingColor = new Syncfusion.Windows.Forms.ColorPickerButton();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.label35 = new System.Windows.Forms.Label();
            this.textBoxGSLowZ = new System.Windows.Forms.TextBox();
            this.comboBoxGSUngrounded = new Syncfusion.Windows.Forms.ColorPickerButton();
            this.label39 = new System.Windows.Forms.Label();
            this.comboBoxGSHighZ = new Syncfusion.Windows.Forms.ColorPickerButton();
            this.label38 = new System.Windows.Forms.Label();
            this.comboBoxGSLowZ = new Syncfusion.Windows.Forms.ColorPickerButton();
            this.label37 = new System.Windows.Forms.Label();
            this.comboBoxGSSolid = new Syncfusion.Windows.Forms.ColorPickerButton();
            this.label36 = new System.Windows.Forms.Label();
            this.label54 = new System.Windows.Forms.Label();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.comboBoxUndetermined = new Syncfusion.Windows.Forms.ColorPickerButton();
            this.comboBoxNationalElectricCode = new Syncfusion.Windows.Forms.ColorPickerButton();
            this.comboBoxIsolatedEarth = new Syncfusion.Windows.Forms.ColorPickerButton();
            this.comboBoxEarthNeutralCombinedSeparate = new Syncfusion.Windows.Forms.ColorPickerButton();
            this.comboBoxEarthNeutralSeparate = new Syncfusion.Windows.Forms.ColorPickerButton();
            this.comboBoxEarthNeutralCombined = new Syncfusion.Windows.Forms.ColorPickerButton();
            this.comboBoxEarthEarth = new Syncfusion.Windows.Forms.ColorPickerButton();
            this.tabPageAnnotationFont = new System.Windows.Forms.TabPage();
            this.pageAnnotationFont = new PageAnnotationFont();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.groupBoxAnnotation.SuspendLayout();
            this.groupBoxElements.SuspendLayout();
            this.groupBox10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxSymbols)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPageOLVLayer.SuspendLayout();
            this.tabPageThreePhaseACDC.SuspendLayout();
            this.groupBoxZoom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxZoomTrans)).BeginInit();
            this.groupBox13.SuspendLayout();
            this.tabPageOnePhaseAC.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.tabPageResults.SuspendLayout();
            this.groupBox14.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RPFontSizeNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewResultPrecision)).BeginInit();
            this.tabPagekVBased.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tabPageVoltage.SuspendLayout();
            this.tabPageFeeder.SuspendLayout();
            this.tabPageAreaBased.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.tabPageArea.SuspendLayout();
            this.groupBox15.SuspendLayout();
            this.tabPageGrounding.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.tabPageAnnotationFont.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Click += new System.EventHandler(this.buttonApply_Click);
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            // 
            // buttonApply
            // 
            resources.ApplyResources(this.buttonApply, "buttonApply");
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
            // 
            // buttonHelp
            // 
            resources.ApplyResources(this.buttonHelp, "buttonHelp");
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Tag = 2167;
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // buttonSetGlobal
            // 
            resources.ApplyResources(this.buttonSetGlobal, "buttonSetGlobal");
            this.buttonSetGlobal.Name = "buttonSetGlobal";
            this.buttonSetGlobal.Click += new System.EventHandler(this.buttonSetGlobal_Click);
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            resources.ApplyResources(this.errorProvider, "errorProvider");
            // 
            // pageOLVLayer
            // 
            resources.ApplyResources(this.pageOLVLayer, "pageOLVLayer");
            this.errorProvider.SetIconAlignment(this.pageOLVLayer, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("pageOLVLayer.IconAlignment"))));
            this.pageOLVLayer.Name = "pageOLVLayer";
            // 
            // comboBoxEnergizedAC
            // 
            resources.ApplyResources(this.comboBoxEnergizedAC, "comboBoxEnergizedAC");
            this.comboBoxEnergizedAC.BackColor = System.Drawing.Color.Red;
            this.comboBoxEnergizedAC.BeforeTouchSize = new System.Drawing.Size(72, 21);
            this.comboBoxEnergizedAC.ColorUISize = new System.Drawing.Size(208, 230);
            this.comboBoxEnergizedAC.IsBackStageButton = false;
            this.comboBoxEnergizedAC.Name = "comboBoxEnergizedAC";
            this.comboBoxEnergizedAC.SelectedAsBackcolor = true;
            this.comboBoxEnergizedAC.SelectedColor = System.Drawing.Color.Red;
            this.comboBoxEnergizedAC.UseVisualStyleBackColor = false;
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // lblEnergizedAC
            // 
            resources.ApplyResources(this.lblEnergizedAC, "lblEnergizedAC");
            this.lblEnergizedAC.Name = "lblEnergizedAC";
            // 
            // comboBoxThemeName
            // 
            resources.ApplyResources(this.comboBoxThemeName, "comboBoxThemeName");
            this.comboBoxThemeName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxThemeName.Name = "comboBoxThemeName";
            this.comboBoxThemeName.SelectedIndexChanged += new System.EventHandler(this.comboBoxThemeName_SelectedIndexChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // buttonSaveAs
            // 
            resources.ApplyResources(this.buttonSaveAs, "buttonSaveAs");
            this.buttonSaveAs.Name = "buttonSaveAs";
            this.buttonSaveAs.Click += new System.EventHandler(this.buttonSaveAs_Click);
            // 
            // lblEnergizedDC
            // 
            resources.ApplyResources(this.lblEnergizedDC, "lblEnergizedDC");
            this.lblEnergizedDC.Name = "lblEnergizedDC";
            // 
            // lblComposite
            // 
            resources.ApplyResources(this.lblComposite, "lblComposite");
            this.lblComposite.Name = "lblComposite";
            // 
            // comboBoxEnergizedDC
            // 
            resources.ApplyResources(this.comboBoxEnergizedDC, "comboBoxEnergizedDC");
            this.comboBoxEnergizedDC.BackColor = System.Drawing.Color.Red;
            this.comboBoxEnergizedDC.BeforeTouchSize = new System.Drawing.Size(72, 21);
            this.comboBoxEnergizedDC.ColorUISize = new System.Drawing.Size(208, 230);
            this.comboBoxEnergizedDC.IsBackStageButton = false;
            this.comboBoxEnergizedDC.Name = "comboBoxEnergizedDC";
            this.comboBoxEnergizedDC.SelectedAsBackcolor = true;
            this.comboBoxEnergizedDC.SelectedColor = System.Drawing.Color.Red;
            this.comboBoxEnergizedDC.UseVisualStyleBackColor = false;
            // 
            // comboBoxEnergizedComp
            // 
            resources.ApplyResources(this.comboBoxEnergizedComp, "comboBoxEnergizedComp");
            this.comboBoxEnergizedComp.BackColor = System.Drawing.Color.Red;
            this.comboBoxEnergizedComp.BeforeTouchSize = new System.Drawing.Size(72, 21);
            this.comboBoxEnergizedComp.ColorUISize = new System.Drawing.Size(208, 230);
            this.comboBoxEnergizedComp.IsBackStageButton = false;
            this.comboBoxEnergizedComp.Name = "comboBoxEnergizedComp";
            this.comboBoxEnergizedComp.SelectedAsBackcolor = true;
            this.comboBoxEnergizedComp.SelectedColor = System.Drawing.Color.Red;
            this.comboBoxEnergizedComp.UseVisualStyleBackColor = false;
            // 
            // comboBoxDeenergizedComp
            // 
            resources.ApplyResources(this.comboBoxDeenergizedComp, "comboBoxDeenergizedComp");
            this.comboBoxDeenergizedComp.BackColor = System.Drawing.Color.Red;
            this.comboBoxDeenergizedComp.BeforeTouchSize = new System.Drawing.Size(72, 21);
            this.comboBoxDeenergizedComp.ColorUISize = new System.Drawing.Size(208, 230);
            this.comboBoxDeenergizedComp.IsBackStageButton = false;
            this.comboBoxDeenergizedComp.Name = "comboBoxDeenergizedComp";
            this.comboBoxDeenergizedComp.SelectedAsBackcolor = true;
            this.comboBoxDeenergizedComp.SelectedColor = System.Drawing.Color.Red;
            this.comboBoxDeenergizedComp.UseVisualStyleBackColor = false;
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // comboBoxDeenergizedDC
            // 
            resources.ApplyResources(this.comboBoxDeenergizedDC, "comboBoxDeenergizedDC");
            this.comboBoxDeenergizedDC.BackColor = System.Drawing.Color.Red;
            this.comboBoxDeenergizedDC.BeforeTouchSize = new System.Drawing.Size(72, 21);
            this.comboBoxDeenergizedDC.ColorUISize = new System.Drawing.Size(208, 230);
            this.comboBoxDeenergizedDC.IsBackStageButton = false;
            this.comboBoxDeenergizedDC.Name = "comboBoxDeenergizedDC";
            this.comboBoxDeenergizedDC.SelectedAsBackcolor = true;
            this.comboBoxDeenergizedDC.SelectedColor = System.Drawing.Color.Red;
            this.comboBoxDeenergizedDC.UseVisualStyleBackColor = false;
            // 
            // comboBoxDeenergizedAC
            // 
            resources.ApplyResources(this.comboBoxDeenergizedAC, "comboBoxDeenergizedAC");
            this.comboBoxDeenergizedAC.BackColor = System.Drawing.Color.Red;
            this.comboBoxDeenergizedAC.BeforeTouchSize = new System.Drawing.Size(72, 21);
            this.comboBoxDeenergizedAC.ColorUISize = new System.Drawing.Size(208, 230);
            this.comboBoxDeenergizedAC.IsBackStageButton = false;
            this.comboBoxDeenergizedAC.Name = "comboBoxDeenergizedAC";
            this.comboBoxDeenergizedAC.SelectedAsBackcolor = true;
            this.comboBoxDeenergizedAC.SelectedColor = System.Drawing.Color.Red;
            this.comboBoxDeenergizedAC.UseVisualStyleBackColor = false;
            // 
            // comboBoxPinsComp
            // 
            resources.ApplyResources(this.comboBoxPinsComp, "comboBoxPinsComp");
            this.comboBoxPinsComp.BackColor = System.Drawing.Color.Red;
            this.comboBoxPinsComp.BeforeTouchSize = new System.Drawing.Size(72, 21);
            this.comboBoxPinsComp.ColorUISize = new System.Drawing.Size(208, 230);
            this.comboBoxPinsComp.IsBackStageButton = false;
            this.comboBoxPinsComp.Name = "comboBoxPinsComp";
            this.comboBoxPinsComp.SelectedAsBackcolor = true;
            this.comboBoxPinsComp.SelectedColor = System.Drawing.Color.Red;
            this.comboBoxPinsComp.UseVisualStyleBackColor = false;
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // comboBoxPinsDC
            // 
            resources.ApplyResources(this.comboBoxPinsDC, "comboBoxPinsDC");
            this.comboBoxPinsDC.BackColor = System.Drawing.Color.Red;
            this.comboBoxPinsDC.BeforeTouchSize = new System.Drawing.Size(72, 21);
            this.comboBoxPinsDC.ColorUISize = new System.Drawing.Size(208, 230);
            this.comboBoxPinsDC.IsBackStageButton = false;
            this.comboBoxPinsDC.Name = "comboBoxPinsDC";
            this.comboBoxPinsDC.SelectedAsBackcolor = true;
            this.comboBoxPinsDC.SelectedColor = System.Drawing.Color.Red;
            this.comboBoxPinsDC.UseVisualStyleBackColor = false;
            // 
            // comboBoxPinsAC
            // 
            resources.ApplyResources(this.comboBoxPinsAC, "comboBoxPinsAC");
            this.comboBoxPinsAC.BackColor = System.Drawing.Color.Red;
            this.comboBoxPinsAC.BeforeTouchSize = new System.Drawing.Size(72, 21);
            this.comboBoxPinsAC.ColorUISize = new System.Drawing.Size(208, 230);
            this.comboBoxPinsAC.IsBackStageButton = false;
            this.comboBoxPinsAC.Name = "comboBoxPinsAC";
            this.comboBoxPinsAC.SelectedAsBackcolor = true;
            this.comboBoxPinsAC.SelectedColor = System.Drawing.Color.Red;
            this.comboBoxPinsAC.UseVisualStyleBackColor = false;
            // 
            // comboBoxSelectedAC
            // 
            resources.ApplyResources(this.comboBoxSelectedAC, "comboBoxSelectedAC");
            this.comboBoxSelectedAC.BackColor = System.Drawing.Color.Red;
            this.comboBoxSelectedAC.BeforeTouchSize = new System.Drawing.Size(72, 21);
            this.comboBoxSelectedAC.ColorUISize = new System.Drawing.Size(208, 230);
            this.comboBoxSelectedAC.IsBackStageButton = false;
            this.comboBoxSelectedAC.Name = "comboBoxSelectedAC";
            this.comboBoxSelectedAC.SelectedAsBackcolor = true;
            this.comboBoxSelectedAC.SelectedColor = System.Drawing.Color.Red;
            this.comboBoxSelectedAC.UseVisualStyleBackColor = false;
            // 
            // comboBoxSelectedDC
            // 
            resources.ApplyResources(this.comboBoxSelectedDC, "comboBoxSelectedDC");
            this.comboBoxSelectedDC.BackColor = System.Drawing.Color.Red;
            this.comboBoxSelectedDC.BeforeTouchSize = new System.Drawing.Size(72, 21);
            this.comboBoxSelectedDC.ColorUISize = new System.Drawing.Size(208, 230);
            this.comboBoxSelectedDC.IsBackStageButton = false;
            this.comboBoxSelectedDC.Name = "comboBoxSelectedDC";
            this.comboBoxSelectedDC.SelectedAsBackcolor = true;
            this.comboBoxSelectedDC.SelectedColor = System.Drawing.Color.Red;
            this.comboBoxSelectedDC.UseVisualStyleBackColor = false;
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // comboBoxSelectedComp
            // 
            resources.ApplyResources(this.comboBoxSelectedComp, "comboBoxSelectedComp");
            this.comboBoxSelectedComp.BackColor = System.Drawing.Color.Red;
            this.comboBoxSelectedComp.BeforeTouchSize = new System.Drawing.Size(72, 21);
            this.comboBoxSelectedComp.ColorUISize = new System.Drawing.Size(208, 230);
            this.comboBoxSelectedComp.IsBackStageButton = false;
            this.comboBoxSelectedComp.Name = "comboBoxSelectedComp";
            this.comboBoxSelectedComp.SelectedAsBackcolor = true;
            this.comboBoxSelectedComp.SelectedColor = System.Drawing.Color.Red;
            this.comboBoxSelectedComp.UseVisualStyleBackColor = false;
            // 
            // comboBoxFaultedDC
            // 
            resources.ApplyResources(this.comboBoxFaultedDC, "comboBoxFaultedDC");
            this.comboBoxFaultedDC.BackColor = System.Drawing.Color.Red;
            this.comboBoxFaultedDC.BeforeTouchSize = new System.Drawing.Size(72, 21);
            this.comboBoxFaultedDC.ColorUISize = new System.Drawing.Size(208, 230);
            this.comboBoxFaultedDC.IsBackStageButton = false;
            this.comboBoxFaultedDC.Name = "comboBoxFaultedDC";
            this.comboBoxFaultedDC.SelectedAsBackcolor = true;
            this.comboBoxFaultedDC.SelectedColor = System.Drawing.Color.Red;
            this.comboBoxFaultedDC.UseVisualStyleBackColor = false;
            // 
            // comboBoxFaultedAC
            // 
            resources.ApplyResources(this.comboBoxFaultedAC, "comboBoxFaultedAC");
            this.comboBoxFaultedAC.BackColor = System.Drawing.Color.Red;
            this.comboBoxFaultedAC.BeforeTouchSize = new System.Drawing.Size(72, 21);
            this.comboBoxFaultedAC.ColorUISize = new System.Drawing.Size(208, 230);
            this.comboBoxFaultedAC.IsBackStageButton = false;
            this.comboBoxFaultedAC.Name = "comboBoxFaultedAC";
            this.comboBoxFaultedAC.SelectedAsBackcolor = true;
            this.comboBoxFaultedAC.SelectedColor = System.Drawing.Color.Red;
            this.comboBoxFaultedAC.UseVisualStyleBackColor = false;
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // comboBoxNORRITIXAlarm
            // 
            resources.ApplyResources(this.comboBoxNORRITIXAlarm, "comboBoxNORRITIXAlarm");
            this.comboBoxNORRITIXAlarm.BackColor = System.Drawing.Color.Red;
            this.comboBoxNORRITIXAlarm.BeforeTouchSize = new System.Drawing.Size(72, 21);
            this.comboBoxNORRITIXAlarm.ColorUISize = new System.Drawing.Size(208, 230);
            this.comboBoxNORRITIXAlarm.IsBackStageButton = false;
            this.comboBoxNORRITIXAlarm.Name = "comboBoxNORRITIXAlarm";
            this.comboBoxNORRITIXAlarm.SelectedAsBackcolor = true;
            this.comboBoxNORRITIXAlarm.SelectedColor = System.Drawing.Color.Red;
            this.comboBoxNORRITIXAlarm.UseVisualStyleBackColor = false;
            // 
            // comboBoxNORRITIXWarning
            // 
            resources.ApplyResources(this.comboBoxNORRITIXWarning, "comboBoxNORRITIXWarning");
            this.comboBoxNORRITIXWarning.BackColor = System.Drawing.Color.Red;
            this.comboBoxNORRITIXWarning.BeforeTouchSize = new System.Drawing.Size(72, 21);
            this.comboBoxNORRITIXWarning.ColorUISize = new System.Drawing.Size(208, 230);
            this.comboBoxNORRITIXWarning.IsBackStageButton = false;
            this.comboBoxNORRITIXWarning.Name = "comboBoxNORRITIXWarning";
            this.comboBoxNORRITIXWarning.SelectedAsBackcolor = true;
            this.comboBoxNORRITIXWarning.SelectedColor = System.Drawing.Color.Red;
            this.comboBoxNORRITIXWarning.UseVisualStyleBackColor = false;
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // comboBoxAcknowledgedNORRITIXAlarm
            // 
            this.comboBoxAcknowledgedNORRITIXAlarm.BackColor = System.Drawing.Color.Red;
            this.comboBoxAcknowledgedNORRITIXAlarm.BeforeTouchSize = new System.Drawing.Size(72, 21);
            this.comboBoxAcknowledgedNORRITIXAlarm.ColorUISize = new System.Drawing.Size(208, 230);
            this.comboBoxAcknowledgedNORRITIXAlarm.IsBackStageButton = false;
            resources.ApplyResources(this.comboBoxAcknowledgedNORRITIXAlarm, "comboBoxAcknowledgedNORRITIXAlarm");
            this.comboBoxAcknowledgedNORRITIXAlarm.Name = "comboBoxAcknowledgedNORRITIXAlarm";
            this.comboBoxAcknowledgedNORRITIXAlarm.SelectedAsBackcolor = true;
            this.comboBoxAcknowledgedNORRITIXAlarm.SelectedColor = System.Drawing.Color.Red;
            this.comboBoxAcknowledgedNORRITIXAlarm.UseVisualStyleBackColor = false;
            // 
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            // 
            // buttonPerPhaseAC
            // 
            resources.ApplyResources(this.buttonPerPhaseAC, "buttonPerPhaseAC");
            this.buttonPerPhaseAC.Name = "buttonPerPhaseAC";
            // 
            // groupBoxAnnotation
            // 
            this.groupBoxAnnotation.Controls.Add(this.comboBoxBadQualityColor);
            this.groupBoxAnnotation.Controls.Add(this.label60);
            this.groupBoxAnnotation.Controls.Add(this.comboBoxNoTagColor);
            this.groupBoxAnnotation.Controls.Add(this.label59);
            this.groupBoxAnnotation.Controls.Add(this.label13);
            this.groupBoxAnnotation.Controls.Add(this.comboBoxNORRITIXAlarm);
            this.groupBoxAnnotation.Controls.Add(this.comboBoxAcknowledgedNORRITIXAlarm);
            this.groupBoxAnnotation.Controls.Add(this.label23);
            this.groupBoxAnnotation.Controls.Add(this.comboBoxNORRITIXWarning);
            this.groupBoxAnnotation.Controls.Add(this.label12);
            this.groupBoxAnnotation.Controls.Add(this.comboBoxHyperlinkColor);
            this.groupBoxAnnotation.Controls.Add(this.label15);
            this.groupBoxAnnotation.Controls.Add(this.comboBoxVisitedHyperlinkColor);
            this.groupBoxAnnotation.Controls.Add(this.label25);
            this.groupBoxAnnotation.Controls.Add(this.label5);
            this.groupBoxAnnotation.Controls.Add(this.comboBoxOnlineColor);
            this.groupBoxAnnotation.Controls.Add(this.comboBoxPlaybackColor);
            this.groupBoxAnnotation.Controls.Add(this.label22);
            resources.ApplyResources(this.groupBoxAnnotation, "groupBoxAnnotation");
            this.groupBoxAnnotation.Name = "groupBoxAnnotation";
            this.groupBoxAnnotation.TabStop = false;
            // 
            // comboBoxBadQualityColor
            // 
            resources.ApplyResources(this.comboBoxBadQualityColor, "comboBoxBadQualityColor");
            this.comboBoxBadQualityColor.BackColor = System.Drawing.Color.Red;
            this.comboBoxBadQualityColor.BeforeTouchSize = new System.Drawing.Size(72, 21);
            this.comboBoxBadQualityColor.ColorUISize = new System.Drawing.Size(208, 230);
            this.comboBoxBadQualityColor.IsBackStageButton = false;
            this.comboBoxBadQualityColor.Name = "comboBoxBadQualityColor";
            this.comboBoxBadQualityColor.SelectedAsBackcolor = true;
            this.comboBoxBadQualityColor.SelectedColor = System.Drawing.Color.Red;
            this.comboBoxBadQualityColor.UseVisualStyleBackColor = false;
            // 
            // label60
            // 
            resources.ApplyResources(this.label60, "label60");
            this.label60.Name = "label60";
            // 
            // comboBoxNoTagColor
            // 
            resources.ApplyResources(this.comboBoxNoTagColor, "comboBoxNoTagColor");
            this.comboBoxNoTagColor.BackColor = System.Drawing.Color.Red;
            this.comboBoxNoTagColor.BeforeTouchSize = new System.Drawing.Size(72, 21);
            this.comboBoxNoTagColor.ColorUISize = new System.Drawing.Size(208, 230);
            this.comboBoxNoTagColor.IsBackStageButton = false;
            this.comboBoxNoTagColor.Name = "comboBoxNoTagColor";
            this.comboBoxNoTagColor.SelectedAsBackcolor = true;
            this.comboBoxNoTagColor.SelectedColor = System.Drawing.Color.Red;
            this.comboBoxNoTagColor.UseVisualStyleBackColor = false;
            // 
            // label59
            // 
            resources.ApplyResources(this.label59, "label59");
            this.label59.Name = "label59";
            // 
            // comboBoxHyperlinkColor
            // 
            resources.ApplyResources(this.comboBoxHyperlinkColor, "comboBoxHyperlinkColor");
            this.comboBoxHyperlinkColor.BackColor = System.Drawing.Color.Red;
            this.comboBoxHyperlinkColor.BeforeTouchSize = new System.Drawing.Size(72, 21);
            this.comboBoxHyperlinkColor.ColorUISize = new System.Drawing.Size(208, 230);
            this.comboBoxHyperlinkColor.IsBackStageButton = false;
            this.comboBoxHyperlinkColor.Name = "comboBoxHyperlinkColor";
            this.comboBoxHyperlinkColor.SelectedAsBackcolor = true;
            this.comboBoxHyperlinkColor.SelectedColor = System.Drawing.Color.Red;
            this.comboBoxHyperlinkColor.UseVisualStyleBackColor = false;
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // comboBoxVisitedHyperlinkColor
            // 
            resources.ApplyResources(this.comboBoxVisitedHyperlinkColor, "comboBoxVisitedHyperlinkColor");
            this.comboBoxVisitedHyperlinkColor.BackColor = System.Drawing.Color.Red;
            this.comboBoxVisitedHyperlinkColor.BeforeTouchSize = new System.Drawing.Size(72, 21);
            this.comboBoxVisitedHyperlinkColor.ColorUISize = new System.Drawing.Size(208, 230);
            this.comboBoxVisitedHyperlinkColor.IsBackStageButton = false;
            this.comboBoxVisitedHyperlinkColor.Name = "comboBoxVisitedHyperlinkColor";
            this.comboBoxVisitedHyperlinkColor.SelectedAsBackcolor = true;
            this.comboBoxVisitedHyperlinkColor.SelectedColor = System.Drawing.Color.Red;
            this.comboBoxVisitedHyperlinkColor.UseVisualStyleBackColor = false;
            // 
            // label25
            // 
            resources.ApplyResources(this.label25, "label25");
            this.label25.Name = "label25";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // comboBoxOnlineColor
            // 
            resources.ApplyResources(this.comboBoxOnlineColor, "comboBoxOnlineColor");
            this.comboBoxOnlineColor.BackColor = System.Drawing.Color.Red;
            this.comboBoxOnlineColor.BeforeTouchSize = new System.Drawing.Size(72, 21);
            this.comboBoxOnlineColor.ColorUISize = new System.Drawing.Size(208, 230);
            this.comboBoxOnlineColor.IsBackStageButton = false;
            this.comboBoxOnlineColor.Name = "comboBoxOnlineColor";
            this.comboBoxOnlineColor.SelectedAsBackcolor = true;
            this.comboBoxOnlineColor.SelectedColor = System.Drawing.Color.Red;
            this.comboBoxOnlineColor.UseVisualStyleBackColor = false;
            // 
            // comboBoxPlaybackColor
            // 
            resources.ApplyResources(this.comboBoxPlaybackColor, "comboBoxPlaybackColor");
            this.comboBoxPlaybackColor.BackColor = System.Drawing.Color.Red;
            this.comboBoxPlaybackColor.BeforeTouchSize = new System.Drawing.Size(72, 21);
            this.comboBoxPlaybackColor.ColorUISize = new System.Drawing.Size(208, 230);
            this.comboBoxPlaybackColor.IsBackStageButton = false;
            this.comboBoxPlaybackColor.Name = "comboBoxPlaybackColor";
            this.comboBoxPlaybackColor.SelectedAsBackcolor = true;
            this.comboBoxPlaybackColor.SelectedColor = System.Drawing.Color.Red;
            this.comboBoxPlaybackColor.UseVisualStyleBackColor = false;
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            // 
            // buttonDelete
            // 
            resources.ApplyResources(this.buttonDelete, "buttonDelete");
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // groupBoxElements
            // 
            this.groupBoxElements.Controls.Add(this.label55);
            this.groupBoxElements.Controls.Add(this.radioButton3);
            this.groupBoxElements.Controls.Add(this.comboBoxGroundSwitchComp);
            this.groupBoxElements.Controls.Add(this.label2);
            this.groupBoxElements.Controls.Add(this.comboBoxGroundSwitchDC);
            this.groupBoxElements.Controls.Add(this.comboBoxDCStyle);
            this.groupBoxElements.Controls.Add(this.comboBoxACStyle);
            this.groupBoxElements.Controls.Add(this.label9);
            this.groupBoxElements.Controls.Add(this.comboBoxSelectedComp);
            this.groupBoxElements.Controls.Add(this.lblEnergizedAC);
            this.groupBoxElements.Controls.Add(this.comboBoxFaultedDC);
            this.groupBoxElements.Controls.Add(this.comboBoxFaultedAC);
            this.groupBoxElements.Controls.Add(this.lblEnergizedDC);
            this.groupBoxElements.Controls.Add(this.lblComposite);
            this.groupBoxElements.Controls.Add(this.comboBoxEnergizedDC);
            this.groupBoxElements.Controls.Add(this.comboBoxEnergizedComp);
            this.groupBoxElements.Controls.Add(this.comboBoxDeenergizedComp);
            this.groupBoxElements.Controls.Add(this.comboBoxSelectedAC);
            this.groupBoxElements.Controls.Add(this.comboBoxSelectedDC);
            this.groupBoxElements.Controls.Add(this.label7);
            this.groupBoxElements.Controls.Add(this.comboBoxPinsAC);
            this.groupBoxElements.Controls.Add(this.comboBoxDeenergizedDC);
            this.groupBoxElements.Controls.Add(this.label6);
            this.groupBoxElements.Controls.Add(this.comboBoxDeenergizedAC);
            this.groupBoxElements.Controls.Add(this.comboBoxPinsComp);
            this.groupBoxElements.Controls.Add(this.label8);
            this.groupBoxElements.Controls.Add(this.comboBoxPinsDC);
            this.groupBoxElements.Controls.Add(this.comboBoxEnergizedAC);
            this.groupBoxElements.Controls.Add(this.radioButton1);
            this.groupBoxElements.Controls.Add(this.radioButton2);
            resources.ApplyResources(this.groupBoxElements, "groupBoxElements");
            this.groupBoxElements.Name = "groupBoxElements";
            this.groupBoxElements.TabStop = false;
            // 
            // label55
            // 
            resources.ApplyResources(this.label55, "label55");
            this.label55.Name = "label55";
            // 
            // radioButton3
            // 
            resources.ApplyResources(this.radioButton3, "radioButton3");
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.CheckedChanged += new System.EventHandler(this.EnergizedType_CheckedChanged);
            // 
            // comboBoxGroundSwitchComp
            // 
            resources.ApplyResources(this.comboBoxGroundSwitchComp, "comboBoxGroundSwitchComp");
            this.comboBoxGroundSwitchComp.BackColor = System.Drawing.Color.Red;
            this.comboBoxGroundSwitchComp.BeforeTouchSize = new System.Drawing.Size(72, 21);
            this.comboBoxGroundSwitchComp.ColorUISize = new System.Drawing.Size(208, 230);
            this.comboBoxGroundSwitchComp.IsBackStageButton = false;
            this.comboBoxGroundSwitchComp.Name = "comboBoxGroundSwitchComp";
            this.comboBoxGroundSwitchComp.SelectedAsBackcolor = true;
            this.comboBoxGroundSwitchComp.SelectedColor = System.Drawing.Color.Red;
            this.comboBoxGroundSwitchComp.UseVisualStyleBackColor = false;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // comboBoxGroundSwitchDC
            // 
            resources.ApplyResources(this.comboBoxGroundSwitchDC, "comboBoxGroundSwitchDC");
            this.comboBoxGroundSwitchDC.BackColor = System.Drawing.Color.Red;
            this.comboBoxGroundSwitchDC.BeforeTouchSize = new System.Drawing.Size(72, 21);
            this.comboBoxGroundSwitchDC.ColorUISize = new System.Drawing.Size(208, 230);
            this.comboBoxGroundSwitchDC.IsBackStageButton = false;
            this.comboBoxGroundSwitchDC.Name = "comboBoxGroundSwitchDC";
            this.comboBoxGroundSwitchDC.SelectedAsBackcolor = true;
            this.comboBoxGroundSwitchDC.SelectedColor = System.Drawing.Color.Red;
            this.comboBoxGroundSwitchDC.UseVisualStyleBackColor = false;
            // 
            // comboBoxDCStyle
            // 
            resources.ApplyResources(this.comboBoxDCStyle, "comboBoxDCStyle");
            this.comboBoxDCStyle.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxDCStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDCStyle.DropDownWidth = 175;
            this.comboBoxDCStyle.Name = "comboBoxDCStyle";
            this.comboBoxDCStyle.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBoxLineStyle_DrawItem);
            // 
            // comboBoxACStyle
            // 
            resources.ApplyResources(this.comboBoxACStyle, "comboBoxACStyle");
            this.comboBoxACStyle.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxACStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxACStyle.DropDownWidth = 175;
            this.comboBoxACStyle.Name = "comboBoxACStyle";
            this.comboBoxACStyle.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBoxLineStyle_DrawItem);
            // 
            // radioButton1
            // 
            resources.ApplyResources(this.radioButton1, "radioButton1");
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.CheckedChanged += new System.EventHandler(this.EnergizedType_CheckedChanged);
            // 
            // radioButton2
            // 
            resources.ApplyResources(this.radioButton2, "radioButton2");
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.CheckedChanged += new System.EventHandler(this.EnergizedType_CheckedChanged);
            // 
            // radioButtonSymbol
            // 
            resources.ApplyResources(this.radioButtonSymbol, "radioButtonSymbol");
            this.radioButtonSymbol.Name = "radioButtonSymbol";
            this.radioButtonSymbol.TabStop = true;
            this.radioButtonSymbol.UseVisualStyleBackColor = true;
            this.radioButtonSymbol.CheckedChanged += new System.EventHandler(this.radioButtonSymbol_CheckedChanged);
            this.radioButtonSymbol.AccessibleDescription = "Select faulted bus as symbol";
            this.radioButtonSymbol.MouseEnter += new System.EventHandler(this.control_Enter);
            this.radioButtonSymbol.MouseLeave += new System.EventHandler(this.control_Leave);
            // 
            // radioButtonColor
            // 
            this.radioButtonColor.Checked = true;
            resources.ApplyResources(this.radioButtonColor, "radioButtonColor");
            this.radioButtonColor.Name = "radioButtonColor";
            this.radioButtonColor.TabStop = true;
            this.radioButtonColor.UseVisualStyleBackColor = true;
            this.radioButtonColor.MouseEnter += new System.EventHandler(this.control_Enter);
            this.radioButtonColor.MouseLeave += new System.EventHandler(this.control_Leave);
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.radioButtonSymbol);
            this.groupBox10.Controls.Add(this.radioButtonColor);
            this.groupBox10.Controls.Add(this.comboBoxSymbols);
            resources.ApplyResources(this.groupBox10, "groupBox10");
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.TabStop = false;
            // 
            // comboBoxSymbols
            // 
            resources.ApplyResources(this.comboBoxSymbols, "comboBoxSymbols");
            this.comboBoxSymbols.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(242)))), ((int)(((byte)(251)))));
            this.comboBoxSymbols.BeforeTouchSize = new System.Drawing.Size(47, 32);
            this.comboBoxSymbols.DropDownWidth = 50;
            this.comboBoxSymbols.FlatBorderColor = System.Drawing.Color.Red;
            this.comboBoxSymbols.ForceImageIndent = true;
            this.comboBoxSymbols.ForeColor = System.Drawing.Color.Black;
            this.comboBoxSymbols.ImageList = this.imageListSymbol;
            this.comboBoxSymbols.Items.AddRange(new object[] {
            resources.GetString("comboBoxSymbols.Items")});
            this.comboBoxSymbols.ItemsImageIndexes.Add(new Syncfusion.Windows.Forms.Tools.ComboBoxAdv.ImageIndexItem(this.comboBoxSymbols, "Image1", 0));
            this.comboBoxSymbols.Name = "comboBoxSymbols";
            this.comboBoxSymbols.ShowImageInTextBox = true;
            this.comboBoxSymbols.ShowImagesInComboListBox = true;
            this.comboBoxSymbols.AccessibleDescription = "Select faulted symbol";
            this.comboBoxSymbols.Enter += new System.EventHandler(this.control_Enter);
            this.comboBoxSymbols.MouseLeave += new System.EventHandler(this.control_Leave);
            // 
            // imageListSymbol
            // 
            this.imageListSymbol.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListSymbol.ImageStream")));
            this.imageListSymbol.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListSymbol.Images.SetKeyName(0, "BusFaultImage1.jpg");
            // 
            // comboBoxColorCoding
            // 
            resources.ApplyResources(this.comboBoxColorCoding, "comboBoxColorCoding");
            this.comboBoxColorCoding.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxColorCoding.FormattingEnabled = true;
            this.comboBoxColorCoding.Items.AddRange(new object[] {
            resources.GetString("comboBoxColorCoding.Items"),
            resources.GetString("comboBoxColorCoding.Items1"),
            resources.GetString("comboBoxColorCoding.Items2"),
            resources.GetString("comboBoxColorCoding.Items3"),
            resources.GetString("comboBoxColorCoding.Items4"),
            resources.GetString("comboBoxColorCoding.Items5")});
            this.comboBoxColorCoding.Name = "comboBoxColorCoding";
            this.comboBoxColorCoding.SelectedIndexChanged += new System.EventHandler(this.comboBoxColorCoding_SelectedIndexChanged);
            // 
            // label27
            // 
            resources.ApplyResources(this.label27, "label27");
            this.label27.Name = "label27";
            // 
            // comboBoxGroundSwitchAC
            // 
            resources.ApplyResources(this.comboBoxGroundSwitchAC, "comboBoxGroundSwitchAC");
            this.comboBoxGroundSwitchAC.BackColor = System.Drawing.Color.Red;
            this.comboBoxGroundSwitchAC.BeforeTouchSize = new System.Drawing.Size(72, 21);
            this.comboBoxGroundSwitchAC.ColorUISize = new System.Drawing.Size(208, 230);
            this.comboBoxGroundSwitchAC.IsBackStageButton = false;
            this.comboBoxGroundSwitchAC.Name = "comboBoxGroundSwitchAC";
            this.comboBoxGroundSwitchAC.SelectedAsBackcolor = true;
            this.comboBoxGroundSwitchAC.SelectedColor = System.Drawing.Color.Red;
            this.comboBoxGroundSwitchAC.UseVisualStyleBackColor = false;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPageOLVLayer);
            this.tabControl1.Controls.Add(this.tabPageThreePhaseACDC);
            this.tabControl1.Controls.Add(this.tabPageOnePhaseAC);
            this.tabControl1.Controls.Add(this.tabPageResults);
            this.tabControl1.Controls.Add(this.tabPagekVBased);
            this.tabControl1.Controls.Add(this.tabPageVoltage);
            this.tabControl1.Controls.Add(this.tabPageFeeder);
            this.tabControl1.Controls.Add(this.tabPageAreaBased);
            this.tabControl1.Controls.Add(this.tabPageArea);
            this.tabControl1.Controls.Add(this.tabPageGrounding);
            this.tabControl1.Controls.Add(this.tabPageAnnotationFont);
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPageOLVLayer
            // 
            this.tabPageOLVLayer.Controls.Add(this.pageOLVLayer);
            resources.ApplyResources(this.tabPageOLVLayer, "tabPageOLVLayer");
            this.tabPageOLVLayer.Name = "tabPageOLVLayer";
            this.tabPageOLVLayer.UseVisualStyleBackColor = true;
            this.tabPageOLVLayer.Click += new System.EventHandler(this.tabPageOLVLayer_Click);
            // 
            // tabPageThreePhaseACDC
            // 
            this.tabPageThreePhaseACDC.Controls.Add(this.groupBoxZoom);
            this.tabPageThreePhaseACDC.Controls.Add(this.groupBox13);
            this.tabPageThreePhaseACDC.Controls.Add(this.buttonPerPhaseAC);
            this.tabPageThreePhaseACDC.Controls.Add(this.groupBoxAnnotation);
            this.tabPageThreePhaseACDC.Controls.Add(this.groupBox10);
            this.tabPageThreePhaseACDC.Controls.Add(this.groupBoxElements);
            this.tabPageThreePhaseACDC.Controls.Add(this.comboBoxBackground);
            this.tabPageThreePhaseACDC.Controls.Add(this.label18);
            resources.ApplyResources(this.tabPageThreePhaseACDC, "tabPageThreePhaseACDC");
            this.tabPageThreePhaseACDC.Name = "tabPageThreePhaseACDC";
            this.tabPageThreePhaseACDC.UseVisualStyleBackColor = true;
            // 
            // groupBoxZoom
            // 
            this.groupBoxZoom.Controls.Add(this.textBoxZoomTrans);
            this.groupBoxZoom.Controls.Add(this.comboBoxZoomColor);
            this.groupBoxZoom.Controls.Add(this.labelZoomColor);
            this.groupBoxZoom.Controls.Add(this.labelZoomTrans);
            resources.ApplyResources(this.groupBoxZoom, "groupBoxZoom");
            this.groupBoxZoom.Name = "groupBoxZoom";
            this.groupBoxZoom.TabStop = false;
            // 
            // textBoxZoomTrans
            // 
            resources.ApplyResources(this.textBoxZoomTrans, "textBoxZoomTrans");
            this.textBoxZoomTrans.Name = "textBoxZoomTrans";
            // 
            // comboBoxZoomColor
            // 
            resources.ApplyResources(this.comboBoxZoomColor, "comboBoxZoomColor");
            this.comboBoxZoomColor.BackColor = System.Drawing.Color.Red;
            this.comboBoxZoomColor.BeforeTouchSize = new System.Drawing.Size(72, 21);
            this.comboBoxZoomColor.ColorUISize = new System.Drawing.Size(208, 230);
            this.comboBoxZoomColor.IsBackStageButton = false;
            this.comboBoxZoomColor.Name = "comboBoxZoomColor";
            this.comboBoxZoomColor.SelectedAsBackcolor = true;
            this.comboBoxZoomColor.SelectedColor = System.Drawing.Color.Red;
            this.comboBoxZoomColor.UseVisualStyleBackColor = false;
            // 
            // labelZoomColor
            // 
            resources.ApplyResources(this.labelZoomColor, "labelZoomColor");
            this.labelZoomColor.Name = "labelZoomColor";
            // 
            // labelZoomTrans
            // 
            resources.ApplyResources(this.labelZoomTrans, "labelZoomTrans");
            this.labelZoomTrans.Name = "labelZoomTrans";
            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.label58);
            this.groupBox13.Controls.Add(this.comboBoxGridStyle);
            this.groupBox13.Controls.Add(this.comboBoxGrid);
            this.groupBox13.Controls.Add(this.label17);
            this.groupBox13.Controls.Add(this.label20);
            this.groupBox13.Controls.Add(this.textBoxGridSpacing);
            resources.ApplyResources(this.groupBox13, "groupBox13");
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.TabStop = false;
            // 
            // label58
            // 
            resources.ApplyResources(this.label58, "label58");
            this.label58.Name = "label58";
            // 
            // comboBoxGridStyle
            // 
            resources.ApplyResources(this.comboBoxGridStyle, "comboBoxGridStyle");
            this.comboBoxGridStyle.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxGridStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxGridStyle.DropDownWidth = 175;
            this.comboBoxGridStyle.Name = "comboBoxGridStyle";
            this.comboBoxGridStyle.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBoxLineStyle_DrawItem);
            // 
            // comboBoxGrid
            // 
            resources.ApplyResources(this.comboBoxGrid, "comboBoxGrid");
            this.comboBoxGrid.BackColor = System.Drawing.Color.Red;
            this.comboBoxGrid.BeforeTouchSize = new System.Drawing.Size(72, 21);
            this.comboBoxGrid.ColorUISize = new System.Drawing.Size(208, 230);
            this.comboBoxGrid.IsBackStageButton = false;
            this.comboBoxGrid.Name = "comboBoxGrid";
            this.comboBoxGrid.SelectedAsBackcolor = true;
            this.comboBoxGrid.SelectedColor = System.Drawing.Color.Red;
            this.comboBoxGrid.UseVisualStyleBackColor = false;
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // textBoxGridSpacing
            // 
            resources.ApplyResources(this.textBoxGridSpacing, "textBoxGridSpacing");
            this.textBoxGridSpacing.Name = "textBoxGridSpacing";
            this.textBoxGridSpacing.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxGridSpacing_KeyDown);
            this.textBoxGridSpacing.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxGridSpacing_KeyPress);
            this.textBoxGridSpacing.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxGridSpacing_Validating);
            this.textBoxGridSpacing.Validated += new System.EventHandler(this.textBoxGridSpacing_Validated);
            // 
            // comboBoxBackground
            // 
            resources.ApplyResources(this.comboBoxBackground, "comboBoxBackground");
            this.comboBoxBackground.BackColor = System.Drawing.Color.Red;
            this.comboBoxBackground.BeforeTouchSize = new System.Drawing.Size(72, 21);
            this.comboBoxBackground.ColorUISize = new System.Drawing.Size(208, 230);
            this.comboBoxBackground.IsBackStageButton = false;
            this.comboBoxBackground.Name = "comboBoxBackground";
            this.comboBoxBackground.SelectedAsBackcolor = true;
            this.comboBoxBackground.SelectedColor = System.Drawing.Color.Red;
            this.comboBoxBackground.UseVisualStyleBackColor = false;
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // tabPageOnePhaseAC
            // 
            this.tabPageOnePhaseAC.Controls.Add(this.groupBox7);
            this.tabPageOnePhaseAC.Controls.Add(this.groupBox8);
            this.tabPageOnePhaseAC.Controls.Add(this.groupBox9);
            this.tabPageOnePhaseAC.Controls.Add(this.groupBox6);
            resources.ApplyResources(this.tabPageOnePhaseAC, "tabPageOnePhaseAC");
            this.tabPageOnePhaseAC.Name = "tabPageOnePhaseAC";
            this.tabPageOnePhaseAC.UseVisualStyleBackColor = true;
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.comboBoxLLNColor);
            this.groupBox7.Controls.Add(this.comboBoxLLColor);
            this.groupBox7.Controls.Add(this.comboBoxL2Color);
            this.groupBox7.Controls.Add(this.comboBoxL1Color);
            this.groupBox7.Controls.Add(this.comboBoxL1Style);
            this.groupBox7.Controls.Add(this.label44);
            this.groupBox7.Controls.Add(this.comboBoxL2Style);
            this.groupBox7.Controls.Add(this.label45);
            this.groupBox7.Controls.Add(this.label46);
            this.groupBox7.Controls.Add(this.comboBoxLLStyle);
            this.groupBox7.Controls.Add(this.label47);
            this.groupBox7.Controls.Add(this.comboBoxLLNStyle);
            resources.ApplyResources(this.groupBox7, "groupBox7");
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.TabStop = false;
            // 
            // comboBoxLLNColor
            // 
            this.comboBoxLLNColor.BackColor = System.Drawing.Color.Red;
            this.comboBoxLLNColor.BeforeTouchSize = new System.Drawing.Size(72, 23);
            this.comboBoxLLNColor.ColorUISize = new System.Drawing.Size(208, 230);
            resources.ApplyResources(this.comboBoxLLNColor, "comboBoxLLNColor");
            this.comboBoxLLNColor.IsBackStageButton = false;
            this.comboBoxLLNColor.Name = "comboBoxLLNColor";
            this.comboBoxLLNColor.SelectedAsBackcolor = true;
            this.comboBoxLLNColor.SelectedColor = System.Drawing.Color.Red;
            this.comboBoxLLNColor.UseVisualStyleBackColor = false;
            // 
            // comboBoxLLColor
            // 
            this.comboBoxLLColor.BackColor = System.Drawing.Color.Red;
            this.comboBoxLLColor.BeforeTouchSize = new System.Drawing.Size(72, 23);
            this.comboBoxLLColor.ColorUISize = new System.Drawing.Size(208, 230);
            resources.ApplyResources(this.comboBoxLLColor, "comboBoxLLColor");
            this.comboBoxLLColor.IsBackStageButton = false;
            this.comboBoxLLColor.Name = "comboBoxLLColor";
            this.comboBoxLLColor.SelectedAsBackcolor = true;
            this.comboBoxLLColor.SelectedColor = System.Drawing.Color.Red;
            this.comboBoxLLColor.UseVisualStyleBackColor = false;
            // 
            // comboBoxL2Color
            // 
            this.comboBoxL2Color.BackColor = System.Drawing.Color.Red;
            this.comboBoxL2Color.BeforeTouchSize = new System.Drawing.Size(72, 23);
            this.comboBoxL2Color.ColorUISize = new System.Drawing.Size(208, 230);
            resources.ApplyResources(this.comboBoxL2Color, "comboBoxL2Color");
            this.comboBoxL2Color.IsBackStageButton = false;
            this.comboBoxL2Color.Name = "comboBoxL2Color";
            this.comboBoxL2Color.SelectedAsBackcolor = true;
            this.comboBoxL2Color.SelectedColor = System.Drawing.Color.Red;
            this.comboBoxL2Color.UseVisualStyleBackColor = false;
            // 
            // comboBoxL1Color
            // 
            this.comboBoxL1Color.BackColor = System.Drawing.Color.Red;
            this.comboBoxL1Color.BeforeTouchSize = new System.Drawing.Size(72, 23);
            this.comboBoxL1Color.ColorUISize = new System.Drawing.Size(208, 230);
            resources.ApplyResources(this.comboBoxL1Color, "comboBoxL1Color");
            this.comboBoxL1Color.IsBackStageButton = false;
            this.comboBoxL1Color.Name = "comboBoxL1Color";
            this.comboBoxL1Color.SelectedAsBackcolor = true;
            this.comboBoxL1Color.SelectedColor = System.Drawing.Color.Red;
            this.comboBoxL1Color.UseVisualStyleBackColor = false;
            // 
            // comboBoxL1Style
            // 
            resources.ApplyResources(this.comboBoxL1Style, "comboBoxL1Style");
            this.comboBoxL1Style.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxL1Style.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxL1Style.DropDownWidth = 72;
            this.comboBoxL1Style.Name = "comboBoxL1Style";
            this.comboBoxL1Style.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBoxLineStyle_DrawItem);
            // 
            // label44
            // 
            resources.ApplyResources(this.label44, "label44");
            this.label44.Name = "label44";
            // 
            // comboBoxL2Style
            // 
            resources.ApplyResources(this.comboBoxL2Style, "comboBoxL2Style");
            this.comboBoxL2Style.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxL2Style.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxL2Style.DropDownWidth = 72;
            this.comboBoxL2Style.Name = "comboBoxL2Style";
            this.comboBoxL2Style.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBoxLineStyle_DrawItem);
            // 
            // label45
            // 
            resources.ApplyResources(this.label45, "label45");
            this.label45.Name = "label45";
            // 
            // label46
            // 
            resources.ApplyResources(this.label46, "label46");
            this.label46.Name = "label46";
            // 
            // comboBoxLLStyle
            // 
            resources.ApplyResources(this.comboBoxLLStyle, "comboBoxLLStyle");
            this.comboBoxLLStyle.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxLLStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLLStyle.DropDownWidth = 72;
            this.comboBoxLLStyle.Name = "comboBoxLLStyle";
            this.comboBoxLLStyle.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBoxLineStyle_DrawItem);
            // 
            // label47
            // 
            resources.ApplyResources(this.label47, "label47");
            this.label47.Name = "label47";
            // 
            // comboBoxLLNStyle
            // 
            resources.ApplyResources(this.comboBoxLLNStyle, "comboBoxLLNStyle");
            this.comboBoxLLNStyle.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxLLNStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLLNStyle.DropDownWidth = 72;
            this.comboBoxLLNStyle.Name = "comboBoxLLNStyle";
            this.comboBoxLLNStyle.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBoxLineStyle_DrawItem);
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.comboBoxSP2CAColor);
            this.groupBox8.Controls.Add(this.comboBoxSP2BCColor);
            this.groupBox8.Controls.Add(this.comboBoxSP2ABColor);
            this.groupBox8.Controls.Add(this.comboBoxSP2ABStyle);
            this.groupBox8.Controls.Add(this.label48);
            this.groupBox8.Controls.Add(this.comboBoxSP2BCStyle);
            this.groupBox8.Controls.Add(this.label49);
            this.groupBox8.Controls.Add(this.label50);
            this.groupBox8.Controls.Add(this.comboBoxSP2CAStyle);
            resources.ApplyResources(this.groupBox8, "groupBox8");
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.TabStop = false;
            // 
            // comboBoxSP2CAColor
            // 
            this.comboBoxSP2CAColor.BackColor = System.Drawing.Color.Red;
            this.comboBoxSP2CAColor.BeforeTouchSize = new System.Drawing.Size(72, 23);
            this.comboBoxSP2CAColor.ColorUISize = new System.Drawing.Size(208, 230);
            resources.ApplyResources(this.comboBoxSP2CAColor, "comboBoxSP2CAColor");
            this.comboBoxSP2CAColor.IsBackStageButton = false;
            this.comboBoxSP2CAColor.Name = "comboBoxSP2CAColor";
            this.comboBoxSP2CAColor.SelectedAsBackcolor = true;
            this.comboBoxSP2CAColor.SelectedColor = System.Drawing.Color.Red;
            this.comboBoxSP2CAColor.UseVisualStyleBackColor = false;
            // 
            // comboBoxSP2BCColor
            // 
            this.comboBoxSP2BCColor.BackColor = System.Drawing.Color.Red;
            this.comboBoxSP2BCColor.BeforeTouchSize = new System.Drawing.Size(72, 23);
            this.comboBoxSP2BCColor.ColorUISize = new System.Drawing.Size(208, 230);
            resources.ApplyResources(this.comboBoxSP2BCColor, "comboBoxSP2BCColor");
            this.comboBoxSP2BCColor.IsBackStageButton = false;
            this.comboBoxSP2BCColor.Name = "comboBoxSP2BCColor";
            this.comboBoxSP2BCColor.SelectedAsBackcolor = true;
            this.comboBoxSP2BCColor.SelectedColor = System.Drawing.Color.Red;
            this.comboBoxSP2BCColor.UseVisualStyleBackColor = false;
            // 
            // comboBoxSP2ABColor
            // 
            this.comboBoxSP2ABColor.BackColor = System.Drawing.Color.Red;
            this.comboBoxSP2ABColor.BeforeTouchSize = new System.Drawing.Size(72, 23);
            this.comboBoxSP2ABColor.ColorUISize = new System.Drawing.Size(208, 230);
            resources.ApplyResources(this.comboBoxSP2ABColor, "comboBoxSP2ABColor");
            this.comboBoxSP2ABColor.IsBackStageButton = false;
            this.comboBoxSP2ABColor.Name = "comboBoxSP2ABColor";
            this.comboBoxSP2ABColor.SelectedAsBackcolor = true;
            this.comboBoxSP2ABColor.SelectedColor = System.Drawing.Color.Red;
            this.comboBoxSP2ABColor.UseVisualStyleBackColor = false;
            // 
            // comboBoxSP2ABStyle
            // 
            resources.ApplyResources(this.comboBoxSP2ABStyle, "comboBoxSP2ABStyle");
            this.comboBoxSP2ABStyle.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxSP2ABStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSP2ABStyle.DropDownWidth = 72;
            this.comboBoxSP2ABStyle.Name = "comboBoxSP2ABStyle";
            this.comboBoxSP2ABStyle.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBoxLineStyle_DrawItem);
            // 
            // label48
            // 
            resources.ApplyResources(this.label48, "label48");
            this.label48.Name = "label48";
            // 
            // comboBoxSP2BCStyle
            // 
            resources.ApplyResources(this.comboBoxSP2BCStyle, "comboBoxSP2BCStyle");
            this.comboBoxSP2BCStyle.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxSP2BCStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSP2BCStyle.DropDownWidth = 72;
            this.comboBoxSP2BCStyle.Name = "comboBoxSP2BCStyle";
            this.comboBoxSP2BCStyle.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBoxLineStyle_DrawItem);
            // 
            // label49
            // 
            resources.ApplyResources(this.label49, "label49");
            this.label49.Name = "label49";
            // 
            // label50
            // 
            resources.ApplyResources(this.label50, "label50");
            this.label50.Name = "label50";
            // 
            // comboBoxSP2CAStyle
            // 
            resources.ApplyResources(this.comboBoxSP2CAStyle, "comboBoxSP2CAStyle");
            this.comboBoxSP2CAStyle.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxSP2CAStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSP2CAStyle.DropDownWidth = 72;
            this.comboBoxSP2CAStyle.Name = "comboBoxSP2CAStyle";
            this.comboBoxSP2CAStyle.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBoxLineStyle_DrawItem);
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.comboBoxSP3CAColor);
            this.groupBox9.Controls.Add(this.comboBoxSP3BCColor);
            this.groupBox9.Controls.Add(this.comboBoxSP3ABColor);
            this.groupBox9.Controls.Add(this.comboBoxSP3ABStyle);
            this.groupBox9.Controls.Add(this.label51);
            this.groupBox9.Controls.Add(this.comboBoxSP3BCStyle);
            this.groupBox9.Controls.Add(this.label52);
            this.groupBox9.Controls.Add(this.label53);
            this.groupBox9.Controls.Add(this.comboBoxSP3CAStyle);
            resources.ApplyResources(this.groupBox9, "groupBox9");
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.TabStop = false;
            // 
            // comboBoxSP3CAColor
            // 
            this.comboBoxSP3CAColor.BackColor = System.Drawing.Color.Red;
            this.comboBoxSP3CAColor.BeforeTouchSize = new System.Drawing.Size(72, 23);
            this.comboBoxSP3CAColor.ColorUISize = new System.Drawing.Size(208, 230);
            resources.ApplyResources(this.comboBoxSP3CAColor, "comboBoxSP3CAColor");
            this.comboBoxSP3CAColor.IsBackStageButton = false;
            this.comboBoxSP3CAColor.Name = "comboBoxSP3CAColor";
            this.comboBoxSP3CAColor.SelectedAsBackcolor = true;
            this.comboBoxSP3CAColor.SelectedColor = System.Drawing.Color.Red;
            this.comboBoxSP3CAColor.UseVisualStyleBackColor = false;
            // 
            // comboBoxSP3BCColor
            // 
            this.comboBoxSP3BCColor.BackColor = System.Drawing.Color.Red;
            this.comboBoxSP3BCColor.BeforeTouchSize = new System.Drawing.Size(72, 23);
            this.comboBoxSP3BCColor.ColorUISize = new System.Drawing.Size(208, 230);
            resources.ApplyResources(this.comboBoxSP3BCColor, "comboBoxSP3BCColor");
            this.comboBoxSP3BCColor.IsBackStageButton = false;
            this.comboBoxSP3BCColor.Name = "comboBoxSP3BCColor";
            this.comboBoxSP3BCColor.SelectedAsBackcolor = true;
            this.comboBoxSP3BCColor.SelectedColor = System.Drawing.Color.Red;
            this.comboBoxSP3BCColor.UseVisualStyleBackColor = false;
            // 
            // comboBoxSP3ABColor
            // 
            this.comboBoxSP3ABColor.BackColor = System.Drawing.Color.Red;
            this.comboBoxSP3ABColor.BeforeTouchSize = new System.Drawing.Size(72, 23);
            this.comboBoxSP3ABColor.ColorUISize = new System.Drawing.Size(208, 230);
            resources.ApplyResources(this.comboBoxSP3ABColor, "comboBoxSP3ABColor");
            this.comboBoxSP3ABColor.IsBackStageButton = false;
            this.comboBoxSP3ABColor.Name = "comboBoxSP3ABColor";
            this.comboBoxSP3ABColor.SelectedAsBackcolor = true;
            this.comboBoxSP3ABColor.SelectedColor = System.Drawing.Color.Red;
            this.comboBoxSP3ABColor.UseVisualStyleBackColor = false;
            // 
            // comboBoxSP3ABStyle
            // 
            resources.ApplyResources(this.comboBoxSP3ABStyle, "comboBoxSP3ABStyle");
            this.comboBoxSP3ABStyle.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxSP3ABStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSP3ABStyle.DropDownWidth = 72;
            this.comboBoxSP3ABStyle.Name = "comboBoxSP3ABStyle";
            this.comboBoxSP3ABStyle.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBoxLineStyle_DrawItem);
            // 
            // label51
            // 
            resources.ApplyResources(this.label51, "label51");
            this.label51.Name = "label51";
            // 
            // comboBoxSP3BCStyle
            // 
            resources.ApplyResources(this.comboBoxSP3BCStyle, "comboBoxSP3BCStyle");
            this.comboBoxSP3BCStyle.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxSP3BCStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSP3BCStyle.DropDownWidth = 72;
            this.comboBoxSP3BCStyle.Name = "comboBoxSP3BCStyle";
            this.comboBoxSP3BCStyle.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBoxLineStyle_DrawItem);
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
            // comboBoxSP3CAStyle
            // 
            resources.ApplyResources(this.comboBoxSP3CAStyle, "comboBoxSP3CAStyle");
            this.comboBoxSP3CAStyle.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxSP3CAStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSP3CAStyle.DropDownWidth = 72;
            this.comboBoxSP3CAStyle.Name = "comboBoxSP3CAStyle";
            this.comboBoxSP3CAStyle.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBoxLineStyle_DrawItem);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.comboBoxSP2UColor);
            this.groupBox6.Controls.Add(this.comboBoxSP2CColor);
            this.groupBox6.Controls.Add(this.comboBoxSP2BColor);
            this.groupBox6.Controls.Add(this.comboBoxSP2AColor);
            this.groupBox6.Controls.Add(this.comboBoxSP2AStyle);
            this.groupBox6.Controls.Add(this.label40);
            this.groupBox6.Controls.Add(this.comboBoxSP2BStyle);
            this.groupBox6.Controls.Add(this.label41);
            this.groupBox6.Controls.Add(this.label42);
            this.groupBox6.Controls.Add(this.comboBoxSP2CStyle);
            this.groupBox6.Controls.Add(this.label43);
            this.groupBox6.Controls.Add(this.comboBoxSP2UStyle);
            resources.ApplyResources(this.groupBox6, "groupBox6");
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.TabStop = false;
            // 
            // comboBoxSP2UColor
            // 
            this.comboBoxSP2UColor.BackColor = System.Drawing.Color.Red;
            this.comboBoxSP2UColor.BeforeTouchSize = new System.Drawing.Size(72, 23);
            this.comboBoxSP2UColor.ColorUISize = new System.Drawing.Size(208, 230);
            resources.ApplyResources(this.comboBoxSP2UColor, "comboBoxSP2UColor");
            this.comboBoxSP2UColor.IsBackStageButton = false;
            this.comboBoxSP2UColor.Name = "comboBoxSP2UColor";
            this.comboBoxSP2UColor.SelectedAsBackcolor = true;
            this.comboBoxSP2UColor.SelectedColor = System.Drawing.Color.Red;
            this.comboBoxSP2UColor.UseVisualStyleBackColor = false;
            // 
            // comboBoxSP2CColor
            // 
            this.comboBoxSP2CColor.BackColor = System.Drawing.Color.Red;
            this.comboBoxSP2CColor.BeforeTouchSize = new System.Drawing.Size(72, 23);
            this.comboBoxSP2CColor.ColorUISize = new System.Drawing.Size(208, 230);
            resources.ApplyResources(this.comboBoxSP2CColor, "comboBoxSP2CColor");
            this.comboBoxSP2CColor.IsBackStageButton = false;
            this.comboBoxSP2CColor.Name = "comboBoxSP2CColor";
            this.comboBoxSP2CColor.SelectedAsBackcolor = true;
            this.comboBoxSP2CColor.SelectedColor = System.Drawing.Color.Red;
            this.comboBoxSP2CColor.UseVisualStyleBackColor = false;
            // 
            // comboBoxSP2BColor
            // 
            this.comboBoxSP2BColor.BackColor = System.Drawing.Color.Red;
            this.comboBoxSP2BColor.BeforeTouchSize = new System.Drawing.Size(72, 23);
            this.comboBoxSP2BColor.ColorUISize = new System.Drawing.Size(208, 230);
            resources.ApplyResources(this.comboBoxSP2BColor, "comboBoxSP2BColor");
            this.comboBoxSP2BColor.IsBackStageButton = false;
            this.comboBoxSP2BColor.Name = "comboBoxSP2BColor";
            this.comboBoxSP2BColor.SelectedAsBackcolor = true;
            this.comboBoxSP2BColor.SelectedColor = System.Drawing.Color.Red;
            this.comboBoxSP2BColor.UseVisualStyleBackColor = false;
            // 
            // comboBoxSP2AColor
            // 
            this.comboBoxSP2AColor.BackColor = System.Drawing.Color.Red;
            this.comboBoxSP2AColor.BeforeTouchSize = new System.Drawing.Size(72, 23);
            this.comboBoxSP2AColor.ColorUISize = new System.Drawing.Size(208, 230);
            this.comboBoxSP2AColor.IsBackStageButton = false;
            resources.ApplyResources(this.comboBoxSP2AColor, "comboBoxSP2AColor");
            this.comboBoxSP2AColor.Name = "comboBoxSP2AColor";
            this.comboBoxSP2AColor.SelectedAsBackcolor = true;
            this.comboBoxSP2AColor.SelectedColor = System.Drawing.Color.Red;
            this.comboBoxSP2AColor.UseVisualStyleBackColor = false;
            // 
            // comboBoxSP2AStyle
            // 
            resources.ApplyResources(this.comboBoxSP2AStyle, "comboBoxSP2AStyle");
            this.comboBoxSP2AStyle.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxSP2AStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSP2AStyle.DropDownWidth = 72;
            this.comboBoxSP2AStyle.Name = "comboBoxSP2AStyle";
            this.comboBoxSP2AStyle.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBoxLineStyle_DrawItem);
            // 
            // label40
            // 
            resources.ApplyResources(this.label40, "label40");
            this.label40.Name = "label40";
            // 
            // comboBoxSP2BStyle
            // 
            resources.ApplyResources(this.comboBoxSP2BStyle, "comboBoxSP2BStyle");
            this.comboBoxSP2BStyle.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxSP2BStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSP2BStyle.DropDownWidth = 72;
            this.comboBoxSP2BStyle.Name = "comboBoxSP2BStyle";
            this.comboBoxSP2BStyle.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBoxLineStyle_DrawItem);
            // 
            // label41
            // 
            resources.ApplyResources(this.label41, "label41");
            this.label41.Name = "label41";
            // 
            // label42
            // 
            resources.ApplyResources(this.label42, "label42");
            this.label42.Name = "label42";
            // 
            // comboBoxSP2CStyle
            // 
            resources.ApplyResources(this.comboBoxSP2CStyle, "comboBoxSP2CStyle");
            this.comboBoxSP2CStyle.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxSP2CStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSP2CStyle.DropDownWidth = 72;
            this.comboBoxSP2CStyle.Name = "comboBoxSP2CStyle";
            this.comboBoxSP2CStyle.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBoxLineStyle_DrawItem);
            // 
            // label43
            // 
            resources.ApplyResources(this.label43, "label43");
            this.label43.Name = "label43";
            // 
            // comboBoxSP2UStyle
            // 
            resources.ApplyResources(this.comboBoxSP2UStyle, "comboBoxSP2UStyle");
            this.comboBoxSP2UStyle.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxSP2UStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSP2UStyle.DropDownWidth = 72;
            this.comboBoxSP2UStyle.Name = "comboBoxSP2UStyle";
            this.comboBoxSP2UStyle.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBoxLineStyle_DrawItem);
            // 
            // tabPageResults
            // 
            this.tabPageResults.Controls.Add(this.groupBox14);
            resources.ApplyResources(this.tabPageResults, "tabPageResults");
            this.tabPageResults.Name = "tabPageResults";
            this.tabPageResults.UseVisualStyleBackColor = true;
            // 
            // groupBox14
            // 
            this.groupBox14.Controls.Add(this.RPItemWithFontTextBox);
            this.groupBox14.Controls.Add(this.RPFontUnderlineButton);
            this.groupBox14.Controls.Add(this.RPFontItalicButton);
            this.groupBox14.Controls.Add(this.RPFontBoldButton);
            this.groupBox14.Controls.Add(this.RPFontSizeNumericUpDown);
            this.groupBox14.Controls.Add(this.RPFontNameComboBox);
            this.groupBox14.Controls.Add(this.UseNORRITIXDeafultSettingsCheckBox);
            this.groupBox14.Controls.Add(this.SuppressLaggingZerosCheckBox);
            this.groupBox14.Controls.Add(this.HideZeroValuesCheckBox);
            this.groupBox14.Controls.Add(this.dataGridViewResultPrecision);
            this.groupBox14.Controls.Add(this.UnitListBox);
            this.groupBox14.Controls.Add(this.ResultParameterListBox);
            this.groupBox14.Controls.Add(this.label57);
            this.groupBox14.Controls.Add(this.label56);
            this.groupBox14.Controls.Add(this.label3);
            resources.ApplyResources(this.groupBox14, "groupBox14");
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.TabStop = false;
            // 
            // RPItemWithFontTextBox
            // 
            resources.ApplyResources(this.RPItemWithFontTextBox, "RPItemWithFontTextBox");
            this.RPItemWithFontTextBox.Name = "RPItemWithFontTextBox";
            // 
            // RPFontUnderlineButton
            // 
            resources.ApplyResources(this.RPFontUnderlineButton, "RPFontUnderlineButton");
            this.RPFontUnderlineButton.Image = global::QuadeVex.Properties.Resources.UnderlineImageButton;
            this.RPFontUnderlineButton.Name = "RPFontUnderlineButton";
            this.RPFontUnderlineButton.UseVisualStyleBackColor = true;
            this.RPFontUnderlineButton.Click += new System.EventHandler(this.RPFontUnderlineButton_Click);
            // 
            // RPFontItalicButton
            // 
            resources.ApplyResources(this.RPFontItalicButton, "RPFontItalicButton");
            this.RPFontItalicButton.Image = global::QuadeVex.Properties.Resources.ItalicImageButton;
            this.RPFontItalicButton.Name = "RPFontItalicButton";
            this.RPFontItalicButton.UseVisualStyleBackColor = true;
            this.RPFontItalicButton.Click += new System.EventHandler(this.RPFontItalicButton_Click);
            // 
            // RPFontBoldButton
            // 
            resources.ApplyResources(this.RPFontBoldButton, "RPFontBoldButton");
            this.RPFontBoldButton.Image = global::QuadeVex.Properties.Resources.BoldImageButton;
            this.RPFontBoldButton.Name = "RPFontBoldButton";
            this.RPFontBoldButton.UseVisualStyleBackColor = true;
            this.RPFontBoldButton.Click += new System.EventHandler(this.RPFontBoldButton_Click);
            // 
            // RPFontSizeNumericUpDown
            // 
            resources.ApplyResources(this.RPFontSizeNumericUpDown, "RPFontSizeNumericUpDown");
            this.RPFontSizeNumericUpDown.Maximum = new decimal(new int[] {
            40,
            0,
            0,
            0});
            this.RPFontSizeNumericUpDown.Minimum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.RPFontSizeNumericUpDown.Name = "RPFontSizeNumericUpDown";
            this.RPFontSizeNumericUpDown.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.RPFontSizeNumericUpDown.ValueChanged += new System.EventHandler(this.RPFontSizeNumericUpDown_ValueChanged);
            // 
            // RPFontNameComboBox
            // 
            resources.ApplyResources(this.RPFontNameComboBox, "RPFontNameComboBox");
            this.RPFontNameComboBox.FormattingEnabled = true;
            this.RPFontNameComboBox.Items.AddRange(new object[] {
            resources.GetString("RPFontNameComboBox.Items"),
            resources.GetString("RPFontNameComboBox.Items1"),
            resources.GetString("RPFontNameComboBox.Items2"),
            resources.GetString("RPFontNameComboBox.Items3"),
            resources.GetString("RPFontNameComboBox.Items4"),
            resources.GetString("RPFontNameComboBox.Items5"),
            resources.GetString("RPFontNameComboBox.Items6"),
            resources.GetString("RPFontNameComboBox.Items7"),
            resources.GetString("RPFontNameComboBox.Items8"),
            resources.GetString("RPFontNameComboBox.Items9"),
            resources.GetString("RPFontNameComboBox.Items10"),
            resources.GetString("RPFontNameComboBox.Items11"),
            resources.GetString("RPFontNameComboBox.Items12"),
            resources.GetString("RPFontNameComboBox.Items13")});
            this.RPFontNameComboBox.Name = "RPFontNameComboBox";
            this.RPFontNameComboBox.SelectedIndexChanged += new System.EventHandler(this.RPFontNameComboBox_SelectedIndexChanged);
            // 
            // UseNORRITIXDeafultSettingsCheckBox
            // 
            resources.ApplyResources(this.UseNORRITIXDeafultSettingsCheckBox, "UseNORRITIXDeafultSettingsCheckBox");
            this.UseNORRITIXDeafultSettingsCheckBox.Name = "UseNORRITIXDeafultSettingsCheckBox";
            this.UseNORRITIXDeafultSettingsCheckBox.UseVisualStyleBackColor = true;
            // 
            // SuppressLaggingZerosCheckBox
            // 
            resources.ApplyResources(this.SuppressLaggingZerosCheckBox, "SuppressLaggingZerosCheckBox");
            this.SuppressLaggingZerosCheckBox.Name = "SuppressLaggingZerosCheckBox";
            this.SuppressLaggingZerosCheckBox.UseVisualStyleBackColor = true;
            this.SuppressLaggingZerosCheckBox.CheckedChanged += new System.EventHandler(this.SuppressLaggingZerosCheckBox_CheckedChanged);
            // 
            // HideZeroValuesCheckBox
            // 
            resources.ApplyResources(this.HideZeroValuesCheckBox, "HideZeroValuesCheckBox");
            this.HideZeroValuesCheckBox.Name = "HideZeroValuesCheckBox";
            this.HideZeroValuesCheckBox.UseVisualStyleBackColor = true;
            this.HideZeroValuesCheckBox.CheckedChanged += new System.EventHandler(this.HideZeroValuesCheckBox_CheckedChanged);
            // 
            // dataGridViewResultPrecision
            // 
            this.dataGridViewResultPrecision.AllowUserToAddRows = false;
            this.dataGridViewResultPrecision.AllowUserToDeleteRows = false;
            this.dataGridViewResultPrecision.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataGridViewResultPrecision.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Raised;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewResultPrecision.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewResultPrecision.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.Format = "N0";
            dataGridViewCellStyle2.NullValue = null;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewResultPrecision.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.dataGridViewResultPrecision, "dataGridViewResultPrecision");
            this.dataGridViewResultPrecision.Name = "dataGridViewResultPrecision";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewResultPrecision.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewResultPrecision.RowHeadersVisible = false;
            this.dataGridViewResultPrecision.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewResultPrecision_CellValueChanged);
            // 
            // UnitListBox
            // 
            this.UnitListBox.FormattingEnabled = true;
            resources.ApplyResources(this.UnitListBox, "UnitListBox");
            this.UnitListBox.Name = "UnitListBox";
            this.UnitListBox.SelectedIndexChanged += new System.EventHandler(this.UnitListBox_SelectedIndexChanged);
            // 
            // ResultParameterListBox
            // 
            this.ResultParameterListBox.FormattingEnabled = true;
            resources.ApplyResources(this.ResultParameterListBox, "ResultParameterListBox");
            this.ResultParameterListBox.Name = "ResultParameterListBox";
            this.ResultParameterListBox.SelectedIndexChanged += new System.EventHandler(this.ResultParameterListBox_SelectedIndexChanged);
            // 
            // label57
            // 
            resources.ApplyResources(this.label57, "label57");
            this.label57.Name = "label57";
            // 
            // label56
            // 
            resources.ApplyResources(this.label56, "label56");
            this.label56.Name = "label56";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // tabPagekVBased
            // 
            this.tabPagekVBased.Controls.Add(this.groupBox2);
            resources.ApplyResources(this.tabPagekVBased, "tabPagekVBased");
            this.tabPagekVBased.Name = "tabPagekVBased";
            this.tabPagekVBased.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.buttonSort);
            this.groupBox2.Controls.Add(this.txtBoxkVValue24);
            this.groupBox2.Controls.Add(this.cmbBoxkVColor24);
            this.groupBox2.Controls.Add(this.txtBoxkVValue12);
            this.groupBox2.Controls.Add(this.cmbBoxkVColor12);
            this.groupBox2.Controls.Add(this.txtBoxkVValue23);
            this.groupBox2.Controls.Add(this.cmbBoxkVColor23);
            this.groupBox2.Controls.Add(this.txtBoxkVValue11);
            this.groupBox2.Controls.Add(this.cmbBoxkVColor11);
            this.groupBox2.Controls.Add(this.txtBoxkVValue22);
            this.groupBox2.Controls.Add(this.cmbBoxkVColor22);
            this.groupBox2.Controls.Add(this.txtBoxkVValue10);
            this.groupBox2.Controls.Add(this.cmbBoxkVColor10);
            this.groupBox2.Controls.Add(this.txtBoxkVValue21);
            this.groupBox2.Controls.Add(this.cmbBoxkVColor21);
            this.groupBox2.Controls.Add(this.txtBoxkVValue9);
            this.groupBox2.Controls.Add(this.cmbBoxkVColor9);
            this.groupBox2.Controls.Add(this.txtBoxkVValue20);
            this.groupBox2.Controls.Add(this.cmbBoxkVColor20);
            this.groupBox2.Controls.Add(this.txtBoxkVValue8);
            this.groupBox2.Controls.Add(this.cmbBoxkVColor8);
            this.groupBox2.Controls.Add(this.txtBoxkVValue19);
            this.groupBox2.Controls.Add(this.cmbBoxkVColor19);
            this.groupBox2.Controls.Add(this.txtBoxkVValue7);
            this.groupBox2.Controls.Add(this.cmbBoxkVColor7);
            this.groupBox2.Controls.Add(this.txtBoxkVValue18);
            this.groupBox2.Controls.Add(this.cmbBoxkVColor18);
            this.groupBox2.Controls.Add(this.txtBoxkVValue6);
            this.groupBox2.Controls.Add(this.cmbBoxkVColor6);
            this.groupBox2.Controls.Add(this.txtBoxkVValue17);
            this.groupBox2.Controls.Add(this.cmbBoxkVColor17);
            this.groupBox2.Controls.Add(this.txtBoxkVValue5);
            this.groupBox2.Controls.Add(this.cmbBoxkVColor5);
            this.groupBox2.Controls.Add(this.txtBoxkVValue16);
            this.groupBox2.Controls.Add(this.cmbBoxkVColor16);
            this.groupBox2.Controls.Add(this.txtBoxkVValue4);
            this.groupBox2.Controls.Add(this.cmbBoxkVColor4);
            this.groupBox2.Controls.Add(this.txtBoxkVValue15);
            this.groupBox2.Controls.Add(this.cmbBoxkVColor15);
            this.groupBox2.Controls.Add(this.txtBoxkVValue3);
            this.groupBox2.Controls.Add(this.cmbBoxkVColor3);
            this.groupBox2.Controls.Add(this.txtBoxkVValue14);
            this.groupBox2.Controls.Add(this.cmbBoxkVColor14);
            this.groupBox2.Controls.Add(this.txtBoxkVValue2);
            this.groupBox2.Controls.Add(this.cmbBoxkVColor2);
            this.groupBox2.Controls.Add(this.txtBoxkVValue13);
            this.groupBox2.Controls.Add(this.cmbBoxkVColor13);
            this.groupBox2.Controls.Add(this.txtBoxkVValue1);
            this.groupBox2.Controls.Add(this.cmbBoxkVColor1);
            this.groupBox2.Controls.Add(this.buttonkVDelete);
            this.groupBox2.Controls.Add(this.buttonkVAdd);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // buttonSort
            // 
            resources.ApplyResources(this.buttonSort, "buttonSort");
            this.buttonSort.Name = "buttonSort";
            this.buttonSort.Click += new System.EventHandler(this.SortkVValues_Click);
            // 
            // txtBoxkVValue24
            // 
            resources.ApplyResources(this.txtBoxkVValue24, "txtBoxkVValue24");
            this.txtBoxkVValue24.Name = "txtBoxkVValue24";
            this.txtBoxkVValue24.Click += new System.EventHandler(this.txtBoxkVValue_Click);
            this.txtBoxkVValue24.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxkVValue_KeyPress);
            this.txtBoxkVValue24.Leave += new System.EventHandler(this.txtBoxkVValue_Leave);
            this.txtBoxkVValue24.Validating += new System.ComponentModel.CancelEventHandler(this.txtBoxkVValue_Validating);
            this.txtBoxkVValue24.Validated += new System.EventHandler(this.txtBoxkVValue_Validated);
            // 
            // cmbBoxkVColor24
            // 
            resources.ApplyResources(this.cmbBoxkVColor24, "cmbBoxkVColor24");
            this.cmbBoxkVColor24.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbBoxkVColor24.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBoxkVColor24.DropDownWidth = 175;
            this.cmbBoxkVColor24.Name = "cmbBoxkVColor24";
            this.cmbBoxkVColor24.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBoxSelectColor_DrawItem);
            this.cmbBoxkVColor24.Click += new System.EventHandler(this.comboBoxSelectColor_Click);
            // 
            // txtBoxkVValue12
            // 
            resources.ApplyResources(this.txtBoxkVValue12, "txtBoxkVValue12");
            this.txtBoxkVValue12.Name = "txtBoxkVValue12";
            this.txtBoxkVValue12.Click += new System.EventHandler(this.txtBoxkVValue_Click);
            this.txtBoxkVValue12.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxkVValue_KeyPress);
            this.txtBoxkVValue12.Leave += new System.EventHandler(this.txtBoxkVValue_Leave);
            this.txtBoxkVValue12.Validating += new System.ComponentModel.CancelEventHandler(this.txtBoxkVValue_Validating);
            this.txtBoxkVValue12.Validated += new System.EventHandler(this.txtBoxkVValue_Validated);
            // 
            // cmbBoxkVColor12
            // 
            resources.ApplyResources(this.cmbBoxkVColor12, "cmbBoxkVColor12");
            this.cmbBoxkVColor12.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbBoxkVColor12.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBoxkVColor12.DropDownWidth = 175;
            this.cmbBoxkVColor12.Name = "cmbBoxkVColor12";
            this.cmbBoxkVColor12.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBoxSelectColor_DrawItem);
            this.cmbBoxkVColor12.Click += new System.EventHandler(this.comboBoxSelectColor_Click);
            // 
            // txtBoxkVValue23
            // 
            resources.ApplyResources(this.txtBoxkVValue23, "txtBoxkVValue23");
            this.txtBoxkVValue23.Name = "txtBoxkVValue23";
            this.txtBoxkVValue23.Click += new System.EventHandler(this.txtBoxkVValue_Click);
            this.txtBoxkVValue23.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxkVValue_KeyPress);
            this.txtBoxkVValue23.Leave += new System.EventHandler(this.txtBoxkVValue_Leave);
            this.txtBoxkVValue23.Validating += new System.ComponentModel.CancelEventHandler(this.txtBoxkVValue_Validating);
            this.txtBoxkVValue23.Validated += new System.EventHandler(this.txtBoxkVValue_Validated);
            // 
            // cmbBoxkVColor23
            // 
            resources.ApplyResources(this.cmbBoxkVColor23, "cmbBoxkVColor23");
            this.cmbBoxkVColor23.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbBoxkVColor23.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBoxkVColor23.DropDownWidth = 175;
            this.cmbBoxkVColor23.Name = "cmbBoxkVColor23";
            this.cmbBoxkVColor23.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBoxSelectColor_DrawItem);
            this.cmbBoxkVColor23.Click += new System.EventHandler(this.comboBoxSelectColor_Click);
            // 
            // txtBoxkVValue11
            // 
            resources.ApplyResources(this.txtBoxkVValue11, "txtBoxkVValue11");
            this.txtBoxkVValue11.Name = "txtBoxkVValue11";
            this.txtBoxkVValue11.Click += new System.EventHandler(this.txtBoxkVValue_Click);
            this.txtBoxkVValue11.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxkVValue_KeyPress);
            this.txtBoxkVValue11.Leave += new System.EventHandler(this.txtBoxkVValue_Leave);
            this.txtBoxkVValue11.Validating += new System.ComponentModel.CancelEventHandler(this.txtBoxkVValue_Validating);
            this.txtBoxkVValue11.Validated += new System.EventHandler(this.txtBoxkVValue_Validated);
            // 
            // cmbBoxkVColor11
            // 
            resources.ApplyResources(this.cmbBoxkVColor11, "cmbBoxkVColor11");
            this.cmbBoxkVColor11.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbBoxkVColor11.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBoxkVColor11.DropDownWidth = 175;
            this.cmbBoxkVColor11.Name = "cmbBoxkVColor11";
            this.cmbBoxkVColor11.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBoxSelectColor_DrawItem);
            this.cmbBoxkVColor11.Click += new System.EventHandler(this.comboBoxSelectColor_Click);
            // 
            // txtBoxkVValue22
            // 
            resources.ApplyResources(this.txtBoxkVValue22, "txtBoxkVValue22");
            this.txtBoxkVValue22.Name = "txtBoxkVValue22";
            this.txtBoxkVValue22.Click += new System.EventHandler(this.txtBoxkVValue_Click);
            this.txtBoxkVValue22.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxkVValue_KeyPress);
            this.txtBoxkVValue22.Leave += new System.EventHandler(this.txtBoxkVValue_Leave);
            this.txtBoxkVValue22.Validating += new System.ComponentModel.CancelEventHandler(this.txtBoxkVValue_Validating);
            this.txtBoxkVValue22.Validated += new System.EventHandler(this.txtBoxkVValue_Validated);
            // 
            // cmbBoxkVColor22
            // 
            resources.ApplyResources(this.cmbBoxkVColor22, "cmbBoxkVColor22");
            this.cmbBoxkVColor22.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbBoxkVColor22.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBoxkVColor22.DropDownWidth = 175;
            this.cmbBoxkVColor22.Name = "cmbBoxkVColor22";
            this.cmbBoxkVColor22.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBoxSelectColor_DrawItem);
            this.cmbBoxkVColor22.Click += new System.EventHandler(this.comboBoxSelectColor_Click);
            // 
            // txtBoxkVValue10
            // 
            resources.ApplyResources(this.txtBoxkVValue10, "txtBoxkVValue10");
            this.txtBoxkVValue10.Name = "txtBoxkVValue10";
            this.txtBoxkVValue10.Click += new System.EventHandler(this.txtBoxkVValue_Click);
            this.txtBoxkVValue10.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxkVValue_KeyPress);
            this.txtBoxkVValue10.Leave += new System.EventHandler(this.txtBoxkVValue_Leave);
            this.txtBoxkVValue10.Validating += new System.ComponentModel.CancelEventHandler(this.txtBoxkVValue_Validating);
            this.txtBoxkVValue10.Validated += new System.EventHandler(this.txtBoxkVValue_Validated);
            // 
            // cmbBoxkVColor10
            // 
            resources.ApplyResources(this.cmbBoxkVColor10, "cmbBoxkVColor10");
            this.cmbBoxkVColor10.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbBoxkVColor10.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBoxkVColor10.DropDownWidth = 175;
            this.cmbBoxkVColor10.Name = "cmbBoxkVColor10";
            this.cmbBoxkVColor10.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBoxSelectColor_DrawItem);
            this.cmbBoxkVColor10.Click += new System.EventHandler(this.comboBoxSelectColor_Click);
            // 
            // txtBoxkVValue21
            // 
            resources.ApplyResources(this.txtBoxkVValue21, "txtBoxkVValue21");
            this.txtBoxkVValue21.Name = "txtBoxkVValue21";
            this.txtBoxkVValue21.Click += new System.EventHandler(this.txtBoxkVValue_Click);
            this.txtBoxkVValue21.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxkVValue_KeyPress);
            this.txtBoxkVValue21.Leave += new System.EventHandler(this.txtBoxkVValue_Leave);
            this.txtBoxkVValue21.Validating += new System.ComponentModel.CancelEventHandler(this.txtBoxkVValue_Validating);
            this.txtBoxkVValue21.Validated += new System.EventHandler(this.txtBoxkVValue_Validated);
            // 
            // cmbBoxkVColor21
            // 
            resources.ApplyResources(this.cmbBoxkVColor21, "cmbBoxkVColor21");
            this.cmbBoxkVColor21.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbBoxkVColor21.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBoxkVColor21.DropDownWidth = 175;
            this.cmbBoxkVColor21.Name = "cmbBoxkVColor21";
            this.cmbBoxkVColor21.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBoxSelectColor_DrawItem);
            this.cmbBoxkVColor21.Click += new System.EventHandler(this.comboBoxSelectColor_Click);
            // 
            // txtBoxkVValue9
            // 
            resources.ApplyResources(this.txtBoxkVValue9, "txtBoxkVValue9");
            this.txtBoxkVValue9.Name = "txtBoxkVValue9";
            this.txtBoxkVValue9.Click += new System.EventHandler(this.txtBoxkVValue_Click);
            this.txtBoxkVValue9.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxkVValue_KeyPress);
            this.txtBoxkVValue9.Leave += new System.EventHandler(this.txtBoxkVValue_Leave);
            this.txtBoxkVValue9.Validating += new System.ComponentModel.CancelEventHandler(this.txtBoxkVValue_Validating);
            this.txtBoxkVValue9.Validated += new System.EventHandler(this.txtBoxkVValue_Validated);
            // 
            // cmbBoxkVColor9
            // 
            resources.ApplyResources(this.cmbBoxkVColor9, "cmbBoxkVColor9");
            this.cmbBoxkVColor9.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbBoxkVColor9.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBoxkVColor9.DropDownWidth = 175;
            this.cmbBoxkVColor9.Name = "cmbBoxkVColor9";
            this.cmbBoxkVColor9.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBoxSelectColor_DrawItem);
            this.cmbBoxkVColor9.Click += new System.EventHandler(this.comboBoxSelectColor_Click);
            // 
            // txtBoxkVValue20
            // 
            resources.ApplyResources(this.txtBoxkVValue20, "txtBoxkVValue20");
            this.txtBoxkVValue20.Name = "txtBoxkVValue20";
            this.txtBoxkVValue20.Click += new System.EventHandler(this.txtBoxkVValue_Click);
            this.txtBoxkVValue20.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxkVValue_KeyPress);
            this.txtBoxkVValue20.Leave += new System.EventHandler(this.txtBoxkVValue_Leave);
            this.txtBoxkVValue20.Validating += new System.ComponentModel.CancelEventHandler(this.txtBoxkVValue_Validating);
            this.txtBoxkVValue20.Validated += new System.EventHandler(this.txtBoxkVValue_Validated);
            // 
            // cmbBoxkVColor20
            // 
            resources.ApplyResources(this.cmbBoxkVColor20, "cmbBoxkVColor20");
            this.cmbBoxkVColor20.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbBoxkVColor20.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBoxkVColor20.DropDownWidth = 175;
            this.cmbBoxkVColor20.Name = "cmbBoxkVColor20";
            this.cmbBoxkVColor20.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBoxSelectColor_DrawItem);
            this.cmbBoxkVColor20.Click += new System.EventHandler(this.comboBoxSelectColor_Click);
            // 
            // txtBoxkVValue8
            // 
            resources.ApplyResources(this.txtBoxkVValue8, "txtBoxkVValue8");
            this.txtBoxkVValue8.Name = "txtBoxkVValue8";
            this.txtBoxkVValue8.Click += new System.EventHandler(this.txtBoxkVValue_Click);
            this.txtBoxkVValue8.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxkVValue_KeyPress);
            this.txtBoxkVValue8.Leave += new System.EventHandler(this.txtBoxkVValue_Leave);
            this.txtBoxkVValue8.Validating += new System.ComponentModel.CancelEventHandler(this.txtBoxkVValue_Validating);
            this.txtBoxkVValue8.Validated += new System.EventHandler(this.txtBoxkVValue_Validated);
            // 
            // cmbBoxkVColor8
            // 
            resources.ApplyResources(this.cmbBoxkVColor8, "cmbBoxkVColor8");
            this.cmbBoxkVColor8.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbBoxkVColor8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBoxkVColor8.DropDownWidth = 175;
            this.cmbBoxkVColor8.Name = "cmbBoxkVColor8";
            this.cmbBoxkVColor8.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBoxSelectColor_DrawItem);
            this.cmbBoxkVColor8.Click += new System.EventHandler(this.comboBoxSelectColor_Click);
            // 
            // txtBoxkVValue19
            // 
            resources.ApplyResources(this.txtBoxkVValue19, "txtBoxkVValue19");
            this.txtBoxkVValue19.Name = "txtBoxkVValue19";
            this.txtBoxkVValue19.Click += new System.EventHandler(this.txtBoxkVValue_Click);
            this.txtBoxkVValue19.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxkVValue_KeyPress);
            this.txtBoxkVValue19.Leave += new System.EventHandler(this.txtBoxkVValue_Leave);
            this.txtBoxkVValue19.Validating += new System.ComponentModel.CancelEventHandler(this.txtBoxkVValue_Validating);
            this.txtBoxkVValue19.Validated += new System.EventHandler(this.txtBoxkVValue_Validated);
            // 
            // cmbBoxkVColor19
            // 
            resources.ApplyResources(this.cmbBoxkVColor19, "cmbBoxkVColor19");
            this.cmbBoxkVColor19.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbBoxkVColor19.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBoxkVColor19.DropDownWidth = 175;
            this.cmbBoxkVColor19.Name = "cmbBoxkVColor19";
            this.cmbBoxkVColor19.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBoxSelectColor_DrawItem);
            this.cmbBoxkVColor19.Click += new System.EventHandler(this.comboBoxSelectColor_Click);
            // 
            // txtBoxkVValue7
            // 
            resources.ApplyResources(this.txtBoxkVValue7, "txtBoxkVValue7");
            this.txtBoxkVValue7.Name = "txtBoxkVValue7";
            this.txtBoxkVValue7.Click += new System.EventHandler(this.txtBoxkVValue_Click);
            this.txtBoxkVValue7.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxkVValue_KeyPress);
            this.txtBoxkVValue7.Leave += new System.EventHandler(this.txtBoxkVValue_Leave);
            this.txtBoxkVValue7.Validating += new System.ComponentModel.CancelEventHandler(this.txtBoxkVValue_Validating);
            this.txtBoxkVValue7.Validated += new System.EventHandler(this.txtBoxkVValue_Validated);
            // 
            // cmbBoxkVColor7
            // 
            resources.ApplyResources(this.cmbBoxkVColor7, "cmbBoxkVColor7");
            this.cmbBoxkVColor7.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbBoxkVColor7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBoxkVColor7.DropDownWidth = 175;
            this.cmbBoxkVColor7.Name = "cmbBoxkVColor7";
            this.cmbBoxkVColor7.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBoxSelectColor_DrawItem);
            this.cmbBoxkVColor7.Click += new System.EventHandler(this.comboBoxSelectColor_Click);
            // 
            // txtBoxkVValue18
            // 
            resources.ApplyResources(this.txtBoxkVValue18, "txtBoxkVValue18");
            this.txtBoxkVValue18.Name = "txtBoxkVValue18";
            this.txtBoxkVValue18.Click += new System.EventHandler(this.txtBoxkVValue_Click);
            this.txtBoxkVValue18.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxkVValue_KeyPress);
            this.txtBoxkVValue18.Leave += new System.EventHandler(this.txtBoxkVValue_Leave);
            this.txtBoxkVValue18.Validating += new System.ComponentModel.CancelEventHandler(this.txtBoxkVValue_Validating);
            this.txtBoxkVValue18.Validated += new System.EventHandler(this.txtBoxkVValue_Validated);
            // 
            // cmbBoxkVColor18
            // 
            resources.ApplyResources(this.cmbBoxkVColor18, "cmbBoxkVColor18");
            this.cmbBoxkVColor18.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbBoxkVColor18.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBoxkVColor18.DropDownWidth = 175;
            this.cmbBoxkVColor18.Name = "cmbBoxkVColor18";
            this.cmbBoxkVColor18.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBoxSelectColor_DrawItem);
            this.cmbBoxkVColor18.Click += new System.EventHandler(this.comboBoxSelectColor_Click);
            // 
            // txtBoxkVValue6
            // 
            resources.ApplyResources(this.txtBoxkVValue6, "txtBoxkVValue6");
            this.txtBoxkVValue6.Name = "txtBoxkVValue6";
            this.txtBoxkVValue6.Click += new System.EventHandler(this.txtBoxkVValue_Click);
            this.txtBoxkVValue6.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxkVValue_KeyPress);
            this.txtBoxkVValue6.Leave += new System.EventHandler(this.txtBoxkVValue_Leave);
            this.txtBoxkVValue6.Validating += new System.ComponentModel.CancelEventHandler(this.txtBoxkVValue_Validating);
            this.txtBoxkVValue6.Validated += new System.EventHandler(this.txtBoxkVValue_Validated);
            // 
            // cmbBoxkVColor6
            // 
            resources.ApplyResources(this.cmbBoxkVColor6, "cmbBoxkVColor6");
            this.cmbBoxkVColor6.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbBoxkVColor6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBoxkVColor6.DropDownWidth = 175;
            this.cmbBoxkVColor6.Name = "cmbBoxkVColor6";
            this.cmbBoxkVColor6.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBoxSelectColor_DrawItem);
            this.cmbBoxkVColor6.Click += new System.EventHandler(this.comboBoxSelectColor_Click);
            // 
            // txtBoxkVValue17
            // 
            resources.ApplyResources(this.txtBoxkVValue17, "txtBoxkVValue17");
            this.txtBoxkVValue17.Name = "txtBoxkVValue17";
            this.txtBoxkVValue17.Click += new System.EventHandler(this.txtBoxkVValue_Click);
            this.txtBoxkVValue17.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxkVValue_KeyPress);
            this.txtBoxkVValue17.Leave += new System.EventHandler(this.txtBoxkVValue_Leave);
            this.txtBoxkVValue17.Validating += new System.ComponentModel.CancelEventHandler(this.txtBoxkVValue_Validating);
            this.txtBoxkVValue17.Validated += new System.EventHandler(this.txtBoxkVValue_Validated);
            // 
            // cmbBoxkVColor17
            // 
            resources.ApplyResources(this.cmbBoxkVColor17, "cmbBoxkVColor17");
            this.cmbBoxkVColor17.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbBoxkVColor17.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBoxkVColor17.DropDownWidth = 175;
            this.cmbBoxkVColor17.Name = "cmbBoxkVColor17";
            this.cmbBoxkVColor17.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBoxSelectColor_DrawItem);
            this.cmbBoxkVColor17.Click += new System.EventHandler(this.comboBoxSelectColor_Click);
            // 
            // txtBoxkVValue5
            // 
            resources.ApplyResources(this.txtBoxkVValue5, "txtBoxkVValue5");
            this.txtBoxkVValue5.Name = "txtBoxkVValue5";
            this.txtBoxkVValue5.Click += new System.EventHandler(this.txtBoxkVValue_Click);
            this.txtBoxkVValue5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxkVValue_KeyPress);
            this.txtBoxkVValue5.Leave += new System.EventHandler(this.txtBoxkVValue_Leave);
            this.txtBoxkVValue5.Validating += new System.ComponentModel.CancelEventHandler(this.txtBoxkVValue_Validating);
            this.txtBoxkVValue5.Validated += new System.EventHandler(this.txtBoxkVValue_Validated);
            // 
            // cmbBoxkVColor5
            // 
            resources.ApplyResources(this.cmbBoxkVColor5, "cmbBoxkVColor5");
            this.cmbBoxkVColor5.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbBoxkVColor5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBoxkVColor5.DropDownWidth = 175;
            this.cmbBoxkVColor5.Name = "cmbBoxkVColor5";
            this.cmbBoxkVColor5.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBoxSelectColor_DrawItem);
            this.cmbBoxkVColor5.Click += new System.EventHandler(this.comboBoxSelectColor_Click);
            // 
            // txtBoxkVValue16
            // 
            resources.ApplyResources(this.txtBoxkVValue16, "txtBoxkVValue16");
            this.txtBoxkVValue16.Name = "txtBoxkVValue16";
            this.txtBoxkVValue16.Click += new System.EventHandler(this.txtBoxkVValue_Click);
            this.txtBoxkVValue16.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxkVValue_KeyPress);
            this.txtBoxkVValue16.Leave += new System.EventHandler(this.txtBoxkVValue_Leave);
            this.txtBoxkVValue16.Validating += new System.ComponentModel.CancelEventHandler(this.txtBoxkVValue_Validating);
            this.txtBoxkVValue16.Validated += new System.EventHandler(this.txtBoxkVValue_Validated);
            // 
            // cmbBoxkVColor16
            // 
            resources.ApplyResources(this.cmbBoxkVColor16, "cmbBoxkVColor16");
            this.cmbBoxkVColor16.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbBoxkVColor16.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBoxkVColor16.DropDownWidth = 175;
            this.cmbBoxkVColor16.Name = "cmbBoxkVColor16";
            this.cmbBoxkVColor16.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBoxSelectColor_DrawItem);
            this.cmbBoxkVColor16.Click += new System.EventHandler(this.comboBoxSelectColor_Click);
            // 
            // txtBoxkVValue4
            // 
            resources.ApplyResources(this.txtBoxkVValue4, "txtBoxkVValue4");
            this.txtBoxkVValue4.Name = "txtBoxkVValue4";
            this.txtBoxkVValue4.Click += new System.EventHandler(this.txtBoxkVValue_Click);
            this.txtBoxkVValue4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxkVValue_KeyPress);
            this.txtBoxkVValue4.Leave += new System.EventHandler(this.txtBoxkVValue_Leave);
            this.txtBoxkVValue4.Validating += new System.ComponentModel.CancelEventHandler(this.txtBoxkVValue_Validating);
            this.txtBoxkVValue4.Validated += new System.EventHandler(this.txtBoxkVValue_Validated);
            // 
            // cmbBoxkVColor4
            // 
            resources.ApplyResources(this.cmbBoxkVColor4, "cmbBoxkVColor4");
            this.cmbBoxkVColor4.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbBoxkVColor4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBoxkVColor4.DropDownWidth = 175;
            this.cmbBoxkVColor4.Name = "cmbBoxkVColor4";
            this.cmbBoxkVColor4.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBoxSelectColor_DrawItem);
            this.cmbBoxkVColor4.Click += new System.EventHandler(this.comboBoxSelectColor_Click);
            // 
            // txtBoxkVValue15
            // 
            resources.ApplyResources(this.txtBoxkVValue15, "txtBoxkVValue15");
            this.txtBoxkVValue15.Name = "txtBoxkVValue15";
            this.txtBoxkVValue15.Click += new System.EventHandler(this.txtBoxkVValue_Click);
            this.txtBoxkVValue15.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxkVValue_KeyPress);
            this.txtBoxkVValue15.Leave += new System.EventHandler(this.txtBoxkVValue_Leave);
            this.txtBoxkVValue15.Validating += new System.ComponentModel.CancelEventHandler(this.txtBoxkVValue_Validating);
            this.txtBoxkVValue15.Validated += new System.EventHandler(this.txtBoxkVValue_Validated);
            // 
            // cmbBoxkVColor15
            // 
            resources.ApplyResources(this.cmbBoxkVColor15, "cmbBoxkVColor15");
            this.cmbBoxkVColor15.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbBoxkVColor15.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBoxkVColor15.DropDownWidth = 175;
            this.cmbBoxkVColor15.Name = "cmbBoxkVColor15";
            this.cmbBoxkVColor15.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBoxSelectColor_DrawItem);
            this.cmbBoxkVColor15.Click += new System.EventHandler(this.comboBoxSelectColor_Click);
            // 
            // txtBoxkVValue3
            // 
            resources.ApplyResources(this.txtBoxkVValue3, "txtBoxkVValue3");
            this.txtBoxkVValue3.Name = "txtBoxkVValue3";
            this.txtBoxkVValue3.Click += new System.EventHandler(this.txtBoxkVValue_Click);
            this.txtBoxkVValue3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxkVValue_KeyPress);
            this.txtBoxkVValue3.Leave += new System.EventHandler(this.txtBoxkVValue_Leave);
            this.txtBoxkVValue3.Validating += new System.ComponentModel.CancelEventHandler(this.txtBoxkVValue_Validating);
            this.txtBoxkVValue3.Validated += new System.EventHandler(this.txtBoxkVValue_Validated);
            // 
            // cmbBoxkVColor3
            // 
            resources.ApplyResources(this.cmbBoxkVColor3, "cmbBoxkVColor3");
            this.cmbBoxkVColor3.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbBoxkVColor3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBoxkVColor3.DropDownWidth = 175;
            this.cmbBoxkVColor3.Name = "cmbBoxkVColor3";
            this.cmbBoxkVColor3.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBoxSelectColor_DrawItem);
            this.cmbBoxkVColor3.Click += new System.EventHandler(this.comboBoxSelectColor_Click);
            // 
            // txtBoxkVValue14
            // 
            resources.ApplyResources(this.txtBoxkVValue14, "txtBoxkVValue14");
            this.txtBoxkVValue14.Name = "txtBoxkVValue14";
            this.txtBoxkVValue14.Click += new System.EventHandler(this.txtBoxkVValue_Click);
            this.txtBoxkVValue14.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxkVValue_KeyPress);
            this.txtBoxkVValue14.Leave += new System.EventHandler(this.txtBoxkVValue_Leave);
            this.txtBoxkVValue14.Validating += new System.ComponentModel.CancelEventHandler(this.txtBoxkVValue_Validating);
            this.txtBoxkVValue14.Validated += new System.EventHandler(this.txtBoxkVValue_Validated);
            // 
            // cmbBoxkVColor14
            // 
            resources.ApplyResources(this.cmbBoxkVColor14, "cmbBoxkVColor14");
            this.cmbBoxkVColor14.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbBoxkVColor14.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBoxkVColor14.DropDownWidth = 175;
            this.cmbBoxkVColor14.Name = "cmbBoxkVColor14";
            this.cmbBoxkVColor14.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBoxSelectColor_DrawItem);
            this.cmbBoxkVColor14.Click += new System.EventHandler(this.comboBoxSelectColor_Click);
            // 
            // txtBoxkVValue2
            // 
            resources.ApplyResources(this.txtBoxkVValue2, "txtBoxkVValue2");
            this.txtBoxkVValue2.Name = "txtBoxkVValue2";
            this.txtBoxkVValue2.Click += new System.EventHandler(this.txtBoxkVValue_Click);
            this.txtBoxkVValue2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxkVValue_KeyPress);
            this.txtBoxkVValue2.Leave += new System.EventHandler(this.txtBoxkVValue_Leave);
            this.txtBoxkVValue2.Validating += new System.ComponentModel.CancelEventHandler(this.txtBoxkVValue_Validating);
            this.txtBoxkVValue2.Validated += new System.EventHandler(this.txtBoxkVValue_Validated);
            // 
            // cmbBoxkVColor2
            // 
            resources.ApplyResources(this.cmbBoxkVColor2, "cmbBoxkVColor2");
            this.cmbBoxkVColor2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbBoxkVColor2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBoxkVColor2.DropDownWidth = 175;
            this.cmbBoxkVColor2.Name = "cmbBoxkVColor2";
            this.cmbBoxkVColor2.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBoxSelectColor_DrawItem);
            this.cmbBoxkVColor2.Click += new System.EventHandler(this.comboBoxSelectColor_Click);
            // 
            // txtBoxkVValue13
            // 
            resources.ApplyResources(this.txtBoxkVValue13, "txtBoxkVValue13");
            this.txtBoxkVValue13.Name = "txtBoxkVValue13";
            this.txtBoxkVValue13.Click += new System.EventHandler(this.txtBoxkVValue_Click);
            this.txtBoxkVValue13.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxkVValue_KeyPress);
            this.txtBoxkVValue13.Leave += new System.EventHandler(this.txtBoxkVValue_Leave);
            this.txtBoxkVValue13.Validating += new System.ComponentModel.CancelEventHandler(this.txtBoxkVValue_Validating);
            this.txtBoxkVValue13.Validated += new System.EventHandler(this.txtBoxkVValue_Validated);
            // 
            // cmbBoxkVColor13
            // 
            resources.ApplyResources(this.cmbBoxkVColor13, "cmbBoxkVColor13");
            this.cmbBoxkVColor13.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbBoxkVColor13.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBoxkVColor13.DropDownWidth = 175;
            this.cmbBoxkVColor13.Name = "cmbBoxkVColor13";
            this.cmbBoxkVColor13.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBoxSelectColor_DrawItem);
            this.cmbBoxkVColor13.Click += new System.EventHandler(this.comboBoxSelectColor_Click);
            // 
            // txtBoxkVValue1
            // 
            resources.ApplyResources(this.txtBoxkVValue1, "txtBoxkVValue1");
            this.txtBoxkVValue1.Name = "txtBoxkVValue1";
            this.txtBoxkVValue1.Click += new System.EventHandler(this.txtBoxkVValue_Click);
            this.txtBoxkVValue1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxkVValue_KeyPress);
            this.txtBoxkVValue1.Leave += new System.EventHandler(this.txtBoxkVValue_Leave);
            this.txtBoxkVValue1.Validating += new System.ComponentModel.CancelEventHandler(this.txtBoxkVValue_Validating);
            this.txtBoxkVValue1.Validated += new System.EventHandler(this.txtBoxkVValue_Validated);
            // 
            // cmbBoxkVColor1
            // 
            resources.ApplyResources(this.cmbBoxkVColor1, "cmbBoxkVColor1");
            this.cmbBoxkVColor1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbBoxkVColor1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBoxkVColor1.DropDownWidth = 175;
            this.cmbBoxkVColor1.Name = "cmbBoxkVColor1";
            this.cmbBoxkVColor1.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBoxSelectColor_DrawItem);
            this.cmbBoxkVColor1.Click += new System.EventHandler(this.comboBoxSelectColor_Click);
            // 
            // buttonkVDelete
            // 
            resources.ApplyResources(this.buttonkVDelete, "buttonkVDelete");
            this.buttonkVDelete.Name = "buttonkVDelete";
            this.buttonkVDelete.Click += new System.EventHandler(this.buttonkVDelete_Click);
            // 
            // buttonkVAdd
            // 
            resources.ApplyResources(this.buttonkVAdd, "buttonkVAdd");
            this.buttonkVAdd.Name = "buttonkVAdd";
            this.buttonkVAdd.Click += new System.EventHandler(this.buttonkVAdd_Click);
            // 
            // tabPageVoltage
            // 
            this.tabPageVoltage.Controls.Add(this.pageVoltage);
            resources.ApplyResources(this.tabPageVoltage, "tabPageVoltage");
            this.tabPageVoltage.Name = "tabPageVoltage";
            this.tabPageVoltage.UseVisualStyleBackColor = true;
            // 
            // pageVoltage
            // 
            resources.ApplyResources(this.pageVoltage, "pageVoltage");
            this.pageVoltage.Name = "pageVoltage";
            // 
            // tabPageFeeder
            // 
            this.tabPageFeeder.Controls.Add(this.pageFeeder);
            resources.ApplyResources(this.tabPageFeeder, "tabPageFeeder");
            this.tabPageFeeder.Name = "tabPageFeeder";
            this.tabPageFeeder.UseVisualStyleBackColor = true;
            // 
            // pageFeeder
            // 
            resources.ApplyResources(this.pageFeeder, "pageFeeder");
            this.pageFeeder.Name = "pageFeeder";
            // 
            // tabPageAreaBased
            // 
            this.tabPageAreaBased.Controls.Add(this.groupBox4);
            resources.ApplyResources(this.tabPageAreaBased, "tabPageAreaBased");
            this.tabPageAreaBased.Name = "tabPageAreaBased";
            this.tabPageAreaBased.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.dataGridView1);
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle5;
            resources.ApplyResources(this.dataGridView1, "dataGridView1");
            this.dataGridView1.Name = "dataGridView1";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.Format = "N0";
            dataGridViewCellStyle6.NullValue = null;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridView1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.RowsDefaultCellStyle = dataGridViewCellStyle7;
            this.dataGridView1.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridView1.RowTemplate.DefaultCellStyle.Format = "N0";
            this.dataGridView1.RowTemplate.DefaultCellStyle.NullValue = null;
            this.dataGridView1.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGridView1_CellPainting);
            this.dataGridView1.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridView1_DataError);
            // 
            // tabPageArea
            // 
            this.tabPageArea.Controls.Add(this.groupBox15);
            resources.ApplyResources(this.tabPageArea, "tabPageArea");
            this.tabPageArea.Name = "tabPageArea";
            this.tabPageArea.UseVisualStyleBackColor = true;
            // 
            // groupBox15
            // 
            resources.ApplyResources(this.groupBox15, "groupBox15");
            this.groupBox15.Controls.Add(this.pageArea);
            this.groupBox15.Name = "groupBox15";
            this.groupBox15.TabStop = false;
            // 
            // pageArea
            // 
            resources.ApplyResources(this.pageArea, "pageArea");
            this.pageArea.Name = "pageArea";
            // 
            // tabPageGrounding
            // 
            this.tabPageGrounding.Controls.Add(this.groupBox5);
            this.tabPageGrounding.Controls.Add(this.groupBox1);
            this.tabPageGrounding.Controls.Add(this.groupBox3);
            this.tabPageGrounding.Controls.Add(this.groupBox12);
            this.tabPageGrounding.Controls.Add(this.groupBox11);
            resources.ApplyResources(this.tabPageGrounding, "tabPageGrounding");
            this.tabPageGrounding.Name = "tabPageGrounding";
            this.tabPageGrounding.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.label26);
            this.groupBox5.Controls.Add(this.comboBoxGndSwitchGrounded);
            this.groupBox5.Controls.Add(this.radioButtonGrndPhase);
            this.groupBox5.Controls.Add(this.radioButtonGSBackground);
            this.groupBox5.Controls.Add(this.radioButtonGSUserDefined);
            this.groupBox5.Controls.Add(this.comboBoxGroundSwitchAC);
            resources.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.TabStop = false;
            // 
            // label26
            // 
            resources.ApplyResources(this.label26, "label26");
            this.label26.Name = "label26";
            // 
            // comboBoxGndSwitchGrounded
            // 
            resources.ApplyResources(this.comboBoxGndSwitchGrounded, "comboBoxGndSwitchGrounded");
            this.comboBoxGndSwitchGrounded.BackColor = System.Drawing.Color.Red;
            this.comboBoxGndSwitchGrounded.BeforeTouchSize = new System.Drawing.Size(85, 21);
            this.comboBoxGndSwitchGrounded.ColorUISize = new System.Drawing.Size(208, 230);
            this.comboBoxGndSwitchGrounded.IsBackStageButton = false;
            this.comboBoxGndSwitchGrounded.Name = "comboBoxGndSwitchGrounded";
            this.comboBoxGndSwitchGrounded.SelectedAsBackcolor = true;
            this.comboBoxGndSwitchGrounded.SelectedColor = System.Drawing.Color.Red;
            this.comboBoxGndSwitchGrounded.UseVisualStyleBackColor = false;
            // 
            // radioButtonGrndPhase
            // 
            resources.ApplyResources(this.radioButtonGrndPhase, "radioButtonGrndPhase");
            this.radioButtonGrndPhase.Name = "radioButtonGrndPhase";
            this.radioButtonGrndPhase.TabStop = true;
            this.radioButtonGrndPhase.UseVisualStyleBackColor = true;
            // 
            // radioButtonGSBackground
            // 
            resources.ApplyResources(this.radioButtonGSBackground, "radioButtonGSBackground");
            this.radioButtonGSBackground.Name = "radioButtonGSBackground";
            this.radioButtonGSBackground.UseVisualStyleBackColor = true;
            // 
            // radioButtonGSUserDefined
            // 
            resources.ApplyResources(this.radioButtonGSUserDefined, "radioButtonGSUserDefined");
            this.radioButtonGSUserDefined.Checked = true;
            this.radioButtonGSUserDefined.Name = "radioButtonGSUserDefined";
            this.radioButtonGSUserDefined.TabStop = true;
            this.radioButtonGSUserDefined.UseVisualStyleBackColor = true;
            this.radioButtonGSUserDefined.CheckedChanged += new System.EventHandler(this.radioButtonGSUserDefined_CheckedChanged);
            this.radioButtonGSUserDefined.AccessibleDescription = "Apply user defined frounding switch color coding when ground switch is grounded";
            this.radioButtonGSUserDefined.MouseEnter += new System.EventHandler(this.control_Enter);
            this.radioButtonGSUserDefined.MouseLeave += new System.EventHandler(this.control_Leave);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioButtonInstrumentPhase);
            this.groupBox1.Controls.Add(this.radioButtonInstrumentationUD);
            this.groupBox1.Controls.Add(this.comboBoxInstrumentStyle);
            this.groupBox1.Controls.Add(this.checkBoxRelaysShowBG);
            this.groupBox1.Controls.Add(this.comboBoxInstrumentColor);
            this.groupBox1.Controls.Add(this.checkBoxMetersShowBG);
            this.groupBox1.Controls.Add(this.checkBoxPTShowBG);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // radioButtonInstrumentPhase
            // 
            resources.ApplyResources(this.radioButtonInstrumentPhase, "radioButtonInstrumentPhase");
            this.radioButtonInstrumentPhase.Name = "radioButtonInstrumentPhase";
            this.radioButtonInstrumentPhase.TabStop = true;
            this.radioButtonInstrumentPhase.UseVisualStyleBackColor = true;
            // 
            // radioButtonInstrumentationUD
            // 
            resources.ApplyResources(this.radioButtonInstrumentationUD, "radioButtonInstrumentationUD");
            this.radioButtonInstrumentationUD.Checked = true;
            this.radioButtonInstrumentationUD.Name = "radioButtonInstrumentationUD";
            this.radioButtonInstrumentationUD.TabStop = true;
            this.radioButtonInstrumentationUD.UseVisualStyleBackColor = true;
            this.radioButtonInstrumentationUD.CheckedChanged += new System.EventHandler(this.radioButtonInstrumentationUD_CheckedChanged);
            this.radioButtonInstrumentationUD.AccessibleDescription = "Apply user defined instrumentation color coding";
            this.radioButtonInstrumentationUD.MouseEnter += new System.EventHandler(this.control_Enter);
            this.radioButtonInstrumentationUD.MouseLeave += new System.EventHandler(this.control_Leave);
            // 
            // comboBoxInstrumentStyle
            // 
            resources.ApplyResources(this.comboBoxInstrumentStyle, "comboBoxInstrumentStyle");
            this.comboBoxInstrumentStyle.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxInstrumentStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxInstrumentStyle.DropDownWidth = 72;
            this.comboBoxInstrumentStyle.Name = "comboBoxInstrumentStyle";
            this.comboBoxInstrumentStyle.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBoxLineStyle_DrawItem);
            this.comboBoxInstrumentStyle.AccessibleDescription = "Select instrumentation connection line color";
            this.comboBoxInstrumentStyle.MouseEnter += new System.EventHandler(this.control_Enter);
            this.comboBoxInstrumentStyle.MouseLeave += new System.EventHandler(this.control_Leave);
            // 
            // checkBoxRelaysShowBG
            // 
            resources.ApplyResources(this.checkBoxRelaysShowBG, "checkBoxRelaysShowBG");
            this.checkBoxRelaysShowBG.Name = "checkBoxRelaysShowBG";
            this.checkBoxRelaysShowBG.UseVisualStyleBackColor = true;
            // 
            // comboBoxInstrumentColor
            // 
            resources.ApplyResources(this.comboBoxInstrumentColor, "comboBoxInstrumentColor");
            this.comboBoxInstrumentColor.BackColor = System.Drawing.Color.Red;
            this.comboBoxInstrumentColor.BeforeTouchSize = new System.Drawing.Size(72, 21);
            this.comboBoxInstrumentColor.ColorUISize = new System.Drawing.Size(208, 230);
            this.comboBoxInstrumentColor.IsBackStageButton = false;
            this.comboBoxInstrumentColor.Name = "comboBoxInstrumentColor";
            this.comboBoxInstrumentColor.SelectedAsBackcolor = true;
            this.comboBoxInstrumentColor.SelectedColor = System.Drawing.Color.Red;
            this.comboBoxInstrumentColor.UseVisualStyleBackColor = false;
            this.comboBoxInstrumentColor.AccessibleDescription = "Select instrumentation connection line type";
            this.comboBoxInstrumentColor.MouseEnter += new System.EventHandler(this.control_Enter);
            this.comboBoxInstrumentColor.MouseLeave += new System.EventHandler(this.control_Leave);
            // 
            // checkBoxMetersShowBG
            // 
            resources.ApplyResources(this.checkBoxMetersShowBG, "checkBoxMetersShowBG");
            this.checkBoxMetersShowBG.Name = "checkBoxMetersShowBG";
            this.checkBoxMetersShowBG.UseVisualStyleBackColor = true;
            // 
            // checkBoxPTShowBG
            // 
            resources.ApplyResources(this.checkBoxPTShowBG, "checkBoxPTShowBG");
            this.checkBoxPTShowBG.Name = "checkBoxPTShowBG";
            this.checkBoxPTShowBG.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.radioButtonGEBackground);
            this.groupBox3.Controls.Add(this.radioButtonGEUserDefined);
            this.groupBox3.Controls.Add(this.checkBoxGroundShowBG);
            this.groupBox3.Controls.Add(this.checkBoxGroundingShowBG);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.comboBoxGroundingStyle);
            this.groupBox3.Controls.Add(this.comboBoxGroundingColor);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // radioButtonGEBackground
            // 
            resources.ApplyResources(this.radioButtonGEBackground, "radioButtonGEBackground");
            this.radioButtonGEBackground.Name = "radioButtonGEBackground";
            this.radioButtonGEBackground.UseVisualStyleBackColor = true;
            // 
            // radioButtonGEUserDefined
            // 
            resources.ApplyResources(this.radioButtonGEUserDefined, "radioButtonGEUserDefined");
            this.radioButtonGEUserDefined.Checked = true;
            this.radioButtonGEUserDefined.Name = "radioButtonGEUserDefined";
            this.radioButtonGEUserDefined.TabStop = true;
            this.radioButtonGEUserDefined.UseVisualStyleBackColor = true;
            this.radioButtonGEUserDefined.CheckedChanged += new System.EventHandler(this.radioButtonGEUserDefined_CheckedChanged);
            this.radioButtonGEUserDefined.AccessibleDescription = "Apply user defined grounding color coding";
            this.radioButtonGEUserDefined.MouseEnter += new System.EventHandler(this.control_Enter);
            this.radioButtonGEUserDefined.MouseLeave += new System.EventHandler(this.control_Leave);
            // 
            // checkBoxGroundShowBG
            // 
            resources.ApplyResources(this.checkBoxGroundShowBG, "checkBoxGroundShowBG");
            this.checkBoxGroundShowBG.Name = "checkBoxGroundShowBG";
            this.checkBoxGroundShowBG.UseVisualStyleBackColor = true;
            // 
            // checkBoxGroundingShowBG
            // 
            resources.ApplyResources(this.checkBoxGroundingShowBG, "checkBoxGroundingShowBG");
            this.checkBoxGroundingShowBG.Name = "checkBoxGroundingShowBG";
            this.checkBoxGroundingShowBG.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // comboBoxGroundingStyle
            // 
            resources.ApplyResources(this.comboBoxGroundingStyle, "comboBoxGroundingStyle");
            this.comboBoxGroundingStyle.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxGroundingStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxGroundingStyle.DropDownWidth = 72;
            this.comboBoxGroundingStyle.Name = "comboBoxGroundingStyle";
            this.comboBoxGroundingStyle.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBoxLineStyle_DrawItem);
            // 
            // comboBoxGroundingColor
            // 
            resources.ApplyResources(this.comboBoxGroundingColor, "comboBoxGroundingColor");
            this.comboBoxGroundingColor.BackColor = System.Drawing.Color.Red;
            this.comboBoxGroundingColor.BeforeTouchSize = new System.Drawing.Size(72, 21);
            this.comboBoxGroundingColor.ColorUISize = new System.Drawing.Size(208, 230);
            this.comboBoxGroundingColor.IsBackStageButton = false;
            this.comboBoxGroundingColor.Name = "comboBoxGroundingColor";
            this.comboBoxGroundingColor.SelectedAsBackcolor = true;
            this.comboBoxGroundingColor.SelectedColor = System.Drawing.Color.Red;
            this.comboBoxGroundingColor.UseVisualStyleBackColor = false;
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.label35);
            this.groupBox12.Controls.Add(this.textBoxGSLowZ);
            this.groupBox12.Controls.Add(this.comboBoxGSUngrounded);
            this.groupBox12.Controls.Add(this.label39);
            this.groupBox12.Controls.Add(this.comboBoxGSHighZ);
            this.groupBox12.Controls.Add(this.label38);
            this.groupBox12.Controls.Add(this.comboBoxGSLowZ);
            this.groupBox12.Controls.Add(this.label37);
            this.groupBox12.Controls.Add(this.comboBoxGSSolid);
            this.groupBox12.Controls.Add(this.label36);
            this.groupBox12.Controls.Add(this.label54);
            resources.ApplyResources(this.groupBox12, "groupBox12");
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.TabStop = false;
            // 
            // label35
            // 
            resources.ApplyResources(this.label35, "label35");
            this.label35.Name = "label35";
            // 
            // textBoxGSLowZ
            // 
            resources.ApplyResources(this.textBoxGSLowZ, "textBoxGSLowZ");
            this.textBoxGSLowZ.Name = "textBoxGSLowZ";
            this.textBoxGSLowZ.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxGSLowZ_KeyPress);
            this.textBoxGSLowZ.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxGSLowZ_Validating);
            this.textBoxGSLowZ.Validated += new System.EventHandler(this.textBoxGSLowZ_Validated);
            this.textBoxGSLowZ.AccessibleDescription = "Enter the cutoff value between the transition from high to low impedance (Determin" +
                "ed by transformer and generator grounding resistor values)";
            this.textBoxGSLowZ.Enter += new System.EventHandler(this.control_Enter);
            this.textBoxGSLowZ.Leave += new System.EventHandler(this.control_Leave);
            // 
            // comboBoxGSUngrounded
            // 
            resources.ApplyResources(this.comboBoxGSUngrounded, "comboBoxGSUngrounded");
            this.comboBoxGSUngrounded.BackColor = System.Drawing.Color.Red;
            this.comboBoxGSUngrounded.BeforeTouchSize = new System.Drawing.Size(72, 21);
            this.comboBoxGSUngrounded.ColorUISize = new System.Drawing.Size(208, 230);
            this.comboBoxGSUngrounded.IsBackStageButton = false;
            this.comboBoxGSUngrounded.Name = "comboBoxGSUngrounded";
            this.comboBoxGSUngrounded.SelectedAsBackcolor = true;
            this.comboBoxGSUngrounded.SelectedColor = System.Drawing.Color.Red;
            this.comboBoxGSUngrounded.UseVisualStyleBackColor = false;
            this.comboBoxGSUngrounded.AccessibleDescription = "Select one line view no earthing/grounding color";
            this.comboBoxGSUngrounded.MouseEnter += new System.EventHandler(this.control_Enter);
            this.comboBoxGSUngrounded.MouseLeave += new System.EventHandler(this.control_Leave);
            // 
            // label39
            // 
            resources.ApplyResources(this.label39, "label39");
            this.label39.Name = "label39";
            // 
            // comboBoxGSHighZ
            // 
            resources.ApplyResources(this.comboBoxGSHighZ, "comboBoxGSHighZ");
            this.comboBoxGSHighZ.BackColor = System.Drawing.Color.Red;
            this.comboBoxGSHighZ.BeforeTouchSize = new System.Drawing.Size(72, 21);
            this.comboBoxGSHighZ.ColorUISize = new System.Drawing.Size(208, 230);
            this.comboBoxGSHighZ.IsBackStageButton = false;
            this.comboBoxGSHighZ.Name = "comboBoxGSHighZ";
            this.comboBoxGSHighZ.SelectedAsBackcolor = true;
            this.comboBoxGSHighZ.SelectedColor = System.Drawing.Color.Red;
            this.comboBoxGSHighZ.UseVisualStyleBackColor = false;
            this.comboBoxGSHighZ.AccessibleDescription = "Select one line view impedance earthing/grounding color (Determined by transforme" +
                "r and generator grounding resistor values)";
            this.comboBoxGSHighZ.MouseEnter += new System.EventHandler(this.control_Enter);
            this.comboBoxGSHighZ.MouseLeave += new System.EventHandler(this.control_Leave);
            // 
            // label38
            // 
            resources.ApplyResources(this.label38, "label38");
            this.label38.Name = "label38";
            // 
            // comboBoxGSLowZ
            // 
            resources.ApplyResources(this.comboBoxGSLowZ, "comboBoxGSLowZ");
            this.comboBoxGSLowZ.BackColor = System.Drawing.Color.Red;
            this.comboBoxGSLowZ.BeforeTouchSize = new System.Drawing.Size(72, 21);
            this.comboBoxGSLowZ.ColorUISize = new System.Drawing.Size(208, 230);
            this.comboBoxGSLowZ.IsBackStageButton = false;
            this.comboBoxGSLowZ.Name = "comboBoxGSLowZ";
            this.comboBoxGSLowZ.SelectedAsBackcolor = true;
            this.comboBoxGSLowZ.SelectedColor = System.Drawing.Color.Red;
            this.comboBoxGSLowZ.UseVisualStyleBackColor = false;
            this.comboBoxGSLowZ.AccessibleDescription = "Select one line view impedance earthing/grounding color (Determined by transforme" +
                "r and generator grounding resistor values)";
            this.comboBoxGSLowZ.MouseEnter += new System.EventHandler(this.control_Enter);
            this.comboBoxGSLowZ.MouseLeave += new System.EventHandler(this.control_Leave);
            // 
            // label37
            // 
            resources.ApplyResources(this.label37, "label37");
            this.label37.Name = "label37";
            // 
            // comboBoxGSSolid
            // 
            resources.ApplyResources(this.comboBoxGSSolid, "comboBoxGSSolid");
            this.comboBoxGSSolid.BackColor = System.Drawing.Color.Red;
            this.comboBoxGSSolid.BeforeTouchSize = new System.Drawing.Size(72, 21);
            this.comboBoxGSSolid.ColorUISize = new System.Drawing.Size(208, 230);
            this.comboBoxGSSolid.IsBackStageButton = false;
            this.comboBoxGSSolid.Name = "comboBoxGSSolid";
            this.comboBoxGSSolid.SelectedAsBackcolor = true;
            this.comboBoxGSSolid.SelectedColor = System.Drawing.Color.Red;
            this.comboBoxGSSolid.UseVisualStyleBackColor = false;
            this.comboBoxGSSolid.AccessibleDescription = "Select one line view solid earthing/grounding type color";
            this.comboBoxGSSolid.MouseEnter += new System.EventHandler(this.control_Enter);
            this.comboBoxGSSolid.MouseLeave += new System.EventHandler(this.control_Leave);
            // 
            // label36
            // 
            resources.ApplyResources(this.label36, "label36");
            this.label36.Name = "label36";
            // 
            // label54
            // 
            resources.ApplyResources(this.label54, "label54");
            this.label54.Name = "label54";
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.textBox1);
            this.groupBox11.Controls.Add(this.label10);
            this.groupBox11.Controls.Add(this.label34);
            this.groupBox11.Controls.Add(this.label33);
            this.groupBox11.Controls.Add(this.label32);
            this.groupBox11.Controls.Add(this.label31);
            this.groupBox11.Controls.Add(this.label30);
            this.groupBox11.Controls.Add(this.label29);
            this.groupBox11.Controls.Add(this.label28);
            this.groupBox11.Controls.Add(this.comboBoxUndetermined);
            this.groupBox11.Controls.Add(this.comboBoxNationalElectricCode);
            this.groupBox11.Controls.Add(this.comboBoxIsolatedEarth);
            this.groupBox11.Controls.Add(this.comboBoxEarthNeutralCombinedSeparate);
            this.groupBox11.Controls.Add(this.comboBoxEarthNeutralSeparate);
            this.groupBox11.Controls.Add(this.comboBoxEarthNeutralCombined);
            this.groupBox11.Controls.Add(this.comboBoxEarthEarth);
            resources.ApplyResources(this.groupBox11, "groupBox11");
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.TabStop = false;
            // 
            // textBox1
            // 
            resources.ApplyResources(this.textBox1, "textBox1");
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // label34
            // 
            resources.ApplyResources(this.label34, "label34");
            this.label34.Name = "label34";
            // 
            // label33
            // 
            resources.ApplyResources(this.label33, "label33");
            this.label33.Name = "label33";
            // 
            // label32
            // 
            resources.ApplyResources(this.label32, "label32");
            this.label32.Name = "label32";
            // 
            // label31
            // 
            resources.ApplyResources(this.label31, "label31");
            this.label31.Name = "label31";
            // 
            // label30
            // 
            resources.ApplyResources(this.label30, "label30");
            this.label30.Name = "label30";
            // 
            // label29
            // 
            resources.ApplyResources(this.label29, "label29");
            this.label29.Name = "label29";
            // 
            // label28
            // 
            resources.ApplyResources(this.label28, "label28");
            this.label28.Name = "label28";
            // 
            // comboBoxUndetermined
            // 
            resources.ApplyResources(this.comboBoxUndetermined, "comboBoxUndetermined");
            this.comboBoxUndetermined.BackColor = System.Drawing.Color.Red;
            this.comboBoxUndetermined.BeforeTouchSize = new System.Drawing.Size(85, 21);
            this.comboBoxUndetermined.ColorUISize = new System.Drawing.Size(208, 230);
            this.comboBoxUndetermined.IsBackStageButton = false;
            this.comboBoxUndetermined.Name = "comboBoxUndetermined";
            this.comboBoxUndetermined.SelectedAsBackcolor = true;
            this.comboBoxUndetermined.SelectedColor = System.Drawing.Color.Red;
            this.comboBoxUndetermined.UseVisualStyleBackColor = false;
            this.comboBoxUndetermined.AccessibleDescription = "Select one line view undetermined earthing/grounding type color";
            this.comboBoxUndetermined.MouseEnter += new System.EventHandler(this.control_Enter);
            this.comboBoxUndetermined.MouseLeave += new System.EventHandler(this.control_Leave);
            // 
            // comboBoxNationalElectricCode
            // 
            resources.ApplyResources(this.comboBoxNationalElectricCode, "comboBoxNationalElectricCode");
            this.comboBoxNationalElectricCode.BackColor = System.Drawing.Color.Red;
            this.comboBoxNationalElectricCode.BeforeTouchSize = new System.Drawing.Size(85, 21);
            this.comboBoxNationalElectricCode.ColorUISize = new System.Drawing.Size(208, 230);
            this.comboBoxNationalElectricCode.IsBackStageButton = false;
            this.comboBoxNationalElectricCode.Name = "comboBoxNationalElectricCode";
            this.comboBoxNationalElectricCode.SelectedAsBackcolor = true;
            this.comboBoxNationalElectricCode.SelectedColor = System.Drawing.Color.Red;
            this.comboBoxNationalElectricCode.UseVisualStyleBackColor = false;
            this.comboBoxNationalElectricCode.AccessibleDescription = "Select one line view NEC earthing/grounding type color";
            this.comboBoxNationalElectricCode.MouseEnter += new System.EventHandler(this.control_Enter);
            this.comboBoxNationalElectricCode.MouseLeave += new System.EventHandler(this.control_Leave);
            // 
            // comboBoxIsolatedEarth
            // 
            resources.ApplyResources(this.comboBoxIsolatedEarth, "comboBoxIsolatedEarth");
            this.comboBoxIsolatedEarth.BackColor = System.Drawing.Color.Red;
            this.comboBoxIsolatedEarth.BeforeTouchSize = new System.Drawing.Size(85, 21);
            this.comboBoxIsolatedEarth.ColorUISize = new System.Drawing.Size(208, 230);
            this.comboBoxIsolatedEarth.IsBackStageButton = false;
            this.comboBoxIsolatedEarth.Name = "comboBoxIsolatedEarth";
            this.comboBoxIsolatedEarth.SelectedAsBackcolor = true;
            this.comboBoxIsolatedEarth.SelectedColor = System.Drawing.Color.Red;
            this.comboBoxIsolatedEarth.UseVisualStyleBackColor = false;
            this.comboBoxIsolatedEarth.AccessibleDescription = "Select one line view IT earthing/grounding type color";
            this.comboBoxIsolatedEarth.MouseEnter += new System.EventHandler(this.control_Enter);
            this.comboBoxIsolatedEarth.MouseLeave += new System.EventHandler(this.control_Leave);
            // 
            // comboBoxEarthNeutralCombinedSeparate
            // 
            resources.ApplyResources(this.comboBoxEarthNeutralCombinedSeparate, "comboBoxEarthNeutralCombinedSeparate");
            this.comboBoxEarthNeutralCombinedSeparate.BackColor = System.Drawing.Color.Red;
            this.comboBoxEarthNeutralCombinedSeparate.BeforeTouchSize = new System.Drawing.Size(85, 21);
            this.comboBoxEarthNeutralCombinedSeparate.ColorUISize = new System.Drawing.Size(208, 230);
            this.comboBoxEarthNeutralCombinedSeparate.IsBackStageButton = false;
            this.comboBoxEarthNeutralCombinedSeparate.Name = "comboBoxEarthNeutralCombinedSeparate";
            this.comboBoxEarthNeutralCombinedSeparate.SelectedAsBackcolor = true;
            this.comboBoxEarthNeutralCombinedSeparate.SelectedColor = System.Drawing.Color.Red;
            this.comboBoxEarthNeutralCombinedSeparate.UseVisualStyleBackColor = false;
            this.comboBoxEarthNeutralCombinedSeparate.AccessibleDescription = "Select one line view TN-C-S earthing grounding type color";
            this.comboBoxEarthNeutralCombinedSeparate.MouseEnter += new System.EventHandler(this.control_Enter);
            this.comboBoxEarthNeutralCombinedSeparate.MouseLeave += new System.EventHandler(this.control_Leave);
            // 
            // comboBoxEarthNeutralSeparate
            // 
            resources.ApplyResources(this.comboBoxEarthNeutralSeparate, "comboBoxEarthNeutralSeparate");
            this.comboBoxEarthNeutralSeparate.BackColor = System.Drawing.Color.Red;
            this.comboBoxEarthNeutralSeparate.BeforeTouchSize = new System.Drawing.Size(85, 21);
            this.comboBoxEarthNeutralSeparate.ColorUISize = new System.Drawing.Size(208, 230);
            this.comboBoxEarthNeutralSeparate.IsBackStageButton = false;
            this.comboBoxEarthNeutralSeparate.Name = "comboBoxEarthNeutralSeparate";
            this.comboBoxEarthNeutralSeparate.SelectedAsBackcolor = true;
            this.comboBoxEarthNeutralSeparate.SelectedColor = System.Drawing.Color.Red;
            this.comboBoxEarthNeutralSeparate.UseVisualStyleBackColor = false;
            this.comboBoxEarthNeutralSeparate.AccessibleDescription = "Select one line view TN-S earthing/grounding";
            this.comboBoxEarthNeutralSeparate.MouseEnter += new System.EventHandler(this.control_Enter);
            this.comboBoxEarthNeutralSeparate.MouseLeave += new System.EventHandler(this.control_Leave);
            // 
            // comboBoxEarthNeutralCombined
            // 
            resources.ApplyResources(this.comboBoxEarthNeutralCombined, "comboBoxEarthNeutralCombined");
            this.comboBoxEarthNeutralCombined.BackColor = System.Drawing.Color.Red;
            this.comboBoxEarthNeutralCombined.BeforeTouchSize = new System.Drawing.Size(85, 21);
            this.comboBoxEarthNeutralCombined.ColorUISize = new System.Drawing.Size(208, 230);
            this.comboBoxEarthNeutralCombined.IsBackStageButton = false;
            this.comboBoxEarthNeutralCombined.Name = "comboBoxEarthNeutralCombined";
            this.comboBoxEarthNeutralCombined.SelectedAsBackcolor = true;
            this.comboBoxEarthNeutralCombined.SelectedColor = System.Drawing.Color.Red;
            this.comboBoxEarthNeutralCombined.UseVisualStyleBackColor = false;
            this.comboBoxEarthNeutralCombined.AccessibleDescription = "Select one line view TN-C earthing/grounding type color";
            this.comboBoxEarthNeutralCombined.MouseEnter += new System.EventHandler(this.control_Enter);
            this.comboBoxEarthNeutralCombined.MouseLeave += new System.EventHandler(this.control_Leave);
            // 
            // comboBoxEarthEarth
            // 
            this.comboBoxEarthEarth.BackColor = System.Drawing.Color.Red;
            this.comboBoxEarthEarth.BeforeTouchSize = new System.Drawing.Size(85, 21);
            this.comboBoxEarthEarth.ColorUISize = new System.Drawing.Size(208, 230);
            this.comboBoxEarthEarth.IsBackStageButton = false;
            resources.ApplyResources(this.comboBoxEarthEarth, "comboBoxEarthEarth");
            this.comboBoxEarthEarth.Name = "comboBoxEarthEarth";
            this.comboBoxEarthEarth.SelectedAsBackcolor = true;
            this.comboBoxEarthEarth.SelectedColor = System.Drawing.Color.Red;
            this.comboBoxEarthEarth.UseVisualStyleBackColor = false;
            this.comboBoxEarthEarth.AccessibleDescription = "Select one line view TT earthing/grounding type color";
            this.comboBoxEarthEarth.MouseEnter += new System.EventHandler(this.control_Enter);
            this.comboBoxEarthEarth.MouseLeave += new System.EventHandler(this.control_Leave);
            // 
            // tabPageAnnotationFont
            // 
            this.tabPageAnnotationFont.Controls.Add(this.pageAnnotationFont);
            resources.ApplyResources(this.tabPageAnnotationFont, "tabPageAnnotationFont");
            this.tabPageAnnotationFont.Name = "tabPageAnnotationFont";
            this.tabPageAnnotationFont.UseVisualStyleBackColor = true;
            // 
            // pageAnnotationFont
            // 
            resources.ApplyResources(this.pageAnnotationFont, "pageAnnotationFont");
            this.pageAnnotationFont.Name = "pageAnnotationFont";
            // 
            // ThemeEditor
            // 
            this.AcceptButton = this.buttonOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.buttonApply);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.comboBoxColorCoding);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonHelp);
            this.Controls.Add(this.buttonSetGlobal);
            this.Controls.Add(this.comboBoxThemeName);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.buttonSaveAs);
            this.Controls.Add(this.buttonDelete);
            this.Controls.Add(this.label27);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ThemeEditor";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Tag = 2167;
            this.Closed += new System.EventHandler(this.ThemeEditor_Closed);
            this.HelpRequested += new HelpEventHandler(this.ThemeEditor_HelpRequested);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.groupBoxAnnotation.ResumeLayout(false);
            this.groupBoxElements.ResumeLayout(false);
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxSymbols)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPageOLVLayer.ResumeLayout(false);
            this.tabPageOLVLayer.PerformLayout();
            this.tabPageThreePhaseACDC.ResumeLayout(false);
            this.groupBoxZoom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textBoxZoomTrans)).EndInit();
            this.groupBox13.ResumeLayout(false);
            this.groupBox13.PerformLayout();
            this.tabPageOnePhaseAC.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.groupBox9.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.tabPageResults.ResumeLayout(false);
            this.groupBox14.ResumeLayout(false);
            this.groupBox14.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RPFontSizeNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewResultPrecision)).EndInit();
            this.tabPagekVBased.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tabPageVoltage.ResumeLayout(false);
            this.tabPageFeeder.ResumeLayout(false);
            this.tabPageAreaBased.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.tabPageArea.ResumeLayout(false);
            this.tabPageArea.PerformLayout();
            this.groupBox15.ResumeLayout(false);
            this.tabPageGrounding.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            this.tabPageAnnotationFont.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
	}
}

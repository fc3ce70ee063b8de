using LorraTix;
using FenbeRex;
namespace LorraTix {
   partial class TCCGraphPropertiesDialog {

      #region Windows Form Designer generated code

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent() {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LorraTix.TCCGraphPropertiesDialog));
         this.okButton = new System.Windows.Forms.Button();
         this.cancelButton = new System.Windows.Forms.Button();
         this.iconErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
         this.starNameText = new System.Windows.Forms.TextBox();
         this.gridTabPage = new System.Windows.Forms.TabPage();
         this.groupBoxSecAxis = new System.Windows.Forms.GroupBox();
         this.offsetTextBox = new System.Windows.Forms.TextBox();
         this.comboBoxSecondaryCurrentMultiplier = new System.Windows.Forms.ComboBox();
         this.labelSecPlotVoltagekV = new System.Windows.Forms.Label();
         this.labelSecCurrentMultiplier = new System.Windows.Forms.Label();
         this.rightComboBox = new System.Windows.Forms.ComboBox();
         this.labelSecVoltReference = new System.Windows.Forms.Label();
         this.checkBoxDisplaySeckV = new System.Windows.Forms.CheckBox();
         this.showGridCheck = new System.Windows.Forms.CheckBox();
         this.axisGroup = new System.Windows.Forms.GroupBox();
         this.label8 = new System.Windows.Forms.Label();
         this.comboBoxAxisLineColor = new System.Windows.Forms.ComboBox();
         this.gridColorButton = new System.Windows.Forms.Button();
         this.gridStyleGroup = new System.Windows.Forms.GroupBox();
         this.showGridRadio = new System.Windows.Forms.RadioButton();
         this.hideGridRadio = new System.Windows.Forms.RadioButton();
         this.comboBoxTimeScaleMax = new System.Windows.Forms.ComboBox();
         this.majorStyleLabel = new System.Windows.Forms.Label();
         this.minorStyleLabel = new System.Windows.Forms.Label();
         this.comboBoxTimeScaleMin = new System.Windows.Forms.ComboBox();
         this.label11 = new System.Windows.Forms.Label();
         this.label36 = new System.Windows.Forms.Label();
         this.gridSpacingGroup = new System.Windows.Forms.GroupBox();
         this.majorTicDisplayCombo = new System.Windows.Forms.ComboBox();
         this.majorTicLabel = new System.Windows.Forms.Label();
         this.majorTicStyleCombo = new System.Windows.Forms.ComboBox();
         this.majorTicColorButton = new System.Windows.Forms.Button();
         this.majorTicWidthLabel = new System.Windows.Forms.Label();
         this.backgroundGroup = new System.Windows.Forms.GroupBox();
         this.leftComboBox = new System.Windows.Forms.ComboBox();
         this.gridElementCombo = new System.Windows.Forms.ComboBox();
         this.label1 = new System.Windows.Forms.Label();
         this.label2 = new System.Windows.Forms.Label();
         this.label5 = new System.Windows.Forms.Label();
         this.scaleTextBox = new System.Windows.Forms.TextBox();
         this.customComboBox = new System.Windows.Forms.ComboBox();
         this.overrideCheckBox = new System.Windows.Forms.CheckBox();
         this.customCheckBox = new System.Windows.Forms.CheckBox();
         this.tabPageGrid = new System.Windows.Forms.TabPage();
         this.label32 = new System.Windows.Forms.Label();
         this.groupBoxMajorGrid = new System.Windows.Forms.GroupBox();
         this.label13 = new System.Windows.Forms.Label();
         this.comboBoxGridMajorLineStyle = new System.Windows.Forms.ComboBox();
         this.comboBoxGridMajorLineColor = new System.Windows.Forms.ComboBox();
         this.label15 = new System.Windows.Forms.Label();
         this.scaleGroup = new System.Windows.Forms.GroupBox();
         this.label19 = new System.Windows.Forms.Label();
         this.label16 = new System.Windows.Forms.Label();
         this.comboBoxGridBackgroundColor = new System.Windows.Forms.ComboBox();
         this.trackBarGridBGAlpha = new System.Windows.Forms.TrackBar();
         this.label14 = new System.Windows.Forms.Label();
         this.label25 = new System.Windows.Forms.Label();
         this.showGridLinesCheck = new System.Windows.Forms.CheckBox();
         this.gridLinesOnTopCheck = new System.Windows.Forms.CheckBox();
         this.groupBoxMinorGrid = new System.Windows.Forms.GroupBox();
         this.label30 = new System.Windows.Forms.Label();
         this.comboBoxGridMinorLineStyle = new System.Windows.Forms.ComboBox();
         this.comboBoxGridMinorLineColor = new System.Windows.Forms.ComboBox();
         this.label31 = new System.Windows.Forms.Label();
         this.comboBoxTicksPerDecade = new System.Windows.Forms.ComboBox();
         this.label10 = new System.Windows.Forms.Label();
         this.logoPictureBox = new System.Windows.Forms.PictureBox();
         this.keepSquareCheck = new System.Windows.Forms.CheckBox();
         this.generalTab = new System.Windows.Forms.TabPage();
         this.deviceTabs = new System.Windows.Forms.TabControl();
         this.legendTitlesTabPage = new System.Windows.Forms.TabPage();
         this.checkBoxDeviceCustomAppearance = new System.Windows.Forms.CheckBox();
         this.labelColorSequence = new System.Windows.Forms.Label();
         this.axisPanel = new System.Windows.Forms.Panel();
         this.patternListBox = new System.Windows.Forms.ListBox();
         this.comboBoxDeviceFillColor = new System.Windows.Forms.ComboBox();
         this.labelDeviceFillColor = new System.Windows.Forms.Label();
         this.comboBoxDeviceFillStyle = new System.Windows.Forms.ComboBox();
         this.labelDeviceFillStyle = new System.Windows.Forms.Label();
         this.labelDeviceForegroundColor = new System.Windows.Forms.Label();
         this.comboBoxDeviceForegroundColor = new System.Windows.Forms.ComboBox();
         this.legendPreview = new FloatUpDown();
         this.labelDeviceLineStyle = new System.Windows.Forms.Label();
         this.comboBoxDeviceLineStyle = new System.Windows.Forms.ComboBox();
         this.labelDeviceLineWidth = new System.Windows.Forms.Label();
         this.labelDeviceLineColor = new System.Windows.Forms.Label();
         this.comboBoxDeviceLineColor = new System.Windows.Forms.ComboBox();
         this.tabPagePreferences = new System.Windows.Forms.TabPage();
         this.groupBoxDeviceVisible = new System.Windows.Forms.GroupBox();
         this.checkBoxPhase = new System.Windows.Forms.CheckBox();
         this.checkBoxGround = new System.Windows.Forms.CheckBox();
         this.groupBoxTransformer = new System.Windows.Forms.GroupBox();
         this.scaleFactorBox = new System.Windows.Forms.TextBox();
         this.labelCurveShift = new System.Windows.Forms.Label();
         this.sideComboBox = new System.Windows.Forms.ComboBox();
         this.label3 = new System.Windows.Forms.Label();
         this.checkBoxShowOverload = new System.Windows.Forms.CheckBox();
         this.primaryRadio = new System.Windows.Forms.RadioButton();
         this.secondaryRadio = new System.Windows.Forms.RadioButton();
         this.tertiaryRadio = new System.Windows.Forms.RadioButton();
         this.label6 = new System.Windows.Forms.Label();
         this.revisionText = new System.Windows.Forms.TextBox();
         this.labelShiftFactor = new System.Windows.Forms.Label();
         this.legendInfoTabPage = new System.Windows.Forms.TabPage();
         this.radioButtonShowLabelFront = new System.Windows.Forms.RadioButton();
         this.groupBoxLabelID = new System.Windows.Forms.GroupBox();
         this.checkBoxLabelId = new System.Windows.Forms.CheckBox();
         this.comboBoxDeviceLabelIDColor = new System.Windows.Forms.ComboBox();
         this.buttonDeviceLabelIDFont = new System.Windows.Forms.Button();
         this.label24 = new System.Windows.Forms.Label();
         this.groupBoxLabelSetting = new System.Windows.Forms.GroupBox();
         this.checkBoxLabelSetting = new System.Windows.Forms.CheckBox();
         this.deviceLabelCombo = new System.Windows.Forms.ComboBox();
         this.label26 = new System.Windows.Forms.Label();
         this.deviceLabelText = new System.Windows.Forms.TextBox();
         this.buttonDeviceLabelFont = new System.Windows.Forms.Button();
         this.buttonEditSettingText = new System.Windows.Forms.Button();
         this.label33 = new System.Windows.Forms.Label();
         this.checkBoxLabelShowArrow = new System.Windows.Forms.CheckBox();
         this.checkBoxLabelDisplay = new System.Windows.Forms.CheckBox();
         this.radioButtonShowLabelBehind = new System.Windows.Forms.RadioButton();
         this.checkBoxDrawBackground = new System.Windows.Forms.CheckBox();
         this.elementTree = new System.Windows.Forms.TreeView();
         this.dialogTitleLabel = new System.Windows.Forms.Label();
         this.mainTabControl = new System.Windows.Forms.TabControl();
         this.tabPageGeneral = new System.Windows.Forms.TabPage();
         this.checkBox_ExtrapolateCombinedCurve = new System.Windows.Forms.CheckBox();
         this.checkBox_IntegrateMotorProtectionCurves = new System.Windows.Forms.CheckBox();
         this.label17 = new System.Windows.Forms.Label();
         this.textBoxUserCurveBase = new System.Windows.Forms.TextBox();
         this.checkBoxShowRange = new System.Windows.Forms.CheckBox();
         this.checkBoxShowExtendedTooltip = new System.Windows.Forms.CheckBox();
         this.firstOptionCheck = new System.Windows.Forms.CheckBox();
         this.secondOptionCheck = new System.Windows.Forms.CheckBox();
         this.checkBox_ExtendInverseTimeCurve = new System.Windows.Forms.CheckBox();
         this.limitCheckBox = new System.Windows.Forms.CheckBox();
         this.checkBox_ExtrapolateInverseDotted = new System.Windows.Forms.CheckBox();
         this.tabPageLegend = new System.Windows.Forms.TabPage();
         this.groupBoxLegendInfo = new System.Windows.Forms.GroupBox();
         this.showEngineerCheck = new System.Windows.Forms.CheckBox();
         this.showContractCheck = new System.Windows.Forms.CheckBox();
         this.engineerText = new System.Windows.Forms.TextBox();
         this.checkBoxFilename = new System.Windows.Forms.CheckBox();
         this.textBoxFilename = new System.Windows.Forms.TextBox();
         this.projectTitleText = new System.Windows.Forms.TextBox();
         this.showProjectTitleCheck = new System.Windows.Forms.CheckBox();
         this.showLocationCheck = new System.Windows.Forms.CheckBox();
         this.siteText = new System.Windows.Forms.TextBox();
         this.contractText = new System.Windows.Forms.TextBox();
         this.showDateRevCheck = new System.Windows.Forms.CheckBox();
         this.dateText = new System.Windows.Forms.TextBox();
         this.revText = new System.Windows.Forms.TextBox();
         this.checkBoxRevision = new System.Windows.Forms.CheckBox();
         this.faultText = new System.Windows.Forms.TextBox();
         this.showSerialNumberCheck = new System.Windows.Forms.CheckBox();
         this.showCircuitCheck = new System.Windows.Forms.CheckBox();
         this.circuitText = new System.Windows.Forms.TextBox();
         this.serialNumberText = new System.Windows.Forms.TextBox();
         this.showFaultCheck = new System.Windows.Forms.CheckBox();
         this.revisionLevelText = new System.Windows.Forms.TextBox();
         this.checkBoxProjectRemarks = new System.Windows.Forms.CheckBox();
         this.textBoxProjectRemarks = new System.Windows.Forms.TextBox();
         this.checkBoxStudyRemarks = new System.Windows.Forms.CheckBox();
         this.textBoxStudyRemarks = new System.Windows.Forms.TextBox();
         this.buttonTextFont = new System.Windows.Forms.Button();
         this.groupBoxLegendTitle = new System.Windows.Forms.GroupBox();
         this.checkBoxLegendFieldSwitchRight = new System.Windows.Forms.CheckBox();
         this.showNameCheck = new System.Windows.Forms.CheckBox();
         this.buttonNameFont = new System.Windows.Forms.Button();
         this.checkBoxTitleRight = new System.Windows.Forms.CheckBox();
         this.buttonBrowseLogoRight = new System.Windows.Forms.Button();
         this.checkBoxTitleLeft = new System.Windows.Forms.CheckBox();
         this.buttonBrowseLogoLeft = new System.Windows.Forms.Button();
         this.checkBoxLegendFieldSwitchLeft = new System.Windows.Forms.CheckBox();
         this.textBoxLegendTitleRight = new System.Windows.Forms.TextBox();
         this.textBoxLegendTitleLeft = new System.Windows.Forms.TextBox();
         this.textBoxLegendLogoRight = new System.Windows.Forms.TextBox();
         this.textBoxLegendLogoLeft = new System.Windows.Forms.TextBox();
         this.showLegendCheck = new System.Windows.Forms.CheckBox();
         this.buttonApply = new System.Windows.Forms.Button();
         this.logoBrowseButton = new System.Windows.Forms.Button();
         this.fontDialog = new System.Windows.Forms.FontDialog();
         this.openFileBrowseLogo = new System.Windows.Forms.OpenFileDialog();
         this.applyButton = new System.Windows.Forms.Button();
         ((System.ComponentModel.ISupportInitialize)(this.iconErrorProvider)).BeginInit();
         this.gridTabPage.SuspendLayout();
         this.groupBoxSecAxis.SuspendLayout();
         this.axisGroup.SuspendLayout();
         this.gridStyleGroup.SuspendLayout();
         this.gridSpacingGroup.SuspendLayout();
         this.backgroundGroup.SuspendLayout();
         this.tabPageGrid.SuspendLayout();
         this.groupBoxMajorGrid.SuspendLayout();
         this.scaleGroup.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.trackBarGridBGAlpha)).BeginInit();
         this.groupBoxMinorGrid.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).BeginInit();
         this.generalTab.SuspendLayout();
         this.deviceTabs.SuspendLayout();
         this.legendTitlesTabPage.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.legendPreview)).BeginInit();
         this.tabPagePreferences.SuspendLayout();
         this.groupBoxDeviceVisible.SuspendLayout();
         this.groupBoxTransformer.SuspendLayout();
         this.legendInfoTabPage.SuspendLayout();
         this.groupBoxLabelID.SuspendLayout();
         this.groupBoxLabelSetting.SuspendLayout();
         this.mainTabControl.SuspendLayout();
         this.tabPageGeneral.SuspendLayout();
         this.tabPageLegend.SuspendLayout();
         this.groupBoxLegendInfo.SuspendLayout();
         this.groupBoxLegendTitle.SuspendLayout();
         this.SuspendLayout();
         this.settingsPanel = new System.Windows.Forms.Panel();
         this.devicePreferencesGroup = new System.Windows.Forms.GroupBox();
         this.starNameLabel = new System.Windows.Forms.Label();
         this.labelFillColorCheck = new System.Windows.Forms.CheckBox();
         this.damageOptionsPanel = new System.Windows.Forms.Panel();
         this.checkBoxOne = new System.Windows.Forms.CheckBox();
         this.checkBoxTwo = new System.Windows.Forms.CheckBox();
         this.secondaryColorPicker = new System.Windows.Forms.ComboBox();
         this.notAdjustableLabel = new System.Windows.Forms.Label();
         this.checkBoxPlotOptionsViewCurveWithCurrentMask = new System.Windows.Forms.CheckBox();
         this.labelCompleteCurveGroupCount = new System.Windows.Forms.Label();
         this.labelLegendFieldRight = new System.Windows.Forms.Label();
         this.labelLegendFieldLeft = new System.Windows.Forms.Label();
         this.secondaryColorPicker.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
         this.secondaryColorPicker.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.secondaryColorPicker.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.DrawColorItem);
         this.checkBoxPlotOptionsViewCurveWithCurrentMask.CheckedChanged += new System.EventHandler(this.OnElementOptionToggled);
         this.notAdjustableLabel.Visible = false;
         this.settingsPanel.Name = "settingsPanel";
         this.devicePreferencesGroup.Name = "devicePreferencesGroup";
         this.starNameLabel.Name = "starNameLabel";
         this.groupBoxLabelSetting.Controls.Add(this.starNameLabel);
         this.labelFillColorCheck.Name = "labelFillColorCheck";
         this.groupBoxLabelSetting.Controls.Add(this.labelFillColorCheck);
         this.damageOptionsPanel.Name = "damageOptionsPanel";
         this.groupBoxTransformer.Controls.Add(this.damageOptionsPanel);
         this.checkBoxOne.Name = "checkBoxOne";
         this.groupBoxLabelSetting.Controls.Add(this.checkBoxOne);
         this.checkBoxTwo.Name = "checkBoxTwo";
         this.groupBoxLabelSetting.Controls.Add(this.checkBoxTwo);
         this.secondaryColorPicker.Name = "secondaryColorPicker";
         this.groupBoxLabelSetting.Controls.Add(this.secondaryColorPicker);
         this.notAdjustableLabel.Name = "notAdjustableLabel";
         this.legendTitlesTabPage.Controls.Add(this.notAdjustableLabel);
         this.checkBoxPlotOptionsViewCurveWithCurrentMask.Name = "checkBoxPlotOptionsViewCurveWithCurrentMask";
         this.tabPageGeneral.Controls.Add(this.checkBoxPlotOptionsViewCurveWithCurrentMask);
         this.labelCompleteCurveGroupCount.Name = "labelCompleteCurveGroupCount";
         this.tabPageGeneral.Controls.Add(this.labelCompleteCurveGroupCount);
         this.labelLegendFieldRight.Name = "labelLegendFieldRight";
         this.groupBoxLegendTitle.Controls.Add(this.labelLegendFieldRight);
         this.labelLegendFieldLeft.Name = "labelLegendFieldLeft";
         this.groupBoxLegendTitle.Controls.Add(this.labelLegendFieldLeft);
         this.Controls.Add(this.settingsPanel);
         // 
         // buttonOK
         // 
         resources.ApplyResources(this.okButton, "buttonOK");
         this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
         this.okButton.Name = "buttonOK";
         this.okButton.Click += new System.EventHandler(this.OnApplyButtonClick);
         this.okButton.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.okButton.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // buttonCancel
         // 
         resources.ApplyResources(this.cancelButton, "buttonCancel");
         this.cancelButton.CausesValidation = false;
         this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.cancelButton.Name = "buttonCancel";
         this.cancelButton.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.cancelButton.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // errorProvider
         // 
         this.iconErrorProvider.ContainerControl = this;
         resources.ApplyResources(this.iconErrorProvider, "errorProvider");
         // 
         // textBoxName
         // 
         resources.ApplyResources(this.starNameText, "textBoxName");
         this.iconErrorProvider.SetIconAlignment(this.starNameText, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBoxName.IconAlignment"))));
         this.starNameText.Name = "textBoxName";
         this.starNameText.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.starNameText.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         this.starNameText.Validating += new System.ComponentModel.CancelEventHandler(this.ValidateNameNotEmpty);
         this.starNameText.Validated += new System.EventHandler(this.ClearVoltageError);
         // 
         // tabPageAxis
         // 
         resources.ApplyResources(this.gridTabPage, "tabPageAxis");
         this.gridTabPage.Controls.Add(this.groupBoxSecAxis);
         this.gridTabPage.Controls.Add(this.axisGroup);
         this.gridTabPage.Controls.Add(this.gridStyleGroup);
         this.gridTabPage.Controls.Add(this.gridSpacingGroup);
         this.gridTabPage.Controls.Add(this.backgroundGroup);
         this.gridTabPage.Name = "tabPageAxis";
         this.gridTabPage.Tag = 101;
         this.gridTabPage.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.gridTabPage.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // groupBoxSecAxis
         // 
         this.groupBoxSecAxis.Controls.Add(this.offsetTextBox);
         this.groupBoxSecAxis.Controls.Add(this.comboBoxSecondaryCurrentMultiplier);
         this.groupBoxSecAxis.Controls.Add(this.labelSecPlotVoltagekV);
         this.groupBoxSecAxis.Controls.Add(this.labelSecCurrentMultiplier);
         this.groupBoxSecAxis.Controls.Add(this.rightComboBox);
         this.groupBoxSecAxis.Controls.Add(this.labelSecVoltReference);
         this.groupBoxSecAxis.Controls.Add(this.checkBoxDisplaySeckV);
         this.groupBoxSecAxis.Controls.Add(this.showGridCheck);
         resources.ApplyResources(this.groupBoxSecAxis, "groupBoxSecAxis");
         this.groupBoxSecAxis.Name = "groupBoxSecAxis";
         this.groupBoxSecAxis.TabStop = false;
         // 
         // textBoxSecondaryVoltage
         // 
         resources.ApplyResources(this.offsetTextBox, "textBoxSecondaryVoltage");
         this.offsetTextBox.Name = "textBoxSecondaryVoltage";
         this.offsetTextBox.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.offsetTextBox.Leave += new System.EventHandler(this.OnRightValueChanged);
         this.offsetTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.ValidateSecondVoltage);
         this.offsetTextBox.Validated += new System.EventHandler(this.ClearVoltageError);
         // 
         // comboBoxSecondaryCurrentMultiplier
         // 
         resources.ApplyResources(this.comboBoxSecondaryCurrentMultiplier, "comboBoxSecondaryCurrentMultiplier");
         this.comboBoxSecondaryCurrentMultiplier.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.comboBoxSecondaryCurrentMultiplier.Name = "comboBoxSecondaryCurrentMultiplier";
         this.comboBoxSecondaryCurrentMultiplier.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.comboBoxSecondaryCurrentMultiplier.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // labelSecPlotVoltagekV
         // 
         resources.ApplyResources(this.labelSecPlotVoltagekV, "labelSecPlotVoltagekV");
         this.labelSecPlotVoltagekV.Name = "labelSecPlotVoltagekV";
         // 
         // labelSecCurrentMultiplier
         // 
         resources.ApplyResources(this.labelSecCurrentMultiplier, "labelSecCurrentMultiplier");
         this.labelSecCurrentMultiplier.Name = "labelSecCurrentMultiplier";
         // 
         // comboBoxSecondaryVoltRef
         // 
         resources.ApplyResources(this.rightComboBox, "comboBoxSecondaryVoltRef");
         this.rightComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.rightComboBox.Name = "comboBoxSecondaryVoltRef";
         this.rightComboBox.SelectedIndexChanged += new System.EventHandler(this.OnSecondaryFactorChanged);
         this.rightComboBox.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.rightComboBox.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // labelSecVoltReference
         // 
         resources.ApplyResources(this.labelSecVoltReference, "labelSecVoltReference");
         this.labelSecVoltReference.Name = "labelSecVoltReference";
         // 
         // checkBoxDisplaySeckV
         // 
         resources.ApplyResources(this.checkBoxDisplaySeckV, "checkBoxDisplaySeckV");
         this.checkBoxDisplaySeckV.Name = "checkBoxDisplaySeckV";
         this.checkBoxDisplaySeckV.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.checkBoxDisplaySeckV.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // checkBoxDisplaySecondary
         // 
         resources.ApplyResources(this.showGridCheck, "checkBoxDisplaySecondary");
         this.showGridCheck.Name = "checkBoxDisplaySecondary";
         this.showGridCheck.CheckedChanged += new System.EventHandler(this.OnExtraAxisChecked);
         this.showGridCheck.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.showGridCheck.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // groupBoxColor
         // 
         this.axisGroup.Controls.Add(this.label8);
         this.axisGroup.Controls.Add(this.comboBoxAxisLineColor);
         this.axisGroup.Controls.Add(this.gridColorButton);
         resources.ApplyResources(this.axisGroup, "groupBoxColor");
         this.axisGroup.Name = "groupBoxColor";
         this.axisGroup.TabStop = false;
         // 
         // label8
         // 
         resources.ApplyResources(this.label8, "label8");
         this.label8.Name = "label8";
         // 
         // comboBoxAxisLineColor
         // 
         resources.ApplyResources(this.comboBoxAxisLineColor, "comboBoxAxisLineColor");
         this.comboBoxAxisLineColor.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
         this.comboBoxAxisLineColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.comboBoxAxisLineColor.DropDownWidth = 175;
         this.comboBoxAxisLineColor.Name = "comboBoxAxisLineColor";
         this.comboBoxAxisLineColor.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.DrawColorItem);
         this.comboBoxAxisLineColor.SelectedIndexChanged += new System.EventHandler(this.OnAxisColorClicked);
         this.comboBoxAxisLineColor.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.comboBoxAxisLineColor.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // buttonLabelFont
         // 
         resources.ApplyResources(this.gridColorButton, "buttonLabelFont");
         this.gridColorButton.CausesValidation = false;
         this.gridColorButton.Name = "buttonLabelFont";
         this.gridColorButton.Click += new System.EventHandler(this.OnChooseTitleFont);
         this.gridColorButton.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.gridColorButton.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // groupBoxLeft
         // 
         this.gridStyleGroup.Controls.Add(this.showGridRadio);
         this.gridStyleGroup.Controls.Add(this.hideGridRadio);
         this.gridStyleGroup.Controls.Add(this.comboBoxTimeScaleMax);
         this.gridStyleGroup.Controls.Add(this.majorStyleLabel);
         this.gridStyleGroup.Controls.Add(this.minorStyleLabel);
         this.gridStyleGroup.Controls.Add(this.comboBoxTimeScaleMin);
         this.gridStyleGroup.Controls.Add(this.label11);
         this.gridStyleGroup.Controls.Add(this.label36);
         resources.ApplyResources(this.gridStyleGroup, "groupBoxLeft");
         this.gridStyleGroup.Name = "groupBoxLeft";
         this.gridStyleGroup.TabStop = false;
         // 
         // radioButtonLeftYSeconds
         // 
         resources.ApplyResources(this.showGridRadio, "radioButtonLeftYSeconds");
         this.showGridRadio.Name = "radioButtonLeftYSeconds";
         this.showGridRadio.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.showGridRadio.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // radioButtonLeftYCycles
         // 
         resources.ApplyResources(this.hideGridRadio, "radioButtonLeftYCycles");
         this.hideGridRadio.Name = "radioButtonLeftYCycles";
         this.hideGridRadio.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.hideGridRadio.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // comboBoxTimeScaleMax
         // 
         resources.ApplyResources(this.comboBoxTimeScaleMax, "comboBoxTimeScaleMax");
         this.comboBoxTimeScaleMax.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.comboBoxTimeScaleMax.Name = "comboBoxTimeScaleMax";
         this.comboBoxTimeScaleMax.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.comboBoxTimeScaleMax.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // label4
         // 
         resources.ApplyResources(this.majorStyleLabel, "label4");
         this.majorStyleLabel.Name = "label4";
         // 
         // label27
         // 
         resources.ApplyResources(this.minorStyleLabel, "label27");
         this.minorStyleLabel.Name = "label27";
         // 
         // comboBoxTimeScaleMin
         // 
         resources.ApplyResources(this.comboBoxTimeScaleMin, "comboBoxTimeScaleMin");
         this.comboBoxTimeScaleMin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.comboBoxTimeScaleMin.Name = "comboBoxTimeScaleMin";
         this.comboBoxTimeScaleMin.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.comboBoxTimeScaleMin.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // label11
         // 
         resources.ApplyResources(this.label11, "label11");
         this.label11.Name = "label11";
         // 
         // label36
         // 
         resources.ApplyResources(this.label36, "label36");
         this.label36.Name = "label36";
         // 
         // groupBoxTics
         // 
         this.gridSpacingGroup.Controls.Add(this.majorTicDisplayCombo);
         this.gridSpacingGroup.Controls.Add(this.majorTicLabel);
         this.gridSpacingGroup.Controls.Add(this.majorTicStyleCombo);
         this.gridSpacingGroup.Controls.Add(this.majorTicColorButton);
         this.gridSpacingGroup.Controls.Add(this.majorTicWidthLabel);
         resources.ApplyResources(this.gridSpacingGroup, "groupBoxTics");
         this.gridSpacingGroup.Name = "groupBoxTics";
         this.gridSpacingGroup.TabStop = false;
         // 
         // comboBoxDisplayMinorTicNumbers
         // 
         resources.ApplyResources(this.majorTicDisplayCombo, "comboBoxDisplayMinorTicNumbers");
         this.majorTicDisplayCombo.Name = "comboBoxDisplayMinorTicNumbers";
         this.majorTicDisplayCombo.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.majorTicDisplayCombo.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         this.majorTicDisplayCombo.Validating += new System.ComponentModel.CancelEventHandler(this.ValidateMinorTicDisplay);
         this.majorTicDisplayCombo.Validated += new System.EventHandler(this.ClearVoltageError);
         // 
         // label7
         // 
         resources.ApplyResources(this.majorTicLabel, "label7");
         this.majorTicLabel.Name = "label7";
         // 
         // comboBoxTicStyle
         // 
         resources.ApplyResources(this.majorTicStyleCombo, "comboBoxTicStyle");
         this.majorTicStyleCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.majorTicStyleCombo.Name = "comboBoxTicStyle";
         this.majorTicStyleCombo.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.majorTicStyleCombo.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // buttonNumberFont
         // 
         resources.ApplyResources(this.majorTicColorButton, "buttonNumberFont");
         this.majorTicColorButton.CausesValidation = false;
         this.majorTicColorButton.Name = "buttonNumberFont";
         this.majorTicColorButton.Click += new System.EventHandler(this.OnChooseLabelFont);
         this.majorTicColorButton.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.majorTicColorButton.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // label9
         // 
         resources.ApplyResources(this.majorTicWidthLabel, "label9");
         this.majorTicWidthLabel.Name = "label9";
         // 
         // groupBoxBottom
         // 
         this.backgroundGroup.Controls.Add(this.leftComboBox);
         this.backgroundGroup.Controls.Add(this.gridElementCombo);
         this.backgroundGroup.Controls.Add(this.label1);
         this.backgroundGroup.Controls.Add(this.label2);
         this.backgroundGroup.Controls.Add(this.label5);
         this.backgroundGroup.Controls.Add(this.scaleTextBox);
         this.backgroundGroup.Controls.Add(this.customComboBox);
         this.backgroundGroup.Controls.Add(this.overrideCheckBox);
         this.backgroundGroup.Controls.Add(this.customCheckBox);
         resources.ApplyResources(this.backgroundGroup, "groupBoxBottom");
         this.backgroundGroup.Name = "groupBoxBottom";
         this.backgroundGroup.TabStop = false;
         // 
         // comboBoxPrimaryVoltRef
         // 
         resources.ApplyResources(this.leftComboBox, "comboBoxPrimaryVoltRef");
         this.leftComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.leftComboBox.Name = "comboBoxPrimaryVoltRef";
         this.leftComboBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.DrawComboItem2);
         this.leftComboBox.SelectedIndexChanged += new System.EventHandler(this.OnPrimaryFactorChanged);
         this.leftComboBox.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.leftComboBox.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // comboBoxPrimaryCurrentMultiplier
         // 
         resources.ApplyResources(this.gridElementCombo, "comboBoxPrimaryCurrentMultiplier");
         this.gridElementCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.gridElementCombo.Name = "comboBoxPrimaryCurrentMultiplier";
         this.gridElementCombo.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.DrawComboItem2);
         this.gridElementCombo.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.gridElementCombo.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // label1
         // 
         resources.ApplyResources(this.label1, "label1");
         this.label1.Name = "label1";
         // 
         // label2
         // 
         resources.ApplyResources(this.label2, "label2");
         this.label2.Name = "label2";
         // 
         // label5
         // 
         resources.ApplyResources(this.label5, "label5");
         this.label5.Name = "label5";
         // 
         // textBoxPrimaryVoltage
         // 
         resources.ApplyResources(this.scaleTextBox, "textBoxPrimaryVoltage");
         this.scaleTextBox.Name = "textBoxPrimaryVoltage";
         this.scaleTextBox.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.scaleTextBox.Leave += new System.EventHandler(this.OnLeftValueChanged);
         this.scaleTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.ValidateFirstVoltage);
         this.scaleTextBox.Validated += new System.EventHandler(this.ClearVoltageError);
         // 
         // comboBoxPrDefVoltRef
         // 
         resources.ApplyResources(this.customComboBox, "comboBoxPrDefVoltRef");
         this.customComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.customComboBox.Name = "comboBoxPrDefVoltRef";
         this.customComboBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.DrawComboItem2);
         this.customComboBox.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.customComboBox.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // checkBoxDisplayPrkV
         // 
         resources.ApplyResources(this.overrideCheckBox, "checkBoxDisplayPrkV");
         this.overrideCheckBox.Name = "checkBoxDisplayPrkV";
         this.overrideCheckBox.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.overrideCheckBox.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // checkBoxAutoscale
         // 
         resources.ApplyResources(this.customCheckBox, "checkBoxAutoscale");
         this.customCheckBox.Name = "checkBoxAutoscale";
         this.customCheckBox.CheckedChanged += new System.EventHandler(this.OnAutoScaleChanged);
         this.customCheckBox.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.customCheckBox.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // tabPageGrid
         // 
         resources.ApplyResources(this.tabPageGrid, "tabPageGrid");
         this.tabPageGrid.Controls.Add(this.label32);
         this.tabPageGrid.Controls.Add(this.groupBoxMajorGrid);
         this.tabPageGrid.Controls.Add(this.scaleGroup);
         this.tabPageGrid.Controls.Add(this.showGridLinesCheck);
         this.tabPageGrid.Controls.Add(this.gridLinesOnTopCheck);
         this.tabPageGrid.Controls.Add(this.groupBoxMinorGrid);
         this.tabPageGrid.Controls.Add(this.logoPictureBox);
         this.tabPageGrid.Controls.Add(this.keepSquareCheck);
         this.tabPageGrid.Name = "tabPageGrid";
         this.tabPageGrid.Tag = 102;
         this.tabPageGrid.Paint += new System.Windows.Forms.PaintEventHandler(this.PaintSampleGrid);
         this.tabPageGrid.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.tabPageGrid.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // label32
         // 
         resources.ApplyResources(this.label32, "label32");
         this.label32.Name = "label32";
         // 
         // groupBoxMajorGrid
         // 
         this.groupBoxMajorGrid.Controls.Add(this.label13);
         this.groupBoxMajorGrid.Controls.Add(this.comboBoxGridMajorLineStyle);
         this.groupBoxMajorGrid.Controls.Add(this.comboBoxGridMajorLineColor);
         this.groupBoxMajorGrid.Controls.Add(this.label15);
         resources.ApplyResources(this.groupBoxMajorGrid, "groupBoxMajorGrid");
         this.groupBoxMajorGrid.Name = "groupBoxMajorGrid";
         this.groupBoxMajorGrid.TabStop = false;
         // 
         // label13
         // 
         resources.ApplyResources(this.label13, "label13");
         this.label13.Name = "label13";
         // 
         // comboBoxGridMajorLineStyle
         // 
         resources.ApplyResources(this.comboBoxGridMajorLineStyle, "comboBoxGridMajorLineStyle");
         this.comboBoxGridMajorLineStyle.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
         this.comboBoxGridMajorLineStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.comboBoxGridMajorLineStyle.Name = "comboBoxGridMajorLineStyle";
         this.comboBoxGridMajorLineStyle.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.DrawLineStyleItem);
         this.comboBoxGridMajorLineStyle.SelectionChangeCommitted += new System.EventHandler(this.OnMajorColorChanged);
         this.comboBoxGridMajorLineStyle.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.comboBoxGridMajorLineStyle.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // comboBoxGridMajorLineColor
         // 
         resources.ApplyResources(this.comboBoxGridMajorLineColor, "comboBoxGridMajorLineColor");
         this.comboBoxGridMajorLineColor.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
         this.comboBoxGridMajorLineColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.comboBoxGridMajorLineColor.DropDownWidth = 175;
         this.comboBoxGridMajorLineColor.Name = "comboBoxGridMajorLineColor";
         this.comboBoxGridMajorLineColor.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.DrawColorItem);
         this.comboBoxGridMajorLineColor.SelectedIndexChanged += new System.EventHandler(this.OnMajorStyleChanged);
         this.comboBoxGridMajorLineColor.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.comboBoxGridMajorLineColor.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // label15
         // 
         resources.ApplyResources(this.label15, "label15");
         this.label15.Name = "label15";
         // 
         // groupBoxBackground
         // 
         this.scaleGroup.Controls.Add(this.label19);
         this.scaleGroup.Controls.Add(this.label16);
         this.scaleGroup.Controls.Add(this.comboBoxGridBackgroundColor);
         this.scaleGroup.Controls.Add(this.trackBarGridBGAlpha);
         this.scaleGroup.Controls.Add(this.label14);
         this.scaleGroup.Controls.Add(this.label25);
         resources.ApplyResources(this.scaleGroup, "groupBoxBackground");
         this.scaleGroup.Name = "groupBoxBackground";
         this.scaleGroup.TabStop = false;
         // 
         // label19
         // 
         resources.ApplyResources(this.label19, "label19");
         this.label19.Name = "label19";
         // 
         // label16
         // 
         resources.ApplyResources(this.label16, "label16");
         this.label16.Name = "label16";
         // 
         // comboBoxGridBackgroundColor
         // 
         resources.ApplyResources(this.comboBoxGridBackgroundColor, "comboBoxGridBackgroundColor");
         this.comboBoxGridBackgroundColor.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
         this.comboBoxGridBackgroundColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.comboBoxGridBackgroundColor.DropDownWidth = 175;
         this.comboBoxGridBackgroundColor.Name = "comboBoxGridBackgroundColor";
         this.comboBoxGridBackgroundColor.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.DrawColorItem);
         this.comboBoxGridBackgroundColor.SelectedIndexChanged += new System.EventHandler(this.OnPropertiesChanged);
         this.comboBoxGridBackgroundColor.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.comboBoxGridBackgroundColor.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // trackBarGridBGAlpha
         // 
         resources.ApplyResources(this.trackBarGridBGAlpha, "trackBarGridBGAlpha");
         this.trackBarGridBGAlpha.LargeChange = 32;
         this.trackBarGridBGAlpha.Maximum = 255;
         this.trackBarGridBGAlpha.Name = "trackBarGridBGAlpha";
         this.trackBarGridBGAlpha.SmallChange = 4;
         this.trackBarGridBGAlpha.TickFrequency = 32;
         this.trackBarGridBGAlpha.ValueChanged += new System.EventHandler(this.OnGridBackColorChanged);
         this.trackBarGridBGAlpha.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.trackBarGridBGAlpha.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // label14
         // 
         resources.ApplyResources(this.label14, "label14");
         this.label14.Name = "label14";
         // 
         // label25
         // 
         resources.ApplyResources(this.label25, "label25");
         this.label25.Name = "label25";
         // 
         // checkBoxDisplayGrid
         // 
         resources.ApplyResources(this.showGridLinesCheck, "checkBoxDisplayGrid");
         this.showGridLinesCheck.Name = "checkBoxDisplayGrid";
         this.showGridLinesCheck.CheckedChanged += new System.EventHandler(this.OnGridVisibleChanged);
         this.showGridLinesCheck.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.showGridLinesCheck.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // checkBoxGridOnTop
         // 
         resources.ApplyResources(this.gridLinesOnTopCheck, "checkBoxGridOnTop");
         this.gridLinesOnTopCheck.Name = "checkBoxGridOnTop";
         this.gridLinesOnTopCheck.CheckedChanged += new System.EventHandler(this.OnDrawGridLinesOnTopChanged);
         this.gridLinesOnTopCheck.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.gridLinesOnTopCheck.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // groupBoxMinorGrid
         // 
         this.groupBoxMinorGrid.Controls.Add(this.label30);
         this.groupBoxMinorGrid.Controls.Add(this.comboBoxGridMinorLineStyle);
         this.groupBoxMinorGrid.Controls.Add(this.comboBoxGridMinorLineColor);
         this.groupBoxMinorGrid.Controls.Add(this.label31);
         this.groupBoxMinorGrid.Controls.Add(this.comboBoxTicksPerDecade);
         this.groupBoxMinorGrid.Controls.Add(this.label10);
         resources.ApplyResources(this.groupBoxMinorGrid, "groupBoxMinorGrid");
         this.groupBoxMinorGrid.Name = "groupBoxMinorGrid";
         this.groupBoxMinorGrid.TabStop = false;
         // 
         // label30
         // 
         resources.ApplyResources(this.label30, "label30");
         this.label30.Name = "label30";
         // 
         // comboBoxGridMinorLineStyle
         // 
         resources.ApplyResources(this.comboBoxGridMinorLineStyle, "comboBoxGridMinorLineStyle");
         this.comboBoxGridMinorLineStyle.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
         this.comboBoxGridMinorLineStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.comboBoxGridMinorLineStyle.Name = "comboBoxGridMinorLineStyle";
         this.comboBoxGridMinorLineStyle.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.DrawLineStyleItem);
         this.comboBoxGridMinorLineStyle.SelectedIndexChanged += new System.EventHandler(this.OnMinorColorChanged);
         this.comboBoxGridMinorLineStyle.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.comboBoxGridMinorLineStyle.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // comboBoxGridMinorLineColor
         // 
         resources.ApplyResources(this.comboBoxGridMinorLineColor, "comboBoxGridMinorLineColor");
         this.comboBoxGridMinorLineColor.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
         this.comboBoxGridMinorLineColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.comboBoxGridMinorLineColor.DropDownWidth = 175;
         this.comboBoxGridMinorLineColor.Name = "comboBoxGridMinorLineColor";
         this.comboBoxGridMinorLineColor.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.DrawColorItem);
         this.comboBoxGridMinorLineColor.SelectedIndexChanged += new System.EventHandler(this.OnMinorStyleChanged);
         this.comboBoxGridMinorLineColor.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.comboBoxGridMinorLineColor.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // label31
         // 
         resources.ApplyResources(this.label31, "label31");
         this.label31.Name = "label31";
         // 
         // comboBoxTicksPerDecade
         // 
         resources.ApplyResources(this.comboBoxTicksPerDecade, "comboBoxTicksPerDecade");
         this.comboBoxTicksPerDecade.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.comboBoxTicksPerDecade.Name = "comboBoxTicksPerDecade";
         this.comboBoxTicksPerDecade.SelectedIndexChanged += new System.EventHandler(this.OnTicksPerDecadeChanged);
         this.comboBoxTicksPerDecade.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.comboBoxTicksPerDecade.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // label10
         // 
         resources.ApplyResources(this.label10, "label10");
         this.label10.Name = "label10";
         // 
         // pictureBoxOneLine
         // 
         this.logoPictureBox.BackColor = System.Drawing.Color.White;
         resources.ApplyResources(this.logoPictureBox, "pictureBoxOneLine");
         this.logoPictureBox.Name = "pictureBoxOneLine";
         this.logoPictureBox.TabStop = false;
         // 
         // checkBoxKeepGridSquare
         // 
         resources.ApplyResources(this.keepSquareCheck, "checkBoxKeepGridSquare");
         this.keepSquareCheck.Name = "checkBoxKeepGridSquare";
         this.keepSquareCheck.CheckedChanged += new System.EventHandler(this.OnKeepSquareChanged);
         this.keepSquareCheck.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.keepSquareCheck.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // tabPageDevices
         // 
         resources.ApplyResources(this.generalTab, "tabPageDevices");
         this.generalTab.Controls.Add(this.deviceTabs);
         this.generalTab.Controls.Add(this.elementTree);
         this.generalTab.Controls.Add(this.dialogTitleLabel);
         this.generalTab.Name = "tabPageDevices";
         this.generalTab.Tag = 105;
         this.generalTab.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.generalTab.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // tabControlDevices
         // 
         this.deviceTabs.Controls.Add(this.legendTitlesTabPage);
         this.deviceTabs.Controls.Add(this.tabPagePreferences);
         this.deviceTabs.Controls.Add(this.legendInfoTabPage);
         resources.ApplyResources(this.deviceTabs, "tabControlDevices");
         this.deviceTabs.Name = "tabControlDevices";
         this.deviceTabs.SelectedIndex = 0;
         this.deviceTabs.SelectedIndexChanged += new System.EventHandler(this.OnTabSelectedUpdateStatus);
         this.deviceTabs.Enter += new System.EventHandler(this.OnTabSelectedUpdateStatus);
         this.deviceTabs.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // tabPageAppearance
         // 
         resources.ApplyResources(this.legendTitlesTabPage, "tabPageAppearance");
         this.legendTitlesTabPage.Controls.Add(this.checkBoxDeviceCustomAppearance);
         this.legendTitlesTabPage.Controls.Add(this.labelColorSequence);
         this.legendTitlesTabPage.Controls.Add(this.axisPanel);
         this.legendTitlesTabPage.Controls.Add(this.patternListBox);
         this.legendTitlesTabPage.Controls.Add(this.comboBoxDeviceFillColor);
         this.legendTitlesTabPage.Controls.Add(this.labelDeviceFillColor);
         this.legendTitlesTabPage.Controls.Add(this.comboBoxDeviceFillStyle);
         this.legendTitlesTabPage.Controls.Add(this.labelDeviceFillStyle);
         this.legendTitlesTabPage.Controls.Add(this.labelDeviceForegroundColor);
         this.legendTitlesTabPage.Controls.Add(this.comboBoxDeviceForegroundColor);
         this.legendTitlesTabPage.Controls.Add(this.legendPreview);
         this.legendTitlesTabPage.Controls.Add(this.labelDeviceLineStyle);
         this.legendTitlesTabPage.Controls.Add(this.comboBoxDeviceLineStyle);
         this.legendTitlesTabPage.Controls.Add(this.labelDeviceLineWidth);
         this.legendTitlesTabPage.Controls.Add(this.labelDeviceLineColor);
         this.legendTitlesTabPage.Controls.Add(this.comboBoxDeviceLineColor);
         this.legendTitlesTabPage.Name = "tabPageAppearance";
         this.legendTitlesTabPage.Tag = 105;
         this.legendTitlesTabPage.Paint += new System.Windows.Forms.PaintEventHandler(this.OnPreviewPaint);
         this.legendTitlesTabPage.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.legendTitlesTabPage.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // checkBoxDeviceCustomAppearance
         // 
         resources.ApplyResources(this.checkBoxDeviceCustomAppearance, "checkBoxDeviceCustomAppearance");
         this.checkBoxDeviceCustomAppearance.Name = "checkBoxDeviceCustomAppearance";
         this.checkBoxDeviceCustomAppearance.CheckedChanged += new System.EventHandler(this.OnElementOptionToggled);
         this.checkBoxDeviceCustomAppearance.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.checkBoxDeviceCustomAppearance.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // labelColorSequence
         // 
         resources.ApplyResources(this.labelColorSequence, "labelColorSequence");
         this.labelColorSequence.Name = "labelColorSequence";
         // 
         // panelDevicePreview
         // 
         resources.ApplyResources(this.axisPanel, "panelDevicePreview");
         this.axisPanel.Name = "panelDevicePreview";
         this.axisPanel.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.axisPanel.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // listBoxColorOrder
         // 
         resources.ApplyResources(this.patternListBox, "listBoxColorOrder");
         this.patternListBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
         this.patternListBox.Name = "listBoxColorOrder";
         this.patternListBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.DrawDeviceColorItem);
         this.patternListBox.SelectedIndexChanged += new System.EventHandler(this.OnDeviceColorIndexChanged);
         this.patternListBox.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.patternListBox.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         this.patternListBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnDeviceColorIndexMouseUp);
         // 
         // comboBoxDeviceFillColor
         // 
         resources.ApplyResources(this.comboBoxDeviceFillColor, "comboBoxDeviceFillColor");
         this.comboBoxDeviceFillColor.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
         this.comboBoxDeviceFillColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.comboBoxDeviceFillColor.DropDownWidth = 175;
         this.comboBoxDeviceFillColor.Name = "comboBoxDeviceFillColor";
         this.comboBoxDeviceFillColor.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.DrawColorItem);
         this.comboBoxDeviceFillColor.SelectedIndexChanged += new System.EventHandler(this.OnFillStyleChanged);
         this.comboBoxDeviceFillColor.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.comboBoxDeviceFillColor.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // labelDeviceFillColor
         // 
         resources.ApplyResources(this.labelDeviceFillColor, "labelDeviceFillColor");
         this.labelDeviceFillColor.Name = "labelDeviceFillColor";
         // 
         // comboBoxDeviceFillStyle
         // 
         resources.ApplyResources(this.comboBoxDeviceFillStyle, "comboBoxDeviceFillStyle");
         this.comboBoxDeviceFillStyle.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
         this.comboBoxDeviceFillStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.comboBoxDeviceFillStyle.Name = "comboBoxDeviceFillStyle";
         this.comboBoxDeviceFillStyle.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.DrawComboItem);
         this.comboBoxDeviceFillStyle.SelectedIndexChanged += new System.EventHandler(this.OnFillStyleChanged);
         this.comboBoxDeviceFillStyle.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.comboBoxDeviceFillStyle.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // labelDeviceFillStyle
         // 
         resources.ApplyResources(this.labelDeviceFillStyle, "labelDeviceFillStyle");
         this.labelDeviceFillStyle.Name = "labelDeviceFillStyle";
         // 
         // labelDeviceForegroundColor
         // 
         resources.ApplyResources(this.labelDeviceForegroundColor, "labelDeviceForegroundColor");
         this.labelDeviceForegroundColor.Name = "labelDeviceForegroundColor";
         // 
         // comboBoxDeviceForegroundColor
         // 
         resources.ApplyResources(this.comboBoxDeviceForegroundColor, "comboBoxDeviceForegroundColor");
         this.comboBoxDeviceForegroundColor.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
         this.comboBoxDeviceForegroundColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.comboBoxDeviceForegroundColor.DropDownWidth = 175;
         this.comboBoxDeviceForegroundColor.Name = "comboBoxDeviceForegroundColor";
         this.comboBoxDeviceForegroundColor.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.DrawColorItem);
         this.comboBoxDeviceForegroundColor.SelectedIndexChanged += new System.EventHandler(this.OnFillStyleChanged);
         this.comboBoxDeviceForegroundColor.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.comboBoxDeviceForegroundColor.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // numericUpDownDeviceLineWidth
         // 
         this.legendPreview.SetIncrement(0.1F);
         this.legendPreview.SetResetValue(1F);
         resources.ApplyResources(this.legendPreview, "numericUpDownDeviceLineWidth");
         this.legendPreview.SetMaximum(2F);
         this.legendPreview.SetMinimum(0F);
         this.legendPreview.Name = "numericUpDownDeviceLineWidth";
         this.legendPreview.SetValue(1F);
         this.legendPreview.AddValueChanged(new System.EventHandler(this.OnColorsChanged));
         this.legendPreview.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.legendPreview.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // labelDeviceLineStyle
         // 
         resources.ApplyResources(this.labelDeviceLineStyle, "labelDeviceLineStyle");
         this.labelDeviceLineStyle.Name = "labelDeviceLineStyle";
         // 
         // comboBoxDeviceLineStyle
         // 
         resources.ApplyResources(this.comboBoxDeviceLineStyle, "comboBoxDeviceLineStyle");
         this.comboBoxDeviceLineStyle.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
         this.comboBoxDeviceLineStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.comboBoxDeviceLineStyle.Name = "comboBoxDeviceLineStyle";
         this.comboBoxDeviceLineStyle.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.DrawLineStyleItem);
         this.comboBoxDeviceLineStyle.SelectedIndexChanged += new System.EventHandler(this.OnColorsChanged);
         this.comboBoxDeviceLineStyle.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.comboBoxDeviceLineStyle.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // labelDeviceLineWidth
         // 
         resources.ApplyResources(this.labelDeviceLineWidth, "labelDeviceLineWidth");
         this.labelDeviceLineWidth.Name = "labelDeviceLineWidth";
         // 
         // labelDeviceLineColor
         // 
         resources.ApplyResources(this.labelDeviceLineColor, "labelDeviceLineColor");
         this.labelDeviceLineColor.Name = "labelDeviceLineColor";
         // 
         // comboBoxDeviceLineColor
         // 
         resources.ApplyResources(this.comboBoxDeviceLineColor, "comboBoxDeviceLineColor");
         this.comboBoxDeviceLineColor.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
         this.comboBoxDeviceLineColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.comboBoxDeviceLineColor.DropDownWidth = 175;
         this.comboBoxDeviceLineColor.Name = "comboBoxDeviceLineColor";
         this.comboBoxDeviceLineColor.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.DrawColorItem);
         this.comboBoxDeviceLineColor.SelectedIndexChanged += new System.EventHandler(this.OnColorsChanged);
         this.comboBoxDeviceLineColor.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.comboBoxDeviceLineColor.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // tabPagePreferences
         // 
         resources.ApplyResources(this.tabPagePreferences, "tabPagePreferences");
         this.tabPagePreferences.Controls.Add(this.groupBoxDeviceVisible);
         this.tabPagePreferences.Controls.Add(this.groupBoxTransformer);
         this.tabPagePreferences.Controls.Add(this.revisionText);
         this.tabPagePreferences.Controls.Add(this.labelShiftFactor);
         this.tabPagePreferences.Name = "tabPagePreferences";
         this.tabPagePreferences.Tag = 106;
         this.tabPagePreferences.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.tabPagePreferences.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // groupBoxDeviceVisible
         // 
         this.groupBoxDeviceVisible.Controls.Add(this.checkBoxPhase);
         this.groupBoxDeviceVisible.Controls.Add(this.checkBoxGround);
         resources.ApplyResources(this.groupBoxDeviceVisible, "groupBoxDeviceVisible");
         this.groupBoxDeviceVisible.Name = "groupBoxDeviceVisible";
         this.groupBoxDeviceVisible.TabStop = false;
         // 
         // checkBoxPhase
         // 
         resources.ApplyResources(this.checkBoxPhase, "checkBoxPhase");
         this.checkBoxPhase.Name = "checkBoxPhase";
         this.checkBoxPhase.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.checkBoxPhase.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // checkBoxGround
         // 
         resources.ApplyResources(this.checkBoxGround, "checkBoxGround");
         this.checkBoxGround.Name = "checkBoxGround";
         this.checkBoxGround.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.checkBoxGround.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // groupBoxTransformer
         // 
         this.groupBoxTransformer.Controls.Add(this.scaleFactorBox);
         this.groupBoxTransformer.Controls.Add(this.labelCurveShift);
         this.groupBoxTransformer.Controls.Add(this.sideComboBox);
         this.groupBoxTransformer.Controls.Add(this.label3);
         this.groupBoxTransformer.Controls.Add(this.checkBoxShowOverload);
         this.groupBoxTransformer.Controls.Add(this.primaryRadio);
         this.groupBoxTransformer.Controls.Add(this.secondaryRadio);
         this.groupBoxTransformer.Controls.Add(this.tertiaryRadio);
         this.groupBoxTransformer.Controls.Add(this.label6);
         resources.ApplyResources(this.groupBoxTransformer, "groupBoxTransformer");
         this.groupBoxTransformer.Name = "groupBoxTransformer";
         this.groupBoxTransformer.TabStop = false;
         // 
         // textBoxCurveShift
         // 
         resources.ApplyResources(this.scaleFactorBox, "textBoxCurveShift");
         this.scaleFactorBox.Name = "textBoxCurveShift";
         this.scaleFactorBox.ReadOnly = true;
         // 
         // labelCurveShift
         // 
         resources.ApplyResources(this.labelCurveShift, "labelCurveShift");
         this.labelCurveShift.Name = "labelCurveShift";
         // 
         // comboBoxFaultSide
         // 
         resources.ApplyResources(this.sideComboBox, "comboBoxFaultSide");
         this.sideComboBox.Name = "comboBoxFaultSide";
         this.sideComboBox.SelectedIndexChanged += new System.EventHandler(this.ApplyDamageSide);
         this.sideComboBox.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.sideComboBox.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // label3
         // 
         resources.ApplyResources(this.label3, "label3");
         this.label3.Name = "label3";
         // 
         // checkBoxShowOverload
         // 
         resources.ApplyResources(this.checkBoxShowOverload, "checkBoxShowOverload");
         this.checkBoxShowOverload.Name = "checkBoxShowOverload";
         this.checkBoxShowOverload.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.checkBoxShowOverload.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // radioButtonXFMRPrimary
         // 
         resources.ApplyResources(this.primaryRadio, "radioButtonXFMRPrimary");
         this.primaryRadio.Name = "radioButtonXFMRPrimary";
         this.primaryRadio.CheckedChanged += new System.EventHandler(this.ApplyDamageSide);
         this.primaryRadio.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.primaryRadio.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // radioButtonXFMRSecondary
         // 
         resources.ApplyResources(this.secondaryRadio, "radioButtonXFMRSecondary");
         this.secondaryRadio.Name = "radioButtonXFMRSecondary";
         this.secondaryRadio.CheckedChanged += new System.EventHandler(this.ApplyDamageSide);
         this.secondaryRadio.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.secondaryRadio.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // radioButtonXFMRTertiary
         // 
         resources.ApplyResources(this.tertiaryRadio, "radioButtonXFMRTertiary");
         this.tertiaryRadio.Name = "radioButtonXFMRTertiary";
         this.tertiaryRadio.CheckedChanged += new System.EventHandler(this.ApplyDamageSide);
         this.tertiaryRadio.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.tertiaryRadio.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // label6
         // 
         resources.ApplyResources(this.label6, "label6");
         this.label6.Name = "label6";
         // 
         // textBoxShiftFactor
         // 
         resources.ApplyResources(this.revisionText, "textBoxShiftFactor");
         this.revisionText.Name = "textBoxShiftFactor";
         this.revisionText.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.revisionText.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         this.revisionText.Validating += new System.ComponentModel.CancelEventHandler(this.ValidateShiftFactorInput);
         this.revisionText.Validated += new System.EventHandler(this.ClearVoltageError);
         // 
         // labelShiftFactor
         // 
         resources.ApplyResources(this.labelShiftFactor, "labelShiftFactor");
         this.labelShiftFactor.Name = "labelShiftFactor";
         // 
         // tabPageLabel
         // 
         resources.ApplyResources(this.legendInfoTabPage, "tabPageLabel");
         this.legendInfoTabPage.Controls.Add(this.radioButtonShowLabelFront);
         this.legendInfoTabPage.Controls.Add(this.groupBoxLabelID);
         this.legendInfoTabPage.Controls.Add(this.groupBoxLabelSetting);
         this.legendInfoTabPage.Controls.Add(this.label33);
         this.legendInfoTabPage.Controls.Add(this.checkBoxLabelShowArrow);
         this.legendInfoTabPage.Controls.Add(this.checkBoxLabelDisplay);
         this.legendInfoTabPage.Controls.Add(this.radioButtonShowLabelBehind);
         this.legendInfoTabPage.Controls.Add(this.checkBoxDrawBackground);
         this.legendInfoTabPage.Name = "tabPageLabel";
         this.legendInfoTabPage.Tag = 107;
         this.legendInfoTabPage.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.legendInfoTabPage.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // radioButtonShowLabelFront
         // 
         resources.ApplyResources(this.radioButtonShowLabelFront, "radioButtonShowLabelFront");
         this.radioButtonShowLabelFront.Name = "radioButtonShowLabelFront";
         this.radioButtonShowLabelFront.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.radioButtonShowLabelFront.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // groupBoxLabelID
         // 
         this.groupBoxLabelID.Controls.Add(this.checkBoxLabelId);
         this.groupBoxLabelID.Controls.Add(this.comboBoxDeviceLabelIDColor);
         this.groupBoxLabelID.Controls.Add(this.buttonDeviceLabelIDFont);
         this.groupBoxLabelID.Controls.Add(this.label24);
         resources.ApplyResources(this.groupBoxLabelID, "groupBoxLabelID");
         this.groupBoxLabelID.Name = "groupBoxLabelID";
         this.groupBoxLabelID.TabStop = false;
         // 
         // checkBoxLabelId
         // 
         resources.ApplyResources(this.checkBoxLabelId, "checkBoxLabelId");
         this.checkBoxLabelId.Name = "checkBoxLabelId";
         this.checkBoxLabelId.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.checkBoxLabelId.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // comboBoxDeviceLabelIDColor
         // 
         resources.ApplyResources(this.comboBoxDeviceLabelIDColor, "comboBoxDeviceLabelIDColor");
         this.comboBoxDeviceLabelIDColor.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
         this.comboBoxDeviceLabelIDColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.comboBoxDeviceLabelIDColor.DropDownWidth = 175;
         this.comboBoxDeviceLabelIDColor.Name = "comboBoxDeviceLabelIDColor";
         this.comboBoxDeviceLabelIDColor.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.DrawColorItem);
         this.comboBoxDeviceLabelIDColor.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.comboBoxDeviceLabelIDColor.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // buttonDeviceLabelIDFont
         // 
         resources.ApplyResources(this.buttonDeviceLabelIDFont, "buttonDeviceLabelIDFont");
         this.buttonDeviceLabelIDFont.CausesValidation = false;
         this.buttonDeviceLabelIDFont.Name = "buttonDeviceLabelIDFont";
         this.buttonDeviceLabelIDFont.Click += new System.EventHandler(this.OnChooseFontClick);
         this.buttonDeviceLabelIDFont.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.buttonDeviceLabelIDFont.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // label24
         // 
         resources.ApplyResources(this.label24, "label24");
         this.label24.Name = "label24";
         // 
         // groupBoxLabelSetting
         // 
         this.groupBoxLabelSetting.Controls.Add(this.checkBoxLabelSetting);
         this.groupBoxLabelSetting.Controls.Add(this.deviceLabelCombo);
         this.groupBoxLabelSetting.Controls.Add(this.label26);
         this.groupBoxLabelSetting.Controls.Add(this.deviceLabelText);
         this.groupBoxLabelSetting.Controls.Add(this.buttonDeviceLabelFont);
         this.groupBoxLabelSetting.Controls.Add(this.buttonEditSettingText);
         resources.ApplyResources(this.groupBoxLabelSetting, "groupBoxLabelSetting");
         this.groupBoxLabelSetting.Name = "groupBoxLabelSetting";
         this.groupBoxLabelSetting.TabStop = false;
         // 
         // checkBoxLabelSetting
         // 
         resources.ApplyResources(this.checkBoxLabelSetting, "checkBoxLabelSetting");
         this.checkBoxLabelSetting.Name = "checkBoxLabelSetting";
         this.checkBoxLabelSetting.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.checkBoxLabelSetting.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // comboBoxDeviceLabelColor
         // 
         resources.ApplyResources(this.deviceLabelCombo, "comboBoxDeviceLabelColor");
         this.deviceLabelCombo.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
         this.deviceLabelCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.deviceLabelCombo.DropDownWidth = 175;
         this.deviceLabelCombo.Name = "comboBoxDeviceLabelColor";
         this.deviceLabelCombo.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.DrawColorItem);
         this.deviceLabelCombo.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.deviceLabelCombo.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // label26
         // 
         resources.ApplyResources(this.label26, "label26");
         this.label26.Name = "label26";
         // 
         // textBoxLabel
         // 
         this.deviceLabelText.AcceptsReturn = true;
         resources.ApplyResources(this.deviceLabelText, "textBoxLabel");
         this.deviceLabelText.Name = "textBoxLabel";
         this.deviceLabelText.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.deviceLabelText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnFormulaBoxKeyDown);
         this.deviceLabelText.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnFormulaBoxKeyUp);
         this.deviceLabelText.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         this.deviceLabelText.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnFormulaBoxMouseUp);
         // 
         // buttonDeviceLabelFont
         // 
         resources.ApplyResources(this.buttonDeviceLabelFont, "buttonDeviceLabelFont");
         this.buttonDeviceLabelFont.CausesValidation = false;
         this.buttonDeviceLabelFont.Name = "buttonDeviceLabelFont";
         this.buttonDeviceLabelFont.Click += new System.EventHandler(this.OnChooseElementFont);
         this.buttonDeviceLabelFont.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.buttonDeviceLabelFont.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // buttonEditSettingText
         // 
         resources.ApplyResources(this.buttonEditSettingText, "buttonEditSettingText");
         this.buttonEditSettingText.CausesValidation = false;
         this.buttonEditSettingText.Name = "buttonEditSettingText";
         this.buttonEditSettingText.Click += new System.EventHandler(this.OnEditLabelClick);
         this.buttonEditSettingText.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.buttonEditSettingText.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // label33
         // 
         resources.ApplyResources(this.label33, "label33");
         this.label33.Name = "label33";
         // 
         // checkBoxLabelShowArrow
         // 
         resources.ApplyResources(this.checkBoxLabelShowArrow, "checkBoxLabelShowArrow");
         this.checkBoxLabelShowArrow.Name = "checkBoxLabelShowArrow";
         this.checkBoxLabelShowArrow.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.checkBoxLabelShowArrow.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // checkBoxLabelDisplay
         // 
         resources.ApplyResources(this.checkBoxLabelDisplay, "checkBoxLabelDisplay");
         this.checkBoxLabelDisplay.Name = "checkBoxLabelDisplay";
         this.checkBoxLabelDisplay.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.checkBoxLabelDisplay.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // radioButtonShowLabelBehind
         // 
         resources.ApplyResources(this.radioButtonShowLabelBehind, "radioButtonShowLabelBehind");
         this.radioButtonShowLabelBehind.Name = "radioButtonShowLabelBehind";
         this.radioButtonShowLabelBehind.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.radioButtonShowLabelBehind.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // checkBoxDrawBackground
         // 
         resources.ApplyResources(this.checkBoxDrawBackground, "checkBoxDrawBackground");
         this.checkBoxDrawBackground.Name = "checkBoxDrawBackground";
         this.checkBoxDrawBackground.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.checkBoxDrawBackground.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // treeViewDevices
         // 
         resources.ApplyResources(this.elementTree, "treeViewDevices");
         this.elementTree.HideSelection = false;
         this.elementTree.ItemHeight = 16;
         this.elementTree.Name = "treeViewDevices";
         this.elementTree.PathSeparator = ".";
         this.elementTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.OnNodeSelected);
         this.elementTree.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.elementTree.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // labelDevice
         // 
         resources.ApplyResources(this.dialogTitleLabel, "labelDevice");
         this.dialogTitleLabel.Name = "labelDevice";
         // 
         // tabControl1
         // 
         resources.ApplyResources(this.mainTabControl, "tabControl1");
         this.mainTabControl.Controls.Add(this.tabPageGeneral);
         this.mainTabControl.Controls.Add(this.gridTabPage);
         this.mainTabControl.Controls.Add(this.tabPageGrid);
         this.mainTabControl.Controls.Add(this.tabPageLegend);
         this.mainTabControl.Controls.Add(this.generalTab);
         this.mainTabControl.Name = "tabControl1";
         this.mainTabControl.SelectedIndex = 0;
         this.mainTabControl.Tag = 101;
         this.mainTabControl.SelectedIndexChanged += new System.EventHandler(this.OnTabSelectedUpdateStatus);
         this.mainTabControl.Enter += new System.EventHandler(this.OnTabSelectedUpdateStatus);
         this.mainTabControl.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // tabPageGeneral
         // 
         resources.ApplyResources(this.tabPageGeneral, "tabPageGeneral");
         this.tabPageGeneral.Controls.Add(this.checkBox_ExtrapolateCombinedCurve);
         this.tabPageGeneral.Controls.Add(this.checkBox_IntegrateMotorProtectionCurves);
         this.tabPageGeneral.Controls.Add(this.label17);
         this.tabPageGeneral.Controls.Add(this.textBoxUserCurveBase);
         this.tabPageGeneral.Controls.Add(this.checkBoxShowRange);
         this.tabPageGeneral.Controls.Add(this.checkBoxShowExtendedTooltip);
         this.tabPageGeneral.Controls.Add(this.firstOptionCheck);
         this.tabPageGeneral.Controls.Add(this.secondOptionCheck);
         this.tabPageGeneral.Controls.Add(this.checkBox_ExtendInverseTimeCurve);
         this.tabPageGeneral.Controls.Add(this.limitCheckBox);
         this.tabPageGeneral.Controls.Add(this.checkBox_ExtrapolateInverseDotted);
         this.tabPageGeneral.Name = "tabPageGeneral";
         this.tabPageGeneral.Tag = 104;
         this.tabPageGeneral.Click += new System.EventHandler(this.OnPlaceholderChanged);
         this.tabPageGeneral.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.tabPageGeneral.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // checkBox_ExtrapolateCombinedCurve
         // 
         resources.ApplyResources(this.checkBox_ExtrapolateCombinedCurve, "checkBox_ExtrapolateCombinedCurve");
         this.checkBox_ExtrapolateCombinedCurve.Name = "checkBox_ExtrapolateCombinedCurve";
         this.checkBox_ExtrapolateCombinedCurve.UseVisualStyleBackColor = true;
         this.checkBox_ExtrapolateCombinedCurve.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.checkBox_ExtrapolateCombinedCurve.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // checkBox_IntegrateMotorProtectionCurves
         // 
         resources.ApplyResources(this.checkBox_IntegrateMotorProtectionCurves, "checkBox_IntegrateMotorProtectionCurves");
         this.checkBox_IntegrateMotorProtectionCurves.Name = "checkBox_IntegrateMotorProtectionCurves";
         this.checkBox_IntegrateMotorProtectionCurves.UseVisualStyleBackColor = true;
         this.checkBox_IntegrateMotorProtectionCurves.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.checkBox_IntegrateMotorProtectionCurves.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // label17
         // 
         resources.ApplyResources(this.label17, "label17");
         this.label17.Name = "label17";
         // 
         // textBoxUserCurveBase
         // 
         resources.ApplyResources(this.textBoxUserCurveBase, "textBoxUserCurveBase");
         this.textBoxUserCurveBase.Name = "textBoxUserCurveBase";
         this.textBoxUserCurveBase.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.textBoxUserCurveBase.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // checkBoxShowRange
         // 
         resources.ApplyResources(this.checkBoxShowRange, "checkBoxShowRange");
         this.checkBoxShowRange.Name = "checkBoxShowRange";
         this.checkBoxShowRange.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.checkBoxShowRange.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // checkBoxShowExtendedTooltip
         // 
         resources.ApplyResources(this.checkBoxShowExtendedTooltip, "checkBoxShowExtendedTooltip");
         this.checkBoxShowExtendedTooltip.Name = "checkBoxShowExtendedTooltip";
         this.checkBoxShowExtendedTooltip.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.checkBoxShowExtendedTooltip.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // checkBox_ExtendRelayCurve
         // 
         resources.ApplyResources(this.firstOptionCheck, "checkBox_ExtendRelayCurve");
         this.firstOptionCheck.Name = "checkBox_ExtendRelayCurve";
         this.firstOptionCheck.CheckedChanged += new System.EventHandler(this.OnSubPanelToggled);
         this.firstOptionCheck.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.firstOptionCheck.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // checkBox_ExtendDefiniteTimeCurve
         // 
         resources.ApplyResources(this.secondOptionCheck, "checkBox_ExtendDefiniteTimeCurve");
         this.secondOptionCheck.Name = "checkBox_ExtendDefiniteTimeCurve";
         this.secondOptionCheck.CheckedChanged += new System.EventHandler(this.UpdateLimitVisibility);
         this.secondOptionCheck.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.secondOptionCheck.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // checkBox_ExtendInverseTimeCurve
         // 
         resources.ApplyResources(this.checkBox_ExtendInverseTimeCurve, "checkBox_ExtendInverseTimeCurve");
         this.checkBox_ExtendInverseTimeCurve.Name = "checkBox_ExtendInverseTimeCurve";
         this.checkBox_ExtendInverseTimeCurve.CheckedChanged += new System.EventHandler(this.OnPlaceholderClick);
         this.checkBox_ExtendInverseTimeCurve.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.checkBox_ExtendInverseTimeCurve.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // checkBox_ExtrapolateDefiniteDotted
         // 
         resources.ApplyResources(this.limitCheckBox, "checkBox_ExtrapolateDefiniteDotted");
         this.limitCheckBox.Checked = true;
         this.limitCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
         this.limitCheckBox.Name = "checkBox_ExtrapolateDefiniteDotted";
         this.limitCheckBox.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.limitCheckBox.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // checkBox_ExtrapolateInverseDotted
         // 
         resources.ApplyResources(this.checkBox_ExtrapolateInverseDotted, "checkBox_ExtrapolateInverseDotted");
         this.checkBox_ExtrapolateInverseDotted.Checked = true;
         this.checkBox_ExtrapolateInverseDotted.CheckState = System.Windows.Forms.CheckState.Checked;
         this.checkBox_ExtrapolateInverseDotted.Name = "checkBox_ExtrapolateInverseDotted";
         this.checkBox_ExtrapolateInverseDotted.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.checkBox_ExtrapolateInverseDotted.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // tabPageLegend
         // 
         resources.ApplyResources(this.tabPageLegend, "tabPageLegend");
         this.tabPageLegend.Controls.Add(this.groupBoxLegendInfo);
         this.tabPageLegend.Controls.Add(this.groupBoxLegendTitle);
         this.tabPageLegend.Controls.Add(this.showLegendCheck);
         this.tabPageLegend.Name = "tabPageLegend";
         this.tabPageLegend.Tag = 103;
         this.tabPageLegend.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.tabPageLegend.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // groupBoxLegendInfo
         // 
         this.groupBoxLegendInfo.Controls.Add(this.showEngineerCheck);
         this.groupBoxLegendInfo.Controls.Add(this.showContractCheck);
         this.groupBoxLegendInfo.Controls.Add(this.engineerText);
         this.groupBoxLegendInfo.Controls.Add(this.checkBoxFilename);
         this.groupBoxLegendInfo.Controls.Add(this.textBoxFilename);
         this.groupBoxLegendInfo.Controls.Add(this.projectTitleText);
         this.groupBoxLegendInfo.Controls.Add(this.showProjectTitleCheck);
         this.groupBoxLegendInfo.Controls.Add(this.showLocationCheck);
         this.groupBoxLegendInfo.Controls.Add(this.siteText);
         this.groupBoxLegendInfo.Controls.Add(this.contractText);
         this.groupBoxLegendInfo.Controls.Add(this.showDateRevCheck);
         this.groupBoxLegendInfo.Controls.Add(this.dateText);
         this.groupBoxLegendInfo.Controls.Add(this.revText);
         this.groupBoxLegendInfo.Controls.Add(this.checkBoxRevision);
         this.groupBoxLegendInfo.Controls.Add(this.faultText);
         this.groupBoxLegendInfo.Controls.Add(this.showSerialNumberCheck);
         this.groupBoxLegendInfo.Controls.Add(this.showCircuitCheck);
         this.groupBoxLegendInfo.Controls.Add(this.circuitText);
         this.groupBoxLegendInfo.Controls.Add(this.serialNumberText);
         this.groupBoxLegendInfo.Controls.Add(this.showFaultCheck);
         this.groupBoxLegendInfo.Controls.Add(this.revisionLevelText);
         this.groupBoxLegendInfo.Controls.Add(this.checkBoxProjectRemarks);
         this.groupBoxLegendInfo.Controls.Add(this.textBoxProjectRemarks);
         this.groupBoxLegendInfo.Controls.Add(this.checkBoxStudyRemarks);
         this.groupBoxLegendInfo.Controls.Add(this.textBoxStudyRemarks);
         this.groupBoxLegendInfo.Controls.Add(this.buttonTextFont);
         resources.ApplyResources(this.groupBoxLegendInfo, "groupBoxLegendInfo");
         this.groupBoxLegendInfo.Name = "groupBoxLegendInfo";
         this.groupBoxLegendInfo.TabStop = false;
         // 
         // checkBoxEngineer
         // 
         resources.ApplyResources(this.showEngineerCheck, "checkBoxEngineer");
         this.showEngineerCheck.Name = "checkBoxEngineer";
         this.showEngineerCheck.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.showEngineerCheck.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // checkBoxContract
         // 
         resources.ApplyResources(this.showContractCheck, "checkBoxContract");
         this.showContractCheck.Name = "checkBoxContract";
         this.showContractCheck.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.showContractCheck.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // textBoxEngineer
         // 
         resources.ApplyResources(this.engineerText, "textBoxEngineer");
         this.engineerText.Name = "textBoxEngineer";
         this.engineerText.ReadOnly = true;
         this.engineerText.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.engineerText.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // checkBoxFilename
         // 
         resources.ApplyResources(this.checkBoxFilename, "checkBoxFilename");
         this.checkBoxFilename.Name = "checkBoxFilename";
         this.checkBoxFilename.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.checkBoxFilename.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // textBoxFilename
         // 
         resources.ApplyResources(this.textBoxFilename, "textBoxFilename");
         this.textBoxFilename.Name = "textBoxFilename";
         this.textBoxFilename.ReadOnly = true;
         this.textBoxFilename.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.textBoxFilename.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // textBoxProjectTitle
         // 
         resources.ApplyResources(this.projectTitleText, "textBoxProjectTitle");
         this.projectTitleText.Name = "textBoxProjectTitle";
         this.projectTitleText.ReadOnly = true;
         this.projectTitleText.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.projectTitleText.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // checkBoxProjectTitle
         // 
         resources.ApplyResources(this.showProjectTitleCheck, "checkBoxProjectTitle");
         this.showProjectTitleCheck.Name = "checkBoxProjectTitle";
         this.showProjectTitleCheck.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.showProjectTitleCheck.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // checkBoxLocation
         // 
         resources.ApplyResources(this.showLocationCheck, "checkBoxLocation");
         this.showLocationCheck.Name = "checkBoxLocation";
         this.showLocationCheck.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.showLocationCheck.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // textBoxLocation
         // 
         resources.ApplyResources(this.siteText, "textBoxLocation");
         this.siteText.Name = "textBoxLocation";
         this.siteText.ReadOnly = true;
         this.siteText.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.siteText.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // textBoxContract
         // 
         resources.ApplyResources(this.contractText, "textBoxContract");
         this.contractText.Name = "textBoxContract";
         this.contractText.ReadOnly = true;
         this.contractText.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.contractText.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // checkBoxDate
         // 
         resources.ApplyResources(this.showDateRevCheck, "checkBoxDate");
         this.showDateRevCheck.Name = "checkBoxDate";
         this.showDateRevCheck.CheckedChanged += new System.EventHandler(this.FillTodayDateIfEmpty);
         this.showDateRevCheck.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.showDateRevCheck.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // textBoxDate
         // 
         resources.ApplyResources(this.dateText, "textBoxDate");
         this.dateText.Name = "textBoxDate";
         this.dateText.TextChanged += new System.EventHandler(this.OnDateRevisionTextChanged);
         this.dateText.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.dateText.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // textBoxTCCRevision
         // 
         resources.ApplyResources(this.revText, "textBoxTCCRevision");
         this.revText.Name = "textBoxTCCRevision";
         this.revText.TextChanged += new System.EventHandler(this.OnDateRevisionCheckChanged);
         this.revText.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.revText.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // checkBoxRevision
         // 
         resources.ApplyResources(this.checkBoxRevision, "checkBoxRevision");
         this.checkBoxRevision.Name = "checkBoxRevision";
         this.checkBoxRevision.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.checkBoxRevision.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // textBoxFault
         // 
         resources.ApplyResources(this.faultText, "textBoxFault");
         this.faultText.Name = "textBoxFault";
         this.faultText.ReadOnly = true;
         this.faultText.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.faultText.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // checkBoxSerialNumber
         // 
         resources.ApplyResources(this.showSerialNumberCheck, "checkBoxSerialNumber");
         this.showSerialNumberCheck.Name = "checkBoxSerialNumber";
         this.showSerialNumberCheck.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.showSerialNumberCheck.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // checkBoxCircuit
         // 
         resources.ApplyResources(this.showCircuitCheck, "checkBoxCircuit");
         this.showCircuitCheck.Name = "checkBoxCircuit";
         this.showCircuitCheck.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.showCircuitCheck.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // textBoxCircuit
         // 
         resources.ApplyResources(this.circuitText, "textBoxCircuit");
         this.circuitText.Name = "textBoxCircuit";
         this.circuitText.TextChanged += new System.EventHandler(this.OnLegendCircuitChanged);
         this.circuitText.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.circuitText.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // textBoxSerialNumber
         // 
         resources.ApplyResources(this.serialNumberText, "textBoxSerialNumber");
         this.serialNumberText.Name = "textBoxSerialNumber";
         this.serialNumberText.ReadOnly = true;
         this.serialNumberText.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.serialNumberText.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // checkBoxFault
         // 
         resources.ApplyResources(this.showFaultCheck, "checkBoxFault");
         this.showFaultCheck.Name = "checkBoxFault";
         this.showFaultCheck.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.showFaultCheck.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // textBoxRevision
         // 
         resources.ApplyResources(this.revisionLevelText, "textBoxRevision");
         this.revisionLevelText.Name = "textBoxRevision";
         this.revisionLevelText.ReadOnly = true;
         this.revisionLevelText.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.revisionLevelText.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // checkBoxProjectRemarks
         // 
         resources.ApplyResources(this.checkBoxProjectRemarks, "checkBoxProjectRemarks");
         this.checkBoxProjectRemarks.Name = "checkBoxProjectRemarks";
         this.checkBoxProjectRemarks.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.checkBoxProjectRemarks.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // textBoxProjectRemarks
         // 
         resources.ApplyResources(this.textBoxProjectRemarks, "textBoxProjectRemarks");
         this.textBoxProjectRemarks.Name = "textBoxProjectRemarks";
         this.textBoxProjectRemarks.ReadOnly = true;
         this.textBoxProjectRemarks.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.textBoxProjectRemarks.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // checkBoxStudyRemarks
         // 
         resources.ApplyResources(this.checkBoxStudyRemarks, "checkBoxStudyRemarks");
         this.checkBoxStudyRemarks.Name = "checkBoxStudyRemarks";
         this.checkBoxStudyRemarks.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.checkBoxStudyRemarks.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // textBoxStudyRemarks
         // 
         resources.ApplyResources(this.textBoxStudyRemarks, "textBoxStudyRemarks");
         this.textBoxStudyRemarks.Name = "textBoxStudyRemarks";
         this.textBoxStudyRemarks.TextChanged += new System.EventHandler(this.UpdateStudyRemarksCheck);
         this.textBoxStudyRemarks.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.textBoxStudyRemarks.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // buttonTextFont
         // 
         resources.ApplyResources(this.buttonTextFont, "buttonTextFont");
         this.buttonTextFont.Name = "buttonTextFont";
         this.buttonTextFont.Click += new System.EventHandler(this.OnNoteFontClicked);
         this.buttonTextFont.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.buttonTextFont.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // groupBoxLegendTitle
         // 
         this.groupBoxLegendTitle.Controls.Add(this.checkBoxLegendFieldSwitchRight);
         this.groupBoxLegendTitle.Controls.Add(this.starNameText);
         this.groupBoxLegendTitle.Controls.Add(this.showNameCheck);
         this.groupBoxLegendTitle.Controls.Add(this.buttonNameFont);
         this.groupBoxLegendTitle.Controls.Add(this.checkBoxTitleRight);
         this.groupBoxLegendTitle.Controls.Add(this.buttonBrowseLogoRight);
         this.groupBoxLegendTitle.Controls.Add(this.checkBoxTitleLeft);
         this.groupBoxLegendTitle.Controls.Add(this.buttonBrowseLogoLeft);
         this.groupBoxLegendTitle.Controls.Add(this.checkBoxLegendFieldSwitchLeft);
         this.groupBoxLegendTitle.Controls.Add(this.textBoxLegendTitleRight);
         this.groupBoxLegendTitle.Controls.Add(this.textBoxLegendTitleLeft);
         this.groupBoxLegendTitle.Controls.Add(this.textBoxLegendLogoRight);
         this.groupBoxLegendTitle.Controls.Add(this.textBoxLegendLogoLeft);
         resources.ApplyResources(this.groupBoxLegendTitle, "groupBoxLegendTitle");
         this.groupBoxLegendTitle.Name = "groupBoxLegendTitle";
         this.groupBoxLegendTitle.TabStop = false;
         // 
         // checkBoxLegendFieldSwitchRight
         // 
         resources.ApplyResources(this.checkBoxLegendFieldSwitchRight, "checkBoxLegendFieldSwitchRight");
         this.checkBoxLegendFieldSwitchRight.Name = "checkBoxLegendFieldSwitchRight";
         this.checkBoxLegendFieldSwitchRight.CheckedChanged += new System.EventHandler(this.OnLegendFieldSwitchLeftChanged);
         this.checkBoxLegendFieldSwitchRight.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.checkBoxLegendFieldSwitchRight.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // checkBoxName
         // 
         resources.ApplyResources(this.showNameCheck, "checkBoxName");
         this.showNameCheck.Name = "checkBoxName";
         this.showNameCheck.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.showNameCheck.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // buttonNameFont
         // 
         resources.ApplyResources(this.buttonNameFont, "buttonNameFont");
         this.buttonNameFont.Name = "buttonNameFont";
         this.buttonNameFont.Click += new System.EventHandler(this.OnFooterFontClicked);
         this.buttonNameFont.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.buttonNameFont.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // checkBoxTitleRight
         // 
         resources.ApplyResources(this.checkBoxTitleRight, "checkBoxTitleRight");
         this.checkBoxTitleRight.Name = "checkBoxTitleRight";
         this.checkBoxTitleRight.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.checkBoxTitleRight.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // buttonBrowseLogoRight
         // 
         resources.ApplyResources(this.buttonBrowseLogoRight, "buttonBrowseLogoRight");
         this.buttonBrowseLogoRight.Name = "buttonBrowseLogoRight";
         this.buttonBrowseLogoRight.Click += new System.EventHandler(this.OnFirstFileBrowse);
         this.buttonBrowseLogoRight.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.buttonBrowseLogoRight.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // checkBoxTitleLeft
         // 
         resources.ApplyResources(this.checkBoxTitleLeft, "checkBoxTitleLeft");
         this.checkBoxTitleLeft.Name = "checkBoxTitleLeft";
         this.checkBoxTitleLeft.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.checkBoxTitleLeft.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // buttonBrowseLogoLeft
         // 
         resources.ApplyResources(this.buttonBrowseLogoLeft, "buttonBrowseLogoLeft");
         this.buttonBrowseLogoLeft.Name = "buttonBrowseLogoLeft";
         this.buttonBrowseLogoLeft.Click += new System.EventHandler(this.OnSecondFileBrowse);
         this.buttonBrowseLogoLeft.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.buttonBrowseLogoLeft.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // checkBoxLegendFieldSwitchLeft
         // 
         resources.ApplyResources(this.checkBoxLegendFieldSwitchLeft, "checkBoxLegendFieldSwitchLeft");
         this.checkBoxLegendFieldSwitchLeft.Name = "checkBoxLegendFieldSwitchLeft";
         this.checkBoxLegendFieldSwitchLeft.CheckedChanged += new System.EventHandler(this.OnLegendFieldSwitchRightChanged);
         this.checkBoxLegendFieldSwitchLeft.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.checkBoxLegendFieldSwitchLeft.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // textBoxLegendTitleRight
         // 
         resources.ApplyResources(this.textBoxLegendTitleRight, "textBoxLegendTitleRight");
         this.textBoxLegendTitleRight.Name = "textBoxLegendTitleRight";
         this.textBoxLegendTitleRight.TextChanged += new System.EventHandler(this.OnRightTitleTextChanged);
         this.textBoxLegendTitleRight.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.textBoxLegendTitleRight.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // textBoxLegendTitleLeft
         // 
         resources.ApplyResources(this.textBoxLegendTitleLeft, "textBoxLegendTitleLeft");
         this.textBoxLegendTitleLeft.Name = "textBoxLegendTitleLeft";
         this.textBoxLegendTitleLeft.TextChanged += new System.EventHandler(this.OnLeftTitleTextChanged);
         this.textBoxLegendTitleLeft.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.textBoxLegendTitleLeft.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // textBoxLegendLogoRight
         // 
         resources.ApplyResources(this.textBoxLegendLogoRight, "textBoxLegendLogoRight");
         this.textBoxLegendLogoRight.Name = "textBoxLegendLogoRight";
         this.textBoxLegendLogoRight.TextChanged += new System.EventHandler(this.OnRightTitleLogoTextChanged);
         this.textBoxLegendLogoRight.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.textBoxLegendLogoRight.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // textBoxLegendLogoLeft
         // 
         resources.ApplyResources(this.textBoxLegendLogoLeft, "textBoxLegendLogoLeft");
         this.textBoxLegendLogoLeft.Name = "textBoxLegendLogoLeft";
         this.textBoxLegendLogoLeft.TextChanged += new System.EventHandler(this.OnLeftTitleLogoTextChanged);
         this.textBoxLegendLogoLeft.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.textBoxLegendLogoLeft.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // checkBoxDisplayLegend
         // 
         resources.ApplyResources(this.showLegendCheck, "checkBoxDisplayLegend");
         this.showLegendCheck.Name = "checkBoxDisplayLegend";
         this.showLegendCheck.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.showLegendCheck.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // buttonApply
         // 
         resources.ApplyResources(this.buttonApply, "buttonApply");
         this.buttonApply.Name = "buttonApply";
         this.buttonApply.Click += new System.EventHandler(this.OnBrowseRequested);
         this.buttonApply.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.buttonApply.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // buttonResetDefault
         // 
         resources.ApplyResources(this.logoBrowseButton, "buttonResetDefault");
         this.logoBrowseButton.Name = "buttonResetDefault";
         this.logoBrowseButton.Click += new System.EventHandler(this.OnResetDefaultsClick);
         this.logoBrowseButton.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.logoBrowseButton.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // openFileBrowseLogo
         // 
         resources.ApplyResources(this.openFileBrowseLogo, "openFileBrowseLogo");
         this.openFileBrowseLogo.FilterIndex = 7;
         this.openFileBrowseLogo.RestoreDirectory = true;
         // 
         // buttonHelp
         // 
         resources.ApplyResources(this.applyButton, "buttonHelp");
         this.applyButton.Name = "buttonHelp";
         this.applyButton.UseVisualStyleBackColor = true;
         this.applyButton.Click += new System.EventHandler(this.OnHelpRequested);
         // 
         // TCCGraphPropertiesDialog
         // 
         this.AcceptButton = this.okButton;
         resources.ApplyResources(this, "$this");
         this.CancelButton = this.cancelButton;
         this.Controls.Add(this.applyButton);
         this.Controls.Add(this.buttonApply);
         this.Controls.Add(this.okButton);
         this.Controls.Add(this.cancelButton);
         this.Controls.Add(this.mainTabControl);
         this.Controls.Add(this.logoBrowseButton);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "TCCGraphPropertiesDialog";
         this.ShowInTaskbar = false;
         this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
         this.Closing += new System.ComponentModel.CancelEventHandler(this.SavePlotOptionsPosition);
         this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
         ((System.ComponentModel.ISupportInitialize)(this.iconErrorProvider)).EndInit();
         this.gridTabPage.ResumeLayout(false);
         this.groupBoxSecAxis.ResumeLayout(false);
         this.groupBoxSecAxis.PerformLayout();
         this.axisGroup.ResumeLayout(false);
         this.gridStyleGroup.ResumeLayout(false);
         this.gridSpacingGroup.ResumeLayout(false);
         this.backgroundGroup.ResumeLayout(false);
         this.backgroundGroup.PerformLayout();
         this.tabPageGrid.ResumeLayout(false);
         this.groupBoxMajorGrid.ResumeLayout(false);
         this.scaleGroup.ResumeLayout(false);
         this.scaleGroup.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.trackBarGridBGAlpha)).EndInit();
         this.groupBoxMinorGrid.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).EndInit();
         this.generalTab.ResumeLayout(false);
         this.deviceTabs.ResumeLayout(false);
         this.legendTitlesTabPage.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.legendPreview)).EndInit();
         this.tabPagePreferences.ResumeLayout(false);
         this.tabPagePreferences.PerformLayout();
         this.groupBoxDeviceVisible.ResumeLayout(false);
         this.groupBoxTransformer.ResumeLayout(false);
         this.groupBoxTransformer.PerformLayout();
         this.legendInfoTabPage.ResumeLayout(false);
         this.groupBoxLabelID.ResumeLayout(false);
         this.groupBoxLabelSetting.ResumeLayout(false);
         this.groupBoxLabelSetting.PerformLayout();
         this.mainTabControl.ResumeLayout(false);
         this.tabPageGeneral.ResumeLayout(false);
         this.tabPageGeneral.PerformLayout();
         this.tabPageLegend.ResumeLayout(false);
         this.groupBoxLegendInfo.ResumeLayout(false);
         this.groupBoxLegendInfo.PerformLayout();
         this.groupBoxLegendTitle.ResumeLayout(false);
         this.groupBoxLegendTitle.PerformLayout();
         this.ResumeLayout(false);

      }
      #endregion
   }

}//namespace

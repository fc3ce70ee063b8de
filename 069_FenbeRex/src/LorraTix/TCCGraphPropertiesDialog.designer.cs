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
         this.secondGridElementCombo = new System.Windows.Forms.ComboBox();
         this.rightCaptionLabel = new System.Windows.Forms.Label();
         this.scaleCaptionLabel = new System.Windows.Forms.Label();
         this.rightComboBox = new System.Windows.Forms.ComboBox();
         this.offsetCaptionLabel = new System.Windows.Forms.Label();
         this.gridOptionCheck = new System.Windows.Forms.CheckBox();
         this.showGridCheck = new System.Windows.Forms.CheckBox();
         this.axisGroup = new System.Windows.Forms.GroupBox();
         this.label8 = new System.Windows.Forms.Label();
         this.axisColorCombo = new System.Windows.Forms.ComboBox();
         this.gridColorButton = new System.Windows.Forms.Button();
         this.gridStyleGroup = new System.Windows.Forms.GroupBox();
         this.showGridRadio = new System.Windows.Forms.RadioButton();
         this.hideGridRadio = new System.Windows.Forms.RadioButton();
         this.zoneCombo = new System.Windows.Forms.ComboBox();
         this.majorStyleLabel = new System.Windows.Forms.Label();
         this.minorStyleLabel = new System.Windows.Forms.Label();
         this.fineScaleCombo = new System.Windows.Forms.ComboBox();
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
         this.majorGridGroup = new System.Windows.Forms.GroupBox();
         this.label13 = new System.Windows.Forms.Label();
         this.majorPenStyleCombo = new System.Windows.Forms.ComboBox();
         this.majorColorCombo = new System.Windows.Forms.ComboBox();
         this.label15 = new System.Windows.Forms.Label();
         this.scaleGroup = new System.Windows.Forms.GroupBox();
         this.label19 = new System.Windows.Forms.Label();
         this.label16 = new System.Windows.Forms.Label();
         this.backColorCombo = new System.Windows.Forms.ComboBox();
         this.backAlphaTrackBar = new System.Windows.Forms.TrackBar();
         this.label14 = new System.Windows.Forms.Label();
         this.label25 = new System.Windows.Forms.Label();
         this.showGridLinesCheck = new System.Windows.Forms.CheckBox();
         this.gridLinesOnTopCheck = new System.Windows.Forms.CheckBox();
         this.minorGridGroup = new System.Windows.Forms.GroupBox();
         this.label30 = new System.Windows.Forms.Label();
         this.minorPenStyleCombo = new System.Windows.Forms.ComboBox();
         this.minorColorCombo = new System.Windows.Forms.ComboBox();
         this.label31 = new System.Windows.Forms.Label();
         this.ticksPerDecadeCombo = new System.Windows.Forms.ComboBox();
         this.label10 = new System.Windows.Forms.Label();
         this.logoPictureBox = new System.Windows.Forms.PictureBox();
         this.keepSquareCheck = new System.Windows.Forms.CheckBox();
         this.generalTab = new System.Windows.Forms.TabPage();
         this.deviceTabs = new System.Windows.Forms.TabControl();
         this.legendTitlesTabPage = new System.Windows.Forms.TabPage();
         this.deviceColorCheck = new System.Windows.Forms.CheckBox();
         this.labelColorSequence = new System.Windows.Forms.Label();
         this.axisPanel = new System.Windows.Forms.Panel();
         this.patternListBox = new System.Windows.Forms.ListBox();
         this.fillBackColorCombo = new System.Windows.Forms.ComboBox();
         this.labelDeviceFillColor = new System.Windows.Forms.Label();
         this.fillStyleCombo = new System.Windows.Forms.ComboBox();
         this.labelDeviceFillStyle = new System.Windows.Forms.Label();
         this.labelDeviceForegroundColor = new System.Windows.Forms.Label();
         this.fillForeColorCombo = new System.Windows.Forms.ComboBox();
         this.legendPreview = new FloatUpDown();
         this.labelDeviceLineStyle = new System.Windows.Forms.Label();
         this.lineStyleCombo = new System.Windows.Forms.ComboBox();
         this.labelDeviceLineWidth = new System.Windows.Forms.Label();
         this.labelDeviceLineColor = new System.Windows.Forms.Label();
         this.deviceLineColorCombo = new System.Windows.Forms.ComboBox();
         this.tabPagePreferences = new System.Windows.Forms.TabPage();
         this.groupBoxDeviceVisible = new System.Windows.Forms.GroupBox();
         this.firstElementCheck = new System.Windows.Forms.CheckBox();
         this.secondElementCheck = new System.Windows.Forms.CheckBox();
         this.transformerOptionsGroup = new System.Windows.Forms.GroupBox();
         this.scaleFactorBox = new System.Windows.Forms.TextBox();
         this.labelCurveShift = new System.Windows.Forms.Label();
         this.sideComboBox = new System.Windows.Forms.ComboBox();
         this.label3 = new System.Windows.Forms.Label();
         this.extraCheckBox = new System.Windows.Forms.CheckBox();
         this.primaryRadio = new System.Windows.Forms.RadioButton();
         this.secondaryRadio = new System.Windows.Forms.RadioButton();
         this.tertiaryRadio = new System.Windows.Forms.RadioButton();
         this.label6 = new System.Windows.Forms.Label();
         this.revisionText = new System.Windows.Forms.TextBox();
         this.labelShiftFactor = new System.Windows.Forms.Label();
         this.legendInfoTabPage = new System.Windows.Forms.TabPage();
         this.labelFrontRadio = new System.Windows.Forms.RadioButton();
         this.groupBoxLabelID = new System.Windows.Forms.GroupBox();
         this.showIdCheck = new System.Windows.Forms.CheckBox();
         this.deviceColorCombo = new System.Windows.Forms.ComboBox();
         this.deviceDefaultButton = new System.Windows.Forms.Button();
         this.label24 = new System.Windows.Forms.Label();
         this.groupBoxLabelSetting = new System.Windows.Forms.GroupBox();
         this.showSettingCheck = new System.Windows.Forms.CheckBox();
         this.deviceLabelCombo = new System.Windows.Forms.ComboBox();
         this.label26 = new System.Windows.Forms.Label();
         this.deviceLabelText = new System.Windows.Forms.TextBox();
         this.buttonDeviceLabelFont = new System.Windows.Forms.Button();
         this.buttonEditSettingText = new System.Windows.Forms.Button();
         this.label33 = new System.Windows.Forms.Label();
         this.showArrowCheck = new System.Windows.Forms.CheckBox();
         this.showLabelCheck = new System.Windows.Forms.CheckBox();
         this.labelBackRadio = new System.Windows.Forms.RadioButton();
         this.solidBackgroundCheck = new System.Windows.Forms.CheckBox();
         this.elementTree = new System.Windows.Forms.TreeView();
         this.dialogTitleLabel = new System.Windows.Forms.Label();
         this.mainTabControl = new System.Windows.Forms.TabControl();
         this.optionsTabPage = new System.Windows.Forms.TabPage();
         this.extrapolateCombinedCurveCheck = new System.Windows.Forms.CheckBox();
         this.integrateMotorCurvesCheck = new System.Windows.Forms.CheckBox();
         this.userCurveBaseLabel = new System.Windows.Forms.Label();
         this.userCurveBaseText = new System.Windows.Forms.TextBox();
         this.showRangeCheck = new System.Windows.Forms.CheckBox();
         this.showExtendedTooltipCheck = new System.Windows.Forms.CheckBox();
         this.firstOptionCheck = new System.Windows.Forms.CheckBox();
         this.secondOptionCheck = new System.Windows.Forms.CheckBox();
         this.extrapolateInverseCheck = new System.Windows.Forms.CheckBox();
         this.limitCheckBox = new System.Windows.Forms.CheckBox();
         this.inverseDottedCheck = new System.Windows.Forms.CheckBox();
         this.tabPageLegend = new System.Windows.Forms.TabPage();
         this.groupBoxLegendInfo = new System.Windows.Forms.GroupBox();
         this.showEngineerCheck = new System.Windows.Forms.CheckBox();
         this.showContractCheck = new System.Windows.Forms.CheckBox();
         this.engineerText = new System.Windows.Forms.TextBox();
         this.showFilenameCheck = new System.Windows.Forms.CheckBox();
         this.filenameText = new System.Windows.Forms.TextBox();
         this.projectTitleText = new System.Windows.Forms.TextBox();
         this.showProjectTitleCheck = new System.Windows.Forms.CheckBox();
         this.showLocationCheck = new System.Windows.Forms.CheckBox();
         this.siteText = new System.Windows.Forms.TextBox();
         this.contractText = new System.Windows.Forms.TextBox();
         this.showDateRevCheck = new System.Windows.Forms.CheckBox();
         this.dateText = new System.Windows.Forms.TextBox();
         this.revText = new System.Windows.Forms.TextBox();
         this.showRevisionCheck = new System.Windows.Forms.CheckBox();
         this.faultText = new System.Windows.Forms.TextBox();
         this.showSerialNumberCheck = new System.Windows.Forms.CheckBox();
         this.showCircuitCheck = new System.Windows.Forms.CheckBox();
         this.circuitText = new System.Windows.Forms.TextBox();
         this.serialNumberText = new System.Windows.Forms.TextBox();
         this.showFaultCheck = new System.Windows.Forms.CheckBox();
         this.revisionLevelText = new System.Windows.Forms.TextBox();
         this.showProjectRemarksCheck = new System.Windows.Forms.CheckBox();
         this.projectRemarksText = new System.Windows.Forms.TextBox();
         this.showStudyRemarksCheck = new System.Windows.Forms.CheckBox();
         this.studyRemarksText = new System.Windows.Forms.TextBox();
         this.buttonTextFont = new System.Windows.Forms.Button();
         this.leftTitleGroup = new System.Windows.Forms.GroupBox();
         this.rightTitleTypeCheck = new System.Windows.Forms.CheckBox();
         this.showNameCheck = new System.Windows.Forms.CheckBox();
         this.buttonNameFont = new System.Windows.Forms.Button();
         this.showRightTitleCheck = new System.Windows.Forms.CheckBox();
         this.buttonBrowseLogoRight = new System.Windows.Forms.Button();
         this.showLeftTitleCheck = new System.Windows.Forms.CheckBox();
         this.buttonBrowseLogoLeft = new System.Windows.Forms.Button();
         this.leftTitleTypeCheck = new System.Windows.Forms.CheckBox();
         this.rightTitleText = new System.Windows.Forms.TextBox();
         this.leftTitleText = new System.Windows.Forms.TextBox();
         this.rightLogoText = new System.Windows.Forms.TextBox();
         this.leftLogoText = new System.Windows.Forms.TextBox();
         this.showLegendCheck = new System.Windows.Forms.CheckBox();
         this.buttonApply = new System.Windows.Forms.Button();
         this.logoBrowseButton = new System.Windows.Forms.Button();
         this.fontDialog = new System.Windows.Forms.FontDialog();
         this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
         this.applyButton = new System.Windows.Forms.Button();
         ((System.ComponentModel.ISupportInitialize)(this.iconErrorProvider)).BeginInit();
         this.gridTabPage.SuspendLayout();
         this.groupBoxSecAxis.SuspendLayout();
         this.axisGroup.SuspendLayout();
         this.gridStyleGroup.SuspendLayout();
         this.gridSpacingGroup.SuspendLayout();
         this.backgroundGroup.SuspendLayout();
         this.tabPageGrid.SuspendLayout();
         this.majorGridGroup.SuspendLayout();
         this.scaleGroup.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.backAlphaTrackBar)).BeginInit();
         this.minorGridGroup.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).BeginInit();
         this.generalTab.SuspendLayout();
         this.deviceTabs.SuspendLayout();
         this.legendTitlesTabPage.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.legendPreview)).BeginInit();
         this.tabPagePreferences.SuspendLayout();
         this.groupBoxDeviceVisible.SuspendLayout();
         this.transformerOptionsGroup.SuspendLayout();
         this.legendInfoTabPage.SuspendLayout();
         this.groupBoxLabelID.SuspendLayout();
         this.groupBoxLabelSetting.SuspendLayout();
         this.mainTabControl.SuspendLayout();
         this.optionsTabPage.SuspendLayout();
         this.tabPageLegend.SuspendLayout();
         this.groupBoxLegendInfo.SuspendLayout();
         this.leftTitleGroup.SuspendLayout();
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
         this.transformerOptionsGroup.Controls.Add(this.damageOptionsPanel);
         this.checkBoxOne.Name = "checkBoxOne";
         this.groupBoxLabelSetting.Controls.Add(this.checkBoxOne);
         this.checkBoxTwo.Name = "checkBoxTwo";
         this.groupBoxLabelSetting.Controls.Add(this.checkBoxTwo);
         this.secondaryColorPicker.Name = "secondaryColorPicker";
         this.groupBoxLabelSetting.Controls.Add(this.secondaryColorPicker);
         this.notAdjustableLabel.Name = "notAdjustableLabel";
         this.legendTitlesTabPage.Controls.Add(this.notAdjustableLabel);
         this.checkBoxPlotOptionsViewCurveWithCurrentMask.Name = "checkBoxPlotOptionsViewCurveWithCurrentMask";
         this.optionsTabPage.Controls.Add(this.checkBoxPlotOptionsViewCurveWithCurrentMask);
         this.labelCompleteCurveGroupCount.Name = "labelCompleteCurveGroupCount";
         this.optionsTabPage.Controls.Add(this.labelCompleteCurveGroupCount);
         this.labelLegendFieldRight.Name = "labelLegendFieldRight";
         this.leftTitleGroup.Controls.Add(this.labelLegendFieldRight);
         this.labelLegendFieldLeft.Name = "labelLegendFieldLeft";
         this.leftTitleGroup.Controls.Add(this.labelLegendFieldLeft);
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
         this.groupBoxSecAxis.Controls.Add(this.secondGridElementCombo);
         this.groupBoxSecAxis.Controls.Add(this.rightCaptionLabel);
         this.groupBoxSecAxis.Controls.Add(this.scaleCaptionLabel);
         this.groupBoxSecAxis.Controls.Add(this.rightComboBox);
         this.groupBoxSecAxis.Controls.Add(this.offsetCaptionLabel);
         this.groupBoxSecAxis.Controls.Add(this.gridOptionCheck);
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
         // secondGridElementCombo
         // 
         resources.ApplyResources(this.secondGridElementCombo, "comboBoxSecondaryCurrentMultiplier");
         this.secondGridElementCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.secondGridElementCombo.Name = "comboBoxSecondaryCurrentMultiplier";
         this.secondGridElementCombo.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.secondGridElementCombo.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // rightCaptionLabel
         // 
         resources.ApplyResources(this.rightCaptionLabel, "labelSecPlotVoltagekV");
         this.rightCaptionLabel.Name = "labelSecPlotVoltagekV";
         // 
         // scaleCaptionLabel
         // 
         resources.ApplyResources(this.scaleCaptionLabel, "labelSecCurrentMultiplier");
         this.scaleCaptionLabel.Name = "labelSecCurrentMultiplier";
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
         // offsetCaptionLabel
         // 
         resources.ApplyResources(this.offsetCaptionLabel, "labelSecVoltReference");
         this.offsetCaptionLabel.Name = "labelSecVoltReference";
         // 
         // gridOptionCheck
         // 
         resources.ApplyResources(this.gridOptionCheck, "checkBoxDisplaySeckV");
         this.gridOptionCheck.Name = "checkBoxDisplaySeckV";
         this.gridOptionCheck.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.gridOptionCheck.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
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
         this.axisGroup.Controls.Add(this.axisColorCombo);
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
         // axisColorCombo
         // 
         resources.ApplyResources(this.axisColorCombo, "comboBoxAxisLineColor");
         this.axisColorCombo.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
         this.axisColorCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.axisColorCombo.DropDownWidth = 175;
         this.axisColorCombo.Name = "comboBoxAxisLineColor";
         this.axisColorCombo.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.DrawColorItem);
         this.axisColorCombo.SelectedIndexChanged += new System.EventHandler(this.OnAxisColorClicked);
         this.axisColorCombo.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.axisColorCombo.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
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
         this.gridStyleGroup.Controls.Add(this.zoneCombo);
         this.gridStyleGroup.Controls.Add(this.majorStyleLabel);
         this.gridStyleGroup.Controls.Add(this.minorStyleLabel);
         this.gridStyleGroup.Controls.Add(this.fineScaleCombo);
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
         // zoneCombo
         // 
         resources.ApplyResources(this.zoneCombo, "comboBoxTimeScaleMax");
         this.zoneCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.zoneCombo.Name = "comboBoxTimeScaleMax";
         this.zoneCombo.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.zoneCombo.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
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
         // fineScaleCombo
         // 
         resources.ApplyResources(this.fineScaleCombo, "comboBoxTimeScaleMin");
         this.fineScaleCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.fineScaleCombo.Name = "comboBoxTimeScaleMin";
         this.fineScaleCombo.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.fineScaleCombo.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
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
         this.tabPageGrid.Controls.Add(this.majorGridGroup);
         this.tabPageGrid.Controls.Add(this.scaleGroup);
         this.tabPageGrid.Controls.Add(this.showGridLinesCheck);
         this.tabPageGrid.Controls.Add(this.gridLinesOnTopCheck);
         this.tabPageGrid.Controls.Add(this.minorGridGroup);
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
         // majorGridGroup
         // 
         this.majorGridGroup.Controls.Add(this.label13);
         this.majorGridGroup.Controls.Add(this.majorPenStyleCombo);
         this.majorGridGroup.Controls.Add(this.majorColorCombo);
         this.majorGridGroup.Controls.Add(this.label15);
         resources.ApplyResources(this.majorGridGroup, "groupBoxMajorGrid");
         this.majorGridGroup.Name = "groupBoxMajorGrid";
         this.majorGridGroup.TabStop = false;
         // 
         // label13
         // 
         resources.ApplyResources(this.label13, "label13");
         this.label13.Name = "label13";
         // 
         // majorPenStyleCombo
         // 
         resources.ApplyResources(this.majorPenStyleCombo, "comboBoxGridMajorLineStyle");
         this.majorPenStyleCombo.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
         this.majorPenStyleCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.majorPenStyleCombo.Name = "comboBoxGridMajorLineStyle";
         this.majorPenStyleCombo.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.DrawLineStyleItem);
         this.majorPenStyleCombo.SelectionChangeCommitted += new System.EventHandler(this.OnMajorColorChanged);
         this.majorPenStyleCombo.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.majorPenStyleCombo.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // majorColorCombo
         // 
         resources.ApplyResources(this.majorColorCombo, "comboBoxGridMajorLineColor");
         this.majorColorCombo.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
         this.majorColorCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.majorColorCombo.DropDownWidth = 175;
         this.majorColorCombo.Name = "comboBoxGridMajorLineColor";
         this.majorColorCombo.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.DrawColorItem);
         this.majorColorCombo.SelectedIndexChanged += new System.EventHandler(this.OnMajorStyleChanged);
         this.majorColorCombo.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.majorColorCombo.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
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
         this.scaleGroup.Controls.Add(this.backColorCombo);
         this.scaleGroup.Controls.Add(this.backAlphaTrackBar);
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
         // backColorCombo
         // 
         resources.ApplyResources(this.backColorCombo, "comboBoxGridBackgroundColor");
         this.backColorCombo.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
         this.backColorCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.backColorCombo.DropDownWidth = 175;
         this.backColorCombo.Name = "comboBoxGridBackgroundColor";
         this.backColorCombo.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.DrawColorItem);
         this.backColorCombo.SelectedIndexChanged += new System.EventHandler(this.OnPropertiesChanged);
         this.backColorCombo.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.backColorCombo.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // backAlphaTrackBar
         // 
         resources.ApplyResources(this.backAlphaTrackBar, "trackBarGridBGAlpha");
         this.backAlphaTrackBar.LargeChange = 32;
         this.backAlphaTrackBar.Maximum = 255;
         this.backAlphaTrackBar.Name = "trackBarGridBGAlpha";
         this.backAlphaTrackBar.SmallChange = 4;
         this.backAlphaTrackBar.TickFrequency = 32;
         this.backAlphaTrackBar.ValueChanged += new System.EventHandler(this.OnGridBackColorChanged);
         this.backAlphaTrackBar.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.backAlphaTrackBar.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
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
         // minorGridGroup
         // 
         this.minorGridGroup.Controls.Add(this.label30);
         this.minorGridGroup.Controls.Add(this.minorPenStyleCombo);
         this.minorGridGroup.Controls.Add(this.minorColorCombo);
         this.minorGridGroup.Controls.Add(this.label31);
         this.minorGridGroup.Controls.Add(this.ticksPerDecadeCombo);
         this.minorGridGroup.Controls.Add(this.label10);
         resources.ApplyResources(this.minorGridGroup, "groupBoxMinorGrid");
         this.minorGridGroup.Name = "groupBoxMinorGrid";
         this.minorGridGroup.TabStop = false;
         // 
         // label30
         // 
         resources.ApplyResources(this.label30, "label30");
         this.label30.Name = "label30";
         // 
         // minorPenStyleCombo
         // 
         resources.ApplyResources(this.minorPenStyleCombo, "comboBoxGridMinorLineStyle");
         this.minorPenStyleCombo.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
         this.minorPenStyleCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.minorPenStyleCombo.Name = "comboBoxGridMinorLineStyle";
         this.minorPenStyleCombo.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.DrawLineStyleItem);
         this.minorPenStyleCombo.SelectedIndexChanged += new System.EventHandler(this.OnMinorColorChanged);
         this.minorPenStyleCombo.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.minorPenStyleCombo.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // minorColorCombo
         // 
         resources.ApplyResources(this.minorColorCombo, "comboBoxGridMinorLineColor");
         this.minorColorCombo.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
         this.minorColorCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.minorColorCombo.DropDownWidth = 175;
         this.minorColorCombo.Name = "comboBoxGridMinorLineColor";
         this.minorColorCombo.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.DrawColorItem);
         this.minorColorCombo.SelectedIndexChanged += new System.EventHandler(this.OnMinorStyleChanged);
         this.minorColorCombo.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.minorColorCombo.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // label31
         // 
         resources.ApplyResources(this.label31, "label31");
         this.label31.Name = "label31";
         // 
         // ticksPerDecadeCombo
         // 
         resources.ApplyResources(this.ticksPerDecadeCombo, "comboBoxTicksPerDecade");
         this.ticksPerDecadeCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.ticksPerDecadeCombo.Name = "comboBoxTicksPerDecade";
         this.ticksPerDecadeCombo.SelectedIndexChanged += new System.EventHandler(this.OnTicksPerDecadeChanged);
         this.ticksPerDecadeCombo.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.ticksPerDecadeCombo.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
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
         this.legendTitlesTabPage.Controls.Add(this.deviceColorCheck);
         this.legendTitlesTabPage.Controls.Add(this.labelColorSequence);
         this.legendTitlesTabPage.Controls.Add(this.axisPanel);
         this.legendTitlesTabPage.Controls.Add(this.patternListBox);
         this.legendTitlesTabPage.Controls.Add(this.fillBackColorCombo);
         this.legendTitlesTabPage.Controls.Add(this.labelDeviceFillColor);
         this.legendTitlesTabPage.Controls.Add(this.fillStyleCombo);
         this.legendTitlesTabPage.Controls.Add(this.labelDeviceFillStyle);
         this.legendTitlesTabPage.Controls.Add(this.labelDeviceForegroundColor);
         this.legendTitlesTabPage.Controls.Add(this.fillForeColorCombo);
         this.legendTitlesTabPage.Controls.Add(this.legendPreview);
         this.legendTitlesTabPage.Controls.Add(this.labelDeviceLineStyle);
         this.legendTitlesTabPage.Controls.Add(this.lineStyleCombo);
         this.legendTitlesTabPage.Controls.Add(this.labelDeviceLineWidth);
         this.legendTitlesTabPage.Controls.Add(this.labelDeviceLineColor);
         this.legendTitlesTabPage.Controls.Add(this.deviceLineColorCombo);
         this.legendTitlesTabPage.Name = "tabPageAppearance";
         this.legendTitlesTabPage.Tag = 105;
         this.legendTitlesTabPage.Paint += new System.Windows.Forms.PaintEventHandler(this.OnPreviewPaint);
         this.legendTitlesTabPage.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.legendTitlesTabPage.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // deviceColorCheck
         // 
         resources.ApplyResources(this.deviceColorCheck, "checkBoxDeviceCustomAppearance");
         this.deviceColorCheck.Name = "checkBoxDeviceCustomAppearance";
         this.deviceColorCheck.CheckedChanged += new System.EventHandler(this.OnElementOptionToggled);
         this.deviceColorCheck.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.deviceColorCheck.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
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
         // fillBackColorCombo
         // 
         resources.ApplyResources(this.fillBackColorCombo, "comboBoxDeviceFillColor");
         this.fillBackColorCombo.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
         this.fillBackColorCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.fillBackColorCombo.DropDownWidth = 175;
         this.fillBackColorCombo.Name = "comboBoxDeviceFillColor";
         this.fillBackColorCombo.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.DrawColorItem);
         this.fillBackColorCombo.SelectedIndexChanged += new System.EventHandler(this.OnFillStyleChanged);
         this.fillBackColorCombo.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.fillBackColorCombo.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // labelDeviceFillColor
         // 
         resources.ApplyResources(this.labelDeviceFillColor, "labelDeviceFillColor");
         this.labelDeviceFillColor.Name = "labelDeviceFillColor";
         // 
         // fillStyleCombo
         // 
         resources.ApplyResources(this.fillStyleCombo, "comboBoxDeviceFillStyle");
         this.fillStyleCombo.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
         this.fillStyleCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.fillStyleCombo.Name = "comboBoxDeviceFillStyle";
         this.fillStyleCombo.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.DrawComboItem);
         this.fillStyleCombo.SelectedIndexChanged += new System.EventHandler(this.OnFillStyleChanged);
         this.fillStyleCombo.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.fillStyleCombo.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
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
         // fillForeColorCombo
         // 
         resources.ApplyResources(this.fillForeColorCombo, "comboBoxDeviceForegroundColor");
         this.fillForeColorCombo.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
         this.fillForeColorCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.fillForeColorCombo.DropDownWidth = 175;
         this.fillForeColorCombo.Name = "comboBoxDeviceForegroundColor";
         this.fillForeColorCombo.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.DrawColorItem);
         this.fillForeColorCombo.SelectedIndexChanged += new System.EventHandler(this.OnFillStyleChanged);
         this.fillForeColorCombo.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.fillForeColorCombo.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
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
         // lineStyleCombo
         // 
         resources.ApplyResources(this.lineStyleCombo, "comboBoxDeviceLineStyle");
         this.lineStyleCombo.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
         this.lineStyleCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.lineStyleCombo.Name = "comboBoxDeviceLineStyle";
         this.lineStyleCombo.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.DrawLineStyleItem);
         this.lineStyleCombo.SelectedIndexChanged += new System.EventHandler(this.OnColorsChanged);
         this.lineStyleCombo.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.lineStyleCombo.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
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
         // deviceLineColorCombo
         // 
         resources.ApplyResources(this.deviceLineColorCombo, "comboBoxDeviceLineColor");
         this.deviceLineColorCombo.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
         this.deviceLineColorCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.deviceLineColorCombo.DropDownWidth = 175;
         this.deviceLineColorCombo.Name = "comboBoxDeviceLineColor";
         this.deviceLineColorCombo.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.DrawColorItem);
         this.deviceLineColorCombo.SelectedIndexChanged += new System.EventHandler(this.OnColorsChanged);
         this.deviceLineColorCombo.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.deviceLineColorCombo.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // tabPagePreferences
         // 
         resources.ApplyResources(this.tabPagePreferences, "tabPagePreferences");
         this.tabPagePreferences.Controls.Add(this.groupBoxDeviceVisible);
         this.tabPagePreferences.Controls.Add(this.transformerOptionsGroup);
         this.tabPagePreferences.Controls.Add(this.revisionText);
         this.tabPagePreferences.Controls.Add(this.labelShiftFactor);
         this.tabPagePreferences.Name = "tabPagePreferences";
         this.tabPagePreferences.Tag = 106;
         this.tabPagePreferences.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.tabPagePreferences.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // groupBoxDeviceVisible
         // 
         this.groupBoxDeviceVisible.Controls.Add(this.firstElementCheck);
         this.groupBoxDeviceVisible.Controls.Add(this.secondElementCheck);
         resources.ApplyResources(this.groupBoxDeviceVisible, "groupBoxDeviceVisible");
         this.groupBoxDeviceVisible.Name = "groupBoxDeviceVisible";
         this.groupBoxDeviceVisible.TabStop = false;
         // 
         // firstElementCheck
         // 
         resources.ApplyResources(this.firstElementCheck, "checkBoxPhase");
         this.firstElementCheck.Name = "checkBoxPhase";
         this.firstElementCheck.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.firstElementCheck.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // secondElementCheck
         // 
         resources.ApplyResources(this.secondElementCheck, "checkBoxGround");
         this.secondElementCheck.Name = "checkBoxGround";
         this.secondElementCheck.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.secondElementCheck.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // transformerOptionsGroup
         // 
         this.transformerOptionsGroup.Controls.Add(this.scaleFactorBox);
         this.transformerOptionsGroup.Controls.Add(this.labelCurveShift);
         this.transformerOptionsGroup.Controls.Add(this.sideComboBox);
         this.transformerOptionsGroup.Controls.Add(this.label3);
         this.transformerOptionsGroup.Controls.Add(this.extraCheckBox);
         this.transformerOptionsGroup.Controls.Add(this.primaryRadio);
         this.transformerOptionsGroup.Controls.Add(this.secondaryRadio);
         this.transformerOptionsGroup.Controls.Add(this.tertiaryRadio);
         this.transformerOptionsGroup.Controls.Add(this.label6);
         resources.ApplyResources(this.transformerOptionsGroup, "groupBoxTransformer");
         this.transformerOptionsGroup.Name = "groupBoxTransformer";
         this.transformerOptionsGroup.TabStop = false;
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
         // extraCheckBox
         // 
         resources.ApplyResources(this.extraCheckBox, "checkBoxShowOverload");
         this.extraCheckBox.Name = "checkBoxShowOverload";
         this.extraCheckBox.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.extraCheckBox.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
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
         this.legendInfoTabPage.Controls.Add(this.labelFrontRadio);
         this.legendInfoTabPage.Controls.Add(this.groupBoxLabelID);
         this.legendInfoTabPage.Controls.Add(this.groupBoxLabelSetting);
         this.legendInfoTabPage.Controls.Add(this.label33);
         this.legendInfoTabPage.Controls.Add(this.showArrowCheck);
         this.legendInfoTabPage.Controls.Add(this.showLabelCheck);
         this.legendInfoTabPage.Controls.Add(this.labelBackRadio);
         this.legendInfoTabPage.Controls.Add(this.solidBackgroundCheck);
         this.legendInfoTabPage.Name = "tabPageLabel";
         this.legendInfoTabPage.Tag = 107;
         this.legendInfoTabPage.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.legendInfoTabPage.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // labelFrontRadio
         // 
         resources.ApplyResources(this.labelFrontRadio, "radioButtonShowLabelFront");
         this.labelFrontRadio.Name = "radioButtonShowLabelFront";
         this.labelFrontRadio.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.labelFrontRadio.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // groupBoxLabelID
         // 
         this.groupBoxLabelID.Controls.Add(this.showIdCheck);
         this.groupBoxLabelID.Controls.Add(this.deviceColorCombo);
         this.groupBoxLabelID.Controls.Add(this.deviceDefaultButton);
         this.groupBoxLabelID.Controls.Add(this.label24);
         resources.ApplyResources(this.groupBoxLabelID, "groupBoxLabelID");
         this.groupBoxLabelID.Name = "groupBoxLabelID";
         this.groupBoxLabelID.TabStop = false;
         // 
         // showIdCheck
         // 
         resources.ApplyResources(this.showIdCheck, "checkBoxLabelId");
         this.showIdCheck.Name = "checkBoxLabelId";
         this.showIdCheck.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.showIdCheck.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // deviceColorCombo
         // 
         resources.ApplyResources(this.deviceColorCombo, "comboBoxDeviceLabelIDColor");
         this.deviceColorCombo.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
         this.deviceColorCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.deviceColorCombo.DropDownWidth = 175;
         this.deviceColorCombo.Name = "comboBoxDeviceLabelIDColor";
         this.deviceColorCombo.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.DrawColorItem);
         this.deviceColorCombo.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.deviceColorCombo.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // deviceDefaultButton
         // 
         resources.ApplyResources(this.deviceDefaultButton, "buttonDeviceLabelIDFont");
         this.deviceDefaultButton.CausesValidation = false;
         this.deviceDefaultButton.Name = "buttonDeviceLabelIDFont";
         this.deviceDefaultButton.Click += new System.EventHandler(this.OnChooseFontClick);
         this.deviceDefaultButton.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.deviceDefaultButton.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // label24
         // 
         resources.ApplyResources(this.label24, "label24");
         this.label24.Name = "label24";
         // 
         // groupBoxLabelSetting
         // 
         this.groupBoxLabelSetting.Controls.Add(this.showSettingCheck);
         this.groupBoxLabelSetting.Controls.Add(this.deviceLabelCombo);
         this.groupBoxLabelSetting.Controls.Add(this.label26);
         this.groupBoxLabelSetting.Controls.Add(this.deviceLabelText);
         this.groupBoxLabelSetting.Controls.Add(this.buttonDeviceLabelFont);
         this.groupBoxLabelSetting.Controls.Add(this.buttonEditSettingText);
         resources.ApplyResources(this.groupBoxLabelSetting, "groupBoxLabelSetting");
         this.groupBoxLabelSetting.Name = "groupBoxLabelSetting";
         this.groupBoxLabelSetting.TabStop = false;
         // 
         // showSettingCheck
         // 
         resources.ApplyResources(this.showSettingCheck, "checkBoxLabelSetting");
         this.showSettingCheck.Name = "checkBoxLabelSetting";
         this.showSettingCheck.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.showSettingCheck.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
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
         // showArrowCheck
         // 
         resources.ApplyResources(this.showArrowCheck, "checkBoxLabelShowArrow");
         this.showArrowCheck.Name = "checkBoxLabelShowArrow";
         this.showArrowCheck.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.showArrowCheck.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // showLabelCheck
         // 
         resources.ApplyResources(this.showLabelCheck, "checkBoxLabelDisplay");
         this.showLabelCheck.Name = "checkBoxLabelDisplay";
         this.showLabelCheck.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.showLabelCheck.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // labelBackRadio
         // 
         resources.ApplyResources(this.labelBackRadio, "radioButtonShowLabelBehind");
         this.labelBackRadio.Name = "radioButtonShowLabelBehind";
         this.labelBackRadio.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.labelBackRadio.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // solidBackgroundCheck
         // 
         resources.ApplyResources(this.solidBackgroundCheck, "checkBoxDrawBackground");
         this.solidBackgroundCheck.Name = "checkBoxDrawBackground";
         this.solidBackgroundCheck.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.solidBackgroundCheck.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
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
         this.mainTabControl.Controls.Add(this.optionsTabPage);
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
         // optionsTabPage
         // 
         resources.ApplyResources(this.optionsTabPage, "tabPageGeneral");
         this.optionsTabPage.Controls.Add(this.extrapolateCombinedCurveCheck);
         this.optionsTabPage.Controls.Add(this.integrateMotorCurvesCheck);
         this.optionsTabPage.Controls.Add(this.userCurveBaseLabel);
         this.optionsTabPage.Controls.Add(this.userCurveBaseText);
         this.optionsTabPage.Controls.Add(this.showRangeCheck);
         this.optionsTabPage.Controls.Add(this.showExtendedTooltipCheck);
         this.optionsTabPage.Controls.Add(this.firstOptionCheck);
         this.optionsTabPage.Controls.Add(this.secondOptionCheck);
         this.optionsTabPage.Controls.Add(this.extrapolateInverseCheck);
         this.optionsTabPage.Controls.Add(this.limitCheckBox);
         this.optionsTabPage.Controls.Add(this.inverseDottedCheck);
         this.optionsTabPage.Name = "tabPageGeneral";
         this.optionsTabPage.Tag = 104;
         this.optionsTabPage.Click += new System.EventHandler(this.OnPlaceholderChanged);
         this.optionsTabPage.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.optionsTabPage.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // extrapolateCombinedCurveCheck
         // 
         resources.ApplyResources(this.extrapolateCombinedCurveCheck, "checkBox_ExtrapolateCombinedCurve");
         this.extrapolateCombinedCurveCheck.Name = "checkBox_ExtrapolateCombinedCurve";
         this.extrapolateCombinedCurveCheck.UseVisualStyleBackColor = true;
         this.extrapolateCombinedCurveCheck.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.extrapolateCombinedCurveCheck.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // integrateMotorCurvesCheck
         // 
         resources.ApplyResources(this.integrateMotorCurvesCheck, "checkBox_IntegrateMotorProtectionCurves");
         this.integrateMotorCurvesCheck.Name = "checkBox_IntegrateMotorProtectionCurves";
         this.integrateMotorCurvesCheck.UseVisualStyleBackColor = true;
         this.integrateMotorCurvesCheck.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.integrateMotorCurvesCheck.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // userCurveBaseLabel
         // 
         resources.ApplyResources(this.userCurveBaseLabel, "label17");
         this.userCurveBaseLabel.Name = "label17";
         // 
         // userCurveBaseText
         // 
         resources.ApplyResources(this.userCurveBaseText, "textBoxUserCurveBase");
         this.userCurveBaseText.Name = "textBoxUserCurveBase";
         this.userCurveBaseText.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.userCurveBaseText.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // showRangeCheck
         // 
         resources.ApplyResources(this.showRangeCheck, "checkBoxShowRange");
         this.showRangeCheck.Name = "checkBoxShowRange";
         this.showRangeCheck.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.showRangeCheck.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // showExtendedTooltipCheck
         // 
         resources.ApplyResources(this.showExtendedTooltipCheck, "checkBoxShowExtendedTooltip");
         this.showExtendedTooltipCheck.Name = "checkBoxShowExtendedTooltip";
         this.showExtendedTooltipCheck.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.showExtendedTooltipCheck.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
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
         // extrapolateInverseCheck
         // 
         resources.ApplyResources(this.extrapolateInverseCheck, "checkBox_ExtendInverseTimeCurve");
         this.extrapolateInverseCheck.Name = "checkBox_ExtendInverseTimeCurve";
         this.extrapolateInverseCheck.CheckedChanged += new System.EventHandler(this.OnPlaceholderClick);
         this.extrapolateInverseCheck.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.extrapolateInverseCheck.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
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
         // inverseDottedCheck
         // 
         resources.ApplyResources(this.inverseDottedCheck, "checkBox_ExtrapolateInverseDotted");
         this.inverseDottedCheck.Checked = true;
         this.inverseDottedCheck.CheckState = System.Windows.Forms.CheckState.Checked;
         this.inverseDottedCheck.Name = "checkBox_ExtrapolateInverseDotted";
         this.inverseDottedCheck.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.inverseDottedCheck.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // tabPageLegend
         // 
         resources.ApplyResources(this.tabPageLegend, "tabPageLegend");
         this.tabPageLegend.Controls.Add(this.groupBoxLegendInfo);
         this.tabPageLegend.Controls.Add(this.leftTitleGroup);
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
         this.groupBoxLegendInfo.Controls.Add(this.showFilenameCheck);
         this.groupBoxLegendInfo.Controls.Add(this.filenameText);
         this.groupBoxLegendInfo.Controls.Add(this.projectTitleText);
         this.groupBoxLegendInfo.Controls.Add(this.showProjectTitleCheck);
         this.groupBoxLegendInfo.Controls.Add(this.showLocationCheck);
         this.groupBoxLegendInfo.Controls.Add(this.siteText);
         this.groupBoxLegendInfo.Controls.Add(this.contractText);
         this.groupBoxLegendInfo.Controls.Add(this.showDateRevCheck);
         this.groupBoxLegendInfo.Controls.Add(this.dateText);
         this.groupBoxLegendInfo.Controls.Add(this.revText);
         this.groupBoxLegendInfo.Controls.Add(this.showRevisionCheck);
         this.groupBoxLegendInfo.Controls.Add(this.faultText);
         this.groupBoxLegendInfo.Controls.Add(this.showSerialNumberCheck);
         this.groupBoxLegendInfo.Controls.Add(this.showCircuitCheck);
         this.groupBoxLegendInfo.Controls.Add(this.circuitText);
         this.groupBoxLegendInfo.Controls.Add(this.serialNumberText);
         this.groupBoxLegendInfo.Controls.Add(this.showFaultCheck);
         this.groupBoxLegendInfo.Controls.Add(this.revisionLevelText);
         this.groupBoxLegendInfo.Controls.Add(this.showProjectRemarksCheck);
         this.groupBoxLegendInfo.Controls.Add(this.projectRemarksText);
         this.groupBoxLegendInfo.Controls.Add(this.showStudyRemarksCheck);
         this.groupBoxLegendInfo.Controls.Add(this.studyRemarksText);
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
         // showFilenameCheck
         // 
         resources.ApplyResources(this.showFilenameCheck, "checkBoxFilename");
         this.showFilenameCheck.Name = "checkBoxFilename";
         this.showFilenameCheck.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.showFilenameCheck.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // filenameText
         // 
         resources.ApplyResources(this.filenameText, "textBoxFilename");
         this.filenameText.Name = "textBoxFilename";
         this.filenameText.ReadOnly = true;
         this.filenameText.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.filenameText.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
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
         // showRevisionCheck
         // 
         resources.ApplyResources(this.showRevisionCheck, "checkBoxRevision");
         this.showRevisionCheck.Name = "checkBoxRevision";
         this.showRevisionCheck.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.showRevisionCheck.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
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
         // showProjectRemarksCheck
         // 
         resources.ApplyResources(this.showProjectRemarksCheck, "checkBoxProjectRemarks");
         this.showProjectRemarksCheck.Name = "checkBoxProjectRemarks";
         this.showProjectRemarksCheck.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.showProjectRemarksCheck.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // projectRemarksText
         // 
         resources.ApplyResources(this.projectRemarksText, "textBoxProjectRemarks");
         this.projectRemarksText.Name = "textBoxProjectRemarks";
         this.projectRemarksText.ReadOnly = true;
         this.projectRemarksText.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.projectRemarksText.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // showStudyRemarksCheck
         // 
         resources.ApplyResources(this.showStudyRemarksCheck, "checkBoxStudyRemarks");
         this.showStudyRemarksCheck.Name = "checkBoxStudyRemarks";
         this.showStudyRemarksCheck.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.showStudyRemarksCheck.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // studyRemarksText
         // 
         resources.ApplyResources(this.studyRemarksText, "textBoxStudyRemarks");
         this.studyRemarksText.Name = "textBoxStudyRemarks";
         this.studyRemarksText.TextChanged += new System.EventHandler(this.UpdateStudyRemarksCheck);
         this.studyRemarksText.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.studyRemarksText.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // buttonTextFont
         // 
         resources.ApplyResources(this.buttonTextFont, "buttonTextFont");
         this.buttonTextFont.Name = "buttonTextFont";
         this.buttonTextFont.Click += new System.EventHandler(this.OnNoteFontClicked);
         this.buttonTextFont.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.buttonTextFont.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // leftTitleGroup
         // 
         this.leftTitleGroup.Controls.Add(this.rightTitleTypeCheck);
         this.leftTitleGroup.Controls.Add(this.starNameText);
         this.leftTitleGroup.Controls.Add(this.showNameCheck);
         this.leftTitleGroup.Controls.Add(this.buttonNameFont);
         this.leftTitleGroup.Controls.Add(this.showRightTitleCheck);
         this.leftTitleGroup.Controls.Add(this.buttonBrowseLogoRight);
         this.leftTitleGroup.Controls.Add(this.showLeftTitleCheck);
         this.leftTitleGroup.Controls.Add(this.buttonBrowseLogoLeft);
         this.leftTitleGroup.Controls.Add(this.leftTitleTypeCheck);
         this.leftTitleGroup.Controls.Add(this.rightTitleText);
         this.leftTitleGroup.Controls.Add(this.leftTitleText);
         this.leftTitleGroup.Controls.Add(this.rightLogoText);
         this.leftTitleGroup.Controls.Add(this.leftLogoText);
         resources.ApplyResources(this.leftTitleGroup, "groupBoxLegendTitle");
         this.leftTitleGroup.Name = "groupBoxLegendTitle";
         this.leftTitleGroup.TabStop = false;
         // 
         // rightTitleTypeCheck
         // 
         resources.ApplyResources(this.rightTitleTypeCheck, "checkBoxLegendFieldSwitchRight");
         this.rightTitleTypeCheck.Name = "checkBoxLegendFieldSwitchRight";
         this.rightTitleTypeCheck.CheckedChanged += new System.EventHandler(this.OnLegendFieldSwitchLeftChanged);
         this.rightTitleTypeCheck.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.rightTitleTypeCheck.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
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
         // showRightTitleCheck
         // 
         resources.ApplyResources(this.showRightTitleCheck, "checkBoxTitleRight");
         this.showRightTitleCheck.Name = "checkBoxTitleRight";
         this.showRightTitleCheck.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.showRightTitleCheck.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // buttonBrowseLogoRight
         // 
         resources.ApplyResources(this.buttonBrowseLogoRight, "buttonBrowseLogoRight");
         this.buttonBrowseLogoRight.Name = "buttonBrowseLogoRight";
         this.buttonBrowseLogoRight.Click += new System.EventHandler(this.OnFirstFileBrowse);
         this.buttonBrowseLogoRight.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.buttonBrowseLogoRight.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // showLeftTitleCheck
         // 
         resources.ApplyResources(this.showLeftTitleCheck, "checkBoxTitleLeft");
         this.showLeftTitleCheck.Name = "checkBoxTitleLeft";
         this.showLeftTitleCheck.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.showLeftTitleCheck.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // buttonBrowseLogoLeft
         // 
         resources.ApplyResources(this.buttonBrowseLogoLeft, "buttonBrowseLogoLeft");
         this.buttonBrowseLogoLeft.Name = "buttonBrowseLogoLeft";
         this.buttonBrowseLogoLeft.Click += new System.EventHandler(this.OnSecondFileBrowse);
         this.buttonBrowseLogoLeft.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.buttonBrowseLogoLeft.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // leftTitleTypeCheck
         // 
         resources.ApplyResources(this.leftTitleTypeCheck, "checkBoxLegendFieldSwitchLeft");
         this.leftTitleTypeCheck.Name = "checkBoxLegendFieldSwitchLeft";
         this.leftTitleTypeCheck.CheckedChanged += new System.EventHandler(this.OnLegendFieldSwitchRightChanged);
         this.leftTitleTypeCheck.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.leftTitleTypeCheck.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // rightTitleText
         // 
         resources.ApplyResources(this.rightTitleText, "textBoxLegendTitleRight");
         this.rightTitleText.Name = "textBoxLegendTitleRight";
         this.rightTitleText.TextChanged += new System.EventHandler(this.OnRightTitleTextChanged);
         this.rightTitleText.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.rightTitleText.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // leftTitleText
         // 
         resources.ApplyResources(this.leftTitleText, "textBoxLegendTitleLeft");
         this.leftTitleText.Name = "textBoxLegendTitleLeft";
         this.leftTitleText.TextChanged += new System.EventHandler(this.OnLeftTitleTextChanged);
         this.leftTitleText.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.leftTitleText.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // rightLogoText
         // 
         resources.ApplyResources(this.rightLogoText, "textBoxLegendLogoRight");
         this.rightLogoText.Name = "textBoxLegendLogoRight";
         this.rightLogoText.TextChanged += new System.EventHandler(this.OnRightTitleLogoTextChanged);
         this.rightLogoText.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.rightLogoText.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
         // 
         // leftLogoText
         // 
         resources.ApplyResources(this.leftLogoText, "textBoxLegendLogoLeft");
         this.leftLogoText.Name = "textBoxLegendLogoLeft";
         this.leftLogoText.TextChanged += new System.EventHandler(this.OnLeftTitleLogoTextChanged);
         this.leftLogoText.Enter += new System.EventHandler(this.OnControlEnterUpdateStatus);
         this.leftLogoText.Leave += new System.EventHandler(this.OnControlLeaveClearStatus);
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
         // openFileDialog
         // 
         resources.ApplyResources(this.openFileDialog, "openFileBrowseLogo");
         this.openFileDialog.FilterIndex = 7;
         this.openFileDialog.RestoreDirectory = true;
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
         this.majorGridGroup.ResumeLayout(false);
         this.scaleGroup.ResumeLayout(false);
         this.scaleGroup.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.backAlphaTrackBar)).EndInit();
         this.minorGridGroup.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).EndInit();
         this.generalTab.ResumeLayout(false);
         this.deviceTabs.ResumeLayout(false);
         this.legendTitlesTabPage.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.legendPreview)).EndInit();
         this.tabPagePreferences.ResumeLayout(false);
         this.tabPagePreferences.PerformLayout();
         this.groupBoxDeviceVisible.ResumeLayout(false);
         this.transformerOptionsGroup.ResumeLayout(false);
         this.transformerOptionsGroup.PerformLayout();
         this.legendInfoTabPage.ResumeLayout(false);
         this.groupBoxLabelID.ResumeLayout(false);
         this.groupBoxLabelSetting.ResumeLayout(false);
         this.groupBoxLabelSetting.PerformLayout();
         this.mainTabControl.ResumeLayout(false);
         this.optionsTabPage.ResumeLayout(false);
         this.optionsTabPage.PerformLayout();
         this.tabPageLegend.ResumeLayout(false);
         this.groupBoxLegendInfo.ResumeLayout(false);
         this.groupBoxLegendInfo.PerformLayout();
         this.leftTitleGroup.ResumeLayout(false);
         this.leftTitleGroup.PerformLayout();
         this.ResumeLayout(false);

      }
      #endregion
   }

}//namespace

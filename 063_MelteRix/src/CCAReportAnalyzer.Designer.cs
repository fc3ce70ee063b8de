namespace MelteRix
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using MelteRix;
    using RenvaRex;
    using Syncfusion.Windows.Forms.Grid;
    using System.Data.SqlServerCe;


    public partial class CCAReportAnalyzer : Form
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumnDescriptor1 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumnDescriptor2 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumnDescriptor3 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumnDescriptor4 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumnDescriptor5 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumnDescriptor6 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumnDescriptor7 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumnDescriptor8 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumnDescriptor9 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumnDescriptor10 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumnDescriptor11 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumnDescriptor12 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumnDescriptor13 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumnDescriptor14 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumnDescriptor15 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumnDescriptor16 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumnDescriptor17 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderRowDescriptor gridStackedHeaderRowDescriptor1 = new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderRowDescriptor();
            Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderDescriptor gridStackedHeaderDescriptor1 = new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderDescriptor();
            Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderDescriptor gridStackedHeaderDescriptor2 = new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderDescriptor();
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumnDescriptor18 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumnDescriptor19 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumnDescriptor20 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumnDescriptor21 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumnDescriptor22 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumnDescriptor23 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumnDescriptor24 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderDescriptor gridStackedHeaderDescriptor3 = new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderDescriptor();
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumnDescriptor25 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumnDescriptor26 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumnDescriptor27 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumnDescriptor28 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumnDescriptor29 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumnDescriptor30 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumnDescriptor31 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumnDescriptor32 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumnDescriptor33 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumnDescriptor34 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumnDescriptor35 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderDescriptor gridStackedHeaderDescriptor4 = new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderDescriptor();
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumnDescriptor36 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumnDescriptor37 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumnDescriptor38 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumnDescriptor39 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumnDescriptor40 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumnDescriptor41 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumnDescriptor42 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderDescriptor gridStackedHeaderDescriptor5 = new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderDescriptor();
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumnDescriptor43 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumnDescriptor44 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumnDescriptor45 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumnDescriptor46 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumnDescriptor47 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumnDescriptor48 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumnDescriptor49 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumnDescriptor50 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumnDescriptor51 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumnDescriptor52 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumnDescriptor53 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderDescriptor gridStackedHeaderDescriptor6 = new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderDescriptor();
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumnDescriptor54 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumnDescriptor55 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumnDescriptor56 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumnDescriptor57 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumnDescriptor58 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumnDescriptor59 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumnDescriptor60 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumnDescriptor61 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumnDescriptor62 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumnDescriptor63 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderDescriptor gridStackedHeaderDescriptor7 = new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderDescriptor();
            this.Tag = 2501;
            this.m_StudyCaseGB = new System.Windows.Forms.GroupBox();
            this.StudyCaseScreeningTB = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.StudyCaseBaseTB = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.m_Close_Button = new System.Windows.Forms.Button();
            this.m_Help_Button = new System.Windows.Forms.Button();
            this.m_Export_Button = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(components);
            this.DesignOnlyTabControl = new TabControl();
            this.BaseTab = new System.Windows.Forms.TabPage();
            this.m_BaseCaseGB = new System.Windows.Forms.Panel();
            this.m_ProjectReportGB = new System.Windows.Forms.GroupBox();
            this.ActiveProjectTB = new System.Windows.Forms.TextBox();
            this.m_DisplayDataGrid = new Syncfusion.Windows.Forms.Grid.Grouping.GridGroupingControl();
            this.m_StudyReportsGB = new System.Windows.Forms.GroupBox();
            this.m_ReportSelectionGrid = new Syncfusion.Windows.Forms.Grid.Grouping.GridGroupingControl();
            this.m_BaseSummaryMelnetorGB = new System.Windows.Forms.GroupBox();
            this.m_ContingencyAssesmentRB = new System.Windows.Forms.RadioButton();
            this.m_PerformingIndexRB = new System.Windows.Forms.RadioButton();
            this.m_LoadingRB = new System.Windows.Forms.RadioButton();
            this.m_VoltageRB = new System.Windows.Forms.RadioButton();
            this.m_BaseCaseRB = new System.Windows.Forms.RadioButton();
            this.LoadingTab = new System.Windows.Forms.TabPage();
            this.m_LoadingGB = new System.Windows.Forms.Panel();
            this.m_LdgAlertBaseGB = new System.Windows.Forms.GroupBox();
            this.m_LdgAlertBaseCaseRB = new System.Windows.Forms.RadioButton();
            this.m_LdgAlertEquipRatingRB = new System.Windows.Forms.RadioButton();
            this.m_LdgSummaryMelnetorGB = new System.Windows.Forms.GroupBox();
            this.m_LdgContingencyAssessmentRB = new System.Windows.Forms.RadioButton();
            this.m_LdgPerformingIndexRB = new System.Windows.Forms.RadioButton();
            this.m_LdgLoadingRB = new System.Windows.Forms.RadioButton();
            this.m_LdgVoltageRB = new System.Windows.Forms.RadioButton();
            this.m_LdgBaseCaseRB = new System.Windows.Forms.RadioButton();
            this.m_LoadingGGC = new Syncfusion.Windows.Forms.Grid.Grouping.GridGroupingControl();
            this.m_LoadingViolationsGrid = new Syncfusion.Windows.Forms.Grid.Grouping.GridGroupingControl();
            this.m_EquipLoadingAlertGB = new System.Windows.Forms.GroupBox();
            this.m_LdgGenMarginalTB = new System.Windows.Forms.TextBox();
            this.m_LdgXfmrMarginalTB = new System.Windows.Forms.TextBox();
            this.m_LdgGenCritTB = new System.Windows.Forms.TextBox();
            this.m_LdgXfmrCritTB = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.m_LdgImpMarginalTB = new System.Windows.Forms.TextBox();
            this.m_LdgLineMarginalTB = new System.Windows.Forms.TextBox();
            this.m_LdgImpCritTB = new System.Windows.Forms.TextBox();
            this.m_LdgLineCritTB = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.m_LdgCableMarginalTB = new System.Windows.Forms.TextBox();
            this.m_LdgBusMarginalTB = new System.Windows.Forms.TextBox();
            this.m_LdgCableCritTB = new System.Windows.Forms.TextBox();
            this.m_LdgBusCritTB = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.VoltageTab = new System.Windows.Forms.TabPage();
            this.m_VoltageGB = new System.Windows.Forms.Panel();
            this.m_VoltageSummaryMelnetorGB = new System.Windows.Forms.GroupBox();
            this.m_VltContingencyAssessmentRB = new System.Windows.Forms.RadioButton();
            this.m_VltPerformingIndexRB = new System.Windows.Forms.RadioButton();
            this.m_VltLoadingRB = new System.Windows.Forms.RadioButton();
            this.m_VltVoltageRB = new System.Windows.Forms.RadioButton();
            this.m_VltBaseCaseRB = new System.Windows.Forms.RadioButton();
            this.m_VltAlertBaseGB = new System.Windows.Forms.GroupBox();
            this.m_VltAlertBaseCaseRB = new System.Windows.Forms.RadioButton();
            this.m_VltAlertEquipRatingRB = new System.Windows.Forms.RadioButton();
            this.m_DisplayBusPrioritiesGB = new System.Windows.Forms.GroupBox();
            this.m_Priority10CB = new System.Windows.Forms.CheckBox();
            this.m_Priority9CB = new System.Windows.Forms.CheckBox();
            this.m_Priority8CB = new System.Windows.Forms.CheckBox();
            this.m_Priority7CB = new System.Windows.Forms.CheckBox();
            this.m_Priority6CB = new System.Windows.Forms.CheckBox();
            this.m_Priority5CB = new System.Windows.Forms.CheckBox();
            this.m_Priority4CB = new System.Windows.Forms.CheckBox();
            this.m_NonEssentialCB = new System.Windows.Forms.CheckBox();
            this.m_EssentialCB = new System.Windows.Forms.CheckBox();
            this.m_CriticalCB = new System.Windows.Forms.CheckBox();
            this.m_AllCB = new System.Windows.Forms.CheckBox();
            this.m_VoltageGGC = new Syncfusion.Windows.Forms.Grid.Grouping.GridGroupingControl();
            this.m_VoltageViolationsGGC = new Syncfusion.Windows.Forms.Grid.Grouping.GridGroupingControl();
            this.m_BusVoltageAlertGB = new System.Windows.Forms.GroupBox();
            this.m_VltMarginalUnderVoltageTB = new System.Windows.Forms.TextBox();
            this.m_VltMarginalOverVoltageTB = new System.Windows.Forms.TextBox();
            this.m_VltCriticalUnderVoltageTB = new System.Windows.Forms.TextBox();
            this.m_VltCriticalOverVoltageTB = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.PerformingTab = new System.Windows.Forms.TabPage();
            this.m_PerformingGB = new System.Windows.Forms.Panel();
            this.m_PrfAlertBaseGB = new System.Windows.Forms.GroupBox();
            this.m_PrfAlertBaseCaseRB = new System.Windows.Forms.RadioButton();
            this.m_PrfAlertEquipRatingRB = new System.Windows.Forms.RadioButton();
            this.m_PrfSummaryMelnetorGB = new System.Windows.Forms.GroupBox();
            this.m_PrfContingencyAssessmentRB = new System.Windows.Forms.RadioButton();
            this.m_PrfPerformingIndexRB = new System.Windows.Forms.RadioButton();
            this.m_PrfLoadingRB = new System.Windows.Forms.RadioButton();
            this.m_PrfVoltageRB = new System.Windows.Forms.RadioButton();
            this.m_PrfBaseCaseRB = new System.Windows.Forms.RadioButton();
            this.m_PerformingGGC = new Syncfusion.Windows.Forms.Grid.Grouping.GridGroupingControl();
            this.ContingencyTab = new System.Windows.Forms.TabPage();
            this.m_ContingencyGB = new System.Windows.Forms.Panel();
            this.m_ContSummaryMelnetorGB = new System.Windows.Forms.GroupBox();
            this.m_ContContingencyAssessmentRB = new System.Windows.Forms.RadioButton();
            this.m_ContPerformingIndexRB = new System.Windows.Forms.RadioButton();
            this.m_ContLoadingRB = new System.Windows.Forms.RadioButton();
            this.m_ContVoltageRB = new System.Windows.Forms.RadioButton();
            this.m_ContBaseCaseRB = new System.Windows.Forms.RadioButton();
            this.m_ContingencyGGC = new Syncfusion.Windows.Forms.Grid.Grouping.GridGroupingControl();
            this.m_RunLF_Button = new System.Windows.Forms.Button();
            this.LoadFlowLabel = new System.Windows.Forms.Label();
            this.m_StudyCaseGB.SuspendLayout();
            this.DesignOnlyTabControl.SuspendLayout();
            this.BaseTab.SuspendLayout();
            this.m_BaseCaseGB.SuspendLayout();
            this.m_ProjectReportGB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_DisplayDataGrid)).BeginInit();
            this.m_StudyReportsGB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_ReportSelectionGrid)).BeginInit();
            this.m_BaseSummaryMelnetorGB.SuspendLayout();
            this.LoadingTab.SuspendLayout();
            this.m_LoadingGB.SuspendLayout();
            this.m_LdgAlertBaseGB.SuspendLayout();
            this.m_LdgSummaryMelnetorGB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_LoadingGGC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_LoadingViolationsGrid)).BeginInit();
            this.m_EquipLoadingAlertGB.SuspendLayout();
            this.VoltageTab.SuspendLayout();
            this.m_VoltageGB.SuspendLayout();
            this.m_VoltageSummaryMelnetorGB.SuspendLayout();
            this.m_VltAlertBaseGB.SuspendLayout();
            this.m_DisplayBusPrioritiesGB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_VoltageGGC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_VoltageViolationsGGC)).BeginInit();
            this.m_BusVoltageAlertGB.SuspendLayout();
            this.PerformingTab.SuspendLayout();
            this.m_PerformingGB.SuspendLayout();
            this.m_PrfAlertBaseGB.SuspendLayout();
            this.m_PrfSummaryMelnetorGB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_PerformingGGC)).BeginInit();
            this.ContingencyTab.SuspendLayout();
            this.m_ContingencyGB.SuspendLayout();
            this.m_ContSummaryMelnetorGB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_ContingencyGGC)).BeginInit();
            this.SuspendLayout();
            // 
            // m_StudyCaseGB
            // 
            this.m_StudyCaseGB.Controls.Add(this.StudyCaseScreeningTB);
            this.m_StudyCaseGB.Controls.Add(this.label2);
            this.m_StudyCaseGB.Controls.Add(this.StudyCaseBaseTB);
            this.m_StudyCaseGB.Controls.Add(this.label1);
            this.m_StudyCaseGB.Location = new System.Drawing.Point(15, 0);
            this.m_StudyCaseGB.Name = "m_StudyCaseGB";
            this.m_StudyCaseGB.Size = new System.Drawing.Size(484, 48);
            this.m_StudyCaseGB.TabIndex = 0;
            this.m_StudyCaseGB.TabStop = false;
            this.m_StudyCaseGB.Text = "Study Information";
            // 
            // StudyCaseScreeningTB
            // 
            this.StudyCaseScreeningTB.AccessibleDescription = "Shows CA screening is applied or not";
            this.StudyCaseScreeningTB.Location = new System.Drawing.Point(313, 18);
            this.StudyCaseScreeningTB.Name = "StudyCaseScreeningTB";
            this.StudyCaseScreeningTB.ReadOnly = true;
            this.StudyCaseScreeningTB.Size = new System.Drawing.Size(161, 23);
            this.StudyCaseScreeningTB.TabIndex = 3;
            this.StudyCaseScreeningTB.TabStop = false;
            this.StudyCaseScreeningTB.MouseEnter += new System.EventHandler(this.control_Enter);
            this.StudyCaseScreeningTB.MouseLeave += new System.EventHandler(this.control_Leave);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(248, 21);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 15);
            this.label2.TabIndex = 2;
            this.label2.Text = "Screening";
            // 
            // StudyCaseBaseTB
            // 
            this.StudyCaseBaseTB.AccessibleDescription = "CA base study report name";
            this.StudyCaseBaseTB.Location = new System.Drawing.Point(55, 18);
            this.StudyCaseBaseTB.Name = "StudyCaseBaseTB";
            this.StudyCaseBaseTB.ReadOnly = true;
            this.StudyCaseBaseTB.Size = new System.Drawing.Size(161, 23);
            this.StudyCaseBaseTB.TabIndex = 1;
            this.StudyCaseBaseTB.TabStop = false;
            this.StudyCaseBaseTB.MouseEnter += new System.EventHandler(this.control_Enter);
            this.StudyCaseBaseTB.MouseLeave += new System.EventHandler(this.control_Leave);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(19, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(31, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "Base";
            // 
            // m_Close_Button
            // 
            this.m_Close_Button.AccessibleDescription = "Close Contingency Analysis report summary";
            this.m_Close_Button.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.m_Close_Button.DialogResult = DialogResult.Cancel;
            this.m_Close_Button.Location = new System.Drawing.Point(879, 541);
            this.m_Close_Button.Name = "m_Close_Button";
            this.m_Close_Button.Size = new System.Drawing.Size(75, 23);
            this.m_Close_Button.TabIndex = 6;
            this.m_Close_Button.Text = "Close";
            this.m_Close_Button.UseVisualStyleBackColor = true;
            this.m_Close_Button.Click += new System.EventHandler(this.m_Close_Button_Click);
            this.m_Close_Button.MouseEnter += new System.EventHandler(this.control_Enter);
            this.m_Close_Button.MouseLeave += new System.EventHandler(this.control_Leave);
            // 
            // m_Help_Button
            // 
            this.m_Help_Button.AccessibleDescription = "Activate the Help file";
            this.m_Help_Button.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.m_Help_Button.Location = new System.Drawing.Point(780, 541);
            this.m_Help_Button.Name = "m_Help_Button";
            this.m_Help_Button.Size = new System.Drawing.Size(75, 23);
            this.m_Help_Button.TabIndex = 6;
            this.m_Help_Button.Text = "Help";
            this.m_Help_Button.Tag = 2501;
            this.m_Help_Button.UseVisualStyleBackColor = true;
            this.m_Help_Button.Click += new System.EventHandler(this.m_Help_Button_Click);
            this.m_Help_Button.MouseEnter += new System.EventHandler(this.control_Enter);
            this.m_Help_Button.MouseLeave += new System.EventHandler(this.control_Leave);
            // 
            // m_Export_Button
            // 
            this.m_Export_Button.AccessibleDescription = "Export data to Microsoft Excel format";
            this.m_Export_Button.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.m_Export_Button.Location = new System.Drawing.Point(681, 541);
            this.m_Export_Button.Name = "m_Export_Button";
            this.m_Export_Button.Size = new System.Drawing.Size(75, 23);
            this.m_Export_Button.TabIndex = 6;
            this.m_Export_Button.Text = "Export";
            this.m_Export_Button.UseVisualStyleBackColor = true;
            this.m_Export_Button.Click += new System.EventHandler(this.m_Export_Button_Click);
            this.m_Export_Button.MouseEnter += new System.EventHandler(this.control_Enter);
            this.m_Export_Button.MouseLeave += new System.EventHandler(this.control_Leave);
            // 
            // DesignOnlyTabControl
            // 
            this.DesignOnlyTabControl.AccessibleDescription = "Display Base Case load flow view";
            this.DesignOnlyTabControl.Alignment = TabAlignment.Bottom;
            this.DesignOnlyTabControl.Controls.Add(this.BaseTab);
            this.DesignOnlyTabControl.Controls.Add(this.LoadingTab);
            this.DesignOnlyTabControl.Controls.Add(this.VoltageTab);
            this.DesignOnlyTabControl.Controls.Add(this.PerformingTab);
            this.DesignOnlyTabControl.Controls.Add(this.ContingencyTab);
            this.DesignOnlyTabControl.Location = new System.Drawing.Point(-5, 48);
            this.DesignOnlyTabControl.Name = "DesignOnlyTabControl";
            this.DesignOnlyTabControl.RightToLeft = RightToLeft.No;
            this.DesignOnlyTabControl.SelectedIndex = 0;
            this.DesignOnlyTabControl.Size = new System.Drawing.Size(979, 529);
            this.DesignOnlyTabControl.TabIndex = 12;
            this.DesignOnlyTabControl.Tag = "0";
            this.DesignOnlyTabControl.Visible = false;
            // 
            // BaseTab
            // 
            this.BaseTab.Controls.Add(this.m_BaseCaseGB);
            this.BaseTab.Location = new System.Drawing.Point(4, 4);
            this.BaseTab.Name = "BaseTab";
            this.BaseTab.Padding = new Padding(3);
            this.BaseTab.Size = new System.Drawing.Size(971, 501);
            this.BaseTab.TabIndex = 0;
            this.BaseTab.Text = "Base";
            this.BaseTab.UseVisualStyleBackColor = true;
            // 
            // m_BaseCaseGB
            // 
            this.m_BaseCaseGB.Controls.Add(this.m_ProjectReportGB);
            this.m_BaseCaseGB.Controls.Add(this.m_DisplayDataGrid);
            this.m_BaseCaseGB.Controls.Add(this.m_StudyReportsGB);
            this.m_BaseCaseGB.Controls.Add(this.m_BaseSummaryMelnetorGB);
            this.m_BaseCaseGB.Cursor = Cursors.Default;
            this.m_BaseCaseGB.Location = new System.Drawing.Point(0, 0);
            this.m_BaseCaseGB.Name = "m_BaseCaseGB";
            this.m_BaseCaseGB.Size = new System.Drawing.Size(1006, 526);
            this.m_BaseCaseGB.TabIndex = 5;
            // 
            // m_ProjectReportGB
            // 
            this.m_ProjectReportGB.Controls.Add(this.ActiveProjectTB);
            this.m_ProjectReportGB.Location = new System.Drawing.Point(15, 157);
            this.m_ProjectReportGB.Name = "m_ProjectReportGB";
            this.m_ProjectReportGB.Size = new System.Drawing.Size(190, 53);
            this.m_ProjectReportGB.TabIndex = 9;
            this.m_ProjectReportGB.TabStop = false;
            this.m_ProjectReportGB.Text = "Active Project";
            // 
            // ActiveProjectTB
            // 
            this.ActiveProjectTB.AccessibleDescription = "Active project file name";
            this.ActiveProjectTB.Location = new System.Drawing.Point(8, 22);
            this.ActiveProjectTB.Name = "ActiveProjectTB";
            this.ActiveProjectTB.ReadOnly = true;
            this.ActiveProjectTB.Size = new System.Drawing.Size(175, 23);
            this.ActiveProjectTB.TabIndex = 0;
            this.ActiveProjectTB.MouseEnter += new System.EventHandler(this.control_Enter);
            this.ActiveProjectTB.MouseLeave += new System.EventHandler(this.control_Leave);
            // 
            // m_DisplayDataGrid
            // 
            this.m_DisplayDataGrid.BackColor = System.Drawing.SystemColors.Window;
            this.m_DisplayDataGrid.FreezeCaption = false;
            this.m_DisplayDataGrid.Location = new System.Drawing.Point(211, 9);
            this.m_DisplayDataGrid.Name = "m_DisplayDataGrid";
            this.m_DisplayDataGrid.Size = new System.Drawing.Size(745, 473);
            this.m_DisplayDataGrid.TabIndex = 8;
            this.m_DisplayDataGrid.TableDescriptor.AllowEdit = false;
            this.m_DisplayDataGrid.TableDescriptor.AllowNew = false;
            this.m_DisplayDataGrid.TableDescriptor.AllowRemove = false;
            gridColumnDescriptor1.AllowFilter = true;
            gridColumnDescriptor1.HeaderImage = null;
            gridColumnDescriptor1.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Left;
            gridColumnDescriptor1.HeaderText = "Report ID";
            gridColumnDescriptor1.MappingName = "StudyID";
            gridColumnDescriptor1.Name = "StudyID";
            gridColumnDescriptor1.SerializedImageArray = "";
            gridColumnDescriptor1.Width = 150;
            this.m_DisplayDataGrid.TableDescriptor.Columns.AddRange(new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor[] {
            gridColumnDescriptor1});
            this.m_DisplayDataGrid.TableDescriptor.TableOptions.ListBoxSelectionMode = SelectionMode.One;
            this.m_DisplayDataGrid.TableDescriptor.VisibleColumns.AddRange(new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor[] {
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("StudyID"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("m_N1Index")});
            this.m_DisplayDataGrid.Text = "gridGroupingControl2";
            this.m_DisplayDataGrid.TopLevelGroupOptions.ShowAddNewRecordBeforeDetails = false;
            this.m_DisplayDataGrid.TopLevelGroupOptions.ShowCaption = false;
            this.m_DisplayDataGrid.TopLevelGroupOptions.ShowSummaries = false;
            this.m_DisplayDataGrid.VersionInfo = "6.303.0.6";
            this.m_DisplayDataGrid.MouseEnter += new System.EventHandler(this.control_Enter);
            this.m_DisplayDataGrid.MouseLeave += new System.EventHandler(this.control_Leave);
            // 
            // m_StudyReportsGB
            // 
            this.m_StudyReportsGB.Controls.Add(this.m_ReportSelectionGrid);
            this.m_StudyReportsGB.Location = new System.Drawing.Point(13, 213);
            this.m_StudyReportsGB.Name = "m_StudyReportsGB";
            this.m_StudyReportsGB.Size = new System.Drawing.Size(192, 267);
            this.m_StudyReportsGB.TabIndex = 7;
            this.m_StudyReportsGB.TabStop = false;
            this.m_StudyReportsGB.Text = "Study Reports";
            // 
            // m_ReportSelectionGrid
            // 
            this.m_ReportSelectionGrid.AccessibleDescription = "Select a report to view";
            this.m_ReportSelectionGrid.BackColor = System.Drawing.SystemColors.Window;
            this.m_ReportSelectionGrid.FreezeCaption = false;
            this.m_ReportSelectionGrid.Location = new System.Drawing.Point(8, 20);
            this.m_ReportSelectionGrid.Name = "m_ReportSelectionGrid";
            this.m_ReportSelectionGrid.Size = new System.Drawing.Size(177, 241);
            this.m_ReportSelectionGrid.TabIndex = 0;
            this.m_ReportSelectionGrid.TableDescriptor.AllowEdit = false;
            this.m_ReportSelectionGrid.TableDescriptor.AllowNew = false;
            this.m_ReportSelectionGrid.TableDescriptor.AllowRemove = false;
            gridColumnDescriptor2.Appearance.AnyRecordFieldCell.CellType = "Image";
            gridColumnDescriptor2.Appearance.AnyRecordFieldCell.CellValueType = null;
            gridColumnDescriptor2.Appearance.AnyRecordFieldCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumnDescriptor2.Appearance.AnyRecordFieldCell.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridColumnDescriptor2.HeaderImage = null;
            gridColumnDescriptor2.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Left;
            gridColumnDescriptor2.MappingName = "Select";
            gridColumnDescriptor2.Name = "Select";
            gridColumnDescriptor2.SerializedImageArray = "";
            gridColumnDescriptor2.Width = 40;
            gridColumnDescriptor3.Appearance.AnyRecordFieldCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumnDescriptor3.Appearance.AnyRecordFieldCell.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridColumnDescriptor3.HeaderImage = null;
            gridColumnDescriptor3.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Left;
            gridColumnDescriptor3.MappingName = "ReportName";
            gridColumnDescriptor3.Name = "Reports";
            gridColumnDescriptor3.SerializedImageArray = "";
            gridColumnDescriptor3.Width = 130;
            this.m_ReportSelectionGrid.TableDescriptor.Columns.AddRange(new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor[] {
            gridColumnDescriptor2,
            gridColumnDescriptor3});
            this.m_ReportSelectionGrid.TableDescriptor.TableOptions.ListBoxSelectionMode = SelectionMode.One;
            this.m_ReportSelectionGrid.TableDescriptor.VisibleColumns.AddRange(new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor[] {
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("Select"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("Reports")});
            this.m_ReportSelectionGrid.TableOptions.ShowRecordPlusMinus = false;
            this.m_ReportSelectionGrid.TableOptions.ShowRowHeader = false;
            this.m_ReportSelectionGrid.TopLevelGroupOptions.ShowCaption = false;
            this.m_ReportSelectionGrid.QueryCellStyleInfo += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableCellStyleInfoEventHandler(this.m_ReportSelectionGrid_QueryCellStyleInfo);
            this.m_ReportSelectionGrid.TableControlCellClick += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCellClickEventHandler(this.m_ReportSelectionGrid_TableControlCellClick);
            this.m_ReportSelectionGrid.MouseEnter += new System.EventHandler(this.control_Enter);
            this.m_ReportSelectionGrid.MouseLeave += new System.EventHandler(this.control_Leave);
            // 
            // m_BaseSummaryMelnetorGB
            // 
            this.m_BaseSummaryMelnetorGB.Controls.Add(this.m_ContingencyAssesmentRB);
            this.m_BaseSummaryMelnetorGB.Controls.Add(this.m_PerformingIndexRB);
            this.m_BaseSummaryMelnetorGB.Controls.Add(this.m_LoadingRB);
            this.m_BaseSummaryMelnetorGB.Controls.Add(this.m_VoltageRB);
            this.m_BaseSummaryMelnetorGB.Controls.Add(this.m_BaseCaseRB);
            this.m_BaseSummaryMelnetorGB.Location = new System.Drawing.Point(15, 1);
            this.m_BaseSummaryMelnetorGB.Name = "m_BaseSummaryMelnetorGB";
            this.m_BaseSummaryMelnetorGB.Size = new System.Drawing.Size(190, 152);
            this.m_BaseSummaryMelnetorGB.TabIndex = 0;
            this.m_BaseSummaryMelnetorGB.TabStop = false;
            this.m_BaseSummaryMelnetorGB.Text = "Summary Selection";
            // 
            // m_ContingencyAssesmentRB
            // 
            this.m_ContingencyAssesmentRB.AccessibleDescription = "Display losses information";
            this.m_ContingencyAssesmentRB.AutoSize = true;
            this.m_ContingencyAssesmentRB.Location = new System.Drawing.Point(25, 120);
            this.m_ContingencyAssesmentRB.Name = "m_ContingencyAssesmentRB";
            this.m_ContingencyAssesmentRB.Size = new System.Drawing.Size(59, 19);
            this.m_ContingencyAssesmentRB.TabIndex = 4;
            this.m_ContingencyAssesmentRB.Tag = "4";
            this.m_ContingencyAssesmentRB.Text = "Losses";
            this.m_ContingencyAssesmentRB.UseVisualStyleBackColor = true;
            this.m_ContingencyAssesmentRB.CheckedChanged += new System.EventHandler(this.SummarySelectionBtnsOnChange);
            this.m_ContingencyAssesmentRB.MouseEnter += new System.EventHandler(this.control_Enter);
            this.m_ContingencyAssesmentRB.MouseLeave += new System.EventHandler(this.control_Leave);
            // 
            // m_PerformingIndexRB
            // 
            this.m_PerformingIndexRB.AccessibleDescription = "Display performing index information";
            this.m_PerformingIndexRB.AutoSize = true;
            this.m_PerformingIndexRB.Location = new System.Drawing.Point(25, 95);
            this.m_PerformingIndexRB.Name = "m_PerformingIndexRB";
            this.m_PerformingIndexRB.Size = new System.Drawing.Size(124, 19);
            this.m_PerformingIndexRB.TabIndex = 3;
            this.m_PerformingIndexRB.Tag = "3";
            this.m_PerformingIndexRB.Text = "Performance Index";
            this.m_PerformingIndexRB.UseVisualStyleBackColor = true;
            this.m_PerformingIndexRB.CheckedChanged += new System.EventHandler(this.SummarySelectionBtnsOnChange);
            this.m_PerformingIndexRB.MouseEnter += new System.EventHandler(this.control_Enter);
            this.m_PerformingIndexRB.MouseLeave += new System.EventHandler(this.control_Leave);
            // 
            // m_LoadingRB
            // 
            this.m_LoadingRB.AccessibleDescription = "Display overloading information";
            this.m_LoadingRB.AutoSize = true;
            this.m_LoadingRB.Location = new System.Drawing.Point(25, 45);
            this.m_LoadingRB.Name = "m_LoadingRB";
            this.m_LoadingRB.Size = new System.Drawing.Size(68, 19);
            this.m_LoadingRB.TabIndex = 2;
            this.m_LoadingRB.Tag = "1";
            this.m_LoadingRB.Text = "Loading";
            this.m_LoadingRB.UseVisualStyleBackColor = true;
            this.m_LoadingRB.CheckedChanged += new System.EventHandler(this.SummarySelectionBtnsOnChange);
            this.m_LoadingRB.MouseEnter += new System.EventHandler(this.control_Enter);
            this.m_LoadingRB.MouseLeave += new System.EventHandler(this.control_Leave);
            // 
            // m_VoltageRB
            // 
            this.m_VoltageRB.AccessibleDescription = "Display over/under voltage information";
            this.m_VoltageRB.AutoSize = true;
            this.m_VoltageRB.Location = new System.Drawing.Point(25, 70);
            this.m_VoltageRB.Name = "m_VoltageRB";
            this.m_VoltageRB.Size = new System.Drawing.Size(65, 19);
            this.m_VoltageRB.TabIndex = 1;
            this.m_VoltageRB.Tag = "2";
            this.m_VoltageRB.Text = "Voltage";
            this.m_VoltageRB.UseVisualStyleBackColor = true;
            this.m_VoltageRB.CheckedChanged += new System.EventHandler(this.SummarySelectionBtnsOnChange);
            this.m_VoltageRB.MouseEnter += new System.EventHandler(this.control_Enter);
            this.m_VoltageRB.MouseLeave += new System.EventHandler(this.control_Leave);
            // 
            // m_BaseCaseRB
            // 
            this.m_BaseCaseRB.AccessibleDescription = "Display base case general information";
            this.m_BaseCaseRB.AutoSize = true;
            this.m_BaseCaseRB.Checked = true;
            this.m_BaseCaseRB.Location = new System.Drawing.Point(25, 22);
            this.m_BaseCaseRB.Name = "m_BaseCaseRB";
            this.m_BaseCaseRB.Size = new System.Drawing.Size(77, 19);
            this.m_BaseCaseRB.TabIndex = 0;
            this.m_BaseCaseRB.TabStop = true;
            this.m_BaseCaseRB.Text = "Base Case";
            this.m_BaseCaseRB.UseVisualStyleBackColor = true;
            this.m_BaseCaseRB.CheckedChanged += new System.EventHandler(this.SummarySelectionBtnsOnChange);
            this.m_BaseCaseRB.MouseEnter += new System.EventHandler(this.control_Enter);
            this.m_BaseCaseRB.MouseLeave += new System.EventHandler(this.control_Leave);
            // 
            // LoadingTab
            // 
            this.LoadingTab.Controls.Add(this.m_LoadingGB);
            this.LoadingTab.Location = new System.Drawing.Point(4, 4);
            this.LoadingTab.Name = "LoadingTab";
            this.LoadingTab.Padding = new Padding(3);
            this.LoadingTab.Size = new System.Drawing.Size(971, 501);
            this.LoadingTab.TabIndex = 1;
            this.LoadingTab.Text = "Loading";
            this.LoadingTab.UseVisualStyleBackColor = true;
            // 
            // m_LoadingGB
            // 
            this.m_LoadingGB.Controls.Add(this.m_LdgAlertBaseGB);
            this.m_LoadingGB.Controls.Add(this.m_LdgSummaryMelnetorGB);
            this.m_LoadingGB.Controls.Add(this.m_LoadingGGC);
            this.m_LoadingGB.Controls.Add(this.m_LoadingViolationsGrid);
            this.m_LoadingGB.Controls.Add(this.m_EquipLoadingAlertGB);
            this.m_LoadingGB.Location = new System.Drawing.Point(0, 0);
            this.m_LoadingGB.Name = "m_LoadingGB";
            this.m_LoadingGB.Size = new System.Drawing.Size(965, 495);
            this.m_LoadingGB.TabIndex = 12;
            this.m_LoadingGB.Visible = false;
            // 
            // m_LdgAlertBaseGB
            // 
            this.m_LdgAlertBaseGB.Controls.Add(this.m_LdgAlertBaseCaseRB);
            this.m_LdgAlertBaseGB.Controls.Add(this.m_LdgAlertEquipRatingRB);
            this.m_LdgAlertBaseGB.Cursor = Cursors.Default;
            this.m_LdgAlertBaseGB.Location = new System.Drawing.Point(16, 164);
            this.m_LdgAlertBaseGB.Name = "m_LdgAlertBaseGB";
            this.m_LdgAlertBaseGB.Size = new System.Drawing.Size(189, 83);
            this.m_LdgAlertBaseGB.TabIndex = 18;
            this.m_LdgAlertBaseGB.TabStop = false;
            this.m_LdgAlertBaseGB.Text = "Alert Based on";
            // 
            // m_LdgAlertBaseCaseRB
            // 
            this.m_LdgAlertBaseCaseRB.AccessibleDescription = "Alert is based on deviation from  base case";
            this.m_LdgAlertBaseCaseRB.AutoSize = true;
            this.m_LdgAlertBaseCaseRB.Location = new System.Drawing.Point(21, 47);
            this.m_LdgAlertBaseCaseRB.Name = "m_LdgAlertBaseCaseRB";
            this.m_LdgAlertBaseCaseRB.Size = new System.Drawing.Size(77, 19);
            this.m_LdgAlertBaseCaseRB.TabIndex = 1;
            this.m_LdgAlertBaseCaseRB.TabStop = true;
            this.m_LdgAlertBaseCaseRB.Text = "Base Case";
            this.m_LdgAlertBaseCaseRB.UseVisualStyleBackColor = true;
            this.m_LdgAlertBaseCaseRB.CheckedChanged += new System.EventHandler(this.LdgAlertBaseCheckChanged);
            this.m_LdgAlertBaseCaseRB.MouseEnter += new System.EventHandler(this.control_Enter);
            this.m_LdgAlertBaseCaseRB.MouseLeave += new System.EventHandler(this.control_Leave);
            // 
            // m_LdgAlertEquipRatingRB
            // 
            this.m_LdgAlertEquipRatingRB.AccessibleDescription = "Alert is based on equipment rating";
            this.m_LdgAlertEquipRatingRB.AutoSize = true;
            this.m_LdgAlertEquipRatingRB.Checked = true;
            this.m_LdgAlertEquipRatingRB.Location = new System.Drawing.Point(21, 22);
            this.m_LdgAlertEquipRatingRB.Name = "m_LdgAlertEquipRatingRB";
            this.m_LdgAlertEquipRatingRB.Size = new System.Drawing.Size(120, 19);
            this.m_LdgAlertEquipRatingRB.TabIndex = 0;
            this.m_LdgAlertEquipRatingRB.TabStop = true;
            this.m_LdgAlertEquipRatingRB.Text = "Equipment Rating";
            this.m_LdgAlertEquipRatingRB.UseVisualStyleBackColor = true;
            this.m_LdgAlertEquipRatingRB.CheckedChanged += new System.EventHandler(this.LdgAlertBaseCheckChanged);
            this.m_LdgAlertEquipRatingRB.MouseEnter += new System.EventHandler(this.control_Enter);
            this.m_LdgAlertEquipRatingRB.MouseLeave += new System.EventHandler(this.control_Leave);
            // 
            // m_LdgSummaryMelnetorGB
            // 
            this.m_LdgSummaryMelnetorGB.Controls.Add(this.m_LdgContingencyAssessmentRB);
            this.m_LdgSummaryMelnetorGB.Controls.Add(this.m_LdgPerformingIndexRB);
            this.m_LdgSummaryMelnetorGB.Controls.Add(this.m_LdgLoadingRB);
            this.m_LdgSummaryMelnetorGB.Controls.Add(this.m_LdgVoltageRB);
            this.m_LdgSummaryMelnetorGB.Controls.Add(this.m_LdgBaseCaseRB);
            this.m_LdgSummaryMelnetorGB.Location = new System.Drawing.Point(15, 1);
            this.m_LdgSummaryMelnetorGB.Name = "m_LdgSummaryMelnetorGB";
            this.m_LdgSummaryMelnetorGB.Size = new System.Drawing.Size(190, 152);
            this.m_LdgSummaryMelnetorGB.TabIndex = 13;
            this.m_LdgSummaryMelnetorGB.TabStop = false;
            this.m_LdgSummaryMelnetorGB.Text = "Summary Selection";
            this.m_LdgSummaryMelnetorGB.Visible = false;
            // 
            // m_LdgContingencyAssessmentRB
            // 
            this.m_LdgContingencyAssessmentRB.AccessibleDescription = "Display losses information";
            this.m_LdgContingencyAssessmentRB.AutoSize = true;
            this.m_LdgContingencyAssessmentRB.Location = new System.Drawing.Point(25, 120);
            this.m_LdgContingencyAssessmentRB.Name = "m_LdgContingencyAssessmentRB";
            this.m_LdgContingencyAssessmentRB.Size = new System.Drawing.Size(59, 19);
            this.m_LdgContingencyAssessmentRB.TabIndex = 4;
            this.m_LdgContingencyAssessmentRB.Text = "Losses";
            this.m_LdgContingencyAssessmentRB.UseVisualStyleBackColor = true;
            this.m_LdgContingencyAssessmentRB.MouseEnter += new System.EventHandler(this.control_Enter);
            this.m_LdgContingencyAssessmentRB.MouseLeave += new System.EventHandler(this.control_Leave);
            // 
            // m_LdgPerformingIndexRB
            // 
            this.m_LdgPerformingIndexRB.AccessibleDescription = "Display performing index  information";
            this.m_LdgPerformingIndexRB.AutoSize = true;
            this.m_LdgPerformingIndexRB.Location = new System.Drawing.Point(25, 95);
            this.m_LdgPerformingIndexRB.Name = "m_LdgPerformingIndexRB";
            this.m_LdgPerformingIndexRB.Size = new System.Drawing.Size(124, 19);
            this.m_LdgPerformingIndexRB.TabIndex = 3;
            this.m_LdgPerformingIndexRB.Text = "Performance Index";
            this.m_LdgPerformingIndexRB.UseVisualStyleBackColor = true;
            this.m_LdgPerformingIndexRB.MouseEnter += new System.EventHandler(this.control_Enter);
            this.m_LdgPerformingIndexRB.MouseLeave += new System.EventHandler(this.control_Leave);
            // 
            // m_LdgLoadingRB
            // 
            this.m_LdgLoadingRB.AccessibleDescription = "Display overloading information";
            this.m_LdgLoadingRB.AutoSize = true;
            this.m_LdgLoadingRB.Location = new System.Drawing.Point(25, 45);
            this.m_LdgLoadingRB.Name = "m_LdgLoadingRB";
            this.m_LdgLoadingRB.Size = new System.Drawing.Size(68, 19);
            this.m_LdgLoadingRB.TabIndex = 2;
            this.m_LdgLoadingRB.Text = "Loading";
            this.m_LdgLoadingRB.UseVisualStyleBackColor = true;
            this.m_LdgLoadingRB.MouseEnter += new System.EventHandler(this.control_Enter);
            this.m_LdgLoadingRB.MouseLeave += new System.EventHandler(this.control_Leave);
            // 
            // m_LdgVoltageRB
            // 
            this.m_LdgVoltageRB.AccessibleDescription = "Display over/under voltage information";
            this.m_LdgVoltageRB.AutoSize = true;
            this.m_LdgVoltageRB.Location = new System.Drawing.Point(25, 70);
            this.m_LdgVoltageRB.Name = "m_LdgVoltageRB";
            this.m_LdgVoltageRB.Size = new System.Drawing.Size(65, 19);
            this.m_LdgVoltageRB.TabIndex = 1;
            this.m_LdgVoltageRB.Text = "Voltage";
            this.m_LdgVoltageRB.UseVisualStyleBackColor = true;
            this.m_LdgVoltageRB.MouseEnter += new System.EventHandler(this.control_Enter);
            this.m_LdgVoltageRB.MouseLeave += new System.EventHandler(this.control_Leave);
            // 
            // m_LdgBaseCaseRB
            // 
            this.m_LdgBaseCaseRB.AccessibleDescription = "Display base case general information";
            this.m_LdgBaseCaseRB.AutoSize = true;
            this.m_LdgBaseCaseRB.Checked = true;
            this.m_LdgBaseCaseRB.Location = new System.Drawing.Point(25, 22);
            this.m_LdgBaseCaseRB.Name = "m_LdgBaseCaseRB";
            this.m_LdgBaseCaseRB.Size = new System.Drawing.Size(77, 19);
            this.m_LdgBaseCaseRB.TabIndex = 0;
            this.m_LdgBaseCaseRB.TabStop = true;
            this.m_LdgBaseCaseRB.Text = "Base Case";
            this.m_LdgBaseCaseRB.UseVisualStyleBackColor = true;
            this.m_LdgBaseCaseRB.MouseEnter += new System.EventHandler(this.control_Enter);
            this.m_LdgBaseCaseRB.MouseLeave += new System.EventHandler(this.control_Leave);
            // 
            // m_LoadingGGC
            // 
            this.m_LoadingGGC.BackColor = System.Drawing.SystemColors.Window;
            this.m_LoadingGGC.FreezeCaption = false;
            this.m_LoadingGGC.Location = new System.Drawing.Point(211, 9);
            this.m_LoadingGGC.Name = "m_LoadingGGC";
            this.m_LoadingGGC.Size = new System.Drawing.Size(745, 236);
            this.m_LoadingGGC.TabIndex = 11;
            this.m_LoadingGGC.TableDescriptor.AllowEdit = false;
            this.m_LoadingGGC.TableDescriptor.AllowNew = false;
            this.m_LoadingGGC.TableDescriptor.AllowRemove = false;
            this.m_LoadingGGC.TableDescriptor.ChildGroupOptions.ShowCaption = false;
            this.m_LoadingGGC.TableDescriptor.ChildGroupOptions.ShowCaptionPlusMinus = false;
            this.m_LoadingGGC.TableDescriptor.ChildGroupOptions.ShowSummaries = false;
            gridColumnDescriptor4.AllowFilter = true;
            gridColumnDescriptor4.Appearance.AnyRecordFieldCell.CellTipText = "N-1 outage order number";
            gridColumnDescriptor4.Appearance.AnyRecordFieldCell.CellType = "TextBox";
            gridColumnDescriptor4.Appearance.AnyRecordFieldCell.CellValueType = null;
            gridColumnDescriptor4.Appearance.AnyRecordFieldCell.Format = "";
            gridColumnDescriptor4.Appearance.AnyRecordFieldCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumnDescriptor4.Appearance.AnyRecordFieldCell.Text = "";
            gridColumnDescriptor4.Appearance.AnyRecordFieldCell.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridColumnDescriptor4.HeaderImage = null;
            gridColumnDescriptor4.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Left;
            gridColumnDescriptor4.HeaderText = "#";
            gridColumnDescriptor4.MappingName = "Outage1";
            gridColumnDescriptor4.Name = "Outage1";
            gridColumnDescriptor4.SerializedImageArray = "";
            gridColumnDescriptor4.Width = 30;
            gridColumnDescriptor5.AllowFilter = true;
            gridColumnDescriptor5.Appearance.AnyRecordFieldCell.CellTipText = "N-1 outage device ID";
            gridColumnDescriptor5.Appearance.AnyRecordFieldCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridColumnDescriptor5.Appearance.AnyRecordFieldCell.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridColumnDescriptor5.HeaderImage = null;
            gridColumnDescriptor5.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Left;
            gridColumnDescriptor5.HeaderText = "ID";
            gridColumnDescriptor5.MappingName = "DeviceID1";
            gridColumnDescriptor5.Name = "DeviceID1";
            gridColumnDescriptor5.SerializedImageArray = "";
            gridColumnDescriptor5.Width = 85;
            gridColumnDescriptor6.AllowFilter = true;
            gridColumnDescriptor6.Appearance.AnyRecordFieldCell.CellTipText = "N-1 outage device type";
            gridColumnDescriptor6.Appearance.AnyRecordFieldCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumnDescriptor6.Appearance.AnyRecordFieldCell.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridColumnDescriptor6.Appearance.ColumnHeaderCell.CellType = "ColumnHeaderCell";
            gridColumnDescriptor6.HeaderImage = null;
            gridColumnDescriptor6.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Left;
            gridColumnDescriptor6.HeaderText = "Type";
            gridColumnDescriptor6.MappingName = "DeviceType1";
            gridColumnDescriptor6.Name = "DeviceType1";
            gridColumnDescriptor6.SerializedImageArray = "";
            gridColumnDescriptor6.Width = 85;
            gridColumnDescriptor7.AllowFilter = true;
            gridColumnDescriptor7.Appearance.AnyRecordFieldCell.CellTipText = "N-2 outage order number";
            gridColumnDescriptor7.Appearance.AnyRecordFieldCell.Format = "";
            gridColumnDescriptor7.Appearance.AnyRecordFieldCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumnDescriptor7.Appearance.AnyRecordFieldCell.MergeCell = Syncfusion.Windows.Forms.Grid.GridMergeCellDirection.RowsInColumn;
            gridColumnDescriptor7.Appearance.AnyRecordFieldCell.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridColumnDescriptor7.HeaderImage = null;
            gridColumnDescriptor7.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Left;
            gridColumnDescriptor7.HeaderText = "#";
            gridColumnDescriptor7.MappingName = "Outage2";
            gridColumnDescriptor7.Name = "Outage2";
            gridColumnDescriptor7.SerializedImageArray = "";
            gridColumnDescriptor7.Width = 30;
            gridColumnDescriptor8.AllowFilter = true;
            gridColumnDescriptor8.Appearance.AnyRecordFieldCell.CellTipText = "N-2 outage device ID";
            gridColumnDescriptor8.Appearance.AnyRecordFieldCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumnDescriptor8.Appearance.AnyRecordFieldCell.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridColumnDescriptor8.HeaderImage = null;
            gridColumnDescriptor8.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Left;
            gridColumnDescriptor8.HeaderText = "ID";
            gridColumnDescriptor8.MappingName = "DeviceID2";
            gridColumnDescriptor8.Name = "DeviceID2";
            gridColumnDescriptor8.SerializedImageArray = "";
            gridColumnDescriptor8.Width = 85;
            gridColumnDescriptor9.AllowFilter = true;
            gridColumnDescriptor9.Appearance.AnyRecordFieldCell.CellTipText = "N-2 outage device type";
            gridColumnDescriptor9.Appearance.AnyRecordFieldCell.CellValueType = null;
            gridColumnDescriptor9.Appearance.AnyRecordFieldCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumnDescriptor9.Appearance.AnyRecordFieldCell.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridColumnDescriptor9.HeaderImage = null;
            gridColumnDescriptor9.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Left;
            gridColumnDescriptor9.HeaderText = "Type";
            gridColumnDescriptor9.MappingName = "DeviceType2";
            gridColumnDescriptor9.Name = "DeviceType2";
            gridColumnDescriptor9.SerializedImageArray = "";
            gridColumnDescriptor9.Width = 85;
            gridColumnDescriptor10.AllowFilter = true;
            gridColumnDescriptor10.Appearance.AnyRecordFieldCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumnDescriptor10.Appearance.AnyRecordFieldCell.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridColumnDescriptor10.HeaderImage = null;
            gridColumnDescriptor10.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Left;
            gridColumnDescriptor10.HeaderText = "Y/N";
            gridColumnDescriptor10.MappingName = "Converge";
            gridColumnDescriptor10.Name = "Converge";
            gridColumnDescriptor10.SerializedImageArray = "";
            gridColumnDescriptor10.Width = 60;
            gridColumnDescriptor11.AllowFilter = true;
            gridColumnDescriptor11.Appearance.AnyRecordFieldCell.CellTipText = "";
            gridColumnDescriptor11.Appearance.AnyRecordFieldCell.CellValueType = typeof(int);
            gridColumnDescriptor11.Appearance.AnyRecordFieldCell.Format = "D";
            gridColumnDescriptor11.Appearance.AnyRecordFieldCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumnDescriptor11.Appearance.AnyRecordFieldCell.MaxLength = 6;
            gridColumnDescriptor11.Appearance.AnyRecordFieldCell.Text = "123456";
            gridColumnDescriptor11.Appearance.AnyRecordFieldCell.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridColumnDescriptor11.HeaderImage = null;
            gridColumnDescriptor11.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Left;
            gridColumnDescriptor11.HeaderText = "Bus";
            gridColumnDescriptor11.MappingName = "Bus";
            gridColumnDescriptor11.Name = "Bus";
            gridColumnDescriptor11.SerializedImageArray = "";
            gridColumnDescriptor11.Width = 44;
            gridColumnDescriptor12.AllowFilter = true;
            gridColumnDescriptor12.Appearance.AnyRecordFieldCell.CellTipText = "";
            gridColumnDescriptor12.Appearance.AnyRecordFieldCell.CellValueType = typeof(int);
            gridColumnDescriptor12.Appearance.AnyRecordFieldCell.Format = "D";
            gridColumnDescriptor12.Appearance.AnyRecordFieldCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumnDescriptor12.Appearance.AnyRecordFieldCell.MaxLength = 6;
            gridColumnDescriptor12.Appearance.AnyRecordFieldCell.Text = "0";
            gridColumnDescriptor12.Appearance.AnyRecordFieldCell.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridColumnDescriptor12.HeaderImage = null;
            gridColumnDescriptor12.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Left;
            gridColumnDescriptor12.MappingName = "Cable";
            gridColumnDescriptor12.Name = "Cable";
            gridColumnDescriptor12.SerializedImageArray = "";
            gridColumnDescriptor12.Width = 44;
            gridColumnDescriptor13.AllowFilter = true;
            gridColumnDescriptor13.Appearance.AnyRecordFieldCell.CellTipText = "";
            gridColumnDescriptor13.Appearance.AnyRecordFieldCell.CellValueType = typeof(int);
            gridColumnDescriptor13.Appearance.AnyRecordFieldCell.Format = "D";
            gridColumnDescriptor13.Appearance.AnyRecordFieldCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumnDescriptor13.Appearance.AnyRecordFieldCell.MaxLength = 6;
            gridColumnDescriptor13.Appearance.AnyRecordFieldCell.MergeCell = Syncfusion.Windows.Forms.Grid.GridMergeCellDirection.None;
            gridColumnDescriptor13.Appearance.AnyRecordFieldCell.Text = "0";
            gridColumnDescriptor13.Appearance.AnyRecordFieldCell.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridColumnDescriptor13.Appearance.AnyRecordFieldCell.VerticalScrollbar = false;
            gridColumnDescriptor13.HeaderImage = null;
            gridColumnDescriptor13.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Left;
            gridColumnDescriptor13.MappingName = "Line";
            gridColumnDescriptor13.Name = "Line";
            gridColumnDescriptor13.SerializedImageArray = "";
            gridColumnDescriptor13.Width = 44;
            gridColumnDescriptor14.AllowFilter = true;
            gridColumnDescriptor14.Appearance.AnyRecordFieldCell.CellTipText = "";
            gridColumnDescriptor14.Appearance.AnyRecordFieldCell.CellValueType = typeof(int);
            gridColumnDescriptor14.Appearance.AnyRecordFieldCell.Format = "D";
            gridColumnDescriptor14.Appearance.AnyRecordFieldCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumnDescriptor14.Appearance.AnyRecordFieldCell.Text = "0";
            gridColumnDescriptor14.Appearance.AnyRecordFieldCell.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridColumnDescriptor14.HeaderImage = null;
            gridColumnDescriptor14.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Left;
            gridColumnDescriptor14.HeaderText = "Imp";
            gridColumnDescriptor14.MappingName = "Imp";
            gridColumnDescriptor14.Name = "Imp";
            gridColumnDescriptor14.SerializedImageArray = "";
            gridColumnDescriptor14.Width = 44;
            gridColumnDescriptor15.AllowFilter = true;
            gridColumnDescriptor15.Appearance.AnyRecordFieldCell.CellTipText = "";
            gridColumnDescriptor15.Appearance.AnyRecordFieldCell.CellValueType = typeof(int);
            gridColumnDescriptor15.Appearance.AnyRecordFieldCell.Format = "D";
            gridColumnDescriptor15.Appearance.AnyRecordFieldCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumnDescriptor15.Appearance.AnyRecordFieldCell.Text = "0";
            gridColumnDescriptor15.Appearance.AnyRecordFieldCell.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridColumnDescriptor15.HeaderImage = null;
            gridColumnDescriptor15.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Left;
            gridColumnDescriptor15.HeaderText = "PD";
            gridColumnDescriptor15.MappingName = "PD";
            gridColumnDescriptor15.Name = "PD";
            gridColumnDescriptor15.SerializedImageArray = "";
            gridColumnDescriptor15.Width = 44;
            gridColumnDescriptor16.AllowFilter = true;
            gridColumnDescriptor16.Appearance.AnyRecordFieldCell.CellTipText = "";
            gridColumnDescriptor16.Appearance.AnyRecordFieldCell.CellValueType = typeof(int);
            gridColumnDescriptor16.Appearance.AnyRecordFieldCell.Format = "D";
            gridColumnDescriptor16.Appearance.AnyRecordFieldCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumnDescriptor16.Appearance.AnyRecordFieldCell.Text = "0";
            gridColumnDescriptor16.Appearance.AnyRecordFieldCell.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridColumnDescriptor16.HeaderImage = null;
            gridColumnDescriptor16.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Left;
            gridColumnDescriptor16.HeaderText = "Xfmr";
            gridColumnDescriptor16.MappingName = "Xfmr";
            gridColumnDescriptor16.Name = "Xfmr";
            gridColumnDescriptor16.SerializedImageArray = "";
            gridColumnDescriptor16.Width = 44;
            gridColumnDescriptor17.AllowFilter = true;
            gridColumnDescriptor17.Appearance.AnyRecordFieldCell.CellValueType = typeof(int);
            gridColumnDescriptor17.Appearance.AnyRecordFieldCell.Format = "D";
            gridColumnDescriptor17.Appearance.AnyRecordFieldCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumnDescriptor17.Appearance.AnyRecordFieldCell.Text = "0";
            gridColumnDescriptor17.HeaderImage = null;
            gridColumnDescriptor17.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Left;
            gridColumnDescriptor17.MappingName = "Gen";
            gridColumnDescriptor17.Name = "Gen";
            gridColumnDescriptor17.SerializedImageArray = "";
            gridColumnDescriptor17.Width = 44;
            this.m_LoadingGGC.TableDescriptor.Columns.AddRange(new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor[] {
            gridColumnDescriptor4,
            gridColumnDescriptor5,
            gridColumnDescriptor6,
            gridColumnDescriptor7,
            gridColumnDescriptor8,
            gridColumnDescriptor9,
            gridColumnDescriptor10,
            gridColumnDescriptor11,
            gridColumnDescriptor12,
            gridColumnDescriptor13,
            gridColumnDescriptor14,
            gridColumnDescriptor15,
            gridColumnDescriptor16,
            gridColumnDescriptor17});
            gridStackedHeaderDescriptor1.HeaderText = "Converge";
            gridStackedHeaderDescriptor1.Name = "Converge_SH";
            gridStackedHeaderDescriptor1.VisibleColumns.AddRange(new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor[] {
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("Converge")});
            gridStackedHeaderDescriptor2.Appearance.StackedHeaderCell.WrapText = false;
            gridStackedHeaderDescriptor2.HeaderText = "No. of Loading Violations";
            gridStackedHeaderDescriptor2.Name = "Outages_SH";
            gridStackedHeaderDescriptor2.VisibleColumns.AddRange(new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor[] {
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("Bus"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("Cable"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("Line"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("Imp"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("PD"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("Xfmr"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("Gen")});
            gridStackedHeaderRowDescriptor1.Headers.AddRange(new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderDescriptor[] {
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderDescriptor("N1_SH", "N - 1", new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor[] {
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("Outage1"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("DeviceID1"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("DeviceType1")}),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderDescriptor("N2_SH", "N - 2", new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor[] {
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("Outage2"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("DeviceID2"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("DeviceType2")}),
            gridStackedHeaderDescriptor1,
            gridStackedHeaderDescriptor2});
            gridStackedHeaderRowDescriptor1.Name = "Row 1";
            this.m_LoadingGGC.TableDescriptor.StackedHeaderRows.Add(gridStackedHeaderRowDescriptor1);
            this.m_LoadingGGC.TableDescriptor.TableOptions.ListBoxSelectionMode = SelectionMode.One;
            this.m_LoadingGGC.TableDescriptor.TopLevelGroupOptions.ShowAddNewRecordBeforeDetails = false;
            this.m_LoadingGGC.TableDescriptor.TopLevelGroupOptions.ShowFilterBar = false;
            this.m_LoadingGGC.TableDescriptor.TopLevelGroupOptions.ShowSummaries = false;
            this.m_LoadingGGC.TableDescriptor.VisibleColumns.AddRange(new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor[] {
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("Outage1"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("DeviceID1"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("DeviceType1"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("Outage2"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("DeviceID2"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("DeviceType2"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("Converge"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("Bus"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("Cable"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("Line"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("Imp"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("PD"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("Xfmr")});
            this.m_LoadingGGC.TableOptions.AllowDragColumns = false;
            this.m_LoadingGGC.TableOptions.AllowMultiColumnSort = false;
            this.m_LoadingGGC.TableOptions.AllowSelection = Syncfusion.Windows.Forms.Grid.GridSelectionFlags.Row | Syncfusion.Windows.Forms.Grid.GridSelectionFlags.AlphaBlend;
            this.m_LoadingGGC.TableOptions.ColumnHeaderRowHeight = 30;
            this.m_LoadingGGC.TableOptions.ShowRecordPlusMinus = false;
            this.m_LoadingGGC.TableOptions.ShowRowHeader = false;
            this.m_LoadingGGC.Text = "gridGroupingControl1";
            this.m_LoadingGGC.TopLevelGroupOptions.ShowCaption = false;
            this.m_LoadingGGC.TopLevelGroupOptions.ShowFilterBar = true;
            this.m_LoadingGGC.VersionInfo = "6.303.0.6";
            this.m_LoadingGGC.QueryCellStyleInfo += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableCellStyleInfoEventHandler(this.m_LoadingGGC_QueryCellStyleInfo);
            this.m_LoadingGGC.MouseEnter += new System.EventHandler(this.control_Enter);
            this.m_LoadingGGC.MouseLeave += new System.EventHandler(this.control_Leave);
            // 
            // m_LoadingViolationsGrid
            // 
            this.m_LoadingViolationsGrid.BackColor = System.Drawing.SystemColors.Window;
            this.m_LoadingViolationsGrid.FreezeCaption = false;
            this.m_LoadingViolationsGrid.Location = new System.Drawing.Point(211, 245);
            this.m_LoadingViolationsGrid.Name = "m_LoadingViolationsGrid";
            this.m_LoadingViolationsGrid.Size = new System.Drawing.Size(745, 237);
            this.m_LoadingViolationsGrid.TabIndex = 12;
            this.m_LoadingViolationsGrid.TableDescriptor.AllowEdit = false;
            this.m_LoadingViolationsGrid.TableDescriptor.AllowNew = false;
            this.m_LoadingViolationsGrid.TableDescriptor.AllowRemove = false;
            this.m_LoadingViolationsGrid.TableDescriptor.ChildGroupOptions.ShowCaption = false;
            this.m_LoadingViolationsGrid.TableDescriptor.ChildGroupOptions.ShowCaptionPlusMinus = false;
            this.m_LoadingViolationsGrid.TableDescriptor.ChildGroupOptions.ShowSummaries = false;
            gridColumnDescriptor18.Appearance.AnyRecordFieldCell.CellTipText = "Device Rating";
            gridColumnDescriptor18.Appearance.AnyRecordFieldCell.CellType = "TextBox";
            gridColumnDescriptor18.Appearance.AnyRecordFieldCell.CellValueType = null;
            gridColumnDescriptor18.Appearance.AnyRecordFieldCell.Format = "";
            gridColumnDescriptor18.Appearance.AnyRecordFieldCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridColumnDescriptor18.Appearance.AnyRecordFieldCell.Text = "";
            gridColumnDescriptor18.Appearance.AnyRecordFieldCell.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridColumnDescriptor18.HeaderImage = null;
            gridColumnDescriptor18.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Left;
            gridColumnDescriptor18.HeaderText = "ID";
            gridColumnDescriptor18.MappingName = "DeviceID";
            gridColumnDescriptor18.Name = "DeviceID";
            gridColumnDescriptor18.SerializedImageArray = "";
            gridColumnDescriptor18.Width = 115;
            gridColumnDescriptor19.Appearance.AnyRecordFieldCell.CellTipText = "Device Type";
            gridColumnDescriptor19.Appearance.AnyRecordFieldCell.CellType = "TextBox";
            gridColumnDescriptor19.Appearance.AnyRecordFieldCell.CellValueType = null;
            gridColumnDescriptor19.Appearance.AnyRecordFieldCell.Format = "";
            gridColumnDescriptor19.Appearance.AnyRecordFieldCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumnDescriptor19.Appearance.AnyRecordFieldCell.Text = "";
            gridColumnDescriptor19.Appearance.AnyRecordFieldCell.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridColumnDescriptor19.HeaderImage = null;
            gridColumnDescriptor19.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Left;
            gridColumnDescriptor19.HeaderText = "Type";
            gridColumnDescriptor19.MappingName = "DeviceType";
            gridColumnDescriptor19.Name = "DeviceType";
            gridColumnDescriptor19.SerializedImageArray = "";
            gridColumnDescriptor19.Width = 95;
            gridColumnDescriptor20.Appearance.AnyRecordFieldCell.CellTipText = "Device Condition";
            gridColumnDescriptor20.Appearance.AnyRecordFieldCell.CellType = "TextBox";
            gridColumnDescriptor20.Appearance.AnyRecordFieldCell.CellValueType = null;
            gridColumnDescriptor20.Appearance.AnyRecordFieldCell.Format = "";
            gridColumnDescriptor20.Appearance.AnyRecordFieldCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumnDescriptor20.Appearance.AnyRecordFieldCell.Text = "";
            gridColumnDescriptor20.Appearance.AnyRecordFieldCell.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridColumnDescriptor20.HeaderImage = null;
            gridColumnDescriptor20.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Left;
            gridColumnDescriptor20.HeaderText = "Condition";
            gridColumnDescriptor20.MappingName = "DeviceCondition";
            gridColumnDescriptor20.Name = "DeviceCondition";
            gridColumnDescriptor20.SerializedImageArray = "";
            gridColumnDescriptor20.Width = 105;
            gridColumnDescriptor21.Appearance.AnyRecordFieldCell.CellType = "TextBox";
            gridColumnDescriptor21.Appearance.AnyRecordFieldCell.CellValueType = null;
            gridColumnDescriptor21.Appearance.AnyRecordFieldCell.Format = "";
            gridColumnDescriptor21.Appearance.AnyRecordFieldCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumnDescriptor21.Appearance.AnyRecordFieldCell.Text = "";
            gridColumnDescriptor21.Appearance.AnyRecordFieldCell.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridColumnDescriptor21.HeaderImage = null;
            gridColumnDescriptor21.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Left;
            gridColumnDescriptor21.HeaderText = "Rating/Limit";
            gridColumnDescriptor21.MappingName = "DeviceRating";
            gridColumnDescriptor21.Name = "DeviceRating";
            gridColumnDescriptor21.SerializedImageArray = "";
            gridColumnDescriptor21.Width = 95;
            gridColumnDescriptor22.Appearance.AnyRecordFieldCell.CellTipText = "Device Post Contingency";
            gridColumnDescriptor22.Appearance.AnyRecordFieldCell.CellType = "TextBox";
            gridColumnDescriptor22.Appearance.AnyRecordFieldCell.CellValueType = null;
            gridColumnDescriptor22.Appearance.AnyRecordFieldCell.Format = "";
            gridColumnDescriptor22.Appearance.AnyRecordFieldCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumnDescriptor22.Appearance.AnyRecordFieldCell.Text = "";
            gridColumnDescriptor22.Appearance.AnyRecordFieldCell.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridColumnDescriptor22.HeaderImage = null;
            gridColumnDescriptor22.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Left;
            gridColumnDescriptor22.HeaderText = "Post Contingency(%)";
            gridColumnDescriptor22.MappingName = "DeviceCTG";
            gridColumnDescriptor22.Name = "DeviceCTG";
            gridColumnDescriptor22.SerializedImageArray = "";
            gridColumnDescriptor22.Width = 115;
            gridColumnDescriptor23.Appearance.AnyRecordFieldCell.CellTipText = "Percent violation";
            gridColumnDescriptor23.Appearance.AnyRecordFieldCell.CellType = "TextBox";
            gridColumnDescriptor23.Appearance.AnyRecordFieldCell.CellValueType = null;
            gridColumnDescriptor23.Appearance.AnyRecordFieldCell.Format = "";
            gridColumnDescriptor23.Appearance.AnyRecordFieldCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumnDescriptor23.Appearance.AnyRecordFieldCell.Text = "";
            gridColumnDescriptor23.Appearance.AnyRecordFieldCell.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridColumnDescriptor23.HeaderImage = null;
            gridColumnDescriptor23.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Left;
            gridColumnDescriptor23.HeaderText = "% Violation";
            gridColumnDescriptor23.MappingName = "DeviceViolation";
            gridColumnDescriptor23.Name = "DeviceViolation";
            gridColumnDescriptor23.SerializedImageArray = "";
            gridColumnDescriptor23.Width = 85;
            gridColumnDescriptor24.Appearance.AnyRecordFieldCell.CellTipText = "Violation Type";
            gridColumnDescriptor24.Appearance.AnyRecordFieldCell.CellType = "TextBox";
            gridColumnDescriptor24.Appearance.AnyRecordFieldCell.CellValueType = null;
            gridColumnDescriptor24.Appearance.AnyRecordFieldCell.Format = "";
            gridColumnDescriptor24.Appearance.AnyRecordFieldCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumnDescriptor24.Appearance.AnyRecordFieldCell.Text = "";
            gridColumnDescriptor24.Appearance.AnyRecordFieldCell.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridColumnDescriptor24.HeaderImage = null;
            gridColumnDescriptor24.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Left;
            gridColumnDescriptor24.HeaderText = "Type";
            gridColumnDescriptor24.MappingName = "DeviceViolationType";
            gridColumnDescriptor24.Name = "DeviceViolationType";
            gridColumnDescriptor24.SerializedImageArray = "";
            gridColumnDescriptor24.Width = 105;
            this.m_LoadingViolationsGrid.TableDescriptor.Columns.AddRange(new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor[] {
            gridColumnDescriptor18,
            gridColumnDescriptor19,
            gridColumnDescriptor20,
            gridColumnDescriptor21,
            gridColumnDescriptor22,
            gridColumnDescriptor23,
            gridColumnDescriptor24});
            gridStackedHeaderDescriptor3.Appearance.StackedHeaderCell.WrapText = false;
            gridStackedHeaderDescriptor3.HeaderText = "Post Contingency Violations";
            gridStackedHeaderDescriptor3.Name = "PostViolations";
            this.m_LoadingViolationsGrid.TableDescriptor.StackedHeaderRows.Add(new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderRowDescriptor("Row 1", new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderDescriptor[] {
            gridStackedHeaderDescriptor3}));
            this.m_LoadingViolationsGrid.TableDescriptor.TableOptions.ListBoxSelectionMode = SelectionMode.One;
            this.m_LoadingViolationsGrid.TableDescriptor.TopLevelGroupOptions.ShowAddNewRecordBeforeDetails = false;
            this.m_LoadingViolationsGrid.TableDescriptor.TopLevelGroupOptions.ShowFilterBar = false;
            this.m_LoadingViolationsGrid.TableDescriptor.TopLevelGroupOptions.ShowSummaries = false;
            this.m_LoadingViolationsGrid.TableDescriptor.VisibleColumns.AddRange(new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor[] {
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("DeviceID"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("DeviceType"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("DeviceCondition"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("DeviceRating"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("DeviceCTG"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("DeviceViolation"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("DeviceViolationType")});
            this.m_LoadingViolationsGrid.TableOptions.AllowDragColumns = false;
            this.m_LoadingViolationsGrid.TableOptions.AllowMultiColumnSort = false;
            this.m_LoadingViolationsGrid.TableOptions.AllowSelection = Syncfusion.Windows.Forms.Grid.GridSelectionFlags.Row | Syncfusion.Windows.Forms.Grid.GridSelectionFlags.AlphaBlend;
            this.m_LoadingViolationsGrid.TableOptions.ColumnHeaderRowHeight = 30;
            this.m_LoadingViolationsGrid.TableOptions.ShowRecordPlusMinus = false;
            this.m_LoadingViolationsGrid.TableOptions.ShowRowHeader = false;
            this.m_LoadingViolationsGrid.Text = "gridPostViolations";
            this.m_LoadingViolationsGrid.TopLevelGroupOptions.ShowCaption = false;
            this.m_LoadingViolationsGrid.TopLevelGroupOptions.ShowFilterBar = true;
            this.m_LoadingViolationsGrid.VersionInfo = "6.303.0.6";
            this.m_LoadingViolationsGrid.MouseEnter += new System.EventHandler(this.control_Enter);
            this.m_LoadingViolationsGrid.MouseLeave += new System.EventHandler(this.control_Leave);
            // 
            // m_EquipLoadingAlertGB
            // 
            this.m_EquipLoadingAlertGB.Controls.Add(this.m_LdgGenMarginalTB);
            this.m_EquipLoadingAlertGB.Controls.Add(this.m_LdgXfmrMarginalTB);
            this.m_EquipLoadingAlertGB.Controls.Add(this.m_LdgGenCritTB);
            this.m_EquipLoadingAlertGB.Controls.Add(this.m_LdgXfmrCritTB);
            this.m_EquipLoadingAlertGB.Controls.Add(this.label15);
            this.m_EquipLoadingAlertGB.Controls.Add(this.label16);
            this.m_EquipLoadingAlertGB.Controls.Add(this.m_LdgImpMarginalTB);
            this.m_EquipLoadingAlertGB.Controls.Add(this.m_LdgLineMarginalTB);
            this.m_EquipLoadingAlertGB.Controls.Add(this.m_LdgImpCritTB);
            this.m_EquipLoadingAlertGB.Controls.Add(this.m_LdgLineCritTB);
            this.m_EquipLoadingAlertGB.Controls.Add(this.label13);
            this.m_EquipLoadingAlertGB.Controls.Add(this.label14);
            this.m_EquipLoadingAlertGB.Controls.Add(this.m_LdgCableMarginalTB);
            this.m_EquipLoadingAlertGB.Controls.Add(this.m_LdgBusMarginalTB);
            this.m_EquipLoadingAlertGB.Controls.Add(this.m_LdgCableCritTB);
            this.m_EquipLoadingAlertGB.Controls.Add(this.m_LdgBusCritTB);
            this.m_EquipLoadingAlertGB.Controls.Add(this.label9);
            this.m_EquipLoadingAlertGB.Controls.Add(this.label10);
            this.m_EquipLoadingAlertGB.Controls.Add(this.label11);
            this.m_EquipLoadingAlertGB.Controls.Add(this.label12);
            this.m_EquipLoadingAlertGB.Cursor = Cursors.Default;
            this.m_EquipLoadingAlertGB.Location = new System.Drawing.Point(16, 253);
            this.m_EquipLoadingAlertGB.Name = "m_EquipLoadingAlertGB";
            this.m_EquipLoadingAlertGB.Size = new System.Drawing.Size(495, 102);
            this.m_EquipLoadingAlertGB.TabIndex = 19;
            this.m_EquipLoadingAlertGB.TabStop = false;
            this.m_EquipLoadingAlertGB.Text = "Equipment Loading Alert";
            this.m_EquipLoadingAlertGB.Visible = false;
            // 
            // m_LdgGenMarginalTB
            // 
            this.m_LdgGenMarginalTB.Location = new System.Drawing.Point(421, 66);
            this.m_LdgGenMarginalTB.Name = "m_LdgGenMarginalTB";
            this.m_LdgGenMarginalTB.Size = new System.Drawing.Size(50, 23);
            this.m_LdgGenMarginalTB.TabIndex = 19;
            this.m_LdgGenMarginalTB.Text = "0";
            // 
            // m_LdgXfmrMarginalTB
            // 
            this.m_LdgXfmrMarginalTB.Location = new System.Drawing.Point(351, 66);
            this.m_LdgXfmrMarginalTB.Name = "m_LdgXfmrMarginalTB";
            this.m_LdgXfmrMarginalTB.Size = new System.Drawing.Size(50, 23);
            this.m_LdgXfmrMarginalTB.TabIndex = 18;
            this.m_LdgXfmrMarginalTB.Text = "0";
            // 
            // m_LdgGenCritTB
            // 
            this.m_LdgGenCritTB.Location = new System.Drawing.Point(421, 37);
            this.m_LdgGenCritTB.Name = "m_LdgGenCritTB";
            this.m_LdgGenCritTB.Size = new System.Drawing.Size(50, 23);
            this.m_LdgGenCritTB.TabIndex = 17;
            this.m_LdgGenCritTB.Text = "0";
            // 
            // m_LdgXfmrCritTB
            // 
            this.m_LdgXfmrCritTB.Location = new System.Drawing.Point(351, 37);
            this.m_LdgXfmrCritTB.Name = "m_LdgXfmrCritTB";
            this.m_LdgXfmrCritTB.Size = new System.Drawing.Size(50, 23);
            this.m_LdgXfmrCritTB.TabIndex = 16;
            this.m_LdgXfmrCritTB.Text = "0";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(429, 19);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(28, 15);
            this.label15.TabIndex = 15;
            this.label15.Text = "Gen";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(358, 19);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(33, 15);
            this.label16.TabIndex = 14;
            this.label16.Text = "Xfmr";
            // 
            // m_LdgImpMarginalTB
            // 
            this.m_LdgImpMarginalTB.Location = new System.Drawing.Point(280, 66);
            this.m_LdgImpMarginalTB.Name = "m_LdgImpMarginalTB";
            this.m_LdgImpMarginalTB.Size = new System.Drawing.Size(50, 23);
            this.m_LdgImpMarginalTB.TabIndex = 13;
            this.m_LdgImpMarginalTB.Text = "0";
            // 
            // m_LdgLineMarginalTB
            // 
            this.m_LdgLineMarginalTB.Location = new System.Drawing.Point(211, 66);
            this.m_LdgLineMarginalTB.Name = "m_LdgLineMarginalTB";
            this.m_LdgLineMarginalTB.Size = new System.Drawing.Size(50, 23);
            this.m_LdgLineMarginalTB.TabIndex = 12;
            this.m_LdgLineMarginalTB.Text = "0";
            // 
            // m_LdgImpCritTB
            // 
            this.m_LdgImpCritTB.Location = new System.Drawing.Point(280, 37);
            this.m_LdgImpCritTB.Name = "m_LdgImpCritTB";
            this.m_LdgImpCritTB.Size = new System.Drawing.Size(50, 23);
            this.m_LdgImpCritTB.TabIndex = 11;
            this.m_LdgImpCritTB.Text = "0";
            // 
            // m_LdgLineCritTB
            // 
            this.m_LdgLineCritTB.Location = new System.Drawing.Point(211, 37);
            this.m_LdgLineCritTB.Name = "m_LdgLineCritTB";
            this.m_LdgLineCritTB.Size = new System.Drawing.Size(50, 23);
            this.m_LdgLineCritTB.TabIndex = 10;
            this.m_LdgLineCritTB.Text = "0";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(292, 19);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(28, 15);
            this.label13.TabIndex = 9;
            this.label13.Text = "Imp";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(222, 19);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(29, 15);
            this.label14.TabIndex = 8;
            this.label14.Text = "Line";
            // 
            // m_LdgCableMarginalTB
            // 
            this.m_LdgCableMarginalTB.Location = new System.Drawing.Point(142, 66);
            this.m_LdgCableMarginalTB.Name = "m_LdgCableMarginalTB";
            this.m_LdgCableMarginalTB.Size = new System.Drawing.Size(50, 23);
            this.m_LdgCableMarginalTB.TabIndex = 7;
            this.m_LdgCableMarginalTB.Text = "0";
            this.m_LdgCableMarginalTB.MouseEnter += new System.EventHandler(this.control_Enter);
            this.m_LdgCableMarginalTB.MouseLeave += new System.EventHandler(this.control_Leave);
            // 
            // m_LdgBusMarginalTB
            // 
            this.m_LdgBusMarginalTB.Location = new System.Drawing.Point(75, 66);
            this.m_LdgBusMarginalTB.Name = "m_LdgBusMarginalTB";
            this.m_LdgBusMarginalTB.Size = new System.Drawing.Size(50, 23);
            this.m_LdgBusMarginalTB.TabIndex = 6;
            this.m_LdgBusMarginalTB.Text = "0";
            this.m_LdgBusMarginalTB.MouseEnter += new System.EventHandler(this.control_Enter);
            this.m_LdgBusMarginalTB.MouseLeave += new System.EventHandler(this.control_Leave);
            // 
            // m_LdgCableCritTB
            // 
            this.m_LdgCableCritTB.Location = new System.Drawing.Point(142, 37);
            this.m_LdgCableCritTB.Name = "m_LdgCableCritTB";
            this.m_LdgCableCritTB.Size = new System.Drawing.Size(50, 23);
            this.m_LdgCableCritTB.TabIndex = 5;
            this.m_LdgCableCritTB.Text = "0";
            this.m_LdgCableCritTB.MouseEnter += new System.EventHandler(this.control_Enter);
            this.m_LdgCableCritTB.MouseLeave += new System.EventHandler(this.control_Leave);
            // 
            // m_LdgBusCritTB
            // 
            this.m_LdgBusCritTB.Location = new System.Drawing.Point(75, 37);
            this.m_LdgBusCritTB.Name = "m_LdgBusCritTB";
            this.m_LdgBusCritTB.Size = new System.Drawing.Size(50, 23);
            this.m_LdgBusCritTB.TabIndex = 4;
            this.m_LdgBusCritTB.Text = "0";
            this.m_LdgBusCritTB.MouseEnter += new System.EventHandler(this.control_Enter);
            this.m_LdgBusCritTB.MouseLeave += new System.EventHandler(this.control_Leave);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(16, 69);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(54, 15);
            this.label9.TabIndex = 3;
            this.label9.Text = "Marginal";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(26, 40);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(44, 15);
            this.label10.TabIndex = 2;
            this.label10.Text = "Critical";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(148, 19);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(37, 15);
            this.label11.TabIndex = 1;
            this.label11.Text = "Cable";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(85, 19);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(26, 15);
            this.label12.TabIndex = 0;
            this.label12.Text = "Bus";
            // 
            // VoltageTab
            // 
            this.VoltageTab.Controls.Add(this.m_VoltageGB);
            this.VoltageTab.Controls.Add(this.m_BusVoltageAlertGB);
            this.VoltageTab.Location = new System.Drawing.Point(4, 4);
            this.VoltageTab.Name = "VoltageTab";
            this.VoltageTab.Padding = new Padding(3);
            this.VoltageTab.Size = new System.Drawing.Size(971, 501);
            this.VoltageTab.TabIndex = 2;
            this.VoltageTab.Text = "Voltage";
            this.VoltageTab.UseVisualStyleBackColor = true;
            // 
            // m_VoltageGB
            // 
            this.m_VoltageGB.Controls.Add(this.m_VoltageSummaryMelnetorGB);
            this.m_VoltageGB.Controls.Add(this.m_VltAlertBaseGB);
            this.m_VoltageGB.Controls.Add(this.m_DisplayBusPrioritiesGB);
            this.m_VoltageGB.Controls.Add(this.m_VoltageGGC);
            this.m_VoltageGB.Controls.Add(this.m_VoltageViolationsGGC);
            this.m_VoltageGB.Location = new System.Drawing.Point(0, 0);
            this.m_VoltageGB.Name = "m_VoltageGB";
            this.m_VoltageGB.Size = new System.Drawing.Size(970, 498);
            this.m_VoltageGB.TabIndex = 5;
            this.m_VoltageGB.Visible = false;
            // 
            // m_VoltageSummaryMelnetorGB
            // 
            this.m_VoltageSummaryMelnetorGB.Controls.Add(this.m_VltContingencyAssessmentRB);
            this.m_VoltageSummaryMelnetorGB.Controls.Add(this.m_VltPerformingIndexRB);
            this.m_VoltageSummaryMelnetorGB.Controls.Add(this.m_VltLoadingRB);
            this.m_VoltageSummaryMelnetorGB.Controls.Add(this.m_VltVoltageRB);
            this.m_VoltageSummaryMelnetorGB.Controls.Add(this.m_VltBaseCaseRB);
            this.m_VoltageSummaryMelnetorGB.Location = new System.Drawing.Point(15, 1);
            this.m_VoltageSummaryMelnetorGB.Name = "m_VoltageSummaryMelnetorGB";
            this.m_VoltageSummaryMelnetorGB.Size = new System.Drawing.Size(190, 152);
            this.m_VoltageSummaryMelnetorGB.TabIndex = 18;
            this.m_VoltageSummaryMelnetorGB.TabStop = false;
            this.m_VoltageSummaryMelnetorGB.Text = "Summary Selection";
            this.m_VoltageSummaryMelnetorGB.Visible = false;
            // 
            // m_VltContingencyAssessmentRB
            // 
            this.m_VltContingencyAssessmentRB.AccessibleDescription = "Display losses information";
            this.m_VltContingencyAssessmentRB.AutoSize = true;
            this.m_VltContingencyAssessmentRB.Location = new System.Drawing.Point(25, 120);
            this.m_VltContingencyAssessmentRB.Name = "m_VltContingencyAssessmentRB";
            this.m_VltContingencyAssessmentRB.Size = new System.Drawing.Size(59, 19);
            this.m_VltContingencyAssessmentRB.TabIndex = 4;
            this.m_VltContingencyAssessmentRB.Text = "Losses";
            this.m_VltContingencyAssessmentRB.UseVisualStyleBackColor = true;
            this.m_VltContingencyAssessmentRB.MouseEnter += new System.EventHandler(this.control_Enter);
            this.m_VltContingencyAssessmentRB.MouseLeave += new System.EventHandler(this.control_Leave);
            // 
            // m_VltPerformingIndexRB
            // 
            this.m_VltPerformingIndexRB.AccessibleDescription = "Display performing index information";
            this.m_VltPerformingIndexRB.AutoSize = true;
            this.m_VltPerformingIndexRB.Location = new System.Drawing.Point(25, 95);
            this.m_VltPerformingIndexRB.Name = "m_VltPerformingIndexRB";
            this.m_VltPerformingIndexRB.Size = new System.Drawing.Size(124, 19);
            this.m_VltPerformingIndexRB.TabIndex = 3;
            this.m_VltPerformingIndexRB.Text = "Performance Index";
            this.m_VltPerformingIndexRB.UseVisualStyleBackColor = true;
            this.m_VltPerformingIndexRB.MouseEnter += new System.EventHandler(this.control_Enter);
            this.m_VltPerformingIndexRB.MouseLeave += new System.EventHandler(this.control_Leave);
            // 
            // m_VltLoadingRB
            // 
            this.m_VltLoadingRB.AccessibleDescription = "Display overloading information";
            this.m_VltLoadingRB.AutoSize = true;
            this.m_VltLoadingRB.Location = new System.Drawing.Point(25, 45);
            this.m_VltLoadingRB.Name = "m_VltLoadingRB";
            this.m_VltLoadingRB.Size = new System.Drawing.Size(68, 19);
            this.m_VltLoadingRB.TabIndex = 2;
            this.m_VltLoadingRB.Text = "Loading";
            this.m_VltLoadingRB.UseVisualStyleBackColor = true;
            this.m_VltLoadingRB.MouseEnter += new System.EventHandler(this.control_Enter);
            this.m_VltLoadingRB.MouseLeave += new System.EventHandler(this.control_Leave);
            // 
            // m_VltVoltageRB
            // 
            this.m_VltVoltageRB.AccessibleDescription = "Display over/under voltage information";
            this.m_VltVoltageRB.AutoSize = true;
            this.m_VltVoltageRB.Location = new System.Drawing.Point(25, 70);
            this.m_VltVoltageRB.Name = "m_VltVoltageRB";
            this.m_VltVoltageRB.Size = new System.Drawing.Size(65, 19);
            this.m_VltVoltageRB.TabIndex = 1;
            this.m_VltVoltageRB.Text = "Voltage";
            this.m_VltVoltageRB.UseVisualStyleBackColor = true;
            this.m_VltVoltageRB.MouseEnter += new System.EventHandler(this.control_Enter);
            this.m_VltVoltageRB.MouseLeave += new System.EventHandler(this.control_Leave);
            // 
            // m_VltBaseCaseRB
            // 
            this.m_VltBaseCaseRB.AccessibleDescription = "Display base case general information";
            this.m_VltBaseCaseRB.AutoSize = true;
            this.m_VltBaseCaseRB.Checked = true;
            this.m_VltBaseCaseRB.Location = new System.Drawing.Point(25, 22);
            this.m_VltBaseCaseRB.Name = "m_VltBaseCaseRB";
            this.m_VltBaseCaseRB.Size = new System.Drawing.Size(77, 19);
            this.m_VltBaseCaseRB.TabIndex = 0;
            this.m_VltBaseCaseRB.TabStop = true;
            this.m_VltBaseCaseRB.Text = "Base Case";
            this.m_VltBaseCaseRB.UseVisualStyleBackColor = true;
            this.m_VltBaseCaseRB.MouseEnter += new System.EventHandler(this.control_Enter);
            this.m_VltBaseCaseRB.MouseLeave += new System.EventHandler(this.control_Leave);
            // 
            // m_VltAlertBaseGB
            // 
            this.m_VltAlertBaseGB.Controls.Add(this.m_VltAlertBaseCaseRB);
            this.m_VltAlertBaseGB.Controls.Add(this.m_VltAlertEquipRatingRB);
            this.m_VltAlertBaseGB.Location = new System.Drawing.Point(16, 164);
            this.m_VltAlertBaseGB.Name = "m_VltAlertBaseGB";
            this.m_VltAlertBaseGB.Size = new System.Drawing.Size(189, 83);
            this.m_VltAlertBaseGB.TabIndex = 15;
            this.m_VltAlertBaseGB.TabStop = false;
            this.m_VltAlertBaseGB.Text = "Alert Based on";
            // 
            // m_VltAlertBaseCaseRB
            // 
            this.m_VltAlertBaseCaseRB.AccessibleDescription = "Alert is based on deviation from  base case";
            this.m_VltAlertBaseCaseRB.AutoSize = true;
            this.m_VltAlertBaseCaseRB.Location = new System.Drawing.Point(21, 47);
            this.m_VltAlertBaseCaseRB.Name = "m_VltAlertBaseCaseRB";
            this.m_VltAlertBaseCaseRB.Size = new System.Drawing.Size(77, 19);
            this.m_VltAlertBaseCaseRB.TabIndex = 1;
            this.m_VltAlertBaseCaseRB.TabStop = true;
            this.m_VltAlertBaseCaseRB.Text = "Base Case";
            this.m_VltAlertBaseCaseRB.UseVisualStyleBackColor = true;
            this.m_VltAlertBaseCaseRB.CheckedChanged += new System.EventHandler(this.VoltageAlertBaseCheckChanged);
            this.m_VltAlertBaseCaseRB.MouseEnter += new System.EventHandler(this.control_Enter);
            this.m_VltAlertBaseCaseRB.MouseLeave += new System.EventHandler(this.control_Leave);
            // 
            // m_VltAlertEquipRatingRB
            // 
            this.m_VltAlertEquipRatingRB.AccessibleDescription = "Alert is based on equipment rating";
            this.m_VltAlertEquipRatingRB.AutoSize = true;
            this.m_VltAlertEquipRatingRB.Checked = true;
            this.m_VltAlertEquipRatingRB.Location = new System.Drawing.Point(21, 22);
            this.m_VltAlertEquipRatingRB.Name = "m_VltAlertEquipRatingRB";
            this.m_VltAlertEquipRatingRB.Size = new System.Drawing.Size(120, 19);
            this.m_VltAlertEquipRatingRB.TabIndex = 0;
            this.m_VltAlertEquipRatingRB.TabStop = true;
            this.m_VltAlertEquipRatingRB.Text = "Equipment Rating";
            this.m_VltAlertEquipRatingRB.UseVisualStyleBackColor = true;
            this.m_VltAlertEquipRatingRB.CheckedChanged += new System.EventHandler(this.VoltageAlertBaseCheckChanged);
            this.m_VltAlertEquipRatingRB.MouseEnter += new System.EventHandler(this.control_Enter);
            this.m_VltAlertEquipRatingRB.MouseLeave += new System.EventHandler(this.control_Leave);
            // 
            // m_DisplayBusPrioritiesGB
            // 
            this.m_DisplayBusPrioritiesGB.Controls.Add(this.m_Priority10CB);
            this.m_DisplayBusPrioritiesGB.Controls.Add(this.m_Priority9CB);
            this.m_DisplayBusPrioritiesGB.Controls.Add(this.m_Priority8CB);
            this.m_DisplayBusPrioritiesGB.Controls.Add(this.m_Priority7CB);
            this.m_DisplayBusPrioritiesGB.Controls.Add(this.m_Priority6CB);
            this.m_DisplayBusPrioritiesGB.Controls.Add(this.m_Priority5CB);
            this.m_DisplayBusPrioritiesGB.Controls.Add(this.m_Priority4CB);
            this.m_DisplayBusPrioritiesGB.Controls.Add(this.m_NonEssentialCB);
            this.m_DisplayBusPrioritiesGB.Controls.Add(this.m_EssentialCB);
            this.m_DisplayBusPrioritiesGB.Controls.Add(this.m_CriticalCB);
            this.m_DisplayBusPrioritiesGB.Controls.Add(this.m_AllCB);
            this.m_DisplayBusPrioritiesGB.Location = new System.Drawing.Point(16, 253);
            this.m_DisplayBusPrioritiesGB.Name = "m_DisplayBusPrioritiesGB";
            this.m_DisplayBusPrioritiesGB.Size = new System.Drawing.Size(190, 234);
            this.m_DisplayBusPrioritiesGB.TabIndex = 13;
            this.m_DisplayBusPrioritiesGB.TabStop = false;
            this.m_DisplayBusPrioritiesGB.Text = "Display Bus Priorities";
            this.m_DisplayBusPrioritiesGB.Visible = false;
            // 
            // m_Priority10CB
            // 
            this.m_Priority10CB.AutoSize = true;
            this.m_Priority10CB.Checked = true;
            this.m_Priority10CB.CheckState = CheckState.Checked;
            this.m_Priority10CB.Location = new System.Drawing.Point(22, 208);
            this.m_Priority10CB.Name = "m_Priority10CB";
            this.m_Priority10CB.Size = new System.Drawing.Size(79, 19);
            this.m_Priority10CB.TabIndex = 10;
            this.m_Priority10CB.Text = "Priority 10";
            this.m_Priority10CB.UseVisualStyleBackColor = true;
            // 
            // m_Priority9CB
            // 
            this.m_Priority9CB.AutoSize = true;
            this.m_Priority9CB.Checked = true;
            this.m_Priority9CB.CheckState = CheckState.Checked;
            this.m_Priority9CB.Location = new System.Drawing.Point(22, 189);
            this.m_Priority9CB.Name = "m_Priority9CB";
            this.m_Priority9CB.Size = new System.Drawing.Size(73, 19);
            this.m_Priority9CB.TabIndex = 9;
            this.m_Priority9CB.Text = "Priority 9";
            this.m_Priority9CB.UseVisualStyleBackColor = true;
            // 
            // m_Priority8CB
            // 
            this.m_Priority8CB.AutoSize = true;
            this.m_Priority8CB.Checked = true;
            this.m_Priority8CB.CheckState = CheckState.Checked;
            this.m_Priority8CB.Location = new System.Drawing.Point(22, 170);
            this.m_Priority8CB.Name = "m_Priority8CB";
            this.m_Priority8CB.Size = new System.Drawing.Size(73, 19);
            this.m_Priority8CB.TabIndex = 8;
            this.m_Priority8CB.Text = "Priority 8";
            this.m_Priority8CB.UseVisualStyleBackColor = true;
            // 
            // m_Priority7CB
            // 
            this.m_Priority7CB.AutoSize = true;
            this.m_Priority7CB.Checked = true;
            this.m_Priority7CB.CheckState = CheckState.Checked;
            this.m_Priority7CB.Location = new System.Drawing.Point(22, 151);
            this.m_Priority7CB.Name = "m_Priority7CB";
            this.m_Priority7CB.Size = new System.Drawing.Size(73, 19);
            this.m_Priority7CB.TabIndex = 7;
            this.m_Priority7CB.Text = "Priority 7";
            this.m_Priority7CB.UseVisualStyleBackColor = true;
            // 
            // m_Priority6CB
            // 
            this.m_Priority6CB.AutoSize = true;
            this.m_Priority6CB.Checked = true;
            this.m_Priority6CB.CheckState = CheckState.Checked;
            this.m_Priority6CB.Location = new System.Drawing.Point(22, 132);
            this.m_Priority6CB.Name = "m_Priority6CB";
            this.m_Priority6CB.Size = new System.Drawing.Size(73, 19);
            this.m_Priority6CB.TabIndex = 6;
            this.m_Priority6CB.Text = "Priority 6";
            this.m_Priority6CB.UseVisualStyleBackColor = true;
            // 
            // m_Priority5CB
            // 
            this.m_Priority5CB.AutoSize = true;
            this.m_Priority5CB.Checked = true;
            this.m_Priority5CB.CheckState = CheckState.Checked;
            this.m_Priority5CB.Location = new System.Drawing.Point(22, 113);
            this.m_Priority5CB.Name = "m_Priority5CB";
            this.m_Priority5CB.Size = new System.Drawing.Size(73, 19);
            this.m_Priority5CB.TabIndex = 5;
            this.m_Priority5CB.Text = "Priority 5";
            this.m_Priority5CB.UseVisualStyleBackColor = true;
            // 
            // m_Priority4CB
            // 
            this.m_Priority4CB.AutoSize = true;
            this.m_Priority4CB.Checked = true;
            this.m_Priority4CB.CheckState = CheckState.Checked;
            this.m_Priority4CB.Location = new System.Drawing.Point(22, 94);
            this.m_Priority4CB.Name = "m_Priority4CB";
            this.m_Priority4CB.Size = new System.Drawing.Size(73, 19);
            this.m_Priority4CB.TabIndex = 4;
            this.m_Priority4CB.Text = "Priority 4";
            this.m_Priority4CB.UseVisualStyleBackColor = true;
            // 
            // m_NonEssentialCB
            // 
            this.m_NonEssentialCB.AutoSize = true;
            this.m_NonEssentialCB.Checked = true;
            this.m_NonEssentialCB.CheckState = CheckState.Checked;
            this.m_NonEssentialCB.Location = new System.Drawing.Point(22, 75);
            this.m_NonEssentialCB.Name = "m_NonEssentialCB";
            this.m_NonEssentialCB.Size = new System.Drawing.Size(99, 19);
            this.m_NonEssentialCB.TabIndex = 3;
            this.m_NonEssentialCB.Text = "Non-Essential";
            this.m_NonEssentialCB.UseVisualStyleBackColor = true;
            // 
            // m_EssentialCB
            // 
            this.m_EssentialCB.AutoSize = true;
            this.m_EssentialCB.Checked = true;
            this.m_EssentialCB.CheckState = CheckState.Checked;
            this.m_EssentialCB.Location = new System.Drawing.Point(22, 56);
            this.m_EssentialCB.Name = "m_EssentialCB";
            this.m_EssentialCB.Size = new System.Drawing.Size(71, 19);
            this.m_EssentialCB.TabIndex = 2;
            this.m_EssentialCB.Text = "Essential";
            this.m_EssentialCB.UseVisualStyleBackColor = true;
            // 
            // m_CriticalCB
            // 
            this.m_CriticalCB.AutoSize = true;
            this.m_CriticalCB.Checked = true;
            this.m_CriticalCB.CheckState = CheckState.Checked;
            this.m_CriticalCB.Location = new System.Drawing.Point(22, 37);
            this.m_CriticalCB.Name = "m_CriticalCB";
            this.m_CriticalCB.Size = new System.Drawing.Size(63, 19);
            this.m_CriticalCB.TabIndex = 1;
            this.m_CriticalCB.Text = "Critical";
            this.m_CriticalCB.UseVisualStyleBackColor = true;
            // 
            // m_AllCB
            // 
            this.m_AllCB.AutoSize = true;
            this.m_AllCB.Checked = true;
            this.m_AllCB.CheckState = CheckState.Checked;
            this.m_AllCB.Location = new System.Drawing.Point(22, 18);
            this.m_AllCB.Name = "m_AllCB";
            this.m_AllCB.Size = new System.Drawing.Size(40, 19);
            this.m_AllCB.TabIndex = 0;
            this.m_AllCB.Text = "All";
            this.m_AllCB.UseVisualStyleBackColor = true;
            this.m_AllCB.CheckedChanged += new System.EventHandler(this.m_AllCB_CheckedChanged);
            // 
            // m_VoltageGGC
            // 
            this.m_VoltageGGC.BackColor = System.Drawing.SystemColors.Window;
            this.m_VoltageGGC.FreezeCaption = false;
            this.m_VoltageGGC.Location = new System.Drawing.Point(211, 9);
            this.m_VoltageGGC.Name = "m_VoltageGGC";
            this.m_VoltageGGC.Size = new System.Drawing.Size(745, 236);
            this.m_VoltageGGC.TabIndex = 12;
            this.m_VoltageGGC.TableDescriptor.AllowEdit = false;
            this.m_VoltageGGC.TableDescriptor.AllowNew = false;
            this.m_VoltageGGC.TableDescriptor.AllowRemove = false;
            this.m_VoltageGGC.TableDescriptor.ChildGroupOptions.ShowCaption = false;
            this.m_VoltageGGC.TableDescriptor.ChildGroupOptions.ShowCaptionPlusMinus = false;
            this.m_VoltageGGC.TableDescriptor.ChildGroupOptions.ShowSummaries = false;
            gridColumnDescriptor25.AllowFilter = true;
            gridColumnDescriptor25.Appearance.AnyRecordFieldCell.CellTipText = "N-1 outage order number";
            gridColumnDescriptor25.Appearance.AnyRecordFieldCell.CellType = "TextBox";
            gridColumnDescriptor25.Appearance.AnyRecordFieldCell.CellValueType = null;
            gridColumnDescriptor25.Appearance.AnyRecordFieldCell.Format = "";
            gridColumnDescriptor25.Appearance.AnyRecordFieldCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumnDescriptor25.Appearance.AnyRecordFieldCell.Text = "";
            gridColumnDescriptor25.Appearance.AnyRecordFieldCell.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridColumnDescriptor25.HeaderImage = null;
            gridColumnDescriptor25.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Left;
            gridColumnDescriptor25.HeaderText = "#";
            gridColumnDescriptor25.MappingName = "Outage1";
            gridColumnDescriptor25.Name = "Outage1";
            gridColumnDescriptor25.SerializedImageArray = "";
            gridColumnDescriptor25.Width = 30;
            gridColumnDescriptor26.AllowFilter = true;
            gridColumnDescriptor26.Appearance.AnyRecordFieldCell.CellTipText = "N-1 outage device ID";
            gridColumnDescriptor26.Appearance.AnyRecordFieldCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridColumnDescriptor26.Appearance.AnyRecordFieldCell.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridColumnDescriptor26.HeaderImage = null;
            gridColumnDescriptor26.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Left;
            gridColumnDescriptor26.HeaderText = "ID";
            gridColumnDescriptor26.MappingName = "DeviceID1";
            gridColumnDescriptor26.Name = "DeviceID1";
            gridColumnDescriptor26.SerializedImageArray = "";
            gridColumnDescriptor26.Width = 85;
            gridColumnDescriptor27.AllowFilter = true;
            gridColumnDescriptor27.Appearance.AnyRecordFieldCell.CellTipText = "N-1 outage device type";
            gridColumnDescriptor27.Appearance.AnyRecordFieldCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumnDescriptor27.Appearance.AnyRecordFieldCell.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridColumnDescriptor27.Appearance.ColumnHeaderCell.CellType = "ColumnHeaderCell";
            gridColumnDescriptor27.HeaderImage = null;
            gridColumnDescriptor27.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Left;
            gridColumnDescriptor27.HeaderText = "Type";
            gridColumnDescriptor27.MappingName = "DeviceType1";
            gridColumnDescriptor27.Name = "DeviceType1";
            gridColumnDescriptor27.SerializedImageArray = "";
            gridColumnDescriptor27.Width = 85;
            gridColumnDescriptor28.AllowFilter = true;
            gridColumnDescriptor28.Appearance.AnyRecordFieldCell.CellTipText = "N-2 outage order number";
            gridColumnDescriptor28.Appearance.AnyRecordFieldCell.Format = "";
            gridColumnDescriptor28.Appearance.AnyRecordFieldCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumnDescriptor28.Appearance.AnyRecordFieldCell.MergeCell = Syncfusion.Windows.Forms.Grid.GridMergeCellDirection.RowsInColumn;
            gridColumnDescriptor28.Appearance.AnyRecordFieldCell.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridColumnDescriptor28.HeaderImage = null;
            gridColumnDescriptor28.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Left;
            gridColumnDescriptor28.HeaderText = "#";
            gridColumnDescriptor28.MappingName = "Outage2";
            gridColumnDescriptor28.Name = "Outage2";
            gridColumnDescriptor28.SerializedImageArray = "";
            gridColumnDescriptor28.Width = 30;
            gridColumnDescriptor29.AllowFilter = true;
            gridColumnDescriptor29.Appearance.AnyRecordFieldCell.CellTipText = "N-2 outage device ID";
            gridColumnDescriptor29.Appearance.AnyRecordFieldCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumnDescriptor29.Appearance.AnyRecordFieldCell.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridColumnDescriptor29.HeaderImage = null;
            gridColumnDescriptor29.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Left;
            gridColumnDescriptor29.HeaderText = "ID";
            gridColumnDescriptor29.MappingName = "DeviceID2";
            gridColumnDescriptor29.Name = "DeviceID2";
            gridColumnDescriptor29.SerializedImageArray = "";
            gridColumnDescriptor29.Width = 85;
            gridColumnDescriptor30.AllowFilter = true;
            gridColumnDescriptor30.Appearance.AnyRecordFieldCell.CellTipText = "N-2 outage device type";
            gridColumnDescriptor30.Appearance.AnyRecordFieldCell.CellValueType = null;
            gridColumnDescriptor30.Appearance.AnyRecordFieldCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumnDescriptor30.Appearance.AnyRecordFieldCell.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridColumnDescriptor30.HeaderImage = null;
            gridColumnDescriptor30.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Left;
            gridColumnDescriptor30.HeaderText = "Type";
            gridColumnDescriptor30.MappingName = "DeviceType2";
            gridColumnDescriptor30.Name = "DeviceType2";
            gridColumnDescriptor30.SerializedImageArray = "";
            gridColumnDescriptor30.Width = 85;
            gridColumnDescriptor31.AllowFilter = true;
            gridColumnDescriptor31.Appearance.AnyRecordFieldCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumnDescriptor31.Appearance.AnyRecordFieldCell.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridColumnDescriptor31.HeaderImage = null;
            gridColumnDescriptor31.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Left;
            gridColumnDescriptor31.HeaderText = "Y/N";
            gridColumnDescriptor31.MappingName = "Converge";
            gridColumnDescriptor31.Name = "Converge";
            gridColumnDescriptor31.SerializedImageArray = "";
            gridColumnDescriptor31.Width = 60;
            gridColumnDescriptor32.AllowFilter = true;
            gridColumnDescriptor32.Appearance.AnyRecordFieldCell.CellTipText = "";
            gridColumnDescriptor32.Appearance.AnyRecordFieldCell.CellValueType = typeof(int);
            gridColumnDescriptor32.Appearance.AnyRecordFieldCell.Format = "D";
            gridColumnDescriptor32.Appearance.AnyRecordFieldCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumnDescriptor32.Appearance.AnyRecordFieldCell.MaxLength = 6;
            gridColumnDescriptor32.Appearance.AnyRecordFieldCell.Text = "0";
            gridColumnDescriptor32.Appearance.AnyRecordFieldCell.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridColumnDescriptor32.HeaderImage = null;
            gridColumnDescriptor32.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Left;
            gridColumnDescriptor32.HeaderText = "Critical";
            gridColumnDescriptor32.MappingName = "CriticalUV";
            gridColumnDescriptor32.Name = "CriticalUV";
            gridColumnDescriptor32.SerializedImageArray = "";
            gridColumnDescriptor32.Width = 75;
            gridColumnDescriptor33.AllowFilter = true;
            gridColumnDescriptor33.Appearance.AnyRecordFieldCell.CellTipText = "";
            gridColumnDescriptor33.Appearance.AnyRecordFieldCell.CellValueType = typeof(int);
            gridColumnDescriptor33.Appearance.AnyRecordFieldCell.Format = "D";
            gridColumnDescriptor33.Appearance.AnyRecordFieldCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumnDescriptor33.Appearance.AnyRecordFieldCell.MaxLength = 6;
            gridColumnDescriptor33.Appearance.AnyRecordFieldCell.Text = "0";
            gridColumnDescriptor33.Appearance.AnyRecordFieldCell.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridColumnDescriptor33.HeaderImage = null;
            gridColumnDescriptor33.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Left;
            gridColumnDescriptor33.HeaderText = "Marginal";
            gridColumnDescriptor33.MappingName = "MarginUV";
            gridColumnDescriptor33.Name = "MarginUV";
            gridColumnDescriptor33.SerializedImageArray = "";
            gridColumnDescriptor33.Width = 75;
            gridColumnDescriptor34.AllowFilter = true;
            gridColumnDescriptor34.Appearance.AnyRecordFieldCell.CellTipText = "";
            gridColumnDescriptor34.Appearance.AnyRecordFieldCell.CellValueType = typeof(int);
            gridColumnDescriptor34.Appearance.AnyRecordFieldCell.Format = "D";
            gridColumnDescriptor34.Appearance.AnyRecordFieldCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumnDescriptor34.Appearance.AnyRecordFieldCell.MaxLength = 6;
            gridColumnDescriptor34.Appearance.AnyRecordFieldCell.MergeCell = Syncfusion.Windows.Forms.Grid.GridMergeCellDirection.None;
            gridColumnDescriptor34.Appearance.AnyRecordFieldCell.Text = "0";
            gridColumnDescriptor34.Appearance.AnyRecordFieldCell.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridColumnDescriptor34.Appearance.AnyRecordFieldCell.VerticalScrollbar = false;
            gridColumnDescriptor34.HeaderImage = null;
            gridColumnDescriptor34.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Left;
            gridColumnDescriptor34.HeaderText = "Marginal";
            gridColumnDescriptor34.MappingName = "MarginOV";
            gridColumnDescriptor34.Name = "MarginOV";
            gridColumnDescriptor34.SerializedImageArray = "";
            gridColumnDescriptor34.Width = 75;
            gridColumnDescriptor35.AllowFilter = true;
            gridColumnDescriptor35.Appearance.AnyRecordFieldCell.CellTipText = "";
            gridColumnDescriptor35.Appearance.AnyRecordFieldCell.CellValueType = typeof(int);
            gridColumnDescriptor35.Appearance.AnyRecordFieldCell.Format = "D";
            gridColumnDescriptor35.Appearance.AnyRecordFieldCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumnDescriptor35.Appearance.AnyRecordFieldCell.MaxLength = 6;
            gridColumnDescriptor35.Appearance.AnyRecordFieldCell.Text = "0";
            gridColumnDescriptor35.Appearance.AnyRecordFieldCell.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridColumnDescriptor35.HeaderImage = null;
            gridColumnDescriptor35.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Left;
            gridColumnDescriptor35.HeaderText = "Critical";
            gridColumnDescriptor35.MappingName = "CriticalOV";
            gridColumnDescriptor35.Name = "CriticalOV";
            gridColumnDescriptor35.SerializedImageArray = "";
            gridColumnDescriptor35.Width = 75;
            this.m_VoltageGGC.TableDescriptor.Columns.AddRange(new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor[] {
            gridColumnDescriptor25,
            gridColumnDescriptor26,
            gridColumnDescriptor27,
            gridColumnDescriptor28,
            gridColumnDescriptor29,
            gridColumnDescriptor30,
            gridColumnDescriptor31,
            gridColumnDescriptor32,
            gridColumnDescriptor33,
            gridColumnDescriptor34,
            gridColumnDescriptor35});
            gridStackedHeaderDescriptor4.HeaderText = "Converge";
            gridStackedHeaderDescriptor4.Name = "Converge_SH";
            this.m_VoltageGGC.TableDescriptor.StackedHeaderRows.Add(new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderRowDescriptor("Row 1", new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderDescriptor[] {
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderDescriptor("N1_SH", "N - 1", new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor[] {
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("Outage1"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("DeviceID1"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("DeviceType1")}),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderDescriptor("N2_SH", "N - 2", new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor[] {
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("Outage2"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("DeviceID2"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("DeviceType2")}),
            gridStackedHeaderDescriptor4,
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderDescriptor("NumUVOutages", "No. of Undervoltage Buses", new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor[] {
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("CriticalUV"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("MarginUV")}),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderDescriptor("NumOVOutages", "No. of Overvoltage Buses", new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor[] {
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("MarginOV"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("CriticalOV")})}));
            this.m_VoltageGGC.TableDescriptor.TableOptions.ListBoxSelectionMode = SelectionMode.One;
            this.m_VoltageGGC.TableDescriptor.TopLevelGroupOptions.ShowAddNewRecordBeforeDetails = false;
            this.m_VoltageGGC.TableDescriptor.TopLevelGroupOptions.ShowFilterBar = false;
            this.m_VoltageGGC.TableDescriptor.TopLevelGroupOptions.ShowSummaries = false;
            this.m_VoltageGGC.TableOptions.AllowDragColumns = false;
            this.m_VoltageGGC.TableOptions.AllowMultiColumnSort = false;
            this.m_VoltageGGC.TableOptions.AllowSelection = Syncfusion.Windows.Forms.Grid.GridSelectionFlags.Row | Syncfusion.Windows.Forms.Grid.GridSelectionFlags.AlphaBlend;
            this.m_VoltageGGC.TableOptions.ColumnHeaderRowHeight = 30;
            this.m_VoltageGGC.TableOptions.ShowRecordPlusMinus = false;
            this.m_VoltageGGC.TableOptions.ShowRowHeader = false;
            this.m_VoltageGGC.Text = "gridGroupingControl1";
            this.m_VoltageGGC.TopLevelGroupOptions.ShowCaption = false;
            this.m_VoltageGGC.TopLevelGroupOptions.ShowFilterBar = true;
            this.m_VoltageGGC.VersionInfo = "6.303.0.6";
            this.m_VoltageGGC.QueryCellStyleInfo += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableCellStyleInfoEventHandler(this.m_VoltageGGC_QueryCellStyleInfo);
            this.m_VoltageGGC.MouseEnter += new System.EventHandler(this.control_Enter);
            this.m_VoltageGGC.MouseLeave += new System.EventHandler(this.control_Leave);
            // 
            // m_VoltageViolationsGGC
            // 
            this.m_VoltageViolationsGGC.BackColor = System.Drawing.SystemColors.Window;
            this.m_VoltageViolationsGGC.FreezeCaption = false;
            this.m_VoltageViolationsGGC.Location = new System.Drawing.Point(211, 245);
            this.m_VoltageViolationsGGC.Name = "m_VoltageViolationsGGC";
            this.m_VoltageViolationsGGC.Size = new System.Drawing.Size(745, 237);
            this.m_VoltageViolationsGGC.TabIndex = 12;
            this.m_VoltageViolationsGGC.TableDescriptor.AllowEdit = false;
            this.m_VoltageViolationsGGC.TableDescriptor.AllowNew = false;
            this.m_VoltageViolationsGGC.TableDescriptor.AllowRemove = false;
            this.m_VoltageViolationsGGC.TableDescriptor.ChildGroupOptions.ShowCaption = false;
            this.m_VoltageViolationsGGC.TableDescriptor.ChildGroupOptions.ShowCaptionPlusMinus = false;
            this.m_VoltageViolationsGGC.TableDescriptor.ChildGroupOptions.ShowSummaries = false;
            gridColumnDescriptor36.Appearance.AnyRecordFieldCell.CellType = "TextBox";
            gridColumnDescriptor36.Appearance.AnyRecordFieldCell.CellValueType = null;
            gridColumnDescriptor36.Appearance.AnyRecordFieldCell.Format = "";
            gridColumnDescriptor36.Appearance.AnyRecordFieldCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridColumnDescriptor36.Appearance.AnyRecordFieldCell.Text = "";
            gridColumnDescriptor36.Appearance.AnyRecordFieldCell.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridColumnDescriptor36.HeaderImage = null;
            gridColumnDescriptor36.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Left;
            gridColumnDescriptor36.HeaderText = "ID";
            gridColumnDescriptor36.MappingName = "DeviceID";
            gridColumnDescriptor36.Name = "DeviceID";
            gridColumnDescriptor36.SerializedImageArray = "";
            gridColumnDescriptor36.Width = 105;
            gridColumnDescriptor37.Appearance.AnyRecordFieldCell.CellType = "TextBox";
            gridColumnDescriptor37.Appearance.AnyRecordFieldCell.CellValueType = null;
            gridColumnDescriptor37.Appearance.AnyRecordFieldCell.Format = "";
            gridColumnDescriptor37.Appearance.AnyRecordFieldCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumnDescriptor37.Appearance.AnyRecordFieldCell.Text = "";
            gridColumnDescriptor37.Appearance.AnyRecordFieldCell.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridColumnDescriptor37.HeaderImage = null;
            gridColumnDescriptor37.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Left;
            gridColumnDescriptor37.HeaderText = "Type";
            gridColumnDescriptor37.MappingName = "DeviceType";
            gridColumnDescriptor37.Name = "DeviceType";
            gridColumnDescriptor37.SerializedImageArray = "";
            gridColumnDescriptor37.Width = 105;
            gridColumnDescriptor38.Appearance.AnyRecordFieldCell.CellType = "TextBox";
            gridColumnDescriptor38.Appearance.AnyRecordFieldCell.CellValueType = null;
            gridColumnDescriptor38.Appearance.AnyRecordFieldCell.Format = "";
            gridColumnDescriptor38.Appearance.AnyRecordFieldCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumnDescriptor38.Appearance.AnyRecordFieldCell.Text = "";
            gridColumnDescriptor38.Appearance.AnyRecordFieldCell.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridColumnDescriptor38.HeaderImage = null;
            gridColumnDescriptor38.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Left;
            gridColumnDescriptor38.HeaderText = "Condition";
            gridColumnDescriptor38.MappingName = "DeviceCondition";
            gridColumnDescriptor38.Name = "DeviceCondition";
            gridColumnDescriptor38.SerializedImageArray = "";
            gridColumnDescriptor38.Width = 105;
            gridColumnDescriptor39.Appearance.AnyRecordFieldCell.CellType = "TextBox";
            gridColumnDescriptor39.Appearance.AnyRecordFieldCell.CellValueType = null;
            gridColumnDescriptor39.Appearance.AnyRecordFieldCell.Format = "";
            gridColumnDescriptor39.Appearance.AnyRecordFieldCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumnDescriptor39.Appearance.AnyRecordFieldCell.Text = "";
            gridColumnDescriptor39.Appearance.AnyRecordFieldCell.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridColumnDescriptor39.HeaderImage = null;
            gridColumnDescriptor39.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Left;
            gridColumnDescriptor39.HeaderText = "Rating/Limit(kV)";
            gridColumnDescriptor39.MappingName = "DeviceRating";
            gridColumnDescriptor39.Name = "DeviceRating";
            gridColumnDescriptor39.SerializedImageArray = "";
            gridColumnDescriptor39.Width = 95;
            gridColumnDescriptor40.Appearance.AnyRecordFieldCell.CellType = "TextBox";
            gridColumnDescriptor40.Appearance.AnyRecordFieldCell.CellValueType = null;
            gridColumnDescriptor40.Appearance.AnyRecordFieldCell.Format = "";
            gridColumnDescriptor40.Appearance.AnyRecordFieldCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumnDescriptor40.Appearance.AnyRecordFieldCell.Text = "";
            gridColumnDescriptor40.Appearance.AnyRecordFieldCell.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridColumnDescriptor40.HeaderImage = null;
            gridColumnDescriptor40.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Left;
            gridColumnDescriptor40.HeaderText = "Post Contingency(%)";
            gridColumnDescriptor40.MappingName = "DeviceCTG";
            gridColumnDescriptor40.Name = "DeviceCTG";
            gridColumnDescriptor40.SerializedImageArray = "";
            gridColumnDescriptor40.Width = 115;
            gridColumnDescriptor41.Appearance.AnyRecordFieldCell.CellType = "TextBox";
            gridColumnDescriptor41.Appearance.AnyRecordFieldCell.CellValueType = null;
            gridColumnDescriptor41.Appearance.AnyRecordFieldCell.Format = "";
            gridColumnDescriptor41.Appearance.AnyRecordFieldCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumnDescriptor41.Appearance.AnyRecordFieldCell.Text = "";
            gridColumnDescriptor41.Appearance.AnyRecordFieldCell.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridColumnDescriptor41.HeaderImage = null;
            gridColumnDescriptor41.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Left;
            gridColumnDescriptor41.HeaderText = "% Violation";
            gridColumnDescriptor41.MappingName = "DeviceViolation";
            gridColumnDescriptor41.Name = "DeviceViolation";
            gridColumnDescriptor41.SerializedImageArray = "";
            gridColumnDescriptor41.Width = 85;
            gridColumnDescriptor42.Appearance.AnyRecordFieldCell.CellType = "TextBox";
            gridColumnDescriptor42.Appearance.AnyRecordFieldCell.CellValueType = null;
            gridColumnDescriptor42.Appearance.AnyRecordFieldCell.Format = "";
            gridColumnDescriptor42.Appearance.AnyRecordFieldCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumnDescriptor42.Appearance.AnyRecordFieldCell.Text = "";
            gridColumnDescriptor42.Appearance.AnyRecordFieldCell.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridColumnDescriptor42.HeaderImage = null;
            gridColumnDescriptor42.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Left;
            gridColumnDescriptor42.HeaderText = "Type";
            gridColumnDescriptor42.MappingName = "DeviceViolationType";
            gridColumnDescriptor42.Name = "DeviceViolationType";
            gridColumnDescriptor42.SerializedImageArray = "";
            gridColumnDescriptor42.Width = 105;
            this.m_VoltageViolationsGGC.TableDescriptor.Columns.AddRange(new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor[] {
            gridColumnDescriptor36,
            gridColumnDescriptor37,
            gridColumnDescriptor38,
            gridColumnDescriptor39,
            gridColumnDescriptor40,
            gridColumnDescriptor41,
            gridColumnDescriptor42});
            gridStackedHeaderDescriptor5.Appearance.StackedHeaderCell.WrapText = false;
            gridStackedHeaderDescriptor5.HeaderText = "Post Contingency Violations";
            gridStackedHeaderDescriptor5.Name = "PostViolations";
            this.m_VoltageViolationsGGC.TableDescriptor.StackedHeaderRows.Add(new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderRowDescriptor("Row 1", new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderDescriptor[] {
            gridStackedHeaderDescriptor5}));
            this.m_VoltageViolationsGGC.TableDescriptor.TableOptions.ListBoxSelectionMode = SelectionMode.One;
            this.m_VoltageViolationsGGC.TableDescriptor.TopLevelGroupOptions.ShowAddNewRecordBeforeDetails = false;
            this.m_VoltageViolationsGGC.TableDescriptor.TopLevelGroupOptions.ShowFilterBar = false;
            this.m_VoltageViolationsGGC.TableDescriptor.TopLevelGroupOptions.ShowSummaries = false;
            this.m_VoltageViolationsGGC.TableOptions.AllowDragColumns = false;
            this.m_VoltageViolationsGGC.TableOptions.AllowMultiColumnSort = false;
            this.m_VoltageViolationsGGC.TableOptions.AllowSelection = Syncfusion.Windows.Forms.Grid.GridSelectionFlags.Row | Syncfusion.Windows.Forms.Grid.GridSelectionFlags.AlphaBlend;
            this.m_VoltageViolationsGGC.TableOptions.ColumnHeaderRowHeight = 30;
            this.m_VoltageViolationsGGC.TableOptions.ShowRecordPlusMinus = false;
            this.m_VoltageViolationsGGC.TableOptions.ShowRowHeader = false;
            this.m_VoltageViolationsGGC.Text = "VoltageViolationsGGC";
            this.m_VoltageViolationsGGC.TopLevelGroupOptions.ShowCaption = false;
            this.m_VoltageViolationsGGC.TopLevelGroupOptions.ShowFilterBar = true;
            this.m_VoltageViolationsGGC.VersionInfo = "6.303.0.6";
            this.m_VoltageViolationsGGC.MouseEnter += new System.EventHandler(this.control_Enter);
            this.m_VoltageViolationsGGC.MouseLeave += new System.EventHandler(this.control_Leave);
            // 
            // m_BusVoltageAlertGB
            // 
            this.m_BusVoltageAlertGB.Controls.Add(this.m_VltMarginalUnderVoltageTB);
            this.m_BusVoltageAlertGB.Controls.Add(this.m_VltMarginalOverVoltageTB);
            this.m_BusVoltageAlertGB.Controls.Add(this.m_VltCriticalUnderVoltageTB);
            this.m_BusVoltageAlertGB.Controls.Add(this.m_VltCriticalOverVoltageTB);
            this.m_BusVoltageAlertGB.Controls.Add(this.label8);
            this.m_BusVoltageAlertGB.Controls.Add(this.label7);
            this.m_BusVoltageAlertGB.Controls.Add(this.label6);
            this.m_BusVoltageAlertGB.Controls.Add(this.label5);
            this.m_BusVoltageAlertGB.Location = new System.Drawing.Point(13, 504);
            this.m_BusVoltageAlertGB.Name = "m_BusVoltageAlertGB";
            this.m_BusVoltageAlertGB.Size = new System.Drawing.Size(239, 102);
            this.m_BusVoltageAlertGB.TabIndex = 17;
            this.m_BusVoltageAlertGB.TabStop = false;
            this.m_BusVoltageAlertGB.Text = "Bus Voltage Alert";
            this.m_BusVoltageAlertGB.Visible = false;
            // 
            // m_VltMarginalUnderVoltageTB
            // 
            this.m_VltMarginalUnderVoltageTB.Location = new System.Drawing.Point(157, 66);
            this.m_VltMarginalUnderVoltageTB.Name = "m_VltMarginalUnderVoltageTB";
            this.m_VltMarginalUnderVoltageTB.Size = new System.Drawing.Size(50, 23);
            this.m_VltMarginalUnderVoltageTB.TabIndex = 7;
            this.m_VltMarginalUnderVoltageTB.Text = "0";
            this.m_VltMarginalUnderVoltageTB.TextChanged += new System.EventHandler(this.VoltageTB_TextChanged);
            // 
            // m_VltMarginalOverVoltageTB
            // 
            this.m_VltMarginalOverVoltageTB.Location = new System.Drawing.Point(75, 66);
            this.m_VltMarginalOverVoltageTB.Name = "m_VltMarginalOverVoltageTB";
            this.m_VltMarginalOverVoltageTB.Size = new System.Drawing.Size(50, 23);
            this.m_VltMarginalOverVoltageTB.TabIndex = 6;
            this.m_VltMarginalOverVoltageTB.Text = "0";
            this.m_VltMarginalOverVoltageTB.TextChanged += new System.EventHandler(this.VoltageTB_TextChanged);
            // 
            // m_VltCriticalUnderVoltageTB
            // 
            this.m_VltCriticalUnderVoltageTB.Location = new System.Drawing.Point(157, 37);
            this.m_VltCriticalUnderVoltageTB.Name = "m_VltCriticalUnderVoltageTB";
            this.m_VltCriticalUnderVoltageTB.Size = new System.Drawing.Size(50, 23);
            this.m_VltCriticalUnderVoltageTB.TabIndex = 5;
            this.m_VltCriticalUnderVoltageTB.Text = "0";
            this.m_VltCriticalUnderVoltageTB.TextChanged += new System.EventHandler(this.VoltageTB_TextChanged);
            // 
            // m_VltCriticalOverVoltageTB
            // 
            this.m_VltCriticalOverVoltageTB.Location = new System.Drawing.Point(75, 37);
            this.m_VltCriticalOverVoltageTB.Name = "m_VltCriticalOverVoltageTB";
            this.m_VltCriticalOverVoltageTB.Size = new System.Drawing.Size(50, 23);
            this.m_VltCriticalOverVoltageTB.TabIndex = 4;
            this.m_VltCriticalOverVoltageTB.Text = "0";
            this.m_VltCriticalOverVoltageTB.TextChanged += new System.EventHandler(this.VoltageTB_TextChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(16, 69);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(54, 15);
            this.label8.TabIndex = 3;
            this.label8.Text = "Marginal";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(26, 40);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(44, 15);
            this.label7.TabIndex = 2;
            this.label7.Text = "Critical";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(142, 19);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(84, 15);
            this.label6.TabIndex = 1;
            this.label6.Text = "Under-Voltage";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(59, 19);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(77, 15);
            this.label5.TabIndex = 0;
            this.label5.Text = "Over-Voltage";
            // 
            // PerformingTab
            // 
            this.PerformingTab.Controls.Add(this.m_PerformingGB);
            this.PerformingTab.Location = new System.Drawing.Point(4, 4);
            this.PerformingTab.Name = "PerformingTab";
            this.PerformingTab.Padding = new Padding(3);
            this.PerformingTab.Size = new System.Drawing.Size(971, 501);
            this.PerformingTab.TabIndex = 3;
            this.PerformingTab.Text = "Performing";
            this.PerformingTab.UseVisualStyleBackColor = true;
            // 
            // m_PerformingGB
            // 
            this.m_PerformingGB.Controls.Add(this.m_PrfAlertBaseGB);
            this.m_PerformingGB.Controls.Add(this.m_PrfSummaryMelnetorGB);
            this.m_PerformingGB.Controls.Add(this.m_PerformingGGC);
            this.m_PerformingGB.Location = new System.Drawing.Point(0, 0);
            this.m_PerformingGB.Name = "m_PerformingGB";
            this.m_PerformingGB.Size = new System.Drawing.Size(1171, 590);
            this.m_PerformingGB.TabIndex = 13;
            // 
            // m_PrfAlertBaseGB
            // 
            this.m_PrfAlertBaseGB.Controls.Add(this.m_PrfAlertBaseCaseRB);
            this.m_PrfAlertBaseGB.Controls.Add(this.m_PrfAlertEquipRatingRB);
            this.m_PrfAlertBaseGB.Location = new System.Drawing.Point(16, 164);
            this.m_PrfAlertBaseGB.Name = "m_PrfAlertBaseGB";
            this.m_PrfAlertBaseGB.Size = new System.Drawing.Size(189, 83);
            this.m_PrfAlertBaseGB.TabIndex = 18;
            this.m_PrfAlertBaseGB.TabStop = false;
            this.m_PrfAlertBaseGB.Text = "Alert Based on";
            // 
            // m_PrfAlertBaseCaseRB
            // 
            this.m_PrfAlertBaseCaseRB.AccessibleDescription = "Alert is based on deviation from  base case";
            this.m_PrfAlertBaseCaseRB.AutoSize = true;
            this.m_PrfAlertBaseCaseRB.Location = new System.Drawing.Point(21, 47);
            this.m_PrfAlertBaseCaseRB.Name = "m_PrfAlertBaseCaseRB";
            this.m_PrfAlertBaseCaseRB.Size = new System.Drawing.Size(77, 19);
            this.m_PrfAlertBaseCaseRB.TabIndex = 1;
            this.m_PrfAlertBaseCaseRB.TabStop = true;
            this.m_PrfAlertBaseCaseRB.Text = "Base Case";
            this.m_PrfAlertBaseCaseRB.UseVisualStyleBackColor = true;
            this.m_PrfAlertBaseCaseRB.CheckedChanged += new System.EventHandler(this.PerformingAlertBaseCheckChanged);
            this.m_PrfAlertBaseCaseRB.MouseEnter += new System.EventHandler(this.control_Enter);
            this.m_PrfAlertBaseCaseRB.MouseLeave += new System.EventHandler(this.control_Leave);
            // 
            // m_PrfAlertEquipRatingRB
            // 
            this.m_PrfAlertEquipRatingRB.AccessibleDescription = "Alert is based on equipment rating";
            this.m_PrfAlertEquipRatingRB.AutoSize = true;
            this.m_PrfAlertEquipRatingRB.Checked = true;
            this.m_PrfAlertEquipRatingRB.Location = new System.Drawing.Point(21, 22);
            this.m_PrfAlertEquipRatingRB.Name = "m_PrfAlertEquipRatingRB";
            this.m_PrfAlertEquipRatingRB.Size = new System.Drawing.Size(120, 19);
            this.m_PrfAlertEquipRatingRB.TabIndex = 0;
            this.m_PrfAlertEquipRatingRB.TabStop = true;
            this.m_PrfAlertEquipRatingRB.Text = "Equipment Rating";
            this.m_PrfAlertEquipRatingRB.UseVisualStyleBackColor = true;
            this.m_PrfAlertEquipRatingRB.CheckedChanged += new System.EventHandler(this.PerformingAlertBaseCheckChanged);
            this.m_PrfAlertEquipRatingRB.MouseEnter += new System.EventHandler(this.control_Enter);
            this.m_PrfAlertEquipRatingRB.MouseLeave += new System.EventHandler(this.control_Leave);
            // 
            // m_PrfSummaryMelnetorGB
            // 
            this.m_PrfSummaryMelnetorGB.Controls.Add(this.m_PrfContingencyAssessmentRB);
            this.m_PrfSummaryMelnetorGB.Controls.Add(this.m_PrfPerformingIndexRB);
            this.m_PrfSummaryMelnetorGB.Controls.Add(this.m_PrfLoadingRB);
            this.m_PrfSummaryMelnetorGB.Controls.Add(this.m_PrfVoltageRB);
            this.m_PrfSummaryMelnetorGB.Controls.Add(this.m_PrfBaseCaseRB);
            this.m_PrfSummaryMelnetorGB.Location = new System.Drawing.Point(15, 1);
            this.m_PrfSummaryMelnetorGB.Name = "m_PrfSummaryMelnetorGB";
            this.m_PrfSummaryMelnetorGB.Size = new System.Drawing.Size(190, 152);
            this.m_PrfSummaryMelnetorGB.TabIndex = 13;
            this.m_PrfSummaryMelnetorGB.TabStop = false;
            this.m_PrfSummaryMelnetorGB.Text = "Summary Selection";
            this.m_PrfSummaryMelnetorGB.Visible = false;
            // 
            // m_PrfContingencyAssessmentRB
            // 
            this.m_PrfContingencyAssessmentRB.AccessibleDescription = "Display losses information";
            this.m_PrfContingencyAssessmentRB.AutoSize = true;
            this.m_PrfContingencyAssessmentRB.Location = new System.Drawing.Point(25, 120);
            this.m_PrfContingencyAssessmentRB.Name = "m_PrfContingencyAssessmentRB";
            this.m_PrfContingencyAssessmentRB.Size = new System.Drawing.Size(59, 19);
            this.m_PrfContingencyAssessmentRB.TabIndex = 4;
            this.m_PrfContingencyAssessmentRB.Text = "Losses";
            this.m_PrfContingencyAssessmentRB.UseVisualStyleBackColor = true;
            this.m_PrfContingencyAssessmentRB.MouseEnter += new System.EventHandler(this.control_Enter);
            this.m_PrfContingencyAssessmentRB.MouseLeave += new System.EventHandler(this.control_Leave);
            // 
            // m_PrfPerformingIndexRB
            // 
            this.m_PrfPerformingIndexRB.AccessibleDescription = "Display performing index  information";
            this.m_PrfPerformingIndexRB.AutoSize = true;
            this.m_PrfPerformingIndexRB.Location = new System.Drawing.Point(25, 95);
            this.m_PrfPerformingIndexRB.Name = "m_PrfPerformingIndexRB";
            this.m_PrfPerformingIndexRB.Size = new System.Drawing.Size(124, 19);
            this.m_PrfPerformingIndexRB.TabIndex = 3;
            this.m_PrfPerformingIndexRB.Text = "Performance Index";
            this.m_PrfPerformingIndexRB.UseVisualStyleBackColor = true;
            this.m_PrfPerformingIndexRB.MouseEnter += new System.EventHandler(this.control_Enter);
            this.m_PrfPerformingIndexRB.MouseLeave += new System.EventHandler(this.control_Leave);
            // 
            // m_PrfLoadingRB
            // 
            this.m_PrfLoadingRB.AccessibleDescription = "Display overloading information";
            this.m_PrfLoadingRB.AutoSize = true;
            this.m_PrfLoadingRB.Location = new System.Drawing.Point(25, 45);
            this.m_PrfLoadingRB.Name = "m_PrfLoadingRB";
            this.m_PrfLoadingRB.Size = new System.Drawing.Size(68, 19);
            this.m_PrfLoadingRB.TabIndex = 2;
            this.m_PrfLoadingRB.Text = "Loading";
            this.m_PrfLoadingRB.UseVisualStyleBackColor = true;
            this.m_PrfLoadingRB.MouseEnter += new System.EventHandler(this.control_Enter);
            this.m_PrfLoadingRB.MouseLeave += new System.EventHandler(this.control_Leave);
            // 
            // m_PrfVoltageRB
            // 
            this.m_PrfVoltageRB.AccessibleDescription = "Display over/under voltage information";
            this.m_PrfVoltageRB.AutoSize = true;
            this.m_PrfVoltageRB.Location = new System.Drawing.Point(25, 70);
            this.m_PrfVoltageRB.Name = "m_PrfVoltageRB";
            this.m_PrfVoltageRB.Size = new System.Drawing.Size(65, 19);
            this.m_PrfVoltageRB.TabIndex = 1;
            this.m_PrfVoltageRB.Text = "Voltage";
            this.m_PrfVoltageRB.UseVisualStyleBackColor = true;
            this.m_PrfVoltageRB.MouseEnter += new System.EventHandler(this.control_Enter);
            this.m_PrfVoltageRB.MouseLeave += new System.EventHandler(this.control_Leave);
            // 
            // m_PrfBaseCaseRB
            // 
            this.m_PrfBaseCaseRB.AccessibleDescription = "Display base case general information";
            this.m_PrfBaseCaseRB.AutoSize = true;
            this.m_PrfBaseCaseRB.Checked = true;
            this.m_PrfBaseCaseRB.Location = new System.Drawing.Point(25, 22);
            this.m_PrfBaseCaseRB.Name = "m_PrfBaseCaseRB";
            this.m_PrfBaseCaseRB.Size = new System.Drawing.Size(77, 19);
            this.m_PrfBaseCaseRB.TabIndex = 0;
            this.m_PrfBaseCaseRB.TabStop = true;
            this.m_PrfBaseCaseRB.Text = "Base Case";
            this.m_PrfBaseCaseRB.UseVisualStyleBackColor = true;
            this.m_PrfBaseCaseRB.MouseEnter += new System.EventHandler(this.control_Enter);
            this.m_PrfBaseCaseRB.MouseLeave += new System.EventHandler(this.control_Leave);
            // 
            // m_PerformingGGC
            // 
            this.m_PerformingGGC.BackColor = System.Drawing.SystemColors.Window;
            this.m_PerformingGGC.FreezeCaption = false;
            this.m_PerformingGGC.Location = new System.Drawing.Point(211, 9);
            this.m_PerformingGGC.Name = "m_PerformingGGC";
            this.m_PerformingGGC.Size = new System.Drawing.Size(745, 473);
            this.m_PerformingGGC.TabIndex = 11;
            this.m_PerformingGGC.TableDescriptor.AllowEdit = false;
            this.m_PerformingGGC.TableDescriptor.AllowNew = false;
            this.m_PerformingGGC.TableDescriptor.AllowRemove = false;
            this.m_PerformingGGC.TableDescriptor.ChildGroupOptions.ShowCaption = false;
            this.m_PerformingGGC.TableDescriptor.ChildGroupOptions.ShowCaptionPlusMinus = false;
            this.m_PerformingGGC.TableDescriptor.ChildGroupOptions.ShowSummaries = false;
            gridColumnDescriptor43.AllowFilter = true;
            gridColumnDescriptor43.Appearance.AnyRecordFieldCell.CellTipText = "N-1 outage order number";
            gridColumnDescriptor43.Appearance.AnyRecordFieldCell.CellType = "TextBox";
            gridColumnDescriptor43.Appearance.AnyRecordFieldCell.CellValueType = null;
            gridColumnDescriptor43.Appearance.AnyRecordFieldCell.Format = "";
            gridColumnDescriptor43.Appearance.AnyRecordFieldCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumnDescriptor43.Appearance.AnyRecordFieldCell.Text = "";
            gridColumnDescriptor43.Appearance.AnyRecordFieldCell.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridColumnDescriptor43.HeaderImage = null;
            gridColumnDescriptor43.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Left;
            gridColumnDescriptor43.HeaderText = "#";
            gridColumnDescriptor43.MappingName = "Outage1";
            gridColumnDescriptor43.Name = "Outage1";
            gridColumnDescriptor43.SerializedImageArray = "";
            gridColumnDescriptor43.Width = 30;
            gridColumnDescriptor44.AllowFilter = true;
            gridColumnDescriptor44.Appearance.AnyRecordFieldCell.CellTipText = "N-1 outage device ID";
            gridColumnDescriptor44.Appearance.AnyRecordFieldCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridColumnDescriptor44.Appearance.AnyRecordFieldCell.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridColumnDescriptor44.HeaderImage = null;
            gridColumnDescriptor44.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Left;
            gridColumnDescriptor44.HeaderText = "ID";
            gridColumnDescriptor44.MappingName = "DeviceID1";
            gridColumnDescriptor44.Name = "DeviceID1";
            gridColumnDescriptor44.SerializedImageArray = "";
            gridColumnDescriptor44.Width = 95;
            gridColumnDescriptor45.AllowFilter = true;
            gridColumnDescriptor45.Appearance.AnyRecordFieldCell.CellTipText = "N-1 outage device type";
            gridColumnDescriptor45.Appearance.AnyRecordFieldCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumnDescriptor45.Appearance.AnyRecordFieldCell.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridColumnDescriptor45.Appearance.ColumnHeaderCell.CellType = "ColumnHeaderCell";
            gridColumnDescriptor45.HeaderImage = null;
            gridColumnDescriptor45.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Left;
            gridColumnDescriptor45.HeaderText = "Type";
            gridColumnDescriptor45.MappingName = "DeviceType1";
            gridColumnDescriptor45.Name = "DeviceType1";
            gridColumnDescriptor45.SerializedImageArray = "";
            gridColumnDescriptor45.Width = 95;
            gridColumnDescriptor46.AllowFilter = true;
            gridColumnDescriptor46.Appearance.AnyRecordFieldCell.CellTipText = "N-2 outage order number";
            gridColumnDescriptor46.Appearance.AnyRecordFieldCell.Format = "";
            gridColumnDescriptor46.Appearance.AnyRecordFieldCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumnDescriptor46.Appearance.AnyRecordFieldCell.MergeCell = Syncfusion.Windows.Forms.Grid.GridMergeCellDirection.RowsInColumn;
            gridColumnDescriptor46.Appearance.AnyRecordFieldCell.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridColumnDescriptor46.HeaderImage = null;
            gridColumnDescriptor46.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Left;
            gridColumnDescriptor46.HeaderText = "#";
            gridColumnDescriptor46.MappingName = "Outage2";
            gridColumnDescriptor46.Name = "Outage2";
            gridColumnDescriptor46.SerializedImageArray = "";
            gridColumnDescriptor46.Width = 30;
            gridColumnDescriptor47.AllowFilter = true;
            gridColumnDescriptor47.Appearance.AnyRecordFieldCell.CellTipText = "N-2 outage device ID";
            gridColumnDescriptor47.Appearance.AnyRecordFieldCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumnDescriptor47.Appearance.AnyRecordFieldCell.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridColumnDescriptor47.HeaderImage = null;
            gridColumnDescriptor47.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Left;
            gridColumnDescriptor47.HeaderText = "ID";
            gridColumnDescriptor47.MappingName = "DeviceID2";
            gridColumnDescriptor47.Name = "DeviceID2";
            gridColumnDescriptor47.SerializedImageArray = "";
            gridColumnDescriptor47.Width = 95;
            gridColumnDescriptor48.AllowFilter = true;
            gridColumnDescriptor48.Appearance.AnyRecordFieldCell.CellTipText = "N-2 outage device type";
            gridColumnDescriptor48.Appearance.AnyRecordFieldCell.CellValueType = null;
            gridColumnDescriptor48.Appearance.AnyRecordFieldCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumnDescriptor48.Appearance.AnyRecordFieldCell.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridColumnDescriptor48.HeaderImage = null;
            gridColumnDescriptor48.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Left;
            gridColumnDescriptor48.HeaderText = "Type";
            gridColumnDescriptor48.MappingName = "DeviceType2";
            gridColumnDescriptor48.Name = "DeviceType2";
            gridColumnDescriptor48.SerializedImageArray = "";
            gridColumnDescriptor48.Width = 95;
            gridColumnDescriptor49.AllowFilter = true;
            gridColumnDescriptor49.Appearance.AnyRecordFieldCell.CellTipText = "";
            gridColumnDescriptor49.Appearance.AnyRecordFieldCell.CellValueType = typeof(float);
            gridColumnDescriptor49.Appearance.AnyRecordFieldCell.Format = "F";
            gridColumnDescriptor49.Appearance.AnyRecordFieldCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumnDescriptor49.Appearance.AnyRecordFieldCell.MaxLength = 6;
            gridColumnDescriptor49.Appearance.AnyRecordFieldCell.Text = "0";
            gridColumnDescriptor49.Appearance.AnyRecordFieldCell.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridColumnDescriptor49.HeaderImage = null;
            gridColumnDescriptor49.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Left;
            gridColumnDescriptor49.HeaderText = "V/Vsp";
            gridColumnDescriptor49.MappingName = "VVsp";
            gridColumnDescriptor49.Name = "VVsp";
            gridColumnDescriptor49.SerializedImageArray = "";
            gridColumnDescriptor49.Width = 59;
            gridColumnDescriptor50.AllowFilter = true;
            gridColumnDescriptor50.Appearance.AnyRecordFieldCell.CellTipText = "";
            gridColumnDescriptor50.Appearance.AnyRecordFieldCell.CellValueType = typeof(float);
            gridColumnDescriptor50.Appearance.AnyRecordFieldCell.Format = "F";
            gridColumnDescriptor50.Appearance.AnyRecordFieldCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumnDescriptor50.Appearance.AnyRecordFieldCell.MaxLength = 6;
            gridColumnDescriptor50.Appearance.AnyRecordFieldCell.Text = "0";
            gridColumnDescriptor50.Appearance.AnyRecordFieldCell.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridColumnDescriptor50.HeaderImage = null;
            gridColumnDescriptor50.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Left;
            gridColumnDescriptor50.HeaderText = "∆P";
            gridColumnDescriptor50.MappingName = "DeltaP";
            gridColumnDescriptor50.Name = "DeltaP";
            gridColumnDescriptor50.SerializedImageArray = "";
            gridColumnDescriptor50.Width = 59;
            gridColumnDescriptor51.AllowFilter = true;
            gridColumnDescriptor51.Appearance.AnyRecordFieldCell.CellTipText = "";
            gridColumnDescriptor51.Appearance.AnyRecordFieldCell.CellValueType = typeof(float);
            gridColumnDescriptor51.Appearance.AnyRecordFieldCell.Format = "F";
            gridColumnDescriptor51.Appearance.AnyRecordFieldCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumnDescriptor51.Appearance.AnyRecordFieldCell.MaxLength = 6;
            gridColumnDescriptor51.Appearance.AnyRecordFieldCell.MergeCell = Syncfusion.Windows.Forms.Grid.GridMergeCellDirection.None;
            gridColumnDescriptor51.Appearance.AnyRecordFieldCell.Text = "0";
            gridColumnDescriptor51.Appearance.AnyRecordFieldCell.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridColumnDescriptor51.Appearance.AnyRecordFieldCell.VerticalScrollbar = false;
            gridColumnDescriptor51.HeaderImage = null;
            gridColumnDescriptor51.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Left;
            gridColumnDescriptor51.HeaderText = "∆Q";
            gridColumnDescriptor51.MappingName = "DeltaQ";
            gridColumnDescriptor51.Name = "DeltaQ";
            gridColumnDescriptor51.SerializedImageArray = "";
            gridColumnDescriptor51.Width = 59;
            gridColumnDescriptor52.AllowFilter = true;
            gridColumnDescriptor52.Appearance.AnyRecordFieldCell.CellTipText = "";
            gridColumnDescriptor52.Appearance.AnyRecordFieldCell.CellValueType = typeof(float);
            gridColumnDescriptor52.Appearance.AnyRecordFieldCell.Format = "F";
            gridColumnDescriptor52.Appearance.AnyRecordFieldCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumnDescriptor52.Appearance.AnyRecordFieldCell.MaxLength = 6;
            gridColumnDescriptor52.Appearance.AnyRecordFieldCell.Text = "0";
            gridColumnDescriptor52.Appearance.AnyRecordFieldCell.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridColumnDescriptor52.HeaderImage = null;
            gridColumnDescriptor52.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Left;
            gridColumnDescriptor52.HeaderText = "S/Ssp";
            gridColumnDescriptor52.MappingName = "SSsp";
            gridColumnDescriptor52.Name = "SSsp";
            gridColumnDescriptor52.SerializedImageArray = "";
            gridColumnDescriptor52.Width = 59;
            gridColumnDescriptor53.AllowFilter = true;
            gridColumnDescriptor53.Appearance.AnyRecordFieldCell.CellTipText = "";
            gridColumnDescriptor53.Appearance.AnyRecordFieldCell.CellValueType = typeof(float);
            gridColumnDescriptor53.Appearance.AnyRecordFieldCell.Format = "F";
            gridColumnDescriptor53.Appearance.AnyRecordFieldCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumnDescriptor53.Appearance.AnyRecordFieldCell.MaxLength = 6;
            gridColumnDescriptor53.Appearance.AnyRecordFieldCell.Text = "0";
            gridColumnDescriptor53.Appearance.AnyRecordFieldCell.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridColumnDescriptor53.HeaderImage = null;
            gridColumnDescriptor53.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Left;
            gridColumnDescriptor53.HeaderText = "Combined";
            gridColumnDescriptor53.MappingName = "Combined";
            gridColumnDescriptor53.Name = "Combined";
            gridColumnDescriptor53.SerializedImageArray = "";
            gridColumnDescriptor53.Width = 65;
            this.m_PerformingGGC.TableDescriptor.Columns.AddRange(new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor[] {
            gridColumnDescriptor43,
            gridColumnDescriptor44,
            gridColumnDescriptor45,
            gridColumnDescriptor46,
            gridColumnDescriptor47,
            gridColumnDescriptor48,
            gridColumnDescriptor49,
            gridColumnDescriptor50,
            gridColumnDescriptor51,
            gridColumnDescriptor52,
            gridColumnDescriptor53});
            gridStackedHeaderDescriptor6.Appearance.StackedHeaderCell.WrapText = false;
            gridStackedHeaderDescriptor6.HeaderText = "Performance Index";
            gridStackedHeaderDescriptor6.Name = "PerformingIndex_SH";
            gridStackedHeaderDescriptor6.VisibleColumns.AddRange(new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor[] {
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("VVsp"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("DeltaP"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("DeltaQ"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("SSsp"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("Combined")});
            this.m_PerformingGGC.TableDescriptor.StackedHeaderRows.Add(new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderRowDescriptor("Row 1", new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderDescriptor[] {
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderDescriptor("N1_SH", "N - 1", new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor[] {
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("Outage1"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("DeviceID1"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("DeviceType1")}),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderDescriptor("N2_SH", "N - 2", new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor[] {
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("Outage2"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("DeviceID2"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("DeviceType2")}),
            gridStackedHeaderDescriptor6}));
            this.m_PerformingGGC.TableDescriptor.TableOptions.ListBoxSelectionMode = SelectionMode.One;
            this.m_PerformingGGC.TableDescriptor.TopLevelGroupOptions.ShowAddNewRecordBeforeDetails = false;
            this.m_PerformingGGC.TableDescriptor.TopLevelGroupOptions.ShowFilterBar = false;
            this.m_PerformingGGC.TableDescriptor.TopLevelGroupOptions.ShowSummaries = false;
            this.m_PerformingGGC.TableOptions.AllowDragColumns = false;
            this.m_PerformingGGC.TableOptions.AllowMultiColumnSort = false;
            this.m_PerformingGGC.TableOptions.AllowSelection = Syncfusion.Windows.Forms.Grid.GridSelectionFlags.Row | Syncfusion.Windows.Forms.Grid.GridSelectionFlags.AlphaBlend;
            this.m_PerformingGGC.TableOptions.ColumnHeaderRowHeight = 30;
            this.m_PerformingGGC.TableOptions.ShowRecordPlusMinus = false;
            this.m_PerformingGGC.TableOptions.ShowRowHeader = false;
            this.m_PerformingGGC.Text = "gridGroupingControl1";
            this.m_PerformingGGC.TopLevelGroupOptions.ShowCaption = false;
            this.m_PerformingGGC.TopLevelGroupOptions.ShowFilterBar = true;
            this.m_PerformingGGC.VersionInfo = "6.303.0.6";
            this.m_PerformingGGC.MouseEnter += new System.EventHandler(this.control_Enter);
            this.m_PerformingGGC.MouseLeave += new System.EventHandler(this.control_Leave);
            // 
            // ContingencyTab
            // 
            this.ContingencyTab.Controls.Add(this.m_ContingencyGB);
            this.ContingencyTab.Location = new System.Drawing.Point(4, 4);
            this.ContingencyTab.Name = "ContingencyTab";
            this.ContingencyTab.Padding = new Padding(3);
            this.ContingencyTab.Size = new System.Drawing.Size(971, 501);
            this.ContingencyTab.TabIndex = 4;
            this.ContingencyTab.Text = "Contingency";
            this.ContingencyTab.UseVisualStyleBackColor = true;
            // 
            // m_ContingencyGB
            // 
            this.m_ContingencyGB.Controls.Add(this.m_ContSummaryMelnetorGB);
            this.m_ContingencyGB.Controls.Add(this.m_ContingencyGGC);
            this.m_ContingencyGB.Location = new System.Drawing.Point(0, 0);
            this.m_ContingencyGB.Name = "m_ContingencyGB";
            this.m_ContingencyGB.Size = new System.Drawing.Size(968, 498);
            this.m_ContingencyGB.TabIndex = 15;
            this.m_ContingencyGB.Visible = false;
            // 
            // m_ContSummaryMelnetorGB
            // 
            this.m_ContSummaryMelnetorGB.Controls.Add(this.m_ContContingencyAssessmentRB);
            this.m_ContSummaryMelnetorGB.Controls.Add(this.m_ContPerformingIndexRB);
            this.m_ContSummaryMelnetorGB.Controls.Add(this.m_ContLoadingRB);
            this.m_ContSummaryMelnetorGB.Controls.Add(this.m_ContVoltageRB);
            this.m_ContSummaryMelnetorGB.Controls.Add(this.m_ContBaseCaseRB);
            this.m_ContSummaryMelnetorGB.Location = new System.Drawing.Point(15, 1);
            this.m_ContSummaryMelnetorGB.Name = "m_ContSummaryMelnetorGB";
            this.m_ContSummaryMelnetorGB.Size = new System.Drawing.Size(190, 152);
            this.m_ContSummaryMelnetorGB.TabIndex = 13;
            this.m_ContSummaryMelnetorGB.TabStop = false;
            this.m_ContSummaryMelnetorGB.Text = "Summary Selection";
            this.m_ContSummaryMelnetorGB.Visible = false;
            // 
            // m_ContContingencyAssessmentRB
            // 
            this.m_ContContingencyAssessmentRB.AccessibleDescription = "Display losses information";
            this.m_ContContingencyAssessmentRB.AutoSize = true;
            this.m_ContContingencyAssessmentRB.Location = new System.Drawing.Point(25, 120);
            this.m_ContContingencyAssessmentRB.Name = "m_ContContingencyAssessmentRB";
            this.m_ContContingencyAssessmentRB.Size = new System.Drawing.Size(59, 19);
            this.m_ContContingencyAssessmentRB.TabIndex = 4;
            this.m_ContContingencyAssessmentRB.Text = "Losses";
            this.m_ContContingencyAssessmentRB.UseVisualStyleBackColor = true;
            this.m_ContContingencyAssessmentRB.MouseEnter += new System.EventHandler(this.control_Enter);
            this.m_ContContingencyAssessmentRB.MouseLeave += new System.EventHandler(this.control_Leave);
            // 
            // m_ContPerformingIndexRB
            // 
            this.m_ContPerformingIndexRB.AccessibleDescription = "Display performing index  information";
            this.m_ContPerformingIndexRB.AutoSize = true;
            this.m_ContPerformingIndexRB.Location = new System.Drawing.Point(25, 95);
            this.m_ContPerformingIndexRB.Name = "m_ContPerformingIndexRB";
            this.m_ContPerformingIndexRB.Size = new System.Drawing.Size(124, 19);
            this.m_ContPerformingIndexRB.TabIndex = 3;
            this.m_ContPerformingIndexRB.Text = "Performance Index";
            this.m_ContPerformingIndexRB.UseVisualStyleBackColor = true;
            this.m_ContPerformingIndexRB.MouseEnter += new System.EventHandler(this.control_Enter);
            this.m_ContPerformingIndexRB.MouseLeave += new System.EventHandler(this.control_Leave);
            // 
            // m_ContLoadingRB
            // 
            this.m_ContLoadingRB.AccessibleDescription = "Display overloading information";
            this.m_ContLoadingRB.AutoSize = true;
            this.m_ContLoadingRB.Location = new System.Drawing.Point(25, 45);
            this.m_ContLoadingRB.Name = "m_ContLoadingRB";
            this.m_ContLoadingRB.Size = new System.Drawing.Size(68, 19);
            this.m_ContLoadingRB.TabIndex = 2;
            this.m_ContLoadingRB.Text = "Loading";
            this.m_ContLoadingRB.UseVisualStyleBackColor = true;
            this.m_ContLoadingRB.MouseEnter += new System.EventHandler(this.control_Enter);
            this.m_ContLoadingRB.MouseLeave += new System.EventHandler(this.control_Leave);
            // 
            // m_ContVoltageRB
            // 
            this.m_ContVoltageRB.AccessibleDescription = "Display over/under voltage information";
            this.m_ContVoltageRB.AutoSize = true;
            this.m_ContVoltageRB.Location = new System.Drawing.Point(25, 70);
            this.m_ContVoltageRB.Name = "m_ContVoltageRB";
            this.m_ContVoltageRB.Size = new System.Drawing.Size(65, 19);
            this.m_ContVoltageRB.TabIndex = 1;
            this.m_ContVoltageRB.Text = "Voltage";
            this.m_ContVoltageRB.UseVisualStyleBackColor = true;
            this.m_ContVoltageRB.MouseEnter += new System.EventHandler(this.control_Enter);
            this.m_ContVoltageRB.MouseLeave += new System.EventHandler(this.control_Leave);
            // 
            // m_ContBaseCaseRB
            // 
            this.m_ContBaseCaseRB.AccessibleDescription = "Display base case general information";
            this.m_ContBaseCaseRB.AutoSize = true;
            this.m_ContBaseCaseRB.Checked = true;
            this.m_ContBaseCaseRB.Location = new System.Drawing.Point(25, 22);
            this.m_ContBaseCaseRB.Name = "m_ContBaseCaseRB";
            this.m_ContBaseCaseRB.Size = new System.Drawing.Size(77, 19);
            this.m_ContBaseCaseRB.TabIndex = 0;
            this.m_ContBaseCaseRB.TabStop = true;
            this.m_ContBaseCaseRB.Text = "Base Case";
            this.m_ContBaseCaseRB.UseVisualStyleBackColor = true;
            this.m_ContBaseCaseRB.MouseEnter += new System.EventHandler(this.control_Enter);
            this.m_ContBaseCaseRB.MouseLeave += new System.EventHandler(this.control_Leave);
            // 
            // m_ContingencyGGC
            // 
            this.m_ContingencyGGC.BackColor = System.Drawing.SystemColors.Window;
            this.m_ContingencyGGC.FreezeCaption = false;
            this.m_ContingencyGGC.Location = new System.Drawing.Point(211, 9);
            this.m_ContingencyGGC.Name = "m_ContingencyGGC";
            this.m_ContingencyGGC.Size = new System.Drawing.Size(745, 473);
            this.m_ContingencyGGC.TabIndex = 11;
            this.m_ContingencyGGC.TableDescriptor.AllowEdit = false;
            this.m_ContingencyGGC.TableDescriptor.AllowNew = false;
            this.m_ContingencyGGC.TableDescriptor.AllowRemove = false;
            this.m_ContingencyGGC.TableDescriptor.ChildGroupOptions.ShowCaption = false;
            this.m_ContingencyGGC.TableDescriptor.ChildGroupOptions.ShowCaptionPlusMinus = false;
            this.m_ContingencyGGC.TableDescriptor.ChildGroupOptions.ShowSummaries = false;
            gridColumnDescriptor54.AllowFilter = true;
            gridColumnDescriptor54.Appearance.AnyRecordFieldCell.CellTipText = "N-1 outage order number";
            gridColumnDescriptor54.Appearance.AnyRecordFieldCell.CellType = "TextBox";
            gridColumnDescriptor54.Appearance.AnyRecordFieldCell.CellValueType = null;
            gridColumnDescriptor54.Appearance.AnyRecordFieldCell.Format = "";
            gridColumnDescriptor54.Appearance.AnyRecordFieldCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumnDescriptor54.Appearance.AnyRecordFieldCell.Text = "";
            gridColumnDescriptor54.Appearance.AnyRecordFieldCell.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridColumnDescriptor54.HeaderImage = null;
            gridColumnDescriptor54.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Left;
            gridColumnDescriptor54.HeaderText = "#";
            gridColumnDescriptor54.MappingName = "Outage1";
            gridColumnDescriptor54.Name = "Outage1";
            gridColumnDescriptor54.SerializedImageArray = "";
            gridColumnDescriptor54.Width = 30;
            gridColumnDescriptor55.AllowFilter = true;
            gridColumnDescriptor55.Appearance.AnyRecordFieldCell.CellTipText = "N-1 outage device ID";
            gridColumnDescriptor55.Appearance.AnyRecordFieldCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridColumnDescriptor55.Appearance.AnyRecordFieldCell.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridColumnDescriptor55.HeaderImage = null;
            gridColumnDescriptor55.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Left;
            gridColumnDescriptor55.HeaderText = "ID";
            gridColumnDescriptor55.MappingName = "DeviceID1";
            gridColumnDescriptor55.Name = "DeviceID1";
            gridColumnDescriptor55.SerializedImageArray = "";
            gridColumnDescriptor55.Width = 95;
            gridColumnDescriptor56.AllowFilter = true;
            gridColumnDescriptor56.Appearance.AnyRecordFieldCell.CellTipText = "N-1 outage device type";
            gridColumnDescriptor56.Appearance.AnyRecordFieldCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumnDescriptor56.Appearance.AnyRecordFieldCell.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridColumnDescriptor56.Appearance.ColumnHeaderCell.CellType = "ColumnHeaderCell";
            gridColumnDescriptor56.HeaderImage = null;
            gridColumnDescriptor56.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Left;
            gridColumnDescriptor56.HeaderText = "Type";
            gridColumnDescriptor56.MappingName = "DeviceType1";
            gridColumnDescriptor56.Name = "DeviceType1";
            gridColumnDescriptor56.SerializedImageArray = "";
            gridColumnDescriptor56.Width = 95;
            gridColumnDescriptor57.AllowFilter = true;
            gridColumnDescriptor57.Appearance.AnyRecordFieldCell.CellTipText = "N-2 outage order number";
            gridColumnDescriptor57.Appearance.AnyRecordFieldCell.Format = "";
            gridColumnDescriptor57.Appearance.AnyRecordFieldCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumnDescriptor57.Appearance.AnyRecordFieldCell.MergeCell = Syncfusion.Windows.Forms.Grid.GridMergeCellDirection.RowsInColumn;
            gridColumnDescriptor57.Appearance.AnyRecordFieldCell.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridColumnDescriptor57.HeaderImage = null;
            gridColumnDescriptor57.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Left;
            gridColumnDescriptor57.HeaderText = "#";
            gridColumnDescriptor57.MappingName = "Outage2";
            gridColumnDescriptor57.Name = "Outage2";
            gridColumnDescriptor57.SerializedImageArray = "";
            gridColumnDescriptor57.Width = 30;
            gridColumnDescriptor58.AllowFilter = true;
            gridColumnDescriptor58.Appearance.AnyRecordFieldCell.CellTipText = "N-2 outage device ID";
            gridColumnDescriptor58.Appearance.AnyRecordFieldCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumnDescriptor58.Appearance.AnyRecordFieldCell.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridColumnDescriptor58.HeaderImage = null;
            gridColumnDescriptor58.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Left;
            gridColumnDescriptor58.HeaderText = "ID";
            gridColumnDescriptor58.MappingName = "DeviceID2";
            gridColumnDescriptor58.Name = "DeviceID2";
            gridColumnDescriptor58.SerializedImageArray = "";
            gridColumnDescriptor58.Width = 95;
            gridColumnDescriptor59.AllowFilter = true;
            gridColumnDescriptor59.Appearance.AnyRecordFieldCell.CellTipText = "N-2 outage device type";
            gridColumnDescriptor59.Appearance.AnyRecordFieldCell.CellValueType = null;
            gridColumnDescriptor59.Appearance.AnyRecordFieldCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumnDescriptor59.Appearance.AnyRecordFieldCell.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridColumnDescriptor59.HeaderImage = null;
            gridColumnDescriptor59.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Left;
            gridColumnDescriptor59.HeaderText = "Type";
            gridColumnDescriptor59.MappingName = "DeviceType2";
            gridColumnDescriptor59.Name = "DeviceType2";
            gridColumnDescriptor59.SerializedImageArray = "";
            gridColumnDescriptor59.Width = 95;
            gridColumnDescriptor60.AllowFilter = true;
            gridColumnDescriptor60.Appearance.AnyRecordFieldCell.CellTipText = "";
            gridColumnDescriptor60.Appearance.AnyRecordFieldCell.CellValueType = typeof(float);
            gridColumnDescriptor60.Appearance.AnyRecordFieldCell.Format = "F";
            gridColumnDescriptor60.Appearance.AnyRecordFieldCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumnDescriptor60.Appearance.AnyRecordFieldCell.MaxLength = 6;
            gridColumnDescriptor60.Appearance.AnyRecordFieldCell.Text = "0";
            gridColumnDescriptor60.Appearance.AnyRecordFieldCell.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridColumnDescriptor60.HeaderImage = null;
            gridColumnDescriptor60.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Left;
            gridColumnDescriptor60.HeaderText = "Generation (MW)";
            gridColumnDescriptor60.MappingName = "GLoss";
            gridColumnDescriptor60.Name = "GLoss";
            gridColumnDescriptor60.SerializedImageArray = "";
            gridColumnDescriptor60.Width = 75;
            gridColumnDescriptor61.AllowFilter = true;
            gridColumnDescriptor61.Appearance.AnyRecordFieldCell.CellTipText = "";
            gridColumnDescriptor61.Appearance.AnyRecordFieldCell.CellValueType = typeof(float);
            gridColumnDescriptor61.Appearance.AnyRecordFieldCell.Format = "F";
            gridColumnDescriptor61.Appearance.AnyRecordFieldCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumnDescriptor61.Appearance.AnyRecordFieldCell.MaxLength = 6;
            gridColumnDescriptor61.Appearance.AnyRecordFieldCell.Text = "0";
            gridColumnDescriptor61.Appearance.AnyRecordFieldCell.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridColumnDescriptor61.HeaderImage = null;
            gridColumnDescriptor61.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Left;
            gridColumnDescriptor61.HeaderText = "Load (MW)";
            gridColumnDescriptor61.MappingName = "PLoss";
            gridColumnDescriptor61.Name = "PLoss";
            gridColumnDescriptor61.SerializedImageArray = "";
            gridColumnDescriptor61.Width = 75;
            gridColumnDescriptor62.AllowFilter = true;
            gridColumnDescriptor62.Appearance.AnyRecordFieldCell.CellTipText = "";
            gridColumnDescriptor62.Appearance.AnyRecordFieldCell.CellValueType = typeof(int);
            gridColumnDescriptor62.Appearance.AnyRecordFieldCell.Format = "D";
            gridColumnDescriptor62.Appearance.AnyRecordFieldCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumnDescriptor62.Appearance.AnyRecordFieldCell.MaxLength = 6;
            gridColumnDescriptor62.Appearance.AnyRecordFieldCell.MergeCell = Syncfusion.Windows.Forms.Grid.GridMergeCellDirection.None;
            gridColumnDescriptor62.Appearance.AnyRecordFieldCell.Text = "0";
            gridColumnDescriptor62.Appearance.AnyRecordFieldCell.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridColumnDescriptor62.Appearance.AnyRecordFieldCell.VerticalScrollbar = false;
            gridColumnDescriptor62.HeaderImage = null;
            gridColumnDescriptor62.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Left;
            gridColumnDescriptor62.HeaderText = "No. of Customers";
            gridColumnDescriptor62.MappingName = "CLoss";
            gridColumnDescriptor62.Name = "CLoss";
            gridColumnDescriptor62.SerializedImageArray = "";
            gridColumnDescriptor62.Width = 75;
            gridColumnDescriptor63.AllowFilter = true;
            gridColumnDescriptor63.Appearance.AnyRecordFieldCell.CellTipText = "";
            gridColumnDescriptor63.Appearance.AnyRecordFieldCell.CellValueType = typeof(float);
            gridColumnDescriptor63.Appearance.AnyRecordFieldCell.Format = "F";
            gridColumnDescriptor63.Appearance.AnyRecordFieldCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumnDescriptor63.Appearance.AnyRecordFieldCell.MaxLength = 6;
            gridColumnDescriptor63.Appearance.AnyRecordFieldCell.Text = "0";
            gridColumnDescriptor63.Appearance.AnyRecordFieldCell.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridColumnDescriptor63.HeaderImage = null;
            gridColumnDescriptor63.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Left;
            gridColumnDescriptor63.HeaderText = "Total Cost";
            gridColumnDescriptor63.MappingName = "PCost";
            gridColumnDescriptor63.Name = "PCost";
            gridColumnDescriptor63.SerializedImageArray = "";
            gridColumnDescriptor63.Width = 75;
            this.m_ContingencyGGC.TableDescriptor.Columns.AddRange(new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor[] {
            gridColumnDescriptor54,
            gridColumnDescriptor55,
            gridColumnDescriptor56,
            gridColumnDescriptor57,
            gridColumnDescriptor58,
            gridColumnDescriptor59,
            gridColumnDescriptor60,
            gridColumnDescriptor61,
            gridColumnDescriptor62,
            gridColumnDescriptor63});
            gridStackedHeaderDescriptor7.Appearance.StackedHeaderCell.WrapText = false;
            gridStackedHeaderDescriptor7.HeaderText = "Losses";
            gridStackedHeaderDescriptor7.Name = "ContingencyAssessment_SH";
            gridStackedHeaderDescriptor7.VisibleColumns.AddRange(new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor[] {
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("GLoss"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("PLoss"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("CLoss"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("PCost")});
            this.m_ContingencyGGC.TableDescriptor.StackedHeaderRows.Add(new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderRowDescriptor("Row 1", new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderDescriptor[] {
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderDescriptor("N1_SH", "N - 1", new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor[] {
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("Outage1"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("DeviceID1"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("DeviceType1")}),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderDescriptor("N2_SH", "N - 2", new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor[] {
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("Outage2"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("DeviceID2"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("DeviceType2")}),
            gridStackedHeaderDescriptor7}));
            this.m_ContingencyGGC.TableDescriptor.TableOptions.ListBoxSelectionMode = SelectionMode.One;
            this.m_ContingencyGGC.TableDescriptor.TopLevelGroupOptions.ShowAddNewRecordBeforeDetails = false;
            this.m_ContingencyGGC.TableDescriptor.TopLevelGroupOptions.ShowFilterBar = false;
            this.m_ContingencyGGC.TableDescriptor.TopLevelGroupOptions.ShowSummaries = false;
            this.m_ContingencyGGC.TableDescriptor.VisibleColumns.AddRange(new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor[] {
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("Outage1"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("DeviceID1"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("DeviceType1"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("Outage2"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("DeviceID2"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("DeviceType2"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("GLoss"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("PLoss"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("CLoss")});
            this.m_ContingencyGGC.TableOptions.AllowDragColumns = false;
            this.m_ContingencyGGC.TableOptions.AllowMultiColumnSort = false;
            this.m_ContingencyGGC.TableOptions.AllowSelection = Syncfusion.Windows.Forms.Grid.GridSelectionFlags.Row | Syncfusion.Windows.Forms.Grid.GridSelectionFlags.AlphaBlend;
            this.m_ContingencyGGC.TableOptions.ColumnHeaderRowHeight = 30;
            this.m_ContingencyGGC.TableOptions.ShowRecordPlusMinus = false;
            this.m_ContingencyGGC.TableOptions.ShowRowHeader = false;
            this.m_ContingencyGGC.Text = "gridGroupingControl1";
            this.m_ContingencyGGC.TopLevelGroupOptions.ShowCaption = false;
            this.m_ContingencyGGC.TopLevelGroupOptions.ShowFilterBar = true;
            this.m_ContingencyGGC.VersionInfo = "6.303.0.6";
            this.m_ContingencyGGC.MouseEnter += new System.EventHandler(this.control_Enter);
            this.m_ContingencyGGC.MouseLeave += new System.EventHandler(this.control_Leave);
            // 
            // m_RunLF_Button
            // 
            this.m_RunLF_Button.AccessibleDescription = "Run contingency load flow and show results on OLV";
            this.m_RunLF_Button.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.m_RunLF_Button.Location = new System.Drawing.Point(526, 541);
            this.m_RunLF_Button.Name = "m_RunLF_Button";
            this.m_RunLF_Button.Size = new System.Drawing.Size(80, 23);
            this.m_RunLF_Button.TabIndex = 13;
            this.m_RunLF_Button.Text = "Run";
            this.m_RunLF_Button.UseVisualStyleBackColor = true;
            this.m_RunLF_Button.Click += new System.EventHandler(this.m_RunLF_Button_Click);
            this.m_RunLF_Button.MouseEnter += new System.EventHandler(this.control_Enter);
            this.m_RunLF_Button.MouseLeave += new System.EventHandler(this.control_Leave);
            // 
            // LoadFlowLabel
            // 
            this.LoadFlowLabel.AutoSize = true;
            this.LoadFlowLabel.Location = new System.Drawing.Point(370, 544);
            this.LoadFlowLabel.Name = "LoadFlowLabel";
            this.LoadFlowLabel.Size = new System.Drawing.Size(150, 15);
            this.LoadFlowLabel.TabIndex = 10;
            this.LoadFlowLabel.Text = "Load Flow for Contingency";
            // 
            // CCAReportAnalyzer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.m_Close_Button;
            this.ClientSize = new System.Drawing.Size(964, 570);
            this.Controls.Add(this.m_RunLF_Button);
            this.Controls.Add(this.LoadFlowLabel);
            this.Controls.Add(this.m_Export_Button);
            this.Controls.Add(this.m_Help_Button);
            this.Controls.Add(this.m_Close_Button);
            this.Controls.Add(this.m_StudyCaseGB);
            this.Controls.Add(this.DesignOnlyTabControl);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CCAReportAnalyzer";
            this.SizeGripStyle = SizeGripStyle.Show;
            this.Text = "Contingency Analysis Report Summary";
            this.Load += new System.EventHandler(this.CCAReportAnalyzer_Load);
            this.ResizeBegin += new System.EventHandler(this.CCAReportAnalyzer_ResizeBegin);
            this.ResizeEnd += new System.EventHandler(this.CCAReportAnalyzer_ResizeEnd);
            this.Resize += new System.EventHandler(this.CCAReportAnalyzer_Resize);
            this.m_StudyCaseGB.ResumeLayout(false);
            this.m_StudyCaseGB.PerformLayout();
            this.DesignOnlyTabControl.ResumeLayout(false);
            this.BaseTab.ResumeLayout(false);
            this.m_BaseCaseGB.ResumeLayout(false);
            this.m_ProjectReportGB.ResumeLayout(false);
            this.m_ProjectReportGB.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_DisplayDataGrid)).EndInit();
            this.m_StudyReportsGB.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_ReportSelectionGrid)).EndInit();
            this.m_BaseSummaryMelnetorGB.ResumeLayout(false);
            this.m_BaseSummaryMelnetorGB.PerformLayout();
            this.LoadingTab.ResumeLayout(false);
            this.m_LoadingGB.ResumeLayout(false);
            this.m_LdgAlertBaseGB.ResumeLayout(false);
            this.m_LdgAlertBaseGB.PerformLayout();
            this.m_LdgSummaryMelnetorGB.ResumeLayout(false);
            this.m_LdgSummaryMelnetorGB.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_LoadingGGC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_LoadingViolationsGrid)).EndInit();
            this.m_EquipLoadingAlertGB.ResumeLayout(false);
            this.m_EquipLoadingAlertGB.PerformLayout();
            this.VoltageTab.ResumeLayout(false);
            this.m_VoltageGB.ResumeLayout(false);
            this.m_VoltageSummaryMelnetorGB.ResumeLayout(false);
            this.m_VoltageSummaryMelnetorGB.PerformLayout();
            this.m_VltAlertBaseGB.ResumeLayout(false);
            this.m_VltAlertBaseGB.PerformLayout();
            this.m_DisplayBusPrioritiesGB.ResumeLayout(false);
            this.m_DisplayBusPrioritiesGB.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_VoltageGGC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_VoltageViolationsGGC)).EndInit();
            this.m_BusVoltageAlertGB.ResumeLayout(false);
            this.m_BusVoltageAlertGB.PerformLayout();
            this.PerformingTab.ResumeLayout(false);
            this.m_PerformingGB.ResumeLayout(false);
            this.m_PrfAlertBaseGB.ResumeLayout(false);
            this.m_PrfAlertBaseGB.PerformLayout();
            this.m_PrfSummaryMelnetorGB.ResumeLayout(false);
            this.m_PrfSummaryMelnetorGB.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_PerformingGGC)).EndInit();
            this.ContingencyTab.ResumeLayout(false);
            this.m_ContingencyGB.ResumeLayout(false);
            this.m_ContSummaryMelnetorGB.ResumeLayout(false);
            this.m_ContSummaryMelnetorGB.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_ContingencyGGC)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

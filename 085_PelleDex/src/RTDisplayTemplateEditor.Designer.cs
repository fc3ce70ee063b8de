using System;
using System.Windows.Forms;

namespace PelleDex
{
    partial class RTDisplayTemplateEditor
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        private ElementTemplate lastTemplateLoaded;

        private bool canEdit;
        private bool haveAlteredSomething;
        private bool canClose;
        private bool inSaveOrLoad;
        private ElementTemplateSet templateData; // (sub)set of templates allowed to be edited.

        private string decimalPoint; // Formatting for the cultural aspects of data in the grid.
        private string negativeSign;

        private unsafe IOTIHelpInterface*                  helpInterface;
        private unsafe ICompositeTagEditCallback*          compositeEditCallback;

        private uint gidsToDisplay;  // For limiting which rows are displayed.

        private bool m_confirmChanges;

        /// <summary>
        /// Initialize data, and set up the component.
        /// </summary>
        public unsafe RTDisplayTemplateEditor()
        {
            bool success = false;
            try
            {
                InitializeComponent();
                templateData = null;
                lastTemplateLoaded = null;
                canEdit = true;
                haveAlteredSomething = false;
                canClose = true;
                inSaveOrLoad = false;
                decimalPoint = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator;
                negativeSign = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.NegativeSign;
                helpInterface = null;
                gidsToDisplay = 0;
                //---
                m_confirmChanges = true;
                varNamePattern = new System.Text.RegularExpressions.Regex(@"^\w+$");
                tagFormatSeparator = new char[] { ':' };
                //---
                originalSetInitialSizeButtonText = String.Empty;
                //---
                success = true;
            }
            finally
            {
                if (!success)
                    base.Dispose(true);
            }//try/finally
        }//RTDisplayTemplateEditor (constructor)

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RTDisplayTemplateEditor));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.buttonCopyTemplate = new System.Windows.Forms.Button();
            this.buttonDeleteTemplate = new System.Windows.Forms.Button();
            this.dataGridViewTemplates = new System.Windows.Forms.DataGridView();
            this.TemplateID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TemplateArrayIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.textBoxTemplateDescription = new System.Windows.Forms.TextBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageTags = new System.Windows.Forms.TabPage();
            this.buttonEditComposite = new System.Windows.Forms.Button();
            this.labelFilter = new System.Windows.Forms.Label();
            this.textBoxFilterTags = new System.Windows.Forms.TextBox();
            this.buttonDeleteTag = new System.Windows.Forms.Button();
            this.dataGridViewTags = new System.Windows.Forms.DataGridView();
            this.ColumnTagVarName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnTagMap = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColumnTagIsSLE = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColumnTagDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnTagUnits = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnTagIO = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ColumnTagType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ColumnTagMultiplier = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnOpenValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnCloseValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnRangeMin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnRangeAlarmLow = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnRangeWarnLow = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnRangeSetpoint = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnRangeWarnHigh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnRangeAlarmHigh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnRangeMax = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnTagTestVal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnTagSecurityCat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnTagIsComposite = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColumnTagCompositeText = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.buttonCopyTag = new System.Windows.Forms.Button();
            this.tabPageLayout = new System.Windows.Forms.TabPage();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.buttonSetInitialSize = new System.Windows.Forms.Button();
            this.textBoxInitialSize = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxDialogTitle = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxAssemblies = new System.Windows.Forms.TextBox();
            this.buttonXamlEdit = new System.Windows.Forms.Button();
            this.textBoxXamlPath = new System.Windows.Forms.TextBox();
            this.buttonXamlBrowse = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.textBoxXamlTestResults = new System.Windows.Forms.TextBox();
            this.buttonXamlTest = new System.Windows.Forms.Button();
            this.buttonHideTemplatePanel = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.labelCurrentTemplate = new System.Windows.Forms.Label();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewTemplates)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPageTags.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewTags)).BeginInit();
            this.tabPageLayout.SuspendLayout();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonHelp
            // 
            resources.ApplyResources(this.buttonHelp, "buttonHelp");
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.UseVisualStyleBackColor = true;
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.tabControl1);
            // 
            // splitContainer2
            // 
            resources.ApplyResources(this.splitContainer2, "splitContainer2");
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.buttonCopyTemplate);
            this.splitContainer2.Panel1.Controls.Add(this.buttonDeleteTemplate);
            this.splitContainer2.Panel1.Controls.Add(this.dataGridViewTemplates);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.textBoxTemplateDescription);
            // 
            // buttonCopyTemplate
            // 
            resources.ApplyResources(this.buttonCopyTemplate, "buttonCopyTemplate");
            this.buttonCopyTemplate.Name = "buttonCopyTemplate";
            this.toolTip1.SetToolTip(this.buttonCopyTemplate, resources.GetString("buttonCopyTemplate.ToolTip"));
            this.buttonCopyTemplate.UseVisualStyleBackColor = true;
            this.buttonCopyTemplate.Click += new System.EventHandler(this.buttonCopyTemplate_Click);
            // 
            // buttonDeleteTemplate
            // 
            resources.ApplyResources(this.buttonDeleteTemplate, "buttonDeleteTemplate");
            this.buttonDeleteTemplate.Name = "buttonDeleteTemplate";
            this.toolTip1.SetToolTip(this.buttonDeleteTemplate, resources.GetString("buttonDeleteTemplate.ToolTip"));
            this.buttonDeleteTemplate.UseVisualStyleBackColor = true;
            this.buttonDeleteTemplate.Click += new System.EventHandler(this.buttonDeleteTemplate_Click);
            // 
            // dataGridViewTemplates
            // 
            resources.ApplyResources(this.dataGridViewTemplates, "dataGridViewTemplates");
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTemplates.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewTemplates.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewTemplates.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.TemplateID,
            this.TemplateArrayIndex});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTemplates.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewTemplates.MultiSelect = false;
            this.dataGridViewTemplates.Name = "dataGridViewTemplates";
            this.dataGridViewTemplates.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewTemplates_CellValueChanged);
            this.dataGridViewTemplates.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.dataGridViewTemplates_UserDeletingRow);
            this.dataGridViewTemplates.UserAddedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this.dataGridViewTemplates_UserAddedRow);
            this.dataGridViewTemplates.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewTemplates_RowEnter);
            this.dataGridViewTemplates.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridViewTemplates_CellValidating);
            // 
            // TemplateID
            // 
            this.TemplateID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.TemplateID, "TemplateID");
            this.TemplateID.MaxInputLength = 25;
            this.TemplateID.Name = "TemplateID";
            // 
            // TemplateArrayIndex
            // 
            resources.ApplyResources(this.TemplateArrayIndex, "TemplateArrayIndex");
            this.TemplateArrayIndex.Name = "TemplateArrayIndex";
            // 
            // textBoxTemplateDescription
            // 
            resources.ApplyResources(this.textBoxTemplateDescription, "textBoxTemplateDescription");
            this.textBoxTemplateDescription.Name = "textBoxTemplateDescription";
            this.toolTip1.SetToolTip(this.textBoxTemplateDescription, resources.GetString("textBoxTemplateDescription.ToolTip"));
            // 
            // tabControl1
            // 
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Controls.Add(this.tabPageTags);
            this.tabControl1.Controls.Add(this.tabPageLayout);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // tabPageTags
            // 
            this.tabPageTags.Controls.Add(this.buttonEditComposite);
            this.tabPageTags.Controls.Add(this.labelFilter);
            this.tabPageTags.Controls.Add(this.textBoxFilterTags);
            this.tabPageTags.Controls.Add(this.buttonDeleteTag);
            this.tabPageTags.Controls.Add(this.dataGridViewTags);
            this.tabPageTags.Controls.Add(this.buttonCopyTag);
            resources.ApplyResources(this.tabPageTags, "tabPageTags");
            this.tabPageTags.Name = "tabPageTags";
            this.tabPageTags.UseVisualStyleBackColor = true;
            // 
            // buttonEditComposite
            // 
            resources.ApplyResources(this.buttonEditComposite, "buttonEditComposite");
            this.buttonEditComposite.Name = "buttonEditComposite";
            this.toolTip1.SetToolTip(this.buttonEditComposite, resources.GetString("buttonEditComposite.ToolTip"));
            this.buttonEditComposite.UseVisualStyleBackColor = true;
            this.buttonEditComposite.Click += new System.EventHandler(this.buttonEditComposite_Click);
            // 
            // labelFilter
            // 
            resources.ApplyResources(this.labelFilter, "labelFilter");
            this.labelFilter.Name = "labelFilter";
            this.toolTip1.SetToolTip(this.labelFilter, resources.GetString("labelFilter.ToolTip"));
            // 
            // textBoxFilterTags
            // 
            resources.ApplyResources(this.textBoxFilterTags, "textBoxFilterTags");
            this.textBoxFilterTags.Name = "textBoxFilterTags";
            this.toolTip1.SetToolTip(this.textBoxFilterTags, resources.GetString("textBoxFilterTags.ToolTip"));
            this.textBoxFilterTags.TextChanged += new System.EventHandler(this.textBoxFilterTags_TextChanged);
            // 
            // buttonDeleteTag
            // 
            resources.ApplyResources(this.buttonDeleteTag, "buttonDeleteTag");
            this.buttonDeleteTag.Name = "buttonDeleteTag";
            this.toolTip1.SetToolTip(this.buttonDeleteTag, resources.GetString("buttonDeleteTag.ToolTip"));
            this.buttonDeleteTag.UseVisualStyleBackColor = true;
            this.buttonDeleteTag.Click += new System.EventHandler(this.buttonDeleteTag_Click);
            // 
            // dataGridViewTags
            // 
            this.dataGridViewTags.AllowUserToOrderColumns = true;
            resources.ApplyResources(this.dataGridViewTags, "dataGridViewTags");
            this.dataGridViewTags.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnTagVarName,
            this.ColumnTagMap,
            this.ColumnTagIsSLE,
            this.ColumnTagDescription,
            this.ColumnTagUnits,
            this.ColumnTagIO,
            this.ColumnTagType,
            this.ColumnTagMultiplier,
            this.ColumnOpenValue,
            this.ColumnCloseValue,
            this.ColumnRangeMin,
            this.ColumnRangeAlarmLow,
            this.ColumnRangeWarnLow,
            this.ColumnRangeSetpoint,
            this.ColumnRangeWarnHigh,
            this.ColumnRangeAlarmHigh,
            this.ColumnRangeMax,
            this.ColumnTagTestVal,
            this.ColumnTagSecurityCat,
            this.ColumnTagIsComposite,
            this.ColumnTagCompositeText});
            this.dataGridViewTags.Name = "dataGridViewTags";
            this.dataGridViewTags.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewTags_CellValueChanged);
            this.dataGridViewTags.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.dataGridViewTags_UserDeletingRow);
            this.dataGridViewTags.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewTags_CellLeave);
            this.dataGridViewTags.UserAddedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this.dataGridViewTags_UserAddedRow);
            this.dataGridViewTags.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewTags_RowEnter);
            this.dataGridViewTags.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridViewTags_CellValidating);
            this.dataGridViewTags.DefaultValuesNeeded += new System.Windows.Forms.DataGridViewRowEventHandler(this.dataGridViewTags_DefaultValuesNeeded);
            this.dataGridViewTags.CurrentCellDirtyStateChanged += new System.EventHandler(this.dataGridViewTags_CurrentCellDirtyStateChanged);
            this.dataGridViewTags.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewTags_CellEnter);
            // 
            // ColumnTagVarName
            // 
            this.ColumnTagVarName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.ColumnTagVarName.Frozen = true;
            resources.ApplyResources(this.ColumnTagVarName, "ColumnTagVarName");
            this.ColumnTagVarName.MaxInputLength = 20;
            this.ColumnTagVarName.Name = "ColumnTagVarName";
            // 
            // ColumnTagMap
            // 
            this.ColumnTagMap.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            resources.ApplyResources(this.ColumnTagMap, "ColumnTagMap");
            this.ColumnTagMap.Name = "ColumnTagMap";
            this.ColumnTagMap.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // ColumnTagIsSLE
            // 
            this.ColumnTagIsSLE.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            resources.ApplyResources(this.ColumnTagIsSLE, "ColumnTagIsSLE");
            this.ColumnTagIsSLE.Name = "ColumnTagIsSLE";
            this.ColumnTagIsSLE.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // ColumnTagDescription
            // 
            this.ColumnTagDescription.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            resources.ApplyResources(this.ColumnTagDescription, "ColumnTagDescription");
            this.ColumnTagDescription.MaxInputLength = 255;
            this.ColumnTagDescription.Name = "ColumnTagDescription";
            // 
            // ColumnTagUnits
            // 
            this.ColumnTagUnits.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.ColumnTagUnits, "ColumnTagUnits");
            this.ColumnTagUnits.MaxInputLength = 8;
            this.ColumnTagUnits.Name = "ColumnTagUnits";
            // 
            // ColumnTagIO
            // 
            this.ColumnTagIO.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            resources.ApplyResources(this.ColumnTagIO, "ColumnTagIO");
            this.ColumnTagIO.Items.AddRange(new object[] {
            "In",
            "Out",
            "Con",
            "Mon",
            "M+F",
            "Rep"});
            this.ColumnTagIO.MaxDropDownItems = 6;
            this.ColumnTagIO.Name = "ColumnTagIO";
            // 
            // ColumnTagType
            // 
            this.ColumnTagType.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            resources.ApplyResources(this.ColumnTagType, "ColumnTagType");
            this.ColumnTagType.Items.AddRange(new object[] {
            "D",
            "F",
            "I",
            "T"});
            this.ColumnTagType.MaxDropDownItems = 4;
            this.ColumnTagType.Name = "ColumnTagType";
            // 
            // ColumnTagMultiplier
            // 
            this.ColumnTagMultiplier.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.ColumnTagMultiplier, "ColumnTagMultiplier");
            this.ColumnTagMultiplier.MaxInputLength = 15;
            this.ColumnTagMultiplier.Name = "ColumnTagMultiplier";
            // 
            // ColumnOpenValue
            // 
            this.ColumnOpenValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.ColumnOpenValue, "ColumnOpenValue");
            this.ColumnOpenValue.MaxInputLength = 15;
            this.ColumnOpenValue.Name = "ColumnOpenValue";
            // 
            // ColumnCloseValue
            // 
            this.ColumnCloseValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.ColumnCloseValue, "ColumnCloseValue");
            this.ColumnCloseValue.MaxInputLength = 15;
            this.ColumnCloseValue.Name = "ColumnCloseValue";
            // 
            // ColumnRangeMin
            // 
            this.ColumnRangeMin.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.ColumnRangeMin, "ColumnRangeMin");
            this.ColumnRangeMin.MaxInputLength = 15;
            this.ColumnRangeMin.Name = "ColumnRangeMin";
            // 
            // ColumnRangeAlarmLow
            // 
            this.ColumnRangeAlarmLow.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.ColumnRangeAlarmLow, "ColumnRangeAlarmLow");
            this.ColumnRangeAlarmLow.MaxInputLength = 15;
            this.ColumnRangeAlarmLow.Name = "ColumnRangeAlarmLow";
            // 
            // ColumnRangeWarnLow
            // 
            this.ColumnRangeWarnLow.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.ColumnRangeWarnLow, "ColumnRangeWarnLow");
            this.ColumnRangeWarnLow.MaxInputLength = 15;
            this.ColumnRangeWarnLow.Name = "ColumnRangeWarnLow";
            // 
            // ColumnRangeSetpoint
            // 
            this.ColumnRangeSetpoint.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.ColumnRangeSetpoint, "ColumnRangeSetpoint");
            this.ColumnRangeSetpoint.MaxInputLength = 15;
            this.ColumnRangeSetpoint.Name = "ColumnRangeSetpoint";
            // 
            // ColumnRangeWarnHigh
            // 
            this.ColumnRangeWarnHigh.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.ColumnRangeWarnHigh, "ColumnRangeWarnHigh");
            this.ColumnRangeWarnHigh.MaxInputLength = 15;
            this.ColumnRangeWarnHigh.Name = "ColumnRangeWarnHigh";
            // 
            // ColumnRangeAlarmHigh
            // 
            this.ColumnRangeAlarmHigh.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.ColumnRangeAlarmHigh, "ColumnRangeAlarmHigh");
            this.ColumnRangeAlarmHigh.MaxInputLength = 15;
            this.ColumnRangeAlarmHigh.Name = "ColumnRangeAlarmHigh";
            // 
            // ColumnRangeMax
            // 
            this.ColumnRangeMax.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.ColumnRangeMax, "ColumnRangeMax");
            this.ColumnRangeMax.MaxInputLength = 15;
            this.ColumnRangeMax.Name = "ColumnRangeMax";
            // 
            // ColumnTagTestVal
            // 
            this.ColumnTagTestVal.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            resources.ApplyResources(this.ColumnTagTestVal, "ColumnTagTestVal");
            this.ColumnTagTestVal.MaxInputLength = 255;
            this.ColumnTagTestVal.Name = "ColumnTagTestVal";
            // 
            // ColumnTagSecurityCat
            // 
            this.ColumnTagSecurityCat.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.ColumnTagSecurityCat, "ColumnTagSecurityCat");
            this.ColumnTagSecurityCat.MaxInputLength = 8;
            this.ColumnTagSecurityCat.Name = "ColumnTagSecurityCat";
            // 
            // ColumnTagIsComposite
            // 
            resources.ApplyResources(this.ColumnTagIsComposite, "ColumnTagIsComposite");
            this.ColumnTagIsComposite.Name = "ColumnTagIsComposite";
            this.ColumnTagIsComposite.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // ColumnTagCompositeText
            // 
            this.ColumnTagCompositeText.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.ColumnTagCompositeText, "ColumnTagCompositeText");
            this.ColumnTagCompositeText.Name = "ColumnTagCompositeText";
            // 
            // buttonCopyTag
            // 
            resources.ApplyResources(this.buttonCopyTag, "buttonCopyTag");
            this.buttonCopyTag.Name = "buttonCopyTag";
            this.toolTip1.SetToolTip(this.buttonCopyTag, resources.GetString("buttonCopyTag.ToolTip"));
            this.buttonCopyTag.UseVisualStyleBackColor = true;
            this.buttonCopyTag.Click += new System.EventHandler(this.buttonCopyTag_Click);
            // 
            // tabPageLayout
            // 
            this.tabPageLayout.Controls.Add(this.splitContainer3);
            resources.ApplyResources(this.tabPageLayout, "tabPageLayout");
            this.tabPageLayout.Name = "tabPageLayout";
            this.tabPageLayout.UseVisualStyleBackColor = true;
            // 
            // splitContainer3
            // 
            resources.ApplyResources(this.splitContainer3, "splitContainer3");
            this.splitContainer3.Name = "splitContainer3";
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.groupBox1);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.groupBox2);
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.buttonSetInitialSize);
            this.groupBox1.Controls.Add(this.textBoxInitialSize);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.textBoxDialogTitle);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.textBoxAssemblies);
            this.groupBox1.Controls.Add(this.buttonXamlEdit);
            this.groupBox1.Controls.Add(this.textBoxXamlPath);
            this.groupBox1.Controls.Add(this.buttonXamlBrowse);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // buttonSetInitialSize
            // 
            resources.ApplyResources(this.buttonSetInitialSize, "buttonSetInitialSize");
            this.buttonSetInitialSize.Name = "buttonSetInitialSize";
            this.toolTip1.SetToolTip(this.buttonSetInitialSize, resources.GetString("buttonSetInitialSize.ToolTip"));
            this.buttonSetInitialSize.UseVisualStyleBackColor = true;
            this.buttonSetInitialSize.Click += new System.EventHandler(this.buttonSetInitialSize_Click);
            // 
            // textBoxInitialSize
            // 
            resources.ApplyResources(this.textBoxInitialSize, "textBoxInitialSize");
            this.textBoxInitialSize.Name = "textBoxInitialSize";
            this.toolTip1.SetToolTip(this.textBoxInitialSize, resources.GetString("textBoxInitialSize.ToolTip"));
            this.textBoxInitialSize.TextChanged += new System.EventHandler(this.RTDisplayTemplateEditor_genericChange);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            this.toolTip1.SetToolTip(this.label4, resources.GetString("label4.ToolTip"));
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // textBoxDialogTitle
            // 
            resources.ApplyResources(this.textBoxDialogTitle, "textBoxDialogTitle");
            this.textBoxDialogTitle.Name = "textBoxDialogTitle";
            this.toolTip1.SetToolTip(this.textBoxDialogTitle, resources.GetString("textBoxDialogTitle.ToolTip"));
            this.textBoxDialogTitle.TextChanged += new System.EventHandler(this.RTDisplayTemplateEditor_genericChange);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            this.toolTip1.SetToolTip(this.label2, resources.GetString("label2.ToolTip"));
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.toolTip1.SetToolTip(this.label1, resources.GetString("label1.ToolTip"));
            // 
            // textBoxAssemblies
            // 
            resources.ApplyResources(this.textBoxAssemblies, "textBoxAssemblies");
            this.textBoxAssemblies.Name = "textBoxAssemblies";
            this.toolTip1.SetToolTip(this.textBoxAssemblies, resources.GetString("textBoxAssemblies.ToolTip"));
            this.textBoxAssemblies.TextChanged += new System.EventHandler(this.RTDisplayTemplateEditor_genericChange);
            // 
            // buttonXamlEdit
            // 
            resources.ApplyResources(this.buttonXamlEdit, "buttonXamlEdit");
            this.buttonXamlEdit.Name = "buttonXamlEdit";
            this.toolTip1.SetToolTip(this.buttonXamlEdit, resources.GetString("buttonXamlEdit.ToolTip"));
            this.buttonXamlEdit.UseVisualStyleBackColor = true;
            this.buttonXamlEdit.Click += new System.EventHandler(this.buttonXamlEdit_Click);
            // 
            // textBoxXamlPath
            // 
            resources.ApplyResources(this.textBoxXamlPath, "textBoxXamlPath");
            this.textBoxXamlPath.Name = "textBoxXamlPath";
            this.toolTip1.SetToolTip(this.textBoxXamlPath, resources.GetString("textBoxXamlPath.ToolTip"));
            this.textBoxXamlPath.TextChanged += new System.EventHandler(this.RTDisplayTemplateEditor_genericChange);
            // 
            // buttonXamlBrowse
            // 
            resources.ApplyResources(this.buttonXamlBrowse, "buttonXamlBrowse");
            this.buttonXamlBrowse.Name = "buttonXamlBrowse";
            this.toolTip1.SetToolTip(this.buttonXamlBrowse, resources.GetString("buttonXamlBrowse.ToolTip"));
            this.buttonXamlBrowse.UseVisualStyleBackColor = true;
            this.buttonXamlBrowse.Click += new System.EventHandler(this.buttonXamlBrowse_Click);
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.textBoxXamlTestResults);
            this.groupBox2.Controls.Add(this.buttonXamlTest);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // textBoxXamlTestResults
            // 
            resources.ApplyResources(this.textBoxXamlTestResults, "textBoxXamlTestResults");
            this.textBoxXamlTestResults.Name = "textBoxXamlTestResults";
            this.textBoxXamlTestResults.ReadOnly = true;
            this.toolTip1.SetToolTip(this.textBoxXamlTestResults, resources.GetString("textBoxXamlTestResults.ToolTip"));
            // 
            // buttonXamlTest
            // 
            resources.ApplyResources(this.buttonXamlTest, "buttonXamlTest");
            this.buttonXamlTest.Name = "buttonXamlTest";
            this.toolTip1.SetToolTip(this.buttonXamlTest, resources.GetString("buttonXamlTest.ToolTip"));
            this.buttonXamlTest.UseVisualStyleBackColor = true;
            this.buttonXamlTest.Click += new System.EventHandler(this.buttonXamlTest_Click);
            // 
            // buttonHideTemplatePanel
            // 
            resources.ApplyResources(this.buttonHideTemplatePanel, "buttonHideTemplatePanel");
            this.buttonHideTemplatePanel.Name = "buttonHideTemplatePanel";
            this.toolTip1.SetToolTip(this.buttonHideTemplatePanel, resources.GetString("buttonHideTemplatePanel.ToolTip"));
            this.buttonHideTemplatePanel.UseVisualStyleBackColor = true;
            this.buttonHideTemplatePanel.Click += new System.EventHandler(this.buttonHideTemplatePanel_Click);
            // 
            // labelCurrentTemplate
            // 
            resources.ApplyResources(this.labelCurrentTemplate, "labelCurrentTemplate");
            this.labelCurrentTemplate.Name = "labelCurrentTemplate";
            this.toolTip1.SetToolTip(this.labelCurrentTemplate, resources.GetString("labelCurrentTemplate.ToolTip"));
            // 
            // RTDisplayTemplateEditor
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ControlBox = false;
            this.Controls.Add(this.labelCurrentTemplate);
            this.Controls.Add(this.buttonHideTemplatePanel);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonHelp);
            this.Name = "RTDisplayTemplateEditor";
            this.Load += new System.EventHandler(this.RTDisplayTemplateEditor_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RTDisplayTemplateEditor_FormClosing);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.Panel2.PerformLayout();
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewTemplates)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPageTags.ResumeLayout(false);
            this.tabPageTags.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewTags)).EndInit();
            this.tabPageLayout.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            this.splitContainer3.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonHelp;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TextBox textBoxTemplateDescription;
        private System.Windows.Forms.Button buttonCopyTemplate;
        private System.Windows.Forms.Button buttonDeleteTemplate;
        private System.Windows.Forms.DataGridView dataGridViewTemplates;
        private System.Windows.Forms.DataGridViewTextBoxColumn TemplateID;
        private System.Windows.Forms.DataGridViewTextBoxColumn TemplateArrayIndex;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPageTags;
        private System.Windows.Forms.TabPage tabPageLayout;
        private System.Windows.Forms.Button buttonCopyTag;
        private System.Windows.Forms.Button buttonDeleteTag;
        private System.Windows.Forms.DataGridView dataGridViewTags;
        private System.Windows.Forms.Button buttonHideTemplatePanel;
        private System.Windows.Forms.TextBox textBoxFilterTags;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label labelCurrentTemplate;
        private System.Windows.Forms.Button buttonXamlTest;
        private System.Windows.Forms.Button buttonXamlBrowse;
        private System.Windows.Forms.TextBox textBoxXamlPath;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox textBoxXamlTestResults;
        private System.Windows.Forms.Button buttonEditComposite;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.Button buttonXamlEdit;
        private System.Windows.Forms.Label labelFilter;
        private System.Windows.Forms.TextBox textBoxAssemblies;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBoxDialogTitle;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBoxInitialSize;
        private System.Windows.Forms.Button buttonSetInitialSize;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnTagVarName;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColumnTagMap;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColumnTagIsSLE;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnTagDescription;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnTagUnits;
        private System.Windows.Forms.DataGridViewComboBoxColumn ColumnTagIO;
        private System.Windows.Forms.DataGridViewComboBoxColumn ColumnTagType;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnTagMultiplier;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnOpenValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnCloseValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnRangeMin;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnRangeAlarmLow;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnRangeWarnLow;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnRangeSetpoint;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnRangeWarnHigh;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnRangeAlarmHigh;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnRangeMax;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnTagTestVal;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnTagSecurityCat;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColumnTagIsComposite;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnTagCompositeText;

        /// <summary>
        /// Controls whether any editing is allowed.  Should be set before calling SetData.
        /// </summary>
        /// <param name="canEdit">value to set</param>
        public void CanEdit(bool canEdit) 
        {
            this.canEdit = canEdit;
            this.dataGridViewTemplates.ReadOnly = !canEdit;
            this.dataGridViewTemplates.AllowUserToAddRows = this.canEdit;
            this.dataGridViewTemplates.AllowUserToDeleteRows = this.canEdit;
            EnableButtons(false);
        }

        /// <summary>
        /// Sets a pointer to a callback interface that can be called if help is requested.
        /// </summary>
        /// <param name="itfPtr">The pointer.</param>
        public unsafe void HelpInterface(IOTIHelpInterface* itfPtr)
        {
            helpInterface = itfPtr;
        }//HelpInterface

        /// <summary>
        /// Sets the set of data that this dialog is editing
        /// </summary>
        /// <param name="data"></param>
        public bool SetData(ElementTemplateSet data)
        {
            templateData = data;
            dataGridViewTemplates.Rows.Clear();
            foreach (ElementTemplate template in templateData.Items)
            {
                AddTemplateAsRow(template);
            }
            dataGridViewTemplates.Sort(this.TemplateID, System.ComponentModel.ListSortDirection.Ascending);
            return true;
        }

        /// <summary>
        /// Updates the buttons to reflect the current state of the environment.
        /// </summary>
        /// <param name="wantEnable">true if the user wants to enable buttons, false is
        ///    the user doesn't want to enable buttons -- but will be overridden if the
        ///    control doesn't allow editing.  Basically, the user value allows the dialog to
        ///    enable buttons once it is in a sane state.</param>
        public void EnableButtons(bool wantEnable)
        {

            bool userCanEditTemplate = (this.canEdit) && (wantEnable);
            this.buttonCopyTemplate.Enabled = userCanEditTemplate;
            this.buttonDeleteTemplate.Enabled = userCanEditTemplate;
            this.textBoxTemplateDescription.Enabled = userCanEditTemplate;

            bool userCanEditTag = (userCanEditTemplate);
            this.dataGridViewTags.ReadOnly = !userCanEditTag;
            DataGridViewRow gridSelectedRow = this.dataGridViewTags.CurrentRow;
            bool userCanCopyDeleteTags = (userCanEditTag) && (gridSelectedRow != null) && (!gridSelectedRow.IsNewRow);
            this.buttonCopyTag.Enabled = userCanCopyDeleteTags;
            this.buttonDeleteTag.Enabled = userCanCopyDeleteTags;
            this.buttonEditComposite.Enabled = false;

            this.textBoxDialogTitle.Enabled = userCanEditTemplate;
            this.textBoxInitialSize.Enabled = userCanEditTemplate;
            this.textBoxXamlPath.Enabled = userCanEditTemplate;
            this.buttonXamlBrowse.Enabled = userCanEditTemplate;
            this.textBoxAssemblies.Enabled = userCanEditTemplate;
            //---
            bool canTestCurrentXaml = false;
            if (this.templateData != null)
            {
                string testPath = this.templateData.FillOutPath(this.textBoxXamlPath.Text);
                if ((!String.IsNullOrEmpty(testPath)) && (System.IO.File.Exists(testPath)))
                    canTestCurrentXaml = true;
            }//if (templateData != null)
            this.buttonXamlEdit.Enabled = canTestCurrentXaml;
            this.buttonXamlTest.Enabled = canTestCurrentXaml;
        }//EnableButtons

        public string FixupComponentName(string compName)
        {
            if (String.IsNullOrEmpty(compName))
                compName = ElementTemplate.templateComponentName;
            return compName;
        }//FixupComponentName

        /// <summary>
        /// Returns true if this dialog has altered the data it is responsible for.
        /// </summary>
        public bool HaveAlteredSomething()
        {
            return this.haveAlteredSomething;
        }//HaveAlteredSomething

        public void FilterNamesByGid(uint gid)
        {
            this.gidsToDisplay = gid;
        }//FilterNamesByGid

        public ElementTemplate LastTemplateSelected()
        {
            return this.lastTemplateLoaded;
        }//LastTemplateSelected

        public void SetConfirmChanges(bool newValue)
        {
            m_confirmChanges = newValue; 
        }//SetConfirmChanges

        public unsafe void CompositeTagEditCallback(ICompositeTagEditCallback* cb)
        {
            compositeEditCallback = cb;
        }//CompositeTagEditCallback

        //=====================================================================

        #region ITagResolver Members

        public virtual string ResolveTag(string tagType, string compName, string varName, string formatStr)
        {
            if (null == tagType)
                tagType = "t";
            compName = FixupComponentName(compName);
            if (null == varName)
                varName = String.Empty;
            if (null == formatStr)
                formatStr = String.Empty;
            string retVal = null;
            string resolveStr = GlobalFunctions.GetTagStringWithContextInfo(tagType, compName, varName, formatStr);
            retVal = String.Format("*{0}*", resolveStr);
            if (null == lastTemplateLoaded)
            {
                LogMessage(String.Format("Error: Cannot resolve Tag {0} - no current template", resolveStr));
            }//if no template selected
            else
            {
                if ("p" == tagType)
                {
                    LogMessage(String.Format("Resolving property '{0}' as template variable", resolveStr));
                    retVal = GetTemplateValue(varName, formatStr);
                }//if property
                else if ("te" == tagType)
                {
                    retVal = GetTemplateValue(varName, formatStr);
                }//if template value
                else if (ElementTemplate.templateComponentName != compName)
                {
                    LogMessage(String.Format("Error: Cannot resolve Tag {0} - specific component", resolveStr));
                }//else if component isn't template element
                else
                {
                    TagTemplate foundTag = lastTemplateLoaded.FindTagByNameCaseSensitive(varName);
                    if (null != foundTag)
                    { 
                        retVal = foundTag.testValue; // If not further specified, return the test value as a string
                        if ("oq" == formatStr)
                        {
                            retVal = (192).ToString();  // Quality of good data
                            LogMessage(String.Format("Resolved Tag {0} to '{1}'", resolveStr, retVal));
                        }//if oq
                        else if ("oqx" == formatStr)
                        {
                            retVal = "0xC0"; // Quality of good data
                            LogMessage(String.Format("Resolved Tag {0} to '{1}'", resolveStr, retVal));
                        }//if oqx
                        else if ("oqs" == formatStr)
                        {
                            retVal = "Good"; // Quality of good data
                            LogMessage(String.Format("Resolved Tag {0} to '{1}'", resolveStr, retVal));
                        }//if oqs
                        else if ("sub" == formatStr)
                        {
                            retVal = (1).ToString();  // Tags are always subscribed in the editor
                            LogMessage(String.Format("Resolved Tag {0} to '{1}'", resolveStr, retVal));
                        }//if sub
                        else if (formatStr.StartsWith("dtl:"))
                        {
                            retVal = System.DateTime.Now.ToLocalTime().ToString(formatStr.Substring(4));
                            LogMessage(String.Format("Resolved Tag {0} to '{1}'", resolveStr, retVal));
                        }//if dtl:
                        else if (formatStr.StartsWith("dtu:"))
                        {
                            retVal = System.DateTime.Now.ToUniversalTime().ToString(formatStr.Substring(4));
                            LogMessage(String.Format("Resolved Tag {0} to '{1}'", resolveStr, retVal));
                        }//if dtu:
                        else if (formatStr.StartsWith("enum:"))
                        {
                            int testVal = 0;
                            if (Int32.TryParse(retVal, out testVal))
                            {
                                testVal += 2;  //+1 for 0-based indices; +1 for help label
                                string[] enumVals = formatStr.Split(tagFormatSeparator, 100);
                                if ((testVal > 1) && (testVal < enumVals.Length))
                                {
                                    retVal = enumVals[testVal];
                                    LogMessage(String.Format("Resolved Tag {0} to '{1}'", resolveStr, retVal));
                                }//if test value is sane
                                else if (enumVals.Length > 1)
                                {
                                    retVal = enumVals[1];
                                    LogMessage(String.Format("Resolved Tag {0} to default value '{1}'", resolveStr, retVal));
                                }//else if enumeration has at least two entries
                                else
                                {
                                    LogMessage(String.Format("Error: Cannot format Tag {0} - test value '{1}' out of range", resolveStr, retVal));
                                    retVal = String.Format("*{0}*", retVal);
                                }//else test value out of range
                            }//if valid integer
                            else
                            {
                                LogMessage(String.Format("Error: Cannot format Tag {0} - test value '{1}' is not an integer", resolveStr, retVal));
                                retVal = String.Format("*{0}*", retVal);
                            }//else not an int
                        }//if enum:
                        else if (formatStr.StartsWith("enu:"))
                        {
                            int testVal = 0;
                            if (Int32.TryParse(retVal, out testVal))
                            {
                                testVal += 1;  //+1 for help label
                                string[] enumVals = formatStr.Split(tagFormatSeparator, 100);
                                if ((testVal > 0) && (testVal < enumVals.Length))
                                {
                                    retVal = enumVals[testVal];
                                    LogMessage(String.Format("Resolved Tag {0} to '{1}'", resolveStr, retVal));
                                }//if test value is sane
                                else
                                {
                                    LogMessage(String.Format("Error: Cannot format Tag {0} - test value '{1}' out of range", resolveStr, retVal));
                                    retVal = String.Format("*{0}*", retVal);
                                }//else test value out of range
                            }//if valid integer
                            else
                            {
                                LogMessage(String.Format("Error: Cannot format Tag {0} - test value '{1}' is not an integer", resolveStr, retVal));
                                retVal = String.Format("*{0}*", retVal);
                            }//else not an int
                        }//if enu:
                        else
                        {
                            LogMessage(String.Format("Resolved Tag {0} to '{1}'", resolveStr, retVal));
                        }//else default formatting
                    }//if we have a defined tag
                    else if (lastTemplateLoaded.FindTagByName(varName) != null)
                    {
                        // Wrong case.
                        LogMessage(String.Format("Error: Cannot resolve Tag {0} - unknown var name (wrong case?)", resolveStr));
                    }//else if wrong case.
                    else
                    {
                        LogMessage(String.Format("Error: Cannot resolve Tag {0} - unknown var name", resolveStr));
                    }//else just unknown.
                }//else 
            }//else have a template
            return retVal;
        }//ResolveTag

        public virtual double GetTagFloat(string component, string varName)
        {
            double retVal = double.NaN;
            if (!Double.TryParse(this.ResolveTag("t", component, varName, String.Empty), out retVal))
                retVal = double.NaN;
            return retVal;
        }//GetTagFloat

        public virtual int GetTagInt(string component, string varName)
        {
            int retVal = int.MinValue;
            retVal = (Int32.TryParse(this.ResolveTag("t", component, varName, String.Empty), out retVal) ? retVal : int.MinValue);
            return retVal;
        }//GetTagInt  
            
        public virtual ushort GetTagClassicOpcQuality(string component, string varName)
        {
            return 192; // OPC_QUALITY_GOOD.
        }//GetTagClassicOpcQuality

        public virtual double GetPropFloat(string component, string varName)
        {
            double retVal = double.NaN;
            if (!Double.TryParse(this.ResolveTag("p", component, varName, String.Empty), out retVal))
                retVal = double.NaN;
            return retVal;
        }//GetPropFloat

        public virtual int GetPropInt(string component, string varName)
        {
            int retVal = int.MinValue;
            retVal = (Int32.TryParse(this.ResolveTag("p", component, varName, String.Empty), out retVal) ? retVal : int.MinValue);
            return retVal;
        }//GetPropInt

        public virtual string GetPropString(string component, string varName)
        {
            return this.ResolveTag("p", component, varName, String.Empty);
        }//GetPropString

        public virtual string GetTemplateValue(string varName, string contextStr)
        {
            string retStr = "";
            TagTemplate foundTag = lastTemplateLoaded.FindTagByNameCaseSensitive(varName);
            if (null != foundTag)
            {
                // test value is default
                if ((String.IsNullOrEmpty(contextStr)) || (contextStr.Equals("Value", StringComparison.InvariantCultureIgnoreCase)) || (contextStr.Equals("TestValue", StringComparison.InvariantCultureIgnoreCase)))
                {
                    retStr = foundTag.testValue;
                }//if ((contextStr.Equals("Value", StringComparison.InvariantCultureIgnoreCase) || (contextStr.Equals("TestValue", StringComparison.InvariantCultureIgnoreCase)
                else if ((contextStr.Equals("FMult", StringComparison.InvariantCultureIgnoreCase)) || (contextStr.Equals("FMultiplier", StringComparison.InvariantCultureIgnoreCase)))
                {
                    retStr = foundTag.fMultiplier;
                }//...ultiplier
                else if (contextStr.Equals("OpenValue", StringComparison.InvariantCultureIgnoreCase))
                {
                    retStr = foundTag.openValue;
                }//open
                else if (contextStr.Equals("CloseValue", StringComparison.InvariantCultureIgnoreCase))
                {
                    retStr = foundTag.closeValue;
                }//close
                else if (contextStr.Equals("RangeMin", StringComparison.InvariantCultureIgnoreCase))
                {
                    retStr = foundTag.rangeMin;
                }//min      
                else if ((contextStr.Equals("RangeAlarmLow", StringComparison.InvariantCultureIgnoreCase)) || (contextStr.Equals("AlarmLow", StringComparison.InvariantCultureIgnoreCase)))
                {
                    retStr = foundTag.rangeAlarmLow;
                }//...Alarm
                else if ((contextStr.Equals("RangeWarnLow", StringComparison.InvariantCultureIgnoreCase)) || (contextStr.Equals("WarnLow", StringComparison.InvariantCultureIgnoreCase)))
                {
                    retStr = foundTag.rangeWarnLow;
                }//...Warn                          
                else if ((contextStr.Equals("RangeSetpoint", StringComparison.InvariantCultureIgnoreCase)) || (contextStr.Equals("Setpoint", StringComparison.InvariantCultureIgnoreCase)))
                {
                    retStr = foundTag.rangeSetpoint;
                }//...Setpoint                    
                else if ((contextStr.Equals("RangeWarnHigh", StringComparison.InvariantCultureIgnoreCase)) || (contextStr.Equals("WarnHigh", StringComparison.InvariantCultureIgnoreCase)))
                {
                    retStr = foundTag.rangeWarnHigh;
                }//...Warn                          
                else if ((contextStr.Equals("RangeAlarmHigh", StringComparison.InvariantCultureIgnoreCase)) || (contextStr.Equals("AlarmHigh", StringComparison.InvariantCultureIgnoreCase)))
                {
                    retStr = foundTag.rangeAlarmHigh;
                }//...Alarm
                else if (contextStr.Equals("RangeMax", StringComparison.InvariantCultureIgnoreCase))
                {
                    retStr = foundTag.rangeMax;
                }//Max
                else if ((contextStr.Equals("Description", StringComparison.InvariantCultureIgnoreCase)) || (contextStr.Equals("Descr", StringComparison.InvariantCultureIgnoreCase)))
                {
                    retStr = foundTag.description;
                }//Description.
                else
                {
                    // default to test value
                    retStr = foundTag.testValue;
                }//else ...test value by default
                LogMessage(String.Format("Resolved template value '{0}', '{1}' to '{2}'", varName, contextStr, retStr));
            }//if we have a defined tag
            else
            {
                string starStr = "*";
                retStr = starStr + varName + starStr;
                LogMessage(String.Format("Could not resolve template value '{0}'", varName));
            }//else just unknown.
            return retStr;
        }//GetTemplateValue

        public virtual string GetTemplateValue(string varName)
        {
            return this.GetTemplateValue(varName, null);
        }//GetTemplateValue

        #endregion
        //----------------

        #region IDialogCallback Members

        public virtual void LogMessage(string message)
        {
            if (String.IsNullOrEmpty(this.textBoxXamlTestResults.Text))
                this.textBoxXamlTestResults.Text = message;
            else
            {
                this.textBoxXamlTestResults.Text += "\r\n" + message;
                this.textBoxXamlTestResults.SelectionLength = 0;
                this.textBoxXamlTestResults.SelectionStart = this.textBoxXamlTestResults.TextLength;
                this.textBoxXamlTestResults.ScrollToCaret();
            }//else append
        }//LogMessage
        
        //---
        
        public virtual bool SetReportTagFloat(string component, string varName, double value)
        {
            this.LogMessage(String.Format("SetReportTagFloat: '{0}#{1}' to {2}", FixupComponentName(component), varName, value));
            return true;
        }//SetReportTagFloat

        public virtual bool SetReportTagDigital(string component, string varName, int value) 
        {
            this.LogMessage(String.Format("SetReportTagDigital: '{0}#{1}' to {2}", FixupComponentName(component), varName, value));
            return true;
        }//SetReportTagDigital        
        
        //---

        public virtual bool SetControlTagFloat(string component, string varName, double value) 
        {
            this.LogMessage(String.Format("SetControlTagFloat: '{0}', '{1}' to {2}", FixupComponentName(component), varName, value));
            return true;
        }//SetControlTagFloat    

        public virtual bool SetControlTagDigital(string component, string varName, int value) 
        {
            this.LogMessage(String.Format("SetControlTagDigital: '{0}', '{1}' to {2}", FixupComponentName(component), varName, value));
            return true;
        }//SetControlTagDigital               
        
        //---

        public virtual bool SetPinnedTagValueFloat(string compName, string varName, bool wantToPin, double value) 
        {
            this.LogMessage(String.Format("SetPinnedTagValueFloat: '{0}', '{1}' to {2} - {3}", FixupComponentName(compName), varName, (wantToPin ? "true" : "false"), value));
            return true;
        }//SetPinnedTagValueFloat

        public virtual bool SetPinnedTagValueDigital(string compName, string varName, bool wantToPin, int value) 
        {
            this.LogMessage(String.Format("SetPinnedTagValueDigital: '{0}', '{1}' to {2} - {3}", FixupComponentName(compName), varName, (wantToPin ? "true" : "false"), value));
            return true;
        }//SetPinnedTagValueDigital      
          
        //---

        public virtual string GetCompName()
        {
            string physDispName = null;
            return FixupComponentName(physDispName);
        }//GetCompName
        
        public virtual System.Windows.Media.SolidColorBrush GetColorBasedOnAlarm(string compName, string varName)
        {
            System.Windows.Media.SolidColorBrush alarmStatusColor = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Black);
            return alarmStatusColor;
        }//GetColorBasedOnAlarm

        //---

        public virtual void InvokeExternalToolProgram(string commandString, string menuOrButtonText)
        {
            this.LogMessage(String.Format("InvokeExternalToolProgram: '{0}' - '{1}'", menuOrButtonText, commandString));
        }//InvokeExternalToolProgram

        //---

        /// <summary>
        /// Called when the client has closed this form.
        /// </summary>
        /// <param name="obj">Should be null.</param>
        public virtual void FormClosed(object obj)
        {
            this.LogMessage("Form closed");
        }//FormClosed

        #endregion
    }//RTDisplayTemplateEditor
}

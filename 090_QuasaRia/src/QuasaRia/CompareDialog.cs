using FenbeRex;
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace QuasaRia
{
    /// <summary>
    /// Dialog that gathers the settings for comparing a study output report against a benchmark
    /// file. Every option is exposed as a string property, and DataChanged records whether the user
    /// edited anything.
    /// </summary>
    public class CompareDialog : System.Windows.Forms.Form
    {
        bool              m_dataChanged;
        private System.Windows.Forms.CheckBox checkSkipDates;
        private System.Windows.Forms.CheckBox checkProjInfo;
        private System.Windows.Forms.GroupBox groupOptions;
        private System.Windows.Forms.TextBox textBenchmarkPath;
        private System.Windows.Forms.TextBox textSelectedReport;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonHelp;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button buttonClear;
        private System.Windows.Forms.TextBox textRemarks;
        private System.Windows.Forms.GroupBox groupRemarks;
        private System.Windows.Forms.GroupBox groupFilePaths;
        private System.Windows.Forms.Button buttonBenchmarkBrowse;
        private System.Windows.Forms.TextBox textGlobalSummary;
        private System.Windows.Forms.CheckBox checkSkipPass;
        private System.Windows.Forms.Button buttonDeviationBrowse;
        private System.Windows.Forms.TextBox textDeviationReport;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button buttonBenchmarkView;
        private System.Windows.Forms.Button buttonSelectedReportView;
        private System.Windows.Forms.Button buttonDeviationView;
        private System.Windows.Forms.Button buttonGlobalSummaryView;
        private System.Windows.Forms.Button buttonInstrView;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox textCommandLine;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox textInstrPath;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button buttonInstrBrowse;
        private System.Windows.Forms.CheckBox checkAutoOpen;
        private System.Windows.Forms.CheckBox checkClearPrevious;
        private System.Windows.Forms.GroupBox groupBoxResults;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox maxPlotDiff;
        private System.Windows.Forms.Label labelPercentDev;
        private System.Windows.Forms.TextBox percentDev;
        private System.Windows.Forms.Button buttonGlobalSummaryBrowse;
        private System.Windows.Forms.Button buttonGlobalSummaryClear;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox checkBoxCompareAllTables;
        private System.Windows.Forms.CheckBox checkBoxGeneratePlotCompare;
        private System.Windows.Forms.TextBox textBoxPlotComparison;
        private System.Windows.Forms.Button buttonPlotCompareBrowse;


        private Timer m_timer = new Timer();
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox totalPlotDiff;
        private Boolean saveGlobalSummaryFileHasBeenChanged;
        private Boolean saveInstructionFileHasBeenChanged;
        private ScenarioHost m_myParent;
        private StudyFileManager m_lordelinFunc;

        private string programDir;
        public string modeType;
        private System.ComponentModel.Container components = null;

        public CompareDialog(ScenarioHost myParent)
        {
            m_myParent = myParent;
            InitializeComponent();
            m_lordelinFunc = new StudyFileManager(m_myParent);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

      
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CompareDialog));
            this.textBenchmarkPath = new System.Windows.Forms.TextBox();
            this.buttonBenchmarkBrowse = new System.Windows.Forms.Button();
            this.checkSkipDates = new System.Windows.Forms.CheckBox();
            this.checkProjInfo = new System.Windows.Forms.CheckBox();
            this.groupOptions = new System.Windows.Forms.GroupBox();
            this.checkBoxCompareAllTables = new System.Windows.Forms.CheckBox();
            this.checkSkipPass = new System.Windows.Forms.CheckBox();
            this.labelPercentDev = new System.Windows.Forms.Label();
            this.percentDev = new System.Windows.Forms.TextBox();
            this.buttonInstrView = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.textCommandLine = new System.Windows.Forms.TextBox();
            this.buttonInstrBrowse = new System.Windows.Forms.Button();
            this.textInstrPath = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.groupFilePaths = new System.Windows.Forms.GroupBox();
            this.buttonSelectedReportView = new System.Windows.Forms.Button();
            this.buttonBenchmarkView = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.textSelectedReport = new System.Windows.Forms.TextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.groupRemarks = new System.Windows.Forms.GroupBox();
            this.textRemarks = new System.Windows.Forms.TextBox();
            this.buttonClear = new System.Windows.Forms.Button();
            this.groupBoxResults = new System.Windows.Forms.GroupBox();
            this.buttonPlotCompareBrowse = new System.Windows.Forms.Button();
            this.checkBoxGeneratePlotCompare = new System.Windows.Forms.CheckBox();
            this.textBoxPlotComparison = new System.Windows.Forms.TextBox();
            this.buttonGlobalSummaryView = new System.Windows.Forms.Button();
            this.buttonDeviationBrowse = new System.Windows.Forms.Button();
            this.buttonGlobalSummaryClear = new System.Windows.Forms.Button();
            this.checkClearPrevious = new System.Windows.Forms.CheckBox();
            this.checkAutoOpen = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.buttonGlobalSummaryBrowse = new System.Windows.Forms.Button();
            this.textGlobalSummary = new System.Windows.Forms.TextBox();
            this.buttonDeviationView = new System.Windows.Forms.Button();
            this.textDeviationReport = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.totalPlotDiff = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.maxPlotDiff = new System.Windows.Forms.TextBox();
            this.groupOptions.SuspendLayout();
            this.groupFilePaths.SuspendLayout();
            this.groupRemarks.SuspendLayout();
            this.groupBoxResults.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBenchmarkPath
            // 
            resources.ApplyResources(this.textBenchmarkPath, "textBenchmarkPath");
            this.textBenchmarkPath.Name = "textBenchmarkPath";
            this.textBenchmarkPath.ReadOnly = true;
            this.textBenchmarkPath.TextChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // buttonBenchmarkBrowse
            // 
            resources.ApplyResources(this.buttonBenchmarkBrowse, "buttonBenchmarkBrowse");
            this.buttonBenchmarkBrowse.Name = "buttonBenchmarkBrowse";
            this.buttonBenchmarkBrowse.Click += new System.EventHandler(this.buttonBenchmarkBrowse_Click);
            // 
            // checkSkipDates
            // 
            resources.ApplyResources(this.checkSkipDates, "checkSkipDates");
            this.checkSkipDates.Name = "checkSkipDates";
            this.checkSkipDates.Click += new System.EventHandler(this.OnDataChanged);
            // 
            // checkProjInfo
            // 
            resources.ApplyResources(this.checkProjInfo, "checkProjInfo");
            this.checkProjInfo.Checked = true;
            this.checkProjInfo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkProjInfo.Name = "checkProjInfo";
            this.checkProjInfo.Click += new System.EventHandler(this.OnDataChanged);
            // 
            // groupOptions
            // 
            resources.ApplyResources(this.groupOptions, "groupOptions");
            this.groupOptions.Controls.Add(this.checkBoxCompareAllTables);
            this.groupOptions.Controls.Add(this.checkSkipPass);
            this.groupOptions.Controls.Add(this.labelPercentDev);
            this.groupOptions.Controls.Add(this.percentDev);
            this.groupOptions.Controls.Add(this.checkSkipDates);
            this.groupOptions.Controls.Add(this.checkProjInfo);
            this.groupOptions.Name = "groupOptions";
            this.groupOptions.TabStop = false;
            // 
            // checkBoxCompareAllTables
            // 
            resources.ApplyResources(this.checkBoxCompareAllTables, "checkBoxCompareAllTables");
            this.checkBoxCompareAllTables.Name = "checkBoxCompareAllTables";
            this.checkBoxCompareAllTables.UseVisualStyleBackColor = true;
            // 
            // checkSkipPass
            // 
            resources.ApplyResources(this.checkSkipPass, "checkSkipPass");
            this.checkSkipPass.Checked = true;
            this.checkSkipPass.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkSkipPass.Name = "checkSkipPass";
            this.checkSkipPass.Click += new System.EventHandler(this.OnDataChanged);
            // 
            // labelPercentDev
            // 
            resources.ApplyResources(this.labelPercentDev, "labelPercentDev");
            this.labelPercentDev.Name = "labelPercentDev";
            // 
            // percentDev
            // 
            resources.ApplyResources(this.percentDev, "percentDev");
            this.percentDev.Name = "percentDev";
            this.percentDev.TextChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // buttonInstrView
            // 
            resources.ApplyResources(this.buttonInstrView, "buttonInstrView");
            this.buttonInstrView.Name = "buttonInstrView";
            this.buttonInstrView.Click += new System.EventHandler(this.buttonInstrView_Click);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // textCommandLine
            // 
            resources.ApplyResources(this.textCommandLine, "textCommandLine");
            this.textCommandLine.Name = "textCommandLine";
            this.textCommandLine.TextChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // buttonInstrBrowse
            // 
            resources.ApplyResources(this.buttonInstrBrowse, "buttonInstrBrowse");
            this.buttonInstrBrowse.Name = "buttonInstrBrowse";
            this.buttonInstrBrowse.Click += new System.EventHandler(this.buttonInstrBrowse_Click);
            // 
            // textInstrPath
            // 
            resources.ApplyResources(this.textInstrPath, "textInstrPath");
            this.textInstrPath.Name = "textInstrPath";
            this.textInstrPath.ReadOnly = true;
            this.textInstrPath.TextChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // groupFilePaths
            // 
            resources.ApplyResources(this.groupFilePaths, "groupFilePaths");
            this.groupFilePaths.Controls.Add(this.buttonSelectedReportView);
            this.groupFilePaths.Controls.Add(this.buttonBenchmarkView);
            this.groupFilePaths.Controls.Add(this.label3);
            this.groupFilePaths.Controls.Add(this.label1);
            this.groupFilePaths.Controls.Add(this.textSelectedReport);
            this.groupFilePaths.Controls.Add(this.buttonBenchmarkBrowse);
            this.groupFilePaths.Controls.Add(this.textBenchmarkPath);
            this.groupFilePaths.Name = "groupFilePaths";
            this.groupFilePaths.TabStop = false;
            // 
            // buttonSelectedReportView
            // 
            resources.ApplyResources(this.buttonSelectedReportView, "buttonSelectedReportView");
            this.buttonSelectedReportView.Name = "buttonSelectedReportView";
            this.buttonSelectedReportView.Click += new System.EventHandler(this.buttonSelectedReportView_Click);
            // 
            // buttonBenchmarkView
            // 
            resources.ApplyResources(this.buttonBenchmarkView, "buttonBenchmarkView");
            this.buttonBenchmarkView.Name = "buttonBenchmarkView";
            this.buttonBenchmarkView.Click += new System.EventHandler(this.buttonBenchmarkView_Click);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // textSelectedReport
            // 
            resources.ApplyResources(this.textSelectedReport, "textSelectedReport");
            this.textSelectedReport.Name = "textSelectedReport";
            this.textSelectedReport.ReadOnly = true;
            this.textSelectedReport.TextChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            // 
            // buttonHelp
            // 
            resources.ApplyResources(this.buttonHelp, "buttonHelp");
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // groupRemarks
            // 
            resources.ApplyResources(this.groupRemarks, "groupRemarks");
            this.groupRemarks.Controls.Add(this.textRemarks);
            this.groupRemarks.Name = "groupRemarks";
            this.groupRemarks.TabStop = false;
            // 
            // textRemarks
            // 
            resources.ApplyResources(this.textRemarks, "textRemarks");
            this.textRemarks.Name = "textRemarks";
            this.textRemarks.TextChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // buttonClear
            // 
            resources.ApplyResources(this.buttonClear, "buttonClear");
            this.buttonClear.Name = "buttonClear";
            this.buttonClear.Click += new System.EventHandler(this.buttonClear_Click);
            // 
            // groupBoxResults
            // 
            resources.ApplyResources(this.groupBoxResults, "groupBoxResults");
            this.groupBoxResults.Controls.Add(this.buttonPlotCompareBrowse);
            this.groupBoxResults.Controls.Add(this.checkBoxGeneratePlotCompare);
            this.groupBoxResults.Controls.Add(this.textBoxPlotComparison);
            this.groupBoxResults.Controls.Add(this.buttonGlobalSummaryView);
            this.groupBoxResults.Controls.Add(this.buttonDeviationBrowse);
            this.groupBoxResults.Controls.Add(this.buttonGlobalSummaryClear);
            this.groupBoxResults.Controls.Add(this.checkClearPrevious);
            this.groupBoxResults.Controls.Add(this.checkAutoOpen);
            this.groupBoxResults.Controls.Add(this.label6);
            this.groupBoxResults.Controls.Add(this.buttonGlobalSummaryBrowse);
            this.groupBoxResults.Controls.Add(this.textGlobalSummary);
            this.groupBoxResults.Controls.Add(this.buttonDeviationView);
            this.groupBoxResults.Controls.Add(this.textDeviationReport);
            this.groupBoxResults.Controls.Add(this.label2);
            this.groupBoxResults.Name = "groupBoxResults";
            this.groupBoxResults.TabStop = false;
            // 
            // buttonPlotCompareBrowse
            // 
            resources.ApplyResources(this.buttonPlotCompareBrowse, "buttonPlotCompareBrowse");
            this.buttonPlotCompareBrowse.Name = "buttonPlotCompareBrowse";
            this.buttonPlotCompareBrowse.Click += new System.EventHandler(this.buttonPlotCompareBrowse_Click);
            // 
            // checkBoxGeneratePlotCompare
            // 
            resources.ApplyResources(this.checkBoxGeneratePlotCompare, "checkBoxGeneratePlotCompare");
            this.checkBoxGeneratePlotCompare.Name = "checkBoxGeneratePlotCompare";
            this.checkBoxGeneratePlotCompare.UseVisualStyleBackColor = true;
            this.checkBoxGeneratePlotCompare.Click += new System.EventHandler(this.OnPlotCompareSelect);
            // 
            // textBoxPlotComparison
            // 
            resources.ApplyResources(this.textBoxPlotComparison, "textBoxPlotComparison");
            this.textBoxPlotComparison.Name = "textBoxPlotComparison";
            this.textBoxPlotComparison.ReadOnly = true;
            // 
            // buttonGlobalSummaryView
            // 
            resources.ApplyResources(this.buttonGlobalSummaryView, "buttonGlobalSummaryView");
            this.buttonGlobalSummaryView.Name = "buttonGlobalSummaryView";
            this.buttonGlobalSummaryView.Click += new System.EventHandler(this.buttonGlobalSummaryView_Click);
            // 
            // buttonDeviationBrowse
            // 
            resources.ApplyResources(this.buttonDeviationBrowse, "buttonDeviationBrowse");
            this.buttonDeviationBrowse.Name = "buttonDeviationBrowse";
            this.buttonDeviationBrowse.Click += new System.EventHandler(this.buttonDeviationBrowse_Click);
            // 
            // buttonGlobalSummaryClear
            // 
            resources.ApplyResources(this.buttonGlobalSummaryClear, "buttonGlobalSummaryClear");
            this.buttonGlobalSummaryClear.Name = "buttonGlobalSummaryClear";
            this.buttonGlobalSummaryClear.Click += new System.EventHandler(this.buttonGlobalSummaryClear_Click);
            // 
            // checkClearPrevious
            // 
            resources.ApplyResources(this.checkClearPrevious, "checkClearPrevious");
            this.checkClearPrevious.Name = "checkClearPrevious";
            this.checkClearPrevious.TextChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // checkAutoOpen
            // 
            resources.ApplyResources(this.checkAutoOpen, "checkAutoOpen");
            this.checkAutoOpen.Name = "checkAutoOpen";
            this.checkAutoOpen.TextChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // buttonGlobalSummaryBrowse
            // 
            resources.ApplyResources(this.buttonGlobalSummaryBrowse, "buttonGlobalSummaryBrowse");
            this.buttonGlobalSummaryBrowse.Name = "buttonGlobalSummaryBrowse";
            this.buttonGlobalSummaryBrowse.Click += new System.EventHandler(this.buttonGlobalSummaryBrowse_Click);
            // 
            // textGlobalSummary
            // 
            resources.ApplyResources(this.textGlobalSummary, "textGlobalSummary");
            this.textGlobalSummary.Name = "textGlobalSummary";
            this.textGlobalSummary.ReadOnly = true;
            this.textGlobalSummary.TextChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // buttonDeviationView
            // 
            resources.ApplyResources(this.buttonDeviationView, "buttonDeviationView");
            this.buttonDeviationView.Name = "buttonDeviationView";
            this.buttonDeviationView.Click += new System.EventHandler(this.buttonDeviationView_Click);
            // 
            // textDeviationReport
            // 
            resources.ApplyResources(this.textDeviationReport, "textDeviationReport");
            this.textDeviationReport.Name = "textDeviationReport";
            this.textDeviationReport.ReadOnly = true;
            this.textDeviationReport.TextChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.totalPlotDiff);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.maxPlotDiff);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // totalPlotDiff
            // 
            resources.ApplyResources(this.totalPlotDiff, "totalPlotDiff");
            this.totalPlotDiff.Name = "totalPlotDiff";
            this.totalPlotDiff.TextChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // maxPlotDiff
            // 
            resources.ApplyResources(this.maxPlotDiff, "maxPlotDiff");
            this.maxPlotDiff.Name = "maxPlotDiff";
            this.maxPlotDiff.TextChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // CompareDialog
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBoxResults);
            this.Controls.Add(this.buttonClear);
            this.Controls.Add(this.groupRemarks);
            this.Controls.Add(this.buttonHelp);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.groupOptions);
            this.Controls.Add(this.groupFilePaths);
            this.Controls.Add(this.textCommandLine);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.textInstrPath);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.buttonInstrBrowse);
            this.Controls.Add(this.buttonInstrView);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CompareDialog";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CompareDialog_FormClosing);
            this.Load += new System.EventHandler(this.CompareDialog_Load);
            this.groupOptions.ResumeLayout(false);
            this.groupOptions.PerformLayout();
            this.groupFilePaths.ResumeLayout(false);
            this.groupFilePaths.PerformLayout();
            this.groupRemarks.ResumeLayout(false);
            this.groupRemarks.PerformLayout();
            this.groupBoxResults.ResumeLayout(false);
            this.groupBoxResults.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public bool DataChanged
        {
            get { return m_dataChanged; }
            set { m_dataChanged = value; }
        }

        public string ProgramDirectory
        {
            get{return programDir;}set{programDir =value;}
        }

        public string SelectedReportFile
        {
            get { return textSelectedReport.Text; }
            set { textSelectedReport.Text = value; }
        }
        
        public string BenchmarkFilePath
        {
            get { return textBenchmarkPath.Text; }
            set { textBenchmarkPath.Text = value; }
        }
        
        public string DeviationReportFile
        {
            get { return textDeviationReport.Text; }
            set { textDeviationReport.Text = value; }
        }
        
        public string SummaryFilePath
        {
            get { return textGlobalSummary.Text; }
            set { textGlobalSummary.Text = value; }
        }
        
        /// <summary>
        /// Check-box options come out as "True" or "False" through Convert.ToString and go back in
        /// through StudyFileManager.ParseBool.
        /// </summary>
        public string SkipRecordsThatPass
        {
            get { return Convert.ToString(checkSkipPass.Checked); }
            set { checkSkipPass.Checked = StudyFileManager.ParseBool(value); }
        }
        
        public string PercentDev
        {
            get { return percentDev.Text; }
            set { percentDev.Text = value; }
        }
        
        public string SkipProjectInfo
        {
            get { return Convert.ToString(checkProjInfo.Checked); }
            set { checkProjInfo.Checked = StudyFileManager.ParseBool(value); }
        }
        
        public string InstructionFilePath
        {
            get { return textInstrPath.Text; }
            set { textInstrPath.Text = value; }
        }
        
        public string Remarks
        {
            get { return textRemarks.Text; }
            set { textRemarks.Text = value; }
        }
        
        public string CommandLine
        {
            get { return textCommandLine.Text; }
            set { textCommandLine.Text = value; }
        }
        
        public string SkipDates
        {
            get { return Convert.ToString(checkSkipDates.Checked); }
            set { checkSkipDates.Checked = StudyFileManager.ParseBool(value); }
        }
        
        public string AutoOpen
        {
            get { return Convert.ToString(checkAutoOpen.Checked); }
            set { checkAutoOpen.Checked = StudyFileManager.ParseBool(value); }
        }

        public string IsGeneratePlotCompare
        {
            get { return Convert.ToString(checkBoxGeneratePlotCompare.Checked); }
            set { checkBoxGeneratePlotCompare.Checked = StudyFileManager.ParseBool(value); }
        }

        public string PlotCompareOutputFilePath
        {
            get { return textBoxPlotComparison.Text; }
            set { textBoxPlotComparison.Text = value; }
        }

        public string MaxPlotDifference
        {
            get { return maxPlotDiff.Text; }
            set { maxPlotDiff.Text = value; }
        }

        public string TotalPlotDifference
        {
            get { return totalPlotDiff.Text; }
            set { totalPlotDiff.Text = value; }
        }

        /// <summary>
        /// Shared by the text boxes and most check boxes, so any user edit marks the settings as
        /// changed.
        /// </summary>
        private void OnDataChanged(object sender, System.EventArgs e)
        {
            DataChanged = true;
        }
        
        /// <summary>
        /// Clearing counts as a change even when the fields were already empty.
        /// </summary>
        private void buttonClear_Click(object sender, System.EventArgs e)
        {
            ClearForm();
            DataChanged = true;
        }
        
        /// <summary>
        /// Resets every option to blank or "0". Apart from the summary path, which is reset to the
        /// host's path, it does not go back to the host's stored settings.
        /// </summary>
        void ClearForm()
        {

            textBenchmarkPath.Text = string.Empty;
            checkSkipPass.Checked = false;
            checkSkipDates.Checked = false;
            checkProjInfo.Checked = false;
            percentDev.Text = "0";
            textInstrPath.Text = string.Empty;
            // textInstrPath was just emptied, so this reloads the host's stored instruction path
            // instead of leaving it blank.
            InitInstrPath();
            textGlobalSummary.Text = m_myParent.GetGlobalSummaryPath();
            textRemarks.Text = string.Empty;
            textCommandLine.Text = string.Empty;
            PlotCompareOutputFilePath = string.Empty;
            maxPlotDiff.Text = "0";
            totalPlotDiff.Text = "0";
            FormState();
        }

        /// <summary>
        /// Expects at least eight entries in this fixed order: skip-pass, skip-dates, project info,
        /// auto-open, percent deviation, summary path, remarks, command line. Convert.ToBoolean
        /// throws on text other than "True" or "False", and a shorter array throws
        /// IndexOutOfRangeException.
        /// </summary>
        void ApplyArray(string[] aData)
        {
            int i = 0;
            checkSkipPass.Checked = Convert.ToBoolean(aData[i++]);
            checkSkipDates.Checked = Convert.ToBoolean(aData[i++]);
            checkProjInfo.Checked = Convert.ToBoolean(aData[i++]);
            checkAutoOpen.Checked = Convert.ToBoolean(aData[i++]);
            percentDev.Text = aData[i++];
            textGlobalSummary.Text = aData[i++];
            textRemarks.Text = aData[i++];
            textCommandLine.Text = aData[i++];
            FormState();
        }

        /// <summary>
        /// The deviation path is filled in only while it is empty and a report is selected, so a
        /// path the user chose is never overwritten. For example, report "C:\Runs\Case1.out" gives
        /// "C:\Runs\Case1_DBCompare.sdf".
        /// </summary>
        private void AutoAddDeviationReport()
        {
            if (textDeviationReport.Text == string.Empty)
            {
                if (textSelectedReport.Text != string.Empty)
                {
                    string sFile = GetFileNameNoExt();
                    string sDir = GetReportFileDir();
                    sFile = sFile + "_DBCompare.sdf";

                    string sDeviationFile = System.IO.Path.Combine(sDir, sFile);
                    textDeviationReport.Text = sDeviationFile;
                }
            }
        }
        
        private void CompareDialog_Load(object sender, System.EventArgs e)
        {
            // Resets the flag raised when the caller fills in the fields before the dialog is
            // shown, since those assignments fire OnDataChanged.
            m_dataChanged = false;

            AutoAddDeviationReport();
            InitInstrPath();
            FormState();
            // Clear starts disabled when the dialog loads.
            buttonClear.Enabled = false;
            if (textGlobalSummary.Text.Length < 1)
                textGlobalSummary.Text = m_myParent.GetGlobalSummaryPath();

           
            // The host stores the compare-all-tables option as an int: 0 means unchecked, and any
            // other value means checked.
            if (m_myParent.GetCompareAllTablesFlag() == 0)
                checkBoxCompareAllTables.Checked = false;
            else
                checkBoxCompareAllTables.Checked = true;

            // The plot output path and both plot limits are usable only while plot comparison is
            // selected. OnPlotCompareSelect applies the same rule when the box is clicked.
            buttonPlotCompareBrowse.Enabled = StudyFileManager.ParseBool(IsGeneratePlotCompare);
            textBoxPlotComparison.Enabled = StudyFileManager.ParseBool(IsGeneratePlotCompare);
            maxPlotDiff.Enabled = StudyFileManager.ParseBool(IsGeneratePlotCompare);
            totalPlotDiff.Enabled = StudyFileManager.ParseBool(IsGeneratePlotCompare);

            m_timer.Tick += new EventHandler(OnTimerTick);
            // Every 2000 ms (2 s) the view buttons are re-evaluated, so they follow the comparison
            // process starting or stopping and output files appearing or being deleted while the
            // dialog is open.
            m_timer.Interval = 2000;
            m_timer.Start();

            // modeType must be set before the dialog loads, because a null value throws here. This
            // check runs after the plot controls were enabled from the checkbox, so outside
            // transient stability studies it overrides that and leaves all plot-compare controls
            // off.
            if (!modeType.Equals("Transient Stability", StringComparison.InvariantCultureIgnoreCase))
            {
                checkBoxGeneratePlotCompare.Enabled = false;
                buttonPlotCompareBrowse.Enabled = false;
                buttonPlotCompareBrowse.Enabled = false;
                textBoxPlotComparison.Enabled = false;
                maxPlotDiff.Enabled = false;
                totalPlotDiff.Enabled = false;
            }
        }

        private void buttonOK_Click(object sender, System.EventArgs e)
        {
            // The summary and instruction paths are written back to the host only after a browse
            // changed them. Paths that came from the host or from ClearForm are not written back.
            if (saveGlobalSummaryFileHasBeenChanged)
                m_myParent.SetGlobalSummaryPath(textGlobalSummary.Text);
            if (saveInstructionFileHasBeenChanged)
                m_myParent.SetComparisonInstructionDbPath(textInstrPath.Text);

            int tmp = (checkBoxCompareAllTables.Checked) ? 1 : 0;

            // The flag is written only when it differs from the stored value. OK has
            // DialogResult.OK, so the dialog closes after this handler.
            if (m_myParent.GetCompareAllTablesFlag() != tmp)
                m_myParent.SetCompareAllTablesFlag(tmp);
        }
        
        string GetReportFileDir()
        {
            string sDir = string.Empty;
            if (SelectedReportFile != string.Empty)
            {
                sDir = System.IO.Path.GetDirectoryName(SelectedReportFile);
            }
            return sDir;
        }
        
        string GetFileNameNoExt()
        {
            string sFile = string.Empty;
            if (SelectedReportFile != string.Empty)
            {
                sFile = System.IO.Path.GetFileNameWithoutExtension(SelectedReportFile);
            }
            return sFile;
        }

        private void InitInstrPath()
        {
            if (textInstrPath.Text == string.Empty)
                textInstrPath.Text = m_myParent.GetComparisonInstructionDbPath();
        }

        private void OpenFile(string sFile)
        {
            m_myParent.OpenInSqlViewer(sFile);
        }

        /// <summary>
        /// A view button is enabled only for a non-empty path to a file that exists now.
        /// </summary>
        private void FormState(Button btn, string sFile)
        {
            bool fState = sFile != string.Empty && System.IO.File.Exists(sFile);
            btn.Enabled = fState;
        }
        
        /// <summary>
        /// Enables each view button whose file exists, or disables all of them
        /// while the comparison process is running.
        /// </summary>
        void FormState()
        {

            // Holds true when no process named "MDBCompare" is running. Only then does each view
            // button follow whether its file exists; otherwise all five are turned off.
            bool fComparing = !ScenarioHost.IsProcessRunning("MDBCompare");

            if (fComparing)
            {
                FormState(buttonSelectedReportView, textSelectedReport.Text);
                FormState(buttonBenchmarkView, textBenchmarkPath.Text);
                FormState(buttonDeviationView, textDeviationReport.Text);
                FormState(buttonGlobalSummaryView, textGlobalSummary.Text);
                FormState(buttonInstrView, textInstrPath.Text);
            }
            else
            {
                buttonSelectedReportView.Enabled = false;
                buttonBenchmarkView.Enabled = false;
                buttonDeviationView.Enabled = false;
                buttonGlobalSummaryView.Enabled = false;
                buttonInstrView.Enabled = false;
            }

        }

        private void buttonSelectedReportView_Click(object sender, System.EventArgs e)
        {
            OpenFile(textSelectedReport.Text);
        }

        private void buttonBenchmarkBrowse_Click(object sender, System.EventArgs e)
        {
            
            string sReportFile = BenchmarkFilePath;
            string sExt = string.Empty;

            // With no benchmark chosen yet, the browse starts in the report's folder and filters
            // on the report's extension. For example, report "D:\Study\run.mdb" gives
            // "D:\Study\*.mdb".
            if (SelectedReportFile != string.Empty)
            {
                sExt = System.IO.Path.GetExtension(SelectedReportFile);
                if (sReportFile == string.Empty)
                    sReportFile = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(SelectedReportFile), "*" + sExt);
            }

            // A bare folder path gets the wildcard added so the open dialog still filters by the
            // report's extension. sExt is empty when no report is selected.
            if (sReportFile.EndsWith("\\"))
                sReportFile = sReportFile + "*" + sExt;
            string sFile = m_myParent.BrowseOpenFile(sReportFile, ResourceStrings.GetResourceString("LordelinSc_Select_file_to_compare"));
            if (sFile != string.Empty)
            {
                // The benchmark may not be the selected report itself. On this match nothing is
                // stored, and FormState is skipped.
                if (SelectedReportFile == sFile)
                {
                    MessageBox.Show(ResourceStrings.GetResourceString("LordelinSc_Result_file_and_benchmark_file_must_NOT_be_the_sam"));
                    return;
                }

                BenchmarkFilePath = sFile;
                DataChanged = true;
                AutoAddDeviationReport();
            }
            FormState();
        }

        private void buttonBenchmarkView_Click(object sender, System.EventArgs e)
        {
            OpenFile(textBenchmarkPath.Text);
        }

        private void buttonDeviationBrowse_Click(object sender, System.EventArgs e)
        {
            string sFile = m_myParent.BrowseSaveFile(textDeviationReport.Text, ResourceStrings.GetResourceString("LordelinSc_Select_the_location_to_save_the_deviation_report"));
            if (sFile != string.Empty)
            {
                textDeviationReport.Text = sFile;
                DataChanged = true;
            }
            FormState();
        }

        private void buttonPlotCompareBrowse_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.SaveFileDialog saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            saveFileDialog.Filter = "Excel Workbook (*.xlsx)|*.xlsx|Excel 97-2003 Workbook (*.xls)|*.xls";
            saveFileDialog.FilterIndex = 0;
            saveFileDialog.RestoreDirectory = true;
            saveFileDialog.Title = "Save Plot Compare Output";
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                textBoxPlotComparison.Text = saveFileDialog.FileName;
                DataChanged = true;

            }
        }

        private void OnPlotCompareSelect(object sender, EventArgs e)
        {
            buttonPlotCompareBrowse.Enabled = checkBoxGeneratePlotCompare.Checked;
            buttonPlotCompareBrowse.Enabled = checkBoxGeneratePlotCompare.Checked;
            textBoxPlotComparison.Enabled = checkBoxGeneratePlotCompare.Checked;
            maxPlotDiff.Enabled = checkBoxGeneratePlotCompare.Checked;
            totalPlotDiff.Enabled = checkBoxGeneratePlotCompare.Checked;
            DataChanged = true;
        }

        private void buttonDeviationView_Click(object sender, System.EventArgs e)
        {
            OpenFile(textDeviationReport.Text);
        }

        private void buttonGlobalSummaryBrowse_Click(object sender, System.EventArgs e)
        {
            string sFile = m_myParent.BrowseSaveFile(SummaryFilePath, ResourceStrings.GetResourceString("LordelinSc_Select_the_location_to_save_the_summary_results"));

            if (sFile != string.Empty)
            {
                SummaryFilePath = sFile;
                DataChanged = true;
                saveGlobalSummaryFileHasBeenChanged = true;
            }
            FormState();
        }

        private void buttonGlobalSummaryView_Click(object sender, System.EventArgs e)
        {
            OpenFile(SummaryFilePath);
        }

        private void buttonGlobalSummaryClear_Click(object sender, System.EventArgs e)
        {
            // The user is asked to confirm only when the file exists. If the delete fails, its
            // message is shown and the file stays. FormState then turns off the view button once
            // the file is gone.
            if (SummaryFilePath != string.Empty && System.IO.File.Exists(SummaryFilePath))
            {
                string s = string.Format(ResourceStrings.GetResourceString("LordelinSc_Clear_summary_file_0"), SummaryFilePath);
                DialogResult btn = MessageBox.Show(s, ResourceStrings.GetResourceString("LordelinSc_Confirm_Clear_Summary"), MessageBoxButtons.YesNo);
                if (DialogResult.Yes == btn)
                {
                    try
                    {
                        System.IO.File.Delete(SummaryFilePath);
                    }
                    catch(Exception ex)
                    {
                        MessageBox.Show(ex.Message); 
                    }
                   
                }
            }
            FormState();
        }

        private void buttonInstrBrowse_Click(object sender, System.EventArgs e)
        {
            string sInstrFile =  m_myParent.BrowseOpenFile(InstructionFilePath, ResourceStrings.GetResourceString("LordelinSc_Select_instruction_file"));
            if (sInstrFile != string.Empty)
            {
                InstructionFilePath = sInstrFile;
                DataChanged = true;
                saveInstructionFileHasBeenChanged = true;
            }
            FormState();
        }

        private void buttonInstrView_Click(object sender, System.EventArgs e)
        {
            OpenFile(textInstrPath.Text);
        }

        private void OnTimerTick(object sender, System.EventArgs e)
        {
            FormState();
        }

        private void buttonHelp_Click(object sender, System.EventArgs e)
        {
            // This dialog's help topic sits at offset 4 from the host's base context id.
            int helpIndex = ScenarioHost.GetHelpContextId() + 4;

            m_myParent.ShowWinHelp(helpIndex);
        }

        /// <summary>
        /// Stops the timer so OnTimerTick no longer calls FormState once the dialog is closing.
        /// </summary>
        private void CompareDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_timer != null)
                m_timer.Stop();
        }

    }
}

/*
 * A Windows Forms viewer that opens a SQL CE or Access database file, lists its user tables and
 * shows a double-clicked table in a read-only filtering grid. The file is chosen by
 * SetCurrentFile, then LoadTableList fills the list and sets the three table flags through
 * CheckTable, then SetupMenuItems reads those flags to add report entries to the File menu. Those
 * flags and reportDb are the shared state, so HideMenuItems must clear the old entries and flags
 * before a new file's tables are loaded. A report entry runs PSREPT.exe with a report path chosen
 * from the database's DBVersion table. A synchronized application settings instance is also
 * exposed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using BriraRel;

namespace LorraNex
{
    public class SqlCeViewer : Form
    {
        #region Constants

        /// <summary>
        /// Report file names, looked up under the version directory's DBCompare folder;
        /// GLOBALSUMMARYREPORT is only reached by substitution for RESULTSREPORT.
        /// </summary>
        private const string DETAILREPORT = "Detail Results.rpt";
        private const string SUMMARYREPORT = "Summary Results.rpt";
        private const string RESULTSREPORT = "Table Results.rpt";
        private const string GLOBALSUMMARYREPORT = "Global Summary.rpt";
        /// <summary>
        /// These five values are passed unchanged as the third and the fifth to eighth arguments of
        /// PSREPT.exe.
        /// </summary>
        private const string POWERSTATION = "PowerStation";
        private const string DEFAULTZOOM = "150";
        private const string DEFAULTFONTSIZE = "100";
        private const string DEFAULTTYPE = "viewer";
        private const string DEFAULTFONT = "Times New Roman";

        #endregion

        #region Private Members

        /// <summary>
        /// Null when no file is open or the file matches neither supported format; every reader
        /// checks for this.
        /// </summary>
        private ReportDatabase reportDb;
        private ToolStripMenuItem cmdDetailReport;
        private ToolStripMenuItem cmdSummaryReport;
        private ToolStripMenuItem cmdResultsReport;
        private ToolStripSeparator cmdSeperator1;
        private ToolStripSeparator cmdSeperator2;
        /// <summary>
        /// Set by CheckTable while tables load and read by SetupMenuItems to decide which report
        /// entries appear.
        /// </summary>
        private bool bDetailTable;
        private bool bSummaryTable;
        private bool bResultsTable;

        private System.ComponentModel.IContainer components = null;
        private MelraTo.MfcDialogFilterGridView dgvTableData;
        private System.Windows.Forms.ListBox listTables;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem commandOpen;
        private System.Windows.Forms.ToolStripMenuItem commandExit;

        #endregion

        #region Constructors

        /// <summary>
        /// filePath must not be null; an empty string opens the form with no database and no report
        /// entries.
        /// </summary>
        public SqlCeViewer(string filePath)
        {
            InitializeComponent();

            dgvTableData.AllowUserToAddRows = false;
            dgvTableData.AllowUserToDeleteRows = false;
            dgvTableData.ReadOnly = true;

            // add some separators so we can add file menu item at run time
            cmdSeperator1 = new ToolStripSeparator();
            // The separators must exist before HideMenuItems runs, since it sets Visible on both.
            cmdSeperator2 = new ToolStripSeparator();
            HideMenuItems();

            if (filePath.Length > 0)
            {
                SetCurrentFile(filePath);
                LoadTableList();
            }

            // Runs even with no file, so the report items are created once here and only added to
            // the menu when a flag is set.
            SetupMenuItems();
        }

        #endregion
		
		#region Private Helpers

        /// <summary>
        /// SQL CE is tested before Access, so a file both accept opens as SQL CE; the title shows
        /// the path even when the format is not recognised.
        /// </summary>
        private void SetCurrentFile(string filePath)
        {
            if (0 == filePath.Length)
            {
                reportDb = null;
            }
            else
            {
                if (SqlCeReportDatabase.IsSupported(filePath))
                {
                    reportDb = new SqlCeReportDatabase(filePath);
                }
                else if (MSAccessReportDatabase.IsSupported(filePath))
                {
                    reportDb = new MSAccessReportDatabase(filePath);
                }
                else
                {
                    reportDb = null;
                }
            }

            this.Text = filePath;
        }

        /// <summary>
        /// Returns an empty string rather than failing when no database is open.
        /// </summary>
        private string ConnectionString()
        {
            if (null == reportDb)
            {
                return "";
            }

            return reportDb.ConnectionString();
        }

        /// <summary>
        /// These three handlers are attached to the report menu items in SetupMenuItems.
        /// </summary>
        private void LaunchCrystalReport_Detail(object sender, EventArgs e)
        {
            LaunchCrystalReport(DETAILREPORT);
        }

        private void LaunchCrystalReport_Summary(object sender, EventArgs e)
        {
            LaunchCrystalReport(SUMMARYREPORT);
        }

        private void LaunchCrystalReport_Results(object sender, EventArgs e)
        {
            LaunchCrystalReport(RESULTSREPORT);
        }

        /// <summary>
        /// Picks the report file, then starts PSREPT.exe without waiting for it; any failure along
        /// the way, such as a missing executable, ends in a message box.
        /// </summary>
        private void LaunchCrystalReport(string reportName)
        {
            try
            {
                int rows = 0;
                // Used when no database is open or it has no DBVersion table; GetBaseDirectory
                // maps it to a directory.
                string version = "100001";

                if (reportDb != null)
                {
                    // try and find the DBVersion table to look up the base config directory
                    DataTable table = reportDb.GetTableList();
                    bool bFound = false;

                    foreach (DataRow tableRow in table.Rows)
                    {
                        string tableName = tableRow["TABLE_NAME"].ToString();
                        if (tableName.Equals("DBVersion"))
                        {
                            bFound = true;
                            // The break happens only after more than two tables are counted, so
                            // rows ends at two or less only when the database has at most two
                            // tables.
                            if (rows > 2)
                            {
                                break;
                            }
                        }

                        rows++;
                    }

                    // For example, a database holding only DBVersion and GeneralResults gives rows
                    // = 2, so the results report is swapped for the global summary.
                    if (rows <= 2)
                    {
                        if (reportName == RESULTSREPORT)
                        {
                            reportName = GLOBALSUMMARYREPORT;
                        }
                    }
                    
                    if (bFound)
                    {
                        // Only the first row's Version is read; an empty table throws here and is
                        // reported by the catch below.
                        DataTable singleRow = reportDb.GetTableData("DBVersion");

                        version = singleRow.Rows[0]["Version"].ToString();
                    }
                }
                
                // get the configuration files directory
                string baseDir = GetBaseDirectory(version);

                // get the .rpt directory
                string fileName = Application.StartupPath + "\\" + baseDir + "\\DBCompare\\" + reportName;

                // Doubles the temp path's final separator: on Windows "...Temp\\" closes its quote and gives ...Temp\;
                // under Mono, where the path ends in '/', a backslash there would escape the closing quote.
                string userTempDir = Path.GetTempPath() + Path.DirectorySeparatorChar;

                // Started directly rather than through the shell, so the arguments reach the
                // executable as given.
                System.Diagnostics.ProcessStartInfo psi = new System.Diagnostics.ProcessStartInfo("PSREPT.exe");
                psi.UseShellExecute = false;

                // Eight quoted arguments in order: report path, window title (the opened file
                // path, or the designer title if none), POWERSTATION, temp directory, font size,
                // font, zoom and type.
                string format = "\"{0}\" \"{1}\" \"{2}\" \"{3}\" \"{4}\" \"{5}\" \"{6}\" \"{7}\"";
                psi.Arguments = string.Format(format, fileName, this.Text, POWERSTATION, userTempDir, DEFAULTFONTSIZE, DEFAULTFONT, DEFAULTZOOM, DEFAULTTYPE);

                Process.Start(psi);
            }
            catch (Exception ex)
            {
                // Only the exception message is shown; the viewer stays open.
                MessageBox.Show(ex.Message.ToString());
            }
        }

        /// <summary>
        /// Cancelling the dialog keeps the current database and menu unchanged.
        /// </summary>
        private void commandOpen_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDlg = new OpenFileDialog();

            openFileDlg.Title = "Database File";
            openFileDlg.Filter = "Database File (*.*)|*.*;";
            if (DialogResult.OK != openFileDlg.ShowDialog())
            {
                return;
            }

            SetCurrentFile(openFileDlg.FileName);

            // Old report entries must go before LoadTableList sets the flags for the new file, or
            // entries from the previous file would stay.
            HideMenuItems();
            bDetailTable = false;
            bSummaryTable = false;
            bResultsTable = false;

            openFileDlg.Dispose();

            LoadTableList();
            SetupMenuItems();
        }

        private void commandExit_Click(object sender, EventArgs e)
        {
            // Closes the whole application, not just this form.
            Application.Exit();
        }

        /// <summary>
        /// Matches exact, case-sensitive names, sets at most one flag per call and returns at once
        /// when all three are already set.
        /// </summary>
        private void CheckTable(string tableName)
        {
            if (bDetailTable && bSummaryTable && bResultsTable)
            {
                return;
            }

            if (tableName.Equals("DetailResults"))
            {
                bDetailTable = true;
                return;
            }

            if (tableName.Equals("GeneralResults"))
            {
                bSummaryTable = true;
                return;
            }

            if (tableName.Equals("TestResults"))
            {
                bResultsTable = true;
                return;
            }
        }

        /// <summary>
        /// The list and grid are cleared even when no database is open, so an unsupported file
        /// leaves both empty.
        /// </summary>
        private void LoadTableList()
        {
            listTables.Items.Clear();
            dgvTableData.DataSource = null;

            if (null == reportDb)
            {
                return;
            }

            DataTable tableList = reportDb.GetTableList();
            foreach (DataRow tableRow in tableList.Rows)
            {
                // display all tables not named ~ or MSys...
                string tableName = tableRow["TABLE_NAME"].ToString();
                // Names starting with MSys or ~ are left out of the list and never set a report
                // flag.
                if (!tableName.StartsWith("MSys") && !tableName.StartsWith("~"))
                {
                    CheckTable(tableName);
                    listTables.Items.Add(tableName);

                }
            }
            tableList.Dispose();
        }

        /// <summary>
        /// Reads Versions.RCD line by line; a line counts only if it splits on single spaces into
        /// exactly two tokens whose first equals version, e.g. "100001 SomeDir" gives "SomeDir" for
        /// version 100001.
        /// </summary>
        private string GetBaseDirectory(string version)
        {
            StringBuilder fullFileSpec = new StringBuilder();

            // With the next append the path gets a doubled backslash after the startup directory.
            fullFileSpec.Append(string.Format("{0}\\", Application.StartupPath)); // .exe path but no extra directory...
            fullFileSpec.Append(string.Format("\\Convert\\RCD\\DBC\\Versions.RCD"));

            try
            {
                Console.WriteLine("trying to open file {0}...", fullFileSpec.ToString());

                StreamReader versionFile = System.IO.File.OpenText(fullFileSpec.ToString());

                string line;
                while ((line = versionFile.ReadLine()) != null)
                {
                    string[] tokens = line.Split(' ');
                    if (tokens.Length == 2 && tokens[0].Equals(version))
                    {
                        return tokens[1];
                    }
                }
            }
            catch (Exception) 
            {
                // squelch exceptions
            }

            // if it failed return the most current configuraton files (Formats1400)
            return "Formats1400";
        }

        /// <summary>
        /// Does nothing without an open database or a selected item.
        /// </summary>
        private void listTables_DoubleClick(object sender, EventArgs e)
        {
            if (null == reportDb)
            {
                return;
            }

            int selectIndex = listTables.SelectedIndex;
            if (-1 == selectIndex)
            {
                return;    
            }

            object selectItem = listTables.SelectedItem;
            string tableName = selectItem.ToString();

            DataTable tableData = reportDb.GetTableData(tableName);


            BindingSource bindingSource = new BindingSource();
            bindingSource.DataSource = tableData;
            
            // The old source and bindings are cleared before the new BindingSource is set so
            // columns are rebuilt for the new table.
            dgvTableData.DataSource = null;
            dgvTableData.DataBindings.Clear();
            dgvTableData.DataSource = bindingSource;

            // enable the programmatic sorting on each column...
            foreach (DataGridViewColumn column in dgvTableData.Columns)
            {
                // Clicking a header does not sort by itself; the auto-filter header cell placed on
                // each column is left to handle it.
                column.SortMode = DataGridViewColumnSortMode.Programmatic;
                column.HeaderCell = new MelraTo.DataGridViewAutoFilterColumnHeaderCell();
            }

            // Must follow the column loop, because the filters are set up for the columns and
            // header cells created above.
            dgvTableData.InitializeFilters(this.Handle, tableData);

        }

        #endregion


        /// <summary>
        /// Removes report items only if they were created; separators stay in the menu but are
        /// hidden, and all three flags are reset.
        /// </summary>
        private void HideMenuItems()
        {
            if (null != cmdDetailReport)
            {
                fileToolStripMenuItem.DropDownItems.Remove(cmdDetailReport);
            }

            if (null != cmdSummaryReport)
            {
                fileToolStripMenuItem.DropDownItems.Remove(cmdSummaryReport);
            }

            if (null != cmdResultsReport)
            {
                fileToolStripMenuItem.DropDownItems.Remove(cmdResultsReport);
            }

            cmdSeperator1.Visible = false;
            cmdSeperator2.Visible = false;

            bDetailTable = false;
            bSummaryTable = false;
            bResultsTable = false;
        }

        /// <summary>
        /// Items are created once and reused; when any flag is set the order becomes Open,
        /// separator, report items, separator, Exit.
        /// </summary>
        private void SetupMenuItems()
        {
            // Create the menu items here since they are outside the normal SDI/MDI boundaries

            if (null == cmdDetailReport)
            {
                //
                // DetailMenuItem
                //
                this.cmdDetailReport = new System.Windows.Forms.ToolStripMenuItem();
                this.cmdDetailReport.Name = "DetailReport";
                this.cmdDetailReport.Size = new System.Drawing.Size(112, 22);
                this.cmdDetailReport.Text = "View Detail Report";
                this.cmdDetailReport.Click += new System.EventHandler(this.LaunchCrystalReport_Detail);
            }

            if (null == cmdSummaryReport)
            {
                //
                // SummaryMenuItem
                //
                this.cmdSummaryReport = new System.Windows.Forms.ToolStripMenuItem();
                this.cmdSummaryReport.Name = "SummaryReport";
                this.cmdSummaryReport.Size = new System.Drawing.Size(112, 22);
                this.cmdSummaryReport.Text = "View Summary Report";
                this.cmdSummaryReport.Click += new System.EventHandler(this.LaunchCrystalReport_Summary);
            }

            if (null == cmdResultsReport)
            {
                //
                // ResultsMenuItem
                //
                this.cmdResultsReport = new System.Windows.Forms.ToolStripMenuItem();
                this.cmdResultsReport.Name = "ResultsReport";
                this.cmdResultsReport.Size = new System.Drawing.Size(112, 22);
                this.cmdResultsReport.Text = "View Results Report";
                this.cmdResultsReport.Click += new System.EventHandler(this.LaunchCrystalReport_Results);
            }

            if (bDetailTable || bSummaryTable || bResultsTable)
            {
                cmdSeperator1.Visible = true;
                this.fileToolStripMenuItem.DropDownItems.Add(cmdSeperator1);
                // Exit is removed here and added again below so it stays last after the report
                // items.
                fileToolStripMenuItem.DropDownItems.Remove(commandExit);
            }

            if (bDetailTable)
            {
                this.fileToolStripMenuItem.DropDownItems.Add(this.cmdDetailReport);
            }

            if (bSummaryTable)
            {                
                this.fileToolStripMenuItem.DropDownItems.Add(this.cmdSummaryReport);
            }

            if (bResultsTable)
            {
                this.fileToolStripMenuItem.DropDownItems.Add(this.cmdResultsReport);
            }
            if (bDetailTable || bSummaryTable || bResultsTable)
            {
                cmdSeperator2.Visible = true;
                this.fileToolStripMenuItem.DropDownItems.Add(cmdSeperator2);
                this.fileToolStripMenuItem.DropDownItems.Add(commandExit);
            }

        }

        /// <summary>
        /// Frees the designer's component container before the base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places the table list on the left, the grid filling the rest and a File menu holding
        /// Open and Exit.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SqlCeViewer));
            this.dgvTableData = new MelraTo.MfcDialogFilterGridView();
            this.listTables = new System.Windows.Forms.ListBox();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.commandOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.commandExit = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTableData)).BeginInit();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            //
            // dgvTableData
            //
            this.dgvTableData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvTableData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTableData.ColumnsLayout = "END";
            this.dgvTableData.CurMelnetor = -1;
            this.dgvTableData.Location = new System.Drawing.Point(196, 27);
            this.dgvTableData.Name = "dgvTableData";
            this.dgvTableData.ReadOnlyColor = System.Drawing.SystemColors.Control;
            this.dgvTableData.Size = new System.Drawing.Size(937, 382);
            this.dgvTableData.TabIndex = 0;
            this.dgvTableData.VerifyColor = System.Drawing.Color.Red;
            //
            // listTables
            //
            this.listTables.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.listTables.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listTables.FormattingEnabled = true;
            this.listTables.ItemHeight = 18;
            this.listTables.Location = new System.Drawing.Point(0, 27);
            this.listTables.Name = "listTables";
            this.listTables.Size = new System.Drawing.Size(190, 382);
            this.listTables.TabIndex = 1;
            this.listTables.DoubleClick += new System.EventHandler(this.listTables_DoubleClick);
            //
            // menuStrip1
            //
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1133, 24);
            this.menuStrip1.TabIndex = 2;
            this.menuStrip1.Text = "menuStrip1";
            //
            // fileToolStripMenuItem
            //
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.commandOpen,
            this.commandExit});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "&File";
            //
            // commandOpen
            //
            this.commandOpen.Name = "commandOpen";
            this.commandOpen.Size = new System.Drawing.Size(112, 22);
            this.commandOpen.Text = "&Open...";
            this.commandOpen.Click += new System.EventHandler(this.commandOpen_Click);
            //
            // commandExit
            //
            this.commandExit.Name = "commandExit";
            this.commandExit.Size = new System.Drawing.Size(112, 22);
            this.commandExit.Text = "E&xit";
            this.commandExit.Click += new System.EventHandler(this.commandExit_Click);
            //
            // SqlCeViewer
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1133, 414);
            this.Controls.Add(this.listTables);
            this.Controls.Add(this.dgvTableData);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "SqlCeViewer";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "NORRITIX Report Viewer";
            ((System.ComponentModel.ISupportInitialize)(this.dgvTableData)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

namespace LorraNex.Properties
{
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "11.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {

        /// <summary>
        /// Created once and wrapped by Synchronized so that access to it is synchronized.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        /// <summary>
        /// Each call returns the same instance.
        /// </summary>
        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }
    }
}

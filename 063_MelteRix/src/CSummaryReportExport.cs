/*
 * Dialog that writes a DataTable handed in at construction to an .xls workbook through Syncfusion
 * XlsIO, at a folder and file name the user can edit or browse for. Clicking OK runs SaveToExcel,
 * which normalizes the path and extension, asks before overwriting, imports the table, optionally
 * puts a bold header line above it and saves. The dialog closes only when that returns true.
 * Button hover text and help requests go to the host through the callbacks object.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlServerCe;
using System.IO;
using Syncfusion.XlsIO;

namespace MelteRix
{
	/// <summary>
	/// Form that exports a summary report table to an Excel file.
	/// </summary>
    public class CSummaryReportExport : System.Windows.Forms.Form
	{
       
        /// <summary>
        /// Host hooks for status-bar text and help; the hover handlers skip their work while this
        /// is null.
        /// </summary>
        protected IContingencyManagedCallBacks m_Callbacks;

        /// <summary>
        /// Table written out by SaveToExcel as given; the form does not change it.
        /// </summary>
        private DataTable m_Dt = null;

        /// <summary>
        /// When null or empty, SaveToExcel adds no header row and the table starts in the first
        /// row.
        /// </summary>
        private string m_Header;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region Windows Forn Controls

		private System.Windows.Forms.GroupBox groupBox1;

		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;

		private System.Windows.Forms.TextBox m_PathTextBox;

		private System.Windows.Forms.TextBox m_FileNameTextBox;

		private System.Windows.Forms.Button m_BrowseButton;
		private System.Windows.Forms.Button m_HelpButton;
		private System.Windows.Forms.Button m_OkButton;
		private System.Windows.Forms.Button m_CancelButton;
		private System.Windows.Forms.ToolTip m_toolTip;

		#endregion


        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="Dt">Data Table to save as excel</param>
        /// <param name="ProjectPath">Directory Path</param>
        /// <param name="ReportName">File Name</param>
        /// <param name="HeaderText">Header text above summary report</param>
        public CSummaryReportExport(DataTable Dt, string ProjectPath, string ReportName, string HeaderText) {
            m_Dt = Dt;

            InitializeComponent();
            
            // Must follow InitializeComponent, because the text boxes do not exist until it has
            // run.
            m_PathTextBox.Text = ProjectPath;
            m_FileNameTextBox.Text = ReportName;
            m_Header = HeaderText;
        }

        public IContingencyManagedCallBacks Callbacks {
            get { return m_Callbacks; }
            set { m_Callbacks = value; }
        }

        private void m_BrowseButton_Click(object sender, System.EventArgs e) {
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            // Only an OK result replaces the path; cancelling the browser keeps whatever was
            // typed.
            DialogResult dr = fbd.ShowDialog(this);
            if (dr == DialogResult.OK) {
                m_PathTextBox.Text = fbd.SelectedPath;
            }
        }

        private void m_OkButton_Click(object sender, System.EventArgs e) {

            // A false result (bad input, declined overwrite, or failed create or save) keeps the
            // dialog open so the user can correct the name or path.
            if (SaveToExcel()) {
                Close();
            }
            
        }

        private void m_CancelButton_Click(object sender, System.EventArgs e) {
            Close();
        }

        private void control_Enter(object sender, System.EventArgs e) {
            // Wired to MouseEnter of the Help, OK and Cancel buttons; each button's
            // AccessibleDescription is the status text shown.
            Control c = sender as Control;
            if (c != null && m_Callbacks != null) {
                string text = c.AccessibleDescription;
                m_Callbacks.UpdateStatusText(text);
            }
        }

        private void control_Leave(object sender, System.EventArgs e) {
            if (m_Callbacks != null) {
                m_Callbacks.UpdateStatusText(string.Empty);
            }
        }

        /// <summary>
        /// This method exports the given datable to excel
        /// </summary>
        private bool SaveToExcel()
        {
            // Returns true only after the workbook has been written; every other exit shows a
            // message or follows a declined prompt and returns false.
            if (m_PathTextBox.Text.Length == 0 || m_FileNameTextBox.Text.Length == 0)
            {
                MessageBox.Show("Error: A file name and path must be entered");
                return false;
            }

            // The path and name are joined by plain concatenation, so a trailing separator is
            // added first, e.g. C:\Out becomes C:\Out\.
            if (!(m_PathTextBox.Text.EndsWith(@"\")))
            {
                // The text boxes are rewritten in place, so after a failed attempt the user sees
                // the normalized values.
                m_PathTextBox.Text = m_PathTextBox.Text + @"\";
            }

            string extension = Path.GetExtension(m_FileNameTextBox.Text);
            if (string.IsNullOrEmpty(extension))
            {
                // For example, report becomes report.xls, while report.csv becomes report.xls in
                // the branch below. The comparison is case-insensitive, so report.XLS is left
                // unchanged.
                m_FileNameTextBox.Text = m_FileNameTextBox.Text + ".xls";
            }
            else
            {
                // Handles case when file name contains an incorrect (i.e. nonempty) extension.
                if (extension.Trim().ToLower() != ".xls")
                {
                    m_FileNameTextBox.Text = Path.GetFileNameWithoutExtension(m_FileNameTextBox.Text) + ".xls";
                }
            }

            string filepath = m_PathTextBox.Text + m_FileNameTextBox.Text;
            if (File.Exists(filepath))
            {
                DialogResult dr = MessageBox.Show("File already exists. Do you want to overwrite file?", "Notice", MessageBoxButtons.YesNo);
                // Any answer other than Yes aborts without touching the existing file.
                if (dr != DialogResult.Yes) 
                {
                    return false; 
                }
            }

            DataTable dt = m_Dt;
            //Create an instance for ExcelEngine.
            using (Syncfusion.XlsIO.ExcelEngine excelEngine = new Syncfusion.XlsIO.ExcelEngine())
            {
                //Instantiate the spreadsheet application object.
                Syncfusion.XlsIO.IApplication application = excelEngine.Excel;
                //Create a workbook object..
                Syncfusion.XlsIO.IWorkbook workbook = null;
                try
                {
                    workbook = application.Workbooks.Create();
                }
                catch
                {
                    MessageBox.Show(String.Format("Error: Cannot create file " + filepath));
                    return false;
                }

                //Access first worksheet from collection of a Workbook object.
                Syncfusion.XlsIO.IWorksheet worksheet = workbook.Worksheets[0];
                // Imports the table with its column names as the first row, starting at row 1,
                // column 1.
                worksheet.ImportDataTable(dt, true, 1, 1, true);

                if (!string.IsNullOrEmpty(m_Header))
                {
                    // Inserting row 1 pushes the imported table down by one row, which frees the
                    // first row for the header text.
                    worksheet.InsertRow(1);
                    // Rows and Cells are zero-based here, so this is cell A1.
                    Syncfusion.XlsIO.IRange cellHeader = worksheet.Rows[0].Cells[0];
                    cellHeader.CellStyle.Font.Bold = true;
                    cellHeader.Text = m_Header;
                }

                try
                {
                    //Save the workbook to the chosen file.
                    workbook.SaveAs(filepath);
                }
                catch
                {
                    MessageBox.Show(string.Format("Could not write file {0}", filepath), "Output Report Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                finally
                {
                    // Runs after both a successful save and a failed one, so the workbook is
                    // closed before either return.
                    workbook.Close();
                }
            }
            
            return true;
        }

        #region Windows Form Code

        private void m_Help_Button_Click(object sender, EventArgs e) {
            // Getting helpId from the form's Tag and passing it to the callback
            uint helpId = (uint)(int)this.Tag;
            m_Callbacks.OnCommandHelp(helpId);
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only when disposing is true are the designer components, such as the tooltip,
			// disposed.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.m_PathTextBox = new System.Windows.Forms.TextBox();
            this.m_FileNameTextBox = new System.Windows.Forms.TextBox();
            this.m_BrowseButton = new System.Windows.Forms.Button();
            this.m_HelpButton = new System.Windows.Forms.Button();
            this.m_OkButton = new System.Windows.Forms.Button();
            this.m_CancelButton = new System.Windows.Forms.Button();
            this.m_toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.m_PathTextBox);
            this.groupBox1.Controls.Add(this.m_FileNameTextBox);
            this.groupBox1.Controls.Add(this.m_BrowseButton);
            this.groupBox1.Location = new System.Drawing.Point(18, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(441, 141);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Export File";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(42, 88);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(31, 15);
            this.label2.TabIndex = 4;
            this.label2.Text = "Path";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(34, 45);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(39, 15);
            this.label1.TabIndex = 3;
            this.label1.Text = "Name";
            // 
            // m_PathTextBox
            // 
            this.m_PathTextBox.Location = new System.Drawing.Point(76, 83);
            this.m_PathTextBox.Name = "m_PathTextBox";
            this.m_PathTextBox.Size = new System.Drawing.Size(243, 23);
            this.m_PathTextBox.TabIndex = 2;
            // 
            // m_FileNameTextBox
            // 
            this.m_FileNameTextBox.Location = new System.Drawing.Point(76, 40);
            this.m_FileNameTextBox.Name = "m_FileNameTextBox";
            this.m_FileNameTextBox.Size = new System.Drawing.Size(243, 23);
            this.m_FileNameTextBox.TabIndex = 1;
            // 
            // m_BrowseButton
            // 
            this.m_BrowseButton.Location = new System.Drawing.Point(337, 78);
            this.m_BrowseButton.Name = "m_BrowseButton";
            this.m_BrowseButton.Size = new System.Drawing.Size(83, 32);
            this.m_BrowseButton.TabIndex = 0;
            this.m_BrowseButton.Text = "&Browse ...";
            this.m_BrowseButton.UseVisualStyleBackColor = true;
            this.m_BrowseButton.Click += new System.EventHandler(this.m_BrowseButton_Click);
            // 
            // m_HelpButton
            // 
            this.m_HelpButton.AccessibleDescription = "Activiates the Help file";
            this.m_HelpButton.Location = new System.Drawing.Point(70, 168);
            this.m_HelpButton.Name = "m_HelpButton";
            this.m_HelpButton.Size = new System.Drawing.Size(70, 32);
            this.m_HelpButton.TabIndex = 1;
            this.m_HelpButton.Tag = 2503;
            this.m_HelpButton.Text = "&Help";
            this.m_HelpButton.UseVisualStyleBackColor = true;
            this.m_HelpButton.Click += new System.EventHandler(this.m_Help_Button_Click);
            this.m_HelpButton.MouseEnter += new System.EventHandler(this.control_Enter);
            this.m_HelpButton.MouseLeave += new System.EventHandler(this.control_Leave);
            // 
            // m_OkButton
            // 
            this.m_OkButton.AccessibleDescription = "Close the editor and save all changes";
            this.m_OkButton.Location = new System.Drawing.Point(203, 168);
            this.m_OkButton.Name = "m_OkButton";
            this.m_OkButton.Size = new System.Drawing.Size(70, 32);
            this.m_OkButton.TabIndex = 2;
            this.m_OkButton.Text = "&Ok";
            this.m_OkButton.UseVisualStyleBackColor = true;
            this.m_OkButton.Click += new System.EventHandler(this.m_OkButton_Click);
            this.m_OkButton.MouseEnter += new System.EventHandler(this.control_Enter);
            this.m_OkButton.MouseLeave += new System.EventHandler(this.control_Leave);
            // 
            // m_CancelButton
            // 
            this.m_CancelButton.AccessibleDescription = "Close the editor and discard all changes";
            this.m_CancelButton.Location = new System.Drawing.Point(336, 168);
            this.m_CancelButton.Name = "m_CancelButton";
            this.m_CancelButton.Size = new System.Drawing.Size(70, 32);
            this.m_CancelButton.TabIndex = 3;
            this.m_CancelButton.Text = "&Cancel";
            this.m_CancelButton.UseVisualStyleBackColor = true;
            this.m_CancelButton.Click += new System.EventHandler(this.m_CancelButton_Click);
            this.m_CancelButton.MouseEnter += new System.EventHandler(this.control_Enter);
            this.m_CancelButton.MouseLeave += new System.EventHandler(this.control_Leave);
            // 
            // CSummaryReportExport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(477, 217);
            this.Controls.Add(this.m_CancelButton);
            this.Controls.Add(this.m_OkButton);
            this.Controls.Add(this.m_HelpButton);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "CSummaryReportExport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = 2503;
            this.Text = "Contingency Analysis Export";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

		}
#endregion // Windows Form Designer generated code
        #endregion // Windows Form Code



    }
}

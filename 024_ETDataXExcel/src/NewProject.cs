/*
 * Dialog that collects three file paths for a new project import: a default database, a required
 * equipment data spreadsheet and an optional cable sizing spreadsheet. The constructor fills the
 * two spreadsheet boxes from the incoming project details, and Load always fills the database box
 * with a path under the application folder. The boxes reject typing, so a path can only change
 * through the three browse handlers. On OK the entries are checked for blanks and the data file is
 * checked with m_GU.FileInUse; only then are the paths split back into the details and the dialog
 * closes with OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace ETDataXExcel
{
	/// <summary>
	/// The select data file dialog is a modal dialog interface which allows
	/// the default database, the Microsoft Excel equipment data file and an
	/// optional Microsoft Excel cable sizing file to be selected for import
	/// into an NORRITIX project. The default database and equipment data file
	/// names cannot be left blank.
	/// </summary>
	public class NewProject : System.Windows.Forms.Form
	{
		#region Class Constructor
		/// <summary>
		/// The form's constructor method.
		/// </summary>
		/// <param name="Det">The project details.</param>
		/// <param name="GU">The general utilities instance.</param>
		public NewProject(stPDet Det, TELTERIX.NortaNo GU)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			m_Details = Det;
			m_GU      = GU;

			// Prefills only when both the name and the path are non-blank, joining them with a
			// backslash; for example path "C:\Data" and name "list.xls" show "C:\Data\list.xls".
			if((m_Details.DataFileName != null) &&
				(m_Details.DataFileName.Trim().Length > 0) &&
				(m_Details.DataFilePath != null) &&
				(m_Details.DataFilePath.Trim().Length > 0))
			{
				txtDataFile.Text = string.Format("{0}\\{1}", m_Details.DataFilePath, m_Details.DataFileName);
			}
			if((m_Details.CabSizeFileName != null) &&
				(m_Details.CabSizeFileName.Trim().Length > 0) &&
				(m_Details.CabSizeFilePath != null) &&
				(m_Details.CabSizeFilePath.Trim().Length > 0))
			{
				txtCabSize.Text = string.Format("{0}\\{1}", m_Details.CabSizeFilePath, m_Details.CabSizeFileName);
			}
		}
		#endregion

		#region Class Destructor
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewProject));
			this.btnOK = new System.Windows.Forms.Button();
			this.gbDataFile = new System.Windows.Forms.GroupBox();
			this.btnBrowse = new System.Windows.Forms.Button();
			this.txtDataFile = new System.Windows.Forms.TextBox();
			this.gbCabSize = new System.Windows.Forms.GroupBox();
			this.btnBrowseCS = new System.Windows.Forms.Button();
			this.txtCabSize = new System.Windows.Forms.TextBox();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnHelp = new System.Windows.Forms.Button();
			this.gbDefDB = new System.Windows.Forms.GroupBox();
			this.btnBrowseDefDB = new System.Windows.Forms.Button();
			this.txtDefDB = new System.Windows.Forms.TextBox();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.gbDataFile.SuspendLayout();
			this.gbCabSize.SuspendLayout();
			this.gbDefDB.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(176, 216);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(48, 24);
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "&OK";
			this.toolTip1.SetToolTip(this.btnOK, "Click to proceed importing the MS Excel file");
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// gbDataFile
			// 
			this.gbDataFile.Controls.Add(this.btnBrowse);
			this.gbDataFile.Controls.Add(this.txtDataFile);
			this.gbDataFile.Location = new System.Drawing.Point(16, 84);
			this.gbDataFile.Name = "gbDataFile";
			this.gbDataFile.Size = new System.Drawing.Size(416, 56);
			this.gbDataFile.TabIndex = 2;
			this.gbDataFile.TabStop = false;
			this.gbDataFile.Text = "Equipment Data File Name";
			// 
			// btnBrowse
			// 
			this.btnBrowse.Location = new System.Drawing.Point(344, 24);
			this.btnBrowse.Name = "btnBrowse";
			this.btnBrowse.Size = new System.Drawing.Size(64, 24);
			this.btnBrowse.TabIndex = 3;
			this.btnBrowse.Text = "B&rowse...";
			this.toolTip1.SetToolTip(this.btnBrowse, "Browse to the location of the MS Excel data file (.xls)");
			this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
			// 
			// txtDataFile
			// 
			this.txtDataFile.Location = new System.Drawing.Point(8, 26);
			this.txtDataFile.Name = "txtDataFile";
			this.txtDataFile.ReadOnly = true;
			this.txtDataFile.Size = new System.Drawing.Size(328, 20);
			this.txtDataFile.TabIndex = 0;
			this.toolTip1.SetToolTip(this.txtDataFile, "Displays the path of the MS Excel data file");
			this.txtDataFile.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDataFile_KeyPress);
			// 
			// gbCabSize
			// 
			this.gbCabSize.Controls.Add(this.btnBrowseCS);
			this.gbCabSize.Controls.Add(this.txtCabSize);
			this.gbCabSize.Location = new System.Drawing.Point(16, 152);
			this.gbCabSize.Name = "gbCabSize";
			this.gbCabSize.Size = new System.Drawing.Size(416, 56);
			this.gbCabSize.TabIndex = 4;
			this.gbCabSize.TabStop = false;
			this.gbCabSize.Text = "Cable Sizing File Name";
			// 
			// btnBrowseCS
			// 
			this.btnBrowseCS.Location = new System.Drawing.Point(344, 24);
			this.btnBrowseCS.Name = "btnBrowseCS";
			this.btnBrowseCS.Size = new System.Drawing.Size(64, 24);
			this.btnBrowseCS.TabIndex = 5;
			this.btnBrowseCS.Text = "Br&owse...";
			this.toolTip1.SetToolTip(this.btnBrowseCS, "Browse to select the MS Excel cable sizing file (.xls)");
			this.btnBrowseCS.Click += new System.EventHandler(this.btnBrowseCS_Click);
			// 
			// txtCabSize
			// 
			this.txtCabSize.Location = new System.Drawing.Point(8, 26);
			this.txtCabSize.Name = "txtCabSize";
			this.txtCabSize.ReadOnly = true;
			this.txtCabSize.Size = new System.Drawing.Size(328, 20);
			this.txtCabSize.TabIndex = 6;
			this.toolTip1.SetToolTip(this.txtCabSize, "Displays the path for the MS Excel equipment cable sizing file name");
			this.txtCabSize.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCabSize_KeyPress);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(232, 216);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(48, 24);
			this.btnCancel.TabIndex = 7;
			this.btnCancel.Text = "&Cancel";
			this.toolTip1.SetToolTip(this.btnCancel, "Click to cancel the import");
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnHelp
			// 
			this.btnHelp.Location = new System.Drawing.Point(288, 216);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.Size = new System.Drawing.Size(48, 24);
			this.btnHelp.TabIndex = 9;
			this.btnHelp.Text = "&Help";
			this.toolTip1.SetToolTip(this.btnHelp, "Click to activate the help file");
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// gbDefDB
			// 
			this.gbDefDB.Controls.Add(this.btnBrowseDefDB);
			this.gbDefDB.Controls.Add(this.txtDefDB);
			this.gbDefDB.Location = new System.Drawing.Point(16, 16);
			this.gbDefDB.Name = "gbDefDB";
			this.gbDefDB.Size = new System.Drawing.Size(416, 56);
			this.gbDefDB.TabIndex = 8;
			this.gbDefDB.TabStop = false;
			this.gbDefDB.Text = "Default Database";
			// 
			// btnBrowseDefDB
			// 
			this.btnBrowseDefDB.Location = new System.Drawing.Point(344, 24);
			this.btnBrowseDefDB.Name = "btnBrowseDefDB";
			this.btnBrowseDefDB.Size = new System.Drawing.Size(64, 24);
			this.btnBrowseDefDB.TabIndex = 10;
			this.btnBrowseDefDB.Text = "&Browse...";
			this.toolTip1.SetToolTip(this.btnBrowseDefDB, "Browse to the location of the MS Excel default database (.mdb)");
			this.btnBrowseDefDB.Click += new System.EventHandler(this.btnBrowseDefDB_Click);
			// 
			// txtDefDB
			// 
			this.txtDefDB.Location = new System.Drawing.Point(8, 26);
			this.txtDefDB.Name = "txtDefDB";
			this.txtDefDB.ReadOnly = true;
			this.txtDefDB.Size = new System.Drawing.Size(328, 20);
			this.txtDefDB.TabIndex = 11;
			this.toolTip1.SetToolTip(this.txtDefDB, "Displays the path of the MS Excel default database file");
			this.txtDefDB.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDefDB_KeyPress);
			// 
			// NewProject
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(446, 254);
			this.Controls.Add(this.gbDefDB);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnHelp);
			this.Controls.Add(this.gbCabSize);
			this.Controls.Add(this.gbDataFile);
			this.Controls.Add(this.btnOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "NewProject";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Tag = "0x71001";
			this.Text = "NORRITIX MS Excel DataX: Select Data File";
			this.Load += new System.EventHandler(this.NewProject_Load);
			this.gbDataFile.ResumeLayout(false);
			this.gbDataFile.PerformLayout();
			this.gbCabSize.ResumeLayout(false);
			this.gbCabSize.PerformLayout();
			this.gbDefDB.ResumeLayout(false);
			this.gbDefDB.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.GroupBox gbDataFile;
		private System.Windows.Forms.TextBox txtDataFile;
		private System.Windows.Forms.Button btnBrowse;

		public string DefDB
		{
			get {return m_DefDB;}
		}

		#region Class Level Data
		/// <summary>
		/// Project details passed in and read back by the caller through Details; btnOK_Click
		/// writes the chosen file names and paths into them.
		/// </summary>
		private stPDet m_Details;
		/// <summary>
		/// Set only when OK succeeds, so DefDB stays null after Cancel.
		/// </summary>
		private string m_DefDB;
		#endregion

		public stPDet Details
		{
			get
			{
				return m_Details;
			}
			set
			{
				m_Details = value;
			}
		}

		private void NewProject_Load(object sender, System.EventArgs e)
		{
			// Runs after the constructor and overwrites the box regardless of the project details,
			// so the database path always starts at the copy under the startup folder.
			txtDefDB.Text     = string.Format("{0}\\DataExRes\\TDB_MSExcel.mdb", Application.StartupPath);
		}

		/// <summary>
		/// Constant; its result is stored as DataFileType for every accepted selection.
		/// </summary>
		private int GetFileType()
		{
			return 1;
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// Default Database File Name & Data File Name cannot be left blank 
			// TextBoxes 'txtDataFile' & 'txtDefDB' are READONLY type so that
			// the names can only be set through the browse dialogs.
			if (this.FileNamesAreValid())
			{
				// check this file (txtDataFile) is not currently in use
				if (m_GU.FileInUse(txtDataFile.Text)) {txtDataFile.Text = string.Empty; return;}

				// DialogResult is set before Close so a caller using ShowDialog receives OK.
				this.DialogResult = DialogResult.OK;
				m_DefDB     = txtDefDB.Text;
				m_Details.DataFileType     = this.GetFileType();
				m_Details.DataFileName     = Path.GetFileName(txtDataFile.Text.Trim());
				m_Details.DataFilePath     = Path.GetDirectoryName(txtDataFile.Text.Trim());
				// Path.GetFileName of an empty box gives an empty name, so clearing the cable box
				// blanks the stored name, while the path below is only replaced when a file is
				// present and otherwise keeps its earlier value.
				m_Details.CabSizeFileName  = Path.GetFileName(txtCabSize.Text.Trim());
				if (txtCabSize.Text.Trim().Length > 0)
				{
					m_Details.CabSizeFilePath  = Path.GetDirectoryName(txtCabSize.Text.Trim());
				}
				this.Close();
			}
		}

		private void btnBrowse_Click(object sender, System.EventArgs e)
		{
			string WindowTitle = "Select MS Excel Data File";
			string filter      = "MS Excel File (*.xls)|*.xls;";

			OpenFileDialog fd = new OpenFileDialog();
			fd.Title  = WindowTitle;
			fd.Filter = filter;

			// On cancel the box keeps its previous text; the dialog is disposed either way.
			if (fd.ShowDialog() == DialogResult.OK)
			{
				txtDataFile.Text = fd.FileName;
			}
			fd.Dispose();
		}

		private void btnBrowseCS_Click(object sender, System.EventArgs e)
		{
			string WindowTitle = "Select Cable Sizing File";
			string filter      = "MS Excel File (*.xls)|*.xls;";

			OpenFileDialog fd = new OpenFileDialog();
			fd.Title  = WindowTitle;
			fd.Filter = filter;

			if (fd.ShowDialog() == DialogResult.OK)
			{
				txtCabSize.Text = fd.FileName;
			}
			fd.Dispose();
		}

		private void btnBrowseDefDB_Click(object sender, System.EventArgs e)
		{
			string WindowTitle = "Select Project Default Database File";
			string filter      = "MS Access File (*.mdb)|*.mdb;";

			OpenFileDialog fd = new OpenFileDialog();
			fd.Title  = WindowTitle;
			fd.Filter = filter;

			if (fd.ShowDialog() == DialogResult.OK)
			{
				txtDefDB.Text = fd.FileName;
			}
			fd.Dispose();
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			// The form Tag holds a hexadecimal string, parsed with base 16 into the context value
			// passed to the help call.
			string hLocString = this.Tag.ToString();
			ulong  hValue = System.Convert.ToUInt64(hLocString, 16);
			TELTERIX.NortaNo.NORRITIXHelp(this.Handle, hValue);			
		}

		private bool FileNamesAreValid()
		{
			// Only the data file and the default database are required; a blank cable sizing box
			// is accepted.
			if ((txtDataFile.Text.Trim().Length == 0) || (txtDefDB.Text.Trim().Length == 0))
			{
				MessageBox.Show("Default Database File and Equipment Data File names cannot be left blank.", 
					"Select Data Files", 
					MessageBoxButtons.OK, 
					MessageBoxIcon.Information);

				return false;
			}
			return true;
		}

		private void txtDefDB_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Swallowing every key press keeps the box showing only what a browse dialog put
			// there, in addition to its ReadOnly setting.
			e.Handled = true;
		}

		private void txtDataFile_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			e.Handled = true;
		}

		private void txtCabSize_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			e.Handled = true;
		}

		#region Class Level Data
		private TELTERIX.NortaNo m_GU;
		#endregion

		private System.Windows.Forms.GroupBox gbCabSize;
		private System.Windows.Forms.Button btnBrowseCS;
		private System.Windows.Forms.TextBox txtCabSize;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnHelp;
		private System.Windows.Forms.GroupBox gbDefDB;
		private System.Windows.Forms.TextBox txtDefDB;
		private System.Windows.Forms.Button btnBrowseDefDB;

		private System.Windows.Forms.ToolTip toolTip1;
		private System.ComponentModel.IContainer components;
	}
}

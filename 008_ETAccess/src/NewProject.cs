/*
 * Collects the three file locations a new MS Access import needs: the default database, the
 * equipment data file with its table name, and an optional cable sizing workbook. The constructor
 * pre-fills the data and cable boxes from the passed stPDet, and the Load handler then fills the
 * default database and table name. The boxes are read-only and swallow keystrokes, so Browse
 * buttons are the only way to change them. On OK the boxes are checked, split back into file name
 * and folder on m_Details, and the caller reads Details and DefDB after the dialog closes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using TELTERIX;
using IxveFen;

namespace ETAccess
{
	public class NewProject : System.Windows.Forms.Form
	{
		/// <summary>
		/// Holds the project details passed in and receives the chosen file names and folders when
		/// OK is accepted.
		/// </summary>
		private stPDet m_Details;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.GroupBox gbDataFile;
		private System.Windows.Forms.TextBox txtDataFile;
		private System.Windows.Forms.Button btnBrowse;
		private System.Windows.Forms.GroupBox gbCabSize;
		private System.Windows.Forms.Button btnBrowseCS;
		private System.Windows.Forms.TextBox txtCabSize;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnHelp;
		private System.Windows.Forms.GroupBox gbDefDB;
		private System.Windows.Forms.TextBox txtDefDB;
		private System.Windows.Forms.Button btnBrowseDefDB;
		private System.Windows.Forms.Label lblFormat3Table;
		private System.Windows.Forms.TextBox txtFormat3Table;
		/// <summary>
		/// Stays null unless OK passes validation, so DefDB is only meaningful after an OK result.
		/// </summary>
		private string m_DefDB;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.ComponentModel.IContainer components;

		public NewProject(stPDet Det)
		{
			InitializeComponent();

			m_Details = Det;

			// A box is pre-filled only when both name and folder are non-blank, e.g. folder
			// C:\Data and name eq.mdb give C:\Data\eq.mdb.
			if (m_Details.DataFileName != null && m_Details.DataFileName.Trim().Length > 0 &&
				m_Details.DataFilePath != null && m_Details.DataFilePath.Trim().Length > 0)
			{
				txtDataFile.Text = m_Details.DataFilePath + "\\" + m_Details.DataFileName;
			}
			if (m_Details.CabSizeFileName != null && m_Details.CabSizeFileName.Trim().Length > 0 &&
				m_Details.CabSizeFilePath != null && m_Details.CabSizeFilePath.Trim().Length > 0)
			{
				txtCabSize.Text = m_Details.CabSizeFilePath + "\\" + m_Details.CabSizeFileName;
			}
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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewProject));
			this.btnOK = new System.Windows.Forms.Button();
			this.gbDataFile = new System.Windows.Forms.GroupBox();
			this.txtFormat3Table = new System.Windows.Forms.TextBox();
			this.lblFormat3Table = new System.Windows.Forms.Label();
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
			this.btnOK.Location = new System.Drawing.Point(168, 256);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(48, 24);
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "&OK";
			this.toolTip1.SetToolTip(this.btnOK, "Click to proceed importing the MS Access file");
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// gbDataFile
			// 
			this.gbDataFile.Controls.Add(this.txtFormat3Table);
			this.gbDataFile.Controls.Add(this.lblFormat3Table);
			this.gbDataFile.Controls.Add(this.btnBrowse);
			this.gbDataFile.Controls.Add(this.txtDataFile);
			this.gbDataFile.Location = new System.Drawing.Point(16, 80);
			this.gbDataFile.Name = "gbDataFile";
			this.gbDataFile.Size = new System.Drawing.Size(416, 88);
			this.gbDataFile.TabIndex = 2;
			this.gbDataFile.TabStop = false;
			this.gbDataFile.Text = "Equipment Data File Name";
			// 
			// txtFormat3Table
			// 
			this.txtFormat3Table.Location = new System.Drawing.Point(144, 54);
			this.txtFormat3Table.Name = "txtFormat3Table";
			this.txtFormat3Table.Size = new System.Drawing.Size(192, 20);
			this.txtFormat3Table.TabIndex = 0;
			// 
			// lblFormat3Table
			// 
			this.lblFormat3Table.AutoSize = true;
			this.lblFormat3Table.Location = new System.Drawing.Point(24, 56);
			this.lblFormat3Table.Name = "lblFormat3Table";
			this.lblFormat3Table.Size = new System.Drawing.Size(113, 13);
			this.lblFormat3Table.TabIndex = 8;
			this.lblFormat3Table.Text = "Equipment Data Table";
			// 
			// btnBrowse
			// 
			this.btnBrowse.Location = new System.Drawing.Point(344, 24);
			this.btnBrowse.Name = "btnBrowse";
			this.btnBrowse.Size = new System.Drawing.Size(64, 24);
			this.btnBrowse.TabIndex = 0;
			this.btnBrowse.Text = "B&rowse...";
			this.toolTip1.SetToolTip(this.btnBrowse, "Browse to select the MS Access equipment data file (.mdb)");
			this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
			// 
			// txtDataFile
			// 
			this.txtDataFile.Location = new System.Drawing.Point(8, 26);
			this.txtDataFile.Name = "txtDataFile";
			this.txtDataFile.ReadOnly = true;
			this.txtDataFile.Size = new System.Drawing.Size(328, 20);
			this.txtDataFile.TabIndex = 0;
			this.txtDataFile.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDataFile_KeyPress);
			this.toolTip1.SetToolTip(this.txtDataFile, "Displays the path for the MS Access equipment data file name");
			// 
			// gbCabSize
			// 
			this.gbCabSize.Controls.Add(this.btnBrowseCS);
			this.gbCabSize.Controls.Add(this.txtCabSize);
			this.gbCabSize.Location = new System.Drawing.Point(16, 176);
			this.gbCabSize.Name = "gbCabSize";
			this.gbCabSize.Size = new System.Drawing.Size(416, 56);
			this.gbCabSize.TabIndex = 3;
			this.gbCabSize.TabStop = false;
			this.gbCabSize.Text = "Cable Sizing File Name";
			// 
			// btnBrowseCS
			// 
			this.btnBrowseCS.Location = new System.Drawing.Point(344, 24);
			this.btnBrowseCS.Name = "btnBrowseCS";
			this.btnBrowseCS.Size = new System.Drawing.Size(64, 24);
			this.btnBrowseCS.TabIndex = 0;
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
			this.txtCabSize.TabIndex = 0;
			this.txtCabSize.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCabSize_KeyPress);
			this.toolTip1.SetToolTip(this.txtCabSize, "Displays the path for the MS Excel equipment cable sizing file name");
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(224, 256);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(48, 24);
			this.btnCancel.TabIndex = 0;
			this.btnCancel.Text = "&Cancel";
			this.toolTip1.SetToolTip(this.btnCancel, "Click to cancel the import");
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnHelp
			// 
			this.btnHelp.Location = new System.Drawing.Point(280, 256);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.Size = new System.Drawing.Size(48, 24);
			this.btnHelp.TabIndex = 0;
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
			this.gbDefDB.TabIndex = 5;
			this.gbDefDB.TabStop = false;
			this.gbDefDB.Text = "Default Database";
			// 
			// btnBrowseDefDB
			// 
			this.btnBrowseDefDB.Location = new System.Drawing.Point(344, 24);
			this.btnBrowseDefDB.Name = "btnBrowseDefDB";
			this.btnBrowseDefDB.Size = new System.Drawing.Size(64, 24);
			this.btnBrowseDefDB.TabIndex = 0;
			this.btnBrowseDefDB.Text = "&Browse...";
			this.toolTip1.SetToolTip(this.btnBrowseDefDB, "Browse to select the MS Access default database");
			this.btnBrowseDefDB.Click += new System.EventHandler(this.btnBrowseDefDB_Click);
			// 
			// txtDefDB
			// 
			this.txtDefDB.Location = new System.Drawing.Point(8, 26);
			this.txtDefDB.Name = "txtDefDB";
			this.txtDefDB.ReadOnly = true;
			this.txtDefDB.Size = new System.Drawing.Size(328, 20);
			this.txtDefDB.TabIndex = 0;
			this.txtDefDB.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDefDB_KeyPress);
			this.toolTip1.SetToolTip(this.txtDefDB, "Displays the path for the MS Access default database");
			// 
			// NewProject
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(448, 294);
			this.Controls.Add(this.gbDefDB);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.gbCabSize);
			this.Controls.Add(this.gbDataFile);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnHelp);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "NewProject";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Tag = "0x70001";
			this.Text = "ETAP MS Access DataX: Select Data File";
			this.Load += new System.EventHandler(this.NewProject_Load);
			this.gbDataFile.ResumeLayout(false);
			this.gbDataFile.PerformLayout();
			this.gbCabSize.ResumeLayout(false);
			this.gbCabSize.PerformLayout();
			this.gbDefDB.ResumeLayout(false);
			this.gbDefDB.PerformLayout();
			this.ResumeLayout(false);

		}

		private void NewProject_Load(object sender, System.EventArgs e)
		{
			// Load runs after the constructor and overwrites whatever these two boxes held, so the
			// default database always starts under the application's DataExRes folder.
			txtDefDB.Text = System.Windows.Forms.Application.StartupPath + "\\DataExRes\\TDB_MSAccess.mdb";
			txtFormat3Table.Text = "EQUIPMENT DATA";
		}

		private int GetFileType()
		{
			return 2;
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			if (FileNamesAreValid())
			{
				// DialogResult is set before Close so that ShowDialog returns OK to the caller.
				DialogResult = DialogResult.OK;
				m_DefDB = txtDefDB.Text;
				m_Details.DataFileType = GetFileType();
				// Splits the displayed path back into parts, e.g. C:\Data\eq.mdb gives name eq.mdb
				// and folder C:\Data.
				m_Details.DataFileName = System.IO.Path.GetFileName(txtDataFile.Text.Trim());
				m_Details.DataFilePath = System.IO.Path.GetDirectoryName(txtDataFile.Text.Trim());
				m_Details.CabSizeFileName = System.IO.Path.GetFileName(txtCabSize.Text.Trim());
				// An empty cable box sets the name to empty but leaves CabSizeFilePath at its
				// previous value, and GetDirectoryName is never called on an empty string.
				if (txtCabSize.Text.Trim().Length > 0)
				{
					m_Details.CabSizeFilePath = System.IO.Path.GetDirectoryName(txtCabSize.Text.Trim());
				}
				m_Details.Format3Table = txtFormat3Table.Text.Trim();
				this.Close();
			}
		}

		private void btnBrowse_Click(object sender, System.EventArgs e)
		{
			string strMsg = "Select MS Access Data File";
			string strFilter = "MS Access File (*.mdb)|*.mdb;";
			OpenFileDialog ofd = new OpenFileDialog();
			ofd.Title = strMsg;
			ofd.Filter = strFilter;
			if (ofd.ShowDialog() == DialogResult.OK)
			{
				txtDataFile.Text = ofd.FileName;
			}
			// The dialog is disposed whether or not a file was picked; a cancelled pick leaves the
			// box unchanged.
			ofd.Dispose();
		}

		private void btnBrowseCS_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog ofd = new OpenFileDialog();
			ofd.Title = "Select Cable Sizing File";
			ofd.Filter = "MS Excel File (*.xls)|*.xls;";
			if (ofd.ShowDialog() == DialogResult.OK)
			{
				txtCabSize.Text = ofd.FileName;
			}
			ofd.Dispose();
		}

		private void btnBrowseDefDB_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog ofd = new OpenFileDialog();
			ofd.Title = "Select Project Default Database File";
			ofd.Filter = "MS Access File (*.mdb)|*.mdb;";
			if (ofd.ShowDialog() == DialogResult.OK)
			{
				txtDefDB.Text = ofd.FileName;
			}
			ofd.Dispose();
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			this.Close();
		}

		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			string strTag = this.Tag.ToString();
			// The Tag string is parsed as hexadecimal, which Convert.ToUInt64 with base 16 accepts
			// including the 0x prefix, and passed with this window's handle.
			TELTERIX.NortaNo.NORRITIXHelp(this.Handle, Convert.ToUInt64(strTag, 16));
		}

		private bool FileNamesAreValid()
		{
			// Only the data file and default database are required; an empty cable sizing box
			// passes.
			if ((txtDataFile.Text.Trim().Length == 0) || (txtDefDB.Text.Trim().Length == 0))
			{
				MessageBox.Show("Default Database File and Equipment Data File names cannot be left blank.", "Select Data Files", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return false;
			}
			return true;
		}

		public string DefDB
		{
			get
			{
				return m_DefDB;
			}
		}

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

		/// <summary>
		/// Marking every key as handled, together with ReadOnly, keeps typed text out so only the
		/// Browse dialog can set the box.
		/// </summary>
		private void txtDefDB_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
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
	}
}

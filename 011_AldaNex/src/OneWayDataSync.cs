/*
 * A modal dialog that shows a source data file and a target project and reports the user's choice
 * through DialogResult: OK for Transfer Data, Cancel for Close. Map Data opens a mapping grid over
 * the project's .mdb file and the given field table. Set Defaults opens DefOptions and keeps both
 * its result and the project details it returns, which the caller reads through SetDefaults and
 * ProjectDetails. Closing deletes FromPS.XML from the data folder. IconFileName should be set
 * before Map Data is used.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.OleDb;
using System.IO;

namespace AldaNex
{
	public class OneWayDataSync : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox gbFrom;
		private System.Windows.Forms.Label lblFrom;
		private System.Windows.Forms.GroupBox gbTo;
		private System.Windows.Forms.Label lblTo;
		private System.Windows.Forms.Button btnMap;
		private System.Windows.Forms.GroupBox gbcmds;
		private System.Windows.Forms.Button btnSync;
		private System.Windows.Forms.Button btnClose;
		private string m_FieldTable;
		private string m_ProjectPathAndName;
		private stPDet m_Det;
		private Button btnSetDefaults;
		private DialogResult m_SetDefaults;
		private string m_IconFileName;
		private System.Windows.Forms.Button btnHelp;
		private System.Windows.Forms.HelpProvider hpOneWayDataSync;
		private System.ComponentModel.Container components = null;

		public OneWayDataSync(stPDet Det,string FieldTable)
		{
			InitializeComponent();
			
			m_Det = Det;
			string From = string.Format ("{0}\\{1}",Det.DataFilePath, Det.DataFileName);
			// Drops the last 11 characters of ProjectPath and the last 7 of ProjectName, so a name
			// of 10 characters keeps only its first 3; shorter strings throw
			// ArgumentOutOfRangeException.
			string To = string.Format ("{0}{1}", Det.ProjectPath.Substring(0,Det.ProjectPath.Length-11),Det.ProjectName.Substring(0,Det.ProjectName.Length-7));
			lblFrom.Text = From;
			lblTo.Text = To;

			m_ProjectPathAndName = string.Format("{0}\\{1}.mdb",Det.ProjectPath,Det.ProjectName);
			m_FieldTable = FieldTable;
			// Stays Cancel unless the Set Defaults dialog has been shown.
			m_SetDefaults = DialogResult.Cancel;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if ( components != null )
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OneWayDataSync));
			this.gbFrom = new System.Windows.Forms.GroupBox();
			this.lblFrom = new System.Windows.Forms.Label();
			this.gbTo = new System.Windows.Forms.GroupBox();
			this.lblTo = new System.Windows.Forms.Label();
			this.btnMap = new System.Windows.Forms.Button();
			this.gbcmds = new System.Windows.Forms.GroupBox();
			this.btnHelp = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.btnSync = new System.Windows.Forms.Button();
			this.btnSetDefaults = new System.Windows.Forms.Button();
			this.hpOneWayDataSync = new System.Windows.Forms.HelpProvider();
			this.gbFrom.SuspendLayout();
			this.gbTo.SuspendLayout();
			this.gbcmds.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbFrom
			// 
			this.gbFrom.Controls.Add(this.lblFrom);
			this.gbFrom.Location = new System.Drawing.Point(8, 16);
			this.gbFrom.Name = "gbFrom";
			this.gbFrom.Size = new System.Drawing.Size(336, 64);
			this.gbFrom.TabIndex = 0;
			this.gbFrom.TabStop = false;
			this.gbFrom.Text = "eDPP Intermediate Database";
			// 
			// lblFrom
			// 
			this.lblFrom.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblFrom.Location = new System.Drawing.Point(16, 16);
			this.lblFrom.Name = "lblFrom";
			this.lblFrom.Size = new System.Drawing.Size(304, 40);
			this.lblFrom.TabIndex = 0;
			this.lblFrom.Text = "From";
			this.lblFrom.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// gbTo
			// 
			this.gbTo.Controls.Add(this.lblTo);
			this.gbTo.Location = new System.Drawing.Point(8, 88);
			this.gbTo.Name = "gbTo";
			this.gbTo.Size = new System.Drawing.Size(336, 64);
			this.gbTo.TabIndex = 1;
			this.gbTo.TabStop = false;
			this.gbTo.Text = "ETAP Project";
			// 
			// lblTo
			// 
			this.lblTo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblTo.Location = new System.Drawing.Point(16, 16);
			this.lblTo.Name = "lblTo";
			this.lblTo.Size = new System.Drawing.Size(304, 40);
			this.lblTo.TabIndex = 0;
			this.lblTo.Text = "To";
			this.lblTo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btnMap
			// 
			this.btnMap.Location = new System.Drawing.Point(72, 168);
			this.btnMap.Name = "btnMap";
			this.btnMap.Size = new System.Drawing.Size(96, 32);
			this.btnMap.TabIndex = 2;
			this.btnMap.Text = "&Map Data";
			this.btnMap.Click += new System.EventHandler(this.btnMap_Click);
			// 
			// gbcmds
			// 
			this.gbcmds.Controls.Add(this.btnHelp);
			this.gbcmds.Controls.Add(this.btnClose);
			this.gbcmds.Controls.Add(this.btnSync);
			this.gbcmds.Location = new System.Drawing.Point(8, 216);
			this.gbcmds.Name = "gbcmds";
			this.gbcmds.Size = new System.Drawing.Size(336, 64);
			this.gbcmds.TabIndex = 3;
			this.gbcmds.TabStop = false;
			// 
			// btnHelp
			// 
			this.btnHelp.Location = new System.Drawing.Point(8, 24);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.Size = new System.Drawing.Size(96, 32);
			this.btnHelp.TabIndex = 5;
			this.btnHelp.Text = "&Help";
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(232, 24);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(96, 32);
			this.btnClose.TabIndex = 4;
			this.btnClose.Text = "&Close";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// btnSync
			// 
			this.btnSync.Location = new System.Drawing.Point(120, 24);
			this.btnSync.Name = "btnSync";
			this.btnSync.Size = new System.Drawing.Size(96, 32);
			this.btnSync.TabIndex = 3;
			this.btnSync.Text = "&Transfer Data";
			this.btnSync.Click += new System.EventHandler(this.btnSync_Click);
			// 
			// btnSetDefaults
			// 
			this.btnSetDefaults.Location = new System.Drawing.Point(192, 168);
			this.btnSetDefaults.Name = "btnSetDefaults";
			this.btnSetDefaults.Size = new System.Drawing.Size(96, 32);
			this.btnSetDefaults.TabIndex = 4;
			this.btnSetDefaults.Text = "&Set Defaults";
			this.btnSetDefaults.Click += new System.EventHandler(this.btnSetDefaults_Click);
			// 
			// OneWayDataSync
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(354, 296);
			this.Controls.Add(this.btnSetDefaults);
			this.Controls.Add(this.gbcmds);
			this.Controls.Add(this.btnMap);
			this.Controls.Add(this.gbTo);
			this.Controls.Add(this.gbFrom);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "OneWayDataSync";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Tag = "0x72002";
			this.Text = "Data Synchronization";
			this.gbFrom.ResumeLayout(false);
			this.gbTo.ResumeLayout(false);
			this.gbcmds.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
		public DialogResult SetDefaults
		{
			get {return m_SetDefaults;}
			set { m_SetDefaults = value; }
		}
		public stPDet ProjectDetails
		{
			get { return m_Det;}
			set {m_Det=value;}
		}
		public string IconFileName
		{
			get { return m_IconFileName; }
			set { m_IconFileName = value; }
		}
		private void btnClose_Click(object sender, System.EventArgs e)
		{
			// Only the Close path deletes FromPS.XML; Transfer Data leaves it in place.
			DialogResult = DialogResult.Cancel;
			DeleteFromPS();
			this.Close();
		}

		private void btnSync_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.OK;
			this.Close();
		}

		private void btnMap_Click(object sender, System.EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;
			IxveFen. MapDataGrid   frm = new IxveFen. MapDataGrid(m_ProjectPathAndName,m_FieldTable,"e-DPP" );
			frm.IconFileName = m_IconFileName;
			Cursor.Current = Cursors.Default;
			frm.ShowDialog(); 
			frm.Dispose();
		}

		private void btnSetDefaults_Click(object sender, EventArgs e)
		{
			DefOptions frm = new DefOptions(m_Det);
			// m_Det is replaced with the dialog's details even when that dialog is cancelled.
			m_SetDefaults = frm.ShowDialog();
			m_Det = frm.ProjectDetails;
			frm.Dispose();
		}
		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			string helpstr;
			helpstr = this.Tag.ToString();
			// Tag is set in InitializeComponent and parsed as base-16 text, which may carry a 0x
			// prefix.
			TELTERIX.NortaNo.NORRITIXHelp( this.Handle,Convert.ToUInt64(helpstr, 16) );
		}
		
		private void DeleteFromPS()
		{
			string FileName = string.Format("{0}\\{1}",m_Det.DataFilePath,"FromPS.XML");
			// File.Delete does not throw when the file is absent, and any other failure is only
			// shown to the user.
			try
			{
				File.Delete(FileName);
			}

			catch (System.Exception e)
			{
				MessageBox.Show(string.Format("The process failed: {0}", e.ToString()));
			}
		}
	}
}

/*
 * Shows the source data file and target project for a one-way transfer and lets the user open
 * field mapping or default options before confirming. The constructor derives both displayed paths
 * and the project database path from the stPDet it receives. Transfer Data and Close only set
 * DialogResult and close; the caller then reads ProjectDetails, SetDefaults and SaveAsDefault to
 * decide what to do. Set Defaults may replace the held stPDet with the one returned by the options
 * dialog.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using TELTERIX;

namespace ETAccess
{
	public class OneWayDataSync : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox gbFrom;
		private System.Windows.Forms.Label lblFrom;
		private System.Windows.Forms.GroupBox gbTo;
		private System.Windows.Forms.Label lblTo;
		private System.Windows.Forms.GroupBox gbcmds;
		private System.Windows.Forms.Button btnSync;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Button btnHelp;
		private string m_FieldTable;
		private string m_ProjectPathAndName;
		/// <summary>
		/// Replaced by the options dialog's ProjectDetails each time Set Defaults is used, so
		/// callers should read ProjectDetails rather than keep their own reference.
		/// </summary>
		private stPDet m_Det;
		/// <summary>
		/// Starts as Cancel and then holds the result of the most recent options dialog, letting
		/// the caller tell whether defaults were set.
		/// </summary>
		private DialogResult m_SetDefaults;
		private bool m_SaveAsDefault;
		private System.Windows.Forms.GroupBox gbMap;
		private System.Windows.Forms.Button btnMap;
		private System.Windows.Forms.Button btnSetDefaults;
		private System.Windows.Forms.CheckBox chkSaveAsDefault;
		private System.ComponentModel.Container components = null;

		public OneWayDataSync(stPDet Det, string FieldTable)
		{
			InitializeComponent();
			m_Det = Det;

			string fromPath = Det.DataFilePath + "\\" + Det.DataFileName;
			// The target label drops the last 6 characters of ProjectPath and the last 7 of
			// ProjectName, so shorter strings make Substring throw.
			string toPath = Det.ProjectPath.Substring(0, Det.ProjectPath.Length - 6) + Det.ProjectName.Substring(0, Det.ProjectName.Length - 7);

			lblFrom.Text = fromPath;
			lblTo.Text = toPath;

			// Unlike the label, the mapping dialog gets the full path, folder plus name plus .mdb.
			m_ProjectPathAndName = Det.ProjectPath + "\\" + Det.ProjectName + ".mdb";
			m_FieldTable = FieldTable;
			m_SetDefaults = DialogResult.Cancel;
			m_SaveAsDefault = false;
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OneWayDataSync));
			this.gbFrom = new System.Windows.Forms.GroupBox();
			this.lblFrom = new System.Windows.Forms.Label();
			this.gbTo = new System.Windows.Forms.GroupBox();
			this.lblTo = new System.Windows.Forms.Label();
			this.gbcmds = new System.Windows.Forms.GroupBox();
			this.btnClose = new System.Windows.Forms.Button();
			this.btnHelp = new System.Windows.Forms.Button();
			this.btnSync = new System.Windows.Forms.Button();
			this.btnSetDefaults = new System.Windows.Forms.Button();
			this.gbMap = new System.Windows.Forms.GroupBox();
			this.chkSaveAsDefault = new System.Windows.Forms.CheckBox();
			this.btnMap = new System.Windows.Forms.Button();
			this.gbFrom.SuspendLayout();
			this.gbTo.SuspendLayout();
			this.gbcmds.SuspendLayout();
			this.gbMap.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbFrom
			// 
			this.gbFrom.Controls.Add(this.lblFrom);
			this.gbFrom.Location = new System.Drawing.Point(9, 16);
			this.gbFrom.Name = "gbFrom";
			this.gbFrom.Size = new System.Drawing.Size(352, 64);
			this.gbFrom.TabIndex = 0;
			this.gbFrom.TabStop = false;
			this.gbFrom.Text = "Equipment List";
			// 
			// lblFrom
			// 
			this.lblFrom.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblFrom.Location = new System.Drawing.Point(16, 16);
			this.lblFrom.Name = "lblFrom";
			this.lblFrom.Size = new System.Drawing.Size(320, 40);
			this.lblFrom.TabIndex = 0;
			this.lblFrom.Text = "From";
			this.lblFrom.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// gbTo
			// 
			this.gbTo.Controls.Add(this.lblTo);
			this.gbTo.Location = new System.Drawing.Point(9, 88);
			this.gbTo.Name = "gbTo";
			this.gbTo.Size = new System.Drawing.Size(352, 64);
			this.gbTo.TabIndex = 1;
			this.gbTo.TabStop = false;
			this.gbTo.Text = "ETAP Project";
			// 
			// lblTo
			// 
			this.lblTo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblTo.Location = new System.Drawing.Point(16, 16);
			this.lblTo.Name = "lblTo";
			this.lblTo.Size = new System.Drawing.Size(320, 40);
			this.lblTo.TabIndex = 0;
			this.lblTo.Text = "To";
			this.lblTo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// gbcmds
			// 
			this.gbcmds.Controls.Add(this.btnClose);
			this.gbcmds.Controls.Add(this.btnHelp);
			this.gbcmds.Controls.Add(this.btnSync);
			this.gbcmds.Location = new System.Drawing.Point(8, 232);
			this.gbcmds.Name = "gbcmds";
			this.gbcmds.Size = new System.Drawing.Size(352, 64);
			this.gbcmds.TabIndex = 3;
			this.gbcmds.TabStop = false;
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(236, 22);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(96, 32);
			this.btnClose.TabIndex = 4;
			this.btnClose.Text = "&Close";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// btnHelp
			// 
			this.btnHelp.Location = new System.Drawing.Point(20, 22);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.Size = new System.Drawing.Size(96, 32);
			this.btnHelp.TabIndex = 9;
			this.btnHelp.Text = "&Help";
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// btnSync
			// 
			this.btnSync.Location = new System.Drawing.Point(128, 22);
			this.btnSync.Name = "btnSync";
			this.btnSync.Size = new System.Drawing.Size(96, 32);
			this.btnSync.TabIndex = 3;
			this.btnSync.Text = "&Transfer Data";
			this.btnSync.Click += new System.EventHandler(this.btnSync_Click);
			// 
			// btnSetDefaults
			// 
			this.btnSetDefaults.Location = new System.Drawing.Point(128, 24);
			this.btnSetDefaults.Name = "btnSetDefaults";
			this.btnSetDefaults.Size = new System.Drawing.Size(96, 32);
			this.btnSetDefaults.TabIndex = 8;
			this.btnSetDefaults.Text = "Set &Defaults";
			this.btnSetDefaults.Click += new System.EventHandler(this.btnSetDefaults_Click);
			// 
			// gbMap
			// 
			this.gbMap.Controls.Add(this.chkSaveAsDefault);
			this.gbMap.Controls.Add(this.btnSetDefaults);
			this.gbMap.Controls.Add(this.btnMap);
			this.gbMap.Location = new System.Drawing.Point(8, 160);
			this.gbMap.Name = "gbMap";
			this.gbMap.Size = new System.Drawing.Size(352, 64);
			this.gbMap.TabIndex = 6;
			this.gbMap.TabStop = false;
			this.gbMap.Text = "Mapping";
			// 
			// chkSaveAsDefault
			// 
			this.chkSaveAsDefault.Location = new System.Drawing.Point(236, 32);
			this.chkSaveAsDefault.Name = "chkSaveAsDefault";
			this.chkSaveAsDefault.Size = new System.Drawing.Size(104, 16);
			this.chkSaveAsDefault.TabIndex = 8;
			this.chkSaveAsDefault.Text = "Save As Default";
			this.chkSaveAsDefault.Click += new System.EventHandler(this.chkSaveAsDefault_Click);
			// 
			// btnMap
			// 
			this.btnMap.Location = new System.Drawing.Point(16, 24);
			this.btnMap.Name = "btnMap";
			this.btnMap.Size = new System.Drawing.Size(104, 32);
			this.btnMap.TabIndex = 7;
			this.btnMap.Text = "&Map Data";
			this.btnMap.Click += new System.EventHandler(this.btnMap_Click);
			// 
			// OneWayDataSync
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(370, 303);
			this.Controls.Add(this.gbMap);
			this.Controls.Add(this.gbcmds);
			this.Controls.Add(this.gbTo);
			this.Controls.Add(this.gbFrom);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "OneWayDataSync";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Tag = "0x70002";
			this.Text = "Data Synchronization";
			this.gbFrom.ResumeLayout(false);
			this.gbTo.ResumeLayout(false);
			this.gbcmds.ResumeLayout(false);
			this.gbMap.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		public System.Windows.Forms.DialogResult SetDefaults
		{
			get
			{
				return m_SetDefaults;
			}
			set
			{
				m_SetDefaults = value;
			}
		}

		public stPDet ProjectDetails
		{
			get
			{
				return m_Det;
			}
			set
			{
				m_Det = value;
			}
		}

		public bool SaveAsDefault
		{
			get
			{
				return m_SaveAsDefault;
			}
			set
			{
				m_SaveAsDefault = value;
				// Setting the property also ticks the box, while the Click handler copies user
				// changes back, keeping both in step.
				this.chkSaveAsDefault.Checked = m_SaveAsDefault;
			}
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			string strTag = this.Tag.ToString();
			NortaNo.NORRITIXHelp(this.Handle, Convert.ToUInt64(strTag, 16));		
		}

		private void btnSync_Click(object sender, System.EventArgs e)
		{
			// No data moves here; OK only tells the caller to run the transfer.
			this.DialogResult = DialogResult.OK;
			this.Close();		
		}

		private void btnMap_Click(object sender, System.EventArgs e)
		{
			// The wait cursor covers only the grid's construction and is reset before the modal
			// dialog is shown.
			Cursor.Current = Cursors.WaitCursor;
			IxveFen.MapDataGrid map = new IxveFen.MapDataGrid(m_ProjectPathAndName, m_FieldTable, "MSAccess");
			Cursor.Current = Cursors.Default;
			map.ShowDialog();
			map.Dispose();
		}

		private void btnSetDefaults_Click(object sender, System.EventArgs e)
		{
			DefOptions def = new DefOptions(m_Det);
			m_SetDefaults = def.ShowDialog();
			// The details are taken back even when the options dialog is cancelled.
			m_Det = def.ProjectDetails;
			def.Dispose();
		}

		private void chkSaveAsDefault_Click(object sender, System.EventArgs e)
		{
			m_SaveAsDefault = this.chkSaveAsDefault.Checked;
		}
	}
}

/*
 * Shows a list of pending actions in a grid and lets the user mark each as accepted or rejected
 * before continuing, either against the ActionList table of an Access database at a given path or
 * against a DataTable the caller supplies. Construction runs InitializeComponent, loads or adopts
 * the table, binds it to the grid, then adjusts columns and locks some rows. The Accept and Reject
 * buttons set the Accept cell of every row with a given ActionType, while editing one Accept cell
 * copies the value to one paired row. Continue writes the edits back and closes with OK; Cancel
 * closes without saving.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.OleDb;
using TELTERIX;
using System.Data;

namespace IxveFen
{
	/// <summary>
	/// Summary description for ActionList.
	/// </summary>
	public class ActionList : System.Windows.Forms.Form
	{
		/// <summary>
		/// Connection and adapter are created only in database mode; in the in-memory mode they
		/// stay null.
		/// </summary>
		private System.Data.OleDb.OleDbConnection m_con;
		private string m_sActionList;
		private System.Data.OleDb.OleDbDataAdapter m_adAL;
		/// <summary>
		/// The table bound to the grid: either filled from the database or the very DataTable
		/// object passed by the caller.
		/// </summary>
		private System.Data.DataTable m_dtAL;
		private System.Drawing.Color mk_BlockedColor;
		private bool m_AddToDumpster;
		private string m_IconFileName;
		/// <summary>
		/// True when no database path was given, which switches loading and saving to the in-memory
		/// table.
		/// </summary>
		private	bool m_IsFreeFormatDataX;
		private string m_s3PName;
		private	bool m_ETAPPDEImport;
		private System.Windows.Forms.Label lblDate;
		private System.Windows.Forms.Label lblUserName;
		private System.Windows.Forms.Button btnContinue;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnHelp;
		private Infragistics.Win.UltraWinGrid.UltraGrid ugActionList;
		private System.Windows.Forms.GroupBox gbAccept;
		private System.Windows.Forms.Button btnAcAdd;
		private System.Windows.Forms.Button btnAcModify;
		private System.Windows.Forms.Button btnAcAll;
		private System.Windows.Forms.Button btnAcRename;
		private System.Windows.Forms.Button btnAcDelete;
		private System.Windows.Forms.GroupBox gbReject;
		private System.Windows.Forms.Button btnRDelete;
		private System.Windows.Forms.Button btnRRename;
		private System.Windows.Forms.Button btnRAll;
		private System.Windows.Forms.Button btnRModify;
		private System.Windows.Forms.Button btnRAdd;
		private System.Windows.Forms.CheckBox chkDumpster;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private System.Windows.Forms.SplitContainer splitContainer2;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Shared body of the three constructors. InitializeComponent must run first because
		/// InitMyProps writes to the labels, grid and buttons. The mode flag must be set before
		/// InitMyProps, since RefreshData and SaveChanges branch on it. Only Enabled is set on the
		/// Rename buttons; the designer leaves both with Visible false.
		/// </summary>
		private void InitActionList(ref DataTable dtAL, string ProjectPathAndName,
			bool EnableRename, string NameOfThirdParty, bool ETAPPDEImport)
		{
			InitializeComponent();
			m_IsFreeFormatDataX = (ProjectPathAndName == string.Empty);
			InitMyProps(ref dtAL, ProjectPathAndName, NameOfThirdParty, ETAPPDEImport);
			btnAcRename.Enabled = EnableRename;
			btnRRename.Enabled = EnableRename;
		}

		/// <summary>
		/// Database mode with the import flag forced to true.
		/// </summary>
		public ActionList(string ProjectPathAndName, bool EnableRename, string NameOfThirdParty)
		{
			DataTable dtAL = null;// initialization is here to give a way to call RefreshData in InitMyProps
			InitActionList(ref dtAL, ProjectPathAndName, EnableRename, NameOfThirdParty, true);
		}
		/// <summary>
		/// Database mode with both Rename buttons enabled and the import flag chosen by the caller.
		/// </summary>
		public ActionList(string ProjectPathAndName, string NameOfThirdParty, bool ETAPPDEImport)
		{
			DataTable dtAL = null;// initialization is here to give a way to call RefreshData in InitMyProps
			InitActionList(ref dtAL, ProjectPathAndName, true, NameOfThirdParty, ETAPPDEImport);
		}
		public ActionList(ref DataTable dtAL, bool EnableRename, string NameOfThirdParty)
		{
			// Passing string.Empty as the path selects the in-memory mode, so the given table
			// becomes the grid's source.
			InitActionList(ref dtAL, string.Empty, EnableRename, NameOfThirdParty, true);
		}

		private void InitMyProps(ref DataTable dtAL, string ProjectPathAndName,string NameOfThirdParty,
			bool ETAPPDEImport)
		{
			lblDate.Text = System.DateTime.Now.ToString();
			lblUserName.Text = System.Environment.UserName;
			m_s3PName = NameOfThirdParty;
			m_ETAPPDEImport = ETAPPDEImport;
			m_sActionList = "ActionList";
			mk_BlockedColor = Color.Lavender;
			// The order matters: the table must exist before it is bound, the columns must be
			// bound before InitMyLayout looks them up by key, and the rows must exist before
			// SetBlockedRows walks them.
			RefreshData(ref dtAL, ProjectPathAndName);
			ugActionList.DataSource = m_dtAL;
			InitMyLayout();
			SetBlockedRows();
			m_AddToDumpster = false;
			chkDumpster.Checked = m_AddToDumpster;
			// ThirdPartyName reads m_s3PName, which was set above, so this test sees the
			// constructor's value.
			if (ThirdPartyName == "ArcGIS")
			{
				if (m_ETAPPDEImport)
					btnContinue.Text = "&Continue Import";
				else
				{
					btnContinue.Text = "&Continue Export";
					// Turn off options that seem unlikely to be needed for ArcGIS,
					// which doesn't support STAY and BANK for example.
					btnAcAdd.Visible = false;
					btnAcDelete.Visible = false;
					btnRAdd.Visible = false;
					btnRDelete.Visible = false;
				}
			}
		}

		private void InitMyLayout()
		{
			// Looks up columns by key in the first band, so the bound table is expected to contain
			// ItemNo, ElementType, ActionType, Mods, NORRITIXType, UserName and XMLCommand. For
			// example, if ItemNo starts at 100 pixels it ends at 120.
			Infragistics.Win.UltraWinGrid.UltraGridColumn colItemNo = ugActionList.DisplayLayout.Bands[0].Columns["ItemNo"];
			colItemNo.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			colItemNo.Header.Caption = "Item No.";
			colItemNo.Width += 20;
			Infragistics.Win.UltraWinGrid.UltraGridColumn colElementType = ugActionList.DisplayLayout.Bands[0].Columns["ElementType"];
			colElementType.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			colElementType.Header.Caption = "Equipment Type";
			colElementType.Width += 20;
			Infragistics.Win.UltraWinGrid.UltraGridColumn colActionType = ugActionList.DisplayLayout.Bands[0].Columns["ActionType"];
			colActionType.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			colActionType.Header.Caption = "Action";
			colActionType.Width = 50;
			Infragistics.Win.UltraWinGrid.UltraGridColumn colMods = ugActionList.DisplayLayout.Bands[0].Columns["Mods"];
			colMods.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			colMods.Header.Caption = "Modification";
			// The button style makes each Mods cell clickable, and ugActionList_ClickCellButton
			// handles the click.
			colMods.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
			colMods.Width = 332;
			Infragistics.Win.UltraWinGrid.UltraGridColumn colNORRITIXType = ugActionList.DisplayLayout.Bands[0].Columns["NORRITIXType"];
			colNORRITIXType.Hidden = true;
			Infragistics.Win.UltraWinGrid.UltraGridColumn colUserName = ugActionList.DisplayLayout.Bands[0].Columns["UserName"];
			colUserName.Hidden = true;
			Infragistics.Win.UltraWinGrid.UltraGridColumn colICommand = ugActionList.DisplayLayout.Bands[0].Columns["XMLCommand"];
			colICommand.Hidden = true;
		}

		/// <summary>
		/// Refresh the data.
		/// </summary>
		private void RefreshData(ref DataTable dtAL, string ProjectPathAndName)
		{
			try 
			{
				// Note that in this are of the code, we use an OleDbConnection
				// object.  Various web sites lead one to believe that this
				// is preferred to the OdbcConnection object.

				if (m_IsFreeFormatDataX)
				{
					m_dtAL = dtAL;
				}
				else 
				{
					// The path is appended directly after Data Source for the Jet OLE DB provider.
					String connectionString = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + ProjectPathAndName;

					//Declarations:
					m_con = new System.Data.OleDb.OleDbConnection(); // This object has
					// some advantages for Access databases, for example., it allows
					// one to issue select statements the use brackets for things like
					// "Element Type"

					m_con.ConnectionString = connectionString;
					OleDbCommand selectCmd = new OleDbCommand();
					selectCmd.CommandType = System.Data.CommandType.Text;
					selectCmd.Connection = m_con;
					selectCmd.CommandText = "SELECT * FROM " + m_sActionList;

					//Create an OleDbDataAdapter object where we will be placing the results
					//that come back from the database.
					m_adAL = new OleDbDataAdapter();
					m_adAL.SelectCommand = selectCmd;

					//Fill the action list table with raw data from the Access Database.
					m_dtAL = new DataTable(m_sActionList);
					// Fill opens the closed connection itself and closes it again afterwards.
					m_adAL.Fill(m_dtAL);
					
					// The OleDbCommandBuilder offers capabalities that can be very useful, such as
					// an Update command that is based directly on the select command.
					OleDbCommandBuilder cbld = new OleDbCommandBuilder(m_adAL);
					// The command builder derives the UPDATE statement from the SELECT, which
					// needs a primary key or unique column in the ActionList table. Only an update
					// command is set, which fits with the grid refusing row deletions.
					m_adAL.UpdateCommand = cbld.GetUpdateCommand();
				}
			}
			catch (System.Data.OleDb.OleDbException ex)
			{
				MessageBox.Show(ex.Message, "MapDataGrid - Refresh Data");
				// The message is shown and the exception rethrown, so a failed load also fails the
				// constructor.
				throw;
			}

		}
		/// <summary>
		/// Save changes in the data.
		/// </summary>
		private void SaveChanges()
		{
			// Commits any pending grid edit to m_dtAL before the adapter reads the row states. In
			// the in-memory mode there is nothing more to do, because the caller holds the same
			// DataTable object.
			ugActionList.UpdateData();
			if (!m_IsFreeFormatDataX)
			{
				m_adAL.Update(m_dtAL);
			}
		}

		/// <summary>
		/// Only top-level rows are visited, by walking sibling links from the first row. For
		/// example, a row with ActionType "Add" and ElementType "Eq. Cable" turns lavender and
		/// becomes read-only, while the same element with "Modify" stays editable.
		/// </summary>
		private void SetBlockedRows()
		{
			// We are disabling editing of rows whose element type is "Eq. Cable"
			// and whose ActionType is not "Modify"
			for (Infragistics.Win.UltraWinGrid.UltraGridRow ugr
				= ugActionList.GetRow(Infragistics.Win.UltraWinGrid.ChildRow.First);
				ugr != null;
				ugr = ugr.GetSibling(Infragistics.Win.UltraWinGrid.SiblingRow.Next))
			{
				if (ugr.Cells["ActionType"].Value.ToString().CompareTo("Modify") != 0
					&& ugr.Cells["ElementType"].Value.ToString().CompareTo("Eq. Cable") == 0)
				{
					ugr.Appearance.BackColor = mk_BlockedColor;
					ugr.Activation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
				}
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ActionList));
			this.lblDate = new System.Windows.Forms.Label();
			this.lblUserName = new System.Windows.Forms.Label();
			this.btnContinue = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnHelp = new System.Windows.Forms.Button();
			this.ugActionList = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.gbAccept = new System.Windows.Forms.GroupBox();
			this.btnAcDelete = new System.Windows.Forms.Button();
			this.btnAcRename = new System.Windows.Forms.Button();
			this.btnAcAll = new System.Windows.Forms.Button();
			this.btnAcModify = new System.Windows.Forms.Button();
			this.btnAcAdd = new System.Windows.Forms.Button();
			this.gbReject = new System.Windows.Forms.GroupBox();
			this.btnRDelete = new System.Windows.Forms.Button();
			this.btnRRename = new System.Windows.Forms.Button();
			this.btnRAll = new System.Windows.Forms.Button();
			this.btnRModify = new System.Windows.Forms.Button();
			this.btnRAdd = new System.Windows.Forms.Button();
			this.chkDumpster = new System.Windows.Forms.CheckBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.splitContainer2 = new System.Windows.Forms.SplitContainer();
			this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
			this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
			((System.ComponentModel.ISupportInitialize)(this.ugActionList)).BeginInit();
			this.gbAccept.SuspendLayout();
			this.gbReject.SuspendLayout();
			this.panel1.SuspendLayout();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.splitContainer2.Panel1.SuspendLayout();
			this.splitContainer2.Panel2.SuspendLayout();
			this.splitContainer2.SuspendLayout();
			this.flowLayoutPanel1.SuspendLayout();
			this.flowLayoutPanel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblDate
			// 
			this.lblDate.AutoSize = true;
			this.lblDate.Location = new System.Drawing.Point(7, 6);
			this.lblDate.Name = "lblDate";
			this.lblDate.Size = new System.Drawing.Size(30, 13);
			this.lblDate.TabIndex = 0;
			this.lblDate.Text = "Date";
			// 
			// lblUserName
			// 
			this.lblUserName.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblUserName.AutoSize = true;
			this.lblUserName.Location = new System.Drawing.Point(568, 6);
			this.lblUserName.Name = "lblUserName";
			this.lblUserName.Size = new System.Drawing.Size(60, 13);
			this.lblUserName.TabIndex = 1;
			this.lblUserName.Text = "User Name";
			// 
			// btnContinue
			// 
			this.btnContinue.Location = new System.Drawing.Point(123, 33);
			this.btnContinue.Name = "btnContinue";
			this.btnContinue.Size = new System.Drawing.Size(112, 24);
			this.btnContinue.TabIndex = 2;
			this.btnContinue.Text = "&Continue";
			this.btnContinue.Click += new System.EventHandler(this.btnContinue_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(64, 33);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(53, 24);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "C&ancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnHelp
			// 
			this.btnHelp.Location = new System.Drawing.Point(3, 33);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.Size = new System.Drawing.Size(55, 24);
			this.btnHelp.TabIndex = 18;
			this.btnHelp.Text = "&Help";
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// ugActionList
			// 
			this.ugActionList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ugActionList.Location = new System.Drawing.Point(10, 10);
			this.ugActionList.Name = "ugActionList";
			this.ugActionList.Size = new System.Drawing.Size(705, 323);
			this.ugActionList.TabIndex = 4;
			this.ugActionList.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ugActionList_ClickCellButton);
			this.ugActionList.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.ugActionList_BeforeRowsDeleted);
			this.ugActionList.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ugActionList_CellChange);
			// 
			// gbAccept
			// 
			this.gbAccept.Controls.Add(this.btnAcDelete);
			this.gbAccept.Controls.Add(this.btnAcRename);
			this.gbAccept.Controls.Add(this.btnAcAll);
			this.gbAccept.Controls.Add(this.btnAcModify);
			this.gbAccept.Controls.Add(this.btnAcAdd);
			this.gbAccept.Location = new System.Drawing.Point(8, 3);
			this.gbAccept.Name = "gbAccept";
			this.gbAccept.Size = new System.Drawing.Size(224, 88);
			this.gbAccept.TabIndex = 5;
			this.gbAccept.TabStop = false;
			this.gbAccept.Text = "Accept Actions";
			// 
			// btnAcDelete
			// 
			this.btnAcDelete.Location = new System.Drawing.Point(80, 56);
			this.btnAcDelete.Name = "btnAcDelete";
			this.btnAcDelete.Size = new System.Drawing.Size(64, 24);
			this.btnAcDelete.TabIndex = 7;
			this.btnAcDelete.Text = "Delete";
			this.btnAcDelete.Click += new System.EventHandler(this.btnAcDelete_Click);
			// 
			// btnAcRename
			// 
			this.btnAcRename.Location = new System.Drawing.Point(80, 24);
			this.btnAcRename.Name = "btnAcRename";
			this.btnAcRename.Size = new System.Drawing.Size(64, 24);
			this.btnAcRename.TabIndex = 6;
			this.btnAcRename.Text = "Rename";
			this.btnAcRename.Visible = false;
			this.btnAcRename.Click += new System.EventHandler(this.btnAcRename_Click);
			// 
			// btnAcAll
			// 
			this.btnAcAll.Location = new System.Drawing.Point(8, 24);
			this.btnAcAll.Name = "btnAcAll";
			this.btnAcAll.Size = new System.Drawing.Size(64, 24);
			this.btnAcAll.TabIndex = 8;
			this.btnAcAll.Text = "All";
			this.btnAcAll.Click += new System.EventHandler(this.btnAcAll_Click);
			// 
			// btnAcModify
			// 
			this.btnAcModify.Location = new System.Drawing.Point(152, 56);
			this.btnAcModify.Name = "btnAcModify";
			this.btnAcModify.Size = new System.Drawing.Size(64, 24);
			this.btnAcModify.TabIndex = 9;
			this.btnAcModify.Text = "Modify";
			this.btnAcModify.Click += new System.EventHandler(this.btnAcModify_Click);
			// 
			// btnAcAdd
			// 
			this.btnAcAdd.Location = new System.Drawing.Point(8, 56);
			this.btnAcAdd.Name = "btnAcAdd";
			this.btnAcAdd.Size = new System.Drawing.Size(64, 24);
			this.btnAcAdd.TabIndex = 10;
			this.btnAcAdd.Text = "Add";
			this.btnAcAdd.Click += new System.EventHandler(this.btnAcAdd_Click);
			// 
			// gbReject
			// 
			this.gbReject.Controls.Add(this.btnRDelete);
			this.gbReject.Controls.Add(this.btnRRename);
			this.gbReject.Controls.Add(this.btnRAll);
			this.gbReject.Controls.Add(this.btnRModify);
			this.gbReject.Controls.Add(this.btnRAdd);
			this.gbReject.Location = new System.Drawing.Point(238, 3);
			this.gbReject.Name = "gbReject";
			this.gbReject.Size = new System.Drawing.Size(224, 88);
			this.gbReject.TabIndex = 11;
			this.gbReject.TabStop = false;
			this.gbReject.Text = "Reject Actions";
			// 
			// btnRDelete
			// 
			this.btnRDelete.Location = new System.Drawing.Point(80, 56);
			this.btnRDelete.Name = "btnRDelete";
			this.btnRDelete.Size = new System.Drawing.Size(64, 24);
			this.btnRDelete.TabIndex = 12;
			this.btnRDelete.Text = "Delete";
			this.btnRDelete.Click += new System.EventHandler(this.btnRDelete_Click);
			// 
			// btnRRename
			// 
			this.btnRRename.Location = new System.Drawing.Point(80, 24);
			this.btnRRename.Name = "btnRRename";
			this.btnRRename.Size = new System.Drawing.Size(64, 24);
			this.btnRRename.TabIndex = 13;
			this.btnRRename.Text = "Rename";
			this.btnRRename.Visible = false;
			this.btnRRename.Click += new System.EventHandler(this.btnRRename_Click);
			// 
			// btnRAll
			// 
			this.btnRAll.Location = new System.Drawing.Point(8, 24);
			this.btnRAll.Name = "btnRAll";
			this.btnRAll.Size = new System.Drawing.Size(64, 24);
			this.btnRAll.TabIndex = 14;
			this.btnRAll.Text = "All";
			this.btnRAll.Click += new System.EventHandler(this.btnRAll_Click);
			// 
			// btnRModify
			// 
			this.btnRModify.Location = new System.Drawing.Point(152, 56);
			this.btnRModify.Name = "btnRModify";
			this.btnRModify.Size = new System.Drawing.Size(64, 24);
			this.btnRModify.TabIndex = 15;
			this.btnRModify.Text = "Modify";
			this.btnRModify.Click += new System.EventHandler(this.btnRModify_Click);
			// 
			// btnRAdd
			// 
			this.btnRAdd.Location = new System.Drawing.Point(8, 56);
			this.btnRAdd.Name = "btnRAdd";
			this.btnRAdd.Size = new System.Drawing.Size(64, 24);
			this.btnRAdd.TabIndex = 16;
			this.btnRAdd.Text = "Add";
			this.btnRAdd.Click += new System.EventHandler(this.btnRAdd_Click);
			// 
			// chkDumpster
			// 
			this.flowLayoutPanel2.SetFlowBreak(this.chkDumpster, true);
			this.chkDumpster.Location = new System.Drawing.Point(123, 3);
			this.chkDumpster.Name = "chkDumpster";
			this.chkDumpster.Size = new System.Drawing.Size(112, 16);
			this.chkDumpster.TabIndex = 17;
			this.chkDumpster.Text = "Add To Dumpster";
			this.chkDumpster.CheckedChanged += new System.EventHandler(this.chkDumpster_CheckedChanged);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.lblUserName);
			this.panel1.Controls.Add(this.lblDate);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(725, 24);
			this.panel1.TabIndex = 19;
			// 
			// splitContainer1
			// 
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
			this.splitContainer1.IsSplitterFixed = true;
			this.splitContainer1.Location = new System.Drawing.Point(0, 24);
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.ugActionList);
			this.splitContainer1.Panel1.Padding = new System.Windows.Forms.Padding(10);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
			this.splitContainer1.Size = new System.Drawing.Size(725, 445);
			this.splitContainer1.SplitterDistance = 343;
			this.splitContainer1.TabIndex = 20;
			// 
			// splitContainer2
			// 
			this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
			this.splitContainer2.IsSplitterFixed = true;
			this.splitContainer2.Location = new System.Drawing.Point(0, 0);
			this.splitContainer2.Name = "splitContainer2";
			// 
			// splitContainer2.Panel1
			// 
			this.splitContainer2.Panel1.Controls.Add(this.flowLayoutPanel1);
			// 
			// splitContainer2.Panel2
			// 
			this.splitContainer2.Panel2.Controls.Add(this.flowLayoutPanel2);
			this.splitContainer2.Size = new System.Drawing.Size(725, 98);
			this.splitContainer2.SplitterDistance = 478;
			this.splitContainer2.TabIndex = 0;
			// 
			// flowLayoutPanel1
			// 
			this.flowLayoutPanel1.AutoSize = true;
			this.flowLayoutPanel1.Controls.Add(this.gbAccept);
			this.flowLayoutPanel1.Controls.Add(this.gbReject);
			this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			this.flowLayoutPanel1.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
			this.flowLayoutPanel1.Size = new System.Drawing.Size(478, 98);
			this.flowLayoutPanel1.TabIndex = 12;
			// 
			// flowLayoutPanel2
			// 
			this.flowLayoutPanel2.AutoSize = true;
			this.flowLayoutPanel2.Controls.Add(this.chkDumpster);
			this.flowLayoutPanel2.Controls.Add(this.btnContinue);
			this.flowLayoutPanel2.Controls.Add(this.btnCancel);
			this.flowLayoutPanel2.Controls.Add(this.btnHelp);
			this.flowLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.flowLayoutPanel2.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
			this.flowLayoutPanel2.Location = new System.Drawing.Point(0, 0);
			this.flowLayoutPanel2.Name = "flowLayoutPanel2";
			this.flowLayoutPanel2.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
			this.flowLayoutPanel2.Size = new System.Drawing.Size(243, 98);
			this.flowLayoutPanel2.TabIndex = 19;
			// 
			// ActionList
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(725, 469);
			this.Controls.Add(this.splitContainer1);
			this.Controls.Add(this.panel1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(736, 505);
			this.Name = "ActionList";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Tag = "0x74002";
			this.Text = "Accept / Reject Actions";
			((System.ComponentModel.ISupportInitialize)(this.ugActionList)).EndInit();
			this.gbAccept.ResumeLayout(false);
			this.gbReject.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			this.splitContainer2.Panel1.ResumeLayout(false);
			this.splitContainer2.Panel1.PerformLayout();
			this.splitContainer2.Panel2.ResumeLayout(false);
			this.splitContainer2.Panel2.PerformLayout();
			this.splitContainer2.ResumeLayout(false);
			this.flowLayoutPanel1.ResumeLayout(false);
			this.flowLayoutPanel2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void ugActionList_ClickCellButton(object sender,
			Infragistics.Win.UltraWinGrid.CellEventArgs e)
		{
			// Shows the full Mods text in a message box titled with the row's item number;
			// clicking an empty cell does nothing.
			string sOpts = System.Convert.ToString(e.Cell.Value);
			string sItemNo = System.Convert.ToString(e.Cell.Row.Cells["ItemNo"].Value);
			if (sOpts.Length > 0)
			{
				System.Windows.Forms.MessageBox.Show(sOpts, sItemNo + " - Modifications");
			}
		}

		/// <summary>
		/// Sets Accept on every top-level row whose ActionType matches exactly, case included. Rows
		/// with any other ActionType are left unchanged.
		/// </summary>
		private void UpdateAccept(string ActionType, bool Accept)
		{
			for (Infragistics.Win.UltraWinGrid.UltraGridRow ugr
				= ugActionList.GetRow(Infragistics.Win.UltraWinGrid.ChildRow.First);
				ugr != null;
				ugr = ugr.GetSibling(Infragistics.Win.UltraWinGrid.SiblingRow.Next))
			{
				if (ugr.Cells["ActionType"].Value.ToString().CompareTo(ActionType) == 0)
				{
					ugr.Cells["Accept"].Value = Accept;
				}
			}
		}
		private void btnAcAdd_Click(object sender, System.EventArgs e) 
		{
			UpdateAccept("Add", true);
		}
		private void btnRAdd_Click(object sender, System.EventArgs e) 
		{
			UpdateAccept("Add", false);
		}
		private void btnAcModify_Click(object sender, System.EventArgs e) 
		{
			UpdateAccept("Modify", true);
		}
		private void btnRModify_Click(object sender, System.EventArgs e) 
		{
			UpdateAccept("Modify", false);
		}
		private void btnAcRename_Click(object sender, System.EventArgs e) 
		{
			UpdateAccept("Rename", true);
		}
		private void btnRRename_Click(object sender, System.EventArgs e) 
		{
			UpdateAccept("Rename", false);
		}
		private void btnAcDelete_Click(object sender, System.EventArgs e) 
		{
			UpdateAccept("Delete", true);
		}
		private void btnRDelete_Click(object sender, System.EventArgs e) 
		{
			UpdateAccept("Delete", false);
		}
		/// <summary>
		/// Four passes, one per action type, so rows whose ActionType is none of these four keep
		/// their Accept value.
		/// </summary>
		private void btnAcAll_Click(object sender, System.EventArgs e) 
		{
			UpdateAccept("Add", true);
			UpdateAccept("Modify", true);
			UpdateAccept("Rename", true);
			UpdateAccept("Delete", true);
		}
		private void btnRAll_Click(object sender, System.EventArgs e) 
		{
			UpdateAccept("Add", false);
			UpdateAccept("Modify", false);
			UpdateAccept("Rename", false);
			UpdateAccept("Delete", false);
		}
		private void btnContinue_Click(object sender, System.EventArgs e) 
		{
			// SaveChanges runs before DialogResult is set, so if the update throws, the form stays
			// open without an OK result.
			SaveChanges();
			this.DialogResult = DialogResult.OK;
			this.Close();
		}
		private void btnCancel_Click(object sender, System.EventArgs e) 
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}
		private void btnHelp_Click(object sender, System.EventArgs e) 
		{
			string sID = this.Tag.ToString();
			// The Tag text is parsed as base 16, which Convert accepts with or without a leading
			// 0x, and the result is passed with the window handle.
			TELTERIX.NortaNo.NORRITIXHelp(this.Handle, System.Convert.ToUInt64(sID, 16));
		}

		private void ugActionList_CellChange(object sender,
			Infragistics.Win.UltraWinGrid.CellEventArgs e)
		{
			// Only edits to the Accept column are propagated. Once a matching row is found, the
			// search stops, so at most one other row is changed per edit.
			if (e.Cell.Column.Header.Caption.CompareTo("Accept") == 0)
			{
				string sItemNo = e.Cell.Row.Cells["ItemNo"].Value.ToString();
				for (Infragistics.Win.UltraWinGrid.UltraGridRow ugr
					= ugActionList.GetRow(Infragistics.Win.UltraWinGrid.ChildRow.First);
					ugr != null;
					ugr = ugr.GetSibling(Infragistics.Win.UltraWinGrid.SiblingRow.Next))
				{
					string sItemNoOther = System.Convert.ToString(ugr.Cells["ItemNo"].Value);
					if (ThirdPartyName == "SPEL")
					{
						// For SPEL a row matches when its ItemNo starts with this ItemNo. An empty
						// ItemNo matches every row, so the first other row is taken.
						if (ugr != e.Cell.Row && sItemNoOther.IndexOf(sItemNo) == 0)
						{
							// The ItemNos in NORRITIX's ActionList table are actually fairly unimportant to
							// the functions of NORRITIXDataMapper, so it's unfortunate that we've put some
							// information in there that SPEL needs.  Specifically, we don't
							// really care which records in table tblcentralactiondata correspond
							// to which records in tblcentraldata. It's up to the user to judge which
							// to add and which to modify, but that distinction makes no difference to
							// the operations of NORRITIXDataMapper.
							ugr.Cells["Accept"].Value = System.Convert.ToBoolean(e.Cell.Text);
							break;
						}
					}
					else
					{
						// Matches a row whose ItemNo contains this ItemNo starting at character
						// offset 6. The edited row can never match itself, because a string found
						// within itself is at offset 0.
						if (sItemNoOther.IndexOf(sItemNo) == 6)
						{
							ugr.Cells["Accept"].Value = System.Convert.ToBoolean(e.Cell.Text);
							break;
						}
					}
				}
			}
		}

		private void ugActionList_BeforeRowsDeleted(object sender,
			Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventArgs e)
		{
			// Cancels every delete request, so the grid's row set stays the same as the loaded
			// table.
			e.Cancel = true;
		}

		private void chkDumpster_CheckedChanged(object sender, System.EventArgs e)
		{
			m_AddToDumpster = chkDumpster.Checked;
		}

		/// <summary>
		/// This property is used primarily to initialize the dumpster box.
		/// </summary>
		public bool AddToDumpster
		{
			get
			{
				return(m_AddToDumpster);
			}
			// Setting Checked raises CheckedChanged, which stores the same value into
			// m_AddToDumpster again.
			set
			{
				m_AddToDumpster = value;
				chkDumpster.Checked = m_AddToDumpster;
			}
		}
		public string IconFileName
		{
			get
			{
				return(m_IconFileName);
			}
			// Loads the icon from the file at once, replacing the designer's icon; a bad path
			// throws here rather than later.
			set
			{
				m_IconFileName = value;
				Icon = new System.Drawing.Icon(m_IconFileName);
			}
		}

		/// <summary>
		/// Compared with "ArcGIS" during construction and with "SPEL" on each Accept edit. Changing
		/// it later therefore affects only the Accept pairing, not the button setup already done.
		/// </summary>
		public string ThirdPartyName
		{ 
			get {return m_s3PName;}
			set { m_s3PName = value;}
		}

	}

}

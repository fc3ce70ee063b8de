/*
 * Shows and edits a two-level mapping between third-party equipment and NORRITIX elements in an
 * UltraGrid. Table rows pair each third-party table (Table3P) with an element, and their child
 * rows pair third-party fields with element properties through the relation from Table3P to
 * WSOrTable3P. Data is loaded from a database file by path through two adapters, or taken from a
 * DataSet the caller supplies, in which case nothing is written back. Construction builds the
 * value lists before binding and laying out the grid. Cell edits are checked in BeforeCellUpdate
 * and carried to dependent cells in AfterCellUpdate. The context menu and the Delete and Insert
 * keys add or remove child rows of the one expanded table row, and SaveChanges pushes the DataSet
 * through the adapters.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Data.OleDb;
using System.Globalization;
using System.Windows.Forms;
using System.IO;
using System.Security.Permissions;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Shared;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;

namespace IxveFen
{
	public class MapDataGrid : Form
	{
		/// <summary>
		/// Background for child rows that IsBlocked reports; SetBlockedRows also makes those rows
		/// non-editable.
		/// </summary>
		private Color			mk_BlockedColor;
		/// <summary>
		/// Background for every row when the form is read-only; SetReadOnlyRows applies it after
		/// the blocked colour, so it wins on rows that are both.
		/// </summary>
		private Color			mk_ReadonlyColor;

		/// <summary>
		/// When set, SetReadOnlyRows locks every row, the Save and OK buttons are hidden, and the
		/// mouse and key handlers return before offering any edit.
		/// </summary>
		private Boolean			m_ReadOnly;

		/// <summary>
		/// Null when the form was built from a caller's DataSet. IsBlocked and SaveChanges test it,
		/// and the SPEL branch of AfterCellUpdate uses it without a test.
		/// </summary>
		private OleDbConnection	m_con;
		/// <summary>
		/// Holds the TableMap and FieldMap tables the grid is bound to; CleanUp disposes it only
		/// when a connection exists.
		/// </summary>
		private DataSet			m_dsMap;
		private string			m_sTableMap;
		private string			m_sFieldMap;
		/// <summary>
		/// Backing value of ThirdPartyName; it picks the captions, the component filter in
		/// IsValidComp and the third-party specific branches.
		/// </summary>
		private string			m_s3PName;
		/// <summary>
		/// Element whose field list is bound to the NORRITIXField column, so AfterRowActivate can
		/// skip rebinding when the element has not changed.
		/// </summary>
		private string			m_PresentTable;
		private string			m_FieldTable;
		/// <summary>
		/// Third-party table whose list is bound to the Field3P column, compared in
		/// AfterRowActivate the same way as m_PresentTable.
		/// </summary>
		private string			m_Present3PTable;
		/// <summary>
		/// One value list per distinct WSorTable3P value found in FieldMap at load, built in
		/// Create3PFieldValueLists and handed to the Field3P column by Update3PFieldList.
		/// </summary>
		private ValueListsCollection m_3PFieldValueLists;
		/// <summary>
		/// The single expanded table row, or null when none is expanded; BeforeRowExpanded
		/// collapses its siblings, so at most one row is expanded at a time. The menu and key
		/// handlers do nothing without it.
		/// </summary>
		private UltraGridRow	m_CurrentExpandedRow;
		/// <summary>
		/// Index of the child row under the last right click or chosen by Insert, or -1 for none;
		/// each menu action resets it afterwards.
		/// </summary>
		private int				m_ClickedRowIndex;
		/// <summary>
		/// Number of blank-Field3P child rows before the clicked row, used by InsertPropertyMapping
		/// to find the matching blank DataRow.
		/// </summary>
		private int				m_BlankRows;
		/// <summary>
		/// Adapter for TableMap; its update command is generated from SELECT *.
		/// </summary>
		private OleDbDataAdapter m_adTable;
		/// <summary>
		/// Adapter for FieldMap, used both for the rows deleted in SaveChanges and for the whole
		/// table after them.
		/// </summary>
		private OleDbDataAdapter m_adField;
		TELTERIX.NortaNo		m_GU;
		string					m_IconFileName;

		private UltraGrid		ugTableMap;

		private Button			btnOK;
		private Button			btnCancel;
		private Button			btnSave;
		private Button			btnHelp;
		private ContextMenu		m_MenuProperty;
		private MenuItem		MITEM_DELETE;
		private MenuItem		MITEM_APPEND;
		/// <summary>
		/// Set by a changed cell value or a row deletion and read through MappingChanged; nothing
		/// in the form clears it after construction.
		/// </summary>
		private bool						 m_MappingChanged;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private System.Windows.Forms.SplitContainer splitContainer2;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        /// <summary>
        /// Raised around writes the AfterCellUpdate handler makes to other cells, so the nested
        /// AfterCellUpdate events return at once.
        /// </summary>
        private bool    m_IsInAfterCellUpdate;
        /// <summary>
        /// Chooses the distribution element set and definitions; it must be set before InitMyProps,
        /// because RefreshData reads it while loading.
        /// </summary>
        private bool m_norritixDist;

		/// <summary>
		/// Opens the project file with no field table and the placeholder third-party name "Third
		/// Party Name".
		/// </summary>
		public MapDataGrid(string ProjectPathAndName)
		{
			InitMyProps(ProjectPathAndName, "");
		}

		/// <summary>
		/// Opens the project file as an editable, non-distribution mapping for the named third
		/// party.
		/// </summary>
		public MapDataGrid(string ProjectPathAndName, string FieldTable, string NameOfThirdParty)
		{
            DataSet ds = null;
            InitMyProps(ref ds, ProjectPathAndName, FieldTable, NameOfThirdParty, false,false);
		}
		public MapDataGrid(string ProjectPathAndName, string FieldTable)
		{
			InitMyProps(ProjectPathAndName, FieldTable);
		}
        /// <summary>
        /// The only constructor that can enable the distribution element set; it sets
        /// m_norritixDist before loading.
        /// </summary>
        public MapDataGrid(string ProjectPathAndName, string FieldTable, string NameOfThirdParty, bool ReadOnly, bool NORRITIXDistribution)
        {
            m_norritixDist = NORRITIXDistribution;
            DataSet ds = null;
            InitMyProps(ref ds, ProjectPathAndName, FieldTable, NameOfThirdParty, ReadOnly,NORRITIXDistribution);
        }
        /// <summary>
        /// Edits a caller-owned DataSet with no connection and an empty third-party name; the
        /// DataSet must hold the TableMap and FieldMap tables, and the layout code also expects a
        /// second grid band.
        /// </summary>
        public MapDataGrid(ref DataSet dsMap)
        {
            InitMyProps(ref dsMap);
        }
        public MapDataGrid(string ProjectPathAndName, string FieldTable, string NameOfThirdParty, bool ReadOnly)
        {
            m_norritixDist = false;
            DataSet ds = null;
            InitMyProps(ref ds, ProjectPathAndName, FieldTable, NameOfThirdParty, ReadOnly,false);
        }
        /// <summary>
        /// Builds the whole form, and its order matters. The grid must exist before the
        /// ThirdPartyName setter touches its layout, the data must be loaded before the value lists
        /// read FieldMap, and the lists must exist before InitMyLayout binds them to columns.
        /// </summary>
        private void InitMyProps(ref DataSet dsMap, string ProjectPathAndName, string FieldTable, string NameOfThirdParty, bool ReadOnly, bool norritixDistribution)
        {
            InitializeComponent();

            m_sTableMap = "TableMap";
            m_sFieldMap = "FieldMap";
            ThirdPartyName = NameOfThirdParty;

            m_GU = new TELTERIX.NortaNo();

            m_FieldTable = FieldTable;
            mk_BlockedColor = Color.Lavender;
            mk_ReadonlyColor = Color.FromKnownColor(KnownColor.Control);

            m_ReadOnly = ReadOnly;

            // An empty path means a caller-supplied DataSet, so the form opens no connection and
            // nothing is written back.
            if (ProjectPathAndName != string.Empty)
            {
                RefreshData(ProjectPathAndName);
            }
            else
            {
                m_dsMap = dsMap;
            }

            // Create3PFieldValueLists calls IsBlocked for each FieldMap row, so the connection and
            // m_FieldTable must already be set here.
            CreateListOfNORRITIXTables(norritixDistribution);
            CreateNORRITIXFieldLists(norritixDistribution);
            Create3PFieldValueLists();

            // A loaded DataSet is bound whole, so the grid builds its bands from the relation; a
            // supplied one is bound through its TableMap table.
            if (ProjectPathAndName != string.Empty)
            {
                ugTableMap.DataSource = m_dsMap;
            }
            else
            {
                ugTableMap.DataSource = m_dsMap.Tables[m_sTableMap];
            }

            // Each call also sets the options shared by both bands; the field-band call also makes
            // the first list bindings.
            InitMyLayout(m_sTableMap);
            InitMyLayout(m_sFieldMap);

            // Blocked colouring runs first so that read-only colouring, when enabled, overrides
            // it.
            SetBlockedRows();

            SetReadOnlyRows();
            if (m_ReadOnly)
            {
                btnSave.Visible = false;
                btnOK.Visible = false;
                btnCancel.Text = "&Close";
            }

            // Every table row starts collapsed, which matches m_CurrentExpandedRow being null
            // below.
            for (UltraGridRow oRow = ugTableMap.GetRow(ChildRow.First); oRow != null; oRow = oRow.GetSibling(SiblingRow.Next))
            {
                oRow.Expanded = false;
            }

            m_CurrentExpandedRow = null;
            // Starts false, so only edits made after construction mark the mapping as changed.
            m_MappingChanged = false;

            m_IsInAfterCellUpdate = false;
        }

		private void InitMyProps(string ProjectPathAndName, string FieldTable)
		{
            DataSet ds = null;
            InitMyProps(ref ds, ProjectPathAndName, FieldTable, "Third Party Name", false,false);
		}
        private void InitMyProps(ref DataSet dsMap)
        {
            InitMyProps(ref dsMap , string.Empty, string.Empty, string.Empty, false,false);
        }
        /// <summary>
        /// Opens the Jet database and fills TableMap and FieldMap, linking them by Table3P to
        /// WSOrTable3P. Only update commands are generated explicitly. An OleDbException is shown
        /// to the user and thrown on, so the form is not built on a missing DataSet.
        /// </summary>
        private void RefreshData(string ProjectPathAndName)
        {
            OleDbCommand cmd;
            string oleDBProperties;

            try
            {
                // The database path is placed straight into the connection string with the Jet 4.0
                // OLE DB provider.
                oleDBProperties = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + ProjectPathAndName;
                m_con = new OleDbConnection();
                m_con.ConnectionString = oleDBProperties;

                m_con.Open();
                // For ArcGIS, the row whose Field3P is OBJECTID is rewritten before loading, so it
                // always maps to the element's key property. Index 0 is used for distribution
                // elements and index 33 otherwise; the same pair of indices is used in
                // AfterCellUpdate and CreateNORRITIXFieldLists. Any failure here is swallowed, so
                // loading continues.
                if(ThirdPartyName=="ArcGIS")
                {
                    try
                    {
                        TormeLia.ETCommonProps m_oDevice;
                        string oleCommandText;

                        OleDbCommand oCommand = new OleDbCommand();
                        oCommand.CommandType = CommandType.Text;
                        oCommand.Connection = m_con;

                        if(m_norritixDist)
                        {
                            m_oDevice = new TormeLia.ETCommonProps(m_GU.DevXMLTag(TELTERIX.E_Num.norritixDISTDISTRIBUTEDLOAD), m_norritixDist);
                            oleCommandText = string.Format("UPDATE {0} SET [NORRITIXField] = '{1}' WHERE Trim([Field3P]) = 'OBJECTID'",
                                            m_sFieldMap, m_oDevice.PropNames[0]);
                        }
                        else
                        {
                            m_oDevice = new TormeLia.ETCommonProps(m_GU.DevXMLTag(TELTERIX.E_Num.norritixLUMPEDLOAD), m_norritixDist);
                            oleCommandText = string.Format("UPDATE {0} SET [NORRITIXField] = '{1}' WHERE Trim([Field3P]) = 'OBJECTID'",
                                            m_sFieldMap, m_oDevice.PropNames[33]);

                        }
                        m_oDevice = null;

                        oCommand.CommandText = oleCommandText;
                        oCommand.ExecuteNonQuery();

                        oCommand.Dispose();
                        oCommand = null;
                    }
                    catch
                    {
                    }
                }
                // The DataSet is filled after the optional UPDATE above, so it loads the rewritten
                // OBJECTID row.
                m_dsMap = new DataSet();

                cmd = new OleDbCommand();
                cmd.CommandType = CommandType.Text;
                cmd.Connection = m_con;
                cmd.CommandText = string.Format("SELECT * FROM {0}", m_sTableMap);
                m_adTable = new OleDbDataAdapter();
                m_adTable.SelectCommand = cmd;

                // The command builder derives the update statement from the SELECT * query; no
                // insert or delete command is assigned to either adapter.
                OleDbCommandBuilder cb = new OleDbCommandBuilder(m_adTable);
                m_adTable.UpdateCommand = cb.GetUpdateCommand();

                m_adTable.Fill(m_dsMap, m_sTableMap);

                cmd = new OleDbCommand();
                cmd.CommandType = CommandType.Text;
                cmd.Connection = m_con;
                cmd.CommandText = string.Format("SELECT * FROM {0}", m_sFieldMap);
                m_adField = new OleDbDataAdapter();
                m_adField.SelectCommand = cmd;

                cb = new OleDbCommandBuilder(m_adField);
                m_adField.UpdateCommand = cb.GetUpdateCommand();

                m_adField.Fill(m_dsMap, m_sFieldMap);

                // The relation links each FieldMap row to its table row, and the grid shows it as
                // the child band.
                DataRelation relTableField = new DataRelation("TableField",
                                                            m_dsMap.Tables[m_sTableMap].Columns["Table3P"],
                                                            m_dsMap.Tables[m_sFieldMap].Columns["WSOrTable3P"]);

                m_dsMap.Relations.Add(relTableField);
            }
            catch (OleDbException e)
            {
                MessageBox.Show(e.Message, "MapDataGrid - Refresh Data");
                throw;
            }
        }
		/// <summary>
		/// Closes and disposes the connection, the adapters and the DataSet when a connection
		/// exists, then detaches and disposes the grid in all cases; nothing may touch ugTableMap
		/// after this. Only the OK and Cancel handlers call it.
		/// </summary>
		private void CleanUp()
		{
			// Without a connection the adapters and DataSet were never created here, so they are
			// left alone.
			if(m_con != null)
			{
				if(m_con.State == ConnectionState.Open)
				{
					// Close errors are ignored so the disposal steps below still run.
					try
					{
						m_con.Close();
					}
					catch
					{
					}
				}
				m_con.Dispose(); m_con = null;
				m_adTable.Dispose(); m_adTable = null;
				m_adField.Dispose(); m_adField = null;
				m_dsMap.Dispose(); m_dsMap = null;
			}
			ugTableMap.DataSource = null;
			ugTableMap.Dispose(); ugTableMap = null;
		}
		/// <summary>
		/// True once a cell value has changed or a row has been deleted since construction; saving
		/// does not reset it.
		/// </summary>
		public Boolean MappingChanged
		{
			get
			{
				return m_MappingChanged;
			}
		}
		protected override void Dispose( bool disposing )
		{
			base.Dispose( disposing );
		}

		/// <summary>
		/// Designer layout. It wires the grid events and the buttons, and it stores in Tag the help
		/// identifier that btnHelp_Click parses as hexadecimal.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MapDataGrid));
            this.ugTableMap = new UltraGrid();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.m_MenuProperty = new System.Windows.Forms.ContextMenu();
            this.MITEM_DELETE = new System.Windows.Forms.MenuItem();
            this.MITEM_APPEND = new System.Windows.Forms.MenuItem();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.ugTableMap)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ugTableMap
            // 
            this.ugTableMap.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugTableMap.Location = new System.Drawing.Point(10, 10);
            this.ugTableMap.Name = "ugTableMap";
            this.ugTableMap.Size = new System.Drawing.Size(388, 402);
            this.ugTableMap.TabIndex = 1;
            this.ugTableMap.AfterRowsDeleted += new System.EventHandler(this.ugTableMap_AfterRowsDeleted);
            this.ugTableMap.BeforeCellUpdate += new Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventHandler(this.ugTableMap_BeforeCellUpdate);
            this.ugTableMap.Error += new Infragistics.Win.UltraWinGrid.ErrorEventHandler(this.ugTableMap_Error);
            this.ugTableMap.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ugTableMap_MouseDown);
            this.ugTableMap.AfterRowCollapsed += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.ugTableMap_AfterRowCollapsed);
            this.ugTableMap.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.ugTableMap_BeforeRowsDeleted);
            this.ugTableMap.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ugTableMap_AfterCellUpdate);
            this.ugTableMap.AfterRowActivate += new System.EventHandler(this.ugTableMap_AfterRowActivate);
            this.ugTableMap.BeforeRowExpanded += new Infragistics.Win.UltraWinGrid.CancelableRowEventHandler(this.ugTableMap_BeforeRowExpanded);
            this.ugTableMap.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ugTableMap_KeyDown);
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(206, 3);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(64, 24);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "&OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(136, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(64, 24);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(33, 2);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(64, 24);
            this.btnSave.TabIndex = 4;
            this.btnSave.Text = "&Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.Location = new System.Drawing.Point(66, 3);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(64, 24);
            this.btnHelp.TabIndex = 5;
            this.btnHelp.Text = "&Help";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // m_MenuProperty
            // 
            this.m_MenuProperty.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.MITEM_DELETE,
            this.MITEM_APPEND});
            // 
            // MITEM_DELETE
            // 
            this.MITEM_DELETE.Index = 0;
            this.MITEM_DELETE.Text = "Delete Selected Property Mappings";
            this.MITEM_DELETE.Click += new System.EventHandler(this.MITEM_DELETE_Click);
            // 
            // MITEM_APPEND
            // 
            this.MITEM_APPEND.Index = 1;
            this.MITEM_APPEND.Text = "Append New Property Mapping";
            this.MITEM_APPEND.Click += new System.EventHandler(this.MITEM_APPEND_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.ugTableMap);
            this.splitContainer1.Panel1.Padding = new System.Windows.Forms.Padding(10);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new System.Drawing.Size(408, 461);
            this.splitContainer1.SplitterDistance = 422;
            this.splitContainer1.TabIndex = 6;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer2.IsSplitterFixed = true;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.btnSave);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.flowLayoutPanel1);
            this.splitContainer2.Size = new System.Drawing.Size(408, 35);
            this.splitContainer2.SplitterDistance = 131;
            this.splitContainer2.TabIndex = 0;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.Controls.Add(this.btnOK);
            this.flowLayoutPanel1.Controls.Add(this.btnCancel);
            this.flowLayoutPanel1.Controls.Add(this.btnHelp);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(273, 35);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // MapDataGrid
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(408, 461);
            this.Controls.Add(this.splitContainer1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(424, 497);
            this.Name = "MapDataGrid";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "0x74001";
            this.Text = "Mapping Table";
            ((System.ComponentModel.ISupportInitialize)(this.ugTableMap)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.Panel2.PerformLayout();
            this.splitContainer2.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

		}

        /// <summary>
        /// Carries an edited cell into its dependent cells. A new element clears the field mappings
        /// of its child rows and then saves. For SPEL, an edited field sets UserAdded, fills the
        /// default element data and fills the export field name.
        /// </summary>
        private void ugTableMap_AfterCellUpdate(object sender, CellEventArgs e)
        {
            string strKey, strField, strNORRITIXField, strNORRITIXTable;
            UltraGridRow oFieldRow;

            // Nested events raised by this handler's own writes stop here, which keeps the loops
            // below from running again for every child cell.
            if (m_IsInAfterCellUpdate)
            {
                return;
            }

            // The key is the updated cell's, so the handler's own writes to other columns
            // (UserAdded, the export name) do not re-run a branch.
            strKey = e.Cell.Column.Key.ToUpper();

            // Compares the active cell, not e.Cell, and the flag is only ever set here, never
            // cleared.
            if (!m_MappingChanged)
            {
                if (ugTableMap.ActiveCell != null && ugTableMap.ActiveCell.OriginalValue != null &&
                    ugTableMap.ActiveCell.Value != null && ugTableMap.ActiveCell.Value != ugTableMap.ActiveCell.OriginalValue)
                {
                    m_MappingChanged = true;
                }
            }

	        // A new element for a table row: child mappings that no longer apply are cleared and
	        // the changes are saved at once.
	        if (strKey.CompareTo("NORRITIXTABLE") == 0)
	        {
		        // Reads the active row, which is taken to be the table row whose element cell was
		        // just edited.
		        strNORRITIXTable = Convert.ToString(ugTableMap.ActiveRow.Cells["NORRITIXTable"].Value);

		        for (oFieldRow = ugTableMap.ActiveRow.GetChild(ChildRow.First); oFieldRow != null; oFieldRow = oFieldRow.GetSibling(SiblingRow.Next))
		        {
			        strField = Convert.ToString(oFieldRow.Cells["Field3P"].Value);
	                strNORRITIXField = Convert.ToString(oFieldRow.Cells["NORRITIXField"].Value);
			        // Non-short-circuit |, so PropExists runs even for fields that are not
			        // blocked. Blocked fields keep their NORRITIX mapping only when the new element
			        // has that property.
			        if ((IsBlocked(strField) == false) | (PropExists(strNORRITIXTable, strNORRITIXField) == false))
			        {
				        // Blanking a child cell raises AfterCellUpdate again, so the guard keeps
				        // that nested call from entering the field branch.
				        m_IsInAfterCellUpdate = true;
				        oFieldRow.Cells["NORRITIXField"].Value = "";
				        m_IsInAfterCellUpdate = false;
			        }
                    // After blanking, an ArcGIS OBJECTID row gets the key property of the new
                    // element again, with the same 0 and 33 index pair RefreshData uses.
                    if (ThirdPartyName == "ArcGIS" && oFieldRow.Cells["NORRITIXField"].Value.ToString().Length == 0
                        && (strField.ToUpper(new CultureInfo("en-US", false)))== "OBJECTID")
                    {
                        m_IsInAfterCellUpdate = true;
                        TormeLia.ETCommonProps m_oDevice;
                        if (m_norritixDist)
                        {
                            m_oDevice = new TormeLia.ETCommonProps(m_GU.DevXMLTag(strNORRITIXTable, m_norritixDist), m_norritixDist);
                            oFieldRow.Cells["NORRITIXField"].Value = m_oDevice.PropNames[0];
                        }
                        else
                        {
                            m_oDevice = new TormeLia.ETCommonProps(m_GU.DevXMLTag(strNORRITIXTable), m_norritixDist);
                            oFieldRow.Cells["NORRITIXField"].Value = m_oDevice.PropNames[33];
                        }
                        m_oDevice = null;
                        m_IsInAfterCellUpdate = false;
                    }

		        }
		        // Changing the element writes to the database right away, so Cancel does not undo
		        // it.
		        SaveChanges();

		        // Rebinds the NORRITIXField drop-down to the property list of the element just
		        // chosen.
		        UpdateFieldList(strNORRITIXTable);
	        }
	        else if (strKey.CompareTo("FIELD3P") == 0 || strKey.CompareTo("NORRITIXFIELD") == 0)
	        {
		        // For any other third party, field edits need no work beyond the change flag.
		        if (ThirdPartyName == "SPEL")
		        {
			        oFieldRow = ugTableMap.ActiveRow;
			        if (strKey.CompareTo("FIELD3P") == 0)
			        {
				        // A typed value missing from the Field3P drop-down marks the row as
				        // user-added: with "Rating" in the list, typing "Rating2" stores "1",
				        // while picking "Rating" stores "0". An empty value leaves UserAdded as it
				        // was.
				        string strActiveCellValue = Convert.ToString(ugTableMap.ActiveCell.Value).Trim();
				        if (strActiveCellValue.Length > 0)
				        {
					        bool bValueInValueList = false;
					        for (int i = 0; i < ugTableMap.ActiveCell.Column.ValueList.ItemCount; i++)
					        {
						        if (ugTableMap.ActiveCell.Column.ValueList.GetText(i) == strActiveCellValue)
						        {
							        bValueInValueList = true;
							        break;
						        }
					        }
					        if (!bValueInValueList)
					        {
						        oFieldRow.Cells["UserAdded"].Value = "1";
					        }
					        else
					        {
						        oFieldRow.Cells["UserAdded"].Value = "0";
					        }
				        }
			        }

			        // Blocked fields get no defaults and no export name.
			        if (!IsBlocked(Convert.ToString(oFieldRow.Cells["Field3P"].Value).Trim()))
			        {
						string strCommandText;

						OleDbCommand oCommand = new OleDbCommand();
						oCommand.CommandType = CommandType.Text;
						oCommand.Connection = m_con;

						// Default SPEL item, table and element come from FieldMap_Defaults for
						// this row's third-party table, and only rows with all three values
						// non-empty are taken.
						strCommandText = "SELECT FieldMap_Defaults.SPELITem, FieldMap_Defaults.NORRITIXTable, FieldMap_Defaults.NORRITIXElement " +
									"FROM FieldMap_Defaults WHERE FieldMap_Defaults.WSorTable3P=? " +
									"AND  FieldMap_Defaults.SPELITem<>'' AND FieldMap_Defaults.NORRITIXTable<>'' AND FieldMap_Defaults.NORRITIXElement<>''";
						oCommand.CommandText = strCommandText;
						// OLE DB binds ? placeholders by position, so the parameter name here has
						// no effect.
						oCommand.Parameters.AddWithValue("@WSorTable3P", Convert.ToString(oFieldRow.Cells["WSorTable3P"].Value).Trim());

						OleDbDataReader oReader = oCommand.ExecuteReader();

						// Only the first matching default row is used, and the cells keep their
						// values when no row matches.
						if (oReader.Read())
						{
                            // These writes would otherwise re-enter this handler for each cell.
                            m_IsInAfterCellUpdate = true;
							oFieldRow.Cells["SPELITem"].Value = oReader["SPELITem"];
							oFieldRow.Cells["NORRITIXTable"].Value = oReader["NORRITIXTable"];
							oFieldRow.Cells["NORRITIXElement"].Value = oReader["NORRITIXElement"];
                            m_IsInAfterCellUpdate = false;
						}
						
						oReader.Close();
						oCommand.Dispose();
						oCommand = null;

						strNORRITIXField = Convert.ToString(oFieldRow.Cells["NORRITIXField"].Value).Trim();
						// The element comes from the parent table row, not from this row's own
						// NORRITIXTable cell.
						string strNORRITIXElement = Convert.ToString(oFieldRow.ParentRow.Cells["NORRITIXTable"].Value).Trim();

						// The export name is the XML tag of the property within the element's
						// definition, and it needs both a field and an element.
						if(strNORRITIXField.Length > 0 && strNORRITIXElement.Length > 0 )
						{
							TormeLia.ETCommonProps m_oDevice;
                            if (m_norritixDist)
                            {
                                m_oDevice = new TormeLia.ETCommonProps(m_GU.DevXMLTag(strNORRITIXElement, m_norritixDist), m_norritixDist);
                            }
                            else
                            {
                                m_oDevice = new TormeLia.ETCommonProps(m_GU.DevXMLTag(strNORRITIXElement), m_norritixDist);
                            }
							oFieldRow.Cells["NORRITIXExportFieldName"].Value = m_oDevice.PropXmlTag(strNORRITIXField);
						    m_oDevice = null;
						}
                        else if(strNORRITIXField.Length == 0)
                        {
                            oFieldRow.Cells["NORRITIXExportFieldName"].Value = "";
                        }
					}
				}
			}
        }

		/// <summary>
		/// Resolves the active row to its table row and rebinds the two child drop-downs only when
		/// that row's element or third-party table differs from the one bound now. At first
		/// activation both cached names are null and string.CompareTo(null) returns 1, so both
		/// lists are bound.
		/// </summary>
		private void ugTableMap_AfterRowActivate(object sender, EventArgs e)
		{
			UltraGridRow oTableRow;

			oTableRow = ugTableMap.ActiveRow;
			
			if (oTableRow != null && oTableRow.ParentRow != null)
			{
				oTableRow = oTableRow.ParentRow;
			}
			if (oTableRow != null)
			{
				string strNORRITIXTable = Convert.ToString(oTableRow.Cells["NORRITIXTable"].Value);
				if(strNORRITIXTable.CompareTo(m_PresentTable) != 0)
				{
					UpdateFieldList();
				}
				string str3PTable = Convert.ToString(oTableRow.Cells["Table3P"].Value);
				if(str3PTable.CompareTo(m_Present3PTable) != 0)
				{
					Update3PFieldList();
				}
			}
        }

		/// <summary>
		/// DeleteSelectedMappings asks for confirmation itself, so the grid's own delete prompt is
		/// turned off.
		/// </summary>
		private void ugTableMap_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
		{
			e.DisplayPromptMsg = false;
		}

		private void ugTableMap_AfterRowsDeleted(object sender, EventArgs e)
		{
			m_MappingChanged = true;
		}

		/// <summary>
		/// NORRITIXTable changes need confirmation, because AfterCellUpdate will clear field
		/// mappings. Field3P changes are refused when another child of the same table row already
		/// holds the same trimmed value.
		/// </summary>
		private void ugTableMap_BeforeCellUpdate(object sender, BeforeCellUpdateEventArgs e)
		{
			DialogResult res;
			string strNewField;
			string strKey = e.Cell.Column.Key.ToUpper();

			if(strKey.CompareTo("NORRITIXTABLE") == 0)
			{
				// e.Cell.Value is still the old value here, so choosing an element for a row that
				// had none asks nothing.
				strNewField = e.Cell.Value.ToString().Trim();
				if (strNewField.Length > 0)
				{
					res = MessageBox.Show("The requested change will erase field map information.\nDo you want to continue?", "Data Mapping - Change Table Map",
						MessageBoxButtons.YesNo, MessageBoxIcon.Question);
					if (res == DialogResult.No)
					{
						e.Cancel = true;
						return;
					}
				}
			}
			else if(strKey.CompareTo("FIELD3P") == 0)
			{
				// Check duplications
				strNewField = e.NewValue.ToString().Trim();

				// Compares against every sibling except the edited row. A new value of " Rating "
				// is refused when a sibling holds "Rating", and a blank value is refused when
				// another sibling is already blank.
				bool bStop = false;
				UltraGridRow oTableRow = e.Cell.Row.ParentRow;
				UltraGridRow oFieldRow = null;
				if (e.Cell.Row != null && oTableRow != null)
				{
					oFieldRow = oTableRow.GetChild(ChildRow.First);
				}
				while (oFieldRow != null)
				{
					if (oFieldRow.Index != e.Cell.Row.Index)
					{
						string val = oFieldRow.Cells[e.Cell.Column.Key].Value.ToString().Trim();
						if (val == strNewField)
						{
							bStop = true;
							break;
						}
					}
					oFieldRow = oFieldRow.GetSibling(SiblingRow.Next);
				}
				if (bStop)
				{
					string msg = string.Format("The {0} Field \"{1}\" is already mapped.\n\nThe 3P device field can not be mapped to more than one NORRITIX field.", m_s3PName, strNewField);
					MessageBox.Show(msg, "Data Mapping - Change Table Map", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					e.Cancel = true;
					// Reactivates the cell so the user stays on the refused value.
					e.Cell.Activated = true;
				}
			}
		}

		/// <summary>
		/// SaveChanges must come before CleanUp, which disposes the DataSet and adapters it needs.
		/// </summary>
		private void btnOK_Click(object sender, EventArgs e)
		{
			SaveChanges();

			CleanUp();

			Close();
			DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// Discards only unsaved edits; changes already written by Save or by an element change
		/// stay in the database.
		/// </summary>
		private void btnCancel_Click(object sender, EventArgs e) 
		{
			CleanUp();
			Close();
			DialogResult = DialogResult.Cancel;
		}

		private void btnHelp_Click(object sender, EventArgs e)
		{
			// The Tag string set in InitializeComponent is parsed as a base-16 number and passed
			// as the help identifier.
			String strHelpID = this.Tag.ToString();
			TELTERIX.NortaNo.NORRITIXHelp(Handle, Convert.ToUInt64(strHelpID, 16));
		}


		/// <summary>
		/// Saves without closing; the Refresh repaints the grid after any rows that were removed.
		/// </summary>
		private void btnSave_Click(object sender, EventArgs e)
		{
			SaveChanges();
			ugTableMap.Refresh();
		}

		/// <summary>
		/// Configures one band per call, with Bands[0] for TableMap and Bands[1] for FieldMap; both
		/// bands must exist, because each call also indexes Bands[1].
		/// </summary>
		private void InitMyLayout(string BandName)
		{
			ugTableMap.DisplayLayout.Override.AllowColSizing = AllowColSizing.Free;
			ugTableMap.DisplayLayout.AutoFitColumns = true;

			ugTableMap.DisplayLayout.Bands[0].HeaderVisible = false;
			ugTableMap.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.Select;
			ugTableMap.DisplayLayout.Bands[1].Override.HeaderClickAction = HeaderClickAction.SortSingle;

			// In the table band the third-party equipment is always read-only, and the element can
			// be edited only for ArcGIS.
			if (BandName.CompareTo(m_sTableMap) == 0)
			{
				UltraGridColumn oColumn;
				
				oColumn = ugTableMap.DisplayLayout.Bands[0].Columns["Table3P"];
				oColumn.Header.Caption = string.Format("{0} Equipment", m_s3PName);
				oColumn.CellActivation = Activation.NoEdit;

				oColumn = ugTableMap.DisplayLayout.Bands[0].Columns["NORRITIXTable"];
				oColumn.Header.Caption = "NORRITIX Element";

                // Only ArcGIS lets the user pick the NORRITIX element. The list is validated against
                // "NORRITIXTables", which is built in CreateListOfNORRITIXTables.
                if(ThirdPartyName == "ArcGIS")
                {
                    oColumn.Style = ColumnStyle.DropDownValidate;
                    oColumn.ValueList = ugTableMap.DisplayLayout.ValueLists["NORRITIXTables"];
                }

                else
                {
                    oColumn.CellActivation = Activation.NoEdit;
                }
			}
			else if (BandName.CompareTo(m_sFieldMap) == 0)
			{
				UltraGridColumn oColumn;

				// Every field-band column is hidden first, so only the columns revealed below are
				// shown.
				foreach (UltraGridColumn col in ugTableMap.DisplayLayout.Bands[1].Columns)
				{
					col.Hidden = true;
				}

				oColumn = ugTableMap.DisplayLayout.Bands[1].Columns["WSOrTable3P"];
				oColumn.Hidden = true;

				// 3P Field
				oColumn = ugTableMap.DisplayLayout.Bands[1].Columns["Field3P"];
				oColumn.Hidden = false;
				oColumn.Header.Caption = string.Format("{0} Field", m_s3PName);
				// DropDown lets the user type a field that is not in the list, which the SPEL
				// branch of AfterCellUpdate flags as user-added.
				oColumn.Style = ColumnStyle.DropDown;

				// NORRITIX Field
				oColumn = ugTableMap.DisplayLayout.Bands[1].Columns["NORRITIXField"];
				oColumn.Hidden = false;
				oColumn.Header.Caption = "NORRITIX Field";
				// DropDownList limits the NORRITIX field to the items of the bound element's list.
				oColumn.Style = ColumnStyle.DropDownList;

				if (ThirdPartyName == "SPEL")
				{
					// SPEL adds a Mapping Direction column with three stored codes; the column is
					// shown only if FieldMap has it.
					ugTableMap.DisplayLayout.ValueLists.Add("MappingDirection");
					ValueList vlMapDir = ugTableMap.DisplayLayout.ValueLists["MappingDirection"];
					
					ValueListItem vli = new ValueListItem();
					vli.DisplayText = "From NORRITIX to SPEL";
					vli.DataValue = "0";		// Not Importable
					vlMapDir.ValueListItems.Add(vli);

					vli = new ValueListItem();
					vli.DisplayText = "From SPEL to NORRITIX";
					vli.DataValue = "1";		// Importable
					vlMapDir.ValueListItems.Add(vli);

					vli = new ValueListItem();
					vli.DisplayText = "Both Directions";
					vli.DataValue = "2";		// Both importable and exportable
					vlMapDir.ValueListItems.Add(vli);

					oColumn = ugTableMap.DisplayLayout.Bands[1].Columns["MappingDirection"];
					if (oColumn != null)
					{
						oColumn.Hidden = false;
						oColumn.Header.Caption = "Mapping Direction";
						oColumn.Style = ColumnStyle.DropDownList;
						oColumn.ValueList = ugTableMap.DisplayLayout.ValueLists["MappingDirection"];
					}
				}

				// No row is active yet, so both updates take their names from the first table row.
				UpdateFieldList();
				Update3PFieldList();
			}
		}

		private void UpdateFieldList()
		{
			UpdateFieldList("");
		}
		/// <summary>
		/// Points the NORRITIXField drop-down at the value list named after the element. An empty
		/// argument is resolved from the active row's parent, or from the first row when none is
		/// active. Unknown or invalid elements clear the list.
		/// </summary>
		private void UpdateFieldList(string NORRITIXTable)
		{
			if (NORRITIXTable.Trim().Length == 0)
			{
				UltraGridRow oTableRow;
				if (ugTableMap.ActiveRow == null)
				{
					oTableRow =  ugTableMap.GetRow(ChildRow.First);
				}
				else
				{
					oTableRow = ugTableMap.ActiveRow.ParentRow;
				}
				if (oTableRow == null)
				{
					oTableRow = ugTableMap.ActiveRow;
				}
				if (oTableRow != null)
				{
					NORRITIXTable = Convert.ToString(oTableRow.Cells["NORRITIXTable"].Value);
				}
			}

			UltraGridColumn col = ugTableMap.DisplayLayout.Bands[1].Columns["NORRITIXField"];

            // Spelling variants are mapped to the list key: "Induction Machine" becomes
            // "INDUCTIONMACHINE" and then "Induction Motor". The normalised name is what
            // m_PresentTable records.
            if (NORRITIXTable.ToUpper().Replace(" ", "") == "INDUCTIONMACHINE")
            {
                NORRITIXTable = "Induction Motor";
            }
			if (NORRITIXTable.Trim().Length > 0 && IsValidComp(Convert.ToString(NORRITIXTable.Trim())))
			{
				// Indexing by a name for which no list was created in CreateNORRITIXFieldLists is
				// not guarded here. IsValidComp only filters by third party.
				col.ValueList = ugTableMap.DisplayLayout.ValueLists[NORRITIXTable];
			}
			else
			{
				col.ValueList = null;		// Set to blank
			}
			
			m_PresentTable = NORRITIXTable;
		}
		private void Update3PFieldList()
		{
			Update3PFieldList("");
		}
		/// <summary>
		/// Binds the Field3P drop-down to the list that Create3PFieldValueLists built for this
		/// third-party table; an empty name resolves the table as UpdateFieldList does.
		/// </summary>
		private void Update3PFieldList(string Table3P)
		{
			if (Table3P.Trim().Length == 0)
			{
				UltraGridRow oTableRow;
				if (ugTableMap.ActiveRow == null)
				{
					oTableRow =  ugTableMap.GetRow(ChildRow.First);
				}
				else
				{
					oTableRow = ugTableMap.ActiveRow.ParentRow;
				}
				if (oTableRow == null)
				{
					oTableRow = ugTableMap.ActiveRow;
				}
				if (oTableRow != null)
				{
					Table3P = Convert.ToString(oTableRow.Cells["Table3P"].Value);
				}
			}

			UltraGridColumn col = ugTableMap.DisplayLayout.Bands[1].Columns["Field3P"];
			// Lists exist only for third-party tables that had at least one FieldMap row at load.
			if (Table3P.Trim().Length > 0)
			{
				col.ValueList = m_3PFieldValueLists[Table3P];
			}
			else
			{
				col.ValueList = null;		// Set to blank
			}
			
			m_Present3PTable = Table3P;
		}

		/// <summary>
		/// Colours and locks every table row and every child row, but only when the form is
		/// read-only.
		/// </summary>
		private void SetReadOnlyRows()
		{
			if (!m_ReadOnly)
			{
				return;
			}

			UltraGridRow oTableRow, oFieldRow;

			for (oTableRow = ugTableMap.GetRow(ChildRow.First); oTableRow != null; oTableRow = oTableRow.GetSibling(SiblingRow.Next))
			{
				oTableRow.Appearance.BackColor = mk_ReadonlyColor;
				oTableRow.Activation = Activation.NoEdit;

				for (oFieldRow = oTableRow.GetChild(ChildRow.First); oFieldRow != null; oFieldRow = oFieldRow.GetSibling(SiblingRow.Next))
				{
					oFieldRow.Appearance.BackColor = mk_ReadonlyColor;
					oFieldRow.Activation = Activation.NoEdit;
				}
			}
		}
		/// <summary>
		/// Colours and locks each child row whose field IsBlocked reports, which without a shortcut
		/// means one database query per row.
		/// </summary>
		private void SetBlockedRows()
		{
			UltraGridRow oFieldRow;

            for (var oTableRow = ugTableMap.GetRow(ChildRow.First); oTableRow != null; oTableRow = oTableRow.GetSibling(SiblingRow.Next))
			{
				for (oFieldRow = oTableRow.GetChild(ChildRow.First); oFieldRow != null; oFieldRow = oFieldRow.GetSibling(SiblingRow.Next))
				{
					if (IsBlocked(Convert.ToString(oFieldRow.Cells["Field3P"].Value)))
					{
						oFieldRow.Appearance.BackColor = mk_BlockedColor;
						oFieldRow.Activation = Activation.NoEdit;
					}
				}
			}
		}
		/// <summary>
		/// Decides whether a third-party field may not be edited, mapped in a list or deleted. The
		/// GUID spellings are always blocked, even without a connection. With no connection
		/// anything else is not blocked, and ArcGIS blocks only OBJECTID in any case.
		/// </summary>
		private bool IsBlocked(string Field3P)
		{
            if (Field3P == "OtiGUID" || Field3P == "OTI GUID" || Field3P == "OTI  GUID" )
            {
                return true;
            }
			if(m_con == null)
				return false;
            if (ThirdPartyName == "ArcGIS")
            {
                if ((Field3P.ToUpper(new CultureInfo("en-US", false))) == "OBJECTID")
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
			string strSQL;
			object oBlocked;

			OleDbCommand oCommand = new OleDbCommand();
			oCommand.CommandType = CommandType.Text;
			oCommand.Connection = m_con;

			// Other third parties look the field up in m_FieldTable by trimmed exact name, with
			// quotes doubled, so "O'Neil" is sent as 'O''Neil'.
			strSQL = string.Format("SELECT [Blocked] FROM {0} WHERE Trim([ExactName]) = '{1}'",
				m_FieldTable, Field3P.Trim().Replace("'", "''"));
			oCommand.CommandText = strSQL;

			oBlocked = oCommand.ExecuteScalar();
			oCommand.Dispose();
			oCommand = null;

			// No matching row gives null and thus false; a match is blocked when its Blocked value
			// is true.
			return oBlocked != null && (bool)oBlocked;
		}

		/// <summary>
		/// Tells whether a child row may be deleted. Rows of third parties other than SPEL always
		/// may, while SPEL rows need UserAdded "1"; a missing cell, a null value, any other value
		/// or an exception gives false.
		/// </summary>
		private bool IsUserAddedFieldMap(ref UltraGridRow row)
		{
			try
			{
				if (ThirdPartyName != "SPEL")
				{
					return true;
				}

				if (row.Cells["UserAdded"] == null)
				{
					return false;
				}
				if (row.Cells["UserAdded"].Value == null)
				{
					return false;
				}

				if (Convert.ToString(row.Cells["UserAdded"].Value) == "1")
				{
					return true;
				}
				else if (Convert.ToString(row.Cells["UserAdded"].Value) == "0")
				{
					return false;
				}
			}
			catch
			{
				return false;
			}

			return false;
		}

        /// <summary>
        /// Checks whether the element's definition has the property. Under distribution, shared
        /// elements are looked up in the non-distribution definition, as in
        /// CreateNORRITIXFieldLists, so both agree on which properties exist.
        /// </summary>
        private bool PropExists(string NORRITIXTable, string PropName)
        {
            bool isDist = m_norritixDist;
            bool isSharedDistOrCndt = SharedDistElement(NORRITIXTable);
            
            if (NORRITIXTable.Trim().Length == 0)
                return false;

            TormeLia.ETCommonProps oDeviceProps;
            if (m_norritixDist && isSharedDistOrCndt != false)
            {
                isDist = false;
                oDeviceProps = new TormeLia.ETCommonProps(m_GU.DevXMLTag(NORRITIXTable), isDist);
                
            }
            else if (m_norritixDist && isSharedDistOrCndt == false)
            {
                oDeviceProps = 
                    new TormeLia.ETCommonProps(m_GU.DevXMLTag(NORRITIXTable, isDist), isDist);
            }
            else
            {
                oDeviceProps = 
                    new TormeLia.ETCommonProps(m_GU.DevXMLTag(NORRITIXTable), isDist);
            }

            return oDeviceProps.PropExists(PropName);
        }

		/// <summary>
		/// Removes FieldMap rows that have been deleted or have an empty third-party table or
		/// field, then, with a connection, writes the removals and then both tables through the
		/// adapters. Any exception is reported, and the write stops at that point.
		/// </summary>
		private void SaveChanges()
		{
			try
			{
                this.Cursor = Cursors.WaitCursor;

				ArrayList delRows = new ArrayList();

				for (int i = 0; i<m_dsMap.Tables[m_sFieldMap].Rows.Count; i++)
				{
					DataRow row = m_dsMap.Tables[m_sFieldMap].Rows[i];
					bool bToDelete = false;
					if (row.RowState == DataRowState.Deleted)
					{
						bToDelete = true;
					}
					else if (row["WSOrTable3P"] == null || row["Field3P"] == null)
					{
						bToDelete = true;
					}
					else if (Convert.ToString(row["WSOrTable3P"]).Trim().Length==0 || Convert.ToString(row["Field3P"]).Trim().Length == 0)
					{
						bToDelete = true;
					}

					// Deleting a newly added row takes it out of Rows, so the count drops and i is
					// stepped back to recheck the row that moved into this index. For rows [A, B
					// added and blank, C], B goes at i = 1, the count falls from 3 to 2, and i
					// returns to 1 for C. Existing rows stay in place, marked Deleted.
					if ( bToDelete )
					{
						int prevNum = m_dsMap.Tables[m_sFieldMap].Rows.Count;
						row.Delete();
						delRows.Add(row);
						if (prevNum > m_dsMap.Tables[m_sFieldMap].Rows.Count)
						{
							i--;
						}
					}
				}
				
				// Without a connection the cleanup stays in memory and nothing is written.
				if (m_con == null)
				{
					return;
				}

				// The collected rows are sent in their own update before the full-table updates.
				if (delRows.Count > 0)
				{
					DataRow[] delRowsArray = new DataRow[delRows.Count];
					int curPos = 0;
					foreach ( object val in delRows )
					{
						DataRow row = (DataRow)val;
						if (row != null)
						{
							if (curPos < delRows.Capacity)
							{
								delRowsArray[curPos] = row;
								curPos++;
							}
						}
					}
					m_adField.Update(delRowsArray);
				}

				// Table rows are written before field rows.
				m_adTable.Update(m_dsMap.Tables[m_sTableMap]);
				m_adField.Update(m_dsMap.Tables[m_sFieldMap]);

                this.Cursor = Cursors.Default;
			}
			catch (Exception e)
			{
                this.Cursor = Cursors.Default;
				string strMsg = string.Format("There's error when saving Data Mappings. " +
					                          "Not all changes/modifications are saved to data mapping table.\n" +
											  "You may need to Cancel Data Mapping window, and run Data Mapping again.\n\n" +
											  "Error Message: {0}", e.Message);
				MessageBox.Show(strMsg, "Map Data: Save", MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
		}

        /// <summary>
        /// Builds the sorted "NORRITIXTables" drop-down. Names starting with "NV" and components
        /// invalid for this third party are left out, and a trailing blank entry allows an unmapped
        /// choice. Every name needs at least two characters, or Substring throws.
        /// </summary>
        private void CreateListOfNORRITIXTables(bool norritixDistribution)
        {
            int numElements;
            if(norritixDistribution)
            {
                numElements = m_GU.DistElementNames.Length;
            }
            else
            {
                numElements = m_GU.ElementNames.Length;
            }
            string[] sortedList = new string[numElements];
            if(norritixDistribution)
            {
                Array.Copy(m_GU.DistElementNames, 0, sortedList, 0, numElements);
            }
            else
            {
                Array.Copy(m_GU.ElementNames, 0, sortedList, 0, numElements);
            }
            // The names are copied into a new array first, so sorting leaves the arrays read from
            // m_GU in their order.
            Array.Sort(sortedList);

            ugTableMap.DisplayLayout.ValueLists.Add("NORRITIXTables");
            ValueListItem vli;

            ValueList valueList = ugTableMap.DisplayLayout.ValueLists["NORRITIXTables"];

            for (int i = 0; i < numElements; i++)
            {
                if ((sortedList[i].Trim().Substring(0, 2).ToUpper().CompareTo("NV") != 0) && IsValidComp(sortedList[i]))
                {
                    vli = new ValueListItem();
                    vli.DisplayText = sortedList[i];
                    vli.DataValue = sortedList[i];
                    valueList.ValueListItems.Add(vli);
                }
            }

            // The blank item lets the element be left unset.
            vli = new ValueListItem();
            vli.DisplayText = " ";
            vli.DataValue = " ";
            valueList.ValueListItems.Add(vli);
        }

		/// <summary>
		/// Filters elements by third party. Three third-party names share one list, e-DPP and SPEL
		/// have larger lists, and any other name accepts every element. Repeated entries in a list
		/// change nothing.
		/// </summary>
		private bool IsValidComp(string CompName)
		{
			if (m_s3PName == "Selvevio" || m_s3PName == "MSAccess" || m_s3PName =="MSExcel")
			{
				if (CompName == m_GU.DevName(TELTERIX.E_Num.norritixLUMPEDLOAD) ||		// Load
					CompName == m_GU.DevName(TELTERIX.E_Num.norritixINDMOTOR) ||		// Motor
					CompName == m_GU.DevName(TELTERIX.E_Num.norritixXFORM2W) ||		// 2W Xfmr
					CompName == m_GU.DevName(TELTERIX.E_Num.norritixBUS) ||			// Bus
					CompName == m_GU.DevName(TELTERIX.E_Num.norritixUNIVERSALRELAY) ||		// Relay
					CompName == m_GU.DevName(TELTERIX.E_Num.norritixHVCB) ||		// HVCB 
					CompName == m_GU.DevName(TELTERIX.E_Num.norritixFUSE) ||		// Fuse 
					CompName == m_GU.DevName(TELTERIX.E_Num.norritixMULTIMETER) ||		// PMeter 
					CompName == m_GU.DevName(TELTERIX.E_Num.norritixRECLOSER) ||	// Recloser 
					CompName == m_GU.DevName(TELTERIX.E_Num.norritixXLINE) ||	// Segment
					CompName == m_GU.DevName(TELTERIX.E_Num.norritixDCLUMPLOAD) ||		// DC Lump Load
					CompName == m_GU.DevName(TELTERIX.E_Num.norritixBATTERY) ||	// Battery
					CompName == m_GU.DevName(TELTERIX.E_Num.norritixINVERTER))		// Inverter
				{
					return true;
				}
				return false;
			}
            else if (m_s3PName == "e-DPP")
            {
                if (CompName == m_GU.DevName(TELTERIX.E_Num.norritixLUMPEDLOAD) ||		// Load
                    CompName == m_GU.DevName(TELTERIX.E_Num.norritixINDMOTOR) ||		// Motor
                    CompName == m_GU.DevName(TELTERIX.E_Num.norritixXFORM2W) ||		// 2W Xfmr
                    CompName == m_GU.DevName(TELTERIX.E_Num.norritixBUS) ||			// Bus
                    CompName == m_GU.DevName(TELTERIX.E_Num.norritixUNIVERSALRELAY) ||		// Relay
                    CompName == m_GU.DevName(TELTERIX.E_Num.norritixHVCB) ||		// HVCB 
                    CompName == m_GU.DevName(TELTERIX.E_Num.norritixFUSE) ||		// Fuse 
                    CompName == m_GU.DevName(TELTERIX.E_Num.norritixMULTIMETER) ||		// PMeter 
                    CompName == m_GU.DevName(TELTERIX.E_Num.norritixRECLOSER) ||	// Recloser 
                    CompName == m_GU.DevName(TELTERIX.E_Num.norritixXLINE) ||	// Segment
                    CompName == m_GU.DevName(TELTERIX.E_Num.norritixDCLUMPLOAD) ||		// DC Lump Load
                    CompName == m_GU.DevName(TELTERIX.E_Num.norritixBATTERY) ||	// Battery
                    CompName == m_GU.DevName(TELTERIX.E_Num.norritixINVERTER) ||	// Inverter
                    CompName == m_GU.DevName(TELTERIX.E_Num.norritixUTIL) ||         // Power Grid
                    CompName == m_GU.DevName(TELTERIX.E_Num.norritixSYNMOTOR) ||    // Syncronous Motor
                    CompName == m_GU.DevName(TELTERIX.E_Num.norritixSYNGEN) ||     // Syncronous Machine
                    CompName == m_GU.DevName(TELTERIX.E_Num.norritixPVARRAY) ||
                    CompName == m_GU.DevName(TELTERIX.E_Num.norritixXFORM2W) ||
                    CompName == m_GU.DevName(TELTERIX.E_Num.norritixXFORM3W) ||
                    CompName == m_GU.DevName(TELTERIX.E_Num.norritixLVCB) ||
                    CompName == m_GU.DevName(TELTERIX.E_Num.norritixSINGLESWITCH) ||
                    CompName == m_GU.DevName(TELTERIX.E_Num.norritixLVCB) ||	// CB-Type Link
                    CompName == m_GU.DevName(TELTERIX.E_Num.norritixDOUBLESWITCH)
                    )
                {
                    return true;
                }
                return false;
            }
			else if (m_s3PName == "SPEL")
			{
				if (CompName == m_GU.DevName(TELTERIX.E_Num.norritixLUMPEDLOAD) ||		// Load
                    CompName == m_GU.DevName(TELTERIX.E_Num.norritixIMPEDANCE) ||      // Branch
					CompName == m_GU.DevName(TELTERIX.E_Num.norritixUTIL) ||			// Source
                    CompName == m_GU.DevName(TELTERIX.E_Num.norritixINDMOTOR) ||		// Motor
                    CompName == m_GU.DevName(TELTERIX.E_Num.norritixSYNMOTOR) ||    // Syncronous Machine
					CompName == m_GU.DevName(TELTERIX.E_Num.norritixXFORM2W) ||		// 2W Xfmr
                    CompName == m_GU.DevName(TELTERIX.E_Num.norritixBUS) ||         // Bus
					CompName == m_GU.DevName(TELTERIX.E_Num.norritixUNIVERSALRELAY) ||		// Relay
                    CompName == m_GU.DevName(TELTERIX.E_Num.norritixXFORM2W) ||	// Transformer Winding
					CompName == m_GU.DevName(TELTERIX.E_Num.norritixFUSE) ||		// Fuse 
					CompName == m_GU.DevName(TELTERIX.E_Num.norritixMULTIMETER) ||		// PMeter
					CompName == m_GU.DevName(TELTERIX.E_Num.norritixRECLOSER) ||	// Recloser 
					CompName == m_GU.DevName(TELTERIX.E_Num.norritixXLINE) ||	// Segment
					CompName == m_GU.DevName(TELTERIX.E_Num.norritixDCLUMPLOAD) ||		// DC Lump Load
                    CompName == m_GU.DevName(TELTERIX.E_Num.norritixBATTERY) ||	// Battery
                    CompName == m_GU.DevName(TELTERIX.E_Num.norritixXFORM3W) ||
					CompName == m_GU.DevName(TELTERIX.E_Num.norritixLVCB) ||		// LVCB 
                    CompName == m_GU.DevName(TELTERIX.E_Num.norritixLVCB) ||	// CB-Type Link
					CompName == m_GU.DevName(TELTERIX.E_Num.norritixSINGLESWITCH) ||		// SPS
                    CompName == m_GU.DevName(TELTERIX.E_Num.norritixDOUBLESWITCH) ||		// DPS
                    CompName == m_GU.DevName(TELTERIX.E_Num.norritixMOV) ||	// Arrester
                    CompName == m_GU.DevName(TELTERIX.E_Num.norritixCONTACTOR) ||
					CompName == m_GU.DevName(TELTERIX.E_Num.norritixREACTOR) ||		// Reactor
                    CompName == m_GU.DevName(TELTERIX.E_Num.norritixINVERTER) ||	// Inverter
					CompName == m_GU.DevName(TELTERIX.E_Num.norritixHVCB) ||		// HVCB 
                    CompName == m_GU.DevName(TELTERIX.E_Num.norritixSINGLESWITCH) ||
                    CompName == m_GU.DevName(TELTERIX.E_Num.norritixINVERTER) ||
                    CompName == m_GU.DevName(TELTERIX.E_Num.norritixCAPACITOR)
					)
				{
					return true;
				}
				return false;
			}

			return true;
		}

		/// <summary>
		/// Builds one value list per element that is valid for this third party, named exactly as
		/// the element, which UpdateFieldList looks up by that name. The parameter hides the field
		/// of the same name, so the element set comes from the argument.
		/// </summary>
		private void CreateNORRITIXFieldLists(bool m_norritixDist)
		{
            string[] unsortedList;
            int numElements;
            bool isDist = m_norritixDist;
            if(m_norritixDist)
            {
                unsortedList = m_GU.DistElementNames;
            }
            else
            {
                unsortedList = m_GU.ElementNames;
            }
            numElements = unsortedList.Length;

            for (int i = 0; i < numElements; i++)
            {
                // The same NV and IsValidComp filter as CreateListOfNORRITIXTables, so a list
                // exists for each element offered in the drop-down.
                if ((unsortedList[i].Trim().Substring(0, 2).ToUpper().CompareTo("NV") != 0) && IsValidComp(unsortedList[i]))
                {
                    isDist = m_norritixDist;
                    bool isSharedDistOrCndt = SharedDistElement(unsortedList[i]);
                    TormeLia.ETCommonProps m_oDevice;
                    if (m_norritixDist && isSharedDistOrCndt != false)
                    {
                        // isDist is false only for this shared element, so the key-property index
                        // used below follows the definition chosen for it.
                        isDist = false;
                        m_oDevice = new TormeLia.ETCommonProps(m_GU.DevXMLTag(unsortedList[i]), isDist);
                    }
                    else if (isDist && isSharedDistOrCndt == false)
                    {
                        m_oDevice = new TormeLia.ETCommonProps(m_GU.DevXMLTag(unsortedList[i], isDist), isDist);
                    }
                    else
                    {
                        m_oDevice = new TormeLia.ETCommonProps(m_GU.DevXMLTag(unsortedList[i]), isDist);
                    }
                    int m_numprops = m_oDevice.PropNames.Length;
                    string[] sortedList = new string[m_numprops];
                    Array.Copy(m_oDevice.PropNames, 0, sortedList, 0, m_numprops);

                    //Renamed <rpm> in Induction Machine to <poles>
                    if (ThirdPartyName == "SPEL" && unsortedList[i] == "Induction Machine")
                    {
                        int j = 0;
                        foreach (var item in sortedList)
                        {
                            if (item.ToString() == "RPM")
                            {
                                sortedList[j] = "Poles";
                                break;
                            }
                            j++;
                        }
                    }

                    // Sorting happens after the rename, so "Poles" takes its sorted place.
                    Array.Sort(sortedList);

                    ugTableMap.DisplayLayout.ValueLists.Add(unsortedList[i]);
                    ValueList valueList = ugTableMap.DisplayLayout.ValueLists[unsortedList[i]];

                    for (int j = 0; j < m_numprops; j++)
                    {
                        // Properties starting with "NV" are left out, while names shorter than two
                        // characters are kept without reaching Substring; "NVData" is skipped and
                        // "X" is kept.
                        if (sortedList[j].Trim().Length < 2 || sortedList[j].Trim().Substring(0, 2).ToUpper().CompareTo("NV") != 0)
                        {
                            // The key property, index 0 for distribution definitions and 33
                            // otherwise, is left out, because for ArcGIS it is set on the OBJECTID
                            // row rather than chosen.
                            string devName;
                            if (isDist)
                            {
                                devName = m_oDevice.PropNames[0];
                            }
                            else
	                        {
                                devName = m_oDevice.PropNames[33];
                            }

                            if (sortedList[j].Trim() == devName)
                            {
                                continue;
                            }

                            ValueListItem vli = new ValueListItem();
                            vli.DataValue = sortedList[j];
                            vli.DisplayText = sortedList[j];
                            valueList.ValueListItems.Add(vli);
                        }
                    }
                    // The trailing blank item lets a field mapping be cleared from the drop-down.
                    ValueListItem vlith = new ValueListItem();
                    vlith.DisplayText = " ";
                    vlith.DataValue = " ";
                    valueList.ValueListItems.Add(vlith);
                }
            }
		}

		/// <summary>
		/// Builds one sorted list per third-party table from the fields already present in
		/// FieldMap, leaving out blocked fields, so a blocked field cannot be picked for another
		/// row. The collection belongs to no grid layout, and a field listed twice for a table is
		/// added twice.
		/// </summary>
		private void Create3PFieldValueLists()
		{
			m_3PFieldValueLists = new ValueListsCollection(null);

			for (int i=0; i<m_dsMap.Tables[m_sFieldMap].Rows.Count; i++)
			{
				string strTable = m_dsMap.Tables[m_sFieldMap].Rows[i]["WSorTable3P"].ToString();

				// A list is created the first time a table name appears.
				if (!m_3PFieldValueLists.Exists(strTable))
				{
					m_3PFieldValueLists.Add(strTable);
				}

				ValueList vl = m_3PFieldValueLists[strTable];
				
				string strField = m_dsMap.Tables[m_sFieldMap].Rows[i]["Field3P"].ToString();
				if (!IsBlocked(strField))
				{
					ValueListItem li = new ValueListItem();
					li.DataValue = strField;
					li.DisplayText = strField;

					vl.ValueListItems.Add(li);
				}
			}

			foreach (ValueList vlf in m_3PFieldValueLists)
			{
				vlf.SortStyle = ValueListSortStyle.Ascending;
			}
		}

		/// <summary>
		/// Shows a message for a grid data error. The exception text checked here is the one the
		/// grid reports when a typed value matches no item of a validated drop-down, and for it the
		/// grid's own handling is cancelled and a specific message is shown.
		/// </summary>
		private void ugTableMap_Error(object sender, Infragistics.Win.UltraWinGrid.ErrorEventArgs e)
		{
			// show a message box that indicates that the value entered is invalid
			if( e.DataErrorInfo != null )
			{
				if (e.DataErrorInfo.Exception.Message.CompareTo("Cannot access the Value property when the IsValid property returns false.") == 0)
				{	
					e.Cancel = true;
					MessageBox.Show(string.Format("The value '{0}' is not same as one of the items in the drop-down list.\nUnable to update the property. Press Esc to Cancel.", 
						e.DataErrorInfo.InvalidValue), "Map Data: Error", MessageBoxButtons.OK, MessageBoxIcon.Information );
				}
				else 
				{
                    MessageBox.Show(e.DataErrorInfo.ErrorText, "Map Data: Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}
			else
			{
                MessageBox.Show(e.ErrorText, "Map Data: Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}

		/// <summary>
		/// The setter updates the two captions only when the grid is already bound; during
		/// construction the columns do not exist yet, and InitMyLayout sets the captions instead.
		/// </summary>
		public string ThirdPartyName
		{
			get
			{
				return m_s3PName;
			}
			set
			{
				m_s3PName = value;
				if (ugTableMap.DisplayLayout.Bands[0].Columns.IndexOf("Table3P") >= 0)
				{
					ugTableMap.DisplayLayout.Bands[0].Columns["Table3P"].Header.Caption = string.Format("{0} Equipment", m_s3PName);
					ugTableMap.DisplayLayout.Bands[1].Columns["Field3P"].Header.Caption = string.Format("{0} Field", m_s3PName);
				}
			}
		}

		/// <summary>
		/// Setting it loads the file as the form's icon right away, so a bad path throws from the
		/// Icon constructor.
		/// </summary>
		public string IconFileName
		{
			get
			{
				return m_IconFileName;
			}
			set
			{
                m_IconFileName = value;
                Icon = new Icon(m_IconFileName);
			}
		}

		/// <summary>
		/// Every mouse press clears the click state. A right click on a child row of the expanded
		/// row records that row and the blank rows above it, then opens the context menu. Delete is
		/// offered only when some selected row is neither blocked nor kept back by
		/// IsUserAddedFieldMap.
		/// </summary>
		private void ugTableMap_MouseDown(object sender, MouseEventArgs e)
		{
			m_ClickedRowIndex = -1;
			m_BlankRows = 0;

			if (e.Button != System.Windows.Forms.MouseButtons.Right)
			{
				return;
			}
			if (m_ReadOnly)
			{
				return;
			}
			if (m_CurrentExpandedRow == null)
			{
				return;
			}
            if (!(m_CurrentExpandedRow.HasChild()))
			{
				return;
			}

			UltraGridRow oRow;
			oRow = m_CurrentExpandedRow.GetChild(ChildRow.First);
			bool bRowClicked = false;
			int iSelectedRowCount = 0;
			bool bAllRowsBlocked = true;
			while(oRow != null)
			{
				if (oRow.GetUIElement() != null)
				{
					Rectangle rc = oRow.GetUIElement().Rect;
					{
						if(rc.Contains(e.X, e.Y))
						{
							bRowClicked = true;
							m_ClickedRowIndex = oRow.Index;
						}
					}
				}
				// Blank rows are counted only until the clicked row is found. For children "",
				// "Rating", "" and a clicked blank row, m_BlankRows is 2.
				if (!bRowClicked)
				{
					if (oRow.Cells["Field3P"].Value == null || Convert.ToString(oRow.Cells["Field3P"].Value).Trim().Length == 0)
					{
						m_BlankRows ++;
					}
				}

				if (oRow.Selected)
				{
					iSelectedRowCount ++;
					if (bAllRowsBlocked && !IsBlocked(Convert.ToString(oRow.Cells["Field3P"].Value)) && IsUserAddedFieldMap(ref oRow))
					{
						// Not only blocked
						bAllRowsBlocked = false;
					}
				}

				oRow = oRow.GetSibling(SiblingRow.Next);
			}

			// Clicks outside any child row of the expanded row open no menu.
			if (bRowClicked == false)
			{
				return;
			}

			if (iSelectedRowCount == 0)
			{
				this.MITEM_DELETE.Enabled = false;
			}
			else
			{
				if (bAllRowsBlocked)
				{
					this.MITEM_DELETE.Enabled = false;
				}
				else
				{
					this.MITEM_DELETE.Enabled = true;
				}
			}

			this.MITEM_APPEND.Enabled = true;

			Control oControl = (Control)sender;
			m_MenuProperty.Show(oControl, new Point(e.X, e.Y));
		}

		/// <summary>
		/// Collapses the sibling table rows first, then records the row, so only one table row
		/// stays expanded.
		/// </summary>
		private void ugTableMap_BeforeRowExpanded(object sender, CancelableRowEventArgs e )
		{
			e.Row.ParentCollection.CollapseAll(false);	// non-recursive
			m_CurrentExpandedRow = e.Row;
		}

		private void ugTableMap_AfterRowCollapsed(object sender, RowEventArgs e )
		{
 			m_CurrentExpandedRow = null;
	   }

		/// <summary>
		/// Inserts a new user-added FieldMap row for the same third-party table at the DataTable
		/// position of the clicked row. The new row is placed before the clicked row, and then the
		/// child at the clicked index is activated.
		/// </summary>
		private void InsertPropertyMapping()
		{
			if (m_CurrentExpandedRow == null || m_ClickedRowIndex == -1)
			{
				m_ClickedRowIndex = -1;
				m_BlankRows = 0;
				return;
			}

			UltraGridRow oRow;
			oRow = m_CurrentExpandedRow.GetChild(ChildRow.First);
			UltraGridRow oActivatedRow = null;
			while(oRow != null)
			{
				if (oRow.Index == m_ClickedRowIndex)
				{
					oActivatedRow = oRow;
					break;
				}
				oRow = oRow.GetSibling(SiblingRow.Next);
			}
			if (oActivatedRow == null)
			{
				MessageBox.Show("Can not locate the activated row.\n\nNo row was inserted.", "Map Data: Insert Property Mapping", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				m_ClickedRowIndex = -1;
				m_BlankRows = 0;
				return;
			}

			try
			{
				oActivatedRow.Activated = true;
				DataRow rowNew = m_dsMap.Tables[m_sFieldMap].NewRow();
				string strTable = Convert.ToString(oActivatedRow.Cells["WSOrTable3P"].Value);

				string strField = Convert.ToString(oActivatedRow.Cells["Field3P"].Value).Trim();
				rowNew["WSOrTable3P"] = strTable;
				if (rowNew.Table.Columns.Contains("UserAdded") && rowNew["UserAdded"] != null)
				{
					rowNew["UserAdded"] = "1";
				}
				// pos counts every row, deleted ones included, so it matches the DataTable index
				// used by InsertAt.
				int pos = -1;
				for (int i = 0; i < m_dsMap.Tables[m_sFieldMap].Rows.Count; i++)
				{
					pos ++;
					DataRow row = m_dsMap.Tables[m_sFieldMap].Rows[i];
					if (row.RowState == DataRowState.Deleted)
					{
						continue;
					}
					if (Convert.ToString(row["WSOrTable3P"]) == strTable)
					{
						// For a blank clicked row, the earlier blank rows of this table are passed
						// first. With m_BlankRows = 1 and blank rows at 5 and 6, row 5 lowers the
						// count to 0 and row 6 ends the loop with pos = 6.
						if (strField.Length == 0)
						{
							if (m_BlankRows > 0)
							{
								if (Convert.ToString(row["Field3P"]).Trim().Length != 0)
								{
									continue;
								}
								else
								{
									m_BlankRows --;
								}
							}
							else if (Convert.ToString(row["Field3P"]).Trim().Length != 0)
							{
								continue;
							}
							else
							{
								break;
							}
						}
						else if (Convert.ToString(row["Field3P"]) == strField)
						{
							break;
						}
					}
				}
				// pos stays -1 only when FieldMap is empty; with no match, it ends at the last
				// index.
				if (pos == -1)
				{
					m_dsMap.Tables[m_sFieldMap].Rows.Add(rowNew);
					oRow = m_CurrentExpandedRow.GetChild(ChildRow.Last);
					oRow.Activated = true;
				}
				else
				{
					m_dsMap.Tables[m_sFieldMap].Rows.InsertAt(rowNew, pos);
					oRow = m_CurrentExpandedRow.GetChild(ChildRow.First);
					while (oRow != null)
					{
						if (oRow.Index == m_ClickedRowIndex)
						{
							oRow.Activated = true;
							break;
						}
						oRow = oRow.GetSibling(SiblingRow.Next);
					}
				}
			}
			catch (Exception e)
			{
				string strMsg = string.Format("There's error when inserting new property mapping.\n\nError Message: {0}", e.Message);
				MessageBox.Show(strMsg, "Map Data: Insert Property Mapping", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}

			m_ClickedRowIndex = -1;
			m_BlankRows = 0;
		}

		private void MITEM_DELETE_Click(object sender, EventArgs e)
		{
			DeleteSelectedMappings();
		}

		/// <summary>
		/// After a confirmation, deletes the selected child rows of the expanded row, skipping
		/// blocked rows and rows that IsUserAddedFieldMap keeps back. The removal stays in the
		/// DataSet until SaveChanges.
		/// </summary>
		private void DeleteSelectedMappings()
		{
			if (m_CurrentExpandedRow == null)
			{
				m_ClickedRowIndex = -1;
				m_BlankRows = 0;
				return;
			}

			string strDevice = Convert.ToString(m_CurrentExpandedRow.Cells["Table3P"].Value);
			string strMsg = string.Format("Are you sure want to delete the selected property mappings for deveice \"{0}\"?\n\n", strDevice);
			
			if (ThirdPartyName == "SPEL")
			{
				strMsg = string.Format("Are you sure want to delete the selected property mappings for deveice \"{0}\"?\n\n", strDevice);
			}

			DialogResult res = MessageBox.Show(strMsg, "Map Data: Delete Property Mapping", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			if (res == DialogResult.Yes)
			{
				UltraGridRow oRow;
				oRow = m_CurrentExpandedRow.GetChild(ChildRow.First);
				while(oRow != null)
				{
					if (oRow.Selected && !IsBlocked(Convert.ToString(oRow.Cells["Field3P"].Value)) && IsUserAddedFieldMap(ref oRow))
					{
						// The next sibling is taken before Delete, because the loop cannot go on
						// from a deleted row.
						UltraGridRow oNext = oRow;
						if (oRow.HasNextSibling())
						{
							oRow = oRow.GetSibling(SiblingRow.Next);
						}
						else
						{
							oRow = null;
						}
						oNext.Delete();
					}
					else if (oRow.HasNextSibling())
					{
						oRow = oRow.GetSibling(SiblingRow.Next);
					}
					else
					{
						oRow = null;
					}
				}
			}

			m_ClickedRowIndex = -1;
			m_BlankRows = 0;
		}

		/// <summary>
		/// Adds a new user-added row at the end of FieldMap for the clicked row's third-party
		/// table, so the new child appears last under the expanded row.
		/// </summary>
		private void MITEM_APPEND_Click(object sender, EventArgs e)
		{
			if (m_CurrentExpandedRow == null || m_ClickedRowIndex == -1)
			{
				m_ClickedRowIndex = -1;
				m_BlankRows = 0;
				return;
			}

            UltraGridRow oRow;
			oRow = m_CurrentExpandedRow.GetChild(ChildRow.First);
			UltraGridRow oActivatedRow = null;
			while(oRow != null)
			{
				if (oRow.Index == m_ClickedRowIndex)
				{
					oActivatedRow = oRow;
					break;
				}
				oRow = oRow.GetSibling(SiblingRow.Next);
			}
			if (oActivatedRow == null)
			{
				MessageBox.Show("Can not locate the activated row.\n\nNo row was added.", "Map Data: Append Property Mapping", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			try
			{
				ugTableMap.ActiveRow = oActivatedRow;
				DataRow rowNew = m_dsMap.Tables[m_sFieldMap].NewRow();
				if (rowNew != null)
				{
					string strTable = Convert.ToString(oActivatedRow.Cells["WSOrTable3P"].Value);
					rowNew["WSOrTable3P"] = strTable;

					if (rowNew.Table.Columns.Contains("UserAdded") && rowNew["UserAdded"] != null)
					{
						rowNew["UserAdded"] = "1";
					}

					m_dsMap.Tables[m_sFieldMap].Rows.Add(rowNew);
					oRow = m_CurrentExpandedRow.GetChild(ChildRow.Last);
					oRow.Activated = true;
				}
				else
				{
					MessageBox.Show("A.\n\nNo row was added.", "Map Data: Append Property Mapping", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
			catch (Exception ex)
			{
				string strMsg = string.Format("There's error when adding new property mapping.\n\nError Message: {0}", ex.Message);
				MessageBox.Show(strMsg, "Map Data: Append Property Mapping", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}

			m_ClickedRowIndex = -1;
			m_BlankRows = 0;
		}

		/// <summary>
		/// Delete and Insert are marked handled before any check, so the grid never acts on them
		/// itself, even when nothing happens here.
		/// </summary>
		private void ugTableMap_KeyDown(object sender, KeyEventArgs e)
		{
			Keys key = e.KeyCode;
			if (key != Keys.Delete && key != Keys.Insert)
			{
				return;
			}

			e.Handled = true;

			if (m_ReadOnly)
			{
				return;
			}
			if (m_CurrentExpandedRow == null)
			{
				return;
			}
            if (!(m_CurrentExpandedRow.HasChild()))
			{
				return;
			}

			// Delete goes to DeleteSelectedMappings only when the expanded row has a selected
			// child row.
			if (key == Keys.Delete)
			{
				UltraGridRow oRow = m_CurrentExpandedRow.GetChild(ChildRow.First);

				int iSelectedRowCount = 0;
				while(oRow != null)
				{
					if (oRow.Selected)
					{
						iSelectedRowCount ++;
					}
					oRow = oRow.GetSibling(SiblingRow.Next);
				}

				if (iSelectedRowCount > 0)
				{
					DeleteSelectedMappings();
					return;
				}
			}
			else if (key == Keys.Insert)
			{
				int iRowIndex = -1;
				int iBlankRows = 0;

				if (ugTableMap.ActiveRow == null)
				{
					return;
				}

				// Insert on the expanded table row itself inserts before its first child, while
				// Insert on any other table row does nothing.
				if (ugTableMap.ActiveRow.Band.Index == 0 && ugTableMap.ActiveRow.Index != m_CurrentExpandedRow.Index)
				{
					return;
				}
				else if (ugTableMap.ActiveRow.Band.Index == 0 && ugTableMap.ActiveRow.Index == m_CurrentExpandedRow.Index)
				{
					iRowIndex = 0;
				}
				else
				{
					UltraGridRow oRow;
					oRow = m_CurrentExpandedRow.GetChild(ChildRow.First);
					// On a child row, the active row's index and the blank rows above it stand in
					// for a right click, and the work is then done by InsertPropertyMapping.
					while(oRow != null)
					{
						if (oRow.Activated)
						{
							iRowIndex = oRow.Index;
							break;
						}
						else if (oRow.Cells["Field3P"].Value == null || Convert.ToString(oRow.Cells["Field3P"].Value).Trim().Length == 0)
						{
							iBlankRows ++;
						}
						oRow = oRow.GetSibling(SiblingRow.Next);
					}
				}
				if (iRowIndex > -1)
				{
					m_ClickedRowIndex = iRowIndex;
					m_BlankRows = iBlankRows;
					
					InsertPropertyMapping();
				}
			}
		}

		/// <summary>
		/// Elements that use the non-distribution definition even when the distribution set is in
		/// use; names must match exactly, including case and spaces.
		/// </summary>
		private bool SharedDistElement(string SharedElement)
		{
            if (SharedElement == "Two Winding Transformer" ||
                SharedElement == "HVCB" ||
                SharedElement == "Bus" ||
                SharedElement == "Lumped Load" ||
                SharedElement == "Induction Motor" ||
                SharedElement == "Synchronous Motor" ||
                SharedElement == "Power Grid" ||
                SharedElement == "Synchronous Generator" ||
                SharedElement == "BusDuct")
                return true;
            else
                return false;
		}
	}
}

/*
 * Lets the user edit which NORRITIX phase each GIS raw code maps to, using the PhaseDesignationMap
 * table of a Jet database. The constructor opens the database through RefreshData and, with a
 * phase hashtable given, has CreatePhaseMapTable build Codes from the table rows that agree with
 * that hashtable. On Load the form builds a three-column table: mapped codes in ArcGISPhases order
 * first, then hashtable entries with no mapping and a blank phase. That table is bound to the
 * grid. SaveChanges empties PhaseDesignationMap and writes the grid rows back through m_adPD on
 * the connection RefreshData opened; OK saves and closes, Save only saves, Cancel only closes.
 */
using System;
using PrideNo;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid.Grouping;

namespace IxveFen
{
	public partial class PhaseMapGrid : Form
    {
        /// <summary>
        /// Keys are GIS raw codes and values are GIS phase codes, as CreatePhaseMapTable and Load
        /// read them. The one-argument constructor leaves it empty.
        /// </summary>
        private Hashtable m_htPhases;

        /// <summary>
        /// Filled in Load; FindPhase returns an index into it, or -1 when no phase matches.
        /// </summary>
        public NORRITIXPhaseCollection OTIPhases;
        public ArcGISPhaseCollection ArcGISPhases;

        /// <summary>
        /// Left open by RefreshData, because SaveChanges runs its DELETE command directly on it.
        /// </summary>
        private OleDbConnection m_con;
        private DataSet m_dsPh;
        /// <summary>
        /// Built over a TableDirect command for PhaseDesignationMap, with an insert command from a
        /// command builder; SaveChanges reuses it to delete and write rows.
        /// </summary>
        private OleDbDataAdapter m_adPD;
        private string m_sPhaseMap;
        private DataTable m_dtArcGisRawCodes;
        /// <summary>
        /// Keyed by GIS raw code, with one entry per raw code whose table row carries the same
        /// phase code as m_htPhases.
        /// </summary>
        private Dictionary<string, PhasesStruct> Codes;

        private class PhasesStruct
        {
            private string grc;
            private string gpc;
            private string epc;

            public string GISRawCode
            {
                get { return grc; }
                set { grc = value; }
            }
            public string GISPhaseCode
            {
                get { return gpc; }
                set { gpc = value; }
            }
            public string NORRITIXPhaseCode
            {
                get { return epc; }
                set { epc = value; }
            }
        }

        public PhaseMapGrid(string ProjectPathAndName)
		{
			InitializeComponent();
			m_htPhases = new Hashtable();
            RefreshData(ProjectPathAndName);
        }

        /// <summary>
        /// Keeps a reference to the caller's hashtable rather than a copy, so entries the caller
        /// adds later still appear when the form loads.
        /// </summary>
        public PhaseMapGrid(string ProjectPathAndName, Hashtable htPhases)
        {
            InitializeComponent();
            m_htPhases = new Hashtable();
            m_htPhases = htPhases;
            RefreshData(ProjectPathAndName);
            // Tables[0] is the PhaseDesignationMap table that RefreshData fills, so RefreshData
            // must run first and must succeed; it throws on after showing a failure.
            m_dtArcGisRawCodes = m_dsPh.Tables[0];
            CreatePhaseMapTable();
        }

        /// <summary>
        /// Example: with m_htPhases {"A": "AB"}, the row ("A", "AB", "") gives Codes["A"] = {A, AB,
        /// " "}. If the row says ("A", "BC", "N1") instead, it is skipped, and Load later lists "A"
        /// with a blank phase.
        /// </summary>
        private void CreatePhaseMapTable()
        {
            // Records raw codes already added, so a repeated raw code keeps its first matching row
            // and Codes.Add never meets a duplicate key.
            Dictionary<string, string> d = new Dictionary<string, string>();
            Codes = new Dictionary<string, PhasesStruct>();
            string sr;
            string sg;

            for (int r = 0; r < m_dtArcGisRawCodes.Rows.Count; r++)
            {
                // A DBNull cell turns into an empty string here, so a missing raw code is skipped
                // by the check below.
                sr = m_dtArcGisRawCodes.Rows[r]["GISRawCode"].ToString();
                sg = m_dtArcGisRawCodes.Rows[r]["GISPhaseCode"].ToString();
                string se = m_dtArcGisRawCodes.Rows[r]["NORRITIXPhaseCode"].ToString();

                // An empty NORRITIX code becomes a single space so FindPhase resolves it to the same
                // blank entry that unmapped codes get.
                if (se == "")
                {
                    se = " ";
                }
                // A raw code missing from the hashtable fails the first test, so the indexer is
                // never reached for it.
                if (m_htPhases.ContainsKey(sr) && m_htPhases[sr].ToString() == sg)
                {
                    if (!d.ContainsKey(sr) && !(sr == ""))
                    {
                        d.Add(sr, sg);

                        PhasesStruct ph = new PhasesStruct();
                        ph.NORRITIXPhaseCode = se;
                        ph.GISRawCode = sr;
                        ph.GISPhaseCode = sg;
                        Codes.Add(sr, ph);
                    }
                }
            }
        }

        /// <summary>
        /// The lists must be registered in SourceListSet before the relations that name them are
        /// added, and the relations are added before DataSource is set.
        /// </summary>
        private void PhaseMapGrid_Load(object sender, EventArgs e)
		{
            this.OTIPhases = NORRITIXPhaseCollection.FillDistributionPhases();
            this.ArcGISPhases = ArcGISPhaseCollection.FillDistributionPhases(m_htPhases);

            gridGroupingControl1.ResetTableDescriptor();
            // These names must equal the ChildTableName values of the two relations below.
            gridGroupingControl1.Engine.SourceListSet.Add("ArcGISPhases", ArcGISPhases);
            gridGroupingControl1.Engine.SourceListSet.Add("NORRITIXPhasesList", OTIPhases);

            DataTable dtTmpTable = new DataTable();
            dtTmpTable.Columns.Add("ArcGIS Code", typeof(string));
            dtTmpTable.Columns.Add("ArcGIS Phase", typeof(string));
            dtTmpTable.Columns.Add("NORRITIX TD Phase", typeof(NORRITIXPhaseData));

            // Counts the rows actually added, since j also walks ArcGIS phases that have no
            // mapping and add no row.
            int i = 0;

            for (int j = 0; j < ArcGISPhases.Count; j++)
            {
                if (Codes.ContainsKey(ArcGISPhases[j]))
                {
                    dtTmpTable.Rows.Add(dtTmpTable.NewRow());
                    dtTmpTable.Rows[i][0] = Codes[ArcGISPhases[j]].GISRawCode;
                    dtTmpTable.Rows[i][1] = Codes[ArcGISPhases[j]].GISPhaseCode;
                    NORRITIXPhaseData datatmp = new NORRITIXPhaseData(Codes[ArcGISPhases[j]].NORRITIXPhaseCode);
                    // On -1 the cell stays DBNull, which SaveChanges writes back as a single
                    // space.
                    int index = OTIPhases.FindPhase(datatmp);
                    if (index > -1)
                    {
                        dtTmpTable.Rows[i][2] = OTIPhases[index];
                    }
                    i++;
                }
            }
            // Adds the hashtable entries that CreatePhaseMapTable did not map; they come in
            // hashtable enumeration order, which has no defined sort.
            foreach (DictionaryEntry de in m_htPhases)
            {
                if (!Codes.ContainsKey(de.Key.ToString()))
                {
                    dtTmpTable.Rows.Add(dtTmpTable.NewRow());
                    dtTmpTable.Rows[i][0] = de.Key.ToString();
                    dtTmpTable.Rows[i][1] = de.Value.ToString();
                    // Looks up the blank entry, the same one an empty stored code resolves to.
                    NORRITIXPhaseData datatmp = new NORRITIXPhaseData(" ");
                    int index = OTIPhases.FindPhase(datatmp);
                    if (index > -1)
                    {
                        dtTmpTable.Rows[i][2] = OTIPhases[index];
                    }
                    i++;
                }
            }
            {
                GridTableDescriptor tDesc = gridGroupingControl1.TableDescriptor;
                {
                    GridRelationDescriptor rDesc1 = new GridRelationDescriptor();
                    rDesc1.Name = "ArcGISPhasesCol";
                    // MappingName must match a dtTmpTable column header exactly, or the relation
                    // is not tied to that column.
                    rDesc1.MappingName = "ArcGIS Phase";
                    rDesc1.ChildTableName = "ArcGISPhases";
                    rDesc1.RelationKind = Syncfusion.Grouping.RelationKind.ListItemReference;
                    rDesc1.ChildTableDescriptor.Appearance.AlternateRecordFieldCell.BackColor = Color.FromArgb(255, 245, 227);
                    rDesc1.ChildTableDescriptor.AllowEdit = false;
                    rDesc1.ChildTableDescriptor.AllowNew = false;

                    tDesc.Relations.Add(rDesc1);
                    {
                        GridRelationDescriptor rDesc2 = new GridRelationDescriptor();
                        rDesc2.Name = "ETAPTDPhasesCol";
                        rDesc2.MappingName = "NORRITIX TD Phase";
                        rDesc2.ChildTableName = "NORRITIXPhasesList";
                        rDesc2.RelationKind = Syncfusion.Grouping.RelationKind.ListItemReference;
                        rDesc2.ChildTableDescriptor.Appearance.AlternateRecordFieldCell.BackColor = Color.FromArgb(255, 245, 227);
                        rDesc2.ChildTableDescriptor.AllowEdit = false;
                        rDesc2.ChildTableDescriptor.AllowNew = false;

                        tDesc.Relations.Add(rDesc2);
                        // The relations are added before the data source is bound. Columns 0 and 1
                        // are made read-only so that only the NORRITIX phase can be edited.
                        gridGroupingControl1.DataSource = dtTmpTable;
                        gridGroupingControl1.TableDescriptor.Columns[0].ReadOnly = true;
                        gridGroupingControl1.TableDescriptor.Columns[0].AllowBlink = false;
                        gridGroupingControl1.TableDescriptor.Columns[1].ReadOnly = true;
                        gridGroupingControl1.TableDescriptor.Columns[1].AllowBlink = false;

                        gridGroupingControl1.TableOptions.GridLineBorder = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid, Color.FromArgb(208, 215, 229), Syncfusion.Windows.Forms.Grid.GridBorderWeight.Thin);
                        gridGroupingControl1.TopLevelGroupOptions.ShowAddNewRecordBeforeDetails = false;
                        gridGroupingControl1.TopLevelGroupOptions.ShowCaption = false;
                        gridGroupingControl1.Appearance.AnyCell.Font.Facename = "Verdana";
                    }
                }
            }

        }

        /// <summary>
        /// Opens the project database and loads PhaseDesignationMap into m_dsPh. On an
        /// OleDbException it shows the message and throws on.
        /// </summary>
        private void RefreshData(string ProjectPathAndName)
        {
            try
            {
                // The whole database path is placed in the Jet 4.0 connection string.
                string constr = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + ProjectPathAndName;
                m_con = new OleDbConnection();
                m_con.ConnectionString = constr;

                m_con.Open();
                m_dsPh = new DataSet();

                OleDbCommand cmd = new OleDbCommand();
                cmd.Connection = m_con;
                // With TableDirect the command text is a table name, not a SQL statement.
                cmd.CommandType = CommandType.TableDirect;

                m_sPhaseMap = "PhaseDesignationMap";
                cmd.CommandText = m_sPhaseMap;
                m_adPD = new OleDbDataAdapter(cmd);
                OleDbCommandBuilder builder1 = new OleDbCommandBuilder(m_adPD);
                m_adPD.InsertCommand = builder1.GetInsertCommand();
                // The filled table takes the name PhaseDesignationMap and is the only table in
                // m_dsPh, so it is Tables[0].
                m_adPD.Fill(m_dsPh, m_sPhaseMap);
                cmd = new OleDbCommand();
                cmd.Connection = m_con;
                cmd.CommandType = CommandType.TableDirect;
            }
            catch (System.Data.OleDb.OleDbException e)
            {
                MessageBox.Show(e.Message, "PhaseDesignationMap - Refresh Data");
                throw;
            }
        }

        /// <summary>
        /// Example: a grid with three rows clears PhaseDesignationMap and then inserts three new
        /// rows holding the grid's codes.
        /// </summary>
        private void SaveChanges()
        {
            DataTable dt = gridGroupingControl1.DataSource as DataTable;

            string query = "DELETE FROM PhaseDesignationMap";
            OleDbCommand dc = new OleDbCommand(query, m_con);

            m_adPD.DeleteCommand = dc;
            // Runs at once on the open connection, before any row is written back.
            m_adPD.DeleteCommand.ExecuteNonQuery();

            DataTable dttmp = new DataTable();
            dttmp.Columns.Add("GISRawCode", typeof(string));
            dttmp.Columns.Add("GISPhaseCode", typeof(string));
            dttmp.Columns.Add("NORRITIXPhaseCode", typeof(string));

            // Copies the columns by position: raw code, GIS phase, then NORRITIX phase, in the
            // order Load created them.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dttmp.Rows.Add(dttmp.NewRow());
                dttmp.Rows[i][0] = dt.Rows[i][0];
                dttmp.Rows[i][1] = dt.Rows[i][1];
                // Column 2 holds NORRITIXPhaseData objects or DBNull, and only their NORRITIXPhase
                // string (a single space for DBNull) is written to the database.
                NORRITIXPhaseData d = dt.Rows[i][2] as NORRITIXPhaseData;
                dttmp.Rows[i][2] = d != null ? d.NORRITIXPhase : " ";
            }

            // Every row in dttmp has the Added state, so Update sends each one through the insert
            // command built in RefreshData.
            m_adPD.Update(dttmp);

            OleDbCommandBuilder builder1 = new OleDbCommandBuilder(m_adPD);
            m_adPD.UpdateCommand = builder1.GetInsertCommand();

            m_adPD.Update(m_dsPh.Tables[0]);
        }

        /// <summary>
        /// Closes without calling SaveChanges, so edits in the grid are not written.
        /// </summary>
        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            Close();
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// If SaveChanges throws, the exception leaves before Close, and the form stays open.
        /// </summary>
        private void btn_OK_Click(object sender, EventArgs e)
        {
            SaveChanges();
            Close();
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Can be pressed more than once, because each save empties the table before it writes the
        /// rows.
        /// </summary>
        private void btn_Save_Click(object sender, EventArgs e)
        {
            SaveChanges();
        }
    }
}

/*
 * Loads and saves the code-mapping tables behind a mapping form built on Syncfusion grouping
 * grids. Voltage maps are read from four database tables into lists, and any table that is missing
 * is created empty. Phase, line-configuration and conductor-type codes are filtered from raw code
 * tables against lookup tables. Each Create...Table method must run before its matching ..._Load
 * method, because the load method reads the filled dictionary to build a three-column DataTable
 * bound to a grid. In that grid a relation lets the third column pick from a source list. Each
 * save method deletes every row of its target table and inserts the grid's rows again through the
 * adapter it is given.
 */
using System;
using PrideNo;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using Syncfusion.Windows.Forms.Grid.Grouping;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Grouping;
using System.Collections.Generic;
using IxveFen;
using System.Data.OleDb;

namespace IxveFen
{
    partial class MapData
    {
        /// <summary>
        /// For a caption cell whose record's first nested table shows no rows after filtering, the
        /// caption becomes a Static cell with a bottom border in the system gray-text color.
        /// </summary>
        private void gridGroupingControl2_QueryCellStyleInfo(
                object sender, Syncfusion.Windows.Forms.Grid.Grouping.GridTableCellStyleInfoEventArgs e)
        {
            if (e.TableCellIdentity.TableCellType == GridTableCellType.CaptionText)
            {
                Record r = e.TableCellIdentity.DisplayElement.ParentRecord;

                // The order of the checks matters: the record is null for captions that don't
                // belong to a record, and Count is tested before NestedTables[0] is read.
                if (r != null
                    && r.NestedTables.Count > 0
                    && r.NestedTables[0].ChildTable.GetFilteredRecordCount() == 0)
                {
                    e.Style.CellType = "Static";
                    e.Style.Borders.Bottom = new GridBorder(
                        gridGroupingControl2.TableModel.Options.DefaultGridBorderStyle, SystemColors.GrayText);
                }
            }
        }

        /// <summary>
        /// Sets the width of every column past the header and indent columns, and records the
        /// indent counts in fields. In the table named "Elements", each such column gets the client
        /// width minus the vertical scrollbar width. Any other table divides the client width
        /// across ColCount - 2 columns. All widths come from gridGroupingControl1, whichever table
        /// model raised the event.
        /// </summary>
        private void TableModel_QueryColWidth(object sender, GridRowColSizeEventArgs e)
        {
            Syncfusion.Windows.Forms.Grid.Grouping.GridTableModel tableModel = sender as Syncfusion.Windows.Forms.Grid.Grouping.GridTableModel;

            Syncfusion.Windows.Forms.Grid.Grouping.GridTableControl tableControl = (Syncfusion.Windows.Forms.Grid.Grouping.GridTableControl)tableModel.ActiveGridView;

            if (tableModel != null && tableControl != null)
            {

                // Indent width in pixels. For example, 2 indent columns times an IndentWidth of 20
                // gives 40.
                indentCols = tableModel.GetColumnIndentCount() * gridGroupingControl1.TableOptions.IndentWidth;

                if (tableControl.TableDescriptor.Name == null)
                    return;


                if (tableControl.TableDescriptor.Name == "Elements")
                {
                    // The last header or indent column is HeaderCount + indentCount - 1. With 1
                    // header column and 2 indent columns, columns 0 to 2 keep their default size
                    // and column 3 onward is sized here.
                    if (e.Index > tableModel.Cols.HeaderCount + tableModel.GetColumnIndentCount() - 1)
                    {
                        ParentIndentColsCount = tableModel.GetColumnIndentCount();
                        int clientWidth = gridGroupingControl1.ClientSize.Width - SystemInformation.VerticalScrollBarWidth;
                        // Example: a client width of 800 and a scrollbar width of 17 give 783 for
                        // each data column.
                        e.Size = clientWidth;
                        e.Handled = true;
                    }
                }
                else if (tableControl.TableDescriptor.Name != "Elements")
                {
                    // Same boundary as for the Elements table: columns at or below this index keep
                    // their default width.
                    int lastIndentCol = tableModel.Cols.HeaderCount + tableModel.GetColumnIndentCount() - 1;
                    if (e.Index > lastIndentCol)
                    {
                        ChildIndentColsCount = tableModel.GetColumnIndentCount();
                        int clientWidth = gridGroupingControl1.ClientSize.Width;
                        // Integer division. A client width of 800 and ColCount 6 give 800 / 4 - 5
                        // = 195.
                        e.Size = clientWidth / (tableModel.ColCount - 2) - 5;
                        e.Handled = true;
                    }

                }
            }
        }

        #region voltage map

        /// <summary>
        /// Clears the four voltage lists, then handles NominalFieldTypes, OperatingFieldTypes,
        /// MaxOperatingFieldTypes and LowSideFieldTypes in that order. These fill dictNomVolt,
        /// dictOpVolt, dictMaxOpVolt and dictTransVolt in turn. Every row becomes an AllVoltagesMap
        /// with an empty sixth argument. A missing table is created with six CHAR columns, and its
        /// list stays empty.
        /// </summary>
        private void FillVoltageDataFromDB()
        {
            /* NominalFieldTypes
             * OperatingFieldTypes
             * MaxOperatingFieldTypes
             * LowSideFieldTypes
             */

            dictNomVolt = new List<AllVoltagesMap>();
            dictOpVolt = new List<AllVoltagesMap>();
            dictMaxOpVolt = new List<AllVoltagesMap>();
            dictTransVolt = new List<AllVoltagesMap>();

            string sqlSelect = "SELECT GISEquipment, VoltageCode, ActualGISVoltage, ETAPEditorValue, VoltageUnit, Subtype FROM NominalFieldTypes";

            OleDbCommand cmdSelect;
            // Every command below is bound to this one ReadCommitted transaction, because OleDb
            // requires a command on a connection with a pending transaction to carry that
            // transaction.
            OleDbTransaction oledbtransaction = m_con.BeginTransaction(IsolationLevel.ReadCommitted);
            cmdSelect = new OleDbCommand();
            cmdSelect.Connection = m_con;
            cmdSelect.Transaction = oledbtransaction;
            cmdSelect.CommandText = sqlSelect;

            OleDbDataReader r;

            // The existence check decides between reading and creating. In the create branch the
            // same command object is reused with CREATE TABLE text.
            if (TableExist(m_con, "NominalFieldTypes"))
            {
                r = cmdSelect.ExecuteReader();

                while (r.Read())
                {
                    // Only VoltageCode is trimmed. The other fields keep whatever whitespace the
                    // database returns.
                    AllVoltagesMap field = new AllVoltagesMap(
                           r["GISEquipment"].ToString(),
                           r["VoltageCode"].ToString().Trim(),
                           r["ActualGISVoltage"].ToString(),
                           r["ETAPEditorValue"].ToString(),
                           r["VoltageUnit"].ToString(),
                           "",
                           r["Subtype"].ToString()
                           );

                    dictNomVolt.Add(field);
                }
            }
            else // create table with the items - column names:  GISEquipment, VoltageCode, ActualGISVoltage, ETAPEditorValue
            {
                string tableName = "NominalFieldTypes";

                cmdSelect.CommandText = string.Format(
                    "CREATE TABLE {0} (GISEquipment CHAR(255), VoltageCode char(100), ActualGISVoltage CHAR(100), ETAPEditorValue CHAR(255), VoltageUnit CHAR(25), Subtype CHAR(255))",
                    tableName);

                cmdSelect.ExecuteNonQuery();
            }

            if (TableExist(m_con, "OperatingFieldTypes"))
            {
                sqlSelect = "SELECT GISEquipment, VoltageCode, ActualGISVoltage, ETAPEditorValue, VoltageUnit, Subtype FROM OperatingFieldTypes";

                // Each later table gets a fresh command, bound again to the shared transaction,
                // after the previous command is disposed.
                cmdSelect.Dispose();
                cmdSelect = null;
                cmdSelect = new OleDbCommand();

                cmdSelect.Connection = m_con;
                cmdSelect.Transaction = oledbtransaction;
                cmdSelect.CommandText = sqlSelect;

                r = cmdSelect.ExecuteReader();

                while (r.Read())
                {
                    AllVoltagesMap field = new AllVoltagesMap(
                           r["GISEquipment"].ToString(),
                           r["VoltageCode"].ToString().Trim(),
                           r["ActualGISVoltage"].ToString(),
                           r["ETAPEditorValue"].ToString(),
                           r["VoltageUnit"].ToString(),
                           "",
                           r["Subtype"].ToString()
                           );

                    dictOpVolt.Add(field);
                }
            }
            else // create table with the items - column names:  GISEquipment, VoltageCode, ActualGISVoltage, ETAPEditorValue
            {
                string tableName = "OperatingFieldTypes";

                cmdSelect.CommandText = string.Format(
                    "CREATE TABLE {0} (GISEquipment CHAR(255), VoltageCode char(100), ActualGISVoltage CHAR(100), ETAPEditorValue CHAR(255), VoltageUnit CHAR(25),  Subtype CHAR(255))",
                    tableName);
                cmdSelect.ExecuteNonQuery();
            }

            if (TableExist(m_con, "MaxOperatingFieldTypes"))
            {
                sqlSelect = "SELECT GISEquipment, VoltageCode, ActualGISVoltage, ETAPEditorValue, VoltageUnit, Subtype FROM MaxOperatingFieldTypes";

                cmdSelect.Dispose();
                cmdSelect = null;
                cmdSelect = new OleDbCommand();

                cmdSelect.Connection = m_con;
                cmdSelect.Transaction = oledbtransaction;
                cmdSelect.CommandText = sqlSelect;

                r = cmdSelect.ExecuteReader();

                while (r.Read())
                {
                    AllVoltagesMap field = new AllVoltagesMap(
                           r["GISEquipment"].ToString(),
                           r["VoltageCode"].ToString().Trim(),
                           r["ActualGISVoltage"].ToString(),
                           r["ETAPEditorValue"].ToString(),
                           r["VoltageUnit"].ToString(),
                           "",
                           r["Subtype"].ToString()
                           );

                    dictMaxOpVolt.Add(field);
                }
            }
            else // create table with the items - column names:  GISEquipment, VoltageCode, ActualGISVoltage, ETAPEditorValue
            {
                string tableName = "MaxOperatingFieldTypes";

                cmdSelect.CommandText = string.Format(
                    "CREATE TABLE {0} (GISEquipment CHAR(255), VoltageCode char(100), ActualGISVoltage CHAR(100), ETAPEditorValue CHAR(255), VoltageUnit CHAR(25),  Subtype CHAR(255))",
                    tableName);

                cmdSelect.ExecuteNonQuery();
            }

            if (TableExist(m_con, "LowSideFieldTypes"))
            {
                sqlSelect = "SELECT GISEquipment, VoltageCode, ActualGISVoltage, ETAPEditorValue, VoltageUnit, Subtype FROM LowSideFieldTypes";

                cmdSelect.Dispose();
                cmdSelect = null;
                cmdSelect = new OleDbCommand();
                cmdSelect.Connection = m_con;
                cmdSelect.Transaction = oledbtransaction;
                cmdSelect.CommandText = sqlSelect;

                r = cmdSelect.ExecuteReader();

                while (r.Read())
                {
                    AllVoltagesMap field = new AllVoltagesMap(
                           r["GISEquipment"].ToString(),
                           r["VoltageCode"].ToString().Trim(),
                           r["ActualGISVoltage"].ToString(),
                           r["ETAPEditorValue"].ToString(),
                           r["VoltageUnit"].ToString(),
                           "",
                           r["Subtype"].ToString()
                           );

                    dictTransVolt.Add(field);
                }
            }
            else // create table with the items - column names:  GISEquipment, VoltageCode, ActualGISVoltage, ETAPEditorValue
            {
                string tableName = "LowSideFieldTypes";

                cmdSelect.CommandText = string.Format(
                    "CREATE TABLE {0} (GISEquipment CHAR(255), VoltageCode char(100), ActualGISVoltage CHAR(100), ETAPEditorValue CHAR(255), VoltageUnit CHAR(25), Subtype CHAR(255))",
                    tableName);
                cmdSelect.ExecuteNonQuery();
            }

            // Commit is reached only when every read and create above has succeeded without
            // throwing.
            oledbtransaction.Commit();
        }
        #endregion

        #region Phase map

        /// <summary>
        /// Reads each row of m_dtArcGisRawCodes through DBColumns in order: values[0] is the raw
        /// code, values[1] the phase code and values[2] the NORRITIX code, so DBColumns needs at
        /// least three names. A row is kept only if its code is non-empty, is not seen earlier, and
        /// maps in ht1 or ht2 to exactly values[1]. Example: with ht1 {"1":"A"}, row ("1","A","X")
        /// is kept, ("1","B","Y") is skipped, and a later ("1","A","Z") is skipped because the
        /// first match wins.
        /// </summary>
        private void CreatePhaseMapTable(string[] DBColumns, Hashtable ht1, Hashtable ht2)
        {
            Dictionary<string, string> phaseMap = new Dictionary<string, string>();

            PhaseMapCodes = new Dictionary<string, PhasesStruct>();

            string[] values = new string[DBColumns.Length];

            for (int i = 0; i < m_dtArcGisRawCodes.Rows.Count; i++)
            {
                for (int j = 0; j < DBColumns.Length; j++)
                {
                    values[j] = m_dtArcGisRawCodes.Rows[i][DBColumns[j].ToString()].ToString();
                }

                // An empty last column becomes a single space, the same value PhaseMapGrid_Load
                // looks up for unmapped codes.
                if (values[values.Length - 1] == "")
                    values[values.Length - 1] = " ";

                Hashtable cur;

                // ht1 takes precedence. A code present in both tables is compared only against
                // ht1's value. Codes found in neither table are dropped.
                if (ht1 != null && ht1.ContainsKey(values[0]))
                    cur = ht1;
                else if (ht2 != null && ht2.ContainsKey(values[0]))
                    cur = ht2;
                else
                    continue;

                // The ContainsKey guard keeps PhaseMapCodes.Add from throwing on a repeated code.
                if ((cur[values[0]].ToString() == values[1]) &&
                    !phaseMap.ContainsKey(values[0]) && values[0] != "")
                {
                    phaseMap.Add(values[0], values[1]);

                    PhasesStruct phase = new PhasesStruct();
                    phase.GISRawCode = values[0];
                    phase.GISPhaseCode = values[1];
                    phase.NORRITIXPhaseCode = values[2];
                    PhaseMapCodes.Add(values[0], phase);
                }
            }
        }

        /// <summary>
        /// Needs PhaseMapCodes already filled by CreatePhaseMapTable. Rows for mapped codes come
        /// first, in ArcGISPhases order. Then come the codes in m_htPhases that have no mapping,
        /// each preset to the phase matching " ". The third column holds the NORRITIXPhaseData
        /// object itself, or stays DBNull when FindPhase returns -1.
        /// </summary>
        private void PhaseMapGrid_Load(Dictionary<string, string> DTColumnValues)
        {
            OTIPhases = NORRITIXPhaseCollection.FillDistributionPhases();
            ArcGISPhases = ArcGISPhaseCollection.FillDistributionPhases(m_htPhases);

            gridGroupingControl1.ResetTableDescriptor();

            // Each relation below takes its ChildTableName from a DTColumnValues key. For a
            // list-item-reference relation, that name is looked up among these registered lists.
            gridGroupingControl1.Engine.SourceListSet.Add("ArcGISPhases", ArcGISPhases);
            gridGroupingControl1.Engine.SourceListSet.Add("ETAPTDPhases", OTIPhases);

            DataTable dt = new DataTable();
            dt.Columns.Add("ArcGIS Code", typeof(string));
            dt.Columns.Add("ArcGIS Value", typeof(string));
            dt.Columns.Add("ETAP Value", typeof(NORRITIXPhaseData));

            // row counts the rows actually added. It is separate from i because phases without a
            // mapping are skipped.
            int row = 0;
            for (int i = 0; i < ArcGISPhases.Count; i++)
            {
                if (PhaseMapCodes.ContainsKey(ArcGISPhases[i]))
                {
                    dt.Rows.Add(dt.NewRow());
                    dt.Rows[row][0] = PhaseMapCodes[ArcGISPhases[i]].GISRawCode;
                    dt.Rows[row][1] = PhaseMapCodes[ArcGISPhases[i]].GISPhaseCode;

                    NORRITIXPhaseData phaseData = new NORRITIXPhaseData(PhaseMapCodes[ArcGISPhases[i]].NORRITIXPhaseCode);
                    int index = OTIPhases.FindPhase(phaseData);
                    if (index > -1)
                        dt.Rows[row][2] = OTIPhases[index];

                    row++;
                }
            }

            // Hashtable enumeration order is not defined, so the unmapped rows follow no fixed
            // order.
            foreach (DictionaryEntry entry in m_htPhases)
            {
                if (!PhaseMapCodes.ContainsKey(entry.Key.ToString()))
                {
                    dt.Rows.Add(dt.NewRow());
                    dt.Rows[row][0] = entry.Key.ToString();
                    dt.Rows[row][1] = entry.Value.ToString();

                    NORRITIXPhaseData phaseData = new NORRITIXPhaseData(" ");
                    int index = OTIPhases.FindPhase(phaseData);
                    if (index > -1)
                        dt.Rows[row][2] = OTIPhases[index];

                    row++;
                }
            }

            GridTableDescriptor tableDescriptor = gridGroupingControl1.TableDescriptor;

            // The first enumerated entry of DTColumnValues gets no relation. Every other entry
            // adds a non-editable relation whose MappingName is the entry's value.
            bool first = true;
            foreach (KeyValuePair<string, string> column in DTColumnValues)
            {
                if (first)
                {
                    first = false;
                    continue;
                }

                GridRelationDescriptor relation = new GridRelationDescriptor();
                relation.Name = column.Key.ToString();
                relation.ChildTableName = column.Key.ToString();
                relation.MappingName = column.Value.ToString();
                relation.RelationKind = RelationKind.ListItemReference;
                relation.ChildTableDescriptor.Appearance.AlternateRecordFieldCell.BackColor = Color.FromArgb(255, 245, 227);
                relation.ChildTableDescriptor.AllowEdit = false;
                relation.ChildTableDescriptor.AllowNew = false;
                tableDescriptor.Relations.Add(relation);
            }

            // Columns are configured after binding, because TableDescriptor.Columns is populated
            // from the bound table. Columns 0 and 1 become read-only, so only the third column can
            // be edited.
            gridGroupingControl1.DataSource = dt;

            gridGroupingControl1.TableDescriptor.Columns[0].ReadOnly = true;
            gridGroupingControl1.TableDescriptor.Columns[0].AllowBlink = false;
            gridGroupingControl1.TableDescriptor.Columns[1].ReadOnly = true;
            gridGroupingControl1.TableDescriptor.Columns[1].AllowBlink = false;

            gridGroupingControl1.TableOptions.GridLineBorder =
                new GridBorder(GridBorderStyle.Solid, Color.FromArgb(208, 215, 229), GridBorderWeight.Thin);

            gridGroupingControl1.TopLevelGroupOptions.ShowAddNewRecordBeforeDetails = false;
            gridGroupingControl1.TopLevelGroupOptions.ShowCaption = false;
            gridGroupingControl1.Appearance.AnyCell.Font.Facename = "Verdana";
        }

        /// <summary>
        /// Deletes every row of tableName, then rebuilds the rows from the grid's DataTable in a
        /// new table with one string column per DBColumns name (at least three). A chosen phase
        /// object is saved as its NORRITIXPhase. An empty cell saves the NORRITIXPhase of a default
        /// NORRITIXPhaseData.
        /// </summary>
        private void SavePhaseMapChanges(string tableName, string[] DBColumns, ref OleDbConnection dbCon, ref OleDbDataAdapter dbDataAdapter, ref System.Data.DataSet ds)
        {
            DataTable dt = gridGroupingControl1.DataSource as DataTable;

            string dbCommand = string.Format("DELETE FROM {0}", tableName);

            OleDbCommand deleteCommand = new OleDbCommand(dbCommand, dbCon);
            dbDataAdapter.DeleteCommand = deleteCommand;
            // The delete runs at once on dbCon, apart from the adapter update, so the table is
            // empty until Update below writes the new rows.
            dbDataAdapter.DeleteCommand.ExecuteNonQuery();

            DataTable dtUpdate = new DataTable();

            for (int i = 0; i < DBColumns.Length; i++)
            {
                dtUpdate.Columns.Add(DBColumns[i], typeof(string));
            }

            // dtUpdate gains exactly one row per grid row, so index i addresses matching rows in
            // both tables.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dtUpdate.Rows.Add(dtUpdate.NewRow());

                dtUpdate.Rows[i][0] = dt.Rows[i][0];  // arcgis code
                dtUpdate.Rows[i][1] = dt.Rows[i][1];  // arcgis value

                NORRITIXPhaseData phaseData = new NORRITIXPhaseData();
                // An empty cell holds DBNull, whose ToString() is "", so it fails the length test
                // and the default object is used instead.
                if (dt.Rows[i][2] != null && dt.Rows[i][2].ToString().Length > 0)
                {
                    phaseData = (NORRITIXPhaseData)dt.Rows[i][2];
                }
                dtUpdate.Rows[i][2] = phaseData.NORRITIXPhase;
            }

            // Every row in dtUpdate is in the Added state, so Update sends only inserts, through
            // the adapter's InsertCommand.
            dbDataAdapter.Update(dtUpdate);
        }

        /// <summary>
        /// Saves to PhaseDesignationMap with the phase map's own connection, adapter and dataset
        /// fields.
        /// </summary>
        private void btnSavePhaseMap_Click(object sender, EventArgs e)
        {
            SavePhaseMapChanges("PhaseDesignationMap", PhaseMapDBColumns, ref m_con_Phase, ref m_adPD_Phase, ref m_ds_Phase);
        }

        #endregion

        #region Line configuration

        /// <summary>
        /// Applies the same filter as CreatePhaseMapTable to m_dtGISLineConfigCodes. The result
        /// fills LineConfigCodes, keyed by GIS line-config code, with values[2] as the NORRITIX
        /// display value.
        /// </summary>
        private void CreateLineConfigTable(string[] DBColumns, Hashtable ht1, Hashtable ht2)
        {
            Dictionary<string, string> lineConfigMap = new Dictionary<string, string>();

            LineConfigCodes = new Dictionary<string, LineConfigStruct>();

            string[] values = new string[DBColumns.Length];

            for (int i = 0; i < m_dtGISLineConfigCodes.Rows.Count; i++)
            {
                for (int j = 0; j < DBColumns.Length; j++)
                {
                    values[j] = m_dtGISLineConfigCodes.Rows[i][DBColumns[j].ToString()].ToString();
                }

                // A blank last column becomes " ", the value LineConfigGrid_Load uses for unmapped
                // configurations.
                if (values[values.Length - 1] == "")
                    values[values.Length - 1] = " ";

                Hashtable cur;

                // ht1 is checked before ht2, and codes found in neither are skipped.
                if (ht1 != null && ht1.ContainsKey(values[0]))
                    cur = ht1;
                else if (ht2 != null && ht2.ContainsKey(values[0]))
                    cur = ht2;
                else
                    continue;

                // Only the first qualifying row per code is kept, which keeps LineConfigCodes.Add
                // from throwing on duplicates.
                if ((cur[values[0]].ToString() == values[1]) &&
                    !lineConfigMap.ContainsKey(values[0]) && values[0] != "")
                {
                    lineConfigMap.Add(values[0], values[1]);

                    LineConfigStruct lineConfig = new LineConfigStruct();
                    lineConfig.GISLineConfigCode = values[0];
                    lineConfig.GISLineConfigDisplay = values[1];
                    lineConfig.NORRITIXLineConfigDisplay = values[2];
                    LineConfigCodes.Add(values[0], lineConfig);
                }
            }
        }

        /// <summary>
        /// Needs LineConfigCodes already filled by CreateLineConfigTable. Works like
        /// PhaseMapGrid_Load, with gridGroupingLineConfig, GISLineConfigs and m_htLineConfigs:
        /// mapped codes first, then unmapped keys preset to the entry matching " ", and the cell
        /// left DBNull when none is found.
        /// </summary>
        private void LineConfigGrid_Load(Dictionary<string, string> DTColumnValues)
        {
            GISLineConfigs = GISLineConfigCollection.FillDistributionLineConfigs(m_htLineConfigs);
            NORRITIXLineConfigs = NORRITIXLineConfigCollection.FillDistributionLineConfigs();

            gridGroupingLineConfig.ResetTableDescriptor();

            // Each relation below takes its ChildTableName from a DTColumnValues key, which is
            // looked up among these registered list names.
            gridGroupingLineConfig.Engine.SourceListSet.Add("GISLineConfigDisplays", GISLineConfigs);
            gridGroupingLineConfig.Engine.SourceListSet.Add("ETAPLineConfigDisplays", NORRITIXLineConfigs);

            DataTable dt = new DataTable();
            dt.Columns.Add("ArcGIS Code", typeof(string));
            dt.Columns.Add("ArcGIS Value", typeof(string));
            dt.Columns.Add("ETAP Value", typeof(NORRITIXLineConfigData));

            int row = 0;
            for (int i = 0; i < GISLineConfigs.Count; i++)
            {
                if (LineConfigCodes.ContainsKey(GISLineConfigs[i]))
                {
                    dt.Rows.Add(dt.NewRow());
                    dt.Rows[row][0] = LineConfigCodes[GISLineConfigs[i]].GISLineConfigCode;
                    dt.Rows[row][1] = LineConfigCodes[GISLineConfigs[i]].GISLineConfigDisplay;

                    NORRITIXLineConfigData lineConfigData = new NORRITIXLineConfigData(LineConfigCodes[GISLineConfigs[i]].NORRITIXLineConfigDisplay);
                    int index = NORRITIXLineConfigs.FindLineConfig(lineConfigData);
                    if (index > -1)
                        dt.Rows[row][2] = NORRITIXLineConfigs[index];

                    row++;
                }
            }

            // Codes in m_htLineConfigs with no mapping are added in Hashtable order, which is not
            // defined.
            foreach (DictionaryEntry entry in m_htLineConfigs)
            {
                if (!LineConfigCodes.ContainsKey(entry.Key.ToString()))
                {
                    dt.Rows.Add(dt.NewRow());
                    dt.Rows[row][0] = entry.Key.ToString();
                    dt.Rows[row][1] = entry.Value.ToString();

                    NORRITIXLineConfigData lineConfigData = new NORRITIXLineConfigData(" ");
                    int index = NORRITIXLineConfigs.FindLineConfig(lineConfigData);
                    if (index > -1)
                        dt.Rows[row][2] = NORRITIXLineConfigs[index];

                    row++;
                }
            }

            GridTableDescriptor tableDescriptor = gridGroupingLineConfig.TableDescriptor;

            // The first enumerated DTColumnValues entry is skipped. Each remaining entry adds a
            // non-editable list-item-reference relation.
            bool first = true;
            foreach (KeyValuePair<string, string> column in DTColumnValues)
            {
                if (first)
                {
                    first = false;
                    continue;
                }

                GridRelationDescriptor relation = new GridRelationDescriptor();
                relation.Name = column.Key.ToString();
                relation.ChildTableName = column.Key.ToString();
                relation.MappingName = column.Value.ToString();
                relation.RelationKind = RelationKind.ListItemReference;
                relation.ChildTableDescriptor.Appearance.AlternateRecordFieldCell.BackColor = Color.FromArgb(255, 245, 227);
                relation.ChildTableDescriptor.AllowEdit = false;
                relation.ChildTableDescriptor.AllowNew = false;
                tableDescriptor.Relations.Add(relation);
            }

            // Columns exist only after binding, so the read-only settings must follow this
            // assignment.
            gridGroupingLineConfig.DataSource = dt;

            gridGroupingLineConfig.TableDescriptor.Columns[0].ReadOnly = true;
            gridGroupingLineConfig.TableDescriptor.Columns[0].AllowBlink = false;
            gridGroupingLineConfig.TableDescriptor.Columns[1].ReadOnly = true;
            gridGroupingLineConfig.TableDescriptor.Columns[1].AllowBlink = false;

            gridGroupingLineConfig.TableOptions.GridLineBorder =
                new GridBorder(GridBorderStyle.Solid, Color.FromArgb(208, 215, 229), GridBorderWeight.Thin);

            gridGroupingLineConfig.TopLevelGroupOptions.ShowAddNewRecordBeforeDetails = false;
            gridGroupingLineConfig.TopLevelGroupOptions.ShowCaption = false;
            gridGroupingLineConfig.Appearance.AnyCell.Font.Facename = "Verdana";
        }

        /// <summary>
        /// Deletes every row of tableName, then inserts the grid rows as new Added rows through the
        /// adapter. After that, a command builder supplies an insert command that is assigned as
        /// UpdateCommand, and ds.Tables[0] is written. So Added rows and Modified rows in that
        /// table are both sent as inserts, and ds must hold at least one table.
        /// </summary>
        private void SaveLineConfigChanges(string tableName, string[] DBColumns, ref OleDbConnection dbCon, ref OleDbDataAdapter dbDataAdapter, ref System.Data.DataSet ds)
        {
            DataTable dt = gridGroupingLineConfig.DataSource as DataTable;

            string dbCommand = string.Format("DELETE FROM {0}", tableName);

            // The delete runs immediately on dbCon, before any insert.
            OleDbCommand deleteCommand = new OleDbCommand(dbCommand, dbCon);
            dbDataAdapter.DeleteCommand = deleteCommand;
            dbDataAdapter.DeleteCommand.ExecuteNonQuery();

            DataTable dtUpdate = new DataTable();

            for (int i = 0; i < DBColumns.Length; i++)
            {
                dtUpdate.Columns.Add(DBColumns[i], typeof(string));
            }

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dtUpdate.Rows.Add(dtUpdate.NewRow());

                dtUpdate.Rows[i][0] = dt.Rows[i][0];  // arcgis code
                dtUpdate.Rows[i][1] = dt.Rows[i][1];  // arcgis value

                // A row with no ETAP value selected holds DBNull, which is stored as a null value.
                NORRITIXLineConfigData lineConfigData = dt.Rows[i][2] as NORRITIXLineConfigData;
                dtUpdate.Rows[i][2] = lineConfigData != null ? (object)lineConfigData.NORRITIXLineConfig : DBNull.Value;
            }

            dbDataAdapter.Update(dtUpdate);

            // OleDbCommandBuilder derives its commands from the adapter's SelectCommand, which
            // must already be set.
            OleDbCommandBuilder commandBuilder = new OleDbCommandBuilder(dbDataAdapter);
            dbDataAdapter.UpdateCommand = commandBuilder.GetInsertCommand();
            dbDataAdapter.Update(ds.Tables[0]);
        }

        private void btnSaveLineConfig_Click(object sender, EventArgs e)
        {
            // Saves to LineConfiguration with the line-configuration connection, adapter and
            // dataset fields.
            SaveLineConfigChanges("LineConfiguration", LineConfigDBColumns, ref m_con_LineConfig, ref m_adPD_LineConfig, ref m_ds_LineConfig);
        }

        #endregion

        #region Conductor type

        /// <summary>
        /// Applies the same filter as CreatePhaseMapTable to m_dtGISCondTypeCodes, using string
        /// dictionaries instead of Hashtables. The result fills CondTypeCodes, keyed by GIS
        /// conductor-type code. The indexer on cur is safe because the code has already passed
        /// ContainsKey.
        /// </summary>
        private void CreateCondTypeTable(string[] DBColumns, Dictionary<string, string> ht1, Dictionary<string, string> ht2)
        {
            Dictionary<string, string> CondTypeMapCodes = new Dictionary<string, string>();

            CondTypeCodes = new Dictionary<string, CondTypeStruct>();

            string[] values = new string[DBColumns.Length];

            for (int i = 0; i < m_dtGISCondTypeCodes.Rows.Count; i++)
            {
                for (int j = 0; j < DBColumns.Length; j++)
                {
                    values[j] = m_dtGISCondTypeCodes.Rows[i][DBColumns[j].ToString()].ToString();
                }

                // A blank last column is stored as a single space, as in the other mapping tables.
                if (values[values.Length - 1] == "")
                    values[values.Length - 1] = " ";

                Dictionary<string, string> cur;

                if (ht1 != null && ht1.ContainsKey(values[0]))
                    cur = ht1;
                else if (ht2 != null && ht2.ContainsKey(values[0]))
                    cur = ht2;
                else
                    continue;

                // The code must be non-empty, not seen before, and map to exactly values[1] in the
                // chosen dictionary. Otherwise the row is dropped.
                if ((cur[values[0]].ToString() == values[1]) &&
                    !CondTypeMapCodes.ContainsKey(values[0]) && values[0] != "")
                {
                    CondTypeMapCodes.Add(values[0], values[1]);

                    CondTypeStruct physical = new CondTypeStruct();
                    physical.GISCondTypeCode = values[0];
                    physical.GISCondTypeDisplay = values[1];
                    physical.NORRITIXCondTypeDisplay = values[2];
                    CondTypeCodes.Add(values[0], physical);
                }
            }
        }

        #endregion


    }
}

/*
 * Builds three editable grids that pair GIS conductor source, class and installation codes with
 * NORRITIX values, and writes each grid back to its database table. It also fills lookup
 * dictionaries for class, installation and material codes from GIS code tables. Each
 * CreateCond*Table method keeps a row only when its code is in one of two hashtables with an equal
 * display value, and it keeps the first such row per code. Each grid load merges the line and
 * cable hashtables, lists stored mappings before unmapped codes and binds the result to a grouping
 * grid. The class and installation loads read the dictionaries that CreateCondClassTable and
 * CreateCondInstallationTable fill, so those run first.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Grid.Grouping;
using Syncfusion.Windows.Forms;
using Syncfusion.Grouping;
using System.Data.OleDb;
using Microsoft.Win32;
using System.Drawing.Drawing2D;
using TormeLia;
using System.Data;
using System.Collections;


namespace IxveFen
{
    public partial class MapData : System.Windows.Forms.Form
    {
        #region NORRITIX subform initialization functions
        /// <summary>
        /// Builds the conductor source grid. Each GIS source code that already has a stored mapping
        /// in CondSourceCodes comes first, in the order of GISCondSources; every merged code with
        /// no stored mapping follows, in Hashtable order, preset to the NORRITIX entry that matches a
        /// single space.
        /// </summary>
        private void CondSourceGrid_Load(Dictionary<string, string> DTColumnValues)
        {
            // merge arraylists
            Hashtable htCondSources = new Hashtable();
            // Line entries go in first and cable entries only when their key is absent, so on a
            // shared key the line value wins. Example: line {"A":"x"} and cable {"A":"y","B":"z"}
            // merge to {"A":"x","B":"z"}.
            foreach (DictionaryEntry htPair in m_htLineCondSources)
            {
                if (!htCondSources.ContainsKey(htPair.Key))
                {
                    htCondSources.Add(htPair.Key, htPair.Value);
                }
            }

            foreach (DictionaryEntry htPair in m_htCableCondSources)
            {
                // Hashtable.Add throws ArgumentException on a duplicate key, so this check is what
                // lets a code appear in both the line and cable sources.
                if (!htCondSources.ContainsKey(htPair.Key))
                {
                    htCondSources.Add(htPair.Key, htPair.Value);
                }
            }
            // The GIS list is built from the merged keys and values, and its items are used below
            // as keys into CondSourceCodes.
            GISCondSources = GISCondSourceCollection.FillDistributionCondSources(htCondSources);

            // This list supplies the NORRITIX entries for the editable cell. Its FindCondSource
            // returns an index into the list, and -1 when nothing matches.
            NORRITIXCondSources = NORRITIXCondSourceCollection.FillDistributionCondSources();

            // Resetting gives a fresh table descriptor, so the relations and column settings added
            // below do not pile onto those from an earlier load of the same grid.
            gridGroupingCondSource.ResetTableDescriptor();
            gridGroupingCondSource.Engine.SourceListSet.Add("GISCondSourceCodes", GISCondSources);
            gridGroupingCondSource.Engine.SourceListSet.Add("NORRITIXCondSourceCodes", NORRITIXCondSources);

            // Column 1 holds NORRITIXCondSourceData objects rather than strings, so the save step
            // must cast the cell back to that type.
            DataTable dt = new DataTable();
            dt.Columns.Add("ArcGIS Value", typeof(String));
            dt.Columns.Add("NORRITIX Value", typeof(NORRITIXCondSourceData));

            // nRow counts the rows actually added and is kept apart from i because unmapped GIS
            // codes are skipped here. Example: with codes A, B and C where only A and C are
            // stored, rows 0 and 1 are filled, and the second pass continues at row 2.
            int nRow = 0;
            for (int i = 0; i < GISCondSources.Count; i++)
            {
                if (CondSourceCodes.ContainsKey(GISCondSources[i]))
                {
                    dt.Rows.Add(dt.NewRow());
                    // The cell shows the code kept in the stored struct, which was found under the
                    // same key.
                    dt.Rows[nRow][0] = CondSourceCodes[GISCondSources[i]].GISCondSourceCode;
                    // A probe object is built from the stored NORRITIX code. The cell then gets
                    // the matching instance from NORRITIXCondSources, so it matches an entry of
                    // the grid's list and not the probe.
                    NORRITIXCondSourceData defValue = new NORRITIXCondSourceData(CondSourceCodes[GISCondSources[i]].NORRITIXCondSourceCode);
                    int nVal = NORRITIXCondSources.FindCondSource(defValue);
                    // When no NORRITIX entry matches, the cell stays DBNull. The grid still shows
                    // the row, but saving it later fails on the cast.
                    if (nVal > -1)
                    {
                        dt.Rows[nRow][1] = NORRITIXCondSources[nVal];
                    }
                    nRow++;
                }
            }

            foreach (DictionaryEntry htPair in htCondSources)
            {
                // Hashtable keys are objects, so they are turned into strings before the lookup in
                // the string-keyed mappings.
                if (!CondSourceCodes.ContainsKey(htPair.Key.ToString()))
                {
                    dt.Rows.Add(dt.NewRow());
                    dt.Rows[nRow][0] = htPair.Key.ToString();
                    // A single space is the probe because the CreateCond*Table methods pad an
                    // empty NORRITIX value to " ". If the list has no such entry, the cell stays
                    // DBNull.
                    NORRITIXCondSourceData defValue = new NORRITIXCondSourceData(" ");
                    int nVal = NORRITIXCondSources.FindCondSource(defValue);
                    if (nVal > -1)
                    {
                        dt.Rows[nRow][1] = NORRITIXCondSources[nVal];
                    }
                    nRow++;
                }
            }

            GridTableDescriptor td = gridGroupingCondSource.TableDescriptor;
            bool first = true;
            // The first pair enumerated is skipped, and each later pair becomes one list-item
            // reference relation. Example: three pairs give two relations. The key names the
            // relation and its child table, and the value becomes the mapping name.
            foreach (KeyValuePair<string, string> pair in DTColumnValues)
            {
                if (first) { first = false; continue; }
                GridRelationDescriptor relDesc = new GridRelationDescriptor();
                relDesc.Name = pair.Key.ToString();
                relDesc.ChildTableName = pair.Key.ToString();
                relDesc.MappingName = pair.Value.ToString();
                relDesc.RelationKind = RelationKind.ListItemReference;
                // Child rows get a light background on alternate records and cannot be edited or
                // added to, so changes happen only in the top-level NORRITIX cell.
                relDesc.ChildTableDescriptor.Appearance.AlternateRecordFieldCell.BackColor = Color.FromArgb(255, 245, 227);
                relDesc.ChildTableDescriptor.AllowEdit = false;
                relDesc.ChildTableDescriptor.AllowNew = false;
                td.Relations.Add(relDesc);
            }

            // Binding the table makes its rows the grid's records. The column settings below are
            // applied after this binding.
            gridGroupingCondSource.DataSource = dt;
            // The ArcGIS value is read-only so that a row's key cannot be changed before it is
            // saved.
            gridGroupingCondSource.TableDescriptor.Columns[0].ReadOnly = true;
            gridGroupingCondSource.TableDescriptor.Columns[0].AllowBlink = false;
            // Column 1, the NORRITIX value, stays editable so the mapping can be chosen here.
            gridGroupingCondSource.TableDescriptor.Columns[1].ReadOnly = false;
            gridGroupingCondSource.TableDescriptor.Columns[1].AllowBlink = false;
            // The remaining lines only style the grid: thin solid borders, no add-new row and no
            // caption.
            gridGroupingCondSource.TableOptions.GridLineBorder = new GridBorder(GridBorderStyle.Solid, Color.FromArgb(208, 215, 229), GridBorderWeight.Thin);
            gridGroupingCondSource.TopLevelGroupOptions.ShowAddNewRecordBeforeDetails = false;
            gridGroupingCondSource.TopLevelGroupOptions.ShowCaption = false;
            gridGroupingCondSource.Appearance.AnyCell.Font.Facename = "Verdana";
        }

        /// <summary>
        /// Rewrites the whole ConductorSource table from the source grid: one row per grid row is
        /// built with the GIS value and the chosen NORRITIX source, then every stored row is
        /// deleted. The delete runs at once on dbCon, so rows are already gone if a later step
        /// throws.
        /// </summary>
        private void SaveCondSourceChanges(string tableName, string[] DBColumns, ref OleDbConnection dbCon, ref OleDbDataAdapter dbDataAdapter, ref DataSet ds)
        {
            // This relies on CondSourceGrid_Load having bound a DataTable; otherwise dt is null
            // and the loop throws before anything is deleted.
            DataTable dt = gridGroupingCondSource.DataSource as DataTable;
            DataTable saveDT = new DataTable();
            // Every save column is typed as string. Only positions 0 and 1 are filled below, so
            // DBColumns needs at least two names, and any further columns stay DBNull.
            for (int i = 0; i < DBColumns.Length; i++)
            {
                saveDT.Columns.Add(DBColumns[i], typeof(string));
            }
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                saveDT.Rows.Add(saveDT.NewRow());
                // The save table keeps the grid's row order, so row i of saveDT always comes from
                // row i of the grid.
                saveDT.Rows[i][0] = dt.Rows[i][0];
                // The cast fails on a row whose NORRITIX cell was never filled, which happens when
                // FindCondSource returned -1 during grid load; the save then stops before the
                // delete runs.
                NORRITIXCondSourceData cs = (NORRITIXCondSourceData)dt.Rows[i][1];
                // Only the NORRITIXCondSource string of the chosen entry is stored, not the object
                // itself.
                saveDT.Rows[i][1] = cs.NORRITIXCondSource;
            }
            // The table name is put straight into the SQL text, so every row of that table is
            // removed.
            string deleteQuery = string.Format("DELETE FROM {0}", tableName);
            OleDbCommand deleteCMD = new OleDbCommand(deleteQuery, dbCon);
            dbDataAdapter.DeleteCommand = deleteCMD;
            // ExecuteNonQuery does not open the connection itself, unlike DataAdapter.Update, so
            // dbCon must already be open here.
            dbDataAdapter.DeleteCommand.ExecuteNonQuery();
            // Every row of saveDT is still in the Added state, so Update sends each one through
            // the adapter's insert command.
            dbDataAdapter.Update(saveDT);
            OleDbCommandBuilder cmdb = new OleDbCommandBuilder(dbDataAdapter);
            dbDataAdapter.UpdateCommand = cmdb.GetInsertCommand();
            dbDataAdapter.Update(ds.Tables[0]);
        }

        /// <summary>
        /// The button passes the ConductorSource table name together with that table's own column
        /// list, connection, adapter and dataset fields.
        /// </summary>
        private void btnSaveCondSource_Click(object sender, EventArgs e)
        {
            SaveCondSourceChanges("ConductorSource", CondSourceDBColumns, ref m_con_CondSource, ref m_adPD_CondSource, ref m_ds_CondSource);
        }

        /// <summary>
        /// Fills CondClassCodes from m_dtGISCondClassCodes. A row is kept when its code is a key of
        /// ht1, or else of ht2, and that table's value equals the row's display. ht1 is tried
        /// first, so a code in ht1 is never checked against ht2. Example: with ht1 {"10":"Bare"}
        /// and ht2 {"10":"Covered"}, the row ("10","Covered","X") is dropped because "Bare"
        /// differs.
        /// </summary>
        private void CreateCondClassTable(string[] DBColumns, Hashtable ht1, Hashtable ht2)
        {
            Dictionary<string, string> condClassRows = new Dictionary<string, string>();

            // The dictionary is replaced on each call, so entries from an earlier call do not
            // survive.
            CondClassCodes = new Dictionary<string, CondClassStruct>();
            // Row is reused for every data row, and all slots are overwritten each time. Slots 0,
            // 1 and 2 are read as code, GIS display and NORRITIX display, so DBColumns needs at
            // least three names in that order.
            String[] Row = new String[DBColumns.Length];
            for (int i = 0; i < m_dtGISCondClassCodes.Rows.Count; i++)
            {
                string sMsg = "";
                for (int j = 0; j < DBColumns.Length; j++)
                {
                    // Each column is looked up by name, and a name missing from the table throws
                    // ArgumentException. A DBNull cell becomes "" through ToString, which the
                    // padding below turns into " ".
                    Row[j] = m_dtGISCondClassCodes.Rows[i][DBColumns[j].ToString()].ToString();
                    sMsg += string.Format("{0}: {1}, ", DBColumns[j], Row[j]);
                }
                // The last column, the NORRITIX display, is padded from empty to a single space so
                // it matches the unmapped NORRITIX entry.
                if (Row[Row.Length - 1] == "")
                {
                    Row[Row.Length - 1] = " ";
                }
                Hashtable tempVoltages = new Hashtable();
                if (ht1 != null && ht1.ContainsKey(Row[0]))
                {
                    tempVoltages = ht1;
                }
                else if (ht2 != null && ht2.ContainsKey(Row[0]))
                {
                    tempVoltages = ht2;
                }
                else
                {
                    continue;
                }

                // The comparison is an ordinal, case-sensitive string match. "Bare" and "bare"
                // count as different.
                if (tempVoltages[Row[0]].ToString() == Row[1])
                {
                    // When a code repeats, only its first matching row is kept. This also keeps
                    // CondClassCodes.Add from throwing on a duplicate key.
                    if (!condClassRows.ContainsKey(Row[0])) // does this item exist in the condClassRows already?
                    {
                        // An empty code is never stored, even when the hashtable has an empty key
                        // with a matching value.
                        if (Row[0] != "")
                        {
                            condClassRows.Add(Row[0], Row[1]); // to ensure no duplicates are in the conductor class grid
                            CondClassStruct temp = new CondClassStruct();
                            temp.GISCondClassCode = Row[0];
                            temp.GISCondClassDisplay = Row[1];
                            temp.NORRITIXCondClassDisplay = Row[2];
                            CondClassCodes.Add(Row[0], temp);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Builds the conductor class grid in the same way as the source grid, with an extra GIS
        /// display column. Stored mappings come first, then the merged codes that are missing from
        /// CondClassCodes, preset to the " " NORRITIX entry.
        /// </summary>
        private void CondClassGrid_Load(Dictionary<string, string> DTColumnValues)
        {
            // The merge works as in the source grid: line values win over cable values on a shared
            // key.
            Hashtable htCondClasses = new Hashtable();
            foreach (DictionaryEntry htPair in m_htLineCondClasses)
            {
                if (!htCondClasses.ContainsKey(htPair.Key))
                {
                    htCondClasses.Add(htPair.Key, htPair.Value);
                }
            }

            foreach (DictionaryEntry htPair in m_htCableCondClasses)
            {
                if (!htCondClasses.ContainsKey(htPair.Key))
                {
                    htCondClasses.Add(htPair.Key, htPair.Value);
                }
            }
            // The items of this list are the keys into CondClassCodes in the first pass below.
            GISCondClasses = GISCondClassCollection.FillDistributionCondClasses(htCondClasses);

            NORRITIXCondClasses = NORRITIXCondClassCollection.FillDistributionCondClasses();

            gridGroupingCondClass.ResetTableDescriptor();
            gridGroupingCondClass.Engine.SourceListSet.Add("GISCondClassDisplays", GISCondClasses);
            gridGroupingCondClass.Engine.SourceListSet.Add("NORRITIXCondClassDisplays", NORRITIXCondClasses);

            // Unlike the source grid, this table carries the GIS code and the GIS display
            // separately. The NORRITIX object moves to column 2.
            DataTable dt = new DataTable();
            dt.Columns.Add("ArcGIS Code", typeof(String));
            dt.Columns.Add("ArcGIS Value", typeof(String));
            dt.Columns.Add("NORRITIX Value", typeof(NORRITIXCondClassData));

            int nRow = 0;
            for (int i = 0; i < GISCondClasses.Count; i++)
            {
                if (CondClassCodes.ContainsKey(GISCondClasses[i]))
                {
                    dt.Rows.Add(dt.NewRow());
                    dt.Rows[nRow][0] = CondClassCodes[GISCondClasses[i]].GISCondClassCode;
                    // The display comes from the stored struct, which holds the row's second
                    // column that matched the hashtable value.
                    dt.Rows[nRow][1] = CondClassCodes[GISCondClasses[i]].GISCondClassDisplay;
                    NORRITIXCondClassData defValue = new NORRITIXCondClassData(CondClassCodes[GISCondClasses[i]].NORRITIXCondClassDisplay);
                    int nVal = NORRITIXCondClasses.FindCondClass(defValue);
                    if (nVal > -1)
                    {
                        dt.Rows[nRow][2] = NORRITIXCondClasses[nVal];
                    }
                    nRow++;
                }
            }

            foreach (DictionaryEntry htPair in htCondClasses)
            {
                if (!CondClassCodes.ContainsKey(htPair.Key.ToString()))
                {
                    dt.Rows.Add(dt.NewRow());
                    dt.Rows[nRow][0] = htPair.Key.ToString();
                    // For an unmapped code, the merged hashtable's value is used as the GIS
                    // display.
                    dt.Rows[nRow][1] = htPair.Value.ToString();
                    // As in the source grid, a single space finds the unmapped NORRITIX entry. The
                    // cell stays DBNull when there is none.
                    NORRITIXCondClassData defValue = new NORRITIXCondClassData(" ");
                    int nVal = NORRITIXCondClasses.FindCondClass(defValue);
                    if (nVal > -1)
                    {
                        dt.Rows[nRow][2] = NORRITIXCondClasses[nVal];
                    }
                    nRow++;
                }
            }

            GridTableDescriptor td = gridGroupingCondClass.TableDescriptor;
            bool first = true;
            // The relations are built by the same rule as in the source grid: the first pair is
            // skipped and the rest become read-only child tables.
            foreach (KeyValuePair<string, string> pair in DTColumnValues)
            {
                if (first) { first = false; continue; }
                GridRelationDescriptor relDesc = new GridRelationDescriptor();
                relDesc.Name = pair.Key.ToString();
                relDesc.ChildTableName = pair.Key.ToString();
                relDesc.MappingName = pair.Value.ToString();
                relDesc.RelationKind = RelationKind.ListItemReference;
                relDesc.ChildTableDescriptor.Appearance.AlternateRecordFieldCell.BackColor = Color.FromArgb(255, 245, 227);
                relDesc.ChildTableDescriptor.AllowEdit = false;
                relDesc.ChildTableDescriptor.AllowNew = false;
                td.Relations.Add(relDesc);
            }

            gridGroupingCondClass.DataSource = dt;
            gridGroupingCondClass.TableDescriptor.Columns[0].ReadOnly = true;
            gridGroupingCondClass.TableDescriptor.Columns[0].AllowBlink = false;
            // Only the two ArcGIS columns are set read-only here. The NORRITIX column at index 2
            // keeps its default settings.
            gridGroupingCondClass.TableDescriptor.Columns[1].ReadOnly = true;
            gridGroupingCondClass.TableDescriptor.Columns[1].AllowBlink = false;
            gridGroupingCondClass.TableOptions.GridLineBorder = new GridBorder(GridBorderStyle.Solid, Color.FromArgb(208, 215, 229), GridBorderWeight.Thin);
            gridGroupingCondClass.TopLevelGroupOptions.ShowAddNewRecordBeforeDetails = false;
            gridGroupingCondClass.TopLevelGroupOptions.ShowCaption = false;
            gridGroupingCondClass.Appearance.AnyCell.Font.Facename = "Verdana";
        }

        /// <summary>
        /// Rewrites the whole ConductorClass table from the class grid: one row per grid row is
        /// built with the GIS code, the GIS display and the chosen NORRITIX class, then every
        /// stored row is deleted. The delete runs at once on dbCon, so rows are already gone if a
        /// later step throws.
        /// </summary>
        private void SaveCondClassChanges(string tableName, string[] DBColumns, ref OleDbConnection dbCon, ref OleDbDataAdapter dbDataAdapter, ref DataSet ds)
        {
            // This needs the DataTable bound by CondClassGrid_Load; otherwise dt is null and the
            // loop throws before the delete.
            DataTable dt = gridGroupingCondClass.DataSource as DataTable;
            DataTable saveDT = new DataTable();
            for (int i = 0; i < DBColumns.Length; i++)
            {
                // Positions 0 to 2 are filled below, so DBColumns needs at least three names, with
                // the NORRITIX column third.
                saveDT.Columns.Add(DBColumns[i], typeof(string));
            }
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                saveDT.Rows.Add(saveDT.NewRow());
                saveDT.Rows[i][0] = dt.Rows[i][0];
                // The GIS display is copied as it is, so the saved row keeps the same code and
                // display pair that CreateCondClassTable matches on.
                saveDT.Rows[i][1] = dt.Rows[i][1];
                // The cast fails on a row whose NORRITIX cell was never filled, which happens when
                // FindCondClass returned -1 during grid load; the save then stops before the delete
                // runs.
                NORRITIXCondClassData cs = (NORRITIXCondClassData)dt.Rows[i][2];
                // The stored value is the NORRITIXCondClass string of the chosen entry.
                saveDT.Rows[i][2] = cs.NORRITIXCondClass;
            }
            string deleteQuery = string.Format("DELETE FROM {0}", tableName);
            OleDbCommand deleteCMD = new OleDbCommand(deleteQuery, dbCon);
            dbDataAdapter.DeleteCommand = deleteCMD;
            // dbCon must already be open for this direct delete, and the rows are gone before any
            // insert runs.
            dbDataAdapter.DeleteCommand.ExecuteNonQuery();
            // The new rows are all in the Added state, so Update inserts each one.
            dbDataAdapter.Update(saveDT);
            OleDbCommandBuilder cmdb = new OleDbCommandBuilder(dbDataAdapter);
            dbDataAdapter.UpdateCommand = cmdb.GetInsertCommand();
            dbDataAdapter.Update(ds.Tables[0]);
        }

        private void btnSaveCondClass_Click(object sender, EventArgs e)
        {
            // The button hands over the ConductorClass table name and that table's own columns,
            // connection, adapter and dataset.
            SaveCondClassChanges("ConductorClass", CondClassDBColumns, ref m_con_CondClass, ref m_adPD_CondClass, ref m_ds_CondClass);
        }

        /// <summary>
        /// Fills CondInstallationCodes from m_dtGISCondInstallationCodes by the same rules as
        /// CreateCondClassTable: ht1 before ht2, an equal display value, the first row per code and
        /// no empty code.
        /// </summary>
        private void CreateCondInstallationTable(string[] DBColumns, Hashtable ht1, Hashtable ht2)
        {
            Dictionary<string, string> condInstallationRows = new Dictionary<string, string>();

            // The dictionary is replaced on each call, so codes from an earlier call are dropped.
            CondInstallationCodes = new Dictionary<string, CondInstallationStruct>();
            String[] Row = new String[DBColumns.Length];
            for (int i = 0; i < m_dtGISCondInstallationCodes.Rows.Count; i++)
            {
                string sMsg = "";
                for (int j = 0; j < DBColumns.Length; j++)
                {
                    // Columns are read by name, and DBNull turns into "". The first three names
                    // must be code, GIS display and NORRITIX display.
                    Row[j] = m_dtGISCondInstallationCodes.Rows[i][DBColumns[j].ToString()].ToString();
                    sMsg += string.Format("{0}: {1}, ", DBColumns[j], Row[j]);
                }
                // Padding an empty NORRITIX display to " " lets the grid load find the unmapped
                // NORRITIX entry for it.
                if (Row[Row.Length - 1] == "")
                {
                    Row[Row.Length - 1] = " ";
                }
                Hashtable tempVoltages = new Hashtable();
                if (ht1 != null && ht1.ContainsKey(Row[0]))
                {
                    tempVoltages = ht1;
                }
                else if (ht2 != null && ht2.ContainsKey(Row[0]))
                {
                    tempVoltages = ht2;
                }
                else
                {
                    continue;
                }

                // A code whose display differs from the hashtable value is skipped and later
                // appears in the grid as unmapped.
                if (tempVoltages[Row[0]].ToString() == Row[1])
                {
                    // Only the first matching row per code is stored. Without this check, Add
                    // would throw on the second one.
                    if (!condInstallationRows.ContainsKey(Row[0])) // does this item exist in the condInstallationRows already?
                    {
                        if (Row[0] != "")
                        {
                            condInstallationRows.Add(Row[0], Row[1]); // to ensure no duplicates are in the conductor installation grid
                            CondInstallationStruct temp = new CondInstallationStruct();
                            temp.GISCondInstallationCode = Row[0];
                            temp.GISCondInstallationDisplay = Row[1];
                            temp.NORRITIXCondInstallationDisplay = Row[2];
                            CondInstallationCodes.Add(Row[0], temp);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Builds the installation grid by the same rules as the class grid: stored mappings first,
        /// then codes with no stored mapping, preset to the " " NORRITIX entry.
        /// </summary>
        private void CondInstallationGrid_Load(Dictionary<string, string> DTColumnValues)
        {
            // Line entries are merged first, so a line value wins over a cable value for the same
            // code.
            Hashtable htCondInstallations = new Hashtable();

            foreach (DictionaryEntry htPair in m_htLineCondInstallations)
            {
                if (!htCondInstallations.ContainsKey(htPair.Key))
                {
                    htCondInstallations.Add(htPair.Key, htPair.Value);
                }
            }

            foreach (DictionaryEntry htPair in m_htCableCondInstallations)
            {
                if (!htCondInstallations.ContainsKey(htPair.Key))
                {
                    htCondInstallations.Add(htPair.Key, htPair.Value);
                }
            }
            // Items of this list are looked up in CondInstallationCodes to pick the rows that have
            // a stored mapping.
            GISCondInstallations = GISCondInstallationCollection.FillDistributionCondInstallations(htCondInstallations);

            NORRITIXCondInstallations = NORRITIXCondInstallationCollection.FillDistributionCondInstallations();

            gridGroupingCondInstallation.ResetTableDescriptor();
            gridGroupingCondInstallation.Engine.SourceListSet.Add("GISCondInstallationDisplays", GISCondInstallations);
            gridGroupingCondInstallation.Engine.SourceListSet.Add("NORRITIXCondInstallationDisplays", NORRITIXCondInstallations);

            // The column layout is the same as in the class grid: GIS code, GIS display, then the
            // NORRITIX object in column 2.
            DataTable dt = new DataTable();
            dt.Columns.Add("ArcGIS Code", typeof(String));
            dt.Columns.Add("ArcGIS Value", typeof(String));
            dt.Columns.Add("NORRITIX Value", typeof(NORRITIXCondInstallationData));

            int nRow = 0;
            for (int i = 0; i < GISCondInstallations.Count; i++)
            {
                if (CondInstallationCodes.ContainsKey(GISCondInstallations[i]))
                {
                    dt.Rows.Add(dt.NewRow());
                    dt.Rows[nRow][0] = CondInstallationCodes[GISCondInstallations[i]].GISCondInstallationCode;
                    dt.Rows[nRow][1] = CondInstallationCodes[GISCondInstallations[i]].GISCondInstallationDisplay;
                    // A probe is built from the stored NORRITIX display, and the cell gets the
                    // matching list instance, or stays DBNull at -1.
                    NORRITIXCondInstallationData defValue = new NORRITIXCondInstallationData(CondInstallationCodes[GISCondInstallations[i]].NORRITIXCondInstallationDisplay);
                    int nVal = NORRITIXCondInstallations.FindCondInstallation(defValue);
                    if (nVal > -1)
                    {
                        dt.Rows[nRow][2] = NORRITIXCondInstallations[nVal];
                    }
                    nRow++;
                }
            }

            foreach (DictionaryEntry htPair in htCondInstallations)
            {
                if (!CondInstallationCodes.ContainsKey(htPair.Key.ToString()))
                {
                    dt.Rows.Add(dt.NewRow());
                    dt.Rows[nRow][0] = htPair.Key.ToString();
                    // An unmapped code shows the merged hashtable's value as its GIS display.
                    dt.Rows[nRow][1] = htPair.Value.ToString();
                    NORRITIXCondInstallationData defValue = new NORRITIXCondInstallationData(" ");
                    int nVal = NORRITIXCondInstallations.FindCondInstallation(defValue);
                    if (nVal > -1)
                    {
                        dt.Rows[nRow][2] = NORRITIXCondInstallations[nVal];
                    }
                    nRow++;
                }
            }

            GridTableDescriptor td = gridGroupingCondInstallation.TableDescriptor;
            bool first = true;
            // The first pair is skipped and each later one becomes a read-only list-item reference
            // relation.
            foreach (KeyValuePair<string, string> pair in DTColumnValues)
            {
                if (first) { first = false; continue; }
                GridRelationDescriptor relDesc = new GridRelationDescriptor();
                relDesc.Name = pair.Key.ToString();
                relDesc.ChildTableName = pair.Key.ToString();
                relDesc.MappingName = pair.Value.ToString();
                relDesc.RelationKind = RelationKind.ListItemReference;
                relDesc.ChildTableDescriptor.Appearance.AlternateRecordFieldCell.BackColor = Color.FromArgb(255, 245, 227);
                relDesc.ChildTableDescriptor.AllowEdit = false;
                relDesc.ChildTableDescriptor.AllowNew = false;
                td.Relations.Add(relDesc);
            }

            gridGroupingCondInstallation.DataSource = dt;
            gridGroupingCondInstallation.TableDescriptor.Columns[0].ReadOnly = true;
            gridGroupingCondInstallation.TableDescriptor.Columns[0].AllowBlink = false;
            // Both GIS columns are read-only, so only the NORRITIX cell can change a row.
            gridGroupingCondInstallation.TableDescriptor.Columns[1].ReadOnly = true;
            gridGroupingCondInstallation.TableDescriptor.Columns[1].AllowBlink = false;
            gridGroupingCondInstallation.TableOptions.GridLineBorder = new GridBorder(GridBorderStyle.Solid, Color.FromArgb(208, 215, 229), GridBorderWeight.Thin);
            gridGroupingCondInstallation.TopLevelGroupOptions.ShowAddNewRecordBeforeDetails = false;
            gridGroupingCondInstallation.TopLevelGroupOptions.ShowCaption = false;
            gridGroupingCondInstallation.Appearance.AnyCell.Font.Facename = "Verdana";
        }

        /// <summary>
        /// Rewrites the whole ConductorInstallation table from the installation grid: one row per
        /// grid row is built with the GIS code, the GIS display and the chosen NORRITIX
        /// installation, then every stored row is deleted. The delete runs at once on dbCon, so
        /// rows are already gone if a later step throws.
        /// </summary>
        private void SaveCondInstallationChanges(string tableName, string[] DBColumns, ref OleDbConnection dbCon, ref OleDbDataAdapter dbDataAdapter, ref DataSet ds)
        {
            // This needs the table bound by CondInstallationGrid_Load; a null dt makes the loop
            // throw before the delete.
            DataTable dt = gridGroupingCondInstallation.DataSource as DataTable;
            DataTable saveDT = new DataTable();
            for (int i = 0; i < DBColumns.Length; i++)
            {
                // All columns are strings. Positions 0 to 2 are filled, so DBColumns must list
                // code, display and NORRITIX value first.
                saveDT.Columns.Add(DBColumns[i], typeof(string));
            }
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                saveDT.Rows.Add(saveDT.NewRow());
                saveDT.Rows[i][0] = dt.Rows[i][0];
                saveDT.Rows[i][1] = dt.Rows[i][1];
                // The cast fails on a row whose NORRITIX cell was never filled, which happens when
                // FindCondInstallation returned -1 during grid load; the save then stops before the
                // delete runs.
                NORRITIXCondInstallationData cs = (NORRITIXCondInstallationData)dt.Rows[i][2];
                // Only the NORRITIXCondInstallation string of the chosen entry goes into the save
                // row.
                saveDT.Rows[i][2] = cs.NORRITIXCondInstallation;
            }
            string deleteQuery = string.Format("DELETE FROM {0}", tableName);
            OleDbCommand deleteCMD = new OleDbCommand(deleteQuery, dbCon);
            dbDataAdapter.DeleteCommand = deleteCMD;
            // This delete needs an already open dbCon and takes effect before the inserts below.
            dbDataAdapter.DeleteCommand.ExecuteNonQuery();
            dbDataAdapter.Update(saveDT);
            OleDbCommandBuilder cmdb = new OleDbCommandBuilder(dbDataAdapter);
            dbDataAdapter.UpdateCommand = cmdb.GetInsertCommand();
            dbDataAdapter.Update(ds.Tables[0]);
        }

        private void btnSaveCondInstallation_Click(object sender, EventArgs e)
        {
            // The button passes the ConductorInstallation table name and that table's own columns,
            // connection, adapter and dataset fields.
            SaveCondInstallationChanges("ConductorInstallation", CondInstallationDBColumns, ref m_con_CondInstallation, ref m_adPD_CondInstallation, ref m_ds_CondInstallation);
        }

        /// <summary>
        /// Fills CondMaterialCodes from m_dtGISCondMaterialCodes by the same rules as the class and
        /// installation tables: ht1 before ht2, an equal display value, the first row per code and
        /// no empty code.
        /// </summary>
        private void CreateCondMaterialTable(string[] DBColumns, Hashtable ht1, Hashtable ht2)
        {
            Dictionary<string, string> condClassRows = new Dictionary<string, string>();

            // The dictionary is replaced on each call, so only codes from this call remain.
            CondMaterialCodes = new Dictionary<string, CondMaterialStruct>();
            String[] Row = new String[DBColumns.Length];
            for (int i = 0; i < m_dtGISCondMaterialCodes.Rows.Count; i++)
            {
                string sMsg = "";
                for (int j = 0; j < DBColumns.Length; j++)
                {
                    // Each column is read by name, and DBNull becomes "". Slots 0 to 2 are code,
                    // GIS display and NORRITIX display.
                    Row[j] = m_dtGISCondMaterialCodes.Rows[i][DBColumns[j].ToString()].ToString();
                    sMsg += string.Format("{0}: {1}, ", DBColumns[j], Row[j]);
                }
                // This matches the " " padding used for unmapped NORRITIX values in the other
                // tables.
                if (Row[Row.Length - 1] == "")
                {
                    Row[Row.Length - 1] = " ";
                }
                Hashtable tempVoltages = new Hashtable();
                if (ht1 != null && ht1.ContainsKey(Row[0]))
                {
                    tempVoltages = ht1;
                }
                else if (ht2 != null && ht2.ContainsKey(Row[0]))
                {
                    tempVoltages = ht2;
                }
                else
                {
                    continue;
                }

                // The match is an exact, case-sensitive string comparison against the value of the
                // chosen hashtable.
                if (tempVoltages[Row[0]].ToString() == Row[1])
                {
                    if (!condClassRows.ContainsKey(Row[0])) // does this item exist in the condClassRows already?
                    {
                        if (Row[0] != "")
                        {
                            // The local dictionary records codes already stored, so
                            // CondMaterialCodes.Add never gets a duplicate key.
                            condClassRows.Add(Row[0], Row[1]); // to ensure no duplicates are in the conductor material codes
                            CondMaterialStruct temp = new CondMaterialStruct();
                            temp.GISCondMaterialCode = Row[0];
                            temp.GISCondMaterialDisplay = Row[1];
                            temp.NORRITIXCondMaterialDisplay = Row[2];
                            CondMaterialCodes.Add(Row[0], temp);
                        }
                    }
                }
            }
        }
        #endregion
    }
}

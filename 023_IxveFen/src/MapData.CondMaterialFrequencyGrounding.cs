/*
 * Builds, shows and saves three lookup mappings between GIS codes and NORRITIX or ETAP values:
 * conductor material, conductor frequency and transformer ground configuration. For frequency and
 * ground configuration, a Create method filters the rows read from the database into a code
 * dictionary. For each kind, a grid load method merges two GIS code tables and binds them to a
 * grouping grid, listing first the codes found in that dictionary and then the rest. The
 * dictionary has to be filled before the grid load runs. Each save method empties its database
 * table and writes back the DataTable that the load assigned as the grid's DataSource. The OK
 * button runs the save steps for every tab in turn and closes the form; the remaining handlers
 * cover cancel, help, tab switching, row colouring and disposal.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using TELTERIX;
using Syncfusion.Windows.Forms.Grid.Grouping;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Grouping;
using Syncfusion.Windows.Forms.Tools;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Data;
using Infragistics.Shared;
using Infragistics.Win.Misc;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System.Data.SqlClient;

namespace IxveFen 
{
    public partial class MapData : System.Windows.Forms.Form 
    {
        /// <summary>
        /// Fills the conductor material grid with one row per GIS material code. Codes that are
        /// keys of CondMaterialCodes come first, in GISCondMaterials order, with their stored
        /// NORRITIX value. Every other merged code follows with the blank " " entry. DTColumnValues
        /// supplies the grid relations, and its first enumerated pair is skipped.
        /// </summary>
        private void CondMaterialGrid_Load(System.Collections.Generic.Dictionary<string, string> DTColumnValues)
        {
            // Line material codes are copied first, so when a code is in both tables the line
            // display is kept and the cable entry is ignored.
            System.Collections.Hashtable htGISCondMaterials = new Hashtable();
            foreach (DictionaryEntry obj in m_htLineCondMaterials)
            {
                if (!htGISCondMaterials.ContainsKey(obj.Key))
                {
                    htGISCondMaterials.Add(obj.Key, obj.Value);
                }
            }

            foreach (DictionaryEntry obj in m_htCableCondMaterials)
            {
                //Prevent duplicates
                if (!htGISCondMaterials.ContainsKey(obj.Key)) 
                {
                    htGISCondMaterials.Add(obj.Key, obj.Value);
                }
            }

            // Both display lists are kept in fields because the loops below index into them and
            // the grid looks them up by name through SourceListSet.
            this.GISCondMaterials = GISCondMaterialCollection.FillDistributionCondMaterials(htGISCondMaterials);
            this.NORRITIXCondMaterials = NORRITIXCondMaterialCollection.FillDistributionCondMaterials();

            // Resetting the descriptor drops the relations and column settings left by an earlier
            // load before new ones are added.
            this.gridGroupingCondMaterial.ResetTableDescriptor();
            this.gridGroupingCondMaterial.Engine.SourceListSet.Add("GISCondMaterialDisplays", GISCondMaterials);
            this.gridGroupingCondMaterial.Engine.SourceListSet.Add("NORRITIXCondMaterialDisplays", NORRITIXCondMaterials);

            DataTable dt = new DataTable();
            dt.Columns.Add("ArcGIS Code", typeof(string));
            dt.Columns.Add("ArcGIS Value", typeof(string));
            // The column holds the list object itself. SaveCondMaterialChanges later reads its
            // NORRITIXCondMaterial value back out.
            dt.Columns.Add("NORRITIX Value", typeof(NORRITIXCondMaterialData));

            // dtRowCount is the index of the row just added. It equals dt.Rows.Count - 1 after
            // each add, so the cells of the new row are set by position.
            int dtRowCount = 0;

            //load up existing entries
            for (int i = 0; i < GISCondMaterials.Count; i++)
            {
                // GISCondMaterials[i] is used as the key into CondMaterialCodes. A code with no
                // stored mapping is skipped here and is added later by the new code loop.
                if (this.CondMaterialCodes.ContainsKey(GISCondMaterials[i]) == true)
                {
                    dt.Rows.Add(dt.NewRow());
                    dt.Rows[dtRowCount][0] = this.CondMaterialCodes[GISCondMaterials[i]].GISCondMaterialCode;
                    dt.Rows[dtRowCount][1] = this.CondMaterialCodes[GISCondMaterials[i]].GISCondMaterialDisplay;

                    // The stored NORRITIX display is wrapped only to find the matching list entry.
                    // The cell must hold that list object, not a string, for the relation and the
                    // save to work.
                    NORRITIXCondMaterialData norritixData = new NORRITIXCondMaterialData(this.CondMaterialCodes[GISCondMaterials[i]].NORRITIXCondMaterialDisplay);
                    // FindCondMaterial gives a negative index when no list entry matches. In that
                    // case the third cell keeps its default DBNull, and the save writes a null for
                    // it.
                    int nIndex = NORRITIXCondMaterials.FindCondMaterial(norritixData);
                    if (nIndex > -1)
					{
                        dt.Rows[dtRowCount][2] = NORRITIXCondMaterials[nIndex];
					}
                    //leave it blank if not found

                    dtRowCount++;
                }
            }

            //load up new codes
            foreach (DictionaryEntry obj in htGISCondMaterials)
            {
                // Codes already written by the first loop are excluded here, so each merged code
                // gets exactly one row. These rows follow Hashtable enumeration order, which is
                // not sorted.
                if (this.CondMaterialCodes.ContainsKey(obj.Key.ToString()) == false)
                {
                    dt.Rows.Add(dt.NewRow());
                    dt.Rows[dtRowCount][0] = obj.Key.ToString();
                    dt.Rows[dtRowCount][1] = obj.Value.ToString();

                    // New codes start on the list entry whose value is a single space, the same
                    // blank that a stored empty value is turned into. If the list has no such
                    // entry, the cell stays DBNull.
                    NORRITIXCondMaterialData norritixData = new NORRITIXCondMaterialData(" ");
                    int nIndex = NORRITIXCondMaterials.FindCondMaterial(norritixData);
                    if (nIndex > -1)
					{
                        dt.Rows[dtRowCount][2] = NORRITIXCondMaterials[nIndex];
					}
                    //leave it blank if not found

                    dtRowCount++;
                }
            }
            // Each pair after the first becomes a list item reference relation. Its key is both
            // the relation name and the child table name, and its value is the mapping name. For
            // example, three pairs add two relations.
            GridTableDescriptor descriptor = this.gridGroupingCondMaterial.TableDescriptor;
            // The flag skips whichever pair the Dictionary enumerates first.
            bool bIsFirstKeyOID = true;
            foreach (KeyValuePair<string, string> DTColumnValuesEntry in DTColumnValues)
            {
                if (bIsFirstKeyOID)
                {
                    //first entry was OID
                    bIsFirstKeyOID = false;
                }
                else
                {
                    GridRelationDescriptor relation = new GridRelationDescriptor();
                    relation.Name = DTColumnValuesEntry.Key.ToString();
                    relation.ChildTableName = DTColumnValuesEntry.Key.ToString();
                    relation.MappingName = DTColumnValuesEntry.Value.ToString();
                    relation.RelationKind = RelationKind.ListItemReference;

                    // Child tables are shown read-only, with tinted alternate rows, so the
                    // referenced list can be browsed but not changed from the grid.
                    relation.ChildTableDescriptor.Appearance.AlternateRecordFieldCell.BackColor =
                        Color.FromArgb(255, 245, 227);
                    relation.ChildTableDescriptor.AllowEdit = false;
                    relation.ChildTableDescriptor.AllowNew = false;

                    descriptor.Relations.Add(relation);
                }
            }

            // The column settings below index TableDescriptor.Columns, which are built from this
            // DataTable, so they must come after this assignment. Positions 0 and 1 are the code
            // and display columns, which leaves only the third column editable.
            this.gridGroupingCondMaterial.DataSource = dt;

            // ReadOnly Codes (this is purely cosmetic to avoid graying out their fore color)
            this.gridGroupingCondMaterial.TableDescriptor.Columns[0].ReadOnly = true;
            this.gridGroupingCondMaterial.TableDescriptor.Columns[0].AllowBlink = false;

            this.gridGroupingCondMaterial.TableDescriptor.Columns[1].ReadOnly = true;
            this.gridGroupingCondMaterial.TableDescriptor.Columns[1].AllowBlink = false;

            // Grid lines, the hidden add-new row, the hidden caption and the font only affect how
            // the grid looks.
            this.gridGroupingCondMaterial.TableOptions.GridLineBorder = new GridBorder(GridBorderStyle.Solid, Color.FromArgb(208, 215, 229), GridBorderWeight.Thin);
            this.gridGroupingCondMaterial.TopLevelGroupOptions.ShowAddNewRecordBeforeDetails = false;
            this.gridGroupingCondMaterial.TopLevelGroupOptions.ShowCaption = false;
            this.gridGroupingCondMaterial.Appearance.AnyCell.Font.Facename = "Verdana";
        }

        /// <summary>
        /// Replaces every row of tableName with the rows shown in the material grid. dbCon must be
        /// open for the delete to run. DBColumns must list at least three columns, in code,
        /// display, value order, because grid cells are copied into them by position. After the
        /// grid rows are written, the first table of ds is also passed to the adapter.
        /// </summary>
        private void SaveCondMaterialChanges(string tableName, string[] DBColumns, ref OleDbConnection dbCon, ref OleDbDataAdapter dbDataAdapter, ref DataSet ds)
        {
            // The DataSource must be the DataTable built by CondMaterialGrid_Load. Its rows are
            // read only after the delete has run, so if no such table is there, the database table
            // is left empty.
            DataTable dtUpdate = gridGroupingCondMaterial.DataSource as DataTable;

            // Deleting All Rows in Database
            string sql = string.Format("DELETE FROM {0}", tableName);
            // The delete runs straight away through ExecuteNonQuery rather than through Update.
            // Assigning it to DeleteCommand also replaces any delete command the adapter held
            // before.
            OleDbCommand delCommand = new OleDbCommand(sql, dbCon);
            dbDataAdapter.DeleteCommand = delCommand;
            dbDataAdapter.DeleteCommand.ExecuteNonQuery();

            // dt is a new table whose string columns carry the database column names, which lets
            // the adapter map its fields.
            DataTable dt = new DataTable();
            for (int iCol = 0; iCol < DBColumns.Length; iCol++)
            {
                dt.Columns.Add(DBColumns[iCol], typeof(string));
            }

            // Re-load all information from MAIN grid
            for (int iRow = 0; iRow < dtUpdate.Rows.Count; iRow++)
            {
                // Row iRow of dt mirrors row iRow of the grid table. The code and display are
                // copied unchanged.
                dt.Rows.Add(dt.NewRow());
                dt.Rows[iRow][0] = dtUpdate.Rows[iRow][0];
                dt.Rows[iRow][1] = dtUpdate.Rows[iRow][1];
                // The third column holds an NORRITIXCondMaterialData, or DBNull for a cell left
                // blank at load, which is stored as a null value.
                NORRITIXCondMaterialData norritixCondMaterial = dtUpdate.Rows[iRow][2] as NORRITIXCondMaterialData;
                dt.Rows[iRow][2] = norritixCondMaterial != null ? (object)norritixCondMaterial.NORRITIXCondMaterial : DBNull.Value;
            }

            // Commit
            dbDataAdapter.Update(dt);
            // The builder makes its commands from the adapter's select command. Its insert command
            // is set as UpdateCommand before the first table of ds goes to Update, so any Modified
            // rows in that table are written with that insert.
            OleDbCommandBuilder insertCommand = new OleDbCommandBuilder(dbDataAdapter);
            dbDataAdapter.UpdateCommand = insertCommand.GetInsertCommand();
            dbDataAdapter.Update(ds.Tables[0]);
        }

        /// <summary>
        /// Saves the material grid to the ConductorMaterial table, using the connection, adapter
        /// and data set fields held for that tab.
        /// </summary>
        private void btnSaveCondMaterial_Click(object sender, System.EventArgs e)
        {
            this.SaveCondMaterialChanges("ConductorMaterial", CondMaterialDBColumns, ref m_con_CondMaterial, ref m_adPD_CondMaterial, ref m_ds_CondMaterial);
        }

        /// <summary>
        /// Rebuilds CondFrequencyCodes from the stored frequency rows, keeping only mappings whose
        /// GIS code and display still agree with ht1 or ht2. DBColumns needs at least three
        /// entries: code, display and NORRITIX value.
        /// </summary>
        private void CreateCondFrequencyTable(string[] DBColumns, Hashtable ht1, Hashtable ht2)
        {
            //prevent duplicates        
            Dictionary<string, string> seen = new Dictionary<string, string>();
            // CondFrequencyCodes is replaced, not added to, so codes from an earlier call are
            // dropped. The result array is reused for every row, and each slot is rewritten before
            // it is read.
            this.CondFrequencyCodes = new Dictionary<string, CondFrequencyStruct>();
            string[] result = new string[DBColumns.Length];

			for (int i = 0; i < this.m_dtGISCondFrequencyCodes.Rows.Count; i++)
			{
				string s = "";
                for(int j = 0; j < DBColumns.Length; j++)
                {
                    // Each cell is read by column name and converted with ToString, so a DBNull
                    // cell becomes an empty string and then takes part in the blank check below.
                    result[j] = this.m_dtGISCondFrequencyCodes.Rows[i][DBColumns[j].ToString()].ToString();
                    s += string.Format("{0}: {1}, ", DBColumns[j], result[j]);
                }
				
				// A blank NORRITIX value becomes a single space, matching the " " that the grid load
				// uses for new codes, so both find the same blank list entry.
				if(result[result.Length - 1] == "")
                {
                    // Only the last column is checked. With exactly three DBColumns, that is
                    // result[2], the NORRITIX value.
                    result[result.Length - 1] = " ";
                }

                Hashtable htArcGISConditions;
                // ht1 is tried before ht2, so a code found in both is checked against the display
                // in ht1. A row whose code is in neither table is dropped.
                if (ht1 != null && ht1.ContainsKey(result[0]))
                {
                    htArcGISConditions = ht1;
                }
                else if (ht2 != null && ht2.ContainsKey(result[0]))
                {
                    htArcGISConditions = ht2;
                }
                else
                {
                    continue;
                }

                // A stored row is kept only when its display still matches the current GIS
                // display, its code is not empty, and its code has not been seen before, so the
                // first row wins. For example, a row "A"/"Copper" is kept when ht1 maps "A" to
                // "Copper". If ht1 maps "A" to "Cu", the row is dropped and "A" shows up in the
                // grid as a new code with no NORRITIX value.
                if (htArcGISConditions[result[0]].ToString() == result[1] && seen.ContainsKey(result[0]) == false && !(result[0] == ""))
                {
                    // seen holds each code once it has been kept. Because of this check, the Add
                    // below never meets a repeated key, which would otherwise throw.
                    seen.Add(result[0], result[1]);
                    CondFrequencyStruct cms = new CondFrequencyStruct();
                    cms.GISCondFrequencyCode = result[0];
                    cms.GISCondFrequencyDisplay = result[1];
                    cms.NORRITIXCondFrequencyDisplay = result[2];
                    this.CondFrequencyCodes.Add(result[0], cms);
                }
            }

        }

        /// <summary>
        /// Fills the frequency grid the same way as the material grid, using the line and cable
        /// frequency tables, CondFrequencyCodes and the NORRITIX frequency list.
        /// </summary>
        private void CondFrequencyGrid_Load(System.Collections.Generic.Dictionary<string, string> DTColumnValues)
        {
            System.Collections.Hashtable htGISCondFrequencies = new Hashtable();
            // Line frequencies are merged first, so when both tables hold a code, the line display
            // is the one kept.
            foreach (DictionaryEntry obj in m_htLineCondFrequencies)
            {
                if (!htGISCondFrequencies.ContainsKey(obj.Key))
                {
                    htGISCondFrequencies.Add(obj.Key, obj.Value);
                }
            }

            foreach (DictionaryEntry obj in m_htCableCondFrequencies)
            {
                //Prevent duplicates
                if (!htGISCondFrequencies.ContainsKey(obj.Key)) 
                {
                    htGISCondFrequencies.Add(obj.Key, obj.Value);
                }
            }

            this.GISCondFrequencies = GISCondFrequencyCollection.FillDistributionCondFrequencies(htGISCondFrequencies);
            this.NORRITIXCondFrequencies = NORRITIXCondFrequencyCollection.FillDistributionCondFrequencies();

            // Resetting the descriptor clears relations from an earlier load before the lists are
            // registered again.
            this.gridGroupingCondFrequency.ResetTableDescriptor();
            this.gridGroupingCondFrequency.Engine.SourceListSet.Add("GISCondFrequencyDisplays", GISCondFrequencies);
            this.gridGroupingCondFrequency.Engine.SourceListSet.Add("NORRITIXCondFrequencyDisplays", NORRITIXCondFrequencies);

            DataTable dt = new DataTable();
            dt.Columns.Add("ArcGIS Code", typeof(string));
            dt.Columns.Add("ArcGIS Value", typeof(string));
            dt.Columns.Add("NORRITIX Value", typeof(NORRITIXCondFrequencyData));

            int dtRowCount = 0;

            //load up existing entries
            for (int i = 0; i < GISCondFrequencies.Count; i++)
            {
                // Codes with a stored mapping are listed first, in GISCondFrequencies order.
                if (this.CondFrequencyCodes.ContainsKey(GISCondFrequencies[i]) == true)
                {
                    dt.Rows.Add(dt.NewRow());
                    dt.Rows[dtRowCount][0] = this.CondFrequencyCodes[GISCondFrequencies[i]].GISCondFrequencyCode;
                    dt.Rows[dtRowCount][1] = this.CondFrequencyCodes[GISCondFrequencies[i]].GISCondFrequencyDisplay;

                    NORRITIXCondFrequencyData norritixData = new NORRITIXCondFrequencyData(this.CondFrequencyCodes[GISCondFrequencies[i]].NORRITIXCondFrequencyDisplay);
                    // The stored display is wrapped only so it can be looked up. The cell gets the
                    // list object that is found, or stays DBNull when the index is negative.
                    int nIndex = NORRITIXCondFrequencies.FindCondFrequency(norritixData);
                    if (nIndex > -1)
					{
                        dt.Rows[dtRowCount][2] = NORRITIXCondFrequencies[nIndex];
					}
                    //leave it blank if not found

                    dtRowCount++;
                }
            }

            //load up new codes
            foreach (DictionaryEntry obj in htGISCondFrequencies)
            {
                // The remaining codes follow in Hashtable enumeration order, one row each.
                if (this.CondFrequencyCodes.ContainsKey(obj.Key.ToString()) == false)
                {
                    dt.Rows.Add(dt.NewRow());
                    dt.Rows[dtRowCount][0] = obj.Key.ToString();
                    dt.Rows[dtRowCount][1] = obj.Value.ToString();

                    // The " " placeholder matches the value that CreateCondFrequencyTable puts in
                    // place of a blank, so new codes and codes stored blank point at the same list
                    // entry.
                    NORRITIXCondFrequencyData norritixData = new NORRITIXCondFrequencyData(" ");
                    int nIndex = NORRITIXCondFrequencies.FindCondFrequency(norritixData);
                    if (nIndex > -1)
					{
                        dt.Rows[dtRowCount][2] = NORRITIXCondFrequencies[nIndex];
					}
                    //leave it blank if not found

                    dtRowCount++;
                }
            }

            GridTableDescriptor descriptor = this.gridGroupingCondFrequency.TableDescriptor;
            // The first enumerated pair is skipped. Every other pair adds a relation, with its key
            // as both name and child table and its value as mapping name.
            bool bIsFirstKeyOID = true;
            foreach (KeyValuePair<string, string> DTColumnValuesEntry in DTColumnValues)
            {
                if (bIsFirstKeyOID)
                {
                    //first entry was OID
                    bIsFirstKeyOID = false;
                }
                else
                {
                    GridRelationDescriptor relation = new GridRelationDescriptor();
                    relation.Name = DTColumnValuesEntry.Key.ToString();
                    relation.ChildTableName = DTColumnValuesEntry.Key.ToString();
                    relation.MappingName = DTColumnValuesEntry.Value.ToString();
                    relation.RelationKind = RelationKind.ListItemReference;

                    relation.ChildTableDescriptor.Appearance.AlternateRecordFieldCell.BackColor =
                        Color.FromArgb(255, 245, 227);
                    relation.ChildTableDescriptor.AllowEdit = false;
                    relation.ChildTableDescriptor.AllowNew = false;
                    
                    descriptor.Relations.Add(relation);
                }
            }

            // The column settings that follow index the columns built from this table, so they
            // must come after it is assigned.
            this.gridGroupingCondFrequency.DataSource = dt;

            // ReadOnly Codes (this is purely cosmetic to avoid graying out their fore color)
            this.gridGroupingCondFrequency.TableDescriptor.Columns[0].ReadOnly = true;
            this.gridGroupingCondFrequency.TableDescriptor.Columns[0].AllowBlink = false;

            this.gridGroupingCondFrequency.TableDescriptor.Columns[1].ReadOnly = true;
            this.gridGroupingCondFrequency.TableDescriptor.Columns[1].AllowBlink = false;

            this.gridGroupingCondFrequency.TableOptions.GridLineBorder = new GridBorder(GridBorderStyle.Solid, Color.FromArgb(208, 215, 229), GridBorderWeight.Thin);
            this.gridGroupingCondFrequency.TopLevelGroupOptions.ShowAddNewRecordBeforeDetails = false;
            this.gridGroupingCondFrequency.TopLevelGroupOptions.ShowCaption = false;
            this.gridGroupingCondFrequency.Appearance.AnyCell.Font.Facename = "Verdana";
        }

        /// <summary>
        /// Same delete-then-insert save as for material, taking rows from the frequency grid. dbCon
        /// must be open, and DBColumns must name the code, display and value columns in that order.
        /// </summary>
        private void SaveCondFrequencyChanges(string tableName, string[] DBColumns, ref OleDbConnection dbCon, ref OleDbDataAdapter dbDataAdapter, ref DataSet ds)
        {
            DataTable dtUpdate = gridGroupingCondFrequency.DataSource as DataTable;

            // Deleting All Rows in Database
            string sql = string.Format("DELETE FROM {0}", tableName);
            OleDbCommand delCommand = new OleDbCommand(sql, dbCon);
            dbDataAdapter.DeleteCommand = delCommand;
            // The delete runs at once, before the grid rows are read.
            dbDataAdapter.DeleteCommand.ExecuteNonQuery();

            DataTable dt = new DataTable();
            for (int iCol = 0; iCol < DBColumns.Length; iCol++)
            {
                dt.Columns.Add(DBColumns[iCol], typeof(string));
            }

            // Re-load all information from MAIN grid
            for (int iRow = 0; iRow < dtUpdate.Rows.Count; iRow++)
            {
                dt.Rows.Add(dt.NewRow());
                dt.Rows[iRow][0] = dtUpdate.Rows[iRow][0];
                dt.Rows[iRow][1] = dtUpdate.Rows[iRow][1];
                // A row holds an NORRITIXCondFrequencyData here, or DBNull for a cell left blank
                // at load, which is stored as a null value.
                NORRITIXCondFrequencyData norritixCondFrequency = dtUpdate.Rows[iRow][2] as NORRITIXCondFrequencyData;
                // A cell left blank at load is written as DBNull. Otherwise the value stored is
                // the NORRITIXCondFrequency of the list object in the cell.
                dt.Rows[iRow][2] = norritixCondFrequency != null ? (object)norritixCondFrequency.NORRITIXCondFrequency : DBNull.Value;
            }

            // Commit
            dbDataAdapter.Update(dt);
            OleDbCommandBuilder insertCommand = new OleDbCommandBuilder(dbDataAdapter);
            dbDataAdapter.UpdateCommand = insertCommand.GetInsertCommand();
            dbDataAdapter.Update(ds.Tables[0]);
        }
        private void btnSaveCondFrequency_Click(object sender, System.EventArgs e)
        {
            // Saves the frequency grid to the ConductorFrequency table.
            this.SaveCondFrequencyChanges("ConductorFrequency", CondFrequencyDBColumns, ref m_con_CondFrequency, ref m_adPD_CondFrequency, ref m_ds_CondFrequency);
        }

        /// <summary>
        /// Rebuilds XFMRGroundConfigCodes from the stored ground configuration rows. A row is kept
        /// only when its code is not empty, has not been kept before, and is found in ht1 or else
        /// ht2, and when its display equals that table's display for the code. The first such row
        /// wins. DBColumns needs at least three entries, read as code, display and ETAP value.
        /// </summary>
        private void CreateXFMRGroundConfigTable(string[] DBColumns, Hashtable ht1, Hashtable ht2)
        {
            //prevent duplicates        
            Dictionary<string, string> seen = new Dictionary<string, string>();
            // The dictionary is replaced on each call, and the result array is reused for every
            // row.
            this.XFMRGroundConfigCodes = new Dictionary<string, XFMRGroundConfigStruct>();
            string[] result = new string[DBColumns.Length];

			for (int i = 0; i < this.m_dtGISXFMRGroundConfigCodes.Rows.Count; i++)
			{
				string s = "";
                for(int j = 0; j < DBColumns.Length; j++)
                {
                    // A DBNull cell becomes an empty string through ToString.
                    result[j] = this.m_dtGISXFMRGroundConfigCodes.Rows[i][DBColumns[j].ToString()].ToString();
                    s += string.Format("{0}: {1}, ", DBColumns[j], result[j]);
                }
				
				// A blank NORRITIX value becomes a single space so it matches the placeholder used
				// for new codes in the grid load.
				if(result[result.Length - 1] == "")
                {
                    // Only the last column is replaced, so with three DBColumns this is the ETAP
                    // value.
                    result[result.Length - 1] = " ";
                }

                Hashtable htArcGISConditions;
                // ht1 takes precedence over ht2. A code in neither table is skipped.
                if (ht1 != null && ht1.ContainsKey(result[0]))
                {
                    htArcGISConditions = ht1;
                }
                else if (ht2 != null && ht2.ContainsKey(result[0]))
                {
                    htArcGISConditions = ht2;
                }
                else
                {
                    continue;
                }

                // For example, with rows "P"/"D1" and then "P"/"D2", and a chosen table that maps
                // "P" to "D1", the first row is kept. The second fails both the display check and
                // the seen check.
                if (htArcGISConditions[result[0]].ToString() == result[1] && seen.ContainsKey(result[0]) == false && !(result[0] == ""))
                {
                    seen.Add(result[0], result[1]);
                    XFMRGroundConfigStruct cms = new XFMRGroundConfigStruct();
                    cms.GISXFMRGroundConfigCode = result[0];
                    cms.GISXFMRGroundConfigDisplay = result[1];
                    // The third stored column gives the ETAP display that
                    // XFMRGroundConfigGrid_Load looks up in the ETAP list.
                    cms.ETAPXFMRGroundConfigDisplay = result[2];
                    this.XFMRGroundConfigCodes.Add(result[0], cms);
                }
            }

        }

        /// <summary>
        /// Fills the ground configuration grid from the primary and secondary transformer code
        /// tables. Rows come first from XFMRGroundConfigCodes in GISXFMRGroundConfigs order and
        /// then from the other merged codes. The third column holds ETAPXFMRGroundConfigData
        /// objects, even though its heading reads NORRITIX Value.
        /// </summary>
        private void XFMRGroundConfigGrid_Load(System.Collections.Generic.Dictionary<string, string> DTColumnValues)
        {
            System.Collections.Hashtable htGISXFMRGroundConfigs = new Hashtable();
            // Primary codes are merged first, so the primary display is kept when a code is also
            // secondary.
            foreach (DictionaryEntry obj in m_htPRIMXFMRGRDCONFIGCODES)
            {
                if (!htGISXFMRGroundConfigs.ContainsKey(obj.Key))
                {
                    htGISXFMRGroundConfigs.Add(obj.Key, obj.Value);
                }
            }

            foreach (DictionaryEntry obj in m_htSECXFMRGRDCONFIGCODES)
            {
                //Prevent duplicates
                if (!htGISXFMRGroundConfigs.ContainsKey(obj.Key)) 
                {
                    htGISXFMRGroundConfigs.Add(obj.Key, obj.Value);
                }
            }

            this.GISXFMRGroundConfigs = GISXFMRGroundConfigCollection.FillDistributionXFMRGroundConfigs(htGISXFMRGroundConfigs);
            this.ETAPXFMRGroundConfigs = ETAPXFMRGroundConfigCollection.FillDistributionXFMRGroundConfigs();

            // Resetting the descriptor clears the relations of an earlier load before the lists
            // are registered again.
            this.gridGroupingXFMRGroundConfig.ResetTableDescriptor();
            this.gridGroupingXFMRGroundConfig.Engine.SourceListSet.Add("GISXFMRGroundConfigDisplays", GISXFMRGroundConfigs);
            this.gridGroupingXFMRGroundConfig.Engine.SourceListSet.Add("ETAPXFMRGroundConfigDisplays", ETAPXFMRGroundConfigs);

            DataTable dt = new DataTable();
            dt.Columns.Add("ArcGIS Code", typeof(string));
            dt.Columns.Add("ArcGIS Value", typeof(string));
            dt.Columns.Add("NORRITIX Value", typeof(ETAPXFMRGroundConfigData));

            int dtRowCount = 0;

            //load up existing entries
            for (int i = 0; i < GISXFMRGroundConfigs.Count; i++)
            {
                // Codes with a stored mapping are listed first.
                if (this.XFMRGroundConfigCodes.ContainsKey(GISXFMRGroundConfigs[i]) == true)
                {
                    dt.Rows.Add(dt.NewRow());
                    dt.Rows[dtRowCount][0] = this.XFMRGroundConfigCodes[GISXFMRGroundConfigs[i]].GISXFMRGroundConfigCode;
                    dt.Rows[dtRowCount][1] = this.XFMRGroundConfigCodes[GISXFMRGroundConfigs[i]].GISXFMRGroundConfigDisplay;

                    ETAPXFMRGroundConfigData norritixData = new ETAPXFMRGroundConfigData(this.XFMRGroundConfigCodes[GISXFMRGroundConfigs[i]].ETAPXFMRGroundConfigDisplay);
                    // A negative index leaves the cell DBNull, and the save later writes a null
                    // for it.
                    int nIndex = ETAPXFMRGroundConfigs.FindXFMRGroundConfig(norritixData);
                    if (nIndex > -1)
					{
                        dt.Rows[dtRowCount][2] = ETAPXFMRGroundConfigs[nIndex];
					}
                    //leave it blank if not found

                    dtRowCount++;
                }
            }

            //load up new codes
            foreach (DictionaryEntry obj in htGISXFMRGroundConfigs)
            {
                // Codes without a stored mapping follow, one row each, in Hashtable order.
                if (this.XFMRGroundConfigCodes.ContainsKey(obj.Key.ToString()) == false)
                {
                    dt.Rows.Add(dt.NewRow());
                    dt.Rows[dtRowCount][0] = obj.Key.ToString();
                    dt.Rows[dtRowCount][1] = obj.Value.ToString();

                    // New codes point at the " " entry, the same placeholder that
                    // CreateXFMRGroundConfigTable uses for blank stored values.
                    ETAPXFMRGroundConfigData norritixData = new ETAPXFMRGroundConfigData(" ");
                    int nIndex = ETAPXFMRGroundConfigs.FindXFMRGroundConfig(norritixData);
                    if (nIndex > -1)
					{
                        dt.Rows[dtRowCount][2] = ETAPXFMRGroundConfigs[nIndex];
					}
                    //leave it blank if not found

                    dtRowCount++;
                }
            }

            GridTableDescriptor descriptor = this.gridGroupingXFMRGroundConfig.TableDescriptor;
            bool bIsFirstKeyOID = true;
            // Every pair after the first enumerated one adds a read-only list item reference
            // relation.
            foreach (KeyValuePair<string, string> DTColumnValuesEntry in DTColumnValues)
            {
                if (bIsFirstKeyOID)
                {
                    //first entry was OID
                    bIsFirstKeyOID = false;
                }
                else
                {
                    GridRelationDescriptor relation = new GridRelationDescriptor();
                    relation.Name = DTColumnValuesEntry.Key.ToString();
                    relation.ChildTableName = DTColumnValuesEntry.Key.ToString();
                    relation.MappingName = DTColumnValuesEntry.Value.ToString();
                    relation.RelationKind = RelationKind.ListItemReference;

                    relation.ChildTableDescriptor.Appearance.AlternateRecordFieldCell.BackColor =
                        Color.FromArgb(255, 245, 227);
                    relation.ChildTableDescriptor.AllowEdit = false;
                    relation.ChildTableDescriptor.AllowNew = false;
                    
                    descriptor.Relations.Add(relation);
                }
            }

            // The column settings below depend on this table's columns, so they must come after it
            // is assigned.
            this.gridGroupingXFMRGroundConfig.DataSource = dt;

            // ReadOnly Codes (this is purely cosmetic to avoid graying out their fore color)
            this.gridGroupingXFMRGroundConfig.TableDescriptor.Columns[0].ReadOnly = true;
            this.gridGroupingXFMRGroundConfig.TableDescriptor.Columns[0].AllowBlink = false;

            this.gridGroupingXFMRGroundConfig.TableDescriptor.Columns[1].ReadOnly = true;
            this.gridGroupingXFMRGroundConfig.TableDescriptor.Columns[1].AllowBlink = false;

            this.gridGroupingXFMRGroundConfig.TableOptions.GridLineBorder = new GridBorder(GridBorderStyle.Solid, Color.FromArgb(208, 215, 229), GridBorderWeight.Thin);
            this.gridGroupingXFMRGroundConfig.TopLevelGroupOptions.ShowAddNewRecordBeforeDetails = false;
            this.gridGroupingXFMRGroundConfig.TopLevelGroupOptions.ShowCaption = false;
            this.gridGroupingXFMRGroundConfig.Appearance.AnyCell.Font.Facename = "Verdana";
        }

        /// <summary>
        /// Replaces every row of tableName with the ground configuration grid rows. dbCon must be
        /// open, and DBColumns must be in code, display, ETAP value order.
        /// </summary>
        private void SaveXFMRGroundConfigChanges(string tableName, string[] DBColumns, ref OleDbConnection dbCon, ref OleDbDataAdapter dbDataAdapter, ref DataSet ds)
        {
            DataTable dtUpdate = gridGroupingXFMRGroundConfig.DataSource as DataTable;

            // Deleting All Rows in Database
            string sql = string.Format("DELETE FROM {0}", tableName);
            OleDbCommand delCommand = new OleDbCommand(sql, dbCon);
            dbDataAdapter.DeleteCommand = delCommand;
            // The delete runs at once, before any grid row is read.
            dbDataAdapter.DeleteCommand.ExecuteNonQuery();

            DataTable dt = new DataTable();
            for (int iCol = 0; iCol < DBColumns.Length; iCol++)
            {
                dt.Columns.Add(DBColumns[iCol], typeof(string));
            }

            // Re-load all information from MAIN grid
            for (int iRow = 0; iRow < dtUpdate.Rows.Count; iRow++)
            {
                dt.Rows.Add(dt.NewRow());
                dt.Rows[iRow][0] = dtUpdate.Rows[iRow][0];
                dt.Rows[iRow][1] = dtUpdate.Rows[iRow][1];
                // A row left blank at load holds DBNull, which is stored as a null value.
                ETAPXFMRGroundConfigData norritixXFMRGroundConfig = dtUpdate.Rows[iRow][2] as ETAPXFMRGroundConfigData;
                // The value stored is the ETAPXFMRGroundConfig of the list object, or DBNull if
                // the cell was left blank.
                dt.Rows[iRow][2] = norritixXFMRGroundConfig != null ? (object)norritixXFMRGroundConfig.ETAPXFMRGroundConfig : DBNull.Value;
            }

            // Commit
            dbDataAdapter.Update(dt);
            OleDbCommandBuilder insertCommand = new OleDbCommandBuilder(dbDataAdapter);
            dbDataAdapter.UpdateCommand = insertCommand.GetInsertCommand();
            dbDataAdapter.Update(ds.Tables[0]);
        }
        private void btnSaveXFMRGroundConfig_Click(object sender, System.EventArgs e)
        {
            // Saves the ground configuration grid to the TransformerGroundConfiguration table.
            this.SaveXFMRGroundConfigChanges("TransformerGroundConfiguration", XFMRGroundConfigDBColumns, ref m_con_XFMRGroundConfig, ref m_adPD_XFMRGroundConfig, ref m_ds_XFMRGroundConfig);
        }

        /// <summary>
        /// Runs every save in a fixed order and then closes with OK. An exception from any step
        /// stops the later steps and leaves the form open. Nothing here rolls back tables already
        /// written by earlier steps.
        /// </summary>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            this.SaveVoltageMapChanges();
            this.SaveMappingTableChanges();
            this.CleanUpMappingTable();
            this.btnSavePhaseMap_Click(sender, e);
            this.btnSaveLineConfig_Click(sender, e);
            this.btnSaveCondType_Click(sender, e);
            this.btnSaveCondSize_Click(sender, e);
            this.btnSaveCondInsulation_Click(sender, e);
            this.btnSaveCondSource_Click(sender, e);
            this.btnSaveCondClass_Click(sender, e);
            this.btnSaveCondInstallation_Click(sender, e);

            this.btnSaveCondMaterial_Click(sender, e);
            this.btnSaveCondFrequency_Click(sender, e);
            this.btnSaveXFMRGroundConfig_Click(sender, e);

            this.Close();
            this.DialogResult = DialogResult.OK;
            return;
		}

        /// <summary>
        /// Closes and reports Cancel without saving. Tables already written by a per-tab save
        /// button stay as they were saved.
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            this.Close();
            this.DialogResult = DialogResult.Cancel;
            return;
        }

        private void btnHelp_Click(object sender, System.EventArgs e)
        {
            // Tag must hold a hexadecimal number; for example, "1A" becomes 26. A null Tag, or
            // text that is not hexadecimal, throws before help is shown.
            string tag = this.Tag.ToString();
            NortaNo.NORRITIXHelp(this.Handle, Convert.ToUInt64(tag, 16));
        }

        private void gridGroupingControl2_TableControlCellClick(object sender, GridTableControlCellClickEventArgs e)
        {

        }

        private void gridGroupingControl2_RecordExpanding(object sender, RecordEventArgs e)
        {

        }

        private void tabControlAdv1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The two checks are independent. Index 2 refreshes the voltage map, a tab named
            // AdvMapping refreshes the mapping, and one tab could meet both conditions.
            if (this.TabControl.SelectedIndex == 2)
            {
                this.RefreshVoltageMap();
            }
            if (this.TabControl.SelectedTab.Name == "AdvMapping")
            {
                this.RefreshMapping();
            }
        }

        private void gridGroupingControl2_TabIndexChanged(object sender, EventArgs e)
        {
        }

        private void ultraGrid1_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {
        }

        private void ultraGrid1_CellChange(object sender, CellEventArgs e)
        {
            // The whole row is tinted when the edited cell's text passes IsOID and set back to
            // white otherwise. The row colour therefore follows the latest change to any cell in
            // that row.
            if (IsOID(e.Cell.Text))
            {
                e.Cell.Row.Appearance.BackColor = Color.Lavender;
            }
            else
            {
                e.Cell.Row.Appearance.BackColor = Color.White;
            }
        }

        private void MapData_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing)
        {
            // Child components are disposed only when disposing is true, while the base class is
            // told in both cases.
            if( disposing)
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose (disposing);
        }
    }  //end of class MapData
}  //end of namespace IxveFen

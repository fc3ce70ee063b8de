/*
 * Drives the MapData form's mapping grid: parent rows are device tables carrying a NORRITIXTable,
 * and their child rows are FieldMap rows from m_dsMap that map a Field3P to a NORRITIXField. Only
 * one parent is expanded at a time, held in m_CurrentExpandedRow, and the context menu and the
 * Insert and Delete keys act only on that parent's children. A right-click or Insert key first
 * records a child index in m_ClickedRowIndex and a blank-row count in m_BlankRows;
 * InsertPropertyMapping and MITEM_APPEND_Click read them, and those two, DeleteSelectedMappings
 * and ultraGrid1_MouseDown put them back to -1 and 0. Cell-update handlers validate edits and
 * write dependent cells under the m_IsInAfterCellUpdate flag so their own writes do not re-run the
 * logic. SaveMappingTableChanges pushes edits to the database through m_adTable and m_adField, and
 * CleanUpMappingTable releases the connection, adapters, dataset and grid.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Globalization;
using System.Data;
using System.Data.OleDb;
using TELTERIX;

namespace IxveFen
{
    #region MapData Class
    public partial class MapData : System.Windows.Forms.Form
    {
        /// <summary>
        /// Asks once for confirmation, then deletes each selected child of the expanded parent
        /// whose Field3P is not blocked and which IsUserAddedFieldMap accepts; selected rows that
        /// fail either test are kept. The click state is reset on every exit path.
        /// </summary>
        private void DeleteSelectedMappings()
        {
            // With no expanded parent there is nothing to delete, but the shared click state is
            // still cleared so a later insert cannot reuse a stale index.
            if (m_CurrentExpandedRow == null)
            {
                m_ClickedRowIndex = -1;
                m_BlankRows = 0;
                return;
            }

            string str3P = Convert.ToString(m_CurrentExpandedRow.Cells["Table3P"].Value);
            string sEntry = String.Format("Are you sure want to delete the selected property mappings for deveice \"{0}\"?\n\n", str3P);
            if (ThirdPartyName == "SPEL")
            {
                sEntry = String.Format("Are you sure want to delete the selected property mappings for deveice \"{0}\"?\n\n", str3P);
            }

            DialogResult chc =
                MessageBox.Show(sEntry, "Map Data: Delete Property Mapping",
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question);


            if (chc == DialogResult.Yes)
            {
                Infragistics.Win.UltraWinGrid.UltraGridRow childRow = m_CurrentExpandedRow.GetChild(Infragistics.Win.UltraWinGrid.ChildRow.First);

                // Walks the children of the expanded parent in sibling order, starting from the
                // first.
                while (childRow != null)
                {
                    if ((childRow.Selected) && (!IsBlocked(Convert.ToString(childRow.Cells["Field3P"].Value)) && IsUserAddedFieldMap(ref childRow)))
                    {
                        // The next sibling is taken before Delete is called, so the walk goes on
                        // from a row that is still in the collection.
                        Infragistics.Win.UltraWinGrid.UltraGridRow rowToBeDeleted = childRow;
                        if (childRow.HasNextSibling())
                        {
                            childRow = childRow.GetSibling(Infragistics.Win.UltraWinGrid.SiblingRow.Next);
                        }
                        else
                        {
                            childRow = null;
                        }

                        // Deletes through the grid; the grid's own confirmation is turned off in
                        // ultraGrid1_BeforeRowsDeleted, so the user sees only the question asked
                        // above.
                        rowToBeDeleted.Delete();
                    }
                    else if (childRow.HasNextSibling())
                    {
                        childRow = childRow.GetSibling(Infragistics.Win.UltraWinGrid.SiblingRow.Next);
                    }
                    else
                    {
                        childRow = null;
                    }
                }
            }

            m_ClickedRowIndex = -1;
            m_BlankRows = 0;
            return;
        }

        /// <summary>
        /// For any third party other than SPEL every row counts as user-added. For SPEL the
        /// UserAdded cell must convert to the text "1"; "0", any other text, a null value or an
        /// exception while reading the cell all give false. For example, an integer 1 converts to
        /// "1" and gives true.
        /// </summary>
        private bool IsUserAddedFieldMap(ref Infragistics.Win.UltraWinGrid.UltraGridRow row)
        {
            try
            {
                if (ThirdPartyName != "SPEL")
                {
                    return true;
                }

                // A missing UserAdded cell or a null value means the row is not user-added.
                if (row.Cells["UserAdded"] == null)
                {
                    return false;
                }
                if (row.Cells["UserAdded"].Value == null)
                {
                    return false;
                }

                if (System.Convert.ToString(row.Cells["UserAdded"].Value) == "1")
                {
                    return true;
                }
                else if (System.Convert.ToString(row.Cells["UserAdded"].Value) == "0")
                {
                    return false;
                }

            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Returns whether PropName is a property of the given NORRITIX table, looked up through an
        /// ETCommonProps built for that table. A name that is empty after trimming gives false
        /// without any lookup.
        /// </summary>
        private bool PropExists(string NORRITIXTable, string PropName)
        {
            bool NorritixDist = m_norritixDist;
            // SharedDistElement is called before the blank-name check below, so it also receives
            // empty or whitespace names.
            bool sharedElem = SharedDistElement(NORRITIXTable);

            if (NORRITIXTable.Trim().Length == 0)
            {
                return false;
            }

            TormeLia.ETCommonProps commonProps;
            // With the dist flag on and a shared table, the lookup is done as non-dist: the
            // one-argument DevXMLTag and a false flag. With the flag on and a table that is not
            // shared, the two-argument DevXMLTag and the flag are used. With the flag off, the
            // one-argument form and false are used.
            if ((m_norritixDist != false) && (sharedElem != false))
            {
                NorritixDist = false;
                commonProps = new TormeLia.ETCommonProps(m_GU.DevXMLTag(NORRITIXTable), NorritixDist);
            }
            else if ((m_norritixDist != false) && (sharedElem == false))
            {
                commonProps = new TormeLia.ETCommonProps(m_GU.DevXMLTag(NORRITIXTable, NorritixDist), NorritixDist);
            }
            else
            {
                commonProps = new TormeLia.ETCommonProps(m_GU.DevXMLTag(NORRITIXTable), NorritixDist);
            }

            return commonProps.PropExists(PropName);
        }


        /// <summary>
        /// First marks blank FieldMap rows as deleted, then, if a connection exists, sends those
        /// deletions through m_adField, then updates TableMap and the whole of FieldMap. A row is
        /// blank when WSOrTable3P or Field3P is empty after trimming. On an exception the cursor is
        /// restored and the user is told that not every change was saved.
        /// </summary>
        private void SaveMappingTableChanges()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                    ArrayList DRows = new ArrayList();
  
                    //Remove any DataRow that is blank from table FieldMap.
                    //Table TableMap do not need any clean up.
                    for (int i = 0; i < m_dsMap.Tables[m_sFieldMap].Rows.Count; i++)
                    {
                        DataRow row = m_dsMap.Tables[m_sFieldMap].Rows[i];
                        bool blankRow = false;

                        // Checked first because reading a column of a deleted DataRow throws; rows
                        // already deleted are collected with the blank ones.
                        if (row.RowState == DataRowState.Deleted)
                        {
                            blankRow = true;
                        }
                        else if ((row["WSOrTable3P"] == null) || (row["Field3P"] == null))
                        {
                            blankRow = true;
                        }
                        else if ((Convert.ToString(row["WSOrTable3P"]).Trim().Length == 0) || (Convert.ToString(row["Field3P"]).Trim().Length == 0))
                        {
                            blankRow = true;
                        }
                      

                        //Need to delete this row.
                        if (blankRow)
                        {
                            // Delete on a row added since the last save removes it from Rows at
                            // once, while Delete on a loaded row only marks it Deleted. When the
                            // count drops, i steps back so the row that moved into slot i is
                            // checked. Example: with 5 rows and new blank row 2 deleted, the count
                            // becomes 4 and i goes 2→1→2, so the former row 3 is examined next.
                            int iprecnt = m_dsMap.Tables[m_sFieldMap].Rows.Count;
                            row.Delete();
                            // Collected so the blank-row deletions can be sent to the database by
                            // themselves before the full table updates.
                            DRows.Add(row);
                            if (iprecnt > m_dsMap.Tables[m_sFieldMap].Rows.Count)
                            {
                                i--;
                            }
                        }
                    }// end for i

                    // Without a connection the blank rows are removed only in memory and nothing
                    // is written.
                    if (m_con == null)
                    {
                        return;
                    }

                    if (DRows.Count > 0)
                    {
                        // Copies the collected rows into an array for the
                        // DataAdapter.Update(DataRow[]) overload.
                        DataRow[] rows = new DataRow[DRows.Count];
                        int cnt = 0;
                        foreach (object dr in DRows)
                        {
                            DataRow row = (DataRow) dr ;
                            if (row != null && cnt < DRows.Capacity)
                            {
                                rows[cnt] = row;
                                cnt++;
                            }
                        }
                        m_adField.Update(rows);
                    }

                    // TableMap is written before FieldMap; both adapters use their own commands
                    // for the changed rows.
                    m_adTable.Update(m_dsMap.Tables[m_sTableMap]);
                    m_adField.Update(m_dsMap.Tables[m_sFieldMap]);
                    this.Cursor = Cursors.Default;
                
            }
            catch(Exception e)
            {
                this.Cursor = Cursors.Default;

                string sMsg = String.Format("There's error when saving Data Mappings. Not all changes/modifications are saved to data mapping table.\nYou may need to Cancel Data Mapping window, and run Data Mapping again.\n\nError Message: {0}", e.Message);

                MessageBox.Show(sMsg,"Map Data: Save", MessageBoxButtons.OK,MessageBoxIcon.Error);
            }

            // Runs after both a successful save and a handled failure.
            ultraGrid1.Refresh();
        }

        private void btnSaveMappingTable_Click(object sender, System.EventArgs e)
        {
            SaveMappingTableChanges();
            ultraGrid1.Refresh();
        }

        /// <summary>
        /// Creates a new FieldMap row for the expanded parent's WSOrTable3P and inserts it into the
        /// DataTable in front of the row that was clicked. It needs m_ClickedRowIndex and
        /// m_BlankRows to be set first, by ultraGrid1_MouseDown or ultraGrid1_KeyDown. The new row
        /// is flagged as user-added when the table has a UserAdded column.
        /// </summary>
        private void InsertPropertyMapping()
        {
            if ((m_CurrentExpandedRow == null) ||(m_ClickedRowIndex == -1))
            {
                m_ClickedRowIndex = -1;
                m_BlankRows = 0;
                return;
            }

           Infragistics.Win.UltraWinGrid.UltraGridRow childRow = m_CurrentExpandedRow.GetChild(Infragistics.Win.UltraWinGrid.ChildRow.First);
            Infragistics.Win.UltraWinGrid.UltraGridRow clickedRow = null;

            // Finds the child row whose grid index matches the recorded click.
            while(childRow != null)
            {
                if (childRow.Index == m_ClickedRowIndex)
                {
                    clickedRow = childRow;
                    break;
                }

                childRow = childRow.GetSibling(Infragistics.Win.UltraWinGrid.SiblingRow.Next);
            }

            if (clickedRow == null)
            {
                MessageBox.Show("Can not locate the activated row.\n\nNo row was inserted.", "Map Data: Insert Property Mapping",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                m_ClickedRowIndex = -1;
                m_BlankRows = 0;
                return;
            }

            try
            {
                clickedRow.Activated = true;
                DataRow AddRow = m_dsMap.Tables[m_sFieldMap].NewRow();

                string WSOr3P = Convert.ToString(clickedRow.Cells["WSOrTable3P"].Value);
                string Field = Convert.ToString(clickedRow.Cells["Field3P"].Value).Trim();

                AddRow["WSOrTable3P"] = WSOr3P;
                // On a fresh row the UserAdded value is DBNull rather than null, so the inner test
                // passes whenever the column exists.
                if(AddRow.Table.Columns.Contains("UserAdded"))
                {
                    if(AddRow["UserAdded"] != null)
                        AddRow["UserAdded"] = "1";
                }
              

                // idx is incremented on every pass, deleted rows included, so it always equals i
                // and is an absolute position in Rows. It ends at the first matching row, which is
                // where the new row goes. If nothing matches it ends at Rows.Count - 1, and it
                // stays -1 only when the table is empty.
                int idx = -1;
                for (int i = 0; i < m_dsMap.Tables[m_sFieldMap].Rows.Count; i++)
                {
                    idx++;

                    DataRow dr = m_dsMap.Tables[m_sFieldMap].Rows[i];

                    if (dr.RowState != DataRowState.Deleted)
                    {
                        if (Convert.ToString(dr["WSOrTable3P"]) == WSOr3P)
                        {
                            //We are searching for the insertion position for the new Row.
                            if (Field.Length == 0)
                            {
                                // For a blank clicked row, the blank rows of the same WSOrTable3P
                                // that came before it are skipped first. Example: with m_BlankRows
                                // = 2 and blank rows at positions 4, 6 and 7, rows 4 and 6 are
                                // skipped (2→1→0) and the new row goes before row 7.
                                if (m_BlankRows > 0)
                                {
                                    //Any "empty row" we encounter, we don't count.
                                    if (Convert.ToString(dr["Field3P"]).Trim().Length == 0)
                                    {
                                        //Now we decrease one, so the next empty row encountered, will be counted as insertion position.
                                        m_BlankRows--;
                                        continue;
                                    }
                                }
                                else
                                {
                                    if (Convert.ToString(dr["Field3P"]).Trim().Length == 0)
                                    {
                                        //Right position to insert, so get out of the for loop.
                                        break;
                                    }
                                }
                            }// 3P Field is an empty field.

                            else
                            {
                                // For a non-blank clicked row, the position is the first row whose
                                // Field3P equals the trimmed clicked value.
                                if (Convert.ToString(dr["Field3P"]) == Field)
                                {
                                    //Position right before position of the 3P field found which is equal to the 3P Field.
                                    break;
                                }
                            }// 3P Field is a non empty field.

                        }//WorTable3P the same.

                    }//Not deleted row.
                }// end for i

                // An empty table gets the row appended, and the last child of the expanded parent
                // is then activated.
                if (idx == -1)
                {
                    m_dsMap.Tables[m_sFieldMap].Rows.Add(AddRow);
                    clickedRow = m_CurrentExpandedRow.GetChild(Infragistics.Win.UltraWinGrid.ChildRow.Last);
                    clickedRow.Activated = true;
                }
                else
                {
                    // After InsertAt, the children are walked again from the first, and the one
                    // now at the recorded index is activated.
                    m_dsMap.Tables[m_sFieldMap].Rows.InsertAt(AddRow,idx);
                    childRow = m_CurrentExpandedRow.GetChild(Infragistics.Win.UltraWinGrid.ChildRow.First);

                    while (childRow != null)
                    {
                        if (childRow.Index == m_ClickedRowIndex)
                        {
                            childRow.Activated = true;
                            break;
                        }

                        childRow = childRow.GetSibling(Infragistics.Win.UltraWinGrid.SiblingRow.Next);
                    }
                }
            }
            catch (Exception e)
            {
                string sEntry = String.Format("There's error when inserting new property mapping.\n\nError Message: {0}",e.Message);
                MessageBox.Show(sEntry,"Map Data: Insert Property Mapping",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
            }

            m_ClickedRowIndex = -1;
            m_BlankRows = 0;
            return;
        }


        private void MITEM_DELETE_Click(object sender, System.EventArgs e)
        {
            DeleteSelectedMappings();
        }

        /// <summary>
        /// Reacts to committed cell edits. A table change clears or refills child mappings, saves
        /// and reloads the field list; for SPEL, a Field3P or NORRITIXField change updates
        /// UserAdded, fills cells from FieldMap_Defaults and sets the export name. Writes made here
        /// are wrapped in m_IsInAfterCellUpdate, so the nested AfterCellUpdate events they raise
        /// return at once.
        /// </summary>
        private void ultraGrid1_AfterCellUpdate(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            if (m_IsInAfterCellUpdate)
            {
                return;
            }

            string key = e.Cell.Column.Key.ToUpper();

            if (!m_MappingChanged)
            {
                // The mapping is marked as changed once the active cell's value and original value
                // are both present and are not the same object.
                if (ultraGrid1.ActiveCell != null && ultraGrid1.ActiveCell.OriginalValue != null && ultraGrid1.ActiveCell.Value != null && ultraGrid1.ActiveCell.Value != ultraGrid1.ActiveCell.OriginalValue)
                {
                    m_MappingChanged = true;
                }
            }

            // The grid column key is ETAPTABLE while the bound cell read is NORRITIXTable. Changing
            // the table clears field mappings, saves immediately and reloads the field list.
            if (key.CompareTo("NORRITIXTABLE") == 0)
            {
                #region NORRITIXTable
                // The new table name is read from the active row, which is the parent whose table
                // cell was edited.
                string norritixTable = Convert.ToString(ultraGrid1.ActiveRow.Cells["NORRITIXTable"].Value);

                //Wherever the NORRITIX Table is changed, all prev. selections on field map are erased(Except Table3P Fields).
                Infragistics.Win.UltraWinGrid.UltraGridRow childRow = ultraGrid1.ActiveRow.GetChild(Infragistics.Win.UltraWinGrid.ChildRow.First);

                while (childRow != null)
                {
                    string sField3P = Convert.ToString(childRow.Cells["Field3P"].Value);
                    string sNORRITIXField = Convert.ToString(childRow.Cells["NORRITIXField"].Value);

                    //Erase if the mapping is not blocked or if the current NORRITIX prop DNE in the NORRITIXTable.
                    if (!IsBlocked(sField3P) | !PropExists(norritixTable, sNORRITIXField))
                    {
                        m_IsInAfterCellUpdate = true;
                        childRow.Cells["NORRITIXField"].Value = "";
                        m_IsInAfterCellUpdate = false;
                    }

                    // For ArcGIS, an empty NORRITIX field mapped from OBJECTID is filled in automatically.
                    if (this.ThirdPartyName == "ArcGIS" && childRow.Cells["NORRITIXField"].Value.ToString().Length == 0 &&
                        sField3P.ToUpper(new CultureInfo("en-US", false)) == "OBJECTID")
                    {
                        m_IsInAfterCellUpdate = true;
                      
                        TormeLia.ETCommonProps localEtdCommonProps;
                        if (this.m_norritixDist)
                        {
                            localEtdCommonProps = new TormeLia.ETCommonProps(this.m_GU.DevXMLTag(norritixTable, this.m_norritixDist), this.m_norritixDist);
                            childRow.Cells["NORRITIXField"].Value = localEtdCommonProps.PropNames[0];
                        }
                        else
                        {
                            localEtdCommonProps = new TormeLia.ETCommonProps(this.m_GU.DevXMLTag(norritixTable), this.m_norritixDist);
                            childRow.Cells["NORRITIXField"].Value = localEtdCommonProps.PropNames[33];
                        }
                        localEtdCommonProps = null;
                        m_IsInAfterCellUpdate = false;
                    }

                    childRow = childRow.GetSibling(Infragistics.Win.UltraWinGrid.SiblingRow.Next);
                }

                // Saves at once, so the cleared mappings are written before the field list is
                // rebuilt for the new table.
                SaveMappingTableChanges();
                UpdateFieldList(norritixTable);
                #endregion
            }
            else if ((key.CompareTo("FIELD3P") == 0) || (key.CompareTo("NORRITIXFIELD") == 0))
            {
                // Only SPEL reacts to Field3P and NORRITIXField edits.
                if (ThirdPartyName == "SPEL")
                {
                    Infragistics.Win.UltraWinGrid.UltraGridRow clickedRow = ultraGrid1.ActiveRow;

                    if (key.CompareTo("FIELD3P") == 0)
                    {
                        // A non-empty Field3P that matches no text in the column's value list is
                        // marked UserAdded "1", and a listed one is marked "0". For example, typed
                        // text absent from the drop-down gives "1". These writes are not wrapped
                        // in the guard, but the nested event has the key USERADDED, which matches
                        // no branch here.
                        string val = Convert.ToString(ultraGrid1.ActiveCell.Value).Trim();
                        if (val.Length > 0)
                        {
                            bool found = false;
                            for (int i = 0; i < ultraGrid1.ActiveCell.Column.ValueList.ItemCount; i++)
                            {
                                if (ultraGrid1.ActiveCell.Column.ValueList.GetText(i) == val)
                                {
                                    found = true;
                                    break;
                                }
                            }

                            if (!found)
                            {
                                clickedRow.Cells["UserAdded"].Value = "1";
                            }
                            else
                            {
                                clickedRow.Cells["UserAdded"].Value = "0";
                            }
                        }
                    }

                    // Blocked Field3P values get neither the default autofill nor an export-name
                    // update.
                    if (!IsBlocked(Convert.ToString(clickedRow.Cells["Field3P"].Value).Trim()))
                    {
                        // When a spelItem is selected, autofill other fields if the spelItem has
                        // correponding NORRITIXTable and NORRITIXElement defined in the default table.
                        const string query = "SELECT FieldMap_Defaults.SPELITem, FieldMap_Defaults.NORRITIXTable, FieldMap_Defaults.NORRITIXElement FROM FieldMap_Defaults WHERE FieldMap_Defaults.WSorTable3P=? AND  FieldMap_Defaults.SPELITem<>'' AND FieldMap_Defaults.NORRITIXTable<>'' AND FieldMap_Defaults.NORRITIXElement<>''";

                        OleDbCommand thisCommand = new OleDbCommand();
                        thisCommand.CommandType = CommandType.Text;
                        thisCommand.Connection = m_con;

                        thisCommand.CommandText = query;
                        thisCommand.Parameters.AddWithValue("@WSorTable3P", Convert.ToString(clickedRow.Cells["WSorTable3P"].Value).Trim());
                        // Runs on m_con, which must already be open.
                        OleDbDataReader thisReader = thisCommand.ExecuteReader();
                        if (thisReader.Read())
                        {
                            m_IsInAfterCellUpdate = true;
                            clickedRow.Cells["SPELITem"].Value = thisReader["SPELITem"];
                            clickedRow.Cells["NORRITIXTable"].Value = thisReader["NORRITIXTable"];
                            clickedRow.Cells["NORRITIXElement"].Value = thisReader["NORRITIXElement"];
                            m_IsInAfterCellUpdate = false;
                        }
                        thisReader.Close();
                        thisCommand.Dispose();
                        thisCommand = null;

                        // When "Eapt Field" is selected, set the "NORRITIX Export Name" 
                        // to be the prop Xml tag.
                        string str3PField = Convert.ToString(clickedRow.Cells["NORRITIXField"].Value).Trim();
                        string strTable = Convert.ToString(clickedRow.ParentRow.Cells["NORRITIXTable"].Value).Trim();

                        if ((str3PField.Length > 0) && (strTable.Length > 0))
                        {
                            TormeLia.ETCommonProps commonProps;
                            if (m_norritixDist)
                            {
                                commonProps = new TormeLia.ETCommonProps(m_GU.DevXMLTag(strTable, m_norritixDist), m_norritixDist);
                            }
                            else
                            {
                                commonProps = new TormeLia.ETCommonProps(m_GU.DevXMLTag(strTable), m_norritixDist);
                            }

                            m_IsInAfterCellUpdate = true;
                            clickedRow.Cells["NORRITIXExportFieldName"].Value = commonProps.PropXmlTag(str3PField);
                            m_IsInAfterCellUpdate = false;
                            commonProps = null;
                        }
                        else if (str3PField.Length == 0)
                        {
                            m_IsInAfterCellUpdate = true;
                            clickedRow.Cells["NORRITIXExportFieldName"].Value = "";
                            m_IsInAfterCellUpdate = false;
                        }// end if..else..
                    } // end if block..

                } // end if SPEL
            }// end else if..
        }

        /// <summary>
        /// Moves from a child row to its parent, then rebuilds the NORRITIX field list or the 3P
        /// field list only when the parent's table differs from m_PresentTable or m_Present3PTable.
        /// </summary>
        private void ultraGrid1_AfterRowActivate(object sender, System.EventArgs e)
        {
            Infragistics.Win.UltraWinGrid.UltraGridRow row = ultraGrid1.ActiveRow;
            if (row != null && row.ParentRow != null)
            {
                row = row.ParentRow;
            }

            if (row != null)
            {
                string sEntry1 = Convert.ToString(row.Cells["NORRITIXTable"].Value);
                if (sEntry1.CompareTo(m_PresentTable)!= 0)
                {
                    UpdateFieldList();
                }

                string sEntry2 = Convert.ToString(row.Cells["Table3P"].Value);
                if (sEntry2.CompareTo(m_Present3PTable)!= 0)
                {
                    Update3PFieldList();
                }
            }
        }

        private void ultraGrid1_BeforeRowsDeleted(object sender, Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventArgs e)
        {
            // Since we will be a delete a bunch of rows individually after delete has 
            // taken effect, suppress the "delete rows confirmation" message here.
            e.DisplayPromptMsg = false;
        }

        /// <summary>
        /// Any row deletion through the grid marks the mapping as changed.
        /// </summary>
        private void ultraGrid1_AfterRowsDeleted(object sender, System.EventArgs e)
        {
            m_MappingChanged = true;
        }

        /// <summary>
        /// Runs before a cell edit is committed. Changing a table that already has a value asks the
        /// user first, because the change clears field maps; choosing a table for an empty cell
        /// does not ask. A Field3P value already used by another child of the same parent is
        /// refused.
        /// </summary>
        private void ultraGrid1_BeforeCellUpdate(object sender, Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventArgs e)
        {
            string key = e.Cell.Column.Key.ToUpper();

            if (key.CompareTo("NORRITIXTABLE") == 0)
            {
                string sVal = e.Cell.Value.ToString().Trim();

                // e.Cell.Value still holds the old value here, so this tests whether a table was
                // already set.
                if (sVal.Length > 0)
                {
                    DialogResult chc =
                        MessageBox.Show("The requested change will erase field map information.\nDo you want to continue?",
                                        "Data Mapping - Change Table Map", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (chc == DialogResult.No)
                    {
                        e.Cancel = true;
                        return;
                    }
                }// end if..
            }
            else if (key.CompareTo("FIELD3P") == 0)
            {
                // A blank new value matches any other blank sibling, so clearing Field3P is
                // refused while another blank row exists.
                string s3PRow = e.NewValue.ToString().Trim();
                bool mapExist = false;

                Infragistics.Win.UltraWinGrid.UltraGridRow aParentRow = e.Cell.Row.ParentRow;
                Infragistics.Win.UltraWinGrid.UltraGridRow aChildRow = null;
                // Top-band rows have no parent, so for them the duplicate search is skipped.
                if ((e.Cell.Row != null) && (aParentRow != null))
                {
                    aChildRow = aParentRow.GetChild(Infragistics.Win.UltraWinGrid.ChildRow.First);
                }

                while (aChildRow != null)
                {
                    if (aChildRow.Index != e.Cell.Row.Index)
                    {
                        string sCheckRow = aChildRow.Cells[e.Cell.Column.Key].Value.ToString().Trim();

                        if (sCheckRow == s3PRow)
                        {
                            mapExist = true;
                            break;
                        }
                    }

                    aChildRow = aChildRow.GetSibling(Infragistics.Win.UltraWinGrid.SiblingRow.Next);
                }// end while..

                if (mapExist)
                {
                    string sMsg = String.Format("The {0} Field \"{1}\" is already mapped.\n\nThe 3P device field can not be mapped to more than one NORRITIX field.", m_s3PName, s3PRow);
                    MessageBox.Show(sMsg, "Data Mapping - Change Table Map",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    e.Cancel = true;
                    e.Cell.Activated = true;
                }// end if..
            }// end if..
        }
        /// <summary>
        /// Shows grid data errors in a message box. Only the case of a value not in the drop-down
        /// list sets Cancel; other errors are shown without cancelling.
        /// </summary>
        private void ultraGrid1_Error(object sender, Infragistics.Win.UltraWinGrid.ErrorEventArgs e)
        {
            if (e.DataErrorInfo != null)
            {
                //There is an error when a combosel item is not selected and we hit Esc key.
                if (e.DataErrorInfo.Exception.Message.CompareTo("Cannot access the Value property when the IsValid property returns false.") == 0)
                {
                    e.Cancel = true;
                    MessageBox.Show(string.Format("The value '{0}' is not same as one of the items in the drop-down list.\nUnable to update the property. Press Esc to Cancel.",e.DataErrorInfo.InvalidValue),
                                    "Map Data: Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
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
        /// Every mouse button press clears the recorded click state. A right-click on a visible
        /// child of the expanded parent, with editing allowed, records that child's index and the
        /// number of blank rows above it, sets the menu items and opens m_MenuProperty.
        /// </summary>
        private void ultraGrid1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            m_ClickedRowIndex = -1;
            m_BlankRows = 0;

            if (e.Button != MouseButtons.Right)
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

            if (!m_CurrentExpandedRow.HasChild())
            {
                return;
            }

            #region Right click
            Infragistics.Win.UltraWinGrid.UltraGridRow childRow = m_CurrentExpandedRow.GetChild(Infragistics.Win.UltraWinGrid.ChildRow.First);
            
            bool mouseInRow = false;
            int melnetorRowCnt = 0;
            bool delStat = true;

            while (childRow != null)
            {
                // Rows that are not on screen have no UI element and can never be the clicked row.
                if (childRow.GetUIElement() != null)
                {
                    Rectangle rePos = childRow.GetUIElement().Rect;
                    if (rePos.Contains(e.X, e.Y))
                    {
                        mouseInRow = true;
                        m_ClickedRowIndex = childRow.Index; //Record which row was clicked on.
                    }
                }

                //If mouse is not inside the row, we record the position in case we insert a new row.
                //Now count the # of "empty" rows until we hit the first non-empty row.
                if (!mouseInRow)
                {
                    // mouseInRow stays true once set, and it is set before this test, so only
                    // blank rows above the clicked one are counted. This count is what
                    // InsertPropertyMapping skips.
                    if ((childRow.Cells["Field3P"].Value == null) || (Convert.ToString(childRow.Cells["Field3P"].Value).Trim().Length == 0))
                    {
                        m_BlankRows++;
                    }
                }
                
                if (childRow.Selected)
                {
                    melnetorRowCnt++;
                    // delStat becomes false once any selected row passes the same tests
                    // DeleteSelectedMappings uses, so Delete is enabled only when at least one
                    // selected row would really be deleted. Example: three selected rows, all
                    // blocked, leave delStat true and Delete disabled.
                    if (delStat)
                    {
                        if (!IsBlocked(Convert.ToString(childRow.Cells["Field3P"].Value)) && IsUserAddedFieldMap(ref childRow))
                            delStat = false;
                    }
                }

                childRow = childRow.GetSibling(Infragistics.Win.UltraWinGrid.SiblingRow.Next);
            }// end while..

            // A click outside every child opens no menu, and m_ClickedRowIndex stays -1, so the
            // insert paths do nothing.
            if (!mouseInRow)
            {
                return; //Mouse didn't click on a row.
            }

            if (melnetorRowCnt == 0)
            {
                MITEM_DELETE.Enabled = false;
            }
            else if (delStat)
            {
                MITEM_DELETE.Enabled = false;
            }
            else
            {
                MITEM_DELETE.Enabled = true;
            }

            MITEM_APPEND.Enabled = true;

            Control control = (Control)sender;
            m_MenuProperty.Show(control, new Point(e.X, e.Y));
            #endregion //Right Click
        }

        /// <summary>
        /// After a collapse no parent counts as expanded, so the menu and key actions stop until
        /// another row is expanded.
        /// </summary>
        private void ultraGrid1_AfterRowCollapsed(object sender, Infragistics.Win.UltraWinGrid.RowEventArgs e)
        {
            m_CurrentExpandedRow = null;
        }

        private void ultraGrid1_BeforeRowExpanded(object sender, Infragistics.Win.UltraWinGrid.CancelableRowEventArgs e)
        {
            // Keeps at most one parent expanded. The field is assigned after CollapseAll so that a
            // collapse event raised for that row, which nulls the field, cannot undo it.
            e.Row.ParentCollection.CollapseAll(false);
            m_CurrentExpandedRow = e.Row;
        }

        /// <summary>
        /// Appends a new FieldMap row at the end of the DataTable with the clicked row's
        /// WSOrTable3P, flags it as user-added when possible, and activates the last child of the
        /// expanded parent. It needs a click recorded by ultraGrid1_MouseDown.
        /// </summary>
        private void MITEM_APPEND_Click(object sender, System.EventArgs e)
        {
            if ((m_CurrentExpandedRow == null) || (m_ClickedRowIndex == -1))
            {
                m_ClickedRowIndex = -1;
                m_BlankRows = 0;
                return;
            }

            Infragistics.Win.UltraWinGrid.UltraGridRow childRow = m_CurrentExpandedRow.GetChild(Infragistics.Win.UltraWinGrid.ChildRow.First);
            Infragistics.Win.UltraWinGrid.UltraGridRow clickedRow = null;

            while (childRow != null)
            {
                if (childRow.Index == m_ClickedRowIndex)
                {
                    clickedRow = childRow;
                    break;
                }
                
                childRow = childRow.GetSibling(Infragistics.Win.UltraWinGrid.SiblingRow.Next);
            }

            if (clickedRow == null)
            {
                MessageBox.Show("Can not locate the activated row.\n\nNo row was added.", "Map Data: Append Property Mapping",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                return;
            }

            try
            {
                ultraGrid1.ActiveRow = clickedRow;
                DataRow appendRow = m_dsMap.Tables[m_sFieldMap].NewRow();

                if (appendRow != null)
                {
                    string WSOr3P = Convert.ToString(clickedRow.Cells["WSOrTable3P"].Value);
                    appendRow["WSOrTable3P"] = WSOr3P;

                    // On a fresh row UserAdded is DBNull rather than null, so it is set to "1"
                    // whenever the column exists.
                    if (appendRow.Table.Columns.Contains("UserAdded"))
                    {
                        if (appendRow["UserAdded"] != null)
                            appendRow["UserAdded"] = "1";
                    }

                    m_dsMap.Tables[m_sFieldMap].Rows.Add(appendRow);

                    childRow = m_CurrentExpandedRow.GetChild(Infragistics.Win.UltraWinGrid.ChildRow.Last);
                    childRow.Activated = true;
                }
                else
                {
                    MessageBox.Show("A.\n\nNo row was added.", "Map Data: Append Property Mapping",
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            catch (Exception ex)
            {
                string sEntry = String.Format("There's error when adding new property mapping.\n\nError Message: {0}", ex.Message);
                MessageBox.Show(sEntry, "Map Data: Append Property Mapping", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }// end catch..

            m_ClickedRowIndex = -1;
            m_BlankRows = 0;
            return;
        }

        /// <summary>
        /// Takes over the Delete and Insert keys. They are marked handled before any check, so the
        /// grid never acts on them, even in read-only mode or with nothing expanded. Delete runs
        /// DeleteSelectedMappings when a child is selected, and Insert records a position and blank
        /// count the way a right-click does, then calls InsertPropertyMapping.
        /// </summary>
        private void ultraGrid1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            Keys kVal = e.KeyCode;

            if ((kVal != Keys.Delete) && (kVal != Keys.Insert))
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

            if (!m_CurrentExpandedRow.HasChild())
            {
                return;
            }



            if (kVal == Keys.Delete)
            {
                Infragistics.Win.UltraWinGrid.UltraGridRow childRow = m_CurrentExpandedRow.GetChild(Infragistics.Win.UltraWinGrid.ChildRow.First);
 
                int melnetorRowCnt = 0;

                while (childRow!=null)
                {
                    if (childRow.Selected)
                    {
                        melnetorRowCnt ++;
                    }

                    childRow = childRow.GetSibling(Infragistics.Win.UltraWinGrid.SiblingRow.Next);
                }

                if (melnetorRowCnt > 0)
                {
                     
                    DeleteSelectedMappings();
                }
            }
            else if (kVal == Keys.Insert)
            {
                int idx = -1;
                int numBlank = 0;

                if(ultraGrid1.ActiveRow == null)
                {
                    return;
                }

                // An active top-level row other than the expanded one is not a valid insert
                // target. The expanded parent itself maps to index 0 with no blank rows to skip.
                if (ultraGrid1.ActiveRow.Band.Index == 0 && ultraGrid1.ActiveRow.Index != m_CurrentExpandedRow.Index)
                {
                    //Not a valid position to insert.
                    return;
                }
                else if (ultraGrid1.ActiveRow.Band.Index == 0 && ultraGrid1.ActiveRow.Index == m_CurrentExpandedRow.Index)
                {
                    idx = 0;
                }
                else
                {
                    // For a child row, the active child's index is the insert point and numBlank
                    // counts the blank rows above it. If no child is active, idx stays -1 and
                    // nothing is inserted.
                    Infragistics.Win.UltraWinGrid.UltraGridRow childRow = m_CurrentExpandedRow.GetChild(Infragistics.Win.UltraWinGrid.ChildRow.First);

                    while (childRow != null)
                    {
                        if (childRow.Activated)
                        {
                            idx = childRow.Index;
                            //Will insert before this active row.
                            break;
                        }
                        else if ((childRow.Cells["Field3P"].Value == null) || (Convert.ToString(childRow.Cells["Field3P"].Value).Trim().Length == 0))
                        {
                            numBlank++;
                        }

                        childRow = childRow.GetSibling(Infragistics.Win.UltraWinGrid.SiblingRow.Next);
                    }
                }

                if (idx > -1)
                {
                    m_ClickedRowIndex = idx;
                    m_BlankRows = numBlank;
                    InsertPropertyMapping();
                }
            }// end if..else if..
        }

        /// <summary>
        /// Closes the connection, ignoring any close error, then disposes the connection, both
        /// adapters and the dataset, but only when m_con is set. The grid is always unbound and
        /// disposed, and ultraGrid1 is null afterwards, so no handler or later call may touch the
        /// grid.
        /// </summary>
        private void CleanUpMappingTable()
        {
            if (m_con != null)
            {
                if (m_con.State == ConnectionState.Open)
                {
                    try
                    {
                        m_con.Close();
                    }
                    catch
                    {
                    }
                }

                m_con.Dispose();
                m_con = null;

                m_adTable.Dispose();
                m_adTable = null;

                m_adField.Dispose();
                m_adField = null;

                m_dsMap.Dispose();
                m_dsMap = null;
            }

            ultraGrid1.DataSource = null;
            ultraGrid1.Dispose();
            ultraGrid1 = null;

            return;
        }

        /// <summary>
        /// Asks the OLE DB schema for tables; restriction slot 2 is the table name and catalog and
        /// schema are left open. Table type is not restricted, so a view or system table with that
        /// name also counts as existing.
        /// </summary>
        private bool TableExist(OleDbConnection conPD, string TableName)
        {
            string[] restrictions = new string[3];
            restrictions[2] = TableName; // tablename

            DataTable table = conPD.GetSchema("Tables", restrictions);
            if (table.Rows.Count > 0) return true;
            else return false;
        }
    }
    #endregion
}

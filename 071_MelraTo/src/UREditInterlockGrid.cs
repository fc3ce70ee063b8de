/*
 * A grid control that edits interlock rows, each pairing a device type, a device ID and an action
 * chosen from dropdown cells. Picking a type in column 0 refills that row's ID and action
 * dropdowns at once. Picking an ID in column 1 only stores the choice and starts comboTimer;
 * ComboTimerFired then rebuilds the ID dropdowns for that type and the action dropdown of every
 * row. FillDeviceIdComboAndSelect keeps IDs unique among rows of the same type by offering each
 * row the free IDs plus its own pick. m_NoEvent is raised around every refill so the selection
 * handlers ignore the changes the refill itself makes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using RenvaRex;

namespace MelraTo
{
    /// <summary>
    /// Columns 0 to 2 are combo columns bound to the three table columns; column 3 is a 2-pixel
    /// text column that DeviceTypeComboSelect selects after setting a type.
    /// </summary>
    public class UREditInterlockGrid : UREditBaseControl
    {
        /// <summary>
        /// Type and ID captured by DeviceIdCB_SelectedIndexChanged and read by ComboTimerFired,
        /// which resets both to "" when done.
        /// </summary>
        string m_DeviceTypeMelnetor = "";                    // Device type - melnetor control
        string m_DeviceIdMelnetor = "";                      // Device Id - melnetor control
        /// <summary>
        /// Set to the most recent type picked in column 0.
        /// </summary>
        string m_LastDeviceType = "";                   // Device type

        #region Member Variables
        //===========================================
        // List of all HVCB IDs
        //===========================================
        public List<String> m_HvcbIDs = new List<String>();
        //===========================================
        // List of all LVCB IDs
        //===========================================
        public List<String> m_LvcbIDs = new List<String>();
        //===========================================
        // List of all SPST IDs
        //===========================================
        public List<String> m_SpstIDs = new List<String>();

        /// <summary>
        /// ID pool used when a row's type is CONTACTOR.
        /// </summary>
        public List<String> m_ContactorIDs = new List<String>();

        //===========================================
        // List of all relay IDs
        //===========================================
        public List<String> m_RelayIDs = new List<String>();

        //===========================================
        // List of all recloser IDs
        //===========================================
        public List<String> m_RecloserIDs = new List<String>();

        /// <summary>
        /// ID pool used when a row's type is SPDT.
        /// </summary>
        public List<String> m_SpdtIDs = new List<String>();

        public List<String> m_AllDevices = new List<String>();

        //===========================================
        // List filled with the digital inputs of the selected relay, this is the list for the contact list
        //===========================================
        public List<String> m_DigitalInputs = new List<String>();

        //===========================================
        // String with the selected relay id
        //===========================================
        public String m_CurrentRelay = "";

        /// <summary>
        /// Started by DeviceIdCB_SelectedIndexChanged; ComboTimerFired stops and disables it before
        /// refilling, so one start leads to one refill.
        /// </summary>
        public readonly Timer comboTimer;

        #endregion
        #region Override Functions

        /// <summary>
        /// Gives a row blank type, ID and action, so its dropdowns start with nothing selected.
        /// </summary>
        public override void SetRowDefaultData(DataRow row)
        {
            row[0] = "";  // Device Type
            row[1] = "";  // Device ID
            row[2] = "";  // Action
        }

        /// <summary>
        /// Appends a row to the table, clears the grid selection and selects the grid row at the
        /// row's table index. The &gt;= 0 guard skips selecting if IndexOf reports -1.
        /// </summary>
        public int AddRow()
        {
            int newRowIndex;

            DataRow row = m_Tbl.NewRow();

            m_Tbl.Rows.Add(row);
            newRowIndex = m_Tbl.Rows.IndexOf(row);
                        
            m_GridControl.ClearSelection();
            if (newRowIndex >= 0)
                m_GridControl.Rows[newRowIndex].Selected = true;

            return newRowIndex;
        }


        /// <summary>
        /// Copies each row's three combo cells into MelnetorValues, which is cleared first. Null cell
        /// values become "".
        /// </summary>
        public void GetSelectedComboValues(List<UREditInterlockData> MelnetorValues)
        {
            MelnetorValues.Clear();
            for (int i = 0; i < m_GridControl.RowCount; i++)
            {
                UREditInterlockData data = new UREditInterlockData();

                // Only the three combo columns are read; the dummy text column at index 3 carries
                // no data.
                DataGridViewComboBoxCell cellType = (DataGridViewComboBoxCell)m_GridControl.Rows[i].Cells[0];
                DataGridViewComboBoxCell cellID = (DataGridViewComboBoxCell)m_GridControl.Rows[i].Cells[1]; ;
                DataGridViewComboBoxCell cellAction = (DataGridViewComboBoxCell)m_GridControl.Rows[i].Cells[2];
                data.DeviceType = CellToString(cellType.Value);

                data.DeviceID = CellToString(cellID.Value);

                data.Action = CellToString(cellAction.Value);

                MelnetorValues.Add(data);
            }
        }


        #endregion
        #region Public Methods

        /// <summary>
        /// Runs when a cell's editing control appears and wires the matching selection handler onto
        /// the ComboBox used for editing. The -= before += keeps at most one subscription on that
        /// ComboBox however often editing starts. The action column gets no handler.
        /// </summary>
        public void Dgv_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {

            if (m_GridControl.CurrentCell.ColumnIndex == 0)
            {
                ComboBox cb3 = (ComboBox)e.Control;
                //------------------------------
                // Unregister to avoid dups
                //------------------------------

                cb3.SelectedIndexChanged -= new System.EventHandler(DeviceTypeCB_SelectedIndexChanged);
                cb3.SelectedIndexChanged += new System.EventHandler(DeviceTypeCB_SelectedIndexChanged);


                // The editing control takes the grid's default back color, not the cell's style.
                Color bkColor = m_GridControl.DefaultCellStyle.BackColor;
                e.CellStyle.BackColor = bkColor;

            }
            else if (m_GridControl.CurrentCell.ColumnIndex == 1)
            {

                ComboBox cb1 = (ComboBox)e.Control;

                //------------------------------
                // Unregister to avoid dups
                //------------------------------

                cb1.SelectedIndexChanged -= new System.EventHandler(DeviceIdCB_SelectedIndexChanged);
                cb1.SelectedIndexChanged += new System.EventHandler(DeviceIdCB_SelectedIndexChanged);


                Color bkColor = m_GridControl.DefaultCellStyle.BackColor;
                e.CellStyle.BackColor = bkColor;
            }
        }

        /// <summary>
        /// Handles a new pick in the type column: refills that row's ID and action dropdowns, and
        /// with empty requested selections each takes its first available entry.
        /// </summary>
        public void DeviceTypeCB_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_NoEvent)
                return;											// ignore event

            ComboBox cb = (ComboBox)sender;


            if (m_GridControl.CurrentCell.ColumnIndex == 0)
            {
                String newDeviceType;
                // EditedFormattedValue is the text now in the editor and FormattedValue the
                // committed text; equal text means no real change, so nothing is refilled.
                string orignalValue = m_GridControl.CurrentCell.EditedFormattedValue.ToString();
                string newValue = m_GridControl.CurrentCell.FormattedValue.ToString();

                //identical text - abort
                if (orignalValue == newValue)
                {
                    return;
                }

                // Get the selected text
                newDeviceType = GetComboSelectedItem(cb);

                // Remember the last selected device type
                m_LastDeviceType = newDeviceType;

                // Detaches this handler from the editing ComboBox so refilling doesn't call it
                // again; Dgv_EditingControlShowing reattaches it the next time the cell is edited.
                cb.SelectedIndexChanged -= new System.EventHandler(DeviceTypeCB_SelectedIndexChanged);

                // m_NoEvent makes both selection handlers return early while cells are changed by
                // the refill.
                m_NoEvent = true;

                FillDeviceIdCombo(m_GridControl.CurrentCell.RowIndex, newDeviceType, "");

                FillActionCombo(m_GridControl.CurrentCell.RowIndex, newDeviceType, "");

                m_NoEvent = false;
            }
        }


        /// <summary>
        /// Handles a new pick in the ID column. It doesn't refill here; it stores the row's type
        /// and picked ID and starts comboTimer, and ComboTimerFired does the refill.
        /// </summary>
        public void DeviceIdCB_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (m_NoEvent)
                return;											// ignore event


            if (m_GridControl.CurrentCell.ColumnIndex == 1)
            {
                string orignalValue = m_GridControl.CurrentCell.EditedFormattedValue.ToString();
                string newValue = m_GridControl.CurrentCell.FormattedValue.ToString();

                //identical text - abort
                if (orignalValue == newValue)
                {
                    return;
                }

                DataGridViewComboBoxCell cell = (DataGridViewComboBoxCell)m_GridControl.CurrentRow.Cells[1];

                m_DeviceTypeMelnetor = m_GridControl.CurrentRow.Cells[0].Value.ToString();
                // GetComboValue reads the editor text while the cell is in edit mode, so this is
                // the ID just picked and not the committed one.
                m_DeviceIdMelnetor = GetComboValue(cell);

                comboTimer.Enabled = true;
                comboTimer.Start();

            }
        }

        /// <summary>
        /// Rebuilds the ID dropdowns for the stored type with the stored ID requested for the
        /// current row, then rebuilds each row's action dropdown with its present action requested,
        /// so actions that stay in the list keep their selection.
        /// </summary>
        public void ComboTimerFired(object sender, EventArgs e)
        {
            comboTimer.Stop();
            comboTimer.Enabled = false;


            m_NoEvent = true;

            FillDeviceIdCombo(m_GridControl.CurrentCell.RowIndex, m_DeviceTypeMelnetor, m_DeviceIdMelnetor);

            for (int i = 0; i < m_GridControl.RowCount; i++)
            {
                DataGridViewComboBoxCell cell;
                String SelectText = "";

                cell = (DataGridViewComboBoxCell)m_GridControl.Rows[i].Cells[2];

                // A cell with no items yet has no usable value, so SelectText stays "" and
                // FillActionCombo falls back to the first option.
                if (cell.Items.Count > 0)
                {
                    SelectText = GetComboValue(cell);
                }

                // The action list is rebuilt for every row using that row's own device type.
                FillActionCombo(i, CellToString(m_GridControl.Rows[i].Cells[0].Value), SelectText);
            }


            m_DeviceTypeMelnetor = "";
            m_DeviceIdMelnetor = "";

            m_NoEvent = false;
        }

        /// <summary>
        /// Sets the type cell of the given row, then selects the same row's dummy column cell. Only
        /// an empty grid is checked.
        /// </summary>
        public void DeviceTypeComboSelect(int Row, String Select)
        {
            if (m_GridControl.RowCount == 0)
                return;

            DataGridViewComboBoxCell cell = (DataGridViewComboBoxCell)m_GridControl.Rows[Row].Cells[0];
            cell.Value = Select;

            m_GridControl.Rows[Row].Cells[3].Selected = true;
        }

        /// <summary>
        /// Routes to the ID pool for the row's type after upper-casing and trimming, so "Relay "
        /// and "RELAY" both use m_RelayIDs. A type matching none of the seven names leaves the
        /// dropdowns unchanged.
        /// </summary>
        public void FillDeviceIdCombo(int Row, String DeviceType, String DeviceIdReqSelect)
        {
            DeviceType = DeviceType.ToUpper().Trim();

            DataGridViewComboBoxCell ComboCell = (DataGridViewComboBoxCell)m_GridControl.Rows[Row].Cells[1];

            if (DeviceType == "HVCB")
            {
                FillDeviceIdComboAndSelect(Row, DeviceType, ComboCell, m_HvcbIDs, DeviceIdReqSelect, false);
            }
            else if (DeviceType == "RELAY")
            {
                FillDeviceIdComboAndSelect(Row, DeviceType, ComboCell, m_RelayIDs, DeviceIdReqSelect, true);
            }
            else if (DeviceType == "LVCB")
            {
                FillDeviceIdComboAndSelect(Row, DeviceType, ComboCell, m_LvcbIDs, DeviceIdReqSelect, false);
            }
            else if (DeviceType == "SPST")
            {
                FillDeviceIdComboAndSelect(Row, DeviceType, ComboCell, m_SpstIDs, DeviceIdReqSelect, false);
            }
            else if (DeviceType == "CONTACTOR")
            {
                FillDeviceIdComboAndSelect(Row, DeviceType, ComboCell, m_ContactorIDs, DeviceIdReqSelect, false);
            }
            else if (DeviceType == "RECLOSER")
            {
                FillDeviceIdComboAndSelect(Row, DeviceType, ComboCell, m_RecloserIDs, DeviceIdReqSelect, false);
            }
            else if (DeviceType == "SPDT")
            {
                FillDeviceIdComboAndSelect(Row, DeviceType, ComboCell, m_SpdtIDs, DeviceIdReqSelect, false);
            }
        }

        /// <summary>
        /// Compares trimmed text without regard to case, so " open" matches the item "Open". An
        /// empty list returns false.
        /// </summary>
        public bool IsInComboList(DataGridViewComboBoxCell ComboCell, String Select)
        {
            for (int i = 0; i < ComboCell.Items.Count; i++)
            {
                if (ComboCell.Items[i].ToString().ToUpper().Trim() == Select.ToUpper().Trim())
                    return true;
            }

            return false;
        }

        public bool IsInComboList(int Row, int ComboCol, String Select)
        {
            DataGridViewComboBoxCell ComboCell = (DataGridViewComboBoxCell)m_GridControl.Rows[Row].Cells[ComboCol];

            return IsInComboList(ComboCell, Select);
        }


        /// <summary>
        /// With selection true the list holds seven types: HVCB, Recloser, Relay, SPDT, SPST, LVCB,
        /// Contactor. With false it holds four: HVCB, SPST, LVCB, Contactor. Mixed case doesn't
        /// matter because the fill methods upper-case the type.
        /// </summary>
        public void FillDeviceTypeComboColumn(bool selection)
        {
            List<string> deviceTypes = new List<string>();
            deviceTypes.Add("HVCB");
            if (selection)
            {
                deviceTypes.Add("Recloser");
                deviceTypes.Add("Relay");
                deviceTypes.Add("SPDT");
            }
            deviceTypes.Add("SPST");
            deviceTypes.Add("LVCB");
            deviceTypes.Add("Contactor");

            SetDropDownOptions(0, deviceTypes);
        }
        /// <summary>
        /// Builds the row's action options from its type: Open, Close, None for the breaker-like
        /// types, the m_DigitalInputs entries for RELAY, and Pos A, Pos B, None for SPDT. Any other
        /// type yields no options, which FillActionComboAndSelect turns into one blank item.
        /// </summary>
        public void FillActionCombo(int Row, String DeviceType, String ActionReqSelect)
        {
            DeviceType = DeviceType.ToUpper().Trim();

            List<String> Options = new List<String>();

            // Rows past the end are ignored; ComboTimerFired only passes indexes inside the grid.
            if (Row >= m_GridControl.RowCount)
                return;

            DataGridViewComboBoxCell ComboCell = (DataGridViewComboBoxCell)m_GridControl.Rows[Row].Cells[2];

            // Make combo function list
            if (DeviceType == "HVCB" || DeviceType == "LVCB" || DeviceType == "SPST" || DeviceType == "RECLOSER" || DeviceType == "CONTACTOR")
            {
                Options.Add("Open");
                Options.Add("Close");
                Options.Add("None");
            }
            else if (DeviceType == "RELAY")
            {
                for (int i = 0; i < m_DigitalInputs.Count; i++)
                {

                    // Add the number and the description of the digital input to the combo
                    Options.Add(m_DigitalInputs[i].ToString());

                }
            }
            else if (DeviceType == "SPDT")
            {
                Options.Add("Pos A");
                Options.Add("Pos B");
                Options.Add("None");
            }

            FillActionComboAndSelect(ComboCell, Options, ActionReqSelect);
        }

        /// <summary>
        /// Gives every row of DeviceType an ID dropdown listing the pool IDs not used by other rows
        /// of that type, plus the row's own pick. Rows of other types are left alone. Pass 1
        /// removes other rows' picks from the pool, pass 2 decides each row's pick, and pass 3
        /// rewrites the dropdowns.
        /// </summary>
        public void FillDeviceIdComboAndSelect(int Row, String DeviceType, DataGridViewComboBoxCell ComboCell, List<String> Options, String DeviceIdReqSelect, bool IsRelayType)
        {
            //=============================
            // Arange data into a list, in case it came by some other means
            //=============================
            List<object> DeviceIDs = new List<object>();

            //=============================
            // List of object elements
            //=============================
            List<object> IdArray = new System.Collections.Generic.List<object>();

            DeviceType = DeviceType.Trim().ToUpper();
            //=============================
            // Add the search device Ids and sort the list
            //=============================
            for (int i = 0; i < Options.Count ; i++)
            {
                DeviceIDs.Add(Options[i]);
            }

            // Pool entries are kept in CDalvivanLessThanGenericComparer order; pass 3 sorts again
            // after adding a row's own pick.
            DeviceIDs.Sort(new CDalvivanLessThanGenericComparer());

            // Take every other row's existing pick out of the pool before the edited row picks.
            for (int i = 0; i < m_GridControl.RowCount; i++)
            {
                DataGridViewComboBoxCell otherId = (DataGridViewComboBoxCell)m_GridControl.Rows[i].Cells[1];
                DataGridViewComboBoxCell otherType = (DataGridViewComboBoxCell)m_GridControl.Rows[i].Cells[0];
                if (i != Row && otherId.Items.Count > 0 && GetComboValue(otherType).Trim().ToUpper() == DeviceType)
                    DeviceIDs.Remove(GetComboValue(otherId));
            }


            //=============================
            // Iterate each of the combos in the grid, using the values that were selected earlier
            // and available list to populate new lists of selected items
            //=============================
            for (int i = 0; i < m_GridControl.RowCount; i++)
            {
                DataGridViewComboBoxCell idCombo = (DataGridViewComboBoxCell)m_GridControl.Rows[i].Cells[1];

                DataGridViewComboBoxCell TypeCell = (DataGridViewComboBoxCell)m_GridControl.Rows[i].Cells[0];


                //=============================
                // Check the type, if its not from this combo, just add a placeholder
                //=============================
                if (GetComboValue(TypeCell).Trim().ToUpper() != DeviceType)
                {
                    IdArray.Add("");
                }
                else
                {
                    //=============================
                    // Pick items for current row
                    //=============================
                    if (i == Row)
                    {
                        // If clicked from the combo, the first row in the list
                        // will be the first one to be selected
                        if ((String.IsNullOrEmpty(DeviceIdReqSelect)))
                        {

                            // Continuing the example: row 0 takes A and the pool shrinks to {C},
                            // so no later row of this type can take A.
                            if (DeviceIDs.Count > 0)
                            {
                                IdArray.Add(DeviceIDs[0]);
                                DeviceIDs.Remove(DeviceIDs[0]);
                            }
                        }
                        else if (DeviceIDs.Contains(DeviceIdReqSelect))
                        {
                            IdArray.Add(DeviceIdReqSelect);
                            DeviceIDs.Remove(DeviceIdReqSelect);
                        }
                    }

                    //=============================
                    // Other rows keep the value they already have
                    //=============================
                    else if (idCombo.Items.Count > 0)
                    {
                        // The pick was already removed in pass 1, so the Remove here normally
                        // finds nothing.
                        IdArray.Add(GetComboValue(idCombo));
                        DeviceIDs.Remove(GetComboValue(idCombo));
                    }
                    //=============================
                    // No options, add placeholder
                    //=============================
                    else
                    {
                        IdArray.Add("");
                    }
                }
            }


            //=============================
            // Iterate the combos again, using the new values that were selected
            //=============================
            for (int i = 0; i < m_GridControl.RowCount; i++)
            {
                DataGridViewComboBoxCell TypeCell = (DataGridViewComboBoxCell)m_GridControl.Rows[i].Cells[0];
                DataGridViewComboBoxCell idCombo = (DataGridViewComboBoxCell)m_GridControl.Rows[i].Cells[1];

                //=============================
                // Check the type, if its not from this combo, skip it
                //=============================
                if (GetComboValue(TypeCell).Trim().ToUpper() != DeviceType)
                {
                    //skip
                }
                else
                {

                    //=============================
                    // Clear the combo items
                    //=============================
                    idCombo.Value = "";


                    if (idCombo.Items.Count > 0)
                    {
                        idCombo.Items.Clear();
                    }

	                //=============================
                    // There should be a matching element for each row.  If there is none,
                    // remove the offending line in the grid and stop.
	                //=============================
                    if (i >= IdArray.Count)
                    {
                        // Remembers the selected grid row, deletes the table row for i, then
                        // reselects the remembered index, clamped to the last row. Example: 3
                        // rows, row 2 selected and removed, 2 rows left, row 1 selected. The loop
                        // stops here, so later rows of this type keep their old dropdowns.
                        int melnetorRowIndex = m_GridControl.SelectedRows[0].Index;
                        m_Tbl.Rows.RemoveAt(i);
                        m_GridControl.ClearSelection();
                        int newRowCount = m_GridControl.Rows.Count;

                        if (newRowCount > 0)
                        {
                            if (melnetorRowIndex >= newRowCount)
                                melnetorRowIndex = newRowCount - 1;

                            m_GridControl.Rows[melnetorRowIndex].Selected = true;
                        }

                        break;
                    }
	
                    //=============================
                    // Make a copy of the element for this row
                    //=============================
                    object element = IdArray[i];
          
	                //=============================
                    // Test if this element is in the list of available items.
	                //=============================
                    bool removeAfter = false;
                    // IdArray entries are strings, so a row whose pick was "" gets "" added to its
                    // list, and that blank entry is what stays selected.
                    if( element != null)
                    {
                        // Contains and Remove on this object list use exact string equality, so
                        // case and spaces must match the pool entries.
                        if (DeviceIDs.Contains(element) == false)
                        {
                            // The row's own pick is added only for building this row's list. It is
                            // removed again below so the next row doesn't see it as free.
                            DeviceIDs.Add(element);
                            removeAfter = true;
                        }
                    }
	
                    //=============================
                    // Sort the list of items
                    //=============================					
                    if (DeviceIDs.Count > 0)
                    {
                        DeviceIDs.Sort(new CDalvivanLessThanGenericComparer());


                        //=============================
                        // Add the sorted items to the Combo 
                        //=============================
                        for (int j = 0; j < DeviceIDs.Count; j++)
                        {
                            idCombo.Items.Add(DeviceIDs[j].ToString());
                        }
                    }
                    else
                    {
                        //=============================
                        // Add blank option to combo
                        //=============================
                        idCombo.Items.Add("");
                    }


	                //=============================
                    //  If we added the combo object element to the list, we need to remove it so it 
                    //  won't interfer with the next device element
	                //=============================
                    if (removeAfter)
                        DeviceIDs.Remove(element);

                    if (element != null && IsInComboList(idCombo, element.ToString()))
                    {
                        idCombo.Value = element;
                    }
                    else
                    {
                        // Fallback when the element can't be selected: the first item of this
                        // row's own list, which always has at least one item by this point.
                        idCombo.Value = idCombo.Items[0].ToString();
                    }

                }

            }

        }


        /// <summary>
        /// Replaces the cell's items with Options and selects ActionReqSelect when it matches an
        /// item without regard to case and spaces, otherwise the first item.
        /// </summary>
        public void FillActionComboAndSelect(DataGridViewComboBoxCell ComboCell, List<String> Options, String ActionReqSelect)
        {
            //================================
            // Clear combo and deselect first.
            //================================
            if (ComboCell.Items.Count > 0)
            {
                ComboCell.Value = "";
                ComboCell.Items.Clear();
            }

            // Adds "" to the caller's own list when it is empty, so the cell always has an item
            // for the fallback selection below.
            if (Options.Count == 0)
            {
                Options.Add("");
            }

            for (int i = 0; i < Options.Count; i++)
            {
                ComboCell.Items.Add(Options[i]);
            }

            //==========================================
            // Select specified action or first item
            //==========================================
            if (IsInComboList(ComboCell, ActionReqSelect))
            {
                ComboCell.Value = ActionReqSelect;
            }
            else
            {
                ComboCell.Value = ComboCell.Items[0].ToString();
            }

        }

        /// <summary>
        /// Returns "" when the ComboBox has no selection.
        /// </summary>
        private string GetComboSelectedItem(ComboBox cb)
        {
            if ( cb.SelectedItem == null )
                return "";

            return cb.SelectedItem.ToString();
        }

        /// <summary>
        /// Always lets validation pass, so no value entered in a cell is rejected here.
        /// </summary>
        public void CurrentCellValidating(object sender, System.Windows.Forms.DataGridViewCellValidatingEventArgs e)
        {
            e.Cancel = false;


        }

        //
        // Convert an Object to a String pr return an empty string if its not defined
        //
        public String CellToString(Object Value)
        {
            if (Value == null)
                return "";

            return Value.ToString();
        }

        #endregion
        #region Private Methods
        /// <summary>
        /// True only when the current cell is in edit mode and its editor text differs from its
        /// committed text. Without a current cell, or outside edit mode, it returns false.
        /// </summary>
        private Boolean IsCellChanged()
        {
            if (m_GridControl.CurrentCell != null && m_GridControl.CurrentCell.IsInEditMode)
            {

                if (m_GridControl.CurrentCell.FormattedValue.ToString() == m_GridControl.CurrentCell.EditedFormattedValue.ToString())
                    return false;
                else
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Trims, then tests for a whole number that fits an int: "12 " gives true, "1.5" and ""
        /// give false.
        /// </summary>
        private Boolean IsNumeric(String Str)
        {
            Str = Str.Trim();

            int n = 0;

            return int.TryParse(Str, out n);
        }

        /// <summary>
        /// Whether edited or committed text is returned depends on the grid's current cell being
        /// dirty, not on the requested cell. The result is trimmed in both cases.
        /// </summary>
        private String GetCellString(int Col, int Row)
        {
            bool bInEdit = true;
            if (m_GridControl.IsCurrentCellDirty == bInEdit)
                return m_GridControl[Col, Row].EditedFormattedValue.ToString().Trim();
            else
                return m_GridControl[Col, Row].FormattedValue.ToString().Trim();
        }

        /// <summary>
        /// Returns the editor text while the cell is being edited, otherwise the stored Value,
        /// trimmed in both cases.
        /// </summary>
        private String GetComboValue(DataGridViewComboBoxCell Combo)
        {
            if (Combo.IsInEditMode)
                return Combo.EditedFormattedValue.ToString().Trim();
            else
                return Combo.Value.ToString().Trim();
        }

        #endregion
        #region Fields
        /// <summary>
        /// Table columns that back the three combo columns through DataPropertyName.
        /// </summary>
        private DataColumn ColumnDeviceType;
        private DataColumn ColumnDeviceID;
        private DataColumn ColumnAction;
        private ExDataGridViewComboBoxColumn GridColumnDeviceType;
        private ExDataGridViewComboBoxColumn GridColumnDeviceID;
        private ExDataGridViewComboBoxColumn GridColumnAction;
        /// <summary>
        /// 2-pixel text column, index 3 in the grid, that isn't bound to a table column.
        /// </summary>
        private ExDataGridViewTextBoxColumn GridColumnDummy;
        private Container components;  
        #endregion
        #region Methods
        /// <summary>
        /// Disposes the component container, then the base control, then comboTimer. Nested finally
        /// blocks make each later step run even if an earlier one throws.
        /// </summary>
        protected override void Dispose(Boolean disposing)
        {
            if (disposing)
            {
                Container container = this.components;
                try
                {
                    if (container != null)
                    {
                        ((IDisposable)container).Dispose();
                    }
                }
                finally
                {
                    try
                    {
                        base.Dispose(true);
                    }
                    finally
                    {
                        // The timer is disposed last so the base control is already disposed
                        // before the timer goes.
                        comboTimer.Dispose();
                    }
                }
            }
            else
            {
                base.Dispose(false);
            }
        }


        #endregion

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle DataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle DataGridViewCellStyle2;
            DataGridViewColumn[] gridColumns;
            DataColumn[] dataColumns;
            DataTable[] tables;
            DataGridViewCellStyle DataGridViewCellStyle3;
            DataGridViewCellStyle DataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle3 = new DataGridViewCellStyle();
            m_GridControl = new LoadingCategoryGridView();
            m_DataSet = new DataSet();
            m_Tbl = new DataTable();
            this.ColumnDeviceType = new DataColumn();
            this.ColumnDeviceID = new DataColumn();
            this.ColumnAction = new DataColumn();
            GridColumnDeviceType = new ExDataGridViewComboBoxColumn();
            GridColumnDeviceID = new ExDataGridViewComboBoxColumn();
            GridColumnAction = new ExDataGridViewComboBoxColumn();
            GridColumnDummy = new ExDataGridViewTextBoxColumn();
            ((ISupportInitialize)m_GridControl).BeginInit();
            ((ISupportInitialize)m_DataSet).BeginInit();
            ((ISupportInitialize)m_Tbl).BeginInit();
            this.SuspendLayout();
            // 
            // m_GridControl
            // 
            m_GridControl.AccessLevel = 2; // read-write
            m_GridControl.AllowUserToAddRows = false;
            m_GridControl.AllowUserToDeleteRows = false;
            m_GridControl.AutoGenerateColumns = false;
            DataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            DataGridViewCellStyle1.BackColor = SystemColors.Control;
            DataGridViewCellStyle1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, Convert.ToByte(0));
            DataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            DataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            DataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            DataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            m_GridControl.ColumnHeadersDefaultCellStyle = DataGridViewCellStyle1;
            m_GridControl.ColumnHeadersHeight = 35;
            gridColumns = new DataGridViewColumn[4];
            gridColumns[0] = GridColumnDeviceType;
            gridColumns[1] = GridColumnDeviceID;
            gridColumns[2] = GridColumnAction;
            gridColumns[3] = GridColumnDummy;
            m_GridControl.Columns.AddRange(gridColumns);
            m_GridControl.ColumnsLayout = "50|100|250|110";
            m_GridControl.DataMember = "Table";
            m_GridControl.DataSource = m_DataSet;
            m_GridControl.DisplayChangedData = false;
            m_GridControl.DoubleLineColumn = -1;
            m_GridControl.EditMode = DataGridViewEditMode.EditProgrammatically;
            m_GridControl.IsBaseRevision = true;
            m_GridControl.Location = new Point(0, 0);
            m_GridControl.Dock = DockStyle.Fill;
            m_GridControl.Name = "m_GridControl";
            m_GridControl.ReadOnlyColor = SystemColors.Control;
            m_GridControl.RowHeadersWidth = 50;
            m_GridControl.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            m_GridControl.MultiSelect = false;

            m_GridControl.ShowRowNo = true;
            m_GridControl.Size = new Size(475, 258);
            m_GridControl.TabIndex = 2;
            m_GridControl.VerifyColor = Color.Red;
            m_GridControl.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.Dgv_EditingControlShowing);
            // 
            // m_DataSet
            // 
            m_DataSet.DataSetName = "NewDataSet";
            tables = new DataTable[1];
            tables[0] = m_Tbl;
            m_DataSet.Tables.AddRange(tables);
            // 
            // m_Tbl
            // 
            dataColumns = new DataColumn[3];
            dataColumns[0] = ColumnDeviceType;
            dataColumns[1] = ColumnDeviceID;
            dataColumns[2] = ColumnAction;
            m_Tbl.Columns.AddRange(dataColumns);
            m_Tbl.TableName = "Table";
            // 
            // ColumnDeviceType
            // 
            this.ColumnDeviceType.ColumnName = "ColumnDeviceType";
            // 
            // ColumnDeviceID
            // 
            this.ColumnDeviceID.ColumnName = "ColumnDeviceID";
            // 
            // ColumnAction
            // 
            this.ColumnAction.ColumnName = "ColumnAction";
            // 
            // GridColumnDeviceType
            // 
            GridColumnDeviceType.DataPropertyName = "ColumnDeviceType";
            DataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleCenter;
            GridColumnDeviceType.DefaultCellStyle = DataGridViewCellStyle5;
            GridColumnDeviceType.DefaultHeaderCellType = typeof(ExDataGridViewColumnHeaderCell);
            GridColumnDeviceType.HeaderText = "Device Type";
            GridColumnDeviceType.Name = "GridColumnDeviceType";
            GridColumnDeviceType.Resizable = DataGridViewTriState.True;
            GridColumnDeviceType.ToolTipText = "Select the output device type";
            GridColumnDeviceType.Width = 100;
            // 
            // GridColumnDeviceID
            // 
            GridColumnDeviceID.DataPropertyName = "ColumnDeviceID";
            DataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            DataGridViewCellStyle2.BackColor = SystemColors.Control;
            DataGridViewCellStyle2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, Convert.ToByte(0));
            DataGridViewCellStyle2.ForeColor = SystemColors.WindowText;
            DataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            DataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            GridColumnDeviceID.DefaultCellStyle = DataGridViewCellStyle2;
            GridColumnDeviceID.DefaultHeaderCellType = typeof(ExDataGridViewColumnHeaderCell);
            GridColumnDeviceID.HeaderText = "Device ID";
            GridColumnDeviceID.Name = "GridColumnDeviceID";
            GridColumnDeviceID.ToolTipText = "Select the ID of the output device";
            GridColumnDeviceID.Width = 200;
            // 
            // GridColumnAction
            // 
            GridColumnAction.DataPropertyName = "ColumnAction";
            DataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleCenter;
            GridColumnAction.DefaultCellStyle = DataGridViewCellStyle3;
            GridColumnAction.DefaultHeaderCellType = typeof(ExDataGridViewColumnHeaderCell);
            GridColumnAction.HeaderText = "Action";
            GridColumnAction.Name = "GridColumnAction";
            GridColumnAction.Width = 105;
            // 
            // GridColumnDummy
            // 
            GridColumnDummy.AllowText = true;
            GridColumnDummy.MinimumWidth = 2;
            GridColumnDummy.Width = 2;
            GridColumnDummy.Visible = true;
            GridColumnDummy.Resizable = DataGridViewTriState.False;
            GridColumnDummy.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;

            // 
            // UREditInterlockGrid
            // 
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(m_GridControl);
            this.Name = "UREditInterlockGrid";
            this.Size = new Size(475, 258);
            ((ISupportInitialize)m_GridControl).EndInit();
            ((ISupportInitialize)m_DataSet).EndInit();
            ((ISupportInitialize)m_Tbl).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}

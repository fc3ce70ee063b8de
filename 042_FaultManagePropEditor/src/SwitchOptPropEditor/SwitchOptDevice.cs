/*
 * Shows switch devices in a grid with a check-box column, device details, an Open/Close status
 * combo and a group. A check box is the inverse of the device's m_changeableByStudy flag, and the
 * status cell can only be edited while its box is checked. User edits to either column are written
 * back to m_devices through SetChangeable and SetStatusClose. The check-box column header acts as
 * a select-all toggle and is drawn from the number of checked rows. Rows whose device is out of
 * service are shaded gray.
 */
using MelraTo;
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace SwitchOptPropEditor {
    [DefaultMemberAttribute("Item")]
    public partial class SwitchOptDevice : SwitchOptGridView {

        private DataGridViewCheckBoxColumn m_colOnOff;
        private ExDataGridViewTextBoxColumn m_colDeviceID;
        private ExDataGridViewTextBoxColumn m_colStation;
        private ExDataGridViewTextBoxColumn m_colDeviceType;
        private ExDataGridViewTextBoxColumn m_colKV;
        private ExDataGridViewComboBoxColumn m_colStatus;
        private ExDataGridViewTextBoxColumn m_colGroup;
        private SwitchOptDevices m_devices;

        public SwitchOptDevice() {
        }

        /// <summary>
        /// m_colGroup is tested as a sign that the columns have been created.
        /// </summary>
        public bool IsInitialized() {
            return m_colGroup != null;
        }

        /// <summary>
        /// Each assignment raises OnCellValueChanged, so every row's device is updated in turn
        /// unless m_bInternalChange is set.
        /// </summary>
        public void SetDeviceChecks(bool bCheck) {
            int i;
            int index = m_colOnOff.Index;
            for (i = 0; i < Rows.Count; i++) {
                Rows[i].Cells[index].Value = bCheck;
            }
        }

        public int CountCheckedDevices() {
            int i;
            int index = m_colOnOff.Index;
            int cnt = 0;
            for (i = 0; i < Rows.Count; i++) {
                // Convert.ToBoolean turns a null cell into false, so empty cells count as
                // unchecked.
                if (Convert.ToBoolean(Rows[i].Cells[index].Value)) {
                    cnt++;
                }
            }
            return cnt;
        }

        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e) {
            // Row index -1 is the header row, so only the check-box column header is custom drawn,
            // using the current checked count.
            if (e.RowIndex == -1) {
                if (e.ColumnIndex == m_colOnOff.Index) {
                    PaintCheckBox(e, CountCheckedDevices());
                }
            }
        }

        protected override void OnCellValueChanged(DataGridViewCellEventArgs e) {
            string deviceID = null;
            if (e.RowIndex >= 0) {
                // Forces the header check box to be redrawn after any cell edit.
                RefreshColumnHeaders();
                Object oDeviceID = Rows[e.RowIndex].Cells[m_colDeviceID.Index].Value;
                if (oDeviceID != null) {
                    deviceID = oDeviceID.ToString();
                }
            }

            if (e.RowIndex >= 0 && e.ColumnIndex == m_colOnOff.Index) {
                bool value = false;
                Object oCheck = Rows[e.RowIndex].Cells[m_colOnOff.Index].Value;
                if(oCheck != null) {
                    try {
                        // A value that cannot be converted leaves the box treated as unchecked.
                        value = Convert.ToBoolean(oCheck);
                    }
                    catch (Exception) {
                    }
                }

                // An unchecked box locks the status cell, matching the ReadOnly rule in AddRow.
                this.Rows[e.RowIndex].Cells[m_colStatus.Index].ReadOnly = !value;

                if (deviceID != null && !m_bInternalChange) {
                    // A checked box means the device is not changeable by study, so the inverse is
                    // stored.
                    bool bValue = !value;

                    m_devices.SetChangeable(deviceID, bValue);
                    // The status cell is refreshed from the device's configured close state.
                    // Setting it raises this handler again for the status column, which passes the
                    // new status to SetStatusClose.
                    this.Rows[e.RowIndex].Cells[m_colStatus.Index].Value = GetStatusText(m_devices.GetItem(deviceID).m_configStatusClose); 
                }
            }

            if (e.RowIndex >= 0 && e.ColumnIndex == m_colStatus.Index) {
                bool value = false;
                Object oStatus = Rows[e.RowIndex].Cells[m_colStatus.Index].Value;
                if (oStatus != null) {
                    try {
                        // Only the exact "Close" text counts as closed; any other value, including
                        // an empty one, is saved as open.
                        value = IsStatusClosed(oStatus.ToString());
                    }
                    catch (System.Exception) {
                    }
                }

                if (deviceID != null && !m_bInternalChange) {
                    m_devices.SetStatusClose(deviceID, value);
                }
            }

            base.OnCellValueChanged(e);
        }

        protected override void OnColumnHeaderMouseClick(DataGridViewCellMouseEventArgs e) {
            if (e.Button == MouseButtons.Right) {
                base.OnColumnHeaderMouseClick(e);
            }
            else {
                if (e.ColumnIndex == m_colOnOff.Index) {

                    // Commits any pending cell edit so the count below includes the box currently
                    // being edited.
                    EndEdit();

                    int checkedCount = CountCheckedDevices();
                    if (Rows.Count > 0) {
                        // The toggle clears all boxes only when every row is checked. For example,
                        // with 3 of 5 checked, all 5 become checked. An empty grid is left as it
                        // is.
                        if (checkedCount == Rows.Count) {
                            // reset all check boxes
                            SetDeviceChecks(false);
                        }
                        else {
                            // check all check boxes
                            SetDeviceChecks(true);
                        }
                    }
                    RefreshColumnHeaders();
                }
                else {
                    base.OnColumnHeaderMouseClick(e);
                }
            }
        }
        protected override void OnCellFormatting( DataGridViewCellFormattingEventArgs e )
        {
            // change color for greyed out devices
            if ( e.RowIndex >= 0 )
            {
                // The device ID from the row is used to find the item and read its in-service
                // flag; rows with no ID or no matching item keep their normal color.
                Object oDeviceID = Rows[ e.RowIndex ].Cells[ m_colDeviceID.Index ].Value;
                if ( oDeviceID != null )
                {
                    string deviceID = oDeviceID.ToString( );
                    DeviceItem item = m_devices.GetItem( deviceID );  
                    if ( item != null && item.m_inService == false )
                    {
                        Color gray = System.Drawing.Color.Gray;
                        e.CellStyle.BackColor = gray;
                    }
                }
            }
        }
        public void AddRow(DeviceItem item) {
            int index;
            int colMelnetor, colDeviceID, colStation, colType, colKV, colStatus, colGroup;

            // Set before filling cells so the value-changed handler does not write the new row's
            // values back to m_devices.
            m_bInternalChange = true;

            colMelnetor = m_colOnOff.Index;
            colDeviceID = m_colDeviceID.Index;
            colStation = m_colStation.Index;
            colType = m_colDeviceType.Index;
            colKV = m_colKV.Index;
            colStatus = m_colStatus.Index;
            colGroup = m_colGroup.Index;

            index = Rows.Add();

            bool value = !item.m_changeableByStudy;
            Rows[index].Cells[colMelnetor].Value = value;
            Rows[index].Cells[colDeviceID].Value = item.m_deviceID;
            Rows[index].Cells[colStation].Value = item.m_station;
            Rows[index].Cells[colType].Value = item.m_deviceType;
            Rows[index].Cells[colKV].Value = item.m_kv;
            Rows[index].Cells[colStatus].Value = GetStatusText(item.m_statusClose);
            Rows[index].Cells[colGroup].Value = GetGroupName(item.m_group);
            // Devices changeable by study get an unchecked box and a locked status cell.
            Rows[index].Cells[colStatus].ReadOnly = item.m_changeableByStudy;

            m_bInternalChange = false;
        }

        public void RefreshColumnHeaders() {
            if (m_colOnOff != null) {
                // Clearing the header text and then putting it back makes the grid repaint the
                // header, which redraws the select-all check box.
                string text = m_colOnOff.HeaderText;
                m_colOnOff.HeaderText = "";
                m_colOnOff.HeaderText = text;
            }
        }
        private string GetStatusText(bool closed) {
            if (closed) {
                return "Close";
            }
            return "Open";
        }
        /// <summary>
        /// Compares against GetStatusText(true), so the text in this check always matches the text
        /// that GetStatusText writes into the cells.
        /// </summary>
        private bool IsStatusClosed(string statusString) {
            return statusString == GetStatusText(true);
        }
    }
}

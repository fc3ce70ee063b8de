/*
 * A dialog that lists branches and distance relays in two grids, each row led by a check box cell
 * with an ID, so the user can tick the ones to append. A caller fills the grids with AddBranchRow
 * and AddRelayRow, shows the form, and once the dialog result is known reads each row back by
 * index with TryGetBranchRow and TryGetRelayRow. Update and Cancel only set DialogResult, which
 * closes a modal form and tells the caller which button was used.
 */
using System;
using System.Windows.Forms;

namespace FenbeRex
{
    /// <summary>
    /// Lets the user choose branches and distance relays to append to the relay selection.
    /// </summary>
    public partial class BranchRelayAppendEditor : Form
    {
        public BranchRelayAppendEditor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Adds a branch row and returns its index.
        /// </summary>
        public int AddBranchRow(bool enabled, bool isChecked, string branchId, string fromBusId, string toBusId, string plotDirection)
        {
            // Rows.Add creates an empty row and returns its index, which the caller keeps to read
            // the row back later.
            int rowIndex = BranchDGV.Rows.Add();
            if (rowIndex >= 0)
            {
                DataGridViewRow row = BranchDGV.Rows[rowIndex];
                // The branch grid has four columns; this guard keeps indexes 0 to 3 in range. If
                // it fails, the row stays in the grid empty and its index is still returned.
                if (3 < row.Cells.Count)
                {
                    CheckBoxTextCell idCell = row.Cells[0] as CheckBoxTextCell;
                    idCell.Enabled = enabled;
                    idCell.Value = isChecked;
                    idCell.Text = branchId;
                    row.Cells[1].Value = fromBusId;
                    row.Cells[2].Value = toBusId;
                    // The value goes into the plotting direction combo column, whose items are
                    // "Forward" and "Backward".
                    row.Cells[3].Value = plotDirection;
                }
            }
            return rowIndex;
        }

        /// <summary>
        /// Adds a distance relay row and returns its index.
        /// </summary>
        public int AddRelayRow(bool enabled, bool isChecked, string relayId, string busId)
        {
            int rowIndex = DistanceRelayDGV.Rows.Add();
            if (rowIndex >= 0)
            {
                DataGridViewRow row = DistanceRelayDGV.Rows[rowIndex];
                // The relay grid has two columns, the check box ID and the reference bus, so cells
                // 0 and 1 must exist.
                if (1 < row.Cells.Count)
                {
                    CheckBoxTextCell idCell = row.Cells[0] as CheckBoxTextCell;
                    idCell.Enabled = enabled;
                    idCell.Value = isChecked;
                    idCell.Text = relayId;
                    row.Cells[1].Value = busId;
                }
            }
            return rowIndex;
        }

        /// <summary>
        /// Reads the values of a branch row.
        /// </summary>
        public bool TryGetBranchRow(int rowIndex, out bool enabled, out bool isChecked, out string branchId, out string fromBusId, out string toBusId, out string plotDirection)
        {
            // Every out value is set to false or empty first, so a caller gets defined values even
            // when the method returns false.
            bool found = false;
            enabled = false;
            isChecked = false;
            branchId = string.Empty;
            fromBusId = string.Empty;
            toBusId = string.Empty;
            plotDirection = string.Empty;
            // Returns false with the defaults for any index outside the grid, including negative
            // ones.
            if (rowIndex >= 0 && rowIndex < BranchDGV.Rows.Count)
            {
                DataGridViewRow row = BranchDGV.Rows[rowIndex];
                if (3 < row.Cells.Count)
                {
                    CheckBoxTextCell idCell = row.Cells[0] as CheckBoxTextCell;
                    enabled = idCell.Enabled;
                    // Convert.ToBoolean turns a null cell value into false, which matches the
                    // column's NullValue of false.
                    isChecked = Convert.ToBoolean(idCell.Value);
                    branchId = idCell.Text;
                    fromBusId = row.Cells[1].Value.ToString();
                    toBusId = row.Cells[2].Value.ToString();
                    plotDirection = row.Cells[3].Value.ToString();
                    found = true;
                }
            }
            return found;
        }

        /// <summary>
        /// Reads the values of a distance relay row.
        /// </summary>
        public bool TryGetRelayRow(int rowIndex, out bool enabled, out bool isChecked, out string relayId, out string busId)
        {
            bool found = false;
            enabled = false;
            isChecked = false;
            relayId = string.Empty;
            busId = string.Empty;
            if (rowIndex >= 0 && rowIndex < DistanceRelayDGV.Rows.Count)
            {
                DataGridViewRow row = DistanceRelayDGV.Rows[rowIndex];
                if (1 < row.Cells.Count)
                {
                    CheckBoxTextCell idCell = row.Cells[0] as CheckBoxTextCell;
                    enabled = idCell.Enabled;
                    isChecked = Convert.ToBoolean(idCell.Value);
                    relayId = idCell.Text;
                    busId = row.Cells[1].Value.ToString();
                    found = true;
                }
            }
            return found;
        }

        private void CancelBTN_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void UpdateBTN_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes a form shown with ShowDialog; the caller checks for OK
            // before reading the rows.
            DialogResult = DialogResult.OK;
        }
    }
}

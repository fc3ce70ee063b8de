using System;
using System.Drawing;
using System.Windows.Forms;

namespace DALVIVAN
{
    /// <summary>The viewer's handlers that the designer code wires and that were missing.</summary>
    public partial class FMSRViewerForm
    {
        /// <summary>
        /// The sub-heading rows of the load summary ("# of Customers" / "kW", their first cell
        /// never set) get the control colour, as the heading rows of the results grid do.
        /// </summary>
        private void dataGridViewLoadSummary_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex >= 0 && this.dataGridViewLoadSummary.Rows[e.RowIndex].Cells[this.Column_LoadSummary_Index.Index].Value == null)
            {
                e.CellStyle.BackColor = SystemColors.Control;
            }
        }

        /// <summary>Like a click on the load summary, a click on a result takes no action.</summary>
        private void dataGridViewResults_CellClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        // The method box and the Isolate/Restore buttons are built hidden and disabled (see
        // InitializeComponent); what the native host does for them is not part of this code base,
        // so they take no action here.
        private void comboBoxMethod_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void buttonIsolate_Click(object sender, EventArgs e)
        {
        }

        private void buttonRestore_Click(object sender, EventArgs e)
        {
        }
    }
}

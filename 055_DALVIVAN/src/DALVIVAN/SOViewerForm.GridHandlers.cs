using System;
using System.Drawing;
using System.Windows.Forms;

namespace DALVIVAN
{
    /// <summary>The viewer's grid handlers that the designer code wires and that were missing.</summary>
    public partial class SOViewerForm
    {
        /// <summary>
        /// kW values show with two decimals; a negative gain (the final losses above the initial
        /// ones) shows in red, as a changed final status does on the actions page.
        /// </summary>
        private void dataGridViewLosses_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0 || !(e.Value is float))
            {
                return;
            }
            float value = (float)e.Value;
            e.Value = value.ToString("0.00");
            e.FormattingApplied = true;
            if (e.ColumnIndex == this.Column_Losses_GainkW.Index && value < 0)
            {
                e.CellStyle.ForeColor = Color.Red;
            }
        }

        /// <summary>A click on a cell selects its whole row.</summary>
        private void dataGridViewLosses_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            SelectRow(this.dataGridViewLosses, e.RowIndex);
        }

        private void dataGridViewActions_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            SelectRow(this.dataGridViewActions, e.RowIndex);
        }

        private static void SelectRow(DataGridView grid, int rowIndex)
        {
            if (rowIndex >= 0 && rowIndex < grid.Rows.Count)
            {
                grid.ClearSelection();
                grid.Rows[rowIndex].Selected = true;
            }
        }
    }
}

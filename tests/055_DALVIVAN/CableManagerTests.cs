using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using DALVIVAN;
using Xunit;

namespace DALVIVAN.Tests
{
    public class CableManagerTests
    {
        [Fact]
        public void SizingTabShowsItsColumnsAndMarksCurrentAboveAllowableRed()
        {
            CableManagerDlg dlg = new CableManagerDlg();
            try
            {
                DataTable table = (DataTable)typeof(CableManagerDlg).GetField("CableTable", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dlg);
                foreach (string[] cable in new[] { new[] { "1", "120", "100" }, new[] { "2", "80", "100" }, new[] { "3", "", "100" } })
                {
                    DataRow row = table.NewRow();
                    row["COLUMN_CMC_IID"] = cable[0];
                    row["COLUMN_CMC_MAIN_PHASE"] = cable[1];
                    row["COLUMN_CMC_ALLOWABLE_AMP"] = cable[2];
                    table.Rows.Add(row);
                }
                dlg.Show();
                ((TabControl)dlg.Controls.Find("MainTabControl", true)[0]).SelectedIndex = (int)CableManagerTabPages.tab_SizingPhase;
                DataGridView grid = (DataGridView)dlg.Controls.Find("CableGrid", true)[0];
                var fore = new Dictionary<int, Color>();
                grid.CellFormatting += (s, e) => { if (e.ColumnIndex == grid.Columns["COLUMN_CMC_MAIN_PHASE"].Index) fore[e.RowIndex] = e.CellStyle.ForeColor; };
                for (int r = 0; r < 3; r++)
                    Assert.NotNull(grid.Rows[r].Cells["COLUMN_CMC_MAIN_PHASE"].FormattedValue);
                Assert.Equal(Color.Red, fore[0]);
                Assert.NotEqual(Color.Red, fore[1]);
                Assert.NotEqual(Color.Red, fore[2]);
                Assert.True(grid.Columns["COLUMN_CMC_MAIN_PHASE"].Visible);
                Assert.True(grid.Columns["COLUMN_CMC_IID"].Visible);
                Assert.False(grid.Columns["COLUMN_CMC_EQCABLE"].Visible);
                // back on the info tab the sizing columns are hidden again
                ((TabControl)dlg.Controls.Find("MainTabControl", true)[0]).SelectedIndex = (int)CableManagerTabPages.tab_Info;
                Assert.False(grid.Columns["COLUMN_CMC_MAIN_PHASE"].Visible);
            }
            finally
            {
                dlg.Dispose();
            }
        }
    }
}

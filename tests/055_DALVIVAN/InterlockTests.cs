using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DALVIVAN;
using Xunit;

namespace DALVIVAN.Tests
{
    public class InterlockTests
    {
        private class HostForm : SwitchingInterlockMonitoring
        {
            public void Fill(List<object[]> rows) { this.AddMany(rows); }
        }

        private static DialogResult Press(int sivType, string button, out string[] cells, out string shown)
        {
            HostForm form = new HostForm();
            try
            {
                unsafe { form.SetSIVType(sivType, null); }
                form.Fill(new List<object[]> { new object[] { "CB-1", "CB", "B10", "Open", "k1", "1", "A", "SW-7", "SW", "B11", "Closed" }, new object[] { "CB-2", "CB" } });
                form.Show();
                cells = form.ActionGrid.Rows.Cast<DataGridViewRow>().Select(r => string.Join("|", r.Cells.Cast<DataGridViewCell>().Take(11).Select(c => c.Value))).ToArray();
                shown = string.Join(" ", new[] { "button1", "button3" }.Select(n => form.Controls.Find(n, true)[0]).Where(b => b.Visible).Select(b => b.Text));
                Button b2 = (Button)form.Controls.Find(button, true)[0];
                form.ActiveControl = b2;
                b2.PerformClick();
                form.Close();
                return form.DialogResult;
            }
            finally
            {
                form.Dispose();
            }
        }

        [Fact]
        public void ConflictRowsAreAcknowledgedOrOverriddenBySIVType()
        {
            string[] cells;
            string shown;
            // SIV type 1: the conflict may be overridden, which closes with Ignore rather than OK
            Assert.Equal(DialogResult.Ignore, Press(1, "button3", out cells, out shown));
            Assert.Equal("Override", shown);
            Assert.Equal("CB-1|CB|B10|Open|k1|1|A|SW-7|SW|B11|Closed", cells[0]);
            Assert.Equal("CB-2|CB|||||||||", cells[1]);
            // SIV type 0: acknowledge only
            Assert.Equal(DialogResult.OK, Press(0, "button1", out cells, out shown));
            Assert.Equal("OK", shown);
            Assert.Equal(DialogResult.Cancel, Press(1, "btnCancel", out cells, out shown));
        }
    }
}

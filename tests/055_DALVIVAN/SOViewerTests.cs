using System;
using System.Linq;
using System.Windows.Forms;
using DALVIVAN;
using Xunit;

namespace DALVIVAN.Tests
{
    public class SOViewerTests
    {
        [Fact]
        public void ShowsActionsAndFeederLossesWithGroupTotals()
        {
            Form host = new Form();
            SOViewerForm viewer = new SOViewerForm();
            try
            {
                host.Controls.Add(viewer);
                host.Show();
                viewer.Initialize(host.Handle);
                viewer.UpdateActionColumnName("Normal", "Optimal");
                viewer.AddActionItem(new SOViewerForm.SOViewerActionItem { m_group = "A", m_device = "CB-1", m_deviceType = "CB", m_closedInitial = true, m_closedFinal = false });
                viewer.AddActionItem(new SOViewerForm.SOViewerActionItem { m_group = "A", m_device = "CB-2", m_deviceType = "CB", m_closedInitial = true, m_closedFinal = true });
                viewer.UpdateActionTabLabel();
                viewer.AddFeederItem(new SOViewerForm.SOViewerFeederItem { m_group = "B", m_feeder = "F3", m_initialkW = 40, m_finalkW = 35 }, 1);
                viewer.AddFeederItem(new SOViewerForm.SOViewerFeederItem { m_group = "A", m_feeder = "F1", m_initialkW = 120.5f, m_finalkW = 100.25f }, 1);
                viewer.AddFeederItem(new SOViewerForm.SOViewerFeederItem { m_group = "A", m_feeder = "F2", m_initialkW = 80, m_finalkW = 82.5f }, 1);
                viewer.UpdateLossesTotal(1);

                TabControl tabs = (TabControl)viewer.Controls.Find("tabControl", true)[0];
                Assert.Equal("1 Action(s)", tabs.TabPages[1].Text);
                DataGridView losses = (DataGridView)viewer.Controls.Find("dataGridViewLosses", true)[0];
                string[] rows = losses.Rows.Cast<DataGridViewRow>().Select(r => string.Join("|", r.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.FormattedValue)))).ToArray();
                Assert.Equal("A|(Total)|200.50|182.75|17.75", rows[0]);
                Assert.Equal("A|F2|80.00|82.50|-2.50", rows[2]);
                Assert.Equal("B|(Total)|40.00|35.00|5.00", rows[3]);

                // "differences only" hides the device whose status did not change
                DataGridView actions = (DataGridView)viewer.Controls.Find("dataGridViewActions", true)[0];
                ((CheckBox)viewer.Controls.Find("checkBoxDifference", true)[0]).Checked = true;
                Assert.Equal(new[] { true, false }, actions.Rows.Cast<DataGridViewRow>().Select(r => r.Visible).ToArray());
                Assert.Equal("Final\n(Optimal)", actions.Columns[4].HeaderText);
            }
            finally
            {
                viewer.Dispose();
                host.Dispose();
            }
        }
            [Fact]
        public void ListsIsolationAndRestorationStepsWithLoadTotals()
        {
            Form host = new Form();
            FMSRViewerForm viewer = new FMSRViewerForm();
            try
            {
                host.Controls.Add(viewer);
                host.Show();
                viewer.Initialize(host.Handle);
                viewer.AddActionItem(new FMSRViewerForm.FMSRViewerActionItem { m_time = "00:01", m_location = "F1", m_device = "CB-1", m_action = "Open", m_calcType = 0 });
                viewer.AddActionItem(new FMSRViewerForm.FMSRViewerActionItem { m_time = "00:05", m_location = "F2", m_device = "SW-7", m_action = "Close", m_calcType = 1 });
                viewer.AddActionItem(new FMSRViewerForm.FMSRViewerActionItem { m_time = "00:02", m_location = "F1", m_device = "SW-3", m_action = "Open", m_calcType = 0 });
                viewer.UpdateTotalLoad(new FMSRViewerForm.FMSRViewerLoadSummary { m_customerCntIsolation = 120, m_customerCntRestored = 80, m_customerCntTotal = 200, m_isolationkW = 512.345f, m_restoredkW = 300, m_totalkW = 812.345f });

                DataGridView results = (DataGridView)viewer.Controls.Find("dataGridViewResults", true)[0];
                // isolation steps go above the title row in order, restorations below it
                Assert.Equal(new[] { "CB-1", "SW-3", " Device", "SW-7" }, results.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[2].Value)).ToArray());
                DataGridView load = (DataGridView)viewer.Controls.Find("dataGridViewLoadSummary", true)[0];
                Assert.Equal("512.35", load.Rows[0].Cells[3].Value);
                Assert.Equal("200", load.Rows[4].Cells[2].Value);

                viewer.ClearAllResult(true, false);
                Assert.Equal(new[] { " Device", "SW-7" }, results.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[2].Value)).ToArray());
                Assert.Null(load.Rows[0].Cells[3].Value);
            }
            finally
            {
                viewer.Dispose();
                host.Dispose();
            }
        }
    }
}

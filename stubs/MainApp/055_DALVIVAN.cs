// Host stand-in for 055 (DALVIVAN, the managed forms of the main application's mixed-mode
// module): plays the native side, which creates the forms, feeds them its results and shows them.
// Of the forms, the switching-optimization and FMSR viewers, the interlock form and the datablock
// editor, the cable manager and the short-circuit duty analyzer are built (055_DALVIVAN_Interlock.cs,
// 055_DALVIVAN_Datablock.cs, 055_DALVIVAN_Cables.cs, 055_DALVIVAN_SCDA.cs); the others stay out (see README).
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DALVIVAN;

namespace MainApp
{
    public static partial class Verbs
    {
        /// <summary>
        /// dalvivan so results.txt: the switching-optimization viewer fed as the native host does,
        /// from tab-separated lines "config original current", "action group device type
        /// closedInitial closedFinal" (1/0) and "feeder group feeder initialkW finalkW"; an
        /// optional line "initial-lf 0" says the initial load flow did not converge. Prints both grids.
        /// dalvivan fmsr results.txt: the FMSR viewer fed from lines "step time location device
        /// action calcType" (0 isolation, 1 restoration) and "load customersIsolated
        /// customersRestored customersTotal isolatedkW restoredkW totalkW". Prints both grids.
        /// </summary>
        public static int dalvivan(string[] args)
        {
            if (args.Length >= 2 && args[0] == "interlock")
                return Interlock(args);
            if (args.Length >= 2 && args[0] == "datablock")
                return Datablock(args);
            if (args.Length >= 2 && args[0] == "cables")
                return Cables(args);
            if (args.Length >= 2 && args[0] == "sliding")
                return Sliding(args);
            if (args.Length >= 2 && args[0] == "scda")
                return Scda(args);
            if (args.Length < 2 || (args[0] != "so" && args[0] != "fmsr"))
            {
                Console.WriteLine("usage: MainApp dalvivan so|fmsr|interlock|datablock|cables|sliding <input.txt> [acknowledge|override|cancel|preview.png], or scda <report>... [iec] [1ph] [hvcb|lvcb|fuse|switch|gencb] [worst] [skip] [marginal=N] [critical=N]");
                return 1;
            }
            if (args[0] == "fmsr")
                using (Form host = new Form())
                using (FMSRViewerForm viewer = new FMSRViewerForm())
                {
                    host.Controls.Add(viewer);
                    host.Show();
                    viewer.Initialize(host.Handle);
                    Console.Write(RunFMSRViewer(viewer, File.ReadAllLines(args[1])));
                    return 0;
                }
            using (Form host = new Form())
            using (SOViewerForm viewer = new SOViewerForm())
            {
                viewer.Dock = DockStyle.Fill;
                host.Controls.Add(viewer);
                host.Show();
                viewer.Initialize(host.Handle);
                Console.Write(RunSOViewer(viewer, File.ReadAllLines(args[1])));
            }
            return 0;
        }

        /// <summary>Feeds the FMSR viewer the result lines and returns its grids as text.</summary>
        public static string RunFMSRViewer(FMSRViewerForm viewer, string[] lines)
        {
            viewer.ClearAllResult(true, true);
            foreach (string line in lines)
            {
                string[] f = line.Split('\t');
                if (f[0] == "step")
                    viewer.AddActionItem(new FMSRViewerForm.FMSRViewerActionItem { m_time = f[1], m_location = f[2], m_device = f[3], m_action = f[4], m_calcType = int.Parse(f[5]) });
                else if (f[0] == "load")
                    viewer.UpdateTotalLoad(new FMSRViewerForm.FMSRViewerLoadSummary { m_customerCntIsolation = int.Parse(f[1]), m_customerCntRestored = int.Parse(f[2]),
                        m_customerCntTotal = int.Parse(f[3]), m_isolationkW = float.Parse(f[4], CultureInfo.InvariantCulture),
                        m_restoredkW = float.Parse(f[5], CultureInfo.InvariantCulture), m_totalkW = float.Parse(f[6], CultureInfo.InvariantCulture) });
            }
            return GridsText(viewer, "dataGridViewResults", "dataGridViewLoadSummary");
        }

        /// <summary>Feeds the viewer the result lines and returns its tab label and grids as text.</summary>
        public static string RunSOViewer(SOViewerForm viewer, string[] lines)
        {
            int converged = 1;
            viewer.ClearAllResult();
            foreach (string line in lines)
            {
                string[] f = line.Split('\t');
                if (f[0] == "config")
                    viewer.UpdateActionColumnName(f[1], f[2]);
                else if (f[0] == "initial-lf")
                    converged = int.Parse(f[1]);
                else if (f[0] == "action")
                    viewer.AddActionItem(new SOViewerForm.SOViewerActionItem { m_group = f[1], m_device = f[2], m_deviceType = f[3], m_closedInitial = f[4] == "1", m_closedFinal = f[5] == "1" });
            }
            viewer.UpdateActionTabLabel();
            foreach (string line in lines)
            {
                string[] f = line.Split('\t');
                if (f[0] == "feeder")
                    viewer.AddFeederItem(new SOViewerForm.SOViewerFeederItem { m_group = f[1], m_feeder = f[2],
                        m_initialkW = float.Parse(f[3], CultureInfo.InvariantCulture), m_finalkW = float.Parse(f[4], CultureInfo.InvariantCulture) }, converged);
            }
            viewer.UpdateLossesTotal(converged);
            TabControl tabs = (TabControl)viewer.Controls.Find("tabControl", true)[0];
            string labels = string.Concat(tabs.TabPages.Cast<TabPage>().Select(p => "tab " + p.Text + "\n"));
            return labels + GridsText(viewer, "dataGridViewLosses", "dataGridViewActions");
        }

        /// <summary>The visible rows of the named grids, cells as shown after their header text.</summary>
        private static string GridsText(Control viewer, params string[] names)
        {
            StringBuilder sb = new StringBuilder();
            foreach (string name in names)
            {
                DataGridView grid = (DataGridView)viewer.Controls.Find(name, true)[0];
                sb.AppendLine("== " + name);
                foreach (DataGridViewRow row in grid.Rows)
                {
                    if (!row.Visible) continue;
                    string[] cells = new string[grid.Columns.Count];
                    for (int c = 0; c < cells.Length; c++)
                        cells[c] = grid.Columns[c].HeaderText.Replace("\n", " ") + "=" + Convert.ToString(row.Cells[c].FormattedValue);
                    sb.AppendLine(string.Join(" | ", cells));
                }
            }
            return sb.ToString();
        }
    }
}

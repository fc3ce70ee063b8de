// Host stand-in for 055's distribution-relay sliding viewer: plays the native side, which runs from the
// program's folder (where the viewer's button bitmaps lie), creates the viewer in its dialog and hands it
// the user's clicks; prints the fault location and resistance read-outs and whether the action grid shows.
using System;
using System.IO;
using System.Windows.Forms;
using DALVIVAN;

namespace MainApp
{
    public static partial class Verbs
    {
        /// <summary>
        /// dalvivan sliding clicks.txt: one button a line, loc-start|loc-left|loc-right|loc-end,
        /// res-start|res-left|res-right|res-end or actions; after each click one line is printed.
        /// </summary>
        private static int Sliding(string[] args)
        {
            string cwd = Environment.CurrentDirectory;
            string[] clicks = File.ReadAllLines(args[1]);
            Environment.CurrentDirectory = Path.GetDirectoryName(typeof(CDistRelaySlidingViewer).Assembly.Location);
            try
            {
                using (Form host = new Form())
                using (CDistRelaySlidingViewer viewer = new CDistRelaySlidingViewer())
                {
                    host.Controls.Add(viewer);
                    host.Show();
                    Console.Write(RunSlidingViewer(viewer, clicks));
                }
            }
            finally
            {
                Environment.CurrentDirectory = cwd;
            }
            return 0;
        }

        /// <summary>Clicks the viewer's buttons and returns the read-outs after each click.</summary>
        public static string RunSlidingViewer(CDistRelaySlidingViewer viewer, string[] clicks)
        {
            string[,] buttons =
            {
                { "loc-start", "FaultLocStartBTN" }, { "loc-left", "FaultLocLeftBTN" }, { "loc-right", "FaultLocRightBTN" }, { "loc-end", "FaultLocEndBTN" },
                { "res-start", "FaultResistStartBTN" }, { "res-left", "FaultResistLeftBTN" }, { "res-right", "FaultResistRightBTN" }, { "res-end", "FaultResistEndBTN" },
                { "actions", "DeviceActionBTN" },
            };
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            foreach (string click in clicks)
            {
                for (int i = 0; i < buttons.GetLength(0); i++)
                    if (buttons[i, 0] == click.Trim())
                        ((Button)viewer.Controls.Find(buttons[i, 1], true)[0]).PerformClick();
                sb.AppendLine(click.Trim() + ": location " + viewer.Controls.Find("FaultLocTB", true)[0].Text + ", resistance "
                    + viewer.Controls.Find("FaultResistTB", true)[0].Text + ", actions " + (viewer.Controls.Find("DeviceActionDGV", true)[0].Visible ? "shown" : "hidden"));
            }
            return sb.ToString();
        }
    }
}

// Host stand-in for 055's switching interlock form: plays the native side, which sets the SIV type,
// fills the conflict rows and reads how the dialog closed.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DALVIVAN;

namespace MainApp
{
    public static partial class Verbs
    {
        /// <summary>
        /// dalvivan interlock rows.txt [acknowledge|override|cancel]: a line "type N" gives the SIV type
        /// (0 acknowledge only, else the conflict may be overridden); each line "row" then tab-separated
        /// cells in grid order (ID, type, bus, status, key, switch, logic, conflicting ID, type, bus,
        /// status) is one conflict. Prints the grid, presses the button named and prints the result.
        /// </summary>
        private static int Interlock(string[] args)
        {
            string press = args.Length > 2 ? args[2] : "acknowledge";
            using (InterlockHostForm form = new InterlockHostForm())
            {
                Console.Write(RunInterlock(form, File.ReadAllLines(args[1]), press));
            }
            return 0;
        }

        /// <summary>Feeds the form, presses a button as the user would and returns the grid and the result.</summary>
        public static string RunInterlock(InterlockHostForm form, string[] lines, string press)
        {
            int type = 0;
            List<object[]> rows = new List<object[]>();
            foreach (string line in lines)
            {
                string[] f = line.Split('\t');
                if (f[0] == "type")
                    type = int.Parse(f[1]);
                else if (f[0] == "row")
                    rows.Add(f.Skip(1).Cast<object>().ToArray());
            }
            unsafe { form.SetSIVType(type, null); }
            form.Fill(rows);
            form.Show();
            string text = GridsText(form, "dataGridView1");
            Button button = (Button)form.Controls.Find(press == "override" ? "button3" : press == "cancel" ? "btnCancel" : "button1", true)[0];
            text += "buttons " + string.Join(" ", new[] { "button1", "button3" }.Select(n => form.Controls.Find(n, true)[0]).Where(b => b.Visible).Select(b => b.Text)) + "\n";
            form.ActiveControl = button;
            button.PerformClick();
            form.Close();
            return text + "result " + form.DialogResult + "\n";
        }

        /// <summary>The native host fills the rows through the form's protected AddMany.</summary>
        public class InterlockHostForm : SwitchingInterlockMonitoring
        {
            public void Fill(List<object[]> rows)
            {
                this.AddMany(rows);
            }
        }
    }
}

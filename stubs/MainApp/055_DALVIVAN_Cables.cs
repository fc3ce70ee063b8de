// Host stand-in for 055's cable manager: plays the native side, which creates the dialog, fills its
// cable table and shows a tab; prints the tab's grid with the colours the dialog's rules give.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using DALVIVAN;

namespace MainApp
{
    public static partial class Verbs
    {
        /// <summary>
        /// dalvivan cables cables.txt: a line "tab N" selects the tab (CableManagerTabPages, 0-8);
        /// each line "row" then tab-separated NAME=value cells (NAME a CableManagerTblColumns value)
        /// is one cable. Prints the tab's visible columns, a cell marked [red], [back red] or
        /// [magenta] where the rules colour it. Lines "red N" and "magenta N" switch on tab 4's alerts
        /// at threshold N, as the user does in the alert boxes. With "export out.xlsx" after the input
        /// the dialog then exports its cable schedule and the sheets written are listed.
        /// </summary>
        private static int Cables(string[] args)
        {
            using (CableManagerDlg dlg = new CableManagerDlg())
            {
                Console.Write(RunCableManager(dlg, File.ReadAllLines(args[1])));
                if (args.Length >= 4 && args[2] == "export")
                {
                    dlg.ExportCableSchedule(args[3]);
                    using (FileStream stream = File.OpenRead(args[3]))
                    {
                        NPOI.XSSF.UserModel.XSSFWorkbook book = new NPOI.XSSF.UserModel.XSSFWorkbook(stream);
                        for (int i = 0; i < book.NumberOfSheets; i++)
                            Console.WriteLine("sheet " + book.GetSheetName(i) + ": " + (book.GetSheetAt(i).LastRowNum + 1) + " rows");
                    }
                }
            }
            return 0;
        }

        /// <summary>Fills the dialog's cable table, shows the tab and returns its grid as text.</summary>
        public static string RunCableManager(CableManagerDlg dlg, string[] lines)
        {
            int tab = 0;
            DataTable table = (DataTable)typeof(CableManagerDlg).GetField("CableTable", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(dlg);
            foreach (string line in lines)
            {
                string[] f = line.Split('\t');
                if (f[0] == "tab")
                    tab = int.Parse(f[1]);
                else if (f[0] == "red" || f[0] == "magenta")
                {
                    dlg.Controls.Find(f[0] == "red" ? "DetailsTextBox1" : "DetailsTextBox2", true)[0].Text = f[1];
                    ((CheckBox)dlg.Controls.Find(f[0] == "red" ? "OptionCheck10" : "OptionCheck11", true)[0]).Checked = true;
                }
                else if (f[0] == "row")
                {
                    DataRow row = table.NewRow();
                    for (int i = 1; i < f.Length; i++)
                    {
                        int eq = f[i].IndexOf('=');
                        row[f[i].Substring(0, eq)] = f[i].Substring(eq + 1);
                    }
                    table.Rows.Add(row);
                }
            }
            dlg.Show();
            ((TabControl)dlg.Controls.Find("MainTabControl", true)[0]).SelectedIndex = tab;
            DataGridView grid = (DataGridView)dlg.Controls.Find("CableGrid", true)[0];
            var marks = new Dictionary<Point, string>();
            grid.CellFormatting += (s, e) =>
            {
                string mark = (e.CellStyle.ForeColor == Color.Red ? " [red]" : "") + (e.CellStyle.BackColor == Color.Red ? " [back red]" : "")
                    + (e.CellStyle.BackColor == Color.Magenta ? " [magenta]" : "");
                marks[new Point(e.ColumnIndex, e.RowIndex)] = mark;
            };
            StringBuilder sb = new StringBuilder("== tab " + ((TabControl)dlg.Controls.Find("MainTabControl", true)[0]).SelectedTab.Text + "\n");
            foreach (DataGridViewRow row in grid.Rows)
            {
                List<string> cells = new List<string>();
                foreach (DataGridViewColumn column in grid.Columns)
                {
                    if (!column.Visible) continue;
                    string text = Convert.ToString(row.Cells[column.Index].FormattedValue);
                    string mark;
                    marks.TryGetValue(new Point(column.Index, row.Index), out mark);
                    cells.Add(column.Name + "=" + text + mark);
                }
                sb.AppendLine(string.Join(" | ", cells));
            }
            return sb.ToString();
        }
    }
}

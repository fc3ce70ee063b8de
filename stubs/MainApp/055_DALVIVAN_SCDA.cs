// Host stand-in for 055's short-circuit duty analyzer: plays the native side, which creates the form,
// hands it the study reports of the project (their SQL CE result files) and shows it; then clicks as a
// user does and prints the duty grid with the alert each cell is coloured for.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using DALVIVAN;

namespace MainApp
{
    public static partial class Verbs
    {
        /// <summary>
        /// dalvivan scda report.SI3S... [iec] [1ph] [hvcb|lvcb|fuse|switch|gencb] [worst] [skip]
        /// [marginal=N] [critical=N]: the reports (SQL CE result files, here SQLite) of one standard and
        /// phase; the words pick the standard, phase and device kind, check worst case and skip
        /// non-alerted, and set the alert limits (percent of rating). Prints the duty grid.
        /// </summary>
        private static int Scda(string[] args)
        {
            // A report without the tables of the device kind makes the form show a box; it is answered and printed.
            using (Timer answerer = AnswerMessageBoxes())
            using (SCDutyAnalyzerForm form = new SCDutyAnalyzerForm())
            {
                List<string> words = new List<string>(args);
                words.RemoveAt(0);
                Console.Write(RunSCDutyAnalyzer(form, words.ToArray()));
                ((Button)form.Controls.Find("btnCancel", true)[0]).PerformClick();
            }
            return 0;
        }

        /// <summary>Feeds the analyzer the reports, applies the words and returns its duty grid as text.</summary>
        public static string RunSCDutyAnalyzer(SCDutyAnalyzerForm form, string[] words)
        {
            List<string> files = new List<string>(), options = new List<string>();
            foreach (string w in words)
                (File.Exists(w) ? files : options).Add(File.Exists(w) ? w : w.ToLowerInvariant());
            bool ansi = !options.Contains("iec"), threePhase = !options.Contains("1ph");
            string project = files.Count > 0 ? Path.GetFileName(Path.GetDirectoryName(Path.GetFullPath(files[0]))) : "";
            SCDAStudyReportCollection reports = new SCDAStudyReportCollection();
            foreach (string file in files)
                reports.Add(new SCDAStudyReport { rptName = Path.GetFullPath(file), projName = project, ansi = ansi, selected = true });
            BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
            typeof(SCDutyAnalyzerForm).GetField("m_ProjectName", flags).SetValue(form, project);
            typeof(SCDutyAnalyzerForm).GetField("m_" + (ansi ? "ANSI" : "IEC") + (threePhase ? "3" : "1") + "PhReports", flags).SetValue(form, reports);
            form.Show();
            if (!ansi) ((RadioButton)form.Controls.Find("radIEC", true)[0]).PerformClick();
            if (!threePhase) ((RadioButton)form.Controls.Find("rad1Ph", true)[0]).PerformClick();
            foreach (string device in new[] { "hvcb", "lvcb", "fuse", "switch", "gencb" })
                if (options.Contains(device))
                    ((RadioButton)form.Controls.Find("radDevice" + (device == "gencb" ? "GenCB" : device == "switch" ? "Switch" : device == "fuse" ? "Fuse" : device.ToUpperInvariant()), true)[0]).PerformClick();
            foreach (string option in options)
                if (option.StartsWith("marginal=") || option.StartsWith("critical="))
                {
                    TextBox box = (TextBox)form.Controls.Find(option.StartsWith("m") ? "edtMarginal" : "edtCritical", true)[0];
                    box.Text = option.Substring(9);
                    typeof(Control).GetMethod("OnLeave", flags).Invoke(box, new object[] { EventArgs.Empty });
                }
            if (options.Contains("skip")) ClickCheckBox(form, "chkSkipNonAlerted");
            if (options.Contains("worst")) ClickCheckBox(form, "chkWorstCase");
            return DutyGridText(form);
        }

        private static void ClickCheckBox(Form form, string name)
        {
            // A click toggles the box (AutoCheck) and raises its Click.
            CheckBox box = (CheckBox)form.Controls.Find(name, true)[0];
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { EventArgs.Empty });
        }

        /// <summary>The duty grid's visible columns (header, or column name where it has none), a cell the
        /// analyzer colours for an alert marked [critical] or [marginal].</summary>
        public static string DutyGridText(SCDutyAnalyzerForm form)
        {
            DataGridView grid = (DataGridView)form.Controls.Find("dataGridData", true)[0];
            Color critical = ((Label)form.Controls.Find("labCriticalColor", true)[0]).BackColor;
            Color marginal = ((Label)form.Controls.Find("labMarginalColor", true)[0]).BackColor;
            var marks = new Dictionary<Point, string>();
            DataGridViewCellFormattingEventHandler mark = (s, e) =>
                marks[new Point(e.ColumnIndex, e.RowIndex)] = e.CellStyle.BackColor == critical ? " [critical]" : e.CellStyle.BackColor == marginal ? " [marginal]" : "";
            grid.CellFormatting += mark;
            StringBuilder sb = new StringBuilder();
            foreach (DataGridViewRow row in grid.Rows)
            {
                List<string> cells = new List<string>();
                foreach (DataGridViewColumn column in grid.Columns)
                {
                    if (!column.Visible) continue;
                    string text = Convert.ToString(row.Cells[column.Index].FormattedValue);
                    string m;
                    marks.TryGetValue(new Point(column.Index, row.Index), out m);
                    cells.Add((column.HeaderText.Length > 0 ? column.HeaderText : column.DataPropertyName) + "=" + text + m);
                }
                sb.AppendLine(string.Join(" | ", cells));
            }
            grid.CellFormatting -= mark;
            return sb.ToString();
        }
    }
}

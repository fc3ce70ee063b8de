using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

/// <summary>
/// Test helper: runs the program's Main with the arguments after "--" and answers its dialogs.
/// Each argument before "--" is "Form:steps|steps...": the steps for each time that form shows (the
/// last serves later shows); steps are ";"-separated, "control=text" sets a text, a name clicks that
/// button, checks that radio button or check box; "grid@row@column=text" edits a grid cell as the user
/// types it, "grid@row@column" clicks the cell (its button). Message boxes close with the answer given for
/// "MessageBox" (a DialogResult name), else they are just closed. Every form seen is written to the
/// output, one a line, then "rc=" and Main's result; the process ends with that result.
/// </summary>
public static class Driver
{
    [STAThread]
    public static int Main(string[] args)
    {
        int sep = Array.IndexOf(args, "--");
        var answers = args.Take(sep).ToDictionary(a => a.Substring(0, a.IndexOf(':')), a => a.Substring(a.IndexOf(':') + 1).Split('|'));
        string[] programArgs = args.Skip(sep + 1).ToArray();
        var done = new HashSet<Form>();
        var counts = new Dictionary<string, int>();
        var timer = new Timer { Interval = 50 };
        timer.Tick += (s, e) =>
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!f.Visible || done.Contains(f)) continue;
                done.Add(f);
                if (f.GetType().Name.Contains("MessageBox"))
                {
                    Console.WriteLine("MessageBox: " + string.Join(" | ", f.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                        .Where(fi => fi.FieldType == typeof(string)).Select(fi => (string)fi.GetValue(f)).Where(v => !string.IsNullOrEmpty(v))));
                    string[] reply;
                    if (answers.TryGetValue("MessageBox", out reply)) f.DialogResult = (DialogResult)Enum.Parse(typeof(DialogResult), reply[0]);
                    else f.Close();
                    return;
                }
                Console.WriteLine(f.Name);
                string[] steps;
                if (!answers.TryGetValue(f.Name, out steps)) continue;
                int n;
                counts.TryGetValue(f.Name, out n);
                counts[f.Name] = n + 1;
                string[] todo = steps[Math.Min(n, steps.Length - 1)].Split(';');
                // The steps run after this tick: a click may open a modal dialog whose loop must
                // see the timer again.
                f.BeginInvoke(new Action(() =>
                {
                    try { Steps(f, todo); }
                    catch (Exception ex) { Console.WriteLine("Exception: " + ex); }
                }));
                return;
            }
        };
        // An exception in a dialog's handler is written out; the dialog stays, so the run times out.
        Application.ThreadException += (s, e) => Console.WriteLine("Exception: " + e.Exception);
        timer.Start();
        MethodInfo main = typeof(ETDataX.DataEx).GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic);
        int rc;
        try { rc = (int)main.Invoke(null, new object[] { programArgs }); }
        catch (TargetInvocationException e) { Console.WriteLine("Exception: " + e.InnerException); rc = 99; }
        timer.Dispose();
        // The workbooks left open in Excel for the user are saved beside their files as
        // <name>.shown.<ext>, so a test in another process can read them.
        foreach (Microsoft.Office.Interop.Excel.Application app in Microsoft.Office.Interop.Excel.Application.Shown)
            foreach (Microsoft.Office.Interop.Excel.Workbook wb in app.Workbooks)
            {
                string shown = System.IO.Path.ChangeExtension(wb.FullName, ".shown" + System.IO.Path.GetExtension(wb.FullName));
                wb.SaveAs(shown);
                Console.WriteLine("Shown: " + shown);
            }
        Console.WriteLine("rc=" + rc);
        return rc;
    }

    private static void Steps(Form f, string[] todo)
    {
        foreach (string step in todo)
        {
            int eq = step.IndexOf('=');
            string[] gridCell = (eq > 0 ? step.Substring(0, eq) : step).Split('@');
            if (gridCell.Length == 3)
            {
                var grid = (Infragistics.Win.UltraWinGrid.UltraGrid)f.Controls.Find(gridCell[0], true)[0];
                var cell = grid.Rows[int.Parse(gridCell[1])].Cells[gridCell[2]];
                if (eq > 0) grid.EditCell(cell, step.Substring(eq + 1)); else grid.ClickButton(cell);
                continue;
            }
            Control c = f.Controls.Find(eq > 0 ? step.Substring(0, eq) : step, true)[0];
            if (eq > 0) c.Text = step.Substring(eq + 1);
            else if (c is RadioButton) ((RadioButton)c).Checked = true;
            else if (c is CheckBox) ((CheckBox)c).Checked = true;
            else ((Button)c).PerformClick();
        }
    }
}

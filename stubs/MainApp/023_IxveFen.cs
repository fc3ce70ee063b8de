// Host side of 023_IxveFen: the importers open its action list on a DataTable (as 005 does) and
// its field map on a DataSet; these verbs build that input from a CSV file, open the real dialog
// and press its buttons or edit its grid as a user would, then print what the dialog left.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using IxveFen;

namespace MainApp
{
    /// <summary>
    /// Drives an open form by steps. "name" clicks a button or toggles a check box; "name=value"
    /// sets a check box, text box or number box. A step "Form.name" is meant for a dialog that the
    /// step before opens modally: it runs from a timer while that dialog is up. Other steps go to
    /// the caller's handler first (grid edits).
    /// </summary>
    public static class FormDriver
    {
        public static Control Find(Control root, string name)
        {
            if (root.Name == name) return root;
            foreach (Control c in root.Controls)
            {
                Control f = Find(c, name);
                if (f != null) return f;
            }
            return null;
        }

        /// <summary>Runs one step on a form; false when the form has no such control.</summary>
        public static bool Apply(Form form, string step)
        {
            string name = step, value = null;
            int eq = step.IndexOf('=');
            if (eq > 0) { name = step.Substring(0, eq); value = step.Substring(eq + 1); }
            Control c = Find(form, name);
            if (c == null) return false;
            if (c is Button) ((Button)c).PerformClick();
            else if (c is CheckBox) ((CheckBox)c).Checked = value == null ? !((CheckBox)c).Checked : bool.Parse(value);
            else if (c is NumericUpDown) ((NumericUpDown)c).Value = decimal.Parse(value);
            else c.Text = value;
            return true;
        }

        /// <summary>
        /// Shows the form (not modally) and runs the steps; a step the handler takes is not looked
        /// up as a control. Prints each step that fails. The form is closed at the end.
        /// </summary>
        public static int Run(Form form, IList<string> steps, Func<string, bool> handler)
        {
            int failures = 0;
            form.Show();
            for (int i = 0; i < steps.Count; i++)
            {
                string step = steps[i];
                List<string> nested = new List<string>();
                while (i + 1 < steps.Count && steps[i + 1].Split('=')[0].Contains("."))
                    nested.Add(steps[++i]);
                Timer timer = nested.Count == 0 ? null : NestedTimer(nested);
                try
                {
                    if (form.IsDisposed || !form.Visible) { Console.WriteLine("step {0}: the form is closed", step); failures++; continue; }
                    if (handler != null && handler(step)) continue;
                    if (!Apply(form, step)) { Console.WriteLine("step {0}: no such control", step); failures++; }
                }
                catch (Exception ex)
                {
                    failures++;
                    Console.WriteLine("step {0}: {1}: {2}", step, ex.GetType().Name, ex.Message);
                }
                finally
                {
                    if (timer != null) timer.Dispose();
                }
                Application.DoEvents();
            }
            if (!form.IsDisposed && form.Visible) form.Close();
            return failures;
        }

        private static Timer NestedTimer(List<string> nested)
        {
            Queue<string> queue = new Queue<string>(nested);
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                if (queue.Count == 0) { timer.Stop(); return; }
                string step = queue.Peek();
                string formName = step.Substring(0, step.IndexOf('.'));
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Name == formName);
                if (dialog == null) return;
                queue.Dequeue();
                try
                {
                    if (!Apply(dialog, step.Substring(formName.Length + 1))) Console.WriteLine("step {0}: no such control", step);
                }
                catch (Exception ex) { Console.WriteLine("step {0}: {1}: {2}", step, ex.GetType().Name, ex.Message); }
                // the last step leaves no dialog of ours open
                if (queue.Count == 0 && !dialog.IsDisposed && dialog.Visible) dialog.Close();
            };
            timer.Start();
            return timer;
        }

        public static IEnumerable<string[]> ReadCsv(string path)
        {
            return File.ReadAllLines(path).Where(l => l.Trim().Length > 0 && !l.StartsWith("#")).Select(l => l.Split(','));
        }
    }

    public static partial class Verbs
    {
        /// <summary>
        /// The action list table as 005 builds it: ItemNo and ActionType are the key, Accept is a
        /// flag, XmlCommand and Mods are objects.
        /// </summary>
        public static DataTable ActionListTable(IEnumerable<string[]> rows)
        {
            DataTable dt = new DataTable("ActionList");
            foreach (string c in new[] { "ItemNo", "ElementType", "NORRITIXType", "ActionType", "UserName" }) dt.Columns.Add(c, typeof(string));
            dt.Columns.Add("Accept", typeof(bool));
            dt.Columns.Add("XmlCommand", typeof(object));
            dt.Columns.Add("Mods", typeof(object));
            dt.PrimaryKey = new[] { dt.Columns["ItemNo"], dt.Columns["ActionType"] };
            foreach (string[] r in rows)
                dt.Rows.Add(r[0], r[1], "", r[2], Environment.UserName, r.Length > 3 && bool.Parse(r[3]), "", r.Length > 4 ? r[4] : "");
            dt.AcceptChanges();
            return dt;
        }

        /// <summary>
        /// actionlist actions.csv [step...]: opens the action list on the table of the CSV (lines
        /// ItemNo,ElementType,ActionType,Accept[,Mods]) as 005 opens it, runs the steps (buttons such
        /// as btnAcAdd, btnRModify, btnAcAll, btnRAll, chkDumpster, btnContinue, btnCancel; or
        /// tick:ItemNo/ActionType=true|false, which ticks a row's Accept box in the grid) and prints
        /// the dialog result, the dumpster flag and each row's Accept.
        /// </summary>
        public static int actionlist(string[] args)
        {
            DataTable dt = ActionListTable(FormDriver.ReadCsv(args[0]));
            int failures;
            using (ActionList form = new ActionList(ref dt, false, args.Length > 1 && args[1].StartsWith("3p=") ? args[1].Substring(3) : "MSExcel"))
            {
                UltraGrid grid = (UltraGrid)FormDriver.Find(form, "ugActionList");
                failures = FormDriver.Run(form, args.Skip(1).Where(a => !a.StartsWith("3p=")).ToList(), step =>
                {
                    if (!step.StartsWith("tick:")) return false;
                    string[] kv = step.Substring(5).Split('=');
                    string[] key = kv[0].Split('/');
                    UltraGridRow row = grid.Rows.First(r => r.Cells["ItemNo"].Text == key[0] && (key.Length == 1 || r.Cells["ActionType"].Text == key[1]));
                    if (!grid.EditCell(row.Cells["Accept"], bool.Parse(kv[1]))) Console.WriteLine("{0}: refused", step);
                    return true;
                });
                Console.WriteLine("result: {0}, dumpster: {1}", form.DialogResult, form.AddToDumpster);
            }
            foreach (DataRow r in dt.Rows)
                Console.WriteLine("{0}\t{1}\t{2}\t{3}\t{4}", r["ItemNo"], r["ElementType"], r["ActionType"], r["Accept"], r.RowState);
            return failures == 0 ? 0 : 2;
        }

        /// <summary>The field map as the importers hand it over: TableMap and FieldMap tied by TableField.</summary>
        public static DataSet FieldMapDataSet(IEnumerable<string[]> rows)
        {
            DataSet ds = new DataSet();
            DataTable tables = ds.Tables.Add("TableMap");
            tables.Columns.Add("Table3P", typeof(string));
            tables.Columns.Add("NORRITIXTable", typeof(string));
            DataTable fields = ds.Tables.Add("FieldMap");
            foreach (string c in new[] { "WSOrTable3P", "Field3P", "NORRITIXField" }) fields.Columns.Add(c, typeof(string));
            foreach (string[] r in rows)
            {
                if (tables.Select(string.Format("Table3P = '{0}'", r[0].Replace("'", "''"))).Length == 0) tables.Rows.Add(r[0], r[1]);
                fields.Rows.Add(r[0], r[2], r.Length > 3 ? r[3] : "");
            }
            ds.Relations.Add("TableField", tables.Columns["Table3P"], fields.Columns["WSOrTable3P"]);
            ds.AcceptChanges();
            return ds;
        }

        /// <summary>
        /// mapgrid fieldmap.csv [step...]: opens the field map on the DataSet of the CSV (lines
        /// Table3P,NORRITIXTable,Field3P[,NORRITIXField]), runs the steps (map:Table3P/Field3P=Property
        /// picks a property of the element for a third-party field in the grid; buttons btnOK,
        /// btnCancel, btnSave) and prints the result and each field mapping.
        /// </summary>
        public static int mapgrid(string[] args)
        {
            DataSet ds = FieldMapDataSet(FormDriver.ReadCsv(args[0]));
            int failures;
            using (MapDataGrid form = new MapDataGrid(ref ds))
            {
                UltraGrid grid = (UltraGrid)FormDriver.Find(form, "ugTableMap");
                failures = FormDriver.Run(form, args.Skip(1).ToList(), step =>
                {
                    if (!step.StartsWith("map:")) return false;
                    string[] kv = step.Substring(4).Split('=');
                    string[] key = kv[0].Split('/');
                    UltraGridRow table = grid.Rows.First(r => r.Cells["Table3P"].Text == key[0]);
                    table.Activated = true;
                    UltraGridRow field = Children(table).First(r => r.Cells["Field3P"].Text == key[1]);
                    bool done = grid.EditCell(field.Cells["NORRITIXField"], kv[1]);
                    Console.WriteLine("{0}: {1}", step, done ? "mapped" : "refused");
                    return true;
                });
                Console.WriteLine("result: {0}", form.DialogResult);
            }
            foreach (DataRow r in ds.Tables["FieldMap"].Rows)
                if (r.RowState != DataRowState.Deleted)
                    Console.WriteLine("{0}\t{1}\t{2}", r["WSOrTable3P"], r["Field3P"], r["NORRITIXField"]);
            return failures == 0 ? 0 : 2;
        }

        public static IEnumerable<UltraGridRow> Children(UltraGridRow row)
        {
            for (UltraGridRow c = row.GetChild(ChildRow.First); c != null; c = c.GetSibling(SiblingRow.Next)) yield return c;
        }
    }
}

// Host side of the wind-turbine generator library dialog of 058_LIBSDLL (verb "libsdll WTGParams2"): the library
// dialog's records (utility bitmaps, manufacturer, the model records of the accessor) made from a csv file, the dialog
// opened on them as the native module does, scripted edits, the records and the host's fields printed.
extern alias libs;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using libs::LIBSDLL;

namespace MainApp
{
    public static partial class Verbs
    {
        /// <summary>
        /// libsdll WTGParams2 &lt;models.csv&gt; &lt;sizeKey&gt; [actions]: the csv (header Model,Note,Type,Key,Locked then
        /// parameter columns by name, e.g. Rated_kW_tg) gives the accessor's model records of manufacturer "WTG Mfr";
        /// the dialog opens on the size with that key. Actions: tab:&lt;n&gt;, pick:&lt;key&gt;, lock, &lt;column&gt;=&lt;value&gt;
        /// (typed into the chosen row), readonly; then OK.
        /// </summary>
        static unsafe int LibsWTGParams2(string path, int sizeKey, string[] actions)
        {
            string[] header;
            List<string[]> rows = ReadCsv(path, out header);
            List<IntPtr> blocks = new List<IntPtr>();
            Func<int, IntPtr> alloc = n => { IntPtr p = Marshal.AllocHGlobal(n); blocks.Add(p); for (int i = 0; i < n; i++) ((byte*)p)[i] = 0; return p; };
            CLibDialog* host = (CLibDialog*)alloc(sizeof(CLibDialog));
            CWnd* parent = (CWnd*)alloc(sizeof(CWnd));
            System.Drawing.Bitmap enabled = new System.Drawing.Bitmap(16, 16), disabled = new System.Drawing.Bitmap(16, 16);
            host->m_utility.m_hbmEnabled = enabled.GetHbitmap();
            host->m_utility.m_hbmDisabled = disabled.GetHbitmap();
            int size = sizeof(libs::CWindTbGenModelType);
            LibAccWTGenEx* acc = (LibAccWTGenEx*)alloc(sizeof(LibAccWTGenEx));
            acc->m_pMfrs = alloc(sizeof(libs::CWindTbGenMfrType));
            *(int*)((byte*)acc->m_pMfrs + libs::CWindTbGenMfrType.OffName) = AtlStrings.Add("WTG Mfr");
            acc->m_pModels = alloc(size * rows.Count);
            acc->m_nModels = rows.Count;
            libs::CWindTbGenMfrType* mfr = (libs::CWindTbGenMfrType*)alloc(sizeof(libs::CWindTbGenMfrType));
            libs::CWindTbGenModelType* model = (libs::CWindTbGenModelType*)alloc(size);
            libs::CWindTbGenModelType* sizeRec = (libs::CWindTbGenModelType*)alloc(size);
            *(int*)((byte*)sizeRec + libs::CWindTbGenModelType.OffKey) = sizeKey;
            WTGParams2 dlg = new WTGParams2 { m_pLibAcc = acc };
            DataGridView grid = (DataGridView)dlg.Controls.Find("m_dataTbl", true)[0];
            DataGridViewColumn[] parameters = grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Index > grid.Columns["m_lock"].Index && c.Name != "m_key").ToArray();
            Func<string, int> param = name => Array.FindIndex(parameters, c => c.Name == "m_" + name);
            for (int r = 0; r < rows.Count; r++)
            {
                byte* rec = (byte*)acc->m_pModels + r * size;
                for (int c = 0; c < header.Length && c < rows[r].Length; c++)
                    switch (header[c])
                    {
                        case "Model": *(int*)(rec + libs::CWindTbGenModelType.OffName) = AtlStrings.Add(rows[r][c]); break;
                        case "Note": *(int*)(rec + libs::CWindTbGenModelType.OffNote) = AtlStrings.Add(rows[r][c]); break;
                        case "Type": *(int*)(rec + libs::CWindTbGenModelType.OffType) = AtlStrings.Add(rows[r][c]); break;
                        case "Key": *(int*)(rec + libs::CWindTbGenModelType.OffKey) = int.Parse(rows[r][c]); break;
                        case "Locked": *(int*)(rec + libs::CWindTbGenModelType.OffLocked) = int.Parse(rows[r][c]); break;
                        default: *(float*)(rec + libs::CWindTbGenModelType.OffParams + 4 * param(header[c])) = float.Parse(rows[r][c], CultureInfo.InvariantCulture); break;
                    }
            }
            Func<string> visible = () => string.Join(",", grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible && c.Index > grid.Columns["m_lock"].Index).Select(c => c.HeaderText));
            Func<DataGridViewRow, string> show = row => string.Join(" | ", grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible && c.Name != "m_lock").Select(c => row.Cells[c.Index].FormattedValue));
            try
            {
                dlg.HookHost(host); dlg.HookMfr(mfr); dlg.HookModel(model); dlg.HookSize(sizeRec);
                dlg.Show();
                Application.DoEvents();
                Console.WriteLine("window published: " + (host->m_hWnd == dlg.Handle.ToInt32()) + ", size id: " + host->m_nSizeId + ", manufacturer: " + dlg.Controls.Find("m_textBoxMfr", true)[0].Text);
                Console.WriteLine("columns: " + visible());
                foreach (DataGridViewRow row in grid.Rows)
                    Console.WriteLine((row == grid.CurrentRow ? "* " : "  ") + show(row));
                foreach (string a in actions)
                {
                    if (a.StartsWith("tab:"))
                    {
                        TabControl tabs = (TabControl)dlg.Controls.Find("tabControlWTG_Lib", true)[0];
                        tabs.SelectedIndex = int.Parse(a.Substring(4));
                        Application.DoEvents();
                        Console.WriteLine("tab " + tabs.SelectedTab.Text + ": " + visible());
                    }
                    else if (a.StartsWith("pick:"))
                    {
                        grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().First(r => (int)r.Cells["m_key"].Value == int.Parse(a.Substring(5))).Cells["m_model"];
                        Console.WriteLine("picked " + grid.CurrentRow.Cells["m_model"].Value + ", size id: " + host->m_nSizeId + ", type: " + dlg.Controls.Find("m_textBoxWTGType", true)[0].Text);
                    }
                    else if (a == "lock")
                    {
                        typeof(DataGridView).GetMethod("OnCellContentClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(grid, new object[] { new DataGridViewCellEventArgs(grid.Columns["m_lock"].Index, grid.CurrentRow.Index) });
                        Console.WriteLine("lock: locked " + *(int*)((byte*)(IntPtr)grid.CurrentRow.Tag + libs::CWindTbGenModelType.OffLocked) + ", modified: " + host->m_bModified);
                    }
                    else if (a == "readonly")
                        host->m_utility.m_bReadOnly = true;
                    else
                    {
                        string[] kv = a.Split('=');
                        DataGridViewColumn column = grid.Columns["m_" + kv[0]];
                        if (!column.Visible)
                            ((TabControl)dlg.Controls.Find("tabControlWTG_Lib", true)[0]).SelectedIndex = 0;
                        grid.CurrentCell = grid.CurrentRow.Cells[column.Index];
                        bool editing = grid.BeginEdit(false);
                        if (editing)
                        {
                            grid.EditingControl.Text = kv[1];
                            grid.NotifyCurrentCellDirty(true);
                            if (!grid.EndEdit())
                                grid.CancelEdit();
                            grid.EndEdit();
                        }
                        int p = param(kv[0]);
                        byte* rec = (byte*)(IntPtr)grid.CurrentRow.Tag;
                        string stored = p >= 0 ? (*(float*)(rec + libs::CWindTbGenModelType.OffParams + 4 * p)).ToString(CultureInfo.InvariantCulture) : new string(AtlStrings.Get(*(int*)(rec + libs::CWindTbGenModelType.OffNote)));
                        Console.WriteLine(a + ": " + (editing ? "typed" : "refused") + ", record " + stored + ", shown " + grid.CurrentCell.FormattedValue + ", modified: " + host->m_bModified + (dlg.Controls.Find("labelRowInfo", true)[0].Text.Contains("not a valid") ? " (" + dlg.Controls.Find("labelRowInfo", true)[0].Text + ")" : ""));
                    }
                }
                ((Button)dlg.Controls.Find("m_buttonOK", true)[0]).PerformClick();
                Console.WriteLine("after OK, window published: " + (host->m_hWnd != 0) + ", size id: " + host->m_nSizeId);
            }
            finally
            {
                dlg.Dispose();
                enabled.Dispose();
                disabled.Dispose();
                blocks.ForEach(Marshal.FreeHGlobal);
            }
            return 0;
        }
    }
}

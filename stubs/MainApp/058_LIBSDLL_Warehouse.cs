// Host side of the warehouse editor of 058_LIBSDLL (verb "libsdll WarehouseParams"): builds the native warehouse maps,
// the element's records and the expand context from a text file, opens the editor as the native module does (HookHost,
// Hook*Type, HookInitTab, HookInitSelection, HookInitExpandContext, DoModal, GetSelectedItem), performs the scripted
// actions inside the dialog and prints the chosen ID and the items of each map.
extern alias libs;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using libs::LIBSDLL;

namespace MainApp
{
    public static partial class Verbs
    {
        /// <summary>The warehouse categories as the file names them: record size, gid, text offsets in file order.</summary>
        static unsafe Dictionary<string, Tuple<int, uint, int[]>> WarehouseSections()
        {
            int[] seq8 = { 12, 32, 36, 40, 44, 48, 52, 56 };
            return new Dictionary<string, Tuple<int, uint, int[]>>
            {
                { "Cable", Tuple.Create(sizeof(libs::CWHCableType), 67174400u, seq8) },
                { "LineZ", Tuple.Create(sizeof(libs::CWHLineZType), 67239936u, new[] { 12, 32, 36, 40, 44, 48, 52, 56, 60, 64, 68 }) },
                { "LinePhase", Tuple.Create(sizeof(libs::CWHLinePhaseType), 67305472u, new[] { 12, 32, 36, 40, 44, 48 }) },
                { "LineGrd", Tuple.Create(sizeof(libs::CWHLineGrdType), 67371008u, new[] { 12, 32, 36, 40, 44, 48 }) },
                { "LineCfg", Tuple.Create(sizeof(libs::CWHLineCfgType), 67436544u, new[] { 12, 64, 68, 72, 76 }) },
                { "Xfmr", Tuple.Create(sizeof(libs::CWHXfmrType), 67502080u, seq8) },
                { "Lvcb", Tuple.Create(sizeof(libs::CWHLvcbType), 67567616u, seq8) },
                { "Hvcb", Tuple.Create(sizeof(libs::CWHHvcbType), 67633152u, new[] { 12, 32, 36, 40, 44, 48, 52, 56, 60 }) },
                { "Fuse", Tuple.Create(sizeof(libs::CWHFuseType), 67698688u, seq8) },
                { "Switch", Tuple.Create(sizeof(libs::CWHSwitchType), 67764224u, new[] { 12, 44, 48, 52, 56, 60, 64 }) },
                { "Train", Tuple.Create(sizeof(libs::CWHTrainType), 67829760u, seq8) },
            };
        }

        /// <summary>
        /// libsdll WarehouseParams &lt;warehouse.txt&gt; [actions]: the file has sections [Cable] [LineZ] [LinePhase] [LineGrd]
        /// [LineCfg] [Xfmr] [Lvcb] [Hvcb] [Fuse] [Switch] [Train] with one item a line (ID first, then the texts in the
        /// record's order; a line starting with * is the element's record, not in the warehouse) and [Elements]
        /// (name,class,feeder,section,dbprop,category section,warehouse ID). Actions: init:&lt;section&gt;, selection:&lt;ID&gt;
        /// (before the dialog opens), tab:&lt;section&gt;, pick:&lt;ID&gt;, add, remove, rename:&lt;ID&gt;, edit:&lt;heading&gt;=&lt;text&gt;[|...],
        /// lib, expand, phase/grd/cfg (line item's parts), update (Close and Update), close.
        /// </summary>
        static unsafe int LibsWarehouse(string path, string[] actions)
        {
            Dictionary<string, Tuple<int, uint, int[]>> sections = WarehouseSections();
            Dictionary<string, List<string[]>> items = new Dictionary<string, List<string[]>>();
            Dictionary<string, string[]> own = new Dictionary<string, string[]>();
            List<string[]> elements = new List<string[]>();
            string section = null;
            foreach (string raw in File.ReadAllLines(path))
            {
                string line = raw.Trim();
                if (line.Length == 0)
                    continue;
                if (line.StartsWith("["))
                {
                    section = line.Trim('[', ']');
                    continue;
                }
                if (section == "Elements")
                    elements.Add(line.Split(','));
                else if (line.StartsWith("*"))
                    own[section] = line.Substring(1).Split(',');
                else
                {
                    if (!items.ContainsKey(section))
                        items[section] = new List<string[]>();
                    items[section].Add(line.Split(','));
                }
            }
            List<IntPtr> blocks = new List<IntPtr>();
            Func<int, IntPtr> alloc = n => { IntPtr p = Marshal.AllocHGlobal(Math.Max(n, 1)); blocks.Add(p); for (int i = 0; i < n; i++) ((byte*)p)[i] = 0; return p; };
            byte* fill(byte* rec, int[] offsets, string[] values)
            {
                for (int c = 0; c < offsets.Length && c < values.Length; c++)
                    *(int*)(rec + offsets[c]) = AtlStrings.Add(values[c]);
                return rec;
            }
            Dictionary<string, IntPtr> maps = new Dictionary<string, IntPtr>(), types = new Dictionary<string, IntPtr>();
            foreach (KeyValuePair<string, Tuple<int, uint, int[]>> s in sections)
            {
                int size = s.Value.Item1;
                List<string[]> rows = items.ContainsKey(s.Key) ? items[s.Key] : new List<string[]>();
                byte** map = (byte**)alloc(2 * sizeof(IntPtr));
                // the records are the map's own block (not in blocks: an insert may move it)
                map[0] = (byte*)Marshal.AllocHGlobal(Math.Max(1, size * rows.Count));
                for (int i = 0; i < size * rows.Count; i++)
                    map[0][i] = 0;
                for (int r = 0; r < rows.Count; r++)
                    fill(map[0] + r * size, s.Value.Item3, rows[r]);
                map[1] = map[0] + size * rows.Count;
                maps[s.Key] = (IntPtr)map;
                types[s.Key] = (IntPtr)fill((byte*)alloc(size), s.Value.Item3, own.ContainsKey(s.Key) ? own[s.Key] : new string[0]);
            }
            libs::WarehouseElement* context = (libs::WarehouseElement*)alloc(elements.Count * sizeof(libs::WarehouseElement));
            for (int i = 0; i < elements.Count; i++)
            {
                string[] e = elements[i];
                context[i] = new libs::WarehouseElement { m_name = AtlStrings.Add(e[0]), m_class = AtlStrings.Add(e[1]), m_feederId = AtlStrings.Add(e[2]), m_feederSec = AtlStrings.Add(e[3]), m_dbProp = AtlStrings.Add(e[4]), m_category = sections[e[5]].Item2, m_whId = AtlStrings.Add(e[6]) };
            }
            libs::WarehouseExpandContext* expand = (libs::WarehouseExpandContext*)alloc(sizeof(libs::WarehouseExpandContext));
            expand->_Myfirst = context;
            expand->_Mylast = context + elements.Count;
            CLibDialog* host = (CLibDialog*)alloc(sizeof(CLibDialog));
            CWnd* parent = (CWnd*)alloc(sizeof(CWnd));
            WarehouseParams dlg = new WarehouseParams();
            // the expand worker reports to the dialog's thread through the WinForms context, as in the host application
            System.Threading.SynchronizationContext context0 = System.Threading.SynchronizationContext.Current;
            System.Threading.SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            try
            {
                dlg.HookHost(host);
                dlg.HookCableType((libs::CWHCableType*)types["Cable"], (libs::std.fcb*)maps["Cable"]);
                dlg.HookLinePhaseType((libs::CWHLinePhaseType*)types["LinePhase"], (libs::std.fcc*)maps["LinePhase"]);
                dlg.HookLineGrdType((libs::CWHLineGrdType*)types["LineGrd"], (libs::std.fcd*)maps["LineGrd"]);
                dlg.HookFuseType((libs::CWHFuseType*)types["Fuse"], (libs::std.fce*)maps["Fuse"]);
                dlg.HookLvcbType((libs::CWHLvcbType*)types["Lvcb"], (libs::std.fcf*)maps["Lvcb"]);
                dlg.HookXfmrType((libs::CWHXfmrType*)types["Xfmr"], (libs::std.fch*)maps["Xfmr"]);
                dlg.HookLineCfgType((libs::CWHLineCfgType*)types["LineCfg"], (libs::std.fci*)maps["LineCfg"]);
                dlg.HookType((libs::CWHTrainType*)types["Train"], (libs::std.fcl*)maps["Train"]);
                dlg.HookType((libs::CWHLineZType*)types["LineZ"], (libs::std.fck*)maps["LineZ"]);
                dlg.HookType((libs::CWHHvcbType*)types["Hvcb"], (libs::std.fcg*)maps["Hvcb"]);
                dlg.HookType((libs::CWHSwitchType*)types["Switch"], (libs::std.fcj*)maps["Switch"]);
                dlg.HookMap((libs::std.fqx*)alloc(sizeof(libs::std.fqx)));
                if (elements.Count > 0)
                    dlg.HookInitExpandContext(expand);
                foreach (string a in actions)
                {
                    if (a.StartsWith("init:"))
                        dlg.HookInitTab(sections[a.Substring(5)].Item2);
                    else if (a.StartsWith("selection:"))
                        dlg.HookInitSelection(a.Substring(10));
                }
                dlg.Shown += (sender, e) => dlg.BeginInvoke(new Action(() => WarehouseScript(dlg, sections, actions.Where(a => !a.StartsWith("init:") && !a.StartsWith("selection:")).ToArray())));
                int rc = dlg.DoModal(parent);
                Console.WriteLine("DoModal: " + rc + ", chosen: " + (dlg.GetSelectedItem() ?? "(none)"));
                foreach (KeyValuePair<string, Tuple<int, uint, int[]>> s in sections)
                {
                    byte** map = (byte**)maps[s.Key];
                    int n = (int)((map[1] - map[0]) / s.Value.Item1);
                    if (n == 0 && !items.ContainsKey(s.Key))
                        continue;
                    Console.WriteLine("[" + s.Key + "] " + n + " item(s)");
                    for (int i = 0; i < n; i++)
                        Console.WriteLine("  " + string.Join(",", s.Value.Item3.Select(o => new string(AtlStrings.Get(*(int*)(map[0] + i * s.Value.Item1 + o))))));
                    if (own.ContainsKey(s.Key))
                        Console.WriteLine("  element: " + string.Join(",", s.Value.Item3.Select(o => new string(AtlStrings.Get(*(int*)((byte*)types[s.Key] + o))))));
                }
                for (int i = 0; i < elements.Count; i++)
                    Console.WriteLine("element " + elements[i][0] + " uses " + new string(AtlStrings.Get(context[i].m_whId)));
            }
            finally
            {
                System.Threading.SynchronizationContext.SetSynchronizationContext(context0);
                dlg.Dispose();
                foreach (IntPtr map in maps.Values)
                    Marshal.FreeHGlobal((IntPtr)(*(byte**)map));
                blocks.ForEach(Marshal.FreeHGlobal);
            }
            return 0;
        }

        /// <summary>Answers the editor's question (a new ID or an item's texts) as soon as it is open.</summary>
        static void AnswerWarehouseQuestion(Func<WarehouseItemEditor, bool> answer)
        {
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                WarehouseItemEditor editor = Application.OpenForms.OfType<WarehouseItemEditor>().FirstOrDefault();
                if (editor == null || !editor.Visible)
                    return;
                timer.Dispose();
                Console.WriteLine("asked: " + editor.Text);
                ((Button)editor.Controls.Find(answer(editor) ? "buttonOK" : "buttonCancel", false)[0]).PerformClick();
            };
            timer.Start();
        }

        static void WarehouseScript(WarehouseParams dlg, Dictionary<string, Tuple<int, uint, int[]>> sections, string[] actions)
        {
            Func<string, Control> find = n => dlg.Controls.Find(n, true)[0];
            Func<string, Button> button = n => (Button)find(n);
            TabControl tabs = (TabControl)find("tabControl_Category");
            Func<DataGridView> grid = () => tabs.SelectedTab.Controls.OfType<DataGridView>().FirstOrDefault() ?? tabs.SelectedTab.Controls.Find("exDataGridView_LineCfg", true).OfType<DataGridView>().First();
            Dictionary<string, string> pages = new Dictionary<string, string>
            {
                { "Cable", "tabPage_Cable" }, { "LineZ", "tabPage_LineZ" }, { "LinePhase", "tabPage_LinePhase" }, { "LineGrd", "tabPage_LineGrd" },
                { "LineCfg", "tabPage_LineCfg" }, { "Xfmr", "tabPage_Xfmr" }, { "Lvcb", "tabPage_Lvcb" }, { "Hvcb", "tabPage_Hvcb" },
                { "Fuse", "tabPage_Fuse" }, { "Switch", "tabPage_Switch" }, { "Train", "tabPage_Train" },
            };
            try
            {
                Console.WriteLine("opened on " + tabs.SelectedTab.Text + ", selected: " + (grid().SelectedRows.Count > 0 ? grid().SelectedRows[0].Cells[0].Value : "(none)"));
                foreach (string a in actions)
                {
                    string arg = a.Contains(":") ? a.Substring(a.IndexOf(':') + 1) : null;
                    string verb = a.Contains(":") ? a.Substring(0, a.IndexOf(':')) : a;
                    switch (verb)
                    {
                        case "tab": tabs.SelectedTab = (TabPage)find(pages[arg]); break;
                        case "pick":
                            DataGridView g = grid();
                            DataGridViewRow row = g.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == arg);
                            g.ClearSelection();
                            g.CurrentCell = row.Cells[0];
                            row.Selected = true;
                            break;
                        case "add": button("button_add").PerformClick(); break;
                        case "remove": button("button_delete").PerformClick(); break;
                        case "lib": button("button_lib").PerformClick(); break;
                        case "phase": button("button_phase").PerformClick(); break;
                        case "grd": button("button_grd").PerformClick(); break;
                        case "cfg": button("button_cfg").PerformClick(); break;
                        case "rename":
                            AnswerWarehouseQuestion(editor => { editor.Controls.Find("value0", false)[0].Text = arg; return true; });
                            button("button_id").PerformClick();
                            break;
                        case "edit":
                            AnswerWarehouseQuestion(editor =>
                            {
                                foreach (string pair in arg.Split('|'))
                                {
                                    string[] kv = pair.Split('=');
                                    int index = editor.Controls.OfType<Label>().ToList().FindIndex(l => l.Text == kv[0]);
                                    if (index < 0)
                                    {
                                        Console.WriteLine(kv[0] + ": no such heading; the headings are " + string.Join(", ", editor.Controls.OfType<Label>().Select(l => l.Text)));
                                        return false;
                                    }
                                    editor.Controls.Find("value" + index, false)[0].Text = kv[1];
                                }
                                return true;
                            });
                            button("button_edit").PerformClick();
                            break;
                        case "expand":
                            button("button_expand").PerformClick();
                            BackgroundWorkerWait(dlg);
                            Console.WriteLine("expanded " + find("label_ExpandedCategory").Text + " " + find("label_ExpandedItem").Text + ": " + find("label_progress").Text);
                            foreach (DataGridViewRow r in ((DataGridView)find("exDataGridView_Elements")).Rows)
                                Console.WriteLine("  " + string.Join(" | ", r.Cells.Cast<DataGridViewCell>().Select(c => c.Value)));
                            break;
                        case "update": button("button_close_update").PerformClick(); dlg.DialogResult = DialogResult.OK; return;
                        case "close": dlg.DialogResult = DialogResult.OK; return;
                    }
                    DataGridView shown = grid();
                    Console.WriteLine(a + ": " + tabs.SelectedTab.Text + " " + string.Join(" ", shown.Rows.Cast<DataGridViewRow>().Select(r => (r.Selected ? "*" : "") + r.Cells[0].Value)));
                }
                dlg.DialogResult = DialogResult.OK;
            }
            catch (Exception e)
            {
                Console.WriteLine("script failed: " + e);
                dlg.DialogResult = DialogResult.Abort;
            }
        }

        /// <summary>Lets the expand worker finish (its completion runs on this thread).</summary>
        static void BackgroundWorkerWait(WarehouseParams dlg)
        {
            System.ComponentModel.BackgroundWorker worker = (System.ComponentModel.BackgroundWorker)typeof(WarehouseParams).GetField("bgWorkerExpand", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(dlg);
            DateTime end = DateTime.Now.AddSeconds(60);
            Control label = dlg.Controls.Find("label_progress", true)[0];
            while ((worker.IsBusy || !label.Text.EndsWith("element(s)")) && DateTime.Now < end && label.Text != "Cancelled")
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }
    }
}

// Host side of 058_LIBSDLL (the managed dialogs of the native library module): the verb "libsdll"
// builds the native records the module is handed (window and dialog objects at their offsets)
// from command-line input, opens the part's own controls on them and prints what they give back.
extern alias libs;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using libs::ExcelCableLib;
using libs::LIBSDLL;
using libs::RelayQuickPickEditor;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using CQuickPickDlg = libs::CQuickPickDlg;
using COvrdBandCallbackWrapper = libs::COvrdBandCallbackWrapper;
using CWHFuseType = libs::CWHFuseType;
using FuseTypeVector = libs::FuseTypeVector;
using CWHLvcbType = libs::CWHLvcbType;
using CWHCableType = libs::CWHCableType;
using CWHHvcbType = libs::CWHHvcbType;
using CWHSwitchType = libs::CWHSwitchType;

namespace MainApp
{
    public static partial class Verbs
    {
        /// <summary>
        /// libsdll CableSelectorCtrl &lt;cables.csv&gt; [sortColumn] [pickRow]: the cable selector on the
        /// rows (columns Unit,Freq,Type,kV,PcntClass,PoundPerC,Insul,Source,Install; the row number is the
        /// cable index), sorted by a column, the picked row's cable index printed.
        /// libsdll RelayQuickPickGridView &lt;relays.csv&gt; [pickRow]: the relay quick-pick grid on the rows
        /// (Manufacturer,Model,RelayType,ProtectionType,Function,Brand) in a native quick-pick dialog; the
        /// chosen row, then the filter and IsChanged.
        /// libsdll normalize &lt;cables.xlsx&gt;: every cell of the first sheet through DataNormalizer.GetValue,
        /// columns "Conductor Type", "Installation" and "Shield" by their library column.
        /// libsdll help &lt;id&gt;: the override-band help callback for the command id.
        /// libsdll WHQPCable|WHQPFuse|WHQPHvcb|WHQPLvcb|WHQPSwitch &lt;items.csv&gt; [pickRow]: the quick pick on native warehouse
        /// records (cable: ID,Source,kV,Conductor,Size,Type,Insulation,Freq; fuse: ID,Mfr,Model,Size,Type,kVmax,IntkA,ContAmp;
        /// high-voltage breaker: ID,Mfr,Model,Type,kV,IntkA,kArms,kApeak,Amp; breaker: ID,Mfr,Model,Size,Type,Pole,kVmax,IntkA;
        /// switch: ID,Type,Mfr,Model,kV,IntkA,ContAmp) for an element holding the first; the picked row is
        /// selected and written back into the element's record.
        /// </summary>
        public static int libsdll(string[] args)
        {
            if (args.Length < 2)
            {
                Console.WriteLine("usage: MainApp libsdll <CableSelectorCtrl|RelayQuickPickGridView|WHQP*|WTG*|normalize|help> <input> [args]");
                return 1;
            }
            switch (args[0])
            {
                case "CableSelectorCtrl": return LibsCableSelector(args[1], args.Length > 2 ? args[2] : null, args.Length > 3 ? int.Parse(args[3]) : 0);
                case "RelayQuickPickGridView": return LibsRelayGrid(args[1], args.Length > 2 ? int.Parse(args[2]) : 0);
                case "normalize": return LibsNormalize(args[1]);
                case "LineCfgProp": return LibsLineCfgProp(args[1], args.Skip(2).ToArray());
                case "LineZProp": return LibsLineZProp(args[1], args.Skip(2).ToArray());
                case "TrainProp":
                case "SwitchProp": return LibsTrainSwitchProp(args[0], args[1], args.Skip(2).ToArray());
                case "help": return LibsHelp(uint.Parse(args[1]));
                case "WarehouseParams": return LibsWarehouse(args[1], args.Skip(2).ToArray());
                case "WTGParams2": return LibsWTGParams2(args[1], args.Length > 2 ? int.Parse(args[2]) : 0, args.Skip(3).ToArray());
                case "WTGDynCKT":
                case "WTGOtherType1":
                case "WTGPitchType12": return LibsWindTurbine(args[0], int.Parse(args[1]), args.Length > 2 ? args[2] : "1.5");
                case "WHQPCable":
                case "WHQPFuse":
                case "WHQPHvcb":
                case "WHQPLvcb":
                case "WHQPSwitch":
                case "WHQPLineCfg":
                case "WHQPLineGrd":
                case "WHQPLinePhase":
                case "WHQPLineZ":
                case "WHQPTrain":
                case "WHQPXfmr": return LibsQuickPick(args[0], args[1], args.Length > 2 ? int.Parse(args[2]) : 0);
            }
            Console.WriteLine("unknown dialog " + args[0]);
            return 1;
        }

        static int LibsCableSelector(string path, string sortColumn, int pick)
        {
            string[] header;
            List<string[]> rows = ReadCsv(path, out header);
            CableSelectorCtrl ctrl = new CableSelectorCtrl();
            Form form = HostForm(ctrl);
            try
            {
                for (int i = 0; i < rows.Count; i++)
                {
                    DataRow row = ctrl.CableDataTable.NewRow();
                    for (int c = 0; c < header.Length; c++)
                        row["CableTbl" + header[c]] = rows[i][c];
                    row["CableTblCableIndex"] = i;
                    ctrl.CableDataTable.Rows.Add(row);
                }
                Application.DoEvents();
                if (sortColumn != null)
                    ctrl.m_selectorDgv.Sort(ctrl.m_selectorDgv.Columns.Cast<DataGridViewColumn>().First(c => c.DataPropertyName == "CableTbl" + sortColumn), System.ComponentModel.ListSortDirection.Ascending);
                foreach (DataGridViewRow r in ctrl.m_selectorDgv.Rows)
                    Console.WriteLine(string.Join(" | ", r.Cells.Cast<DataGridViewCell>().Where(c => c.Visible).Select(c => c.FormattedValue)));
                ctrl.m_selectorDgv.CurrentCell = ctrl.m_selectorDgv.Rows[pick].Cells[0];
                DataRowView chosen = (DataRowView)ctrl.m_selectorDgv.CurrentRow.DataBoundItem;
                Console.WriteLine("chosen cable index: " + chosen["CableTblCableIndex"]);
            }
            finally { form.Close(); }
            return 0;
        }

        static unsafe int LibsRelayGrid(string path, int pick)
        {
            string[] header;
            List<string[]> rows = ReadCsv(path, out header);
            RelayQuickPickGridView grid = new RelayQuickPickGridView { AllowUserToAddRows = false };
            foreach (string h in header)
                grid.Columns.Add(new MelraTo.ExDataGridViewTextBoxColumn { Name = h, HeaderText = h });
            Form form = HostForm(grid);
            CQkpickDialog* dialog = (CQkpickDialog*)Marshal.AllocHGlobal(sizeof(CQkpickDialog));
            CQuickPickDlg* picker = (CQuickPickDlg*)Marshal.AllocHGlobal(sizeof(CQuickPickDlg));
            try
            {
                dialog->m_hWnd = form.Handle.ToInt32();
                foreach (string[] r in rows)
                {
                    RelayQuickPickData data = new RelayQuickPickData(r[0], r[1], r[2], r[3], r[4], r[5]);
                    grid.Rows.Add(data.manufacturer, data.model, data.relayType, data.protectionType, data.function, data.brandName);
                }
                Console.WriteLine("initialized: " + grid.Initialize(dialog));
                *picker = new CQuickPickDlg();
                CQuickPickDlg.delegate_proxy_type proxy = new CQuickPickDlg.delegate_proxy_type(picker);
                picker->AttachSelector(grid, proxy);
                grid.DoSort(1, true);
                Console.WriteLine("after sort, chosen row " + picker->m_nSelected + ": " + grid.Rows[0].Cells[1].Value);
                picker->SelectRow(pick);
                picker->UpdateSelection();
                Console.WriteLine("chosen row " + picker->m_nSelected + ": " + grid.Rows[picker->m_nSelected].Cells[1].Value);
                picker->DetachSelector();
                Console.WriteLine("changed before filter: " + grid.IsChanged());
                try { grid.ApplyFilter(); }
                catch (EntryPointNotFoundException e) { Console.WriteLine("ApplyFilter ends at user32 (" + e.Message.Split(' ')[0] + ")"); }
                catch (DllNotFoundException e) { Console.WriteLine("ApplyFilter ends at user32 (" + e.Message.Split(' ')[0] + ")"); }
                Console.WriteLine("changed after filter: " + grid.IsChanged());
            }
            finally
            {
                form.Close();
                Marshal.FreeHGlobal((IntPtr)dialog);
                Marshal.FreeHGlobal((IntPtr)picker);
            }
            return 0;
        }

        /// <summary>Library column of a spreadsheet heading, -1 for the columns passed on as they are.</summary>
        public static int LibsColumnId(string heading)
        {
            switch (heading.Trim())
            {
                case "Conductor Type": return (int)CLibExchangeExcel.ColumnId.eConductorType;
                case "Installation": return (int)CLibExchangeExcel.ColumnId.eCatRod;
                case "Shield": return (int)CLibExchangeExcel.ColumnId.eCableShieldYesNo;
            }
            return -1;
        }

        static int LibsNormalize(string path)
        {
            IWorkbook book;
            using (FileStream fs = File.OpenRead(path))
                book = new XSSFWorkbook(fs);
            ISheet sheet = book.GetSheetAt(0);
            IRow head = sheet.GetRow(0);
            DataFormatter fmt = new DataFormatter();
            for (int r = 1; r <= sheet.LastRowNum; r++)
            {
                IRow row = sheet.GetRow(r);
                if (row == null)
                    continue;
                List<string> cells = new List<string>();
                for (int c = 0; c < head.LastCellNum; c++)
                    cells.Add(DataNormalizer.GetValue(LibsColumnId(fmt.FormatCellValue(head.GetCell(c))), fmt.FormatCellValue(row.GetCell(c))));
                Console.WriteLine(string.Join(" | ", cells));
            }
            return 0;
        }

        /// <summary>Byte offsets of the text fields of the native warehouse records, in csv column order.</summary>
        static readonly Dictionary<string, int[]> QuickPickOffsets = new Dictionary<string, int[]>
        {
            { "WHQPCable", new[] { 12, 32, 36, 40, 44, 48, 52, 56 } },
            { "WHQPFuse", new[] { 12, 32, 36, 40, 44, 48, 52, 56 } },
            { "WHQPHvcb", new[] { 12, 32, 36, 40, 44, 48, 52, 56, 60 } },
            { "WHQPLvcb", new[] { 12, 32, 36, 40, 44, 48, 52, 56 } },
            { "WHQPSwitch", new[] { 12, 44, 48, 52, 56, 60, 64 } },
            { "WHQPLineCfg", new[] { 12, 64, 68, 72, 76 } },
            { "WHQPLineGrd", new[] { 12, 32, 44, 36, 40, 48 } },
            { "WHQPLinePhase", new[] { 12, 32, 44, 36, 40, 48 } },
            { "WHQPLineZ", new[] { 12, 32, 36, 40, 44, 48, 52, 56, 60, 64, 68 } },
            { "WHQPTrain", new[] { 12, 32, 36, 40, 44, 48, 52, 56 } },
            { "WHQPXfmr", new[] { 12, 32, 36, 40, 44, 48, 52, 56 } },
        };

        static unsafe string NativeRecord(byte* rec, int[] offsets)
        {
            return string.Join(",", offsets.Select(o => new string(AtlStrings.Get(*(int*)(rec + o)))));
        }

        /// <summary>The quick-pick dialog of the given name on a record vector (first, last, end) and the element's record.</summary>
        static unsafe Form NewQuickPick(string name, WHAccItem* acc, CLibDialog* host, byte* element, byte** vec)
        {
            switch (name)
            {
                case "WHQPLvcb":
                    WHQPLvcb lvcb = new WHQPLvcb(acc);
                    lvcb.HookHost(host);
                    lvcb.HookType((CWHLvcbType*)element, (libs::fvl*)vec);
                    return lvcb;
                case "WHQPCable":
                    WHQPCable cable = new WHQPCable(acc);
                    cable.HookHost(host);
                    cable.HookType((CWHCableType*)element, (libs::CableTypeVector*)vec);
                    return cable;
                case "WHQPHvcb":
                    WHQPHvcb hvcb = new WHQPHvcb(acc);
                    hvcb.HookHost(host);
                    hvcb.HookType((CWHHvcbType*)element, (libs::fvm*)vec);
                    return hvcb;
                case "WHQPSwitch":
                    WHQPSwitch sw = new WHQPSwitch(acc);
                    sw.HookHost(host);
                    sw.HookType((CWHSwitchType*)element, (libs::fvk*)vec);
                    return sw;
                case "WHQPLineCfg":
                    WHQPLineCfg cfg = new WHQPLineCfg(acc);
                    cfg.HookHost(host);
                    cfg.HookType((libs::CWHLineCfgType*)element, (libs::fsz*)vec);
                    return cfg;
                case "WHQPLineGrd":
                    WHQPLineGrd grd = new WHQPLineGrd(acc);
                    grd.HookHost(host);
                    grd.HookType((libs::CWHLineGrdType*)element, (libs::fsy*)vec);
                    return grd;
                case "WHQPLinePhase":
                    WHQPLinePhase ph = new WHQPLinePhase(acc);
                    ph.HookHost(host);
                    ph.HookType((libs::CWHLinePhaseType*)element, (libs::fsx*)vec);
                    return ph;
                case "WHQPLineZ":
                    WHQPLineZ lz = new WHQPLineZ(acc);
                    lz.HookHost(host);
                    lz.HookType((libs::CWHLineZType*)element, (libs::fvo*)vec);
                    return lz;
                case "WHQPTrain":
                    WHQPTrain train = new WHQPTrain(acc);
                    train.HookHost(host);
                    train.HookType((libs::CWHTrainType*)element, (libs::fvp*)vec);
                    return train;
                case "WHQPXfmr":
                    WHQPXfmr xfmr = new WHQPXfmr(acc);
                    xfmr.HookHost(host);
                    xfmr.HookType((libs::CWHXfmrType*)element, (libs::fvn*)vec);
                    return xfmr;
            }
            WHQPFuse fuse = new WHQPFuse(acc);
            fuse.HookHost(host);
            fuse.HookType((CWHFuseType*)element, (FuseTypeVector*)vec);
            return fuse;
        }

        static unsafe int LibsQuickPick(string name, string path, int pick)
        {
            int[] offsets = QuickPickOffsets[name];
            string[] header;
            List<string[]> rows = ReadCsv(path, out header);
            int size = name == "WHQPLineCfg" ? sizeof(libs::CWHLineCfgType) : name == "WHQPLineGrd" ? sizeof(libs::CWHLineGrdType) : name == "WHQPLinePhase" ? sizeof(libs::CWHLinePhaseType) : name == "WHQPLineZ" ? sizeof(libs::CWHLineZType) : name == "WHQPTrain" ? sizeof(libs::CWHTrainType) : name == "WHQPXfmr" ? sizeof(libs::CWHXfmrType) : name == "WHQPCable" ? sizeof(CWHCableType) : name == "WHQPHvcb" ? sizeof(CWHHvcbType) : name == "WHQPLvcb" ? sizeof(CWHLvcbType) : name == "WHQPSwitch" ? sizeof(CWHSwitchType) : sizeof(CWHFuseType);
            List<IntPtr> blocks = new List<IntPtr>();
            Func<int, IntPtr> alloc = n => { IntPtr p = Marshal.AllocHGlobal(n); blocks.Add(p); for (int i = 0; i < n; i++) ((byte*)p)[i] = 0; return p; };
            byte* recs = (byte*)alloc(size * rows.Count);
            for (int r = 0; r < rows.Count; r++)
                for (int c = 0; c < offsets.Length; c++)
                    *(int*)(recs + r * size + offsets[c]) = AtlStrings.Add(c < rows[r].Length ? rows[r][c] : "");
            byte* element = (byte*)alloc(size);
            Buffer.MemoryCopy(recs, element, size, size);
            byte** vec = (byte**)alloc(3 * sizeof(IntPtr));
            vec[0] = recs;
            vec[1] = vec[2] = recs + size * rows.Count;
            Form dlg = NewQuickPick(name, (WHAccItem*)alloc(sizeof(WHAccItem)), (CLibDialog*)alloc(sizeof(CLibDialog)), element, vec);
            try
            {
                dlg.Show();
                Application.DoEvents();
                DataGridView grid = AllControls(dlg).OfType<DataGridView>().First();
                Console.WriteLine("rows: " + grid.Rows.Count + ", current: " + grid.CurrentRow.Index);
                grid.CurrentCell = grid.Rows[pick].Cells[0];
                AllControls(dlg).OfType<Button>().First(b => b.Name == "buttonOK").PerformClick();
                Console.WriteLine("DialogResult: " + dlg.DialogResult);
                Console.WriteLine("element: " + NativeRecord(element, offsets));
            }
            finally
            {
                dlg.Dispose();
                blocks.ForEach(Marshal.FreeHGlobal);
            }
            return 0;
        }

        /// <summary>
        /// Opens a wind-turbine generator dialog on a made library dialog: the accessor holds one manufacturer and one
        /// model record (marked), the size record carries <paramref name="sizeId"/>; a value is typed into the first
        /// box and the box left, then Help and Cancel are pressed.
        /// </summary>
        static unsafe int LibsWindTurbine(string name, int sizeId, string value)
        {
            List<IntPtr> blocks = new List<IntPtr>();
            Func<int, IntPtr> alloc = n => { IntPtr p = Marshal.AllocHGlobal(n); blocks.Add(p); for (int i = 0; i < n; i++) ((byte*)p)[i] = 0; return p; };
            CLibDialog* host = (CLibDialog*)alloc(sizeof(CLibDialog));
            System.Drawing.Bitmap enabled = new System.Drawing.Bitmap(16, 16), disabled = new System.Drawing.Bitmap(16, 16);
            host->m_utility.m_hbmEnabled = enabled.GetHbitmap();
            host->m_utility.m_hbmDisabled = disabled.GetHbitmap();
            LibAccWTGenEx* acc = (LibAccWTGenEx*)alloc(sizeof(LibAccWTGenEx));
            acc->m_pMfrs = alloc(sizeof(libs::CWindTbGenMfrType));
            acc->m_pModels = alloc(sizeof(libs::CWindTbGenModelType));
            *(int*)acc->m_pMfrs = 11;
            *(int*)acc->m_pModels = 22;
            libs::CWindTbGenMfrType* mfr = (libs::CWindTbGenMfrType*)alloc(sizeof(libs::CWindTbGenMfrType));
            libs::CWindTbGenModelType* model = (libs::CWindTbGenModelType*)alloc(sizeof(libs::CWindTbGenModelType));
            libs::CWindTbGenModelType* size = (libs::CWindTbGenModelType*)alloc(sizeof(libs::CWindTbGenModelType));
            *(int*)((byte*)size + 16) = sizeId;
            Form dlg;
            switch (name)
            {
                case "WTGDynCKT":
                    WTGDynCKT dyn = new WTGDynCKT { m_pLibAcc = acc };
                    dyn.HookHost(host); dyn.HookMfr(mfr); dyn.HookModel(model); dyn.HookSize(size);
                    dlg = dyn;
                    break;
                case "WTGOtherType1":
                    WTGOtherType1 other = new WTGOtherType1 { m_pLibAcc = acc };
                    other.HookHost(host); other.HookMfr(mfr); other.HookModel(model); other.HookSize(size);
                    dlg = other;
                    break;
                default:
                    WTGPitchType12 pitch = new WTGPitchType12();
                    pitch.HookHost(host); pitch.HookMfr(mfr); pitch.HookModel(model); pitch.HookSize(size);
                    dlg = pitch;
                    break;
            }
            try
            {
                dlg.Show();
                Application.DoEvents();
                Console.WriteLine("window published: " + (host->m_hWnd == dlg.Handle.ToInt32()) + ", size id: " + host->m_nSizeId + ", manufacturer read: " + *(int*)mfr + ", model read: " + *(int*)model);
                MelraTo.NumericTextBox box = AllControls(dlg).OfType<MelraTo.NumericTextBox>().OrderBy(b => b.TabIndex).First();
                box.Focus();
                box.Text = value;
                typeof(Control).GetMethod("OnLeave", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(box, new object[] { EventArgs.Empty });
                Console.WriteLine(box.Name + " = " + box.Text + ", library modified: " + host->m_bModified);
                Func<string, Button> button = n => (Button)dlg.GetType().GetField(n, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(dlg);
                NativeEvents.Last = null;
                button("m_buttonHelp").PerformClick();
                Console.WriteLine("help: " + NativeEvents.Last);
                button("m_buttonCancel").PerformClick();
                Console.WriteLine("after Cancel, window published: " + (host->m_hWnd != 0));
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

        static int LibsHelp(uint id)
        {
            try
            {
                new COvrdBandCallbackWrapper().OnCommandHelp(id);
                Console.WriteLine("help sent");
            }
            catch (Exception e) when (e is EntryPointNotFoundException || e is DllNotFoundException)
            {
                Console.WriteLine("help for " + id + " ends at user32 (" + e.GetType().Name + ")");
            }
            return 0;
        }
    }
}

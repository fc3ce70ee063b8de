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
        /// </summary>
        public static int libsdll(string[] args)
        {
            if (args.Length < 2)
            {
                Console.WriteLine("usage: MainApp libsdll <CableSelectorCtrl|RelayQuickPickGridView|normalize|help> <input> [args]");
                return 1;
            }
            switch (args[0])
            {
                case "CableSelectorCtrl": return LibsCableSelector(args[1], args.Length > 2 ? args[2] : null, args.Length > 3 ? int.Parse(args[3]) : 0);
                case "RelayQuickPickGridView": return LibsRelayGrid(args[1], args.Length > 2 ? int.Parse(args[2]) : 0);
                case "normalize": return LibsNormalize(args[1]);
                case "help": return LibsHelp(uint.Parse(args[1]));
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

// Host side of 064_LanleRo: the verb "datamanager" opens the distribution data manager grid
// with a plain dialog side (English units, a warehouse list from the command line), loads the
// records of a CSV file, edits them as the user would and prints rows, filters and the layout.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using LanleRo;

namespace MainApp
{
    /// <summary>The data manager dialog's side: prints what the grid asks of it.</summary>
    public class DataManagerDialogHost : IDistribDataManagerDlg
    {
        public List<string> Log = new List<string>();
        public List<object[]> Warehouse = new List<object[]>();

        public void EnableUpdate(bool enable) { }
        public void OnGridSelectionChanged() { Log.Add("selection changed"); }
        public void ShowFeeder(int holderID) { Log.Add("show feeder of " + holderID); }
        public void ShowFeederSection(int holderID) { Log.Add("show feeder section of " + holderID); }
        public void ShowLaterals(int holderID) { Log.Add("show laterals of " + holderID); }
        public bool IsUnitEnglish() { return true; }
        public void ReloadWarehouse(DataTable warehouse)
        {
            foreach (object[] row in Warehouse)
                warehouse.Rows.Add(row);
        }
        public int GetLengthUnit(string unit) { return unit == "mi" ? 1 : unit == "m" ? 2 : unit == "km" ? 3 : 0; }
    }

    public static partial class Verbs
    {
        /// <summary>Fills a record from the text fields: feeder, name, GID, kV, warehouse ID, shape length, in service.</summary>
        public static unsafe void FillRecord(DataManItem* item, string[] row)
        {
            DataManItem.SetText(item->m_szFeeder, row[0]);
            DataManItem.SetText(item->m_szEquipName, row[1]);
            item->m_gid = uint.Parse(row[2], CultureInfo.InvariantCulture);
            item->m_fGISKV = item->m_fRatedKV = float.Parse(row[3], CultureInfo.InvariantCulture);
            DataManItem.SetText(item->m_szWarehouseID, row[4]);
            item->m_dShapeLen = double.Parse(row[5], CultureInfo.InvariantCulture);
            item->m_bInService = row[6] == "1";
            item->m_nInsState = 0;
        }

        /// <summary>
        /// datamanager &lt;items.csv&gt;: lines of feeder, equipment name, GID (element type code), kV,
        /// warehouse ID, shape length, in service (1/0), after a header line.
        /// </summary>
        public static unsafe int datamanager(string[] args)
        {
            if (args.Length < 1)
            {
                Console.WriteLine("usage: MainApp datamanager <items.csv>");
                return 1;
            }
            string[] header;
            List<string[]> rows = ReadCsv(args[0], out header);
            DataManagerDialogHost host = new DataManagerDialogHost();
            host.Warehouse.Add(new object[] { "0", "OH-336", "13.8" });
            host.Warehouse.Add(new object[] { "1", "UG-500", "4.16" });
            if (DistribDataManagerGrid.m_mapInsState.Count == 0)
            {
                string[] states = { "As-built", "New", "Future", "Moved", "Modified", "Removed", "Warehouse", "Abandoned", "Repair Shop", "Other" };
                for (int i = 0; i < states.Length; i++)
                {
                    DistribDataManagerGrid.m_mapInsState[i] = states[i];
                    DistribDataManagerGrid.m_mapInsStateRev[states[i]] = i;
                }
                DistribDataManagerGrid.m_mapClasses[2] = "Primary";
            }
            GCHandle handle = GCHandle.Alloc(host);
            CDistribDataManagerDlg_CLR* dlg = (CDistribDataManagerDlg_CLR*)Marshal.AllocHGlobal(sizeof(CDistribDataManagerDlg_CLR));
            dlg->m_hManaged = GCHandle.ToIntPtr(handle);
            DataManItem* item = (DataManItem*)Marshal.AllocHGlobal(sizeof(DataManItem));
            try
            {
                DistribDataManagerGrid grid = new DistribDataManagerGrid();
                Form form = HostForm(grid);
                grid.Initialize(IntPtr.Zero, dlg);
                grid.PrepareShow();
                for (int i = 0; i < rows.Count; i++)
                {
                    *item = new DataManItem();
                    item->m_nClass = 2;
                    FillRecord(item, rows[i]);
                    grid.AddRecord(i, item);
                }
                grid.UpdateLength();
                grid.ClearDirty();
                Console.WriteLine("records (" + grid.GetTotalCount() + "):");
                PrintRows(grid);
                grid.ClearSelection();
                grid.CurrentCell = grid[2, 0];
                grid.SetWarehouseIDToSelection("OH-336");
                Console.WriteLine("warehouse OH-336 set on row 0: dirty=" + grid.IsRowDirty(0) + ", row 1 dirty=" + grid.IsRowDirty(1));
                grid.GetRecord(0, item);
                Console.WriteLine("record 0 back: warehouse " + DataManItem.GetText(item->m_szWarehouseID) + ", rated kV " + item->m_fRatedKV);
                Console.WriteLine("find \"" + rows[rows.Count - 1][1] + "\": " + grid.FindNext(rows[rows.Count - 1][1], "Equip Name") + " at row " + (grid.SelectedRows.Count > 0 ? grid.SelectedRows[0].Index : -1));
                grid.FilterBy(new FilterItem[] { new FilterItem(2, new object[] { rows[0][0] }) });
                Console.WriteLine("filtered to feeder " + rows[0][0] + ":");
                PrintRows(grid);
                string layout = grid.GetLayout();
                grid.Columns["FDR_NAME"].Width = 10;
                grid.ApplyLayout(layout);
                Console.WriteLine("layout restored: feeder column width " + grid.Columns["FDR_NAME"].Width);
                form.Close();
            }
            finally
            {
                Marshal.FreeHGlobal((IntPtr)item);
                Marshal.FreeHGlobal((IntPtr)dlg);
                handle.Free();
            }
            foreach (string line in host.Log)
                Console.WriteLine("dialog: " + line);
            return 0;
        }
    }
}

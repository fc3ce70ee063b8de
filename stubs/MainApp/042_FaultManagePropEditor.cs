// Host side of 042_FaultManagePropEditor: the verb "faultmanage" fills the faulted-device grid
// from a CSV file, deletes the first row as the user would, and prints rows and list.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using FaultManagePropEditor;

namespace MainApp
{
    public static partial class Verbs
    {
        /// <summary>faultmanage &lt;rows.csv&gt;: lines of faulted time, device ID, phase (after a header line).</summary>
        public static int faultmanage(string[] args)
        {
            if (args.Length < 1)
            {
                Console.WriteLine("usage: MainApp faultmanage <rows.csv>");
                return 1;
            }
            string[] header;
            List<string[]> rows = ReadCsv(args[0], out header);
            FaultedDevices devices = new FaultedDevices();
            FaultManageFaultedDevice grid = new FaultManageFaultedDevice();
            Form form = HostForm(grid);
            grid.Initialize(IntPtr.Zero, devices);
            int id = 1;
            foreach (string[] row in rows)
            {
                FaultedDeviceItem item = new FaultedDeviceItem();
                item.m_faultedTime = row[0];
                item.m_deviceID = row[1];
                item.m_phaseType = row.Length > 2 ? row[2] : "";
                item.m_gid = 1;
                item.m_iid = id++;
                devices.m_items.Add(item);
                grid.AddRow(item);
            }
            grid.SelectionUpdated += (s, e) => Console.WriteLine("selected: " + (grid.GetSelectedItem() != null ? grid.GetSelectedItem().m_deviceID : "none"));
            grid.ClearSelection();
            grid.CurrentCell = grid[0, 0];
            grid.Rows[0].Selected = true;
            grid.DeleteSelectedRows();
            Console.WriteLine("rows after deleting the first:");
            PrintRows(grid);
            Console.WriteLine("faulted devices: " + string.Join(", ", devices.m_items.Select(i => i.m_deviceID)));
            form.Close();
            return 0;
        }
    }
}

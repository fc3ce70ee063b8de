// Host side of 041_SwitchOptPropEditor (with 042's device grid): the verb "switchopt" builds the
// feeder groups and devices of a switching optimisation from a CSV file, links the two grids,
// selects the first feeder and prints what each grid then shows.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using SwitchOptPropEditor;

namespace MainApp
{
    public static partial class Verbs
    {
        /// <summary>
        /// switchopt &lt;rows.csv&gt;: lines of group, feeder, substation, device, type, kV, status
        /// (Open/Close), changeable (true/false), after a header line.
        /// </summary>
        public static int switchopt(string[] args)
        {
            if (args.Length < 1)
            {
                Console.WriteLine("usage: MainApp switchopt <rows.csv>");
                return 1;
            }
            string[] header;
            List<string[]> rows = ReadCsv(args[0], out header);
            SwitchOptFeeders feeders = new SwitchOptFeeders();
            SwitchOptDevices devices = new SwitchOptDevices();
            foreach (string[] row in rows)
            {
                int group = int.Parse(row[0], CultureInfo.InvariantCulture);
                if (!feeders.m_items.Any(f => f.m_dynaFeeder == row[1]))
                    feeders.m_items.Add(new FeederItem { m_group = group, m_dynaFeeder = row[1], m_substation = row[2], m_gid = 1, m_iid = feeders.m_items.Count + 1 });
                bool closed = row[6] == "Close";
                devices.m_items.Add(new DeviceItem { m_group = group, m_deviceID = row[3], m_station = row[2], m_deviceType = row[4], m_kv = row[5], m_statusClose = closed, m_configStatusClose = closed, m_changeableByStudy = bool.Parse(row[7]) });
            }
            Panel panel = new Panel();
            SwitchOptGroup groupGrid = new SwitchOptGroup();
            SwitchOptDevice deviceGrid = new SwitchOptDevice();
            groupGrid.Dock = DockStyle.Top;
            deviceGrid.Dock = DockStyle.Fill;
            panel.Controls.Add(deviceGrid);
            panel.Controls.Add(groupGrid);
            Form form = HostForm(panel);
            groupGrid.Initialize(IntPtr.Zero, feeders);
            deviceGrid.Initialize(IntPtr.Zero, devices);
            foreach (FeederItem feeder in feeders.m_items)
                groupGrid.AddRow(feeder);
            foreach (DeviceItem device in devices.m_items)
                deviceGrid.AddRow(device);
            Console.WriteLine("feeders:");
            PrintRows(groupGrid);
            Console.WriteLine("devices: " + deviceGrid.CountCheckedDevices() + " of " + deviceGrid.Rows.Count + " fixed by the user");
            PrintRows(deviceGrid);
            groupGrid.OnCalcOptionChanged(devices);
            feeders.UnselectAll();
            feeders.m_items[0].m_selected = true;
            devices.ObservableUpdated();
            Console.WriteLine("devices of the groups of selected feeder " + feeders.m_items[0].m_dynaFeeder + ":");
            PrintRows(deviceGrid);
            deviceGrid.SetDeviceChecks(true);
            Console.WriteLine("all fixed: " + string.Join(", ", devices.m_items.Select(d => d.m_deviceID + (d.m_changeableByStudy ? " study" : " fixed"))));
            form.Close();
            return 0;
        }
    }
}

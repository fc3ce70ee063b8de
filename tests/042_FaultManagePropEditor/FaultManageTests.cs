using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FaultManagePropEditor;
using MainApp;
using SwitchOptPropEditor;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class FaultManageTests
{
    [Fact]
    public void FaultManageVerb_DeletedRowLeavesTheList()
    {
        string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".csv");
        File.WriteAllText(path, "Time,Device,Phase\n10:00,CB1,ABC\n10:05,CB2,A\n");
        TextWriter old = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        try { Assert.Equal(0, Verbs.faultmanage(new[] { path })); }
        finally { Console.SetOut(old); }
        string text = output.ToString().Replace("\r", "");
        Assert.Contains("rows after deleting the first:\n  10:05 | CB2 | A\n", text);
        Assert.Contains("faulted devices: CB2\n", text);
    }

    [Fact]
    public void DeleteSelectedRows_RemovesEverySelectedItemOnly()
    {
        FaultedDevices devices = new FaultedDevices();
        FaultManageFaultedDevice grid = new FaultManageFaultedDevice();
        Form form = Verbs.HostForm(grid);
        grid.Initialize(IntPtr.Zero, devices);
        foreach (string id in new[] { "A", "B", "C" })
        {
            FaultedDeviceItem item = new FaultedDeviceItem { m_deviceID = id, m_faultedTime = "t", m_phaseType = "ABC" };
            devices.m_items.Add(item);
            grid.AddRow(item);
        }
        grid.ClearSelection();
        grid.Rows[0].Selected = true;
        grid.Rows[2].Selected = true;
        grid.DeleteSelectedRows();
        Assert.Equal(new[] { "B" }, devices.m_items.Select(i => i.m_deviceID).ToArray());
        Assert.Equal(1, grid.Rows.Count);
        Assert.Null(devices.GetItem("A"));
        Assert.Same(devices.m_items[0], devices.GetItem(0, 0));
        grid.ClearEverything();
        Assert.Equal(0, grid.Rows.Count);
        form.Close();
    }

    [Fact]
    public void DeviceGrid_TickFixesTheDeviceAndUntickRestoresItsConfigStatus()
    {
        SwitchOptDevices devices = new SwitchOptDevices();
        DeviceItem device = new DeviceItem { m_deviceID = "SW1", m_statusClose = false, m_configStatusClose = true, m_changeableByStudy = true };
        devices.m_items.Add(device);
        SwitchOptDevice grid = new SwitchOptDevice();
        Form form = Verbs.HostForm(grid);
        grid.Initialize(IntPtr.Zero, devices);
        grid.AddRow(device);
        Assert.Equal(0, grid.CountCheckedDevices());
        Assert.Equal("Open", grid.Rows[0].Cells["Status"].Value);
        grid.SetDeviceChecks(true);
        Assert.False(device.m_changeableByStudy);
        Assert.False(grid.Rows[0].Cells["Status"].ReadOnly);
        grid.Rows[0].Cells["Status"].Value = "Open";
        Assert.False(device.m_statusClose);
        grid.SetDeviceChecks(false);
        Assert.True(device.m_changeableByStudy);
        Assert.True(device.m_statusClose);
        Assert.Equal("Close", grid.Rows[0].Cells["Status"].Value);
        form.Close();
    }
}

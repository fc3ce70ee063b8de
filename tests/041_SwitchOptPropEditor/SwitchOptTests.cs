using System;
using System.IO;
using System.Windows.Forms;
using MainApp;
using MelraTo;
using SwitchOptPropEditor;
using UNBShortCircuitStudyEditor;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class SwitchOptTests
{
    [Fact]
    public void SwitchOptVerb_DeviceListFollowsTheSelectedFeeder()
    {
        string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".csv");
        File.WriteAllText(path, "Group,Feeder,Substation,Device,Type,kV,Status,Changeable\n0,F1,SubA,SW1,Switch,13.8,Close,true\n0,F1,SubA,SW2,Recloser,13.8,Open,false\n1,F2,SubB,SW3,Switch,4.16,Close,true\n");
        TextWriter old = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        try { Assert.Equal(0, Verbs.switchopt(new[] { path })); }
        finally { Console.SetOut(old); }
        string text = output.ToString().Replace("\r", "");
        Assert.Contains("devices: 1 of 3 fixed by the user", text);
        int filtered = text.IndexOf("devices of the groups of selected feeder F1:");
        Assert.True(filtered > 0);
        string after = text.Substring(filtered);
        Assert.Contains("SW2", after.Substring(0, after.IndexOf("all fixed")));
        Assert.DoesNotContain("SW3", after.Substring(0, after.IndexOf("all fixed")));
        Assert.Contains("all fixed: SW1 fixed, SW2 fixed, SW3 study", text);
    }

    [Fact]
    public void GroupGrid_SameFeederOnceAndGroupFilterOnlyKnownNames()
    {
        SwitchOptFeeders feeders = new SwitchOptFeeders();
        SwitchOptGroup grid = new SwitchOptGroup();
        Form form = Verbs.HostForm(grid);
        grid.Initialize(IntPtr.Zero, feeders);
        FeederItem feeder = new FeederItem { m_group = 1, m_dynaFeeder = "F1", m_gid = 3, m_iid = 9 };
        feeders.m_items.Add(feeder);
        grid.AddRow(feeder);
        grid.AddRow(feeder);
        Assert.Equal(1, grid.Rows.Count);
        Assert.Equal(3, grid.GetGID(0));
        Assert.Equal(1, grid.GetGroupIndex(0));
        Assert.Equal(0, grid.GetGID(5));
        grid.RebuildAllFilters();
        GridViewFilterItem filter = grid.GetColumnFilterItem(0);
        grid.SetGroupFilter(1, false);
        Assert.False(filter.checkedStatus[SwitchOptGridView.GetGroupName(1)]);
        grid.SetGroupFilter(7, false);
        Assert.False(filter.checkedStatus.ContainsKey(SwitchOptGridView.GetGroupName(7)));
        form.Close();
    }

    [Fact]
    public void FaultLocation_EditMarksModifiedUntilReset()
    {
        UNBSCFaultLocation grid = new UNBSCFaultLocation();
        Form form = Verbs.HostForm(grid);
        Assert.True(grid.Initialize(1));
        Assert.False(grid.IsModified());
        grid.OnGrid_CellValueChanged(grid, new DataGridViewCellEventArgs(0, 0));
        Assert.True(grid.IsModified());
        grid.IsModified(false);
        Assert.False(grid.IsModified());
        form.Close();
    }
}

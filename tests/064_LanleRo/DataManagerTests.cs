using System;
using System.IO;
using MainApp;
using LanleRo;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class DataManagerTests
{
    [Fact]
    public void DataManagerVerb_WarehouseFindFilterAndLayout()
    {
        string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".csv");
        File.WriteAllText(path, "Feeder,Name,GID,kV,Warehouse,ShapeLen,InService\nFDR1,L-101,2417033217,13.8,,120,1\nFDR1,C-102,2416967681,13.8,UG-500,60,1\nFDR2,B-201,2181562369,4.16,,0,0\n");
        TextWriter old = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        try { Assert.Equal(0, Verbs.datamanager(new[] { path })); }
        finally { Console.SetOut(old); }
        string text = output.ToString().Replace("\r", "");
        Assert.Contains("records (3):", text);
        Assert.Contains("| L-101 | Line | 13.8 | 13.8 |", text);
        Assert.Contains("warehouse OH-336 set on row 0: dirty=True, row 1 dirty=False", text);
        Assert.Contains("record 0 back: warehouse OH-336, rated kV 13.8", text);
        Assert.Contains("find \"B-201\": True at row 2", text);
        string filtered = text.Substring(text.IndexOf("filtered to feeder FDR1:"));
        Assert.DoesNotContain("B-201", filtered.Substring(0, filtered.IndexOf("layout restored")));
        Assert.Contains("layout restored: feeder column width 100", text);
        Assert.Contains("dialog: selection changed", text);
    }

    [Fact]
    public void Warehouse_OnlyTheStockKindsOfTheEditorTakeOne()
    {
        Assert.True(DistribDataManagerGrid.SupportedWarehouse("Line"));
        Assert.True(DistribDataManagerGrid.SupportedWarehouse("Track Segment"));
        Assert.False(DistribDataManagerGrid.SupportedWarehouse("Bus"));
    }
}

using System;
using System.IO;
using MainApp;
using Xunit;

public class EditorPaneTests
{
    static string RunOn(string control, string csv)
    {
        string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".csv");
        File.WriteAllText(path, csv);
        TextWriter old = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        try { Assert.Equal(0, Verbs.melrato(new[] { control, path })); }
        finally { Console.SetOut(old); File.Delete(path); }
        return output.ToString().Replace("\r", "");
    }

    [Fact]
    public void EditorGrids_ValuesInEditedValuesOut()
    {
        string scc = RunOn("CableProtectionSCCurrentGrid", "fault,cmax,cmin,umax,umin\n3-Phase,12.5,8.1,12.5,8.1\nLine-Ground,10.2,6.3,10.2,6.3\n");
        Assert.Contains("3-Phase: calc 12.5/8.1 kA, user 12.5/0.25 kA\n", scc);
        Assert.Contains("Line-Ground: calc 10.2/6.3 kA, user 9.5/6.3 kA\n", scc);
        // the added row copies the row above and goes before the last anchor row
        string vfd = RunOn("VFDStartingFrequency", "time,freq,vhz,type\n0,10,100,0\n2,50,100,1\n5,100,100,0\n");
        Assert.Contains("  active=True t=2 s f=55 % V/Hz=100 % type=1\n  active=True t=2 s f=55 % V/Hz=100 % type=0\n  active=True t=5 s f=100 % V/Hz=100 % type=0\n  modified=True", vfd);
        string pq = RunOn("WTGenPQCurvePointsGrid", "kw,cap,ind\n0,40,-40\n100,30,-5\n");
        Assert.Contains("  0 | 40 | -40\n  100 | 30 | -5\n", pq);
        // a new output gets the next free ID and the level list of its element
        string outputs = RunOn("UREditOutputGrid", "id,element,level\nDO1,51P,Any\nDO2,JAM,\n");
        Assert.Contains("  DO1: 51P Any\n  DO2: JAM \n  DO3: 51P OC2\n", outputs);
    }

    [Fact]
    public void Panes_SortColourAndDateCells()
    {
        string afra = RunOn("AFRAResultCtrl", "id,type,Energy,Boundary\nB2,1,12.25,900\nB1,1,4.5,1000\nB3,1,8,400\nB0,2,12.25,900\n");
        Assert.Contains("  B1 | 4.5 | 1000\n  B0 | 12.25 | 900\n  B2 | 12.25 | 900\n  B3 | 8 | 400\n", afra);
        string watt = RunOn("WattMeterOnline", "tag,scanned,setpoint,verified\nWatt,10.5,11,true\nVar,3.2,3,false\n");
        Assert.Contains("Watt: scanned 10.5, set point 11 in Red\n", watt);
        Assert.Contains("Var: scanned 3.2, set point 3 in WindowText\n", watt);
        Assert.Contains("Watt SLE box after a disagreeing state: 5\n", watt);
        string table = RunOn("LordelinDataTbl", "date,time,when,value\n2026-03-07,07:05:09,2026-03-07 13:30:00,3.456\n");
        Assert.Contains("  3/7/2026 | 7:5:9 | 3/7/2026 13:30:0 | 3.46\n", table);
    }
}

using System;
using System.Data;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Xml;
using DraleLix;
using TCCConvert;
using Xunit;

// The device library file of the accessors is process-wide.
[Collection("LibAcc")]
public class DataExTests
{
    const string Plt = @"<PLT><DEVICES>
  <CABLE><ID>11</ID><NAME>C1</NAME><LABELSTRINGS/><CUSTOM_LABEL>0</CUSTOM_LABEL><ASSOCIATED_DEVICE>0</ASSOCIATED_DEVICE><SIZE/><CLASS>1</CLASS><PHASE>1</PHASE><VOLTS>480</VOLTS><MAT/><COND>true</COND><INS>1</INS></CABLE>
  <CABLE><ID>13</ID><NAME>C2</NAME><LABELSTRINGS/><CUSTOM_LABEL>1</CUSTOM_LABEL><ASSOCIATED_DEVICE>0</ASSOCIATED_DEVICE><SIZE/><CLASS>1</CLASS><PHASE>1</PHASE><VOLTS>480</VOLTS><MAT/><COND>true</COND><INS>1</INS></CABLE>
  <TRANS><ID>12</ID><NAME>T1</NAME><LABELSTRINGS/><CUSTOM_LABEL>0</CUSTOM_LABEL><ASSOCIATED_DEVICE>0</ASSOCIATED_DEVICE><CONN>1</CONN><IM>1</IM><KVA>1500</KVA><XFMR/><SYSTEM>0</SYSTEM><ANSI>false</ANSI><FAULT>false</FAULT><IEC>true</IEC></TRANS>
  <Fuse><ID>14</ID><NAME>F1</NAME><LABELSTRINGS/><CUSTOM_LABEL>0</CUSTOM_LABEL><ASSOCIATED_DEVICE>0</ASSOCIATED_DEVICE><MFR/><TYPE/><MODEL/><SIZE/><SHIFT/><CURRENT>20000</CURRENT><VOLTAGE>600</VOLTAGE></Fuse>
 </DEVICES><TCCS>
  <TCC><NAME>View1</NAME><SCALE><SCALE_CURRENT>10</SCALE_CURRENT><SCALE_VOLTAGE>480</SCALE_VOLTAGE></SCALE>
   <ITEMS><TCCCURVE><DEVID>11</DEVID></TCCCURVE><TCCCURVE><DEVID>12</DEVID></TCCCURVE></ITEMS></TCC>
  <TCC><NAME>View2</NAME><SCALE><SCALE_CURRENT>1</SCALE_CURRENT><SCALE_VOLTAGE>13800</SCALE_VOLTAGE></SCALE><ITEMS><TCCCURVE><DEVID>12</DEVID></TCCCURVE></ITEMS></TCC>
 </TCCS></PLT>";

    // The steps of CreateElements up to the hand-off to the host window (WM_COPYDATA).
    static readonly string[] Steps = { "ReadPPRepsAsCSVFiles", "SetColNames", "CleanupPPRepTables", "InitMapDB", "InitPDEFile",
        "InitMismatchLog", "ImportFuse", "ImportLVSolid", "ImportRelay", "ImportMtrRelay", "ImportMVSST", "ImportEM",
        "ImportMCP_OLH", "ImportMSC_OLH", "ImportMSC", "ImportCable", "ImportTransformer", "ImportMCP", "ImportTM",
        "ImportUserCurve", "CreateTCCs", "AddCommandsToPDEFile", "SaveMismatchLog" };

    static object Call(object o, string name, params object[] args)
    {
        foreach (MethodInfo m in typeof(DataEx).GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public))
            if (m.Name == name && m.GetParameters().Length == args.Length)
                return m.Invoke(o, args);
        throw new MissingMethodException(name);
    }

    static DataEx Project(out string dir, string existing = null, string fuses = "ID,Mfr,Type,Model,Size\n\"F,2\",MfrF,Fast\n")
    {
        dir = Path.Combine(Path.GetTempPath(), "tcc_" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        File.WriteAllText(Path.Combine(dir, "Cable.csv"), "ID,Cond,Size,Material,Voltage,Ins\nC1,1,#4/0 AWG,Copper,480,EPR\nC2,1,#2 AWG,Copper,480,EPR\n");
        File.WriteAllText(Path.Combine(dir, "XFmr.csv"), "ID,KVA,Connection,Z\nT1,1.5,Delta-Wye Solid Grd,5.75\n");
        File.WriteAllText(Path.Combine(dir, "Fuse.csv"), fuses);
        File.WriteAllText(Path.Combine(dir, "p.plt"), Plt);
        var dx = new DataEx(dir, Path.Combine(dir, "p.plt"), new ResourceManager("TCCConvert.Messages", typeof(DataEx).Assembly));
        if (existing != null)
        {
            File.WriteAllText(Path.Combine(dir, "ps.xml"), existing);
            dx.XMLFromPS = Path.Combine(dir, "ps.xml");
        }
        return dx;
    }

    static XmlDocument Convert(DataEx dx, string dir)
    {
        foreach (string step in Steps)
        {
            object ok = Call(dx, step);
            Assert.True(ok == null || (bool)ok, step);
        }
        var pde = new XmlDocument();
        pde.Load(Path.Combine(dir, "TCCConvert_PDE.XML"));
        return pde;
    }

    [Fact]
    public void Convert_WritesCablesTransformersAndTccViews()
    {
        string dir;
        XmlDocument pde = Convert(Project(out dir), dir);
        var cable = (XmlElement)pde.SelectSingleNode("//LAYOUT//CABLE[@ID='C1']");
        Assert.Equal("Add", cable.GetAttribute("PdeAction"));
        Assert.Equal("4/0", cable.GetAttribute("CabSize"));
        var xf = (XmlElement)pde.SelectSingleNode("//LAYOUT//XFORM2W[@ID='T1']");
        Assert.Equal("13.8", xf.GetAttribute("PrimkV"));
        Assert.Equal("0.48", xf.GetAttribute("SeckV"));
        Assert.Equal("0", xf.GetAttribute("Phase"));
        var view = (XmlElement)pde.SelectSingleNode("//STAR/STARVIEW[@ID='View1' and @PdeAction='Overwrite']");
        Assert.Equal("C1|T1", view.GetAttribute("SelectList"));
        Assert.Equal("480", ((XmlElement)view.SelectSingleNode(".//XAxis")).GetAttribute("BaseValue"));

        var log = new XmlDocument();
        log.Load(Path.Combine(dir, "TCCConvert_Log.XML"));
        Assert.NotNull(log.SelectSingleNode("//PowerPlotReportNotFound/Relay"));
        Assert.NotNull(log.SelectSingleNode("//UnexpectedNumberOfAttributes/Fuse"));
        Assert.Contains("PowerPlot TCC Conversion Log", File.ReadAllText(Path.Combine(dir, "TCCConvert_Log.txt")));
    }

    [Fact]
    public void ExistingElements_AreChangedAndClashingIdsRenamed()
    {
        string dir;
        XmlDocument pde = Convert(Project(out dir, "<PDE><COMPONENTS><CABLE ID='C1' IID='7'/><BUS ID='T1' IID='8'/></COMPONENTS><STAR><STARVIEW ID='View2'/></STAR></PDE>"), dir);
        Assert.Equal("Modify", ((XmlElement)pde.SelectSingleNode("//CHANGES/CABLE[@ID='C1']")).GetAttribute("PdeAction"));
        Assert.Null(pde.SelectSingleNode("//LAYOUT//CABLE[@ID='C1']"));
        Assert.NotNull(pde.SelectSingleNode("//LAYOUT//XFORM2W[@ID='T1-1']"));
        Assert.Equal("C1|T1-1", ((XmlElement)pde.SelectSingleNode("//STARVIEW[@ID='View1' and @PdeAction='Overwrite']")).GetAttribute("SelectList"));
        Assert.NotNull(pde.SelectSingleNode("//STARVIEW[@ID='View2-1' and @SelectList='T1-1']"));
        var log = new XmlDocument();
        log.Load(Path.Combine(dir, "TCCConvert_Log.XML"));
        Assert.NotNull(log.SelectSingleNode("//XFmr/IDMatchingWithDiffElementType/Item[@ID='T1']"));
    }

    // The first steps of CreateElements, then the log section that the import step selects.
    static DataEx Prepared(out string dir, string logType)
    {
        DataEx dx = Project(out dir, null, "ID,Mfr,Type,Model,Size\nF1,MfrF,Fast,F-1,30A\n");
        foreach (string step in new[] { "ReadPPRepsAsCSVFiles", "SetColNames", "CleanupPPRepTables", "InitMapDB", "InitPDEFile", "InitMismatchLog" })
            Call(dx, step);
        var log = (TELTERIX.ETXmlLog)typeof(DataEx).GetField("m_XmlLog", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dx);
        log.Type3P_ID = logType;
        log.ItemID = "Q1";
        return dx;
    }

    static void Library(params string[] lines)
    {
        string file = Path.Combine(Path.GetTempPath(), "lib_" + Guid.NewGuid().ToString("N") + ".txt");
        File.WriteAllLines(file, lines);
        NativeLib.LibraryFile = file;
    }

    [Fact]
    public void Fuse_BehindTheMapQuery_TakesLibraryRatingsOrLogsTheMiss()
    {
        Library("[Fuse|ANSI|AC|MfrF|F-1|0.6|Fast|30A]", "continuousamp=30", "interruptingka=200", "testpf=15");
        string dir;
        DataEx dx = Prepared(out dir, "Fuse");
        DataTable dt = ((DataSet)typeof(DataEx).GetField("m_dsPPReps", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dx)).Tables["Fuse"];
        Assert.Equal(1, dt.Rows.Count);
        // the decoded map reference: Standard|ACDC|Manufacturer|Model|kV|Speed|Size|Interrupt
        Call(dx, "CreateACFuse", dt.Rows[0], "ANSI|AC|MfrF|F-1|0.6|Fast|30A|200".Split('|'));
        Call(dx, "CreateACFuse", dt.Rows[0], "ANSI|AC|MfrF|F-9|0.6|Fast|30A|200".Split('|'));
        Call(dx, "AddCommandsToPDEFile");
        Call(dx, "SaveMismatchLog");
        var pde = new XmlDocument();
        pde.Load(Path.Combine(dir, "TCCConvert_PDE.XML"));
        var fuse = (XmlElement)pde.SelectSingleNode("//LAYOUT//FUSE[@ID='F1']");
        Assert.Equal("30", fuse.GetAttribute("Continuous"));
        Assert.Equal("200", fuse.GetAttribute("Interrupting"));
        Assert.Equal("0.6", fuse.GetAttribute("BasekV"));
        Assert.Single(pde.SelectNodes("//FUSE"));
        var log = new XmlDocument();
        log.Load(Path.Combine(dir, "TCCConvert_Log.XML"));
        Assert.Equal("ModelNotFound", ((XmlElement)log.SelectSingleNode("//Fuse/STARLibAccessFailed/Item")).GetAttribute("PropVal"));
    }

    [Fact]
    public void SettingMatch_PicksTheNearestLibraryValueAndLogsMisses()
    {
        Library("[TripSS|MfrT|SS-1|1600]", "plugs=800,1000,1600", "plugunit=Amps",
            "inst.values=2,4,8", "inst.tolmin=0,0,0", "inst.tolmax=0,0,0", "inst.labels=2x,4x,8x");
        string dir;
        DataEx dx = Prepared(out dir, "LVSolid");
        var ss = new CManagedLibAccTripSS { mfr = "MfrT", model = "SS-1", SensorID = "1600" };
        Assert.Equal(LibAccResult.Succeeded, ss.ApplyLibData());
        Assert.Equal("1000", Call(dx, "MatchRatingPlug", ss, 1000f));
        Assert.Equal("", Call(dx, "MatchRatingPlug", ss, 1200f));
        Assert.Equal("4x", Call(dx, "GetInstPickup", ss, "4"));
        Assert.Equal("8x", Call(dx, "GetInstPickup", ss, "7"));   // closest, logged
        Call(dx, "AddCommandsToPDEFile");
        Call(dx, "SaveMismatchLog");
        var log = new XmlDocument();
        log.Load(Path.Combine(dir, "TCCConvert_Log.XML"));
        Assert.NotNull(log.SelectSingleNode("//LVSolid/LVSSTClosestMatchPickup/Item[@ID='Q1']"));
    }

    [Fact]
    public void I2tIn_IsKeptForAFixedInLibraryAndNotForAFixedOutOne()
    {
        string dir;
        DataEx dx = Prepared(out dir, "LVSolid");
        Assert.Equal("IN", Call(dx, "GetI2t", I2tTypes.I2T_IN, "In", true, true));
        Assert.Equal("", Call(dx, "GetI2t", I2tTypes.I2T_OUT, "In", true, false));
    }

    [Fact]
    public void WyeDeltaTransformer_GetsADeltaSecondaryAndItsFaultCurrentInKiloamperes()
    {
        string dir;
        DataEx dx = Project(out dir);
        File.WriteAllText(Path.Combine(dir, "XFmr.csv"), "ID,KVA,Connection,Z\nT1,1,Wye-Delta,5.75\n");
        var xf = (XmlElement)Convert(dx, dir).SelectSingleNode("//LAYOUT//XFORM2W[@ID='T1']");
        Assert.Equal("1", xf.GetAttribute("SecConnectionButton"));
        Assert.Equal("0", xf.GetAttribute("SecGroundingType"));
        // 0.48 kV / (0.0575 · 0.48² / 1 MVA Ω · √3)
        Assert.Equal(20.92, XmlConvert.ToDouble(xf.GetAttribute("UDSecondarykA")), 2);
    }

    [Fact]
    public void GroundPickupInAmperes_IsDividedByThePerUnitPlugInAmperes()
    {
        Library("[TripSS|MfrT|SS-2|1600]", "plugs=50,100", "plugunit=Percent",
            "gnd.multiplier=RATING_PLUG", "gnd.values=0.2,0.3,0.5");
        string dir;
        DataEx dx = Prepared(out dir, "LVSolid");
        var ss = new CManagedLibAccTripSS { mfr = "MfrT", model = "SS-2", SensorID = "1600" };
        Assert.Equal(LibAccResult.Succeeded, ss.ApplyLibData());
        var t = new DataTable();
        t.Columns.Add("Src"); t.Columns.Add("Mfr"); t.Columns.Add("Model");
        // 240 A on the 50 % plug of the 1600 A sensor, 800 A
        Assert.Equal("0.3", Call(dx, "GetGroundPickup", ss, "240", "50", t.Rows.Add("", "MfrT", "SS-2")));
    }

    [Fact]
    public void RelayDelayInSeconds_BecomesCyclesForALibraryInCycles()
    {
        Library("[Relay|MfrR|R-1]", "functions=50", "delay.1.unit=Cycles");
        var relay = new CManagedLibAccOCR { mfr = "MfrR", model = "R-1" };
        Assert.Equal(LibAccResult.Succeeded, relay.ApplyLibData());
        string dir;
        DataEx dx = Project(out dir);
        dx.Frequency = 60;
        Assert.Equal("6", Call(dx, "GetTimeDelay", "0.1", relay.Delays, 1));
    }
}

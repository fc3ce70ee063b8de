using System.IO;
using DraleLix;
using Xunit;

// The library file is process-wide, so these lookups run one after another.
[Collection("LibAcc")]
public class LibAccTests
{
    static void UseLibrary(params string[] lines)
    {
        string file = Path.Combine(Path.GetTempPath(), "libacc_" + System.Guid.NewGuid().ToString("N") + ".txt");
        File.WriteAllLines(file, lines);
        NativeLib.LibraryFile = file;
    }

    [Fact]
    public void RelayLookup_FillsFunctionsPickupsDelaysAndCurves()
    {
        UseLibrary("[Relay|MfrR|R-100]", "functions=50,51T", "ctinputs=3",
            "ioc.1.unit=Multiples", "ioc.1.type=DISCRETE", "ioc.1.values=2,4,8",
            "tmdial.type=CONTINUOUS", "tmdial.range=0.5,10,0.1",
            "delay.1.values=0,0.05,0.1", "delay.1.unit=Seconds",
            "curve.1.name=Very Inverse", "curve.1.func=51", "curve.2.name=Extremely Inverse");
        var ocr = new CManagedLibAccOCR { mfr = "MfrR", model = "R-100", CurveType = "Extremely Inverse" };
        Assert.Equal(LibAccResult.Succeeded, ocr.ApplyLibData());
        Assert.True(ocr.fn50 && ocr.fn51T && !ocr.fn67);
        Assert.Equal(3, ocr.ModelInfo.CTInputs);
        Assert.Equal(new[] { 2f, 4f, 8f }, ocr.GetIOCPkups()[0] is IRelayPickupInfo p ? new[] { p.PkupsNumList[0], p.PkupsNumList[1], p.PkupsNumList[2] } : null);
        Assert.Equal(0.1f, ocr.GetTmDial().TmDelaysRange.Step);
        Assert.Equal(TimeDelayUnits.Seconds, ((IRelayTimeDelayInfo)ocr.GetDelays()[0]).TmDelayUnit);
        Assert.Equal(2, ocr.GetCurveCollection().Count);
        Assert.Equal("Extremely Inverse", ocr.ocCurve.curveName);

        ocr.CurveType = "Inverse";
        Assert.Equal(LibAccResult.CurveIDNotFound, ocr.ApplyLibData());
        var olr = new CManagedLibAccOLR { mfr = "MfrR", model = "R-100" };
        Assert.Equal(LibAccResult.RelayOverloadFunNotFound, olr.ApplyLibData());
    }

    [Fact]
    public void TripAndFuseLookup_MissingKeysGiveTheirCodes()
    {
        UseLibrary("[TripSS|MfrT|SS-1|1600]", "plugs=800,1000,1600", "plugunit=Amps",
            "lt.values=0.5,0.8,1", "lt.multiplier=RATING_PLUG", "inst.type=CONTINUOUS", "inst.range=2,12,0.5",
            "[Fuse|ANSI|AC|MfrF|F-1|0.6|Fast|100A]", "continuousamp=100", "interruptingka=200");
        var ss = new CManagedLibAccTripSS { mfr = "MfrT", model = "SS-1", SensorID = "1600" };
        Assert.Equal(LibAccResult.Succeeded, ss.ApplyLibData());
        Assert.Equal(1600f, ss.Sensor);
        Assert.Equal("1000", ss.PlugsStr[1]);
        Assert.Equal(MultiplierType.RATING_PLUG, ss.LongTime.PkupMultiplier);
        Assert.Equal(12f, ss.Instantaneous.PkupsRange.Max);
        Assert.False(ss.ShortTime.Avail);

        ss.model = "SS-2";
        Assert.Equal(LibAccResult.ModelNotFound, ss.ApplyLibData());
        Assert.False(ss.IsLibEntryExist());
        ss.mfr = "Other";
        Assert.Equal(LibAccResult.MfrNotFound, ss.ApplyLibData());

        var fuse = new CManagedLibAccFuse { standard = Standard.ANSI, acdc = ACDC.AC, mfr = "MfrF", model = "F-1", maxv = "0.600", speed = "Fast", size = "100A" };
        Assert.Equal(LibAccResult.Succeeded, fuse.ApplyLibData());
        Assert.Equal("200", fuse.interruptingkAStr);
        fuse.standard = Standard.IEC;
        Assert.Equal(LibAccResult.IECStandardNotFound, fuse.ApplyLibData());
        fuse.standard = Standard.ANSI; fuse.speed = "Slow";
        Assert.Equal(LibAccResult.SpeedNotFound, fuse.ApplyLibData());

        NativeLib.LibraryFile = Path.Combine(Path.GetTempPath(), "no_such_library.txt");
        Assert.Equal(LibAccResult.LibNotLoaded, ss.ApplyLibData());
    }

    [Fact]
    public unsafe void SharedInstances_DisposedTwiceFreeTheirNativeBlocksOnce()
    {
        var olr = CManagedLibAccOLR.Instance();
        var ocr = CManagedLibAccOCR.Instance();
        var ss = CManagedLibAccTripSS.Instance();
        var tm = CSingleTonManagedLibAccTripTM.Instance();
        using (olr) using (ocr) using (ss) using (tm) { }
        // nothing is left for a second using block to free
        Assert.True(olr.m_libAccOLR == null && ocr.m_libAccOCR == null);
        Assert.True(ss.m_libAccTripSS == null && tm.m_libAccTripTM == null);
        using (olr) using (ocr) using (ss) using (tm) { }
    }

    [Fact]
    public void Collections_RefuseAnItemOfAnotherTypeThroughTheObjectIndexer()
    {
        var olPickups = new IRelayOLCurvePickupInfoCollection(); olPickups.Add(null);
        var delays = new IRelayTimeDelayInfoCollection(); delays.Add(null);
        var stPickups = new IRelayPickupOCSTInfoCollection(); stPickups.Add(null);
        var vcrPickups = new IRelayPickupOC51VCRInfoCollection(); vcrPickups.Add(null);
        var olCurves = new CManagedLibAccOLRCurveCollection(); olCurves.Add(null);
        var ocCurves = new CManagedlibAccOCRCurveCollection(); ocCurves.Add(null);
        Assert.Throws<System.ArgumentException>(() => olPickups[0] = "1.05");
        Assert.Throws<System.ArgumentException>(() => delays[0] = "0.1");
        Assert.Throws<System.ArgumentException>(() => stPickups[0] = "2");
        Assert.Throws<System.ArgumentException>(() => vcrPickups[0] = "2");
        Assert.Throws<System.ArgumentException>(() => olCurves[0] = "Class 10");
        Assert.Throws<System.ArgumentException>(() => ocCurves[0] = "Very Inverse");
    }
}

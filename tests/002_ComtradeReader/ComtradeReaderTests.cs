using System;
using System.IO;
using ComtradeReader;
using Xunit;

public class ComtradeReaderTests
{
    static string NewDir()
    {
        string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Directory.CreateDirectory(dir);
        return dir;
    }

    static string RunMain(params string[] args)
    {
        TextWriter old = Console.Out;
        StringWriter sw = new StringWriter();
        Console.SetOut(sw);
        try { typeof(IEEE1991Reader).Assembly.EntryPoint.Invoke(null, new object[] { args }); }
        finally { Console.SetOut(old); }
        return sw.ToString();
    }

    [Fact]
    public void Main_Reads1991AsciiRecording()
    {
        string dir = NewDir();
        string hdr = Path.Combine(dir, "r.hdr"), cfg = Path.Combine(dir, "r.cfg"), dat = Path.Combine(dir, "r.dat");
        File.WriteAllText(hdr, "feeder 7\r\n");
        File.WriteAllText(cfg, "STATION1,17\r\n4,2A,2D\r\n1,VA,A,,kV,0.1,0,0,-32767,32767\r\n2,IA,A,,A,0.01,0,0,-32767,32767\r\n" +
            "1,BRK,0\r\n2,TRIP,0\r\n50\r\n1\r\n1000,3\r\n01/01/91,00:00:00.000000\r\n01/01/91,00:00:00.001000\r\nASCII\r\n");
        File.WriteAllText(dat, "1,0,100,-50,0,1\r\n2,1000,200,-60,1,1\r\n\r\n3,2000,300,-70,1,0\r\n");

        Assert.Equal("IEEE1991: STATION1, 2 analog, 2 digital, 3 samples", RunMain(hdr, cfg, dat).Trim());

        IEEE1991Reader r = new IEEE1991Reader(hdr, cfg, dat);
        Assert.Equal(17, r.Config.id);
        Assert.Equal(50f, r.Config.frequency);
        Assert.Equal("IA", r.Config.analogChannels[1][1]);
        Assert.Equal("TRIP", r.Config.digitalChannels[1][1]);
        Assert.Equal(new[] { "01/01/91", "00:00:00.001000" }, r.Config.triggerTimestamp);
        Assert.Equal(new[] { 0, 1000, 2000 }, r.Data.timeValues);
        Assert.Equal(new[] { 300, -70 }, r.Data.analogValues[2]);
        Assert.Equal(new[] { 1, 0 }, r.Data.digitalValues[2]);
        Assert.Equal("feeder 7\r\n", r.Header);
    }

    [Fact]
    public void Reader1991_DigitalChannelsFirstAndContinuationFiles()
    {
        string dir = NewDir();
        string cfg = Path.Combine(dir, "c.cfg"), dat = Path.Combine(dir, "c.dat");
        // digital channel lines listed before the analog one; counts given as "1D,1A"
        File.WriteAllText(cfg, "S,1\r\n2,1D,1A\r\n1,BRK,0\r\n1,VA,A,,kV,1,0,0,-9,9\r\n60\r\n0\r\n01/01/91,00:00:00\r\n01/01/91,00:00:00\r\nascii\r\n");
        File.WriteAllText(dat, "1,0,5,1\r\n");
        File.WriteAllText(Path.Combine(dir, "c.01T"), "2,10,6,0\r\n");
        File.WriteAllText(Path.Combine(dir, "c.02T"), "3,20,7,1\r\n");

        IEEE1991Reader r = new IEEE1991Reader("", cfg, dat);
        Assert.Equal("BRK", r.Config.digitalChannels[0][1]);
        Assert.Equal("VA", r.Config.analogChannels[0][1]);
        Assert.Empty(r.Config.sampleRates);
        Assert.Equal(new[] { 0, 10, 20 }, r.Data.timeValues);
        Assert.Equal(new[] { 7 }, r.Data.analogValues[2]);
        Assert.Equal(new[] { 0 }, r.Data.digitalValues[1]);
    }

    [Fact]
    public void Main_Reads1999BinaryRecordingWithInfoFile()
    {
        string dir = NewDir();
        string hdr = Path.Combine(dir, "r.hdr"), cfg = Path.Combine(dir, "r.cfg"), dat = Path.Combine(dir, "r.dat");
        File.WriteAllText(hdr, "h");
        File.WriteAllText(Path.Combine(dir, "r.inf"), "[Public Record_Information]\r\n");
        // nrates 0 still carries one sample-rate line; the time multiplier follows the file type
        File.WriteAllText(cfg, "STATION2,7B,1999\r\n3,2A,1D\r\n1,VA,A,,kV,0.1,0,0,-32767,32767,1,1,P\r\n2,IA,A,,A,0.01,0,0,-32767,32767,1,1,S\r\n" +
            "1,BRK,,,0\r\n60\r\n0\r\n0,2\r\n01/01/1999,00:00:00.000000\r\n01/01/1999,00:00:00.001000\r\nBINARY\r\n1.5\r\n");
        using (BinaryWriter w = new BinaryWriter(File.Create(dat)))
        {
            w.Write(1); w.Write(0); w.Write((short)1200); w.Write((short)-300); w.Write((ushort)0x0001);
            w.Write(2); w.Write(1000); w.Write((short)-1200); w.Write((short)300); w.Write((ushort)0x8000);
            w.Write((byte)9); // trailing partial record
        }

        Assert.Equal("IEEE1999: STATION2, 2 analog, 1 digital, 2 samples", RunMain(hdr, cfg, dat).Trim());

        IEEE1999Reader r = new IEEE1999Reader(hdr, cfg, dat, Path.Combine(dir, "r.inf"));
        Assert.Equal(IEEEStandard.IEEE1999, r.GetStandard());
        Assert.Equal("7B", r.Config.id);
        Assert.Single(r.Config.sampleRates);
        Assert.Equal("BINARY", r.Config.fileType);
        Assert.Equal(1.5, r.Config.timeMultiplication);
        Assert.Equal(new[] { 0, 1000 }, r.Data.timeValues);
        Assert.Equal(new[] { -1200, 300 }, r.Data.analogValues[1]);
        Assert.Equal(16, r.Data.digitalValues[0].Count);
        Assert.Equal(1, r.Data.digitalValues[0][0]);
        Assert.Equal(0, r.Data.digitalValues[1][0]);
        Assert.Equal(1, r.Data.digitalValues[1][15]);
        Assert.Equal("[Public Record_Information]\r\n", r.Info);
    }

    [Fact]
    public void BinaryDataFileOpenReadOnlyElsewhere_IsStillRead()
    {
        // a data file that may only be read (here: held open read-only by another reader)
        string dir = NewDir();
        string cfg91 = Path.Combine(dir, "a.cfg"), cfg99 = Path.Combine(dir, "b.cfg"), dat = Path.Combine(dir, "r.dat");
        File.WriteAllText(cfg91, "S,1\r\n1,1A,0D\r\n1,VA,A,,kV,1,0,0,-9,9\r\n60\r\n0\r\n01/01/91,00:00:00\r\n01/01/91,00:00:00\r\nBINARY\r\n");
        File.WriteAllText(cfg99, "S,1,1999\r\n1,1A,0D\r\n1,VA,A,,kV,1,0,0,-9,9,1,1,P\r\n60\r\n0\r\n0,1\r\n01/01/1999,00:00:00\r\n01/01/1999,00:00:00\r\nBINARY\r\n1\r\n");
        using (BinaryWriter w = new BinaryWriter(File.Create(dat)))
        {
            w.Write(1); w.Write(0); w.Write((short)5);
        }
        using (new FileStream(dat, FileMode.Open, FileAccess.Read, FileShare.Read))
        {
            Assert.Equal(new[] { 5 }, new IEEE1991Reader("", cfg91, dat).Data.analogValues[0]);
            Assert.Equal(new[] { 5 }, new IEEE1999Reader("", cfg99, dat, Path.Combine(dir, "b.inf")).Data.analogValues[0]);
        }
    }
}

using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Xml;
using TALSARA;
using TELTERIX;
using Xunit;

// Runs the converter the way IEEEDataX.Main does after OK (ProcessArgs, then PerformImport's
// steps up to the hand-off to the host window).
public class IEEEDataXTests
{
    static readonly string[] ThreeBus =
    {
        " 01/01/26 TEST ORIGINATOR       100.0 2026 W THREE BUS TEST CASE",
        "BUS DATA FOLLOWS                            3 ITEMS",
        "   1  Gen Bus      1  1  3  1.060    0.0      0.0       0.0    50.0    20.0    13.8  1.060    60.0   -40.0     0.0     0.0    0",
        "   2  Load Bus     1  1  0  1.000   -2.5     30.0     -12.0     0.0     0.0    13.8    0.0     0.0     0.0     0.0     0.0    0",
        "   3  Shunt Bus    1  1  0  0.990   -4.0      0.0       0.0     0.0     0.0    0.48    0.0     0.0     0.0    0.01    0.05    0",
        "-999",
        "BRANCH DATA FOLLOWS                         2 ITEMS",
        "   1    2  1 1  1 0    0.0100     0.0500    0.0200  100   110     0    0 0     0.0     0.0    0.0    0.0    0.0",
        "   2    3  1 1  1 1    0.0050     0.0800       0.0   20    25     0    0 0   1.025     0.0    0.0    0.0    0.0",
        "-999",
        "END OF DATA",
    };

    const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

    static object Call(object o, string name, params object[] args)
    {
        return o.GetType().GetMethod(name, Any).Invoke(o, args);
    }

    // Converts lines in a new folder; returns the input file path and the converter's NortaNo.
    static string Convert(string[] lines, out NortaNo gu, out bool read)
    {
        string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Directory.CreateDirectory(dir);
        string file = Path.Combine(dir, "case.txt");
        File.WriteAllText(file, string.Join("\r\n", lines) + "\r\n");
        NortaNo g = null;
        bool ok = false;
        Exception err = null;
        // A background STA thread: a message box reached by a fault would block it, not the run.
        var t = new Thread(() =>
        {
            try
            {
                var form = new IEEEDataX();
                typeof(IEEEDataX).GetField("m_FilePathAndName", Any).SetValue(form, file);
                g = (NortaNo)typeof(IEEEDataX).GetField("m_GU", Any).GetValue(form);
                g.ProcessArgs(new[] { "-d" + dir, "-nTestProject", "-h1" });
                Call(form, "AddSectionNodes");
                ok = (bool)Call(form, "ReadIEEEDataFile");
                Call(form, "SaveLog");
            }
            catch (Exception e) { err = e; }
        });
        t.IsBackground = true;
        t.SetApartmentState(ApartmentState.STA);
        t.Start();
        Assert.True(t.Join(60000), "conversion blocked (message box?)");
        Assert.Null(err);
        gu = g;
        read = ok;
        return file;
    }

    [Fact]
    public void Import_WritesDevicesConnectionsFilterAndLogs()
    {
        NortaNo gu;
        bool read;
        string file = Convert(ThreeBus, out gu, out read);
        Assert.True(read);
        string dir = Path.GetDirectoryName(file);
        var pdc = new XmlDocument();
        pdc.Load(Path.Combine(dir, "case_PDC.XML"));
        Assert.Equal(3, pdc.SelectNodes("/PDE/COMPONENTS/BUS").Count);
        var load = (XmlElement)pdc.SelectSingleNode("//LUMPEDLOAD");
        Assert.Equal("Load Bus_2", load.GetAttribute("Bus"));
        Assert.StartsWith("-92.8", load.GetAttribute("PF"));       // Q < 0: leading
        var gen = (XmlElement)pdc.SelectSingleNode("//SYNGEN");
        Assert.Equal("60000", gen.GetAttribute("MaxQ"));
        Assert.Equal("-40000", gen.GetAttribute("MinQ"));          // columns 99-106 of the bus record
        Assert.Equal("1000", ((XmlElement)pdc.SelectSingleNode("//STLOAD")).GetAttribute("KW"));
        var imp = (XmlElement)pdc.SelectSingleNode("//IMPEDANCE");
        Assert.Equal("Gen Bus_1", imp.GetAttribute("FromBus"));
        Assert.Equal("5", imp.GetAttribute("XPos"));
        var xf = (XmlElement)pdc.SelectSingleNode("//XFORM2W");
        Assert.Equal("20000", xf.GetAttribute("AnsiMVA"));
        Assert.Equal("25000", xf.GetAttribute("AnsiMaxMVA"));
        Assert.Equal("16", xf.GetAttribute("AnsiPosXR"));
        Assert.Equal(7, pdc.SelectNodes("//CONNECTIONS/CONNECT").Count);
        Assert.Equal(2, pdc.SelectNodes("//CONNECT[@FromElement='XFORM2W']").Count);

        var filter = new XmlDocument();
        filter.Load(Path.Combine(dir, "case_FILTER.XML"));
        Assert.NotNull(filter.SelectSingleNode("/Filter/XFORM2W/AnsiPosZ"));
        Assert.NotNull(filter.SelectSingleNode("/Filter/CONNECT/ToPin"));
        Assert.True(File.Exists(Path.Combine(dir, "IEEEDataImport_Log.XML")));
        Assert.Contains("case.txt", File.ReadAllText(Path.Combine(dir, "IEEEDataImport_Log.txt")));
    }

    [Fact]
    public void HandOff_NamesTheDataAndFilterFilesAndFindsThemValid()
    {
        NortaNo gu;
        bool read;
        string file = Convert(ThreeBus, out gu, out read);
        // SendDataToNORRITIX passes these two paths to the host window after this check.
        Assert.EndsWith("case_PDC.XML", gu.DataName);
        Assert.EndsWith("case_FILTER.XML", gu.FilterName);
        Assert.True((bool)Call(gu, "DataAndFilterIsValid"));
    }

    [Fact]
    public void Help_ReachesTheHtmlHelpCallWithTheFormContext()
    {
        Exception inner = null;
        var t = new Thread(() =>
        {
            try { Call(new IEEEDataX(), "btnHelp_Click", null, EventArgs.Empty); }
            catch (TargetInvocationException e) { inner = e.InnerException; }
        });
        t.IsBackground = true;
        t.SetApartmentState(ApartmentState.STA);
        t.Start();
        Assert.True(t.Join(30000));
        // The form tag 0x76001 parses as the help context; HTML Help (hhctrl) is Windows only.
        Assert.IsType<DllNotFoundException>(inner);
        Assert.Contains("hhctrl", inner.Message);
    }

    [Fact]
    public void Import_LogsDuplicateBusZeroKvAndTransformerLimits()
    {
        string[] lines =
        {
            " 01/01/26 TEST ORIGINATOR       100.0 2026 W TWO BUS TEST CASE",
            "BUS DATA FOLLOWS",
            "   1  Bus A        1  1  0  1.000    0.0      0.0       0.0     0.0     0.0     0.0    0.0     0.0     0.0     0.0     0.0    0",
            "   1  Bus A        1  1  0  1.000    0.0      0.0       0.0     0.0     0.0    13.8    0.0     0.0     0.0     0.0     0.0    0",
            "-999",
            "BRANCH DATA FOLLOWS",
            "   1    1  1 1  1 1    0.0010     0.0300       0.0   10     0     0    0 0   1.500     0.0    0.0    0.0    0.0",
            "-999",
            "END OF DATA",
        };
        NortaNo gu;
        bool read;
        string file = Convert(lines, out gu, out read);
        Assert.True(read);
        string dir = Path.GetDirectoryName(file);
        var pdc = new XmlDocument();
        pdc.Load(Path.Combine(dir, "case_PDC.XML"));
        var buses = pdc.SelectNodes("//BUS");
        Assert.Equal("1", ((XmlElement)buses[0]).GetAttribute("NominalkV"));
        Assert.Equal("Bus A_1", ((XmlElement)buses[0]).GetAttribute("ID"));
        Assert.Equal("Bus A_1_" + ((XmlElement)buses[1]).GetAttribute("IID"), ((XmlElement)buses[1]).GetAttribute("ID"));
        Assert.Equal("40", ((XmlElement)pdc.SelectSingleNode("//XFORM2W")).GetAttribute("PrimPercentTap"));
        string log = File.ReadAllText(Path.Combine(dir, "IEEEDataImport_Log.XML"));
        foreach (var msg in new[] { "BasekVIsZero", "DupBusID", "ZIsLessThan4", "FixedTapOutOfRange" })
            Assert.Contains(msg, log);
    }

    // OK with an empty file path: the failed read and the log that cannot be written are
    // reported in message boxes, and the import ends without an unhandled exception.
    [Fact]
    public void PerformImport_EmptyFilePathIsReportedNotThrown()
    {
        var boxes = new System.Collections.Generic.List<string>();
        Exception err = null;
        var t = new Thread(() =>
        {
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (System.Windows.Forms.Form f in new System.Collections.ArrayList(System.Windows.Forms.Application.OpenForms))
                    if (f.GetType().Name == "MessageBoxForm") { boxes.Add(f.Text); f.Close(); }
            };
            timer.Start();
            try
            {
                var form = new IEEEDataX();
                typeof(IEEEDataX).GetField("m_FilePathAndName", Any).SetValue(form, "");
                ((NortaNo)typeof(IEEEDataX).GetField("m_GU", Any).GetValue(form)).ProcessArgs(new[] { "-d" + Path.GetTempPath(), "-nTestProject", "-h1" });
                form.PerformImport();
            }
            catch (Exception e) { err = e; }
            finally { timer.Dispose(); }
        });
        t.IsBackground = true;
        t.SetApartmentState(ApartmentState.STA);
        t.Start();
        Assert.True(t.Join(60000), "blocked");
        Assert.Null(err);
        Assert.Contains(boxes, b => b.EndsWith("- SaveLog"));
    }
}

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using GALVAVIO;
using NORRITIX_Graphics;
using Xunit;

// The program's Main and DoMain read Environment.CommandLine and end in modal dialogs (path
// failure, selection, result), so the tests start behind them, at the steps DoMain runs.
public class GenerateDXFTests
{
    const string Diagram =
        "<PDE Flat='0'><LAYOUT>" +
        "<BUS ID='Bus1' IID='1' LocX='100' LocY='100' LocL='50' LocR='250'><ANNOTATE Value='Bus1 kV' LocL='50' LocT='80' /></BUS>" +
        "<NODE ID='N1' IID='2' LocX='200' LocY='200' />" +
        "<INDMOTOR ID='Mtr1' IID='3' MetafileName='DEVICE.WMF' LocX='100' LocY='300' LocL='90' LocT='290' LocR='110' LocB='310'>" +
        "<DatablockOLV LocL='120' LocT='290' LocR='200' LocB='320' bShowBorder='1'><Entries><Entry Alias='P' Value='75' Unit='kW'>" +
        "<Format AliasXPos='122' ValueXPos='140' UnitXPos='170' OriginY='295' /></Entry></Entries></DatablockOLV></INDMOTOR>" +
        "<CABLE ID='Cab1' IID='11' EquipmentCable='1' ParentIID='3' />" +
        "<OLTEXTBOX ID='TB1' IID='4' LocL='300' LocT='50' LocR='400' LocB='100' BorderStyle='Rectangle' />" +
        "<GRDY ID='G1' IID='12' /><ANNOTATE Value='Free text' LocL='10' LocT='10' />" +
        "<CXNETWORK ID='Net1' IID='5'><BUS ID='Bus2' IID='6' LocY='100' LocL='250' LocR='350' />" +
        "<CXMOTOR ID='M4' IID='13' DC='0'><INDMOTOR ID='Mtr4' IID='14' /></CXMOTOR></CXNETWORK>" +
        "<CXNETWORK ID='Net2' IID='7' />" +
        "<CXMOTOR ID='M2' IID='8' DC='1'><DCMACHINE ID='DCM1' IID='9' /></CXMOTOR>" +
        "<CXMOTOR ID='M3' IID='10' DC='0'><INDMOTOR ID='Mtr3' IID='15' /></CXMOTOR>" +
        "</LAYOUT><CONNECTIONS>" +
        "<CONNECT FromID='Bus1' FromIID='1' FromElement='BUS' ToID='N1' ToIID='2' ToElement='NODE' Style='Dash'>" +
        "<POINT X='150' Y='100' /><POINT X='150' Y='200' /><POINT X='200' Y='200' /><ANNOTATE Value='C1' /></CONNECT>" +
        "<CONNECT FromID='N1' FromIID='2' FromElement='NODE' ToID='Bus2' ToIID='6' ToElement='BUS'><POINT X='200' Y='222' /><POINT X='300' Y='222' /></CONNECT>" +
        "<CONNECT FromID='Bus1' FromIID='1' FromElement='BUS' ToID='Mtr1' ToIID='3' ToElement='INDMOTOR' Hidden='1'><POINT X='100' Y='333' /><POINT X='100' Y='290' /></CONNECT>" +
        "<CONNECT FromID='Mtr1' FromIID='3' FromElement='INDMOTOR' ToID='N1' ToIID='2' ToElement='NODE'><POINT X='100' Y='310' /><POINT X='100' Y='350' /><POINT X='200' Y='350' /></CONNECT>" +
        "<CONNECT FromID='G1' FromIID='12' FromElement='GRDY' ToID='G1' ToIID='12' ToElement='GROUND'><POINT X='150' Y='400' /><POINT X='150' Y='410' /></CONNECT>" +
        "</CONNECTIONS></PDE>";

    static object Call(object target, string name, params object[] args)
    {
        return target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
    }

    static void Set(object target, string field, object value)
    {
        target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
    }

    static XmlDocument Load(string xml)
    {
        XmlDocument doc = new XmlDocument();
        doc.LoadXml(xml);
        return doc;
    }

    static TreeNode Find(TreeNodeCollection nodes, string text)
    {
        foreach (TreeNode n in nodes)
        {
            if (n.Text == text) return n;
            TreeNode found = Find(n.Nodes, text);
            if (found != null) return found;
        }
        return null;
    }

    // The entities of a written DXF, each as its list of (group code, value) pairs.
    static List<List<KeyValuePair<string, string>>> Entities(string path)
    {
        // WriteLine ends lines with the platform's newline, the templates and entities with CRLF.
        string[] lines = File.ReadAllText(path).Replace("\r\n", "\n").Split('\n');
        int start = Array.IndexOf(lines, "ENTITIES") + 1;
        var result = new List<List<KeyValuePair<string, string>>>();
        for (int i = start; i + 1 < lines.Length && lines[i + 1] != "ENDSEC"; i += 2)
        {
            if (lines[i].Trim() == "0") result.Add(new List<KeyValuePair<string, string>>());
            result[result.Count - 1].Add(new KeyValuePair<string, string>(lines[i].Trim(), lines[i + 1]));
        }
        return result;
    }

    static string Value(List<KeyValuePair<string, string>> ent, string code)
    {
        return ent.FirstOrDefault(p => p.Key == code).Value;
    }

    static string[] Ys(List<KeyValuePair<string, string>> ent)
    {
        return ent.Where(p => p.Key == "20").Select(p => p.Value).ToArray();
    }

    [Fact]
    public void CreateNetTree_ListsNetworksAndMotors_AndButtonsTickEachGroup()
    {
        GenerateDXF g = new GenerateDXF();
        using (SelectDwgs dlg = new SelectDwgs())
        {
            Call(g, "CreateNetTree", Load(Diagram).SelectSingleNode("/PDE/LAYOUT"), dlg.TVDwgs, null);

            TreeNode main = dlg.TVDwgs.Nodes.Cast<TreeNode>().Single();
            Assert.Equal("Main", main.Text);
            Assert.Equal(new[] { "Net1", "Net2", "M2", "M3" }, main.Nodes.Cast<TreeNode>().Select(n => n.Text));
            Assert.Equal("M4", Find(main.Nodes, "Net1").Nodes.Cast<TreeNode>().Single().Text);

            Func<string[]> ticked = () => new[] { "Main", "Net1", "Net2", "M2", "M3", "M4" }.Where(t => Find(dlg.TVDwgs.Nodes, t).Checked).ToArray();
            Call(dlg, "cmdMelnetorNets_Click", null, EventArgs.Empty);
            Assert.Equal(new[] { "Net1", "Net2" }, ticked());
            Call(dlg, "cmdMelnetorDCMots_Click", null, EventArgs.Empty);
            Assert.Equal(new[] { "Net1", "Net2", "M2" }, ticked());
            Call(dlg, "cmdMelnetorACMots_Click", null, EventArgs.Empty);
            Call(dlg, "cmdDeMelnetorNets_Click", null, EventArgs.Empty);
            Assert.Equal(new[] { "M2", "M3", "M4" }, ticked());
            Call(dlg, "cmdDeMelnetorDCMots_Click", null, EventArgs.Empty);
            Assert.Equal(new[] { "M3", "M4" }, ticked());
        }
    }

    [Fact]
    public void ProcessDevices_WritesOneDxfForEachTickedDrawing()
    {
        string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Directory.CreateDirectory(dir);
        string xmlPath = Path.Combine(dir, "in.xml");
        File.WriteAllText(xmlPath, Diagram);
        string exeDir = Path.GetDirectoryName(typeof(GenerateDXF).Assembly.Location);

        GenerateDXF g = new GenerateDXF();
        g.PixelsPerInch = 96;
        Set(g, "m_ETAPXML", xmlPath);
        Set(g, "m_ETAPDXF", Path.Combine(dir, "plan.dxf"));
        // ReadTemplates reads beside the running executable, the test runner here, so the
        // templates shipped with the program are handed in directly.
        g.gs_Template1 = File.ReadAllText(Path.Combine(exeDir, "ACAD_Template1.DXF"));
        g.gs_Template2 = File.ReadAllText(Path.Combine(exeDir, "ACAD_Template2.DXF"));
        g.gs_Template3 = File.ReadAllText(Path.Combine(exeDir, "ACAD_Template3.DXF"));
        Call(g, "setNewHandle");
        Assert.Equal("2A", g.gs_TemplateHandle);

        XmlDocument doc = Load(Diagram);
        g.gtvDwgs = new TreeView();
        Call(g, "CreateNetTree", doc.SelectSingleNode("/PDE/LAYOUT"), g.gtvDwgs, null);
        foreach (string t in new[] { "Main", "Net1", "Net2" }) Find(g.gtvDwgs.Nodes, t).Checked = true;

        Assert.True((bool)Call(g, "ProcessDevices", doc.SelectSingleNode("/PDE/LAYOUT"), doc.SelectSingleNode("/PDE/CONNECTIONS")));

        // Net2 has no devices and M2..M4 are not ticked, so only two files are written.
        Assert.Equal(new[] { "in.xml", "plan.DXF", "plan_Net1.DXF" }, Directory.GetFiles(dir).Select(Path.GetFileName).OrderBy(f => f, StringComparer.Ordinal));
        string text = File.ReadAllText(Path.Combine(dir, "plan.DXF"));
        Assert.StartsWith("  0\r\nSECTION\r\n  2\r\nHEADER", text);
        Assert.EndsWith("\nEOF", text.TrimEnd());

        var ents = Entities(Path.Combine(dir, "plan.DXF"));
        Assert.Equal(ents.Count, ents.Select(e => Value(e, "5")).Distinct().Count());
        var polylines = ents.Where(e => Value(e, "0") == "LWPOLYLINE").ToList();
        var texts = ents.Where(e => Value(e, "0") == "MTEXT").Select(e => Value(e, "1")).ToList();
        // bus at Y 100 (DXF Y 5000 - 100), text box corners, data block border
        Assert.Contains(polylines, e => Ys(e).SequenceEqual(new[] { "4900", "4900" }) && e.Any(p => p.Key == "10" && p.Value == "250"));
        Assert.Contains(polylines, e => Ys(e).SequenceEqual(new[] { "4950", "4950", "4900", "4900" }));
        Assert.Contains(polylines, e => Ys(e).SequenceEqual(new[] { "4710", "4710", "4680", "4680" }));
        Assert.Contains(texts, t => t.EndsWith(";Bus1 kV}"));
        Assert.Contains(texts, t => t.EndsWith(";Free text}"));
        Assert.Contains(texts, t => t.EndsWith(";75}"));
        Assert.Contains(texts, t => t.EndsWith(";kW}"));
        // connections: the dashed one with its annotation, the equipment-cable parent's with the
        // nine marker vertices, and the ground one; the hidden one and the one to Bus2 (not on
        // this drawing) are left out
        Assert.Contains(polylines, e => Value(e, "6") == "DASHED" && Ys(e).SequenceEqual(new[] { "4900", "4800", "4800" }));
        Assert.Contains(texts, t => t.EndsWith(";C1}"));
        Assert.Contains(polylines, e => Value(e, "90") == "12");
        Assert.Contains(polylines, e => Ys(e).SequenceEqual(new[] { "4600", "4590" }));
        Assert.DoesNotContain(polylines, e => Ys(e).Contains("4667") || Ys(e).Contains("4778"));

        var net1 = Entities(Path.Combine(dir, "plan_Net1.DXF"));
        Assert.Contains(net1, e => Value(e, "0") == "LWPOLYLINE" && e.Any(p => p.Key == "10" && p.Value == "350"));
    }

    [Fact]
    public void IsValidCon_NeedsBothEndsOnTheDrawing_AndGroundRules()
    {
        GenerateDXF g = new GenerateDXF();
        Call(g, "SetDXFHandler", DXFTypeTag.MainDwg, "\t1\t2\t12\t", "");
        Func<string, string> check = attrs =>
        {
            NORRITIX_Connect1 con = new NORRITIX_Connect1(g.GU);
            con.SetProps(Load("<CONNECT " + attrs + " />").DocumentElement);
            return Call(g, "IsValidCon", con).ToString();
        };

        Assert.Equal("Valid", check("FromIID='1' ToIID='2' FromElement='BUS' ToElement='NODE'"));
        Assert.Equal("InValid", check("FromIID='1' ToIID='2' FromElement='BUS' ToElement='NODE' Hidden='1'"));
        // IIDs match as whole tab-delimited tokens only: 21 is not 2 or 12
        Assert.Equal("InValid", check("FromIID='1' ToIID='21' FromElement='BUS' ToElement='NODE'"));
        Assert.Equal("Valid", check("FromIID='12' ToIID='12' FromID='G1' ToID='G1' FromElement='GRDD' ToElement='ground'"));
        Assert.Equal("InValid", check("FromIID='2' ToIID='12' FromID='G1' ToID='G1' FromElement='NODE' ToElement='GRDY'"));
        Assert.Equal("Valid", check("FromIID='2' ToIID='12' FromID='N1' ToID='G1' FromElement='NODE' ToElement='GRDY'"));
    }

    [System.Runtime.InteropServices.DllImport("__Internal")]
    static extern int mono_runtime_set_main_args(int argc, string[] argv);

    // DoMain as Main runs it, on the command line the program reads (Environment.CommandLine, set
    // through the runtime, with the program's own folder as the start path, where its templates
    // lie): a missing input XML fails the path check; with a valid one the drawing dialog opens
    // and Cancel ends the run without a drawing, deleting the input XML as the code does.
    [Fact]
    public void DoMain_MissingInputFailsThePathCheck_CancelWritesNoDrawing()
    {
        string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Directory.CreateDirectory(dir);
        string xml = Path.Combine(dir, "in.xml"), log = Path.Combine(dir, "GALVAVIO_LOG.TXT");
        string[] saved = Environment.GetCommandLineArgs();
        var seen = new List<string>();
        Action<string> run = input =>
        {
            string exe = Path.Combine(Path.GetDirectoryName(typeof(GenerateDXF).Assembly.Location), "GALVAVIO.exe");
            string[] args = { exe, "-i", "\"" + input + "\"", "-o", "\"" + Path.Combine(dir, "plan.dxf") + "\"" };
            mono_runtime_set_main_args(args.Length, args);
            var t = new System.Threading.Thread(() =>
            {
                var timer = new Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                    {
                        if (f.Name == "SelectDwgs" && !seen.Contains("SelectDwgs"))
                        {
                            seen.Add("SelectDwgs");
                            f.BeginInvoke(new Action(() => ((SelectDwgs)f).cmdCancel.PerformClick()));
                        }
                        else if (f.GetType().Name == "MessageBoxForm")
                        {
                            seen.Add(string.Join(" ", f.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic).Where(x => x.FieldType == typeof(string)).Select(x => x.GetValue(f))));
                            f.Close();
                        }
                    }
                };
                timer.Start();
                try { new GenerateDXF().DoMain(); } finally { timer.Dispose(); }
            });
            t.SetApartmentState(System.Threading.ApartmentState.STA);
            t.Start();
            Assert.True(t.Join(60000), "blocked");
        };
        try
        {
            run(xml);
            Assert.Contains(seen, m => m.Contains("Validating file path failed."));
            Assert.Contains("is invalid (does not exist)", File.ReadAllText(log));

            seen.Clear();
            File.WriteAllText(xml, Diagram);
            run(xml);
            Assert.Equal("SelectDwgs", seen[0]);
            Assert.Contains("cancelled by user", seen[1]);
            Assert.Equal(new[] { "GALVAVIO_LOG.TXT" }, Directory.GetFiles(dir).Select(Path.GetFileName));
        }
        finally
        {
            mono_runtime_set_main_args(saved.Length, saved);
            Directory.Delete(dir, true);
        }
    }

    // On a machine whose locale writes a decimal comma the data block border keeps its
    // coordinates, written with a decimal point like the rest of the drawing.
    [Fact]
    public void ProcessDevices_DataBlockBorderUnderDecimalCommaLocale()
    {
        string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Directory.CreateDirectory(dir);
        string exeDir = Path.GetDirectoryName(typeof(GenerateDXF).Assembly.Location);
        GenerateDXF g = new GenerateDXF();
        g.PixelsPerInch = 96;
        Set(g, "m_ETAPXML", Path.Combine(dir, "in.xml"));
        Set(g, "m_ETAPDXF", Path.Combine(dir, "plan.dxf"));
        g.gs_Template1 = File.ReadAllText(Path.Combine(exeDir, "ACAD_Template1.DXF"));
        g.gs_Template2 = File.ReadAllText(Path.Combine(exeDir, "ACAD_Template2.DXF"));
        g.gs_Template3 = File.ReadAllText(Path.Combine(exeDir, "ACAD_Template3.DXF"));
        Call(g, "setNewHandle");
        XmlDocument doc = Load("<PDE Flat='0'><LAYOUT><INDMOTOR ID='Mtr1' IID='3' MetafileName='DEVICE.WMF' LocX='100' LocY='300' LocL='90' LocT='290' LocR='110' LocB='310'>" +
            "<DatablockOLV LocL='120.5' LocT='290' LocR='200.25' LocB='320.5' bShowBorder='1'><Entries><Entry Alias='P' Value='75' Unit='kW'>" +
            "<Format AliasXPos='122' ValueXPos='140' UnitXPos='170' OriginY='295' /></Entry></Entries></DatablockOLV></INDMOTOR></LAYOUT><CONNECTIONS /></PDE>");
        g.gtvDwgs = new TreeView();
        Call(g, "CreateNetTree", doc.SelectSingleNode("/PDE/LAYOUT"), g.gtvDwgs, null);
        Find(g.gtvDwgs.Nodes, "Main").Checked = true;

        var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
        System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
        try { Assert.True((bool)Call(g, "ProcessDevices", doc.SelectSingleNode("/PDE/LAYOUT"), doc.SelectSingleNode("/PDE/CONNECTIONS"))); }
        finally { System.Threading.Thread.CurrentThread.CurrentCulture = culture; }

        var border = Entities(Path.Combine(dir, "plan.DXF")).Single(e => Value(e, "0") == "LWPOLYLINE" && Ys(e).Length == 4);
        Assert.Equal(new[] { "120.5", "200.25", "200.25", "120.5" }, border.Where(p => p.Key == "10").Select(p => p.Value));
        Assert.Equal(new[] { "4710", "4710", "4679.5", "4679.5" }, Ys(border));
    }

    // A block template without its BLOCK line is refused for every device that uses it, not only
    // the first, so no INSERT names a block the drawing never defines.
    [Fact]
    public void ProcessDevices_TemplateWithoutBlockLineInsertsNoDevice()
    {
        string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Directory.CreateDirectory(Path.Combine(dir, "DXFBlocks"));
        string exeDir = Path.GetDirectoryName(typeof(GenerateDXF).Assembly.Location);
        File.WriteAllText(Path.Combine(dir, "DXFBlocks", "PLAINBLK.DXF"), File.ReadAllText(Path.Combine(exeDir, "DXFBlocks", "DEVICE.DXF")).Replace("  0\r\nBLOCK\r\n", ""));
        GenerateDXF g = new GenerateDXF();
        g.PixelsPerInch = 96;
        Set(g, "m_ETAPXML", Path.Combine(dir, "in.xml"));
        Set(g, "m_ETAPDXF", Path.Combine(dir, "plan.dxf"));
        g.gs_Template1 = File.ReadAllText(Path.Combine(exeDir, "ACAD_Template1.DXF"));
        g.gs_Template2 = File.ReadAllText(Path.Combine(exeDir, "ACAD_Template2.DXF"));
        g.gs_Template3 = File.ReadAllText(Path.Combine(exeDir, "ACAD_Template3.DXF"));
        Call(g, "setNewHandle");
        XmlDocument doc = Load("<PDE Flat='0'><LAYOUT>" +
            "<INDMOTOR ID='Mtr1' IID='3' MetafileName='PLAINBLK.WMF' LocX='100' LocY='300' LocL='90' LocT='290' LocR='110' LocB='310' />" +
            "<INDMOTOR ID='Mtr2' IID='4' MetafileName='PLAINBLK.WMF' LocX='200' LocY='300' LocL='190' LocT='290' LocR='210' LocB='310' />" +
            "</LAYOUT><CONNECTIONS /></PDE>");
        g.gtvDwgs = new TreeView();
        Call(g, "CreateNetTree", doc.SelectSingleNode("/PDE/LAYOUT"), g.gtvDwgs, null);
        Find(g.gtvDwgs.Nodes, "Main").Checked = true;

        // The block templates are read from the program's folder, taken from the command line.
        string[] saved = Environment.GetCommandLineArgs();
        string[] args = { Path.Combine(dir, "GALVAVIO.exe") };
        mono_runtime_set_main_args(args.Length, args);
        try { Assert.True((bool)Call(g, "ProcessDevices", doc.SelectSingleNode("/PDE/LAYOUT"), doc.SelectSingleNode("/PDE/CONNECTIONS"))); }
        finally { mono_runtime_set_main_args(saved.Length, saved); }

        Assert.DoesNotContain(Entities(Path.Combine(dir, "plan.DXF")), e => Value(e, "0") == "INSERT");
        Directory.Delete(dir, true);
    }
}

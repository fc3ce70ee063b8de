using System;
using System.IO;
using System.Xml;
using SyreRex;
using Xunit;

public class SpelImportTests
{
    // Reaches the import's protected state and rules the way the driver uses them.
    private class Importer : DataEx
    {
        public stPDet Details { get { return m_Details; } }
        public string ProjectFile { get { return m_ProjectPathAndName; } }
        public XmlDocument Spel { get { return m_SPDoc; } }
        public bool FirstTransfer { get { return m_IsFirstTimeDataTransfer; } }
        public string Attrib(string name, XmlNode node) { return AttribVal(name, node); }
        public string kvar(string s) { return Getkvar(s); }
        public string kVA(string s) { return GetkVA(s); }
        public string Msg(string s) { return GetMsg(s); }
        public void Load(string xml) { m_SPDoc = new XmlDocument(); m_SPDoc.LoadXml(xml); m_IsFirstTimeDataTransfer = true; }
        public void Item(string guid, string id, string table) { m_htUniqueOIDEquipIDList[guid] = id; m_htUIDTable[guid] = table; }
        public TormeLia.ETConResolver Resolver { get { return m_conres; } }
        public void Run(string method, params object[] args)
        {
            typeof(DataEx).GetMethod(method, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, args);
        }
        public void Project(string mdb) { m_ProjectPathAndName = mdb; }
        public void Component(string row) { m_ComponentCmds.Append(row); }
        public void ResolveDummyBuses() { m_conres.UpdateConnections(); m_dtDBuses = m_conres.DummyBuses; }
        public void Iec() { m_GU.NORRITIXProjectStandard = TELTERIX.NortaNo.ElectricalStandards.IEC; }
        // As the import does: a log node per table, the row's table and GUID current.
        public string Row(string table, string method, string[] names, string[] vals, params object[] more)
        {
            m_XmlLog.InitType3PNodes(new[] { table });
            m_XmlLog.Init3PTypeMsgNodes(m_3PMsgs);
            m_XmlLog.Type3P_ID = table;
            m_ItemNum = vals[0];
            System.Collections.ArrayList args = new System.Collections.ArrayList { new System.Collections.ArrayList(names), new System.Collections.ArrayList(vals) };
            args.AddRange(more);
            args.Add(false);
            object[] a = args.ToArray();
            string row = (string)typeof(DataEx).GetMethod(method, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, a);
            Assert.True((bool)a[a.Length - 1]);
            return row;
        }
    }

    private static string TempDir()
    {
        string d = Path.Combine(Path.GetTempPath(), "SyreRexTests_" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(d);
        return d;
    }

    [Fact]
    public void Start_ReadsSpelXmlAndProject_ThenStopsAtProjectDatabase()
    {
        string dir = TempDir();
        try
        {
            string spel = Path.Combine(dir, "spel.xml");
            File.WriteAllText(spel, "<SPEL><Bus GUID_SPEL=\"G1\" ItemTag=\"B-1\" X1=\"0.5\" Y1=\"100\"/></SPEL>");
            string[] args = { "-d" + dir, "-nProj", "-f" + spel, "-h0" };

            Importer imp = new Importer();
            imp.ProcessArgs(args);
            Assert.Equal("Proj", imp.Details.ProjectName);
            Assert.Equal(Path.Combine(dir, "Proj.mdb"), imp.ProjectFile);
            Assert.True(imp.FirstTransfer);
            XmlNode bus = imp.Spel.SelectSingleNode("//Bus");
            Assert.Equal("B-1", imp.Attrib("ItemTag", bus));
            // Positions: X at least 1, Y turned over from the top (10000) and at least 5.
            Assert.Equal("1", imp.Attrib("X1", bus));
            Assert.Equal("9900", imp.Attrib("Y1", bus));
            // Main goes on to the project database (Jet OleDb), which Mono lacks (its OleDbConnection
            // throws, also from its finalizer), so the test stops before it.
        }
        finally { Directory.Delete(dir, true); }
    }

    [Fact]
    public void Units_AreConvertedToKiloUnits()
    {
        Importer imp = new Importer();
        Assert.Equal("2.5", imp.kvar("2500 var"));
        Assert.Equal("1500", imp.kVA("1.5 MVA"));
        Assert.Equal("10", imp.kVA("10 kVA"));
        Assert.Equal("", imp.kvar(" "));
    }

    [Fact]
    public void DeviceRows_TakeVoltageCurrentAndSlipInTheirOwnUnits()
    {
        Importer imp = new Importer();
        imp.Iec();
        imp.Item("R1", "X-1", "Reactor");
        imp.Item("Z1", "Z-1", "Impedance");
        imp.Item("M1", "M-1", "Motor");
        string reactor = imp.Row("Reactor", "UpdateReactor", new[] { "GUID SPEL", "KV", "Z Pos", "XR Pos" }, new[] { "R1", "13.8 kV", "0.1 ohm", "2 ohm" });
        string impedance = imp.Row("Impedance", "UpdateImpedance", new[] { "GUID SPEL", "K Vbase" }, new[] { "Z1", "4.16 kV" });
        // A 50 Hz project: 4 poles turn at 1500 rpm, so 1450 rpm is a slip of 3.333%.
        string motor = imp.Row("Motor", "UpdateIndMotor", new[] { "GUID SPEL", "Poles", "Rated Slip", "IFL" }, new[] { "M1", "4", "1450 rpm", "500 mA" }, 0);
        Assert.Contains("KV=\"13.8\"", reactor);
        Assert.Contains("KVbase=\"4.16\"", impedance);
        Assert.Contains("RatedSlip=\"3.333\"", motor);
        Assert.Contains("IFL=\"0.5\"", motor);
    }

    [Fact]
    public void Queries_TakeTheirTableFromTheMessageArguments()
    {
        Importer imp = new Importer();
        Assert.Equal("DELETE FROM [ActionList]", imp.Msg("QRY_ClearData;ActionList"));
        Assert.Contains("INSERT INTO [ActionList]", imp.Msg("QRY_InsertToActionList"));
    }

    [Fact]
    public void Relations_BetweenTwoCables_GetADummyBusWithTheCablesKv()
    {
        Importer imp = new Importer();
        imp.Load("<SPEL><Container><IRel UID1=\"G1\" UID2=\"G2\" DefUID=\"CableCable\"/><IRel UID1=\"G1\" UID2=\"GX\"/></Container></SPEL>");
        imp.Item("G1", "C-1", "Cable");
        imp.Item("G2", "C-2", "Cable");
        imp.Run("CreateFromToList");
        // The relation to an item that was not imported (GX) is left out.
        Assert.Equal(1, imp.Resolver.FromToList.Rows.Count);
        Assert.Equal("C-1", imp.Resolver.FromToList.Rows[0]["From"]);
        Assert.Equal("Cable", imp.Resolver.FromToList.Rows[0]["ToType"]);

        imp.Run("SetSPELClasses");
        imp.ResolveDummyBuses();
        Assert.Equal(1, imp.Resolver.DummyBuses.Rows.Count);
        string dbus = imp.Resolver.DummyBuses.Rows[0]["ID"].ToString();
        imp.Run("UpdateDBuskVAndPhase", dbus, "0.48", "3");
        imp.Run("UpdateDBuskVAndPhase", dbus, "13.8", "1");
        // The first device's kV and phase stay.
        Assert.Equal("0.48", imp.Resolver.DummyBuses.Rows[0]["kV"]);
        Assert.Equal("3", imp.Resolver.DummyBuses.Rows[0]["Phase"]);
    }

    [Fact]
    public void ExchangeFile_IsWrittenBesideTheProject_AsOneDocument()
    {
        string dir = TempDir();
        try
        {
            Importer imp = new Importer();
            imp.Project(Path.Combine(dir, "Proj.mdb"));
            imp.Run("StartPDE");
            imp.Component("<BUS ID=\"B-1\"/>");
            imp.Run("WriteClosingPDEInfo", "<CONNECTIONS><CONNECT FromID=\"B-1\" To1ID=\"C-1\"/></CONNECTIONS>");

            XmlDocument doc = new XmlDocument();
            doc.Load(Path.Combine(dir, "Proj_PDC.XML"));
            Assert.Equal("PDE", doc.DocumentElement.Name);
            Assert.NotNull(doc.SelectSingleNode("/PDE/COMPONENTS/BUS[@ID='B-1']"));
            Assert.NotNull(doc.SelectSingleNode("/PDE/CONNECTIONS/CONNECT[@To1ID='C-1']"));
            Assert.NotNull(doc.SelectSingleNode("/PDE/CHANGES"));
        }
        finally { Directory.Delete(dir, true); }
    }
}

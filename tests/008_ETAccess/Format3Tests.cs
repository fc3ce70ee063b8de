using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using ETAccess;
using MainApp;
using Xunit;

// The program's jobs: Main with -d -n -h starts a new project (NewProject dialog, copy of the
// default database, then the project database through Jet OleDb, which Mono does not have);
// behind Jet, the parsed equipment rows go through the element rules and the field map into the
// exchange XML.
public class Format3Tests
{
    const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.FlattenHierarchy;

    static object Call(object o, string name, params object[] args)
    {
        return o.GetType().GetMethod(name, Any).Invoke(o, args);
    }

    static object Get(object o, string name) { return typeof(DataEx).GetField(name, Any).GetValue(o); }
    static void Set(object o, string name, object v) { typeof(DataEx).GetField(name, Any).SetValue(o, v); }

    static string NewDir()
    {
        string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Directory.CreateDirectory(dir);
        return dir;
    }

    static void OnSta(Action a)
    {
        Exception err = null;
        var t = new Thread(() => { try { a(); } catch (Exception e) { err = e; } });
        t.IsBackground = true;
        t.SetApartmentState(ApartmentState.STA);
        t.Start();
        Assert.True(t.Join(60000), "blocked (message box?)");
        if (err != null) throw new Exception("failed on the UI thread", err);
    }

    // Main with -d -n -h and no project database yet starts a new project with the NewProject
    // dialog; Cancel ends the run before anything is created. (OK goes on to copy the default
    // database and open it through Jet OleDb, which Mono lacks: an OleDbConnection made in this
    // process would crash it when finalized, so that path is followed only by the program run.)
    [Fact]
    public void Main_NewProject_DialogCancelEndsTheRun()
    {
        string dir = NewDir();
        object rc = null;
        string seenDefault = null, seenTable = null;
        OnSta(() =>
        {
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Name == "NewProject");
                if (f == null) return;
                timer.Stop();
                seenDefault = FormDriver.Find(f, "txtDefDB").Text;
                seenTable = FormDriver.Find(f, "txtFormat3Table").Text;
                FormDriver.Apply(f, "btnCancel");
            };
            timer.Start();
            try { rc = typeof(DataEx).GetMethod("Main", Any).Invoke(null, new object[] { new[] { "-d" + dir, "-nPlant1.netprj", "-h1" } }); }
            finally { timer.Dispose(); }
        });
        Assert.Equal(1, rc);
        Assert.EndsWith("DataExRes\\TDB_MSAccess.mdb", seenDefault);
        Assert.Equal("EQUIPMENT DATA", seenTable);
        Assert.False(File.Exists(Path.Combine(dir, "DataEx", "Plant1.netprj.mdb")));
    }

    static Format3Processor Processor(string dir)
    {
        var de = new DataEx();
        de.ProcessArgs(new[] { "-d" + dir, "-nPlant1.netprj", "-h1" });
        var fp = new Format3Processor(de, 1);
        Call(fp, "SetComFields");
        return fp;
    }

    [Fact]
    public void ElementRules_EquipmentCodesGiveElements_UnknownIsLogged()
    {
        var fp = Processor(NewDir());
        var sw = new StreamWriter(new MemoryStream());
        Set(fp, "m_swLog", sw);
        Func<string, string, double, ElementType> et = (c, u, kv) => (ElementType)Call(fp, "GetElementType", c, u, kv);
        Assert.Equal(ElementType.Bus, et("ES12", "", 0));
        Assert.Equal(ElementType.IndMotor, et("mumi", "", 0));
        Assert.Equal(ElementType.Reactor, et("EYR1", "", 0));
        Assert.Equal(ElementType.Heater, et("MX", "kW", 0));
        Assert.Equal(ElementType.NonMotorLoad, et("MX", "KVA", 0));
        Assert.Equal(ElementType.InDeterminate, et("MX", "", 0));
        Assert.Equal(ElementType.InDeterminate, et("ZZ", "KW", 0));
        sw.Flush();
        Assert.True(sw.BaseStream.Length > 0);
    }

    [Fact]
    public void ItemNumbers_SplitByDelimiter_QuantityMustMatch_CablesFollowDevices()
    {
        var fp = Processor(NewDir());
        Set(fp, "m_swLog", new StreamWriter(new MemoryStream()));
        Assert.Equal(new[] { "P-1", "P-2" }, (string[])Call(fp, "ItemNums", "P-1, P-2", 2));
        Assert.Equal(new[] { "-1" }, (string[])Call(fp, "ItemNums", "P-1, P-2", 3));
        Assert.Equal(new[] { "-1" }, (string[])Call(fp, "ItemNums", "P-1,,P-2", -1));
        Assert.Equal(new[] { "C-1", "C-2" }, (string[])Call(fp, "GetCableIDs", new[] { "P-1", "P-2" }, "C"));
        Assert.Equal(new[] { "C7", "C8" }, (string[])Call(fp, "GetCableIDs", new[] { "P-1", "P-2" }, "C7,C8"));
        Assert.False((bool)Call(fp, "HasOneLoadRating", 0.0, 0.0, 0.0));
    }

    [Fact]
    public void Import_ParsedRowsThroughTheFieldMapIntoExchangeXml()
    {
        string dir = NewDir();
        Directory.CreateDirectory(Path.Combine(dir, "DataEx"));
        var fp = Processor(dir);
        Set(fp, "m_swLog", new StreamWriter(new MemoryStream()));
        var equip = new DataTable("EQUIPMENT DATA");
        foreach (string c in new[] { "Equipment No", "Equipment Code", "Power Required", "Nameplate HP" })
            equip.Columns.Add(c);
        typeof(Format3Processor).GetField("m_dtEquip", Any).SetValue(fp, equip);
        Call(fp, "SetTableNames");
        var ds = (DataSet)Get(fp, "m_dsPD");
        var tm = ds.Tables.Add("TableMap"); tm.Columns.Add("Table3P"); tm.Columns.Add("NORRITIXTable");
        var fm = ds.Tables.Add("FieldMap"); fm.Columns.Add("WSorTable3P"); fm.Columns.Add("Field3P"); fm.Columns.Add("NORRITIXField");
        tm.Rows.Add("IndMotor_3P", "Induction Motor");
        fm.Rows.Add("IndMotor_3P", "Nameplate HP", "HP");
        fm.Rows.Add("IndMotor_3P", "Power Required", "");
        Call(fp, "CreateTableStructs");
        var cfs = (Array)Get(fp, "m_CFs");
        for (int i = 0; i < cfs.Length; i++)
        {
            object cf = cfs.GetValue(i);
            cf.GetType().GetField("Index").SetValue(cf, equip.Columns.IndexOf((string)cf.GetType().GetField("ExactName").GetValue(cf)));
            cfs.SetValue(cf, i);
        }
        DataRow dr = equip.Rows.Add("P-101", "MUMI", "Y", "50");
        Call(fp, "SetCommonFieldVals", dr);
        Call(fp, "AddEquipData", ElementType.IndMotor, dr);
        // PerformImport writes these files, then hands them to the host window (Win32)
        OnSta(() => Call(fp, "WriteExchangeFiles"));
        var x = new XmlDocument();
        x.Load(Path.Combine(dir, "DataEx", "Plant1.netprj_PDC.XML"));
        XmlElement m = (XmlElement)x.SelectSingleNode("//COMPONENTS/INDMOTOR");
        Assert.Equal("P-101", m.GetAttribute("ID"));
        Assert.Equal("50", m.GetAttribute("HP"));
        Assert.False(m.HasAttribute("Power Required"));
        Assert.True(File.Exists(Path.Combine(dir, "DataEx", "Plant1.netprj_FILTER.XML")));
    }

    // Steps "Form.control[=value]" applied in order to the open forms, also inside modal dialogs.
    static System.Windows.Forms.Timer Drive(params string[] steps)
    {
        var queue = new System.Collections.Generic.Queue<string>(steps);
        var timer = new System.Windows.Forms.Timer { Interval = 50 };
        timer.Tick += (s, e) =>
        {
            if (queue.Count == 0) { timer.Stop(); return; }
            string step = queue.Peek();
            string formName = step.Substring(0, step.IndexOf('.'));
            Form f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Name == formName && x.Visible);
            if (f == null) return;
            queue.Dequeue();
            // run outside the tick, so a modal dialog opened by the step leaves the timer going
            f.BeginInvoke((Action)(() => FormDriver.Apply(f, step.Substring(formName.Length + 1))));
        };
        timer.Start();
        return timer;
    }

    [Fact]
    public void DataSync_DefaultsKeptOnTransfer_DroppedOnClose()
    {
        var fp = Processor(NewDir());
        stPDet d = fp.ProDetails;
        d.DataFilePath = "C:\\Data"; d.DataFileName = "equip.mdb"; d.GlobalAdd = 1; d.Frequency = 60;
        fp.ProDetails = d;
        object r = null;
        OnSta(() =>
        {
            using (Drive("OneWayDataSync.btnSetDefaults", "DefOptions.chkAcceptadds=false", "DefOptions.cboFrequency=50",
                         "DefOptions.nudHeaterPF=85", "DefOptions.btnOK", "OneWayDataSync.btnSync"))
                r = Call(fp, "ShowDataSync");
        });
        Assert.Equal(DialogResult.OK, r);
        Assert.Equal(0, fp.ProDetails.GlobalAdd);
        Assert.Equal(50, fp.ProDetails.Frequency);
        Assert.Equal(85.0, fp.ProDetails.HeaterPF);
        OnSta(() =>
        {
            using (Drive("OneWayDataSync.btnSetDefaults", "DefOptions.chkAcceptadds=true", "DefOptions.btnOK", "OneWayDataSync.btnClose"))
                r = Call(fp, "ShowDataSync");
        });
        Assert.Equal(DialogResult.Cancel, r);
        Assert.Equal(0, fp.ProDetails.GlobalAdd);
    }
}

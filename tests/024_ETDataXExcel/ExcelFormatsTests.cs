using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ETDataXExcel;
using Xunit;
using Excel = Microsoft.Office.Interop.Excel;

// The program's jobs: Main with -d -n -h (and -o for the open format 2) starts a new project with
// the NewProject dialog, then the project database through Jet OleDb / DAO, which Mono lacks (an
// OleDb object made in this process would crash it when finalized, so that path is followed only
// by the program run). Behind Jet: the workbooks are read through the Excel interop stand-in.
public class ExcelFormatsTests
{
    const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.FlattenHierarchy;

    static object Call(object o, string name, params object[] args)
    {
        MethodInfo m = o.GetType().GetMethods(Any).First(x => x.Name == name && x.GetParameters().Length == args.Length);
        try { return m.Invoke(o, args); }
        catch (TargetInvocationException e) { throw new Exception(name + " failed", e.InnerException); }
    }

    static object Field(object o, string name)
    {
        for (Type t = o.GetType(); t != null; t = t.BaseType)
        {
            FieldInfo f = t.GetField(name, Any);
            if (f != null) return f.GetValue(o);
        }
        throw new MissingFieldException(name);
    }

    static void SetField(object o, string name, object v)
    {
        for (Type t = o.GetType(); t != null; t = t.BaseType)
        {
            FieldInfo f = t.GetField(name, Any);
            if (f != null) { f.SetValue(o, v); return; }
        }
        throw new MissingFieldException(name);
    }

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

    static DataEx Program(string dir, params string[] more)
    {
        var de = new DataEx();
        de.ProcessArgs(new[] { "-d" + dir, "-nPlant1.netprj", "-h1" }.Concat(more).ToArray());
        stPDet d = de.ProDetails;
        d.DataFilePath = dir;
        d.DataFileName = "list.xls";
        de.ProDetails = d;
        return de;
    }

    static void Put(Excel.Worksheet ws, int row, params object[] vals)
    {
        for (int c = 0; c < vals.Length; c++)
            if (vals[c] != null) ws.Cells[row, c + 1] = vals[c];
    }

    [Fact]
    public void Main_NewProject_FormatChosenByArgument_DialogCancelEndsTheRun()
    {
        foreach (string[] extra in new[] { new string[0], new[] { "-o" } })
        {
            string dir = NewDir();
            object rc = null;
            string seenDefault = null;
            OnSta(() =>
            {
                var timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += (s, e) =>
                {
                    Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Name == "NewProject");
                    if (f == null) return;
                    timer.Stop();
                    seenDefault = f.Controls.Find("txtDefDB", true)[0].Text;
                    ((Button)f.Controls.Find("btnCancel", true)[0]).PerformClick();
                };
                timer.Start();
                try { rc = typeof(DataEx).GetMethod("Main", Any).Invoke(null, new object[] { new[] { "-d" + dir, "-nPlant1.netprj", "-h1" }.Concat(extra).ToArray() }); }
                finally { timer.Dispose(); }
            });
            Assert.Equal(1, rc);
            Assert.EndsWith("DataExRes\\TDB_MSExcel.mdb", seenDefault);
            Assert.False(Directory.Exists(Path.Combine(dir, "DataEx")));
        }
    }

    [Fact]
    public void Format1_RecordOfThreeRows_StruckThroughIsDeleted_ElementRules()
    {
        string dir = NewDir();
        var app = new Excel.Application();
        Excel.Workbook wb = app.Workbooks.Add();
        var ws = (Excel.Worksheet)wb.Worksheets[1];
        Put(ws, 1, "Item No", "Description", "", "Materials", "Power Required", "HP", "", "Motor Type", "", "", "Remarks", "VFD", "Cable Length");
        Put(ws, 2, "P&ID", "", "", "Insulation", "Est/Act", "RPM", "", "KW", "", "", "", "Single Phase");
        Put(ws, 3, "Action", "", "", "", "Run/Int/Spare", "Voltage", "", "kVA", "", "", "", "New Item No");
        Put(ws, 4, "P-101A,P-101B", "Feed", "", "CS", "Y", 75, "", "S", "", "", "main", "N", 120);
        Put(ws, 5, "D-7", "pump", "", "", "E", 1800, "", "", "", "", "", "");
        Put(ws, 6, "Add", "", "", "", "R", 460, "", "", "", "", "", "P-201A,P-201B");
        Put(ws, 7, "P-102", "Old", "", "", "Y", 10, "", "", "", "", "", "");
        Put(ws, 10, "H-1");
        ((Excel.Range)ws.Cells[7, 1]).Font.Strikethrough = true;
        wb.SaveAs(Path.Combine(dir, "list.xls"));
        wb.Close(false);

        var fp = new Format1Processor(Program(dir), 1);
        Call(fp, "SetComFields");
        SetField(fp, "m_swLog", new StreamWriter(new MemoryStream()));
        OnSta(() => Call(fp, "InitDataFile"));
        stPDet d = DataEx.m_Details;
        d.VFDExists = d.NewItemColExists = d.CableLenExists = true;
        DataEx.m_Details = d;
        var row = (string[])Call(fp, "GetRowData", 4);
        Assert.Equal("P-101A,P-101B", row[1]);
        Assert.Equal("D-7", row[2]);
        Assert.Equal("Feedpump", row[4]);
        Assert.Equal("Y", row[8]);
        Assert.Equal("E", row[9]);
        Assert.Equal("75", row[11]);
        Assert.Equal("460", row[13]);
        Assert.Equal("P-201A,P-201B", row[29]);
        Assert.Equal("120", row[30]);
        Assert.Equal("False", row[31]);
        Assert.Equal("True", ((string[])Call(fp, "GetRowData", 7))[31]);
        // the optional column captions are recognised whatever their case and blanks
        Assert.True((bool)Call(fp, "FieldExists", "New Item No", "new itemno."));
        Func<double, double, double, double, string, bool, bool, ElementType> et =
            (v, hp, kw, kva, t, transfer, vfd) => (ElementType)Call(fp, "GetElementType", v, hp, kw, kva, t, transfer, vfd);
        Assert.Equal(ElementType.SynMotor, et(460, 75, 0, 0, "Syn", true, false));
        Assert.Equal(ElementType.IndMotor, et(460, 75, 0, 0, "", true, false));
        Assert.Equal(ElementType.VFD, et(0, 0, 0, 0, "", true, true));
        Assert.Equal(ElementType.Heater, et(460, 0, 12, 0, "", true, false));
        Assert.Equal(ElementType.InDeterminate, et(460, 75, 0, 30, "", true, false));
        Assert.Equal(ElementType.InDeterminate, et(0, 75, 0, 0, "", true, false));
        Assert.Equal(ElementType.InDeterminate, et(460, 75, 0, 0, "", false, false));
        Call(fp, "CloseDataFile");
    }

    static string Format2Book(string dir)
    {
        var app = new Excel.Application();
        Excel.Workbook wb = app.Workbooks.Add();
        ((Excel.Worksheet)wb.Worksheets[1]).Name = "Cover";
        var ws = (Excel.Worksheet)wb.Worksheets[2];
        ws.Name = "Motors";
        ((Excel.Worksheet)wb.Worksheets[3]).Name = "Notes";
        ((Excel.Worksheet)wb.Worksheets[3]).Visible = Excel.XlSheetVisibility.xlSheetHidden;
        Put(ws, 1, "Motor list");
        Put(ws, 3, "Item", "Internal", "Power", "HP");
        Put(ws, 4, "No", "Code", "Required", "");
        Put(ws, 5, "M-1", "x", "Y", 50);
        Put(ws, 6, "M-2", "y", "Y", 20);
        Put(ws, 7, "M-3", "z", "N", 5);
        ((Excel.Range)ws.Columns[2]).Hidden = true;
        ((Excel.Range)ws.Cells[6, 1]).Font.Strikethrough = true;
        string file = Path.Combine(dir, "list.xls");
        wb.SaveAs(file);
        wb.Close(false);
        return file;
    }

    [Fact]
    public void Format2_GuidsWrittenBack_HiddenColumnsSkipped_StruckRowsFlagged()
    {
        string dir = NewDir();
        string file = Format2Book(dir);
        var fp = new Format2Processor(Program(dir, "-o"), 1);
        Call(fp, "SetComFields");
        SetField(fp, "m_swLog", new StreamWriter(new MemoryStream()));
        DataEx.m_IsNewProject = true;
        OnSta(() =>
        {
            // the warning before GUIDs are written into the workbook: OK
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name.Contains("MessageBox"));
                if (box != null) box.DialogResult = DialogResult.OK;
            };
            timer.Start();
            try { Call(fp, "InitDataFile"); }
            finally { timer.Dispose(); }
        });
        Assert.Equal(new[] { "MOTORS_3P" }, (string[])Field(fp, "m_TableNames"));

        // as SetWSPart2 does once the rows per record come from the project database
        var sheets = (Hashtable)Field(fp, "m_htXLWS");
        var xl = (ExcelWS)sheets["MOTORS"];
        xl.RowsPerRecord = 1;
        SetField(fp, "m_CurrentXLWS", xl);
        xl.LastRow = (int)Call(fp, "GetLastRowNum");
        SetField(fp, "m_CurrentXLWS", xl);
        var args = new object[] { 0, null };
        xl.ColumnNames = (string[])typeof(Format2Processor).GetMethod("GetColHeaders", Any).Invoke(fp, args);
        xl.LastColumn = (int)args[0];
        xl.IsHiddenCol = (bool[])args[1];
        xl.wsData = (object[,])xl.ws.get_Range(xl.ws.Cells[1, 1], xl.ws.Cells[xl.LastRow, xl.LastColumn]).Value2;
        SetField(fp, "m_CurrentXLWS", xl);
        Assert.Equal(7, xl.LastRow);
        Assert.Equal(new[] { "Item No", "Power Required", "HP", "LordelinGUID" }, xl.ColumnNames);

        var r5 = (string[])Call(fp, "GetRowDataRev1", 5);
        var r6 = (string[])Call(fp, "GetRowDataRev1", 6);
        Assert.Equal(new[] { "M-1", "Y", "50" }, r5.Take(3).ToArray());
        Assert.Matches("^\\{[0-9A-F-]{36}\\}$", r5[3]);
        Assert.Equal("False", r5[4]);
        Assert.Equal("True", r6[4]);
        Assert.NotEqual(r5[3], r6[3]);
        Call(fp, "CloseDataFile");

        // the GUIDs stay in the workbook, so a second read keeps them
        var app = new Excel.Application();
        Excel.Workbook wb = app.Workbooks.Open(file);
        var ws = (Excel.Worksheet)wb.Worksheets[2];
        Assert.Equal("LordelinGUID", ((Excel.Range)ws.Cells[3, 5]).Value2);
        Assert.Equal(r5[3], ((Excel.Range)ws.Cells[5, 5]).Value2);
        Assert.Null(((Excel.Range)((Excel.Worksheet)wb.Worksheets[1]).Cells[3, 5]).Value2);
        wb.Close(false);
    }

    // After the import, the exchange tables go through the table and field maps into the exchange
    // XML; deleted (struck-through) items are left out and items carry their LordelinGUID.
    [Fact]
    public void Import_ExchangeXmlThroughTheMaps_DeletedLeftOut_GuidsCarried()
    {
        string dir = NewDir();
        Directory.CreateDirectory(Path.Combine(dir, "DataEx"));
        var fp = new Format2Processor(Program(dir, "-o"), 1);
        Call(fp, "SetComFields");
        SetField(fp, "m_swLog", new StreamWriter(new MemoryStream()));
        SetField(fp, "m_TableNames", new[] { "MOTORS_3P" });
        var ds = (System.Data.DataSet)Field(fp, "m_dsPD");
        var tm = ds.Tables.Add("TableMap"); tm.Columns.Add("Table3P"); tm.Columns.Add("NORRITIXTable");
        var fm = ds.Tables.Add("FieldMap"); fm.Columns.Add("WSorTable3P"); fm.Columns.Add("Field3P"); fm.Columns.Add("NORRITIXField");
        tm.Rows.Add("MOTORS_3P", "Synchronous Motor");
        fm.Rows.Add("MOTORS_3P", "HP", "HP");
        fm.Rows.Add("MOTORS_3P", "Power Required", "");
        Call(fp, "Add3PTableInDataSet", new[] { "Item No", "Power Required", "HP", "LordelinGUID" }, "MOTORS_3P");
        Call(fp, "AddEquipData", "MOTORS_3P", new[] { "M-1", "Y", "50", "{G1}", "False" });
        Call(fp, "AddEquipData", "MOTORS_3P", new[] { "M-2", "Y", "20", "{G2}", "True" });
        var byId = new Hashtable { { "M-1", "{G1}" }, { "M-2", "{G2}" } };
        var byGuid = new Hashtable { { "{G1}", "M-1" }, { "{G2}", "M-2" } };
        Call(fp, "SaveLordelinGUIDs", byId, byGuid);
        // PerformImport writes these files, then hands them to the host window (Win32)
        OnSta(() => Call(fp, "WriteExchangeFiles"));
        var x = new System.Xml.XmlDocument();
        x.Load(Path.Combine(dir, "DataEx", "Plant1.netprj_PDC.XML"));
        var motors = x.SelectNodes("//COMPONENTS/SYNMOTOR");
        Assert.Equal(1, motors.Count);
        var m = (System.Xml.XmlElement)motors[0];
        Assert.Equal("M-1", m.GetAttribute("ID"));
        Assert.Equal("{G1}", m.GetAttribute("LordelinGUID"));
        Assert.Equal("50", m.GetAttribute("HP"));
        Assert.True(File.Exists(Path.Combine(dir, "DataEx", "Plant1.netprj_FILTER.XML")));
    }

    // Before Get3PData/PerformImport both formats show the one-way sync dialog: Set Defaults opens
    // the default options on the project's details, and Transfer keeps what was chosen there, so
    // the import splits item numbers at the new delimiter.
    [Fact]
    public void DataSync_DefaultsChosenThereAreKeptOnTransfer()
    {
        var fp = new Format1Processor(Program(NewDir()), 1);
        SetField(fp, "m_swLog", new StreamWriter(new MemoryStream()));
        string shownDelimiter = null;
        object result = null;
        OnSta(() =>
        {
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            bool defaultsDone = false;
            timer.Tick += (s, e) =>
            {
                Form opt = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Name == "DefOptions");
                Form sync = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x is OneWayDataSync);
                Control Find(Form f, string n) => f.Controls.Find(n, true)[0];
                if (opt != null)
                {
                    shownDelimiter = Find(opt, "txtDelimiter").Text;
                    Find(opt, "txtDelimiter").Text = ";";
                    ((CheckBox)Find(opt, "chkAcceptdeletes")).Checked = true;
                    ((Button)Find(opt, "btnOK")).PerformClick();
                    defaultsDone = true;
                }
                else if (sync != null)
                {
                    timer.Stop();
                    sync.BeginInvoke(new Action(() => ((Button)Find(sync, defaultsDone ? "btnSync" : "btnSetDefaults")).PerformClick()));
                    if (!defaultsDone) timer.Start();
                }
            };
            timer.Start();
            try { result = Call(fp, "ShowDataSync"); }
            finally { timer.Dispose(); }
        });
        Assert.Equal(DialogResult.OK, result);
        Assert.Equal(",", shownDelimiter);
        Assert.Equal(";", DataEx.m_Details.Delimeter);
        Assert.Equal(1, DataEx.m_Details.GlobalDelete);
        Assert.Equal(new[] { "M-1", "M-2" }, (string[])Call(fp, "ItemNums", "M-1;M-2", 2));
    }
}

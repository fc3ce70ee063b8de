using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Diagnostics;
using System.Xml;
using Xunit;
using NPOI.SS.UserModel;
using Excel = Microsoft.Office.Interop.Excel;
using NPOI.XSSF.UserModel;

// The program's jobs, from Main with the host's -d -n -h -l arguments: the DataFile dialog picks
// the workbook and the direction; import goes on through the worksheet settings (DataFile over the
// workbook), the one-way sync, the action list, and writes the exchange XML and filter into the
// project folder (the hand-over to the host window is a Win32 message); export writes the
// workbook from the project XML (-x). The dialogs are answered by a timer on the UI thread.
public class ExcelDataXTests
{
    static string NewDir()
    {
        string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Directory.CreateDirectory(dir);
        return dir;
    }

    static void Put(ISheet ws, int row, params object[] vals)
    {
        IRow r = ws.CreateRow(row - 1);
        for (int c = 0; c < vals.Length; c++)
        {
            if (vals[c] is string) r.CreateCell(c).SetCellValue((string)vals[c]);
            else if (vals[c] != null) r.CreateCell(c).SetCellValue(Convert.ToDouble(vals[c]));
        }
    }

    /// <summary>
    /// Runs the program's Main through the test driver, in a process whose startup folder (where
    /// DataExRes lies) is the tests' folder. answers holds, per form name, the steps for each time
    /// it shows ("control=text" sets a text, a name clicks that button). Returns the exit code;
    /// seen gets the forms and message boxes shown.
    /// </summary>
    static int RunProgram(string[] args, Dictionary<string, string[]> answers, List<string> seen)
    {
        string dir = Path.GetDirectoryName(typeof(ExcelDataXTests).Assembly.Location);
        var all = answers.Select(a => a.Key + ":" + string.Join("|", a.Value)).Concat(new[] { "--" }).Concat(args);
        var psi = new ProcessStartInfo("mono", "\"" + Path.Combine(dir, "TorraLix.TestDriver.exe") + "\" " + string.Join(" ", all.Select(a => "\"" + a + "\"")))
        {
            UseShellExecute = false,
            RedirectStandardOutput = true,
            WorkingDirectory = dir,
        };
        using (Process p = Process.Start(psi))
        {
            var output = new System.Text.StringBuilder();
            p.OutputDataReceived += (o, e) => { if (e.Data != null) lock (output) output.AppendLine(e.Data); };
            p.BeginOutputReadLine();
            if (!p.WaitForExit(120000)) { p.Kill(); throw new TimeoutException("blocked: " + output); }
            p.WaitForExit();
            lock (output) seen.AddRange(output.ToString().Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).Select(l => l.Trim()));
            // Main's result as the driver printed it: Mono may still fail while it shuts the
            // WinForms threads down, after Main has returned
            string rc = seen.LastOrDefault(l => l.StartsWith("rc="));
            return rc != null ? int.Parse(rc.Substring(3)) : p.ExitCode;
        }
    }

    [Fact]
    public void Main_Import_WorkbookToExchangeXml()
    {
        string dir = NewDir();
        string book = Path.Combine(dir, "plant.xlsx");
        var wb = new XSSFWorkbook();
        ISheet ws = wb.CreateSheet("Induction Motor");
        Put(ws, 7, "ID", "Description", "HP", "kV");
        Put(ws, 11, "M-101", "Feed pump", 75, 0.46);
        Put(ws, 12, "M-102", "Fan", 20, 0.46);
        using (var fs = File.Create(book)) wb.Write(fs);

        var seen = new List<string>();
        var answers = new Dictionary<string, string[]>
        {
            ["DataFile"] = new[] { "txtDataFile=" + book + ";btnOK", "btnOK" },
            ["DataSync"] = new[] { "btnTransfer" },
            ["ActionList"] = new[] { "btnContinue" },
        };
        int rc = RunProgram(new[] { "-d" + dir, "-nPlant1.netprj", "-h1", "-lImport" }, answers, seen);
        Assert.True(rc == 0, string.Join(", ", seen));
        string pdc = Path.Combine(dir, "Plant1_PDC.XML");
        Assert.True(File.Exists(pdc), string.Join(", ", seen));
        var x = new XmlDocument();
        x.Load(pdc);
        XmlNodeList motors = x.SelectNodes("/PDE/LAYOUT/INDMOTOR[@PdeAction='Add']");
        Assert.Equal(new[] { "M-101", "M-102" }, motors.Cast<XmlElement>().Select(m => m.GetAttribute("ID")));
        Assert.Equal("75", ((XmlElement)motors[0]).GetAttribute("HP"));
        Assert.Contains("<INDMOTOR", File.ReadAllText(Path.Combine(dir, "Filter.XML")));

        // The workbook keeps its format and gets the exchange settings sheet and, beside the data,
        // the GUID of each imported row.
        IWorkbook back;
        using (var fs = File.OpenRead(book)) back = new XSSFWorkbook(fs);
        Assert.NotNull(back.GetSheet("NORRITIX DataX"));
        ISheet sheet = back.GetSheet("Induction Motor");
        IRow caption = sheet.GetRow(6);
        int guidCol = caption.Cells.First(c => c.StringCellValue == "LordelinGUID").ColumnIndex;
        Assert.Equal(((XmlElement)motors[0]).GetAttribute("OtiGUID"), sheet.GetRow(10).GetCell(guidCol).StringCellValue);
        Assert.Equal(((XmlElement)motors[1]).GetAttribute("OtiGUID"), sheet.GetRow(11).GetCell(guidCol).StringCellValue);
    }

    /// <summary>Runs the driver's Main in this process, on an STA thread; returns its result.</summary>
    static int RunInProcess(string[] driverArgs, List<string> seen)
    {
        int rc = -1;
        Exception err = null;
        var output = new StringWriter();
        TextWriter was = Console.Out;
        var t = new System.Threading.Thread(() =>
        {
            try { rc = Driver.Main(driverArgs); }
            catch (Exception e) { err = e; }
        });
        t.IsBackground = true;
        t.SetApartmentState(System.Threading.ApartmentState.STA);
        Console.SetOut(output);
        try
        {
            t.Start();
            Assert.True(t.Join(120000), "blocked: " + output);
        }
        finally { Console.SetOut(was); }
        seen.AddRange(output.ToString().Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).Select(l => l.Trim()));
        if (err != null) throw new Exception("failed after " + string.Join(", ", seen), err);
        return rc;
    }

    [Fact]
    public void Main_ExportTabular_ProjectXmlIntoExistingReport()
    {
        string dir = NewDir();
        string xml = Path.Combine(dir, "Plant1.xml");
        File.WriteAllText(xml, "<PDE><COMPONENTS>" +
            "<INDMOTOR ID=\"M-2\" IID=\"5\" HP=\"30\" OtiGUID=\"g-2\"/>" +
            "<INDMOTOR ID=\"M-1\" IID=\"4\" HP=\"75\" OtiGUID=\"g-1\"/>" +
            "<BUS ID=\"B-1\" IID=\"3\" NominalkV=\"0.48\" OtiGUID=\"g-3\"/>" +
            "</COMPONENTS><CONNECTIONS/></PDE>");
        string book = Path.Combine(dir, "report.xlsx");
        var wb = new XSSFWorkbook();
        ISheet meta = wb.CreateSheet("MetaData");
        Put(meta, 1, "Export parameters");
        Put(meta, 5, "Address_DataTypes", "A1");
        Put(meta, 6, "Address_ProjectInfo", "A1:B2");
        Put(meta, 7, "Device1_WorksheetName", "Motors");
        Put(meta, 8, "Device1_XmlTag", "INDMOTOR");
        Put(meta, 9, "Device1_DataAddress", "A3:C3");
        wb.CreateSheet("FormulaHelper");
        ISheet motors = wb.CreateSheet("Motors");
        Put(motors, 2, "Motor", "HP", "GUID");
        Put(motors, 3, "[ID]", "[HP]", "[OtiGUID]");
        using (var fs = File.Create(book)) wb.Write(fs);

        var seen = new List<string>();
        int shownBefore = Excel.Application.Shown.Count;
        int rc = RunInProcess(new[] { "DataFile:rbExportExisting;rbTabular;txtDataFile=" + book + ";btnOK", "MessageBox:Yes", "--",
            "-d" + dir, "-nPlant1.netprj", "-h1", "-lExportDataTables", "-x" + xml }, seen);
        Assert.True(rc == 0, string.Join(", ", seen));

        // The report is left open in Excel for the user: one row per motor under the template row.
        Assert.Equal(shownBefore + 1, Excel.Application.Shown.Count);
        Excel.Application app = Excel.Application.Shown.Last();
        var report = (Excel.Worksheet)app.Workbooks[1].Worksheets["Motors"];
        var rows = (object[,])report.get_Range("A4", "C5").Value2;
        Assert.Equal("M-1", rows[1, 1]);
        Assert.Equal("75", Convert.ToString(rows[1, 2]));
        Assert.Equal("g-1", rows[1, 3]);
        Assert.Equal("M-2", rows[2, 1]);
        Assert.Equal("g-2", rows[2, 3]);
    }

    /// <summary>
    /// Import again after the host took the first import: the project XML (-x) holds the motors
    /// with the GUIDs written into the workbook. A changed rating becomes a Modify of that motor,
    /// an unchanged motor no action, a new row an Add.
    /// </summary>
    [Fact]
    public void Main_Reimport_ChangedRowModifiesUnchangedRowIsLeft()
    {
        string dir = NewDir();
        string book = Path.Combine(dir, "plant.xlsx");
        var wb = new XSSFWorkbook();
        ISheet ws = wb.CreateSheet("Induction Motor");
        Put(ws, 7, "ID", "Description", "HP", "kV", "LordelinGUID");
        Put(ws, 11, "M-101", "Feed pump", 90, 0.46, "g-101");
        Put(ws, 12, "M-102", "Fan", 20, 0.46, "g-102");
        Put(ws, 13, "M-103", "Mixer", 15, 0.46);
        using (var fs = File.Create(book)) wb.Write(fs);
        string xml = Path.Combine(dir, "Plant1.xml");
        File.WriteAllText(xml, "<PDE><COMPONENTS>" +
            "<INDMOTOR ID=\"M-101\" IID=\"7\" HP=\"75\" KV=\"0.46\" Description=\"Feed pump\" OtiGUID=\"g-101\"/>" +
            "<INDMOTOR ID=\"M-102\" IID=\"8\" HP=\"20\" KV=\"0.46\" Description=\"Fan\" OtiGUID=\"g-102\"/>" +
            "</COMPONENTS><CONNECTIONS/></PDE>");

        var seen = new List<string>();
        var answers = new Dictionary<string, string[]>
        {
            ["DataFile"] = new[] { "txtDataFile=" + book + ";btnOK", "btnOK" },
            ["DataSync"] = new[] { "btnTransfer" },
            ["ActionList"] = new[] { "btnContinue" },
        };
        int rc = RunProgram(new[] { "-d" + dir, "-nPlant1.netprj", "-h1", "-lImport", "-x" + xml }, answers, seen);
        Assert.True(rc == 0, string.Join(", ", seen));
        string pdc = File.ReadAllText(Path.Combine(dir, "Plant1_PDC.XML"));
        var x = new XmlDocument();
        x.LoadXml(pdc);
        XmlElement changed = (XmlElement)x.SelectSingleNode("/PDE/CHANGES/INDMOTOR");
        Assert.True(changed != null, pdc);
        Assert.Equal("Modify", changed.GetAttribute("PdeAction"));
        Assert.Equal("g-101", changed.GetAttribute("OtiGUID"));
        Assert.Equal("90", changed.GetAttribute("HP"));
        Assert.False(changed.HasAttribute("Description"));
        Assert.Single(x.SelectNodes("/PDE/CHANGES/*"));
        Assert.Equal(new[] { "M-103" }, x.SelectNodes("/PDE/LAYOUT/INDMOTOR[@PdeAction='Add']").Cast<XmlElement>().Select(e => e.GetAttribute("ID")));
    }

    /// <summary>
    /// A reference drawing column mapped to ReferenceDWG (the first import keeps the user's map in
    /// the settings sheet), for a motor the project XML has without a reference drawing: the
    /// attributes are compared, the changed rating and the new drawing become Modify actions.
    /// </summary>
    [Fact]
    public void Main_Reimport_ReferenceDrawingTheModelLacks()
    {
        string dir = NewDir();
        string book = Path.Combine(dir, "plant.xlsx");
        var wb = new XSSFWorkbook();
        ISheet ws = wb.CreateSheet("Induction Motor");
        Put(ws, 7, "ID", "HP", "kV", "LordelinGUID", "Drawing");
        Put(ws, 11, "M-101", 90, 0.46, "g-101", "E-101");
        using (var fs = File.Create(book)) wb.Write(fs);
        string xml = Path.Combine(dir, "Plant1.xml");
        File.WriteAllText(xml, "<PDE><COMPONENTS>" +
            "<INDMOTOR ID=\"M-101\" IID=\"7\" HP=\"75\" KV=\"0.46\" OtiGUID=\"g-101\"/>" +
            "</COMPONENTS><CONNECTIONS/></PDE>");
        var answers = new Dictionary<string, string[]>
        {
            ["DataFile"] = new[] { "txtDataFile=" + book + ";btnOK", "btnOK" },
            ["DataSync"] = new[] { "btnTransfer" },
            ["ActionList"] = new[] { "btnContinue" },
        };
        string[] args = { "-d" + dir, "-nPlant1.netprj", "-h1", "-lImport", "-x" + xml };
        var seen = new List<string>();
        Assert.True(RunProgram(args, answers, seen) == 0, string.Join(", ", seen));
        IWorkbook back;
        using (var fs = File.OpenRead(book)) back = new XSSFWorkbook(fs);
        ISheet dataX = back.GetSheet("NORRITIX DataX");
        IRow map = Enumerable.Range(0, dataX.LastRowNum + 1).Select(dataX.GetRow)
            .First(r => r != null && r.GetCell(1) != null && r.GetCell(1).ToString() == "Drawing");
        map.GetCell(2).SetCellValue("ReferenceDWG");
        using (var fs = File.Create(book)) back.Write(fs);

        seen.Clear();
        Assert.True(RunProgram(args, answers, seen) == 0, string.Join(", ", seen));
        var x = new XmlDocument();
        x.Load(Path.Combine(dir, "Plant1_PDC.XML"));
        XmlElement changed = (XmlElement)x.SelectSingleNode("/PDE/CHANGES/INDMOTOR[@OtiGUID='g-101']");
        Assert.True(changed != null, x.OuterXml);
        Assert.Equal("90", changed.GetAttribute("HP"));
        Assert.Equal("E-101", changed.GetAttribute("ReferenceDWG"));
    }

    /// <summary>
    /// A Load MCC worksheet holds several element types: the rules of ExcelFreeFormatRules.xml
    /// make a row with HP a motor and a row with kW a static load.
    /// </summary>
    [Fact]
    public void Main_Import_MultiElementSheet_RowTypeByRules()
    {
        string dir = NewDir();
        string book = Path.Combine(dir, "mcc.xlsx");
        var wb = new XSSFWorkbook();
        ISheet ws = wb.CreateSheet("Load MCC");
        Put(ws, 7, "ID", "Description", "HP", "kW", "kV");
        Put(ws, 11, "P-1", "Pump", 50, null, 0.46);
        Put(ws, 12, "H-1", "Heater", 0, 12, 0.46);
        using (var fs = File.Create(book)) wb.Write(fs);

        var seen = new List<string>();
        var answers = new Dictionary<string, string[]>
        {
            ["DataFile"] = new[] { "txtDataFile=" + book + ";btnOK", "btnOK" },
            ["DataSync"] = new[] { "btnTransfer" },
            ["ActionList"] = new[] { "btnContinue" },
        };
        int rc = RunProgram(new[] { "-d" + dir, "-nPlant1.netprj", "-h1", "-lImport" }, answers, seen);
        Assert.True(rc == 0, string.Join(", ", seen));
        var x = new XmlDocument();
        x.Load(Path.Combine(dir, "Plant1_PDC.XML"));
        Assert.Equal("P-1", ((XmlElement)x.SelectSingleNode("/PDE/LAYOUT/INDMOTOR")).GetAttribute("ID"));
        Assert.Equal("H-1", ((XmlElement)x.SelectSingleNode("/PDE/LAYOUT/STLOAD")).GetAttribute("ID"));
        // Both hang on the bus made for the worksheet.
        Assert.NotNull(x.SelectSingleNode("/PDE/LAYOUT/BUS[@ID='Load MCC']"));
        Assert.Equal(new[] { "H-1", "P-1" }, x.SelectNodes("/PDE/CONNECTIONS/CONNECT[@ToElement='BUS' and @ToID='Load MCC']")
            .Cast<XmlElement>().Select(c => c.GetAttribute("FromID")).OrderBy(i => i));
    }

    /// <summary>
    /// Import again after the sheet got a fuller header row 5, with a kW column: the user gives
    /// the new caption range in the worksheet grid, and on OK the element rules are added for the
    /// new columns, so the heater becomes a static load.
    /// </summary>
    [Fact]
    public void Main_Reimport_EditedCaptionRangeAddsTheRulesOfNewColumns()
    {
        string dir = NewDir();
        string book = Path.Combine(dir, "mcc.xlsx");
        var wb = new XSSFWorkbook();
        ISheet ws = wb.CreateSheet("Load MCC");
        Put(ws, 7, "ID", "Description", "HP", "kV");
        Put(ws, 11, "P-1", "Pump", 50, 0.46);
        using (var fs = File.Create(book)) wb.Write(fs);
        var seen = new List<string>();
        var answers = new Dictionary<string, string[]>
        {
            ["DataFile"] = new[] { "txtDataFile=" + book + ";btnOK", "btnOK" },
            ["DataSync"] = new[] { "btnTransfer" },
            ["ActionList"] = new[] { "btnContinue" },
        };
        Assert.True(RunProgram(new[] { "-d" + dir, "-nPlant1.netprj", "-h1", "-lImport" }, answers, seen) == 0, string.Join(", ", seen));

        IWorkbook back;
        using (var fs = File.OpenRead(book)) back = new XSSFWorkbook(fs);
        ISheet sheet = back.GetSheet("Load MCC");
        Put(sheet, 5, "ID", "Description", "HP", "kV", "LordelinGUID", "kW");
        Put(sheet, 12, "H-1", "Heater", 0, 0.46, null, 12);
        using (var fs = File.Create(book)) back.Write(fs);

        seen.Clear();
        answers["DataFile"] = new[] { "txtDataFile=" + book + ";btnOK", "ugWorksheets@0@CaptionRange=A5:F5;btnOK" };
        Assert.True(RunProgram(new[] { "-d" + dir, "-nPlant1.netprj", "-h1", "-lImport" }, answers, seen) == 0, string.Join(", ", seen));
        var x = new XmlDocument();
        x.Load(Path.Combine(dir, "Plant1_PDC.XML"));
        Assert.True(x.SelectSingleNode("/PDE/LAYOUT/STLOAD[@ID='H-1']") != null, x.OuterXml);
        Assert.NotNull(x.SelectSingleNode("/PDE/LAYOUT/INDMOTOR[@ID='P-1']"));
    }

    /// <summary>
    /// Import again: in the element rules of the Load MCC sheet the user deletes the static load
    /// rule, then cancels that dialog; the rule stays, and the heater is still a static load.
    /// </summary>
    [Fact]
    public void Main_Reimport_ElementRuleDeletedThenCancelledStays()
    {
        string dir = NewDir();
        string book = Path.Combine(dir, "mcc.xlsx");
        var wb = new XSSFWorkbook();
        ISheet ws = wb.CreateSheet("Load MCC");
        Put(ws, 7, "ID", "Description", "HP", "kW", "kV");
        Put(ws, 11, "P-1", "Pump", 50, null, 0.46);
        Put(ws, 12, "H-1", "Heater", 0, 12, 0.46);
        using (var fs = File.Create(book)) wb.Write(fs);
        var seen = new List<string>();
        var answers = new Dictionary<string, string[]>
        {
            ["DataFile"] = new[] { "txtDataFile=" + book + ";btnOK", "btnOK" },
            ["DataSync"] = new[] { "btnTransfer" },
            ["ActionList"] = new[] { "btnContinue" },
        };
        string[] args = { "-d" + dir, "-nPlant1.netprj", "-h1", "-lImport" };
        Assert.True(RunProgram(args, answers, seen) == 0, string.Join(", ", seen));

        seen.Clear();
        answers["DataFile"] = new[] { "txtDataFile=" + book + ";btnOK", "ugWorksheets@0@Element Types;btnOK" };
        answers["ElementTypeLogic"] = new[] { "ugElementTypes@1@Value;btnDelete;btnCancel" };
        answers["MessageBox"] = new[] { "Yes" };
        Assert.True(RunProgram(args, answers, seen) == 0, string.Join(", ", seen));
        Assert.Contains("ElementTypeLogic", seen);
        var x = new XmlDocument();
        x.Load(Path.Combine(dir, "Plant1_PDC.XML"));
        Assert.True(x.SelectSingleNode("/PDE/LAYOUT/STLOAD[@ID='H-1']") != null, x.OuterXml);
    }

    static TorraLix.ExcelMachine ExportMachine(string dir)
    {
        var GU = new TELTERIX.NortaNo();
        GU.ProcessArgs(new[] { "-d" + dir, "-nPlant1.netprj", "-h1" });
        var RM = new System.Resources.ResourceManager("TorraLix.TorraLix", typeof(TorraLix.ExcelMachine).Assembly);
        return new TorraLix.ExcelMachine(RM, GU, string.Empty, false);
    }

    /// <summary>The voltage of a worksheet: a value with or without unit, or a cell with its unit.</summary>
    [Fact]
    public void WorksheetVoltage_ValueUnitOrCell()
    {
        TorraLix.ExcelMachine xl = ExportMachine(NewDir());
        string val, unit, msg;
        Assert.True(xl.IsValidVoltageValue("0.48 kV", out val, out unit, out msg));
        Assert.Equal(new[] { "0.48", "kV", "" }, new[] { val, unit, msg });
        Assert.True(xl.IsValidVoltageValue("480v", out val, out unit, out msg));
        Assert.Equal(new[] { "480", "Volts" }, new[] { val, unit });
        Assert.True(xl.IsValidVoltageValue("13.8", out val, out unit, out msg));
        Assert.Equal("NoUnits", unit);
        Assert.NotEqual("", msg);
        Assert.True(xl.IsValidVoltageValue("c5 (kv)", out val, out unit, out msg));
        Assert.Equal(new[] { "C5", "CellAddress|kV" }, new[] { val, unit });
        Assert.False(xl.IsValidVoltageValue("C5 (A)", out val, out unit, out msg));
        Assert.Contains("C5 (A)", msg);
        Assert.True(xl.IsValidVoltageValue("", out val, out unit, out msg, true));
        Assert.False(xl.IsValidVoltageValue("", out val, out unit, out msg, false));
        Assert.False(xl.IsValidVoltageValue("high", out val, out unit, out msg));
    }

    /// <summary>Cell and range addresses of the worksheet settings, and column letters.</summary>
    [Fact]
    public void Addresses_CellsRangesAndColumnLetters()
    {
        TorraLix.ExcelMachine xl = ExportMachine(NewDir());
        Assert.Equal(new[] { "A", "Z", "AA", "AZ", "IV" }, new[] { 1, 26, 27, 52, 256 }.Select(xl.getColChar));
        Assert.Equal("", xl.getColChar(0));
        int col, row;
        Assert.True(xl.IsValidA1StyleReference("ab12", out col, out row));
        Assert.Equal(new[] { 28, 12 }, new[] { col, row });
        Assert.False(xl.IsValidA1StyleReference("A0", out col, out row));
        Assert.False(xl.IsValidA1StyleReference("7B", out col, out row));
        Assert.False(xl.IsValidA1StyleReference("ABC1", out col, out row));

        var dims = new TorraLix.RangeDimensions(true);
        xl.getRowAndColFromRange("B7:D9", ref dims);
        Assert.Equal(new[] { 2, 7, 4, 9 }, new[] { dims.StartColumn, dims.StartRow, dims.EndColumn, dims.EndRow });
        Assert.Equal("B7:D9", xl.getRangeFromRowAndCol(dims));
        dims = new TorraLix.RangeDimensions(true);
        xl.getRowAndColFromRange("11", ref dims);
        Assert.Equal(TorraLix.CellAddressState.OK_OnlyRow, dims.StartDimState);
    }

    /// <summary>
    /// Reset in the file dialog deletes the exchange settings sheet of the workbook (after the
    /// user confirms) and ends the run without an exchange; the data sheets stay.
    /// </summary>
    [Fact]
    public void Main_Reset_DeletesExchangeSettingsSheet()
    {
        string dir = NewDir();
        string book = Path.Combine(dir, "plant.xlsx");
        var wb = new XSSFWorkbook();
        Put(wb.CreateSheet("Induction Motor"), 7, "ID", "HP");
        ISheet dataX = wb.CreateSheet("NORRITIX DataX");
        Put(dataX, 1, "NORRITIX Free Format Microsoft Excel Data Exchange");
        Put(dataX, 3, "Meta Data Start Row", 5, "Meta Data End Row", 4);
        using (var fs = File.Create(book)) wb.Write(fs);

        var seen = new List<string>();
        var answers = new Dictionary<string, string[]>
        {
            ["DataFile"] = new[] { "txtDataFile=" + book + ";btnReset" },
            ["MessageBox"] = new[] { "Yes" },
        };
        int rc = RunProgram(new[] { "-d" + dir, "-nPlant1.netprj", "-h1", "-lImport" }, answers, seen);
        Assert.True(rc == 1, string.Join(", ", seen));
        Assert.Contains(seen, l => l.Contains("were reset"));
        IWorkbook back;
        using (var fs = File.OpenRead(book)) back = new XSSFWorkbook(fs);
        Assert.Null(back.GetSheet("NORRITIX DataX"));
        Assert.NotNull(back.GetSheet("Induction Motor"));
        Assert.False(File.Exists(Path.Combine(dir, "Plant1_PDC.XML")));
    }

    /// <summary>
    /// Export to a new workbook runs from the templates under the program's folder
    /// (ExcelTemplates\ExportFormats): the project XML (-x) and the driver's copy of the workbook
    /// that is left open in Excel, read back.
    /// </summary>
    static IWorkbook RunExport(string dir, string steps, string kind, string shownName, List<string> seen)
    {
        string xml = Path.Combine(dir, "Plant1.xml");
        File.WriteAllText(xml, "<PDE><PROJECTINFO ProjectTitle=\"Plant One\" Location=\"Site A\"/><COMPONENTS>" +
            "<INDMOTOR ID=\"M-2\" IID=\"5\" HP=\"30\" KV=\"0.46\" OtiGUID=\"g-2\"/>" +
            "<INDMOTOR ID=\"M-1\" IID=\"4\" HP=\"75\" KV=\"0.46\" Description=\"Feed pump\" OtiGUID=\"g-1\"/>" +
            "<BUS ID=\"B-1\" IID=\"3\" NominalkV=\"0.48\" OtiGUID=\"g-3\"/>" +
            "</COMPONENTS><CONNECTIONS/></PDE>");
        var answers = new Dictionary<string, string[]> { ["DataFile"] = new[] { steps } };
        int rc = RunProgram(new[] { "-d" + dir, "-nPlant1.netprj", "-h1", "-l" + kind, "-x" + xml }, answers, seen);
        Assert.True(rc == 0, string.Join(", ", seen));
        string shown = Path.Combine(dir, "ExcelExport", shownName);
        Assert.True(seen.Contains("Shown: " + shown), string.Join(", ", seen));
        using (var fs = File.OpenRead(shown)) return WorkbookFactory.Create(fs);
    }

    [Fact]
    public void Main_ExportDatasheet_SheetPerDeviceFromTemplate()
    {
        string dir = NewDir();
        var seen = new List<string>();
        IWorkbook wb = RunExport(dir, "btnOK", "ExportDatasheet", "INDMOTOR.shown.xls", seen);
        // Only motors are in the XML among the datasheet types: one workbook, one sheet a motor.
        Assert.Single(seen, l => l.StartsWith("Shown: "));
        ISheet m1 = wb.GetSheet("M-1");
        Assert.Equal("M-1", m1.GetRow(1).GetCell(2).StringCellValue);
        Assert.Equal("Feed pump", m1.GetRow(2).GetCell(2).StringCellValue);
        Assert.Equal(75, m1.GetRow(3).GetCell(2).NumericCellValue);
        Assert.Equal("g-1", m1.GetRow(5).GetCell(2).StringCellValue);
        Assert.Equal(30, wb.GetSheet("M-2").GetRow(3).GetCell(2).NumericCellValue);
        Assert.True(wb.IsSheetHidden(wb.GetSheetIndex("Template")));
        Assert.Equal("Plant One", wb.GetSheet("FormulaHelper").GetRow(0).GetCell(1).StringCellValue);
        // The contents list each motor sheet, linked to it.
        ISheet contents = wb.GetSheet("Contents");
        Assert.Equal("'M-1'!C2", contents.GetRow(1).GetCell(0).CellFormula);
        Assert.Equal("'M-2'!A1", contents.GetRow(2).GetCell(0).Hyperlink.Address);
    }

    [Fact]
    public void Main_ExportTabular_NewReportFromTemplate()
    {
        string dir = NewDir();
        var seen = new List<string>();
        IWorkbook wb = RunExport(dir, "rbTabular;btnOK", "ExportDataTables", "TabularDataReport.shown.xls", seen);
        ISheet motors = wb.GetSheet("Induction Motors");
        Assert.Equal(new[] { "M-1", "M-2" }, new[] { 3, 4 }.Select(r => motors.GetRow(r).GetCell(0).StringCellValue));
        Assert.Equal(75, motors.GetRow(3).GetCell(1).NumericCellValue);
        Assert.Equal("g-2", motors.GetRow(4).GetCell(3).StringCellValue);
        Assert.Equal("B-1", wb.GetSheet("Buses").GetRow(3).GetCell(0).StringCellValue);
        // A type the XML lacks keeps its sheet, hidden.
        Assert.True(wb.IsSheetHidden(wb.GetSheetIndex("Static Loads")));
        Assert.Equal("Plant One", wb.GetSheet("FormulaHelper").GetRow(0).GetCell(1).StringCellValue);
    }

    /// <summary>A worksheet whose name holds an apostrophe is imported like any other.</summary>
    [Fact]
    public void Main_Import_WorksheetNameWithApostrophe()
    {
        string dir = NewDir();
        string book = Path.Combine(dir, "plant.xlsx");
        var wb = new XSSFWorkbook();
        ISheet ws = wb.CreateSheet("Pump's Induction Motor");
        Put(ws, 7, "ID", "Description", "HP", "kV");
        Put(ws, 11, "M-101", "Feed pump", 75, 0.46);
        using (var fs = File.Create(book)) wb.Write(fs);

        var seen = new List<string>();
        var answers = new Dictionary<string, string[]>
        {
            ["DataFile"] = new[] { "txtDataFile=" + book + ";btnOK", "btnOK" },
            ["DataSync"] = new[] { "btnTransfer" },
            ["ActionList"] = new[] { "btnContinue" },
        };
        int rc = RunProgram(new[] { "-d" + dir, "-nPlant1.netprj", "-h1", "-lImport" }, answers, seen);
        Assert.True(rc == 0, string.Join(", ", seen));
        var x = new XmlDocument();
        x.Load(Path.Combine(dir, "Plant1_PDC.XML"));
        Assert.Equal("75", ((XmlElement)x.SelectSingleNode("/PDE/LAYOUT/INDMOTOR[@ID='M-101']")).GetAttribute("HP"));
        Assert.NotNull(x.SelectSingleNode("/PDE/CONNECTIONS/CONNECT[@FromID='M-101' and @ToID=\"Pump's Induction Motor\"]"));
    }

    /// <summary>Two motors whose IDs give the same sheet name ("History" becomes "History_") get numbered sheets.</summary>
    [Fact]
    public void Main_ExportDatasheet_IDsGivingOneSheetNameAreNumbered()
    {
        string dir = NewDir();
        string xml = Path.Combine(dir, "Plant1.xml");
        File.WriteAllText(xml, "<PDE><COMPONENTS><INDMOTOR ID=\"History\" IID=\"5\" HP=\"30\" OtiGUID=\"g-2\"/>" +
            "<INDMOTOR ID=\"History_\" IID=\"4\" HP=\"75\" OtiGUID=\"g-1\"/></COMPONENTS><CONNECTIONS/></PDE>");
        var seen = new List<string>();
        var answers = new Dictionary<string, string[]> { ["DataFile"] = new[] { "btnOK" } };
        int rc = RunProgram(new[] { "-d" + dir, "-nPlant1.netprj", "-h1", "-lExportDatasheet", "-x" + xml }, answers, seen);
        Assert.True(rc == 0, string.Join(", ", seen));
        string shown = Path.Combine(dir, "ExcelExport", "INDMOTOR.shown.xls");
        Assert.True(File.Exists(shown), string.Join(", ", seen));
        IWorkbook wb;
        using (var fs = File.OpenRead(shown)) wb = WorkbookFactory.Create(fs);
        Assert.Equal(30, wb.GetSheet("1.History_").GetRow(3).GetCell(2).NumericCellValue);
        Assert.Equal(75, wb.GetSheet("2.History_").GetRow(3).GetCell(2).NumericCellValue);
    }

    /// <summary>
    /// A report whose data range starts in column B: the existing motor is updated in place and
    /// the new one is added below it.
    /// </summary>
    [Fact]
    public void Main_ExportTabular_ExistingReportWithDataFromColumnB()
    {
        string dir = NewDir();
        string xml = Path.Combine(dir, "Plant1.xml");
        File.WriteAllText(xml, "<PDE><COMPONENTS><INDMOTOR ID=\"M-1\" IID=\"4\" HP=\"80\" OtiGUID=\"g-1\"/>" +
            "<INDMOTOR ID=\"M-2\" IID=\"5\" HP=\"30\" OtiGUID=\"g-2\"/></COMPONENTS><CONNECTIONS/></PDE>");
        string book = Path.Combine(dir, "report.xlsx");
        var wb = new XSSFWorkbook();
        ISheet meta = wb.CreateSheet("MetaData");
        Put(meta, 1, "Export parameters");
        Put(meta, 5, "Address_DataTypes", "A1");
        Put(meta, 6, "Address_ProjectInfo", "A1:B2");
        Put(meta, 7, "Device1_WorksheetName", "Motors");
        Put(meta, 8, "Device1_XmlTag", "INDMOTOR");
        Put(meta, 9, "Device1_DataAddress", "B3:D3");
        wb.CreateSheet("FormulaHelper");
        ISheet motors = wb.CreateSheet("Motors");
        Put(motors, 1, "Motors", "Motor", "HP", "GUID");
        Put(motors, 3, null, "[ID]", "[HP]", "[OtiGUID]");
        Put(motors, 4, null, "M-1", 75, "g-1");
        using (var fs = File.Create(book)) wb.Write(fs);

        var seen = new List<string>();
        int rc = RunInProcess(new[] { "DataFile:rbExportExisting;rbTabular;txtDataFile=" + book + ";btnOK", "MessageBox:Yes", "--",
            "-d" + dir, "-nPlant1.netprj", "-h1", "-lExportDataTables", "-x" + xml }, seen);
        Assert.True(rc == 0, string.Join(", ", seen));
        var report = (Excel.Worksheet)Excel.Application.Shown.Last().Workbooks[1].Worksheets["Motors"];
        var rows = (object[,])report.get_Range("B4", "D5").Value2;
        Assert.Equal(new object[] { "M-1", "80", "g-1" }, new[] { rows[1, 1], Convert.ToString(rows[1, 2]), rows[1, 3] });
        Assert.Equal(new object[] { "M-2", "30", "g-2" }, new[] { rows[2, 1], Convert.ToString(rows[2, 2]), rows[2, 3] });
    }
}

using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using TelmeRo;
using Xunit;

namespace TelmeRo.Tests
{
    // Main stops at the kernel32 single-instance check (Win32) and CreateXLReport at the panel
    // database (OleDb): these tests begin behind them, on the classes Main creates.
    public class PanelXLRepTests : IDisposable
    {
        private readonly string m_Dir = Path.Combine(Path.GetTempPath(), "telmero-" + Guid.NewGuid().ToString("N"));

        public PanelXLRepTests() { Directory.CreateDirectory(m_Dir); }

        public void Dispose() { Directory.Delete(m_Dir, true); }

        private static object Call(object target, string name, params object[] args)
        {
            MethodInfo m = target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .First(x => x.Name == name && x.GetParameters().Length == args.Length);
            try { return m.Invoke(target, args); }
            catch (TargetInvocationException ex) { throw ex.InnerException; }
        }

        private static object Get(object target, string field)
        {
            return target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
        }

        private static void Set(object target, string field, object value)
        {
            target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
        }

        private string Template(string name, params string[] sheets)
        {
            Microsoft.Office.Interop.Excel.Application app = new Microsoft.Office.Interop.Excel.Application();
            Workbook wb = app.Workbooks.Add();
            for (int i = 0; i < sheets.Length; i++)
            {
                Worksheet ws = (Worksheet)wb.Sheets[i + 1];
                ws.Name = sheets[i];
                ((Range)ws.Cells[1, 1]).Value2 = "Panel " + sheets[i];
            }
            string path = Path.Combine(m_Dir, name + ".xls");
            wb.SaveAs(path);
            return path;
        }

        [Fact]
        public void EvaluationResult_works_out_row_and_value_arithmetic()
        {
            Assert.Equal("29", FormulaGenerator.EvaluationResult("28+1"));
            Assert.Equal("8", FormulaGenerator.EvaluationResult("8"));
            Assert.Equal("7", FormulaGenerator.EvaluationResult("2*(3+4)/2"));
            Assert.Equal("0.48", FormulaGenerator.EvaluationResult("480/1000"));
            Assert.Equal("-3", FormulaGenerator.EvaluationResult("-(1+2)"));
            // text that is no arithmetic comes back unchanged
            Assert.Equal("Future Space", FormulaGenerator.EvaluationResult("Future Space"));
            Assert.Equal("28+", FormulaGenerator.EvaluationResult("28+"));
        }

        [Fact]
        public void Formats_lists_the_templates_with_their_help_lines()
        {
            Template("Schedule", "Standard_3Ph");
            File.WriteAllText(Path.Combine(m_Dir, "Schedule_Metadata.xml"), "<Metadata HelpLine=\"Panel schedule with load summary\" />");
            Template("Plain", "Standard_3Ph");
            File.WriteAllText(Path.Combine(m_Dir, "Plain_Metadata.xml"), "<Metadata />");

            Formats f = NewFormatsWithoutIcon();
            Call(f, "CreateFormatList", m_Dir);
            ListView lv = (ListView)Get(f, "lvFormats");
            string[] names = lv.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
            string[] help = (string[])Get(f, "m_FormatHelpLines");
            Assert.Equal(2, names.Length);
            Assert.Equal("Panel schedule with load summary", help[Array.IndexOf(names, "Schedule")]);
            Assert.Equal("", help[Array.IndexOf(names, "Plain")]);
            f.Dispose();

            // a template without its metadata stops the list before the dialog opens
            Template("Orphan", "Standard_3Ph");
            Formats g = NewFormatsWithoutIcon();
            Assert.Throws<FileNotFoundException>(() => Call(g, "CreateFormatList", m_Dir));
            g.Dispose();
        }

        // The constructor loads TelmeRo.ico from the runner's folder; the rest of it is run as is.
        private static Formats NewFormatsWithoutIcon()
        {
            Formats f = (Formats)FormatterServices.GetUninitializedObject(typeof(Formats));
            typeof(Form).GetConstructor(Type.EmptyTypes).Invoke(f, null);
            Call(f, "InitializeComponent");
            return f;
        }

        [Fact]
        public void CreateXLReport_sheet_keeps_the_layout_sheet_then_appends_the_next_template()
        {
            string first = Template("Schedule", "Column_3Ph", "Standard_3Ph", "Standard_1Ph2W");
            string second = Template("Summary", "Standard_3Ph", "Column_3Ph");
            string rep = Path.Combine(m_Dir, "LP-1.xls");
            File.Copy(first, rep);

            PanelXLRep report = new PanelXLRep();
            Assert.True((bool)Call(report, "StartExcel"));
            Set(report, "m_Layout", "Standard");
            Set(report, "m_ShortPhAndW", "3Ph");

            Worksheet ws = (Worksheet)Call(report, "GetXLRepWS", first, rep, false);
            Assert.Equal("Schedule", ws.Name);
            Workbook wb = ws.Parent;
            Assert.Equal(1, wb.Sheets.Count);
            Assert.Equal("Panel Standard_3Ph", ((Range)ws.Cells[1, 1]).Value2);

            Worksheet ws2 = (Worksheet)Call(report, "GetXLRepWS", second, rep, true);
            Assert.Equal("Summary", ws2.Name);
            Assert.Equal(new[] { "Schedule", "Summary" }, wb.Sheets.Cast<Worksheet>().Select(s => s.Name).ToArray());
            Assert.Equal("Panel Standard_3Ph", ((Range)ws2.Cells[1, 1]).Value2);
            Assert.Equal(1, ((Workbooks)Get(report, "m_XLWBs")).Count);

            // formats from the metadata: merge, bold, decimals; an outside border with no inside lines
            Range b2 = (Range)ws.Cells[2, 2];
            b2.Value2 = "12.345";
            Assert.True((bool)Call(report, "FormatRange", ws, b2, "FontStyle=Bold|DecimalPlaces=2|MergeColsUpTo=D"));
            Assert.Equal(true, ws.get_Range("B2").Font.Bold);
            Assert.Equal("0.00", ws.get_Range("B2").NumberFormat);
            Assert.Equal(true, ws.get_Range("C2").MergeCells);
            Assert.Equal(12.345, ws.get_Range("B2").Value2);

            Assert.True((bool)Call(report, "FormatRange", ws, (Range)ws.Cells[4, 2], "DrawOutsideBorderUpTo=RelCell_D3|BordersLineStyle=Double"));
            Range box = ws.get_Range("B4", "D6");
            Assert.Equal(XlLineStyle.xlDouble, box.Borders[XlBordersIndex.xlEdgeTop].LineStyle);
            Assert.Equal(XlLineStyle.xlDouble, box.Borders[XlBordersIndex.xlEdgeRight].LineStyle);
            Assert.Equal(XlLineStyle.xlDouble, ws.get_Range("D6").Borders[XlBordersIndex.xlEdgeBottom].LineStyle);
            Assert.Equal(XlLineStyle.xlLineStyleNone, ws.get_Range("C5").Borders[XlBordersIndex.xlEdgeTop].LineStyle);

            // a footer sum over the data rows, one row past the last
            Set(report, "m_DataStartRow", 8);
            Set(report, "m_DataEndRow", 9);
            string formula = (string)Call(report, "GetXLFormula", "SUM(DATASTARTROW:DATAENDROW+1)", "D31");
            Assert.Equal("=Sum(D8:D10)", formula);
            ((Range)ws.Cells[8, 4]).Value2 = 1.5;
            ((Range)ws.Cells[10, 4]).Value2 = 2;
            Range d31 = (Range)ws.Cells[31, 4];
            d31.Formula = formula;
            Assert.Equal(3.5, d31.Value2);
            Assert.Equal("=D13", Call(report, "GetXLFormula", "CellRefRelToLastDataRow_D4", "D31"));
        }

        // On a machine whose culture writes decimals with a comma, Excel still gets its number
        // format with a point.
        [Fact]
        public void FormatRange_decimal_places_under_a_comma_decimal_culture()
        {
            CultureInfo machine = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                PanelXLRep report = new PanelXLRep();
                Assert.True((bool)Call(report, "StartExcel"));
                Worksheet ws = (Worksheet)new Microsoft.Office.Interop.Excel.Application().Workbooks.Add().Sheets[1];
                Assert.True((bool)Call(report, "FormatRange", ws, (Range)ws.Cells[2, 2], "DecimalPlaces=2"));
                Assert.Equal("0.00", ws.get_Range("B2").NumberFormat);
            }
            finally { Thread.CurrentThread.CurrentCulture = machine; }
        }
    }
}

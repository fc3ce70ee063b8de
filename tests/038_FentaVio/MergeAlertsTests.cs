using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using FentaVio;
using Microsoft.Office.Interop.Excel;
using Xunit;

namespace FentaVio.Tests
{
    // CreateXLReps reads each scenario's Alert table from its result .mdb through Jet OleDb;
    // this test begins behind that read, with the tables it gives, and runs the rest as
    // CreateXLReps does: consolidate, copy the template, fill the workbook.
    public class MergeAlertsTests : IDisposable
    {
        private readonly string m_Dir = Path.Combine(Path.GetTempPath(), "fentavio-" + Guid.NewGuid().ToString("N"));

        public MergeAlertsTests() { Directory.CreateDirectory(m_Dir); }

        public void Dispose() { Directory.Delete(m_Dir, true); }

        private static object Call(object target, string name, params object[] args)
        {
            MethodInfo m = target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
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

        private static DataTable Alerts(params object[][] rows)
        {
            DataTable t = new DataTable("Alert");
            foreach (string c in new[] { "DeviceID", "AlertType", "Condition", "Loading" })
                t.Columns.Add(c, typeof(string));
            foreach (object[] r in rows) t.Rows.Add(r);
            return t;
        }

        [Fact]
        public void Alert_report_merges_scenarios_per_device_and_drops_blank_sheets()
        {
            string meta = Path.Combine(m_Dir, "STUDY_LOADFLOW_Metadata.xml");
            File.WriteAllText(meta,
                "<Metadata>" +
                "<Settings><RemoveBlankSheets>Yes</RemoveBlankSheets><DataStartRow>3</DataStartRow><CreateColsForDevices>Yes</CreateColsForDevices>" +
                "<RepExtension>LF1</RepExtension><DefaultFontColor>Black</DefaultFontColor><OverloadCriticalColor>Red</OverloadCriticalColor></Settings>" +
                "<RepSection><WSName>Overloads</WSName><FieldNames>Loading</FieldNames><WhereClause>AlertType='Overload'</WhereClause></RepSection>" +
                "<RepSection><WSName>Voltage</WSName><FieldNames>Loading</FieldNames><WhereClause>AlertType='UnderVoltage'</WhereClause></RepSection>" +
                "</Metadata>");
            Microsoft.Office.Interop.Excel.Application app = new Microsoft.Office.Interop.Excel.Application();
            Workbook tmpl = app.Workbooks.Add();
            ((Worksheet)tmpl.Sheets[1]).Name = "Overloads";
            ((Worksheet)tmpl.Sheets[2]).Name = "Voltage";
            ((Worksheet)tmpl.Sheets[3]).Name = "Notes";
            string template = Path.Combine(m_Dir, "STUDY_LOADFLOW.xls");
            tmpl.SaveAs(template);
            string output = Path.Combine(m_Dir, "Proj_STUDY_LOADFLOW.xls");

            MergeAlerts merge = new MergeAlerts();
            DataSet ds = new DataSet("Metadata");
            ds.CaseSensitive = false;
            ds.ReadXml(meta);
            Set(merge, "m_dsMetadata", ds);
            Assert.True((bool)Call(merge, "StartExcel"));
            Assert.True((bool)Call(merge, "ConsolidateAlerts", "Base", Alerts(new object[] { "T1", "Overload", "Critical", "104.2" }, new object[] { "C7", "Overload", "Marginal", "96.5" })));
            Assert.True((bool)Call(merge, "ConsolidateAlerts", "Peak", Alerts(new object[] { "T1", "Overload", "Critical", "118.04" })));
            File.Copy(template, output, true);
            Assert.True((bool)Call(merge, "FillWBWithAlerts", output));

            Workbook wb = ((Workbooks)Get(merge, "m_XLWBs"))[1];
            Assert.Equal(new[] { "Overloads" }, wb.Sheets.Cast<Worksheet>().Select(s => s.Name).ToArray());
            Worksheet ws = (Worksheet)wb.Sheets["Overloads"];
            object[,] grid = (object[,])ws.get_Range("A3", "C5").Value2;
            Assert.Equal("Scenario", grid[1, 1]);
            Assert.Equal("T1", grid[1, 2]);
            Assert.Equal("C7", grid[1, 3]);
            Assert.Equal("Base", grid[2, 1]);
            Assert.Equal(104.2, grid[2, 2]);
            Assert.Equal(96.5, grid[2, 3]);
            Assert.Equal("Peak", grid[3, 1]);
            Assert.Equal(118.04, grid[3, 2]);
            Assert.Null(grid[3, 3]);
            // headers bold, values with one decimal
            Assert.Equal(true, ws.get_Range("B3").Font.Bold);
            Assert.Equal("0.0", ws.get_Range("B4").NumberFormat);
        }

        // Alerts that no sheet's filter selects, or no scenario at all, leave every sheet blank; the
        // last one stays, as a workbook cannot lose all its sheets, and Excel stays open for the
        // next study type.
        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void Alert_report_without_matching_alerts_keeps_the_last_sheet(bool scenario)
        {
            string meta = Path.Combine(m_Dir, "STUDY_LOADFLOW_Metadata.xml");
            File.WriteAllText(meta, "<Metadata><Settings><RemoveBlankSheets>Yes</RemoveBlankSheets><RepExtension>LF1</RepExtension></Settings>" +
                "<RepSection><WSName>Overloads</WSName><FieldNames>Loading</FieldNames><WhereClause>AlertType='Overload'</WhereClause></RepSection></Metadata>");
            string output = Path.Combine(m_Dir, "Proj_STUDY_LOADFLOW.xls");
            new Microsoft.Office.Interop.Excel.Application().Workbooks.Add().SaveAs(output);
            MergeAlerts merge = new MergeAlerts();
            DataSet ds = new DataSet("Metadata");
            ds.ReadXml(meta);
            Set(merge, "m_dsMetadata", ds);
            Assert.True((bool)Call(merge, "StartExcel"));
            if (scenario)
                Assert.True((bool)Call(merge, "ConsolidateAlerts", "Base", Alerts(new object[] { "B1", "UnderVoltage", "Critical", "91.0" })));
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                System.Windows.Forms.Form box = System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().FirstOrDefault(f => f.Visible && f.GetType().Name.Contains("MessageBox"));
                if (box != null) box.DialogResult = System.Windows.Forms.DialogResult.OK;
            };
            timer.Start();
            try { Assert.True((bool)Call(merge, "FillWBWithAlerts", output)); }
            finally { timer.Dispose(); }

            Workbooks books = (Workbooks)Get(merge, "m_XLWBs");
            Assert.NotNull(books);
            Assert.Equal(1, books[1].Sheets.Count);
        }
    }
}

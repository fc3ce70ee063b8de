using System;
using System.IO;
using CyneLix;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Xunit;

namespace CyneLix.Tests
{
    public class ExportTests
    {
        static SSMReportColumnData Column(string name, params string[] values)
        {
            SSMReportColumnData col = new SSMReportColumnData();
            col.ColHead.Name = name;
            foreach (string v in values)
            {
                SSMReportCellData cell = new SSMReportCellData();
                cell.Value = v;
                col.ColData.Add(cell);
            }
            return col;
        }

        [Fact]
        public void ExportFillsTheTemplatesFourSheets()
        {
            string dir = Path.Combine(Path.GetTempPath(), "ssm" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                string path = Path.Combine(dir, "report.xlsx");
                XSSFWorkbook template = new XSSFWorkbook();
                template.CreateSheet("Sheet1");
                using (FileStream f = File.Create(path)) template.Write(f);

                CManagedSSMReportExporter exporter = new CManagedSSMReportExporter(false, path, "0");
                for (int i = 0; i < 19; i++)
                    exporter.SSMGeneralData.Add(Column("G" + i, i == 2 ? "North" : "g" + i));
                exporter.SSMBuilderData.Add(Column("Step", "1", "2"));
                exporter.SSMBuilderData.Add(Column("Device", "CB-1", "CB-2"));
                exporter.SSMBuilderData.Add(Column("Active", "1", "0"));
                exporter.SSMBuilderData.Add(Column("Time", "2026-01-05 10:00:00", "2026-01-05 10:05:00"));
                exporter.SSMBuilderData.Add(Column("Current", "1500 A", "1.5 A"));
                exporter.SSMSequenceData.Add(Column("Action", "Open"));
                exporter.SSMAlertData.Add(Column("Alert", "Overload"));

                Assert.Equal(0, exporter.ExportToExcelFile());

                XSSFWorkbook book;
                using (FileStream f = File.OpenRead(path)) book = new XSSFWorkbook(f);
                Assert.Equal(new[] { "General", "Builder", "Sequence", "Alert" },
                    new[] { book.GetSheetName(0), book.GetSheetName(1), book.GetSheetName(2), book.GetSheetName(3) });
                Func<int, string, string> text = (s, a) =>
                {
                    var r = new NPOI.SS.Util.CellReference(a);
                    return book.GetSheetAt(s).GetRow(r.Row).GetCell(r.Col).StringCellValue;
                };
                Assert.Equal("North", text(0, "B6"));
                Assert.Equal("North", text(3, "B6"));
                // builder: Active lands in E, the columns after it move right, Time keeps its time part
                Assert.Equal("CB-1", text(1, "D21"));
                Assert.Equal("X", text(1, "E21"));
                Assert.Equal(" ", text(1, "E22"));
                Assert.Equal("10:05:00", text(1, "G22"));
                // a whole number of amperes loses its suffix and takes the ampere format
                ICell amps = book.GetSheetAt(1).GetRow(20).GetCell(7);
                Assert.Equal("1500", amps.StringCellValue);
                Assert.Equal("#,##0 A", amps.CellStyle.GetDataFormatString());
                Assert.Equal(BorderStyle.Thin, amps.CellStyle.BorderLeft);
                Assert.Equal("1.5 A", text(1, "H22"));
                Assert.Equal("Open", text(2, "C21"));
                Assert.Equal("Overload", text(3, "C21"));
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void ExportWithoutTheTemplateFails()
        {
            string path = Path.Combine(Path.GetTempPath(), "ssm" + Guid.NewGuid().ToString("N"), "report.xlsx");
            Assert.NotEqual(0, new CManagedSSMReportExporter(false, path, "0").ExportToExcelFile());
        }
    }
}

using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Xunit;

namespace DALVIVAN.Tests
{
    public class CableExportTests
    {
        private static void AddCable(CableManagerDlg dlg, string id, uint iid, string capacity, string unit)
        {
            DataTable table = (DataTable)typeof(CableManagerDlg).GetField("CableTable", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dlg);
            DataRow row = table.NewRow();
            row["COLUMN_CMC_ID"] = id;
            row["COLUMN_CMC_IID"] = iid;
            row["COLUMN_CMC_BASE_TEMP"] = capacity;
            row["COLUMN_CMC_KV"] = "13.8";
            row["COLUMN_CMC_UNIT_SYSTEM"] = unit;
            table.Rows.Add(row);
        }

        private static void SetAlert(CableManagerDlg dlg, string box, string check, string threshold, bool enabled)
        {
            dlg.Controls.Find(box, true)[0].Text = threshold;
            ((CheckBox)dlg.Controls.Find(check, true)[0]).Checked = enabled;
        }

        [Fact]
        public void ExportWritesEverySheetWithAlertColoursAndMismatchedUnitMarks()
        {
            string dir = Path.Combine(Path.GetTempPath(), "dalvivan-export-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            CableManagerDlg dlg = new CableManagerDlg();
            try
            {
                AddCable(dlg, "C1", 1, "110", "0");
                AddCable(dlg, "C2", 2, "90", "0");
                AddCable(dlg, "C3", 3, "70", "1");
                SetAlert(dlg, "DetailsTextBox1", "OptionCheck10", "100", true);
                SetAlert(dlg, "DetailsTextBox2", "OptionCheck11", "80", true);
                string file = Path.Combine(dir, "cables.xlsx");
                dlg.ExportCableSchedule(file);

                XSSFWorkbook book;
                using (FileStream stream = File.OpenRead(file))
                    book = new XSSFWorkbook(stream);
                Assert.Equal(12, book.NumberOfSheets);
                ISheet ampacity = book.GetSheet("tab_Ampacity");
                int col = FindColumn(ampacity, "COLUMN_CMC_BASE_TEMP");
                Assert.Equal("C1", ampacity.GetRow(1).GetCell(0).StringCellValue);
                Assert.Equal(110, ampacity.GetRow(1).GetCell(col).NumericCellValue);
                Assert.Equal(new byte[] { 255, 0, 0 }, ((XSSFColor)ampacity.GetRow(1).GetCell(col).CellStyle.FillForegroundColorColor).RGB);
                Assert.Equal(new byte[] { 255, 0, 255 }, ((XSSFColor)ampacity.GetRow(2).GetCell(col).CellStyle.FillForegroundColorColor).RGB);
                Assert.Equal(FillPattern.NoFill, ampacity.GetRow(3).GetCell(col).CellStyle.FillPattern);
                // the configuration sheet's unit-dependent columns mark the cable whose size unit differs
                ISheet configuration = book.GetSheet("tab_Configuration");
                Assert.Equal("13.8*", configuration.GetRow(3).GetCell(5).StringCellValue);
                Assert.Equal(13.8, configuration.GetRow(1).GetCell(5).NumericCellValue);
            }
            finally
            {
                dlg.Dispose();
                Directory.Delete(dir, true);
            }
        }

        private static int FindColumn(ISheet sheet, string heading)
        {
            IRow head = sheet.GetRow(0);
            for (int c = 0; c < head.LastCellNum; c++)
                if (head.GetCell(c) != null && head.GetCell(c).StringCellValue == heading)
                    return c;
            throw new InvalidOperationException(heading);
        }

        [Fact]
        public void AmpacityAlertsFollowTheirBoxesRedBeforeMagenta()
        {
            CableManagerDlg dlg = new CableManagerDlg();
            try
            {
                AddCable(dlg, "C1", 1, "110", "0");
                AddCable(dlg, "C2", 2, "90", "0");
                dlg.Show();
                ((TabControl)dlg.Controls.Find("MainTabControl", true)[0]).SelectedIndex = (int)CableManagerTabPages.tab_Ampacity;
                DataGridView grid = (DataGridView)dlg.Controls.Find("CableGrid", true)[0];
                var back = new Dictionary<int, Color>();
                grid.CellFormatting += (s, e) => { if (e.ColumnIndex == grid.Columns["COLUMN_CMC_BASE_TEMP"].Index) back[e.RowIndex] = e.CellStyle.BackColor; };
                Func<int, Color> colour = r => { back.Remove(r); Assert.NotNull(grid.Rows[r].Cells["COLUMN_CMC_BASE_TEMP"].FormattedValue); return back[r]; };

                Assert.NotEqual(Color.Red, colour(0));
                SetAlert(dlg, "DetailsTextBox1", "OptionCheck10", "100", true);
                Assert.Equal(Color.Red, colour(0));
                Assert.NotEqual(Color.Magenta, colour(1));
                SetAlert(dlg, "DetailsTextBox2", "OptionCheck11", "80", true);
                Assert.Equal(Color.Red, colour(0));
                Assert.Equal(Color.Magenta, colour(1));
                // with red switched off a value past both limits is magenta
                SetAlert(dlg, "DetailsTextBox1", "OptionCheck10", "100", false);
                Assert.Equal(Color.Magenta, colour(0));
            }
            finally
            {
                dlg.Dispose();
            }
        }

        [Fact]
        public void StringComparerOrdersNumbersInsideTextByValue()
        {
            List<string> names = new List<string> { "Cable10", "Cable9", "Cable100" };
            names.Sort(new NORRITIXStringComparer());
            Assert.Equal(new[] { "Cable9", "Cable10", "Cable100" }, names);
        }
    }
}

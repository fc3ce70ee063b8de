using System;
using System.Drawing;
using System.IO;
using JalleTo;
using NPOI.XSSF.UserModel;
using Syncfusion.Grouping;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Grid.Grouping;
using Xunit;

namespace JalleTo.Tests
{
    public class AgcViewTests
    {
        static JalleToRowData Row(JalleToRowTypes type, string name, uint gid, double mw)
        {
            JalleToRowData r = new JalleToRowData();
            r.areaNo = 1; r.dataType = type; r.dataTypeName = name; r.gid = gid; r.actualMW = mw;
            return r;
        }

        static GridStyleInfo Cell(GridGroupingControl grid, int record, string column)
        {
            int row = -1;
            for (int i = 0, n = -1; i < grid.Table.DisplayElements.Count; i++)
                if (grid.Table.DisplayElements[i] is Syncfusion.Grouping.Record && ++n == record) { row = i; break; }
            return grid.TableModel[row, grid.TableDescriptor.VisibleColumns.IndexOf(column) + 1];
        }

        [Fact]
        public void ShowsRowsWithAlarmColoursTakesUpdatesAndExports()
        {
            string dir = Path.Combine(Path.GetTempPath(), "agc" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            JalleToControl view = new JalleToControl();
            try
            {
                view.Initialize(null);
                JalleToRowDataCollection rows = new JalleToRowDataCollection();
                JalleToRowData area = Row(JalleToRowTypes.AreaRow, "North", 0, 500);
                area.agcCalcACEPartF = -12.5; area.agcCalcACEAlert = 2; area.actualFreq = 59.98; area.actualFreqAlert = 1;
                rows.Add(area);
                rows.Add(Row(JalleToRowTypes.GeneratorSummaryRow, "Generation", 0, 420));
                rows.Add(Row(JalleToRowTypes.GeneratorDetailRow, "G1", 11, 250.5));
                JalleToRowData g2 = Row(JalleToRowTypes.GeneratorDetailRow, "G2", 12, 169.5);
                g2.oOS = true;
                rows.Add(g2);
                view.SetAGCViewData(ref rows);

                JalleToUpdateRowData update = new JalleToUpdateRowData();
                update.areaNo = 1; update.dataType = JalleToRowTypes.GeneratorDetailRow; update.gid = 11;
                update.col = JalleToDataColumns.COLUMN_ACTUAL_MW; update.isDoubleValue = true; update.dValue = 260.25;
                view.UpdateAGCViewData(ref update);

                GridGroupingControl grid = (GridGroupingControl)view.Controls.Find("AGCViewGridGroupingCtrl", true)[0];
                Assert.Equal("North", Cell(grid, 0, "RowTypeName").FormattedText);
                Assert.Equal(Color.Red, Cell(grid, 0, "AGCCalcACEPartF").TextColor);
                Assert.Equal(Color.Magenta, Cell(grid, 0, "ActualFreq").TextColor);
                Assert.Equal(Color.Beige.ToArgb(), Cell(grid, 0, "ActualMW").BackColor.ToArgb());
                Assert.Equal("260.25", Cell(grid, 2, "ActualMW").FormattedText);
                Assert.Equal(Color.FromArgb(192, 192, 192).ToArgb(), Cell(grid, 3, "RowTypeName").BackColor.ToArgb());

                view.Precision = 1;
                Assert.Equal("260.3", Cell(grid, 2, "ActualMW").FormattedText);

                string file = Path.Combine(dir, "agc.xlsx");
                Assert.True(view.DoBtnExport(file));
                XSSFWorkbook book;
                using (FileStream f = File.OpenRead(file)) book = new XSSFWorkbook(f);
                Assert.Equal("AGC View", book.GetSheetAt(0).SheetName);
                Assert.Equal("North", book.GetSheetAt(0).GetRow(3).GetCell(1).StringCellValue);
                Assert.Equal("260.3", book.GetSheetAt(0).GetRow(5).GetCell(4).StringCellValue);
            }
            finally
            {
                view.Dispose();
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void FlagUpdatesTakeTheWholeValueAloneAndInABatch()
        {
            JalleToControl view = new JalleToControl();
            try
            {
                view.Initialize(null);
                JalleToRowDataCollection rows = new JalleToRowDataCollection();
                rows.Add(Row(JalleToRowTypes.AreaRow, "North", 0, 500));
                rows.Add(Row(JalleToRowTypes.GeneratorSummaryRow, "Generation", 0, 420));
                JalleToRowData g1 = Row(JalleToRowTypes.GeneratorDetailRow, "G1", 11, 250.5);
                g1.genAlert = true;
                rows.Add(g1);
                rows.Add(Row(JalleToRowTypes.GeneratorDetailRow, "G2", 12, 169.5));
                view.SetAGCViewData(ref rows);

                JalleToUpdateRowData alert = new JalleToUpdateRowData();
                alert.areaNo = 1; alert.dataType = JalleToRowTypes.GeneratorDetailRow; alert.gid = 11;
                alert.col = JalleToDataColumns.COLUMN_GEN_ALERT; alert.isDoubleValue = true; alert.dValue = 0;
                view.UpdateAGCViewData(ref alert);

                JalleToUpdateRowData oos = new JalleToUpdateRowData();
                oos.areaNo = 1; oos.dataType = JalleToRowTypes.GeneratorDetailRow; oos.gid = 12;
                oos.col = JalleToDataColumns.COLUMN_OOS; oos.isDoubleValue = true; oos.dValue = 1;
                JalleToUpdateRowDataCollection batch = new JalleToUpdateRowDataCollection();
                batch.Add(oos);
                view.UpdateAGCViewData(ref batch);

                GridGroupingControl grid = (GridGroupingControl)view.Controls.Find("AGCViewGridGroupingCtrl", true)[0];
                Assert.Equal("False", Cell(grid, 2, "GeneratorAlert").FormattedText);
                Assert.Equal(Color.FromArgb(192, 192, 192).ToArgb(), Cell(grid, 3, "RowTypeName").BackColor.ToArgb());
            }
            finally
            {
                view.Dispose();
            }
        }
    }
}

// Stand-in of Syncfusion.GridExcelConverter: writes a grid's cells into an .xls workbook through
// NPOI, one sheet, visible rows and columns in order.
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Syncfusion.Windows.Forms.Grid;

namespace Syncfusion.GridExcelConverter
{
    public class GridExcelConverterControl
    {
        public void GridToExcel(GridModel grid, string fileName)
        {
            HSSFWorkbook book = new HSSFWorkbook();
            ISheet sheet = book.CreateSheet("Sheet1");
            int outRow = 0;
            for (int r = 1; r <= grid.RowCount; r++)
            {
                if (grid.Rows.Hidden[r]) continue;
                IRow row = sheet.CreateRow(outRow++);
                int outCol = 0;
                for (int c = 1; c <= grid.ColCount; c++)
                {
                    if (grid.Cols.Hidden[c]) continue;
                    GridStyleInfo style = grid[r, c];
                    ICell cell = row.CreateCell(outCol++);
                    object v = style.CellValue;
                    if (v is double || v is float || v is int || v is long || v is decimal) cell.SetCellValue(System.Convert.ToDouble(v));
                    else cell.SetCellValue(style.FormattedText);
                }
            }
            using (FileStream fs = new FileStream(fileName, FileMode.Create, FileAccess.Write)) book.Write(fs);
        }
    }
}

// Reading side of the SmartXLS stand-in (over NPOI): open a workbook file, find a sheet, export its cells as a table.
using System;
using System.Data;
using System.IO;
using NPOI.SS.UserModel;

namespace SmartXLS
{
    public partial class WorkBook
    {
        /// <summary>Reads a workbook file (.xlsx or .xls) in place of the current one; its first sheet becomes current.</summary>
        public void readXLSX(string fileName)
        {
            using (FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                book = WorkbookFactory.Create(stream);
            sheet = 0;
        }

        public void read(string fileName) { readXLSX(fileName); }

        /// <summary>The index of the named sheet, or -1.</summary>
        public int findSheetByName(string name)
        {
            return book.GetSheetIndex(name);
        }

        /// <summary>
        /// The current sheet's cells as a table: one row per sheet row from the first, one column per sheet column
        /// (Column1, Column2 …), each cell's value as text (empty cells as DBNull).
        /// </summary>
        public DataTable ExportDataTable()
        {
            ISheet s = book.GetSheetAt(sheet);
            var table = new DataTable(s.SheetName);
            int cols = 0;
            for (int r = 0; r <= s.LastRowNum; r++)
            {
                IRow row = s.GetRow(r);
                if (row != null) cols = Math.Max(cols, row.LastCellNum);
            }
            for (int c = 0; c < cols; c++) table.Columns.Add("Column" + (c + 1), typeof(string));
            var formatter = new DataFormatter();
            for (int r = 0; r <= s.LastRowNum; r++)
            {
                IRow row = s.GetRow(r);
                DataRow dr = table.NewRow();
                for (int c = 0; c < cols; c++)
                {
                    ICell cell = row?.GetCell(c);
                    if (cell != null && cell.CellType != CellType.Blank) dr[c] = formatter.FormatCellValue(cell);
                }
                table.Rows.Add(dr);
            }
            return table;
        }
    }
}

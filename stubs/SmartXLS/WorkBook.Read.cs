// Stand-in of the SmartXLS spreadsheet library, reading side: loads a workbook through NPOI and
// exports the current sheet as a table. Only the members the parts call exist.
using System.Data;
using System.IO;
using NPOI.SS.UserModel;

namespace SmartXLS
{
    public partial class WorkBook
    {
        /// <summary>Loads the file (.xlsx or .xls, told apart by its content) in place of the current workbook.</summary>
        public void readXLSX(string fileName)
        {
            using (FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                book = WorkbookFactory.Create(stream);
            sheet = 0;
        }

        public void read(string fileName) { readXLSX(fileName); }

        public string getSheetName(int index)
        {
            return book.GetSheetName(index);
        }

        /// <summary>The index of the sheet of that name, -1 when there is none.</summary>
        public int findSheetByName(string name)
        {
            return book.GetSheetIndex(name);
        }

        /// <summary>
        /// The current sheet as a table: one row for each sheet row from the first, one column for
        /// each column up to the widest row, cell values as their displayed text.
        /// </summary>
        public DataTable ExportDataTable()
        {
            ISheet s = book.GetSheetAt(sheet);
            DataFormatter formatter = new DataFormatter();
            DataTable table = new DataTable(s.SheetName);
            int columns = 0;
            for (int r = 0; r <= s.LastRowNum; r++)
            {
                IRow row = s.GetRow(r);
                if (row != null && row.LastCellNum > columns) columns = row.LastCellNum;
            }
            for (int c = 0; c < columns; c++) table.Columns.Add("Column" + (c + 1));
            for (int r = 0; r <= s.LastRowNum; r++)
            {
                IRow row = s.GetRow(r);
                object[] values = new object[columns];
                for (int c = 0; c < columns; c++)
                {
                    ICell cell = row == null ? null : row.GetCell(c);
                    values[c] = cell == null ? string.Empty : formatter.FormatCellValue(cell);
                }
                table.Rows.Add(values);
            }
            return table;
        }
    }
}

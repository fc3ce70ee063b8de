// Stand-in of the SmartXLS spreadsheet library: a workbook whose cells are kept in an NPOI
// workbook (.xls written as BIFF8, .xlsx as OOXML). Only the members the parts call exist.
using System;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace SmartXLS
{
    public partial class WorkBook
    {
        private IWorkbook book = new HSSFWorkbook();
        private int sheet;

        public WorkBook()
        {
            book.CreateSheet("Sheet1");
        }

        /// <summary>The number of sheets; setting it adds or removes sheets at the end.</summary>
        public int NumSheets
        {
            get { return book.NumberOfSheets; }
            set
            {
                if (value < 1) throw new ArgumentOutOfRangeException("value");
                while (book.NumberOfSheets < value) book.CreateSheet("Sheet" + (book.NumberOfSheets + 1));
                while (book.NumberOfSheets > value) book.RemoveSheetAt(book.NumberOfSheets - 1);
                if (sheet >= value) sheet = value - 1;
            }
        }

        /// <summary>The current sheet, which the cell calls write to.</summary>
        public int Sheet
        {
            get { return sheet; }
            set
            {
                if (value < 0 || value >= book.NumberOfSheets) throw new ArgumentOutOfRangeException("value");
                sheet = value;
            }
        }

        public void setSheetName(int index, string name)
        {
            book.SetSheetName(index, name);
        }

        public void setText(int row, int col, string text)
        {
            Cell(row, col).SetCellValue(text);
        }

        public void setNumber(int row, int col, double number)
        {
            Cell(row, col).SetCellValue(number);
        }

        public void setColWidthAutoSize(int col, bool autoSize)
        {
            if (autoSize)
                book.GetSheetAt(sheet).AutoSizeColumn(col);
        }

        /// <summary>Writes the workbook; a name ending in .xlsx is written as OOXML, any other as .xls.</summary>
        public void write(string fileName)
        {
            IWorkbook target = book;
            if (fileName.EndsWith(".xlsx", StringComparison.OrdinalIgnoreCase) && !(book is XSSFWorkbook))
                target = CopyTo(new XSSFWorkbook());
            using (FileStream stream = new FileStream(fileName, FileMode.Create, FileAccess.Write))
                target.Write(stream);
        }

        private IWorkbook CopyTo(IWorkbook target)
        {
            for (int s = 0; s < book.NumberOfSheets; s++)
            {
                ISheet from = book.GetSheetAt(s);
                ISheet to = target.CreateSheet(from.SheetName);
                foreach (IRow row in from)
                    foreach (ICell cell in row)
                    {
                        ICell copy = (to.GetRow(row.RowNum) ?? to.CreateRow(row.RowNum)).CreateCell(cell.ColumnIndex);
                        if (cell.CellType == CellType.Numeric) copy.SetCellValue(cell.NumericCellValue);
                        else copy.SetCellValue(cell.StringCellValue);
                    }
            }
            return target;
        }

        private ICell Cell(int row, int col)
        {
            ISheet s = book.GetSheetAt(sheet);
            IRow r = s.GetRow(row) ?? s.CreateRow(row);
            return r.GetCell(col) ?? r.CreateCell(col);
        }
    }
}

// Stand-in of Syncfusion.XlsIO, writing side: new workbooks, sheet names, cell text,
// data-table import, inserted rows, alignment, bold font and column widths, kept in an NPOI
// workbook and saved as .xlsx (or .xls by the file name). Called members only.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace Syncfusion.XlsIO
{
    public enum ExcelHAlign { HAlignGeneral, HAlignLeft, HAlignCenter, HAlignRight }
    public enum ExcelVAlign { VAlignTop, VAlignCenter, VAlignBottom }

    public static class ExcelUtils
    {
        /// <summary>A new workbook with the given number of empty sheets.</summary>
        public static IWorkbook CreateWorkbook(int sheets) { return ExcelWorkbook.Create(sheets); }
    }

    public partial interface IWorkbooks
    {
        IWorkbook Create();
    }

    public partial interface IWorkbook
    {
        void SaveAs(string fileName);
    }

    public partial interface IWorksheet
    {
        /// <summary>Writes the table from the given cell (1-based), its column names first when asked.</summary>
        int ImportDataTable(DataTable table, bool isFieldNameShown, int firstRow, int firstColumn, bool preserveTypes);
        /// <summary>Moves the rows from the given one (1-based) down by one.</summary>
        void InsertRow(int rowIndex);
    }

    public partial interface IRange
    {
        IRange[] Cells { get; }
        IStyle CellStyle { get; }
        ExcelHAlign HorizontalAlignment { get; set; }
        ExcelVAlign VerticalAlignment { get; set; }
        /// <summary>The width of the range's columns in characters.</summary>
        double ColumnWidth { get; set; }
    }

    public interface IStyle
    {
        IFont Font { get; }
    }

    public interface IFont
    {
        bool Bold { get; set; }
    }

    internal partial class ExcelApplication
    {
        public IWorkbook Create() { return ExcelWorkbook.Create(3); }
    }

    internal partial class ExcelWorkbook
    {
        internal static ExcelWorkbook Create(int sheets)
        {
            XSSFWorkbook book = new XSSFWorkbook();
            for (int i = 1; i <= Math.Max(1, sheets); i++) book.CreateSheet("Sheet" + i);
            return new ExcelWorkbook(book);
        }

        /// <summary>A name ending in .xls is written as BIFF8 (values, bold fonts), any other as OOXML.</summary>
        public void SaveAs(string fileName)
        {
            NPOI.SS.UserModel.IWorkbook target = book;
            if (fileName.EndsWith(".xls", StringComparison.OrdinalIgnoreCase) && !(book is HSSFWorkbook))
            {
                target = new HSSFWorkbook();
                for (int s = 0; s < book.NumberOfSheets; s++)
                {
                    ISheet from = book.GetSheetAt(s), to = target.CreateSheet(from.SheetName);
                    foreach (IRow row in from)
                        foreach (ICell cell in row)
                        {
                            ICell copy = (to.GetRow(row.RowNum) ?? to.CreateRow(row.RowNum)).CreateCell(cell.ColumnIndex);
                            if (cell.CellType == CellType.Numeric) copy.SetCellValue(cell.NumericCellValue);
                            else copy.SetCellValue(cell.ToString());
                        }
                }
            }
            using (FileStream stream = new FileStream(fileName, FileMode.Create, FileAccess.Write))
                target.Write(stream);
        }
    }

    internal partial class ExcelWorksheet
    {
        public int ImportDataTable(DataTable table, bool isFieldNameShown, int firstRow, int firstColumn, bool preserveTypes)
        {
            int r = firstRow - 1;
            if (isFieldNameShown)
            {
                IRow header = Sheet.GetRow(r) ?? Sheet.CreateRow(r);
                for (int c = 0; c < table.Columns.Count; c++)
                    header.CreateCell(firstColumn - 1 + c).SetCellValue(table.Columns[c].ColumnName);
                r++;
            }
            foreach (DataRow dataRow in table.Rows)
            {
                IRow row = Sheet.GetRow(r) ?? Sheet.CreateRow(r);
                for (int c = 0; c < table.Columns.Count; c++)
                {
                    ICell cell = row.CreateCell(firstColumn - 1 + c);
                    object v = dataRow[c];
                    if (v == null || v == DBNull.Value) continue;
                    if (preserveTypes && (v is double || v is float || v is int || v is long || v is short || v is decimal))
                        cell.SetCellValue(Convert.ToDouble(v));
                    else
                        cell.SetCellValue(Convert.ToString(v));
                }
                r++;
            }
            return table.Rows.Count;
        }

        public void InsertRow(int rowIndex)
        {
            if (Sheet.PhysicalNumberOfRows > 0 && Sheet.LastRowNum >= rowIndex - 1)
                Sheet.ShiftRows(rowIndex - 1, Sheet.LastRowNum, 1);
        }
    }

    internal partial class ExcelRange : IStyle, IFont
    {
        private NPOI.SS.UserModel.IWorkbook Book { get { return sheet.Sheet.Workbook; } }

        private ICell WritableCell
        {
            get
            {
                IRow r = sheet.Sheet.GetRow(row - 1) ?? sheet.Sheet.CreateRow(row - 1);
                return r.GetCell(col - 1) ?? r.CreateCell(col - 1);
            }
        }

        public IRange[] Cells
        {
            get
            {
                List<IRange> cells = new List<IRange>();
                foreach (IRange c in this) cells.Add(c);
                return cells.ToArray();
            }
        }

        /// <summary>Gives each cell of the range a copy of its style with the change made.</summary>
        private void Restyle(Action<ICellStyle> change)
        {
            foreach (ExcelRange r in Cells)
            {
                ICell cell = r.WritableCell;
                ICellStyle style = Book.CreateCellStyle();
                style.CloneStyleFrom(cell.CellStyle);
                change(style);
                cell.CellStyle = style;
            }
        }

        private ICellStyle FirstStyle { get { return Cell == null ? Book.GetCellStyleAt(0) : Cell.CellStyle; } }

        public IStyle CellStyle { get { return this; } }
        public IFont Font { get { return this; } }

        public bool Bold
        {
            get { return FirstStyle.GetFont(Book).IsBold; }
            set
            {
                Restyle(s =>
                {
                    NPOI.SS.UserModel.IFont font = Book.CreateFont();
                    font.IsBold = value;
                    s.SetFont(font);
                });
            }
        }

        public ExcelHAlign HorizontalAlignment
        {
            get
            {
                switch (FirstStyle.Alignment)
                {
                    case NPOI.SS.UserModel.HorizontalAlignment.Left: return ExcelHAlign.HAlignLeft;
                    case NPOI.SS.UserModel.HorizontalAlignment.Center: return ExcelHAlign.HAlignCenter;
                    case NPOI.SS.UserModel.HorizontalAlignment.Right: return ExcelHAlign.HAlignRight;
                    default: return ExcelHAlign.HAlignGeneral;
                }
            }
            set
            {
                NPOI.SS.UserModel.HorizontalAlignment a = value == ExcelHAlign.HAlignLeft ? NPOI.SS.UserModel.HorizontalAlignment.Left
                    : value == ExcelHAlign.HAlignCenter ? NPOI.SS.UserModel.HorizontalAlignment.Center
                    : value == ExcelHAlign.HAlignRight ? NPOI.SS.UserModel.HorizontalAlignment.Right
                    : NPOI.SS.UserModel.HorizontalAlignment.General;
                Restyle(s => s.Alignment = a);
            }
        }

        public ExcelVAlign VerticalAlignment
        {
            get
            {
                switch (FirstStyle.VerticalAlignment)
                {
                    case NPOI.SS.UserModel.VerticalAlignment.Top: return ExcelVAlign.VAlignTop;
                    case NPOI.SS.UserModel.VerticalAlignment.Center: return ExcelVAlign.VAlignCenter;
                    default: return ExcelVAlign.VAlignBottom;
                }
            }
            set
            {
                NPOI.SS.UserModel.VerticalAlignment a = value == ExcelVAlign.VAlignTop ? NPOI.SS.UserModel.VerticalAlignment.Top
                    : value == ExcelVAlign.VAlignCenter ? NPOI.SS.UserModel.VerticalAlignment.Center
                    : NPOI.SS.UserModel.VerticalAlignment.Bottom;
                Restyle(s => s.VerticalAlignment = a);
            }
        }

        public double ColumnWidth
        {
            get { return sheet.Sheet.GetColumnWidth(col - 1) / 256.0; }
            set
            {
                for (int c = col; c <= lastCol; c++)
                    sheet.Sheet.SetColumnWidth(c - 1, (int)Math.Min(255 * 256, Math.Round(value * 256)));
            }
        }
    }
}

// Stand-in of Syncfusion.XlsIO (the spreadsheet engine): opens a workbook file through NPOI, walks its worksheets and reads
// cell values (raw, or as text with formulas evaluated), with the rows and columns of each sheet's used range. Called members only.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using NPOI.SS.UserModel;

namespace Syncfusion.XlsIO
{
    public enum ExcelVersion { Excel97to2003, Excel2007, Excel2010, Excel2013 }

    public class ExcelEngine : IDisposable
    {
        public IApplication Excel { get; } = new ExcelApplication();
        public void Dispose() { }
    }

    public partial interface IApplication
    {
        ExcelVersion DefaultVersion { get; set; }
        IWorkbooks Workbooks { get; }
    }

    public partial interface IWorkbooks
    {
        IWorkbook Open(string fileName);
    }

    public partial interface IWorkbook
    {
        IWorksheets Worksheets { get; }
        void Close(bool saveChanges);
        void Close();
    }

    public partial interface IWorksheets : IEnumerable
    {
        int Count { get; }
        /// <summary>Sheets by position, from 0 as in the engine's collection.</summary>
        IWorksheet this[int index] { get; }
        IWorksheet this[string name] { get; }
    }

    public partial interface IWorksheet
    {
        string Name { get; set; }
        IRange UsedRange { get; }
        /// <summary>One range a row, from row 1 to the last used row.</summary>
        IRange[] Rows { get; }
        /// <summary>One range a column, from column 1 to the last used column of any row.</summary>
        IRange[] Columns { get; }
        IRange this[int row, int column] { get; }
    }

    public partial interface IRange : IEnumerable<IRange>
    {
        int Row { get; }
        int Column { get; }
        IRange[] Rows { get; }
        IRange[] Columns { get; }
        IRange this[int row, int column] { get; }
        object Value2 { get; set; }
        string Value { get; }
        string Text { get; set; }
        string DisplayText { get; }
    }

    internal partial class ExcelApplication : IApplication, IWorkbooks
    {
        public IWorkbooks Workbooks => this;
        public ExcelVersion DefaultVersion { get; set; }

        public IWorkbook Open(string fileName)
        {
            using (var fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                return new ExcelWorkbook(WorkbookFactory.Create(fs));
        }
    }

    internal partial class ExcelWorkbook : IWorkbook, IWorksheets
    {
        private readonly NPOI.SS.UserModel.IWorkbook book;
        private readonly List<IWorksheet> sheets = new List<IWorksheet>();

        public ExcelWorkbook(NPOI.SS.UserModel.IWorkbook book)
        {
            this.book = book;
            for (int i = 0; i < book.NumberOfSheets; i++) sheets.Add(new ExcelWorksheet(book.GetSheetAt(i), book) { Owner = this });
        }

        public IWorksheets Worksheets => this;
        public int Count => sheets.Count;
        public IWorksheet this[int index] => index >= 0 && index < sheets.Count ? sheets[index] : null;
        public IWorksheet this[string name] => sheets.Find(s => string.Equals(s.Name, name, StringComparison.OrdinalIgnoreCase));
        public IEnumerator GetEnumerator() => sheets.GetEnumerator();
        public void Close(bool saveChanges) => book.Close();
        public void Close() => book.Close();
    }

    internal partial class ExcelWorksheet : IWorksheet
    {
        internal readonly ISheet Sheet;
        internal readonly IFormulaEvaluator Evaluator;
        public ExcelWorksheet(ISheet sheet, NPOI.SS.UserModel.IWorkbook book) { Sheet = sheet; Evaluator = book.GetCreationHelper().CreateFormulaEvaluator(); }
        public string Name { get { return Sheet.SheetName; } set { Sheet.Workbook.SetSheetName(Sheet.Workbook.GetSheetIndex(Sheet), value); } }

        public IRange[] Rows
        {
            get
            {
                int last = Sheet.PhysicalNumberOfRows == 0 ? 0 : Sheet.LastRowNum + 1;
                IRange[] rows = new IRange[last];
                for (int r = 0; r < last; r++) rows[r] = this[r + 1, 1];
                return rows;
            }
        }

        public IRange[] Columns
        {
            get
            {
                int last = 0;
                for (int r = Sheet.FirstRowNum; r <= Sheet.LastRowNum; r++)
                {
                    IRow row = Sheet.GetRow(r);
                    if (row != null && row.LastCellNum > last) last = row.LastCellNum;
                }
                IRange[] cols = new IRange[last];
                for (int c = 0; c < last; c++) cols[c] = this[1, c + 1];
                return cols;
            }
        }

        /// <summary>From row and column 1 to the last filled row and column, 1-based like the engine.</summary>
        public IRange UsedRange
        {
            get
            {
                int lastRow = -1, lastCol = -1;
                for (int r = 0; r <= Sheet.LastRowNum; r++)
                {
                    var row = Sheet.GetRow(r);
                    if (row == null || row.LastCellNum <= 0) continue;
                    lastRow = r;
                    lastCol = Math.Max(lastCol, row.LastCellNum - 1);
                }
                return new ExcelRange(this, 1, 1, lastRow + 1, lastCol + 1);
            }
        }

        public IRange this[int row, int column] => new ExcelRange(this, row, column, row, column);
    }

    internal partial class ExcelRange : IRange
    {
        private readonly ExcelWorksheet sheet;
        private readonly int row, col, lastRow, lastCol;

        public ExcelRange(ExcelWorksheet sheet, int row, int col, int lastRow, int lastCol)
        {
            this.sheet = sheet; this.row = row; this.col = col; this.lastRow = lastRow; this.lastCol = lastCol;
        }

        public int Row => row;
        public int Column => col;

        public IRange[] Rows
        {
            get
            {
                var list = new List<IRange>();
                for (int r = row; r <= lastRow; r++) list.Add(new ExcelRange(sheet, r, col, r, lastCol));
                return list.ToArray();
            }
        }

        public IRange[] Columns
        {
            get
            {
                var list = new List<IRange>();
                for (int c = col; c <= lastCol; c++) list.Add(new ExcelRange(sheet, row, c, lastRow, c));
                return list.ToArray();
            }
        }

        /// <summary>A cell by its sheet row and column (1-based), as the engine's range indexer takes them.</summary>
        public IRange this[int r, int c] => new ExcelRange(sheet, r, c, r, c);

        private ICell Cell => sheet.Sheet.GetRow(row - 1)?.GetCell(col - 1);

        public object Value2
        {
            get
            {
                var cell = Cell;
                if (cell == null) return null;
                var type = cell.CellType == CellType.Formula ? cell.CachedFormulaResultType : cell.CellType;
                switch (type)
                {
                    case CellType.Numeric: return cell.NumericCellValue;
                    case CellType.Boolean: return cell.BooleanCellValue;
                    case CellType.String: return cell.StringCellValue;
                    default: return null;
                }
            }
            set { SetValue2(value); }
        }

        /// <summary>The cell as text, formulas evaluated.</summary>
        public string Value => Cell == null ? string.Empty : new DataFormatter().FormatCellValue(Cell, sheet.Evaluator);
        public string Text { get { return Cell == null ? string.Empty : new DataFormatter().FormatCellValue(Cell); } set { WritableCell.SetCellValue(value); } }
        public string DisplayText => Text;

        public IEnumerator<IRange> GetEnumerator()
        {
            for (int r = row; r <= lastRow; r++)
                for (int c = col; c <= lastCol; c++)
                    yield return new ExcelRange(sheet, r, c, r, c);
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}

// Excel stand-in, continued: hidden rows and columns, struck-through fonts, sheet
// visibility and protection, locked cells, the used range, Rows["1:4"] / Columns[n] lines, and
// closing all workbooks.
using System;
using NPOI.SS.UserModel;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlSheetVisibility { xlSheetHidden = 0, xlSheetVeryHidden = 2, xlSheetVisible = -1 }

    public partial class Range
    {
        /// <summary>Set on a sheet's Columns: [n] is then column n, not row n.</summary>
        internal bool ByColumn;

        /// <summary>Rows ("2", "1:4", 3) of this range or, by column, columns ("B", "B:D", 2).</summary>
        private Range Lines(object index)
        {
            string s = index as string;
            object[] parts = s == null ? new[] { index } : s.Split(':');
            if (ByColumn)
            {
                int n;
                Func<object, int> col = p => p is string && int.TryParse((string)p, out n) ? n : ColumnNumber(p);
                int a = C1 + col(parts[0]) - 1, b = C1 + col(parts[parts.Length - 1]) - 1;
                return new Range(Ws, R1, Math.Min(a, b), R2, Math.Max(a, b));
            }
            int r1 = R1 + Convert.ToInt32(parts[0]) - 1, r2 = R1 + Convert.ToInt32(parts[parts.Length - 1]) - 1;
            return new Range(Ws, Math.Min(r1, r2), C1, Math.Max(r1, r2), C2);
        }

        public Range Rows { get { return new Range(Ws, R1, C1, R2, C2); } }
        public Range Columns { get { return new Range(Ws, R1, C1, R2, C2) { ByColumn = true }; } }

        /// <summary>Whole columns: whether the first column is hidden; else whether the first row is.</summary>
        public object Hidden
        {
            get
            {
                if (R1 == 1 && R2 == MaxRows) return Ws.Sheet.IsColumnHidden(C1 - 1);
                IRow row = Ws.Sheet.GetRow(R1 - 1);
                return row != null && row.ZeroHeight;
            }
            set
            {
                bool h = Convert.ToBoolean(value);
                if (R1 == 1 && R2 == MaxRows)
                    for (int c = C1; c <= C2; c++) Ws.Sheet.SetColumnHidden(c - 1, h);
                else
                    for (int r = R1; r <= R2; r++) (Ws.Sheet.GetRow(r - 1) ?? Ws.Sheet.CreateRow(r - 1)).ZeroHeight = h;
            }
        }

        public object Locked
        {
            get { ICell c = Cell(R1, C1, false); return c == null || c.CellStyle.IsLocked; }
            set { bool l = Convert.ToBoolean(value); if (R2 - R1 < 10000) Restyle("lock=" + l, s => s.IsLocked = l); }
        }
    }

    public partial class Font
    {
        public object Strikethrough { get { return Current.IsStrikeout; } set { bool v = Convert.ToBoolean(value); Change("st=" + v, f => f.IsStrikeout = v); } }
    }

    public partial class Worksheet
    {
        public XlSheetVisibility Visible
        {
            get
            {
                int i = Book.Book.GetSheetIndex(Sheet);
                return Book.Book.IsSheetVeryHidden(i) ? XlSheetVisibility.xlSheetVeryHidden : Book.Book.IsSheetHidden(i) ? XlSheetVisibility.xlSheetHidden : XlSheetVisibility.xlSheetVisible;
            }
            set { Book.Book.SetSheetHidden(Book.Book.GetSheetIndex(Sheet), value == XlSheetVisibility.xlSheetVisible ? SheetState.Visible : value == XlSheetVisibility.xlSheetHidden ? SheetState.Hidden : SheetState.VeryHidden); }
        }

        /// <summary>From A1 to the last row and column that hold a cell.</summary>
        public Range UsedRange
        {
            get
            {
                int lastCol = 1;
                for (int r = Sheet.FirstRowNum; r <= Sheet.LastRowNum; r++)
                {
                    IRow row = Sheet.GetRow(r);
                    if (row != null) lastCol = Math.Max(lastCol, (int)row.LastCellNum);
                }
                return new Range(this, 1, 1, Sheet.LastRowNum + 1, lastCol);
            }
        }

        public void Unprotect(object Password = null)
        {
            if (Sheet.Protect) Sheet.ProtectSheet(null);
        }

        public void Protect(object Password = null, object DrawingObjects = null, object Contents = null, object Scenarios = null,
            object UserInterfaceOnly = null, object AllowFormattingCells = null, object AllowFormattingColumns = null, object AllowFormattingRows = null,
            object AllowInsertingColumns = null, object AllowInsertingRows = null, object AllowInsertingHyperlinks = null, object AllowDeletingColumns = null,
            object AllowDeletingRows = null, object AllowSorting = null, object AllowFiltering = null, object AllowUsingPivotTables = null)
        {
            Sheet.ProtectSheet(Password as string ?? string.Empty);
        }
    }

    public partial class Workbooks
    {
        public void Close()
        {
            foreach (Workbook wb in m_List.ToArray()) wb.Close(false);
        }
    }
}

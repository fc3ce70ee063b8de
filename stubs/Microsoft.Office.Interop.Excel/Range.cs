// Stand-in of the Excel object model: Range, Font, Borders, Border, Interior and Characters over
// NPOI cells. A range is a rectangle of 1-based rows and columns on one sheet; formats are set
// on every cell of it through styles shared in the workbook.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Text;
using NPOI.SS.UserModel;
using NPOI.SS.Util;

namespace Microsoft.Office.Interop.Excel
{
    public partial class Range : IEnumerable
    {
        internal const int MaxRows = 65536, MaxCols = 256;
        internal readonly Worksheet Ws;
        internal readonly int R1, C1, R2, C2;

        internal Range(Worksheet ws, int r1, int c1, int r2, int c2)
        {
            Ws = ws; R1 = r1; C1 = c1; R2 = r2; C2 = c2;
        }

        internal static Range Resolve(Worksheet ws, object cell)
        {
            Range r = cell as Range;
            if (r != null) return r;
            string a = Convert.ToString(cell, CultureInfo.InvariantCulture).Replace("$", "").Trim();
            string[] parts = a.Split(':');
            CellReference p = new CellReference(parts[0]);
            CellReference q = parts.Length > 1 ? new CellReference(parts[1]) : p;
            return new Range(ws, Math.Min(p.Row, q.Row) + 1, Math.Min(p.Col, q.Col) + 1, Math.Max(p.Row, q.Row) + 1, Math.Max(p.Col, q.Col) + 1);
        }

        internal static int ColumnNumber(object col)
        {
            string s = col as string;
            if (s == null) return Convert.ToInt32(col);
            return CellReference.ConvertColStringToIndex(s.Trim().ToUpperInvariant()) + 1;
        }

        public Worksheet Worksheet { get { return Ws; } }
        public int Row { get { return R1; } }
        public int Column { get { return C1; } }
        public int Count { get { return (R2 - R1 + 1) * (C2 - C1 + 1); } }
        public Range Cells { get { return this; } }
        public Range EntireColumn { get { return new Range(Ws, 1, C1, MaxRows, C2); } }
        public Range EntireRow { get { return new Range(Ws, R1, 1, R2, MaxCols); } }

        /// <summary>The cell at [row, column] counted from this range's top left; a missing row gives whole columns.</summary>
        [System.Runtime.CompilerServices.IndexerName("Entry")]
        public object this[object RowIndex, object ColumnIndex = null]
        {
            get
            {
                bool noRow = RowIndex == null || RowIndex == Type.Missing;
                bool noCol = ColumnIndex == null || ColumnIndex == Type.Missing;
                if (noRow && noCol) return this;
                if (noCol && (ByColumn || RowIndex is string)) return Lines(RowIndex);
                if (noRow)
                {
                    int c = C1 + ColumnNumber(ColumnIndex) - 1;
                    return new Range(Ws, R1, c, R2, c);
                }
                int r = R1 + Convert.ToInt32(RowIndex) - 1;
                if (noCol) return new Range(Ws, r, C1, r, C2);
                int cc = C1 + ColumnNumber(ColumnIndex) - 1;
                return new Range(Ws, r, cc, r, cc);
            }
            set { ((Range)this[RowIndex, ColumnIndex]).Value2 = value; }
        }

        public string get_Address(object RowAbsolute = null, object ColumnAbsolute = null, XlReferenceStyle ReferenceStyle = XlReferenceStyle.xlA1, object External = null, object RelativeTo = null)
        {
            bool ra = !(RowAbsolute is bool) || (bool)RowAbsolute;
            bool ca = !(ColumnAbsolute is bool) || (bool)ColumnAbsolute;
            string a = new CellReference(R1 - 1, C1 - 1, ra, ca).FormatAsString();
            if (R1 == R2 && C1 == C2) return a;
            return a + ":" + new CellReference(R2 - 1, C2 - 1, ra, ca).FormatAsString();
        }

        public string Address { get { return get_Address(); } }

        // ---- cells
        private int LastRow { get { return Math.Min(R2, Math.Max(R1, Ws.Sheet.LastRowNum + 1)); } }

        internal ICell Cell(int r, int c, bool create)
        {
            IRow row = Ws.Sheet.GetRow(r - 1);
            if (row == null)
            {
                if (!create) return null;
                row = Ws.Sheet.CreateRow(r - 1);
            }
            ICell cell = row.GetCell(c - 1);
            if (cell == null && create) cell = row.CreateCell(c - 1);
            return cell;
        }

        private IEnumerable<ICell> Each(bool create)
        {
            int last = create && R2 - R1 < 10000 ? R2 : LastRow;
            for (int r = R1; r <= last; r++)
                for (int c = C1; c <= C2; c++)
                {
                    ICell cell = Cell(r, c, create);
                    if (cell != null) yield return cell;
                }
        }

        private object Get(ICell cell)
        {
            if (cell == null) return null;
            CellType t = cell.CellType;
            if (t == CellType.Formula)
            {
                CellValue v = Ws.Book.Book.GetCreationHelper().CreateFormulaEvaluator().Evaluate(cell);
                if (v == null) return null;
                switch (v.CellType)
                {
                    case CellType.Numeric: return v.NumberValue;
                    case CellType.String: return v.StringValue;
                    case CellType.Boolean: return v.BooleanValue;
                    case CellType.Error: return (int)v.ErrorValue;
                    default: return null;
                }
            }
            switch (t)
            {
                case CellType.Numeric: return cell.NumericCellValue;
                case CellType.String: return cell.StringCellValue;
                case CellType.Boolean: return cell.BooleanCellValue;
                case CellType.Error: return (int)cell.ErrorCellValue;
                default: return null;
            }
        }

        /// <summary>As Excel takes a typed entry: "=..." is a formula, text that reads as a number is a number unless the cell is formatted as text.</summary>
        private void Set(ICell cell, object value)
        {
            if (value == null || value is DBNull) { cell.SetBlank(); return; }
            if (value is bool) { cell.SetCellValue((bool)value); return; }
            if (value is DateTime) { cell.SetCellValue(((DateTime)value).ToOADate()); return; }
            if (value is string)
            {
                string s = (string)value;
                double d;
                if (s.StartsWith("=") && s.Length > 1) cell.SetCellFormula(s.Substring(1));
                else if (s.Length == 0) cell.SetBlank();
                else if (cell.CellStyle.GetDataFormatString() != "@" && double.TryParse(s, NumberStyles.Float, CultureInfo.CurrentCulture, out d)) cell.SetCellValue(d);
                else cell.SetCellValue(s);
                return;
            }
            if (value is IConvertible) { cell.SetCellValue(Convert.ToDouble(value, CultureInfo.InvariantCulture)); return; }
            cell.SetCellValue(value.ToString());
        }

        /// <summary>One cell's value, or a 1-based [row, column] array for several cells.</summary>
        public object Value2
        {
            get
            {
                if (R1 == R2 && C1 == C2) return Get(Cell(R1, C1, false));
                object[,] a = (object[,])Array.CreateInstance(typeof(object), new[] { R2 - R1 + 1, C2 - C1 + 1 }, new[] { 1, 1 });
                for (int r = R1; r <= R2; r++)
                    for (int c = C1; c <= C2; c++)
                        a[r - R1 + 1, c - C1 + 1] = Get(Cell(r, c, false));
                return a;
            }
            set
            {
                Array arr = value as Array;
                if (arr != null && arr.Rank == 2)
                {
                    int lr = arr.GetLowerBound(0), lc = arr.GetLowerBound(1);
                    for (int r = R1; r <= R2 && r - R1 + lr <= arr.GetUpperBound(0); r++)
                        for (int c = C1; c <= C2 && c - C1 + lc <= arr.GetUpperBound(1); c++)
                            Set(Cell(r, c, true), arr.GetValue(r - R1 + lr, c - C1 + lc));
                    return;
                }
                foreach (ICell cell in Each(true)) Set(cell, value);
            }
        }

        public object Value { get { return Value2; } set { Value2 = value; } }

        public string Text
        {
            get
            {
                ICell cell = Cell(R1, C1, false);
                return cell == null ? "" : new DataFormatter(CultureInfo.CurrentCulture).FormatCellValue(cell, Ws.Book.Book.GetCreationHelper().CreateFormulaEvaluator());
            }
        }

        /// <summary>"=..." for a formula cell, else the value as text; a 1-based [row, column] array for several cells.</summary>
        public object Formula
        {
            get
            {
                if (R1 != R2 || C1 != C2)
                {
                    object[,] a = (object[,])Array.CreateInstance(typeof(object), new[] { R2 - R1 + 1, C2 - C1 + 1 }, new[] { 1, 1 });
                    for (int r = R1; r <= R2; r++)
                        for (int c = C1; c <= C2; c++)
                            a[r - R1 + 1, c - C1 + 1] = new Range(Ws, r, c, r, c).Formula;
                    return a;
                }
                ICell cell = Cell(R1, C1, false);
                if (cell == null) return "";
                if (cell.CellType == CellType.Formula) return "=" + cell.CellFormula;
                object v = Get(cell);
                return v == null ? "" : Convert.ToString(v, CultureInfo.CurrentCulture);
            }
            set { foreach (ICell cell in Each(true)) Set(cell, value); }
        }

        // ---- formats
        internal void Restyle(string key, Action<ICellStyle> change)
        {
            foreach (ICell cell in Each(true))
                cell.CellStyle = Ws.Book.Style(cell.CellStyle, key, change);
        }

        internal void Restyle(int r1, int c1, int r2, int c2, string key, Action<ICellStyle> change)
        {
            if (r1 > r2 || c1 > c2) return;
            new Range(Ws, r1, c1, r2, c2).Restyle(key, change);
        }

        public object NumberFormat
        {
            get { ICell c = Cell(R1, C1, false); return c == null ? "General" : c.CellStyle.GetDataFormatString(); }
            set
            {
                string f = Convert.ToString(value, CultureInfo.InvariantCulture);
                short idx = Ws.Book.Book.CreateDataFormat().GetFormat(f);
                Restyle("fmt=" + f, s => s.DataFormat = idx);
            }
        }

        public object HorizontalAlignment
        {
            get { ICell c = Cell(R1, C1, false); return c == null ? (int)XlHAlign.xlHAlignGeneral : (object)c.CellStyle.Alignment; }
            set
            {
                HorizontalAlignment a;
                switch ((XlHAlign)Convert.ToInt32(value))
                {
                    case XlHAlign.xlHAlignCenter: a = NPOI.SS.UserModel.HorizontalAlignment.Center; break;
                    case XlHAlign.xlHAlignCenterAcrossSelection: a = NPOI.SS.UserModel.HorizontalAlignment.CenterSelection; break;
                    case XlHAlign.xlHAlignDistributed: a = NPOI.SS.UserModel.HorizontalAlignment.Distributed; break;
                    case XlHAlign.xlHAlignFill: a = NPOI.SS.UserModel.HorizontalAlignment.Fill; break;
                    case XlHAlign.xlHAlignJustify: a = NPOI.SS.UserModel.HorizontalAlignment.Justify; break;
                    case XlHAlign.xlHAlignLeft: a = NPOI.SS.UserModel.HorizontalAlignment.Left; break;
                    case XlHAlign.xlHAlignRight: a = NPOI.SS.UserModel.HorizontalAlignment.Right; break;
                    default: a = NPOI.SS.UserModel.HorizontalAlignment.General; break;
                }
                Restyle("ha=" + a, s => s.Alignment = a);
            }
        }

        public object VerticalAlignment
        {
            get { ICell c = Cell(R1, C1, false); return c == null ? (int)XlVAlign.xlVAlignBottom : (object)c.CellStyle.VerticalAlignment; }
            set
            {
                VerticalAlignment a;
                switch ((XlVAlign)Convert.ToInt32(value))
                {
                    case XlVAlign.xlVAlignCenter: a = NPOI.SS.UserModel.VerticalAlignment.Center; break;
                    case XlVAlign.xlVAlignDistributed: a = NPOI.SS.UserModel.VerticalAlignment.Distributed; break;
                    case XlVAlign.xlVAlignJustify: a = NPOI.SS.UserModel.VerticalAlignment.Justify; break;
                    case XlVAlign.xlVAlignTop: a = NPOI.SS.UserModel.VerticalAlignment.Top; break;
                    default: a = NPOI.SS.UserModel.VerticalAlignment.Bottom; break;
                }
                Restyle("va=" + a, s => s.VerticalAlignment = a);
            }
        }

        public object WrapText
        {
            get { ICell c = Cell(R1, C1, false); return c != null && c.CellStyle.WrapText; }
            set { bool w = Convert.ToBoolean(value); Restyle("wrap=" + w, s => s.WrapText = w); }
        }

        public Font Font { get { return new Font(this, 0, 0); } }
        public Borders Borders { get { return new Borders(this); } }
        public Interior Interior { get { return new Interior(this); } }

        /// <summary>Characters Start..Start+Length-1 (1-based) of the first cell's text.</summary>
        public Characters get_Characters(object Start = null, object Length = null)
        {
            ICell cell = Cell(R1, C1, false);
            int len = cell == null ? 0 : Convert.ToString(Get(cell), CultureInfo.CurrentCulture).Length;
            int st = Start == null || Start == Type.Missing ? 1 : Convert.ToInt32(Start);
            int n = Length == null || Length == Type.Missing ? len - st + 1 : Convert.ToInt32(Length);
            return new Characters(this, st, n);
        }

        // ---- merges and sizes
        public void Merge(object Across = null)
        {
            if (Across is bool && (bool)Across)
            {
                for (int r = R1; r <= R2; r++)
                    if (C2 > C1) Ws.Sheet.AddMergedRegion(new CellRangeAddress(r - 1, r - 1, C1 - 1, C2 - 1));
                return;
            }
            if (R2 > R1 || C2 > C1) Ws.Sheet.AddMergedRegion(new CellRangeAddress(R1 - 1, R2 - 1, C1 - 1, C2 - 1));
        }

        public object MergeCells
        {
            get
            {
                for (int i = 0; i < Ws.Sheet.NumMergedRegions; i++)
                    if (Ws.Sheet.GetMergedRegion(i).IsInRange(R1 - 1, C1 - 1)) return true;
                return false;
            }
            set { if (Convert.ToBoolean(value)) Merge(); }
        }

        /// <summary>Width in characters of the first column.</summary>
        public object ColumnWidth
        {
            get { return Ws.Sheet.GetColumnWidth(C1 - 1) / 256.0; }
            set
            {
                int w = (int)Math.Round(Convert.ToDouble(value) * 256);
                for (int c = C1; c <= C2; c++) Ws.Sheet.SetColumnWidth(c - 1, Math.Min(w, 255 * 256));
            }
        }

        /// <summary>Height in points of the first row.</summary>
        public object RowHeight
        {
            get { IRow row = Ws.Sheet.GetRow(R1 - 1); return row == null ? (double)Ws.Sheet.DefaultRowHeightInPoints : (double)row.HeightInPoints; }
            set
            {
                float h = Convert.ToSingle(value);
                for (int r = R1; r <= R2; r++) (Ws.Sheet.GetRow(r - 1) ?? Ws.Sheet.CreateRow(r - 1)).HeightInPoints = h;
            }
        }

        /// <summary>Columns wide enough for their longest text (one character width a character, plus one).</summary>
        public object AutoFit()
        {
            DataFormatter fmt = new DataFormatter(CultureInfo.CurrentCulture);
            IFormulaEvaluator ev = Ws.Book.Book.GetCreationHelper().CreateFormulaEvaluator();
            for (int c = C1; c <= C2; c++)
            {
                int longest = 0;
                for (int r = R1; r <= LastRow; r++)
                {
                    ICell cell = Cell(r, c, false);
                    if (cell != null) longest = Math.Max(longest, fmt.FormatCellValue(cell, ev).Length);
                }
                if (longest > 0) Ws.Sheet.SetColumnWidth(c - 1, Math.Min(255, longest + 1) * 256);
            }
            return true;
        }

        public IEnumerator GetEnumerator()
        {
            List<Range> all = new List<Range>();
            for (int r = R1; r <= LastRow; r++)
                for (int c = C1; c <= C2; c++) all.Add(new Range(Ws, r, c, r, c));
            return all.GetEnumerator();
        }
    }

    public partial class Font
    {
        private readonly Range m_Range;
        private readonly int m_Start, m_Length;

        internal Font(Range range, int start, int length) { m_Range = range; m_Start = start; m_Length = length; }

        private IFont Current
        {
            get
            {
                ICell c = m_Range.Cell(m_Range.R1, m_Range.C1, false);
                IWorkbook b = m_Range.Ws.Book.Book;
                return c == null ? b.GetFontAt(0) : c.CellStyle.GetFont(b);
            }
        }

        private void Change(string key, Action<IFont> change)
        {
            Workbook wb = m_Range.Ws.Book;
            if (m_Length > 0)
            {
                // part of one cell's text: a rich-text run
                ICell cell = m_Range.Cell(m_Range.R1, m_Range.C1, true);
                IRichTextString rt = cell.CellType == CellType.String ? cell.RichStringCellValue : wb.Book.GetCreationHelper().CreateRichTextString(cell.ToString());
                int end = Math.Min(rt.Length, m_Start - 1 + m_Length);
                if (m_Start - 1 >= end) return;
                rt.ApplyFont(m_Start - 1, end, wb.Font(Current, key, change));
                cell.SetCellValue(rt);
                return;
            }
            m_Range.Restyle("font:" + key, s =>
            {
                IFont f = wb.Font(s.GetFont(wb.Book), key, change);
                s.SetFont(f);
            });
        }

        public object Bold { get { return Current.IsBold; } set { bool v = Convert.ToBoolean(value); Change("b=" + v, f => f.IsBold = v); } }
        public object Italic { get { return Current.IsItalic; } set { bool v = Convert.ToBoolean(value); Change("i=" + v, f => f.IsItalic = v); } }
        public object Size { get { return Current.FontHeightInPoints; } set { double v = Convert.ToDouble(value); Change("sz=" + v, f => f.FontHeightInPoints = v); } }
        public object Name { get { return Current.FontName; } set { string v = Convert.ToString(value); Change("n=" + v, f => f.FontName = v); } }
        public object Underline
        {
            get { return Current.Underline != FontUnderlineType.None; }
            set { bool v = value is bool ? (bool)value : Convert.ToInt32(value) != -4142; Change("u=" + v, f => f.Underline = v ? FontUnderlineType.Single : FontUnderlineType.None); }
        }
        public object Superscript
        {
            get { return Current.TypeOffset == FontSuperScript.Super; }
            set { bool v = Convert.ToBoolean(value); Change("sup=" + v, f => f.TypeOffset = v ? FontSuperScript.Super : FontSuperScript.None); }
        }
        /// <summary>An OLE colour (0x00BBGGRR), kept as the nearest workbook colour.</summary>
        public object Color
        {
            get { return null; }
            set { short c = m_Range.Ws.Book.Color(Convert.ToInt32(value)); Change("c=" + c, f => f.Color = c); }
        }
    }

    public class Characters
    {
        private readonly Range m_Range;
        private readonly int m_Start, m_Length;

        internal Characters(Range range, int start, int length) { m_Range = range; m_Start = start; m_Length = length; }

        public Font Font { get { return new Font(m_Range, m_Start, Math.Max(0, m_Length)); } }
    }

    public class Interior
    {
        private readonly Range m_Range;

        internal Interior(Range range) { m_Range = range; }

        /// <summary>An OLE colour (0x00BBGGRR) as a solid fill of the nearest workbook colour.</summary>
        public object Color
        {
            get { return null; }
            set
            {
                short c = m_Range.Ws.Book.Color(Convert.ToInt32(value));
                m_Range.Restyle("fill=" + c, s => { s.FillForegroundColor = c; s.FillPattern = FillPattern.SolidForeground; });
            }
        }
    }

    public class Borders : IEnumerable
    {
        private readonly Range m_Range;

        internal Borders(Range range) { m_Range = range; }

        /// <summary>Every edge of every cell of the range.</summary>
        public object LineStyle
        {
            get { return this[XlBordersIndex.xlEdgeTop].LineStyle; }
            set
            {
                BorderStyle b = Border.ToNpoi(value);
                m_Range.Restyle("all=" + b, s => { s.BorderTop = b; s.BorderBottom = b; s.BorderLeft = b; s.BorderRight = b; });
            }
        }

        public Border this[XlBordersIndex Index] { get { return new Border(m_Range, Index); } }

        public IEnumerator GetEnumerator()
        {
            foreach (XlBordersIndex i in new[] { XlBordersIndex.xlEdgeLeft, XlBordersIndex.xlEdgeTop, XlBordersIndex.xlEdgeBottom, XlBordersIndex.xlEdgeRight })
                yield return this[i];
        }
    }

    public class Border
    {
        private readonly Range m_Range;
        private readonly XlBordersIndex m_Index;

        internal Border(Range range, XlBordersIndex index) { m_Range = range; m_Index = index; }

        internal static BorderStyle ToNpoi(object lineStyle)
        {
            switch ((XlLineStyle)Convert.ToInt32(lineStyle))
            {
                case XlLineStyle.xlContinuous: return BorderStyle.Thin;
                case XlLineStyle.xlDash: return BorderStyle.Dashed;
                case XlLineStyle.xlDashDot: return BorderStyle.DashDot;
                case XlLineStyle.xlDashDotDot: return BorderStyle.DashDotDot;
                case XlLineStyle.xlDot: return BorderStyle.Dotted;
                case XlLineStyle.xlDouble: return BorderStyle.Double;
                case XlLineStyle.xlSlantDashDot: return BorderStyle.SlantedDashDot;
                default: return BorderStyle.None;
            }
        }

        private static XlLineStyle FromNpoi(BorderStyle b)
        {
            switch (b)
            {
                case BorderStyle.None: return XlLineStyle.xlLineStyleNone;
                case BorderStyle.Dashed: case BorderStyle.MediumDashed: return XlLineStyle.xlDash;
                case BorderStyle.DashDot: case BorderStyle.MediumDashDot: return XlLineStyle.xlDashDot;
                case BorderStyle.DashDotDot: case BorderStyle.MediumDashDotDot: return XlLineStyle.xlDashDotDot;
                case BorderStyle.Dotted: case BorderStyle.Hair: return XlLineStyle.xlDot;
                case BorderStyle.Double: return XlLineStyle.xlDouble;
                case BorderStyle.SlantedDashDot: return XlLineStyle.xlSlantDashDot;
                default: return XlLineStyle.xlContinuous;
            }
        }

        public object LineStyle
        {
            get
            {
                ICell c = m_Range.Cell(m_Index == XlBordersIndex.xlEdgeBottom ? m_Range.R2 : m_Range.R1, m_Index == XlBordersIndex.xlEdgeRight ? m_Range.C2 : m_Range.C1, false);
                if (c == null) return XlLineStyle.xlLineStyleNone;
                ICellStyle s = c.CellStyle;
                switch (m_Index)
                {
                    case XlBordersIndex.xlEdgeBottom: case XlBordersIndex.xlInsideHorizontal: return FromNpoi(s.BorderBottom);
                    case XlBordersIndex.xlEdgeLeft: return FromNpoi(s.BorderLeft);
                    case XlBordersIndex.xlEdgeRight: case XlBordersIndex.xlInsideVertical: return FromNpoi(s.BorderRight);
                    case XlBordersIndex.xlEdgeTop: return FromNpoi(s.BorderTop);
                    default: return FromNpoi(s.BorderDiagonalLineStyle);
                }
            }
            set
            {
                BorderStyle b = ToNpoi(value);
                Range r = m_Range;
                string k = m_Index + "=" + b;
                switch (m_Index)
                {
                    case XlBordersIndex.xlEdgeTop: r.Restyle(r.R1, r.C1, r.R1, r.C2, k, s => s.BorderTop = b); break;
                    case XlBordersIndex.xlEdgeBottom: r.Restyle(r.R2, r.C1, r.R2, r.C2, k, s => s.BorderBottom = b); break;
                    case XlBordersIndex.xlEdgeLeft: r.Restyle(r.R1, r.C1, r.R2, r.C1, k, s => s.BorderLeft = b); break;
                    case XlBordersIndex.xlEdgeRight: r.Restyle(r.R1, r.C2, r.R2, r.C2, k, s => s.BorderRight = b); break;
                    case XlBordersIndex.xlInsideHorizontal:
                        r.Restyle(r.R1, r.C1, r.R2 - 1, r.C2, "ib" + k, s => s.BorderBottom = b);
                        r.Restyle(r.R1 + 1, r.C1, r.R2, r.C2, "it" + k, s => s.BorderTop = b);
                        break;
                    case XlBordersIndex.xlInsideVertical:
                        r.Restyle(r.R1, r.C1, r.R2, r.C2 - 1, "ir" + k, s => s.BorderRight = b);
                        r.Restyle(r.R1, r.C1 + 1, r.R2, r.C2, "il" + k, s => s.BorderLeft = b);
                        break;
                    default:
                        BorderDiagonal d = m_Index == XlBordersIndex.xlDiagonalDown ? BorderDiagonal.Backward : BorderDiagonal.Forward;
                        r.Restyle(k, s =>
                        {
                            if (b == BorderStyle.None)
                            {
                                if (s.BorderDiagonal == d) s.BorderDiagonal = BorderDiagonal.None;
                                else if (s.BorderDiagonal == BorderDiagonal.Both) s.BorderDiagonal = d == BorderDiagonal.Forward ? BorderDiagonal.Backward : BorderDiagonal.Forward;
                                return;
                            }
                            s.BorderDiagonalLineStyle = b;
                            s.BorderDiagonal = s.BorderDiagonal == BorderDiagonal.None || s.BorderDiagonal == d ? d : BorderDiagonal.Both;
                        });
                        break;
                }
            }
        }
    }
}

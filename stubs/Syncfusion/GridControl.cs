// Stand-in of the Syncfusion cell grid (Syncfusion.Windows.Forms.Grid.GridControl) and its model:
// cells kept in memory by row and column, with row/column styles, widths, heights, hidden rows and
// columns, selections, row removal, column moves and sorting; it draws its cells as plain text
// rectangles. Called members only.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Syncfusion.Drawing;

namespace Syncfusion.Drawing
{
    public enum GradientStyle { None, Vertical, Horizontal, ForwardDiagonal, BackwardDiagonal }

    /// <summary>A fill: one colour, or a gradient between two.</summary>
    public class BrushInfo
    {
        public BrushInfo(Color color) { BackColor = color; ForeColor = color; }
        public BrushInfo(GradientStyle style, Color from, Color to) { Style = style; BackColor = from; ForeColor = to; }
        public GradientStyle Style { get; private set; }
        public Color BackColor { get; private set; }
        public Color ForeColor { get; private set; }
    }
}

namespace Syncfusion.Windows.Forms.Grid
{
    [Flags]
    public enum GridSelectionFlags { None = 0, Row = 1, Column = 2, Table = 4, Cell = 8, Multiple = 16, Shift = 32, Keyboard = 64, AlphaBlend = 128, Any = 255 }
    public enum GridClickedOnDisabledCellBehavior { Default, PreventMoveCurrentCell, MoveCurrentCell }
    [Flags]
    public enum GridResizeCellsBehavior { None = 0, ResizeSingle = 1, ResizeAll = 2, InsideGrid = 4, OutlineHeaders = 8, OutlineBounds = 16, OutlineSelection = 32, AllowDragOutside = 64, IgnoreHeaders = 128 }
    [Flags]
    public enum GridSerializeCellsBehavior { None = 0, SerializeIntoCode = 1, IncludeHiddenColumns = 2, SerializeColWidth = 4, SerializeAsRangeStylesIntoCode = 8, SerializeInWideTableFormat = 16, IncludeValues = 32, SerializeAllAsRows = 64 }
    [Flags]
    public enum GridControllerOptions { None = 0, ClickCells = 1, DragSelectRowOrColumn = 2, DragColumnHeader = 4, SelectCells = 8, OleDropTarget = 16, All = 255 }
    public enum GridResizeToFitOptions { None, IncludeHeaders, NoShrinkSize }
    public enum GridFloatCellsMode { None, BeforeDisplayCalculation, OnDemandCalculation }

    public partial class GridBorder
    {
        public GridBorder(GridBorderStyle style) : this(style, Color.Black) { }
    }

    public class GridCurrencyEditInfo
    {
        public bool UseCultureInfo { get; set; } = true;
        public string CurrencySymbol { get; set; } = "";
    }

    public partial class GridNumericUpDownCellInfo
    {
        public int StartValue { get; set; }
    }

    public partial class GridFontInfo
    {
        public bool Underline { get; set; }
    }

    public partial class GridStyleInfo
    {
        public string BaseStyle { get; set; }
        public StringTrimming Trimming { get; set; }
        public GridCurrencyEditInfo CurrencyEdit { get; set; } = new GridCurrencyEditInfo();
        public int MaxLength { get; set; }
        public Image Image { get; set; }
        public bool HasTag { get { return Tag != null; } }

        /// <summary>The text shown: the value formatted with Format where the value is formattable.</summary>
        public string FormattedText
        {
            get
            {
                IFormattable f = CellValue as IFormattable;
                return f != null && !string.IsNullOrEmpty(Format) ? f.ToString(Format, null) : Text;
            }
        }
    }

    /// <summary>A named style of the grid's BaseStylesMap.</summary>
    public class GridBaseStyle
    {
        public GridBaseStyle() { }
        public GridBaseStyle(string name, bool system) { Name = name; System = system; }
        public string Name { get; set; }
        public bool System { get; set; }
        public GridStyleInfo StyleInfo { get; set; } = new GridStyleInfo();
    }

    public class GridBaseStylesMap : List<GridBaseStyle>
    {
        public GridBaseStyle this[string name] { get { GridBaseStyle s = Find(b => b.Name == name); if (s == null && (name == "Header" || name == "Standard")) Add(s = new GridBaseStyle(name, true)); return s; } }
    }

    /// <summary>A cell stored by the designer.</summary>
    public class GridCellInfo
    {
        public int Row { get; set; }
        public int Col { get; set; }
        public GridStyleInfo StyleInfo { get; set; } = new GridStyleInfo();
    }

    public class GridColWidth
    {
        public GridColWidth(int index, int width) { Index = index; Width = width; }
        public int Index { get; private set; }
        public int Width { get; private set; }
    }

    public class GridRowHeight
    {
        public GridRowHeight(int index, int height) { Index = index; Height = height; }
        public int Index { get; private set; }
        public int Height { get; private set; }
    }

    public class GridColHidden
    {
        public GridColHidden(int index) { Index = index; }
        public int Index { get; private set; }
    }

    public class GridRangeStyle
    {
        public GridRangeInfo Range { get; set; }
        public GridStyleInfo StyleInfo { get; set; } = new GridStyleInfo();
    }

    public partial class GridRangeInfo
    {
        public int Left { get; private set; }
        public int Right { get; private set; }
        public bool IsTable { get; private set; }
        public static GridRangeInfo Cells(int top, int left, int bottom, int right)
        { return new GridRangeInfo { Top = Math.Min(top, bottom), Bottom = Math.Max(top, bottom), Left = Math.Min(left, right), Right = Math.Max(left, right) }; }
        public static GridRangeInfo Cell(int row, int col) { return Cells(row, col, row, col); }
        public static GridRangeInfo Table() { return new GridRangeInfo { IsTable = true, Top = 0, Bottom = int.MaxValue, Left = 0, Right = int.MaxValue }; }
        public bool Contains(int row, int col) { return row >= Top && row <= Bottom && col >= Left && col <= Right; }
        public override string ToString() { return IsTable ? "T" : string.Format("R{0}C{1}:R{2}C{3}", Top, Left, Bottom, Right); }
    }

    public partial class GridCurrentCell
    {
        public bool IsEditing { get; set; }
        public bool Deactivate(bool discardChanges) { IsEditing = false; IsDroppedDown = false; RowIndex = -1; ColIndex = -1; return true; }
    }

    public partial class GridModelOptions
    {
        public bool RowHeaders { get; set; } = true;
    }

    public class GridRangeInfoList : List<GridRangeInfo> { }

    public partial class GridSelections
    {
        private readonly GridControl m_grid;
        internal GridSelections(GridControl grid) { m_grid = grid; }
        public GridRangeInfoList Ranges { get; } = new GridRangeInfoList();
        public void Add(GridRangeInfo range) { Ranges.Add(range); m_grid.RaiseSelectionChanged(range); }
        public void Clear() { Ranges.Clear(); m_grid.RaiseSelectionChanged(null); }
    }

    public class GridCommandStack
    {
        public bool Enabled { get; set; } = true;
        public System.Collections.Stack UndoStack { get; } = new System.Collections.Stack();
    }

    /// <summary>Sizes of rows or columns by index, with a default for those never set.</summary>
    public partial class GridRowColSizes
    {
        private readonly Dictionary<int, int> m_sizes = new Dictionary<int, int>();
        private readonly Func<int> m_default;
        private readonly Action<int> m_changed;
        internal readonly HashSet<int> Hidden = new HashSet<int>();
        internal GridRowColSizes(Func<int> defaultSize, Action<int> changed) { m_default = defaultSize; m_changed = changed; }
        internal Func<int, int> Measure;

        public int this[int index]
        {
            get { int s; return m_sizes.TryGetValue(index, out s) ? s : m_size != null ? m_size(index) : m_default(); }
            set { m_sizes[index] = value; if (m_changed != null) m_changed(index); }
        }
        /// <summary>Total size of indexes from..to (inclusive), hidden ones counting 0.</summary>
        public int GetTotal(int from, int to)
        {
            int total = 0;
            for (int i = from; i <= to; i++) if (!Hidden.Contains(i)) total += this[i];
            return total;
        }
        /// <summary>Sets each column of the range to the width of its widest text.</summary>
        public void ResizeToFit(GridRangeInfo range, GridResizeToFitOptions options)
        {
            if (Measure == null) return;
            foreach (int i in Measure(-1) == 0 ? new int[0] : Indexes(range))
                this[i] = Measure(i);
        }
        internal Func<GridRangeInfo, IEnumerable<int>> Indexes;
        internal void Move(int from, int count, int dest) { MoveKeys(m_sizes, from, count, dest); }
        internal static void MoveKeys<T>(Dictionary<int, T> map, int from, int count, int dest)
        {
            Dictionary<int, T> old = new Dictionary<int, T>(map);
            map.Clear();
            foreach (KeyValuePair<int, T> kv in old) map[MovedIndex(kv.Key, from, count, dest)] = kv.Value;
        }
        internal static int MovedIndex(int i, int from, int count, int dest)
        {
            if (i >= from && i < from + count) return dest + (i - from);
            if (dest > from && i >= from + count && i < dest + count) return i - count;
            if (dest < from && i >= dest && i < from) return i + count;
            return i;
        }
    }

    /// <summary>Hidden state of rows or columns by index.</summary>
    public class GridHiddenIndexes
    {
        private readonly HashSet<int> m_hidden;
        internal GridHiddenIndexes(HashSet<int> hidden) { m_hidden = hidden; }
        public bool this[int index]
        {
            get { return m_hidden.Contains(index); }
            set { if (value) m_hidden.Add(index); else m_hidden.Remove(index); }
        }
        public void SetRange(int from, int to, bool hide) { for (int i = from; i <= to; i++) this[i] = hide; }
        /// <summary>Sets each index from..to to its own entry of values (values[i - from]).</summary>
        public void SetRange(int from, int to, bool[] values) { for (int i = from; i <= to && i - from < values.Length; i++) this[i] = values[i - from]; }
    }

    /// <summary>Row or column operations of a grid's model.</summary>
    public partial class GridModelRowColOperations
    {
        private readonly GridControl m_grid;
        private readonly bool m_rows;
        public GridModelRowColOperations() { }
        internal GridModelRowColOperations(GridControl grid, bool rows) { m_grid = grid; m_rows = rows; }
        public GridHiddenIndexes Hidden { get { return m_rows ? m_grid.HideRows : m_grid.HideCols; } }
        public GridRowColSizes Size { get { return m_rows ? m_grid.RowHeights : m_grid.ColWidths; } }
        /// <summary>Removes rows from..to and moves the rows below up.</summary>
        public bool RemoveRange(int from, int to) { m_grid.RemoveRows(from, to); return true; }
        /// <summary>Moves count rows or columns starting at from so they start at dest.</summary>
        public bool MoveRange(int from, int count, int dest) { m_grid.MoveRange(m_rows, from, count, dest); return true; }
    }

    public class GridStyleInfoByIndex
    {
        private readonly Dictionary<int, GridStyleInfo> m_styles = new Dictionary<int, GridStyleInfo>();
        public GridStyleInfo this[int index]
        {
            get { GridStyleInfo s; if (!m_styles.TryGetValue(index, out s)) m_styles[index] = s = new GridStyleInfo(); return s; }
        }
        internal bool TryGet(int index, out GridStyleInfo style) { return m_styles.TryGetValue(index, out style); }
        internal Dictionary<int, GridStyleInfo> Map { get { return m_styles; } }
    }

    public partial class GridData
    {
        private readonly GridControl m_grid;
        internal GridData(GridControl grid) { m_grid = grid; }
        /// <summary>Sorts the rows below the headers by the values of one column.</summary>
        public void SortByColumn(int col, ListSortDirection direction) { m_grid.SortRows(col, direction); }
    }

    public class GridSelectionChangedEventArgs : EventArgs
    {
        public GridSelectionChangedEventArgs(GridRangeInfo range) { Range = range; }
        public GridRangeInfo Range { get; private set; }
    }
    public delegate void GridSelectionChangedEventHandler(object sender, GridSelectionChangedEventArgs e);

    public class GridCellsChangedEventArgs : EventArgs
    {
        public GridCellsChangedEventArgs(GridRangeInfo range) { Range = range; }
        public GridRangeInfo Range { get; private set; }
    }
    public delegate void GridCellsChangedEventHandler(object sender, GridCellsChangedEventArgs e);
    public delegate void GridCellClickEventHandler(object sender, GridCellClickEventArgs e);

    public class GridCurrentCellActivatingEventArgs : CancelEventArgs
    {
        public GridCurrentCellActivatingEventArgs(int rowIndex, int colIndex) { RowIndex = rowIndex; ColIndex = colIndex; }
        public int RowIndex { get; set; }
        public int ColIndex { get; set; }
    }
    public delegate void GridCurrentCellActivatingEventHandler(object sender, GridCurrentCellActivatingEventArgs e);
    public delegate void GridCurrentCellShowingDropDownEventHandler(object sender, GridCurrentCellShowingDropDownEventArgs e);

    public class GridRowColSizeChangedEventArgs : EventArgs
    {
        public GridRowColSizeChangedEventArgs(int from, int to) { From = from; To = to; }
        public int From { get; private set; }
        public int To { get; private set; }
    }
    public delegate void GridRowColSizeChangedEventHandler(object sender, GridRowColSizeChangedEventArgs e);

    public class GridRowColIndexChangedEventArgs : EventArgs
    {
        public GridRowColIndexChangedEventArgs(int oldIndex) { OldIndex = oldIndex; }
        public int OldIndex { get; private set; }
    }
    public delegate void GridRowColIndexChangedEventHandler(object sender, GridRowColIndexChangedEventArgs e);

    public class GridOleDropAtRowColEventArgs : EventArgs
    {
        public GridOleDropAtRowColEventArgs(int rowIndex, int colIndex) { RowIndex = rowIndex; ColIndex = colIndex; }
        public int RowIndex { get; private set; }
        public int ColIndex { get; private set; }
        public bool Handled { get; set; }
    }

    public delegate void GridOleDropAtRowColEventHandler(object sender, GridOleDropAtRowColEventArgs e);

    /// <summary>The model of a GridControl: its cells through the control.</summary>
    public abstract partial class GridModel
    {
        public event GridOleDropAtRowColEventHandler OleDropAtRowCol;
        public event EventHandler OleDroppedData;

        /// <summary>Drops dragged cells at a cell: OleDropAtRowCol may handle the drop; OleDroppedData follows.</summary>
        public bool RaiseOleDropAtRowCol(int rowIndex, int colIndex)
        {
            GridOleDropAtRowColEventArgs e = new GridOleDropAtRowColEventArgs(rowIndex, colIndex);
            if (OleDropAtRowCol != null) OleDropAtRowCol(this, e);
            if (OleDroppedData != null) OleDroppedData(this, EventArgs.Empty);
            return e.Handled;
        }

        /// <summary>The cell grid whose cells this model holds; a model of another grid (the grouping grid's table) has none and keeps its own sizes and options.</summary>
        internal GridControl Control;
        private readonly GridRowColSizes m_rowHeights = new GridRowColSizes(i => 17);
        private readonly GridModelRowColOperations m_rows = new GridModelRowColOperations(), m_cols = new GridModelRowColOperations();
        private readonly GridModelOptions m_options = new GridModelOptions();
        public virtual int RowCount { get { return Control.RowCount; } set { Control.RowCount = value; } }
        public virtual int ColCount { get { return Control.ColCount; } set { Control.ColCount = value; } }
        public GridRowColSizes RowHeights { get { return Control != null ? Control.RowHeights : m_rowHeights; } }
        public GridRowColSizes ColWidths { get { return Control != null ? Control.ColWidths : new GridRowColSizes(GetColWidth); } }
        public GridModelRowColOperations Rows { get { return Control != null ? Control.Rows : m_rows; } }
        public GridModelRowColOperations Cols { get { return Control != null ? Control.Cols : m_cols; } }
        public GridModelOptions Options { get { return Control != null ? Control.Properties : m_options; } }
    }

    internal sealed class GridControlModel : GridModel
    {
        internal GridControlModel(GridControl control) { Control = control; }
        protected override GridStyleInfo GetCell(int rowIndex, int colIndex) { return Control[rowIndex, colIndex]; }
        protected override GridControlBase GetActiveGridView() { return Control; }
    }

    /// <summary>A header cell type that sorts its column when clicked.</summary>
    public class GridSortColumnHeaderCellModel : GridCellModelBase
    {
        public GridSortColumnHeaderCellModel(GridModel grid) : base(grid) { }
        public override GridCellRendererBase CreateRenderer(GridControlBase control) { return new GridCellRendererBase(control, this); }
    }

    public partial class GridControlBase
    {
        public static bool UseOldHiddenScrollLogic { get; set; }
        private Rectangle? m_gridBounds;
        /// <summary>Where the cells are drawn; until set, the client area.</summary>
        public Rectangle GridBounds { get { return m_gridBounds ?? ClientRectangle; } set { m_gridBounds = value; } }
        /// <summary>Draws the grid into g as its painting does.</summary>
        public virtual void DrawGrid(Graphics g) { OnPaint(new PaintEventArgs(g, new Rectangle(Point.Empty, GridBounds.Size))); }
    }

    /// <summary>The cell grid of the forms: its cells, sizes and selections are its own.</summary>
    public partial class GridControl : ISupportInitialize
    {
        private readonly Dictionary<long, GridStyleInfo> m_cells = new Dictionary<long, GridStyleInfo>();
        private readonly HashSet<int> m_hiddenRows, m_hiddenCols;
        private int m_rowCount, m_colCount, m_invalidateSuspended, m_changeEventsSuspended;

        public GridControl()
        {
            m_model = new GridControlModel(this);
            RowHeights = new GridRowColSizes(() => DefaultRowHeight, null);
            ColWidths = new GridRowColSizes(() => DefaultColWidth, i => { if (ColWidthsChanged != null) ColWidthsChanged(this, new GridRowColSizeChangedEventArgs(i, i)); });
            ColWidths.Indexes = r => Range(r.Left, Math.Min(r.Right, ColCount));
            ColWidths.Measure = MeasureColumn;
            m_hiddenRows = RowHeights.Hidden;
            m_hiddenCols = ColWidths.Hidden;
            HideRows = new GridHiddenIndexes(m_hiddenRows);
            HideCols = new GridHiddenIndexes(m_hiddenCols);
            Rows = new GridModelRowColOperations(this, true);
            Cols = new GridModelRowColOperations(this, false);
            Selections = new GridSelections(this);
            m_currentCell = new GridCurrentCell((r, c) => this[r, c], (r, c) => CellBounds(r, c)) { Grid = this };
            Data = new GridData(this);
            GridBounds = Rectangle.Empty;
            AllowDrop = true;
        }

        private GridModel m_model;
        private readonly GridCurrentCell m_currentCell;
        protected override GridModel GetModel() { return m_model; }
        protected override GridCurrentCell GetCurrentCell() { return m_currentCell; }
        public Dictionary<string, GridCellModelBase> CellModels { get { return Model.CellModels; } }
        public GridStyleInfoByIndex RowStyles { get; } = new GridStyleInfoByIndex();
        public GridStyleInfoByIndex ColStyles { get; } = new GridStyleInfoByIndex();
        public GridStyleInfo TableStyle { get; } = new GridStyleInfo();
        public GridRowColSizes RowHeights { get; private set; }
        public GridRowColSizes ColWidths { get; private set; }
        public GridHiddenIndexes HideRows { get; private set; }
        public GridHiddenIndexes HideCols { get; private set; }
        public GridModelRowColOperations Rows { get; private set; }
        public GridModelRowColOperations Cols { get; private set; }
        public GridSelections Selections { get; private set; }
        public GridData Data { get; private set; }
        public GridCommandStack CommandStack { get; } = new GridCommandStack();
        public GridModelOptions Properties { get; } = new GridModelOptions();
        public GridBaseStylesMap BaseStylesMap { get; } = new GridBaseStylesMap();
        public List<GridRangeInfo> CoveredRanges { get; } = new List<GridRangeInfo>();
        public int DefaultColWidth { get; set; } = 64;
        public int DefaultRowHeight { get; set; } = 17;
        public int LeftColIndex { get; set; } = 1;
        public GridSelectionFlags AllowSelection { get; set; }
        public GridClickedOnDisabledCellBehavior ClickedOnDisabledCellBehavior { get; set; }
        public GridResizeCellsBehavior ResizeRowsBehavior { get; set; }
        public GridResizeCellsBehavior ResizeColsBehavior { get; set; }
        public GridSerializeCellsBehavior SerializeCellsBehavior { get; set; }
        public GridControllerOptions ControllerOptions { get; set; }
        public GridFloatCellsMode FloatCellsMode { get; set; }
        public MouseButtons DragSelectedCellsMouseButtonsMask { get; set; }
        public SelectionMode ListBoxSelectionMode { get; set; }
        public bool EnableIntelliMouse { get; set; }
        public bool NumberedColHeaders { get; set; } = true;
        public bool NumberedRowHeaders { get; set; } = true;
        public bool SmartSizeBox { get; set; }
        public bool UseRightToLeftCompatibleTextBox { get; set; }
        public bool HorizontalThumbTrack { get; set; }
        public bool VerticalThumbTrack { get; set; }

        public event GridSelectionChangedEventHandler SelectionChanged;
        public event GridCellsChangedEventHandler CellsChanged;
        public event GridCellClickEventHandler CellClick;
        public event GridCurrentCellActivatingEventHandler CurrentCellActivating;
        public event GridCurrentCellShowingDropDownEventHandler CurrentCellShowingDropDown;
        public event ControlEventHandler CurrentCellControlLostFocus;
        public event Syncfusion.Windows.Forms.PopupClosedEventHandler CurrentCellCloseDropDown;
        public event GridRowColSizeChangedEventHandler ColWidthsChanged;
        public event GridRowColIndexChangedEventHandler LeftColChanged;

        public virtual int RowCount
        {
            get { return m_rowCount; }
            set { if (value < m_rowCount) DropCells(r => r > value); m_rowCount = value; Invalidate(); }
        }
        public virtual int ColCount
        {
            get { return m_colCount; }
            set { if (value < m_colCount) DropCells2(c => c > value); m_colCount = value; Invalidate(); }
        }

        private static long Key(int row, int col) { return ((long)row << 32) | (uint)col; }
        private static int RowOf(long key) { return (int)(key >> 32); }
        private static int ColOf(long key) { return (int)(uint)key; }

        /// <summary>The style of one cell; a cell starts with its column's style.</summary>
        public GridStyleInfo this[int rowIndex, int colIndex]
        {
            get
            {
                GridStyleInfo s;
                if (!m_cells.TryGetValue(Key(rowIndex, colIndex), out s))
                {
                    s = new GridStyleInfo();
                    GridStyleInfo colStyle;
                    if (ColStyles.TryGet(colIndex, out colStyle)) colStyle.CopyTo(s);
                    m_cells[Key(rowIndex, colIndex)] = s;
                }
                return s;
            }
        }

        private void DropCells(Predicate<int> row)
        {
            foreach (long k in new List<long>(m_cells.Keys)) if (row(RowOf(k))) m_cells.Remove(k);
        }
        private void DropCells2(Predicate<int> col)
        {
            foreach (long k in new List<long>(m_cells.Keys)) if (col(ColOf(k))) m_cells.Remove(k);
        }

        private static IEnumerable<int> Range(int from, int to) { for (int i = from; i <= to; i++) yield return i; }

        internal void RemoveRows(int from, int to)
        {
            int n = to - from + 1;
            Dictionary<long, GridStyleInfo> old = new Dictionary<long, GridStyleInfo>(m_cells);
            m_cells.Clear();
            foreach (KeyValuePair<long, GridStyleInfo> kv in old)
            {
                int r = RowOf(kv.Key);
                if (r >= from && r <= to) continue;
                m_cells[Key(r > to ? r - n : r, ColOf(kv.Key))] = kv.Value;
            }
            List<int> hidden = new List<int>(m_hiddenRows);
            m_hiddenRows.Clear();
            foreach (int r in hidden) if (r < from || r > to) m_hiddenRows.Add(r > to ? r - n : r);
            Selections.Ranges.Clear();
            m_rowCount = Math.Max(0, m_rowCount - n);
            RaiseCellsChanged(GridRangeInfo.Cells(from, 0, to, ColCount));
        }

        internal void MoveRange(bool rows, int from, int count, int dest)
        {
            Dictionary<long, GridStyleInfo> old = new Dictionary<long, GridStyleInfo>(m_cells);
            m_cells.Clear();
            foreach (KeyValuePair<long, GridStyleInfo> kv in old)
            {
                int r = RowOf(kv.Key), c = ColOf(kv.Key);
                if (rows) r = GridRowColSizes.MovedIndex(r, from, count, dest);
                else c = GridRowColSizes.MovedIndex(c, from, count, dest);
                m_cells[Key(r, c)] = kv.Value;
            }
            GridRowColSizes sizes = rows ? RowHeights : ColWidths;
            sizes.Move(from, count, dest);
            GridRowColSizes.MoveKeys(rows ? RowStyles.Map : ColStyles.Map, from, count, dest);
            HashSet<int> hidden = rows ? m_hiddenRows : m_hiddenCols;
            List<int> h = new List<int>(hidden);
            hidden.Clear();
            foreach (int i in h) hidden.Add(GridRowColSizes.MovedIndex(i, from, count, dest));
            Invalidate();
        }

        internal void SortRows(int col, ListSortDirection direction)
        {
            int first = 1;
            List<int> order = new List<int>();
            for (int r = first; r <= RowCount; r++) order.Add(r);
            Comparison<int> cmp = (a, b) =>
            {
                object va = this[a, col].CellValue, vb = this[b, col].CellValue;
                int c = va is IComparable && vb != null && va.GetType() == vb.GetType()
                    ? ((IComparable)va).CompareTo(vb)
                    : string.Compare(this[a, col].Text, this[b, col].Text, StringComparison.CurrentCulture);
                return direction == ListSortDirection.Ascending ? c : -c;
            };
            List<int> sorted = new List<int>(order);
            // A stable sort keeps rows of equal values in place.
            sorted.Sort((a, b) => { int c = cmp(a, b); return c != 0 ? c : a.CompareTo(b); });
            Dictionary<long, GridStyleInfo> old = new Dictionary<long, GridStyleInfo>(m_cells);
            m_cells.Clear();
            Dictionary<int, int> newRow = new Dictionary<int, int>();
            for (int i = 0; i < sorted.Count; i++) newRow[sorted[i]] = first + i;
            foreach (KeyValuePair<long, GridStyleInfo> kv in old)
            {
                int r = RowOf(kv.Key), nr;
                m_cells[Key(newRow.TryGetValue(r, out nr) ? nr : r, ColOf(kv.Key))] = kv.Value;
            }
            Invalidate();
        }

        private int MeasureColumn(int col)
        {
            if (col < 0) return 1;
            int width = 20;
            using (Bitmap b = new Bitmap(1, 1))
            using (Graphics g = Graphics.FromImage(b))
                for (int r = 0; r <= RowCount; r++)
                {
                    GridStyleInfo s;
                    if (!m_cells.TryGetValue(Key(r, col), out s)) continue;
                    width = Math.Max(width, (int)g.MeasureString(s.FormattedText, Font).Width + 6);
                }
            return width;
        }

        internal void RaiseSelectionChanged(GridRangeInfo range)
        {
            if (SelectionChanged != null) SelectionChanged(this, new GridSelectionChangedEventArgs(range));
        }

        /// <summary>Raises CellsChanged unless change events are suspended.</summary>
        public void RaiseCellsChanged(GridRangeInfo range)
        {
            if (m_changeEventsSuspended == 0 && CellsChanged != null) CellsChanged(this, new GridCellsChangedEventArgs(range));
        }

        /// <summary>Clicks a cell as the mouse does: it becomes current and CellClick is raised.</summary>
        public void RaiseCellClick(int rowIndex, int colIndex, MouseButtons button)
        {
            GridCurrentCellActivatingEventArgs a = new GridCurrentCellActivatingEventArgs(rowIndex, colIndex);
            if (CurrentCellActivating != null) CurrentCellActivating(this, a);
            if (!a.Cancel) CurrentCell.MoveTo(rowIndex, colIndex);
            if (CellClick != null) CellClick(this, new GridCellClickEventArgs(rowIndex, colIndex, new MouseEventArgs(button, 1, 0, 0, 0)));
        }

        /// <summary>Raises LeftColChanged after LeftColIndex changes.</summary>
        public void SetLeftColIndex(int index)
        {
            int old = LeftColIndex;
            LeftColIndex = index;
            if (LeftColChanged != null) LeftColChanged(this, new GridRowColIndexChangedEventArgs(old));
        }

        public void SuspendInvalidate() { m_invalidateSuspended++; }
        public void ResumeInvalidate() { if (m_invalidateSuspended > 0) m_invalidateSuspended--; }
        public void SuspendChangeEvents() { m_changeEventsSuspended++; }
        public void ResumeChangeEvents() { if (m_changeEventsSuspended > 0) m_changeEventsSuspended--; }
        public void RefreshRange(GridRangeInfo range) { if (m_invalidateSuspended == 0) Invalidate(); }

        private Rectangle CellBounds(int row, int col)
        {
            int x = GridBounds.X + ColWidths.GetTotal(0, col - 1), y = GridBounds.Y + RowHeights.GetTotal(0, row - 1);
            return new Rectangle(x, y, ColWidths[col], RowHeights[row]);
        }

        /// <summary>Finds the cell under a point of the client area.</summary>
        public bool PointToRowCol(Point pt, out int rowIndex, out int colIndex)
        {
            rowIndex = colIndex = -1;
            int y = GridBounds.Y;
            for (int r = 0; r <= RowCount; r++)
            {
                if (m_hiddenRows.Contains(r)) continue;
                if (pt.Y < y + RowHeights[r]) { rowIndex = r; break; }
                y += RowHeights[r];
            }
            int x = GridBounds.X;
            for (int c = 0; c <= ColCount; c++)
            {
                if (m_hiddenCols.Contains(c)) continue;
                if (pt.X < x + ColWidths[c]) { colIndex = c; break; }
                x += ColWidths[c];
            }
            return rowIndex >= 0 && colIndex >= 0;
        }

        /// <summary>Draws every visible cell as a rectangle with its fill and text.</summary>
        public override void DrawGrid(Graphics g)
        {
            int y = GridBounds.Y;
            for (int r = 0; r <= RowCount; r++)
            {
                if (m_hiddenRows.Contains(r) || (r == 0 && !Properties.ColHeaders)) continue;
                int x = GridBounds.X;
                for (int c = 0; c <= ColCount; c++)
                {
                    if (m_hiddenCols.Contains(c) || (c == 0 && !Properties.RowHeaders)) continue;
                    Rectangle rc = new Rectangle(x, y, ColWidths[c], RowHeights[r]);
                    GridStyleInfo s;
                    if (m_cells.TryGetValue(Key(r, c), out s))
                    {
                        Color back = s.Interior != null ? s.Interior.BackColor : s.BackColor;
                        using (Brush b = new SolidBrush(back)) g.FillRectangle(b, rc);
                        TextRenderer.DrawText(g, s.FormattedText, Font, rc, s.TextColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                    }
                    g.DrawRectangle(Pens.LightGray, rc);
                    x += ColWidths[c];
                }
                y += RowHeights[r];
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (m_invalidateSuspended == 0) DrawGrid(e.Graphics);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            int r, c;
            if (PointToRowCol(e.Location, out r, out c)) RaiseCellClick(r, c, e.Button);
        }

        protected override void OnDragDrop(DragEventArgs e)
        {
            base.OnDragDrop(e);
            int r, c;
            if (PointToRowCol(PointToClient(new Point(e.X, e.Y)), out r, out c)) Model.RaiseOleDropAtRowCol(r, c);
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            if (CurrentCellControlLostFocus != null) CurrentCellControlLostFocus(this, new ControlEventArgs(this));
        }

        internal void RaiseShowingDropDown(GridCurrentCellShowingDropDownEventArgs e)
        {
            if (CurrentCellShowingDropDown != null) CurrentCellShowingDropDown(this, e);
            if (CurrentCellCloseDropDown != null) CurrentCellCloseDropDown(this, new PopupClosedEventArgs(PopupCloseType.Done));
        }

        public void BeginInit() { }

        /// <summary>Applies what the designer stored: column widths, row heights, hidden columns, cells and range styles.</summary>
        public void EndInit()
        {
            foreach (GridColWidth w in ColWidthEntries) ColWidths[w.Index] = w.Width;
            foreach (GridRowHeight h in RowHeightEntries) RowHeights[h.Index] = h.Height;
            foreach (GridColHidden h in ColHiddenEntries) m_hiddenCols.Add(h.Index);
            foreach (GridCellInfo ci in GridCells) ci.StyleInfo.CopyTo(this[ci.Row, ci.Col]);
            foreach (GridRangeStyle rs in RangeStyles)
                if (rs.Range != null && rs.Range.Top == rs.Range.Bottom && rs.Range.Left == 0 && rs.Range.Right == 0)
                    rs.StyleInfo.CopyTo(RowStyles[rs.Range.Top]);
        }

        public List<GridColWidth> ColWidthEntries { get; } = new List<GridColWidth>();
        public List<GridRowHeight> RowHeightEntries { get; } = new List<GridRowHeight>();
        public List<GridColHidden> ColHiddenEntries { get; } = new List<GridColHidden>();
        public List<GridCellInfo> GridCells { get; } = new List<GridCellInfo>();
        public List<GridRangeStyle> RangeStyles { get; } = new List<GridRangeStyle>();
    }

    /// <summary>The grid control of the forms.</summary>
    public partial class GridControl : GridControlBase { }

    /// <summary>Prints a grid: each page draws the grid through DrawGrid.</summary>
    public partial class GridPrintDocument : PrintDocument
    {
        private readonly GridControlBase m_grid;
        public GridPrintDocument(GridControlBase grid, bool printPreview) { m_grid = grid; }
        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            base.OnPrintPage(e);
            m_grid.DrawGrid(e.Graphics);
            e.HasMorePages = false;
        }
    }
}

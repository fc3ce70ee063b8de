// Stand-in of the Syncfusion GridControl (Syncfusion.Windows.Forms.Grid) and the Syncfusion.Drawing brushes its styles take:
// a grid keeps its cells' styles by row and column (1-based, row/col 0 the headers), its layout settings and raises its
// cell events; nothing is drawn by the library. Called members only.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Drawing
{
    public enum GradientStyle { None, Horizontal, Vertical, ForwardDiagonal, BackwardDiagonal }

    public class BrushInfo
    {
        public BrushInfo(Color color) { BackColor = color; ForeColor = color; }
        public BrushInfo(GradientStyle style, Color foreColor, Color backColor) { GradientStyle = style; ForeColor = foreColor; BackColor = backColor; }
        public GradientStyle GradientStyle { get; private set; }
        public Color ForeColor { get; private set; }
        public Color BackColor { get; private set; }
    }
}

namespace Syncfusion.Windows.Forms
{
    [Flags]
    public enum GridVisualStyles
    {
        SystemTheme = 0, Office2003 = 1, Office2007Blue = 2, Office2007Black = 4, Office2007Silver = 8, Blue = 16,
        Office2016Colorful = 32, AllowTableCoveredCellsInFrozenRowCols = 0x10000
    }

    public class PopupClosedEventArgs : EventArgs
    {
        public PopupClosedEventArgs(Syncfusion.Windows.Forms.Grid.PopupCloseType popupCloseType) { PopupCloseType = popupCloseType; }
        public Syncfusion.Windows.Forms.Grid.PopupCloseType PopupCloseType { get; private set; }
    }

    public delegate void PopupClosedEventHandler(object sender, PopupClosedEventArgs e);
}

namespace Syncfusion.Windows.Forms.Grid
{
    public enum GridCellActivateAction { None, SetCurrent, ClickOnCell, DblClickOnCell, PositionCaret, SelectAll }
    public enum GridShowCurrentCellBorder { AlwaysVisible, HideAlways, WhenGridActive, GrayWhenLostFocus, Flat }
    public enum GridRefreshCurrentCellBehavior { None, RefreshCell, RefreshRow, RefreshNewCurrentCell }
    [Flags] public enum GridSerializeCellsBehavior { None = 0, SerializeColWidth = 1, SerializeAsRangeStylesIntoCode = 2, SerializeInWideTableFormat = 4 }
    [Flags] public enum GridSelectionFlags { None = 0, Cell = 1, Row = 2, Column = 4, Table = 8, Multiple = 16, Shift = 32, Keyboard = 64, AlphaBlend = 128, Any = 255 }
    [Flags]
    public enum BehaviorFlags
    {
        None = 0, PreventLock = 1, NoBeepOnMouseClick = 2, PerformClickOnCell = 4, AllowSetCurrentCellWhenNotFocused = 8,
        CommitCurrentCellImmediatelyOnModifications = 16, CommitCurrentCellImmediatelyOnSelectionChanging = 32
    }

    public partial class StringCollection
    {
        /// <summary>A choice list given as the framework's string collection is copied into the style's list.</summary>
        public static implicit operator StringCollection(System.Collections.Specialized.StringCollection list)
        {
            if (list == null) return null;
            StringCollection copy = new StringCollection();
            foreach (string s in list) copy.Add(s);
            return copy;
        }
    }

    public partial class GridFontInfo
    {
        public bool Strikeout { get; set; }
        public bool Underline { get; set; }
        public GraphicsUnit Unit { get; set; } = GraphicsUnit.Point;
    }

    public partial class GridBorder
    {
        public GridBorder(GridBorderStyle style) : this(style, SystemColors.ControlDark) { }
    }

    public partial class GridStyleInfo
    {
        public string BaseStyle { get; set; }
        public Syncfusion.Drawing.BrushInfo Interior { get; set; }
        public bool Clickable { get; set; } = true;
    }

    public partial class GridRangeInfo
    {
        public int Left { get; private set; }
        public int Right { get; private set; }
        public bool IsTable { get; private set; }
        public static GridRangeInfo Table() { return new GridRangeInfo { IsTable = true }; }
        public static GridRangeInfo Col(int colIndex) { return Cols(colIndex, colIndex); }
        public static GridRangeInfo Cols(int fromCol, int toCol) { return new GridRangeInfo { Left = fromCol, Right = toCol, Top = -1, Bottom = -1 }; }
        public static GridRangeInfo Cell(int rowIndex, int colIndex) { return Cells(rowIndex, colIndex, rowIndex, colIndex); }
        public static GridRangeInfo Cells(int top, int left, int bottom, int right) { return new GridRangeInfo { Top = top, Left = left, Bottom = bottom, Right = right }; }
    }

    public partial class GridModelOptions
    {
        public Color BackgroundColor { get; set; } = SystemColors.Window;
        public Color GridLineColor { get; set; } = SystemColors.ControlDark;
    }

    /// <summary>A named style that cells refer to through BaseStyle.</summary>
    public class GridBaseStyle
    {
        public string Name { get; set; }
        public GridStyleInfo StyleInfo { get; } = new GridStyleInfo();
    }

    public class GridRangeStyle
    {
        public GridRangeInfo Range { get; set; }
        public GridStyleInfo StyleInfo { get; } = new GridStyleInfo();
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

    /// <summary>Column widths of a grid; ResizeToFit sizes the columns to their widest text.</summary>
    public class GridColWidthsCollection
    {
        private readonly GridControl m_grid;
        internal GridColWidthsCollection(GridControl grid) { m_grid = grid; }
        public int this[int colIndex]
        {
            get { int w; return m_grid.ColWidthMap.TryGetValue(colIndex, out w) ? w : m_grid.DefaultColWidth; }
            set { m_grid.ColWidthMap[colIndex] = value; }
        }

        public void ResizeToFit(GridRangeInfo range)
        {
            using (Font font = new Font(FontFamily.GenericSansSerif, 8.25f))
                for (int c = range.Left; c <= range.Right; c++)
                {
                    int width = 0;
                    for (int r = 0; r <= m_grid.RowCount; r++)
                        width = Math.Max(width, TextRenderer.MeasureText(m_grid.Model[r, c].Text ?? "", font).Width + 6);
                    m_grid.ColWidthMap[c] = width;
                }
        }
    }

    public abstract partial class GridModel
    {
        /// <summary>Covered (merged) cell ranges.</summary>
        public List<GridRangeInfo> CoveredRanges { get; } = new List<GridRangeInfo>();
    }

    /// <summary>The cells of a GridControl: a style per row and column.</summary>
    public class GridControlModel : GridModel
    {
        private readonly Dictionary<long, GridStyleInfo> m_cells = new Dictionary<long, GridStyleInfo>();
        internal GridControlModel(GridControl grid) { Grid = grid; }
        public GridControl Grid { get; private set; }
        public int RowCount { get { return Grid.RowCount; } set { Grid.RowCount = value; } }
        public int ColCount { get { return Grid.ColCount; } set { Grid.ColCount = value; } }
        public GridModelOptions Options { get { return Grid.Properties; } }

        protected override GridStyleInfo GetCell(int rowIndex, int colIndex)
        {
            long key = ((long)rowIndex << 32) | (uint)colIndex;
            GridStyleInfo style;
            if (!m_cells.TryGetValue(key, out style))
            {
                style = new GridStyleInfo();
                m_cells[key] = style;
            }
            return style;
        }

        public void Clear() { m_cells.Clear(); CoveredRanges.Clear(); }
    }

    public class GridQueryCellInfoEventArgs : EventArgs
    {
        public GridQueryCellInfoEventArgs(int rowIndex, int colIndex, GridStyleInfo style) { RowIndex = rowIndex; ColIndex = colIndex; Style = style; }
        public int RowIndex { get; private set; }
        public int ColIndex { get; private set; }
        public GridStyleInfo Style { get; private set; }
        public bool Handled { get; set; }
    }

    public delegate void GridQueryCellInfoEventHandler(object sender, GridQueryCellInfoEventArgs e);

    public class GridCellValueChangedEventArgs : EventArgs
    {
        public GridCellValueChangedEventArgs(int rowIndex, int colIndex) { RowIndex = rowIndex; ColIndex = colIndex; }
        public int RowIndex { get; private set; }
        public int ColIndex { get; private set; }
    }

    public delegate void GridCellValueChangedEventHandler(object sender, GridCellValueChangedEventArgs e);
    public delegate void GridCurrentCellShowingDropDownEventHandler(object sender, GridCurrentCellShowingDropDownEventArgs e);

    /// <summary>The renderer of a combo-box cell: the list it shows and the item chosen in it.</summary>
    public class GridComboBoxCellRenderer : GridCellRendererBase
    {
        public GridComboBoxCellRenderer(GridControlBase control, GridCellModelBase model) : base(control, model) { }
        public ListBox ListBoxPart { get; } = new ListBox();
        public int SelectedIndex { get { return ListBoxPart.SelectedIndex; } set { ListBoxPart.SelectedIndex = value; } }
    }

    /// <summary>The renderer of a text-box cell; ControlText is the text being edited.</summary>
    public class GridTextBoxCellRenderer : GridCellRendererBase
    {
        public GridTextBoxCellRenderer(GridControlBase control, GridCellModelBase model) : base(control, model) { }
    }

    /// <summary>A grid of cells: the model holds the styles, the control its layout settings and cell events.</summary>
    public class GridControl : GridControlBase, ISupportInitialize
    {
        internal readonly Dictionary<int, int> ColWidthMap = new Dictionary<int, int>();

        public GridControl()
        {
            m_model = new GridControlModel(this);
            ColWidths = new GridColWidthsCollection(this);
            CurrentCell = new GridCurrentCell((r, c) => Model[r, c], (r, c) => Rectangle.Empty);
        }

        private GridModel m_model;
        /// <summary>The grid's cells; a model handed in replaces them.</summary>
        public GridModel Model { get { return m_model; } set { if (value != null) m_model = value; } }
        public GridStyleInfo this[int rowIndex, int colIndex] { get { return Model[rowIndex, colIndex]; } }
        public GridModelOptions Properties { get; } = new GridModelOptions();
        public GridCurrentCell CurrentCell { get; private set; }
        public GridColWidthsCollection ColWidths { get; private set; }
        public int RowCount { get; set; }
        public int ColCount { get; set; }
        public int DefaultColWidth { get; set; } = 65;
        public int DefaultRowHeight { get; set; } = 17;

        public List<GridBaseStyle> BaseStylesMap { get; } = new List<GridBaseStyle>();
        public List<GridRangeStyle> RangeStyles { get; } = new List<GridRangeStyle>();
        public List<GridColWidth> ColWidthEntries { get; } = new List<GridColWidth>();
        public List<GridRowHeight> RowHeightEntries { get; } = new List<GridRowHeight>();

        public GridCellActivateAction ActivateCurrentCellBehavior { get; set; }
        public GridSelectionFlags AllowSelection { get; set; }
        public BorderStyle BorderStyle { get; set; }
        public GridBorderStyle DefaultGridBorderStyle { get; set; }
        public GridVisualStyles GridVisualStyles { get; set; }
        public bool NumberedColHeaders { get; set; } = true;
        public bool NumberedRowHeaders { get; set; } = true;
        public bool Office2007ScrollBars { get; set; }
        public GridRefreshCurrentCellBehavior RefreshCurrentCellBehavior { get; set; }
        public GridSerializeCellsBehavior SerializeCellsBehavior { get; set; }
        public GridShowCurrentCellBorder ShowCurrentCellBorderBehavior { get; set; }
        public bool SmartSizeBox { get; set; }
        public bool ThemesEnabled { get; set; }
        public bool EnableDragDrop { get; set; }
        public bool NoScrollCellsWhileEditing { get; set; }
        public bool ShowColumnProportionalResizing { get; set; }
        public bool ShowRowProportionalResizing { get; set; }
        public bool ShowHorizontalScrollBar { get; set; } = true;
        public bool ShowBottomLine { get; set; }
        public int LeftColSize { get; set; }
        public int RightColSize { get; set; }
        public BehaviorFlags BehaviorFlags { get; set; }

        public event PopupClosedEventHandler CurrentCellCloseDropDown;
        public event GridQueryCellInfoEventHandler QueryCellInfo;
        public event GridCurrentCellShowingDropDownEventHandler CurrentCellShowingDropDown;
        public event GridCellValueChangedEventHandler CellValueChanged;
        public event EventHandler CurrentCellChanged;

        public void BeginInit() { }

        /// <summary>Applies the designer's range styles to the cells they cover.</summary>
        public void EndInit()
        {
            foreach (GridColWidth w in ColWidthEntries) ColWidthMap[w.Index] = w.Width;
        }

        /// <summary>Moves the current cell, as a click on a cell does.</summary>
        public void SetCurrentCell(int rowIndex, int colIndex)
        {
            CurrentCell.MoveTo(rowIndex, colIndex);
            if (CurrentCellChanged != null) CurrentCellChanged(this, EventArgs.Empty);
        }

        /// <summary>Sets a cell's value as an edit in the grid does, raising CellValueChanged.</summary>
        public void SetCellValue(int rowIndex, int colIndex, string text)
        {
            Model[rowIndex, colIndex].Text = text;
            Model[rowIndex, colIndex].CellValue = text;
            if (CellValueChanged != null) CellValueChanged(this, new GridCellValueChangedEventArgs(rowIndex, colIndex));
        }

        /// <summary>Closes the current cell's drop-down as a user's choice does.</summary>
        public void CloseDropDown(PopupCloseType closeType)
        {
            if (CurrentCellCloseDropDown != null) CurrentCellCloseDropDown(this, new Syncfusion.Windows.Forms.PopupClosedEventArgs(closeType));
        }

        public GridStyleInfo QueryCell(int rowIndex, int colIndex)
        {
            GridQueryCellInfoEventArgs e = new GridQueryCellInfoEventArgs(rowIndex, colIndex, Model[rowIndex, colIndex]);
            if (QueryCellInfo != null) QueryCellInfo(this, e);
            return e.Style;
        }

        public void ShowDropDown()
        {
            GridCurrentCellShowingDropDownEventArgs e = new GridCurrentCellShowingDropDownEventArgs(Size.Empty);
            if (CurrentCellShowingDropDown != null) CurrentCellShowingDropDown(this, e);
            if (!e.Cancel) CurrentCell.ToggleDropDown();
        }
    }
}

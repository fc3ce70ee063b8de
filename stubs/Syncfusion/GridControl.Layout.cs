// Stand-in of the Syncfusion GridControl (Syncfusion.Windows.Forms.Grid), the members 028's grids use beside those of the
// cell grid (GridControl.cs): layout settings, the cell events an edit raises, covered ranges of the model; nothing is
// drawn by the library. Called members only.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms
{
    [Flags]
    public enum GridVisualStyles
    {
        SystemTheme = 0, Office2003 = 1, Office2007Blue = 2, Office2007Black = 4, Office2007Silver = 8, Blue = 16,
        Office2016Colorful = 32, AllowTableCoveredCellsInFrozenRowCols = 0x10000
    }
}

namespace Syncfusion.Windows.Forms.Grid
{
    public enum GridRefreshCurrentCellBehavior { None, RefreshCell, RefreshRow, RefreshNewCurrentCell, ReadFromCells, Multiple }
    [Flags]
    public enum BehaviorFlags
    {
        None = 0, PreventLock = 1, NoBeepOnMouseClick = 2, PerformClickOnCell = 4, AllowSetCurrentCellWhenNotFocused = 8,
        CommitCurrentCellImmediatelyOnModifications = 16, CommitCurrentCellImmediatelyOnSelectionChanging = 32
    }

    public partial class GridFontInfo
    {
        public bool Strikeout { get; set; }
        public GraphicsUnit Unit { get; set; } = GraphicsUnit.Point;
    }

    public partial class GridRangeInfo
    {
        public static GridRangeInfo Col(int colIndex) { return Cols(colIndex, colIndex); }
        public static GridRangeInfo Cols(int fromCol, int toCol) { return new GridRangeInfo { Left = fromCol, Right = toCol, Top = -1, Bottom = -1 }; }
    }

    public partial class GridModelOptions
    {
        public Color BackgroundColor { get; set; } = SystemColors.Window;
        public Color GridLineColor { get; set; } = SystemColors.ControlDark;
    }

    public partial class GridRowColSizes
    {
        /// <summary>Sizes the columns of the range to their widest text.</summary>
        public void ResizeToFit(GridRangeInfo range) { ResizeToFit(range, GridResizeToFitOptions.None); }
    }

    public abstract partial class GridModel
    {
        private readonly List<GridRangeInfo> m_coveredRanges = new List<GridRangeInfo>();
        /// <summary>Covered (merged) cell ranges: the cell grid's own, else the model's.</summary>
        public List<GridRangeInfo> CoveredRanges { get { return Control != null ? Control.CoveredRanges : m_coveredRanges; } }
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

    /// <summary>The renderer of a combo-box cell: the list it shows and the item chosen in it.</summary>
    public partial class GridComboBoxCellRenderer
    {
        public ListBox ListBoxPart { get; } = new ListBox();
        public int SelectedIndex { get { return ListBoxPart.SelectedIndex; } set { ListBoxPart.SelectedIndex = value; } }
    }

    /// <summary>Layout settings and the cell events an edit in the grid raises.</summary>
    public partial class GridControl
    {
        /// <summary>The grid's cells; a model handed in replaces them.</summary>
        public new GridModel Model { get { return m_model; } set { if (value != null) m_model = value; } }
        public GridCellActivateAction ActivateCurrentCellBehavior { get { return Properties.ActivateCurrentCellBehavior; } set { Properties.ActivateCurrentCellBehavior = value; } }
        public GridShowCurrentCellBorder ShowCurrentCellBorderBehavior { get { return Properties.ShowCurrentCellBorderBehavior; } set { Properties.ShowCurrentCellBorderBehavior = value; } }
        public GridBorderStyle DefaultGridBorderStyle { get { return Properties.DefaultGridBorderStyle; } set { Properties.DefaultGridBorderStyle = value; } }
        public Syncfusion.Windows.Forms.GridVisualStyles GridVisualStyles { get; set; }
        public bool Office2007ScrollBars { get; set; }
        public GridRefreshCurrentCellBehavior RefreshCurrentCellBehavior { get; set; }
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

        public event GridQueryCellInfoEventHandler QueryCellInfo;
        public event GridCellValueChangedEventHandler CellValueChanged;
        public event EventHandler CurrentCellChanged;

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

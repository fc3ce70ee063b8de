// Stand-in of the Syncfusion grid event arguments the TCC report form (069) and the path dialog
// handle: the cell cursor, cell mouse hover, current cell moved and covered range events of a
// grouping grid, and the node events of TreeViewAdv. Plain data holders; the grids that raise them
// fill them in.
using System.ComponentModel;
using System.Windows.Forms;
using Syncfusion.Grouping;

namespace Syncfusion.Windows.Forms.Grid
{
    /// <summary>A cancelable event about one cell.</summary>
    public class GridCellCancelEventArgs : CancelEventArgs
    {
        public GridCellCancelEventArgs(int rowIndex, int colIndex) { RowIndex = rowIndex; ColIndex = colIndex; }
        public int RowIndex { get; private set; }
        public int ColIndex { get; private set; }
    }

    /// <summary>Asks which cursor to show over a cell.</summary>
    public class GridQueryCellCursorEventArgs : GridCellCancelEventArgs
    {
        public GridQueryCellCursorEventArgs(int rowIndex, int colIndex, Cursor cursor) : base(rowIndex, colIndex) { Cursor = cursor; }
        public Cursor Cursor { get; set; }
    }

    /// <summary>The mouse over a cell.</summary>
    public class GridCellMouseEventArgs : GridCellCancelEventArgs
    {
        public GridCellMouseEventArgs(int rowIndex, int colIndex, MouseEventArgs mouse) : base(rowIndex, colIndex) { MouseEventArgs = mouse; }
        public MouseEventArgs MouseEventArgs { get; private set; }
    }
}

namespace Syncfusion.Windows.Forms.Grid.Grouping
{
    public class GridTableControlCellCursorEventArgs : GridTableControlEventArgs
    {
        public GridTableControlCellCursorEventArgs(GridTableControl tc, GridQueryCellCursorEventArgs inner) : base(tc) { Inner = inner; }
        public GridQueryCellCursorEventArgs Inner { get; private set; }
    }
    public delegate void GridTableControlCellCursorEventHandler(object sender, GridTableControlCellCursorEventArgs e);

    public class GridTableControlCellMouseEventArgs : GridTableControlEventArgs
    {
        public GridTableControlCellMouseEventArgs(GridTableControl tc, GridCellMouseEventArgs inner) : base(tc) { Inner = inner; }
        public GridCellMouseEventArgs Inner { get; private set; }
    }
    public delegate void GridTableControlCellMouseEventHandler(object sender, GridTableControlCellMouseEventArgs e);

    public class GridTableControlCurrentCellMovedEventArgs : GridTableControlEventArgs
    {
        public GridTableControlCurrentCellMovedEventArgs(GridTableControl tc) : base(tc) { }
    }
    public delegate void GridTableControlCurrentCellMovedEventHandler(object sender, GridTableControlCurrentCellMovedEventArgs e);

    /// <summary>
    /// Asks whether the cell at RowIndex/ColIndex of Table is covered by a larger range: a handler
    /// sets Range to the covering cells and Handled to true.
    /// </summary>
    public class GridTableQueryCoveredRangeEventArgs : System.EventArgs
    {
        public GridTableQueryCoveredRangeEventArgs(Table table, int rowIndex, int colIndex) { Table = table; RowIndex = rowIndex; ColIndex = colIndex; }
        public Table Table { get; private set; }
        public int RowIndex { get; private set; }
        public int ColIndex { get; private set; }
        public GridRangeInfo Range { get; set; }
        public bool Handled { get; set; }
    }
    public delegate void GridTableQueryCoveredRangeEventHandler(object sender, GridTableQueryCoveredRangeEventArgs e);
}

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>An event about one tree node (checked, expanded, selected).</summary>
    public class TreeNodeAdvEventArgs : System.EventArgs
    {
        public TreeNodeAdvEventArgs(TreeNodeAdv node) { Node = node; }
        public TreeNodeAdv Node { get; private set; }
    }
    public delegate void TreeNodeAdvEventHandler(object sender, TreeNodeAdvEventArgs e);
}

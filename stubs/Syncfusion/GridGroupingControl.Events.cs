// Stand-in members of the Syncfusion grouping grid that the TCC report form (069) hooks and sets:
// the cell cursor, cell mouse hover, current cell moved and covered range events (arguments in
// GridEvents.cs), the width of the row headers and the table indent, and the character casing
// of a cell. Like the other events of this stand-in, the events are declared for the form's
// handlers; the width and flags are kept for the grid's layout.
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Grid.Grouping
{
    public partial class GridGroupingControl
    {
        public event GridTableControlCellCursorEventHandler TableControlCellCursor;
        public event GridTableControlCellMouseEventHandler TableControlCellMouseHoverEnter;
        public event GridTableControlCellMouseEventHandler TableControlCellMouseHoverLeave;
        public event GridTableControlCurrentCellMovedEventHandler TableControlCurrentCellMoved;
        public event GridTableQueryCoveredRangeEventHandler QueryCoveredRange;
    }

    public partial class GridTableOptionsStyleInfo
    {
        /// <summary>Width in pixels of the row headers.</summary>
        public int RowHeaderWidth { get; set; } = 18;
        public bool ShowTableIndent { get; set; } = true;
    }
}

namespace Syncfusion.Windows.Forms.Grid
{
    public partial class GridStyleInfo
    {
        /// <summary>Case the cell's text is shown and edited in.</summary>
        public CharacterCasing CharacterCasing { get; set; } = CharacterCasing.Normal;
    }
}

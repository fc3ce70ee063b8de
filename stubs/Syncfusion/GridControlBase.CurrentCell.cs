// Members of the grid stand-in that the rule book viewers of the Auto-Evaluation (069) use.
namespace Syncfusion.Grouping
{
    public partial class Record
    {
        /// <summary>The position of the record's row in the bound source.</summary>
        public int GetSourceIndex() { return Row == null || Row.Table == null ? -1 : Row.Table.Rows.IndexOf(Row); }
    }
}

namespace Syncfusion.Windows.Forms.Grid
{
    public partial class GridControlBase
    {
        public GridScrollbarMode VScrollBehavior { get; set; }
    }

    public partial class GridCurrentCell
    {
        /// <summary>Ends the edit without taking the edited text.</summary>
        public bool RejectChanges() { IsModified = false; IsEditing = false; return true; }
    }
}

namespace Syncfusion.Windows.Forms.Grid.Grouping
{
    public partial class GridTableCellAppearance
    {
        public GridTableCellStyleInfo AnyHeaderCell { get; } = new GridTableCellStyleInfo();
    }
}

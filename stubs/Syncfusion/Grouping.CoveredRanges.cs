// Stand-in of the Syncfusion grouping grid members the Auto-Evaluation report form, the
// path dialog and the rule-book viewers (069) call: covered ranges, the display rows of a table,
// current records, stacked headers. Called members only.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Grid.Grouping;

namespace Syncfusion.Grouping
{
    public partial class Element
    {
        /// <summary>True when the element is a record (not a caption, header or summary row).</summary>
        public static bool IsRecord(Element element) { return element is Record; }
        /// <summary>The row of the element in its table's display (see DisplayElements).</summary>
        public int GetRowIndex() { return ParentTable == null ? -1 : ParentTable.DisplayElements.IndexOf(this); }
    }

    public partial class Record
    {
        /// <summary>Makes this record the current record of its table.</summary>
        public void SetCurrent() { ParentTable.CurrentRecord = this; }
    }

    public partial class Table
    {
        /// <summary>The engine that holds the table's data source.</summary>
        public TableEngine Engine { get { return new TableEngine(this); } }
        public bool HasCurrentRecord { get { return CurrentRecord != null; } }
    }

    /// <summary>The data side of a table: the DataTable it shows.</summary>
    public class TableEngine
    {
        private readonly Table m_table;
        internal TableEngine(Table table) { m_table = table; }
        public object DataSource { get { return m_table.DataSourceProvider == null ? null : m_table.DataSourceProvider(); } }
    }

    /// <summary>The table descriptor seen through its base type: the flags go to the grid's descriptor.</summary>
    public class TableDescriptor
    {
        private readonly GridTableDescriptor m_descriptor;
        private TableDescriptor(GridTableDescriptor descriptor) { m_descriptor = descriptor; }
        public static explicit operator TableDescriptor(GridTableDescriptor descriptor) { return new TableDescriptor(descriptor); }
        public bool AllowEdit { get { return m_descriptor.AllowEdit; } set { m_descriptor.AllowEdit = value; } }
        public bool AllowNew { get { return m_descriptor.AllowNew; } set { m_descriptor.AllowNew = value; } }
        public bool AllowRemove { get { return m_descriptor.AllowRemove; } set { m_descriptor.AllowRemove = value; } }
    }

    /// <summary>The display rows of a table, indexed by row.</summary>
    public class RuntimeElementsInTableCollection
    {
        private readonly DisplayElementsInTableCollection m_elements;
        private RuntimeElementsInTableCollection(DisplayElementsInTableCollection elements) { m_elements = elements; }
        public static explicit operator RuntimeElementsInTableCollection(DisplayElementsInTableCollection elements) { return new RuntimeElementsInTableCollection(elements); }
        public int Count { get { return m_elements.Count; } }
        public Element this[int index] { get { return m_elements[index]; } }
    }
}

namespace Syncfusion.Windows.Forms.Grid
{
    public enum AutoFitOptions { None, Both, Width, Height }

    public partial class GridRangeInfo
    {
        /// <summary>No cells.</summary>
        public static readonly GridRangeInfo Empty = new GridRangeInfo { Top = -1, Bottom = -1, Left = -1, Right = -1, m_empty = true };
        private bool m_empty;
        public bool IsEmpty { get { return m_empty; } }
        /// <summary>True when every cell of range lies in this range.</summary>
        public bool Contains(GridRangeInfo range) { return !range.IsEmpty && !IsEmpty && Contains(range.Top, range.Left) && Contains(range.Bottom, range.Right); }
    }

    public static class GridRangeInfoListExtensions
    {
        /// <summary>The covered range holding the cell, or GridRangeInfo.Empty.</summary>
        public static GridRangeInfo FindRange(this List<GridRangeInfo> ranges, int rowIndex, int colIndex)
        {
            return ranges.FirstOrDefault(r => r != null && !r.IsEmpty && r.Contains(rowIndex, colIndex)) ?? GridRangeInfo.Empty;
        }
    }

    public partial class GridRowColSizes
    {
        public int GetSize(int index) { return this[index]; }
        public void SetSize(int index, int size) { this[index] = size; }
    }

    public partial class GridCurrentCellInfo
    {
        public int RowIndex { get { return CellView == null ? -1 : CellView.RowIndex; } }
        public int ColIndex { get { return CellView == null ? -1 : CellView.ColIndex; } }
    }

    public partial class GridCurrentCell
    {
        /// <summary>Moves the current cell without activating its editor.</summary>
        public void SetCurrentCellNoActivate(int rowIndex, int colIndex) { MoveTo(rowIndex, colIndex); }
    }

    public partial class GridStyleInfo
    {
        public bool FloodCell { get; set; } = true;
        public CultureInfo CultureInfo { get; set; } = CultureInfo.CurrentCulture;
        public AutoFitOptions AutoFit { get; set; }
    }

    public partial class GridCellClickEventArgs
    {
        public static explicit operator GridCellCancelEventArgs(GridCellClickEventArgs e) { return new GridCellCancelEventArgs(e.RowIndex, e.ColIndex) { Cancel = e.Cancel }; }
    }
}

namespace Syncfusion.Windows.Forms.Grid.Grouping
{
    /// <summary>The engine factory the report form installs: plain grid engines.</summary>
    public class GroupingGridEngine : GridEngineFactoryBase
    {
        public override GridEngine CreateEngine() { return new GridEngine(); }
    }

    public partial class GridColumnDescriptor
    {
        public bool AllowSort { get; set; } = true;
    }

    public partial class GridTableCellAppearance
    {
        public GridTableCellStyleInfo RecordFieldCell { get { return AnyRecordFieldCell; } }
    }

    public partial class GridStackedHeaderDescriptor
    {
        public GridStackedHeaderDescriptor(string name, GridStackedHeaderVisibleColumnDescriptor[] columns) : this(name, name, columns) { }
    }

    public partial class GridTableCellStyleInfoIdentity
    {
        /// <summary>The stacked header the cell shows, if it is a stacked header cell.</summary>
        public GridStackedHeaderDescriptor StackedHeader { get; set; }
    }

    public partial class GridTableControl
    {
        /// <summary>The first row shown.</summary>
        public int TopRowIndex { get; set; }
        public bool HasTable { get { return Table != null; } }
    }

    public partial class GridGroupingControl
    {
        public bool AllowSetCurrentRecordOnFocus { get; set; }
    }
}

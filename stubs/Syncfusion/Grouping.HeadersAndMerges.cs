// Stand-in additions for part 063: column header images, cell tips and merge
// directions, filter-bar and group options on table descriptors, stacked headers made empty or
// from a list, sort comparers, list-change actions, field descriptors and record helpers, with
// called members only. Tips, merges, images and filter bars are kept for callers; the grid
// stand-in draws none of them.
using System;
using System.Collections;
using System.Drawing;
using Syncfusion.Grouping;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Grid.Grouping;

namespace Syncfusion.Collections
{
    public enum ListPropertyChangedType { Add, Remove, Insert, Clear, Move, ItemChanged }

    public partial class ListPropertyChangedEventArgs
    {
        /// <summary>What the change does; the stand-in's lists announce additions.</summary>
        public ListPropertyChangedType Action { get; set; } = ListPropertyChangedType.Add;
    }
}

namespace Syncfusion.Grouping
{
    /// <summary>The field of the data source a column shows.</summary>
    public class FieldDescriptor
    {
        public FieldDescriptor(string name) { Name = name; }
        public string Name { get; private set; }
    }

    public partial class SortColumnDescriptor
    {
        public IComparer Comparer { get; set; }
    }

    public partial class Element
    {
        public bool IsRecord() { return this is Record; }
    }

    public partial class Record
    {
        public object GetValue(FieldDescriptor field) { return GetValue(field.Name); }

        /// <summary>Makes this record the table's current record (the column is where the current cell goes).</summary>
        public void SetCurrent(string column) { ParentTable.CurrentRecord = this; }
    }
}

namespace Syncfusion.Windows.Forms.Grid
{
    public enum GridMergeCellDirection { None, RowsInColumn, ColumnsInRow, Both }

    public partial class GridStyleInfo
    {
        public string CellTipText { get; set; }
        public GridMergeCellDirection MergeCell { get; set; }
        public bool VerticalScrollbar { get; set; }
    }
}

namespace Syncfusion.Windows.Forms.Grid.Grouping
{
    public enum HeaderImageAlignment { Left, Right, Default }

    public partial class GridColumnDescriptor
    {
        public GridColumnDescriptor(string name, string mappingName, string headerText, bool readOnly, int width) : this(name)
        {
            MappingName = mappingName; HeaderText = headerText; ReadOnly = readOnly; Width = width;
        }
        public Image HeaderImage { get; set; }
        public HeaderImageAlignment HeaderImageAlignment { get; set; }
        public string SerializedImageArray { get; set; }
        public FieldDescriptor FieldDescriptor { get { return new FieldDescriptor(MappingName); } }
    }

    public partial class GridColumnDescriptorCollection
    {
        public void Add(GridColumnDescriptor column) { AddRange(new[] { column }); }
    }

    public partial class GridStackedHeaderDescriptor
    {
        public GridStackedHeaderDescriptor() : this(null, null, new GridStackedHeaderVisibleColumnDescriptor[0]) { }
        public GridTableCellAppearance Appearance { get; } = new GridTableCellAppearance();
    }

    public partial class GridStackedHeaderRowDescriptor
    {
        public GridStackedHeaderRowDescriptor() { }
        public GridStackedHeaderRowDescriptor(string name, GridStackedHeaderDescriptor[] headers) { Name = name; Headers.AddRange(headers); }
    }

    public partial class GridGroupOptionsStyleInfo
    {
        public bool ShowFilterBar { get; set; }
    }

    public partial class GridTableDescriptor
    {
        public GridTableOptionsStyleInfo TableOptions { get; } = new GridTableOptionsStyleInfo();
        public GridGroupOptionsStyleInfo ChildGroupOptions { get; } = new GridGroupOptionsStyleInfo();
    }

    public partial class GridGroupingControl
    {
        public GridBorderStyle DefaultGridBorderStyle { get; set; }
    }
}

namespace Syncfusion.Grouping
{
    /// <summary>A stacked header row above the column header.</summary>
    public class StackedHeaderRow : Element
    {
        public StackedHeaderRow(Table table) { ParentTable = table; }
        public override DisplayElementKind Kind { get { return DisplayElementKind.StackedHeader; } }
    }

    public partial class Table
    {
        /// <summary>The number of stacked header rows the owner shows.</summary>
        public Func<int> StackedHeaderRowsProvider;
    }
}

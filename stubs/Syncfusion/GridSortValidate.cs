// Stand-in additions for part 069: the sort direction of a sorted column of the
// grouping grid (records are ordered by it), group-by permission of a column, emptying the column
// descriptors, and the NumberRequired check that typed cell text goes through, with called members only.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Syncfusion.Grouping;
using Syncfusion.Windows.Forms.Grid;

namespace Syncfusion.Grouping
{
    public partial class Table
    {
        /// <summary>1 when the records go up by the column, -1 when they go down.</summary>
        internal virtual int SortSign(string column) { return 1; }
    }
}

namespace Syncfusion.Windows.Forms.Grid
{
    /// <summary>The checks typed text of a cell must pass before it is stored.</summary>
    public class GridCellValidateValueInfo
    {
        public bool NumberRequired { get; set; }
    }

    public partial class GridStyleInfo
    {
        public GridCellValidateValueInfo ValidateValue { get; set; } = new GridCellValidateValueInfo();
    }
}

namespace Syncfusion.Windows.Forms.Grid.Grouping
{
    public partial class GridColumnNameCollection
    {
        private readonly Dictionary<string, SortColumnDescriptor> m_sortDescriptors = new Dictionary<string, SortColumnDescriptor>();

        /// <summary>The sort descriptor of a column in the list (null when it isn't); a new one goes up.</summary>
        public SortColumnDescriptor this[string name]
        {
            get
            {
                if (!Contains(name)) return null;
                SortColumnDescriptor d;
                if (!m_sortDescriptors.TryGetValue(name, out d)) m_sortDescriptors[name] = d = new SortColumnDescriptor(name);
                return d;
            }
        }

        /// <summary>Empties the list; columns added afterwards go up again.</summary>
        public new void Clear() { base.Clear(); m_sortDescriptors.Clear(); }

        internal ListSortDirection DirectionOf(string name)
        {
            SortColumnDescriptor d;
            return Contains(name) && m_sortDescriptors.TryGetValue(name, out d) ? d.SortDirection : ListSortDirection.Ascending;
        }
    }

    public partial class GridTable
    {
        internal override int SortSign(string column)
        {
            return GroupingControl.TableDescriptor.SortedColumns.DirectionOf(column) == ListSortDirection.Descending ? -1 : 1;
        }
    }

    public partial class GridColumnDescriptor
    {
        public bool AllowGroupByColumn { get; set; } = true;
    }

    public partial class GridColumnDescriptorCollection
    {
        public void Clear() { m_list.Clear(); }
    }

    public partial class GridGroupingControl
    {
        /// <summary>Text typed into a field whose column requires a number must read as one.</summary>
        internal void CheckValidateValue(string mappingName, string text)
        {
            GridColumnDescriptor column = TableDescriptor.Columns.FirstOrDefault(c => c.MappingName == mappingName);
            double number;
            if (column != null && column.Appearance.AnyRecordFieldCell.ValidateValue.NumberRequired
                && !double.TryParse(text, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.CurrentCulture, out number))
                throw new FormatException("A number is required.");
        }
    }
}

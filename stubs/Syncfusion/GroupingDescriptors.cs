// Stand-in additions for part 060: visible-column and stacked-header descriptors,
// conditional formats with record filters (applied to the record cells they match), primary-key
// and frozen columns, a data member within a DataSet source, margins, print documents and the
// file finder, with called members only.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using Syncfusion.Grouping;
using Syncfusion.Windows.Forms.Grid;

namespace Syncfusion.Grouping
{
    public enum FilterCompareOperator { Equals, NotEquals, LessThan, LessThanOrEqualTo, GreaterThan, GreaterThanOrEqualTo, Like, Match }

    public class FilterCondition
    {
        public FilterCondition(FilterCompareOperator compareOperator, object compareValue) { CompareOperator = compareOperator; CompareValue = compareValue; }
        public FilterCompareOperator CompareOperator { get; set; }
        public object CompareValue { get; set; }

        /// <summary>Compares the record's value with the condition's (as numbers where both are, else as text).</summary>
        public bool Matches(object value)
        {
            int c;
            double a, b;
            string sa = Convert.ToString(value), sb = Convert.ToString(CompareValue);
            if (double.TryParse(sa, out a) && double.TryParse(sb, out b)) c = a.CompareTo(b);
            else c = string.Compare(sa, sb, StringComparison.Ordinal);
            switch (CompareOperator)
            {
                case FilterCompareOperator.NotEquals: return c != 0;
                case FilterCompareOperator.LessThan: return c < 0;
                case FilterCompareOperator.LessThanOrEqualTo: return c <= 0;
                case FilterCompareOperator.GreaterThan: return c > 0;
                case FilterCompareOperator.GreaterThanOrEqualTo: return c >= 0;
                default: return c == 0;
            }
        }
    }

    /// <summary>Conditions on one field; a record passes when any condition holds.</summary>
    public class RecordFilterDescriptor
    {
        public string MappingName { get; set; }
        public List<FilterCondition> Conditions { get; } = new List<FilterCondition>();
        public bool Matches(Record record)
        {
            object v = record.GetValue(MappingName);
            return Conditions.Exists(c => c.Matches(v));
        }
    }

    public partial class SortColumnDescriptor
    {
        public SortColumnDescriptor(string name, ListSortDirection direction) : this(name) { SortDirection = direction; }
        public ListSortDirection SortDirection { get; set; }
    }
}

namespace Syncfusion.Windows.Forms
{
    public static class WinFormsUtils
    {
        /// <summary>The path of a file looked up in the folder (or its subfolder) of the program; the bare name when absent.</summary>
        public static string FindFile(string folder, string fileName)
        {
            string baseDir = AppDomain.CurrentDomain.BaseDirectory;
            foreach (string path in new[] { Path.Combine(baseDir, folder, fileName), Path.Combine(baseDir, fileName) })
                if (File.Exists(path)) return path;
            return fileName;
        }
    }
}

namespace Syncfusion.Windows.Forms.Grid
{
    public enum GridCellAppearance { Flat, Raised, Sunken }

    public class GridMargins
    {
        public GridMargins(int left, int top, int right, int bottom) { Left = left; Top = top; Right = right; Bottom = bottom; }
        public int Left { get; set; }
        public int Top { get; set; }
        public int Right { get; set; }
        public int Bottom { get; set; }

        public static Rectangle RemoveMargins(Rectangle bounds, GridMargins margins)
        {
            return new Rectangle(bounds.X + margins.Left, bounds.Y + margins.Top,
                bounds.Width - margins.Left - margins.Right, bounds.Height - margins.Top - margins.Bottom);
        }
    }

    public partial class GridMarginsInfo
    {
        public GridMargins ToMargins() { return new GridMargins(Left, Top, Right, Bottom); }
    }

    public partial class GridStyleInfo
    {
        public GridCellAppearance CellAppearance { get; set; }
        /// <summary>The interior when one was set, else null.</summary>
        internal Syncfusion.Drawing.BrushInfo InteriorSet { get { return m_interior; } }
    }

    public partial class GridPrintDocument
    {
        public GridPrintDocument(GridControlBase grid) : this(grid, false) { }
    }
}

namespace Syncfusion.Windows.Forms.Grid.Grouping
{
    public class GridVisibleColumnDescriptor
    {
        public GridVisibleColumnDescriptor(string name) { Name = name; }
        public string Name { get; set; }
        public static implicit operator string(GridVisibleColumnDescriptor d) { return d == null ? null : d.Name; }
        public static implicit operator GridVisibleColumnDescriptor(string name) { return name == null ? null : new GridVisibleColumnDescriptor(name); }
    }

    public partial class GridColumnNameCollection
    {
        /// <summary>True while the list holds the columns taken from the data source; the first explicit list replaces them.</summary>
        internal bool FromSource;

        public new GridVisibleColumnDescriptor this[int index]
        {
            get { return new GridVisibleColumnDescriptor(base[index]); }
            set { base[index] = value.Name; }
        }

        public void AddRange(GridVisibleColumnDescriptor[] columns)
        {
            if (FromSource) { Clear(); FromSource = false; }
            foreach (GridVisibleColumnDescriptor c in columns) Add(c.Name);
        }
    }

    public class GridStackedHeaderVisibleColumnDescriptor
    {
        public GridStackedHeaderVisibleColumnDescriptor(string name) { Name = name; }
        public string Name { get; set; }
    }

    public partial class GridStackedHeaderDescriptor
    {
        public GridStackedHeaderDescriptor(string name, string headerText, GridStackedHeaderVisibleColumnDescriptor[] columns)
        {
            Name = name; HeaderText = headerText; VisibleColumns = new List<GridStackedHeaderVisibleColumnDescriptor>(columns);
        }
        public string Name { get; set; }
        public string HeaderText { get; set; }
        public List<GridStackedHeaderVisibleColumnDescriptor> VisibleColumns { get; private set; }
    }

    public partial class GridStackedHeaderRowDescriptor
    {
        public string Name { get; set; }
        public GridTableCellAppearance Appearance { get; } = new GridTableCellAppearance();
        public List<GridStackedHeaderDescriptor> Headers { get; } = new List<GridStackedHeaderDescriptor>();
    }

    /// <summary>An appearance for the record cells of the records that pass all its filters.</summary>
    public class GridConditionalFormatDescriptor
    {
        public string Name { get; set; }
        public GridTableCellAppearance Appearance { get; } = new GridTableCellAppearance();
        public List<RecordFilterDescriptor> RecordFilters { get; } = new List<RecordFilterDescriptor>();
    }

    public partial class GridTableCellAppearance
    {
        public GridTableCellStyleInfo StackedHeaderCell { get; } = new GridTableCellStyleInfo();
    }

    public partial class GridColumnDescriptor
    {
        private string m_mappingName, m_headerText;
        /// <summary>A descriptor named and headed by its mapping name, until those are set.</summary>
        public GridColumnDescriptor() : this("") { HeaderText = null; }
        public bool AllowDropDownCell { get; set; }
    }

    public partial class GridColumnDescriptorCollection
    {
        /// <summary>Adds the descriptors, each in place of one of the same name.</summary>
        public void AddRange(GridColumnDescriptor[] columns)
        {
            foreach (GridColumnDescriptor c in columns)
            {
                int i = m_list.FindIndex(x => x.Name == c.Name);
                if (i >= 0) m_list[i] = c; else m_list.Add(c);
            }
        }
    }

    public partial class GridTableDescriptor
    {
        public List<GridStackedHeaderRowDescriptor> StackedHeaderRows { get; } = new List<GridStackedHeaderRowDescriptor>();
        public List<SortColumnDescriptor> PrimaryKeyColumns { get; } = new List<SortColumnDescriptor>();
        public List<GridConditionalFormatDescriptor> ConditionalFormats { get; } = new List<GridConditionalFormatDescriptor>();
        public string FrozenColumn { get; set; }
        public bool ForceEmptyRelations { get; set; }

        /// <summary>Gives a record cell the interior and bold font of each conditional format whose filters the record passes.</summary>
        internal void ApplyConditionalFormats(Record record, GridStyleInfo style)
        {
            foreach (GridConditionalFormatDescriptor f in ConditionalFormats)
            {
                if (f.RecordFilters.Count == 0 || !f.RecordFilters.TrueForAll(r => r.Matches(record))) continue;
                GridTableCellStyleInfo look = f.Appearance.AnyRecordFieldCell;
                if (look.InteriorSet != null) style.Interior = look.InteriorSet;
                if (look.Font.Bold) style.Font.Bold = true;
            }
        }
    }

    public partial class GridTableOptionsStyleInfo
    {
        public int DefaultColumnWidth { get; set; }
        public int RecordRowHeight { get; set; }
    }

    public partial class GridGroupingControl
    {
        /// <summary>The table of a DataSet source to show (looked up when the source is read).</summary>
        public string DataMember { get; set; }
        public event GridTableControlDrawCellEventHandler TableControlDrawCell;
    }
}

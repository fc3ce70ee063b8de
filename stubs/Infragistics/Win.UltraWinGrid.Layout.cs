// Stand-in of the Infragistics grid members the Excel data exchange (005) calls: layout settings
// (view styles, groups, sorted columns, header lines, masks), column filters that FilteredInRowCount
// and the row enumerator honour, group-by rows, unbound columns and the grid's initialize events.
// Like the rest of the grid stand-in it keeps data and settings and draws nothing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Infragistics.Win
{
    public enum HAlign { Default, Left, Center, Right }

    public partial class Appearance
    {
        public HAlign TextHAlign { get; set; }
    }
}

namespace Infragistics.Win.UltraWinGrid
{
    public enum UpdateMode { OnRowChange, OnCellChange, OnUpdate, OnRowChangeOrLostFocus, OnCellChangeOrLostFocus, OnRowChangeOrUpdate }
    public enum ViewStyle { MultiBand, SingleBand }
    public enum ViewStyleBand { Vertical, Horizontal, OutlookGroupBy }
    public enum AllowGroupMoving { Default, NotAllowed, WithinBand, WithinGroup }
    public enum AllowColMoving { Default, NotAllowed, WithinBand, WithinGroup }
    public enum RowFilterMode { Default, AllRowsInBand, SiblingRowsOnly }
    public enum FilterComparisionOperator { Equals, NotEquals, LessThan, LessThanOrEqualTo, GreaterThan, GreaterThanOrEqualTo, Like, NotLike }

    public partial class UltraGrid
    {
        public UpdateMode UpdateMode { get; set; }
        public event InitializeLayoutEventHandler InitializeLayout;
        public event InitializeRowEventHandler InitializeRow;
        public event CancelableCellEventHandler BeforeCellActivate;
        public event CancelEventHandler BeforeCellDeactivate;
        public event InitializeGroupByRowEventHandler InitializeGroupByRow;
        public event RowEventHandler AfterRowInsert;

        /// <summary>
        /// What binding does to a real grid: InitializeLayout once, then InitializeRow for each row.
        /// </summary>
        public void InitializeBinding()
        {
            if (InitializeLayout != null) InitializeLayout(this, new InitializeLayoutEventArgs(DisplayLayout));
            if (InitializeRow != null)
                foreach (UltraGridRow r in Rows) InitializeRow(this, new InitializeRowEventArgs(r, false));
        }

        /// <summary>A user's click into a cell: BeforeCellActivate may cancel it.</summary>
        public bool ActivateCell(UltraGridCell cell)
        {
            CancelableCellEventArgs e = new CancelableCellEventArgs(cell);
            if (BeforeCellActivate != null) BeforeCellActivate(this, e);
            if (e.Cancel) return false;
            ActiveCell = cell;
            return true;
        }
    }

    public class GroupByBox
    {
        public bool Hidden { get; set; }
    }

    public partial class UltraGridLayout
    {
        public ViewStyle ViewStyle { get; set; }
        public ViewStyleBand ViewStyleBand { get; set; }
        public GroupByBox GroupByBox { get; } = new GroupByBox();
    }

    public partial class UltraGridOverride
    {
        public AllowGroupMoving AllowGroupMoving { get; set; }
        public AllowColMoving AllowColMoving { get; set; }
        public RowFilterMode RowFilterMode { get; set; }
        public string GroupByRowDescriptionMask { get; set; }
    }

    public partial class UltraGridColumn
    {
        public string MaskInput { get; set; }
        public Appearance CellAppearance { get; } = new Appearance();
        /// <summary>False for a column added to the grid that the bound table lacks.</summary>
        public bool IsBound { get { return Band.Table.Columns.Contains(Key); } }
    }

    public partial class ColumnsCollection
    {
        /// <summary>Adds an unbound column; its cells keep their own values.</summary>
        public UltraGridColumn Add(string key, string caption)
        {
            UltraGridColumn c = new UltraGridColumn(m_band, key);
            c.Header.Caption = caption;
            m_columns.Add(c);
            return c;
        }
    }

    public partial class UltraGridCell
    {
        internal object UnboundValue;
        public bool IsInEditMode { get { return EditText != null; } }
        public void Activate() { Row.Grid.ActiveCell = this; }
    }

    public partial class UltraGridRow
    {
        public void Activate() { Grid.ActiveRow = this; }
        /// <summary>The bound item: the row's view in its table's default view (the row itself when deleted).</summary>
        public object ListObject
        {
            get
            {
                foreach (System.Data.DataRowView v in Source.Table.DefaultView)
                    if (v.Row == Source) return v;
                return Source;
            }
        }
    }

    /// <summary>The row heading one group of rows of equal value in the grouping column.</summary>
    public class UltraGridGroupByRow : UltraGridRow
    {
        internal UltraGridGroupByRow(UltraGrid grid, UltraGridBand band, object value, List<UltraGridRow> rows, RowsCollection collection)
            : base(grid, rows[0].Source, band, null, collection)
        {
            Value = value; GroupRows = rows;
        }
        public object Value { get; private set; }
        internal List<UltraGridRow> GroupRows { get; private set; }
        public new UltraGridRow GetChild(ChildRow which)
        {
            return GroupRows.Count == 0 ? null : which == ChildRow.First ? GroupRows[0] : GroupRows[GroupRows.Count - 1];
        }
    }

    public class UltraGridGroup : Infragistics.Shared.KeyedSubObjectBase
    {
        public List<UltraGridColumn> Columns { get; } = new List<UltraGridColumn>();
    }

    public class GroupsCollection : List<UltraGridGroup>
    {
        public UltraGridGroup Add(string key)
        {
            UltraGridGroup g = new UltraGridGroup { Key = key };
            base.Add(g);
            return g;
        }
    }

    /// <summary>Columns the band's rows are sorted by; a group-by column groups the top rows.</summary>
    public class SortedColumnsCollection : List<UltraGridColumn>
    {
        private readonly UltraGridBand m_band;
        internal SortedColumnsCollection(UltraGridBand band) { m_band = band; }
        internal readonly HashSet<UltraGridColumn> Descending = new HashSet<UltraGridColumn>();
        internal UltraGridColumn GroupBy;
        public UltraGridColumn Add(string key, bool descending, bool groupBy)
        {
            UltraGridColumn c = m_band.Columns[key];
            base.Add(c);
            if (descending) Descending.Add(c);
            if (groupBy) GroupBy = c;
            return c;
        }
    }

    public class FilterCondition
    {
        public FilterCondition(FilterComparisionOperator op, object value) { ComparisionOperator = op; CompareValue = value; }
        public FilterComparisionOperator ComparisionOperator { get; private set; }
        public object CompareValue { get; private set; }

        /// <summary>Whether a cell value passes: texts compared ignoring case, Like with * and ?.</summary>
        public bool Passes(object value)
        {
            string a = value == null || value == DBNull.Value ? string.Empty : Convert.ToString(value);
            string b = CompareValue == null || CompareValue == DBNull.Value ? string.Empty : Convert.ToString(CompareValue);
            double x, y;
            int cmp = double.TryParse(a, out x) && double.TryParse(b, out y) ? x.CompareTo(y) : string.Compare(a, b, StringComparison.OrdinalIgnoreCase);
            switch (ComparisionOperator)
            {
                case FilterComparisionOperator.Equals: return cmp == 0;
                case FilterComparisionOperator.NotEquals: return cmp != 0;
                case FilterComparisionOperator.LessThan: return cmp < 0;
                case FilterComparisionOperator.LessThanOrEqualTo: return cmp <= 0;
                case FilterComparisionOperator.GreaterThan: return cmp > 0;
                case FilterComparisionOperator.GreaterThanOrEqualTo: return cmp >= 0;
                default:
                    bool like = System.Text.RegularExpressions.Regex.IsMatch(a, "^" + System.Text.RegularExpressions.Regex.Escape(b).Replace("\\*", ".*").Replace("\\?", ".") + "$", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                    return ComparisionOperator == FilterComparisionOperator.Like ? like : !like;
            }
        }
    }

    public class FilterConditionsCollection : List<FilterCondition>
    {
        public FilterCondition Add(FilterComparisionOperator op, object value)
        {
            FilterCondition c = new FilterCondition(op, value);
            base.Add(c);
            return c;
        }
    }

    /// <summary>The conditions on one column; a row passes when it meets all of them.</summary>
    public class ColumnFilter
    {
        internal ColumnFilter(string key) { Key = key; }
        public string Key { get; private set; }
        public FilterConditionsCollection FilterConditions { get; } = new FilterConditionsCollection();
    }

    public class ColumnFiltersCollection
    {
        private readonly Dictionary<string, ColumnFilter> m_filters = new Dictionary<string, ColumnFilter>(StringComparer.OrdinalIgnoreCase);
        public ColumnFilter this[string key]
        {
            get
            {
                ColumnFilter f;
                if (!m_filters.TryGetValue(key, out f)) m_filters[key] = f = new ColumnFilter(key);
                return f;
            }
        }
        internal bool Passes(UltraGridRow row)
        {
            foreach (ColumnFilter f in m_filters.Values)
                foreach (FilterCondition c in f.FilterConditions)
                    if (!c.Passes(row.Cells[f.Key].Value)) return false;
            return true;
        }
    }

    public partial class UltraGridBand
    {
        private SortedColumnsCollection m_sorted;
        public int ColHeaderLines { get; set; } = 1;
        public bool GroupHeadersVisible { get; set; } = true;
        public GroupsCollection Groups { get; } = new GroupsCollection();
        public SortedColumnsCollection SortedColumns { get { return m_sorted ?? (m_sorted = new SortedColumnsCollection(this)); } }
        public ColumnFiltersCollection ColumnFilters { get; } = new ColumnFiltersCollection();
    }

    public partial class RowsCollection
    {
        /// <summary>
        /// The rows shown: those passing the band's column filters, sorted by the sorted columns;
        /// with a group-by column, one group-by row per value over the rows of that value.
        /// </summary>
        internal List<UltraGridRow> Shown()
        {
            List<UltraGridRow> rows = List().Where(r => m_band.ColumnFilters.Passes(r)).ToList();
            if (m_band.SortedColumns.Count == 0) return rows;
            IOrderedEnumerable<UltraGridRow> sorted = null;
            foreach (UltraGridColumn c in m_band.SortedColumns)
            {
                Func<UltraGridRow, object> key = r => r.Cells[c].Value;
                bool desc = m_band.SortedColumns.Descending.Contains(c);
                sorted = sorted == null ? (desc ? rows.OrderByDescending(key, Comparer<object>.Create(CompareValues)) : rows.OrderBy(key, Comparer<object>.Create(CompareValues)))
                                        : (desc ? sorted.ThenByDescending(key, Comparer<object>.Create(CompareValues)) : sorted.ThenBy(key, Comparer<object>.Create(CompareValues)));
            }
            rows = sorted.ToList();
            UltraGridColumn g = m_band.SortedColumns.GroupBy;
            if (m_parent != null || g == null || m_grid.DisplayLayout.ViewStyleBand != ViewStyleBand.OutlookGroupBy) return rows;
            return rows.GroupBy(r => Convert.ToString(r.Cells[g].Value))
                       .Select(x => (UltraGridRow)new UltraGridGroupByRow(m_grid, m_band, x.First().Cells[g].Value, x.ToList(), this)).ToList();
        }

        private static int CompareValues(object a, object b)
        {
            double x, y;
            string s = Convert.ToString(a), t = Convert.ToString(b);
            return double.TryParse(s, out x) && double.TryParse(t, out y) ? x.CompareTo(y) : string.Compare(s, t, StringComparison.CurrentCultureIgnoreCase);
        }

        public int FilteredInRowCount { get { return Shown().Count; } }
    }

    public sealed class RowEnumerator : IEnumerator<UltraGridRow>
    {
        private readonly List<UltraGridRow> m_rows;
        private int m_index = -1;
        internal RowEnumerator(List<UltraGridRow> rows) { m_rows = rows; }
        public UltraGridRow Current { get { return m_rows[m_index]; } }
        object IEnumerator.Current { get { return Current; } }
        public bool MoveNext() { return ++m_index < m_rows.Count; }
        public void Reset() { m_index = -1; }
        public void Dispose() { }
    }

    public class InitializeLayoutEventArgs : EventArgs
    {
        public InitializeLayoutEventArgs(UltraGridLayout layout) { Layout = layout; }
        public UltraGridLayout Layout { get; private set; }
    }

    public class InitializeRowEventArgs : EventArgs
    {
        public InitializeRowEventArgs(UltraGridRow row, bool reInitialize) { Row = row; ReInitialize = reInitialize; }
        public UltraGridRow Row { get; private set; }
        public bool ReInitialize { get; private set; }
    }

    public class CancelableCellEventArgs : CancelEventArgs
    {
        public CancelableCellEventArgs(UltraGridCell cell) { Cell = cell; }
        public UltraGridCell Cell { get; private set; }
    }

    public class InitializeGroupByRowEventArgs : EventArgs
    {
        public InitializeGroupByRowEventArgs(UltraGridGroupByRow row) { Row = row; }
        public UltraGridGroupByRow Row { get; private set; }
    }

    public delegate void InitializeLayoutEventHandler(object sender, InitializeLayoutEventArgs e);
    public delegate void InitializeRowEventHandler(object sender, InitializeRowEventArgs e);
    public delegate void CancelableCellEventHandler(object sender, CancelableCellEventArgs e);
    public delegate void InitializeGroupByRowEventHandler(object sender, InitializeGroupByRowEventArgs e);
}

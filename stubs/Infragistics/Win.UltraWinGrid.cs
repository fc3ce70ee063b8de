// Stand-in of the Infragistics UltraWinGrid (namespace Infragistics.Win.UltraWinGrid): a hierarchical
// grid over a DataTable or DataSet, called members only. Band 0 holds the rows of the bound table,
// each further band the child rows of one DataRelation; a cell reads and writes its DataRow. It
// keeps the data, the layout settings and the active row and raises the events the code handles;
// it draws no cells. EditCell, DeleteRows and ExpandRow are how a user's edit reaches the handlers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinGrid
{
    public enum ChildRow { First, Last }
    public enum SiblingRow { First, Last, Next, Previous }
    public enum Activation { AllowEdit, ActivateOnly, NoEdit, Disabled }
    public enum ColumnStyle { Default, Edit, Button, EditButton, CheckBox, DropDown, DropDownList, DropDownValidate, DropDownCalendar }
    public enum AllowColSizing { Default, None, Free, Synchronized }
    public enum HeaderClickAction { Default, Select, SortSingle, SortMulti }

    public class ColumnHeader
    {
        public string Caption { get; set; }
    }

    public partial class UltraGridOverride
    {
        public AllowColSizing AllowColSizing { get; set; }
        public HeaderClickAction HeaderClickAction { get; set; }
    }

    public partial class UltraGridColumn : KeyedSubObjectBase
    {
        internal UltraGridColumn(UltraGridBand band, string key) { Band = band; Key = key; Header = new ColumnHeader { Caption = key }; }
        public UltraGridBand Band { get; private set; }
        public ColumnHeader Header { get; private set; }
        public Activation CellActivation { get; set; }
        public ColumnStyle Style { get; set; }
        public ValueList ValueList { get; set; }
        public bool Hidden { get; set; }
        public int Width { get; set; } = 100;
    }

    public partial class ColumnsCollection : IEnumerable<UltraGridColumn>
    {
        private readonly List<UltraGridColumn> m_columns = new List<UltraGridColumn>();
        private readonly UltraGridBand m_band;
        internal ColumnsCollection(UltraGridBand band, DataTable table)
        {
            m_band = band;
            foreach (DataColumn c in table.Columns) m_columns.Add(new UltraGridColumn(band, c.ColumnName));
        }
        public int Count { get { return m_columns.Count; } }
        public UltraGridColumn this[int index] { get { return m_columns[index]; } }
        public UltraGridColumn this[string key]
        {
            get
            {
                UltraGridColumn c = m_columns.FirstOrDefault(x => string.Equals(x.Key, key, StringComparison.OrdinalIgnoreCase));
                if (c == null) throw new ArgumentException("Key not found: " + key, "key");
                return c;
            }
        }
        public bool Exists(string key) { return m_columns.Any(x => string.Equals(x.Key, key, StringComparison.OrdinalIgnoreCase)); }
        public int IndexOf(UltraGridColumn column) { return m_columns.IndexOf(column); }
        public int IndexOf(string key) { return m_columns.FindIndex(x => string.Equals(x.Key, key, StringComparison.OrdinalIgnoreCase)); }
        public IEnumerator<UltraGridColumn> GetEnumerator() { return m_columns.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    /// <summary>A level of the hierarchy: the bound table (index 0) or the child table of a relation.</summary>
    public partial class UltraGridBand : KeyedSubObjectBase
    {
        internal UltraGridBand(int index, DataTable table, DataRelation relation, UltraGridBand parent)
        {
            Index = index; Table = table; Relation = relation; ParentBand = parent;
            Key = relation == null ? table.TableName : relation.RelationName;
            Columns = new ColumnsCollection(this, table);
            Override = new UltraGridOverride();
        }
        public int Index { get; private set; }
        public DataTable Table { get; private set; }
        public DataRelation Relation { get; private set; }
        public UltraGridBand ParentBand { get; private set; }
        public ColumnsCollection Columns { get; private set; }
        public UltraGridOverride Override { get; private set; }
        public bool Hidden { get; set; }
        public bool HeaderVisible { get; set; }
    }

    public class BandsCollection : IEnumerable<UltraGridBand>
    {
        internal readonly List<UltraGridBand> List = new List<UltraGridBand>();
        public int Count { get { return List.Count; } }
        public UltraGridBand this[int index] { get { return List[index]; } }
        public UltraGridBand this[string key] { get { return List.First(b => b.Key == key); } }
        public IEnumerator<UltraGridBand> GetEnumerator() { return List.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public partial class UltraGridLayout
    {
        internal UltraGridLayout() { Bands = new BandsCollection(); Override = new UltraGridOverride(); ValueLists = new ValueListsCollection(this); }
        public BandsCollection Bands { get; private set; }
        public UltraGridOverride Override { get; private set; }
        public ValueListsCollection ValueLists { get; private set; }
        public bool AutoFitColumns { get; set; }
    }

    public partial class UltraGridCell
    {
        internal string EditText;
        internal UltraGridCell(UltraGridRow row, UltraGridColumn column) { Row = row; Column = column; OriginalValue = Value; }
        public UltraGridRow Row { get; private set; }
        public UltraGridColumn Column { get; private set; }
        /// <summary>The value the cell had when it was activated.</summary>
        public object OriginalValue { get; internal set; }
        public object Value
        {
            get
            {
                DataRow r = Row.Source;
                if (!Column.IsBound) return UnboundValue;
                if (r.RowState == DataRowState.Deleted || r.RowState == DataRowState.Detached) return null;
                return r[Column.Key];
            }
            set { if (!Column.IsBound) UnboundValue = value; else Row.Source[Column.Key] = value ?? DBNull.Value; }
        }
        /// <summary>The text shown: the text being typed while an edit is under way, else the value's (or its value-list item's) text.</summary>
        public string Text
        {
            get
            {
                if (EditText != null) return EditText;
                object v = Value;
                string t = Column.ValueList == null ? null : Column.ValueList.GetText(v);
                return t ?? (v == null || v == DBNull.Value ? "" : v.ToString());
            }
        }
        public Activation Activation { get; set; }
        public Appearance Appearance { get; } = new Appearance();
        public bool Selected { get; set; }
        public bool Activated
        {
            get { return Row.Grid.ActiveCell == this; }
            set { if (value) Row.Grid.ActiveCell = this; else if (Activated) Row.Grid.ActiveCell = null; }
        }
    }

    public class CellsCollection : IEnumerable<UltraGridCell>
    {
        private readonly UltraGridRow m_row;
        private readonly Dictionary<UltraGridColumn, UltraGridCell> m_cells = new Dictionary<UltraGridColumn, UltraGridCell>();
        internal CellsCollection(UltraGridRow row) { m_row = row; }
        public UltraGridCell this[string key] { get { return this[m_row.Band.Columns[key]]; } }
        public UltraGridCell this[int index] { get { return this[m_row.Band.Columns[index]]; } }
        public UltraGridCell this[UltraGridColumn column]
        {
            get
            {
                UltraGridCell cell;
                if (!m_cells.TryGetValue(column, out cell)) m_cells[column] = cell = new UltraGridCell(m_row, column);
                return cell;
            }
        }
        public int Count { get { return m_row.Band.Columns.Count; } }
        public IEnumerator<UltraGridCell> GetEnumerator() { return m_row.Band.Columns.Select(c => this[c]).GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    /// <summary>The rows under one parent row (or the top rows): the live, non-deleted DataRows.</summary>
    public partial class RowsCollection : IEnumerable<UltraGridRow>
    {
        private readonly UltraGrid m_grid;
        private readonly UltraGridBand m_band;
        private readonly UltraGridRow m_parent;
        internal RowsCollection(UltraGrid grid, UltraGridBand band, UltraGridRow parent) { m_grid = grid; m_band = band; m_parent = parent; }
        internal List<UltraGridRow> List()
        {
            if (m_band == null) return new List<UltraGridRow>();
            IEnumerable<DataRow> rows = m_parent == null ? m_band.Table.Rows.Cast<DataRow>() : m_parent.Source.GetChildRows(m_band.Relation);
            return rows.Where(r => r.RowState != DataRowState.Deleted && r.RowState != DataRowState.Detached)
                       .Select(r => m_grid.RowOf(r, m_band, m_parent, this)).ToList();
        }
        public int Count { get { return List().Count; } }
        public UltraGridRow this[int index] { get { return List()[index]; } }
        public UltraGridBand Band { get { return m_band; } }
        public void CollapseAll(bool recursive)
        {
            foreach (UltraGridRow r in List())
            {
                r.Expanded = false;
                if (recursive) foreach (RowsCollection c in r.ChildRows()) c.CollapseAll(true);
            }
        }
        public void ExpandAll(bool recursive)
        {
            foreach (UltraGridRow r in List())
            {
                r.Expanded = true;
                if (recursive) foreach (RowsCollection c in r.ChildRows()) c.ExpandAll(true);
            }
        }
        public RowEnumerator GetEnumerator() { return new RowEnumerator(List()); }
        IEnumerator<UltraGridRow> IEnumerable<UltraGridRow>.GetEnumerator() { return GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class SelectedRowsCollection : List<UltraGridRow> { }

    public partial class UltraGridRow
    {
        internal UltraGridRow(UltraGrid grid, DataRow row, UltraGridBand band, UltraGridRow parent, RowsCollection collection)
        {
            Grid = grid; Source = row; Band = band; ParentRow = parent; ParentCollection = collection;
            Cells = new CellsCollection(this);
        }
        internal UltraGrid Grid { get; private set; }
        internal DataRow Source { get; private set; }
        public UltraGridBand Band { get; private set; }
        public UltraGridRow ParentRow { get; private set; }
        public RowsCollection ParentCollection { get; internal set; }
        public CellsCollection Cells { get; private set; }
        public Appearance Appearance { get; } = new Appearance();
        public Activation Activation { get; set; }
        public bool Hidden { get; set; }
        public bool Selected { get; set; }
        public bool Expanded { get; set; }
        public int Index { get { return ParentCollection.List().IndexOf(this); } }
        public bool Activated
        {
            get { return Grid.ActiveRow == this; }
            set { if (value) Grid.ActiveRow = this; else if (Activated) Grid.ActiveRow = null; }
        }

        internal IEnumerable<RowsCollection> ChildRows()
        {
            return Grid.DisplayLayout.Bands.Where(b => b.ParentBand == Band).Select(b => new RowsCollection(Grid, b, this));
        }

        public bool HasChild() { return ChildRows().Any(c => c.Count > 0); }
        public bool HasNextSibling() { return GetSibling(SiblingRow.Next) != null; }

        public UltraGridRow GetChild(ChildRow which)
        {
            List<UltraGridRow> rows = ChildRows().SelectMany(c => c.List()).ToList();
            if (rows.Count == 0) return null;
            return which == ChildRow.First ? rows[0] : rows[rows.Count - 1];
        }

        public UltraGridRow GetSibling(SiblingRow which)
        {
            List<UltraGridRow> rows = ParentCollection.List();
            int i = rows.IndexOf(this);
            switch (which)
            {
                case SiblingRow.First: return rows.Count > 0 ? rows[0] : null;
                case SiblingRow.Last: return rows.Count > 0 ? rows[rows.Count - 1] : null;
                case SiblingRow.Next: return i >= 0 && i + 1 < rows.Count ? rows[i + 1] : null;
                default: return i > 0 ? rows[i - 1] : null;
            }
        }

        /// <summary>Deletes the row (after BeforeRowsDeleted, which may cancel); false when cancelled.</summary>
        public bool Delete() { return Grid.DeleteRows(new[] { this }); }
        public bool Delete(bool displayPrompt) { return Delete(); }

        /// <summary>No cells are drawn, so a row has no UI element.</summary>
        public UIElement GetUIElement() { return null; }
        public void Refresh() { }
    }

    public class CellEventArgs : EventArgs
    {
        public CellEventArgs(UltraGridCell cell) { Cell = cell; }
        public UltraGridCell Cell { get; private set; }
    }

    public class BeforeCellUpdateEventArgs : CancelEventArgs
    {
        public BeforeCellUpdateEventArgs(UltraGridCell cell, object newValue) { Cell = cell; NewValue = newValue; }
        public UltraGridCell Cell { get; private set; }
        public object NewValue { get; private set; }
    }

    public class BeforeRowsDeletedEventArgs : CancelEventArgs
    {
        public BeforeRowsDeletedEventArgs(UltraGridRow[] rows) { Rows = rows; DisplayPromptMsg = true; }
        public UltraGridRow[] Rows { get; private set; }
        public bool DisplayPromptMsg { get; set; }
    }

    public class RowEventArgs : EventArgs
    {
        public RowEventArgs(UltraGridRow row) { Row = row; }
        public UltraGridRow Row { get; private set; }
    }

    public class CancelableRowEventArgs : CancelEventArgs
    {
        public CancelableRowEventArgs(UltraGridRow row) { Row = row; }
        public UltraGridRow Row { get; private set; }
    }

    public class AfterSelectChangeEventArgs : EventArgs
    {
        public AfterSelectChangeEventArgs(Type type) { Type = type; }
        public Type Type { get; private set; }
    }

    public class DataErrorInfo
    {
        public DataErrorInfo(Exception exception, object invalidValue, UltraGridCell cell)
        { Exception = exception; InvalidValue = invalidValue; Cell = cell; ErrorText = exception.Message; }
        public Exception Exception { get; private set; }
        public object InvalidValue { get; private set; }
        public UltraGridCell Cell { get; private set; }
        public string ErrorText { get; private set; }
    }

    public class ErrorEventArgs : CancelEventArgs
    {
        public ErrorEventArgs(DataErrorInfo info, string errorText) { DataErrorInfo = info; ErrorText = errorText; }
        public DataErrorInfo DataErrorInfo { get; private set; }
        public string ErrorText { get; set; }
    }

    public delegate void CellEventHandler(object sender, CellEventArgs e);
    public delegate void BeforeCellUpdateEventHandler(object sender, BeforeCellUpdateEventArgs e);
    public delegate void BeforeRowsDeletedEventHandler(object sender, BeforeRowsDeletedEventArgs e);
    public delegate void RowEventHandler(object sender, RowEventArgs e);
    public delegate void CancelableRowEventHandler(object sender, CancelableRowEventArgs e);
    public delegate void AfterSelectChangeEventHandler(object sender, AfterSelectChangeEventArgs e);
    public delegate void ErrorEventHandler(object sender, ErrorEventArgs e);

    /// <summary>
    /// The grid. DataSource takes a DataTable, or a DataSet (its first table is bound); the
    /// relations under the bound table become the child bands.
    /// </summary>
    public partial class UltraGrid : Control, ISupportInitialize
    {
        private object m_dataSource;
        private UltraGridRow m_activeRow;
        private UltraGridCell m_activeCell;
        private readonly Dictionary<DataRow, UltraGridRow> m_rows = new Dictionary<DataRow, UltraGridRow>();

        /// <summary>An unbound grid has one band without columns.</summary>
        public UltraGrid()
        {
            DisplayLayout = new UltraGridLayout();
            DisplayLayout.Bands.List.Add(new UltraGridBand(0, new DataTable(), null, null));
            Rows = new RowsCollection(this, DisplayLayout.Bands[0], null);
        }

        public UltraGridLayout DisplayLayout { get; private set; }
        public RowsCollection Rows { get; private set; }
        public string DataMember { get; set; }

        public object DataSource
        {
            get { return m_dataSource; }
            set
            {
                m_dataSource = value;
                DataTable table = value as DataTable;
                if (value is DataView) table = ((DataView)value).Table;
                if (value is DataSet && ((DataSet)value).Tables.Count > 0)
                    table = string.IsNullOrEmpty(DataMember) ? ((DataSet)value).Tables[0] : ((DataSet)value).Tables[DataMember];
                DisplayLayout.Bands.List.Clear();
                m_rows.Clear();
                m_activeRow = null; m_activeCell = null;
                AddBand(table ?? new DataTable(), null, null);
                Rows = new RowsCollection(this, DisplayLayout.Bands[0], null);
                InitializeBinding();
            }
        }

        public void SetDataBinding(object dataSource, string dataMember) { DataMember = dataMember; DataSource = dataSource; }

        private void AddBand(DataTable table, DataRelation relation, UltraGridBand parent)
        {
            UltraGridBand band = new UltraGridBand(DisplayLayout.Bands.Count, table, relation, parent);
            DisplayLayout.Bands.List.Add(band);
            foreach (DataRelation r in table.ChildRelations) AddBand(r.ChildTable, r, band);
        }

        internal UltraGridRow RowOf(DataRow row, UltraGridBand band, UltraGridRow parent, RowsCollection collection)
        {
            UltraGridRow r;
            if (!m_rows.TryGetValue(row, out r) || r.Band != band)
                m_rows[row] = r = new UltraGridRow(this, row, band, parent, collection);
            return r;
        }

        public UltraGridRow GetRow(ChildRow which)
        {
            List<UltraGridRow> rows = Rows.List();
            if (rows.Count == 0) return null;
            return which == ChildRow.First ? rows[0] : rows[rows.Count - 1];
        }

        public UltraGridRow ActiveRow
        {
            get { return m_activeRow; }
            set
            {
                if (m_activeRow == value) return;
                m_activeRow = value;
                if (m_activeCell != null && m_activeCell.Row != value) m_activeCell = null;
                if (value != null && AfterRowActivate != null) AfterRowActivate(this, EventArgs.Empty);
            }
        }

        public UltraGridCell ActiveCell
        {
            get { return m_activeCell; }
            set
            {
                if (value != null) { ActiveRow = value.Row; value.OriginalValue = value.Value; }
                m_activeCell = value;
            }
        }

        public SelectedRowsCollection SelectedRows { get { return new SelectedRowsCollection(); } }

        /// <summary>Commits the pending edit; the cells write through, so nothing is left.</summary>
        public void UpdateData() { }

        public void BeginInit() { }
        public void EndInit() { }

        public event CellEventHandler CellChange;
        public event CellEventHandler ClickCellButton;
        public event CellEventHandler AfterCellUpdate;
        public event BeforeCellUpdateEventHandler BeforeCellUpdate;
        public event BeforeRowsDeletedEventHandler BeforeRowsDeleted;
        public event EventHandler AfterRowsDeleted;
        public event RowEventHandler AfterRowCollapsed;
        public event CancelableRowEventHandler BeforeRowExpanded;
        public event EventHandler AfterRowActivate;
        public event AfterSelectChangeEventHandler AfterSelectChange;
        public event ErrorEventHandler Error;

        /// <summary>
        /// A user's edit of a cell. A cell that is not editable, or a drop-down-list column whose list
        /// lacks the value, takes nothing. Otherwise it activates the cell, raises CellChange with the typed text, then
        /// BeforeCellUpdate (which may cancel), writes the value and raises AfterCellUpdate. A value
        /// the column cannot take raises Error. Returns whether the value was written.
        /// </summary>
        public bool EditCell(UltraGridCell cell, object value)
        {
            if (!IsEditable(cell)) return false;
            ValueList list = cell.Column.ValueList;
            if (cell.Column.Style == ColumnStyle.DropDownList && list != null && list.GetText(value) == null) return false;
            ActiveCell = cell;
            cell.EditText = Convert.ToString(value);
            try
            {
                if (CellChange != null) CellChange(this, new CellEventArgs(cell));
                BeforeCellUpdateEventArgs before = new BeforeCellUpdateEventArgs(cell, value);
                if (BeforeCellUpdate != null) BeforeCellUpdate(this, before);
                if (before.Cancel) return false;
                try { cell.Value = value; }
                catch (Exception ex)
                {
                    if (Error != null) Error(this, new ErrorEventArgs(new DataErrorInfo(ex, value, cell), ex.Message));
                    return false;
                }
            }
            finally { cell.EditText = null; }
            if (AfterCellUpdate != null) AfterCellUpdate(this, new CellEventArgs(cell));
            return true;
        }

        /// <summary>A cell takes edits unless its row, column or itself is NoEdit or Disabled.</summary>
        public static bool IsEditable(UltraGridCell cell)
        {
            foreach (Activation a in new[] { cell.Row.Activation, cell.Column.CellActivation, cell.Activation })
                if (a == Activation.NoEdit || a == Activation.Disabled) return false;
            return true;
        }

        /// <summary>A click on a cell's button.</summary>
        public void ClickButton(UltraGridCell cell)
        {
            ActiveCell = cell;
            if (ClickCellButton != null) ClickCellButton(this, new CellEventArgs(cell));
        }

        /// <summary>Deletes rows after BeforeRowsDeleted, then raises AfterRowsDeleted; false when cancelled.</summary>
        public bool DeleteRows(UltraGridRow[] rows)
        {
            BeforeRowsDeletedEventArgs e = new BeforeRowsDeletedEventArgs(rows);
            if (BeforeRowsDeleted != null) BeforeRowsDeleted(this, e);
            if (e.Cancel) return false;
            foreach (UltraGridRow r in rows)
            {
                if (r == m_activeRow) ActiveRow = null;
                r.Source.Delete();
            }
            if (AfterRowsDeleted != null) AfterRowsDeleted(this, EventArgs.Empty);
            return true;
        }

        /// <summary>Expands a row after BeforeRowExpanded (which may cancel).</summary>
        public bool ExpandRow(UltraGridRow row)
        {
            CancelableRowEventArgs e = new CancelableRowEventArgs(row);
            if (BeforeRowExpanded != null) BeforeRowExpanded(this, e);
            if (e.Cancel) return false;
            row.Expanded = true;
            return true;
        }

        public void CollapseRow(UltraGridRow row)
        {
            row.Expanded = false;
            if (AfterRowCollapsed != null) AfterRowCollapsed(this, new RowEventArgs(row));
        }

        public void SelectRow(UltraGridRow row)
        {
            row.Selected = true;
            if (AfterSelectChange != null) AfterSelectChange(this, new AfterSelectChangeEventArgs(typeof(UltraGridRow)));
        }
    }
}

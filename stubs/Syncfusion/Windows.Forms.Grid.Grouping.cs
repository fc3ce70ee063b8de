// Stand-in of the Syncfusion grouping grid (Syncfusion.Windows.Forms.Grid.Grouping): a grid over a
// DataTable with column descriptors, sorting and grouping, cell styles queried through
// QueryCellStyleInfo, and the TableControl events, with called members only. It keeps the data
// and raises the events the code handles; it draws no cells.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Syncfusion.Grouping;

namespace Syncfusion.Windows.Forms.Grid.Grouping
{
    public enum GridTableCellType
    {
        AlternateRecordFieldCell, CaptionCell, ColumnHeaderCell, GroupCaptionCell, GroupCaptionSummaryCell,
        RecordFieldCell, RecordRowHeaderCell, RowHeader, TopLeftCornerCell, CaptionText
    }

    public class GridTableCellStyleInfoIdentity
    {
        public GridColumnDescriptor Column { get; set; }
        public int RowIndex { get; set; }
        public int ColIndex { get; set; }
        public GridTableCellType TableCellType { get; set; }
        public Element DisplayElement { get; set; }
        public GridTable Table { get; set; }
    }

    public class GridTableCellStyleInfo : GridStyleInfo
    {
        public GridTableCellStyleInfoIdentity TableCellIdentity { get; set; } = new GridTableCellStyleInfoIdentity();
    }

    public partial class GridTableCellAppearance
    {
        public GridTableCellStyleInfo AnyCell { get; } = new GridTableCellStyleInfo();
        public GridTableCellStyleInfo AnyRecordFieldCell { get; } = new GridTableCellStyleInfo();
        public GridTableCellStyleInfo GroupCaptionCell { get; } = new GridTableCellStyleInfo();
        public GridTableCellStyleInfo ColumnHeaderCell { get; } = new GridTableCellStyleInfo();
    }

    public partial class GridColumnDescriptor
    {
        public GridColumnDescriptor(string name) { Name = name; MappingName = name; HeaderText = name; }
        public string Name { get; set; }
        public string MappingName { get; set; }
        public string HeaderText { get; set; }
        public int Width { get; set; } = 70;
        public bool Visible { get; set; } = true;
        public bool ReadOnly { get; set; }
        public GridTableCellAppearance Appearance { get; } = new GridTableCellAppearance();
    }

    /// <summary>Column descriptors by name; a descriptor is made the first time its name is asked for.</summary>
    public class GridColumnDescriptorCollection : IEnumerable<GridColumnDescriptor>
    {
        private readonly List<GridColumnDescriptor> m_list = new List<GridColumnDescriptor>();
        public GridColumnDescriptor this[string name]
        {
            get
            {
                GridColumnDescriptor c = m_list.FirstOrDefault(x => x.Name == name);
                if (c == null) m_list.Add(c = new GridColumnDescriptor(name));
                return c;
            }
        }
        public GridColumnDescriptor this[int index] { get { return m_list[index]; } }
        public int Count { get { return m_list.Count; } }
        public bool Contains(string name) { return m_list.Any(x => x.Name == name); }
        public void Add(string name) { if (!Contains(name)) m_list.Add(new GridColumnDescriptor(name)); }
        public IEnumerator<GridColumnDescriptor> GetEnumerator() { return m_list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    /// <summary>Column names, in order: the visible, sorted or grouped columns.</summary>
    public class GridColumnNameCollection : List<string>
    {
        public new bool Remove(string name) { return base.Remove(name); }
    }

    public partial class GridTableDescriptor
    {
        public GridColumnDescriptorCollection Columns { get; } = new GridColumnDescriptorCollection();
        public GridColumnNameCollection VisibleColumns { get; } = new GridColumnNameCollection();
        public GridColumnNameCollection SortedColumns { get; } = new GridColumnNameCollection();
        public GridColumnNameCollection GroupedColumns { get; } = new GridColumnNameCollection();
        public bool AllowNew { get; set; } = true;
        public bool AllowRemove { get; set; } = true;
        public bool AllowEdit { get; set; } = true;
        public GridTableCellAppearance Appearance { get; } = new GridTableCellAppearance();

        /// <summary>Takes the columns of a new data source: each gets a descriptor and is visible.</summary>
        internal void Bind(DataTable table)
        {
            VisibleColumns.Clear();
            if (table == null) return;
            foreach (DataColumn c in table.Columns)
            {
                Columns.Add(c.ColumnName);
                VisibleColumns.Add(c.ColumnName);
            }
        }
    }

    public partial class GridTableOptionsStyleInfo
    {
        public bool AllowDragColumns { get; set; } = true;
        public bool AllowSortColumns { get; set; } = true;
        public bool ShowRowHeader { get; set; } = true;
    }

    public partial class GridGroupOptionsStyleInfo
    {
        public bool ShowCaption { get; set; } = true;
        public bool ShowCaptionPlusMinus { get; set; } = true;
        public bool IsExpandedInitialValue { get; set; }
        public string CaptionText { get; set; }
    }

    /// <summary>The grouping engine's table as the grid sees it.</summary>
    public class GridTable : Table
    {
        public GridTable(GridGroupingControl owner) { GroupingControl = owner; }
        public GridGroupingControl GroupingControl { get; private set; }
    }

    /// <summary>
    /// The cells of a table: row = index into Table.DisplayElements, column 0 = row header and
    /// column c = visible column c - 1. A cell's style is the column's style with the record's
    /// value, passed through the grid's QueryCellStyleInfo.
    /// </summary>
    public partial class GridTableModel : GridModel
    {
        private readonly GridGroupingControl m_grid;
        public GridTableModel(GridGroupingControl grid) { m_grid = grid; }
        public GridModel Model { get { return this; } }
        public GridTable Table { get { return m_grid.Table; } }

        public new GridTableCellStyleInfo this[int rowIndex, int colIndex] { get { return m_grid.GetTableCellStyle(rowIndex, colIndex); } }
        protected override GridStyleInfo GetCell(int rowIndex, int colIndex) { return this[rowIndex, colIndex]; }
    }

    public partial class GridTableControl : Control
    {
        private int m_updates;
        public GridTableControl(GridGroupingControl grid)
        {
            GroupingControl = grid;
            CurrentCell = new GridCurrentCell((r, c) => Model[r, c], CellBounds);
        }

        /// <summary>Where a cell lies: rows of RowHeight, columns as wide as their descriptors.</summary>
        public const int RowHeight = 17;
        internal Rectangle CellBounds(int rowIndex, int colIndex)
        {
            GridTableDescriptor td = GroupingControl.TableDescriptor;
            int x = 0;
            for (int c = 1; c < colIndex && c <= td.VisibleColumns.Count; c++) x += td.Columns[td.VisibleColumns[c - 1]].Width;
            int width = colIndex >= 1 && colIndex <= td.VisibleColumns.Count ? td.Columns[td.VisibleColumns[colIndex - 1]].Width : 0;
            return new Rectangle(x, rowIndex * RowHeight, width, RowHeight);
        }
        public GridGroupingControl GroupingControl { get; private set; }
        public GridTableModel Model { get { return GroupingControl.TableModel; } }
        public GridTable Table { get { return GroupingControl.Table; } }
        public GridCurrentCell CurrentCell { get; private set; }
        public bool SupportsTransparentBackColor { get; set; }
        public bool IsUpdating { get { return m_updates > 0; } }
        public void BeginUpdate() { m_updates++; }
        public void EndUpdate() { if (m_updates > 0) m_updates--; }
        public void EndUpdate(bool invalidate) { EndUpdate(); if (invalidate) Invalidate(); }
        public void RefreshRange(GridRangeInfo range) { Invalidate(); }
    }

    public class GridTableControlEventArgs : EventArgs
    {
        public GridTableControlEventArgs(GridTableControl tableControl) { TableControl = tableControl; }
        public GridTableControl TableControl { get; private set; }
    }

    public class GridTableControlCellClickEventArgs : GridTableControlEventArgs
    {
        public GridTableControlCellClickEventArgs(GridTableControl tc, GridCellClickEventArgs inner) : base(tc) { Inner = inner; }
        public GridCellClickEventArgs Inner { get; private set; }
    }

    public class GridTableControlCellPushButtonClickEventArgs : GridTableControlEventArgs
    {
        public GridTableControlCellPushButtonClickEventArgs(GridTableControl tc, GridCellPushButtonClickEventArgs inner) : base(tc) { Inner = inner; }
        public GridCellPushButtonClickEventArgs Inner { get; private set; }
    }

    public class GridTableControlKeyPressEventArgs : GridTableControlEventArgs
    {
        public GridTableControlKeyPressEventArgs(GridTableControl tc, KeyPressEventArgs inner) : base(tc) { Inner = inner; }
        public KeyPressEventArgs Inner { get; private set; }
    }

    public class GridTableControlCurrentCellShowingDropDownEventArgs : GridTableControlEventArgs
    {
        public GridTableControlCurrentCellShowingDropDownEventArgs(GridTableControl tc, GridCurrentCellShowingDropDownEventArgs inner) : base(tc) { Inner = inner; }
        public GridCurrentCellShowingDropDownEventArgs Inner { get; private set; }
    }

    public class GridTableControlCurrentCellErrorMessageEventArgs : GridTableControlEventArgs
    {
        public GridTableControlCurrentCellErrorMessageEventArgs(GridTableControl tc, GridCurrentCellErrorMessageEventArgs inner) : base(tc) { Inner = inner; }
        public GridCurrentCellErrorMessageEventArgs Inner { get; private set; }
    }

    public class GridTableControlPopupClosedEventArgs : GridTableControlEventArgs
    {
        public GridTableControlPopupClosedEventArgs(GridTableControl tc, PopupClosedEventArgs inner) : base(tc) { Inner = inner; }
        public PopupClosedEventArgs Inner { get; private set; }
    }

    public class GridTableControlResizingColumnsEventArgs : GridTableControlEventArgs
    {
        public GridTableControlResizingColumnsEventArgs(GridTableControl tc, GridResizingColumnsEventArgs inner) : base(tc) { Inner = inner; }
        public GridResizingColumnsEventArgs Inner { get; private set; }
    }

    public class GridTableControlDrawCellEventArgs : GridTableControlEventArgs
    {
        public GridTableControlDrawCellEventArgs(GridTableControl tc, GridDrawCellEventArgs inner) : base(tc) { Inner = inner; }
        public GridDrawCellEventArgs Inner { get; private set; }
    }

    public class GridTableControlPrepareViewStyleInfoEventArgs : GridTableControlEventArgs
    {
        public GridTableControlPrepareViewStyleInfoEventArgs(GridTableControl tc, GridPrepareViewStyleInfoEventArgs inner) : base(tc) { Inner = inner; }
        public GridPrepareViewStyleInfoEventArgs Inner { get; private set; }
    }

    public class GridTableCellStyleInfoEventArgs : EventArgs
    {
        public GridTableCellStyleInfoEventArgs(GridTableCellStyleInfo style) { Style = style; }
        public GridTableCellStyleInfo Style { get; private set; }
        public GridTableCellStyleInfoIdentity TableCellIdentity { get { return Style.TableCellIdentity; } }
    }

    public delegate void GridTableControlEventHandler(object sender, GridTableControlEventArgs e);
    public delegate void GridTableControlCellClickEventHandler(object sender, GridTableControlCellClickEventArgs e);
    public delegate void GridTableControlCellPushButtonClickEventHandler(object sender, GridTableControlCellPushButtonClickEventArgs e);
    public delegate void GridTableControlKeyPressEventHandler(object sender, GridTableControlKeyPressEventArgs e);
    public delegate void GridTableControlCurrentCellShowingDropDownEventHandler(object sender, GridTableControlCurrentCellShowingDropDownEventArgs e);
    public delegate void GridTableControlCurrentCellErrorMessageEventHandler(object sender, GridTableControlCurrentCellErrorMessageEventArgs e);
    public delegate void GridTableControlPopupClosedEventHandler(object sender, GridTableControlPopupClosedEventArgs e);
    public delegate void GridTableControlResizingColumnsEventHandler(object sender, GridTableControlResizingColumnsEventArgs e);
    public delegate void GridTableControlDrawCellEventHandler(object sender, GridTableControlDrawCellEventArgs e);
    public delegate void GridTableControlPrepareViewStyleInfoEventHandler(object sender, GridTableControlPrepareViewStyleInfoEventArgs e);
    public delegate void GridTableCellStyleInfoEventHandler(object sender, GridTableCellStyleInfoEventArgs e);

    /// <summary>
    /// The grouping grid. DataSource takes a DataTable; the records, groups and cell styles come
    /// from it. The Raise* methods are how a click, key press, drop-down or resize of the user
    /// reaches the handlers the code attaches.
    /// </summary>
    public partial class GridGroupingControl : Control, ISupportInitialize
    {
        private object m_dataSource;

        public GridGroupingControl()
        {
            Table = new GridTable(this);
            Table.DataSourceProvider = () => m_dataSource as DataTable;
            Table.SortedColumnsProvider = () => TableDescriptor.SortedColumns;
            Table.GroupedColumnsProvider = () => TableDescriptor.GroupedColumns;
            Table.AllowRemoveProvider = () => TableDescriptor.AllowRemove;
            Table.RecordValueChanged += (s, e) => { if (RecordValueChanged != null) RecordValueChanged(this, e); };
            TableModel = new GridTableModel(this);
            TableControl = new GridTableControl(this) { Dock = DockStyle.Fill };
            Controls.Add(TableControl);
        }

        public object DataSource
        {
            get { return m_dataSource; }
            set
            {
                m_dataSource = value is DataView ? ((DataView)value).Table : value;
                TableDescriptor.Bind(m_dataSource as DataTable);
            }
        }

        public GridTableDescriptor TableDescriptor { get; } = new GridTableDescriptor();
        public GridTableOptionsStyleInfo TableOptions { get; } = new GridTableOptionsStyleInfo();
        public GridGroupOptionsStyleInfo TopLevelGroupOptions { get; } = new GridGroupOptionsStyleInfo();
        public GridGroupOptionsStyleInfo ChildGroupOptions { get; } = new GridGroupOptionsStyleInfo();
        public GridTableCellAppearance Appearance { get { return TableDescriptor.Appearance; } }
        public GridTable Table { get; private set; }
        public GridTableModel TableModel { get; private set; }
        public GridTableControl TableControl { get; private set; }
        public string VersionInfo { get; set; }
        public bool ShowNestedPropertiesFields { get; set; }
        public bool FreezeCaption { get; set; }

        public void BeginInit() { }
        public void EndInit() { }

        public event RecordValueChangedEventHandler RecordValueChanged;
        public event GridTableCellStyleInfoEventHandler QueryCellStyleInfo;
        public event GridTableControlCellClickEventHandler TableControlCellClick;
        public event GridTableControlCellClickEventHandler TableControlCheckBoxClick;
        public event GridTableControlCellPushButtonClickEventHandler TableControlPushButtonClick;
        public event GridTableControlKeyPressEventHandler TableControlCurrentCellKeyPress;
        public event GridTableControlPopupClosedEventHandler TableControlCurrentCellCloseDropDown;
        public event GridTableControlCurrentCellShowingDropDownEventHandler TableControlCurrentCellShowingDropDown;
        public event GridTableControlResizingColumnsEventHandler TableControlResizingColumns;
        public event GridTableControlEventHandler TableControlCurrentCellActivated;
        public event GridTableControlCurrentCellErrorMessageEventHandler TableControlCurrentCellErrorMessage;
        public event GridTableControlPrepareViewStyleInfoEventHandler TableControlPrepareViewStyleInfo;
        public event GridTableControlDrawCellEventHandler TableControlCellDrawn;

        /// <summary>The style of one cell (see GridTableModel), after QueryCellStyleInfo.</summary>
        internal GridTableCellStyleInfo GetTableCellStyle(int rowIndex, int colIndex)
        {
            GridTableCellStyleInfo style = new GridTableCellStyleInfo();
            GridTableCellStyleInfoIdentity id = style.TableCellIdentity;
            id.RowIndex = rowIndex; id.ColIndex = colIndex; id.Table = Table;
            Element element = Table.DisplayElements[rowIndex];
            id.DisplayElement = element;
            GridColumnDescriptor column = colIndex >= 1 && colIndex <= TableDescriptor.VisibleColumns.Count
                ? TableDescriptor.Columns[TableDescriptor.VisibleColumns[colIndex - 1]] : null;
            Appearance.AnyCell.CopyTo(style);
            style.TableCellIdentity = id;
            if (element is Group)
            {
                id.TableCellType = GridTableCellType.GroupCaptionCell;
                Appearance.GroupCaptionCell.CopyTo(style);
                style.TableCellIdentity = id;
                style.CellValue = ((Group)element).Category;
            }
            else if (element is Record && column == null)
            {
                id.TableCellType = GridTableCellType.RecordRowHeaderCell;
                style.CellType = "RowHeaderCell";
            }
            else if (element is Record)
            {
                id.Column = column;
                id.TableCellType = GridTableCellType.RecordFieldCell;
                column.Appearance.AnyRecordFieldCell.CopyTo(style);
                style.TableCellIdentity = id;
                style.CellValue = ((Record)element).GetValue(column.MappingName);
            }
            if (QueryCellStyleInfo != null) QueryCellStyleInfo(this, new GridTableCellStyleInfoEventArgs(style));
            return style;
        }

        /// <summary>Makes a cell current and raises TableControlCurrentCellActivated.</summary>
        public void RaiseCurrentCellActivated(int rowIndex, int colIndex)
        {
            TableControl.CurrentCell.MoveTo(rowIndex, colIndex);
            Record record = Table.DisplayElements[rowIndex] as Record;
            if (record != null) Table.CurrentRecord = record;
            if (TableControlCurrentCellActivated != null) TableControlCurrentCellActivated(this, new GridTableControlEventArgs(TableControl));
        }

        /// <summary>A click on a cell: activates it and raises TableControlCellClick, and TableControlCheckBoxClick for a check box.</summary>
        public bool RaiseCellClick(int rowIndex, int colIndex)
        {
            RaiseCurrentCellActivated(rowIndex, colIndex);
            GridCellClickEventArgs inner = new GridCellClickEventArgs(rowIndex, colIndex, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            if (TableControlCellClick != null) TableControlCellClick(this, new GridTableControlCellClickEventArgs(TableControl, inner));
            if (!inner.Cancel && TableModel[rowIndex, colIndex].CellType == GridCellTypeName.CheckBox && TableControlCheckBoxClick != null)
                TableControlCheckBoxClick(this, new GridTableControlCellClickEventArgs(TableControl, inner));
            return !inner.Cancel;
        }

        public bool RaisePushButtonClick(int rowIndex, int colIndex)
        {
            if (TableControlPushButtonClick == null) return false;
            TableControlPushButtonClick(this, new GridTableControlCellPushButtonClickEventArgs(TableControl, new GridCellPushButtonClickEventArgs(rowIndex, colIndex)));
            return true;
        }

        /// <summary>A key typed into the current cell; returns whether a handler took it.</summary>
        public bool RaiseCurrentCellKeyPress(char key)
        {
            KeyPressEventArgs inner = new KeyPressEventArgs(key);
            if (TableControlCurrentCellKeyPress != null) TableControlCurrentCellKeyPress(this, new GridTableControlKeyPressEventArgs(TableControl, inner));
            return inner.Handled;
        }

        /// <summary>Opening the current cell's drop-down; returns false when a handler cancels it.</summary>
        public bool RaiseCurrentCellShowingDropDown()
        {
            GridCurrentCellShowingDropDownEventArgs inner = new GridCurrentCellShowingDropDownEventArgs(new Size(100, 100));
            if (TableControlCurrentCellShowingDropDown != null) TableControlCurrentCellShowingDropDown(this, new GridTableControlCurrentCellShowingDropDownEventArgs(TableControl, inner));
            return !inner.Cancel;
        }

        public void RaiseCurrentCellCloseDropDown(PopupCloseType type)
        {
            if (TableControlCurrentCellCloseDropDown != null) TableControlCurrentCellCloseDropDown(this, new GridTableControlPopupClosedEventArgs(TableControl, new PopupClosedEventArgs(type)));
        }

        /// <summary>A value the current cell rejects; returns whether the message is shown (not cancelled).</summary>
        public bool RaiseCurrentCellErrorMessage(Exception exception)
        {
            GridCurrentCellErrorMessageEventArgs inner = new GridCurrentCellErrorMessageEventArgs(exception, exception.Message);
            if (TableControlCurrentCellErrorMessage != null) TableControlCurrentCellErrorMessage(this, new GridTableControlCurrentCellErrorMessageEventArgs(TableControl, inner));
            return !inner.Cancel;
        }

        /// <summary>Dragging a column border; returns false when a handler cancels it.</summary>
        public bool RaiseResizingColumns(int column, int width)
        {
            GridResizingColumnsEventArgs inner = new GridResizingColumnsEventArgs(column, width, GridResizeCellsReason.MouseMove);
            if (TableControlResizingColumns != null) TableControlResizingColumns(this, new GridTableControlResizingColumnsEventArgs(TableControl, inner));
            return !inner.Cancel;
        }
    }
}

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
        RecordFieldCell, RecordRowHeaderCell, RowHeader, TopLeftCornerCell, CaptionText, EmptyCell,
        FilterRowRecordFieldCell, AlternateRecordRowHeaderCell, StackedHeaderCell
    }

    public partial class GridTableCellStyleInfoIdentity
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
        public string MappingName { get { return m_mappingName; } set { m_mappingName = value; if (string.IsNullOrEmpty(Name)) Name = value; } }
        public string HeaderText { get { return m_headerText ?? MappingName; } set { m_headerText = value; } }
        public int Width { get; set; } = 70;
        public bool Visible { get; set; } = true;
        public bool ReadOnly { get; set; }
        public GridTableCellAppearance Appearance { get; } = new GridTableCellAppearance();
    }

    /// <summary>Column descriptors by name; a descriptor is made the first time its name is asked for.</summary>
    public partial class GridColumnDescriptorCollection : IEnumerable<GridColumnDescriptor>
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
    public partial class GridColumnNameCollection : List<string>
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
                bool isNew = !Columns.Contains(c.ColumnName);
                if (isNew && c.DataType == typeof(bool)) Columns[c.ColumnName].Appearance.AnyRecordFieldCell.CellType = GridCellTypeName.CheckBox;
                Columns.Add(c.ColumnName);
                VisibleColumns.Add(c.ColumnName);
            }
            VisibleColumns.FromSource = true;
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
    public partial class GridTable : Table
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

    public partial class GridTableControl : GridControlBase
    {
        private int m_updates;
        public GridTableControl(GridGroupingControl grid)
        {
            GroupingControl = grid;
            CurrentCell = new GridCurrentCell((r, c) => Model[r, c], CellBounds);
        }

        /// <summary>Where a cell lies: display row 1 (the column header) at the top, then rows of RowHeight, less the rows
        /// scrolled away by the mouse wheel; columns as wide as their descriptors.</summary>
        public const int RowHeight = 17;
        public const int CaptionIndent = 16;
        internal int m_scrolledRows;
        internal Rectangle CellBounds(int rowIndex, int colIndex)
        {
            if (rowIndex > 1) rowIndex -= m_scrolledRows;
            GridTableDescriptor td = GroupingControl.TableDescriptor;
            int x = 0;
            for (int c = 1; c < colIndex && c <= td.VisibleColumns.Count; c++) x += td.Columns[td.VisibleColumns[c - 1]].Width;
            int width = colIndex >= 1 && colIndex <= td.VisibleColumns.Count ? td.Columns[td.VisibleColumns[colIndex - 1]].Width : 0;
            return new Rectangle(x, (rowIndex - 1) * RowHeight, width, RowHeight);
        }

        /// <summary>The display row and column under a point; row 1 is the header.</summary>
        internal void HitTest(Point pt, out int rowIndex, out int colIndex)
        {
            rowIndex = pt.Y / RowHeight + 1;
            if (rowIndex > 1) rowIndex += m_scrolledRows;
            colIndex = 0;
            GridTableDescriptor td = GroupingControl.TableDescriptor;
            int x = 0;
            for (int c = 1; c <= td.VisibleColumns.Count; c++)
            {
                x += td.Columns[td.VisibleColumns[c - 1]].Width;
                if (pt.X < x) { colIndex = c; return; }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(SystemColors.Window);
            GridTableDescriptor td = GroupingControl.TableDescriptor;
            for (int c = 1; c <= td.VisibleColumns.Count; c++)
            {
                Rectangle header = CellBounds(1, c);
                if (header.Width == 0) continue;
                ControlPaint.DrawButton(g, header, ButtonState.Flat);
                TextRenderer.DrawText(g, td.Columns[td.VisibleColumns[c - 1]].HeaderText, Font, header, SystemColors.ControlText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
            int rows = Table.DisplayElements.Count;
            for (int r = 0; r < rows && CellBounds(r, 1).Top < Height; r++)
            {
                Group group = Table.DisplayElements[r] as Group;
                if (group == null && !(Table.DisplayElements[r] is Record) || r > 1 && r <= 1 + m_scrolledRows) continue;
                if (group != null)
                {
                    GridTableCellStyleInfo caption = Model[r, 1];
                    Rectangle line = new Rectangle(0, CellBounds(r, 1).Top, Width, RowHeight);
                    g.FillRectangle(SystemColors.Control.ToArgb() == 0 ? Brushes.LightGray : SystemBrushes.Control, line);
                    TextRenderer.DrawText(g, group.IsExpanded ? "-" : "+", Font, new Rectangle(line.X, line.Y, CaptionIndent, RowHeight), SystemColors.ControlText);
                    int x = CaptionIndent;
                    if (caption.CellType == GridCellTypeName.CheckBox)
                    {
                        bool? on = caption.CellValue as bool?;
                        ButtonState state = on == true ? ButtonState.Checked : on == false ? ButtonState.Normal : ButtonState.Checked | ButtonState.Inactive;
                        ControlPaint.DrawCheckBox(g, new Rectangle(x, line.Y + 2, 13, 13), state);
                        x += 16;
                    }
                    TextRenderer.DrawText(g, caption.CellType == GridCellTypeName.CheckBox ? (string.IsNullOrEmpty(caption.Description) ? Convert.ToString(group.Category) : caption.Description) : caption.Text, Font, new Rectangle(x, line.Y, Width - x, RowHeight), SystemColors.ControlText, TextFormatFlags.VerticalCenter);
                    continue;
                }
                for (int c = 1; c <= td.VisibleColumns.Count; c++)
                    DrawCell(g, CellBounds(r, c), Model[r, c]);
            }
        }

        private void DrawCell(Graphics g, Rectangle rect, GridTableCellStyleInfo style)
        {
            using (SolidBrush back = new SolidBrush(style.BackColor)) g.FillRectangle(back, rect);
            Rectangle inner = Rectangle.Inflate(rect, -2, -2);
            switch (style.CellType)
            {
                case GridCellTypeName.ColorEdit:
                    if (style.CellValue is Color)
                        using (SolidBrush b = new SolidBrush((Color)style.CellValue)) g.FillRectangle(b, inner);
                    break;
                case GridCellTypeName.CheckBox:
                    ButtonState state = (style.CellValue as bool?) == true ? ButtonState.Checked : ButtonState.Normal;
                    if (!style.Enabled || style.ReadOnly) state |= ButtonState.Inactive;
                    ControlPaint.DrawCheckBox(g, new Rectangle(rect.X + (rect.Width - 13) / 2, rect.Y + 2, 13, 13), state);
                    break;
                case GridCellTypeName.Image:
                    if (style.ImageList != null && style.ImageIndex >= 0 && style.ImageIndex < style.ImageList.Images.Count)
                        g.DrawImage(style.ImageList.Images[style.ImageIndex], rect.X + (rect.Width - 16) / 2, rect.Y);
                    break;
                case GridCellTypeName.PushButton:
                    ControlPaint.DrawButton(g, rect, ButtonState.Normal);
                    TextRenderer.DrawText(g, style.Description, Font, rect, SystemColors.ControlText);
                    break;
                default:
                    if (style.TextColor.A == 0 && !style.TextColor.IsEmpty) break;   // transparent text is kept, not shown
                    TextFormatFlags align = style.HorizontalAlignment == GridHorizontalAlignment.Right ? TextFormatFlags.Right
                        : style.HorizontalAlignment == GridHorizontalAlignment.Center ? TextFormatFlags.HorizontalCenter : TextFormatFlags.Left;
                    TextRenderer.DrawText(g, style.Text, Font, rect, style.Enabled ? style.TextColor : SystemColors.GrayText, align | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                    break;
            }
            g.DrawRectangle(SystemPens.ControlLight, rect.X, rect.Y, rect.Width - 1, rect.Height - 1);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            int row, col;
            HitTest(e.Location, out row, out col);
            if (row < 0 || row >= Table.DisplayElements.Count) return;
            Group group = Table.DisplayElements[row] as Group;
            if (group != null && e.X < CaptionIndent)
                Table.SetExpanded(group, !group.IsExpanded);
            else
                GroupingControl.UserClick(row, group != null ? 1 : col, this);
            Invalidate();
        }
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            m_scrolledRows = Math.Max(0, Math.Min(Table.DisplayElements.Count - 3, m_scrolledRows - Math.Sign(e.Delta) * 3));
            Invalidate();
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

    public partial class GridTableCellStyleInfoEventArgs : EventArgs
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
            Table.DataSourceProvider = () => SourceTable;
            Table.SortedColumnsProvider = () => TableDescriptor.SortedColumns;
            Table.GroupedColumnsProvider = () => TableDescriptor.GroupedColumns;
            Table.AllowRemoveProvider = () => TableDescriptor.AllowRemove;
            Table.StackedHeaderRowsProvider = () => TableDescriptor.StackedHeaderRows.Count;
            Table.RecordValueChanged += (s, e) => { if (RecordValueChanged != null) RecordValueChanged(this, e); };
            TableModel = new GridTableModel(this);
            TableControl = new GridTableControl(this) { Dock = DockStyle.Fill };
            Controls.Add(TableControl);
        }

        public object DataSource
        {
            get { return m_dataSource is DataSet && DataMember != null ? ((DataSet)m_dataSource).Tables[DataMember] : m_dataSource; }
            set
            {
                // the same source again keeps the descriptor (its visible columns) as it is
                if (value != null && ReferenceEquals(value is DataView ? ((DataView)value).Table : value, m_dataSource)) return;
                m_dataSource = value is DataView ? ((DataView)value).Table : value;
                m_listTable = null;
                TableDescriptor.Bind(SourceTable);
                TableControl.m_scrolledRows = 0; // a new table starts at its first row
                TableControl.Invalidate();
            }
        }

        private DataTable m_listTable;

        /// <summary>
        /// The source as a table: a DataTable itself; a list (an ArrayList of rule rows) as a row per item
        /// and a column per public property of its items, a changed cell written back to its item.
        /// </summary>
        internal DataTable SourceTable
        {
            get
            {
                IList list = DataSource as IList;
                if (null == list || DataSource is DataTable) return DataSource as DataTable;
                if (null == m_listTable)
                {
                    PropertyDescriptorCollection properties = 0 < list.Count ? TypeDescriptor.GetProperties(list[0]) : PropertyDescriptorCollection.Empty;
                    DataTable table = new DataTable();
                    foreach (PropertyDescriptor property in properties)
                        table.Columns.Add(property.Name, Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType);
                    foreach (object item in list)
                        table.Rows.Add(properties.Cast<PropertyDescriptor>().Select(p => p.GetValue(item) ?? DBNull.Value).ToArray());
                    table.ColumnChanged += delegate(object sender, DataColumnChangeEventArgs e)
                    {
                        PropertyDescriptor property = properties[e.Column.ColumnName];
                        if (!property.IsReadOnly) property.SetValue(list[table.Rows.IndexOf(e.Row)], e.ProposedValue is DBNull ? null : e.ProposedValue);
                    };
                    m_listTable = table;
                }
                return m_listTable;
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
            id.DisplayElement = element is Record ? new GridRecordRow((Record)element) : element;
            GridColumnDescriptor column = colIndex >= 1 && colIndex <= TableDescriptor.VisibleColumns.Count
                ? TableDescriptor.Columns[TableDescriptor.VisibleColumns[colIndex - 1]] : null;
            Appearance.AnyCell.CopyTo(style);
            style.TableCellIdentity = id;
            if (element == null)
                id.TableCellType = GridTableCellType.EmptyCell;
            else if (element.Kind == DisplayElementKind.ColumnHeader && column == null)
                id.TableCellType = GridTableCellType.TopLeftCornerCell;
            else if (element.Kind == DisplayElementKind.ColumnHeader)
            {
                id.Column = column;
                id.TableCellType = GridTableCellType.ColumnHeaderCell;
                if (column != null) style.CellValue = column.HeaderText;
            }
            else if (element.Kind == DisplayElementKind.StackedHeader)
                id.TableCellType = GridTableCellType.StackedHeaderCell;
            else if (element.Kind == DisplayElementKind.Caption && !(element is Group))
                id.TableCellType = GridTableCellType.CaptionCell;
            else if (element is Group)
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
                style.CellValue = ((Record)element).GetValue(column.MappingName) ?? DBNull.Value;
                TableDescriptor.ApplyConditionalFormats((Record)element, style);
                DataTable source = ((Record)element).Row.Table;
                if (source.Columns.Contains(column.MappingName)) style.CellValueType = source.Columns[column.MappingName].DataType;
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
            if (record != null && TableOptions.ListBoxSelectionMode != SelectionMode.None && !Table.SelectedRecords.Contains(record))
            {
                if (TableOptions.ListBoxSelectionMode == SelectionMode.One) Table.SelectedRecords.Clear();
                Table.SelectedRecords.Add(record);
            }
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

        /// <summary>
        /// A click of the user: raises the click events and, unless a handler took the click,
        /// edits the cell as its type does (check box toggles, colour and list cells drop down,
        /// other cells get a text box). Edits go through Record.SetValue.
        /// </summary>
        internal void UserClick(int rowIndex, int colIndex, Control view)
        {
            if (!RaiseCellClick(rowIndex, colIndex)) return;
            GridTableCellStyleInfo style = TableModel[rowIndex, colIndex];
            if (style.CellType == GridCellTypeName.PushButton) { RaisePushButtonClick(rowIndex, colIndex); return; }
            Record record = Table.DisplayElements[rowIndex] as Record;
            GridColumnDescriptor column = style.TableCellIdentity.Column;
            if (record == null || column == null || style.ReadOnly || !style.Enabled) return;
            string name = column.MappingName;
            Rectangle bounds = TableControl.CellBounds(rowIndex, colIndex);
            switch (style.CellType)
            {
                case GridCellTypeName.CheckBox:
                    record.SetValue(name, !((record.GetValue(name) as bool?) ?? false));
                    break;
                case GridCellTypeName.ColorEdit:
                    if (!RaiseCurrentCellShowingDropDown()) return;
                    using (ColorDialog dialog = new ColorDialog { Color = record.GetValue(name) is Color ? (Color)record.GetValue(name) : Color.Black, FullOpen = true })
                    {
                        bool picked = dialog.ShowDialog(view) == DialogResult.OK;
                        if (picked) record.SetValue(name, dialog.Color);
                        RaiseCurrentCellCloseDropDown(picked ? PopupCloseType.Done : PopupCloseType.Canceled);
                    }
                    break;
                case GridCellTypeName.ComboBox:
                case GridCellTypeName.GridListControl:
                    if (!RaiseCurrentCellShowingDropDown()) return;
                    ContextMenuStrip menu = new ContextMenuStrip();
                    IEnumerable items = style.DataSource as IEnumerable ?? style.ChoiceList;
                    foreach (object item in items)
                    {
                        object value = item;
                        menu.Items.Add(Convert.ToString(item)).Click += (s, e) => { SetText(record, name, Convert.ToString(value)); RaiseCurrentCellCloseDropDown(PopupCloseType.Done); view.Invalidate(); };
                    }
                    menu.Show(view, new Point(bounds.Left, bounds.Bottom));
                    break;
                default:
                    TextBox editor = new TextBox { Bounds = bounds, Text = style.Text, BorderStyle = BorderStyle.FixedSingle };
                    editor.KeyPress += (s, e) => { if (RaiseCurrentCellKeyPress(e.KeyChar)) e.Handled = true; };
                    bool done = false;
                    Action commit = () =>
                    {
                        if (done) return;
                        done = true;
                        view.Controls.Remove(editor);
                        if (editor.Text != style.Text) SetText(record, name, editor.Text);
                        view.Invalidate();
                    };
                    editor.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) commit(); else if (e.KeyCode == Keys.Escape) { done = true; view.Controls.Remove(editor); } };
                    editor.LostFocus += (s, e) => commit();
                    view.Controls.Add(editor);
                    editor.Focus();
                    break;
            }
        }

        /// <summary>Stores typed text in a field of the column's type; a value that does not convert goes to TableControlCurrentCellErrorMessage.</summary>
        internal void SetText(Record record, string name, string text)
        {
            Type type = record.Row.Table.Columns[name].DataType;
            try
            {
                CheckValidateValue(name, text);
                record.SetValue(name, type == typeof(object) || type == typeof(string) ? (object)text : Convert.ChangeType(text, type, System.Globalization.CultureInfo.CurrentCulture));
            }
            catch (Exception ex)
            {
                if (ex is FormatException || ex is InvalidCastException || ex is OverflowException || ex is ArgumentException)
                {
                    if (RaiseCurrentCellErrorMessage(ex)) MessageBox.Show(ex.Message);
                }
                else throw;
            }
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

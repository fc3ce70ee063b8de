// Stand-in of the Syncfusion parts the mapping editor (111) calls beyond the grouping grid: the
// text box cell model and renderer, the auto-complete popup, the radio button, the Excel-like
// filter, the categorizer interface and the grid event arguments. Called members only; the
// renderer parts draw plainly and the auto-complete offers its DataSource items in a list.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Runtime.Serialization;
using System.Windows.Forms;
using Syncfusion.Grouping;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Grid.Grouping;

namespace Syncfusion.Collections
{
    public partial class ListPropertyChangedEventArgs : EventArgs
    {
        public ListPropertyChangedEventArgs(object item) { Item = item; }
        public object Item { get; private set; }
    }
    public delegate void ListPropertyChangedEventHandler(object sender, ListPropertyChangedEventArgs e);
}


namespace Syncfusion.Drawing
{
    /// <summary>Draws rich text into a cell through a RichTextBox (plain stand-in: draws the text of the RTF).</summary>
    public static class RichTextPaint
    {
        public static bool IsValidRtf(string rtf) { return !string.IsNullOrEmpty(rtf) && rtf.TrimStart().StartsWith("{\\rtf"); }

        public static void DrawRichText(Graphics g, RichTextBox rtb, string rtf, bool printing, Rectangle gridBounds, Rectangle cellBounds, Rectangle bounds, Color backColor, bool wrapText, int zoom)
        {
            try { rtb.Rtf = rtf; } catch (ArgumentException) { rtb.Text = rtf; }
            using (SolidBrush b = new SolidBrush(backColor)) g.FillRectangle(b, cellBounds);
            TextRenderer.DrawText(g, rtb.Text, rtb.Font, cellBounds, SystemColors.WindowText, wrapText ? TextFormatFlags.WordBreak : TextFormatFlags.EndEllipsis);
        }
    }
}

namespace Syncfusion.Windows.Forms
{
    public delegate void PopupClosedEventHandler(object sender, PopupClosedEventArgs e);
}

namespace Syncfusion.Grouping
{
    public partial class SortColumnDescriptor
    {
        public SortColumnDescriptor(string name) { Name = name; }
        public string Name { get; private set; }
        public IGroupByColumnCategorizer Categorizer { get; set; }
    }

    /// <summary>Puts records of a grouped column into categories.</summary>
    public interface IGroupByColumnCategorizer
    {
        object GetGroupByCategoryKey(SortColumnDescriptor column, bool isForeignKey, Record record);
        int CompareCategoryKey(SortColumnDescriptor column, bool isForeignKey, object category, Record record);
    }

    public enum SelectedRecordsChangedType { Added, Removed, Changed, ResetSelection }

    public partial class SelectedRecordsChangedEventArgs : EventArgs
    {
        public SelectedRecordsChangedEventArgs(SelectedRecordsChangedType action, Record record) { Action = action; SelectedRecord = record; }
        public SelectedRecordsChangedType Action { get; private set; }
        public Record SelectedRecord { get; private set; }
    }
    public delegate void SelectedRecordsChangedEventHandler(object sender, SelectedRecordsChangedEventArgs e);

    public partial class Record
    {
        /// <summary>The field's value as the row holds it (an empty field is DBNull).</summary>
        public object this[string column] { get { return Row.Table.Columns.Contains(column) ? Row[column] : null; } set { SetValue(column, value); } }
    }
}

namespace Syncfusion.Windows.Forms.Grid
{
    public enum GridShowCurrentCellBorder { AlwaysVisible, GrayWhenLostFocus, HideAlways, WhenGridActive, ThickBorder, Flat, VisibleWhenGridFocused, Persistent }
    public enum GridScrollbarMode { Automatic, Enabled, Disabled, Shared }

    [Flags]
    public enum GridCellActivateAction
    {
        None = 0, SetCurrent = 1, SelectAll = 2, PositionCaret = 4, ClickOnCell = 8, DblClickOnCell = 16,
        ClickOnCellWithoutCaptureMouse = 32, PreventLeftMouseDownActivate = 64, SingleClick = 128
    }

    public class GridResizingRowsEventArgs : System.ComponentModel.CancelEventArgs
    {
        public GridResizingRowsEventArgs(int row, int height, GridResizeCellsReason reason) { Row = row; Height = height; Reason = reason; }
        public int Row { get; private set; }
        public int Height { get; set; }
        public GridResizeCellsReason Reason { get; private set; }
    }
    public delegate void GridResizingRowsEventHandler(object sender, GridResizingRowsEventArgs e);
    public delegate void GridResizingColumnsEventHandler(object sender, GridResizingColumnsEventArgs e);

    public class GridCellLayout
    {
        public GridCellLayout(Rectangle client) { ClientRectangle = client; TextRectangle = client; }
        public Rectangle ClientRectangle { get; private set; }
        public Rectangle TextRectangle { get; private set; }
    }

    /// <summary>The editing text box of a text cell.</summary>
    public partial class GridOriginalTextBoxControl : RichTextBox
    {
        public GridOriginalTextBoxControl() { Multiline = false; BorderStyle = BorderStyle.None; }
    }

    /// <summary>The text box cell type: its cells are edited in a GridOriginalTextBoxControl.</summary>
    public class GridOriginalTextBoxCellModel : GridCellModelBase, ISerializable
    {
        public GridOriginalTextBoxCellModel(GridModel grid) : base(grid) { }
        protected GridOriginalTextBoxCellModel(SerializationInfo info, StreamingContext context) : base(null) { }
        public void GetObjectData(SerializationInfo info, StreamingContext context) { }
        public Size ButtonBarSize { get { return Size.Empty; } }
        public override GridCellRendererBase CreateRenderer(GridControlBase control) { return new GridOriginalTextBoxCellRenderer(control, this); }
    }

    /// <summary>The renderer of text box cells: the current cell is edited in its text box, other cells are drawn.</summary>
    public partial class GridOriginalTextBoxCellRenderer : GridCellRendererBase
    {
        public GridOriginalTextBoxCellRenderer(GridControlBase control, GridCellModelBase model) : base(control, model)
        {
            TextBox = new GridOriginalTextBoxControl();
            SetControl(TextBox);
        }
        public TextBoxBase TextBox { get; private set; }
        private Control m_control;
        public bool SupportsFocusControl { get; set; }
        public object ControlValue { get; set; }
        public bool HasControlValue { get { return ControlValue != null; } }
        public GridCurrentCell CurrentCell { get { return Grid.CurrentCell; } }
        protected void SetControl(Control control) { m_control = control; GridOriginalTextBoxControl tb = control as GridOriginalTextBoxControl; if (tb != null) tb.ParentCell = this; }
        protected void ShouldRefreshCurrentCell() { }
        protected bool ShouldDrawFocused(int rowIndex, int colIndex) { return CurrentCell.HasCurrentCellAt(rowIndex, colIndex); }
        protected Rectangle RemoveMargins(Rectangle r, GridStyleInfo style) { return Rectangle.Inflate(r, -1, -1); }
        public Rectangle GetCellBoundsCore(int rowIndex, int colIndex, bool margins) { return GetCellBoundsCore(rowIndex, colIndex); }
        public GridCellLayout GetCellLayout(int rowIndex, int colIndex, GridStyleInfo style) { return new GridCellLayout(GetCellBoundsCore(rowIndex, colIndex)); }
        protected virtual void OnInitialize(int rowIndex, int colIndex) { ControlValue = null; }
        protected virtual void OnClick(int rowIndex, int colIndex, MouseEventArgs e) { }
        protected void ControlMouseDown(object sender, MouseEventArgs e) { if (Control != null) Control.Focus(); }
        /// <summary>Makes cell (row, col) current in this renderer: its value goes to the text box.</summary>
        public void PerformInitialize(int rowIndex, int colIndex) { OnInitialize(rowIndex, colIndex); if (TextBox != null && ControlValue != null) TextBox.Text = ControlValue.ToString(); }
        public void PerformClick(int rowIndex, int colIndex, MouseEventArgs e) { OnClick(rowIndex, colIndex, e); }
    }
}

namespace Syncfusion.Windows.Forms.Grid.Grouping
{
    public class GridTableControlCancelEventArgs : GridTableControlEventArgs
    {
        public GridTableControlCancelEventArgs(GridTableControl tc, CancelEventArgs inner) : base(tc) { Inner = inner; }
        public CancelEventArgs Inner { get; private set; }
    }
    public delegate void GridTableControlCancelEventHandler(object sender, GridTableControlCancelEventArgs e);

    public class GridTableControlResizingRowsEventArgs : GridTableControlEventArgs
    {
        public GridTableControlResizingRowsEventArgs(GridTableControl tc, GridResizingRowsEventArgs inner) : base(tc) { Inner = inner; }
        public GridResizingRowsEventArgs Inner { get; private set; }
    }

    public class GridTableControlKeyEventArgs : GridTableControlEventArgs
    {
        public GridTableControlKeyEventArgs(GridTableControl tc, KeyEventArgs inner) : base(tc) { Inner = inner; }
        public KeyEventArgs Inner { get; private set; }
    }
    public delegate void GridTableControlKeyEventHandler(object sender, GridTableControlKeyEventArgs e);

    public class GridTableControlControlEventArgs : GridTableControlEventArgs
    {
        public GridTableControlControlEventArgs(GridTableControl tc, EventArgs inner) : base(tc) { Inner = inner; }
        public EventArgs Inner { get; private set; }
    }
    public delegate void GridTableControlControlEventHandler(object sender, GridTableControlControlEventArgs e);
}

namespace Syncfusion.GridHelperClasses
{
    /// <summary>The Excel-like column filter of a grouping grid (stand-in: keeps the wired grids; filtering itself is the grid's column AllowFilter).</summary>
    public partial class GridExcelFilter
    {
        private readonly List<GridGroupingControl> m_grids = new List<GridGroupingControl>();
        public static bool EnableFilteredColumnIcon { get; set; } = true;
        public void WireGrid(GridGroupingControl grid) { if (!m_grids.Contains(grid)) m_grids.Add(grid); }
        public void UnWireGrid(GridGroupingControl grid) { m_grids.Remove(grid); }
        public bool IsWired(GridGroupingControl grid) { return m_grids.Contains(grid); }
    }
}

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>A radio button (stand-in: the WinForms one).</summary>
    public class RadioButtonAdv : RadioButton { }
}

namespace Syncfusion.Windows.Forms.Tools
{
    public enum AutoCompleteMatchModes { AutoSuggest, PartialMatch, FullMatch }
    public enum AutoCompleteBorderTypes { NoBorder, Sizable, Fixed }
    public enum AutoCompleteModes { Disabled, Suggest, AutoSuggest, MultiSuggestDisabled }

    public class AutoCompleteItemEventArgs : EventArgs
    {
        public AutoCompleteItemEventArgs(string selectedValue) { SelectedValue = selectedValue; }
        public AutoCompleteItemEventArgs(object[] itemArray, int selectedIndex) : this(Convert.ToString(itemArray[selectedIndex])) { }
        public string SelectedValue { get; set; }
        public bool Handled { get; set; }
    }
    public delegate void AutoCompleteItemEventHandler(object sender, AutoCompleteItemEventArgs args);

    public class AutoCompleteMatchItemEventArgs : EventArgs
    {
        public AutoCompleteMatchItemEventArgs(string currentText, string possibleMatch) { CurrentText = currentText; PossibleMatch = possibleMatch; }
        public string CurrentText { get; private set; }
        public string PossibleMatch { get; private set; }
        /// <summary>Set by a handler to leave the item out of the list.</summary>
        public bool Cancel { get; set; }
    }
    public delegate void AutoCompleteMatchItemEventHandler(object sender, AutoCompleteMatchItemEventArgs args);

    public class AutoCompleteCustomizeEventArgs : EventArgs
    {
        public AutoCompleteCustomizeEventArgs(ListBox list) { List = list; }
        public ListBox List { get; private set; }
    }
    public delegate void AutoCompleteCustomizeEventHandler(object sender, AutoCompleteCustomizeEventArgs args);

    /// <summary>The popup of an AutoComplete: a list box shown below the edited text.</summary>
    public class AutoCompletePopupControl
    {
        public bool AutoScroll { get; set; }
        public bool CloseOnTab { get; set; } = true;
        public Point DiscreetLocation { get; set; }
        public ListBox List { get; } = new ListBox();
    }

    /// <summary>
    /// Offers the items of DataSource that match the text typed into ParentForm. For each item
    /// MatchItem is raised (a handler may cancel it); the kept items form the popup list;
    /// SelectItem raises AutoCompleteItemSelected and, unless handled, puts the item in the text box.
    /// </summary>
    public class AutoComplete : Component
    {
        private Control m_parent;
        public bool AdjustHeightToItemCount { get; set; }
        public int PreferredHeight { get; set; }
        public int PreferredWidth { get; set; }
        public bool AutoSortList { get; set; }
        public bool ShowCloseButton { get; set; }
        public bool ShowGripper { get; set; }
        public AutoCompleteMatchModes MatchMode { get; set; }
        public AutoCompleteBorderTypes BorderType { get; set; }
        public object DataSource { get; set; }
        public AutoCompletePopupControl AutoCompletePopup { get; } = new AutoCompletePopupControl();
        public Control ActiveFocusControl { get { return m_parent; } }
        public Control ParentForm
        {
            get { return m_parent; }
            set { if (m_parent != null) m_parent.TextChanged -= Parent_TextChanged; m_parent = value; if (m_parent != null) m_parent.TextChanged += Parent_TextChanged; }
        }
        public event AutoCompleteMatchItemEventHandler MatchItem;
        public event EventHandler DropDownDisplayed;
        public event AutoCompleteItemEventHandler AutoCompleteItemSelected;
        public event AutoCompleteCustomizeEventHandler AutoCompleteCustomize;
        public event Syncfusion.Windows.Forms.PopupClosedEventHandler DropDownClosed;

        /// <summary>The items last offered for the text of ParentForm.</summary>
        public List<string> Matches { get; } = new List<string>();
        private bool m_showing;
        /// <summary>The offered items as a table (column Value), the list the selection moves in.</summary>
        public DataTable TableData
        {
            get
            {
                DataTable table = new DataTable();
                table.Columns.Add("Value");
                foreach (string m in Matches) table.Rows.Add(m);
                return table;
            }
        }
        public int SelectedIndex { get; set; } = -1;
        public bool IsDropDownShowing() { return m_showing; }
        /// <summary>Attaches the auto-complete to a text control.</summary>
        public void SetAutoComplete(Control control, AutoCompleteModes mode) { ParentForm = mode == AutoCompleteModes.Disabled ? null : control; }
        /// <summary>Hides the popup and raises DropDownClosed.</summary>
        public void CloseDropDown()
        {
            if (!m_showing) return;
            m_showing = false;
            if (DropDownClosed != null) DropDownClosed(this, new Syncfusion.Windows.Forms.PopupClosedEventArgs(Syncfusion.Windows.Forms.PopupCloseType.Canceled));
        }

        private void Parent_TextChanged(object sender, EventArgs e) { UpdateMatches(); }

        /// <summary>Collects the DataSource items that match the current text and raises DropDownDisplayed when there are any.</summary>
        public void UpdateMatches()
        {
            Matches.Clear();
            IEnumerable items = DataSource as IEnumerable;
            if (m_parent == null || items == null || items is string) return;
            string text = m_parent.Text;
            foreach (object o in items)
            {
                string item = Convert.ToString(o);
                if (MatchMode == AutoCompleteMatchModes.FullMatch && !item.StartsWith(text, StringComparison.OrdinalIgnoreCase)) continue;
                AutoCompleteMatchItemEventArgs args = new AutoCompleteMatchItemEventArgs(text, item);
                if (MatchItem != null) MatchItem(this, args);
                if (!args.Cancel && !Matches.Contains(item)) Matches.Add(item);
            }
            if (AutoSortList) Matches.Sort(StringComparer.OrdinalIgnoreCase);
            AutoCompletePopup.List.Items.Clear();
            AutoCompletePopup.List.Items.AddRange(Matches.ToArray());
            if (AutoCompleteCustomize != null) AutoCompleteCustomize(this, new AutoCompleteCustomizeEventArgs(AutoCompletePopup.List));
            m_showing = Matches.Count > 0;
            SelectedIndex = m_showing ? 0 : -1;
            if (m_showing && DropDownDisplayed != null) DropDownDisplayed(this, EventArgs.Empty);
        }

        /// <summary>Picks an offered item, as a click in the popup does.</summary>
        public void SelectItem(string item)
        {
            AutoCompleteItemEventArgs args = new AutoCompleteItemEventArgs(item);
            if (AutoCompleteItemSelected != null) AutoCompleteItemSelected(this, args);
            if (!args.Handled && m_parent != null) m_parent.Text = args.SelectedValue;
            m_showing = false;
            if (DropDownClosed != null) DropDownClosed(this, new Syncfusion.Windows.Forms.PopupClosedEventArgs(Syncfusion.Windows.Forms.PopupCloseType.Done));
        }
    }
}

namespace Syncfusion.Windows.Forms.Grid
{
    public partial class GridControlBase
    {
        public GridCurrentCell CurrentCell { get { return GetCurrentCell(); } }
        public GridModel Model { get { return GetModel(); } }
        protected virtual GridCurrentCell GetCurrentCell() { return null; }
        protected virtual GridModel GetModel() { return null; }
        public bool PrintingMode { get { return false; } }
        public Control GetWindow() { return this; }
    }

    public partial class GridCurrentCell
    {
        public bool IsModified { get; set; }
        public bool IsActive { get { return RowIndex >= 0 && ColIndex >= 0; } }
        public bool StaticDrawing { get { return false; } }
        public bool HasCurrentCellAt(int rowIndex, int colIndex) { return RowIndex == rowIndex && ColIndex == colIndex; }
        public bool BeginEdit() { if (!IsActive) return false; IsEditing = true; return true; }
        public bool ConfirmChanges() { IsModified = false; return true; }
        public void Reactivate() { }
    }
}

namespace Syncfusion.Windows.Forms.Grid.Grouping
{
    public partial class GridTableControl
    {
        protected override GridCurrentCell GetCurrentCell() { return CurrentCell; }
        protected override GridModel GetModel() { return Model; }
    }
}

namespace Syncfusion.Grouping
{
    public partial class Table
    {
        protected virtual Record CreateRecord(DataRow row) { return new Record(this, row); }
        public SelectedRecordsCollection SelectedRecords { get { return m_selected ?? (m_selected = new SelectedRecordsCollection(this)); } }
        private SelectedRecordsCollection m_selected;
        public event SelectedRecordsChangedEventHandler SelectedRecordsChanged;
        internal void OnSelectedRecordsChanged(SelectedRecordsChangedType action, Record record)
        {
            if (SelectedRecordsChanged != null) SelectedRecordsChanged(this, new SelectedRecordsChangedEventArgs(action, record, this));
        }
        /// <summary>The records' rows as a view (the list the table shows).</summary>
        public object SourceList { get { DataTable dt = DataSourceProvider == null ? null : DataSourceProvider(); return dt == null ? null : dt.DefaultView; } }
        public void CollapseAllRecords() { foreach (Record r in Records) r.IsExpanded = false; }
    }

    public class SelectedRecord
    {
        public SelectedRecord(Record record) { Record = record; }
        public Record Record { get; private set; }
    }

    /// <summary>The selected records of a table; a change raises the table's SelectedRecordsChanged.</summary>
    public class SelectedRecordsCollection : IEnumerable<SelectedRecord>
    {
        private readonly Table m_table;
        private readonly List<SelectedRecord> m_list = new List<SelectedRecord>();
        internal SelectedRecordsCollection(Table table) { m_table = table; }
        public int Count { get { return m_list.Count; } }
        public SelectedRecord this[int index] { get { return m_list[index]; } }
        public bool Contains(Record record) { return m_list.Any(s => s.Record.Equals(record)); }
        public void Add(Record record)
        {
            if (record == null || Contains(record)) return;
            m_list.Add(new SelectedRecord(record));
            m_table.OnSelectedRecordsChanged(SelectedRecordsChangedType.Added, record);
        }
        public void Remove(Record record)
        {
            if (m_list.RemoveAll(s => s.Record.Equals(record)) > 0) m_table.OnSelectedRecordsChanged(SelectedRecordsChangedType.Removed, record);
        }
        public void Clear()
        {
            if (m_list.Count == 0) return;
            m_list.Clear();
            m_table.OnSelectedRecordsChanged(SelectedRecordsChangedType.ResetSelection, null);
        }
        public IEnumerator<SelectedRecord> GetEnumerator() { return m_list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public partial class SelectedRecordsChangedEventArgs
    {
        public SelectedRecordsChangedEventArgs(SelectedRecordsChangedType action, Record record, Table table) : this(action, record) { Table = table; }
        public Table Table { get; private set; }
    }

    public partial class Element
    {
        /// <summary>The element that holds this one: a record's group, a nested table's record.</summary>
        public virtual Element ParentElement { get { return ParentGroup; } }
        public Record GetRecord() { return ParentRecord; }
    }

    public partial class Record
    {
        public bool IsExpanded { get; set; }
        public bool HasNestedTables { get { return NestedTables.Count > 0; } }
        /// <summary>The row of the record in the table's display (see DisplayElements).</summary>
        public int GetRowIndex() { return ParentTable == null ? -1 : ParentTable.DisplayElements.IndexOf(this); }
        /// <summary>Selects or unselects the record in its table.</summary>
        public void SetSelected(bool selected)
        {
            if (ParentTable == null) return;
            if (selected) ParentTable.SelectedRecords.Add(this); else ParentTable.SelectedRecords.Remove(this);
        }
    }

    public partial class NestedTable
    {
        public override Element ParentElement { get { return ParentRecord; } }
    }
}

namespace Syncfusion.Windows.Forms.Grid
{
    public enum GridTextAlign { Default, Left, Right, Center }
    public enum GridSetCurrentCellOptions { None = 0, SetFocus = 1, ScrollInView = 2, BeginEndUpdate = 4 }

    public partial class GridMarginsInfo
    {
        public int Left { get; set; }
        public int Right { get; set; }
        public int Top { get; set; }
        public int Bottom { get; set; }
    }

    public partial class GridStyleInfo
    {
        public bool Clickable { get; set; } = true;
        public bool AutoSize { get; set; }
        public bool AllowEnter { get; set; }
        public GridTextAlign TextAlign { get; set; }
        public GridMarginsInfo TextMargins { get; } = new GridMarginsInfo();
        public GridMarginsInfo BorderMargins { get; } = new GridMarginsInfo();
        public Font GdipFont { get { return Control.DefaultFont; } }
        private Syncfusion.Drawing.BrushInfo m_interior;
        /// <summary>The cell's background; set, it also gives BackColor.</summary>
        public Syncfusion.Drawing.BrushInfo Interior
        {
            get { return m_interior ?? new Syncfusion.Drawing.BrushInfo(BackColor); }
            set { m_interior = value; if (value != null) BackColor = value.BackColor; }
        }
    }

    public partial class GridModelOptionsInfo
    {
        public GridCellActivateAction ActivateCurrentCellBehavior { get; set; } = GridCellActivateAction.DblClickOnCell;
        public GridShowCurrentCellBorder ShowCurrentCellBorderBehavior { get; set; }
    }

    /// <summary>The options of a grid's model: the cell grid's properties and the current cell's behaviour.</summary>
    public partial class GridModelOptions : GridModelOptionsInfo { }

    public partial class GridModelRowColOperations
    {
        public int MaxSize { get; set; }
    }

    public partial class GridRowColSizes
    {
        private readonly Func<int, int> m_size;
        /// <summary>Sizes given by index (a grouping grid's column descriptors); a size set by index still wins.</summary>
        internal GridRowColSizes(Func<int, int> size) : this(() => 0, null) { m_size = size; }
    }

    public partial class GridModel
    {
        public GridControlBase ActiveGridView { get { return GetActiveGridView(); } }
        protected virtual GridControlBase GetActiveGridView() { return null; }
        protected virtual int GetColWidth(int colIndex) { return 70; }
        /// <summary>The current cell and the renderer that shows it.</summary>
        public GridCurrentCellInfo CurrentCellInfo { get { GridControlBase view = ActiveGridView; return view == null || view.CurrentCell == null ? null : new GridCurrentCellInfo(view.CurrentCell); } }
    }

    public partial class GridCurrentCellInfo
    {
        internal GridCurrentCellInfo(GridCurrentCell cell) { CellView = cell.Renderer; }
        public GridCellRendererBase CellView { get; private set; }
    }

    public partial class GridCellRendererBase
    {
        public int RowIndex { get { return CurrentStyle is GridStyleInfo && m_row.HasValue ? m_row.Value : -1; } }
        public int ColIndex { get { return m_col ?? -1; } }
        internal int? m_row, m_col;
        /// <summary>The control that edits the cell, if the cell type has one.</summary>
        public virtual Control Control { get { return null; } }
    }

    public class GridTextBoxCellRenderer : GridCellRendererBase
    {
        public GridTextBoxCellRenderer(GridControlBase control, GridCellModelBase model) : base(control, model) { }
    }

    public partial class GridComboBoxCellRenderer : GridCellRendererBase
    {
        public GridComboBoxCellRenderer(GridControlBase control, GridCellModelBase model) : base(control, model) { }
    }

    public partial class GridCurrentCell
    {
        public GridControlBase Grid { get; internal set; }
        private int m_lock;
        public bool IsLocked { get { return m_lock > 0; } }
        public void Lock() { m_lock++; }
        public void Unlock() { if (m_lock > 0) m_lock--; }
        public bool BeginEdit(bool focusCellControl) { return BeginEdit(); }
        public bool ConfirmChanges(bool closeDropDown) { return ConfirmChanges(); }
        public void Refresh() { if (Grid != null) Grid.Invalidate(); }
        public bool Activate(int rowIndex, int colIndex, GridSetCurrentCellOptions options) { MoveTo(rowIndex, colIndex); if ((options & GridSetCurrentCellOptions.SetFocus) != 0 && Grid != null) Grid.Focus(); return true; }
    }

    public partial class GridControlBase
    {
        public bool VScroll { get; set; }
        public GridScrollbarMode HScrollBehavior { get; set; }
        public bool WantEnterKey { get; set; } = true;
        public bool AllowTextBoxAutoSize { get; set; } = true;
        public void ScrollCellInView(int rowIndex, int colIndex) { }
        public event GridResizingColumnsEventHandler ResizingColumns;
        public event GridResizingRowsEventHandler ResizingRows;
        public bool RaiseResizingColumns(GridResizingColumnsEventArgs e) { if (ResizingColumns != null) ResizingColumns(this, e); return !e.Cancel; }
        public bool RaiseResizingRows(GridResizingRowsEventArgs e) { if (ResizingRows != null) ResizingRows(this, e); return !e.Cancel; }
    }

    public partial class GridOriginalTextBoxControl
    {
        /// <summary>The renderer of the cell this text box edits.</summary>
        public GridCellRendererBase ParentCell { get; internal set; }
    }

    public partial class GridOriginalTextBoxCellRenderer
    {
        public override Control Control { get { return m_control; } }
    }
}

namespace Syncfusion.Windows.Forms
{
    /// <summary>Base of scrollable grid windows.</summary>
    public class ScrollControl : Control
    {
        public BorderStyle BorderStyle { get; set; }
    }
}

namespace Syncfusion.Windows.Forms.Grid.Grouping
{
    public enum GridListBoxSelectionColorOptions { None, ApplySelectionColor, DrawWithSelectionColor, ChangeBackColorOnly }
    public enum GridListBoxSelectionCurrentCellOptions { Default, None, HideCurrentCell, MoveCurrentCellWithMouse, WhiteCurrentCell }

    public delegate void GridTableControlResizingRowsEventHandler(object sender, GridTableControlResizingRowsEventArgs e);

    public partial class GridTableCellStyleInfoIdentity
    {
        /// <summary>The cells of the grid this cell belongs to.</summary>
        public GridModel Data { get { return Table == null ? null : Table.GroupingControl.TableModel; } }
    }

    public partial class GridTableCellStyleInfoEventArgs
    {
        public bool Handled { get; set; }
    }

    public partial class GridColumnDescriptor
    {
        public bool AllowFilter { get; set; }
        public void SetWidthInt(int width) { Width = width; }
    }

    public partial class GridTableOptionsStyleInfo
    {
        public bool ShowRecordPlusMinus { get; set; }
        public bool ShowRecordPreviewRow { get; set; }
        public bool AllowMultiColumnSort { get; set; } = true;
        public bool AllowDropDownCell { get; set; } = true;
        public int ColumnHeaderRowHeight { get; set; } = 17;
        public GridSelectionFlags AllowSelection { get; set; } = GridSelectionFlags.Any;
        public SelectionMode ListBoxSelectionMode { get; set; } = SelectionMode.None;
        public GridListBoxSelectionColorOptions ListBoxSelectionColorOptions { get; set; }
        public GridListBoxSelectionCurrentCellOptions ListBoxSelectionCurrentCellOptions { get; set; }
        public GridBorder ListBoxSelectionOutlineBorder { get; set; }
    }

    public partial class GridGroupOptionsStyleInfo
    {
        public bool ShowSummaries { get; set; } = true;
        public bool ShowEmptyGroups { get; set; }
        public bool RepaintCaptionWhenItemsChanged { get; set; }
        public bool ShowStackedHeaders { get; set; }
        public bool ShowColumnHeaders { get; set; } = true;
    }

    public partial class GridTableDescriptor
    {
        public GridGroupOptionsStyleInfo TopLevelGroupOptions { get; } = new GridGroupOptionsStyleInfo();
    }

    public partial class GridRelationDescriptor
    {
        public GridRelationKeyDescriptorCollection RelationKeys { get; } = new GridRelationKeyDescriptorCollection();
    }

    /// <summary>Pairs of parent column and child column a master-details relation joins on.</summary>
    public class GridRelationKeyDescriptorCollection : List<KeyValuePair<string, string>>
    {
        public void Add(string parentColumn, string childColumn) { Add(new KeyValuePair<string, string>(parentColumn, childColumn)); }
    }

    public class SourceListSetCollection : Dictionary<string, IList>
    {
        /// <summary>A table or other list source is kept as its list (a DataTable as its view); adding a name again replaces its list.</summary>
        public void Add(string name, IListSource source) { this[name] = source.GetList(); }
    }

    public class GridRecord : Record
    {
        public GridRecord(Table table, DataRow row) : base(table, row) { }
    }

    /// <summary>A display row of a record: its data is the row's view.</summary>
    public class GridRecordRow : Element
    {
        public GridRecordRow(Record record) { m_record = record; ParentTable = record.ParentTable; ParentGroup = record.ParentGroup; }
        private readonly Record m_record;
        public override Record ParentRecord { get { return m_record; } }
        public override DisplayElementKind Kind { get { return DisplayElementKind.Record; } }
        public override Element ParentElement { get { return m_record; } }
        public override object GetData()
        {
            DataRow row = m_record.Row;
            foreach (DataRowView v in row.Table.DefaultView) if (ReferenceEquals(v.Row, row)) return v;
            return row;
        }
    }

    public partial class GridTable
    {
        /// <summary>
        /// A record of the grid's own table gets, for each master-details relation whose child list
        /// is in the engine's SourceListSet, a nested table of the child rows whose key columns equal
        /// the record's.
        /// </summary>
        protected override Record CreateRecord(DataRow row)
        {
            GridRecord record = new GridRecord(this, row);
            GridGroupingControl grid = GroupingControl;
            if (grid == null || !ReferenceEquals(grid.Table, this)) return record;
            foreach (GridRelationDescriptor rel in grid.TableDescriptor.Relations)
            {
                if (rel.RelationKind != RelationKind.RelatedMasterDetails || rel.RelationKeys.Count == 0) continue;
                GridTable childTable = grid.GetTable(rel.ChildTableName);
                if (ReferenceEquals(childTable, this)) continue;
                GridChildTable child = new GridChildTable(record);
                foreach (Record r in childTable.Records)
                    if (rel.RelationKeys.All(k => row.Table.Columns.Contains(k.Key) && Equals(row[k.Key], r[k.Value])))
                        child.Records.Add(r);
                record.NestedTables.Add(new GridNestedTable(record, child));
            }
            return record;
        }
        public GridTableModel TableModel { get { return GroupingControl.TableModel; } }
    }

    public partial class GridNestedTable
    {
        public new GridChildTable ChildTable { get { return base.ChildTable as GridChildTable; } }
        public RecordsInDetailsCollection Records { get { return ChildTable == null ? new RecordsInDetailsCollection() : ChildTable.Records; } }
    }

    public partial class GridTableModel
    {
        /// <summary>The index of the last display row (row 0 is the caption, see the indexer).</summary>
        public override int RowCount { get { return Table.DisplayElements.Count - 1; } }
        protected override GridControlBase GetActiveGridView() { return m_grid.TableControl; }
        protected override int GetColWidth(int colIndex)
        {
            GridTableDescriptor td = m_grid.TableDescriptor;
            return colIndex >= 1 && colIndex <= td.VisibleColumns.Count ? td.Columns[td.VisibleColumns[colIndex - 1]].Width : 0;
        }
    }

    public partial class GridTableControl
    {
        public GridTableCellStyleInfo GetTableViewStyleInfo(int rowIndex, int colIndex) { return Model[rowIndex, colIndex]; }
    }

    public partial class GridGroupingControl
    {
        public bool ThemesEnabled { get; set; }
        public bool HorizontalThumbTrack { get; set; }
        public GridGroupOptionsStyleInfo NestedTableGroupOptions { get; } = new GridGroupOptionsStyleInfo();
        public event SelectedRecordsChangedEventHandler SelectedRecordsChanged
        {
            add { Table.SelectedRecordsChanged += value; }
            remove { Table.SelectedRecordsChanged -= value; }
        }
        public event GridTableControlEventHandler TableControlCurrentCellChanged;
        public event GridTableControlCancelEventHandler TableControlCurrentCellStartEditing;
        public event GridTableControlCancelEventHandler TableControlCurrentCellValidating;
        public event GridTableControlResizingRowsEventHandler TableControlResizingRows;
        public event GridTableControlKeyEventHandler TableControlCurrentCellKeyDown;
        public event GridTableControlControlEventHandler TableControlCurrentCellControlLostFocus;
        public event GridTableControlCellClickEventHandler TableControlCellDoubleClick;
        public event RecordEventHandler RecordExpanded;

        /// <summary>The table of the given name: this grid's table, or a child table over the engine's source list of that name.</summary>
        public GridTable GetTable(string name)
        {
            IList list;
            if (name != TableDescriptor.Name && Engine.SourceListSet.TryGetValue(name, out list) && list is DataView)
            {
                GridTable child;
                if (!m_childTables.TryGetValue(name, out child))
                {
                    m_childTables[name] = child = new GridTable(this);
                    child.DataSourceProvider = () => { IList l; return Engine.SourceListSet.TryGetValue(name, out l) && l is DataView ? ((DataView)l).Table : null; };
                }
                return child;
            }
            return Table;
        }
        private readonly Dictionary<string, GridTable> m_childTables = new Dictionary<string, GridTable>();

        public GridTableControl GetTableControl(string name) { return TableControl; }

        /// <summary>The value of the current cell changed: raises TableControlCurrentCellChanged.</summary>
        public void RaiseCurrentCellChanged() { if (TableControlCurrentCellChanged != null) TableControlCurrentCellChanged(this, new GridTableControlEventArgs(TableControl)); }
        /// <summary>Editing of the current cell starts; returns false when a handler cancels it.</summary>
        public bool RaiseCurrentCellStartEditing()
        {
            CancelEventArgs inner = new CancelEventArgs();
            if (TableControlCurrentCellStartEditing != null) TableControlCurrentCellStartEditing(this, new GridTableControlCancelEventArgs(TableControl, inner));
            return !inner.Cancel;
        }
        /// <summary>A key pressed in the current cell: raises TableControlCurrentCellKeyDown; returns whether a handler took it.</summary>
        public bool RaiseCurrentCellKeyDown(Keys key)
        {
            KeyEventArgs inner = new KeyEventArgs(key);
            if (TableControlCurrentCellKeyDown != null) TableControlCurrentCellKeyDown(this, new GridTableControlKeyEventArgs(TableControl, inner));
            return inner.Handled;
        }
        public void RaiseRecordExpanded(Record record)
        {
            RecordEventArgs e = new RecordEventArgs(record);
            if (RecordExpanding != null) RecordExpanding(this, e);
            if (e.Cancel) return;
            record.IsExpanded = true;
            if (RecordExpanded != null) RecordExpanded(this, e);
        }
    }
}

namespace Syncfusion.GridHelperClasses
{
    public partial class GridExcelFilter
    {
        /// <summary>Filtered values by column name.</summary>
        public Dictionary<string, List<string>> FilterCollection { get; } = new Dictionary<string, List<string>>();
        public void ClearFilters(GridGroupingControl grid) { FilterCollection.Clear(); }
    }
}

namespace Syncfusion.Windows.Forms.Grid.Grouping
{
    public partial class GridChildTable
    {
        public GridGroupOptionsStyleInfo GroupOptions { get; } = new GridGroupOptionsStyleInfo();
        /// <summary>The child table that holds this one; the stand-in nests one level, so this table.</summary>
        public GridChildTable ParentChildTable { get { return this; } }
    }
}

namespace Syncfusion.Windows.Forms.Grid
{
    public partial class GridCellModelBase
    {
        public static Size MeasureSampleWString(Graphics g, Font font) { return TextRenderer.MeasureText(g, "W", font ?? Control.DefaultFont); }
    }
}

namespace Syncfusion.Windows.Forms.Grid.Grouping
{
    /// <summary>The sorted columns; a change is announced by Changing before it is made.</summary>
    public partial class GridColumnNameCollection
    {
        public event Syncfusion.Collections.ListPropertyChangedEventHandler Changing;
        public new void Add(string name)
        {
            if (Changing != null) Changing(this, new Syncfusion.Collections.ListPropertyChangedEventArgs(new Syncfusion.Grouping.SortColumnDescriptor(name)));
            base.Add(name);
        }
    }
}

namespace Syncfusion.Grouping
{
    /// <summary>The caption row at the top of a table's display.</summary>
    public class CaptionRow : Element
    {
        public CaptionRow(Table table) { ParentTable = table; }
        public override DisplayElementKind Kind { get { return DisplayElementKind.Caption; } }
    }

    /// <summary>The column header row below the caption.</summary>
    public class ColumnHeaderRow : Element
    {
        public ColumnHeaderRow(Table table) { ParentTable = table; }
        public override DisplayElementKind Kind { get { return DisplayElementKind.ColumnHeader; } }
    }

    public partial class Table
    {
        private Element[] m_leading;
        /// <summary>
        /// The rows above the records: display row 0 is the caption, then one row a stacked header
        /// row (see StackedHeaderRowsProvider), then the column header; without stacked headers
        /// the first record is display row 2.
        /// </summary>
        internal Element[] LeadingRows()
        {
            int stacked = StackedHeaderRowsProvider == null ? 0 : StackedHeaderRowsProvider();
            if (m_leading == null || m_leading.Length != stacked + 2)
                m_leading = new Element[] { new CaptionRow(this) }.Concat(Enumerable.Range(0, stacked).Select(i => (Element)new StackedHeaderRow(this))).Concat(new Element[] { new ColumnHeaderRow(this) }).ToArray();
            return m_leading;
        }
    }
}

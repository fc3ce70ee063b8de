// Stand-in of the Syncfusion parts the mapping editor (111) calls beyond the grouping grid: the
// text box cell model and renderer, the auto-complete popup, the radio button, the Excel-like
// filter, the categorizer interface and the grid event arguments. Called members only; the
// renderer parts draw plainly and the auto-complete offers its DataSource items in a list.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.Serialization;
using System.Windows.Forms;
using Syncfusion.Grouping;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Grid.Grouping;

namespace Syncfusion.Collections
{
    public class ListPropertyChangedEventArgs : EventArgs
    {
        public ListPropertyChangedEventArgs(object item) { Item = item; }
        public object Item { get; private set; }
    }
    public delegate void ListPropertyChangedEventHandler(object sender, ListPropertyChangedEventArgs e);
}


namespace Syncfusion.Drawing
{
    public class BrushInfo
    {
        public BrushInfo(Color color) { BackColor = color; }
        public Color BackColor { get; private set; }
    }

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
    public class PopupClosedEventArgs : EventArgs
    {
        public PopupClosedEventArgs(Syncfusion.Windows.Forms.Grid.PopupCloseType type) { PopupCloseType = type; }
        public Syncfusion.Windows.Forms.Grid.PopupCloseType PopupCloseType { get; private set; }
    }
    public delegate void PopupClosedEventHandler(object sender, PopupClosedEventArgs e);
}

namespace Syncfusion.Grouping
{
    public class SortColumnDescriptor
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

    public class SelectedRecordsChangedEventArgs : EventArgs
    {
        public SelectedRecordsChangedEventArgs(SelectedRecordsChangedType action, Record record) { Action = action; SelectedRecord = record; }
        public SelectedRecordsChangedType Action { get; private set; }
        public Record SelectedRecord { get; private set; }
    }
    public delegate void SelectedRecordsChangedEventHandler(object sender, SelectedRecordsChangedEventArgs e);

    public partial class Record
    {
        public object this[string column] { get { return GetValue(column); } set { SetValue(column, value); } }
    }
}

namespace Syncfusion.Windows.Forms.Grid
{
    public enum GridShowCurrentCellBorder { AlwaysVisible, GrayWhenLostFocus, HideAlways, WhenGridActive, ThickBorder }
    public enum GridScrollbarMode { Automatic, Enabled, Disabled, Shared }

    [Flags]
    public enum GridCellActivateAction
    {
        None = 0, SetCurrent = 1, SelectAll = 2, PositionCaret = 4, ClickOnCell = 8, DblClickOnCell = 16,
        ClickOnCellWithoutCaptureMouse = 32, PreventLeftMouseDownActivate = 64
    }

    public class GridResizingRowsEventArgs : EventArgs
    {
        public GridResizingRowsEventArgs(int row, int height, GridResizeCellsReason reason) { Row = row; Height = height; Reason = reason; }
        public int Row { get; private set; }
        public int Height { get; set; }
        public GridResizeCellsReason Reason { get; private set; }
        public bool Cancel { get; set; }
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
    public class GridOriginalTextBoxControl : RichTextBox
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
        public static Size MeasureSampleWString(Graphics g, Font font) { return TextRenderer.MeasureText(g, "W", font ?? Control.DefaultFont); }
    }

    /// <summary>The renderer of text box cells: the current cell is edited in its text box, other cells are drawn.</summary>
    public class GridOriginalTextBoxCellRenderer : GridCellRendererBase
    {
        public GridOriginalTextBoxCellRenderer(GridControlBase control, GridCellModelBase model) : base(control, model)
        {
            TextBox = new GridOriginalTextBoxControl();
            SetControl(TextBox);
        }
        public TextBoxBase TextBox { get; private set; }
        public Control Control { get; private set; }
        public bool SupportsFocusControl { get; set; }
        public object ControlValue { get; set; }
        public bool HasControlValue { get { return ControlValue != null; } }
        public GridCurrentCell CurrentCell { get { return Grid.CurrentCell; } }
        protected void SetControl(Control control) { Control = control; }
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
    public class GridExcelFilter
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

    public class AutoCompleteItemEventArgs : EventArgs
    {
        public AutoCompleteItemEventArgs(string selectedValue) { SelectedValue = selectedValue; }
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
            if (Matches.Count > 0 && DropDownDisplayed != null) DropDownDisplayed(this, EventArgs.Empty);
        }

        /// <summary>Picks an offered item, as a click in the popup does.</summary>
        public void SelectItem(string item)
        {
            AutoCompleteItemEventArgs args = new AutoCompleteItemEventArgs(item);
            if (AutoCompleteItemSelected != null) AutoCompleteItemSelected(this, args);
            if (!args.Handled && m_parent != null) m_parent.Text = args.SelectedValue;
            if (DropDownClosed != null) DropDownClosed(this, new Syncfusion.Windows.Forms.PopupClosedEventArgs(Syncfusion.Windows.Forms.Grid.PopupCloseType.Done));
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
        public Rectangle GridBounds { get { return ClientRectangle; } }
        public Control GetWindow() { return this; }
    }

    public partial class GridCurrentCell
    {
        public bool IsEditing { get; private set; }
        public bool IsModified { get; set; }
        public bool IsActive { get { return RowIndex >= 0 && ColIndex >= 0; } }
        public bool StaticDrawing { get { return false; } }
        public bool HasCurrentCellAt(int rowIndex, int colIndex) { return RowIndex == rowIndex && ColIndex == colIndex; }
        public bool BeginEdit() { if (!IsActive) return false; IsEditing = true; return true; }
        public void Deactivate(bool discardChanges) { IsEditing = false; RowIndex = -1; ColIndex = -1; }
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

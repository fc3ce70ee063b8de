// Stand-in of the Syncfusion grid namespace (Syncfusion.Windows.Forms.Grid): cell styles, cell
// type names and the enums the grids set, with called members only. A style is a plain bag of
// the values the code sets and reads; nothing is drawn by the library.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Grid
{
    /// <summary>Names of the cell types a style's CellType takes.</summary>
    public static class GridCellTypeName
    {
        public const string CheckBox = "CheckBox";
        public const string ColorEdit = "ColorEdit";
        public const string ComboBox = "ComboBox";
        public const string GridListControl = "GridListControl";
        public const string Header = "Header";
        public const string Image = "Image";
        public const string NumericUpDown = "NumericUpDown";
        public const string PushButton = "PushButton";
        public const string Static = "Static";
        public const string TextBox = "TextBox";
    }

    public enum GridShowButtons { Hide, Show, ShowCurrentCell, ShowCurrentRow }
    public enum GridDropDownStyle { Editable, Exclusive, AutoComplete, Resizable }
    public enum GridComboSelectionOptions { None, AutoComplete, AutoSuggest, Both }
    public enum GridHorizontalAlignment { Left, Center, Right }
    public enum GridVerticalAlignment { Top, Middle, Bottom }
    public enum GridQueryBounds { Width, Height }

    public partial class GridFontInfo
    {
        public float Size { get; set; } = 8.25f;
        public bool Bold { get; set; }
        public bool Italic { get; set; }
        public string Facename { get; set; } = "Microsoft Sans Serif";
        public Font GdipFont { get { return new Font(Facename, Size, (Bold ? FontStyle.Bold : 0) | (Italic ? FontStyle.Italic : 0)); } }
    }

    /// <summary>The values of one cell, or of a group of cells (AnyRecordFieldCell, AnyCell).</summary>
    public partial class GridStyleInfo
    {
        public string CellType { get; set; } = GridCellTypeName.TextBox;
        /// <summary>The value; setting it replaces any text set before, as the text shows the value.</summary>
        public object CellValue { get { return m_cellValue; } set { m_cellValue = value; m_text = null; } }
        private object m_cellValue;
        public Type CellValueType { get; set; }
        public string Text
        {
            get { return m_text ?? (CellValue == null ? "" : CellValue.ToString()); }
            set { m_text = value; }
        }
        private string m_text;
        public string Description { get; set; }
        public bool Enabled { get; set; } = true;
        public bool ReadOnly { get; set; }
        public Color BackColor { get; set; } = SystemColors.Window;
        public Color TextColor { get; set; } = SystemColors.WindowText;
        public GridFontInfo Font { get; set; } = new GridFontInfo();
        public int ImageIndex { get; set; } = -1;
        public ImageList ImageList { get; set; }
        public bool TriState { get; set; }
        public object Tag { get; set; }
        public bool StrictValueType { get; set; } = true;
        public object DataSource { get; set; }
        public string DisplayMember { get; set; }
        public string ValueMember { get; set; }
        public System.Collections.Specialized.StringCollection ChoiceList { get; set; } = new System.Collections.Specialized.StringCollection();
        public GridDropDownStyle DropDownStyle { get; set; }
        public GridComboSelectionOptions AutoCompleteInEditMode { get; set; }
        public GridHorizontalAlignment HorizontalAlignment { get; set; }
        public GridVerticalAlignment VerticalAlignment { get; set; }
        public GridShowButtons ShowButtons { get; set; } = GridShowButtons.Show;
        public string Format { get; set; }
        public bool WrapText { get; set; }
        public GridImageSizeMode ImageSizeMode { get; set; }
        public GridNumericUpDownCellInfo NumericUpDown { get; set; } = new GridNumericUpDownCellInfo();

        /// <summary>Copies every value of this style onto another.</summary>
        public void CopyTo(GridStyleInfo other)
        {
            foreach (System.Reflection.PropertyInfo p in typeof(GridStyleInfo).GetProperties())
                if (p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0 && p.Name != "Text")
                    p.SetValue(other, p.GetValue(this));
            other.m_text = m_text;
        }
    }

    public enum GridImageSizeMode { Normal, CenterImage, StretchImage, ZoomImage }

    public partial class GridNumericUpDownCellInfo
    {
        public int Minimum { get; set; }
        public int Maximum { get; set; } = 100;
        public int Step { get; set; } = 1;
    }

    /// <summary>A range of cells; the grids refresh whole rows.</summary>
    public partial class GridRangeInfo
    {
        public int Top { get; private set; }
        public int Bottom { get; private set; }
        public static GridRangeInfo Row(int rowIndex) { return new GridRangeInfo { Top = rowIndex, Bottom = rowIndex }; }
    }

    /// <summary>Arguments of the cell events the TableControl events wrap.</summary>
    public partial class GridCellClickEventArgs : EventArgs
    {
        public GridCellClickEventArgs(int rowIndex, int colIndex, MouseEventArgs mouse) { RowIndex = rowIndex; ColIndex = colIndex; MouseEventArgs = mouse; }
        public int RowIndex { get; private set; }
        public int ColIndex { get; private set; }
        public MouseEventArgs MouseEventArgs { get; private set; }
        public bool Cancel { get; set; }
    }

    public class GridCellPushButtonClickEventArgs : EventArgs
    {
        public GridCellPushButtonClickEventArgs(int rowIndex, int colIndex) { RowIndex = rowIndex; ColIndex = colIndex; }
        public int RowIndex { get; private set; }
        public int ColIndex { get; private set; }
    }

    public class GridCurrentCellShowingDropDownEventArgs : EventArgs
    {
        public GridCurrentCellShowingDropDownEventArgs(Size size) { Size = size; }
        public Size Size { get; set; }
        public bool Cancel { get; set; }
    }

    public class GridCurrentCellErrorMessageEventArgs : System.ComponentModel.CancelEventArgs
    {
        public GridCurrentCellErrorMessageEventArgs(Exception exception, string text) { Exception = exception; Text = text; }
        public Exception Exception { get; private set; }
        public string Text { get; set; }
    }

}

namespace Syncfusion.Windows.Forms
{
    public enum PopupCloseType { Done, Canceled, Deactivated }

    public class PopupClosedEventArgs : EventArgs
    {
        public PopupClosedEventArgs(PopupCloseType type) { PopupCloseType = type; }
        public PopupCloseType PopupCloseType { get; private set; }
    }
}

namespace Syncfusion.Windows.Forms.Grid
{

    public enum GridResizeCellsReason { MouseDown, MouseMove, MouseUp, DoubleClick, QueryAllowed, ResizeDirectly, AutoFitCell }

    public class GridResizingColumnsEventArgs : EventArgs
    {
        public GridResizingColumnsEventArgs(int column, int width, GridResizeCellsReason reason) { Column = column; Width = width; Reason = reason; }
        public int Column { get; private set; }
        public int Width { get; set; }
        public GridResizeCellsReason Reason { get; private set; }
        public bool Cancel { get; set; }
    }

    public class GridDrawCellEventArgs : EventArgs
    {
        public GridDrawCellEventArgs(Graphics graphics, Rectangle bounds, int rowIndex, int colIndex, GridStyleInfo style)
        { Graphics = graphics; Bounds = bounds; RowIndex = rowIndex; ColIndex = colIndex; Style = style; }
        public Graphics Graphics { get; private set; }
        public Rectangle Bounds { get; private set; }
        public int RowIndex { get; private set; }
        public int ColIndex { get; private set; }
        public GridStyleInfo Style { get; private set; }
        public bool Cancel { get; set; }
    }

    public delegate void GridDrawCellEventHandler(object sender, GridDrawCellEventArgs e);

    public class GridPrepareViewStyleInfoEventArgs : EventArgs
    {
        public GridPrepareViewStyleInfoEventArgs(int rowIndex, int colIndex, GridStyleInfo style) { RowIndex = rowIndex; ColIndex = colIndex; Style = style; }
        public int RowIndex { get; private set; }
        public int ColIndex { get; private set; }
        public GridStyleInfo Style { get; private set; }
    }

    /// <summary>The current cell of a grid: its position, its drop-down and the renderer of its cell type.</summary>
    public partial class GridCurrentCell
    {
        private readonly Func<int, int, GridStyleInfo> m_style;
        private readonly Func<int, int, Rectangle> m_bounds;
        private GridCellRendererBase m_renderer;
        private string m_rendererType;

        public GridCurrentCell(Func<int, int, GridStyleInfo> style, Func<int, int, Rectangle> bounds) { m_style = style; m_bounds = bounds; }

        public int RowIndex { get; private set; } = -1;
        public int ColIndex { get; private set; } = -1;
        public bool IsDroppedDown { get; private set; }
        public event EventHandler DropDownToggled;

        public void MoveTo(int rowIndex, int colIndex) { RowIndex = rowIndex; ColIndex = colIndex; IsDroppedDown = false; }
        public void ToggleDropDown()
        {
            IsDroppedDown = !IsDroppedDown;
            if (DropDownToggled != null) DropDownToggled(this, EventArgs.Empty);
        }
        public bool EndEdit() { IsDroppedDown = false; return true; }

        /// <summary>The renderer of the current cell's type; a list cell gets a drop-down list renderer.</summary>
        public GridCellRendererBase Renderer
        {
            get
            {
                GridStyleInfo style = RowIndex >= 0 ? m_style(RowIndex, ColIndex) : new GridStyleInfo();
                if (m_renderer == null || m_rendererType != style.CellType)
                {
                    m_rendererType = style.CellType;
                    m_renderer = style.CellType == GridCellTypeName.GridListControl
                        ? new GridDropDownGridListControlCellRenderer(null, null)
                        : style.CellType == GridCellTypeName.ComboBox ? new GridComboBoxCellRenderer(null, null) : new GridTextBoxCellRenderer(null, null);
                }
                m_renderer.CurrentStyle = style;
                m_renderer.Bounds = m_bounds;
                return m_renderer;
            }
        }
    }
}

namespace Syncfusion.Windows.Forms.Grid
{
    /// <summary>The cells of a grid by row and column.</summary>
    public abstract partial class GridModel
    {
        public GridStyleInfo this[int rowIndex, int colIndex] { get { return GetCell(rowIndex, colIndex); } }
        protected abstract GridStyleInfo GetCell(int rowIndex, int colIndex);
        public Dictionary<string, GridCellModelBase> CellModels { get; } = new Dictionary<string, GridCellModelBase>();
    }

    /// <summary>A cell type: how its cells are sized and which renderer draws them.</summary>
    public abstract partial class GridCellModelBase
    {
        protected GridCellModelBase(GridModel grid) { Grid = grid; }
        public GridModel Grid { get; private set; }
        public abstract GridCellRendererBase CreateRenderer(GridControlBase control);
        protected virtual Size OnQueryPrefferedClientSize(Graphics g, int rowIndex, int colIndex, GridStyleInfo style, GridQueryBounds queryBounds) { return Size.Empty; }
        public Size QueryPreferredClientSize(Graphics g, int rowIndex, int colIndex, GridStyleInfo style, GridQueryBounds queryBounds)
        { return OnQueryPrefferedClientSize(g, rowIndex, colIndex, style, queryBounds); }
    }

    /// <summary>A cell type whose cells host the Control held in the style's Tag.</summary>
    public class GridGenericControlCellModel : GridCellModelBase
    {
        public GridGenericControlCellModel(GridModel grid) : base(grid) { }
        public override GridCellRendererBase CreateRenderer(GridControlBase control) { return new GridGenericControlCellRenderer(control, this); }
    }

    public partial class GridControlBase : Syncfusion.Windows.Forms.ScrollControl { }

    public partial class GridCellRendererBase
    {
        public GridCellRendererBase(GridControlBase control, GridCellModelBase model) { Grid = control; Model = model; }
        public GridControlBase Grid { get; private set; }
        public GridCellModelBase Model { get; private set; }
        public void Draw(Graphics g, Rectangle bounds, int rowIndex, int colIndex, GridStyleInfo style) { OnDraw(g, bounds, rowIndex, colIndex, style); }
        internal GridStyleInfo CurrentStyle;
        internal Func<int, int, Rectangle> Bounds;
        /// <summary>The text the cell's editor holds.</summary>
        public string ControlText { get { return CurrentStyle == null ? "" : CurrentStyle.Text; } }
        public Rectangle GetCellBoundsCore(int rowIndex, int colIndex) { return Bounds == null ? Rectangle.Empty : Bounds(rowIndex, colIndex); }
        protected virtual void OnDraw(Graphics g, Rectangle clientRectangle, int rowIndex, int colIndex, GridStyleInfo style) { }
    }

    /// <summary>The list shown by a GridListControl cell's drop-down.</summary>
    public class GridDropDownGridListControlPart
    {
        public GridDropDownGridListControlPart() { Grid = new GridListControlGrid(this); }
        public object DataSource { get; set; }
        public int DropDownRows { get; set; } = 6;
        public GridListControlGrid Grid { get; private set; }
    }

    public partial class GridModelOptions
    {
        public bool ColHeaders { get; set; } = true;
        public bool DisplayHorzLines { get; set; } = true;
        public bool DisplayVertLines { get; set; } = true;
    }

    /// <summary>The grid of a drop-down list: a header row and one row per item of the list's DataSource.</summary>
    public class GridListControlGrid : GridControlBase
    {
        private readonly GridDropDownGridListControlPart m_part;
        internal GridListControlGrid(GridDropDownGridListControlPart part) { m_part = part; }
        public GridModelOptions Properties { get; } = new GridModelOptions();
        public int RowCount { get { System.Collections.ICollection c = m_part.DataSource as System.Collections.ICollection; return c == null ? 0 : c.Count; } }
        public event GridDrawCellEventHandler DrawCell;

        /// <summary>Draws list row rowIndex (row 0 is the header) through DrawCell.</summary>
        public bool RaiseDrawCell(Graphics g, Rectangle bounds, int rowIndex)
        {
            GridDrawCellEventArgs e = new GridDrawCellEventArgs(g, bounds, rowIndex, 1, new GridStyleInfo());
            if (DrawCell != null) DrawCell(this, e);
            return e.Cancel;
        }
    }

    public class GridDropDownGridListControlCellRenderer : GridCellRendererBase
    {
        public GridDropDownGridListControlCellRenderer(GridControlBase control, GridCellModelBase model) : base(control, model) { ListControlPart = new GridDropDownGridListControlPart(); }
        public GridDropDownGridListControlPart ListControlPart { get; private set; }
    }

    public class GridGenericControlCellRenderer : GridCellRendererBase
    {
        public GridGenericControlCellRenderer(GridControlBase control, GridCellModelBase model) : base(control, model) { }
    }
}

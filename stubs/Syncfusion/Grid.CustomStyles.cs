// Stand-in additions for 039_VelneNia: custom style properties kept on a GridStyleInfo, the validate-string event
// of the cell grid, and the data-bound grid.
using System;
using System.Collections.Generic;
using Syncfusion.Styles;

namespace Syncfusion.Styles
{
    /// <summary>A named custom property that a style can hold a value for.</summary>
    public class StyleInfoProperty
    {
        public StyleInfoProperty(Type componentType, string propertyName)
        {
            ComponentType = componentType;
            PropertyName = propertyName;
        }
        public Type ComponentType { get; private set; }
        public string PropertyName { get; private set; }
    }
}

namespace Syncfusion.Windows.Forms.Grid
{
    public partial class GridStyleInfo
    {
        private static readonly GridStyleInfo s_default = new GridStyleInfo();
        private Dictionary<StyleInfoProperty, object> m_custom;
        /// <summary>The style every new style falls back to.</summary>
        public static GridStyleInfo Default { get { return s_default; } }
        /// <summary>Value of a custom property: this style's own, else the default style's.</summary>
        public object GetValue(StyleInfoProperty property)
        {
            object value;
            if (m_custom != null && m_custom.TryGetValue(property, out value)) return value;
            return this != s_default ? s_default.GetValue(property) : null;
        }
        public void SetValue(StyleInfoProperty property, object value)
        {
            if (m_custom == null) m_custom = new Dictionary<StyleInfoProperty, object>();
            m_custom[property] = value;
        }
    }

    /// <summary>Base of a typed view over a style's custom properties.</summary>
    public abstract class GridStyleInfoCustomProperties
    {
        protected GridStyleInfo style;
        protected GridStyleInfoCustomProperties(GridStyleInfo style) { this.style = style; }
        protected GridStyleInfoCustomProperties() : this(new GridStyleInfo()) { }
        public GridStyleInfo StyleInfo { get { return style; } }
        protected static StyleInfoProperty CreateStyleInfoProperty(Type componentType, string propertyName)
        {
            return new StyleInfoProperty(componentType, propertyName);
        }
    }

    /// <summary>The text of the current cell before it is stored; Cancel keeps the cell in edit mode.</summary>
    public class GridCurrentCellValidateStringEventArgs : System.ComponentModel.CancelEventArgs
    {
        public GridCurrentCellValidateStringEventArgs(string text) { Text = text; }
        public string Text { get; private set; }
    }
    public delegate void GridCurrentCellValidateStringEventHandler(object sender, GridCurrentCellValidateStringEventArgs e);

    public partial class GridControl
    {
        public event GridCurrentCellValidateStringEventHandler CurrentCellValidateString;
    }

    /// <summary>Grid bound to a data source.</summary>
    public partial class GridDataBoundGrid : GridControl
    {
    }
}

namespace Syncfusion.Windows.Forms
{
    /// <summary>Look of a control's scroll bars.</summary>
    public enum OfficeScrollBars { Default, None, Office2007, Office2010, Metro, Standard }
}

namespace Syncfusion.Windows.Forms.Grid
{
    public enum GridSortBehavior { None, SingleClick, DoubleClick }

    public partial class GridControl
    {
        public Syncfusion.Windows.Forms.OfficeScrollBars GridOfficeScrollBars { get; set; }
    }

    public partial class GridModelOptions
    {
        /// <summary>Whether the headers of the current row and column are drawn marked.</summary>
        public bool MarkColHeader { get; set; }
        public bool MarkRowHeader { get; set; }
    }

    public partial class GridModel
    {
        /// <summary>While set, code may change read-only cells.</summary>
        public bool IgnoreReadOnly { get; set; }
    }

    public partial class GridDataBoundGrid
    {
        public bool AllowDragSelectedCols { get; set; }
        public bool IsSpreadsheetFillSeries { get; set; }
        public bool OptimizeInsertRemoveCells { get; set; }
        public GridSortBehavior SortBehavior { get; set; }
        public bool SpreadsheetLikeSelection { get; set; }
        public bool UseListChangedEvent { get; set; }
    }
}

namespace Syncfusion.XlsIO
{
    /// <summary>A tab of a workbook: its name.</summary>
    public interface ITabSheet
    {
        string Name { get; }
    }
    public partial interface IWorksheet : ITabSheet { }
}

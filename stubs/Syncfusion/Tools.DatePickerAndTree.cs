// Stand-in of Syncfusion tools (Syncfusion.Windows.Forms.Tools) used by the EA viewer and the
// interchange scheduler: date picker, tool strip, tree view, numeric text boxes and a status
// panel over the standard WinForms controls, with called members only.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms
{
    public enum ButtonAppearance { Classic, Office2003, Office2007, Metro }
}

namespace Syncfusion.Windows.Forms.Tools
{
    public enum CaptionTextStyle { Plain, Etched }

    public partial class ComboBoxAdv
    {
        public partial class ImageIndexItem
        {
            public ImageIndexItem(ComboBoxAdv owner, string text) : this(owner, text, -1) { }
        }
        public bool IgnoreThemeBackground { get; set; }
        public bool SuppressDropDownEvent { get; set; }
    }

    /// <summary>A button of the month calendar.</summary>
    public class CalendarButton : Button
    {
        public ButtonAppearance Appearance { get; set; }
        public bool UseVisualStyle { get; set; }
    }

    /// <summary>The month calendar of a DateTimePickerAdv.</summary>
    public class MonthCalendarAdv : Control, ISupportInitialize
    {
        public bool AllowMultipleSelection { get; set; }
        public int BottomHeight { get; set; } = 20;
        public CultureInfo Culture { get; set; } = CultureInfo.CurrentCulture;
        public Font DaysFont { get; set; }
        public Font HeaderFont { get; set; }
        public Font WeekFont { get; set; }
        public Color HeaderEndColor { get; set; }
        public Color HeaderStartColor { get; set; }
        public Syncfusion.Drawing.BrushInfo WeekInterior { get; set; }
        public DateTime MinValue { get; set; } = DateTime.MinValue;
        public DateTime MaxValue { get; set; } = DateTime.MaxValue;
        public CalendarButton NoneButton { get; } = new CalendarButton();
        public CalendarButton TodayButton { get; } = new CalendarButton();
        public DateTime[] SelectedDates { get; set; } = new DateTime[0];
        public bool SizeToFit { get; set; }
        public VisualStyle Style { get; set; }
        public bool ThemedEnabledScrollButtons { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A date and time picker over the standard DateTimePicker.</summary>
    public class DateTimePickerAdv : DateTimePicker, ISupportInitialize
    {
        public MonthCalendarAdv Calendar { get; } = new MonthCalendarAdv();
        public Color BorderColor { get; set; }
        public Size CalendarSize { get; set; } = new Size(190, 174);
        public CultureInfo Culture { get; set; } = CultureInfo.CurrentCulture;
        public Image DropDownImage { get; set; }
        public bool NoneButtonVisible { get; set; }
        public bool UseCurrentCulture { get; set; }
        public bool ShowDropButton { get; set; } = true;
        public bool IsNullDate { get; set; }
        public DateTime MinValue { get; set; } = DateTime.MinValue;
        public VisualStyle Style { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class ToolStripEx : ToolStrip
    {
        public CaptionTextStyle CaptionTextStyle { get; set; }
        public Image Image { get; set; }
        public bool Office12Mode { get; set; }
        public bool ShowCaption { get; set; }
        public bool ShowLauncher { get; set; }
    }

    /// <summary>A tool strip item that holds other items in a panel.</summary>
    public class ToolStripPanelItem : ToolStripControlHost
    {
        private readonly ToolStrip m_strip;
        public ToolStripPanelItem() : this(new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, AutoSize = true }) { }
        private ToolStripPanelItem(ToolStrip strip) : base(strip) { m_strip = strip; }
        public ToolStripItemCollection Items { get { return m_strip.Items; } }
        public bool ShowItemToolTips { get { return m_strip.ShowItemToolTips; } set { m_strip.ShowItemToolTips = value; } }
        public bool Transparent { get; set; }
        public int RowCount { get; set; } = 1;
        public bool UseCustomLayout { get; set; }
    }

    public class TreeNodeAdvStyleInfo
    {
        public bool CheckBoxTickThickness { get; set; }
        public bool EnsureDefaultOptionedChild { get; set; }
        public bool IntermediateCheckColor { get; set; }
        public bool OptionButtonColor { get; set; }
        public bool ShowCheckBox { get; set; }
        public bool InteractiveCheckBox { get; set; }
        public bool ShowOptionButton { get; set; }
        public Color TextColor { get; set; }
    }

    public class StyleNamePair
    {
        public StyleNamePair(string name, TreeNodeAdvStyleInfo style) { Name = name; Style = style; }
        public string Name { get; private set; }
        public TreeNodeAdvStyleInfo Style { get; private set; }
    }

    // TreeNodeAdv, TreeNodeAdvCollection and TreeViewAdv stand in TreeGroupBar.cs; these are
    // the members the EA viewer and the scheduler add.
    public partial class TreeNodeAdv
    {
        public TreeNodeAdv(string text, TreeNodeAdv[] children) : this(text) { if (children != null) Nodes.AddRange(children); }
        public bool Checked { get; set; }
        public CheckState CheckState { get { return Checked ? CheckState.Checked : CheckState.Unchecked; } set { Checked = value != CheckState.Unchecked; } }
        public bool ShowCheckBox { get; set; }
        public bool Visible { get; set; } = true;
        public Color TextColor { get; set; }
        public int Index { get { return Parent == null ? -1 : Parent.Nodes.IndexOf(this); } }
        public override string ToString() { return Text; }
    }

    public partial class TreeViewAdv
    {
        public List<StyleNamePair> BaseStylePairs { get; } = new List<StyleNamePair>();
        public bool InteractiveCheckBoxes { get; set; }
        public bool ShowCheckBoxes { get; set; }
        public BorderStyle BorderStyle { get; set; }
        public void BeginUpdate() { }
        public void EndUpdate() { }
    }

    /// <summary>A text box holding a whole number between MinValue and MaxValue.</summary>
    public partial class IntegerTextBox : TextBox, ISupportInitialize
    {
        private long m_value;
        public long IntegerValue
        {
            get { return m_value; }
            set { m_value = Math.Max(MinValue, Math.Min(MaxValue, value)); Text = m_value.ToString(CultureInfo.CurrentCulture); }
        }
        public long MinValue { get; set; } = long.MinValue;
        public long MaxValue { get; set; } = long.MaxValue;
        public bool NegativeInputPendingOnSelectAll { get; set; }
        public string NullString { get; set; }
        public string OverflowIndicatorToolTipText { get; set; }
        protected override void OnTextChanged(EventArgs e)
        {
            long v;
            if (long.TryParse(Text, NumberStyles.Integer, CultureInfo.CurrentCulture, out v)) m_value = v;
            base.OnTextChanged(e);
        }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A text box holding a number between MinValue and MaxValue; DoubleValueChanged follows each change.</summary>
    public partial class DoubleTextBox : TextBox, ISupportInitialize
    {
        private double m_value;
        public double DoubleValue
        {
            get { return m_value; }
            set { Text = value.ToString(CultureInfo.CurrentCulture); }
        }
        public double MinValue { get; set; } = double.MinValue;
        public double MaxValue { get; set; } = double.MaxValue;
        public bool NegativeInputPendingOnSelectAll { get; set; }
        public string NullString { get; set; }
        public string OverflowIndicatorToolTipText { get; set; }
        public event EventHandler DoubleValueChanged;
        protected override void OnTextChanged(EventArgs e)
        {
            double v;
            if (double.TryParse(Text, NumberStyles.Float, CultureInfo.CurrentCulture, out v) && v != m_value)
            {
                m_value = Math.Max(MinValue, Math.Min(MaxValue, v));
                if (DoubleValueChanged != null) DoubleValueChanged(this, EventArgs.Empty);
            }
            base.OnTextChanged(e);
        }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class StatusBarAdvPanel : Label, ISupportInitialize
    {
        public HorizontalAlignment Alignment { get; set; }
        public Color BorderColor { get; set; }
        public bool SizeToContent { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }
}

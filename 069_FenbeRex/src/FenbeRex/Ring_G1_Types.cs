using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using LorraTix;

namespace FenbeRex
{
    /// <summary>
    /// Mode an axis is drawn in, set with or without a zone mapping; no caller names a mode.
    /// </summary>
    [Serializable]
    public enum AxisMode
    {
    }

    /// <summary>
    /// What an element's automatic voltage shift is taken from: the kind of element decides which
    /// side of it (power, secondary, starting, protected zone) gives the shift voltage.
    /// </summary>
    [Serializable]
    public enum AutoShiftUsageKind
    {
        NotDefined,
        AutoShiftOnly,
        AutoShiftKV,
        Power,
        Secondary,
        CanFrom,
        GFD_ASU_STARTING,
        ProtectiveZone,
        istShiftForFault,
    }

    /// <summary>
    /// Where a point of an integrated curve lies on its segment.
    /// </summary>
    public enum EndpointType
    {
        Start,
        End,
        Intersection,
    }

    /// <summary>
    /// Index of a child element's properties in the properties of a universal relay (the order of
    /// its property table; no caller names a slot).
    /// </summary>
    public enum PropertySlot
    {
    }

    /// <summary>
    /// Index of the child of a trip curve whose properties are asked for (no caller names one).
    /// </summary>
    public enum PropertyKey
    {
    }

    /// <summary>
    /// Marks a property that a property grid shows as an empty row (a spacer between groups).
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
    public sealed class BlankPropertyAttribute : Attribute
    {
    }

    /// <summary>
    /// Block of grid cells: the columns From..To of every row from FirstRow down.
    /// </summary>
    public class CellRange
    {
        private readonly int m_FromColumn;
        private readonly int m_ToColumn;
        private readonly int m_FirstRow;

        public CellRange(int FromColumn, int ToColumn, int FirstRow)
        {
            m_FromColumn = FromColumn;
            m_ToColumn = ToColumn;
            m_FirstRow = FirstRow;
        }

        /// <summary>
        /// true when the cell at Column, Row lies in the range
        /// </summary>
        internal bool a(int Column, int Row)
        {
            return 0 <= m_FromColumn && m_FromColumn <= Column && Column <= m_ToColumn && m_FirstRow <= Row;
        }
    }

    /// <summary>
    /// Lines of a legend block made from its format texts: the "{Name}" templates are filled from
    /// the owner's properties, and the lines of a tag switched off are hidden.
    /// </summary>
    public class ForcedStringSet : EquationSetBase
    {
        private readonly CTagTextProperties m_Properties;

        public ForcedStringSet(CTagTextProperties Properties)
            : base(null == Properties || null == Properties.m_FormatText ? new ArrayList() : Properties.m_FormatText)
        {
            m_Properties = Properties;
        }

        public Font Font
        {
            get { return null == m_Properties || null == m_Properties.m_Font ? new Font("Arial", 8.0f) : m_Properties.m_Font.GetFont(); }
        }

        /// <summary>
        /// The element or graph whose properties fill the templates.
        /// </summary>
        public void SetOwner(IProjectNode Owner)
        {
            SetSource(Owner);
            Rebuild();
        }

        /// <summary>
        /// Shows or hides the lines of a tag.
        /// </summary>
        public void SetSelection(string Tag, bool Visible)
        {
            SetTagAndUpdate(Tag, Visible);
        }

        /// <summary>
        /// A value the templates name changed: the lines show the new value.
        /// </summary>
        public void OnTemplatesChanged(object sender, string Tag, object Value)
        {
            SetPropertyValue(Tag, Value);
        }

        public string[] FormatTextLines
        {
            get { return DisplayStrings ?? new string[0]; }
        }

        /// <summary>
        /// Size of the lines drawn with the font in the given width.
        /// </summary>
        public SizeF MeasureDisplay(Graphics g, float Width, StringFormat Format)
        {
            string[] lines = FormatTextLines;
            if (0 == lines.Length)
            {
                return SizeF.Empty;
            }
            using (Font font = Font)
            {
                return g.MeasureString(string.Join("\n", lines), font, (int)Math.Max(1f, Width), Format);
            }
        }
    }

    /// <summary>
    /// Combo box of an editor panel that shows a changed value in the verify colour.
    /// </summary>
    public class ChangeTrackingComboBox : ComboBox, IEditorPanel
    {
        private bool m_Changed;
        private bool m_DisplayChanges;
        private bool m_DisplayOnly;
        private Color m_VerifyColor = Color.Red;
        private Color m_NormalColor = SystemColors.WindowText;
        private Color m_NormalBackColor = SystemColors.Window;

        public int[] Permissions { get; set; }
        public bool CheckerMode { get; set; }

        public Color VerifyColor
        {
            get { return m_VerifyColor; }
            set { m_VerifyColor = value; ApplyColors(); }
        }

        public Color NormalColor
        {
            get { return m_NormalColor; }
            set { m_NormalColor = value; ApplyColors(); }
        }

        public Color NormalBackColor
        {
            get { return m_NormalBackColor; }
            set { m_NormalBackColor = value; ApplyColors(); }
        }

        public bool DisplayOnly
        {
            get { return m_DisplayOnly; }
            set { m_DisplayOnly = value; Enabled = !value; }
        }

        public bool DisplayChanges
        {
            get { return m_DisplayChanges; }
            set { m_DisplayChanges = value; ApplyColors(); }
        }

        public bool Changed
        {
            get { return m_Changed; }
            set { m_Changed = value; ApplyColors(); }
        }

        public void SetEnvironment(int[] Permissions, bool CheckerMode, bool DisplayChanges)
        {
            this.Permissions = Permissions;
            this.CheckerMode = CheckerMode;
            this.DisplayChanges = DisplayChanges;
        }

        public void BeginInit() { }

        public void EndInit() { ApplyColors(); }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            m_Changed = true;
            ApplyColors();
            base.OnSelectedIndexChanged(e);
        }

        private void ApplyColors()
        {
            ForeColor = m_Changed && m_DisplayChanges ? m_VerifyColor : m_NormalColor;
            BackColor = m_NormalBackColor;
        }
    }

    /// <summary>
    /// Grid column whose cells hold a check box followed by a text (the id of the row).
    /// </summary>
    public class CheckBoxTextColumn : DataGridViewCheckBoxColumn
    {
        public CheckBoxTextColumn()
        {
            CellTemplate = new CheckBoxTextCell();
        }
    }

    /// <summary>
    /// Check box cell that draws its text beside the box; a disabled cell can't be checked.
    /// </summary>
    public class CheckBoxTextCell : DataGridViewCheckBoxCell
    {
        private bool m_Enabled = true;

        public string Text { get; set; }

        public bool Enabled
        {
            get { return m_Enabled; }
            set { m_Enabled = value; ReadOnly = !value; }
        }

        public override object Clone()
        {
            CheckBoxTextCell cell = (CheckBoxTextCell)base.Clone();
            cell.Text = Text;
            cell.m_Enabled = m_Enabled;
            return cell;
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
            DataGridViewElementStates elementState, object value, object formattedValue, string errorText,
            DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, elementState, value, formattedValue, errorText,
                cellStyle, advancedBorderStyle, paintParts);
            if (!string.IsNullOrEmpty(Text))
            {
                Rectangle box = new Rectangle(cellBounds.X + 20, cellBounds.Y, Math.Max(0, cellBounds.Width - 20), cellBounds.Height);
                TextRenderer.DrawText(graphics, Text, cellStyle.Font, box, m_Enabled ? cellStyle.ForeColor : SystemColors.GrayText,
                    TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
            }
        }
    }
}

namespace LorraTix
{
    /// <summary>
    /// Trip output of a universal relay: the curves (times per fault point) of one group.
    /// </summary>
    public class CurveGroup
    {
        public List<CurvePoint> Curves = new List<CurvePoint>();

        internal List<CurvePoint> cqs
        {
            get { return Curves; }
        }
    }

    /// <summary>
    /// One output of a universal relay's trip group: the device it trips, the fault it is for (a
    /// CoordinationFaultEnum value; Count for none) and the operating time read from the study.
    /// </summary>
    public class CurvePoint
    {
        public RenvaRex.DBID DeviceId = RenvaRex.DBID.DefaultDBID;
        public int FaultType = (int)CoordinationFaultEnum.Phase;
        public float OperatingTime;

        internal RenvaRex.DBID a
        {
            get { return DeviceId; }
        }

        internal int cqo
        {
            get { return FaultType; }
        }

        internal float cqp
        {
            get { return OperatingTime; }
        }
    }

    /// <summary>
    /// Index of a child element's properties in the properties of an inline overload relay.
    /// </summary>
    public enum PropertyIndex
    {
        OverLoadPhase = 0,
        OverLoadGround,
        Jam,
        OverLoadAccel,
        FaultArrow3Phase,
        FaultArrowLG,
        FaultArrow3PhaseMin,
        FaultArrowLGMin,
    }

    /// <summary>
    /// Child elements of a generator whose default properties are loaded one by one.
    /// </summary>
    public enum ElementSlot
    {
        SlopeLine = 0,
        TotalDecrement,
        AcDecrement,
        FlaMarker,
        StatorDamageCurve,
        ExcitationPoint,
    }
}

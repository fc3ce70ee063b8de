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
        internal bool ContainsCell(int Column, int Row)
        {
            return 0 <= m_FromColumn && m_FromColumn <= Column && Column <= m_ToColumn && m_FirstRow <= Row;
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

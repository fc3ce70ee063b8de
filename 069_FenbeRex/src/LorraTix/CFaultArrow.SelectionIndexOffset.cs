using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using FenbeRex;

namespace LorraTix
{
    /// <summary>
    /// The rest of the fault arrow: what kind of fault it shows, its construction, and its shape,
    /// a vertical line at the fault current from the top of the plot down to the arrow head.
    /// </summary>
    public partial class CFaultArrow
    {
        protected FaultArrowKind m_FaultArrowType = FaultArrowKind.Undefined;
        protected FaultArrowKind m_CTFaultType = FaultArrowKind.Undefined;
        protected ArrowLocationKind m_ArrowLocation = ArrowLocationKind.First;
        protected ArrowDirection m_ArrowDirection = ArrowDirection.Down;
        protected FaultSide2 m_FaultValueType = FaultSide2.None;

        public CFaultArrow(CGraphElementProperties Properties, CoordinationFaultEnum TripFaultType, FaultArrowKind FaultArrowType, ArrowLocationKind ArrowLocation)
            : base(Properties)
        {
            m_TripFaultType = TripFaultType;
            m_FaultType = TripFaultType;
            m_FaultArrowType = FaultArrowType;
            m_CTFaultType = FaultArrowType;
            m_ArrowLocation = ArrowLocation;
            m_PathArrowHead = new GraphicsPath();
            m_ArrowHeadLinePen = new Pen(Color.Black, 1f);
            LinePen = this.Properties.PenColorObject;
            FillBrush = this.Properties.BrushColorObject;
            if (null == this.Properties.m_ExtraProps)
                this.Properties.m_ExtraProps = new System.Collections.Hashtable();
            if (!this.Properties.m_ExtraProps.ContainsKey(UserPositionedArrowKey))
                this.Properties.m_ExtraProps[UserPositionedArrowKey] = false;
            if (!this.Properties.m_ExtraProps.ContainsKey(ShortCircuitValueKey))
                this.Properties.m_ExtraProps[ShortCircuitValueKey] = 0f;
            InitializeLabel();
        }

        public CFaultArrow(CGraphElement Owner, CGraphElementProperties Properties, string FaultID, CoordinationFaultEnum TripFaultType, FaultArrowKind FaultArrowType)
            : this(Owner, Properties, FaultID, TripFaultType, FaultArrowType, ArrowLocationKind.First)
        {
        }

        public CFaultArrow(GraphElementGroup Owner, CGraphElementProperties Properties, string FaultID, CoordinationFaultEnum TripFaultType, FaultArrowKind FaultArrowType)
            : this(Owner, Properties, FaultID, TripFaultType, FaultArrowType, ArrowLocationKind.First)
        {
        }

        /// <summary>
        /// 1 for the arrows of the minimum fault currents, 0 for the maximum ones: the minimum
        /// arrows come after the maximum ones of the same kind in their element's list.
        /// </summary>
        internal int SelectionIndexOffset;

        /// <summary>The head stands 10% under the top of the Y axis until the user moves it.</summary>
        internal float DefaultArrowHead
        {
            get { return YAxisMaxValue / CFaultArrow.RangeMargin; }
        }

        internal FaultArrowKind FaultArrowType
        {
            get { return m_FaultArrowType; }
        }

        /// <summary>"Sym" or "Asym" (nothing for user-defined currents), shown in the label.</summary>
        [Editable]
        public virtual string FaultValueTypeString
        {
            get { return FaultSymmetryLabels[(int)m_FaultValueType]; }
        }

        /// <summary>Phase, ground or sensitive ground: the relay element the arrow is for.</summary>
        [Editable]
        public virtual string FaultCalculationType
        {
            get { return FaultArrowKind.Undefined == m_FaultArrowType ? string.Empty : FaultTypeLabels[(int)m_FaultArrowType]; }
        }

        #region Shape
        internal override PointF DefaultChainStartpoint
        {
            get { return new PointF(ShortCircuitCurrent, YAxisMaxValue); }
        }

        internal override PointF DefaultChainEndpoint
        {
            get { return new PointF(ShortCircuitCurrent, GetCurrentUnit()); }
        }

        internal override PointF[] CalculateDataPoints(PointF ptStart, PointF ptEnd)
        {
            if (!CMathLib.ValidLogFloat(ptStart.X) || 0 >= ptStart.X)
                return null;
            return new PointF[] { ptStart, ptEnd };
        }

        /// <summary>The line's path, then the head: s_ArrowHead scaled to the head size, its point on the line's end.</summary>
        internal override void UpdatePath(Size ptOffset, bool bDescend)
        {
            base.UpdatePath(ptOffset, bDescend);
            m_PathArrowHead.Reset();
            PointF[] points = DisplayPoints;
            if (points == null || points.Length < 2)
                return;
            PointF tip = points[points.Length - 1];
            float sign = ArrowDirection.Up == m_ArrowDirection ? 1f : -1f;
            PointF[] head = new PointF[s_ArrowHead.Length];
            for (int i = 0; i < head.Length; i++)
            {
                // The outline's apex (0, -4) becomes the tip; its base lies ArrowHeadWidth behind it.
                float x = s_ArrowHead[i].X * ArrowHeadDepth / 2f;
                float y = (s_ArrowHead[i].Y + 4f) * sign * ArrowHeadWidth / 4f;
                head[i] = new PointF(tip.X + ptOffset.Width + x, tip.Y + ptOffset.Height - y);
            }
            m_PathArrowHead.AddPolygon(head);
        }
        #endregion
    }
}

using System.Drawing;

namespace FenbeRex
{
    /// <summary>
    /// The value a curve or line stands at when it is dragged, the range it may be dragged in,
    /// and the pickups a curve reports: the base of chain lines, pickups, delay curves and bands.
    /// </summary>
    public partial class CurveElement2
    {
        private float m_CurrentValue = LorraTix.CGraphElement.UnknownValue;
        private float m_LowerBound = float.MinValue;
        private float m_UpperBound = float.MaxValue;

        /// <summary>
        /// The value the line stands at (a current or a time, by the kind of line).
        /// </summary>
        internal virtual float CurrentValue
        {
            get { return m_CurrentValue; }
            set { m_CurrentValue = value; }
        }

        internal virtual float LowerBound
        {
            get { return m_LowerBound; }
            set { m_LowerBound = value; }
        }

        internal virtual float UpperBound
        {
            get { return m_UpperBound; }
            set { m_UpperBound = value; }
        }

        /// <summary>
        /// The value the line takes when its handle is dragged to pt; the base keeps the value.
        /// </summary>
        internal virtual float GetAdjustmentValue(PointF pt)
        {
            return CurrentValue;
        }

        /// <summary>The lowest pickup of the curve: the current it starts at.</summary>
        internal virtual float MinimumPickup
        {
            get { return MinimumXValue; }
        }

        /// <summary>The highest pickup; a single curve has one.</summary>
        internal virtual float MaximumPickup
        {
            get { return MinimumPickup; }
        }

        /// <summary>
        /// Whether a previous curve at the same values as this one is hidden by it; a plain curve
        /// hides only a curve that lies above it.
        /// </summary>
        internal virtual bool ObscureEqualValues
        {
            get { return false; }
        }

        /// <summary>The value the line stands at, scaled to the axes (NominalToAxis).</summary>
        internal virtual float LocalScaledCurrentValue
        {
            get { return NominalToAxis(CurrentValue); }
        }

        /// <summary>The data points of the curve.</summary>
        internal PointF[] Data
        {
            get { return DataPoints; }
        }

        /// <summary>The element this one is chained to before it (enabled or not).</summary>
        internal CurveElement2 Previous
        {
            get { return PreviousBandRef; }
        }

        /// <summary>The element chained after this one (enabled or not).</summary>
        internal CurveElement2 Next
        {
            get { return NextBandRef; }
        }

        internal PointF Last
        {
            get { return LastPoint; }
        }

        internal PointF GetLastPoint()
        {
            return LastPoint;
        }

        /// <summary>
        /// The first data point past the start of the chain: where an arc that joins the previous
        /// curve to this one may end at the latest.
        /// </summary>
        internal PointF GetPointBefore()
        {
            PointF[] points = DataPoints;
            if (null != points)
            {
                foreach (PointF pt in points)
                {
                    if (pt.X > ChainStartValue.X)
                        return pt;
                }
            }
            return LastPoint;
        }

        /// <summary>
        /// The last data point before the end of the chain: where an arc that joins this curve to
        /// the next one may begin at the earliest.
        /// </summary>
        internal PointF GetPointAfter()
        {
            PointF[] points = DataPoints;
            if (null != points)
            {
                for (int i = points.Length - 1; i >= 0; --i)
                {
                    if (points[i].X < ChainEndValue.X)
                        return points[i];
                }
            }
            return FirstPoint;
        }
    }
}

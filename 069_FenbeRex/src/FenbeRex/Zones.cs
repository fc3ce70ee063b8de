using System.Drawing;
using LorraTix;

namespace FenbeRex
{
    /// <summary>
    /// One zone of a distance relay's R-X characteristic: its number, its reach as a ratio of the
    /// relay's rating, whether it trips instantaneously, and the points of its outline (the
    /// computed ones and the averaged ones that are drawn). The relay sets the parameters and
    /// each kind of zone works its points out in UpdateParameters.
    /// </summary>
    public abstract partial class ZoneElement2 : CurveElement2
    {
        internal int ZoneNo;
        internal float RatingRatio = 1.0f;
        internal bool InstTrip;
        protected PointF[] AveragePoints = new PointF[0];

        protected ZoneElement2(CGraphElementProperties Properties)
            : base(Properties)
        {
        }

        /// <summary>
        /// Draws the zone in the given colour.
        /// </summary>
        protected void SetLineColor(Color LineColor)
        {
            float width = null == LinePen ? 1.0f : LinePen.Width;
            LinePen = new Pen(LineColor, width);
        }

        /// <summary>
        /// Works the outline out from the relay's settings; a zone without settings keeps its
        /// points.
        /// </summary>
        internal virtual void UpdateParameters()
        {
        }

        internal void CopyFrom(ZoneElement2 Other)
        {
            base.Copy(Other);
            ZoneNo = Other.ZoneNo;
            RatingRatio = Other.RatingRatio;
            InstTrip = Other.InstTrip;
            DataPoints = null == Other.DataPoints ? null : (PointF[])Other.DataPoints.Clone();
            AveragePoints = null == Other.AveragePoints ? null : (PointF[])Other.AveragePoints.Clone();
        }
    }

    /// <summary>
    /// Shape of an arc (mho) relay's characteristic; no caller names a shape.
    /// </summary>
    public enum ArcStyle
    {
    }

    /// <summary>
    /// Shape of a line (reactance) relay's characteristic; no caller names a shape.
    /// </summary>
    public enum LineStyle2
    {
    }

    public partial class ArcRelay
    {
        protected ArcStyle m_ArcStyle;
    }

    public partial class LineRelay
    {
        protected LineStyle2 m_LineStyle;
    }

    /// <summary>
    /// Trip curve piece of a solid-state trip unit sized by its parent (short-time and
    /// instantaneous pickups): it carries the two bands that bracket it.
    /// </summary>
    public abstract partial class di : dc
    {
        protected TripCurveBand m_MinimumTrip;
        protected TripCurveBand m_MaximumTrip;

        protected di(ProtectionCoordinationElement ParentSST)
            : base(ParentSST)
        {
        }

        internal override CurveElement2 MinimumTrip
        {
            get { return m_MinimumTrip; }
        }

        internal override CurveElement2 MaximumTrip
        {
            get { return m_MaximumTrip; }
        }
    }
}

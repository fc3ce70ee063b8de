using System.Drawing;

namespace LorraTix
{
    public partial class ZoneEvaluationVisitor
    {
        /// <summary>
        /// Where a segment of an integrated curve lies against a base curve (FindViolation): Right
        /// or Left from the nearest points at equal time, Above or Below from the nearest points at
        /// equal current, with the ratios of the segment's current (xHor) and time (yVer) to the
        /// base curve's there. Direction (the extreme value, +1 or -1) is the side the nearest
        /// points are searched on; a trimmed segment counts only up to its clipping current.
        /// Where that side gives no position, BackPosition is the one found on the other side.
        /// </summary>
        private void GetRelativePosition(CGraphElement BaseCurve, IntegratedCurveSegment Segment, double Direction, out uint Position, out float xHor, out float yVer, bool TrimEnd, out uint BackPosition)
        {
            Position = FindRelativePosition(BaseCurve, Segment, Direction, TrimEnd, out xHor, out yVer);
            BackPosition = Unknown;
            if (Unknown == Position)
            {
                float backHor, backVer;
                BackPosition = FindRelativePosition(BaseCurve, Segment, -Direction, TrimEnd, out backHor, out backVer);
            }
        }

        private static uint FindRelativePosition(CGraphElement BaseCurve, IntegratedCurveSegment Segment, double Direction, bool TrimEnd, out float xHor, out float yVer)
        {
            uint position = Unknown;
            xHor = 0;
            yVer = 0;
            PointF[] points;
            if (Segment.GetNearestPointsX(BaseCurve, Direction, out points) && WithinSegment(Segment, points[0], TrimEnd) && 0 < points[1].X)
            {
                xHor = points[0].X / points[1].X;
                if (1 < xHor) position |= Right;
                else if (xHor < 1) position |= Left;
            }
            if (Segment.GetNearestPointsY(BaseCurve, Direction, out points) && WithinSegment(Segment, points[0], TrimEnd) && 0 < points[1].Y)
            {
                yVer = points[0].Y / points[1].Y;
                if (1 < yVer) position |= Above;
                else if (yVer < 1) position |= Below;
            }
            return position;
        }

        /// <summary>A point of a trimmed segment counts only up to the segment's clipping current.</summary>
        private static bool WithinSegment(IntegratedCurveSegment Segment, PointF Point, bool TrimEnd)
        {
            return !TrimEnd || Point.X <= Segment.ClipCurrent;
        }
    }
}

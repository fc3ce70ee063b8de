using System;
using System.Drawing;

namespace LorraTix
{
    public partial class IntegratedCurveSegment
    {
        /// <summary>
        /// First measurement point at the segment's shortest time (the end of its fall).
        /// Its X equals that of m_LastMaximumMeasurementPoint when the segment ends in a vertical drop.
        /// </summary>
        internal PointF m_LastMinimumMeasurementPoint
        {
            get
            {
                PointF[] points = PointsForIntegration;
                PointF result = PointF.Empty;
                if (null != points && 0 < points.Length)
                {
                    result = points[0];
                    foreach (PointF pt in points)
                    {
                        if (pt.Y < result.Y)
                        {
                            result = pt;
                        }
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// First measurement point at the segment's highest current.
        /// </summary>
        internal PointF m_LastMaximumMeasurementPoint
        {
            get
            {
                PointF[] points = PointsForIntegration;
                PointF result = PointF.Empty;
                if (null != points && 0 < points.Length)
                {
                    result = points[0];
                    foreach (PointF pt in points)
                    {
                        if (pt.X > result.X)
                        {
                            result = pt;
                        }
                    }
                }
                return result;
            }
        }

        /// <summary>Longest time of the segment's measurement points; UnknownValue when it has none.</summary>
        internal float MaximumMeasurementYValue
        {
            get
            {
                PointF[] points = PointsForIntegration;
                if (null == points || 0 == points.Length)
                {
                    return UnknownValue;
                }
                float max = float.MinValue;
                foreach (PointF pt in points)
                {
                    max = Math.Max(max, pt.Y);
                }
                return max;
            }
        }

        /// <summary>Shortest time of the segment's measurement points; UnknownValue when it has none.</summary>
        internal float MinimumMeasurementYValue
        {
            get
            {
                PointF[] points = PointsForIntegration;
                if (null == points || 0 == points.Length)
                {
                    return UnknownValue;
                }
                float min = float.MaxValue;
                foreach (PointF pt in points)
                {
                    min = Math.Min(min, pt.Y);
                }
                return min;
            }
        }
    }
}

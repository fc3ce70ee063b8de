using System.Collections;
using System.Collections.Generic;

namespace FenbeRex
{
    public abstract partial class IntegratedCurveElement
    {
        /// <summary>
        /// Turns the points of GetMeasuredYValue (curve starts, ends, joints and intersections)
        /// into the segments of the combined curve: the points are taken in order (X rising, Y
        /// falling at one X), and each one ends a segment from the earlier open point that
        /// shares a curve with it (FindSegment); after a segment the combined curve goes on from
        /// that point alone. Zero-length segments are dropped (AddSegment).
        /// </summary>
        protected ArrayList FilterIntecepts(ArrayList Points, float XVoltage)
        {
            ArrayList segments = new ArrayList();
            if (null == Points || 0 == Points.Count)
            {
                return segments;
            }
            List<CurvePoint> sorted = new List<CurvePoint>();
            foreach (CurvePoint pt in Points)
            {
                sorted.Add(pt);
            }
            sorted.Sort();

            List<CurvePoint> allPts = new List<CurvePoint>();
            float ymin = float.MaxValue;
            float xmax = 0f;
            foreach (CurvePoint vdEnd in sorted)
            {
                CurvePoint vdStart = FindSegment(allPts, vdEnd);
                if (null != vdStart)
                {
                    AddSegment(segments, new CurveSegment(vdStart, vdEnd), ref ymin, ref xmax);
                    allPts.Clear();
                }
                if (!allPts.Contains(vdEnd))
                {
                    allPts.Add(vdEnd);
                }
            }
            return segments;
        }

        protected partial class CurveSegment
        {
            /// <summary>
            /// True when either end is an open end (a start or an end, not a joint) of a curve
            /// that is fixed to the axis.
            /// </summary>
            public bool ConnectsToAxis()
            {
                return IsAxisEnd(this.Start) || IsAxisEnd(this.End);
            }

            private static bool IsAxisEnd(CurvePoint Point)
            {
                CurveElement2 curve = null == Point.FirstElement ? Point.SecondElement : (null == Point.SecondElement ? Point.FirstElement : null);
                return null != curve && curve.IsFixedToAxis();
            }
        }
    }
}

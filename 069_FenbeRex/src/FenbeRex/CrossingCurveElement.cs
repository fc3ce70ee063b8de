/*
 * Finds where this tabulated curve crosses another curve and reports the curve's extents. The
 * intercept search walks segment pairs of the two point arrays, prunes them by Y and by
 * bounding-box overlap, and takes a log-space line intersection that must lie inside both boxes.
 * The segment indices where the search stopped then seed a refinement that tests the segment
 * endpoints and bisects X geometrically until BisectionHelper reports convergence. The extent
 * properties scan RawDataPoints, scaling X by CalculatedShiftFactor but not Y, and the measure
 * lookups turn CMathLib's sentinel extremes into UnknownValue.
 */
using LorraTix;
using System;
using System.Drawing;

namespace FenbeRex
{
    public class CrossingCurveElement : ClippedCurveElement
    {
        public CrossingCurveElement(CGraphElementProperties Properties)
            : base(Properties)
        {
        }

        /// <summary>
        /// Returns true with pt set when a crossing is found, and false with pt empty otherwise.
        /// Both loops break before incrementing, so j and k keep the indices of the segment pair
        /// that produced the hit, and the refinement below depends on that.
        /// </summary>
        protected override bool CalculateIntercept(PointF[] myData, CurveElement2 Other, PointF[] otherData, ref PointF pt)
        {
            pt = PointF.Empty;
            if (myData.Length == 0 || otherData.Length == 0)
                return false;

            // Identical starting points count as the crossing without any segment test.
            if (CMathLib.FloatEqual(myData[0], otherData[0]))
            {
                pt = myData[0];
                return true;
            }

            int j = 1;
            int k = 1;
            for (j = 1; j < otherData.Length; j++)
            {
                if (CMathLib.FloatEqual(myData[0], otherData[j]))
                {
                    pt = myData[0];
                    return true;
                }
                // Segments of the other curve lying fully below this curve's first Y are skipped.
                if (otherData[j].Y < myData[0].Y)
                    continue;

                // The other segment's Y bounds are taken in point order, with the first point as
                // the lower bound, so rect2 has a positive height only when that segment rises.
                float ySecondLower = otherData[j - 1].Y;
                float ySecondHigher = otherData[j].Y;

                float xSecondMin = Math.Min(otherData[j].X, otherData[j - 1].X);
                float xSecondMax = Math.Max(otherData[j].X, otherData[j - 1].X);

                RectangleF rect2 = new RectangleF(xSecondMin, ySecondLower, xSecondMax - xSecondMin, ySecondHigher - ySecondLower);

                for (k = 1; k < myData.Length; k++)
                {
                    if (CMathLib.FloatEqual(myData[k], otherData[j]))
                    {
                        pt = myData[k];
                        return true;
                    }
                    float yFirstLower = myData[k - 1].Y;
                    float yFirstHigher = myData[k].Y;

                    // This curve's segments are walked in order, so once a segment starts above
                    // the other segment's top the inner scan stops for this j.
                    if (yFirstLower > ySecondHigher) break; // Not even inside this segment

                    // A segment that ends below the other segment's bottom cannot meet it.
                    if (yFirstHigher < ySecondLower)
                        continue; // try next first point

                    float xFirstMin = Math.Min(myData[k].X, myData[k - 1].X);
                    float xFirstMax = Math.Max(myData[k].X, myData[k - 1].X);
                    RectangleF rect1 = new RectangleF(xFirstMin, yFirstLower, xFirstMax - xFirstMin, yFirstHigher - yFirstLower);

                    RectangleF inter = RectangleF.Intersect(rect1, rect2);

                    // A vertical or horizontal segment has a zero-width or zero-height box, so
                    // overlap in either dimension is enough to try the line intersection.
                    if (inter.Height > 0 || inter.Width > 0)
                    {
                        PointF candidatePt = PointF.Empty;
                        // The infinite lines may meet outside the segments, so the log-space
                        // result is kept only if it lies within both boxes, using tolerant float
                        // comparisons.
                        if (CMathLib.CalculateInteceptLog(myData[k - 1], myData[k], otherData[j - 1], otherData[j], ref candidatePt))
                        {   
                            // Check makes sure intercept is inside bounding boxes.
                            if (CMathLib.FloatLE(ySecondLower, candidatePt.Y) && CMathLib.FloatGE(ySecondHigher, candidatePt.Y) &&
                                CMathLib.FloatLE(yFirstLower, candidatePt.Y) && CMathLib.FloatGE(yFirstHigher, candidatePt.Y) &&
                                CMathLib.FloatLE(xSecondMin, candidatePt.X) && CMathLib.FloatGE(xSecondMax, candidatePt.X) &&
                                CMathLib.FloatLE(xFirstMin, candidatePt.X) && CMathLib.FloatGE(xFirstMax, candidatePt.X))
                            {
                                pt = candidatePt;
                                break;
                            }
                        }       
                    }
                }
                // Ends the outer scan so that j still points at the other segment that held the
                // hit.
                if (!pt.IsEmpty) break; // found intercept
            }

            if (!pt.IsEmpty)
            {
                // Found an intercept somewhere in the two lines. Now we check that there's not a crossing somewhere else
                // This process converges using some of the familiar concepts from root finding algorithms.
                
                BisectionHelper inter = new BisectionHelper(pt.X, GetYValue(pt.X), Other.GetYValue(pt.X));
                // When the curves already agree at pt.X, the box-based point is returned as is.
                // Otherwise the endpoints of the hit segments are tried as exact roots, and each
                // returns at once if it converges.
                if (!inter.IsConverged())
                {
                    // barRoot pairs this curve's own vertex Y with the other curve's interpolated
                    // Y at the start of the hit segment, and it serves with inter as the bracket
                    // for the bisection below.
                    BisectionHelper barRoot = new BisectionHelper(myData[k - 1].X, myData[k - 1].Y, Other.GetYValue(myData[k - 1].X));
                    if (barRoot.IsConverged())
                    {
                        pt = myData[k - 1];
                        return true;
                    }
                    BisectionHelper bRoot = new BisectionHelper(myData[k].X, myData[k].Y, Other.GetYValue(myData[k].X));
                    if (bRoot.IsConverged())
                    {
                        pt = myData[k];
                        return true;
                    }
                    bRoot.UpdateBracket(inter, barRoot);
                    // For the other curve's vertices the roles swap: this curve is interpolated
                    // and the other curve's stored Y is used.
                    BisectionHelper otherBarRoot = new BisectionHelper(otherData[j].X, GetYValue(otherData[j].X), otherData[j].Y);
                    if (otherBarRoot.IsConverged())
                    {
                        pt = otherData[j];
                        return true;
                    }
                    otherBarRoot.UpdateBracket(inter, barRoot);
                    BisectionHelper otherRoot = new BisectionHelper(otherData[j - 1].X, GetYValue(otherData[j - 1].X), otherData[j - 1].Y);
                    if (otherRoot.IsConverged())
                    {
                        pt = otherData[j - 1];
                        return true;
                    }
                    otherRoot.UpdateBracket(inter, barRoot);
                    // Bisection runs only if the Y difference changes sign between pt.X and the
                    // segment start, which means a root lies between them.
                    if (Math.Sign(inter.Difference) != Math.Sign(barRoot.Difference))
                    {
                        for (int z = 0; z < BisectionHelper.MaxIterations; z++)
                        {
                            // Stops once the two bracket ends coincide.
                            if (CMathLib.FloatEqual(inter.Start, barRoot.Start))
                                break;
                            // The geometric mean is the midpoint in log X: for Starts of 10 and
                            // 1000 the trial X is 100.
                            float mid = (float)Math.Sqrt(inter.Start * barRoot.Start);
                            
                            otherRoot = new BisectionHelper(mid, GetYValue(mid), Other.GetYValue(mid));
                            if (otherRoot.IsConverged())
                            {
                                pt = new PointF(otherRoot.Start, otherRoot.Value);
                                return true;
                            }
                            otherRoot.UpdateBracket(inter, barRoot);
                        }
                    }
                }
                // If no trial converges, the segment intersection found above is still reported as
                // the crossing.
                return true;
            }

            pt = PointF.Empty;
            return false;
        }

        protected override bool NeedRangeCheck
        {
            get
            {
                return false;
            }
        }

        public override bool IsElementVisible
        {
            get
            {
                // Visible only when unobscured and holding at least two display points, which is
                // enough to draw one segment.
                return !IsObscured && DisplayPoints != null && 1 < DisplayPoints.Length;
            }
        }

        /// <summary>
        /// Starts from LastDataPoint.X, takes the largest raw X and then applies the shift: a raw
        /// maximum of 400 with a factor of 0.5 gives 200. UnknownValue comes back when there is no
        /// last point or no raw data.
        /// </summary>
        internal override float MaximumXValue
        {
            get
            {
                if (LastDataPoint.IsEmpty || null == RawDataPoints || 0 == RawDataPoints.Length)
                    return UnknownValue;

                float ReturnValue = LastDataPoint.X;
                if (null != RawDataPoints && 0 < RawDataPoints.Length)
                {
                    for (int i = 0; i < RawDataPoints.Length; i++)
                    {
                        if (ReturnValue < RawDataPoints[i].X)
                            ReturnValue = RawDataPoints[i].X;
                    }
                }

                return ReturnValue * CalculatedShiftFactor;
            }
        }

        /// <summary>
        /// Mirror of MaximumXValue: it is seeded with FirstDataPoint.X and keeps the smallest raw X
        /// before scaling.
        /// </summary>
        internal override float MinimumXValue
        {
            get
            {
                if (FirstDataPoint.IsEmpty || null == RawDataPoints || 0 == RawDataPoints.Length)
                    return UnknownValue;

                float ReturnValue = FirstDataPoint.X;
                if (null != RawDataPoints && 0 < RawDataPoints.Length)
                {
                    for (int i = 0; i < RawDataPoints.Length; i++)
                    {
                        if (ReturnValue > RawDataPoints[i].X)
                            ReturnValue = RawDataPoints[i].X;
                    }
                }

                return ReturnValue * CalculatedShiftFactor;
            }
        }

        /// <summary>
        /// The Y extremes are seeded from FirstDataPoint.Y and are not multiplied by the shift
        /// factor, which is applied to X only.
        /// </summary>
        internal override float MaximumYValue
        {
            get
            {
                if (FirstDataPoint.IsEmpty || null == RawDataPoints || 0 == RawDataPoints.Length)
                    return UnknownValue;

                float ReturnValue = FirstDataPoint.Y;
                if (null != RawDataPoints && 0 < RawDataPoints.Length)
                {
                    for (int i = 0; i < RawDataPoints.Length; i++)
                        ReturnValue = Math.Max(ReturnValue, RawDataPoints[i].Y);
                }

                return ReturnValue;
            }
        }

        internal override float MinimumYValue
        {
            get
            {
                if (FirstDataPoint.IsEmpty || null == RawDataPoints || 0 == RawDataPoints.Length)
                    return UnknownValue;

                float ReturnValue = FirstDataPoint.Y;
                if (null != RawDataPoints && 0 < RawDataPoints.Length)
                {
                    for (int i = 0; i < RawDataPoints.Length; i++)
                        ReturnValue = Math.Min(ReturnValue, RawDataPoints[i].Y);
                }

                return ReturnValue;
            }
        }

        /// <summary>
        /// CMathLib signals no value here with float.MinValue. It is mapped to UnknownValue so
        /// callers only test one sentinel.
        /// </summary>
        internal override float GetMaxMeasureYValue(float XValue)
        {
            float temp = CMathLib.GetMaxYValueLog(XValue, RawDataPoints);
            if (temp == float.MinValue)
                temp = UnknownValue;
            return temp;
        }

        /// <summary>
        /// Same mapping for the minimum, whose no-value sentinel is float.MaxValue.
        /// </summary>
        internal override float GetMinMeasureYValue(float XValue)
        {
            float temp = CMathLib.GetMinYValueLog(XValue, RawDataPoints);
            if (temp == float.MaxValue)
                temp = UnknownValue;
            return temp;
        }
    }
}

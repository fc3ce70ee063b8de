/*
 * Defines an abstract graph element built from a minimum and a maximum trip curve supplied by
 * derived classes, and combines the pair into one. Settings such as Enabled, Available,
 * ScaleFactor and disable flags are pushed to both curves. Queries ask both curves and merge the
 * answers: extents keep the valid min or max, crosshair queries keep the intercept nearer in log
 * distance, and handle positions are averaged. ValidRange is false here, so handle placement and
 * adjustability rely on an override. OnMoving turns a drag into a new value interpolated across
 * the parent's selection sizes.
 */
using System;
using System.Drawing;
using LorraTix;
using System.Collections;

namespace FenbeRex
{
    public abstract class TripCurvePair : CGraphElement
    {
        /// <summary>
        /// Many members dereference both curves without checks, so derived classes must return
        /// non-null curves. Only AutoShiftFactor, SetDisabledBy and ClearDisabledBy tolerate null.
        /// </summary>
        internal abstract CurveElement2 MinimumTrip
        {
            get;
        }
        internal abstract CurveElement2 MaximumTrip
        {
            get;
        }
        /// <summary>
        /// When null, GetTripCondition and OnMoving fall back to the base behaviour.
        /// </summary>
        internal abstract CompositeGraphElement Parent
        {
            get;
        }

        public TripCurvePair(CGraphElementProperties Properties) : base(Properties)
        {
        }

        /// <summary>
        /// The minimum curve becomes the shape's lower bound and the maximum its upper bound, each
        /// only if PresentAndEnabled accepts it.
        /// </summary>
        internal override void AddToIntegratedCurve(IntegratedShape Shape)
        {
            if (PresentAndEnabled(MinimumTrip))
                Shape.AddMin(MinimumTrip);
            if (PresentAndEnabled(MaximumTrip))
                Shape.AddMax(MaximumTrip);
        }

        [PropertyFlag]
        public override float AutoShiftFactor
        {
            get { return base.AutoShiftFactor; }
            // Stores the factor on the pair first, then copies it to whichever curves exist.
            set
            {
                base.AutoShiftFactor = value;
                if (MinimumTrip != null)
                    MinimumTrip.AutoShiftFactor = value;
                if (MaximumTrip != null)
                    MaximumTrip.AutoShiftFactor = value;
            }
        }

        public override bool Available
        {
            get
            {
                return base.Available;
            }

            // Unlike AutoShiftFactor, this setter assumes both curves exist.
            set
            {
                base.Available = value;
                MinimumTrip.Available = value;
                MaximumTrip.Available = value;
            }
        }

        internal override void CalculateDataPoints(Size ptOffset, bool bUpdateChainLimits)
        {
        }

        /// <summary>
        /// Returns Point.Empty unless the pair is enabled, visible and ValidRange holds. Each
        /// enabled curve contributes its own handle; if one is empty the other is returned as is,
        /// and only two real points are combined through CMathLib.Average.
        /// </summary>
        internal override Point CalculateSizeHandleLocation()
        {
            Point ptResult = Point.Empty;
            if (Enabled && IsElementVisible && ValidRange)
            {
                Point ptMin = Point.Empty;
                if (MinimumTrip.Enabled)
                    ptMin = MinimumTrip.CalculateSizeHandleLocation();

                Point ptMax = Point.Empty;
                if (MaximumTrip.Enabled)
                    ptMax = MaximumTrip.CalculateSizeHandleLocation();

                // If both curve handles are empty, this returns the empty minimum point.
                if (ptMax.IsEmpty)
                    return ptMin;

                if (ptMin.IsEmpty)
                    return ptMax;

                ptResult = CMathLib.Average(ptMin, ptMax);
            }

            return ptResult;
        }

        /// <summary>
        /// Has three modes: with both pixels zero it uses each curve's handle; with XPix set it
        /// takes each curve's Y at that column and ignores YPix; otherwise it takes each curve's X
        /// at row YPix. A disabled pair returns Point.Empty.
        /// </summary>
        internal virtual Point CalculateInvisibleSizeHandle(int XPix, int YPix)
        {
            Point Result = Point.Empty;
            if (Enabled)
            {
                Point ptminCurve = Point.Empty;
                Point ptMaxCurve = Point.Empty;

                if (XPix == 0 && YPix == 0)
                {
                    if (MinimumTrip.Enabled)
                        ptminCurve = MinimumTrip.CalculateSizeHandleLocation();

                    if (MaximumTrip.Enabled)
                        ptMaxCurve = MaximumTrip.CalculateSizeHandleLocation();
                }
                else if (XPix != 0)
                {
                    if (MinimumTrip.Enabled)
                        ptminCurve = new Point(XPix, MinimumTrip.GetYPixValue(XPix));

                    if (MaximumTrip.Enabled)
                        ptMaxCurve = new Point(XPix, MaximumTrip.GetYPixValue(XPix));
                }
                else if (YPix != 0)
                {
                    if (MinimumTrip.Enabled)
                        ptminCurve = new Point(MinimumTrip.GetXPixValue(YPix), YPix);

                    if (MaximumTrip.Enabled)
                        ptMaxCurve = new Point(MaximumTrip.GetXPixValue(YPix), YPix);
                }

                // AverageNotEmpty merges the two candidates, so a disabled curve's empty point is
                // passed in as such.
                Result = CMathLib.AverageNotEmpty(ptminCurve, ptMaxCurve);
            }

            return Result;
        }

        /// <summary>
        /// Ignores the Enabled state of the curves. Integer division truncates, so (100,40) and
        /// (121,61) give (110,50).
        /// </summary>
        internal Point GetAverageSizeHandle()
        {
            Point ptMin = MinimumTrip.CalculateHandleLocationFromLastPoint(SizeHandleControl.DefaultOffset);
            Point ptMax = MaximumTrip.CalculateHandleLocationFromLastPoint(SizeHandleControl.DefaultOffset);
            return new Point((ptMin.X + ptMax.X) / 2, (ptMin.Y + ptMax.Y) / 2);
        }

        internal Point GetAverageFirstPointHandle()
        {
            Point ptMin = MinimumTrip.CalculateHandleLocationFromFirstPoint(SizeHandleControl.DefaultOffset);
            Point ptMax = MaximumTrip.CalculateHandleLocationFromFirstPoint(SizeHandleControl.DefaultOffset);
            return new Point((ptMin.X + ptMax.X) / 2, (ptMin.Y + ptMax.Y) / 2);
        }

        /// <summary>
        /// Compares squared log-scale distances; on a tie, or when the minimum intercept is not
        /// strictly nearer, the maximum curve's point wins.
        /// </summary>
        internal override PointF CrosshairIntercept(PointF ptLineStart)
        {
            PointF pt1 = MinimumTrip.CrosshairIntercept(ptLineStart);
            PointF pt2 = MaximumTrip.CrosshairIntercept(ptLineStart);
            if (CMathLib.SqrDistanceLog(ptLineStart, pt1) < CMathLib.SqrDistanceLog(ptLineStart, pt2))
                return pt1;
            return pt2;
        }

        /// <summary>
        /// Both curves write into one set, so X values shared by the two curves appear only once.
        /// </summary>
        internal override void GetGraphicsXValuesInRange(float MinVal, float MaxVal, System.Collections.Generic.HashSet<float> XValues)
        {
            MinimumTrip.GetGraphicsXValuesInRange(MinVal, MaxVal, XValues);
            MaximumTrip.GetGraphicsXValuesInRange(MinVal, MaxVal, XValues);
        }

        /// <summary>
        /// Asks both curves for the X matching Current and keeps the smaller; MaxOfXValues keeps
        /// the larger.
        /// </summary>
        internal float MinOfXValues(float Current)
        {
            float minx = MinimumTrip.GetXValue(Current);
            float maxx = MaximumTrip.GetXValue(Current);
            return Math.Min(minx, maxx);
        }

        internal float MaxOfXValues(float Current)
        {
            float minx = MinimumTrip.GetXValue(Current);
            float maxx = MaximumTrip.GetXValue(Current);
            return Math.Max(minx, maxx);
        }

        internal float MinimumCurveXValue(float Current)
        {
            return MinimumTrip.GetXValue(Current);
        }

        internal float MaximumCurveXValue(float Current)
        {
            return MaximumTrip.GetXValue(Current);
        }

        internal float MinimumCurveYValue(float Current)
        {
            return MinimumTrip.GetYValue(Current);
        }

        internal float MaximumCurveYValue(float Current)
        {
            return MaximumTrip.GetYValue(Current);
        }

        /// <summary>
        /// Uses the same distance test as CrosshairIntercept, so it is true only when the minimum
        /// curve's intercept is strictly nearer.
        /// </summary>
        internal virtual bool IsPointOnMinCurve(PointF ptLineStart)
        {
            PointF pt1 = MinimumTrip.CrosshairIntercept(ptLineStart);
            PointF pt2 = MaximumTrip.CrosshairIntercept(ptLineStart);
            if (CMathLib.SqrDistanceLog(ptLineStart, pt1) < CMathLib.SqrDistanceLog(ptLineStart, pt2))
                return true;
            return false;
        }

        /// <summary>
        /// PointF.Empty means a curve has no vertical intercept, so a single real intercept is
        /// returned without comparison and two empties give Empty.
        /// </summary>
        internal override PointF CrosshairVerticalIntercept(PointF ptLineStart)
        {
            PointF pt1 = MinimumTrip.CrosshairVerticalIntercept(ptLineStart);
            PointF pt2 = MaximumTrip.CrosshairVerticalIntercept(ptLineStart);
            if (pt1 == PointF.Empty && pt2 == PointF.Empty)
                return PointF.Empty;
            else if (pt1 == PointF.Empty)
                return pt2;
            else if(pt2 == PointF.Empty)
                return pt1;
            else if (CMathLib.SqrDistanceLog(ptLineStart, pt1) < CMathLib.SqrDistanceLog(ptLineStart, pt2))
                return pt1;
            return pt2;
        }

        /// <summary>
        /// Picks the curve from the crosshair's current location, so the crosshair follows the
        /// curve it is already on rather than jumping to the nearer one.
        /// </summary>
        internal virtual PointF CrosshairVerticalInterceptOnTheSameCurve(PointF ptLineStart, PointF CurrentCrosshairPointLocation)
        {
            if (IsPointOnMinCurve(CurrentCrosshairPointLocation))
                return MinimumTrip.CrosshairVerticalIntercept(ptLineStart);
            else
                return MaximumTrip.CrosshairVerticalIntercept(ptLineStart);
        }

        internal override PointF CrosshairVerticalInterceptOnTheSameCurve2(PointF ptLineStart, PointF CurrentCrosshairPointLocation)
        {
            if (IsPointOnMinCurve(CurrentCrosshairPointLocation))
                return MinimumTrip.CrosshairVerticalIntercept2(ptLineStart);
            else
                return MaximumTrip.CrosshairVerticalIntercept2(ptLineStart);
        }

        /// <summary>
        /// Unlike the vertical version, no Empty check is made before comparing distances.
        /// </summary>
        internal override PointF CrosshairHorizontalIntercept(PointF ptLineStart)
        {
            PointF pt1 = MinimumTrip.CrosshairHorizontalIntercept(ptLineStart);
            PointF pt2 = MaximumTrip.CrosshairHorizontalIntercept(ptLineStart);
            if (CMathLib.SqrDistanceLog(ptLineStart, pt1) < CMathLib.SqrDistanceLog(ptLineStart, pt2))
                return pt1;
            return pt2;
        }

        internal virtual PointF CrosshairHorizontalInterceptOnTheSameCurve(PointF ptLineStart, PointF CurrentCrosshairPointLocation)
        {
            if (IsPointOnMinCurve(CurrentCrosshairPointLocation))
                return MinimumTrip.CrosshairHorizontalIntercept(ptLineStart);
            else
                return MaximumTrip.CrosshairHorizontalIntercept(ptLineStart);
        }

        public override bool Enabled
        {
            get
            {
                return base.Enabled;
            }

            // The Start/EndSettingValues bracket groups the three assignments so the pair and both
            // curves change as one update.
            set
            {
                StartSettingValues();
                base.Enabled = value;
                MinimumTrip.Enabled = value;
                MaximumTrip.Enabled = value;
                EndSettingValues();
            }
        }

        /// <summary>
        /// The pair is flagged first, then each existing curve; ClearDisabledBy follows the same
        /// order.
        /// </summary>
        public override void SetDisabledBy(DisableFlag Flag)
        {
            base.SetDisabledBy(Flag);
            if (MinimumTrip != null)
                MinimumTrip.SetDisabledBy(Flag);
            if (MaximumTrip != null)
                MaximumTrip.SetDisabledBy(Flag);
        }

        internal override void ClearDisabledBy(DisableFlag Flag)
        {
            base.ClearDisabledBy(Flag);
            if (MinimumTrip != null)
                MinimumTrip.ClearDisabledBy(Flag);
            if (MaximumTrip != null)
                MaximumTrip.ClearDisabledBy(Flag);
        }

        /// <summary>
        /// Extends a point list so it reaches XValue, using the last segment. Nothing happens
        /// unless there are at least two points and the last X is below XValue. A rising segment
        /// yields a log-interpolated point at XValue if the Y is valid. Otherwise, with at least
        /// four points, a non-rising or nearly vertical last segment is dropped and the step
        /// retried, else a point is added where the segment reaches Y 1e-5.
        /// </summary>
        protected void AddInterpolatedPoint(float XValue, ArrayList Points)
        {
            int nPoints = Points.Count - 1;
            if (0 < nPoints)
            {
                PointF pt1 = (PointF)Points[nPoints];
                if (pt1.X < XValue)
                {
                    PointF pt0 = (PointF)Points[nPoints - 1];
                    if (pt0.X < pt1.X)
                    {
                        float yVal = CMathLib.LinearInterpolateLog(XValue, pt0, pt1);
                        if (CMathLib.ValidLogFloat(yVal))
                        {
                            Points.Add(new PointF(XValue, yVal));
                            return;
                        }
                    }
                    if (2 < nPoints)
                    {
                        if(pt0.X >= pt1.X || CMathLib.NearlyVerticalLog(pt0,pt1))
                        {
                            Points.RemoveAt(nPoints);
                            // Each retry removes one point and the removal branch needs more than
                            // three points, so the recursion always stops.
                            AddInterpolatedPoint(XValue, Points);
                        }
                        else
                        {
                            float xVal = CMathLib.LinearInterpolateYLog(1e-5f, pt0, pt1);
                            if (CMathLib.ValidLogFloat(xVal))
                                Points.Add(new PointF(xVal,1e-5f));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Invalid results are replaced by UnknownValue before taking the maximum, so two invalid
        /// curves return UnknownValue.
        /// </summary>
        internal override float GetMaxYValue(float XValue)
        {
            float maxy1 = MinimumTrip.GetMaxYValue(XValue);
            if (!CMathLib.ValidLogFloat(maxy1))
                maxy1 = UnknownValue;
            float maxy2 = MaximumTrip.GetMaxYValue(XValue);
            if (!CMathLib.ValidLogFloat(maxy2))
                maxy2 = UnknownValue;
            return Math.Max(maxy1, maxy2);
        }

        /// <summary>
        /// An invalid value is replaced by the other curve's value, so one valid curve decides
        /// alone and two invalid curves return UnknownValue.
        /// </summary>
        internal override float GetMinYValue(float XValue)
        {
            float miny1 = MinimumTrip.GetMinYValue(XValue);
            float miny2 = MaximumTrip.GetMinYValue(XValue);
            if(!CMathLib.ValidLogFloat(miny1))
            {
                if(!CMathLib.ValidLogFloat(miny2))
                    return UnknownValue;
                miny1 = miny2;
            }
            if(!CMathLib.ValidLogFloat(miny2))
                miny2 = miny1;
            return Math.Min(miny1,miny2);
        }

        /// <summary>
        /// The maximum curve is asked first and the minimum curve only when the first value is
        /// invalid; both calls may write Modifier and Condition.
        /// </summary>
        internal override float GetMaxYValue(float XValue, ref string Modifier, ref string Condition)
        {
            float fNewValue3 = MaximumTrip.GetMaxYValue(XValue, ref Modifier, ref Condition);

            if (!CMathLib.ValidLogFloat(fNewValue3))
                fNewValue3 = MinimumTrip.GetMaxYValue(XValue, ref Modifier, ref Condition);

            return fNewValue3;
        }

        /// <summary>
        /// Mirrors the overload above, trying the minimum curve first and falling back to the
        /// maximum curve.
        /// </summary>
        internal override float GetMinYValue(float XValue, ref string Modifier, ref string Condition)
        {
            float fNewValue3 = MinimumTrip.GetMinYValue(XValue, ref Modifier, ref Condition);

            if (!CMathLib.ValidLogFloat(fNewValue3))

                fNewValue3 = MaximumTrip.GetMinYValue(XValue, ref Modifier, ref Condition);

            return fNewValue3;
        }

        internal override string GetTripCondition()
        {
            if (Parent != null)
                return Parent.GetTripCondition();
            return base.GetTripCondition();
        }

        /// <summary>
        /// The pair counts as visible when either curve is.
        /// </summary>
        public override bool IsElementVisible
        {
            get
            {
                return MinimumTrip.IsElementVisible || MaximumTrip.IsElementVisible;
            }
        }

        /// <summary>
        /// Also requires ValidRange, which is false unless overridden.
        /// </summary>
        internal override bool IsElementAdjustable
        {
            get
            {
                return base.IsElementAdjustable && ValidRange;
            }
        }

        /// <summary>
        /// A curve counts only when Available and its value is above zero. Both counting gives the
        /// larger, one gives its own, none gives UnknownValue. Example: 50 and 80 give 80; with the
        /// maximum curve unavailable, 50.
        /// </summary>
        internal override float MaximumXValue
        {
            get
            {
                float maxMin = MinimumTrip.MaximumXValue;
                float minMax = MaximumTrip.MaximumXValue;
                if (MinimumTrip.Available && !CMathLib.FloatGE(0, maxMin))
                {
                    if (MaximumTrip.Available && !CMathLib.FloatGE(0, minMax))
                        return Math.Max(maxMin, minMax);
                    return maxMin;
                }
                else if (MaximumTrip.Available && !CMathLib.FloatGE(0, minMax))
                    return minMax;
                return UnknownValue;
            }
        }

        /// <summary>
        /// Same rule as MaximumXValue, but the smaller positive value is kept.
        /// </summary>
        internal override float MinimumXValue
        {
            get
            {
                float minMin = MinimumTrip.MinimumXValue;
                float minMax = MaximumTrip.MinimumXValue;
                if (MinimumTrip.Available && !CMathLib.FloatGE(0, minMin))
                {
                    if (MaximumTrip.Available && !CMathLib.FloatGE(0, minMax))
                        return Math.Min(minMin, minMax);
                    return minMin;
                }
                else if (MaximumTrip.Available && !CMathLib.FloatGE(0, minMax))
                    return minMax;
                return UnknownValue;
            }
        }

        /// <summary>
        /// Same selection as the X extents, but validity is judged by ValidLogFloat instead of a
        /// positivity test.
        /// </summary>
        internal override float MaximumYValue
        {
            get
            {
                float maxMin = MinimumTrip.MaximumYValue;
                float maxMax = MaximumTrip.MaximumYValue;
                if (MinimumTrip.Available && CMathLib.ValidLogFloat(maxMin))
                {
                    if (MaximumTrip.Available && CMathLib.ValidLogFloat(maxMax))
                        return Math.Max(maxMin, maxMax);
                    return maxMin;
                }
                else if (MaximumTrip.Available && CMathLib.ValidLogFloat(maxMax))
                    return maxMax;
                return UnknownValue;
            }
        }

        internal override float MinimumYValue
        {
            get
            {
                float minMin = MinimumTrip.MinimumYValue;
                float minMax = MaximumTrip.MinimumYValue;
                if (MinimumTrip.Available && CMathLib.ValidLogFloat(minMin))
                {
                    if (MaximumTrip.Available && CMathLib.ValidLogFloat(minMax))
                        return Math.Min(minMin, minMax);
                    return minMin;
                }
                else if (MaximumTrip.Available && CMathLib.ValidLogFloat(minMax))
                    return minMax;
                return UnknownValue;
            }
        }

        /// <summary>
        /// Without a Parent the base handles the move. With SelectionSizes absent, nothing changes
        /// and the parent's current size index is returned. In discrete mode the parent handles it.
        /// In continuous mode the dragged pixel is mapped to a value between the first two
        /// selection sizes, and that value is written to the matching element of the current size.
        /// </summary>
        public override int OnMoving(PointF pt)
        {
            if (Parent == null)
                return base.OnMoving(pt);

            CompositeGraphElement parent = Parent.SelectedElement.Parent;
            if (parent.SelectionSizes != null)
            {
                if (ContinuousSelection)
                {
                    int nIndex = parent.Elements.IndexOf(parent.SelectedElement);
                    ArrayList ptPix = new ArrayList();
                    ArrayList ptCoord = new ArrayList();
                    CGraphElement Element = null;
                    // Reads only the first two selection sizes, so SelectionSizes must hold at
                    // least two. The element is taken at the same index as the parent's selected
                    // element.
                    for (int n = 0; n < 2; n++)
                    {
                        ptPix.Add(parent.SelectionSizes[n].m_ptFastHitTest);
                        Element = (CGraphElement)((CompositeGraphElement)parent.SelectionSizes[n]).Elements[nIndex];
                        ptCoord.Add(parent.ValueGetter(Element));
                    }
                    float fXOrY = UnknownValue;
                    for (int n = 1; n < ptPix.Count; n++)
                    {
                        Point pt1 = (Point)ptPix[n - 1];
                        Point pt2 = (Point)ptPix[n];
                        // The stored values must be positive, since Log10 of zero or a negative
                        // number gives -Infinity or NaN.
                        float y1 = (float)Math.Log10((float)ptCoord[n - 1]);
                        float y2 = (float)Math.Log10((float)ptCoord[n]);
                        // Interpolates along whichever pixel axis separates the two sizes more, so
                        // a mostly horizontal layout uses pt.X.
                        if (Math.Abs(pt1.X - pt2.X) > Math.Abs(pt1.Y - pt2.Y))
                            fXOrY = CMathLib.LinearInterpolate(pt.X, new PointF(pt1.X, y1), new PointF(pt2.X, y2));
                        else
                            fXOrY = CMathLib.LinearInterpolate(pt.Y, new PointF(pt1.Y, y1), new PointF(pt2.Y, y2));
                        // With two entries the loop runs once, so this break never changes the
                        // result.
                        if (CMathLib.FloatLE(fXOrY, Math.Max(y1, y2)) && CMathLib.FloatGE(fXOrY, Math.Min(y1, y2)))
                            break;
                    }
                    // Converts back from log space: values 10 and 100 become 1 and 2, and an
                    // interpolated 1.5 becomes about 31.6.
                    fXOrY = (float)Math.Pow(10, fXOrY);
                    if (parent.DiscreteSelector != null)
                        fXOrY = parent.DiscreteSelector.Round(fXOrY);
                    CGraphElement Element2 = (CGraphElement)((CompositeGraphElement)parent.SelectionSizes[parent.nCurrentSize]).Elements[nIndex];
                    // Writing only on a change avoids redundant setter calls while dragging.
                    if (!CMathLib.Equal(parent.ValueGetter(Element2), fXOrY))
                        parent.ValueSetter(Element2, fXOrY);
                }
                else
                    return parent.OnMoving(pt);
            }
            return parent.nCurrentSize;
        }

        /// <summary>
        /// Only the primary size handle is drawn, and only while the pair is selected, enabled,
        /// visible and not clipped.
        /// </summary>
        public override void OnPaint(Size ptOffset, Graphics g)
        {
            if (m_Selected && Enabled && IsElementVisible && !IsClipped)
            {
                SizeHandleControl MelnetorSize0 = GetPrimarySizeHandle();
                if (MelnetorSize0 != null)
                    MelnetorSize0.OnPaint(ptOffset, g);
            }
        }

        internal override void ResetFlags()
        {
            ResetChildFlags();
        }

        /// <summary>
        /// Resets the pair's own flags, then each curve's flags.
        /// </summary>
        internal void ResetChildFlags()
        {
            base.ResetFlags();
            MinimumTrip.ResetFlags();
            MaximumTrip.ResetFlags();
        }

        /// <summary>
        /// The getter reads only the minimum curve and the setter writes both curves, so the pair
        /// itself keeps no separate factor.
        /// </summary>
        public override float ScaleFactor
        {
            get
            {
                return MinimumTrip.ScaleFactor;
            }

            set
            {
                MinimumTrip.ScaleFactor = value;
                MaximumTrip.ScaleFactor = value;
            }
        }

        /// <summary>
        /// Returns the first size handle only when the pair is adjustable, otherwise null.
        /// </summary>
        public SizeHandleControl GetPrimarySizeHandle()
        {
            if (IsElementAdjustable)
                return m_SizeHandles[0];
            return null;
        }

        internal override void UpdatePath(Size ptOffset, bool bDescend)
        {
        }

        /// <summary>
        /// Skipped entirely while blocked. Otherwise the location is updated before visibility is
        /// refreshed.
        /// </summary>
        internal override void UpdateSizeHandleLocations(Size ptOffset)
        {
            ElementBlocker bl = Blocker;
            if (bl == null)
            {
                SizeHandleControl SizeHandle0 = GetPrimarySizeHandle();
                if (SizeHandle0 != null)
                    SizeHandle0.UpdateLocation(CalculateSizeHandleLocation());
                UpdateSizeHandlesVisible();
            }
        }

        /// <summary>
        /// False by default, which turns off handle placement and adjustability until a derived
        /// class overrides it.
        /// </summary>
        internal virtual bool ValidRange
        {
            get { return false; }
        }
    }
}

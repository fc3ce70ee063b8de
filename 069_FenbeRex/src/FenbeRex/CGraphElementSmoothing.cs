/*
 * Rounds the corner where one curve element meets the next by fitting a circular arc, computed in
 * log10 space, between them. ApplySmoothing finds where the preceding element and nextElement
 * intersect and turns that corner into a log-space radius and sweep. It places the arc's centre
 * and clips the ends to the neighbours' limits, then moves the neighbours' endpoints onto the
 * arc's ends. RawDataPoints hold the arc's bounding square: corner, centre and opposite corner.
 * GetXValue, GetYValue, UpdatePath and OnPaint all read those three points. ParentedArcElement
 * adds an owning TripCurvePair as the last fallback when neither neighbour is set.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

using LorraTix;

namespace FenbeRex
{
    /// <summary>
    /// Arc element joining previousElement to nextElement. It is visible only after ApplySmoothing
    /// has produced a nonzero sweep and has not marked it obscured.
    /// </summary>
    public class SmoothingArcElement : ClippedCurveElement
    {

        /// <summary>
        /// Curve that the arc leaves. ApplySmoothing may walk back past it to an earlier band when
        /// it is disabled or hidden.
        /// </summary>
        protected CurveElement2 previousElement;
        /// <summary>
        /// Curve that the arc runs into. Enabled, CalculateSmoothing and ClipEndpoint all require
        /// it to be set.
        /// </summary>
        protected CurveElement2 nextElement;

        /// <summary>
        /// Requested radius in linear units. SmoothingRadius stores 0 for any value at or below 1,
        /// which makes Enabled false.
        /// </summary>
        protected float smoothingRadius;
        /// <summary>
        /// Display-space rectangle that UpdatePath builds from DisplayPoints[0] and [2]. It is used
        /// both to add the arc to the path and to paint the whole circle.
        /// </summary>
        protected RectangleF arcBounds;
        protected float arcStartAngle;
        
        /// <summary>
        /// Signed sweep in degrees. Zero means no arc, and IsElementVisible then reports false.
        /// </summary>
        protected float arcSweepAngle;

        /// <summary>
        /// Corner point found by intersecting the two neighbours. While it is empty, GetXValue and
        /// GetYValue return UnknownValue.
        /// </summary>
        protected PointF interceptPoint;

        /// <summary>
        /// Starts with an unknown radius, an empty intercept and zero angles, so the element stays
        /// invisible until ApplySmoothing runs. Three points are allocated because the arc is
        /// described by corner, centre and opposite corner.
        /// </summary>
        public SmoothingArcElement(CurveElement2 Prev, CurveElement2 Next, CGraphElementProperties Properties) : base(Properties)
        {
            smoothingRadius = CGraphElement.UnknownValue;
            arcBounds = RectangleF.Empty;
            interceptPoint = PointF.Empty;

            UseCurveFlag = true;

            previousElement = Prev;
            nextElement = Next;

            RawDataPoints = new PointF[3];
            DisplayPoints = new PointF[3];

            LinePen = Properties.Line;
            FillBrush = Properties.Fill;
        }

        /// <summary>
        /// Uses the previous element's value when one exists, otherwise the next element's.
        /// Assigned values are ignored.
        /// </summary>
        public override LorraTix.ProtectionDeviceType AutoStarPdType
        {
            get
            {
                if (previousElement != null)
                    return previousElement.AutoStarPdType;
                return nextElement.AutoStarPdType;
            }
            set
            {
            }
        }

        #region CopyPasteClone

        internal override object Clone()
        {
            return null;
        }

        /// <summary>
        /// Copies the base curve state and the requested radius only. Arc angles and the intercept
        /// are not copied and come from a later smoothing pass.
        /// </summary>
        internal void CopyGeometryFrom(SmoothingArcElement Other)
        {
            CopyFrom((CurveElement2)Other);
            smoothingRadius = Other.smoothingRadius;
            CalculateDataPoints(StdOffset, true);
        }

        /// <summary>
        /// Another arc gets the arc-specific copy, while any other element type falls back to the
        /// base copy.
        /// </summary>
        internal override void Copy(LorraTix.CGraphElement Other)
        {
            if (Other is SmoothingArcElement)
            {
                CopyGeometryFrom((SmoothingArcElement)Other);
                return;
            }

            base.Copy(Other);
        }

        #endregion

        internal override bool AppendToIntegratedData()
        {
            return base.AppendToIntegratedData();
        }

        internal override void CalculateDataPoints(Size ptOffset, bool bUpdateChainLimits)
        {
        }

        /// <summary>
        /// When Prev is one of this element's own neighbouring bands, the opposite band is
        /// intersected with this arc instead, so the arc is never tested against the curve it is
        /// joined to. Any other element intersects with this arc directly.
        /// </summary>
        protected bool ResolveInterceptWith(CurveElement2 Prev, ref PointF ptAvoid)
        {
            if (Prev == PreviousBandRef)
                return NextBandRef.InterceptsWith(this, ref ptAvoid);
            else if (Prev == NextBandRef)
                return PreviousBandRef.InterceptsWith(this, ref ptAvoid);
            return Prev.InterceptsWith(this, ref ptAvoid);
        }
        /// <summary>
        /// Every typed overload funnels into ResolveInterceptWith, so the neighbour redirection
        /// applies whatever the other element's type is.
        /// </summary>
        internal override bool CalculateIntercept(CurveElement2 Other, ref PointF pt)
        {
            return ResolveInterceptWith(Other, ref pt);
        }

        internal override bool CalculateIntercept(ClippedCurveElement Other, ref PointF pt)
        {
            return ResolveInterceptWith(Other, ref pt);
        }

        internal override bool CalculateIntercept(ConstantCurrentLine Other, ref PointF pt)
        {
            return ResolveInterceptWith(Other, ref pt);
        }

        internal override bool CalculateIntercept(GraphFaultElement Other, ref PointF pt)
        {
            return ResolveInterceptWith(Other, ref pt);
        }

        internal override bool CalculateIntercept(EquationCurve2 Other, ref PointF pt)
        {
            return ResolveInterceptWith(Other, ref pt);
        }

        /// <summary>
        /// Returns true when the arc was placed, or when an obscured predecessor was handled by
        /// recursion. It returns false when no usable corner exists or when the arc is clipped away
        /// entirely; in that last case the neighbours meet at the intercept.
        /// </summary>
        internal bool ApplySmoothing(Size ptOffset, CurveElement2 Prev)
        {
            // Skips disabled or hidden predecessors, but only through ones that chain smoothing.
            // Any other hidden predecessor stops the search and leaves Prev null.
            while (Prev != null && (!Prev.Enabled || !Prev.IsElementVisible))
            {
                if (Prev.ChainSmoothing)
                    Prev = Prev.PreviousBandRef;
                else
                    Prev = null;
            }

            if (Prev != null && Prev.AllowSmoothing())
            {
                // The usable radius is the smallest of this element's request and both neighbours'
                // maximums.
                float fSmoothingRadius = Math.Min(smoothingRadius, Prev.MaxSmoothingRadius);

                // Don't bother going through all of these calculations unless the result has 
                // a significant chance of being useful. 
                fSmoothingRadius = Math.Min(fSmoothingRadius, nextElement.MaxSmoothingRadius);
                // A radius at or near 1 is skipped. A successful intercept also fills
                // interceptPoint, which later gates GetXValue and GetYValue.
                if (!CMathLib.FloatEqual(fSmoothingRadius, 1.0f, 2) && fSmoothingRadius > 1.0f && Prev.CalculateIntercept(nextElement, ref interceptPoint))
                {
                    PointF ptLast = Prev.GetPointAfter();
                    PointF ptNext = nextElement.GetPointBefore();

                    // Angles are measured in log space from each neighbour's point nearest the
                    // corner toward the intercept.
                    double fAngleLast = CMathLib.CalculateLineAngleLog(ptLast, interceptPoint);
                    double fAngleNext = CMathLib.CalculateLineAngleLog(ptNext, interceptPoint);

                    // Angles are always on a range of 0-360
                    double fDegLast = CMathLib.ValidAngleInDirection(CMathLib.Rad2Deg(fAngleLast), 1.0f);
                    double fDegNext = CMathLib.ValidAngleInDirection(CMathLib.Rad2Deg(fAngleNext), 1.0f);

                    // Sweep Angle is always on a range of -180 to 180
                    arcSweepAngle = (float)CMathLib.ValidAngle180(180f - fDegNext + fDegLast);

                    // Worked example: degLast 0 and degNext 90 give a sweep of 180 - 90 + 0 = 90.
                    // The start angle is then 360 - 0 + 90 = 450, which GDI+ treats as 90. The
                    // sign of the sweep picks which side of the incoming line the arc starts on.
                    arcStartAngle = 360f - (float)fDegLast + ((90) * Math.Sign(arcSweepAngle));
                    // A zero sweep means the two lines are collinear and there is no corner to
                    // round. The zero stored in arcSweepAngle also makes the element invisible.
                    if (CMathLib.IsZero(arcSweepAngle))
                        return false;

                    // From here fSmoothingLog10 is the arc radius in log units; the tangent-point
                    // math uses fSmoothingRadius.
                    double fSmoothingLog10 = Math.Log10(fSmoothingRadius);
                    // At exactly 90 degrees cos is 0 and sin is 1, so both adjustments would leave
                    // the values unchanged.
                    if (!CMathLib.FloatEqual(Math.Abs(arcSweepAngle), 90f))
                    {
                        double fRadSweep = CMathLib.Deg2Rad(arcSweepAngle);
                        // Example: a radius of 100 (log 2) with a 60 degree sweep gives 10^(2 /
                        // 1.5), about 21.5, as the tangent distance. The next line gives 2 /
                        // 0.866, about 2.31, as the log radius.
                        fSmoothingRadius = (float)Math.Pow(10f, (fSmoothingLog10 / (1 + Math.Abs(Math.Cos(fRadSweep)))));

                        // Smooth Radius = Hypotenus relative to the angles. Distance to the points = (Hypotenus * Sin (angle))
                        fSmoothingLog10 = (float)(fSmoothingLog10 / Math.Abs(Math.Sin(fRadSweep)));
                    }

                    PointF ptClippedClosest = CMathLib.CalculatePointAtDistanceLog(interceptPoint, ptLast, fSmoothingRadius);

                    // Verify that this does not obscure another part of the network
                    if (!Prev.IsValidSmoothingPoint(ptClippedClosest))
                    {
                        // The predecessor is flagged first so that the recursive pass, starting
                        // from it, can skip past it if it now reports hidden.
                        Prev.IsObscured = true;

                        // If no earlier band can take the arc, the predecessor's flag is restored
                        // and this arc hides itself instead. True is returned in both cases.
                        if (!ApplySmoothing(ptOffset, Prev))
                        {
                            Prev.IsObscured = false;
                            IsObscured = true;
                        }
                        return true;
                    }

                    // The two tangent points lie the same distance from the intercept, one along
                    // each neighbour.
                    ChainStartValue = ptClippedClosest;
                    ChainEndValue = CMathLib.CalculatePointAtDistanceLog(interceptPoint, ptNext, fSmoothingRadius);

                    // Now, because the coordinates are calculated for the sweep of angles... 
                    // Calculate ANOTHER rectangle which represents the circumscribed rectangle of the arc
                    double tx = -1;
                    double ty = -1;

                    // IEEERemainder returns a value in the range -45 to 45, relative to the
                    // nearest multiple of 90. This test chooses whether the centre is placed from
                    // the start tangent point or from the end tangent point.
                    double OtherAngle = Math.IEEERemainder(fDegLast, 90);
                    double ThisAngle = Math.IEEERemainder(fDegNext, 90);

                    if ((OtherAngle < float.Epsilon) || (CMathLib.FloatEqual(OtherAngle, 90)))
                    {
                        // The centre lies one log radius from the start point, perpendicular to
                        // the incoming line, on the side given by the sweep sign.
                        tx = Math.Log10(ChainStartValue.X) + (fSmoothingLog10 * Math.Cos(fAngleLast + ((Math.PI / 2) * Math.Sign(arcSweepAngle))));
                        ty = Math.Log10(ChainStartValue.Y) + (fSmoothingLog10 * Math.Sin(fAngleLast + ((Math.PI / 2) * Math.Sign(arcSweepAngle))));

                    }
                    else if ((ThisAngle < float.Epsilon) || (CMathLib.FloatEqual(ThisAngle, 90)))
                    {
                        // The centre is placed from the end point, perpendicular to the outgoing
                        // line, turning the opposite way.
                        tx = Math.Log10(ChainEndValue.X) + (fSmoothingLog10 * Math.Cos(fAngleNext - ((Math.PI / 2) * Math.Sign(arcSweepAngle))));
                        ty = Math.Log10(ChainEndValue.Y) + (fSmoothingLog10 * Math.Sin(fAngleNext - ((Math.PI / 2) * Math.Sign(arcSweepAngle))));
                    }
                    else
                    {
                        tx = Math.Log10(ChainEndValue.X) + (fSmoothingLog10 * Math.Cos(fAngleNext - ((Math.PI / 2) * Math.Sign(arcSweepAngle))));
                        ty = Math.Log10(ChainEndValue.Y) + (fSmoothingLog10 * Math.Sin(fAngleNext - ((Math.PI / 2) * Math.Sign(arcSweepAngle))));
                    }


                    // Stores the bounding square in linear units. Example: centre at log (2, 3)
                    // with radius 0.5 gives about (31.6, 316), then (100, 1000), then (316, 3162).
                    // GetYValue recovers the radius as log10(X1 / X0) = 0.5.
                    if (RawDataPoints != null && RawDataPoints.Length > 2)
                    {
                        RawDataPoints[0].X = (float)Math.Pow(10.0, tx - fSmoothingLog10);
                        RawDataPoints[0].Y = (float)Math.Pow(10.0, ty - fSmoothingLog10);

                        RawDataPoints[1].X = (float)Math.Pow(10.0, tx);
                        RawDataPoints[1].Y = (float)Math.Pow(10.0, ty);

                        RawDataPoints[2].X = (float)Math.Pow(10.0, tx + fSmoothingLog10);
                        RawDataPoints[2].Y = (float)Math.Pow(10.0, ty + fSmoothingLog10);
                    }

                    // Do not let the curvature extend past the origin current
                    float fRestrictXValue = ClipStartpoint(Prev);

                    // ClipStartpoint returns 0 here, so this path is taken only when a subclass
                    // supplies a higher limit.
                    if (fRestrictXValue > ChainStartValue.X)
                    {
                        // If the limit reaches the end of the arc, nothing of the arc remains. The
                        // neighbours then meet at the corner, retrying one band further back when
                        // the predecessor is obscured.
                        if (CMathLib.FloatGE(fRestrictXValue, ChainEndValue.X))
                        {
                            IsObscured = true;

                            if (Prev.IsObscured)
                            {
                                if ((Prev = Prev.PreviousBand) == null)
                                    return false;

                                if (Prev.CalculateIntercept(nextElement, ref interceptPoint) == false)
                                    return false;
                            }

                            Prev.SetLastPoint(interceptPoint);
                            nextElement.ChainStart = interceptPoint;
                            return false;
                        }

                        // GetYValue already works here because RawDataPoints and interceptPoint
                        // were filled above.
                        PointF ptRestrictedX = new PointF(fRestrictXValue, GetYValue(fRestrictXValue));

                        // Get the difference between the origin ptCurveClosest and the 
                        // reconstructed point along THAT current... 
                        //
                        //      Current.X to   |--*--|  to Ptx.X <-> ptCurveClosest.X
                        //        
                        float fDistance = CMathLib.DistanceLog(ptRestrictedX, ChainStartValue) / 2;

                        // The trig function.... 
                        // The angle which this restricts is... 

                        // d = (diffx * Sin (Angle)) / Cos(Angle)

                        float fAngleDiff = (float)CMathLib.Rad2Deg(Math.Asin(fDistance / fSmoothingLog10) * Math.Sign(arcSweepAngle)) * 2f;

                        ChainStartValue = ptRestrictedX;

                        // Trimming at the start moves the start angle forward and shortens the
                        // sweep by the same amount, so the end of the arc stays fixed.
                        arcStartAngle += fAngleDiff;
                        arcSweepAngle -= fAngleDiff;
                    }

                    // Do not let the curvature extend past the origin endpoint
                    fRestrictXValue = ClipEndpoint;
                    // When the arc ends past the allowed limit, it is cut back to the point on the
                    // arc at that limit.
                    if (ChainEndValue.X > fRestrictXValue)
                    {
                        PointF ptRestrictedX = new PointF(fRestrictXValue, GetYValue(fRestrictXValue));

                        // Get the difference between the origin Chain Limit and the 
                        // reconstructed point along THAT curve... 
                        //
                        // d = |--*--|
                        //     ChainLimit(X)   ~x
                        float fDistance = CMathLib.DistanceLog(ptRestrictedX, ChainEndValue) / 2;

                        // The trig function.... 
                        // The angle which this restricts is... 

                        // d = (diffx * Sin (Angle)) / Cos(Angle)
                        double fAngleDiff = CMathLib.Rad2Deg(Math.Asin(fDistance / fSmoothingLog10) * Math.Sign(arcSweepAngle)) * 2f;

                        ChainEndValue = ptRestrictedX;
                        arcSweepAngle -= (float)fAngleDiff;
                    }

                    // Point the elements to their new endpoints
                    Prev.SetLastPoint(ChainStartValue);

                    // Tell the next element the start point is the new calculated point -- Unless the curve creates a loop
                    if (nextElement.IsValidPoint(ChainEndValue))
                        nextElement.ChainStart = ChainEndValue;
                    else
                    {   // Move this element beyong point
                        nextElement.ChainStart = nextElement.GetPointBefore();

                        CurveElement2 NextNextCurve = nextElement.NextBand;
                        if (NextNextCurve != null)
                            NextNextCurve.ChainStart = ChainEndValue;
                    }

                    // Repaint the path
                    UpdatePath(ptOffset, true);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Nothing is done when the next element is missing, disabled, hidden or clipped. The
        /// result of ApplySmoothing is not used; repainting happens either way.
        /// </summary>
        internal override void CalculateSmoothing(Size ptOffset)
        {
            if ((nextElement == null) || (!nextElement.Enabled) || (!nextElement.IsElementVisible) || (nextElement.IsClipped))
                return;

            ApplySmoothing(ptOffset, previousElement);  // Recompute
            UpdateGraphicsCurve(ptOffset);              // Repaint
        }

        /// <summary>
        /// The tightest of the clipping current and nextElement's limit. When the arc already runs
        /// past nextElement's point before the corner, the limit of the band after it also applies.
        /// </summary>
        internal virtual float ClipEndpoint
        {
            get
            {
                float Limit = Math.Min(ClippingCurrent, nextElement.SmoothingLimit);
                if ((ChainEndValue.X > nextElement.GetPointBefore().X) && (nextElement.NextBand != null))
                    Limit = Math.Min(Limit, nextElement.NextBand.SmoothingLimit);
                return Limit;
            }
        }

        /// <summary>
        /// Lower X limit for the start of the arc. A value of 0 here means the start is never
        /// trimmed.
        /// </summary>
        internal virtual float ClipStartpoint(CurveElement2 Prev)
        {
            return 0;
        }

        #region Propeties

        public override bool Enabled
        {
            get
            {
                // Needs a radius above 0, which SmoothingRadius only stores for input above 1,
                // plus an enabled next element.
                return (smoothingRadius > 0.0f) && base.Enabled && (nextElement != null) && nextElement.Enabled;
            }
        }
        
        public override bool IsElementVisible
        {
            get
            {
                // Hidden when obscured by ApplySmoothing or when no sweep has been computed, for
                // example after ResetFlags.
                return !IsObscured && (arcSweepAngle != 0);
            }
        }

        internal override bool IncludeForMeasurement()
        {
            return IsElementVisible;
        }

        internal override float GetCurveMinimumXValue()
        {
            return MinimumXValue;
        }
        /// <summary>
        /// The arc has one Y per X, so the minimum and maximum agree. A valid shift factor other
        /// than 1 first maps X back to unshifted space.
        /// </summary>
        internal override float GetMaxYValue(float XValue)
        {
            float Shift = CalculatedShiftFactor;
            if (CMathLib.ValidLogFloat(Shift) && !CMathLib.FloatEqual(1f, Shift))
                return GetYValue(XValue / Shift);

            return GetYValue(XValue);
        }

        internal override float GetMinYValue(float XValue)
        {
            float Shift = CalculatedShiftFactor;
            if (CMathLib.ValidLogFloat(Shift) && !CMathLib.FloatEqual(1f, Shift))
                return GetYValue(XValue / Shift);

            return GetYValue(XValue);
        }

        /// <summary>
        /// Solves the circle equation in log space. The radius is log10(X1 / X0) from the stored
        /// square, and the sweep sign picks which of the two solutions to use.
        /// </summary>
        internal override float GetXValue(float YValue)
        {
            if (!interceptPoint.IsEmpty && RawDataPoints != null && RawDataPoints.Length > 1)
            {
                PointF ptCenter = new PointF((float)Math.Log10(RawDataPoints[1].X), (float)Math.Log10(RawDataPoints[1].Y));
                double X = CMathLib.IntersectCircleY(Math.Log10(YValue), ptCenter, Math.Log10(RawDataPoints[1].X / RawDataPoints[0].X),
                    0f <= arcSweepAngle);
                if (CMathLib.ValidLogFloat((float)X))
                    return (float)Math.Pow(10, X);
            }
            return CGraphElement.UnknownValue;
        }

        /// <summary>
        /// Same circle as GetXValue, solved for Y. Unlike GetXValue, the result is not checked for
        /// validity.
        /// </summary>
        internal override float GetYValue(float XValue)
        {
            if (!interceptPoint.IsEmpty && RawDataPoints != null && RawDataPoints.Length > 1)
            {
                PointF ptCenter = new PointF((float)Math.Log10(RawDataPoints[1].X), (float)Math.Log10(RawDataPoints[1].Y));
                return (float)Math.Pow(10, CMathLib.IntersectCircleX(Math.Log10(XValue), ptCenter, Math.Log10(RawDataPoints[1].X / RawDataPoints[0].X),
                    0f <= arcSweepAngle));
            }
            return CGraphElement.UnknownValue;
        }

        /// <summary>
        /// The X extents are the arc ends scaled by the shift factor. The Y extents take the start
        /// as the upper end and the end as the lower end.
        /// </summary>
        internal override float MaximumXValue
        {
            get
            {
                return IsElementVisible ? ChainEndValue.X * CalculatedShiftFactor : CGraphElement.UnknownValue;
            }
        }

        internal override float MinimumXValue
        {
            get
            {
                return IsElementVisible ? ChainStartValue.X * CalculatedShiftFactor : CGraphElement.UnknownValue;
            }
        }

        internal override float MaximumYValue
        {
            get
            {
                return IsElementVisible ? ChainStartValue.Y : CGraphElement.UnknownValue;
            }
        }

        internal override float MinimumYValue
        {
            get
            {
                return IsElementVisible ? ChainEndValue.Y : CGraphElement.UnknownValue;
            }
        }

        #endregion

        /// <summary>
        /// In point display, the whole circle is drawn with the selection pen rather than just the
        /// swept part, together with the data points.
        /// </summary>
        public override void OnPaint(Size ptOffset, Graphics g)
        {
            if (ShowPoints && IsElementVisible)
            {
                g.DrawArc(m_SelectLinePen, arcBounds, arcStartAngle, 360f);
                PaintDataPoints(g);
            }
        }

        /// <summary>
        /// Zeroing the sweep hides the arc, and emptying the intercept disables GetXValue and
        /// GetYValue until the next smoothing pass.
        /// </summary>
        internal override void ResetFlags()
        {
            base.ResetFlags();

            arcStartAngle = arcSweepAngle = 0f;
            interceptPoint = PointF.Empty;
        }

        /// <summary>
        /// Values at or below 1 are stored as 0, so for example 1.0 or 0.5 disable smoothing
        /// through Enabled.
        /// </summary>
        public void SmoothingRadius(float f)
        {
            if (CMathLib.FloatLE(f, 1f))
                smoothingRadius = 0;
            else
                smoothingRadius = f;
        }

        public float GetCurrentUnit() { return smoothingRadius; }

        /// <summary>
        /// The path is always cleared first, so a hidden arc leaves an empty path. The arc is added
        /// only when both the sweep and the bounds are nonempty.
        /// </summary>
        internal override void UpdatePath(Size ptOffset, bool bDescend)
        {
            m_Path.Reset();
            if (IsElementVisible)
            {
                BuildPath(ptOffset, bDescend, RawDataPoints, ref DisplayPoints, null, false);
                if (DisplayPoints != null && DisplayPoints.Length > 2)
                {
                    // The bounds span the two display corners in either order, so the rectangle
                    // stays positive however the axes are flipped.
                    arcBounds.X = Math.Min(DisplayPoints[0].X, DisplayPoints[2].X);
                    arcBounds.Y = Math.Min(DisplayPoints[0].Y, DisplayPoints[2].Y);
                    arcBounds.Width = Math.Abs(DisplayPoints[0].X - DisplayPoints[2].X);
                    arcBounds.Height = Math.Abs(DisplayPoints[0].Y - DisplayPoints[2].Y);
                }

                if (!CMathLib.FloatEqual(arcSweepAngle, 0f) && !arcBounds.IsEmpty)
                    m_Path.AddArc(arcBounds, arcStartAngle, arcSweepAngle);
            }
        }
    }
    /// <summary>
    /// Arc owned by a TripCurvePair. The owner answers queries only when neither neighbour is set.
    /// </summary>
    public class ParentedArcElement : SmoothingArcElement
    {
        protected TripCurvePair parentElement;
        public ParentedArcElement(TripCurvePair ParentElement, CurveElement2 Prev, CurveElement2 Next, CGraphElementProperties Properties)
            : base(Prev, Next, Properties)
        {
            parentElement = ParentElement;
        }

        internal override object Clone()
        {
            return null;
        }
        /// <summary>
        /// Asks the next element first, then the previous one, then the parent; this is the reverse
        /// of the order used by TopForAutoStar.
        /// </summary>
        internal override string GetTripCondition()
        {
            if (nextElement != null)
                return nextElement.GetTripCondition();
            if (previousElement != null)
                return previousElement.GetTripCondition();
            return parentElement.GetTripCondition();
        }

        #region Properties

        public override CGraphElement TopForAutoStar
        {
            get
            {
                // The previous element is used first, then the next element, then the parent.
                if (previousElement != null)
                    return previousElement.TopForAutoStar;
                if (nextElement != null)
                    return nextElement.TopForAutoStar;
                return parentElement.TopForAutoStar;
            }
        }

        #endregion
    }
}

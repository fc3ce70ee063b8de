/*
 * Combines the top curves of a parent shape into one integrated curve made of ordered segments,
 * each tied to the source element chosen for its X span. CalculateIntegratedCurves switches the
 * owner into integration mode, recalculates the top curves, and measures and filters their
 * intersections into spans. It then restores the mode, recalculates the curves again, and builds
 * one IntegratedCurveSegment per chosen element. CalculateExtrapolateCurve can append a dotted
 * extension, and RemoveExtrapolatedCurve strips trailing horizontal and extrapolated segments. The
 * value, range, nearest-point, hit-test and path queries all walk m_Curves in list order, and
 * first matches win.
 */
using RenvaRex;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using FenbeRex;

namespace LorraTix
{
    public class IntegratedCurve : IntegratedCurveElement
    {
        /// <summary>
        /// Points that PaintIntersectionPoints draws as small black dots when there are at least
        /// two of them.
        /// </summary>
        private ArrayList debugIntersections;

        /// <summary>
        /// Segments in list order, rebuilt by CalculateIntegratedCurves and exposed live through
        /// Segments. The last entry may be an extrapolated or horizontal segment.
        /// </summary>
        internal List<IntegratedCurveSegment> m_Curves;

        private IntegratedShape m_ParentShape;

        internal ArrayList m_skippedElements;

        #region Constructor

        /// <summary>
        /// The pen comes from the given properties, and the parent shape is registered as owner.
        /// m_Curves stays empty until CalculateDataPoints runs.
        /// </summary>
        public IntegratedCurve(IntegratedShape Parent, CGraphElementProperties Properties)
            : base(Properties)
        {
            this.m_Curves = new List<IntegratedCurveSegment>();
            this.m_skippedElements = new ArrayList();
            this.LinePen=Properties.GetPen();
            this.m_ParentShape=Parent;
            this.SetOwnerElement(Parent);
            this.m_CanCombine = true;
            this.IsObscured = false;
            this.IntegratedCurveOn = true;
        }

        #endregion Constructor

        /// <summary>
        /// Null and duplicate children are ignored. Adding an extrapolate line first removes its
        /// relay's trip line from the children, so the line takes the trip line's place.
        /// </summary>
        internal override void Add(CGraphElement newElement)
        {
            if (newElement != null && !this.childElements.Contains(newElement))
            {
                CRelay51ExtrapolateLine cRelay51ExtrapolateLine = newElement as CRelay51ExtrapolateLine;
                if (cRelay51ExtrapolateLine != null)
                {
                    if (this.childElements.Contains(cRelay51ExtrapolateLine.Relay51.TripLine))
                    {
                        ExtrapolateRelayInverseCurve tripLine = cRelay51ExtrapolateLine.Relay51.TripLine;
                        this.childElements.Remove(tripLine);
                    }
                }
                this.childElements.Add(newElement);
            }
        }

        /// <summary>
        /// Appends every child of the other curve without the duplicate or trip-line checks that
        /// Add applies.
        /// </summary>
        internal void AddRange(IntegratedCurve OtherCurve)
        {
            if (OtherCurve != null)
            {
                this.childElements.AddRange(OtherCurve.childElements);
            }
        }

        /// <summary>
        /// Reads and writes through to the parent shape, so setting it here changes the shape's
        /// value.
        /// </summary>
        public override float BasekV
        {
            get
            {
                return this.m_ParentShape.BasekV;
            }
            set
            {
                this.m_ParentShape.BasekV = value;
            }
        }

        /// <summary>
        /// A blocker only gets marked blocked; otherwise the segments are rebuilt from the shape's
        /// top curves.
        /// </summary>
        internal override void CalculateDataPoints(Size ptOffset, bool bUpdateChainLimits)
        {
            if (this.Blocker == null)
            {
                this.CalculateIntegratedCurves(ptOffset);
            }
            else
            {
                this.Blocker.SetBlocked(true);
            }
        }

        /// <summary>
        /// The empty-list check comes first because ExtrapolationNeeded reads the last entry
        /// without checking. The new segment is calculated with chain-limit updates on and then
        /// appended after the segment it extends.
        /// </summary>
        internal void CalculateExtrapolateCurve(Size ptOffset, bool bUpdateChainLimits)
        {
            if (this.m_Curves.Count > 0)
            {
                IntegratedCurveSegment integratedCurveSegment = this.m_Curves[this.m_Curves.Count - 1];
                if (this.ExtrapolationNeeded)
                {
                    ExtrapolatedIntegratedCurveSegment extrapolatedIntegratedCurveSegment = new ExtrapolatedIntegratedCurveSegment(this, integratedCurveSegment);
                    extrapolatedIntegratedCurveSegment.CalculateDataPoints(ptOffset, true);
                    this.m_Curves.Add(extrapolatedIntegratedCurveSegment);
                }
            }
        }

        /// <summary>
        /// True only when the last segment ends short of the X limit and its end Y is still above
        /// YAxis.d(). The X limit is the smaller of the shape's maximum clipping current and
        /// XAxis.c() times XAxis.z(). For example, with a limit of 10000, a last MaxPoint of (4000,
        /// 0.5) and d() of 0.01 give true. An X of 10000, or a Y at or below 0.01, gives false. A
        /// non-empty m_Curves is required when XAxis is set.
        /// </summary>
        public bool ExtrapolationNeeded
        {
            get
            {
                if (this.XAxis != null)
                {
                    IntegratedCurveSegment integratedCurveSegment = this.m_Curves[this.m_Curves.Count - 1];
                    PointF pointF = integratedCurveSegment.MaxPoint;
                    if (!CMathLib.FloatGE(pointF.X, Math.Min(this.ParentShape.GetMaxClippingCurrent(), this.XAxis.c() * this.XAxis.z())))
                    {
                        return !CMathLib.FloatLE(integratedCurveSegment.MaxPoint.Y, this.YAxis.d());
                    }
                    return false;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Flattens intersections to positions: mode 0 reads items as CurvePoints and mode 1 reads
        /// them as CurveSegments, giving start then end. Any other mode yields an empty list, and
        /// an item of the wrong type makes the foreach cast throw.
        /// </summary>
        private ArrayList DumpPoints(ArrayList Intersections, int i)
        {
            ArrayList arrayList = new ArrayList();
            if (i == 0)
            {
                foreach (IntegratedCurveElement.CurvePoint current in Intersections)
                {
                    arrayList.Add(current.Position);
                }
            }
            else
            {
                if (i == 1)
                {
                    foreach (IntegratedCurveElement.CurveSegment current in Intersections)
                    {
                        arrayList.Add(current.Start.Position);
                        arrayList.Add(current.End.Position);
                    }
                }
            }
            return arrayList;
        }

        protected void CalculateIntegratedCurves(Size ptOffset)
        {
            // The saved mode is restored right after the intersections are gathered, so only the
            // measuring step runs in integration mode.
            CalculationMode calculationMode = this.Owner.CalculationModeSetting;
            this.Owner.CalculationModeSetting = CalculationMode.IntegrationCalc;
            // The top curves are recalculated in integration mode so that intersections are
            // measured on the points computed for that mode.
            foreach (CGraphElement current in this.m_ParentShape.m_TopCurves)
            {
                current.CalculateDataPoints(ptOffset, true);
            }
            ArrayList intersections = this.GetMeasuredYValue(this.GetXAxisVoltage());
            // Filtering turns the raw intersections into CurveSegment spans, and the loop below
            // converts each span into a segment.
            ArrayList integratedCurves = base.FilterIntecepts(intersections, this.GetXAxisVoltage());
            this.IntegratedPath.Reset();
            this.Owner.CalculationModeSetting = calculationMode;

            // A second recalculation under the restored mode leaves the top curves holding points
            // for that mode.
            foreach (CGraphElement current2 in this.m_ParentShape.m_TopCurves)
            {
                current2.CalculateDataPoints(ptOffset, true);
            }
            // Segments are rebuilt from scratch, so any extension or horizontal segment from an
            // earlier run is dropped here as well.
            this.m_Curves.Clear();
            // The previous pick is passed to PickPreferredElement for the next span. A null pick
            // skips that span and leaves the previous element unchanged.
            CurveElement2 previousElement = null;
            foreach (IntegratedCurveElement.CurveSegment current4 in integratedCurves)
            {
                CurveElement2 element = current4.Start.PickPreferredElement(current4.End, previousElement);
                if (element != null)
                {
                    previousElement = element;
                    IntegratedCurveSegment integratedCurveSegment = new IntegratedCurveSegment(this, element);
                    current4.ApplyJoinElement(previousElement);
                    // The segment's bounds come from the span's display points, and it is
                    // calculated with bUpdateChainLimits false.
                    integratedCurveSegment.MinPoint = current4.Start.DisplayPoint;
                    integratedCurveSegment.MaxPoint = current4.End.DisplayPoint;
                    integratedCurveSegment.CalculateDataPoints(ptOffset, false);
                    this.m_Curves.Add(integratedCurveSegment);
                }
            }
        }

        /// <summary>
        /// GetPath is called twice, so m_Path and IntegratedPath are two separate GraphicsPath
        /// objects rather than one shared instance.
        /// </summary>
        internal void UpdatePaths(Size ptOffset)
        {
            this.m_Path = this.GetPath();
            this.IntegratedPath = this.GetPath();
            this.UpdateGraphicsCurve(ptOffset);
        }

        /// <summary>
        /// Returns the first valid log X from a segment whose Y range contains YValue. A segment in
        /// range that gives an invalid X does not stop the scan, and UnknownValue is returned when
        /// no segment gives a valid X.
        /// </summary>
        internal override float GetGraphicsXValue(float YValue)
        {
            float result = CGraphElement.UnknownValue;
            foreach (IntegratedCurveSegment current in this.m_Curves)
            {
                if (CMathLib.ValueInRange(YValue, current.MinPoint.Y, current.MaxPoint.Y))
                {
                    result = current.GetGraphicsXValue(YValue);
                    if (CMathLib.ValidLogFloat(result))
                    {
                        return result;
                    }
                }
            }
            return CGraphElement.UnknownValue;
        }

        internal override float GetGraphicsYValue(float XValue)
        {
            float result = CGraphElement.UnknownValue;
            if (this.XAxis != null)
            {
                foreach (IntegratedCurveSegment current in this.m_Curves)
                {
                    PointF minPoint = current.MinPoint;
                    // Segment X bounds are converted to graphics X as stored X times the segment's
                    // scaling kV, divided by the axis kV g()/1000, times the auto-shift factor.
                    // For example, MinPoint.X 100, ScalingkV 13.8, g() 13800 and factor 1 give 100
                    // × 13.8 / 13.8 = 100.
                    float lowX = minPoint.X * current.ScalingkV / (this.XAxis.g() / 1000f) * current.AutoShiftFactor;
                    float highX = current.MaxPoint.X * current.ScalingkV / (this.XAxis.g() / 1000f) * current.AutoShiftFactor;
                    if (CMathLib.ValueInRange(XValue, lowX, highX))
                    {
                        result = current.GetGraphicsYValue(XValue);
                        // Stops at the first segment in range that gives a valid log value.
                        if (CMathLib.ValidLogFloat(result))
                        {
                            break;
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// The minimum and maximum variants all delegate to the single lookups, so each returns the
        /// same first-match result.
        /// </summary>
        internal override float GetMaxGraphicsXValue(float YValue)
        {
            return this.GetGraphicsXValue(YValue);
        }

        internal override float GetMaxGraphicsYValue(float XValue)
        {
            return this.GetGraphicsYValue(XValue);
        }

        internal override float GetMinGraphicsXValue(float YValue)
        {
            return this.GetGraphicsXValue(YValue);
        }

        internal override float GetMinGraphicsYValue(float XValue)
        {
            return this.GetGraphicsYValue(XValue);
        }

        /// <summary>
        /// Checks each coordinating segment against the other curve in both directions. The running
        /// best distance num is shared, so a later pair wins only if it is closer. The reverse call
        /// swaps the point references to match its swapped curve order. NearCurve ends as the last
        /// segment whose call reported a closer pair, and stays null if no call did.
        /// </summary>
        internal bool GetNearestPointsX(CGraphElement OtherCurve, double Direction, out PointF[] NearestPoints, out IntegratedCurveSegment NearCurve)
        {
            double num = double.MaxValue;
            PointF empty = PointF.Empty;
            PointF empty2 = PointF.Empty;
            NearCurve = null;
            foreach (IntegratedCurveSegment current in this.m_Curves)
            {
                if (current.IncludeForCoordination())
                {
                    if (CGraphElement.GetNearestPointsX(current, OtherCurve, Direction, ref num, ref empty, ref empty2))
                    {
                        NearCurve = current;
                    }
                    if (CGraphElement.GetNearestPointsX(OtherCurve, current, -Direction, ref num, ref empty2, ref empty))
                    {
                        NearCurve = current;
                    }

                }
            }
            // If num is still MaxValue, no pair was found, and the method returns an empty array
            // and false.
            if (num == double.MaxValue)
            {
                NearestPoints = new PointF[0];
            }
            else
            {
                NearestPoints = new PointF[]
                    {
                        empty, 
                        empty2
                    };
            }
            return 0 < NearestPoints.Length;
        }

        /// <summary>
        /// Runs the same two-way shared-distance search as the X version, but measured along Y.
        /// </summary>
        internal bool GetNearestPointsY(CGraphElement OtherCurve, double Direction, out PointF[] NearestPoints, out IntegratedCurveSegment NearCurve)
        {
            double num = double.MaxValue;
            PointF empty = PointF.Empty;
            PointF empty2 = PointF.Empty;
            NearCurve = null;
            foreach (IntegratedCurveSegment current in this.m_Curves)
            {
                if (current.IncludeForCoordination())
                {
                    if (CGraphElement.GetNearestPointsY(current, OtherCurve, Direction, ref num, ref empty, ref empty2))
                    {
                        NearCurve = current;
                    }
                    if (CGraphElement.GetNearestPointsY(OtherCurve, current, -Direction, ref num, ref empty2, ref empty))
                    {
                        NearCurve = current;
                    }
                }
            }
            if (num == double.MaxValue)
            {
                NearestPoints = new PointF[0];
            }
            else
            {
                NearestPoints = new PointF[]
                    {
                        empty, 
                        empty2
                    };
            }
            return 0 < NearestPoints.Length;
        }

        /// <summary>
        /// Limits the search to the band from YRange[0] to YRange[1] and reports no segment. YRange
        /// needs at least two entries.
        /// </summary>
        internal bool GetNearestPointsX(CGraphElement OtherCurve, double Direction, out PointF[] NearestPoints, float[] YRange)
        {
            double num = double.MaxValue;
            PointF empty = PointF.Empty;
            PointF empty2 = PointF.Empty;
            foreach (IntegratedCurveSegment current in this.m_Curves)
            {
                if (current.IncludeForCoordination())
                {
                    CGraphElement.GetNearestPointsX(current, OtherCurve, Direction, ref num, ref empty, ref empty2, YRange[0], YRange[1]);
                    CGraphElement.GetNearestPointsX(OtherCurve, current, -Direction, ref num, ref empty2, ref empty, YRange[0], YRange[1]);
                }
            }
            if (num == double.MaxValue)
            {
                NearestPoints = new PointF[0];
            }
            else
            {
                NearestPoints = new PointF[]
                    {
                        empty, 
                        empty2
                    };
            }
            return 0 < NearestPoints.Length;
        }

        /// <summary>
        /// The Y counterpart of the banded search, with the same two-entry YRange requirement.
        /// </summary>
        internal bool GetNearestPointsY(CGraphElement OtherCurve, double Direction, out PointF[] NearestPoints, float[] YRange)
        {
            double num = double.MaxValue;
            PointF empty = PointF.Empty;
            PointF empty2 = PointF.Empty;
            foreach (IntegratedCurveSegment current in this.m_Curves)
            {
                if (current.IncludeForCoordination())
                {
                    CGraphElement.GetNearestPointsY(current, OtherCurve, Direction, ref num, ref empty, ref empty2, YRange[0], YRange[1]);
                    CGraphElement.GetNearestPointsY(OtherCurve, current, -Direction, ref num, ref empty2, ref empty, YRange[0], YRange[1]);
                }
            }
            if (num == double.MaxValue)
            {
                NearestPoints = new PointF[0];
            }
            else
            {
                NearestPoints = new PointF[]
                    {
                        empty, 
                        empty2
                    };
            }
            return 0 < NearestPoints.Length;
        }

        /// <summary>
        /// Returns the first valid log X from a segment whose Y range covers YValue, or
        /// UnknownValue when no segment gives one.
        /// </summary>
        internal override float GetXValue(float YValue)
        {
            float result = CGraphElement.UnknownValue;
            foreach (IntegratedCurveSegment current in this.m_Curves)
            {
                if (CMathLib.ValueInRange(YValue, current.MinPoint.Y, current.MaxPoint.Y))
                {
                    result = current.GetXValue(YValue);
                    if (CMathLib.ValidLogFloat(result))
                    {
                        return result;
                    }
                }
            }
            return CGraphElement.UnknownValue;
        }

        /// <summary>
        /// Returns the first valid log Y from a segment whose X range covers XValue, or
        /// UnknownValue when no segment gives one.
        /// </summary>
        internal override float GetYValue(float XValue)
        {
            float result = CGraphElement.UnknownValue;
            foreach (IntegratedCurveSegment current in this.m_Curves)
            {
                if (CMathLib.ValueInRange(XValue, current.MinPoint.X, current.MaxPoint.X))
                {
                    result = current.GetYValue(XValue);
                    if (CMathLib.ValidLogFloat(result))
                    {
                        return result;
                    }
                }
            }
            return CGraphElement.UnknownValue;
        }

        /// <summary>
        /// Gives the largest segment clip current rescaled to this curve's kV: clip × auto-shift ×
        /// segment kV ÷ curve kV. Segments whose clip is MaxValue are skipped, and MaxValue is
        /// returned when no segment is left. For example, a clip of 2000, factor 1, segment 4.16 kV
        /// and curve 13.8 kV give about 603.
        /// </summary>
        public float MaxClipCurrent
        {
            get
            {
                float maxClip = float.MinValue;
                float scalingkV = this.ScalingkV;
                foreach (IntegratedCurveSegment current in this.m_Curves)
                {
                    float segmentClip = current.ClipCurrent * current.AutoShiftFactor * current.ScalingkV / scalingkV;
                    if (maxClip < segmentClip && current.ClipCurrent != float.MaxValue)
                    {
                        maxClip = segmentClip;
                    }
                }
                if (maxClip == float.MinValue)
                {
                    maxClip = float.MaxValue;
                }
                return maxClip;
            }
        }

        /// <summary>
        /// Gives the largest last graphics X over visible segments that are not relay
        /// extrapolations, rescaled by segment phase voltage ÷ curve phase voltage. For example,
        /// 1380 at 4.16 on a 13.8 curve gives 416. UnknownValue is returned when no value is valid.
        /// </summary>
        internal float MaximumGraphicsXValue
        {
            get
            {
                float maxX = float.MinValue;
                foreach (IntegratedCurveSegment current in this.Segments)
                {
                    if (current.Visible && !(current.Source is ExtrapolateRelayInverseCurve) && !(current.Source is CRelay51ExtrapolateLine))
                    {
                        float segmentX = current.LastGraphicsPoint.X * current.PhaseBaseVoltage / this.PhaseBaseVoltage;
                        if (segmentX > maxX && CMathLib.ValidLogFloat(segmentX))
                        {
                            maxX = segmentX;
                        }
                    }
                }
                if (maxX == float.MinValue)
                {
                    maxX = CGraphElement.UnknownValue;
                }
                return maxX;
            }
        }

        /// <summary>
        /// Gives the smallest first graphics X over the same segments, with the same voltage
        /// rescaling, or UnknownValue when no value is valid.
        /// </summary>
        internal float MinimumGraphicsXValue
        {
            get
            {
                float minX = float.MaxValue;
                foreach (IntegratedCurveSegment current in this.Segments)
                {
                    if (current.Visible && !(current.Source is ExtrapolateRelayInverseCurve) && !(current.Source is CRelay51ExtrapolateLine))
                    {
                        float segmentX = current.FirstGraphicsPoint.X * current.PhaseBaseVoltage / this.PhaseBaseVoltage;
                        if (segmentX < minX && CMathLib.ValidLogFloat(segmentX))
                        {
                            minX = segmentX;
                        }
                    }
                }
                if (minX == float.MaxValue)
                {
                    minX = CGraphElement.UnknownValue;
                }
                return minX;
            }
        }

        /// <summary>
        /// Rescales to the X axis kV g()/1000 rather than to this curve's voltage. UnknownValue is
        /// returned without an X axis or when no value is valid.
        /// </summary>
        internal override float MinimumMeasurementXValue
        {
            get
            {
                float minX = float.MaxValue;
                if (this.XAxis != null)
                {
                    foreach (IntegratedCurveSegment current in this.Segments)
                    {
                        if (current.Visible && !(current.Source is ExtrapolateRelayInverseCurve) && !(current.Source is CRelay51ExtrapolateLine))
                        {
                            float axiskV = this.XAxis.g() / 1000f;
                            float scalingkV = current.ScalingkV;
                            float segmentX = current.MinimumMeasurementXValue * scalingkV / axiskV;
                            if (segmentX < minX && CMathLib.ValidLogFloat(segmentX))
                            {
                                minX = segmentX;
                            }
                        }
                    }
                }
                if (minX == float.MaxValue)
                {
                    minX = CGraphElement.UnknownValue;
                }
                return minX;
            }
        }

        /// <summary>
        /// The maximum counterpart of the measurement X range, with the same axis-kV rescaling and
        /// the same UnknownValue fallbacks.
        /// </summary>
        internal override float MaximumMeasurementXValue
        {
            get
            {
                float maxX = float.MinValue;
                if (this.XAxis != null)
                {
                    foreach (IntegratedCurveSegment current in this.Segments)
                    {
                        if (current.Visible && !(current.Source is ExtrapolateRelayInverseCurve) && !(current.Source is CRelay51ExtrapolateLine))
                        {
                            float axiskV = this.XAxis.g() / 1000f;
                            float scalingkV = current.ScalingkV;
                            float segmentX = current.MaximumMeasurementXValue * scalingkV / axiskV;
                            if (segmentX > maxX && CMathLib.ValidLogFloat(segmentX))
                            {
                                maxX = segmentX;
                            }
                        }
                    }
                }
                if (maxX == float.MinValue)
                {
                    maxX = CGraphElement.UnknownValue;
                }
                return maxX;
            }
        }

        /// <summary>
        /// Y values are compared as stored, without voltage rescaling. Hidden segments and
        /// extrapolation sources are skipped.
        /// </summary>
        internal override float MaximumYValue
        {
            get
            {
                float num = float.MinValue;
                foreach (IntegratedCurveSegment current in this.Segments)
                {
                    if (current.Visible && !(current.Source is ExtrapolateRelayInverseCurve) && !(current.Source is CRelay51ExtrapolateLine) && current.MaximumYValue > num)
                    {
                        num = current.MaximumYValue;
                    }
                }
                if (num == float.MinValue)
                {
                    num = CGraphElement.UnknownValue;
                }
                return num;
            }
        }

        internal override float MinimumYValue
        {
            get
            {
                float num = float.MaxValue;
                foreach (IntegratedCurveSegment current in this.Segments)
                {
                    if (current.Visible && !(current.Source is ExtrapolateRelayInverseCurve) && !(current.Source is CRelay51ExtrapolateLine) && current.MinimumYValue < num)
                    {
                        num = current.MinimumYValue;
                    }
                }
                if (num == float.MaxValue)
                {
                    num = CGraphElement.UnknownValue;
                }
                return num;
            }
        }

        /// <summary>
        /// Returns the source element of the first visible segment that is hit, not the segment
        /// itself. It returns null when the curve is disabled or nothing is hit.
        /// </summary>
        public override IGraphElement HitTest(Point pt)
        {
            IGraphElement cGraphElement = null;
            if (this.Enabled)
            {
                foreach (IntegratedCurveSegment current in this.m_Curves)
                {
                    if (current.Visible)
                    {
                        cGraphElement = current.HitTest(pt);
                        if (cGraphElement != null)
                        {
                            cGraphElement = current.Source;
                            break;
                        }
                    }
                }
            }
            return cGraphElement;
        }

        public IntegratedShape ParentShape
        {
            get
            {
                return this.m_ParentShape;
            }
        }

        internal void PaintIntersectionPoints(Graphics g)
        {
            // At least two points are needed. Each item must be a PointF, or the unboxing cast
            // throws.
            if (g != null && this.debugIntersections != null && 1 < this.debugIntersections.Count)
            {
                Brush black = Brushes.Black;
                for (int i = 0; i < this.debugIntersections.Count; i++)
                {
                    PointF pointF = (PointF)this.debugIntersections[i];
                    // Each dot is 6 pixels wide and centred on its point.
                    g.FillEllipse(black, pointF.X - 3f, pointF.Y - 3f, 6f, 6f);
                }
            }
        }

        /// <summary>
        /// Concatenates the segments' integration points. When a segment starts on the last point
        /// already collected, that point is dropped first so the joint appears once. For example,
        /// [a,b,c] then [c,d] gives [a,b,c,d]. The de-duplication only applies once more than one
        /// point has been collected, and segments with fewer than two points are skipped.
        /// </summary>
        internal override PointF[] PointsForIntegration
        {
            get
            {
                ArrayList arrayList = new ArrayList();
                foreach (IntegratedCurveSegment current in this.m_Curves)
                {
                    PointF[] pointsForIntegration = current.PointsForIntegration;
                    if (pointsForIntegration != null && 1 < pointsForIntegration.Length)
                    {
                        if (1 < arrayList.Count && pointsForIntegration[0].Equals(arrayList[arrayList.Count - 1]))
                        {
                            arrayList.RemoveAt(arrayList.Count - 1);
                        }
                        arrayList.AddRange(pointsForIntegration);
                    }
                }
                return arrayList.ToArray(typeof(PointF)) as PointF[];
            }
        }

        /// <summary>
        /// Segments paint in list order, so later segments draw over earlier ones.
        /// </summary>
        public override void OnPaint(Size ptOffset, Graphics g)
        {
            foreach (IntegratedCurveSegment current in this.m_Curves)
            {
                current.OnPaint(ptOffset, g);
            }
        }

        /// <summary>
        /// Returns the relay's trip line only when the first segment comes from an extrapolate line
        /// and that segment is not visible; otherwise it returns null.
        /// </summary>
        public ExtrapolateRelayInverseCurve GetVisibleTripLine()
        {
            if (this.m_Curves.Count > 0 && this.m_Curves[0].Source is CRelay51ExtrapolateLine && !this.m_Curves[0].Visible)
            {
                CRelay51ExtrapolateLine cRelay51ExtrapolateLine = this.m_Curves[0].Source as CRelay51ExtrapolateLine;
                return cRelay51ExtrapolateLine.Relay51.TripLine;
            }
            return null;
        }

        /// <summary>
        /// Takes the first segment's kV, and falls back to the base value before any segments
        /// exist.
        /// </summary>
        public override float ScalingkV
        {
            get
            {
                if (0 < this.m_Curves.Count)
                {
                    return this.m_Curves[0].ScalingkV;
                }
                return base.ScalingkV;
            }
        }

        public override IGraphElement SelectTop()
        {
            return this.m_ParentShape.SelectTop();
        }

        /// <summary>
        /// Returns the live list, so any change a caller makes alters this curve's segments.
        /// </summary>
        public List<IntegratedCurveSegment> Segments
        {
            get
            {
                return this.m_Curves;
            }
        }

        /// <summary>
        /// Lists the sources of visible segments once each, in first-seen order.
        /// </summary>
        public List<CGraphElement> GetUniqueSources()
        {
            List<CGraphElement> list = new List<CGraphElement>();
            foreach (IntegratedCurveSegment current in this.Segments)
            {
                if (current.Visible && !list.Contains(current.Source))
                {
                    list.Add(current.Source);
                }
            }
            return list;
        }

        /// <summary>
        /// Collects the DBIDs of visible segments' sources once each. Duplicates are detected by
        /// DBID equality, so two sources with the same DBID appear only once.
        /// </summary>
        public List<DBID> GetUniqueSourceDBIDs()
        {
            List<DBID> list = new List<DBID>();
            foreach (IntegratedCurveSegment current in this.Segments)
            {
                if (current.Visible && !list.Contains(current.Source.DBID))
                {
                    list.Add(current.Source.DBID);
                }
            }
            return list;
        }

        public override CGraphElement Top
        {
            get
            {
                return this;
            }
        }

        /// <summary>
        /// Collects visible segments whose source DBID matches Element. When Element is a relay,
        /// the segment's source must also be among that relay's settings.
        /// </summary>
        internal List<IntegratedCurveSegment> GetAssociatedSegments(CGraphElement Element)
        {
            List<IntegratedCurveSegment> list = new List<IntegratedCurveSegment>();
            foreach (IntegratedCurveSegment current in this.m_Curves)
            {
                if (current.Visible)
                {
                    CRelay cRelay = Element as CRelay;
                    if (cRelay == null || cRelay.Settings.Contains(current.Source))
                    {
                        if (current.Source.DBID == Element.DBID)
                        {
                            list.Add(current);
                        }
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// Builds a fresh path joining the paths of visible segments that are not relay
        /// extrapolations. Each path is connected to the previous figure, and empty paths are
        /// skipped.
        /// </summary>
        internal GraphicsPath GetPath()
        {
            GraphicsPath graphicsPath = new GraphicsPath();
            graphicsPath.Reset();
            if (this.m_Curves.Count > 0)
            {
                foreach (IntegratedCurveSegment current in this.m_Curves)
                {
                    if (current.Visible && !(current.Source is ExtrapolateRelayInverseCurve) && !(current.Source is CRelay51ExtrapolateLine) && current.Path.PointCount > 0)
                    {
                        graphicsPath.AddPath(current.Path, true);
                    }
                }
            }
            return graphicsPath;
        }

        /// <summary>
        /// Returns the source of the first segment whose box from MinPoint to MaxPoint contains the
        /// point, with 3 passed as ValueInRange's last argument. It returns null when no segment
        /// matches.
        /// </summary>
        internal CGraphElement GetCurveAt(PointF Point)
        {
            CGraphElement result;
            foreach (IntegratedCurveSegment current in this.m_Curves)
            {
                if (CMathLib.ValueInRange(Point, current.MinPoint, current.MaxPoint, 3))
                {
                    result = current.Source;
                    return result;
                }
            }
            result = null;
            return result;
        }

        /// <summary>
        /// Returns the first segment in list order whose stored X span contains X, or null.
        /// </summary>
        internal IntegratedCurveSegment GetSegmentAtX(float X)
        {
            IntegratedCurveSegment result;
            foreach (IntegratedCurveSegment current in this.m_Curves)
            {
                if (CMathLib.ValueInRange(X, current.MinPoint.X, current.MaxPoint.X, 3))
                {
                    result = current;
                    return result;
                }
            }
            result = null;
            return result;
        }

        /// <summary>
        /// Only coordinating segments are tested. X is first rescaled from AtBaseVoltage to the
        /// source's phase voltage; for example, 1000 at 13.8 checks about 3317 on a 4.16 source.
        /// </summary>
        internal IntegratedCurveSegment GetSegmentAtX(float X, float AtBaseVoltage)
        {
            IntegratedCurveSegment result;
            foreach (IntegratedCurveSegment current in this.m_Curves)
            {
                if (current.IncludeForCoordination())
                {
                    float num = X * AtBaseVoltage / current.Source.PhaseBaseVoltage;
                    if (CMathLib.ValueInRange(num, current.MinPoint.X, current.MaxPoint.X, 3))
                    {
                        result = current;
                        return result;
                    }
                }
            }
            result = null;
            return result;
        }

        /// <summary>
        /// Matches against the graphics X span from FirstGraphicsPoint to LastGraphicsPoint instead
        /// of the stored bounds.
        /// </summary>
        internal IntegratedCurveSegment GetGraphicsSegmentAtX(float X)
        {
            IntegratedCurveSegment result;
            foreach (IntegratedCurveSegment current in this.m_Curves)
            {
                if (CMathLib.ValueInRange(X, current.FirstGraphicsPoint.X, current.LastGraphicsPoint.X, 3))
                {
                    result = current;
                    return result;
                }
            }
            result = null;
            return result;
        }

        /// <summary>
        /// Applies the same voltage rescaling and coordination filter as the stored-bounds
        /// overload, but tests against the graphics X span.
        /// </summary>
        internal IntegratedCurveSegment GetGraphicsSegmentAtX(float X, float AtBaseVoltage)
        {
            IntegratedCurveSegment result;
            foreach (IntegratedCurveSegment current in this.m_Curves)
            {
                if (current.IncludeForCoordination())
                {
                    float num = X * AtBaseVoltage / current.Source.PhaseBaseVoltage;
                    if (CMathLib.ValueInRange(num, current.FirstGraphicsPoint.X, current.LastGraphicsPoint.X, 3))
                    {
                        result = current;
                        return result;
                    }
                }
            }
            result = null;
            return result;
        }

        /// <summary>
        /// Returns the source of the first visible segment that intercepts OtherCurve, with a
        /// distance of 0. Otherwise it tracks the smallest X and Y distances, each taken as the
        /// lesser of the two directions, and returns the source for the smaller one, with ties
        /// going to X. With no visible segments it returns null and MaxValue.
        /// </summary>
        internal CGraphElement GetNearestCurve(CGraphElement OtherCurve, out double MinDistance)
        {
            CGraphElement nearestXSource = null;
            CGraphElement nearestYSource = null;
            double nearestX = double.MaxValue;
            double nearestY = double.MaxValue;
            foreach (IntegratedCurveSegment current in this.m_Curves)
            {
                if (current.IsElementVisible)
                {
                    PointF[] array = current.CalculateIntercepts(OtherCurve, current.ScalingkV);
                    if (array != null && array.Length > 0)
                    {
                        MinDistance = 0.0;
                        CGraphElement source = current.Source;
                        return source;
                    }
                    double distanceFrom = current.MinimumDistanceX(OtherCurve);
                    double distanceTo = OtherCurve.MinimumDistanceX(current);
                    // A segment replaces the current best when either direction beats it.
                    if (distanceFrom < nearestX || distanceTo < nearestX)
                    {
                        nearestX = Math.Min(distanceFrom, distanceTo);
                        nearestXSource = current.Source;
                    }
                    distanceFrom = current.MinimumDistanceY(OtherCurve);
                    distanceTo = OtherCurve.MinimumDistanceY(current);
                    if (distanceFrom < nearestY || distanceTo < nearestY)
                    {
                        nearestY = Math.Min(distanceFrom, distanceTo);
                        nearestYSource = current.Source;
                    }
                }
            }
            MinDistance = Math.Min(nearestX, nearestY);
            if (nearestY < nearestX)
            {
                return nearestYSource;
            }
            return nearestXSource;
        }

        /// <summary>
        /// Flags a visible segment that is not a trip line as NotContinuous when it ends before the
        /// next segment starts, stops short of its own clip current, and its last Y is above 0.01.
        /// For example, a last X of 500, next first X of 800, clip 1000 and Y 0.2 are flagged, but
        /// a clip of exactly 500 is not.
        /// </summary>
        internal void FindGaps(Dictionary<CGraphElement, ZoneEvaluationVisitor.AlertCode> ProblemCurves)
        {
            for (int i = 0; i < this.Segments.Count; i++)
            {
                IntegratedCurveSegment integratedCurveSegment = this.Segments[i];
                if (!(integratedCurveSegment.Source is ExtrapolateRelayInverseCurve) && integratedCurveSegment.Visible)
                {
                    if (i < this.Segments.Count - 1)
                    {
                        IntegratedCurveSegment integratedCurveSegment2 = this.Segments[i + 1];
                        PointF pointF = integratedCurveSegment.LastPoint;
                        // If this segment reaches or overlaps the next one, there is no gap; the
                        // last segment has no neighbour and goes straight to the clip check.
                        if (CMathLib.FloatGE(pointF.X, integratedCurveSegment2.FirstPoint.X))
                        {
                            continue;
                        }
                    }
                    PointF pointF2 = integratedCurveSegment.LastPoint;
                    // Segments whose clip current is MaxValue are never flagged.
                    if (!CMathLib.FloatEqual(pointF2.X, integratedCurveSegment.ClipCurrent) && !CMathLib.FloatEqual(integratedCurveSegment.ClipCurrent, float.MaxValue))
                    {
                        if (!CMathLib.FloatLE(integratedCurveSegment.LastPoint.Y, 0.01f))
                        {
                            ProblemCurves[integratedCurveSegment.Source] = ZoneEvaluationVisitor.AlertCode.NotContinuous;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Removes a trailing horizontal segment and then a trailing extrapolated one, each at most
        /// once and in that order. The num &gt; 0 check always keeps the first segment, whatever
        /// its kind.
        /// </summary>
        internal void RemoveExtrapolatedCurve()
        {
            int num = this.m_Curves.Count - 1;
            if (num > 0 && this.m_Curves[num] is HorizontalIntegratedCurveSegment)
            {
                this.m_Curves.RemoveAt(num);
                num = this.m_Curves.Count - 1;
            }
            if (num > 0 && this.m_Curves[num] is ExtrapolatedIntegratedCurveSegment)
            {
                this.m_Curves.RemoveAt(num);
            }
        }
    }
}

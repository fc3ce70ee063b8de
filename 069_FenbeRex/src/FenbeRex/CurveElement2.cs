using LorraTix;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace FenbeRex
{
    /// <summary>
    /// Graph element drawn as a curve through its data points. The band can be chained to a previous and a next band,
    /// clipped at its clipping current and intersected with other elements.
    /// </summary>
    /// <seealso cref="LorraTix.CGraphElement"></seealso>
    public partial class CurveElement2 : CGraphElement
    {
        #region Members
        /// <summary>Our original points</summary>
        protected PointF[] RawDataPoints = null;
        protected PointF[] DisplayPoints = null;
        /// <summary>Amount of spline curve smoothing.</summary>
        protected float SmoothingRadiusValue = 0.5f;
        protected bool ExtendStart = false, ExtendEnd = false;
        protected Pen PrimaryPen = null;
        protected Pen HighlightPen = null;
        protected Pen DashPen = null, ShadowPen = null;
        internal bool UseCurveFlag = false;
        internal float ScaleValue = 1;
        internal float CurveScaleValue = -1;

        /// <summary>User's beginning of the data chain.</summary>
        protected PointF FirstDataPoint = PointF.Empty;

        /// <summary>User's end of the data chain.</summary>
        protected PointF LastDataPoint = PointF.Empty;

        static readonly int[] EmptyIndices = new int[] { };

        /// <summary>Previous element in the element chain.</summary>
        internal CurveElement2 PreviousBandRef = null;
        /// <summary>Next element in the element chain.</summary>
        internal CurveElement2 NextBandRef = null;
        protected PointF ChainStartValue = PointF.Empty;
        protected PointF ChainEndValue = PointF.Empty;
        internal float CumulativeLength = 0.0f;
        protected int LastVisibleIndex = -1;
        protected bool ResetFlag = false;
        protected bool AllowChaining = true;
        #endregion

        #region Construction and initialization
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="Properties"></param>
        public CurveElement2(CGraphElementProperties Properties)
          : base(Properties)
        {
        }
        #endregion

        /// <summary>
        /// Append the device description and the current values at the specified times.
        /// </summary>
        /// <param name="Comment"></param>
        /// <param name="Times"></param>
        /// <param name="sb"></param>
        internal override void AddPointText(string Comment, float[] Times, StringBuilder[] sb)
        {
            CGraphElement actlTop = Top;
            sb[0].Append(string.Format("\t{0} {1} {2}", actlTop.Manufacturer, actlTop.Model, actlTop.SizeID));
            if (0 < Comment.Length)
            {
                sb[0].Append(string.Format(" - {0}", Comment));
            }
            for (int i = 0; i < Times.Length; ++i)
            {
                float fTY = GetGraphicsXValue(Times[i]);
                if (CMathLib.ValidLogFloat(fTY))
                {
                    sb[i + 1].Append(string.Format("\t{0}", fTY.ToString()));
                }
                else
                {
                    sb[i + 1].Append("\t");
                }
            }
        }

        /// <summary>
        /// Append the clipped point to the specified ArrayList.
        /// </summary>
        /// <param name="EndPoint"></param>
        /// <param name="Tmp"></param>
        protected virtual void AddClippedPathModification(PointF EndPoint, ArrayList Tmp)
        {
        }

        /// <summary>
        /// Append our points to the specified point arraylists.
        /// </summary>
        /// <param name="TmpScaledPoints"></param>
        /// <param name="TmpStartPoints"></param>
        internal override void AddCompletePointsArray(ArrayList TmpScaledPoints, ArrayList TmpStartPoints)
        {
            if (false == ConnectToPreviousWithLine && 0 < TmpScaledPoints.Count)
            {
                TmpStartPoints.Add(TmpScaledPoints.Count);
            }
            CMathLib.AddPoints(DisplayPoints, TmpScaledPoints);
        }

        /// <summary>
        /// Determine whether we can be appended to the initially drawn path.
        /// </summary>
        /// <returns></returns>
        internal override bool AppendPath()
        {
            return (null != RawDataPoints && 1 < RawDataPoints.Length && 0 < m_Path.PointCount);
        }

        /// <summary>
        /// Calculate intercept with another element.
        /// </summary>
        /// <param name="myData">Data drawn for this element.</param>
        /// <param name="Other">Element to calculate intercept with.</param>
        /// <param name="otherData">Data drawn for other element.</param>
        /// <param name="pt">Intercept.</param> 
        /// <returns>True if intercept found.</returns>
        protected virtual bool CalculateIntercept(PointF[] myData, CurveElement2 Other, PointF[] otherData, ref PointF pt)
        {
            pt = PointF.Empty;
            if (0 == myData.Length || 0 == otherData.Length)
            {
                return false;
            }
            PointF myPt1 = PointF.Empty;
            PointF myPt2 = PointF.Empty;
            PointF otherPt1 = PointF.Empty;
            PointF otherPt2 = PointF.Empty;

            //
            // Note that we have to make sure that this element's curve
            // seg and the other element's curve seg are within the
            // max-min bounds of each other.        
            //
            if (CMathLib.FloatEqual(myData[0], otherData[0]))
            {
                //
                // Watch out for the boundary case where our starting points are located at the 
                // same point. This case should never happen if the chaining is set correctly.
                pt = myData[0];
                return true;
            }
            int otherInx = 1, myInx = 1;
            for (otherInx = 1; otherInx < otherData.Length; ++otherInx)
            {
                if (CMathLib.FloatEqual(myData[0], otherData[otherInx]))
                {
                    //
                    // Check to see if our 1st point is in the range of the next line seg
                    // other.
                    pt = myData[0];
                    return true;
                }
                // Only other-curve segments whose right end lies at or beyond our first point can
                // hold the crossing. This assumes both point sets are sorted by increasing X.
                if (myData[0].X <= otherData[otherInx].X)
                {
                    //
                    // Get the first line seg. 
                    otherPt1 = otherData[otherInx]; //latest point
                    otherPt2 = otherData[otherInx - 1];

                    //
                    // Get the range of the otherPt seg.
                    float otherMinX = otherPt2.X;
                    float otherMaxX = otherPt1.X;
                    float otherMinY = Math.Min(otherPt1.Y, otherPt2.Y);
                    float otherMaxY = Math.Max(otherPt1.Y, otherPt2.Y);

                    RectangleF rectOtherSeg = new RectangleF(otherMinX, otherMinY, otherMaxX - otherMinX,
                        otherMaxY - otherMinY);
                    for (myInx = 1; myInx < myData.Length; ++myInx)
                    {
                        if (CMathLib.FloatEqual(myData[myInx], otherData[otherInx]))
                        {
                            pt = myData[myInx];
                            return true;
                        }
                        myPt1 = myData[myInx - 1];
                        myPt2 = myData[myInx];
                        
                        //
                        // Check to see if we have exceeded our current range of the otherPt seg.
                        if (myPt1.X > otherMaxX)
                        {
                            break;
                        }
                        if (myPt2.X < otherMinX)
                        {
                            continue;
                        }

                        //
                        // Get the range of our current seg with respect to the other seg.
                        float myMinX = myPt1.X;
                        float myMaxX = myPt2.X;
                        float myMinY = Math.Min(myPt2.Y, myPt1.Y);
                        float myMaxY = Math.Max(myPt2.Y, myPt1.Y);
                        RectangleF currentRect = new RectangleF(myMinX, myMinY, myMaxX - myMinX, myMaxY - myMinY);

                        //
                        // Get the intersection between the current seg, in relation to the
                        // current one.
                        RectangleF rectIntersect = RectangleF.Intersect(currentRect, rectOtherSeg);
                        // A bounding-box overlap of zero width and zero height is rejected.
                        // Touching only at a corner is caught by the exact-point checks instead.
                        if (rectIntersect.Height > 0 || rectIntersect.Width > 0)
                        {
                            PointF tstIntercept = PointF.Empty;
                            // The log-space intercept of the two infinite lines is kept only if it
                            // lies inside both segments' boxes. Tolerant comparisons allow for
                            // float error at the ends.
                            if (CMathLib.CalculateInteceptLog(myPt1, myPt2, otherPt2, otherPt1, ref tstIntercept) &&
                                CMathLib.FloatLE(otherMinX, tstIntercept.X) &&
                                CMathLib.FloatGE(otherMaxX, tstIntercept.X) &&
                                CMathLib.FloatLE(myMinX, tstIntercept.X) &&
                                CMathLib.FloatGE(myMaxX, tstIntercept.X) &&
                                CMathLib.FloatLE(otherMinY, tstIntercept.Y) &&
                                CMathLib.FloatGE(otherMaxY, tstIntercept.Y) &&
                                CMathLib.FloatLE(myMinY, tstIntercept.Y) &&
                                CMathLib.FloatGE(myMaxY, tstIntercept.Y))
                            {
                                pt = tstIntercept;
                                break;
                            }
                        }
                    }
                    if (false == pt.IsEmpty)
                    {
                        break;
                    }
                }
            }
            if (false == pt.IsEmpty)
            {
                // When bisection is seeded at the rough intercept, Difference is this curve's Y
                // minus the other curve's Y at that X, as far as the constructor arguments show.
                // If it has not converged, the segment ends are tried next.
                BisectionHelper gi = new BisectionHelper(pt.X, GetYValue(pt.X), Other.GetYValue(pt.X));
                // Bisection check.
                if (false == gi.IsConverged())
                {
                    BisectionHelper l = new BisectionHelper(myData[myInx - 1].X, myData[myInx - 1].Y, Other.GetYValue(myData[myInx - 1].X));
                    if (l.IsConverged())
                    {
                        pt = myData[myInx - 1];
                        return true;
                    }
                    BisectionHelper r = new BisectionHelper(myData[myInx].X, myData[myInx].Y, Other.GetYValue(myData[myInx].X));
                    if (r.IsConverged())
                    {
                        pt = myData[myInx];
                        return true;
                    }
                    // Each probe that does not converge narrows the bracket held in gi and l. The
                    // order of the probes below therefore changes which bracket is bisected.
                    r.UpdateBracket(gi, l);
                    // The other curve's vertex is usable as a bracket end only where this curve
                    // has a valid log Y at that X.
                    if (CMathLib.ValidLogFloat(GetYValue(otherData[otherInx].X)))
                    {
                        r = new BisectionHelper(otherData[otherInx].X, GetYValue(otherData[otherInx].X), otherData[otherInx].Y);
                        if (r.IsConverged())
                        {
                            pt = otherData[otherInx];
                            return true;
                        }
                        r.UpdateBracket(gi, l);
                    }
                    if (CMathLib.ValidLogFloat(GetYValue(otherData[otherInx - 1].X)))
                    {
                        r = new BisectionHelper(otherData[otherInx - 1].X, GetYValue(otherData[otherInx - 1].X), otherData[otherInx - 1].Y);
                        if (r.IsConverged())
                        {
                            pt = otherData[otherInx - 1];
                            return true;
                        }
                        r.UpdateBracket(gi, l);
                    }
                    // Bisection runs only when the bracket ends straddle a sign change. Without
                    // one, the rough segment intercept found above is returned.
                    if (Math.Sign(gi.Difference) != Math.Sign(l.Difference))
                    {
                        // Geometric bisection.
                        for (int i = 0; i < BisectionHelper.MaxIterations; i++)
                        {
                            // The loop stops when the bracket ends are equal within tolerance,
                            // since no further split is possible.
                            if (true == CMathLib.FloatEqual(gi.Start, l.Start))
                            {
                                // cannot separate anymore.
                                break;
                            }
                            // The midpoint is geometric because the X axis is logarithmic. For
                            // example, the bracket 10..1000 is probed at 100, not at 505.
                            float X = (float)Math.Sqrt(gi.Start * l.Start);
                            r = new BisectionHelper(X, GetYValue(X), Other.GetYValue(X));
                            if (r.IsConverged())
                            {
                                pt = new PointF(r.Start, r.Value);
                                return true;
                            }
                            r.UpdateBracket(gi, l);
                        }
                    }
                }
            }
            else
            {
                pt = PointF.Empty;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Calculate intercept with another element.
        /// </summary>
        /// <param name="Other">Other element.</param>
        /// <param name="pt">Intercept.</param>
        /// <returns>True of intercept found.</returns>
        internal virtual bool CalculateIntercept(CurveElement2 Other, ref PointF pt)
        {
            // This overload dispatches twice. The other element's type then selects which
            // CalculateIntercept overload is run against this band.
            return Other.CalculateIntercept(this, ref pt);
        }

        /// <summary>
        /// Calculate intercept with a clipped curve element.
        /// </summary>
        /// <param name="Other">The clipped curve element.</param>
        /// <param name="pt">Intercept.</param>
        /// <returns>true if intercept found.</returns>
        internal virtual bool CalculateIntercept(ClippedCurveElement Other, ref PointF pt)
        {
            return false;
        }

        /// <summary>
        /// Calculate intercept with the band on the other side of a smoothing arc.
        /// </summary>
        /// <param name="arc">The smoothing arc element.</param>
        /// <param name="pt">Intercept.</param>
        /// <returns>True if intercept found.</returns>
        internal bool InterceptsWith(SmoothingArcElement arc, ref PointF pt)
        {
            // The arc's neighbors are read through the visible-band getters, so hidden or disabled
            // bands are skipped on both sides.
            CurveElement2 next = ((CurveElement2)arc).NextBand;
            CurveElement2 prev = ((CurveElement2)arc).PreviousBand;
            if (this == next && null != prev)
            {
                return CalculateIntercept(prev, ref pt);
            }
            return (this == prev && null != next && CalculateIntercept(next, ref pt));
        }

        /// <summary>
        /// Calculate intercept with a constant current line.
        /// </summary>
        /// <param name="Other">The constant current line.</param>
        /// <param name="pt">Intercept.</param>        
        /// <returns>True if intercept found.</returns>
        internal virtual bool CalculateIntercept(ConstantCurrentLine Other, ref PointF pt)
        {
            return false;
        }

        /// <summary>
        /// Calculate intercept with a fault element.
        /// </summary>
        /// <param name="Other">The fault element.</param>
        /// <param name="pt">Intercept.</param>        
        /// <returns>True if intercept found.</returns>
        internal virtual bool CalculateIntercept(GraphFaultElement Other, ref PointF pt)
        {
            return false;
        }

        /// <summary>
        /// Calculate intercept with an equation curve.
        /// </summary>
        /// <param name="Other">The equation curve.</param>
        /// <param name="pt">intercept</param>
        /// <returns></returns>
        internal virtual bool CalculateIntercept(EquationCurve2 Other, ref PointF pt)
        {
            return false;
        }

        #region Intercept
        /// <summary>
        /// Calculate intercepts with another band.
        /// </summary>
        /// <param name="Other">Other element.</param>
        /// <param name="ScaleVoltage">Scale voltage.</param>
        /// <returns>Array of intercept points, if any are found..</returns>
        internal override PointF[] CalculateIntercepts(CGraphElement Other, float ScaleVoltage)
        {
            return CalculateInterceptPoints(Other, ScaleVoltage);
        }

        /// <summary>
        /// Calculate intercept with an element group and return it as an array of points.
        /// </summary>
        /// <param name="Other">Other element.</param>
        /// <param name="ScaleVoltage">All points are per-unit values with respect to a base voltage in volts.</param>
        /// <returns>An array.</returns>
        internal override PointF[] CalculateIntercepts(GraphElementGroup Other, float ScaleVoltage)
        {
            return Other.CalculateIntercepts(this, ScaleVoltage);
        }

        /// <summary>
        /// Calculate intercept with a clipped curve element and return it as an array of points.
        /// </summary>
        /// <param name="Other">Other element.</param>
        /// <param name="ScaleVoltage">All points are per-unit values with respect to a base voltage in volts.</param>
        /// <returns>An array.</returns>
        internal override PointF[] CalculateIntercepts(ClippedCurveElement Other, float ScaleVoltage)
        {
            return CalculateInterceptPoints(Other, ScaleVoltage);
        }

        /// <summary>
        /// Calculate intercept with an equation curve and return it as an array of points.
        /// </summary>
        /// <param name="Other">Other element.</param>
        /// <param name="ScaleVoltage">All points are per-unit values with respect to a base voltage in volts.</param>
        /// <returns>An array.</returns>
        internal override PointF[] CalculateIntercepts(EquationCurve2 Other, float ScaleVoltage)
        {
            return CalculateInterceptPoints(Other, ScaleVoltage);
        }

        /// <summary>
        /// Calculate intercept with a spline curve element and return it as an array of points.
        /// </summary>
        /// <param name="Other">Other element.</param>
        /// <param name="ScaleVoltage">All points are per-unit values with respect to a base voltage in volts.</param>
        /// <returns>An array.</returns>
        internal override PointF[] CalculateIntercepts(SplineCurveElement Other, float ScaleVoltage)
        {
            return CalculateInterceptPoints(Other, ScaleVoltage);
        }

        /// <summary>
        /// Calculate intercept with a constant current line and return it as an array of points.
        /// </summary>
        /// <param name="Other">Other element.</param>
        /// <param name="ScaleVoltage">All points are per-unit values with respect to a base voltage in volts.</param>
        /// <returns>An array.</returns>
        internal override PointF[] CalculateIntercepts(ConstantCurrentLine Other, float ScaleVoltage)
        {
            PointF[] pts = null;
            float y = Other.LocalScaledCurrentValue;
            float x = GetXValue(y);
            if (CMathLib.ValidLogFloat(x))
            {
                // The current is converted from the line's own kV base to the graph's base
                // voltage. For example, a 13.8 kV line on a 480 V graph gives k1 = 13.8 / 0.48 =
                // 28.75.
                float k1 = Other.ScalingkV / (ScaleVoltage / 1000);
                pts = (PointF[])(new PointF[] { new PointF(x * k1 * Other.CalculatedShiftFactor, y) });
            }
            return (PointF[])pts;
        }

        /// <summary>
        /// Calculate intercept with a fault element.
        /// </summary>
        /// <param name="Other">Other element.</param>
        /// <param name="ScaleVoltage">All points are per-unit values with respect to a base voltage in volts.</param>
        /// <returns>An array.</returns>
        internal override PointF[] CalculateIntercepts(GraphFaultElement Other, float ScaleVoltage)
        {
            PointF[] pts = null;

            // Both scalers refer currents to the common graph voltage. The fault current is scaled
            // into graph units first, then divided back into this band's units to look up its
            // time.
            float myKVScaler = (ScalingkV / (ScaleVoltage / 1000.0f));
            float otherKVScaler = (Other.ScalingkV / (ScaleVoltage / 1000.0f));
            float x = Other.LocalScaledCurrentValue * otherKVScaler * Other.CalculatedShiftFactor;
            float y = GetYValue(x / myKVScaler / CalculatedShiftFactor);
            if (CMathLib.ValidLogFloat(y))
            {
                pts = (PointF[])(new PointF[] { new PointF(x, y) });
            }
            return pts;
        }

        internal PointF[] CalculateInterceptPoints(CGraphElement element, float ScaleVoltage)
        {
            #region Coordination time calculation
            PointF[] intercepts = null;
            ArrayList Tmp = new ArrayList();
            CurveElement2 otherBand = element as CurveElement2;
            if (null != otherBand && otherBand.Enabled)
            {
                // A horizontal-and-vertical pair has exactly one crossing, found directly. The
                // sampled search runs only when no such crossing was found.
                AddFixedPointIntercepts(otherBand, Tmp, ScaleVoltage);
                if (0 == Tmp.Count)
                {
                    // The X sweep runs only when both bands allow chaining. The Y sweep always
                    // runs, so the crossings of flat or steep parts are still found.
                    if (AllowChaining && otherBand.AllowChaining)
                    {
                        AddIntersectionsByX(otherBand, Tmp, ScaleVoltage);
                    }
                    AddIntersectionsByY(otherBand, Tmp, ScaleVoltage);
                }
            }
            if (0 < Tmp.Count)
            {
                ArrayList ptsRemove = new ArrayList();
                // After sorting by X, neighbors equal to three digits are merged. Remove deletes
                // the first equal entry, so exact duplicates collapse to one.
                Tmp.Sort(new PointXComparer());
                for (int n = 1; n < Tmp.Count; ++n)
                {
                    PointF pt1 = (PointF)Tmp[n];
                    PointF pt2 = (PointF)Tmp[n - 1];
                    if (CMathLib.FloatEqual(pt1.X, pt2.X, 3) && CMathLib.FloatEqual(pt1.Y, pt2.Y, 3))
                    {
                        ptsRemove.Add(pt1);
                    }
                }
                foreach (PointF ptr in ptsRemove)
                {
                    Tmp.Remove(ptr);
                }
                intercepts = CGraphElement.GetPointArray(Tmp);
            }
            #endregion
            return intercepts;
        }
        internal PointF[] CalculateInterceptPointsWithOffset(CGraphElement element, float ScaleVoltage, float ShiftY, PointF[] myPoints, PointF[] otherPoints)
        {
            #region Coordination time calculation
            PointF[] intercepts = null;
            ArrayList Tmp = new ArrayList();
            CurveElement2 otherBand = element as CurveElement2;
            if (null != otherBand && otherBand.Enabled)
            {
                AddFixedPointIntercepts(otherBand, Tmp, ScaleVoltage, ShiftY, myPoints, otherPoints);
                if (0 == Tmp.Count)
                {
                    if (AllowChaining && otherBand.AllowChaining)
                    {
                        AddIntersectionsByXInRange(otherBand, Tmp, ScaleVoltage, ShiftY, myPoints, otherPoints);
                    }
                    AddIntersectionsByYInRange(otherBand, Tmp, ScaleVoltage, ShiftY, myPoints, otherPoints);
                }
            }
            if (0 < Tmp.Count)
            {
                ArrayList ptsRemove = new ArrayList();
                Tmp.Sort(new PointXComparer());
                for (int n = 1; n < Tmp.Count; ++n)
                {
                    PointF pt1 = (PointF)Tmp[n];
                    PointF pt2 = (PointF)Tmp[n - 1];
                    if (CMathLib.FloatEqual(pt1.X, pt2.X, 3) && CMathLib.FloatEqual(pt1.Y, pt2.Y, 3))
                    {
                        ptsRemove.Add(pt1);
                    }
                }
                foreach (PointF ptr in ptsRemove)
                {
                    Tmp.Remove(ptr);
                }
                intercepts = CGraphElement.GetPointArray(Tmp);
            }
            #endregion
            return intercepts;
        }

        /// <summary>
        /// Find intercept determined by horizontal or vertical point sets.
        /// </summary>
        /// <param name="Other">The other band.</param>
        /// <param name="Tmp">Receives the intercepts.</param>
        /// <param name="ScaleVoltage">Volts.</param>
        private void AddFixedPointIntercepts(CurveElement2 Other, ArrayList Tmp, float ScaleVoltage)
        {
            AddFixedPointIntercepts(Other, Tmp, ScaleVoltage, 0f, PointsForIntegration, Other.PointsForIntegration);
        }

        private void AddFixedPointIntercepts(CurveElement2 Other, ArrayList Tmp, float ScaleVoltage, float ShiftY, PointF[] myPoints, PointF[] otherPoints)
        {
            if (null != otherPoints && 1 < otherPoints.Length && null != myPoints && 1 < myPoints.Length)
            {
                float myKVScaler = ScalingkV / (ScaleVoltage / 1000.0f);
                float otherKVScaler = Other.ScalingkV / (ScaleVoltage / 1000.0f);
                if (IsHorizontalLine(otherPoints) && IsVerticalLine(myPoints))
                {
                    // The vertical line's current must lie within the horizontal line's current
                    // span, and the horizontal time within the vertical line's time span. Both are
                    // compared in graph-voltage units.
                    if (CMathLib.ValueInRange(myPoints[0].X * myKVScaler, otherPoints[0].X * otherKVScaler, otherPoints[otherPoints.Length - 1].X * otherKVScaler)
                        && CMathLib.ValueInRange(otherPoints[0].Y + ShiftY, myPoints[0].Y, myPoints[myPoints.Length - 1].Y))
                    {
                        Tmp.Add(new PointF(myPoints[0].X * myKVScaler, otherPoints[0].Y + ShiftY));
                    }
                }
                else if (IsHorizontalLine(myPoints) && IsVerticalLine(otherPoints))
                {
                    if (CMathLib.ValueInRange(otherPoints[0].X * otherKVScaler, myPoints[0].X * myKVScaler, myPoints[myPoints.Length - 1].X * myKVScaler)
                        && CMathLib.ValueInRange(myPoints[0].Y, otherPoints[0].Y + ShiftY, otherPoints[otherPoints.Length - 1].Y + ShiftY))
                    {
                        Tmp.Add(new PointF(otherPoints[0].X * otherKVScaler, myPoints[0].Y));
                    }
                }
            }
        }

        internal override bool IncludeForCoordination()
        {
            return (null != m_GraphicsCurve && 0 < m_GraphicsCurve.Length);
        }

        /// <summary>
        /// Determine whether the specified PTS are in a vertical line.
        /// </summary>
        /// <param name="Pts"></param>
        /// <returns></returns>
        bool IsVerticalLine(PointF[] Pts)
        {
            if (null != Pts && 1 < Pts.Length)
            {
                float XtoTest = Pts[0].X;
                for (int i = 1; i < Pts.Length; ++i)
                {
                    if (false == CMathLib.FloatEqual(XtoTest, Pts[i].X))
                    {
                        return false;
                    }
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Determine whether the specified PTS are in a horizontal line.
        /// </summary>
        /// <param name="Pts"></param>
        /// <returns></returns>
        bool IsHorizontalLine(PointF[] Pts)
        {
            if (null != Pts && 1 < Pts.Length)
            {
                float YtoTest = Pts[0].Y;
                for (int i = 1; i < Pts.Length; ++i)
                {
                    if (false == CMathLib.FloatEqual(YtoTest, Pts[i].Y))
                    {
                        return false;
                    }
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Find the intercepts determined in the region of this element chain. Does not use complete intercept algorithm.
        /// </summary>
        /// <param name="Other"></param>
        /// <param name="ScaleVoltage"></param>
        /// <param name="Tmp"></param>
        internal void AddIntersectionsByY(CurveElement2 Other, ArrayList Tmp, float ScaleVoltage)
        {
            AddIntersectionsByYInRange(Other, Tmp, ScaleVoltage, 0f, PointsForIntegration, Other.PointsForIntegration);
        }

        void AddUniquePoint(System.Collections.Generic.HashSet<PointF> hs, ArrayList Tmp, PointF pt)
        {
            if (false == hs.Contains(pt))
            {
                hs.Add(pt);
                Tmp.Add(pt);
            }
        }

        /// <summary>
        /// Find the intercepts determined in the region of this element chain. Does not use complete intercept algorithm.
        /// </summary>
        /// <param name="Other"></param>
        /// <param name="ScaleVoltage"></param>  
        /// <param name="ShiftY"></param> 
        /// <param name="Tmp"></param>
        /// <param name="pts"></param>
        /// <param name="Ot_PointsForIntegration"></param>
        internal void AddIntersectionsByYInRange(CurveElement2 Other, ArrayList Tmp, float ScaleVoltage, float ShiftY, PointF[] pts, PointF[] Ot_PointsForIntegration)
        {
            #region Checks
            if (null == pts || 0 == pts.Length)
            {
                return;
            }
            #endregion
            System.Collections.Generic.HashSet<PointF> hs = new System.Collections.Generic.HashSet<PointF>();
            ArrayList tmp = new ArrayList();

            float myKVScaler = ScalingkV / (ScaleVoltage / 1000.0f);
            float otherKVScaler = Other.ScalingkV / (ScaleVoltage / 1000.0f);
            // In the Y sweep, the range holds the times both curves cover. The lower bound takes
            // the smaller of the start times and the upper bound the larger of the end times, and
            // the two are swapped if they coincide.
            float dClippingYLimit = Math.Min(pts[0].Y, Ot_PointsForIntegration[0].Y);
            float dClippingUpperYLimit = Math.Max(pts[pts.Length - 1].Y + ShiftY, Ot_PointsForIntegration[Ot_PointsForIntegration.Length - 1].Y + ShiftY);
            if (dClippingYLimit == dClippingUpperYLimit)
            {
                dClippingYLimit = Math.Max(pts[0].Y, Ot_PointsForIntegration[0].Y);
                dClippingUpperYLimit = Math.Min(pts[pts.Length - 1].Y + ShiftY, Ot_PointsForIntegration[Ot_PointsForIntegration.Length - 1].Y + ShiftY);
            }

            BisectionHelper JoinedSegs = null;
            for (int i = 0; i < Ot_PointsForIntegration.Length; ++i)
            {
                float X = Ot_PointsForIntegration[i].X;
                float Y = Ot_PointsForIntegration[i].Y + ShiftY;
                // Points beyond the other band's clipping current are not part of its drawn curve,
                // so they are not used as candidates.
                if (X <= Other.ClippingCurrent)
                {
                    if (CMathLib.FloatGE(Y, dClippingUpperYLimit) && CMathLib.FloatLE(Y, dClippingYLimit))
                    {
                        X = GetGraphicsXValue(Y);
                        if (CMathLib.ValidLogFloat(X) && this.ValidXValue(X / this.CalculatedShiftFactor))
                        {
                            X *= myKVScaler;
                            // Each candidate records both curves' X at a shared Y. A sign change
                            // in their difference between adjacent candidates brackets a crossing.
                            AddCandidateByY(hs, Tmp, tmp, Y, X, Ot_PointsForIntegration[i].X * otherKVScaler, ref JoinedSegs);
                        }
                    }
                }
            }
            for (int i = 0; i < pts.Length; ++i)
            {
                float X = pts[i].X;
                float Y = pts[i].Y;
                if (X <= ClippingCurrent)
                {
                    if (CMathLib.FloatGE(Y, dClippingUpperYLimit) && CMathLib.FloatLE(Y, dClippingYLimit))
                    {
                        X = Other.GetGraphicsXValue(Y - ShiftY);
                        if (CMathLib.ValidLogFloat(X) && Other.ValidXValue(X / Other.CalculatedShiftFactor))
                        {
                            X *= otherKVScaler;
                            AddCandidateByY(hs, Tmp, tmp, Y, pts[i].X * myKVScaler, X, ref JoinedSegs);
                        }
                    }
                }
            }
            // A run of converged candidates is collapsed into one entry, JoinedSegs. The last one
            // is flushed here so that a run at the end still takes part in the sign test.
            if (null != JoinedSegs)
            {
                tmp.Add(JoinedSegs);
            }
            // Candidates from both curves are merged and sorted by their sweep coordinate.
            // Otherwise adjacent entries would not be neighbors along the axis.
            tmp.Sort(s_Comparer);
            ArrayList Crossings = new ArrayList();
            BisectionHelper pastcgi = null;
            foreach (BisectionHelper candidate in tmp)
            {
                if (null != pastcgi)
                {
                    // Check for a sign change between the 2
                    if (Math.Sign(pastcgi.Difference) != Math.Sign(candidate.Difference))
                    {
                        Crossings.Add(new BisectionHelper[] { pastcgi, candidate });
                    }
                }
                pastcgi = candidate;
            }
            int zz = 0;
            foreach (BisectionHelper[] cgis in Crossings)
            {
                if (null != cgis && 1 < cgis.Length)
                {
                    BisectionHelper linear = cgis[0];
                    BisectionHelper tmp_its = cgis[1];
                    BisectionHelper nl = null;
                    zz = 0;
                    for (int i = 0; i < BisectionHelper.MaxIterations; ++i)
                    {
                        // When the bracket has collapsed, an end is accepted if it converged to
                        // four digits. Otherwise at most about 20 more passes are allowed before
                        // giving up.
                        if (true == CMathLib.FloatEqual(linear.Start, tmp_its.Start))
                        {
                            if (linear.IsConvergedWithin(4))
                            {
                                // In the Y sweep, Start is the time and Value is the current, so
                                // the point is built with X and Y swapped.
                                this.AddUniquePoint(hs, Tmp, new PointF(linear.Value, linear.Start));
                                break;
                            }
                            if (tmp_its.IsConvergedWithin(4))
                            {
                                this.AddUniquePoint(hs, Tmp, new PointF(tmp_its.Value, tmp_its.Start));
                                break;
                            }
                            if (zz > 20) break;
                            zz++;
                        }
                        // Calculate the geometric average
                        float X = (float)System.Math.Sqrt(linear.Start * tmp_its.Start);
                        float myYTestLocation = GetGraphicsXValue(X) * myKVScaler;
                        // ShiftY is subtracted here because the other curve's times were raised by
                        // ShiftY in the candidates.
                        float otherYTestLocation = Other.GetGraphicsXValue(X - ShiftY) * otherKVScaler;
                        if (false == CMathLib.ValidLogFloat(X) || 
                            false == CMathLib.ValidLogFloat(myYTestLocation) ||
                            false == CMathLib.ValidLogFloat(otherYTestLocation))
                        {
                            break;
                        }
                        nl = new BisectionHelper(X, myYTestLocation, otherYTestLocation);
                        //
                        // We have found it.
                        if (nl.IsConverged())
                        {
                            this.AddUniquePoint(hs, Tmp, new PointF(nl.Value, nl.Start));
                            break;
                        }
                        nl.UpdateBracket(linear, tmp_its);
                    }
                }
            }
        }

        void AddIntersectionsByX(CurveElement2 Other, ArrayList Tmp, float ScaleVoltage)
        {
            AddIntersectionsByXInRange(Other, Tmp, ScaleVoltage, 0f, PointsForIntegration, Other.PointsForIntegration);
        }
        void AddIntersectionsByXInRange(CurveElement2 Other, ArrayList Tmp, float ScaleVoltage, float ShiftY, PointF[] pts, PointF[] Ot_PointsForIntegration)
        {
            #region Checks
            if (null == pts || 0 == pts.Length)
            {
                return;
            }
            #endregion
            System.Collections.Generic.HashSet<PointF> hs = new System.Collections.Generic.HashSet<PointF>();
            ArrayList tmp = new ArrayList();

            float myKVScaler = ScalingkV / (ScaleVoltage / 1000.0f);
            float otherKVScaler = Other.ScalingkV / (ScaleVoltage / 1000.0f);
            // In the X sweep, the range holds the currents both curves cover. If the overlap is
            // empty or one point, the union is used instead.
            float dClippingXLimit = Math.Max(pts[0].X * myKVScaler, Ot_PointsForIntegration[0].X * otherKVScaler);
            float dClippingXRLimit = Math.Min(pts[pts.Length - 1].X * myKVScaler, Ot_PointsForIntegration[Ot_PointsForIntegration.Length - 1].X * otherKVScaler);
            if (dClippingXRLimit == dClippingXLimit || dClippingXRLimit < dClippingXLimit)
            {
                dClippingXLimit = Math.Min(pts[0].X * myKVScaler, Ot_PointsForIntegration[0].X * otherKVScaler);
                dClippingXRLimit = Math.Max(pts[pts.Length - 1].X * myKVScaler, Ot_PointsForIntegration[Ot_PointsForIntegration.Length - 1].X * otherKVScaler);
            }
            BisectionHelper JoinedSegs = null;
            for (int i = 0; i < Ot_PointsForIntegration.Length; ++i)
            {
                float X = Ot_PointsForIntegration[i].X * otherKVScaler;
                float Y = Ot_PointsForIntegration[i].Y;
                if (X <= Other.ClippingCurrent * otherKVScaler)
                {
                    if (CMathLib.FloatGE(X, dClippingXLimit) && CMathLib.FloatLE(X, dClippingXRLimit))
                    {
                        if (this.ValidXValue(X / myKVScaler / this.CalculatedShiftFactor))
                        {
                            Y = GetGraphicsYValue(X / myKVScaler);
                            if (CMathLib.ValidLogFloat(Y))
                            {
                                // The shifted graphics lookup acts only as a validity check. The
                                // value stored is the unshifted data time.
                                Y = GetYValue(X / myKVScaler / CalculatedShiftFactor);
                                if (CMathLib.ValidLogFloat(Y))
                                {
                                    AddCandidateByX(hs, Tmp, tmp, X, Y, Ot_PointsForIntegration[i].Y, ref JoinedSegs);
                                }
                            }
                        }
                    }
                }
            }
            for (int i = 0; i < pts.Length; ++i)
            {
                float X = pts[i].X * myKVScaler;
                float Y = pts[i].Y;
                if (X <= ClippingCurrent * myKVScaler)
                {
                    if (CMathLib.FloatGE(X, dClippingXLimit) && CMathLib.FloatLE(X, dClippingXRLimit))
                    {
                        if (Other.ValidXValue(X / otherKVScaler / Other.CalculatedShiftFactor))
                        {
                            Y = Other.GetGraphicsYValue(X / otherKVScaler);
                            // The shifted time is used only to check validity. The time stored in
                            // the candidate is again the unshifted value.
                            Y += ShiftY;
                            if (CMathLib.ValidLogFloat(Y))
                            {
                                Y = Other.GetYValue(X / otherKVScaler / Other.CalculatedShiftFactor);
                                if (CMathLib.ValidLogFloat(Y))
                                {
                                    AddCandidateByX(hs, Tmp, tmp, X, pts[i].Y, Y, ref JoinedSegs);
                                }
                            }
                        }
                    }
                }
            }
            if (null != JoinedSegs)
            {
                tmp.Add(JoinedSegs);
            }
            tmp.Sort(s_Comparer);
            ArrayList Crossings = new ArrayList();
            BisectionHelper pastcgi = null;
            foreach (BisectionHelper candidate in tmp)
            {
                if (null != pastcgi)
                {
                    // Check for a sign change between the 2
                    if (Math.Sign(pastcgi.Difference) != Math.Sign(candidate.Difference))
                    {
                        Crossings.Add(new BisectionHelper[] { pastcgi, candidate });
                    }
                }
                pastcgi = candidate;
            }
            int zz = 0;
            foreach (BisectionHelper[] cgis in Crossings)
            {
                if (null != cgis && 1 < cgis.Length)
                {
                    BisectionHelper linear = cgis[0];
                    BisectionHelper tmp_its = cgis[1];
                    BisectionHelper nl = null;
                    zz = 0;
                    for (int i = 0; i < BisectionHelper.MaxIterations; ++i)
                    {
                        if (true == CMathLib.FloatEqual(linear.Start, tmp_its.Start))
                        {
                            if (linear.IsConvergedWithin(4))
                            {
                                this.AddUniquePoint(hs, Tmp, new PointF(linear.Start, linear.Value));
                                break;
                            }
                            if (tmp_its.IsConvergedWithin(4))
                            {
                                this.AddUniquePoint(hs, Tmp, new PointF(tmp_its.Start, tmp_its.Value));
                                break;
                            }
                            if (zz > 20) break;
                            zz++;
                        }
                        // Calculate the geometric average
                        float X = (float)System.Math.Sqrt(linear.Start * tmp_its.Start);
                        float myYTestLocation = GetGraphicsYValue(X / myKVScaler);
                        float otherYTestLocation = Other.GetGraphicsYValue(X / otherKVScaler);
                        otherYTestLocation += ShiftY;
                        if (false == CMathLib.ValidLogFloat(X) || 
                            false == CMathLib.ValidLogFloat(myYTestLocation) ||
                            false == CMathLib.ValidLogFloat(otherYTestLocation))
                        {
                            break;
                        }
                        nl = new BisectionHelper(X, myYTestLocation, otherYTestLocation);
                        //
                        // We have found it.
                        if (nl.IsConverged())
                        {
                            this.AddUniquePoint(hs, Tmp, new PointF(nl.Start, nl.Value));
                            break;
                        }
                        nl.UpdateBracket(linear, tmp_its);
                    }
                }
            }
        }


        /// <summary>
        /// A candidate converged to four digits is itself a crossing. Only the first of a run is
        /// reported, and later ones just move the run marker so that a touching stretch counts
        /// once.
        /// </summary>
        void AddCandidateByX(System.Collections.Generic.HashSet<PointF> hs, ArrayList Tmp, ArrayList Tmp2, float X, float Y, float YOther, ref BisectionHelper cgi)
        {
            BisectionHelper z = new BisectionHelper(X, Y, YOther);
            if (true == z.IsConvergedWithin(4))
            {
                if (null == cgi)
                {
                    this.AddUniquePoint(hs, Tmp, new PointF(X, Y));
                    Tmp2.Add(z);
                }
                cgi = z;
            }
            else
            {
                // A non-converged candidate ends any converged run. The run's last entry is stored
                // before it so the sign test sees the stretch boundary.
                if (null != cgi)
                {
                    Tmp2.Add(cgi);
                    cgi = null;
                }
                Tmp2.Add(z);
            }
        }

        void AddCandidateByY(System.Collections.Generic.HashSet<PointF> hs, ArrayList Tmp, ArrayList Tmp2, float Y, float X, float OtherX, ref BisectionHelper cgi)
        {
            BisectionHelper z = new BisectionHelper(Y, X, OtherX);
            if (true == z.IsConvergedWithin(4))
            {
                if (null == cgi)
                {
                    this.AddUniquePoint(hs, Tmp, new PointF(X, Y));
                    Tmp2.Add(z);
                }
                cgi = z;
            }
            else
            {
                if (null != cgi)
                {
                    Tmp2.Add(cgi);
                    cgi = null;
                }
                Tmp2.Add(z);
            }
        }
        #endregion

        /// <summary>
        /// Make band chain connections valid
        /// </summary>
        internal void UpdateObscuredBands()
        {
            
            #region Normal backwards-time clipping
            //
            // We must be connected to at least 1 previous element to reach here.
            //

            if (false == ConnectToPreviousWithLine)
            {
                return;
            }
            // The walk goes back through previous bands, including hidden ones, and stops after
            // the first band that is not line-connected to its predecessor.
            for (CurveElement2 Prev = PreviousBandRef; null != Prev; Prev = Prev.PreviousBandRef)
            {
                //
                // Iterate through previous elements.
                //
                if (Prev.Enabled && !Prev.IsObscured && this.ObscuresPrevious(Prev))
                {
                    //
                    // Hide the previous element and everyone between it and us.
                    //
                    Prev.IsObscured = true;
                    for (CurveElement2 Next = Prev.NextBandRef; null != Next && this != Next; Next = Next.NextBandRef)
                    {
                        Next.IsObscured = true;
                    }
                    //
                    // Force realignment.
                    //
                    RefreshChainEndpoints();
                }
                if (false == Prev.ConnectToPreviousWithLine)
                {
                    //
                    // Stop when we hit one of equal rank.
                    //
                    break;
                }
            }
            #endregion
        }

        /// <summary>
        /// Get or set the previous element to which we are chained. The getter returns the first enabled and visible one.
        /// </summary>
        internal CurveElement2 PreviousBand
        {
            get
            {
                CurveElement2 Prev = PreviousBandRef;
                while (null != Prev)
                {
                    if (true == Prev.Enabled)
                    {
                        if (true == Prev.IsElementVisible)
                        {
                            //
                            // Found our man.
                            //
                            break;
                        }
                    }
                    Prev = Prev.PreviousBandRef;
                }

                return Prev;
            }
            set
            {
                PreviousBandRef = value;
            }
        }
        /// <summary>
        /// Get or set the next element to which we are chained. The getter returns the first enabled and visible one.
        /// </summary>
        internal CurveElement2 NextBand
        {
            get
            {
                CurveElement2 Next = NextBandRef;
                while (null != Next)
                {
                    if (true == Next.Enabled)
                    {
                        if (true == Next.IsElementVisible)
                        {
                            //
                            // Found him.
                            //
                            break;
                        }
                    }
                    Next = Next.NextBandRef;
                }

                return Next;
            }
            set
            {
                NextBandRef = value;
            }
        }

        /// <summary>
        /// Determine whether any of the next elements are being obscured but can be revealed by setting this element to visible.
        /// </summary>
        /// <returns></returns>
        internal bool AreNextBandsHidden()
        {
            bool bs = false;
            CurveElement2 Next = NextBandRef;
            while (null != Next)
            {
                if (true == Next.Enabled)
                {
                    // The first enabled band found that is visible and not obscured already
                    // continues the chain, so revealing this one would uncover nothing.
                    if(false == Next.IsObscured && true == Next.IsElementVisible)
                    {
                        //
                        // Somebody else who is not obscured and visible is there to take over.
                        // Return failsafe.
                        //
                        return false;
                    }
                    // This becomes true only when an enabled band lies later in the chain, and all
                    // of them are hidden or obscured.
                    bs = true;
                }
                Next = Next.NextBandRef;
            }

            return bs;
        }

        /// <summary>
        /// Sets the end of the chain for this clipped element.
        /// </summary>
        internal void SetLastPoint(PointF pt)
        {
            // Data points are rebuilt only on a real change, which avoids recursion when the chain
            // refresh sets the same end.
            if(false == CMathLib.FloatEqual(ChainEndValue, pt))
            {
                ChainEndValue = pt;
                CalculateDataPoints(StdOffset, false);
            }
        }
        /// <summary>
        /// Gets the end of the chain for this clipped element.
        /// </summary>
        internal PointF GetChainEnd()
        {
            // A chain end at or past the clipping current is replaced by the point on the curve at
            // the clipping current.
            if (CMathLib.FloatGE(ChainEndValue.X, ClippingCurrent))
            {
                return ClippedChainEnd();
            }
            return ChainEndValue;
        }
        /// <summary>
        /// Use with extreme caution.
        /// </summary>
        internal virtual bool ChainSmoothing
        {
            get { return true; }
        }
        /// <summary>
        /// Gets or sets the start of the chain for this clipped element.
        /// </summary>
        internal PointF ChainStart
        {
            get
            {
                return ChainStartValue;
            }
            set
            {
                // The ChainStart setter rebuilds data points only when the value changes.
                if (false == CMathLib.FloatEqual(ChainStartValue, value))
                {
                    ChainStartValue = value;
                    CalculateDataPoints(StdOffset, false);
                }
            }
        }
        /// <summary>
        /// Gets the default end of the chain for this clipped element.
        /// </summary>
        internal PointF ClippedChainEnd()
        {
            float fY = ClippingCurrent;

            PointF Clipper = new PointF(fY, GetYValue(fY));
            
            return Clipper;
        }

        /// <summary>
        /// Assume the positional properties of the specified element (i.e a move).
        /// </summary>
        /// <param name="t"></param>
        internal void CopyFrom(CurveElement2 t)
        {
            base.Copy(t);
            ScaleValue = t.ScaleValue;
            CurveScaleValue = t.CurveScaleValue;
            SmoothingRadiusValue = t.SmoothingRadiusValue;
            if (null != t.RawDataPoints)
            {
                // DisplayPoints is cloned without a null check, so a source with raw data must
                // also have display points.
                RawDataPoints = (PointF[])t.RawDataPoints.Clone();
                DisplayPoints = (PointF[])t.DisplayPoints.Clone();
                FirstDataPoint = t.FirstDataPoint;
                LastDataPoint = t.LastDataPoint;

                ChainStartValue = t.ChainStartValue;
                ChainEndValue = t.ChainEndValue;
            }
            CumulativeLength = t.CumulativeLength;
            LastVisibleIndex = t.LastVisibleIndex;
            PrimaryPen = t.PrimaryPen;
            HighlightPen = t.HighlightPen;
            ShadowPen = t.ShadowPen;
            DashPen = t.DashPen;
            UseCurveFlag = t.UseCurveFlag;
        }

        internal override void Copy(CGraphElement Other)
        {
            if (Other is CurveElement2)
            {
                CopyFrom((CurveElement2)Other);
            }
            else
            {
                base.Copy(Other);
            }
        }

        /// <summary>
        /// Sees if this element is chained to a previous element and that element has elements that we can connect to.
        /// </summary>
        internal override bool ConnectToPreviousWithLine
        {
            get
            {
                if (ConnectToPrevious)
                {
                    CurveElement2 Prev = PreviousBandRef;
                    if (null != Prev)
                    {
                        // A hidden, disabled or empty previous band still allows a line connection
                        // if it is itself connected further back. The check recurses down the
                        // chain.
                        if (false == Prev.Enabled || false == Prev.IsElementVisible || false == Prev.AppendPath())
                        {
                            if (false == Prev.ConnectToPreviousWithLine)
                            {
                                return false;
                            }
                        }
                    }
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Gets or sets the amount of spline smoothing.
        /// </summary>
        internal float SmoothingRadius
        {
            get { return SmoothingRadiusValue; }
            set { SmoothingRadiusValue = value; }
        }
        /// <summary>
        /// Gets the maximum spline smoothing radius.
        /// </summary>
        internal virtual float MaxSmoothingRadius
        {
            get
            {                
                float max = float.MaxValue;
                return max;
            }
        }
        /// <summary>
        /// Gets or sets the x,y coordinates of the curve.
        /// </summary>
        internal PointF[] DataPoints
        {
            get
            {
                return RawDataPoints;
            }
            set
            {
                RawDataPoints = value;
                if (null != value)
                {
                    ProcessData();
                    // ProcessData runs before the display copy is made, so any subclass changes to
                    // the raw points show up in both.
                    DisplayPoints = (PointF[])RawDataPoints.Clone();
                    if (RawDataPoints.Length > 0)
                    {
                        FirstDataPoint = RawDataPoints[0];
                        LastDataPoint = RawDataPoints[RawDataPoints.Length - 1];
                    }
                    else
                    {
                        FirstDataPoint = LastDataPoint = PointF.Empty;
                    }
                }
                else
                {
                    DisplayPoints = value;
                    FirstDataPoint = LastDataPoint = PointF.Empty;
                }
            }
        }

        /// <summary>
        /// Determines whether we do not use the next element's # of points to draw us when sampling time coordination only.
        /// </summary>
        /// <returns></returns>
        internal virtual bool Definite()
        {
            return false;
        }
        /// <summary>
        /// Determines whether to enforce client minimum time.
        /// </summary>
        /// <returns></returns>
        public virtual bool EnforceMinimumTime()
        {
            return false;
        }
        /// <summary>
        /// Determines whether to enforce client minimum current.
        /// </summary>
        /// <returns></returns>
        public virtual bool EnforceMinimumCurrent()
        {
            return false;
        }

        /// <summary>
        /// Reset our chain limits.
        /// </summary>
        internal override void ResetFlags()
        {
            base.ResetFlags();
            // Epsilon rather than zero keeps the start positive, which IsElementVisible requires.
            // MaxValue leaves the end unbounded until the chain sets it.
            ChainStartValue.X = float.Epsilon;
            ChainEndValue.X = float.MaxValue;
            ResetFlag = true;
        }
        #region Inner painting
        /// <summary>
        /// Paint data points of the band.
        /// </summary>
        internal virtual void PaintDataPoints(Graphics g)
        {
            DrawDataPoints(g, DisplayPoints);
        }

        internal void DrawDataPoints(Graphics g, PointF[] Ydp)
        {
            if (null != g && null != Ydp && 1 < m_Path.PointCount && Enabled)
            {
                for (int i = 0; i < Ydp.Length; i++)
                {
                    Brush brush = PointsBrush;
                    g.FillEllipse(brush,
                        Ydp[i].X - 2.0f, Ydp[i].Y - 2.0f,
                        4.0f, 4.0f);
                }
            }
        }
        #endregion
        /// <summary>
        /// Gets the final set of x,y coordinates after the chain has performed clipping. Note that in some
        /// instances, this will be the same as Points.
        /// </summary>
        internal override PointF[] PointsForIntegration
        {
            get
            {
                // Once a graphics curve is built, it replaces the raw data for intersection work,
                // and the raw points serve only as a fallback.
                if (null != m_GraphicsCurve && 0 < m_GraphicsCurve.Length)
                {
                    return m_GraphicsCurve;
                }
                return RawDataPoints;
            }
        }
        /// <summary>
        /// Gets the next independent element. 
        /// </summary>
        internal virtual CurveElement2 GetNextBand()
        {
            if (null != NextBandRef)
            {
                return NextBandRef.GetNextBand();
            }
            return null;
        }
        /// <summary>
        /// Gets the previous independent element.
        /// </summary>
        internal virtual CurveElement2 GetPreviousBand()
        {
            if (null != PreviousBandRef)
            {
                return PreviousBandRef.GetPreviousBand();
            }
            return null;
        }
        /// <summary>
        /// Gets the next independent enabled element.
        /// </summary>
        /// <returns></returns>
        internal virtual CurveElement2 GetNextEnabledBand()
        {
            if (null != NextBandRef)
            {
                return NextBandRef.GetNextEnabledBand();
            }
            return null;
        }
        /// <summary>
        /// Gets the previous independent enabled element.
        /// </summary>
        internal virtual CurveElement2 GetPreviousEnabledBand()
        {
            if (null != PreviousBandRef)
            {
                return PreviousBandRef.GetPreviousEnabledBand();
            }
            return null;
        }
        /// <summary>
        /// Gets the next enabled pickup element.
        /// </summary>
        internal virtual GraphFaultElement GetNextEnabledPickup()
        {
            if (null != NextBandRef)
            {
                return NextBandRef.GetNextEnabledPickup();
            }
            return null;
        }
        /// <summary>
        /// Gets the previous enabled pickup element.
        /// </summary>
        internal virtual GraphFaultElement GetPreviousEnabledPickup()
        {
            if (null != PreviousBandRef)
            {
                return PreviousBandRef.GetPreviousEnabledPickup();
            }
            return null;
        }
        /// <summary>
        /// Determine if we have increasing Y value before clipping.
        /// </summary>
        /// <returns></returns>
        internal virtual bool HasIncreasingY()
        {
            return false;
        }
        #region Handle testing
        /// <summary>
        /// Test whether the specified point has hit this element's data point.
        /// i.e. are we currently selected?
        /// </summary>
        /// <param name="ptCursor"></param>
        /// <returns></returns>
        internal IGraphElement HitTest2(System.Drawing.Point ptCursor)
        {
            if (Enabled && null != DisplayPoints && 1 < m_Path.PointCount)
            {
                for (int i = 0; i < DisplayPoints.Length; i++)
                {
                    float dDistance = CMathLib.Distance(ptCursor,
                        System.Drawing.Point.Round(DisplayPoints[i]));
                    if(dDistance <= 6)
                    {
                        return this;
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Testing suited to fixed duration points. Overridden by children.
        /// </summary>
        /// <param name="XValue"></param>
        /// <returns></returns>
        internal virtual bool SimpleHandleTest(float XValue)
        {
            return false;
        }
        #endregion

        #region Service methods
        /// <summary>
        /// This is invoked when "our" data is set.
        /// </summary>
        protected virtual void ProcessData()
        {
        }

        /// <summary>
        /// Set the bands data.
        /// </summary>
        /// <param name="NewData"></param>
        internal virtual void SetData(PointF[] NewData)
        {
            DataPoints = NewData;
            ChainStartValue = FirstDataPoint;
            ChainEndValue = LastDataPoint;          
        }
        /// <summary>
        /// Used by BandClipping to determine where the chain end should be.
        /// </summary>
        internal virtual PointF DefaultChainEndpoint
        {
            get
            {
                return PointF.Empty;
            }
        }
        /// <summary>Used by BandClipping to determine where the chain start should be</summary>
        internal virtual PointF DefaultChainStartpoint { get { return PointF.Empty; } }

        internal override PointF DefaultLabelPosition
        {
            get
            {
                if (null != RawDataPoints && RawDataPoints.Length > 0)
                {
                    PointF GraphicsLowerLimit = new PointF((float)Graph.C().GetEffectiveProperties().m_AxisMinValue, (float)Graph.D().GetEffectiveProperties().m_AxisMinValue);
                    PointF GraphicsUpperLimit = new PointF((float)Graph.C().GetEffectiveProperties().m_AxisMaxValue, (float)Graph.D().GetEffectiveProperties().m_AxisMaxValue);
                    System.Collections.Generic.List<PointF> l = new System.Collections.Generic.List<PointF>();
                    foreach (PointF pt in RawDataPoints)
                    {
                        PointF dummy = CMathLib.MakeValueInRange(pt, GraphicsLowerLimit, GraphicsUpperLimit);
                        l.Add(dummy);
                    }
                    PointF p = CMathLib.AverageLog(l);
                    // The label is placed at half the log-mean current of the on-axis data,
                    // shifted by the element's factor.
                    p.X = p.X * 0.5f * this.CalculatedShiftFactor;
                    return p;
                }
                return base.DefaultLabelPosition;
            }
        }
        #endregion

        #region For label positioning
        /// <summary>
        /// For label placement.
        /// </summary>
        internal override float MaximumXValue
        {
            get
            {
                if (true == IsElementVisible)
                {
                    return LastDataPoint.X * CalculatedShiftFactor;
                }

                return CGraphElement.UnknownValue;
            }
        }
        /// <summary>
        /// For label placement.
        /// </summary>
        internal override float MinimumXValue
        {
            get
            {
                if (true == IsElementVisible)
                {
                    return FirstDataPoint.X * CalculatedShiftFactor;
                }

                return CGraphElement.UnknownValue;
            }
        }
        /// <summary>
        /// For label placement.
        /// </summary>
        internal override float MaximumYValue
        {
            get
            {
                if (true == IsElementVisible)
                {
                    if (false == IsClipped)
                    {
                        return FirstDataPoint.Y;
                    }
                    return DefaultChainStartpoint.Y;
                }

                return CGraphElement.UnknownValue;
            }
        }
        /// <summary>
        /// For label placement.
        /// </summary>
        internal override float MinimumYValue
        {
            get
            {
                if (true == IsElementVisible)
                {
                    if (false == IsClipped)
                    {
                        return LastDataPoint.Y;
                    }
                    return DefaultChainEndpoint.Y;
                }

                return CGraphElement.UnknownValue;
            }
        }
        #endregion        
        #region Clipping
        /// <summary>
        /// Determines whether this element connects to a shape.
        /// </summary>
        internal virtual bool ConnectsToShape
        {
            get { return false; }
        }
        /// <summary>
        /// Determines whether this should even look at a previous element to determine intersects.
        /// </summary>
        internal virtual bool MayIntersectWithElement(CurveElement2 other)
        {
            if (ConnectToPreviousWithLine && other.OwnerElement == OwnerElement)
            {
                return false;
            }
            return true;
        }        
        /// <summary>
        /// Update the chains around this element.
        /// </summary>
        internal void RefreshChainEndpoints()
        {
            // An invisible last band gives back the previous visible band its default end.
            // Invisible bands with a visible successor are left for that successor to handle.
            if (false == IsElementVisible)
            {
                //
                // An invisible element should adopt the previous visble element's end point as its "dummy" start point.
                //
                if (null != NextBand)
                {
                    // This is not a terminal condition and is OK.
                    return; // Another element handles this one
                }
                CurveElement2 p = PreviousBand; // will get previous if we are not clipped.
                if (null != p && false == p.IsClipped)
                {
                    System.Drawing.PointF defaultEnd = p.DefaultChainEndpoint;
                    if (false == CMathLib.FloatEqual(defaultEnd, p.GetChainEnd()))
                    {
                        p.SetLastPoint(defaultEnd);
                    }
                }
                return;
            }
            CurveElement2 Prev = PreviousBand;
            if (false == m_IsClipped)
            {
                // The loop walks back until this band's start meets the previous band's end to the
                // endpoint rounding digits.
                while (null != Prev 
                    && ConnectToPreviousWithLine
                    && false == CMathLib.FloatEqual(Prev.GetChainEnd(), ChainStartValue, CGraphElement.nEndpointRoundingDigits))
                {
                    PointF intercept = PointF.Empty;
                    bool found = CalculateIntercept(Prev, ref intercept);
                    if (false == found)
                    {
                        if (true == Prev.IsClipped)
                        {
                            //
                            // Terminal condition
                            //
                            return;
                        }
                        // With no intercept, the obscure check may hide this band. It is then
                        // refreshed once more in its hidden state and the method returns.
                        SetObscureFlag(this, Prev);
                        if (IsObscured)
                        {
                            RefreshChainEndpoints();// re-iterate
                            return; //it is the last element
                        }
                        if (false == Prev.ConnectToPreviousWithLine)
                        {
                            //
                            // Terminal condition
                            //
                            break;
                        }
                        Prev = Prev.PreviousBand;
                    }
                    else // Update our start point.
                    {
                        // An intercept past this band's clipping current does not end the previous
                        // band. This band's start is still set to it.
                        if (CMathLib.FloatLE(intercept.X, ClippingCurrent))
                        {
                            Prev.UpdateChainEndpoint(intercept);
                            // If ending the previous band left it hidden or clipped, the search
                            // goes on with the band before it.
                            if(false == Prev.IsElementVisible || Prev.IsClipped)
                            {
                                CurveElement2 ptp = Prev.PreviousBand;
                                // A band that returns itself as its own previous band would loop
                                // forever, so the walk stops there.
                                if(Prev == ptp)
                                {
                                    // Err on the side of caution.
                                    return;
                                }
                                Prev = ptp;
                                continue;
                            }
                        }
                        ChainStartValue = intercept;
                        return;
                    }
                }
            }            
            else if (null != Prev && false == Prev.IsClipped && IsPointClipped(Prev.GetChainEnd()))
            {
                // Force the end clip to show this with a horizontal line.
                Prev.SetLastPoint(Prev.ClippedChainEnd());
            }
            
        }
        #endregion
        #region Graphics and painting
        /// <summary>
        /// Get the final set of x,y coordinates after the chain has performed clipping.
        /// </summary>
        internal PointF[] GraphicsPoints { get { return DisplayPoints; } }
        /// <summary>
        /// Get or set the band scaling factor.
        /// (Cute effect: if you set it to zero, the thing disappears!!!).
        /// </summary>
        public override float ScaleFactor
        {
            get
            {
                return ScaleValue;
            }
            set
            {
                ScaleValue = value;
            }
        }
        /// <summary>
        /// Get or set the curve scaling factor.
        /// </summary>
        public override float CurveScaleFactor
        {
            get
            {
                return CMathLib.ValidLogFloat(CurveScaleValue) ? CurveScaleValue : ScaleValue;
            }
            set
            {
                CurveScaleValue = value;
            }
        }

        /// <summary>
        /// Gets or sets the current smoothing value. True if curve is smoothed.
        /// </summary>
        internal bool UseCurve
        {
            get
            {
                return UseCurveFlag;
            }
            set
            {
                UseCurveFlag = value;
            }
        }
        /// <summary>
        /// Gets or sets the x,y coordinates of the first point.
        /// </summary>
        internal PointF FirstPoint
        {
            get
            {
                return FirstDataPoint;
            }
            set
            {
                FirstDataPoint = value;
            }
        }
        /// <summary>
        /// Gets or sets the x,y coordinates of the last point.
        /// </summary>
        internal PointF LastPoint
        {
            get
            {
                return LastDataPoint;
            }
            set
            {
                LastDataPoint = value;
            }
        }
        /// <summary>
        /// Gets the absolute first point(after transformation).
        /// </summary>
        internal PointF FirstGraphicsPoint
        {
            get
            {
                return (null != m_GraphicsCurve && 0 < m_GraphicsCurve.Length) ? m_GraphicsCurve[0] : PointF.Empty;
            }
        }
        /// <summary>
        /// Gets the absolute last point (after transformation).
        /// </summary>
        internal PointF LastGraphicsPoint
        {
            get
            {
                return (null != m_GraphicsCurve && 0 < m_GraphicsCurve.Length) ? m_GraphicsCurve[m_GraphicsCurve.Length - 1] : PointF.Empty;
            }
        }
        /// <summary>
        /// Sets the graph line color.
        /// </summary>
        internal override Pen LinePen
        {
            set
            {
                base.LinePen = value;
                if (null != m_LinePen)
                {
                    if (m_LinePen.Width > 1)
                    {
                        PrimaryPen = new Pen(m_LinePen.Color, m_LinePen.Width - 1);
                    }
                    else
                    {
                        PrimaryPen = new Pen(m_LinePen.Color, 0.0f);
                    }
                    // The secondary pens always use a dash style that differs from the main
                    // line's, so the two stay distinguishable.
                    if (DashStyle.Dot != m_LinePen.DashStyle)
                    {
                        PrimaryPen.DashStyle = DashStyle.Dot;
                    }
                    else
                    {
                        PrimaryPen.DashStyle = DashStyle.Dash;
                    }

                    HighlightPen = new Pen(Color.Red, PrimaryPen.Width);
                    HighlightPen.DashStyle = PrimaryPen.DashStyle;
                    ShadowPen = new Pen(Color.FromArgb(64, Color.Black), PrimaryPen.Width);
                    ShadowPen.DashStyle = PrimaryPen.DashStyle;
                    DashPen = PrimaryPen;
                }
            }
        }
        #endregion
        /// <summary>
        /// Gets the lower x axis limit value of the element. If it is connected to a previous element, return the lower x axis limit
        /// of the previous element.
        /// </summary>
        internal override float LowerLimitX
        {
            get
            {
                if (null != PreviousBandRef)
                {
                    //
                    // The actual plotting begins at the minimum clipping current of the first element in the chain.
                    //
                    if (ConnectToPreviousWithLine)
                    {
                        return PreviousBandRef.LowerLimitX;
                    }
                }

                return BaseLowerLimitX();
            }
            set
            {
            }
        }

        /// <summary>
        /// Set obscure flag for each element.
        /// </summary>
        internal override void SetObscureFlag(CGraphElement Current, CGraphElement Prev)
        {
        }

        /// <summary>
        /// Determines whether the other element is obscured by this element.
        /// </summary>
        /// <param name="Prev"></param>
        /// <returns></returns>
        internal override bool ObscuresPrevious(CurveElement2 Prev)
        {
            return false;
        }

        /// <summary>
        /// Hide every element in the chain from the first one up to, but not including, the last one.
        /// </summary>
        /// <param name="first"></param>
        /// <param name="last"></param>
        internal static void MarkObscuredBetween(CurveElement2 first, CurveElement2 last)
        {
            for (CurveElement2 band = first; null != band && band != last; band = band.NextBandRef)
            {
                band.IsObscured = true; 
            }
        }
        /// <summary>
        /// Render.
        /// </summary>
        /// <param name="ptOffset"></param>
        /// <param name="g"></param>
        public override void OnPaint(Size ptOffset, Graphics g)
        {
            base.OnPaint(ptOffset, g);
            if (ShowPoints)
            {
                PaintDataPoints(g);
            }
        }

        /// <summary>
        /// Extrapolates the current element from last points. 
        /// </summary>
        /// <param name="ptOffset"></param>
        internal virtual void Extrapolate(Size ptOffset)
        {
        }
        /// <summary>
        /// Extend the end-point along our current slope.
        /// </summary>
        /// <param name="ptNext">Next point in line.</param>
        /// <param name="ptCurrent">The point to extend.</param>
        /// <returns></returns>
        protected PointF ExtendToAxisBounds(PointF ptNext, PointF ptCurrent)
        {
            PointF ePt = new PointF(ptCurrent.X, ptCurrent.Y);
            HorizontalAxisBase AxisAvatar = XAxis;
            VerticalAxisBase YAxisAvatar = YAxis;

            if (CMathLib.FloatEqual(ptNext.Y, ptCurrent.Y))
            {
                // A larger next X means the curve runs left from this point, so the extension goes
                // to the left edge.
                if (ptNext.X > ptCurrent.X)
                {
                    ePt.X = (float)AxisAvatar.Left;
                }
                else
                {
                    ePt.X = (float)AxisAvatar.Right;
                }
            }
            else if (CMathLib.FloatEqual(ptNext.X, ptCurrent.X))
            {
                if (ptNext.Y > ptCurrent.Y)
                {
                    ePt.Y = (float)YAxisAvatar.Top;
                }
                else
                {
                    ePt.Y = (float)YAxisAvatar.Bottom;
                }
            }
            else
            {
                // The slope is in screen coordinates. The end is first pushed to the horizontal
                // axis bound, and if the projected Y would leave the plot, it is pushed to the
                // vertical bound instead.
                float m = (ptNext.Y - ptCurrent.Y) / (ptNext.X - ptCurrent.X);
                if (ptNext.X > ptCurrent.X)
                {
                    ePt.X = (float)AxisAvatar.Left;
                }
                else
                {
                    ePt.X = (float)AxisAvatar.Right;
                }
                if (ptNext.Y > ptCurrent.Y)
                {
                    ePt.Y = (float)YAxisAvatar.Top;
                }
                else
                {
                    ePt.Y = (float)YAxisAvatar.Bottom;
                }
                //Find the new y-point:
                float interpolatedY = (ePt.X - ptCurrent.X) * m + ptCurrent.Y;
                if (interpolatedY > YAxisAvatar.Bottom || interpolatedY < YAxisAvatar.Top)
                {
                    ePt.X = (ePt.Y - ptCurrent.Y) / m + ptCurrent.X;
                }
                else
                {
                    ePt.Y = interpolatedY;
                }
            }
            return ePt;
        }
        /// <summary>
        /// Return the lowest x coordinate.
        /// </summary>
        internal override float GetCurveMinimumXValue()
        {
            return FirstDataPoint.X * CalculatedShiftFactor;
        }

        internal override float GetMaxDataYValue(float XValue)
        {
            float fTf = XValue * AutoShiftFactor;
            float fTT = GetMaxYValue(fTf);
            return fTT;
        }
        internal override float GetMaxYValue(float XValue)
        {
            #region Local max Y value of curve at x, scaled
            // Lookups on the graphics curve need at least two points. An X that falls exactly on
            // an end, where the log lookup fails, returns that end's Y.
            if (null != m_GraphicsCurve && 1 < m_GraphicsCurve.Length)
            {
                float f = CMathLib.GetMaxYValueLog(XValue, m_GraphicsCurve);
                if (CMathLib.ValidLogFloat(f))
                {
                    return f;
                }

                if (CMathLib.FloatEqual(XValue, m_GraphicsCurve[0].X, CGraphElement.nEndpointGraphicsRoundingDigits))
                {
                    return m_GraphicsCurve[0].Y;
                }
                if (CMathLib.FloatEqual(XValue, m_GraphicsCurve[m_GraphicsCurve.Length - 1].X, CGraphElement.nEndpointGraphicsRoundingDigits))
                {
                    return m_GraphicsCurve[m_GraphicsCurve.Length - 1].Y;
                }
                return CGraphElement.UnknownValue;
            }
            #endregion
            return base.GetMaxYValue(XValue);
        }
        internal override float GetMinDataYValue(float XValue)
        {
            float fTf = XValue * AutoShiftFactor;
            float fTT = GetMinYValue(fTf);
            return fTT;
        }
        internal override float GetMinYValue(float XValue)
        {
            #region Local min Y value of curve at x, scaled
            if (null != m_GraphicsCurve && 1 < m_GraphicsCurve.Length)
            {
                float f = CMathLib.GetMinYValueLog(XValue, m_GraphicsCurve);
                if (CMathLib.ValidLogFloat(f))
                {
                    return f;
                }
                if (CMathLib.FloatEqual(XValue, m_GraphicsCurve[0].X, CGraphElement.nEndpointGraphicsRoundingDigits))
                {
                    return m_GraphicsCurve[0].Y;
                }
                if (CMathLib.FloatEqual(XValue, m_GraphicsCurve[m_GraphicsCurve.Length - 1].X, CGraphElement.nEndpointGraphicsRoundingDigits))
                {
                    return m_GraphicsCurve[m_GraphicsCurve.Length - 1].Y;
                }
                return CGraphElement.UnknownValue;
            }
            #endregion
            return base.GetMinYValue(XValue);
        }
        /// <summary>
        /// Gets the interpolated y value for a specified x value.
        /// </summary>
        internal override float GetYValue(float XValue)
        {
            PointF pt = new PointF(XValue, 0);
            int[] indices = CGraphElement.NearestVerticalBracketingPointIndicesLog(pt, RawDataPoints, null);
            if (null != RawDataPoints && 0 < RawDataPoints.Length && null != indices && indices.Length > 1)
            {
                pt = CGraphElement.IntesectVerticalLog(RawDataPoints[indices[0]], RawDataPoints[indices[1]], pt);
                return pt.Y;
            }
            return CGraphElement.UnknownValue;
        }
        /// <summary>
        /// Gets the interpolated x value for a specified y value.
        /// </summary>
        internal override float GetXValue(float YValue)
        {
            PointF pt = new PointF(0, YValue);
            int[] indices = CGraphElement.NearestHorizontalBracketingPointIndicesLog(pt, RawDataPoints, null);
            if (null != RawDataPoints && 0 < RawDataPoints.Length && null != indices && indices.Length > 1)
            {
                pt = CGraphElement.IntesectHorizontalLog(RawDataPoints[indices[0]], RawDataPoints[indices[1]], pt);
                return pt.X;
            }
            return CGraphElement.UnknownValue;
        }
        /// <summary>
        /// Determine if the chain has an end-point.
        /// </summary>
        public override bool IsElementVisible
        {
            get
            {
                // A band is visible only if it is not obscured, its start is positive, and its
                // start does not lie after its end or coincide with it.
                if (false == IsObscured && 0 < ChainStartValue.X && 
                    CMathLib.FloatLE(ChainStartValue.X, ChainEndValue.X, CGraphElement.nEndpointRoundingDigits) &&
                    false == CMathLib.FloatEqual(ChainStartValue, ChainEndValue, CGraphElement.nEndpointRoundingDigits))
                {
                    return true;
                }
                return false;
            }
        }
        #region Handle support
        /// <summary>
        /// Find the screen coordinates of the handle that will appear at 
        /// the position (sPositionRatio * cumulative length of data) along
        /// the graph.
        /// </summary>
        /// <param name="sPositionRatio">The fraction of the total length at which the handle should appear.</param>
        internal System.Drawing.Point HandleLocationAtDistance(float sPositionRatio)
        {
            // The pixel offset is the ratio times the path length, rounded. For example, a ratio
            // of 0.25 on a 400 px path puts the handle 100 px from the first point.
            System.Drawing.Point ptScreen = CalculateHandleLocationFromFirstPoint((int)Math.Round((CumulativeLength * sPositionRatio)));
            return ptScreen;
        }
        /// <summary>
        /// Find the screen coordinates of the handle that will appear at a given
        /// position in terms of cumulative length of data.
        /// </summary>
        /// <param name="nDelta"></param>
        /// <returns></returns>
        internal virtual System.Drawing.Point CalculateHandleLocationFromFirstPoint(int nDelta)
        {
            PointF[] WorkingPath = DisplayPoints;
            Point ptScreen = CalculateHandleLocationAlongPath(WorkingPath, nDelta);
            return ptScreen;
        }
        /// <summary>
        /// Find the screen coordinates of the handle that will appear at a given
        /// position in terms of cumulative length of data.
        /// </summary>
        /// <param name="nDelta"></param>
        /// <returns></returns>
        internal System.Drawing.Point CalculateHandleLocationAlongPath(PointF[] WorkingPath, int nDelta)
        {
            System.Drawing.Point ptScreen = System.Drawing.Point.Empty;
            if (null != DisplayPoints && 1 < WorkingPath.Length && IsElementVisible) 
            {
                float x = 0.0f;
                int Y;
                Y = nDelta;
                int nTop = YAxis.Top;
                int nBottom = YAxis.Bottom; PointF ClipRegionMinimum = new PointF(XAxis.Left, nTop);
                PointF ClipRegionMaximum = new PointF(XAxis.Right, nBottom);
                for (int i = 1; i < WorkingPath.Length && ptScreen.IsEmpty; ++i)
                {
                    PointF ptPrev = WorkingPath[i - 1];
                    PointF pt = WorkingPath[i];
                    // Segments fully above the top or below the bottom of the plot are skipped.
                    // The others are clamped to the plot before the distance walk.
                    if (CMathLib.FloatGE(pt.Y, nTop) && CMathLib.FloatLE(ptPrev.Y, nBottom))
                    {
                        ptPrev = CMathLib.MakeValueInRange(ptPrev, ClipRegionMinimum, ClipRegionMaximum, WorkingPath);
                        pt = CMathLib.MakeValueInRange(pt, ClipRegionMinimum, ClipRegionMaximum, WorkingPath);
                        if (false == ptPrev.IsEmpty && false == pt.IsEmpty)
                        {
                            CMathLib.FindPointAtSpecifiedDistance(Y, ptPrev, pt, ref x, ref ptScreen);
                        }
                    }
                }
            }


            return ptScreen;
        }
         
        /// <summary>
        /// Find the screen coordinates of the handle that will appear at a fixed number
        /// of screen pixels from the last point.
        /// </summary>
        /// <param name="nDelta"></param>
        /// <returns></returns>
        internal System.Drawing.Point CalculateHandleLocationFromLastPoint(int nDelta)
        {
            System.Drawing.Point ptScreen = this.CalculateHandleLocationFromEnd(DisplayPoints, nDelta); 
            return ptScreen;
        }
        /// <summary>
        /// Find the screen coordinates of the handle that will appear at a fixed number
        /// of screen pixels from the last point.
        /// </summary>
        /// <param name="nDelta"></param>
        /// <returns></returns>
        internal System.Drawing.Point CalculateHandleLocationFromEnd(PointF[] WorkingPath, int nDelta)
        {
            Point ptScreen = Point.Empty;
            if (null != WorkingPath && 1 < WorkingPath.Length)
            {
                float x = 0.0f;
                int X = nDelta;
                // The handle offset is capped at a third of the curve length. If that rounds down
                // to zero, the last point is used.
                if (nDelta > CumulativeLength / 3.0f)
                {
                    // Who wants it so close????
                    X = (int)(CumulativeLength / 3.0f);
                    if (CMathLib.FloatEqual(X, 0))
                    {
                        if (WorkingPath.Length > 0)
                        {
                            return System.Drawing.Point.Round(WorkingPath[WorkingPath.Length - 1]);
                        }
                        else
                        {
                            return ptScreen;
                        }
                    }
                }
                if (1 < WorkingPath.Length)
                {
                    PointF ClipRegionMaximum = PointF.Empty;
                    // Without an owner, the clip box is inverted (minimum at MaxValue, maximum at
                    // zero), and the clamping is left to MakeValueInRange.
                    PointF ClipRegionMinimum = new PointF(float.MaxValue, float.MaxValue);
                    if (null != Owner)
                    {
                        CGrid grid = Owner.Q();
                        ClipRegionMaximum = new PointF(grid.Right, grid.Bottom);
                        ClipRegionMinimum = new PointF(grid.Left, grid.Top);
                    }
                    PointF firstpt = CMathLib.MakeValueInRange(WorkingPath[WorkingPath.Length - 1], ClipRegionMinimum, ClipRegionMaximum, WorkingPath);
                    for (int i = WorkingPath.Length - 2; i >= 0 && ptScreen.IsEmpty; --i)
                    {
                        PointF secondpt = CMathLib.MakeValueInRange(WorkingPath[i], ClipRegionMinimum, ClipRegionMaximum, WorkingPath);
                        if (false == firstpt.IsEmpty && false == secondpt.IsEmpty)
                        {
                            CMathLib.FindPointAtSpecifiedDistance(X, firstpt, secondpt, ref x, ref ptScreen);
                        }
                        firstpt = secondpt;
                    }
                }
            }
            return ptScreen;
        }
        #endregion
        /// <summary>
        /// Use when manually setting Points. Make sure that CalculateDataPoints
        /// is called after this.
        /// </summary>
        internal void SyncChainLimits(bool bUpdateClipFlags)
        {
            if (bUpdateClipFlags)
            {
                if (null != RawDataPoints && RawDataPoints.Length > 0)
                {
                    FirstDataPoint = RawDataPoints[0];
                    LastDataPoint = RawDataPoints[RawDataPoints.Length - 1];
                }
                else
                {
                    LastDataPoint = FirstDataPoint = PointF.Empty;
                }
                ChainStartValue = FirstDataPoint;
                ChainEndValue = LastDataPoint;
            }
            else
            {
                FirstDataPoint = ChainStartValue;
                LastDataPoint = ChainEndValue;
            }
        }
        /// <summary>
        /// Gets the universe enclosing us.
        /// </summary>
        public override RectangleF Bounds
        {
            get
            {
                RectangleF bounds = new RectangleF(Math.Min(FirstDataPoint.X, LastDataPoint.X) * CalculatedShiftFactor,
                    Math.Min(FirstDataPoint.Y, LastDataPoint.Y),
                    Math.Abs(FirstDataPoint.X - LastDataPoint.X) * CalculatedShiftFactor,
                    Math.Abs(FirstDataPoint.Y - LastDataPoint.Y));
                return bounds;
            }
        }
        /// <summary>
        /// Returns the points of the curve between the two specified points, including them.
        /// </summary>
        /// <param name="pt1"></param>
        /// <param name="pt2"></param>
        /// <param name="curve"></param>
        /// <returns></returns>
        internal static PointF[] ClipPointsToRange(PointF pt1, PointF pt2, PointF[] curve)
        {
            PointF p1 = CGraphElement.NiceInterceptLog(pt1, curve, EmptyIndices);
            PointF p2 = CGraphElement.NiceInterceptLog(pt2, curve, EmptyIndices);
            // The endpoints must lie on the curve to two digits, otherwise null is returned. The
            // ends are added only when they differ from the curve's own ends.
            if (CMathLib.FloatEqual(p1, pt1, 2) && CMathLib.FloatEqual(p2, pt2, 2))
            {
                ArrayList alPoints = new ArrayList();
                for (int i = 0; i < curve.Length; i++)
                {
                    if (CMathLib.ValueInRange(curve[i], pt1, pt2))
                    {
                        alPoints.Add(curve[i]);
                    }
                }
                if (0 == alPoints.Count || false == CMathLib.FloatEqual(curve[0], pt1))
                {
                    alPoints.Insert(0, pt1);
                }
                if (0 == alPoints.Count || false == CMathLib.FloatEqual(curve[curve.Length - 1], pt2))
                {
                    alPoints.Add(pt2);
                }
                return alPoints.ToArray(typeof(PointF)) as PointF[];
            }
            return null;
        }
        /// <summary>Returns the data points between the specified start and end points.</summary>
        internal override PointF[] CalculateDataPoints(PointF ptStart, PointF ptEnd)
        {
            return ClipPointsToRange(ptStart, ptEnd, RawDataPoints);
        }
        /// <summary>
        /// Calculate Data Points
        /// Calculate the graphics coordinates for a set of data points.
        /// Note that we use graphics coordinates here, not user coordinates.
        /// </summary>
        internal override void CalculateDataPoints(Size ptOffset, bool bUpdateChainLimits)
        {
            ElementBlocker blocker = Blocker;
            // While a blocker is active, the rebuild is deferred by marking it blocked instead of
            // running it.
            if(null == blocker)
            {
                if (bUpdateChainLimits)
                {
                    if (null != RawDataPoints && RawDataPoints.Length > 0)
                    {
                        FirstDataPoint = RawDataPoints[0];
                        LastDataPoint = RawDataPoints[RawDataPoints.Length - 1];
                    }
                    else
                    {
                        LastDataPoint = FirstDataPoint = PointF.Empty;
                    }
                    ChainStartValue = FirstDataPoint;
                    ChainEndValue = LastDataPoint;
                }
                else
                {
                    FirstDataPoint = ChainStartValue;
                    LastDataPoint = ChainEndValue;
                }

                UpdatePath(ptOffset, true);
            }
            else
            {
                blocker.SetBlocked(true);
            }
        }
        /// <summary>
        /// Virtual function to determine whether the full set of data is being used.
        /// </summary>
        protected virtual bool NeedRangeCheck
        {
            get
            {
                return true;
            }
        }
        /// <summary>
        /// Convert a value from users' size to axes' size.
        /// </summary>
        /// <param name="Value">The value to convert.</param>
        /// <returns>The converted value.</returns>
        internal override float NominalToAxis(float Value)
        {
            return Value * CurveScaleFactor;
        }
        /// <summary>
        /// Convert a value from axes' size to users' size.
        /// </summary>
        /// <param name="Value">The value to convert.</param>
        /// <returns>The converted value.</returns>
        internal override float AxisToNominal(float Value)
        {
            // A zero scale maps every axis value to 0 instead of dividing by zero.
            if (0 == CurveScaleFactor)
            {
                return 0;
            }
            return Value / CurveScaleFactor;
        }
        /// <summary>
        /// Determine the minimum limit for x axis max value.
        /// </summary>
        internal override float UpperLimitX
        {
            get
            {
                return base.UpperLimitX;
            }
        }
        /// <summary>
        /// Update chain end flags.
        /// </summary>
        protected override void UpdateEndpointFlags()
        {
            m_IsClipped = IsPointClipped(ChainStartValue);
        }
        /// <summary>
        /// Sets an alternate endpoint to the data (used if this element is the beginning of a chain of elements).
        /// </summary>
        internal virtual void UpdateChainEndpoint(PointF pt)
        {
            ChainEndValue = pt;
            UpdateEndpointFlags();
            RefreshChainEndpoints();
            CalculateDataPoints(StdOffset, false);
        }
        /// <summary>
        /// Updates the distance around the curve.
        /// </summary>
        protected virtual void UpdateCumulativeLength(bool bClip)
        {
            UpdateCumulativeLengthOf(DisplayPoints, LastVisibleIndex, bClip);
        }
        /// <summary>
        /// Compute the distance around the curve.
        /// </summary>
        /// <param name="path"></param>
        /// <param name="lastIndex"></param>
        /// <param name="bClip"></param>
        protected void UpdateCumulativeLengthOf(PointF[] path, int lastIndex, bool bClip)
        {
            CumulativeLength = 0.0f;
            if (bClip)
            {
                int Top = YAxis.Top;
                int Bottom = YAxis.Bottom;
                PointF ClipRegionMinimum = new PointF(XAxis.Left, Top);
                PointF ClipRegionMaximum = new PointF(XAxis.Right, Bottom);
                for (int i = 1; i < path.Length; ++i)
                {
                    // Only segments before LastVisibleIndex count toward the length, so points
                    // past the upper X limit add none.
                    if (i >= lastIndex)
                    {
                        break;
                    }
                    PointF ptPrev = path[i - 1];
                    PointF pt = path[i];
                    if (CMathLib.FloatGE(pt.Y, Top) && CMathLib.FloatLE(ptPrev.Y, Bottom))
                    {
                        ptPrev = CMathLib.MakeValueInRange(ptPrev, ClipRegionMinimum, ClipRegionMaximum, path);
                        pt = CMathLib.MakeValueInRange(pt, ClipRegionMinimum, ClipRegionMaximum, path);

                        if (false == ptPrev.IsEmpty && false == pt.IsEmpty)
                        {
                            CumulativeLength += CMathLib.Distance(ptPrev, pt);
                        }
                    }
                }
            }
            else
            {
                for (int i = 1; i < path.Length; ++i)
                {
                    PointF ptPrev = path[i - 1];
                    PointF pt = path[i];
                    CumulativeLength += CMathLib.Distance(ptPrev, pt);
                }
            }
        }

        /// <summary>
        /// Update our path in preparation for rendering our curve. The data points are clipped to the chain,
        /// shifted and converted to graphics coordinates, then added to the path.
        /// </summary>
        internal override void UpdatePath(Size ptOffset, bool bDescend)
        {
            m_GraphicsCurve = null;
            if(null == RawDataPoints)
            {
                return;
            }

            BuildPath(ptOffset, bDescend, RawDataPoints, ref DisplayPoints, m_Path, true);

            Extrapolate(ptOffset);
            // The length is reset first, so a disabled, clipped or hidden band has a length of
            // zero.
            CumulativeLength = 0.0f;
            if (Enabled && false == IsClipped && IsElementVisible)
            {
                UpdateCumulativeLength(true);
            }

            UpdateGraphicsCurve(ptOffset);
        }
        
        /// <summary>
        /// Update the specified path and points.
        /// </summary>
        /// <param name="ptOffset"></param>
        /// <param name="bDescend"></param>
        /// <param name="sourcePoints"></param>
        /// <param name="displayPoints"></param>
        /// <param name="path"></param>
        /// <param name="bClipRange"></param>
        internal void BuildPath(Size ptOffset, bool bDescend, PointF[] sourcePoints, ref PointF[] displayPoints, GraphicsPath path, bool bClipRange)
        {
            int NPoints = sourcePoints.Length;
            ArrayList alPts = null;
            // Range clipping runs only when both chain ends are set and there are at least two
            // source points. Otherwise every source point is copied unchanged, so an unchained
            // band draws its full data.
            if (NeedRangeCheck && true == bClipRange && false == ChainStartValue.IsEmpty && false == ChainEndValue.IsEmpty && 1 < NPoints)
            {
                alPts = new ArrayList();

                //
                // ...go through our data and eliminate those points that occur
                // before the minimum current of this band or after the clipping point.
                //
                float dClipCurrent = ClippingCurrent;
                // The next visible band decides whether the clip current is pulled back to the
                // chain end. The local name aside, this is the band after this one, not the one
                // before.
                CurveElement2 PrevEl = NextBand;
                // The chain end replaces the clipping current only when it lies to its left. A
                // chain end past the clipping current never widens the drawn range.
                if (null != PrevEl && PrevEl.ConnectToPreviousWithLine && ChainEndValue.X < dClipCurrent)
                {
                    dClipCurrent = ChainEndValue.X;
                }
                float YLimit = YAxisMinValue;
                bool bClipTime = false;
                int iClipStart = -1;
                // This holds the X of the first source point. With minimum current enforced,
                // points left of it are skipped too.
                float iSoundness = sourcePoints[0].X;
                int zz = 0;
                for (zz = 0; zz < NPoints; ++zz)
                {
                    if (EnforceMinimumCurrent() && sourcePoints[zz].X < ChainStartValue.X)
                    {
                        continue;
                    }
                    if (EnforceMinimumCurrent() && sourcePoints[zz].X < iSoundness)
                    {
                        continue;
                    }
                    if (false == CMathLib.FloatLE(sourcePoints[zz].X, dClipCurrent))
                    {
                        #region Our time is clipped.
                        // With backward clipping, points past the clip current are skipped rather
                        // than ending the loop. The curve can come back inside the limit, and
                        // drawing resumes there.
                        if (true == AllowBackwardClipping())
                        {
                            // An entry point is added only once per excursion, when the first
                            // point past the limit follows an accepted point. The value is
                            // interpolated in log space at exactly the clip current.
                            if (0 < zz && -1 == iClipStart && 0 < alPts.Count)
                            {
                                PointF ptStart = new PointF(dClipCurrent, CMathLib.LinearInterpolateLog(dClipCurrent, sourcePoints[zz - 1], sourcePoints[zz]));

                                alPts.Add(ptStart);
                            }
                            iClipStart = zz;
                            continue;
                        }
                        else if(0 >= zz)
                        {              
                            // If it is immediate, don't bother with trying to show the chain end.
                            break;
                        }
                        #region Forward clipping
                        {
                            PointF ptEnd = new PointF(dClipCurrent, GetYValue(dClipCurrent));

                            //
                            // Add our point if our start has not been added.
                            //
                            if (0 == alPts.Count)
                            {
                                alPts.Add(ChainStartValue);
                                if (false == IsClipped)
                                {
                                    alPts.Add(ptEnd);
                                }
                                break;
                            }

                            //
                            // Only a matter of vertical tangent curve effect.
                            //
                            if(CMathLib.FloatEqual(ptEnd, (PointF)alPts[alPts.Count - 1]))
                            {
                                break;
                            }

                            alPts.Add(ptEnd);
                            // The subclass hook runs only when the clip current cuts before the
                            // chain end, so a band that ends naturally gets no extra path points.
                            if(dClipCurrent < ChainEndValue.X)
                            {
                                AddClippedPathModification(ptEnd, alPts);
                            }
                                break;
                        }
                        #endregion
                        #endregion
                }
                    else
                    {
                        if (true == EnforceMinimumTime() && sourcePoints[zz].Y < YLimit)
                        {
                            #region Our current has hit the min current time.
                            // A time clip is deferred until a point is kept. Otherwise the
                            // minimum-time point would have no segment to hang on.
                            if (0 == alPts.Count)
                            {
                                //
                                // Wait till we have at least one point before clipping.
                                //
                                bClipTime = true;
                                continue;
                            }
                            else if( 0 >= zz)
                            {               
                                // If it is immediate, don't bother with trying to show the chain end.
                                break;
                            }

                            PointF ptEnd = new PointF(GetXValue(YLimit), YLimit);

                            alPts.Add(ptEnd);

                            break;
                            #endregion
                        }
                        if (true == AllowBackwardClipping())
                        {
                            //
                            // Time (or an explicit clipping current) set time.
                            //
                            if (-1 < iClipStart)
                            {
                                PointF ptStart = new PointF(dClipCurrent, CMathLib.LinearInterpolateLog(dClipCurrent, sourcePoints[iClipStart], sourcePoints[zz]));
                                alPts.Add(ptStart);

                                iClipStart = -1;
                            }
                        }
                        else
                        {
                            //
                            // Forward clipping.
                            //
                            if (bClipTime)
                            {
                                bClipTime = false;
                                // A pending time clip adds the crossing at the minimum-time line
                                // before the current point, unless the point lies on that line
                                // already.
                                if (false == CMathLib.FloatEqual(sourcePoints[zz].Y, YLimit))
                                {
                                    //
                                    // Clip the time and put it at the head of the list.
                                    //
                                    PointF ptEnd = new PointF(GetXValue(YLimit), YLimit);                                   
                                    alPts.Add(ptEnd);
                                }
                            }
                            // When the chain start cuts into the front of the data, the chain
                            // start itself is put first so the curve begins at the joint with the
                            // previous band.
                            if (0 == alPts.Count &&
                                false == CMathLib.FloatEqual(ChainStartValue, sourcePoints[zz]))
                            {
                                //
                                // Started our chain clipping the curve at the front of the chain, so
                                // let's put in our starting clipping point before the first point.
                                //
                                alPts.Add(ChainStartValue);
                            }
                        }
                        alPts.Add(sourcePoints[zz]);
                    }
                }
            }
            else
            {
                //
                // ...otherwise, use the full set of data points.
                //
                alPts = new ArrayList(sourcePoints);
            }
            NPoints = alPts.Count;
            // The display array is reused when its length still matches. It is reallocated only on
            // a size change, so callers that hold the old reference keep stale data after a
            // resize.
            if (displayPoints == null || displayPoints.Length != NPoints)
            {
                displayPoints = new PointF[NPoints];
            }
            LastVisibleIndex = -1;
            float KScaler = CalculatedShiftFactor;
            bool BUpperX = bUpperLimitX;
            float XTest = UpperLimitX;
            float Vp = PhaseBaseVoltage;
            for (int Zingf = 0; Zingf < NPoints; ++Zingf)
            {
                PointF ptCurrent = (PointF)alPts[Zingf];
                // LastVisibleIndex ends at the last point whose X is not past UpperLimitX. With no
                // upper limit set, every point counts.
                if (false == BUpperX ||
                    CMathLib.FloatLE(ptCurrent.X, XTest))
                {
                    LastVisibleIndex = Zingf;
                }
                displayPoints[Zingf].X = ((Axis)XAxis).ToFormPoint(ptCurrent.X * KScaler, Vp) + ptOffset.Width;
                // On a log axis, a zero or negative time has no position. Such Y values are drawn
                // at the minimum Y value unless the owner allows negatives.
                if (Owner.AllowNegativeNumbers || ptCurrent.Y > 0)
                {
                    displayPoints[Zingf].Y = YAxis.ConvertToForm(ptCurrent.Y) +
                        ptOffset.Height;
                }
                else
                {
                    displayPoints[Zingf].Y = YAxis.ConvertToForm(s_MinimumYValue) +
                        ptOffset.Height;
                }
            }
            // If the axis minimum exceeds the upper limit, every point is treated as visible.
            // Otherwise the index is turned into an exclusive count.
            if (XAxisMinValue > XTest)
            {
                LastVisibleIndex = NPoints;
            }
            else
            {
                ++LastVisibleIndex;
            }
            if (null != path)
            {
                path.Reset();
                if (IsElementVisible && NPoints > 1)
                {
                    // AddCurve needs at least three points, so two-point bands always fall back to
                    // straight lines.
                    if (UseCurveFlag && NPoints > 2)
                    {
                        // An extended end is drawn as a straight segment, and the smoothed curve
                        // covers the interior only. This keeps the tangent line out of the spline
                        // fit.
                        if (ExtendStart || ExtendEnd)
                        {
                            alPts.Clear();
                            alPts.AddRange(displayPoints);
                            if (ExtendStart)
                            {
                                alPts.RemoveAt(0);
                                path.AddLine(displayPoints[0], displayPoints[1]);
                            }
                            if (ExtendEnd)
                            {
                                alPts.RemoveAt(alPts.Count - 1);
                            }
                            PointF[] points = CGraphElement.GetPointArray(alPts);
                            path.AddCurve(points, SmoothingRadiusValue); // Requires a minimum of 3 points.
                            if (ExtendEnd)
                            {
                                // The end extension is added after the curve so that the path
                                // stays ordered from start to end.
                                path.AddLine(displayPoints[NPoints - 2], displayPoints[NPoints - 1]);
                            }
                        }
                        else
                        {
                            path.AddCurve(displayPoints, SmoothingRadiusValue); // Requires a minimum of 3 points.
                        }
                    }
                    else
                    {
                        path.AddLines(displayPoints);
                    }
                }
            }
        }
        internal bool ResetPending
        {
            get { return ResetFlag; }
            set { ResetFlag = value; }
        }

        /// <summary>
        /// Determine whether the specified point lies on the start or the end of the chain.
        /// </summary>
        /// <param name="pt"></param>
        /// <param name="voltage"></param>
        /// <returns></returns>
        internal bool IsNearChainEnds(PointF pt, float voltage)
        {
            // If current, convert to point.
            float multiplier = voltage / 1000.0f / ScalingkV;
            // The chain ends are compared after converting the point's current from the given
            // voltage into this band's kV base.
            PointF ptx = new PointF(pt.X * multiplier, pt.Y);
            return (CMathLib.FloatEqual(ptx, ChainStart, CGraphElement.nEndpointRoundingDigits)
                || CMathLib.FloatEqual(ptx, GetChainEnd(), CGraphElement.nEndpointRoundingDigits));
        }
    }
}

/*
 * Represents a fault trip as a band between a minimum and a maximum trip curve and handles its
 * data, hit testing, painting and copying. UpdatePath rebuilds both curve paths and joins them
 * into one closed outline in m_Path, and the fill, hit-test and region-exclusion code reads that
 * outline afterwards. Range queries combine the two curves, falling back to whichever one gives a
 * usable value. The fault type comes from Owner, and the curves' enabled state is kept in step
 * through SetBothEnabled.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections;
using LorraTix;

namespace FenbeRex
{
    public class FaultTripElement : TripCurvePair
    {
        protected LorraTix.CFaultArrow FaultArrow;
        protected CurveElement2 MinimumCurve;
        protected CurveElement2 MaximumCurve;
        internal FaultTripElement PairedElement;

        #region Constructors

        /// <summary>
        /// Both curves are created here from Properties, so every other member can use MinimumCurve
        /// and MaximumCurve without checking for null; the call is virtual and runs before any
        /// derived constructor body.
        /// </summary>
        public FaultTripElement(LorraTix.CGraphElementProperties Properties)
            : base(Properties)
        {
            InitializeElements();
        }

        public FaultTripElement()
            : this(null)
        {
        }

        /// <summary>
        /// Both curves are built with the same Properties, start enabled and point back to this
        /// element as their owner.
        /// </summary>
        internal virtual void InitializeElements()
        {
            MinimumCurve = new CrossingCurveElement(this.Properties);
            MinimumCurve.UseCurve = true;
            MinimumCurve.OwnerElement = this;

            MaximumCurve = new CrossingCurveElement(this.Properties);
            MaximumCurve.UseCurve = true;
            MaximumCurve.OwnerElement = this;
        }

        internal override object Clone()
        {
            return null;
        }

        /// <summary>
        /// Copies base state first, then both curves' data points and the shared enabled flag. The
        /// arrow is copied only when this element already has one.
        /// </summary>
        internal void CopyFrom(FaultTripElement other)
        {
            base.Copy(other);
            MinimumCurve.SetData(other.MinimumCurve.DataPoints);
            MaximumCurve.SetData(other.MaximumCurve.DataPoints);
            // IsBothEnabled reads only the other element's minimum curve, so one flag is applied
            // to both curves here.
            this.SetBothEnabled(other.IsBothEnabled());
            if (FaultArrow != null)
            {
                FaultArrow.CopyFrom(other.FaultArrow);
            }
        }

        /// <summary>
        /// Other elements of this type take the full copy including curve data; any other kind gets
        /// only the base copy.
        /// </summary>
        internal override void Copy(CGraphElement Other)
        {
            if ( Other is FaultTripElement)
            {
                CopyFrom((FaultTripElement)Other);
                return;
            }

            base.Copy(Other);
        }

        #endregion

        #region Override Methods

        
        /// <summary>
        /// The Comment argument is not used; the two curves add their rows under the labels "Min"
        /// and "Max".
        /// </summary>
        internal override void AddPointText(string Comment, float[] Times, System.Text.StringBuilder[] sb)
        {
            MinimumTrip.AddPointText("Min", Times, sb);
            MaximumTrip.AddPointText("Max", Times, sb);
        }

        public override bool Available
        {
            get
            {
                // One available trip curve is enough, as long as the base element is available
                // too.
                return (base.Available && (this.MinimumTrip.Available || this.MaximumTrip.Available));
            }
        }
        #endregion

        #region Public Methods

        public bool IsArrowEnabled()
        {
            return this.FaultArrow.Enabled;
        }

        public void SetArrowEnabled(bool enabled)
        {
            this.FaultArrow.Enabled = enabled;
        }

        /// <summary>
        /// The fault type is always taken from Owner, and is Undefined when there is none.
        /// </summary>
        internal override LorraTix.CoordinationFaultEnum FaultType
        {
            get
            {
                if (Owner != null)
                {
                    return Owner.FaultType;
                }
                return LorraTix.CoordinationFaultEnum.Undefined;
            }
            set
            {
            }
        }

        #endregion
        internal PointF[] GetMaximumData()
        {
            return MaximumCurve.DataPoints;
        }

        internal void SetMaximumData(PointF[] points)
        {
            MaximumCurve.SetData(points);
        }

        /// <summary>
        /// Finds the point at the given fraction of the plot range on each visible, unclipped curve
        /// and averages the two. A hidden or clipped curve leaves an empty point, which is replaced
        /// by the other curve's point, so the average is then just the visible curve's point.
        /// Positive coordinates are made relative to the origin and passed through XAxis.c (with
        /// PhaseBaseVoltage) and YAxis.j.
        /// </summary>
        protected PointF MinOfXValues(float fraction)
        {
            CurveElement2 minCurve = MinimumTrip;
            CurveElement2 maxCurve = MaximumTrip;
            // The range runs from the plot origin to the origin plus Owner.Q().GridSize. Coordinates
            // are made relative to this origin before conversion.
            Point origin = Owner.Q().Location;
            Point corner = origin + Owner.Q().GridSize;
            PointF rangeStart = new PointF(origin.X, origin.Y);
            PointF rangeEnd = new PointF(corner.X, corner.Y);
            PointF minPoint = PointF.Empty;
            PointF maxPoint = PointF.Empty;

            if (minCurve.IsElementVisible && !minCurve.IsClipped)
            {
                minPoint = CMathLib.ValueInRangeAtFraction(minCurve.GraphicsPoints, rangeStart, rangeEnd, fraction);
            }
            if (maxCurve.IsElementVisible && !maxCurve.IsClipped)
            {
                maxPoint = CMathLib.ValueInRangeAtFraction(maxCurve.GraphicsPoints, rangeStart, rangeEnd, fraction);
            }

            // Both checks are needed so that either missing side takes the other's value before
            // averaging.
            if (maxPoint.IsEmpty) maxPoint = minPoint;
            if (minPoint.IsEmpty) minPoint = maxPoint;

            PointF average = CMathLib.Average(minPoint, maxPoint);
            if (0 < average.X)
            {
                average.X = XAxis.c(average.X - origin.X, PhaseBaseVoltage);
            }
            if (0 < average.Y)
            {
                average.Y = YAxis.j(average.Y - origin.Y);
            }
            return average;
        }


        internal PointF[] GetMinimumData()
        {
            return MinimumCurve.DataPoints;
        }

        internal void SetMinimumData(PointF[] points)
        {
            MinimumCurve.SetData(points);
        }

        #region properties
        /// <summary>
        /// Uses the larger of the two curves' maximum measurement X, and falls back to the base
        /// value only when a curve is missing.
        /// </summary>
        internal override float MaximumMeasurementXValue
        {
            get
            {
                if (null != this.MaximumCurve && null != this.MinimumCurve)
                {
                    return Math.Max(this.MaximumCurve.MaximumMeasurementXValue, this.MinimumCurve.MaximumMeasurementXValue);
                }
                return base.MaximumMeasurementXValue;
            }
        }

        internal override CurveElement2 MaximumTrip
        {
            get
            {
                return this.MaximumCurve;
            }
        }

        internal override CurveElement2 MinimumTrip
        {
            get
            {
                return this.MinimumCurve;
            }
        }

        internal override CompositeGraphElement Parent
        {
            get
            {
                return null;
            }
        }

        internal PointF[] GetMaximumPath()
        {
            return this.MaximumCurve.GraphicsPoints;
        }
        internal PointF[] GetMinimumPath()
        {
            return this.MinimumCurve.GraphicsPoints;
        }

        #endregion

        /// <summary>
        /// The four graphics-value getters delegate to a single curve and give UnknownValue when
        /// that curve is null.
        /// </summary>
        internal override float GetMaxGraphicsXValue(float YValue)
        {
            if (null != this.MaximumTrip)
            {
                return this.MaximumTrip.GetGraphicsXValue(YValue);
            }
            return CGraphElement.UnknownValue;
        }

        internal override float GetMinGraphicsXValue(float YValue)
        {
            if (null != this.MinimumTrip)
            {
                return this.MinimumTrip.GetGraphicsXValue(YValue);
            }
            return CGraphElement.UnknownValue;
        }

        internal override float GetMaxGraphicsYValue(float XValue)
        {
            if (null != this.MaximumTrip)
            {
                return this.MaximumTrip.GetGraphicsYValue(XValue);
            }
            return CGraphElement.UnknownValue;
        }

        internal override float GetMinGraphicsYValue(float XValue)
        {
            if (null != this.MinimumTrip)
            {
                return this.MinimumTrip.GetGraphicsYValue(XValue);
            }
            return CGraphElement.UnknownValue;
        }

        /// <summary>
        /// Each side's value is reset to UnknownValue when it is not a valid log value, and the
        /// larger of the two is returned. When both are invalid, the result is UnknownValue.
        /// </summary>
        internal override float GetMaxYValue(float XValue)
        {
            float minValue = CGraphElement.UnknownValue;
            if (null != this.MinimumCurve)
            {
                minValue = this.MinimumCurve.GetMaxYValue(XValue);
            }
            if (!CMathLib.ValidLogFloat(minValue))
            {
                minValue = CGraphElement.UnknownValue;
            }
            float maxValue = CGraphElement.UnknownValue;
            if (null != this.MaximumCurve)
            {
                maxValue = this.MaximumCurve.GetMaxYValue(XValue);
            }
            if (!CMathLib.ValidLogFloat(maxValue))
            {
                maxValue = CGraphElement.UnknownValue;
            }
            return Math.Max(minValue, maxValue);
        }

        /// <summary>
        /// Unlike GetMaxYValue, an invalid side here takes the other side's value, so the result is
        /// the valid value on its own. Only when both are invalid is UnknownValue returned.
        /// </summary>
        internal override float GetMinYValue(float XValue)
        {
            float minValue = CGraphElement.UnknownValue;
            if (null != this.MinimumCurve)
            {
                minValue = this.MinimumCurve.GetMinYValue(XValue);
            }
            float maxValue = CGraphElement.UnknownValue;
            if (null != this.MaximumCurve)
            {
                maxValue = this.MaximumCurve.GetMinYValue(XValue);
            }
            if (!CMathLib.ValidLogFloat(minValue))
            {
                if (!CMathLib.ValidLogFloat(maxValue))
                {
                    return CGraphElement.UnknownValue;
                }
                minValue = maxValue;
            }
            if (!CMathLib.ValidLogFloat(maxValue))
            {
                maxValue = minValue;
            }
            return Math.Min(minValue, maxValue);
        }

        /// <summary>
        /// The arrow is added after the base curves, and only when it exists and is enabled.
        /// </summary>
        internal override void GetEnabledCurves(ArrayList List)
        {
            base.GetEnabledCurves(List);
            if (this.FaultArrow != null && this.FaultArrow.Enabled)
            {
                List.Add(this.FaultArrow);
            }
        }
        /// <summary>
        /// Hit order: the selection path, then the filled band (only when both curves have path
        /// points), then each curve on its own, and last the label. The label's own result is
        /// returned even if it is null.
        /// </summary>
        public override IGraphElement HitTest(Point pt)
        {
            if (Enabled)
            {
                if (m_SelectPath.IsVisible(pt))
                {
                    return this;
                }

                bool bMin = (0 < this.MinimumCurve.Path.PointCount);
                bool bMax = (0 < this.MaximumCurve.Path.PointCount);

                if (bMin)
                {
                    if (bMax && m_Path.IsVisible(pt))
                    {
                        return this;
                    }
                }
                if (bMin && null != this.MinimumCurve.HitTest(pt))
                {
                    return this;
                }

                if (bMax && null != this.MaximumCurve.HitTest(pt))
                {
                    return this;
                }
                if (m_Label != null && m_Label.Enabled)
                {
                    return m_Label.HitTest(pt);
                }
            }
            return null;
        }

        /// <summary>
        /// Marks the element as a filled shape, which the painting code uses to fill the band in
        /// m_Path.
        /// </summary>
        internal override bool IsFilledShape
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Fills the band only when both curves and the joined outline have points. A single curve
        /// has no area.
        /// </summary>
        internal override void OnPaintFill(System.Drawing.Size ptOffset, Graphics g)
        {
            bool bMin = (0 < this.MinimumCurve.Path.PointCount);
            bool bMax = (0 < this.MaximumCurve.Path.PointCount);

            if (bMin)
            {
                if (bMax && m_Path.PointCount > 0)
                {
                    g.FillPath(m_FillBrush, m_Path);
                }
            }
        }

        /// <summary>
        /// Starts from an empty region and adds the band only when it is opaque, so a transparent
        /// fill leaves what is behind it visible.
        /// </summary>
        internal override Region GetRegionToExclude()
        {
            Region r = new Region();
            r.MakeEmpty();

            bool bMin = (0 < this.MinimumCurve.Path.PointCount);
            bool bMax = (0 < this.MaximumCurve.Path.PointCount);

            if (bMin)
            {
                if (bMax && m_Path.PointCount > 0 && !IsTransparent())
                {
                    r.Union(m_Path);
                }
            }

            return r;
        }

        /// <summary>
        /// The base paint runs first, then the fill, then both outlines with their optional data
        /// points, so the lines are drawn on top of the shading.
        /// </summary>
        public override void OnPaint(System.Drawing.Size ptOffset, System.Drawing.Graphics g)
        {
            BaseOnPaint(ptOffset, g);

            bool bMin = (0 < this.MinimumCurve.Path.PointCount);
            bool bMax = (0 < this.MaximumCurve.Path.PointCount);

            #region PaintShadedArea
            // The band is shaded here only when Graph.IsPaintingFillsFirst() is false. The curve outlines are always
            // drawn.
            if (!Graph.IsPaintingFillsFirst())
            {
                if (bMin)
                {
                    if (bMax && m_Path.PointCount > 0)
                    {
                        g.FillPath(m_FillBrush, m_Path);
                    }
                }
            }
            #endregion            

            if (bMin)
            {
                g.DrawPath(m_LinePen, this.MinimumCurve.Path);
                if (ShowPoints)
                {
                    this.MinimumCurve.PaintDataPoints(g);
                }
            }
            if (bMax)
            {
                g.DrawPath(m_LinePen, this.MaximumCurve.Path);
                if (ShowPoints)
                {
                    this.MaximumCurve.PaintDataPoints(g);
                }
            }
        }

        /// <summary>
        /// Arrow kind is ignored; any fault-arrow selection simply sets this element's Selected
        /// state.
        /// </summary>
        internal override void SelectFaultArrowCurves(FaultArrowKind FaultArrowType, bool Value)
        {
            Selected = Value;
        }

        #region Properties

        /// <summary>
        /// Sets UseCurve on both curves together, because IsBothEnabled reads the minimum curve
        /// alone.
        /// </summary>
        public void SetBothEnabled(bool enabled)
        {
            this.MinimumCurve.UseCurve = enabled;
            this.MaximumCurve.UseCurve = enabled;
        }

        public bool IsBothEnabled()
        {
            return this.MinimumCurve.UseCurve;
        }

        #endregion

        /// <summary>
        /// With bDescend the child paths are rebuilt first. If the two paths match, the minimum
        /// path is cleared and only the maximum outline remains. Otherwise the minimum path is
        /// reversed, so that appending it and then the maximum path traces one loop. Without
        /// bDescend the stored child paths are reused as they are, already reversed.
        /// </summary>
        internal override void UpdatePath(System.Drawing.Size ptOffset, bool bDescend)
        {
            #region Add Curves
            if (bDescend)
            {
                this.MinimumCurve.UpdatePath(ptOffset, bDescend);
                this.MaximumCurve.UpdatePath(ptOffset, bDescend);

                if (CMathLib.FloatEqual(this.MinimumCurve.Path, this.MaximumCurve.Path))
                {
                    this.MinimumCurve.Path.Reset();
                }
                else
                {

                    this.MinimumCurve.Path.Reverse();
                }
            }
            #endregion
            #region Add Shaded Area
            // The outline is rebuilt from scratch on every call. Here a curve counts only with at
            // least two path points, while the paint and hit-test code needs just one.
            m_Path.Reset();
            bool bMin = (null != this.MinimumCurve.GraphicsPoints && 1 < this.MinimumCurve.Path.PointCount);
            bool bMax = (null != this.MaximumCurve.GraphicsPoints && 1 < this.MaximumCurve.Path.PointCount);

            if (bMin)
            {
                m_Path.AddPath(this.MinimumCurve.Path, true);
                if (bMax)
                {
                    // Closes the gap at the start side. Example: minStart (100,300) and maxStart
                    // (140,200) round to 200 < 300 and their X values differ, so a vertical line
                    // from (100,300) up to (100,200) is added. The reversed minimum path has
                    // already ended near that point, and the connected maximum path then starts
                    // from (140,200).
                    PointF minStart = this.MinimumCurve.GraphicsPoints[0];
                    PointF maxStart = this.MaximumCurve.GraphicsPoints[0];
                    if (Math.Round( maxStart.Y )< Math.Round(minStart.Y) &&        // are we a line?
                        !CMathLib.FloatEqual(maxStart.X, minStart.X))      // are we not vertical?
                    {
                        m_Path.AddLine(minStart, new PointF(minStart.X, maxStart.Y));
                    }
                }
            }
            if (bMax)
            {
                m_Path.AddPath(this.MaximumCurve.Path, true);
                if (bMin)
                {
                    // Closes the end side in the same way, but only when the maximum end lies to
                    // the right of the minimum end. Example: maxEnd (450,250) and minEnd
                    // (400,350): 250 < 350 and 450 > 400, so a line from (450,250) down to
                    // (450,350) is added.
                    PointF minEnd = this.MinimumCurve.GraphicsPoints[this.MinimumCurve.GraphicsPoints.Length - 1];
                    PointF maxEnd = this.MaximumCurve.GraphicsPoints[this.MaximumCurve.GraphicsPoints.Length - 1];
                    if (Math.Round(maxEnd.Y) < Math.Round(minEnd.Y) &&        // are we a line?
                        !CMathLib.FloatLE(maxEnd.X, minEnd.X))      // are we not vertical?
                    {
                        m_Path.AddLine(maxEnd, new PointF(maxEnd.X, minEnd.Y));
                    }
                }
            }
            #endregion
            // Size handles are moved only after the outline is final, so they follow the new
            // geometry.
            UpdateSizeHandleLocations(ptOffset);
        }

    }
}

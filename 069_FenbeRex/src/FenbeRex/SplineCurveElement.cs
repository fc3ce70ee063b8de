/*
 * Draws a curve through tabulated points as a smoothed spline and answers geometry queries against
 * the smoothed shape. GetCurrentUnit lazily fills SmoothedPoints: it maps raw points to form
 * coordinates, fits and flattens a GraphicsPath curve, and maps the result back to user units.
 * UpdatePath discards that cache so the next query rebuilds it, then sets AllowChaining from
 * whether the graphics curve's X ever falls. CalculateDataPoints, GetYValue and
 * PointsForIntegration read the cache and fall back to raw data.
 */
using LorraTix;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace FenbeRex
{
    public class SplineCurveElement : CurveElement2
    {
        public SplineCurveElement(CGraphElementProperties Properties)
            : base(Properties)
        {
            m_SelectPath = new GraphicsPath();
        }

        public SplineCurveElement()
            : this(null)
        { }

        internal void CopyFromSpline(SplineCurveElement Other)
        {
            base.CopyFrom(Other);
            // Arrays are references, so this copy shares the source's SmoothedPoints array instead
            // of duplicating it.
            this.SmoothedPoints = Other.SmoothedPoints;
        }

        internal override void Copy(CGraphElement Other)
        {
            if (Other is SplineCurveElement)
                CopyFromSpline((SplineCurveElement)Other);
            else
                base.Copy(Other);
        }

        /// <summary>
        /// Replaces the collected points with the smoothed points whose X and Y both lie in range
        /// between the first collected point and EndPoint. EndPoint is appended if at least two
        /// points survive and the last one differs from it. Tmp must hold at least one point, and
        /// when fewer than two survive Tmp keeps only those.
        /// </summary>
        protected override void AddClippedPathModification(PointF EndPoint, ArrayList Tmp)
        {
            if (UseCurveFlag && (null != SmoothedPoints) && (1 < SmoothedPoints.Length))
            {
                ArrayList tmp2 = new ArrayList();
                PointF StartPoint = (PointF)Tmp[0];
                for (int i = 0; i < SmoothedPoints.Length; i++)
                {
                    if (CMathLib.ValueInRange(SmoothedPoints[i].X, StartPoint.X, EndPoint.X) &&
                        CMathLib.ValueInRange(SmoothedPoints[i].Y, StartPoint.Y, EndPoint.Y))
                        tmp2.Add(SmoothedPoints[i]);
                }

                if ((1 < tmp2.Count) && (!CMathLib.FloatEqual((PointF)tmp2[tmp2.Count - 1], EndPoint)))
                    tmp2.Add(EndPoint);

                Tmp.Clear();
                Tmp.AddRange(tmp2);
            }
        }

        public override ProtectionDeviceType AutoStarPdType
        {
            get
            {
                // While the element has an owner, the owner's type is reported. The setter still
                // writes the base value, which only shows once there is no owner.
                if (OwnerElement != null) { return OwnerElement.AutoStarPdType; }
                return base.AutoStarPdType;
            }
            set
            {
                base.AutoStarPdType = value;
            }
        }

        public override DamageElementType AutoStarDamageElementType
        {
            get
            {
                // Same owner-first rule as AutoStarPdType.
                if (OwnerElement != null) { return OwnerElement.AutoStarDamageElementType; }
                return base.AutoStarDamageElementType;
            }
            set
            {
                base.AutoStarDamageElementType = value;
            }
        }

        public override bool Available
        {
            // At least two raw points are required, the minimum for a segment.
            get { return base.Available && ((null != RawDataPoints) && (1 < RawDataPoints.Length)); }
        }

        internal override PointF[] CalculateIntercepts(CGraphElement e, float ScaleVoltage)
        {
            // Handle providers and integrated curves compute the intercepts themselves, with this
            // element passed as the argument.
            if ((e is CurveHandleProvider) || (e is IntegratedCurveElement))
                return e.CalculateIntercepts(this, ScaleVoltage);

            return this.CalculateInterceptPoints(e, ScaleVoltage);
        }

        internal override PointF[] CalculateIntercepts(ConstantCurrentLine Other, float ScaleVoltage)
        {
            return Other.CalculateIntercepts(this, ScaleVoltage);
        }

        internal override PointF[] CalculateIntercepts(GraphFaultElement Other, float ScaleVoltage)
        {
            return Other.CalculateIntercepts(this, ScaleVoltage);
        }

        internal override PointF[] CalculateDataPoints(PointF ptStart, PointF ptEnd)
        {
            // Builds SmoothedPoints if needed, and RawDataPoints must then be non-null.
            GetCurrentUnit();
            PointF[] dataPoints = (SmoothedPoints == null) ? RawDataPoints : SmoothedPoints;

            List<PointF> temp = new List<PointF>();
            if (AllowChaining)
            {   // Simple
                // AllowChaining means the graphics X never decreases, so each point can be tested
                // against the start-to-end range as a whole.
                for (int i = 0; i < dataPoints.Length; i++)
                {
                    if (CMathLib.ValueInRange(dataPoints[i], ptStart, ptEnd))
                        temp.Add(dataPoints[i]);
                }
            }
            else
            {   // Tricky.  Curve not definitely an x-function.
                // When X may go backward, points are kept by Y range alone so that backward
                // stretches are not dropped.
                for (int i = 0; i < dataPoints.Length; i++)
                {
                    if (CMathLib.ValueInRange(dataPoints[i].Y, ptStart.Y, ptEnd.Y))
                        temp.Add(dataPoints[i]);
                }
            }
            // Endpoints are forced in unless already present within nEndpointRoundingDigits. With
            // no kept points the result is ptStart, followed by ptEnd unless the two are equal.
            if ((temp.Count == 0) || (!CMathLib.FloatEqual(temp[0], ptStart, nEndpointRoundingDigits)))
                temp.Insert(0, ptStart);

            if ((temp.Count == 0) || (!CMathLib.FloatEqual(temp[temp.Count - 1], ptEnd, nEndpointRoundingDigits)))
                temp.Add(ptEnd);

            return temp.ToArray();
        }

        internal void GetCurrentUnit()
        {   // Shift the raw points to graphics coordinates, smooth them and convert them back
            if (SmoothedPoints == null)
            {
                SmoothedPoints = RawDataPoints.Clone() as PointF[];
                float ShiftFactor = this.ShiftFactor;
                Size StdOffset = this.StdOffset;
                for (int i = 0; i < RawDataPoints.Length; i++)
                {
                    PointF ptRaw = RawDataPoints[i];
                    // X is multiplied by ShiftFactor before conversion and divided by it on the
                    // way back, so smoothing happens in drawn coordinates while the cached points
                    // stay unshifted.
                    SmoothedPoints[i].X = ((Axis)XAxis).ToFormPoint(ptRaw.X * ShiftFactor, PhaseBaseVoltage) + StdOffset.Width;
                    // Non-positive Y is replaced by s_MinimumYValue before conversion.
                    if (0f < ptRaw.Y)
                        SmoothedPoints[i].Y = YAxis.ConvertToForm(ptRaw.Y) + StdOffset.Height;
                    else
                        SmoothedPoints[i].Y = YAxis.ConvertToForm(s_MinimumYValue) + StdOffset.Height;
                }

                GraphicsPath gp = new GraphicsPath();
                // AddCurve fits a cardinal spline through the points with SmoothingRadiusValue as
                // its tension, and Flatten replaces it with line segments, so PathPoints is a
                // polyline that approximates the spline.
                gp.AddCurve(SmoothedPoints, SmoothingRadiusValue);
                gp.Flatten();
                SmoothedPoints = gp.PathPoints.Clone() as PointF[];
                for (int i = 0; i < SmoothedPoints.Length; i++)
                {
                    // Removes the form offset that was added earlier, before mapping back to user
                    // units.
                    PointF point = SmoothedPoints[i] - StdOffset;
                    SmoothedPoints[i].X = XAxis.ToUserPoint(point.X, PhaseBaseVoltage) / ShiftFactor;
                    SmoothedPoints[i].Y = YAxis.ConvertToUser(point.Y);
                }
            }
        }

        internal override float GetXValue(float YValue)
        {
            // Inverse lookup by log-space interpolation on Y over PointsForIntegration.
            return CMathLib.LinearInterpolateYLog(YValue, PointsForIntegration);
        }

        internal override float GetYValue(float XValue)
        {
            // Tries, in order: the smoothed bracket under UseCurveFlag, the base lookup, log
            // interpolation of the raw points, and finally a flat extension at ChainEndValue.Y for
            // X beyond the chain end. Each later step runs only while the result is still unknown.
            float ReturnValue = UnknownValue;
            if (UseCurveFlag && null != RawDataPoints && 1 < RawDataPoints.Length)
            {
                GetCurrentUnit();
                if (null != (SmoothedPoints) && 1 < SmoothedPoints.Length)
                {
                    PointF test = new PointF(XValue, 0);
                    // Finds the pair of smoothed points that brackets XValue and reads Y off the
                    // segment between them at that X.
                    int[] index = NearestVerticalBracketingPointIndicesLog(test, SmoothedPoints, null);
                    if (null != index)
                    {
                        PointF IV = IntesectVerticalLog(SmoothedPoints[index[0]], SmoothedPoints[index[1]], test);
                        ReturnValue = IV.Y;
                    }
                }
            }

            if (ReturnValue == UnknownValue)
                ReturnValue = base.GetYValue(XValue);

            if (ReturnValue == UnknownValue)
                ReturnValue = CMathLib.LinearInterpolateLog(XValue, RawDataPoints);

            if (float.IsNaN(ReturnValue) || ReturnValue == UnknownValue)
            {
                if (ChainEndValue.X < XValue)
                    ReturnValue = ChainEndValue.Y;
            }
            return ReturnValue;
        }

        internal override PointF[] PointsForIntegration
        {
            get
            {
                // Priority order is the built graphics curve, then the smoothed cache, then the
                // raw data.
                if (m_GraphicsCurve != null && m_GraphicsCurve.Length > 0)
                    return m_GraphicsCurve;

                GetCurrentUnit();
                PointF[] ReturnValue = SmoothedPoints;
                if (ReturnValue == null)
                    ReturnValue = RawDataPoints;
                return ReturnValue;
            }
        }

        internal override void UpdatePath(Size ptOffset, bool bDescend)
        {
            // Cleared first so the smoothed cache is rebuilt against the current axes and offset
            // on its next use.
            SmoothedPoints = null;
            base.UpdatePath(ptOffset, bDescend);
            // Reads m_GraphicsCurve as the base update left it.
            UpdateMonotonicFlag();
        }

        internal override void UpdateSelectPath()
        {  // This one is just a line
            m_SelectPath.Reset();
            AddLineToSelectPath(m_Path);
        }

        /// <summary>
        /// Sets AllowChaining false at the first X that drops below the largest X seen so far, and
        /// equal X values are allowed. For X of 1, 2, 2, 3 the flag stays true; for 1, 3, 2 it
        /// becomes false. A null graphics curve leaves it true.
        /// </summary>
        protected void UpdateMonotonicFlag()
        {
            AllowChaining = true;
            if (m_GraphicsCurve != null)
            {
                float lastX = float.MinValue;
                foreach (PointF point in m_GraphicsCurve)
                {
                    if (point.X < lastX)
                    {
                        AllowChaining = false;
                        break;
                    }
                    if (lastX < point.X)
                        lastX = point.X;
                }
            }
        }

        /// <summary>
        /// Cache of the smoothed curve in user units. Null means GetCurrentUnit must rebuild it.
        /// </summary>
        protected PointF[] SmoothedPoints;
    }
}

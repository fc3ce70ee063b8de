using LorraTix;
using System;
using System.Collections;
using System.Drawing;

namespace FenbeRex
{
    /// <summary>
    /// Curve cut at ClippingCurrent, with interpolated end points added at the clip bounds.
    /// </summary>
    public class ClippedCurveElement : CurveElement2
    {
        public ClippedCurveElement(CGraphElementProperties Properties)
            : base(Properties)
        {
        }

        internal override void Copy(CGraphElement Other)
        {
            if (Other is ClippedCurveElement)
            {   // Get the Clone Behavior right as long as the group provides functions that handle it properly
                this.CopyFrom((ClippedCurveElement)Other);
            }
            else
                base.Copy(Other);
        }

        internal override PointF[] CalculateDataPoints(PointF ptStart, PointF ptEnd)
        {
            float XStart = ptStart.X;  // Start at lower current
            // The end is limited by ClippingCurrent; if that falls below the start, the result is
            // empty.
            float XEnd = Math.Min(ptEnd.X, ClippingCurrent);    // End at higher currant            
            float YValue = 0;
            if (XStart > XEnd || null == RawDataPoints || RawDataPoints.Length < 2)
                return new PointF[0];

            // Equal start and end points give a single point, not a segment.
            if (CMathLib.FloatEqual(ptStart, ptEnd))
                return new PointF[] { ptStart };


            ArrayList tmp = new ArrayList();
            PointF[] UseData = RawDataPoints;

            if (UseCurveFlag && null != m_GraphicsCurve && 1 < m_GraphicsCurve.Length)
            {   // Clip the Graphics data - replaces the old GetGraphicsData with the critical modification that it only
                // clips true Graphics data
                UseData = CMathLib.ScaleX(m_GraphicsCurve, 1f / CalculatedShiftFactor);
            }

            for (int i = 0; i < UseData.Length; i++)
            {   // Scan data points
                if (tmp.Count == 0)
                {   // first one gets a bit more complex, since there could be cutoff below the curve limits and
                    // the leftmost point on the curve may just be - 0.1%.
                    if (CMathLib.FloatEqual(UseData[i].X, XStart, 3))
                    {   //No cutoff
                        tmp.Add(UseData[i]);
                    }
                    else
                    {   // > we need to get intermediate value or clip to 0.
                        if (UseData[i].X > XStart)
                        {   // Clip after point analysis
                            if (i != 0)
                            {   // Interpolate value, now we can add it
                                // Interpolated in log space; when the result is not a valid
                                // log value, the data point itself starts the curve.
                                YValue = CMathLib.LinearInterpolateLog(XStart, UseData);

                                if (CMathLib.ValidLogFloat(YValue))
                                {
                                    tmp.Add(new PointF(XStart, YValue));
                                    i--;    // Scan this point again against the end
                                }
                                else
                                    tmp.Add(UseData[i]);
                            }
                            else
                            {   // Clip is before existing curve, can't interpolate
                                tmp.Add(UseData[i]);
                            }
                        }
                    }
                }
                else
                {
                    if (CMathLib.FloatEqual(UseData[i].X, XEnd))
                    {   // No cutoff, 
                        tmp.Add(UseData[i]);
                    }
                    else
                    {
                        // The first point past XEnd ends the scan with an interpolated point at
                        // XEnd.
                        if (UseData[i].X > XEnd)
                        {   // Interpolate to fill value, break because it is the end
                            YValue = CMathLib.LinearInterpolateLog(XEnd, UseData);
                            if (CMathLib.ValidLogFloat(YValue))
                                tmp.Add(new PointF(XEnd, YValue));
                            break;
                        }
                        else
                        {
                            // just add it
                            tmp.Add(UseData[i]);
                        }
                    }
                }

            }
            // When XEnd lies past the data, the value there comes from LinearInterpolateLog beyond
            // the last point.
            if (XEnd > UseData[UseData.Length - 1].X)
            {   // Need to pad out clipped
                YValue = CMathLib.LinearInterpolateLog(XEnd, UseData);
                if (CMathLib.ValidLogFloat(YValue))
                    tmp.Add(new PointF(XEnd, YValue));
            }

            return (PointF[])tmp.ToArray(typeof(PointF));
        }

        internal override bool CalculateIntercept(CurveElement2 Other, ref PointF pt)
        {
            return Other.CalculateIntercept(this, ref pt);
        }

        /// <summary>
        /// A constant current line is treated as horizontal, using its value as the Y level.
        /// </summary>
        internal override bool CalculateIntercept(ConstantCurrentLine Other, ref PointF pt)
        {   // Special case for horizontal purposes
            bool ret = IntersectHorizontalLog(new PointF(0, Other.LocalScaledCurrentValue), PointsForIntegration, null, out pt);
            return ret;
        }

        /// <summary>
        /// A fault line is vertical at its current.
        /// </summary>
        internal override bool CalculateIntercept(GraphFaultElement Other, ref PointF pt)
        {   // Special case for vertical purposes
            bool ret = IntersectVerticalLog(new PointF(Other.LocalScaledCurrentValue, 0), PointsForIntegration, null, out pt);
            return ret;
        }

        internal override bool CalculateIntercept(EquationCurve2 Other, ref PointF pt)
        {   // Cascade upwards
            return Other.CalculateIntercept(this, ref pt);
        }

        internal override bool CalculateIntercept(ClippedCurveElement Other, ref PointF pt)
        {   // Root version
            bool ret = CalculateIntercept(this.PointsForIntegration, Other, Other.PointsForIntegration, ref pt);
            return ret;
        }

        internal override PointF[] CalculateIntercepts(CGraphElement e, float ScaleVoltage)
        {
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

        internal override bool ConnectToPrevious
        {
            get { return true; }
        }

        internal override PointF[] PointsForIntegration
        {
            get
            {
                // Can be null when no graphics curve exists yet.
                return m_GraphicsCurve;
            }
        }
    }
}

/*
 * Specialises the equation curve to a LogScaleLine set by an anchor point and a slope, which
 * selection and smoothing code can move. Data points are only the two evaluated ends of the
 * requested range, and X for a Y comes straight from the line's inverse instead of a bisection
 * search. Neighbouring smooth curves mark one another as obscured by comparing values at the
 * previous curve's anchor.
 */
using System.Drawing;
using LorraTix;


namespace FenbeRex
{
    public class SmoothCurve : EquationCurve2
    {
        /// <summary>
        /// Follows the anchor's X whenever SetLastPoint or IsNearChainEnds changes the anchor, and
        /// starts as UnknownValue.
        /// </summary>
        protected float LastPointX = UnknownValue;
        public SmoothCurve(CGraphElementProperties Properties)
            : base(Properties)
        {
            // Every instance starts with its own LogScaleLine. GetEquation casts to that type, so
            // replacing it with another equation type, for example through SetEquationText, makes
            // GetEquation throw InvalidCastException.
            SetEquation(new LogScaleLine());
            UseCurveFlag = false;
        }
        internal void CopySmoothingFrom(SmoothCurve Other)
        {
            base.CopySettingsFrom((EquationCurve2)Other);
            // Copies the other line's state once more after the base copy, and then takes over its
            // anchor X.
            EquationStore.Copy(Other.GetEquation());
            LastPointX = Other.LastPointX;
        }
        internal override void Copy(CGraphElement Other)
        {
            if (Other is SmoothCurve)
            {
                CopySmoothingFrom((SmoothCurve)Other);
            }
            else
            {
                base.Copy(Other);
            }
        }
        internal override bool AllowSmoothing()
        {
            return true;
        }
        /// <summary>
        /// Only the two range ends are evaluated, so the curve is drawn as one segment between
        /// them. A reversed range gives an empty array.
        /// </summary>
        internal override PointF[] CalculateDataPoints(float MinVal, float MaxVal)
        {
            PointF[] Ret;

            if (MinVal > MaxVal)
            {
                Ret = new PointF[0];
            }
            else
            {
                Ret = new PointF[2];

                Ret[0] = new PointF(MinVal, Evaluate(MinVal));
                Ret[1] = new PointF(MaxVal, Evaluate(MaxVal));
            }
            return Ret;
        }
        /// <summary>
        /// Always true for every smooth curve.
        /// </summary>
        internal override bool ConnectToPrevious { get { return true; } }

        internal PointF GetLastPoint()
        {
            return GetEquation().GetAnchor();
        }
        internal void SetLastPoint(PointF value)
        {
            GetEquation().SetAnchor(value);
            LastPointX = value.X;
        }

        internal override PointF DefaultLabelPosition
        {
            get
            {
                if (RawDataPoints != null && RawDataPoints.Length > 0)
                {
                    PointF fRet = CMathLib.AverageLog(RawDataPoints);
                    // The log-average position of the raw points is pushed right, with X
                    // multiplied by 1.8 and by CalculatedShiftFactor. For example, an average X of
                    // 10 with a factor of 1 gives 18.
                    fRet.X = fRet.X * 1.8f * CalculatedShiftFactor;
                    return fRet;
                }
                return base.DefaultLabelPosition;
            }
        }

        internal void SetEquation(LogScaleLine value)
        {
            base.Equation = value;
        }
        internal LogScaleLine GetEquation()
        {
            return (LogScaleLine)base.Equation;
        }

        internal override float GetXValue(float YValue)
        {
            if (EquationStore == null)
            {
                return base.GetXValue(YValue);
            }
            else
            {
                // Solves X directly from the line's inverse and converts it from nominal to axis
                // units. YValue is passed in unconverted.
                return NominalToAxis(GetEquation().InverseEvaluate(YValue));
            }
        }
        internal override bool IsValidPoint(PointF pt)
        {
            float fTest = GetYValue(pt.X);
            // A point counts as on the curve when its Y equals the evaluated Y to
            // nEndpointRoundingDigits digits.
            return CMathLib.FloatEqual(pt.Y, fTest, nEndpointRoundingDigits);
        }
        internal override bool IsValidSmoothingPoint(PointF pt)
        {
            return (CMathLib.ValueInRange(pt, ChainStartValue, ChainEndValue) && IsValidPoint(pt));
        }
        internal void IsNearChainEnds(PointF selectedPoint, float iMaxIterations)
        {
            // The line picks its own anchor and slope from the selected point, so the stored X is
            // read back from the resulting anchor instead of from selectedPoint.
            GetEquation().SetAnchorAndSlope(selectedPoint, iMaxIterations);
            LastPointX = GetEquation().GetAnchor().X;
        }
        internal override void SetObscureFlag(CGraphElement Current, CGraphElement Prev)
        {
            if (Prev is SmoothCurve)
            {
                SmoothCurve PrevEquation = (SmoothCurve)Prev;
                // Evaluates this curve at the previous curve's anchor X. The curve with the lower
                // value at that X is marked obscured, and when the values are equal neither curve
                // is marked.
                float fLocalX = GetYValue(PrevEquation.GetLastPoint().X);
                float fOtherY = PrevEquation.GetLastPoint().Y;
                if (!CMathLib.FloatEqual(fLocalX, fOtherY))
                {
                    if (fLocalX < fOtherY)
                    {
                        PrevEquation.IsObscured = true;
                    }
                    else
                    {
                        IsObscured = true;
                    }
                }
            }
        }
        internal override bool ObscuresPrevious(CurveElement2 Prev)
        {
            return false;
        }

        /// <summary>
        /// The radius is the line's slope, so setting it changes the slope directly.
        /// </summary>
        internal float SmoothingRadius
        {
            get
            {
                return GetEquation().GetSlope();
            }
            // this allows user to override the slope
            set
            {
                GetEquation().SetSlope(value);
            }
        }
    }
}

/*
 * Draws a curve whose points come from an equation object instead of stored samples, with optional
 * lower and upper X limits that take the place of the base limits. Y for an axis X is found by
 * evaluating the equation at AxisToNominal(X). X for a given Y is found by bracketing and then
 * halving the bracket. Point lists either come straight from the equation when it offers them, or
 * are built by splitting intervals at their log-scale midpoints until log interpolation is close
 * enough. On recalculation the chain endpoints are refreshed first and then fill DataPoints, and
 * intercept requests are routed by the other element's type.
 */
using System;
using System.Collections;
using System.Drawing;

using LorraTix;

namespace FenbeRex
{
    public class EquationCurve2 : CurveElement2
    {
        protected static readonly float MaxScaleValue = 1000;
        protected static float LabelShiftFactor = 1.25f;

        /// <summary>
        /// Null means "no equation": GetYValue, GetXValue and the intercept methods then fall back
        /// to the base class or report nothing, and Evaluate returns UnknownValue.
        /// </summary>
        protected EquationBase EquationStore;
        /// <summary>
        /// Each limit flag decides whether LowerLimitX or UpperLimitX returns the stored value
        /// below or the base limit. The limit setters store only the value, so a limit is turned on
        /// separately through bLowerLimitX or bUpperLimitX.
        /// </summary>
        protected bool LowerLimitEnabled;
        protected float LowerLimitValue;
        protected bool UpperLimitEnabled;
        protected float UpperLimitValue;

        public EquationCurve2(CGraphElementProperties Properties)
            : base(Properties)
        {
        }

        /// <summary>
        /// Passes null properties on to the base constructor.
        /// </summary>
        public EquationCurve2()
            : this(null)
        {
        }

        /// <summary>
        /// Copies the base curve settings first and then the equation and limits. If Other has no
        /// equation, this curve keeps its own equation, but the four limit fields are still
        /// overwritten.
        /// </summary>
        internal void CopySettingsFrom(EquationCurve2 Other)
        {
            //call the base method first
            CopyFrom((CurveElement2)Other);
            // now copy information that belongs to the equation curve
            if (Other.EquationStore != null)
            {
                // An existing equation is only updated in place through Copy when both equations
                // have the same runtime type. In every other case it is replaced with a clone of
                // the other curve's equation.
                if (EquationStore == null || EquationStore.GetType() != Other.EquationStore.GetType())
                {
                    EquationStore = (EquationBase)Other.EquationStore.Clone();
                }
                else
                {
                    EquationStore.Copy(Other.EquationStore);
                }
            }
            LowerLimitEnabled = Other.LowerLimitEnabled;
            LowerLimitValue = Other.LowerLimitValue;
            UpperLimitEnabled = Other.UpperLimitEnabled;
            UpperLimitValue = Other.UpperLimitValue;
        }
        /// <summary>
        /// Any EquationCurve2 source, subclasses included, gets the full equation copy. Other
        /// elements only copy base settings.
        /// </summary>
        internal override void Copy(CGraphElement Other)
        {
            if (Other is EquationCurve2)
            {
                CopySettingsFrom((EquationCurve2)Other);
            }
            else
            {
                base.Copy(Other);
            }
        }
        /// <summary>
        /// False when there is no equation, so a curve without an equation never counts as
        /// definite.
        /// </summary>
        internal override bool Definite()
        {
            return (Equation != null && Equation.Definite());
        }
        /// <summary>
        /// Always installs a new EquationCurve3 and discards the current equation whatever its
        /// type. Later Copy calls between curves of different equation types will then clone
        /// instead of copy.
        /// </summary>
        public void SetEquationText(string text)
        {
            EquationStore = new EquationCurve3(text);
        }
        /// <summary>
        /// EquationStore must be set, because with null this throws NullReferenceException.
        /// </summary>
        public string GetCurrentUnit()
        {
            return EquationStore.ToString();
        }
        internal virtual EquationBase Equation { get { return EquationStore; } set { EquationStore = value; } }
        /// <summary>
        /// Only X is converted from axis to nominal scale, and the equation's Y is returned
        /// unchanged. Without an equation the result is UnknownValue.
        /// </summary>
        internal virtual float Evaluate(float X)
        {
            float Y = UnknownValue;
            if (Equation != null)
            {
                Y = Equation.Evaluate(AxisToNominal(X));
            }
            return Y;
        }
        /// <summary>
        /// The maximum form is used for the chain start point, and EvaluateMin is used for the
        /// chain end point.
        /// </summary>
        internal virtual float EvaluateMax(float X)
        {
            float fRet = UnknownValue;
            if (Equation != null)
            {
                fRet = Equation.EvaluateMax(AxisToNominal(X));
            }
            return fRet;
        }
        internal virtual float EvaluateMin(float X)
        {
            float fRet = UnknownValue;
            if (Equation != null)
            {
                fRet = Equation.EvaluateMin(AxisToNominal(X));
            }
            return fRet;
        }
        /// <summary>
        /// All four Y getters return GetBaseYValue, so for this curve the maximum and minimum at
        /// one X are the same value.
        /// </summary>
        internal override float GetMaxDataYValue(float XValue)
        {
            float fRet = GetBaseYValue(XValue);
            return fRet;
        }
        internal override float GetMaxYValue(float XValue)
        {
            float fRet = GetBaseYValue(XValue);
            return fRet;
        }

        /// <summary>
        /// The less modifier picks the minimum and any other string picks the maximum. Because both
        /// give GetBaseYValue here, the modifier does not change the result.
        /// </summary>
        internal override float GetMaxYValue(float XValue, string Modifier)
        {
            if (Modifier == CGraphElement.s_LessModifier)
            {
                return GetMinYValue(XValue);
            }
            else
            {
                return GetMaxYValue(XValue);
            }
        }
        internal override float GetMinDataYValue(float XValue)
        {
            float fRet = GetBaseYValue(XValue);
            return fRet;
        }
        internal override float GetMinYValue(float XValue)
        {
            float fRet = GetBaseYValue(XValue);
            return fRet;
        }

        /// <summary>
        /// The greater modifier picks the maximum and any other string picks the minimum, which
        /// again gives the same value.
        /// </summary>
        internal override float GetMinYValue(float XValue, string Modifier)
        {
            if (Modifier == CGraphElement.s_GreaterModifier)
            {
                return GetMaxYValue(XValue);
            }
            else
            {
                return GetMinYValue(XValue);
            }
        }

        internal virtual bool bLowerLimitX { get { return LowerLimitEnabled; } set { LowerLimitEnabled = value; } }
        internal override float LowerLimitX
        {
            get
            {
                if (LowerLimitEnabled)
                {
                    return LowerLimitValue;
                }
                else
                {
                    return base.LowerLimitX;
                }
            }
            set
            {
                LowerLimitValue = value;
            }
        }
        internal override bool bUpperLimitX { get { return UpperLimitEnabled; } set { UpperLimitEnabled = value; } }
        /// <summary>
        /// Prefers the drawn curve when it has at least one point, and otherwise falls back to
        /// RawDataPoints, which may be null.
        /// </summary>
        internal override PointF[] PointsForIntegration
        {
            get
            {
                if (m_GraphicsCurve != null && m_GraphicsCurve.Length > 0)
                {
                    return m_GraphicsCurve;
                }
                return RawDataPoints;
            }
        }
        internal override float UpperLimitX
        {
            get
            {
                if (UpperLimitEnabled)
                {
                    return UpperLimitValue;
                }
                else
                {
                    return base.UpperLimitX;
                }
            }
            set
            {
                UpperLimitValue = value;
            }
        }

        /// <summary>
        /// A base value that cannot be used in log math is raised to MinimumFloatForLog only when
        /// it is positive. Zero or negative invalid values are passed through unchanged.
        /// </summary>
        internal override float MinimumCalculationYValue
        {
            get
            {
                float fRet = base.MinimumCalculationYValue;
                // Math will not support calculations for this.
                if (!CMathLib.ValidLogFloat(fRet))
                {
                    if (0 < fRet)
                    {
                        fRet = CMathLib.MinimumFloatForLog;
                    }
                }
                return fRet;
            }
        }
        /// <summary>
        /// Inserts at the same index in both lists so that X[i] and Y[i] always describe one point.
        /// Y is computed through Evaluate, so xValue is on the axis scale.
        /// </summary>
        private void AddPoint(int iPos, float xValue, ArrayList X, ArrayList Y)
        {
            float fValue = Evaluate(xValue);
            X.Insert(iPos, xValue);
            Y.Insert(iPos, fValue);
        }
        private void AddPoint(int iPos, float xValue, float yValue, ArrayList X, ArrayList Y)
        {
            X.Insert(iPos, xValue);
            Y.Insert(iPos, yValue);
        }
        /// <summary>
        /// Refines the interval between X[iPos-1] and X[iPos] by inserting its geometric mean,
        /// which is the midpoint on a log axis. For example, 1 and 100 give 10. The right half is
        /// refined before the left half. Insertions to the right of iPos never shift the left
        /// half's indices, so TestAdd(iPos) still addresses the original lower point and the new
        /// midpoint. Both X values must be positive, because Math.Sqrt of a negative product gives
        /// NaN.
        /// </summary>
        private void TestAdd(int iPos, int iRecursion, ArrayList X, ArrayList Y)
        {
            float fMin = (float)X[iPos - 1];
            float fMax = (float)X[iPos];
            float fMid = (float)Math.Sqrt(fMin * fMax);

            float fValue = Evaluate(fMid);
            // The first two recursion levels always split. TestAdd(1, 0) therefore always leaves
            // at least five points: the two ends, the midpoint, and one midpoint in each half.
            bool bDoCheck = 2 > iRecursion;

            if (!bDoCheck)
            {
                float fTest = CMathLib.LinearInterpolateLog(fMid, fMin, (float)Y[iPos - 1], fMax, (float)Y[iPos]);
                // From depth 2 on, a split happens only if the evaluated value differs from the
                // log interpolation by at least 0.3% of the evaluated value. There is no depth cap
                // apart from this tolerance.
                bDoCheck = CMathLib.FloatGE(Math.Abs(fValue - fTest) / fValue, 0.003);
            }
            if (bDoCheck)
            {
                AddPoint(iPos, fMid, fValue, X, Y);
                iRecursion++;
                TestAdd(iPos + 1, iRecursion, X, Y);
                TestAdd(iPos, iRecursion, X, Y);
            }
        }
        /// <summary>
        /// Returns an empty array when the range is reversed. A zero-width range is still sampled.
        /// Equation must be non-null on the other paths.
        /// </summary>
        internal virtual PointF[] CalculateDataPoints(float MinVal, float MaxVal)
        {
            if (MinVal > MaxVal)
            {
                return new PointF[0];
            }
            else if (Equation.PointsAvailable())
            {
                // The equation works in nominal units, so the range is converted going in. Each
                // returned X is converted back to axis units, and Y is left as returned.
                PointF[] fRet = Equation.GetDataPoints(AxisToNominal(MinVal), AxisToNominal(MaxVal));
                for (int i = 0; i < fRet.Length; i++)
                {
                    fRet[i].X = NominalToAxis(fRet[i].X);
                }
                return fRet;
            }
            else
            {
                ArrayList X = new ArrayList();
                ArrayList Y = new ArrayList();

                // Seeds the list with both evaluated ends, so the refinement below always works
                // between index 0 and index 1.
                AddPoint(0, MinVal, X, Y);
                AddPoint(1, MaxVal, X, Y);

                TestAdd(1, 0, X, Y);

                PointF[] Ret = new PointF[X.Count];
                for (int i = 0; i < X.Count; i++)
                {
                    // The ArrayList entries are boxed floats inserted by AddPoint, so unboxing
                    // them as float matches how they were stored.
                    Ret[i] = new PointF((float)X[i], (float)Y[i]);
                }
                return Ret;
            }
        }
        internal override PointF[] CalculateDataPoints(PointF ptStart, PointF ptEnd)
        {
            // Only the X coordinates of the two points are used, and the Y values are recomputed
            // from the equation.
            PointF[] Ret = CalculateDataPoints(ptStart.X, ptEnd.X);
            return Ret;
        }
        internal override void CalculateDataPoints(Size ptOffset, bool bUpdateChainLimits)
        {
            // When a blocker is present, the only action is to mark it blocked. Raw points, chain
            // limits and DataPoints are all left untouched, and the base recalculation is skipped.
            ElementBlocker Container = Blocker;
            if (Container == null)
            {
                RawDataPoints = null;
                if (EquationStore != null)
                {
                    if (bUpdateChainLimits)
                    {
                        // Order matters here: obscured bands are updated, the chain endpoints are
                        // reset to their defaults, the endpoint flags are updated, and only then
                        // is RefreshChainEndpoints called on those defaults.
                        UpdateObscuredBands();

                        ChainStartValue = DefaultChainStartpoint;
                        ChainEndValue = DefaultChainEndpoint;

                        UpdateEndpointFlags();

                        RefreshChainEndpoints();
                    }
                    if (m_IsClipped || IsObscured)
                    {
                        // A clipped or obscured curve keeps a single point at the chain start
                        // instead of a sampled range.
                        DataPoints = new PointF[] { ChainStartValue };
                    }
                    else
                    {
                        DataPoints = CalculateDataPoints(ChainStartValue.X, ChainEndValue.X);
                    }
                }
                else
                {
                    if (bUpdateChainLimits)
                    {
                        // Without an equation, the chain endpoints collapse to PointF.Empty, and
                        // only when limits are being updated.
                        ChainStartValue = ChainEndValue = PointF.Empty;
                    }
                }
                base.CalculateDataPoints(ptOffset, bUpdateChainLimits);
            }
            else
            {
                Container.SetBlocked(true);
            }
        }
        //Overriding
        internal override Point CalculateSizeHandleLocation()
        {
            Point pt = HandleLocationAtDistance(0.5f);
            return pt;
        }
        internal override PointF DefaultChainEndpoint
        {
            get
            {
                // If the next band connects with a line and meets this curve, the end is that
                // intercept. Its X is capped at ClippingCurrent, with Y recomputed at the cap.
                CurveElement2 Next = NextBand;
                if (Next != null)
                {
                    if (Next.ConnectToPreviousWithLine)
                    {
                        PointF Intercept = PointF.Empty;
                        if (CalculateIntercept(Next, ref Intercept))
                        {
                            float ClipX = ClippingCurrent;
                            if (ClipX < Intercept.X)
                            {
                                Intercept.X = ClipX;
                                Intercept.Y = GetYValue(ClipX);
                            }
                            return Intercept;
                        }
                    }
                }
                // Keeps the end X from falling below the lower limit, then caps it at
                // ClippingCurrent. Upper 50, lower 10, clipping 30 gives 30. Upper 5, lower 10,
                // clipping 30 gives 10.
                float fMinX = Math.Min(Math.Max(UpperLimitX, LowerLimitX), ClippingCurrent);
                float fMinY = EvaluateMin(fMinX);
                return new PointF(fMinX, fMinY);
            }
        }
        internal override PointF DefaultChainStartpoint
        {
            get
            {
                PointF Intercept;
                // The start point is an intercept with the previous band only when this curve
                // connects to it with a line and an intercept is found.
                if (ConnectToPreviousWithLine)
                {
                    CurveElement2 PrevD = PreviousBand;
                    if (PrevD != null)
                    {
                        Intercept = PointF.Empty;
                        if (CalculateIntercept(PrevD, ref Intercept))
                        {
                            return Intercept;
                        }
                    }
                }
                float Lower = LowerLimitX;
                float fTest = EvaluateMax(Lower);
                // Otherwise the start is at the lower limit, evaluated with EvaluateMax. A Y value
                // that cannot be used in log math gives PointF.Empty instead of a point.
                if (CMathLib.ValidLogFloat(fTest))
                {
                    return new PointF(Lower, fTest);
                }
                else
                {
                    return PointF.Empty;
                }
            }
        }
        /// <summary>
        /// Inverts the curve numerically: it first finds an X bracket [Lower, Upper] whose Y values
        /// straddle YValue, then halves it. Without an equation the base lookup is used.
        /// UnknownValue is returned whenever no bracket can be found.
        /// </summary>
        internal override float GetXValue(float YValue)
        {
            if (EquationStore == null)
            {
                return base.GetXValue(YValue);
            }
            else
            {
                float Lower = UnknownValue;
                float LowerY = UnknownValue;
                float Upper = UnknownValue;
                float UpperY = UnknownValue;

                if (RawDataPoints != null && RawDataPoints.Length > 1)
                {
                    Lower = RawDataPoints[0].X;
                    LowerY = RawDataPoints[0].Y;

                    // A match at the first raw point returns its X at once, before the Definite
                    // check.
                    if (CMathLib.FloatEqual(LowerY, YValue))
                    {
                        return Lower;
                    }
                    // we do not want to calculate. If calculated, it can be crap.
                    if (EquationStore.Definite())
                    {
                        return UnknownValue;
                    }
                    PointF TestPoint = new PointF(0, YValue);
                    // A null result means no pair of raw points straddles YValue. Otherwise the
                    // two indices bound it, and an exact match at either one returns that point's
                    // X without bisection.
                    int[] iTest = NearestHorizontalBracketingPointIndicesLog(TestPoint, RawDataPoints, null);

                    if (iTest != null)
                    {
                        if (CMathLib.FloatEqual(RawDataPoints[iTest[0]].Y, YValue, nEndpointRoundingDigits))
                        {
                            return RawDataPoints[iTest[0]].X;
                        }
                        else if (CMathLib.FloatEqual(RawDataPoints[iTest[1]].Y, YValue, nEndpointRoundingDigits))
                        {
                            return RawDataPoints[iTest[1]].X;
                        }
                        Lower = RawDataPoints[iTest[0]].X;
                        Upper = RawDataPoints[iTest[1]].X;
                        LowerY = RawDataPoints[iTest[0]].Y;
                        UpperY = RawDataPoints[iTest[1]].Y;
                    }
                    else
                    {
                        bool bFound = false;

                        // First fallback: the gap between LowerLimitX and the first raw point. It
                        // is tried only when the first raw X lies above that limit.
                        if (Lower > LowerLimitX)
                        {
                            Upper = Lower;
                            UpperY = LowerY;
                            Lower = LowerLimitX;
                            LowerY = GetYValue(Lower);
                            // If the curve is NaN at the limit, the lower end moves halfway toward
                            // the first raw X. For example, a limit of 0 and a first X of 10 give
                            // 5.
                            if (float.IsNaN(LowerY))
                            {
                                Lower = (Lower + Upper) / 2;
                                LowerY = GetYValue(Lower);
                            }
                            if (CMathLib.ValueInRange(YValue, LowerY, UpperY))
                            {
                                bFound = true;
                            }
                        }
                        if (!bFound)
                        {
                            // Equal Y values at both ends of the raw points are taken to mean
                            // there is no solution, before the upper gap is tried.
                            if (CMathLib.FloatEqual(RawDataPoints[0].Y, RawDataPoints[RawDataPoints.Length - 1].Y))
                            {
                                // no solution
                                return UnknownValue;
                            }
                            // Second fallback: the gap between the last raw point and
                            // BaseUpperLimitX. It is tried only when the raw points stop short of
                            // that limit.
                            if (RawDataPoints[RawDataPoints.Length - 1].X < BaseUpperLimitX())
                            {
                                Lower = RawDataPoints[RawDataPoints.Length - 1].X;
                                LowerY = RawDataPoints[RawDataPoints.Length - 1].Y;
                                Upper = BaseUpperLimitX();
                                UpperY = GetYValue(Upper);
                                if (CMathLib.ValueInRange(YValue, LowerY, UpperY))
                                {
                                    bFound = true;
                                }
                            }
                        }
                        if (!bFound)
                        {
                            // no solution
                            return UnknownValue;
                        }
                    }
                }
                else
                {
                    // Without raw points, the search starts from the base limits and shifts the
                    // window by a factor of 1000 until its ends straddle YValue.
                    Lower = BaseLowerLimitX();
                    Upper = BaseUpperLimitX();
                    int iCheck = 0;

                    while (true)
                    {
                        // At most four windows are evaluated before giving up. For example, limits
                        // 1..100 with both Y values too low move to 0.001..1, then to
                        // 0.000001..0.001, and so on.
                        if (iCheck > 3)
                        {
                            // 4 iterations is sufficient to have determined no
                            // solution exists

                            // I have not seen one case so far where it needs
                            // more than 1 iteration, but am accepting the extra number
                            // for the sake of avoidance completely.

                            return UnknownValue;
                        }
                        LowerY = GetYValue(Lower);
                        UpperY = GetYValue(Upper);
                        // Both ends below the target move the window toward smaller X, so this
                        // search can only find the target on curves whose Y rises as X falls.
                        if (LowerY < YValue && UpperY < YValue)
                        {
                            // both less
                            Upper = Lower;
                            Lower = Lower / 1000;
                        }
                        else if (LowerY > YValue && UpperY > YValue)
                        {
                            // both greater
                            Lower = Upper;
                            Upper = Upper * 1000;
                        }
                        else
                        {
                            // found
                            break;
                        }
                        iCheck++;
                    }
                }
                // Arithmetic-midpoint bisection of at most 100 steps. The midpoint replaces the
                // end on its own side of YValue only if it is closer to YValue, or if it has equal
                // Y at a different X so that flat stretches can be crossed. Otherwise the loop
                // stops.
                for (int i = 0; i < 100; i++)
                {
                    float Midpoint = (Lower + Upper) / 2;
                    float MidPointY = GetYValue(Midpoint);
                    if (CMathLib.FloatEqual(MidPointY, YValue))
                    {
                        // 100% accurate.
                        return Midpoint;
                    }
                    if (MidPointY < YValue)
                    {
                        // move midpoint to lower range
                        if (LowerY < YValue)
                        {
                            if (YValue - MidPointY < YValue - LowerY || (CMathLib.FloatEqual(MidPointY, LowerY) && !CMathLib.FloatEqual(Midpoint, Lower)))
                            {
                                Lower = Midpoint;
                                LowerY = MidPointY;
                            }
                            else
                            {
                                break;
                            }
                        }
                        else if (UpperY < YValue)
                        {
                            if (YValue - MidPointY < YValue - UpperY || (CMathLib.FloatEqual(MidPointY, UpperY) && !CMathLib.FloatEqual(Midpoint, Upper)))
                            {
                                Upper = Midpoint;
                                UpperY = MidPointY;
                            }
                            else
                            {
                                break;
                            }
                        }
                    }
                    else if (MidPointY > YValue)
                    {
                        // move midpoint to upper range
                        if (LowerY > YValue)
                        {
                            if (MidPointY - YValue < LowerY - YValue || (CMathLib.FloatEqual(MidPointY, LowerY) && !CMathLib.FloatEqual(Midpoint, Lower)))
                            {
                                Lower = Midpoint;
                                LowerY = MidPointY;
                            }
                            else
                            {
                                break;
                            }
                        }
                        else if (UpperY > YValue)
                        {
                            if (MidPointY - YValue < UpperY - YValue || (CMathLib.FloatEqual(MidPointY, UpperY) && !CMathLib.FloatEqual(Midpoint, Upper)))
                            {
                                Upper = Midpoint;
                                UpperY = MidPointY;
                            }
                            else
                            {
                                break;
                            }
                        }
                    }
                }
                // Returns whichever bracket end has Y closer to YValue, and ties go to Upper.
                if (Math.Abs(YValue - LowerY) < Math.Abs(YValue - UpperY))
                {
                    return Lower;
                }
                else
                {
                    return Upper;
                }
            }
        }
        internal override float GetYValue(float XValue)
        {
            float YValue = UnknownValue;
            if (Equation == null)
            {
                YValue = base.GetYValue(XValue);
            }
            else
            {
                YValue = Evaluate(XValue);
            }
            return YValue;
        }
        internal override bool CalculateIntercept(CurveElement2 Other, ref PointF pt)
        {
            // Hands the work to Other, passing this curve. Overload resolution picks Other's
            // EquationCurve2 overload, and virtual dispatch runs the version that belongs to
            // Other's runtime type.
            return Other.CalculateIntercept(this, ref pt);
        }
        internal override bool CalculateIntercept(ClippedCurveElement Other, ref PointF pt)
        {
            // note that graphic limits is greater than or equal to bounds
            PointF[] X1 = CalculateDataPoints(BaseLowerLimitX(), BaseUpperLimitX());
            bool bRet = CalculateIntercept(X1, (CurveElement2)Other, ((CurveElement2)Other).DataPoints, ref pt);
            return bRet;
        }

        internal override bool CalculateIntercept(EquationCurve2 Other, ref PointF pt)
        {
            pt = PointF.Empty;
            bool bFound = false;
            if (EquationStore == null)
            {
                bFound = base.CalculateIntercept(Other, ref pt);
            }
            else if (Other.Equation != null)
            {
                // Reuses cached raw points when there are at least two, and samples fresh points
                // otherwise. The other curve's range starts at its LowerLimitX, so an enabled
                // lower limit applies there, while this curve's range always starts at
                // BaseLowerLimitX.
                PointF[] X2 = Other.RawDataPoints;
                if ((X2 == null) || (X2.Length <= 1))
                {
                    X2 = Other.CalculateDataPoints(Other.LowerLimitX, Other.BaseUpperLimitX());
                }
                PointF[] X1 = RawDataPoints;
                if ((X1 == null) || (X1.Length <= 1))
                {
                    X1 = CalculateDataPoints(BaseLowerLimitX(), BaseUpperLimitX());
                }
                bFound = CalculateIntercept(X1, (CurveElement2)Other, X2, ref pt);
            }
            return bFound;
        }

        internal override bool CalculateIntercept(GraphFaultElement Other, ref PointF pt)
        {
            pt = PointF.Empty;
            bool bFound = false;
            if (EquationStore != null)
            {
                // The fault element fixes X at its scaled current value, so the intercept is this
                // curve's Y at that X. The result is rejected if it cannot be used in log math.
                float iTest = Evaluate(Other.LocalScaledCurrentValue);
                if (CMathLib.ValidLogFloat(iTest))
                {
                    pt = new PointF(Other.LocalScaledCurrentValue, iTest);
                    bFound = true;
                }
            }
            return bFound;
        }

        internal override bool CalculateIntercept(ConstantCurrentLine Other, ref PointF pt)
        {
            pt = PointF.Empty;
            bool bFound = false;
            if (EquationStore != null)
            {
                // The constant current line fixes Y, so the intercept X is solved with GetXValue
                // and rejected if it cannot be used in log math. This includes the UnknownValue
                // results that GetXValue returns.
                float iTest = GetXValue(Other.LocalScaledCurrentValue);
                if (CMathLib.ValidLogFloat(iTest))
                {
                    pt = new PointF(iTest, Other.LocalScaledCurrentValue);
                    bFound = true;
                }
            }
            return bFound;
        }

        internal override PointF[] CalculateIntercepts(CGraphElement Other, float ScaleVoltage)
        {
            // Handle providers and integrated curves compute their own intercepts with this curve.
            // Every other element goes through CalculateInterceptPoints.
            if (Other is CurveHandleProvider || Other is IntegratedCurveElement)
            {
                return Other.CalculateIntercepts(this, ScaleVoltage);
            }
            else
            {
                return CalculateInterceptPoints(Other, ScaleVoltage);
            }
        }
        internal override PointF[] CalculateIntercepts(ConstantCurrentLine Other, float ScaleVoltage)
        {
            return Other.CalculateIntercepts(this, ScaleVoltage);
        }

        internal override PointF[] CalculateIntercepts(GraphFaultElement Other, float ScaleVoltage)
        {
            return Other.CalculateIntercepts(this, ScaleVoltage);
        }
    }
}

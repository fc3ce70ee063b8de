/*
 * Models a curve segment that either follows the inherited equation or, once a line is set up, is
 * a straight line given by an anchor point and a slope held in a LogScaleLine. The line is created
 * lazily by IsNearChainEnds or SmoothingRadius, and InterceptPoint tracks its anchor, which
 * SetLastPoint moves. Availability and the trip condition come from the TripCurvePair passed at
 * construction, and the owning composite shape supplies the properties.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using LorraTix;


namespace FenbeRex
{
	public class LineEquationElement : EquationCurve2, IParentElement
	{
		protected CompositeGraphElement OwnerShape;
		protected TripCurvePair ParentElementRef;
		protected LogScaleLine LineEquation;
		/// <summary>
		/// Mirrors the line anchor; GetCurrentUnit returns it, and Enabled checks its Y when the
		/// slope is zero.
		/// </summary>
		protected PointF InterceptPoint = PointF.Empty;

		public LineEquationElement(CompositeGraphElement ParentShape, TripCurvePair ParentElement)
		: base(ParentShape.Properties)
		{
			OwnerShape = ParentShape;
			ParentElementRef = ParentElement;
		}

		/// <summary>
		/// Copies settings, then rebuilds the line from other's anchor and slope when other has
		/// one; if other has no line, any line this element already has is kept. InterceptPoint is
		/// then taken from other, replacing the anchor set just before.
		/// </summary>
		internal void CopyFrom(LineEquationElement other)
		{
			base.CopySettingsFrom(other);
			if (null != other.LineEquation)
			{
				IsNearChainEnds(other.LineEquation.GetAnchor(), other.LineEquation.GetSlope());
			}
			InterceptPoint = other.InterceptPoint;
		}

		internal override void Copy(CGraphElement Other)
		{
			if (Other is LineEquationElement)
				CopyFrom((LineEquationElement)Other);
			else
				base.Copy(Other);
		}

		internal override bool AllowSmoothing()
		{
			return (null != LineEquation);
		}

		public override bool Available {
			get {
				// The setter still stores the base value, which is read only when no parent pair
				// exists.
				return (null != ParentElementRef) ? ParentElementRef.Available : base.Available;
			}
			set {
				base.Available = value;
			}
		}

		/// <summary>
		/// A straight line needs only its two ends: for MinVal 1 and MaxVal 10 the result is (1,
		/// Evaluate(1)) and (10, Evaluate(10)). A reversed range gives an empty array.
		/// </summary>
		internal override PointF[] CalculateDataPoints(float MinVal, float MaxVal)
		{
			if (null != LineEquation) {			// This is a straight line defined with a point and a slope
				if (MinVal > MaxVal)
					return new PointF[0];

				PointF[] MinMaxPoints = new PointF[] {
                  new PointF(MinVal, Evaluate(MinVal)),
                  new PointF(MaxVal, Evaluate(MaxVal))
				};

				return (MinMaxPoints);
			}
			else
				return base.CalculateDataPoints(MinVal, MaxVal);
		}

		internal override bool CalculateIntercept(EquationCurve2 Other, ref PointF pt)
		{
			// Reset first, so on a false result pt holds PointF.Empty. Both curves are sampled
			// from their lower limit to BaseUpperLimitX before the array-based overload looks for
			// the crossing.
			pt = PointF.Empty;
			bool bRet = false;

			if ((null != EquationStore) && (null != Other.Equation)) {
				PointF[] OtherDataPoints = Other.CalculateDataPoints(Other.LowerLimitX, Other.BaseUpperLimitX());
				PointF[] ThisDataPoints = CalculateDataPoints(LowerLimitX, BaseUpperLimitX());
				bRet = CalculateIntercept(ThisDataPoints, Other, OtherDataPoints, ref pt);
			}

			return bRet;
		}
		internal override bool ConnectToPrevious {
			get {
				return true;
			}
		}

		internal PointF GetCurrentUnit()
		{
			return InterceptPoint;
		}
		/// <summary>
		/// Moves the line's anchor to the new point, so the line keeps its slope but passes through
		/// it.
		/// </summary>
		internal void SetLastPoint(PointF value)
		{
			InterceptPoint = value;
			if (null != LineEquation)
				LineEquation.SetAnchor(value);
		}

		internal override PointF DefaultLabelPosition
		{
			get {
				// The X of the log average of the raw points is multiplied by 1.8 and by
				// CalculatedShiftFactor; with no raw points the base position is used.
				if (null != RawDataPoints && 0 < RawDataPoints.Length) {
					// Prevent snap label
					PointF ptDefault = CMathLib.AverageLog(RawDataPoints);
					ptDefault.X *= 1.8f * CalculatedShiftFactor;
					return ptDefault;
				}
				else
					return base.DefaultLabelPosition;
			}
		}

		internal override bool Definite()
		{
			// With a line, the element is definite when the slope's magnitude is below 1e-8, that
			// is, the line is flat.
			if (null != LineEquation)
				return (0.00000001f > System.Math.Abs(LineEquation.GetSlope()));
			else
				return base.Definite();
		}

		public override bool Enabled {
			get {
				// Without a line, enabled means an equation is stored; with a line, a zero slope
				// is judged by whether the anchor's Y is a valid log value, and any other slope by
				// whether the slope itself is.
				if (base.Enabled) {
					if (null == LineEquation)
						return (null != EquationStore);
					else
						return (0 == GetSlope()) ? LorraTix.CMathLib.ValidLogFloat(GetCurrentUnit().Y) : LorraTix.CMathLib.ValidLogFloat(GetSlope());
				}
				else
					return false;
			}
			set {
				base.Enabled = value;
			}
		}
		internal override string GetTripCondition()
		{
			return ParentElementRef.GetTripCondition();
		}

		internal override float GetXValue(float YValue)
		{
			if (null == LineEquation)
				return base.GetXValue(YValue);
			else
				return NominalToAxis(LineEquation.InverseEvaluate(YValue));
		}

		/// <summary>
		/// Creates the line only once; it also becomes EquationStore and UseCurveFlag is cleared,
		/// and from then on Enabled and AllowSmoothing take their line branches.
		/// </summary>
		protected virtual void InitializeLineEquation()
		{
			if (LineEquation == null) {
				LineEquation = new LogScaleLine();
				EquationStore = LineEquation;
				UseCurveFlag = false;
			}
		}

		/// <summary>
		/// Visible only when not obscured, the chain starts at a positive X and at or before its
		/// end, and start and end are not the same point.
		/// </summary>
		public override bool IsElementVisible
		{
			get {
				return (!IsObscured
					&& (0.0f < ChainStartValue.X)
					&& CMathLib.FloatLE(ChainStartValue.X, ChainEndValue.X)
					&& !CMathLib.FloatEqual(ChainStartValue, ChainEndValue));
			}
		}

		/// <summary>
		/// A point is valid when its Y matches the curve's Y at its X to nEndpointRoundingDigits
		/// digits.
		/// </summary>
		internal override bool IsValidPoint(PointF pt)
		{
			float fValue = GetYValue(pt.X);
			return CMathLib.FloatEqual(pt.Y, fValue, LorraTix.CGraphElement.nEndpointRoundingDigits);
		}

		internal override bool IsValidSmoothingPoint(PointF pt)
		{
			// Smoothing points must also lie between the chain start and end, and only a line
			// accepts them.
			return ((null != LineEquation) && CMathLib.ValueInRange(pt, ChainStartValue, ChainEndValue) && IsValidPoint(pt));
		}

		internal override bool ObscuresPrevious(CurveElement2 Prev)
		{
			return false;
		}

		public TripCurvePair ParentElement {
			get {
				return ParentElementRef;
			}
		}
		/// <summary>
		/// Creates the line if needed, sets its anchor and slope, and copies the resulting anchor
		/// into InterceptPoint.
		/// </summary>
		internal void IsNearChainEnds(PointF value, float slope)
		{
			InitializeLineEquation();
			LineEquation.SetAnchorAndSlope(value, slope);
			InterceptPoint = LineEquation.GetAnchor();
		}

		/// <summary>
		/// Between two adjacent line elements, whichever is higher at the previous element's last X
		/// is marked obscured. For a previous last point (10, 0.5) and this line giving 0.3 at X
		/// 10, the previous element is obscured; equal values mark neither.
		/// </summary>
		internal override void SetObscureFlag(LorraTix.CGraphElement Current, LorraTix.CGraphElement Prev)
		{
			if ((null != LineEquation) && (Prev is LineEquationElement)) {
				LineEquationElement ThisPrev = Prev as LineEquationElement;
				if (null != ThisPrev.LineEquation) {
					float fThisYatPrevX = GetYValue(((CurveElement2)ThisPrev).LastPoint.X);
					float fPrevYatPrevX = ((CurveElement2)ThisPrev).LastPoint.Y;
					if (!CMathLib.FloatEqual(fThisYatPrevX, fPrevYatPrevX)) {
						if (fThisYatPrevX < fPrevYatPrevX)
							Prev.IsObscured = true;
						else
							this.IsObscured = true;
					}
				}
			}
		}

		/// <summary>
		/// Zero without a line; Enabled and IsLineValid read it only when a line exists.
		/// </summary>
		internal float GetSlope()
		{
			return ((null != LineEquation) ? LineEquation.GetSlope() : 0.0f);
		}

		internal void SmoothingRadius(float value)
		{
			InitializeLineEquation();
			if (LineEquation != null)
				LineEquation.SetSlope(value);
		}
		/// <summary>
		/// Same test as the line branch of Enabled, but without the base Enabled check, and the
		/// no-line case checks Equation rather than EquationStore.
		/// </summary>
		internal bool IsLineValid()
		{
			if (null != LineEquation)
				return (0 == GetSlope()) ? LorraTix.CMathLib.ValidLogFloat(GetCurrentUnit().Y) : LorraTix.CMathLib.ValidLogFloat(GetSlope());
			else
				return (null != Equation);
		}
	}
}

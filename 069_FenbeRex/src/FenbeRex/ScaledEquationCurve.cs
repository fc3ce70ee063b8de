/*
 * Wraps a compiled text expression as a curve whose results can be scaled and shifted on Y, with
 * compiled expressions shared across instances through a static cache keyed by the equation text.
 * Setting EquationString compiles or reuses an expression and refreshes flags and limits; Evaluate
 * then applies the Y scale and shift to the base result.
 */
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using LorraTix;

namespace FenbeRex
{
	public class ScaledEquationCurve : ExpressionCurveEquation
	{
		/// <summary>
		/// Shared by all instances and created on the first non-empty EquationString set; equal
		/// texts reuse one compiled expression.
		/// </summary>
		private static System.Collections.Hashtable expressionCache = null;
		private bool hasScaleX = false;
		private bool hasScaleY = false;
		private bool hasShiftY = false;
		private float shiftY = 0.0f;

		protected float LimitMultiple2 = -1.0f;
		private float scaleX = 1.0f;
		private float scaleY = 1.0f;

		public ScaledEquationCurve(string Name, string EquationString, float ScaleXPercent, float ScaleYPercent, float ShiftY)
		: base(Name, EquationText.Clean(EquationString))
		{
			// Percentages become factors: 20 gives 1.2 and -50 gives 0.5. A zero percent, or one
			// at or below -100, which would give a factor of 0 or less, leaves the flag false.
			hasScaleX = ((0 != ScaleXPercent) && (!LorraTix.CMathLib.FloatLE(ScaleXPercent, -100.0f)));
			hasScaleY = ((0 != ScaleYPercent) && (!LorraTix.CMathLib.FloatLE(ScaleYPercent, -100.0f)));
			hasShiftY = (0 != ShiftY);
			scaleX = 1.0f + (ScaleXPercent / 100.0f);
			scaleY = 1.0f + (ScaleYPercent / 100.0f);
			shiftY = ShiftY;
		}

		/// <summary>
		/// Leaves the scale factors at 1 and all flags false; Clone uses this constructor and then
		/// fills in the values with CopyFrom.
		/// </summary>
		protected ScaledEquationCurve(string Name, string EquationString)
		: base(Name, EquationText.Clean(EquationString))
		{
		}

		public override object Clone()
		{
			ScaledEquationCurve curve = new ScaledEquationCurve(equationName, equationText);
			curve.CopyFrom(this);
			return curve;
		}

		internal override void Copy(EquationBase Other)
		{
			// The cast throws InvalidCastException when Other is not a ScaledEquationCurve.
			CopyFrom((ScaledEquationCurve)Other);
		}

		internal void CopyFrom(ScaledEquationCurve other)
		{
			base.CopyIdentity(other);
			hasScaleX = other.hasScaleX;
			hasScaleY = other.hasScaleY;
			hasShiftY = other.hasShiftY;
			scaleX = other.scaleX;
			scaleY = other.scaleY;
			shiftY = other.shiftY;
			LimitMultiple2 = other.LimitMultiple2;
		}

		public override string EquationString {
			get {
				return equationText;
			}
			set {
				equationText = value;
				// Cleared first so empty text leaves no compiled expression.
				compiledEquation = null;
				if (0 < equationText.Length) {
					if (null == expressionCache)
						expressionCache = new System.Collections.Hashtable();
					else
						compiledEquation = expressionCache[equationText] as CompiledExpression;

					if (null == compiledEquation) {
						// The three float arguments M, TD and PU are filled, in that order, by
						// EvaluateExpression with x, the time dial and LimitMultiple.
						compiledEquation = new CompiledExpression(typeof(float), value, "Expression",
						 new ExpressionArgument(typeof(float), "M"),
						 new ExpressionArgument(typeof(float), "TD"),
						 new ExpressionArgument(typeof(float), "PU"));
						expressionCache[equationText] = compiledEquation;
					}
				}
				SetEquationFlags();
				UpdateLimitFlag(MaxXValue);
			}
		}
		internal override float EvaluateExpression(float x)
		{
			return compiledEquation.EvaluateFloat("Expression", new object[] { x, base.GetTimeDial(), this.LimitMultiple });
		}

		internal override float Evaluate(float x)
		{
			// Y is scaled before it is shifted: a base value of 2 with ScaleYPercent 50 and ShiftY
			// 0.1 gives 2 × 1.5 + 0.1 = 3.1. scaleX is not applied here.
			float value = base.Evaluate(x);
			if (hasScaleY) value *= scaleY;
			if (hasShiftY) value += shiftY;
			return value;
		}

		internal bool HasScaleX {
			get {
				return hasScaleX;
			}
		}

		internal float ScaleX {
			get {
				return scaleX;
			}
		}

		internal override bool SkipExponentialCheck {
			get {
				// With Nuclear, 86-17, ANSI curves x goes out of range, and COMTESEC curve
				// is evaluable to lower times - leave blank
				return false;
			}
		}

		internal override float DefaultMinMultiple()
		{
			return EquationCurveElement.ExponentialLowerThreshold;
		}

		public float LimitMultiple {
			get {
				return LimitMultiple2;
			}
			set {
				// UpdateLimitFlag runs only when the value actually changes.
				bool bLimitChanged = (LimitMultiple2 != value);
				LimitMultiple2 = value;
				if (bLimitChanged)
					UpdateLimitFlag(MaxXValue);
			}
		}
	}
}

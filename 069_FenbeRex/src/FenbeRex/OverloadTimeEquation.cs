using System;
using System.Globalization;
using LorraTix;

namespace FenbeRex
{
	/// <summary>
	/// The 51 (inverse-time) equation of an overload sub-curve: t = XKX / (S*x^2 + L*x + C), where
	/// only the terms the equation has (square, linear, constant) take part. The pickup sits in the
	/// highest-order term present; XKX is the curve's equation value. Below the pickup (a
	/// denominator at or under zero) the curve has no time.
	/// </summary>
	public class OverloadTimeEquation : CurveEquation
	{
		private float square, linear, constant;
		private Coefficient xkx = new Coefficient(1f, "XKX");
		private bool hasSquare, hasLinear, hasConst;

		/// <summary>A coefficient of the equation and the name it is shown under.</summary>
		internal sealed class Coefficient
		{
			internal readonly float Value;
			internal readonly string DisplayName;
			internal Coefficient(float Value, string DisplayName) { this.Value = Value; this.DisplayName = DisplayName; }
		}

		public OverloadTimeEquation(bool Square, bool Linear, bool Const)
		{
			hasSquare = Square;
			hasLinear = Linear;
			hasConst = Const;
		}

		public OverloadTimeEquation() : this(true, false, false)
		{
		}

		internal bool HasSquareComponent { get { return hasSquare; } }
		internal bool HasLinearComponent { get { return hasLinear; } }
		internal bool HasConstComponent { get { return hasConst; } }

		/// <summary>At least one term and a positive XKX.</summary>
		internal bool IsValid
		{
			get { return (hasSquare || hasLinear || hasConst) && 0f < xkx.Value; }
		}

		internal void SetSquareCoefficient(float Value) { square = Value; hasSquare = true; }
		internal void SetLinearCoefficient(float Value) { linear = Value; hasLinear = true; }
		internal void SetConstCoefficient(float Value) { constant = Value; hasConst = true; }
		internal void SetXKXCoefficient(float Value) { xkx = new Coefficient(Value, xkx.DisplayName); }
		internal float GetSquareCoefficient() { return square; }
		internal float GetLinearCoefficient() { return linear; }
		internal float GetConstCoefficient() { return constant; }
		/// <summary>The XKX coefficient with the name it is shown under.</summary>
		internal Coefficient GetXKXCoefficient() { return xkx; }

		internal override float Evaluate(float x)
		{
			float d = 0f;
			if (hasSquare) d += square * x * x;
			if (hasLinear) d += linear * x;
			if (hasConst) d += constant;
			if (!IsValid || !(0f < d))
				return CGraphElement.UnknownValue;
			return xkx.Value / d;
		}

		public override object Clone()
		{
			OverloadTimeEquation e = new OverloadTimeEquation(hasSquare, hasLinear, hasConst);
			e.Copy(this);
			return e;
		}

		internal override void Copy(EquationBase Other)
		{
			base.Copy(Other);
			OverloadTimeEquation o = Other as OverloadTimeEquation;
			if (null == o)
				return;
			square = o.square; linear = o.linear; constant = o.constant; xkx = o.xkx;
			hasSquare = o.hasSquare; hasLinear = o.hasLinear; hasConst = o.hasConst;
		}

		public override string ToString()
		{
			string d = string.Empty;
			if (hasSquare) d = square.ToString(CultureInfo.InvariantCulture) + "*x^2";
			if (hasLinear) d += (0 < d.Length ? " + " : string.Empty) + linear.ToString(CultureInfo.InvariantCulture) + "*x";
			if (hasConst) d += (0 < d.Length ? " + " : string.Empty) + constant.ToString(CultureInfo.InvariantCulture);
			return string.Format(CultureInfo.InvariantCulture, "{0} / ({1})", xkx.Value, d);
		}
	}
}

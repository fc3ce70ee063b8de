using System.Drawing;
using LorraTix;

namespace FenbeRex
{
	/// <summary>
	/// A relay's curve that stands in a chain as a constant current line (its pickup) and may also
	/// be drawn from points (time against current). Equation curves and fault elements next to it
	/// take their intercept from those points when it has them (IsDrawnFromPoints()); its upper current limit
	/// caps the equation curve before it.
	/// </summary>
	public abstract class RelayCurve : ConstantCurrentLine
	{
		protected RelayCurve(CGraphElementProperties Properties)
			: base(Properties)
		{
		}

		/// <summary>The minimum/maximum trip pair this curve belongs to.</summary>
		internal abstract TripCurvePair ParentElement { get; }

		/// <summary>The relay's curve points (current, time); null when it has none.</summary>
		internal abstract PointF[] GetCurvePoints();

		/// <summary>True when the curve is drawn from points: at least two of them.</summary>
		internal virtual bool IsDrawnFromPoints()
		{
			PointF[] points = GetCurvePoints();
			return null != points && 1 < points.Length;
		}
	}
}

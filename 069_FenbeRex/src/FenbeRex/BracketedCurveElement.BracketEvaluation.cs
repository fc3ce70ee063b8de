using System;
using System.Drawing;
using LorraTix;

namespace FenbeRex
{
	/// <summary>
	/// Evaluation of the bracketed time-dial curves: an exact dial reads its own curve, a dial
	/// between two curves interpolates linearly in the dial between them.
	/// </summary>
	public partial class BracketedCurveElement
	{
		/// <summary>Time at x on the bracketed curve(s), reading the upper side of steps.</summary>
		internal float UpperTimeAt(float x)
		{
			return EvaluateBracket(x, false);
		}

		/// <summary>Time at x on the bracketed curve(s), reading the lower side of steps.</summary>
		internal float LowerTimeAt(float x)
		{
			return EvaluateBracket(x, true);
		}

		/// <summary>First x of the range.</summary>
		protected float FirstXValue
		{
			get { return MinXValue; }
		}

		/// <summary>Last x of the range.</summary>
		protected float LastXValue
		{
			get { return MaxXValue; }
		}

		private float EvaluateBracket(float x, bool low)
		{
			if (null == bracketIndices || 0 == bracketIndices.Length)
			{
				return CGraphElement.UnknownValue;
			}
			float first = ReadCurve(bracketIndices[0], x, low);
			if (1 == bracketIndices.Length)
			{
				return first;
			}
			float second = ReadCurve(bracketIndices[1], x, low);
			if (!CMathLib.ValidLogFloat(first) || !CMathLib.ValidLogFloat(second))
			{
				return CGraphElement.UnknownValue;
			}
			return CMathLib.LinearInterpolate(base.GetTimeDial(), new PointF(curves[bracketIndices[0]].TimeDial, first), new PointF(curves[bracketIndices[1]].TimeDial, second));
		}

		private float ReadCurve(int index, float x, bool low)
		{
			PointF[] points = curves[index].AdjustedPoints;
			float y = low ? CMathLib.LinearInterpolateLogLow(x, points) : CMathLib.LinearInterpolateLog(x, points);
			return float.IsNaN(y) ? CGraphElement.UnknownValue : y;
		}
	}
}

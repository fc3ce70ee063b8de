/*
 * Evaluates a time-dial family of curves on log-log axes. The constructor converts each curve's
 * adjusted points to log10 X and Y and precomputes B-spline coefficients per curve with
 * CMathLib.CalculateBSpline. Evaluate takes log10 of x, reads the splines of the two curves around
 * the current dial at that log X, interpolates between them by dial and returns 10 raised to the
 * result.
 */
using System;
using System.Drawing;
using LorraTix;

namespace FenbeRex
{
	/// <summary>
	/// Logarithmic curve.
	/// </summary>
	public partial class SplineCurveElement2 : BracketedCurveElement
	{
		#region // Private members.
		/// <summary>
		/// Holds one table per curve, index-aligned with curves; tables are computed once in the
		/// constructor from the points as adjusted at that moment.
		/// </summary>
		private double[][,] splineCoefficientsA;
		private double[][,] splineCoefficientsB;
		private PointF[][] logPoints;
		#endregion

		#region // Constructor, copy constructor, destructor.
		internal SplineCurveElement2(String Name, FloatProvider DefaultValueDelegate, TimeCurve[] Data) : base(Name, DefaultValueDelegate, Data)
		{
			this.splineCoefficientsA = new double[this.curves.Length][,];
			this.splineCoefficientsB = new double[this.curves.Length][,];
			this.logPoints = new PointF[this.curves.Length][];
			for (int i = 0; i < this.curves.Length; i++)
			{
				double[,] coefficientsA;
				double[,] coefficientsB;
				// The points are cloned so the log conversion leaves the curve's own points alone;
				// Math.Log10 gives negative infinity for 0 and NaN for negative values.
				PointF[] points = (PointF[])this.curves[i].AdjustedPoints.Clone();
				for (int j = 0; j < points.Length; j++)
				{
					points[j].X = (float)Math.Log10((double)points[j].X);
					points[j].Y = (float)Math.Log10((double)points[j].Y);
				}
				CMathLib.CalculateBSpline(points, out coefficientsA, out coefficientsB);
				this.splineCoefficientsA[i] = coefficientsA;
				this.splineCoefficientsB[i] = coefficientsB;
				this.logPoints[i] = points;
			}
		}

		public SplineCurveElement2(string Name, TimeCurve[] Data) : this(Name, null, Data)
		{
		}

		#endregion

		public override object Clone()
		{
			SplineCurveElement2 That = new SplineCurveElement2(this.equationName, this.defaultDialProvider, this.curves);
			((CurveEquation)That).SetTimeDial(base.GetTimeDial());
			return That;
		}
	
		internal override void Copy(EquationBase Other)
		{
			this.CopyFrom((SplineCurveElement2)Other);
		}

		internal void CopyFrom(SplineCurveElement2 other)
		{
			this.AssignFrom(other);
			// These arrays are shared with other, not copied.
			this.splineCoefficientsA = other.splineCoefficientsA;
			this.splineCoefficientsB = other.splineCoefficientsB;
			this.logPoints = other.logPoints;
		}
	
		internal override float Evaluate(float x)
		{
			float Result = -1.0f;
			x = (float)Math.Log10((double)x);

			// Logic to find the time dial bracket containing the CTI.
			int upper = -1;
			int lower = -1;
			// Starts at 1, so curve 0 is never the upper bracket; unlike bracketIndices, an exact
			// dial match still interpolates between two curves.
			upper = 1;  // skip the time dial at 0
			for (; upper < this.curves.Length; upper++)
			{
				if (base.GetTimeDial() < this.curves[upper].TimeDial) break;
			}

			if (upper >= this.curves.Length)
			{
				upper = this.curves.Length - 1; // set to last time-dial
			}

			lower = upper - 1;
			// If we found a match we can perform the interpolation.
			if (lower >= 0)	// DON'T ALLOW -1 as the time dial index, that's x axis
			{
				PointF Max = new PointF(this.curves[upper].TimeDial, this.LogTimeOnSpline(x, upper));
				PointF Min = new PointF(this.curves[lower].TimeDial, this.LogTimeOnSpline(x, lower));
				Result = CMathLib.LinearInterpolate(this.GetTimeDial(), Max, Min);
			}

			return (float)Math.Pow(10, (double)Result);
		}

	}
}

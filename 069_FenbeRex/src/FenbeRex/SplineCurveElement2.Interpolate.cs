using System;
using LorraTix;

namespace FenbeRex
{
	public partial class SplineCurveElement2
	{
		/// <summary>Log10 of the time at log10 x on the spline of curve Index.</summary>
		internal float LogTimeOnSpline(float LogX, int Index)
		{
			return CMathLib.EvaluateBSpline(LogX, this.splineCoefficientsA[Index], this.splineCoefficientsB[Index]);
		}
	}
}

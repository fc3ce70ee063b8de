/*
 * Scales a bracketed curve's output by the ratio of TimeDialBracket to a stored multiplier, for
 * point evaluation, minimum evaluation and plotted points alike. Whenever state is copied in,
 * UpdateTimeDialBracketIndices re-samples the curve with TimeDialBracket held at 1 to classify it
 * as exponential or flat. While the multiplier is zero, values pass through unscaled.
 */
using LorraTix;

#region "Class ScaledTimeCurve"

namespace FenbeRex
{
	public class ScaledTimeCurve : BracketedCurveElement
	{
		//Attributes
		float multiplier;
	    /// <summary>
	    /// Both flags are recomputed by UpdateTimeDialBracketIndices; isExponential is what
	    /// Exponential() reports.
	    /// </summary>
	    protected bool isExponential, isFlat;

	    //Constructors-Destructors
		public ScaledTimeCurve(string Name, System.Collections.ArrayList Data) :
			base(Name, Data)
		{
		}

		protected ScaledTimeCurve(string Name, TimeCurve[] Data) :
			base(Name, Data)
		{
		}

	    //Methods
		public override object Clone()
		{
			ScaledTimeCurve CloneRelay = new ScaledTimeCurve(Name, curves);
			// CopyFrom supplies the multiplier and recomputes the flags, which the constructor
			// alone leaves unset.
			CloneRelay.CopyFrom(this);
			return CloneRelay;
		}

		internal override void Copy(EquationBase Other)
		{
			this.CopyFrom(Other as ScaledTimeCurve);
		}

		internal void CopyFrom(ScaledTimeCurve Other)
		{
			base.AssignFrom(Other);

			curves = Other.curves;
			multiplier = Other.multiplier;
			// Must run after the multiplier is copied, because the sampling goes through Evaluate,
			// which divides by it.
			UpdateTimeDialBracketIndices();
		    
		}

		internal override float Evaluate(float x)
		{
		    float baseval = base.Evaluate(x);
		    if (baseval == CGraphElement.UnknownValue || this.DefaultPoint() == 0.0f)
		        return baseval;
		    // For example, a base value of 10 with TimeDialBracket 3 and multiplier 2 gives 10 * 3
		    // / 2 = 15.
		    return (baseval * TimeDialBracket / this.DefaultPoint());
		}

		internal override float EvaluateMin(float x)
		{
		    float baseval = base.EvaluateMin(x);
		    if (baseval == CGraphElement.UnknownValue || this.DefaultPoint() == 0.0f)
		        return baseval;
		    return (baseval * TimeDialBracket / this.DefaultPoint());
		}

	    internal override bool Exponential()
		{
			return isExponential;
		}

		protected override void UpdateTimeDialBracketIndices()
		{
            base.UpdateTimeDialBracketIndices();
		    // Probing with TimeDialBracket at 1 yields values scaled only by the multiplier; the
		    // caller's bracket is put back afterwards.
		    float saveTimeDialBracket = TimeDialBracket;

            try
            {
                TimeDialBracket = 1.0f;
                // At or below 1 there is no room to sample upward, so only FirstXValue and LastXValue are
                // compared for flatness and the curve is never treated as exponential.
                if (CMathLib.FloatLE(FirstXValue, (float)1.0))
                {
                    float v1 = Evaluate(FirstXValue);
                    float v2 = Evaluate(LastXValue);
                    isExponential = false;
                    isFlat = CMathLib.FloatEqual(v1, v2) && CMathLib.ValidLogFloat(v1);
                }
                else
                {
                    // Samples at 1.25, 1.5625 and 1.953125 times FirstXValue; with FirstXValue 2
                    // these are 2.5, 3.125 and 3.90625.
                    float increment = FirstXValue * (float)1.25;
                    double v1 = Evaluate(increment);
                    increment *= (float)1.25;
                    double v2 = Evaluate(increment);
                    increment *= (float)1.25;
                    double v3 = Evaluate(increment);
                    // Exponential when the growth ratio rises between samples: values 1, 2, 5 give
                    // ratios 2 and 2.5, so the curve counts as exponential.
                    isExponential = !CMathLib.FloatGE(v2/v1, v3/v2); 
                    isFlat = CMathLib.FloatEqual(v1, v2) && CMathLib.FloatEqual(v2, v3);
                }
            }
            catch
            {
                isExponential = false;
                isFlat = false;
            }

            // Sits outside the try, so the bracket is restored even after an exception.
            TimeDialBracket = saveTimeDialBracket;
		}

		public void SetScaleFactor(float multiplier)
		{
		    this.multiplier = multiplier;
		}

		public float DefaultPoint() { return multiplier; }

        internal override System.Drawing.PointF[] GetDataPoints(float MinX, float MaxX)
        {
            System.Drawing.PointF[] Points = base.GetDataPoints(MinX, MaxX);
            if (DefaultPoint() == 0.0f)
                return Points;
            for (int pointInd = 0; pointInd < Points.Length; pointInd++)
            {
                // Same scaling as Evaluate; a zero multiplier leaves the points unscaled.
                Points[pointInd].Y = (Points[pointInd].Y * TimeDialBracket) / DefaultPoint();
            }

            return Points;
        }

	    /// <summary>
	    /// These overrides only forward to the base class.
	    /// </summary>
	    internal override void ModifyY(float YFactor, float YOffset)
        {
            base.ModifyY(YFactor, YOffset);
        }

        internal override void OffsetY(float YOffset)
        {
            base.OffsetY(YOffset);
        }

		internal override void ScaleY(float YFactor)
		{
			base.ScaleY(YFactor);
		}
	}
}

#endregion

/*
 * Models a straight line on log-log axes through an anchor point with a given slope, so y =
 * Anchor.Y * (x / Anchor.X)^Slope. SetAnchor caches the anchor's base-10 logarithms in LogAnchor,
 * and Evaluate and InverseEvaluate read only that cache. The anchor therefore has to be changed
 * through SetAnchor or SetAnchorAndSlope for the two to agree. A zero slope gives a horizontal
 * line at Anchor.Y.
 */
using System;
using System.Drawing;
using LorraTix;

namespace FenbeRex
{
    /// <summary>
    /// A line with a specified slope in logarithmic scale
    /// </summary>
    public class LogScaleLine : EquationBase
    {
        protected float Slope = -2F;
        protected PointF Anchor = PointF.Empty;
        /// <summary>
        /// Base-10 logs of Anchor, set to (-10, -10) when Anchor is empty.
        /// </summary>
        protected PointF LogAnchor = PointF.Empty;

        #region constructors
        public LogScaleLine(PointF Anchor, float Slope)
        {
            this.Slope = Slope;
            // Slope is set first because SetAnchor replaces zero coordinates depending on the
            // slope.
            SetAnchor(Anchor);
        }
        public LogScaleLine()
        {
        }
        #endregion

        public override object Clone()
        {
            LogScaleLine e = new LogScaleLine(this.Anchor, this.Slope);
            return e;
        }
        internal override void Copy(EquationBase Other)
        {
            this.CopyFrom((LogScaleLine)Other);
        }
        internal void CopyFrom(LogScaleLine e)
        {
            this.Anchor = e.Anchor;
            LogAnchor = e.LogAnchor;
            this.Slope = e.Slope;
        }

        internal PointF GetAnchor()
        {
            return this.Anchor;
        }
        internal void SetAnchor(PointF value)
        {
            this.Anchor = value;
            // For slope 0 or -1, a zero coordinate is replaced by 1 so its logarithm below is 0.
            // Example: anchor (0, 5) with slope 0 becomes (1, 5).
            if (CMathLib.FloatEqual(this.Slope, 0F) || CMathLib.FloatEqual(this.Slope, -1F))
            {
                if (CMathLib.FloatEqual(this.Anchor.X, 0F))
                {
                    Anchor.X = 1F;
                }
            }
            if (CMathLib.FloatEqual(this.Slope, 0F) || CMathLib.FloatEqual(this.Slope, -1F))
            {
                if (CMathLib.FloatEqual(Anchor.Y, 0F))
                {
                    Anchor.Y = 1F;
                }
            }
            // An empty anchor can reach here only with other slopes; it gets -10 for both logs
            // instead of the log of zero.
            if (Anchor.IsEmpty)
            {
                this.LogAnchor.X = -10F;
                this.LogAnchor.Y = -10F;
            }
            else
            {
                this.LogAnchor.X = (float)Math.Log10((double)Anchor.X);
                this.LogAnchor.Y = (float)Math.Log10((double)Anchor.Y);
            }
        }
        internal override float Evaluate(float x)
        {
            // Exact comparison: with slope exactly 0, any x, even zero or negative, returns
            // Anchor.Y.
            if (0F == this.Slope)
            {
                return Anchor.Y;
            }
            // Non-positive x returns -1 because its logarithm is undefined.
            float y = -1F;
            if (0 < x)
            {
                // Example: anchor (10, 100) gives LogAnchor (1, 2). With slope -2 and x = 100, the
                // exponent is -2*(2-1)+2 = 0, so y = 1, returned unrounded. Results above 1 are
                // rounded to four decimals.
                double fy = Math.Pow(10, this.Slope * (Math.Log10((double)x) - this.LogAnchor.X) + this.LogAnchor.Y);
                if (1 < fy)
                {
                    y = (float)Math.Round(fy, 4);
                }
                else
                {
                    y = (float)fy;
                }
            }
            return y;
        }
        internal float InverseEvaluate(float YValue)
        {
            // Non-positive y, or a horizontal line at another height, returns UnknownValue.
            float XValue = CGraphElement.UnknownValue;
            if (0 < YValue)
            {
                if (0F != this.Slope)
                {
                    // Inverse of Evaluate. Example: anchor (10, 100), slope -2 and y = 1 give
                    // (0-2)/(-2)+1 = 2, so x = 100, matching the forward example.
                    double fx = Math.Pow(10, (Math.Log10((double)YValue) - this.LogAnchor.Y) / this.Slope + this.LogAnchor.X);  // slope <> 0
                    if (1 < fx)
                    {
                        XValue = (float)Math.Round(fx, 4);
                    }
                    else
                    {
                        XValue = (float)fx;
                    }
                }
                else if (CMathLib.FloatEqual(YValue, Anchor.Y))
                {
                    // On a horizontal line only its own height maps back, and it maps to the
                    // anchor's x.
                    return Anchor.X;
                }
            }
            return XValue;
        }
		internal void SetAnchorAndSlope(PointF anchor, float slope)
		{
			this.Slope = slope;
			// Same order as the constructor, so the zero-coordinate rule in SetAnchor sees the new
			// slope.
			SetAnchor(anchor);
		}

        #region curve slope
        internal float GetSlope()
        {
            return this.Slope;
        }
        internal void SetSlope(float value)
        {
            this.Slope = value;
            // Only a switch to exactly zero slope with anchor x 0 moves x to 1 and its log to 0;
            // otherwise LogAnchor keeps its old values.
            if (0F == Slope && 0F == Anchor.X)
            {
                Anchor.X = 1F;
                this.LogAnchor.X = 0F;
            }
        }
        public override string ToString()
        {
            return string.Format(ResourceText.GetText("Line_in_log_scale_Anchor_Slope"),
                this.Anchor.X, Anchor.Y, this.Slope);
        }
        internal override bool IsValid
        {
            get
            {
                // Only the anchor's x is checked; slope and y play no part.
                return Anchor.X != 0;
            }
        }
        #endregion
	}
}

/*
 * Evaluates y = a*x + b, with a and b taken from the first two entries of the parameter array.
 * With fewer than two entries or a null array, it evaluates to 0 and ToString returns an empty
 * string. Copy takes its own copy of the array.
 */
using LorraTix;

namespace FenbeRex
{
	/// <summary>
	/// Linear function y = a*x + b
	/// </summary>
	public class LinearFunction : EquationBase
	{
        private float[] aMargins;

		public LinearFunction(float[] Params)
		{
			this.aMargins = Params;
		}
        #region copying
        public override object Clone()
        {
			LinearFunction mp = new LinearFunction(aMargins);
            return mp;
        }
        internal override void Copy(EquationBase Other)
        {
            this.CopyCoefficients((LinearFunction)Other);
        }
        internal void CopyCoefficients(LinearFunction e)
        {
			this.aMargins = (float[])e.aMargins.Clone();
        }
        #endregion
		/// <summary>
		/// Example: Params {2, 3} and x = 4 give 4*2 + 3 = 11.
		/// </summary>
		internal override float Evaluate(float x)
		{
			if (this.aMargins != null && 1<this.aMargins.Length)
			{
				return x*this.aMargins[0]+this.aMargins[1];
			}
			return 0f;
		}
		public override string ToString()
		{
			if (this.aMargins != null && 1<this.aMargins.Length)
			{
				return string.Format("x*{0} + {1}", this.aMargins[0], this.aMargins[1]);
			}
			return string.Empty;
		}
	}
}

/*
 * Evaluates to a fixed value, the first entry of the parameter array, for any x. A null or empty
 * array evaluates to 0. Copy takes its own copy of the source array.
 */
using LorraTix;

namespace FenbeRex
{
	/// <summary>
	/// Constant function returning the first parameter
	/// </summary>
	public class ConstantFunction : EquationBase
	{
        private float[] aMargins = new float[] { 0F };

		public ConstantFunction(float[] Params)
		{
			this.aMargins = Params;
		}
        #region copying
        public override object Clone()
        {
			ConstantFunction mp = new ConstantFunction(aMargins);
            return mp;
        }
        internal override void Copy(EquationBase Other)
        {
            this.CopyValues((ConstantFunction)Other);
        }
        internal void CopyValues(ConstantFunction e)
        {
			this.aMargins = (float[])e.aMargins.Clone();
        }
        #endregion
		/// <summary>
		/// Example: Params {2.5, 7} gives 2.5 for x = 0 and for x = 1000; entries after the first
		/// are ignored.
		/// </summary>
		internal override float Evaluate(float x)
		{
			if (this.aMargins != null && 0<this.aMargins.Length)
			{
				return aMargins[0];
			}
			return 0f;
		}
		public override string ToString()
		{
			return string.Format("{0}", this.aMargins);
		}
	}
}

/*
 * Evaluates a curve written as an expression string, compiled into a CompiledExpression whose Eval
 * entry declares the float arguments Current, Pickup and TimeDial. Compiled expressions sit in a
 * static table keyed by the string and shared by every instance, so equal strings reuse one
 * compiled object. Clone and Copy only hand over the string, and setting it goes through the same
 * cache. Evaluate calls Eval with x and returns its float result.
 */
using System;
using System.Collections;
using LorraTix;
namespace FenbeRex
{
    public class EquationCurve3 : EquationBase
	{
		private String m_szEquationString;
        private CompiledExpression m_ceCAlcLib;
        /// <summary>
        /// Created on the first non-empty equation string and never cleared, so entries live as
        /// long as the type does.
        /// </summary>
        private static Hashtable m_EqList;

        public EquationCurve3(string EquationString)
        {
            this.EquationString = EquationString;
        }
		public virtual string EquationString
		{
            get
            {
                return this.m_szEquationString;
            }
            set
            {
                this.m_szEquationString = value;
                // The old compiled expression is dropped first, so an empty string leaves none.
                this.m_ceCAlcLib = null;
                if (0 < this.m_szEquationString.Length)
                {
                    // Cache compiled expressions by equation string
                    if (null == m_EqList)
                    {
                        // A new table is empty, so the lookup is skipped and the expression is
                        // compiled below.
                        m_EqList = new Hashtable();
                    }
                    else
                    {
                        this.m_ceCAlcLib = m_EqList[this.m_szEquationString] as CompiledExpression;
                    }
                    if (null == this.m_ceCAlcLib)
                    {
                        this.m_ceCAlcLib = new CompiledExpression(typeof(float), value, "Eval",
                            new ExpressionArgument(typeof(float), "Current"),
                            new ExpressionArgument(typeof(float), "Pickup"),
                            new ExpressionArgument(typeof(float), "TimeDial"));
                        // Stored under its text so later instances with the same string skip
                        // compiling.
                        m_EqList[this.m_szEquationString] = this.m_ceCAlcLib;
                    }
                }
            }
		}
        #region copying

        public override object Clone()
        {
            EquationCurve3 e = new EquationCurve3(this.m_szEquationString);
            return e;
        }
        internal override void Copy(EquationBase Other)
        {
            this.CopyEquation((EquationCurve3)Other);
        }
        /// <summary>
        /// Copies the string and takes the compiled expression that matches it.
        /// </summary>
        internal void CopyEquation(EquationCurve3 e)
        {
            // Goes through the property setter, so the compiled expression comes from the shared
            // table rather than from e's field.
            this.EquationString = e.m_szEquationString;
        }
        #endregion

        internal override float Evaluate(float x)
		{
            float ret = this.m_ceCAlcLib.EvaluateFloat("Eval", new object[] { x });
            return ret;
		}
        internal override bool PointsAvailable()
        {
            return false;
        }
		public override String ToString()
		{
            return this.m_szEquationString;
		}
	}
}

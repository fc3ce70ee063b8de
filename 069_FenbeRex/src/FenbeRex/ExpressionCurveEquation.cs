using LorraTix;

namespace FenbeRex
{
    /// <summary>
    /// Relay curve given by an equation text in the multiple of pickup M and the time dial TD:
    /// the text is compiled once (CompiledExpression) and evaluated for each M.
    /// </summary>
    public abstract class ExpressionCurveEquation : CurveEquation
    {
        /// <summary>The equation text and its compiled form.</summary>
        protected string equationText = string.Empty;
        protected CompiledExpression compiledEquation;

        protected ExpressionCurveEquation(string Name, string EquationString)
            : base(Name)
        {
            this.EquationString = EquationString;
        }

        public virtual string EquationString
        {
            get { return equationText; }
            set
            {
                equationText = null == value ? string.Empty : value;
                compiledEquation = 0 < equationText.Length
                    ? new CompiledExpression(typeof(float), equationText, "Expression",
                        new ExpressionArgument(typeof(float), "M"), new ExpressionArgument(typeof(float), "TD"))
                    : null;
                SetEquationFlags();
            }
        }

        /// <summary>
        /// The equation at multiple x and the curve's time dial; no equation gives no time.
        /// </summary>
        internal virtual float EvaluateExpression(float x)
        {
            return null == compiledEquation ? CGraphElement.UnknownValue : compiledEquation.EvaluateFloat("Expression", new object[] { x, GetTimeDial() });
        }

        internal override float Evaluate(float x)
        {
            return EvaluateExpression(x);
        }

        /// <summary>An equation gives no tabulated points: its curve is sampled from Evaluate.</summary>
        internal override bool PointsAvailable()
        {
            return false;
        }

        /// <summary>The equation text.</summary>
        public override string ToString()
        {
            return equationText;
        }

        /// <summary>
        /// true when the equation is evaluated below the lowest multiple too (no exponential
        /// range check).
        /// </summary>
        internal virtual bool SkipExponentialCheck
        {
            get { return true; }
        }

        /// <summary>
        /// Lowest multiple of pickup the curve is drawn from.
        /// </summary>
        internal virtual float DefaultMinMultiple()
        {
            return CRelay51.DefaultMinMultiple;
        }

        /// <summary>
        /// Works out the flags that follow from the equation text; a plain equation sets none.
        /// </summary>
        protected virtual void SetEquationFlags()
        {
        }
    }
}

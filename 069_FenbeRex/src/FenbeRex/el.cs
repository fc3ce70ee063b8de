using LorraTix;

namespace FenbeRex
{
    /// <summary>
    /// Relay curve given by an equation text in the multiple of pickup M and the time dial TD:
    /// the text is compiled once (CompiledExpression) and evaluated for each M.
    /// </summary>
    public abstract class el : CurveEquation
    {
        /// <summary>The equation text and its compiled form.</summary>
        protected string cgq = string.Empty;
        protected CompiledExpression cgr;

        protected el(string Name, string EquationString)
            : base(Name)
        {
            this.EquationString = EquationString;
        }

        public virtual string EquationString
        {
            get { return cgq; }
            set
            {
                cgq = null == value ? string.Empty : value;
                cgr = 0 < cgq.Length
                    ? new CompiledExpression(typeof(float), cgq, "Expression",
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
            return null == cgr ? CGraphElement.UnknownValue : cgr.ets("Expression", new object[] { x, b() });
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
            return cgq;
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

namespace FenbeRex
{
    public abstract partial class EquationBase
    {
        /// <summary>
        /// Value kept with the equation; GraphValue.CopyFrom carries it over from another value.
        /// It takes no part in Evaluate.
        /// </summary>
        protected internal float keptValue;
    }
}

using System;

namespace LorraTix
{
    /// <summary>
    /// The limits of a value dragged on an element (a constant current or time line, a zone
    /// reach, a time difference) and the rounding of the dragged value. Elements with their own
    /// limits (the relay's MRT range, a zone's reach) override them.
    /// </summary>
    public abstract partial class CGraphElement
    {
        private float m_LowerBound = float.Epsilon;
        private float m_UpperBound = float.MaxValue;

        /// <summary>The smallest value a drag may give; by default any positive value.</summary>
        internal virtual float LowerBound
        {
            get { return m_LowerBound; }
            set { m_LowerBound = value; }
        }

        /// <summary>The largest value a drag may give; by default no limit.</summary>
        internal virtual float UpperBound
        {
            get { return m_UpperBound; }
            set { m_UpperBound = value; }
        }

        /// <summary>Rounds a dragged value to the significant digits the plot shows.</summary>
        protected virtual float CleanNumber(float Value)
        {
            return (float)FenbeRex.ValueFormatter.RoundToSignificant(Value, 4);
        }
    }
}

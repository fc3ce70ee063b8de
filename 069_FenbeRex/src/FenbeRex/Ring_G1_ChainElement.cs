namespace FenbeRex
{
    /// <summary>
    /// The value a chain line is dragged to, and the range it may be dragged in.
    /// </summary>
    public partial class ChainElement
    {
        private float m_CurrentValue = LorraTix.CGraphElement.UnknownValue;
        private float m_LowerBound = float.MinValue;
        private float m_UpperBound = float.MaxValue;

        /// <summary>
        /// The value the line stands at (a current or a time, by the kind of line).
        /// </summary>
        internal virtual float CurrentValue
        {
            get { return m_CurrentValue; }
            set { m_CurrentValue = value; }
        }

        internal virtual float LowerBound
        {
            get { return m_LowerBound; }
            set { m_LowerBound = value; }
        }

        internal virtual float UpperBound
        {
            get { return m_UpperBound; }
            set { m_UpperBound = value; }
        }
    }
}

namespace FenbeRex
{
    /// <summary>
    /// The drag limits as they were set (before a line's own fallback), as the time
    /// measurement reads them.
    /// </summary>
    public partial class CurveElement2
    {
        internal float DragLowerBound
        {
            get { return m_LowerBound; }
        }

        internal float DragUpperBound
        {
            get { return m_UpperBound; }
        }

        /// <summary>The value the line stands at, as stored (UnknownValue until set).</summary>
        internal float StoredLineValue
        {
            get { return m_CurrentValue; }
            set { m_CurrentValue = value; }
        }

        /// <summary>The unit the curve's currents are given in (amps unless the data says multiples).</summary>
        protected LorraTix.CurrentUnitsEnum m_currentUnit = LorraTix.CurrentUnitsEnum.Amps;
    }
}

namespace FenbeRex
{
    /// <summary>
    /// The drag limits as they were set (before a line's own fallback), under the short names
    /// the time measurement reads them by.
    /// </summary>
    public partial class CurveElement2
    {
        internal float avj
        {
            get { return m_LowerBound; }
        }

        internal float avk
        {
            get { return m_UpperBound; }
        }
    }
}

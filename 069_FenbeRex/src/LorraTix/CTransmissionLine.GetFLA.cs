namespace LorraTix
{
    /// <summary>
    /// The line's ampacity choice (calculated or allowable) and the full-load amps its
    /// ampacity marker shows.
    /// </summary>
    public partial class CTransmissionLine
    {
        /// <summary>Which ampacity stands for the line: 0 the calculated one, else the allowable one.</summary>
        protected int m_AllowableAmpOpt;

        /// <summary>The ampacity the option picks, or UnknownValue.</summary>
        internal float GetFLA()
        {
            return 0 == m_AllowableAmpOpt ? m_CalculatedAmp : m_AllowableAmp;
        }
    }
}

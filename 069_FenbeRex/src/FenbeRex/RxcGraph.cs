namespace FenbeRex
{
    public partial class RxcGraph
    {
        /// <summary>
        /// The R-X diagram's own settings (axes, grid, element properties): they start from the
        /// graph's properties and take the R-X defaults in ApplyDefaults, on first use (the
        /// constructor sets its axes from them).
        /// </summary>
        internal LorraTix.CGraphProperties GraphDefaultSettings
        {
            get
            {
                if (!m_DefaultsApplied)
                {
                    m_DefaultsApplied = true;
                    ApplyDefaults();
                }
                return m_GraphProps;
            }
        }
        private bool m_DefaultsApplied;
    }
}

namespace FenbeRex
{
    public partial class RxcGraph
    {
        /// <summary>
        /// The R-X diagram's own settings (axes, grid, element properties): they start from the
        /// graph's properties and take the R-X defaults in ApplyDefaults.
        /// </summary>
        internal LorraTix.CGraphProperties GraphDefaultSettings
        {
            get { return m_GraphProps; }
        }
    }
}

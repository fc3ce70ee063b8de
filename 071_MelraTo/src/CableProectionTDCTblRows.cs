/*
 * Numbers three members 0 to 2; ROW_TDC_MAX equals 3, their count.
 */
namespace MelraTo
{
    using System.Runtime.CompilerServices;

    public enum CableProectionTDCTblRows
    {
        ROW_TDC_PHASE,
        ROW_TDC_NEUTRAL,
        ROW_TDC_PROTECTIVE,
        ROW_TDC_MAX
    }
}

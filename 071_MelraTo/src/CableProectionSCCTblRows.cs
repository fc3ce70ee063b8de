/*
 * Numbers four members 0 to 3; ROW_SCC_MAX equals 4, their count.
 */
namespace MelraTo
{
    using System.Runtime.CompilerServices;

    public enum CableProectionSCCTblRows
    {
        ROW_SCC_3PH,
        ROW_SCC_LG,
        ROW_SCC_LL,
        ROW_SCC_LLG,
        ROW_SCC_MAX
    }
}

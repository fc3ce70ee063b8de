/*
 * Numbers five members 0 to 4, with the two CALC entries before the two USER ones; COLUMN_SCC_MAX
 * is 5.
 */
namespace MelraTo
{
    using System.Runtime.CompilerServices;

    public enum CableProectionSCCTblColumns
    {
        COLUMN_SCC_FAULT_TYPE,
        COLUMN_SCC_CALC_MAXKA,
        COLUMN_SCC_CALC_MINKA,
        COLUMN_SCC_USER_MAXKA,
        COLUMN_SCC_USER_MINKA,
        COLUMN_SCC_MAX
    }
}

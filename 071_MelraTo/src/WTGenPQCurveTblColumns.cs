/*
 * Numbers six members 0 to 5: three entries, then the same three with an _NTBV suffix at 3 to 5;
 * COLUMN_WTG_PQ_CURVE_MAX is 6.
 */
namespace MelraTo
{
    using System.Runtime.CompilerServices;

    public enum WTGenPQCurveTblColumns
    {
        COLUMN_WTG_PQ_CURVE_KW,
        COLUMN_WTG_PQ_CURVE_KVARCAP,
        COLUMN_WTG_PQ_CURVE_KVARIND,
        COLUMN_WTG_PQ_CURVE_KW_NTBV,
        COLUMN_WTG_PQ_CURVE_KVARCAP_NTBV,
        COLUMN_WTG_PQ_CURVE_KVARIND_NTBV,
        COLUMN_WTG_PQ_CURVE_MAX
    }
}

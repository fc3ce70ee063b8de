/*
 * Numbers twelve members 0 to 11 in declaration order; COLUMN_INTGEN_MAX equals 12, their count.
 */
namespace MelraTo
{
    using System.Runtime.CompilerServices;

    public enum InverterGenerationListColumns
    {
        COLUMN_INTGEN_CATEGORY,
        COLUMN_INTGEN_PERCENT_FLA,
        COLUMN_INTGEN_AMP_AC,
        COLUMN_INTGEN_PERCENT_VOLT,
        COLUMN_INTGEN_ANGLE,
        COLUMN_INTGEN_KW_AC,
        COLUMN_INTGEN_KVAR,
        COLUMN_INTGEN_PERCENT_PF,
        /// <summary>
        /// QMAX comes before QMIN, so QMAX is 8 and QMIN is 9.
        /// </summary>
        COLUMN_INTGEN_QMAX,
        COLUMN_INTGEN_QMIN,
        COLUMN_INTGEN_KW_DC,
        COLUMN_INTGEN_KW_LOSS,
        COLUMN_INTGEN_MAX
    }
}

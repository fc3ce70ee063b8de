/*
 * Numbers two members, 0 and 1; COLUMN_TDDV_MAX equals 2.
 */
namespace MelraTo
{
    using System.Runtime.CompilerServices;

    public enum TDInverseCyneNiaTblColumns
    {
        COLUMN_TDDV_TD,
        COLUMN_TDDV_DV,
        COLUMN_TDDV_MAX
    }
}

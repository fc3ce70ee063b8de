/*
 * ROW_TDDV_100 is 0 and ROW_TDDV_10 is 1, so the numbers in the names are not the values;
 * ROW_TDDV_MAX is 2.
 */
namespace MelraTo
{
    using System.Runtime.CompilerServices;

    public enum TDInverseCyneNiaTblRows
    {
        ROW_TDDV_100,
        ROW_TDDV_10,
        ROW_TDDV_MAX
    }
}

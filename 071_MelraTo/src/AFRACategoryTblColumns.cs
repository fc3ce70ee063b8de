/*
 * Repeats AFRACategoryDbColumns exactly, so each name has the same integer value in both enums.
 */
namespace MelraTo
{
    using System.Runtime.CompilerServices;

    public enum AFRACategoryTblColumns
    {
        AFRA_CATEGORY_CHECKED,
        AFRA_CATEGORYT_NAME,
        AFRA_CATEGORYT_ENERGYLEVEL,
        AFRA_CATEGORY_COLOR,
        AFRA_CATEGORY_MAX
    }
}

/*
 * Maps five names to the integers 0 through 4 in order; AFRA_CATEGORY_MAX is 4.
 */
namespace MelraTo
{
    using System.Runtime.CompilerServices;

    public enum AFRACategoryDbColumns
    {
        AFRA_CATEGORY_CHECKED,
        AFRA_CATEGORYT_NAME,
        AFRA_CATEGORYT_ENERGYLEVEL,
        AFRA_CATEGORY_COLOR,
        AFRA_CATEGORY_MAX
    }
}

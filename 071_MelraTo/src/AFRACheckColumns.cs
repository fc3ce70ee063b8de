/*
 * Numbers four check states 0 to 3; AFRA_CHECK_MAX, at 4, equals their count.
 */
namespace MelraTo
{
    using System.Runtime.CompilerServices;

    public enum AFRACheckColumns
    {
        AFRA_UNCHECKED,
        AFRA_CHECKED,
        AFRA_UNCHECKED_GRAY,
        AFRA_CHECKED_GRAY,
        AFRA_CHECK_MAX
    }
}

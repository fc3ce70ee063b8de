/*
 * Numbers two members, 0 and 1; AFRA_RESULT_MAX equals 2.
 */
namespace MelraTo
{
    using System.Runtime.CompilerServices;

    public enum AFRAResultDbColumns
    {
        AFRA_RESULT_ID,
        AFRA_RESULT_ELEMENTTYPE,
        AFRA_RESULT_MAX
    }
}

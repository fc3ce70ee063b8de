/*
 * Numbers three members 0 to 2; AFRA_SELECTION_MAX equals 3, their count.
 */
namespace MelraTo
{
    using System.Runtime.CompilerServices;

    public enum AFRASelectionRowDbColumns
    {
        AFRA_SELECTION_REFERRED,
        AFRA_SELECTION_SELECTED,
        AFRA_SELECTION_SELECTIONNAME,
        AFRA_SELECTION_MAX
    }
}

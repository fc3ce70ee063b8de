/*
 * Matches AFRASelectionRowDbColumns value for value; only the last member is named
 * AFRA_SELECTIONT_MAX instead.
 */
namespace MelraTo
{
    using System.Runtime.CompilerServices;

    public enum AFRASelectionTblColumns
    {
        AFRA_SELECTION_REFERRED,
        AFRA_SELECTION_SELECTED,
        AFRA_SELECTION_SELECTIONNAME,
        AFRA_SELECTIONT_MAX
    }
}

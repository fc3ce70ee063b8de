/*
 * Lists four text formatting categories, numbered 0 to 3: bold, italic, underline and alignment.
 */
namespace DALVIVAN
{
    public enum CDBlkEditorEntryFormatCats
    {
        ENTRY_FORMAT_CAT_BOLD,
        ENTRY_FORMAT_CAT_ITALIC,
        ENTRY_FORMAT_CAT_UNDERLINE,
        ENTRY_FORMAT_CAT_ALIGN,
    }; 
}

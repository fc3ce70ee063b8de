/*
 * Holds one browse option as a short; ETAPXML shares XML's value, zero.
 */
namespace GarneBex.Converts
{
    public enum BrowseOption : short
    {
        XML,
        ETAPXML = XML
    }
}

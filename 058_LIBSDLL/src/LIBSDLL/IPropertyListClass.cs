/*
 * Requires implementers to expose a PropertyList that callers can both read and replace.
 */
namespace LIBSDLL
{
    public interface IPropertyListClass
    {
        PropertyList PublicProperties { get; set; }
    }
}

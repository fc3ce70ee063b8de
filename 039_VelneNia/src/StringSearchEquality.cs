/*
 * Declares a class with no members, so instances carry no state or behavior.
 */
namespace VelneNia
{
    public class StringSearchEquality
    {
    }
}

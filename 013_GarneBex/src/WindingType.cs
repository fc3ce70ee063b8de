/*
 * Orders four winding roles, primary at zero to quaternary at three.
 */
namespace GarneBex
{
    public enum WindingType
    {
        primary,
        secondary,
        tertiary,
        quaternary
    }
}

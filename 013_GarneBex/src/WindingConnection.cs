/*
 * Lists three winding connection letters, D, Y and Z, from zero.
 */
namespace GarneBex
{
    public enum WindingConnection
    {
        D,
        Y,
        Z
    }
}

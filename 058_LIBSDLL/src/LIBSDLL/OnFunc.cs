/*
 * Declares a callback type in LIBSDLL with no parameters and no result.
 */
namespace LIBSDLL
{
    public delegate void OnFunc();
}

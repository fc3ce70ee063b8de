/*
 * Tags commands raised to subscribers; QUIT marks the dialog's closing notice.
 */
namespace ZenvoMex
{
    public enum CommandExType
    {
        USER = 0,
        QUIT = 1
    }
}

/*
 * Gives a switch two states, open at zero and close.
 */
namespace GarneBex
{
    public enum SwitchState
    {
        open,
        close
    }
}

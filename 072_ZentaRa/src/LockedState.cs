/*
 * Lists lock states with explicit values; -1 marks the unknown state.
 */
namespace ZentaRa
{
    public enum LockedState
    {
        Unknown = -1,
        Locked = 10,
        Unlocked = 11
    }
}

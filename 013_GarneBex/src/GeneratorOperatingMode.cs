/*
 * Lists eight generator operating modes, Off first at zero.
 */
namespace GarneBex
{
    public enum GeneratorOperatingMode
    {
        Off,
        Manual,
        Fixed,
        LFC,
        AGC,
        EDC,
        MRN,
        REG
    }
}

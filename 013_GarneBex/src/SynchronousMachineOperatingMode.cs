/*
 * Lists three operating modes, generator, condenser and motor, from zero.
 */
namespace GarneBex
{
    public enum SynchronousMachineOperatingMode
    {
        generator,
        condenser,
        motor
    }
}

/*
 * Lists three coolant kinds: air, hydrogenGas and water, from zero.
 */
namespace GarneBex
{
    public enum CoolantType
    {
        air,
        hydrogenGas,
        water
    }
}

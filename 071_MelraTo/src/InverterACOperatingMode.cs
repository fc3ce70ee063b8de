/*
 * Names five modes 0 to 4; SWING, at 0, is the enum's default value.
 */
namespace MelraTo
{
    using System.Runtime.CompilerServices;

    public enum InverterACOperatingMode
    {
        SWING,
        VOLTAGE_CONTROL,
        MVAR_CONTROL,
        PF_CONTROL,
        PV_MPPT_INVERTER
    }
}

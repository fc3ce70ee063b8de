/*
 * Lists four kinds of remote unit, RTU first at zero.
 */
namespace GarneBex
{
    public enum RemoteUnitType
    {
        RTU,
        SubstationControlSystem,
        ControlCenter,
        IED
    }
}

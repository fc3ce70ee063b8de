using GarneBex.Core;

namespace GarneBex.Wires
{
    /// <summary>
    /// Adds nothing to OtiSwitch.
    /// </summary>
    public class OtiDisconnector: OtiSwitch
    {
    }
}

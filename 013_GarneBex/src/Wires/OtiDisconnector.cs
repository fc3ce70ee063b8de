using GarneBex.Core;

namespace GarneBex.Wires
{
    /// <summary>
    /// Adds nothing to LordelinSwitch.
    /// </summary>
    public class LordelinDisconnector: LordelinSwitch
    {
    }
}

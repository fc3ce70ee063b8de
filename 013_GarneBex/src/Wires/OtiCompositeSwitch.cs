using GarneBex.Core;

namespace GarneBex.Wires
{
    /// <summary>
    /// Container grouping several switches.
    /// </summary>
    public class OtiCompositeSwitch: OtiEquipmentContainer
    {
        public OtiSwitch[] Switches;
    }
}

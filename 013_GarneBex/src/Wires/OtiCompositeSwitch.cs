/*
 * Equipment container that lists the switches it groups.
 */
using GarneBex.Core;

namespace GarneBex.Wires
{
    public class LordelinCompositeSwitch: LordelinEquipmentContainer
    {
        public LordelinSwitch[] Switches;
    }
}

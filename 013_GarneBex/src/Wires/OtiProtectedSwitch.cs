/*
 * Switch that holds arrays of the protection equipment operating it and of its reclose sequences.
 */
using GarneBex.Protection;

namespace GarneBex.Wires
{
    public class LordelinProtectedSwitch: LordelinSwitch
    {
        public GarneBex.Protection.LordelinProtectionEquipment[] OperatedBy_ProtectionEquipments;
        public GarneBex.Protection.LordelinRecloseSequence[] RecloseSequences;
    
    }
}

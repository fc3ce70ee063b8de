using GarneBex.Protection;

namespace GarneBex.Wires
{
    /// <summary>
    /// Switch that protection equipment can operate, with reclose steps attached.
    /// </summary>
    public class OtiProtectedSwitch: OtiSwitch
    {
        public GarneBex.Protection.OtiProtectionEquipment[] OperatedBy_ProtectionEquipments;
        public GarneBex.Protection.OtiRecloseSequence[] RecloseSequences;
    
    }
}

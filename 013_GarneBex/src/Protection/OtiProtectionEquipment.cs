using GarneBex.Core;
using GarneBex.Wires;

namespace GarneBex.Protection
{
    /// <summary>
    /// Base for protection devices; it holds timing, limits and links to the equipment and breakers
    /// involved.
    /// </summary>
    public class LordelinProtectionEquipment: LordelinEquipment
    {
        public Seconds  relayDelayTime;

        public double highLimit;
        public double lowLimit;

        public bool powerDirectionFlag;

        /// <summary>
        /// Operates_Breakers mirrors OperatedBy_ProtectionEquipments on LordelinProtectedSwitch, and
        /// both ends must be set by hand.
        /// </summary>
        public LordelinConductingEquipment[] ConductingEquipments;
        public LordelinProtectedSwitch[] Operates_Breakers;
        public LordelinUnit Unit;
    }
}

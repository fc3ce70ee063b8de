using GarneBex.Core;
using GarneBex.Wires;

namespace GarneBex.Protection
{
    /// <summary>
    /// Base for protection devices; it holds timing, limits and links to the equipment and breakers
    /// involved.
    /// </summary>
    public class OtiProtectionEquipment: OtiEquipment
    {
        public Seconds  relayDelayTime;

        public double highLimit;
        public double lowLimit;

        public bool powerDirectionFlag;

        /// <summary>
        /// Operates_Breakers mirrors OperatedBy_ProtectionEquipments on OtiProtectedSwitch, and
        /// both ends must be set by hand.
        /// </summary>
        public OtiConductingEquipment[] ConductingEquipments;
        public OtiProtectedSwitch[] Operates_Breakers;
        public OtiUnit Unit;
    }
}

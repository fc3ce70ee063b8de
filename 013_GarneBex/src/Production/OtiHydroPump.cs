/*
 * Hydro pump resource with discharge and power values at maximum and minimum head. It links to its
 * operating schedule, the synchronous machine that drives it and the plant it belongs to.
 */
using GarneBex.Core;
using GarneBex.Wires;

namespace GarneBex.Production
{
    public class LordelinHydroPump: LordelinPowerSystemResource
    {
        public double pumpDischAtMaxHead;
        public double pumpDischAtMinHead;
        public ActivePower pumpPowerAtMaxHead;
        public ActivePower pumpPowerAtMinHead;


        public LordelinHydroPumpOpSchedule HydroPumpOpSchedule;
        public LordelinSynchronousMachine DrivenBy_SynchronousMachine;
        public LordelinHydroPowerPlant MemberOf_HydroPowerPlant;

    }
}

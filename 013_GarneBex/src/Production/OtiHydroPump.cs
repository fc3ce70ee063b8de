using GarneBex.Core;
using GarneBex.Wires;

namespace GarneBex.Production
{
    /// <summary>
    /// Pump driven by a synchronous machine and grouped under a hydro plant.
    /// </summary>
    public class OtiHydroPump: OtiPowerSystemResource
    {
        public double pumpDischAtMaxHead;
        public double pumpDischAtMinHead;
        public ActivePower pumpPowerAtMaxHead;
        public ActivePower pumpPowerAtMinHead;


        /// <summary>
        /// Every link is null after construction until a mapper sets it.
        /// </summary>
        public OtiHydroPumpOpSchedule HydroPumpOpSchedule;
        public OtiSynchronousMachine DrivenBy_SynchronousMachine;
        public OtiHydroPowerPlant MemberOf_HydroPowerPlant;

    }
}

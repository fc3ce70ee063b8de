/*
 * Power system resource for a hydro plant, with a travel delay, discharge capacity, generating and
 * pumping ratings and a rated head. It links to the generating units and pumps it contains and to
 * two reservoirs. All members are plain fields with no logic, so the units' and pumps'
 * MemberOf_HydroPowerPlant back-references have to be set separately from these arrays.
 */
using GarneBex.Core;

namespace GarneBex.Production
{
    public class LordelinHydroPowerPlant: LordelinPowerSystemResource
    {
        public Seconds dischargeTravelDelay;
        public double plantDischargeCapacity;
        public ActivePower plantMWGenRating;
        public ActivePower plantMWPumpRating;
        public double plantRatedHead;

        public LordelinHyrdoGeneratingUnit[] Contain_HydroGeneratingUnits;
        public LordelinHydroPump[] Contain_HydroPumps;
        public LordelinReservoir Reservoir;
        public LordelinReservoir GenSourcePumpDischarge;
    }
}

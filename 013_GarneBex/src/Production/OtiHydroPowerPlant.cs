using GarneBex.Core;

namespace GarneBex.Production
{
    /// <summary>
    /// Hydro plant with its ratings, its contained units and pumps, and two reservoir links.
    /// </summary>
    public class OtiHydroPowerPlant: OtiPowerSystemResource
    {
        public Seconds dischargeTravelDelay;
        public double plantDischargeCapacity;
        public ActivePower plantMWGenRating;
        public ActivePower plantMWPumpRating;
        public double plantRatedHead;

        public OtiHyrdoGeneratingUnit[] Contain_HydroGeneratingUnits;
        public OtiHydroPump[] Contain_HydroPumps;
        /// <summary>
        /// Reservoir and GenSourcePumpDischarge are separate references and may point to the same
        /// reservoir or different ones.
        /// </summary>
        public OtiReservoir Reservoir;
        public OtiReservoir GenSourcePumpDischarge;
    }
}

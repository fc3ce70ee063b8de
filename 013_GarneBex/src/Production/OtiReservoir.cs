/*
 * Reservoir resource with storage, spillway and outlet values and links to related objects. These
 * are the plants it feeds, plants named under UpstreamFrom, level-versus-volume curves, a target
 * schedule and inflow forecasts. It also takes part in a spill graph in which SpillsInto is an
 * array but SpillsFrom is a single reservoir, so a reservoir can spill into several reservoirs but
 * records only one source.
 */
using GarneBex.Core;

namespace GarneBex.Production
{
    public class LordelinReservoir: LordelinPowerSystemResource
    {
        public double energyStorageRating;
        public string riverOutletWorks;
        public Seconds spillTravelDelay;
        public double spillwayCapacity;
        public double spillwayCrestLength;

        

        public LordelinHydroPowerPlant[] HydroPowerPlants;
        public LordelinHydroPowerPlant[] UpstreamFrom; 
        public LordelinLevelVsVolumeCurve[] LevelVsVolumeCurve;
        public LordelinTargetLevelSchedule TargetLevelSchedule;
        public LordelinInFlowForecast[] InflowForecast;
        public LordelinReservoir[] SpillsInto;
        public LordelinReservoir SpillsFrom;
    }
}

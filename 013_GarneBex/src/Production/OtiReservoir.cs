using GarneBex.Core;

namespace GarneBex.Production
{
    /// <summary>
    /// Reservoir that links plants, curves, schedules and other reservoirs.
    /// </summary>
    public class OtiReservoir: OtiPowerSystemResource
    {
        public double energyStorageRating;
        public string riverOutletWorks;
        public Seconds spillTravelDelay;
        public double spillwayCapacity;
        public double spillwayCrestLength;

        

        /// <summary>
        /// Both plant arrays and SpillsInto are null until assigned.
        /// </summary>
        public OtiHydroPowerPlant[] HydroPowerPlants;
        public OtiHydroPowerPlant[] UpstreamFrom; 
        public OtiLevelVsVolumeCurve[] LevelVsVolumeCurve;
        public OtiTargetLevelSchedule TargetLevelSchedule;
        public OtiInFlowForecast[] InflowForecast;
        /// <summary>
        /// SpillsInto and SpillsFrom chain reservoirs, so walking them can revisit a reservoir if
        /// the data forms a loop.
        /// </summary>
        public OtiReservoir[] SpillsInto;
        public OtiReservoir SpillsFrom;
    }
}

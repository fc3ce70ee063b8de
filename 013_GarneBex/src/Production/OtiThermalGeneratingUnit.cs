/*
 * Generating unit subclass for thermal units. It holds emission accounts and curves, fuels and
 * fuel allocation schedules, one heat input, heat rate, incremental heat rate and shutdown curve,
 * and a startup model. It also refers to CAES, cogeneration and combined-cycle plants. The curve
 * and model types each declare their own ThermalGeneratingUnit field, so the two ends of each link
 * are set separately.
 */
using System.Xml.Serialization;
using GarneBex.Core;


namespace GarneBex.Production
{
    public class LordelinThermalGeneratingUnit: LordelinGeneratingUnit
    {

        public LordelinEmissionAccount[] EmmissionAccounts;
        public LordelinEmissionCurve[] EmissionCurves;
        public LordelinFossilFuel[] FossilFuels;
        public LordelinFuelAllocationSchedule[] FuelAllocationSchedules;
        public LordelinHeatInputCurve HeatInputCurve;
        public LordelinHeatRateCurve HeatRateCurve;
        public LordelinIncrementalHeatRateCurve IncrementalHeatRateCurve;
        public LordelinShutdownCurve ShutdownCurve;
        public LordelinStartupModel StartupModel;

        public LordelinCAESPlant MemberOf_CAESPlant;
        public LordelinCogenerationPlant MemberOf_CogenerationPlant;
        public LordelinCombinedCyclePlant MemberOf_CombinedCyclePlant;
    }
}

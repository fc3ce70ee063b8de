using System.Xml.Serialization;
using GarneBex.Core;


namespace GarneBex.Production
{
    /// <summary>
    /// Thermal unit that adds emission, fuel and performance curves, plus optional membership in
    /// plant types.
    /// </summary>
    public class OtiThermalGeneratingUnit: OtiGeneratingUnit
    {

        /// <summary>
        /// Every array and reference starts as null and is assigned only by the code that builds
        /// the model.
        /// </summary>
        public OtiEmissionAccount[] EmmissionAccounts;
        public OtiEmissionCurve[] EmissionCurves;
        public OtiFossilFuel[] FossilFuels;
        public OtiFuelAllocationSchedule[] FuelAllocationSchedules;
        public OtiHeatInputCurve HeatInputCurve;
        public OtiHeatRateCurve HeatRateCurve;
        public OtiIncrementalHeatRateCurve IncrementalHeatRateCurve;
        public OtiShutdownCurve ShutdownCurve;
        public OtiStartupModel StartupModel;

        /// <summary>
        /// Each plant membership is independent, so any of them may be set or left null.
        /// </summary>
        public OtiCAESPlant MemberOf_CAESPlant;
        public OtiCogenerationPlant MemberOf_CogenerationPlant;
        public OtiCombinedCyclePlant MemberOf_CombinedCyclePlant;
    }
}

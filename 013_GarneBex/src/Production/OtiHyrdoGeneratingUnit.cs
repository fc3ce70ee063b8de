/*
 * Generating unit subclass for hydro units that adds a water cost value, arrays of efficiency and
 * tailbay loss curves, one penstock loss curve and the plant it belongs to.
 */
using System.Xml.Serialization;



namespace GarneBex.Production
{
    public class LordelinHyrdoGeneratingUnit : LordelinGeneratingUnit
    {
        public double hydroUnitWaterCost;


        public LordelinHydroGeneratingEfficiencyCurve[] HydroGenerating;
        public LordelinPenstockLossCurve PenstockLossCurve;
        public LordelinTailbayLossCurve[] TailBayLossCurve;
        public LordelinHydroPowerPlant MemberOf_HydroPowerPlant;
    }
}

using System.Xml.Serialization;



namespace GarneBex.Production
{
    /// <summary>
    /// Hydro unit that adds water cost, loss curves and its owning plant to the generating unit
    /// base.
    /// </summary>
    public class OtiHyrdoGeneratingUnit : OtiGeneratingUnit
    {
        public double hydroUnitWaterCost;


        /// <summary>
        /// Arrays stay null until assigned, so readers must check for null before iterating.
        /// </summary>
        public OtiHydroGeneratingEfficiencyCurve[] HydroGenerating;
        public OtiPenstockLossCurve PenstockLossCurve;
        public OtiTailbayLossCurve[] TailBayLossCurve;
        public OtiHydroPowerPlant MemberOf_HydroPowerPlant;
    }
}

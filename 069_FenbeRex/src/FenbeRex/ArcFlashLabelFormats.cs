/*
 * Supplies the label format lists for an arc-flash curve; each static method builds a new array on
 * every call, mixing resource-text captions, brace placeholders such as {IncidentEnergy} and
 * shift-factor entries taken from LabelElement. The constructor passes the curve's label
 * properties to the base before recording the curve as owner.
 */
using LorraTix;

namespace FenbeRex
{
    public class ArcFlashLabelFormats : ForcedTextLabel
    {
        /// <summary>
        /// Unlike the other two captions this field is not readonly, so LayoutMode returns whatever
        /// it holds when called.
        /// </summary>
        public static string BusIdLabel = ResourceText.GetText("BusID_Name");
        public static readonly string IncidentEnergyLabel = ResourceText.GetText("IncidentEnergy_Cal_cm");
        public static readonly string CategoryLabel = ResourceText.GetText("Category_Category");

        public ArcFlashLabelFormats(CArcFlashCurve Owner)
            : base(Owner.Properties.m_LabelProperties)
        {
            base.Owner = Owner;
        }
        public static string[] LayoutMode()
        {
            return new string[] { BusIdLabel };
        }
        public static string[] AutoLocation()
        {
            return new string[] { IncidentEnergyLabel, CategoryLabel, LabelElement.ShiftFactorLabel };
        }
        internal static string[] ArrowEnabled()
        {
            return new string[] { "{IncidentEnergy} Cal/cm²", "Category = {Category}", LabelElement.ShiftFactorText };
        }
        internal static string[] GetCategoryOnlyFormats()
        {
            return new string[] { CategoryLabel };
        }
    }
}

/*
 * Supplies the label drawn beside an arc-flash point and the fixed lists of label template strings
 * it uses. The constructor ties the label to its CArcFlashPoint and places it to the right.
 * CArcFlashPoint passes the static lists, in pairs, to MergeTags when it upgrades older label
 * properties.
 */
using LorraTix;

namespace FenbeRex
{
    public class ArcFlashLabel : PositionedLabel2
    {
        #region Initialization

        public ArcFlashLabel(CArcFlashPoint Owner)
            : base(Owner)
        {
            base.Owner = Owner;
            this.GetPlacement(LabelPositionEnum.Right);
        }

        public static string[] LayoutMode()
        {
            return new string[] { BusIdName };
        }

        /// <summary>
        /// CArcFlashPoint.UpgradeLabelProperties merges AutoLocation with ArrowEnabled for label
        /// versions below 11.0901, and ArrowEnabled with GetCategoryOnlyFormats for versions below
        /// 12.5013.
        /// </summary>
        public static string[] AutoLocation()
        {
            return new string[] { IncidentEnergyCalLabel, EnergyCategoryLabel, LabelElement.ShiftFactorLabel };
        }

        public static string[] ArrowEnabled()
        {
            return new string[] { IncidentEnergyCalLabel, EnergyCategoryLabel, TimeTemplate, ArcingCurrentTemplate, LabelElement.ShiftFactorLabel };
        }

        public static string[] GetCategoryOnlyFormats()
        {
            return new string[] { IncidentEnergyCalLabel, EnergyCategoryLabel, TimeTemplate, ArcingCurrentKATemplate, LabelElement.ShiftFactorLabel };
        }

        #endregion Initialization

        public static string BusIdName = ResourceText.GetText("BusID_Name");
        public static readonly string IncidentEnergyCalLabel = ResourceText.GetText("IncidentEnergy_Cal_cm");
        public static readonly string EnergyCategoryLabel = ResourceText.GetText("LordelinGr_Incident_Energy_Level_Category");
        /// <summary>
        /// The braced names match CArcFlashPoint's editable properties Time, Iarc and IarckA.
        /// </summary>
        public static readonly string TimeTemplate = "t = {Time} s";
        public static readonly string ArcingCurrentTemplate = "Ia = {Iarc} A";
        public static readonly string ArcingCurrentKATemplate = "Ia = {IarckA} kA";
    }
}

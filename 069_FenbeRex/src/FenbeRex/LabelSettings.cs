using LorraTix;

namespace FenbeRex
{
    /// <summary>
    /// Label text of an electro-mechanical trip unit: maker, model, the pickup and band names of
    /// its instantaneous and short time settings, the override trip line and the shift factor.
    /// </summary>
    public class LabelSettings : ForcedTextLabel
    {
        public LabelSettings(ElectroMechanicalTrip Owner, CLabelProperties Properties)
            : base(Properties)
        {
            base.Owner = Owner;
            if (IsStandardCalculationMode())
                UpdateStrings();
        }

        public static string InstantaneousTemplate = "{InstantaneousPickupName}";
        public static string ShortTimeTemplate = "{ShortTimePickupName} {ShortTimeBandName}{ShortTimeHorizontalBandName}";
        public static string OverrideTemplate = "{OverrideLabel}{CBOverrideTrip}";

        /// <summary>The lines of a new trip unit.</summary>
        public static string[] GetProgrammedDefaultTextValues()
        {
            return new string[] {
                LabelElement.ManufacturerTemplate,
                LabelElement.ModelTemplate,
                ShortTimeTemplate,
                InstantaneousTemplate,
                OverrideTemplate,
                LabelElement.ShiftFactorLabel
            };
        }

        /// <summary>The setting lines that files before 5.03023 lack.</summary>
        public static string[] BackwardsCompatibleLabels()
        {
            return new string[] { ShortTimeTemplate, InstantaneousTemplate };
        }

        /// <summary>The override trip line that files before 12.5023 lack.</summary>
        public static string[] BackwardsCompatibleFormatLabelProperties()
        {
            return new string[] { OverrideTemplate };
        }
    }
}

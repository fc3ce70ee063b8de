using LorraTix;

namespace FenbeRex
{
    /// <summary>
    /// Label text of a thermal magnetic trip unit: maker, model, the override trip line (shown only
    /// when the breaker's override trip is set) and the shift factor.
    /// </summary>
    public class ThermalMagneticTripLabel : ForcedTextLabel
    {
        public ThermalMagneticTripLabel(ThermalMagneticTripElement Owner, CLabelProperties Properties)
            : base(Properties)
        {
            base.Owner = Owner;
            if (IsStandardCalculationMode())
                UpdateStrings();
        }

        public static string OverrideTemplate = "{OverrideLabel}{CBOverrideTrip}";

        public static string[] DefaultFormats()
        {
            return new string[] {
                LabelElement.ManufacturerTemplate,
                LabelElement.ModelTemplate,
                OverrideTemplate,
                LabelElement.ShiftFactorLabel
            };
        }

        /// <summary>The lines of files before 5.03023: without the override trip line.</summary>
        public static string[] LegacyFormats()
        {
            return new string[] {
                LabelElement.ManufacturerTemplate,
                LabelElement.ModelTemplate,
                LabelElement.ShiftFactorLabel
            };
        }

        /// <summary>The lines of files up to 12.5023 (the same lines as today's).</summary>
        public static string[] PreviousFormats() { return DefaultFormats(); }
    }
}

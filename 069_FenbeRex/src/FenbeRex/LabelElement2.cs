using LorraTix;

namespace FenbeRex
{
    /// <summary>
    /// The crosshair's label, right of the crosshair: its current (in amps, or per unit when the
    /// plot is normalized) and its time. The crosshair shows one of the two current lines through
    /// the NotNormalizedString and PerUnitUnit tags.
    /// </summary>
    public class LabelElement2 : PositionedLabel
    {
        internal static readonly string AmpsTemplate = "{Amps} {AmpUnit}";
        internal static readonly string AmpsNotNormalizedTemplate = "{Amps} {AmpUnit}{NotNormalizedString}";
        internal static readonly string PerUnitTemplate = "{PerUnit} {PerUnitUnit}";
        internal static readonly string TimeTemplate = "{Time} {TimeUnit}";

        public LabelElement2()
        {
        }

        public LabelElement2(Crosshair Owner)
            : base(Owner.Properties.m_LabelProperties, LabelPositionEnum.Right)
        {
            base.Owner = Owner;
            if (IsStandardCalculationMode())
                UpdateStrings();
        }

        /// <summary>The label lines a crosshair has now.</summary>
        internal static string[] CrosshairLines()
        {
            return new string[] { AmpsNotNormalizedTemplate, PerUnitTemplate, TimeTemplate };
        }

        /// <summary>The lines of labels saved before 5.0304, which had no not-normalized tag.</summary>
        internal static string[] LinesWithoutNotNormalized()
        {
            return new string[] { AmpsTemplate, PerUnitTemplate, TimeTemplate };
        }

        /// <summary>The lines of labels saved before 5.03039, which had no per-unit line.</summary>
        internal static string[] LinesWithoutPerUnit()
        {
            return new string[] { AmpsTemplate, TimeTemplate };
        }
    }
}

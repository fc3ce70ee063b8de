using LorraTix;

namespace FenbeRex
{
    /// <summary>
    /// Label text of a user-defined curve, which knows only its pickup and shift factor: older
    /// files also held the trip time lines of a curve label, which are removed on load.
    /// </summary>
    public class CurveLabel2 : ForcedTextLabel
    {
        public CurveLabel2(CUserCurve Owner)
            : base(Owner.Properties.m_LabelProperties)
        {
            base.Owner = Owner;
            if (IsStandardCalculationMode())
                UpdateStrings();
        }

        /// <summary>The lines a user curve can fill.</summary>
        public static string[] BaseLabelStrings()
        {
            return new string[] { CurveLabel.PickupTemplate, LabelElement.ShiftFactorLabel };
        }

        /// <summary>The lines of files before 5.03017: every curve label line.</summary>
        public static string[] uzLabelStrings_05_03_17()
        {
            return CurveLabel.a();
        }

        /// <summary>The lines of files before 5.03016 (the same lines as 5.03017's).</summary>
        public static string[] uzLabelStrings_05_03_16()
        {
            return uzLabelStrings_05_03_17();
        }
    }
}

using LorraTix;

namespace FenbeRex
{
    /// <summary>
    /// Label text of a two-winding transformer's damage curve: the standard (ANSI or IEC, one shown
    /// at a time), the fault side and the scale factor.
    /// </summary>
    public class Transformer2wLabel : ForcedTextLabel
    {
        public Transformer2wLabel(CTransformerDamageCurve Owner)
            : base(Owner.Properties.m_LabelProperties)
        {
            base.Owner = Owner;
            if (IsStandardCalculationMode())
                UpdateStrings();
        }

        public static string StandardTemplate = "{ANSIString}{IECString}";
        public static string FaultSideTemplate = "{FaultSideString}";
        public static string ScaleFactorTemplate = "Scale Factor = {ScaleFactor}";

        public static string[] GetDefaultFormatStrings()
        {
            return new string[] { StandardTemplate, FaultSideTemplate, ScaleFactorTemplate };
        }

        /// <summary>The lines of files before 7.08012 (the same lines as today's).</summary>
        public static string[] GetPreviousFormatStrings() { return GetDefaultFormatStrings(); }

        /// <summary>The lines a damage curve of either transformer shows today.</summary>
        public static string[] GetDetailedPropertyNames() { return GetDefaultFormatStrings(); }
    }
}

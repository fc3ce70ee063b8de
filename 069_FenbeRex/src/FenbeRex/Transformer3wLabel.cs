using LorraTix;

namespace FenbeRex
{
    /// <summary>
    /// Label text of a three-winding transformer's damage curve; the curve supplies the same tags
    /// as a two-winding one.
    /// </summary>
    public class Transformer3wLabel : ForcedTextLabel
    {
        public Transformer3wLabel(CTransformerDamageCurve Owner)
            : base(Owner.Properties.m_LabelProperties)
        {
            base.Owner = Owner;
            if (IsStandardCalculationMode())
                UpdateStrings();
        }

        public static string[] GetDefaultFormatStrings() { return Transformer2wLabel.GetDefaultFormatStrings(); }

        /// <summary>The lines of files before 7.08012 (the same lines as today's).</summary>
        public static string[] GetDevicePropertyNames() { return GetDefaultFormatStrings(); }
    }
}

/*
 * Value struct holding scale and unit scale floats with label and tag strings.
 */
namespace FenbeRex
{
    public struct ProtectionRange
    {
        public float Scale;
        public string UnitLabel;
        public string Tag;
        public float UnitScale;
    }
}

using LorraTix;

namespace FenbeRex
{
    /// <summary>
    /// Label text of a recloser: the title lines, and the setting lines of its controller (coil of a
    /// hydraulic one, pickup and curve of an electronic one, high current element, coordination
    /// shift). The "NoInterrupt" lists leave out the interrupting time line.
    /// </summary>
    public class RecloserLabel : ForcedTextLabel
    {
        public RecloserLabel(CRelay Owner)
            : this(Owner, Owner.Properties.m_LabelProperties)
        {
        }

        public RecloserLabel(CRelay Owner, CLabelProperties Properties)
            : base(Properties)
        {
            base.Owner = Owner;
            if (IsStandardCalculationMode())
                UpdateStrings();
        }

        public static string CoilTemplate = "Coil = {Pickup} A";
        public static string PickupTemplate = "Pickup = {Pickup} A{PickupID}";
        public static string CurveTemplate = "{CurveName}";
        public static string CurveAltTripTemplate = "{CurveName}{AltTripString}";
        public static string TimeDialTemplate = "Time Dial = {TimeDial}";
        public static string ModifierTemplate = "CTA = {CTA} s  MRT = {MRT} s  VSM = {VSM}";
        public static string HighCurrentTemplate = "HC = {Instantaneous} A";
        public static string HighCurrentDelayTemplate = "Delay = {Delay} s";
        public static string ShiftTemplate = "TM = {TimeMultiplier}  CM = {CurrentMultiplier}  CTA = {ConstantTimeAdder} s";

        /// <summary>The id lines: id, maker, model and controller kind.</summary>
        public static string[] GetTitleTags()
        {
            return new string[] { LabelElement.IdTemplate, LabelElement.ManufacturerTemplate, LabelElement.ModelTemplate, "{MicroprocessorString}" };
        }

        public static string[] GetCoilTagsNoInterrupt()
        {
            return new string[] { CoilTemplate, CurveTemplate, LabelElement.ShiftFactorLabel };
        }

        public static string[] GetPickupTagsNoInterrupt()
        {
            return new string[] { PickupTemplate, CurveAltTripTemplate, TimeDialTemplate, ModifierTemplate, LabelElement.ShiftFactorLabel };
        }

        public static string[] GetPickupTagsNoAltTripNoInterrupt()
        {
            return new string[] { PickupTemplate, CurveTemplate, TimeDialTemplate, ModifierTemplate, LabelElement.ShiftFactorLabel };
        }

        public static string[] GetHighCurrentTagsNoInterrupt()
        {
            return new string[] { HighCurrentTemplate, HighCurrentDelayTemplate, LabelElement.ShiftFactorLabel };
        }

        /// <summary>The lines of a coordination curve: its time and current shift.</summary>
        public static string[] GetShiftTags()
        {
            return new string[] { ShiftTemplate, LabelElement.ShiftFactorLabel };
        }

        /// <summary>The lines of a total clearing curve, which supplies only its shift factor.</summary>
        public static string[] GetDefaultTags()
        {
            return new string[] { LabelElement.ShiftFactorLabel };
        }
    }
}

using LorraTix;

namespace FenbeRex
{
    /// <summary>
    /// Label text for an overcurrent relay level: the id block (id and level) and the setting block.
    /// </summary>
    public class RelayLabel : ForcedTextLabel
    {
        public RelayLabel(CRelay Owner, CLabelProperties Properties)
            : base(Properties)
        {
            base.Owner = Owner;
            if (IsStandardCalculationMode())
                UpdateStrings();
        }

        /// <summary>
        /// Shows the composite blank line while the levels are drawn as one integrated curve, and the
        /// automatic shift fields only while the automatic shift is valid.
        /// </summary>
        internal void SetIntegratedAndAutoShiftTags(bool Integrated, bool AutoShiftValid)
        {
            SetTagStatus("CompositeBlank", Integrated);
            SetTagStatus(LabelElement.AutoShiftFields, AutoShiftValid);
        }

        public static string PickupTemplate = "Pickup = {Pickup}";
        public static string TimeDialTemplate = "Time Dial = {TimeDial}";
        public static string InstantaneousTemplate = "Inst = {Instantaneous}";
        public static string DelayTemplate = "Delay = {Delay} s{AdditionalDelay}";
        public static string OCLevelTemplate = "{OCLevel}{OCLevelSuffix}";

        /// <summary>The id lines: the id and the level of the relay.</summary>
        public static string[] a()
        {
            return new string[] { LabelElement.IdTemplate, OCLevelTemplate };
        }

        /// <summary>The setting lines of files before 5.03021 (the same lines as today's).</summary>
        public static string[] b() { return e(); }

        /// <summary>The setting lines of files before 5.03022 (the same lines as today's).</summary>
        public static string[] c() { return e(); }

        /// <summary>The setting lines of files before 6.01002 (the same lines as today's).</summary>
        public static string[] d() { return e(); }

        /// <summary>The setting lines of a new relay.</summary>
        public static string[] e()
        {
            return new string[] {
                LabelElement.ManufacturerTemplate,
                LabelElement.ModelTemplate,
                "{DirectionString}",
                PickupTemplate,
                RelayLabelFormats.PrimaryAmps51Template,
                TimeDialTemplate,
                InstantaneousTemplate,
                RelayLabelFormats.PrimaryAmps50Template,
                DelayTemplate,
                LabelElement.ShiftFactorLabel
            };
        }
    }
}

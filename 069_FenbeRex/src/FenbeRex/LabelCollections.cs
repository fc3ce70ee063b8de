using LorraTix;

namespace FenbeRex
{
    /// <summary>
    /// Label text for an instantaneous overload relay (and the jam relay built on it): the id line
    /// and the instantaneous setting lines.
    /// </summary>
    public class LabelCollections : ForcedTextLabel
    {
        public LabelCollections(COverloadRelay50 Owner)
            : base(Owner.Properties.m_LabelProperties)
        {
            base.Owner = Owner;
            if (IsStandardCalculationMode())
                UpdateStrings();
        }

        public static string InstantaneousTemplate = "Inst = {Instantaneous}";
        public static string InstRangeTemplate = "Range = {InstMinValue} - {InstMaxValue}";
        public static string DelayTemplate = "Delay = {Delay} s{AdditionalDelay}";

        /// <summary>The setting lines of files before 5.03004, without the instantaneous range.</summary>
        public static string[] a()
        {
            return new string[] { InstantaneousTemplate, DelayTemplate, LabelElement.ShiftFactorLabel };
        }

        /// <summary>The setting lines of files before 5.03021 (the same lines as today's).</summary>
        public static string[] b() { return d(); }

        /// <summary>The setting lines of files before 6.01002 (the same lines as today's).</summary>
        public static string[] c() { return d(); }

        /// <summary>The setting lines of a new relay: the instantaneous range added.</summary>
        public static string[] d()
        {
            return new string[] { InstantaneousTemplate, InstRangeTemplate, DelayTemplate, LabelElement.ShiftFactorLabel };
        }

        /// <summary>The lines of a jam relay's label in files before 5.03021.</summary>
        public static string[] ReportLabelsPri()
        {
            return new string[] { LabelElement.ManufacturerTemplate, LabelElement.ModelTemplate, InstantaneousTemplate, DelayTemplate };
        }

        /// <summary>The lines of a jam relay's label in files before 6.01002.</summary>
        public static string[] ReportLabelsPri2()
        {
            return new string[] { LabelElement.ManufacturerTemplate, LabelElement.ModelTemplate, InstantaneousTemplate, DelayTemplate, LabelElement.ShiftFactorLabel };
        }

        /// <summary>The lines shown by default.</summary>
        public static string[] ReportDefaultLabelSliderPri()
        {
            return new string[] { InstantaneousTemplate, DelayTemplate };
        }

        /// <summary>Every setting line of the label.</summary>
        public static string[] GetColumnLabels()
        {
            return ReportLabelsPri2();
        }

        /// <summary>The lines a ground element shows: its settings, without maker and model.</summary>
        public static string[] GetVisibleGroundColumnLabels()
        {
            return new string[] { InstantaneousTemplate, DelayTemplate, LabelElement.ShiftFactorLabel };
        }
    }
}

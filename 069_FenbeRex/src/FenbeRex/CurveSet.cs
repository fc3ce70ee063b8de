namespace FenbeRex
{
    /// <summary>
    /// The label line sets of the inline overload relay's functions (phase overload and
    /// acceleration), which carry the overload relays' setting lines (<see cref="LabelCollections"/>):
    /// the lines the label may hold, the lines shown on the TCC and the lines enabled by default.
    /// Old label layouts get them through CLabelProperties.Union.
    /// </summary>
    public static class CurveSet
    {
        /// <summary>Every line the label may hold: maker, model and the settings.</summary>
        public static string[] AllLabels()
        {
            return LabelCollections.GetColumnLabels();
        }

        /// <summary>The setting lines a new relay shows on the TCC.</summary>
        public static string[] TCCVisible()
        {
            return LabelCollections.d();
        }

        /// <summary>The lines enabled by default.</summary>
        public static string[] DefaultEnabled()
        {
            return LabelCollections.ReportDefaultLabelSliderPri();
        }
    }
}

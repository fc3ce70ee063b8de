namespace FenbeRex
{
    /// <summary>
    /// Label lines of a transformer's full load amps marker and inrush curve.
    /// </summary>
    public static class LabelFormats
    {
        /// <summary>
        /// The setting lines of the inrush: its amps, its duration (point and piecewise curve) or time
        /// constant (equation curve) in cycles, and the shift factor; the inrush shows the lines of its kind.
        /// </summary>
        public static string[] XmfrInrush = new string[] { "{InrushCurrent} Amps", "{InrushDuration} Cycles", "{InrushTimeConstant} Cycles", LabelElement.ShiftFactorLabel };

        /// <summary>The setting lines of the full load amps marker.</summary>
        public static string[] XmfrFLA = FullLoadAmpsLabel.LayoutMode();

        // As for the loads' FLA markers, the id lines come first and the setting lines second.
        public static string[] GetDefaultFLAFormatStrings() { return FullLoadAmpsLabel.AutoLocation(); }

        public static string[] GetDefaultElementLabelStrings() { return FullLoadAmpsLabel.LayoutMode(); }

        public static string[] GetDefaultInrushFormatStrings() { return new string[] { LabelElement.IdTemplate }; }

        public static string[] GetDefaultInrushLabelStrings() { return XmfrInrush; }

        /// <summary>The columns a two-winding transformer's FLA label shows by default.</summary>
        public static string[] GetDefaultVisibleColumns() { return FullLoadAmpsLabel.LayoutMode(); }

        /// <summary>The names shown for the FLA label's tags.</summary>
        public static string[] GetDefaultFriendlyTags() { return FullLoadAmpsLabel.AutoLocation(); }

        public static string[] GetDefaultTransFlaTwoWindingIdFormat() { return FullLoadAmpsLabel.AutoLocation(); }

        // The three-winding transformer uses the same marker and inrush lines.
        public static string[] GetFlaFormatStrings() { return GetDefaultFLAFormatStrings(); }

        public static string[] GetFlaDisplayProperties() { return GetDefaultElementLabelStrings(); }

        public static string[] GetInrushFormatStrings() { return GetDefaultInrushFormatStrings(); }

        public static string[] GetInrushDisplayProperties() { return GetDefaultInrushLabelStrings(); }
    }
}

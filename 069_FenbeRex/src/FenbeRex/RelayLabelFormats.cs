using LorraTix;

namespace FenbeRex
{
    /// <summary>
    /// Relay label lines added in 5.03029: the primary amps of the pickup and the instantaneous
    /// setting, and the lines of the 807 overload (jam) relay.
    /// </summary>
    public static class RelayLabelFormats
    {
        /// <summary>The id line of a relay.</summary>
        public static string[] IdLines = RelayLabel.a();

        public static string PrimaryAmps51Template = "{PrimaryAmps51} A";
        public static string PrimaryAmps50Template = "{PrimaryAmps50} A";

        /// <summary>The id lines of a new overload relay.</summary>
        public static string[] a()
        {
            return new string[] { LabelElement.IdTemplate };
        }

        /// <summary>Adds the primary amps lines that the label lacks; true when one was added.</summary>
        public static bool a(CLabelProperties Properties)
        {
            return AddMissing(Properties, new string[] { PrimaryAmps51Template, PrimaryAmps50Template });
        }

        /// <summary>Adds the lines of the 807 relay that the label lacks; true when one was added.</summary>
        public static bool Fill807Labels(CLabelProperties Properties)
        {
            return AddMissing(Properties, LabelCollections.ReportLabelsPri2());
        }

        private static bool AddMissing(CLabelProperties Properties, string[] Formats)
        {
            bool changed = false;
            foreach (string format in Formats)
            {
                if (!Properties.m_FormatText.Contains(format))
                {
                    Properties.m_FormatText.Add(format);
                    changed = true;
                }
            }
            return changed;
        }
    }
}

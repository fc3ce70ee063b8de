/*
 * Supplies the label template and auto-location strings that DistanceRelay and CSeenImpedances use
 * when they build default properties. It also keeps a reference to the seen-impedance container it
 * labels.
 */
using System.ComponentModel;
using LorraTix;

namespace FenbeRex
{
    internal class SeenImpedancesProperties : ForcedTextLabel
    {
        private CSeenImpedances m_Container;

        static internal string[] LayoutMode()
        {
            // The two strings are read from static fields that are set once when the type
            // initializes. Every call returns a new array holding those same strings.
            return new string[] { DescriptionTemplate, CSeenImpedanceCriteriaLabel };
        }

        static internal string[] AutoLocation()
        {
            return new string[] { ResourceText.GetText("LordelinGr_ID")};
        }

        public SeenImpedancesProperties(CLabelProperties Properties, CSeenImpedances Parent)
            :base(Properties)
        {
            m_Container = Parent;
        }

        internal static readonly string DescriptionTemplate = "@{Description}";
        private static string CSeenImpedanceCriteriaLabel = ResourceText.GetText("LordelinGr_Length_Length"); //!< Element length e.g 10 miles
    }
}

/*
 * Label for an RX-diagram line that keeps its parent CRXLine; LayoutMode supplies the cable label
 * template and localized length text used for default RX properties.
 */
using LorraTix;

namespace FenbeRex
{
    internal class RxLineLabelProperties : ForcedTextLabel
    {
        public RxLineLabelProperties(LorraTix.CLabelProperties Properties, CRXLine Parent) : base(Properties)
        {
            parentLine = Parent;
        }

        internal static string[] LayoutMode()
        {
            return new string[] { PropertyFactory.CableLabelTemplate, lengthText };
        }

        private static string lengthText = ResourceText.GetText("LordelinGr_Length_Length");

        private LorraTix.CRXLine parentLine;
    }
}

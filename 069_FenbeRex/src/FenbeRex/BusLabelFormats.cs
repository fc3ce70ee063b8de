/*
 * Supplies the bus label format lists. Each list is built on its first call and cached in its own
 * static field, so every later call returns that same array instance. The constructor passes the
 * bus's label properties to the base and then records the bus as owner.
 */
using LorraTix;
using BrivoLor;

namespace FenbeRex
{
    public class BusLabelFormats : ForcedTextLabel
    {
        public BusLabelFormats(CBus Owner)
            : base(Owner.Properties.m_LabelProperties)
        {
            base.Owner = Owner;
        }
        /// <summary>
        /// Because the cached arrays are shared, changing an element of a returned array changes
        /// the formats for every later caller.
        /// </summary>
        private static string[] s_LineDiagramFormatStrings;

        internal static string[] LayoutMode()
        {
            if (null == s_LineDiagramFormatStrings)
            {
                s_LineDiagramFormatStrings = new string[] { LabelElement.IdTemplate };
            }
            return s_LineDiagramFormatStrings;
        }
        private static string[] s_AmpacityFormatStrings;
        internal static string[] AutoLocation()
        {
            if (null == s_AmpacityFormatStrings)
            {
                s_AmpacityFormatStrings = new string[] { ResourceText.GetText("OtiGr_Bus_Ampacity"), "{ContinuousAmp}", LabelElement.ShiftFactorLabel };
            }
            return s_AmpacityFormatStrings;
        }

        private static string[] s_InrushStrings;
        internal static string[] ArrowEnabled()
        {
            if (null == s_InrushStrings)
            {
                s_InrushStrings = new string[] { ResourceText.GetText("OtiGr_Total_Inrush_Current"), "({DataSourceString})", LabelElement.ShiftFactorLabel };
            }
            return s_InrushStrings;
        }
    }
}

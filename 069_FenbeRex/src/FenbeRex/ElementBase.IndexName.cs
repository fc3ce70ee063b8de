using LorraTix;

namespace FenbeRex
{
    public partial class ElementBase
    {
        /// <summary>
        /// Name of the kind of device in lists and element paths: its display name.
        /// </summary>
        internal virtual string IndexName
        {
            get { return null == m_Properties ? string.Empty : m_Properties.m_DisplayName; }
        }

        /// <summary>
        /// Gives the device the next colour of its kind's colour sequence, unless the user chose
        /// its colours.
        /// </summary>
        internal virtual void GetSequenceColor()
        {
            if (null == m_Properties || m_Properties.CustomizedColor)
            {
                return;
            }
            CGraphElementColorsTableEntry sequence = m_Properties.m_ColorsSeqTableEntry;
            int index = null == sequence ? -1 : sequence.AdvanceColorIndex();
            if (0 <= index)
            {
                CGraphElementColorFillProperty colors = sequence.GetDeviceColorSequence()[index];
                m_Properties.m_SequenceColorIndex = index;
                m_Properties.m_LinePenProperties = colors.m_LinePenProperties.Clone() as CPenProperties;
                m_Properties.m_FillBrushProperties = colors.m_FillBrushProperties.Clone() as CBrushProperties;
                LinePen = m_Properties.GetPen();
                FillBrush = m_Properties.GetBrush();
            }
        }
    }
}

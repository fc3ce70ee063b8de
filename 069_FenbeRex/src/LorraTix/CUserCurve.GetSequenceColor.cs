using FenbeRex;

namespace LorraTix
{
    public partial class CUserCurve
    {
        /// <summary>
        /// Gives the curve the next colour of its kind's colour sequence (pen and fill), unless
        /// the user chose its colours; the index taken is kept in the properties, as ElementBase
        /// does for devices.
        /// </summary>
        internal void GetSequenceColor()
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

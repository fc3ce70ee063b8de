using System.Drawing;
using System.Xml.Serialization;

namespace LorraTix
{
    public partial class CGraphProperties
    {
        /// <summary>whether the axes scale themselves to the plotted elements (kept in every slot)</summary>
        [XmlIgnore]
        public bool AutoScale
        {
            get { return null != m_AutoScale && m_AutoScale.Length > 0 && m_AutoScale[0]; }
            set
            {
                if (null == m_AutoScale) m_AutoScale = new bool[4];
                for (int i = 0; i < m_AutoScale.Length; ++i) m_AutoScale[i] = value;
            }
        }

        internal void CopyFrom(CGraphProperties pSource) { CopyAllFrom(pSource); }

        /// <summary>the general tab's settings: display options and label defaults</summary>
        internal void CopyGeneralProperties(CGraphProperties pSource)
        {
            CopyDisplaySettingsFrom(pSource);
            m_DefaultLabelDisplayOrder = pSource.m_DefaultLabelDisplayOrder;
            m_DefaultShowLabel = pSource.m_DefaultShowLabel;
            m_DefaultShowLabelArrow = pSource.m_DefaultShowLabelArrow;
            m_DefaultShowID = pSource.m_DefaultShowID;
            m_DefaultShowSetting = pSource.m_DefaultShowSetting;
            m_DefaultSolidLabelBackground = pSource.m_DefaultSolidLabelBackground;
            m_DefaultLabelIDFont.AssignFontSettings(pSource.m_DefaultLabelIDFont);
            m_DefaultLabelSettingFont.AssignFontSettings(pSource.m_DefaultLabelSettingFont);
        }

        /// <summary>makes the edited element settings the graph's colour table</summary>
        internal void Commit() { BuildColorTableFromProperties(); }

        internal uint GetNextCurveID() { return GetNextLocalID; }

        internal Font GetTitleFont() { return m_LegendProps.TitleFont; }
        internal void SetTitleFont(Font f) { m_LegendProps.TitleFont = f; }
    }
}

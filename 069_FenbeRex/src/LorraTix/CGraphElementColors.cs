using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace LorraTix
{
    public partial class CGraphElementColorsTableEntry
    {
        private static readonly CGraphElementColorsTableEntry s_DefaultInstance =
            new CGraphElementColorsTableEntry(string.Empty, new CGraphElementColorFillProperty[0]);

        /// <summary>an entry with no colour sequence: its pen and brush are the shared defaults</summary>
        internal static CGraphElementColorsTableEntry GetDefaultInstance() { return s_DefaultInstance; }

        internal Pen GetPen(int index) { return GetLinePen(index); }
        internal void SetPen(int index, Pen pen) { SetLinePen(index, pen); }
        internal Brush GetBrush(int index) { return GetFillBrush(index); }
        internal void SetBrush(int index, Brush brush) { SetFillBrush(index, brush); }
        internal Pen GetDevicePen() { return GetDefaultPenProperties().GetPen(); }
        internal Brush GetDeviceBrush() { return GetDefaultBrushProperties().GetBrush(); }

        /// <summary>the device's colour sequence</summary>
        [XmlIgnore]
        internal CGraphElementColorFillProperty[] ColorFillProperties { get { return m_DeviceColorSequence; } }
        internal void SetColorFillTableEntries(CGraphElementColorFillProperty[] value) { SetDeviceColorSequence(value); }
        internal void UpdateColorList() { SyncColorFills(); }
    }

    public partial class CGraphElementProperties
    {
        /// <summary>the colour scheme the element's device colours come from</summary>
        [XmlIgnore]
        public CGraphElementColorsTableEntry m_DeviceColorSelectionSet
        {
            get { return ColorTableEntry; }
            set { ColorTableEntry = value; }
        }

        /// <summary>the element's slot in its colour scheme; negative when none is assigned</summary>
        internal int ElementColor() { return m_ColorSequenceIndex; }
        internal void ElementColor(int index) { m_ColorSequenceIndex = index; }

        /// <summary>takes the next colour of the scheme</summary>
        internal void AssignDevicesColor()
        {
            if (null != ColorTableEntry && null != ColorTableEntry.m_DeviceColorSequence)
                m_ColorSequenceIndex = ColorTableEntry.AdvanceColorIndex();
        }

        /// <summary>checked when the element has its own colours instead of the scheme's</summary>
        internal CheckState GetCommonSettingState() { return CustomizedColor ? CheckState.Checked : CheckState.Unchecked; }

        // the label switch under the names of the upgrade paths of older settings
        internal void SetShowLabelLegacy(bool show) { SetShowLabel(show); }
        internal void BackwardCompatibleSetShowLabel(bool show) { SetShowLabel(show); }
        internal bool GetLegacyShowLabels() { return GetShowLabel(); }
        internal void SetLegacyShowLabels(bool show) { SetShowLabel(show); }

        /// <summary>whether the element's label is drawn apart from its parent's</summary>
        public bool m_IndependentLabel = false;
        internal bool IsIndependentLabel() { return m_IndependentLabel; }
        internal void SetIndependentLabel(bool value) { m_IndependentLabel = value; }

        /// <summary>the label lines (tags) of the element</summary>
        internal void SetLabelProperty(string[] tags) { m_LabelProperties.SetFormatText(tags); }
        internal void SetLabelTags(string[] tags) { m_LabelProperties.SetFormatText(tags); }

        /// <summary>the line colour</summary>
        internal void AssignLineColor(Color color) { m_LinePenProperties.SetColor(color); }
        /// <summary>the fill colour</summary>
        internal void SetFillColor(Color color) { m_FillBrushProperties.SetColor(color); }
        /// <summary>shown at all</summary>
        internal bool GetVisibleFlag() { return m_Visible; }
        internal void SetVisibleFlag(bool visible) { m_Visible = visible; }
        /// <summary>shown in phase mode</summary>
        internal bool GetPhaseVisibleFlag() { return m_PhaseVisible; }
        /// <summary>shown in ground mode</summary>
        internal bool GetGroundVisibleFlag() { return m_GroundVisible; }
        internal void SetGroundVisibleFlag(bool visible) { m_GroundVisible = visible; }

        /// <summary>the settings of part i (the label slots are the children)</summary>
        internal CGraphElementProperties GetLabelProperties(int i) { return GetChild(i); }
    }
}

using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace LorraTix
{
    // More of the names the callers (the plot properties dialog, the devices) reach the element
    // properties under: pen, fill, label switches and fonts, element flags.
    public partial class CGraphElementProperties
    {
        /// <summary>the colour index of a selection whose elements differ</summary>
        public static readonly int s_IndeterminateIndex = -1;

        #region pen
        public Pen ColorProperties() { return GetPen(); }
        public Pen CreateLinePen() { return GetPen(); }
        public Pen GetPenAdjusted() { return GetPen(); }
        public Pen GetPrimacyPen() { return GetPen(); }
        public Pen LowligtLinePen() { return GetPen(); }
        public Pen NewDefaultPen() { return GetPen(); }
        public Pen getLinePen() { return GetPen(); }
        public Pen GetDevicePen() { return GetPen(); }
        [XmlIgnore] public Pen Line { get { return GetPen(); } }
        [XmlIgnore] public Pen PenColorObject { get { return GetPen(); } }

        public CPenProperties GetPenProperties() { return m_LinePenProperties; }
        public void SetPenProperties(CPenProperties pen) { m_LinePenProperties = pen; }
        public Color GetLineColor() { return Color; }
        public void SetColor(Color color) { SetLineColor(color); }
        public LORDELINLineStyleEnum GetLineStyle() { return m_LinePenProperties.GetStyle(); }
        public void SetLineStyle(LORDELINLineStyleEnum style) { m_LinePenProperties.SetStyle(style); }
        public float GetLineWidth() { return m_LinePenProperties.GetWidth(); }
        public void SetLineWidth(float width) { m_LinePenProperties.SetWidth(width); }
        public Color GetGraphElementLineColor() { return GetLineColor(); }
        public LORDELINLineStyleEnum GetGraphElementLineStyle() { return GetLineStyle(); }
        public float GetGraphElementLineWidth() { return GetLineWidth(); }
        #endregion

        #region fill
        public Brush GetBrush() { return GetFillBrush(); }
        public Brush getFillBrush() { return GetFillBrush(); }
        [XmlIgnore] public Brush Brush { get { return GetFillBrush(); } }
        [XmlIgnore] public Brush Fill { get { return GetFillBrush(); } }
        [XmlIgnore] public Brush BrushColorObject { get { return GetFillBrush(); } }

        public CBrushProperties GetBrushProperties() { return m_FillBrushProperties; }
        public void SetBrushProperties(CBrushProperties brush) { m_FillBrushProperties = brush; }

        /// <summary>the fill's foreground (hatch) colour</summary>
        [XmlIgnore] public Color ForeColor { get { return m_FillBrushProperties.GetColor(); } }
        /// <summary>the fill's background colour</summary>
        [XmlIgnore] public Color BackColor { get { return m_FillBrushProperties.GetBackColor(); } }
        [XmlIgnore] public HatchStyle FillHatchStyle { get { return m_FillBrushProperties.m_HatchStyle; } }

        public Color GetFillForeColor() { return ForeColor; }
        public void SetFillForeColor(Color color) { m_FillBrushProperties.SetColor(color); }
        public Color GetFillBackColor() { return BackColor; }
        public void SetFillBackColor(Color color) { m_FillBrushProperties.SetBackColor(color); }
        public Color GetBackColor() { return BackColor; }
        public void SetBackColor(Color color) { SetFillBackColor(color); }
        public HatchStyle GetHatchStyle() { return m_FillBrushProperties.m_HatchStyle; }

        /// <summary>a hatch style makes the fill hatched</summary>
        public void SetHatchStyle(HatchStyle style)
        {
            m_FillBrushProperties.m_HatchStyle = style;
            m_FillBrushProperties.m_Hatched = true;
        }

        public bool GetIsSolidFilled() { return !m_FillBrushProperties.m_Hatched; }
        public void SetIsSolidFilled(bool solid) { m_FillBrushProperties.m_Hatched = !solid; }
        public CheckState GetHatchStyleCheckState() { return m_FillBrushProperties.m_Hatched ? CheckState.Checked : CheckState.Unchecked; }
        public CheckState CheckGraphElementIsFilledShape() { return m_IsFilledShape ? CheckState.Checked : CheckState.Unchecked; }
        public Color GetGraphElementFillColor() { return GetFillBackColor(); }
        public Color GetGraphElementHatchColor() { return GetFillForeColor(); }
        public HatchStyle GetGraphElementHatchStyle() { return GetHatchStyle(); }

        public bool FillBackground = true;
        public bool HideFillArea = false;
        #endregion

        #region label switches
        private static CheckState State(bool value) { return value ? CheckState.Checked : CheckState.Unchecked; }

        [XmlIgnore]
        public bool ShowLabel
        {
            get { return m_LabelProperties.Enabled; }
            set { m_LabelProperties.Enabled = value; }
        }

        public void SetLabelVisible(bool visible) { m_LabelProperties.Enabled = visible; }
        public void SetShowArrow(bool show) { m_LabelProperties.EnableArrow = show; }
        public void SetShowId(bool show) { m_LabelProperties.ShowID = show; }
        public void SetShowSetting(bool show) { m_LabelProperties.ShowSetting = show; }
        public void SetSolidBackground(bool solid) { m_LabelProperties.m_SolidBackground = solid; }
        public bool GetShowLabelID() { return m_LabelProperties.ShowID; }
        public void SetShowLabelID(bool show) { m_LabelProperties.ShowID = show; }
        public bool GetShowLabelSetting() { return m_LabelProperties.ShowSetting; }
        public void SetShowLabelSetting(bool show) { m_LabelProperties.ShowSetting = show; }

        public CheckState GetShowLabelState() { return State(m_LabelProperties.Enabled); }
        public CheckState GetShowArrowState() { return State(m_LabelProperties.EnableArrow); }
        public CheckState GetShowIdState() { return State(m_LabelProperties.ShowID); }
        public CheckState GetShowSettingState() { return State(m_LabelProperties.ShowSetting); }
        public CheckState GetSolidBackgroundState() { return SolidLabelBackgroundState; }
        public CheckState GetLabelDisplayOrderState() { return LabelDisplayOrderState; }
        [XmlIgnore] public CheckState ShowLabelState { get { return GetShowLabelState(); } }
        [XmlIgnore] public CheckState ShowLabelArrowState { get { return GetShowArrowState(); } }
        [XmlIgnore] public CheckState ShowSettingState { get { return GetShowSettingState(); } }

        public LabelDisplayOrder GetLabelDisplayOrder() { return DefaultLabelDisplayOrder; }
        public void SetLabelDisplayOrder(LabelDisplayOrder order) { DefaultLabelDisplayOrder = order; }

        /// <summary>the label lines run left-aligned</summary>
        public bool m_AlignLeft = false;
        public bool GetAlignLeft() { return m_AlignLeft; }
        public void SetAlignLeft(bool left) { m_AlignLeft = left; }
        public CheckState GetAlignLeftState() { return State(m_AlignLeft); }

        /// <summary>the label carries the time stamp line</summary>
        public bool m_IncludeTimeStamp = false;
        public bool GetIncludeTimeStamp() { return m_IncludeTimeStamp; }
        public void SetIncludeTimeStamp(bool include) { m_IncludeTimeStamp = include; }
        public CheckState GetTimeStampState() { return State(m_IncludeTimeStamp); }

        [XmlIgnore] public bool DefaultShowLabel { set { m_LabelProperties.Enabled = value; } }
        [XmlIgnore] public bool DefaultShowLabelArrow { set { m_LabelProperties.EnableArrow = value; } }
        [XmlIgnore] public bool DefaultShowID { set { m_LabelProperties.ShowID = value; } }
        [XmlIgnore] public bool DefaultShowSetting { set { m_LabelProperties.ShowSetting = value; } }
        [XmlIgnore] public bool DefaultSolidLabelBackground { set { m_LabelProperties.m_SolidBackground = value; } }
        [XmlIgnore] public Font DefaultLabelSettingFont { set { m_LabelProperties.m_Font = new CFontProperties(value); } }
        [XmlIgnore] public Font DefaultLabelIDFont { set { m_LabelProperties.m_IDProperties.m_Font = new CFontProperties(value); } }

        /// <summary>a new font of the label's settings (the caller disposes it)</summary>
        public Font GetFont() { return m_LabelProperties.m_Font.GetFont(); }
        public void SetFont(Font font) { m_LabelProperties.m_Font.SetFont(font); }

        public void SetFormatText(ArrayList formats) { m_LabelProperties.SetFormatText(formats.ToArray(typeof(string)) as string[]); }
        public void ResetFormatText(ArrayList formats) { SetFormatText(formats); }

        [XmlIgnore] public Font m_DeviceLabelFont = new Font("Arial", 8.0f);
        [XmlIgnore] public Font m_BusLabelFont = new Font("Arial", 8.0f);
        #endregion

        #region scaling
        public float m_ScaleFactor = 1.0f;
        public float GetScaleFactor() { return m_ScaleFactor; }
        public void SetScaleFactor(float scale) { m_ScaleFactor = scale; }
        public float GetShiftFactor() { return ShiftFactor; }
        public void SetAutoShiftFactor(float shift) { ShiftFactor = shift; }
        #endregion

        #region colour scheme
        public int m_ColorSequenceIndex = -1;
        [XmlIgnore]
        public int m_SequenceColorIndex
        {
            get { return m_ColorSequenceIndex; }
            set { m_ColorSequenceIndex = value; }
        }

        public int GetColorSchemeIndex() { return m_ColorSequenceIndex; }
        public void SetColorSchemeIndex(int index) { m_ColorSequenceIndex = index; }
        public int GetDeviceColorIndex() { return m_ColorSequenceIndex; }
        public bool IsCustomized() { return CustomizedColor; }
        [XmlIgnore] public bool ColorPropertiesOverridden { get { return CustomizedColor; } }
        public bool CanChangeColors = true;
        #endregion

        #region children by still other names
        public int Count_CGraphElementProperties() { return ChildCount; }
        public CGraphElementProperties Get_CGraphElementProperties(int i) { return GetChild(i); }
        public CGraphElementProperties GetSubProperties(int i) { return GetChild(i); }
        public CGraphElementProperties ClearingRelayFaultArrowProperties(int i) { return GetChild(i); }
        public void AddInternalProperty(CGraphElementProperties child) { AddChild(child); }
        public void AddSubProperties(CGraphElementProperties child) { AddChild(child); }
        public void AddUserAdjustableSection(CGraphElementProperties child) { AddChild(child); }
        public void setChildProperty(CGraphElementProperties child) { AddChild(child); }
        public void SetInternalProperty(CGraphElementProperties child, int i) { SetPropertyAt(child, i); }

        /// <summary>removes the child in slot i; the later ones move up</summary>
        public void RemoveUserAdjustableSection(int i)
        {
            if (0 <= i && i < ChildCount) m_ChildProps.RemoveAt(i);
        }
        #endregion

        #region copies
        public void CopyData(CGraphElementProperties other) { Hashtable own = m_ExtraProps; CopyFrom(other); if (null == m_ExtraProps) m_ExtraProps = own; } // the copy keeps its element's own values (fault current, ...) where the source holds none
        public void CloneFromOld(CGraphElementProperties other) { CopyFrom(other); }
        public void ComplexCopy(CGraphElementProperties other) { CopyFrom(other); }

        /// <summary>takes the settings of the defaults, keeping this element's own id</summary>
        public void CopyFromDefaults(CGraphElementProperties defaults)
        {
            object id = m_DBID;
            CopyFrom(defaults);
            m_DBID = id;
        }

        public void CloneAttributes(CGraphElementProperties other) { CopyFromDefaults(other); }
        #endregion

        #region element
        public Type GetElementType() { return m_ElementType; }
        public void SetElementType(Type type) { m_ElementType = type; }

        [XmlIgnore]
        public string Description
        {
            get { return m_DisplayName; }
            set { m_DisplayName = value; }
        }

        public bool m_Available = true;
        [XmlIgnore]
        public bool Available
        {
            get { return m_Available; }
            set { m_Available = value; }
        }

        public bool DrawShellClone = true;
        public bool ShowCurve = true;
        public bool ShowGroundTerminal = false;
        public bool ShowIndependentCurves = true;
        public bool WantsConnectionEndPoints = true;
        public bool bShowChildren = false;
        public bool ApplyContinuousScaling = true;
        public bool VisibleInPlotOption = true;
        public bool m_AllowLabelMove = true;
        public bool m_BailTitleChange = false;
        public bool m_EnabledForSinglePhase = true;
        public bool m_IsExtraCurve = false;
        public bool m_IsWTCObject = false;

        public void SetDefaultFlag(bool isDefault) { IsDefault = isDefault; }
        #endregion
    }
}

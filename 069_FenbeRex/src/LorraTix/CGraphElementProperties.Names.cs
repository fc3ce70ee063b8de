using System;
using System.Drawing;
using System.Xml.Serialization;

namespace LorraTix
{
    // The other names under which the callers reach the element properties: one thing stands
    // under several names here (children, names, pens), each name kept for its callers.
    public partial class CGraphElementProperties
    {
        #region children by other names
        public CGraphElementProperties ElementLabel(int i) { return GetChild(i); }
        public CGraphElementProperties GetFenbeRexUniversalPropertyData(int i) { return GetChild(i); }
        public CGraphElementProperties GetFenbeRexUniversalPropertyData(FenbeRex.PropertySlot slot) { return GetChild((int)slot); }
        public CGraphElementProperties GetChildProperties(FenbeRex.PropertyKey key) { return GetChild((int)key); }
        public CGraphElementProperties GetChildDeviceProperties(int i) { return GetChild(i); }
        public CGraphElementProperties GetChildProperty(int i) { return GetChild(i); }
        public CGraphElementProperties GetInternalProperty(int i) { return GetChild(i); }
        public CGraphElementProperties GetPropItemAt(int i) { return GetChild(i); }
        public CGraphElementProperties GetUserAdjustableSectionByName(int i) { return GetChild(i); }
        public CGraphElementProperties GetSubElement(int i) { return GetChild(i); }
        public CGraphElementProperties GetSubProperty(int i) { return GetChild(i); }
        public CGraphElementProperties GetChildProps(int i) { return GetChild(i); }
        public object Subkeys(int i) { return GetChild(i); }

        public void Add(CGraphElementProperties child) { AddChild(child); }
        public void AddProperty(CGraphElementProperties child) { AddChild(child); }
        public void AddElementLabel(CGraphElementProperties child) { AddChild(child); }
        public void AddChildProperties(CGraphElementProperties child) { AddChild(child); }
        public void AddChildProperty(CGraphElementProperties child) { AddChild(child); }
        /// <summary>a sub key goes before those added earlier: the distance relay adds its seen impedances, then its characteristics, and reads them as sub keys 1 and 0</summary>
        public void AddSubKey(CGraphElementProperties child) { InsertChildProperties(child, 0); }

        public void AddSubElement(CGraphElementProperties child, int i) { SetPropertyAt(child, i); }
        public void DefaultChildren(CGraphElementProperties child, int i) { SetPropertyAt(child, i); }
        public void AddChildShapeProperties(CGraphElementProperties child, int i) { SetPropertyAt(child, i); }

        /// <summary>inserts child before slot i (at the end when i is past it)</summary>
        public void InsertChildProperties(CGraphElementProperties child, int i)
        {
            if (null == m_ChildProps) m_ChildProps = new System.Collections.ArrayList();
            m_ChildProps.Insert(Math.Min(i, m_ChildProps.Count), child);
        }

        public int ChildPropCount() { return ChildCount; }
        public int GetChildCount() { return ChildCount; }
        public int NumChildren() { return ChildCount; }
        public int SubElementCount() { return ChildCount; }
        public int SubPropertyCount() { return ChildCount; }
        public int SubkeyCount() { return ChildCount; }
        public int ElementPartsCount() { return ChildCount; }
        public int GetUserAdjustableSectionCount() { return ChildCount; }
        public int GetLabelPropertiesCount() { return ChildCount; }

        [XmlIgnore]
        public int Count
        {
            get { return ChildCount; }
        }

        /// <summary>the slot of child (the same object), or -1</summary>
        public int GetChildIndex(CGraphElementProperties child)
        {
            return null == m_ChildProps ? -1 : m_ChildProps.IndexOf(child);
        }

        public int ChildrenIndexOf(CGraphElementProperties child) { return GetChildIndex(child); }
        #endregion

        #region names
        [XmlIgnore]
        public object DBID
        {
            get { return m_DBID; }
            set { m_DBID = value; }
        }

        /// <summary>the element's name, under which its defaults are kept</summary>
        [XmlIgnore]
        public string Name
        {
            get { return DeviceKey; }
            set { DeviceKey = value; }
        }

        [XmlIgnore]
        public string ElementName
        {
            get { return DeviceKey; }
            set { DeviceKey = value; }
        }

        public void SetName(string name) { DeviceKey = name; }

        public void SetDBID(RenvaRex.DBID id) { m_DBID = id; }
        internal void a(RenvaRex.DBID id) { SetDBID(id); }

        /// <summary>the name shown to the user</summary>
        [XmlIgnore]
        public string Alias
        {
            get { return m_DisplayName; }
            set { m_DisplayName = value; }
        }

        [XmlIgnore]
        public string ElementAlias
        {
            get { return m_DisplayName; }
            set { m_DisplayName = value; }
        }

        [XmlIgnore]
        public string Title
        {
            get { return m_DisplayName; }
            set { m_DisplayName = value; }
        }

        public void SetDescription(string displayName) { m_DisplayName = displayName; }
        public string GetDisplayName() { return m_DisplayName; }

        [XmlElement("ShortName")]
        public string m_ShortName = string.Empty;
        #endregion

        #region colours and pens
        [XmlIgnore]
        public CGraphElementColorsTableEntry m_ColorTable
        {
            get { return ColorTableEntry; }
            set { ColorTableEntry = value; }
        }

        [XmlIgnore]
        public CGraphElementColorsTableEntry m_ColorsSeqTableEntry
        {
            get { return ColorTableEntry; }
            set { ColorTableEntry = value; }
        }

        public void SetColorsTable(CGraphElementColorsTableEntry entry) { ColorTableEntry = entry; }
        public CGraphElementColorsTableEntry GetColorsTable() { return ColorTableEntry; }

        /// <summary>the line colour</summary>
        [XmlIgnore]
        public Color Color
        {
            get { return m_LinePenProperties.GetColor(); }
            set { m_LinePenProperties.SetColor(value); }
        }

        public Color GetColor() { return Color; }

        /// <summary>the fill colour</summary>
        [XmlIgnore]
        public Color SecondaryColor
        {
            get { return m_FillBrushProperties.GetColor(); }
            set { m_FillBrushProperties.SetColor(value); }
        }

        /// <summary>the line width</summary>
        [XmlIgnore]
        public float Width
        {
            get { return m_LinePenProperties.GetWidth(); }
            set { m_LinePenProperties.SetWidth(value); }
        }

        [XmlIgnore]
        public Pen LinePen
        {
            get { return GetPen(); }
            set { m_LinePenProperties.SetPen(value); }
        }

        [XmlIgnore]
        public Brush FillBrush
        {
            get { return GetFillBrush(); }
            set { m_FillBrushProperties.SetBrush(value); }
        }

        public Pen CreateLine() { return GetPen(); }
        public Pen CreatePen() { return GetPen(); }
        #endregion

        #region display flags
        [XmlIgnore]
        public bool Visible
        {
            get { return m_Visible; }
            set { m_Visible = value; }
        }

        public void SetVisible(bool visible) { m_Visible = visible; }
        public bool IsVisible() { return m_Visible; }

        /// <summary>whether the element is drawn at all (a fault arrow that is switched off is not)</summary>
        public bool Active = true;
        public void SetShown(bool shown) { Active = shown; }

        public bool m_DefaultVisible = true;
        public void SetDefaultVisible(bool visible) { m_DefaultVisible = visible; }

        public void SetEnabled(bool enabled) { m_LabelProperties.Enabled = enabled; }

        /// <summary>the element starts shown (Active) or hidden when its plot is opened</summary>
        public void Initialize(bool shown) { Active = shown; }

        public bool PlotOnOpen = true;
        public void SetPlot(bool plot) { PlotOnOpen = plot; }

        public bool m_ShowPlotsKV = true;
        public void SetShowPlotsKV(bool show) { m_ShowPlotsKV = show; }

        public bool m_WdmSelected = true;
        public void SetWdmSelected(bool selected) { m_WdmSelected = selected; }

        [XmlIgnore]
        public bool Adjustable
        {
            get { return m_UserAdjustable; }
            set { m_UserAdjustable = value; }
        }

        public bool m_CurveAdjustable = false;
        public bool m_ShowLabel = true;
        public bool m_ShowInTree = true;
        public bool Published = true;
        public bool ShowPhaseLabel = false;
        public bool LabelSelected = true;
        public bool IsDefault = false;
        public bool IsGround = false;
        public bool Inverse = true;
        public float ShiftFactor = 1.0f;
        public string GroupName = string.Empty;

        public float GetAutoShiftFactor() { return ShiftFactor; }
        public float GetVersion() { return m_Version; }
        public bool GetShowLabel() { return m_LabelProperties.Enabled; }
        public void SetShowLabel(bool show) { m_LabelProperties.Enabled = show; }
        #endregion
    }
}

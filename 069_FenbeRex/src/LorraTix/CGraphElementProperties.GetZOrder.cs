using System;
using System.Collections;
using System.Drawing;
using System.Xml.Serialization;

namespace LorraTix
{
    /// <summary>
    /// The members of the element properties that the device classes, the graph element and the
    /// properties dialog call and the other parts of the class lack: label and line switches
    /// under short names, flags the device defaults set, and children by the slot names used.
    /// </summary>
    public partial class CGraphElementProperties
    {
        #region constructors with label and ID format lines
        public CGraphElementProperties(string name, string displayName, Color lineColor, Color fillColor, string[] labelFormats, string[] idFormats, Type elementType)
            : this(name, displayName, lineColor, fillColor, labelFormats, elementType)
        {
            m_LabelProperties.SetIDFormatText(idFormats);
        }

        public CGraphElementProperties(string name, string displayName, Color lineColor, LORDELINLineStyleEnum style, float width, string[] labelFormats, string[] idFormats, Type elementType)
            : this(name, lineColor, style, width, labelFormats, elementType)
        {
            m_DisplayName = displayName;
            m_LabelProperties.SetIDFormatText(idFormats);
        }

        public CGraphElementProperties(string name, string displayName, Color lineColor, LORDELINLineStyleEnum style, float width, Color fillColor, string[] labelFormats, string[] idFormats, Type elementType)
            : this(name, displayName, lineColor, style, width, labelFormats, idFormats, elementType)
        {
            m_FillBrushProperties = new CBrushProperties(fillColor);
        }
        #endregion

        #region short names (meaning from the callers)
        /// <summary>the label draws in front of or behind the curves</summary>
        internal void AssignLabelDisplayOrder(LabelDisplayOrder order) { DefaultLabelDisplayOrder = order; }
        internal void a(LORDELINLineStyleEnum style) { SetLineStyle(style); }
        /// <summary>the name shown for the element (tree nodes of the properties dialog)</summary>
        internal string GetDisplayNameText() { return m_DisplayName; }
        /// <summary>takes back every setting of saved (settings kept before a change)</summary>
        internal void a(CGraphElementProperties saved) { CopyFrom(saved); }
        /// <summary>takes the line and fill of the parent element (defaults that accept parent changes)</summary>
        internal void TakeParentLineAndFill(CGraphElementProperties parent)
        {
            m_LinePenProperties = parent.m_LinePenProperties.Clone() as CPenProperties;
            m_FillBrushProperties = parent.m_FillBrushProperties.Clone() as CBrushProperties;
            CustomizedColor = parent.CustomizedColor;
        }
        /// <summary>the child in slot i, or null</summary>
        public CGraphElementProperties this[int i]
        {
            get { return GetChild(i); }
        }
        internal void b(float width) { SetLineWidth(width); }
        /// <summary>takes every setting of other</summary>
        internal void b(CGraphElementProperties other) { CopyFrom(other); }
        internal void h(CGraphElementProperties other) { CopyFrom(other); }
        /// <summary>the label's arrow (context menu "Show Arrow")</summary>
        internal void SetLabelArrowShown(bool show) { m_LabelProperties.EnableArrow = show; }
        internal bool IsLabelArrowShown() { return m_LabelProperties.EnableArrow; }
        /// <summary>the label is shown (context menu "Show Label")</summary>
        internal bool IsLabelShown() { return m_LabelProperties.Enabled; }
        /// <summary>the label's ID line is shown (context menu "Show ID")</summary>
        internal bool IsLabelIDShown() { return m_LabelProperties.ShowID; }
        /// <summary>the label's setting lines are shown (context menu "Show Setting")</summary>
        internal bool IsLabelSettingShown() { return m_LabelProperties.ShowSetting; }
        /// <summary>the label's border (context menu "Show Border")</summary>
        internal bool IsLabelBorderShown() { return m_ShowLabelBorder; }
        internal void SetLabelBorderShown(bool show) { m_ShowLabelBorder = show; }
        /// <summary>the curve may be shown (relay curves that a residual relay hides)</summary>
        internal bool MayBeShown() { return m_Visible; }
        [XmlIgnore]
        internal bool AvailableFlag
        {
            get { return m_Available; }
            set { m_Available = value; }
        }
        /// <summary>gives settings saved without extra values the extra values table</summary>
        internal void EnsureExtraValues(CGraphElementProperties props)
        {
            if (null == props.m_ExtraProps) props.m_ExtraProps = new Hashtable();
        }
        #endregion

        public bool m_ShowLabelBorder = false;

        /// <summary>the element's place in the drawing order of z-ordered curves; -1 until one is given</summary>
        public int m_ZOrder = -1;
        public int GetZOrder() { return m_ZOrder; }
        internal void SetZOrderValue(int zOrder) { m_ZOrder = zOrder; }

        #region flags that the device defaults set
        public bool m_ShowEquationInGraph = true;
        public bool m_ShowDelayEquationInGraph = true;
        public bool m_ForceAValueOnLibLookup = true;
        public bool m_EditPosition = true;
        public bool m_ApplyToNewElement = true;
        public bool m_PreventLabelDisplay = false;
        public bool m_Initialized = true;
        public bool m_ShowPoints = true;
        public bool m_ShowInSettingCalculation = true;
        public bool m_LabelsEditable = true;
        public bool m_MultiInstance = true;
        public bool m_SuppressErrorReporting = true;
        public bool m_GroundEvaluation = false;
        public bool m_CurrentMaskEnabled = false;
        public bool m_ShowDeviceDescriptor = true;
        public string m_ShortCircuitLabel = string.Empty;

        public void SetShowEquationInGraph(bool show) { m_ShowEquationInGraph = show; }
        public void SetShowDelayEquationInGraph(bool show) { m_ShowDelayEquationInGraph = show; }
        public void SetDefaultPropertiesToForceAValueOnLibLookup(bool force) { m_ForceAValueOnLibLookup = force; }
        public void SetDefaultEnabled(bool enabled) { SetDefaultVisible(enabled); }
        public void SetDefaultLabelEnabled(bool enabled) { m_LabelProperties.Enabled = enabled; }
        public void SetEditPosition(bool edit) { m_EditPosition = edit; }
        public void SetMemberVisibility(bool visible) { m_Visible = visible; }
        public void SetApplyToNewElement(bool apply) { m_ApplyToNewElement = apply; }
        public void SetPreventLabelDisplay(bool prevent) { m_PreventLabelDisplay = prevent; }
        public void SetInitialized(bool initialized) { m_Initialized = initialized; }
        public void SetShowPoints(bool show) { m_ShowPoints = show; }
        public void SetShowInSettingCalculation(bool show) { m_ShowInSettingCalculation = show; }
        public void SetLabelsEditable(bool editable) { m_LabelsEditable = editable; }
        public void SetMultiInstance(bool multi) { m_MultiInstance = multi; }
        public void SetSuppressErrorReporting(bool suppress) { m_SuppressErrorReporting = suppress; }
        public void SetGroundEvaluation(bool ground) { m_GroundEvaluation = ground; }
        public void SetCurrentMaskEnabled(bool enabled) { m_CurrentMaskEnabled = enabled; }
        public void SetShortCircuitLabel(string text) { m_ShortCircuitLabel = text; }
        public void SetLabel(object text) { m_DisplayName = null == text ? string.Empty : text.ToString(); }
        [XmlIgnore]
        public bool ShowDeviceDescriptor
        {
            get { return m_ShowDeviceDescriptor; }
            set { m_ShowDeviceDescriptor = value; }
        }
        /// <summary>the name the element gives itself (curve type of a device curve)</summary>
        public string GetDeviceCurveType() { return m_DisplayName; }
        #endregion

        #region pens and colours
        public Pen Get_Pen() { return GetPen(); }
        /// <summary>drops a user's colour; the element draws in its kind's colour again</summary>
        public Pen ResetDefaultColor()
        {
            CustomizedColor = false;
            if (null != ColorTableEntry && 0 <= m_ColorSequenceIndex)
            {
                m_LinePenProperties.SetPen(ColorTableEntry.GetPen(m_ColorSequenceIndex));
            }
            return GetPen();
        }
        /// <summary>fills the area in the colour of the given pen (settings older than 5.03)</summary>
        [XmlIgnore]
        public Pen AreaBrush
        {
            set { m_FillBrushProperties.SetColor(value.Color); }
        }
        /// <summary>a colour not set by the user: the colour table entry that would give it</summary>
        [XmlIgnore]
        public object m_NotSetColorObject
        {
            get { return CustomizedColor ? null : ColorTableEntry; }
        }
        #endregion

        #region auto shift
        public float GetAutoShift() { return ShiftFactor; }
        public float GetLogFloat() { return ShiftFactor; }
        #endregion

        #region children by slot
        public void SetClearingRelayFaultArrowProperties(CGraphElementProperties arrow) { ReplaceOrAddChild(arrow); }
        public void SetLabelElementProperties(CGraphElementProperties labels) { ReplaceOrAddChild(labels); }
        public void SetRXELementProperties(CGraphElementProperties child) { ReplaceOrAddChild(child); }
        public void ReplacePropertyData(CGraphElementProperties child) { ReplaceOrAddChild(child); }
        public void SetChildProperties(CGraphElementProperties child, int i) { SetPropertyAt(child, i); }
        public void UpdatePropertyData(CGraphElementProperties child, int i) { SetPropertyAt(child, i); }
        /// <summary>the general settings of a universal relay, in their slot 17</summary>
        public void SetGeneralProperties(CGraphElementProperties general) { SetPropertyAt(general, 17); }

        /// <summary>the settings of the element's label (text defaults, device descriptor); the label settings are taken over</summary>
        [XmlIgnore]
        public CGraphElementProperties Label
        {
            get { return m_LabelElementProperties; }
            set
            {
                m_LabelElementProperties = value;
                if (null != value) m_LabelProperties = value.m_LabelProperties;
            }
        }
        [XmlIgnore]
        public CGraphElementProperties m_LabelElementProperties;

        /// <summary>the sub-element reached from here through the child slots in indices (outermost first), or null</summary>
        public CGraphElementProperties ElementFromIndices(IList indices, bool create)
        {
            CGraphElementProperties result = this;
            foreach (object index in indices)
            {
                int i = Convert.ToInt32(index);
                CGraphElementProperties child = result.GetChild(i);
                if (null == child && create)
                {
                    child = new CGraphElementProperties();
                    result.SetPropertyAt(child, i);
                }
                if (null == child) return null;
                result = child;
            }
            return result;
        }

        public CGraphElementProperties ElementTypeGetProperty(int i) { return GetChild(i); }
        public object GetDefaultPropertiesForVersion(int i) { return GetChild(i); }

        /// <summary>
        /// the properties that the dialog's tree node with this path (a slot, or the slots from
        /// here outermost first) edits; a skip-level node keeps its settings in its first child
        /// </summary>
        public CGraphElementProperties FindSearchPathProperties(object path, bool searchLowerLevel)
        {
            IList indices = path as IList;
            CGraphElementProperties found = null != indices ? ElementFromIndices(indices, false)
                : (path is int ? GetChild((int)path) : this);
            while (searchLowerLevel && null != found && found.m_SkipLevel && 0 < found.ChildCount)
            {
                found = found.GetChild(0);
            }
            return found;
        }

        /// <summary>the point styles of a marker curve, kept with the element's settings</summary>
        [XmlIgnore]
        public ArrayList m_PointStyleCollection;

        /// <summary>a user may set the label's alignment of this element</summary>
        public bool CanOverrideLabelAlignment() { return m_UserAdjustable && !m_SkipLevel; }
        #endregion

        #region copies
        /// <summary>takes the settings of the single adjustable section of a record, keeping this id</summary>
        public void SetInnerProperties(CGraphElementProperties inner) { CopyFromDefaults(inner); }
        /// <summary>takes every setting of the upgraded clone</summary>
        public void m_DirtyAppliedProperties(CGraphElementProperties upgraded) { CopyFrom(upgraded); }
        /// <summary>takes the session-only values of other: the shift and the visibility switches</summary>
        public void CopyTemporaryProperties(CGraphElementProperties other)
        {
            ShiftFactor = other.ShiftFactor;
            m_Visible = other.m_Visible;
            Active = other.Active;
        }
        #endregion
    }
}

using System;
using System.Collections;
using System.Drawing;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using RenvaRex;

namespace LorraTix
{
    /// <summary>
    /// The display settings of one graph element, or the defaults of a device kind: line pen,
    /// fill, label, visibility, the element type it belongs to and the settings of its
    /// sub-elements (children, by slot). Device kinds keep extra values of their own in
    /// m_ExtraProps.
    /// </summary>
    [Serializable]
    public partial class CGraphElementProperties : ICloneable
    {
        [XmlIgnore]
        internal static readonly float s_CurrentVersion = CGraphProperties.s_CurrentVersion;

        [XmlIgnore]
        public float m_Version = s_CurrentVersion;
        [XmlElement("DisplayName")]
        public string m_DisplayName = string.Empty;
        [XmlIgnore]
        public Type m_ElementType;
        /// <summary>an element's DBID, or the device name for the defaults of a device kind</summary>
        [XmlIgnore]
        public object m_DBID = RenvaRex.DBID.DefaultDBID;
        [XmlElement("Label")]
        public CLabelProperties m_LabelProperties = new CLabelProperties();
        [XmlElement("LinePen")]
        public CPenProperties m_LinePenProperties = new CPenProperties(Color.Black, LORDELINLineStyleEnum.Solid, 1.0f);
        [XmlElement("FillBrush")]
        public CBrushProperties m_FillBrushProperties = new CBrushProperties(Color.White);
        [XmlIgnore]
        public CGraphElementColorsTableEntry ColorTableEntry;
        [XmlIgnore]
        public Hashtable m_ExtraProps;
        [XmlArray("Children"), XmlArrayItem("Child", typeof(CGraphElementProperties))]
        public ArrayList m_ChildProps;

        public bool m_Visible = true;
        public bool m_GroundVisible = true;
        public bool m_PhaseVisible = true;
        public bool m_UserAdjustable = true;
        public bool m_SkipLevel = false;
        public bool m_AcceptParentChanges = false;
        public bool m_IsFilledShape = false;
        public bool m_InEditableCommonSettingList = true;
        public bool m_IsGroupNode = false;
        public bool m_SingleSelectable = false;
        public bool CustomizedColor = false;
        public LabelDisplayOrder DefaultLabelDisplayOrder = LabelDisplayOrder.Default;

        public CGraphElementProperties()
        {
        }

        public CGraphElementProperties(string name, string displayName, CGraphElementColorsTableEntry colors, Type elementType)
            : this(name, displayName, colors, new string[0], new string[0], elementType)
        {
        }

        public CGraphElementProperties(string name, string displayName, CGraphElementColorsTableEntry colors, string[] labelFormats, Type elementType)
            : this(name, displayName, colors, labelFormats, new string[0], elementType)
        {
        }

        /// <param name="labelFormats">the label's format lines</param>
        /// <param name="idFormats">the format lines of the label's ID part</param>
        public CGraphElementProperties(string name, string displayName, CGraphElementColorsTableEntry colors, string[] labelFormats, string[] idFormats, Type elementType)
        {
            m_DBID = name;
            m_DisplayName = displayName;
            m_ElementType = elementType;
            ColorTableEntry = colors;
            m_LabelProperties.SetFormatText(labelFormats);
            m_LabelProperties.SetIDFormatText(idFormats);
        }

        public CGraphElementProperties(string name, Color lineColor, LORDELINLineStyleEnum style, float width, string[] labelFormats, Type elementType)
        {
            m_DBID = name;
            m_DisplayName = name;
            m_ElementType = elementType;
            m_LinePenProperties = new CPenProperties(lineColor, style, width);
            m_LabelProperties.SetFormatText(labelFormats);
        }

        public CGraphElementProperties(string name, string displayName, Color lineColor, Color fillColor, string[] labelFormats, Type elementType)
        {
            m_DBID = name;
            m_DisplayName = displayName;
            m_ElementType = elementType;
            m_LinePenProperties = new CPenProperties(lineColor, LORDELINLineStyleEnum.Solid, 1.0f);
            m_FillBrushProperties = new CBrushProperties(fillColor);
            m_LabelProperties.SetFormatText(labelFormats);
        }

        [XmlAttribute("Version")]
        public float Version
        {
            get { return Math.Max(m_Version, s_CurrentVersion); }
            set { m_Version = value; }
        }

        /// <summary>the element type by its full name, for the XML form</summary>
        [XmlAttribute("ElementType")]
        public string ElementTypeName
        {
            get { return null == m_ElementType ? null : m_ElementType.FullName; }
            set { m_ElementType = null == value ? null : typeof(CGraphElementProperties).Assembly.GetType(value); }
        }

        /// <summary>the key for the XML form: "gid,iid" for a DBID, else the device name after "name:"</summary>
        [XmlAttribute("Key")]
        public string DBIDText
        {
            get { RenvaRex.DBID id = m_DBID as RenvaRex.DBID; return null != id ? id.gid + "," + id.iid : "name:" + m_DBID; }
            set { m_DBID = value.StartsWith("name:") ? (object)value.Substring(5) : RenvaRex.DBID.Parse(value); }
        }

        /// <summary>the device name of a device kind's defaults</summary>
        [XmlIgnore]
        public string DeviceKey
        {
            get { return m_DBID as string ?? string.Empty; }
            set { m_DBID = value; }
        }

        #region children
        public int ChildCount
        {
            get { return null == m_ChildProps ? 0 : m_ChildProps.Count; }
        }

        internal int emb()
        {
            return ChildCount;
        }

        /// <summary>the child in slot i, or null</summary>
        public CGraphElementProperties GetChild(int i)
        {
            return (0 <= i && i < ChildCount) ? m_ChildProps[i] as CGraphElementProperties : null;
        }

        public CGraphElementProperties GetChildProperties(int i) { return GetChild(i); }
        public CGraphElementProperties GetPropertyAt(int i) { return GetChild(i); }
        public CGraphElementProperties ChildProps(int i) { return GetChild(i); }
        internal CGraphElementProperties ely(int i) { return GetChild(i); }

        public void AddChild(CGraphElementProperties child)
        {
            if (null == m_ChildProps) m_ChildProps = new ArrayList();
            m_ChildProps.Add(child);
        }

        /// <summary>puts child into slot i; the slots before it are filled with null as needed</summary>
        public void AddChild(CGraphElementProperties child, int i)
        {
            SetPropertyAt(child, i);
        }

        public void SetPropertyAt(CGraphElementProperties child, int i)
        {
            if (null == m_ChildProps) m_ChildProps = new ArrayList();
            while (m_ChildProps.Count <= i) m_ChildProps.Add(null);
            m_ChildProps[i] = child;
        }

        internal void a(CGraphElementProperties child, int i)
        {
            SetPropertyAt(child, i);
        }

        /// <summary>replaces the child of the same display name and element type, or adds it</summary>
        internal void ReplaceOrAddChild(CGraphElementProperties child)
        {
            for (int i = 0; i < ChildCount; i++)
            {
                CGraphElementProperties c = GetChild(i);
                if (null != c && c.m_DisplayName == child.m_DisplayName && c.m_ElementType == child.m_ElementType)
                {
                    m_ChildProps[i] = child;
                    return;
                }
            }
            AddChild(child);
        }
        #endregion

        #region drawing
        /// <summary>a new pen of the line settings (the caller disposes it)</summary>
        public Pen GetPen()
        {
            return m_LinePenProperties.GetPen();
        }

        public Pen GetLinePen() { return GetPen(); }

        /// <summary>a new brush of the fill settings (the caller disposes it)</summary>
        public Brush GetFillBrush()
        {
            return m_FillBrushProperties.GetBrush();
        }

        public void SetLineColor(Color color)
        {
            m_LinePenProperties.SetColor(color);
            CustomizedColor = true;
        }
        #endregion

        #region label states
        public CheckState LabelDisplayOrderState
        {
            get
            {
                if (LabelDisplayOrder.Default == DefaultLabelDisplayOrder) return CheckState.Indeterminate;
                return LabelDisplayOrder.Front == DefaultLabelDisplayOrder ? CheckState.Checked : CheckState.Unchecked;
            }
        }

        public CheckState SolidLabelBackgroundState
        {
            get { return m_LabelProperties.m_SolidBackground ? CheckState.Checked : CheckState.Unchecked; }
        }
        #endregion

        /// <summary>
        /// takes the plot-wide label settings of graphProps where this element's defaults leave
        /// them open
        /// </summary>
        public void SyncronizeToGraphProperties(CGraphProperties graphProps, CGraphElementProperties props)
        {
            if (LabelDisplayOrder.Default == props.DefaultLabelDisplayOrder)
            {
                props.DefaultLabelDisplayOrder = graphProps.GetDefaultLabelDisplayOrder();
            }
        }

        /// <summary>takes every setting of other (deep)</summary>
        public void CopyFrom(CGraphElementProperties other)
        {
            if (ReferenceEquals(this, other)) return;
            CGraphElementProperties copy = other.Clone() as CGraphElementProperties;
            foreach (System.Reflection.FieldInfo f in typeof(CGraphElementProperties).GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic))
            {
                f.SetValue(this, f.GetValue(copy));
            }
        }

        /// <summary>an element copying another's settings keeps its own id (a clone starts with the default id)</summary>
        public void Copy(CGraphElementProperties other) { object id = m_DBID; CopyFrom(other); m_DBID = id; }

        /// <summary>a deep copy; the colour table entry stays shared</summary>
        public object Clone()
        {
            CGraphElementProperties copy = MemberwiseClone() as CGraphElementProperties;
            RenvaRex.DBID id = m_DBID as RenvaRex.DBID;
            if (null != id) copy.m_DBID = new RenvaRex.DBID(id.gid, id.iid);
            copy.m_LabelProperties = m_LabelProperties.Clone() as CLabelProperties;
            copy.m_LinePenProperties = m_LinePenProperties.Clone() as CPenProperties;
            copy.m_FillBrushProperties = m_FillBrushProperties.Clone() as CBrushProperties;
            if (null != m_ExtraProps) copy.m_ExtraProps = m_ExtraProps.Clone() as Hashtable;
            if (null != m_ChildProps)
            {
                copy.m_ChildProps = new ArrayList();
                foreach (CGraphElementProperties child in m_ChildProps)
                {
                    copy.m_ChildProps.Add(null == child ? null : child.Clone());
                }
            }
            return copy;
        }
    }
}

using System;
using System.Collections;
using System.Xml.Serialization;

namespace LorraTix
{
    /// <summary>
    /// The label of a graph element: the format lines shown in it (tags such as a setting name,
    /// filled in by the label templates), its font and what it shows. The ID line and the lines
    /// forced on every label have properties of their own.
    /// </summary>
    [Serializable]
    public partial class CLabelProperties : ICloneable
    {
        [XmlIgnore]
        internal float m_Version = CGraphElementProperties.s_CurrentVersion;
        [XmlArray("Formats"), XmlArrayItem("Format", typeof(string))]
        public ArrayList m_FormatText = new ArrayList();
        /// <summary>the format lines that are kept but not shown</summary>
        [XmlArray("Hidden"), XmlArrayItem("Format", typeof(string))]
        public ArrayList m_HiddenFormats = new ArrayList();
        [XmlElement("Font")]
        public CFontProperties m_Font = new CFontProperties("Arial", 8.0f);
        [XmlElement("SolidBackground")]
        public bool m_SolidBackground = false;
        [XmlElement("Enabled")]
        public bool m_Enabled = true;
        [XmlElement("ShowSetting")]
        public bool m_ShowSetting = true;
        [XmlElement("ShowID")]
        public bool m_ShowID = true;
        [XmlElement("EnableArrow")]
        public bool m_EnableArrow = true;
        [XmlElement("ID")]
        public CLabelProperties m_IDProperties;
        [XmlElement("Forced")]
        public CLabelProperties m_ForcedProperties;
        /// <summary>where the label sits and how it is drawn (location, arrow, display order)</summary>
        [XmlElement("Base")]
        public CBaseLabelProperties m_BaseProperty = new CBaseLabelProperties();
        /// <summary>the labels of the element's parts, gathered while the graph runs</summary>
        [XmlIgnore]
        public ArrayList m_LabelProperties = new ArrayList();

        public CLabelProperties() : this(true)
        {
        }

        /// <param name="withParts">false for the ID and forced parts, which have none of their own</param>
        public CLabelProperties(bool withParts)
        {
            if (withParts)
            {
                m_IDProperties = new CLabelProperties(false);
                m_ForcedProperties = new CLabelProperties(false);
            }
        }

        [XmlAttribute("Version")]
        public float Version
        {
            get { return Math.Max(m_Version, CGraphElementProperties.s_CurrentVersion); }
            set { m_Version = value; }
        }

        [XmlIgnore]
        public bool Enabled
        {
            get { return m_Enabled; }
            set { m_Enabled = value; }
        }

        [XmlIgnore]
        public bool ShowSetting
        {
            get { return m_ShowSetting; }
            set { m_ShowSetting = value; }
        }

        [XmlIgnore]
        public bool ShowID
        {
            get { return m_ShowID; }
            set { m_ShowID = value; }
        }

        [XmlIgnore]
        public bool EnableArrow
        {
            get { return m_EnableArrow; }
            set { m_EnableArrow = value; }
        }

        public void SetFormatText(string[] formats)
        {
            m_FormatText = new ArrayList(null == formats ? new string[0] : formats);
        }

        public void SetIDFormatText(string[] formats)
        {
            m_IDProperties.SetFormatText(formats);
        }

        public string[] GetIDFormatText()
        {
            return m_IDProperties.m_FormatText.ToArray(typeof(string)) as string[];
        }

        /// <summary>the label's shown format lines joined line by line</summary>
        public string GetLabelText()
        {
            ArrayList shown = new ArrayList();
            foreach (string format in m_FormatText)
            {
                if (!m_HiddenFormats.Contains(format)) shown.Add(format);
            }
            return string.Join(Environment.NewLine, shown.ToArray(typeof(string)) as string[]);
        }

        /// <summary>adds the lines of all not yet in the label, shown only when in enabled; true when lines were added</summary>
        public bool Union(string[] all, string[] enabled)
        {
            bool changed = false;
            foreach (string format in all)
            {
                if (m_FormatText.Contains(format)) continue;
                m_FormatText.Add(format);
                if (Array.IndexOf(enabled, format) < 0) m_HiddenFormats.Add(format);
                changed = true;
            }
            return changed;
        }

        /// <summary>adds the lines of both lists not yet in the label, shown; true when lines were added</summary>
        public bool MergeTags(string[] formats, string[] moreFormats)
        {
            int count = m_FormatText.Count;
            Add(formats, moreFormats);
            return count != m_FormatText.Count;
        }

        public bool AddFormats(string[] formats, string[] moreFormats) { return MergeTags(formats, moreFormats); }

        /// <summary>an empty label gets the lines of labels, shown when in defaults; true when filled</summary>
        public bool FillDefaultLabel(string[] labels, string[] defaults)
        {
            if (0 < m_FormatText.Count) return false;
            return Union(labels, defaults);
        }

        /// <summary>a label that still holds exactly the lines of previous gets the lines of current instead</summary>
        public bool ReplaceFormats(string[] previous, string[] current)
        {
            if (m_FormatText.Count != previous.Length) return false;
            for (int i = 0; i < previous.Length; i++)
            {
                if (!previous[i].Equals(m_FormatText[i])) return false;
            }
            SetFormatText(current);
            m_HiddenFormats.Clear();
            return true;
        }

        public bool ReplaceFormatStrings(string[] previous, string[] current) { return ReplaceFormats(previous, current); }

        /// <summary>replaces the tag text oldTag by newTag in every line; true when a line changed</summary>
        public bool Replace(string oldTag, string newTag)
        {
            bool changed = false;
            for (int i = 0; i < m_FormatText.Count; i++)
            {
                string format = (string)m_FormatText[i];
                if (format.Contains(oldTag))
                {
                    m_FormatText[i] = format.Replace(oldTag, newTag);
                    changed = true;
                }
            }
            for (int i = 0; i < m_HiddenFormats.Count; i++)
            {
                m_HiddenFormats[i] = ((string)m_HiddenFormats[i]).Replace(oldTag, newTag);
            }
            return changed;
        }

        /// <summary>removes the lines of remove that are not also in keep; true when lines were removed</summary>
        public bool RemoveLabels(string[] remove, string[] keep)
        {
            bool changed = false;
            foreach (string format in remove)
            {
                if (Array.IndexOf(keep, format) >= 0 || !m_FormatText.Contains(format)) continue;
                m_FormatText.Remove(format);
                m_HiddenFormats.Remove(format);
                changed = true;
            }
            return changed;
        }

        /// <summary>each line of all is shown when in visible and hidden otherwise; true when one changed</summary>
        public bool SetAllVisibilityStatus(string[] all, string[] visible)
        {
            bool changed = false;
            foreach (string format in all)
            {
                bool hide = Array.IndexOf(visible, format) < 0;
                if (hide == m_HiddenFormats.Contains(format)) continue;
                if (hide) m_HiddenFormats.Add(format); else m_HiddenFormats.Remove(format);
                changed = true;
            }
            return changed;
        }

        /// <summary>adds the format lines not yet in the label; true when one was added</summary>
        public bool Add(string[] formats)
        {
            bool added = false;
            foreach (string format in formats)
            {
                if (!m_FormatText.Contains(format))
                {
                    m_FormatText.Add(format);
                    added = true;
                }
            }
            return added;
        }

        /// <summary>adds the format lines of both lists not yet in the label; true when one was added</summary>
        public bool Add(string[] formats, string[] moreFormats)
        {
            bool added = Add(formats);
            return Add(moreFormats) | added;
        }

        /// <summary>takes every setting of other (deep)</summary>
        public void Copy(CLabelProperties other)
        {
            if (ReferenceEquals(this, other)) return;
            CLabelProperties copy = other.Clone() as CLabelProperties;
            m_Version = copy.m_Version;
            m_FormatText = copy.m_FormatText;
            m_HiddenFormats = copy.m_HiddenFormats;
            m_Font = copy.m_Font;
            m_SolidBackground = copy.m_SolidBackground;
            m_Enabled = copy.m_Enabled;
            m_ShowSetting = copy.m_ShowSetting;
            m_ShowID = copy.m_ShowID;
            m_EnableArrow = copy.m_EnableArrow;
            m_IDProperties = copy.m_IDProperties;
            m_ForcedProperties = copy.m_ForcedProperties;
            m_BaseProperty = copy.m_BaseProperty;
        }

        public object Clone()
        {
            CLabelProperties copy = MemberwiseClone() as CLabelProperties;
            copy.m_FormatText = new ArrayList(m_FormatText);
            copy.m_HiddenFormats = new ArrayList(m_HiddenFormats);
            copy.m_Font = m_Font.Clone() as CFontProperties;
            copy.m_BaseProperty = m_BaseProperty.CreateCopy();
            copy.m_LabelProperties = new ArrayList();
            if (null != m_IDProperties) copy.m_IDProperties = m_IDProperties.Clone() as CLabelProperties;
            if (null != m_ForcedProperties) copy.m_ForcedProperties = m_ForcedProperties.Clone() as CLabelProperties;
            return copy;
        }
    }
}

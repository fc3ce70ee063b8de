using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.Xml.Serialization;
using RenvaRex;

namespace LorraTix
{
    /// <summary>
    /// The element properties of a plot: one CGraphElementProperties a key, the key being an
    /// element's DBID (its own settings) or a device name (the defaults of that device kind).
    /// Keeps the order in which the entries were added.
    /// </summary>
    [Serializable]
    public class CGraphElementPropertiesTable : ISerializable
    {
        [XmlIgnore]
        public Hashtable m_GraphElementProps = new Hashtable();
        [XmlIgnore]
        public ArrayList m_GraphElementOrder = new ArrayList();
        [XmlIgnore]
        internal float m_Version = CGraphProperties.s_CurrentVersion;
        [XmlIgnore]
        internal bool m_Updated;

        public CGraphElementPropertiesTable()
        {
        }

        /// <summary>one entry of the XML form: the key as text (a DBID as "gid,iid") and its properties</summary>
        public class Entry
        {
            [XmlAttribute("Key")] public string Key;
            [XmlAttribute("IsDBID")] public bool IsDBID;
            [XmlElement("Properties")] public CGraphElementProperties Properties;
        }

        [XmlAttribute("Version")]
        public float Version
        {
            get { return Math.Max(m_Version, CGraphProperties.s_CurrentVersion); }
            set { m_Version = value; }
        }

        [XmlArray("Elements"), XmlArrayItem("Element")]
        public Entry[] Entries
        {
            get
            {
                List<Entry> entries = new List<Entry>();
                foreach (object key in m_GraphElementOrder)
                {
                    DBID id = key as DBID;
                    entries.Add(new Entry { Key = null != id ? id.gid + "," + id.iid : key.ToString(), IsDBID = null != id, Properties = m_GraphElementProps[key] as CGraphElementProperties });
                }
                return entries.ToArray();
            }
            set
            {
                Reset();
                if (null == value) return;
                foreach (Entry e in value)
                {
                    Add(e.IsDBID ? (object)DBID.Parse(e.Key) : e.Key, e.Properties);
                }
            }
        }

        protected CGraphElementPropertiesTable(SerializationInfo si, StreamingContext context)
        {
            m_Version = CGraphProperties.GetVersion(si);
            object[] keys = (object[])si.GetValue("Keys", typeof(object[]));
            CGraphElementProperties[] values = (CGraphElementProperties[])si.GetValue("Values", typeof(CGraphElementProperties[]));
            for (int i = 0; i < keys.Length; i++)
            {
                Add(keys[i], values[i]);
            }
        }

        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        public void GetObjectData(SerializationInfo si, StreamingContext context)
        {
            si.AddValue("Version", Version);
            si.AddValue("Keys", m_GraphElementOrder.ToArray());
            si.AddValue("Values", PropArray);
        }

        public CGraphElementProperties this[object key]
        {
            get { return Get(key); }
            set
            {
                if (!m_GraphElementProps.ContainsKey(key))
                {
                    m_GraphElementOrder.Add(key);
                }
                m_GraphElementProps[key] = value;
                m_Updated = true;
            }
        }

        public int Count
        {
            get { return m_GraphElementProps.Count; }
        }

        /// <summary>the properties in the order they were added</summary>
        public CGraphElementProperties[] PropArray
        {
            get
            {
                CGraphElementProperties[] props = new CGraphElementProperties[m_GraphElementOrder.Count];
                for (int i = 0; i < props.Length; i++)
                {
                    props[i] = m_GraphElementProps[m_GraphElementOrder[i]] as CGraphElementProperties;
                }
                return props;
            }
        }

        public void Add(object key, CGraphElementProperties props)
        {
            this[key] = props;
        }

        public bool ContainsKey(object key)
        {
            return null != key && m_GraphElementProps.ContainsKey(key);
        }

        public bool Contains(object key) { return ContainsKey(key); }
        public bool ContainsID(DBID id) { return ContainsKey(id); }
        public bool ContainsElement(DBID id) { return ContainsKey(id); }
        internal bool emg(DBID id) { return ContainsKey(id); }

        /// <summary>the properties under the key, or null</summary>
        public CGraphElementProperties Get(object key)
        {
            return null == key ? null : m_GraphElementProps[key] as CGraphElementProperties;
        }

        public CGraphElementProperties GetByID(DBID id) { return Get(id); }
        public CGraphElementProperties GetElement(DBID id) { return Get(id); }
        public CGraphElementProperties GetProperties(DBID id) { return Get(id); }
        public CGraphElementProperties GetValue(DBID id) { return Get(id); }
        public CGraphElementProperties Find(DBID id) { return Get(id); }
        internal CGraphElementProperties a(DBID id) { return Get(id); }

        /// <summary>the defaults of a device kind, by its device name</summary>
        public CGraphElementProperties Properties(string deviceName) { return Get(deviceName); }

        public IDictionaryEnumerator GetEnumerator()
        {
            return m_GraphElementProps.GetEnumerator();
        }

        public void Remove(object key)
        {
            if (m_GraphElementProps.ContainsKey(key))
            {
                m_GraphElementProps.Remove(key);
                m_GraphElementOrder.Remove(key);
                m_Updated = true;
            }
        }

        /// <summary>removes every entry whose DBID equals id (a wildcard gid matches any gid)</summary>
        /// <summary>an element's key (a DBID) or a device name</summary>
        public void RemoveEquivalent(object key)
        {
            if (key is DBID) RemoveEquivalent((DBID)key); else Remove(key);
        }

        public void RemoveEquivalent(DBID id)
        {
            foreach (object key in m_GraphElementOrder.ToArray())
            {
                if (key is DBID && id.Equals(key))
                {
                    Remove(key);
                }
            }
        }

        public void Reset()
        {
            m_GraphElementProps.Clear();
            m_GraphElementOrder.Clear();
            m_Updated = true;
        }

        public void ClearUpdatedFlag()
        {
            m_Updated = false;
        }

        public float GetVersion()
        {
            return m_Version;
        }

        /// <summary>adds the entries of other that this table lacks</summary>
        public void MergeFrom(CGraphElementPropertiesTable other)
        {
            foreach (object key in other.m_GraphElementOrder)
            {
                if (!ContainsKey(key))
                {
                    Add(key, other.Get(key).Clone() as CGraphElementProperties);
                }
            }
        }

        /// <summary>takes a copy of every entry of source, keeping this table's own other entries</summary>
        public void AssignAttributes(CGraphElementPropertiesTable source)
        {
            foreach (object key in source.m_GraphElementOrder)
            {
                this[key] = source.Get(key).Clone() as CGraphElementProperties;
            }
        }

        /// <summary>becomes a copy of source</summary>
        public void SetValue(CGraphElementPropertiesTable source)
        {
            if (ReferenceEquals(this, source)) return;
            Reset();
            AssignAttributes(source);
            m_Version = source.m_Version;
        }

        /// <summary>every entry drops its own colour, so the colour table's colours apply again</summary>
        public void ApplyDefaults()
        {
            foreach (CGraphElementProperties props in PropArray)
            {
                if (null != props) props.CustomizedColor = false;
            }
        }

        /// <summary>
        /// the defaults that were changed from oldDefaults to defaults are passed on to the
        /// entries that still hold the old value
        /// </summary>
        public void SyncronizeToDefaultChanges(CGraphElementPropertiesTable defaults, CGraphElementPropertiesTable oldDefaults, ref bool changed)
        {
            foreach (object key in defaults.m_GraphElementOrder)
            {
                CGraphElementProperties oldDefault = oldDefaults.Get(key);
                CGraphElementProperties newDefault = defaults.Get(key);
                CGraphElementProperties current = Get(key);
                if (null != current && null != oldDefault && SameSettings(current, oldDefault) && !SameSettings(current, newDefault))
                {
                    this[key] = newDefault.Clone() as CGraphElementProperties;
                    changed = true;
                }
            }
        }

        private static bool SameSettings(CGraphElementProperties a, CGraphElementProperties b)
        {
            if (null == a || null == b) return ReferenceEquals(a, b);
            XmlSerializer serializer = new XmlSerializer(typeof(CGraphElementProperties));
            System.IO.StringWriter wa = new System.IO.StringWriter(), wb = new System.IO.StringWriter();
            serializer.Serialize(wa, a);
            serializer.Serialize(wb, b);
            return wa.ToString() == wb.ToString();
        }

        /// <summary>device kinds missing from this table get the given defaults</summary>
        public void SyncronizeToDefaultChanges(CGraphElementPropertiesTable oldDefaults, ref bool changed)
        {
            foreach (object key in oldDefaults.m_GraphElementOrder)
            {
                if (key is string && !ContainsKey(key))
                {
                    Add(key, oldDefaults.Get(key).Clone() as CGraphElementProperties);
                    changed = true;
                }
            }
        }

        /// <summary>entries of an older version are brought to the current one</summary>
        public void SyncronizeDefaults(ref bool changed)
        {
            foreach (CGraphElementProperties props in PropArray)
            {
                if (null != props && props.m_Version < CGraphElementProperties.s_CurrentVersion)
                {
                    props.m_Version = CGraphElementProperties.s_CurrentVersion;
                    changed = true;
                }
            }
            if (m_Version < CGraphProperties.s_CurrentVersion)
            {
                m_Version = CGraphProperties.s_CurrentVersion;
                changed = true;
            }
        }

        /// <summary>each entry takes its colours from the colour table entry of its device name</summary>
        public void SynchColorTable(CGraphProperties graphProps)
        {
            if (null == graphProps.m_GraphElementColorProps) return;
            foreach (CGraphElementProperties props in PropArray)
            {
                if (null == props || null == props.ColorTableEntry) continue;
                CGraphElementColorsTableEntry entry = graphProps.FindColorEntryByDeviceName(props.ColorTableEntry.m_DeviceName);
                if (null != entry)
                {
                    props.ColorTableEntry = entry;
                }
            }
        }

        /// <summary>entries saved under an element id that was replaced move to the new id</summary>
        public void Remap(Dictionary<DBID, DBID> idMap)
        {
            foreach (object key in m_GraphElementOrder.ToArray())
            {
                DBID id = key as DBID;
                DBID newId;
                if (null != id && idMap.TryGetValue(id, out newId))
                {
                    CGraphElementProperties props = Get(key);
                    int index = m_GraphElementOrder.IndexOf(key);
                    m_GraphElementProps.Remove(key);
                    m_GraphElementOrder[index] = newId;
                    m_GraphElementProps[newId] = props;
                    props.m_DBID = newId;
                }
            }
        }
    }
}

using System;
using System.Collections;
using System.Reflection;
using System.Xml.Serialization;

namespace BrivoLor
{
    /// <summary>
    /// The circuit-level part of a UGS rule: up to CircuitLevelMax.Max levels, each with whether it
    /// is used, its name, the conduit type and size laid at that level, and its distance to each
    /// other level. A value that changes after it was first set raises its CircuitLevelBits bit.
    /// </summary>
    [Serializable, Obfuscation(Exclude = true)]
    public class CircuitLevelRule : CheckedRule
    {
        protected UInt32 m_NeedsToBeVerified = 0xFFFFFFFF;
        protected ArrayList m_CircuitLevelList = new ArrayList();

        public CircuitLevelRule()
        {
        }

        [XmlAttribute("NeedsToBeVerified")]
        public uint NeedsToBeVerified
        {
            get { return m_NeedsToBeVerified; }
            set { m_NeedsToBeVerified = value; }
        }

        [XmlArrayItem("CircuitLevel", typeof(CircuitLevel)), XmlArray("CircuitLevelList")]
        public ArrayList CircuitLevelList
        {
            get { return m_CircuitLevelList; }
            set { m_CircuitLevelList = value; }
        }

        /// <summary>
        /// Resets the rule to CircuitLevelMax.Max unused levels named "Level 1" and up, each
        /// with the first conduit type and size and no distance to the other levels.
        /// </summary>
        public void DefaultData()
        {
            if (m_CircuitLevelList == null)
                m_CircuitLevelList = new ArrayList();
            m_CircuitLevelList.Clear();
            for (int i = 0; i < (int)CircuitLevelMax.Max; i++)
            {
                CircuitLevel level = new CircuitLevel();
                level.m_NameId = string.Format("Level {0}", i + 1);
                level.m_ConduitType = ConduitSizeRule.GetConduitTypeIDs[0];
                level.m_ConduitSize = ConduitSizeRule.GetConduitSizeIDs[0];
                for (int j = 0; j < (int)CircuitLevelMax.Max; j++)
                    level.m_DistanceToLevels.Add(0.0f);
                m_CircuitLevelList.Add(level);
            }
        }

        public void ResetNeedsToBeVerified()
        {
            m_NeedsToBeVerified = 0;
            foreach (CircuitLevel level in m_CircuitLevelList)
                level.ResetNeedsToBeVerified();
        }

        public bool IsNeedsToBeVerified(UGSRuleBits bit)
        {
            return (m_NeedsToBeVerified & (uint)bit) != 0;
        }

        public void SetNeedsToBeVerified(UGSRuleBits bit)
        {
            m_NeedsToBeVerified |= (uint)bit;
        }

        /// <summary>
        /// One circuit level.
        /// </summary>
        [Serializable, Obfuscation(Exclude = true)]
        public class CircuitLevel : CheckedRule
        {
            internal bool m_Available;
            internal string m_NameId;
            internal string m_ConduitType;
            internal string m_ConduitSize;
            internal ArrayList m_DistanceToLevels = new ArrayList();
            internal UInt32 m_NeedsToBeVerified = 0xFFFFFFFF;

            [XmlAttribute("NeedsToBeVerified")]
            public uint NeedsToBeVerified
            {
                get { return m_NeedsToBeVerified; }
                set { m_NeedsToBeVerified = value; }
            }

            [XmlAttribute("Available")]
            public bool Available
            {
                get { return m_Available; }
                set { if (value != m_Available) SetNeedsToBeVerified(CircuitLevelBits.Available); m_Available = value; }
            }

            [XmlAttribute("NameId")]
            public string NameId
            {
                get { return m_NameId; }
                set { if (m_NameId != null && value != m_NameId) SetNeedsToBeVerified(CircuitLevelBits.NameId); m_NameId = value; }
            }

            [XmlAttribute("ConduitType")]
            public string ConduitType
            {
                get { return m_ConduitType; }
                set { if (m_ConduitType != null && value != m_ConduitType) SetNeedsToBeVerified(CircuitLevelBits.ConduitType); m_ConduitType = value; }
            }

            [XmlAttribute("ConduitSize")]
            public string ConduitSize
            {
                get { return m_ConduitSize; }
                set { if (m_ConduitSize != null && value != m_ConduitSize) SetNeedsToBeVerified(CircuitLevelBits.ConduitSize); m_ConduitSize = value; }
            }

            [XmlArray("DistanceToLevels"), XmlArrayItem("Distance", typeof(float))]
            public ArrayList DistanceToLevels
            {
                get { return m_DistanceToLevels; }
                set { m_DistanceToLevels = value; }
            }

            /// <summary>
            /// Sets the distance to the level at index; a changed value raises DistanceToLevels.
            /// </summary>
            public void SetDistance(int index, float distance)
            {
                if ((float)m_DistanceToLevels[index] != distance)
                    SetNeedsToBeVerified(CircuitLevelBits.DistanceToLevels);
                m_DistanceToLevels[index] = distance;
            }

            public void ResetNeedsToBeVerified()
            {
                m_NeedsToBeVerified = 0;
            }

            public bool IsNeedsToBeVerified(CircuitLevelBits bit)
            {
                return (m_NeedsToBeVerified & (uint)bit) != 0;
            }

            public void SetNeedsToBeVerified(CircuitLevelBits bit)
            {
                m_NeedsToBeVerified |= (uint)bit;
            }
        }
    }
}

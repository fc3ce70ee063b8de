using System;
using System.Collections;
using System.Reflection;
using System.Xml.Serialization;

namespace BrivoLor
{
    /// <summary>
    /// One conduit size of one conduit type in a ConduitSizeRule: whether it may be used, its
    /// inner and outer diameter, wall thickness, and its distance to each of the 12 sizes (the
    /// row of the spacing table). A value that changes after it was first set raises its
    /// ConduitSizeBits bit.
    /// </summary>
    [Serializable, Obfuscation(Exclude = true)]
    public class ConduitSizeAvailable : CheckedRule
    {
        protected bool m_Available;
        protected float m_ID;
        protected float m_OD;
        protected float m_Thickness;
        protected ArrayList m_DistanceToConduitSize = new ArrayList();
        protected UInt32 m_NeedsToBeVerified = 0xFFFFFFFF;

        public ConduitSizeAvailable()
        {
        }

        public ConduitSizeAvailable(bool available, float id, float od, float thickness, ArrayList distanceToConduitSize)
        {
            m_Available = available;
            m_ID = id;
            m_OD = od;
            m_Thickness = thickness;
            m_DistanceToConduitSize = distanceToConduitSize;
        }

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
            set
            {
                if (value != m_Available)
                    SetNeedsToBeVerified(ConduitSizeBits.Available);
                m_Available = value;
            }
        }

        [XmlAttribute("ID")]
        public float ID
        {
            get { return m_ID; }
            set
            {
                if (value != m_ID)
                    SetNeedsToBeVerified(ConduitSizeBits.ID);
                m_ID = value;
            }
        }

        [XmlAttribute("OD")]
        public float OD
        {
            get { return m_OD; }
            set
            {
                if (value != m_OD)
                    SetNeedsToBeVerified(ConduitSizeBits.OD);
                m_OD = value;
            }
        }

        [XmlAttribute("Thickness")]
        public float Thickness
        {
            get { return m_Thickness; }
            set
            {
                if (value != m_Thickness)
                    SetNeedsToBeVerified(ConduitSizeBits.Thickness);
                m_Thickness = value;
            }
        }

        [XmlArray("DistanceToConduitSize"), XmlArrayItem("Distance", typeof(float))]
        public ArrayList DistanceToConduitSize
        {
            get { return m_DistanceToConduitSize; }
            set { m_DistanceToConduitSize = value; }
        }

        /// <summary>
        /// Sets the distance to the size at index; a changed value raises DistanceToConduitSize.
        /// </summary>
        public void SetDistance(int index, float distance)
        {
            if ((float)m_DistanceToConduitSize[index] != distance)
                SetNeedsToBeVerified(ConduitSizeBits.DistanceToConduitSize);
            m_DistanceToConduitSize[index] = distance;
        }

        public void ResetNeedsToBeVerified()
        {
            m_NeedsToBeVerified = 0;
        }

        public bool IsNeedsToBeVerified(ConduitSizeBits bit)
        {
            return (m_NeedsToBeVerified & (uint)bit) != 0;
        }

        public void SetNeedsToBeVerified(ConduitSizeBits bit)
        {
            m_NeedsToBeVerified |= (uint)bit;
        }
    }
}

/*
 * Identifies a database entry by a gid and an iid. The gid value WildCardGID stands for any gid.
 * Equals, CompareTo and Copy all honour the wildcard, so two DBIDs with the same iid count as
 * equal when either gid is the wildcard. GetHashCode uses only the iid so that such pairs hash
 * alike. A shared DefaultDBID holds LocalGID and DefaultIID, and the gid and iid property setters
 * leave it unchanged.
 */
using System;

using System.Xml.Serialization;

namespace RenvaRex
{
    /// <summary>
    /// Database IDentifier
    /// </summary>
    [Serializable]
    public partial class DBID : IComparable
    {
        /// <summary>
        /// destination dababase id (or wild card)
        /// </summary>
        [XmlIgnore] 
        public UInt32 m_gid;
        /// <summary>
        /// instance identifier
        /// </summary>
        [XmlIgnore] 
        public UInt32 m_iid;

        /// <summary>
        /// ctor
        /// </summary>
        /// <param name="g">remote database id</param>
        /// <param name="i">remote instance id</param>
        public DBID(UInt32 g, UInt32 i)
        {
            m_gid = g;
            m_iid = i;
        }

        /// <summary>
        /// ctor
        /// </summary>
        public DBID()
        {
            m_gid = 0;
            m_iid = 0;
        }

        /// <summary>
        /// reference to, and sharable dbid equal to ( 0x85140001 , 32 )
        /// </summary>
        public static DBID DefaultDBID
        {
            get
            {
                return s_DefaultDBID;
            }
        }

        /// <summary>
        /// copy another DBID value
        /// </summary>
        /// <param name="Other"></param>
        public void Copy(DBID Other)
        {
            m_iid = Other.m_iid;
            // The iid is always copied. The gid is copied unless the source gid is the wildcard
            // and this one is not, so a wildcard never replaces a concrete gid; e.g. (5,1) copying
            // (WildCardGID,2) becomes (5,2).
            if ((WildCardGID != Other.m_gid) || (WildCardGID == m_gid))
            {
                m_gid = Other.m_gid;
            }
        }

        /// <summary>
        /// compare me
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public int CompareTo(object obj)
        {
            if (obj is DBID)
            {
                DBID other = (DBID)obj;
                int ret = 0;

                // Gids are compared only when neither is the wildcard, otherwise ordering rests on
                // the iid alone; e.g. (WildCardGID,3) against (7,3) gives 0.
                if ( ( m_gid != WildCardGID ) && ( other.m_gid != WildCardGID ) )
                    ret = this.m_gid.CompareTo(other.m_gid);
                if (ret == 0)
                    ret = this.m_iid.CompareTo(other.m_iid);
                return ret;
            }
            // Any non-DBID argument, null included, throws ArgumentException.
            throw new ArgumentException("object is not a DBID");
        }

        /// <summary>
        /// equality; a wildcard gid matches any gid
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            bool ret = obj is DBID;
            if (ret)
            {
                ret = ((m_gid == ((DBID)obj).m_gid) || (m_gid == WildCardGID) || (((DBID)obj).m_gid == WildCardGID)) 
                    && (m_iid == ((DBID)obj).m_iid);
            }
            return ret;
        }

        /// <summary>
        /// is an explicit database id 
        /// </summary>
        /// <returns></returns>
        public bool IsExplicit()
        {
            // Explicit requires a nonzero gid that is not the wildcard and a nonzero iid other
            // than DefaultIID; e.g. (LocalGID,33) is explicit, while DefaultDBID is not.
            return ((0 < m_iid) && (0 < m_gid) && (DefaultIID != m_iid) && (WildCardGID != m_gid));
        }

        /// <summary>
        /// is the local database id
        /// </summary>
        /// <returns></returns>
        public bool IsLocal()
        {
            return (m_gid == LocalGID);
        }

        /// <summary>
        /// is a valid database id
        /// </summary>
        /// <returns></returns>
        public bool IsValid()
        {
            // Unlike IsExplicit, this accepts DefaultIID and every iid above it but none below;
            // e.g. (1,32) is valid and (1,31) is not.
            return ((0 < m_gid) && (DefaultIID <= m_iid) && (WildCardGID != m_gid));
        }

        /// <summary>
        /// identity role in life not targeted
        /// </summary>
        /// <returns>valid hashcode</returns>
        public override int GetHashCode()
        {
            return this.m_iid.GetHashCode();
        }

        /// <summary>
        /// gid property accessor/mutator
        /// </summary>
        public UInt32 gid
        {
            get
            {
                return m_gid;
            }

            set
            {
                // Assignments made through this setter to the shared DefaultDBID are silently
                // ignored; the same rule applies to iid.
                if (this != DBID.DefaultDBID)
                {
                    m_gid = value;
                }
            }
        }

        /// <summary>
        /// iid property accessor/mutator
        /// </summary>
        public UInt32 iid
        {
            get
            {
                return m_iid;
            }

            set
            {
                if (this != DBID.DefaultDBID)
                {
                    m_iid = value;
                }
            }
        }

        /// <summary>
        /// dump object state to string
        /// </summary>
        /// <returns>"DBID(gid,iid)" as a string</returns>
        public override string ToString()
        {
            // Reads through the properties, so both ids are printed in decimal.
            return String.Format("DBID({0},{1})", this.gid, this.iid);
        }        

        /// <summary>
        /// sane iid value to indicated unwritten? value
        /// </summary>
        [NonSerialized]
        internal static readonly UInt32 DefaultIID = 32;

        /// <summary>
        /// unique GID on a per LIM basis
        /// </summary>
        [NonSerialized]
        internal static readonly UInt32 LocalGID = 0x85140001;

        /// <summary>
        /// is wildcard gid
        /// </summary>
        [NonSerialized]
        internal static readonly UInt32 WildCardGID = 0x80000000;

        /// <summary>
        /// singleton default DBID object
        /// </summary>
        [NonSerialized]
        static private DBID s_DefaultDBID = new DBID(DBID.LocalGID, DBID.DefaultIID);


    }

}

/*
 * Exposes one revision as a project node. Its values come from the owner's host through
 * GetDBValue, keyed by a DBID in the local id space built from the revision level. Setting the
 * level invalidates the owner's cached access mode and notifies the owner.
 */
using RenvaRex;
using System;
using FenbeRex;

namespace LorraTix
{
    public class CRevisionData : IProjectNode
    {
        internal IOneLineHost OwnerCallbacks;

        protected ValueFormatter m_Owner;
        /// <summary>
        /// UInt32.MaxValue means no level has been set yet.
        /// </summary>
        protected UInt32 m_RevisionLevel = UInt32.MaxValue;
        protected string m_RevisionName = String.Empty;

        public CRevisionData(ValueFormatter Owner)
        {
            m_Owner = Owner;
            if (m_Owner != null)
            {
                OwnerCallbacks = m_Owner.OneLineHost;
            }
        }

        public string ID
        {
            get
            {
                string TagValue = GetProjectValue("ID");
                return TagValue;
            }
        }

        public UInt32 RevisionLevel
        {
            get
            {
                return m_RevisionLevel;
            }

            set
            {
                // Only a change from a level already set counts. MaxValue to 3 notifies nothing; 3
                // to 5 resets the access mode to Unknown, so that AccessController reads it again,
                // and then calls OnRevisionLevelChanged. Such a change needs a non-null owner.
                bool Changing = (UInt32.MaxValue > m_RevisionLevel) && (m_RevisionLevel != value);
                m_RevisionLevel = value;
                if (Changing)
                {
                    if (null != m_Owner.CurrentAccessController)
                    {
                        m_Owner.CurrentAccessController.CurrentMode = AccessController.AccessMode.Unknown;
                    }
                    m_Owner.OnRevisionLevelChanged();
                }
            }
        }

        /// <summary>
        /// Without a host, or when the lookup fails, the tag name itself is returned, so ID then
        /// reads as "ID".
        /// </summary>
        public string GetProjectValue(string TagName)
        {
            string TagValue = TagName;

            if (null != OwnerCallbacks)
            {
                string GetResult = String.Empty;
                DBID revID = new DBID(ValueFormatter.LocalIdSpace, m_RevisionLevel);
                if (OwnerCallbacks.GetDBValue(revID, TagName, this, out GetResult))
                {
                    TagValue = GetResult;
                }
            }
            return TagValue;
        }

        public bool UpdateProjectValue(string TagName)
        {   // this does not update Project properties,
            // but raises the tag change event for the revision level
            if (null != m_Owner)
            {
                m_Owner.OnProjectValueChanged("CurrentRevisionLevel");
            }
            return false;
        }

        public bool Equals(IProjectNode Other)
        {
            return this == Other;
        }

        public bool IsRelatedTo(IProjectNode Other)
        {
            return (m_Owner == Other);
        }

        public bool IsDisabled(string Tag)
        {
            return false;
        }
    }
}

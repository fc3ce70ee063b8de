using System.Collections;
using FenbeRex;

namespace LorraTix
{
    /// <summary>
    /// A relay's 51 and 50 elements as relay-test targets of their own (CRelayTestForm keys a
    /// relay's available 51, 50 and ST parts by IID, suffix and trip unit): the IID and trip unit
    /// are the owning relay's, the suffix and test ID the element's.
    /// </summary>
    public partial class CRelay51 : IRelayTestTarget
    {
        public virtual void AddARTTSCurves(Hashtable UniqueList)
        {
            UniqueList[RelayTestID] = this;
        }

        public virtual CGraphElement GetTestElementAt(string Index)
        {
            return RelayTestID == Index ? this : null;
        }

        public virtual RelayElement GetTestResultParent()
        {
            return null == m_OwnerRelay ? null : m_OwnerRelay.GetTestResultParent();
        }

        public virtual string TripUnit
        {
            get { return null == m_OwnerRelay ? string.Empty : m_OwnerRelay.TripUnit; }
        }
    }

    public partial class CRelay50 : IRelayTestTarget
    {
        public virtual void AddARTTSCurves(Hashtable UniqueList)
        {
            UniqueList[RelayTestID] = this;
        }

        public virtual CGraphElement GetTestElementAt(string Index)
        {
            return RelayTestID == Index ? this : null;
        }

        public virtual RelayElement GetTestResultParent()
        {
            RelayElement relay = OwnerElement as RelayElement;
            return null == relay ? null : relay.GetTestResultParent();
        }

        public virtual string TripUnit
        {
            get
            {
                RelayElement relay = OwnerElement as RelayElement;
                return null == relay ? string.Empty : relay.TripUnit;
            }
        }
    }
}

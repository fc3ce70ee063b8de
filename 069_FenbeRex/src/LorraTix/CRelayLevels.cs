using FenbeRex;

namespace LorraTix
{
    /// <summary>
    /// What the relay test and the log ask of a relay's 50 and 51 elements, which overload and
    /// instantaneous sub-elements refine: the element's test is its relay's test.
    /// </summary>
    public partial class CRelay50
    {
        /// <summary>Writes the relay test of the relay this element belongs to (null: no relay test).</summary>
        public virtual TestSourceInfo CreateARTTSDB()
        {
            IRelayTestTarget target = OwnerElement as IRelayTestTarget;
            return null == target ? null : target.CreateARTTSDB();
        }

        /// <summary>The element's name in log messages: the relay's sub-function and "50".</summary>
        internal virtual string GetLogElementSubName()
        {
            RelayElement relay = OwnerElement as RelayElement;
            return null == relay ? "50" : relay.GetLogElementSubName() + " 50";
        }
    }

    public partial class CRelay51
    {
        /// <summary>The inverse-time trip line the element draws: its relay's curve equation.</summary>
        protected ExtrapolateRelayInverseCurve m_TripLine;

        internal ExtrapolateRelayInverseCurve TripLine
        {
            get { return m_TripLine; }
        }

        /// <summary>Writes the relay test of the relay this curve belongs to (null: no relay test).</summary>
        public virtual TestSourceInfo CreateARTTSDB()
        {
            IRelayTestTarget target = m_OwnerRelay as IRelayTestTarget;
            return null == target ? null : target.CreateARTTSDB();
        }
    }
}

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
        /// <summary>Writes the relay test of the relay this curve belongs to (null: no relay test).</summary>
        public virtual TestSourceInfo CreateARTTSDB()
        {
            IRelayTestTarget target = m_OwnerRelay as IRelayTestTarget;
            return null == target ? null : target.CreateARTTSDB();
        }

        /// <summary>The pickup in amps (what Auto-Evaluation compares).</summary>
        public virtual float Amps
        {
            get { return GetPickupAmps(); }
        }

        /// <summary>The minimum fault (kA) of the relay the curve belongs to; -1 when it has none.</summary>
        public virtual float MinFaultkA
        {
            get
            {
                IAutoStarPdCurve relay = m_OwnerRelay as IAutoStarPdCurve;
                return null == relay || ReferenceEquals(relay, this) ? -1.0f : relay.MinFaultkA;
            }
        }

        /// <summary>The setting nearest to Value; a curve with a continuous pickup takes Value.</summary>
        public virtual float NearestPickup(float Value)
        {
            return Value;
        }

        /// <summary>The next pickup step up; a continuous pickup has none.</summary>
        public virtual float NextGreaterPickup()
        {
            return UnknownValue;
        }

        public virtual float NextLowerPickup()
        {
            return UnknownValue;
        }
    }
}

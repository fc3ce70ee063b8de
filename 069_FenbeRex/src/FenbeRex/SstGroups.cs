using LorraTix;

namespace FenbeRex
{
    /// <summary>
    /// The smoothing between a pickup of a solid-state trip and the band below it (the
    /// instantaneous pickup and its band, the short-time band and the horizontal band), as the
    /// magnetic smoothing joins the pickup and delay of a thermal-magnetic trip: b sets the
    /// lower, a the upper smoothing radius.
    /// </summary>
    public class dv : SmoothingElementBase
    {
        public dv(ProtectionCoordinationElement Owner, TripCurvePair Pickup, TripCurvePair Band)
            : base(Owner, Pickup, Band)
        {
        }

        internal override object Clone()
        {
            return null;
        }

        internal void SetInnerOffset(float Minimum)
        {
            InnerOffset = Minimum;
        }

        internal void SetOuterOffset(float Maximum)
        {
            OuterOffset = Maximum;
        }
    }

    /// <summary>
    /// The band of the instantaneous pickup of a solid-state trip: a trip band drawn below the
    /// pickup it belongs to.
    /// </summary>
    public partial class dr : TripBandElement
    {
        protected InstantaneousPickupElement2 m_Pickup;

        public dr(ProtectionCoordinationElement ParentSST, InstantaneousPickupElement2 Pickup)
            : base(ParentSST)
        {
            m_Pickup = Pickup;
        }

        internal override object Clone()
        {
            dr band = new dr(null, null);
            band.CopyFrom(this);
            return band;
        }
    }
}

using System.Drawing;

namespace FenbeRex
{
    public abstract partial class ZoneElement2
    {
        /// <summary>
        /// The point of the R-X plane the zone's characteristic is drawn from: the origin, unless
        /// the kind of zone shifts it.
        /// </summary>
        protected virtual PointF Offset
        {
            get { return PointF.Empty; }
        }
    }

    public partial class ArcZone
    {
        /// <summary>An arc zone is drawn from its relay's shift (OffsetX, OffsetY).</summary>
        protected override PointF Offset
        {
            get { return new PointF(OwnerRelay.OffsetX, OwnerRelay.OffsetY); }
        }
    }
}

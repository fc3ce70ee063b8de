using System.Drawing;

namespace FenbeRex
{
    /// <summary>The rest of the FLA marker: which of its handles is being dragged, and its points.</summary>
    public partial class FlaMarkerElement
    {
        /// <summary>The handle being dragged: 1 top, 2 middle, 3 bottom; 0 when none is.</summary>
        protected int ResizeMode;

        /// <summary>
        /// The marker is a vertical line at the full-load current, from its top (by default 80%
        /// of the Y axis maximum) down to its bottom (60%); without a full-load current it has no
        /// points. A blocker present is only marked blocked.
        /// </summary>
        internal override void CalculateDataPoints(Size ptOffset, bool bUpdateChainLimits)
        {
            ElementBlocker Blocker = this.Blocker;
            if (null == Blocker)
            {
                RawDataPoints = 0 < FullLoadAmps ? new PointF[] { new PointF(FullLoadAmps, TopLabelRelativeLocation), new PointF(FullLoadAmps, BottomLabelRelativeLocation) } : null;
                base.CalculateDataPoints(ptOffset, true);
                UpdateSizeHandleLocations(ptOffset);
            }
            else Blocker.SetBlocked(true);
        }
    }
}

using System.Drawing;

namespace FenbeRex
{
    public partial class CurveElement2
    {
        /// <summary>
        /// The curve's points as displayed, in the current unit of the axes (null before the
        /// curve has data).
        /// </summary>
        internal PointF[] GetCurrentUnit()
        {
            return DisplayPoints;
        }

        /// <summary>
        /// The curve's own data points (before scaling), as the clipped shapes read them.
        /// </summary>
        internal PointF[] aun
        {
            get { return RawDataPoints; }
        }
    }
}

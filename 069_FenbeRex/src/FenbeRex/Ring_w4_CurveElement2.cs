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
    }
}

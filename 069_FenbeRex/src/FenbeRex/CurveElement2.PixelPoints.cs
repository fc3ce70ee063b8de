using System.Drawing;

namespace FenbeRex
{
    public partial class CurveElement2
    {
        /// <summary>
        /// The curve's points on the form (pixels, plot offset included) as UpdatePath last built
        /// them; empty before the curve has been laid out.
        /// </summary>
        internal PointF[] PixelPoints
        {
            get { return null == DisplayPoints ? new PointF[0] : DisplayPoints; }
        }
    }
}

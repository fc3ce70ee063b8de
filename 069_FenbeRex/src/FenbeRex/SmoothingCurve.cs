/*
 * Overload unit used as a pickup element's upper or lower curve, whose maximum smoothing radius
 * comes from its chain endpoints.
 */
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace FenbeRex
{
    public class SmoothingCurve : AdjustableOverloadUnit
    {
        public SmoothingCurve(CompositeGraphElement ParentShape, TripCurvePair ParentElement)
            : base(ParentShape, ParentElement)
        { }

        internal override object Clone()
        {
            return null;
        }

        internal override float MaxSmoothingRadius
        {
            // Ratio of start Y to end Y, e.g. 10 and 2 give 5.
            get { return ChainStartValue.Y / ChainEndValue.Y; }
        }
    }
}

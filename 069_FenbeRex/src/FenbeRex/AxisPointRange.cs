using System.Drawing;

namespace FenbeRex
{
    public partial class AxisPointRange
    {
        /// <summary>
        /// Which edge of the band the nominal setting follows: 0 the minimum edge, 1 the maximum
        /// edge, any other value the middle of the two.
        /// </summary>
        protected short nominalEdge;

        /// <summary>
        /// A band whose maximum edge runs from LowMaximum to HighMaximum and whose minimum edge runs
        /// from LowMinimum to HighMinimum, in steps of Step (the axis with a non-zero step is the
        /// one that is set). The nominal range follows the edge that NominalReference names, and
        /// each step moves both edges by the same fraction of their own span.
        /// </summary>
        public AxisPointRange(PointF LowMaximum, PointF HighMaximum, PointF Step, PointF LowMinimum, PointF HighMinimum, short NominalReference)
        {
            minimumLimit = LowMaximum;
            maximumLimit = HighMaximum;
            stepSize = Step;
            lowMinimum = LowMinimum;
            highMinimum = HighMinimum;
            nominalEdge = NominalReference;
            useX = (0 != Step.X);

            if (0 == NominalReference)
            {
                lowRange = LowMinimum;
                highRange = HighMinimum;
            }
            else if (1 == NominalReference)
            {
                lowRange = LowMaximum;
                highRange = HighMaximum;
            }
            else
            {
                lowRange = new PointF((LowMinimum.X + LowMaximum.X) / 2, (LowMinimum.Y + LowMaximum.Y) / 2);
                highRange = new PointF((HighMinimum.X + HighMaximum.X) / 2, (HighMinimum.Y + HighMaximum.Y) / 2);
            }

            // Number of steps across the nominal range on the stepped axis; each edge moves by its
            // own span divided by that count per step.
            float steps = useX ? (highRange.X - lowRange.X) / Step.X : (0 != Step.Y ? (highRange.Y - lowRange.Y) / Step.Y : 0);
            if (0 < steps)
            {
                minimumScale = new PointF((HighMinimum.X - LowMinimum.X) / steps, (HighMinimum.Y - LowMinimum.Y) / steps);
                maximumScale = new PointF((HighMaximum.X - LowMaximum.X) / steps, (HighMaximum.Y - LowMaximum.Y) / steps);
            }

            values = new PointF[] { lowRange, highRange };
            minimumValues = new PointF[] { lowMinimum, highMinimum };
            maximumValues = new PointF[] { minimumLimit, maximumLimit };
            nominalPoint = lowRange;
        }
    }
}

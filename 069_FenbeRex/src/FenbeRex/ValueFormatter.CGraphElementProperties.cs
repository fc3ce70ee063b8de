using System;

namespace FenbeRex
{
    public partial class ValueFormatter
    {
        /// <summary>
        /// Converts a bus kV to the phase arrangement of an element on it: a three-phase bus gives
        /// its line-to-line kV, a single-phase element sees line-to-neutral (kV / √3), and the other
        /// way round; other pairs keep the value.
        /// </summary>
        internal void ConvertkVToElementPhase(ref float kV, PhaseKind busPhase, PhaseKind elementPhase)
        {
            if (PhaseKind.ThreePhase == busPhase && PhaseKind.SinglePhase == elementPhase)
            {
                kV = (float)(kV / Math.Sqrt(3.0));
            }
            else if (PhaseKind.SinglePhase == busPhase && PhaseKind.ThreePhase == elementPhase)
            {
                kV = (float)(kV * Math.Sqrt(3.0));
            }
        }
    }
}

namespace LorraTix
{
    public partial class CGraphElementProperties
    {
        /// <summary>
        /// An extrapolated segment follows its source curve (the step SetSettings makes for a
        /// follower curve): no label of its own, not selected, not adjustable.
        /// </summary>
        internal void elt()
        {
            SetSettings();
        }
    }
}

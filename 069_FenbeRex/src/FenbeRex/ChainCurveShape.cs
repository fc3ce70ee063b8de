using LorraTix;

namespace FenbeRex
{
    /// <summary>
    /// A chain curve drawn for a setting element of a trip device (the TM-adjusted curve of a
    /// thermal-magnetic trip): it belongs to the device shape and follows the setting element;
    /// a copy takes its smoothing.
    /// </summary>
    public class ChainCurveShape : AdjustableOverloadUnit
    {
        public ChainCurveShape(CompositeGraphElement ParentShape, TripCurvePair ParentElement)
            : base(ParentShape, ParentElement)
        {
        }

        /// <summary>Takes the smoothing of Other.</summary>
        internal void CopySmoothingFrom(ChainCurveShape Other)
        {
            SmoothingRadius = Other.SmoothingRadius;
        }
    }
}

#pragma warning disable 168

namespace FenbeRex
{
    public class StudyTripShape : AdjustableOverloadUnit
    {
        #region Constructor(s)

        /// <summary>
        /// Constructor for StudyTripShape object
        /// </summary>
        /// <param name="ParentShape">Graph plot shape associated with this TCC curve</param>
        /// <param name="ParentElement">Element used to retrieve the line path.</param>
        public StudyTripShape(CompositeGraphElement ParentShape, TripCurvePair ParentElement)
            : base(ParentShape, ParentElement)
        {
        }

        #endregion


        /// <summary>
        /// A StudyTripShape is of interest if it represents an arc flash curve or cable ampacity curve.
        /// </summary>
        internal override bool IncludeForTripCalculation()
        {
            // Read once so the null check and both mode tests use the same reference.
            ValueFormatter Owner = base.Owner;

            // A missing owner excludes the curve; of the calculation modes, only arc flash and
            // cable ampacity return true.
            return ((null != Owner) &&
                    ((LorraTix.CalculationMode.ArcFlash == Owner.CurrentCalculationMode()) ||  
                     (LorraTix.CalculationMode.CableAmpacity == Owner.CurrentCalculationMode())));
        }
  }
}

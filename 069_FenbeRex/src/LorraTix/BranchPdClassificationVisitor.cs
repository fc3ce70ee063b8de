/*
 * Holds the branch element (a cable, line or transformer) for a branch zone's protective-device
 * classification, on top of the composite per-path handling. Visits of damage-curve cables,
 * transmission lines and transformers are routed into ProcessBranch. CTLineCable visits are
 * overridden with an empty body, so any base handling for them is skipped.
 */
using FenbeRex;

namespace LorraTix
{
    public class BranchPdClassificationVisitor : CompositePdClassificationVisitor
    {
        protected CGraphElement m_Branch;

        /// <summary>
        /// Branch is the element the zone visitor was visiting when it built this visitor; it is
        /// stored as given.
        /// </summary>
        public BranchPdClassificationVisitor(ZoneClassificationVisitor Other, AutoStarRuleBase ZoneRule, CGraphElement Branch)
            : base(Other, ZoneRule)
        {
            m_Branch = Branch;
        }

        private void ProcessBranch(CGraphElement Branch)
        {
        }

        public override void VisitCable(CCableDamageCurve Cable)
        {
            ProcessBranch(Cable);
        }

        public override void VisitCable(CTLineCable Cable)
        {
            ;
        }

        public override void VisitCable(CTransmissionLine TLine)
        {
            ProcessBranch(TLine);
        }

        public override void VisitTransformer(CTransformer Transformer)
        {
            ProcessBranch(Transformer);
        }

    }
}

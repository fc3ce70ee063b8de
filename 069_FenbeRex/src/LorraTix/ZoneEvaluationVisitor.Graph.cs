// The part of the zone evaluation that reports the devices left out of it, and the position
// flags FindViolation combines (a segment lies right of, left of, above or below a base curve).
using System.Collections.Generic;

namespace LorraTix
{
    public partial class ZoneEvaluationVisitor
    {
        /// <summary>Position flags of a curve segment relative to a base curve; Unknown when none applies.</summary>
        private static class Graph
        {
            internal const uint uk = 0;
            internal const uint br = 1;
            internal const uint bf = 2;
            internal const uint bv = 4;
            internal const uint bx = 8;
        }

        /// <summary>Each protective device the device visitor left out because it is disabled is
        /// reported once as not evaluated.</summary>
        internal void ReportDisabledElements(PdClassificationVisitor PdVisitor)
        {
            if (PdVisitor == null)
                return;
            foreach (CGraphElement element in new List<CGraphElement>(PdVisitor.DisabledElements))
            {
                GeneralResult result = new GeneralResult(m_Zone, element, RuleResultStatus.Warning,
                    AlertMessage[AlertCode.ElementNotEvaluated]);
                element.Output(result, (int)ReportType.General, m_ReportDB);
            }
        }
    }
}

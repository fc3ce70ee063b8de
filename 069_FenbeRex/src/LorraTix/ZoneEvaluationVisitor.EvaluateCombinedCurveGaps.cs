using System.Collections.Generic;

namespace LorraTix
{
    public partial class ZoneEvaluationVisitor
    {
        /// <summary>
        /// Reports each device whose part of the combined curve (upper or lower) leaves a gap
        /// before the next device takes over, with the code FindGaps gives it.
        /// </summary>
        internal void EvaluateCombinedCurveGaps(IntegratedShape I)
        {
            Dictionary<CGraphElement, AlertCode> problemCurves = new Dictionary<CGraphElement, AlertCode>();
            I.MaxCurve.FindGaps(problemCurves);
            I.MinCurve.FindGaps(problemCurves);
            foreach (KeyValuePair<CGraphElement, AlertCode> problem in problemCurves)
            {
                GeneralResult result = new GeneralResult(m_Zone, problem.Key, RuleResultStatus.Warning, AlertMessage[problem.Value]);
                problem.Key.Output(result, 4, m_ReportDB);
                UpdateStatus(result.Status);
            }
        }
    }
}

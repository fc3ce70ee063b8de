using System;
using System.Collections;
using System.Collections.Generic;

namespace LorraTix
{
    public partial class ZoneEvaluationVisitor
    {
        /// <summary>The bus elements one CollectBusInfo walk has visited, so that a bus tied back
        /// to itself is collected once.</summary>
        private readonly ArrayList visitedBusElements = new ArrayList();

        /// <summary>
        /// Adds to Pairs every pair of a visible segment of First's curve (its max or min curve,
        /// by FirstReference) and a visible segment of Second's curve (by SecondReference) that
        /// cover a common current range below BigAmps (amps at Through kV, the
        /// scale both shapes are plotted at). First is the upstream shape, or the
        /// downstream one when Swapped. A pair's analysis is its "upstream type,downstream type"
        /// key into the coordination rules, and a pair is kept only when a rule has that key;
        /// its pick keys are the devices' coordination kinds.
        /// </summary>
        private void GatherPairs(IntegratedShape First, IntegratedShape Second, HashSet<CurvePair> Pairs, bool Swapped,
            CoordinationReference FirstReference, CoordinationReference SecondReference, float BigAmps, float Through)
        {
            IntegratedCurve firstCurve = FirstReference == CoordinationReference.max ? First.MaxCurve : First.MinCurve;
            IntegratedCurve secondCurve = SecondReference == CoordinationReference.max ? Second.MaxCurve : Second.MinCurve;
            if (firstCurve == null || secondCurve == null || m_CoordinationRule == null)
                return;
            foreach (IntegratedCurveSegment firstSegment in firstCurve.Segments)
            {
                if (!firstSegment.Visible || firstSegment.Source == null)
                    continue;
                foreach (IntegratedCurveSegment secondSegment in secondCurve.Segments)
                {
                    if (!secondSegment.Visible || secondSegment.Source == null)
                        continue;
                    IntegratedCurveSegment up = Swapped ? secondSegment : firstSegment;
                    IntegratedCurveSegment down = Swapped ? firstSegment : secondSegment;
                    float start = Math.Max(up.MinimumMeasurementXValue, down.MinimumMeasurementXValue);
                    float end = Math.Min(up.MaximumMeasurementXValue, down.MaximumMeasurementXValue);
                    if (BigAmps != float.MaxValue)
                        end = Math.Min(end, BigAmps);
                    if (start >= end || CMathLib.FloatEqual(start, end))
                        continue;
                    string analysis = string.Format("{0},{1}", up.Source.AutoStarPdType, down.Source.AutoStarPdType);
                    if (!m_CoordinationRule.RuleLookUp.ContainsKey(analysis))
                        continue;
                    CurvePair pair = new CurvePair(up, down);
                    pair.analysis = analysis;
                    pair.upsReferenceType = Swapped ? SecondReference : FirstReference;
                    pair.downsReferenceType = Swapped ? FirstReference : SecondReference;
                    pair.UpPickKey = CoordinationKind(up.Source);
                    pair.DownPickKey = CoordinationKind(down.Source);
                    Pairs.Add(pair);
                }
            }
        }

        /// <summary>The coordination kind of a device's curve: its own, or its top element's; an
        /// electronic relay when neither tells.</summary>
        private static CoordinationDeviceType CoordinationKind(CGraphElement Source)
        {
            IAutoStarCoordinationPd pd = Source as IAutoStarCoordinationPd ?? Source.Top as IAutoStarCoordinationPd;
            return pd == null ? CoordinationDeviceType.RelayElectronic : pd.PdType;
        }
    }
}

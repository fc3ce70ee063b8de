using System;
using System.Collections.Generic;
using System.Text;
using FenbeRex;

namespace LorraTix
{
    public partial class ZoneEvaluationVisitor
    {
        /// <summary>
        /// The relay findings of a coordination pair: a relay level of either shape (or only the
        /// level of Element, when one is given) whose 51V (voltage restrained / controlled) or 67
        /// (directional) function is on is not evaluated for those functions. Each level is noted
        /// once per zone (m_Zone.relay51v / relay67), so the phase and ground passes do not repeat
        /// it. At AlertLocation.Message the findings go to outputResults, which the caller writes
        /// to the report with the coordination results.
        /// </summary>
        private void OutputRelayMessages(CGraphElement Element, string FaultType, int Location, string ZoneID, IntegratedShape IntegUpStream, IntegratedShape IntegDownStream, List<CoordinationResult> outputResults)
        {
            List<CRelay> relays = new List<CRelay>();
            if (null != Element)
            {
                AddRelayLevel(Element, relays);
            }
            else
            {
                foreach (IntegratedShape shape in new IntegratedShape[] { IntegUpStream, IntegDownStream })
                {
                    if (null == shape) continue;
                    foreach (IntegratedCurve curve in new IntegratedCurve[] { shape.MinCurve, shape.MaxCurve })
                    {
                        foreach (IntegratedCurveSegment segment in curve.Segments)
                        {
                            AddRelayLevel(segment.Source, relays);
                        }
                    }
                }
            }

            foreach (CRelay relay in relays)
            {
                if (relay.Enabled51VRCFlag)
                {
                    AddRelayMessage(m_Zone.relay51v, relay, AlertCode.Function51VNotSupported, AlertCode.Function51VOfDeviceNotSupported,
                        FaultType, Location, ZoneID, IntegUpStream, IntegDownStream, outputResults);
                }
                if (relay.Relay67)
                {
                    AddRelayMessage(m_Zone.relay67, relay, AlertCode.Function67NotSupported, AlertCode.Function67OfDeviceNotSupported,
                        FaultType, Location, ZoneID, IntegUpStream, IntegDownStream, outputResults);
                }
            }
        }

        /// <summary>The relay level a curve belongs to (the curve itself or an owner above it), once.</summary>
        private static void AddRelayLevel(CGraphElement Curve, List<CRelay> Relays)
        {
            for (CGraphElement element = Curve; null != element; element = element.OwnerElement)
            {
                CRelay relay = element as CRelay;
                if (null != relay)
                {
                    if (!Relays.Contains(relay))
                    {
                        Relays.Add(relay);
                    }
                    return;
                }
            }
        }

        /// <summary>
        /// Notes one relay level in the zone's dictionary and, the first time, makes its message:
        /// "function of device" when the level belongs to a larger relay, else "function".
        /// </summary>
        private void AddRelayMessage(Dictionary<AutoStarGroupZone.ElementPair, AutoStarGroupZone.ReportEntry> Noted, CRelay Relay,
            AlertCode Code, AlertCode CodeOfDevice, string FaultType, int Location, string ZoneID,
            IntegratedShape IntegUpStream, IntegratedShape IntegDownStream, List<CoordinationResult> outputResults)
        {
            CGraphElement top = Relay.VeryTop ?? Relay;
            AutoStarGroupZone.ElementPair key = new AutoStarGroupZone.ElementPair(Relay, top);
            AutoStarGroupZone.ReportEntry entry;
            if (IsKeyContained(Noted, ref key))
            {
                entry = Noted[key];
            }
            else
            {
                string text = object.ReferenceEquals(top, Relay)
                    ? string.Format(AlertMessage[Code], Relay.ID)
                    : string.Format(AlertMessage[CodeOfDevice], Relay.ID, top.ID);
                entry = new AutoStarGroupZone.ReportEntry();
                entry.Element = Relay;
                entry.Text = new StringBuilder(text);
                Noted.Add(key, entry);
            }
            if (entry.Flagged || entry.Hidden)
            {
                return;
            }
            if ((int)AlertLocation.Message == Location)
            {
                outputResults.Add(new CoordinationResult(IntegDownStream, IntegUpStream, RuleResultStatus.Warning, 0f, 0f,
                    entry.Text.ToString(), FaultType, ZoneID, Location, m_Zone.ZoneType));
                entry.Flagged = true;
            }
        }

        /// <summary>
        /// The ranges of one curve pair that need a message: every range but the coordinated ones
        /// (Code 0 without a finding text), ends put in order and, where the rules ask for the
        /// max curves of the shapes, the shapes switched to them. A finding over a current range
        /// that an earlier pair of the zone already reported (same start and end in
        /// PreviousAmpRangeList) is not repeated; each reported range is added to that list.
        /// A pair with no margin left at all (Code 4 or 5, no range) is given the range both shapes
        /// cover, as the pass message of SumUpResults is. ScaledkV and PlotkV are not needed here:
        /// the ranges are already in the plot's amps.
        /// </summary>
        private void GetMessagesNeeded(List<CoordinationRange> Segments, float ScaledkV, float PlotkV, IntegratedShape IntegUpStream, IntegratedShape IntegDownStream, ref List<CoordinationRange> MessagesNeeded, ref List<KeyValuePair<float, float>> PreviousAmpRangeList)
        {
            CorrectListStartEnd(Segments);
            foreach (CoordinationRange range in Segments)
            {
                if (0 == range.Code && string.IsNullOrEmpty(range.Message))
                {
                    continue;
                }
                SetCurveSelectionForCoordinationAmpRangeBasedOnRules(range, IntegUpStream, IntegDownStream);
                if ((4 == range.Code || 5 == range.Code) && CMathLib.FloatEqual(range.Start, range.End))
                {
                    range.Update(IntegUpStream, IntegDownStream);
                    CorrectListStartEnd(new List<CoordinationRange> { range });
                }
                bool reported = false;
                foreach (KeyValuePair<float, float> previous in PreviousAmpRangeList)
                {
                    if (CMathLib.FloatEqual(previous.Key, range.Start) && CMathLib.FloatEqual(previous.Value, range.End))
                    {
                        reported = true;
                        break;
                    }
                }
                if (reported)
                {
                    continue;
                }
                PreviousAmpRangeList.Add(new KeyValuePair<float, float>(range.Start, range.End));
                MessagesNeeded.Add(range);
            }
        }

        /// <summary>
        /// Writes the findings of one curve pair (results key) to the report through the
        /// downstream curve of the pair, and lists the pair's devices in UsedCurves. Returns true
        /// when the pair needs no message, i.e. it coordinates.
        /// Code 2 is a margin segment: the time gap is below the margin (a down curve that started
        /// above the up one overlaps it instead); Code 3 is a range bounded by both curves that
        /// lacks the rule's time gap; Codes 4 and 5 leave no margin (overlap); a range with its
        /// own text (the instantaneous ratio) is written with that text.
        /// </summary>
        private bool OutPutMessages(List<CoordinationRange> MessagesNeeded, string key, IntegratedShape IntegDownStream, IntegratedShape IntegUpStream, Dictionary<string, CurvePair> resultPair, ref List<CGraphElement> UsedCurves, float PlotkV, string FaultType, string ZoneID, int Group)
        {
            if (0 == MessagesNeeded.Count)
            {
                return true;
            }
            CurvePair pair;
            resultPair.TryGetValue(key, out pair);
            string kV = ValueFormatter.VoltageToString(PlotkV);
            float minTimeGap = 0f;
            CoordinatingDevicesRule rule;
            if (null != pair && m_CoordinationRule.RuleLookUp.TryGetValue(pair.analysis, out rule))
            {
                minTimeGap = rule.MinTimeGap;
            }

            foreach (CoordinationRange range in MessagesNeeded)
            {
                string text;
                if (!string.IsNullOrEmpty(range.Message))
                {
                    text = range.Message;
                }
                else if (2 == range.Code && 1 != range.SpecialCondition)
                {
                    text = string.Format(AlertMessage[AlertCode.MisCoordinatedNotClearByMarginAt], FaultType,
                        ValueFormatter.b(range.DownLogicDecisionTime), ValueFormatter.CurrentToString(range.Start), kV);
                }
                else if (3 == range.Code)
                {
                    text = string.Format(AlertMessage[AlertCode.MisCoordinated], FaultType,
                        ValueFormatter.CurrentToString(range.Start), ValueFormatter.b(minTimeGap), kV);
                }
                else
                {
                    text = string.Format(AlertMessage[AlertCode.MisCoordinatedOverlap], FaultType);
                }
                CoordinationResult message = new CoordinationResult(IntegDownStream, IntegUpStream, RuleResultStatus.Alert,
                    range.Start, range.End, text, FaultType, ZoneID, Group, m_Zone.ZoneType);

                CGraphElement writer = null != pair && null != pair._DownCurve ? pair._DownCurve.Source : null;
                if (null == writer && 0 < IntegDownStream.m_TopCurves.Count)
                {
                    writer = IntegDownStream.m_TopCurves[0];
                }
                if (null != writer)
                {
                    writer.Output(message, (int)OutputSubject.UnderstandingCoordinationOrLimit, m_ReportDB);
                }
            }

            if (null != pair)
            {
                foreach (IntegratedCurveSegment segment in new IntegratedCurveSegment[] { pair._DownCurve, pair._UpCurve })
                {
                    if (null != segment && null != segment.Source && !UsedCurves.Contains(segment.Source))
                    {
                        UsedCurves.Add(segment.Source);
                    }
                }
            }
            return false;
        }
    }
}

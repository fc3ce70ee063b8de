/*
 * Evaluates protective-device coordination and limits for a protection zone and writes each
 * outcome through Output calls into m_ReportDB. For coordination, CoordinatePair and
 * CoordinateNoMatch fill a results dictionary of CoordinationRange lists and a resultPair
 * dictionary, both keyed by concatenated top element IDs, and SumUpResults later turns those lists
 * into messages and an overall passed result. Inside CoordinatePair, EvaluatePoints samples the
 * downstream curve against the upstream one and records bracketing points where the time margin
 * drops below or regains MinTimeGap, and GetExactStartEndPoints narrows each bracket by bisection
 * into a margin segment. The remaining members check pickup against full-load amps, collect or
 * report curves according to their rules, check transformer inrush, overload and damage curves
 * while switching CurveShift off for downstream runs, and build location names shared through
 * m_LocationNameByPdMap.
 */
using RenvaRex;
using System;
using System.Collections.Generic;
using System.Data;

using System.Drawing;
using System.Windows.Forms;

using FenbeRex;

namespace LorraTix
{
    //Base Class to evaluate a PD Zone using Visitor Patter
    public partial class ZoneEvaluationVisitor : IElementVisitor
    {
        /// <summary>
        /// Turns the ranges gathered per curve-pair key into report messages and, when every
        /// evaluated key passes, writes one overall passed result. A key whose range list is empty
        /// is skipped and does not change the outcome. UsedCurves and PreviousAmpRangeList are
        /// passed by reference to the helpers, so whatever they add is visible to the caller and to
        /// later calls.
        /// </summary>
        private void SumUpResults(Dictionary<string, List<CoordinationRange>> results, float PlotkV, float ScaledkV, IntegratedShape IntegDownStream, IntegratedShape IntegUpStream, Dictionary<string, CurvePair> resultPair, ref List<CGraphElement> UsedCurves, string FaultType, string ZoneID, int Group, ref List<KeyValuePair<float, float>> PreviousAmpRangeList)
        {
            // Passed starts true only when at least one key exists; with an empty dictionary no
            // key is evaluated and the summary below is never produced.
            bool Passed = results.Count > 0;
            foreach (string key in results.Keys)
            {
                List<CoordinationRange> Segments = results[key];
                List<CoordinationRange> MessagesNeeded = new List<CoordinationRange>();
                //If for one of the pairs we do not have any 
                //result we can not evaluate the coordination
                if (Segments.Count > 0)
                {
                    // Picks from this key's ranges the ones that need a message, using both kV
                    // values, the two shapes and the amp ranges recorded on earlier calls through
                    // PreviousAmpRangeList.
                    GetMessagesNeeded(Segments, ScaledkV,PlotkV,IntegUpStream, IntegDownStream, ref MessagesNeeded,ref PreviousAmpRangeList);
                    // OutPutMessages sits on the left of the &&, so it still runs and reports for
                    // every later key after an earlier key has failed; Passed only remembers that
                    // some key failed.
                    Passed = 
                        OutPutMessages(MessagesNeeded,
                        key,
                        IntegDownStream,
                        IntegUpStream, 
                        resultPair,
                        ref UsedCurves,                        
                        PlotkV,
                        FaultType,
                        ZoneID,
                        Group) && Passed;
                }
            }
            if (Passed)
            {
                // The summary range comes from the upstream and downstream shapes through Update,
                // not from the per-key segments, and its Start and End are the currents placed in
                // the passed text along with the downstream reference kV.
                CoordinationRange info = new CoordinationRange();
                info.Update(IntegUpStream, IntegDownStream);
                string CurrentMessage = string.Format(AlertMessage[AlertCode.CoordinationPassed], ValueFormatter.CurrentToString(info.Start), ValueFormatter.CurrentToString(info.End), ValueFormatter.VoltageToString(IntegDownStream.ThroughFaultReferencekV));
                CoordinationResult message = new CoordinationResult(IntegDownStream,
                                IntegUpStream,
                                RuleResultStatus.Passed,
                                info.Start,
                                info.End,
                                CurrentMessage,
                                FaultType,
                                ZoneID,
                                Group, 
                                m_Zone.ZoneType);
                // The passed result is written through the first top curve of the downstream
                // shape; if that shape has no top curves the message is built but never output.
                if (0 < IntegDownStream.m_TopCurves.Count)
                {
                    IntegDownStream.m_TopCurves[0].Output(message, (int)OutputSubject.UnderstandingCoordinationOrLimit, m_ReportDB);
                }                
            }                           
        }

        /// <summary>
        /// Orders each range so Start is not above End, swapping the two in place when needed; for
        /// example Start 500 and End 200 become 200 and 500, and equal values are left alone. The
        /// caller's list sees the change because the items themselves are modified.
        /// </summary>
        private void CorrectListStartEnd(List<CoordinationRange> list)
        {
            foreach (CoordinationRange item in list)
            {
                //7-31-2007  31260
                // We need always correct pick up value > Clipping value
                if (item.Start > item.End)
                {
                    float tempCur = item.Start;
                    item.Start = item.End;
                    item.End = tempCur;
                }
            }
        }

        /// <summary>
        /// Builds the lookup key as "UpKey,DownKey" from the range, for example "A,B" for up key A
        /// and down key B. When no rule matches, neither shape is changed; when one matches, each
        /// side is checked on its own, so either, both or neither shape may be switched to its max
        /// curve for amp ranges.
        /// </summary>
        private void SetCurveSelectionForCoordinationAmpRangeBasedOnRules(CoordinationRange info, IntegratedShape IntegUpStream, IntegratedShape IntegDownStream)
        {
            string Key = string.Format("{0},{1}", info.UpKey, info.DownKey);

            CoordinatingDevicesRule rule;
            if (m_ZoneVisitor.CoordinationRule.RuleLookUp.TryGetValue(Key, out rule))
            {
                //if downstream reference is set to max - then use the max curve to consider for coordination only when amp ranges are evaluated
                //this is so we can utilize the best info possible from each curve
                //if this is the case we need to check dn check to make sure not to use min for up.  If rule says to use max
                //for downstream, up stream should also have at least one max involved

                //currently if no bounds found - graph will say does not coordinate at all.
                //using rules we skip effective time on both curves (graph looks at up curve to skip and if downstream curve has
                //no bounds - stop)
                //if NO BOUNDS and reference max - use the other (dn or up or whatever) in dn reference for both up and dn

                //if rule says we should care about min and max points (max will come from if down stream is set to use max
                if (rule.DownsReference == CoordinationReference.max)
                {
                    IntegDownStream.SetUseMaxCurveToConsiderForAmpRanges();
                }
                if (rule.UpsReference == CoordinationReference.max)
                {
                    IntegUpStream.SetUseMaxCurveToConsiderForAmpRanges();                    
                }
            }
        }       

        /// <summary>
        /// Compares one downstream and upstream curve pair and appends ranges to the list under a
        /// key made of the down top ID followed by the up top ID. Only the first pair seen for a
        /// key is kept in resultPair, while ranges from every pair with that key collect in the
        /// same list. Exactly one of four outcomes is added, tested in order: coordinated without
        /// intersection, vertical cross, margin crossings refined by bisection, or a zero range
        /// with code 5; a code 4 range may be appended after it.
        /// </summary>
        private void CoordinatePair(CurvePair pair, float PlotkV, float ClipCurrent, ValueFormatter Graph, float MinTimeGap, ref Dictionary<string, List<CoordinationRange>> results, ref Dictionary<string, CurvePair> resultPair)
        {
            // The down ID comes first here, whereas CoordinateNoMatch builds its keys with the up
            // ID first.
            string IdKey = pair._DownCurve.Source.Top.ID + pair._UpCurve.Source.Top.ID;
            if (!results.ContainsKey(IdKey))
            {
                results.Add(IdKey, new List<CoordinationRange>());
            }
            if (!resultPair.ContainsKey(IdKey))
            {
                resultPair.Add(IdKey, pair);
            }

            // Each factor rescales a curve's current to the plot voltage; for example PlotkV 13.8
            // with a down ScalingkV of 0.48 gives FactorDown 28.75, so a ClipCurrent of 40 gives
            // ClipAtUp 1150.
            float FactorDown = PlotkV / pair._DownCurve.ScalingkV;
            float FactorUp = PlotkV / pair._UpCurve.ScalingkV;
            float ClipAtUp = ClipCurrent * FactorDown;

            //If our end of the curve pair curved first it will stop at clipping value
            //because all the rest should be part of CBShape
            if (pair.m_EndDown.X > ClipAtUp)
            {
                // The end point is moved to ClipAtUp only when the up curve gives a valid log
                // value there, and its Y comes from the up curve at that current; otherwise
                // m_EndDown stays beyond the clip.
                float UpYVal = pair._UpCurve.GetYValue(ClipAtUp);
                if (CMathLib.ValidLogFloat(UpYVal))
                {
                    pair.m_EndDown = new PointF(ClipAtUp, UpYVal);
                }
            }

            float SystemFrequency = Graph.SystemFrequency;
            // The down device's operating time is subtracted from every time gap evaluated below,
            // so a larger operating time shrinks each margin.
            float DownCBOperatingTime = LookupPdOperatingTime(pair.DownPickKey, pair._DownCurve.Source, SystemFrequency);

            // EvaluatePoints resets all three flags at its start, so these initial values are
            // overwritten before they are read.
            bool CoordinatedWithoutIintersection = false;
            bool DownStartedAbove = false;
            bool DownstreamIsVertCross = false;

            // EvaluatePoints fills this list in pairs that bracket each place where the margin
            // falls short of or regains MinTimeGap, and GetExactStartEndPoints reads it in groups
            // of four.
            List<BisectionHelper> marginPts = new List<BisectionHelper>();

            EvaluatePoints(pair,
                            FactorUp,
                            FactorDown,
                            DownCBOperatingTime,
                            MinTimeGap,
                            ref CoordinatedWithoutIintersection,
                            ref marginPts,
                            ref DownStartedAbove,
                            ref DownstreamIsVertCross);

            //No intersection
            if (CoordinatedWithoutIintersection)
            {
                //Take always upper bound even if it is over 170ms for amps outside the range               
                CoordinationRange item = new CoordinationRange(pair._DownCurve.m_LastMinimumMeasurementPoint.X, pair.m_EndUp.X);
                // The range runs from the down curve's last minimum measurement X to the up
                // curve's end X and carries both pickup keys so the rule lookup in
                // SetCurveSelectionForCoordinationAmpRangeBasedOnRules can find it.
                item.DownKey = pair.DownPickKey;
                item.UpKey = pair.UpPickKey;
                results[IdKey].Add(item);
            }

            //When we cross over by blocking zone only then on
            else if (DownstreamIsVertCross)
            {
                //Take the higher point to your intersection and the lower upper bound
                float PickupConvertedToUp = pair._DownCurve.MaximumMeasurementYValue / FactorUp;
                // The end is the up curve's minimum measurement Y less the down operating time;
                // for example a down maximum Y of 2000 with FactorUp 10 gives a start of 200.
                CoordinationRange item = new CoordinationRange(PickupConvertedToUp, pair._UpCurve.MinimumMeasurementYValue - DownCBOperatingTime);
                item.DownKey = pair.DownPickKey;
                item.UpKey = pair.UpPickKey;
                results[IdKey].Add(item);
            }
            
            //Singular point of intersection
            else if (marginPts.Count > 0)
            {
                // Reached only when neither flag was set, so the bracket pairs recorded by
                // EvaluatePoints alone decide the ranges.
                GetExactStartEndPoints(pair, marginPts, FactorUp, FactorDown, DownCBOperatingTime, MinTimeGap, IdKey, ref results, DownStartedAbove);
            }            
            //No Margin Segments
            else
            {
                // With no crossings and no flag set, the pair still gets a zero range with code 5,
                // so this method never leaves its key with an empty list.
                results[IdKey].Add(new CoordinationRange(0, 0, 5));                
            }
            //Adding special condition
            if (pair.marginsType.NoDownCurveAfterUpEnd)
            {
                // This code 4 range is added on top of whichever outcome was recorded above, so
                // one pair can contribute two ranges.
                results[IdKey].Add(new CoordinationRange(0, 0, 4));
            }
        }        

        /// <summary>
        /// Walks marginPts four at a time: entries i and i+1 bracket where the margin becomes too
        /// short, and entries i+2 and i+3, when present, bracket where it recovers. Each bracket is
        /// narrowed by bisection until both ends show the same Difference to four places or
        /// BisectionHelper.Sentinel iterations have run. The refined start and end are rescaled by
        /// the ratio of the two factor parameters and stored as a code 2 range, one per group.
        /// </summary>
        private void GetExactStartEndPoints(CurvePair pair, List<BisectionHelper> marginPts, float FactorDown, float FactorUp, float DownLogicDecisionTime, float MinTimeGap, string IdKey, ref Dictionary<string, List<CoordinationRange>> results, bool DownStartedAbove)
        {
            // When the last group holds only two entries, no closing bracket exists and the range
            // runs from the refined start to the up curve's end X.
            for (int i = 0; i < marginPts.Count; i += 4)
            {
                BisectionHelper point = marginPts[i];
                BisectionHelper counterpoint = marginPts[i + 1];
                BisectionHelper evaluator = null;
                int iteration = 0;

                while (false == CMathLib.FloatEqual(point.Difference, counterpoint.Difference, 4) && iteration++ < BisectionHelper.Sentinel)
                {
                    // The geometric mean halves the bracket on a logarithmic current axis; for
                    // example ends at 100 and 400 give 200, not 250.
                    float NewXvalue = (float)System.Math.Sqrt(point.Start * counterpoint.Start);
                    float DownY = pair._DownCurve.GetGraphicsYValue(NewXvalue);
                    // The trial current is converted to the up curve's scale by the ratio of the
                    // two factor parameters before reading the up time.
                    float UpYConvFactor = NewXvalue * FactorDown / FactorUp;
                    float UpY = pair._UpCurve.GetGraphicsYValue(UpYConvFactor);
                    evaluator = new BisectionHelper(NewXvalue,DownY,UpY);

                    // The threshold is the minimum gap plus the down decision time; a trial whose
                    // Difference exceeds it replaces counterpoint and any other trial replaces
                    // point, so the bracket keeps shrinking around where Difference meets the
                    // threshold.
                    if (MinTimeGap + DownLogicDecisionTime < evaluator.Difference)
                    {
                        counterpoint = evaluator;
                    }
                    else
                    {
                        point = evaluator;
                    }
                }

                //From Down
                PointF start = new PointF(point.Start, point.Value);
                // The up curve's end X is the default end, kept when no closing bracket follows
                // this group.
                float endOfCurve = pair.m_EndUp.X;
                //Determine endOfCurve
                if (i + 3 < marginPts.Count)
                {
                    // For the closing bracket the entry recorded where the margin had recovered
                    // starts as counterpoint and the one before it as point, matching the roles
                    // used for the opening bracket so the same update rule applies.
                    counterpoint = marginPts[i + 2];
                    point = marginPts[i + 3];
                    evaluator = null;
                    iteration = 0;

                    while (false == CMathLib.FloatEqual(point.Difference, counterpoint.Difference, 4) && iteration++ < BisectionHelper.Sentinel)
                    {
                        float NewXvalue = (float)System.Math.Sqrt(point.Start * counterpoint.Start);
                        float DownY = pair._DownCurve.GetGraphicsYValue(NewXvalue);
                        float UpYConvFactor = NewXvalue * FactorDown / FactorUp;
                        float UpY = pair._UpCurve.GetGraphicsYValue(UpYConvFactor);
                        evaluator = new BisectionHelper(NewXvalue, DownY, UpY);

                        if (MinTimeGap + DownLogicDecisionTime < evaluator.Difference)
                        {
                            counterpoint = evaluator;
                        }
                        else
                        {
                            point = evaluator;
                        }
                    }
                    // The end is the refined x on the side that did not exceed the threshold.
                    endOfCurve = point.Start;
                }

                //Take always upper bound even if it is over 170ms for amps outside the range
                CoordinationRange marginSegment = new CoordinationRange(start.X * (FactorDown / FactorUp), endOfCurve * (FactorDown / FactorUp), 2);
                marginSegment.DownKey = pair.DownPickKey;
                marginSegment.UpKey = pair.UpPickKey;
                // For example MinTimeGap 0.2 with a decision time of 0.05 stores 0.25 on the
                // segment.
                marginSegment.DownLogicDecisionTime = (MinTimeGap + DownLogicDecisionTime);
                if (DownStartedAbove)
                {
                    // Every segment of this pair gets SpecialCondition 1 when EvaluatePoints found
                    // a crossing with the up end above the down start.
                    marginSegment.SpecialCondition = 1;
                }
                results[IdKey].Add(marginSegment);

            }
        }

        //No method ALWAYS has... Without Segment Case
        private void EvaluatePoints(CurvePair pair, float FactorDown, float FactorUp, float DownCBOperatingTime, float MinTimeGap, ref bool Above, ref List<BisectionHelper> marginPts, ref bool DownStartedAbove, ref bool DownstreamIsVertCross)
        {   
            // Samples the down curve at its start, at each integration point within its
            // start-to-end x range and at its end, and compares each down time with the up time at
            // the converted current. Above is set when the adjusted gap is negative before any
            // sign change, a sign change marks a crossing, and bracket pairs go into marginPts
            // where the gap drops below or regains MinTimeGap. A final check treats a down curve
            // ending in a vertical edge as a vertical cross.
            List<PointF> PointsToBeValuated = new List<PointF>();
            PointsToBeValuated.Add(pair._DownStart);

            //New integrated code has change in PointsForIntegration
            for (int i = 0; i < pair._DownCurve.PointsForIntegration.Length; i++)
            {
                PointF point = pair._DownCurve.PointsForIntegration[i];
                // Only integration points whose X lies between the down start and end are sampled,
                // so points past a clipped m_EndDown are dropped.
                if (CMathLib.ValueInsideRange(point.X, pair._DownStart.X, pair.m_EndDown.X))
                {
                    PointsToBeValuated.Add(point);
                }
            }
 
            PointsToBeValuated.Add(pair.m_EndDown);

            // PreviousLeft starting at 0 stops the first valid sample from counting as a sign
            // change; UpPreviousLeft holds the previous valid sample's up time for the bracket
            // pairs, and PreviouseRight is true while a short-margin bracket is open.
            float PreviousLeft = 0f, UpPreviousLeft = 0f;
            bool PreviouseRight = false;
            bool DownCurveCrossed = false;
            Above = false;
            DownStartedAbove = false;
            DownstreamIsVertCross = false;

            for (int i = 0; i < PointsToBeValuated.Count; i++)
            {
                PointF point = PointsToBeValuated[i];
                // The sample current is converted to the up curve's scale by the ratio of the two
                // factor parameters.
                float UpComparablex = point.X * FactorDown / FactorUp;
                float Upy = pair._UpCurve.GetGraphicsYValue(UpComparablex);

                // Samples where the up curve gives no valid log value are skipped and leave the
                // previous-sample state unchanged.
                if (CMathLib.ValidLogFloat(Upy))
                {
                    // The up time is held within the up curve's start and end Y values, so samples
                    // past either end compare against that end's time.
                    Upy = CMathLib.MakeValueInRange(Upy, pair.m_StartUp.Y, pair.m_EndUp.Y);
                    // For example a down time of 0.50 and an up time of 0.20 with an operating
                    // time of 0.05 give 0.25; with MinTimeGap 0.3 that sample opens a bracket
                    // below.
                    float LeftCondition = (float)System.Math.Round(point.Y - Upy, 4);
                    LeftCondition -= DownCBOperatingTime;

                    if (LeftCondition < 0 && !DownCurveCrossed)
                    {
                        // Once a crossing has been seen, later negative gaps no longer set Above.
                        Above = true;
                    }

                    //Is Right and we shoud segment
                    if (System.Math.Sign(LeftCondition) != System.Math.Sign(PreviousLeft) && PreviousLeft != 0)
                    {
                        // The sign test needs a nonzero previous gap, so a gap of exactly zero
                        // never starts a crossing by itself.
                        DownCurveCrossed = true;
                        Above = false;                        
                    }

                    // A bracket opens at the first sample, while none is open, whose gap is not at
                    // least MinTimeGap when compared to two places.
                    if (!PreviouseRight && !CMathLib.FloatGE(LeftCondition,MinTimeGap,2))
                    {
                        // Past the second sample the bracket pairs this sample with the previous
                        // one; at the first two samples the current point is stored twice, giving
                        // a zero-width bracket whose equal Differences stop the bisection at once.
                        if (i > 1)
                        {
                            BisectionHelper marginPt = new BisectionHelper(point.X, point.Y, Upy);
                            marginPts.Add(marginPt);
                            marginPt = new BisectionHelper(PointsToBeValuated[i-1].X, PointsToBeValuated[i - 1].Y, UpPreviousLeft);
                            marginPts.Add(marginPt);
                            PreviouseRight = true;
                        }
                        //In case margins start above our upmost point, no segmentation needed. 
                        //Because only things left or right matter
                        else
                        {                            
                            BisectionHelper marginPt = new BisectionHelper(point.X, point.Y, Upy);
                            marginPts.Add(marginPt);
                            marginPt = new BisectionHelper(point.X, point.Y, Upy);
                            marginPts.Add(marginPt);
                            PreviouseRight = true;
                        }
                    }

                    // An open bracket closes at the first sample meeting MinTimeGap, storing this
                    // sample then the previous one; if the curve ends while still short, the group
                    // keeps only its two opening entries.
                    if (PreviouseRight && CMathLib.FloatGE(LeftCondition,MinTimeGap,2))
                    {
                        BisectionHelper marginPt = new BisectionHelper(point.X, point.Y,Upy);
                        marginPts.Add(marginPt);
                        marginPt = new BisectionHelper(PointsToBeValuated[i-1].X, PointsToBeValuated[i - 1].Y, UpPreviousLeft);
                        marginPts.Add(marginPt);
                        PreviouseRight = false;
                    }

                    PreviousLeft = LeftCondition;
                    UpPreviousLeft = Upy;
                }
            }

            //Now implement the special cases
            //1.DownCurve Ending Below

            PointF DownEnd = pair._DownCurve.m_LastMinimumMeasurementPoint;
            // The down curve ends with a vertical edge when its last minimum and last maximum
            // measurement points share an X to three places.
            bool DownEndingBelow = CMathLib.FloatEqual(DownEnd.X, pair._DownCurve.m_LastMaximumMeasurementPoint.X, 3);
            if (Above && DownEndingBelow)
            {
                // Only a final point that is not above the down start turns that vertical edge
                // into a crossing, which overrides Above and sets the vertical-cross flag.
                bool DownEndUp = pair._DownCurve.m_LastMinimumMeasurementPoint.Y > pair._DownStart.Y;
                if (!DownEndUp)
                {
                    DownCurveCrossed = true;
                    Above = false;
                    DownstreamIsVertCross = true;
                }
            }

            // DownStartedAbove needs both a crossing and the up end Y lying above the down start
            // Y.
            DownStartedAbove = DownCurveCrossed && pair.m_EndUp.Y > pair._DownStart.Y;
        }
        
        //Condition for call CoordinateNoMatch (ANE) 
        private void CoordinateNoMatch(IntegratedShape IntegUpStream, IntegratedShape IntegDownStream, float PlotkV, ref Dictionary<string, List<CoordinationRange>> results, ref Dictionary<string, CurvePair> resultPair)
        {
            // For each upstream min-curve segment included for coordination, the nearest
            // downstream points are looked up; with at least two points one range is recorded
            // under the up ID plus down ID, otherwise every downstream min-curve segment gets a
            // range spanning the up segment, but only for keys not yet in results. Ranges use code
            // 3 or code 5.
            foreach (IntegratedCurveSegment upSegment in IntegUpStream.MinCurve.Segments)
            {
                if (upSegment.IncludeForCoordination())
                {
                    //Because we might use understanding process just for curves that exist in both graphs we need 
                    //to:
                    //Find the nearest Down and us point (using ultimate app writen GetNearestMaxPoint (Y))
                    //From there use find the charactaristic curve that corespinds to the point (Perfect match)
                    //If we do not find perfect match do as NO Understandable  
                    PointF[] pointsToComapre;
                    IntegratedCurveSegment downCurveSegment;
                    if (IntegDownStream.GetNearestMaxPointsY(upSegment, out pointsToComapre, out downCurveSegment) && 1 < pointsToComapre.Length)
                    {
                        CoordinationRange segment = null;

                        // downFactor is built from the up segment's ScalingkV and divides point 0,
                        // while upFactor is built from the down segment's ScalingkV and divides
                        // point 1.
                        float downFactor = PlotkV / upSegment.ScalingkV;
                        float upFactor = PlotkV / downCurveSegment.ScalingkV;                        
                        string Key = upSegment.Source.Top.ID + downCurveSegment.Source.Top.ID;
                        
                        if (!results.ContainsKey(Key))
                        {
                            results.Add(Key, new List<CoordinationRange>());
                        }
                        //Store each relevant relationship in resutl pair
                        if (!resultPair.ContainsKey(Key))
                        {
                            resultPair.Add(Key, new CurvePair(upSegment,downCurveSegment));
                        }

                        // comp equals scaled point 1 over scaled point 0; for example point 0 at
                        // 1000 and point 1 at 800, both with factor 10, give 100 and 80, comp 0.8
                        // and a code 3 range from 100 to 80, while a scaled point 1 of 120 gives
                        // comp 1.2 and a zero range with code 5.
                        float comp = 1 / ((pointsToComapre[0].X / downFactor) / (pointsToComapre[1].X / upFactor));
                        if (CMathLib.FloatLE(comp, 1))
                        {
                            segment = 
                                new CoordinationRange(                                
                                pointsToComapre[0].X / downFactor, 
                                pointsToComapre[1].X / upFactor, 
                                3);                            
                        }
                        else
                        {
                            segment = 
                                new CoordinationRange(
                                0f,
                                0f,
                                5);
                        }
                        //At least one point
                        if (segment != null)
                        {
                            results[Key].Add(segment);
                        }
                    }
                    //There is no correspondance margin bounded by two curves hence Complete No Margins
                    else
                    {
                        CoordinationRange resultAdded = null;

                        //TestCase 1251 , Up := MaxCurve -1, Upstart Before DownCurve Start.
                        // end of up > down start+down ct.  
                        //            (up max 1.1s @ 0.5 amps) ^ 16.32s @ 200 amps
                        bool upStartAfterMaxDownEnd = upSegment.MinimumMeasurementXValue > IntegDownStream.MaximumMeasurementXValue;
                        //Match with all
                        foreach (IntegratedCurveSegment downSegment in IntegDownStream.MinCurve.Segments)
                        {                            
                            string Key = upSegment.Source.Top.ID + downSegment.Source.Top.ID;
                            
                            // Only keys new to results get a pair and a range; a key already
                            // present, even with an empty list, is left as it is.
                            if (!results.ContainsKey(Key))
                            {
                                results.Add(Key, new List<CoordinationRange>());
                                //Store each relevant relationship
                                if (!resultPair.ContainsKey(Key))
                                {
                                    resultPair.Add(Key, new CurvePair(upSegment,downSegment));
                                    // track the min pickup of up curve to 
                                    // to start the complete error there.
                                    if (upStartAfterMaxDownEnd)
                                    {
                                        // Both choices span the up segment from its MinPoint X to
                                        // its MaxPoint X and differ only in code: 5 when the up
                                        // segment starts past the downstream maximum measurement
                                        // X, otherwise 3.
                                        resultAdded = new CoordinationRange(upSegment.MinPoint.X, upSegment.MaxPoint.X, 5);
                                    }
                                    else
                                    {
                                        resultAdded = new CoordinationRange(upSegment.MinPoint.X, upSegment.MaxPoint.X, 3);
                                    }
                                    results[Key].Add(resultAdded);
                                }
                            }
                        }
                    }
                }
            }
        }
        #region Derived Method Overrides

		public override void VisitCable( CCableDamageCurve Cable )
        {
            // Both cable overloads route into VisitBaseCable, so either cable type gets the same
            // evaluation.
            VisitBaseCable(Cable);
        }
        public override void VisitCable( CTLineCable Cable )
        {
            VisitBaseCable(Cable);
        }

        #endregion
        
        public void CopyCurveAndApplyRule(List<CGraphElement> graphElem, List<IAutoStarPdCurve> autoStar, CompositePdClassificationVisitor PdVisitor, EvaluationParams Params)
        {
            // Curves whose type abbreviation is "Default" are skipped, and so are curves with no
            // rule. A rule that evaluates limits adds its enabled element to graphElem; a rule
            // that does not gives a pickup warning through the damage curve, except cable rules
            // for the five device types listed below.
            foreach (IAutoStarPdCurve pdCurve in autoStar)
            {
                if (AutoStarDefaultData.DeviceAbbr[pdCurve.AutoStarPdType] != "Default")
                {
                    ProtectiveDeviceRule Rule = PdVisitor.LookupPdRule(pdCurve);
                    CGraphElement entityRef = pdCurve as CGraphElement;

                    //OT16116
                    if (Rule != null && Rule.IsCheckedEvaluateLimit && entityRef.Enabled)
                    {
                        graphElem.Add(entityRef);
                    }

                    // This branch and the one above exclude each other, so a curve is either
                    // collected or reported, never both.
                    if (Rule != null && false == Rule.IsCheckedEvaluateLimit)
                    {
                        bool output = true;

                        //Reporting recommendation for Cable Pick Up 
                        if (Rule is CableProtectiveDeviceRule)
                        {
                            //BestPractice
                            if (Rule.DeviceType == ProtectionDeviceType.EMST || Rule.DeviceType == ProtectionDeviceType.EMInst || Rule.DeviceType == ProtectionDeviceType.TMAdjusted || Rule.DeviceType == ProtectionDeviceType.SSTST || Rule.DeviceType == ProtectionDeviceType.SSTInst)
                            {
                                output = false;
                            }
                        }

                        if (output)
                        {
                            ProtectionResult results = MakeResult(pdCurve as CGraphElement, Params.Caption, "", RuleResultStatus.Message, AlertMessage[AlertCode.PickUpWarning]);
                            Params.DamageCurve.Output(results, (int)OutputSubject.UnderstandingCoordinationOrLimit, m_ReportDB);
                        }
                    }
                }
            }
        }

        //Handle too low (warning) and too high (warning) Amps. Also handle integrated pickup levels.
        private void PickUpAndFLAEvaluation(CompositePdClassificationVisitor PdVisitor, EvaluationParams Params)
        {
            // Writes at most one pickup result: a warning when the lowest integrated pickup is
            // below FLA, an alert when PickupEvaluation set flaResult, otherwise a passed message
            // with the zone's upper current. No devices at this level means no evaluation at all.
            if(PdVisitor.GetPdList(Params.Level).Count == 0)
            {
                return;
            }

            FlaResult flaResult;
            IntegratedShape MinAmpsPickup = PickupEvaluation(PdVisitor, Params, out flaResult);
            IAutoStarDamageCurve damCurve = Params.DamageCurve;
            string ProtectionZoneID = Params.Caption;

            if (!string.IsNullOrEmpty(Params.Detail))
            {
                // A non-empty Detail replaces Caption as the zone ID in every result written here.
                ProtectionZoneID = Params.Detail;
            }

            float NominalMinAmps = MinAmpsPickup.Amps;

            //Min amps remains the same  when norritix rev changes in 5.2.5
            //Min amps element remains the same may be unknown if not user changeable pick up
            if (!CMathLib.ValidLogFloat(NominalMinAmps) || null == MinAmpsPickup.MinAmpsElement)
            {
                return;
            }

            float FLAdevice = damCurve.FLA;
            float DmgScalingkV = damCurve.ThroughFaultReferencekV;
            float DmgZonekV = damCurve.NominalkV;
            //OT22311: Scale the Amps from device Nominal kV level.
            float FLA = ScaleAmpsFromElementNominalKV(damCurve.FLA, damCurve as CGraphElement, DmgZonekV);

            string FLAMessage = string.Format(s_FmtAmps, ValueFormatter.CurrentToString(UnscaleAmpsToElementKV(FLA,Params.PickupCurve)));
            // When the pickup reference kV differs from the damage scaling kV, the message also
            // shows the device's own FLA and the zone kV.
            if (!CMathLib.FloatEqual(MinAmpsPickup.ThroughFaultReferencekV, DmgScalingkV))
            {
                FLAMessage = string.Format(s_FmtConvertedAmps, FLAMessage, ValueFormatter.CurrentToString(FLAdevice), ValueFormatter.VoltageToString(DmgZonekV));
            }
            //29-12-2011 Currently Protection Zone analysis will not have any primary pick up curve for which we add FLA pick up to min amps 
            if (AutoStarDefaultData.DeviceAbbr[MinAmpsPickup.MinAmpsElement.AutoStarPdType] != "Default")
            {
                // For example a pickup of 80 against an FLA of 100 fails the greater-or-equal test
                // and gives a warning, after which the method returns.
                if (CMathLib.ValidLogFloat(FLA) && !CMathLib.FloatGE(NominalMinAmps,FLA))
                {
                    string LowCurrentMessage;
                    float lowerLimitXvalue = MinAmpsPickup.MinimumMeasurementXValue;

                    // The warning text depends on whether the pickup's lower measurement limit is
                    // at or below FLA.
                    if (CMathLib.FloatLE(lowerLimitXvalue, FLA))
                    {
                        //Lower setting, change warning statements for downstream curves
                        LowCurrentMessage = string.Format(AlertMessage[AlertCode.PrimaryPickupTooLowForFLA],
                                                                                ProtectiveDeviceRule.PickupDescription(MinAmpsPickup.MinAmpsElement),
                                                                                ValueFormatter.CurrentToString(UnscaleAmpsToElementKV(NominalMinAmps, damCurve as CGraphElement)),
                                                                                FLAMessage);
                        ProtectionResult results = MakeResult(MinAmpsPickup.MinAmpsElement, ProtectionZoneID, "FLA", RuleResultStatus.Warning, LowCurrentMessage);
                        damCurve.Output(results, (int)OutputSubject.UnderstandingCoordinationOrLimit, m_ReportDB);
                    }
                    else
                    {
                        LowCurrentMessage = string.Format(AlertMessage[AlertCode.PrimaryPickupTooLowForDownstreamFLA],
                                                                                ProtectiveDeviceRule.PickupDescription(MinAmpsPickup.MinAmpsElement),
                                                                                ValueFormatter.CurrentToString(UnscaleAmpsToElementKV(NominalMinAmps, damCurve as CGraphElement)),
                                                                                FLAMessage);
                        ProtectionResult results = MakeResult(MinAmpsPickup.MinAmpsElement, ProtectionZoneID, "FLA", RuleResultStatus.Warning, LowCurrentMessage);
                        damCurve.Output(results, (int)OutputSubject.UnderstandingCoordinationOrLimit, m_ReportDB);
                    }
                    return;
                }

                // Reached only when pickup is at least FLA; a set flaResult gives an alert with an
                // empty message and ends the method.
                if (flaResult.IsSet)
                {
                    ProtectionResult results = MakeResult(MinAmpsPickup.MinAmpsElement, ProtectionZoneID, "FLA", RuleResultStatus.Alert, "");
                    damCurve.Output(results, (int)OutputSubject.UnderstandingCoordinationOrLimit, m_ReportDB);
                    return;
                }

                // The upper current is FLA times Params.Pickup percent; for example FLA 100 with
                // Pickup 125 gives 125.
                string strHighCurrentZone = string.Format(s_FmtAmps, ValueFormatter.CurrentToString((UnscaleAmpsToElementKV(FLA, damCurve as CGraphElement) * Params.Pickup / 100.0f)));
                // This check compares against DmgZonekV, while the earlier one compares against
                // DmgScalingkV.
                if (!CMathLib.FloatEqual(MinAmpsPickup.ThroughFaultReferencekV, DmgZonekV))
                {
                    strHighCurrentZone = string.Format(s_FmtConvertedAmps, strHighCurrentZone, ValueFormatter.CurrentToString(FLAdevice * Params.Pickup / 100.0f), ValueFormatter.VoltageToString(DmgZonekV));
                }

                string HighCurrentMessage = string.Format(AlertMessage[AlertCode.PickUpOk],
                                                                        ProtectiveDeviceRule.PickupDescription(MinAmpsPickup.MinAmpsElement),
                                                                        ValueFormatter.CurrentToString(UnscaleAmpsToElementKV(NominalMinAmps, damCurve as CGraphElement)),
                                                                        FLAMessage, strHighCurrentZone,
                                                                        ValueFormatter.VoltageToString(Params.Pickup));

                ProtectionResult results2 = MakeResult(MinAmpsPickup.MinAmpsElement,
                                                        ProtectionZoneID,
                                                        "FLA",
                                                        RuleResultStatus.Passed,
                                                        HighCurrentMessage);
                damCurve.Output(results2,
                                (int)OutputSubject.UnderstandingCoordinationOrLimit,
                                m_ReportDB);
            }
        }

        //Common function used by both Curve Processing
        //Transformer and Relay
        protected RuleResultStatus EvaluateTransformerProtection(CTransformer Transformer, 
                                                                 List<CGraphElement> Pds, 
                                                                 IntegratedShape Integ, 
                                                                 TransformerDamageSide ConnectionType, 
                                                                 AutoPathSourceDirection Direction, 
                                                                 BranchPdClassificationVisitor PdVisitor, 
                                                                 bool ApplyCurveShiftChecked)
        {
            // Passes a null location, so the connection-type name is used, and drops the
            // CurveShiftNotApply output.
            bool CurveShiftNotApply = false;
            return EvaluateTransformerProtection(Transformer,
                Pds, Integ,
                ConnectionType,
                Direction,
                PdVisitor,
                ApplyCurveShiftChecked,
                null, ref CurveShiftNotApply);
        }

		// This function can be used for both 2 and 3 winding
        protected RuleResultStatus EvaluateTransformerProtection(CTransformer Transformer,
                                                                 List<CGraphElement> Pds,
                                                                 IntegratedShape Integ,
                                                                 TransformerDamageSide ConnectionType,
                                                                 AutoPathSourceDirection Direction,
                                                                 BranchPdClassificationVisitor PdVisitor,
                                                                 bool ApplyCurveShiftChecked,
                                                                 string LocationStrParam)
        {
            // Same as the overload above but with a caller-given location name, which replaces the
            // connection-type name when not empty.
            bool CurveShiftNotApply = false;
            return EvaluateTransformerProtection(Transformer,
                Pds, Integ, 
                ConnectionType, 
                Direction, 
                PdVisitor, 
                ApplyCurveShiftChecked, 
                LocationStrParam, ref CurveShiftNotApply);
        }

		// This function can be used to throw error for downstream tx and 3 winding if shift has to be ignored
        protected RuleResultStatus EvaluateTransformerProtection(CTransformer Transformer,
                                                                 List<CGraphElement> Pds,
                                                                 IntegratedShape Integ, 
                                                                 TransformerDamageSide ConnectionType, 
                                                                 AutoPathSourceDirection Direction, 
                                                                 BranchPdClassificationVisitor PdVisitor,
                                                                 bool ApplyCurveShiftChecked,
                                                                 string LocationStrParam,
                                                                 ref bool CurveShiftNotApply)
        {
            // retStatus is never changed in this method, so each return gives Unknown; the outcome
            // reaches callers through Output and UpdateStatus.
            RuleResultStatus retStatus = RuleResultStatus.Unknown;
            //Moved all of this code from processNonProtDevice and
            //modified it to work for Relays as well as Transformers. this block
            //of code makes this code work for
            //1) Transformers (connection type will be Primary or Secondary. PD could be
            //either EMST or SST (Ground PD not allowed). Also, Inrush and damage curve will be processed)
            //2) Relays (connection type will be J for Induction or B for bus. Any PD will be allowed.
            //Also, Inrush will not be evaluated for Relays).
            string locationStr;
            // A connection type missing from the dictionary leaves an empty location name.
            if (!ProtectiveDeviceRule.s_TransformerBaseDictionary.TryGetValue(ConnectionType, out locationStr))
            {
                locationStr = string.Empty; ;
            }
            
            if (!string.IsNullOrEmpty(LocationStrParam))
            {
                locationStr = LocationStrParam;
            }

            // Both early returns come before CurveShift is touched, so nothing needs restoring.
            if (!Transformer.PlotDamage)
            {
                return RuleResultStatus.Unknown;
            }
            if (Integ.MaxCurve.Segments.Count < 1)
            {
                return RuleResultStatus.Unknown;
            }

            if (!ApplyCurveShiftChecked)
            {                
                // The curve-shift warning is written whenever the option is unchecked, before any
                // curve is checked.
                GeneralResult msg = new GeneralResult(m_Zone, Transformer as CGraphElement, RuleResultStatus.Warning, AlertMessage[AlertCode.CurveShiftNotApplied]);
                Transformer.Output(msg, (int)OutputSubject.UnderstandingCoordinationOrLimit, m_ReportDB);
            }
            bool turnCurveShift = false;
            // For downstream evaluation the curve shift is turned off for the checks and switched
            // back on before the normal return. The early Unknown return further down also
            // restores it.
            if (Direction == AutoPathSourceDirection.Downstream && Transformer.CurveShift)
            {
                turnCurveShift = true;
                Transformer.CurveShift = false;
                // OnLayoutChanged follows every CurveShift change in this method, including both
                // restores.
                Transformer.OnLayoutChanged();
            }
            // Runs after any shift change, so it sees the setting in force for the checks below.
            Transformer.Owner.SetupIntegratedCurve(Integ);
            //06-07-2007
            //Inrush against upstream Pds
            TransformerResult IntegratedResult = null;
            if (Direction == AutoPathSourceDirection.Upstream)
            {
                // A tolerance of -1 is passed to FindViolation when the inrush tolerance is not
                // enforced.
                float inrushMinTolerance = -1;
                if (m_TransformerZoneRule.EnforceInrushTolerance)
                {
                    inrushMinTolerance = m_TransformerZoneRule.InrushMinToleranceNum;
                }
                CGraphElement inrushCurve = Transformer.GetInrushCurve();
                ViolationResult inrushStruct = FindViolation(Integ,true,inrushCurve, Above | Right, Above | Right,inrushMinTolerance);                
                if (inrushStruct.AddMarginNoteLabels)
                {
                    IntegratedResult = new TransformerResult(Transformer as CGraphElement, inrushStruct.PdCurveMinValueViolation, locationStr, ResourceText.GetText("LordelinGr_Inrush"), RuleResultStatus.Warning, AlertMessage[AlertCode.InrushWarningCurveRaw]);
                    Transformer.Output(IntegratedResult, (int)OutputSubject.UnderstandingCoordinationOrLimit, m_ReportDB);
                }
                else if (inrushStruct.PdCurveMinValueViolation != null)
                {
                    IntegratedResult = new TransformerResult(Transformer as CGraphElement, inrushStruct.PdCurveMinValueViolation, locationStr, ResourceText.GetText("LordelinGr_Inrush"), RuleResultStatus.Alert, AlertMessage[AlertCode.InrushWarningThreshold]);
                    Transformer.Output(IntegratedResult, (int)OutputSubject.UnderstandingCoordinationOrLimit, m_ReportDB);
                }
                else
                {
                    // With no inrush violation each unique source of the max curve gets its own
                    // passed result, and IntegratedResult ends as the last of them.
                    List<CGraphElement> PdUniqueSources = Integ.MaxCurve.GetUniqueSources();
                    foreach (CGraphElement pdCurve in PdUniqueSources)
                    {
                        IntegratedResult = new TransformerResult(Transformer as CGraphElement, pdCurve, locationStr, ResourceText.GetText("LordelinGr_Inrush"), RuleResultStatus.Passed, AlertMessage[AlertCode.InrushOk]);
                        Transformer.Output(IntegratedResult, (int)OutputSubject.UnderstandingCoordinationOrLimit, m_ReportDB);
                    }
                }
                if (IntegratedResult != null)
                {
                    UpdateStatus(IntegratedResult.Status);
                }
            }
            //Damage Curve against both up and down
            {
                float curveMinTolerance = -1;
                if (m_TransformerZoneRule.EnforceDamageCurve)
                {
                    curveMinTolerance = m_TransformerZoneRule.CurveMinToleranceNum;
                }
                // Cleared so the damage section's status does not include the inrush result.
                IntegratedResult = null;
                //overload curve against upstream curve
                if (m_TransformerZoneRule.CheckOverload)
                {
                    CGraphElement overloadCurve = Transformer.OverloadCurve;
                    if (overloadCurve != null && overloadCurve.Enabled)
                    {
                        // The overload check uses the Left mask for the first side and Left or
                        // Below for the second, unlike the inrush check's Above or Right.
                        ViolationResult overloadStruct = FindViolation(Integ,false,overloadCurve, Left, Left | Below,curveMinTolerance);                        
                        if (overloadStruct.AddMarginNoteLabels)
                        {
                            IntegratedResult = new TransformerResult(Transformer as CGraphElement, overloadStruct.PdCurveMinValueViolation, locationStr, ResourceText.GetText("LordelinGr_DamageCurve"), RuleResultStatus.Warning, AlertMessage[AlertCode.OverloadReview]);
                            Transformer.Output(IntegratedResult, (int)OutputSubject.UnderstandingCoordinationOrLimit, m_ReportDB);
                        }
                        else if (overloadStruct.PdCurveMinValueViolation != null && overloadStruct.PdCurveMinValueViolation.IsInService && overloadStruct.PdCurveMinValueViolation.IsStatusClosed)
                        {
                            // The overload alert is written only when the violating device is in
                            // service and closed.
                            IntegratedResult = new TransformerResult(Transformer as CGraphElement, overloadStruct.PdCurveMinValueViolation, locationStr, ResourceText.GetText("LordelinGr_DamageCurve"), RuleResultStatus.Alert, AlertMessage[AlertCode.OverloadTrip]);
                            Transformer.Output(IntegratedResult, (int)OutputSubject.UnderstandingCoordinationOrLimit, m_ReportDB);
                        }
                    }
                }
                CGraphElement damCurve = Transformer.GetCurveEvaluationAccordingToFrequency(Direction);
                // Applies to a 3-winding transformer not evaluated downstream whose damage curve
                // has a scale factor other than 1.
                if ((Transformer is CTransformer3w) && (AutoPathSourceDirection.Downstream != Direction) && (damCurve.ScaleFactor != 1f))
                {
                    CurveShiftNotApply = false;
                }

                ViolationResult curveStruct = FindViolation(Integ, false, damCurve, Left | Below, Left | Below, curveMinTolerance);
                if (curveStruct.PdCurveMinValueViolation != null)
                {
                    // For a device in service and closed, the violation labels give an alert
                    // naming the max violation device and, failing that, the margin labels give a
                    // warning naming the min violation device; with neither, IntegratedResult
                    // keeps any overload result.
                    if (curveStruct.PdCurveMinValueViolation.IsInService && curveStruct.PdCurveMinValueViolation.IsStatusClosed)
                    {
                        if (curveStruct.AddViolationNoteLabels)
                        {
                            //Points of PD curve out of Damage Curve Range (Drastic Out)
                            IntegratedResult = new TransformerResult(Transformer as CGraphElement, curveStruct.PdCurveMaxValueViolation, locationStr, ResourceText.GetText("LordelinGr_DamageCurve"), RuleResultStatus.Alert, AlertMessage[AlertCode.DmgCurveViolation]);
                            Transformer.Output(IntegratedResult, (int)OutputSubject.UnderstandingCoordinationOrLimit, m_ReportDB);
                        }
                        else if (curveStruct.AddMarginNoteLabels)
                        {
                            //Each point in PD curve in tolerance
                            IntegratedResult = new TransformerResult(Transformer as CGraphElement, curveStruct.PdCurveMinValueViolation, locationStr, ResourceText.GetText("LordelinGr_DamageCurve"), RuleResultStatus.Warning, AlertMessage[AlertCode.InsufficientMarginLow]);
                            Transformer.Output(IntegratedResult, (int)OutputSubject.UnderstandingCoordinationOrLimit, m_ReportDB);
                        }
                    }
                    else
                    {
                        // The shift is restored before this early return, and UpdateStatus is
                        // skipped, though an overload result may already have been written.
                        if (turnCurveShift)
                        {
                            Transformer.CurveShift = true;
                            Transformer.OnLayoutChanged();
                        }
                        return RuleResultStatus.Unknown;
                    }
                }
                //If no violation of damage curve is found, we should check the PdSource of MaxCurve
                //If PdSource is not in service or open, then we do not consider it as passed
                else if (IntegratedResult == null)
                {
                    // Passed results are written only when no overload result exists, one per
                    // unique source in service and closed; if none qualify nothing is written.
                    List<CGraphElement> PdUniqueSources = Integ.MaxCurve.GetUniqueSources();
                    foreach (CGraphElement pdCurve in PdUniqueSources)
                    {
                        if (pdCurve.IsInService && pdCurve.IsStatusClosed)
                        {
                            IntegratedResult = new TransformerResult(Transformer as CGraphElement, pdCurve, locationStr, ResourceText.GetText("LordelinGr_DamageCurve"), RuleResultStatus.Passed, AlertMessage[AlertCode.DmgCurveOkEntireRange]);
                            Transformer.Output(IntegratedResult, (int)OutputSubject.UnderstandingCoordinationOrLimit, m_ReportDB);
                        }
                    }
                }
                else
                {
                    // With no damage violation and an overload result present, that result is
                    // written through Transformer.Output at this point as well.
                    Transformer.Output(IntegratedResult, (int)OutputSubject.UnderstandingCoordinationOrLimit, m_ReportDB);
                }

                if (IntegratedResult != null)
                {
                    // The status passed on is that of the last result built, whether damage,
                    // overload or the last passed source.
                    UpdateStatus(IntegratedResult.Status);
                }
                
                if (turnCurveShift)
                {
                    Transformer.CurveShift = true;
                    Transformer.OnLayoutChanged();
                }
                return retStatus;
            }
        }
        
        //Possible ConnectionIndex are [0,2]
        protected string GetTransformerLocactionString(int ConnectionIndex)
        {
            // Returns an empty string when the zone is null, the index is outside Connected or the
            // entry is null; otherwise the side's base name, with a numbered suffix for downstream
            // connections that share a side with others.
            string retStr = string.Empty;
            //OW3 Has a -1 index 
            if (null != m_Zone && 0 <= ConnectionIndex 
                && ConnectionIndex < m_Zone.Connected.Count
                && null != m_Zone.Connected[ConnectionIndex])
            {
                AutoStarPdZone item = m_Zone.Connected[ConnectionIndex];
                int ConnectionType = item.TransformerSide;
                retStr = ProtectiveDeviceRule.s_TransformerBaseDictionary[ (TransformerDamageSide)ConnectionType];
                if (AutoPathSourceDirection.Downstream == item.Direction)
                {
                    //Have -2|-3 in the name of transformers at the end, if there are 2 or 3 connected at the same side of the same transformer.             
                    int transformerSectionCounter = 0; int relatedPds = 0;
                    // Counts every non-null, non-ground connection on the same side regardless of
                    // its direction, and records this index's 1-based position among them.
                    for (int i = 0; i < m_Zone.Connected.Count; i++)
                    {
                        AutoStarPdZone other = m_Zone.Connected[i];
                        if (null != other 
                            && other.Direction != AutoPathSourceDirection.Ground 
                            && ConnectionType == other.TransformerSide)
                        {
                            ++relatedPds;
                            if (i == ConnectionIndex)
                            {
                                transformerSectionCounter = relatedPds;
                            }
                        }
                    }

                    // For example three connections on one side make the second one "Name-2"; a
                    // single connection keeps the bare name.
                    if (1 < relatedPds)
                    {
                        retStr =string.Format("{0}-{1}",retStr,transformerSectionCounter);                        
                    }
                }
            }
            return retStr;
        }

        private void AddPdsForLocation(List<CGraphElement> Pds, string LocationName)
        {
            // Nothing is recorded when the map is null, and a DBID already present keeps its first
            // location name.
            if (m_LocationNameByPdMap != null)
            {
                foreach(CGraphElement pd in Pds)
                {
                    if(pd != null && !m_LocationNameByPdMap.ContainsKey(pd.DBID))
                    {
                        m_LocationNameByPdMap.Add(pd.DBID, LocationName);
                    }
                }
            }
        }

        //Function to give us the location name that transformer knows
        private string LookupLocationName(CGraphElement pd, TransformerDamageSide key)
        {
            string LocationName = string.Empty;
            // A device with no mapped name falls back to the base name for the given side.
            if (!m_LocationNameByPdMap.TryGetValue(pd.DBID,out LocationName))
            {
                LocationName = ProtectiveDeviceRule.s_TransformerBaseDictionary[key];
            }
            return LocationName;
        }
    }
}

/*
 * Checks a bus's continuous ampere rating against the protective devices found around it in its
 * zone, and writes pass, warning or alert results to the report database. VisitBus gets the bus's
 * source, feeder, tied, cumulative and downstream-tie paths from CollectBusInfo and builds an
 * integrated curve for each path. It then sums the curve amps of each group against a scaled bus
 * limit, trying the upstream ties first, then the source mains, then the cumulative-plus-tie and
 * feeder totals, and stops at the first check that decides the outcome. OutputDownstreamResults,
 * ShowLVCBCheckFailResults and UpdateStatus turn those outcomes into per-device results and a zone
 * status in m_Status, which UpdateStatus only ever lowers. The EvaluatingPDUsingXFormRules flag on
 * BusXFormPdVisitor is shared state: it changes how bus info is collected and whether
 * skipped-settings warnings are written, and the cumulative inrush step switches it on and off.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using FenbeRex;

namespace LorraTix
{
    /// <summary>
    ///   Evaluates an AutoStarGroupZone for protective device coordination.
    /// </summary>
    public partial class ZoneEvaluationVisitor : IElementVisitor
    {
        /// <summary>
        /// Every return below is final for this bus, so whichever check decides first determines
        /// which results and status the bus gets.
        /// </summary>
        public override void VisitBus(CBus Bus)
        {
            // Becomes false when a source or feeder path's through-fault current can't be set
            // outside transformer-rule mode.
            bool EvaluationOK = true;

            // Ground-fault runs leave the bus with no result and no status change.
            if (Bus.FaultType == CoordinationFaultEnum.Ground)
                return;

            // Set only when there are no source paths but at least one tied path runs upstream; it
            // then selects the tie-bus branches below.
            bool AnyUpStreamPathFound = false;
            GeneralResult OutOfDamageEvaluationScope;
            // Without a rating type or a valid continuous amp value there is no ampacity to
            // compare against, so the bus gets a single warning and nothing else is evaluated.
            if (Bus.RatingTypeEnum == BusRatingType.BUS_RATING_TYPE_NONE || !CMathLib.ValidLogFloat(Bus.ContinuousAmp))
            {
                OutOfDamageEvaluationScope = new GeneralResult(m_Zone, Bus, RuleResultStatus.Warning, AlertMessage[AlertCode.BusNotEvaluated]);
                Bus.Output(OutOfDamageEvaluationScope, 4, m_ReportDB);
                return;
            }
            
            // Reference kV and through-fault current are set on the bus before any path curve is
            // built from it.
            UpdateDamageElReferencekV(Bus);
            UpdateDamageElThroughFaultCurrent(Bus); // Set the Itf for the bus. 

            // When the damage rule is not a BusRule the cast yields null and the rest of the
            // evaluation is skipped without any output.
            m_BusZoneRule = m_ZoneVisitor.DamageRule as BusRule;
            BusPdClassificationVisitor BusPdVisitor = m_ZoneVisitor.PdVisitor as BusPdClassificationVisitor;
            if (m_BusZoneRule != null)
            {
                PdClassificationVisitor PdVisitor = m_ZoneVisitor.PdVisitor;

                BusInfo2 BusInfo = new BusInfo2();
                BusInfo.Bus = Bus;

                // In transformer-rule mode the zone visitor is passed on to CollectBusInfo. The
                // cast of m_Zone gives null when the zone is not an AutoStarBusZone.
                if (m_ZoneVisitor.BusXFormPdVisitor.EvaluatingPDUsingXFormRules)
                {
                    // If called from transformer rules to check bus protection
                    CollectBusInfo(m_Zone as AutoStarBusZone, Bus.Graph, BusInfo, true, m_ZoneVisitor);
                }
                else
                {
                    CollectBusInfo(m_Zone as AutoStarBusZone, Bus.Graph, BusInfo, true);
                }

                //  Check for the situation with Upstream tiebus data where there are no ProtDevs in our list.
                if (BusInfo.SourcePaths.Count == 0) // No Upstream path satisfies our search criteria...
                {

                    // Only the direction is tested here, not whether the tied path has devices;
                    // that is checked again further down.
                    foreach (PathPdCollection ThisCollection in BusInfo.TiedPaths)
                    {
                        if (ThisCollection.SourceDirection() == AutoPathSourceDirection.Upstream)
                        {
                            AnyUpStreamPathFound = true;
                            break;
                        }

                    }
                     
                }

                // BusAmp keeps Single.MaxValue unless the scaled continuous amps are valid and
                // smaller; for example, a bus that scales to 800 on the graph gives BusAmp 800.
                float BusAmp = Single.MaxValue;
                float ScaledBusAmp = ScaleAmpsToGraph(BusInfo.Bus.ContinuousAmp, BusInfo.Bus);
                if (CMathLib.ValidLogFloat(ScaledBusAmp) && ScaledBusAmp < BusAmp)
                {
                    BusAmp = ScaledBusAmp;
                }

                // A BusAmp that is still not a valid log value marks the zone Alert but writes no
                // result for the bus.
                if (!CMathLib.ValidLogFloat(BusAmp))
                {
                    UpdateStatus(RuleResultStatus.Alert);
                    return;
                }

                // MainCount counts devices on source paths whose through-fault current was set,
                // while MainCountWithTiedPath, despite its name, counts distinct sources on the
                // minimum curve of each feeder path.
                int MainCount = 0;
                int MainCountWithTiedPath = 0;

                foreach (PathPdCollection ThisCollection in BusInfo.SourcePaths)
                {
                    // Paths with no devices are ignored entirely: no curve, no count and no
                    // skipped warning.
                    if (0 < ThisCollection.ProtectiveDevices().Count)
                    {
                        if (SetThroughFaultCurrent(ThisCollection.ProtectiveDevices(), Bus, Bus.Graph, false))
                        {
                            // The curve returned here is not kept; CheckLVCBRatingSensor checks
                            // these devices against BusAmp before LtPercent is applied to it,
                            // under the Main location.
                            IntegratedShape MainBreakerShape = BuildIntegratedCurve(ThisCollection.ProtectiveDevices(), BusPdVisitor, ResourceText.GetText("LordelinGr_Main"), false);
                            CheckLVCBRatingSensor(Bus, ThisCollection.ProtectiveDevices(), BusAmp, ResourceText.GetText("LordelinGr_Main"));
                            MainCount += ThisCollection.ProtectiveDevices().Count;

                            // Runs only when the general rule enables cumulative inrush and the
                            // bus plots total transformer inrush. When the flag is off, this step
                            // only switches transformer-rule mode on; the inrush comparison
                            // happens when the flag is already on, either on a later source path
                            // in this loop or on a visit made in that mode.
                            if (m_ZoneVisitor.GeneralRule.EvalCumulativeInrush && Bus.PlotTotalXfmrInrush)
                            {
                                m_TransformerZoneRule = m_ZoneVisitor.XFormDamageRule as TransformerRule;
                                BusPdClassificationVisitor BusXFormPdVisitor = m_ZoneVisitor.BusXFormPdVisitor as BusPdClassificationVisitor;

                                if (!m_ZoneVisitor.BusXFormPdVisitor.EvaluatingPDUsingXFormRules)
                                {
                                    m_ZoneVisitor.BusXFormPdVisitor.EvaluatingPDUsingXFormRules = true;
                                }

                                else if (m_TransformerZoneRule != null && BusXFormPdVisitor != null)
                                {
                                    // A direct cast, so an inrush curve that is not a
                                    // CurveElement2 throws InvalidCastException; an inrush curve
                                    // with no current unit ends VisitBus here with no further
                                    // results.
                                    CurveElement2 InrushCurve = (CurveElement2)Bus.TransformerInrushCurve;
                                    if (InrushCurve.GetCurrentUnit() == null || InrushCurve.GetCurrentUnit().Length == 0)
                                        return;

                                    IntegratedShape Shape = BuildIntegratedCurve(ThisCollection.ProtectiveDevices(), BusXFormPdVisitor, ResourceText.GetText("LordelinGr_Main"));

                                    // The shape sits on the TCC only for the violation search and
                                    // is removed right after, so the graph ends as it started.
                                    Bus.Graph.AddToTCC(Shape);
                                    float errorLimit = 0.0001f;// To include transformer inrush rule action limit for eval.

                                    ViolationResult violation = FindViolation(Shape, true, Bus.TransformerInrushCurve,
                                    Above | Right, Above | Right, errorLimit);

                                    // A violation that names a RightPD is reported as a cumulative
                                    // inrush alert, but the evaluation still goes on.
                                    if (violation.RightPD != null)
                                    {
                                        OutOfDamageEvaluationScope = new GeneralResult(m_Zone, Bus, RuleResultStatus.Alert, AlertMessage[AlertCode.ZoneNotEvaluatedViolateBusCumulativeInrushRule]);
                                        Bus.Output(OutOfDamageEvaluationScope, 4, m_ReportDB);
                                    }
                                    Bus.Graph.RemoveFromTCC(Shape);

                                    // Switching the flag back off returns later paths and later
                                    // visits to normal mode.
                                    m_ZoneVisitor.BusXFormPdVisitor.EvaluatingPDUsingXFormRules = false;
                                }

                            }
                        }
                        else
                        {
                            // In transformer-rule mode a skipped path is dropped silently;
                            // otherwise the parent zone is listed as skipped, a warning is written
                            // and the bus ID recorded, once per skipped path, so two skipped paths
                            // add the same name and ID twice.
                            if (!m_ZoneVisitor.BusXFormPdVisitor.EvaluatingPDUsingXFormRules)
                            {
                                m_SkippedZoneForCoordination.Add(m_Zone.Parent.ZoneElement.Name);

                                GeneralResult BusStatus = new GeneralResult(m_Zone, Bus, RuleResultStatus.Warning, AlertMessage[AlertCode.DamageElementSkippedforEvaluationDueToSettings]);
                                Bus.Output(BusStatus, 4, m_ReportDB);
                                UpdateStatus(BusStatus.Status);
                                EvaluationOK = false;
                                m_ReportDB.DamageElementSkippedforEvaluationDueToSettings.Add(Bus.ID);
                            }

                        }
                    }
                }

                // Feeder curves are built with the last argument true, unlike the source curves.
                // Each feeder adds its distinct sources, so two feeders whose minimum curves come
                // from 1 and 2 sources give MainCountWithTiedPath 3.
                foreach (PathPdCollection ThisCollection in BusInfo.FeederPaths)
                {
                    if (0 < ThisCollection.ProtectiveDevices().Count)
                    {
                        if (SetThroughFaultCurrent(ThisCollection.ProtectiveDevices(), Bus, Bus.Graph, false))
                        {
                            IntegratedShape TiedFeederShape = BuildIntegratedCurve(ThisCollection.ProtectiveDevices(), BusPdVisitor, ResourceText.GetText("LordelinGr_Feeder"), true);
                            List<CGraphElement> BusList = TiedFeederShape.MinCurve.GetUniqueSources();
                            MainCountWithTiedPath += BusList.Count;
                        }
                        else
                        {
                            if (!m_ZoneVisitor.BusXFormPdVisitor.EvaluatingPDUsingXFormRules)
                            {
                                m_SkippedZoneForCoordination.Add(m_Zone.Parent.ZoneElement.Name);
                                GeneralResult BusStatus = new GeneralResult(m_Zone, Bus, RuleResultStatus.Warning, AlertMessage[AlertCode.DamageElementSkippedforEvaluationDueToSettings]);
                                Bus.Output(BusStatus, 4, m_ReportDB);
                                UpdateStatus(BusStatus.Status);
                                EvaluationOK = false;
                                m_ReportDB.DamageElementSkippedforEvaluationDueToSettings.Add(Bus.ID);
                            }
                        }
                    }
                }

                // Returning only after both loops lets every skipped source and feeder path be
                // reported before evaluation stops.
                if (!EvaluationOK) {
                    return;
                }

                GeneralResult TestForMainNotInSrc;
                TestForMainNotInSrc = null;
                if (AnyUpStreamPathFound)
                {
                    // Narrower than AnyUpStreamPathFound: only upstream tied paths that also have
                    // devices count here.
                    bool anyUpstreamPathsExist = false;
                    foreach (PathPdCollection ThisCollection in BusInfo.TiedPaths)
                    {
                        if (ThisCollection.SourceDirection() == AutoPathSourceDirection.Upstream && ThisCollection.ProtectiveDevices().Count > 0)                                   
                        {
                            anyUpstreamPathsExist = true;
                            break;
                        }
                    }
                    
                    // No upstream devices but feeder sources gives a warning; upstream devices but
                    // no feeder sources gives a feeder warning; neither ends evaluation with an
                    // alert; both produce no message and evaluation goes on.
                    if (!anyUpstreamPathsExist && MainCountWithTiedPath > 0)
                    {
                        TestForMainNotInSrc = new GeneralResult(m_Zone, Bus, RuleResultStatus.Warning, String.Format(AlertMessage[AlertCode.TieBusHasNoSrcOrFeederPDOnLine]));

                    }
                    else  if (anyUpstreamPathsExist && MainCountWithTiedPath == 0)
                    {
                        TestForMainNotInSrc = new GeneralResult(m_Zone, Bus, RuleResultStatus.Warning, String.Format(AlertMessage[AlertCode.BusHasNoFeederPDsAssigned], Bus.ID));

                    }
                    else if (!anyUpstreamPathsExist && MainCountWithTiedPath == 0)
                    {
                        TestForMainNotInSrc = new GeneralResult(m_Zone, Bus, RuleResultStatus.Alert, String.Format(AlertMessage[AlertCode.UnevaluatedTieBus]));
                        Bus.Output(TestForMainNotInSrc, 4, m_ReportDB);
                        return;
                    }                                

                    if (TestForMainNotInSrc != null)
                        Bus.Output(TestForMainNotInSrc, 4, m_ReportDB);
                }
                else
                {
                    OutOfDamageEvaluationScope = null;
                    // Same check for a normal bus: for example, MainCount 2 with
                    // MainCountWithTiedPath 0 warns of no feeder devices and continues, while both
                    // zero ends with an alert whose message depends on whether more than one bus
                    // element has been visited.
                    if (MainCount == 0 && MainCountWithTiedPath > 0)
                    {
                        OutOfDamageEvaluationScope = new GeneralResult(m_Zone, Bus, RuleResultStatus.Warning, String.Format(AlertMessage[AlertCode.BusHasNoSourcePDsAssigned], Bus.ID));
                    }
                    else if (MainCount > 0 && MainCountWithTiedPath == 0)
                    {
                        OutOfDamageEvaluationScope = new GeneralResult(m_Zone, Bus, RuleResultStatus.Warning, String.Format(AlertMessage[AlertCode.BusHasNoFeederPDsAssigned], Bus.ID));
                    }
                    else if (MainCount == 0 && MainCountWithTiedPath == 0 && visitedBusElements.Count > 1)
                    {
                        OutOfDamageEvaluationScope = new GeneralResult(m_Zone, Bus, RuleResultStatus.Alert, String.Format(AlertMessage[AlertCode.BusNeitherSourcenorFeederConnections]));
                        Bus.Output(OutOfDamageEvaluationScope, 4, m_ReportDB);
                        return;

                    }
                    else if (MainCount == 0 && MainCountWithTiedPath == 0)
                    {
                        OutOfDamageEvaluationScope = new GeneralResult(m_Zone, Bus, RuleResultStatus.Alert, AlertMessage[AlertCode.ESCO_BusHasNoDPAssigned]);
                        Bus.Output(OutOfDamageEvaluationScope, 4, m_ReportDB);
                        return;
                    }

                    if (OutOfDamageEvaluationScope != null)
                        Bus.Output(OutOfDamageEvaluationScope, 4, m_ReportDB);
                }

                // BusAmp becomes the allowable limit, e.g. 800 A with an LtPercent of 0.75 gives
                // 600 A; every sum check below compares against this scaled value.
                BusAmp = m_BusZoneRule.LtPercent * BusAmp;

                float BreakerLimit = 0;
                // Parallel lists: entry j of each describes one result, and each bus entry is
                // BusInfo.Bus.
                List<IntegratedShape> OutputShapes = new List<IntegratedShape>();
                List<CBus> BusesWithResults = new List<CBus>();
                if (AnyUpStreamPathFound)
                {
                    // MainPath ends as the last upstream tied path; it is only handed to
                    // FindTiedBusMainProtectiveDevice, which does not read it.
                    PathPdCollection MainPath = null;
                    float AllUpstreamPdSum = 0;
                    // Upstream tied paths are summed without a device-count check; a curve with
                    // invalid amps adds nothing and gets no result.
                    foreach (PathPdCollection ThisCollection in BusInfo.TiedPaths)
                    {
                        if (ThisCollection.SourceDirection() == AutoPathSourceDirection.Upstream)
                        {
                            MainPath = ThisCollection;
                            SetThroughFaultCurrent(ThisCollection.ProtectiveDevices(), Bus, Bus.Graph, false);
                            IntegratedShape MainBreaker = BuildIntegratedCurve(ThisCollection.ProtectiveDevices(), false);
                            if (CMathLib.ValidLogFloat(MainBreaker.Amps))
                            {
                                AllUpstreamPdSum += MainBreaker.Amps;
                                OutputShapes.Add(MainBreaker);
                                BusesWithResults.Add(BusInfo.Bus);
                            }
                        }
                    }
                    // Passes when the limit covers the summed tie amps, e.g. a 600 A limit against
                    // ties of 250 A and 300 A (550 A), so each tie device is reported Passed.
                    if (CMathLib.ValidLogFloat(AllUpstreamPdSum) && CMathLib.FloatGE(BusAmp, AllUpstreamPdSum))
                    {
                        for (int j = 0; j < OutputShapes.Count; j++)
                        {
                            // "Main PD @ DownStreamTiedBus within allowable Limit."
                            BusResult DSTiedBPassed = new BusResult(BusesWithResults[j],
                                                    OutputShapes[j].MinAmpsElement,
                                                    ResourceText.GetText("LordelinGr_Tie"),
                                                    ResourceText.GetText("LordelinGr_Status"),
                                                    RuleResultStatus.Passed,
                                                    AlertMessage[AlertCode.Tie_MainPD_Passed]);
                            BusesWithResults[j].Output(DSTiedBPassed, 4, m_ReportDB);
                        }

                        UpdateStatus(RuleResultStatus.Passed);
                        // Stored LVCB results for the Tie location are written here; the loop
                        // after it then checks every tied path, upstream or not, against the
                        // scaled limit using the three-argument SetThroughFaultCurrent.
                        ShowLVCBCheckFailResults(Bus, ResourceText.GetText("LordelinGr_Tie"));

                        foreach (PathPdCollection ThisCollection in BusInfo.TiedPaths)
                        {
                            SetThroughFaultCurrent(ThisCollection.ProtectiveDevices(), Bus, Bus.Graph);
                            IntegratedShape IntegratedLVCBBreaker = BuildIntegratedCurve(ThisCollection.ProtectiveDevices(), BusPdVisitor, ResourceText.GetText("LordelinGr_Tie"), false);
                            CheckLVCBRatingSensor(Bus, ThisCollection.ProtectiveDevices(), BusAmp, ResourceText.GetText("LordelinGr_Tie"));
                        }

                        return;
                    }

                    // Cleared so the failed tie attempt leaves no entries for the next check.
                    OutputShapes.Clear();
                    BusesWithResults.Clear();

                    float TiedPDListSum = 0;
                    // Gets the source paths when their first path runs upstream, otherwise null,
                    // in which case the sum stays 0 and no results are added.
                    List<PathPdCollection> TiedBusPDs = FindTiedBusMainProtectiveDevice(MainPath, BusInfo);

                    if (TiedBusPDs != null)
                    {
                        foreach (PathPdCollection ThisCollection in TiedBusPDs)
                        {
                            SetThroughFaultCurrent(ThisCollection.ProtectiveDevices(), Bus, Bus.Graph, false);
                            IntegratedShape IntegratedDSTiedBreaker = BuildIntegratedCurve(ThisCollection.ProtectiveDevices(), false);
                            if (CMathLib.ValidLogFloat(IntegratedDSTiedBreaker.Amps))
                            {
                                TiedPDListSum += IntegratedDSTiedBreaker.Amps;
                                OutputShapes.Add(IntegratedDSTiedBreaker);
                                BusesWithResults.Add(BusInfo.Bus);
                            }

                        }
                    }

                    // Matching devices are reported under the Main location with the same message
                    // as the main source check.
                    if (CMathLib.ValidLogFloat(TiedPDListSum) && CMathLib.FloatGE(BusAmp, TiedPDListSum))
                    {
                        for (int j = 0; j < OutputShapes.Count; j++)
                        {
                            //  found suitable protective device @ DownstreamTiedBus
                            BusResult DSTiedBPassed = new BusResult(BusesWithResults[j],
                                                    OutputShapes[j].MinAmpsElement,
                                                    ResourceText.GetText("LordelinGr_Main"),
                                                    ResourceText.GetText("LordelinGr_Status"),
                                                    RuleResultStatus.Passed,
                                                    AlertMessage[AlertCode.NoProtDevFound_Main]);
                            BusesWithResults[j].Output(DSTiedBPassed, 4, m_ReportDB);
                        }

                        UpdateStatus(RuleResultStatus.Passed);
                        ShowLVCBCheckFailResults(Bus, ResourceText.GetText("LordelinGr_Main"));
                        return;
                    }
                }

                // Main source check: the same sum-and-compare over source paths that have devices;
                // e.g. one 500 A main curve against a 600 A limit passes. On failure its shapes
                // stay in OutputShapes for the steps below.
                OutputShapes.Clear();
                BusesWithResults.Clear();

                // Add Cummulative Upstream for Main Bus!

                float UpstreamSum = 0;
                foreach (PathPdCollection ThisCollection in BusInfo.SourcePaths)
                {
                    if (0 < ThisCollection.ProtectiveDevices().Count)
                    {
                        SetThroughFaultCurrent(ThisCollection.ProtectiveDevices(), Bus, Bus.Graph, false);
                        IntegratedShape MainBreaker = BuildIntegratedCurve(ThisCollection.ProtectiveDevices(), false);
                        if (CMathLib.ValidLogFloat(MainBreaker.Amps))
                        {
                            UpstreamSum += MainBreaker.Amps;
                            OutputShapes.Add(MainBreaker);
                            BusesWithResults.Add(BusInfo.Bus);
                        }
                    }
                }

                if (CMathLib.ValidLogFloat(UpstreamSum) && CMathLib.FloatGE(BusAmp, UpstreamSum))
                {
                    for (int j = 0; j < OutputShapes.Count; j++)
                    {
                        BusResult MainBResult = new BusResult(BusesWithResults[j],
                                                OutputShapes[j].MinAmpsElement,
                                                ResourceText.GetText("LordelinGr_Main"),
                                                ResourceText.GetText("LordelinGr_Status"),
                                                RuleResultStatus.Passed,
                                                AlertMessage[AlertCode.NoProtDevFound_Main]);
                        BusesWithResults[j].Output(MainBResult, 4, m_ReportDB);
                    }

                    UpdateStatus(RuleResultStatus.Passed);
                    ShowLVCBCheckFailResults(Bus, ResourceText.GetText("LordelinGr_Main"));
                    return;

                }

                // Reached only when the mains alone do not fit the limit; feeder LVCB checks run
                // against the scaled BusAmp.
                TestFeederLVCBRatingSensor(BusInfo, BusAmp);

                //*** Tied path is present 
                if (MainCountWithTiedPath > 0)
                {
                    // With feeder sources present, a cumulative path that has no devices, and
                    // whose other devices are absent or accepted by
                    // ConsiderPDsForBusProtectionEvaluation, ends evaluation with an alert.
                    foreach (PathPdCollection ThisPathCollection in BusInfo.CumulativePaths)
                    {
                        if (ThisPathCollection.ProtectiveDevices().Count == 0)
                        {
                            if (ThisPathCollection.OtherProtectiveDevices().Count == 0 || ConsiderPDsForBusProtectionEvaluation(ThisPathCollection.OtherProtectiveDevices()))
                            {
                                GeneralResult TiedProtDevUpstreamOfLine = new GeneralResult(m_Zone, Bus, RuleResultStatus.Alert, String.Format(AlertMessage[AlertCode.TiedProtDevUpStreamOfMainPD], Bus.ID));
                                Bus.Output(TiedProtDevUpstreamOfLine, 4, m_ReportDB);

                                // OutputShapes still holds the source-path shapes from the failed
                                // main check, so only the first of them is reported.
                                if (OutputShapes != null && 0 < OutputShapes.Count)
                                {
                                    if (0 < BusesWithResults.Count)
                                    {
                                        BusResult TiedPdFound = new BusResult(BusesWithResults[0],
                                                OutputShapes[0].MinAmpsElement,
                                                ResourceText.GetText("LordelinGr_Main"),
                                                ResourceText.GetText("LordelinGr_Status"),
                                                RuleResultStatus.Alert,
                                                AlertMessage[AlertCode.NoProtectiveDevicesAt75BusAmpacityForBus]);
                                        BusesWithResults[0].Output(TiedPdFound, 4, m_ReportDB);
                                        UpdateStatus(RuleResultStatus.Alert);
                                    }
                                }
                                return;
                            }
                        }
                    }
                }


                float MainCumulativeUpstreamSum = 0;
                // Every cumulative path is included, without the device-count check applied to
                // source and feeder paths.
                foreach (PathPdCollection ThisCollection in BusInfo.CumulativePaths) // Main Cumultative Upstream Path
                {
                    SetThroughFaultCurrent(ThisCollection.ProtectiveDevices(), Bus, Bus.Graph, false);
                    IntegratedShape MainBreaker = BuildIntegratedCurve(ThisCollection.ProtectiveDevices(), false);
                    if (CMathLib.ValidLogFloat(MainBreaker.Amps))
                    {
                        MainCumulativeUpstreamSum += MainBreaker.Amps;
                    }
                }

                BreakerLimit = 0;

                // Copies keep the failed upstream shapes and their buses after the clear, so they
                // can be reported if no downstream shapes are found.
                List<IntegratedShape> CombinedList = new List<IntegratedShape>(OutputShapes);          // Saving upstream details before clearing out the list

                List<CBus> CombinedBusList = new List<CBus>(BusesWithResults);

                OutputShapes.Clear();
                BusesWithResults.Clear();

                // BreakerLimit sums the feeder curve amps and is tested on its own after the
                // combined check.
                foreach (PathPdCollection ThisCollection in BusInfo.FeederPaths)
                {
                    if (0 < ThisCollection.ProtectiveDevices().Count)
                    {
                        SetThroughFaultCurrent(ThisCollection.ProtectiveDevices(), Bus, Bus.Graph, false);
                        IntegratedShape MainBreaker = BuildIntegratedCurve(ThisCollection.ProtectiveDevices(), false);
                        if (CMathLib.ValidLogFloat(MainBreaker.Amps))
                        {
                            BreakerLimit += MainBreaker.Amps;
                            OutputShapes.Add(MainBreaker);
                            BusesWithResults.Add(BusInfo.Bus);
                        }
                    }
                }

                float TieBreakerLimit = 0;
                List<IntegratedShape> TieOutputShapes = new List<IntegratedShape>();

                // All downstream-tie amps go into TieBreakerLimit; tied paths fill TieOutputShapes
                // and other paths join the feeder shapes in OutputShapes.
                foreach (PathPdCollection ThisCollection in BusInfo.AllDSTieds)
                {
                    if (0 < ThisCollection.ProtectiveDevices().Count)
                    {
                        SetThroughFaultCurrent(ThisCollection.ProtectiveDevices(), Bus, Bus.Graph, false);
                        IntegratedShape TieBreaker = BuildIntegratedCurve(ThisCollection.ProtectiveDevices(), false);
                        if (CMathLib.ValidLogFloat(TieBreaker.Amps))
                        {
                            TieBreakerLimit += TieBreaker.Amps;
                            if (ThisCollection.IsTiedPath())
                            {
                                TieOutputShapes.Add(TieBreaker);
                                // OutputDownstreamResults indexes buses by position for both shape
                                // lists, so buses is padded to at least the tied count; e.g. one
                                // feeder shape and two tied shapes leave buses with two entries.
                                if (BusesWithResults.Count < TieOutputShapes.Count)
                                {
                                    BusesWithResults.Add(BusInfo.Bus);
                                }
                            }
                            else
                            {
                                OutputShapes.Add(TieBreaker);
                                BusesWithResults.Add(BusInfo.Bus);
                            }
                        }
                    }
                }

                // outputAlreadyOutput marks that pass results were written; passedResultOutputted,
                // despite its name, marks that alert results were written.
                bool outputAlreadyOutput = false;
                bool passedResultOutputted = false;

                // If both sets of results pass - pass for all buses
                if (CMathLib.ValidLogFloat(TieBreakerLimit + MainCumulativeUpstreamSum) && CMathLib.FloatGE(BusAmp, (TieBreakerLimit + MainCumulativeUpstreamSum)))
                {

                    OutputDownstreamResults(BusesWithResults, OutputShapes, TieOutputShapes, RuleResultStatus.Passed, AlertCode.SuitableFeederPDWidenBusAllowableLimit);

                    outputAlreadyOutput = true;
                }
                else
                {

                    if (AnyUpStreamPathFound)
                    {

                        OutputDownstreamResults(BusesWithResults, OutputShapes, TieOutputShapes, RuleResultStatus.Alert, AlertCode.PDExistsBelowD5_NotSuitableForWideMainBus);
                    }
                    else
                    {
                        OutputDownstreamResults(BusesWithResults, OutputShapes, TieOutputShapes, RuleResultStatus.Alert, AlertCode.NoProtectiveDevicesAt75BusAmpacityForBus);
                    }

                    UpdateStatus(RuleResultStatus.Alert);
                    passedResultOutputted = true;
                }

                // Feeder test, independent of the combined one: e.g. 500 A within 600 A passes; if
                // the combined test failed, these pass results follow the alert results for the
                // same devices.
                if (CMathLib.ValidLogFloat(BreakerLimit) && CMathLib.FloatGE(BusAmp, BreakerLimit))
                {
                    if (!outputAlreadyOutput)
                    {
                        OutputDownstreamResults(BusesWithResults, OutputShapes, TieOutputShapes, RuleResultStatus.Passed, AlertCode.SuitableFeederPDWidenBusAllowableLimit);
                    }

                    ShowLVCBCheckFailResults(Bus, ResourceText.GetText("LordelinGr_Feeder"));
                    return;

                }
                else
                {
                    // With no feeder or non-tied downstream shapes but some failed upstream mains,
                    // the alerts go on those main devices.
                    if (0 == OutputShapes.Count && 0 < CombinedList.Count) // There was an upstream path evaluated but it failed either Main PD or MainCum
                    {
                        for (int j = 0; j < CombinedList.Count; j++)
                        {
                            BusResult FCResult = new BusResult(CombinedBusList[j],
                                    CombinedList[j].MinAmpsElement,
                                    ResourceText.GetText("LordelinGr_Main"),
                                    ResourceText.GetText("LordelinGr_Status"),
                                    RuleResultStatus.Alert,
                                    AlertMessage[AlertCode.NoProtectiveDevicesAt75BusAmpacityForBus]);


                            Bus.Output(FCResult, 4, m_ReportDB);
                        }
                        UpdateStatus(RuleResultStatus.Alert);
                        return;
                    }

                    // Only reached when the combined test passed, since its failure sets this
                    // flag; the feeder failure is then written as alerts.
                    if (!passedResultOutputted)
                    {
                        if (AnyUpStreamPathFound)
                        {
                            OutputDownstreamResults(BusesWithResults, OutputShapes, TieOutputShapes, RuleResultStatus.Alert, AlertCode.PDExistsBelowD5_NotSuitableForWideMainBus); 
                        }
                        else
                        {
                            OutputDownstreamResults(BusesWithResults, OutputShapes, TieOutputShapes, RuleResultStatus.Alert, AlertCode.NoProtectiveDevicesAt75BusAmpacityForBus);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes one result per feeder shape under Feeder and per tied shape under Tie, both
        /// taking buses[j] by position, so buses must be at least as long as either list or
        /// indexing throws ArgumentOutOfRangeException. Status changes when there were tied shapes,
        /// when ResultStatus is Passed, or when there are feeder shapes; an Alert with both lists
        /// empty leaves it unchanged.
        /// </summary>
        private void OutputDownstreamResults(List<CBus> buses, List<IntegratedShape> shapes, List<IntegratedShape> tiedShapes,
            RuleResultStatus ResultStatus, AlertCode Index)
        {
            for (int j = 0; j < shapes.Count; j++)
            {
                BusResult DSTiedBPassed = new BusResult(buses[j],
                                        shapes[j].MinAmpsElement,
                                        ResourceText.GetText("LordelinGr_Feeder"),
                                        ResourceText.GetText("LordelinGr_Status"),
                                        ResultStatus,
                                        AlertMessage[Index]);

                buses[j].Output(DSTiedBPassed, 4, m_ReportDB);
            }

            if (tiedShapes != null)
            {
                for (int j = 0; j < tiedShapes.Count; j++)
                {
                    BusResult DSTiedBPassed = new BusResult(buses[j],
                        tiedShapes[j].MinAmpsElement,
                        ResourceText.GetText("LordelinGr_Tie"),
                        ResourceText.GetText("LordelinGr_Status"),
                        ResultStatus,
                        AlertMessage[Index]);

                    buses[j].Output(DSTiedBPassed, 4, m_ReportDB);
                }

                if (0 < tiedShapes.Count)
                {
                    UpdateStatus(ResultStatus);
                }
            }

            if (ResultStatus == RuleResultStatus.Passed || 0 < shapes.Count)
            {
                UpdateStatus(ResultStatus);

            }

        }

        /// <summary>
        /// Returns the whole source-path list when it is non-empty and its first path runs
        /// upstream, otherwise null; tiePd is not read.
        /// </summary>
        private List<PathPdCollection> FindTiedBusMainProtectiveDevice(PathPdCollection tiePd, BusInfo2 busInfo)
        {
            if (busInfo.SourcePaths.Count > 0 &&
                busInfo.SourcePaths[0].SourceDirection() == AutoPathSourceDirection.Upstream)
            {
                return busInfo.SourcePaths;
            }

            return null;
        }

        /// <summary>
        /// Writes stored LVCB results whose Location equals location exactly, and lowers the status
        /// to Warning only when at least one of them matched.
        /// </summary>
        private void ShowLVCBCheckFailResults(CBus Bus, string location)
        {
            bool resultsShown = false;

            if (busLVCBCheckFailResults.Count > 0)
            {
                foreach (BusResult result in busLVCBCheckFailResults)
                {
                    if (location == result.Location)
                    {
                        Bus.Output(result, 4, m_ReportDB);
                        resultsShown = true;
                    }

                }

                if (resultsShown)
                {
                    UpdateStatus(RuleResultStatus.Warning);
                }

            }
        }
        /// <summary>
        /// m_Status only moves to a smaller RuleResultStatus value here, so a call with a larger
        /// value than the current one has no effect.
        /// </summary>
        internal void UpdateStatus(RuleResultStatus update)
        {
            if (update < m_Status)
                m_Status = update;
        }

        /// <summary>
        /// These overloads default DoFindGaps to true and LocationList to null, forwarding to the
        /// five-argument form.
        /// </summary>
        internal IntegratedShape BuildIntegratedCurve(List<CGraphElement> Pds, PdClassificationVisitor PdVisitor, string Location)
        {
            return BuildIntegratedCurve(Pds, PdVisitor, Location, true);
        }

        internal IntegratedShape BuildIntegratedCurve(List<CGraphElement> Pds, PdClassificationVisitor PdVisitor,
            string Location, List<string> LocationList)
        {
            return BuildIntegratedCurve(Pds, PdVisitor, Location, true, LocationList);
        }
        

        internal IntegratedShape BuildIntegratedCurve(List<CGraphElement> Pds, PdClassificationVisitor PdVisitor,
            string Location, bool DoFindGaps)
        {
            return BuildIntegratedCurve(Pds, PdVisitor, Location, DoFindGaps, null);

        }
    }

}

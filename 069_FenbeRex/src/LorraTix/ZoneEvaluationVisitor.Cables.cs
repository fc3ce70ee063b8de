/*
 * Evaluates a cable-line zone by checking the protective devices on each side of a cable against
 * the cable's ampacity (full-load amps) and damage curve. VisitBaseCable sets m_CableZoneRule, the
 * reference kV and the through-fault current first. Then, for each branch connection, it builds a
 * combined (integrated) curve from the devices, runs EvaluateCablePickups and then
 * EvaluateCableProtection. Pickup checks compare the lowest device pickup with the cable FLA, and
 * protection checks look for crossings with FindViolation. Every finding is written through Output
 * into m_ReportDB, and most are folded into the zone status with UpdateStatus. The
 * BuildIntegratedCurveList, IsDownstream and UsedInAnotherZone helpers support coordination across
 * PD zones, tie-connected zones and shared downstream curves.
 */
using RenvaRex;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;
using ProtectionResult = LorraTix.ProtectionResult;
using RuleResultStatus = LorraTix.RuleResultStatus;
using System.Linq;

namespace LorraTix
{
    /// <summary>
    /// This class contains a non-GUI implementation of the Zone Evaluation calculations.
    /// </summary>
    public partial class ZoneEvaluationVisitor : FenbeRex.IElementVisitor
    {
        #region Public Methods

        /// <summary>
        /// Build a combined curve from given curves, find gaps and create integratedcurve object
        /// </summary>
        /// <param name="Pds"> </param>
        /// <param name="PdVisitor"> </param>
        /// <param name="Location">Location string:Source/Load/Power System</param>
        /// <param name="DoFindGaps"> </param>
        /// <param name="LocationList"> </param>
        /// <returns> </returns>
        internal IntegratedShape BuildIntegratedCurve(List<CGraphElement> Pds, PdClassificationVisitor PdVisitor, string Location, bool DoFindGaps, List<string> LocationList)
        {
            IntegratedShape I = new IntegratedShape();

            // Amps starts at float.MaxValue so that the first valid scaled pickup always wins the
            // "p < I.Amps" comparison below.
            I.Amps = float.MaxValue;

            // Collects devices whose very top is a CUniversalRelay or CMVSSTtop;
            // EvaluateRelayInterlock checks them later. The foreach casts each element to
            // IAutoStarPdCurve, so every item in Pds must implement that interface or the loop
            // throws InvalidCastException.
            List<CGraphElement> skippedElements = new List<CGraphElement>();
            // index moves in step with the foreach, so Pds[index] is always the element currently
            // held in Pd.
            int index = 0;

            foreach (IAutoStarPdCurve Pd in Pds)
            {
                // Only devices that PdVisitor has a rule for are added to the curve and considered
                // for the minimum pickup.
                ProtectiveDeviceRule Rule = PdVisitor.LookupPdRule(Pd);
                if (Rule != null)
                {
                    CGraphElement Top = Pd.VeryTop;
                    // The null test is on VeryTop, but the in-service and closed tests are on Top;
                    // a device must pass all three to contribute.
                    if (Top != null && Pd.Top.IsInService && Pd.Top.IsStatusClosed)
                    {
                        ((CGraphElement)Pd).AddToIntegratedCurve(I);

                        // Each pickup is scaled onto the graph base before the comparison, and the
                        // smallest valid one is kept. For example, scaled pickups of 400, an
                        // invalid value and 250 leave I.Amps = 250 with that third device as
                        // MinAmpsElement.
                        float p = ScaleAmpsToGraph(Pd.Amps, Pd);
                        if (CMathLib.ValidLogFloat(p) && p < I.Amps)
                        {
                            I.Amps = p;
                            I.MinAmpsElement = Pd as CGraphElement;
                        }
                        if (Pd.VeryTop is CUniversalRelay || Pd.VeryTop is CMVSSTtop)
                        {
                            if (!skippedElements.Contains(Pds[index]))
                            {
                                skippedElements.Add(Pds[index]);
                                // This continue skips the increment at the bottom of the loop, so
                                // index must be advanced here to stay aligned with Pds.
                                ++index;
                                continue;
                            }
                        }

                    }
                }
                // Relays that had no rule, were out of service or were open also get queued here.
                // The Contains test stops a relay that was already added above from being queued
                // twice.
                if (Pd.VeryTop != null)
                {
                    if (Pd.VeryTop is CUniversalRelay || Pd.VeryTop is CMVSSTtop)
                    {

                        if (!skippedElements.Contains(Pds[index]))
                        {
                            skippedElements.Add(Pds[index]);
                        }
                    }
                }
                ++index;
            }

            // If no device gave a valid pickup, Amps is replaced by UnknownValue so that callers
            // never see float.MaxValue.
            if (I.MinAmpsElement == null)
            {
                I.Amps = CGraphElement.UnknownValue;
            }

            // This early return keeps the Pds[0] access below safe; an empty list yields a shape
            // with UnknownValue amps and no setup.
            if (Pds.Count == 0)
            {
                return I;
            }

            // Setup runs once, after every device has been added, and uses the graph of the first
            // device.
            Pds[0].Graph.SetupIntegratedCurve(I);

            // Contactor, relay-interlock and gap checks run only when
            // PdVisitor.EvaluatingPDUsingXFormRules is false.
            if (!PdVisitor.EvaluatingPDUsingXFormRules)
            {
                if (Pds.Count > 0 && m_ZoneVisitor.GeneralRule.EvalContactor)
                {
                    EvaluateContactor(I, Pds[0].Graph, Location);
                }
                if (skippedElements.Count > 0)
                {
                    EvaluateRelayInterlock(skippedElements, Location);
                }
                if (DoFindGaps)
                {
                    EvaluateCombinedCurveGaps(I);
                }
            }

            //Busbar Evaluation
            if (PdVisitor is BusPdClassificationVisitor)
            {
                // Bus visitors return here, so no unimplemented-device warnings are issued for a
                // busbar zone.
                return I;
            }

            // These are elements that the integrated shape recorded as skipped while devices were
            // being added.
            List<CGraphElement> uniqueSkippedElements = I.GetUniqueSkippedElements();

            //Evaluate unimplemented elements for the current zone.
            foreach (CGraphElement skippedElement in uniqueSkippedElements)
            {
                // Because && binds tighter than ||, a COverloadRelayAccel element passes this test
                // only when m_Zone is both an AutoStarMotorZone and an AutoStarCableLineZone;
                // every other element passes.
                if (skippedElement is COverloadRelayAccel == false 
                    || m_Zone is AutoStarMotorZone
                    && m_Zone is AutoStarCableLineZone)
                {
                    string sMsg = String.Empty;
                    // Reflection looks for a public instance OCLevel property on the runtime type.
                    // When the level is non-empty, it is inserted in parentheses, so a level "50"
                    // gives "(50)" in the message; otherwise an empty string is inserted.
                    PropertyInfo OCLevel = skippedElement.GetType().GetProperty("OCLevel", BindingFlags.Instance | BindingFlags.Public);
                    if (OCLevel != null)
                    {
                        string level = OCLevel.GetValue(skippedElement, null).ToString();
                        if (level != string.Empty)
                        {
                            sMsg = string.Format(AlertMessage[AlertCode.UnimplementedDevice], "(" + level + ")");
                        }
                        else
                        {
                            sMsg = sMsg = string.Format(AlertMessage[AlertCode.UnimplementedDevice], "");
                        }
                    }
                    else
                    {
                        sMsg = string.Format(AlertMessage[AlertCode.UnimplementedDevice], "");
                    }

                    // Devices whose abbreviation maps to "Default" get no warning.
                    if (AutoStarDefaultData.DeviceAbbr[skippedElement.AutoStarPdType] != "Default")
                    {
                        // With a LocationList, one warning is written per location; without one, a
                        // single warning is written at Location.
                        if (LocationList != null)
                        {
                            foreach (string location in LocationList)
                            {
                                ProtectionResult r = MakeResult(skippedElement, location, skippedElement.Type, RuleResultStatus.Warning, sMsg);
                                skippedElement.Output(r, 4, m_ReportDB);
                            }
                        }
                        else
                        {
                            ProtectionResult r = MakeResult(skippedElement, Location, skippedElement.Type, RuleResultStatus.Warning, sMsg);
                            skippedElement.Output(r, 4, m_ReportDB);
                        }
                    }
                }
                    
            }

            return I;
        }


        private void EvaluateMinFaultkA(List<CGraphElement> Pds, string Location)
        {
        }

        /// <summary>
        /// For each relay, the relay must be interlocked with a PD, contactor or circuit breaker in
        /// m_Zone; if not, a RelayNotModeledInterlock warning is written. found is reset for every
        /// relay, and a relay with no interlocked IDs is always warned.
        /// </summary>
        private void EvaluateRelayInterlock(List<CGraphElement> Relays, string Location)
        {
            foreach (CGraphElement Relay in Relays)
            {
                bool found = false;
                ArrayList ret = new ArrayList();
                // Fills ret with the DBIDs interlocked to this relay; each entry is cast to DBID
                // in the loop below.
                Relay.GetInterlockedDBIDs(ret, Relay);
                if (ret.Count > 0)
                {
                    foreach (AutoStarPathElement element in m_Zone.Elements)
                    {
                        // Only load and source PDs, contactors and circuit breakers count as
                        // interlock partners; any other element type is ignored.
                        if (element.ElementType == ElementType.LoadPd || element.ElementType == ElementType.SourcePd ||
                            element.ElementType == ElementType.LoadContactor || element.ElementType == ElementType.SourceContactor ||
                            element.ElementType == ElementType.LoadCB || element.ElementType == ElementType.SourceCB)
                        {
                            foreach (DBID id in ret)
                            {
                                if (id.Equals(element.Dbid))
                                {
                                    found = true;
                                    break;
                                }
                            }
                            // Stops scanning the zone at the first element whose Dbid matches an
                            // interlocked ID.
                            if (found)
                            {
                                break;
                            }
                        }
                    }
                }

                if (!found)
                {
                    GeneralResult result = new GeneralResult(m_Zone, Relay, RuleResultStatus.Warning, AlertMessage[AlertCode.RelayNotModeledInterlock]);
                    Relay.Output(result, 4, m_ReportDB);
                }
            }
        }

        /// <summary>
        /// // Determine if an armored contactor in the source branch
        /// //limits the available passed thru fault current and blows 
        /// //before another device trips.
        /// </summary>
        /// <param name="Integ"> </param>
        /// <param name="Graph"> </param>
        /// <param name="Location">Source/Load</param>
        internal void EvaluateContactor(IntegratedShape Integ, FenbeRex.ValueFormatter Graph, string Location)
        {
            // Walks each segment of the max curve. When the segment's source device has
            // interlocks, the interlocked contactor's operating amps are compared with the
            // segment's largest current to see whether the contactor operates before the device.
            HashSet<CGraphElement> nonContactorElements = new HashSet<CGraphElement>();

            foreach (IntegratedCurveSegment curveSeg in Integ.MaxCurve.Segments)
            {
                if (curveSeg.Source.VeryTop.HasInterlocks)
                {
                    CGraphElement minElement = curveSeg.Source.Top;
                    if (!nonContactorElements.Contains(minElement))
                    {
                        ArrayList dbidList = new ArrayList();
                        minElement.GetInterlockedDBIDs(dbidList, minElement);
                        CContactor actualElement = null;
                        // GetContactorAmps returns the contactor current and passes the contactor
                        // out through actualElement; a null contactor means none of the
                        // interlocked IDs resolved to one, and the segment is skipped.
                        float contactorAmps = m_Zone.GetContactorAmps(dbidList, Graph, out actualElement);
                        if (actualElement != null)
                        {
                            // Both values are scaled onto the graph base so they can be compared
                            // directly. For example, a contactor at 2000 and a segment reaching
                            // 2500 on the same base gives curveAmps > contactorAmps, so the
                            // contactor operates.
                            contactorAmps = ScaleAmpsToGraph(contactorAmps, actualElement);
                            float curveAmps = ScaleAmpsToGraph(curveSeg.MaximumMeasurementXValue, curveSeg);
                            if (curveAmps > contactorAmps)
                            {
                                // The through-fault current is set on the contactor, using the
                                // zone's damage element, before the result is built.
                                SetThroughFaultCurrent(actualElement, m_ZoneVisitor.DamageElement, actualElement.Graph);
                                if (AutoStarDefaultData.DeviceAbbr[actualElement.AutoStarPdType] != "Default")
                                {

                                    ProtectionResult r = null;
                                    // The result is labelled as status for a cable damage element
                                    // and as a damage curve for any other element type.
                                    if (m_ZoneVisitor.DamageElement.AutoStarDamageElementType == DamageElementType.Cable)
                                    {
                                        r = MakeResult(actualElement, Location,
                                            FenbeRex.ResourceText.GetText("OtiGr_Status"), RuleResultStatus.Warning,
                                            AlertMessage[AlertCode.ContactorOperates]);
                                    }
                                    else
                                    {
                                        r = MakeResult(actualElement, Location,
                                            FenbeRex.ResourceText.GetText("OtiGr_DamageCurve"), RuleResultStatus.Warning,
                                            AlertMessage[AlertCode.ContactorOperates]);
                                    }

                                    // The warning is written against the segment's source device,
                                    // not against the contactor itself.
                                    curveSeg.Source.Output(r, 4, m_ReportDB);


                                }
                            }
                        }
                    }
                }
            }
        }

        internal IntegratedShape BuildIntegratedCurve(List<CGraphElement> Pds, bool DoFindGaps)
        {
            // Shortcut to the overload below with bForCoordination = false.
            return BuildIntegratedCurve(Pds, DoFindGaps, false);
        }

        /// <summary>
        /// Builds a combined curve without any rule lookup. Each in-service, closed device is
        /// added, and the minimum pickup is searched over all of the device's trip elements rather
        /// than the device itself. bForCoordination is passed through to AddToIntegratedCurve.
        /// </summary>
        internal IntegratedShape BuildIntegratedCurve(List<CGraphElement> Pds, bool DoFindGaps, bool bForCoordination)
        {
            IntegratedShape I = new IntegratedShape();

            I.Amps = float.MaxValue;

            foreach (CGraphElement Pd in Pds)
            {
                CGraphElement Top = Pd.VeryTop;
                if (Top != null && Pd.Top.IsInService && Pd.Top.IsStatusClosed)
                {
                    Pd.AddToIntegratedCurve(I, bForCoordination);

                    // One device can supply several trip elements. The lowest valid scaled pickup
                    // over every trip element of every device becomes I.Amps, and its element
                    // becomes MinAmpsElement.
                    List<IAutoStarPdCurve> tripElements = new List<IAutoStarPdCurve>();
                    Pd.GetAutoStarTripElements(tripElements);
                    foreach (IAutoStarPdCurve Trip in tripElements)
                    {
                        if (Trip != null)
                        {
                            float p = ScaleAmpsToGraph(Trip.Amps, Trip);
                            if (CMathLib.ValidLogFloat(p) && p < I.Amps)
                            {
                                I.Amps = p;
                                I.MinAmpsElement = Trip as CGraphElement;
                            }
                        }
                    }
                }
            }

            // As in the other overload, no valid pickup leaves Amps at UnknownValue rather than
            // float.MaxValue.
            if (I.MinAmpsElement == null)
            {
                I.Amps = CGraphElement.UnknownValue;
            }

            // Setup and gap finding need a graph, so they run only for a non-empty list; an empty
            // list returns the bare shape.
            if (Pds.Count > 0)
            {
                Pds[0].Graph.SetupIntegratedCurve(I);
                if (DoFindGaps)
                {
                    EvaluateCombinedCurveGaps(I);
                }
            }
            return I;
        }

        #endregion

        #region Non-Public Members

        /// <summary>
        /// Builds a curve from the source and branch devices at Params.Level, then evaluates the
        /// pickup of each load device plus the curve's minimum-pickup device. flaParams is reset
        /// for each device and holds the result of the last one evaluated. Params.Pickup is taken
        /// from the result of the minimum-pickup device.
        /// </summary>
        private IntegratedShape PickupEvaluation(CompositePdClassificationVisitor PdVisitor, FenbeRex.EvaluationParams Params, out FenbeRex.FlaResult flaParams)
        {
            flaParams = new FenbeRex.FlaResult();
            IntegratedShape I = new IntegratedShape();
            List<CGraphElement> Pds = new List<CGraphElement>();
            PathPdCollection C = PdVisitor.GetPdCollection(Params.Level);
            CopyCurveAndApplyRule(Pds, C.GetSources(), PdVisitor, Params);
            CopyCurveAndApplyRule(Pds, C.GetBranch(), PdVisitor, Params);
            // Gap finding is off here because only the minimum pickup of this curve is needed.
            I = BuildIntegratedCurve(Pds, false);

            List<CGraphElement> Pds2 = new List<CGraphElement>();
            CopyCurveAndApplyRule(Pds2, C.GetLoads(), PdVisitor, Params);
            // Makes sure the device with the smallest pickup is evaluated even when it is a source
            // or branch device rather than a load.
            if (I.MinAmpsElement != null && !Pds2.Contains(I.MinAmpsElement))
            {
                //Add the min element to the list
                Pds2.Add(I.MinAmpsElement);
            }
            // Starts at -1 and is incremented at the top of each pass, so Pds2[ii] is the current
            // P.
            int ii = -1;
            //evaluating pickup
            foreach (IAutoStarPdCurve P in Pds2)
            {
                ii++;
                ProtectiveDeviceRule Rule = PdVisitor.LookupPdRule(P);
                // Devices without a rule, and InstantaneousOverrideElement entries, are not
                // evaluated.
                if (Rule != null && !(P is FenbeRex.InstantaneousOverrideElement)) //make sure the device is not a dummy
                {
                    // Params.PickupCurve must be set before EvaluatePdPickup reads it. After the
                    // loop it still refers to the last device tried, and EvaluateCablePickups
                    // later reads its ThroughFaultReferencekV.
                    Params.PickupCurve = P;
                    flaParams.Reset();
                    //if the device has been studied
                    ProtectionResult R = Rule.EvaluatePdPickup(Params, ref flaParams);
                    // A result counts only if the device is in service and closed; the device is
                    // then marked as pickup-evaluated, and the result is written on the damage
                    // curve element.
                    if (R != null && Params.PickupCurve.Top.IsInService && Params.PickupCurve.Top.IsStatusClosed)
                    {
                        Pds2[ii].PickupEvaluated = true;
                        UpdateStatus(R.Status);
                        Params.DamageCurve.Output(R, 4, m_ReportDB);
                        if (P == I.MinAmpsElement as IAutoStarPdCurve)
                        {
                            Params.Pickup = flaParams.Value;
                        }
                    }
                }
            }

            return I;
        }

        private void EvaluateCablePickups(CompositePdClassificationVisitor PdVisitor, FenbeRex.EvaluationParams Params)
        {
            // Runs the pickup evaluation, then compares the smallest pickup of the resulting curve
            // (Integ.Amps, on the graph base) with the cable's FLA to choose one ampacity result.
            FenbeRex.FlaResult flaParams;
            IntegratedShape Integ = PickupEvaluation(PdVisitor, Params, out flaParams);
            // Params.ParentRule and Params.DamageCurve must be a CableLineRuleBase and a
            // CableElement; both casts are dereferenced below without a null check.
            CableLineRuleBase R = Params.ParentRule as CableLineRuleBase;
            float smallestMinAmps = Integ.Amps;
            float flaAmps = Params.DamageCurve.FLA;
            FenbeRex.CableElement C = Params.DamageCurve as FenbeRex.CableElement;
            // With no valid pickup or no minimum device there is nothing to compare, so no
            // ampacity result is written.
            if (!CMathLib.ValidLogFloat(smallestMinAmps) || Integ.MinAmpsElement == null)
            {
                return;
            }

            float throughFaultKv = C.Top.ThroughFaultReferencekV;
            // Message text for the FLA, unscaled to the element's kV. When the pickup device's
            // through-fault kV differs from the cable's, the converted format also shows the
            // graph-base FLA and the cable's kV.
            string minUsedConv = string.Format(s_FmtAmps,
                FenbeRex.ValueFormatter.FormatAmps(UnscaleAmpsToElementKV(Params.DamageCurve.FLA, Integ)));
            if (!CMathLib.FloatEqual(Params.PickupCurve.ThroughFaultReferencekV, throughFaultKv))
            {
                minUsedConv = string.Format(s_FmtConvertedAmps, minUsedConv,
                    FenbeRex.ValueFormatter.FormatAmps(Params.DamageCurve.FLA), FenbeRex.ValueFormatter.FormatkV(throughFaultKv));
            }

            // The smallest pickup converted back to the element's kV, for use in messages.
            float refMinAmps = UnscaleAmpsToElementKV(smallestMinAmps, Integ);

            //FLA Fix (case 40663) 
            //- If device is at/below FLA, then check for ampacity limit at PU + Adjustment Factor
            //- If device PU is at/below FLA and device is the next available setting above FLA (within 2 steps) the use it for hook up, with warning
            //- Otherwise, flag error for low pickup
            if (CMathLib.ValidLogFloat(flaAmps) && CMathLib.FloatLE(smallestMinAmps, flaAmps))
            {
                // Reached when the pickup is at or below FLA. With ReportCable set, the limit is
                // FLA × ReportCableValue. For example, FLA 100 A and a value of 1.25 give 125 A,
                // so a 90 A pickup triggers the warning, which shows 125 as a percentage.
                if (R.ReportCable)
                {
                    float refMaxAmps = flaAmps * R.ReportCableValue;

                    //FLA Fix (case 40663) 
                    //- If device is at/below FLA, then check for ampacity limit at PU + Adjustment Factor
                    if (CMathLib.FloatLE(smallestMinAmps, refMaxAmps))
                    {
                        // Formatted with the same convention as minUsedConv, showing the converted
                        // value when the kV differs.
                        string maxUsedConv = string.Format(s_FmtAmps,
                            FenbeRex.ValueFormatter.FormatAmps(UnscaleAmpsToElementKV(refMaxAmps, Integ)));
                        if (!CMathLib.FloatEqual(Params.PickupCurve.ThroughFaultReferencekV, throughFaultKv))
                        {
                            maxUsedConv = string.Format(s_FmtConvertedAmps, maxUsedConv,
                                FenbeRex.ValueFormatter.FormatAmps(refMaxAmps), FenbeRex.ValueFormatter.FormatkV(throughFaultKv));
                        }

                        CableResult R2 = new CableResult(C, Integ.MinAmpsElement, Params.Caption, "Ampacity",
                            RuleResultStatus.Warning, string.Format(AlertMessage[AlertCode.MinCurveLessThanFLAMaxCurveLessThan],
                            ProtectiveDeviceRule.PickupDescription(Integ.MinAmpsElement), FenbeRex.ValueFormatter.FormatAmps(refMinAmps), maxUsedConv, R.ReportCableValue * 100));
                        UpdateStatus(R2.Status);
                        C.Output(R2, 4, m_ReportDB);
                    }
                }

                //FLA Fix (case 40663) 
                //- If device PU is at/below FLA and device is the next available setting above FLA (within 2 steps) the use it for hook up, with warning
                float minimumOCR = Integ.MinimumMeasurementXValue;

                // minimumOCR is the smallest X value of the combined curve, and the three-argument
                // FloatEqual and FloatGE overloads are used with argument 2. The first branch
                // fires when the pickup equals FLA and minimumOCR is at or above FLA but not equal
                // to it under that comparison. The second branch is like the first, but uses the
                // three-argument FloatGE and accepts any pickup at or below FLA. Otherwise the
                // result is Passed.
                if(!CMathLib.FloatEqual(minimumOCR, flaAmps, 2) && 
                    CMathLib.FloatGE(minimumOCR, flaAmps) &&
                    CMathLib.FloatEqual(smallestMinAmps,flaAmps))
                {
                    CableResult R3 = new CableResult(C, Integ.MinAmpsElement, Params.Caption, "Ampacity",
                        RuleResultStatus.Warning, string.Format(AlertMessage[AlertCode.MinCurveEqualsFLAMaxCurveGreaterThanBlaBla],
                        ProtectiveDeviceRule.PickupDescription(Integ.MinAmpsElement), minUsedConv));
                    UpdateStatus(R3.Status);
                    C.Output(R3, 4, m_ReportDB);
                }
                else if (!CMathLib.FloatEqual(minimumOCR, flaAmps, 2) &&
                        CMathLib.FloatGE(minimumOCR, flaAmps, 2) &&
                        CMathLib.FloatLE(smallestMinAmps, flaAmps))
                {
                    CableResult R4 = new CableResult(C, Integ.MinAmpsElement, Params.Caption, "Ampacity",
                        RuleResultStatus.Warning, string.Format(AlertMessage[AlertCode.MinCurveLessThanFLAMaxCurveEvaluatedAboveFLA],
                        ProtectiveDeviceRule.PickupDescription(Integ.MinAmpsElement), FenbeRex.ValueFormatter.FormatAmps(refMinAmps), minUsedConv));
                    UpdateStatus(R4.Status);
                    C.Output(R4, 4, m_ReportDB);
                }
                else
                {
                    CableResult R5 = new CableResult(C, Integ.MinAmpsElement, Params.Caption, "Ampacity",
                        RuleResultStatus.Passed, string.Format(AlertMessage[AlertCode.MinCurveLessThanFLAMaxCurveLessThanPassed],
                        ProtectiveDeviceRule.PickupDescription(Integ.MinAmpsElement), FenbeRex.ValueFormatter.FormatAmps(refMinAmps), minUsedConv));
                    UpdateStatus(R5.Status);
                    C.Output(R5, 4, m_ReportDB);
                }
            }
            else
            {
                // Pickup above FLA. A lower standard setting is tried only when the rule allows
                // it, the rated kV is at or below LVLimit/1000, refMinAmps is at most 800, and
                // SkipUseNextLower is false for the minimum device.
                if (Integ.MinAmpsElement != null &&
                    R.AllowNextStdSettingAbove &&
                    CMathLib.FloatLE(C.GetRatedkV(), LVLimit / 1000) &&
                    CMathLib.FloatLE(refMinAmps, 800) &&
                    !ProtectiveDeviceRule.SkipUseNextLower(Integ.MinAmpsElement as IAutoStarPdCurve))
                {
                    // The next lower pickup is scaled onto the graph base so it can be compared
                    // with flaAmps on the same base.
                    float nextSetting = (Integ.MinAmpsElement as IAutoStarPdCurve).NextLowerPickup();
                    nextSetting = ScaleAmpsToGraph(nextSetting, Integ.MinAmpsElement);

                    //extended pickup case 60651
                    if (CMathLib.ValidLogFloat(nextSetting) &&
                        CMathLib.FloatLE(nextSetting, flaAmps))
                    {
                        CableResult R6 = new CableResult(C, Integ.MinAmpsElement, Params.Caption, "Ampacity",
                            RuleResultStatus.Warning, string.Format(AlertMessage[AlertCode.MinCurveGreaterThanFLAMaxCurveLessThan],
                            ProtectiveDeviceRule.PickupDescription(Integ.MinAmpsElement), FenbeRex.ValueFormatter.FormatAmps(refMinAmps), minUsedConv));
                        UpdateStatus(R6.Status);
                        C.Output(R6, 4, m_ReportDB);
                        // A usable lower setting gives a warning instead of the alert, and the
                        // return prevents the alert below from being written as well.
                        return;
                    }
                }

                // No acceptable setting was found, so the pickup above FLA is reported as an
                // Alert.
                CableResult R7 = new CableResult(C, Integ.MinAmpsElement, Params.Caption, "Ampacity",
                    RuleResultStatus.Alert, string.Format(AlertMessage[AlertCode.MinCurveGreaterThanFLAMaxCurveGreaterThanPassed],
                    ProtectiveDeviceRule.PickupDescription(Integ.MinAmpsElement), FenbeRex.ValueFormatter.FormatAmps(refMinAmps), minUsedConv));
                UpdateStatus(R7.Status);
                C.Output(R7, 4, m_ReportDB);
            }
        }
        /// <summary>
        /// Evaluate Protection with damage curve - PdVisitor contains info for both upstream and downstream graph
        /// </summary>
        /// <param name="Cable"> </param>
        /// <param name="Pds"> </param>
        /// <param name="Integ"> </param>
        /// <param name="PdVisitor"> </param>
        /// <param name="ConnectionType"> </param>
        /// <param name="Direction"> </param>
        protected RuleResultStatus EvaluateCableProtection(FenbeRex.CableElement Cable, List<CGraphElement> Pds, IntegratedShape Integ, BranchPdClassificationVisitor PdVisitor, string ConnectionType, string Direction)
        {
            // ret is never reassigned, so every path returns RuleResultStatus.Unknown; the outcome
            // reaches callers through UpdateStatus and the report.
            RuleResultStatus ret = RuleResultStatus.Unknown;

            // Runs only for an enabled cable whose combined curve has at least one min-curve
            // segment; otherwise nothing is reported.
            if (Cable.Enabled && 0 < Integ.MinCurveCount)
            {
                FenbeRex.ValueFormatter Graph = Cable.Owner;
                Graph.SetupIntegratedCurve(Integ);

                CableResult R = null;
                // A tolerance of -1 is passed when the damage curve is not enforced; otherwise the
                // rule's CurveMinToleranceNum is used.
                float coordinationTolernce = -1;

                if (m_CableZoneRule.EnforceDamageCurve)
                {
                    coordinationTolernce = m_CableZoneRule.CurveMinToleranceNum;
                }

                // A non-null MaxElement in the result marks a crossing between the damage curve
                // and the device curves.
                ViolationResult violation = FindViolation(Integ, false, Cable, Left | Below, Left | Below, coordinationTolernce);
                if (violation.MaxElement != null) //violation found - shift MaxCurve left
                {
                    // A violating device that is out of service or open ends the check with
                    // Unknown, without any output or status update.
                    if (violation.MaxElement.IsInService && violation.MaxElement.IsStatusClosed)
                    {
                        // A full shift off the minimum point is an Alert, and the MCCB case is a
                        // Warning; a violation that is neither writes no result.
                        if (violation.FullShift)//full shift off min point
                        {
                            R = new CableResult(Cable, violation.MinElement, ConnectionType, FenbeRex.ResourceText.GetText("OtiGr_DamageCurve"),
                                RuleResultStatus.Alert, AlertMessage[AlertCode.MinCurveGreaterThanMaxCurveCoordinationToleranceFail]);
                            UpdateStatus(R.Status);
                            Cable.Output(R, 4, m_ReportDB);
                        }
                        else if (violation.IsMCCB) //indifference point is higher than max point
                        {
                            R = new CableResult(Cable, violation.MaxElement, ConnectionType, FenbeRex.ResourceText.GetText("OtiGr_DamageCurve"),
                                RuleResultStatus.Warning, AlertMessage[AlertCode.MaxCurveGreaterThanIndicationWarning]);
                            UpdateStatus(R.Status);
                            Cable.Output(R, 4, m_ReportDB);
                        }
                    }
                    else
                    {
                        return RuleResultStatus.Unknown;
                    }
                }
                else
                {
                    // outputList records the max-curve sources, so a device on both curves gets
                    // only one Passed line.
                    List<CGraphElement> outputList = new List<CGraphElement>();

                    // No violation - generate customer report for all devices from both curves
                    foreach (CGraphElement element in Integ.MaxCurve.GetUniqueSources())
                    {
                        if (!outputList.Contains(element))
                        {
                            outputList.Add(element);
                        }

                        R = new CableResult(Cable, element, ConnectionType, FenbeRex.ResourceText.GetText("OtiGr_DamageCurve"),
                            RuleResultStatus.Passed, AlertMessage[AlertCode.MaxCurveGreaterThanMinCurve]);
                        Cable.Output(R, 4, m_ReportDB);
                    }

                    foreach (CGraphElement element2 in Integ.MinCurve.GetUniqueSources())
                    {
                        if (!outputList.Contains(element2))
                        {
                            R = new CableResult(Cable, element2, ConnectionType, FenbeRex.ResourceText.GetText("OtiGr_DamageCurve"),
                                RuleResultStatus.Passed, AlertMessage[AlertCode.MaxCurveGreaterThanMinCurve]);
                            Cable.Output(R, 4, m_ReportDB);
                        }
                    }

                    // Status is updated once, with the last Passed result, or with Unknown when
                    // neither curve had a source.
                    if (R != null)
                    {
                        UpdateStatus(R.Status);
                    }
                    else
                    {
                        UpdateStatus(RuleResultStatus.Unknown);
                    }
                }
            }
            return ret;
        }

        protected virtual void VisitBaseCable(FenbeRex.CableElement Cable)
        {
            // Set here for use by EvaluateCableProtection; a null rule or a disabled cable means
            // nothing is evaluated.
            m_CableZoneRule = m_ZoneVisitor.DamageRule as CableLineRuleBase; //we know this is a cableline zone
            BranchPdClassificationVisitor BranchPdVisitor = m_ZoneVisitor.PdVisitor as BranchPdClassificationVisitor;

            if (m_CableZoneRule != null && Cable.Enabled)
            {
                //for ground faults, launch IEEE EF module
                if (Cable.FaultType == CoordinationFaultEnum.Ground)
                {
                    // Ground faults use only the ground pickup evaluation and skip all the
                    // short-circuit checks below.
                    EvaluateGroundPickups(BranchPdVisitor);
                    return;
                }

                //following evaluation is for only short circuit faults
                if (!CMathLib.ValidLogFloat(m_CableZoneRule.GetRatedAmps(Cable)))
                {
                    // Without valid rated amps there is no damage data to compare against, so a
                    // warning is written and evaluation stops.
                    GeneralResult nrResult = new GeneralResult(m_Zone, Cable, RuleResultStatus.Warning, AlertMessage[AlertCode.MissingDamageInfo]);
                    Cable.Output(nrResult, 4, m_ReportDB);
                    return;
                }

                // Reset for each visit, so a direction with no devices leaves its curve null.
                m_IntegUpstream = null;
                m_IntegDownstream = null;
                bool iUpstreamCount = false;
                bool iDownstreamCount = false;
                bool iOverloadUpstreamCount = false;
                bool iOverloadDownstreamCount = false;
                bool bOlSc = false;
                // Once any SetThroughFaultCurrent call returns false, this stays false, so every
                // later connection also skips curve building and evaluation.
                bool allSPDOrSCRsWeightPhaseNA = true;

                //UpdateCableReferencekV approach is to get the converted kV from the first available SPD
                UpdateDamageElReferencekV(Cable);

                //UpdateCableThroughFaultCurrent is to find the converted IsThru from first avaialble SPD
                UpdateDamageElThroughFaultCurrent(Cable);

                //BranchPdVisitor is evaluated once for each branch
                for (int i = 0; i < BranchPdVisitor.ConnectionCount; i++)
                {
                    //Store away the set up parameters
                    FenbeRex.EvaluationParams Params = new FenbeRex.EvaluationParams(Cable, m_ZoneVisitor.DamageRule, m_Zone, m_ReportDB);
                    // Level selects the PD collection that PickupEvaluation reads for this
                    // connection.
                    Params.Amps = LVLimit;
                    Params.Level = i;

                    List<CGraphElement> PdList;

                    PdList = BranchPdVisitor.GetPdList(i);
                    AutoPathSourceDirection Dir = BranchPdVisitor.GetDirection(i);
                    switch (Dir)
                    {
                        case AutoPathSourceDirection.Upstream:
                            if (BranchPdVisitor.GetPdList(i).Count > 0)
                            {
                                iUpstreamCount = true;
                                // bOlSc is set only from upstream connections that have
                                // short-circuit or combined overload/short-circuit devices; it
                                // drives the NoShortCircuitProtDeviceDefined alert below.
                                if (BranchPdVisitor.GetShortCircuitCount(i) + BranchPdVisitor.GetOlScCount(i) > 0)
                                {
                                    bOlSc = true;
                                }
                                if (BranchPdVisitor.GetOverloadCount(i) + BranchPdVisitor.GetOlScCount(i) > 0)
                                {
                                    iOverloadUpstreamCount = true;
                                }

                                // Sets the through-fault current for the branch's devices against
                                // the cable; a false return marks legacy single-phase settings.
                                if (!SetThroughFaultCurrent(PdList, Cable, Cable.Graph))
                                {
                                    allSPDOrSCRsWeightPhaseNA = false;
                                }

                                if (allSPDOrSCRsWeightPhaseNA)
                                {
                                    m_IntegUpstream = BuildIntegratedCurve(PdList, BranchPdVisitor,
                                        FenbeRex.ResourceText.GetText("OtiGr_Source"));

                                    Params.Caption = "Source";

                                    Params.SourceDirection = AutoPathSourceDirection.Upstream;

                                    // Pickups run first and build their own curve from
                                    // Params.Level; the protection check then uses
                                    // m_IntegUpstream, which was built just above.
                                    EvaluateCablePickups(BranchPdVisitor, Params);
                                    EvaluateCableProtection(Cable, PdList, m_IntegUpstream, BranchPdVisitor,
                                        FenbeRex.ResourceText.GetText("OtiGr_Source"), FenbeRex.ResourceText.GetText("OtiGr_Upstream"));
                                    // Each upstream curve is appended, and the list is not cleared
                                    // in this method.
                                    m_IntegUpstreamList.Add(m_IntegUpstream);
                                }
                            }
                            break;
                        case AutoPathSourceDirection.Downstream:
                            if (BranchPdVisitor.GetPdList(i).Count > 0)
                            {
                                iDownstreamCount = true;
                                if (BranchPdVisitor.GetOverloadCount(i) + BranchPdVisitor.GetOlScCount(i) > 0)
                                {
                                    iOverloadDownstreamCount = true;
                                }

                                if (!SetThroughFaultCurrent(PdList, Cable, Cable.Graph))
                                {
                                    allSPDOrSCRsWeightPhaseNA = false;
                                }

                                if (allSPDOrSCRsWeightPhaseNA)
                                {
                                    // The same flow as upstream, using load captions, the
                                    // Downstream direction and the downstream curve list.
                                    m_IntegDownstream = BuildIntegratedCurve(PdList, BranchPdVisitor,
                                        FenbeRex.ResourceText.GetText("OtiGr_Load"));
                                    AutoStarPathElement Power = m_Zone.GetDownstreamDamageElement();

                                    Params.Caption = "Load";
                                    Params.SourceDirection = AutoPathSourceDirection.Downstream;

                                    EvaluateCablePickups(BranchPdVisitor, Params);
                                    EvaluateCableProtection(Cable, PdList, m_IntegDownstream, BranchPdVisitor,
                                        FenbeRex.ResourceText.GetText("OtiGr_Load"), FenbeRex.ResourceText.GetText(""));
                                    m_IntegDownstreamList.Add(m_IntegDownstream);
                                }
                            }
                            break;
                    }
                }

                // Any legacy single-phase setting makes the zone name go to the coordination skip
                // list, writes a warning, and records the cable ID as skipped in m_ReportDB.
                if (allSPDOrSCRsWeightPhaseNA == false)
                {
                    m_SkippedZoneForCoordination.Add(m_Zone.Parent.ZoneElement.Name);
                    GeneralResult gResult = new GeneralResult(m_Zone, Cable, RuleResultStatus.Warning, AlertMessage[AlertCode.ZoneSkippedDueToLegacySingle1PhaseSetting]);
                    Cable.Output(gResult, 4, m_ReportDB);
                    m_ReportDB.DamageElementSkippedforEvaluationDueToSettings.Add(Cable.ID);
                    UpdateStatus(gResult.Status);
                }
                //Missing Upstream and Missing Downstream
                if (iUpstreamCount == false && iDownstreamCount == false)
                {
                    // Neither direction had any devices. This alert is written without an
                    // UpdateStatus call.
                    GeneralResult gResult = new GeneralResult(m_Zone, Cable, RuleResultStatus.Alert, AlertMessage[AlertCode.MissingRequiredInfo]);
                    Cable.Output(gResult, 4, m_ReportDB);
                }
                //Missing Upstream - Evaluate Downstream
                else if (iUpstreamCount == false)
                {
                    // Without upstream devices, a general alert is written plus one cable alert
                    // each for the pickup limit, ampacity and damage curve checks.
                    GeneralResult gResult = new GeneralResult(m_Zone, Cable, RuleResultStatus.Alert, AlertMessage[AlertCode.NoProtectiveDevices]);
                    Cable.Output(gResult, 4, m_ReportDB);
                    CableResult R1 = new CableResult(Cable, FenbeRex.ResourceText.GetText("OtiGr_Source"), FenbeRex.ResourceText.GetText("OtiGr_PickupLimit"),
                        RuleResultStatus.Alert, AlertMessage[AlertCode.NoProtectiveDevices]);
                    Cable.Output(R1, 4, m_ReportDB);
                    R1 = new CableResult(Cable, FenbeRex.ResourceText.GetText("OtiGr_Source"), FenbeRex.ResourceText.GetText("OtiGr_Ampacity"),
                        RuleResultStatus.Alert, AlertMessage[AlertCode.NoProtectiveDevices]);
                    Cable.Output(R1, 4, m_ReportDB);
                    R1 = new CableResult(Cable, FenbeRex.ResourceText.GetText("OtiGr_Source"), FenbeRex.ResourceText.GetText("OtiGr_DamageCurve"),
                        RuleResultStatus.Alert, AlertMessage[AlertCode.NoProtectiveDevices]);
                    Cable.Output(R1, 4, m_ReportDB);
                }
                else if (bOlSc == false)
                {
                    // The branches form an else-if chain, so only the first missing-device case
                    // that applies is reported.
                    CableResult R1 = new CableResult(Cable, FenbeRex.ResourceText.GetText("OtiGr_Source"), FenbeRex.ResourceText.GetText("OtiGr_DamageCurve"),
                        RuleResultStatus.Alert, AlertMessage[AlertCode.NoShortCircuitProtDeviceDefined]);
                    Cable.Output(R1, 4, m_ReportDB);
                    UpdateStatus(R1.Status);
                }
                else if (iOverloadUpstreamCount == false && iOverloadDownstreamCount == false)
                {
                    // Neither direction had overload-capable devices.
                    CableResult R1 = new CableResult(Cable, FenbeRex.ResourceText.GetText("OtiGr_Source"), FenbeRex.ResourceText.GetText("OtiGr_Ampacity"),
                        RuleResultStatus.Alert, AlertMessage[AlertCode.NoOverloadProtDeviceDefined]);
                    Cable.Output(R1, 4, m_ReportDB);
                }
            }
        }

        /// <summary>
        /// Copies one reference kV onto the cable's top element and, for a TCC graph, onto its plot
        /// kV.
        /// </summary>
        private static void UpdateDamageElReferencekV(FenbeRex.CableElement Cable)
        {
            //workaround for Bus-bar
            float kV = Cable.Graph.Study.GetReferencekV(Cable.DBID, 0);
            // Side 0 is tried first, and side 1 is used when side 0 gives no valid value.
            if (!CMathLib.ValidLogFloat(kV))
            {
                kV = Cable.Graph.Study.GetReferencekV(Cable.DBID, 1);
            }     

            Cable.VeryTop.AutoShiftkV = kV;
            Cable.VeryTop.ThroughFaultReferencekV = kV;
            Cable.VeryTop.BasekV = kV;

            //case 56413, plot curve using converted throughfaultkv if applicable
            CTCCGraph TccGraph = Cable.Graph as CTCCGraph;
            if (TccGraph != null)
            {
                TccGraph.AutoStarPlotkV = kV;
            }
        }

        private static void UpdateDamageElThroughFaultCurrent(CGraphElement El)
        {
            //update cable thru fault current at this zone
            float ret = -1;
            // ret is only a by-ref placeholder; the value written back is not used.
            El.UpdateThroughFaultCurrent(El.DBID, ref ret);
        }

        /// <summary>
        /// Builds one coordination curve per PD zone from its checked, non-contactor elements that
        /// are found in Graph by DBID. Zones with no usable element add nothing, so the returned
        /// list can be shorter than PdZone.
        /// </summary>
        private List<IntegratedShape> BuildIntegratedCurveList(List<AutoStarPdZone> PdZone, FenbeRex.ValueFormatter Graph)
        {
            List<IntegratedShape> ret = new List<IntegratedShape>();
            //Obtain them for each of the PD zones
            foreach (AutoStarPdZone zone in PdZone)
            {
                List<AutoStarPathElement> PdList = zone.GetPdList();

                //Convert the PD list to graph elements
                List<CGraphElement> GraphElementList = new List<CGraphElement>();

                if (PdList != null)
                {
                    foreach (AutoStarPathElement element in PdList)
                    {
                        if (element.ElementType != ElementType.LoadContactor &&
                            element.ElementType != ElementType.SourceContactor)
                        {
                            if (element.Checked)
                            {
                                //Because dbids do not change, then use dbid as the unique key
                                CGraphElement el = Graph.FindElement(element.Dbid);
                                if (el != null)
                                {
                                    // Cannot evaluate 1ph devices. Remove SPD and SCR from customer report
                                    //Also cannot evalate same device at 2 different zones -- FA-106
                                    if (el.SinglePhase == true)
                                    {
                                        // Single-phase elements are not added to the curve and are
                                        // marked as skipped in m_Zone.
                                        m_Zone.SkipElement(element);
                                    }
                                    else if (el is Recloser)
                                    {
                                        //do not add reclosers to curve
                                    }
                                    else
                                    {
                                        // The properties are saved before SetGroundEvaluation
                                        // changes them, and ContainsKey keeps the first snapshot
                                        // when an element appears in several zones.
                                        if (!ResetPhaseList.ContainsKey(el))
                                        {
                                            ResetPhaseList.Add(el, el.m_Properties.Clone() as CGraphElementProperties);
                                        }

                                        //tell eval we are doing ground
                                        if (Graph.FaultType == CoordinationFaultEnum.Ground)
                                        {
                                            el.m_Properties.SetGroundEvaluation(true);
                                        }

                                        GraphElementList.Add(el);
                                    }
                                }
                            }
                        }
                    }

                    if (0 < GraphElementList.Count)
                    {
                        bool bFindGaps = false;
                        // Built for coordination, with gap finding off.
                        IntegratedShape Integ = BuildIntegratedCurve(GraphElementList, bFindGaps, true);
                        ret.Add(Integ);
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// return true if CurrentZoneName is downstream from a particular zone
        /// </summary>
        /// <param name="CurrentZoneName"></param>
        /// <param name="Zone"></param>
        /// <param name="Visited"></param>
        /// <returns></returns>
        protected bool IsDownstream(string CurrentZoneName, AutoStarGroupZone Zone, List<string> Visited)
        {
            // Visited stops cycles, so each zone is explored at most once per top-level call. A
            // null zone, an empty name or a null Visited list gives false.
            if (Zone == null || CurrentZoneName == string.Empty || Visited == null || Visited.Contains(Zone.Name))
            {
                return false;
            }

            Visited.Add(Zone.Name);

            foreach (AutoStarPdZone connectedZone in Zone.Connected)
            {
                //tie downstream means that if all the tie CBs are closed, how many other zones does it supply?
                if (connectedZone.IsTie && connectedZone.Direction == AutoPathSourceDirection.Upstream &&
                    connectedZone.AdjacentElementKey != null)
                {
                    //at very top of the recursive call, CurrentZoneName and Zone.Name are zone with potetial violation AND do not have a protective device between them
                    if (connectedZone.AdjacentElementKey.ZoneName == CurrentZoneName)
                    {
                        return true;
                    }

                    //Process other connected zones
                    AutoStarGroupZone nextZone = null;
                    // The next zone is looked up in m_Zone.AdjacentZones by name, whatever zone is
                    // being visited. An unknown name leaves nextZone null, and that connection is
                    // skipped.
                    m_Zone.AdjacentZones.TryGetValue(connectedZone.AdjacentElementKey.ZoneName, out nextZone);
                    // For example, A has a tie keyed to "B", and B has a tie keyed to "C".
                    // IsDownstream("C", A, …) then recurses into B and returns true.
                    if (nextZone != null && IsDownstream(CurrentZoneName, nextZone, Visited))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// check to see if this curve is used in anohter zone, so we can lower the alert level to Warning
        /// </summary>
        /// <param name="IntegDownstreamList"></param>
        /// <param name="Downstream"></param>
        /// <returns></returns>
        internal bool UsedInAnotherZone(List<IntegratedShape> IntegDownstreamList, IntegratedShape Downstream)
        {
            //check to see if this curve is used in anohter zone, so we can lower the alert level to Warning
            foreach (IntegratedShape Item in m_IntegDownstreamList)
            {
                // Scans m_IntegDownstreamList. A curve whose element set Equals this one is
                // skipped, and any other curve that contains all of Downstream's elements counts;
                // for example, {A,B} against {A,B,C} returns true.
                if (Downstream.m_Elements.Equals(Item.m_Elements) == false && //not comparing itself
                    Downstream.m_Elements.IsSubsetOf(Item.m_Elements))
                {
                    return true;
                }
            }

            return false;
        }
        #endregion Non-Public Members
    }
}

/*
 * Checks motors and generators in a coordination zone by comparing their damage, starting and
 * excitation curves against integrated curves built from protective devices, and writes Passed,
 * Warning or Alert results to the report database. For induction and synchronous motors,
 * VisitBaseMotor reads the upstream devices from the zone's PD classification visitor, builds one
 * integrated upstream curve into m_IntegUpstream, and then has every landmark accept this visitor.
 * That dispatches to the VisitMotor overloads below, which compare each motor curve against that
 * shared curve, so they depend on m_MotorZoneRule and m_IntegUpstream being set first, and they
 * are gated by m_MotorDamagePassed and m_ClearStartingCurve. EvaluateGeneratorProtection runs the
 * matching checks for a generator against three integrated shapes. The bus helpers walk bus zones
 * recursively to sort protective devices into BusInfo2 lists, and they flag low-voltage breakers
 * whose lowest pickup is above BCA.
 */
namespace LorraTix
{
using RenvaRex;
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using System.Linq;
    public partial class ZoneEvaluationVisitor : FenbeRex.IElementVisitor
    {
        #region Motor Handler
        /// <summary>
        /// Visiton the Motor
        /// </summary>
        /// <param name="Visitee">The visitee.</param>
        private void VisitBaseMotor(FenbeRex.MotorStartingElement Motor)
        {
            // The `as` cast leaves m_MotorZoneRule null when the zone's damage rule is not a
            // MotorRuleBase, and then the whole evaluation below is skipped. The curve handlers
            // later in this file read this field without checking it again.
            m_MotorZoneRule = m_ZoneVisitor.DamageRule as MotorRuleBase;
            LoadPdClassificationVisitor visitor = m_ZoneVisitor.PdVisitor as LoadPdClassificationVisitor;
            // This list receives every processed device and is used only for the emptiness test
            // below; nothing is removed from it.
            List<IAutoStarPdCurve> foundPdsDistinct = new List<IAutoStarPdCurve>();

            if (m_MotorZoneRule != null && visitor != null)
            {
                // Ground faults only evaluate ground pickups: no integrated curve is built and no
                // landmarks are visited. Control still reaches the damage-curve note check after
                // this if/else.
                if (Motor.FaultType == CoordinationFaultEnum.Ground)
                {
                    EvaluateGroundPickups(visitor);
                }
                else
                {
                    // Copies the project reference kV onto the motor and then sets its
                    // through-fault current, before any upstream device is compared with it.
                    UpdateDamageElReferencekV(Motor);
                    UpdateDamageElThroughFaultCurrent(Motor);
                    foreach (IAutoStarPdCurve Pd in visitor.ProcessedPds)
                        foundPdsDistinct.Add(Pd);

                    // With no upstream device there is nothing to compare, so an MDR_TPD alert is
                    // written and the method returns. This also skips the missing-damage-curve
                    // note at the end.
                    if (foundPdsDistinct.Count == 0)
                    {
                        //It there is no upstream protective device, report an alert
                        GeneralResult result = new GeneralResult(m_Zone, Motor, RuleResultStatus.Alert, AlertMessage[AlertCode.MDR_TPD]);
                        Motor.Output(result, (uint)FenbeRex.InformativeLevels.ilSummary, m_ReportDB);
                        return;
                    }

                    /* If Through fault current is same reset pickup limits  */
                    if (SetThroughFaultCurrent(visitor.ProcessedPds, Motor, Motor.Graph))
                    {
                        // When the upstream path has neither GetOlScCount nor GetOverloadCount
                        // devices, each upstream device produces a PickupLimit alert and an FLA
                        // alert. For example, 3 upstream devices give 6 alerts. Only the FLA
                        // result's status is passed to UpdateStatus, and both results have Alert
                        // status.
                        if (visitor.GetOlScCount(PathDeviceType.Upstream) + visitor.GetOverloadCount(PathDeviceType.Upstream) == 0)
                        {
                            foreach (CGraphElement element in visitor.GetPdList(PathDeviceType.Upstream))
                            {
                                MotorResult result = new MotorResult(Motor, null, "PickupLimit", RuleResultStatus.Alert, AlertMessage[AlertCode.MDR_PL]);
                                Motor.Output(result, (uint)FenbeRex.InformativeLevels.ilSummary, m_ReportDB);
                                result = new MotorResult(Motor, null, "FLA", RuleResultStatus.Alert, AlertMessage[AlertCode.MDR_PL]);
                                Motor.Output(result, (uint)FenbeRex.InformativeLevels.ilSummary, m_ReportDB);
                                UpdateStatus(result.Status);
                            }
                        }
                        // Bundles the motor, the zone damage rule, the zone and the report
                        // database for the pickup and FLA check.
                        FenbeRex.EvaluationParams motorRule = new FenbeRex.EvaluationParams(Motor, m_ZoneVisitor.DamageRule, m_Zone, m_ReportDB);

                        // Runs the pickup and FLA check before the integrated curve is built; it
                        // does not depend on m_IntegUpstream.
                        PickUpAndFLAEvaluation(visitor, motorRule);

                        // m_IntegUpstream must be assigned before the landmark loop, because every
                        // damage, acceleration and locked-rotor handler compares against it. It is
                        // also added to the motor's graph.
                        m_IntegUpstream = BuildIntegratedCurve(
                            visitor.ProcessedPds, visitor, " ");
                        Motor.Graph.AddElement(m_IntegUpstream);
                        // LastCurve changes only when there are more than four landmarks. For
                        // example, 7 landmarks set it to 3, while 4 or fewer leave its previous
                        // value in place.
                        if (m_ZoneVisitor.Landmarks.Count > 4)
                        {
                            LastCurve = m_ZoneVisitor.Landmarks.Count - 4;
                        }

                        // Each landmark dispatches to the matching VisitMotor overload below.
                        // Every landmark must be a CGraphElement, because the result of the `as`
                        // cast is used without a null check.
                        for (int i = 0; i < m_ZoneVisitor.Landmarks.Count; i++)
                        {
                            CGraphElement Landmark = m_ZoneVisitor.Landmarks[i] as CGraphElement;
                            Landmark.Accept(this);
                        }
                    }
                    else
                    {
                        // Through-fault settings could not be applied, so the motor gets a warning
                        // and its ID is added to DamageElementSkippedforEvaluationDueToSettings
                        // instead of being compared with any curve.
                        GeneralResult protResult = new GeneralResult(m_Zone, Motor, RuleResultStatus.Warning, AlertMessage[AlertCode.MDR_DTFRS]);
                        Motor.Output(protResult, (uint)FenbeRex.InformativeLevels.ilSummary, m_ReportDB);
                        UpdateStatus(protResult.Status);
                        m_ReportDB.DamageElementSkippedforEvaluationDueToSettings.Add(Motor.ID);
                    }
                }

                // The note is written only when LockHot, LockCold and StatorCurve are all false
                // and the graph's fault type is Phase.
                if (!(Motor.LockHot || Motor.LockCold || Motor.StatorCurve || (Motor.Graph.FaultType != CoordinationFaultEnum.Phase)))
                {
                    // We were forced to draw a damage curve - the user may not be expecting this
                    GeneralResult note = new GeneralResult(m_Zone, Motor, RuleResultStatus.Warning, AlertMessage[AlertCode.MDR_NDC]);
                    Motor.Output(note, (uint)FenbeRex.InformativeLevels.ilSummary, m_ReportDB);
                }
            }
        }


        /// <summary>
        /// Reads the reference kV for the element's DBID (second argument 0) and writes the same
        /// value to AutoShiftkV, ThroughFaultReferencekV and BasekV. When the graph is a CTCCGraph,
        /// it also sets AutoStarPlotkV, so the graph and the element share one voltage base.
        /// </summary>
        private static void UpdateDamageElReferencekV(CGraphElement DamageEl)
        {
            float kV = DamageEl.Graph.ProjectData.GetReferencekV(DamageEl.DBID, 0);
            DamageEl.AutoShiftkV = kV;
            DamageEl.ThroughFaultReferencekV = kV;
            DamageEl.BasekV = kV;

            CTCCGraph ctGraph = (DamageEl.Graph as CTCCGraph);
            if (ctGraph != null)
            {
                ctGraph.AutoStarPlotkV = kV;
            }
        }
        /// <summary>
        /// Visiton the Motor
        /// </summary>
        /// <param name="Visitee">The visitee.</param>
        public override void VisitMotor(CInductionMotor Motor)
        {
            // Induction and synchronous motors go through the same evaluation.
            VisitBaseMotor(Motor);
        }

        /// <summary>
        /// Visiton the Motor
        /// 
        /// </summary>
        /// <param name="Visitee">The visitee.</param>
        public override void VisitMotor(CSynchronousMotor Motor)
        {
            VisitBaseMotor(Motor);
        }
        /// <summary>
        /// Returns the backing set itself rather than a copy, so any change a caller makes shows up
        /// in this visitor.
        /// </summary>
        public HashSet<string> SkippedCoordinationZones
        {
            get
            {
                return m_SkippedZoneForCoordination;
            }
        }

        /// <summary>
        /// Visit the generic Motor Curve Element
        /// Just stop here - we don't worry about any of the individual curves
        /// we handle them all as a unit
        /// </summary>
        public override void VisitMotor(CMotorCurveElement MotorCurve)
        {
        }

        /// <summary>
        /// DamageCurveCount is incremented for every damage curve visited, including those skipped
        /// afterwards. After one curve has produced a warning or alert, m_MotorDamagePassed is
        /// false and each later damage curve returns at once, so one motor reports at most one
        /// failing damage curve.
        /// </summary>
        private void VisitMotorDamageCurve(CGraphElement DamageCurve)
        {
            DamageCurveCount++;
            MotorResult protResult = null;
            if (!m_MotorDamagePassed) return;

            // -1 is passed when the rule does not enforce the damage curve; otherwise
            // CurveMinToleranceNum is used.
            float tolerance = -1;
            if (m_MotorZoneRule.EnforceDamageCurve) tolerance = m_MotorZoneRule.CurveMinToleranceNum;
            // The integrated upstream curve is tested against the damage curve using Left | Below
            // for both direction masks. The acceleration and locked-rotor checks below pass
            // different masks.
            ViolationResult frc = FindViolation(m_IntegUpstream, false, DamageCurve, Left | Below, Left | Below, tolerance);
            // A non-null Maxpd means FindViolation named a device to report; null is treated as a
            // pass.
            if (frc.Maxpd != null)
            {
                if (frc.Violation)
                {
                    protResult = new MotorResult(DamageCurve, frc.ViolationSources, FenbeRex.ResourceText.GetText("LordelinGr_DamageCurve"), RuleResultStatus.Alert, AlertMessage[AlertCode.MDR_DC]);
                    // A violation reports every ViolationSources entry, while a warning reports
                    // only Maxpd.
                    m_MotorDamagePassed = false;
                }
                else if (frc.Warning)
                {
                    protResult = new MotorResult(DamageCurve, frc.Maxpd, FenbeRex.ResourceText.GetText("LordelinGr_DamageCurve"), RuleResultStatus.Warning, AlertMessage[AlertCode.MDR_DCW]);
                }
                DamageCurve.Output(protResult, (uint)FenbeRex.InformativeLevels.ilSummary, m_ReportDB);
                UpdateStatus(protResult.Status);
                // The flag is cleared for warnings as well as violations, which stops later
                // damage-curve checks.
                m_MotorDamagePassed = false;
            }
            else
            {
                if (m_MotorDamagePassed)
                {
                    // On a pass, each distinct source of the integrated maximum curve gets its own
                    // Passed result.
                    foreach (CGraphElement Owner in m_IntegUpstream.MaxCurve.GetUniqueSources())
                    {
                        protResult = new MotorResult(DamageCurve, Owner, FenbeRex.ResourceText.GetText("LordelinGr_DamageCurve"), RuleResultStatus.Passed, AlertMessage[AlertCode.MDR_DCP]);
                        DamageCurve.Output(protResult, (uint)FenbeRex.InformativeLevels.ilSummary, m_ReportDB);
                    }
                }
            }
        }
        /// <summary>
        /// Visiton the stator damage curve
        /// </summary>
        /// <param name="Visitee">The visitee.</param>

        public override void VisitMotor(CStatorDamageCurve DamageCurve)
        {
            // Stator damage curves and thermal limit curves share the same check.
            VisitMotorDamageCurve(DamageCurve);
        }

        public override void VisitMotor(CThermalLimitElement DamageCurve)
        {
            VisitMotorDamageCurve(DamageCurve);
        }
        /// <summary>
        /// The first motor-curve segment produces no result; FLA alerts come from VisitBaseMotor.
        /// </summary>
        public override void VisitMotor(FenbeRex.MotorCurveSegmentFirst FLACurve)
        {
        }
        /// <summary>
        /// Visiton the Accelleration Curve
        /// </summary>
        /// <param name="Visitee">The visitee.</param>

        public override void VisitMotor(FenbeRex.MotorCurveSegmentSecond AccelCurve)
        {
            MotorResult result = null;
            // The acceleration check runs only while m_ClearStartingCurve is true.
            if (m_ClearStartingCurve == false)
            {
                return;
            }

            float tolerance = -1;
            // -1 is passed unless acceleration protection is enforced, in which case
            // AccMinToleranceVal is used.
            if (m_MotorZoneRule.EnforceAccelProtection) tolerance = m_MotorZoneRule.AccMinToleranceVal;
            // Tests the integrated upstream curve against the acceleration segment using Above and
            // Above | Right as the direction masks.
            ViolationResult frc = FindViolation(m_IntegUpstream, true, AccelCurve, Above, Above | Right, tolerance);
            if (frc.Maxpd != null)
            {
                // Only an in-service, closed device produces a result. Otherwise the status is set
                // to Unknown and nothing is written.
                if (frc.Maxpd.IsInService && frc.Maxpd.IsStatusClosed)
                {
                    // A warning is written without calling UpdateStatus; only the alert branch
                    // raises the zone status. Both branches return before the final status update.
                    if (frc.Warning)
                    {
                        result = new MotorResult(AccelCurve.Source, frc.Maxpd, FenbeRex.ResourceText.GetText("AccelTab"), 
                            RuleResultStatus.Warning, AlertMessage[AlertCode.MDR_ACCW]);
                    }
                    else
                    {
                        result = new MotorResult(AccelCurve.Source, frc.Maxpd, FenbeRex.ResourceText.GetText("AccelTab"), RuleResultStatus.Alert, AlertMessage[AlertCode.MDR_ACC]);
                        UpdateStatus(RuleResultStatus.Alert);
                    }
                    AccelCurve.Source.Output(result, (uint)FenbeRex.InformativeLevels.ilSummary, m_ReportDB);
                    return;
                }
                else
                {
                    UpdateStatus(RuleResultStatus.Unknown);
                    return;
                }
            }
            else
            {
                // On a pass, each distinct source of the integrated minimum curve gets a Passed
                // result. If that curve has no sources, result stays null and the status below
                // becomes Unknown.
                foreach (CGraphElement Owner in m_IntegUpstream.MinCurve.GetUniqueSources())
                {
                    result = new MotorResult(AccelCurve.Source,
                        Owner, FenbeRex.ResourceText.GetText("AccelTab"), RuleResultStatus.Passed,
                        AlertMessage[AlertCode.MDR_ACCP]);
                    AccelCurve.Source.Output(result, (uint)FenbeRex.InformativeLevels.ilSummary, m_ReportDB);
                }
            }
            // Reached only on the pass path: the status comes from the last Passed result written.
            if (result != null)
                UpdateStatus(result.Status);
            else
                UpdateStatus(RuleResultStatus.Unknown);
        }

        /// <summary>
        /// Visiton the Motor Locked Rotor Current
        /// </summary>
        /// <param name="Visitee">The visitee.</param>

        public override void VisitMotor(FenbeRex.MotorCurveSegmentThird LrcCurve)
        {
            // Like the acceleration check, the locked-rotor check is skipped unless
            // m_ClearStartingCurve is true.
            if (m_ClearStartingCurve == false)
            {
                return;
            }

            MotorResult result = null;
            float tolerance = -1;
            // -1 is passed unless LRC protection is enforced, in which case LrcMinToleranceVal is
            // used.
            if (m_MotorZoneRule.EnforceLRCProtection) tolerance = m_MotorZoneRule.LrcMinToleranceVal;
            // Tests the locked-rotor segment using Right and Right | Above as the direction masks.
            ViolationResult frc = FindViolation(m_IntegUpstream, true, LrcCurve, Right, Right | Above, tolerance);
            if (frc.Maxpd != null)
            {
                if (frc.Maxpd.IsInService && frc.Maxpd.IsStatusClosed)
                {
                    // When Maxpd is set but neither Warning nor Violation is true, nothing is
                    // written and the method returns without updating the status.
                    if (frc.Warning)
                    {
                        result = new MotorResult(LrcCurve.Source, frc.Maxpd, FenbeRex.ResourceText.GetText("LordelinGr_LRC"), RuleResultStatus.Warning, AlertMessage[AlertCode.MDR_LRCW]);
                        LrcCurve.Source.Output(result, (uint)FenbeRex.InformativeLevels.ilSummary, m_ReportDB);
                    }
                    else if (frc.Violation)
                    {
                        // A violation lists every ViolationSources entry and raises the zone
                        // status to Alert.
                        result = new MotorResult(LrcCurve.Source, frc.ViolationSources, FenbeRex.ResourceText.GetText("LordelinGr_LRC"), RuleResultStatus.Alert, AlertMessage[AlertCode.MDR_ACC]);
                        UpdateStatus(RuleResultStatus.Alert);
                        LrcCurve.Source.Output(result, (uint)FenbeRex.InformativeLevels.ilSummary, m_ReportDB);
                    }
                    return;
                }
                else
                {
                    UpdateStatus(RuleResultStatus.Unknown);
                    return;
                }
            }
            else
            {
                // On a pass, each distinct minimum-curve source gets a Passed result. With no
                // sources, the status falls to Unknown below.
                foreach (CGraphElement Owner in m_IntegUpstream.MinCurve.GetUniqueSources())
                {
                    result = new MotorResult(LrcCurve.Source,
                        Owner, FenbeRex.ResourceText.GetText("LordelinGr_LRC"), RuleResultStatus.Passed,
                        AlertMessage[AlertCode.MDR_LRCP]);
                    LrcCurve.Source.Output(result, (uint)FenbeRex.InformativeLevels.ilSummary, m_ReportDB);
                }
            }

            if (result != null)
                UpdateStatus(result.Status);
            else
                UpdateStatus(RuleResultStatus.Unknown);
        }

        #endregion

        #region Generators
        /// <summary>
        /// Evaluates the generator's protection.
        /// </summary>
        /// <param name="Generator">The generator.</param>
        /// <param name="Integ">The integ.</param>
        /// <param name="IntegNegSeq">The integ neg seq.</param>
        /// <param name="IntegOverload">The integ overload.</param>
        private RuleResultStatus EvaluateGeneratorProtection(CGenerator Generator, IntegratedShape Integ, IntegratedShape IntegNegSeq, IntegratedShape IntegOverload)
        {
            // When all three integrated shapes have empty minimum curves, there is nothing to
            // evaluate and Unknown is returned before anything is added to the graph.
            if ((Integ.MinCurve.Count() < 1) && (IntegNegSeq.MinCurve.Count() < 1) && (IntegOverload.MinCurve.Count() < 1))
            {
                return RuleResultStatus.Unknown;
            }
            // status keeps its initial Unknown value, so every return path gives Unknown. The
            // outcome reaches the zone only through the UpdateStatus calls.
            RuleResultStatus status = RuleResultStatus.Unknown;
            FenbeRex.ValueFormatter Graph = Generator.Owner;
            // All three integrated shapes are added to the generator's owner graph before any
            // check.
            Graph.AddElement(Integ);
            Graph.AddElement(IntegNegSeq);
            Graph.AddElement(IntegOverload);
            GeneratorResult prResult = null;

            CGraphElement slope = Generator.GenSlopeLineElement;
            // An enabled turbine slope line only produces a GDR_PNU warning; evaluation continues.
            if (CGraphElement.PresentAndEnabled(slope))
            {
                // We have a turbine slope line present - we aren't using it
                GeneralResult note = new GeneralResult(m_Zone, Generator, RuleResultStatus.Warning, AlertMessage[AlertCode.GDR_PNU]);
                Generator.Output(note, (uint)FenbeRex.InformativeLevels.ilSummary, m_ReportDB);
            }
            // Is there any decrement curve?
            if (!Generator.GenTotalDecrementCurveElement.Enabled && (Generator.GenACDecrementCurveElement.Enabled == false))
            {
                GeneralResult note = new GeneralResult(m_Zone, Generator, RuleResultStatus.Warning, AlertMessage[AlertCode.GDR_NDC]);
                Generator.Output(note, (uint)FenbeRex.InformativeLevels.ilSummary, m_ReportDB);
            }
            CGenExcitationPoint curve = Generator.ExcitationPoint;
            // The excitation point is compared with the overload integrated shape, not with Integ.
            if (CGraphElement.PresentAndEnabled(curve))
            {
                float tolerance = -1;
                // -1 is passed unless the rule sets MaintainTolerance, in which case
                // MaintainToleranceVal is used.
                if (m_GeneratorZoneRule.MaintainTolerance) tolerance = m_GeneratorZoneRule.MaintainToleranceVal;
                ViolationResult fr = FindViolation(IntegOverload, false, curve, Left | Below, Left | Below, tolerance);
                // This branch reads fr.Maxpd directly when Warning is set. If that device is not
                // in service or not closed, an MDR_TPD alert is written and the method returns at
                // once, which skips the stator damage check.
                if (fr.Warning)
                {

                    if (fr.Maxpd.IsInService && fr.Maxpd.IsStatusClosed)
                    {
                        prResult = new GeneratorResult(Generator, fr.Maxpd, FenbeRex.ResourceText.GetText("LordelinGr_Excitation"), RuleResultStatus.Warning, AlertMessage[AlertCode.GDR_ECW]);
                        Generator.Output(prResult, (uint)FenbeRex.InformativeLevels.ilSummary, m_ReportDB);
                    }
                    else
                    {
                        Generator.Output(new GeneralResult(m_Zone, RuleResultStatus.Alert, AlertMessage[AlertCode.MDR_TPD]), (uint)FenbeRex.InformativeLevels.ilSummary, m_ReportDB);
                        return status;
                    }

                }
                else if ((fr.Maxpd != null) && fr.Warning == false)
                {
                    if (fr.Maxpd.IsInService && fr.Maxpd.IsStatusClosed)
                    {
                        prResult = new GeneratorResult(Generator, fr.Maxpd, FenbeRex.ResourceText.GetText("LordelinGr_Excitation"), RuleResultStatus.Alert, AlertMessage[AlertCode.GDR_EC]);
                        Generator.Output(prResult, (uint)FenbeRex.InformativeLevels.ilSummary, m_ReportDB);
                    }
                    else
                    {
                        Generator.Output(new GeneralResult(m_Zone, RuleResultStatus.Alert, AlertMessage[AlertCode.MDR_TPD]), (uint)FenbeRex.InformativeLevels.ilSummary, m_ReportDB);
                        return status;
                    }
                }
                else
                {
                    // On a pass, each distinct source of the overload maximum curve gets a Passed
                    // result.
                    foreach (CGraphElement Owner in IntegOverload.MaxCurve.GetUniqueSources())
                    {
                        prResult = new GeneratorResult(Generator,
                            Owner, FenbeRex.ResourceText.GetText("LordelinGr_Excitation"), RuleResultStatus.Passed,
                            AlertMessage[AlertCode.GDR_ECP]);
                        Generator.Output(prResult, (uint)FenbeRex.InformativeLevels.ilSummary, m_ReportDB);
                    }
                }
                // The status comes only from the last result written. If no result was created,
                // the status is left unchanged.
                if (prResult != null)
                    UpdateStatus(prResult.Status);
            }
            else
            {
                // A GDR_ENE warning is written when there is no enabled excitation point; the
                // stator check still runs.
                GeneralResult note = new GeneralResult(m_Zone, Generator, RuleResultStatus.Warning, AlertMessage[AlertCode.GDR_ENE]);
                Generator.Output(note, (uint)FenbeRex.InformativeLevels.ilSummary, m_ReportDB);
            }
            CGenStatorDamageCurve xXformDam = Generator.StatorDamageCurve;
            if (CGraphElement.PresentAndEnabled(xXformDam))
            {
                float tolerance = -1;
                if (m_GeneratorZoneRule.EnforceDamageCurve) tolerance = m_GeneratorZoneRule.CurveMinToleranceNum;
                // The stator damage curve is compared with the main integrated shape Integ, using
                // Left | Below for both masks.
                ViolationResult fr = FindViolation(Integ, false, xXformDam, Left | Below, Left | Below, tolerance);
                if (fr.Maxpd != null)
                {
                    // An out-of-service or open device ends the evaluation with an MDR_TPD alert.
                    if (fr.Maxpd.IsInService && fr.Maxpd.IsStatusClosed)
                    {
                        if (fr.Violation)
                        {
                            prResult = new GeneratorResult(Generator, fr.ViolationSources, FenbeRex.ResourceText.GetText("LordelinGr_DamageCurve"), RuleResultStatus.Alert, AlertMessage[AlertCode.GDR_SDC]);
                            Generator.Output(prResult, (uint)FenbeRex.InformativeLevels.ilSummary, m_ReportDB);
                        }
                        else if (fr.Warning)
                        {
                            prResult = new GeneratorResult(Generator, fr.Maxpd, FenbeRex.ResourceText.GetText("LordelinGr_DamageCurve"), RuleResultStatus.Warning, AlertMessage[AlertCode.GDR_SDCW]);
                            Generator.Output(prResult, (uint)FenbeRex.InformativeLevels.ilSummary, m_ReportDB);
                        }
                    }
                    else
                    {
                        Generator.Output(new GeneralResult(m_Zone, RuleResultStatus.Alert, AlertMessage[AlertCode.MDR_TPD]), (uint)FenbeRex.InformativeLevels.ilSummary, m_ReportDB);
                        return status;
                    }
                }
                else
                {
                    // Sources are taken from the maximum curve first, then from the minimum curve
                    // minus any already reported, so each device gets exactly one Passed result.
                    // For example, maximum sources {A,B} and minimum sources {B,C} give A, B and
                    // C.
                    List<CGraphElement> outputedGraphElements = new List<CGraphElement>();
                    foreach (CGraphElement Owner in Integ.MaxCurve.GetUniqueSources())
                    {
                        prResult = new GeneratorResult(Generator,
                            Owner, FenbeRex.ResourceText.GetText("LordelinGr_DamageCurve"), RuleResultStatus.Passed,
                            AlertMessage[AlertCode.MDR_DCP]);
                        Generator.Output(prResult, (uint)FenbeRex.InformativeLevels.ilSummary, m_ReportDB);
                        outputedGraphElements.Add(Owner);
                    }
                    foreach (CGraphElement Owner in Integ.MinCurve.GetUniqueSources())
                    {
                        if (!outputedGraphElements.Contains(Owner))
                        {
                            prResult = new GeneratorResult(Generator,
                                Owner, FenbeRex.ResourceText.GetText("LordelinGr_DamageCurve"), RuleResultStatus.Passed,
                                AlertMessage[AlertCode.MDR_DCP]);
                            Generator.Output(prResult, (uint)FenbeRex.InformativeLevels.ilSummary, m_ReportDB);
                        }
                    }
                }
                // prResult is not reset between checks, so if this check wrote nothing, the
                // excitation result's status is applied again.
                if (prResult != null)
                    UpdateStatus(prResult.Status);
            }
            else
            {
                // A GDR_STNE warning is written when the generator has no enabled stator damage
                // curve.
                GeneralResult note = new GeneralResult(m_Zone, Generator, RuleResultStatus.Warning, AlertMessage[AlertCode.GDR_STNE]);
                Generator.Output(note, (uint)FenbeRex.InformativeLevels.ilSummary, m_ReportDB);
            }
            return status;
        }
        #endregion

        /// <summary>
        /// Collects all bus Info
        /// </summary>
        /// <param name="Zone">The Zone</param>
        /// <param name="Graph">The Graph</param>
        /// <param name="BusInfo">Class that collects bus Info</param>        
        private void CollectBusInfo(AutoStarBusZone Zone, FenbeRex.ValueFormatter Graph, BusInfo2 BusInfo, bool bFirstIteration)
        {
            // Uses no custom classification visitor, so the zone is processed with rules from
            // m_ZoneVisitor.
            CollectBusInfo(Zone, Graph, BusInfo, bFirstIteration, null);
        }

        /// <summary>
        /// Collects all bus Info
        /// </summary>
        /// <param name="Zone">The Zone</param>
        /// <param name="Graph">The Graph</param>
        /// <param name="BusInfo">Class that collects bus Info</param>  
        /// <param name="visitor">The Zone Visitor with the custom Report DB</param>  
        private void CollectBusInfo(AutoStarBusZone Zone, FenbeRex.ValueFormatter Graph, BusInfo2 BusInfo, bool bFirstIteration, ZoneClassificationVisitor visitor)
        {
            // Only the top-level call clears the visited set. Recursive calls pass false, so each
            // bus element is processed at most once per walk, which stops cycles between adjacent
            // zones.
            if (bFirstIteration)
            {
                visitedBusElements.Clear();
            }

            if (Zone != null && !visitedBusElements.Contains(Zone.Element))
            {
                visitedBusElements.Add(Zone.Element);
                ZoneClassificationVisitor vstr;
                // With a caller's visitor, the new classifier copies its Rules and StudyPrm and
                // uses its BusXFormPdVisitor both as PdVisitor and as BusXFormPdVisitor.
                if (visitor != null)
                {
                    vstr = new ZoneClassificationVisitor(visitor.Rules, visitor.StudyPrm);
                    vstr.PdVisitor = visitor.BusXFormPdVisitor;
                    vstr.BusXFormPdVisitor = visitor.BusXFormPdVisitor;
                }
                else
                {
                    vstr = new ZoneClassificationVisitor(m_ZoneVisitor.Rules, m_ZoneVisitor.StudyPrm);
                }
                // Everything below assumes ProcessZone left a CompositePdClassificationVisitor in
                // PdVisitor, because the `as` result is used without a null check.
                if (Zone.ProcessZone(Graph, vstr))
                {
                    CompositePdClassificationVisitor pdvisitor = vstr.PdVisitor as CompositePdClassificationVisitor;
                    // Connection index i is used both in pdvisitor and in Zone.Connected, so the
                    // two must list connections in the same order.
                    for (int i = 0; i < pdvisitor.ConnectionCount; i++)
                    {
                        if (Zone.Connected[i] != null)
                        {
                            // Tie connections: downstream ties go to UpDownStreamPDs, and on the
                            // first iteration every tie also goes to DownStreamPDs, whatever its
                            // direction.
                            if (Zone.Connected[i].IsTie == true)
                            {
                                if (Zone.Connected[i].Direction == AutoPathSourceDirection.Downstream)
                                {
                                    BusInfo.UpDownStreamPDs.Add(pdvisitor.GetPdCollection(i));
                                }
                                if (bFirstIteration)
                                {
                                    BusInfo.DownStreamPDs.Add(pdvisitor.GetPdCollection(i));
                                }
                                if (Zone.Connected[i].AdjacentElementKey != null)
                                {
                                    if (Zone.Connected[i].Direction == AutoPathSourceDirection.Downstream)
                                    {
                                        // When a downstream tie has no protective devices, the
                                        // walk continues into the adjacent zone. A missing key or
                                        // a zone that is not an AutoStarBusZone yields null, which
                                        // the null check at the top makes a no-op. The recursion
                                        // uses the four-argument overload, so any custom visitor
                                        // is not passed on.
                                        if (pdvisitor.GetPdCollection(i).ProtectiveDevices().Count == 0)
                                        {
                                            AutoStarGroupZone grpZone = null;
                                            Zone.AdjacentZones.TryGetValue(Zone.Connected[i].AdjacentElementKey.ID, out grpZone);
                                            CollectBusInfo(grpZone as AutoStarBusZone, Graph, BusInfo, false);
                                        }
                                    }
                                }
                            }
                            else if (pdvisitor.GetDirection(i) == AutoPathSourceDirection.Downstream ||
                                pdvisitor.GetDirection(i) == AutoPathSourceDirection.Ground)
                            {
                                BusInfo.FeederPDs.Add(pdvisitor.GetPdCollection(i));
                                if (bFirstIteration)
                                {
                                    BusInfo.DownStreamFeederPDs.Add(pdvisitor.GetPdCollection(i));
                                }
                            }
                            else if (pdvisitor.GetDirection(i) == AutoPathSourceDirection.Upstream &&
                                pdvisitor.GetDirection(i) != AutoPathSourceDirection.Ground)
                            {
                                // Upstream non-tie connections are collected at every recursion
                                // depth.
                                BusInfo.UpstreamPDs.Add(pdvisitor.GetPdCollection(i));
                            }
                        }
                    }
                    // Merges this zone's rule dictionary into the zone visitor's PD visitor once
                    // all connections are classified.
                    m_ZoneVisitor.PdVisitor.MergeRuleDictionary(pdvisitor);
                }
            }
        }

        /// <summary>
        /// Checks thge LVCB Rating Sensor for its current
        /// </summary>
        /// <param name="location">The location from where the check is done</param>
        private void CheckLVCBRatingSensor(CGraphElement Bus, List<CGraphElement> ProcessedPds, float BCA, string location)
        {
            // Looks for the device with the lowest graph-scaled amps among those that
            // ConsiderPDForBusProtectionEvaluation accepts. The search starts at float.MaxValue,
            // so the first accepted device always replaces it.
            float currentAmpsAtBus = float.MaxValue;
            CGraphElement pd = null;
            foreach (CGraphElement thisPd in ProcessedPds)
            {
                // pdAmps stays -1 for LVCB devices whose type is not SSTLT, EMLT or TMFixed.
                float pdAmps = -1;
                if (!(thisPd.VeryTop is CLVCB))
                {
                    IAutoStarPdCurve pdCurve = thisPd as IAutoStarPdCurve;
                    // A non-LVCB device that is not an IAutoStarPdCurve is skipped entirely.
                    if (pdCurve == null) continue;
                    pdAmps = ScaleAmpsToGraph(pdCurve.Amps, thisPd);
                }
                else if ((thisPd.AutoStarPdType == ProtectionDeviceType.SSTLT))
                {
                    CLVSST sst = thisPd.Top as CLVSST;
                    pdAmps = ScaleAmpsToGraph(sst.LTPickup * sst.ScaleFactor, thisPd);
                    // For SSTLT, the long-time pickup is used first. If it is valid and at or
                    // below BCA, the rating plug replaces it, and the sensor is used when the plug
                    // is invalid. For example, a scaled LTPickup of 800 with BCA 1000 switches to
                    // the rating plug.
                    if (CMathLib.ValidLogFloat(pdAmps) && CMathLib.FloatLE(pdAmps, BCA))
                    {
                        pdAmps = ScaleAmpsToGraph(sst.RatingPlug, thisPd);
                        if (!CMathLib.ValidLogFloat(pdAmps))
                        {
                            pdAmps = ScaleAmpsToGraph(sst.Sensor, thisPd);
                        }

                    }
                }
                else if ((thisPd.AutoStarPdType == ProtectionDeviceType.EMLT)
                    || (thisPd.AutoStarPdType == ProtectionDeviceType.TMFixed))
                {
                    FenbeRex.ElementCopyBase tm = thisPd.Top as FenbeRex.ElementCopyBase;
                    if (thisPd.AutoStarPdType == ProtectionDeviceType.EMLT)
                    {
                        pdAmps = ScaleAmpsToGraph(tm.Trip, thisPd);
                    }
                    else
                    {
                        pdAmps = ScaleAmpsToGraph(tm.Amps, thisPd);
                        // For TMFixed, Amps is used first and replaced by Trip when it is valid
                        // and at or below BCA. EMLT always uses Trip.
                        if (CMathLib.ValidLogFloat(pdAmps) && CMathLib.FloatLE(pdAmps, BCA))
                        {
                            pdAmps = ScaleAmpsToGraph(tm.Trip, thisPd);
                        }
                    }
                }

                if ((ConsiderPDForBusProtectionEvaluation(thisPd)))
                {

                    // FloatGE with a negation means only a strictly lower value replaces the
                    // current minimum, so on a tie the first device found is kept.
                    if (!CMathLib.FloatGE(pdAmps, currentAmpsAtBus))
                    {
                        currentAmpsAtBus = pdAmps;
                        pd = thisPd;
                    }
                }
            }
            // A warning is produced only when the lowest device is an LVCB and its valid amps
            // exceed BCA. For example, a minimum of 1200 against BCA 1000 warns. The result is
            // collected in busLVCBCheckFailResults rather than written out.
            if (pd != null && (pd.VeryTop is CLVCB) && CMathLib.ValidLogFloat(currentAmpsAtBus) && !CMathLib.FloatLE(currentAmpsAtBus, BCA))
            {
                BusResult result = new BusResult(Bus, pd, location, FenbeRex.ResourceText.GetText("LordelinGr_Status"), RuleResultStatus.Warning, AlertMessage[AlertCode.BDR_BMLV]);
                busLVCBCheckFailResults.Add(result);
            }
        }

        /// <summary>
        /// Tests the feeder LVCB rating sensor.
        /// </summary>
        /// <param name="info">The information.</param>
        /// <param name="BCA">The bca.</param>
        private void TestFeederLVCBRatingSensor(BusInfo2 info, float BCA)
        {
            // Each feeder's device collection is checked separately, with the feeder label as the
            // location.
            foreach (PathPdCollection elem in info.FeederPDs)
            {
                CheckLVCBRatingSensor(info.Bus, elem.ProtectiveDevices(), BCA, FenbeRex.ResourceText.GetText("LordelinGr_Feeder"));
            }
        }
    }
}

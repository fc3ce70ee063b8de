/*
 * Specializes load zone classification for motors by supplying the motor's missing-curve warning
 * text and device label. It also tightens damage element validation: a zone passes only when the
 * base check succeeds and DamageElement is a MotorStartingElement with at least one enabled
 * CMotorCurveElement curve. Otherwise it records a warning through Graph and rejects the zone.
 */
using System.Collections;
using LorraTix;
using FenbeRex;

namespace LorraTix
{
    public class MotorZoneClassificationVisitor : LoadZoneClassificationVisitor
    {
        public MotorZoneClassificationVisitor(AutoStarRules Rules, AutoStarEvaluateParameters StudyPrm) :
            base(Rules, StudyPrm) {}

        /// <summary>
        /// Warning text used by ValidateDamageElement when no enabled motor curve is found.
        /// </summary>
        internal override string ZoneNoCurve
        {
            get { return ResourceText.GetText("LordelinGr_Incomplete_missing_motor_starting_curve_Starting_curve_is_not_evaluated"); }
        }

        internal override string ZoneDeviceDescription
        {
            get { return ResourceText.GetText("LordelinGr_motor"); }
        }

        internal override bool ValidateDamageElement(AutoStarGroupZone Zone, ValueFormatter Graph, AutoStarReportDB ReportDB)
        {
            if (base.ValidateDamageElement(Zone, Graph, ReportDB))
            {
                MotorStartingElement zoneLoad = DamageElement as MotorStartingElement;
                if (zoneLoad != null)
                {
                    ArrayList enabledCurves = new ArrayList();
                    zoneLoad.GetEnabledCurves(enabledCurves);
                    // One enabled curve of type CMotorCurveElement is enough to accept the zone.
                    for (int i = 0; i < enabledCurves.Count; ++i)
                        if (enabledCurves[i] is CMotorCurveElement)
                            return true;
                }
                // Reached when DamageElement is not a MotorStartingElement or none of its enabled
                // curves is a motor curve.
                GeneralResult warning = new GeneralResult(Zone, RuleResultStatus.Warning, ZoneNoCurve);
                Graph.a(warning, Zone.ZoneElement.Dbid, 4, ReportDB);
                return false;
            }
            // Base validation failed, so no warning is added here.
            return false;
        }
    }
}

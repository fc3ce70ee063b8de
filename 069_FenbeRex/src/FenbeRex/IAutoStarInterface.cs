/*
 * Carries data into and out of a pickup evaluation: EvaluationParams bundles the curves, report
 * database, rule, zone, working values, status flags and text, and FlaResult holds an optional
 * number whose IsSet flag tells a real zero apart from no value.
 */
namespace FenbeRex
{
    public class EvaluationParams
    {
        public LorraTix.IAutoStarPdCurve PickupCurve;
        public LorraTix.IAutoStarDamageCurve DamageCurve;
        public LorraTix.AutoPathSourceDirection SourceDirection;
        public float Amps;
        public LorraTix.AutoStarReportDB ReportDatabase;
        public LorraTix.AutoStarRuleBase ParentRule;
        public LorraTix.AutoStarGroupZone GroupZone;
        public float Pickup;
        public int Level = 0;
        public bool IsFlagged = false;
        public bool IsEvaluated = false;
        public bool IsFound = false;
        public string Caption = string.Empty;
        public string Detail = string.Empty;
        /// <summary>
        /// Only these four references are set here; PickupCurve, SourceDirection, Amps and Pickup
        /// stay null or zero until the caller fills them.
        /// </summary>
        public EvaluationParams(LorraTix.IAutoStarDamageCurve damage, LorraTix.AutoStarRuleBase parentRule, LorraTix.AutoStarGroupZone zone, LorraTix.AutoStarReportDB reportDB)
        {
            this.DamageCurve = damage;
            this.ReportDatabase = reportDB;
            this.ParentRule = parentRule;
            this.GroupZone = zone;
        }
    }

    public class FlaResult
    {
        public bool IsSet;
        public float Value;
        public FlaResult()
        {
            IsSet = false;
            Value = 0;
        }
        public void Reset()
        {
            IsSet = false;
            Value = 0;
        }
    }
}

using System.Collections.Generic;

namespace LorraTix
{
    /// <summary>
    /// What an Auto-Evaluation run checks and where it reports: the kinds of processing (protection,
    /// coordination; phase, ground), the rulebook, the study case and the report database. The
    /// host fills it and AutoStarProcessor.Evaluate reads it; Succeeded tells how the report ended.
    /// </summary>
    public class AutoStarEvaluateParameters
    {
        public bool ProtectionProcessing = true;
        public bool CoordinationProcessing = true;
        public bool ProtectionAndCoordinationProcessing = false;
        public bool PhaseProcessing = true;
        public bool GroundProcessing = true;
        public bool ShowPassMessages = false;
        /// <summary>opens the report when the run ends</summary>
        public bool AutoDisplay = true;
        public bool Succeeded = false;
        public string RulebookKey = string.Empty;
        public string RulebookName = string.Empty;
        public string ConfigName = string.Empty;
        public string StudyCaseName = string.Empty;
        /// <summary>the report database file</summary>
        public string OutputReport = string.Empty;
        public StandardEnum Standard = StandardEnum.ANSI;
        /// <summary>the zones whose coordination was skipped, by name</summary>
        public List<string> SkippedZoneForCoordination = new List<string>();
    }
}

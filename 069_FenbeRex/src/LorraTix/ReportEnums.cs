// Categories the Auto-Evaluation hands to the host's alert log with each result (CGraphElement.Output,
// ValueFormatter.LogAlert/OutputNotes), and the index of the upstream path of a zone's device visitor.
namespace FenbeRex
{
    /// <summary>Detail level of a logged result; results of the report are logged at summary level.</summary>
    public enum InformativeLevels
    {
        ilDetail = 0,
        ilSummary = 4,
    }
}

namespace LorraTix
{
    /// <summary>The report part a logged finding belongs to.</summary>
    public enum ReportType
    {
        General = 4,
        Coordination = 5,
    }

    /// <summary>Subject of a note that explains a coordination or a limit.</summary>
    public enum OutputSubject
    {
        UnderstandingCoordinationOrLimit = 6,
    }

    /// <summary>Where a relay finding is shown.</summary>
    public enum AlertLocation
    {
        Message = 0,
    }

    /// <summary>Level of an alert logged for a zone that cannot be evaluated.</summary>
    public enum ReportingTypeEnum
    {
        Fatal = 0,
    }

    /// <summary>Why a shape's curves are drawn disabled.</summary>
    public enum CGraphicsDisabledBy
    {
        None = 0,
        NoDownstream3I0 = 1,
    }

    /// <summary>Index of a path in a zone's device visitor (GetPdList/GetOlScCount): the upstream one is first.</summary>
    public static class PathDeviceType
    {
        public const int Upstream = 0;
    }

    /// <summary>Which fault current a transformer rule's maximum limits are measured at (TransformerRule.UseMaxLimitType).</summary>
    public static class MeasurementType
    {
        public const int ThreePhase = 0;
    }
}

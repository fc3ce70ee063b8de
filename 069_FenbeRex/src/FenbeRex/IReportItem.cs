/*
 * Report entry with message, alert and log flags; Write returns an int.
 */
namespace FenbeRex
{
    public interface IReportItem
    {
        string Message { get; }
        bool Alert { get; }
        bool Log { get; }
        int Write(LorraTix.AutoStarReportDB ReportDB);
    }
}

/*
 * Numbers six members 0 to 5 in order, starting with Active; no count member follows them.
 */
namespace MelraTo
{
    using System.Runtime.CompilerServices;

    public enum RouteScheduleDataColumns
    {
        Active,
        RouteID,
        NumberOfSchedules,
        ScheduleID,
        RouteIID,
        ScheduleIID
    }
}

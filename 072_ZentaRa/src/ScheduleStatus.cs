namespace ZentaRa
{
    using System;

    /// <summary>
    /// Enum that specifies the status of a schedule
    /// </summary>
    public enum ScheduleStatus
    {
        /// <summary>
        /// Unknown
        /// </summary>
        Unknown = -1,
        /// <summary>
        /// schedule's start date is today
        /// </summary>
        Today = 0,
        /// <summary>
        /// schedule's start date is tomorrow
        /// </summary>
        Tomorrow = 1,
        /// <summary>
        /// schedule's start date is within this week
        /// </summary>
        ThisWeek = 2,
        /// <summary>
        /// schedule's start date is withint next week
        /// </summary>
        NextWeek = 3,
        /// <summary>
        /// schedules start date is after next week
        /// </summary>
        Later = 4,
        /// <summary>
        /// schedule is completed i.e. it has been confirmed
        /// </summary>
        Complete = 5,
        /// <summary>
        /// schedule is in reduction i.e. not fully confirmed
        /// </summary>
        PartiallyComplete = 6,
        /// <summary>
        /// schedule has been cancelled
        /// </summary>
        Cancelled = 7,
        /// <summary>
        /// schedule has expired on or before today
        /// </summary>
        Expired = 8,
        /// <summary>
        /// schedule is new i.e. it has not yet been confirmed
        /// </summary>
        New = 9,
        /// <summary>
        /// Statuses of the interchange schedules (031)
        /// </summary>
        Pending = 10,
        Active = 11,
        Deleted = 12,
        Overlapped = 13,
        Inactive = 14,
        ClosedAndNotActive = 15
    }
}

namespace ZentaRa
{
    using System;

    /// <summary>
    /// Enum that combines various types of Schedule Management statuses in this application.
    /// </summary>
    [Serializable]
    [Flags]
    public enum StatusFilterType
    {
        /// <summary>
        /// The other members are single bits that combine. All is 31, which is 1|2|4|8|16, and
        /// Default is 17, which is Active|New. A new status needs the next power of two, 32, and
        /// All must then grow to match. Testing HasFlag(None) is always true.
        /// </summary>
        None = 0,
        /// <summary>
        /// Schedule is Active 
        /// </summary>
        Active = 1,
        /// <summary>
        /// Schedule is completed i.e. it has been confirmed
        /// </summary>
        Completed = 2,
        /// <summary>
        /// Schedule has been cancelled
        /// </summary>
        Deactivated = 4,
        /// <summary>
        /// schedule's start time is in the past
        /// </summary>
        Expired = 8,
        /// <summary>
        /// schedule is new and hasn't been confirmed
        /// </summary>
        New = 16,
        /// <summary>
        /// All the above statuses
        /// </summary>
        All = 31,
        /// <summary>
        /// Active and New statuses
        /// </summary>
        Default = 17,
        /// <summary>
        /// Filters of the interchange schedule reports (031)
        /// </summary>
        Inactive = 32,
        Pending = 64,
        Rejected = 128,
        Deleted = 256
    }
}

namespace ZentaRa
{
    using System;

    /// <summary>
    /// Enum that specifies the status of an OpenContract schedule
    /// </summary>
    /// <remarks>
    /// See OpenContract documentation for the detailed explanation of these status
    /// </remarks>
    public enum InactiveType
    {
        /// <summary>
        /// The schedule status hasn't been set or is not available
        /// </summary>
        New = -1,
        /// <summary>
        /// The schedule is Active
        /// </summary>
        Active = 0,
        /// <summary>
        /// The schedule has been cancelled
        /// </summary>
        Cancelled = 1,
        /// <summary>
        /// The schedule has been partially completed
        /// </summary>
        PartiallyComplete = 2,
        /// <summary>
        /// The schedule had started when it was deactivated (031)
        /// </summary>
        Expired = 3,
        /// <summary>
        /// The schedule was deactivated before it started (031)
        /// </summary>
        Deactivated = 4
    }
}

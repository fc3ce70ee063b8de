namespace ZentaRa
{
    using System;

    /// <summary>
    /// Enum that specifies the type of schedule.
    /// </summary>
    /// <remarks>
    /// See the OpenContract documentation for more details on scheduletype to arrive at a schedule's 
    /// Open Contract type.
    /// </remarks>
    public enum ScheduleContentType
    {
        /// <summary>
        /// Unknown.
        /// </summary>
        Unknown = -1,
        /// <summary>
        /// Meter.
        /// </summary>
        Meter = 0,
        /// <summary>
        /// Fuel.
        /// </summary>
        Fuel= 1
    }
}

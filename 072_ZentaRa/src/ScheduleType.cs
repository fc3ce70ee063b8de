namespace ZentaRa
{
    using System;

    /// <summary>
    /// Enumerates the types of schedules.
    /// </summary>
    /// <remarks>
    /// Should match the ones from LORDELIN's OpenContact schema. 
    /// </remarks>
    [Serializable]
    public enum ScheduleType
    {
        /// <summary>
        /// Unknown.
        /// </summary>
        Unknown = -1,
        /// <summary>
        /// Base.
        /// </summary>
        Base  = 0,
        /// <summary>
        /// Dynamic.
        /// </summary>
        Dynamic  =  1,
        /// <summary>
        /// Fixed.
        /// </summary>
        Fixed   = 2,
        /// <summary>
        /// Firm
        /// </summary>
        Firm    = 3,
        /// <summary>
        /// NonFirm.
        /// </summary>
        NonFirm  = 4,
        /// <summary>
        /// Manual (entered by hand; reports no MW).
        /// </summary>
        Manual = 5
    }
}

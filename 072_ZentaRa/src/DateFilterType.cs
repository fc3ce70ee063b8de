namespace ZentaRa
{
    using System;
    /// <summary>
    /// Enum that specifies the start and end date filter type
    /// </summary>
    [Serializable]
    public enum DateFilterType
    {
        /// <summary>
        /// any start and end date range will be accepted
        /// </summary>
        All,
        /// <summary>
        /// only selected start and end date range will be accepted
        /// </summary>
        Range
    }
}

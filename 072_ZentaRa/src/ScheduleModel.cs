namespace ZentaRa
{
    using System;

    /// <summary>
    /// Enumerates the Schedule models of Schedule Management.
    /// </summary>
    [Serializable]
    public enum ScheduleModel
    {
        /// <summary>
        /// Unknown model.
        /// </summary>
        Unknown = -1,
        /// <summary>
        /// Buy model.
        /// </summary>
        Buy = 0,
        /// <summary>
        /// Sell model.
        /// </summary>
        Sell = 1,
        /// <summary>
        /// Buy-Sell model.
        /// </summary>
        BuySell = 2
    }
}

namespace ZentaRa
{
    /// <summary>
    /// Represents the event that should be raised when OpenContract data is modified in the underlying data store. 
    /// This could be when new schedules are added to the system or existing schedules are edited. 
    /// Programs that use cached data should then then refresh their cache with this event so that their data is in sync
    /// </summary>
    /// <param name="sender">sender of the event</param>
    /// <param name="ty">the type of cache that should be refreshed</param>
    public delegate void CacheRefreshedEvent(object sender, OpConCacheTypeEnum ty);

    /// <summary>
    /// Enum that specifies what type of cache should be refreshed 
    /// </summary>
    public enum OpConCacheTypeEnum
    {
        /// <summary>
        /// Calender cache
        /// </summary>
        CacheTypeCalender,
        /// <summary>
        /// Tariff cache
        /// </summary>
        CacheTypeTariff,
        /// <summary>
        /// schedule cache
        /// </summary>
        CacheTypeSchedule,
        /// <summary>
        /// ea summary cache
        /// </summary>
        CacheTypeEASummary
    }
}

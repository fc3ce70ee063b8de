using System;

namespace ZentaRa
{
    /// <summary>
    /// Enum that specifies the type of the Range that can be queried for summary data
    /// </summary>
    public enum EAYearlyDbSummaryRangeQueryType
    {
        // the type is unknown
        Unknown = -1,

        // Daily: Get daily summary data for the selected range - No aggregation
        Daily = 0,

        // Weekly: Get weekly summary data for the selected range - No aggregtion
        Weekly = 1,

        // Monthly: Get monthly summary data for the selected range - No aggregtaion
        Monthly = 2,

        // Yearly: Get yearly summary data for the selection range - No aggregtion
        Yearly = 3,

        // Daily_Aggregate: Gets all summary data and aggregates by days
        Daily_Aggregate = 4,

        // Weekly_Aggregate: Gets all summary data and aggregates by weeks
        Weekly_Aggregate = 5,

        // Monthly_Aggregate: Gets summary data and aggregates by months
        Monthly_Aggregate = 6,

        // Yearly_Aggregate: Gets summary data and aggregates by years
        Yearly_Aggregate = 7,

        // should be kept at the end
        Count = 8
    }
}

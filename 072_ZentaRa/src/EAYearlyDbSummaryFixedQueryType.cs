using System;

namespace ZentaRa
{
    /// <summary>
    /// Enum that specifies the type of the Fixed query that can be performed on hourly summary data
    /// </summary>
    public enum EAYearlyDbSummaryFixedQueryType
    {
        // The unknown type query
        Unknown = -1,
     
        /// <summary>
        /// Hourly_Non_Summary: Get hourly (non-summary) data for a given time range (2 parameters: start time and end time)
        /// </summary>
        Hourly_Non_Summary = 0,

        /// <summary>
        /// Hourly_Summary: Get hourly summary data for the current selected period (1 parameter: period)
        /// </summary>
        Hourly_Summary = 1,

        /// <summary>
        /// All_Monthly_Summary: Get all monthly data from the entire table. No parameter is required. 
        /// </summary>
        All_Monthly_Summary = 2,

        /// <summary>
        /// Specific_Non_Summary: Get specific non-summary data (on-summary sums the value up). 
        /// The code is basically a different combination of single queries. 
        /// There are 4 parameters: time range (2 params), DateTime.Year and EntityType (RTO/Corp.)
        /// </summary>
        Specific_Non_Summary = 3,

        /// <summary>
        /// Specific_Hourly_Summary
        /// The hourly switches to monthly result. The CorpName of the above method can be used here.
        /// Result message has the returned table name. The table may not always be returned because of NEW and    
        /// _REC tables.
        /// </summary>
        Specific_Hourly_Summary = 4, 

        /// <summary>
        /// Specific_Daily_Summary
        /// Generates daily on-form table from hourly data.
        /// There are 2 parameters: startTime and finalTime.
        /// Result message has the returned table name (may not be returned). May be NULL for some tables. 
        /// Empty tables are generated if the hourly data is empty.
        /// </summary>
        Specific_Daily_Summary = 5,

        /// <summary>
        /// Specific_Monthly_Summary
        /// Result message has the returned table name. 
        /// There are 2 parameters: startTime and finalTime.
        /// The hourly switches to monthly result. The CorpName of the above method can be used here.
        /// </summary>
        Specific_Monthly_Summary = 6,

        /// <summary>
        /// Keep it at the end
        /// </summary>
        Count = 7
    }
}

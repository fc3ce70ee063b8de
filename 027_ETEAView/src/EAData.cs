using System;
using System.Data;
using System.Configuration;
using System.Collections.Generic;
using System.Text;
using System.Data.SqlClient;
using System.Windows.Forms;
using ZentaRa;

namespace ETEAView
{
    /// <summary>
    /// Enumeration for the different columns that need
    /// different data object creation functions, because
    /// the syntax used is different. Sort of like ENUM OF {Area,Zone,Region}
    /// </summary>
    public enum OperationParams
    {
        AreaOp = 0,
        ZoneOp = 1,
        RegionOp = 2
    };
    /// <summary>
    /// Database using the DBClient as the transport layer. 
    /// 
    /// This class is able to retrieve different types of summaries for the in app chart. 
    /// There are three main types of Summaries:
    ///     1. Summary Tables - contain a 15 minute summary, plus two well know aggregations.
    ///     2. Monthly Summary Tables - contain hourly summaries of all the elements
    ///     3. Yearly Summary Tables - contain summaries of hourly and monthly table contents
    /// 
    /// There are currently 8 unique descriptions of queries being run on a calendar period.
    ///     1. 15 minutes to 15 minutes
    ///     2. hour to hour
    ///     3. day to day
    ///     4. day to day aggregated
    ///     5. month to month
    ///     6. month to month aggregated
    ///     7. year to year
    ///     8. year to year aggregated
    ///     
    /// There are three different kinds of tables to support the two large ranges in time.
    /// 
    /// _Table_      Type 1       Type 2 
    ///     Tot      15 Min
    ///     Min                   Day To PreSet
    ///     Day      Day To Day   Aggregate
    ///     Day      Mon To Day
    ///     Mon      Mon To Mon
    ///     Mon                   Mon to PreSet
    ///     Mon                   Mon to Actual Year End
    ///     
    ///     Year     Year To Year  
    ///              Year to Present Year
    /// </summary>
    class EAData
    {
        private SqlConnection sqlConn = null;
        private ZentaRa.InterchangeClient DBClient = null;
        private bool UsageReport = false;
        /// <summary>
        /// Zero means no override; any positive value replaces the server number reported by
        /// DBClient, and every connection string built here follows it.
        /// </summary>
        public UInt32 ForcedServer = 0;
        public UInt32 CurrentServerNumber
        {
            get
            {
                // Checked before DBClient is touched, so a forced server works even when the
                // client was constructed without one.
                if (0 < ForcedServer)
                    return ForcedServer;
                else
                    return this.DBClient.ServerNumber;
            }
        }


        public EAData(ZentaRa.InterchangeClient _DBClient)
        {
            DBClient = _DBClient;
        }

        /// <summary>
        /// With _UsageReport set, the month and year loops stop at the first table that returns
        /// rows when not aggregating, and yearly daily-or-wider queries may fall back to hourly
        /// tables.
        /// </summary>
        public EAData(ZentaRa.InterchangeClient _DBClient, bool _UsageReport)
        {
            DBClient = _DBClient;
            UsageReport = _UsageReport;
        }

        /// <summary>
        /// Disposes the SQLConnection if one was created.
        /// </summary>
        public void Dispose()
        {
            // Only ConnectToDatabase assigns sqlConn; connections opened by the factory-based
            // queries are not tracked here.
            if (null != sqlConn)
            {
                sqlConn.Close();
                sqlConn.Dispose();
            }

        }

        /// <summary>
        /// Return a ConnectionStringSettings object that represents
        /// the database that was used to create this object. The information
        /// in this object is used to create a new connection object for
        /// use with most of the DataTableAdapters.
        /// </summary>
        /// <returns>A ConnectionSTringSettings object</returns>
        public ConnectionStringSettings GetConnectionStringSettings()
        {
            // Reads CurrentServerNumber once so the server cannot change partway through building
            // the settings.
            uint serverNumber = CurrentServerNumber;
            ConnectionStringSettings Result = TalvaNor.DataConsistencyAccess.GetConnectionStringSettings(serverNumber, TalvaNor.DATABASE_ENTITIES.ETSNAPSHOT, null);
            return Result;
        }

        public object GetAreaData()
        {
            List<ElementMAZData> List = new List<ElementMAZData>();
            // TOP(1) WITH TIES plus ORDER BY AtTime DESC returns every row that shares the newest
            // AtTime, giving one row per element for the latest summary.
            string sqlString = string.Format("SELECT TOP(1) WITH TIES ElementID, ScheduleName, AtTime, MType, Area, Zone, Region FROM {0} WHERE ScheduleName='<ScheduleSum>' ORDER BY AtTime DESC", ZentaRa.EASummaryTableAdapter.TableName);
            ConnectionStringSettings MyConnection = GetConnectionStringSettings();
            DataTable data = null;

            try
            {
                // The provider is chosen by the configured ProviderName rather than fixed to
                // SqlClient, so these queries follow whatever provider the settings name.
                System.Data.Common.DbProviderFactory MyFactory = System.Data.Common.DbProviderFactories.GetFactory(MyConnection.ProviderName);
                System.Data.Common.DbConnection MyDbConnection = MyFactory.CreateConnection();
                MyDbConnection.ConnectionString = MyConnection.ConnectionString;
                System.Data.Common.DbCommand MyDbCommand = MyFactory.CreateCommand();
                MyDbCommand.CommandText = sqlString;
                MyDbCommand.Connection = MyDbConnection;
                System.Data.Common.DbDataAdapter Adapter = MyFactory.CreateDataAdapter();
                Adapter.SelectCommand = MyDbCommand;
                data = new DataTable();
                // Fill opens and closes the connection itself when it is not already open.
                Adapter.Fill(data);

                if (null != data && 0 < data.Rows.Count)
                {
                    DataColumn ElementIdColumn = data.Columns["ElementID"];
                    DataColumn MTypeColumn = data.Columns["MType"];
                    DataColumn AreaColumn = data.Columns["Area"];
                    DataColumn RegionColumn = data.Columns["Region"];
                    DataColumn ZoneColumn = data.Columns["Zone"];

                    for (int RowIdx = 0; RowIdx < data.Rows.Count; RowIdx++)
                    {
                        DataRow Row = data.Rows[RowIdx];
                        // ElementMAZData takes region before zone, the reverse of the SELECT
                        // order.
                        ElementMAZData Item = new ElementMAZData(Row[ElementIdColumn].ToString(), Row[MTypeColumn].ToString(), Row[AreaColumn].ToString(), Row[RegionColumn].ToString(), Row[ZoneColumn].ToString());
                        List.Add(Item);
                    }
                }
            }
            catch
            {
                // Any failure yields an empty list rather than a partial one, so callers never see
                // half-read area data.
                List.Clear();
            }
            return List;
        }

        /// <summary>
        /// Sets bounds according to DataMode.
        /// </summary>
        /// <param name="dataMode">Sets bounds for query depending on what view setting is currently selected.</param>
        /// <param name="dateTime">The starting DateTime.</param>
        /// <param name="otherDateTime">The ending DateTime.</param>
        /// <param name="aggregate">Whether or not we are aggregating the data.</param>
        /// <returns>DataTable containing results.</returns>
        public object GetDataTable(DataMode dataMode, DateTime dateTime, DateTime otherDateTime, bool aggregate)
        {
            object data = null;

            // Each mode goes to exactly one reader; Daily, Monthly and Yearly all go to the yearly
            // path.
            if (dataMode == DataMode.Minutes)
            {
                data = GetSummaryDataTable(dataMode, dateTime, otherDateTime, aggregate);
            }
            else if (dataMode == DataMode.Hourly)
            {
                data = GetHourlySummaryDataTable(dataMode, dateTime, otherDateTime, aggregate);
            }
            else
            {
                data = GetYearlySummaryDataTable(dataMode, dateTime, otherDateTime, aggregate);
            }

            // When a summary query finds nothing, the caller gets a List of ElementMAZData instead
            // of a table, so the result's type has to be checked.
            if (null == data)
            {
                data = this.GetAreaData();
            }

            return data;
        }

        /// <summary>
        /// Sets bounds and rounds time values for a EASummaryDataTable query according
        /// to inputted DataMode.
        /// </summary>
        /// <param name="dataMode">DataMode</param>
        /// <param name="dateTime">DateTime</param>
        /// <param name="otherDateTime">DateTime</param>
        /// <param name="aggregate">Whether or not we are aggregating the data.</param>
        /// <returns>DataTable result of Query.</returns>
        protected EASummaryDataTable GetSummaryDataTable(DataMode dataMode, DateTime dateTime, DateTime otherDateTime, bool aggregate)
        {
            EASummaryDataTable result = null;
            int minutes;
            DateTime fromTime, toTime;

            // Get data based on the data view mode.
            switch (dataMode)
            {
                case DataMode.Minutes:
                    // Integer division floors to the quarter hour, so 10:44 becomes 10:30,
                    // matching the 15-minute rows in the summary table.
                    minutes = dateTime.Minute / 15 * 15;
                    // Seconds and ticks are dropped; a Kind-less DateTime is treated as local by
                    // ToUniversalTime.
                    fromTime = new DateTime(dateTime.Year, dateTime.Month, dateTime.Day, dateTime.Hour, minutes, 0);
                    fromTime = fromTime.ToUniversalTime();
                    minutes = otherDateTime.Minute / 15 * 15;
                    toTime = new DateTime(otherDateTime.Year, otherDateTime.Month, otherDateTime.Day, otherDateTime.Hour, minutes, 0);
                    toTime = toTime.ToUniversalTime();
                    result = GetSummaryTable(dataMode, fromTime, toTime, aggregate);
                    break;
            }

            return result;
        }


        /// <summary>
        /// Gets database name specific to the hourly database schema.
        /// </summary>
        /// <param name="UtcDateTime">UTC Datetime for query.</param>
        /// <returns>Hourly database name.</returns>
        protected static string GetHourlySummaryDatabaseName(DateTime UtcDateTime)
        {
            StringBuilder databaseName = new StringBuilder("ETMonthAvg");
            // The name follows the local month, so a UTC time just after midnight on the 1st can
            // still pick the previous month's database.
            DateTime dateTime = UtcDateTime.ToLocalTime();

            // Append year e.g. ETMonthAvg2006
            databaseName.Append(dateTime.Year.ToString());

            // Append month e.g. ETMonthAvg200610
            databaseName.Append(dateTime.Month.ToString());

            return databaseName.ToString();
        }


        /// <summary>
        /// Gets database name specific to the yearly database schema.
        /// </summary>
        /// <param name="UtcDateTime">UTC DateTime of query.</param>
        /// <returns>Yearly database name.</returns>
        protected static string GetYearlySummaryDatabaseName(DateTime UtcDateTime)
        {
            StringBuilder databaseName = new StringBuilder("ETAvg");

            // Append year e.g. ETAvg2006
            databaseName.Append(UtcDateTime.ToLocalTime().Year.ToString());

            return databaseName.ToString();
        }

        private static int LocalMonthIndex(DateTime UtcDateTime)
        {
            DateTime local = UtcDateTime.ToLocalTime();
            return local.Year * 12 + local.Month;
        }

        /// <summary>
        /// Appends table columns with resulting data from a new table.
        /// </summary>
        /// <param name="T1">Table to append with resulting data from T2.</param>
        /// <param name="T2">Table to append from.</param>
        /// <returns>Resulting DataTable.</returns>
        protected static DataTable MergeTables(DataTable T1, DataTable T2)
        {
            // A null T1 returns T2 itself, so the first non-empty table becomes the accumulator
            // that later tables merge into.
            if (null == T1)
            {
                return T2;
            }
            else if (T2 != null)
            {
                // Merge matches rows by primary key when one is defined; otherwise rows are
                // appended.
                T1.Merge(T2);
            }

            return T1;
        }

        /// <summary>
        /// Determines what month database to query.
        /// If different months, step into the database before it.
        /// Step in increments of one month.
        /// 
        /// This function Rounds the query start and stop time to
        /// the nearest hour.
        /// 
        /// There are three basic kinds of queries.
        /// 1. If this is a report generation query, then look at the daily table as 
        /// as step back months till the smallest element has reported at least a day ago.
        /// 2. If this is an agregate query, then we want to look at the preset days table whcih
        /// data for all elements inclusive.
        /// </summary>
        /// <param name="dataMode">DataMode</param>
        /// <param name="dateTime">DateTime</param>
        /// <param name="otherDateTime">DateTime</param>
        /// <returns>Table containing result. Returns null if an error occurs.</returns>
        public DataTable GetHourlySummaryDataTable(DataMode dataMode, DateTime dateTime, DateTime otherDateTime, bool aggregate)
        {
            // Both ends are rounded before conversion to UTC so the month walk starts on clean
            // boundaries.
            DateTime roundedStartTime = DataCalc.CleanTime(dataMode, dateTime);
            DateTime roundedStopTime = DataCalc.CleanTime(dataMode, otherDateTime);
            DateTime UtcStartDateTime, UtcStopDateTime;
            DataTable data = null;

            switch (dataMode)
            {
                // We change the range a bit from min to max because monthly min and max are one month apart
                // whereas the default is one day apart for halfHour and one hour for hourly. 
                // We don't actually shift the range appearance, just the criteria for the query below.
                case DataMode.Hourly:
                    UtcStartDateTime = roundedStartTime.ToUniversalTime();
                    UtcStopDateTime = roundedStopTime.ToUniversalTime();
                    data = null;
                    data = GetHourlySummaryTable(dataMode, UtcStartDateTime, UtcStopDateTime, aggregate);
                    break;
                default:
                    // Only Hourly is handled; any other mode returns null, which GetDataTable
                    // turns into area data.
                    return null;
            }
            return data;

        }
        /// <summary>
        /// Definition of the table specific result.
        /// </summary>
        /// <param name="dateTimeToQuery">DateTime of the start of the report(rounded).</param>
        /// <param name="otherDateTimeToQuery">DateTime of the end of the report(rounded).</param>
        /// <param name="dataMode">DataMode giving monthly ETMonthAvg selector.</param>
        /// <returns></returns>
        protected DataTable GetHourlySummaryTable(DataMode dataMode, DateTime dateTimeToQuery, DateTime otherDateTimeToQuery, bool aggregate)
        {
            int QueryType = 1;

            if (aggregate)
                QueryType += 7;

            DataTable result = null;
            ConnectionStringSettings connection = GetConnectionStringSettings();
            // The newest 15-minute summary time caps the walk so databases for months not yet
            // calculated are not visited.
            DateTime lastCalculation = LastCompleted15MinuteCalcTime(DateTime.Now).ToUniversalTime();
            // Get a list of tables to query.
            DateTime start = dateTimeToQuery;
            DateTime stop = otherDateTimeToQuery;
            bool ascending = true;
            int increment = 1;

            //Swap start and stop if stop is before start
            if (otherDateTimeToQuery < dateTimeToQuery)
            {
                // For a reversed range the walk steps backwards one month at a time, starting no
                // later than the newest calculation.
                increment = -1;
                ascending = false;

                //Adjust start to not go beyond current day.
                if (start > lastCalculation)
                    start = lastCalculation;
            }

            //Adjust stop to not go beyond current day.
            if (stop < lastCalculation)
                lastCalculation = stop;


            // Steps in whole months, one database per month; e.g. 15 Jan to 20 Mar visits the
            // January, February and March databases.
            for (DateTime i = start; (ascending && LocalMonthIndex(i) <= LocalMonthIndex(lastCalculation)) || (!ascending && LocalMonthIndex(i) >= LocalMonthIndex(lastCalculation)); i = i.AddMonths(increment))
            {
                //Loop through tables.
                //Get the name of the table to query.
                string name = GetHourlySummaryDatabaseName(i);

                // Each adapter gets the full requested range, not the month slice; the database
                // name alone limits it to that month.
                EAHourlySummaryTableAdapter adapter = new EAHourlySummaryTableAdapter(dateTimeToQuery, otherDateTimeToQuery, name, connection, UsageReport);
                try
                {
                    DataTable data = adapter.GetData(QueryType);
                    if (data != null && 0 < data.Rows.Count)
                        result = MergeTables(result, data);
                }
                catch (Exception ex)
                {
                    // A missing or failing monthly database is logged and skipped, so one absent
                    // month does not stop the others.
                    System.Console.WriteLine(ex.Message);
                    // Should be no rows in the table.
                }

                //If ther is only one table involved and its everything we need
                //stop at the partial aggregate.
                if ((UsageReport && !aggregate) && (null != result && 0 < result.Rows.Count))
                    break;
            }

            return result;
        }


        /// <summary>
        /// Rounds and determines what year database to query.
        /// 
        /// 
        /// The result to this query is always an hourly or a yearly aggregated result.
        /// If the time range is one year, then the result is an hourly result and
        /// the query went to a yearly data base.
        /// 
        /// In the case of a monthly request the closest monthly aggregation found in the yearly DB is inserted
        /// in the result and the embedded query goes to the monthly dataset and calculates the non-rountable difference.
        /// 
        /// In the case of a day  request, the closest day aggregation found in the yearly DB is inserted
        /// in the result and the embedded query goes to the monthly dataset and the daily dataset
        /// calculating the non-rountable difference.
        /// 
        /// The rules can be summarized as follows:
        ///         Get a list of tables to query.
        ///         loop through list of all tables till we fill the result set of all data
        ///         as fast as possible fro queries like Usage Report.
        
        ///         [1] The idea when collecting data for a query is to get the least amount necessary and the least number fo trips.
        ///         [2] For this reason, if we are not generating a Usage report or anything that requires accurate down to the smallest day
        ///         accounting, then we always query the largest granularity table once(yearly,monthly,daily).
        /// 
        /// </summary>
        /// <param name="dataMode">DataMode, used for Daily vs. Monthly vs. Yearly Selection</param>
        /// <param name="dateTime">DateTime</param>
        /// <param name="otherDateTime">DateTime</param>
        /// <param name="aggregate">Whether or not we are aggregating the data.</param>
        /// <returns>DataTable result of Query.</returns>
        public DataTable GetYearlySummaryDataTable(DataMode dataMode, DateTime dateTime, DateTime otherDateTime, bool aggregate)
        {
            DateTime roundedStartTime = DataCalc.CleanTime(dataMode, dateTime);
            DateTime roundedStopTime = DataCalc.CleanTime(dataMode, otherDateTime);
            DateTime utcStartDateTime, utcStopDateTime;
            DataTable result = null;

            switch (dataMode)
            {
                // We change the range a bit from min to max because monthly min and max are one month apart
                // whereas the default is one day apart for halfHour and one hour for hourly. 
                // We don't actually shift the range appearance, just the criteria for the query below.
                case DataMode.Daily:
                    // When both ends round to the same period, the range is widened by one period
                    // so the query covers a non-empty span, e.g. 5 May to 5 May becomes 5 May to 6
                    // May.
                    if (roundedStopTime == roundedStartTime)
                        roundedStopTime = roundedStopTime.AddDays(1.0);
                    break;
                case DataMode.Monthly:
                    if (roundedStopTime == roundedStartTime)
                        roundedStopTime = roundedStopTime.AddMonths(1);
                    break;
                case DataMode.Yearly:
                    if (roundedStopTime == roundedStartTime)
                        roundedStopTime = roundedStopTime.AddYears(1);
                    break;
                default:
                    // Minutes and Hourly have no yearly query; null here sends GetDataTable to
                    // area data.
                    return null;
            }

            utcStartDateTime = roundedStartTime.ToUniversalTime();
            utcStopDateTime = roundedStopTime.ToUniversalTime();
            result = null;
            result = GetYearlySummaryTable(dataMode, utcStartDateTime, utcStopDateTime, aggregate);
            return result;
        }
        /// <summary>
        /// Returns -1 cast to the enum for modes with no yearly query; callers must test for it
        /// before using the value.
        /// </summary>
        internal static EAYearlyDbSummaryRangeQueryType GetQueryType(DataMode dataMode, bool aggregate)
        {
            //Determine type of query to run when trying to aggregate 12 months in a year.
            if (aggregate)
            {
                switch (dataMode)
                {
                    case DataMode.Daily:
                        return EAYearlyDbSummaryRangeQueryType.Daily_Aggregate;
                    case DataMode.Monthly:
                        return EAYearlyDbSummaryRangeQueryType.Monthly_Aggregate;
                    case DataMode.Yearly:
                        return EAYearlyDbSummaryRangeQueryType.Yearly_Aggregate;
                    default:
                        return (EAYearlyDbSummaryRangeQueryType)(-1);
                }
            }
            else
            {
                switch (dataMode)
                {
                    case DataMode.Daily:
                        return EAYearlyDbSummaryRangeQueryType.Daily;
                    case DataMode.Monthly:
                        return EAYearlyDbSummaryRangeQueryType.Monthly;
                    case DataMode.Yearly:
                        return EAYearlyDbSummaryRangeQueryType.Yearly;
                    default:
                        return (EAYearlyDbSummaryRangeQueryType)(-1);
                }
            }
        }
        protected DataTable GetYearlySummaryTable(DataMode dataMode, DateTime dateTimeToQuery, DateTime otherDateTimeToQuery, bool aggregate)
        {
            EAYearlyDbSummaryRangeQueryType queryType = GetQueryType(dataMode, aggregate);
            if ((int)queryType == -1)
                return null;

            DataTable result = null;
            ConnectionStringSettings connection = GetConnectionStringSettings();
            // Same cap as the hourly walk: years past the newest 15-minute calculation are not
            // queried.
            DateTime lastCalculation = LastCompleted15MinuteCalcTime(DateTime.Now).ToUniversalTime();
            // Get a list of tables to query.
            DateTime start = dateTimeToQuery, stop = otherDateTimeToQuery;
            bool ascending = true;
            int increment = 1;
            bool addHourly = false;

            //Swap start and stop if stop is before start
            if (otherDateTimeToQuery < dateTimeToQuery)
            {
                increment = -1;
                ascending = false;
            }
            else if (UsageReport && 3 <= (int)dataMode)
            {
                addHourly = true;
            }

            // For Monthly and Yearly the bound is always the requested stop, even past the last
            // calculation.
            if (stop < lastCalculation || 3 <= (int)dataMode)
                lastCalculation = stop;

            //First part of or condition is if ascending is true and i <= stop, loop.  ^ -> either false or true
            //Second part of or condition is if ascending is false and i >= stop, loop.   ^ ->  either false or true.
            for (DateTime i = start; (ascending && i.ToLocalTime().Year <= lastCalculation.ToLocalTime().Year) || (!ascending && i.ToLocalTime().Year >= lastCalculation.ToLocalTime().Year); i = i.AddYears(increment))
            {
                //Loop through tables.
                //Get the name of the table to query.
                string name = GetYearlySummaryDatabaseName(i);

                // As with months, the full range is passed and the yearly database name confines
                // each query to one year.
                EAYearlySummaryTableAdapter adapter = new EAYearlySummaryTableAdapter(dateTimeToQuery, otherDateTimeToQuery, name, connection, UsageReport);
                try
                {
                    DataTable data = adapter.GetData((int)queryType);
                    if (data != null && 0 < data.Rows.Count)
                    {
                        result = MergeTables(result, data);

                        // Only the first year's first row is checked; if it starts before the
                        // default range start for the mode, yearly data already covers the start
                        // and the hourly fill is skipped.
                        if (addHourly && i == start)
                        {
                            // Assumes yearly rows implement IEAHourlySummaryRow; another row type
                            // gives a null Row here.
                            IEAHourlySummaryRow Row = data.Rows[0] as IEAHourlySummaryRow;
                            if (Row.AtTime < DataCalc.DefaultFromTime(dataMode, lastCalculation))
                                addHourly = false;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A missing yearly database is logged and treated as contributing no rows.
                    System.Console.WriteLine(ex.Message);
                    // Should be no rows in the table.
                }

                //If ther is only one table involved and its everything we need
                //stop at the partial aggregate.
                if (UsageReport && !aggregate && (null != result && 0 < result.Rows.Count))
                    break;
            }

            if (addHourly)
            {
                // Walks month databases over the same bounds so the partial period not yet in the
                // yearly tables can be filled from hourly data.
                for (DateTime i = start; (ascending && LocalMonthIndex(i) <= LocalMonthIndex(lastCalculation)) || (!ascending && LocalMonthIndex(i) >= LocalMonthIndex(lastCalculation)); i = i.AddMonths(increment))
                {
                    //Loop through tables.
                    //Get the name of the table to query.
                    string Name = GetHourlySummaryDatabaseName(i);

                    EAHourlySummaryTableAdapter adapter = new EAHourlySummaryTableAdapter(dateTimeToQuery, otherDateTimeToQuery, Name, connection, UsageReport);
                    try
                    {
                        // Query type 7 is passed to the hourly adapter for this fill.
                        DataTable data = adapter.GetData(7);
                        if (data != null && 0 < data.Rows.Count)
                        {
                            // Aggregated results keep merging every month; otherwise the first
                            // month with rows replaces the yearly result entirely and the walk
                            // stops.
                            if (aggregate)
                                result = MergeTables(result, data);
                            else
                            {
                                result = data;
                                break;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        System.Console.WriteLine(ex.Message);
                        // Should be no rows in the table.
                    }
                }
            }

            return result;
        }


        /// <summary>
        /// The EASummary table contains fifteen minute increments.
        /// </summary>
        /// <param name="dataMode">Minutes</param>
        /// <param name="dateTimeToQuery">Start DateTime</param>
        /// <param name="otherDateTimeToQuery">Stop DateTime</param>
        /// <param name="aggregate">Agregated (single row) </param>
        /// <returns></returns>
        protected EASummaryDataTable GetSummaryTable(DataMode dataMode, DateTime dateTimeToQuery, DateTime otherDateTimeToQuery, bool aggregate)
        {
            string topWithTies = string.Empty;

            // Equal ends mean a single instant; otherwise TOP(1) WITH TIES keeps only the rows
            // tied for the first position in the date clause's order.
            if (dateTimeToQuery != otherDateTimeToQuery)
                topWithTies = "TOP(1) WITH TIES";

            string Sql = string.Empty;

            if (aggregate)
            {
                // The aggregated form groups the range into summed rows and ignores topWithTies.
                Sql = string.Format("SELECT {0} FROM {1} WHERE ScheduleName='<ScheduleSum>' AND {2} GROUP BY {3}", EASummaryTableAdapter.SelectAggregateColumns, EASummaryTableAdapter.TableName, DefaultValues.GetDateRange("AtTime", dateTimeToQuery, otherDateTimeToQuery), EASummaryTableAdapter.GroupByAggregateColumns);
            }
            else
            {
                Sql = string.Format("SELECT {0} {1} FROM {2} WHERE ScheduleName='<ScheduleSum>' AND {3}", topWithTies, EASummaryTableAdapter.SelectColumns, EASummaryTableAdapter.TableName, DefaultValues.GetDateSQL("AtTime", dateTimeToQuery, otherDateTimeToQuery));
            }

            EASummaryDataTable result = null;
            ConnectionStringSettings connection = GetConnectionStringSettings();
            EASummaryTableAdapter adapter = new EASummaryTableAdapter(dateTimeToQuery, connection);
            result = adapter.GetData(Sql);
            // An empty table becomes null so GetDataTable falls back to area data.
            if (null != result && result.Count == 0)
                result = null;
            return result;
        }



        /// <summary>
        /// Returns contents of .xml file in string format
        /// describing column layout.
        /// </summary>
        /// <returns>The contents of a .xml file describing the column layout.</returns>
        public string GetColumns(string columnXmlFile)
        {
            string result;
            try
            {
                // Relative to the current working directory, which can differ from the
                // executable's folder.
                string columnXmlPath = System.Environment.CurrentDirectory + "\\" + columnXmlFile;
                if (System.IO.File.Exists(columnXmlPath))
                {
                    System.IO.TextReader reader = new System.IO.StreamReader(columnXmlPath);
                    result = reader.ReadToEnd();
                    reader.Close();
                }
                else
                {
                    // A missing file or any read error gives the built-in layout, so the grid
                    // always gets a layout string.
                    result = DefaultColumnXmlString();
                }
            }
            catch (System.Exception)
            {
                result = DefaultColumnXmlString();
            }

            return result;
        }
        /// <summary>
        /// Connects to database using given values.
        /// </summary>
        /// <param name="sqlName">SQL Server name.</param>
        /// <param name="dbName">Database name.</param>
        /// <returns>true if able to connect to database.</returns>
        public bool ConnectToDatabase(string sqlName, string dbName)
        {
            bool result = true;
            try
            {
                // Uses Windows integrated authentication; the names are concatenated into the
                // string unescaped.
                string dbConnStr = "Data Source=" + sqlName + "; Integrated Security=SSPI; Initial Catalog=" + dbName;
                sqlConn = new SqlConnection(dbConnStr);
                // A failed Open leaves sqlConn assigned but not open; Dispose still closes and
                // disposes it.
                sqlConn.Open();
            }
            catch (Exception)
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Gets the EASummary Table Last Row.
        /// The default is now.
        /// </summary>
        /// <returns>Last EASummaryTable entry in the EASummaryTable time column AtTime.</returns>
        public DateTime LastCompleted15MinuteCalcTime(DateTime DefaultTime)
        {
            // Only the newest AtTime matters; ties return one row per element but just the first
            // is read.
            string sqlString = string.Format("SELECT TOP(1) WITH TIES ElementID, ScheduleName, AtTime FROM {0} WHERE ScheduleName='<ScheduleSum>' ORDER BY AtTime DESC", EASummaryTableAdapter.TableName);
            ConnectionStringSettings MyConnection = GetConnectionStringSettings();
            DataTable data = null;

            try
            {
                System.Data.Common.DbProviderFactory MyFactory = System.Data.Common.DbProviderFactories.GetFactory(MyConnection.ProviderName);
                System.Data.Common.DbConnection MyDbConnection = MyFactory.CreateConnection();
                MyDbConnection.ConnectionString = MyConnection.ConnectionString;
                System.Data.Common.DbCommand MyDbCommand = MyFactory.CreateCommand();
                MyDbCommand.CommandText = sqlString;
                MyDbCommand.Connection = MyDbConnection;

                System.Data.Common.DbDataAdapter Adapter = MyFactory.CreateDataAdapter();
                Adapter.SelectCommand = MyDbCommand;
                data = new DataTable();
                Adapter.Fill(data);
            }
            catch (System.Exception ex)
            {
                data = null;
                System.Console.WriteLine(ex.Message);
            }

            DateTime LatestCalcTime;
            // AtTime goes through ToString and TryParse, so parsing follows the current culture;
            // anything unparsable returns DefaultTime.
            if (null != data && 0 < data.Rows.Count && data.Columns.Contains("AtTime") && DateTime.TryParse(data.Rows[0]["AtTime"].ToString(), out LatestCalcTime))
                return RoundTick(DataMode.Minutes, LatestCalcTime.ToLocalTime());

            return DefaultTime;
        }

        /// <summary>
        /// Rounds the time according to the DataMode.
        /// By Minute - rounds to the nearest valid 15 minute increment (000,15,30 or 45)
        /// By Hour - rounds to the nearest hour.
        /// By Day - rounds to the beginning of the day.
        /// By Month - rounds to the beginning of the month.
        /// By Year - rounds to the begginning of the year.
        /// </summary>
        /// <param name="Mode">DataMode</param>
        /// <param name="InputTick">Inputted DateTime</param>
        /// <returns>Rounded and adjusted DateTime.</returns>
        public static DateTime RoundTick(DataMode Mode, DateTime InputTick)
        {
            DateTime ResultTick = InputTick;
            switch (Mode)
            {
                case DataMode.Minutes:
                    // The % 4 is redundant since Minute/15 is already 0 to 3; 52 minutes gives 45.
                    ResultTick = new DateTime(ResultTick.Year, ResultTick.Month, ResultTick.Day, ResultTick.Hour, ResultTick.Minute / 15 % 4 * 15, 0);
                    break;
                case DataMode.Hourly:
                    ResultTick = new DateTime(ResultTick.Year, ResultTick.Month, ResultTick.Day, ResultTick.Hour, 0, 0);
                    break;
                case DataMode.Daily:
                    ResultTick = new DateTime(ResultTick.Year, ResultTick.Month, ResultTick.Day, 0, 0, 0);
                    break;
                case DataMode.Monthly:
                    ResultTick = new DateTime(ResultTick.Year, ResultTick.Month, 1, 0, 0, 0);
                    break;
                case DataMode.Yearly:
                    ResultTick = new DateTime(ResultTick.Year, 1, 1, 0, 0, 0);
                    break;
            }
            return ResultTick;
        }

        /// <summary>
        /// Determines if the database is valid.
        /// </summary>
        /// <param name="DatabaseName">SQL Database Catalog Name</param>
        /// <returns>true if database is valid.</returns>
        public bool ValidDatabase(string DatabaseName)
        {
            ConnectionStringSettings MyConnection = GetConnectionStringSettings();
            string sqlString = "SELECT name FROM sys.databases WHERE name=@name";
            DataTable data = null;

            try
            {
                System.Data.Common.DbProviderFactory MyFactory = System.Data.Common.DbProviderFactories.GetFactory(MyConnection.ProviderName);
                System.Data.Common.DbConnection MyDbConnection = MyFactory.CreateConnection();
                MyDbConnection.ConnectionString = MyConnection.ConnectionString;
                System.Data.Common.DbCommand MyDbCommand = MyFactory.CreateCommand();
                MyDbCommand.CommandText = sqlString;
                MyDbCommand.Connection = MyDbConnection;
                System.Data.Common.DbParameter NameParameter = MyDbCommand.CreateParameter();
                NameParameter.ParameterName = "@name";
                // A null name is sent as DBNull, which matches no database and so returns false.
                NameParameter.Value = (object)DatabaseName ?? DBNull.Value;
                MyDbCommand.Parameters.Add(NameParameter);

                System.Data.Common.DbDataAdapter Adapter = MyFactory.CreateDataAdapter();
                Adapter.SelectCommand = MyDbCommand;
                data = new DataTable();
                Adapter.Fill(data);
            }
            catch (System.Exception ex)
            {
                data = null;
                System.Console.WriteLine(ex.Message);
            }

            // True only for exactly one match; errors and zero rows both give false.
            return null != data && 1 == data.Rows.Count;
        }
    
        /// <summary>
        /// Returns string representation of format.
        /// </summary>
        /// <returns>XML text for default column layout.</returns>
        protected string DefaultColumnXmlString()
        {
            string result = "<Columns>";
            // The {0} placeholders in display texts are left for the caller to fill with a unit
            // string.
            result += "<TopColumn DisplayText='Energy Usage ({0}h)' ";
            result += "Color='-3152900' Index='0' Type='Energy'>";
            result += "<Column DisplayText='Max Peak' Index='0' ";
            result += "IsExpImp='true' Type='Energy'></Column>";
            result += "<Column DisplayText='On Peak' Index='1' ";
            result += "IsExpImp='true' Type='Energy'></Column>";
            result += "<Column DisplayText='Mid Peak' Index='2' ";
            result += "IsExpImp='true' Type='Energy'></Column>";
            result += "<Column DisplayText='Off Peak' Index='3' ";
            result += "IsExpImp='true' Type='Energy'></Column>";
            result += "<Column DisplayText='No TOU' Index='4' ";
            result += "IsExpImp='true' Type='Energy'></Column>";
            result += "<Column DisplayText='Incremental' Index='5' ";
            result += "IsExpImp='true' Type='Energy'></Column>";
            result += "</TopColumn>";
            result += "<TopColumn DisplayText='Demand ({0})' ";
            result += "Color='-795957' Index='1' ";
            result += "Type='Energy'>";
            result += "<Column DisplayText='Max Peak' Index='0' ";
            result += "Type='Energy'></Column>";
            result += "<Column DisplayText='On Peak' Index='1' ";
            result += "Type='Energy'></Column>";
            result += "<Column DisplayText='Off/Mid Peak' Index='2' ";
            result += "Type='Energy'></Column>";
            // This column has no Type attribute, unlike its siblings.
            result += "<Column DisplayText='No TOU' Index='3'";
            result += "></Column>";
            result += "</TopColumn>";
            result += "<TopColumn DisplayText='Charges (Currency Unit{0})' ";
            result += "Color='-1972519' Index='2' Type='Cost'>";
            result += "<Column DisplayText='Usage' Index='0' ";
            result += "IsExpImp='true' Type='Cost'></Column>";
            result += "<Column DisplayText='Demand' Index='1' ";
            result += "Type='Cost'></Column>";
            result += "<Column DisplayText='Daily' Index='2' ";
            result += "Type='Cost'></Column>";
            result += "<Column DisplayText='Wheeling' Index='3' ";
            result += "IsExpImp='true' Type='Cost'></Column>";
            result += "<Column DisplayText='Mvar' Index='4' ";
            result += "Type='Cost'></Column>";
            result += "<Column DisplayText='PF' Index='5' ";
            result += "IsExpImp='true' Type='Cost'></Column>";
            result += "<Column DisplayText='Tariff' Index='6' ";
            result += "Type='Cost'></Column>";
            result += "<Column DisplayText='Fuel' Index='7' ";
            result += "Type='Cost'></Column>";
            result += "<Column DisplayText='UD1' Index='8' ";
            result += "IsExpImp='true' Type='Cost'></Column>";
            result += "<Column DisplayText='UD2' Index='9' ";
            result += "Type='Cost'></Column>";
            result += "<Column DisplayText='UD3' Index='10' ";
            result += "Type='Cost'></Column>";
            result += "<Column DisplayText='Total' Index='11' ";
            result += "IsExpImp='true' Type='Cost'></Column>";
            result += "</TopColumn>";
            result += "</Columns>";
            return result;
        }
    }
}

using System;
using System.Globalization;

namespace ZentaRa
{
    /// <summary>
    /// Display formats of the interchange and EA views, and the SQL date conditions that the EA
    /// summary queries share. Times are written in the invariant "s" form that SQL Server reads the
    /// same under any language setting.
    /// </summary>
    public static class DefaultValues
    {
        public const string DateTimeFormat = "yyyy-MM-dd HH:mm";
        public const string DateTimeHoursFormat = "yyyy-MM-dd HH:00";
        public const string DateFormat = "yyyy-MM-dd";
        public const string MonthFormat = "yyyy-MM";
        public const string YearFormat = "yyyy";

        private static string SqlTime(DateTime time)
        {
            return String.Format("CAST('{0}' AS smalldatetime)", time.ToString("s", DateTimeFormatInfo.InvariantInfo));
        }

        /// <summary>
        /// One instant when both times are equal, else the rows from the earlier time up to (not
        /// including) the later one.
        /// </summary>
        public static string GetDateRange(string column, DateTime time, DateTime other)
        {
            if (time == other)
                return String.Format("{0} = {1}", column, SqlTime(time));
            DateTime start = time < other ? time : other;
            DateTime stop = time < other ? other : time;
            return String.Format("{0} >= {1} AND {0} < {2}", column, SqlTime(start), SqlTime(stop));
        }

        /// <summary>
        /// As GetDateRange, ordered from the first time outwards, so that TOP(1) WITH TIES keeps
        /// the rows closest to it.
        /// </summary>
        public static string GetDateSQL(string column, DateTime time, DateTime other)
        {
            if (time == other)
                return GetDateRange(column, time, other);
            return String.Format("{0} ORDER BY {1} {2}", GetDateRange(column, time, other), column, time < other ? "ASC" : "DESC");
        }

        /// <summary>
        /// As GetDateSQL, with both ends included.
        /// </summary>
        public static string GetInclusiveDateSQL(string column, DateTime time, DateTime other)
        {
            DateTime start = time < other ? time : other;
            DateTime stop = time < other ? other : time;
            return String.Format("{0} >= {1} AND {0} <= {2} ORDER BY {0} {3}", column, SqlTime(start), SqlTime(stop), time <= other ? "ASC" : "DESC");
        }
    }
}

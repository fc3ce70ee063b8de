using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;

namespace ZentaRa
{
    /// <summary>
    /// Core of the adapter of the hourly summaries, kept in one database a month (ETMonthAvgYYYYM,
    /// whose name replaces ETSnapshot in the connection). Meter rows carry their schedule name;
    /// the month's running sums are the __HOURLY-SUM, __MONTHLY-SUM and __MONTHLY-INIT rows.
    /// </summary>
    public partial class EAHourlySummaryTableAdapter
    {
        private SqlDataAdapter _adapter;
        private SqlConnection _connection;
        private SqlCommand[] _commandCollection;
        private bool _clearBeforeFill = true;
        private ConnectionStringSettings _cs;
        private string _databaseName;
        private DateTime _datetime;

        /// <summary>
        /// Queries at one time: 0 the meter rows of that hour, 1 the meter rows of the month up to
        /// it, 2 the month sums, 3 the meter rows of its day, 4 the meter rows from it on, 5 the
        /// hour's sums, 6 the month's opening values.
        /// </summary>
        public EAHourlySummaryTableAdapter(DateTime time, string databaseName, ConnectionStringSettings cs)
            : this(false, time, databaseName, cs)
        {
        }

        /// <param name="wholeMonth">query 1 takes the month's rows up to and including time (a
        /// closed month) rather than those before it (the running month)</param>
        public EAHourlySummaryTableAdapter(bool wholeMonth, DateTime time, string databaseName, ConnectionStringSettings cs)
        {
            _cs = cs;
            _databaseName = databaseName;
            _datetime = time;
            string select = String.Format("SELECT {0} FROM {1}", _SelectColumns, _TableName);
            DateTime day = time.ToLocalTime().Date.ToUniversalTime();
            _commandCollection = new SqlCommand[]
            {
                NewCommand(String.Format(WhereAndFormat, select, SkipSummaries, "AtTime = " + Sql(time))),
                NewCommand(String.Format(WhereAndFormat, select, SkipSummaries, "AtTime " + (wholeMonth ? "<= " : "< ") + Sql(time))),
                NewCommand(String.Format("{0} WHERE {1}", select, GetMonthly)),
                NewCommand(String.Format(WhereAndFormat, select, SkipSummaries, DefaultValues.GetDateRange("AtTime", day, day.AddDays(1)))),
                NewCommand(String.Format(WhereAndFormat, select, SkipSummaries, "AtTime >= " + Sql(time))),
                NewCommand(String.Format(WhereAndFormat, select, GetHourly, "AtTime = " + Sql(time))),
                NewCommand(String.Format("{0} WHERE {1}", select, GetMonthlyInit)),
            };
        }

        /// <summary>
        /// Queries over a range, for the viewer or a usage report: 0 meter rows, 1 hour sums, 2
        /// month sums, 3 month opening values; 7 to 10 the same, aggregated per schedule and meter.
        /// A usage report takes the rows closest to time (both ends included).
        /// </summary>
        public EAHourlySummaryTableAdapter(DateTime time, DateTime other, string databaseName, ConnectionStringSettings cs, bool usageReport)
        {
            _cs = cs;
            _databaseName = databaseName;
            _datetime = time;
            Category category = usageReport ? Category.UsageReport : Category.Viewer;
            string closest = category == Category.UsageReport ? "TOP(1) WITH TIES " : "";
            string dateSql = category == Category.UsageReport ? DefaultValues.GetInclusiveDateSQL("AtTime", time, other) : DefaultValues.GetDateSQL("AtTime", time, other);
            string range = DefaultValues.GetDateRange("AtTime", time, other);
            string select = String.Format("SELECT {0}{1} FROM {2}", closest, _SelectColumns, _TableName);
            string group = "ElementID, ScheduleName, MeterName, MType, Season, TOU, Area, Zone, Region";
            string aggregate = String.Format("SELECT {0} FROM {1}", TableAdapterCommands.AggregateColumns(_SelectColumns, group), _TableName);
            string[] filters = { SkipSummaries, GetHourly, GetMonthly, GetMonthlyInit };
            _commandCollection = new SqlCommand[11];
            for (int i = 0; i < filters.Length; i++)
            {
                _commandCollection[i] = NewCommand(String.Format(WhereAndFormat, select, filters[i], dateSql));
                _commandCollection[i + 7] = NewCommand(String.Format(WhereAndFormat, aggregate, filters[i], range) + " GROUP BY " + group);
            }
        }

        private static string Sql(DateTime time)
        {
            return String.Format("CAST('{0}' AS smalldatetime)", time.ToString("s", DateTimeFormatInfo.InvariantInfo));
        }

        private SqlCommand NewCommand(string commandText)
        {
            SqlCommand command = new SqlCommand(commandText, Connection);
            command.CommandType = CommandType.Text;
            return command;
        }

        private void InitConnection()
        {
            _connection = new SqlConnection();
            _connection.ConnectionString = _cs.ConnectionString.Replace("ETSnapshot", _databaseName);
        }

        protected internal SqlDataAdapter Adapter
        {
            get
            {
                if (_adapter == null)
                    _adapter = TableAdapterCommands.CreateAdapter(new EAHourlySummaryDataTable(), _TableName, Connection, "ElementID", "ScheduleName", "MType", "AtTime");
                return _adapter;
            }
        }

        internal SqlConnection Connection
        {
            get
            {
                if (_connection == null)
                    InitConnection();
                return _connection;
            }
        }

        public bool ClearBeforeFill
        {
            get { return _clearBeforeFill; }
            set { _clearBeforeFill = value; }
        }

        /// <summary>Fills the table with query 0.</summary>
        public virtual int Fill(EAHourlySummaryDataTable dataTable)
        {
            Adapter.SelectCommand = _commandCollection[0];
            if (ClearBeforeFill)
                dataTable.Clear();
            return Adapter.Fill(dataTable);
        }

        /// <summary>The rows of the given query; null past the last query.</summary>
        public virtual EAHourlySummaryDataTable GetData(int kind)
        {
            if (kind < 0 || kind >= _commandCollection.Length || null == _commandCollection[kind])
                return null;
            Adapter.SelectCommand = _commandCollection[kind];
            EAHourlySummaryDataTable dataTable = new EAHourlySummaryDataTable();
            Adapter.Fill(dataTable);
            return dataTable;
        }

        public virtual int Update(EAHourlySummaryDataTable dataTable)
        {
            return Adapter.Update(dataTable);
        }

        public virtual int Update(DataRow dataRow)
        {
            return Adapter.Update(new DataRow[] { dataRow });
        }
    }
}

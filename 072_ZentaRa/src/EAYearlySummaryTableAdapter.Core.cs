using System;
using System.Configuration;
using System.Data.SqlClient;

namespace ZentaRa
{
    /// <summary>
    /// Fields and constructors of the adapter of the daily, weekly, monthly and yearly summaries,
    /// which live in a database of their own (the name replaces ETSnapshot in the connection).
    /// </summary>
    public partial class EAYearlySummaryTableAdapter
    {
        private SqlDataAdapter _adapter;
        private SqlConnection _connection;
        private SqlCommand[] _commandCollection;
        private bool _clearBeforeFill = true;
        private ConnectionStringSettings _cs;
        private string _databaseName;
        private DateTime _datetime;

        /// <summary>The five fixed queries at one time (EAYearlyDbSummaryFixedQueryType order of the archive job).</summary>
        public EAYearlySummaryTableAdapter(DateTime time, string databaseName, ConnectionStringSettings cs)
        {
            _cs = cs;
            _databaseName = databaseName;
            _datetime = time;
            InitCommandCollection();
        }

        /// <summary>The eight range queries (EAYearlyDbSummaryRangeQueryType) from time to other; a
        /// usage report takes the rows closest to time.</summary>
        public EAYearlySummaryTableAdapter(DateTime time, DateTime other, string databaseName, ConnectionStringSettings cs, bool usageReport)
        {
            _cs = cs;
            _databaseName = databaseName;
            _datetime = time;
            InitCommandCollection(other, usageReport);
        }

        protected internal SqlDataAdapter Adapter
        {
            get
            {
                if (_adapter == null)
                    _adapter = TableAdapterCommands.CreateAdapter(new EAYearlySummaryDataTable(), _TableName, Connection, "ElementID", "ScheduleName", "MType", "AtTime");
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

        protected SqlCommand[] CommandCollection
        {
            get
            {
                if (_commandCollection == null)
                    InitCommandCollection();
                return _commandCollection;
            }
        }

        public bool ClearBeforeFill
        {
            get { return _clearBeforeFill; }
            set { _clearBeforeFill = value; }
        }
    }
}

using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;

namespace ZentaRa
{
    /// <summary>
    /// Fields, constructors and commands of the EASummary adapter. EASummary rows are kept per
    /// quarter-hour period of the day (Period 0 to 95); the adapter reads the current period and
    /// the three before it, one command a section.
    /// </summary>
    public partial class EASummaryTableAdapter
    {
        private SqlDataAdapter _adapter;
        private SqlConnection _connection;
        private SqlCommand[] _commandCollection;
        private bool _clearBeforeFill = true;
        private ConnectionStringSettings _cs;
        private DateTime _datetime;

        /// <summary>Sections read: the current quarter hour and the three before it.</summary>
        private const int LocalSection = 4;

        public EASummaryTableAdapter(ConnectionStringSettings cs)
            : this(DateTime.UtcNow, cs)
        {
        }

        public EASummaryTableAdapter(DateTime time, ConnectionStringSettings cs)
        {
            _cs = cs;
            _datetime = time;
            InitCommandCollection();
        }

        protected internal SqlDataAdapter Adapter
        {
            get
            {
                if (_adapter == null)
                    _adapter = TableAdapterCommands.CreateAdapter(new EASummaryDataTable(), _TableName, Connection, "ElementID", "ScheduleName", "Period", "MType");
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

        /// <summary>Quarter-hour period of the adapter's time.</summary>
        public short Period
        {
            get { return GetDateTimePeriod(_datetime); }
        }

        /// <summary>The period that lies the given number of sections before Period (wrapping at midnight).</summary>
        private short PreviousPeriod(int sections)
        {
            return (short)((Period - sections + 96) % 96);
        }

        /// <summary>Quarter-hour period of the day of a time: 00:00 is 0, 13:45 is 55.</summary>
        public static short GetDateTimePeriod(DateTime time)
        {
            return (short)(time.Hour * 4 + time.Minute / 15);
        }

        /// <summary>Quarter of the hour of a time (0 to 3).</summary>
        public static int GetHourSection(DateTime time)
        {
            return time.Minute / 15;
        }
    }
}

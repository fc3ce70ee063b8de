/*
 * Builds and runs SQL Server queries against the EASummary table for daily, weekly, monthly and
 * yearly summary schedules, and passes row changes back through the data adapter. One of the two
 * InitCommandCollection overloads fills the shared _commandCollection array with ready-made text
 * commands. Fill and GetData then pick one command by index as the adapter's select command and
 * load an EAYearlySummaryDataTable. The indexes GetData accepts therefore depend on which overload
 * last built the array: five commands, or eight.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Text;

namespace ZentaRa
{
  /// <summary>
  ///Represents the connection and commands used to retrieve and save data.
  ///</summary>
	public partial class EAYearlySummaryTableAdapter
	{
		#region Init and Constructors

		/// <summary>
		/// Creates a fresh connection whose connection string is the one from _cs, with each
		/// occurrence of the text "ETSnapshot" replaced by _databaseName.
		/// </summary>
		private void InitConnection()
		{
			this._connection = new System.Data.SqlClient.SqlConnection();
			string connString = _cs.ConnectionString;
			string newConnString = connString.Replace("ETSnapshot", _databaseName);
			this._connection.ConnectionString = newConnString;
		}

		// Sql queries are not really dynamically created from a param; 
		// define an array of sql queries and we'll switch one in for the final sql function.
		private void InitCommandCollection()
		{
			// created local time
			DateTime datetime1 = _datetime.ToLocalTime();
			// The indexes are fixed by position. Daily is 0, weekly 1, monthly 2 and yearly 3, and
			// 4 returns the monthly rows for one year. GetData(kind) relies on this order.
			_commandCollection = new SqlCommand[5]; //Daily Weekly Monthly Yearly Calc Monthly
			// Daily and weekly queries match local midnight of _datetime, sent as UTC. For
			// example, 15:30 local in a UTC+2 zone truncates to local midnight, which becomes
			// 22:00 UTC of the previous day.
			DateTime dt1 = new DateTime(datetime1.Year, datetime1.Month, datetime1.Day, 0, 0, 0, DateTimeKind.Local);
            //convert input to UTC
			DateTime datetime2 = dt1.ToUniversalTime();
			_commandCollection[0] = new SqlCommand();
			_commandCollection[0].Connection = this.Connection;
			// The shared column list. The WHERE clauses below are appended to it, and the "s"
			// sortable invariant format keeps the date text free of culture settings.
			string str = "SELECT ElementID, ScheduleName, MeterName, MType, AtTime, Season, TOU, Area, Zon" +
"e, Region, Quality, ImpMWhTotal, ExpMWhTotal, ImpMaxMWh, ExpMaxMWh, ImpOnMWh, Exp" +
"OnMWh, ImpMidMWh, ExpMidMWh, ImpOffMWh, ExpOffMWh, ImpNoTOU, ExpNoTOU, MaxMWD, OnM" +
"WD, OffMWD, MWDNoTOU, ImpMaxMWh_ACCUM, ExpMaxMWh_ACCUM, ImpOnMWh_ACCUM, ExpOnMWh_A" +
"CCUM, ImpMidMWh_ACCUM, ExpMidMWh_ACCUM, ImpOffMWh_ACCUM, ExpOffMWh_ACCUM, MaxMWD_D" +
"MD, OnMWD_DMD, OffMWD_DMD, MVarD, IncrementalCost, MaxDemandCost, OnDemandCost, Of" +
"fDemandCost, DailyBaseCost, ImpWheelingCost, ExpWheelingCost, MvarDCost, ImpPFCost" +
", ExpPFCost, FuelCost, TariffCost, ImpMWhCost, ExpMWhCost, ImpUD1Cost, ExpUD1Cost, " +
"UD2Cost, UD3Cost, HourlyAdderCost, ScheduleType, ScheduleModel, UD_VA1, UD_VA2, UD" +
"_VA3, UD_VA4, UD_VA5";
			str += " FROM dbo.EASummary";

			string cmdText = String.Format("{0} WHERE AtTime = CAST('{1}' AS smalldatetime) AND ScheduleName = '{2}'",
				str, datetime2.ToString("s", DateTimeFormatInfo.InvariantInfo),
				_DailySummaryId);

			_commandCollection[0].CommandText = cmdText;
			_commandCollection[0].CommandType = System.Data.CommandType.Text;
			// command for an arbitrary day of the week
			_commandCollection[1] = new SqlCommand();
			_commandCollection[1].Connection = this.Connection;

			cmdText = String.Format("{0} WHERE AtTime = CAST('{1}' AS smalldatetime) AND ScheduleName = '{2}'",
				str, datetime2.ToString("s", DateTimeFormatInfo.InvariantInfo),
				_WeeklySummaryId);

			_commandCollection[1].CommandText = cmdText;
			_commandCollection[1].CommandType = System.Data.CommandType.Text;



			// command for the end of the month
			_commandCollection[2] = new SqlCommand();
			// Unlike the daily and weekly commands, the monthly and yearly commands compare
			// against _datetime exactly as given, with no local-midnight shift.
			_commandCollection[2].Connection = this.Connection;

			// here we query with datetime ( with a date like "2007-05-01" ) not datetime.ToLocalTime(). 
			cmdText = String.Format("{0} WHERE AtTime = CAST('{1}' AS smalldatetime) AND ScheduleName = '{2}'",
				str,_datetime.ToString("s", DateTimeFormatInfo.InvariantInfo),
				_MonthlySummaryId);

			_commandCollection[2].CommandText = cmdText;
			_commandCollection[2].CommandType = System.Data.CommandType.Text;



			// command for the end of the year
			_commandCollection[3] = new SqlCommand();
			_commandCollection[3].Connection = this.Connection;
			cmdText = String.Format("{0} WHERE AtTime = CAST('{1}' AS smalldatetime) AND ScheduleName = '{2}'",
				str, _datetime.ToString("s", DateTimeFormatInfo.InvariantInfo),
				_YearlySummaryId);

			_commandCollection[3].CommandText = cmdText;
			_commandCollection[3].CommandType = System.Data.CommandType.Text;


			// monthly summaries for the year
			_commandCollection[4] = new SqlCommand();
			_commandCollection[4].Connection = this.Connection;
			// Half-open range covering one year from _datetime. AtTime must be at least _datetime
			// and earlier than the same instant one year later, so a row at exactly one year later
			// falls into the next range.
			DateTime datetime2b = _datetime.AddYears(1);
			cmdText = String.Format("{0} WHERE ScheduleName = '{1}' AND AtTime >= CAST('{2}' AS smalldatetime) AND AtTime < CAST('{3}' AS smalldatetime)",
				str, _MonthlySummaryId, _datetime.ToString("s", DateTimeFormatInfo.InvariantInfo), 
				datetime2b.ToString("s", DateTimeFormatInfo.InvariantInfo));

			_commandCollection[4].CommandText = cmdText;
			_commandCollection[4].CommandType = System.Data.CommandType.Text;
		}
		#endregion

		/// <summary>
		/// Central helper for the eight-command overload. Each command shares this adapter's
		/// Connection property and is plain SQL text.
		/// </summary>
		private SqlCommand NewCommand(string commandText)
		{
			SqlCommand scm = new SqlCommand();
			scm.Connection = Connection;
			scm.CommandText = commandText;
			scm.CommandType = System.Data.CommandType.Text;

			return scm;
		}

		/// <summary>
		/// Replaces the array with eight commands. Indexes 0–3 select rows for daily, weekly,
		/// monthly and yearly schedules on dateSql. Indexes 4–7 return the same schedules
		/// aggregated over dateRangeSql.
		/// </summary>
		private void InitCommandCollection(DateTime dtOther, bool getClosest)
		{
			int numCommands = 8;

			_commandCollection = new System.Data.SqlClient.SqlCommand[numCommands];

			string closest = string.Empty;
			string dateSql = DefaultValues.GetDateSQL("AtTime", _datetime, dtOther);
			string dateRangeSql = DefaultValues.GetDateRange("AtTime", _datetime, dtOther);
			// With getClosest set, the select keeps only the first row plus any rows tied with it,
			// and the date condition switches to the inclusive form from DefaultValues.
			if (getClosest)
			{
				closest = "TOP(1) WITH TIES";
				dateSql = DefaultValues.GetInclusiveDateSQL("AtTime", _datetime, dtOther);
			}

			string melnetorCols = String.Format("SELECT {0} {1} FROM {2}", closest, SelectColumns, TableName);

			// numCommands is reused here as the index of the slot being filled, no longer as the
			// array size.
			numCommands = 0;
			string cmdText = String.Format(WhereScheduleAnd,
				melnetorCols,_DailySummaryId, dateSql);

			_commandCollection[numCommands] = NewCommand(cmdText);

			numCommands = 1;
			cmdText = String.Format(WhereScheduleAnd,
				melnetorCols,_WeeklySummaryId, dateSql);

			_commandCollection[numCommands] = NewCommand(cmdText);

			numCommands = 2;
			cmdText = String.Format(WhereScheduleAnd,
				melnetorCols, _MonthlySummaryId, dateSql);

			_commandCollection[numCommands] = NewCommand(cmdText);

			numCommands = 3;
			cmdText = String.Format(WhereScheduleAnd,
				melnetorCols, _YearlySummaryId, dateSql);

			_commandCollection[numCommands] = NewCommand(cmdText);

			// Aggregate the columns so one line is returned per schedule and meter.
			StringBuilder sb = new StringBuilder();
			// Energy and cost columns are summed across the range. Demand, quality, totals, AtTime
			// and DailyBaseCost take the maximum. Under SQL grouping rules, every column left
			// unaggregated must appear in the GROUP BY that WhereScheduleAndGroup supplies. The
			// _ACCUM, ScheduleType, ScheduleModel and UD_VA columns are not selected here.
			sb.Append("SELECT ElementID, ScheduleName, MeterName, MType, max(AtTime) as AtTime, Season, TOU, Area, Zone, Region, "+
				"max(Quality) as Quality, max(ImpMWhTotal) as ImpMWhTotal, max(ExpMWhTotal) as ExpMWhTotal, "+
				"sum(ImpMaxMWh) as ImpMaxMWh, sum(ImpOnMWh) as ImpOnMWh, sum(ImpMidMWh) as ImpMidMWh, sum(ImpOffMWh) as ImpOffMWh, sum(ImpNoTOU) as ImpNoTOU, "+
				"sum(ExpMaxMWh) as ExpMaxMWh, sum(ExpOnMWh) as ExpOnMWh, sum(ExpMidMWh) as ExpMidMWh, sum(ExpOffMWh) as ExpOffMWh, sum(ExpNoTOU) as ExpNoTOU, "+
				"max(MaxMWD) as MaxMWD, max(OnMWD) as OnMWD, max(OffMWD) as OffMWD, max(MWDNoTOU) as MWDNoTOU, "+
				"max(MaxMWD_DMD) as MaxMWD_DMD, max(OnMWD_DMD) as OnMWD_DMD, max(OffMWD_DMD) as OffMWD_DMD, max(MVarD) as MVarD, "+
				"sum(IncrementalCost) as IncrementalCost, sum(MaxDemandCost) as MaxDemandCost, sum(OnDemandCost) as OnDemandCost, "+
				"sum(OffDemandCost) as OffDemandCost, max(DailyBaseCost) as DailyBaseCost, ");
			sb.Append("sum(ImpWheelingCost) as ImpWheelingCost, sum(ImpMWhCost) as ImpMWhCost, ");
			sb.Append("sum(ExpWheelingCost) as ExpWheelingCost, sum(ExpMWhCost) as ExpMWhCost, ");
			sb.Append("sum(MvarDCost) as MvarDCost, sum(ImpPFCost) as ImpPFCost, sum(ExpPFCost) as ExpPFCost, sum(TariffCost) as TariffCost, "+
				"sum(FuelCost) as FuelCost, sum(ImpUD1Cost) as ImpUD1Cost, sum(UD2Cost) as UD2Cost, sum(UD3Cost) as UD3Cost, sum(HourlyAdderCost) as HourlyAdderCost, ");

			// The trailing space matters because the WHERE format text is concatenated directly
			// after the table name.
			sb.AppendFormat("sum(ExpUD1Cost) as ExpUD1Cost FROM {0} ", TableName);

			melnetorCols = sb.ToString();

			numCommands = 4;
			cmdText = String.Format(WhereScheduleAndGroup,
				melnetorCols, _DailySummaryId, dateRangeSql);

			_commandCollection[numCommands] = NewCommand(cmdText);

			numCommands = 5;
			cmdText = String.Format(WhereScheduleAndGroup,
				melnetorCols, _WeeklySummaryId, dateRangeSql);

			_commandCollection[numCommands] = NewCommand(cmdText);

			numCommands = 6;
			cmdText = String.Format(WhereScheduleAndGroup,
				melnetorCols, _MonthlySummaryId, dateRangeSql);

			_commandCollection[numCommands] = NewCommand(cmdText);

			numCommands = 7;
			cmdText = String.Format(WhereScheduleAndGroup,
				melnetorCols, _YearlySummaryId, dateRangeSql);

			_commandCollection[numCommands] = NewCommand(cmdText);

		}

	#region Fill and GetData methods
	/// <summary>
	/// Always uses command 0, the daily-schedule query, whichever overload built the array. The
	/// return value is the adapter's count of rows added or refreshed.
	/// </summary>
	public int Fill(EAYearlySummaryDataTable dataTable)
			{
				this.Adapter.SelectCommand = this.CommandCollection[0];
				if ((this.ClearBeforeFill == true))
				{
					dataTable.Clear();
				}
				int returnValue = this.Adapter.Fill(dataTable);
				return returnValue;
			}

			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public virtual EAYearlySummaryDataTable GetData(int kind)
			{
				// A kind past the end of the array yields null instead of a table. With the
				// five-command overload, for example, kinds 5–7 return null.
				if (kind >= _commandCollection.Length)
				{
					return null;
				}
				this.Adapter.SelectCommand = this.CommandCollection[kind];
				// Each call returns a new table, so ClearBeforeFill has no effect here.
				EAYearlySummaryDataTable dataTable = new EAYearlySummaryDataTable();
				this.Adapter.Fill(dataTable);
				return dataTable;
			}

		#endregion
		
		#region GetData overloads

		public static string SelectColumns
		{
			get {return _SelectColumns;}
		}

		public static string TableName
		{
			get {return _TableName;}
		}

	#endregion

		#region Update methods

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public int Update(EAYearlySummaryDataTable dataTable)
		{
			// Sends the table's pending inserts, updates and deletes through the adapter and
			// returns the number of rows affected.
			return this.Adapter.Update(dataTable);
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public virtual int Update(System.Data.DataRow dataRow)
		{
			// Wraps the single row in an array so that it goes through the same adapter path as
			// the array overload.
			return this.Adapter.Update(new DataRow[] {dataRow});
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public virtual int Update(System.Data.DataRow[] dataRows)
		{
			return this.Adapter.Update(dataRows);
		}

		#endregion
	}
}

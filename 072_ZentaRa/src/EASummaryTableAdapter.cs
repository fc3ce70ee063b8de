using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Text;
using System.Globalization;
using System.Diagnostics;
using System.Security.Principal;

namespace ZentaRa {
	///<summary>
	///Represents the connection and commands used to retrieve and save data.
	///</summary>
	public partial class EASummaryTableAdapter {

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "16.0.0.0")]
		private void InitConnection() {
			this._connection = new System.Data.SqlClient.SqlConnection();
            this._connection.ConnectionString = _cs.ConnectionString;
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "16.0.0.0")]
		private void InitCommandCollection() {
			// The array holds one command per section and needs LocalSection of at least 1, since
			// index 0 is always written. Index 0 selects the current period and index i selects
			// PreviousPeriod(i).
			this._commandCollection = new System.Data.SqlClient.SqlCommand[LocalSection];
			int i=0;		// Main SqlCommand for the current period.
			this._commandCollection[i] = new System.Data.SqlClient.SqlCommand();
			this._commandCollection[i].Connection = this.Connection;
			// Edit the original SELECT statement to filter correct records.
			string sub = "SELECT ElementID, ScheduleName, Period, MeterName, MType, AtTime, Season, TOU, Area, Zone, Region, Quality, C0Plus, C0Minus, C1Plus, C1Minus, "
				+ "ImpMWhTotal, ExpMWhTotal, ImpMaxMWh, ExpMaxMWh, ImpOnMWh, ExpOnMWh, ImpMidMWh, ExpMidMWh, ImpOffMWh, ExpOffMWh, ImpNoTOU, ExpNoTOU, MaxMWD, OnMWD, OffMWD, MWDNoTOU, "
				+ "ImpMaxMWh_ACCUM, ExpMaxMWh_ACCUM, ImpOnMWh_ACCUM, ExpOnMWh_ACCUM, ImpMidMWh_ACCUM, ExpMidMWh_ACCUM, ImpOffMWh_ACCUM, ExpOffMWh_ACCUM, MaxMWD_DMD, OnMWD_DMD, OffMWD_DMD, MVarD, "
				+ "IncrementalCost, MaxDemandCost, OnDemandCost, OffDemandCost, DailyBaseCost, ImpWheelingCost, ExpWheelingCost, MvarDCost, ImpPFCost, ExpPFCost, FuelCost, TariffCost, ImpMWhCost, ExpMWhCost, ImpUD1Cost, ExpUD1Cost, UD2Cost, UD3Cost, HourlyAdderCost, "
				+ "ScheduleType, ScheduleModel, UD_VA1, UD_VA2, UD_VA3, UD_VA4, UD_VA5 FROM dbo.EASummary WHERE ScheduleName <> '<ScheduleSum>' AND Period="; 
			string sqlCommand = String.Format("{0}{1}",sub,Period);
			this._commandCollection[i].CommandText = sqlCommand;
            this._commandCollection[i].CommandType = System.Data.CommandType.Text;
			// The blocks run from the largest threshold down and each takes the next index. With
			// LocalSection 3, only the >=3 and >=2 blocks run, filling indices 1 and 2. With 4,
			// indices 1 to 3 are filled.
			if (LocalSection >= 4) {
				i++;
				this._commandCollection[i] = new System.Data.SqlClient.SqlCommand();
				this._commandCollection[i].Connection = this.Connection;
				sqlCommand = String.Format("{0}{1}",sub,PreviousPeriod(i));
				this._commandCollection[i].CommandText = sqlCommand;
				this._commandCollection[i].CommandType = System.Data.CommandType.Text;
			}
			if (LocalSection >= 3) {
				i++;
				this._commandCollection[i] = new System.Data.SqlClient.SqlCommand();
				this._commandCollection[i].Connection = this.Connection;
				sqlCommand = String.Format("{0}{1}",sub,PreviousPeriod(i));
				this._commandCollection[i].CommandText = sqlCommand;
				this._commandCollection[i].CommandType = System.Data.CommandType.Text;
			}
			if (LocalSection >= 2) {
				i++;
				this._commandCollection[i] = new System.Data.SqlClient.SqlCommand();
				this._commandCollection[i].Connection = this.Connection;
				sqlCommand = String.Format("{0}{1}",sub,PreviousPeriod(i));
				this._commandCollection[i].CommandText = sqlCommand;
				this._commandCollection[i].CommandType = System.Data.CommandType.Text;
				}
			}

		/// <summary>
		/// Fills the EASummaryDataTable with the records of the current period, clearing it first
		/// when ClearBeforeFill is set.
		/// </summary>
		/// <param name="dataTable">Container for the results of the select command.</param>
		/// <returns>Number of records.</returns>
        public virtual int Fill(EASummaryDataTable dataTable) {
			this.Adapter.SelectCommand = this.CommandCollection[0];
			// With ClearBeforeFill off, new rows are merged into the existing ones instead of
			// replacing them.
			if (this.ClearBeforeFill) {
				dataTable.Clear();
			}
            // MyTime is set before filling so row handlers that run during Fill already see it.
            dataTable.MyTime = _datetime;
			int returnValue = this.Adapter.Fill(dataTable);
			return returnValue;
		}

		/// <summary>
		/// Returns the records of the given section, or null when the section is out of range.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "16.0.0.0")]
		public virtual EASummaryDataTable GetData(int sec) {
			EASummaryDataTable dataTable = null;
            if (sec < this._commandCollection.Length && sec >= 0)
            {
                try
                {
                    // If Fill throws, the table created below is still returned with whatever rows
                    // it holds. Only an out-of-range section yields null.
                    this.Adapter.SelectCommand = this.CommandCollection[sec];
                    dataTable = new EASummaryDataTable();
                    dataTable.MyTime = _datetime;
                    // sec is below the array length here, so the conversion to Int16 cannot
                    // overflow for any LocalSection an array can hold.
                    dataTable.MySection = Convert.ToInt16(sec);
                    this.Adapter.Fill(dataTable);
                }
                catch (Exception) { }
            }
			return dataTable;
		}

        // This method builds its own command with a where clause for a single device.
        public virtual EASummaryDataTable GetDataPerDevice(String device) {
            SqlCommand userCommand = new SqlCommand();
            userCommand.Connection = this.Connection;
            // Unlike the section commands, this text does not exclude '<ScheduleSum>' rows, so
            // summary rows with a matching ElementID are returned as well.
            string sub = "SELECT ElementID, ScheduleName, Period, MeterName, MType, AtTime, Season, TOU, Area, Zone, Region, Quality, C0Plus, C0Minus, C1Plus, C1Minus, "
				+ "ImpMWhTotal, ExpMWhTotal, ImpMaxMWh, ExpMaxMWh, ImpOnMWh, ExpOnMWh, ImpMidMWh, ExpMidMWh, ImpOffMWh, ExpOffMWh, ImpNoTOU, ExpNoTOU, MaxMWD, OnMWD, OffMWD, MWDNoTOU, "
				+ "ImpMaxMWh_ACCUM, ExpMaxMWh_ACCUM, ImpOnMWh_ACCUM, ExpOnMWh_ACCUM, ImpMidMWh_ACCUM, ExpMidMWh_ACCUM, ImpOffMWh_ACCUM, ExpOffMWh_ACCUM, MaxMWD_DMD, OnMWD_DMD, OffMWD_DMD, MVarD, "
				+ "IncrementalCost, MaxDemandCost, OnDemandCost, OffDemandCost, DailyBaseCost, ImpWheelingCost, ExpWheelingCost, MvarDCost, ImpPFCost, ExpPFCost, FuelCost, TariffCost, ImpMWhCost, ExpMWhCost, ImpUD1Cost, ExpUD1Cost, UD2Cost, UD3Cost, HourlyAdderCost, "
				+ "ScheduleType, ScheduleModel, UD_VA1, UD_VA2, UD_VA3, UD_VA4, UD_VA5 FROM dbo.EASummary WHERE Period="; 
			string sqlCommand = String.Format("{0}{1} AND ElementID=@ElementID",sub,Period);
			userCommand.CommandText = sqlCommand;
            // A null device is sent as an empty string rather than as DBNull.
            userCommand.Parameters.AddWithValue("@ElementID", (object)device ?? string.Empty);
            EASummaryDataTable dataTable = null;
            try
            {
                this.Adapter.SelectCommand = userCommand;
                dataTable = new EASummaryDataTable();
                dataTable.MyTime = _datetime;
                dataTable.MySection = 0;
                this.Adapter.Fill(dataTable);
            }
            catch (Exception) { }
			return dataTable;
		}

        /// <summary>
        /// This method builds a specific DB command for the day of the given time.  The period of the time is
        /// determined first and then the records of that day are selected with a new SqlCommand.
        /// </summary>
        /// <param name="time">Hour-based pinned time.</param>
        /// <param name="currentDependency">Output current SqlDependency for the created SqlCommand.</param>
        /// <returns>The filled table, or null on error.</returns>
        public EASummaryDataTable GetData(DateTime time, ref SqlDependency currentDependency) {
            currentDependency = null;
            SqlCommand userCommand = new SqlCommand();
            this.Adapter.SelectCommand = userCommand;
            userCommand.Connection = this.Connection;
            // Query notifications accept only explicit column lists and two-part table names such
            // as dbo.EASummary, so this text keeps both for the SqlDependency below.
            string command = "SELECT ElementID, ScheduleName, Period, MeterName, MType, AtTime, Season, TOU, Area, Zone, Region, Quality, C0Plus, C0Minus, C1Plus, C1Minus, "
				+ "ImpMWhTotal, ExpMWhTotal, ImpMaxMWh, ExpMaxMWh, ImpOnMWh, ExpOnMWh, ImpMidMWh, ExpMidMWh, ImpOffMWh, ExpOffMWh, ImpNoTOU, ExpNoTOU, MaxMWD, OnMWD, OffMWD, MWDNoTOU, "
				+ "ImpMaxMWh_ACCUM, ExpMaxMWh_ACCUM, ImpOnMWh_ACCUM, ExpOnMWh_ACCUM, ImpMidMWh_ACCUM, ExpMidMWh_ACCUM, ImpOffMWh_ACCUM, ExpOffMWh_ACCUM, MaxMWD_DMD, OnMWD_DMD, OffMWD_DMD, MVarD, "
				+ "IncrementalCost, MaxDemandCost, OnDemandCost, OffDemandCost, DailyBaseCost, ImpWheelingCost, ExpWheelingCost, MvarDCost, ImpPFCost, ExpPFCost, FuelCost, TariffCost, ImpMWhCost, ExpMWhCost, ImpUD1Cost, ExpUD1Cost, UD2Cost, UD3Cost, HourlyAdderCost, "
				+ "ScheduleType, ScheduleModel, UD_VA1, UD_VA2, UD_VA3, UD_VA4, UD_VA5 FROM dbo.EASummary WHERE Period={0}"
                + " AND ScheduleName<>'<ScheduleSum>' AND AtTime >= CAST('{1}' AS smalldatetime) AND AtTime < CAST('{2}' AS smalldatetime)";
            // The day is a half-open range, [midnight, next midnight). A time of 13:00 selects
            // rows from 00:00 of that day up to but not including 00:00 of the next day, so no row
            // is counted in two days.
            DateTime day = time.Date;     // Day of time instance.
            // The "s" invariant format gives ISO 8601 text, which SQL Server reads the same
            // whatever its language or date settings are.
            string sqlCommand = string.Format(command, GetDateTimePeriod(time),
                day.ToString("s", DateTimeFormatInfo.InvariantInfo),
                day.AddDays(1).ToString("s", DateTimeFormatInfo.InvariantInfo));
			userCommand.CommandText = sqlCommand;
            userCommand.CommandType = System.Data.CommandType.Text;
            EASummaryDataTable dataTable = new EASummaryDataTable();
            dataTable.MyTime = time;
            // The section comes from the hour of time, not from the command array, so it can
            // differ from the index used by GetData(int).
            dataTable.MySection = Convert.ToInt16(GetHourSection(time));
            try
            {
                SqlDependency dependency = new SqlDependency(userCommand);
                this.Adapter.Fill(dataTable);
                // Start monitoring for any change to the data when rows were returned.
                if (0 < dataTable.Rows.Count)
                {
                    currentDependency = dependency;
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
                dataTable = null;
            }
            return dataTable;
        }

        public virtual EASummaryDataTable GetData(string queryString)
        {
            this.Adapter.SelectCommand = new SqlCommand(queryString, this.Connection);
            EASummaryDataTable dataTable = new EASummaryDataTable();
            dataTable.MyTime = _datetime;
            this.Adapter.Fill(dataTable);
            return dataTable;
        }

        /// <summary>
        /// Returns columns names aggregated by SQL's GROUP BY and used to update a table adapter.
        /// </summary>
        public static string GroupByAggregateColumns
        {
            get { return _GroupByAggregateColumns; }
        }

        /// <summary>
        /// Returns SQL string that selects a subset of columns from the table to be aggregated by SQL's GROUP BY
        /// clause, and then updates a table adapter.
        /// </summary>
        public static string SelectAggregateColumns {
            get {
                // The string is built once and cached. Concurrent first calls may each build it,
                // but every build gives the same text.
                if (string.IsNullOrEmpty(_SelectAggregateColumns)) {
                    StringBuilder sb = new StringBuilder();
                    // Any column here without max or sum must also appear in the GROUP BY list, or
                    // SQL Server rejects the query. Per-TOU energy and costs are summed. Totals,
                    // demands, accumulators, quality and DailyBaseCost take the largest value.
                    sb.Append("ElementID, ScheduleName, max(Period) as Period, MeterName, MType, max(AtTime) as AtTime, Season, TOU, Area, Zone, Region, ");
                    sb.Append("max(Quality) as Quality, max(C0Plus) as C0Plus, max(C0Minus) as C0Minus, max(C1Plus) as C1Plus, max(C1Minus) as C1Minus, ");
                    sb.Append("max(ImpMWhTotal) as ImpMWhTotal, max(ExpMWhTotal) as ExpMWhTotal, ");
                    sb.Append("sum(ImpMaxMWh) as ImpMaxMWh, sum(ImpOnMWh) as ImpOnMWh, sum(ImpMidMWh) as ImpMidMWh, sum(ImpOffMWh) as ImpOffMWh, sum(ImpNoTOU) as ImpNoTOU, ");
                    sb.Append("sum(ExpMaxMWh) as ExpMaxMWh, sum(ExpOnMWh) as ExpOnMWh, sum(ExpMidMWh) as ExpMidMWh, sum(ExpOffMWh) as ExpOffMWh, sum(ExpNoTOU) as ExpNoTOU, ");
                    sb.Append("max(MaxMWD) as MaxMWD, max(OnMWD) as OnMWD, max(OffMWD) as OffMWD, max(MWDNoTOU) as MWDNoTOU, ");
                    sb.Append("max(ImpMaxMWh_ACCUM) as ImpMaxMWh_ACCUM, max(ExpMaxMWh_ACCUM) as ExpMaxMWh_ACCUM, max(ImpOnMWh_ACCUM) as ImpOnMWh_ACCUM, max(ExpOnMWh_ACCUM) as ExpOnMWh_ACCUM, ");
                    sb.Append("max(ImpMidMWh_ACCUM) as ImpMidMWh_ACCUM, max(ExpMidMWh_ACCUM) as ExpMidMWh_ACCUM, max(ImpOffMWh_ACCUM) as ImpOffMWh_ACCUM, max(ExpOffMWh_ACCUM) as ExpOffMWh_ACCUM, ");
                    sb.Append("max(MaxMWD_DMD) as MaxMWD_DMD, max(OnMWD_DMD) as OnMWD_DMD, max(OffMWD_DMD) as OffMWD_DMD, max(MVarD) as MVarD, ");
                    sb.Append("sum(IncrementalCost) as IncrementalCost, sum(MaxDemandCost) as MaxDemandCost, sum(OnDemandCost) as OnDemandCost, ");
                    sb.Append("sum(OffDemandCost) as OffDemandCost, max(DailyBaseCost) as DailyBaseCost, ");
                    sb.Append("sum(ImpWheelingCost) as ImpWheelingCost, sum(ImpMWhCost) as ImpMWhCost, ");
                    sb.Append("sum(ExpWheelingCost) as ExpWheelingCost, sum(ExpMWhCost) as ExpMWhCost, ");
                    sb.Append("sum(MvarDCost) as MvarDCost, sum(ImpPFCost) as ImpPFCost, sum(ExpPFCost) as ExpPFCost, sum(TariffCost) as TariffCost, ");
                    sb.Append("sum(FuelCost) as FuelCost, sum(ImpUD1Cost) as ImpUD1Cost, sum(ExpUD1Cost) as ExpUD1Cost, sum(UD2Cost) as UD2Cost, sum(UD3Cost) as UD3Cost, ");
                    // The trailing space lets a caller append FROM directly. ScheduleType,
                    // ScheduleModel and the UD_VA columns are not part of this aggregate.
                    sb.Append("sum(HourlyAdderCost) as HourlyAdderCost ");
                    _SelectAggregateColumns = sb.ToString();
                }
                return _SelectAggregateColumns;
            }
        }

        /// <summary>
        /// Returns SQL string that selects a subset of columns from the table.
        /// </summary>
        public static string SelectColumns
        {
            get { return _SelectColumns; }
        }

        /// <summary>
        /// The name of the table and database.
        /// </summary>
        public static string TableName
        {
            get { return _TableName; }
        }

        /// <summary>
		/// This method should be called to save the changes of the EASummaryDataTable.
		/// This method is overloaded; see the inherited method for a complete description.
		/// </summary>
		/// <param name="dataTable">Container for the changed records.</param>
		/// <returns>Number of records.</returns>
        public virtual int Update(EASummaryDataTable dataTable) {
            return this.Adapter.Update(dataTable);
        }

        public virtual int Update(DataRow dataRow)
        {
            // Only rows with a pending change are sent. An unchanged row gives a count of 0.
            return this.Adapter.Update(new DataRow[] { dataRow });
        }

        public virtual int Update(DataRow[] dataRows)
        {
            return this.Adapter.Update(dataRows);
        }
    }
}

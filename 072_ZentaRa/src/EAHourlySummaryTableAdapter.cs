/*
 * Writes one hourly summary row to a database. Insert copies each argument into the matching
 * positional parameter of the adapter's insert command, runs the command, and returns the result.
 * A missing optional value becomes DBNull.Value, and a null in any of three required text fields
 * is rejected. The values are stored on the command object itself, not passed to the execute call,
 * so the order is fixed: set every value, open the connection if needed, execute, then restore the
 * connection state.
 */
namespace ZentaRa {
	public partial class EAHourlySummaryTableAdapter {
		/// <summary>
		/// Inserts a single row and returns the rows-affected count reported by ExecuteNonQuery.
		/// Argument number i is bound to Parameters[i], so the argument list must match the order
		/// of the command's parameter collection exactly. Swapping two arguments of the same type
		/// would compile and silently send a value to the wrong parameter. DebuggerNonUserCode lets
		/// the debugger step over this body. The DataObjectMethod attribute marks this method as
		/// the default Insert for data-source controls that find methods through that attribute.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "16.0.0.0")]
		[global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Insert, true)]
		public virtual int Insert(string ElementID, string ScheduleName, string MeterName, string MType, System.DateTime AtTime, string Season, global::System.Nullable<short> TOU, string Area, string Zone, string Region, global::System.Nullable<int> Quality, global::System.Nullable<float> ImpMWhTotal, global::System.Nullable<float> ExpMWhTotal, global::System.Nullable<float> ImpMaxMWh, global::System.Nullable<float> ExpMaxMWh, global::System.Nullable<float> ImpOnMWh, global::System.Nullable<float> ExpOnMWh, global::System.Nullable<float> ImpMidMWh, global::System.Nullable<float> ExpMidMWh, global::System.Nullable<float> ImpOffMWh, global::System.Nullable<float> ExpOffMWh, global::System.Nullable<float> ImpNoTOU, global::System.Nullable<float> ExpNoTOU, global::System.Nullable<float> MaxMWD, global::System.Nullable<float> OnMWD, global::System.Nullable<float> OffMWD, global::System.Nullable<float> MWDNoTOU, global::System.Nullable<float> ImpMaxMWh_ACCUM, global::System.Nullable<float> ExpMaxMWh_ACCUM, global::System.Nullable<float> ImpOnMWh_ACCUM, global::System.Nullable<float> ExpOnMWh_ACCUM, global::System.Nullable<float> ImpMidMWh_ACCUM, global::System.Nullable<float> ExpMidMWh_ACCUM, global::System.Nullable<float> ImpOffMWh_ACCUM, global::System.Nullable<float> ExpOffMWh_ACCUM, global::System.Nullable<float> MaxMWD_DMD, global::System.Nullable<float> OnMWD_DMD, global::System.Nullable<float> OffMWD_DMD, global::System.Nullable<float> MVarD, global::System.Nullable<float> IncrementalCost, global::System.Nullable<float> MaxDemandCost, global::System.Nullable<float> OnDemandCost, global::System.Nullable<float> OffDemandCost, global::System.Nullable<float> DailyBaseCost, global::System.Nullable<float> ImpWheelingCost, global::System.Nullable<float> ExpWheelingCost, global::System.Nullable<float> MvarDCost, global::System.Nullable<float> ImpPFCost, global::System.Nullable<float> ExpPFCost, global::System.Nullable<float> FuelCost, global::System.Nullable<float> TariffCost, global::System.Nullable<float> ImpMWhCost, global::System.Nullable<float> ExpMWhCost, global::System.Nullable<float> ImpUD1Cost, global::System.Nullable<float> ExpUD1Cost, global::System.Nullable<float> UD2Cost, global::System.Nullable<float> UD3Cost, global::System.Nullable<float> HourlyAdderCost, string ScheduleType, string ScheduleModel, global::System.Nullable<float> UD_VA1, global::System.Nullable<float> UD_VA2, global::System.Nullable<float> UD_VA3, global::System.Nullable<float> UD_VA4, global::System.Nullable<float> UD_VA5) {
			// A null ElementID throws before the command runs, so no row is written. Because this
			// check comes first, no parameter has been touched yet when it fires.
			if ((ElementID == null)) {
				throw new global::System.ArgumentNullException("ElementID");
			}
			else {
				// Binding is by position only: index 0 must stay the first parameter of the insert
				// command, whatever name that parameter carries.
				this.Adapter.InsertCommand.Parameters[0].Value = ((string)(ElementID));
			}
			// If this throws, Parameters[0] already holds the new ElementID. The command is left
			// partly filled, but this call never executes it.
			if ((ScheduleName == null)) {
				throw new global::System.ArgumentNullException("ScheduleName");
			}
			else {
				this.Adapter.InsertCommand.Parameters[1].Value = ((string)(ScheduleName));
			}
			// MeterName is optional. Null maps to DBNull.Value, the ADO.NET marker for a database
			// NULL, instead of leaving a plain null in the parameter.
			if ((MeterName == null)) {
				this.Adapter.InsertCommand.Parameters[2].Value = global::System.DBNull.Value;
			}
			else {
				this.Adapter.InsertCommand.Parameters[2].Value = ((string)(MeterName));
			}
			// MType is the third required argument. A null here throws after Parameters[0] through
			// [2] have already been assigned.
			if ((MType == null)) {
				throw new global::System.ArgumentNullException("MType");
			}
			else {
				this.Adapter.InsertCommand.Parameters[3].Value = ((string)(MType));
			}
			// AtTime is a non-nullable DateTime, so it is always bound with no null branch. A
			// default(DateTime) argument is sent as that date value, not as NULL.
			this.Adapter.InsertCommand.Parameters[4].Value = ((System.DateTime)(AtTime));
			// Season follows the same rule as MeterName, and so do Area, Zone, Region,
			// ScheduleType and ScheduleModel further down. Only a null reference becomes
			// DBNull.Value.
			if ((Season == null)) {
				this.Adapter.InsertCommand.Parameters[5].Value = global::System.DBNull.Value;
			}
			else {
				this.Adapter.InsertCommand.Parameters[5].Value = ((string)(Season));
			}
			// Nullable arguments are tested with HasValue. For TOU = 3 the parameter receives the
			// short 3, and for TOU = null it receives DBNull.Value. The cast only unwraps the
			// Nullable and does not change the value.
			if ((TOU.HasValue == true)) {
				this.Adapter.InsertCommand.Parameters[6].Value = ((short)(TOU.Value));
			}
			else {
				this.Adapter.InsertCommand.Parameters[6].Value = global::System.DBNull.Value;
			}
			if ((Area == null)) {
				this.Adapter.InsertCommand.Parameters[7].Value = global::System.DBNull.Value;
			}
			else {
				this.Adapter.InsertCommand.Parameters[7].Value = ((string)(Area));
			}
			if ((Zone == null)) {
				this.Adapter.InsertCommand.Parameters[8].Value = global::System.DBNull.Value;
			}
			else {
				this.Adapter.InsertCommand.Parameters[8].Value = ((string)(Zone));
			}
			if ((Region == null)) {
				this.Adapter.InsertCommand.Parameters[9].Value = global::System.DBNull.Value;
			}
			else {
				this.Adapter.InsertCommand.Parameters[9].Value = ((string)(Region));
			}
			// Quality is the only Nullable<int> argument and uses the same unwrap-or-DBNull rule.
			// For example, Quality = 0 is sent as 0, not as NULL, because only a missing value
			// becomes DBNull.
			if ((Quality.HasValue == true)) {
				this.Adapter.InsertCommand.Parameters[10].Value = ((int)(Quality.Value));
			}
			else {
				this.Adapter.InsertCommand.Parameters[10].Value = global::System.DBNull.Value;
			}
			// Parameters[11] through [57] and [60] through [64] all take Nullable<float>
			// arguments, and each is handled the same way. A present value, including 0, is sent
			// as a float, and only a missing value becomes DBNull.Value.
			if ((ImpMWhTotal.HasValue == true)) {
				this.Adapter.InsertCommand.Parameters[11].Value = ((float)(ImpMWhTotal.Value));
			}
			else {
				this.Adapter.InsertCommand.Parameters[11].Value = global::System.DBNull.Value;
			}
			if ((ExpMWhTotal.HasValue == true)) {
				this.Adapter.InsertCommand.Parameters[12].Value = ((float)(ExpMWhTotal.Value));
			}
			else {
				this.Adapter.InsertCommand.Parameters[12].Value = global::System.DBNull.Value;
			}
			if ((ImpMaxMWh.HasValue == true)) {
				this.Adapter.InsertCommand.Parameters[13].Value = ((float)(ImpMaxMWh.Value));
			}
			else {
				this.Adapter.InsertCommand.Parameters[13].Value = global::System.DBNull.Value;
			}
			if ((ExpMaxMWh.HasValue == true)) {
				this.Adapter.InsertCommand.Parameters[14].Value = ((float)(ExpMaxMWh.Value));
			}
			else {
				this.Adapter.InsertCommand.Parameters[14].Value = global::System.DBNull.Value;
			}
			if ((ImpOnMWh.HasValue == true)) {
				this.Adapter.InsertCommand.Parameters[15].Value = ((float)(ImpOnMWh.Value));
			}
			else {
				this.Adapter.InsertCommand.Parameters[15].Value = global::System.DBNull.Value;
			}
			if ((ExpOnMWh.HasValue == true)) {
				this.Adapter.InsertCommand.Parameters[16].Value = ((float)(ExpOnMWh.Value));
			}
			else {
				this.Adapter.InsertCommand.Parameters[16].Value = global::System.DBNull.Value;
			}
			if ((ImpMidMWh.HasValue == true)) {
				this.Adapter.InsertCommand.Parameters[17].Value = ((float)(ImpMidMWh.Value));
			}
			else {
				this.Adapter.InsertCommand.Parameters[17].Value = global::System.DBNull.Value;
			}
			if ((ExpMidMWh.HasValue == true)) {
				this.Adapter.InsertCommand.Parameters[18].Value = ((float)(ExpMidMWh.Value));
			}
			else {
				this.Adapter.InsertCommand.Parameters[18].Value = global::System.DBNull.Value;
			}
			if ((ImpOffMWh.HasValue == true)) {
				this.Adapter.InsertCommand.Parameters[19].Value = ((float)(ImpOffMWh.Value));
			}
			else {
				this.Adapter.InsertCommand.Parameters[19].Value = global::System.DBNull.Value;
			}
			if ((ExpOffMWh.HasValue == true)) {
				this.Adapter.InsertCommand.Parameters[20].Value = ((float)(ExpOffMWh.Value));
			}
			else {
				this.Adapter.InsertCommand.Parameters[20].Value = global::System.DBNull.Value;
			}
			// The NoTOU pair at 21 and 22 ends the energy block. Index 23 starts the demand
			// values, so an argument added in this region would shift every later index by one.
			if ((ImpNoTOU.HasValue == true)) {
				this.Adapter.InsertCommand.Parameters[21].Value = ((float)(ImpNoTOU.Value));
			}
			else {
				this.Adapter.InsertCommand.Parameters[21].Value = global::System.DBNull.Value;
			}
			if ((ExpNoTOU.HasValue == true)) {
				this.Adapter.InsertCommand.Parameters[22].Value = ((float)(ExpNoTOU.Value));
			}
			else {
				this.Adapter.InsertCommand.Parameters[22].Value = global::System.DBNull.Value;
			}
			if ((MaxMWD.HasValue == true)) {
				this.Adapter.InsertCommand.Parameters[23].Value = ((float)(MaxMWD.Value));
			}
			else {
				this.Adapter.InsertCommand.Parameters[23].Value = global::System.DBNull.Value;
			}
			if ((OnMWD.HasValue == true)) {
				this.Adapter.InsertCommand.Parameters[24].Value = ((float)(OnMWD.Value));
			}
			else {
				this.Adapter.InsertCommand.Parameters[24].Value = global::System.DBNull.Value;
			}
			if ((OffMWD.HasValue == true)) {
				this.Adapter.InsertCommand.Parameters[25].Value = ((float)(OffMWD.Value));
			}
			else {
				this.Adapter.InsertCommand.Parameters[25].Value = global::System.DBNull.Value;
			}
			if ((MWDNoTOU.HasValue == true)) {
				this.Adapter.InsertCommand.Parameters[26].Value = ((float)(MWDNoTOU.Value));
			}
			else {
				this.Adapter.InsertCommand.Parameters[26].Value = global::System.DBNull.Value;
			}
			// The _ACCUM arguments fill Parameters[27] to [34], alternating import and export for
			// Max, On, Mid and Off. Keep that pairing: import and export share a type, so a swap
			// would not be caught at compile time.
			if ((ImpMaxMWh_ACCUM.HasValue == true)) {
				this.Adapter.InsertCommand.Parameters[27].Value = ((float)(ImpMaxMWh_ACCUM.Value));
			}
			else {
				this.Adapter.InsertCommand.Parameters[27].Value = global::System.DBNull.Value;
			}
			if ((ExpMaxMWh_ACCUM.HasValue == true)) {
				this.Adapter.InsertCommand.Parameters[28].Value = ((float)(ExpMaxMWh_ACCUM.Value));
			}
			else {
				this.Adapter.InsertCommand.Parameters[28].Value = global::System.DBNull.Value;
			}
			if ((ImpOnMWh_ACCUM.HasValue == true)) {
				this.Adapter.InsertCommand.Parameters[29].Value = ((float)(ImpOnMWh_ACCUM.Value));
			}
			else {
				this.Adapter.InsertCommand.Parameters[29].Value = global::System.DBNull.Value;
			}
			if ((ExpOnMWh_ACCUM.HasValue == true)) {
				this.Adapter.InsertCommand.Parameters[30].Value = ((float)(ExpOnMWh_ACCUM.Value));
			}
			else {
				this.Adapter.InsertCommand.Parameters[30].Value = global::System.DBNull.Value;
			}
			if ((ImpMidMWh_ACCUM.HasValue == true)) {
				this.Adapter.InsertCommand.Parameters[31].Value = ((float)(ImpMidMWh_ACCUM.Value));
			}
			else {
				this.Adapter.InsertCommand.Parameters[31].Value = global::System.DBNull.Value;
			}
			if ((ExpMidMWh_ACCUM.HasValue == true)) {
				this.Adapter.InsertCommand.Parameters[32].Value = ((float)(ExpMidMWh_ACCUM.Value));
			}
			else {
				this.Adapter.InsertCommand.Parameters[32].Value = global::System.DBNull.Value;
			}
			if ((ImpOffMWh_ACCUM.HasValue == true)) {
				this.Adapter.InsertCommand.Parameters[33].Value = ((float)(ImpOffMWh_ACCUM.Value));
			}
			else {
				this.Adapter.InsertCommand.Parameters[33].Value = global::System.DBNull.Value;
			}
			if ((ExpOffMWh_ACCUM.HasValue == true)) {
				this.Adapter.InsertCommand.Parameters[34].Value = ((float)(ExpOffMWh_ACCUM.Value));
			}
			else {
				this.Adapter.InsertCommand.Parameters[34].Value = global::System.DBNull.Value;
			}
			// The three _DMD values at 35 to 37 and MVarD at 38 come before the cost block. Their
			// indices depend on the full count of arguments declared before them.
			if ((MaxMWD_DMD.HasValue == true)) {
				this.Adapter.InsertCommand.Parameters[35].Value = ((float)(MaxMWD_DMD.Value));
			}
			else {
				this.Adapter.InsertCommand.Parameters[35].Value = global::System.DBNull.Value;
			}
			if ((OnMWD_DMD.HasValue == true)) {
				this.Adapter.InsertCommand.Parameters[36].Value = ((float)(OnMWD_DMD.Value));
			}
			else {
				this.Adapter.InsertCommand.Parameters[36].Value = global::System.DBNull.Value;
			}
			if ((OffMWD_DMD.HasValue == true)) {
				this.Adapter.InsertCommand.Parameters[37].Value = ((float)(OffMWD_DMD.Value));
			}
			else {
				this.Adapter.InsertCommand.Parameters[37].Value = global::System.DBNull.Value;
			}
			if ((MVarD.HasValue == true)) {
				this.Adapter.InsertCommand.Parameters[38].Value = ((float)(MVarD.Value));
			}
			else {
				this.Adapter.InsertCommand.Parameters[38].Value = global::System.DBNull.Value;
			}
			// Index 39 is the first of nineteen cost parameters, ending at 57 with
			// HourlyAdderCost. Inserting a new argument in this block shifts every later index, so
			// the command's parameter collection must be changed in step.
			if ((IncrementalCost.HasValue == true)) {
				this.Adapter.InsertCommand.Parameters[39].Value = ((float)(IncrementalCost.Value));
			}
			else {
				this.Adapter.InsertCommand.Parameters[39].Value = global::System.DBNull.Value;
			}
			if ((MaxDemandCost.HasValue == true)) {
				this.Adapter.InsertCommand.Parameters[40].Value = ((float)(MaxDemandCost.Value));
			}
			else {
				this.Adapter.InsertCommand.Parameters[40].Value = global::System.DBNull.Value;
			}
			if ((OnDemandCost.HasValue == true)) {
				this.Adapter.InsertCommand.Parameters[41].Value = ((float)(OnDemandCost.Value));
			}
			else {
				this.Adapter.InsertCommand.Parameters[41].Value = global::System.DBNull.Value;
			}
			if ((OffDemandCost.HasValue == true)) {
				this.Adapter.InsertCommand.Parameters[42].Value = ((float)(OffDemandCost.Value));
			}
			else {
				this.Adapter.InsertCommand.Parameters[42].Value = global::System.DBNull.Value;
			}
			if ((DailyBaseCost.HasValue == true)) {
				this.Adapter.InsertCommand.Parameters[43].Value = ((float)(DailyBaseCost.Value));
			}
			else {
				this.Adapter.InsertCommand.Parameters[43].Value = global::System.DBNull.Value;
			}
			if ((ImpWheelingCost.HasValue == true)) {
				this.Adapter.InsertCommand.Parameters[44].Value = ((float)(ImpWheelingCost.Value));
			}
			else {
				this.Adapter.InsertCommand.Parameters[44].Value = global::System.DBNull.Value;
			}
			if ((ExpWheelingCost.HasValue == true)) {
				this.Adapter.InsertCommand.Parameters[45].Value = ((float)(ExpWheelingCost.Value));
			}
			else {
				this.Adapter.InsertCommand.Parameters[45].Value = global::System.DBNull.Value;
			}
			if ((MvarDCost.HasValue == true)) {
				this.Adapter.InsertCommand.Parameters[46].Value = ((float)(MvarDCost.Value));
			}
			else {
				this.Adapter.InsertCommand.Parameters[46].Value = global::System.DBNull.Value;
			}
			if ((ImpPFCost.HasValue == true)) {
				this.Adapter.InsertCommand.Parameters[47].Value = ((float)(ImpPFCost.Value));
			}
			else {
				this.Adapter.InsertCommand.Parameters[47].Value = global::System.DBNull.Value;
			}
			if ((ExpPFCost.HasValue == true)) {
				this.Adapter.InsertCommand.Parameters[48].Value = ((float)(ExpPFCost.Value));
			}
			else {
				this.Adapter.InsertCommand.Parameters[48].Value = global::System.DBNull.Value;
			}
			if ((FuelCost.HasValue == true)) {
				this.Adapter.InsertCommand.Parameters[49].Value = ((float)(FuelCost.Value));
			}
			else {
				this.Adapter.InsertCommand.Parameters[49].Value = global::System.DBNull.Value;
			}
			if ((TariffCost.HasValue == true)) {
				this.Adapter.InsertCommand.Parameters[50].Value = ((float)(TariffCost.Value));
			}
			else {
				this.Adapter.InsertCommand.Parameters[50].Value = global::System.DBNull.Value;
			}
			if ((ImpMWhCost.HasValue == true)) {
				this.Adapter.InsertCommand.Parameters[51].Value = ((float)(ImpMWhCost.Value));
			}
			else {
				this.Adapter.InsertCommand.Parameters[51].Value = global::System.DBNull.Value;
			}
			if ((ExpMWhCost.HasValue == true)) {
				this.Adapter.InsertCommand.Parameters[52].Value = ((float)(ExpMWhCost.Value));
			}
			else {
				this.Adapter.InsertCommand.Parameters[52].Value = global::System.DBNull.Value;
			}
			if ((ImpUD1Cost.HasValue == true)) {
				this.Adapter.InsertCommand.Parameters[53].Value = ((float)(ImpUD1Cost.Value));
			}
			else {
				this.Adapter.InsertCommand.Parameters[53].Value = global::System.DBNull.Value;
			}
			if ((ExpUD1Cost.HasValue == true)) {
				this.Adapter.InsertCommand.Parameters[54].Value = ((float)(ExpUD1Cost.Value));
			}
			else {
				this.Adapter.InsertCommand.Parameters[54].Value = global::System.DBNull.Value;
			}
			if ((UD2Cost.HasValue == true)) {
				this.Adapter.InsertCommand.Parameters[55].Value = ((float)(UD2Cost.Value));
			}
			else {
				this.Adapter.InsertCommand.Parameters[55].Value = global::System.DBNull.Value;
			}
			if ((UD3Cost.HasValue == true)) {
				this.Adapter.InsertCommand.Parameters[56].Value = ((float)(UD3Cost.Value));
			}
			else {
				this.Adapter.InsertCommand.Parameters[56].Value = global::System.DBNull.Value;
			}
			if ((HourlyAdderCost.HasValue == true)) {
				this.Adapter.InsertCommand.Parameters[57].Value = ((float)(HourlyAdderCost.Value));
			}
			else {
				this.Adapter.InsertCommand.Parameters[57].Value = global::System.DBNull.Value;
			}
			// The two text arguments at 58 and 59 sit between float blocks, so the parameter type
			// changes here. The indices run without gaps from 0 to 64, which makes 65 parameters
			// in all.
			if ((ScheduleType == null)) {
				this.Adapter.InsertCommand.Parameters[58].Value = global::System.DBNull.Value;
			}
			else {
				this.Adapter.InsertCommand.Parameters[58].Value = ((string)(ScheduleType));
			}
			if ((ScheduleModel == null)) {
				this.Adapter.InsertCommand.Parameters[59].Value = global::System.DBNull.Value;
			}
			else {
				this.Adapter.InsertCommand.Parameters[59].Value = ((string)(ScheduleModel));
			}
			// The UD_VA values fill the last five slots, 60 to 64. After this block every
			// parameter has been written, which must happen before execution because the command
			// sends whatever values it currently holds.
			if ((UD_VA1.HasValue == true)) {
				this.Adapter.InsertCommand.Parameters[60].Value = ((float)(UD_VA1.Value));
			}
			else {
				this.Adapter.InsertCommand.Parameters[60].Value = global::System.DBNull.Value;
			}
			if ((UD_VA2.HasValue == true)) {
				this.Adapter.InsertCommand.Parameters[61].Value = ((float)(UD_VA2.Value));
			}
			else {
				this.Adapter.InsertCommand.Parameters[61].Value = global::System.DBNull.Value;
			}
			if ((UD_VA3.HasValue == true)) {
				this.Adapter.InsertCommand.Parameters[62].Value = ((float)(UD_VA3.Value));
			}
			else {
				this.Adapter.InsertCommand.Parameters[62].Value = global::System.DBNull.Value;
			}
			if ((UD_VA4.HasValue == true)) {
				this.Adapter.InsertCommand.Parameters[63].Value = ((float)(UD_VA4.Value));
			}
			else {
				this.Adapter.InsertCommand.Parameters[63].Value = global::System.DBNull.Value;
			}
			if ((UD_VA5.HasValue == true)) {
				this.Adapter.InsertCommand.Parameters[64].Value = ((float)(UD_VA5.Value));
			}
			else {
				this.Adapter.InsertCommand.Parameters[64].Value = global::System.DBNull.Value;
			}
			// The state is recorded before any Open call so that the finally block can tell
			// whether this method or the caller opened the connection.
			global::System.Data.ConnectionState previousConnectionState = this.Adapter.InsertCommand.Connection.State;
			// ConnectionState is a flags enum, so the Open bit is tested with a mask rather than
			// with equality. If the caller has already opened the connection, it is reused as is.
			if (((this.Adapter.InsertCommand.Connection.State & global::System.Data.ConnectionState.Open) 
						!= global::System.Data.ConnectionState.Open)) {
				this.Adapter.InsertCommand.Connection.Open();
			}
			// returnValue is declared outside the try so that it can be returned after the finally
			// block has run.
			int returnValue;
			try {
				// ExecuteNonQuery sends the insert and returns the rows-affected count. If it
				// throws, the exception propagates to the caller once the finally block has run.
				returnValue = this.Adapter.InsertCommand.ExecuteNonQuery();
			}
			finally {
				// The connection is closed again only if it started out Closed. A connection the
				// caller opened stays open for the caller's further work. A closed one is opened
				// and closed here, so either way the state is left as this method found it.
				if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
					this.Adapter.InsertCommand.Connection.Close();
				}
			}
			// Reaching this line means ExecuteNonQuery returned normally, so returnValue is always
			// assigned here.
			return returnValue;
		}
    }
}

/*
 * Writes one summary row to the database by filling the 70 positional parameters of the adapter's
 * insert command from the method arguments and then executing it. Each argument is either
 * rejected, passed through, or replaced by DBNull.Value so that the provider sends SQL NULL. The
 * command, its parameter collection and its connection belong to the shared Adapter, so every call
 * overwrites the values left by the previous call. The connection is opened only when it is not
 * already open, and it is closed afterwards only if it started out closed.
 */
namespace ZentaRa {
    
    
    public partial class EASummaryTableAdapter : global::System.ComponentModel.Component {
        
        /// <summary>
        /// Arguments map to Parameters[0] through Parameters[69] strictly by position: ElementID is
        /// index 0 and UD_VA5 is index 69. The result is the count that ExecuteNonQuery reports.
        /// Only ElementID, ScheduleName and MType are checked for null. Period is a plain short and
        /// is always sent. Every other reference or nullable argument may be null and becomes a
        /// database NULL. Adding, removing or reordering a column means changing this signature and
        /// shifting every later index to match the command's parameter order.
        /// </summary>
        public virtual int Insert(string ElementID, string ScheduleName, short Period, string MeterName, string MType, System.Nullable<global::System.DateTime> AtTime, string Season, System.Nullable<short> TOU, string Area, string Zone, string Region, System.Nullable<int> Quality, System.Nullable<float> C0Plus, System.Nullable<float> C0Minus, System.Nullable<float> C1Plus, System.Nullable<float> C1Minus, System.Nullable<float> ImpMWhTotal, System.Nullable<float> ExpMWhTotal, System.Nullable<float> ImpMaxMWh, System.Nullable<float> ExpMaxMWh, System.Nullable<float> ImpOnMWh, System.Nullable<float> ExpOnMWh, System.Nullable<float> ImpMidMWh, System.Nullable<float> ExpMidMWh, System.Nullable<float> ImpOffMWh, System.Nullable<float> ExpOffMWh, System.Nullable<float> ImpNoTOU, System.Nullable<float> ExpNoTOU, System.Nullable<float> MaxMWD, System.Nullable<float> OnMWD, System.Nullable<float> OffMWD, System.Nullable<float> MWDNoTOU, System.Nullable<float> ImpMaxMWh_ACCUM, System.Nullable<float> ExpMaxMWh_ACCUM, System.Nullable<float> ImpOnMWh_ACCUM, System.Nullable<float> ExpOnMWh_ACCUM, System.Nullable<float> ImpMidMWh_ACCUM, System.Nullable<float> ExpMidMWh_ACCUM, System.Nullable<float> ImpOffMWh_ACCUM, System.Nullable<float> ExpOffMWh_ACCUM, System.Nullable<float> MaxMWD_DMD, System.Nullable<float> OnMWD_DMD, System.Nullable<float> OffMWD_DMD, System.Nullable<float> MVarD, System.Nullable<float> IncrementalCost, System.Nullable<float> MaxDemandCost, System.Nullable<float> OnDemandCost, System.Nullable<float> OffDemandCost, System.Nullable<float> DailyBaseCost, System.Nullable<float> ImpWheelingCost, System.Nullable<float> ExpWheelingCost, System.Nullable<float> MvarDCost, System.Nullable<float> ImpPFCost, System.Nullable<float> ExpPFCost, System.Nullable<float> FuelCost, System.Nullable<float> TariffCost, System.Nullable<float> ImpMWhCost, System.Nullable<float> ExpMWhCost, System.Nullable<float> ImpUD1Cost, System.Nullable<float> ExpUD1Cost, System.Nullable<float> UD2Cost, System.Nullable<float> UD3Cost, System.Nullable<float> HourlyAdderCost, string ScheduleType, string ScheduleModel, System.Nullable<float> UD_VA1, System.Nullable<float> UD_VA2, System.Nullable<float> UD_VA3, System.Nullable<float> UD_VA4, System.Nullable<float> UD_VA5) {
            // A null ElementID throws ArgumentNullException before any parameter is set or the
            // connection is opened, so nothing is written. An empty string is not null and passes
            // through unchanged.
            if ((ElementID == null)) {
                throw new global::System.ArgumentNullException("ElementID");
            }
            else {
                // The value is stored on a parameter of the shared InsertCommand rather than on a
                // new command, so it stays there after the call returns until a later call assigns
                // it again.
                this.Adapter.InsertCommand.Parameters[0].Value = ((string)(ElementID));
            }
            // The null checks run in argument order, not all up front. If ScheduleName is null,
            // Parameters[0] already holds the new ElementID when the exception is thrown. The
            // command keeps that value until the next call assigns it again, and no SQL runs.
            if ((ScheduleName == null)) {
                throw new global::System.ArgumentNullException("ScheduleName");
            }
            else {
                this.Adapter.InsertCommand.Parameters[1].Value = ((string)(ScheduleName));
            }
            // Period has no null path because a short always has a value, so 0 is stored as 0
            // rather than turned into NULL.
            this.Adapter.InsertCommand.Parameters[2].Value = ((short)(Period));
            // Optional text follows the same pattern here as for Season, Area, Zone, Region,
            // ScheduleType and ScheduleModel. A null becomes DBNull.Value, the ADO.NET marker for
            // a database NULL, and any other string, including an empty one, is sent unchanged.
            if ((MeterName == null)) {
                this.Adapter.InsertCommand.Parameters[3].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[3].Value = ((string)(MeterName));
            }
            // MType is the third and last required argument. A null here throws before execution
            // and leaves Parameters[0] to Parameters[3] holding this call's values.
            if ((MType == null)) {
                throw new global::System.ArgumentNullException("MType");
            }
            else {
                this.Adapter.InsertCommand.Parameters[4].Value = ((string)(MType));
            }
            // Nullable value types are tested with HasValue. When AtTime has a value, it is
            // unwrapped and boxed as a DateTime for the provider to convert.
            if ((AtTime.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[5].Value = ((System.DateTime)(AtTime.Value));
            }
            else {
                // For example, AtTime = null leaves index 5 as DBNull.Value, so the INSERT
                // supplies NULL for that column. Whether the row is accepted then depends on the
                // column allowing NULL.
                this.Adapter.InsertCommand.Parameters[5].Value = global::System.DBNull.Value;
            }
            if ((Season == null)) {
                this.Adapter.InsertCommand.Parameters[6].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[6].Value = ((string)(Season));
            }
            // TOU is unwrapped to short, the same type as Period. A TOU of 0 has a value and is
            // sent as 0, not as NULL.
            if ((TOU.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[7].Value = ((short)(TOU.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[7].Value = global::System.DBNull.Value;
            }
            // Area, Zone and Region at indexes 8 to 10 are independent optional strings. Supplying
            // Zone without Area is accepted here because no check across these fields is made.
            if ((Area == null)) {
                this.Adapter.InsertCommand.Parameters[8].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[8].Value = ((string)(Area));
            }
            if ((Zone == null)) {
                this.Adapter.InsertCommand.Parameters[9].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[9].Value = ((string)(Zone));
            }
            if ((Region == null)) {
                this.Adapter.InsertCommand.Parameters[10].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[10].Value = ((string)(Region));
            }
            // Quality is the only int argument. From index 12 to 62, and again from 65 to 69, each
            // argument is a nullable float handled the same way.
            if ((Quality.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[11].Value = ((int)(Quality.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[11].Value = global::System.DBNull.Value;
            }
            // Float values are boxed as System.Single, so each parameter value carries single
            // precision. For example, 1.5f is sent as 1.5. NaN or infinity are passed on without
            // any check here.
            if ((C0Plus.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[12].Value = ((float)(C0Plus.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[12].Value = global::System.DBNull.Value;
            }
            if ((C0Minus.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[13].Value = ((float)(C0Minus.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[13].Value = global::System.DBNull.Value;
            }
            if ((C1Plus.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[14].Value = ((float)(C1Plus.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[14].Value = global::System.DBNull.Value;
            }
            if ((C1Minus.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[15].Value = ((float)(C1Minus.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[15].Value = global::System.DBNull.Value;
            }
            // The totals and splits from index 16 to 31 are independent of one another. Leaving
            // one empty sets only its own parameter to NULL and does not affect its neighbours.
            if ((ImpMWhTotal.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[16].Value = ((float)(ImpMWhTotal.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[16].Value = global::System.DBNull.Value;
            }
            if ((ExpMWhTotal.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[17].Value = ((float)(ExpMWhTotal.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[17].Value = global::System.DBNull.Value;
            }
            if ((ImpMaxMWh.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[18].Value = ((float)(ImpMaxMWh.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[18].Value = global::System.DBNull.Value;
            }
            if ((ExpMaxMWh.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[19].Value = ((float)(ExpMaxMWh.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[19].Value = global::System.DBNull.Value;
            }
            if ((ImpOnMWh.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[20].Value = ((float)(ImpOnMWh.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[20].Value = global::System.DBNull.Value;
            }
            if ((ExpOnMWh.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[21].Value = ((float)(ExpOnMWh.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[21].Value = global::System.DBNull.Value;
            }
            if ((ImpMidMWh.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[22].Value = ((float)(ImpMidMWh.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[22].Value = global::System.DBNull.Value;
            }
            if ((ExpMidMWh.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[23].Value = ((float)(ExpMidMWh.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[23].Value = global::System.DBNull.Value;
            }
            if ((ImpOffMWh.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[24].Value = ((float)(ImpOffMWh.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[24].Value = global::System.DBNull.Value;
            }
            if ((ExpOffMWh.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[25].Value = ((float)(ExpOffMWh.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[25].Value = global::System.DBNull.Value;
            }
            // ImpNoTOU and ExpNoTOU at indexes 26 and 27 are plain values like the others. Nothing
            // here compares them with the totals at 16 and 17 or with the splits at 18 to 25.
            if ((ImpNoTOU.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[26].Value = ((float)(ImpNoTOU.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[26].Value = global::System.DBNull.Value;
            }
            if ((ExpNoTOU.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[27].Value = ((float)(ExpNoTOU.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[27].Value = global::System.DBNull.Value;
            }
            if ((MaxMWD.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[28].Value = ((float)(MaxMWD.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[28].Value = global::System.DBNull.Value;
            }
            if ((OnMWD.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[29].Value = ((float)(OnMWD.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[29].Value = global::System.DBNull.Value;
            }
            if ((OffMWD.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[30].Value = ((float)(OffMWD.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[30].Value = global::System.DBNull.Value;
            }
            if ((MWDNoTOU.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[31].Value = ((float)(MWDNoTOU.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[31].Value = global::System.DBNull.Value;
            }
            // The _ACCUM arguments at indexes 32 to 39 follow the same Imp/Exp order as the plain
            // ones at 18 to 25, offset by 14. For example, ImpMaxMWh_ACCUM at 32 pairs with
            // ImpMaxMWh at 18, and ExpOffMWh_ACCUM at 39 pairs with ExpOffMWh at 25.
            if ((ImpMaxMWh_ACCUM.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[32].Value = ((float)(ImpMaxMWh_ACCUM.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[32].Value = global::System.DBNull.Value;
            }
            if ((ExpMaxMWh_ACCUM.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[33].Value = ((float)(ExpMaxMWh_ACCUM.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[33].Value = global::System.DBNull.Value;
            }
            if ((ImpOnMWh_ACCUM.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[34].Value = ((float)(ImpOnMWh_ACCUM.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[34].Value = global::System.DBNull.Value;
            }
            if ((ExpOnMWh_ACCUM.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[35].Value = ((float)(ExpOnMWh_ACCUM.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[35].Value = global::System.DBNull.Value;
            }
            if ((ImpMidMWh_ACCUM.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[36].Value = ((float)(ImpMidMWh_ACCUM.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[36].Value = global::System.DBNull.Value;
            }
            if ((ExpMidMWh_ACCUM.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[37].Value = ((float)(ExpMidMWh_ACCUM.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[37].Value = global::System.DBNull.Value;
            }
            if ((ImpOffMWh_ACCUM.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[38].Value = ((float)(ImpOffMWh_ACCUM.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[38].Value = global::System.DBNull.Value;
            }
            if ((ExpOffMWh_ACCUM.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[39].Value = ((float)(ExpOffMWh_ACCUM.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[39].Value = global::System.DBNull.Value;
            }
            // The _DMD arguments pair by position in the same way: MaxMWD at 28 with MaxMWD_DMD at
            // 40, OnMWD at 29 with OnMWD_DMD at 41, and OffMWD at 30 with OffMWD_DMD at 42.
            // MWDNoTOU at 31 has no _DMD counterpart.
            if ((MaxMWD_DMD.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[40].Value = ((float)(MaxMWD_DMD.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[40].Value = global::System.DBNull.Value;
            }
            if ((OnMWD_DMD.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[41].Value = ((float)(OnMWD_DMD.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[41].Value = global::System.DBNull.Value;
            }
            if ((OffMWD_DMD.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[42].Value = ((float)(OffMWD_DMD.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[42].Value = global::System.DBNull.Value;
            }
            if ((MVarD.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[43].Value = ((float)(MVarD.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[43].Value = global::System.DBNull.Value;
            }
            // Indexes 44 to 62 carry the cost values. Each is sent as given, with no rounding,
            // sign check or totalling done before the insert.
            if ((IncrementalCost.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[44].Value = ((float)(IncrementalCost.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[44].Value = global::System.DBNull.Value;
            }
            if ((MaxDemandCost.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[45].Value = ((float)(MaxDemandCost.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[45].Value = global::System.DBNull.Value;
            }
            if ((OnDemandCost.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[46].Value = ((float)(OnDemandCost.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[46].Value = global::System.DBNull.Value;
            }
            if ((OffDemandCost.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[47].Value = ((float)(OffDemandCost.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[47].Value = global::System.DBNull.Value;
            }
            if ((DailyBaseCost.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[48].Value = ((float)(DailyBaseCost.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[48].Value = global::System.DBNull.Value;
            }
            if ((ImpWheelingCost.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[49].Value = ((float)(ImpWheelingCost.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[49].Value = global::System.DBNull.Value;
            }
            if ((ExpWheelingCost.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[50].Value = ((float)(ExpWheelingCost.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[50].Value = global::System.DBNull.Value;
            }
            if ((MvarDCost.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[51].Value = ((float)(MvarDCost.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[51].Value = global::System.DBNull.Value;
            }
            if ((ImpPFCost.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[52].Value = ((float)(ImpPFCost.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[52].Value = global::System.DBNull.Value;
            }
            if ((ExpPFCost.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[53].Value = ((float)(ExpPFCost.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[53].Value = global::System.DBNull.Value;
            }
            if ((FuelCost.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[54].Value = ((float)(FuelCost.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[54].Value = global::System.DBNull.Value;
            }
            if ((TariffCost.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[55].Value = ((float)(TariffCost.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[55].Value = global::System.DBNull.Value;
            }
            if ((ImpMWhCost.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[56].Value = ((float)(ImpMWhCost.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[56].Value = global::System.DBNull.Value;
            }
            if ((ExpMWhCost.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[57].Value = ((float)(ExpMWhCost.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[57].Value = global::System.DBNull.Value;
            }
            if ((ImpUD1Cost.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[58].Value = ((float)(ImpUD1Cost.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[58].Value = global::System.DBNull.Value;
            }
            if ((ExpUD1Cost.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[59].Value = ((float)(ExpUD1Cost.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[59].Value = global::System.DBNull.Value;
            }
            if ((UD2Cost.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[60].Value = ((float)(UD2Cost.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[60].Value = global::System.DBNull.Value;
            }
            if ((UD3Cost.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[61].Value = ((float)(UD3Cost.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[61].Value = global::System.DBNull.Value;
            }
            if ((HourlyAdderCost.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[62].Value = ((float)(HourlyAdderCost.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[62].Value = global::System.DBNull.Value;
            }
            // Two optional strings interrupt the float run at indexes 63 and 64, so any index
            // arithmetic over the float parameters must skip these two slots.
            if ((ScheduleType == null)) {
                this.Adapter.InsertCommand.Parameters[63].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[63].Value = ((string)(ScheduleType));
            }
            if ((ScheduleModel == null)) {
                this.Adapter.InsertCommand.Parameters[64].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[64].Value = ((string)(ScheduleModel));
            }
            // UD_VA1 to UD_VA5 occupy the last five slots, 65 to 69. Parameters[69] is the highest
            // index written, so the command must hold at least 70 parameters or this indexer
            // throws.
            if ((UD_VA1.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[65].Value = ((float)(UD_VA1.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[65].Value = global::System.DBNull.Value;
            }
            if ((UD_VA2.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[66].Value = ((float)(UD_VA2.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[66].Value = global::System.DBNull.Value;
            }
            if ((UD_VA3.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[67].Value = ((float)(UD_VA3.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[67].Value = global::System.DBNull.Value;
            }
            if ((UD_VA4.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[68].Value = ((float)(UD_VA4.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[68].Value = global::System.DBNull.Value;
            }
            // After this block all 70 parameters hold either this call's value or DBNull.Value, so
            // no value from a previous call reaches the insert.
            if ((UD_VA5.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[69].Value = ((float)(UD_VA5.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[69].Value = global::System.DBNull.Value;
            }
            // The state is captured before any change so that the finally block can act on it. A
            // connection that was already open on entry is used without being closed, and one
            // opened by this method is closed again.
            global::System.Data.ConnectionState previousConnectionState = Adapter.InsertCommand.Connection.State;
            // ConnectionState is a flags enum, so the test masks the Open bit instead of comparing
            // for equality. A state of Open combined with Executing still has the bit set and is
            // not reopened, while Closed has it clear and leads to Open().
            if (((Adapter.InsertCommand.Connection.State & global::System.Data.ConnectionState.Open) 
                        != global::System.Data.ConnectionState.Open)) {
                // If Open() throws, the exception leaves before the try block is entered, so the
                // finally block never runs and no Close is attempted.
                Adapter.InsertCommand.Connection.Open();
            }
            // The variable is declared outside the try so it can be returned after the finally
            // block. It is definitely assigned on the only path that reaches the return, because a
            // throwing ExecuteNonQuery skips the return.
            int returnValue;
            try {
                // ExecuteNonQuery runs the INSERT with the parameter values set above and returns
                // the affected-row count reported by the provider. Any database error propagates
                // to the caller after the finally block runs.
                returnValue = Adapter.InsertCommand.ExecuteNonQuery();
            }
            finally {
                // The connection is closed only when this call moved it out of Closed. If the
                // state on entry was Closed, the connection is opened, used and closed again. If
                // it was Open, neither Open() nor Close() is called, so the caller's connection
                // stays open. A starting state other than Closed that lacks the Open bit also gets
                // Open() but is not closed here.
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    Adapter.InsertCommand.Connection.Close();
                }
            }
            // The method does not check the count. A caller that wants to confirm a row was
            // written must compare the returned value itself.
            return returnValue;
        }
    }
}

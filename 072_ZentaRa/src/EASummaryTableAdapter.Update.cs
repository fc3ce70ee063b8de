/*
 * Writes one summary row through the adapter's update command, taking each column's new value and
 * its previously read value as separate arguments. Parameters are filled strictly by position:
 * slots 0 to 69 receive the 70 new values in argument order, and slots 70 to 205 receive the 70
 * originals. Every original except ElementID, ScheduleName, Period and MType takes two slots, an
 * integer flag followed by the value. A null in any of the six required string arguments raises
 * ArgumentNullException before the database is touched. Only after all 206 slots are set does the
 * method open the connection if needed, execute once and restore a connection that was closed on
 * entry.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ZentaRa {
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    public partial class EASummaryTableAdapter {
        /// <summary>
        /// Receives 140 arguments: the 70 new column values first, then the 70 Original_ values in
        /// the same column order. It returns the count ExecuteNonQuery reports, which for an UPDATE
        /// is the number of rows changed, so 0 means the command wrote nothing. Because the method
        /// is virtual, a derived adapter may replace it, but the replacement has to fill the same
        /// slot layout, since the parameter collection is addressed only by index here. The list is
        /// long and positional, so a call that swaps two adjacent float arguments compiles and runs
        /// but writes the two values into each other's slots.
        /// </summary>
        public virtual int Update(string ElementID, string ScheduleName, short Period, string MeterName, string MType, System.Nullable<System.DateTime> AtTime, string Season, System.Nullable<short> TOU, string Area, string Zone, string Region, System.Nullable<int> Quality, System.Nullable<float> C0Plus, System.Nullable<float> C0Minus, System.Nullable<float> C1Plus, System.Nullable<float> C1Minus, System.Nullable<float> ImpMWhTotal, System.Nullable<float> ExpMWhTotal, System.Nullable<float> ImpMaxMWh, System.Nullable<float> ExpMaxMWh, System.Nullable<float> ImpOnMWh, System.Nullable<float> ExpOnMWh, System.Nullable<float> ImpMidMWh, System.Nullable<float> ExpMidMWh, System.Nullable<float> ImpOffMWh, System.Nullable<float> ExpOffMWh, System.Nullable<float> ImpNoTOU, System.Nullable<float> ExpNoTOU, System.Nullable<float> MaxMWD, System.Nullable<float> OnMWD, System.Nullable<float> OffMWD, System.Nullable<float> MWDNoTOU, System.Nullable<float> ImpMaxMWh_ACCUM, System.Nullable<float> ExpMaxMWh_ACCUM, System.Nullable<float> ImpOnMWh_ACCUM, System.Nullable<float> ExpOnMWh_ACCUM, System.Nullable<float> ImpMidMWh_ACCUM, System.Nullable<float> ExpMidMWh_ACCUM, System.Nullable<float> ImpOffMWh_ACCUM, System.Nullable<float> ExpOffMWh_ACCUM, System.Nullable<float> MaxMWD_DMD, System.Nullable<float> OnMWD_DMD, System.Nullable<float> OffMWD_DMD, System.Nullable<float> MVarD, System.Nullable<float> IncrementalCost, System.Nullable<float> MaxDemandCost, System.Nullable<float> OnDemandCost, System.Nullable<float> OffDemandCost, System.Nullable<float> DailyBaseCost, System.Nullable<float> ImpWheelingCost, System.Nullable<float> ExpWheelingCost, System.Nullable<float> MvarDCost, System.Nullable<float> ImpPFCost, System.Nullable<float> ExpPFCost, System.Nullable<float> FuelCost, System.Nullable<float> TariffCost, System.Nullable<float> ImpMWhCost, System.Nullable<float> ExpMWhCost, System.Nullable<float> ImpUD1Cost, System.Nullable<float> ExpUD1Cost, System.Nullable<float> UD2Cost, System.Nullable<float> UD3Cost, System.Nullable<float> HourlyAdderCost, string ScheduleType, string ScheduleModel, System.Nullable<float> UD_VA1, System.Nullable<float> UD_VA2, System.Nullable<float> UD_VA3, System.Nullable<float> UD_VA4, System.Nullable<float> UD_VA5, string Original_ElementID, string Original_ScheduleName, short Original_Period, string Original_MeterName, string Original_MType, System.Nullable<System.DateTime> Original_AtTime, string Original_Season, System.Nullable<short> Original_TOU, string Original_Area, string Original_Zone, string Original_Region, System.Nullable<int> Original_Quality, System.Nullable<float> Original_C0Plus, System.Nullable<float> Original_C0Minus, System.Nullable<float> Original_C1Plus, System.Nullable<float> Original_C1Minus, System.Nullable<float> Original_ImpMWhTotal, System.Nullable<float> Original_ExpMWhTotal, System.Nullable<float> Original_ImpMaxMWh, System.Nullable<float> Original_ExpMaxMWh, System.Nullable<float> Original_ImpOnMWh, System.Nullable<float> Original_ExpOnMWh, System.Nullable<float> Original_ImpMidMWh, System.Nullable<float> Original_ExpMidMWh, System.Nullable<float> Original_ImpOffMWh, System.Nullable<float> Original_ExpOffMWh, System.Nullable<float> Original_ImpNoTOU, System.Nullable<float> Original_ExpNoTOU, System.Nullable<float> Original_MaxMWD, System.Nullable<float> Original_OnMWD, System.Nullable<float> Original_OffMWD, System.Nullable<float> Original_MWDNoTOU, System.Nullable<float> Original_ImpMaxMWh_ACCUM, System.Nullable<float> Original_ExpMaxMWh_ACCUM, System.Nullable<float> Original_ImpOnMWh_ACCUM, System.Nullable<float> Original_ExpOnMWh_ACCUM, System.Nullable<float> Original_ImpMidMWh_ACCUM, System.Nullable<float> Original_ExpMidMWh_ACCUM, System.Nullable<float> Original_ImpOffMWh_ACCUM, System.Nullable<float> Original_ExpOffMWh_ACCUM, System.Nullable<float> Original_MaxMWD_DMD, System.Nullable<float> Original_OnMWD_DMD, System.Nullable<float> Original_OffMWD_DMD, System.Nullable<float> Original_MVarD, System.Nullable<float> Original_IncrementalCost, System.Nullable<float> Original_MaxDemandCost, System.Nullable<float> Original_OnDemandCost, System.Nullable<float> Original_OffDemandCost, System.Nullable<float> Original_DailyBaseCost, System.Nullable<float> Original_ImpWheelingCost, System.Nullable<float> Original_ExpWheelingCost, System.Nullable<float> Original_MvarDCost, System.Nullable<float> Original_ImpPFCost, System.Nullable<float> Original_ExpPFCost, System.Nullable<float> Original_FuelCost, System.Nullable<float> Original_TariffCost, System.Nullable<float> Original_ImpMWhCost, System.Nullable<float> Original_ExpMWhCost, System.Nullable<float> Original_ImpUD1Cost, System.Nullable<float> Original_ExpUD1Cost, System.Nullable<float> Original_UD2Cost, System.Nullable<float> Original_UD3Cost, System.Nullable<float> Original_HourlyAdderCost, string Original_ScheduleType, string Original_ScheduleModel, System.Nullable<float> Original_UD_VA1, System.Nullable<float> Original_UD_VA2, System.Nullable<float> Original_UD_VA3, System.Nullable<float> Original_UD_VA4, System.Nullable<float> Original_UD_VA5) {
            // ElementID is required: a null is rejected with ArgumentNullException instead of
            // being turned into DBNull as MeterName or Season are. As the first check, it fails
            // before any parameter slot has been written in this call.
            if ((ElementID == null)) {
                // The string given to ArgumentNullException is the argument's name, so a caller
                // catching it can read ParamName to learn which required value was missing.
                throw new global::System.ArgumentNullException("ElementID");
            }
            else {
                // Slot 0 takes the new ElementID. Every assignment in this method uses a numeric
                // index rather than a parameter name, so the argument order, these indexes and the
                // parameter order of UpdateCommand must agree. Adding or removing a column means
                // renumbering all later slots in both the new-value block and the original-value
                // block.
                this.Adapter.UpdateCommand.Parameters[0].Value = ((string)(ElementID));
            }
            if ((ScheduleName == null)) {
                // A null ScheduleName throws after slot 0 has already received this call's
                // ElementID. No connection work has happened yet, so the exception leaves the
                // database untouched; only the command's parameter values have changed.
                throw new global::System.ArgumentNullException("ScheduleName");
            }
            else {
                // Slot 1 takes the new ScheduleName; an empty string passes the null test and is
                // written as an empty string, not as SQL NULL.
                this.Adapter.UpdateCommand.Parameters[1].Value = ((string)(ScheduleName));
            }
            // Period is a plain short, not a nullable one, so there is no null branch: slot 2 is
            // written on every call and the caller has no way to send SQL NULL for it. The cast
            // only restates the type, so the boxed value stays a short.
            this.Adapter.UpdateCommand.Parameters[2].Value = ((short)(Period));
            // MeterName is optional. A null is mapped to DBNull.Value because SqlClient treats a
            // parameter whose Value is a CLR null as not supplied, while DBNull.Value is sent as
            // SQL NULL; every optional branch below relies on the same mapping.
            if ((MeterName == null)) {
                // Slot 3 gets DBNull, not null, for a missing MeterName; in the original block,
                // the same missing value also sets a separate flag slot to 1.
                this.Adapter.UpdateCommand.Parameters[3].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[3].Value = ((string)(MeterName));
            }
            // MType is the third required string. By the time its check can throw, slots 0 through
            // 3 already hold this call's ElementID, ScheduleName, Period and MeterName, but
            // nothing has been executed.
            if ((MType == null)) {
                throw new global::System.ArgumentNullException("MType");
            }
            else {
                // Slot 4 takes MType; it is the last required new value, and all later new values
                // fall back to DBNull when absent.
                this.Adapter.UpdateCommand.Parameters[4].Value = ((string)(MType));
            }
            // AtTime is the first nullable value type. HasValue decides between boxing the
            // DateTime and sending DBNull, so passing null clears the column rather than
            // preserving it: every column is written on each call, and no argument value means
            // "leave unchanged".
            if ((AtTime.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[5].Value = ((System.DateTime)(AtTime.Value));
            }
            else {
                // The else branch is also taken for a default-constructed Nullable<DateTime>,
                // because a nullable with no value and a null literal are the same thing;
                // DateTime.MinValue, by contrast, has a value and is sent as that date.
                this.Adapter.UpdateCommand.Parameters[5].Value = global::System.DBNull.Value;
            }
            // Strings are reference types and are tested with == null, while the nullable short,
            // int and float arguments are tested with HasValue. Both tests end in the same pair of
            // outcomes, the value itself or DBNull, so the two styles are interchangeable in
            // effect.
            if ((Season == null)) {
                this.Adapter.UpdateCommand.Parameters[6].Value = global::System.DBNull.Value;
            }
            else {
                // A Season made only of spaces is not null and is sent as given; no trimming or
                // empty-string handling happens in this method.
                this.Adapter.UpdateCommand.Parameters[6].Value = ((string)(Season));
            }
            // TOU is a nullable short. For example, TOU = 3 puts a boxed short 3 in slot 7, and
            // TOU = null puts DBNull there. The cast on TOU.Value fixes the boxed type as short,
            // so slot 7 does not receive an int from this method.
            if ((TOU.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[7].Value = ((short)(TOU.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[7].Value = global::System.DBNull.Value;
            }
            // Area, Zone and Region, in slots 8, 9 and 10, follow the MeterName rule: a null
            // string becomes DBNull, and anything else, including an empty string, is written as
            // given.
            if ((Area == null)) {
                this.Adapter.UpdateCommand.Parameters[8].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[8].Value = ((string)(Area));
            }
            if ((Zone == null)) {
                this.Adapter.UpdateCommand.Parameters[9].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[9].Value = ((string)(Zone));
            }
            if ((Region == null)) {
                this.Adapter.UpdateCommand.Parameters[10].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[10].Value = ((string)(Region));
            }
            // Quality is the only nullable int among the new values; it lands in slot 11 as a
            // boxed int, or DBNull when it has no value.
            if ((Quality.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[11].Value = ((int)(Quality.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[11].Value = global::System.DBNull.Value;
            }
            // From slot 12 to slot 62 every new value is a nullable float, sent as a boxed
            // single-precision float or DBNull. Because the argument type is already float,
            // callers holding doubles lose precision before this point: 1234567.89 arrives as
            // 1234567.875, and 0.1 arrives as the nearest float, 0.100000001490116...
            if ((C0Plus.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[12].Value = ((float)(C0Plus.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[12].Value = global::System.DBNull.Value;
            }
            if ((C0Minus.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[13].Value = ((float)(C0Minus.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[13].Value = global::System.DBNull.Value;
            }
            if ((C1Plus.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[14].Value = ((float)(C1Plus.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[14].Value = global::System.DBNull.Value;
            }
            if ((C1Minus.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[15].Value = ((float)(C1Minus.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[15].Value = global::System.DBNull.Value;
            }
            // Slot numbers equal the zero-based position of the argument: ImpMWhTotal is the 17th
            // argument and therefore slot 16. Counting this way lets you check any assignment in
            // this block against the signature.
            if ((ImpMWhTotal.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[16].Value = ((float)(ImpMWhTotal.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[16].Value = global::System.DBNull.Value;
            }
            if ((ExpMWhTotal.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[17].Value = ((float)(ExpMWhTotal.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[17].Value = global::System.DBNull.Value;
            }
            // ImpMaxMWh in slot 18 and ExpMaxMWh in slot 19 start a run of alternating Imp and Exp
            // pairs through slot 27. Each member is written independently, so one side of a pair
            // may be DBNull while the other carries a number.
            if ((ImpMaxMWh.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[18].Value = ((float)(ImpMaxMWh.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[18].Value = global::System.DBNull.Value;
            }
            if ((ExpMaxMWh.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[19].Value = ((float)(ExpMaxMWh.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[19].Value = global::System.DBNull.Value;
            }
            // ImpOnMWh and ExpOnMWh take slots 20 and 21, then the Mid pair takes 22 and 23 and
            // the Off pair 24 and 25. The On, Mid, Off order is the same in the new values and,
            // later, in the originals.
            if ((ImpOnMWh.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[20].Value = ((float)(ImpOnMWh.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[20].Value = global::System.DBNull.Value;
            }
            if ((ExpOnMWh.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[21].Value = ((float)(ExpOnMWh.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[21].Value = global::System.DBNull.Value;
            }
            if ((ImpMidMWh.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[22].Value = ((float)(ImpMidMWh.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[22].Value = global::System.DBNull.Value;
            }
            if ((ExpMidMWh.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[23].Value = ((float)(ExpMidMWh.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[23].Value = global::System.DBNull.Value;
            }
            if ((ImpOffMWh.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[24].Value = ((float)(ImpOffMWh.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[24].Value = global::System.DBNull.Value;
            }
            if ((ExpOffMWh.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[25].Value = ((float)(ExpOffMWh.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[25].Value = global::System.DBNull.Value;
            }
            // ImpNoTOU and ExpNoTOU, slots 26 and 27, are not tied to TOU in slot 7 here; the
            // method does not relate one to the other and only copies each argument into its own
            // slot.
            if ((ImpNoTOU.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[26].Value = ((float)(ImpNoTOU.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[26].Value = global::System.DBNull.Value;
            }
            if ((ExpNoTOU.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[27].Value = ((float)(ExpNoTOU.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[27].Value = global::System.DBNull.Value;
            }
            // Slots 28 to 31 hold MaxMWD, OnMWD, OffMWD and MWDNoTOU. A float value of 0 is a real
            // value and is sent as 0, distinct from the DBNull sent when the argument is null.
            if ((MaxMWD.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[28].Value = ((float)(MaxMWD.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[28].Value = global::System.DBNull.Value;
            }
            if ((OnMWD.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[29].Value = ((float)(OnMWD.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[29].Value = global::System.DBNull.Value;
            }
            if ((OffMWD.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[30].Value = ((float)(OffMWD.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[30].Value = global::System.DBNull.Value;
            }
            if ((MWDNoTOU.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[31].Value = ((float)(MWDNoTOU.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[31].Value = global::System.DBNull.Value;
            }
            // The _ACCUM arguments occupy slots 32 to 39 in Imp, Exp order, followed by the _DMD
            // arguments in slots 40 to 42; they follow the same nullable float rule as the rest of
            // this block.
            if ((ImpMaxMWh_ACCUM.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[32].Value = ((float)(ImpMaxMWh_ACCUM.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[32].Value = global::System.DBNull.Value;
            }
            if ((ExpMaxMWh_ACCUM.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[33].Value = ((float)(ExpMaxMWh_ACCUM.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[33].Value = global::System.DBNull.Value;
            }
            if ((ImpOnMWh_ACCUM.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[34].Value = ((float)(ImpOnMWh_ACCUM.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[34].Value = global::System.DBNull.Value;
            }
            if ((ExpOnMWh_ACCUM.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[35].Value = ((float)(ExpOnMWh_ACCUM.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[35].Value = global::System.DBNull.Value;
            }
            if ((ImpMidMWh_ACCUM.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[36].Value = ((float)(ImpMidMWh_ACCUM.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[36].Value = global::System.DBNull.Value;
            }
            if ((ExpMidMWh_ACCUM.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[37].Value = ((float)(ExpMidMWh_ACCUM.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[37].Value = global::System.DBNull.Value;
            }
            if ((ImpOffMWh_ACCUM.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[38].Value = ((float)(ImpOffMWh_ACCUM.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[38].Value = global::System.DBNull.Value;
            }
            if ((ExpOffMWh_ACCUM.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[39].Value = ((float)(ExpOffMWh_ACCUM.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[39].Value = global::System.DBNull.Value;
            }
            // MaxMWD_DMD in slot 40 and MaxMWD in slot 28 are separate arguments and separate
            // slots; setting one has no effect on the other here.
            if ((MaxMWD_DMD.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[40].Value = ((float)(MaxMWD_DMD.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[40].Value = global::System.DBNull.Value;
            }
            if ((OnMWD_DMD.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[41].Value = ((float)(OnMWD_DMD.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[41].Value = global::System.DBNull.Value;
            }
            if ((OffMWD_DMD.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[42].Value = ((float)(OffMWD_DMD.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[42].Value = global::System.DBNull.Value;
            }
            // MVarD in slot 43 is followed by the cost arguments, IncrementalCost in slot 44
            // through HourlyAdderCost in slot 62. That is nineteen arguments, 62 − 44 + 1, with
            // still one slot per argument.
            if ((MVarD.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[43].Value = ((float)(MVarD.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[43].Value = global::System.DBNull.Value;
            }
            if ((IncrementalCost.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[44].Value = ((float)(IncrementalCost.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[44].Value = global::System.DBNull.Value;
            }
            if ((MaxDemandCost.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[45].Value = ((float)(MaxDemandCost.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[45].Value = global::System.DBNull.Value;
            }
            if ((OnDemandCost.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[46].Value = ((float)(OnDemandCost.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[46].Value = global::System.DBNull.Value;
            }
            if ((OffDemandCost.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[47].Value = ((float)(OffDemandCost.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[47].Value = global::System.DBNull.Value;
            }
            // DailyBaseCost, slot 48, is written like the other costs. The method performs no
            // arithmetic on any value, so totals or sums across these cost slots are left to
            // whatever supplies the arguments.
            if ((DailyBaseCost.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[48].Value = ((float)(DailyBaseCost.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[48].Value = global::System.DBNull.Value;
            }
            if ((ImpWheelingCost.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[49].Value = ((float)(ImpWheelingCost.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[49].Value = global::System.DBNull.Value;
            }
            if ((ExpWheelingCost.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[50].Value = ((float)(ExpWheelingCost.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[50].Value = global::System.DBNull.Value;
            }
            if ((MvarDCost.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[51].Value = ((float)(MvarDCost.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[51].Value = global::System.DBNull.Value;
            }
            if ((ImpPFCost.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[52].Value = ((float)(ImpPFCost.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[52].Value = global::System.DBNull.Value;
            }
            if ((ExpPFCost.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[53].Value = ((float)(ExpPFCost.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[53].Value = global::System.DBNull.Value;
            }
            // FuelCost and TariffCost in slots 54 and 55 are handled like their neighbours. A NaN
            // or infinity passes the HasValue test and is boxed unchanged, since no range check is
            // made before the value reaches the command.
            if ((FuelCost.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[54].Value = ((float)(FuelCost.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[54].Value = global::System.DBNull.Value;
            }
            if ((TariffCost.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[55].Value = ((float)(TariffCost.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[55].Value = global::System.DBNull.Value;
            }
            if ((ImpMWhCost.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[56].Value = ((float)(ImpMWhCost.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[56].Value = global::System.DBNull.Value;
            }
            if ((ExpMWhCost.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[57].Value = ((float)(ExpMWhCost.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[57].Value = global::System.DBNull.Value;
            }
            // ImpUD1Cost and ExpUD1Cost occupy slots 58 and 59, while UD2Cost and UD3Cost have a
            // single slot each, 60 and 61; there is no Imp/Exp split for those two.
            if ((ImpUD1Cost.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[58].Value = ((float)(ImpUD1Cost.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[58].Value = global::System.DBNull.Value;
            }
            if ((ExpUD1Cost.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[59].Value = ((float)(ExpUD1Cost.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[59].Value = global::System.DBNull.Value;
            }
            if ((UD2Cost.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[60].Value = ((float)(UD2Cost.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[60].Value = global::System.DBNull.Value;
            }
            if ((UD3Cost.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[61].Value = ((float)(UD3Cost.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[61].Value = global::System.DBNull.Value;
            }
            if ((HourlyAdderCost.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[62].Value = ((float)(HourlyAdderCost.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[62].Value = global::System.DBNull.Value;
            }
            // ScheduleType and ScheduleModel, in slots 63 and 64, switch back to the string null
            // test in the middle of the float run. They are optional, so null becomes DBNull
            // rather than an exception.
            if ((ScheduleType == null)) {
                this.Adapter.UpdateCommand.Parameters[63].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[63].Value = ((string)(ScheduleType));
            }
            if ((ScheduleModel == null)) {
                this.Adapter.UpdateCommand.Parameters[64].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[64].Value = ((string)(ScheduleModel));
            }
            // UD_VA1 through UD_VA5 fill the last five new-value slots, 65 to 69. After slot 69
            // all 70 new values are in place, which is the state in effect when the original-value
            // checks below may throw.
            if ((UD_VA1.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[65].Value = ((float)(UD_VA1.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[65].Value = global::System.DBNull.Value;
            }
            if ((UD_VA2.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[66].Value = ((float)(UD_VA2.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[66].Value = global::System.DBNull.Value;
            }
            if ((UD_VA3.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[67].Value = ((float)(UD_VA3.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[67].Value = global::System.DBNull.Value;
            }
            if ((UD_VA4.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[68].Value = ((float)(UD_VA4.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[68].Value = global::System.DBNull.Value;
            }
            if ((UD_VA5.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[69].Value = ((float)(UD_VA5.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[69].Value = global::System.DBNull.Value;
            }
            // Original_ElementID is required just like ElementID. If it is null, the throw happens
            // with all 70 new-value slots already filled for this call but none of the original
            // slots, and again before any connection work.
            if ((Original_ElementID == null)) {
                throw new global::System.ArgumentNullException("Original_ElementID");
            }
            else {
                // The original block begins at slot 70. The four required originals, ElementID,
                // ScheduleName, Period and MType, each take one slot; every other original takes
                // two.
                this.Adapter.UpdateCommand.Parameters[70].Value = ((string)(Original_ElementID));
            }
            // The Original_ScheduleName check runs after slot 70 is set; a null here raises the
            // exception with the original block only partly filled.
            if ((Original_ScheduleName == null)) {
                throw new global::System.ArgumentNullException("Original_ScheduleName");
            }
            else {
                this.Adapter.UpdateCommand.Parameters[71].Value = ((string)(Original_ScheduleName));
            }
            // Original_Period is a non-nullable short and goes straight into slot 72 with no flag,
            // matching the single slot used for Period.
            this.Adapter.UpdateCommand.Parameters[72].Value = ((short)(Original_Period));
            // Each optional original becomes a flag and a value. A null Original_MeterName writes
            // flag 1 to slot 73 and DBNull to slot 74; a present one writes flag 0 and the string.
            // The flag is a non-null int even when the value is DBNull, which gives the command a
            // plain indicator of whether the original was null.
            if ((Original_MeterName == null)) {
                // (object)(1) boxes an int. Every flag written in this method is an int 0 or 1,
                // whatever the column's own type: string, short, int, DateTime or float.
                this.Adapter.UpdateCommand.Parameters[73].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[74].Value = global::System.DBNull.Value;
            }
            else {
                // The present-value branch writes flag 0 and then the actual original string into
                // slot 74. A flag of 0 therefore travels with a non-null value and a flag of 1
                // with DBNull, in every pair below as well.
                this.Adapter.UpdateCommand.Parameters[73].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[74].Value = ((string)(Original_MeterName));
            }
            // Original_MType is checked here, after slots 70 through 74 have already been written,
            // and takes the single slot 75 with no flag, since a required original cannot be null
            // past this check.
            if ((Original_MType == null)) {
                throw new global::System.ArgumentNullException("Original_MType");
            }
            else {
                this.Adapter.UpdateCommand.Parameters[75].Value = ((string)(Original_MType));
            }
            // From Original_AtTime onward the layout is regular. For a column whose new value sits
            // in slot k (k of 5 or more), its flag is at slot 66 + 2k and its value at 67 + 2k.
            // AtTime has k = 5, giving 76 and 77.
            if ((Original_AtTime.HasValue == true)) {
                // For value types the present case is tested first, so flag 0 is written in the if
                // branch. For strings the null case comes first and flag 1 is in the if branch.
                // The resulting pairs are identical either way.
                this.Adapter.UpdateCommand.Parameters[76].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[77].Value = ((System.DateTime)(Original_AtTime.Value));
            }
            else {
                // With no Original_AtTime, slot 76 gets flag 1 and slot 77 gets DBNull. When it is
                // present, the DateTime is boxed as is, including any fractional seconds it
                // carries; the method does not round or truncate it.
                this.Adapter.UpdateCommand.Parameters[76].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[77].Value = global::System.DBNull.Value;
            }
            // Original_Season, at k = 6, maps to slots 78 and 79; like every optional string
            // original, the null case is tested first and writes flag 1.
            if ((Original_Season == null)) {
                this.Adapter.UpdateCommand.Parameters[78].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[79].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[78].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[79].Value = ((string)(Original_Season));
            }
            // Original_TOU has k = 7, giving flag slot 80 and value slot 81. For example,
            // Original_TOU = 2 yields 80 = 0 and 81 = boxed short 2, while null yields 80 = 1 and
            // 81 = DBNull.
            if ((Original_TOU.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[80].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[81].Value = ((short)(Original_TOU.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[80].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[81].Value = global::System.DBNull.Value;
            }
            // Original_Area, Original_Zone and Original_Region use k = 8, 9 and 10, so their pairs
            // are 82/83, 84/85 and 86/87.
            if ((Original_Area == null)) {
                this.Adapter.UpdateCommand.Parameters[82].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[83].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[82].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[83].Value = ((string)(Original_Area));
            }
            if ((Original_Zone == null)) {
                this.Adapter.UpdateCommand.Parameters[84].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[85].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[84].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[85].Value = ((string)(Original_Zone));
            }
            if ((Original_Region == null)) {
                this.Adapter.UpdateCommand.Parameters[86].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[87].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[86].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[87].Value = ((string)(Original_Region));
            }
            // Original_Quality, at k = 11, lands at slots 88 and 89; the value slot receives a
            // boxed int, the same type used for Quality in slot 11.
            if ((Original_Quality.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[88].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[89].Value = ((int)(Original_Quality.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[88].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[89].Value = global::System.DBNull.Value;
            }
            // Original_C0Plus, at k = 12, uses slots 90 and 91. A float original of 0.0 is present
            // and gives flag 0 with value 0, which is distinct from a null original that gives
            // flag 1 with DBNull.
            if ((Original_C0Plus.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[90].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[91].Value = ((float)(Original_C0Plus.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[90].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[91].Value = global::System.DBNull.Value;
            }
            // Original_C0Minus at k = 13 maps to 92 and 93, and Original_C1Plus and
            // Original_C1Minus at k = 14 and 15 follow at 94/95 and 96/97.
            if ((Original_C0Minus.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[92].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[93].Value = ((float)(Original_C0Minus.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[92].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[93].Value = global::System.DBNull.Value;
            }
            if ((Original_C1Plus.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[94].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[95].Value = ((float)(Original_C1Plus.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[94].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[95].Value = global::System.DBNull.Value;
            }
            if ((Original_C1Minus.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[96].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[97].Value = ((float)(Original_C1Minus.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[96].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[97].Value = global::System.DBNull.Value;
            }
            // A check of the formula: ImpMWhTotal is at k = 16, so 66 + 32 = 98 for the flag and
            // 99 for the value, matching the slots written here.
            if ((Original_ImpMWhTotal.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[98].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[99].Value = ((float)(Original_ImpMWhTotal.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[98].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[99].Value = global::System.DBNull.Value;
            }
            if ((Original_ExpMWhTotal.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[100].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[101].Value = ((float)(Original_ExpMWhTotal.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[100].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[101].Value = global::System.DBNull.Value;
            }
            // Original_ImpMaxMWh and Original_ExpMaxMWh, at k = 18 and 19, give 102/103 and
            // 104/105. A null original with a new value of, say, 5 is a valid combination: it
            // produces flag 1 in slot 102, DBNull in slot 103 and 5 in slot 18.
            if ((Original_ImpMaxMWh.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[102].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[103].Value = ((float)(Original_ImpMaxMWh.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[102].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[103].Value = global::System.DBNull.Value;
            }
            if ((Original_ExpMaxMWh.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[104].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[105].Value = ((float)(Original_ExpMaxMWh.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[104].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[105].Value = global::System.DBNull.Value;
            }
            if ((Original_ImpOnMWh.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[106].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[107].Value = ((float)(Original_ImpOnMWh.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[106].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[107].Value = global::System.DBNull.Value;
            }
            if ((Original_ExpOnMWh.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[108].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[109].Value = ((float)(Original_ExpOnMWh.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[108].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[109].Value = global::System.DBNull.Value;
            }
            // Original_ImpMidMWh at k = 22 and Original_ExpMidMWh at k = 23 take 110/111 and
            // 112/113; the On, Mid, Off ordering of the new values is repeated in the originals.
            if ((Original_ImpMidMWh.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[110].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[111].Value = ((float)(Original_ImpMidMWh.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[110].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[111].Value = global::System.DBNull.Value;
            }
            if ((Original_ExpMidMWh.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[112].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[113].Value = ((float)(Original_ExpMidMWh.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[112].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[113].Value = global::System.DBNull.Value;
            }
            if ((Original_ImpOffMWh.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[114].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[115].Value = ((float)(Original_ImpOffMWh.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[114].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[115].Value = global::System.DBNull.Value;
            }
            if ((Original_ExpOffMWh.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[116].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[117].Value = ((float)(Original_ExpOffMWh.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[116].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[117].Value = global::System.DBNull.Value;
            }
            // Original_ImpNoTOU, at k = 26, occupies slots 118 and 119; Original_ExpNoTOU, at k =
            // 27, follows at 120 and 121.
            if ((Original_ImpNoTOU.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[118].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[119].Value = ((float)(Original_ImpNoTOU.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[118].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[119].Value = global::System.DBNull.Value;
            }
            if ((Original_ExpNoTOU.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[120].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[121].Value = ((float)(Original_ExpNoTOU.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[120].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[121].Value = global::System.DBNull.Value;
            }
            if ((Original_MaxMWD.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[122].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[123].Value = ((float)(Original_MaxMWD.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[122].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[123].Value = global::System.DBNull.Value;
            }
            if ((Original_OnMWD.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[124].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[125].Value = ((float)(Original_OnMWD.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[124].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[125].Value = global::System.DBNull.Value;
            }
            // Original_OffMWD at k = 30 gives 126 and 127; Original_MWDNoTOU at k = 31 gives 128
            // and 129, the last pair before the _ACCUM group.
            if ((Original_OffMWD.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[126].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[127].Value = ((float)(Original_OffMWD.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[126].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[127].Value = global::System.DBNull.Value;
            }
            if ((Original_MWDNoTOU.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[128].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[129].Value = ((float)(Original_MWDNoTOU.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[128].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[129].Value = global::System.DBNull.Value;
            }
            // The _ACCUM originals, k = 32 to 39, take slots 130 through 145, two per column, in
            // the same Imp, Exp order as the new values.
            if ((Original_ImpMaxMWh_ACCUM.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[130].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[131].Value = ((float)(Original_ImpMaxMWh_ACCUM.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[130].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[131].Value = global::System.DBNull.Value;
            }
            if ((Original_ExpMaxMWh_ACCUM.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[132].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[133].Value = ((float)(Original_ExpMaxMWh_ACCUM.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[132].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[133].Value = global::System.DBNull.Value;
            }
            if ((Original_ImpOnMWh_ACCUM.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[134].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[135].Value = ((float)(Original_ImpOnMWh_ACCUM.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[134].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[135].Value = global::System.DBNull.Value;
            }
            if ((Original_ExpOnMWh_ACCUM.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[136].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[137].Value = ((float)(Original_ExpOnMWh_ACCUM.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[136].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[137].Value = global::System.DBNull.Value;
            }
            if ((Original_ImpMidMWh_ACCUM.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[138].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[139].Value = ((float)(Original_ImpMidMWh_ACCUM.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[138].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[139].Value = global::System.DBNull.Value;
            }
            if ((Original_ExpMidMWh_ACCUM.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[140].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[141].Value = ((float)(Original_ExpMidMWh_ACCUM.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[140].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[141].Value = global::System.DBNull.Value;
            }
            if ((Original_ImpOffMWh_ACCUM.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[142].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[143].Value = ((float)(Original_ImpOffMWh_ACCUM.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[142].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[143].Value = global::System.DBNull.Value;
            }
            if ((Original_ExpOffMWh_ACCUM.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[144].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[145].Value = ((float)(Original_ExpOffMWh_ACCUM.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[144].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[145].Value = global::System.DBNull.Value;
            }
            // Original_MaxMWD_DMD, Original_OnMWD_DMD and Original_OffMWD_DMD, at k = 40 to 42,
            // take 146 through 151, and Original_MVarD at k = 43 takes 152 and 153.
            if ((Original_MaxMWD_DMD.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[146].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[147].Value = ((float)(Original_MaxMWD_DMD.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[146].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[147].Value = global::System.DBNull.Value;
            }
            if ((Original_OnMWD_DMD.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[148].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[149].Value = ((float)(Original_OnMWD_DMD.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[148].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[149].Value = global::System.DBNull.Value;
            }
            if ((Original_OffMWD_DMD.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[150].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[151].Value = ((float)(Original_OffMWD_DMD.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[150].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[151].Value = global::System.DBNull.Value;
            }
            if ((Original_MVarD.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[152].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[153].Value = ((float)(Original_MVarD.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[152].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[153].Value = global::System.DBNull.Value;
            }
            // The cost originals start with Original_IncrementalCost at k = 44, in slots 154 and
            // 155, and run to Original_HourlyAdderCost at k = 62, in slots 190 and 191.
            if ((Original_IncrementalCost.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[154].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[155].Value = ((float)(Original_IncrementalCost.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[154].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[155].Value = global::System.DBNull.Value;
            }
            if ((Original_MaxDemandCost.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[156].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[157].Value = ((float)(Original_MaxDemandCost.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[156].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[157].Value = global::System.DBNull.Value;
            }
            if ((Original_OnDemandCost.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[158].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[159].Value = ((float)(Original_OnDemandCost.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[158].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[159].Value = global::System.DBNull.Value;
            }
            if ((Original_OffDemandCost.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[160].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[161].Value = ((float)(Original_OffDemandCost.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[160].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[161].Value = global::System.DBNull.Value;
            }
            // Original_DailyBaseCost, at k = 48, uses slots 162 and 163. The flag for each pair is
            // decided only by HasValue on that original argument, never by the corresponding new
            // value.
            if ((Original_DailyBaseCost.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[162].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[163].Value = ((float)(Original_DailyBaseCost.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[162].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[163].Value = global::System.DBNull.Value;
            }
            if ((Original_ImpWheelingCost.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[164].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[165].Value = ((float)(Original_ImpWheelingCost.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[164].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[165].Value = global::System.DBNull.Value;
            }
            if ((Original_ExpWheelingCost.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[166].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[167].Value = ((float)(Original_ExpWheelingCost.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[166].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[167].Value = global::System.DBNull.Value;
            }
            if ((Original_MvarDCost.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[168].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[169].Value = ((float)(Original_MvarDCost.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[168].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[169].Value = global::System.DBNull.Value;
            }
            if ((Original_ImpPFCost.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[170].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[171].Value = ((float)(Original_ImpPFCost.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[170].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[171].Value = global::System.DBNull.Value;
            }
            if ((Original_ExpPFCost.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[172].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[173].Value = ((float)(Original_ExpPFCost.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[172].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[173].Value = global::System.DBNull.Value;
            }
            // Original_FuelCost, at k = 54, uses slots 174 and 175; as with the new values, the
            // float is boxed with no conversion beyond the cast.
            if ((Original_FuelCost.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[174].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[175].Value = ((float)(Original_FuelCost.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[174].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[175].Value = global::System.DBNull.Value;
            }
            if ((Original_TariffCost.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[176].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[177].Value = ((float)(Original_TariffCost.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[176].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[177].Value = global::System.DBNull.Value;
            }
            if ((Original_ImpMWhCost.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[178].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[179].Value = ((float)(Original_ImpMWhCost.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[178].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[179].Value = global::System.DBNull.Value;
            }
            if ((Original_ExpMWhCost.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[180].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[181].Value = ((float)(Original_ExpMWhCost.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[180].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[181].Value = global::System.DBNull.Value;
            }
            // Original_ImpUD1Cost and Original_ExpUD1Cost, at k = 58 and 59, take 182 to 185;
            // Original_UD2Cost and Original_UD3Cost, at k = 60 and 61, take 186 to 189.
            if ((Original_ImpUD1Cost.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[182].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[183].Value = ((float)(Original_ImpUD1Cost.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[182].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[183].Value = global::System.DBNull.Value;
            }
            if ((Original_ExpUD1Cost.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[184].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[185].Value = ((float)(Original_ExpUD1Cost.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[184].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[185].Value = global::System.DBNull.Value;
            }
            if ((Original_UD2Cost.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[186].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[187].Value = ((float)(Original_UD2Cost.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[186].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[187].Value = global::System.DBNull.Value;
            }
            if ((Original_UD3Cost.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[188].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[189].Value = ((float)(Original_UD3Cost.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[188].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[189].Value = global::System.DBNull.Value;
            }
            // Original_HourlyAdderCost, at k = 62, ends the cost originals at slots 190 and 191.
            if ((Original_HourlyAdderCost.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[190].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[191].Value = ((float)(Original_HourlyAdderCost.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[190].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[191].Value = global::System.DBNull.Value;
            }
            // Original_ScheduleType and Original_ScheduleModel, at k = 63 and 64, return to the
            // string-first pattern: null gives flag 1 in slots 192 and 194 and DBNull in 193 and
            // 195.
            if ((Original_ScheduleType == null)) {
                this.Adapter.UpdateCommand.Parameters[192].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[193].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[192].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[193].Value = ((string)(Original_ScheduleType));
            }
            if ((Original_ScheduleModel == null)) {
                this.Adapter.UpdateCommand.Parameters[194].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[195].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[194].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[195].Value = ((string)(Original_ScheduleModel));
            }
            // Original_UD_VA1 through Original_UD_VA5, at k = 65 to 69, fill the last ten slots,
            // 196 to 205. Since 66 + 2 × 69 = 204, the final pair is 204 and 205, so the command's
            // parameter collection has to hold at least 206 entries for these assignments to
            // succeed.
            if ((Original_UD_VA1.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[196].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[197].Value = ((float)(Original_UD_VA1.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[196].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[197].Value = global::System.DBNull.Value;
            }
            if ((Original_UD_VA2.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[198].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[199].Value = ((float)(Original_UD_VA2.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[198].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[199].Value = global::System.DBNull.Value;
            }
            if ((Original_UD_VA3.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[200].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[201].Value = ((float)(Original_UD_VA3.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[200].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[201].Value = global::System.DBNull.Value;
            }
            if ((Original_UD_VA4.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[202].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[203].Value = ((float)(Original_UD_VA4.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[202].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[203].Value = global::System.DBNull.Value;
            }
            // Once this pair is set, every slot from 0 to 205 has been written on this call,
            // whichever branches were taken: each if/else writes both of its slots on both paths,
            // and the single-slot required values either throw or are written.
            if ((Original_UD_VA5.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[204].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[205].Value = ((float)(Original_UD_VA5.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[204].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[205].Value = global::System.DBNull.Value;
            }
            // The connection state is captured before any change so the finally block can tell
            // whether this method opened the connection itself. Only the value at entry matters;
            // the state is not read again after execution.
            global::System.Data.ConnectionState previousConnectionState = this.Adapter.UpdateCommand.Connection.State;
            // ConnectionState is a flags enumeration, so the test masks out the Open bit instead
            // of comparing for equality. For example, Closed is 0, and 0 & Open is 0, which
            // differs from Open, so the connection is opened; an already open connection yields
            // Open and is left as it is.
            if (((this.Adapter.UpdateCommand.Connection.State & global::System.Data.ConnectionState.Open) 
                        != global::System.Data.ConnectionState.Open)) {
                // Opening happens only after every parameter is assigned, so an
                // ArgumentNullException above never leaves behind a connection opened by this
                // method.
                this.Adapter.UpdateCommand.Connection.Open();
            }
            int returnValue;
            // The try covers only the execution, so the close logic in the finally runs whether
            // ExecuteNonQuery returns or throws; any exception from the database still reaches the
            // caller after that.
            try {
                // ExecuteNonQuery runs the command once and gives the affected-row count, which
                // becomes the method's result unchanged. If the update matches no row, the count
                // is 0 and no exception is raised, so the caller must inspect the returned number
                // to notice it.
                returnValue = this.Adapter.UpdateCommand.ExecuteNonQuery();
            }
            finally {
                // The connection is closed only if it was Closed on entry. A caller that opened
                // the connection beforehand gets it back still open, so several calls can share
                // one open connection. A caller that did not open it gets it closed again even
                // when execution failed. An exception from Open itself happens before the try, so
                // it skips this block.
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    this.Adapter.UpdateCommand.Connection.Close();
                }
            }
            // returnValue is definitely assigned here because the only path past the try is a
            // normal return from ExecuteNonQuery.
            return returnValue;
        }
    }
}

/*
 * Pushes one row change through the adapter's UpdateCommand by writing every argument into that
 * command's parameter collection by position and then executing it. Parameters 0 through 64 take
 * the new column values. Parameters 65 through 190 take the original values: four originals use
 * one parameter each, and the other 61 use a pair made of a 0/1 null flag and the value. Three
 * strings on each side throw on null, and every other missing value becomes DBNull. The command's
 * connection is opened only when needed and closed only if it was closed on entry, and
 * ExecuteNonQuery's count is returned.
 */
namespace ZentaRa
{
    using System;
    using System.Data;
    using System.Data.SqlClient;

    /// <summary>
    /// Represents the connection and commands used to retrieve and save data.
    /// </summary>
    public partial class EAHourlySummaryTableAdapter
    {
        /// <summary>
        /// Update Database Values
        /// </summary>
        public virtual int Update(string ElementID, string ScheduleName, string MeterName, string MType, System.DateTime AtTime, string Season, System.Nullable<short> TOU, string Area, string Zone, string Region, System.Nullable<int> Quality, System.Nullable<float> ImpMWhTotal, System.Nullable<float> ExpMWhTotal, System.Nullable<float> ImpMaxMWh, System.Nullable<float> ExpMaxMWh, System.Nullable<float> ImpOnMWh, System.Nullable<float> ExpOnMWh, System.Nullable<float> ImpMidMWh, System.Nullable<float> ExpMidMWh, System.Nullable<float> ImpOffMWh, System.Nullable<float> ExpOffMWh, System.Nullable<float> ImpNoTOU, System.Nullable<float> ExpNoTOU, System.Nullable<float> MaxMWD, System.Nullable<float> OnMWD, System.Nullable<float> OffMWD, System.Nullable<float> MWDNoTOU, System.Nullable<float> ImpMaxMWh_ACCUM, System.Nullable<float> ExpMaxMWh_ACCUM, System.Nullable<float> ImpOnMWh_ACCUM, System.Nullable<float> ExpOnMWh_ACCUM, System.Nullable<float> ImpMidMWh_ACCUM, System.Nullable<float> ExpMidMWh_ACCUM, System.Nullable<float> ImpOffMWh_ACCUM, System.Nullable<float> ExpOffMWh_ACCUM, System.Nullable<float> MaxMWD_DMD, System.Nullable<float> OnMWD_DMD, System.Nullable<float> OffMWD_DMD, System.Nullable<float> MVarD, System.Nullable<float> IncrementalCost, System.Nullable<float> MaxDemandCost, System.Nullable<float> OnDemandCost, System.Nullable<float> OffDemandCost, System.Nullable<float> DailyBaseCost, System.Nullable<float> ImpWheelingCost, System.Nullable<float> ExpWheelingCost, System.Nullable<float> MvarDCost, System.Nullable<float> ImpPFCost, System.Nullable<float> ExpPFCost, System.Nullable<float> FuelCost, System.Nullable<float> TariffCost, System.Nullable<float> ImpMWhCost, System.Nullable<float> ExpMWhCost, System.Nullable<float> ImpUD1Cost, System.Nullable<float> ExpUD1Cost, System.Nullable<float> UD2Cost, System.Nullable<float> UD3Cost, System.Nullable<float> HourlyAdderCost, string ScheduleType, string ScheduleModel, System.Nullable<float> UD_VA1, System.Nullable<float> UD_VA2, System.Nullable<float> UD_VA3, System.Nullable<float> UD_VA4, System.Nullable<float> UD_VA5, string Original_ElementID, string Original_ScheduleName, string Original_MeterName, string Original_MType, System.DateTime Original_AtTime, string Original_Season, System.Nullable<short> Original_TOU, string Original_Area, string Original_Zone, string Original_Region, System.Nullable<int> Original_Quality, System.Nullable<float> Original_ImpMWhTotal, System.Nullable<float> Original_ExpMWhTotal, System.Nullable<float> Original_ImpMaxMWh, System.Nullable<float> Original_ExpMaxMWh, System.Nullable<float> Original_ImpOnMWh, System.Nullable<float> Original_ExpOnMWh, System.Nullable<float> Original_ImpMidMWh, System.Nullable<float> Original_ExpMidMWh, System.Nullable<float> Original_ImpOffMWh, System.Nullable<float> Original_ExpOffMWh, System.Nullable<float> Original_ImpNoTOU, System.Nullable<float> Original_ExpNoTOU, System.Nullable<float> Original_MaxMWD, System.Nullable<float> Original_OnMWD, System.Nullable<float> Original_OffMWD, System.Nullable<float> Original_MWDNoTOU, System.Nullable<float> Original_ImpMaxMWh_ACCUM, System.Nullable<float> Original_ExpMaxMWh_ACCUM, System.Nullable<float> Original_ImpOnMWh_ACCUM, System.Nullable<float> Original_ExpOnMWh_ACCUM, System.Nullable<float> Original_ImpMidMWh_ACCUM, System.Nullable<float> Original_ExpMidMWh_ACCUM, System.Nullable<float> Original_ImpOffMWh_ACCUM, System.Nullable<float> Original_ExpOffMWh_ACCUM, System.Nullable<float> Original_MaxMWD_DMD, System.Nullable<float> Original_OnMWD_DMD, System.Nullable<float> Original_OffMWD_DMD, System.Nullable<float> Original_MVarD, System.Nullable<float> Original_IncrementalCost, System.Nullable<float> Original_MaxDemandCost, System.Nullable<float> Original_OnDemandCost, System.Nullable<float> Original_OffDemandCost, System.Nullable<float> Original_DailyBaseCost, System.Nullable<float> Original_ImpWheelingCost, System.Nullable<float> Original_ExpWheelingCost, System.Nullable<float> Original_MvarDCost, System.Nullable<float> Original_ImpPFCost, System.Nullable<float> Original_ExpPFCost, System.Nullable<float> Original_FuelCost, System.Nullable<float> Original_TariffCost, System.Nullable<float> Original_ImpMWhCost, System.Nullable<float> Original_ExpMWhCost, System.Nullable<float> Original_ImpUD1Cost, System.Nullable<float> Original_ExpUD1Cost, System.Nullable<float> Original_UD2Cost, System.Nullable<float> Original_UD3Cost, System.Nullable<float> Original_HourlyAdderCost, string Original_ScheduleType, string Original_ScheduleModel, System.Nullable<float> Original_UD_VA1, System.Nullable<float> Original_UD_VA2, System.Nullable<float> Original_UD_VA3, System.Nullable<float> Original_UD_VA4, System.Nullable<float> Original_UD_VA5)
        {
            // ElementID is required, so a null aborts the call with ArgumentNullException.
            // Parameters are filled in order, so a throw further down, for example on a null
            // MType, leaves the indexes already written overwritten on the shared UpdateCommand.
            // The command itself is never executed in that case.
            if ((ElementID == null))
            {
                throw new System.ArgumentNullException("ElementID");
            }
            else
            {
                // Index 0 is positional: the value lands wherever the command's collection placed
                // its first parameter, and no name is checked. The order of writes here must
                // therefore match that collection exactly. Inserting a column shifts every later
                // index, including all 126 original-value slots.
                this.Adapter.UpdateCommand.Parameters[0].Value = ((string)(ElementID));
            }

            // ScheduleName follows the same required rule as ElementID and has no DBNull branch.
            // An empty string is accepted as a value and only null is rejected.
            if ((ScheduleName == null))
            {
                throw new System.ArgumentNullException("ScheduleName");
            }
            else
            {
                // The cast to string changes nothing on a string argument. The text is stored as
                // given, with no trimming or length check at this point.
                this.Adapter.UpdateCommand.Parameters[1].Value = ((string)(ScheduleName));
            }

            // MeterName is the first optional string. Null is turned into DBNull.Value rather than
            // left as a C# null, because ADO.NET sends SQL NULL for DBNull.Value and treats a
            // plain null Value as a parameter with no value supplied.
            if ((MeterName == null))
            {
                this.Adapter.UpdateCommand.Parameters[2].Value = ((object)(global::System.DBNull.Value));
            }
            else
            {
                this.Adapter.UpdateCommand.Parameters[2].Value = ((string)(MeterName));
            }
            // MType is the third and last required new value. MeterName's optional branch has
            // already run by this point, so a null MType leaves indexes 0 to 2 set before the
            // exception escapes.
            if ((MType == null))
            {
                throw new System.ArgumentNullException("MType");
            }
            else
            {
                this.Adapter.UpdateCommand.Parameters[3].Value = ((string)(MType));
            }

            // AtTime is a non-nullable DateTime, so there is no null check and no DBNull path.
            // Whatever the caller passes, including default(DateTime), is bound as is.
            this.Adapter.UpdateCommand.Parameters[4].Value = ((System.DateTime)(AtTime));

            // Season, like the other optional strings Area, Zone, Region, ScheduleType and
            // ScheduleModel, maps null to DBNull and otherwise passes the text through. An empty
            // string counts as a real value, not as a null.
            if ((Season == null))
            {
                this.Adapter.UpdateCommand.Parameters[5].Value = ((object)(global::System.DBNull.Value));
            }
            else
            {
                this.Adapter.UpdateCommand.Parameters[5].Value = ((string)(Season));
            }
            // TOU is the first nullable number, and HasValue decides between the unwrapped short
            // and DBNull. For example, TOU = 3 binds a boxed short 3, TOU = 0 binds a boxed short
            // 0, and TOU = null binds DBNull.
            if ((TOU.HasValue == true))
            {
                this.Adapter.UpdateCommand.Parameters[6].Value = ((short)(TOU.Value));
            }
            else
            {
                // DBNull.Value is assigned here without the object cast used in the string
                // branches. Both forms store the same singleton, so either style gives the same
                // parameter value.
                this.Adapter.UpdateCommand.Parameters[6].Value = System.DBNull.Value;
            }

            // Area, Zone and Region take consecutive indexes 7, 8 and 9 in that order. Swapping
            // two of these blocks would store one column's text in another without any error,
            // since only positions tie values to parameters.
            if ((Area == null))
            {
                this.Adapter.UpdateCommand.Parameters[7].Value = ((object)(global::System.DBNull.Value));
            }
            else
            {
                this.Adapter.UpdateCommand.Parameters[7].Value = ((string)(Area));
            }

            if ((Zone == null))
            {
                this.Adapter.UpdateCommand.Parameters[8].Value = ((object)(global::System.DBNull.Value));
            }
            else
            {
                this.Adapter.UpdateCommand.Parameters[8].Value = ((string)(Zone));
            }

            if ((Region == null))
            {
                this.Adapter.UpdateCommand.Parameters[9].Value = ((object)(global::System.DBNull.Value));
            }
            else
            {
                this.Adapter.UpdateCommand.Parameters[9].Value = ((string)(Region));
            }
            // Quality is the only int among the new values, and it is unwrapped the same way as
            // TOU. Zero is bound as a real value; only a missing value becomes DBNull.
            if ((Quality.HasValue == true))
            {
                this.Adapter.UpdateCommand.Parameters[10].Value = ((int)(Quality.Value));
            }
            else
            {
                this.Adapter.UpdateCommand.Parameters[10].Value = System.DBNull.Value;
            }
            // From index 11 to 57, every new value is a nullable float handled the same way. Each
            // block writes exactly one index, so ImpMWhTotal at 11 through HourlyAdderCost at 57
            // covers 47 columns without gaps.
            if ((ImpMWhTotal.HasValue == true))
            {
                this.Adapter.UpdateCommand.Parameters[11].Value = ((float)(ImpMWhTotal.Value));
            }
            else
            {
                this.Adapter.UpdateCommand.Parameters[11].Value = System.DBNull.Value;
            }
            // ExpMWhTotal at 12 mirrors ImpMWhTotal at 11. A NaN or infinite float still has a
            // value and is bound as one, because only the presence of a value is tested.
            if ((ExpMWhTotal.HasValue == true))
            {
                this.Adapter.UpdateCommand.Parameters[12].Value = ((float)(ExpMWhTotal.Value));
            }
            else
            {
                this.Adapter.UpdateCommand.Parameters[12].Value = System.DBNull.Value;
            }
            if ((ImpMaxMWh.HasValue == true))
            {
                this.Adapter.UpdateCommand.Parameters[13].Value = ((float)(ImpMaxMWh.Value));
            }
            else
            {
                this.Adapter.UpdateCommand.Parameters[13].Value = System.DBNull.Value;
            }
            if ((ExpMaxMWh.HasValue == true))
            {
                this.Adapter.UpdateCommand.Parameters[14].Value = ((float)(ExpMaxMWh.Value));
            }
            else
            {
                this.Adapter.UpdateCommand.Parameters[14].Value = System.DBNull.Value;
            }
            // The On, Mid and Off bands at 15 to 20 each write Imp, then Exp. A missing value in
            // one band does not touch the neighbouring band, because every block writes only its
            // own index.
            if ((ImpOnMWh.HasValue == true))
            {
                this.Adapter.UpdateCommand.Parameters[15].Value = ((float)(ImpOnMWh.Value));
            }
            else
            {
                this.Adapter.UpdateCommand.Parameters[15].Value = System.DBNull.Value;
            }
            if ((ExpOnMWh.HasValue == true))
            {
                this.Adapter.UpdateCommand.Parameters[16].Value = ((float)(ExpOnMWh.Value));
            }
            else
            {
                this.Adapter.UpdateCommand.Parameters[16].Value = System.DBNull.Value;
            }
            if ((ImpMidMWh.HasValue == true))
            {
                this.Adapter.UpdateCommand.Parameters[17].Value = ((float)(ImpMidMWh.Value));
            }
            else
            {
                this.Adapter.UpdateCommand.Parameters[17].Value = System.DBNull.Value;
            }
            if ((ExpMidMWh.HasValue == true))
            {
                this.Adapter.UpdateCommand.Parameters[18].Value = ((float)(ExpMidMWh.Value));
            }
            else
            {
                this.Adapter.UpdateCommand.Parameters[18].Value = System.DBNull.Value;
            }
            if ((ImpOffMWh.HasValue == true))
            {
                this.Adapter.UpdateCommand.Parameters[19].Value = ((float)(ImpOffMWh.Value));
            }
            else
            {
                this.Adapter.UpdateCommand.Parameters[19].Value = System.DBNull.Value;
            }
            if ((ExpOffMWh.HasValue == true))
            {
                this.Adapter.UpdateCommand.Parameters[20].Value = ((float)(ExpOffMWh.Value));
            }
            else
            {
                this.Adapter.UpdateCommand.Parameters[20].Value = System.DBNull.Value;
            }
            // ImpNoTOU and ExpNoTOU at 21 and 22 are bound independently of the TOU argument at
            // index 6. Supplying a TOU value neither clears nor requires them here.
            if ((ImpNoTOU.HasValue == true))
            {
                this.Adapter.UpdateCommand.Parameters[21].Value = ((float)(ImpNoTOU.Value));
            }
            else
            {
                this.Adapter.UpdateCommand.Parameters[21].Value = System.DBNull.Value;
            }
            if ((ExpNoTOU.HasValue == true))
            {
                this.Adapter.UpdateCommand.Parameters[22].Value = ((float)(ExpNoTOU.Value));
            }
            else
            {
                this.Adapter.UpdateCommand.Parameters[22].Value = System.DBNull.Value;
            }
            // MaxMWD, OnMWD, OffMWD and MWDNoTOU at 23 to 26 follow the same pattern. Zero or
            // negative floats are bound as given, since only HasValue is checked and no range is
            // enforced.
            if ((MaxMWD.HasValue == true))
            {
                this.Adapter.UpdateCommand.Parameters[23].Value = ((float)(MaxMWD.Value));
            }
            else
            {
                this.Adapter.UpdateCommand.Parameters[23].Value = System.DBNull.Value;
            }
            if ((OnMWD.HasValue == true))
            {
                this.Adapter.UpdateCommand.Parameters[24].Value = ((float)(OnMWD.Value));
            }
            else
            {
                this.Adapter.UpdateCommand.Parameters[24].Value = System.DBNull.Value;
            }
            if ((OffMWD.HasValue == true))
            {
                this.Adapter.UpdateCommand.Parameters[25].Value = ((float)(OffMWD.Value));
            }
            else
            {
                this.Adapter.UpdateCommand.Parameters[25].Value = System.DBNull.Value;
            }
            if ((MWDNoTOU.HasValue == true))
            {
                this.Adapter.UpdateCommand.Parameters[26].Value = ((float)(MWDNoTOU.Value));
            }
            else
            {
                this.Adapter.UpdateCommand.Parameters[26].Value = System.DBNull.Value;
            }
            // The _ACCUM group occupies 27 to 34 and alternates Imp and Exp within each of the
            // Max, On, Mid and Off bands. Imp sits on the odd index and Exp on the even one, and
            // only this position ties each value to its parameter.
            if ((ImpMaxMWh_ACCUM.HasValue == true))
            {
                this.Adapter.UpdateCommand.Parameters[27].Value = ((float)(ImpMaxMWh_ACCUM.Value));
            }
            else
            {
                this.Adapter.UpdateCommand.Parameters[27].Value = System.DBNull.Value;
            }
            if ((ExpMaxMWh_ACCUM.HasValue == true))
            {
                this.Adapter.UpdateCommand.Parameters[28].Value = ((float)(ExpMaxMWh_ACCUM.Value));
            }
            else
            {
                this.Adapter.UpdateCommand.Parameters[28].Value = System.DBNull.Value;
            }
            if ((ImpOnMWh_ACCUM.HasValue == true))
            {
                this.Adapter.UpdateCommand.Parameters[29].Value = ((float)(ImpOnMWh_ACCUM.Value));
            }
            else
            {
                this.Adapter.UpdateCommand.Parameters[29].Value = System.DBNull.Value;
            }
            if ((ExpOnMWh_ACCUM.HasValue == true))
            {
                this.Adapter.UpdateCommand.Parameters[30].Value = ((float)(ExpOnMWh_ACCUM.Value));
            }
            else
            {
                this.Adapter.UpdateCommand.Parameters[30].Value = System.DBNull.Value;
            }
            if ((ImpMidMWh_ACCUM.HasValue == true))
            {
                this.Adapter.UpdateCommand.Parameters[31].Value = ((float)(ImpMidMWh_ACCUM.Value));
            }
            else
            {
                this.Adapter.UpdateCommand.Parameters[31].Value = System.DBNull.Value;
            }
            if ((ExpMidMWh_ACCUM.HasValue == true))
            {
                this.Adapter.UpdateCommand.Parameters[32].Value = ((float)(ExpMidMWh_ACCUM.Value));
            }
            else
            {
                this.Adapter.UpdateCommand.Parameters[32].Value = System.DBNull.Value;
            }
            if ((ImpOffMWh_ACCUM.HasValue == true))
            {
                this.Adapter.UpdateCommand.Parameters[33].Value = ((float)(ImpOffMWh_ACCUM.Value));
            }
            else
            {
                this.Adapter.UpdateCommand.Parameters[33].Value = System.DBNull.Value;
            }
            if ((ExpOffMWh_ACCUM.HasValue == true))
            {
                this.Adapter.UpdateCommand.Parameters[34].Value = ((float)(ExpOffMWh_ACCUM.Value));
            }
            else
            {
                this.Adapter.UpdateCommand.Parameters[34].Value = System.DBNull.Value;
            }
            // The _DMD values at 35 to 37 and MVarD at 38 are the last measurement-style columns.
            // Indexes 39 onward carry the cost columns.
            if ((MaxMWD_DMD.HasValue == true))
            {
                this.Adapter.UpdateCommand.Parameters[35].Value = ((float)(MaxMWD_DMD.Value));
            }
            else
            {
                this.Adapter.UpdateCommand.Parameters[35].Value = System.DBNull.Value;
            }
            if ((OnMWD_DMD.HasValue == true))
            {
                this.Adapter.UpdateCommand.Parameters[36].Value = ((float)(OnMWD_DMD.Value));
            }
            else
            {
                this.Adapter.UpdateCommand.Parameters[36].Value = System.DBNull.Value;
            }
            if ((OffMWD_DMD.HasValue == true))
            {
                this.Adapter.UpdateCommand.Parameters[37].Value = ((float)(OffMWD_DMD.Value));
            }
            else
            {
                this.Adapter.UpdateCommand.Parameters[37].Value = System.DBNull.Value;
            }
            if ((MVarD.HasValue == true))
            {
                this.Adapter.UpdateCommand.Parameters[38].Value = ((float)(MVarD.Value));
            }
            else
            {
                this.Adapter.UpdateCommand.Parameters[38].Value = System.DBNull.Value;
            }
            // Cost values from 39 to 57 are bound like the measurements. No rounding or conversion
            // happens here; the float is boxed straight into the parameter.
            if ((IncrementalCost.HasValue == true))
            {
                this.Adapter.UpdateCommand.Parameters[39].Value = ((float)(IncrementalCost.Value));
            }
            else
            {
                this.Adapter.UpdateCommand.Parameters[39].Value = System.DBNull.Value;
            }
            if ((MaxDemandCost.HasValue == true))
            {
                this.Adapter.UpdateCommand.Parameters[40].Value = ((float)(MaxDemandCost.Value));
            }
            else
            {
                this.Adapter.UpdateCommand.Parameters[40].Value = System.DBNull.Value;
            }
            if ((OnDemandCost.HasValue == true))
            {
                this.Adapter.UpdateCommand.Parameters[41].Value = ((float)(OnDemandCost.Value));
            }
            else
            {
                this.Adapter.UpdateCommand.Parameters[41].Value = System.DBNull.Value;
            }
            if ((OffDemandCost.HasValue == true))
            {
                this.Adapter.UpdateCommand.Parameters[42].Value = ((float)(OffDemandCost.Value));
            }
            else
            {
                this.Adapter.UpdateCommand.Parameters[42].Value = System.DBNull.Value;
            }
            if ((DailyBaseCost.HasValue == true))
            {
                this.Adapter.UpdateCommand.Parameters[43].Value = ((float)(DailyBaseCost.Value));
            }
            else
            {
                this.Adapter.UpdateCommand.Parameters[43].Value = System.DBNull.Value;
            }
            if ((ImpWheelingCost.HasValue == true))
            {
                this.Adapter.UpdateCommand.Parameters[44].Value = ((float)(ImpWheelingCost.Value));
            }
            else
            {
                this.Adapter.UpdateCommand.Parameters[44].Value = System.DBNull.Value;
            }
            if ((ExpWheelingCost.HasValue == true))
            {
                this.Adapter.UpdateCommand.Parameters[45].Value = ((float)(ExpWheelingCost.Value));
            }
            else
            {
                this.Adapter.UpdateCommand.Parameters[45].Value = System.DBNull.Value;
            }
            // MvarDCost at 46 has no Imp/Exp twin. As a result, the Imp/Exp cost pairs around it
            // fall on 44/45 and 47/48 rather than on a regular stride.
            if ((MvarDCost.HasValue == true))
            {
                this.Adapter.UpdateCommand.Parameters[46].Value = ((float)(MvarDCost.Value));
            }
            else
            {
                this.Adapter.UpdateCommand.Parameters[46].Value = System.DBNull.Value;
            }
            if ((ImpPFCost.HasValue == true))
            {
                this.Adapter.UpdateCommand.Parameters[47].Value = ((float)(ImpPFCost.Value));
            }
            else
            {
                this.Adapter.UpdateCommand.Parameters[47].Value = System.DBNull.Value;
            }
            if ((ExpPFCost.HasValue == true))
            {
                this.Adapter.UpdateCommand.Parameters[48].Value = ((float)(ExpPFCost.Value));
            }
            else
            {
                this.Adapter.UpdateCommand.Parameters[48].Value = System.DBNull.Value;
            }
            // FuelCost at 49 and TariffCost at 50 are single columns. A cost of 0 is bound as 0,
            // which is distinct from a missing cost that becomes DBNull.
            if ((FuelCost.HasValue == true))
            {
                this.Adapter.UpdateCommand.Parameters[49].Value = ((float)(FuelCost.Value));
            }
            else
            {
                this.Adapter.UpdateCommand.Parameters[49].Value = System.DBNull.Value;
            }
            if ((TariffCost.HasValue == true))
            {
                this.Adapter.UpdateCommand.Parameters[50].Value = ((float)(TariffCost.Value));
            }
            else
            {
                this.Adapter.UpdateCommand.Parameters[50].Value = System.DBNull.Value;
            }
            // ImpMWhCost and ExpMWhCost at 51 and 52 get their own slots, separate from the MWh
            // quantities at 11 and 12. Nothing here derives either one from the other.
            if ((ImpMWhCost.HasValue == true))
            {
                this.Adapter.UpdateCommand.Parameters[51].Value = ((float)(ImpMWhCost.Value));
            }
            else
            {
                this.Adapter.UpdateCommand.Parameters[51].Value = System.DBNull.Value;
            }
            if ((ExpMWhCost.HasValue == true))
            {
                this.Adapter.UpdateCommand.Parameters[52].Value = ((float)(ExpMWhCost.Value));
            }
            else
            {
                this.Adapter.UpdateCommand.Parameters[52].Value = System.DBNull.Value;
            }
            if ((ImpUD1Cost.HasValue == true))
            {
                this.Adapter.UpdateCommand.Parameters[53].Value = ((float)(ImpUD1Cost.Value));
            }
            else
            {
                this.Adapter.UpdateCommand.Parameters[53].Value = System.DBNull.Value;
            }
            if ((ExpUD1Cost.HasValue == true))
            {
                this.Adapter.UpdateCommand.Parameters[54].Value = ((float)(ExpUD1Cost.Value));
            }
            else
            {
                this.Adapter.UpdateCommand.Parameters[54].Value = System.DBNull.Value;
            }
            // UD2Cost and UD3Cost at 55 and 56 have no Imp/Exp split, unlike UD1 at 53 and 54. The
            // step here is therefore one index per name.
            if ((UD2Cost.HasValue == true))
            {
                this.Adapter.UpdateCommand.Parameters[55].Value = ((float)(UD2Cost.Value));
            }
            else
            {
                this.Adapter.UpdateCommand.Parameters[55].Value = System.DBNull.Value;
            }
            if ((UD3Cost.HasValue == true))
            {
                this.Adapter.UpdateCommand.Parameters[56].Value = ((float)(UD3Cost.Value));
            }
            else
            {
                this.Adapter.UpdateCommand.Parameters[56].Value = System.DBNull.Value;
            }
            if ((HourlyAdderCost.HasValue == true))
            {
                this.Adapter.UpdateCommand.Parameters[57].Value = ((float)(HourlyAdderCost.Value));
            }
            else
            {
                this.Adapter.UpdateCommand.Parameters[57].Value = System.DBNull.Value;
            }
            // ScheduleType and ScheduleModel at 58 and 59 are optional strings placed inside the
            // run of floats. Their branches test for null rather than HasValue.
            if ((ScheduleType == null))
            {
                this.Adapter.UpdateCommand.Parameters[58].Value = ((object)(global::System.DBNull.Value));
            }
            else
            {
                this.Adapter.UpdateCommand.Parameters[58].Value = ((string)(ScheduleType));
            }
            if ((ScheduleModel == null))
            {
                this.Adapter.UpdateCommand.Parameters[59].Value = ((object)(global::System.DBNull.Value));
            }
            else
            {
                this.Adapter.UpdateCommand.Parameters[59].Value = ((string)(ScheduleModel));
            }
            // UD_VA1 to UD_VA5 fill 60 to 64, the last five new-value slots. The collection
            // switches to original values at index 65 immediately after.
            if ((UD_VA1.HasValue == true))
            {
                this.Adapter.UpdateCommand.Parameters[60].Value = ((float)(UD_VA1.Value));
            }
            else
            {
                this.Adapter.UpdateCommand.Parameters[60].Value = System.DBNull.Value;
            }
            if ((UD_VA2.HasValue == true))
            {
                this.Adapter.UpdateCommand.Parameters[61].Value = ((float)(UD_VA2.Value));
            }
            else
            {
                this.Adapter.UpdateCommand.Parameters[61].Value = System.DBNull.Value;
            }
            if ((UD_VA3.HasValue == true))
            {
                this.Adapter.UpdateCommand.Parameters[62].Value = ((float)(UD_VA3.Value));
            }
            else
            {
                this.Adapter.UpdateCommand.Parameters[62].Value = System.DBNull.Value;
            }
            if ((UD_VA4.HasValue == true))
            {
                this.Adapter.UpdateCommand.Parameters[63].Value = ((float)(UD_VA4.Value));
            }
            else
            {
                this.Adapter.UpdateCommand.Parameters[63].Value = System.DBNull.Value;
            }
            if ((UD_VA5.HasValue == true))
            {
                this.Adapter.UpdateCommand.Parameters[64].Value = ((float)(UD_VA5.Value));
            }
            else
            {
                this.Adapter.UpdateCommand.Parameters[64].Value = System.DBNull.Value;
            }
            // Original values begin here. The originals of ElementID, ScheduleName and MType are
            // required just like their new counterparts, so the command never receives a null
            // original for these columns. Each of them uses a single parameter instead of a flag
            // pair.
            if ((Original_ElementID == null))
            {
                throw new System.ArgumentNullException("Original_ElementID");
            }
            else
            {
                // Original_ElementID's slot at 65 is the first index after the new values 0 to 64.
                // The rule "original index = new index + 65" holds only for ElementID and
                // ScheduleName; the flag pairs that follow break the simple offset.
                this.Adapter.UpdateCommand.Parameters[65].Value = ((string)(Original_ElementID));
            }

            if ((Original_ScheduleName == null))
            {
                throw new System.ArgumentNullException("Original_ScheduleName");
            }
            else
            {
                this.Adapter.UpdateCommand.Parameters[66].Value = ((string)(Original_ScheduleName));
            }

            // From here on, each optional original uses two parameters: a boxed int flag that is 1
            // when the original was null and 0 when it had a value, followed by the value or
            // DBNull. Both are always written together, so the pair never disagrees. For example,
            // null gives 67 = 1 and 68 = DBNull, while "M1" gives 67 = 0 and 68 = "M1".
            if ((Original_MeterName == null))
            {
                this.Adapter.UpdateCommand.Parameters[67].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[68].Value = global::System.DBNull.Value;
            }
            else
            {
                this.Adapter.UpdateCommand.Parameters[67].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[68].Value = ((string)(Original_MeterName));
            }
            // Original_MType sits at 69 with no flag. This single slot shifts the pairs after it,
            // so the next pair starts at 71.
            if ((Original_MType == null))
            {
                throw new System.ArgumentNullException("Original_MType");
            }
            else
            {
                this.Adapter.UpdateCommand.Parameters[69].Value = ((string)(Original_MType));
            }

            // Original_AtTime is a value type, like AtTime, and is always bound directly at 70.
            // This and index 69 are the last single-slot originals.
            this.Adapter.UpdateCommand.Parameters[70].Value = ((System.DateTime)(Original_AtTime));

            // For any new-value index i from 5 upward, the matching original pair sits at 2i+61
            // and 2i+62. Season is i = 5, giving 71 and 72. UD_VA5 is i = 64, giving 189 and 190,
            // the last two parameters.
            if ((Original_Season == null))
            {
                this.Adapter.UpdateCommand.Parameters[71].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[72].Value = global::System.DBNull.Value;
            }
            else
            {
                this.Adapter.UpdateCommand.Parameters[71].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[72].Value = ((string)(Original_Season));
            }
            // Nullable originals test HasValue, so the branch order is reversed compared with the
            // string blocks. The value case comes first and sets the flag to 0; the missing case
            // sets it to 1. An original TOU of 0 is still a value and produces flag 0.
            if ((Original_TOU.HasValue == true))
            {
                this.Adapter.UpdateCommand.Parameters[73].Value = ((object)(0));
                // The short is unwrapped and boxed the same way as the new TOU value at 6. New and
                // original values therefore reach their parameters with matching CLR types.
                this.Adapter.UpdateCommand.Parameters[74].Value = ((short)(Original_TOU.Value));
            }
            else
            {
                this.Adapter.UpdateCommand.Parameters[73].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[74].Value = System.DBNull.Value;
            }
            // The Original_Area, Original_Zone and Original_Region pairs occupy 75 to 80. Each
            // pair is self-contained, so one column's null flag never affects another's.
            if ((Original_Area == null))
            {
                this.Adapter.UpdateCommand.Parameters[75].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[76].Value = global::System.DBNull.Value;
            }
            else
            {
                this.Adapter.UpdateCommand.Parameters[75].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[76].Value = ((string)(Original_Area));
            }
            if ((Original_Zone == null))
            {
                this.Adapter.UpdateCommand.Parameters[77].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[78].Value = global::System.DBNull.Value;
            }
            else
            {
                this.Adapter.UpdateCommand.Parameters[77].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[78].Value = ((string)(Original_Zone));
            }
            if ((Original_Region == null))
            {
                this.Adapter.UpdateCommand.Parameters[79].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[80].Value = global::System.DBNull.Value;
            }
            else
            {
                this.Adapter.UpdateCommand.Parameters[79].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[80].Value = ((string)(Original_Region));
            }
            // Original_Quality binds an int value at 82 next to its flag at 81. The flag is an int
            // regardless of the type of the value it describes.
            if ((Original_Quality.HasValue == true))
            {
                this.Adapter.UpdateCommand.Parameters[81].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[82].Value = ((int)(Original_Quality.Value));
            }
            else
            {
                this.Adapter.UpdateCommand.Parameters[81].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[82].Value = System.DBNull.Value;
            }
            // The 47 float originals from ImpMWhTotal to HourlyAdderCost occupy 83 through 176,
            // two slots each. The flag of the j-th one, counting from 0, is at 83 + 2j. For
            // example, Original_ExpMWhTotal is j = 1, with its flag at 85 and its value at 86.
            if ((Original_ImpMWhTotal.HasValue == true))
            {
                this.Adapter.UpdateCommand.Parameters[83].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[84].Value = ((float)(Original_ImpMWhTotal.Value));
            }
            else
            {
                this.Adapter.UpdateCommand.Parameters[83].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[84].Value = System.DBNull.Value;
            }
            if ((Original_ExpMWhTotal.HasValue == true))
            {
                this.Adapter.UpdateCommand.Parameters[85].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[86].Value = ((float)(Original_ExpMWhTotal.Value));
            }
            else
            {
                this.Adapter.UpdateCommand.Parameters[85].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[86].Value = System.DBNull.Value;
            }
            if ((Original_ImpMaxMWh.HasValue == true))
            {
                this.Adapter.UpdateCommand.Parameters[87].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[88].Value = ((float)(Original_ImpMaxMWh.Value));
            }
            else
            {
                this.Adapter.UpdateCommand.Parameters[87].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[88].Value = System.DBNull.Value;
            }
            if ((Original_ExpMaxMWh.HasValue == true))
            {
                this.Adapter.UpdateCommand.Parameters[89].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[90].Value = ((float)(Original_ExpMaxMWh.Value));
            }
            else
            {
                this.Adapter.UpdateCommand.Parameters[89].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[90].Value = System.DBNull.Value;
            }
            // Original_ImpOnMWh is j = 4 in that float run, so 83 + 8 gives 91 for the flag and 92
            // for the value. This matches 2·15+61 for its new index 15.
            if ((Original_ImpOnMWh.HasValue == true))
            {
                this.Adapter.UpdateCommand.Parameters[91].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[92].Value = ((float)(Original_ImpOnMWh.Value));
            }
            else
            {
                this.Adapter.UpdateCommand.Parameters[91].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[92].Value = System.DBNull.Value;
            }
            if ((Original_ExpOnMWh.HasValue == true))
            {
                this.Adapter.UpdateCommand.Parameters[93].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[94].Value = ((float)(Original_ExpOnMWh.Value));
            }
            else
            {
                this.Adapter.UpdateCommand.Parameters[93].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[94].Value = System.DBNull.Value;
            }
            if ((Original_ImpMidMWh.HasValue == true))
            {
                this.Adapter.UpdateCommand.Parameters[95].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[96].Value = ((float)(Original_ImpMidMWh.Value));
            }
            else
            {
                this.Adapter.UpdateCommand.Parameters[95].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[96].Value = System.DBNull.Value;
            }
            if ((Original_ExpMidMWh.HasValue == true))
            {
                this.Adapter.UpdateCommand.Parameters[97].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[98].Value = ((float)(Original_ExpMidMWh.Value));
            }
            else
            {
                this.Adapter.UpdateCommand.Parameters[97].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[98].Value = System.DBNull.Value;
            }
            if ((Original_ImpOffMWh.HasValue == true))
            {
                this.Adapter.UpdateCommand.Parameters[99].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[100].Value = ((float)(Original_ImpOffMWh.Value));
            }
            else
            {
                this.Adapter.UpdateCommand.Parameters[99].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[100].Value = System.DBNull.Value;
            }
            if ((Original_ExpOffMWh.HasValue == true))
            {
                this.Adapter.UpdateCommand.Parameters[101].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[102].Value = ((float)(Original_ExpOffMWh.Value));
            }
            else
            {
                this.Adapter.UpdateCommand.Parameters[101].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[102].Value = System.DBNull.Value;
            }
            // Original_ImpNoTOU has new index 21, so 2·21+61 places its flag at 103 and its value
            // at 104.
            if ((Original_ImpNoTOU.HasValue == true))
            {
                this.Adapter.UpdateCommand.Parameters[103].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[104].Value = ((float)(Original_ImpNoTOU.Value));
            }
            else
            {
                this.Adapter.UpdateCommand.Parameters[103].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[104].Value = System.DBNull.Value;
            }
            if ((Original_ExpNoTOU.HasValue == true))
            {
                this.Adapter.UpdateCommand.Parameters[105].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[106].Value = ((float)(Original_ExpNoTOU.Value));
            }
            else
            {
                this.Adapter.UpdateCommand.Parameters[105].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[106].Value = System.DBNull.Value;
            }
            // Original_MaxMWD is j = 12 in the float run. 83 + 24 places its flag at 107 and its
            // value at 108.
            if ((Original_MaxMWD.HasValue == true))
            {
                this.Adapter.UpdateCommand.Parameters[107].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[108].Value = ((float)(Original_MaxMWD.Value));
            }
            else
            {
                this.Adapter.UpdateCommand.Parameters[107].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[108].Value = System.DBNull.Value;
            }
            if ((Original_OnMWD.HasValue == true))
            {
                this.Adapter.UpdateCommand.Parameters[109].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[110].Value = ((float)(Original_OnMWD.Value));
            }
            else
            {
                this.Adapter.UpdateCommand.Parameters[109].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[110].Value = System.DBNull.Value;
            }
            if ((Original_OffMWD.HasValue == true))
            {
                this.Adapter.UpdateCommand.Parameters[111].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[112].Value = ((float)(Original_OffMWD.Value));
            }
            else
            {
                this.Adapter.UpdateCommand.Parameters[111].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[112].Value = System.DBNull.Value;
            }
            if ((Original_MWDNoTOU.HasValue == true))
            {
                this.Adapter.UpdateCommand.Parameters[113].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[114].Value = ((float)(Original_MWDNoTOU.Value));
            }
            else
            {
                this.Adapter.UpdateCommand.Parameters[113].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[114].Value = System.DBNull.Value;
            }
            // The accumulated originals start with Original_ImpMaxMWh_ACCUM at 115/116, which is
            // its new index 27 doubled plus 61.
            if ((Original_ImpMaxMWh_ACCUM.HasValue == true))
            {
                this.Adapter.UpdateCommand.Parameters[115].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[116].Value = ((float)(Original_ImpMaxMWh_ACCUM.Value));
            }
            else
            {
                this.Adapter.UpdateCommand.Parameters[115].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[116].Value = System.DBNull.Value;
            }
            if ((Original_ExpMaxMWh_ACCUM.HasValue == true))
            {
                this.Adapter.UpdateCommand.Parameters[117].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[118].Value = ((float)(Original_ExpMaxMWh_ACCUM.Value));
            }
            else
            {
                this.Adapter.UpdateCommand.Parameters[117].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[118].Value = System.DBNull.Value;
            }
            if ((Original_ImpOnMWh_ACCUM.HasValue == true))
            {
                this.Adapter.UpdateCommand.Parameters[119].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[120].Value = ((float)(Original_ImpOnMWh_ACCUM.Value));
            }
            else
            {
                this.Adapter.UpdateCommand.Parameters[119].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[120].Value = System.DBNull.Value;
            }
            if ((Original_ExpOnMWh_ACCUM.HasValue == true))
            {
                this.Adapter.UpdateCommand.Parameters[121].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[122].Value = ((float)(Original_ExpOnMWh_ACCUM.Value));
            }
            else
            {
                this.Adapter.UpdateCommand.Parameters[121].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[122].Value = System.DBNull.Value;
            }
            if ((Original_ImpMidMWh_ACCUM.HasValue == true))
            {
                this.Adapter.UpdateCommand.Parameters[123].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[124].Value = ((float)(Original_ImpMidMWh_ACCUM.Value));
            }
            else
            {
                this.Adapter.UpdateCommand.Parameters[123].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[124].Value = System.DBNull.Value;
            }
            if ((Original_ExpMidMWh_ACCUM.HasValue == true))
            {
                this.Adapter.UpdateCommand.Parameters[125].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[126].Value = ((float)(Original_ExpMidMWh_ACCUM.Value));
            }
            else
            {
                this.Adapter.UpdateCommand.Parameters[125].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[126].Value = System.DBNull.Value;
            }
            if ((Original_ImpOffMWh_ACCUM.HasValue == true))
            {
                this.Adapter.UpdateCommand.Parameters[127].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[128].Value = ((float)(Original_ImpOffMWh_ACCUM.Value));
            }
            else
            {
                this.Adapter.UpdateCommand.Parameters[127].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[128].Value = System.DBNull.Value;
            }
            if ((Original_ExpOffMWh_ACCUM.HasValue == true))
            {
                this.Adapter.UpdateCommand.Parameters[129].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[130].Value = ((float)(Original_ExpOffMWh_ACCUM.Value));
            }
            else
            {
                this.Adapter.UpdateCommand.Parameters[129].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[130].Value = System.DBNull.Value;
            }
            // Original_MaxMWD_DMD has new index 35, which gives 2·35+61 = 131 for the flag and 132
            // for the value.
            if ((Original_MaxMWD_DMD.HasValue == true))
            {
                this.Adapter.UpdateCommand.Parameters[131].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[132].Value = ((float)(Original_MaxMWD_DMD.Value));
            }
            else
            {
                this.Adapter.UpdateCommand.Parameters[131].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[132].Value = System.DBNull.Value;
            }
            if ((Original_OnMWD_DMD.HasValue == true))
            {
                this.Adapter.UpdateCommand.Parameters[133].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[134].Value = ((float)(Original_OnMWD_DMD.Value));
            }
            else
            {
                this.Adapter.UpdateCommand.Parameters[133].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[134].Value = System.DBNull.Value;
            }
            if ((Original_OffMWD_DMD.HasValue == true))
            {
                this.Adapter.UpdateCommand.Parameters[135].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[136].Value = ((float)(Original_OffMWD_DMD.Value));
            }
            else
            {
                this.Adapter.UpdateCommand.Parameters[135].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[136].Value = System.DBNull.Value;
            }
            if ((Original_MVarD.HasValue == true))
            {
                this.Adapter.UpdateCommand.Parameters[137].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[138].Value = ((float)(Original_MVarD.Value));
            }
            else
            {
                this.Adapter.UpdateCommand.Parameters[137].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[138].Value = System.DBNull.Value;
            }
            // Cost originals start with Original_IncrementalCost at 139/140. The original floats
            // are bound exactly as given; nothing here rounds or normalises them.
            if ((Original_IncrementalCost.HasValue == true))
            {
                this.Adapter.UpdateCommand.Parameters[139].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[140].Value = ((float)(Original_IncrementalCost.Value));
            }
            else
            {
                this.Adapter.UpdateCommand.Parameters[139].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[140].Value = System.DBNull.Value;
            }
            if ((Original_MaxDemandCost.HasValue == true))
            {
                this.Adapter.UpdateCommand.Parameters[141].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[142].Value = ((float)(Original_MaxDemandCost.Value));
            }
            else
            {
                this.Adapter.UpdateCommand.Parameters[141].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[142].Value = System.DBNull.Value;
            }
            // Original_OnDemandCost at 143/144 and Original_OffDemandCost at 145/146 follow
            // Original_MaxDemandCost. Each is set independently, so passing null for one and a
            // value for the other yields flags 1 and 0 side by side.
            if ((Original_OnDemandCost.HasValue == true))
            {
                this.Adapter.UpdateCommand.Parameters[143].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[144].Value = ((float)(Original_OnDemandCost.Value));
            }
            else
            {
                this.Adapter.UpdateCommand.Parameters[143].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[144].Value = System.DBNull.Value;
            }
            if ((Original_OffDemandCost.HasValue == true))
            {
                this.Adapter.UpdateCommand.Parameters[145].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[146].Value = ((float)(Original_OffDemandCost.Value));
            }
            else
            {
                this.Adapter.UpdateCommand.Parameters[145].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[146].Value = System.DBNull.Value;
            }
            if ((Original_DailyBaseCost.HasValue == true))
            {
                this.Adapter.UpdateCommand.Parameters[147].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[148].Value = ((float)(Original_DailyBaseCost.Value));
            }
            else
            {
                this.Adapter.UpdateCommand.Parameters[147].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[148].Value = System.DBNull.Value;
            }
            if ((Original_ImpWheelingCost.HasValue == true))
            {
                this.Adapter.UpdateCommand.Parameters[149].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[150].Value = ((float)(Original_ImpWheelingCost.Value));
            }
            else
            {
                this.Adapter.UpdateCommand.Parameters[149].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[150].Value = System.DBNull.Value;
            }
            // Original_ExpWheelingCost at 151/152 comes one pair after its Imp twin at 149/150.
            // This keeps the Imp-then-Exp order of the new values at 44 and 45.
            if ((Original_ExpWheelingCost.HasValue == true))
            {
                this.Adapter.UpdateCommand.Parameters[151].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[152].Value = ((float)(Original_ExpWheelingCost.Value));
            }
            else
            {
                this.Adapter.UpdateCommand.Parameters[151].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[152].Value = System.DBNull.Value;
            }
            if ((Original_MvarDCost.HasValue == true))
            {
                this.Adapter.UpdateCommand.Parameters[153].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[154].Value = ((float)(Original_MvarDCost.Value));
            }
            else
            {
                this.Adapter.UpdateCommand.Parameters[153].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[154].Value = System.DBNull.Value;
            }
            // Original_ImpPFCost has new index 47, so 2·47+61 places it at 155 and 156, right
            // after Original_MvarDCost at 153/154.
            if ((Original_ImpPFCost.HasValue == true))
            {
                this.Adapter.UpdateCommand.Parameters[155].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[156].Value = ((float)(Original_ImpPFCost.Value));
            }
            else
            {
                this.Adapter.UpdateCommand.Parameters[155].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[156].Value = System.DBNull.Value;
            }
            if ((Original_ExpPFCost.HasValue == true))
            {
                this.Adapter.UpdateCommand.Parameters[157].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[158].Value = ((float)(Original_ExpPFCost.Value));
            }
            else
            {
                this.Adapter.UpdateCommand.Parameters[157].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[158].Value = System.DBNull.Value;
            }
            if ((Original_FuelCost.HasValue == true))
            {
                this.Adapter.UpdateCommand.Parameters[159].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[160].Value = ((float)(Original_FuelCost.Value));
            }
            else
            {
                this.Adapter.UpdateCommand.Parameters[159].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[160].Value = System.DBNull.Value;
            }
            if ((Original_TariffCost.HasValue == true))
            {
                this.Adapter.UpdateCommand.Parameters[161].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[162].Value = ((float)(Original_TariffCost.Value));
            }
            else
            {
                this.Adapter.UpdateCommand.Parameters[161].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[162].Value = System.DBNull.Value;
            }
            if ((Original_ImpMWhCost.HasValue == true))
            {
                this.Adapter.UpdateCommand.Parameters[163].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[164].Value = ((float)(Original_ImpMWhCost.Value));
            }
            else
            {
                this.Adapter.UpdateCommand.Parameters[163].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[164].Value = System.DBNull.Value;
            }
            if ((Original_ExpMWhCost.HasValue == true))
            {
                this.Adapter.UpdateCommand.Parameters[165].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[166].Value = ((float)(Original_ExpMWhCost.Value));
            }
            else
            {
                this.Adapter.UpdateCommand.Parameters[165].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[166].Value = System.DBNull.Value;
            }
            // Original_ImpUD1Cost and Original_ExpUD1Cost occupy 167 to 170, mirroring new-value
            // indexes 53 and 54 (2·53+61 = 167).
            if ((Original_ImpUD1Cost.HasValue == true))
            {
                this.Adapter.UpdateCommand.Parameters[167].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[168].Value = ((float)(Original_ImpUD1Cost.Value));
            }
            else
            {
                this.Adapter.UpdateCommand.Parameters[167].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[168].Value = System.DBNull.Value;
            }
            if ((Original_ExpUD1Cost.HasValue == true))
            {
                this.Adapter.UpdateCommand.Parameters[169].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[170].Value = ((float)(Original_ExpUD1Cost.Value));
            }
            else
            {
                this.Adapter.UpdateCommand.Parameters[169].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[170].Value = System.DBNull.Value;
            }
            // Original_UD2Cost and Original_UD3Cost at 171 to 174 have no Imp/Exp twin. Like their
            // new values at 55 and 56, they advance by one pair each.
            if ((Original_UD2Cost.HasValue == true))
            {
                this.Adapter.UpdateCommand.Parameters[171].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[172].Value = ((float)(Original_UD2Cost.Value));
            }
            else
            {
                this.Adapter.UpdateCommand.Parameters[171].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[172].Value = System.DBNull.Value;
            }
            if ((Original_UD3Cost.HasValue == true))
            {
                this.Adapter.UpdateCommand.Parameters[173].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[174].Value = ((float)(Original_UD3Cost.Value));
            }
            else
            {
                this.Adapter.UpdateCommand.Parameters[173].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[174].Value = System.DBNull.Value;
            }
            // Original_HourlyAdderCost at 175/176 ends the float run. 2·57+61 = 175 matches its
            // new index 57.
            if ((Original_HourlyAdderCost.HasValue == true))
            {
                this.Adapter.UpdateCommand.Parameters[175].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[176].Value = ((float)(Original_HourlyAdderCost.Value));
            }
            else
            {
                this.Adapter.UpdateCommand.Parameters[175].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[176].Value = System.DBNull.Value;
            }
            // Original_ScheduleType and Original_ScheduleModel test for null because they are
            // strings. They still emit the full flag pair, at 177/178 and 179/180.
            if ((Original_ScheduleType == null))
            {
                this.Adapter.UpdateCommand.Parameters[177].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[178].Value = global::System.DBNull.Value;
            }
            else
            {
                this.Adapter.UpdateCommand.Parameters[177].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[178].Value = ((string)(Original_ScheduleType));
            }
            if ((Original_ScheduleModel == null))
            {
                this.Adapter.UpdateCommand.Parameters[179].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[180].Value = global::System.DBNull.Value;
            }
            else
            {
                this.Adapter.UpdateCommand.Parameters[179].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[180].Value = ((string)(Original_ScheduleModel));
            }
            // The five UD_VA originals take 181 through 190. Index 190 is the highest one written,
            // so the command's collection must hold at least 191 parameters, or this indexer
            // throws before anything executes.
            if ((Original_UD_VA1.HasValue == true))
            {
                this.Adapter.UpdateCommand.Parameters[181].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[182].Value = ((float)(Original_UD_VA1.Value));
            }
            else
            {
                this.Adapter.UpdateCommand.Parameters[181].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[182].Value = System.DBNull.Value;
            }
            if ((Original_UD_VA2.HasValue == true))
            {
                this.Adapter.UpdateCommand.Parameters[183].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[184].Value = ((float)(Original_UD_VA2.Value));
            }
            else
            {
                this.Adapter.UpdateCommand.Parameters[183].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[184].Value = System.DBNull.Value;
            }
            if ((Original_UD_VA3.HasValue == true))
            {
                this.Adapter.UpdateCommand.Parameters[185].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[186].Value = ((float)(Original_UD_VA3.Value));
            }
            else
            {
                this.Adapter.UpdateCommand.Parameters[185].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[186].Value = System.DBNull.Value;
            }
            if ((Original_UD_VA4.HasValue == true))
            {
                this.Adapter.UpdateCommand.Parameters[187].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[188].Value = ((float)(Original_UD_VA4.Value));
            }
            else
            {
                this.Adapter.UpdateCommand.Parameters[187].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[188].Value = System.DBNull.Value;
            }
            // Once UD_VA5's pair is written, every one of the 191 parameters has been assigned on
            // this call. No value left over from an earlier Update call can reach this execution.
            if ((Original_UD_VA5.HasValue == true))
            {
                this.Adapter.UpdateCommand.Parameters[189].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[190].Value = ((float)(Original_UD_VA5.Value));
            }
            else
            {
                this.Adapter.UpdateCommand.Parameters[189].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[190].Value = System.DBNull.Value;
            }
            // The connection state is captured before any opening so the finally block can restore
            // it. Only a connection that was Closed on entry is closed again, so a connection the
            // caller opened stays open for the caller's later use.
            ConnectionState previousConnectionState = this.Adapter.UpdateCommand.Connection.State;
            // ConnectionState is a flags enum, so the test masks out the Open bit instead of
            // comparing for equality. A state such as Open | Executing still counts as open and is
            // not reopened, while Closed, which is 0, fails the test and triggers Open().
            if (((this.Adapter.UpdateCommand.Connection.State & ConnectionState.Open)
                        != ConnectionState.Open))
            {
                // Open() is called outside the try block. If it throws, the finally below never
                // runs, and no Close is attempted on a connection that failed to open.
                this.Adapter.UpdateCommand.Connection.Open();
            }
            try
            {
                // No check is made on the count: 0 is returned like any other value, and the
                // caller decides what it means.
                int returnValue = this.Adapter.UpdateCommand.ExecuteNonQuery();
                return returnValue;
            }
            finally
            {
                // The finally runs whether ExecuteNonQuery succeeds or throws, so a connection
                // opened above is closed again even on failure. For example, Closed on entry means
                // it is opened, executed and closed; Open on entry means it is used and left open.
                if ((previousConnectionState == ConnectionState.Closed))
                {
                    this.Adapter.UpdateCommand.Connection.Close();
                }
            }
        }
    }
}

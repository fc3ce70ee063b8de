/*
 * Writes one summary record to the database through the adapter's shared insert command, either
 * from 65 separate values or from a row object that supplies the same columns. The row-based
 * overload turns each column the row reports as null into a typed null argument and hands
 * everything to the value-based overload. That overload copies each argument into the command
 * parameter at the same position, sending null as DBNull and rejecting null for the three required
 * text columns. It opens the connection only when it is not already open, and closes it afterwards
 * only if it started closed, so a caller may keep a connection open across many inserts. The
 * value-based overload returns the provider's affected-row count, while the row-based one returns
 * 0 whenever any exception occurs.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ZentaRa
{
    /////////////////////////////////////////////////////////////////////////////
    ///
    /// <summary>
    /// SqlClient based implementation of tableadapter for table EAYearlySummary.
    /// </summary>
    ///
    /////////////////////////////////////////////////////////////////////////////

    public partial class EAYearlySummaryTableAdapter
    {
        /////////////////////////////////////////////////////////////////////////////
        ///
        /// <summary>
        /// Insert a new row into the database.
        /// </summary>
        ///
        /// <param name="ImpMaxMWh_ACCUM">Use null reference (Nothing in Visual Basic) for SQL NULL.</param>
        /// <param name="ExpMaxMWh_ACCUM">Use null reference (Nothing in Visual Basic) for SQL NULL.</param>
        /// <param name="ImpOnMWh_ACCUM">Use null reference (Nothing in Visual Basic) for SQL NULL.</param>
        /// <param name="ExpOnMWh_ACCUM">Use null reference (Nothing in Visual Basic) for SQL NULL.</param>
        /// <param name="ImpMidMWh_ACCUM">Use null reference (Nothing in Visual Basic) for SQL NULL.</param>
        /// <param name="ExpMidMWh_ACCUM">Use null reference (Nothing in Visual Basic) for SQL NULL.</param>
        /// <param name="ImpOffMWh_ACCUM">Use null reference (Nothing in Visual Basic) for SQL NULL.</param>
        /// <param name="ExpOffMWh_ACCUM">Use null reference (Nothing in Visual Basic) for SQL NULL.</param>
        /// <param name="MaxMWD_DMD">Use null reference (Nothing in Visual Basic) for SQL NULL.</param>
        /// <param name="OnMWD_DMD">Use null reference (Nothing in Visual Basic) for SQL NULL.</param>
        /// <param name="OffMWD_DMD">Use null reference (Nothing in Visual Basic) for SQL NULL.</param>
        /// <param name="MVarD">Use null reference (Nothing in Visual Basic) for SQL NULL.</param>
        /// <param name="IncrementalCost">Use null reference (Nothing in Visual Basic) for SQL NULL.</param>
        /// <param name="MaxDemandCost">Use null reference (Nothing in Visual Basic) for SQL NULL.</param>
        /// <param name="OnDemandCost">Use null reference (Nothing in Visual Basic) for SQL NULL.</param>
        /// <param name="OffDemandCost">Use null reference (Nothing in Visual Basic) for SQL NULL.</param>
        /// <param name="DailyBaseCost">Use null reference (Nothing in Visual Basic) for SQL NULL.</param>
        /// <param name="ImpWheelingCost">Use null reference (Nothing in Visual Basic) for SQL NULL.</param>
        /// <param name="ExpWheelingCost">Use null reference (Nothing in Visual Basic) for SQL NULL.</param>
        /// <param name="MvarDCost">Use null reference (Nothing in Visual Basic) for SQL NULL.</param>
        /// <param name="ImpPFCost">Use null reference (Nothing in Visual Basic) for SQL NULL.</param>
        /// <param name="ExpPFCost">Use null reference (Nothing in Visual Basic) for SQL NULL.</param>
        /// <param name="FuelCost">Use null reference (Nothing in Visual Basic) for SQL NULL.</param>
        /// <param name="TariffCost">Use null reference (Nothing in Visual Basic) for SQL NULL.</param>
        /// <param name="ImpMWhCost">Use null reference (Nothing in Visual Basic) for SQL NULL.</param>
        /// <param name="ExpMWhCost">Use null reference (Nothing in Visual Basic) for SQL NULL.</param>
        /// <param name="ImpUD1Cost">Use null reference (Nothing in Visual Basic) for SQL NULL.</param>
        /// <param name="ExpUD1Cost">Use null reference (Nothing in Visual Basic) for SQL NULL.</param>
        /// <param name="UD2Cost">Use null reference (Nothing in Visual Basic) for SQL NULL.</param>
        /// <param name="UD3Cost">Use null reference (Nothing in Visual Basic) for SQL NULL.</param>
        /// <param name="HourlyAdderCost">Use null reference (Nothing in Visual Basic) for SQL NULL.</param>
        /// <param name="ScheduleType">Use null reference (Nothing in Visual Basic) for SQL NULL.</param>
        /// <param name="ScheduleModel">Use null reference (Nothing in Visual Basic) for SQL NULL.</param>
        /// <param name="UD_VA1">Use null reference (Nothing in Visual Basic) for SQL NULL.</param>
        /// <param name="UD_VA2">Use null reference (Nothing in Visual Basic) for SQL NULL.</param>
        /// <param name="UD_VA3">Use null reference (Nothing in Visual Basic) for SQL NULL.</param>
        /// <param name="UD_VA4">Use null reference (Nothing in Visual Basic) for SQL NULL.</param>
        /// <param name="UD_VA5">Use null reference (Nothing in Visual Basic) for SQL NULL.</param>

        public virtual int Insert(string ElementID, string ScheduleName, string MeterName, string MType, DateTime AtTime, string Season, Int16? TOU, string Area, string Zone, string Region, int? Quality, float? ImpMWhTotal, float? ExpMWhTotal, float? ImpMaxMWh, float? ExpMaxMWh, float? ImpOnMWh, float? ExpOnMWh, float? ImpMidMWh, float? ExpMidMWh, float? ImpOffMWh, float? ExpOffMWh, float? ImpNoTOU, float? ExpNoTOU, float? MaxMWD, float? OnMWD, float? OffMWD, float? MWDNoTOU, float? ImpMaxMWh_ACCUM, float? ExpMaxMWh_ACCUM, float? ImpOnMWh_ACCUM, float? ExpOnMWh_ACCUM, float? ImpMidMWh_ACCUM, float? ExpMidMWh_ACCUM, float? ImpOffMWh_ACCUM, float? ExpOffMWh_ACCUM, float? MaxMWD_DMD, float? OnMWD_DMD, float? OffMWD_DMD, float? MVarD, float? IncrementalCost, float? MaxDemandCost, float? OnDemandCost, float? OffDemandCost, float? DailyBaseCost, float? ImpWheelingCost, float? ExpWheelingCost, float? MvarDCost, float? ImpPFCost, float? ExpPFCost, float? FuelCost, float? TariffCost, float? ImpMWhCost, float? ExpMWhCost, float? ImpUD1Cost, float? ExpUD1Cost, float? UD2Cost, float? UD3Cost, float? HourlyAdderCost, string ScheduleType, string ScheduleModel, float? UD_VA1, float? UD_VA2, float? UD_VA3, float? UD_VA4, float? UD_VA5)
        {
            // Arguments go into InsertCommand.Parameters by position, index 0 to 64 in the order
            // of this method's parameter list, so the command's parameter collection must be built
            // in exactly that order; a reordered column lands in the wrong parameter instead of
            // raising an error. The collection belongs to the adapter's shared command, so values
            // from the previous call stay there until overwritten; every path that reaches
            // execution overwrites all 65 first.
            if (ElementID == null)
            {
                // ElementID is required, so a null is refused here instead of being sent as
                // DBNull. The throw comes before any parameter or the connection is touched, so
                // nothing is executed.
                throw new ArgumentNullException("ElementID");
            }
            else
            {
                // Only a null reference is rejected; any other string is passed to the parameter
                // as it stands.
                Adapter.InsertCommand.Parameters[0].Value = ((string)(ElementID));
            }
            if ((ScheduleName == null))
            {
                // ScheduleName is also required. When this throws, parameter 0 already holds the
                // new ElementID, so the shared command is left partly filled; the next call
                // rewrites every parameter before anything is executed.
                throw new ArgumentNullException("ScheduleName");
            }
            else
            {
                Adapter.InsertCommand.Parameters[1].Value = ((string)(ScheduleName));
            }
            if ((MeterName == null))
            {
                // MeterName is optional. DBNull.Value is the ADO.NET marker for SQL NULL in a
                // parameter value, so a missing meter name is stored as NULL rather than as a C#
                // null reference.
                Adapter.InsertCommand.Parameters[2].Value = System.DBNull.Value;
            }
            else
            {
                Adapter.InsertCommand.Parameters[2].Value = ((string)(MeterName));
            }
            if ((MType == null))
            {
                // MType is the third and last required value. With ElementID and ScheduleName,
                // these are the only arguments whose null is refused rather than mapped to DBNull.
                throw new ArgumentNullException("MType");
            }
            else
            {
                Adapter.InsertCommand.Parameters[3].Value = ((string)(MType));
            }
            // AtTime is a non-nullable DateTime, so there is nothing to check and it can never be
            // sent as NULL.
            Adapter.InsertCommand.Parameters[4].Value = ((System.DateTime)(AtTime));
            // Season and the later optional strings follow the same rule as MeterName: null
            // becomes DBNull, and anything else is stored as given.
            if ((Season == null))
            {
                Adapter.InsertCommand.Parameters[5].Value = System.DBNull.Value;
            }
            else
            {
                Adapter.InsertCommand.Parameters[5].Value = ((string)(Season));
            }
            // Nullable numeric arguments are tested with HasValue rather than a null comparison.
            // Worked case: TOU = 3 stores the short 3 in parameter 6, and TOU = null stores DBNull
            // there.
            if ((TOU.HasValue == true))
            {
                // The cast keeps the parameter value a short, matching the Int16 argument type.
                Adapter.InsertCommand.Parameters[6].Value = ((short)(TOU.Value));
            }
            else
            {
                Adapter.InsertCommand.Parameters[6].Value = System.DBNull.Value;
            }
            // Area, Zone and Region fill parameters 7 to 9 and are optional strings handled like
            // Season.
            if ((Area == null))
            {
                Adapter.InsertCommand.Parameters[7].Value = System.DBNull.Value;
            }
            else
            {
                Adapter.InsertCommand.Parameters[7].Value = ((string)(Area));
            }
            if ((Zone == null))
            {
                Adapter.InsertCommand.Parameters[8].Value = System.DBNull.Value;
            }
            else
            {
                Adapter.InsertCommand.Parameters[8].Value = ((string)(Zone));
            }
            if ((Region == null))
            {
                Adapter.InsertCommand.Parameters[9].Value = System.DBNull.Value;
            }
            else
            {
                Adapter.InsertCommand.Parameters[9].Value = ((string)(Region));
            }
            if ((Quality.HasValue == true))
            {
                // Quality is the only int? argument and goes to parameter 10 as an int. Every
                // numeric argument after it, up to parameter 64, is a float? that follows the same
                // HasValue pattern.
                Adapter.InsertCommand.Parameters[10].Value = ((int)(Quality.Value));
            }
            else
            {
                Adapter.InsertCommand.Parameters[10].Value = System.DBNull.Value;
            }
            // ImpMWhTotal and ExpMWhTotal open the float block at parameters 11 and 12. A present
            // value is stored as a float, so it keeps single precision in the parameter.
            if ((ImpMWhTotal.HasValue == true))
            {
                Adapter.InsertCommand.Parameters[11].Value = ((float)(ImpMWhTotal.Value));
            }
            else
            {
                Adapter.InsertCommand.Parameters[11].Value = System.DBNull.Value;
            }
            if ((ExpMWhTotal.HasValue == true))
            {
                Adapter.InsertCommand.Parameters[12].Value = ((float)(ExpMWhTotal.Value));
            }
            else
            {
                Adapter.InsertCommand.Parameters[12].Value = System.DBNull.Value;
            }
            // Each import/export pair is written import first. ImpMaxMWh goes to 13 and ExpMaxMWh
            // to 14, and so on, so within 13 to 20 the odd indexes hold Imp values and the even
            // ones hold Exp values.
            if ((ImpMaxMWh.HasValue == true))
            {
                Adapter.InsertCommand.Parameters[13].Value = ((float)(ImpMaxMWh.Value));
            }
            else
            {
                Adapter.InsertCommand.Parameters[13].Value = System.DBNull.Value;
            }
            if ((ExpMaxMWh.HasValue == true))
            {
                Adapter.InsertCommand.Parameters[14].Value = ((float)(ExpMaxMWh.Value));
            }
            else
            {
                Adapter.InsertCommand.Parameters[14].Value = System.DBNull.Value;
            }
            if ((ImpOnMWh.HasValue == true))
            {
                Adapter.InsertCommand.Parameters[15].Value = ((float)(ImpOnMWh.Value));
            }
            else
            {
                Adapter.InsertCommand.Parameters[15].Value = System.DBNull.Value;
            }
            if ((ExpOnMWh.HasValue == true))
            {
                Adapter.InsertCommand.Parameters[16].Value = ((float)(ExpOnMWh.Value));
            }
            else
            {
                Adapter.InsertCommand.Parameters[16].Value = System.DBNull.Value;
            }
            if ((ImpMidMWh.HasValue == true))
            {
                Adapter.InsertCommand.Parameters[17].Value = ((float)(ImpMidMWh.Value));
            }
            else
            {
                Adapter.InsertCommand.Parameters[17].Value = System.DBNull.Value;
            }
            if ((ExpMidMWh.HasValue == true))
            {
                Adapter.InsertCommand.Parameters[18].Value = ((float)(ExpMidMWh.Value));
            }
            else
            {
                Adapter.InsertCommand.Parameters[18].Value = System.DBNull.Value;
            }
            if ((ImpOffMWh.HasValue == true))
            {
                Adapter.InsertCommand.Parameters[19].Value = ((float)(ImpOffMWh.Value));
            }
            else
            {
                Adapter.InsertCommand.Parameters[19].Value = System.DBNull.Value;
            }
            if ((ExpOffMWh.HasValue == true))
            {
                Adapter.InsertCommand.Parameters[20].Value = ((float)(ExpOffMWh.Value));
            }
            else
            {
                Adapter.InsertCommand.Parameters[20].Value = System.DBNull.Value;
            }
            // ImpNoTOU and ExpNoTOU take parameters 21 and 22, right after the off-period pair.
            // Adding a column anywhere in this sequence would shift every later index.
            if ((ImpNoTOU.HasValue == true))
            {
                Adapter.InsertCommand.Parameters[21].Value = ((float)(ImpNoTOU.Value));
            }
            else
            {
                Adapter.InsertCommand.Parameters[21].Value = System.DBNull.Value;
            }
            if ((ExpNoTOU.HasValue == true))
            {
                Adapter.InsertCommand.Parameters[22].Value = ((float)(ExpNoTOU.Value));
            }
            else
            {
                Adapter.InsertCommand.Parameters[22].Value = System.DBNull.Value;
            }
            // MaxMWD, OnMWD, OffMWD and MWDNoTOU fill 23 to 26. Unlike the MWh block, there is no
            // Mid value in this group.
            if ((MaxMWD.HasValue == true))
            {
                Adapter.InsertCommand.Parameters[23].Value = ((float)(MaxMWD.Value));
            }
            else
            {
                Adapter.InsertCommand.Parameters[23].Value = System.DBNull.Value;
            }
            if ((OnMWD.HasValue == true))
            {
                Adapter.InsertCommand.Parameters[24].Value = ((float)(OnMWD.Value));
            }
            else
            {
                Adapter.InsertCommand.Parameters[24].Value = System.DBNull.Value;
            }
            if ((OffMWD.HasValue == true))
            {
                Adapter.InsertCommand.Parameters[25].Value = ((float)(OffMWD.Value));
            }
            else
            {
                Adapter.InsertCommand.Parameters[25].Value = System.DBNull.Value;
            }
            if ((MWDNoTOU.HasValue == true))
            {
                Adapter.InsertCommand.Parameters[26].Value = ((float)(MWDNoTOU.Value));
            }
            else
            {
                Adapter.InsertCommand.Parameters[26].Value = System.DBNull.Value;
            }
            // The _ACCUM values start at parameter 27 and run as import/export pairs for Max, On,
            // Mid and Off, ending at parameter 34.
            if ((ImpMaxMWh_ACCUM.HasValue == true))
            {
                Adapter.InsertCommand.Parameters[27].Value = ((float)(ImpMaxMWh_ACCUM.Value));
            }
            else
            {
                Adapter.InsertCommand.Parameters[27].Value = System.DBNull.Value;
            }
            if ((ExpMaxMWh_ACCUM.HasValue == true))
            {
                Adapter.InsertCommand.Parameters[28].Value = ((float)(ExpMaxMWh_ACCUM.Value));
            }
            else
            {
                Adapter.InsertCommand.Parameters[28].Value = System.DBNull.Value;
            }
            if ((ImpOnMWh_ACCUM.HasValue == true))
            {
                Adapter.InsertCommand.Parameters[29].Value = ((float)(ImpOnMWh_ACCUM.Value));
            }
            else
            {
                Adapter.InsertCommand.Parameters[29].Value = System.DBNull.Value;
            }
            if ((ExpOnMWh_ACCUM.HasValue == true))
            {
                Adapter.InsertCommand.Parameters[30].Value = ((float)(ExpOnMWh_ACCUM.Value));
            }
            else
            {
                Adapter.InsertCommand.Parameters[30].Value = System.DBNull.Value;
            }
            if ((ImpMidMWh_ACCUM.HasValue == true))
            {
                Adapter.InsertCommand.Parameters[31].Value = ((float)(ImpMidMWh_ACCUM.Value));
            }
            else
            {
                Adapter.InsertCommand.Parameters[31].Value = System.DBNull.Value;
            }
            if ((ExpMidMWh_ACCUM.HasValue == true))
            {
                Adapter.InsertCommand.Parameters[32].Value = ((float)(ExpMidMWh_ACCUM.Value));
            }
            else
            {
                Adapter.InsertCommand.Parameters[32].Value = System.DBNull.Value;
            }
            if ((ImpOffMWh_ACCUM.HasValue == true))
            {
                Adapter.InsertCommand.Parameters[33].Value = ((float)(ImpOffMWh_ACCUM.Value));
            }
            else
            {
                Adapter.InsertCommand.Parameters[33].Value = System.DBNull.Value;
            }
            if ((ExpOffMWh_ACCUM.HasValue == true))
            {
                Adapter.InsertCommand.Parameters[34].Value = ((float)(ExpOffMWh_ACCUM.Value));
            }
            else
            {
                Adapter.InsertCommand.Parameters[34].Value = System.DBNull.Value;
            }
            // Parameters 35 to 38 take the three _DMD values and then MVarD.
            if ((MaxMWD_DMD.HasValue == true))
            {
                Adapter.InsertCommand.Parameters[35].Value = ((float)(MaxMWD_DMD.Value));
            }
            else
            {
                Adapter.InsertCommand.Parameters[35].Value = System.DBNull.Value;
            }
            if ((OnMWD_DMD.HasValue == true))
            {
                Adapter.InsertCommand.Parameters[36].Value = ((float)(OnMWD_DMD.Value));
            }
            else
            {
                Adapter.InsertCommand.Parameters[36].Value = System.DBNull.Value;
            }
            if ((OffMWD_DMD.HasValue == true))
            {
                Adapter.InsertCommand.Parameters[37].Value = ((float)(OffMWD_DMD.Value));
            }
            else
            {
                Adapter.InsertCommand.Parameters[37].Value = System.DBNull.Value;
            }
            if ((MVarD.HasValue == true))
            {
                Adapter.InsertCommand.Parameters[38].Value = ((float)(MVarD.Value));
            }
            else
            {
                Adapter.InsertCommand.Parameters[38].Value = System.DBNull.Value;
            }
            // Parameters 39 to 57 carry the cost figures, IncrementalCost through HourlyAdderCost.
            // Each one is sent as a float when present and as DBNull when absent.
            if ((IncrementalCost.HasValue == true))
            {
                Adapter.InsertCommand.Parameters[39].Value = ((float)(IncrementalCost.Value));
            }
            else
            {
                Adapter.InsertCommand.Parameters[39].Value = System.DBNull.Value;
            }
            if ((MaxDemandCost.HasValue == true))
            {
                Adapter.InsertCommand.Parameters[40].Value = ((float)(MaxDemandCost.Value));
            }
            else
            {
                Adapter.InsertCommand.Parameters[40].Value = System.DBNull.Value;
            }
            if ((OnDemandCost.HasValue == true))
            {
                Adapter.InsertCommand.Parameters[41].Value = ((float)(OnDemandCost.Value));
            }
            else
            {
                Adapter.InsertCommand.Parameters[41].Value = System.DBNull.Value;
            }
            if ((OffDemandCost.HasValue == true))
            {
                Adapter.InsertCommand.Parameters[42].Value = ((float)(OffDemandCost.Value));
            }
            else
            {
                Adapter.InsertCommand.Parameters[42].Value = System.DBNull.Value;
            }
            if ((DailyBaseCost.HasValue == true))
            {
                Adapter.InsertCommand.Parameters[43].Value = ((float)(DailyBaseCost.Value));
            }
            else
            {
                Adapter.InsertCommand.Parameters[43].Value = System.DBNull.Value;
            }
            if ((ImpWheelingCost.HasValue == true))
            {
                Adapter.InsertCommand.Parameters[44].Value = ((float)(ImpWheelingCost.Value));
            }
            else
            {
                Adapter.InsertCommand.Parameters[44].Value = System.DBNull.Value;
            }
            if ((ExpWheelingCost.HasValue == true))
            {
                Adapter.InsertCommand.Parameters[45].Value = ((float)(ExpWheelingCost.Value));
            }
            else
            {
                Adapter.InsertCommand.Parameters[45].Value = System.DBNull.Value;
            }
            if ((MvarDCost.HasValue == true))
            {
                Adapter.InsertCommand.Parameters[46].Value = ((float)(MvarDCost.Value));
            }
            else
            {
                Adapter.InsertCommand.Parameters[46].Value = System.DBNull.Value;
            }
            if ((ImpPFCost.HasValue == true))
            {
                Adapter.InsertCommand.Parameters[47].Value = ((float)(ImpPFCost.Value));
            }
            else
            {
                Adapter.InsertCommand.Parameters[47].Value = System.DBNull.Value;
            }
            if ((ExpPFCost.HasValue == true))
            {
                Adapter.InsertCommand.Parameters[48].Value = ((float)(ExpPFCost.Value));
            }
            else
            {
                Adapter.InsertCommand.Parameters[48].Value = System.DBNull.Value;
            }
            if ((FuelCost.HasValue == true))
            {
                Adapter.InsertCommand.Parameters[49].Value = ((float)(FuelCost.Value));
            }
            else
            {
                Adapter.InsertCommand.Parameters[49].Value = System.DBNull.Value;
            }
            if ((TariffCost.HasValue == true))
            {
                Adapter.InsertCommand.Parameters[50].Value = ((float)(TariffCost.Value));
            }
            else
            {
                Adapter.InsertCommand.Parameters[50].Value = System.DBNull.Value;
            }
            if ((ImpMWhCost.HasValue == true))
            {
                Adapter.InsertCommand.Parameters[51].Value = ((float)(ImpMWhCost.Value));
            }
            else
            {
                Adapter.InsertCommand.Parameters[51].Value = System.DBNull.Value;
            }
            if ((ExpMWhCost.HasValue == true))
            {
                Adapter.InsertCommand.Parameters[52].Value = ((float)(ExpMWhCost.Value));
            }
            else
            {
                Adapter.InsertCommand.Parameters[52].Value = System.DBNull.Value;
            }
            if ((ImpUD1Cost.HasValue == true))
            {
                Adapter.InsertCommand.Parameters[53].Value = ((float)(ImpUD1Cost.Value));
            }
            else
            {
                Adapter.InsertCommand.Parameters[53].Value = System.DBNull.Value;
            }
            if ((ExpUD1Cost.HasValue == true))
            {
                Adapter.InsertCommand.Parameters[54].Value = ((float)(ExpUD1Cost.Value));
            }
            else
            {
                Adapter.InsertCommand.Parameters[54].Value = System.DBNull.Value;
            }
            if ((UD2Cost.HasValue == true))
            {
                Adapter.InsertCommand.Parameters[55].Value = ((float)(UD2Cost.Value));
            }
            else
            {
                Adapter.InsertCommand.Parameters[55].Value = System.DBNull.Value;
            }
            if ((UD3Cost.HasValue == true))
            {
                Adapter.InsertCommand.Parameters[56].Value = ((float)(UD3Cost.Value));
            }
            else
            {
                Adapter.InsertCommand.Parameters[56].Value = System.DBNull.Value;
            }
            if ((HourlyAdderCost.HasValue == true))
            {
                Adapter.InsertCommand.Parameters[57].Value = ((float)(HourlyAdderCost.Value));
            }
            else
            {
                Adapter.InsertCommand.Parameters[57].Value = System.DBNull.Value;
            }
            // ScheduleType and ScheduleModel are text columns placed between the float blocks at
            // 58 and 59, so they use the null-reference check instead of HasValue.
            if ((ScheduleType == null))
            {
                Adapter.InsertCommand.Parameters[58].Value = System.DBNull.Value;
            }
            else
            {
                Adapter.InsertCommand.Parameters[58].Value = ((string)(ScheduleType));
            }
            if ((ScheduleModel == null))
            {
                Adapter.InsertCommand.Parameters[59].Value = System.DBNull.Value;
            }
            else
            {
                Adapter.InsertCommand.Parameters[59].Value = ((string)(ScheduleModel));
            }
            // The five UD_VA values fill the last parameters, 60 to 64. Index 64 is the highest
            // one used, so the command must define at least 65 parameters, because indexing past
            // the end of the collection throws.
            if ((UD_VA1.HasValue == true))
            {
                Adapter.InsertCommand.Parameters[60].Value = ((float)(UD_VA1.Value));
            }
            else
            {
                Adapter.InsertCommand.Parameters[60].Value = System.DBNull.Value;
            }
            if ((UD_VA2.HasValue == true))
            {
                Adapter.InsertCommand.Parameters[61].Value = ((float)(UD_VA2.Value));
            }
            else
            {
                Adapter.InsertCommand.Parameters[61].Value = System.DBNull.Value;
            }
            if ((UD_VA3.HasValue == true))
            {
                Adapter.InsertCommand.Parameters[62].Value = ((float)(UD_VA3.Value));
            }
            else
            {
                Adapter.InsertCommand.Parameters[62].Value = System.DBNull.Value;
            }
            if ((UD_VA4.HasValue == true))
            {
                Adapter.InsertCommand.Parameters[63].Value = ((float)(UD_VA4.Value));
            }
            else
            {
                Adapter.InsertCommand.Parameters[63].Value = System.DBNull.Value;
            }
            if ((UD_VA5.HasValue == true))
            {
                Adapter.InsertCommand.Parameters[64].Value = ((float)(UD_VA5.Value));
            }
            else
            {
                Adapter.InsertCommand.Parameters[64].Value = System.DBNull.Value;
            }
            // The state is captured before opening so the finally block can restore it. A
            // connection the caller already opened stays open after the insert, and one that was
            // closed is closed again.
            ConnectionState previousConnectionState = Adapter.InsertCommand.Connection.State;
            // ConnectionState is a flags enum, so this test masks out the Open bit. Any state
            // without that bit, such as Closed, leads to Open being called.
            if (((Adapter.InsertCommand.Connection.State & ConnectionState.Open) != ConnectionState.Open))
            {
                // Opening here borrows the connection for this one statement and is paired with
                // the Close in the finally block.
                Adapter.InsertCommand.Connection.Open();
            }
            int returnValue;
            // The statement runs inside try so the connection cleanup still happens when the
            // insert fails. The exception itself is not caught here and still reaches the caller.
            try
            {
                // ExecuteNonQuery returns the row count the provider reports for the insert
                // statement, and that count becomes this method's result.
                returnValue = Adapter.InsertCommand.ExecuteNonQuery();
            }
            finally
            {
                // Only a connection that was Closed before the call is closed here. Worked case:
                // if the previous state was Open, the call neither opens nor closes the
                // connection; if it was Closed, the connection is opened above and closed here,
                // even if the insert threw.
                if ((previousConnectionState == ConnectionState.Closed))
                {
                    Adapter.InsertCommand.Connection.Close();
                }
            }
            // The value is returned only after the finally block has run, so the connection is
            // already back in its earlier state.
            return returnValue;
        }

        /// <summary>
        /// Copies an IEAHourlySummaryRow into the value-based overload, column by column in the
        /// same order. For each nullable column it calls the row's matching IsXNull method and
        /// passes null instead of reading the property, so the property of a null column is never
        /// read. Any exception, from a missing required value, a parameter error or a database
        /// failure, is caught and turned into a return of 0. Callers therefore see 0 both for a
        /// failed insert and for a statement that affected no rows, and the exception details are
        /// lost.
        /// </summary>
        public virtual int Insert(IEAHourlySummaryRow s)
        {
            // Typed null locals give each conditional expression a nullable type, so the null
            // branch and the row's value branch combine into Int16?, int? or float? to match the
            // target parameter. The string columns can use a bare null because string already
            // accepts it.
            Int16? tou = null;
            int? quality = null;
            // One float? null serves every float column below. It is never assigned, so it always
            // stays null.
            float? nullValue = null;

            // The try covers the whole call, including reading the row's properties, so an
            // exception raised by the row object itself also ends in a return of 0.
            try
            {
                // ElementID, ScheduleName, MType and AtTime are passed without an IsXNull check.
                // If one of the three required strings is null, the other overload throws
                // ArgumentNullException, which the catch below turns into 0. Worked case: a row
                // whose IsTOUNull() is true and whose Quality is 5 passes tou and 5, which end up
                // as DBNull in parameter 6 and the int 5 in parameter 10.
                return Insert(s.ElementID, s.ScheduleName,
                              s.IsMeterNameNull()  ? null  : s.MeterName, s.MType, s.AtTime,
                              s.IsSeasonNull()     ? null  : s.Season,
                              s.IsTOUNull()        ? tou   : s.TOU,
                              s.IsAreaNull()       ? null  : s.Area,
                              s.IsZoneNull()       ? null  : s.Zone,
                              s.IsRegionNull()     ? null  : s.Region,
                              s.IsQualityNull()    ? quality   : s.Quality,

                              s.IsImpMWhTotalNull()? nullValue : s.ImpMWhTotal,
                              s.IsExpMWhTotalNull()? nullValue : s.ExpMWhTotal,
                              s.IsImpMaxMWhNull()  ? nullValue : s.ImpMaxMWh,
                              s.IsExpMaxMWhNull()  ? nullValue : s.ExpMaxMWh,
                              s.IsImpOnMWhNull()   ? nullValue : s.ImpOnMWh,
                              s.IsExpOnMWhNull()   ? nullValue : s.ExpOnMWh,
                              s.IsImpMidMWhNull()  ? nullValue : s.ImpMidMWh,
                              s.IsExpMidMWhNull()  ? nullValue : s.ExpMidMWh,
                              s.IsImpOffMWhNull()  ? nullValue : s.ImpOffMWh,
                              s.IsExpOffMWhNull()  ? nullValue : s.ExpOffMWh,
                              s.IsImpNoTOUNull()   ? nullValue : s.ImpNoTOU,
                              s.IsExpNoTOUNull()   ? nullValue : s.ExpNoTOU,
                              s.IsMaxMWDNull()     ? nullValue : s.MaxMWD,
                              s.IsOnMWDNull()      ? nullValue : s.OnMWD,
                              s.IsOffMWDNull()     ? nullValue : s.OffMWD,
                              s.IsMWDNoTOUNull()   ? nullValue : s.MWDNoTOU,
                              s.IsImpMaxMWh_ACCUMNull()? nullValue : s.ImpMaxMWh_ACCUM,
                              s.IsExpMaxMWh_ACCUMNull()? nullValue : s.ExpMaxMWh_ACCUM,
                              s.IsImpOnMWh_ACCUMNull() ? nullValue : s.ImpOnMWh_ACCUM,
                              s.IsExpOnMWh_ACCUMNull() ? nullValue : s.ExpOnMWh_ACCUM,
                              s.IsImpMidMWh_ACCUMNull()? nullValue : s.ImpMidMWh_ACCUM,
                              s.IsExpMidMWh_ACCUMNull()? nullValue : s.ExpMidMWh_ACCUM,
                              s.IsImpOffMWh_ACCUMNull()? nullValue : s.ImpOffMWh_ACCUM,
                              s.IsExpOffMWh_ACCUMNull()? nullValue : s.ExpOffMWh_ACCUM,
                              s.IsMaxMWD_DMDNull()     ? nullValue : s.MaxMWD_DMD,
                              s.IsOnMWD_DMDNull()      ? nullValue : s.OnMWD_DMD,
                              s.IsOffMWD_DMDNull()     ? nullValue : s.OffMWD_DMD,
                              s.IsMVarDNull()          ? nullValue : s.MVarD,

                              s.IsIncrementalCostNull()? nullValue : s.IncrementalCost,
                              s.IsMaxDemandCostNull()  ? nullValue : s.MaxDemandCost,
                              s.IsOnDemandCostNull()   ? nullValue : s.OnDemandCost,
                              s.IsOffDemandCostNull()  ? nullValue : s.OffDemandCost,
                              s.IsDailyBaseCostNull()  ? nullValue : s.DailyBaseCost,
                              s.IsImpWheelingCostNull()? nullValue : s.ImpWheelingCost,
                              s.IsExpWheelingCostNull()? nullValue : s.ExpWheelingCost,
                              s.IsMvarDCostNull()      ? nullValue : s.MvarDCost,
                              s.IsImpPFCostNull()      ? nullValue : s.ImpPFCost,
                              s.IsExpPFCostNull()      ? nullValue : s.ExpPFCost,
                              s.IsFuelCostNull()       ? nullValue : s.FuelCost,
                              s.IsTariffCostNull()     ? nullValue : s.TariffCost,
                              s.IsImpMWhCostNull()     ? nullValue : s.ImpMWhCost,
                              s.IsExpMWhCostNull()     ? nullValue : s.ExpMWhCost,
                              s.IsImpUD1CostNull()     ? nullValue : s.ImpUD1Cost,
                              s.IsExpUD1CostNull()     ? nullValue : s.ExpUD1Cost,
                              s.IsUD2CostNull()        ? nullValue : s.UD2Cost,
                              s.IsUD3CostNull()        ? nullValue : s.UD3Cost,
                              s.IsHourlyAdderCostNull()? nullValue : s.HourlyAdderCost,
                              s.IsScheduleTypeNull()   ? null     : s.ScheduleType,
                              s.IsScheduleModelNull()  ? null     : s.ScheduleModel,

                              s.IsUD_VA1Null()         ? nullValue : s.UD_VA1,
                              s.IsUD_VA2Null()         ? nullValue : s.UD_VA2,
                              s.IsUD_VA3Null()         ? nullValue : s.UD_VA3,
                              s.IsUD_VA4Null()         ? nullValue : s.UD_VA4,
                              s.IsUD_VA5Null()         ? nullValue : s.UD_VA5);
            }
            catch (Exception)
            {
                // Every exception type is swallowed here and reported as 0, the same result as an
                // insert that affected nothing. A caller that needs the reason for a failure has
                // to call the value-based overload directly.
                return 0;
            }
        }
    }
}

/*
 * Declares the contract for one hourly summary row, shaped like a typed System.Data row so callers
 * can handle summary records without a concrete DataRow class. Most columns come in threes: a
 * property holding the value, an IsXNull method to test for a database null and a SetXNull method
 * to store one. The value properties use non-nullable types such as float, short and DateTime, so
 * the null state cannot pass through them and must be read and written through the paired methods.
 * RowState and Delete expose the row's change-tracking state to callers.
 */
using System;
using System.Data;

namespace ZentaRa
{
    /// <summary>
    /// Nothing here ties a property to its null pair; the link between, say, Season, IsSeasonNull
    /// and SetSeasonNull rests only on matching names, so a new column needs all three members
    /// added together.
    /// </summary>
    public interface IEAHourlySummaryRow
    {

        /// <summary>
        /// DataRowState from System.Data has the values Detached, Unchanged, Added, Deleted and
        /// Modified, so callers can tell a new or edited row from an untouched one when deciding
        /// what to write back.
        /// </summary>
        DataRowState RowState { get; }
        /// <summary>
        /// Declared with no arguments or result; what happens to the row, and whether RowState
        /// changes afterwards, is left to the implementing class.
        /// </summary>
        void Delete();

        /// <summary>
        /// ElementID, ScheduleName and MType have no IsXNull or SetXNull pair, so through this
        /// interface they can only be given string values and there is no declared way to test or
        /// mark them as database null.
        /// </summary>
        string ElementID
        {
            get;
            set;
        }

        string ScheduleName
        {
            get;
            set;
        }

        /// <summary>
        /// MeterName is a string, which can hold null itself, yet it still has its own null pair;
        /// go by IsMeterNameNull rather than testing the property for null, as the interface does
        /// not say the two agree.
        /// </summary>
        bool IsMeterNameNull();
        void SetMeterNameNull();
        string MeterName // nvchar
        {
            get;
            set;
        }

        string MType
        {
            get; 
            set;
        }

        /// <summary>
        /// DateTime is a value type with no null value, so a missing time can only be detected with
        /// IsAtTimeNull; read AtTime after that check.
        /// </summary>
        bool IsAtTimeNull();
        void SetAtTimeNull();
        System.DateTime AtTime //datetime2(0)   Local Time
        {
            get;
            set;
        }

        bool IsSeasonNull();
        void SetSeasonNull();
        string Season // char(1)
        {
            get;
            set;
        }

        bool IsTOUNull();
        void SetTOUNull();
        /// <summary>
        /// Declared as short, so a stored code must fit in -32768 to 32767; IsTOUNull separates a
        /// missing code from one set to 0, and 0 is not among the listed codes.
        /// </summary>
        short TOU // int  '1-offpeak, 2-mid, 3-peak
        {
            get;
            set;
        }

        bool IsAreaNull();
        void SetAreaNull();
        /// <summary>
        /// Area, Zone and Region share the same declared column format, so a value valid for one
        /// has the same shape as for the others; each still has its own null pair.
        /// </summary>
        string Area // nvarchar  '6char-ANI-zone, RTO or EIA area code
        {
            get;
            set;
        }

        bool IsZoneNull();
        void SetZoneNull();
        string Zone // nvarchar '6char-ANI-zone, RTO or EIA area code
        {
            get;
            set;
        }

        bool IsRegionNull();
        void SetRegionNull();
        string Region // nvarchar '6char-ANI-zone, RTO or EIA area code
        {
            get;
            set;
        }

        bool IsQualityNull();
        void SetQualityNull();
        /// <summary>
        /// Quality is an int with its own null pair, so an unset quality is told apart from a
        /// stored 0 only by IsQualityNull.
        /// </summary>
        int Quality // chkquality is not null, 
        {
            get;
            set;
        }

        /// <summary>
        /// The values from here on are float, matching the single-precision real type in their
        /// comments; float keeps about seven significant digits, so sums of many small values can
        /// lose their lowest digits.
        /// </summary>
        bool IsImpMWhTotalNull();
        void SetImpMWhTotalNull();
        float ImpMWhTotal //real
        {
            get;
            set;
        }

        bool IsExpMWhTotalNull();
        void SetExpMWhTotalNull();
        float ExpMWhTotal // real
        {
            get;
            set;
        }

        /// <summary>
        /// Imp and Exp members come in matched pairs, such as ImpMaxMWh with ExpMaxMWh, each side
        /// with separate null state, so one side can hold a value while the other is null.
        /// </summary>
        bool IsImpMaxMWhNull();
        void SetImpMaxMWhNull();
        float ImpMaxMWh // real
        {
            get;
            set;
        }

        bool IsExpMaxMWhNull();
        void SetExpMaxMWhNull();
        float ExpMaxMWh //real
        {
            get;
            set;
        }

        /// <summary>
        /// On, Mid and Off members repeat for Imp and Exp; the demand members further down have On
        /// and Off but no Mid variant.
        /// </summary>
        bool IsImpOnMWhNull();
        void SetImpOnMWhNull();
        float ImpOnMWh // real
        {
            get;
            set;
        }

        bool IsExpOnMWhNull();
        void SetExpOnMWhNull();
        float ExpOnMWh // real
        {
            get;
            set;
        }

        bool IsImpMidMWhNull();
        void SetImpMidMWhNull();
        float ImpMidMWh // real
        {
            get;
            set;
        }

        bool IsExpMidMWhNull();
        void SetExpMidMWhNull();
        float ExpMidMWh // real
        {
            get;
            set;
        }

        bool IsImpOffMWhNull();
        void SetImpOffMWhNull();
        float ImpOffMWh // real
        {
            get;
            set;
        }

        bool IsExpOffMWhNull();
        void SetExpOffMWhNull();
        float ExpOffMWh // real
        {
            get;
            set;
        }

        bool IsImpNoTOUNull();
        void SetImpNoTOUNull();
        float ImpNoTOU //real
        {
            get;
            set;
        }

        bool IsExpNoTOUNull();
        void SetExpNoTOUNull();
        float ExpNoTOU // real
        {
            get;
            set;
        }

        /// <summary>
        /// MaxMWD, OnMWD, OffMWD and MWDNoTOU form a demand group that recurs with a _DMD suffix
        /// below, though MWDNoTOU has no _DMD counterpart.
        /// </summary>
        bool IsMaxMWDNull();
        void SetMaxMWDNull();
        float MaxMWD //real
        {
            get;
            set;
        }

        bool IsOnMWDNull();
        void SetOnMWDNull();
        float OnMWD // real
        {
            get;
            set;
        }

        bool IsOffMWDNull();
        void SetOffMWDNull();
        float OffMWD // real
        {
            get;
            set;
        }

        bool IsMWDNoTOUNull();
        void SetMWDNoTOUNull();
        float MWDNoTOU // real
        {
            get;
            set;
        }

        /// <summary>
        /// The _ACCUM members mirror the Max, On, Mid and Off Imp and Exp pairs above; there is no
        /// _ACCUM form of the Total or NoTOU members.
        /// </summary>
        bool IsImpMaxMWh_ACCUMNull();
        void SetImpMaxMWh_ACCUMNull();
        float ImpMaxMWh_ACCUM // real
        {
            get;
            set;
        }

        bool IsExpMaxMWh_ACCUMNull();
        void SetExpMaxMWh_ACCUMNull();
        float ExpMaxMWh_ACCUM //real
        {
            get;
            set;
        }

        bool IsImpOnMWh_ACCUMNull();
        void SetImpOnMWh_ACCUMNull();
        float ImpOnMWh_ACCUM // real
        {
            get;
            set;
        }

        bool IsExpOnMWh_ACCUMNull();
        void SetExpOnMWh_ACCUMNull();
        float ExpOnMWh_ACCUM // real
        {
            get;
            set;
        }

        bool IsImpMidMWh_ACCUMNull();
        void SetImpMidMWh_ACCUMNull();
        float ImpMidMWh_ACCUM // real
        {
            get;
            set;
        }

        bool IsExpMidMWh_ACCUMNull();
        void SetExpMidMWh_ACCUMNull();
        float ExpMidMWh_ACCUM // real
        {
            get;
            set;
        }

        bool IsImpOffMWh_ACCUMNull();
        void SetImpOffMWh_ACCUMNull();
        float ImpOffMWh_ACCUM // real
        {
            get;
            set;
        }

        bool IsExpOffMWh_ACCUMNull();
        void SetExpOffMWh_ACCUMNull();
        float ExpOffMWh_ACCUM //real
        {
            get;
            set;
        }

        bool IsMaxMWD_DMDNull();
        void SetMaxMWD_DMDNull();
        float MaxMWD_DMD // real
        {
            get;
            set;
        }

        bool IsOnMWD_DMDNull();
        void SetOnMWD_DMDNull();
        float OnMWD_DMD // real
        {
            get;
            set;
        }

        bool IsOffMWD_DMDNull();
        void SetOffMWD_DMDNull();
        float OffMWD_DMD // real
        {
            get;
            set;
        }

        bool IsMVarDNull();
        void SetMVarDNull();
        float MVarD //real
        {
            get;
            set;
        }


        /// <summary>
        /// Cost members run from here to HourlyAdderCost, each a float with a null pair; Imp and
        /// Exp pairs appear only for Wheeling, PF, MWh and UD1, while MvarDCost, UD2Cost and
        /// UD3Cost stand alone.
        /// </summary>
        bool IsIncrementalCostNull();
        void SetIncrementalCostNull();
        float IncrementalCost // real
        {
            get;
            set;
        }

        bool IsMaxDemandCostNull();
        void SetMaxDemandCostNull();
        float MaxDemandCost // real
        {
            get;
            set;
        }

        bool IsOnDemandCostNull();
        void SetOnDemandCostNull();
        float OnDemandCost // real
        {
            get;
            set;
        }

        bool IsOffDemandCostNull();
        void SetOffDemandCostNull();
        float OffDemandCost // real
        {
            get;
            set;
        }

        bool IsDailyBaseCostNull();
        void SetDailyBaseCostNull();
        float DailyBaseCost // real
        {
            get;
            set;
        }

        bool IsImpWheelingCostNull();
        void SetImpWheelingCostNull();
        float ImpWheelingCost // real
        {
            get;
            set;
        }

        bool IsExpWheelingCostNull();
        void SetExpWheelingCostNull();
        float ExpWheelingCost // real
        {
            get;
            set;
        }

        bool IsMvarDCostNull();
        void SetMvarDCostNull();
        float MvarDCost // real
        {
            get;
            set;
        }

        bool IsImpPFCostNull();
        void SetImpPFCostNull();
        float ImpPFCost // real
        {
            get;
            set;
        }

        bool IsExpPFCostNull();
        void SetExpPFCostNull();
        float ExpPFCost //real
        {
            get;
            set;
        }

        bool IsFuelCostNull();
        void SetFuelCostNull();
        float FuelCost // real
        {
            get;
            set;
        }

        bool IsTariffCostNull();
        void SetTariffCostNull();
        float TariffCost // real
        {
            get;
            set;
        }

        bool IsImpMWhCostNull();
        void SetImpMWhCostNull();
        float ImpMWhCost // real
        {
            get;
            set;
        }

        bool IsExpMWhCostNull();
        void SetExpMWhCostNull();
        float ExpMWhCost // real
        {
            get;
            set;
        }

        bool IsImpUD1CostNull();
        void SetImpUD1CostNull();
        float ImpUD1Cost // real
        {
            get;
            set;
        }

        bool IsExpUD1CostNull();
        void SetExpUD1CostNull();
        float ExpUD1Cost // real
        {
            get;
            set;
        }

        bool IsUD2CostNull();
        void SetUD2CostNull();
        float UD2Cost // real
        {
            get;
            set;
        }

        bool IsUD3CostNull();
        void SetUD3CostNull();
        float UD3Cost // real
        {
            get;
            set;
        }

        bool IsHourlyAdderCostNull();
        void SetHourlyAdderCostNull();
        float HourlyAdderCost // real
        {
            get;
            set;
        }

        /// <summary>
        /// ScheduleType and ScheduleModel are char(1) strings here rather than the ScheduleType and
        /// ScheduleModel enums, so any conversion between the one-character code and an enum
        /// happens outside this interface.
        /// </summary>
        bool IsScheduleTypeNull();
        void SetScheduleTypeNull();
        string ScheduleType // char(1)
        {
            get;
            set;
        }

        bool IsScheduleModelNull();
        void SetScheduleModelNull();
        string ScheduleModel // char(1)
        {
            get;
            set;
        }

        /// <summary>
        /// UD_VA1 to UD_VA5 are five float slots, each with its own null pair; the interface gives
        /// them no meaning, so any use must be agreed by the code that fills and reads them.
        /// </summary>
        bool IsUD_VA1Null();
        void SetUD_VA1Null();
        float UD_VA1 // real
        {
            get;
            set;
        }


        bool IsUD_VA2Null();
        void SetUD_VA2Null();
        float UD_VA2 // real
        {
            get;
            set;
        }


        bool IsUD_VA3Null();
        void SetUD_VA3Null();
        float UD_VA3 // real
        {
            get;
            set;
        }


        bool IsUD_VA4Null();
        void SetUD_VA4Null();
        float UD_VA4 // real
        {
            get;
            set;
        }


        bool IsUD_VA5Null();
        void SetUD_VA5Null();
        float UD_VA5 // real
        {
            get;
            set;
        }
    }
}

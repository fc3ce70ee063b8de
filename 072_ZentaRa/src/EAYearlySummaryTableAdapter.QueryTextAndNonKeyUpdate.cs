#pragma warning disable 1591

namespace ZentaRa {
    
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    public partial class EAYearlySummaryTableAdapter : global::System.ComponentModel.Component {
        
        /// <summary>
        /// Column list for select text; the pieces are joined with no separator, so a name split
        /// across two pieces (Quali + ty) is still one name, and any edit must keep each comma and
        /// space at the joins. The list has no ScheduleType, ScheduleModel or UD_VA1 to UD_VA5,
        /// although Update takes all of them, so rows selected with it carry none of those columns.
        /// </summary>
        private static readonly string _SelectColumns = "ElementID, ScheduleName, MeterName, MType, AtTime, Season, TOU, Area, Zone, Region, Quali" +
            "ty, ImpMWhTotal, ExpMWhTotal, ImpMaxMWh, ExpMaxMWh, ImpOnMWh, ExpOnMWh, ImpMidM" +
            "Wh, ExpMidMWh, ImpOffMWh, ExpOffMWh, ImpNoTOU, ExpNoTOU, MaxMWD, OnMWD, OffMWD," +
            " MWDNoTOU, ImpMaxMWh_ACCUM, ExpMaxMWh_ACCUM, ImpOnMWh_ACCUM, ExpOnMWh_ACCUM, Im" +
            "pMidMWh_ACCUM, ExpMidMWh_ACCUM, ImpOffMWh_ACCUM, ExpOffMWh_ACCUM, MaxMWD_DMD, On" +
            "MWD_DMD, OffMWD_DMD, MVarD, IncrementalCost, MaxDemandCost, OnDemandCost, OffDem" +
            "andCost, DailyBaseCost, ImpWheelingCost, ExpWheelingCost, MvarDCost, ImpPFCost, " +
            "ExpPFCost, FuelCost, TariffCost, ImpMWhCost, ExpMWhCost, ImpUD1Cost, ExpUD1Cost," +
            " UD2Cost, UD3Cost, HourlyAdderCost";
        
        /// <summary>
        /// Schema-qualified table name; any query text built from it reads dbo.EASummary rather
        /// than a separate yearly table.
        /// </summary>
        private static readonly string _TableName = "dbo.EASummary";
        
        /// <summary>
        /// Daily marker ID, written with a leading double underscore and a -SUM suffix like the
        /// other three markers below.
        /// </summary>
        private static readonly string _DailySummaryId = "__DAILY-SUM";
        
        /// <summary>
        /// Weekly marker ID, in the same form as the daily one.
        /// </summary>
        private static readonly string _WeeklySummaryId = "__WEEKLY-SUM";
        
        /// <summary>
        /// Monthly marker ID, in the same form as the daily one.
        /// </summary>
        private static readonly string _MonthlySummaryId = "__MONTHLY-SUM";
        
        /// <summary>
        /// Yearly marker ID, in the same form as the daily one.
        /// </summary>
        private static readonly string _YearlySummaryId = "__YEARLY-SUM";

        private static readonly string WhereScheduleAnd = "{0} WHERE ScheduleName = '{1}' AND {2}";

        /// <summary>
        /// Same template with a GROUP BY over nine columns. AtTime, Quality and all the measure and
        /// cost columns are not grouped, so under SQL Server's grouping rule the select list in {0}
        /// may name them only inside aggregates such as SUM or MAX; otherwise the server rejects
        /// the query.
        /// </summary>
        private static readonly string WhereScheduleAndGroup = "{0} WHERE ScheduleName = '{1}' AND {2} group by ElementID, ScheduleName, MeterName, MType, Season, TOU, Area, Zone, Region";

        /// <summary>
        /// Private two-value category with explicit numbers, so anything that stores or compares
        /// the integer sees 0 for Viewer and 1 for UsageReport even if the members are reordered.
        /// </summary>
        private enum Category {
            
            Viewer = 0,
            
            UsageReport = 1,
        }
        /// <summary>
        ///Update Method
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Update, true)]
        public virtual int Update(string MeterName, string MType, string Season, System.Nullable<short> TOU, string Area, string Zone, string Region, System.Nullable<int> Quality, System.Nullable<float> ImpMWhTotal, System.Nullable<float> ExpMWhTotal, System.Nullable<float> ImpMaxMWh, System.Nullable<float> ExpMaxMWh, System.Nullable<float> ImpOnMWh, System.Nullable<float> ExpOnMWh, System.Nullable<float> ImpMidMWh, System.Nullable<float> ExpMidMWh, System.Nullable<float> ImpOffMWh, System.Nullable<float> ExpOffMWh, System.Nullable<float> ImpNoTOU, System.Nullable<float> ExpNoTOU, System.Nullable<float> MaxMWD, System.Nullable<float> OnMWD, System.Nullable<float> OffMWD, System.Nullable<float> MWDNoTOU, System.Nullable<float> ImpMaxMWh_ACCUM, System.Nullable<float> ExpMaxMWh_ACCUM, System.Nullable<float> ImpOnMWh_ACCUM, System.Nullable<float> ExpOnMWh_ACCUM, System.Nullable<float> ImpMidMWh_ACCUM, System.Nullable<float> ExpMidMWh_ACCUM, System.Nullable<float> ImpOffMWh_ACCUM, System.Nullable<float> ExpOffMWh_ACCUM, System.Nullable<float> MaxMWD_DMD, System.Nullable<float> OnMWD_DMD, System.Nullable<float> OffMWD_DMD, System.Nullable<float> MVarD, System.Nullable<float> IncrementalCost, System.Nullable<float> MaxDemandCost, System.Nullable<float> OnDemandCost, System.Nullable<float> OffDemandCost, System.Nullable<float> DailyBaseCost, System.Nullable<float> ImpWheelingCost, System.Nullable<float> ExpWheelingCost, System.Nullable<float> MvarDCost, System.Nullable<float> ImpPFCost, System.Nullable<float> ExpPFCost, System.Nullable<float> FuelCost, System.Nullable<float> TariffCost, System.Nullable<float> ImpMWhCost, System.Nullable<float> ExpMWhCost, System.Nullable<float> ImpUD1Cost, System.Nullable<float> ExpUD1Cost, System.Nullable<float> UD2Cost, System.Nullable<float> UD3Cost, System.Nullable<float> HourlyAdderCost, string ScheduleType, string ScheduleModel, System.Nullable<float> UD_VA1, System.Nullable<float> UD_VA2, System.Nullable<float> UD_VA3, System.Nullable<float> UD_VA4, System.Nullable<float> UD_VA5, string Original_ElementID, string Original_ScheduleName, string Original_MeterName, string Original_MType, System.DateTime Original_AtTime, string Original_Season, System.Nullable<short> Original_TOU, string Original_Area, string Original_Zone, string Original_Region, System.Nullable<int> Original_Quality, System.Nullable<float> Original_ImpMWhTotal, System.Nullable<float> Original_ExpMWhTotal, System.Nullable<float> Original_ImpMaxMWh, System.Nullable<float> Original_ExpMaxMWh, System.Nullable<float> Original_ImpOnMWh, System.Nullable<float> Original_ExpOnMWh, System.Nullable<float> Original_ImpMidMWh, System.Nullable<float> Original_ExpMidMWh, System.Nullable<float> Original_ImpOffMWh, System.Nullable<float> Original_ExpOffMWh, System.Nullable<float> Original_ImpNoTOU, System.Nullable<float> Original_ExpNoTOU, System.Nullable<float> Original_MaxMWD, System.Nullable<float> Original_OnMWD, System.Nullable<float> Original_OffMWD, System.Nullable<float> Original_MWDNoTOU, System.Nullable<float> Original_ImpMaxMWh_ACCUM, System.Nullable<float> Original_ExpMaxMWh_ACCUM, System.Nullable<float> Original_ImpOnMWh_ACCUM, System.Nullable<float> Original_ExpOnMWh_ACCUM, System.Nullable<float> Original_ImpMidMWh_ACCUM, System.Nullable<float> Original_ExpMidMWh_ACCUM, System.Nullable<float> Original_ImpOffMWh_ACCUM, System.Nullable<float> Original_ExpOffMWh_ACCUM, System.Nullable<float> Original_MaxMWD_DMD, System.Nullable<float> Original_OnMWD_DMD, System.Nullable<float> Original_OffMWD_DMD, System.Nullable<float> Original_MVarD, System.Nullable<float> Original_IncrementalCost, System.Nullable<float> Original_MaxDemandCost, System.Nullable<float> Original_OnDemandCost, System.Nullable<float> Original_OffDemandCost, System.Nullable<float> Original_DailyBaseCost, System.Nullable<float> Original_ImpWheelingCost, System.Nullable<float> Original_ExpWheelingCost, System.Nullable<float> Original_MvarDCost, System.Nullable<float> Original_ImpPFCost, System.Nullable<float> Original_ExpPFCost, System.Nullable<float> Original_FuelCost, System.Nullable<float> Original_TariffCost, System.Nullable<float> Original_ImpMWhCost, System.Nullable<float> Original_ExpMWhCost, System.Nullable<float> Original_ImpUD1Cost, System.Nullable<float> Original_ExpUD1Cost, System.Nullable<float> Original_UD2Cost, System.Nullable<float> Original_UD3Cost, System.Nullable<float> Original_HourlyAdderCost, string Original_ScheduleType, string Original_ScheduleModel, System.Nullable<float> Original_UD_VA1, System.Nullable<float> Original_UD_VA2, System.Nullable<float> Original_UD_VA3, System.Nullable<float> Original_UD_VA4, System.Nullable<float> Original_UD_VA5) {
            // Arguments are positional. The first two slots and the fifth take Original_ElementID,
            // Original_ScheduleName and Original_AtTime, while the slots between and after them
            // take the caller's new values from MeterName through UD_VA5. Every Original_ value is
            // then passed again in column order for the wider overload's row matching. For
            // example, a caller passing MeterName "M2" with Original_MeterName "M1" sends "M2" in
            // the third slot and "M1" among the matching values. The result is whatever count the
            // wider overload returns.
            return this.Update(Original_ElementID, Original_ScheduleName, MeterName, MType, Original_AtTime, Season, TOU, Area, Zone, Region, Quality, ImpMWhTotal, ExpMWhTotal, ImpMaxMWh, ExpMaxMWh, ImpOnMWh, ExpOnMWh, ImpMidMWh, ExpMidMWh, ImpOffMWh, ExpOffMWh, ImpNoTOU, ExpNoTOU, MaxMWD, OnMWD, OffMWD, MWDNoTOU, ImpMaxMWh_ACCUM, ExpMaxMWh_ACCUM, ImpOnMWh_ACCUM, ExpOnMWh_ACCUM, ImpMidMWh_ACCUM, ExpMidMWh_ACCUM, ImpOffMWh_ACCUM, ExpOffMWh_ACCUM, MaxMWD_DMD, OnMWD_DMD, OffMWD_DMD, MVarD, IncrementalCost, MaxDemandCost, OnDemandCost, OffDemandCost, DailyBaseCost, ImpWheelingCost, ExpWheelingCost, MvarDCost, ImpPFCost, ExpPFCost, FuelCost, TariffCost, ImpMWhCost, ExpMWhCost, ImpUD1Cost, ExpUD1Cost, UD2Cost, UD3Cost, HourlyAdderCost, ScheduleType, ScheduleModel, UD_VA1, UD_VA2, UD_VA3, UD_VA4, UD_VA5, Original_ElementID, Original_ScheduleName, Original_MeterName, Original_MType, Original_AtTime, Original_Season, Original_TOU, Original_Area, Original_Zone, Original_Region, Original_Quality, Original_ImpMWhTotal, Original_ExpMWhTotal, Original_ImpMaxMWh, Original_ExpMaxMWh, Original_ImpOnMWh, Original_ExpOnMWh, Original_ImpMidMWh, Original_ExpMidMWh, Original_ImpOffMWh, Original_ExpOffMWh, Original_ImpNoTOU, Original_ExpNoTOU, Original_MaxMWD, Original_OnMWD, Original_OffMWD, Original_MWDNoTOU, Original_ImpMaxMWh_ACCUM, Original_ExpMaxMWh_ACCUM, Original_ImpOnMWh_ACCUM, Original_ExpOnMWh_ACCUM, Original_ImpMidMWh_ACCUM, Original_ExpMidMWh_ACCUM, Original_ImpOffMWh_ACCUM, Original_ExpOffMWh_ACCUM, Original_MaxMWD_DMD, Original_OnMWD_DMD, Original_OffMWD_DMD, Original_MVarD, Original_IncrementalCost, Original_MaxDemandCost, Original_OnDemandCost, Original_OffDemandCost, Original_DailyBaseCost, Original_ImpWheelingCost, Original_ExpWheelingCost, Original_MvarDCost, Original_ImpPFCost, Original_ExpPFCost, Original_FuelCost, Original_TariffCost, Original_ImpMWhCost, Original_ExpMWhCost, Original_ImpUD1Cost, Original_ExpUD1Cost, Original_UD2Cost, Original_UD3Cost, Original_HourlyAdderCost, Original_ScheduleType, Original_ScheduleModel, Original_UD_VA1, Original_UD_VA2, Original_UD_VA3, Original_UD_VA4, Original_UD_VA5);
        }
    }
}

#pragma warning restore 1591

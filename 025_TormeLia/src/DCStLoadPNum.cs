/*
 * Numbers the properties of a DC static load: a dense block 0 to 42 ended by NumOfProps, and an
 * upper block 5000 to 5041 matching the other DC enums here by name and value. Many members of the
 * dense block are spelled with underscores, such as Checker_Page_Info_Num and FDR_Tag_Num, where
 * the other DC enums use CheckerPageInfo_Num and FDRTag_Num. Below NumOfProps, therefore, both
 * names and values differ from those enums.
 */
namespace TormeLia
{
    public enum DCStLoadPNum
    {
        // ESA_INTRINSIC_PROPS

        Bus_Num = 0,
        Checker_Page_DutyCycle_Num = 1,
        Checker_Page_Info_Num = 2,
        Checker_Page_Rating_Num = 3,
        Checker_Reliable_Page_Num = 4,
        Checker_Remarks_Page_Num = 5,
        Continuous_Demand_Factor_Num = 6,
        Intermittent_Demand_Factor_Num = 7,
        KW_Num = 8,
        KWButton_Num = 9,
        /// <summary>
        /// The load-percent set starts at 10 here, so LoadPercentN_Num is 10 plus N and
        /// LoadPercent9_Num is 19. That is three lower than in DCLumpLoadPNum and DCMachinePNum.
        /// </summary>
        LoadPercent0_Num = 10,
        LoadPercent1_Num = 11,
        LoadPercent2_Num = 12,
        LoadPercent3_Num = 13,
        LoadPercent4_Num = 14,
        LoadPercent5_Num = 15,
        LoadPercent6_Num = 16,
        LoadPercent7_Num = 17,
        LoadPercent8_Num = 18,
        LoadPercent9_Num = 19,
        Quantity_Num = 20,
        Rated_Voltage_Num = 21,
        Spare_Demand_Factor_Num = 22,

        // RDF_INTRINSIC_PROPS

        DataType_Num = 23,
        Equipment_Description_Num = 24,
        Equipment_Name_Num = 25,
        FDR_Tag_Num = 26,
        Priority_Num = 27,
        FailureRate_Num = 28,
        LibRating_Num = 29,
        LibSource_Num = 30,
        LibType_Num = 31,
        LoadSector_Num = 32,
        MTTR_Num = 33,
        NoOfLoads_Num = 34,
        OutageRate_Num = 35,
        OutageTime_Num = 36,
        PermFailureRate_Num = 37,
        ReplaceTime_Num = 38,
        SpareAvail_Num = 39,
        SwitchTime_Num = 40,
        UnitLength_Num = 41,


        // USER_DEFINED_PROPS

        DutyCycle1_Num = 42,
        /// <summary>
        /// 43 counts members 0 to 42. A member added below it means renumbering the later values
        /// and raising this count.
        /// </summary>
        NumOfProps = 43,


        // USE_INTRINSIC_PROPS

        PdeAction_Num = 5000,
        PdeDumpster_Num = 5001,
        PdeNewID_Num = 5002,
        PdeStatus_Num = 5003,
        PdeConfig_Num = 5004,

        // Graphics Properties

        LocX_Num = 5005,
        LocY_Num = 5006,
        ExtRef_Num = 5007,
        FixedLoc_Num = 5008,
        Hidden_Num = 5009,
        MetafileName_Num = 5010,
        Orientation_Num = 5011,
        SymbolSize_Num = 5012,
        SymbolType_Num = 5013,
        LocT_Num = 5014,
        LocL_Num = 5015,
        LocB_Num = 5016,
        LocR_Num = 5017,
        Color_Num = 5018,


        // MRU_DATA_SUPPORT

        AlteredBy_Num = 5019,
        AlteredTime_Num = 5020,
        CheckedBy_Num = 5021,
        CheckedTime_Num = 5022,
        CheckerCommentPage_Num = 5023,
        DataRevs_Num = 5024,
        ID_Num = 5025,
        IID_Num = 5026,
        InService_Num = 5027,
        Issue_Num = 5028,
        Revision_Num = 5029,
        MFRName_Num = 5030,
        OneLineDWG_Num = 5031,
        PurchasingDate_Num = 5032,
        ReferenceDWG_Num = 5033,
        UserField1_Num = 5034,
        UserField2_Num = 5035,
        UserField3_Num = 5036,
        UserField4_Num = 5037,
        UserField5_Num = 5038,
        UserField6_Num = 5039,
        UserField7_Num = 5040,

        // ESA_MRU_PROPS

        CommentText_Num = 5041
    }
}

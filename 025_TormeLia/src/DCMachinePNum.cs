/*
 * Numbers the properties of a DC machine: a dense block 0 to 48 ended by NumOfProps, and an upper
 * block 5000 to 5041 matching the other DC enums here by name and value. It shares its first
 * members and its load-percent layout with DCLumpLoadPNum, with two differences. At 8, EFF_Num
 * takes the place of DCV_Num. From 23 on, Poles_Num through RPM_Num push SpareDF_Num to 27 and the
 * reliability block to start at 29.
 */
namespace TormeLia
{
    public enum DCMachinePNum
    {
        // ESA_INTRINSIC_PROPS

        Bus_Num = 0,
        CheckerPageDutyCycle_Num = 1,
        CheckerPageInfo_Num = 2,
        CheckerPageRating_Num = 3,
        CheckerPageSC_Num = 4,
        CheckerReliablePage_Num = 5,
        CheckerRemarksPage_Num = 6,
        ContDF_Num = 7,
        EFF_Num = 8,
        InterDF_Num = 9,
        KFactor_Num = 10,
        KW_Num = 11,
        KWButton_Num = 12,
        /// <summary>
        /// LoadPercentN_Num is 13 plus N, so LoadPercent9_Num is 22, the same positions as in
        /// DCLumpLoadPNum.
        /// </summary>
        LoadPercent0_Num = 13,
        LoadPercent1_Num = 14,
        LoadPercent2_Num = 15,
        LoadPercent3_Num = 16,
        LoadPercent4_Num = 17,
        LoadPercent5_Num = 18,
        LoadPercent6_Num = 19,
        LoadPercent7_Num = 20,
        LoadPercent8_Num = 21,
        LoadPercent9_Num = 22,
        Poles_Num = 23,
        Quantity_Num = 24,
        RatedV_Num = 25,
        RPM_Num = 26,
        SpareDF_Num = 27,
        /// <summary>
        /// Spelled Time_Constant_Num, unlike TimeConst_Num in DCLumpLoadPNum, so the two enums
        /// differ in the name string as well as the value (28 against 25).
        /// </summary>
        Time_Constant_Num = 28,

        // RDF_INTRINSIC_PROPS

        DataType_Num = 29,
        Description_Num = 30,
        EquipmentName_Num = 31,
        FDRTag_Num = 32,
        Priority_Num = 33,
        FailureRate_Num = 34,
        LibRating_Num = 35,
        LibSource_Num = 36,
        LibType_Num = 37,
        LoadSector_Num = 38,
        MTTR_Num = 39,
        NoOfLoads_Num = 40,
        OutageRate_Num = 41,
        OutageTime_Num = 42,
        PermFailureRate_Num = 43,
        ReplaceTime_Num = 44,
        SpareAvail_Num = 45,
        SwitchTime_Num = 46,
        UnitLength_Num = 47,


        // USER_DEFINED_PROPS

        DutyCycle1_Num = 48,
        /// <summary>
        /// 49 counts members 0 to 48. Adding one below it means renumbering the later members and
        /// raising this count.
        /// </summary>
        NumOfProps = 49,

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

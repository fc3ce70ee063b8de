/*
 * Numbers the properties of a DC impedance element. A dense block 0 to 23 ends at NumOfProps, and
 * an upper block 5000 to 5041 matches the other DC enums here name for name and value for value.
 */
namespace TormeLia
{
    public enum DCImpedancePNum
    {
        // ESA_INTRINSIC_PROPS

        CheckerPageInfo_Num = 0,
        CheckerReliablePage_Num = 1,
        CheckerRemarksPage_Num = 2,
        FromBus_Num = 3,
        /// <summary>
        /// LValue_Num and RValue_Num sit between FromBus_Num (3) and ToBus_Num (6). In DCFusePNum,
        /// by contrast, FromBus_Num is 5 and ToBus_Num is 8, with two members between them.
        /// </summary>
        LValue_Num = 4,
        RValue_Num = 5,
        ToBus_Num = 6,
		
		Description_Num = 7,
		EquipmentName_Num = 8,
		FDRTag_Num = 9,

        // RDF_INTRINSIC_PROPS

        FailureRate_Num = 10,
        LibRating_Num = 11,
        LibSource_Num = 12,
        LibType_Num = 13,
        LoadSector_Num = 14,
        MTTR_Num = 15,
        NoOfLoads_Num = 16,
        OutageRate_Num = 17,
        OutageTime_Num = 18,
        PermFailureRate_Num = 19,
        ReplaceTime_Num = 20,
        SpareAvail_Num = 21,
        SwitchTime_Num = 22,
        UnitLength_Num = 23,

        /// <summary>
        /// 24 equals the number of members from 0 to 23. It must rise by one for each member added
        /// below it.
        /// </summary>
        NumOfProps = 24,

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

/*
 * Numbers the properties of a DC single switch, with a dense block 0 to 27 ended by NumOfProps and
 * an upper block 5000 to 5041 identical in name and value to the other DC enums here. Its layout
 * follows DCDoubleSwitchPNum but has one endpoint pair in place of three terminals. As a result,
 * Interrupting_Num is 6 here against 5 there, and from EquipDesc_Num on every value is one lower.
 */
namespace TormeLia
{
    public enum DCSingleSwitchPNum
    {
        // ESA_INTRINSIC_PROPS

        BIL_Num = 0,
        CheckerPageInfo_Num = 1,
        CheckerReliablePage_Num = 2,
        CheckerRemarksPage_Num = 3,
        ContinCurrent_Num = 4,
        /// <summary>
        /// FromElement_Num (5) and ToElement_Num (8) are not adjacent; Interrupting_Num and
        /// Status_Num sit between them.
        /// </summary>
        FromElement_Num = 5,
        Interrupting_Num = 6,
        Status_Num = 7,
        ToElement_Num = 8,
		
		EquipDesc_Num=9,        
		EquipName_Num=10,        
		FDRTag_Num=11,        
		Name_Num=12,        
		Voltage_Num=13,

        // RDF_INTRINSIC_PROPS

        FailureRate_Num = 14,
        LibRating_Num = 15,
        LibSource_Num = 16,
        LibType_Num = 17,
        LoadSector_Num = 18,
        MTTR_Num = 19,
        NoOfLoads_Num = 20,
        OutageRate_Num = 21,
        OutageTime_Num = 22,
        PermFailureRate_Num = 23,
        ReplaceTime_Num = 24,
        SpareAvail_Num = 25,
        SwitchTime_Num = 26,
        UnitLength_Num = 27,

        /// <summary>
        /// 28 counts members 0 to 27 and must rise with each member added below it.
        /// </summary>
        NumOfProps = 28,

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

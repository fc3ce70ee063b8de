/*
 * Numbers the properties of a DC fuse, with 0 to 35 as a dense block ending at NumOfProps and 5000
 * to 5041 as the block shared by name and value with the other DC enums here. The dense block
 * includes the user-defined members 29 to 35, so NumOfProps counts them as well.
 */
namespace TormeLia
{
    public enum DCFusePNum
    {
        // ESA_INTRINSIC_PROPS

        CheckerPageInfo_Num = 0,
        CheckerPageRating_Num = 1,
        CheckerReliablePage_Num = 2,
        CheckerRemarksPage_Num = 3,
        ContinuousAmp_Num = 4,
        FromBus_Num = 5,
        InterruptingkA_Num = 6,
        RatedV_Num = 7,
        ToBus_Num = 8,
		
		Description_Num=9,
		EquipmentName_Num=10,
		FDRTag_Num=11,
		LibAccess_Num=12,
		/// <summary>
		/// Mfr_Num (13), Manufacturer_Num (31) and MFRName_Num (5030) are three distinct values, so
		/// each names its own slot even though the names are alike.
		/// </summary>
		Mfr_Num=13,
		Model_Num=14,


        // RDF_INTRINSIC_PROPS

        FailureRate_Num = 15,
        LibRating_Num = 16,
        LibSource_Num = 17,
        LibType_Num = 18,
        LoadSector_Num = 19,
        MTTR_Num = 20,
        NoOfLoads_Num = 21,
        OutageRate_Num = 22,
        OutageTime_Num = 23,
        PermFailureRate_Num = 24,
        ReplaceTime_Num = 25,
        SpareAvail_Num = 26,
        SwitchTime_Num = 27,
        UnitLength_Num = 28,


        // USER_DEFINED_PROPS

        ElectricalStandard_Num = 29,
        LibMaxV_Num = 30,
        Manufacturer_Num = 31,
        SizeID_Num = 32,
        Speed_Num = 33,
        Standard_Num = 34,
        MaxV_Num = 35,
        /// <summary>
        /// NumOfProps is 36 because it follows MaxV_Num at 35. Adding a member before it means
        /// raising this value so it stays equal to the member count.
        /// </summary>
        NumOfProps = 36,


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

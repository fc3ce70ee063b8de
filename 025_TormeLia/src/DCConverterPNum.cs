/*
 * Numbers the properties of a DC converter element in two ranges: a dense block from 0 up to
 * NumOfProps, and a second block from 5000 whose names and values match the 5000-and-up members of
 * the other DC enums here. Only the upper block lines up across those enums, so a value below
 * NumOfProps means a different property in each one: CheckerPageInfo_Num is 0 here but 1 in
 * DCDoubleSwitchPNum.
 */
namespace TormeLia
{
    public enum DCConverterPNum
    {
        CheckerPageInfo_Num = 0,
        CheckerPageRating_Num = 1,
        CheckerReliablePage_Num = 2,
        CheckerRemarksPage_Num = 3,
        DCSCK_Num = 4,
        FlowDirection_Num = 5,
        IMaxPercent_Num = 6,
        InputBus_Num = 7,
        InputV_Num = 8,
        KW_Num = 9,
        KWButton_Num = 10,
        OutputBus_Num = 11,
        OutputV_Num = 12,
        PercentEFF_Num = 13,
        VOutputPercent_Num = 14,
        DataType_Num = 15,
        Description_Num = 16,
        EquipmentName_Num = 17,
        FDRTag_Num = 18,
        Priority_Num = 19,
        FailureRate_Num = 20,
        LibRating_Num = 21,
        LibSource_Num = 22,
        LibType_Num = 23,
        LoadSector_Num = 24,
        MTTR_Num = 25,
        NoOfLoads_Num = 26,
        OutageRate_Num = 27,
        OutageTime_Num = 28,
        PermFailureRate_Num = 29,
        ReplaceTime_Num = 30,
        SpareAvail_Num = 31,
        SwitchTime_Num = 32,
        UnitLength_Num = 33,
        /// <summary>
        /// NumOfProps equals the count of members before it, 0 through 33, which gives 34.
        /// Inserting a property below it means renumbering the later members and raising this
        /// value. NumOfProps is itself a member, so enumerating all values returns it too.
        /// </summary>
        NumOfProps = 34,
        /// <summary>
        /// The jump from 34 to 5000 leaves this block and every member after it outside a 0 to
        /// NumOfProps-1 range.
        /// </summary>
        PdeAction_Num = 5000,
        PdeDumpster_Num = 5001,
        PdeNewID_Num = 5002,
        PdeStatus_Num = 5003,
        PdeConfig_Num = 5004,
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
        CommentText_Num = 5041
    }
}

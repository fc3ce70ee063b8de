/*
 * Declares enumerations that index input-file sections, the attributes of each record kind, and
 * message kinds. Each enumeration ends with a NumOf member. Because the values number from zero by
 * default, that member equals the count of members before it and can size arrays indexed by the
 * enumeration.
 */
using System.Windows.Forms;

namespace TALSARA
{
    /// <summary>
    /// NumOfIDFSects is 3. The section names match the enumerations declared below.
    /// </summary>
    public enum IDFSects
    {
        Title, 
        Bus, 
        Branch, 
        NumOfIDFSects
    };

    /// <summary>
    /// NumOfAttribs is 6 here, one for each title attribute.
    /// </summary>
    public enum Title
    {
        Date_1_8,
        Originator_10_20,
        BaseMVA_31_6,
        Year_38_4,
        Season_43_1,
        Case_45_28,
        NumOfAttribs
    };

    /// <summary>
    /// Values run from BusNum_0_4 at 0 to RemCtrlBusNum_123_4 at 17, so NumOfAttribs is 18.
    /// </summary>
    public enum Bus
    {
        BusNum_0_4,
        Name_5_11,
        Area_18_2,
        Zone_20_3,
        Type_24_2,
        VMagPU_27_6,
        VAng_33_7,
        LoadMW_40_10,
        LoadMvar_49_10,
        GenMW_59_8,
        GenMvar_67_8,
        BasekV_76_7,
        DesiredVMagPY_84_6,
        MaxQ_90_8,
        MinQ_98_8,
        G_106_8,
        B_114_9,
        RemCtrlBusNum_123_4,
        NumOfAttribs
    };

    /// <summary>
    /// Values run from I_0_4 at 0 to MaxLimit_118_6 at 20, so NumOfAttribs is 21.
    /// </summary>
    public enum Branch
    {
        I_0_4,
        J_5_4,
        Area_10_2,
        Zone_12_3,
        Circuit_16_1,
        Type_18_1,
        R_19_10,
        X_29_11,
        Y_40_10,
        MVA1_50_5,
        MVA2_56_5,
        MVA3_62_5,
        CtrlBusNum_68_4,
        Side_73_1,
        FinalTurnsRatio_76_6,
        FinalPhAng_83_7,
        MinTap_90_7,
        MaxTap_97_7,
        Step_105_6,
        MinLimit_112_6,
        MaxLimit_118_6,
        NumOfAttribs
    };

    /// <summary>
    /// Values run from UnexpectedError at 0 to FixedTapSideNotDetermined at 15, so NumOfMsg3PNodes
    /// is 16.
    /// </summary>
    public enum Msg3P
    {
        UnexpectedError,
        InvalidBaseMVA,
        BasekVIsZero,
        InternalErrors,
        DupBusID,
        ValidRemCtrlBusExists,
        InvalidGenOpMode,
        NegImp,
        RatedkVAIsZero,
        RIsZero,
        ZIsZero,
        ZIsLessThan4,
        ZIsMoreThan20,
        FixedTapOutOfRange,
        MvarOrPhaseControl,
        FixedTapSideNotDetermined,
        NumOfMsg3PNodes
    };

    /// <summary>
    /// Only the count member is declared, so NumOfRMsgNodes is 0.
    /// </summary>
    public enum RMsg
    {
        NumOfRMsgNodes
    };
}

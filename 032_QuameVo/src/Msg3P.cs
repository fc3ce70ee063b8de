/*
 * Declares the public Msg3P enum, whose members take values from 0 upward in declaration order.
 */
namespace QuameVo
{
    public enum Msg3P{
    InvalidAttribute, ColNotMapped, Modifying, Adding, Deleting, ActionRejected,
    BusInvalidConformityToStandard, BusInvalidBusBarArrangement, CableInvalidArmorType, 
    GenInvalidControlMode, InvalidAmpVal, InvalidNumOfPhases, InternalValidation,  InvalidVoltage, 
    InvalidLengthUnit, InvalidImpVal, InvalidPerUnitVal, InvalidVAVal, InvalidWattVal,
    InvalidVARVal, StatusNotSet, kVA_kW_kvarValuesNotCohesive, InvalidWdgConnection,
    /// <summary>
    /// NumOfMsg3PNodes comes last, so its value of 26 equals the number of members before it, and
    /// adding a member above raises it.
    /// </summary>
    XFORM2WTypicalZ, XFORM2WTypicalZCalcFailed, InvalidHPVal, NumOfMsg3PNodes
    };
}

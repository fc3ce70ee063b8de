/*
 * Numbers CIM device kinds as shorts, from NULL at zero to SynchronousMachine at twenty-three. The
 * last four members are second names that share an earlier member's number.
 */
namespace GarneBex.Converts
{
    public enum CIMDevEnum : short
    {
        NULL,
        ElementMapping,
        EnergyConsumer,
        FrequencyConverter,
        EquivalentSource,
        BusBarSection,
        Ground,
        TransformerWinding,
        RectifierInverter,
        ACLineSegment,
        CurrentRelay,
        ShuntCompesator,
        EquivalentLoad,
        StaticVarCompensator,
        LoadBreakSwitch,
        GroundDisconnector,
        Line,
        Fuse,
        SeriesCompensator,
        Breaker,
        InductionMotorLoad,
        Junction,
        PowerTransformer,
        Jumper,
        SynchronousMachine,
        // Other spellings of the same kinds.
        none = NULL,
        CIMTONorritixElementMap = ElementMapping,
        BusbarSection = BusBarSection,
        /// <summary>
        /// ShuntCompensator and ShuntCompesator are one value, eleven, so parsing either name gives
        /// the same member.
        /// </summary>
        ShuntCompensator = ShuntCompesator
    }
}

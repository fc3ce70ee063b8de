namespace GarneBex.Converts
{
    /// <summary>
    /// Extends CIMDevEnum with extra kinds after SynchronousMachine. Adding members anywhere except
    /// the end breaks the match of the shared numbers.
    /// </summary>
    public enum CIMDevMapEnum : short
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
        GeneratingUnit,
        HydroGeneratingUnit,
        ThermalGeneratingUnit,
        BreakerLVCB,
        BreakerHVCB,
        PowerTransformer2W,
        PowerTransformer3W,
        SyncGen,
        SyncMotor,
        Capacitor,
        StaticLoad
    }
}

using System.Xml.XPath;
using FenteRio;
using CalneTor;



namespace FenteRio
{
    /// <summary>
    /// The numeric values are positional, starting at Bus = 0. They must line up with the element
    /// order in the NORRITIX PDE file, so inserting a member anywhere shifts every member after it.
    /// </summary>
    public enum ElementType
    {
        // NOTE: THE ORDER MUST FOLLOW THAT IN NORRITIX PDE FILE
        // NO CASE (e.g. Two_Winding_Transformer, Utility, ) SHOULD BE INSERTED
        //Bus
        Bus = 0, DCBus,
        // Cable
        Cable, DCCable,
        // Generator
        Generator, Battery,
        // Load
        Heater, Motor, Motor_Synchronous, DCMotor, HeatTrace,
        // Miscellaneous
        Capacitor, Resistor, HarmonicFilter, OtherElectEquipment_LightingFixture,
        /// <summary>
        /// New members are appended at the end, even when their group appears earlier, which is why
        /// several group labels repeat lower down.
        /// </summary>
        OtherElectEquipment_SocketOutlet, OtherElectEquipment_WeldingOutlet, OtherElectEquipment,
        // PowerControlEquipment
        BatteryCharger, VariableFrequencyDrive, UPS,
        Transformer_2W, Transformer_3W, OtherConvertingEquipment,
        // PowerDistributionEquipment
        ControlStations, LocalPanel, JunctionBox,
        // PowerEquipment
        CircuitBreaker_LowVoltage, CircuitBreaker_HighVoltage, DisconnectSwitch,
        Fuse, ProtectionRelay, Starter,
        OverloadHeater, Contactor, OtherDisconnectEquipment,
        // PowerSource
        OffSitePower,
        // Protection
        CurrentTransformer, Generator_Induction,
        // Reactor
        CurrentLimitingReactor,
        //Busway
        Busway,
        //Load
        OverloadRelay, Motor_MOV,
        //OtherEquipment
        OtherElectEquipment_LumpedLoad,
        //PowerEquipment
        CircuitBreaker_Recloser,
        //PowerEquipment
        Cabinet,
        // Instrument
        Instrument,
        // Misc
        Indeterminate,
        // Instrument
        PotentialTransformer
    };

}

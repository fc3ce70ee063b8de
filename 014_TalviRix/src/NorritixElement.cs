using System.Xml.Serialization;

namespace TalviRix
{
    /// <summary>
    /// Current list of NORRITIX elements this code knows about.
    /// </summary>
    public enum NORRITIXElements
    {
        /// <summary>
        /// Members take implicit values from 0 in declaration order. Inserting or reordering
        /// members changes those values for any code that stores the numbers. Adding new members at
        /// the end keeps existing values unchanged.
        /// </summary>
        Battery,
        Bus,
        BusDuct,
        Cable,
        Capacitor,
        Charger,
        Contactor,
        CurrentTransformer,
        CXNetwork,
        DCConverter,
        Fuse,
        GroundSwitch,
        HighVoltageCircuitBreaker,
        HVDCLink,
        Impedance,
        InductionMotor,
        Inverter,
        LowVoltageCircuitBreaker,
        LumpedLoad,
        MotorOperatedValve,
        OverloadHeater,
        PotentialTransformer,
        PVArray,
        Reactor,
        Recloser,
        Relay,
        SingleSwitch,
        StaticLoad,
        StaticVar,
        SynchronousGenerator,
        SynchronousMotor,
        TrackNode,
        Transformer2W,
        Transformer3W,
        TransmissionLine,
        UPS,
        Utility,
        VFD,
        VoltageRegulator,
        WindTurbineGenerator,
        /// <summary>
        /// The member name is used exactly as spelled. Correcting it would change the name used by
        /// ToString and Enum.Parse.
        /// </summary>
        ZigZagTranformer,
        DCFuse,
        DCCircuitBreaker,
        DCBus,
        DCImpedance,
        Panel,
        DCStaticLoad,
        DCMach,
        DCLump,
        GroundingAdapter,
        HFilter,
        MGSet,
        DCSingleSwitch,
        CXMotor
    }

    /// <summary>
    /// Current list of NORRITIX GIS elements this code knows about.
    /// </summary>
    public enum NORRITIXGisElements
    {
        /// <summary>
        /// Separate from NORRITIXElements. Names shared between the two enums, such as Bus, have
        /// different numeric values in each, so a value cannot be cast directly from one enum to
        /// the other.
        /// </summary>
        Bus,
        InductionMotor,
        Transformer2W,
        Transformer3W,
        HighVoltageCircuitBreaker,
        Recloser,
        SingleSwitch,
        DISTBREAKER,
        DISTFUSE,
        DISTLINE,
        DISTCABLE,
        DISTXFMR,
        DISTSPOTLOAD,
        VoltageRegulator,
        Capacitor,
        LumpedLoad,
        SubStation,
        Utility,
        DISTEdge,
        Junction
    }

}

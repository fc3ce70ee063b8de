namespace PlotManager.Model
{
    /// <summary>
    /// Members after BUS take consecutive values from 1, so inserting or reordering any member
    /// shifts every later value; BAD_TYPE at -1 keeps 0 unused.
    /// </summary>
    public enum ITEM_TYPE
    {
        BAD_TYPE = -1,
        BUS = 1,
        GENERATOR,   // Synchronous Generator
        UTILITY,  // Utility Source
        IND_GENERATOR,
        IND_MTR,  // Induction machine
        SYN_MTR,  // Synchronous Machine
        MG_SET,   // MG Sets
        MOV,
        STATIC_LOAD, // Static Load
        CAPACITOR,
        HA_FILTER,
        LUMP_LOAD, // Lumped Load (STUDY ONLY)
        PANEL,
        PH_ADAPTER,
        XFMR2,
        XFMR3,
        CABLE,
        LINE,
        REACTOR,
        IMPEDANCE,
        SWITCH_3P,  // 3P-Switch
        LV_CB,  // LV Breaker
        HV_CB,  // HV Breaker
        FUSE,
        SWITCH,
        CONTACTOR,
        CT,  // Current Transformer
        PT,  // Protection Transformer
        A_METER,  // Ammeter
        V_METER,  // Voltmeter
        M_METER,  // Multimeter
        CHARGER,
        UPS,  // Inverter Supply
        INVERTER,  // Inverter
        DC_CONVERTER,
        BATTERY,
        DC_BUS,
        DC_CABLE,
        DC_Z,  // DC-Z
        DC_SWITCH_3P,  // DC-3P Switch
        DC_CB,  // DC Breaker
        DC_FUSE,  // DC Fuse
        DC_SWITCH,  // DC Switch
        SYSTEM,  // DC System
        TRACK_NODE,  // Track Node
        TRACK_LINE,  // Track Line Segment
        AUTO_XFMR,  // Auto-Transformer
        BOOSTER_XFMR,
        TRIP,
        LV_IND_MTR,  // LV_Induction machine
        LV_SYN_MTR,  // LV-Synchronous Machine 
    }

    public enum CABLE_DEVICE_TYPE
    {
        Cable,
    }

    /// <summary>
    /// Values run from 0 in declaration order, so reordering changes any stored or indexed value.
    /// </summary>
    public enum BATTSIZE_PLOT_DATA
    {
        BATT_DUTYCYCLE_NON_RANDOM,
        BATT_DUTYCYCLE_RANDOM,
        BATT_DUTYCYCLE_COMBINED,
        TIME_LIB_CURVE,
        BATT_CHARACTERISTICS_CURVE,
        TIME_DISCHARGE_CURVE,
        BATT_DISCHARGE,
        BUS_CURVE,
        BRANCH_CURVE,
        /// <summary>
        /// Count sentinel for the plot kinds above, equal to 9; new plot kinds belong before it.
        /// </summary>
        BS_PLOT_MAX,
    }
    public enum BS_DEVICE_TYPE
    {
        Battery,
        BatteryDutyCycle,
        BatteryCharacteristics,
        Branch,
        Bus,
        // Names that DeviceType.TypeEnum uses, each the member at the same position of the
        // study's device-type label table in Constant.
        BATTERY = Battery,
        CHARGER = BatteryDutyCycle,
        INVERTER = BatteryCharacteristics,
        CONSTANT_CURRENT_LOAD = Branch,
        CONSTANT_POWER_LOAD = Bus,
    }
    public enum HA_DEVICE_TYPE
    {

        Buses,          
        Cables,
        TransmissionLines,           
        Impedances,             
        Transformers,
        Reactors,    
        HarmonicFilters,         
        /// <summary>
        /// Misspelled member name; renaming it breaks every reference and any saved text that uses
        /// the name.
        /// </summary>
        Capcitors,       
        // Names that DeviceType.TypeEnum uses, each the member at the same position of the
        // study's device-type label table in Constant.
        LUMPED_LOAD = Buses,
        WYE_Y_CAPACITOR = Cables,
        ROTATING_MACHINE = TransmissionLines,
        GENERIC_ROTATING_GEN = Impedances,
        PWM_INVERTER = Transformers,
        NON_LINEAR_INVERTER = Reactors,
        CYCLOCONVERTOR = HarmonicFilters,
        USER_DEFINED = Capcitors,
    }
    public enum MS_DEVICE_TYPE
    {
        Gen,
        Motor,
        MOV,
        StLoad,
        Bus,
        // Names that DeviceType.TypeEnum uses, each the member at the same position of the
        // study's device-type label table in Constant.
        MOTOR = Gen,
        WYE_Y_CAPACITOR = Motor,
        ROTATING_MACHINE = MOV,
        LUMPED_LOAD = StLoad,
        USER_DEFINED = Bus,
    }
    public enum OCP_DEVICE_TYPE
    {
        System,
    }
    public enum PLOTITEMTYPE
    {
        IND_MTR_PLOT = 0,
        BUS_PLOT = 1,
        SYN_GEN_PLOT = 2,
        SYN_MTR_PLOT = 3,
        MOV_PLOT = 4,
        CABLE_PLOT = 5,
        XMIT_PLOT = 6,
        IMP_PLOT = 7,
        W2_PLOT = 8,
        W3_PLOT = 9,
        XTOR_PLOT = 10,
        HVCB_PLOT = 11,
        LVCB_PLOT = 12,
        FUSE_PLOT = 13,
        SPST_PLOT = 14,
        SPDT_PLOT = 15,
        LUMPED_LOAD_PLOT = 16,
        HFILTER_PLOT = 17,
        /// <summary>
        /// Shares 17 with HFILTER_PLOT, so a switch on this enum cannot have separate cases for
        /// both, and ToString on 17 may return either name.
        /// </summary>
        WTGEN_PLOT = 17,
        CAPACITOR_PLOT = 18,
        /// <summary>
        /// Shares 18 with CAPACITOR_PLOT, with the same limits on switch cases and name lookup as
        /// the pair above.
        /// </summary>
        MGSET_PLOT = 18,
        /// <summary>
        /// Set one past the highest value so it can size arrays indexed by plot type; since 17 and
        /// 18 each hold two names, it counts 19 slots, not 21 names.
        /// </summary>
        MAX_NO_OF_PLOT_TYPE = 19

    }
    public enum RA_DEVICE_TYPE
    {
        /// <summary>
        /// System is pinned to 0 and Buses to 1, and the rest follow on from 2, so the explicit
        /// values only confirm the default numbering.
        /// </summary>
        System = 0,
        Buses = 1,
        PowerGrids,
        Generators,
        SynMotors,
        IndMotors,
        MOVs,
        StaticLoads,
        LumpedLoads,
        Capacitors,
        Filters,
        Inverters,
        Chargers,              
        // Names that DeviceType.TypeEnum uses, each the member at the same position of the
        // study's device-type label table in Constant.
        TREE_LINE_SECTION = System,
        SUBTRANSMISSION_LINE_SECTION = Buses,
        DISTRIBUTION_LINE_SECTION = PowerGrids,
        CIRCUIT_BREAKER = Generators,
        SWITCH = SynMotors,
        FUSE_SECTION = IndMotors,
        SURGE_ARRESTER_SECTION = MOVs,
        MEDIUM_VOLTAGE_DISTRIBUTION_SERVICE_MV_LOAD = StaticLoads,
        LOW_VOLTAGE_DISTRIBUTION_SERVICE_LOAD = Capacitors,
        GENERATOR = Filters,
        DISCONNECTING_TRANSFOMER_LOAD = Inverters,
        TRANSFERRED_CUSTOMER_LOAD = Chargers,
        // a label that matches none of the table
        GROUP_OF_GENERATORS,
    }
    public enum SCIEC_DEVICE_TYPE
    {
        Buses,
    }

    public enum TPF_DEVICE_TYPE
    {
        Buses,
        Utility,           
        SynGenerator,      
        PVarray,           
        LumpLoad,         
        StaticLoad,        
        Lines,             
        Transformers,      
        System,  
    }

    /// <summary>
    /// The first five members describe whole-system arrangements and the rest name individual
    /// phases or wirings, all sharing one sequence from 0, so the order matters to any stored
    /// value.
    /// </summary>
    public enum PHASE_TYPE
    {
        THREE_PHASE,        
        SINGLE_PHASE_2W,   
        SINGLE_PHASE_3W,     
        DC,                 
        UNKNOWN,            
        A,                 
        B,                
        C,               
        AB,             
        BC,            
        CA,             
        W3A,          
        W3B,         
        W3C,      
        W3AB,        
        W3BC,       
        W3CA,     
        W2LL,    
        W2L1,  
        W2L2,     
        W2U,     
        W3U,       
        GRD,    
        INSTR,  
        UGSGRD, 
    }
    public enum STUDY_TYPES
    {
        /// <summary>
        /// NONE is -1 so that EDIT lands on 0; the numbers in the comments below hold only while
        /// members keep their order.
        /// </summary>
        NONE = -1,              //!< No Study Type
        EDIT,                   //!<0! Select the Bus By Double Clicking on the Bus
        ON_LINE_MONITOR,        //!<1! 
        SHORT_CIRCUIT,          //!<2! Select the Bus By Shift-Clicking on the Bus
        LOAD_FLOW,              //!<3! 
        MOTOR_STARTING,         //!<4! 
        TRANSIENT_STABILITY,    //!<5! 
        HARMONIC_LOAD_FLOW,     //!<6! 
        FREQUENCY_SCAN,         //!<7! 
        RELAY_COORDINATION,     //!<8! 
        PLAY_BACK,              //!<9! 
        OPTIMAL_POWERFLOW,      //!<10! 
        ON_LINE_CONTROL,        //!<11! 
        SUPERVISORY_CONTROL,    //!<12! 
        DCLOAD_FLOW,            //!<13! 
        DCSHORT_CIRCUIT,        //!<14! 
        DCBATTERY_SIZING,       //!<15! 
        HARMONIC_ANALYSIS,      //!<16! 
        DCBATTERY_DISCHARGE,    //!<17! 
        RELIABILITY_ANALYSIS,   //!<18! 
        UNBALANCED_LOAD_FLOW,   //!<19! 
        CAPACITOR_PLACEMENT,    //!<20! Capcitor Placement
        STAR_MODE,              //!<21! STAR Mode
        STAR_VIEW,              //!<22! STAR Mode for Viewiing
        CSD_EDIT,               //!<23! CSD Component Selection Mode (Default)
        CSD_VOLTDROP,           //!<24! CSD Voltage Drop Study Mode
        ON_LINE_ILS,            //!<25! Distribution On Line ILS
        WINDFARM_ANALYSIS,      //!<26! Distribution Wind Farm Analysis
        SWITCHING_SEQUENCE,     //!<27! 
        UGS_EDIT,               //!<28! UGS Editor Mode
        UGS_CALC,               //!<29! UGS Calculator Mode
        SWITCHING_OPTIMIZATION, //!<30! PMS Sequence generation
        CONTINGENCY_ANALYSIS,   //!<31! Contingency Analysis
        FAILURE_MODE_ANALYSIS,  //!<32! FaultNet Analysis
        ARC_FLASH,              //!<33! Arc Flash Analysis
        Distribution_EDIT,                  //!<34! Distribution Edit Mode
        Distribution_LOAD_FLOW,             //!<35! Distribution Load Flow Analysis
        Distribution_SHORT_CIRCUIT,         //!<36! Distribution Three Phase Short Circuit Analysis
        Distribution_UBLOADFLOW,            //!<37! Distribution Unbalaned Analysis
        Distribution_MOTORSTARTING,         //!<38! Distribution Motor Starting Analysis
        Distribution_HARMONIC,              //!<39! Distribution Harmonic Analysis
        Distribution_TRANSIENT,             //!<40! Distribution Transient Analysis
        Distribution_RELAYCOORD,            //!<41! Distribution Relay Coordination
        Distribution_OPF,                   //!<42! Distribution OPF
        Distribution_RELIABILITY,           //!<43! Distribution Reliability
        Distribution_SSM,                   //!<44! Distribution Small Signal Analysis
        Distribution_CAPAC,                 //!<45! Distribution Capacitor Placement
        Distribution_DCLOADFLOW,            //!<46! Distribution DC Loadflow
        Distribution_DCSHORTCIRCUIT,        //!<47! Distribution DC Short Circuit
        Distribution_DCBATTSIZING,          //!<48! Distribution DC Battery Sizing
        Distribution_ARCFLASH,              //!<49! Distribution Arc Flash
        Distribution_SWITCHING_OPTIMIZATION, //!<50! Distribution Switching Optimization
        Distribution_CONT_ANAL,             //!<51! Distribution Contingency Analysis
        Distribution_FAIL_MODE,             //!<52! Distribution Failure Mode Analysis
        CSDAC_EDIT,                         //!<53! Commercial Project Editing Mode (Default)
        CSDAC_VOLTDROP,                     //!<54! Committed Project Voltage Drop Check
        TIME_DOMAIN_LOAD_FLOW,              //!<55! Time Domain Load Flow Study Mode
        UNBALANCED_SHORT_CIRCUIT,           //!<56! Unbalanced Short Circuit Study Mode
        VOLTAGE_STABILITY,                  //!<57! Voltage Stability Analysis
        SMALL_SIGNAL_STABILITY,             //!<58! Small-Signal Stability Analysis
        FAULT_MANAGEMENT,                   //!<59! Fault Management (currently only for Time Domain Load Flow study)
        Distribution_TIME_DOMAIN_LOAD_FLOW, //!<60! Distribution Time Domain Load Flow
        Distribution_UNBALANCED_SHORT_CIRCUIT, //!<61! Distribution Unbalanced Short Circuit
        Distribution_VOLTAGE_STABILITY,     //!<62! Distribution Voltage Stability
        Distribution_SMALL_SIGNAL_STABILITY, //!<63! Distribution Small Signal Stability
        Distribution_FAULT_MANAGEMENT,      //!<64! Distribution Fault Management (currently only for Time Domain Load Flow study)
		Distribution_STAR_Z_MODE,           //!<65! Distribution STARZ
        STARZ,                              //!<66! XStar Z Mode
		DCARC_FLASH,                        //!<67! DC Arc Flash
		TRACTION_POWER,						//!<68! Traction Power
		/// <summary>
		/// Count sentinel, equal to 69 here; new study modes must go before it or loops and arrays
		/// bounded by MAX will miss them.
		/// </summary>
		MAX,
    }
    
    public enum TP_DEVICE_TYPE
    {
        Buses,        
        Branches,     
        SynGenerators,
        Utility,      
        LumpedLoad,   
        StaticLoad,   
        SynMotors,    
        IndMotors,    
        MGSet,        
        TrackNodes,   
        TrackSegments,
        Trips,        
        // Names that DeviceType.TypeEnum uses, each the member at the same position of the
        // study's device-type label table in Constant.
        TRANSMISSION_LINE_VAR_TABLE = Buses,
        TRANSMISSION_XFMR = Branches,
        ROTATING_MACHINE = Utility,
        LINE_SECTION = LumpedLoad,
        LINE_SECTION_XFMR = StaticLoad,
        ROTATING_ROTARY_CONVERTER = SynMotors,
        SELF_GEARING_SERIES_MULTI_CYLINDER_MODELED_THYRISTOR = IndMotors,
        ROTATING_LOAD = MGSet,
        LUMPED_LOAD = TrackNodes,
        DC_GENERATOR = 13,
        COMBUSTION_GENERATOR = 14,
        BATTERY = 15,
    }

    /// <summary>
    /// Lists the same categories in the same order as TP_DEVICE_TYPE, so a cast between the two
    /// enums lines up only while both keep matching order.
    /// </summary>
    public enum TRACTION_POWER_PLOT_ITEM_TYPE
    {
        BUS,                
        BRANCHES,           
        SYN_GENERATORS,    
        UTILITY,           
        LUMPED_LOAD,        
        STATIC_LOAD,       
        SYN_MOTORS,         
        IND_MOTORS,        
        MG_SET,            
        TRACK_NODES,        
        TRACK_SEGMENTS,    
        TRIPS,            
    }

    /// <summary>
    /// Transient stability device groups; medium and low voltage machines are separate members.
    /// </summary>
    public enum TS_DEVICE_TYPE
    {
        SynGen,
        SynMotorMV,
        SynMotorLV,
        IndMachineMV,
        IndMachineLV,
        Bus,
        MOV,
        Branch,
        LumpedLoad,
        WindTurbine,
        MGSet,
        // Names that DeviceType.TypeEnum uses, each the member at the same position of the
        // study's device-type label table in Constant.
        VOLTAGE_SOURCE = SynGen,
        COMBUSTION_GENERATOR = SynMotorMV,
        WIND_GENERATOR = SynMotorLV,
        PV_GENERATOR = IndMachineMV,
        DC_GENERATOR = IndMachineLV,
        BATTERY_SUBSTATION = Bus,
        MOTOR = MOV,
        ROTATING_MACHINE = Branch,
        LUMPED_MASS = LumpedLoad,
        GENERIC_RDNGEN = WindTurbine,
        LUMPED_LOAD = MGSet,
    }
    public enum VS_DEVICE_TYPE
    {
        Buses,
        Lambda,
        // Names that DeviceType.TypeEnum and VSDevice use: voltage stability devices are buses.
        VOLTAGE_SOURCE = Buses,
        DEFAULT = Buses,
    }
    /// <summary>
    /// Plot kinds for voltage stability results, numbered from 0 in declaration order.
    /// </summary>
    public enum VS_PLOT_ITEM_TYPE
    {
        P_V,                             
        Q_V,                             
        P_DELTA,                         
        Q_DELTA,                         
        LAMBDA_V_PVCURVE,                
        LAMBDA_DELTA_PVCURVE,            
        LAMBDA_V_QVCURVE,                
        LAMBDA_DELTA_QVCURVE,            
        VQ_SENSITIVITY,                  
        LOAD_V_CURVE,                    
        LOAD_PHASE_CURVE,                
        P_V_CURVE,                       
        P_PHASE_CURVE,                   
        V_Q_SENSITIVITY,                 
        V_Q_CURVE,                       
        V_Q_SENSITIVITY_LOAD,            
        Q_V_CURVE_LOAD,                  
        DISTANCE_INSTABILITY,
        // the bus V-Q sensitivity plot
        V_Q_SENSITIVITY_BUS = V_Q_SENSITIVITY
    }
}

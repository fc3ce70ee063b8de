namespace GarneBex.Converts
{
    /// <summary>
    /// NULL is 0, and the other numbers follow the order shown, so inserting a member shifts every
    /// value after it.
    /// </summary>
    public enum NorritixDevEnum : short
    {
        NULL,
        BUS,
        CABLE,
        POWERGRID,
        BUSDUCT,
        GROUNDSWITCH,
        FUSE,
        CAPACITOR,
        LUMPEDLOAD,
        INDMOTOR,
        LVCB,
        HVCB,
        IMPEDANCE,
        VFD,
        JUMPER,
        JUNCTION,
        TRANSMISSIONLINE,
        STSWITCH,
        TRANS2W,
        TRANS3W,
        CHARGER,
        STATICLOAD,
        STATICVARCOMPENSATOR,
        SYNCGENERATOR,
        OVERCURRENTRELAY,
        // Names used by Helper and the converters: each stands for the upper-case member of the
        // same device, so a table lookup and a switch on either name meet.
        None = NULL,
        Bus = BUS,
        BusBarSection = BUS,
        Cable = CABLE,
        Util = POWERGRID,
        Utility = POWERGRID,
        Generator = POWERGRID,
        BusDuct = BUSDUCT,
        Ground = GROUNDSWITCH,
        GroundSwitch = GROUNDSWITCH,
        Fuse = FUSE,
        ShuntCom = CAPACITOR,
        Capacitor = CAPACITOR,
        StatLoad = LUMPEDLOAD,
        LumpedLoad = LUMPEDLOAD,
        IndMotor = INDMOTOR,
        InductionMotor = INDMOTOR,
        Impedance = IMPEDANCE,
        TransLine = TRANSMISSIONLINE,
        Transformer = TRANS2W,
        Transformer2W = TRANS2W,
        Transformer3W = TRANS3W,
        Charger = CHARGER,
        StaticLoad = STATICLOAD,
        SynMachine = SYNCGENERATOR,
        Synchronous_Generator = SYNCGENERATOR,
        // Kinds without an upper-case member.
        SingleSwitch = OVERCURRENTRELAY + 1,
        Synchronous_Motor,
        SynchronousMotor = Synchronous_Motor,
        LoadBreaker,
        Switch = LoadBreaker,
        ShuntReactor
    }
}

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
        OVERCURRENTRELAY
    }
}

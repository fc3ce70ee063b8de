namespace FensaRa
{
    //
    // BEWARE: Any additions or deletions have to be reflected in BOTH CtriggerCalc and this structure.
    //         Failure to make the corresponding changes in this structure will result in truly bizarre behaviour.

    public struct CTriggerCalcData   // This structure needs to have no references or strings.
    {
        /// <summary>
        /// The four floats are the per-trigger outputs written by TriggerObject.SetCalcDataValues.
        /// </summary>
        public float                         LoadToShedMW;
        public float                         SpinReserve;
        public float                         ContingencySpinReserve;
        public float                         AssociatedMW;

        /// <summary>
        /// StatusFlags is a bitmask built from the SF_ constants. The bits named here are 0x1, 0x4
        /// and 0x8.
        /// </summary>
        public ushort                        StatusFlags;
        public ushort                        Subsystem;
        public static readonly ushort        SF_ISLANDING  = 0x0001;
        public static readonly ushort        SF_GENSHED    = 0x0004;
        public static readonly ushort        SF_REVERSE_POLARITY = 0x0008;
    }
}

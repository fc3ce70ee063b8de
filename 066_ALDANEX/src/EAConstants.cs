namespace ALDANEX
{
    /// <summary>
    /// Accounting periods; the value is the number of periods OpConManager.GetCurrentDateTimePeriod
    /// moves, so the 15-minute period is 0 (the period that holds the time).
    /// </summary>
    public enum OpConDurations
    {
        CONTINUOUS_15_MINUTE = 0
    }

    /// <summary>
    /// Time-of-use codes of a season tariff: its windows carry 0 (maximum), 1 (on-peak), 2
    /// (mid-peak) or 3 (off-peak); SeasonTariff.CurrentTOU gives -2 for a tariff without windows,
    /// which is charged flat at the maximum rate.
    /// </summary>
    public enum TOU_CONST
    {
        FLAT = -2,
        MAX = 0,
        ON_PEAK = 1,
        MID_PEAK = 2,
        OFF_PEAK = 3
    }

    /// <summary>
    /// Bits of a component's quality word (see MM_STRUCT): bits 0 to 6 mark a reading as current
    /// this cycle, bits 16 to 22 as good at its source; bit 7 and bit 23 do the same for fuel cost.
    /// </summary>
    public static class EADictionary
    {
        public enum MeterDataGoodBit
        {
            MWH_IMPORT = 1 << 0,
            MWH_EXPORT = 1 << 1,
            MWD = 1 << 2,
            PF = 1 << 3,
            MVAR = 1 << 4,
            MW = 1 << 5,
            MVARD = 1 << 6
        }

        public enum FuelCostDataGoodBit
        {
            Cost = 1 << 7
        }

        public enum TagDataGoodBit
        {
            MWH_IMPORT = 1 << 16,
            MWH_EXPORT = 1 << 17,
            MWD = 1 << 18,
            PF = 1 << 19,
            MVAR = 1 << 20,
            MW = 1 << 21,
            MVARD = 1 << 22,
            Cost = 1 << 23
        }
    }
}

/*
 * Numbers six members 0 to 5 in order; COLUMN_TSR_MAX equals 6, their count.
 */
namespace MelraTo
{
    using System.Runtime.CompilerServices;

    public enum CableSizeGroundingTSRTblColumns
    {
        COLUMN_TSR_CONDUCTOR,
        COLUMN_TSR_K2S2,
        COLUMN_TSR_EXISTING,
        COLUMN_TSR_REQUIRED,
        COLUMN_TSR_FIXED,
        COLUMN_TSR_AVAIL,
        COLUMN_TSR_MAX
    }
}

/*
 * Numbers four members 0 to 3 in order; COLUMN_TDC_MAX equals 4, their count.
 */
namespace MelraTo
{
    using System.Runtime.CompilerServices;

    public enum CableProectionTDCTblColumns
    {
        COLUMN_TDC_THERMAL_CURVE,
        COLUMN_TDC_PLOT_I2T,
        COLUMN_TDC_INITIAL_TEMP,
        COLUMN_TDC_FINAL_TEMP,
        COLUMN_TDC_MAX
    }
}

/*
 * Numbers two members, 0 and 1; COLUMN_CHS_MAX equals 2.
 */
namespace MelraTo
{
    using System.Runtime.CompilerServices;

    public enum CableHarmonicSpectrumTblColumns
    {
        COLUMN_CHS_ORDER,
        COLUMN_CHS_MAG,
        COLUMN_CHS_MAX
    }
}

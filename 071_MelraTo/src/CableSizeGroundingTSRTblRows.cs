/*
 * Numbers four members 0 to 3, ROW_TSR_MAIN first, with no count member at the end.
 */
namespace MelraTo
{
    using System.Runtime.CompilerServices;

    public enum CableSizeGroundingTSRTblRows
    {
        ROW_TSR_MAIN,
        ROW_TSR_AUX,
        ROW_TSR_ARMOR,
        ROW_TSR_SHEATH
    }
}

/*
 * Inserts COLUMN_VS_LOAD at 1, so COLUMN_VS_ID through COLUMN_VS_REGION run from 2 to 7, one above
 * VoltageStabilityModalColumns.
 */
namespace MelraTo
{
    using System.Runtime.CompilerServices;

    public enum VoltageStabilityPVQVColumns
    {
        COLUMN_VS_STUDY,
        COLUMN_VS_LOAD,
        COLUMN_VS_ID,
        COLUMN_VS_TYPE,
        COLUMN_VS_KV,
        COLUMN_VS_ZONE,
        COLUMN_VS_AREA,
        COLUMN_VS_REGION
    }
}

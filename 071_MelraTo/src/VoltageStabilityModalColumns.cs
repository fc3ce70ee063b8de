/*
 * Numbers seven members 0 to 6; VoltageStabilityPVQVColumns uses the same names, but most of its
 * values are one higher.
 */
namespace MelraTo
{
    using System.Runtime.CompilerServices;

    public enum VoltageStabilityModalColumns
    {
        COLUMN_VS_STUDY,
        COLUMN_VS_ID,
        COLUMN_VS_TYPE,
        COLUMN_VS_KV,
        COLUMN_VS_ZONE,
        COLUMN_VS_AREA,
        COLUMN_VS_REGION
    }
}

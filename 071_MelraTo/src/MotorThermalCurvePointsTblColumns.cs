/*
 * Numbers two members, 0 and 1; COLUMN_MTR_TCP_MAX equals 2.
 */
namespace MelraTo
{
    using System.Runtime.CompilerServices;

    public enum MotorThermalCurvePointsTblColumns
    {
        COLUMN_MTR_TCP_TIME,
        COLUMN_MTR_TCP_CURRENT,
        COLUMN_MTR_TCP_MAX
    }
}

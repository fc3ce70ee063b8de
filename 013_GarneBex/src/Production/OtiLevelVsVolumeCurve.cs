using GarneBex.Core;

namespace GarneBex.Production
{
    /// <summary>
    /// Curve relating level to volume for a single reservoir.
    /// </summary>
    public class OtiLevelVsVolumeCurve : OtiCurve
    {
        public OtiReservoir Reservoir;
    }
}

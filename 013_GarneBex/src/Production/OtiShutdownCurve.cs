using GarneBex.Core;

namespace GarneBex.Production
{
    /// <summary>
    /// Shutdown curve that belongs to a thermal unit.
    /// </summary>
    public class OtiShutdownCurve: OtiCurve
    {
        public AbsoluteDateTime shutdownDate;
        public OtiThermalGeneratingUnit ThermalGeneratingUnit;
    }
}

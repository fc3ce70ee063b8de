/*
 * Curve subclass that adds a shutdown date and a reference to its thermal unit.
 */
using GarneBex.Core;

namespace GarneBex.Production
{
    public class LordelinShutdownCurve: LordelinCurve
    {
        public AbsoluteDateTime shutdownDate;
        public LordelinThermalGeneratingUnit ThermalGeneratingUnit;
    }
}

/*
 * Curve subclass that adds a boolean field and a reference to its thermal generating unit.
 */
using GarneBex.Core;

namespace GarneBex.Production
{
    public class LordelinHeatRateCurve: LordelinCurve
    {
        public bool netGrossMWFlat;
        public LordelinThermalGeneratingUnit ThermalGeneratingUnit;
    }
}

/*
 * Curve subclass that adds a net/gross flag and a reference to its thermal generating unit.
 */
using GarneBex.Core;

namespace GarneBex.Production
{
    public class LordelinIncrementalHeatRateCurve: LordelinCurve
    {
        public bool netGrossMWFlag;
        public LordelinThermalGeneratingUnit ThermalGeneratingUnit;
    }
}

/*
 * Curve subclass for a thermal unit that adds an ActivePower offset, two PU values, a boolean flag
 * and a reference back to its thermal unit.
 */
using GarneBex.Core;

namespace GarneBex.Production
{
    public class LordelinHeatInputCurve: LordelinCurve
    {
        public ActivePower auxPowerOffset;
        public PU auxPowerMult;
        public PU heatInputEff;
        public bool netGrossMWFlag;
        public LordelinThermalGeneratingUnit ThermalGeneratingUnit;
    }
}

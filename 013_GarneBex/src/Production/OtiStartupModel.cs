/*
 * Identified object for a thermal unit's startup data: a date, standby auxiliary power, and
 * ignition-fuel, main-fuel and ramp curves. Each of those curve types declares its own
 * StartupModel back-reference.
 */
using GarneBex.Core;
using System.Xml.Serialization;

namespace GarneBex.Production
{
    public class LordelinStartupModel: LordelinIdentifiedObject
    {
        public AbsoluteDateTime startupDate;
        public ActivePower stbyAuxPowerMW;
        public LordelinStartIgnFuelCurve StartIgnFuelCurve;
        public LordelinStartMainFuelCurve StartMainFuelCurve;
        public LordelinStartRampCurve StartRampCurve;
        public LordelinThermalGeneratingUnit ThermalGeneratingUnit;
    }
}

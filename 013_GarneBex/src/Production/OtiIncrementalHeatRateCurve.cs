using GarneBex.Core;

namespace GarneBex.Production
{
    /// <summary>
    /// Incremental heat rate curve that belongs to one thermal unit.
    /// </summary>
    public class OtiIncrementalHeatRateCurve: OtiCurve
    {
        public bool netGrossMWFlag;
        public OtiThermalGeneratingUnit ThermalGeneratingUnit;
    }
}

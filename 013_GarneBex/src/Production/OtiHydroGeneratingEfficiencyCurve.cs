/*
 * Curve subclass that holds a reference to its LordelinHyrdoGeneratingUnit.
 */
using GarneBex.Core;

namespace GarneBex.Production
{
    public class LordelinHydroGeneratingEfficiencyCurve: LordelinCurve
    {
        public LordelinHyrdoGeneratingUnit HydroGeneratingUnit;
    }
}

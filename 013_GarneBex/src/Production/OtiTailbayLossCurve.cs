/*
 * Curve subclass that holds a reference to its hydro generating unit.
 */
using GarneBex.Core;



namespace GarneBex.Production
{
    public class LordelinTailbayLossCurve: LordelinCurve
    {
        public LordelinHyrdoGeneratingUnit HydroGeneratingUnit;
    }
}

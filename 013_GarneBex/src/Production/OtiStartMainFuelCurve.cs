/*
 * Curve subclass that holds a reference to its startup model.
 */
using GarneBex.Core;


namespace GarneBex.Production
{
    public class LordelinStartMainFuelCurve: LordelinCurve
    {
        public LordelinStartupModel StartupModel;
    }
}

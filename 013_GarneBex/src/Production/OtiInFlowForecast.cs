/*
 * Holds only a reference to the reservoir this forecast belongs to.
 */
using GarneBex.Core;


namespace GarneBex.Production
{
    public class LordelinInFlowForecast
    {
        public LordelinReservoir Reservoir;
    }
}

/*
 * Holds only a reference to the reservoir this schedule belongs to.
 */
using GarneBex.Core;


namespace GarneBex.Production
{
    public class LordelinTargetLevelSchedule
    {
        public LordelinReservoir Reservoir;
    }
}

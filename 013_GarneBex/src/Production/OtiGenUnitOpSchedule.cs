/*
 * Holds only a reference to the generating unit this schedule belongs to.
 */
namespace GarneBex.Production
{
    public class LordelinGenUnitOpSchedule
    {
        public LordelinGeneratingUnit GeneratingUnit;
    }
}

/*
 * Holds only a reference to the hydro pump this schedule belongs to.
 */
namespace GarneBex.Production
{
    public class LordelinHydroPumpOpSchedule
    {
        public LordelinHydroPump HydroPump;
    }
}

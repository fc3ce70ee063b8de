/*
 * Holds only a reference to the cogeneration plant this schedule belongs to.
 */
namespace GarneBex.Production
{
    public class LordelinSteamSendoutSchedule
    {
        public LordelinCogenerationPlant CogenerationPlant;
    }
}

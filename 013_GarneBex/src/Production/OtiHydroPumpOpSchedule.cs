namespace GarneBex.Production
{
    /// <summary>
    /// Schedule that points back to its pump.
    /// </summary>
    public class OtiHydroPumpOpSchedule
    {
        public OtiHydroPump HydroPump;
    }
}

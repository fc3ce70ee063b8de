using GarneBex.Core;


namespace GarneBex.Production
{
    /// <summary>
    /// Main fuel curve owned by a startup model.
    /// </summary>
    public class OtiStartMainFuelCurve: OtiCurve
    {
        public OtiStartupModel StartupModel;
    }
}

/*
 * Curve subclass that adds a hot-standby ramp rate and a reference to its startup model.
 */
using GarneBex.Core;


namespace GarneBex.Production
{
    public class LordelinStartRampCurve: LordelinCurve
    {
        public PowerROCPerMin hotStandbyRamp;
        public LordelinStartupModel StartupModel;
    }
}

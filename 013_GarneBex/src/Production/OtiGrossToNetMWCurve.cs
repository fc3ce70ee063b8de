/*
 * Curve subclass that adds only a reference to its generating unit.
 */
using GarneBex.Core;

namespace GarneBex.Production
{
    public class LordelinGrossToNetMWCurve: LordelinCurve
    {
        public LordelinGeneratingUnit GeneratingUnit;
    }
}

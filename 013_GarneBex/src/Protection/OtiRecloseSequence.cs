using System.Xml.Serialization;
using GarneBex.Core;
using GarneBex.Wires;

namespace GarneBex.Protection
{
    /// <summary>
    /// One step in the reclose sequence of a breaker, ordered by recloseStep.
    /// </summary>
    public class OtiRecloseSequence : OtiIdentifiedObject
    {
        public Seconds recloseDelay;
        public int recloseStep;

        public OtiProtectedSwitch Breaker;
    }
}

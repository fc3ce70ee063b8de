/*
 * Identified object for one reclose step: a delay, a step number and the protected switch it
 * belongs to.
 */
using System.Xml.Serialization;
using GarneBex.Core;
using GarneBex.Wires;

namespace GarneBex.Protection
{
    public class LordelinRecloseSequence : LordelinIdentifiedObject
    {
        public Seconds recloseDelay;
        public int recloseStep;

        public LordelinProtectedSwitch Breaker;
    }
}

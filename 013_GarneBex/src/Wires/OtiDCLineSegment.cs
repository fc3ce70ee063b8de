/*
 * Conductor subclass that adds private inductance and resistance wrappers, created in its
 * constructor.
 */
using GarneBex.Core;
using System.Xml.Serialization;

namespace GarneBex.Wires
{
    public class LordelinDCLineSegment : LordelinConductor
    {
        private Inductance dcSegmentInductance;
        private Resistance dcSegmentResistance;
       
        /// <summary>
        /// The base LordelinConductor constructor runs first, so a DC segment also gets all nine
        /// wrappers and a conductor type before these two are created.
        /// </summary>
        public LordelinDCLineSegment()
        {
            dcSegmentInductance = new Inductance();
            dcSegmentResistance = new Resistance();
        }
    }
}

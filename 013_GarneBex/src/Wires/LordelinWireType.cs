/*
 * Describes a wire type by conductor count and spacing, ampere rating, gMR, radius and resistance,
 * along with the arrangements that use it.
 */
using GarneBex.Core;
namespace GarneBex.Wires
{
    public class LordelinWireType : LordelinIdentifiedObject
    {
        public Counter phaseConductorCount;
        public ShortLength phaseConductorSpacing;
        public CurrentFlow ampRating;
        public ShortLength gMR;
        public ShortLength radius;
        public Resistance resistance;
        /// <summary>
        /// Each LordelinWireArrangement points back through its WireType field; nothing here keeps
        /// the two links matched.
        /// </summary>
        public LordelinWireArrangement [] WireArrangements ;

        /// <summary>
        /// Initializes a new instance of the LordelinWireType class.
        /// </summary>
        public LordelinWireType() : base()
        {
            
        }
    }
}

using GarneBex.Core;
namespace GarneBex.Wires
{
    /// <summary>
    /// Mounting coordinates are whole numbers; wire and conductor types are plain links that stay
    /// null until set.
    /// </summary>
    public class LordelinWireArrangement : LordelinIdentifiedObject
    {
        public int mountingPointx;
        public int mountingPointy;

        public LordelinConductorType ConductorType;
        public LordelinWireType WireType;

        /// <summary>
        /// Initializes a new instance of the LordelinWireArrangement class.
        /// </summary>
        public LordelinWireArrangement() : base()
        {
            
        }
    }
}

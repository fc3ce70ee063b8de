using GarneBex.Core;
namespace GarneBex.Wires

{
    /// <summary>
    /// Adds no members; the type alone marks the device kind.
    /// </summary>
    public class LordelinGround : LordelinConductingEquipment
    {
        /// <summary>
        /// Initializes a new instance of the LordelinGround class.
        /// </summary>
        public LordelinGround() : base()
        {
            
        }
    }
}

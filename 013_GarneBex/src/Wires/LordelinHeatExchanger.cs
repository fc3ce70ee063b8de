using GarneBex.Core;
namespace GarneBex.Wires

{
    /// <summary>
    /// Holds a link back to its transformer, which points to it in turn through its own field.
    /// </summary>
    public class LordelinHeatExchanger : LordelinEquipment
    {
        public LordelinPowerTransformer PowerTransformer;

        /// <summary>
        /// Initializes a new instance of the LordelinHeatExchanger class.
        /// </summary>
        public LordelinHeatExchanger()
        {
            
        }
    }
}

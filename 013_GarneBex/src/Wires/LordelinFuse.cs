namespace GarneBex.Wires

{
    /// <summary>
    /// Adds no members; the type alone marks the device kind.
    /// </summary>
    public class LordelinFuse : LordelinSwitch
    {
        /// <summary>
        /// Initializes a new instance of the LordelinFuse class.
        /// </summary>
        public LordelinFuse()
        {
            
        }
    }
}

namespace GarneBex.Wires

{
    /// <summary>
    /// Adds no members; the type alone marks the device kind.
    /// </summary>
    public class LordelinGroundDisconnector : LordelinSwitch
    {
        /// <summary>
        /// Initializes a new instance of the LordelinGroundDisconnector class.
        /// </summary>
        public LordelinGroundDisconnector()
        {
            
        }
    }
}

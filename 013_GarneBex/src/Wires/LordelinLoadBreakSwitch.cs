namespace GarneBex.Wires

{
    /// <summary>
    /// Adds no members; the type alone marks the device kind.
    /// </summary>
    public class LordelinLoadBreakSwitch : LordelinProtectedSwitch
    {
        /// <summary>
        /// Initializes a new instance of the LordelinLoadBreakSwitch class.
        /// </summary>
        public LordelinLoadBreakSwitch()
        {
            
        }
    }
}

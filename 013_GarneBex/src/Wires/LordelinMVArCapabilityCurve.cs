using GarneBex.Core;
namespace GarneBex.Wires

{
    /// <summary>
    /// Both arrays are null until assigned, so callers must check for null before looping over
    /// them.
    /// </summary>
    public class LordelinMVArCapabilityCurve : LordelinCurve
    {
        public Temperature coolantTemperature;
        public LordelinSynchronousMachine[] SynchronousMachines;
        public LordelinSynchronousMachine[] InitiallyUsedBySynchronousMachine;


        /// <summary>
        /// Initializes a new instance of the LordelinMVArCapabilityCurve class.
        /// </summary>
        public LordelinMVArCapabilityCurve()
        {
            
        }
    }
}

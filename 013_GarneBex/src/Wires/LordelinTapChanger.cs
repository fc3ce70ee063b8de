/*
 * Holds a tap changer's high, low, neutral and normal steps, its delays, neutral kV and step
 * voltage increment. It is tied to one transformer winding and one measurement.
 */
using GarneBex.Core;
namespace GarneBex.Wires
{
    public class LordelinTapChanger : LordelinPowerSystemResource
    {
        public TapStep highStep;
        public Seconds initialDelay;
        public TapStep lowStep;
        public Voltage neutralKV;
        public TapStep neutralStep;
        public TapStep normalStep;
        public PerCent stepVoltageIncrement;
        public Seconds subsequentDelay;

        public LordelinTransformerWinding TransformerWinding;
        /// <summary>
        /// The Meas. prefix resolves to GarneBex.Meas from inside GarneBex.Wires, because this file
        /// imports only GarneBex.Core.
        /// </summary>
        public Meas.LordelinMeasurement Measurement;


        /// <summary>
        /// Initializes a new instance of the LordelinTapChanger class.
        /// </summary>
        public LordelinTapChanger() : base()
        {
            
        }
    }
}

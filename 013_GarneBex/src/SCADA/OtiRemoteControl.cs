/*
 * Remote point subclass that adds a remote-control flag, actuator maximum and minimum values, and
 * the linked measurement control.
 */
namespace GarneBex.SCADA
{
    public class LordelinRemoteControl: LordelinRemotePoint
    {
        public bool remoteControlled;
        public NumericType actuatorMaximum;
        public NumericType actuatorMinimum;

        public GarneBex.Meas.LordelinControl Control;
      
    }
}

namespace GarneBex.SCADA
{
    /// <summary>
    /// Control point holding actuator limits and a link to a measurement control.
    /// </summary>
    public class OtiRemoteControl: OtiRemotePoint
    {
        public bool remoteControlled;
        public NumericType actuatorMaximum;
        public NumericType actuatorMinimum;

        public GarneBex.Meas.OtiControl Control;
      
    }
}

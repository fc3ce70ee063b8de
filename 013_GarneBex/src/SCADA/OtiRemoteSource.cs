namespace GarneBex.SCADA
{
    /// <summary>
    /// Sensor point holding range, scan rate, deadband and the measurement value it feeds.
    /// </summary>
    public class OtiRemoteSource : OtiRemotePoint
    {
        public NumericType sensorMaximum;
        public NumericType sensorMinimum;

        public Seconds scanInterval;
        public NumericType deadband;

        public GarneBex.Meas.OtiMeasurementValue MeasurementValue;
       
    }
}

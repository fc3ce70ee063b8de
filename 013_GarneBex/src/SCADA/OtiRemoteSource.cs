/*
 * Remote point with a sensor range, scan interval and deadband, linked to a measurement value.
 */
namespace GarneBex.SCADA
{
    public class LordelinRemoteSource : LordelinRemotePoint
    {
        public NumericType sensorMaximum;
        public NumericType sensorMinimum;

        public Seconds scanInterval;
        public NumericType deadband;

        public GarneBex.Meas.LordelinMeasurementValue MeasurementValue;
       
    }
}

using System.Data.OleDb;
using System.Windows.Forms;


namespace ZalsaZo
{
    // This class contains the load, temperature and humidity values obtained from an excel file,
    // together with the number of values they were built from.
    public class ExcelData
    {
        // The load value.  Initialized to 0.
        public double load;

        // Held as degrees F.  Initialized to 0.
        public double temperature;

        // Held as a percentage to the nearest tenth.  Initialized to 0.
        public double humidity;

        /// <summary>
        /// Number of values the other fields were built from: 1 after the three-value constructor,
        /// 0 for the empty default.
        /// </summary>
        public int count;
        
        // Constructor that intialized the object for the given values.
        public ExcelData(double loadVal, double temperatureVal, double humidityVal)
        {
            this.load = loadVal;
            this.temperature = temperatureVal;
            this.humidity = humidityVal;
            // One set of readings has been supplied, so the count starts at 1.
            this.count = 1;
        }

        // Sets all the values to their defaults.
        public ExcelData()
        {
            this.load = 0.0;
            this.temperature = 0.0;
            this.humidity = 0.0;
            // Zero marks that no readings have been added yet, so the zeroed fields are
            // placeholders rather than readings.
            this.count = 0;
        }
    }
}

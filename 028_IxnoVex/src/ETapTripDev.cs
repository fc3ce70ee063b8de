/*
 * Holds a trip device's identity and its long-time, short-time and instantaneous settings as plain
 * settable properties, with pickups and bands kept as strings.
 */
namespace IxnoVex
{
    public class ETapTripDev:INorritixProtDevBase
    {
        public string DeviceID { get; set; }
        public string Mfr { get; set; }
        public string Model { get; set; }
        public string TripDevType { get; set; }
        public string RatingPlug { get; set; }
        public string Function { get; set; }        
        /// <summary>
        /// Each bool flag sits beside its own pickup and band strings, and nothing here ties the
        /// two together.
        /// </summary>
        public bool IsLongTime { get; set; }
        public string LTPickup { get; set; }
        public string LTBand { get; set; }        
        public bool IsShortTime { get; set; }
        public string STPickup { get; set; }
        public string STBand { get; set; }
        public string txt { get; set; }
        public bool Instantaneus { get; set; }
        public string InstPickup { get; set; }        
    }
}

/*
 * Holds one time point with its minimum melting and maximum clearing currents, as public fields
 * set by the constructor.
 */
using System.Xml.Serialization;

namespace FenbeRex
{
    public class TimeCurrentPair
    {
        public float Time;
        public float MinMeltingCurrent;
        public float MaxClearingCurrent;

        public TimeCurrentPair(float Time, float MinMeltingCurrent, float MaxClearingCurrent)
        {
            this.Time = Time;
            this.MinMeltingCurrent = MinMeltingCurrent;
            this.MaxClearingCurrent = MaxClearingCurrent;
        }
    }
}

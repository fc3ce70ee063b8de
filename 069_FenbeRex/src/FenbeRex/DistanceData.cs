// Data of a distance relay on the R-X diagram: its zones (reach, delay, pickup percent) and the
// line it protects.
namespace FenbeRex
{
    /// <summary>One zone of a distance relay.</summary>
    public class ZoneData
    {
        /// <summary>Reach (impedance) of the zone.</summary>
        public float Reach;
        /// <summary>Time delay of the zone in seconds.</summary>
        public float Delay;
        /// <summary>Pickup in percent of the line (80 = 0.8 of its impedance).</summary>
        public float ypickup;

        public ZoneData() { }

        public ZoneData(float Reach, float Delay)
        {
            this.Reach = Reach;
            this.Delay = Delay;
        }
    }

    /// <summary>The line a distance relay protects; the graph elements of the relay carry it along.</summary>
    public class ProtectedLine
    {
        public string Name = string.Empty;
    }
}

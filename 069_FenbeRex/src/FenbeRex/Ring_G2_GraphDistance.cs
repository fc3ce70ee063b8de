using LorraTix;

namespace FenbeRex
{
    /// <summary>The rest of the zone reach line: its reach, which is its zone's reach in the relay.</summary>
    public partial class ZoneReachLine
    {
        internal float ReachValue
        {
            get { return ZoneValue; }
            set { ZoneValue = value; }
        }
    }

    /// <summary>The rest of the distance relay element: the direction it looks in.</summary>
    public partial class DistanceRelayElement
    {
        protected RelayDirection m_Direction;
    }
}

namespace FenbeRex
{
    /// <summary>Which way a distance relay looks along its line.</summary>
    public enum RelayDirection
    {
        Forward = 0,
        Reverse = 1,
    }

    /// <summary>A relay whose curves are selected together with it on the R-X plot.</summary>
    public interface SelectableRelay
    {
        bool Selected { get; set; }
    }

    /// <summary>One protection zone of a distance relay: its reach and its time delay.</summary>
    public class ZoneData
    {
        public float Reach;
        public float Delay;

        public ZoneData(float Reach, float Delay)
        {
            this.Reach = Reach;
            this.Delay = Delay;
        }
    }

    /// <summary>
    /// A distance relay as its zone lines see it: its name, where it sits on the line, which way
    /// it looks and its zones.
    /// </summary>
    public class ProtectionRelay : SelectableRelay
    {
        public string Name = string.Empty;
        public bool IsForward = true;
        /// <summary>Where the relay sits along its line, in the units of the line's axis.</summary>
        public float Position;
        public ZoneData[] Zones = new ZoneData[0];

        public bool Selected { get; set; }
    }

    /// <summary>The line a distance relay protects.</summary>
    public class ProtectedLine
    {
        public string Name = string.Empty;
    }
}

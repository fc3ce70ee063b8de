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

}

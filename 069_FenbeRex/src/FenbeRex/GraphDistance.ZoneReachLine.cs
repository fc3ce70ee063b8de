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

}

namespace FenbeRex
{
    /// <summary>A relay whose curves are selected together with it on the R-X plot.</summary>
    public interface SelectableRelay
    {
        bool Selected { get; set; }
    }

}

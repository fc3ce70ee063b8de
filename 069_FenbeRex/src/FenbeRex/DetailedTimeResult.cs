namespace FenbeRex
{
    /// <summary>The result's relay type, which its constructors set and its copy takes.</summary>
    public partial class DetailedTimeResult
    {
        /// <summary>the kind of relay that gave the time</summary>
        internal RelayType RelayKind;
    }
}

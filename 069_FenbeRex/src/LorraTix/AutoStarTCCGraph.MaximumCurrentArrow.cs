namespace LorraTix
{
    public partial class AutoStarTCCGraph
    {
        /// <summary>The arrow at the largest phase through-fault current of the coordination pair
        /// shown; null while no pair is shown.</summary>
        private FenbeRex.COTIMaximumCurrentArrow m_MaximumCurrentArrow;
    }
}

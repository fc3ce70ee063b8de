namespace LorraTix
{
    public partial class AutoStarTCCGraph
    {
        /// <summary>
        /// The graph's fault kind as the report tables name it: "Phase" for a phase fault,
        /// "Ground" for any other.
        /// </summary>
        public string indentifyFaultType()
        {
            return FaultType == CoordinationFaultEnum.Phase ? "Phase" : "Ground";
        }

        /// <summary>The graph's fault kind ("Phase" or "Ground"), as indentifyFaultType.</summary>
        public string ai()
        {
            return indentifyFaultType();
        }
    }
}

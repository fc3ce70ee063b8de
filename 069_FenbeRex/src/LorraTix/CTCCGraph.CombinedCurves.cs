namespace LorraTix
{
    public partial class CTCCGraph
    {
        /// <summary>true when the graph may combine curves (the properties dialog then offers the combined-curve option).</summary>
        internal bool P()
        {
            return CombinedCurvesEnable;
        }
    }
}

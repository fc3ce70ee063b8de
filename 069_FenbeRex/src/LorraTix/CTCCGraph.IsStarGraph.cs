namespace LorraTix
{
    public partial class CTCCGraph
    {
        /// <summary>
        /// true when the graph's settings make it a star graph (see CGraphProperties).
        /// </summary>
        public bool IsStarGraph()
        {
            return null != m_GraphProps && m_GraphProps.IsStarGraph();
        }
    }
}

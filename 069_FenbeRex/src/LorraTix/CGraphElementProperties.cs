namespace LorraTix
{
    /// <summary>The element properties' flag that hides a curve from the graph (Auto-Evaluation plots).</summary>
    public partial class CGraphElementProperties
    {
        /// <summary>Whether the element is drawn in the graph.</summary>
        public bool m_ShowInGraph = true;
    }
}

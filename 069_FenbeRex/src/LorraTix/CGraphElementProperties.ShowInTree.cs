namespace LorraTix
{
    public partial class CGraphElementProperties
    {
        /// <summary>whether the element is listed in the tree of the properties dialog</summary>
        internal void SetShowInTree(bool show) { m_ShowInTree = show; }
    }
}

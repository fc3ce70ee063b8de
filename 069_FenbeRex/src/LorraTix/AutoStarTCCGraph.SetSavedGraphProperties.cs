namespace LorraTix
{
    public partial class AutoStarTCCGraph
    {
        /// <summary>
        /// Takes the properties saved under the current load key into the graph's own properties
        /// (a full copy, so the saved entry stays as it was).
        /// </summary>
        internal void SetSavedGraphProperties(CGraphProperties saved)
        {
            if (saved != null)
                GetGraphProperties().CopyAllFrom(saved);
        }
    }
}

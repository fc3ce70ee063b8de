namespace FenbeRex
{
    /// <summary>
    /// The selection under the names the elements call when they are picked.
    /// </summary>
    public partial class SelectedElementList
    {
        /// <summary>Makes the element the last picked one (listed once, at the end).</summary>
        public void SetLastSelected(IGraphElement Element)
        {
            Remove(Element);
            Add(Element);
        }

        public void b(IGraphElement Element)
        {
            SetLastSelected(Element);
        }

        /// <summary>Deselects and forgets every element (a graph being emptied).</summary>
        public void ClearAllGraphElements()
        {
            ClearSelection();
        }
    }
}

namespace FenbeRex
{
    /// <summary>
    /// The selection under the names the elements call when they are picked.
    /// </summary>
    public partial class SelectedElementList
    {
        /// <summary>Makes a listed element the last picked one (moved to the end); a part selected with its element (a fault arrow) is not listed.</summary>
        public void SetLastSelected(IGraphElement Element)
        {
            if (Remove(Element))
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

/*
 * Counts nested blocks on a graph element and keeps a separate blocked flag that the count does
 * not change. The constructor already counts one block, so its holder must call ReleaseBlock once
 * like any other. MergeBlocker moves another element's count into this blocker.
 */
using LorraTix;

namespace FenbeRex
{
    /// <summary>
    /// Counts nested blocks on an element
    /// </summary>
    public class ElementBlocker
    {
        protected bool BlockedFlag;
        protected int BlockCount;
        protected ValueFormatter OwnerGraph;

        public ElementBlocker(ValueFormatter Graph)
        {
            this.OwnerGraph = Graph;
            AddBlock();
        }

        public bool IsBlocked()
        {
            return this.BlockedFlag;
        }
        public void SetBlocked(bool value)
        {
            this.BlockedFlag = value;
        }

        public void AddBlock()
        {
            this.BlockCount++;
        }
        /// <summary>
        /// Reports release only when the count has dropped to zero or below and there is no owning
        /// graph or its atb() returns false. Example: after the constructor and one AddBlock the
        /// count is 2, so the first release leaves 1 and returns false.
        /// </summary>
        public bool ReleaseBlock()
        {
            this.BlockCount--;
            return 0 >= this.BlockCount && (this.OwnerGraph == null || !this.OwnerGraph.atb());
        }

        public void MergeBlocker(CGraphElement element)
        {
            ElementBlocker other = element.Blocker;
            if (other != null && this != other)
            {
                this.BlockCount += other.BlockCount;
                // The other element's blocker is cleared after its count is added, so its blocks
                // are held only here.
                element.Blocker = null;
            }
        }
    }
}

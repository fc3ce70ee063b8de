using FenbeRex;

namespace LorraTix
{
    /// <summary>The shape's part that a context menu acts on.</summary>
    public partial class IntegratedShape
    {
        /// <summary>the part of the shape under the mouse when the context menu opened (the last hit test), or null</summary>
        internal IGraphElement GetContextMenuElement() { return TrueMouseElement; }
    }
}

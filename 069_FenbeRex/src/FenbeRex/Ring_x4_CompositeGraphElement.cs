namespace FenbeRex
{
    public abstract partial class CompositeGraphElement
    {
        /// <summary>
        /// The first child element that is present and enabled (the trip device's active curve), or
        /// null when none is.
        /// </summary>
        internal LorraTix.CGraphElement AnyChildPresentAndEnabled()
        {
            foreach (LorraTix.CGraphElement element in childElements)
            {
                if (LorraTix.CGraphElement.PresentAndEnabled(element))
                    return element;
            }
            return null;
        }
    }
}

namespace FenbeRex
{
    /// <summary>The rest of the FLA marker: which of its handles is being dragged.</summary>
    public partial class FlaMarkerElement
    {
        /// <summary>The handle being dragged: 1 top, 2 middle, 3 bottom; 0 when none is.</summary>
        protected int ResizeMode;
    }
}

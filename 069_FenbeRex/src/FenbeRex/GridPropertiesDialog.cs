namespace FenbeRex
{
    public partial class GridPropertiesDialog
    {
        /// <summary>loads the grid settings to edit (copied in)</summary>
        internal void LoadGridSettings(LorraTix.CGridProperties properties) { GridProperties = properties; }
        /// <summary>the edited grid settings</summary>
        internal LorraTix.CGridProperties EditedGridSettings() { return GridProperties; }
    }
}

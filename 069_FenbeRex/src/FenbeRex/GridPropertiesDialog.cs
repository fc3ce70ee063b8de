namespace FenbeRex
{
    public partial class GridPropertiesDialog
    {
        /// <summary>loads the grid settings to edit (copied in)</summary>
        internal void a(LorraTix.CGridProperties properties) { GridProperties = properties; }
        /// <summary>the edited grid settings</summary>
        internal LorraTix.CGridProperties b() { return GridProperties; }
    }
}

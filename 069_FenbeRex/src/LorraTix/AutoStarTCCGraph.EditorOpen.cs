namespace LorraTix
{
    public partial class AutoStarTCCGraph
    {
        /// <summary>
        /// true while a property editor is open in the host; the report then opens no second
        /// editor for the clicked element.
        /// </summary>
        internal bool IsHostEditorOpen()
        {
            return null != etap && etap.IsAnyPropertyEditorOpen();
        }
    }
}

namespace BrivoLor
{
    /// <summary>
    /// Help topic ids handed to IUGSStaticCallbacks.OnCommandHelp by the rule dialogs that name
    /// them; they run on from the merge dialog (3612) to the merge finish page (3614).
    /// </summary>
    public enum HelpMenuCommands : uint
    {
        /// <summary>
        /// Rule merge confirmation page.
        /// </summary>
        RMMHelp = 3613,
    }
}

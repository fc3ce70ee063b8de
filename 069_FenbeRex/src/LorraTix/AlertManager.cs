namespace LorraTix
{
    /// <summary>
    /// Levels and categories of the messages the elements log to the host's alert log
    /// (IOneLineHost.LogInCategory): an alert is level 0, a message Normal, a warning Caution;
    /// Short is the category of the messages that last until the element is worked out again.
    /// </summary>
    public static class AlertManager
    {
        public const int Normal = 1;
        public const int Caution = 2;
        public const int Short = ELogCategory.OtherMessage;
    }

    /// <summary>
    /// Categories of the host's log that the elements clear (IOneLineHost.RemoveLogCategoryEntries).
    /// </summary>
    public static class ELogCategory
    {
        /// <summary>The element's own short-lived messages.</summary>
        public const int OtherMessage = 0;
    }
}

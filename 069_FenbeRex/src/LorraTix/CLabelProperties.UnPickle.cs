using System;

namespace LorraTix
{
    public partial class CLabelProperties
    {
        /// <summary>
        /// A label saved with the lines of previous gets the lines of current instead (the label
        /// lines of an older file are read back as today's); true when replaced.
        /// </summary>
        public bool UnPickle(string[] previous, string[] current)
        {
            return ReplaceFormats(previous, current);
        }

        /// <summary>
        /// Shows only the lines of the label that are in visible, and takes friendlyTags as the id
        /// lines.
        /// </summary>
        public void SetLabelVisibilityAndFriendlyTags(string[] visible, string[] friendlyTags)
        {
            SetAllVisibilityStatus((string[])m_FormatText.ToArray(typeof(string)), visible);
            SetIDFormatText(friendlyTags);
        }
    }
}

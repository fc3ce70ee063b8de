/*
 * Numeric message IDs that the editor form passes to GetMessageString, each paired there with an
 * English fallback text for a prompt, a title or a grid validation error.
 */
namespace PelleDex
{
    internal static class GlobalConstants
    {
        /// <summary>
        /// Serves as the title of the confirmation shown when OK is pressed after edits.
        /// </summary>
        public const uint IDS_NULLMSG_TEMPLATE_EDITOR  = 1627427584;
        public const uint IDS_NULLMSG_SAVE_CHANGES_Q   = 1627427583;
        public const uint IDS_NULLMSG_CANCEL_CHANGES_Q = 1627427585;
        public const uint IDS_NULLMSG_CANCEL_CHANGES   = 1627427586;
        public const uint IDS_NULLMSG_DELETE_TEMPLATE_Q = 1627427587;
        public const uint IDS_NULLMSG_DELETE_TEMPLATE   = 1627427588;
        public const uint IDS_NULLMSG_DELETE_TAG_Q = 1627427589;
        public const uint IDS_NULLMSG_DELETE_TAG   = 1627427590;
        /// <summary>
        /// These four feed row error texts in the grid validators.
        /// </summary>
        public const uint IDS_NULLMSG_TEMPLATES_UNIQUE = 1627427591;
        public const uint IDS_NULLMSG_TAGS_UNIQUE = 1627427592;
        public const uint IDS_NULLMSG_TAGS_NUMBERS = 1627427593;
        public const uint IDS_NULLMSG_TAGS_INTEGERS = 1627427594;
    }
}

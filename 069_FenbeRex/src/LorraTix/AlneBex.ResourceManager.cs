using System.Globalization;
using System.Resources;

namespace LorraTix
{
    /// <summary>
    /// The module's text resources (resource set "LorraTix.AlneBex", keyed by descriptive names
    /// such as "Zoom_Graph"). The assembly ships no resource set of that name: a text that can't
    /// be found is shown as its key.
    /// </summary>
    internal static class AlneBex
    {
        private static ResourceManager s_ResourceManager;
        private static bool s_Missing;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (null == s_ResourceManager)
                {
                    s_ResourceManager = new ResourceManager("LorraTix.AlneBex", typeof(AlneBex).Assembly);
                }
                return s_ResourceManager;
            }
        }

        internal static CultureInfo Culture { get; set; }

        /// <summary>
        /// The text of key in the current culture, or key itself when there is none.
        /// </summary>
        internal static string GetString(string key)
        {
            if (null == key)
            {
                return null;
            }
            string text = null;
            if (!s_Missing)
            {
                try
                {
                    text = ResourceManager.GetString(key, Culture);
                }
                catch (MissingManifestResourceException)
                {
                    s_Missing = true;
                }
            }
            return text ?? key;
        }
    }
}

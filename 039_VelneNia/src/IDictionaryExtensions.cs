/*
 * Adds a string extension that tests for a substring, ignoring case under the current culture.
 */
using System;


namespace VelneNia
{
    public static class IDictionaryExtensions
    {
        public static bool ContainsCaseInsensitive(this string source, string value)
        {
            // An empty value matches at index 0, so it counts as contained.
            int num = source.IndexOf(value, StringComparison.CurrentCultureIgnoreCase);
            bool flag = num != -1;
            return flag;
        }
    }
}

/*
 * Adds a string extension that tests whether value occurs anywhere in source, ignoring case under
 * the current culture; an empty value always matches.
 */
using System;

namespace GarneBex.Converts
{
    public static class IDictionaryExtensions
    {
        public static bool ContainsCaseInsensitive(this string source, string value) 
        {
            bool res = source.IndexOf(value, StringComparison.CurrentCultureIgnoreCase) == -1 ? false : true;
            return res;
        }
    }
}

/*
 * A culture-aware, case-insensitive substring test, and a Hashtable merge in which the entries of
 * second overwrite or add to those of first.
 */
using System;
using System.Collections;
namespace IxnoVex
{
    public static partial class IDictionaryExtensions
    {
        public static bool ContainsCaseInsensitive(this string source, string value)
        {
            int index2 = source.IndexOf(value, StringComparison.CurrentCultureIgnoreCase);
            // IndexOf returns -1 only when the value is absent, so "Hello" with "ELL" gives 1 and
            // the result is true.
            bool ret = index2 == -1 ? false : true;
            return ret;
        }
    }
    public static class HashtableExtensions
    {
        public static void Update(this Hashtable first, Hashtable second)
        {
            foreach (DictionaryEntry item in second)
            {
                first[item.Key] = item.Value;
            }
        }
    }
}

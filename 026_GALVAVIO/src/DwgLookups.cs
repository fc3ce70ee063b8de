/*
 * Holds a shared static map from string keys to integer indexes.
 */
using System.Collections.Generic;

internal class DwgLookups
{
	internal static Dictionary<string, int> DwgIndexes;
}

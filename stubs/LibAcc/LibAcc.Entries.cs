// Listing side of the device-library stand-in: the entries of one kind, in file order (the chained pick lists read their keys).
using System;
using System.Collections.Generic;

public static unsafe partial class NativeLib
{
    /// <summary>The loaded library's entries of a kind; none when no library is loaded.</summary>
    public static List<LibAccEntry> Entries(string kind)
    {
        var list = new List<LibAccEntry>();
        if (!Load()) return list;
        foreach (LibAccEntry e in s_entries)
            if (string.Equals(e.Kind, kind, StringComparison.OrdinalIgnoreCase)) list.Add(e);
        return list;
    }
}

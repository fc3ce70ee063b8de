// Stand-in of the native device-library accessors (LibAccRelay, LibAccTrip*, LibAccFuse) and of the
// native allocation calls (NativeLib) that the managed wrappers in 051_DraleLix call. The real
// accessors read the binary device-library files; this one reads the entries from a plain text file
// (NativeLib.LibraryFile, default: the LIBACC_FILE environment variable):
//   [Kind|key1|key2|...]      e.g. [TripSS|Mfr|Model|Sensor ID] or [Fuse|ANSI|Mfr|Model|kV|Speed|Size]
//   name=value[,value...]     the entry's ranges, lists, pickups, delays and curves
// Lines starting with '#' are comments. Kinds and keys: Relay|mfr|model, TripSS|TripTM|TripEM|TripMCP
// |mfr|model|trip ID, Fuse|standard|AC/DC|mfr|model|max kV|speed|size, LVCBR|standard|AC/DC|type|mfr
// |model|max kV|poles|size. The value names (plugs, lt.values, ioc.1.range, curve.1.name …) are the
// ones 051's ApplyLibData reads (051_DraleLix/src/DraleLix/CManagedLibAcc.cs).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;

/// <summary>Native accessor objects: each holds the handle of the entry found last (0: none).</summary>
[StructLayout(LayoutKind.Sequential)] public struct LibAccRelay { public int Entry; }
[StructLayout(LayoutKind.Sequential)] public struct LibAccTripTM { public int Entry; }
[StructLayout(LayoutKind.Sequential)] public struct LibAccTripSS { public int Entry; }
[StructLayout(LayoutKind.Sequential)] public struct LibAccTripEM { public int Entry; }
[StructLayout(LayoutKind.Sequential)] public struct LibAccTripMCP { public int Entry; }
[StructLayout(LayoutKind.Sequential)] public struct LibAccTripLVCBR { public int Entry; }
[StructLayout(LayoutKind.Sequential)] public struct LibAccFuse { public int Entry; }
[StructLayout(LayoutKind.Sequential)] public struct CLvcbSCData { public int Entry; }

/// <summary>One library entry: its kind, keys and named values.</summary>
public class LibAccEntry
{
    public string Kind;
    public string[] Keys;
    public readonly Dictionary<string, string> Values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

    public bool Has(string name) { return Values.ContainsKey(name); }

    public string Get(string name, string def = "")
    {
        string v;
        return Values.TryGetValue(name, out v) ? v : def;
    }

    public string[] List(string name)
    {
        string v = Get(name);
        if (v.Length == 0) return new string[0];
        string[] parts = v.Split(',');
        for (int i = 0; i < parts.Length; i++) parts[i] = parts[i].Trim();
        return parts;
    }

    public float Num(string name, float def = 0f)
    {
        float f;
        return float.TryParse(Get(name), NumberStyles.Float, CultureInfo.InvariantCulture, out f) ? f : def;
    }

    public float[] Nums(string name)
    {
        string[] parts = List(name);
        float[] nums = new float[parts.Length];
        for (int i = 0; i < parts.Length; i++)
            nums[i] = float.Parse(parts[i], NumberStyles.Float, CultureInfo.InvariantCulture);
        return nums;
    }
}

public static unsafe partial class NativeLib
{
    public static string LibraryFile = Environment.GetEnvironmentVariable("LIBACC_FILE");

    static readonly List<LibAccEntry> s_entries = new List<LibAccEntry>();
    static string s_loaded;

    public static void* New(uint size) { return (void*)Marshal.AllocHGlobal((int)size); }
    public static void Delete(void* p) { if (p != null) Marshal.FreeHGlobal((IntPtr)p); }

    public static LibAccRelay* ConstructLibAccRelay(LibAccRelay* p) { p->Entry = 0; return p; }
    public static LibAccTripTM* ConstructLibAccTripTM(LibAccTripTM* p) { p->Entry = 0; return p; }
    public static LibAccTripSS* ConstructLibAccTripSS(LibAccTripSS* p) { p->Entry = 0; return p; }
    public static LibAccTripEM* ConstructLibAccTripEM(LibAccTripEM* p) { p->Entry = 0; return p; }
    public static LibAccTripMCP* ConstructLibAccTripMCP(LibAccTripMCP* p) { p->Entry = 0; return p; }
    public static LibAccTripLVCBR* ConstructLibAccTripLVCBR(LibAccTripLVCBR* p) { p->Entry = 0; return p; }
    public static LibAccFuse* ConstructLibAccFuse(LibAccFuse* p) { p->Entry = 0; return p; }
    public static void DestructLibAccRelay(LibAccRelay* p) { p->Entry = 0; }
    public static void DestructLibAccTripTM(LibAccTripTM* p) { p->Entry = 0; }
    public static void DestructLibAccTripSS(LibAccTripSS* p) { p->Entry = 0; }
    public static void DestructLibAccTripEM(LibAccTripEM* p) { p->Entry = 0; }
    public static void DestructLibAccTripMCP(LibAccTripMCP* p) { p->Entry = 0; }
    public static void DestructLibAccTripLVCBR(LibAccTripLVCBR* p) { p->Entry = 0; }
    public static void DestructLibAccFuse(LibAccFuse* p) { p->Entry = 0; }
    public static void DestructLvcbSCData(CLvcbSCData* p) { p->Entry = 0; }

    /// <summary>Handle (1-based) of an entry; 0 for none.</summary>
    public static LibAccEntry Entry(int handle)
    {
        return handle > 0 && handle <= s_entries.Count ? s_entries[handle - 1] : null;
    }

    /// <summary>
    /// Looks up an entry of a kind by its keys, in order. Returns -2 when no library is loaded,
    /// -1 when every key matched (handle set), else the index of the first key that no entry of
    /// the kind matches once the keys before it matched.
    /// </summary>
    public static int Find(string kind, string[] keys, out int handle)
    {
        handle = 0;
        if (!Load()) return -2;
        int best = 0;
        for (int e = 0; e < s_entries.Count; e++)
        {
            LibAccEntry entry = s_entries[e];
            if (!string.Equals(entry.Kind, kind, StringComparison.OrdinalIgnoreCase)) continue;
            int k = 0;
            while (k < keys.Length && k < entry.Keys.Length && KeyEquals(entry.Keys[k], keys[k])) k++;
            if (k == keys.Length) { handle = e + 1; return -1; }
            if (k > best) best = k;
        }
        return best;
    }

    static bool KeyEquals(string a, string b)
    {
        float x, y;
        if (float.TryParse(a, NumberStyles.Float, CultureInfo.InvariantCulture, out x)
            && float.TryParse(b, NumberStyles.Float, CultureInfo.InvariantCulture, out y))
            return x == y;
        return string.Equals((a ?? "").Trim(), (b ?? "").Trim(), StringComparison.OrdinalIgnoreCase);
    }

    static bool Load()
    {
        string file = LibraryFile;
        if (string.IsNullOrEmpty(file) || !File.Exists(file)) return false;
        if (s_loaded == file) return true;
        s_entries.Clear();
        LibAccEntry cur = null;
        foreach (string raw in File.ReadAllLines(file))
        {
            string line = raw.Trim();
            if (line.Length == 0 || line.StartsWith("#")) continue;
            if (line.StartsWith("[") && line.EndsWith("]"))
            {
                string[] parts = line.Substring(1, line.Length - 2).Split('|');
                cur = new LibAccEntry { Kind = parts[0].Trim(), Keys = new string[parts.Length - 1] };
                Array.Copy(parts, 1, cur.Keys, 0, parts.Length - 1);
                s_entries.Add(cur);
                continue;
            }
            int eq = line.IndexOf('=');
            if (cur != null && eq > 0)
                cur.Values[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
        }
        s_loaded = file;
        return true;
    }
}

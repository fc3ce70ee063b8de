using System;
using System.Runtime.InteropServices;

// Stand-in for the native parts the warehouse editor (LIBSDLL/WarehouseParams.cs) is handed: the warehouse maps of
// each category (here the records they hold, searched by ID as LineZNative.cs keeps them; the host allocates the
// records with Marshal.AllocHGlobal, so an insert can grow them), the size map (kept, not read) and the expand
// context of the host (the elements of the open project with the warehouse item each uses). Plain records: the
// map operations are the ones std::map would do, over a record array.

namespace std
{
	/// <summary>Native map of the warehouse cable records by ID.</summary>
	[StructLayout(LayoutKind.Sequential)]
	public unsafe struct fcb { public CWHCableType* _Myfirst; public CWHCableType* _Mylast; }

	/// <summary>Native map of the warehouse fuse records by ID.</summary>
	[StructLayout(LayoutKind.Sequential)]
	public unsafe struct fce { public CWHFuseType* _Myfirst; public CWHFuseType* _Mylast; }

	/// <summary>Native map of the warehouse low-voltage breaker records by ID.</summary>
	[StructLayout(LayoutKind.Sequential)]
	public unsafe struct fcf { public CWHLvcbType* _Myfirst; public CWHLvcbType* _Mylast; }

	/// <summary>Native map of the warehouse high-voltage breaker records by ID.</summary>
	[StructLayout(LayoutKind.Sequential)]
	public unsafe struct fcg { public CWHHvcbType* _Myfirst; public CWHHvcbType* _Mylast; }

	/// <summary>Native map of the warehouse transformer records by ID.</summary>
	[StructLayout(LayoutKind.Sequential)]
	public unsafe struct fch { public CWHXfmrType* _Myfirst; public CWHXfmrType* _Mylast; }

	/// <summary>Native map of the warehouse switch records by ID.</summary>
	[StructLayout(LayoutKind.Sequential)]
	public unsafe struct fcj { public CWHSwitchType* _Myfirst; public CWHSwitchType* _Mylast; }

	/// <summary>Native map of the warehouse line impedance records by ID.</summary>
	[StructLayout(LayoutKind.Sequential)]
	public unsafe struct fck { public CWHLineZType* _Myfirst; public CWHLineZType* _Mylast; }

	/// <summary>Native map of the warehouse railway track records by ID.</summary>
	[StructLayout(LayoutKind.Sequential)]
	public unsafe struct fcl { public CWHTrainType* _Myfirst; public CWHTrainType* _Mylast; }

	/// <summary>Native map of the cable sizes (handed to the editor, not read).</summary>
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct fqx { public int _Myhead; public int _Mysize; }
}

/// <summary>
/// The operations on a warehouse map (first, last: the layout every map above and in LineZNative.cs has) with records
/// of the given size, the ID an ATL string at offset 12 of each record.
/// </summary>
internal static unsafe class WarehouseMap
{
	internal const int OffID = 12;

	internal static int Count(void* map, int size)
	{
		byte** m = (byte**)map;
		return m[0] == null ? 0 : (int)((m[1] - m[0]) / size);
	}

	internal static byte* At(void* map, int size, int index)
	{
		return ((byte**)map)[0] + index * size;
	}

	internal static string ID(byte* record)
	{
		return new string(AtlStrings.Get(*(int*)(record + OffID)));
	}

	/// <summary>The record with this ID (the IDs compare as the native map's keys: exactly), null when there is none.</summary>
	internal static byte* Find(void* map, int size, string id)
	{
		for (int i = 0, n = Count(map, size); i < n; i++)
			if (ID(At(map, size, i)) == id)
				return At(map, size, i);
		return null;
	}

	/// <summary>Inserts a copy of the record; returns where it now is (the records may have moved).</summary>
	internal static byte* Insert(void* map, int size, byte* record)
	{
		byte** m = (byte**)map;
		int n = Count(map, size);
		byte[] copy = new byte[size];
		Marshal.Copy((IntPtr)record, copy, 0, size);
		IntPtr block = m[0] == null ? Marshal.AllocHGlobal(size) : Marshal.ReAllocHGlobal((IntPtr)m[0], (IntPtr)((n + 1) * size));
		m[0] = (byte*)block;
		Marshal.Copy(copy, 0, (IntPtr)(m[0] + n * size), size);
		m[1] = m[0] + (n + 1) * size;
		return m[0] + n * size;
	}

	/// <summary>Erases the record (the ones after it move up).</summary>
	internal static void Erase(void* map, int size, byte* record)
	{
		byte** m = (byte**)map;
		long tail = m[1] - (record + size);
		Buffer.MemoryCopy(record + size, record, tail, tail);
		m[1] -= size;
	}
}

/// <summary>
/// One element of the host's project as the expand context lists it: name, class, feeder ID and section, the
/// database property, the category (the gid the editor opens a tab with) and the ID of the warehouse item it uses.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct WarehouseElement
{
	public int m_name;
	public int m_class;
	public int m_feederId;
	public int m_feederSec;
	public int m_dbProp;
	public uint m_category;
	public int m_whId;
}

/// <summary>The host's expand context: the elements of the project (first, last).</summary>
[StructLayout(LayoutKind.Sequential)]
public unsafe struct WarehouseExpandContext
{
	public WarehouseElement* _Myfirst;
	public WarehouseElement* _Mylast;
}

namespace MFCMIFC80 { }
namespace OtiDistanceRelay { }
namespace LisToolkit { }
namespace OTI.Utility.OtiAPI { }
namespace OTI.IO.OtiDataIO { }

using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

// the module's internal classes are created by its native host: here the host stand-in and the tests
[assembly: InternalsVisibleTo("MainApp")]
[assembly: InternalsVisibleTo("LIBSDLL.Tests")]

/// <summary>
/// The module's global functions: the copy and destroy helpers of its native value types (plain
/// records here, so a copy is a byte copy and nothing is owned), the MFC main-window call and the
/// Win32 message call.
/// </summary>
internal static unsafe partial class Module1
{
	internal static void CopyBytes(void* destination, void* source, int size)
	{
		Buffer.MemoryCopy(source, destination, size, size);
	}

	internal static void eodv(CBitSet* target) { }
	internal static void cjzy(std.Bitset* destination, std.Bitset* source) { CopyBytes(destination, source, sizeof(std.Bitset)); }
	internal static void eois(ATL.TraceCategory* destination, ATL.TraceCategory* source) { CopyBytes(destination, source, sizeof(ATL.TraceCategory)); }
	internal static void eoiu(ATL.TraceCategory* target) { }
	internal static void eokw(COtiGuid* destination, COtiGuid* source) { CopyBytes(destination, source, sizeof(COtiGuid)); }
	internal static void eokx(COtiGuid* target) { }
	internal static void eoij(CGenerationCategory* destination, CGenerationCategory* source) { CopyBytes(destination, source, sizeof(CGenerationCategory)); }
	internal static void eoii(CGenerationCategory* target) { }
	internal static void erth(CWindTbGenMfrType* destination, CWindTbGenMfrType* source) { CopyBytes(destination, source, sizeof(CWindTbGenMfrType)); }
	internal static void erti(CWindTbGenMfrType* target) { }
	internal static void ertk(CWindTbGenModelType* destination, CWindTbGenModelType* source) { CopyBytes(destination, source, sizeof(CWindTbGenModelType)); }
	internal static void ertj(CWindTbGenModelType* target) { }
	internal static void epdu(CDTData* destination, CDTData* source) { CopyBytes(destination, source, sizeof(CDTData)); }
	internal static void epdv(CDTData* target) { }
	internal static void eolx(CableAccess* destination, CableAccess* source) { CopyBytes(destination, source, sizeof(CableAccess)); }
	internal static void eoly(CableAccess* target) { }
	internal static void cldt(std.mu* destination, std.mu* source) { CopyBytes(destination, source, sizeof(std.mu)); }
	internal static void cldz(std.mu* target) { }

	/// <summary>Text of an ATL string.</summary>
	internal static char* GetString(ATL.CStringT* s)
	{
		return AtlStrings.Get(s->m_nHandle);
	}

	/// <summary>Text of an ATL string (the same string type under another name).</summary>
	internal static char* eoio(ATL.ja* s)
	{
		return AtlStrings.Get(s->m_nHandle);
	}

	internal static char* GetStringBuffer(ATL.ja* s)
	{
		return AtlStrings.Get(s->m_nHandle);
	}

	/// <summary>The application's main window (MFC).</summary>
	internal static CWnd* AfxGetMainWnd()
	{
		return Mfc.AfxGetMainWnd();
	}

	[DllImport("user32.dll", EntryPoint = "SendMessageW")]
	internal static extern int SendMessage(IntPtr hWnd, uint Msg, int wParam, int lParam);
}

/// <summary>The module's native string helpers.</summary>
internal static unsafe partial class NativeModule
{
	/// <summary>Text of an ATL string.</summary>
	internal static char* GetCString(ATL.CStringA* s)
	{
		return AtlStrings.Get(s->m_nHandle);
	}
}

/// <summary>Native vector of warehouse cable records (first, last, end of storage).</summary>
[StructLayout(LayoutKind.Sequential)]
public unsafe struct CableTypeVector
{
	public CWHCableType* _Myfirst;
	public CWHCableType* _Mylast;
	public CWHCableType* _Myend;
}

namespace ATL
{
	/// <summary>ATL string of a 32-bit record: a 4-byte handle to its characters (AtlStrings).</summary>
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct CStringT
	{
		public int m_nHandle;
	}

	/// <summary>The same ATL string of a 32-bit record (its ANSI form in the native code).</summary>
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct CStringA
	{
		public int m_nHandle;
	}

	/// <summary>The same ATL string of a 32-bit record, under the name some callers use.</summary>
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal partial struct ja
	{
		public int m_nHandle;
	}
}

/// <summary>Native vector of warehouse fuse records (first, last, end of storage).</summary>
[StructLayout(LayoutKind.Sequential)]
public unsafe struct FuseTypeVector
{
	public CWHFuseType* _Myfirst;
	public CWHFuseType* _Mylast;
	public CWHFuseType* _Myend;
}

/// <summary>Native vector of warehouse high-voltage breaker records (first, last, end of storage).</summary>
[StructLayout(LayoutKind.Sequential)]
public unsafe struct fvm
{
	public CWHHvcbType* _Myfirst;
	public CWHHvcbType* _Mylast;
	public CWHHvcbType* _Myend;
}

/// <summary>Native vector of warehouse low-voltage breaker records (first, last, end of storage).</summary>
[StructLayout(LayoutKind.Sequential)]
public unsafe struct fvl
{
	public CWHLvcbType* _Myfirst;
	public CWHLvcbType* _Mylast;
	public CWHLvcbType* _Myend;
}

/// <summary>Native vector of warehouse switch records (first, last, end of storage).</summary>
[StructLayout(LayoutKind.Sequential)]
public unsafe struct fvk
{
	public CWHSwitchType* _Myfirst;
	public CWHSwitchType* _Mylast;
	public CWHSwitchType* _Myend;
}

namespace std
{
	/// <summary>Native mutex value (12 bytes).</summary>
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct mu
	{
	}
}

/// <summary>Copy construction and destruction of the native library records: plain records, so a copy is a byte copy.</summary>
internal unsafe partial struct CTrollMfrType
{
	public void CopyConstruct(CTrollMfrType* source) { fixed (CTrollMfrType* p = &this) Module1.CopyBytes(p, source, sizeof(CTrollMfrType)); }
	public void Destruct() { }
}

internal unsafe partial struct CTrollModelType
{
	public void CopyConstruct(CTrollModelType* source) { fixed (CTrollModelType* p = &this) Module1.CopyBytes(p, source, sizeof(CTrollModelType)); }
	public void Destruct() { }
}

internal unsafe partial struct CTrollSizeType
{
	public void CopyConstruct(CTrollSizeType* source) { fixed (CTrollSizeType* p = &this) Module1.CopyBytes(p, source, sizeof(CTrollSizeType)); }
	public void Destruct() { }
}

internal unsafe partial struct CTransmissionType
{
	public void CopyConstruct(CTransmissionType* source) { fixed (CTransmissionType* p = &this) Module1.CopyBytes(p, source, sizeof(CTransmissionType)); }
	public void Destruct() { }
}

internal unsafe partial struct CTransmissionSourceType
{
	public void CopyConstruct(CTransmissionSourceType* source) { fixed (CTransmissionSourceType* p = &this) Module1.CopyBytes(p, source, sizeof(CTransmissionSourceType)); }
	public void Destruct() { }
}

internal unsafe partial struct CTransmissionTempType
{
	public void CopyConstruct(CTransmissionTempType* source) { fixed (CTransmissionTempType* p = &this) Module1.CopyBytes(p, source, sizeof(CTransmissionTempType)); }
	public void Destruct() { }
}

unsafe partial struct CWHCableType
{
	public void CopyConstruct(CWHCableType* source) { fixed (CWHCableType* p = &this) Module1.CopyBytes(p, source, sizeof(CWHCableType)); }
	public void Destruct() { }
}

unsafe partial struct CWHLinePhaseType
{
	public void CopyConstruct(CWHLinePhaseType* source) { fixed (CWHLinePhaseType* p = &this) Module1.CopyBytes(p, source, sizeof(CWHLinePhaseType)); }
	public void Destruct() { }
}

unsafe partial struct CWHLineGrdType
{
	public void CopyConstruct(CWHLineGrdType* source) { fixed (CWHLineGrdType* p = &this) Module1.CopyBytes(p, source, sizeof(CWHLineGrdType)); }
	public void Destruct() { }
}

unsafe partial struct CWHFuseType
{
	public void CopyConstruct(CWHFuseType* source) { fixed (CWHFuseType* p = &this) Module1.CopyBytes(p, source, sizeof(CWHFuseType)); }
	public void Destruct() { }
}

unsafe partial struct CWHLvcbType
{
	public void CopyConstruct(CWHLvcbType* source) { fixed (CWHLvcbType* p = &this) Module1.CopyBytes(p, source, sizeof(CWHLvcbType)); }
	public void Destruct() { }
}

unsafe partial struct CWHXfmrType
{
	public void CopyConstruct(CWHXfmrType* source) { fixed (CWHXfmrType* p = &this) Module1.CopyBytes(p, source, sizeof(CWHXfmrType)); }
	public void Destruct() { }
}

unsafe partial struct CWHLineCfgType
{
	public void CopyConstruct(CWHLineCfgType* source) { fixed (CWHLineCfgType* p = &this) Module1.CopyBytes(p, source, sizeof(CWHLineCfgType)); }
	public void Destruct() { }
}

unsafe partial struct CWHLineZType
{
	public void CopyConstruct(CWHLineZType* source) { fixed (CWHLineZType* p = &this) Module1.CopyBytes(p, source, sizeof(CWHLineZType)); }
	public void Destruct() { }
}

unsafe partial struct CWHSwitchType
{
	public void CopyConstruct(CWHSwitchType* source) { fixed (CWHSwitchType* p = &this) Module1.CopyBytes(p, source, sizeof(CWHSwitchType)); }
	public void Destruct() { }
}

unsafe partial struct CWHHvcbType
{
	public void CopyConstruct(CWHHvcbType* source) { fixed (CWHHvcbType* p = &this) Module1.CopyBytes(p, source, sizeof(CWHHvcbType)); }
	public void Destruct() { }
}

unsafe partial struct CWHTrainType
{
	public void CopyConstruct(CWHTrainType* source) { fixed (CWHTrainType* p = &this) Module1.CopyBytes(p, source, sizeof(CWHTrainType)); }
	public void Destruct() { }
}

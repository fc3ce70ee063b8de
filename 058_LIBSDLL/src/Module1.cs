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

	/// <summary>The application's main window (MFC).</summary>
	internal static CWnd* AfxGetMainWnd()
	{
		return Mfc.AfxGetMainWnd();
	}

	[DllImport("user32.dll", EntryPoint = "SendMessageW")]
	internal static extern int SendMessage(IntPtr hWnd, uint Msg, int wParam, int lParam);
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

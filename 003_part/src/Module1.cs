/*
 * Gives managed code pointer-level access to native objects and to a native library. Most methods
 * take a raw pointer `h` and read or write fields at fixed byte offsets such as 0, 4, 8 and 16,
 * which assumes 4-byte pointers. Growable arrays of 376-, 384- and 28-byte records are handled
 * through begin, end and capacity-end words at offsets 0, 4 and 8; the helpers for size, capacity,
 * growth, allocation, in-place copy and destruction all use the same element size and count limit
 * for each record type. A second group reads study data from `DataTable` objects returned by
 * `ZalvaDor.EvvoNo.GetTableDataFromSQLCE`. The last group handles module load and unload:
 * `InitializeLanguageSupport` counts loads in `abz` and keeps a stage message behind a `GCHandle`,
 * and `_atexit_helper` appends to an encoded, lock-guarded list of function pointers that
 * `_initatexit_m` or `_initatexit_app_domain` must allocate first.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;
using ATL;
using b;
using Microsoft.VisualC.MFC;
using std;

internal partial class Module1
{
	[FixedAddressValueType]
	internal static a.md vi;

	/// <summary>
	/// The first `OnDomainUnload` that gets through sets this to 1 with `Interlocked.Exchange`, and
	/// `bcq` sets it back to 0. `FixedAddressValueType` keeps this static, like each field here, at
	/// one address for its lifetime.
	/// </summary>
	[FixedAddressValueType]
	internal static int DomainUninitialized;

	/// <summary>
	/// `bcv` resets this to `Progress.State.NotStarted`. `bct`, `bcs` and `bcu` reset `abm`, `abr`
	/// and `abu` the same way.
	/// </summary>
	[FixedAddressValueType]
	internal static Progress.State abh;

	/// <summary>
	/// `bcr` clears this to false.
	/// </summary>
	[FixedAddressValueType]
	internal static bool abj;

	[FixedAddressValueType]
	internal static Progress.State abm;

	/// <summary>
	/// `OnDomainUnload` does nothing unless this is nonzero. `bcp` sets it back to 0.
	/// </summary>
	[FixedAddressValueType]
	internal static int DomainInitialized;

	[FixedAddressValueType]
	internal static Progress.State abr;

	[FixedAddressValueType]
	internal static Progress.State abu;

	/// <summary>
	/// Capacity of the per-domain exit list, counted in entries. `_initatexit_app_domain` sets it
	/// to 32, which matches its 128-byte block at 4 bytes per entry.
	/// </summary>
	[FixedAddressValueType]
	internal static uint __exit_list_size_app_domain;

	/// <summary>
	/// Start of the per-domain exit list. It is stored in the form `EncodePointer` returns, so it
	/// must pass through `DecodePointer` before any pointer arithmetic.
	/// </summary>
	[FixedAddressValueType]
	internal unsafe static delegate*<void>* __onexitbegin_app_domain;

	/// <summary>
	/// One past the last registered entry, encoded the same way as `__onexitbegin_app_domain`. When
	/// both hold the same value, the list is empty.
	/// </summary>
	[FixedAddressValueType]
	internal unsafe static delegate*<void>* __onexitend_app_domain;

	/// <summary>
	/// Raw `GCHandle` value for the at-exit lock object. `GetLockHandle` turns it back into a
	/// handle when it is non-null, and `SetLockObject` clears it before calling `bdr`.
	/// </summary>
	[FixedAddressValueType]
	internal unsafe static void* AtExitLockHandle;

	/// <summary>
	/// Number of current users of the lock object. `AddLockRef` raises it, and `ReleaseLockRef`
	/// lowers it and calls `bdt` when it reaches 0.
	/// </summary>
	[FixedAddressValueType]
	internal static int AtExitLockRefCount;

	/// <summary>
	/// `_atexit_helper` uses this to recover the real begin and end of an exit list, since only
	/// encoded values are stored.
	/// </summary>
	[DllImport("KERNEL32.dll", EntryPoint = "DecodePointer")]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SuppressUnmanagedCodeSecurity]
	[SecurityCritical]
	public unsafe static extern void* DecodePointer(void* Ptr);

	/// <summary>
	/// Every value written back to an exit list's begin or end field goes through this call, so the
	/// stored fields never hold a plain pointer.
	/// </summary>
	[SecurityCritical]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("KERNEL32.dll", EntryPoint = "EncodePointer")]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	public unsafe static extern void* EncodePointer(void* Ptr);

	/// <summary>
	/// Declared without `DllImport`. `InitCriticalSection` treats a 0 return from it as failure and
	/// then reads `GetLastError`.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int beg(_RTL_CRITICAL_SECTION* p0, uint p1, uint p2);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern ATL.CAtlComModule* beh(ATL.CAtlComModule* p0);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void bei(ATL.CAtlComModule* p0);

	/// <summary>
	/// The imports from here on target the native library named in each `DllImport` with
	/// `SetLastError = true`, so the runtime records the last error after every call. The
	/// `ThisCall` entries receive the object pointer as their first argument, `p0`.
	/// </summary>
	[DllImport("AfraNative", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void bej(std._Container_base0* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("AfraNative", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern char* bek(ATL.ep* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("AfraNative", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool bel(ATL.ep* p0);

	[DllImport("AfraNative", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern ATL.bo* bem(ATL.bo* p0);

	[DllImport("AfraNative", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern ATL.bo* bem(ATL.bo* p0, ATL.bo* p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("AfraNative", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern void ben(ATL.bo* p0);

	[DllImport("AfraNative", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern ATL.bo* beo(ATL.bo* p0, ATL.bo* p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("AfraNative", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern ATL.bo* beo(ATL.bo* p0, char* p1);

	[DllImport("AfraNative", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern ATL.bo* bep(ATL.bo* p0, ATL.ep* p1);

	[DllImport("AfraNative", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern ATL.bo* bep(ATL.bo* p0, char* p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("AfraNative", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern int beq(ATL.bo* p0, char* p1);

	[DllImport("AfraNative", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern ATL.bo* ber(ATL.bo* p0);

	[DllImport("AfraNative", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern ATL.ep* bes(ATL.ep* p0, ATL.IAtlStringMgr* p1);

	[DllImport("AfraNative", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void bet(ATL.ep* p0);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("AfraNative", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int beu(ATL.bo* p0, char* p1);

	/// <summary>
	/// Native allocator behind every count-checked allocation helper below. Each helper checks the
	/// count first, so the byte size passed here never wraps.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[DllImport("AfraNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void* @new(uint p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("AfraNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal static extern int __CxxQueryExceptionSize();

	[DllImport("AfraNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int __CxxDetectRethrow(void* p0);

	[DllImport("AfraNative", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern void AfxThrowInvalidArgException();

	[DllImport("AfraNative", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void DeleteCriticalSection(_RTL_CRITICAL_SECTION* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("AfraNative", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern uint SysStringByteLen(char* p0);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("AfraNative", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void _CxxThrowException(void* p0, _s__ThrowInfo* p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("AfraNative", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int UnregisterClassW(char* p0, HINSTANCE__* p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("AfraNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal unsafe static extern double _hypot(double p0, double p1);

	[DllImport("AfraNative", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern void AfxThrowOleException(int p0);

	[DllImport("AfraNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void __CxxUnregisterExceptionObject(void* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("AfraNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void delete(void* p0);

	[DllImport("AfraNative", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern uint HeapSize(void* p0, uint p1, void* p2);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("AfraNative", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal static extern uint GetLastError();

	[DllImport("AfraNative", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void RaiseException(uint p0, uint p1, uint p2, uint* p3);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("AfraNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal unsafe static extern int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);

	[DllImport("AfraNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void bev(void* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("AfraNative", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern int HeapDestroy(void* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("AfraNative", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal static extern void AfxThrowMemoryException();

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("AfraNative", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern char* SysAllocStringByteLen(sbyte* p0, uint p1);

	[DllImport("AfraNative", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void* GetProcessHeap();

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("AfraNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal unsafe static extern int __CxxRegisterExceptionObject(void* p0, void* p1);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("AfraNative", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void bew(COleControlSite* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("AfraNative", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int VariantCopy(tagVARIANT* p0, tagVARIANT* p1);

	[DllImport("AfraNative", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int HeapFree(void* p0, uint p1, void* p2);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("AfraNative", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern ATL.IAtlStringMgr* AfxGetStringManager();

	[SuppressUnmanagedCodeSecurity]
	[DllImport("AfraNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void free(void* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("AfraNative", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern void* HeapAlloc(void* p0, uint p1, uint p2);

	[DllImport("AfraNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void* memmove(void* p0, void* p1, uint p2);

	[DllImport("AfraNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void __ExceptionPtrCopy(void* p0, void* p1);

	[DllImport("AfraNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void bex(sbyte* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("AfraNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal unsafe static extern void bey(sbyte* p0);

	[DllImport("AfraNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern void bez();

	[DllImport("AfraNative", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void* HeapReAlloc(void* p0, uint p1, void* p2, uint p3);

	[DllImport("AfraNative", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void bfa(CWinFormsControlSite* p0);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void* _getFiberPtrId();

	[DllImport("AfraNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void _amsg_exit(int p0);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void __security_init_cookie();

	[DllImport("AfraNative", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void Sleep(uint p0);

	[DllImport("AfraNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern void _cexit();

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("AfraNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal unsafe static extern int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

	[DllImport("AfraNative", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern void terminate();

	/// <summary>
	/// Ignores the size and hands back `_Where`, so "constructing" through this overload only
	/// yields the address it was given.
	/// </summary>
	internal static unsafe void* @new(uint __unnamed000, void* _Where)
	{
		return _Where;
	}

	internal static unsafe void delete(void* pointer, void* place)
	{
	}

	/// <summary>
	/// An input that is 0 or negative as `int` passes through unchanged. A positive input keeps its
	/// low 16 bits and is ORed with 2147942400, which sets the top bit so the result is negative as
	/// `int`. For example, x = 534 gives 534 | 2147942400 = 2147942934, which reads as -2147024362.
	/// </summary>
	internal static unsafe int HRESULT_FROM_WIN32(uint x)
	{
		uint hr;
		if ((int)x <= 0)
		{
			hr = x;
		}
		else
		{
			hr = (x & 65535) | 2147942400u;
		}
		return (int)hr;
	}

	/// <summary>
	/// `_N` counts 16-bit chars, so `&lt;&lt; 1` turns it into a byte count before `memmove`. For
	/// example, 6 chars become 12 bytes.
	/// </summary>
	internal unsafe static char* wmemmove(char* _S1, char* _S2, uint _N)
	{
		return (char*)memmove(_S1, _S2, _N << 1);
	}

	/// <summary>
	/// Multiplies in 64 bits so the product cannot wrap, then rejects anything above
	/// `uint.MaxValue` and leaves `*piResult` untouched on failure. For example, 65536 × 65536 =
	/// 4294967296 returns the error HRESULT, while 65535 × 65537 = 4294967295 just fits and returns
	/// 0.
	/// </summary>
	internal unsafe static int AtlMultiplyUInt32(uint* piResult, uint iLeft, uint iRight)
	{
		ulong product = (ulong)iLeft * (ulong)iRight;
		if (product > uint.MaxValue)
		{
			return HRESULT_FROM_WIN32(534u);
		}
		*piResult = (uint)product;
		return 0;
	}

	/// <summary>
	/// Same check, same error value and same output rule as `AtlMultiplyUInt32`.
	/// </summary>
	internal unsafe static int UIntMult(uint* piResult, uint iLeft, uint iRight)
	{
		ulong product = (ulong)iLeft * (ulong)iRight;
		if (product > uint.MaxValue)
		{
			return HRESULT_FROM_WIN32(534u);
		}
		*piResult = (uint)product;
		return 0;
	}

	/// <summary>
	/// Raises with an argument count of 0 and a null argument array, so only the code and flags
	/// reach the handler.
	/// </summary>
	internal unsafe static void RaiseWin32Exception(uint dwExceptionCode, uint dwExceptionFlags)
	{
		RaiseException(dwExceptionCode, dwExceptionFlags, 0u, null);
	}

	/// <summary>
	/// For -2147024882, `AfxThrowMemoryException` is tried first. `AfxThrowOleException(hr)`
	/// handles every other code, and also this one if that first call returns.
	/// </summary>
	internal static void ThrowOleError(int hr)
	{
		if (hr == -2147024882)
		{
			AfxThrowMemoryException();
		}
		AfxThrowOleException(hr);
	}

	/// <summary>
	/// The body is empty because all setup happens in `InitCriticalSection`.
	/// </summary>
	internal unsafe static void ConstructCriticalSection(CComCriticalSection* h)
	{
	}

	/// <summary>
	/// Returns 0 on success. When `beg` reports failure by returning 0, the last error is converted
	/// inline exactly as `HRESULT_FROM_WIN32` does it, so a positive error code comes back as a
	/// negative HRESULT.
	/// </summary>
	internal unsafe static int InitCriticalSection(CComCriticalSection* h)
	{
		int result = 0;
		if (beg((_RTL_CRITICAL_SECTION*)h, 0u, 0u) == 0)
		{
			uint lastError = GetLastError();
			uint hr;
			if ((int)lastError <= 0)
			{
				hr = lastError;
			}
			else
			{
				hr = (lastError & 65535) | 2147942400u;
			}
			result = (int)hr;
		}
		return result;
	}

	/// <summary>
	/// Always returns 0. `DeleteCriticalSection` runs with no check, so call this only on a section
	/// that `InitCriticalSection` set up successfully.
	/// </summary>
	internal unsafe static int TermCriticalSection(CComCriticalSection* h)
	{
		DeleteCriticalSection((_RTL_CRITICAL_SECTION*)h);
		return 0;
	}

	/// <summary>
	/// Reads the instance handle stored at byte offset 4 of `h`.
	/// </summary>
	internal unsafe static HINSTANCE__* GetModuleInstance(CAtlBaseModule* h)
	{
		return *(HINSTANCE__**)((byte*)h + 4);
	}

	/// <summary>
	/// All three heap helpers read the native heap handle from offset 4 of `h` and pass 0 as the
	/// flags.
	/// </summary>
	internal unsafe static void* HeapAllocate(CWin32Heap* h, uint nBytes)
	{
		return HeapAlloc(*(void**)((byte*)h + 4), 0u, nBytes);
	}

	/// <summary>
	/// A null `p` makes no call, so releasing an empty pointer does nothing.
	/// </summary>
	internal unsafe static void HeapRelease(CWin32Heap* h, void* p)
	{
		if (p != null)
		{
			HeapFree(*(void**)((byte*)h + 4), 0u, p);
		}
	}

	internal unsafe static uint HeapGetSize(CWin32Heap* h, void* p)
	{
		return HeapSize(*(void**)((byte*)h + 4), 0u, p);
	}

	/// <summary>
	/// The clone is stored before it is checked, so `h` holds null when cloning fails. Only a
	/// non-null source with a null clone counts as failure; a null source yields a null copy and no
	/// error.
	/// </summary>
	[SpecialName]
	internal unsafe static CComBSTR* CopyConstructBstr(CComBSTR* h, CComBSTR* src)
	{
		char* ptr = CloneBstr(src);
		*(char**)((byte*)h + 0) = ptr;
		if (*(int*)((byte*)src + 0) != 0 && ptr == null)
		{
			ThrowOleError(-2147024882);
		}
		return h;
	}

	/// <summary>
	/// Reads the pointer at offset 0 as a 32-bit value, so this depends on 4-byte pointers. The
	/// length passed to `SysAllocStringByteLen` comes from `SysStringByteLen` on the source, so the
	/// copy has the source's byte count rather than a length found by scanning.
	/// </summary>
	internal unsafe static char* CloneBstr(CComBSTR* h)
	{
		uint bstr = (uint)(*(int*)((byte*)h + 0));
		if (bstr == 0u)
		{
			return null;
		}
		return SysAllocStringByteLen(*(sbyte**)((byte*)h + 0), SysStringByteLen((char*)bstr));
	}

	/// <summary>
	/// True when the pointer at offset 0 is null.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsBstrEmpty(CComBSTR* h)
	{
		return *(int*)((byte*)h + 0) == 0;
	}

	/// <summary>
	/// Zeroes the type field at offset 0 before `VariantCopy`, because a newly constructed object
	/// has no valid contents for `VariantCopy` to clear. On a negative HRESULT, the object is set
	/// to type 10 with the code at offset 8 before `ThrowOleError` raises it.
	/// </summary>
	[SpecialName]
	internal unsafe static CComVariant* CopyConstructVariant(CComVariant* h, CComVariant* varSrc)
	{
		*(short*)((byte*)h + 0) = 0;
		int hr = VariantCopy((tagVARIANT*)h, (tagVARIANT*)varSrc);
		if (hr < 0)
		{
			*(short*)((byte*)h + 0) = 10;
			*(int*)((byte*)h + 8) = hr;
			ThrowOleError(hr);
		}
		return h;
	}

	/// <summary>
	/// Returns `VariantCopy`'s HRESULT unchanged and never throws. `CopyVariantOrThrow` is the
	/// version that throws.
	/// </summary>
	internal unsafe static int CopyVariant(CComVariant* h, tagVARIANT* pSrc)
	{
		return VariantCopy((tagVARIANT*)h, pSrc);
	}

	/// <summary>
	/// Records a failure the same way as `CopyVariantOrThrow`'s sibling `CopyConstructVariant`, but
	/// does not zero the type field first, because `h` is already a live value here.
	/// </summary>
	internal unsafe static void CopyVariantOrThrow(CComVariant* h, tagVARIANT* pSrc)
	{
		int hr = VariantCopy((tagVARIANT*)h, pSrc);
		if (hr < 0)
		{
			*(short*)((byte*)h + 0) = 10;
			*(int*)((byte*)h + 8) = hr;
			ThrowOleError(hr);
		}
	}

	/// <summary>
	/// Sets every int and the two 16-bit slots at 16 and 18 to zero, except the int at offset 12,
	/// which becomes 2.
	/// </summary>
	internal unsafe static CNilStringData* InitNilStringData(CNilStringData* h)
	{
		*(int*)((byte*)h + 0) = 0;
		*(int*)((byte*)h + 12) = 2;
		*(int*)((byte*)h + 4) = 0;
		*(int*)((byte*)h + 8) = 0;
		*(short*)((byte*)h + 16) = 0;
		*(short*)((byte*)h + 18) = 0;
		return h;
	}

	/// <summary>
	/// Writes `pMgr` over the int that `InitNilStringData` zeroed at offset 0 and changes nothing
	/// else.
	/// </summary>
	internal unsafe static void AssignStringManager(CNilStringData* h, IAtlStringMgr* pMgr)
	{
		*(IAtlStringMgr**)((byte*)h + 0) = pMgr;
	}

	/// <summary>
	/// Copies the single 64-bit value. There is no other state.
	/// </summary>
	[SpecialName]
	internal unsafe static CFileTimeSpan* AssignTimeSpan(CFileTimeSpan* h, CFileTimeSpan* span)
	{
		*(long*)((byte*)h + 0) = *(long*)((byte*)span + 0);
		return h;
	}

	/// <summary>
	/// Does nothing and returns 0.
	/// </summary>
	internal static int _AfxInitManaged()
	{
		return 0;
	}

	/// <summary>
	/// Calls `bem` on the field 20 bytes into `h` and then returns `h`.
	/// </summary>
	[SpecialName]
	internal unsafe static CArchive* AssignArchive(CArchive* h, CArchive* arSrc)
	{
		bem((bo*)((byte*)h + 20));
		return h;
	}

	/// <summary>
	/// Returns `h` unchanged.
	/// </summary>
	[SpecialName]
	internal unsafe static CDumpContext* AssignDumpContext(CDumpContext* h, CDumpContext* dcSrc)
	{
		return h;
	}

	/// <summary>
	/// Reads the source handle, clears the source, and only then writes the target. Because the
	/// write comes last, moving a handle onto itself (`n == h`) keeps the value instead of losing
	/// it.
	/// </summary>
	[SpecialName]
	internal unsafe static CHandle* MoveHandle(CHandle* n, CHandle* h)
	{
		void* ptr = *(void**)((byte*)h + 0);
		*(void**)((byte*)h + 0) = null;
		*(void**)((byte*)n + 0) = ptr;
		return n;
	}

	/// <summary>
	/// Overwrites the stored handle and does nothing with the old one. Take the old one out with
	/// `DetachHandle` first if it still matters.
	/// </summary>
	internal unsafe static void AttachHandle(CHandle* n, void* h)
	{
		*(void**)((byte*)n + 0) = h;
	}

	/// <summary>
	/// Returns the stored handle and leaves null in its place, so the caller owns the handle from
	/// then on.
	/// </summary>
	internal unsafe static void* DetachHandle(CHandle* h)
	{
		void* result = *(void**)((byte*)h + 0);
		*(void**)((byte*)h + 0) = null;
		return result;
	}

	/// <summary>
	/// Copies all three fields of `key` (handle at 0, int at 4, pointer at 8) into locals before
	/// clearing `key`. This way `h == key` still ends with the original values, and a distinct
	/// source is left with null and zeros.
	/// </summary>
	[SpecialName]
	internal unsafe static CRegKey* MoveRegKey(CRegKey* h, CRegKey* key)
	{
		HKEY__* hKey = *(HKEY__**)((byte*)key + 0);
		uint options = (uint)(*(int*)((byte*)key + 4));
		CAtlTransactionManager* ptr = *(CAtlTransactionManager**)((byte*)key + 8);
		*(HKEY__**)((byte*)key + 0) = null;
		*(int*)((byte*)key + 4) = 0;
		*(int*)((byte*)key + 8) = 0;
		*(HKEY__**)((byte*)h + 0) = hKey;
		*(int*)((byte*)h + 4) = (int)options;
		*(void**)((byte*)h + 8) = ptr;
		return h;
	}

	/// <summary>
	/// Returns the handle and resets all three fields, so the object no longer refers to anything.
	/// </summary>
	internal unsafe static HKEY__* DetachRegKey(CRegKey* h)
	{
		HKEY__* result = *(HKEY__**)((byte*)h + 0);
		*(void**)((byte*)h + 0) = null;
		*(int*)((byte*)h + 4) = 0;
		*(void**)((byte*)h + 8) = null;
		return result;
	}

	/// <summary>
	/// Stores `hKey` and clears the int at 4 and the pointer at 8, dropping whatever they held.
	/// </summary>
	internal unsafe static void AttachRegKey(CRegKey* h, HKEY__* hKey)
	{
		*(void**)((byte*)h + 0) = hKey;
		*(int*)((byte*)h + 4) = 0;
		*(void**)((byte*)h + 8) = null;
	}

	/// <summary>
	/// Returns -2147024809 without writing anything when `pWinModule` is null or its first int is
	/// not 44. Otherwise it zeroes the int at offset 28 and returns `InitCriticalSection`'s result
	/// for the section that starts at offset 4, so 0 means success.
	/// </summary>
	internal unsafe static int InitWinModule(_ATL_WIN_MODULE70* pWinModule)
	{
		if (pWinModule == null)
		{
			return -2147024809;
		}
		if (*(int*)((byte*)pWinModule + 0) != 44)
		{
			return -2147024809;
		}
		*(int*)((byte*)pWinModule + 28) = 0;
		return InitCriticalSection((CComCriticalSection*)((byte*)pWinModule + 4));
	}

	/// <summary>
	/// A plain pointer cast; the address is not adjusted.
	/// </summary>
	internal unsafe static IAtlStringMgr* AsStringManager(CAtlStringMgr* h)
	{
		return (IAtlStringMgr*)h;
	}

	/// <summary>
	/// Calls `afx` and then returns true on every path, so the result never depends on state.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsGlobalStateReady()
	{
		afx();
		return true;
	}

	/// <summary>
	/// `afx` runs before `xg` is set, in that order.
	/// </summary>
	internal unsafe static void MarkGlobalStateReady()
	{
		afx();
		xg = true;
	}

	internal static double hypot(double __unnamed000, double __unnamed001)
	{
		return _hypot(__unnamed000, __unnamed001);
	}

	/// <summary>
	/// Steps `h` back by 236 bytes before calling `bfa`, so `bfa` receives the address 236 bytes
	/// below the one passed in.
	/// </summary>
	internal unsafe static void agk(CWinFormsControlSite* h, object sender, EventArgs e)
	{
		bfa((CWinFormsControlSite*)((byte*)h - 236));
	}

	/// <summary>
	/// Applies the same 236-byte step back as `agk` and passes the result to `bew` as a
	/// `COleControlSite*`.
	/// </summary>
	internal unsafe static void agl(CWinFormsControlSite* h, object sender, EventArgs e)
	{
		bew((COleControlSite*)((byte*)h - 236));
	}

	/// <summary>
	/// The copy is done entirely by the native `__ExceptionPtrCopy`; this method only returns `h`
	/// afterwards.
	/// </summary>
	[SpecialName]
	internal unsafe static exception_ptr* AssignExceptionPtr(exception_ptr* h, exception_ptr* _Rhs)
	{
		__ExceptionPtrCopy(h, _Rhs);
		return h;
	}

	/// <summary>
	/// A zero count returns `_First1` without calling `memmove`. Otherwise the 16-bit count is
	/// doubled to bytes, so 5 chars move 10 bytes, and the result is what `memmove` returns.
	/// </summary>
	internal unsafe static char* CopyChars(char* _First1, char* _First2, uint _Count)
	{
		char* result;
		if (_Count == 0)
		{
			result = _First1;
		}
		else
		{
			result = (char*)memmove(_First1, _First2, _Count << 1);
		}
		return result;
	}

	/// <summary>
	/// Copies one 16-bit unit from `_Right` to `_Left`.
	/// </summary>
	internal unsafe static void AssignChar(char* _Left, char* _Right)
	{
		*(char*)((byte*)_Left + 0) = (char)(*(short*)((byte*)_Right + 0));
	}

	internal unsafe static void agq(_Iterator_base0* h, void* _Parent)
	{
	}

	/// <summary>
	/// Writes nothing when `_Parent` is null. Otherwise it copies the first pointer of `_Parent`
	/// into the first slot of `h`.
	/// </summary>
	internal unsafe static void AdoptParent(std._Iterator_base12* h, _Container_base12* _Parent)
	{
		if (_Parent != null)
		{
			*(void**)((byte*)h + 0) = *(void**)((byte*)_Parent + 0);
		}
	}

	[SpecialName]
	internal unsafe static ds* agu(ds* h, ds* _Right)
	{
		return h;
	}

	internal unsafe static _Ignore* agv(_Ignore* h)
	{
		return h;
	}

	[SpecialName]
	internal unsafe static dt* agw(dt* h, dt* _Right)
	{
		return h;
	}

	/// <summary>
	/// Copies sixteen fields at 4-byte steps, offsets 0 through 60, with `beo`, then copies the int
	/// at 64 by plain assignment. Field k of `right` always goes to field k of `h`, so both objects
	/// must share this 68-byte layout.
	/// </summary>
	internal unsafe static WokrPermitElemStru* AssignPermitElement(WokrPermitElemStru* h, WokrPermitElemStru* right)
	{
		beo((bo*)h, (bo*)right);
		beo((bo*)((byte*)h + 4), (bo*)((byte*)right + 4));
		beo((bo*)((byte*)h + 8), (bo*)((byte*)right + 8));
		beo((bo*)((byte*)h + 12), (bo*)((byte*)right + 12));
		beo((bo*)((byte*)h + 16), (bo*)((byte*)right + 16));
		beo((bo*)((byte*)h + 20), (bo*)((byte*)right + 20));
		beo((bo*)((byte*)h + 24), (bo*)((byte*)right + 24));
		beo((bo*)((byte*)h + 28), (bo*)((byte*)right + 28));
		beo((bo*)((byte*)h + 32), (bo*)((byte*)right + 32));
		beo((bo*)((byte*)h + 36), (bo*)((byte*)right + 36));
		beo((bo*)((byte*)h + 40), (bo*)((byte*)right + 40));
		beo((bo*)((byte*)h + 44), (bo*)((byte*)right + 44));
		beo((bo*)((byte*)h + 48), (bo*)((byte*)right + 48));
		beo((bo*)((byte*)h + 52), (bo*)((byte*)right + 52));
		beo((bo*)((byte*)h + 56), (bo*)((byte*)right + 56));
		beo((bo*)((byte*)h + 60), (bo*)((byte*)right + 60));
		*(int*)((byte*)h + 64) = *(int*)((byte*)right + 64);
		return h;
	}

	internal unsafe static void agz(AFRABusPDArcFlashBase* h)
	{
	}

	/// <summary>
	/// `ahb` and `ahc` ignore the command text and return -2147467259 on every call. Read as an
	/// HRESULT, that value is negative and so marks failure.
	/// </summary>
	internal unsafe static int ahb(CAFRADBI* h, char* szCommand)
	{
		return -2147467259;
	}

	internal unsafe static int ahc(CAFRADBI* h, char* szCommand)
	{
		return -2147467259;
	}

	/// <summary>
	/// Returns true with no other effect. `ahf` below returns false the same way.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ahe(CAFRADBI* h)
	{
		return true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ahf(CAFRADBI* h)
	{
		return false;
	}

	/// <summary>
	/// Writes the int at offset 32, which is the same field `AssignDatabase` copies.
	/// </summary>
	internal unsafe static void SetDbVersion(CAFRADBI* h, int version)
	{
		*(int*)((byte*)h + 32) = version;
	}

	/// <summary>
	/// Writes 100015 into `*version` and then returns false, so the caller gets a value even though
	/// the result says false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ahh(CAFRADBI* h, int* version)
	{
		*version = 100015;
		return false;
	}

	/// <summary>
	/// This method and every one after it down to `ahz` ignores its arguments, writes nothing and
	/// returns false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ahi(CAFRADBI* h, AFRAHeadr* headr)
	{
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ahj(CAFRADBI* h, AFRAStudyCaseData* studyCase)
	{
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ahk(CAFRADBI* h, AFRAStudyCaseData* studyCase)
	{
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ahl(CAFRADBI* h, du* hrLevels)
	{
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ahm(CAFRADBI* h, dv* busData)
	{
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ahn(CAFRADBI* h, dv* pdData, dv* mtrData)
	{
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool aho(CAFRADBI* h, dw* deviceIDs)
	{
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ahp(CAFRADBI* h, dx* busArcFlash, [MarshalAs(UnmanagedType.U1)] bool NoChkAnalyzerFlg)
	{
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ahq(CAFRADBI* h, dy* pdArcFlash, [MarshalAs(UnmanagedType.U1)] bool NoChkAnalyzerFlg)
	{
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ahr(CAFRADBI* h, dx* busArcFlash)
	{
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ahs(CAFRADBI* h, dy* pdArcFlash)
	{
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool aht(CAFRADBI* h, dz* wrkPermit)
	{
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ahu(CAFRADBI* h, ea* wpLineEntries)
	{
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ahv(CAFRADBI* h, ea* wpLineEntries)
	{
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ahw(CAFRADBI* h, eb* wpElems)
	{
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ahx(CAFRADBI* h, ec* wpPersonalEntries)
	{
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ahy(CAFRADBI* h, ec* wpPersonalEntries)
	{
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ahz(CAFRADBI* h, ed* seqOfOperREC)
	{
		return false;
	}

	/// <summary>
	/// Copies a byte at 4, the string at 8 through `AssignString`, the version int at 32 and a byte
	/// at 36. Because `AssignString` skips self-assignment, calling this with `h == _Right` leaves
	/// everything as it was.
	/// </summary>
	internal unsafe static CAFRADBI* AssignDatabase(CAFRADBI* h, CAFRADBI* _Right)
	{
		*((byte*)h + 4) = *((byte*)_Right + 4);
		AssignString((gg*)((byte*)h + 8), (gg*)((byte*)_Right + 8));
		*(int*)((byte*)h + 32) = *(int*)((byte*)_Right + 32);
		*((byte*)h + 36) = *((byte*)_Right + 36);
		return h;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool ContainColumn(string columnName, DataTable table)
	{
		int hasColumn;
		if (!table.Columns.Contains(columnName))
		{
			hasColumn = 0;
		}
		else
		{
			hasColumn = 1;
		}
		return hasColumn != 0;
	}

	/// <summary>
	/// The `ref` flag starts false. If `GetTableDataFromSQLCE` leaves it false, the table is
	/// returned as is. If it sets it true, a debug line naming `deviceType` and `rptName` is
	/// written and null is returned, so callers must check for null.
	/// </summary>
	internal static DataTable GetTableData(string rptName, string tblName, string condition, string deviceType, [MarshalAs(UnmanagedType.U1)] bool bCnnect)
	{
		bool mFCCall = false;
		DataTable tableDataFromSQLCE = ZalvaDor.EvvoNo.GetTableDataFromSQLCE(rptName, tblName, condition, deviceType, ref mFCCall);
		if (!mFCCall)
		{
			return tableDataFromSQLCE;
		}
		Debug.WriteLine(string.Format("Arc Flash Result Analyzer Error: Failed to retrieve {0} data from report {1}.", deviceType, rptName));
		return null;
	}

	/// <summary>
	/// Builds a string from the null-terminated `dbn` and does nothing for an empty name. For each
	/// row of the "DBVersion" table it overwrites `*version`, so the last row wins. The value is
	/// read as a float and truncated, so a stored 15.9 gives 15, and a table with no "Version"
	/// column gives -1. With zero rows `*version` is not touched. Every path returns false, so the
	/// outcome lives only in `*version`.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ReadAFRADBVersionNew(char* dbn, int* version)
	{
		string reportName = new string(dbn);
		if (reportName != null && reportName.Length > 0)
		{
			DataTable dataTable = GetTableData(reportName, "DBVersion", "", "DBVersion", false);
			if (null == dataTable)
			{
				return false;
			}
			int count = dataTable.Rows.Count;
			int row = 0;
			if (0 < count)
			{
				do
				{
					if (ContainColumn("Version", dataTable))
					{
						*version = (int)Convert.ToSingle(dataTable.Rows[row]["Version"]);
					}
					else
					{
						*version = -1;
					}
					row++;
				}
				while (row < count);
			}
			// Empties the rows once the version has been read.
			dataTable.Clear();
		}
		return false;
	}

	/// <summary>
	/// The `Read...` wrappers here pass their arguments straight to the matching `...New` method
	/// and add no checks of their own.
	/// </summary>
	internal unsafe static void ReadHeader(char* dbn, AFRAHeadr* headr)
	{
		ReadAFRAHeaderNew(dbn, headr);
	}

	internal unsafe static void ReadStudyCase(char* dbn, AFRAStudyCaseData* studyCase)
	{
		ReadAFRAStudyCaseNew(dbn, studyCase);
	}

	internal unsafe static void ReadHRLevels(char* dbn, du* hrLevels)
	{
		ReadAFRAHRLevelsNew(dbn, hrLevels);
	}

	/// <summary>
	/// Calls `ben` on the field at offset 4 of `h`.
	/// </summary>
	internal unsafe static void DestroyArcFlashBase(AFRABusPDArcFlashBase* h)
	{
		ben((bo*)((byte*)h + 4));
	}

	internal unsafe static void ReadBusArcFlash(char* dbn, dx* busArcFlash, [MarshalAs(UnmanagedType.U1)] bool NoChkAnalyzerFlg)
	{
		ReadAFRABusArcFlashAllColumnsNew(dbn, busArcFlash, NoChkAnalyzerFlg);
	}

	internal unsafe static void ReadPdArcFlash(char* dbn, dy* pdArcFlash, [MarshalAs(UnmanagedType.U1)] bool NoChkAnalyzerFlg)
	{
		ReadAFRAPDArcFlashAllColumnsNew(dbn, pdArcFlash, NoChkAnalyzerFlg);
	}

	internal unsafe static void ReadSeqOfOper(char* dbn, ed* seqOfOperREC)
	{
		ReadAFRASeqOfOperAFTableNew(dbn, seqOfOperREC);
	}

	/// <summary>
	/// True whenever `beu` returns nonzero, so a difference in either direction counts as not
	/// equal.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool StringNotEqualsPsz(bo* left, char* psz2)
	{
		int differs;
		if (beu(left, psz2) == 0)
		{
			differs = 0;
		}
		else
		{
			differs = 1;
		}
		return (byte)differs != 0;
	}

	/// <summary>
	/// Sets the buffer pointer at 0 and both ints at 4 and 8 to zero, which is the same state
	/// `ClearSimpleArray` leaves behind.
	/// </summary>
	internal unsafe static eq* InitSimpleArray(eq* h)
	{
		*(char**)((byte*)h + 0) = null;
		*(int*)((byte*)h + 4) = 0;
		*(int*)((byte*)h + 8) = 0;
		return h;
	}

	/// <summary>
	/// The element count lives at offset 4. It is also the bound that `GetSimpleArrayAt` checks
	/// against.
	/// </summary>
	internal unsafe static int GetSimpleArraySize(eq* h)
	{
		return *(int*)((byte*)h + 4);
	}

	/// <summary>
	/// Frees the buffer only when it is non-null and then nulls it, so calling this twice frees
	/// only once. The pointer is read as a 32-bit value, which ties this to 4-byte pointers. Both
	/// counts are reset either way.
	/// </summary>
	internal unsafe static void ClearSimpleArray(eq* h)
	{
		uint buffer = (uint)(*(int*)((byte*)h + 0));
		if (buffer != 0)
		{
			free((void*)buffer);
			*(char**)((byte*)h + 0) = null;
		}
		*(int*)((byte*)h + 4) = 0;
		*(int*)((byte*)h + 8) = 0;
	}

	/// <summary>
	/// Accepts 0 &lt;= nIndex &lt; count and returns buffer + 2 × nIndex, so index 3 sits 6 bytes
	/// in. Any other index, including negative ones, goes to `RaiseException` with code 3221225612
	/// and flags 1. The null return is reached only if that call comes back.
	/// </summary>
	internal unsafe static ushort* GetSimpleArrayAt(eq* h, int nIndex)
	{
		if (nIndex >= 0 && nIndex < *(int*)((byte*)h + 4))
		{
			return (ushort*)(*(byte**)((byte*)h + 0) + nIndex * 2);
		}
		RaiseException(3221225612u, 1u, 0u, null);
		return null;
	}

	/// <summary>
	/// `ajn`, `ajo` and `ajw` pass `n`, false, `_Val` and `aav` on to `ash`, `asj` and `asm`, then
	/// return `n`, so the result lands in the caller's `n`.
	/// </summary>
	internal unsafe static gc* ajn(gb* h, gc* n, ee* _Val)
	{
		ash(h, n, false, _Val, aav);
		return n;
	}

	internal unsafe static ge* ajo(gd* h, ge* n, ef* _Val)
	{
		asj(h, n, false, _Val, aav);
		return n;
	}

	/// <summary>
	/// Copies the first pointer of `h` into `n`. `ajy` does the same for its types.
	/// </summary>
	internal unsafe static gf* ajq(gd* h, gf* n)
	{
		*(void**)((byte*)n + 0) = *(void**)((byte*)h + 0);
		return n;
	}

	/// <summary>
	/// Zeroes the length at 16 (the one `GetStringSize` reads) and the field at 20 (the one
	/// `SetStringEnd` compares with 8) before calling `akw`. It then copies from `_Right` with
	/// `akv`, passing 0 and `uint.MaxValue`, the same arguments `AssignString` uses.
	/// </summary>
	[SpecialName]
	internal unsafe static gg* ConstructString(gg* h, gg* _Right)
	{
		*(int*)((byte*)h + 16) = 0;
		*(int*)((byte*)h + 20) = 0;
		akw(h, false, 0u);
		akv(h, _Right, 0u, uint.MaxValue);
		return h;
	}

	/// <summary>
	/// Starts the same way as the copying overload but makes no copy.
	/// </summary>
	internal unsafe static gg* ConstructString(gg* h)
	{
		*(int*)((byte*)h + 16) = 0;
		*(int*)((byte*)h + 20) = 0;
		akw(h, false, 0u);
		return h;
	}

	/// <summary>
	/// Calls `akw` with true, where construction passes false.
	/// </summary>
	internal unsafe static void DestroyString(gg* h)
	{
		akw(h, true, 0u);
	}

	/// <summary>
	/// When `h == _Right`, `akv` is never called, so self-assignment does no work.
	/// </summary>
	internal unsafe static gg* AssignString(gg* h, gg* _Right)
	{
		if (h != _Right)
		{
			akv(h, _Right, 0u, uint.MaxValue);
		}
		return h;
	}

	/// <summary>
	/// Nulls the pointer at 0 and zeroes the int at 4 before `aqp` runs, then stores `aqp`'s result
	/// at 0. `alc`, `amy`, `aon` and `apy` follow the same three steps.
	/// </summary>
	internal unsafe static dw* ajv(dw* h)
	{
		*(void**)((byte*)h + 0) = null;
		*(int*)((byte*)h + 4) = 0;
		*(void**)((byte*)h + 0) = aqp((hb*)h);
		return h;
	}

	internal unsafe static gi* ajw(gh* h, gi* n, eg* _Val)
	{
		asm(h, n, false, _Val, aav);
		return n;
	}

	internal unsafe static gj* ajy(gh* h, gj* n)
	{
		*(void**)((byte*)n + 0) = *(void**)((byte*)h + 0);
		return n;
	}

	/// <summary>
	/// Appends a copy of `*_Val`. The words at offsets 0, 4 and 8 of `h` act as begin, end and
	/// capacity end, as `SizeBus` and `UnusedCapacityBus` show. When `_Val` points inside [begin,
	/// end), its index is taken before `alk` can run, and the source address is rebuilt from the
	/// begin read afterwards. This lets an element be appended from its own array. For example,
	/// `_Val` at begin + 752 gives index 2, and after `alk` the source is the current begin + 752.
	/// </summary>
	internal unsafe static void PushBackBus(dx* h, AFRABusArcFlash* _Val)
	{
		byte* last = *(byte**)((byte*)h + 4);
		AFRABusArcFlash* source;
		if ((byte*)_Val < last && *(byte**)((byte*)h + 0) <= (byte*)_Val)
		{
			int index = (int)(((byte*)_Val - *(byte**)((byte*)h + 0)) / 376);
			// `alk` is called only when end has reached capacity end, that is, when no free slot
			// is left.
			if (last == *(byte**)((byte*)h + 8))
			{
				alk(h, 1u);
			}
			source = (AFRABusArcFlash*)(*(byte**)((byte*)h + 0) + index * 376);
		}
		else
		{
			if (last == *(byte**)((byte*)h + 8))
			{
				alk(h, 1u);
			}
			source = _Val;
		}
		// End is read again here, after any `alk` call, so the copy lands in the buffer as it
		// stands now.
		AFRABusArcFlash* dest = *(AFRABusArcFlash**)((byte*)h + 4);
		int constructed = 0;
		try
		{
			// `ais` copies `source` into the slot, and `constructed` records whether it finished.
			// If `ais` throws, the empty two-argument `delete` runs and the end pointer is never
			// advanced, so the size stays the same.
			if (dest != null)
			{
				ais(dest, source);
			}
			constructed = 1;
		}
		finally
		{
			if (constructed == 0)
			{
				delete((void*)dest, (void*)dest);
			}
		}
		*(int*)((byte*)h + 4) += 376;
	}

	/// <summary>
	/// Same flow as `PushBackBus`, growing through `alo` and copying through `aix`.
	/// </summary>
	internal unsafe static void PushBackPd(dy* h, AFRAPDArcFlash* _Val)
	{
		byte* last = *(byte**)((byte*)h + 4);
		AFRAPDArcFlash* source;
		if ((byte*)_Val < last && *(byte**)((byte*)h + 0) <= (byte*)_Val)
		{
			// Does the same as `PushBackBus`, with 384-byte elements.
			int index = (int)(((byte*)_Val - *(byte**)((byte*)h + 0)) / 384);
			if (last == *(byte**)((byte*)h + 8))
			{
				alo(h, 1u);
			}
			source = (AFRAPDArcFlash*)(*(byte**)((byte*)h + 0) + index * 384);
		}
		else
		{
			if (last == *(byte**)((byte*)h + 8))
			{
				alo(h, 1u);
			}
			source = _Val;
		}
		AFRAPDArcFlash* dest = *(AFRAPDArcFlash**)((byte*)h + 4);
		int constructed = 0;
		try
		{
			if (dest != null)
			{
				aix(dest, source);
			}
			constructed = 1;
		}
		finally
		{
			if (constructed == 0)
			{
				delete((void*)dest, (void*)dest);
			}
		}
		*(int*)((byte*)h + 4) += 384;
	}

	/// <summary>
	/// Same flow as `PushBackBus`, growing through `als` and copying through `aja`.
	/// </summary>
	internal unsafe static void PushBackSeqOfOper(ed* h, AFRASeqOfOperArcFlash* _Val)
	{
		byte* last = *(byte**)((byte*)h + 4);
		AFRASeqOfOperArcFlash* source;
		if ((byte*)_Val < last && *(byte**)((byte*)h + 0) <= (byte*)_Val)
		{
			// Does the same as `PushBackBus`, with 28-byte elements.
			int index = (int)(((byte*)_Val - *(byte**)((byte*)h + 0)) / 28);
			if (last == *(byte**)((byte*)h + 8))
			{
				als(h, 1u);
			}
			source = (AFRASeqOfOperArcFlash*)(*(byte**)((byte*)h + 0) + index * 28);
		}
		else
		{
			if (last == *(byte**)((byte*)h + 8))
			{
				als(h, 1u);
			}
			source = _Val;
		}
		AFRASeqOfOperArcFlash* dest = *(AFRASeqOfOperArcFlash**)((byte*)h + 4);
		int constructed = 0;
		try
		{
			if (dest != null)
			{
				aja(dest, source);
			}
			constructed = 1;
		}
		finally
		{
			if (constructed == 0)
			{
				delete((void*)dest, (void*)dest);
			}
		}
		*(int*)((byte*)h + 4) += 28;
	}

	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal unsafe static gk* AllocateGcHandle(gk* h)
	{
		// Allocates a GC handle with no target. It must later be freed exactly once by `FreeGcHandle`,
		// which also clears the stored pointer.
		IntPtr value = (IntPtr)GCHandle.Alloc(null);
		*(void**)((byte*)h + 0) = value.ToPointer();
		return h;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void FreeGcHandle(gk* h)
	{
		IntPtr handleValue = new IntPtr(*(void**)((byte*)h + 0));
		GCHandle handle = (GCHandle)handleValue;
		handle.Free();
		*(void**)((byte*)h + 0) = null;
	}

	/// <summary>
	/// Returns the address 16 bytes past the pointer stored in `h`. `aki`, `alw`, `ama`, `any` and
	/// `aob` use the same offset for their types.
	/// </summary>
	internal unsafe static ef* akf(gf* h)
	{
		return (ef*)(*(byte**)((byte*)h + 0) + 16);
	}

	/// <summary>
	/// `akh` and `akk` test the stored pointers for inequality, while `alx`, `akj` and `auh` test
	/// them for equality. No node is dereferenced.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool akh(gl* h, gl* _Right)
	{
		return *(void**)((byte*)h + 0) != *(void**)((byte*)_Right + 0);
	}

	internal unsafe static eg* aki(gj* h)
	{
		return (eg*)(*(byte**)((byte*)h + 0) + 16);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool akj(bc* h, bc* _Right)
	{
		return *(void**)((byte*)h + 0) == *(void**)((byte*)_Right + 0);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool akk(bc* h, bc* _Right)
	{
		return *(void**)((byte*)h + 0) != *(void**)((byte*)_Right + 0);
	}

	/// <summary>
	/// Frees the memory behind the pointer at offset 0 of `h`. `akm` and `ali` do the same.
	/// </summary>
	internal unsafe static void akl(gm* h)
	{
		delete(*(void**)((byte*)h + 0));
	}

	internal unsafe static void akm(gn* h)
	{
		delete(*(void**)((byte*)h + 0));
	}

	internal unsafe static IAtlStringMgr* GetStringManager()
	{
		return AfxGetStringManager();
	}

	/// <summary>
	/// Stores `amg(h, _Keyval)` into `n`. `ald` does the same with `amw`.
	/// </summary>
	internal unsafe static gf* akq(gd* h, gf* n, bo* _Keyval)
	{
		*(void**)((byte*)n + 0) = amg(h, _Keyval);
		return n;
	}

	/// <summary>
	/// Returns the pointer stored at offset 0 of `h`. The accessors below for `gr`, `ha` and `kl`
	/// nodes use fixed offsets: pointers at 0, 4 and 8, single bytes at 12 and 13, and the stored
	/// value at 16.
	/// </summary>
	internal unsafe static gr** akr(gd* h)
	{
		return *(gr***)((byte*)h + 0);
	}

	internal unsafe static bo* aks(gd* h, gr* _Pnode)
	{
		return (bo*)((byte*)_Pnode + 16);
	}

	/// <summary>
	/// Compares with `beu` against the text `bek` returns for `_Right`; a negative result means
	/// `_Left` sorts first. `StringLessThan` performs the same test.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool akt(gs* h, bo* _Left, bo* _Right)
	{
		return beu(_Left, bek((ep*)_Right)) < 0;
	}

	internal unsafe static gs* aku(gt* h, gs* n)
	{
		return n;
	}

	/// <summary>
	/// Forwards with the same 0 and `uint.MaxValue` arguments that `ConstructString` and
	/// `AssignString` use.
	/// </summary>
	internal unsafe static gg* akv(gg* h, gg* _Right)
	{
		return akv(h, _Right, 0u, uint.MaxValue);
	}

	internal unsafe static gu* akx(gu* h)
	{
		return h;
	}

	/// <summary>
	/// Zeroes the two ints at 16 and 20, the same as `ams`.
	/// </summary>
	internal unsafe static gv* aky(gv* h, gu* A_0)
	{
		*(int*)((byte*)h + 16) = 0;
		*(int*)((byte*)h + 20) = 0;
		return h;
	}

	internal unsafe static void akz(gv* h, gw* A_0)
	{
	}

	internal unsafe static gw* ala(gv* h, gw* n)
	{
		return n;
	}

	internal unsafe static gw* alb(gw* h, gw* n)
	{
		return n;
	}

	internal unsafe static gh* alc(gh* h, gs* _Parg, gz* _Al)
	{
		*(void**)((byte*)h + 0) = null;
		*(int*)((byte*)h + 4) = 0;
		*(void**)((byte*)h + 0) = aqp((hb*)h);
		return h;
	}

	internal unsafe static gj* ald(gh* h, gj* n, bo* _Keyval)
	{
		*(void**)((byte*)n + 0) = amw(h, _Keyval);
		return n;
	}

	internal unsafe static bo* alf(gh* h, ha* _Pnode)
	{
		return (bo*)((byte*)_Pnode + 16);
	}

	internal unsafe static gs* alg(gm* h, gs* n)
	{
		return n;
	}

	internal unsafe static gz* alh(gz* h)
	{
		return h;
	}

	internal unsafe static void ali(hb* h)
	{
		delete(*(void**)((byte*)h + 0));
	}

	/// <summary>
	/// True exactly when begin &lt;= `_Ptr` &lt; end, with begin read from offset 0 and end from
	/// offset 4. A pointer equal to end, the next free slot, counts as outside. `InsidePd` and
	/// `InsideSeqOfOper` apply the same test.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool InsideBus(dx* h, AFRABusArcFlash* _Ptr)
	{
		bool result;
		if ((byte*)_Ptr >= *(byte**)((byte*)h + 4) || *(byte**)((byte*)h + 0) > (byte*)_Ptr)
		{
			result = false;
		}
		else
		{
			result = true;
		}
		return result;
	}

	internal unsafe static void OrphanRangeBus(dx* h, AFRABusArcFlash* _First, AFRABusArcFlash* _Last)
	{
	}

	internal unsafe static hd* alm(hc* h, hd* n)
	{
		return n;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool InsidePd(dy* h, AFRAPDArcFlash* _Ptr)
	{
		bool result;
		if ((byte*)_Ptr >= *(byte**)((byte*)h + 4) || *(byte**)((byte*)h + 0) > (byte*)_Ptr)
		{
			result = false;
		}
		else
		{
			result = true;
		}
		return result;
	}

	internal unsafe static void OrphanRangePd(dy* h, AFRAPDArcFlash* _First, AFRAPDArcFlash* _Last)
	{
	}

	internal unsafe static hh* alq(hg* h, hh* n)
	{
		return n;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool InsideSeqOfOper(ed* h, AFRASeqOfOperArcFlash* _Ptr)
	{
		bool result;
		if ((byte*)_Ptr >= *(byte**)((byte*)h + 4) || *(byte**)((byte*)h + 0) > (byte*)_Ptr)
		{
			result = false;
		}
		else
		{
			result = true;
		}
		return result;
	}

	internal unsafe static void OrphanRangeSeqOfOper(ed* h, AFRASeqOfOperArcFlash* _First, AFRASeqOfOperArcFlash* _Last)
	{
	}

	internal unsafe static hl* alu(hk* h, hl* n)
	{
		return n;
	}

	/// <summary>
	/// Stores `_Pnode` at offset 0 of `h`. `alz`, `anx`, `aoa`, `apm`, `app`, `auf`, `auo` and
	/// `aus` do the same for their types.
	/// </summary>
	internal unsafe static gf* alv(gf* h, gr* _Pnode, ho* _Plist)
	{
		*(gr**)((byte*)h + 0) = _Pnode;
		return h;
	}

	internal unsafe static ef* alw(gf* h)
	{
		return (ef*)(*(byte**)((byte*)h + 0) + 16);
	}

	/// <summary>
	/// Calls `apn` on `h` viewed as `hp` and returns `h`. `anz` does the same; `auj` and `auq` call
	/// `auu`, `auk` and `aur` call `auv`, and `aug` and `aup` call `aut`.
	/// </summary>
	internal unsafe static gf* akg(gf* h)
	{
		apn((hp*)h);
		return h;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool alx(gl* h, gl* _Right)
	{
		return *(void**)((byte*)h + 0) == *(void**)((byte*)_Right + 0);
	}

	internal unsafe static gr* aly(hp* h)
	{
		return *(gr**)((byte*)h + 0);
	}

	internal unsafe static gj* alz(gj* h, ha* _Pnode, hq* _Plist)
	{
		*(void**)((byte*)h + 0) = _Pnode;
		return h;
	}

	internal unsafe static eg* ama(gj* h)
	{
		return (eg*)(*(byte**)((byte*)h + 0) + 16);
	}

	internal unsafe static ha* amb(hs* h)
	{
		return *(ha**)((byte*)h + 0);
	}

	internal unsafe static ef* amc(ef* _Val)
	{
		return _Val;
	}

	internal unsafe static eg* amd(eg* _Val)
	{
		return _Val;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool StringLessThan(bo* left, bo* right)
	{
		return beu(left, bek((ep*)right)) < 0;
	}

	/// <summary>
	/// Returns `_Val` cast to `bo*` without adding any offset. `amx`, `ata` and `atb` do the same.
	/// </summary>
	internal unsafe static bo* amh(gd* h, ef* _Val)
	{
		return (bo*)_Val;
	}

	internal unsafe static gr** ami(gr* _Pnode)
	{
		return (gr**)_Pnode;
	}

	internal unsafe static ef* amj(gr* _Pnode)
	{
		return (ef*)((byte*)_Pnode + 16);
	}

	/// <summary>
	/// The size at offset 16 counts chars, not bytes, which is why `SetStringEnd` doubles it to
	/// find the terminator.
	/// </summary>
	internal unsafe static uint GetStringSize(gg* h)
	{
		return *(uint*)((byte*)h + 16);
	}

	/// <summary>
	/// Stores the new size, then writes a zero char at that index. When the int at 20 is 8 or more,
	/// the text lives in a separate buffer pointed to from offset 0. Below 8 it sits inline in the
	/// first 16 bytes of `h`, which holds 7 chars plus the zero before the size field at 16. For
	/// example, size 5 with 7 at offset 20 writes the zero into bytes 10 and 11 of `h`.
	/// </summary>
	internal unsafe static void SetStringEnd(gg* h, uint _Newsize)
	{
		*(int*)((byte*)h + 16) = (int)_Newsize;
		char* ptr;
		if (8u <= *(uint*)((byte*)h + 20))
		{
			ptr = *(char**)((byte*)h + 0);
		}
		else
		{
			ptr = (char*)h;
		}
		*(char*)((byte*)ptr + _Newsize * 2) = '\0';
	}

	internal unsafe static gw* amp(gw* h)
	{
		return h;
	}

	internal unsafe static gw* amp(gw* h, gu* _Right)
	{
		return h;
	}

	internal unsafe static void amq(gw* h, char* _Ptr, uint _Count)
	{
		delete((void*)_Ptr);
	}

	internal unsafe static gu* amr(gu* h, gu* _Al)
	{
		return h;
	}

	internal unsafe static hx* ams(hx* h)
	{
		*(int*)((byte*)h + 16) = 0;
		*(int*)((byte*)h + 20) = 0;
		return h;
	}

	internal unsafe static bo* amx(gh* h, eg* _Val)
	{
		return (bo*)_Val;
	}

	internal unsafe static gm* amy(gm* h, gs* __unnamed000, gz* _Al)
	{
		*(void**)((byte*)h + 0) = null;
		*(int*)((byte*)h + 4) = 0;
		*(void**)((byte*)h + 0) = aqp((hb*)h);
		return h;
	}

	internal unsafe static void amz(hb* h, ha* _Pnode)
	{
		delete((void*)_Pnode);
	}

	internal unsafe static eg* ana(ha* _Pnode)
	{
		return (eg*)((byte*)_Pnode + 16);
	}

	/// <summary>
	/// Free slots are (capacity end − end) / 376. For example, 1880 spare bytes give 5.
	/// </summary>
	internal unsafe static uint UnusedCapacityBus(dx* h)
	{
		return (uint)((*(int*)((byte*)h + 8) - *(int*)((byte*)h + 4)) / 376);
	}

	/// <summary>
	/// Element count is (end − begin) / 376, so 3760 bytes give 10. The pointers are read as ints.
	/// </summary>
	internal unsafe static uint SizeBus(dx* h)
	{
		return (uint)((*(int*)((byte*)h + 4) - *(int*)((byte*)h + 0)) / 376);
	}

	/// <summary>
	/// 11422785 is the largest count whose byte size fits in 32 bits: 11422785 × 376 = 4294967160,
	/// and one more element would make 4294967536.
	/// </summary>
	internal unsafe static uint MaxSizeBus(dx* h)
	{
		return 11422785u;
	}

	/// <summary>
	/// Proposes 1.5 times the current capacity, but never less than `_Count`. For example, capacity
	/// 10 gives 10 + 5 = 15, which is returned for `_Count` 12, while `_Count` 20 returns 20. When
	/// 1.5 times would pass 11422785, the grown value is 0 and `_Count` is returned instead.
	/// </summary>
	internal unsafe static uint GrowToBus(dx* h, uint _Count)
	{
		uint oldCapacity = (uint)((*(int*)((byte*)h + 8) - *(int*)((byte*)h + 0)) / 376);
		uint half = oldCapacity >> 1;
		uint grown;
		if (11422785u - half < oldCapacity)
		{
			grown = 0u;
		}
		else
		{
			grown = half + oldCapacity;
		}
		uint newCapacity = grown;
		uint chosen;
		if (grown >= _Count)
		{
			chosen = newCapacity;
		}
		else
		{
			chosen = _Count;
		}
		newCapacity = chosen;
		return newCapacity;
	}

	internal unsafe static hd* ani(hd* h)
	{
		return h;
	}

	internal unsafe static uint UnusedCapacityPd(dy* h)
	{
		return (uint)((*(int*)((byte*)h + 8) - *(int*)((byte*)h + 4)) / 384);
	}

	internal unsafe static uint SizePd(dy* h)
	{
		return (uint)((*(int*)((byte*)h + 4) - *(int*)((byte*)h + 0)) / 384);
	}

	/// <summary>
	/// 11184810 × 384 = 4294967040 is the largest byte size that fits in 32 bits.
	/// </summary>
	internal unsafe static uint MaxSizePd(dy* h)
	{
		return 11184810u;
	}

	/// <summary>
	/// Same rule as `GrowToBus` with 384-byte records and limit 11184810. For example, capacity 20
	/// proposes 30.
	/// </summary>
	internal unsafe static uint GrowToPd(dy* h, uint _Count)
	{
		uint oldCapacity = (uint)((*(int*)((byte*)h + 8) - *(int*)((byte*)h + 0)) / 384);
		uint half = oldCapacity >> 1;
		uint grown;
		if (11184810u - half < oldCapacity)
		{
			grown = 0u;
		}
		else
		{
			grown = half + oldCapacity;
		}
		uint newCapacity = grown;
		uint chosen;
		if (grown >= _Count)
		{
			chosen = newCapacity;
		}
		else
		{
			chosen = _Count;
		}
		newCapacity = chosen;
		return newCapacity;
	}

	internal unsafe static hh* anp(hh* h)
	{
		return h;
	}

	internal unsafe static uint UnusedCapacitySeqOfOper(ed* h)
	{
		return (uint)((*(int*)((byte*)h + 8) - *(int*)((byte*)h + 4)) / 28);
	}

	internal unsafe static uint SizeSeqOfOper(ed* h)
	{
		return (uint)((*(int*)((byte*)h + 4) - *(int*)((byte*)h + 0)) / 28);
	}

	/// <summary>
	/// 153391689 × 28 = 4294967292 is the largest byte size that fits in 32 bits.
	/// </summary>
	internal unsafe static uint MaxSizeSeqOfOper(ed* h)
	{
		return 153391689u;
	}

	/// <summary>
	/// Same rule as `GrowToBus` with 28-byte records and limit 153391689.
	/// </summary>
	internal unsafe static uint GrowToSeqOfOper(ed* h, uint _Count)
	{
		uint oldCapacity = (uint)((*(int*)((byte*)h + 8) - *(int*)((byte*)h + 0)) / 28);
		uint half = oldCapacity >> 1;
		uint grown;
		if (153391689u - half < oldCapacity)
		{
			grown = 0u;
		}
		else
		{
			grown = half + oldCapacity;
		}
		uint newCapacity = grown;
		uint chosen;
		if (grown >= _Count)
		{
			chosen = newCapacity;
		}
		else
		{
			chosen = _Count;
		}
		newCapacity = chosen;
		return newCapacity;
	}

	internal unsafe static hl* anw(hl* h)
	{
		return h;
	}

	internal unsafe static gl* anx(gl* h, gr* _Pnode, ho* _Plist)
	{
		*(gr**)((byte*)h + 0) = _Pnode;
		return h;
	}

	internal unsafe static ef* any(gl* h)
	{
		return (ef*)(*(byte**)((byte*)h + 0) + 16);
	}

	internal unsafe static gl* anz(gl* h)
	{
		apn((hp*)h);
		return h;
	}

	internal unsafe static bc* aoa(bc* h, ha* _Pnode, hq* _Plist)
	{
		*(ha**)((byte*)h + 0) = _Pnode;
		return h;
	}

	internal unsafe static eg* aob(bc* h)
	{
		return (eg*)(*(byte**)((byte*)h + 0) + 16);
	}

	internal unsafe static gr** aoc(gd* h)
	{
		return (gr**)(*(byte**)((byte*)h + 0) + 4);
	}

	internal unsafe static sbyte* aod(gr* _Pnode)
	{
		return (sbyte*)((byte*)_Pnode + 13);
	}

	internal unsafe static gr** aoe(gr* _Pnode)
	{
		return (gr**)((byte*)_Pnode + 8);
	}

	/// <summary>
	/// A fixed upper limit on the char count; it does not depend on `h`.
	/// </summary>
	internal unsafe static uint StringMaxSize(gg* h)
	{
		return 2147483646u;
	}

	internal unsafe static gu* aoi(gu* h, gu* n)
	{
		return n;
	}

	[SpecialName]
	internal unsafe static gu* akx(gu* h, gu* A_0)
	{
		return h;
	}

	internal unsafe static void aoj(gu* h, char* _Ptr, uint __unnamed001)
	{
		delete((void*)_Ptr);
	}

	internal unsafe static ha** aol(gh* h)
	{
		return *(ha***)((byte*)h + 0);
	}

	internal unsafe static ha** aom(gh* h)
	{
		return (ha**)(*(byte**)((byte*)h + 0) + 4);
	}

	internal unsafe static gn* aon(gn* h, gz* _Al)
	{
		*(void**)((byte*)h + 0) = null;
		*(int*)((byte*)h + 4) = 0;
		*(void**)((byte*)h + 0) = aqp((hb*)h);
		return h;
	}

	internal unsafe static hy* aoo(hb* h, hy* n)
	{
		return n;
	}

	internal unsafe static void aop(hy* h, ha* _Ptr, uint _Count)
	{
		delete((void*)_Ptr);
	}

	internal unsafe static sbyte* aoq(ha* _Pnode)
	{
		return (sbyte*)((byte*)_Pnode + 13);
	}

	internal unsafe static ha** aor(ha* _Pnode)
	{
		return (ha**)_Pnode;
	}

	internal unsafe static ha** aos(ha* _Pnode)
	{
		return (ha**)((byte*)_Pnode + 4);
	}

	internal unsafe static ha** aot(ha* _Pnode)
	{
		return (ha**)((byte*)_Pnode + 8);
	}

	/// <summary>
	/// Total slots are (capacity end − begin) / 376, counting both used and free ones.
	/// </summary>
	internal unsafe static uint CapacityBus(dx* h)
	{
		return (uint)((*(int*)((byte*)h + 8) - *(int*)((byte*)h + 0)) / 376);
	}

	/// <summary>
	/// Runs `ait` on each 376-byte record from `_First` up to, but not including, `_Last`; an empty
	/// range makes no call. No memory is freed here, and `_Last` must be reachable from `_First` in
	/// 376-byte steps.
	/// </summary>
	internal unsafe static void DestroyRangeBus(dx* h, AFRABusArcFlash* _First, AFRABusArcFlash* _Last)
	{
		AFRABusArcFlash* ptr = _First;
		if (ptr != _Last)
		{
			do
			{
				ait(ptr);
				ptr = (AFRABusArcFlash*)((byte*)ptr + 376);
			}
			while (ptr != _Last);
		}
	}

	internal unsafe static hz* aow(hz* h)
	{
		return h;
	}

	internal unsafe static AFRABusArcFlash* AllocateBus(hd* h, uint _Count)
	{
		void* result = null;
		if (_Count != 0)
		{
			if (11422785u >= _Count)
			{
				result = @new(_Count * 376);
			}
			if (result == null)
			{
				bez();
				return null;
			}
		}
		return (AFRABusArcFlash*)result;
	}

	/// <summary>
	/// Frees with the one-argument `delete`; `_Count` plays no part. The other deallocators here
	/// behave the same way.
	/// </summary>
	internal unsafe static void DeallocateBus(hd* h, AFRABusArcFlash* _Ptr, uint _Count)
	{
		delete((void*)_Ptr);
	}

	internal unsafe static uint AllocatorMaxSizeBus(hd* h)
	{
		return 11422785u;
	}

	internal unsafe static uint CapacityPd(dy* h)
	{
		return (uint)((*(int*)((byte*)h + 8) - *(int*)((byte*)h + 0)) / 384);
	}

	/// <summary>
	/// Same walk as `DestroyRangeBus`, but calls `aiy` and steps 384 bytes.
	/// </summary>
	internal unsafe static void DestroyRangePd(dy* h, AFRAPDArcFlash* _First, AFRAPDArcFlash* _Last)
	{
		AFRAPDArcFlash* ptr = _First;
		if (ptr != _Last)
		{
			do
			{
				aiy(ptr);
				ptr = (AFRAPDArcFlash*)((byte*)ptr + 384);
			}
			while (ptr != _Last);
		}
	}

	internal unsafe static ia* apc(ia* h)
	{
		return h;
	}

	/// <summary>
	/// Same scheme as `AllocateBus` for 384-byte records, with limit 11184810.
	/// </summary>
	internal unsafe static AFRAPDArcFlash* AllocatePd(hh* h, uint _Count)
	{
		void* result = null;
		if (_Count != 0)
		{
			if (11184810u >= _Count)
			{
				result = @new(_Count * 384);
			}
			if (result == null)
			{
				bez();
				return null;
			}
		}
		return (AFRAPDArcFlash*)result;
	}

	internal unsafe static void DeallocatePd(hh* h, AFRAPDArcFlash* _Ptr, uint _Count)
	{
		delete((void*)_Ptr);
	}

	internal unsafe static uint AllocatorMaxSizePd(hh* h)
	{
		return 11184810u;
	}

	internal unsafe static uint CapacitySeqOfOper(ed* h)
	{
		return (uint)((*(int*)((byte*)h + 8) - *(int*)((byte*)h + 0)) / 28);
	}

	/// <summary>
	/// Same walk as `DestroyRangeBus`, but calls `baq(..., 0)` and steps 28 bytes.
	/// </summary>
	internal unsafe static void DestroyRangeSeqOfOper(ed* h, AFRASeqOfOperArcFlash* _First, AFRASeqOfOperArcFlash* _Last)
	{
		AFRASeqOfOperArcFlash* ptr = _First;
		if (ptr != _Last)
		{
			do
			{
				baq(ptr, 0u);
				ptr = (AFRASeqOfOperArcFlash*)((byte*)ptr + 28);
			}
			while (ptr != _Last);
		}
	}

	internal unsafe static ib* api(ib* h)
	{
		return h;
	}

	/// <summary>
	/// Same scheme as `AllocateBus` for 28-byte records, with limit 153391689.
	/// </summary>
	internal unsafe static AFRASeqOfOperArcFlash* AllocateSeqOfOper(hl* h, uint _Count)
	{
		void* result = null;
		if (_Count != 0)
		{
			if (153391689u >= _Count)
			{
				result = @new(_Count * 28);
			}
			if (result == null)
			{
				bez();
				return null;
			}
		}
		return (AFRASeqOfOperArcFlash*)result;
	}

	internal unsafe static void DeallocateSeqOfOper(hl* h, AFRASeqOfOperArcFlash* _Ptr, uint _Count)
	{
		delete((void*)_Ptr);
	}

	internal unsafe static uint AllocatorMaxSizeSeqOfOper(hl* h)
	{
		return 153391689u;
	}

	internal unsafe static hp* apm(hp* h, gr* _Pnode, ho* _Plist)
	{
		*(void**)((byte*)h + 0) = _Pnode;
		return h;
	}

	internal unsafe static hs* app(hs* h, ha* _Pnode, hq* _Plist)
	{
		*(void**)((byte*)h + 0) = _Pnode;
		return h;
	}

	internal unsafe static gr** apq(gr* _Pnode)
	{
		return (gr**)((byte*)_Pnode + 4);
	}

	/// <summary>
	/// For char buffers, a count up to 2147483647 becomes count × 2 bytes, at most 4294967294, so
	/// the shift cannot wrap. `aqn` and `atq` use the same check.
	/// </summary>
	internal unsafe static char* aps(gw* h, uint _Count)
	{
		void* result = null;
		if (_Count != 0)
		{
			if (2147483647u >= _Count)
			{
				result = @new(_Count << 1);
			}
			if (result == null)
			{
				bez();
				return null;
			}
		}
		return (char*)result;
	}

	internal unsafe static uint apt(gw* h)
	{
		return 2147483647u;
	}

	internal unsafe static ha** apw(gh* h)
	{
		return (ha**)(*(byte**)((byte*)h + 0) + 8);
	}

	internal unsafe static hb* apy(hb* h, gz* _Al)
	{
		*(void**)((byte*)h + 0) = null;
		*(int*)((byte*)h + 4) = 0;
		*(void**)((byte*)h + 0) = aqp(h);
		return h;
	}

	internal unsafe static hy* apz(hy* h)
	{
		return h;
	}

	internal unsafe static void aqa(ic* h, ha* _Ptr, uint __unnamed001)
	{
		delete((void*)_Ptr);
	}

	internal unsafe static sbyte* aqb(ha* _Pnode)
	{
		return (sbyte*)((byte*)_Pnode + 12);
	}

	internal unsafe static void aqe(hz* h, AFRABusArcFlash* _Ptr, uint __unnamed001)
	{
		delete((void*)_Ptr);
	}

	internal unsafe static AFRABusArcFlash* aqf(hz* h, uint _Count)
	{
		void* result = null;
		if (_Count != 0)
		{
			if (11422785u >= _Count)
			{
				result = @new(_Count * 376);
			}
			if (result == null)
			{
				bez();
				return null;
			}
		}
		return (AFRABusArcFlash*)result;
	}

	internal unsafe static uint aqg(hz* _Al)
	{
		return 11422785u;
	}

	internal unsafe static void aqh(ia* h, AFRAPDArcFlash* _Ptr, uint __unnamed001)
	{
		delete((void*)_Ptr);
	}

	internal unsafe static AFRAPDArcFlash* aqi(ia* h, uint _Count)
	{
		void* result = null;
		if (_Count != 0)
		{
			if (11184810u >= _Count)
			{
				result = @new(_Count * 384);
			}
			if (result == null)
			{
				bez();
				return null;
			}
		}
		return (AFRAPDArcFlash*)result;
	}

	internal unsafe static uint aqj(ia* _Al)
	{
		return 11184810u;
	}

	internal unsafe static void aqk(ib* h, AFRASeqOfOperArcFlash* _Ptr, uint __unnamed001)
	{
		delete((void*)_Ptr);
	}

	internal unsafe static AFRASeqOfOperArcFlash* aql(ib* h, uint _Count)
	{
		void* result = null;
		if (_Count != 0)
		{
			if (153391689u >= _Count)
			{
				result = @new(_Count * 28);
			}
			if (result == null)
			{
				bez();
				return null;
			}
		}
		return (AFRASeqOfOperArcFlash*)result;
	}

	internal unsafe static uint aqm(ib* _Al)
	{
		return 153391689u;
	}

	internal unsafe static bc* apo(bc* h)
	{
		aqv((hs*)h);
		return h;
	}

	internal unsafe static char* aqn(gu* h, uint _Count)
	{
		void* result = null;
		if (_Count != 0)
		{
			if (2147483647u >= _Count)
			{
				result = @new(_Count << 1);
			}
			if (result == null)
			{
				bez();
				return null;
			}
		}
		return (char*)result;
	}

	internal unsafe static uint aqo(gu* _Al)
	{
		return 2147483647u;
	}

	internal unsafe static ic* aqq(ic* h)
	{
		return h;
	}

	internal unsafe static hq* aqr(hq* h)
	{
		*(void**)((byte*)h + 0) = null;
		*(int*)((byte*)h + 4) = 0;
		return h;
	}

	internal unsafe static uint aqs(hz* h)
	{
		return 11422785u;
	}

	internal unsafe static uint aqt(ia* h)
	{
		return 11184810u;
	}

	internal unsafe static uint aqu(ib* h)
	{
		return 153391689u;
	}

	internal unsafe static uint aqw(gu* h)
	{
		return 2147483647u;
	}

	/// <summary>
	/// For 24-byte nodes, 178956970 × 24 = 4294967280 is the largest byte size that fits. `aqy` and
	/// `ats` use the same limit.
	/// </summary>
	internal unsafe static ha* aqx(hy* h, uint _Count)
	{
		void* result = null;
		if (_Count != 0)
		{
			if (178956970u >= _Count)
			{
				result = @new(_Count * 24);
			}
			if (result == null)
			{
				bez();
				return null;
			}
		}
		return (ha*)result;
	}

	internal unsafe static ha* aqy(ic* h, uint _Count)
	{
		void* result = null;
		if (_Count != 0)
		{
			if (178956970u >= _Count)
			{
				result = @new(_Count * 24);
			}
			if (result == null)
			{
				bez();
				return null;
			}
		}
		return (ha*)result;
	}

	/// <summary>
	/// Checks before adding. If `uint.MaxValue − tLeft &lt; tRight`, the sum would wrap, so the
	/// error HRESULT is returned and `*ptResult` is left alone. For example, 4000000000 + 300000000
	/// fails, because only 294967295 remains.
	/// </summary>
	internal unsafe static int AtlAddUInt32(uint* ptResult, uint tLeft, uint tRight)
	{
		if (uint.MaxValue - tLeft < tRight)
		{
			return HRESULT_FROM_WIN32(534u);
		}
		*(int*)ptResult = (int)(tLeft + tRight);
		return 0;
	}

	/// <summary>
	/// `ara` through `arw` all return `h` without writing any field.
	/// </summary>
	internal unsafe static ih* ara(ih* h, char* pszCategoryName)
	{
		return h;
	}

	internal unsafe static ij* arb(ij* h, char* pszCategoryName)
	{
		return h;
	}

	internal unsafe static il* arc(il* h, char* pszCategoryName)
	{
		return h;
	}

	internal unsafe static io* ard(io* h, char* pszCategoryName)
	{
		return h;
	}

	internal unsafe static iq* are(iq* h, char* pszCategoryName)
	{
		return h;
	}

	internal unsafe static it* arf(it* h, char* pszCategoryName)
	{
		return h;
	}

	internal unsafe static iv* arg(iv* h, char* pszCategoryName)
	{
		return h;
	}

	internal unsafe static ix* arh(ix* h, char* pszCategoryName)
	{
		return h;
	}

	internal unsafe static iz* ari(iz* h, char* pszCategoryName)
	{
		return h;
	}

	internal unsafe static jb* arj(jb* h, char* pszCategoryName)
	{
		return h;
	}

	internal unsafe static jd* ark(jd* h, char* pszCategoryName)
	{
		return h;
	}

	internal unsafe static jf* arl(jf* h, char* pszCategoryName)
	{
		return h;
	}

	internal unsafe static jh* arm(jh* h, char* pszCategoryName)
	{
		return h;
	}

	internal unsafe static jj* arn(jj* h, char* pszCategoryName)
	{
		return h;
	}

	internal unsafe static jl* aro(jl* h, char* pszCategoryName)
	{
		return h;
	}

	internal unsafe static jn* arp(jn* h, char* pszCategoryName)
	{
		return h;
	}

	internal unsafe static jp* arq(jp* h, char* pszCategoryName)
	{
		return h;
	}

	internal unsafe static jr* arr(jr* h, char* pszCategoryName)
	{
		return h;
	}

	internal unsafe static jt* ars(jt* h, char* pszCategoryName)
	{
		return h;
	}

	internal unsafe static jv* art(jv* h, char* pszCategoryName)
	{
		return h;
	}

	internal unsafe static jx* aru(jx* h, char* pszCategoryName)
	{
		return h;
	}

	internal unsafe static jz* arv(jz* h, char* pszCategoryName)
	{
		return h;
	}

	internal unsafe static kb* arw(kb* h, char* pszCategoryName)
	{
		return h;
	}

	/// <summary>
	/// Same check and outcome as `AtlAddUInt32`.
	/// </summary>
	internal unsafe static int UIntAdd(uint* ptResult, uint tLeft, uint tRight)
	{
		if (uint.MaxValue - tLeft < tRight)
		{
			return HRESULT_FROM_WIN32(534u);
		}
		*(int*)ptResult = (int)(tLeft + tRight);
		return 0;
	}

	/// <summary>
	/// Rejects a sum above `int.MaxValue`. For example, 2147483000 + 1000 fails, because 2147483647
	/// − 2147483000 = 647, which is less than 1000.
	/// </summary>
	internal unsafe static int AtlAddInt32(int* ptResult, int tLeft, int tRight)
	{
		if (2147483647 - tLeft < tRight)
		{
			return HRESULT_FROM_WIN32(534u);
		}
		*ptResult = tLeft + tRight;
		return 0;
	}

	/// <summary>
	/// Same as `ClearSimpleArray`, so destroying after an explicit clear frees nothing twice.
	/// </summary>
	internal unsafe static void DestroySimpleArray(eq* h)
	{
		ClearSimpleArray(h);
	}

	/// <summary>
	/// Rounds `n` up to a multiple of `nAlign`, which must be a power of two for the mask to work.
	/// For example, n = 13 with nAlign = 8 gives 20 &amp; ~7 = 16, and n = 16 stays 16.
	/// </summary>
	internal static int AtlAlignUp(int n, uint nAlign)
	{
		return (int)(nAlign + n - 1) & ~((int)nAlign - 1);
	}

	/// <summary>
	/// Puts the int at offset 0 and lets `aii` fill the record from offset 4. `AssignHRLevelPair`,
	/// `azx`, `bar` and `bbg` copy in the same two steps.
	/// </summary>
	internal unsafe static ee* ConstructHRLevelPair(ee* h, int* _Val1, AFRAHRLevelStru* _Val2)
	{
		*(int*)((byte*)h + 0) = *(int*)((byte*)_Val1 + 0);
		aii((AFRAHRLevelStru*)((byte*)h + 4), _Val2);
		return h;
	}

	internal unsafe static ee* asg(ee* _Arg)
	{
		return _Arg;
	}

	internal unsafe static ef* asi(ef* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Always returns false. `avi` and `axx` do the opposite and always return true.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ask(gw* _Left, gw* _Right)
	{
		return false;
	}

	internal unsafe static eg* asl(eg* _Arg)
	{
		return _Arg;
	}

	internal unsafe static AFRABusArcFlash* asn(AFRABusArcFlash* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Runs `ais` only on a non-null slot and counts a null slot as done. If `ais` throws, the
	/// `finally` calls the empty two-argument `delete` and the exception continues to the caller.
	/// `asp`, `avn`, `avp`, `awy`, `ayb`, `baa`, `bav` and `bbj` repeat this for 376-byte records.
	/// </summary>
	internal unsafe static void aso(hd* h, AFRABusArcFlash* _Ptr, AFRABusArcFlash* n)
	{
		AFRABusArcFlash* ptr = _Ptr;
		int constructed = 0;
		try
		{
			if (_Ptr != null)
			{
				ais(_Ptr, n);
			}
			constructed = 1;
		}
		finally
		{
			if (constructed == 0)
			{
				delete((void*)ptr, (void*)_Ptr);
			}
		}
	}

	internal unsafe static void asp(hd* h, AFRABusArcFlash* _Ptr, AFRABusArcFlash* n)
	{
		AFRABusArcFlash* ptr = _Ptr;
		int constructed = 0;
		try
		{
			if (_Ptr != null)
			{
				ais(_Ptr, n);
			}
			constructed = 1;
		}
		finally
		{
			if (constructed == 0)
			{
				delete((void*)ptr, (void*)_Ptr);
			}
		}
	}

	internal unsafe static AFRAPDArcFlash* asq(AFRAPDArcFlash* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// The 384-byte form, which copies with `aix`. `ass`, `avr`, `avt`, `awz`, `ayc`, `bab`, `bax`
	/// and `bbk` are the same.
	/// </summary>
	internal unsafe static void asr(hh* h, AFRAPDArcFlash* _Ptr, AFRAPDArcFlash* n)
	{
		AFRAPDArcFlash* ptr = _Ptr;
		int constructed = 0;
		try
		{
			if (_Ptr != null)
			{
				aix(_Ptr, n);
			}
			constructed = 1;
		}
		finally
		{
			if (constructed == 0)
			{
				delete((void*)ptr, (void*)_Ptr);
			}
		}
	}

	internal unsafe static void ass(hh* h, AFRAPDArcFlash* _Ptr, AFRAPDArcFlash* n)
	{
		AFRAPDArcFlash* ptr = _Ptr;
		int constructed = 0;
		try
		{
			if (_Ptr != null)
			{
				aix(_Ptr, n);
			}
			constructed = 1;
		}
		finally
		{
			if (constructed == 0)
			{
				delete((void*)ptr, (void*)_Ptr);
			}
		}
	}

	internal unsafe static AFRASeqOfOperArcFlash* ast(AFRASeqOfOperArcFlash* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// The 28-byte form, which copies with `aja`. `asv`, `avv`, `avx`, `axa`, `ayd`, `bac`, `baz`
	/// and `bbl` are the same.
	/// </summary>
	internal unsafe static void asu(hl* h, AFRASeqOfOperArcFlash* _Ptr, AFRASeqOfOperArcFlash* n)
	{
		AFRASeqOfOperArcFlash* ptr = _Ptr;
		int constructed = 0;
		try
		{
			if (_Ptr != null)
			{
				aja(_Ptr, n);
			}
			constructed = 1;
		}
		finally
		{
			if (constructed == 0)
			{
				delete((void*)ptr, (void*)_Ptr);
			}
		}
	}

	internal unsafe static void asv(hl* h, AFRASeqOfOperArcFlash* _Ptr, AFRASeqOfOperArcFlash* n)
	{
		AFRASeqOfOperArcFlash* ptr = _Ptr;
		int constructed = 0;
		try
		{
			if (_Ptr != null)
			{
				aja(_Ptr, n);
			}
			constructed = 1;
		}
		finally
		{
			if (constructed == 0)
			{
				delete((void*)ptr, (void*)_Ptr);
			}
		}
	}

	internal unsafe static void asw(gw* h, char** _Ptr)
	{
	}

	internal unsafe static char* asx(char* _Val)
	{
		return _Val;
	}

	internal unsafe static ef* asy(ef* _Val)
	{
		return _Val;
	}

	internal unsafe static eg* asz(eg* _Val)
	{
		return _Val;
	}

	internal unsafe static bo* ata(ef* _Val)
	{
		return (bo*)_Val;
	}

	internal unsafe static bo* atb(eg* _Val)
	{
		return (bo*)_Val;
	}

	internal unsafe static ha** atc(ha** _Val)
	{
		return _Val;
	}

	internal unsafe static void atd(hy* h, ha** _Ptr)
	{
	}

	/// <summary>
	/// Copies one pointer from `*n` into `*_Ptr` when `_Ptr` is non-null, inside the same guard as
	/// the record copies. `atr`, `awe`, `awl`, `ayp`, `ayu`, `bah`, `bak`, `bbb`, `bbe`, `bbm` and
	/// `bbo` do the same.
	/// </summary>
	internal unsafe static void ath(gw* h, char** _Ptr, char** n)
	{
		char** ptr = _Ptr;
		int constructed = 0;
		try
		{
			if (_Ptr != null)
			{
				*(char**)((byte*)_Ptr + 0) = *(char**)((byte*)n + 0);
			}
			constructed = 1;
		}
		finally
		{
			if (constructed == 0)
			{
				delete((void*)ptr, (void*)_Ptr);
			}
		}
	}

	/// <summary>
	/// Swaps two bytes through a temporary.
	/// </summary>
	internal unsafe static void SwapChars(sbyte* _Left, sbyte* _Right)
	{
		sbyte c = *_Left;
		*_Left = *_Right;
		*_Right = c;
	}

	/// <summary>
	/// Same walk as `DestroyRangeBus`; the extra `_Al` argument plays no part. The Pd and SeqOfOper
	/// versions below match their range counterparts.
	/// </summary>
	internal unsafe static void DestroyBusElements(AFRABusArcFlash* _First, AFRABusArcFlash* _Last, hd* _Al)
	{
		AFRABusArcFlash* ptr = _First;
		if (ptr != _Last)
		{
			do
			{
				ait(ptr);
				ptr = (AFRABusArcFlash*)((byte*)ptr + 376);
			}
			while (ptr != _Last);
		}
	}

	internal unsafe static void DestroyPdElements(AFRAPDArcFlash* _First, AFRAPDArcFlash* _Last, hh* _Al)
	{
		AFRAPDArcFlash* ptr = _First;
		if (ptr != _Last)
		{
			do
			{
				aiy(ptr);
				ptr = (AFRAPDArcFlash*)((byte*)ptr + 384);
			}
			while (ptr != _Last);
		}
	}

	internal unsafe static void DestroySeqOfOperElements(AFRASeqOfOperArcFlash* _First, AFRASeqOfOperArcFlash* _Last, hl* _Al)
	{
		AFRASeqOfOperArcFlash* ptr = _First;
		if (ptr != _Last)
		{
			do
			{
				baq(ptr, 0u);
				ptr = (AFRASeqOfOperArcFlash*)((byte*)ptr + 28);
			}
			while (ptr != _Last);
		}
	}

	/// <summary>
	/// Same count check and sizes as `AllocateBus`; the second argument only selects the overload.
	/// `ato`, `atp` and `atq` do the same for their sizes.
	/// </summary>
	internal unsafe static AFRABusArcFlash* atn(uint _Count, AFRABusArcFlash* __unnamed001)
	{
		void* result = null;
		if (_Count != 0)
		{
			if (11422785u >= _Count)
			{
				result = @new(_Count * 376);
			}
			if (result == null)
			{
				bez();
				return null;
			}
		}
		return (AFRABusArcFlash*)result;
	}

	internal unsafe static AFRAPDArcFlash* ato(uint _Count, AFRAPDArcFlash* __unnamed001)
	{
		void* result = null;
		if (_Count != 0)
		{
			if (11184810u >= _Count)
			{
				result = @new(_Count * 384);
			}
			if (result == null)
			{
				bez();
				return null;
			}
		}
		return (AFRAPDArcFlash*)result;
	}

	internal unsafe static AFRASeqOfOperArcFlash* atp(uint _Count, AFRASeqOfOperArcFlash* __unnamed001)
	{
		void* result = null;
		if (_Count != 0)
		{
			if (153391689u >= _Count)
			{
				result = @new(_Count * 28);
			}
			if (result == null)
			{
				bez();
				return null;
			}
		}
		return (AFRASeqOfOperArcFlash*)result;
	}

	internal unsafe static char* atq(uint _Count, char* __unnamed001)
	{
		void* result = null;
		if (_Count != 0)
		{
			if (2147483647u >= _Count)
			{
				result = @new(_Count << 1);
			}
			if (result == null)
			{
				bez();
				return null;
			}
		}
		return (char*)result;
	}

	internal unsafe static void atr(hy* h, ha** _Ptr, ha** n)
	{
		ha** ptr = _Ptr;
		int constructed = 0;
		try
		{
			if (_Ptr != null)
			{
				*(void**)((byte*)_Ptr + 0) = *(void**)((byte*)n + 0);
			}
			constructed = 1;
		}
		finally
		{
			if (constructed == 0)
			{
				delete((void*)ptr, (void*)_Ptr);
			}
		}
	}

	internal unsafe static ha* ats(uint _Count, ha* __unnamed001)
	{
		void* result = null;
		if (_Count != 0)
		{
			if (178956970u >= _Count)
			{
				result = @new(_Count * 24);
			}
			if (result == null)
			{
				bez();
				return null;
			}
		}
		return (ha*)result;
	}

	internal unsafe static void atu(gb* h, _Nil A_0)
	{
	}

	internal unsafe static kl** atv(gb* h)
	{
		return (kl**)(*(byte**)((byte*)h + 0) + 4);
	}

	internal unsafe static int* atw(gb* h, ee* _Val)
	{
		return (int*)_Val;
	}

	internal unsafe static int* atx(gb* h, kl* _Pnode)
	{
		return (int*)((byte*)_Pnode + 16);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool aty(km* h, int* _Left, int* _Right)
	{
		return *_Left < *_Right;
	}

	internal unsafe static km* atz(kn* h, km* n)
	{
		return n;
	}

	internal unsafe static sbyte* aua(kl* _Pnode)
	{
		return (sbyte*)((byte*)_Pnode + 13);
	}

	internal unsafe static kl** aub(kl* _Pnode)
	{
		return (kl**)_Pnode;
	}

	internal unsafe static kl** auc(kl* _Pnode)
	{
		return (kl**)((byte*)_Pnode + 8);
	}

	internal unsafe static void aud(gd* h, _Nil A_0)
	{
	}

	internal unsafe static void aue(gh* h, _Nil A_0)
	{
	}

	internal unsafe static kk* auf(kk* h, kl* _Pnode, ko* _Plist)
	{
		*(void**)((byte*)h + 0) = _Pnode;
		return h;
	}

	internal unsafe static kk* aug(kk* h)
	{
		aut((kq*)h);
		return h;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool auh(kp* h, kp* _Right)
	{
		return *(void**)((byte*)h + 0) == *(void**)((byte*)_Right + 0);
	}

	internal unsafe static kl* aui(kq* h)
	{
		return *(kl**)((byte*)h + 0);
	}

	internal unsafe static gf* auj(gf* h)
	{
		auu((hp*)h);
		return h;
	}

	internal unsafe static gj* auk(gj* h)
	{
		auv((hs*)h);
		return h;
	}

	internal unsafe static kl** aul(gb* h)
	{
		return *(kl***)((byte*)h + 0);
	}

	internal unsafe static kl** aum(kl* _Pnode)
	{
		return (kl**)((byte*)_Pnode + 4);
	}

	internal unsafe static ee* aun(kl* _Pnode)
	{
		return (ee*)((byte*)_Pnode + 16);
	}

	internal unsafe static kp* auo(kp* h, kl* _Pnode, ko* _Plist)
	{
		*(void**)((byte*)h + 0) = _Pnode;
		return h;
	}

	internal unsafe static kp* aup(kp* h)
	{
		aut((kq*)h);
		return h;
	}

	internal unsafe static gl* auq(gl* h)
	{
		auu((hp*)h);
		return h;
	}

	internal unsafe static bc* aur(bc* h)
	{
		auv((hs*)h);
		return h;
	}

	internal unsafe static kq* aus(kq* h, kl* _Pnode, ko* _Plist)
	{
		*(void**)((byte*)h + 0) = _Pnode;
		return h;
	}

	internal unsafe static int* auy(int* _Arg)
	{
		return _Arg;
	}

	internal unsafe static AFRAHRLevelStru* auz(AFRAHRLevelStru* _Arg)
	{
		return _Arg;
	}

	internal unsafe static bo* ava(bo* _Arg)
	{
		return _Arg;
	}

	internal unsafe static AFRADataStru* avb(AFRADataStru* _Arg)
	{
		return _Arg;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool avi(gw* _Left, gw* _Right)
	{
		return true;
	}

	internal unsafe static AFRABusArcFlash* avm(AFRABusArcFlash* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void avn(hz* _Al, AFRABusArcFlash* _Ptr, AFRABusArcFlash* h)
	{
		AFRABusArcFlash* ptr = _Ptr;
		int constructed = 0;
		try
		{
			if (_Ptr != null)
			{
				ais(_Ptr, h);
			}
			constructed = 1;
		}
		finally
		{
			if (constructed == 0)
			{
				delete((void*)ptr, (void*)_Ptr);
			}
		}
	}

	internal unsafe static AFRABusArcFlash* avo(AFRABusArcFlash* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void avp(hz* _Al, AFRABusArcFlash* _Ptr, AFRABusArcFlash* h)
	{
		AFRABusArcFlash* ptr = _Ptr;
		int constructed = 0;
		try
		{
			if (_Ptr != null)
			{
				ais(_Ptr, h);
			}
			constructed = 1;
		}
		finally
		{
			if (constructed == 0)
			{
				delete((void*)ptr, (void*)_Ptr);
			}
		}
	}

	internal unsafe static AFRAPDArcFlash* avq(AFRAPDArcFlash* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void avr(ia* _Al, AFRAPDArcFlash* _Ptr, AFRAPDArcFlash* h)
	{
		AFRAPDArcFlash* ptr = _Ptr;
		int constructed = 0;
		try
		{
			if (_Ptr != null)
			{
				aix(_Ptr, h);
			}
			constructed = 1;
		}
		finally
		{
			if (constructed == 0)
			{
				delete((void*)ptr, (void*)_Ptr);
			}
		}
	}

	internal unsafe static AFRAPDArcFlash* avs(AFRAPDArcFlash* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void avt(ia* _Al, AFRAPDArcFlash* _Ptr, AFRAPDArcFlash* h)
	{
		AFRAPDArcFlash* ptr = _Ptr;
		int constructed = 0;
		try
		{
			if (_Ptr != null)
			{
				aix(_Ptr, h);
			}
			constructed = 1;
		}
		finally
		{
			if (constructed == 0)
			{
				delete((void*)ptr, (void*)_Ptr);
			}
		}
	}

	internal unsafe static AFRASeqOfOperArcFlash* avu(AFRASeqOfOperArcFlash* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void avv(ib* _Al, AFRASeqOfOperArcFlash* _Ptr, AFRASeqOfOperArcFlash* h)
	{
		AFRASeqOfOperArcFlash* ptr = _Ptr;
		int constructed = 0;
		try
		{
			if (_Ptr != null)
			{
				aja(_Ptr, h);
			}
			constructed = 1;
		}
		finally
		{
			if (constructed == 0)
			{
				delete((void*)ptr, (void*)_Ptr);
			}
		}
	}

	internal unsafe static AFRASeqOfOperArcFlash* avw(AFRASeqOfOperArcFlash* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void avx(ib* _Al, AFRASeqOfOperArcFlash* _Ptr, AFRASeqOfOperArcFlash* h)
	{
		AFRASeqOfOperArcFlash* ptr = _Ptr;
		int constructed = 0;
		try
		{
			if (_Ptr != null)
			{
				aja(_Ptr, h);
			}
			constructed = 1;
		}
		finally
		{
			if (constructed == 0)
			{
				delete((void*)ptr, (void*)_Ptr);
			}
		}
	}

	internal unsafe static void avy(gu* _Al, char** _Ptr)
	{
	}

	internal unsafe static void avz(ic* _Al, ha** _Ptr)
	{
	}

	/// <summary>
	/// Hands the range to `aza` with a null fifth argument and a default
	/// `_Nonscalar_ptr_iterator_tag`, the same call `ayh` makes. `awb` and `ayk` use `azc`, while
	/// `awc` and `ayn` use `aze`.
	/// </summary>
	internal unsafe static AFRABusArcFlash* awa(AFRABusArcFlash* _First, AFRABusArcFlash* _Last, AFRABusArcFlash* _Dest, hd* _Al)
	{
		return aza(_First, _Last, _Dest, _Al, null, default(_Nonscalar_ptr_iterator_tag));
	}

	internal unsafe static AFRAPDArcFlash* awb(AFRAPDArcFlash* _First, AFRAPDArcFlash* _Last, AFRAPDArcFlash* _Dest, hh* _Al)
	{
		return azc(_First, _Last, _Dest, _Al, null, default(_Nonscalar_ptr_iterator_tag));
	}

	internal unsafe static AFRASeqOfOperArcFlash* awc(AFRASeqOfOperArcFlash* _First, AFRASeqOfOperArcFlash* _Last, AFRASeqOfOperArcFlash* _Dest, hl* _Al)
	{
		return aze(_First, _Last, _Dest, _Al, null, default(_Nonscalar_ptr_iterator_tag));
	}

	internal unsafe static char** awd(char** _Arg)
	{
		return _Arg;
	}

	internal unsafe static void awe(gu* _Al, char** _Ptr, char** h)
	{
		char** ptr = _Ptr;
		int constructed = 0;
		try
		{
			if (_Ptr != null)
			{
				*(char**)((byte*)_Ptr + 0) = *(char**)((byte*)h + 0);
			}
			constructed = 1;
		}
		finally
		{
			if (constructed == 0)
			{
				delete((void*)ptr, (void*)_Ptr);
			}
		}
	}

	internal unsafe static sbyte* awf(sbyte* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Returns a default tag without reading either pointer. `awi` and `awj` behave the same.
	/// </summary>
	internal unsafe static _Nonscalar_ptr_iterator_tag awh(AFRABusArcFlash* _First, AFRABusArcFlash* _Last)
	{
		return default(_Nonscalar_ptr_iterator_tag);
	}

	/// <summary>
	/// Tag overload of `DestroyBusElements`. It advances the parameter `_First` directly instead of
	/// a local copy.
	/// </summary>
	internal unsafe static void DestroyBusElements(AFRABusArcFlash* _First, AFRABusArcFlash* _Last, hd* _Al, _Nonscalar_ptr_iterator_tag __unnamed003)
	{
		if (_First != _Last)
		{
			do
			{
				ait(_First);
				_First = (AFRABusArcFlash*)((byte*)_First + 376);
			}
			while (_First != _Last);
		}
	}

	internal unsafe static _Nonscalar_ptr_iterator_tag awi(AFRAPDArcFlash* _First, AFRAPDArcFlash* _Last)
	{
		return default(_Nonscalar_ptr_iterator_tag);
	}

	internal unsafe static void DestroyPdElements(AFRAPDArcFlash* _First, AFRAPDArcFlash* _Last, hh* _Al, _Nonscalar_ptr_iterator_tag __unnamed003)
	{
		if (_First != _Last)
		{
			do
			{
				aiy(_First);
				_First = (AFRAPDArcFlash*)((byte*)_First + 384);
			}
			while (_First != _Last);
		}
	}

	internal unsafe static _Nonscalar_ptr_iterator_tag awj(AFRASeqOfOperArcFlash* _First, AFRASeqOfOperArcFlash* _Last)
	{
		return default(_Nonscalar_ptr_iterator_tag);
	}

	internal unsafe static void DestroySeqOfOperElements(AFRASeqOfOperArcFlash* _First, AFRASeqOfOperArcFlash* _Last, hl* _Al, _Nonscalar_ptr_iterator_tag __unnamed003)
	{
		if (_First != _Last)
		{
			do
			{
				baq(_First, 0u);
				_First = (AFRASeqOfOperArcFlash*)((byte*)_First + 28);
			}
			while (_First != _Last);
		}
	}

	internal unsafe static ha** awk(ha** _Arg)
	{
		return _Arg;
	}

	internal unsafe static void awl(ic* _Al, ha** _Ptr, ha** h)
	{
		ha** ptr = _Ptr;
		int constructed = 0;
		try
		{
			if (_Ptr != null)
			{
				*(void**)((byte*)_Ptr + 0) = *(void**)((byte*)h + 0);
			}
			constructed = 1;
		}
		finally
		{
			if (constructed == 0)
			{
				delete((void*)ptr, (void*)_Ptr);
			}
		}
	}

	internal unsafe static int* awm(ee* _Val)
	{
		return (int*)_Val;
	}

	/// <summary>
	/// A fixed limit: 119304647 × 36 = 4294967292 for 36-byte nodes, the bound that `azo`, `azt`
	/// and `bam` check. `aws` and `axe` return 11184810, and `awx` returns 178956970.
	/// </summary>
	internal unsafe static uint awn(gb* h)
	{
		return 119304647u;
	}

	internal unsafe static kl** awp(gb* h)
	{
		return (kl**)(*(byte**)((byte*)h + 0) + 8);
	}

	internal unsafe static sbyte* awr(kl* _Pnode)
	{
		return (sbyte*)((byte*)_Pnode + 12);
	}

	internal unsafe static uint aws(gd* h)
	{
		return 11184810u;
	}

	internal unsafe static gr** awu(gd* h)
	{
		return (gr**)(*(byte**)((byte*)h + 0) + 8);
	}

	internal unsafe static sbyte* aww(gr* _Pnode)
	{
		return (sbyte*)((byte*)_Pnode + 12);
	}

	internal unsafe static uint awx(gh* h)
	{
		return 178956970u;
	}

	internal unsafe static void awy(hz* h, AFRABusArcFlash* _Ptr, AFRABusArcFlash* _Val)
	{
		AFRABusArcFlash* ptr = _Ptr;
		int constructed = 0;
		try
		{
			if (_Ptr != null)
			{
				ais(_Ptr, _Val);
			}
			constructed = 1;
		}
		finally
		{
			if (constructed == 0)
			{
				delete((void*)ptr, (void*)_Ptr);
			}
		}
	}

	internal unsafe static void awz(ia* h, AFRAPDArcFlash* _Ptr, AFRAPDArcFlash* _Val)
	{
		AFRAPDArcFlash* ptr = _Ptr;
		int constructed = 0;
		try
		{
			if (_Ptr != null)
			{
				aix(_Ptr, _Val);
			}
			constructed = 1;
		}
		finally
		{
			if (constructed == 0)
			{
				delete((void*)ptr, (void*)_Ptr);
			}
		}
	}

	internal unsafe static void axa(ib* h, AFRASeqOfOperArcFlash* _Ptr, AFRASeqOfOperArcFlash* _Val)
	{
		AFRASeqOfOperArcFlash* ptr = _Ptr;
		int constructed = 0;
		try
		{
			if (_Ptr != null)
			{
				aja(_Ptr, _Val);
			}
			constructed = 1;
		}
		finally
		{
			if (constructed == 0)
			{
				delete((void*)ptr, (void*)_Ptr);
			}
		}
	}

	internal unsafe static ku* axb(kt* h, ku* n)
	{
		return n;
	}

	internal unsafe static uint axc(ku* h)
	{
		return 119304647u;
	}

	internal unsafe static kw* axd(kv* h, kw* n)
	{
		return n;
	}

	internal unsafe static uint axe(kw* h)
	{
		return 11184810u;
	}

	internal unsafe static uint axf(hy* h)
	{
		return 178956970u;
	}

	internal unsafe static ku* axg(ku* h)
	{
		return h;
	}

	internal unsafe static uint axh(ky* _Al)
	{
		return 119304647u;
	}

	internal unsafe static kw* axi(kw* h)
	{
		return h;
	}

	internal unsafe static uint axj(la* _Al)
	{
		return 11184810u;
	}

	internal unsafe static uint axk(ic* _Al)
	{
		return 178956970u;
	}

	internal unsafe static ky* axl(ky* h)
	{
		return h;
	}

	internal unsafe static uint axm(ky* h)
	{
		return 119304647u;
	}

	internal unsafe static la* axn(la* h)
	{
		return h;
	}

	internal unsafe static uint axo(la* h)
	{
		return 11184810u;
	}

	internal unsafe static uint axp(ic* h)
	{
		return 178956970u;
	}

	/// <summary>
	/// Returns what `ayw` gives for `h` viewed as `lb` together with `_Val`. `axu` and `axy` do the
	/// same with `ayx` and `ayy`.
	/// </summary>
	internal unsafe static kl* axq(gb* h, _Nil __unnamed000, ee* _Val)
	{
		return ayw((lb*)h, _Val);
	}

	internal unsafe static kk* axr(kk* _Arg)
	{
		return _Arg;
	}

	internal unsafe static bool* axs(bool* _Arg)
	{
		return _Arg;
	}

	internal unsafe static kk* axt(kk* _Arg)
	{
		return _Arg;
	}

	internal unsafe static gr* axu(gd* h, _Nil __unnamed000, ef* _Val)
	{
		return ayx((lc*)h, _Val);
	}

	internal unsafe static gf* axv(gf* _Arg)
	{
		return _Arg;
	}

	internal unsafe static gf* axw(gf* _Arg)
	{
		return _Arg;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool axx(gu* _Left, gu* _Right)
	{
		return true;
	}

	internal unsafe static ha* axy(gh* h, _Nil __unnamed000, eg* _Val)
	{
		return ayy((gn*)h, _Val);
	}

	internal unsafe static gj* axz(gj* _Arg)
	{
		return _Arg;
	}

	internal unsafe static gj* aya(gj* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void ayb(hz* h, AFRABusArcFlash* _Ptr, AFRABusArcFlash* n)
	{
		AFRABusArcFlash* ptr = _Ptr;
		int constructed = 0;
		try
		{
			if (_Ptr != null)
			{
				ais(_Ptr, n);
			}
			constructed = 1;
		}
		finally
		{
			if (constructed == 0)
			{
				delete((void*)ptr, (void*)_Ptr);
			}
		}
	}

	internal unsafe static void ayc(ia* h, AFRAPDArcFlash* _Ptr, AFRAPDArcFlash* n)
	{
		AFRAPDArcFlash* ptr = _Ptr;
		int constructed = 0;
		try
		{
			if (_Ptr != null)
			{
				aix(_Ptr, n);
			}
			constructed = 1;
		}
		finally
		{
			if (constructed == 0)
			{
				delete((void*)ptr, (void*)_Ptr);
			}
		}
	}

	internal unsafe static void ayd(ib* h, AFRASeqOfOperArcFlash* _Ptr, AFRASeqOfOperArcFlash* n)
	{
		AFRASeqOfOperArcFlash* ptr = _Ptr;
		int constructed = 0;
		try
		{
			if (_Ptr != null)
			{
				aja(_Ptr, n);
			}
			constructed = 1;
		}
		finally
		{
			if (constructed == 0)
			{
				delete((void*)ptr, (void*)_Ptr);
			}
		}
	}

	internal unsafe static void aye(gu* h, char** _Ptr)
	{
	}

	internal unsafe static void ayf(ic* h, ha** _Ptr)
	{
	}

	internal unsafe static AFRABusArcFlash* ayg(AFRABusArcFlash* _Src)
	{
		return _Src;
	}

	internal unsafe static AFRABusArcFlash* ayh(AFRABusArcFlash* _First, AFRABusArcFlash* _Last, AFRABusArcFlash* _Dest, hd* _Al)
	{
		return aza(_First, _Last, _Dest, _Al, null, default(_Nonscalar_ptr_iterator_tag));
	}

	/// <summary>
	/// Writes `_Src` into `*_Dest` and returns `_Dest`. `ayl` and `ayo` do the same.
	/// </summary>
	internal unsafe static AFRABusArcFlash** ayi(AFRABusArcFlash** _Dest, AFRABusArcFlash* _Src)
	{
		*(AFRABusArcFlash**)((byte*)_Dest + 0) = _Src;
		return _Dest;
	}

	internal unsafe static AFRAPDArcFlash* ayj(AFRAPDArcFlash* _Src)
	{
		return _Src;
	}

	internal unsafe static AFRAPDArcFlash* ayk(AFRAPDArcFlash* _First, AFRAPDArcFlash* _Last, AFRAPDArcFlash* _Dest, hh* _Al)
	{
		return azc(_First, _Last, _Dest, _Al, null, default(_Nonscalar_ptr_iterator_tag));
	}

	internal unsafe static AFRAPDArcFlash** ayl(AFRAPDArcFlash** _Dest, AFRAPDArcFlash* _Src)
	{
		*(AFRAPDArcFlash**)((byte*)_Dest + 0) = _Src;
		return _Dest;
	}

	internal unsafe static AFRASeqOfOperArcFlash* aym(AFRASeqOfOperArcFlash* _Src)
	{
		return _Src;
	}

	internal unsafe static AFRASeqOfOperArcFlash* ayn(AFRASeqOfOperArcFlash* _First, AFRASeqOfOperArcFlash* _Last, AFRASeqOfOperArcFlash* _Dest, hl* _Al)
	{
		return aze(_First, _Last, _Dest, _Al, null, default(_Nonscalar_ptr_iterator_tag));
	}

	internal unsafe static AFRASeqOfOperArcFlash** ayo(AFRASeqOfOperArcFlash** _Dest, AFRASeqOfOperArcFlash* _Src)
	{
		*(AFRASeqOfOperArcFlash**)((byte*)_Dest + 0) = _Src;
		return _Dest;
	}

	internal unsafe static void ayp(gu* h, char** _Ptr, char** n)
	{
		char** ptr = _Ptr;
		int constructed = 0;
		try
		{
			if (_Ptr != null)
			{
				*(char**)((byte*)_Ptr + 0) = *(char**)((byte*)n + 0);
			}
			constructed = 1;
		}
		finally
		{
			if (constructed == 0)
			{
				delete((void*)ptr, (void*)_Ptr);
			}
		}
	}

	/// <summary>
	/// Destroys one record in place without freeing it. `azf` and `bad` do the same with `ait`, and
	/// the Pd and SeqOfOper forms use `aiy` and `baq(..., 0)`.
	/// </summary>
	internal unsafe static void DestroyBus(hd* h, AFRABusArcFlash* _Ptr)
	{
		ait(_Ptr);
	}

	internal unsafe static void DestroyPd(hh* h, AFRAPDArcFlash* _Ptr)
	{
		aiy(_Ptr);
	}

	internal unsafe static void DestroySeqOfOper(hl* h, AFRASeqOfOperArcFlash* _Ptr)
	{
		baq(_Ptr, 0u);
	}

	internal unsafe static void ayu(ic* h, ha** _Ptr, ha** n)
	{
		ha** ptr = _Ptr;
		int constructed = 0;
		try
		{
			if (_Ptr != null)
			{
				*(void**)((byte*)_Ptr + 0) = *(void**)((byte*)n + 0);
			}
			constructed = 1;
		}
		finally
		{
			if (constructed == 0)
			{
				delete((void*)ptr, (void*)_Ptr);
			}
		}
	}

	/// <summary>
	/// Returns null regardless of the argument. `azb` and `azd` behave the same.
	/// </summary>
	internal unsafe static AFRABusArcFlash* ayz(AFRABusArcFlash* A_0)
	{
		return null;
	}

	internal unsafe static AFRAPDArcFlash* azb(AFRAPDArcFlash* A_0)
	{
		return null;
	}

	internal unsafe static AFRASeqOfOperArcFlash* azd(AFRASeqOfOperArcFlash* A_0)
	{
		return null;
	}

	internal unsafe static void azf(hz* _Al, AFRABusArcFlash* _Ptr)
	{
		ait(_Ptr);
	}

	internal unsafe static void azg(ia* _Al, AFRAPDArcFlash* _Ptr)
	{
		aiy(_Ptr);
	}

	internal unsafe static void azh(ib* _Al, AFRASeqOfOperArcFlash* _Ptr)
	{
		baq(_Ptr, 0u);
	}

	/// <summary>
	/// Frees a single node with the one-argument `delete`.
	/// </summary>
	internal unsafe static void azj(lb* h, kl* _Pnode)
	{
		delete((void*)_Pnode);
	}

	internal unsafe static void azl(lc* h, gr* _Pnode)
	{
		delete((void*)_Pnode);
	}

	internal unsafe static void azn(gn* h, ha* _Pnode)
	{
		delete((void*)_Pnode);
	}

	/// <summary>
	/// For 36-byte elements, a count up to 119304647 is allocated as count × 36 bytes, and a count
	/// of 0 returns null without allocating.
	/// </summary>
	internal unsafe static kl* azo(ku* h, uint _Count)
	{
		void* result = null;
		if (_Count != 0)
		{
			if (119304647u >= _Count)
			{
				result = @new(_Count * 36);
			}
			if (result == null)
			{
				bez();
				return null;
			}
		}
		return (kl*)result;
	}

	internal unsafe static void azp(ku* h, kl* _Ptr, uint _Count)
	{
		delete((void*)_Ptr);
	}

	/// <summary>
	/// Allocates in 384-byte units up to 11184810 items, the same size and limit as `AllocatePd`,
	/// with the result typed `gr*`. `azv` and `ban` match.
	/// </summary>
	internal unsafe static gr* azq(kw* h, uint _Count)
	{
		void* result = null;
		if (_Count != 0)
		{
			if (11184810u >= _Count)
			{
				result = @new(_Count * 384);
			}
			if (result == null)
			{
				bez();
				return null;
			}
		}
		return (gr*)result;
	}

	internal unsafe static void azr(kw* h, gr* _Ptr, uint _Count)
	{
		delete((void*)_Ptr);
	}

	internal unsafe static void azs(ky* h, kl* _Ptr, uint __unnamed001)
	{
		delete((void*)_Ptr);
	}

	internal unsafe static kl* azt(ky* h, uint _Count)
	{
		void* result = null;
		if (_Count != 0)
		{
			if (119304647u >= _Count)
			{
				result = @new(_Count * 36);
			}
			if (result == null)
			{
				bez();
				return null;
			}
		}
		return (kl*)result;
	}

	internal unsafe static void azu(la* h, gr* _Ptr, uint __unnamed001)
	{
		delete((void*)_Ptr);
	}

	internal unsafe static gr* azv(la* h, uint _Count)
	{
		void* result = null;
		if (_Count != 0)
		{
			if (11184810u >= _Count)
			{
				result = @new(_Count * 384);
			}
			if (result == null)
			{
				bez();
				return null;
			}
		}
		return (gr*)result;
	}

	internal unsafe static ee* azw(ee* _Val)
	{
		return _Val;
	}

	internal unsafe static void azx(ku* h, ee* _Ptr, ee* n)
	{
		ee* ptr = _Ptr;
		int constructed = 0;
		try
		{
			if (_Ptr != null)
			{
				*(int*)((byte*)_Ptr + 0) = *(int*)((byte*)n + 0);
				aii((AFRAHRLevelStru*)((byte*)_Ptr + 4), (AFRAHRLevelStru*)((byte*)n + 4));
			}
			constructed = 1;
		}
		finally
		{
			if (constructed == 0)
			{
				delete((void*)ptr, (void*)_Ptr);
			}
		}
	}

	internal unsafe static void baa(hd* h, AFRABusArcFlash* _Ptr, AFRABusArcFlash* n)
	{
		AFRABusArcFlash* ptr = _Ptr;
		int constructed = 0;
		try
		{
			if (_Ptr != null)
			{
				ais(_Ptr, n);
			}
			constructed = 1;
		}
		finally
		{
			if (constructed == 0)
			{
				delete((void*)ptr, (void*)_Ptr);
			}
		}
	}

	internal unsafe static void bab(hh* h, AFRAPDArcFlash* _Ptr, AFRAPDArcFlash* n)
	{
		AFRAPDArcFlash* ptr = _Ptr;
		int constructed = 0;
		try
		{
			if (_Ptr != null)
			{
				aix(_Ptr, n);
			}
			constructed = 1;
		}
		finally
		{
			if (constructed == 0)
			{
				delete((void*)ptr, (void*)_Ptr);
			}
		}
	}

	internal unsafe static void bac(hl* h, AFRASeqOfOperArcFlash* _Ptr, AFRASeqOfOperArcFlash* n)
	{
		AFRASeqOfOperArcFlash* ptr = _Ptr;
		int constructed = 0;
		try
		{
			if (_Ptr != null)
			{
				aja(_Ptr, n);
			}
			constructed = 1;
		}
		finally
		{
			if (constructed == 0)
			{
				delete((void*)ptr, (void*)_Ptr);
			}
		}
	}

	internal unsafe static void bad(hz* h, AFRABusArcFlash* _Ptr)
	{
		ait(_Ptr);
	}

	internal unsafe static void bae(ia* h, AFRAPDArcFlash* _Ptr)
	{
		aiy(_Ptr);
	}

	internal unsafe static void baf(ib* h, AFRASeqOfOperArcFlash* _Ptr)
	{
		baq(_Ptr, 0u);
	}

	internal unsafe static kl** bag(kl** _Val)
	{
		return _Val;
	}

	internal unsafe static void bah(ku* h, kl** _Ptr, kl** n)
	{
		kl** ptr = _Ptr;
		int constructed = 0;
		try
		{
			if (_Ptr != null)
			{
				*(void**)((byte*)_Ptr + 0) = *(void**)((byte*)n + 0);
			}
			constructed = 1;
		}
		finally
		{
			if (constructed == 0)
			{
				delete((void*)ptr, (void*)_Ptr);
			}
		}
	}

	internal unsafe static void bai(ku* h, kl** _Ptr)
	{
	}

	internal unsafe static gr** baj(gr** _Val)
	{
		return _Val;
	}

	internal unsafe static void bak(kw* h, gr** _Ptr, gr** n)
	{
		gr** ptr = _Ptr;
		int constructed = 0;
		try
		{
			if (_Ptr != null)
			{
				*(void**)((byte*)_Ptr + 0) = *(void**)((byte*)n + 0);
			}
			constructed = 1;
		}
		finally
		{
			if (constructed == 0)
			{
				delete((void*)ptr, (void*)_Ptr);
			}
		}
	}

	internal unsafe static void bal(kw* h, gr** _Ptr)
	{
	}

	internal unsafe static kl* bam(uint _Count, kl* __unnamed001)
	{
		void* result = null;
		if (_Count != 0)
		{
			if (119304647u >= _Count)
			{
				result = @new(_Count * 36);
			}
			if (result == null)
			{
				bez();
				return null;
			}
		}
		return (kl*)result;
	}

	internal unsafe static gr* ban(uint _Count, gr* __unnamed001)
	{
		void* result = null;
		if (_Count != 0)
		{
			if (11184810u >= _Count)
			{
				result = @new(_Count * 384);
			}
			if (result == null)
			{
				bez();
				return null;
			}
		}
		return (gr*)result;
	}

	/// <summary>
	/// Always runs `ait`; bit 0 of `deleteFlags` decides whether the memory is also freed. Flags 1
	/// destroys and frees the object, while 0 only destroys it, leaving the memory to its owner.
	/// When bit 0 is set, the returned `h` points to freed memory.
	/// </summary>
	internal unsafe static void* DeleteBusArcFlash(AFRABusArcFlash* h, uint deleteFlags)
	{
		ait(h);
		if ((deleteFlags & 1) != 0)
		{
			delete((void*)h);
		}
		return h;
	}

	/// <summary>
	/// Same as `DeleteBusArcFlash`, but calls `aiy`.
	/// </summary>
	internal unsafe static void* DeletePdArcFlash(AFRAPDArcFlash* h, uint deleteFlags)
	{
		aiy(h);
		if ((deleteFlags & 1) != 0)
		{
			delete((void*)h);
		}
		return h;
	}

	internal unsafe static void bar(ky* _Al, ee* _Ptr, ee* h)
	{
		ee* ptr = _Ptr;
		int constructed = 0;
		try
		{
			if (_Ptr != null)
			{
				*(int*)((byte*)_Ptr + 0) = *(int*)((byte*)h + 0);
				aii((AFRAHRLevelStru*)((byte*)_Ptr + 4), (AFRAHRLevelStru*)((byte*)h + 4));
			}
			constructed = 1;
		}
		finally
		{
			if (constructed == 0)
			{
				delete((void*)ptr, (void*)_Ptr);
			}
		}
	}

	internal unsafe static AFRABusArcFlash* bau(AFRABusArcFlash* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void bav(hz* _Al, AFRABusArcFlash* _Ptr, AFRABusArcFlash* h)
	{
		AFRABusArcFlash* ptr = _Ptr;
		int constructed = 0;
		try
		{
			if (_Ptr != null)
			{
				ais(_Ptr, h);
			}
			constructed = 1;
		}
		finally
		{
			if (constructed == 0)
			{
				delete((void*)ptr, (void*)_Ptr);
			}
		}
	}

	internal unsafe static AFRAPDArcFlash* baw(AFRAPDArcFlash* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void bax(ia* _Al, AFRAPDArcFlash* _Ptr, AFRAPDArcFlash* h)
	{
		AFRAPDArcFlash* ptr = _Ptr;
		int constructed = 0;
		try
		{
			if (_Ptr != null)
			{
				aix(_Ptr, h);
			}
			constructed = 1;
		}
		finally
		{
			if (constructed == 0)
			{
				delete((void*)ptr, (void*)_Ptr);
			}
		}
	}

	internal unsafe static AFRASeqOfOperArcFlash* bay(AFRASeqOfOperArcFlash* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void baz(ib* _Al, AFRASeqOfOperArcFlash* _Ptr, AFRASeqOfOperArcFlash* h)
	{
		AFRASeqOfOperArcFlash* ptr = _Ptr;
		int constructed = 0;
		try
		{
			if (_Ptr != null)
			{
				aja(_Ptr, h);
			}
			constructed = 1;
		}
		finally
		{
			if (constructed == 0)
			{
				delete((void*)ptr, (void*)_Ptr);
			}
		}
	}

	internal unsafe static kl** bba(kl** _Arg)
	{
		return _Arg;
	}

	internal unsafe static void bbb(ky* _Al, kl** _Ptr, kl** h)
	{
		kl** ptr = _Ptr;
		int constructed = 0;
		try
		{
			if (_Ptr != null)
			{
				*(void**)((byte*)_Ptr + 0) = *(void**)((byte*)h + 0);
			}
			constructed = 1;
		}
		finally
		{
			if (constructed == 0)
			{
				delete((void*)ptr, (void*)_Ptr);
			}
		}
	}

	internal unsafe static void bbc(ky* _Al, kl** _Ptr)
	{
	}

	internal unsafe static gr** bbd(gr** _Arg)
	{
		return _Arg;
	}

	internal unsafe static void bbe(la* _Al, gr** _Ptr, gr** h)
	{
		gr** ptr = _Ptr;
		int constructed = 0;
		try
		{
			if (_Ptr != null)
			{
				*(void**)((byte*)_Ptr + 0) = *(void**)((byte*)h + 0);
			}
			constructed = 1;
		}
		finally
		{
			if (constructed == 0)
			{
				delete((void*)ptr, (void*)_Ptr);
			}
		}
	}

	internal unsafe static void bbf(la* _Al, gr** _Ptr)
	{
	}

	internal unsafe static void bbg(ky* h, ee* _Ptr, ee* n)
	{
		ee* ptr = _Ptr;
		int constructed = 0;
		try
		{
			if (_Ptr != null)
			{
				*(int*)((byte*)_Ptr + 0) = *(int*)((byte*)n + 0);
				aii((AFRAHRLevelStru*)((byte*)_Ptr + 4), (AFRAHRLevelStru*)((byte*)n + 4));
			}
			constructed = 1;
		}
		finally
		{
			if (constructed == 0)
			{
				delete((void*)ptr, (void*)_Ptr);
			}
		}
	}

	internal unsafe static void bbj(hz* h, AFRABusArcFlash* _Ptr, AFRABusArcFlash* n)
	{
		AFRABusArcFlash* ptr = _Ptr;
		int constructed = 0;
		try
		{
			if (_Ptr != null)
			{
				ais(_Ptr, n);
			}
			constructed = 1;
		}
		finally
		{
			if (constructed == 0)
			{
				delete((void*)ptr, (void*)_Ptr);
			}
		}
	}

	internal unsafe static void bbk(ia* h, AFRAPDArcFlash* _Ptr, AFRAPDArcFlash* n)
	{
		AFRAPDArcFlash* ptr = _Ptr;
		int constructed = 0;
		try
		{
			if (_Ptr != null)
			{
				aix(_Ptr, n);
			}
			constructed = 1;
		}
		finally
		{
			if (constructed == 0)
			{
				delete((void*)ptr, (void*)_Ptr);
			}
		}
	}

	internal unsafe static void bbl(ib* h, AFRASeqOfOperArcFlash* _Ptr, AFRASeqOfOperArcFlash* n)
	{
		AFRASeqOfOperArcFlash* ptr = _Ptr;
		int constructed = 0;
		try
		{
			if (_Ptr != null)
			{
				aja(_Ptr, n);
			}
			constructed = 1;
		}
		finally
		{
			if (constructed == 0)
			{
				delete((void*)ptr, (void*)_Ptr);
			}
		}
	}

	internal unsafe static void bbm(ky* h, kl** _Ptr, kl** n)
	{
		kl** ptr = _Ptr;
		int constructed = 0;
		try
		{
			if (_Ptr != null)
			{
				*(void**)((byte*)_Ptr + 0) = *(void**)((byte*)n + 0);
			}
			constructed = 1;
		}
		finally
		{
			if (constructed == 0)
			{
				delete((void*)ptr, (void*)_Ptr);
			}
		}
	}

	internal unsafe static void bbn(ky* h, kl** _Ptr)
	{
	}

	internal unsafe static void bbo(la* h, gr** _Ptr, gr** n)
	{
		gr** ptr = _Ptr;
		int constructed = 0;
		try
		{
			if (_Ptr != null)
			{
				*(void**)((byte*)_Ptr + 0) = *(void**)((byte*)n + 0);
			}
			constructed = 1;
		}
		finally
		{
			if (constructed == 0)
			{
				delete((void*)ptr, (void*)_Ptr);
			}
		}
	}

	internal unsafe static void bbp(la* h, gr** _Ptr)
	{
	}

	/// <summary>
	/// Same two steps as `ConstructHRLevelPair`, applied to an existing `h`.
	/// </summary>
	internal unsafe static ee* AssignHRLevelPair(ee* h, ee* _Right)
	{
		*(int*)((byte*)h + 0) = *(int*)((byte*)_Right + 0);
		aii((AFRAHRLevelStru*)((byte*)h + 4), (AFRAHRLevelStru*)((byte*)_Right + 4));
		return h;
	}

	internal unsafe static int* bbt(int* _Arg)
	{
		return _Arg;
	}

	internal unsafe static AFRAHRLevelStru* bbu(AFRAHRLevelStru* _Arg)
	{
		return _Arg;
	}

	internal unsafe static bo* bbv(bo* _Arg)
	{
		return _Arg;
	}

	internal unsafe static AFRADataStru* bbw(AFRADataStru* _Arg)
	{
		return _Arg;
	}

	internal unsafe static bo* bbx(bo* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Every value of `__native_dllmain_reason` except `uint.MaxValue` counts as inside.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsInDllMain()
	{
		int inDllMain;
		if (__native_dllmain_reason == uint.MaxValue)
		{
			inDllMain = 0;
		}
		else
		{
			inDllMain = 1;
		}
		return (byte)inDllMain != 0;
	}

	/// <summary>
	/// True only when the reason is 1.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsInProcessAttach()
	{
		return __native_dllmain_reason == 1;
	}

	/// <summary>
	/// True only when the reason is 0.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsInProcessDetach()
	{
		return __native_dllmain_reason == 0;
	}

	/// <summary>
	/// True outside the entry point (reason `uint.MaxValue`), and also inside it for any reason
	/// other than 1 and 0. For example, reason 2 gives true, while reasons 1 and 0, the ones
	/// `IsInProcessAttach` and `IsInProcessDetach` test, give false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsSafeForManagedCode()
	{
		int hasReason;
		if (__native_dllmain_reason == uint.MaxValue)
		{
			hasReason = 0;
		}
		else
		{
			hasReason = 1;
		}
		if ((byte)hasReason == 0)
		{
			return true;
		}
		int otherReason;
		if (__native_dllmain_reason != 1 && __native_dllmain_reason != 0)
		{
			otherReason = 1;
		}
		else
		{
			otherReason = 0;
		}
		return (byte)otherReason != 0;
	}

	/// <summary>
	/// Always throws. It pairs the exception that stopped the load with the one raised while
	/// cleaning up after it; `nestedException` is null when the cleanup threw something that is not
	/// an `Exception`.
	/// </summary>
	internal static void ThrowNestedModuleLoadException(Exception innerException, Exception nestedException)
	{
		throw new ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
	}

	/// <summary>
	/// Both overloads always throw. `InitializeLanguageSupport` uses the two-argument one, passing
	/// the stored stage message.
	/// </summary>
	internal static void ThrowModuleLoadException(string errorMessage)
	{
		throw new ModuleLoadException(errorMessage);
	}

	internal static void ThrowModuleLoadException(string errorMessage, Exception innerException)
	{
		throw new ModuleLoadException(errorMessage, innerException);
	}

	/// <summary>
	/// Adds `handler` to `ModuleUninitializer._ModuleUninitializer`. `InitializeUninitializer`
	/// registers `OnDomainUnload` this way.
	/// </summary>
	internal static void RegisterModuleUninitializer(EventHandler handler)
	{
		ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
	}

	/// <summary>
	/// Builds a managed `Guid` field by field from the native layout: a 32-bit value at 0, 16-bit
	/// values at 4 and 6, and single bytes at 8 through 15. Each field keeps the byte order it has
	/// in native memory.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static Guid FromGuid(_GUID* guid)
	{
		Guid result = new Guid((uint)(*(int*)((byte*)guid + 0)), *(ushort*)((byte*)guid + 4), *(ushort*)((byte*)guid + 6), *(byte*)((byte*)guid + 8), *(byte*)((byte*)guid + 9), *(byte*)((byte*)guid + 10), *(byte*)((byte*)guid + 11), *(byte*)((byte*)guid + 12), *(byte*)((byte*)guid + 13), *(byte*)((byte*)guid + 14), *(byte*)((byte*)guid + 15));
		return result;
	}

	/// <summary>
	/// Ignores `cookie` and returns 0 after calling `GC.KeepAlive`.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static int bcj(void* cookie)
	{
		GC.KeepAlive(int.MaxValue);
		return 0;
	}

	/// <summary>
	/// True when `bck()` holds and `abw` is false, or when `bcl()` holds, `aby` is false and
	/// `__native_startup_state` is still `__uninitialized`. Either branch alone is enough.
	/// </summary>
	[SecuritySafeCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool NeedsInitialization()
	{
		int needed;
		if ((bck() && !abw) || (bcl() && !aby && __native_startup_state == __enative_startup_state.__uninitialized))
		{
			needed = 1;
		}
		else
		{
			needed = 0;
		}
		return (byte)needed != 0;
	}

	/// <summary>
	/// Returns `abx` as is.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool NeedsUninitialization()
	{
		return abx;
	}

	/// <summary>
	/// `bcp` through `bcv` each reset one field: the two domain counters to 0, `abj` to false, and
	/// the four `Progress.State` fields to `NotStarted`.
	/// </summary>
	internal static void bcp()
	{
		DomainInitialized = 0;
	}

	internal static void bcq()
	{
		DomainUninitialized = 0;
	}

	internal static void bcr()
	{
		abj = false;
	}

	internal static void bcs()
	{
		abr = Progress.State.NotStarted;
	}

	internal static void bct()
	{
		abm = Progress.State.NotStarted;
	}

	internal static void bcu()
	{
		abu = Progress.State.NotStarted;
	}

	internal static void bcv()
	{
		abh = Progress.State.NotStarted;
	}

	/// <summary>
	/// Stores the stage message before calling `bco`, so if `bco` fails, the text `GetLoadMessage`
	/// reads back names this stage.
	/// </summary>
	[SecurityCritical]
	internal unsafe static void InitializeDefaultAppDomain(LanguageSupport* h)
	{
		SetLoadMessage((st*)h, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
		bco();
	}

	/// <summary>
	/// Sets its stage message first, then registers `OnDomainUnload` through
	/// `RegisterModuleUninitializer`.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void InitializeUninitializer(LanguageSupport* h)
	{
		SetLoadMessage((st*)h, "The C++ module failed to load during registration for the unload events.\n");
		RegisterModuleUninitializer(OnDomainUnload);
	}

	/// <summary>
	/// Runs `_app_exit_callback`. Both `OnDomainUnload` and `CleanupAfterLoadFailure` reach the
	/// exit callbacks through this method.
	/// </summary>
	[SecurityCritical]
	internal static void UninitializeAppDomain()
	{
		_app_exit_callback();
	}

	/// <summary>
	/// Runs `_exit_callback` and clears `abw` and `aby` on every call. Only when `ach` is set does
	/// it also call `_cexit`, return `__native_startup_state` to `__uninitialized` and clear `ach`,
	/// so `_cexit` runs at most once each time `ach` is set. Always returns 0.
	/// </summary>
	[SecurityCritical]
	internal unsafe static int UninitializeDefaultDomain(void* cookie)
	{
		_exit_callback();
		abw = false;
		if (ach)
		{
			_cexit();
			__native_startup_state = __enative_startup_state.__uninitialized;
			ach = false;
		}
		aby = false;
		return 0;
	}

	[SecurityCritical]
	[PrePrepareMethod]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal static void OnDomainUnload(object source, EventArgs arguments)
	{
		// Runs the exit callbacks at most once. `Interlocked.Exchange` on `DomainUninitialized` lets only the
		// first unload event through, and only when `DomainInitialized` is nonzero.
		if (DomainInitialized != 0 && Interlocked.Exchange(ref DomainUninitialized, 1) == 0)
		{
			// The counter is decremented before `UninitializeAppDomain` runs, but `bdf` runs only when this call
			// brought the count to zero.
			bool lastUnload = Interlocked.Decrement(ref abz) == 0;
			UninitializeAppDomain();
			if (lastUnload)
			{
				bdf();
			}
		}
	}

	[DebuggerStepThrough]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SecurityCritical]
	internal unsafe static void CleanupAfterLoadFailure(LanguageSupport* h, Exception innerException)
	{
		try
		{
			// On a failed load, undoes the count taken in `InitializeLanguageSupport` and runs the same exit path as
			// `OnDomainUnload`. Any exception from that cleanup is rethrown together with the original one.
			int othersRemain = ((Interlocked.Decrement(ref abz) != 0) ? 1 : 0);
			UninitializeAppDomain();
			if (othersRemain == 0)
			{
				bdf();
			}
		}
		catch (Exception nestedException)
		{
			ThrowNestedModuleLoadException(innerException, nestedException);
		}
		catch
		{
			ThrowNestedModuleLoadException(innerException, null);
		}
	}

	/// <summary>
	/// Allocates the `GCHandle` that holds the load message. It must run before `SetLoadMessage` or
	/// `GetLoadMessage` touches `h`, and `DestroyLanguageSupport` frees the handle.
	/// </summary>
	[SecurityCritical]
	internal unsafe static LanguageSupport* ConstructLanguageSupport(LanguageSupport* h)
	{
		AllocateMessageHandle((st*)h);
		return h;
	}

	[SecurityCritical]
	internal unsafe static void DestroyLanguageSupport(LanguageSupport* h)
	{
		FreeMessageHandle((st*)h);
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal unsafe static void InitializeLanguageSupport(LanguageSupport* h)
	{
		bool counted = false;
		// The increment sits in a constrained `finally`, so the counter and `counted` change
		// together. The catch blocks then roll back only an increment that really happened.
		RuntimeHelpers.PrepareConstrainedRegions();
		try
		{
			// If this first `SetLoadMessage` throws, `counted` is still false, so the catch blocks
			// skip `CleanupAfterLoadFailure` and only throw.
			SetLoadMessage((st*)h, "The C++ module failed to load.\n");
			RuntimeHelpers.PrepareConstrainedRegions();
			try
			{
			}
			finally
			{
				Interlocked.Increment(ref abz);
				counted = true;
			}
			bdc(h);
		}
		catch (Exception innerException)
		{
			if (counted)
			{
				CleanupAfterLoadFailure(h, innerException);
			}
			// Every failure ends by throwing with the message most recently stored through `SetLoadMessage`,
			// which tells which load stage failed.
			ThrowModuleLoadException(GetLoadMessage((st*)h), innerException);
		}
		catch
		{
			if (counted)
			{
				CleanupAfterLoadFailure(h, null);
			}
			ThrowModuleLoadException(GetLoadMessage((st*)h), null);
		}
	}

	/// <summary>
	/// Same steps as `AllocateGcHandle`: a handle with a null target, stored as a raw pointer at
	/// offset 0 of `h`.
	/// </summary>
	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal unsafe static st* AllocateMessageHandle(st* h)
	{
		IntPtr value = (IntPtr)GCHandle.Alloc(null);
		*(void**)((byte*)h + 0) = value.ToPointer();
		return h;
	}

	/// <summary>
	/// Frees the handle and nulls the field. After this, `SetLoadMessage` and `GetLoadMessage` must
	/// not be used on `h`.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void FreeMessageHandle(st* h)
	{
		IntPtr handleValue = new IntPtr(*(void**)((byte*)h + 0));
		GCHandle handle = (GCHandle)handleValue;
		handle.Free();
		*(void**)((byte*)h + 0) = null;
	}

	/// <summary>
	/// Replaces the handle's target with `t`, so only the latest message is kept and earlier ones
	/// are dropped.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static st* SetLoadMessage(st* h, string t)
	{
		IntPtr handleValue = new IntPtr(*(void**)((byte*)h + 0));
		GCHandle handle = (GCHandle)handleValue;
		handle.Target = t;
		return h;
	}

	/// <summary>
	/// Returns null if no message was ever set, because the handle starts with a null target.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static string GetLoadMessage(st* h)
	{
		IntPtr handleValue = new IntPtr(*(void**)((byte*)h + 0));
		GCHandle handle = (GCHandle)handleValue;
		return (string)handle.Target;
	}

	/// <summary>
	/// Returns the boxed `GCHandle` when `AtExitLockHandle` is set and null otherwise, so callers
	/// must check for null before unboxing.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static ValueType GetLockHandle()
	{
		if (AtExitLockHandle != null)
		{
			IntPtr value = new IntPtr(AtExitLockHandle);
			return (ValueType)GCHandle.FromIntPtr(value);
		}
		return null;
	}

	/// <summary>
	/// Clears `AtExitLockHandle` first, then passes `value` to `bdr`.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void SetLockObject(object value)
	{
		AtExitLockHandle = null;
		bdr(value);
	}

	/// <summary>
	/// True when `bds()` returns a non-null object. `EnterLock` and `ExitLock` lock on that same
	/// object.
	/// </summary>
	[DebuggerStepThrough]
	[SecuritySafeCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsLockInitialized()
	{
		int initialized;
		if (bds() == null)
		{
			initialized = 0;
		}
		else
		{
			initialized = 1;
		}
		return (byte)initialized != 0;
	}

	/// <summary>
	/// When no lock object exists, creates one and restarts the count at 0 before adding 1. The
	/// first caller therefore leaves the count at 1, and each later caller adds 1.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void AddLockRef()
	{
		if (!IsLockInitialized())
		{
			SetLockObject(new object());
			AtExitLockRefCount = 0;
		}
		AtExitLockRefCount++;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void ReleaseLockRef()
	{
		// The lock object is released when the last user calls this. Calls must pair with `AddLockRef`,
		// or the count goes wrong.
		AtExitLockRefCount--;
		if (AtExitLockRefCount == 0)
		{
			bdt();
		}
	}

	/// <summary>
	/// `Monitor.Enter` on `bds()`. `Monitor` requires the matching `ExitLock` to run on the same
	/// thread.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void EnterLock()
	{
		Monitor.Enter(bds());
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void ExitLock()
	{
		Monitor.Exit(bds());
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool EnterGlobalLock()
	{
		// Returns true only if the lock was entered. Callers must call `ExitGlobalLock` exactly when this
		// returned true.
		bool result = false;
		if (IsLockInitialized())
		{
			EnterLock();
			result = true;
		}
		return result;
	}

	/// <summary>
	/// Exits only if the lock object exists, mirroring `EnterGlobalLock`, and returns whether it
	/// did.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool ExitGlobalLock()
	{
		bool result = false;
		if (IsLockInitialized())
		{
			ExitLock();
			result = true;
		}
		return result;
	}

	/// <summary>
	/// Adds a reference, then reports whether a lock object now exists. `FreeGlobalLock` drops the
	/// reference again.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool AllocateGlobalLock()
	{
		AddLockRef();
		return IsLockInitialized();
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void FreeGlobalLock()
	{
		ReleaseLockRef();
	}

	/// <summary>
	/// Appends `func` to the list described by the three pointer arguments and returns 0. It
	/// returns -1 when `func` is null, when no lock object exists, or when growing the list ran out
	/// of memory. A full list grows by as many bytes as it already holds, capped at 2048, so 32
	/// entries become 64 and 600 become 1112. If that reallocation throws `OutOfMemoryException`, a
	/// second attempt adds just 4 entries.
	/// </summary>
	[SecurityCritical]
	internal unsafe static int _atexit_helper(delegate*<void> func, uint* __pexit_list_size, delegate*<void>** __ponexitend_e, delegate*<void>** __ponexitbegin_e)
	{
		bool flag = true;
		delegate*<void> registered = null;
		if (func == null)
		{
			return -1;
		}
		if (EnterGlobalLock() == flag)
		{
			try
			{
				try
				{
					delegate*<void>* begin = (delegate*<void>*)DecodePointer(*__ponexitbegin_e);
					delegate*<void>* end = (delegate*<void>*)DecodePointer(*__ponexitend_e);
					// `used` is the filled part in bytes, so with 4-byte entries `used >> 2` is
					// the entry count.
					int used = (int)((byte*)end - (byte*)begin);
					// True once the entry count reaches the size. For example, 32 used entries
					// with size 32 gives 31 < 32.
					if (*__pexit_list_size - 1 < ((uint)used >> 2))
					{
						try
						{
							uint oldBytes = *__pexit_list_size * 4;
							uint extraBytes;
							if (oldBytes < 2048)
							{
								extraBytes = oldBytes;
							}
							else
							{
								extraBytes = 2048u;
							}
							// Reallocates the decoded block. `end` is rebuilt from `used` because
							// `Marshal.ReAllocHGlobal` may move the block.
							IntPtr newBlock = Marshal.ReAllocHGlobal(new IntPtr(begin), new IntPtr((int)(oldBytes + extraBytes)));
							end = (delegate*<void>*)((byte*)newBlock.ToPointer() + used);
							begin = (delegate*<void>*)newBlock.ToPointer();
							// The entry count grows by at most 512, which matches the byte rule:
							// 2048 bytes hold 512 entries of 4 bytes.
							uint oldCount = *__pexit_list_size;
							uint extraCount;
							if (512 < oldCount)
							{
								extraCount = 512u;
							}
							else
							{
								extraCount = oldCount;
							}
							*__pexit_list_size = oldCount + extraCount;
						}
						catch (OutOfMemoryException)
						{
							// Fallback growth of only 16 bytes, or 4 entries. The offset of `end`
							// is computed from the old pointers before `begin` is replaced.
							IntPtr newBlock = Marshal.ReAllocHGlobal(new IntPtr(begin), new IntPtr(*__pexit_list_size * 4 + 16));
							end = (delegate*<void>*)((byte*)newBlock.ToPointer() + ((byte*)end - (byte*)begin));
							begin = (delegate*<void>*)newBlock.ToPointer();
							*__pexit_list_size = *__pexit_list_size + 4;
						}
					}
					*end = func;
					// The new entry fills the slot at `end`. Both pointers are then encoded again
					// before they are stored, so the stored fields stay in encoded form.
					end++;
					registered = func;
					*__ponexitbegin_e = (delegate*<void>*)EncodePointer(begin);
					*__ponexitend_e = (delegate*<void>*)EncodePointer(end);
				}
				catch (OutOfMemoryException)
				{
				}
			}
			finally
			{
				// Releases the lock taken by `EnterGlobalLock` on every path, including failed growth.
				ExitGlobalLock();
			}
			// `registered` is set only after a successful append, so an `OutOfMemoryException`
			// swallowed above ends in -1.
			if (registered != null)
			{
				return 0;
			}
		}
		return -1;
	}

	/// <summary>
	/// Requires a lock object first. It then allocates 128 bytes, room for 32 four-byte entries,
	/// and stores the encoded start in both `acm` and `acn` so the list starts empty. Returns 1 on
	/// success and 0 when no lock object exists.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static int _initatexit_m()
	{
		bool flag = true;
		int result = 0;
		if (AllocateGlobalLock() == flag)
		{
			IntPtr block = Marshal.AllocHGlobal(128);
			acm = (delegate*<void>*)EncodePointer(block.ToPointer());
			acn = acm;
			acl = 32u;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Same setup for the per-domain list, but it returns 1 even when no lock object exists and
	/// nothing was allocated.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static int _initatexit_app_domain()
	{
		bool flag = true;
		if (AllocateGlobalLock() == flag)
		{
			IntPtr block = Marshal.AllocHGlobal(128);
			__onexitbegin_app_domain = (delegate*<void>*)EncodePointer(block.ToPointer());
			__onexitend_app_domain = __onexitbegin_app_domain;
			__exit_list_size_app_domain = 32u;
		}
		return 1;
	}

	/// <summary>
	/// Takes the module that declares `ThisModule`, which is this module, and returns its handle.
	/// </summary>
	[DebuggerStepThrough]
	internal static ModuleHandle GetThisModuleHandle()
	{
		Type moduleType = typeof(ThisModule);
		Module module = moduleType.Module;
		return module.ModuleHandle;
	}

	/// <summary>
	/// Treats the pointer's value as a metadata token, resolves it to a method of this module and
	/// returns that method's native entry point, so the result is a callable pointer rather than
	/// the token. `ResolveMethodHandle` throws if the token does not name a method in this module.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static delegate*<void*> ResolveMethodPointer(delegate*<void*> methodToken)
	{
		ModuleHandle moduleHandle = GetThisModuleHandle();
		RuntimeMethodHandle runtimeMethodHandle = moduleHandle.ResolveMethodHandle((int)methodToken);
		IntPtr functionPointer = runtimeMethodHandle.GetFunctionPointer();
		return (delegate*<void*>)functionPointer.ToPointer();
	}
}

/*
 * Static helpers that work on native structures through raw pointers, mostly by reading or writing
 * the first 64-bit word of the object passed as self. Checked integer helpers return 0 or an
 * overflow HRESULT instead of wrapping. Allocation helpers test a maximum element count before
 * multiplying by the element size, and call ThrowBadAlloc when no memory comes back; the matching
 * deallocators pass the pointer to delete. A console-control object reaches its managed data
 * through a GCHandle: AllocGcHandle creates it with no target, SetGcHandleTarget fills it, the
 * getters read it, and FreeGcHandle releases it and zeroes the slot. DoCallHomeService turns
 * native string keys into managed strings for a HomeService client.
 */
using System;
using System.Security;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Diagnostics.SymbolStore;

internal partial class Module1
{
	internal static unsafe void* PlacementNew(ulong __unnamed000, void* _Where)
	{
		return _Where;
	}

	internal static unsafe void delete(void* pointer, void* place)
	{
	}

	/// <summary>
	/// Zero and any value whose signed form is negative pass through unchanged. Any other code
	/// keeps its low 16 bits and is ORed with 2147942400. Example: x = 5 gives 2147942405, which as
	/// an int is -2147024891.
	/// </summary>
	internal static int HRESULT_FROM_WIN32(uint x)
	{
		uint result;
		if ((int)x <= 0)
		{
			result = x;
		}
		else
		{
			result = (x & 65535) | 2147942400u;
		}
		return (int)result;
	}

	/// <summary>
	/// _N counts UTF-16 chars, so memmove receives _N * 2 bytes. Unlike MoveWideChars, this calls
	/// memmove even when _N is 0.
	/// </summary>
	internal static unsafe char* wmemmove(char* _S1, char* _S2, ulong _N)
	{
		return (char*)memmove((void*)_S1, (void*)_S2, _N * 2);
	}

	internal static unsafe int TryMultiplyUInt32(uint* piResult, uint iLeft, uint iRight)
	{
		// For large inputs the long product can wrap past long.MaxValue. Reinterpreted as ulong,
		// it still holds the exact 64-bit product, so the range test below sees the true value.
		ulong value = (ulong)((long)iLeft * (long)iRight);
		// Example: 65536 * 65536 = 4294967296 is above uint range, so the overflow code is
		// returned and *piResult is left untouched.
		if (value > 4294967295L)
		{
			return -2147024362;
		}
		*piResult = (uint)value;
		return 0;
	}

	internal static unsafe void RaiseSehException(uint dwExceptionCode, uint dwExceptionFlags)
	{
		RaiseException(dwExceptionCode, dwExceptionFlags, 0u, null);
	}

	internal static void ThrowOleException(int hr)
	{
		// Only this one HRESULT is routed to the memory exception; every other code goes to
		// AfxThrowOleException.
		if (hr == -2147024882)
		{
			AfxThrowMemoryException();
		}
		AfxThrowOleException(hr);
	}

	internal static unsafe void ResetCriticalSection(ATL.CComCriticalSection* self)
	{
	}

	internal static unsafe int InitCriticalSectionHResult(ATL.CComCriticalSection* self)
	{
		int result = 0;
		// InitializeCriticalSectionEx signals failure with zero. The last error is then mapped by
		// the same rule as HRESULT_FROM_WIN32, and success leaves result at 0.
		if (InitializeCriticalSectionEx((_RTL_CRITICAL_SECTION*)self, 0u, 0u) == 0)
		{
			uint num = GetLastError();
			uint result2;
			if ((int)num <= 0)
			{
				result2 = num;
			}
			else
			{
				result2 = (num & 65535) | 2147942400u;
			}
			result = (int)result2;
		}
		return result;
	}

	internal static unsafe int DestroyCriticalSection(ATL.CComCriticalSection* self)
	{
		DeleteCriticalSection((_RTL_CRITICAL_SECTION*)self);
		return 0;
	}

	/// <summary>
	/// Copies byte for byte using SysStringByteLen, so the length and any embedded null characters
	/// of the source are kept. A null BSTR in self yields null, not an empty string.
	/// </summary>
	internal static unsafe char* CopyBstr(ComBstr* self)
	{
		ulong num = (ulong)(*(long*)self);
		if (num == 0)
		{
			return null;
		}
		if (num != 0)
		{
			return SysAllocStringByteLen((sbyte*)num, SysStringByteLen(num));
		}
		return SysAllocStringByteLen(null, 0u);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsBstrEmpty(ComBstr* self)
	{
		// Empty means the stored BSTR pointer is null; a non-null BSTR of zero length counts as
		// not empty.
		return *(long*)self == 0;
	}

	internal static unsafe int CopyVariant(ATL.CComVariant* self, tagVARIANT* pSrc)
	{
		return VariantCopy((tagVARIANT*)self, pSrc);
	}

	/// <summary>
	/// The manager pointer is kept in the first word of the nil string data.
	/// </summary>
	internal static unsafe void SetNilStringManager(ATL.CNilStringData* self, ATL.IAtlStringMgr* pMgr)
	{
		*(long*)self = (long)pMgr;
	}

	/// <summary>
	/// Copies the whole 64-bit span value and returns self so assignments can chain.
	/// </summary>
	[SpecialName]
	internal static unsafe ATL.CFileTimeSpan* AssignFileTimeSpan(ATL.CFileTimeSpan* self, ATL.CFileTimeSpan* span)
	{
		*(long*)self = *(long*)span;
		return self;
	}

	internal static int _AfxInitManaged()
	{
		return 0;
	}

	/// <summary>
	/// Returns self without copying anything from dcSrc.
	/// </summary>
	[SpecialName]
	internal static unsafe CDumpContext* AssignDumpContext(CDumpContext* self, CDumpContext* dcSrc)
	{
		return self;
	}

	[SpecialName]
	internal static unsafe ATL.CHandle* MoveHandle(ATL.CHandle* self, ATL.CHandle* h)
	{
		// The value is read before h is zeroed. When self and h are the same object, the word is
		// cleared and then written back, so the handle is not lost.
		void* value = (void*)(*(long*)h);
		*(long*)h = 0;
		*(long*)self = (long)value;
		return self;
	}

	internal static unsafe void AttachHandle(ATL.CHandle* self, void* h)
	{
		*(long*)self = (long)h;
	}

	/// <summary>
	/// Ownership passes to the caller; self is zeroed so it no longer refers to the handle.
	/// </summary>
	internal static unsafe void* DetachHandle(ATL.CHandle* self)
	{
		void* result = (void*)(*(long*)self);
		*(long*)self = 0;
		return result;
	}

	internal static unsafe ATL.IAtlStringMgr* GetStringMgrInterface(ATL.CAtlStringMgr* self)
	{
		return (ATL.IAtlStringMgr*)self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool EnsureInitialized()
	{
		// Always returns true once InitializeModule returns.
		InitializeModule();
		return true;
	}

	internal static unsafe void MarkInitialized()
	{
		InitializeModule();
		// The flag is set only after InitializeModule has returned.
		ModuleInitialized = true;
	}

	internal static unsafe int UIntPtrToInt(ulong uOperand, int* piResult)
	{
		int result;
		// Values up to int.MaxValue fit. Anything larger writes -1 and returns the overflow code,
		// so *piResult is written on both paths. Example: 2147483648 gives -1.
		if (uOperand <= 2147483647L)
		{
			*(int*)piResult = (int)uOperand;
			result = 0;
		}
		else
		{
			*(int*)piResult = -1;
			result = -2147024362;
		}
		return result;
	}

	internal static double hypot(double __unnamed000, double __unnamed001)
	{
		return _hypot(__unnamed000, __unnamed001);
	}

	internal static unsafe void ResetDbid(DBIDRef* self)
	{
	}

	[SpecialName]
	internal static unsafe std.exception_ptr* AssignExceptionPtr(std.exception_ptr* self, std.exception_ptr* _Rhs)
	{
		__ExceptionPtrCopy((void*)self, (void*)_Rhs);
		return self;
	}

	internal static unsafe char* MoveWideChars(char* _First1, char* _First2, ulong _Count)
	{
		char* result;
		// A zero count returns _First1 without calling memmove; otherwise the byte count is _Count
		// * 2 because each char is two bytes.
		if (_Count == 0)
		{
			result = _First1;
		}
		else
		{
			result = (char*)memmove((void*)_First1, (void*)_First2, _Count * 2);
		}
		return result;
	}

	internal static unsafe void CopyWideChar(char* _Left, char* _Right)
	{
		*(ushort*)_Left = *(ushort*)_Right;
	}

	internal static unsafe sbyte* MoveBytes(sbyte* _First1, sbyte* _First2, ulong _Count)
	{
		sbyte* result;
		// Same as MoveWideChars, but _Count is already a byte count.
		if (_Count == 0)
		{
			result = _First1;
		}
		else
		{
			result = (sbyte*)memmove((void*)_First1, (void*)_First2, _Count);
		}
		return result;
	}

	internal static unsafe void CopyByte(sbyte* _Left, sbyte* _Right)
	{
		*_Left = *_Right;
	}

	internal static unsafe void ResetIteratorBase(std._Iterator_base0* self, void* A_0)
	{
	}

	internal static unsafe void SetIteratorParent(std._Iterator_base12* self, std._Container_base12* _Parent)
	{
		// A null parent leaves self unchanged; otherwise only the parent's first word is copied.
		if (_Parent != null)
		{
			*(long*)self = *(long*)_Parent;
		}
	}

	[SpecialName]
	internal static unsafe FunctionObject* AssignFunctionObject(FunctionObject* self, FunctionObject* source)
	{
		return self;
	}

	internal static unsafe void ThrowRuntimeError(std.runtime_error* self)
	{
		// Only passes the object, viewed as its exception base, to DestroyException.
		DestroyException((std.exception*)self);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AreErrorCategoriesEqual(std.error_category* self, std.error_category* _Right)
	{
		// This is an identity comparison: two categories are equal only when they are the same
		// object.
		return self == _Right;
	}

	internal static unsafe int GetErrorCodeValue(std.error_code* self)
	{
		return *(int*)self;
	}

	internal static unsafe int GetErrorConditionValue(std.error_condition* self)
	{
		return *(int*)self;
	}

	internal static unsafe void ThrowSystemErrorBase(std._System_error* self)
	{
		DestroyException((std.exception*)self);
	}

	internal static unsafe void ThrowSystemError(std.system_error* self)
	{
		DestroyException((std.exception*)self);
	}

	internal static unsafe void ThrowIosFailure(std.ios_base.failure* self)
	{
		DestroyException((std.exception*)self);
	}

	internal static unsafe std._Ignore* IgnoreRef(std._Ignore* self)
	{
		return self;
	}

	[SpecialName]
	internal static unsafe StreamBufHolder* AssignGbValue(StreamBufHolder* self, StreamBufHolder* source)
	{
		return self;
	}

	[SpecialName]
	internal static unsafe SSync* AssignSync(SSync* self, SSync* source)
	{
		return self;
	}

	internal static unsafe int GetDefaultValuesCount(CDefaultValues* self)
	{
		return 0;
	}

	/// <summary>
	/// Bit 0 of deleteFlags selects freeing the storage after destruction; with it clear the object is only
	/// destructed and its memory stays with the caller.
	/// </summary>
	internal static unsafe void* DestroyDefaultValues(CDefaultValues* self, uint deleteFlags)
	{
		DestructDefaultValues(self);
		if ((deleteFlags & 1) != 0)
		{
			delete((void*)self);
		}
		// self is returned even when it was just freed, so after bit 0 was set callers must not
		// dereference the result.
		return self;
	}

	/// <summary>
	/// Follows the DestroyDefaultValues pattern: destruct first, then free only when bit 0 of
	/// deleteFlags is set.
	/// </summary>
	internal static unsafe void* DestroyDefaultBase(CDefaultBase* self, uint deleteFlags)
	{
		DestructDefaultBase(self);
		if ((deleteFlags & 1) != 0)
		{
			delete((void*)self);
		}
		return self;
	}

	internal static unsafe CDefault_CDKey* AssignCdKeyDefault(CDefault_CDKey* self, CDefault_CDKey* source)
	{
		// Assigns through the CDefaultS view of both objects, so only what AssignDefaultS copies
		// is transferred.
		AssignDefaultS((CDefaultS*)self, (CDefaultS*)source);
		return self;
	}

	internal static unsafe void* DestroyDefaultKeyPath(CDefaultKeyPath* self, uint deleteFlags)
	{
		DestructDefaultKeyPath(self);
		if ((deleteFlags & 1) != 0)
		{
			delete((void*)self);
		}
		return self;
	}

	internal static unsafe void ResetDefaultLicPath(CDefaultLicPath* self)
	{
	}

	internal static unsafe void* DestroyDefaultToolEntry(CDefaultSToolEntry* self, uint deleteFlags)
	{
		DestructDefaultToolEntry(self);
		if ((deleteFlags & 1) != 0)
		{
			delete((void*)self);
		}
		return self;
	}

	internal static unsafe uint GetDefaultColorValue(CDefaultColor* self)
	{
		return ReadDefaultColor(self);
	}

	internal static unsafe void SetHelpInterfaceData(TALROREN.CConsoleControl_data* self, IOTIHelpInterface* hi)
	{
		// The help interface is stored on the managed object reached through the GC handle held in
		// the data, not in the native struct itself.
		GetConsoleDataTarget((ConsoleDataHandle*)self).m_helpInterface = hi;
	}

	internal static unsafe IOTIHelpInterface* GetHelpInterfaceData(TALROREN.CConsoleControl_data* self)
	{
		return GetConsoleDataTarget((ConsoleDataHandle*)self).m_helpInterface;
	}

	internal static unsafe void ReleaseConsoleControl(TALROREN.CConsoleControl* self)
	{
		// The first word of the control holds the pointer to its data object.
		TALROREN.CConsoleControl_data* ptr = (TALROREN.CConsoleControl_data*)(*(long*)self);
		if (ptr != null)
		{
			// The GC handle is freed before the memory. The pointer is then zeroed, so a second
			// call finds null and does nothing.
			FreeGcHandle((ConsoleDataHandle*)ptr);
			delete(ptr);
			*(long*)self = 0;
		}
	}

	/// <summary>
	/// Bit 0 of deleteFlags decides whether the memory is freed as well; with it clear, only the GC handle
	/// is released.
	/// </summary>
	internal static unsafe void* DestroyConsoleControlData(TALROREN.CConsoleControl_data* self, uint deleteFlags)
	{
		FreeGcHandle((ConsoleDataHandle*)self);
		if ((deleteFlags & 1) != 0)
		{
			delete((void*)self);
		}
		return self;
	}

	internal static unsafe void ResetConsoleControlData(TALROREN.CConsoleControl_data* self)
	{
		// Releases only the GC handle; the memory stays with the caller.
		FreeGcHandle((ConsoleDataHandle*)self);
	}

	internal static unsafe void SetConsoleHelpInterface(TALROREN.CConsoleControl* self, IOTIHelpInterface* helpInterface)
	{
		// Here self is the control, so its first word is dereferenced to reach the data. This is
		// one level deeper than SetHelpInterfaceData.
		GetConsoleDataTarget((ConsoleDataHandle*)(*(long*)self)).m_helpInterface = helpInterface;
	}

	internal static unsafe IOTIHelpInterface* GetConsoleHelpInterface(TALROREN.CConsoleControl* self)
	{
		return GetConsoleDataTarget((ConsoleDataHandle*)(*(long*)self)).m_helpInterface;
	}

	internal static unsafe void ShowConsoleControlDialog(TALROREN.CConsoleControl* self, [MarshalAs(UnmanagedType.U1)] bool canEdit)
	{
		TALROREN.ConsoleControlDialog consoleControlDialog = new TALROREN.ConsoleControlDialog();
		IOTIHelpInterface* m_helpInterface = GetConsoleDataTarget((ConsoleDataHandle*)(*(long*)self)).m_helpInterface;
		// The dialog receives the raw help-interface pointer as an IntPtr, and below it the
		// managed data object from the same GC handle. Both are set before ShowDialog.
		consoleControlDialog.HelpInterface((global::System.IntPtr)m_helpInterface);
		consoleControlDialog.CanEdit(canEdit);
		consoleControlDialog.ConsoleInfoInterface(GetGcHandleTarget((ConsoleDataHandle*)(*(long*)self)));
		consoleControlDialog.ShowDialog();
	}

	internal static unsafe int DoCallHomeService(CStringKey* url, CStringKey* name, CStringKey* email, CStringKey* info, byte ty)
	{
		RenvaRex.HomeService homeService;
		string app;
		// Type 3 sends an empty application string; every other type uses url.
		if ((int)ty == 3)
		{
			app = string.Empty;
		}
		else
		{
			app = new string(GetStringChars((CStringValue*)url));
		}
		string q = new string(GetStringChars((CStringValue*)info));
		byte b = ty;
		// d has the form "ty|name|email". For example, ty 1 with name A and email b gives "1|A|b".
		string d = string.Format("{0}|{1}|{2}", b.ToString(), new string(GetStringChars((CStringValue*)name)), new string(GetStringChars((CStringValue*)email)));
		homeService = new RenvaRex.HomeService("LIC_USER_PLACEHOLDER", "LIC_PASSWORD_PLACEHOLDER", app);
		// PingLicManager runs for every type because it is evaluated first. Only for type 3 does a
		// successful ping end with -1 without calling CallHome.
		if (homeService.PingLicManager() && (int)ty == 3)
		{
			return -1;
		}
		return homeService.CallHome(q, d);
	}

	internal static unsafe void ClearFp(FpHolder* self)
	{
		TidyFp(self, true, 0u);
	}

	internal static unsafe void ClearGa(GaHolder* self)
	{
		TidyGa(self, true, 0u);
	}

	internal static unsafe void ClearJb(NativeBlock24F* self)
	{
		TidyConsoleBlock(self);
	}

	internal static unsafe CONSOLE_STATE* OffsetConsoleState(NativeBlock24F* self, ulong _Pos)
	{
		// Elements are 28 bytes apart. For example, _Pos 3 addresses byte 84 past the base pointer
		// stored in self's first word.
		return (CONSOLE_STATE*)((long)(_Pos * 28) + *(long*)self);
	}

	internal static unsafe ListIterator* CopyIteratorNode(ConsoleStateIterBase* self, ListIterator* c)
	{
		*(long*)c = *(long*)self;
		return c;
	}

	internal static unsafe ListIterator* ResetIteratorPointer(ListIterator* self)
	{
		*(long*)self = 0;
		return self;
	}

	internal static unsafe NativeBlock16C* GetListHead(ListIterator* self)
	{
		return (NativeBlock16C*)(*(long*)self + 32);
	}

	internal static unsafe ListIterator* ClearSentinel(ListIterator* self)
	{
		ClearTreeHeadLink((TreeHead*)self);
		return self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsCwNotEqual(ListHead* self, ListHead* _Right)
	{
		if (*(long*)self != *(long*)_Right)
		{
			return true;
		}
		return false;
	}

	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal static unsafe ConsoleDataHandle* AllocGcHandle(ConsoleDataHandle* self)
	{
		// GCHandle.Alloc(null) creates a normal handle with no target. Its IntPtr is kept in
		// self's first word until SetGcHandleTarget fills it.
		global::System.IntPtr pointer = (global::System.IntPtr)global::System.Runtime.InteropServices.GCHandle.Alloc(null);
		*(long*)self = (long)pointer.ToPointer();
		return self;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void FreeGcHandle(ConsoleDataHandle* self)
	{
		System.IntPtr value = new global::System.IntPtr(*(void**)self);
		// The stored IntPtr is turned back into the handle it came from, so Free releases the same
		// handle that AllocGcHandle created.
		System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)value;
		gCHandle.Free();
		*(long*)self = 0;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe ConsoleDataHandle* SetGcHandleTarget(ConsoleDataHandle* self, TALROREN.CConsoleControl_data_CLR t)
	{
		System.IntPtr value = new global::System.IntPtr(*(void**)self);
		System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)value;
		// Replacing Target keeps the same handle, so the value stored in self stays valid.
		gCHandle.Target = t;
		return self;
	}

	[SecuritySafeCritical]
	internal static unsafe TALROREN.CConsoleControl_data_CLR GetGcHandleTarget(ConsoleDataHandle* self)
	{
		System.IntPtr value = new global::System.IntPtr(*(void**)self);
		System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)value;
		// The cast throws InvalidCastException if the target is of another type; a handle with no
		// target yields null.
		return (TALROREN.CConsoleControl_data_CLR)gCHandle.Target;
	}

	[SecuritySafeCritical]
	internal static unsafe TALROREN.CConsoleControl_data_CLR GetConsoleDataTarget(ConsoleDataHandle* self)
	{
		// Reads the handle exactly as GetGcHandleTarget does.
		System.IntPtr value = new global::System.IntPtr(*(void**)self);
		System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)value;
		return (TALROREN.CConsoleControl_data_CLR)gCHandle.Target;
	}

	internal static unsafe void ReleaseStorageJg(StorageJg* self)
	{
		delete((sbyte*)(*(long*)self));
	}

	internal static unsafe void ReleaseStorageJh(StorageJh* self)
	{
		delete((sbyte*)(*(long*)self));
	}

	internal static unsafe ATL.IAtlStringMgr* GetAtlStringManager()
	{
		return AfxGetStringManager();
	}

	internal static unsafe AllocatorJk* GetAllocatorJk(AllocatorJk* self)
	{
		return self;
	}

	/// <summary>
	/// Returns c unchanged; self is never read.
	/// </summary>
	internal static unsafe AllocatorJm* ConvertIteratorJm(IteratorJl* self, AllocatorJm* c)
	{
		return c;
	}

	internal static unsafe AllocatorJm* ForwardJm(AllocatorJm* self, AllocatorJm* c)
	{
		return c;
	}

	internal static unsafe AllocatorJs* GetAllocatorJs(AllocatorJs* self)
	{
		return self;
	}

	internal static unsafe AllocatorJu* ConvertIteratorJu(IteratorJt* self, AllocatorJu* c)
	{
		return c;
	}

	internal static unsafe AllocatorJu* ForwardJu(AllocatorJu* self, AllocatorJu* c)
	{
		return c;
	}

	internal static unsafe ConsoleStateVector* CopyJbToCu(NativeBlock24F* self, ConsoleStateVector* c)
	{
		*(long*)c = *(long*)self;
		return c;
	}

	internal static unsafe void ResetConsoleRange(NativeBlock24F* self, CONSOLE_STATE* _First, CONSOLE_STATE* _Last)
	{
	}

	internal static unsafe void ResetConsoleRangeFill(NativeBlock24F* self, CONSOLE_STATE* first, CONSOLE_STATE* last)
	{
	}

	internal static unsafe AllocatorKa* GetKa(AllocatorKa* self)
	{
		return self;
	}

	internal static unsafe void ResetKb(KbHolder* self, AllocatorKc* allocator)
	{
	}

	internal static unsafe AllocatorKc* ConvertKbToKc(KbHolder* self, AllocatorKc* c)
	{
		return c;
	}

	internal static unsafe AllocatorKc* ForwardKc(AllocatorKc* self, AllocatorKc* c)
	{
		return c;
	}

	internal static unsafe void DeallocateConsoleState(AllocatorKc* self, CONSOLE_STATE* _Ptr, ulong _Count)
	{
		// _Count is not used; the pointer alone is passed to delete.
		delete((sbyte*)_Ptr);
	}

	internal static unsafe EntryNode** GetKhPointerPtr(ConsoleStateIterBase* self)
	{
		return (EntryNode**)(*(long*)self);
	}

	internal static unsafe KgHolder* GetKg(KgHolder* self)
	{
		return self;
	}

	internal static unsafe void ReleaseKi(KiHolder* self)
	{
		delete((sbyte*)(*(long*)self));
	}

	internal static unsafe ListIterator* LinkIteratorNode(ListIterator* self, EntryNode* _Pnode, ListNodeSet* _Plist)
	{
		*(long*)self = (long)_Pnode;
		return self;
	}

	internal static unsafe NativeBlock16C* GetJdNodeHead(ListIterator* self)
	{
		return (NativeBlock16C*)(*(long*)self + 32);
	}

	internal static unsafe ListHead* ResetCw(ListHead* self)
	{
		*(long*)self = 0;
		return self;
	}

	internal static unsafe ListHead* ClearCwSentinel(ListHead* self)
	{
		ClearTreeHeadLink((TreeHead*)self);
		return self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsCwEqual(ListHead* self, ListHead* _Right)
	{
		if (*(long*)self == *(long*)_Right)
		{
			return true;
		}
		return false;
	}

	internal static unsafe NativeBlock16C* ReturnJeValue(NativeBlock16C* _Val)
	{
		return _Val;
	}

	internal static unsafe AllocatorJm* GetJm(AllocatorJm* self)
	{
		return self;
	}

	internal static unsafe AllocatorJm* AssignJmFromJk(AllocatorJm* self, AllocatorJk* _Right)
	{
		return self;
	}

	internal static unsafe void DeallocateJm(AllocatorJm* self, sbyte* _Ptr, ulong _Count)
	{
		delete(_Ptr);
	}

	internal static unsafe AllocatorJk* AssignAllocJk(AllocatorJk* self, AllocatorJk* _Al)
	{
		return self;
	}

	internal static unsafe AllocatorJu* GetJu(AllocatorJu* self)
	{
		return self;
	}

	internal static unsafe AllocatorJu* AssignJuFromJs(AllocatorJu* self, AllocatorJs* _Right)
	{
		return self;
	}

	internal static unsafe void DeallocateJu(AllocatorJu* self, char* _Ptr, ulong _Count)
	{
		delete(_Ptr);
	}

	internal static unsafe AllocatorJs* AssignAllocJs(AllocatorJs* self, AllocatorJs* _Al)
	{
		return self;
	}

	internal static unsafe ulong GetMaxConsoleStateCount(NativeBlock24F* self)
	{
		// This is ulong.MaxValue / 28 rounded down, so a count times the 28-byte element size fits
		// in 64 bits. Example: 658812288346769700 * 28 = 18446744073709551600.
		return 658812288346769700uL;
	}

	internal static unsafe void DeallocateKa(AllocatorKa* self, CONSOLE_STATE* _Ptr, ulong __unnamed001)
	{
		delete((sbyte*)_Ptr);
	}

	internal static unsafe AllocatorKc* GetKc(AllocatorKc* self)
	{
		return self;
	}

	internal static unsafe AllocatorKc* AssignKcFromKa(AllocatorKc* self, AllocatorKa* _Right)
	{
		return self;
	}

	internal static unsafe CONSOLE_STATE* AllocateConsoleState(AllocatorKc* self, ulong _Count)
	{
		void* ptr = null;
		// A zero count returns null without allocating and without calling ThrowBadAlloc.
		if (_Count != 0)
		{
			// The bound keeps _Count * 28 from wrapping. Above it, ptr stays null and takes the
			// same ThrowBadAlloc path as a failed new.
			if (658812288346769700uL >= _Count)
			{
				ptr = @new(_Count * 28);
			}
			if (ptr == null)
			{
				ThrowBadAlloc();
				return null;
			}
		}
		return (CONSOLE_STATE*)ptr;
	}

	internal static unsafe AllocatorKa* AssignAllocKa(AllocatorKa* self, AllocatorKa* _Al)
	{
		return self;
	}

	internal static unsafe void DeallocateKiNode(KiHolder* self, EntryNode* _Pnode)
	{
		delete((sbyte*)_Pnode);
	}

	internal static unsafe EntryNode** CastToNodePtr(EntryNode* _Pnode)
	{
		return (EntryNode**)_Pnode;
	}

	internal static unsafe ListHead* LinkCwNode(ListHead* self, EntryNode* _Pnode, ListNodeSet* _Plist)
	{
		*(long*)self = (long)_Pnode;
		return self;
	}

	internal static unsafe NativeBlock16C* GetCwHead(ListHead* self)
	{
		return (NativeBlock16C*)(*(long*)self + 32);
	}

	internal static unsafe TreeHead* ResetKv(TreeHead* self)
	{
		*(long*)self = 0;
		return self;
	}

	internal static unsafe ConsoleStateVector* InitCuFromArg(ConsoleStateVector* self, CONSOLE_STATE* _Parg, std._Container_base0* _Pvector)
	{
		*(long*)self = (long)_Parg;
		return self;
	}

	internal static unsafe ulong GetMaxJfSize(FpHolder* self)
	{
		return 18446744073709551614uL;
	}

	internal static unsafe AllocatorJk* ForwardJk(AllocatorJk* self, AllocatorJk* c)
	{
		return c;
	}

	[SpecialName]
	internal static unsafe AllocatorJk* AssignJk(AllocatorJk* self, AllocatorJk* source)
	{
		return self;
	}

	internal static unsafe void DeallocateJk(AllocatorJk* self, sbyte* _Ptr, ulong __unnamed001)
	{
		delete(_Ptr);
	}

	internal static unsafe ulong GetMaxGaSize(GaHolder* self)
	{
		return 9223372036854775806uL;
	}

	internal static unsafe AllocatorJs* ForwardJs(AllocatorJs* self, AllocatorJs* c)
	{
		return c;
	}

	[SpecialName]
	internal static unsafe AllocatorJs* AssignJs(AllocatorJs* self, AllocatorJs* source)
	{
		return self;
	}

	internal static unsafe void DeallocateJs(AllocatorJs* self, char* _Ptr, ulong __unnamed001)
	{
		delete(_Ptr);
	}

	internal static unsafe AllocatorKa* ForwardKa(AllocatorKa* self, AllocatorKa* c)
	{
		return c;
	}

	[SpecialName]
	internal static unsafe AllocatorKa* AssignKa(AllocatorKa* self, AllocatorKa* source)
	{
		return self;
	}

	internal static unsafe CONSOLE_STATE* AllocateKa(AllocatorKa* self, ulong _Count)
	{
		void* ptr = null;
		if (_Count != 0)
		{
			if (658812288346769700uL >= _Count)
			{
				ptr = @new(_Count * 28);
			}
			if (ptr == null)
			{
				ThrowBadAlloc();
				return null;
			}
		}
		return (CONSOLE_STATE*)ptr;
	}

	internal static unsafe ulong GetMaxKcSize(AllocatorKc* self)
	{
		return 658812288346769700uL;
	}

	internal static unsafe AllocatorKw* ForwardKw(KiHolder* self, AllocatorKw* c)
	{
		return c;
	}

	internal static unsafe void DeallocateKw(AllocatorKw* self, EntryNode* _Ptr, ulong _Count)
	{
		delete((sbyte*)_Ptr);
	}

	internal static unsafe TreeHead* LinkKvNode(TreeHead* self, EntryNode* _Pnode, ListNodeSet* _Plist)
	{
		*(long*)self = (long)_Pnode;
		return self;
	}

	internal static unsafe sbyte* AllocateJmBytes(AllocatorJm* self, ulong _Count)
	{
		void* ptr = null;
		if (_Count != 0)
		{
			// This holds for every ulong, so only a null result from new reaches ThrowBadAlloc.
			if (ulong.MaxValue >= _Count)
			{
				ptr = @new(_Count);
			}
			if (ptr == null)
			{
				ThrowBadAlloc();
				return null;
			}
		}
		return (sbyte*)ptr;
	}

	internal static unsafe ulong GetMaxJmSize(AllocatorJm* self)
	{
		return ulong.MaxValue;
	}

	internal static unsafe char* AllocateJuChars(AllocatorJu* self, ulong _Count)
	{
		void* ptr = null;
		if (_Count != 0)
		{
			// The bound keeps the byte count in range: 9223372036854775807 * 2 =
			// 18446744073709551614.
			if (9223372036854775807L >= _Count)
			{
				ptr = @new(_Count * 2);
			}
			if (ptr == null)
			{
				ThrowBadAlloc();
				return null;
			}
		}
		return (char*)ptr;
	}

	internal static unsafe ulong GetMaxJuSize(AllocatorJu* self)
	{
		return 9223372036854775807L;
	}

	internal static unsafe ulong GetMaxKaSize(AllocatorKa* _Al)
	{
		return 658812288346769700uL;
	}

	internal static unsafe EntryNode** GetKhLastPtr(ConsoleStateIterBase* self)
	{
		// The node pointer is read from self's first word, and the result points 16 bytes past it.
		return (EntryNode**)(*(long*)self + 16);
	}

	internal static unsafe EntryNode** GetKhFirstPtr(ConsoleStateIterBase* self)
	{
		// The result points 8 bytes past the node pointer held in self.
		return (EntryNode**)(*(long*)self + 8);
	}

	internal static unsafe AllocatorKw* ReturnKw(AllocatorKw* self)
	{
		return self;
	}

	internal static unsafe void DeallocateKz(AllocatorKz* self, EntryNode* _Ptr, ulong __unnamed001)
	{
		delete((sbyte*)_Ptr);
	}

	internal static unsafe EntryNode* GetKvNode(TreeHead* self)
	{
		return (EntryNode*)(*(long*)self);
	}

	internal static unsafe sbyte* AllocateJkBytes(AllocatorJk* self, ulong _Count)
	{
		void* ptr = null;
		if (_Count != 0)
		{
			if (ulong.MaxValue >= _Count)
			{
				ptr = @new(_Count);
			}
			if (ptr == null)
			{
				ThrowBadAlloc();
				return null;
			}
		}
		return (sbyte*)ptr;
	}

	internal static unsafe ulong GetMaxJkSize(AllocatorJk* _Al)
	{
		return ulong.MaxValue;
	}

	internal static unsafe char* AllocateJsChars(AllocatorJs* self, ulong _Count)
	{
		void* ptr = null;
		if (_Count != 0)
		{
			if (9223372036854775807L >= _Count)
			{
				ptr = @new(_Count * 2);
			}
			if (ptr == null)
			{
				ThrowBadAlloc();
				return null;
			}
		}
		return (char*)ptr;
	}

	internal static unsafe ulong GetMaxJsSize(AllocatorJs* _Al)
	{
		return 9223372036854775807L;
	}

	internal static unsafe ulong GetMaxKaElements(AllocatorKa* self)
	{
		return 658812288346769700uL;
	}

	internal static unsafe AllocatorKz* ReturnKz(AllocatorKz* self)
	{
		return self;
	}

	internal static unsafe ulong GetMaxJkBytes(AllocatorJk* self)
	{
		return ulong.MaxValue;
	}

	internal static unsafe ulong GetMaxJsBytes(AllocatorJs* self)
	{
		return 9223372036854775807L;
	}

	internal static unsafe EntryNode* AllocateKhNodesKw(AllocatorKw* self, ulong _Count)
	{
		void* ptr = null;
		if (_Count != 0)
		{
			// Nodes are 48 bytes each; 384307168202282325 * 48 = 18446744073709551600, so the
			// product cannot wrap.
			if (384307168202282325L >= _Count)
			{
				ptr = @new(_Count * 48);
			}
			if (ptr == null)
			{
				ThrowBadAlloc();
				return null;
			}
		}
		return (EntryNode*)ptr;
	}

	internal static unsafe EntryNode* AllocateKhNodesKz(AllocatorKz* self, ulong _Count)
	{
		void* ptr = null;
		if (_Count != 0)
		{
			if (384307168202282325L >= _Count)
			{
				ptr = @new(_Count * 48);
			}
			if (ptr == null)
			{
				ThrowBadAlloc();
				return null;
			}
		}
		return (EntryNode*)ptr;
	}

	internal static unsafe int TryAddUInt64(ulong* ptResult, ulong tLeft, ulong tRight)
	{
		// Subtracting first avoids the wrap that tLeft + tRight would cause. Example: tLeft =
		// ulong.MaxValue - 1 and tRight = 2 leave 1 < 2, so the overflow code is returned and
		// *ptResult is untouched.
		if (ulong.MaxValue - tLeft < tRight)
		{
			return -2147024362;
		}
		*(long*)ptResult = (long)(tLeft + tRight);
		return 0;
	}

	/// <summary>
	/// The category name is ignored and self is returned unchanged; every TraceCategory helper
	/// below behaves the same way.
	/// </summary>
	internal static unsafe ATL.TraceCategoryType01* TraceCategory01(ATL.TraceCategoryType01* self, char* pszCategoryName)
	{
		return self;
	}

	internal static unsafe ATL.TraceCategoryType02* TraceCategory02(ATL.TraceCategoryType02* self, char* pszCategoryName)
	{
		return self;
	}

	internal static unsafe ATL.TraceCategoryType03* TraceCategory03(ATL.TraceCategoryType03* self, char* pszCategoryName)
	{
		return self;
	}

	internal static unsafe ATL.TraceCategoryType04* TraceCategory04(ATL.TraceCategoryType04* self, char* pszCategoryName)
	{
		return self;
	}

	internal static unsafe ATL.TraceCategoryType05* TraceCategory05(ATL.TraceCategoryType05* self, char* pszCategoryName)
	{
		return self;
	}

	internal static unsafe ATL.TraceCategoryType06* TraceCategory06(ATL.TraceCategoryType06* self, char* pszCategoryName)
	{
		return self;
	}

	internal static unsafe ATL.TraceCategoryType07* TraceCategory07(ATL.TraceCategoryType07* self, char* pszCategoryName)
	{
		return self;
	}

	internal static unsafe ATL.TraceCategoryType08* TraceCategory08(ATL.TraceCategoryType08* self, char* pszCategoryName)
	{
		return self;
	}

	internal static unsafe ATL.TraceCategoryType09* TraceCategory09(ATL.TraceCategoryType09* self, char* pszCategoryName)
	{
		return self;
	}

	internal static unsafe ATL.TraceCategoryType10* TraceCategory10(ATL.TraceCategoryType10* self, char* pszCategoryName)
	{
		return self;
	}

	internal static unsafe ATL.TraceCategoryType11* TraceCategory11(ATL.TraceCategoryType11* self, char* pszCategoryName)
	{
		return self;
	}

	internal static unsafe ATL.TraceCategoryType12* TraceCategory12(ATL.TraceCategoryType12* self, char* pszCategoryName)
	{
		return self;
	}

	internal static unsafe ATL.TraceCategoryType13* TraceCategory13(ATL.TraceCategoryType13* self, char* pszCategoryName)
	{
		return self;
	}

	internal static unsafe ATL.TraceCategoryType14* TraceCategory14(ATL.TraceCategoryType14* self, char* pszCategoryName)
	{
		return self;
	}

	internal static unsafe ATL.TraceCategoryType15* TraceCategory15(ATL.TraceCategoryType15* self, char* pszCategoryName)
	{
		return self;
	}

	internal static unsafe ATL.TraceCategoryType16* TraceCategory16(ATL.TraceCategoryType16* self, char* pszCategoryName)
	{
		return self;
	}

	internal static unsafe ATL.TraceCategoryType17* TraceCategory17(ATL.TraceCategoryType17* self, char* pszCategoryName)
	{
		return self;
	}

	internal static unsafe ATL.TraceCategoryType18* TraceCategory18(ATL.TraceCategoryType18* self, char* pszCategoryName)
	{
		return self;
	}

	internal static unsafe ATL.TraceCategoryType19* TraceCategory19(ATL.TraceCategoryType19* self, char* pszCategoryName)
	{
		return self;
	}

	internal static unsafe ATL.TraceCategoryType20* TraceCategory20(ATL.TraceCategoryType20* self, char* pszCategoryName)
	{
		return self;
	}

	internal static unsafe ATL.TraceCategoryType21* TraceCategory21(ATL.TraceCategoryType21* self, char* pszCategoryName)
	{
		return self;
	}

	internal static unsafe ATL.TraceCategoryType22* TraceCategory22(ATL.TraceCategoryType22* self, char* pszCategoryName)
	{
		return self;
	}

	internal static unsafe ATL.TraceCategoryType23* TraceCategory23(ATL.TraceCategoryType23* self, char* pszCategoryName)
	{
		return self;
	}

	internal static unsafe int TryMultiplyUInt64(ulong* ptResult, ulong tLeft, ulong tRight)
	{
		// Zero is handled first so the division below never divides by zero; the result is 0.
		if (tLeft == 0L)
		{
			*(long*)ptResult = 0;
			return 0;
		}
		// Example: tLeft = tRight = 4294967296 gives ulong.MaxValue / tLeft = 4294967295, which is
		// less than tRight, so the overflow code is returned.
		if (ulong.MaxValue / tLeft < tRight)
		{
			return -2147024362;
		}
		*(long*)ptResult = (long)(tLeft * tRight);
		return 0;
	}

	internal static unsafe int TryAddInt32(int* ptResult, int tLeft, int tRight)
	{
		// Example: tLeft = int.MaxValue - 10 leaves room for 10, so tRight = 20 returns the
		// overflow code and leaves *ptResult untouched.
		if (int.MaxValue - tLeft < tRight)
		{
			return -2147024362;
		}
		*(int*)ptResult = tLeft + tRight;
		return 0;
	}

	internal static unsafe void ReleaseGmContents(ReleasableGm* self)
	{
		ReleaseGmStorage(self);
	}

	internal static int AlignUp(int n, uint nAlign)
	{
		// Rounds n up to a multiple of nAlign; the mask works only when nAlign is a power of two.
		// Example: n = 13, nAlign = 8 gives 20 & ~7 = 16, and n = 16 stays 16.
		return n + (int)nAlign - 1 & ~((int)nAlign - 1);
	}

	internal static unsafe int TryAddUInt32(uint* ptResult, uint tLeft, uint tRight)
	{
		// Same subtraction test as TryAddUInt64, done in uint range.
		if (uint.MaxValue - tLeft < tRight)
		{
			return -2147024362;
		}
		*(int*)ptResult = (int)(tLeft + tRight);
		return 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsKcNeverEqual(AllocatorKc* _Left, AllocatorKc* _Right)
	{
		// Always returns false, whatever the two allocators are.
		return false;
	}

	internal static unsafe CONSOLE_STATE* ReturnConsoleState(CONSOLE_STATE* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// constructed stays false only if the copy throws; the finally block then runs the placement
	/// delete paired with the placement new.
	/// </summary>
	internal static unsafe void ConstructConsoleStateRange(AllocatorKc* self, CONSOLE_STATE* _Ptr, CONSOLE_STATE* c)
	{
		CONSOLE_STATE* ptr = _Ptr;
		bool constructed = false;
		try
		{
			if (_Ptr == null)
			{
				constructed = true;
				return;
			}
			CopyConsoleState(_Ptr, c);
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete((void*)ptr, (void*)_Ptr);
			}
		}
	}

	/// <summary>
	/// Follows the same copy-construct steps as ConstructConsoleStateRange; a null _Ptr is treated
	/// as done without copying.
	/// </summary>
	internal static unsafe void ConstructConsoleStateCopy(AllocatorKc* self, CONSOLE_STATE* _Ptr, CONSOLE_STATE* c)
	{
		CONSOLE_STATE* ptr = _Ptr;
		bool constructed = false;
		try
		{
			if (_Ptr == null)
			{
				constructed = true;
				return;
			}
			CopyConsoleState(_Ptr, c);
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete((void*)ptr, (void*)_Ptr);
			}
		}
	}

	/// <summary>
	/// Copies a single pointer value from *c into *_Ptr; a null _Ptr is skipped and counted as
	/// constructed.
	/// </summary>
	internal static unsafe void ConstructSBytePtrRange(AllocatorJm* self, sbyte** _Ptr, sbyte** c)
	{
		sbyte** ptr = _Ptr;
		bool constructed = false;
		try
		{
			if (_Ptr == null)
			{
				constructed = true;
				return;
			}
			*(long*)_Ptr = *(long*)c;
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete((void*)ptr, (void*)_Ptr);
			}
		}
	}

	internal static unsafe void ResetSBytePtrRange(AllocatorJm* self, sbyte** _Ptr)
	{
	}

	internal static unsafe sbyte* ReturnSByte(sbyte* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Same single-pointer copy as ConstructSBytePtrRange, here for char pointers.
	/// </summary>
	internal static unsafe void ConstructCharPtrRange(AllocatorJu* self, char** _Ptr, char** c)
	{
		char** ptr = _Ptr;
		bool constructed = false;
		try
		{
			if (_Ptr == null)
			{
				constructed = true;
				return;
			}
			*(long*)_Ptr = *(long*)c;
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete((void*)ptr, (void*)_Ptr);
			}
		}
	}

	internal static unsafe void ResetCharPtrRange(AllocatorJu* self, char** _Ptr)
	{
	}

	internal static unsafe char* ReturnChar(char* _Val)
	{
		return _Val;
	}
}

/*
 * Wraps a native-memory layer for tag data, stored items, themes, feeder info and colour codes,
 * plus conversions between multibyte and wide text. Vectors and iterators are raw memory whose
 * first eight bytes hold a pointer, and indexing or stepping adds a fixed element stride to it.
 * Allocation helpers guard the element count against ulong overflow before calling new, and
 * construct helpers copy an element into raw memory, giving the memory back if the copy throws.
 * Managed objects are reached from native structs through a GCHandle kept in the struct's first
 * eight bytes. Such a root must be allocated before it is set or read, and freed once at the end.
 */
using System;
using System.Diagnostics;
using System.Security;
using QuadeVex;
using ATL;
using std;
using System.Runtime.InteropServices;
using ZalleTor;

internal partial class Module1
{
	/// <summary>
	/// Runs the stored item's destructor but leaves its memory allocated; the allocator argument is
	/// not used.
	/// </summary>
	internal static unsafe void DestroyStoredItemInPlace(StoredItemAllocator* allocator, StoredItem* _Ptr)
	{
		DestructStoredItem(_Ptr);
	}

	/// <summary>
	/// Copies the range [_First, _Last) into raw memory at _Dest through
	/// UninitializedCopyArrayEntries, passing a default iterator tag that only selects the
	/// overload, and returns what that call returns.
	/// </summary>
	internal static unsafe ArrayEntry* CopyArrayEntries(ArrayEntry* _First, ArrayEntry* _Last, ArrayEntry* _Dest, ArrayEntryAllocator* _Al)
	{
		_Nonscalar_ptr_iterator_tag unused = default(_Nonscalar_ptr_iterator_tag);
		return UninitializedCopyArrayEntries(_First, _Last, _Dest, _Al, unused);
	}

	/// <summary>
	/// Destroys the item and frees its memory only when bit 0 of flags is set; with flags 0 the
	/// memory stays allocated for the caller.
	/// </summary>
	internal static unsafe void* DeleteStoredItem(StoredItem* item, uint flags)
	{
		DestructStoredItem(item);
		// Only bit 0 is tested, so flags 3 frees exactly as flags 1 does.
		if ((flags & 1u) != 0)
		{
			delete(item);
		}
		// The same address is returned whether or not it was just freed, so callers must not
		// dereference it after passing flags with bit 0 set.
		return item;
	}

	/// <summary>
	/// Reads the vector's first eight bytes as the pointer to its first element.
	/// </summary>
	internal static unsafe ArrayEntry* GetFirstArrayEntry(ArrayEntryVector* vector)
	{
		return (ArrayEntry*)(*(long*)vector);
	}

	internal static unsafe StoredItem* ForwardStoredItem(StoredItem* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Copy-constructs *_Val into the raw memory at _Ptr. A null _Ptr is a no-op and not an error.
	/// </summary>
	internal static unsafe void ConstructStoredItem(StoredItemAllocator* _Al, StoredItem* _Ptr, StoredItem* _Val)
	{
		StoredItem* ptr = _Ptr;
		// Stays false only if CopyConstructStoredItem throws, which is the one case the finally
		// block acts on.
		bool constructed = false;
		try
		{
			// The flag is set before returning so the finally block does not try to release a null
			// target.
			if (_Ptr == null)
			{
				constructed = true;
				return;
			}
			CopyConstructStoredItem(_Ptr, _Val);
			constructed = true;
		}
		finally
		{
			// On a throwing copy, delete(ptr, _Ptr) gives back the memory at _Ptr, and the
			// exception then continues to the caller.
			if (!constructed)
			{
				delete(ptr, _Ptr);
			}
		}
	}

	/// <summary>
	/// Returns an empty tag value that only picks the nonscalar-pointer overload; the two pointers
	/// are not read.
	/// </summary>
	internal static unsafe _Nonscalar_ptr_iterator_tag GetArrayEntryIteratorCategory(ArrayEntry* first, ArrayEntry* last)
	{
		return default(_Nonscalar_ptr_iterator_tag);
	}

	/// <summary>
	/// Behaves exactly like ConstructStoredItem: it does nothing on a null _Ptr and releases the
	/// target memory if the copy throws.
	/// </summary>
	internal static unsafe void ConstructStoredItemValue(StoredItemAllocator* allocator, StoredItem* _Ptr, StoredItem* _Val)
	{
		StoredItem* ptr = _Ptr;
		bool constructed = false;
		try
		{
			if (_Ptr == null)
			{
				constructed = true;
				return;
			}
			CopyConstructStoredItem(_Ptr, _Val);
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(ptr, _Ptr);
			}
		}
	}

	/// <summary>
	/// Converts nSrcLength multibyte bytes into at most nDestLength wide characters. The returned
	/// character count is discarded, so callers cannot detect a failed or truncated conversion
	/// here.
	/// </summary>
	internal static unsafe void ConvertToWide(char* pszDest, int nDestLength, sbyte* pszSrc, int nSrcLength)
	{
		// Code page 3 is the Win32 thread ANSI code page; flags 0 requests the default conversion
		// behaviour.
		MultiByteToWideChar(3u, 0u, pszSrc, nSrcLength, pszDest, nDestLength);
	}

	/// <summary>
	/// Returns the same code page value that ConvertToWide and GetWideLength pass to
	/// MultiByteToWideChar.
	/// </summary>
	internal static uint GetConversionCodePage()
	{
		return 3u;
	}

	/// <summary>
	/// Measures a null-terminated source in wide characters, not counting the terminator.
	/// </summary>
	internal static unsafe int GetWideLength(sbyte* pszSrc)
	{
		// Passing length -1 with an empty output buffer makes the call return the required size
		// including the terminator, so 1 is subtracted. For example, "abc" gives 4, so the result
		// is 3.
		return MultiByteToWideChar(3u, 0u, pszSrc, -1, null, 0) - 1;
	}

	/// <summary>
	/// Runs class initialisation, then records it in moduleInitialized. EnsureInitializedForTags
	/// and EnsureInitializedForThemes do exactly the same.
	/// </summary>
	internal static unsafe void EnsureInitialized()
	{
		_Ensure_classinit_unlocked();
		moduleInitialized = true;
	}

	/// <summary>
	/// memmove_s copies nothing and returns a nonzero error when _N exceeds _S1max. That code goes
	/// to CheckCrtError, which decides how the failure surfaces.
	/// </summary>
	internal static unsafe void MoveMemoryChecked(void* _S1, ulong _S1max, void* _S2, ulong _N)
	{
		CheckCrtError(memmove_s(_S1, _S1max, _S2, _N));
	}

	/// <summary>
	/// Returns nonzero for a wide whitespace character such as a space or tab, and 0 otherwise.
	/// </summary>
	internal static int IsWhitespace([MarshalAs(UnmanagedType.U2)] char ch)
	{
		return iswspace(ch);
	}

	internal static unsafe void EnsureInitializedForTags()
	{
		_Ensure_classinit_unlocked();
		moduleInitialized = true;
	}

	/// <summary>
	/// Allocates 24 bytes, runs InitializeTagDetails on them and returns the result as the
	/// ITagDetails interface. If new yields null, the result is null and no initialiser runs.
	/// </summary>
	internal static unsafe ITagDetails* CreateTagDetailsAccessor()
	{
		TagDetails* ptr = (TagDetails*)@new(24uL);
		bool created = false;
		TagDetails* result;
		try
		{
			// A null from new skips initialisation, and created is still set, so the finally block
			// does nothing.
			if (ptr != null)
			{
				result = InitializeTagDetails(ptr);
			}
			else
			{
				result = null;
			}
			created = true;
		}
		finally
		{
			// Reached only when InitializeTagDetails throws, so the 24-byte block is freed before
			// the exception continues.
			if (!created)
			{
				delete(ptr);
			}
		}
		return (ITagDetails*)result;
	}

	/// <summary>
	/// Creates a GCHandle with no target and stores it in the root's first eight bytes;
	/// SetScadaLibrary later fills in the object. This must run before any Set, Get or Free call on
	/// the same root.
	/// </summary>
	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal unsafe static ScadaLibraryRoot* AllocateScadaLibraryHandle(ScadaLibraryRoot* root)
	{
		*(long*)root = (long)(IntPtr)GCHandle.Alloc((object)null);
		return root;
	}

	/// <summary>
	/// Releases the handle and zeroes the slot. A later Get or Set on this root converts a zero
	/// IntPtr to a GCHandle, and that conversion throws InvalidOperationException.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void FreeScadaLibraryHandle(ScadaLibraryRoot* root)
	{
		GCHandle gCHandle = (GCHandle)new IntPtr(*(long*)root);
		gCHandle.Free();
		*(long*)root = 0L;
	}

	/// <summary>
	/// Replaces the handle's target in place, so no new handle is created and the root keeps the
	/// same slot value.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static ScadaLibraryRoot* SetScadaLibrary(ScadaLibraryRoot* root, ScadaIntegrationLibrary t)
	{
		GCHandle gCHandle = (GCHandle)new IntPtr(*(long*)root);
		gCHandle.Target = t;
		return root;
	}

	/// <summary>
	/// Casts the target back to ScadaIntegrationLibrary. Before any Set this returns null, because
	/// the handle was allocated with a null target.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static ScadaIntegrationLibrary GetScadaLibrary(ScadaLibraryRoot* root)
	{
		GCHandle gCHandle = (GCHandle)new IntPtr(*(long*)root);
		return (ScadaIntegrationLibrary)gCHandle.Target;
	}

	/// <summary>
	/// Does the same as AllocateScadaLibraryHandle for a string root: it stores an empty handle in
	/// the first eight bytes, to be filled by SetStringHandleTarget.
	/// </summary>
	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal unsafe static StringRoot* AllocateStringHandle(StringRoot* root)
	{
		*(long*)root = (long)(IntPtr)GCHandle.Alloc((object)null);
		return root;
	}

	/// <summary>
	/// Frees the string handle and zeroes the root, so the root must be allocated again before its
	/// next use.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void FreeStringHandle(StringRoot* root)
	{
		GCHandle gCHandle = (GCHandle)new IntPtr(*(long*)root);
		gCHandle.Free();
		*(long*)root = 0L;
	}

	/// <summary>
	/// Points the existing handle at t, and the string stays reachable through it until
	/// FreeStringHandle runs.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static StringRoot* SetStringHandleTarget(StringRoot* root, string t)
	{
		GCHandle gCHandle = (GCHandle)new IntPtr(*(long*)root);
		gCHandle.Target = t;
		return root;
	}

	/// <summary>
	/// Returns null when no string has been set since allocation.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static string GetStringHandleTarget(StringRoot* root)
	{
		GCHandle gCHandle = (GCHandle)new IntPtr(*(long*)root);
		return (string)gCHandle.Target;
	}

	/// <summary>
	/// Releases the vector's elements and storage through TidyTagDataVector.
	/// </summary>
	internal static unsafe void DisposeTagDataVector(TagDataVector* vector)
	{
		TidyTagDataVector(vector);
	}

	internal static unsafe void DestroyTagDataRange(TagDataVector* vector, TagData* first, TagData* last)
	{
	}

	internal static unsafe TagDataAllocator* SelectTagDataAllocator(TagDataAllocator* allocator)
	{
		return allocator;
	}

	internal static unsafe TagDataAllocatorWrapper* GetTagDataAllocatorWrapper(TagDataVectorStorage* storage, TagDataAllocatorWrapper* d)
	{
		return d;
	}

	/// <summary>
	/// This is the largest count whose product with the 80-byte element size still fits in a ulong:
	/// 230584300921369395 × 80 = 18446744073709551600.
	/// </summary>
	internal static unsafe ulong GetTagDataVectorMaxSize(TagDataVector* vector)
	{
		return 230584300921369395uL;
	}

	internal static unsafe TagDataAllocatorWrapper* SelectTagDataAllocatorWrapper(TagDataAllocatorWrapper* allocator)
	{
		return allocator;
	}

	internal static unsafe void DeallocateTagData(TagDataAllocatorWrapper* allocator, TagData* _Ptr, ulong _Count)
	{
		delete(_Ptr);
	}

	internal static unsafe void DeallocateTagDataRaw(TagDataAllocator* allocator, TagData* _Ptr, ulong count)
	{
		delete(_Ptr);
	}

	/// <summary>
	/// Returns raw, unconstructed memory for _Count elements of 80 bytes each. For _Count 3 that is
	/// new(240). A count of 0 returns null without allocating.
	/// </summary>
	internal static unsafe TagData* AllocateTagData(TagDataAllocatorWrapper* allocator, ulong _Count)
	{
		void* result = null;
		// This zero check lets an empty request return null instead of reaching ThrowBadAlloc.
		if (_Count != 0)
		{
			// The limit is checked before multiplying, so _Count * 80 cannot wrap around. A larger
			// count leaves result null and ends in ThrowBadAlloc.
			if (230584300921369395uL >= _Count)
			{
				result = @new(_Count * 80);
			}
			// This catches both an over-limit count and a null from new. The null return after
			// ThrowBadAlloc is reached only if that call returns.
			if (result == null)
			{
				ThrowBadAlloc();
				return null;
			}
		}
		return (TagData*)result;
	}

	internal static unsafe ulong GetTagDataAllocatorWrapperMaxSize(TagDataAllocatorWrapper* allocator)
	{
		return 230584300921369395uL;
	}

	/// <summary>
	/// Uses the same count check and 80-byte stride as AllocateTagData; only the allocator pointer
	/// type differs, and it is not read.
	/// </summary>
	internal static unsafe TagData* AllocateTagDataRaw(TagDataAllocator* allocator, ulong _Count)
	{
		void* result = null;
		if (_Count != 0)
		{
			if (230584300921369395uL >= _Count)
			{
				result = @new(_Count * 80);
			}
			if (result == null)
			{
				ThrowBadAlloc();
				return null;
			}
		}
		return (TagData*)result;
	}

	internal static unsafe ulong GetTagDataAllocatorMaxSize(TagDataAllocator* _Al)
	{
		return 230584300921369395uL;
	}

	internal static unsafe ulong GetTagDataAllocatorMaxCount(TagDataAllocator* allocator)
	{
		return 230584300921369395uL;
	}

	/// <summary>
	/// Adds two ints, reporting through ThrowHResult with a fixed HRESULT when the sum would pass
	/// int.MaxValue. It returns 0 only if that call returns.
	/// </summary>
	internal static int AddChecked(int tLeft, int tRight)
	{
		// Testing int.MaxValue - tLeft against tRight avoids computing the overflowing sum. For
		// example, with tLeft 2147483000 the headroom is 647, so tRight 700 is rejected.
		if (int.MaxValue - tLeft >= tRight)
		{
			return tLeft + tRight;
		}
		ThrowHResult(-2147024362);
		return 0;
	}

	internal static unsafe TagDataVector* ForwardTagDataVector(TagDataVector* _Arg)
	{
		return _Arg;
	}

	internal static unsafe TagData* ForwardTagData(TagData* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Uses the same copy-or-release pattern as ConstructStoredItem, applied to TagData through
	/// CopyConstructTagData. The allocator argument is not used.
	/// </summary>
	internal static unsafe void ConstructTagDataWrapped(TagDataAllocatorWrapper* allocator, TagData* _Ptr, TagData* _Val)
	{
		TagData* ptr = _Ptr;
		bool constructed = false;
		try
		{
			if (_Ptr == null)
			{
				constructed = true;
				return;
			}
			CopyConstructTagData(_Ptr, _Val);
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(ptr, _Ptr);
			}
		}
	}

	/// <summary>
	/// Identical to ConstructTagDataWrapped.
	/// </summary>
	internal static unsafe void ConstructTagDataWrappedCopy(TagDataAllocatorWrapper* allocator, TagData* _Ptr, TagData* _Val)
	{
		TagData* ptr = _Ptr;
		bool constructed = false;
		try
		{
			if (_Ptr == null)
			{
				constructed = true;
				return;
			}
			CopyConstructTagData(_Ptr, _Val);
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(ptr, _Ptr);
			}
		}
	}

	/// <summary>
	/// Uses the same count check and 80-byte stride as AllocateTagData; the hint pointer is not
	/// used.
	/// </summary>
	internal static unsafe TagData* AllocateTagDataBlock(ulong _Count, TagData* hint)
	{
		void* result = null;
		if (_Count != 0)
		{
			if (230584300921369395uL >= _Count)
			{
				result = @new(_Count * 80);
			}
			if (result == null)
			{
				ThrowBadAlloc();
				return null;
			}
		}
		return (TagData*)result;
	}

	/// <summary>
	/// Returns the pointer unchanged; nothing is moved or cleared here.
	/// </summary>
	internal static unsafe TagData* MoveTagData(TagData* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Same copy-or-release pattern as ConstructTagDataWrapped, taking the unwrapped allocator
	/// type.
	/// </summary>
	internal static unsafe void ConstructTagData(TagDataAllocator* _Al, TagData* _Ptr, TagData* _Val)
	{
		TagData* ptr = _Ptr;
		bool constructed = false;
		try
		{
			if (_Ptr == null)
			{
				constructed = true;
				return;
			}
			CopyConstructTagData(_Ptr, _Val);
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(ptr, _Ptr);
			}
		}
	}

	internal static unsafe TagData* ForwardTagDataArgument(TagData* _Arg)
	{
		return _Arg;
	}

	internal static unsafe void ConstructTagDataCopy(TagDataAllocator* _Al, TagData* _Ptr, TagData* _Val)
	{
		TagData* ptr = _Ptr;
		bool constructed = false;
		try
		{
			if (_Ptr == null)
			{
				constructed = true;
				return;
			}
			CopyConstructTagData(_Ptr, _Val);
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(ptr, _Ptr);
			}
		}
	}

	internal static unsafe _Nonscalar_ptr_iterator_tag GetTagDataIteratorCategory(TagData* first, TagData* last)
	{
		return default(_Nonscalar_ptr_iterator_tag);
	}

	/// <summary>
	/// Copy-constructs [_First, _Last) into raw memory at _Dest and returns what
	/// UninitializedCopyTagData returns, passing null as its extra argument.
	/// </summary>
	internal static unsafe TagData* CopyTagDataRange(TagData* _First, TagData* _Last, TagData* _Dest, TagDataAllocatorWrapper* _Al)
	{
		_Nonscalar_ptr_iterator_tag unused = default(_Nonscalar_ptr_iterator_tag);
		return UninitializedCopyTagData(_First, _Last, _Dest, _Al, null, unused);
	}

	/// <summary>
	/// Same as ConstructTagData.
	/// </summary>
	internal static unsafe void ConstructTagDataValue(TagDataAllocator* allocator, TagData* _Ptr, TagData* _Val)
	{
		TagData* ptr = _Ptr;
		bool constructed = false;
		try
		{
			if (_Ptr == null)
			{
				constructed = true;
				return;
			}
			CopyConstructTagData(_Ptr, _Val);
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(ptr, _Ptr);
			}
		}
	}

	/// <summary>
	/// Despite the name, this copy-constructs through CopyConstructTagData, exactly like
	/// ConstructTagData, so the source is left unchanged.
	/// </summary>
	internal static unsafe void ConstructTagDataMoved(TagDataAllocator* allocator, TagData* _Ptr, TagData* _Val)
	{
		TagData* ptr = _Ptr;
		bool constructed = false;
		try
		{
			if (_Ptr == null)
			{
				constructed = true;
				return;
			}
			CopyConstructTagData(_Ptr, _Val);
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(ptr, _Ptr);
			}
		}
	}

	internal static unsafe void DestroyTagDataWrapped(TagDataAllocatorWrapper* allocator, TagData* _Ptr)
	{
		DestructTagData(_Ptr);
	}

	internal static unsafe TagData* PassTagDataSource(TagData* _Src)
	{
		return _Src;
	}

	/// <summary>
	/// Takes the same path as CopyTagDataRange, so the source elements are copied rather than
	/// moved.
	/// </summary>
	internal static unsafe TagData* MoveTagDataRange(TagData* _First, TagData* _Last, TagData* _Dest, TagDataAllocatorWrapper* _Al)
	{
		_Nonscalar_ptr_iterator_tag unused = default(_Nonscalar_ptr_iterator_tag);
		return UninitializedCopyTagData(_First, _Last, _Dest, _Al, null, unused);
	}

	/// <summary>
	/// Writes the source address into the eight bytes at _Dest and returns _Dest.
	/// </summary>
	internal static unsafe TagData** StoreTagDataPointer(TagData** _Dest, TagData* _Src)
	{
		*(long*)_Dest = (long)_Src;
		return _Dest;
	}

	internal static unsafe void DestroyTagData(TagDataAllocator* _Al, TagData* _Ptr)
	{
		DestructTagData(_Ptr);
	}

	/// <summary>
	/// Always returns null; the argument is not read.
	/// </summary>
	internal static unsafe TagData* GetNullTagData(TagData* value)
	{
		return null;
	}

	internal static unsafe void DestroyTagDataElement(TagDataAllocator* allocator, TagData* _Ptr)
	{
		DestructTagData(_Ptr);
	}

	internal static unsafe void ConstructTagDataWrappedValue(TagDataAllocatorWrapper* allocator, TagData* _Ptr, TagData* _Val)
	{
		TagData* ptr = _Ptr;
		bool constructed = false;
		try
		{
			if (_Ptr == null)
			{
				constructed = true;
				return;
			}
			CopyConstructTagData(_Ptr, _Val);
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(ptr, _Ptr);
			}
		}
	}

	/// <summary>
	/// Same destroy-then-optionally-free rule as DeleteStoredItem: bit 0 of flags decides whether
	/// the memory is freed, and the address is returned either way.
	/// </summary>
	internal static unsafe void* DeleteTagData(TagData* item, uint flags)
	{
		DestructTagData(item);
		if ((flags & 1u) != 0)
		{
			delete(item);
		}
		return item;
	}

	internal static unsafe TagData* ForwardTagDataPointer(TagData* _Arg)
	{
		return _Arg;
	}

	internal static unsafe void ConstructTagDataFromArgument(TagDataAllocator* _Al, TagData* _Ptr, TagData* _Val)
	{
		TagData* ptr = _Ptr;
		bool constructed = false;
		try
		{
			if (_Ptr == null)
			{
				constructed = true;
				return;
			}
			CopyConstructTagData(_Ptr, _Val);
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(ptr, _Ptr);
			}
		}
	}

	internal static unsafe void ConstructTagDataFromSource(TagDataAllocator* allocator, TagData* _Ptr, TagData* _Val)
	{
		TagData* ptr = _Ptr;
		bool constructed = false;
		try
		{
			if (_Ptr == null)
			{
				constructed = true;
				return;
			}
			CopyConstructTagData(_Ptr, _Val);
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(ptr, _Ptr);
			}
		}
	}

	internal static unsafe void EnsureInitializedForThemes()
	{
		_Ensure_classinit_unlocked();
		moduleInitialized = true;
	}

	/// <summary>
	/// Returns a pointer to the first chMatch in the null-terminated block, or null if it does not
	/// occur. Searching for '\0' returns the terminator's address.
	/// </summary>
	internal static unsafe char* FindCharacter(char* pszBlock, [MarshalAs(UnmanagedType.U2)] char chMatch)
	{
		return wcschr(pszBlock, chMatch);
	}

	/// <summary>
	/// Stores the colour value in the first four bytes of the struct and returns the same pointer.
	/// </summary>
	internal static unsafe ThemeFeederColor* InitializeFeederColor(ThemeFeederColor* feederColor, uint color)
	{
		*(int*)feederColor = (int)color;
		return feederColor;
	}

	/// <summary>
	/// Allocates 24 bytes and initialises them with the owner through InitializeThemes. A null
	/// allocation returns null, and a throwing initialiser frees the block before the exception
	/// continues.
	/// </summary>
	internal static unsafe IThemeManager* CreateThemeManager(IThemeOwner* Owner)
	{
		// The size passed to new must match the layout that InitializeThemes expects.
		CThemes* ptr = (CThemes*)@new(24uL);
		bool created = false;
		CThemes* result;
		try
		{
			if (ptr != null)
			{
				result = InitializeThemes(ptr, Owner);
			}
			else
			{
				result = null;
			}
			created = true;
		}
		finally
		{
			if (!created)
			{
				delete(ptr);
			}
		}
		return (IThemeManager*)result;
	}

	/// <summary>
	/// Same destroy-then-optionally-free rule as DeleteStoredItem, applied to a theme.
	/// </summary>
	internal static unsafe void* DeleteTheme(CTheme* theme, uint flags)
	{
		DestructTheme(theme);
		if ((flags & 1u) != 0)
		{
			delete(theme);
		}
		return theme;
	}

	/// <summary>
	/// Stores an empty GCHandle in the root's first eight bytes; the two-argument overload instead
	/// creates the handle already pointing at t.
	/// </summary>
	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal unsafe static ThemeManagerRoot* AllocateThemeManagerHandle(ThemeManagerRoot* root)
	{
		*(long*)root = (long)(IntPtr)GCHandle.Alloc((object)null);
		return root;
	}

	/// <summary>
	/// Creates the handle with t as its target in one step, so no separate SetThemeManager call is
	/// needed.
	/// </summary>
	internal unsafe static ThemeManagerRoot* AllocateThemeManagerHandle(ThemeManagerRoot* root, ThemeManager t)
	{
		*(long*)root = (long)(IntPtr)GCHandle.Alloc((object)t);
		return root;
	}

	/// <summary>
	/// Frees the handle and zeroes the slot. Freeing the same root twice converts a zero IntPtr to
	/// a GCHandle, which throws.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void FreeThemeManagerHandle(ThemeManagerRoot* root)
	{
		GCHandle gCHandle = (GCHandle)new IntPtr(*(long*)root);
		gCHandle.Free();
		*(long*)root = 0L;
	}

	/// <summary>
	/// Points the existing handle at t, and the root's slot value stays the same.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static ThemeManagerRoot* SetThemeManager(ThemeManagerRoot* root, ThemeManager t)
	{
		GCHandle gCHandle = (GCHandle)new IntPtr(*(long*)root);
		gCHandle.Target = t;
		return root;
	}

	/// <summary>
	/// Copies the target of handle r into this root's handle. Both roots then reach the same
	/// ThemeManager, but each handle must still be freed on its own.
	/// </summary>
	internal unsafe static ThemeManagerRoot* SetThemeManager(ThemeManagerRoot* root, ThemeManagerRoot* r)
	{
		// Reading r first means r must hold a live handle; a zeroed r throws before this root is
		// touched.
		ThemeManager target = GetThemeManager(r);
		GCHandle gCHandle = (GCHandle)new IntPtr(*(long*)root);
		gCHandle.Target = target;
		return root;
	}

	/// <summary>
	/// Returns null when the handle was allocated without a target and never set.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static ThemeManager GetThemeManager(ThemeManagerRoot* root)
	{
		GCHandle gCHandle = (GCHandle)new IntPtr(*(long*)root);
		return (ThemeManager)gCHandle.Target;
	}

	/// <summary>
	/// Identical to GetThemeManager.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static ThemeManager GetThemeManagerTarget(ThemeManagerRoot* root)
	{
		GCHandle gCHandle = (GCHandle)new IntPtr(*(long*)root);
		return (ThemeManager)gCHandle.Target;
	}

	/// <summary>
	/// Same as the ThemeManager root, but for ThemeData. Allocate first, then Set or Get, and Free
	/// last.
	/// </summary>
	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal unsafe static ThemeDataRoot* AllocateThemeDataHandle(ThemeDataRoot* root)
	{
		*(long*)root = (long)(IntPtr)GCHandle.Alloc((object)null);
		return root;
	}

	/// <summary>
	/// Creates the handle with t already as its target.
	/// </summary>
	internal unsafe static ThemeDataRoot* AllocateThemeDataHandle(ThemeDataRoot* root, ThemeData t)
	{
		*(long*)root = (long)(IntPtr)GCHandle.Alloc((object)t);
		return root;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void FreeThemeDataHandle(ThemeDataRoot* root)
	{
		GCHandle gCHandle = (GCHandle)new IntPtr(*(long*)root);
		gCHandle.Free();
		*(long*)root = 0L;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static ThemeDataRoot* SetThemeData(ThemeDataRoot* root, ThemeData t)
	{
		GCHandle gCHandle = (GCHandle)new IntPtr(*(long*)root);
		gCHandle.Target = t;
		return root;
	}

	/// <summary>
	/// Copies the target of r into this root; both roots then share one ThemeData but hold separate
	/// handles.
	/// </summary>
	internal unsafe static ThemeDataRoot* SetThemeData(ThemeDataRoot* root, ThemeDataRoot* r)
	{
		ThemeData target = GetThemeData(r);
		GCHandle gCHandle = (GCHandle)new IntPtr(*(long*)root);
		gCHandle.Target = target;
		return root;
	}

	[SecuritySafeCritical]
	internal unsafe static ThemeData GetThemeData(ThemeDataRoot* root)
	{
		GCHandle gCHandle = (GCHandle)new IntPtr(*(long*)root);
		return (ThemeData)gCHandle.Target;
	}

	[SecuritySafeCritical]
	internal unsafe static ThemeData GetThemeDataTarget(ThemeDataRoot* root)
	{
		GCHandle gCHandle = (GCHandle)new IntPtr(*(long*)root);
		return (ThemeData)gCHandle.Target;
	}

	/// <summary>
	/// Indexes the vector with a 32-byte element stride from its first pointer, without checking
	/// bounds. For _Pos 2 the address is base + 64.
	/// </summary>
	internal unsafe static NativeString* GetNativeStringAt(NativeStringVector* vector, ulong _Pos)
	{
		return (NativeString*)((long)_Pos * 32L + *(long*)vector);
	}

	/// <summary>
	/// Releases the feeder info vector's elements and storage through TidyFeederInfoVector.
	/// </summary>
	internal unsafe static void DisposeFeederInfoVector(FeederInfoVector* vector)
	{
		TidyFeederInfoVector(vector);
	}

	/// <summary>
	/// Writes the vector's first element pointer into the iterator d and returns d.
	/// </summary>
	internal unsafe static FeederInfoIterator* GetFeederInfoBegin(FeederInfoVector* vector, FeederInfoIterator* d)
	{
		*(long*)d = *(long*)vector;
		return d;
	}

	/// <summary>
	/// The iterator holds a single pointer, so dereferencing just reads it back.
	/// </summary>
	internal unsafe static ProjectSpecificFeederInfo* DereferenceFeederInfo(FeederInfoIterator* iterator)
	{
		return (ProjectSpecificFeederInfo*)(*(long*)iterator);
	}

	/// <summary>
	/// Steps over one 104-byte element. Three increments from base land on base + 312.
	/// </summary>
	internal unsafe static FeederInfoIterator* IncrementFeederInfo(FeederInfoIterator* iterator)
	{
		*(long*)iterator = *(long*)iterator + 104;
		return iterator;
	}

	/// <summary>
	/// Compares only the stored addresses, so iterators from different vectors compare unequal
	/// unless their addresses happen to match.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool FeederInfoNotEqual(FeederInfoConstIterator* iterator, FeederInfoConstIterator* _Right)
	{
		return *(long*)iterator != *(long*)_Right;
	}

	/// <summary>
	/// Writes the vector's first element pointer into the iterator d and returns d.
	/// </summary>
	internal unsafe static ColorCodeIterator* GetColorCodeBegin(ColorCodeVector* vector, ColorCodeIterator* d)
	{
		*(long*)d = *(long*)vector;
		return d;
	}

	internal unsafe static uint* DereferenceColorCode(ColorCodeIterator* iterator)
	{
		return (uint*)(*(long*)iterator);
	}

	/// <summary>
	/// Colour codes are four-byte uints, so one step adds 4 bytes.
	/// </summary>
	internal unsafe static ColorCodeIterator* IncrementColorCode(ColorCodeIterator* iterator)
	{
		*(long*)iterator = *(long*)iterator + 4;
		return iterator;
	}

	/// <summary>
	/// Compares only the stored addresses of the two iterators.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ColorCodeNotEqual(ColorCodeConstIterator* iterator, ColorCodeConstIterator* _Right)
	{
		return *(long*)iterator != *(long*)_Right;
	}

	/// <summary>
	/// Indexes an array of eight-byte interface pointers without checking bounds. For _Pos 3 the
	/// address is base + 24.
	/// </summary>
	internal unsafe static ITheme** GetThemeAt(ThemeVector* vector, ulong _Pos)
	{
		return (ITheme**)((long)_Pos * 8L + *(long*)vector);
	}

	internal unsafe static void DestroyFeederInfoRange(FeederInfoVector* vector, ProjectSpecificFeederInfo* first, ProjectSpecificFeederInfo* last)
	{
	}

	internal unsafe static FeederInfoAllocator* SelectFeederInfoAllocator(FeederInfoAllocator* allocator)
	{
		return allocator;
	}

	internal unsafe static FeederInfoAllocatorWrapper* GetFeederInfoAllocatorWrapper(FeederInfoVectorStorage* storage, FeederInfoAllocatorWrapper* d)
	{
		return d;
	}

	/// <summary>
	/// Stores _Parg as the iterator position; the container pointer is not used.
	/// </summary>
	internal unsafe static FeederInfoIterator* InitializeFeederInfoIterator(FeederInfoIterator* iterator, ProjectSpecificFeederInfo* _Parg, _Container_base0* _Pvector)
	{
		*(long*)iterator = (long)_Parg;
		return iterator;
	}

	internal unsafe static ProjectSpecificFeederInfo* DereferenceFeederInfoConst(FeederInfoConstIterator* iterator)
	{
		return (ProjectSpecificFeederInfo*)(*(long*)iterator);
	}

	/// <summary>
	/// Uses the same 104-byte stride as IncrementFeederInfo, for the const iterator.
	/// </summary>
	internal unsafe static FeederInfoConstIterator* IncrementFeederInfoConst(FeederInfoConstIterator* iterator)
	{
		*(long*)iterator = *(long*)iterator + 104;
		return iterator;
	}

	/// <summary>
	/// Compares only the stored addresses; this is the negation of FeederInfoNotEqual.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool FeederInfoEqual(FeederInfoConstIterator* iterator, FeederInfoConstIterator* _Right)
	{
		return *(long*)iterator == *(long*)_Right;
	}

	internal unsafe static void DestroyColorCodeRange(ColorCodeVector* vector, uint* _First, uint* _Last)
	{
	}

	internal unsafe static void DestroyColorCodes(ColorCodeVector* vector, uint* first, uint* last)
	{
	}

	internal unsafe static ColorCodeAllocatorWrapper* GetColorCodeAllocatorWrapper(ColorCodeVectorStorage* storage, ColorCodeAllocatorWrapper* d)
	{
		return d;
	}

	internal unsafe static ColorCodeIterator* InitializeColorCodeIterator(ColorCodeIterator* iterator, uint* _Parg, _Container_base0* _Pvector)
	{
		*(long*)iterator = (long)_Parg;
		return iterator;
	}

	internal unsafe static uint* DereferenceColorCodeConst(ColorCodeConstIterator* iterator)
	{
		return (uint*)(*(long*)iterator);
	}

	internal unsafe static ColorCodeConstIterator* IncrementColorCodeConst(ColorCodeConstIterator* iterator)
	{
		*(long*)iterator = *(long*)iterator + 4;
		return iterator;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ColorCodeEqual(ColorCodeConstIterator* iterator, ColorCodeConstIterator* _Right)
	{
		return *(long*)iterator == *(long*)_Right;
	}

	internal unsafe static void DestroyThemeRange(ThemeVector* vector, ITheme** _First, ITheme** _Last)
	{
	}

	internal unsafe static void DestroyThemes(ThemeVector* vector, ITheme** first, ITheme** last)
	{
	}

	internal unsafe static ThemeAllocatorWrapper* GetThemeAllocatorWrapper(ThemeVectorStorage* storage, ThemeAllocatorWrapper* d)
	{
		return d;
	}

	internal unsafe static void DestroyFeederColorRange(FeederColorVector* vector, ThemeFeederColor* _First, ThemeFeederColor* _Last)
	{
	}

	internal unsafe static void DestroyFeederColors(FeederColorVector* vector, ThemeFeederColor* first, ThemeFeederColor* last)
	{
	}

	internal unsafe static FeederColorAllocatorWrapper* GetFeederColorAllocatorWrapper(FeederColorVectorStorage* storage, FeederColorAllocatorWrapper* d)
	{
		return d;
	}

	/// <summary>
	/// 177372539170284150 × 104 = 18446744073709551600, the largest such product that fits in a
	/// ulong.
	/// </summary>
	internal unsafe static ulong GetFeederInfoVectorMaxSize(FeederInfoVector* vector)
	{
		return 177372539170284150uL;
	}

	internal unsafe static FeederInfoAllocatorWrapper* SelectFeederInfoAllocatorWrapper(FeederInfoAllocatorWrapper* allocator)
	{
		return allocator;
	}

	internal unsafe static void DeallocateFeederInfo(FeederInfoAllocatorWrapper* allocator, ProjectSpecificFeederInfo* _Ptr, ulong _Count)
	{
		delete(_Ptr);
	}

	internal unsafe static FeederInfoConstIterator* InitializeFeederInfoConstIterator(FeederInfoConstIterator* iterator, ProjectSpecificFeederInfo* _Parg, _Container_base0* _Pvector)
	{
		*(long*)iterator = (long)_Parg;
		return iterator;
	}

	internal unsafe static void CheckFeederInfoCompatibility(FeederInfoConstIterator* iterator, FeederInfoConstIterator* other)
	{
	}

	/// <summary>
	/// 4611686018427387903 × 4 = 18446744073709551612, so a count within this limit times the
	/// four-byte element size does not overflow.
	/// </summary>
	internal unsafe static ulong GetColorCodeVectorMaxSize(ColorCodeVector* vector)
	{
		return 4611686018427387903uL;
	}

	internal unsafe static ColorCodeAllocatorWrapper* SelectColorCodeAllocatorWrapper(ColorCodeAllocatorWrapper* allocator)
	{
		return allocator;
	}

	internal unsafe static ColorCodeConstIterator* InitializeColorCodeConstIterator(ColorCodeConstIterator* iterator, uint* _Parg, _Container_base0* _Pvector)
	{
		*(long*)iterator = (long)_Parg;
		return iterator;
	}

	internal unsafe static void CheckColorCodeCompatibility(ColorCodeConstIterator* iterator, ColorCodeConstIterator* other)
	{
	}

	/// <summary>
	/// 2305843009213693951 × 8 = 18446744073709551608, the limit for arrays of eight-byte pointers.
	/// </summary>
	internal unsafe static ulong GetThemeVectorMaxSize(ThemeVector* vector)
	{
		return 2305843009213693951uL;
	}

	internal unsafe static ThemeAllocatorWrapper* SelectThemeAllocatorWrapper(ThemeAllocatorWrapper* allocator)
	{
		return allocator;
	}

	internal unsafe static ulong GetFeederColorVectorMaxSize(FeederColorVector* vector)
	{
		return 4611686018427387903uL;
	}

	internal unsafe static FeederColorAllocatorWrapper* SelectFeederColorAllocatorWrapper(FeederColorAllocatorWrapper* allocator)
	{
		return allocator;
	}

	internal unsafe static void DeallocateFeederInfoRaw(FeederInfoAllocator* allocator, ProjectSpecificFeederInfo* _Ptr, ulong count)
	{
		delete(_Ptr);
	}

	/// <summary>
	/// Returns raw memory for _Count elements of 104 bytes. For _Count 2 that is new(208). A count
	/// of 0 returns null, and an over-limit count or a null from new ends in ThrowBadAlloc.
	/// </summary>
	internal unsafe static ProjectSpecificFeederInfo* AllocateFeederInfo(FeederInfoAllocatorWrapper* allocator, ulong _Count)
	{
		void* result = null;
		if (_Count != 0)
		{
			// The check comes before the multiply so _Count * 104 cannot wrap.
			if (177372539170284150uL >= _Count)
			{
				result = @new(_Count * 104);
			}
			if (result == null)
			{
				ThrowBadAlloc();
				return null;
			}
		}
		return (ProjectSpecificFeederInfo*)result;
	}

	internal unsafe static ulong GetFeederInfoAllocatorWrapperMaxSize(FeederInfoAllocatorWrapper* allocator)
	{
		return 177372539170284150uL;
	}

	internal unsafe static ColorCodeAllocator* SelectColorCodeAllocator(ColorCodeAllocator* allocator)
	{
		return allocator;
	}

	/// <summary>
	/// Returns raw memory for _Count four-byte colour codes, using the same zero, limit and null
	/// handling as the other allocators.
	/// </summary>
	internal unsafe static uint* AllocateColorCodes(ColorCodeAllocatorWrapper* allocator, ulong _Count)
	{
		void* result = null;
		if (_Count != 0)
		{
			if (4611686018427387903uL >= _Count)
			{
				result = @new(_Count * 4);
			}
			if (result == null)
			{
				ThrowBadAlloc();
				return null;
			}
		}
		return (uint*)result;
	}

	internal unsafe static void DeallocateColorCodes(ColorCodeAllocatorWrapper* allocator, uint* _Ptr, ulong _Count)
	{
		delete(_Ptr);
	}

	internal unsafe static ulong GetColorCodeAllocatorWrapperMaxSize(ColorCodeAllocatorWrapper* allocator)
	{
		return 4611686018427387903uL;
	}

	internal unsafe static ThemeAllocator* SelectThemeAllocator(ThemeAllocator* allocator)
	{
		return allocator;
	}

	/// <summary>
	/// Returns raw memory for _Count interface pointers of eight bytes each. For _Count 5 that is
	/// new(40).
	/// </summary>
	internal unsafe static ITheme** AllocateThemes(ThemeAllocatorWrapper* allocator, ulong _Count)
	{
		void* result = null;
		if (_Count != 0)
		{
			if (2305843009213693951uL >= _Count)
			{
				result = @new(_Count * 8);
			}
			if (result == null)
			{
				ThrowBadAlloc();
				return null;
			}
		}
		return (ITheme**)result;
	}

	internal unsafe static void DeallocateThemes(ThemeAllocatorWrapper* allocator, ITheme** _Ptr, ulong _Count)
	{
		delete(_Ptr);
	}

	internal unsafe static ulong GetThemeAllocatorWrapperMaxSize(ThemeAllocatorWrapper* allocator)
	{
		return 2305843009213693951uL;
	}

	internal unsafe static FeederColorAllocator* SelectFeederColorAllocator(FeederColorAllocator* allocator)
	{
		return allocator;
	}

	/// <summary>
	/// Uses the same four-byte stride and limit as AllocateColorCodes, typed as ThemeFeederColor.
	/// </summary>
	internal unsafe static ThemeFeederColor* AllocateFeederColors(FeederColorAllocatorWrapper* allocator, ulong _Count)
	{
		void* result = null;
		if (_Count != 0)
		{
			if (4611686018427387903uL >= _Count)
			{
				result = @new(_Count * 4);
			}
			if (result == null)
			{
				ThrowBadAlloc();
				return null;
			}
		}
		return (ThemeFeederColor*)result;
	}

	internal unsafe static void DeallocateFeederColors(FeederColorAllocatorWrapper* allocator, ThemeFeederColor* _Ptr, ulong _Count)
	{
		delete(_Ptr);
	}

	internal unsafe static ulong GetFeederColorAllocatorWrapperMaxSize(FeederColorAllocatorWrapper* allocator)
	{
		return 4611686018427387903uL;
	}

	/// <summary>
	/// Uses the same 104-byte stride and limit as AllocateFeederInfo, with the unwrapped allocator
	/// type.
	/// </summary>
	internal unsafe static ProjectSpecificFeederInfo* AllocateFeederInfoRaw(FeederInfoAllocator* allocator, ulong _Count)
	{
		void* result = null;
		if (_Count != 0)
		{
			if (177372539170284150uL >= _Count)
			{
				result = @new(_Count * 104);
			}
			if (result == null)
			{
				ThrowBadAlloc();
				return null;
			}
		}
		return (ProjectSpecificFeederInfo*)result;
	}

	internal unsafe static ulong GetFeederInfoAllocatorMaxSize(FeederInfoAllocator* _Al)
	{
		return 177372539170284150uL;
	}

	internal unsafe static void DeallocateColorCodesRaw(ColorCodeAllocator* allocator, uint* _Ptr, ulong count)
	{
		delete(_Ptr);
	}

	/// <summary>
	/// Same as AllocateColorCodes, with the unwrapped allocator type.
	/// </summary>
	internal unsafe static uint* AllocateColorCodesRaw(ColorCodeAllocator* allocator, ulong _Count)
	{
		void* result = null;
		if (_Count != 0)
		{
			if (4611686018427387903uL >= _Count)
			{
				result = @new(_Count * 4);
			}
			if (result == null)
			{
				ThrowBadAlloc();
				return null;
			}
		}
		return (uint*)result;
	}

	internal unsafe static ulong GetColorCodeAllocatorMaxSize(ColorCodeAllocator* _Al)
	{
		return 4611686018427387903uL;
	}

	internal unsafe static void DeallocateThemesRaw(ThemeAllocator* allocator, ITheme** _Ptr, ulong count)
	{
		delete(_Ptr);
	}

	/// <summary>
	/// Same as AllocateThemes, with the unwrapped allocator type.
	/// </summary>
	internal unsafe static ITheme** AllocateThemesRaw(ThemeAllocator* allocator, ulong _Count)
	{
		void* result = null;
		if (_Count != 0)
		{
			if (2305843009213693951uL >= _Count)
			{
				result = @new(_Count * 8);
			}
			if (result == null)
			{
				ThrowBadAlloc();
				return null;
			}
		}
		return (ITheme**)result;
	}

	internal unsafe static ulong GetThemeAllocatorMaxSize(ThemeAllocator* _Al)
	{
		return 2305843009213693951uL;
	}

	internal unsafe static void DeallocateFeederColorsRaw(FeederColorAllocator* allocator, ThemeFeederColor* _Ptr, ulong count)
	{
		delete(_Ptr);
	}

	/// <summary>
	/// Same as AllocateFeederColors, with the unwrapped allocator type.
	/// </summary>
	internal unsafe static ThemeFeederColor* AllocateFeederColorsRaw(FeederColorAllocator* allocator, ulong _Count)
	{
		void* result = null;
		if (_Count != 0)
		{
			if (4611686018427387903uL >= _Count)
			{
				result = @new(_Count * 4);
			}
			if (result == null)
			{
				ThrowBadAlloc();
				return null;
			}
		}
		return (ThemeFeederColor*)result;
	}

	internal unsafe static ulong GetFeederColorAllocatorMaxSize(FeederColorAllocator* _Al)
	{
		return 4611686018427387903uL;
	}

	internal unsafe static ulong GetFeederInfoAllocatorMaxCount(FeederInfoAllocator* allocator)
	{
		return 177372539170284150uL;
	}

	internal unsafe static ulong GetColorCodeAllocatorMaxCount(ColorCodeAllocator* allocator)
	{
		return 4611686018427387903uL;
	}

	internal unsafe static ulong GetThemeAllocatorMaxCount(ThemeAllocator* allocator)
	{
		return 2305843009213693951uL;
	}

	internal unsafe static ulong GetFeederColorAllocatorMaxCount(FeederColorAllocator* allocator)
	{
		return 4611686018427387903uL;
	}

	internal unsafe static ProjectSpecificFeederInfo* ForwardFeederInfo(ProjectSpecificFeederInfo* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Copy-constructs one feeder info into raw memory at _Ptr. A null _Ptr is a no-op, and the
	/// target memory is released if the copy throws.
	/// </summary>
	internal unsafe static void ConstructFeederInfo(FeederInfoAllocatorWrapper* allocator, ProjectSpecificFeederInfo* _Ptr, ProjectSpecificFeederInfo* _Val)
	{
		ProjectSpecificFeederInfo* ptr = _Ptr;
		bool constructed = false;
		try
		{
			if (_Ptr == null)
			{
				constructed = true;
				return;
			}
			// A throw here leaves constructed false, so the finally block releases the memory at
			// _Ptr before the exception continues.
			CopyConstructFeederInfo(_Ptr, _Val);
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(ptr, _Ptr);
			}
		}
	}
}

internal partial class Module1 {
	/// <summary>
	/// Ignores the element count and passes the block straight to delete, so it pairs with any
	/// Allocate overload that returned this pointer, including the null returned for a zero count.
	/// </summary>
	internal static unsafe void Deallocate(std.fd* allocator, std.bq* _Ptr, uint _Count)
	{
		delete((void*)_Ptr);
	}

	/// <summary>
	/// Zeroes the three 32-bit words at offsets 0, 4 and 8 in place and returns the same pointer.
	/// Capacity reads offsets 0 and 8 with the same layout, so a reset vector reports a capacity of
	/// 0.
	/// </summary>
	internal static unsafe std.fj* ResetVector(std.fj* vector)
	{
		*(int*)vector = 0;
		*(int*)((byte*)vector + 4) = 0;
		*(int*)((byte*)vector + 8) = 0;
		return vector;
	}

	internal static unsafe uint GetMaxCount(std.dj* self)
	{
		// The fixed limit is uint.MaxValue minus one (4294967294); self is never read.
		return 4294967294u;
	}

	internal static unsafe std.eu* SelectOnCopy(std.eu* self, std.eu* other)
	{
		// Hands back the source allocator itself rather than making a new one.
		return other;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe std.eu* Assign(std.eu* self, std.eu* other)
	{
		// Returns self unchanged; nothing is read from other.
		return self;
	}

	internal static unsafe void Deallocate(std.eu* allocator, sbyte* _Ptr, uint count)
	{
		delete((void*)_Ptr);
	}

	/// <summary>
	/// Thin entry point that gives all its work to PrepareWrite. The returned buffer can hold at
	/// least nMinBufferLength characters, and no other string shares it.
	/// </summary>
	internal static unsafe char* GetBuffer(ATL.bs* str, int nMinBufferLength)
	{
		return PrepareWrite(str, nMinBufferLength);
	}

	/// <summary>
	/// Lengths are in characters and are doubled into byte counts because char is two bytes. For
	/// example, nDestLen 10 and nChars 4 become a 20-byte destination limit and an 8-byte copy.
	/// </summary>
	internal static unsafe void CopyChars(char* pchDest, uint nDestLen, char* pchSrc, int nChars)
	{
		memcpy_s((void*)pchDest, nDestLen << 1, (void*)pchSrc, (uint)(nChars << 1));
	}

	/// <summary>
	/// Same character-to-byte doubling as CopyChars, but uses memmove_s, so the source and
	/// destination may overlap.
	/// </summary>
	internal static unsafe void MoveChars(char* pchDest, uint nDestLen, char* pchSrc, int nChars)
	{
		memmove_s((void*)pchDest, nDestLen << 1, (void*)pchSrc, (uint)(nChars << 1));
	}

	/// <summary>
	/// Counts characters up to the first zero terminator. A null pointer gives 0, as does a string
	/// whose first character is zero. For "abc", pszEnd stops on the terminator three chars in, and
	/// the byte distance of 6 divided by sizeof(char) gives 3.
	/// </summary>
	internal static unsafe int StringLength(char* psz)
	{
		if (psz == null) {
			return 0;
		}
		char* pszEnd = psz;
		if (*psz != 0) {
			do {
				pszEnd = ++pszEnd;
			}
			while (*pszEnd != 0);
		}
		return (int)(((long)pszEnd - (long)psz) / (long)sizeof(char));
	}

	internal static void ThrowOutOfMemory()
	{
		// Raises its fixed failure code through bps and passes no other data.
		bps(-2147024882);
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe std.bv* Assign(std.bv* self, std.bv* other)
	{
		return self;
	}

	internal static unsafe uint Capacity(std.dw* vector)
	{
		// The words at offsets 8 and 0 are the end-of-storage and first-element addresses. The
		// byte span between them, divided by the 24-byte element size, gives the slot count; a
		// 240-byte span gives 10.
		return (uint)((*(int*)((byte*)vector + 8) - *(int*)vector) / 24);
	}

	internal static unsafe void Deallocate(std.fb* allocator, std.bq* _Ptr, uint count)
	{
		delete((void*)_Ptr);
	}

	/// <summary>
	/// A zero count returns null without allocating. 178956970 is the largest count whose size in
	/// bytes, count * 24, still fits in a uint: 178956970 * 24 = 4294967280, and one more element
	/// would wrap. Larger counts and failed allocations both call eir and return null.
	/// </summary>
	internal static unsafe std.bq* Allocate(std.fd* allocator, uint _Count)
	{
		void* block = null;
		if (_Count != 0u) {
			if (_Count > 178956970u) {
				eir();
				return null;
			}
			block = @new(_Count * 24u);
			if (block == null) {
				eir();
				return null;
			}
		}
		return (std.bq*)block;
	}

	internal static unsafe uint MaxSize(std.fd* allocator)
	{
		// Matches the overflow limit checked in the 24-byte Allocate overloads.
		return 178956970u;
	}

	/// <summary>
	/// Elements here are single bytes, so the count is the byte size and no overflow check is
	/// needed. A zero count returns null.
	/// </summary>
	internal static unsafe sbyte* Allocate(std.ew* allocator, uint _Count)
	{
		void* block = null;
		if (_Count != 0u) {
			block = @new(_Count);
			if (block == null) {
				eir();
				return null;
			}
		}
		return (sbyte*)block;
	}

	internal static unsafe uint MaxSize(std.ew* allocator)
	{
		return uint.MaxValue;
	}

	/// <summary>
	/// A negative length is reported through bps. The string object holds a pointer to its
	/// characters, and the CStringData header sits 16 bytes before them.
	/// </summary>
	internal static unsafe char* PrepareWrite(ATL.bs* str, int nLength)
	{
		if (nLength < 0) {
			bps(-2147024809);
		}
		ATL.CStringData* data = (ATL.CStringData*)(*(byte**)str - 16);
		// A single sign test covers two cases. 1 - refcount is negative only when the count at
		// offset 12 is above 1 (shared). allocLength - nLength is negative only when the buffer is
		// too small. Example: refcount 1 and alloc 50 with nLength 80 gives 0 | -30, which is
		// negative, so the slow path runs. A locked count of -1 gives 2 and does not trigger it by
		// itself.
		if (((1 - *(int*)((byte*)data + 12)) | (*(int*)((byte*)data + 8) - nLength)) < 0) {
			PrepareWriteSlow(str, nLength);
		}
		// The character pointer is read again after the slow path, because that path may have
		// moved the string to a new buffer.
		return *(char**)str;
	}

	internal static unsafe std.bq* Allocate(std.fb* allocator, uint _Count)
	{
		void* block = null;
		if (_Count != 0u) {
			if (_Count > 178956970u) {
				eir();
				return null;
			}
			block = @new(_Count * 24u);
			if (block == null) {
				eir();
				return null;
			}
		}
		return (std.bq*)block;
	}

	internal static unsafe uint MaxSize(std.fb* _Al)
	{
		return 178956970u;
	}

	internal static unsafe sbyte* Allocate(std.eu* allocator, uint _Count)
	{
		void* block = null;
		if (_Count != 0u) {
			block = @new(_Count);
			if (block == null) {
				eir();
				return null;
			}
		}
		return (sbyte*)block;
	}

	internal static unsafe uint MaxSize(std.eu* _Al)
	{
		return uint.MaxValue;
	}

	internal static unsafe void PrepareWriteSlow(ATL.bs* str, int nLength)
	{
		// Reads the same 16-byte-offset header that PrepareWrite tested. Offset 4 is the current
		// length, offset 8 the allocated length and offset 12 the reference count.
		ATL.CStringData* data = (ATL.CStringData*)(*(byte**)str - 16);
		int dataLength = *(int*)((byte*)data + 4);
		// The requested size is raised to the current length, so existing characters are never cut
		// off.
		if (dataLength > nLength) {
			nLength = dataLength;
		}
		// A count above 1 means the buffer is shared (see IsShared), and it is handed to bmn
		// instead of being grown in place.
		if (*(int*)((byte*)data + 12) > 1) {
			bmn(str, nLength);
		} else {
			int allocLength = *(int*)((byte*)data + 8);
			if (allocLength < nLength) {
				int newLength = allocLength;
				// Growth is 1.5x, capped at an extra 1048576 once the allocation passes
				// 1073741824. Example: alloc 100 and nLength 120 give 100 / 2 + 100 = 150, which
				// is at least 120, so bmo gets 150. With alloc 10 and nLength 40, 15 is too small
				// and 40 is used.
				if (newLength > 1073741824) {
					newLength = newLength + 1048576;
				} else {
					newLength = newLength / 2 + newLength;
				}
				if (newLength < nLength) {
					newLength = nLength;
				}
				bmo(str, newLength);
			}
		}
	}

	internal static unsafe uint AllocatorMaxSize(std.fb* allocator)
	{
		return 178956970u;
	}

	internal static unsafe uint AllocatorMaxSize(std.eu* allocator)
	{
		return uint.MaxValue;
	}

	internal static unsafe std.dw* ForwardVector(std.dw* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.bq* MoveValue(std.bq* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Casts the allocator to the other allocator type and reuses that overload; the allocator
	/// pointer itself is never read.
	/// </summary>
	internal static unsafe void ConstructElement(std.fd* allocator, std.bq* _Ptr, std.bq* value)
	{
		ConstructElement((std.fb*)allocator, _Ptr, value);
	}

	internal static unsafe void ConstructElementFromValue(std.fd* allocator, std.bq* _Ptr, std.bq* value)
	{
		ConstructElementFromValue((std.fb*)allocator, _Ptr, value);
	}

	internal static unsafe void ConstructPointer(std.ew* allocator, sbyte** _Ptr, sbyte** value)
	{
		// The flag is set only after the store completes. If an exception escapes first, the
		// finally block passes _Ptr to delete. A null _Ptr stores nothing.
		bool constructed = false;
		try {
			if (_Ptr != null) {
				*_Ptr = *value;
			}
			constructed = true;
		} finally {
			if (!constructed) {
				delete((void*)_Ptr, (void*)_Ptr);
			}
		}
	}

	/// <summary>
	/// Empty body: destroying a pointer slot does nothing.
	/// </summary>
	internal static unsafe void DestroyPointer(std.ew* allocator, sbyte** _Ptr)
	{
	}

	/// <summary>
	/// Calls bgd(element, true, 0) on each 24-byte element from _First up to, but not including,
	/// _Last. An empty range does nothing. _Last must be an exact multiple of 24 bytes past _First,
	/// or the do-while never meets it.
	/// </summary>
	internal static unsafe void DestroyRange(std.bq* _First, std.bq* _Last, std.fd* _Al)
	{
		std.bq* current = _First;
		if (_First != _Last) {
			do {
				bgd(current, true, 0u);
				current = (std.bq*)((byte*)current + 24);
			} while (current != _Last);
		}
	}

	/// <summary>
	/// Same guards as the 24-byte Allocate overloads. typeHint is only used to pick this overload
	/// and is never read.
	/// </summary>
	internal static unsafe std.bq* AllocateElements(uint _Count, std.bq* typeHint)
	{
		void* block = null;
		if (_Count != 0u) {
			if (_Count > 178956970u) {
				eir();
				return null;
			}
			block = @new(_Count * 24u);
			if (block == null) {
				eir();
				return null;
			}
		}
		return (std.bq*)block;
	}

	/// <summary>
	/// Byte-sized counterpart; the count is the byte size and zero returns null.
	/// </summary>
	internal static unsafe sbyte* AllocateElements(uint _Count, sbyte* typeHint)
	{
		void* block = null;
		if (_Count != 0u) {
			block = @new(_Count);
			if (block == null) {
				eir();
				return null;
			}
		}
		return (sbyte*)block;
	}

	/// <summary>
	/// Returns whatever bpn returns.
	/// </summary>
	internal static unsafe ATL.IAtlStringMgr* GetStringManager()
	{
		return bpn();
	}

	internal static unsafe std.bq* ForwardArgument(std.bq* _Arg)
	{
		return _Arg;
	}

	internal static unsafe void AllocatorConstruct(std.fb* _Al, std.bq* _Ptr, std.bq* value)
	{
		ConstructElement(_Al, _Ptr, value);
	}

	internal static unsafe std.bq* ForwardConstArgument(std.bq* _Arg)
	{
		return _Arg;
	}

	internal static unsafe void AllocatorConstructFromValue(std.fb* _Al, std.bq* _Ptr, std.bq* value)
	{
		ConstructElementFromValue(_Al, _Ptr, value);
	}

	internal static unsafe sbyte** ForwardPointer(sbyte** _Arg)
	{
		return _Arg;
	}

	internal static unsafe void AllocatorConstructPointer(std.eu* _Al, sbyte** _Ptr, sbyte** value)
	{
		bool constructed = false;
		try {
			if (_Ptr != null) {
				*_Ptr = *value;
			}
			constructed = true;
		} finally {
			if (!constructed) {
				delete((void*)_Ptr, (void*)_Ptr);
			}
		}
	}

	internal static unsafe void AllocatorDestroyPointer(std.eu* _Al, sbyte** _Ptr)
	{
	}

	/// <summary>
	/// Always returns the default tag, so callers pick the DestroyRange overload that takes a
	/// category.
	/// </summary>
	internal static unsafe std._Nonscalar_ptr_iterator_tag GetPointerCategory(std.bq* first, std.bq* second)
	{
		return default(std._Nonscalar_ptr_iterator_tag);
	}

	/// <summary>
	/// Same loop as the three-argument DestroyRange, walking _First itself instead of a copy.
	/// </summary>
	internal static unsafe void DestroyRange(std.bq* _First, std.bq* _Last, std.fd* _Al, std._Nonscalar_ptr_iterator_tag category)
	{
		if (_First != _Last) {
			do {
				bgd(_First, true, 0u);
				_First = (std.bq*)((byte*)_First + 24);
			} while (_First != _Last);
		}
	}

	/// <summary>
	/// Passes the range to bog with a 0 and a default category tag and returns bog's result.
	/// </summary>
	internal static unsafe std.bq* UninitializedCopy(std.bq* _First, std.bq* _Last, std.bq* _Dest, std.fd* _Al)
	{
		return bog(_First, _Last, _Dest, _Al, 0, default(std._Nonscalar_ptr_iterator_tag));
	}

	/// <summary>
	/// Before bgd(..., false, 0) runs, the 32-bit words at offsets 16 and 20 of the 24-byte element
	/// are zeroed. bgc then runs with 0 and uint.MaxValue, and this order has to stay as written.
	/// If anything throws, the finally block passes the slot to delete.
	/// </summary>
	internal static unsafe void ConstructElementFromValue(std.fb* allocator, std.bq* _Ptr, std.bq* _Val)
	{
		bool constructed = false;
		try {
			if (_Ptr != null) {
				*(int*)((byte*)_Ptr + 16) = 0;
				*(int*)((byte*)_Ptr + 20) = 0;
				bgd(_Ptr, false, 0u);
				bgc(_Ptr, _Val, 0u, uint.MaxValue);
			}
			constructed = true;
		} finally {
			if (!constructed) {
				delete((void*)_Ptr, (void*)_Ptr);
			}
		}
	}

	/// <summary>
	/// Same three steps as ConstructElementFromValue, but applied to self without a null check or
	/// exception guard, and self is returned.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe std.bq* CopyConstruct(std.bq* self, std.bq* _Right)
	{
		*(int*)((byte*)self + 16) = 0;
		*(int*)((byte*)self + 20) = 0;
		bgd(self, false, 0u);
		bgc(self, _Right, 0u, uint.MaxValue);
		return self;
	}

	internal static unsafe std.bx* SelectOnCopy(std.bx* self, std.bx* other)
	{
		return other;
	}

	/// <summary>
	/// Returns self; _Right is not read.
	/// </summary>
	internal static unsafe std.bx* Rebind(std.bx* self, std.bv* _Right)
	{
		return self;
	}

	internal static unsafe std.bv* Rebind(std.bv* self, std.bv* _Al)
	{
		return self;
	}

	internal static unsafe std.bv* SelectOnCopy(std.bv* self, std.bv* other)
	{
		return other;
	}

	/// <summary>
	/// Same sequence and exception guard as ConstructElementFromValue, under a different allocator
	/// type.
	/// </summary>
	internal static unsafe void ConstructElement(std.fb* allocator, std.bq* _Ptr, std.bq* value)
	{
		bool constructed = false;
		try {
			if (_Ptr != null) {
				*(int*)((byte*)_Ptr + 16) = 0;
				*(int*)((byte*)_Ptr + 20) = 0;
				bgd(_Ptr, false, 0u);
				bgc(_Ptr, value, 0u, uint.MaxValue);
			}
			constructed = true;
		} finally {
			if (!constructed) {
				delete((void*)_Ptr, (void*)_Ptr);
			}
		}
	}

	internal static unsafe void ConstructPointer(std.eu* allocator, sbyte** _Ptr, sbyte** value)
	{
		bool constructed = false;
		try {
			if (_Ptr != null) {
				*_Ptr = *value;
			}
			constructed = true;
		} finally {
			if (!constructed) {
				delete((void*)_Ptr, (void*)_Ptr);
			}
		}
	}

	internal static unsafe void DestroyPointer(std.eu* allocator, sbyte** _Ptr)
	{
	}

	/// <summary>
	/// Calls bgd with true and 0 on the single element; the allocator is not used.
	/// </summary>
	internal static unsafe void Destroy(std.fd* allocator, std.bq* _Ptr)
	{
		bgd(_Ptr, true, 0u);
	}

	internal static unsafe std.bq* MoveSource(std.bq* _Src)
	{
		return _Src;
	}

	/// <summary>
	/// Identical to UninitializedCopy: both forward to bog with the same extra arguments.
	/// </summary>
	internal static unsafe std.bq* UninitializedMove(std.bq* _First, std.bq* _Last, std.bq* _Dest, std.fd* _Al)
	{
		return bog(_First, _Last, _Dest, _Al, 0, default(std._Nonscalar_ptr_iterator_tag));
	}

	/// <summary>
	/// Stores _Src into the slot and returns the slot pointer, not the stored value.
	/// </summary>
	internal static unsafe std.bq** StorePointer(std.bq** _Dest, std.bq* _Src)
	{
		*_Dest = _Src;
		return _Dest;
	}

	internal static unsafe void AllocatorDestroy(std.fb* _Al, std.bq* _Ptr)
	{
		bgd(_Ptr, true, 0u);
	}

	/// <summary>
	/// Returns null regardless of the argument.
	/// </summary>
	internal static unsafe std.bq* NullElement(std.bq* element)
	{
		return null;
	}

	internal static unsafe void Destroy(std.fb* allocator, std.bq* _Ptr)
	{
		bgd(_Ptr, true, 0u);
	}

	/// <summary>
	/// Moving construction: zeroes offsets 16 and 20, calls bgd(..., false, 0), then calls bgb with
	/// the source instead of bgc. The finally block passes the slot to delete if construction
	/// throws.
	/// </summary>
	internal static unsafe void ConstructElementMoved(std.fd* allocator, std.bq* _Ptr, std.bq* value)
	{
		bool constructed = false;
		try {
			if (_Ptr != null) {
				*(int*)((byte*)_Ptr + 16) = 0;
				*(int*)((byte*)_Ptr + 20) = 0;
				bgd(_Ptr, false, 0u);
				bgb(_Ptr, value);
			}
			constructed = true;
		} finally {
			if (!constructed) {
				delete((void*)_Ptr, (void*)_Ptr);
			}
		}
	}

	/// <summary>
	/// Always calls bgd on the element. Bit 0 of flags decides whether its storage is also
	/// released, and the original pointer is returned either way: flags 1 frees, flags 0 only runs
	/// bgd.
	/// </summary>
	internal static unsafe void* DeleteElement(std.bq* element, uint flags)
	{
		bgd(element, true, 0u);
		if ((flags & 1u) != 0u) {
			delete((void*)element);
		}
		return (void*)element;
	}

	internal static unsafe void AllocatorConstructMoved(std.fb* _Al, std.bq* _Ptr, std.bq* value)
	{
		bool constructed = false;
		try {
			if (_Ptr != null) {
				*(int*)((byte*)_Ptr + 16) = 0;
				*(int*)((byte*)_Ptr + 20) = 0;
				bgd(_Ptr, false, 0u);
				bgb(_Ptr, value);
			}
			constructed = true;
		} finally {
			if (!constructed) {
				delete((void*)_Ptr, (void*)_Ptr);
			}
		}
	}

	internal static unsafe void ConstructElementMoved(std.fb* allocator, std.bq* _Ptr, std.bq* value)
	{
		bool constructed = false;
		try {
			if (_Ptr != null) {
				*(int*)((byte*)_Ptr + 16) = 0;
				*(int*)((byte*)_Ptr + 20) = 0;
				bgd(_Ptr, false, 0u);
				bgb(_Ptr, value);
			}
			constructed = true;
		} finally {
			if (!constructed) {
				delete((void*)_Ptr, (void*)_Ptr);
			}
		}
	}

	/// <summary>
	/// The handle passed to the heap API is the pointer stored 4 bytes into the heap object, and
	/// all three heap helpers read it the same way. Flags are 0 on every call.
	/// </summary>
	internal static unsafe void* HeapAllocate(ATL.CWin32Heap* heap, uint nBytes)
	{
		return HeapAlloc(*(void**)((byte*)heap + 4), 0u, nBytes);
	}

	internal static unsafe void HeapRelease(ATL.CWin32Heap* heap, void* p)
	{
		// A null block is skipped rather than passed to HeapFree.
		if (p != null) {
			HeapFree(*(void**)((byte*)heap + 4), 0u, p);
		}
	}

	internal static unsafe uint HeapBlockSize(ATL.CWin32Heap* heap, void* p)
	{
		return HeapSize(*(void**)((byte*)heap + 4), 0u, p);
	}

	/// <summary>
	/// A reference count of 2 at offset 12 makes IsShared true. As a result, PrepareWrite always
	/// sends writes to this shared empty instance through PrepareWriteSlow. Both lengths are 0, and
	/// the two zero chars at offsets 16 and 18 give an empty buffer a terminator.
	/// </summary>
	internal static unsafe ATL.CNilStringData* InitNilStringData(ATL.CNilStringData* data)
	{
		*(int*)data = 0;
		*(int*)((byte*)data + 12) = 2;
		*(int*)((byte*)data + 4) = 0;
		*(int*)((byte*)data + 8) = 0;
		*(short*)((byte*)data + 16) = 0;
		*(short*)((byte*)data + 18) = 0;
		return data;
	}

	/// <summary>
	/// The manager pointer is kept in the first field of the header; nothing else changes.
	/// </summary>
	internal static unsafe void SetStringManager(ATL.CNilStringData* data, ATL.IAtlStringMgr* pMgr)
	{
		*(ATL.IAtlStringMgr**)data = pMgr;
	}

	/// <summary>
	/// The product is formed in 64 bits, so overflow can be detected. For 65536 * 65536 =
	/// 4294967296 the failure code is returned and *piResult is left untouched; 0 means success.
	/// </summary>
	internal static unsafe int AtlMultiply(uint* piResult, uint iLeft, uint iRight)
	{
		ulong product = (ulong)iLeft * (ulong)iRight;
		if (product > uint.MaxValue) {
			return -2147024362;
		}
		*piResult = (uint)product;
		return 0;
	}

	internal static unsafe int AtlAdd(uint* ptResult, uint tLeft, uint tRight)
	{
		// Overflow is checked before adding by comparing against the remaining headroom. For
		// example, tLeft 4294967290 leaves 5, so tRight 6 fails and tRight 5 succeeds.
		if (uint.MaxValue - tLeft < tRight) {
			return -2147024362;
		}
		*ptResult = tLeft + tRight;
		return 0;
	}

	internal static unsafe int AtlAdd(int* ptResult, int tLeft, int tRight)
	{
		// Same headroom test on int. tLeft int.MaxValue with tRight 1 gives 0 < 1 and fails
		// without writing the result.
		if (int.MaxValue - tLeft < tRight) {
			return -2147024362;
		}
		*ptResult = tLeft + tRight;
		return 0;
	}

	internal static int AlignUp(int n, uint nAlign)
	{
		// Rounds n up to a multiple of nAlign, which must be a power of two for the mask to work.
		// With n 13 and nAlign 8: (8 + 13 - 1) = 20, and 20 & ~7 = 16. An n already aligned, like
		// 16, stays 16.
		return ((int)nAlign + n - 1) & ~((int)nAlign - 1);
	}

	internal static unsafe int AtlMultiplyUnsigned(uint* piResult, uint iLeft, uint iRight)
	{
		ulong product = (ulong)iLeft * (ulong)iRight;
		if (product > uint.MaxValue) {
			return -2147024362;
		}
		*piResult = (uint)product;
		return 0;
	}

	internal static int HRESULT_FROM_WIN32(uint x)
	{
		// Zero and negative values (already in failure form) pass through unchanged. Otherwise the
		// low 16 bits are kept and OR'd with 0x80070000, so 5 becomes 0x80070005, read as a
		// negative int.
		if ((int)x <= 0) {
			return (int)x;
		}
		return (int)((x & 65535u) | 2147942400u);
	}

	internal static unsafe int AtlAddUnsigned(uint* ptResult, uint tLeft, uint tRight)
	{
		if (uint.MaxValue - tLeft < tRight) {
			return -2147024362;
		}
		*ptResult = tLeft + tRight;
		return 0;
	}

	internal static unsafe ATL.IAtlStringMgr* AsStringManager(ATL.CAtlStringMgr* manager)
	{
		// A plain pointer cast with no offset adjustment.
		return (ATL.IAtlStringMgr*)manager;
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool InitializeStringManager()
	{
		// Calls bpn for its side effect, ignores its result and always reports true.
		bpn();
		return true;
	}

	internal static unsafe void EnsureStringManager()
	{
		// Calls bpn first, then sets the ahs flag; EnsureStringManagerReady repeats this exact
		// sequence.
		bpn();
		ahs = true;
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool IsShared(ATL.CStringData* data)
	{
		// Offset 12 is the reference count: above 1 means shared, below 0 means locked (IsLocked),
		// and exactly 1 means the string is the sole owner.
		return *(int*)((byte*)data + 12) > 1;
	}

	internal static unsafe void* GetStringBuffer(ATL.CStringData* data)
	{
		// Characters begin right after the 16-byte header; the CopyString overloads subtract 16 to
		// go the other way.
		return (void*)((byte*)data + 16);
	}

	/// <summary>
	/// Stores the result code in the first field and returns the same object.
	/// </summary>
	internal static unsafe ATL.CAtlException* InitAtlException(ATL.CAtlException* exception, int hr)
	{
		*(int*)exception = hr;
		return exception;
	}

	internal static unsafe void AssignChar(sbyte* _Left, sbyte* _Right)
	{
		*_Left = *_Right;
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool IsLocked(ATL.CStringData* data)
	{
		return *(int*)((byte*)data + 12) < 0;
	}

	internal static unsafe sbyte* MoveChars(sbyte* _First1, sbyte* _First2, uint _Count)
	{
		// A zero count returns the destination without calling memmove. Overlapping ranges are
		// allowed.
		if (_Count == 0u) {
			return _First1;
		}
		return (sbyte*)memmove((void*)_First1, (void*)_First2, _Count);
	}

	/// <summary>
	/// No null check: _First must point to a zero-terminated byte string. An empty string gives 0;
	/// "ab" stops on the terminator at distance 2.
	/// </summary>
	internal static unsafe uint CharLength(sbyte* _First)
	{
		if (*_First == 0) {
			return 0u;
		}
		sbyte* end = _First;
		do {
			end++;
		} while (*end != 0);
		return (uint)(end - _First);
	}

	internal static unsafe sbyte* ForwardChars(sbyte* _Val)
	{
		return _Val;
	}

	internal static unsafe void DestroyRuntimeError(std.runtime_error* error)
	{
		// Passes the error to ejb, viewed through its std.exception type.
		ejb((std.exception*)error);
	}

	internal static unsafe void LogAlarm(EventLogger* logger, AlarmData* data)
	{
		// The managed logging object is reached through a GCHandle value stored 4 bytes into the
		// logger. If that handle's target is null, nothing is logged.
		hj* eventLogging = (hj*)((byte*)logger + 4);
		if (GetEventLogging(eventLogging) != null) {
			MongoDB.Bson.BsonDocument document = new MongoDB.Bson.BsonDocument();
			// Each field reads a zero-terminated UTF-16 pointer from the alarm record. Message and
			// categories sit at offsets 28, 32 and 36; component name and type are at 0 and 4;
			// area, zone and region are at 16, 20 and 24.
			document["Msg"] = new MongoDB.Bson.BsonString(new string(*(char**)((byte*)data + 28)));
			document["Cat"] = new MongoDB.Bson.BsonString(new string(*(char**)((byte*)data + 32)));
			document["SubCat"] = new MongoDB.Bson.BsonString(new string(*(char**)((byte*)data + 36)));
			document["CompName"] = new MongoDB.Bson.BsonString(new string(*(char**)data));
			document["CompType"] = new MongoDB.Bson.BsonString(new string(*(char**)((byte*)data + 4)));
			document["MArea"] = new MongoDB.Bson.BsonString(new string(*(char**)((byte*)data + 16)));
			document["MZone"] = new MongoDB.Bson.BsonString(new string(*(char**)((byte*)data + 20)));
			document["MRegion"] = new MongoDB.Bson.BsonString(new string(*(char**)((byte*)data + 24)));
			// The two 32-bit words at offsets 8 and 12 are written as zero-padded lowercase hex
			// joined by a comma, so 26 and 255 give "0000001a,000000ff".
			document["CompDbid"] = new MongoDB.Bson.BsonString(string.Format("{0:x8},{1:x8}", *(uint*)((byte*)data + 8), *(uint*)((byte*)data + 12)));
			DereferenceEventLogging(eventLogging).LogEvent(document);
		}
	}

	internal static unsafe IEventLogger* CreateEventLogger()
	{
		// The allocation is 8 bytes, enough for the handle slot at offset 4 that LogAlarm reads.
		// If bqb throws, the finally block frees the memory. A failed allocation returns null
		// instead of calling bqb.
		EventLogger* memory = (EventLogger*)@new(8u);
		bool constructed = false;
		EventLogger* el;
		try {
			if (memory != null) {
				el = bqb(memory);
			} else {
				el = null;
			}
			constructed = true;
		} finally {
			if (!constructed) {
				delete((void*)memory);
			}
		}
		return (IEventLogger*)el;
	}

	internal static unsafe void DestroyEventLogger(IEventLogger* logger)
	{
		// Null is ignored, so destroying the result of a failed CreateEventLogger does nothing.
		if ((logger != null)) {
			delete((void*)logger);
		}
	}

	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecuritySafeCritical]
	internal static unsafe hj* CreateEventLoggingRoot(hj* root)
	{
		// The slot at root holds the GCHandle as a raw pointer. This overload allocates a handle
		// with no target, so GetEventLogging returns null until a target is assigned. Every handle
		// created here needs exactly one FreeEventLoggingRoot call.
		System.IntPtr handle = System.Runtime.InteropServices.GCHandle.ToIntPtr(System.Runtime.InteropServices.GCHandle.Alloc(null));
		*(void**)root = handle.ToPointer();
		return root;
	}

	internal static unsafe hj* CreateEventLoggingRoot(hj* root, SelriRel.NorritixEventLogging t)
	{
		// Same as the other overload, but the new handle already refers to t.
		System.IntPtr handle = System.Runtime.InteropServices.GCHandle.ToIntPtr(System.Runtime.InteropServices.GCHandle.Alloc(t));
		*(void**)root = handle.ToPointer();
		return root;
	}

	[System.Security.SecurityCritical]
	[System.Diagnostics.DebuggerStepThrough]
	internal static unsafe void FreeEventLoggingRoot(hj* root)
	{
		// Frees the handle, then clears the slot, so a freed root holds null.
		System.Runtime.InteropServices.GCHandle handle = System.Runtime.InteropServices.GCHandle.FromIntPtr(new System.IntPtr(*(void**)root));
		handle.Free();
		*(void**)root = null;
	}

	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecurityCritical]
	internal static unsafe hj* AssignEventLoggingRoot(hj* root, SelriRel.NorritixEventLogging t)
	{
		// Replaces the target of the existing handle instead of allocating a new one, so the root
		// keeps the same handle value.
		System.Runtime.InteropServices.GCHandle handle = System.Runtime.InteropServices.GCHandle.FromIntPtr(new System.IntPtr(*(void**)root));
		handle.Target = t;
		return root;
	}

	internal static unsafe hj* AssignEventLoggingRoot(hj* root, hj* r)
	{
		// Copies r's current target into root's own handle. The two roots keep separate handles,
		// and each must still be freed on its own.
		SelriRel.NorritixEventLogging target = GetEventLogging(r);
		System.Runtime.InteropServices.GCHandle handle = System.Runtime.InteropServices.GCHandle.FromIntPtr(new System.IntPtr(*(void**)root));
		handle.Target = target;
		return root;
	}

	[System.Security.SecuritySafeCritical]
	internal static unsafe SelriRel.NorritixEventLogging GetEventLogging(hj* root)
	{
		// Turns the stored pointer back into a GCHandle and casts its target. The result is null
		// if no target has been set.
		System.Runtime.InteropServices.GCHandle handle = System.Runtime.InteropServices.GCHandle.FromIntPtr(new System.IntPtr(*(void**)root));
		return (SelriRel.NorritixEventLogging)handle.Target;
	}

	[System.Security.SecuritySafeCritical]
	internal static unsafe SelriRel.NorritixEventLogging DereferenceEventLogging(hj* root)
	{
		// Same lookup as GetEventLogging.
		System.Runtime.InteropServices.GCHandle handle = System.Runtime.InteropServices.GCHandle.FromIntPtr(new System.IntPtr(*(void**)root));
		return (SelriRel.NorritixEventLogging)handle.Target;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe ATL.br* CopyString(ATL.br* str, ATL.br* strSrc)
	{
		// Steps back 16 bytes from the source characters to their header, passes that header to
		// blc, and points str at the characters that follow the returned header.
		ATL.CStringData* data = blc((ATL.CStringData*)(*(byte**)strSrc - 16));
		*(char**)str = (char*)((byte*)data + 16);
		return str;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe ATL.bs* CopyString(ATL.bs* str, ATL.bs* strSrc)
	{
		// Same header arithmetic for the other string type, with blc applied before the 16-byte
		// step forward.
		ATL.CStringData* data = (ATL.CStringData*)(*(byte**)strSrc - 16);
		*(char**)str = (char*)((byte*)blc(data) + 16);
		return str;
	}

	internal static unsafe void EnsureStringManagerReady()
	{
		bpn();
		ahs = true;
	}

	/// <summary>
	/// Zeroes the integer at offset 0 and the float at offset 4.
	/// </summary>
	internal static unsafe Profile_YearFactor* InitYearFactor(Profile_YearFactor* factor)
	{
		*(int*)factor = 0;
		*(float*)((byte*)factor + 4) = 0f;
		return factor;
	}

	internal static unsafe ObveRio.CLoadProfileData GetManagedData(ObveRio.CLoadProfileData_wrapper_implementaion* wrapper)
	{
		// Every wrapper accessor below uses the value stored 4 bytes into the wrapper. This one
		// passes it to bto; the rest pass it to btp and read or write a member of the returned
		// object.
		return bto((ho*)((byte*)wrapper + 4));
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool IsFlagged(ObveRio.CLoadProfileData_wrapper_implementaion* wrapper)
	{
		// Tests only bit 0 of flags, so flags 3 and 1 both give true and flags 2 gives false.
		return (btp((ho*)((byte*)wrapper + 4)).flags & 1) != 0;
	}

	internal static unsafe void SetDbid(ObveRio.CLoadProfileData_wrapper_implementaion* wrapper, LordelinDBID* newDBID)
	{
		// The first and second 32-bit words of the native id become the two DBID constructor
		// arguments, in that order.
		btp((ho*)((byte*)wrapper + 4)).dbid = new RenvaRex.DBID(*(uint*)newDBID, *(uint*)((byte*)newDBID + 4));
	}

	internal static unsafe void SzalsaZoName(ObveRio.CLoadProfileData_wrapper_implementaion* wrapper, ATL.br* newValue)
	{
		// Copies the native characters into a new managed string, so later changes to the native
		// string are not seen.
		btp((ho*)((byte*)wrapper + 4)).profileName = new string(*(char**)newValue);
	}

	internal static unsafe void SetDescription(ObveRio.CLoadProfileData_wrapper_implementaion* wrapper, ATL.br* newValue)
	{
		btp((ho*)((byte*)wrapper + 4)).description = new string(*(char**)newValue);
	}

	internal static unsafe void SetFlags(ObveRio.CLoadProfileData_wrapper_implementaion* wrapper, ushort newValue)
	{
		btp((ho*)((byte*)wrapper + 4)).flags = newValue;
	}

	internal static unsafe void SetLoadPatternIndex(ObveRio.CLoadProfileData_wrapper_implementaion* wrapper, int m, int d, byte newValue)
	{
		// The two indices address a two-dimensional array; an index outside its bounds throws
		// IndexOutOfRangeException.
		btp((ho*)((byte*)wrapper + 4)).loadPatternIndex[m, d] = newValue;
	}

	internal static unsafe void SetLoadVariationWeekdays(ObveRio.CLoadProfileData_wrapper_implementaion* wrapper, int m, float newValue)
	{
		btp((ho*)((byte*)wrapper + 4)).loadVariationWeekdays[m] = newValue;
	}

	internal static unsafe void SetLoadVariationWeekends(ObveRio.CLoadProfileData_wrapper_implementaion* wrapper, int m, float newValue)
	{
		btp((ho*)((byte*)wrapper + 4)).loadVariationWeekends[m] = newValue;
	}

	internal static unsafe void SetTempPatternIndex(ObveRio.CLoadProfileData_wrapper_implementaion* wrapper, int m, byte newValue)
	{
		btp((ho*)((byte*)wrapper + 4)).tempPatternIndex[m] = newValue;
	}

	internal static unsafe void SetHumidPatternIndex(ObveRio.CLoadProfileData_wrapper_implementaion* wrapper, int m, byte newValue)
	{
		btp((ho*)((byte*)wrapper + 4)).humidPatternIndex[m] = newValue;
	}

	internal static unsafe void SetWeatherVariation(ObveRio.CLoadProfileData_wrapper_implementaion* wrapper, int m, float newValue)
	{
		btp((ho*)((byte*)wrapper + 4)).weatherVariation[m] = newValue;
	}

	internal static unsafe void SetVerifyFlags(ObveRio.CLoadProfileData_wrapper_implementaion* wrapper, int m, ushort newValue)
	{
		btp((ho*)((byte*)wrapper + 4)).verifyFlags[m] = newValue;
	}

	/// <summary>
	/// Resizes the holiday list to newValue, creating it first if it is null. Extra entries are
	/// removed from the end. For example, 5 entries with newValue 3 drop indices 4 and 3, while 2
	/// entries with newValue 4 append two new CLoadProfileDataHoliday objects.
	/// </summary>
	internal static unsafe void SetHolidayCount(ObveRio.CLoadProfileData_wrapper_implementaion* wrapper, uint newValue)
	{
		ho* data = (ho*)((byte*)wrapper + 4);
		if (null == btp(data).holidays) {
			btp(data).holidays = new System.Collections.ArrayList();
		}
		if (btp(data).holidays.Count > 0) {
			// newValue is cast to int, so a value above int.MaxValue becomes negative. The inner
			// break then stops the loop once the list is empty, and the grow loop adds nothing.
			while (btp(data).holidays.Count > (int)newValue) {
				btp(data).holidays.RemoveAt(btp(data).holidays.Count - 1);
				if (btp(data).holidays.Count <= 0) {
					break;
				}
			}
		}
		while (btp(data).holidays.Count < (int)newValue) {
			btp(data).holidays.Add(new ObveRio.CLoadProfileDataHoliday());
		}
	}

	internal static unsafe void SetHolidayAlteredFlags(ObveRio.CLoadProfileData_wrapper_implementaion* wrapper, int holidayIndex, byte newValue)
	{
		(btp((ho*)((byte*)wrapper + 4)).holidays[holidayIndex] as ObveRio.CLoadProfileDataHoliday).alteredFlags = newValue;
	}

	internal static unsafe void SetHolidayVerifyFlags(ObveRio.CLoadProfileData_wrapper_implementaion* wrapper, int holidayIndex, byte newValue)
	{
		(btp((ho*)((byte*)wrapper + 4)).holidays[holidayIndex] as ObveRio.CLoadProfileDataHoliday).verifyFlags = newValue;
	}

	internal static unsafe void SetHolidayFlags(ObveRio.CLoadProfileData_wrapper_implementaion* wrapper, int holidayIndex, byte newValue)
	{
		(btp((ho*)((byte*)wrapper + 4)).holidays[holidayIndex] as ObveRio.CLoadProfileDataHoliday).flags = newValue;
	}

	internal static unsafe LordelinDBID* GetDbid(ObveRio.CLoadProfileData_wrapper_implementaion* wrapper, LordelinDBID* result)
	{
		ho* data = (ho*)((byte*)wrapper + 4);
		// Writes gid to the first four bytes of result and iid to the next four, then returns
		// result.
		uint iid = btp(data).dbid.iid;
		*(uint*)result = btp(data).dbid.gid;
		*(uint*)((byte*)result + 4) = iid;
		return result;
	}

	internal static unsafe ushort GetFlags(ObveRio.CLoadProfileData_wrapper_implementaion* wrapper)
	{
		return btp((ho*)((byte*)wrapper + 4)).flags;
	}

	internal static unsafe byte GetLoadPatternIndex(ObveRio.CLoadProfileData_wrapper_implementaion* wrapper, int m, int d)
	{
		return btp((ho*)((byte*)wrapper + 4)).loadPatternIndex[m, d];
	}

	internal static unsafe float GetLoadVariationWeekdays(ObveRio.CLoadProfileData_wrapper_implementaion* wrapper, int m)
	{
		return btp((ho*)((byte*)wrapper + 4)).loadVariationWeekdays[m];
	}

	internal static unsafe float GetLoadVariationWeekends(ObveRio.CLoadProfileData_wrapper_implementaion* wrapper, int m)
	{
		return btp((ho*)((byte*)wrapper + 4)).loadVariationWeekends[m];
	}

	internal static unsafe byte GetTempPatternIndex(ObveRio.CLoadProfileData_wrapper_implementaion* wrapper, int m)
	{
		return btp((ho*)((byte*)wrapper + 4)).tempPatternIndex[m];
	}

	internal static unsafe byte GetHumidPatternIndex(ObveRio.CLoadProfileData_wrapper_implementaion* wrapper, int m)
	{
		return btp((ho*)((byte*)wrapper + 4)).humidPatternIndex[m];
	}

	internal static unsafe float GetWeatherVariation(ObveRio.CLoadProfileData_wrapper_implementaion* wrapper, int m)
	{
		return btp((ho*)((byte*)wrapper + 4)).weatherVariation[m];
	}

	internal static unsafe ushort GetVerifyFlags(ObveRio.CLoadProfileData_wrapper_implementaion* wrapper, int m)
	{
		return btp((ho*)((byte*)wrapper + 4)).verifyFlags[m];
	}

	internal static unsafe uint GetHolidayCount(ObveRio.CLoadProfileData_wrapper_implementaion* wrapper)
	{
		// The holiday list must already exist; SetHolidayCount creates it when it is missing.
		return (uint)btp((ho*)((byte*)wrapper + 4)).holidays.Count;
	}
}

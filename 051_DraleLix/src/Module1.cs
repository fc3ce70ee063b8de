/*
 * Provides raw-memory helpers: a Base64 output-length estimator and decoder, Win32 mutex wrappers
 * that keep the handle at offset 4 of an SMutex, and constructors, destructors and accessors for
 * structures read at fixed byte offsets, with 32-bit pointers stored as ints. Vector-shaped
 * structures hold first, last and end pointers at offsets 0, 4 and 8. Their Tidy methods destroy
 * each element through the matching range method, free the block and then zero the three slots.
 * The Allocate methods reject counts above a per-type limit and call ism on rejection or on a
 * failed allocation. Tree helpers read nodes with links at offsets 0, 4 and 8, flag bytes at 12
 * and 13, and the value at 16.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal partial class Module1
{
	/// <summary>
	/// Returns the number of output characters for nSrcLen input bytes, including padding, and also
	/// line-break pairs unless flag bit 2 is set. Example with no flags and nSrcLen 4: 16/3 gives
	/// 5, adding 4%3 gives 6, padding to a multiple of 4 gives 8, and one line break adds 2, giving
	/// 10.
	/// </summary>
	internal static int Base64EncodeGetRequiredLength(int nSrcLen, uint dwFlags)
	{
		// The product is formed in a long, so 4 * nSrcLen cannot wrap before the int range check.
		long size = nSrcLen * 4L;
		if (size > 2147483647L)
		{
			// gdb is called with a fixed code when the fourfold length does not fit in an int; the
			// method itself does not return early here.
			gdb(-2147467259);
		}
		// Integer division rounds down, so 4 bytes give 5 here rather than the 6 characters
		// actually needed.
		int length = (int)(size / 3L);
		if ((dwFlags & 1u) == 0u)
		{
			// This adds nSrcLen % 3, which restores the partial character lost to rounding; for 5
			// bytes, 20/3 = 6 becomes 6 + 2 = 8. Setting flag bit 1 skips this step.
			length = nSrcLen - nSrcLen / 3 * 3 + length;
		}
		// Lines are 76 characters long. Because 76 is a multiple of 4, the remainder taken below
		// has the same value mod 4 as the whole length.
		int lines = length / 76;
		// The count includes one more break than there are full lines, so a length of exactly 0 or
		// 76 still counts 1 or 2 breaks.
		int lineBreaks = lines + 1;
		int remainder = length - lines * 76;
		if (remainder != 0)
		{
			// Rounds only the last partial line up to a multiple of 4 characters. For example, a
			// remainder of 6 gives padding 2 and adds 2 characters.
			int padding = remainder % 4;
			if (padding != 0)
			{
				length = 4 - padding + length;
			}
		}
		if ((dwFlags & 2u) == 0u)
		{
			// Each line break counts as two characters. Flag bit 2 set leaves them out.
			length = lineBreaks * 2 + length;
		}
		return length;
	}

	/// <summary>
	/// Maps a standard Base64 alphabet character to its 6-bit value and returns -1 for anything
	/// else, including the '=' pad. Examples: 'A' gives 0, 'a' (97) gives 26, '0' (48) gives 52,
	/// '+' gives 62 and '/' gives 63.
	/// </summary>
	internal static int DecodeBase64Char(uint ch)
	{
		// The subtraction is unsigned, so a character below 'A' wraps to a huge value and fails
		// the test; one comparison checks both ends of the range.
		if (ch - 65u <= 25u)
		{
			return (int)ch - 65;
		}
		if (ch - 97u <= 25u)
		{
			// 97 - 71 = 26 places lowercase letters right after the 26 uppercase ones.
			return (int)ch - 71;
		}
		if (ch - 48u <= 9u)
		{
			// 48 + 4 = 52 places digits right after the 52 letters.
			return (int)ch + 4;
		}
		if (ch == 43u)
		{
			return 62;
		}
		return (ch == 47u) ? 63 : -1;
	}

	/// <summary>
	/// Decodes Base64 text of nSrcLen bytes into pbDest and stores the number of bytes the input
	/// needs in *pnDestLen. It returns 1 only when a non-null pbDest had room for all of them.
	/// Passing a null pbDest or too small a *pnDestLen still yields the required size, with a
	/// return of 0. Null szSrc or pnDestLen returns 0 and leaves *pnDestLen untouched.
	/// </summary>
	internal unsafe static int Base64Decode(sbyte* szSrc, int nSrcLen, byte* pbDest, int* pnDestLen)
	{
		if (szSrc != null && pnDestLen != null)
		{
			sbyte* end = szSrc + nSrcLen;
			int written = 0;
			// When set, noWrite stops stores but lets counting go on, so the total is still
			// reported after the buffer runs out.
			int noWrite = (pbDest == null) ? 1 : 0;
			if (szSrc < end)
			{
				// A NUL is checked only at the start of each group, so decoding ends at the first
				// group that begins with a zero byte, or at nSrcLen.
				while (*szSrc != 0)
				{
					// Each pass collects up to four valid characters, which is at most 24 bits,
					// into one group.
					uint bits = 0u;
					int bitCount = 0;
					int charCount = 0;
					while (szSrc < end)
					{
						int value = DecodeBase64Char((uint)(*szSrc));
						szSrc++;
						if (value == -1)
						{
							// The decrement cancels the increment below, so skipped characters
							// such as '=' or line breaks do not count toward the four.
							charCount--;
						}
						else
						{
							bits = bits << 6 | (uint)value;
							bitCount += 6;
						}
						charCount++;
						if (charCount >= 4)
						{
							break;
						}
					}
					if (noWrite == 0)
					{
						// The check runs once per group. A group that would overflow disables all
						// further stores, including its own first bytes.
						if (bitCount / 8 + written > *pnDestLen)
						{
							noWrite = 1;
						}
					}
					// Left-aligns the collected bits in a 24-bit window. For "TQ==", bits is
					// 19<<6|16 = 1232 with 12 bits; shifting by 12 gives 0x4D0000, and one byte is
					// produced.
					bits <<= 24 - bitCount;
					// Only whole bytes are emitted: 12 bits give 1 byte, 18 bits give 2 and 24
					// bits give 3. Leftover bits of a partial group are dropped.
					int byteCount = bitCount / 8;
					if (0 < byteCount)
					{
						// written counts bytes whether or not they are stored, which is what lets
						// *pnDestLen report the required size.
						uint remaining = (uint)byteCount;
						written = (int)remaining + written;
						do
						{
							if (noWrite == 0)
							{
								*pbDest = (byte)(bits >> 16);
								pbDest++;
							}
							// After each byte the next one moves into bits 16 to 23. In the
							// example, 0x4D0000 >> 16 stores 77.
							bits <<= 8;
							remaining--;
						}
						while (remaining > 0u);
					}
					// This stops once the input length is used up, even when the text has no NUL
					// terminator.
					if (szSrc >= end)
					{
						break;
					}
				}
			}
			*pnDestLen = written;
			return (noWrite == 0) ? 1 : 0;
		}
		return 0;
	}

	[SpecialName]
	internal unsafe static std.exception_ptr* ExceptionPtrAssign(std.exception_ptr* target, std.exception_ptr* source)
	{
		// The copy is delegated to __ExceptionPtrCopy. Returning target lets assignments be
		// chained.
		__ExceptionPtrCopy((void*)target, (void*)source);
		return target;
	}

	/// <summary>
	/// count is in chars, so memmove gets count * 2 bytes and overlapping ranges are handled. A
	/// zero count skips the call and returns first1.
	/// </summary>
	internal unsafe static char* WideCharCopy(char* first1, char* first2, uint count)
	{
		return (count != 0u) ? ((char*)memmove((void*)first1, (void*)first2, count << 1)) : first1;
	}

	internal unsafe static void WideCharAssign(char* left, char* right)
	{
		*left = *right;
	}

	/// <summary>
	/// Returns the number of bytes before the first NUL, not counting the terminator. An empty
	/// string returns 0 without stepping past it.
	/// </summary>
	internal unsafe static uint StringLength(sbyte* first)
	{
		if (*first == 0)
		{
			return 0u;
		}
		sbyte* ptr = first;
		do
		{
			ptr++;
		}
		while (*ptr != 0);
		return (uint)(ptr - first);
	}

	internal unsafe static sbyte* CharCopy(sbyte* first1, sbyte* first2, uint count)
	{
		return (count != 0u) ? ((sbyte*)memmove((void*)first1, (void*)first2, count)) : first1;
	}

	internal unsafe static void CharAssign(sbyte* left, sbyte* right)
	{
		*left = *right;
	}

	internal unsafe static void AdoptIteratorBase0(std._Iterator_base0* iterator, void* parent)
	{
	}

	/// <summary>
	/// Copies the first int of parent into the iterator. A null parent leaves the iterator
	/// unchanged.
	/// </summary>
	internal unsafe static void AdoptIteratorBase12(std._Iterator_base12* iterator, std._Container_base12* parent)
	{
		if (parent != null)
		{
			*(int*)iterator = *(int*)parent;
		}
	}

	[SpecialName]
	internal unsafe static std.eh* EhAssign(std.eh* target, std.eh* source)
	{
		return target;
	}

	internal unsafe static void DestroyRuntimeError(std.runtime_error* error)
	{
		ito((std.exception*)error);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ErrorCategoryEquals(std.error_category* category, std.error_category* right)
	{
		// Categories are equal only when they are the same object, because only the addresses are
		// compared.
		return category == right;
	}

	internal unsafe static int ErrorCodeValue(std.error_code* code)
	{
		return *(int*)code;
	}

	internal unsafe static std.error_category* ErrorCodeCategory(std.error_code* code)
	{
		// The error value sits at offset 0 and the category pointer at offset 4, stored as a
		// 32-bit int.
		return (std.error_category*)(*(int*)((byte*)code + 4));
	}

	/// <summary>
	/// Uses the same layout as the error code: value at offset 0 and category pointer at offset 4.
	/// </summary>
	internal unsafe static std.error_condition* ConstructErrorCondition(std.error_condition* condition, int value, std.error_category* category)
	{
		*(int*)condition = value;
		*(int*)((byte*)condition + 4) = (int)category;
		return condition;
	}

	internal unsafe static int ErrorConditionValue(std.error_condition* condition)
	{
		return *(int*)condition;
	}

	internal unsafe static std.error_category* ErrorConditionCategory(std.error_condition* condition)
	{
		return (std.error_category*)(*(int*)((byte*)condition + 4));
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ErrorConditionEquals(std.error_condition* condition, std.error_condition* right)
	{
		// Two conditions are equal when both the category pointer and the value match. The
		// category is compared first.
		return *(int*)((byte*)condition + 4) == *(int*)((byte*)right + 4) && *(int*)condition == *(int*)right;
	}

	internal unsafe static std.error_condition* DefaultErrorCondition(std.error_category* category, std.error_condition* condition, int errorValue)
	{
		*(int*)condition = errorValue;
		*(int*)((byte*)condition + 4) = (int)category;
		return condition;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ErrorCategoryEquivalent(std.error_category* category, std.error_code* code, int errorValue)
	{
		// True when the code belongs to this category, by address, and its value equals
		// errorValue.
		return (int)category == *(int*)((byte*)code + 4) && *(int*)code == errorValue;
	}

	internal unsafe static void DestroySystemErrorBase(std._System_error* error)
	{
		ito((std.exception*)error);
	}

	internal unsafe static void DestroySystemError(std.system_error* error)
	{
		ito((std.exception*)error);
	}

	internal unsafe static void DestroyIosFailure(std.ios_base.failure* failure)
	{
		ito((std.exception*)failure);
	}

	internal unsafe static std._Ignore* ConstructIgnore(std._Ignore* ignore)
	{
		return ignore;
	}

	[SpecialName]
	internal unsafe static std.ev* EvAssign(std.ev* target, std.ev* source)
	{
		return target;
	}

	/// <summary>
	/// Stores the handle from an unnamed, not initially owned mutex with default security at offset
	/// 4. Returns 1 on success and 0 when creation fails.
	/// </summary>
	internal unsafe static int MutexCreate(SMutex* mutex, int unused)
	{
		*(int*)((byte*)mutex + 4) = (int)CreateMutexW(0, 0, 0);
		return (*(int*)((byte*)mutex + 4) != 0) ? 1 : 0;
	}

	/// <summary>
	/// The handle slot is zeroed after closing, so a second call, or a call after a failed create,
	/// does nothing.
	/// </summary>
	internal unsafe static void MutexClose(SMutex* mutex)
	{
		if (*(int*)((byte*)mutex + 4) != 0)
		{
			CloseHandle(*(int*)((byte*)mutex + 4));
		}
		*(int*)((byte*)mutex + 4) = 0;
	}

	/// <summary>
	/// Passes the Win32 wait result straight through; timeout is in milliseconds. MutexCreate must
	/// have run first so the handle at offset 4 is valid.
	/// </summary>
	internal unsafe static uint MutexWait(SMutex* mutex, int unused, uint timeout)
	{
		uint result = WaitForSingleObject(*(int*)((byte*)mutex + 4), timeout);
		return result;
	}

	internal unsafe static int MutexRelease(SMutex* mutex, int unused)
	{
		// Returns ReleaseMutex's result, which is nonzero on success. The calling thread must own
		// the mutex from a successful MutexWait.
		int result = ReleaseMutex(*(int*)((byte*)mutex + 4));
		return result;
	}

	[SpecialName]
	internal unsafe static SSync* SyncAssign(SSync* target, SSync* source)
	{
		return target;
	}

	/// <summary>
	/// Returns how far the int at offset 48 is ahead of the one at offset 52, never below zero. For
	/// example, 10 and 7 give 3, while 5 and 8 give 0 because the unsigned comparison fails.
	/// </summary>
	internal unsafe static int HeapSyncPending(SHeapSync* sync)
	{
		uint total = (uint)(*(int*)((byte*)sync + 48));
		uint done = (uint)(*(int*)((byte*)sync + 52));
		return (total <= done) ? 0 : (int)(total - done);
	}

	internal static void InitializeCtv()
	{
		ctv = dfv;
	}

	internal static void InitializeCtn()
	{
		ctn = deb;
	}

	internal unsafe static void NotifierNotify(Notifier* notifier, DBLink* fromLink, uint notifyType)
	{
	}

	internal unsafe static void NotifierNotifyArgument(Notifier* notifier, DBLink* fromLink, void* argument)
	{
	}

	/// <summary>
	/// Gives 0 for every call, whatever the arguments.
	/// </summary>
	internal unsafe static int NotifierQuery(Notifier* notifier, DBLink* fromLink, void* argument)
	{
		return 0;
	}

	/// <summary>
	/// Copies all 16 bytes of the cell as four ints. SelectedCellCopy below does exactly the same.
	/// </summary>
	[SpecialName]
	internal unsafe static SELECTED_CELL* SelectedCellAssign(SELECTED_CELL* target, SELECTED_CELL* cell)
	{
		*(int*)target = *(int*)cell;
		*(int*)((byte*)target + 4) = *(int*)((byte*)cell + 4);
		*(int*)((byte*)target + 8) = *(int*)((byte*)cell + 8);
		*(int*)((byte*)target + 12) = *(int*)((byte*)cell + 12);
		return target;
	}

	internal unsafe static SELECTED_CELL* SelectedCellCopy(SELECTED_CELL* target, SELECTED_CELL* cell)
	{
		*(int*)target = *(int*)cell;
		*(int*)((byte*)target + 4) = *(int*)((byte*)cell + 4);
		*(int*)((byte*)target + 8) = *(int*)((byte*)cell + 8);
		*(int*)((byte*)target + 12) = *(int*)((byte*)cell + 12);
		return target;
	}

	internal unsafe static void InitializeMessageFormat()
	{
		cqk = *(int*)__imp_MSG_FORMATS_H_T_9;
	}

	[SpecialName]
	internal unsafe static SOtiTime* TimeAssign(SOtiTime* target, SOtiTime* source)
	{
		*(long*)target = *(long*)source;
		return target;
	}

	/// <summary>
	/// The ints at offsets 16 and 20 are zeroed before ftq runs, so it starts from a known empty
	/// state. ftn then gets start 0 and count uint.MaxValue for right.
	/// </summary>
	[SpecialName]
	internal unsafe static std.ei* ConstructString(std.ei* str, std.ei* right)
	{
		*(int*)((byte*)str + 16) = 0;
		*(int*)((byte*)str + 20) = 0;
		ftq(str, false, 0u);
		ftn(str, right, 0u, uint.MaxValue);
		return str;
	}

	internal unsafe static std.ei* ConstructString(std.ei* str, sbyte* text)
	{
		*(int*)((byte*)str + 16) = 0;
		*(int*)((byte*)str + 20) = 0;
		ftq(str, false, 0u);
		uint length = 0u;
		// The length scan mirrors StringLength. An empty text gives 0 without stepping past its
		// terminator.
		if (*text != 0)
		{
			sbyte* ptr = text;
			do
			{
				ptr++;
			}
			while (*ptr != 0);
			length = (uint)(ptr - text);
		}
		ftn(str, text, length);
		return str;
	}

	internal unsafe static void DestroyString(std.ei* str)
	{
		// The destructors pass true to ftq, whereas the constructors above pass false.
		ftq(str, true, 0u);
	}

	internal unsafe static void DestroyWideString(std.eu* str)
	{
		fty(str, true, 0u);
	}

	/// <summary>
	/// Zeroes target and then ORs in each of source's three 64-bit words, so target ends up equal
	/// to source.
	/// </summary>
	internal unsafe static hk* BitsetConstructOr(hk* target, std.hl* source)
	{
		BitsetReset((std.hl*)target);
		int index = 2;
		hk* word = (hk*)((byte*)target + 16);
		// The byte distance between the two objects lets one moving pointer reach the matching
		// word of both.
		int offset = (int)((byte*)source - (byte*)target);
		// Walks from the word at offset 16 down to offset 0, which is three iterations for index
		// 2, 1 and 0.
		do
		{
			*(long*)word |= *(long*)((byte*)word + offset);
			index--;
			word = (hk*)((byte*)word - 8);
		}
		while (index >= 0);
		return target;
	}

	internal unsafe static std.hy* ConstructCoordinatesVector(std.hy* vector)
	{
		*(int*)vector = 0;
		*(int*)((byte*)vector + 4) = 0;
		*(int*)((byte*)vector + 8) = 0;
		return vector;
	}

	internal unsafe static void DestroyCoordinatesVector(std.hy* vector)
	{
		CoordinatesVectorTidy(vector);
	}

	internal unsafe static std.fq* ConstructNodeList(std.fq* list)
	{
		*(int*)list = 0;
		*(int*)((byte*)list + 4) = 0;
		*(int*)list = (int)fyh((std.lf*)list);
		return list;
	}

	internal unsafe static std.it* ConstructWireItemVector(std.it* vector)
	{
		*(int*)vector = 0;
		*(int*)((byte*)vector + 4) = 0;
		*(int*)((byte*)vector + 8) = 0;
		return vector;
	}

	internal unsafe static void DestroyWireItemVector(std.it* vector)
	{
		WireItemVectorTidy(vector);
	}

	internal unsafe static uint WireItemVectorSize(std.it* vector)
	{
		return (uint)((*(int*)((byte*)vector + 4) - *(int*)vector) / 36);
	}

	/// <summary>
	/// Destroys the elements but keeps the block: last is reset to first and capacity is unchanged.
	/// </summary>
	internal unsafe static void WireItemVectorClear(std.it* vector)
	{
		ird((std._Container_base0*)vector);
		DestroyWireItemRange(vector, (CCSDWireItem*)(*(int*)vector), (CCSDWireItem*)(*(int*)((byte*)vector + 4)));
		*(int*)((byte*)vector + 4) = *(int*)vector;
	}

	internal unsafe static void FreeHeadNode(std.ja* tree)
	{
		delete((void*)(*(int*)tree));
	}

	internal unsafe static void FreeHeadNode(std.jh* tree)
	{
		delete((void*)(*(int*)tree));
	}

	internal unsafe static std.ei* AssignString(std.ei* str, sbyte* text)
	{
		uint length = 0u;
		if (*text != 0)
		{
			sbyte* ptr = text;
			do
			{
				ptr++;
			}
			while (*ptr != 0);
			length = (uint)(ptr - text);
		}
		return ftn(str, text, length);
	}

	internal unsafe static uint StringSize(std.ei* str)
	{
		return (uint)(*(int*)((byte*)str + 16));
	}

	internal unsafe static std.jj* ConstructCharAllocator(std.jj* allocator)
	{
		return allocator;
	}

	internal unsafe static std.jk* ConstructStringValue(std.jk* value, std.jj* allocator)
	{
		*(int*)((byte*)value + 16) = 0;
		*(int*)((byte*)value + 20) = 0;
		return value;
	}

	internal unsafe static std.jl* GetStringAllocator(std.jk* value, std.jl* allocator)
	{
		return allocator;
	}

	internal unsafe static std.jl* CopyCharAllocator(std.jl* allocator, std.jl* result)
	{
		return result;
	}

	[SpecialName]
	internal unsafe static std.eu* ConstructWideString(std.eu* str, std.eu* right)
	{
		*(int*)((byte*)str + 16) = 0;
		*(int*)((byte*)str + 20) = 0;
		fty(str, false, 0u);
		fvk(str, right, 0u, uint.MaxValue);
		return str;
	}

	internal unsafe static uint WideStringSize(std.eu* str)
	{
		return (uint)(*(int*)((byte*)str + 16));
	}

	internal unsafe static std.jp* ConstructWideCharAllocator(std.jp* allocator)
	{
		return allocator;
	}

	internal unsafe static void DeallocateWideChars(std.jp* allocator, char* ptr, uint count)
	{
		delete((void*)ptr);
	}

	internal unsafe static char* AllocateWideChars(std.jp* allocator, uint count)
	{
		void* memory = null;
		if (count != 0u)
		{
			if (2147483647u < count || (memory = @new(count << 1)) == null)
			{
				ism();
				return null;
			}
		}
		return (char*)memory;
	}

	internal unsafe static std.jq* ConstructWideStringValue(std.jq* value, std.jp* allocator)
	{
		*(int*)((byte*)value + 16) = 0;
		*(int*)((byte*)value + 20) = 0;
		return value;
	}

	internal unsafe static std.jr* GetWideStringAllocator(std.jq* value, std.jr* allocator)
	{
		return allocator;
	}

	/// <summary>
	/// The bitset spans three 64-bit words at offsets 0, 8 and 16. Every bitset method here touches
	/// only those three.
	/// </summary>
	internal unsafe static std.hl* BitsetReset(std.hl* bitset)
	{
		int index = 2;
		do
		{
			*(long*)((byte*)bitset + index * 8) = 0L;
			index--;
		}
		while (index >= 0);
		return bitset;
	}

	/// <summary>
	/// ORs right into bitset word by word, high word first, using the same offset walk as
	/// BitsetConstructOr.
	/// </summary>
	internal unsafe static std.hl* BitsetOrAssign(std.hl* bitset, std.hl* right)
	{
		int index = 2;
		std.hl* word = (std.hl*)((byte*)bitset + 16);
		int offset = (int)((byte*)right - (byte*)bitset);
		do
		{
			*(long*)word |= *(long*)((byte*)word + offset);
			index--;
			word = (std.hl*)((byte*)word - 8);
		}
		while (index >= 0);
		return bitset;
	}

	/// <summary>
	/// Visits elements in 24-byte steps and calls irk on each. last must be reachable from first by
	/// whole steps, or the loop never stops. An empty range calls nothing.
	/// </summary>
	internal unsafe static void DestroyCoordinatesRange(std.hy* vector, CGISCoordinates* first, CGISCoordinates* last)
	{
		CGISCoordinates* ptr = first;
		if (first != last)
		{
			do
			{
				irk(ptr);
				ptr = (CGISCoordinates*)((byte*)ptr + 24);
			}
			while (ptr != last);
		}
	}

	internal unsafe static void CoordinatesVectorTidy(std.hy* vector)
	{
		// A null first pointer means no block is held, so calling Tidy again after clearing does
		// nothing.
		if (*(int*)vector != 0)
		{
			ird((std._Container_base0*)vector);
			// Elements are destroyed before their block is freed. Reversing the order would hand
			// freed memory to irk.
			DestroyCoordinatesRange(vector, (CGISCoordinates*)(*(int*)vector), (CGISCoordinates*)(*(int*)((byte*)vector + 4)));
			delete((void*)(*(int*)vector));
			*(int*)vector = 0;
			*(int*)((byte*)vector + 4) = 0;
			*(int*)((byte*)vector + 8) = 0;
		}
	}

	internal unsafe static std.ko* ConstructCoordinatesAllocator(std.ko* allocator)
	{
		return allocator;
	}

	internal unsafe static std.kp* ConstructCoordinatesVectorValue(std.kp* value, std.ko* allocator)
	{
		*(int*)value = 0;
		*(int*)((byte*)value + 4) = 0;
		*(int*)((byte*)value + 8) = 0;
		return value;
	}

	internal unsafe static std.kq* GetCoordinatesAllocator(std.kp* value, std.kq* allocator)
	{
		return allocator;
	}

	/// <summary>
	/// Zeroes both slots and then stores fyh's result into the first, where TreeHead and
	/// FreeHeadNode later look for it.
	/// </summary>
	internal unsafe static std.ig* ConstructAttributeTree(std.ig* tree, attrCompare* compare, std.le* allocator)
	{
		*(int*)tree = 0;
		*(int*)((byte*)tree + 4) = 0;
		*(int*)tree = (int)fyh((std.lf*)tree);
		return tree;
	}

	internal unsafe static std.le* ConstructNodeAllocator(std.le* allocator)
	{
		return allocator;
	}

	internal unsafe static void FreeListHead(std.lf* list)
	{
		delete((void*)(*(int*)list));
	}

	internal unsafe static uint WireItemVectorCapacity(std.it* vector)
	{
		// Capacity uses the end pointer at offset 8, while size uses the last pointer at offset 4.
		// Both divide by the 36-byte element size; for example, 180 bytes give 5.
		return (uint)((*(int*)((byte*)vector + 8) - *(int*)vector) / 36);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool WireItemVectorEmpty(std.it* vector)
	{
		return *(int*)vector == *(int*)((byte*)vector + 4);
	}

	/// <summary>
	/// Same walk as DestroyCoordinatesRange, but with 36-byte elements and isg called on each.
	/// </summary>
	internal unsafe static void DestroyWireItemRange(std.it* vector, CCSDWireItem* first, CCSDWireItem* last)
	{
		CCSDWireItem* ptr = first;
		if (first != last)
		{
			do
			{
				isg(ptr);
				ptr = (CCSDWireItem*)((byte*)ptr + 36);
			}
			while (ptr != last);
		}
	}

	/// <summary>
	/// Element destruction runs before delete, and the three pointers are zeroed afterward, so the
	/// vector reads as empty and a repeat call does nothing.
	/// </summary>
	internal unsafe static void WireItemVectorTidy(std.it* vector)
	{
		if (*(int*)vector != 0)
		{
			ird((std._Container_base0*)vector);
			DestroyWireItemRange(vector, (CCSDWireItem*)(*(int*)vector), (CCSDWireItem*)(*(int*)((byte*)vector + 4)));
			delete((void*)(*(int*)vector));
			*(int*)vector = 0;
			*(int*)((byte*)vector + 4) = 0;
			*(int*)((byte*)vector + 8) = 0;
		}
	}

	internal unsafe static std.lr* ConstructWireItemAllocator(std.lr* allocator)
	{
		return allocator;
	}

	internal unsafe static std.ls* ConstructWireItemVectorValue(std.ls* value, std.lr* allocator)
	{
		*(int*)value = 0;
		*(int*)((byte*)value + 4) = 0;
		*(int*)((byte*)value + 8) = 0;
		return value;
	}

	internal unsafe static void FreeWireItemProxy(std.ls* value, std.lt* allocator)
	{
	}

	internal unsafe static std.lt* GetWireItemAllocator(std.ls* value, std.lt* allocator)
	{
		return allocator;
	}

	internal unsafe static void DeallocateWireItems(std.lt* allocator, CCSDWireItem* ptr, uint count)
	{
		delete((void*)ptr);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool StringContains(std.ei* str, sbyte* ptr)
	{
		if (ptr != null)
		{
			uint capacity = (uint)(*(int*)((byte*)str + 20));
			// When the int at offset 20 is at least 16, the characters are read through the
			// pointer at offset 0. Otherwise they start at str itself.
			sbyte* start = (16u <= capacity) ? (sbyte*)(*(int*)str) : (sbyte*)str;
			if (ptr >= start)
			{
				sbyte* data = (16u <= capacity) ? (sbyte*)(*(int*)str) : (sbyte*)str;
				// The test is a half-open range against the size at offset 16. With data at 1000
				// and size 5, ptr 1004 is inside and 1005 is not. A null ptr returns false.
				if (data + *(int*)((byte*)str + 16) > ptr)
				{
					return true;
				}
			}
		}
		return false;
	}

	internal unsafe static std.jl* ConstructCharAllocatorJl(std.jl* allocator)
	{
		return allocator;
	}

	internal unsafe static std.jl* ConvertCharAllocator(std.jl* allocator, std.jj* right)
	{
		return allocator;
	}

	internal unsafe static void DeallocateChars(std.jl* allocator, sbyte* ptr, uint count)
	{
		delete((void*)ptr);
	}

	internal unsafe static std.jj* RebindCharAllocator(std.jj* allocator, std.jj* source)
	{
		return allocator;
	}

	internal unsafe static std.jo* ConstructStringValueJo(std.jo* value)
	{
		*(int*)((byte*)value + 16) = 0;
		*(int*)((byte*)value + 20) = 0;
		return value;
	}

	/// <summary>
	/// Stores newSize at offset 16 and writes a zero char at index newSize. newSize must not exceed
	/// the capacity at offset 20, or the terminator lands past the buffer.
	/// </summary>
	internal unsafe static void WideStringSetLength(std.eu* str, uint newSize)
	{
		*(int*)((byte*)str + 16) = (int)newSize;
		// For wide chars the switch to the pointer at offset 0 happens at a value of 8 at offset
		// 20, rather than 16 as for bytes.
		char* data = (8u <= (uint)(*(int*)((byte*)str + 20))) ? (char*)(*(int*)str) : (char*)str;
		*(short*)((byte*)data + newSize * 2u) = 0;
	}

	internal unsafe static std.jr* CopyWideCharAllocator(std.jr* allocator, std.jr* result)
	{
		return result;
	}

	internal unsafe static std.jr* ConstructWideCharAllocatorJr(std.jr* allocator)
	{
		return allocator;
	}

	internal unsafe static void DeallocateWideCharsJr(std.jr* allocator, char* ptr, uint count)
	{
		delete((void*)ptr);
	}

	internal unsafe static std.ju* ConstructStringValueJu(std.ju* value)
	{
		*(int*)((byte*)value + 16) = 0;
		*(int*)((byte*)value + 20) = 0;
		return value;
	}

	internal unsafe static ulong BitsetGetWord(std.hl* bitset, uint wordPosition)
	{
		// wordPosition must be 0, 1 or 2, since only three words exist; the index is not checked
		// here.
		return (ulong)(*(long*)((byte*)bitset + wordPosition * 8u));
	}

	/// <summary>
	/// Sets all three words to wordValue, so 0 clears the set and ulong.MaxValue sets every bit.
	/// </summary>
	internal unsafe static void BitsetFillWords(std.hl* bitset, ulong wordValue)
	{
		int index = 2;
		do
		{
			*(long*)((byte*)bitset + index * 8) = (long)wordValue;
			index--;
		}
		while (index >= 0);
	}

	internal unsafe static std.kq* ConstructCoordinatesAllocatorKq(std.kq* allocator)
	{
		return allocator;
	}

	internal unsafe static void DeallocateCoordinates(std.kq* allocator, CGISCoordinates* ptr, uint count)
	{
		delete((void*)ptr);
	}

	internal unsafe static std.mm* ConstructMm(std.mm* value)
	{
		*(int*)value = 0;
		*(int*)((byte*)value + 4) = 0;
		*(int*)((byte*)value + 8) = 0;
		return value;
	}

	internal unsafe static std.dh* GetTreeHeadIterator(std.ig* tree, std.dh* iterator)
	{
		*(int*)iterator = *(int*)tree;
		return iterator;
	}

	internal unsafe static std.ja* ConstructTreeJa(std.ja* tree, attrCompare* compare, std.le* allocator)
	{
		*(int*)tree = 0;
		*(int*)((byte*)tree + 4) = 0;
		*(int*)tree = (int)fyh((std.lf*)tree);
		return tree;
	}

	internal unsafe static void FreeNode(std.lf* list, std.mz* node)
	{
		delete((void*)node);
	}

	internal unsafe static uint WireItemVectorMaxSize(std.it* vector)
	{
		// 119304647 is the largest count whose byte size, count * 36 = 4294967292, still fits in a
		// uint.
		return 119304647u;
	}

	internal unsafe static void DeallocateWireItemsLr(std.lr* allocator, CCSDWireItem* ptr, uint count)
	{
		delete((void*)ptr);
	}

	internal unsafe static std.lt* ConstructWireItemAllocatorLt(std.lt* allocator)
	{
		return allocator;
	}

	internal unsafe static CCSDWireItem* AllocateWireItems(std.lt* allocator, uint count)
	{
		void* memory = null;
		if (count != 0u)
		{
			// The limit is checked first, so count * 36u cannot wrap before @new is called. A zero
			// count returns null without allocating.
			if (119304647u < count || (memory = @new(count * 36u)) == null)
			{
				ism();
				return null;
			}
		}
		return (CCSDWireItem*)memory;
	}

	internal unsafe static std.nh* ConstructNh(std.nh* value)
	{
		*(int*)value = 0;
		*(int*)((byte*)value + 4) = 0;
		*(int*)((byte*)value + 8) = 0;
		return value;
	}

	internal unsafe static uint StringMaxSize(std.ei* str)
	{
		return 4294967294u;
	}

	internal unsafe static std.jj* CopyCharAllocatorJj(std.jj* allocator, std.jj* result)
	{
		return result;
	}

	[SpecialName]
	internal unsafe static std.jj* AssignCharAllocator(std.jj* allocator, std.jj* source)
	{
		return allocator;
	}

	internal unsafe static void DeallocateCharsJj(std.jj* allocator, sbyte* ptr, uint count)
	{
		delete((void*)ptr);
	}

	internal unsafe static uint WideStringMaxSize(std.eu* str)
	{
		return 2147483646u;
	}

	[SpecialName]
	internal unsafe static std.jp* AssignWideCharAllocator(std.jp* allocator, std.jp* source)
	{
		return allocator;
	}

	internal unsafe static std.jr* ConvertWideCharAllocator(std.jr* allocator, std.jp* right)
	{
		return allocator;
	}

	internal unsafe static std.jp* RebindWideCharAllocator(std.jp* allocator, std.jp* source)
	{
		return allocator;
	}

	internal unsafe static void BitsetTidy(std.hl* bitset)
	{
	}

	internal unsafe static void DeallocateCoordinatesKo(std.ko* allocator, CGISCoordinates* ptr, uint count)
	{
		delete((void*)ptr);
	}

	internal unsafe static std.mz** TreeHead(std.ig* tree)
	{
		return (std.mz**)(*(int*)tree);
	}

	internal unsafe static std.jh* ConstructTreeJh(std.jh* tree, std.le* allocator)
	{
		*(int*)tree = 0;
		*(int*)((byte*)tree + 4) = 0;
		*(int*)tree = (int)fyh((std.lf*)tree);
		return tree;
	}

	internal unsafe static std.nr* GetNodeAllocator(std.lf* list, std.nr* allocator)
	{
		return allocator;
	}

	internal unsafe static void DeallocateNodes(std.nr* allocator, std.mz* ptr, uint count)
	{
		delete((void*)ptr);
	}

	internal unsafe static std.mz** NodeLeft(std.mz* node)
	{
		return (std.mz**)node;
	}

	internal unsafe static std.mz** NodeParent(std.mz* node)
	{
		return (std.mz**)((byte*)node + 4);
	}

	internal unsafe static std.mz** NodeRight(std.mz* node)
	{
		return (std.mz**)((byte*)node + 8);
	}

	internal unsafe static CCSDWireItem* AllocateWireItemsLr(std.lr* allocator, uint count)
	{
		void* memory = null;
		if (count != 0u)
		{
			if (119304647u < count || (memory = @new(count * 36u)) == null)
			{
				ism();
				return null;
			}
		}
		return (CCSDWireItem*)memory;
	}

	internal unsafe static uint WireItemAllocatorMaxSize(std.lt* allocator)
	{
		return 119304647u;
	}

	internal unsafe static std.dh* ConstructTreeIterator(std.dh* iterator, std.mz* node, std.ns* list)
	{
		*(int*)iterator = (int)node;
		return iterator;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool TreeIteratorEquals(std.dh* iterator, std.dh* right)
	{
		return *(int*)iterator == *(int*)right;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool TreeIteratorNotEquals(std.dh* iterator, std.dh* right)
	{
		return *(int*)iterator != *(int*)right;
	}

	internal unsafe static sbyte* AllocateChars(std.jl* allocator, uint count)
	{
		void* memory = null;
		if (count != 0u)
		{
			// A zero count returns null without calling @new.
			if (uint.MaxValue < count || (memory = @new(count)) == null)
			{
				ism();
				return null;
			}
		}
		return (sbyte*)memory;
	}

	internal unsafe static uint CharAllocatorMaxSize(std.jl* allocator)
	{
		return uint.MaxValue;
	}

	internal unsafe static std.jp* CopyWideCharAllocatorJp(std.jp* allocator, std.jp* result)
	{
		return result;
	}

	internal unsafe static char* AllocateWideCharsJr(std.jr* allocator, uint count)
	{
		void* memory = null;
		if (count != 0u)
		{
			// count << 1 fits in a uint only up to 2147483647, which is why that count is the
			// limit.
			if (2147483647u < count || (memory = @new(count << 1)) == null)
			{
				ism();
				return null;
			}
		}
		return (char*)memory;
	}

	internal unsafe static uint WideCharAllocatorMaxSize(std.jr* allocator)
	{
		return 2147483647u;
	}

	internal unsafe static void BitsetTrim(std.hl* bitset, std.db unused)
	{
	}

	/// <summary>
	/// Frees a subtree. Each step erases the right subtree recursively, reads the left link,
	/// deletes the node and moves left, and stops at a node whose byte at offset 13 is nonzero. The
	/// left link must be read before delete, because it lives inside the freed node.
	/// </summary>
	internal unsafe static void TreeErase(std.ig* tree, std.mz* rootNode)
	{
		std.mz* node = rootNode;
		// A starting node with a nonzero byte at offset 13 is treated as empty, and nothing is
		// freed.
		if (*((sbyte*)rootNode + 13) == 0)
		{
			do
			{
				TreeErase(tree, (std.mz*)(*(int*)((byte*)node + 8)));
				node = (std.mz*)(*(int*)node);
				delete((void*)rootNode);
				rootNode = node;
			}
			while (*((sbyte*)node + 13) == 0);
		}
	}

	internal unsafe static std.mz** TreeRightmost(std.ig* tree)
	{
		// Returns the address of the right link slot (offset 8) of the node stored in the tree's
		// first slot.
		return (std.mz**)(*(int*)tree + 8);
	}

	internal unsafe static std.mz** TreeRoot(std.ig* tree)
	{
		// Returns the address of the parent link slot (offset 4) of that same first-slot node.
		return (std.mz**)(*(int*)tree + 4);
	}

	internal unsafe static std.lf* ConstructListBase(std.lf* list, std.le* allocator)
	{
		*(int*)list = 0;
		*(int*)((byte*)list + 4) = 0;
		*(int*)list = (int)fyh(list);
		return list;
	}

	internal unsafe static std.nr* ConstructNodeAllocatorNr(std.nr* allocator)
	{
		return allocator;
	}

	internal unsafe static void DeallocateNodesOi(std.oi* allocator, std.mz* ptr, uint count)
	{
		delete((void*)ptr);
	}

	internal unsafe static sbyte* NodeColor(std.mz* node)
	{
		return (sbyte*)node + 12;
	}

	internal unsafe static sbyte* NodeIsNil(std.mz* node)
	{
		return (sbyte*)node + 13;
	}

	/// <summary>
	/// The value field starts at offset 16, after the three links and the two flag bytes.
	/// </summary>
	internal unsafe static COTIAttr** NodeValue(std.mz* node)
	{
		return (COTIAttr**)((byte*)node + 16);
	}

	internal unsafe static uint WireItemAllocatorMaxSizeLr(std.lr* allocator)
	{
		return 119304647u;
	}

	internal unsafe static std.dh* ConstructTreeIteratorDefault(std.dh* iterator)
	{
		fyl((std.oq*)iterator);
		return iterator;
	}

	internal unsafe static std.oq* ConstructNodeIterator(std.oq* iterator, std.mz* node, std.ns* list)
	{
		*(int*)iterator = (int)node;
		return iterator;
	}

	internal unsafe static std.mz* NodeIteratorNode(std.oq* iterator)
	{
		return (std.mz*)(*(int*)iterator);
	}

	internal unsafe static sbyte* AllocateCharsJj(std.jj* allocator, uint count)
	{
		void* memory = null;
		if (count != 0u)
		{
			if (uint.MaxValue < count || (memory = @new(count)) == null)
			{
				ism();
				return null;
			}
		}
		return (sbyte*)memory;
	}

	internal unsafe static uint CharAllocatorMaxSizeJj(std.jj* allocator)
	{
		return uint.MaxValue;
	}

	internal unsafe static uint WideCharAllocatorMaxSizeJp(std.jp* allocator)
	{
		return 2147483647u;
	}

	internal unsafe static std.oi* ConstructNodeAllocatorOi(std.oi* allocator)
	{
		return allocator;
	}

	internal unsafe static std.ns* ConstructNs(std.ns* value)
	{
		*(int*)value = 0;
		*(int*)((byte*)value + 4) = 0;
		return value;
	}

	internal unsafe static uint WireItemAllocatorMaxCount(std.lr* allocator)
	{
		return 119304647u;
	}

	internal unsafe static uint CharAllocatorMaxCount(std.jj* allocator)
	{
		return uint.MaxValue;
	}

	internal unsafe static uint WideCharAllocatorMaxCount(std.jp* allocator)
	{
		return 2147483647u;
	}

	internal unsafe static std.mz* AllocateNodes(std.nr* allocator, uint count)
	{
		void* memory = null;
		if (count != 0u)
		{
			// Each node takes 20 bytes. 214748364 * 20 = 4294967280 fits in a uint, while one more
			// node would overflow the byte size.
			if (214748364u < count || (memory = @new(count * 20u)) == null)
			{
				ism();
				return null;
			}
		}
		return (std.mz*)memory;
	}
}

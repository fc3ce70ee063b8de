/*
 * Collects small static helpers that connect native memory with managed objects and the Windows UI
 * layer. They read and advance raw pointer cursors, keep managed objects behind GCHandle values
 * stored in native slots, and allocate int buffers whose byte size cannot overflow 64 bits.
 * Several helpers copy one static field into another, or load a 64-bit value from the address held
 * in cnuw. Forwarders call overloads of a only while the static buql is non-null. Release helpers
 * free memory only when the lowest flag bit is set, and create helpers free a new block if its
 * construction throws.
 */
using System;
using System.Text;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Windows.Forms;
using FenbeRex;
using MelraTo;
using CyneLix;
using LorraTix;


internal partial class Module1
{
	/// <summary>
	/// Treats the first 8 bytes of slot as a GCHandle value and casts its target to Payload. A null
	/// target returns null, and a target of another type makes the cast throw. A zero slot makes
	/// GCHandle.FromIntPtr throw InvalidOperationException.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static Payload GetGcHandleTarget(HandleSlot3* slot)
	{
		return (Payload)GCHandle.FromIntPtr((IntPtr)(*(long*)slot)).Target;
	}

	/// <summary>
	/// The first 8 bytes of writer hold the current entry pointer. This returns that pointer
	/// without moving it, and AdvancePointer moves it.
	/// </summary>
	internal unsafe static NativeEntry* ReadPointer(NativeWriter* writer)
	{
		return *(NativeEntry**)writer;
	}

	/// <summary>
	/// Moves the stored pointer forward by 8 bytes, one pointer-sized entry, in place. It returns
	/// the same writer so that a read and an advance can be chained.
	/// </summary>
	internal unsafe static NativeWriter* AdvancePointer(NativeWriter* writer)
	{
		*(long*)writer += 8L;
		return writer;
	}

	internal unsafe static NativePoolBase* PassThrough(NativePoolBase* pool)
	{
		return pool;
	}

	/// <summary>
	/// gxn becomes true only after cxyg returns, so an exception from cxyg leaves the flag
	/// unchanged. The same pair appears in MarkInitializedAlt, MarkInitializedThird,
	/// MarkInitializedFifth and MarkInitializedSixth.
	/// </summary>
	internal unsafe static void MarkInitialized2()
	{
		cxyg();
		gxn = true;
	}

	internal unsafe static int LoadMenuResource(ViewEvent* view, uint resourceId)
	{
		// Keeps only the low 16 bits of resourceId, zero-extended, so 0x10065 becomes 0x65. The
		// same number is used both to find the module and as the menu id. 4 is the Win32 RT_MENU
		// resource type.
		long num = (long)((ulong)((ushort)resourceId));
		return cshj(view, LoadMenuW(AfxFindResourceHandle(num, 4L), num));
	}

	/// <summary>
	/// slot and flags are not read, so this behaves exactly like ReleaseSlotById: only the handle
	/// reaches cozi.
	/// </summary>
	internal unsafe static void ReleaseSlot(NorritixNativeHandle* handle, int slot, uint flags)
	{
		cozi(handle);
	}

	internal unsafe static void ReleaseSlotById(NorritixNativeHandle* handle, ulong id)
	{
		cozi(handle);
	}

	internal static void CopyPrimaryState()
	{
		btyu = bucy;
	}

	internal static void CopySecondaryState()
	{
		btwa = buca;
	}

	/// <summary>
	/// Dereferences the address stored in cnuw, so cnuw must point to at least 8 readable bytes
	/// when this runs. LoadAltSnapshot, LoadFourthSnapshot, LoadFifthSnapshot and LoadNinthSnapshot
	/// read the same address into other fields.
	/// </summary>
	internal unsafe static void LoadSnapshotValue()
	{
		bumt = *(long*)cnuw;
	}

	internal unsafe static void FlushPending(cJQ* pending)
	{
	}

	internal unsafe static void ForwardToCleanup(SlotRef2* slotRef)
	{
		c((SlotTable*)slotRef);
	}

	/// <summary>
	/// Always passes 0 as the fourth argument of csis.
	/// </summary>
	internal unsafe static short ResolveShortValue(dEv* value, int index, NorritixNativeHandle* handle)
	{
		return csis(value, index, handle, 0L);
	}

	/// <summary>
	/// This helper and the constant-returning helpers below it never read their pointer argument.
	/// They give the same value for any input, including null.
	/// </summary>
	internal unsafe static int GetUnitCount(dEv* value)
	{
		return 1;
	}

	internal unsafe static int GetEmptyCount(dEv* value)
	{
		return 0;
	}

	internal unsafe static int GetOffset(dEv* value)
	{
		return 0;
	}

	internal unsafe static bool IsAvailable(dEv* value)
	{
		return true;
	}

	internal unsafe static int GetStateFlag(dEx* state)
	{
		return 1;
	}

	internal unsafe static long GetLongValue(dEx* state)
	{
		return cpxh((CursorState*)state);
	}

	internal unsafe static NativeCatalog* CastToAlternate(cIF* source)
	{
		return (NativeCatalog*)source;
	}

	internal unsafe static long GetHandleValue(dEK* host)
	{
		return cpxh((CursorState*)host);
	}

	internal unsafe static long GetSecondaryValue(dEK* host)
	{
		return cpxi((CursorState*)host);
	}

	internal unsafe static bool IsReady(dEK* host)
	{
		return true;
	}

	internal unsafe static int GetReadyCode(dEK* host)
	{
		return 1;
	}

	internal unsafe static uint GetErrorCode(dEr* record)
	{
		return 2102u;
	}

	internal unsafe static uint GetSignature(dEr* record)
	{
		return 2215313409u;
	}

	internal unsafe static NativeControlList* CreateAvpHandle()
	{
		return cshz();
	}

	internal unsafe static CursorRecord* GetAvqHandle(dEr* record)
	{
		return cyeh();
	}

	internal unsafe static void CloseJV(dEM* form)
	{
		cozj((NorritixNativeHandle*)form);
	}

	/// <summary>
	/// owner is ignored and context is reinterpreted as a dEK*. The call is otherwise the same as
	/// InvokeDefault, with both boolean arguments false.
	/// </summary>
	internal unsafe static void InvokeWithFlags(anZ* owner, NorritixNativeHandle* target, void* context, NorritixNativeHandle* parent)
	{
		Module1.a(target, (dEK*)context, false, false, parent);
	}

	internal unsafe static long QueryFlagged(anZ* owner, bool first, bool second)
	{
		return dczq(first, second);
	}

	internal unsafe static void RefreshState(anZ* owner)
	{
		cycf();
	}

	internal unsafe static void Acknowledge(anZ* owner)
	{
	}

	/// <summary>
	/// When buql is null the call is skipped silently, so the caller cannot tell a skipped call
	/// from a completed one.
	/// </summary>
	internal unsafe static void ForwardWithCallback(anZ* owner, void* host, char* name, void* first, void* second)
	{
		if (buql != null)
		{
			Module1.a(buql, (dEK*)host, name, (dEt*)first, (dEt*)second);
		}
	}

	internal unsafe static void ForwardNamed(anZ* owner, void* host, char* name)
	{
		if (buql != null)
		{
			Module1.a(buql, (dEK*)host, name);
		}
	}

	/// <summary>
	/// The result goes through a long and is then truncated to uint. It is 0 when buql is null,
	/// which matches CountOrZero.
	/// </summary>
	internal unsafe static uint QueryCount(anZ* owner, BlockRef* block, bool flag)
	{
		long num;
		if (buql == null)
		{
			num = 0L;
		}
		else
		{
			num = Module1.a(buql, block, flag);
		}
		return (uint)num;
	}

	internal unsafe static int GetMaxCount(anZ* owner)
	{
		return 2102;
	}

	internal unsafe static void InvokeDefault(NorritixNativeHandle* handle, dEK* host, NorritixNativeHandle* parent)
	{
		Module1.a(handle, host, false, false, parent);
	}

	internal static void ResetStatics()
	{
	}

	internal unsafe static void ForwardToHost(dEK* host, char* name, dEt* first, dEt* second)
	{
		if (buql != null)
		{
			Module1.a(buql, host, name, first, second);
		}
	}

	internal unsafe static void Touch(dEr* record)
	{
	}

	internal unsafe static void ForwardToHostSimple(dEK* host, char* name)
	{
		if (buql != null)
		{
			Module1.a(buql, host, name);
		}
	}

	internal unsafe static uint CountOrZero(BlockRef* block, bool flag)
	{
		if (buql == null)
		{
			return 0u;
		}
		return Module1.a(buql, block, flag);
	}

	internal static int GetDefaultCode()
	{
		return 2102;
	}

	internal unsafe static int GetRowBound2(dEr* record, COtiDtData data)
	{
		return ((Matrix)data).GetRowBound();
	}

	internal unsafe static void ReleaseAll(dEr* record)
	{
	}

	internal unsafe static void Finish(dEr* record)
	{
	}

	internal unsafe static void Restart(dEr* record)
	{
	}

	internal unsafe static void Suspend(dEr* record)
	{
	}

	internal unsafe static void LinkBuffers(Record74Bytes24* record, aNS* buffer)
	{
	}

	internal unsafe static void FreeMemory2(void* memory)
	{
	}

	/// <summary>
	/// Copies the 8-byte position stored at observer into target, so target starts at the same
	/// place. Later advances of target leave observer unchanged.
	/// </summary>
	internal unsafe static dnf* CopyIteratorTo(Observer* observer, dnf* target)
	{
		*(long*)target = *(long*)observer;
		return target;
	}

	internal unsafe static aIT* SelectIterator(Observer* observer, aIT* iterator)
	{
		return iterator;
	}

	/// <summary>
	/// second is ignored; the result is always first.
	/// </summary>
	[SpecialName]
	internal unsafe static aIT* Combine(aIT* first, aIT* second)
	{
		return first;
	}

	/// <summary>
	/// Stores the value pointer into the first 8 bytes of cursor; tag is not read.
	/// AssignPointerHolder does the same for a dnh.
	/// </summary>
	internal unsafe static dnf* AssignPointer(dnf* cursor, int* value, ArrayTag* tag)
	{
		*(int**)cursor = value;
		return cursor;
	}

	internal unsafe static dnh* AssignPointerHolder(dnh* holder, int* value, ArrayTag* tag)
	{
		*(int**)holder = value;
		return holder;
	}

	/// <summary>
	/// Passes 13 as the length paired with both source and target.
	/// </summary>
	internal unsafe static void ConvertRange(dEr* record, dET* source, dET* target)
	{
		Module1.a(record, (char**)source, 13UL, (char**)target, 13UL);
	}

	internal unsafe static Observer* PassIterator(Observer* observer)
	{
		return observer;
	}

	internal unsafe static bool AreEqual(aIT* first, aIT* second)
	{
		return true;
	}

	/// <summary>
	/// The default Gh value only selects which overload of a runs.
	/// </summary>
	internal unsafe static void InitRange(Observer* observer, dEs first, dEs last)
	{
		Gh tag = default(Gh);
		Module1.a(observer, first, last, tag);
	}

	internal unsafe static void ResetFlags(uint* flags, int value)
	{
	}

	internal unsafe static void ClearFlags(uint* flags, int value)
	{
	}

	/// <summary>
	/// The uint is stored with its bits unchanged, so 0xFFFFFFFF is written as the int -1.
	/// </summary>
	internal unsafe static void WriteIntAt(dER* writer, bux* buffer, uint value)
	{
		*(int*)Module1.a(writer, buffer) = (int)value;
	}

	internal unsafe static void WriteFloatAt(dES* writer, bux* buffer, float value)
	{
		*Module1.a(writer, buffer) = value;
	}

	internal unsafe static Gv* ResolveHandle(Gv* handle, dEs* cursor)
	{
		return handle;
	}

	/// <summary>
	/// A count of zero returns null without calling cpar. Counts above 2^62 - 1 are refused because
	/// count * 4 would wrap in 64 bits: 2^62 * 4 becomes 0. A failed allocation also calls cpar and
	/// returns null. A null result therefore means either zero or failure, and only failure calls
	/// cpar.
	/// </summary>
	internal unsafe static int* AllocateInts(aNS* owner, ulong count)
	{
		void* ptr = null;
		if (count != 0UL)
		{
			if (4611686018427387903UL < count)
			{
				cpar();
				return null;
			}
			ptr = @new(count * 4UL);
			if (ptr == null)
			{
				cpar();
				return null;
			}
		}
		return (int*)ptr;
	}

	/// <summary>
	/// 2^62 - 1 is the largest int count whose byte size, count * 4, still fits in an unsigned
	/// 64-bit value. It matches the guard in AllocateInts.
	/// </summary>
	internal unsafe static ulong GetMaxCapacity(Observer* observer)
	{
		return 4611686018427387903UL;
	}

	/// <summary>
	/// Same guard order and results as AllocateInts: zero gives null with no cpar call; an oversize
	/// count or a failed allocation calls cpar and gives null.
	/// </summary>
	internal unsafe static int* AllocateIntsFromIterator(aIT* owner, ulong count)
	{
		void* buffer = null;
		if (count != 0UL)
		{
			if (count > 4611686018427387903UL)
			{
				cpar();
				return null;
			}
			buffer = @new(count * 4UL);
			if (buffer == null)
			{
				cpar();
				return null;
			}
		}
		return (int*)buffer;
	}

	internal unsafe static ulong GetMaxLength(aNS* owner)
	{
		return 4611686018427387903UL;
	}

	internal unsafe static ulong GetMaxSize(aIT* owner)
	{
		return 4611686018427387903UL;
	}

	internal unsafe static ulong GetMaxElements(aIT* owner)
	{
		return 4611686018427387903UL;
	}

	internal unsafe static void ReserveSlots(bux* buffer, int count)
	{
	}

	internal unsafe static void CommitSlots(bux* buffer, int count)
	{
	}

	internal unsafe static void ReserveFloats(float* buffer, int count)
	{
	}

	internal unsafe static void CommitFloats(float* buffer, int count)
	{
	}

	internal unsafe static int LoadDataTable(dEM* form, uint message, Descriptor* descriptor, NorritixNativeHandle* parent, int flags)
	{
		return Module1.a(form, typeof(OtiDataTbl), message, descriptor, parent, flags);
	}

	internal unsafe static int* AllocateBuffer(ulong count, int* hint)
	{
		void* memory = null;
		if (count != 0UL)
		{
			bool tooLarge = count > 4611686018427387903UL;
			if (!tooLarge)
			{
				memory = @new(count * 4UL);
			}
			if (tooLarge || memory == null)
			{
				cpar();
				return null;
			}
		}
		return (int*)memory;
	}

	/// <summary>
	/// The default Result value only selects the copying overload of a. The copied locals pass the
	/// same ranges as CopyRangeDefault.
	/// </summary>
	internal unsafe static int* CopyRangeWithLocal(dEs first, dEs last, int* destination, aNS* buffer)
	{
		dEs end = last;
		dEs begin = first;
		Result tag = default(Result);
		return Module1.a(begin, end, destination, buffer, tag);
	}

	internal unsafe static int* PassBuffer(int* buffer)
	{
		return buffer;
	}

	internal unsafe static int* CopyRangeDefault(dEs first, dEs last, int* destination, aNS* buffer)
	{
		Result tag = default(Result);
		return Module1.a(first, last, destination, buffer, tag);
	}

	internal unsafe static int** SetBufferPointer(int** slot, int* value)
	{
		*slot = value;
		return slot;
	}

	/// <summary>
	/// Subtracts the two stored addresses and shifts right by 2, which counts 4-byte ints. For
	/// example, 0x1010 minus 0x1000 is 16 bytes, giving 4. The shift keeps the sign, so a cursor 16
	/// bytes behind the holder gives -4.
	/// </summary>
	internal unsafe static long CountElementsBetween(dnf* cursor, dnh* holder)
	{
		return ((long)(*(long*)cursor) - (long)(*(long*)holder)) >> 2;
	}

	internal unsafe static long CountHolderElements(dnh* first, dnh* second)
	{
		return ((long)(*(long*)first) - (long)(*(long*)second)) >> 2;
	}

	internal unsafe static void SwapHolders(dnh* first, dnh* second)
	{
	}

	internal unsafe static Result CreateEmptyLocal(dEs* cursor, int** slot)
	{
		Result result = default(Result);
		return result;
	}

	internal unsafe static int* ReadIntPointer(dEs* cursor)
	{
		return *(int**)cursor;
	}

	/// <summary>
	/// Advances by 4 bytes, one int, in place. AdvanceBufferPointer and AdvanceHolderPointer do the
	/// same for dnf and dnh.
	/// </summary>
	internal unsafe static dEs* AdvanceIntPointer(dEs* cursor)
	{
		*(long*)cursor += 4L;
		return cursor;
	}

	internal unsafe static int* ReadBufferPointer(dnf* cursor)
	{
		return *(int**)cursor;
	}

	internal unsafe static dnf* AdvanceBufferPointer(dnf* cursor)
	{
		*(long*)cursor += 4L;
		return cursor;
	}

	internal unsafe static int* ReadHolderPointer(dnh* holder)
	{
		return *(int**)holder;
	}

	internal unsafe static dnh* AdvanceHolderPointer(dnh* holder)
	{
		*(long*)holder += 4L;
		return holder;
	}

	/// <summary>
	/// Both normal paths set flag, including a null target, which writes nothing. NoOpPointerCopy
	/// in the finally block therefore runs only when reading source or writing target throws. ptr
	/// still equals target, so both of its arguments are the same address.
	/// </summary>
	internal unsafe static void StoreWithRollback(aNS* owner, int* target, int* source)
	{
		int* ptr = target;
		bool flag = false;
		try
		{
			if (target == null)
			{
				flag = true;
			}
			else
			{
				*target = *source;
				flag = true;
			}
		}
		finally
		{
			if (!flag)
			{
				Module1.NoOpPointerCopy((void*)ptr, (void*)target);
			}
		}
	}

	internal unsafe static void ReleaseInts(aNS* owner, int* value)
	{
	}

	/// <summary>
	/// Same store pattern as StoreWithRollback for an aIT owner; owner is not read.
	/// </summary>
	internal unsafe static void StoreWithRollbackIter(aIT* owner, int* target, int* source)
	{
		int* ptr = target;
		bool flag = false;
		try
		{
			if (target == null)
			{
				flag = true;
			}
			else
			{
				*target = *source;
				flag = true;
			}
		}
		finally
		{
			if (!flag)
			{
				Module1.NoOpPointerCopy((void*)ptr, (void*)target);
			}
		}
	}

	internal unsafe static void ReleaseIterInts(aIT* owner, int* value)
	{
	}

	/// <summary>
	/// Same store pattern again; only the owner type differs.
	/// </summary>
	internal unsafe static void StoreWithRollbackAlt(aIT* owner, int* target, int* source)
	{
		int* ptr = target;
		bool flag = false;
		try
		{
			if (target == null)
			{
				flag = true;
			}
			else
			{
				*target = *source;
				flag = true;
			}
		}
		finally
		{
			if (!flag)
			{
				Module1.NoOpPointerCopy((void*)ptr, (void*)target);
			}
		}
	}

	internal unsafe static void ReleaseAltInts(aIT* owner, int* value)
	{
	}

	/// <summary>
	/// Compares the stored addresses, not the ints they point to.
	/// </summary>
	internal unsafe static bool AreHoldersEqual(dnh* first, dnh* second)
	{
		return *(long*)first == *(long*)second;
	}

	internal unsafe static void MarkInitializedAlt()
	{
		cxyg();
		gxn = true;
	}

	internal static void CopyTertiaryState()
	{
		bvqu = bvux;
	}

	internal static void CopySecondaryAlt()
	{
		bvod = bvtz;
	}

	internal unsafe static void LoadAltSnapshot()
	{
		bweh = *(long*)cnuw;
	}

	/// <summary>
	/// giv holds whatever InitAndReturnTrueAfterCleanup returns.
	/// </summary>
	internal static void InitializeGiv()
	{
		giv = InitAndReturnTrueAfterCleanup();
	}

	internal unsafe static void CloseDFy(dFy* view)
	{
		cozj((NorritixNativeHandle*)view);
	}

	internal unsafe static void CloseDFA(dFA* view)
	{
		cozj((NorritixNativeHandle*)view);
	}

	internal unsafe static NativeControlList* CreateAvpAlt()
	{
		return csjq();
	}

	/// <summary>
	/// csju runs on value viewed as a dFu before d runs on it. The order keeps csju from seeing
	/// memory after d has processed it.
	/// </summary>
	internal unsafe static void DisposeDFx(dFx* value)
	{
		csju((dFu*)value);
		d(value);
	}

	internal unsafe static CursorRecord* GetAvqAlt(dFz* value)
	{
		return cyer();
	}

	internal unsafe static NativeControlList* CreateAvpOther()
	{
		return csjh();
	}

	internal unsafe static int LoadPhaseAdaptorView(dFy* view, uint message, Descriptor* descriptor, NorritixNativeHandle* parent, int flags)
	{
		return Module1.a(view, typeof(PhaseAdaptorView), message, descriptor, parent, flags);
	}

	internal unsafe static int LoadPhaseAdapterEqv(dFA* view, uint message, Descriptor* descriptor, NorritixNativeHandle* parent, int flags)
	{
		return Module1.a(view, typeof(PhaseAdapterEqvLoad), message, descriptor, parent, flags);
	}

	internal unsafe static void MarkInitializedThird()
	{
		cxyg();
		gxn = true;
	}

	internal static void CopyThirdState()
	{
		bwsu = bwwv;
	}

	internal static void CopyFourthState()
	{
		bwqr = bwvx;
	}

	internal unsafe static void LoadFourthSnapshot()
	{
		bxfv = *(long*)cnuw;
	}

	/// <summary>
	/// Builds spreadsheet column letters by repeated division by 26, prepending 'A' + remainder
	/// each step. Example: 3 gives "D", 27 gives "AB". Negative input skips the loop and
	/// yields an empty string.
	/// </summary>
	internal static string ToColumnLetters(int column)
	{
		StringBuilder stringBuilder = new StringBuilder();
		// The +1 turns the zero-based column into a one-based count. column = int.MaxValue
		// overflows to int.MinValue, which also skips the loop and gives an empty string.
		int num = column + 1;
		if (0 < num)
		{
			int num2;
			do
			{
				// Trace for column 27: num 28 gives num2 = 1 and char 27 - 26 + 65 = 'B'. num 1
				// then gives num2 = 0 and 'A'. Prepending each letter yields "AB".
				num2 = (num - 1) / 26;
				// The remainder 0..25 maps to 'A'..'Z'. The minus-one adjustment makes the
				// digits run from 1, so 0 gives "A" and 26 gives "AA".
				stringBuilder.Insert(0, (char)(num - 1 - num2 * 26 + 65));
				num = num2;
			}
			while (0 < num);
		}
		return stringBuilder.ToString();
	}

	internal static string FormatCellReference(int row, int column)
	{
		// The column is zero-based but the row is printed as given, so (5, 0) gives "A5".
		return string.Format("{0}{1}", Module1.ToColumnLetters(column), row);
	}

	internal static string FormatCellRange(int row, int column, int rowOffset, int columnOffset)
	{
		// Offsets are added to the start cell for the end cell: (5, 0, 2, 1) gives "A5:B7".
		return string.Format("{0}:{1}", Module1.FormatCellReference(row, column), Module1.FormatCellReference(row + rowOffset, column + columnOffset));
	}

	internal unsafe static void MarkInitializedFifth()
	{
		cxyg();
		gxn = true;
	}

	internal unsafe static void LoadFifthSnapshot()
	{
		bxlw = *(long*)cnuw;
	}

	internal unsafe static dnF* GetSixteenByteItem(dnH* table, ulong index)
	{
		// The first 8 bytes of table hold the array base. Item index is at base + index * 16, so
		// index 3 is 48 bytes in. The caller must keep index within the array.
		return (dnF*)((long)(index * 16UL) + *(long*)table);
	}

	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal unsafe static dFC* AllocateHandle(dFC* handle)
	{
		// GCHandle.Alloc(null) makes a Normal handle with no target and stores its value in the
		// first 8 bytes of handle. SetReportExporter fills in the target later, and FreeHandle
		// must release it.
		IntPtr intPtr = GCHandle.ToIntPtr(GCHandle.Alloc(null));
		*(void**)handle = intPtr.ToPointer();
		return handle;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void FreeHandle(dFC* handle)
	{
		// After Free, the slot is zeroed, so a later GetReportExporter on it reaches
		// GCHandle.FromIntPtr with zero and throws instead of using a freed handle.
		IntPtr intPtr = (IntPtr)(*(long*)handle);
		GCHandle gchandle = (GCHandle)intPtr;
		gchandle.Free();
		*(long*)handle = 0L;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static dFC* SetReportExporter(dFC* handle, CManagedSSMReportExporter exporter)
	{
		// Replaces the target of the existing handle, so the value stored in the slot stays the
		// same. A Normal handle keeps exporter alive until FreeHandle.
		IntPtr intPtr = (IntPtr)(*(long*)handle);
		GCHandle gchandle = (GCHandle)intPtr;
		gchandle.Target = exporter;
		return handle;
	}

	[SecuritySafeCritical]
	internal unsafe static CManagedSSMReportExporter GetReportExporter(dFC* handle)
	{
		return (CManagedSSMReportExporter)GCHandle.FromIntPtr((IntPtr)(*(long*)handle)).Target;
	}

	internal unsafe static dnN* GetFiftySixByteItem(dnP* table, ulong index)
	{
		// Same layout as GetSixteenByteItem with 56-byte items: index 2 is 112 bytes past the
		// base.
		return (dnN*)((long)(index * 56UL) + *(long*)table);
	}

	internal unsafe static void MarkInitializedSixth()
	{
		cxyg();
		gxn = true;
	}

	internal unsafe static ArrayTag* GetNullOs(Ot* owner)
	{
		return null;
	}

	internal static void CopySeventhState()
	{
		bxyj = bydb;
	}

	internal static void CopyEighthState()
	{
		bxub = bycd;
	}

	internal unsafe static void ReleaseAaO(NativeScalarRef* scalar)
	{
	}

	internal unsafe static void LoadNinthSnapshot()
	{
		byow = *(long*)cnuw;
	}

	internal unsafe static ItemState* ResolveCpe(Block168B* block)
	{
		return csnk(block);
	}

	internal unsafe static bool HasValue(cRh* reference)
	{
		// True when the first 8 bytes are non-zero; the pointee is not checked.
		return 0L != *(long*)reference;
	}

	internal unsafe static ApKRef* GetApKFromCRh(cRh* reference)
	{
		return *(ApKRef**)reference;
	}

	internal unsafe static ApKRef* GetApKFromCRi(CRiRef* reference)
	{
		return *(ApKRef**)reference;
	}

	internal unsafe static ApKRef* GetApKAlt(CRiRef* reference)
	{
		return *(ApKRef**)reference;
	}

	internal unsafe static ApKRef* GetApKOther(CRiRef* reference)
	{
		return *(ApKRef**)reference;
	}

	internal unsafe static void CloseBJT(bJT* value)
	{
		b((NativeBufferHeader*)value);
	}

	internal unsafe static void CloseCVg(cVg* value)
	{
		b((NativeSlotArray32*)value);
	}

	internal unsafe static void FreeBBzA(cVZ.a* value)
	{
	}

	internal unsafe static void ReleaseAmL(amL* value)
	{
	}

	internal unsafe static void FinishAmL(amL* value)
	{
	}

	internal unsafe static void* ReleaseWithFlag(LC* value, uint flags)
	{
		// csjz always runs. The lowest bit of flags, value 1, decides whether csjx also frees the
		// memory. The same pointer is returned either way, so it must not be used after a call
		// with that bit set.
		csjz(value);
		if ((flags & 1U) != 0U)
		{
			csjx((void*)value);
		}
		return (void*)value;
	}

	internal unsafe static int GetCodeDGJ(dGJ* value)
	{
		return 5631;
	}

	internal unsafe static void SetOptionsDGJ(dGJ* value, NativeOwner* owner)
	{
	}

	internal unsafe static NorritixNativeHandle* GetNullJV(dGJ* value)
	{
		return null;
	}

	internal unsafe static void ApplyDGJ(dGJ* value, void* data, ItemRef4* item)
	{
	}

	internal unsafe static void SetDGJLevel(dGJ* value, int level)
	{
	}

	internal unsafe static int GetDGJFlag(dGJ* value)
	{
		return 0;
	}

	internal unsafe static int GetDGJCount(dGJ* value)
	{
		return 0;
	}

	internal unsafe static Element* GetNullAacA(dGJ* value)
	{
		return null;
	}

	internal unsafe static Element* GetNullAacB(dGJ* value)
	{
		return null;
	}

	internal unsafe static void SetBHCLevel(ItemList* list, int level)
	{
	}

	internal unsafe static int GetCodeCUR(NativeFlags2* flags)
	{
		return 5634;
	}

	internal unsafe static int GetCUROne(NativeFlags2* flags)
	{
		return 1;
	}

	internal unsafe static int CountCUR(NativeFlags2* flags)
	{
		return Module1.dm((BlockRef*)flags);
	}

	internal unsafe static int GetCURUnit(NativeFlags2* flags)
	{
		return 1;
	}

	internal unsafe static int GetCURZero(NativeFlags2* flags)
	{
		return 0;
	}

	internal unsafe static int GetCURNone(NativeFlags2* flags)
	{
		return 0;
	}

	internal unsafe static bool IsCURValid(NativeFlags2* flags)
	{
		return true;
	}

	internal unsafe static bool IsCURReady(NativeFlags2* flags)
	{
		return true;
	}

	internal unsafe static void SetCURFlag(NativeFlags2* flags, bool enabled)
	{
		// dabk runs before csmx. enabled is then turned into 1 or 0 for csmx.
		Module1.dabk((BlockRef*)flags, enabled);
		bool flag = enabled;
		int num;
		if (!flag)
		{
			num = 0;
		}
		else
		{
			num = 1;
		}
		int num2 = num;
		Module1.csmx(flags, num2);
	}

	internal unsafe static BlockRef* CastCURToZV(NativeFlags2* flags, Element* element)
	{
		return (BlockRef*)flags;
	}

	internal unsafe static int GetCUTState(cUT* value)
	{
		return 1;
	}

	internal unsafe static long GetCUTValue(cUT* value)
	{
		return cpxh((CursorState*)value);
	}

	internal unsafe static int GetCodeDGL(dGL* value)
	{
		return 5673;
	}

	internal unsafe static int GetDGLUnit(dGL* value)
	{
		return 1;
	}

	internal unsafe static int CountDGL(dGL* value)
	{
		return Module1.dm((BlockRef*)value);
	}

	internal unsafe static int GetDGLOne(dGL* value)
	{
		return 1;
	}

	internal unsafe static int GetDGLZero(dGL* value)
	{
		return 0;
	}

	internal unsafe static int GetDGLNone(dGL* value)
	{
		return 0;
	}

	internal unsafe static bool IsDGLValid(dGL* value)
	{
		return true;
	}

	internal unsafe static int EvaluateDGL(dGL* value, float level, ItemRef4* item)
	{
		return 0;
	}

	internal unsafe static bool IsDGLEmpty(dGL* value)
	{
		return false;
	}

	internal unsafe static void SetDGLFlag(dGL* value, bool enabled)
	{
		// Same order as SetCURFlag, with csqx taking the 0 or 1 value and false.
		Module1.dabk((BlockRef*)value, enabled);
		bool flag = enabled;
		int num;
		if (!flag)
		{
			num = 0;
		}
		else
		{
			num = 1;
		}
		int num2 = num;
		Module1.csqx(value, num2, false);
	}

	internal unsafe static BlockRef* CastDGLToZV(dGL* value, Element* element)
	{
		return (BlockRef*)value;
	}

	internal unsafe static bool TryDGLAccess(dGL* value, Element* element, bsF* access, int mode)
	{
		return false;
	}

	internal unsafe static int GetCodeDGM(DelegateCell* cell)
	{
		return 5673;
	}

	internal unsafe static bool IsDGMValid(DelegateCell* cell)
	{
		return true;
	}

	internal unsafe static int CountDGM(DelegateCell* cell)
	{
		return Module1.dm((BlockRef*)cell);
	}

	internal unsafe static int GetDGYValue(dGY* value)
	{
		// Passes 205 as the second argument of cpsu.
		return Module1.cpsu((BlockRef*)value, 205);
	}

	internal unsafe static int GetDGYCode(dGY* value)
	{
		return 5641;
	}

	internal unsafe static int GetDGYUnit(dGY* value)
	{
		return 1;
	}

	internal unsafe static double ReadDouble(DHlRef* reference)
	{
		return *(double*)reference;
	}

	internal static uint GetMouseModifiers(MouseEventArgs e, System.Windows.Forms.Keys modifiers)
	{
		uint num = 0U;
		uint num2;
		// Builds the mask in the Win32 MK_ layout: left 1, right 2, Shift 4, Control 8, middle 16,
		// XButton1 32, XButton2 64.
		if ((e.Button & MouseButtons.Left) == MouseButtons.None)
		{
			num2 = num;
		}
		else
		{
			num2 = 1U;
		}
		num = num2;
		if ((e.Button & MouseButtons.Middle) != MouseButtons.None)
		{
			num |= 16U;
		}
		if ((e.Button & MouseButtons.Right) != MouseButtons.None)
		{
			num |= 2U;
		}
		if ((e.Button & MouseButtons.XButton1) != MouseButtons.None)
		{
			num |= 32U;
		}
		if ((e.Button & MouseButtons.XButton2) != MouseButtons.None)
		{
			num |= 64U;
		}
		// Control counts when it is in modifiers or when GetKeyState for virtual key 17 is
		// negative, meaning the key is down now. Left button plus Shift therefore gives 1 | 4 = 5.
		if ((modifiers & System.Windows.Forms.Keys.Control) != System.Windows.Forms.Keys.None || Module1.GetKeyState(17) < 0)
		{
			num |= 8U;
		}
		if ((modifiers & System.Windows.Forms.Keys.Shift) != System.Windows.Forms.Keys.None || Module1.GetKeyState(16) < 0)
		{
			num |= 4U;
		}
		return num;
	}

	internal unsafe static void RegisterCallback2()
	{
		// Passes the address of esL to a as an unmanaged function pointer.
		Module1.a((delegate*<void>)(&esL));
	}

	internal unsafe static bool IsDobReady(dob* value)
	{
		return true;
	}

	internal static void ClearAutoStarGraphCache()
	{
		AutoStarTCCGraph.ClearSavedAutoStarGraphProperties();
	}

	internal unsafe static void* ReleaseDHw(dHw* value, uint flags)
	{
		// ddxg runs first. The block is deleted only when the lowest flag bit is set, and the
		// returned pointer is then no longer valid.
		Module1.ddxg(value);
		if ((flags & 1U) != 0U)
		{
			delete((void*)value);
		}
		return (void*)value;
	}

	internal unsafe static AutoStarPathElement FindAutoStarElement(dHx* owner, AutoStarPdZone zone, uint high, uint low)
	{
		// Only an explicit DBID is looked up in zone; otherwise the result is null without
		// searching. owner is not read.
		DBID dbid = new DBID(high, low);
		if (dbid.IsExplicit())
		{
			return ((AutoStarBaseZone)zone).Find(dbid);
		}
		return null;
	}

	internal unsafe static dHz* CreateDHx(bool flag)
	{
		// Allocates 112 bytes and initializes them through a. If a throws, constructed stays false
		// and the finally block deletes the block before the exception continues. If @new returns
		// null, a is not called and null is returned.
		dHx* ptr = (dHx*)@new(112UL);
		bool constructed = false;
		dHx* result;
		try
		{
			if (ptr != null)
			{
				result = Module1.a(ptr, flag);
				constructed = true;
			}
			else
			{
				result = null;
				constructed = true;
			}
		}
		finally
		{
			if (!constructed)
			{
				delete((void*)ptr);
			}
		}
		return (dHz*)result;
	}

	internal unsafe static void* ReleaseDHxHandle(dHx* value, uint flags)
	{
		// This is the teardown paired with CreateDHx: d runs first, then delete when the lowest
		// flag bit is set.
		Module1.d(value);
		if ((flags & 1U) != 0U)
		{
			delete((void*)value);
		}
		return (void*)value;
	}

	internal unsafe static dHI* CreateDHH()
	{
		// Same guarded construction as CreateDHx for a 16-byte dHH. The result is cast to dHI* on
		// return.
		dHH* ptr = (dHH*)@new(16UL);
		bool constructed = false;
		dHH* result;
		try
		{
			if (ptr != null)
			{
				result = Module1.a(ptr);
				constructed = true;
			}
			else
			{
				result = null;
				constructed = true;
			}
		}
		finally
		{
			if (!constructed)
			{
				delete((void*)ptr);
			}
		}
		return (dHI*)result;
	}

	internal unsafe static void* ReleaseDHH(dHH* value, uint flags)
	{
		// Paired with CreateDHH: ddxw runs, then the block is deleted only when the lowest flag
		// bit is set.
		Module1.ddxw(value);
		if ((flags & 1U) != 0U)
		{
			delete((void*)value);
		}
		return (void*)value;
	}
}

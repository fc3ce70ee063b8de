/*
 * Low-level helpers that connect native memory to managed objects and support native string,
 * vector and allocator operations. Several root-slot families store a GCHandle's IntPtr in the
 * first 8 bytes of a native struct. A Construct call allocates the handle, Assign retargets it,
 * Get or Dereference cast the target back to its managed type, and Destroy frees it and zeroes the
 * slot, so calls must follow that order. Allocation helpers scale a count to bytes (2 per wide
 * char, 1 per narrow char, 32 per string element), return null for a zero count and call hll when
 * memory is refused. Factory functions allocate a fixed-size block, run an initialiser and free
 * the block if that initialiser throws, while checked arithmetic helpers return 0 with the result
 * written or a fixed error code with it untouched.
 */
using System;

internal partial class Module1
{
  /// <summary>
  /// Tears the object down through ehk, then frees its memory only when bit 0 of A_0 is set. With
  /// A_0 = 1 the block is released; with A_0 = 0 the object is torn down but its storage is left to
  /// the caller. The same pointer is returned in both cases.
  /// </summary>
  internal unsafe static void* CableSizingWrapper_ScalarDeletingDestructor(CableSizingWrapper* c, uint A_0)
  {
    ehk(c);
    if ((1u & A_0) != 0)
    {
      @delete(c);
    }
    return c;
  }

  /// <summary>
  /// Allocates a normal GCHandle with no target and stores its IntPtr as a 64-bit value in the
  /// first 8 bytes of c. Every other CableSizingRoot_ method reads that slot back, so this or the
  /// overload taking t must run before Get, Assign or Destroy. The handle keeps any later target
  /// reachable until CableSizingRoot_Destroy frees it.
  /// </summary>
  [global::System.Security.SecuritySafeCritical]
  [global::System.Diagnostics.DebuggerStepThrough]
  internal unsafe static ba* CableSizingRoot_Construct(ba* c)
  {
    global::System.IntPtr intPtr = (global::System.IntPtr)global::System.Runtime.InteropServices.GCHandle.Alloc((object)null);
    *(long*)c = (long)intPtr.ToPointer();
    return c;
  }

  /// <summary>
  /// Works like the parameterless constructor, but the new handle starts out pointing at t, so t
  /// stays reachable from native memory from this point on.
  /// </summary>
  internal unsafe static ba* CableSizingRoot_Construct(ba* c, global::ObveRio.CableSizingAccessor t)
  {
    global::System.IntPtr intPtr = (global::System.IntPtr)global::System.Runtime.InteropServices.GCHandle.Alloc((object)t);
    *(long*)c = (long)intPtr.ToPointer();
    return c;
  }

  /// <summary>
  /// Rebuilds the GCHandle from the stored 64-bit value, frees it, then zeroes the slot. Each
  /// handle must be freed exactly once, and after this call the slot holds 0 and must be
  /// constructed again before any other CableSizingRoot_ call reads it.
  /// </summary>
  [global::System.Security.SecurityCritical]
  [global::System.Diagnostics.DebuggerStepThrough]
  internal unsafe static void CableSizingRoot_Destroy(ba* c)
  {
    global::System.IntPtr handle = new global::System.IntPtr(*(long*)c);
    global::System.Runtime.InteropServices.GCHandle gcHandle = (global::System.Runtime.InteropServices.GCHandle)handle;
    gcHandle.Free();
    *(long*)c = 0L;
  }

  /// <summary>
  /// Retargets the existing handle instead of allocating a new one, so no extra handle is created
  /// and the previous target becomes collectable once nothing else references it. Passing null
  /// clears the target but keeps the handle allocated.
  /// </summary>
  [global::System.Security.SecurityCritical]
  [global::System.Diagnostics.DebuggerStepThrough]
  internal unsafe static ba* CableSizingRoot_Assign(ba* c, global::ObveRio.CableSizingAccessor t)
  {
    global::System.IntPtr handle = new global::System.IntPtr(*(long*)c);
    global::System.Runtime.InteropServices.GCHandle gcHandle = (global::System.Runtime.InteropServices.GCHandle)handle;
    gcHandle.Target = t;
    return c;
  }

  /// <summary>
  /// Copies the target of r's handle into c's handle. The two slots keep separate handles that now
  /// point at the same object, so each must still be destroyed on its own. Because r is read before
  /// c is touched, c and r may be the same slot.
  /// </summary>
  internal unsafe static ba* CableSizingRoot_Assign(ba* c, ba* r)
  {
    global::System.IntPtr intPtr;
    global::ObveRio.CableSizingAccessor t = CableSizingRoot_Get(r);
    intPtr = new global::System.IntPtr(*(long*)c);
    global::System.Runtime.InteropServices.GCHandle gcHandle = (global::System.Runtime.InteropServices.GCHandle)intPtr;
    gcHandle.Target = t;
    return c;
  }

  /// <summary>
  /// Reads the target back through the stored handle. A null target yields null, and a target of
  /// another type makes the cast throw InvalidCastException.
  /// </summary>
  [global::System.Security.SecuritySafeCritical]
  internal unsafe static global::ObveRio.CableSizingAccessor CableSizingRoot_Dereference(ba* c)
  {
    global::System.IntPtr handle = new global::System.IntPtr(*(long*)c);
    global::System.Runtime.InteropServices.GCHandle gcHandle = (global::System.Runtime.InteropServices.GCHandle)handle;
    return (global::ObveRio.CableSizingAccessor)gcHandle.Target;
  }

  /// <summary>
  /// Performs the same lookup as CableSizingRoot_Dereference, with the same null and cast
  /// behaviour.
  /// </summary>
  [global::System.Security.SecuritySafeCritical]
  internal unsafe static global::ObveRio.CableSizingAccessor CableSizingRoot_Get(ba* c)
  {
    global::System.IntPtr handle = new global::System.IntPtr(*(long*)c);
    global::System.Runtime.InteropServices.GCHandle gcHandle = (global::System.Runtime.InteropServices.GCHandle)handle;
    return (global::ObveRio.CableSizingAccessor)gcHandle.Target;
  }

  /// <summary>
  /// Allocates a 48-byte block and lets ehv initialise it from the entry table, count and owner.
  /// The flag is set only after ehv returns, so if ehv throws, the finally block frees the block
  /// before the exception propagates and no half-built object is left behind. A null allocation
  /// skips initialisation and returns null.
  /// </summary>
  internal unsafe static IConfigDefaults* CreateConfigDefaults(CDefaultData* ConfigEntries, int nEntries, IUseDefaults* Owner)
  {
    CConfigDefaults* ptr = (CConfigDefaults*)global::Module1.@new(48uL);
    bool flag = false;
    CConfigDefaults* result;
    try
    {
      if (ptr != null)
      {
        result = ehv(ptr, ConfigEntries, nEntries, Owner);
      }
      else
      {
        result = null;
      }
      flag = true;
    }
    finally
    {
      if (!flag)
      {
        @delete(ptr);
      }
    }
    return (IConfigDefaults*)result;
  }

  /// <summary>
  /// Tears down the string by calling eiz on the same pointer viewed as ATL.bs; the memory holding
  /// c itself is not released here.
  /// </summary>
  internal unsafe static void CAtlString_Destruct(ATL.br* c)
  {
    eiz((ATL.bs*)c);
  }

  /// <summary>
  /// The string object holds its character pointer in its first 8 bytes, so this returns that
  /// pointer directly without copying any text.
  /// </summary>
  internal unsafe static char* SimpleString_GetString(ATL.bs* c)
  {
    return (char*)*(long*)c;
  }

  /// <summary>
  /// Calls ejc with true and 0 to tear down the string's storage; the string element destroy
  /// helpers further down make the same call.
  /// </summary>
  internal unsafe static void StdString_Destruct(std.bq* c)
  {
    ejc(c, true, 0uL);
  }

  /// <summary>
  /// ConfigRoot_ uses the same handle-slot layout as CableSizingRoot_ with a TalreRix target:
  /// construct with a null target, then Assign and Get, and finally Destroy.
  /// </summary>
  [global::System.Security.SecuritySafeCritical]
  [global::System.Diagnostics.DebuggerStepThrough]
  internal unsafe static bt* ConfigRoot_Construct(bt* c)
  {
    global::System.IntPtr intPtr = (global::System.IntPtr)global::System.Runtime.InteropServices.GCHandle.Alloc((object)null);
    *(long*)c = (long)intPtr.ToPointer();
    return c;
  }

  [global::System.Security.SecurityCritical]
  [global::System.Diagnostics.DebuggerStepThrough]
  internal unsafe static void ConfigRoot_Destroy(bt* c)
  {
    global::System.IntPtr handle = new global::System.IntPtr(*(long*)c);
    global::System.Runtime.InteropServices.GCHandle gcHandle = (global::System.Runtime.InteropServices.GCHandle)handle;
    gcHandle.Free();
    *(long*)c = 0L;
  }

  /// <summary>
  /// Retargets the handle in place; the slot must already hold a live handle from
  /// ConfigRoot_Construct.
  /// </summary>
  [global::System.Security.SecurityCritical]
  [global::System.Diagnostics.DebuggerStepThrough]
  internal unsafe static bt* ConfigRoot_Assign(bt* c, global::TalreRix.TalreRix t)
  {
    global::System.IntPtr handle = new global::System.IntPtr(*(long*)c);
    global::System.Runtime.InteropServices.GCHandle gcHandle = (global::System.Runtime.InteropServices.GCHandle)handle;
    gcHandle.Target = t;
    return c;
  }

  /// <summary>
  /// Returns null when no target has been assigned since construction.
  /// </summary>
  [global::System.Security.SecuritySafeCritical]
  internal unsafe static global::TalreRix.TalreRix ConfigRoot_Get(bt* c)
  {
    global::System.IntPtr handle = new global::System.IntPtr(*(long*)c);
    global::System.Runtime.InteropServices.GCHandle gcHandle = (global::System.Runtime.InteropServices.GCHandle)handle;
    return (global::TalreRix.TalreRix)gcHandle.Target;
  }

  /// <summary>
  /// Allocates a handle with a null target in the first 8 bytes of c; GcRoot_Destroy is the
  /// matching release and zeroes the slot.
  /// </summary>
  [global::System.Security.SecuritySafeCritical]
  [global::System.Diagnostics.DebuggerStepThrough]
  internal unsafe static bu* GcRoot_Construct(bu* c)
  {
    global::System.IntPtr intPtr = (global::System.IntPtr)global::System.Runtime.InteropServices.GCHandle.Alloc((object)null);
    *(long*)c = (long)intPtr.ToPointer();
    return c;
  }

  [global::System.Security.SecurityCritical]
  [global::System.Diagnostics.DebuggerStepThrough]
  internal unsafe static void GcRoot_Destroy(bu* c)
  {
    global::System.IntPtr handle = new global::System.IntPtr(*(long*)c);
    global::System.Runtime.InteropServices.GCHandle gcHandle = (global::System.Runtime.InteropServices.GCHandle)handle;
    gcHandle.Free();
    *(long*)c = 0L;
  }

  /// <summary>
  /// The allocator construct, rebind, select and copy helpers return one of their arguments
  /// unchanged and read nothing from it, so no allocator state is involved in these calls.
  /// </summary>
  internal unsafe static std.bv* CharAllocator_Construct(std.bv* c)
  {
    return c;
  }

  internal unsafe static std.bx* CharAllocator_Rebind(std.bw* c, std.bx* d)
  {
    return d;
  }

  /// <summary>
  /// The header record sits 24 bytes before the character buffer: if the stored buffer pointer is
  /// P, the data block starts at P - 24. This holds only for a string whose buffer was set up with
  /// that header in front of it.
  /// </summary>
  internal unsafe static ATL.CStringData* SimpleString_GetData(ATL.bs* c)
  {
    return (ATL.CStringData*)(*(long*)c - 24L);
  }

  internal unsafe static std.bx* CharPtrAllocator_Construct(std.bx* c)
  {
    return c;
  }

  internal unsafe static void CharPtrAllocator_Deallocate(std.bx* c, char* _Ptr, ulong _Count)
  {
    @delete(_Ptr);
  }

  internal unsafe static void CharAllocator_Deallocate(std.bv* c, char* _Ptr, ulong __unnamed001)
  {
    @delete(_Ptr);
  }

  /// <summary>
  /// One below CharAllocator_MaxSize, that is 9223372036854775807 - 1.
  /// </summary>
  internal unsafe static ulong StdString_MaxSize(std.bq* c)
  {
    return 9223372036854775806uL;
  }

  /// <summary>
  /// Returns null without allocating for a zero count. Counts up to 9223372036854775807 are scaled
  /// by 2 bytes per char; the largest request, 18446744073709551614 bytes, still fits in a ulong. A
  /// larger count leaves result null. Any null result calls hll and returns null. Example: _Count =
  /// 10 requests 20 bytes.
  /// </summary>
  internal unsafe static char* CharPtrAllocator_Allocate(std.bx* c, ulong _Count)
  {
    void* result = null;
    if (0 != _Count)
    {
      if (_Count <= 9223372036854775807uL)
      {
        result = global::Module1.@new(_Count * 2uL);
      }
      if (result == null)
      {
        hll();
        return null;
      }
    }
    return (char*)result;
  }

  /// <summary>
  /// Matches the count limit checked in CharPtrAllocator_Allocate.
  /// </summary>
  internal unsafe static ulong CharPtrAllocator_MaxSize(std.bx* c)
  {
    return 9223372036854775807uL;
  }

  /// <summary>
  /// Same zero, limit and failure handling as CharPtrAllocator_Allocate, for the plain char
  /// allocator type.
  /// </summary>
  internal unsafe static char* CharAllocator_Allocate(std.bv* c, ulong _Count)
  {
    void* result = null;
    if (0 != _Count)
    {
      if (_Count <= 9223372036854775807uL)
      {
        result = global::Module1.@new(_Count * 2uL);
      }
      if (result == null)
      {
        hll();
        return null;
      }
    }
    return (char*)result;
  }

  internal unsafe static ulong CharAllocatorTraits_MaxSize(std.bv* _Al)
  {
    return 9223372036854775807uL;
  }

  internal unsafe static ulong CharAllocator_MaxSize(std.bv* c)
  {
    return 9223372036854775807uL;
  }

  /// <summary>
  /// The forward helpers return their argument untouched and do no other work.
  /// </summary>
  internal unsafe static std.bq* ForwardString(std.bq* _Arg)
  {
    return _Arg;
  }

  internal unsafe static void CharPtrAllocator_ConstructElement(std.bx* c, char** _Ptr, char** d)
  {
    char** ptr = _Ptr;
    bool flag = false;
    try
    {
      if (_Ptr == null)
      {
        flag = true;
      }
      else
      {
        *_Ptr = *d;
        flag = true;
      }
    }
    finally
    {
      if (!flag)
      {
        @delete(ptr, _Ptr);
      }
    }
  }

  /// <summary>
  /// Destroying a char pointer slot needs no work, so the body is empty.
  /// </summary>
  internal unsafe static void CharPtrAllocator_DestroyElement(std.bx* c, char** _Ptr)
  {
  }

  internal unsafe static char* ForwardChar(char* _Val)
  {
    return _Val;
  }

  /// <summary>
  /// Same size check and failure path as CharAllocator_Allocate; the second parameter is never read
  /// and only distinguishes this overload by type.
  /// </summary>
  internal unsafe static char* AllocateChars(ulong _Count, char* __unnamed001)
  {
    void* result = null;
    if (0 != _Count)
    {
      if (_Count <= 9223372036854775807uL)
      {
        result = global::Module1.@new(_Count * 2uL);
      }
      if (result == null)
      {
        hll();
        return null;
      }
    }
    return (char*)result;
  }

  internal unsafe static char** ForwardCharPointer(char** _Arg)
  {
    return _Arg;
  }

  internal unsafe static void CharAllocatorTraits_ConstructElement(std.bv* _Al, char** _Ptr, char** c)
  {
    char** ptr = _Ptr;
    bool flag = false;
    try
    {
      if (_Ptr == null)
      {
        flag = true;
      }
      else
      {
        *_Ptr = *c;
        flag = true;
      }
    }
    finally
    {
      if (!flag)
      {
        @delete(ptr, _Ptr);
      }
    }
  }

  internal unsafe static void CharAllocatorTraits_DestroyElement(std.bv* _Al, char** _Ptr)
  {
  }

  internal unsafe static void CharAllocator_ConstructElement(std.bv* c, char** _Ptr, char** d)
  {
    char** ptr = _Ptr;
    bool flag = false;
    try
    {
      if (_Ptr == null)
      {
        flag = true;
      }
      else
      {
        *_Ptr = *d;
        flag = true;
      }
    }
    finally
    {
      if (!flag)
      {
        @delete(ptr, _Ptr);
      }
    }
  }

  internal unsafe static void CharAllocator_DestroyElement(std.bv* c, char** _Ptr)
  {
  }

  internal unsafe static void @delete(void* A_0, void* A_1)
  {
  }

  /// <summary>
  /// Placement new: returns the given address without allocating and ignores the size argument.
  /// </summary>
  internal unsafe static void* @new(ulong __unnamed000, void* _Where)
  {
    return _Where;
  }

  internal unsafe static void CharTraits_Assign(char* _Left, char* _Right)
  {
    *_Left = *_Right;
  }

  /// <summary>
  /// Converts a char count to bytes for memmove, so 5 chars move 10 bytes. memmove copies correctly
  /// even when source and destination overlap.
  /// </summary>
  internal unsafe static char* wmemmove(char* _S1, char* _S2, ulong _N)
  {
    return (char*)global::Module1.memmove(_S1, _S2, _N * 2uL);
  }

  /// <summary>
  /// A zero count returns the destination without calling memmove. Otherwise _Count chars are moved
  /// as _Count * 2 bytes, with overlap allowed.
  /// </summary>
  internal unsafe static char* CharTraits_Move(char* _First1, char* _First2, ulong _Count)
  {
    char* result;
    if (0uL == _Count)
    {
      result = _First1;
    }
    else
    {
      result = (char*)global::Module1.memmove(_First1, _First2, _Count * 2uL);
    }
    return result;
  }

  /// <summary>
  /// Categories are compared by address, so two distinct category objects are never equal even if
  /// they describe the same errors.
  /// </summary>
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
  internal unsafe static bool ErrorCategory_Equals(std.error_category* c, std.error_category* _Right)
  {
    return c == _Right;
  }

  /// <summary>
  /// The code value is the int held in the first 4 bytes of the object.
  /// </summary>
  internal unsafe static int ErrorCode_Value(std.error_code* c)
  {
    return *(int*)c;
  }

  internal unsafe static int ErrorCondition_Value(std.error_condition* c)
  {
    return *(int*)c;
  }

  /// <summary>
  /// This and the next two destructors pass the object to hlv viewed as std.exception, with no
  /// pointer adjustment, so that base part is taken to start at the object's own address.
  /// </summary>
  internal unsafe static void SystemErrorBase_Destruct(std._System_error* c)
  {
    hlv((std.exception*)c);
  }

  internal unsafe static void SystemError_Destruct(std.system_error* c)
  {
    hlv((std.exception*)c);
  }

  internal unsafe static void IosFailure_Destruct(std.ios_base.failure* c)
  {
    hlv((std.exception*)c);
  }

  /// <summary>
  /// Same destroy-then-maybe-free pattern as CableSizingWrapper_ScalarDeletingDestructor, with emf
  /// doing the teardown.
  /// </summary>
  internal unsafe static void* RegExWrapper_ScalarDeletingDestructor(CRegExWrapper* c, uint A_0)
  {
    emf(c);
    if ((1u & A_0) != 0)
    {
      @delete(c);
    }
    return c;
  }

  internal unsafe static void NarrowString_Destruct(std.dj* c)
  {
    emy(c, true, 0uL);
  }

  /// <summary>
  /// end copies from strSrc into c; returning c allows assignments to be chained.
  /// </summary>
  internal unsafe static ATL.br* CAtlString_Assign(ATL.br* c, ATL.br* strSrc)
  {
    end((ATL.bs*)c, (ATL.bs*)strSrc);
    return c;
  }

  /// <summary>
  /// RegExRoot_ repeats the handle-slot scheme for a RegExStrAccessor target.
  /// </summary>
  [global::System.Security.SecuritySafeCritical]
  [global::System.Diagnostics.DebuggerStepThrough]
  internal unsafe static et* RegExRoot_Construct(et* c)
  {
    global::System.IntPtr intPtr = (global::System.IntPtr)global::System.Runtime.InteropServices.GCHandle.Alloc((object)null);
    *(long*)c = (long)intPtr.ToPointer();
    return c;
  }

  internal unsafe static et* RegExRoot_Construct(et* c, global::ObveRio.RegExStrAccessor t)
  {
    global::System.IntPtr intPtr = (global::System.IntPtr)global::System.Runtime.InteropServices.GCHandle.Alloc((object)t);
    *(long*)c = (long)intPtr.ToPointer();
    return c;
  }

  [global::System.Security.SecurityCritical]
  [global::System.Diagnostics.DebuggerStepThrough]
  internal unsafe static void RegExRoot_Destroy(et* c)
  {
    global::System.IntPtr handle = new global::System.IntPtr(*(long*)c);
    global::System.Runtime.InteropServices.GCHandle gcHandle = (global::System.Runtime.InteropServices.GCHandle)handle;
    gcHandle.Free();
    *(long*)c = 0L;
  }

  [global::System.Security.SecurityCritical]
  [global::System.Diagnostics.DebuggerStepThrough]
  internal unsafe static et* RegExRoot_Assign(et* c, global::ObveRio.RegExStrAccessor t)
  {
    global::System.IntPtr handle = new global::System.IntPtr(*(long*)c);
    global::System.Runtime.InteropServices.GCHandle gcHandle = (global::System.Runtime.InteropServices.GCHandle)handle;
    gcHandle.Target = t;
    return c;
  }

  /// <summary>
  /// Reads r's target before touching c, so assigning a slot to itself leaves it unchanged.
  /// </summary>
  internal unsafe static et* RegExRoot_Assign(et* c, et* r)
  {
    global::System.IntPtr intPtr;
    global::ObveRio.RegExStrAccessor t = RegExRoot_Get(r);
    intPtr = new global::System.IntPtr(*(long*)c);
    global::System.Runtime.InteropServices.GCHandle gcHandle = (global::System.Runtime.InteropServices.GCHandle)intPtr;
    gcHandle.Target = t;
    return c;
  }

  [global::System.Security.SecuritySafeCritical]
  internal unsafe static global::ObveRio.RegExStrAccessor RegExRoot_Get(et* c)
  {
    global::System.IntPtr handle = new global::System.IntPtr(*(long*)c);
    global::System.Runtime.InteropServices.GCHandle gcHandle = (global::System.Runtime.InteropServices.GCHandle)handle;
    return (global::ObveRio.RegExStrAccessor)gcHandle.Target;
  }

  [global::System.Security.SecuritySafeCritical]
  internal unsafe static global::ObveRio.RegExStrAccessor RegExRoot_Dereference(et* c)
  {
    global::System.IntPtr handle = new global::System.IntPtr(*(long*)c);
    global::System.Runtime.InteropServices.GCHandle gcHandle = (global::System.Runtime.InteropServices.GCHandle)handle;
    return (global::ObveRio.RegExStrAccessor)gcHandle.Target;
  }

  internal unsafe static void StringVector_Destruct(std.dw* c)
  {
    enh(c);
  }

  /// <summary>
  /// The first 8 bytes of the vector hold the address of element 0, and each element is 32 bytes,
  /// so _Pos = 3 yields that address plus 96. The caller must keep _Pos below the element count
  /// because nothing here checks it.
  /// </summary>
  internal unsafe static std.bq* StringVector_At(std.dw* c, ulong _Pos)
  {
    return (std.bq*)((long)(_Pos * 32uL) + *(long*)c);
  }

  internal unsafe static std.eu* NarrowCharAllocator_Construct(std.eu* c)
  {
    return c;
  }

  internal unsafe static std.ew* NarrowAllocator_Rebind(std.ev* c, std.ew* d)
  {
    return d;
  }

  internal unsafe static std.ew* NarrowCharPtrAllocator_Select(std.ew* c, std.ew* d)
  {
    return d;
  }

  /// <summary>
  /// Nothing is tracked for removed elements, so this call does nothing.
  /// </summary>
  internal unsafe static void StringVector_OrphanRange(std.dw* c, std.bq* A_0, std.bq* A_1)
  {
  }

  internal unsafe static std.fb* StringAllocator_Construct(std.fb* c)
  {
    return c;
  }

  internal unsafe static std.fd* StringAllocator_Rebind(std.fc* c, std.fd* d)
  {
    return d;
  }

  internal unsafe static std.ew* NarrowCharPtrAllocator_Construct(std.ew* c)
  {
    return c;
  }

  internal unsafe static std.ew* NarrowCharPtrAllocator_Construct(std.ew* c, std.eu* _Right)
  {
    return c;
  }

  internal unsafe static void NarrowCharPtrAllocator_Deallocate(std.ew* c, sbyte* _Ptr, ulong _Count)
  {
    @delete(_Ptr);
  }

  internal unsafe static std.eu* NarrowCharAllocator_Copy(std.eu* c, std.eu* _Al)
  {
    return c;
  }

  internal unsafe static char* SimpleString_GetPointer(ATL.bs* c)
  {
    return (char*)*(long*)c;
  }

  /// <summary>
  /// 576460752303423487 is the largest count whose 32-byte elements fit in a ulong: multiplied by
  /// 32 it gives 18446744073709551584.
  /// </summary>
  internal unsafe static ulong StringVector_MaxSize(std.dw* c)
  {
    return 576460752303423487uL;
  }

  internal unsafe static std.fd* StringPtrAllocator_Construct(std.fd* c)
  {
    return c;
  }

  internal unsafe static void StringPtrAllocator_Deallocate(std.fd* c, std.bq* _Ptr, ulong _Count)
  {
    @delete(_Ptr);
  }

  /// <summary>
  /// ulong.MaxValue minus 1.
  /// </summary>
  internal unsafe static ulong NarrowString_MaxSize(std.dj* c)
  {
    return 18446744073709551614uL;
  }

  internal unsafe static std.eu* NarrowCharAllocator_Select(std.eu* c, std.eu* d)
  {
    return d;
  }

  [global::System.Runtime.CompilerServices.SpecialName]
  internal unsafe static std.eu* NarrowCharAllocator_Construct(std.eu* c, std.eu* A_0)
  {
    return c;
  }

  internal unsafe static void NarrowCharAllocator_Deallocate(std.eu* c, sbyte* _Ptr, ulong __unnamed001)
  {
    @delete(_Ptr);
  }

  /// <summary>
  /// Delegates to epd with the requested minimum length in chars.
  /// </summary>
  internal unsafe static char* SimpleString_GetBuffer(ATL.bs* c, int nMinBufferLength)
  {
    return epd(c, nMinBufferLength);
  }

  /// <summary>
  /// Both lengths are converted to bytes before calling memcpy_s: nDestLen = 10 and nChars = 4 give
  /// a 20-byte destination and an 8-byte copy. memcpy_s reports an error instead of copying when
  /// the copy would exceed the destination size. Source and destination must not overlap;
  /// CopyCharsOverlapped covers that case.
  /// </summary>
  internal unsafe static void CopyChars(char* pchDest, ulong nDestLen, char* pchSrc, int nChars)
  {
    memcpy_s(pchDest, nDestLen * 2uL, pchSrc, (ulong)nChars * 2uL);
  }

  /// <summary>
  /// Same byte conversion as CopyChars, but memmove_s allows the source and destination ranges to
  /// overlap.
  /// </summary>
  internal unsafe static void CopyCharsOverlapped(char* pchDest, ulong nDestLen, char* pchSrc, int nChars)
  {
    memmove_s(pchDest, nDestLen * 2uL, pchSrc, (ulong)nChars * 2uL);
  }

  /// <summary>
  /// Passes a fixed error code to esr.
  /// </summary>
  internal static void ThrowOutOfMemory()
  {
    esr(-2147024882);
  }

  [global::System.Runtime.CompilerServices.SpecialName]
  internal unsafe static std.bv* CharAllocator_Construct(std.bv* c, std.bv* A_0)
  {
    return c;
  }

  internal unsafe static void StringAllocator_Deallocate(std.fb* c, std.bq* _Ptr, ulong __unnamed001)
  {
    @delete(_Ptr);
  }

  /// <summary>
  /// Counts up to 576460752303423487 are scaled by 32 bytes per element. A zero count returns null
  /// without calling hll; a refused or failed allocation calls hll and returns null. Example:
  /// _Count = 4 requests 128 bytes.
  /// </summary>
  internal unsafe static std.bq* StringPtrAllocator_Allocate(std.fd* c, ulong _Count)
  {
    void* result = null;
    if (0 != _Count)
    {
      if (_Count <= 576460752303423487uL)
      {
        result = global::Module1.@new(_Count * 32uL);
      }
      if (result == null)
      {
        hll();
        return null;
      }
    }
    return (std.bq*)result;
  }

  internal unsafe static ulong StringPtrAllocator_MaxSize(std.fd* c)
  {
    return 576460752303423487uL;
  }

  internal unsafe static sbyte* NarrowCharPtrAllocator_Allocate(std.ew* c, ulong _Count)
  {
    void* result = null;
    if (0 != _Count)
    {
      result = global::Module1.@new(_Count);
      if (result == null)
      {
        hll();
        return null;
      }
    }
    return (sbyte*)result;
  }

  internal unsafe static ulong NarrowCharPtrAllocator_MaxSize(std.ew* c)
  {
    return ulong.MaxValue;
  }

  internal unsafe static std.bq* StringAllocator_Allocate(std.fb* c, ulong _Count)
  {
    void* result = null;
    if (0 != _Count)
    {
      if (_Count <= 576460752303423487uL)
      {
        result = global::Module1.@new(_Count * 32uL);
      }
      if (result == null)
      {
        hll();
        return null;
      }
    }
    return (std.bq*)result;
  }

  internal unsafe static ulong StringAllocatorTraits_MaxSize(std.fb* _Al)
  {
    return 576460752303423487uL;
  }

  internal unsafe static sbyte* NarrowCharAllocator_Allocate(std.eu* c, ulong _Count)
  {
    void* result = null;
    if (0 != _Count)
    {
      result = global::Module1.@new(_Count);
      if (result == null)
      {
        hll();
        return null;
      }
    }
    return (sbyte*)result;
  }

  internal unsafe static ulong NarrowCharAllocatorTraits_MaxSize(std.eu* _Al)
  {
    return ulong.MaxValue;
  }

  internal unsafe static ulong StringAllocator_MaxSize(std.fb* c)
  {
    return 576460752303423487uL;
  }

  internal unsafe static ulong NarrowCharAllocator_MaxSize(std.eu* c)
  {
    return ulong.MaxValue;
  }

  internal unsafe static std.dw* ForwardStringVector(std.dw* _Arg)
  {
    return _Arg;
  }

  internal unsafe static std.bq* AddressOfString(std.bq* _Val)
  {
    return _Val;
  }

  /// <summary>
  /// Copy-constructs a string at _Ptr from d by calling eqw; the allocator pointer is reinterpreted
  /// as the element allocator type without adjustment.
  /// </summary>
  internal unsafe static void StringPtrAllocator_ConstructCopy(std.fd* c, std.bq* _Ptr, std.bq* d)
  {
    eqw((std.fb*)c, _Ptr, d);
  }

  /// <summary>
  /// Move counterpart of StringPtrAllocator_ConstructCopy, calling eqs instead.
  /// </summary>
  internal unsafe static void StringPtrAllocator_ConstructMove(std.fd* c, std.bq* _Ptr, std.bq* d)
  {
    eqs((std.fb*)c, _Ptr, d);
  }

  internal unsafe static void NarrowCharPtrAllocator_ConstructElement(std.ew* c, sbyte** _Ptr, sbyte** d)
  {
    sbyte** ptr = _Ptr;
    bool flag = false;
    try
    {
      if (_Ptr == null)
      {
        flag = true;
      }
      else
      {
        *_Ptr = *d;
        flag = true;
      }
    }
    finally
    {
      if (!flag)
      {
        @delete(ptr, _Ptr);
      }
    }
  }

  internal unsafe static void NarrowCharPtrAllocator_DestroyElement(std.ew* c, sbyte** _Ptr)
  {
  }

  /// <summary>
  /// Free-standing form of the string element allocation with the same limit and failure path; the
  /// second parameter only selects the overload.
  /// </summary>
  internal unsafe static std.bq* AllocateStrings(ulong _Count, std.bq* __unnamed001)
  {
    void* result = null;
    if (0 != _Count)
    {
      if (_Count <= 576460752303423487uL)
      {
        result = global::Module1.@new(_Count * 32uL);
      }
      if (result == null)
      {
        hll();
        return null;
      }
    }
    return (std.bq*)result;
  }

  internal unsafe static sbyte* AllocateNarrowChars(ulong _Count, sbyte* __unnamed001)
  {
    void* result = null;
    if (0 != _Count)
    {
      result = global::Module1.@new(_Count);
      if (result == null)
      {
        hll();
        return null;
      }
    }
    return (sbyte*)result;
  }

  /// <summary>
  /// Returns whatever esm provides. InitializeStringManager, CAtlString_Construct and the
  /// initialised-marker functions call esm as well.
  /// </summary>
  internal unsafe static ATL.IAtlStringMgr* GetStringManager()
  {
    return esm();
  }

  internal unsafe static std.bq* ForwardStringForCopy(std.bq* _Arg)
  {
    return _Arg;
  }

  internal unsafe static void StringAllocatorTraits_ConstructCopy(std.fb* _Al, std.bq* _Ptr, std.bq* c)
  {
    eqw(_Al, _Ptr, c);
  }

  internal unsafe static std.bq* ForwardStringForMove(std.bq* _Arg)
  {
    return _Arg;
  }

  internal unsafe static void StringAllocatorTraits_ConstructMove(std.fb* _Al, std.bq* _Ptr, std.bq* c)
  {
    eqs(_Al, _Ptr, c);
  }

  internal unsafe static sbyte** ForwardNarrowCharPointer(sbyte** _Arg)
  {
    return _Arg;
  }

  internal unsafe static void NarrowCharAllocatorTraits_ConstructElement(std.eu* _Al, sbyte** _Ptr, sbyte** c)
  {
    sbyte** ptr = _Ptr;
    bool flag = false;
    try
    {
      if (_Ptr == null)
      {
        flag = true;
      }
      else
      {
        *_Ptr = *c;
        flag = true;
      }
    }
    finally
    {
      if (!flag)
      {
        @delete(ptr, _Ptr);
      }
    }
  }

  internal unsafe static void NarrowCharAllocatorTraits_DestroyElement(std.eu* _Al, sbyte** _Ptr)
  {
  }

  /// <summary>
  /// Returns an empty tag value without reading either argument.
  /// </summary>
  internal unsafe static std._Nonscalar_ptr_iterator_tag GetStringPointerCategory(std.bq* A_0, std.bq* A_1)
  {
    std._Nonscalar_ptr_iterator_tag result = default(std._Nonscalar_ptr_iterator_tag);
    return result;
  }

  /// <summary>
  /// Passes the range, destination and allocator to erf with a null fifth argument and a default
  /// tag. UninitializedCopyStrings makes the identical call, so the two differ only in name.
  /// </summary>
  internal unsafe static std.bq* UninitializedMoveStrings(std.bq* _First, std.bq* _Last, std.bq* _Dest, std.fd* _Al)
  {
    std._Nonscalar_ptr_iterator_tag _Tag = default(std._Nonscalar_ptr_iterator_tag);
    return erf(_First, _Last, _Dest, _Al, null, _Tag);
  }

  internal unsafe static std.bx* CharPtrAllocator_Select(std.bx* c, std.bx* d)
  {
    return d;
  }

  internal unsafe static std.bx* CharPtrAllocator_Construct(std.bx* c, std.bv* _Right)
  {
    return c;
  }

  internal unsafe static std.bv* CharAllocator_Copy(std.bv* c, std.bv* _Al)
  {
    return c;
  }

  internal unsafe static std.bv* CharAllocator_Select(std.bv* c, std.bv* d)
  {
    return d;
  }

  internal unsafe static void NarrowCharAllocator_ConstructElement(std.eu* c, sbyte** _Ptr, sbyte** d)
  {
    sbyte** ptr = _Ptr;
    bool flag = false;
    try
    {
      if (_Ptr == null)
      {
        flag = true;
      }
      else
      {
        *_Ptr = *d;
        flag = true;
      }
    }
    finally
    {
      if (!flag)
      {
        @delete(ptr, _Ptr);
      }
    }
  }

  internal unsafe static void NarrowCharAllocator_DestroyElement(std.eu* c, sbyte** _Ptr)
  {
  }

  /// <summary>
  /// Destroys one string element in place through ejc with the same arguments StdString_Destruct
  /// uses; the element's memory is not freed here.
  /// </summary>
  internal unsafe static void StringPtrAllocator_DestroyElement(std.fd* c, std.bq* _Ptr)
  {
    ejc(_Ptr, true, 0uL);
  }

  internal unsafe static std.bq* MoveString(std.bq* _Src)
  {
    return _Src;
  }

  internal unsafe static std.bq* UninitializedCopyStrings(std.bq* _First, std.bq* _Last, std.bq* _Dest, std.fd* _Al)
  {
    std._Nonscalar_ptr_iterator_tag _Tag = default(std._Nonscalar_ptr_iterator_tag);
    return erf(_First, _Last, _Dest, _Al, null, _Tag);
  }

  /// <summary>
  /// Stores _Src in *_Dest and returns _Dest so the call can be chained.
  /// </summary>
  internal unsafe static std.bq** AssignStringPointer(std.bq** _Dest, std.bq* _Src)
  {
    *_Dest = _Src;
    return _Dest;
  }

  internal unsafe static void StringAllocatorTraits_DestroyElement(std.fb* _Al, std.bq* _Ptr)
  {
    ejc(_Ptr, true, 0uL);
  }

  /// <summary>
  /// Returns null whatever the argument.
  /// </summary>
  internal unsafe static std.bq* GetNullStringPointer(std.bq* A_0)
  {
    return null;
  }

  internal unsafe static void StringAllocator_DestroyElement(std.fb* c, std.bq* _Ptr)
  {
    ejc(_Ptr, true, 0uL);
  }

  /// <summary>
  /// Destroys the string through ejc, then frees its block only when bit 0 of A_0 is set.
  /// </summary>
  internal unsafe static void* StdString_ScalarDeletingDestructor(std.bq* c, uint A_0)
  {
    ejc(c, true, 0uL);
    if ((1u & A_0) != 0)
    {
      @delete(c);
    }
    return c;
  }

  /// <summary>
  /// Stores the manager pointer in the first 8 bytes of c.
  /// </summary>
  internal unsafe static void NilStringData_SetManager(ATL.CNilStringData* c, ATL.IAtlStringMgr* pMgr)
  {
    *(long*)c = (long)pMgr;
  }

  /// <summary>
  /// Returns 0 and writes the product, or on overflow returns a fixed error code and leaves
  /// *ptResult untouched. A zero tLeft is handled first so the overflow test never divides by zero.
  /// Otherwise the product overflows exactly when ulong.MaxValue / tLeft &lt; tRight: tLeft = 2^63
  /// and tRight = 2 gives 1 &lt; 2 and fails.
  /// </summary>
  internal unsafe static int MultiplyUInt64(ulong* ptResult, ulong tLeft, ulong tRight)
  {
    int result;
    if (tLeft == 0)
    {
      *(long*)ptResult = 0L;
      result = 0;
    }
    else
    {
      if (ulong.MaxValue / tLeft < tRight)
      {
        result = -2147024362;
      }
      else
      {
        *(long*)ptResult = (long)(tLeft * tRight);
        result = 0;
      }
    }
    return result;
  }

  /// <summary>
  /// The test ulong.MaxValue - tLeft &lt; tRight detects overflow without performing the
  /// overflowing addition, and on overflow *ptResult is not written. Example: tLeft =
  /// ulong.MaxValue - 5 and tRight = 10 gives 5 &lt; 10, so the error code is returned.
  /// </summary>
  internal unsafe static int AddUInt64(ulong* ptResult, ulong tLeft, ulong tRight)
  {
    int result;
    if (ulong.MaxValue - tLeft < tRight)
    {
      result = -2147024362;
    }
    else
    {
      *(long*)ptResult = (long)(tLeft + tRight);
      result = 0;
    }
    return result;
  }

  /// <summary>
  /// Uses the same subtraction test against int.MaxValue: tLeft = int.MaxValue - 3 and tRight = 5
  /// gives 3 &lt; 5, so it fails without writing the result.
  /// </summary>
  internal unsafe static int AddInt32(int* ptResult, int tLeft, int tRight)
  {
    int result;
    if (int.MaxValue - tLeft < tRight)
    {
      result = -2147024362;
    }
    else
    {
      (*ptResult) = tLeft + tRight;
      result = 0;
    }
    return result;
  }

  /// <summary>
  /// Rounds n up to the next multiple of nAlign, which must be a power of two for the mask to be
  /// correct: n = 13 and nAlign = 8 give (13 + 7) &amp; ~7 = 16, while n = 16 stays 16. + and -
  /// bind tighter than &amp;, so the sum is formed before masking.
  /// </summary>
  internal static int AlignUp(int n, uint nAlign)
  {
    return n + (int)nAlign - 1 & ~((int)nAlign - 1);
  }

  /// <summary>
  /// Multiplies in 64 bits so the exact product is available, then fails if it exceeds
  /// uint.MaxValue: 65536 * 65536 = 4294967296 is one too large, so it returns the error code
  /// without writing *piResult.
  /// </summary>
  internal unsafe static int MultiplyUInt32(uint* piResult, uint iLeft, uint iRight)
  {
    ulong num = (ulong)iLeft * (ulong)iRight;
    int result;
    if (num > 4294967295u)
    {
      result = -2147024362;
    }
    else
    {
      *piResult = (uint)num;
      result = 0;
    }
    return result;
  }

  /// <summary>
  /// Values that are zero or negative when read as int are returned unchanged. A positive value
  /// keeps its low 16 bits and is combined with 2147942400: x = 5 gives 2147942405, which is
  /// -2147024891 as an int. Bits above the low 16 of a positive x are dropped.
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
      result = ((x & 65535u) | 2147942400u);
    }
    return (int)result;
  }

  /// <summary>
  /// Same subtraction-based test as AddUInt64 at 32-bit width: tLeft = 4294967290 and tRight = 10
  /// gives 5 &lt; 10, so the error code is returned.
  /// </summary>
  internal unsafe static int AddUInt32(uint* ptResult, uint tLeft, uint tRight)
  {
    int result;
    if (uint.MaxValue - tLeft < tRight)
    {
      result = -2147024362;
    }
    else
    {
      *ptResult = tLeft + tRight;
      result = 0;
    }
    return result;
  }

  /// <summary>
  /// Casts without moving the pointer, so the interface part is taken to start at c's own address.
  /// </summary>
  internal unsafe static ATL.IAtlStringMgr* StringManager_GetInterface(ATL.CAtlStringMgr* c)
  {
    return (ATL.IAtlStringMgr*)c;
  }

  /// <summary>
  /// Calls esm for its side effects and discards the result; the method always reports true.
  /// </summary>
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
  internal unsafe static bool InitializeStringManager()
  {
    esm();
    return true;
  }

  /// <summary>
  /// esm runs before alo is set, so if esm throws, alo stays false. SetStringManagerInitialized
  /// performs the same two steps.
  /// </summary>
  internal unsafe static void MarkStringManagerInitialized()
  {
    esm();
    alo = true;
  }

  /// <summary>
  /// Stores hr in the first 4 bytes of the exception object and returns c.
  /// </summary>
  internal unsafe static ATL.CAtlException* AtlException_Construct(ATL.CAtlException* c, int hr)
  {
    *(int*)c = hr;
    return c;
  }

  internal unsafe static void NarrowCharTraits_Assign(sbyte* _Left, sbyte* _Right)
  {
    *_Left = *_Right;
  }

  /// <summary>
  /// Narrow counterpart of CharTraits_Move: at one byte per character, _Count goes to memmove
  /// unscaled, and a zero count returns _First1 without calling it.
  /// </summary>
  internal unsafe static sbyte* NarrowCharTraits_Move(sbyte* _First1, sbyte* _First2, ulong _Count)
  {
    sbyte* result;
    if (0uL == _Count)
    {
      result = _First1;
    }
    else
    {
      result = (sbyte*)global::Module1.memmove(_First1, _First2, _Count);
    }
    return result;
  }

  internal unsafe static sbyte* ForwardNarrowChar(sbyte* _Val)
  {
    return _Val;
  }

  internal unsafe static void RuntimeError_Destruct(std.runtime_error* c)
  {
    hlv((std.exception*)c);
  }

  /// <summary>
  /// Same allocate, initialise and free-on-throw pattern as CreateConfigDefaults, here with a
  /// 16-byte block initialised by eta.
  /// </summary>
  internal unsafe static IEventLogger* CreateEventLogger()
  {
    EventLogger* ptr = (EventLogger*)global::Module1.@new(16uL);
    bool flag = false;
    EventLogger* result;
    try
    {
      if (ptr != null)
      {
        result = eta(ptr);
      }
      else
      {
        result = null;
      }
      flag = true;
    }
    finally
    {
      if (!flag)
      {
        @delete(ptr);
      }
    }
    return (IEventLogger*)result;
  }

  /// <summary>
  /// EventLoggingRoot_ repeats the handle-slot scheme for a NorritixEventLogging target: construct
  /// before any other call and Destroy once at the end.
  /// </summary>
  [global::System.Security.SecuritySafeCritical]
  [global::System.Diagnostics.DebuggerStepThrough]
  internal unsafe static hj* EventLoggingRoot_Construct(hj* c)
  {
    global::System.IntPtr intPtr = (global::System.IntPtr)global::System.Runtime.InteropServices.GCHandle.Alloc((object)null);
    *(long*)c = (long)intPtr.ToPointer();
    return c;
  }

  internal unsafe static hj* EventLoggingRoot_Construct(hj* c, global::SelriRel.NorritixEventLogging t)
  {
    global::System.IntPtr intPtr = (global::System.IntPtr)global::System.Runtime.InteropServices.GCHandle.Alloc((object)t);
    *(long*)c = (long)intPtr.ToPointer();
    return c;
  }

  [global::System.Security.SecurityCritical]
  [global::System.Diagnostics.DebuggerStepThrough]
  internal unsafe static void EventLoggingRoot_Destroy(hj* c)
  {
    global::System.IntPtr handle = new global::System.IntPtr(*(long*)c);
    global::System.Runtime.InteropServices.GCHandle gcHandle = (global::System.Runtime.InteropServices.GCHandle)handle;
    gcHandle.Free();
    *(long*)c = 0L;
  }

  [global::System.Security.SecurityCritical]
  [global::System.Diagnostics.DebuggerStepThrough]
  internal unsafe static hj* EventLoggingRoot_Assign(hj* c, global::SelriRel.NorritixEventLogging t)
  {
    global::System.IntPtr handle = new global::System.IntPtr(*(long*)c);
    global::System.Runtime.InteropServices.GCHandle gcHandle = (global::System.Runtime.InteropServices.GCHandle)handle;
    gcHandle.Target = t;
    return c;
  }

  internal unsafe static hj* EventLoggingRoot_Assign(hj* c, hj* r)
  {
    global::System.IntPtr intPtr;
    global::SelriRel.NorritixEventLogging t = EventLoggingRoot_Get(r);
    intPtr = new global::System.IntPtr(*(long*)c);
    global::System.Runtime.InteropServices.GCHandle gcHandle = (global::System.Runtime.InteropServices.GCHandle)intPtr;
    gcHandle.Target = t;
    return c;
  }

  [global::System.Security.SecuritySafeCritical]
  internal unsafe static global::SelriRel.NorritixEventLogging EventLoggingRoot_Get(hj* c)
  {
    global::System.IntPtr handle = new global::System.IntPtr(*(long*)c);
    global::System.Runtime.InteropServices.GCHandle gcHandle = (global::System.Runtime.InteropServices.GCHandle)handle;
    return (global::SelriRel.NorritixEventLogging)gcHandle.Target;
  }

  [global::System.Security.SecuritySafeCritical]
  internal unsafe static global::SelriRel.NorritixEventLogging EventLoggingRoot_Dereference(hj* c)
  {
    global::System.IntPtr handle = new global::System.IntPtr(*(long*)c);
    global::System.Runtime.InteropServices.GCHandle gcHandle = (global::System.Runtime.InteropServices.GCHandle)handle;
    return (global::SelriRel.NorritixEventLogging)gcHandle.Target;
  }

  internal unsafe static void SetStringManagerInitialized()
  {
    esm();
    alo = true;
  }

  /// <summary>
  /// Releases through eiz with c viewed as ATL.bs, exactly as CAtlString_Destruct does.
  /// </summary>
  internal unsafe static void Profile_CompositeData_Release(Profile_CompositeData* c)
  {
    eiz((ATL.bs*)c);
  }

  /// <summary>
  /// Allocates a 16-byte block initialised by etn, which the finally block frees if etn throws.
  /// </summary>
  internal unsafe static global::ObveRio.ILoadProfileData* CreateLoadProfileData()
  {
    global::ObveRio.CLoadProfileData_wrapper_implementaion* ptr = (global::ObveRio.CLoadProfileData_wrapper_implementaion*)global::Module1.@new(16uL);
    bool flag = false;
    global::ObveRio.CLoadProfileData_wrapper_implementaion* result;
    try
    {
      if (ptr != null)
      {
        result = etn(ptr);
      }
      else
      {
        result = null;
      }
      flag = true;
    }
    finally
    {
      if (!flag)
      {
        @delete(ptr);
      }
    }
    return (global::ObveRio.ILoadProfileData*)result;
  }

  /// <summary>
  /// Returns the index of the trimmed name in patternList, appending it if absent, or 255 when the
  /// name is null or empty after trimming. Example: list ["A", "B"] and name " B " finds "B" at
  /// index 1, while name "C" is appended and returns 2, leaving three entries.
  /// </summary>
  internal unsafe static byte TryToAddString(string name, System.Collections.ArrayList patternList)
  {

    int nStringIndex;
    byte nNulStringIndex = 255;
    string strFilterCondition;
    int nCount = patternList.Count;

    // A null name leaves the list unchanged and returns 255.
    if (name == null) //No constraint added
    {
      return nNulStringIndex;
    }

    strFilterCondition = name.Trim();

    // An empty or whitespace-only name trims to an empty string, skips the search and also returns
    // 255 without changing the list.
    if (!String.IsNullOrEmpty(strFilterCondition))
    {
      for (nStringIndex = 0; nStringIndex < nCount; nStringIndex++)
      {
        // String.Compare with two arguments is case-sensitive and culture-sensitive, so "b" does
        // not match "B" and would be added as a new entry. Each list entry is cast to string, so a
        // non-string entry throws InvalidCastException.
        if (String.Compare((string)patternList[nStringIndex], strFilterCondition) == 0)
        {
          nNulStringIndex = (byte)nStringIndex;
        }
        // Stops at the first match, so with duplicate entries the lowest index is returned.
        if (nNulStringIndex != 255) break;
      }

      //Did not found, so add into array
      if (255 == nNulStringIndex)
      {
        // The new entry's index is the count taken before the add, cast to byte.
        nNulStringIndex = (byte)nCount;
        patternList.Add(strFilterCondition);
      }
    }

    return nNulStringIndex;
  }

  /// <summary>
  /// Fetches the string manager from esm and passes it to eqf to initialise c, so the string is
  /// tied to whichever manager esm returns at that moment.
  /// </summary>
  internal unsafe static ATL.br* CAtlString_Construct(ATL.br* c)
  {
    ATL.IAtlStringMgr* pMgr = esm();
    eqf((ATL.bs*)c, pMgr);
    return c;
  }
}

/*
 * Links native memory blocks to managed objects. Each handle cell keeps a GCHandle value in its
 * first eight bytes, so native structures can refer to grids, binding contexts, data sets, tables,
 * containers, formatters, string lists, dictionaries and connection data. For most of these types
 * a cell's life runs as follows: Alloc writes a handle with no target, Set attaches the object,
 * Get or Read casts it back, and Free releases the handle and zeroes the cell. The string, list,
 * dictionary and AZRData cells attach their object at allocation instead. Dispose functions
 * release a block's contents and free its memory when bit 0 of flags is set; Release functions
 * reinterpret a block and forward it to another type's release routine. The connection helpers
 * read the integrator object behind a cell, and the rest address native buffers by pointer
 * arithmetic.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security;
using System.Windows.Forms;
using ZalleTor;
using FenbeRex;

internal partial class Module1
{
  /// <summary>
  /// Releases the handle stored in the cell and then writes zero there, so the cell no longer holds
  /// a stale handle value. Calling it again, or on a cell that was never allocated, passes a zero
  /// handle to GCHandle.Free, which throws InvalidOperationException.
  /// </summary>
  [SecurityCritical, DebuggerStepThrough]
  internal static unsafe void FreeDataGridViewHandle(LayoutBlock31* cell)
  {
    var handle = (GCHandle)(IntPtr)(*(long*)cell);
    handle.Free();
    *(long*)cell = 0L;
  }

  /// <summary>
  /// Replaces the target of the handle already in the cell without allocating a new one, so an
  /// Alloc call must come first. The cell pointer is returned so that calls can be chained.
  /// </summary>
  [DebuggerStepThrough, SecurityCritical]
  internal static unsafe LayoutBlock31* SetDataGridViewTarget(LayoutBlock31* cell, RMDDataGridView target)
  {
    var handle = (GCHandle)(IntPtr)(*(long*)cell);
    handle.Target = target;
    return cell;
  }

  /// <summary>
  /// Rebuilds the GCHandle from the stored long and casts its target. A handle whose target was
  /// never set yields null, and a target of another type throws InvalidCastException.
  /// </summary>
  [SecuritySafeCritical]
  internal static unsafe RMDDataGridView GetDataGridViewTarget(LayoutBlock31* cell)
  {
    var handle = (GCHandle)(IntPtr)(*(long*)cell);
    return (RMDDataGridView)handle.Target;
  }

  /// <summary>
  /// Reads the cell in exactly the same way as GetDataGridViewTarget.
  /// </summary>
  [SecuritySafeCritical]
  internal static unsafe RMDDataGridView ReadDataGridViewTarget(LayoutBlock31* cell)
  {
    var handle = (GCHandle)(IntPtr)(*(long*)cell);
    return (RMDDataGridView)handle.Target;
  }

  /// <summary>
  /// Allocates a normal, unpinned handle with a null target and stores its value in the cell. Any
  /// target set later stays reachable by the garbage collector until the matching Free call.
  /// </summary>
  [DebuggerStepThrough, SecuritySafeCritical]
  internal static unsafe LayoutBlock32* AllocBindingContextHandle(LayoutBlock32* cell)
  {
    var ptr = (IntPtr)GCHandle.Alloc(null);
    *(long*)cell = (long)ptr.ToPointer();
    return cell;
  }

  /// <summary>
  /// Uses the same free-then-zero sequence as FreeDataGridViewHandle; a second call on the zeroed
  /// cell throws.
  /// </summary>
  [SecurityCritical, DebuggerStepThrough]
  internal static unsafe void FreeBindingContextHandle(LayoutBlock32* cell)
  {
    var handle = (GCHandle)(IntPtr)(*(long*)cell);
    handle.Free();
    *(long*)cell = 0L;
  }

  /// <summary>
  /// The target may be null, which detaches the binding context while keeping the handle allocated
  /// for later reuse.
  /// </summary>
  [SecurityCritical, DebuggerStepThrough]
  internal static unsafe LayoutBlock32* SetBindingContextTarget(LayoutBlock32* cell, BindingContext target)
  {
    var handle = (GCHandle)(IntPtr)(*(long*)cell);
    handle.Target = target;
    return cell;
  }

  /// <summary>
  /// Returns null while no binding context is attached.
  /// </summary>
  [SecuritySafeCritical]
  internal static unsafe BindingContext GetBindingContextTarget(LayoutBlock32* cell)
  {
    var handle = (GCHandle)(IntPtr)(*(long*)cell);
    return (BindingContext)handle.Target;
  }

  [SecuritySafeCritical]
  internal static unsafe BindingContext ReadBindingContextTarget(LayoutBlock32* cell)
  {
    var handle = (GCHandle)(IntPtr)(*(long*)cell);
    return (BindingContext)handle.Target;
  }

  /// <summary>
  /// Uses the same allocation scheme as AllocBindingContextHandle, for a cell that will hold a
  /// DataSet.
  /// </summary>
  [DebuggerStepThrough, SecuritySafeCritical]
  internal static unsafe LayoutBlock33* AllocDataSetHandle(LayoutBlock33* cell)
  {
    var ptr = (IntPtr)GCHandle.Alloc(null);
    *(long*)cell = (long)ptr.ToPointer();
    return cell;
  }

  [SecurityCritical, DebuggerStepThrough]
  internal static unsafe void FreeDataSetHandle(LayoutBlock33* cell)
  {
    var handle = (GCHandle)(IntPtr)(*(long*)cell);
    handle.Free();
    *(long*)cell = 0L;
  }

  /// <summary>
  /// The handle keeps a reference to the DataSet itself, so later changes to its tables are visible
  /// through GetDataSetTarget.
  /// </summary>
  [SecurityCritical, DebuggerStepThrough]
  internal static unsafe LayoutBlock33* SetDataSetTarget(LayoutBlock33* cell, DataSet target)
  {
    var handle = (GCHandle)(IntPtr)(*(long*)cell);
    handle.Target = target;
    return cell;
  }

  [SecuritySafeCritical]
  internal static unsafe DataSet GetDataSetTarget(LayoutBlock33* cell)
  {
    var handle = (GCHandle)(IntPtr)(*(long*)cell);
    return (DataSet)handle.Target;
  }

  [SecuritySafeCritical]
  internal static unsafe DataSet ReadDataSetTarget(LayoutBlock33* cell)
  {
    var handle = (GCHandle)(IntPtr)(*(long*)cell);
    return (DataSet)handle.Target;
  }

  /// <summary>
  /// Uses the same allocation scheme, for a BindingSource cell.
  /// </summary>
  [DebuggerStepThrough, SecuritySafeCritical]
  internal static unsafe LayoutBlock34* AllocBindingSourceHandle(LayoutBlock34* cell)
  {
    var ptr = (IntPtr)GCHandle.Alloc(null);
    *(long*)cell = (long)ptr.ToPointer();
    return cell;
  }

  [SecurityCritical, DebuggerStepThrough]
  internal static unsafe void FreeBindingSourceHandle(LayoutBlock34* cell)
  {
    var handle = (GCHandle)(IntPtr)(*(long*)cell);
    handle.Free();
    *(long*)cell = 0L;
  }

  [DebuggerStepThrough, SecurityCritical]
  internal static unsafe LayoutBlock34* SetBindingSourceTarget(LayoutBlock34* cell, BindingSource target)
  {
    var handle = (GCHandle)(IntPtr)(*(long*)cell);
    handle.Target = target;
    return cell;
  }

  [SecuritySafeCritical]
  internal static unsafe BindingSource GetBindingSourceTarget(LayoutBlock34* cell)
  {
    var handle = (GCHandle)(IntPtr)(*(long*)cell);
    return (BindingSource)handle.Target;
  }

  [SecuritySafeCritical]
  internal static unsafe BindingSource ReadBindingSourceTarget(LayoutBlock34* cell)
  {
    var handle = (GCHandle)(IntPtr)(*(long*)cell);
    return (BindingSource)handle.Target;
  }

  /// <summary>
  /// Uses the same allocation scheme, for a cell whose target is typed only by the IContainer
  /// interface.
  /// </summary>
  [DebuggerStepThrough, SecuritySafeCritical]
  internal static unsafe LayoutBlock35* AllocContainerHandle(LayoutBlock35* cell)
  {
    var ptr = (IntPtr)GCHandle.Alloc(null);
    *(long*)cell = (long)ptr.ToPointer();
    return cell;
  }

  [SecurityCritical, DebuggerStepThrough]
  internal static unsafe void FreeContainerHandle(LayoutBlock35* cell)
  {
    var handle = (GCHandle)(IntPtr)(*(long*)cell);
    handle.Free();
    *(long*)cell = 0L;
  }

  /// <summary>
  /// Any object that implements IContainer may be attached, and GetContainerTarget casts it back to
  /// the interface.
  /// </summary>
  [SecurityCritical, DebuggerStepThrough]
  internal static unsafe LayoutBlock35* SetContainerTarget(LayoutBlock35* cell, IContainer target)
  {
    var handle = (GCHandle)(IntPtr)(*(long*)cell);
    handle.Target = target;
    return cell;
  }

  [SecuritySafeCritical]
  internal static unsafe IContainer GetContainerTarget(LayoutBlock35* cell)
  {
    var handle = (GCHandle)(IntPtr)(*(long*)cell);
    return (IContainer)handle.Target;
  }

  /// <summary>
  /// Uses the same allocation scheme, for a DataTable cell.
  /// </summary>
  [DebuggerStepThrough, SecuritySafeCritical]
  internal static unsafe LayoutBlock36* AllocDataTableHandle(LayoutBlock36* cell)
  {
    var ptr = (IntPtr)GCHandle.Alloc(null);
    *(long*)cell = (long)ptr.ToPointer();
    return cell;
  }

  [SecurityCritical, DebuggerStepThrough]
  internal static unsafe void FreeDataTableHandle(LayoutBlock36* cell)
  {
    var handle = (GCHandle)(IntPtr)(*(long*)cell);
    handle.Free();
    *(long*)cell = 0L;
  }

  [SecurityCritical, DebuggerStepThrough]
  internal static unsafe LayoutBlock36* SetDataTableTarget(LayoutBlock36* cell, DataTable target)
  {
    var handle = (GCHandle)(IntPtr)(*(long*)cell);
    handle.Target = target;
    return cell;
  }

  [SecuritySafeCritical]
  internal static unsafe DataTable GetDataTableTarget(LayoutBlock36* cell)
  {
    var handle = (GCHandle)(IntPtr)(*(long*)cell);
    return (DataTable)handle.Target;
  }

  [SecuritySafeCritical]
  internal static unsafe DataTable ReadDataTableTarget(LayoutBlock36* cell)
  {
    var handle = (GCHandle)(IntPtr)(*(long*)cell);
    return (DataTable)handle.Target;
  }

  /// <summary>
  /// Uses the same allocation scheme, for a cell that holds an array of grid cells.
  /// </summary>
  [DebuggerStepThrough, SecuritySafeCritical]
  internal static unsafe LayoutBlock37* AllocDataGridViewCellArrayHandle(LayoutBlock37* cell)
  {
    var ptr = (IntPtr)GCHandle.Alloc(null);
    *(long*)cell = (long)ptr.ToPointer();
    return cell;
  }

  [SecurityCritical, DebuggerStepThrough]
  internal static unsafe void FreeDataGridViewCellArrayHandle(LayoutBlock37* cell)
  {
    var handle = (GCHandle)(IntPtr)(*(long*)cell);
    handle.Free();
    *(long*)cell = 0L;
  }

  /// <summary>
  /// The array reference itself is stored, so writes to its elements after this call are seen by
  /// GetDataGridViewCellArray.
  /// </summary>
  [SecurityCritical, DebuggerStepThrough]
  internal static unsafe LayoutBlock37* SetDataGridViewCellArray(LayoutBlock37* cell, DataGridViewCell[] target)
  {
    var handle = (GCHandle)(IntPtr)(*(long*)cell);
    handle.Target = target;
    return cell;
  }

  [SecuritySafeCritical]
  internal static unsafe DataGridViewCell[] GetDataGridViewCellArray(LayoutBlock37* cell)
  {
    var handle = (GCHandle)(IntPtr)(*(long*)cell);
    return (DataGridViewCell[])handle.Target;
  }

  [SecuritySafeCritical]
  internal static unsafe DataGridViewCell[] ReadDataGridViewCellArray(LayoutBlock37* cell)
  {
    var handle = (GCHandle)(IntPtr)(*(long*)cell);
    return (DataGridViewCell[])handle.Target;
  }

  /// <summary>
  /// Each Release forwarder here reinterprets the block as the type whose release routine it calls,
  /// so the block must begin with that type's layout. ContainerHolderA and ContainerHolderB share
  /// ReleaseRecord08.
  /// </summary>
  internal static unsafe void ReleaseHolderA(ContainerHolderA* block)
  {
    ReleaseRecord08((Record08Bytes16*)block);
  }

  /// <summary>
  /// LayoutBlock101 and LayoutBlock110 both release through ReleaseLayoutBlock78, LayoutBlock102
  /// and LayoutBlock111 through ReleaseLayoutBlock81, and LayoutBlock103 and LayoutBlock112 through
  /// ReleaseLayoutBlock86.
  /// </summary>
  internal static unsafe void ReleaseLayoutBlock101(LayoutBlock101* block)
  {
    ReleaseLayoutBlock78((LayoutBlock78*)block);
  }

  internal static unsafe void ReleaseLayoutBlock102(LayoutBlock102* block)
  {
    ReleaseLayoutBlock81((LayoutBlock81*)block);
  }

  internal static unsafe void ReleaseLayoutBlock103(LayoutBlock103* block)
  {
    ReleaseLayoutBlock86((LayoutBlock86*)block);
  }

  /// <summary>
  /// LayoutBlock104 to LayoutBlock109, and likewise LayoutBlock71 to LayoutBlock76, map in order
  /// onto ReleaseTargetA to ReleaseTargetF.
  /// </summary>
  internal static unsafe void ReleaseLayoutBlock104(LayoutBlock104* block)
  {
    ReleaseTargetA((DisposeTargetA*)block);
  }

  internal static unsafe void ReleaseLayoutBlock105(LayoutBlock105* block)
  {
    ReleaseTargetB((DisposeTargetB*)block);
  }

  internal static unsafe void ReleaseLayoutBlock106(LayoutBlock106* block)
  {
    ReleaseTargetC((DisposeTargetC*)block);
  }

  internal static unsafe void ReleaseLayoutBlock107(LayoutBlock107* block)
  {
    ReleaseTargetD((DisposeTargetD*)block);
  }

  internal static unsafe void ReleaseLayoutBlock108(LayoutBlock108* block)
  {
    ReleaseTargetE((DisposeTargetE*)block);
  }

  internal static unsafe void ReleaseLayoutBlock109(LayoutBlock109* block)
  {
    ReleaseTargetF((DisposeTargetF*)block);
  }

  internal static unsafe void ReleaseHolderB(ContainerHolderB* block)
  {
    ReleaseRecord08((Record08Bytes16*)block);
  }

  internal static unsafe void ReleaseLayoutBlock110(LayoutBlock110* block)
  {
    ReleaseLayoutBlock78((LayoutBlock78*)block);
  }

  internal static unsafe void ReleaseLayoutBlock111(LayoutBlock111* block)
  {
    ReleaseLayoutBlock81((LayoutBlock81*)block);
  }

  internal static unsafe void ReleaseLayoutBlock112(LayoutBlock112* block)
  {
    ReleaseLayoutBlock86((LayoutBlock86*)block);
  }

  internal static unsafe void ReleaseLayoutBlock71(LayoutBlock71* block)
  {
    ReleaseTargetA((DisposeTargetA*)block);
  }

  internal static unsafe void ReleaseLayoutBlock72(LayoutBlock72* block)
  {
    ReleaseTargetB((DisposeTargetB*)block);
  }

  internal static unsafe void ReleaseLayoutBlock73(LayoutBlock73* block)
  {
    ReleaseTargetC((DisposeTargetC*)block);
  }

  internal static unsafe void ReleaseLayoutBlock74(LayoutBlock74* block)
  {
    ReleaseTargetD((DisposeTargetD*)block);
  }

  internal static unsafe void ReleaseLayoutBlock75(LayoutBlock75* block)
  {
    ReleaseTargetE((DisposeTargetE*)block);
  }

  internal static unsafe void ReleaseLayoutBlock76(LayoutBlock76* block)
  {
    ReleaseTargetF((DisposeTargetF*)block);
  }

  /// <summary>
  /// Uses the same allocation scheme, for a cell holding the grid event host's formatter target.
  /// </summary>
  [DebuggerStepThrough, SecuritySafeCritical]
  internal static unsafe NativeBlock8Seq117* AllocFormatterHandle(NativeBlock8Seq117* cell)
  {
    var ptr = (IntPtr)GCHandle.Alloc(null);
    *(long*)cell = (long)ptr.ToPointer();
    return cell;
  }

  [SecurityCritical, DebuggerStepThrough]
  internal static unsafe void FreeFormatterHandle(NativeBlock8Seq117* cell)
  {
    var handle = (GCHandle)(IntPtr)(*(long*)cell);
    handle.Free();
    *(long*)cell = 0L;
  }

  [SecurityCritical, DebuggerStepThrough]
  internal static unsafe NativeBlock8Seq117* SetFormatterTarget(NativeBlock8Seq117* cell, GridEventHost.FormatterTarget target)
  {
    var handle = (GCHandle)(IntPtr)(*(long*)cell);
    handle.Target = target;
    return cell;
  }

  [SecuritySafeCritical]
  internal static unsafe GridEventHost.FormatterTarget GetFormatterTarget(NativeBlock8Seq117* cell)
  {
    var handle = (GCHandle)(IntPtr)(*(long*)cell);
    return (GridEventHost.FormatterTarget)handle.Target;
  }

  [SecuritySafeCritical]
  internal static unsafe GridEventHost.FormatterTarget ReadFormatterTarget(NativeBlock8Seq117* cell)
  {
    var handle = (GCHandle)(IntPtr)(*(long*)cell);
    return (GridEventHost.FormatterTarget)handle.Target;
  }

  /// <summary>
  /// Releases the contents through ReleaseLayoutBlock39, then frees the memory only when bit 0 of
  /// flags is set. For example, flags 1 or 3 delete the block, while flags 0 or 2 leave the memory
  /// with the caller. The pointer is returned either way and must not be dereferenced after a
  /// freeing call.
  /// </summary>
  internal static unsafe void* DisposeLayoutBlock24(LayoutBlock24* block, uint flags)
  {
    ReleaseLayoutBlock39((LayoutBlock39*)block);
    if ((flags & 1u) != 0u)
    {
      delete((void*)block);
    }
    return block;
  }

  internal static unsafe void ReleaseOutputHolderA(OutputHolderA* block)
  {
    ReleaseOutputBlock((OutputBlock*)block);
  }

  /// <summary>
  /// Performs the same content release that DisposeLayoutBlock24 performs, without freeing the
  /// memory.
  /// </summary>
  internal static unsafe void ReleaseLayoutBlock24(LayoutBlock24* block)
  {
    ReleaseLayoutBlock39((LayoutBlock39*)block);
  }

  internal static unsafe void ReleaseOutputHolderB(OutputHolderB* block)
  {
    ReleaseOutputBlock((OutputBlock*)block);
  }

  /// <summary>
  /// Passes the grid's Type to InvokeForType, so the shared handler knows which managed type the
  /// message concerns; the other arguments go through unchanged.
  /// </summary>
  internal static unsafe int InvokeDataGridView(LayoutBlock51* block, uint message, Descriptor* descriptor, NorritixNativeHandle* owner, int mode)
  {
    return InvokeForType(block, typeof(RMDDataGridView), message, descriptor, owner, mode);
  }

  /// <summary>
  /// Follows the same release-then-optional-delete pattern, with ReleaseLayoutBlock59 releasing the
  /// contents.
  /// </summary>
  internal static unsafe void* DisposeLayoutBlock59(LayoutBlock59* block, uint flags)
  {
    ReleaseLayoutBlock59(block);
    if ((flags & 1u) != 0u)
    {
      delete((void*)block);
    }
    return block;
  }

  /// <summary>
  /// Follows the same pattern, with ReleaseReaderA releasing the contents.
  /// </summary>
  internal static unsafe void* DisposeReaderA(NativeReaderA* block, uint flags)
  {
    ReleaseReaderA(block);
    if ((flags & 1u) != 0u)
    {
      delete((void*)block);
    }
    return block;
  }

  /// <summary>
  /// Follows the same pattern, with ReleaseReaderB releasing the contents.
  /// </summary>
  internal static unsafe void* DisposeReaderB(NativeReaderB* block, uint flags)
  {
    ReleaseReaderB(block);
    if ((flags & 1u) != 0u)
    {
      delete((void*)block);
    }
    return block;
  }

  internal static unsafe void* DisposeLayoutBlock60(LayoutBlock60* block, uint flags)
  {
    ReleaseLayoutBlock60(block);
    if ((flags & 1u) != 0u)
    {
      delete((void*)block);
    }
    return block;
  }

  /// <summary>
  /// Releases the block as a NativeEntry through FreeEn before any delete, which is the same
  /// release ReleaseLayoutBlock98 performs on its own.
  /// </summary>
  internal static unsafe void* DisposeLayoutBlock98(LayoutBlock98* block, uint flags)
  {
    FreeEn((NativeEntry*)block);
    if ((flags & 1u) != 0u)
    {
      delete((void*)block);
    }
    return block;
  }

  internal static unsafe void ReleaseLayoutBlock98(LayoutBlock98* block)
  {
    FreeEn((NativeEntry*)block);
  }

  /// <summary>
  /// GuardOwnerA releases through ReleaseGuardA, while GuardOwnerB and GuardOwnerC both go through
  /// ReleaseGuardB.
  /// </summary>
  internal static unsafe void ReleaseGuardOwnerA(GuardOwnerA* block)
  {
    ReleaseGuardA((GuardBlockA*)block);
  }

  internal static unsafe void ReleaseGuardOwnerB(GuardOwnerB* block)
  {
    ReleaseGuardB((GuardBlockB*)block);
  }

  internal static unsafe void ReleaseGuardOwnerC(GuardOwnerC* block)
  {
    ReleaseGuardB((GuardBlockB*)block);
  }

  /// <summary>
  /// Follows the same pattern for the grid event host's writer block, with ReleaseWriterBlock
  /// releasing the contents first.
  /// </summary>
  internal static unsafe void* DisposeWriterBlock(GridEventHost.WriterBlock* block, uint flags)
  {
    ReleaseWriterBlock(block);
    if ((flags & 1u) != 0u)
    {
      delete((void*)block);
    }
    return block;
  }

  internal static unsafe void* DisposeLayoutBlock57(LayoutBlock57* block, uint flags)
  {
    ReleaseLayoutBlock57(block);
    if ((flags & 1u) != 0u)
    {
      delete((void*)block);
    }
    return block;
  }

  /// <summary>
  /// The order matters: nativeStateReady becomes true only after InitializeNativeState returns, so
  /// if initialization throws, the flag keeps its previous value. ResetCxyFlag follows the same
  /// sequence.
  /// </summary>
  internal static unsafe void ResetCxyState()
  {
    InitializeNativeState();
    nativeStateReady = true;
  }

  /// <summary>
  /// Copies the default into the active value. ApplyBpds, ApplyBqge and ApplyBqea do the same for
  /// their own pairs.
  /// </summary>
  internal static void ApplyBpfw()
  {
    ActiveValueA = DefaultValueA;
  }

  internal static void ApplyBpds()
  {
    ActiveValueB = DefaultValueB;
  }

  /// <summary>
  /// Reads eight bytes at the address in SharedValuePointer at the moment of the call, so
  /// CachedValueA is a snapshot that does not follow later writes there. SharedValuePointer must
  /// point to readable memory.
  /// </summary>
  internal static unsafe void LoadBptb()
  {
    CachedValueA = *(long*)SharedValuePointer;
  }

  /// <summary>
  /// The connection pointer is reinterpreted as the handle cell holding the integrator object. U1
  /// marshals the result as a single byte for native callers.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool IsConnected(ScadaConnection* connection)
  {
    return GetRtIntegrator((RtIntegratorHandle*)connection).m_connected;
  }

  /// <summary>
  /// Clears all three lists first, so when the connection is down they come back empty and false is
  /// returned. When it is connected, new string(char*) copies the version up to its first null
  /// character, and the integrator fills aZRData. Then areas, zones and regions are copied into the
  /// matching lists in that order, and true is returned.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool GetDataForVersion(ScadaConnection* connection, char* version, NameListBlock* areas, NameListBlock* zones, NameListBlock* regions)
  {
    AZRData aZRData = null;
    bool result = false;
    ClearNameList(areas);
    ClearNameList(zones);
    ClearNameList(regions);
    if (GetRtIntegrator((RtIntegratorHandle*)connection).m_connected)
    {
      aZRData = null;
      GetRtIntegrator((RtIntegratorHandle*)connection).m_ScadaLib.GetAZRForVersion(new string(version), out aZRData);
      FillNameList(connection, areas, aZRData.areas);
      FillNameList(connection, zones, aZRData.zones);
      FillNameList(connection, regions, aZRData.regions);
      result = true;
    }
    return result;
  }

  /// <summary>
  /// Allocates with no target; SetRtIntegrator must attach the integrator before IsConnected or
  /// GetDataForVersion reads through this cell, because GetRtIntegrator returns null until then.
  /// </summary>
  [DebuggerStepThrough, SecuritySafeCritical]
  internal static unsafe RtIntegratorHandle* AllocRtIntegratorHandle(RtIntegratorHandle* cell)
  {
    var ptr = (IntPtr)GCHandle.Alloc(null);
    *(long*)cell = (long)ptr.ToPointer();
    return cell;
  }

  [SecurityCritical, DebuggerStepThrough]
  internal static unsafe void FreeRtIntegratorHandle(RtIntegratorHandle* cell)
  {
    var handle = (GCHandle)(IntPtr)(*(long*)cell);
    handle.Free();
    *(long*)cell = 0L;
  }

  /// <summary>
  /// Attaching a new integrator replaces the old reference inside the same handle, so the cell
  /// value seen by native code does not change.
  /// </summary>
  [SecurityCritical, DebuggerStepThrough]
  internal static unsafe RtIntegratorHandle* SetRtIntegrator(RtIntegratorHandle* cell, RTIntegratorWrap_data_CLR target)
  {
    var handle = (GCHandle)(IntPtr)(*(long*)cell);
    handle.Target = target;
    return cell;
  }

  [SecuritySafeCritical]
  internal static unsafe RTIntegratorWrap_data_CLR GetRtIntegrator(RtIntegratorHandle* cell)
  {
    var handle = (GCHandle)(IntPtr)(*(long*)cell);
    return (RTIntegratorWrap_data_CLR)handle.Target;
  }

  /// <summary>
  /// Unlike most Alloc functions above, this one attaches the list at allocation, so no Set step is
  /// needed. The list stays reachable until FreeStringListHandle runs.
  /// </summary>
  internal static unsafe StringListHandle* AllocStringListHandle(StringListHandle* cell, List<string> target)
  {
    var ptr = (IntPtr)GCHandle.Alloc(target);
    *(long*)cell = (long)ptr.ToPointer();
    return cell;
  }

  [SecurityCritical, DebuggerStepThrough]
  internal static unsafe void FreeStringListHandle(StringListHandle* cell)
  {
    var handle = (GCHandle)(IntPtr)(*(long*)cell);
    handle.Free();
    *(long*)cell = 0L;
  }

  [SecuritySafeCritical]
  internal static unsafe List<string> GetStringList(StringListHandle* cell)
  {
    var handle = (GCHandle)(IntPtr)(*(long*)cell);
    return (List<string>)handle.Target;
  }

  [SecuritySafeCritical]
  internal static unsafe List<string> ReadStringList(StringListHandle* cell)
  {
    var handle = (GCHandle)(IntPtr)(*(long*)cell);
    return (List<string>)handle.Target;
  }

  /// <summary>
  /// Attaches the dictionary at allocation, like AllocStringListHandle; FreeDictionaryHandle ends
  /// that reachability.
  /// </summary>
  internal static unsafe DictionaryHandle* AllocDictionaryHandle(DictionaryHandle* cell, Dictionary<int, string> target)
  {
    var ptr = (IntPtr)GCHandle.Alloc(target);
    *(long*)cell = (long)ptr.ToPointer();
    return cell;
  }

  [SecurityCritical, DebuggerStepThrough]
  internal static unsafe void FreeDictionaryHandle(DictionaryHandle* cell)
  {
    var handle = (GCHandle)(IntPtr)(*(long*)cell);
    handle.Free();
    *(long*)cell = 0L;
  }

  [SecuritySafeCritical]
  internal static unsafe Dictionary<int, string> GetDictionary(DictionaryHandle* cell)
  {
    var handle = (GCHandle)(IntPtr)(*(long*)cell);
    return (Dictionary<int, string>)handle.Target;
  }

  [SecuritySafeCritical]
  internal static unsafe Dictionary<int, string> ReadDictionary(DictionaryHandle* cell)
  {
    var handle = (GCHandle)(IntPtr)(*(long*)cell);
    return (Dictionary<int, string>)handle.Target;
  }

  internal static unsafe void DestroyObserver(Observer* observer)
  {
    ReleaseObserverBuffer(observer);
  }

  /// <summary>
  /// The observer's first eight bytes hold the base address of an int buffer, and the element
  /// address is the base plus four bytes per index, so index 3 lands twelve bytes in. No range
  /// check is made, so the index must be below the buffer's element count.
  /// </summary>
  internal static unsafe int* ElementAtObserver(Observer* observer, ulong index)
  {
    return (int*)((long)(index * 4UL) + *(long*)observer);
  }

  /// <summary>
  /// Attaches the AZRData object at allocation; the object stays reachable until FreeAzrDataHandle.
  /// </summary>
  internal static unsafe AzrDataHandle* AllocAzrDataHandle(AzrDataHandle* cell, AZRData target)
  {
    var ptr = (IntPtr)GCHandle.Alloc(target);
    *(long*)cell = (long)ptr.ToPointer();
    return cell;
  }

  [DebuggerStepThrough, SecurityCritical]
  internal static unsafe void FreeAzrDataHandle(AzrDataHandle* cell)
  {
    var handle = (GCHandle)(IntPtr)(*(long*)cell);
    handle.Free();
    *(long*)cell = 0L;
  }

  [SecuritySafeCritical]
  internal static unsafe AZRData GetAzrData(AzrDataHandle* cell)
  {
    var handle = (GCHandle)(IntPtr)(*(long*)cell);
    return (AZRData)handle.Target;
  }

  [SecuritySafeCritical]
  internal static unsafe AZRData ReadAzrData(AzrDataHandle* cell)
  {
    var handle = (GCHandle)(IntPtr)(*(long*)cell);
    return (AZRData)handle.Target;
  }

  /// <summary>
  /// Attaches the string at allocation; GetString returns that same string instance until
  /// FreeStringHandle.
  /// </summary>
  internal static unsafe StringHandle* AllocStringHandle(StringHandle* cell, string target)
  {
    var ptr = (IntPtr)GCHandle.Alloc(target);
    *(long*)cell = (long)ptr.ToPointer();
    return cell;
  }

  [SecurityCritical, DebuggerStepThrough]
  internal static unsafe void FreeStringHandle(StringHandle* cell)
  {
    var handle = (GCHandle)(IntPtr)(*(long*)cell);
    handle.Free();
    *(long*)cell = 0L;
  }

  [SecuritySafeCritical]
  internal static unsafe string GetString(StringHandle* cell)
  {
    var handle = (GCHandle)(IntPtr)(*(long*)cell);
    return (string)handle.Target;
  }

  /// <summary>
  /// Returns the buffer to native memory through delete, after which the buffer must not be read.
  /// </summary>
  internal static unsafe void ReleaseInts(IntAllocator* allocator, int* buffer, ulong count)
  {
    delete((void*)buffer);
  }

  internal static unsafe void NoOpObserverRange(Observer* observer, int* first, int* last)
  {
  }

  internal static unsafe IntAllocator* ReturnAllocator(Record74Bytes24* owner, IntAllocator* allocator)
  {
    return allocator;
  }

  internal static unsafe void FreeIterInts(IntIteratorAllocator* allocator, int* buffer, ulong count)
  {
    delete((void*)buffer);
  }

  internal static unsafe IntAllocator* IntAllocatorIdentity(IntAllocator* allocator)
  {
    return allocator;
  }

  internal static unsafe void NoOpIntRange(int* first, int* last, IntAllocator* allocator)
  {
  }

  internal static unsafe BlockResult GetIteratorCategory(int* first, int* last)
  {
    BlockResult result = default(BlockResult);
    return result;
  }

  internal static unsafe void NoOpIntRangeTagged(int* first, int* last, IntAllocator* allocator, BlockResult category)
  {
  }

  internal static unsafe void ResetCxyFlag()
  {
    InitializeNativeState();
    nativeStateReady = true;
  }

  internal static unsafe void CloseNativeHandle(NorritixNativeHandle* handle, uint message, NorritixNativeHandle* other, int mode)
  {
    DisposeNativeHandle(handle);
  }

  /// <summary>
  /// Returns DisposeNativeHandle's result converted to int, so callers receive its status as a
  /// plain integer.
  /// </summary>
  internal static unsafe int CloseNativeHandleResult(NorritixNativeHandle* handle, ResultKind* kind)
  {
    return (int)DisposeNativeHandle(handle);
  }

  internal static void ApplyBqge()
  {
    ActiveValueC = DefaultValueC;
  }

  internal static void ApplyBqea()
  {
    ActiveValueD = DefaultValueD;
  }

  /// <summary>
  /// Takes the same kind of snapshot as LoadBptb, from the same SharedValuePointer, stored in
  /// CachedValueB.
  /// </summary>
  internal static unsafe void LoadBqts()
  {
    CachedValueB = *(long*)SharedValuePointer;
  }

  /// <summary>
  /// Reinterprets the slot as a NativeEntry and releases it through FreeEn, the same release used
  /// for LayoutBlock98.
  /// </summary>
  internal static unsafe void ReleaseNodeItem(Slot* slot)
  {
    FreeEn((NativeEntry*)slot);
  }

  /// <summary>
  /// Copies the source into the owner through the Container2 layout that both are reinterpreted as,
  /// then returns the owner so the call can serve as an assignment expression.
  /// </summary>
  internal static unsafe ContainerOwner* AssignContainerOwner(ContainerOwner* owner, ContainerOwner* source)
  {
    CopyContainer((Container2*)owner, (Container2*)source);
    return owner;
  }

  /// <summary>
  /// Copies the container's first eight bytes, which are its first stored pointer, into the cursor,
  /// so the cursor starts at that element; nothing is allocated.
  /// </summary>
  internal static unsafe Cursor* BeginCursor(Container2* container, Cursor* cursor)
  {
    *(long*)cursor = *(long*)container;
    return cursor;
  }

  /// <summary>
  /// Adds 32 bytes to the address the cursor holds, so a cursor at node address N yields N + 32.
  /// The cursor itself does not move.
  /// </summary>
  internal static unsafe Tail* CursorTail(Cursor* cursor)
  {
    return (Tail*)(*(long*)cursor + 32L);
  }

  /// <summary>
  /// Hands the cursor to ReleaseNode reinterpreted as a node, then returns the cursor pointer for
  /// chaining.
  /// </summary>
  internal static unsafe Cursor* ReleaseViewTarget(Cursor* cursor)
  {
    ReleaseNode((Node*)cursor);
    return cursor;
  }

  /// <summary>
  /// Compares only the first eight bytes of each iterator. For equal values the comparison gives 1,
  /// the test against zero then gives 0, and the result is false. For different values it gives 0,
  /// then 1, and the result is true.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool IteratorsDiffer(NativeBlock43* left, NativeBlock43* right)
  {
    return (byte)((byte)((*(long*)left == *(long*)right) ? 1 : 0) == 0 ? 1 : 0) != 0;
  }

  internal static unsafe void ReleaseNodeList(Allocator* allocator)
  {
    ClearAllocator(allocator);
  }

  /// <summary>
  /// Uses the same first-eight-bytes copy as BeginCursor, giving the range the allocator's starting
  /// address.
  /// </summary>
  internal static unsafe Range* BeginRange(Allocator* allocator, Range* range)
  {
    *(long*)range = *(long*)allocator;
    return range;
  }

  /// <summary>
  /// Slots lie 24 bytes apart from the base address held in the allocator's first eight bytes, so
  /// index 2 gives the base plus 48. No range check is made.
  /// </summary>
  internal static unsafe Slot* SlotAt(Allocator* allocator, ulong index)
  {
    return (Slot*)((long)(index * 24UL) + *(long*)allocator);
  }
}

/*
 * Gives managed code access to native editor pages and containers by raw byte offsets. It reads a
 * WinForms control out of a native page, keeps managed delegates and a Color alive in GCHandle
 * slots, and builds, walks and frees native node and array containers. The simultaneous-fault
 * page's grid handlers find their DataGridView through GetSiteControl at fixed offsets, then
 * commit an edit or call pis. A GCHandle slot must be filled by its Alloc helper before its Set or
 * Get helper runs, and its Free helper zeroes it again. Container nodes keep links at offsets 0, 4
 * and 8 and the stored value at offset 16.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Media;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Security;
using System.Security.Permissions;
using System.Windows.Forms;
using System.Xml.Serialization;
using Microsoft.VisualC.MFC;
using msclr;
using UNBShortCircuitStudyEditor;

internal partial class Module1
{
	/// <summary>
	/// OrphanAll is called by ClearVectorStorage before the vector buffer is deleted.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void OrphanAll(std._Container_base0* p0);
	/// <summary>
	/// NativeStringEquals returns an int that StringsEqual turns into a bool: zero means false,
	/// anything else means true.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int NativeStringEquals(ATL.ComparableString* p0, char* p1);
	/// <summary>
	/// The node, block and root free helpers below all end in this call, and so does
	/// ClearVectorStorage.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void delete(void* p0);
	
	/// <summary>
	/// Reads the site pointer stored inside a native object at a byte offset and returns the
	/// Control that jlw gives for that site. It returns null when the stored pointer is zero.
	/// </summary>
	private static unsafe Control GetSiteControl(void* owner, int offset)
	{
		// The field holds the site address as a 32-bit int. For offset 2920 the four bytes at
		// owner+2920 are read and reinterpreted as a CWinFormsControlSite pointer.
		CWinFormsControlSite* site = (CWinFormsControlSite*)(*(int*)((byte*)owner + offset));
		Control control = null;
		// jlw is skipped for a zero field. Callers that cast and dereference the result at once
		// therefore need the site to exist.
		if (site != null)
		{
			control = jlw(site);
		}
		return control;
	}
	
	/// <summary>
	/// Commits a pending edit in the grid stored at offset 2920 and then marks that same control as
	/// modified. The control is looked up again for every check because each condition reads it
	/// through GetSiteControl. IsModified(true) runs on every call, even when nothing is committed.
	/// </summary>
	internal static unsafe void OnCellDirtyCommit(CUNBShortCircuitEditorPageSimultaneousFault* h, object sender, EventArgs e)
	{
		if (((DataGridView)GetSiteControl(h, 2920)).IsCurrentCellDirty)
		{
			if (((DataGridView)GetSiteControl(h, 2920)).CurrentCell != null)
			{
				// Only a cell in column 0 of a row with index above -1 is committed here.
				// DataGridView uses row index -1 for the header row, so header cells are skipped.
				// A dirty cell in column 1 stays uncommitted until the grid commits it itself.
				if (((DataGridView)GetSiteControl(h, 2920)).CurrentCell.RowIndex > -1 && ((DataGridView)GetSiteControl(h, 2920)).CurrentCell.ColumnIndex == 0)
				{
					((DataGridView)GetSiteControl(h, 2920)).CommitEdit(DataGridViewDataErrorContexts.Commit);
				}
			}
		}
		((UNBSCFaultLocation)GetSiteControl(h, 2920)).IsModified(true);
	}
	
	/// <summary>
	/// Calls pis on the page only when the grid stored at offset 2804 has at least one row. A grid
	/// with RowCount 0 leaves the page untouched.
	/// </summary>
	internal static unsafe void RefreshWhenRowsExist(CUNBShortCircuitEditorPageSimultaneousFault* h, object sender, EventArgs e)
	{
		if (((DataGridView)GetSiteControl(h, 2804)).RowCount > 0)
		{
			pis(h);
		}
	}
	
	/// <summary>
	/// Runs the same RowCount check on the grid at offset 2804 as RefreshWhenRowsExist, and calls
	/// pis under the same condition.
	/// </summary>
	internal static unsafe void RefreshWhenRowsExistAlt(CUNBShortCircuitEditorPageSimultaneousFault* h, object sender, EventArgs e)
	{
		if (((DataGridView)GetSiteControl(h, 2804)).RowCount > 0)
		{
			pis(h);
		}
	}
	
	/// <summary>
	/// Converts the native int result to a bool through an sbyte flag. A return of 0 gives false
	/// and any other value gives true, so the native convention that nonzero means "equal" decides
	/// the answer.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool StringsEqual(ATL.ComparableString* str1, char* psz2)
	{
		sbyte num;
		if (NativeStringEquals(str1, psz2) == 0)
		{
			num = 0;
		}
		else
		{
			num = 1;
		}
		return (byte)num != 0;
	}
	
	/// <summary>
	/// Builds a two-word iterator. Word 0 is the position, set to 0 here, and word 4 is the
	/// container address stored as an int.
	/// </summary>
	internal static unsafe cco* InitIteratorAtStart(ot* e, cco* h)
	{
		*(int*)h = 0;
		*(int*)((byte*)h + 4) = (int)e;
		return h;
	}
	
	/// <summary>
	/// Starts the position from the int at offset 8 of the container, not from 0. The container
	/// address is kept in word 4, as in InitIteratorAtStart.
	/// </summary>
	internal static unsafe cco* InitIteratorFromNode(ot* e, cco* h)
	{
		*(int*)h = *(int*)((byte*)e + 8);
		*(int*)((byte*)h + 4) = (int)e;
		return h;
	}
	
	/// <summary>
	/// Passes false and izt to psr together with the value. It returns h so the call can be chained
	/// the way a constructor result would be.
	/// </summary>
	internal static unsafe std.PairResult* CreateFromValue(std.BapNodeAllocator* e, std.PairResult* h, std.AzaBuffer* _Val)
	{
		psr(e, h, false, _Val, izt);
		return h;
	}
	
	/// <summary>
	/// Lazily creates one proxy per delegate map. The GCHandle slot lives 4 bytes into e, and the
	/// proxy is stored there the first time its target is null. Later calls return the same stored
	/// instance. The slot must already hold a handle from AllocGcHandleCdr, because
	/// GetShuntFaultTarget converts the stored int back to a GCHandle.
	/// </summary>
	internal static unsafe CUNBShortCircuitEditorPageShuntFault.delegate_proxy_type GetShuntFaultProxy(msclr.delegate_map.@internal.ccu* e, CUNBShortCircuitEditorPageShuntFault* pNativeTarget)
	{
		if (GetShuntFaultTarget((cdr*)((byte*)e + 4)) == null)
		{
			SetShuntFaultTarget((cdr*)((byte*)e + 4), new CUNBShortCircuitEditorPageShuntFault.delegate_proxy_type(pNativeTarget));
		}
		return GetShuntFaultTarget((cdr*)((byte*)e + 4));
	}
	
	/// <summary>
	/// Allocates a normal GCHandle whose target is null and stores the handle value in the slot as
	/// an int. SetGcHandleColor can then replace the target without allocating again.
	/// </summary>
	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal static unsafe ccv* AllocGcHandle(ccv* e)
	{
		int num = (int)((IntPtr)GCHandle.Alloc((object)null)).ToPointer();
		*(int*)e = num;
		return e;
	}
	
	/// <summary>
	/// Frees the handle and writes 0 back, so the slot no longer refers to it. After this,
	/// converting the zero slot back to a GCHandle in the Get or Set helpers throws
	/// InvalidOperationException, so Free must be the last call on a slot.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void FreeGcHandle(ccv* e)
	{
		int handle = *(int*)e;
		GCHandle val = (GCHandle)(new IntPtr(handle));
		val.Free();
		*(int*)e = 0;
	}
	
	/// <summary>
	/// Boxes the Color into the handle's target. The boxed copy lives as long as the handle,
	/// independent of the caller's value.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe ccv* SetGcHandleColor(ccv* e, Color t)
	{
		int handle = *(int*)e;
		GCHandle val = (GCHandle)(new IntPtr(handle));
		val.Target = (object)t;
		return e;
	}
	
	/// <summary>
	/// Unboxes the target. If the target is still the null set by AllocGcHandle, the cast to Color
	/// throws NullReferenceException, so SetGcHandleColor must run first.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe Color GetGcHandleColor(ccv* e)
	{
		int handle = *(int*)e;
		GCHandle val = (GCHandle)(new IntPtr(handle));
		return (Color)val.Target;
	}
	
	/// <summary>
	/// Same lazy pattern as GetShuntFaultProxy, using the series-fault slot at e+4. It needs
	/// AllocGcHandleCds to have run on that slot.
	/// </summary>
	internal static unsafe CUNBShortCircuitEditorPageSeriesFault.delegate_proxy_type GetSeriesFaultProxy(msclr.delegate_map.@internal.ccw* e, CUNBShortCircuitEditorPageSeriesFault* pNativeTarget)
	{
		if (GetSeriesFaultTarget((cds*)((byte*)e + 4)) == null)
		{
			SetSeriesFaultTarget((cds*)((byte*)e + 4), new CUNBShortCircuitEditorPageSeriesFault.delegate_proxy_type(pNativeTarget));
		}
		return GetSeriesFaultTarget((cds*)((byte*)e + 4));
	}
	
	/// <summary>
	/// Same lazy pattern for the simultaneous-fault page. It needs AllocGcHandleCdt on the slot at
	/// e+4.
	/// </summary>
	internal static unsafe CUNBShortCircuitEditorPageSimultaneousFault.delegate_proxy_type GetSimultaneousFaultProxy(msclr.delegate_map.@internal.ccx* e, CUNBShortCircuitEditorPageSimultaneousFault* pNativeTarget)
	{
		if (GetSimultaneousFaultTarget((cdt*)((byte*)e + 4)) == null)
		{
			SetSimultaneousFaultTarget((cdt*)((byte*)e + 4), new CUNBShortCircuitEditorPageSimultaneousFault.delegate_proxy_type(pNativeTarget));
		}
		return GetSimultaneousFaultTarget((cdt*)((byte*)e + 4));
	}
	
	/// <summary>
	/// Returns the pointer stored as an int in the second word, at offset 4, of the wrapper.
	/// </summary>
	internal static unsafe CConfigurationManager* GetConfigManager(ccy* e)
	{
		return (CConfigurationManager*)(*(int*)((byte*)e + 4));
	}
	
	/// <summary>
	/// Reads the pointer held at offset 4 of the wrapper, the same layout as GetConfigManager.
	/// </summary>
	internal static unsafe CUNBShortCircuitProps* GetCustomProps(cda* e)
	{
		return (CUNBShortCircuitProps*)(*(int*)((byte*)e + 4));
	}
	
	/// <summary>
	/// Zeroes both words first so that pqz receives the object with cleared fields. The pointer pqz
	/// returns then becomes word 0. InitTreeWithAlloc, InitListWithAlloc, InitRawVector and
	/// InitRawCdw follow the same steps.
	/// </summary>
	internal static unsafe std.cck* InitContainerFromBase(std.cck* e)
	{
		*(int*)e = 0;
		*(int*)((byte*)e + 4) = 0;
		*(int*)e = (int)pqz((std.cdw*)e);
		return e;
	}
	
	/// <summary>
	/// Copies only word 0, the node pointer, into the new iterator.
	/// </summary>
	internal static unsafe std.cdc* CopyIteratorValue(std.cdb* e, std.cdc* h)
	{
		*(int*)h = *(int*)e;
		return h;
	}
	
	/// <summary>
	/// Advances the position word by one. Word 4, the container address, is left unchanged.
	/// </summary>
	internal static unsafe cco* IncrementIterator(cco* e)
	{
		*(int*)e = *(int*)e + 1;
		return e;
	}
	
	/// <summary>
	/// Compares only the position words, not the container words. It returns true when the
	/// positions differ and false when they match: positions 3 and 3 give false, positions 3 and 4
	/// give true.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IteratorsEqual(cco* e, cco* other)
	{
		sbyte num;
		if (*(int*)e == *(int*)other)
		{
			num = 0;
		}
		else
		{
			num = 1;
		}
		return (byte)num != 0;
	}
	
	/// <summary>
	/// Two iterators compare equal when their first words, the node pointers, match.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool EqualsRightPointer(std.cbt* e, std.cbt* _Right)
	{
		return (byte)((*(int*)e == *(int*)_Right) ? 1 : 0) != 0;
	}
	
	/// <summary>
	/// Clears the three vector words, first, last and end, so that GetVectorSize gives 0 and
	/// ClearVectorStorage does nothing.
	/// </summary>
	internal static unsafe std.cdd* InitVectorEmpty(std.cdd* e)
	{
		*(int*)e = 0;
		*(int*)((byte*)e + 4) = 0;
		*(int*)((byte*)e + 8) = 0;
		return e;
	}
	
	internal static unsafe void ClearVector(std.cdd* e)
	{
		ClearVectorStorage(e);
	}
	
	/// <summary>
	/// Element count is the byte distance from first to last divided by the 12-byte element size.
	/// For example, first 0x1000 and last 0x1024 give 36 / 12 = 3.
	/// </summary>
	internal static unsafe uint GetVectorSize(std.cdd* e)
	{
		return (uint)((*(int*)((byte*)e + 4) - *(int*)e) / 12);
	}
	
	/// <summary>
	/// Returns first + pos * 12 without checking the range, so pos must be below GetVectorSize.
	/// With first 0x1000, pos 2 gives 0x1018.
	/// </summary>
	internal static unsafe Classification* GetVectorElement(std.cdd* e, uint _Pos)
	{
		return (Classification*)((int)(_Pos * 12) + *(int*)e);
	}
	
	/// <summary>
	/// Same zero-then-allocate order as InitContainerFromBase, but the pointer comes from prd.
	/// </summary>
	internal static unsafe std.ccl* InitVectorWithAlloc(std.ccl* e)
	{
		*(int*)e = 0;
		*(int*)((byte*)e + 4) = 0;
		*(int*)e = (int)prd((std.ced*)e);
		return e;
	}
	
	/// <summary>
	/// Hands the value to pst with false and izt and returns h so the result can be chained.
	/// </summary>
	internal static unsafe std.cdf* CreateNodeFromValue(std.cde* e, std.cdf* h, std.cdg* _Val)
	{
		pst(e, h, false, _Val, izt);
		return h;
	}
	
	/// <summary>
	/// Copies the node pointer held in word 0 of e into the handle h.
	/// </summary>
	internal static unsafe std.cdh* CopyNodeHandle(std.cde* e, std.cdh* h)
	{
		*(int*)h = *(int*)e;
		return h;
	}
	
	/// <summary>
	/// Clearing the handle to zero makes it compare unequal to any handle that holds a real node.
	/// </summary>
	internal static unsafe std.cdh* ResetNodeHandle(std.cdh* _Pnode)
	{
		*(int*)_Pnode = 0;
		return _Pnode;
	}
	
	/// <summary>
	/// Returns true only when the two node pointers in word 0 differ.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool NotEqualsCbu(std.cbu* e, std.cbu* _Right)
	{
		return (byte)((*(int*)e != *(int*)_Right) ? 1 : 0) != 0;
	}
	
	/// <summary>
	/// Zeroes both words, then stores the pointer returned by prh in word 0.
	/// </summary>
	internal static unsafe std.ccm* InitListAlloc(std.ccm* e)
	{
		*(int*)e = 0;
		*(int*)((byte*)e + 4) = 0;
		*(int*)e = (int)prh((std.cei*)e);
		return e;
	}
	
	/// <summary>
	/// Passes false and izt to psv along with the value. It returns h so the call can be chained.
	/// </summary>
	internal static unsafe std.cdj* CreateListNode(std.cdi* e, std.cdj* h, std.FaultNameHolder* _Val)
	{
		psv(e, h, false, _Val, izt);
		return h;
	}
	
	internal static unsafe std.cdk* CopyListHandle(std.cdi* e, std.cdk* h)
	{
		*(int*)h = *(int*)e;
		return h;
	}
	
	/// <summary>
	/// The value is stored 16 bytes into the node that the handle points to.
	/// </summary>
	internal static unsafe std.FaultNameHolder* GetListValueAddress(std.cdk* _Pnode)
	{
		return (std.FaultNameHolder*)(*(int*)_Pnode + 16);
	}
	
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool NotEqualsCbv(std.cbv* e, std.cbv* _Right)
	{
		return (byte)((*(int*)e != *(int*)_Right) ? 1 : 0) != 0;
	}
	
	/// <summary>
	/// Writes zero into the handle's only word.
	/// </summary>
	internal static unsafe std.AvjHandle* ResetAvj(std.AvjHandle* e)
	{
		*(int*)e = 0;
		return e;
	}
	
	/// <summary>
	/// Returns h unchanged. e is not read.
	/// </summary>
	internal static unsafe std.BdfAllocator* PassThroughIterator(std.BdfAllocator* e, std.BdfAllocator* h)
	{
		return h;
	}
	
	/// <summary>
	/// Same allocation as AllocGcHandle, but for the shunt-fault proxy slot. The handle starts with
	/// a null target, so GetShuntFaultProxy sees null and creates the proxy on first use.
	/// </summary>
	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal static unsafe cdr* AllocGcHandleCdr(cdr* e)
	{
		int num = (int)((IntPtr)GCHandle.Alloc((object)null)).ToPointer();
		*(int*)e = num;
		return e;
	}
	
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void FreeGcHandleCdr(cdr* e)
	{
		int handle = *(int*)e;
		GCHandle val = (GCHandle)(new IntPtr(handle));
		val.Free();
		*(int*)e = 0;
	}
	
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe cdr* SetShuntFaultTarget(cdr* e, CUNBShortCircuitEditorPageShuntFault.delegate_proxy_type t)
	{
		int handle = *(int*)e;
		GCHandle val = (GCHandle)(new IntPtr(handle));
		val.Target = (object)t;
		return e;
	}
	
	[SecuritySafeCritical]
	internal static unsafe CUNBShortCircuitEditorPageShuntFault.delegate_proxy_type GetShuntFaultTarget(cdr* e)
	{
		int handle = *(int*)e;
		GCHandle val = (GCHandle)(new IntPtr(handle));
		return (CUNBShortCircuitEditorPageShuntFault.delegate_proxy_type)val.Target;
	}
	
	/// <summary>
	/// Reads the same target as GetShuntFaultTarget. It returns null until SetShuntFaultTarget has
	/// stored a proxy.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe CUNBShortCircuitEditorPageShuntFault.delegate_proxy_type PeekShuntFaultTarget(cdr* e)
	{
		int handle = *(int*)e;
		GCHandle val = (GCHandle)(new IntPtr(handle));
		return (CUNBShortCircuitEditorPageShuntFault.delegate_proxy_type)val.Target;
	}
	
	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal static unsafe cds* AllocGcHandleCds(cds* e)
	{
		int num = (int)((IntPtr)GCHandle.Alloc((object)null)).ToPointer();
		*(int*)e = num;
		return e;
	}
	
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void FreeGcHandleCds(cds* e)
	{
		int handle = *(int*)e;
		GCHandle val = (GCHandle)(new IntPtr(handle));
		val.Free();
		*(int*)e = 0;
	}
	
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe cds* SetSeriesFaultTarget(cds* e, CUNBShortCircuitEditorPageSeriesFault.delegate_proxy_type t)
	{
		int handle = *(int*)e;
		GCHandle val = (GCHandle)(new IntPtr(handle));
		val.Target = (object)t;
		return e;
	}
	
	[SecuritySafeCritical]
	internal static unsafe CUNBShortCircuitEditorPageSeriesFault.delegate_proxy_type GetSeriesFaultTarget(cds* e)
	{
		int handle = *(int*)e;
		GCHandle val = (GCHandle)(new IntPtr(handle));
		return (CUNBShortCircuitEditorPageSeriesFault.delegate_proxy_type)val.Target;
	}
	
	[SecuritySafeCritical]
	internal static unsafe CUNBShortCircuitEditorPageSeriesFault.delegate_proxy_type PeekSeriesFaultTarget(cds* e)
	{
		int handle = *(int*)e;
		GCHandle val = (GCHandle)(new IntPtr(handle));
		return (CUNBShortCircuitEditorPageSeriesFault.delegate_proxy_type)val.Target;
	}
	
	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal static unsafe cdt* AllocGcHandleCdt(cdt* e)
	{
		int num = (int)((IntPtr)GCHandle.Alloc((object)null)).ToPointer();
		*(int*)e = num;
		return e;
	}
	
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void FreeGcHandleCdt(cdt* e)
	{
		int handle = *(int*)e;
		GCHandle val = (GCHandle)(new IntPtr(handle));
		val.Free();
		*(int*)e = 0;
	}
	
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe cdt* SetSimultaneousFaultTarget(cdt* e, CUNBShortCircuitEditorPageSimultaneousFault.delegate_proxy_type t)
	{
		int handle = *(int*)e;
		GCHandle val = (GCHandle)(new IntPtr(handle));
		val.Target = (object)t;
		return e;
	}
	
	[SecuritySafeCritical]
	internal static unsafe CUNBShortCircuitEditorPageSimultaneousFault.delegate_proxy_type GetSimultaneousFaultTarget(cdt* e)
	{
		int handle = *(int*)e;
		GCHandle val = (GCHandle)(new IntPtr(handle));
		return (CUNBShortCircuitEditorPageSimultaneousFault.delegate_proxy_type)val.Target;
	}
	
	[SecuritySafeCritical]
	internal static unsafe CUNBShortCircuitEditorPageSimultaneousFault.delegate_proxy_type PeekSimultaneousFaultTarget(cdt* e)
	{
		int handle = *(int*)e;
		GCHandle val = (GCHandle)(new IntPtr(handle));
		return (CUNBShortCircuitEditorPageSimultaneousFault.delegate_proxy_type)val.Target;
	}
	
	/// <summary>
	/// Empty bodies: these calls have no effect.
	/// </summary>
	internal static unsafe void DoNothingA(void* A_0)
	{
	}
	
	internal static unsafe void DoNothingB(void* A_0)
	{
	}
	
	/// <summary>
	/// _Parg and _Al are not read. Only the zero-then-pqz steps run.
	/// </summary>
	internal static unsafe std.cdb* InitTreeWithAlloc(std.cdb* e, std.rn* _Parg, std.cdu* _Al)
	{
		*(int*)e = 0;
		*(int*)((byte*)e + 4) = 0;
		*(int*)e = (int)pqz((std.cdw*)e);
		return e;
	}
	
	/// <summary>
	/// Stores the node pointer that pnh returns for the key into the handle's first word.
	/// </summary>
	internal static unsafe std.cdc* CreateTreeNodeFromKey(std.cdb* e, std.cdc* h, OtiDBID* _Keyval)
	{
		*(int*)h = (int)pnh(e, _Keyval);
		return h;
	}
	
	/// <summary>
	/// The key inside a tree node sits 16 bytes past the node start.
	/// </summary>
	internal static unsafe OtiDBID* GetTreeNodeValue(std.cdb* e, std.cdv* _Pnode)
	{
		return (OtiDBID*)((byte*)_Pnode + 16);
	}
	
	internal static unsafe std.rn* ReturnBaseTree(std.cdl* e, std.rn* h)
	{
		return h;
	}
	
	internal static unsafe std.cdu* ReturnSelfAllocTree(std.cdu* e)
	{
		return e;
	}
	
	/// <summary>
	/// Deletes the block whose address is stored in word 0 of e. The word itself is not cleared.
	/// </summary>
	internal static unsafe void FreeTreeRoot(std.cdw* e)
	{
		delete((void*)(*(int*)e));
	}
	
	internal static unsafe cco* SetIteratorPair(cco* e, ot* Array, int Pos)
	{
		*(int*)e = Pos;
		*(int*)((byte*)e + 4) = (int)Array;
		return e;
	}
	
	/// <summary>
	/// Only the node pointer is stored. _Plist is not read.
	/// </summary>
	internal static unsafe std.cdc* InitTreeIterator(std.cdc* e, std.cdv* _Pnode, std.cdx* _Plist)
	{
		*(int*)e = (int)_Pnode;
		return e;
	}
	
	/// <summary>
	/// Reads the node pointer held in word 0.
	/// </summary>
	internal static unsafe std.cdv* GetTreeHead(std.cdy* e)
	{
		return (std.cdv*)(*(int*)e);
	}
	
	/// <summary>
	/// Releases the vector's buffer. A zero first word means no buffer, so calling this twice is
	/// harmless. OrphanAll runs before delete, while the buffer still exists. Zeroing all three
	/// words afterwards makes GetVectorSize return 0 and keeps a later call from deleting the same
	/// buffer again.
	/// </summary>
	internal static unsafe void ClearVectorStorage(std.cdd* e)
	{
		if (*(int*)e != 0)
		{
			OrphanAll((std._Container_base0*)e);
			delete((void*)(*(int*)e));
			*(int*)e = 0;
			*(int*)((byte*)e + 4) = 0;
			*(int*)((byte*)e + 8) = 0;
		}
	}
	
	internal static unsafe std.cdz* ReturnSelfCdz(std.cdz* e)
	{
		return e;
	}
	
	/// <summary>
	/// A_0 is not read. The three words of the target are zeroed.
	/// </summary>
	internal static unsafe std.cea* InitEmptyCea(std.cea* e, std.cdz* A_0)
	{
		*(int*)e = 0;
		*(int*)((byte*)e + 4) = 0;
		*(int*)((byte*)e + 8) = 0;
		return e;
	}
	
	/// <summary>
	/// Same zero-then-prd order as InitVectorWithAlloc. The allocator arguments are not read.
	/// </summary>
	internal static unsafe std.cde* InitMapWithAlloc(std.cde* e, std.rn* _Parg, std.ceb* _Al)
	{
		*(int*)e = 0;
		*(int*)((byte*)e + 4) = 0;
		*(int*)e = (int)prd((std.ced*)e);
		return e;
	}
	
	/// <summary>
	/// Stores the node pointer that pnt returns for the key into word 0 of h.
	/// </summary>
	internal static unsafe std.cdh* CreateMapNodeFromKey(std.cde* e, std.cdh* h, OtiDBID* _Keyval)
	{
		*(int*)h = (int)pnt(e, _Keyval);
		return h;
	}
	
	internal static unsafe OtiDBID* GetMapNodeValue(std.cde* e, std.cec* _Pnode)
	{
		return (OtiDBID*)((byte*)_Pnode + 16);
	}
	
	internal static unsafe std.rn* ReturnBaseMap(std.cdm* e, std.rn* h)
	{
		return h;
	}
	
	internal static unsafe std.ceb* ReturnSelfCeb(std.ceb* e)
	{
		return e;
	}
	
	/// <summary>
	/// Deletes the block addressed by word 0 of e, leaving that word as it was.
	/// </summary>
	internal static unsafe void FreeMapRoot(std.ced* e)
	{
		delete((void*)(*(int*)e));
	}
	
	internal static unsafe std.cdh* InitNodeHandle(std.cdh* e, std.cec* _Pnode, std.cee* _Plist)
	{
		*(int*)e = (int)_Pnode;
		return e;
	}
	
	internal static unsafe std.cbu* ResetCbu(std.cbu* e)
	{
		*(int*)e = 0;
		return e;
	}
	
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool EqualsCbu(std.cbu* e, std.cbu* _Right)
	{
		return (byte)((*(int*)e == *(int*)_Right) ? 1 : 0) != 0;
	}
	
	internal static unsafe std.cec* GetNodePointer(std.cef* e)
	{
		return (std.cec*)(*(int*)e);
	}
	
	/// <summary>
	/// Zeroes both words, then sets word 0 from prh. _Parg and _Al are not read.
	/// </summary>
	internal static unsafe std.cdi* InitSetWithAlloc(std.cdi* e, std.rn* _Parg, std.ceg* _Al)
	{
		*(int*)e = 0;
		*(int*)((byte*)e + 4) = 0;
		*(int*)e = (int)prh((std.cei*)e);
		return e;
	}
	
	/// <summary>
	/// Stores the node pointer that pob returns for the key into word 0 of h.
	/// </summary>
	internal static unsafe std.cdk* CreateSetNodeFromKey(std.cdi* e, std.cdk* h, OtiDBID* _Keyval)
	{
		*(int*)h = (int)pob(e, _Keyval);
		return h;
	}
	
	internal static unsafe OtiDBID* GetSetNodeValue(std.cdi* e, std.ceh* _Pnode)
	{
		return (OtiDBID*)((byte*)_Pnode + 16);
	}
	
	internal static unsafe std.rn* ReturnBaseSet(std.cdn* e, std.rn* h)
	{
		return h;
	}
	
	internal static unsafe std.ceg* ReturnSelfCeg(std.ceg* e)
	{
		return e;
	}
	
	internal static unsafe void FreeSetRoot(std.cei* e)
	{
		delete((void*)(*(int*)e));
	}
	
	internal static unsafe std.cdk* InitSetIterator(std.cdk* e, std.ceh* _Pnode, std.cej* _Plist)
	{
		*(int*)e = (int)_Pnode;
		return e;
	}
	
	/// <summary>
	/// Uses the node held in the iterator and returns the address 16 bytes into it, where the
	/// stored value sits.
	/// </summary>
	internal static unsafe std.FaultNameHolder* GetSetValueAddress(std.cdk* e)
	{
		return (std.FaultNameHolder*)(*(int*)e + 16);
	}
	
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool EqualsCbv(std.cbv* e, std.cbv* _Right)
	{
		return (byte)((*(int*)e == *(int*)_Right) ? 1 : 0) != 0;
	}
	
	internal static unsafe std.ceh* GetSetNodePointer(std.cek* e)
	{
		return (std.ceh*)(*(int*)e);
	}
	
	internal static unsafe std.ArvHandle* ResetArv(std.ArvHandle* e)
	{
		*(int*)e = 0;
		return e;
	}
	
	internal static unsafe std.FaultNameHolder* ReturnValue(std.FaultNameHolder* _Val)
	{
		return _Val;
	}
	
	internal static unsafe std.rn* ReturnBaseAvi(std.BapNodeAllocator* e, std.rn* h)
	{
		return h;
	}
	
	internal static unsafe std.BdfAllocator* ReturnFirstArg(std.BdfAllocator* e, std.BapAllocator* _Right)
	{
		return e;
	}
	
	internal static unsafe std.BapAllocator* ReturnAllocator(std.BapAllocator* e, std.BapAllocator* _Al)
	{
		return e;
	}
	
	/// <summary>
	/// Only reinterprets the pointer type. No data is copied or converted.
	/// </summary>
	internal static unsafe OtiDBID* CastToOtiDBID(std.cdb* e, std.cem* _Val)
	{
		return (OtiDBID*)_Val;
	}
	
	internal static unsafe std.cdl* InitListWithAlloc(std.cdl* e, std.rn* __unnamed000, std.cdu* _Al)
	{
		*(int*)e = 0;
		*(int*)((byte*)e + 4) = 0;
		*(int*)e = (int)pqz((std.cdw*)e);
		return e;
	}
	
	/// <summary>
	/// Deletes the node itself. Its value at offset 16 is not destroyed separately.
	/// </summary>
	internal static unsafe void FreeListNode(std.cdw* e, std.cdv* _Pnode)
	{
		delete((void*)_Pnode);
	}
	
	internal static unsafe std.cem* GetListNodeValue(std.cdv* _Pnode)
	{
		return (std.cem*)((byte*)_Pnode + 16);
	}
	
	internal static unsafe std.cbt* InitListIterator(std.cbt* e, std.cdv* _Pnode, std.cdx* _Plist)
	{
		*(int*)e = (int)_Pnode;
		return e;
	}
	
	/// <summary>
	/// Does nothing for any range, including an empty one.
	/// </summary>
	internal static unsafe void NoOpRange(std.cdd* e, Classification* _First, Classification* _Last)
	{
	}
	
	internal static unsafe std.cen* ReturnCen(std.cea* e, std.cen* h)
	{
		return h;
	}
	
	/// <summary>
	/// _Count is ignored. The whole block is released by one delete.
	/// </summary>
	internal static unsafe void FreeBlock(std.cen* e, Classification* _Ptr, uint _Count)
	{
		delete((void*)_Ptr);
	}
	
	internal static unsafe std.ceq* ResetCeq(std.ceq* e)
	{
		*(int*)e = 0;
		*(int*)((byte*)e + 4) = 0;
		*(int*)((byte*)e + 8) = 0;
		return e;
	}
	
	/// <summary>
	/// Reinterprets the pointer type only, without copying.
	/// </summary>
	internal static unsafe OtiDBID* CastCdgToOtiDBID(std.cde* e, std.cdg* _Val)
	{
		return (OtiDBID*)_Val;
	}
	
	internal static unsafe std.cdm* InitMapAlloc(std.cdm* e, std.rn* __unnamed000, std.ceb* _Al)
	{
		*(int*)e = 0;
		*(int*)((byte*)e + 4) = 0;
		*(int*)e = (int)prd((std.ced*)e);
		return e;
	}
	
	internal static unsafe void FreeMapNode(std.ced* e, std.cec* _Pnode)
	{
		delete((void*)_Pnode);
	}
	
	internal static unsafe std.cdg* GetMapNodeValueCdg(std.cec* _Pnode)
	{
		return (std.cdg*)((byte*)_Pnode + 16);
	}
	
	internal static unsafe std.cbu* SetNodeHandleCbu(std.cbu* e, std.cec* _Pnode, std.cee* _Plist)
	{
		*(int*)e = (int)_Pnode;
		return e;
	}
	
	internal static unsafe std.cef* ResetCef(std.cef* e)
	{
		*(int*)e = 0;
		return e;
	}
	
	/// <summary>
	/// Reinterprets a FaultNameHolder pointer as an OtiDBID pointer without changing the address.
	/// </summary>
	internal static unsafe OtiDBID* CastCcnToOtiDBID(std.cdi* e, std.FaultNameHolder* _Val)
	{
		return (OtiDBID*)_Val;
	}
	
	internal static unsafe std.cdn* InitSetAlloc(std.cdn* e, std.rn* __unnamed000, std.ceg* _Al)
	{
		*(int*)e = 0;
		*(int*)((byte*)e + 4) = 0;
		*(int*)e = (int)prh((std.cei*)e);
		return e;
	}
	
	internal static unsafe void FreeSetNode(std.cei* e, std.ceh* _Pnode)
	{
		delete((void*)_Pnode);
	}
	
	internal static unsafe std.FaultNameHolder* GetSetNodeValueCcn(std.ceh* _Pnode)
	{
		return (std.FaultNameHolder*)((byte*)_Pnode + 16);
	}
	
	internal static unsafe std.cbv* InitSetIteratorAlt(std.cbv* e, std.ceh* _Pnode, std.cej* _Plist)
	{
		*(int*)e = (int)_Pnode;
		return e;
	}
	
	/// <summary>
	/// Same address rule as GetSetValueAddress: the node pointer in word 0 plus 16 bytes.
	/// </summary>
	internal static unsafe std.FaultNameHolder* GetSetValueFromCbv(std.cbv* e)
	{
		return (std.FaultNameHolder*)(*(int*)e + 16);
	}
	
	internal static unsafe std.AvjBase* ResetBcm(std.AvjBase* e)
	{
		*(int*)e = 0;
		return e;
	}
	
	internal static unsafe std.BapAllocator* ReturnSecondBkt(std.BapAllocator* e, std.BapAllocator* h)
	{
		return h;
	}
	
	[SpecialName]
	internal static unsafe std.BapAllocator* ReturnFirstBkt(std.BapAllocator* e, std.BapAllocator* A_0)
	{
		return e;
	}
	
	/// <summary>
	/// Word 0 of the container is a head-node pointer. This returns the address of that head node's
	/// word 0, not of a field in the container.
	/// </summary>
	internal static unsafe std.cdv** GetRootPointer(std.cdb* e)
	{
		return (std.cdv**)(*(int*)e);
	}
	
	/// <summary>
	/// Returns the address of the head node's word at offset 4.
	/// </summary>
	internal static unsafe std.cdv** GetHeadPointer(std.cdb* e)
	{
		return (std.cdv**)(*(int*)e + 4);
	}
	
	internal static unsafe std.cdo* InitRawVector(std.cdo* e, std.cdu* _Al)
	{
		*(int*)e = 0;
		*(int*)((byte*)e + 4) = 0;
		*(int*)e = (int)pqz((std.cdw*)e);
		return e;
	}
	
	internal static unsafe std.cer* ReturnPtrCer(std.cdw* e, std.cer* h)
	{
		return h;
	}
	
	/// <summary>
	/// _Count is ignored. The block is released by one delete.
	/// </summary>
	internal static unsafe void FreeRawBlock(std.cer* e, std.cdv* _Ptr, uint _Count)
	{
		delete((void*)_Ptr);
	}
	
	/// <summary>
	/// The marker byte read here sits at offset 13 of the node. FreeTreeRecursive stops at nodes
	/// whose byte 13 is nonzero.
	/// </summary>
	internal static unsafe sbyte* GetNodeColorPtr(std.cdv* _Pnode)
	{
		return (sbyte*)((byte*)_Pnode + 13);
	}
	
	internal static unsafe std.cdv** CastToNodePtr(std.cdv* _Pnode)
	{
		return (std.cdv**)_Pnode;
	}
	
	internal static unsafe std.cdv** GetLeftPtr(std.cdv* _Pnode)
	{
		return (std.cdv**)((byte*)_Pnode + 4);
	}
	
	internal static unsafe std.cdv** GetRightPtr(std.cdv* _Pnode)
	{
		return (std.cdv**)((byte*)_Pnode + 8);
	}
	
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool NotEqualsCbt(std.cbt* e, std.cbt* _Right)
	{
		return (byte)((*(int*)e != *(int*)_Right) ? 1 : 0) != 0;
	}
	
	internal static unsafe std.cdy* SetNodeCdy(std.cdy* e, std.cdv* _Pnode, std.cdx* _Plist)
	{
		*(int*)e = (int)_Pnode;
		return e;
	}
	
	internal static unsafe void FreeBlockCdz(std.cdz* e, Classification* _Ptr, uint A_1)
	{
		delete((void*)_Ptr);
	}
	
	internal static unsafe std.cen* ReturnCen2(std.cen* e)
	{
		return e;
	}
	
	internal static unsafe std.cec** GetRootSlot(std.cde* e)
	{
		return (std.cec**)(*(int*)e);
	}
	
	internal static unsafe std.cec** GetHeadSlot(std.cde* e)
	{
		return (std.cec**)(*(int*)e + 4);
	}
	
	internal static unsafe std.cdp* InitRawSet(std.cdp* e, std.ceb* _Al)
	{
		*(int*)e = 0;
		*(int*)((byte*)e + 4) = 0;
		*(int*)e = (int)prd((std.ced*)e);
		return e;
	}
	
	internal static unsafe std.ces* ReturnCes(std.ced* e, std.ces* h)
	{
		return h;
	}
	
	internal static unsafe void FreeCesBlock(std.ces* e, std.cec* _Ptr, uint _Count)
	{
		delete((void*)_Ptr);
	}
	
	internal static unsafe sbyte* GetNodeColorPtr2(std.cec* _Pnode)
	{
		return (sbyte*)((byte*)_Pnode + 13);
	}
	
	internal static unsafe std.cec** CastToNodePtr2(std.cec* _Pnode)
	{
		return (std.cec**)_Pnode;
	}
	
	internal static unsafe std.cec** GetLeftPtr2(std.cec* _Pnode)
	{
		return (std.cec**)((byte*)_Pnode + 4);
	}
	
	internal static unsafe std.cec** GetRightPtr2(std.cec* _Pnode)
	{
		return (std.cec**)((byte*)_Pnode + 8);
	}
	
	internal static unsafe std.cef* SetNodePtrCef(std.cef* e, std.cec* _Pnode, std.cee* _Plist)
	{
		*(int*)e = (int)_Pnode;
		return e;
	}
	
	internal static unsafe std.ceh** GetRootSlotCei(std.cdi* e)
	{
		return (std.ceh**)(*(int*)e);
	}
	
	internal static unsafe std.ceh** GetHeadSlotCei(std.cdi* e)
	{
		return (std.ceh**)(*(int*)e + 4);
	}
	
	internal static unsafe std.cdq* InitRawMap(std.cdq* e, std.ceg* _Al)
	{
		*(int*)e = 0;
		*(int*)((byte*)e + 4) = 0;
		*(int*)e = (int)prh((std.cei*)e);
		return e;
	}
	
	internal static unsafe std.cet* ReturnCet(std.cei* e, std.cet* h)
	{
		return h;
	}
	
	internal static unsafe void FreeCetBlock(std.cet* e, std.ceh* _Ptr, uint _Count)
	{
		delete((void*)_Ptr);
	}
	
	internal static unsafe sbyte* GetNodeColorPtr3(std.ceh* _Pnode)
	{
		return (sbyte*)((byte*)_Pnode + 13);
	}
	
	internal static unsafe std.ceh** CastToNodePtr3(std.ceh* _Pnode)
	{
		return (std.ceh**)_Pnode;
	}
	
	internal static unsafe std.ceh** GetLeftPtr3(std.ceh* _Pnode)
	{
		return (std.ceh**)((byte*)_Pnode + 4);
	}
	
	internal static unsafe std.ceh** GetRightPtr3(std.ceh* _Pnode)
	{
		return (std.ceh**)((byte*)_Pnode + 8);
	}
	
	internal static unsafe std.cek* SetNodeCek(std.cek* e, std.ceh* _Pnode, std.cej* _Plist)
	{
		*(int*)e = (int)_Pnode;
		return e;
	}
	
	/// <summary>
	/// Frees a chain of nodes. Starting from _Rootnode, each node whose byte 13 is zero has its
	/// subtree at offset 8 freed recursively, then the walk follows offset 0 and the node is
	/// deleted. A node whose byte is nonzero ends the walk and is not deleted, so passing such a
	/// node frees nothing.
	/// </summary>
	internal static unsafe void FreeTreeRecursive(std.cdb* e, std.cdv* _Rootnode)
	{
		std.cdv* ptr = _Rootnode;
		if (*(sbyte*)((byte*)_Rootnode + 13) == 0)
		{
			do
			{
				// The subtree at offset 8 is freed before the current node is deleted, because its
				// address is read from that node.
				FreeTreeRecursive(e, (std.cdv*)(*(int*)((byte*)ptr + 8)));
				// The next node is read from offset 0 before delete, since the memory is gone
				// afterwards. Example: R with marker 0, whose offset-8 link points to a marked
				// node M and whose offset-0 link points to L. The recursive call on M returns at
				// once, R is deleted, and the loop continues with L.
				ptr = (std.cdv*)(*(int*)ptr);
				delete((void*)_Rootnode);
				_Rootnode = ptr;
			} while (*(sbyte*)((byte*)ptr + 13) == 0);
		}
	}
	
	/// <summary>
	/// Returns the address of the head node's word at offset 8.
	/// </summary>
	internal static unsafe std.cdv** GetHeadSlotCdb(std.cdb* e)
	{
		return (std.cdv**)(*(int*)e + 8);
	}
	
	/// <summary>
	/// A_0 is not read. pqz receives the object itself, after its two words have been zeroed.
	/// </summary>
	internal static unsafe std.cdw* InitRawCdw(std.cdw* e, std.cdu* A_0)
	{
		*(int*)e = 0;
		*(int*)((byte*)e + 4) = 0;
		*(int*)e = (int)pqz(e);
		return e;
	}
	
	internal static unsafe std.cer* ReturnCer(std.cer* e)
	{
		return e;
	}
	
	/// <summary>
	/// A_1 is ignored. The block is released by one delete.
	/// </summary>
	internal static unsafe void FreeCeuBlock(std.ceu* e, std.cdv* _Ptr, uint A_1)
	{
		delete((void*)_Ptr);
	}
	
	/// <summary>
	/// Unlike GetNodeColorPtr, this returns the byte at offset 12 of the node, not offset 13.
	/// </summary>
	internal static unsafe sbyte* GetNodeColorPtr4(std.cdv* _Pnode)
	{
		return (sbyte*)((byte*)_Pnode + 12);
	}
	
	/// <summary>
	/// Hands the iterator to prc, reinterpreted as a cdy, and returns it unchanged.
	/// </summary>
	internal static unsafe std.cbt* FinalizeCbt(std.cbt* e)
	{
		prc((std.cdy*)e);
		return e;
	}
}

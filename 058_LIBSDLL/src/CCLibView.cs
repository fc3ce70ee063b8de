/*
 * Sends DataGridView events to a 3268-byte native view through a managed proxy that holds a raw
 * pointer to it. Each handler first checks that pointer and throws ArgumentNullException once
 * detach has cleared it, so detach must run before the native view is freed. The row-enter and
 * sort handlers act only while the bool at offset 272 reads false. Cell clicks always reach
 * Module1.ckzd.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;


[StructLayout(LayoutKind.Sequential, Size = 3268)]
[NativeCppClass]
[UnsafeValueType]
internal struct CCLibView
{
	public class delegate_proxy_type
	{
		/// <summary>
		/// This pointer is null after detach, or if the proxy was built with null, and every
		/// handler tests it.
		/// </summary>
		private unsafe CCLibView* m_p_native_target;

		public unsafe delegate_proxy_type(CCLibView* pNativeTarget)
		{
			m_p_native_target = pNativeTarget;
		}

		public unsafe void detach()
		{
			m_p_native_target = (CCLibView*)0;
		}

		public unsafe void selectorDgv_RowEnter(object arg0, DataGridViewCellEventArgs arg1)
		{
			CCLibView* nativeTarget = m_p_native_target;
			if (nativeTarget == null)
			{
				throw new ArgumentNullException("Delegate call failed: Native sink was not attached or has already detached from the managed proxy (m_p_native_target == NULL). Hint: see if native sink was destructed or not constructed properly");
			}
			CCLibView* view = nativeTarget;
			// The bool at offset 272 gates this handler, so row-enter events are ignored while it
			// is true.
			if (*(bool*)((nint)view + 272) == default(bool))
			{
				Module1.ckzd(view);
			}
		}

		public unsafe void OnSelectorDgv_RowStateChanged(object arg0, DataGridViewRowStateChangedEventArgs arg1)
		{
			CCLibView* nativeTarget = m_p_native_target;
			if (nativeTarget == null)
			{
				throw new ArgumentNullException("Delegate call failed: Native sink was not attached or has already detached from the managed proxy (m_p_native_target == NULL). Hint: see if native sink was destructed or not constructed properly");
			}
			if (*(bool*)((nint)nativeTarget + 272) == default(bool))
			{
				_ = arg1.StateChanged;
			}
		}

		public unsafe void OnSelectorDgv_Sorted(object arg0, EventArgs arg1)
		{
			CCLibView* nativeTarget = m_p_native_target;
			if (nativeTarget == null)
			{
				throw new ArgumentNullException("Delegate call failed: Native sink was not attached or has already detached from the managed proxy (m_p_native_target == NULL). Hint: see if native sink was destructed or not constructed properly");
			}
			CCLibView* view = nativeTarget;
			if (*(bool*)((nint)view + 272) == default(bool))
			{
				// On a sort, ckza is called with 0 before ckzd.
				Module1.ckza(view, 0);
				Module1.ckzd(view);
			}
		}

		public unsafe void OnSelectorDgv_CellClick(object arg0, DataGridViewCellEventArgs arg1)
		{
			CCLibView* nativeTarget = m_p_native_target;
			if (nativeTarget == null)
			{
				throw new ArgumentNullException("Delegate call failed: Native sink was not attached or has already detached from the managed proxy (m_p_native_target == NULL). Hint: see if native sink was destructed or not constructed properly");
			}
			// Unlike the other handlers, cell clicks skip the offset-272 check.
			Module1.ckzd(nativeTarget);
		}
	}
}

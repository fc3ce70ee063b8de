/*
 * Routes DataGridView events to a native CQuickPickDlg through a managed proxy that holds a raw
 * pointer to it. Row entry and sorting refresh the native selection only while quick_pick_done is
 * false, and row state changes are always forwarded. Once detach clears the pointer, every handler
 * throws ArgumentNullException instead.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

[StructLayout(LayoutKind.Sequential, Size = 2996)]
internal partial struct CQuickPickDlg
{
	public class delegate_proxy_type
	{
	private unsafe CQuickPickDlg* m_p_native_target; 

		public unsafe delegate_proxy_type (CQuickPickDlg* pNativeTarget) { m_p_native_target = pNativeTarget; }
		/// <summary>
		/// After detach, any later event reaching this proxy fails in NativeTarget rather than
		/// dereferencing the old pointer.
		/// </summary>
		public unsafe void detach() { this.m_p_native_target = null; }

		private unsafe CQuickPickDlg* NativeTarget()
		{
			CQuickPickDlg* target = m_p_native_target;
			if (target == null)
				throw new ArgumentNullException("Delegate call failed: Native sink was not attached or has already detached from the managed proxy (m_p_native_target == NULL). Hint: see if native sink was destructed or not constructed properly");
			return target;
		}

		public unsafe void selectorDgv_RowEnter(object arg0, DataGridViewCellEventArgs arg1)
		{
			CQuickPickDlg* target = NativeTarget();
			if (!target->quick_pick_done)
				target->UpdateSelection();
		}

		public unsafe void OnSelectorDgv_RowStateChanged(object arg0, DataGridViewRowStateChangedEventArgs arg1)
		{
			CQuickPickDlg* target = NativeTarget();
			target->OnSelectorDgvRowStateChanged(arg0, arg1);
		}

		public unsafe void OnSelectorDgv_Sorted(object arg0, EventArgs arg1)
		{
			CQuickPickDlg* target = NativeTarget();
			if (!target->quick_pick_done)
			{
				// After a sort, selection is reset to row 0 before UpdateSelection is called; both
				// steps are skipped once quick_pick_done is set.
				target->SelectRow(0);
				target->UpdateSelection();
			}
		}
	}
}; // CQuickPickDlg

using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

/// <summary>
/// The native quick-pick dialog's selection: the selector grid it shows (held through a GC
/// handle, as a gcroot), the row last chosen, and whether picking is over.
/// </summary>
internal partial struct CQuickPickDlg
{
	/// <summary>Set when the dialog closes; later grid events no longer change the choice.</summary>
	public bool quick_pick_done;
	/// <summary>Row index of the chosen record, -1 for none.</summary>
	public int m_nSelected;
	private IntPtr m_selectorDgv;
	private IntPtr m_proxy;

	/// <summary>Shows dgv as the selector and routes its row events through proxy.</summary>
	public void AttachSelector(DataGridView dgv, delegate_proxy_type proxy)
	{
		m_selectorDgv = GCHandle.ToIntPtr(GCHandle.Alloc(dgv));
		m_proxy = GCHandle.ToIntPtr(GCHandle.Alloc(proxy));
		m_nSelected = -1;
		quick_pick_done = false;
		dgv.RowEnter += proxy.selectorDgv_RowEnter;
		dgv.RowStateChanged += proxy.OnSelectorDgv_RowStateChanged;
		dgv.Sorted += proxy.OnSelectorDgv_Sorted;
	}

	/// <summary>Unhooks and releases the selector grid; the choice is final.</summary>
	public void DetachSelector()
	{
		quick_pick_done = true;
		if (m_selectorDgv == IntPtr.Zero)
			return;
		DataGridView dgv = Selector;
		GCHandle proxyHandle = GCHandle.FromIntPtr(m_proxy);
		delegate_proxy_type proxy = (delegate_proxy_type)proxyHandle.Target;
		dgv.RowEnter -= proxy.selectorDgv_RowEnter;
		dgv.RowStateChanged -= proxy.OnSelectorDgv_RowStateChanged;
		dgv.Sorted -= proxy.OnSelectorDgv_Sorted;
		proxyHandle.Free();
		GCHandle.FromIntPtr(m_selectorDgv).Free();
		m_selectorDgv = m_proxy = IntPtr.Zero;
	}

	private DataGridView Selector
	{
		get { return m_selectorDgv == IntPtr.Zero ? null : (DataGridView)GCHandle.FromIntPtr(m_selectorDgv).Target; }
	}

	/// <summary>Takes the grid's current row as the chosen record.</summary>
	public void UpdateSelection()
	{
		DataGridView dgv = Selector;
		m_nSelected = (dgv != null && dgv.CurrentRow != null) ? dgv.CurrentRow.Index : -1;
	}

	/// <summary>Selects row (made current) in the selector grid, when it has that row.</summary>
	public void SelectRow(int row)
	{
		DataGridView dgv = Selector;
		if (dgv == null || row < 0 || row >= dgv.Rows.Count)
			return;
		dgv.ClearSelection();
		dgv.Rows[row].Selected = true;
		dgv.CurrentCell = dgv.Rows[row].Cells[0];
	}

	/// <summary>A row selected in the grid becomes the chosen record.</summary>
	public void OnSelectorDgvRowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e)
	{
		if (!quick_pick_done && e.StateChanged == DataGridViewElementStates.Selected && e.Row.Selected)
			m_nSelected = e.Row.Index;
	}
}

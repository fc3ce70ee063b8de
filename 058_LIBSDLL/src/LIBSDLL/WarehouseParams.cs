/*
 * Partial form code that links native warehouse type tables and their maps to one grid page per
 * equipment category, and routes each page's init, add, edit, update, rename and remove commands
 * to shared helpers. The host calls the Hook methods first: they store the pointers, the start
 * tab, an optional expand context and an optional preselected item, and then DoModal shows the
 * form. The Init page methods read those stored fields, so the matching Hook call has to come
 * before them. Line phase, line ground and line config handlers pass the affected ID to the
 * UpdateLineItems helpers, so that LineZ rows referring to it stay in step. The LineCfg, Switch,
 * LineZ and Train pages also show the selected object in a property grid, which their remove and
 * edit handlers keep in sync.
 */
using MFCMIFC80;
using RenvaRex;
using OtiDistanceRelay;
using MelraTo;
using std;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace LIBSDLL;

public partial class WarehouseParams : Form
{
	/// <summary>
	/// Maps a category tab to its warehouse option number, for example tabPage_LineGrd gives 2. Any
	/// other page, including a null one, falls through and gets 0, the same value as tabPage_LineZ.
	/// </summary>
	protected int GetWarehouseOption(TabPage tabPage)
	{
		int rc = 0;

		if (tabPage == tabPage_LineZ)
			rc = 0;
		else if (tabPage == tabPage_LinePhase)
			rc = 1;
		else if (tabPage == tabPage_LineGrd)
			rc = 2;
		else if (tabPage == tabPage_LineCfg)
			rc = 3;

		return rc;
	}

	protected void EnableExpand(bool bEnable)
	{
		// The button stays enabled in both modes, so the user can always cancel a running expand
		// or trigger an update.
		button_cancel.Enabled = true;

		// A false argument means an expand is running: the progress bar replaces the label and the
		// button reads "Cancel". A true argument shows the label again and turns the button into
		// "Update".
		if (!bEnable)
		{
			button_cancel.Text = "Cancel";
			progressBarExpand.Visible = true;
			label_progress.Visible = false;
		}
		else
		{
			button_cancel.Text = "Update";
			progressBarExpand.Visible = false;
			label_progress.Visible = true;
		}
	}

	protected void InitPageDummy()
	{
	}

	protected unsafe void InitCablePage()
	{
		// Cable, Fuse, Lvcb, Hvcb, Xfmr, LineCfg, Switch, LineZ and Train pages load through the
		// With_Remove variant. LinePhase and LineGrd use plain Init_Warehouse_Items.
		Init_Warehouse_Items_With_Remove(m_pCableMap, exDataGridView_Cable, m_pCableType);
	}

	protected unsafe void OnRenameCableItem()
	{
		// A null ID ends the rename with no change. Otherwise the first selected row is renamed,
		// so a row must be selected. No other page refers to cable IDs here, so the helper's
		// return value is not used.
		string newID = GetNewWarehouseID(exDataGridView_Cable, cable_id.Index);

		if (!(newID == null))
		{
			int rowIndex = exDataGridView_Cable.SelectedRows[0].Index;
			Rename_Warehouse_Item(exDataGridView_Cable, cable_id.Index, newID, rowIndex, m_pCableMap, m_pCableType);
		}
	}

	protected unsafe void OnRemoveCableItem()
	{
		Remove_Warehouse_Items(m_pCableMap, exDataGridView_Cable, cable_id.Index);
	}

	protected unsafe void OnAddCableItem()
	{
		Add_Warehouse_Items(m_pCableMap, exDataGridView_Cable, m_pCableType);
	}

	protected unsafe void OnUpdateCableItem()
	{
		Update_Warehouse_Items(m_pCableMap, exDataGridView_Cable, cable_id.Index, m_pCableType);
	}

	protected unsafe void OnEditCableItem()
	{
		Edit_Warehouse_Items(m_pCableMap, exDataGridView_Cable, cable_id.Index, m_pCableType);
	}

	protected void OnSelectCableItem()
	{
	}

	/// <summary>
	/// The page loads without the With_Remove variant that most other categories use.
	/// </summary>
	protected unsafe void InitLinePhasePage()
	{
		Init_Warehouse_Items(m_pLinePhaseMap, exDataGridView_LinePhase, m_pLinePhaseType);
	}

	protected unsafe void OnRenameLinePhaseItem()
	{
		string newID = GetNewWarehouseID(exDataGridView_LinePhase, linep_id.Index);

		if (!(newID == null))
		{
			int rowIndex = exDataGridView_LinePhase.SelectedRows[0].Index;
			// Rename_Warehouse_Item returns the ID the row had before. Passing both the old and
			// the new ID, with the lineZ_phid column, lets LineZ rows that point at the old phase
			// ID follow the rename.
			string existingID = Rename_Warehouse_Item(exDataGridView_LinePhase, linep_id.Index, newID, rowIndex, m_pLinePhaseMap, m_pLinePhaseType);
			UpdateLineItemsRename(existingID, newID, lineZ_phid);
		}
	}

	protected unsafe void OnRemoveLinePhaseItem()
	{
		// The removed ID is passed on so that LineZ rows whose lineZ_phid column names it can be
		// updated.
		string existingID = Remove_Warehouse_Items(m_pLinePhaseMap, exDataGridView_LinePhase, linep_id.Index);
		UpdateLineItemsRemove(existingID, lineZ_phid);
	}

	protected unsafe void OnAddLinePhaseItem()
	{
		Add_Warehouse_Items(m_pLinePhaseMap, exDataGridView_LinePhase, m_pLinePhaseType);
	}

	protected unsafe void OnUpdateLinePhaseItem()
	{
		// Update and Edit both report the affected ID, and both pass it through
		// UpdateLineItemsUpdate, so LineZ rows see the changed phase data.
		string existingID = Update_Warehouse_Items(m_pLinePhaseMap, exDataGridView_LinePhase, linep_id.Index, m_pLinePhaseType);
		UpdateLineItemsUpdate(existingID, lineZ_phid);
	}

	protected unsafe void OnEditLinePhaseItem()
	{
		string existingID = Edit_Warehouse_Items(m_pLinePhaseMap, exDataGridView_LinePhase, linep_id.Index, m_pLinePhaseType);
		UpdateLineItemsUpdate(existingID, lineZ_phid);
	}

	protected void OnSelectLinePhaseItem()
	{
	}

	protected unsafe void InitLineGrdPage()
	{
		Init_Warehouse_Items(m_pLineGrdMap, exDataGridView_LineGrd, m_pLineGrdType);
	}

	protected unsafe void OnRenameLineGrdItem()
	{
		string newID = GetNewWarehouseID(exDataGridView_LineGrd, lineg_id.Index);

		if (!(newID == null))
		{
			int rowIndex = exDataGridView_LineGrd.SelectedRows[0].Index;
			// This mirrors the line phase rename, but it uses the lineZ_grdid column so that only
			// ground references in LineZ rows follow the rename.
			string existingID = Rename_Warehouse_Item(exDataGridView_LineGrd, lineg_id.Index, newID, rowIndex, m_pLineGrdMap, m_pLineGrdType);
			UpdateLineItemsRename(existingID, newID, lineZ_grdid);
		}
	}

	protected unsafe void OnRemoveLineGrdItem()
	{
		// The removed ground ID is passed on against lineZ_grdid so that LineZ rows referring to
		// it are updated.
		string existingID = Remove_Warehouse_Items(m_pLineGrdMap, exDataGridView_LineGrd, lineg_id.Index);
		UpdateLineItemsRemove(existingID, lineZ_grdid);
	}

	protected unsafe void OnAddLineGrdItem()
	{
		Add_Warehouse_Items(m_pLineGrdMap, exDataGridView_LineGrd, m_pLineGrdType);
	}

	protected unsafe void OnUpdateLineGrdItem()
	{
		// Update and Edit both pass the affected ground ID on to keep LineZ rows in step.
		string existingID = Update_Warehouse_Items(m_pLineGrdMap, exDataGridView_LineGrd, lineg_id.Index, m_pLineGrdType);
		UpdateLineItemsUpdate(existingID, lineZ_grdid);
	}

	protected unsafe void OnEditLineGrdItem()
	{
		string existingID = Edit_Warehouse_Items(m_pLineGrdMap, exDataGridView_LineGrd, lineg_id.Index, m_pLineGrdType);
		UpdateLineItemsUpdate(existingID, lineZ_grdid);
	}

	protected void OnSelectLineGrdItem()
	{
	}

	protected unsafe void InitFusePage()
	{
		Init_Warehouse_Items_With_Remove(m_pFuseMap, exDataGridView_Fuse, m_pFuseType);
	}

	protected unsafe void OnRenameFuseItem()
	{
		string newID = GetNewWarehouseID(exDataGridView_Fuse, fuse_id.Index);

		if (!(newID == null))
		{
			int rowIndex = exDataGridView_Fuse.SelectedRows[0].Index;
			Rename_Warehouse_Item(exDataGridView_Fuse, fuse_id.Index, newID, rowIndex, m_pFuseMap, m_pFuseType);
		}
	}

	protected unsafe void OnRemoveFuseItem()
	{
		Remove_Warehouse_Items(m_pFuseMap, exDataGridView_Fuse, fuse_id.Index);
	}

	protected unsafe void OnAddFuseItem()
	{
		Add_Warehouse_Items(m_pFuseMap, exDataGridView_Fuse, m_pFuseType);
	}

	protected unsafe void OnUpdateFuseItem()
	{
		Update_Warehouse_Items(m_pFuseMap, exDataGridView_Fuse, fuse_id.Index, m_pFuseType);
	}

	protected unsafe void OnEditFuseItem()
	{
		Edit_Warehouse_Items(m_pFuseMap, exDataGridView_Fuse, fuse_id.Index, m_pFuseType);
	}

	protected void OnSelectFuseItem()
	{
	}

	protected unsafe void InitLvcbPage()
	{
		Init_Warehouse_Items_With_Remove(m_pLvcbMap, exDataGridView_Lvcb, m_pLvcbType);
	}

	protected unsafe void OnRenameLvcbItem()
	{
		string newID = GetNewWarehouseID(exDataGridView_Lvcb, lvcb_id.Index);

		if (!(newID == null))
		{
			int rowIndex = exDataGridView_Lvcb.SelectedRows[0].Index;
			Rename_Warehouse_Item(exDataGridView_Lvcb, lvcb_id.Index, newID, rowIndex, m_pLvcbMap, m_pLvcbType);
		}
	}

	protected unsafe void OnRemoveLvcbItem()
	{
		Remove_Warehouse_Items(m_pLvcbMap, exDataGridView_Lvcb, lvcb_id.Index);
	}

	protected unsafe void OnAddLvcbItem()
	{
		Add_Warehouse_Items(m_pLvcbMap, exDataGridView_Lvcb, m_pLvcbType);
	}

	protected unsafe void OnUpdateLvcbItem()
	{
		Update_Warehouse_Items(m_pLvcbMap, exDataGridView_Lvcb, lvcb_id.Index, m_pLvcbType);
	}

	protected unsafe void OnEditLvcbItem()
	{
		Edit_Warehouse_Items(m_pLvcbMap, exDataGridView_Lvcb, lvcb_id.Index, m_pLvcbType);
	}

	protected void OnSelectLvcbItem()
	{
	}

	protected unsafe void InitHvcbPage()
	{
		Init_Warehouse_Items_With_Remove(m_pHvcbMap, exDataGridView_Hvcb, m_pHvcbType);
	}

	protected unsafe void OnRenameHvcbItem()
	{
		string newID = GetNewWarehouseID(exDataGridView_Hvcb, hvcb_id.Index);

		if (!(newID == null))
		{
			int rowIndex = exDataGridView_Hvcb.SelectedRows[0].Index;
			Rename_Warehouse_Item(exDataGridView_Hvcb, hvcb_id.Index, newID, rowIndex, m_pHvcbMap, m_pHvcbType);
		}
	}

	protected unsafe void OnRemoveHvcbItem()
	{
		Remove_Warehouse_Items(m_pHvcbMap, exDataGridView_Hvcb, hvcb_id.Index);
	}

	protected unsafe void OnAddHvcbItem()
	{
		Add_Warehouse_Items(m_pHvcbMap, exDataGridView_Hvcb, m_pHvcbType);
	}

	protected unsafe void OnUpdateHvcbItem()
	{
		Update_Warehouse_Items(m_pHvcbMap, exDataGridView_Hvcb, hvcb_id.Index, m_pHvcbType);
	}

	protected unsafe void OnEditHvcbItem()
	{
		Edit_Warehouse_Items(m_pHvcbMap, exDataGridView_Hvcb, hvcb_id.Index, m_pHvcbType);
	}

	protected void OnSelectHvcbItem()
	{
	}

	protected unsafe void InitXfmrPage()
	{
		Init_Warehouse_Items_With_Remove(m_pXfmrMap, exDataGridView_Xfmr, m_pXfmrType);
	}

	protected unsafe void OnRenameXfmrItem()
	{
		string newID = GetNewWarehouseID(exDataGridView_Xfmr, xfmr_id.Index);

		if (!(newID == null))
		{
			int rowIndex = exDataGridView_Xfmr.SelectedRows[0].Index;
			Rename_Warehouse_Item(exDataGridView_Xfmr, xfmr_id.Index, newID, rowIndex, m_pXfmrMap, m_pXfmrType);
		}
	}

	protected unsafe void OnRemoveXfmrItem()
	{
		Remove_Warehouse_Items(m_pXfmrMap, exDataGridView_Xfmr, xfmr_id.Index);
	}

	protected unsafe void OnAddXfmrItem()
	{
		Add_Warehouse_Items(m_pXfmrMap, exDataGridView_Xfmr, m_pXfmrType);
	}

	protected unsafe void OnUpdateXfmrItem()
	{
		Update_Warehouse_Items(m_pXfmrMap, exDataGridView_Xfmr, xfmr_id.Index, m_pXfmrType);
	}

	protected unsafe void OnEditXfmrItem()
	{
		Edit_Warehouse_Items(m_pXfmrMap, exDataGridView_Xfmr, xfmr_id.Index, m_pXfmrType);
	}

	protected void OnSelectXfmrItem()
	{
	}

	protected unsafe void InitLineCfgPage()
	{
		Init_Warehouse_Items_With_Remove(m_pLineCfgMap, exDataGridView_LineCfg, m_pLineCfgType);
	}

	protected unsafe void OnRemoveLineCfgItem()
	{
		// Line config IDs are also referenced from LineZ rows, through lineZ_cfgid, so a removal
		// is passed on there.
		string existingID = Remove_Warehouse_Items(m_pLineCfgMap, exDataGridView_LineCfg, linecfg_id.Index);
		UpdateLineItemsRemove(existingID, lineZ_cfgid);

		// When the last row is gone, the property grid is cleared so that it does not go on
		// showing the removed config.
		if (exDataGridView_LineCfg.RowCount < 1)
		{
			propertyGridLineCfg.SelectedObject = null;
		}
	}

	protected void OnUpdateLineCfgItem()
	{
	}

	protected void OnEditLineCfgItem()
	{
		// The edit button is disabled before the restore. The object's Restore call is followed by
		// Refresh so that the grid redraws the restored values. If nothing of type LineCfgProp is
		// selected, only the button changes.
		button_edit.Enabled = false;

		if (propertyGridLineCfg.SelectedObject is LineCfgProp lineCfgProp)
		{
			lineCfgProp.Restore();
			propertyGridLineCfg.Refresh();
		}
	}

	protected void OnSelectLineCfgItem()
	{
	}

	protected unsafe void InitSwitchPage()
	{
		Init_Warehouse_Items_With_Remove(m_pSwitchMap, exDataGridView_Switch, m_pSwitchType);
	}

	protected unsafe void OnRemoveSwitchItem()
	{
		Remove_Warehouse_Items(m_pSwitchMap, exDataGridView_Switch, switch_id.Index);

		// The Switch, LineZ and Train pages clear their property grids on an empty table in the
		// same way as LineCfg.
		if (exDataGridView_Switch.RowCount < 1)
		{
			propertyGridSwitch.SelectedObject = null;
		}
	}

	protected void OnUpdateSwitchItem()
	{
	}

	protected void OnEditSwitchItem()
	{
		// This works like the LineCfg edit, but for a SwitchProp object.
		button_edit.Enabled = false;

		if (propertyGridSwitch.SelectedObject is SwitchProp switchProp)
		{
			switchProp.Restore();
			propertyGridSwitch.Refresh();
		}
	}

	protected void OnSelectSwitchItem()
	{
	}

	protected unsafe void InitLineZPage()
	{
		Init_Warehouse_Items_With_Remove(m_pLineZMap, exDataGridView_LineZ, m_pLineZType);
	}

	protected unsafe void OnRemoveLineZItem()
	{
		Remove_Warehouse_Items(m_pLineZMap, exDataGridView_LineZ, lineZ_id.Index);

		if (exDataGridView_LineZ.RowCount < 1)
		{
			propertyGridLineZ.SelectedObject = null;
		}
	}

	protected void OnUpdateLineZItem()
	{
	}

	protected void OnSelectLineZItem()
	{
	}

	protected unsafe void InitTrainPage()
	{
		Init_Warehouse_Items_With_Remove(m_pTrainMap, exDataGridView_Train, m_pTrainType);
	}

	protected unsafe void OnRemoveTrainItem()
	{
		Remove_Warehouse_Items(m_pTrainMap, exDataGridView_Train, train_id.Index);

		if (exDataGridView_Train.RowCount < 1)
		{
			propertyGridTrain.SelectedObject = null;
		}
	}

	protected void OnUpdateTrainItem()
	{
	}

	protected void OnEditTrainItem()
	{
		// This works like the LineCfg edit, but for a TrainProp object.
		button_edit.Enabled = false;

		if (propertyGridTrain.SelectedObject is TrainProp trainProp)
		{
			trainProp.Restore();
			propertyGridTrain.Refresh();
		}
	}

	protected void OnSelectTrainItem()
	{
	}

	/// <summary>
	/// The host pointer is stored first. The int at byte offset 32 of the host object is then
	/// passed as a handle to set up the element grid's filters.
	/// </summary>
	public unsafe void HookHost(CLibDialog* pHost)
	{
		m_pHost = pHost;
		exDataGridView_Elements.InitializeFilters((IntPtr)(*(int*)((byte*)pHost + 32)));
		int tabWidth = tabControl_Category.Size.Width;
		// The form narrows by the elements panel's width less 10 pixels. For example, a 200-pixel
		// panel on an 800-pixel form gives a delta of -190 and a new width of 610.
		int widthDelta = 10 - panelElements.Size.Width;
		int width = Size.Width + widthDelta;
		Size = new Size(width, Size.Height);
		// The tab control width read before the resize is applied again, so the tab control keeps
		// its original width after the form shrinks.
		tabControl_Category.Size = new Size(tabWidth, tabControl_Category.Height);
		panelMain.Dock = DockStyle.Fill;
	}

	public unsafe void HookCableType(CWHCableType* p, fcb* m)
	{
		m_pCableType = p;
		m_pCableMap = m;
	}

	public unsafe void HookLinePhaseType(CWHLinePhaseType* p, fcc* m)
	{
		m_pLinePhaseType = p;
		m_pLinePhaseMap = m;
		// The phase, ground and config hooks also publish their maps through static LineZProp
		// fields, so that LineZProp objects can reach them. Each call replaces the value that all
		// instances share.
		LineZProp.g_pLinePhaseMap = m;
	}

	public unsafe void HookLineGrdType(CWHLineGrdType* p, fcd* m)
	{
		m_pLineGrdType = p;
		m_pLineGrdMap = m;
		LineZProp.g_pLineGrdMap = m;
	}

	public unsafe void HookFuseType(CWHFuseType* p, fce* m)
	{
		m_pFuseType = p;
		m_pFuseMap = m;
	}

	public unsafe void HookLvcbType(CWHLvcbType* p, fcf* m)
	{
		m_pLvcbType = p;
		m_pLvcbMap = m;
	}

	public unsafe void HookXfmrType(CWHXfmrType* p, fch* m)
	{
		m_pXfmrType = p;
		m_pXfmrMap = m;
	}

	public unsafe void HookLineCfgType(CWHLineCfgType* p, fci* m)
	{
		m_pLineCfgType = p;
		m_pLineCfgMap = m;
		LineZProp.g_pLineCfgdMap = m;
	}

	public unsafe void HookType(CWHTrainType* p, fcl* m)
	{
		m_pTrainType = p;
		m_pTrainMap = m;
	}

	public unsafe void HookType(CWHLineZType* p, fck* m)
	{
		m_pLineZType = p;
		m_pLineZMap = m;
	}

	public unsafe void HookType(CWHHvcbType* p, fcg* m)
	{
		m_pHvcbType = p;
		m_pHvcbMap = m;
	}

	public unsafe void HookType(CWHSwitchType* p, fcj* m)
	{
		m_pSwitchType = p;
		m_pSwitchMap = m;
	}

	public unsafe void HookMap(fqx* pSizeMap)
	{
		m_pSizeMap = pSizeMap;
	}

	/// <summary>
	/// Converts a group id into the index of the tab to open first. An id that matches no case
	/// leaves m_initTab as it was. IndexOf returns -1 if the page is not in the tab control.
	/// </summary>
	public void HookInitTab(uint gid)
	{
		switch (gid)
		{
		case 67174400u:
			m_initTab = tabControl_Category.TabPages.IndexOf(tabPage_Cable);
			break;
		case 67239936u:
			m_initTab = tabControl_Category.TabPages.IndexOf(tabPage_LineZ);
			break;
		case 67305472u:
			m_initTab = tabControl_Category.TabPages.IndexOf(tabPage_LinePhase);
			break;
		case 67371008u:
			m_initTab = tabControl_Category.TabPages.IndexOf(tabPage_LineGrd);
			break;
		case 67436544u:
			m_initTab = tabControl_Category.TabPages.IndexOf(tabPage_LineCfg);
			break;
		case 67502080u:
			m_initTab = tabControl_Category.TabPages.IndexOf(tabPage_Xfmr);
			break;
		case 67567616u:
			m_initTab = tabControl_Category.TabPages.IndexOf(tabPage_Lvcb);
			break;
		case 67633152u:
			m_initTab = tabControl_Category.TabPages.IndexOf(tabPage_Hvcb);
			break;
		case 67698688u:
			m_initTab = tabControl_Category.TabPages.IndexOf(tabPage_Fuse);
			break;
		case 67764224u:
			m_initTab = tabControl_Category.TabPages.IndexOf(tabPage_Switch);
			break;
		case 67829760u:
			m_initTab = tabControl_Category.TabPages.IndexOf(tabPage_Train);
			break;
		}
		// The update target is set to the same tab as the start tab.
		m_updatable = m_initTab;
	}

	/// <summary>
	/// Expand mode makes the expand button usable and turns on drag-and-drop for all eleven
	/// category grids.
	/// </summary>
	public unsafe void HookInitExpandContext(WarehouseExpandContext* pContext)
	{
		m_pContext = pContext;
		button_expand.Visible = true;
		button_expand.Enabled = true;
		exDataGridView_Cable.AllowDrop = true;
		exDataGridView_LineZ.AllowDrop = true;
		exDataGridView_LinePhase.AllowDrop = true;
		exDataGridView_LineGrd.AllowDrop = true;
		exDataGridView_LineCfg.AllowDrop = true;
		exDataGridView_Xfmr.AllowDrop = true;
		exDataGridView_Lvcb.AllowDrop = true;
		exDataGridView_Hvcb.AllowDrop = true;
		exDataGridView_Fuse.AllowDrop = true;
		exDataGridView_Switch.AllowDrop = true;
		exDataGridView_Train.AllowDrop = true;
		// Fresh caches are created on each call, which drops anything cached by an earlier
		// context.
		m_cachedWH = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<nint>>();
		m_wasPageCached = new System.Collections.Generic.Dictionary<int, bool>();
	}

	public void HookInitSelection(string strSelection)
	{
		// The preselected item is kept for GetSelectedItem. The close-and-update button is shown
		// only when a selection is supplied.
		m_selectedItem = strSelection;
		button_close_update.Visible = true;
	}

	/// <summary>
	/// Returns the stored selection, which is null if HookInitSelection was never called and no
	/// other code has set it.
	/// </summary>
	public string GetSelectedItem()
	{
		return m_selectedItem;
	}

	public unsafe int DoModal(CWnd* pParent)
	{
		// The int at byte offset 32 of the parent window object is wrapped as the owner of the
		// modal dialog.
		LibDlgHostWindow owner = new LibDlgHostWindow(*(int*)((byte*)pParent + 32));
		// Returns 1 when the dialog closes with OK and 2 for any other result.
		if (ShowDialog(owner) != DialogResult.OK)
		{
			return 2;
		}
		return 1;
	}
}

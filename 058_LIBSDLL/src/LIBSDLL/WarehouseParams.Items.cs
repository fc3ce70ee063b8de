using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using MelraTo;
using std;

namespace LIBSDLL;

/// <summary>
/// The warehouse editor's state and item work: the hooked records and maps, the category pages (grid, ID column,
/// record size, the gid that opens the page and the page's operations), the rows read from the records, the item
/// operations on the maps and the form's handlers, and the expand worker that lists the elements using an item.
/// </summary>
public partial class WarehouseParams
{
	// the controls InitializeComponent creates
	private System.Windows.Forms.Button button_help;
	private System.Windows.Forms.Button button_close;
	private System.Windows.Forms.TabControl tabControl_Category;
	private System.Windows.Forms.TabPage tabPage_Cable;
	private MelraTo.ExDataGridView exDataGridView_Cable;
	private MelraTo.ExDataGridViewTextBoxColumn cable_id;
	private MelraTo.ExDataGridViewTextBoxColumn cable_source;
	private MelraTo.ExDataGridViewTextBoxColumn cable_kV;
	private MelraTo.ExDataGridViewTextBoxColumn cable_conductor;
	private MelraTo.ExDataGridViewTextBoxColumn cable_size;
	private MelraTo.ExDataGridViewTextBoxColumn cable_type;
	private MelraTo.ExDataGridViewTextBoxColumn cable_insulation;
	private MelraTo.ExDataGridViewTextBoxColumn cable_freq;
	private System.Windows.Forms.TabPage tabPage_LineZ;
	private MelraTo.ExDataGridView exDataGridView_LineZ;
	private MelraTo.ExDataGridViewTextBoxColumn lineZ_id;
	private MelraTo.ExDataGridViewTextBoxColumn lineZ_Type;
	private MelraTo.ExDataGridViewTextBoxColumn lineZ_phid;
	private MelraTo.ExDataGridViewTextBoxColumn lineZ_grdid;
	private MelraTo.ExDataGridViewTextBoxColumn lineZ_cfgid;
	private MelraTo.ExDataGridViewTextBoxColumn lineZ_phase;
	private MelraTo.ExDataGridViewTextBoxColumn lineZ_neutral;
	private MelraTo.ExDataGridViewTextBoxColumn lineZ_grounding;
	private MelraTo.ExDataGridViewTextBoxColumn lineZ_cndtype;
	private MelraTo.ExDataGridViewTextBoxColumn lineZ_condsize;
	private MelraTo.ExDataGridViewTextBoxColumn lineZ_grdsize;
	private System.Windows.Forms.Panel panel3;
	private ExPropertyGrid propertyGridLineZ;
	private System.Windows.Forms.GroupBox groupLineZ;
	private System.Windows.Forms.Button button_cfg;
	private System.Windows.Forms.Button button_grd;
	private System.Windows.Forms.Button button_phase;
	private System.Windows.Forms.TabPage tabPage_LinePhase;
	private MelraTo.ExDataGridView exDataGridView_LinePhase;
	private MelraTo.ExDataGridViewTextBoxColumn linep_id;
	private MelraTo.ExDataGridViewTextBoxColumn linep_source;
	private MelraTo.ExDataGridViewTextBoxColumn linep_code;
	private MelraTo.ExDataGridViewTextBoxColumn linep_size;
	private MelraTo.ExDataGridViewTextBoxColumn linep_type;
	private MelraTo.ExDataGridViewTextBoxColumn linep_freq;
	private System.Windows.Forms.TabPage tabPage_LineGrd;
	private MelraTo.ExDataGridView exDataGridView_LineGrd;
	private MelraTo.ExDataGridViewTextBoxColumn lineg_id;
	private MelraTo.ExDataGridViewTextBoxColumn lineg_source;
	private MelraTo.ExDataGridViewTextBoxColumn lineg_code;
	private MelraTo.ExDataGridViewTextBoxColumn lineg_size;
	private MelraTo.ExDataGridViewTextBoxColumn lineg_type;
	private MelraTo.ExDataGridViewTextBoxColumn lineg_freq;
	private System.Windows.Forms.TabPage tabPage_LineCfg;
	private System.Windows.Forms.SplitContainer splitContainer1;
	private MelraTo.ExDataGridView exDataGridView_LineCfg;
	private MelraTo.ExDataGridViewTextBoxColumn linecfg_id;
	private MelraTo.ExDataGridViewTextBoxColumn linecfg_type;
	private MelraTo.ExDataGridViewTextBoxColumn linecfg_phase;
	private MelraTo.ExDataGridViewTextBoxColumn linecfg_neutral;
	private MelraTo.ExDataGridViewTextBoxColumn linecfg_grounding;
	private System.Windows.Forms.PictureBox pictureBoxLineCfg;
	private ExPropertyGrid propertyGridLineCfg;
	private System.Windows.Forms.TabPage tabPage_Xfmr;
	private MelraTo.ExDataGridView exDataGridView_Xfmr;
	private MelraTo.ExDataGridViewTextBoxColumn xfmr_id;
	private MelraTo.ExDataGridViewTextBoxColumn xfmr_mfr;
	private MelraTo.ExDataGridViewTextBoxColumn xfmr_model;
	private MelraTo.ExDataGridViewTextBoxColumn xfmr_type;
	private MelraTo.ExDataGridViewTextBoxColumn xfmr_kVA;
	private MelraTo.ExDataGridViewTextBoxColumn xfmr_kV;
	private MelraTo.ExDataGridViewTextBoxColumn xfmr_low_kV;
	private MelraTo.ExDataGridViewTextBoxColumn xfmr_phase;
	private System.Windows.Forms.TabPage tabPage_Lvcb;
	private MelraTo.ExDataGridView exDataGridView_Lvcb;
	private MelraTo.ExDataGridViewTextBoxColumn lvcb_id;
	private MelraTo.ExDataGridViewTextBoxColumn lvcb_type;
	private MelraTo.ExDataGridViewTextBoxColumn lvcb_mfr;
	private MelraTo.ExDataGridViewTextBoxColumn lvcb_model;
	private MelraTo.ExDataGridViewTextBoxColumn lvcb_pole;
	private MelraTo.ExDataGridViewTextBoxColumn lvcb_kVmax;
	private MelraTo.ExDataGridViewTextBoxColumn lvcb_intkA;
	private MelraTo.ExDataGridViewTextBoxColumn lvcb_size;
	private System.Windows.Forms.TabPage tabPage_Fuse;
	private MelraTo.ExDataGridView exDataGridView_Fuse;
	private MelraTo.ExDataGridViewTextBoxColumn fuse_id;
	private MelraTo.ExDataGridViewTextBoxColumn fuse_type;
	private MelraTo.ExDataGridViewTextBoxColumn fuse_mfr;
	private MelraTo.ExDataGridViewTextBoxColumn fuse_model;
	private MelraTo.ExDataGridViewTextBoxColumn fuse_kVmax;
	private MelraTo.ExDataGridViewTextBoxColumn fuse_intkA;
	private MelraTo.ExDataGridViewTextBoxColumn fuse_size;
	private MelraTo.ExDataGridViewTextBoxColumn fuse_contAmp;
	private System.Windows.Forms.TabPage tabPage_Switch;
	private System.Windows.Forms.PropertyGrid propertyGridSwitch;
	private MelraTo.ExDataGridView exDataGridView_Switch;
	private MelraTo.ExDataGridViewTextBoxColumn switch_id;
	private MelraTo.ExDataGridViewTextBoxColumn switch_type;
	private MelraTo.ExDataGridViewTextBoxColumn switch_mfr;
	private MelraTo.ExDataGridViewTextBoxColumn switch_model;
	private MelraTo.ExDataGridViewTextBoxColumn switch_kV;
	private MelraTo.ExDataGridViewTextBoxColumn switch_contAmp;
	private MelraTo.ExDataGridViewTextBoxColumn switch_intkA;
	private System.Windows.Forms.TabPage tabPage_Hvcb;
	private MelraTo.ExDataGridView exDataGridView_Hvcb;
	private MelraTo.ExDataGridViewTextBoxColumn hvcb_id;
	private MelraTo.ExDataGridViewTextBoxColumn hvcb_type;
	private MelraTo.ExDataGridViewTextBoxColumn hvcb_mfr;
	private MelraTo.ExDataGridViewTextBoxColumn hvcb_model;
	private MelraTo.ExDataGridViewTextBoxColumn hvcb_kV;
	private MelraTo.ExDataGridViewTextBoxColumn hvcb_intkA;
	private MelraTo.ExDataGridViewTextBoxColumn hvcb_kA_rms;
	private MelraTo.ExDataGridViewTextBoxColumn hvcb_kA_peak;
	private MelraTo.ExDataGridViewTextBoxColumn hvcb_amp;
	private System.Windows.Forms.PropertyGrid propertyGridTrain;
	private System.Windows.Forms.TabPage tabPage_Train;
	private MelraTo.ExDataGridView exDataGridView_Train;
	private MelraTo.ExDataGridViewTextBoxColumn train_id;
	private MelraTo.ExDataGridViewTextBoxColumn train_type;
	private MelraTo.ExDataGridViewTextBoxColumn train_mfr;
	private MelraTo.ExDataGridViewTextBoxColumn train_model;
	private MelraTo.ExDataGridViewTextBoxColumn train_kVmax;
	private MelraTo.ExDataGridViewTextBoxColumn train_intkA;
	private MelraTo.ExDataGridViewTextBoxColumn train_size;
	private MelraTo.ExDataGridViewTextBoxColumn train_contAmp;
	private System.Windows.Forms.Button button_add;
	private System.Windows.Forms.Button button_delete;
	private System.Windows.Forms.Button button_id;
	private System.Windows.Forms.Button button_edit;
	private System.Windows.Forms.Button button_lib;
	private System.Windows.Forms.Button button_query;
	private System.Windows.Forms.Button button_close_update;
	private System.ComponentModel.BackgroundWorker bgWorkerExpand;
	private System.Windows.Forms.Label label_progress;
	private System.Windows.Forms.Button button_cancel;
	private System.Windows.Forms.ProgressBar progressBarExpand;
	private System.Windows.Forms.Button button_expand;
	private System.Windows.Forms.Button button_collapse;
	private MelraTo.MfcDialogFilterGridView exDataGridView_Elements;
	private System.Windows.Forms.DataGridViewTextBoxColumn element_name;
	private System.Windows.Forms.DataGridViewTextBoxColumn element_class;
	private System.Windows.Forms.DataGridViewTextBoxColumn element_feederid;
	private System.Windows.Forms.DataGridViewTextBoxColumn element_feedersec;
	private System.Windows.Forms.DataGridViewTextBoxColumn element_dbprop;
	private System.Windows.Forms.Label label_ExpandedItem;
	private System.Windows.Forms.Label label_ExpandedCategory;
	private System.Windows.Forms.Panel panelElements;
	private System.Windows.Forms.Panel panelMain;
	private System.Windows.Forms.Panel panel1;
	private System.Windows.Forms.GroupBox groupBox_Category;
	private System.Windows.Forms.ListBox listBox_Category;
	private System.Windows.Forms.Splitter splitter1;

	private unsafe CLibDialog* m_pHost;
	private unsafe CWHCableType* m_pCableType;
	private unsafe fcb* m_pCableMap;
	private unsafe CWHLinePhaseType* m_pLinePhaseType;
	private unsafe fcc* m_pLinePhaseMap;
	private unsafe CWHLineGrdType* m_pLineGrdType;
	private unsafe fcd* m_pLineGrdMap;
	private unsafe CWHFuseType* m_pFuseType;
	private unsafe fce* m_pFuseMap;
	private unsafe CWHLvcbType* m_pLvcbType;
	private unsafe fcf* m_pLvcbMap;
	private unsafe CWHHvcbType* m_pHvcbType;
	private unsafe fcg* m_pHvcbMap;
	private unsafe CWHXfmrType* m_pXfmrType;
	private unsafe fch* m_pXfmrMap;
	private unsafe CWHLineCfgType* m_pLineCfgType;
	private unsafe fci* m_pLineCfgMap;
	private unsafe CWHSwitchType* m_pSwitchType;
	private unsafe fcj* m_pSwitchMap;
	private unsafe CWHLineZType* m_pLineZType;
	private unsafe fck* m_pLineZMap;
	private unsafe CWHTrainType* m_pTrainType;
	private unsafe fcl* m_pTrainMap;
	private unsafe fqx* m_pSizeMap;
	private unsafe WarehouseExpandContext* m_pContext;
	/// <summary>Width of the elements panel as laid out (the form's right edge less the panel's left).</summary>
	private const int iOriginalPanelWidth = 263;
	private int m_initTab;
	private int m_updatable = -1;
	private string m_selectedItem;
	private Dictionary<string, List<nint>> m_cachedWH;
	private Dictionary<int, bool> m_wasPageCached;
	private Page m_expandPage;
	private string m_expandID;

	/// <summary>A category page: its grid and ID column, the record size and gid, and its operations (null where the page has none).</summary>
	private sealed class Page
	{
		public TabPage Tab;
		public ExDataGridView Grid;
		public DataGridViewColumn Id;
		public int Size;
		public uint Gid;
		public PropertyGrid Props;
		public Action Init, Add, Remove, Rename, Update, Edit, Select;
	}

	private readonly Dictionary<TabPage, Page> m_pages = new Dictionary<TabPage, Page>();

	/// <summary>Where each grid column's text sits in its record (the offsets the quick picks read).</summary>
	private static readonly Dictionary<string, int> ColumnOffsets = new Dictionary<string, int>
	{
		{ "cable_id", 12 }, { "cable_source", 32 }, { "cable_kV", 36 }, { "cable_conductor", 40 }, { "cable_size", 44 }, { "cable_type", 48 }, { "cable_insulation", 52 }, { "cable_freq", 56 },
		{ "lineZ_id", 12 }, { "lineZ_Type", 32 }, { "lineZ_phid", 36 }, { "lineZ_grdid", 40 }, { "lineZ_cfgid", 44 }, { "lineZ_phase", 48 }, { "lineZ_neutral", 52 }, { "lineZ_grounding", 56 }, { "lineZ_cndtype", 60 }, { "lineZ_condsize", 64 }, { "lineZ_grdsize", 68 },
		{ "linep_id", 12 }, { "linep_source", 32 }, { "linep_size", 36 }, { "linep_type", 40 }, { "linep_code", 44 }, { "linep_freq", 48 },
		{ "lineg_id", 12 }, { "lineg_source", 32 }, { "lineg_size", 36 }, { "lineg_type", 40 }, { "lineg_code", 44 }, { "lineg_freq", 48 },
		{ "linecfg_id", 12 }, { "linecfg_type", 64 }, { "linecfg_phase", 68 }, { "linecfg_neutral", 72 }, { "linecfg_grounding", 76 },
		{ "xfmr_id", 12 }, { "xfmr_mfr", 32 }, { "xfmr_model", 36 }, { "xfmr_type", 40 }, { "xfmr_kVA", 44 }, { "xfmr_kV", 48 }, { "xfmr_low_kV", 52 }, { "xfmr_phase", 56 },
		{ "lvcb_id", 12 }, { "lvcb_mfr", 32 }, { "lvcb_model", 36 }, { "lvcb_size", 40 }, { "lvcb_type", 44 }, { "lvcb_pole", 48 }, { "lvcb_kVmax", 52 }, { "lvcb_intkA", 56 },
		{ "fuse_id", 12 }, { "fuse_mfr", 32 }, { "fuse_model", 36 }, { "fuse_size", 40 }, { "fuse_type", 44 }, { "fuse_kVmax", 48 }, { "fuse_intkA", 52 }, { "fuse_contAmp", 56 },
		{ "switch_id", 12 }, { "switch_type", 44 }, { "switch_mfr", 48 }, { "switch_model", 52 }, { "switch_kV", 56 }, { "switch_intkA", 60 }, { "switch_contAmp", 64 },
		{ "hvcb_id", 12 }, { "hvcb_mfr", 32 }, { "hvcb_model", 36 }, { "hvcb_type", 40 }, { "hvcb_kV", 44 }, { "hvcb_intkA", 48 }, { "hvcb_kA_rms", 52 }, { "hvcb_kA_peak", 56 }, { "hvcb_amp", 60 },
		{ "train_id", 12 }, { "train_type", 32 }, { "train_mfr", 36 }, { "train_model", 40 }, { "train_kVmax", 44 }, { "train_intkA", 48 }, { "train_size", 52 }, { "train_contAmp", 56 },
	};

	public unsafe WarehouseParams()
	{
		InitializeComponent();
		bgWorkerExpand.WorkerReportsProgress = true;
		bgWorkerExpand.WorkerSupportsCancellation = true;
		AddPage(tabPage_Cable, exDataGridView_Cable, cable_id, sizeof(CWHCableType), 67174400u, null, InitCablePage, OnAddCableItem, OnRemoveCableItem, OnRenameCableItem, OnUpdateCableItem, OnEditCableItem, OnSelectCableItem);
		AddPage(tabPage_LineZ, exDataGridView_LineZ, lineZ_id, sizeof(CWHLineZType), 67239936u, propertyGridLineZ, InitLineZPage, null, OnRemoveLineZItem, null, OnUpdateLineZItem, null, OnSelectLineZItem);
		AddPage(tabPage_LinePhase, exDataGridView_LinePhase, linep_id, sizeof(CWHLinePhaseType), 67305472u, null, InitLinePhasePage, OnAddLinePhaseItem, OnRemoveLinePhaseItem, OnRenameLinePhaseItem, OnUpdateLinePhaseItem, OnEditLinePhaseItem, OnSelectLinePhaseItem);
		AddPage(tabPage_LineGrd, exDataGridView_LineGrd, lineg_id, sizeof(CWHLineGrdType), 67371008u, null, InitLineGrdPage, OnAddLineGrdItem, OnRemoveLineGrdItem, OnRenameLineGrdItem, OnUpdateLineGrdItem, OnEditLineGrdItem, OnSelectLineGrdItem);
		AddPage(tabPage_LineCfg, exDataGridView_LineCfg, linecfg_id, sizeof(CWHLineCfgType), 67436544u, propertyGridLineCfg, InitLineCfgPage, null, OnRemoveLineCfgItem, null, OnUpdateLineCfgItem, OnEditLineCfgItem, OnSelectLineCfgItem);
		AddPage(tabPage_Xfmr, exDataGridView_Xfmr, xfmr_id, sizeof(CWHXfmrType), 67502080u, null, InitXfmrPage, OnAddXfmrItem, OnRemoveXfmrItem, OnRenameXfmrItem, OnUpdateXfmrItem, OnEditXfmrItem, OnSelectXfmrItem);
		AddPage(tabPage_Lvcb, exDataGridView_Lvcb, lvcb_id, sizeof(CWHLvcbType), 67567616u, null, InitLvcbPage, OnAddLvcbItem, OnRemoveLvcbItem, OnRenameLvcbItem, OnUpdateLvcbItem, OnEditLvcbItem, OnSelectLvcbItem);
		AddPage(tabPage_Hvcb, exDataGridView_Hvcb, hvcb_id, sizeof(CWHHvcbType), 67633152u, null, InitHvcbPage, OnAddHvcbItem, OnRemoveHvcbItem, OnRenameHvcbItem, OnUpdateHvcbItem, OnEditHvcbItem, OnSelectHvcbItem);
		AddPage(tabPage_Fuse, exDataGridView_Fuse, fuse_id, sizeof(CWHFuseType), 67698688u, null, InitFusePage, OnAddFuseItem, OnRemoveFuseItem, OnRenameFuseItem, OnUpdateFuseItem, OnEditFuseItem, OnSelectFuseItem);
		AddPage(tabPage_Switch, exDataGridView_Switch, switch_id, sizeof(CWHSwitchType), 67764224u, propertyGridSwitch, InitSwitchPage, null, OnRemoveSwitchItem, null, OnUpdateSwitchItem, OnEditSwitchItem, OnSelectSwitchItem);
		AddPage(tabPage_Train, exDataGridView_Train, train_id, sizeof(CWHTrainType), 67829760u, propertyGridTrain, InitTrainPage, null, OnRemoveTrainItem, null, OnUpdateTrainItem, OnEditTrainItem, OnSelectTrainItem);
	}

	private void AddPage(TabPage tab, ExDataGridView grid, DataGridViewColumn id, int size, uint gid, PropertyGrid props, Action init, Action add, Action remove, Action rename, Action update, Action edit, Action select)
	{
		m_pages[tab] = new Page { Tab = tab, Grid = grid, Id = id, Size = size, Gid = gid, Props = props, Init = init, Add = add, Remove = remove, Rename = rename, Update = update, Edit = edit, Select = select };
	}

	private Page PageOf(DataGridView grid)
	{
		return m_pages.Values.First(p => p.Grid == grid);
	}

	private Page CurrentPage
	{
		get { return m_pages[tabControl_Category.SelectedTab]; }
	}

	private static DataGridViewRow SelectedRow(DataGridView grid)
	{
		return grid.SelectedRows.Count > 0 ? grid.SelectedRows[0] : null;
	}

	private static void SelectRow(DataGridView grid, int index)
	{
		if (index < 0 || index >= grid.Rows.Count)
			return;
		grid.ClearSelection();
		grid.CurrentCell = grid.Rows[index].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
		grid.Rows[index].Selected = true;
	}

	/// <summary>Selects the row of the item with this ID; false when no row has it.</summary>
	private static bool SelectID(Page page, string id)
	{
		foreach (DataGridViewRow row in page.Grid.Rows)
			if ((string)row.Cells[page.Id.Index].Value == id)
			{
				SelectRow(page.Grid, row.Index);
				return true;
			}
		return false;
	}

	/// <summary>The texts of a record in the grid's column order.</summary>
	private static unsafe object[] RowValues(DataGridView grid, byte* record)
	{
		object[] values = new object[grid.ColumnCount];
		foreach (DataGridViewColumn column in grid.Columns)
			values[column.Index] = new string(AtlStrings.Get(*(int*)(record + ColumnOffsets[column.Name])));
		return values;
	}

	/// <summary>Lists the records of the map, the row of the element's item (the hooked record's ID) or the one chosen before selected.</summary>
	protected unsafe void Init_Warehouse_Items(void* pMap, ExDataGridView grid, void* pType)
	{
		Page page = PageOf(grid);
		DataGridViewRow selected = SelectedRow(grid);
		string current = selected != null ? (string)selected.Cells[page.Id.Index].Value : pType != null ? WarehouseMap.ID((byte*)pType) : null;
		grid.Rows.Clear();
		if (pMap == null)
			return;
		for (int i = 0, n = WarehouseMap.Count(pMap, page.Size); i < n; i++)
		{
			byte* record = WarehouseMap.At(pMap, page.Size, i);
			int row = grid.Rows.Add(RowValues(grid, record));
			grid.Rows[row].Tag = (IntPtr)record;
		}
		grid.ClearSelection();
		if (current != null)
			SelectID(page, current);
	}

	/// <summary>Lists the records as Init_Warehouse_Items does, after removing the records without an ID (they can be neither listed by ID nor chosen).</summary>
	protected unsafe void Init_Warehouse_Items_With_Remove(void* pMap, ExDataGridView grid, void* pType)
	{
		Page page = PageOf(grid);
		if (pMap != null)
			for (int i = WarehouseMap.Count(pMap, page.Size) - 1; i >= 0; i--)
				if (WarehouseMap.ID(WarehouseMap.At(pMap, page.Size, i)).Length == 0)
					WarehouseMap.Erase(pMap, page.Size, WarehouseMap.At(pMap, page.Size, i));
		Init_Warehouse_Items(pMap, grid, pType);
	}

	/// <summary>
	/// Asks for a new ID for the selected item. Null when the question is cancelled or the answer is empty, the
	/// item's own ID or the ID of another item of the page.
	/// </summary>
	protected string GetNewWarehouseID(ExDataGridView grid, int idColumn)
	{
		DataGridViewRow row = SelectedRow(grid);
		if (row == null)
			return null;
		string oldID = (string)row.Cells[idColumn].Value;
		string[] answer = WarehouseItemEditor.Ask(this, "Change ID", new[] { grid.Columns[idColumn].HeaderText }, new[] { oldID });
		if (answer == null)
			return null;
		string newID = answer[0].Trim();
		if (newID.Length == 0 || newID == oldID)
			return null;
		foreach (DataGridViewRow other in grid.Rows)
			if ((string)other.Cells[idColumn].Value == newID)
				return null;
		return newID;
	}

	/// <summary>Gives the item of the row the new ID (the element's record follows when it uses the item); returns the old ID.</summary>
	protected unsafe string Rename_Warehouse_Item(ExDataGridView grid, int idColumn, string newID, int rowIndex, void* pMap, void* pType)
	{
		Page page = PageOf(grid);
		string oldID = (string)grid.Rows[rowIndex].Cells[idColumn].Value;
		byte* record = WarehouseMap.Find(pMap, page.Size, oldID);
		if (record == null)
			return null;
		int handle = AtlStrings.Add(newID);
		*(int*)(record + WarehouseMap.OffID) = handle;
		if (pType != null && WarehouseMap.ID((byte*)pType) == oldID)
			*(int*)((byte*)pType + WarehouseMap.OffID) = handle;
		grid.Rows[rowIndex].Cells[idColumn].Value = newID;
		if (m_selectedItem == oldID && tabControl_Category.TabPages.IndexOf(page.Tab) == m_updatable)
			m_selectedItem = newID;
		ForgetExpanded(page);
		return oldID;
	}

	/// <summary>Removes the selected item from the map and the grid; returns its ID (null when no row is selected).</summary>
	protected unsafe string Remove_Warehouse_Items(void* pMap, ExDataGridView grid, int idColumn)
	{
		Page page = PageOf(grid);
		DataGridViewRow row = SelectedRow(grid);
		if (row == null)
			return null;
		string id = (string)row.Cells[idColumn].Value;
		int index = row.Index;
		if (page.Props != null)
			page.Props.SelectedObject = null;
		byte* record = WarehouseMap.Find(pMap, page.Size, id);
		if (record != null)
			WarehouseMap.Erase(pMap, page.Size, record);
		grid.ClearSelection();
		Init_Warehouse_Items(pMap, grid, null);
		SelectRow(grid, Math.Min(index, grid.Rows.Count - 1));
		if (m_selectedItem == id && tabControl_Category.TabPages.IndexOf(page.Tab) == m_updatable)
			m_selectedItem = null;
		ForgetExpanded(page);
		return id;
	}

	/// <summary>Adds a copy of the hooked record under the page's next new ID (category, "-WH" and the number after the highest in use).</summary>
	protected unsafe void Add_Warehouse_Items(void* pMap, ExDataGridView grid, void* pType)
	{
		Page page = PageOf(grid);
		if (pMap == null || pType == null)
			return;
		string id = NextWarehouseID(page);
		byte* record = stackalloc byte[page.Size];
		Buffer.MemoryCopy(pType, record, page.Size, page.Size);
		*(int*)(record + WarehouseMap.OffID) = AtlStrings.Add(id);
		WarehouseMap.Insert(pMap, page.Size, record);
		grid.ClearSelection();
		Init_Warehouse_Items(pMap, grid, null);
		SelectID(page, id);
	}

	private string NextWarehouseID(Page page)
	{
		string prefix = page.Tab.Text.ToUpperInvariant().Replace(" ", "") + "-WH";
		int last = 0;
		foreach (DataGridViewRow row in page.Grid.Rows)
		{
			string id = (string)row.Cells[page.Id.Index].Value;
			int n;
			if (id != null && id.StartsWith(prefix, StringComparison.Ordinal) && int.TryParse(id.Substring(prefix.Length), NumberStyles.None, CultureInfo.InvariantCulture, out n) && n > last)
				last = n;
		}
		return prefix + (last + 1);
	}

	/// <summary>Updates the selected item from the hooked record (its ID stays); returns the item's ID.</summary>
	protected unsafe string Update_Warehouse_Items(void* pMap, ExDataGridView grid, int idColumn, void* pType)
	{
		Page page = PageOf(grid);
		DataGridViewRow row = SelectedRow(grid);
		if (row == null || pType == null)
			return null;
		string id = (string)row.Cells[idColumn].Value;
		byte* record = WarehouseMap.Find(pMap, page.Size, id);
		if (record == null)
			return null;
		int handle = *(int*)(record + WarehouseMap.OffID);
		Buffer.MemoryCopy(pType, record, page.Size, page.Size);
		*(int*)(record + WarehouseMap.OffID) = handle;
		row.SetValues(RowValues(grid, record));
		ForgetExpanded(page);
		return id;
	}

	/// <summary>Edits the texts of the selected item (all but its ID); the element's record follows when it uses the item. Returns the item's ID, null when nothing was edited.</summary>
	protected unsafe string Edit_Warehouse_Items(void* pMap, ExDataGridView grid, int idColumn, void* pType)
	{
		Page page = PageOf(grid);
		DataGridViewRow row = SelectedRow(grid);
		if (row == null)
			return null;
		string id = (string)row.Cells[idColumn].Value;
		byte* record = WarehouseMap.Find(pMap, page.Size, id);
		if (record == null)
			return null;
		DataGridViewColumn[] columns = grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Index != idColumn).OrderBy(c => c.DisplayIndex).ToArray();
		string[] answer = WarehouseItemEditor.Ask(this, "Edit " + id, columns.Select(c => c.HeaderText).ToArray(), columns.Select(c => (string)row.Cells[c.Index].Value).ToArray());
		if (answer == null)
			return null;
		for (int i = 0; i < columns.Length; i++)
			if (answer[i] != (string)row.Cells[columns[i].Index].Value)
				*(int*)(record + ColumnOffsets[columns[i].Name]) = AtlStrings.Add(answer[i]);
		if (pType != null && WarehouseMap.ID((byte*)pType) == id)
			Buffer.MemoryCopy(record, pType, page.Size, page.Size);
		row.SetValues(RowValues(grid, record));
		return id;
	}

	/// <summary>The line impedance items that refer to the renamed conductor or configuration (by the given column) follow the new ID.</summary>
	protected unsafe void UpdateLineItemsRename(string existingID, string newID, DataGridViewColumn column)
	{
		UpdateLineItems(existingID, column, AtlStrings.Add(newID));
	}

	/// <summary>The line impedance items that refer to the removed conductor or configuration (by the given column) lose the reference.</summary>
	protected unsafe void UpdateLineItemsRemove(string existingID, DataGridViewColumn column)
	{
		UpdateLineItems(existingID, column, 0);
	}

	/// <summary>The line impedance item shown reloads the updated conductor's data when it refers to it (by the given column).</summary>
	protected unsafe void UpdateLineItemsUpdate(string existingID, DataGridViewColumn column)
	{
		UpdateLineItems(existingID, column, -1);
	}

	/// <summary>Sets the reference of the line impedance items that use the item to the string handle (-1: keeps it) and reloads the one shown.</summary>
	private unsafe void UpdateLineItems(string existingID, DataGridViewColumn column, int handle)
	{
		if (existingID == null || m_pLineZMap == null)
			return;
		Page page = m_pages[tabPage_LineZ];
		int offset = ColumnOffsets[column.Name];
		bool shownUses = false;
		for (int i = 0, n = WarehouseMap.Count(m_pLineZMap, page.Size); i < n; i++)
		{
			byte* record = WarehouseMap.At(m_pLineZMap, page.Size, i);
			if (new string(AtlStrings.Get(*(int*)(record + offset))) != existingID)
				continue;
			if (handle >= 0)
				*(int*)(record + offset) = handle;
			LineZProp shown = propertyGridLineZ.SelectedObject as LineZProp;
			if (shown != null && shown.GetWarehouseID() == WarehouseMap.ID(record))
				shownUses = true;
		}
		foreach (DataGridViewRow row in exDataGridView_LineZ.Rows)
			row.SetValues(RowValues(exDataGridView_LineZ, (byte*)(IntPtr)row.Tag));
		if (shownUses)
		{
			((LineZProp)propertyGridLineZ.SelectedObject).Restore();
			propertyGridLineZ.Refresh();
		}
	}

	private void UpdateButtons()
	{
		Page page = CurrentPage;
		bool row = SelectedRow(page.Grid) != null;
		button_add.Enabled = page.Add != null;
		button_delete.Enabled = row && page.Remove != null;
		button_id.Enabled = row && page.Rename != null;
		button_lib.Enabled = row && page.Props == null && page.Update != null;
		button_edit.Enabled = row && page.Edit != null && (page.Props == null || page.Props.SelectedObject is IPropertyListClass && IsModified(page.Props.SelectedObject));
		button_close_update.Enabled = row && tabControl_Category.SelectedIndex == m_updatable;
		button_expand.Enabled = row && m_cachedWH != null && !panelElements.Visible;
	}

	private static bool IsModified(object sheet)
	{
		return sheet is LineCfgProp cfg ? cfg.IsModified() : sheet is SwitchProp sw ? sw.IsModified() : sheet is TrainProp train ? train.IsModified() : sheet is LineZProp z && z.IsModified();
	}

	private void WarehouseParams_Load(object sender, EventArgs e)
	{
		foreach (Page page in m_pages.Values)
			page.Init();
		if (m_initTab >= 0 && m_initTab < tabControl_Category.TabCount)
			tabControl_Category.SelectedIndex = m_initTab;
		if (m_selectedItem != null && m_updatable >= 0 && m_updatable < tabControl_Category.TabCount)
			SelectID(m_pages[tabControl_Category.TabPages[m_updatable]], m_selectedItem);
		UpdateButtons();
	}

	private void WarehouseParams_FormClosing(object sender, FormClosingEventArgs e)
	{
		if (bgWorkerExpand.IsBusy)
			bgWorkerExpand.CancelAsync();
	}

	private void WarehouseParams_FormClosed(object sender, FormClosedEventArgs e)
	{
		if (m_cachedWH != null)
			m_cachedWH.Clear();
	}

	private void tabControl_Category_SelectedIndexChanged(object sender, EventArgs e)
	{
		UpdateButtons();
	}

	private void button_add_Click(object sender, EventArgs e)
	{
		CurrentPage.Add?.Invoke();
		UpdateButtons();
	}

	private void button_delete_Click(object sender, EventArgs e)
	{
		CurrentPage.Remove?.Invoke();
		UpdateButtons();
	}

	private void button_id_Click(object sender, EventArgs e)
	{
		CurrentPage.Rename?.Invoke();
		UpdateButtons();
	}

	private void button_edit_Click(object sender, EventArgs e)
	{
		CurrentPage.Edit?.Invoke();
	}

	private void button_lib_Click(object sender, EventArgs e)
	{
		CurrentPage.Update?.Invoke();
		UpdateButtons();
	}

	/// <summary>The item of the updatable page's selected row becomes the chosen one.</summary>
	private void button_close_update_Click(object sender, EventArgs e)
	{
		Page page = CurrentPage;
		DataGridViewRow row = SelectedRow(page.Grid);
		if (row != null)
			m_selectedItem = (string)row.Cells[page.Id.Index].Value;
	}

	/// <summary>Shows the page of the line item's phase conductor, ground conductor or configuration with that item selected.</summary>
	private void ShowLineItemPart(DataGridViewColumn column, TabPage tab)
	{
		DataGridViewRow row = SelectedRow(exDataGridView_LineZ);
		if (row == null)
			return;
		tabControl_Category.SelectedTab = tab;
		SelectID(m_pages[tab], (string)row.Cells[column.Index].Value);
		UpdateButtons();
	}

	private void button_phase_Click(object sender, EventArgs e)
	{
		ShowLineItemPart(lineZ_phid, tabPage_LinePhase);
	}

	private void button_grd_Click(object sender, EventArgs e)
	{
		ShowLineItemPart(lineZ_grdid, tabPage_LineGrd);
	}

	private void button_cfg_Click(object sender, EventArgs e)
	{
		ShowLineItemPart(lineZ_cfgid, tabPage_LineCfg);
	}

	private void exDataGridView_Cable_SelectionChanged(object sender, EventArgs e)
	{
		PageOf((DataGridView)sender).Select();
		UpdateButtons();
	}

	/// <summary>The sheet of the selected record in the page's property grid.</summary>
	private unsafe void ShowSheet(Page page, Func<IntPtr, object> sheet)
	{
		DataGridViewRow row = SelectedRow(page.Grid);
		page.Props.SelectedObject = row == null || row.Tag == null ? null : sheet((IntPtr)row.Tag);
		page.Select();
		if (m_pages.ContainsKey(tabControl_Category.SelectedTab))
			UpdateButtons();
	}

	private unsafe void exDataGridView_LineCfg_SelectionChanged(object sender, EventArgs e)
	{
		ShowSheet(m_pages[tabPage_LineCfg], p => new LineCfgProp((CWHLineCfgType*)p));
	}

	private unsafe void exDataGridView_LineZ_SelectionChanged(object sender, EventArgs e)
	{
		ShowSheet(m_pages[tabPage_LineZ], p => new LineZProp((CWHLineZType*)p));
	}

	private unsafe void exDataGridView_Switch_SelectionChanged(object sender, EventArgs e)
	{
		ShowSheet(m_pages[tabPage_Switch], p => new SwitchProp((CWHSwitchType*)p));
	}

	private unsafe void exDataGridView_Train_SelectionChanged(object sender, EventArgs e)
	{
		ShowSheet(m_pages[tabPage_Train], p => new TrainProp((CWHTrainType*)p));
	}

	/// <summary>A value edited in a sheet: the row shows the record's texts again and Edit (undo) becomes possible.</summary>
	private unsafe void SheetValueChanged(Page page)
	{
		DataGridViewRow row = SelectedRow(page.Grid);
		if (row != null && row.Tag != null)
			row.SetValues(RowValues(page.Grid, (byte*)(IntPtr)row.Tag));
		UpdateButtons();
	}

	private void propertyGridLineCfg_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
	{
		SheetValueChanged(m_pages[tabPage_LineCfg]);
	}

	private void propertyGridLineZ_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
	{
		SheetValueChanged(m_pages[tabPage_LineZ]);
	}

	private void propertyGridSwitch_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
	{
		SheetValueChanged(m_pages[tabPage_Switch]);
	}

	private void propertyGridTrain_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
	{
		SheetValueChanged(m_pages[tabPage_Train]);
	}

	private void propertyGridLineCfg_SelectedGridItemChanged(object sender, SelectedGridItemChangedEventArgs e)
	{
		UpdateButtons();
	}

	private void propertyGridLineZ_SelectedGridItemChanged(object sender, SelectedGridItemChangedEventArgs e)
	{
		UpdateButtons();
	}

	private void propertyGridSwitch_SelectedGridItemChanged(object sender, SelectedGridItemChangedEventArgs e)
	{
		UpdateButtons();
	}

	private void propertyGridTrain_SelectedGridItemChanged(object sender, SelectedGridItemChangedEventArgs e)
	{
		UpdateButtons();
	}

	/// <summary>Numbers sort by value, other texts alphabetically.</summary>
	private void exDataGridView_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
	{
		double a, b;
		string sa = Convert.ToString(e.CellValue1, CultureInfo.InvariantCulture), sb = Convert.ToString(e.CellValue2, CultureInfo.InvariantCulture);
		if (double.TryParse(sa, NumberStyles.Float, CultureInfo.InvariantCulture, out a) && double.TryParse(sb, NumberStyles.Float, CultureInfo.InvariantCulture, out b))
			e.SortResult = a.CompareTo(b);
		else
			e.SortResult = string.Compare(sa, sb, StringComparison.OrdinalIgnoreCase);
		e.Handled = true;
	}

	// ---- expand: the elements of the project that use an item ----

	private string CacheKey(Page page, string id)
	{
		return page.Gid.ToString(CultureInfo.InvariantCulture) + ":" + id;
	}

	/// <summary>The page's collected elements are dropped, so the next expand collects them again.</summary>
	private void ForgetExpanded(Page page)
	{
		if (m_cachedWH == null)
			return;
		string prefix = CacheKey(page, "");
		foreach (string key in m_cachedWH.Keys.Where(k => k.StartsWith(prefix, StringComparison.Ordinal)).ToList())
			m_cachedWH.Remove(key);
		m_wasPageCached[tabControl_Category.TabPages.IndexOf(page.Tab)] = false;
	}

	private void button_expand_Click(object sender, EventArgs e)
	{
		Page page = CurrentPage;
		DataGridViewRow row = SelectedRow(page.Grid);
		if (row == null || m_cachedWH == null)
			return;
		m_expandPage = page;
		m_expandID = (string)row.Cells[page.Id.Index].Value;
		label_ExpandedItem.Text = m_expandID;
		label_ExpandedCategory.Text = page.Tab.Text;
		if (!panelElements.Visible)
		{
			int width = iOriginalPanelWidth;
			Width += width - panelElements.Width;
			panelElements.Width = width;
		}
		panelElements.Visible = panelElements.Enabled = true;
		splitter1.Visible = splitter1.Enabled = true;
		button_collapse.Visible = button_collapse.Enabled = true;
		button_expand.Enabled = false;
		bool cached;
		if (m_wasPageCached.TryGetValue(tabControl_Category.TabPages.IndexOf(page.Tab), out cached) && cached)
			ShowElements();
		else
			StartExpand();
	}

	private void StartExpand()
	{
		if (bgWorkerExpand.IsBusy)
			return;
		exDataGridView_Elements.Rows.Clear();
		progressBarExpand.Value = 0;
		EnableExpand(false);
		bgWorkerExpand.RunWorkerAsync(m_expandPage);
	}

	private void button_collapse_Click(object sender, EventArgs e)
	{
		if (bgWorkerExpand.IsBusy)
			bgWorkerExpand.CancelAsync();
		Width -= panelElements.Width - 10;
		panelElements.Width = 10;
		panelElements.Visible = panelElements.Enabled = false;
		splitter1.Visible = splitter1.Enabled = false;
		button_collapse.Visible = button_collapse.Enabled = false;
		UpdateButtons();
	}

	/// <summary>Cancel stops the collecting; Update collects the page's elements again.</summary>
	private void button_cancel_Click(object sender, EventArgs e)
	{
		if (bgWorkerExpand.IsBusy)
		{
			bgWorkerExpand.CancelAsync();
			return;
		}
		if (m_expandPage == null)
			return;
		ForgetExpanded(m_expandPage);
		StartExpand();
	}

	/// <summary>Walks the context's elements and groups those of the page's category by the warehouse item they use.</summary>
	private unsafe void bgWorkerExpand_DoWork(object sender, DoWorkEventArgs e)
	{
		Page page = (Page)e.Argument;
		BackgroundWorker worker = (BackgroundWorker)sender;
		Dictionary<string, List<nint>> found = new Dictionary<string, List<nint>>();
		WarehouseElement* first = m_pContext->_Myfirst;
		int total = (int)(m_pContext->_Mylast - first);
		for (int i = 0; i < total; i++)
		{
			if (worker.CancellationPending)
			{
				e.Cancel = true;
				return;
			}
			WarehouseElement* element = first + i;
			if (element->m_category == page.Gid)
			{
				string key = CacheKey(page, new string(AtlStrings.Get(element->m_whId)));
				List<nint> list;
				if (!found.TryGetValue(key, out list))
					found[key] = list = new List<nint>();
				list.Add((nint)element);
			}
			if ((i + 1) % 1000 == 0 || i + 1 == total)
				worker.ReportProgress((i + 1) * 100 / total, new[] { i + 1, total });
		}
		e.Result = found;
	}

	private void bgWorkerExpand_ProgressChanged(object sender, ProgressChangedEventArgs e)
	{
		// a report that arrives after the worker has ended (the completion can overtake it) is stale
		if (!bgWorkerExpand.IsBusy)
			return;
		int[] counts = (int[])e.UserState;
		progressBarExpand.Value = Math.Min(100, e.ProgressPercentage);
		label_progress.Text = "Collecting data (" + counts[0] + " / " + counts[1] + " rec.)...";
	}

	private void bgWorkerExpand_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
	{
		if (e.Cancelled || e.Error != null || m_cachedWH == null)
		{
			EnableExpand(true);
			label_progress.Text = e.Error != null ? e.Error.Message : "Cancelled";
			return;
		}
		foreach (KeyValuePair<string, List<nint>> pair in (Dictionary<string, List<nint>>)e.Result)
			m_cachedWH[pair.Key] = pair.Value;
		m_wasPageCached[tabControl_Category.TabPages.IndexOf(m_expandPage.Tab)] = true;
		ShowElements();
	}

	/// <summary>Lists the elements that use the expanded item.</summary>
	private unsafe void ShowElements()
	{
		exDataGridView_Elements.Rows.Clear();
		List<nint> elements;
		if (!m_cachedWH.TryGetValue(CacheKey(m_expandPage, m_expandID), out elements))
			elements = new List<nint>();
		foreach (nint p in elements)
		{
			WarehouseElement* element = (WarehouseElement*)p;
			int row = exDataGridView_Elements.Rows.Add(new string(AtlStrings.Get(element->m_name)), new string(AtlStrings.Get(element->m_class)),
				new string(AtlStrings.Get(element->m_feederId)), new string(AtlStrings.Get(element->m_feederSec)), new string(AtlStrings.Get(element->m_dbProp)));
			exDataGridView_Elements.Rows[row].Tag = p;
		}
		EnableExpand(true);
		label_progress.Text = elements.Count + " element(s)";
	}

	/// <summary>Dragging the selected elements: they can be dropped on another item of the category.</summary>
	private void exDataGridView_Elements_MouseMove(object sender, MouseEventArgs e)
	{
		if (e.Button != MouseButtons.Left || exDataGridView_Elements.SelectedRows.Count == 0)
			return;
		List<nint> elements = exDataGridView_Elements.SelectedRows.Cast<DataGridViewRow>().Select(r => (nint)r.Tag).ToList();
		exDataGridView_Elements.DoDragDrop(elements, DragDropEffects.Move);
	}

	private void exDataGridView_WHItem_DragEnter(object sender, DragEventArgs e)
	{
		e.Effect = e.Data.GetDataPresent(typeof(List<nint>)) && m_expandPage != null && PageOf((DataGridView)sender) == m_expandPage ? DragDropEffects.Move : DragDropEffects.None;
	}

	/// <summary>The dropped elements use the item they are dropped on from now on.</summary>
	private unsafe void exDataGridView_WHItem_DragDrop(object sender, DragEventArgs e)
	{
		DataGridView grid = (DataGridView)sender;
		if (m_expandPage == null || PageOf(grid) != m_expandPage || !e.Data.GetDataPresent(typeof(List<nint>)))
			return;
		Point point = grid.PointToClient(new Point(e.X, e.Y));
		int rowIndex = grid.HitTest(point.X, point.Y).RowIndex;
		if (rowIndex < 0)
			return;
		int handle = AtlStrings.Add((string)grid.Rows[rowIndex].Cells[m_expandPage.Id.Index].Value);
		foreach (nint p in (List<nint>)e.Data.GetData(typeof(List<nint>)))
			((WarehouseElement*)p)->m_whId = handle;
		ForgetExpanded(m_expandPage);
		StartExpand();
	}
}

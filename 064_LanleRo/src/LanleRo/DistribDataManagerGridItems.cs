using System;
using System.Drawing;
using System.Windows.Forms;
using MelraTo;

namespace LanleRo
{
	public partial class DistribDataManagerGrid
	{
		/// <summary>
		/// Creates the columns of the data manager for the dialog pParent (whose warehouse list
		/// is loaded here) and sets up the filters with the host window hParent.
		/// </summary>
		public unsafe bool Initialize(IntPtr hParent, CDistribDataManagerDlg_CLR* pParent)
		{
			m_pParent = pParent;
			m_bInternalChange = true;
			SetupClassColumn(m_colClass = new ExDataGridViewComboBoxColumn());
			SetupTypeColumn(m_colType = new ExDataGridViewComboBoxColumn());
			m_colFeeder = Text("Feeder", "FDR_NAME", true);
			m_colECName = Text("EC Name", "EC_NAME", true);
			m_colEquipName = Text("Equip Name", "EQUIP_NAME", true);
			m_colEquipType = Text("Equip Type", "EQUIP_TYPE", true);
			m_colGISKV = Text("GIS kV", "GIS_KV", true);
			m_colRatedKV = Text("Rated kV", "RATED_KV", false);
			m_colGISPhase = Text("GIS Phase", "GIS_PHASE", true);
			m_colTDPhase = new ExDataGridViewComboBoxColumn();
			m_colTDPhase.HeaderText = "Phase";
			m_colTDPhase.Name = "TD_PHASE";
			foreach (string phase in m_mapPhase.Keys)
				m_colTDPhase.Items.Add(phase);
			m_colActualLen = Text("Actual Len", "ACTUAL_LEN", false);
			m_colActualLenUnit = Text("Unit", "ACTUAL_LEN_UNIT", true);
			m_colShapeLen = Text("Shape Len", "SHAPE_LEN", true);
			m_colWarehouseID = new ExDataGridViewComboBoxColumn();
			m_colErrorNum = Text("Error No.", "ERROR_NUM", true);
			m_colErrorDesc = Text("Error", "ERROR_DESC", true);
			m_colOID = Text("OID", "OID", true);
			SetupInServiceColumn(m_colInService = new ExDataGridViewComboBoxColumn());
			SetupInServiceStateColumn(m_colInServiceState = new ExDataGridViewComboBoxColumn());
			SetupStatusColumn(m_colStatus = new ExDataGridViewComboBoxColumn());
			m_colESRISubType = Text("ESRI Subtype", "ESRI_SUB", true);
			m_colSubType = new ExDataGridViewComboBoxColumn();
			m_colSubType.HeaderText = "Subtype";
			m_colSubType.Name = "SUB_TYPE";
			m_colCreatedBy = Text("Created By", "CREATED_BY", true);
			m_colCreatedTime = Text("Created Time", "CREATED_TIME", true);
			m_colAlteredBy = Text("Altered By", "ALTERED_BY", true);
			m_colAlteredTime = Text("Altered Time", "ALTERED_TIME", true);
			m_colCheckedBy = Text("Checked By", "CHECKED_BY", true);
			m_colCheckedTime = Text("Checked Time", "CHECKED_TIME", true);
			m_colMaintenanceBy = Text("Maintenance By", "MAINTENANCE_BY", true);
			m_colMaintenanceTime = Text("Maintenance Time", "MAINTENANCE_TIME", true);
			m_colComment = Text("Comment", "COMMENT", false);
			m_colEnergized = Text("Energized", "ENERGIZED", true);
			m_colHolderID = Text("Holder", "HOLDER", true);
			m_colDirty = Text("Dirty", "DIRTY", true);
			m_colHolderID.ValueType = typeof(int);
			m_colDirty.ValueType = typeof(bool);
			m_colHolderID.Visible = false;
			m_colDirty.Visible = false;
			Columns.AddRange(new DataGridViewColumn[] {
				m_colClass, m_colType, m_colFeeder, m_colECName, m_colEquipName, m_colEquipType,
				m_colGISKV, m_colRatedKV, m_colGISPhase, m_colTDPhase, m_colActualLen, m_colActualLenUnit,
				m_colShapeLen, m_colWarehouseID, m_colErrorNum, m_colErrorDesc, m_colOID, m_colInService,
				m_colInServiceState, m_colStatus, m_colESRISubType, m_colSubType, m_colCreatedBy, m_colCreatedTime,
				m_colAlteredBy, m_colAlteredTime, m_colCheckedBy, m_colCheckedTime, m_colMaintenanceBy,
				m_colMaintenanceTime, m_colComment, m_colEnergized, m_colHolderID, m_colDirty });
			SetupWarehouseColumn(m_colWarehouseID);
			for (int i = 0; i < m_nFrozenColumns && i < Columns.Count; i++)
				Columns[i].Frozen = true;
			this.CellBeginEdit += new DataGridViewCellCancelEventHandler(grid_CellBeginEdit);
			this.CellEndEdit += new DataGridViewCellEventHandler(grid_CellEndEdit);
			m_bInternalChange = false;
			return InitializeFilters(hParent);
		}

		private ExDataGridViewTextBoxColumn Text(string header, string name, bool readOnly)
		{
			ExDataGridViewTextBoxColumn column = new ExDataGridViewTextBoxColumn();
			unsafe
			{
				fixed (char* pszHeader = header)
				fixed (char* pszName = name)
					SetupTextColumn(column, pszHeader, pszName, readOnly);
			}
			return column;
		}

		/// <summary>Adds the record of holder nHolderIdx as a clean row and returns its index.</summary>
		public unsafe int AddRecord(int nHolderIdx, DataManItem* item)
		{
			m_bInternalChange = true;
			int index = Rows.Add();
			Rows[index].Cells[m_colHolderID.Index].Value = nHolderIdx;
			SetItem(Rows[index], item);
			Rows[index].Cells[m_colDirty.Index].Value = false;
			m_bInternalChange = false;
			return index;
		}

		/// <summary>Shows the record in row: names, types, kV, phase, lengths, warehouse, states.</summary>
		protected unsafe void SetItem(DataGridViewRow row, DataManItem* item)
		{
			bool bOldInternal = m_bInternalChange;
			m_bInternalChange = true;
			string strEquipType = GetEquipType(item->m_gid);
			row.Cells[m_colClass.Index].Value = m_mapClasses.ContainsKey(item->m_nClass) ? m_mapClasses[item->m_nClass] : "Unknown";
			row.Cells[m_colType.Index].Value = item->m_bIsUG ? "U/G" : "A/G";
			row.Cells[m_colFeeder.Index].Value = DataManItem.GetText(item->m_szFeeder);
			row.Cells[m_colECName.Index].Value = DataManItem.GetText(item->m_szECName);
			row.Cells[m_colEquipName.Index].Value = DataManItem.GetText(item->m_szEquipName);
			row.Cells[m_colEquipType.Index].Value = strEquipType;
			row.Cells[m_colGISKV.Index].Value = item->m_fGISKV;
			row.Cells[m_colRatedKV.Index].Value = item->m_fRatedKV;
			row.Cells[m_colGISPhase.Index].Value = DataManItem.GetText(item->m_szGISPhase);
			string strPhase = null;
			foreach (System.Collections.Generic.KeyValuePair<string, int> pair in m_mapPhase)
			{
				if (pair.Value == item->m_nTDPhase) { strPhase = pair.Key; break; }
			}
			if (strPhase != null && !m_colTDPhase.Items.Contains(strPhase))
				m_colTDPhase.Items.Add(strPhase);
			row.Cells[m_colTDPhase.Index].Value = strPhase;
			row.Cells[m_colActualLen.Index].Value = item->m_fActualLen;
			row.Cells[m_colActualLenUnit.Index].Value = item->m_nActualLenUnit.ToString();
			row.Cells[m_colShapeLen.Index].Value = item->m_dShapeLen;
			string strWarehouse = DataManItem.GetText(item->m_szWarehouseID);
			if (!m_colWarehouseID.Items.Contains(strWarehouse))
				m_colWarehouseID.Items.Add(strWarehouse);
			row.Cells[m_colWarehouseID.Index].Value = strWarehouse;
			row.Cells[m_colErrorNum.Index].Value = item->m_nErrorNum.ToString();
			row.Cells[m_colErrorDesc.Index].Value = DataManItem.GetText(item->m_szErrorDesc);
			row.Cells[m_colOID.Index].Value = item->m_nOID.ToString();
			row.Cells[m_colInService.Index].Value = GetInServiceString(item->m_bInService);
			row.Cells[m_colInServiceState.Index].Value = m_mapInsState.ContainsKey(item->m_nInsState) ? m_mapInsState[item->m_nInsState] : null;
			row.Cells[m_colStatus.Index].Value = GetStatusString(IsSwitchingDevice(strEquipType), item->m_bStatusClosed);
			row.Cells[m_colESRISubType.Index].Value = DataManItem.GetText(item->m_szESRISubType);
			string strSubType = DataManItem.GetText(item->m_szSubType);
			if (!m_colSubType.Items.Contains(strSubType))
				m_colSubType.Items.Add(strSubType);
			row.Cells[m_colSubType.Index].Value = strSubType;
			row.Cells[m_colCreatedBy.Index].Value = DataManItem.GetText(item->m_szCreatedBy);
			row.Cells[m_colCreatedTime.Index].Value = DataManItem.GetText(item->m_szCreatedTime);
			row.Cells[m_colAlteredBy.Index].Value = DataManItem.GetText(item->m_szAlteredBy);
			row.Cells[m_colAlteredTime.Index].Value = DataManItem.GetText(item->m_szAlteredTime);
			row.Cells[m_colCheckedBy.Index].Value = DataManItem.GetText(item->m_szCheckedBy);
			row.Cells[m_colCheckedTime.Index].Value = DataManItem.GetText(item->m_szCheckedTime);
			row.Cells[m_colMaintenanceBy.Index].Value = DataManItem.GetText(item->m_szMaintenanceBy);
			row.Cells[m_colMaintenanceTime.Index].Value = DataManItem.GetText(item->m_szMaintenanceTime);
			row.Cells[m_colComment.Index].Value = DataManItem.GetText(item->m_szComment);
			row.Cells[m_colEnergized.Index].Value = item->m_bEnergized ? "Yes" : "No";
			// Values an element cannot have are blanked and locked; values it has but may not
			// change here (kV from the warehouse, phase of shared elements) are locked.
			if (!HasKV(strEquipType))
				SetReadOnly(row.Cells[m_colRatedKV.Index], "");
			else if (SupportedWarehouse(strEquipType))
				row.Cells[m_colRatedKV.Index].ReadOnly = true;
			if (!HasPhase(strEquipType))
				SetReadOnly(row.Cells[m_colTDPhase.Index], "");
			else if (!CanChangePhase(strEquipType))
				row.Cells[m_colTDPhase.Index].ReadOnly = true;
			if (!HasLength(strEquipType))
				SetReadOnly(row.Cells[m_colActualLen.Index], "");
			if (!IsSwitchingDevice(strEquipType))
				SetReadOnly(row.Cells[m_colStatus.Index], "");
			row.Cells[m_colWarehouseID.Index].ReadOnly = !SupportedWarehouse(strEquipType);
			m_bInternalChange = bOldInternal;
		}

		/// <summary>Reads the editable values of row nRow (grid rows, then hidden rows) back into item.</summary>
		public unsafe void GetRecord(int nRow, DataManItem* item)
		{
			DataGridViewRow row = nRow < Rows.Count ? Rows[nRow] : m_hidden[nRow - Rows.Count];
			item->m_fRatedKV = ObjToSingle(row.Cells[m_colRatedKV.Index].Value);
			object phase = row.Cells[m_colTDPhase.Index].Value;
			item->m_nTDPhase = phase == null ? GetPhaseValue("") : GetPhaseValue(phase.ToString());
			item->m_fActualLen = ObjToSingle(row.Cells[m_colActualLen.Index].Value);
			object warehouse = row.Cells[m_colWarehouseID.Index].Value;
			DataManItem.SetText(item->m_szWarehouseID, warehouse == null ? "" : warehouse.ToString());
			object inService = row.Cells[m_colInService.Index].Value;
			item->m_bInService = inService != null && GetInServiceValue(inService.ToString());
			object state = row.Cells[m_colInServiceState.Index].Value;
			item->m_nInsState = (int)GetInsStateValue(state == null ? "" : state.ToString());
			item->m_bStatusClosed = GetStatusValue(row.Cells[m_colStatus.Index].Value);
			object subType = row.Cells[m_colSubType.Index].Value;
			DataManItem.SetText(item->m_szSubType, subType == null ? "" : subType.ToString());
			object comment = row.Cells[m_colComment.Index].Value;
			DataManItem.SetText(item->m_szComment, comment == null ? "" : comment.ToString());
		}

		private unsafe void ReloadWarehouse()
		{
			DistribDataManagerDlg.ReloadWarehouse(m_pParent, m_warehouse);
		}

		private unsafe bool IsUnitEnglish()
		{
			return DistribDataManagerDlg.IsUnitEnglish(m_pParent);
		}

		private unsafe int GetLengthUnit(string strUnit)
		{
			int unit;
			if (int.TryParse(strUnit, out unit))
				return unit;
			return DistribDataManagerDlg.GetLengthUnit(m_pParent, strUnit);
		}

		protected unsafe void OnClearSelection(object sender, EventArgs e)
		{
			ClearSelection();
			DistribDataManagerDlg.OnGridSelectionChanged(m_pParent);
		}

		/// <summary>True when a row holds an element that has a service state (any but structures).</summary>
		private bool FindItemWithInService()
		{
			foreach (DataGridViewRow row in Rows)
			{
				if (row.Cells[m_colEquipType.Index].Value != null && !IsStructure(row.Cells[m_colEquipType.Index].Value.ToString()))
					return true;
			}
			return false;
		}

		/// <summary>True when a row holds a structure, whose service cannot be set.</summary>
		private bool FindItemWithReadOnlyInService()
		{
			foreach (DataGridViewRow row in Rows)
			{
				if (row.Cells[m_colEquipType.Index].Value != null && IsStructure(row.Cells[m_colEquipType.Index].Value.ToString()))
					return true;
			}
			return false;
		}

		/// <summary>True when a row holds an element whose subtype cannot be changed.</summary>
		private bool FindItemWithReadOnlySubType()
		{
			foreach (DataGridViewRow row in Rows)
			{
				if (row.Cells[m_colEquipType.Index].Value != null && !CanChangeSubType(row.Cells[m_colEquipType.Index].Value.ToString()))
					return true;
			}
			return false;
		}
	}
}

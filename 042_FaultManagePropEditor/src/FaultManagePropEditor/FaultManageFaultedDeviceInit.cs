using System;
using System.Windows.Forms;
using MelraTo;

namespace FaultManagePropEditor
{
	public partial class FaultManageFaultedDevice
	{
		/// <summary>Raised when the user's selection moved to another row.</summary>
		public event EventHandler SelectionUpdated;

		private int m_lastSelectedRow = -2;

		/// <summary>
		/// Creates the faulted time, device ID and phase columns for the faulted devices list
		/// and sets up the filters with the host window hParent.
		/// </summary>
		public bool Initialize(IntPtr hParent, FaultedDevices devices)
		{
			m_devices = devices;
			this.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			m_colFaultedTime = AddColumn("FaultedTime", "Faulted Time", 130);
			m_colDeviceID = AddColumn("DeviceID", "Device ID", 130);
			m_colPhaseType = AddColumn("PhaseType", "Phase", 70);
			return InitializeFilters(hParent);
		}

		private ExDataGridViewTextBoxColumn AddColumn(string name, string header, int width)
		{
			ExDataGridViewTextBoxColumn column = new ExDataGridViewTextBoxColumn();
			column.Name = name;
			column.HeaderText = header;
			column.Width = width;
			column.ReadOnly = true;
			this.Columns.Add(column);
			return column;
		}

		/// <summary>The item of the current row, or null.</summary>
		public FaultedDeviceItem GetSelectedItem()
		{
			if (this.CurrentCell == null || m_devices == null)
				return null;
			object id = Rows[this.CurrentCell.RowIndex].Cells[m_colDeviceID.Index].Value;
			return id == null ? null : m_devices.GetItem(id.ToString());
		}

		/// <summary>Passes a changed selection on to the host (event, and WM_DLG_CELLPOS to its window).</summary>
		protected void UpdateSelection()
		{
			int row = this.CurrentCell != null ? this.CurrentCell.RowIndex : -1;
			if (row == m_lastSelectedRow)
				return;
			m_lastSelectedRow = row;
			NotifyHost(WM_DLG_CELLPOS, row, this.CurrentCell != null ? this.CurrentCell.ColumnIndex : -1);
			EventHandler handler = SelectionUpdated;
			if (handler != null)
				handler(this, EventArgs.Empty);
		}
	}
}

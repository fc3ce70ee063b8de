using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MelraTo;

namespace SwitchOptPropEditor
{
	/// <summary>
	/// Base of the switching-optimisation grids: group names, the internal-change guard and the
	/// selection report to the host (event SelectionUpdated, message WM_DLG_CELLPOS).
	/// </summary>
	public class SwitchOptGridView : MfcDialogFilterGridView
	{
		/// <summary>True while the grid itself writes cells, so value and selection events are not passed on.</summary>
		protected bool m_bInternalChange;

		private static string[] s_groupNames;
		private int m_lastSelectedRow = -2;

		/// <summary>Raised when the user's selection moved to another row.</summary>
		public event EventHandler SelectionUpdated;

		public SwitchOptGridView()
		{
			m_bInternalChange = false;
			this.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
		}

		/// <summary>Names of the optimisation groups, by group index (null: "Group 1", "Group 2", ...).</summary>
		public static void SetGroupNames(string[] names)
		{
			s_groupNames = names;
		}

		public static string GetGroupName(int group)
		{
			if (s_groupNames != null && group >= 0 && group < s_groupNames.Length)
				return s_groupNames[group];
			return "Group " + (group + 1).ToString();
		}

		/// <summary>Row of the current cell, or -1.</summary>
		public int GetSelectedRow()
		{
			return this.CurrentCell != null ? this.CurrentCell.RowIndex : -1;
		}

		/// <summary>Passes a changed selection on to the host.</summary>
		protected virtual void UpdateSelection()
		{
			int row = GetSelectedRow();
			if (row == m_lastSelectedRow)
				return;
			m_lastSelectedRow = row;
			NotifyHost(WM_DLG_CELLPOS, row, this.CurrentCell != null ? this.CurrentCell.ColumnIndex : -1);
			EventHandler handler = SelectionUpdated;
			if (handler != null)
				handler(this, EventArgs.Empty);
		}

		protected ExDataGridViewTextBoxColumn AddTextColumn(string name, string header, int width)
		{
			ExDataGridViewTextBoxColumn column = new ExDataGridViewTextBoxColumn();
			column.Name = name;
			column.HeaderText = header;
			column.Width = width;
			column.ReadOnly = true;
			column.AllowText = true;
			this.Columns.Add(column);
			return column;
		}

		protected virtual void ReleaseResources()
		{
		}
	}

	/// <summary>A device that the switching optimisation may operate.</summary>
	public class DeviceItem
	{
		public string m_deviceID;
		public string m_station;
		public string m_deviceType;
		public string m_kv;
		/// <summary>Status the study uses (true: closed).</summary>
		public bool m_statusClose;
		/// <summary>Status in the configuration (true: closed), restored when the device is left to the study.</summary>
		public bool m_configStatusClose;
		public bool m_changeableByStudy;
		public bool m_inService;
		public int m_group;
		public int m_gid;
		public int m_iid;

		public DeviceItem()
		{
			m_deviceID = string.Empty;
			m_station = string.Empty;
			m_deviceType = string.Empty;
			m_kv = string.Empty;
			m_changeableByStudy = true;
			m_inService = true;
		}
	}

	/// <summary>A dynamic feeder of an optimisation group.</summary>
	public class FeederItem
	{
		public int m_group;
		public string m_dynaFeeder;
		public string m_substation;
		public int m_gid;
		public int m_iid;
		public bool m_selected;

		public FeederItem()
		{
			m_dynaFeeder = string.Empty;
			m_substation = string.Empty;
		}
	}

	/// <summary>The feeders of the study; the device list (m_observer) follows their selection.</summary>
	public class SwitchOptFeeders
	{
		public List<FeederItem> m_items = new List<FeederItem>();
		public SwitchOptDevices m_observer;

		public FeederItem GetItem(int gid, int iid)
		{
			foreach (FeederItem item in m_items)
			{
				if (item.m_gid == gid && item.m_iid == iid)
					return item;
			}
			return null;
		}

		public void UnselectAll()
		{
			foreach (FeederItem item in m_items)
				item.m_selected = false;
		}

		/// <summary>True when a feeder of group is selected.</summary>
		public bool IsGroupSelected(int group)
		{
			foreach (FeederItem item in m_items)
			{
				if (item.m_selected && item.m_group == group)
					return true;
			}
			return false;
		}
	}

	/// <summary>
	/// The devices of the study. While linked to the feeders (m_observable) only the devices of
	/// groups with a selected feeder are shown; Updated tells the device grid.
	/// </summary>
	public class SwitchOptDevices
	{
		public List<DeviceItem> m_items = new List<DeviceItem>();
		public SwitchOptFeeders m_observable;

		public event EventHandler Updated;

		public DeviceItem GetItem(string deviceID)
		{
			foreach (DeviceItem item in m_items)
			{
				if (item.m_deviceID == deviceID)
					return item;
			}
			return null;
		}

		/// <summary>Leaves the device to the study (true) or fixes it at its configuration status (false).</summary>
		public void SetChangeable(string deviceID, bool changeable)
		{
			DeviceItem item = GetItem(deviceID);
			if (item == null)
				return;
			item.m_changeableByStudy = changeable;
			if (changeable)
				item.m_statusClose = item.m_configStatusClose;
		}

		public void SetStatusClose(string deviceID, bool close)
		{
			DeviceItem item = GetItem(deviceID);
			if (item != null)
				item.m_statusClose = close;
		}

		/// <summary>True when the device is to be listed under the current feeder selection.</summary>
		public bool IsShown(DeviceItem item)
		{
			return m_observable == null || m_observable.IsGroupSelected(item.m_group);
		}

		/// <summary>Called by the feeders when their selection changed.</summary>
		public void ObservableUpdated()
		{
			EventHandler handler = Updated;
			if (handler != null)
				handler(this, EventArgs.Empty);
		}
	}
}

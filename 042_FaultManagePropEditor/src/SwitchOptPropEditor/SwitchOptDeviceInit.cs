using System;
using System.Windows.Forms;
using MelraTo;

namespace SwitchOptPropEditor
{
	public partial class SwitchOptDevice
	{
		/// <summary>
		/// Creates the columns (on/off tick, device, station, type, kV, status, group) for the
		/// devices list and sets up the filters with the host window hParent.
		/// </summary>
		public bool Initialize(IntPtr hParent, SwitchOptDevices devices)
		{
			m_devices = devices;
			m_colOnOff = new DataGridViewCheckBoxColumn();
			m_colOnOff.Name = "OnOff";
			m_colOnOff.HeaderText = "";
			m_colOnOff.Width = 24;
			this.Columns.Add(m_colOnOff);
			m_colDeviceID = AddTextColumn("DeviceID", "Device ID", 120);
			m_colStation = AddTextColumn("Station", "Station", 100);
			m_colDeviceType = AddTextColumn("DeviceType", "Type", 80);
			m_colKV = AddTextColumn("KV", "kV", 60);
			m_colStatus = new ExDataGridViewComboBoxColumn();
			m_colStatus.Name = "Status";
			m_colStatus.HeaderText = "Status";
			m_colStatus.Items.AddRange(new object[] { "Open", "Close" });
			m_colStatus.Width = 70;
			this.Columns.Add(m_colStatus);
			m_colGroup = AddTextColumn("Group", "Group", 80);
			if (m_devices != null)
				m_devices.Updated += new EventHandler(Devices_Updated);
			return InitializeFilters(hParent);
		}

		/// <summary>Lists the devices that the feeder selection shows.</summary>
		private void Devices_Updated(object sender, EventArgs e)
		{
			m_bInternalChange = true;
			ClearEverything();
			foreach (DeviceItem item in m_devices.m_items)
			{
				if (m_devices.IsShown(item))
					AddRow(item);
			}
			m_bInternalChange = false;
			RefreshColumnHeaders();
		}
	}
}

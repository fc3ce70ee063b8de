using System;
using System.Drawing;
using System.Windows.Forms;
using MelraTo;

namespace SwitchOptPropEditor
{
	public partial class SwitchOptGroup
	{
		private static readonly Color MarkColor = Color.LightYellow;

		/// <summary>
		/// Creates the columns (group, dynamic feeder, substation, colour, gid, iid, group index;
		/// the last three hidden) and sets up the filters with the host window hParent.
		/// </summary>
		public bool Initialize(IntPtr hParent, SwitchOptFeeders feeders)
		{
			m_feeders = feeders;
			m_colGroup = AddTextColumn("Group", "Group", 90);
			m_colDynaFeeder = AddTextColumn("DynaFeeder", "Dynamic Feeder", 120);
			m_colSubstation = AddTextColumn("Substation", "Substation", 100);
			m_colColor = AddTextColumn("Color", "Color", 50);
			m_colGID = AddTextColumn("GID", "GID", 40);
			m_colIID = AddTextColumn("IID", "IID", 40);
			m_colGroupIndex = AddTextColumn("GroupIndex", "Group Index", 40);
			m_colGID.Visible = false;
			m_colIID.Visible = false;
			m_colGroupIndex.Visible = false;
			m_gidLastMarked = -1;
			m_iidLastMarked = -1;
			m_groupLastMarked = -1;
			return InitializeFilters(hParent);
		}

		/// <summary>The selected feeder rows mark their feeders; the device list follows.</summary>
		protected override void UpdateSelection()
		{
			if (m_feeders == null)
				return;
			int row = GetSelectedRow();
			if (row >= 0)
				MarkDynaFeeder(GetGID(row), GetIID(row));
			base.UpdateSelection();
		}

		/// <summary>Clears the mark of every row.</summary>
		protected void UnmarkAll()
		{
			foreach (DataGridViewRow row in Rows)
				row.DefaultCellStyle.BackColor = Color.Empty;
			m_gidLastMarked = -1;
			m_iidLastMarked = -1;
			m_groupLastMarked = -1;
			m_substationMarked = false;
		}

		/// <summary>Marks the rows of feeder gid/iid.</summary>
		protected void AddMarkDynaFeeder(int gid, int iid)
		{
			for (int i = 0; i < Rows.Count; i++)
			{
				if (GetGID(i) == gid && GetIID(i) == iid)
				{
					Rows[i].DefaultCellStyle.BackColor = MarkColor;
					m_groupLastMarked = GetGroupIndex(i);
				}
			}
		}

		/// <summary>True when the row of rowIndex is marked.</summary>
		public bool IsMarked(int rowIndex)
		{
			return rowIndex >= 0 && rowIndex < Rows.Count && Rows[rowIndex].DefaultCellStyle.BackColor == MarkColor;
		}

		protected override void ReleaseResources()
		{
			unsafe
			{
				m_bmpFilterNormal = null;
				m_bmpFilterActive = null;
			}
		}
	}
}

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace MelraTo
{
	/// <summary>
	/// Column header cell with a drop-down button that opens the CFilterCtrl list of the
	/// column's values. OK applies the checked values as the column's filter (unbound grids
	/// through ExDataGridView.ApplyFilter, BindingSource grids through a row filter); the sort
	/// buttons sort the column (SortDirection 0 ascending, 1 descending, -1 none).
	/// </summary>
	public class DataGridViewAutoFilterColumnHeaderCell : ExDataGridViewColumnHeaderCell
	{
		public const string SELECT_ALL = "(Select All)";
		public const string BLANKS = "(Blanks)";

		private bool m_filteringEnabled = true;
		private bool m_disabled;
		private bool m_automaticSortingEnabled = true;
		private int m_sortDirection = -1;
		private string m_columnFilter = string.Empty;
		private Rectangle m_dropDownButtonBounds = Rectangle.Empty;
		private CFilterCtrl m_filterCtrl;

		public DataGridViewAutoFilterColumnHeaderCell()
		{
		}

		public override object Clone()
		{
			DataGridViewAutoFilterColumnHeaderCell cell = (DataGridViewAutoFilterColumnHeaderCell)base.Clone();
			cell.m_filteringEnabled = m_filteringEnabled;
			cell.m_automaticSortingEnabled = m_automaticSortingEnabled;
			return cell;
		}

		/// <summary>
		/// Gives column a header cell of its DefaultHeaderCellType now, keeping its text, where
		/// the runtime built the header before the type was set.
		/// </summary>
		public static void EnsureHeaderCell(DataGridViewColumn column)
		{
			Type type = ((DataGridViewBand)column).DefaultHeaderCellType;
			if (type == null || column.HeaderCell.GetType() == type || !typeof(DataGridViewColumnHeaderCell).IsAssignableFrom(type))
				return;
			object text = column.HeaderCell.Value;
			column.HeaderCell = (DataGridViewColumnHeaderCell)Activator.CreateInstance(type);
			column.HeaderCell.Value = text;
		}

		public bool FilteringEnabled
		{
			get { return m_filteringEnabled && !m_disabled; }
			set { m_filteringEnabled = value; InvalidateDropDownButtonBounds(); }
		}

		public bool AutomaticSortingEnabled
		{
			get { return m_automaticSortingEnabled; }
			set { m_automaticSortingEnabled = value; }
		}

		public int SortDirection
		{
			get { return m_sortDirection; }
			set { m_sortDirection = value; }
		}

		/// <summary>Turns the filter off for a while; RestoreFilter turns it back on.</summary>
		public void DisableFilter()
		{
			m_disabled = true;
			InvalidateDropDownButtonBounds();
		}

		public void RestoreFilter()
		{
			m_disabled = false;
			InvalidateDropDownButtonBounds();
		}

		/// <summary>Checks every value of the column again and re-applies the grid filter.</summary>
		public void RemoveFilter()
		{
			ExDataGridView grid = this.DataGridView as ExDataGridView;
			m_columnFilter = string.Empty;
			if (grid == null)
				return;
			GridViewFilterItem item = grid.GetColumnFilterItem(this.ColumnIndex);
			if (item != null)
			{
				foreach (string key in new List<string>(item.checkedStatus.Keys))
					item.checkedStatus[key] = true;
				grid.ApplyFilter();
			}
			else if (grid.DataSource is BindingSource)
			{
				grid.FilteringEnabled = grid.FilteringEnabled;
			}
		}

		public static void ClearAllFilters(DataGridView grid)
		{
			if (grid == null)
				return;
			ExDataGridView exGrid = grid as ExDataGridView;
			foreach (DataGridViewColumn column in grid.Columns)
			{
				DataGridViewAutoFilterColumnHeaderCell cell = column.HeaderCell as DataGridViewAutoFilterColumnHeaderCell;
				if (cell == null)
					continue;
				cell.m_columnFilter = string.Empty;
				if (exGrid != null)
				{
					GridViewFilterItem item = exGrid.GetColumnFilterItem(column.Index);
					if (item != null)
						item.Clear();
				}
			}
			// A bound grid drops its row filter at once; an unbound grid shows its rows again on
			// the next ApplyFilter (RebuildAllFilters refills the emptied value lists first).
			if (exGrid != null && exGrid.DataSource is BindingSource)
				exGrid.FilteringEnabled = exGrid.FilteringEnabled;
		}

		public static void DisableHeaderFilters(DataGridView grid)
		{
			foreach (DataGridViewColumn column in grid.Columns)
			{
				DataGridViewAutoFilterColumnHeaderCell cell = column.HeaderCell as DataGridViewAutoFilterColumnHeaderCell;
				if (cell != null)
					cell.DisableFilter();
			}
		}

		public static void RestoreHeaderFilters(DataGridView grid)
		{
			foreach (DataGridViewColumn column in grid.Columns)
			{
				DataGridViewAutoFilterColumnHeaderCell cell = column.HeaderCell as DataGridViewAutoFilterColumnHeaderCell;
				if (cell != null)
					cell.RestoreFilter();
			}
		}

		/// <summary>The row filter expression of this column for a BindingSource ("" if none).</summary>
		public string GetCurrentColumnFilter()
		{
			return FilteringEnabled ? m_columnFilter : string.Empty;
		}

		/// <summary>Removes this column's expression from a filter joined with " AND ".</summary>
		public string FilterWithoutCurrentColumn(string filter)
		{
			if (string.IsNullOrEmpty(filter) || string.IsNullOrEmpty(m_columnFilter))
				return filter ?? string.Empty;
			List<string> parts = new List<string>(filter.Split(new string[] { " AND " }, StringSplitOptions.None));
			parts.RemoveAll(p => p == m_columnFilter);
			return string.Join(" AND ", parts.ToArray());
		}

		public void InvalidateDropDownButtonBounds()
		{
			m_dropDownButtonBounds = Rectangle.Empty;
			if (this.DataGridView != null && this.ColumnIndex > -1)
				this.DataGridView.InvalidateCell(this);
		}

		protected Rectangle DropDownButtonBounds(Rectangle cellBounds)
		{
			int size = Math.Min(16, cellBounds.Height - 4);
			return new Rectangle(cellBounds.Right - size - 3, cellBounds.Bottom - size - 2, size, size);
		}

		protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
		{
			base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
			if (!FilteringEnabled || (paintParts & DataGridViewPaintParts.ContentBackground) == 0 || cellBounds.Height < 8)
				return;
			Rectangle button = DropDownButtonBounds(cellBounds);
			m_dropDownButtonBounds = new Rectangle(button.X - cellBounds.X, button.Y - cellBounds.Y, button.Width, button.Height);
			ControlPaint.DrawComboButton(graphics, button, ButtonState.Normal);
		}

		protected override void OnMouseDown(DataGridViewCellMouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left && FilteringEnabled && !m_dropDownButtonBounds.IsEmpty
				&& m_dropDownButtonBounds.Contains(e.X, e.Y))
			{
				ShowDropDownList();
				return;
			}
			base.OnMouseDown(e);
		}

		/// <summary>Opens the filter list under the header with the column's current values.</summary>
		public void ShowDropDownList()
		{
			ExDataGridView grid = this.DataGridView as ExDataGridView;
			if (grid == null)
				return;
			if (m_filterCtrl == null)
			{
				m_filterCtrl = new CFilterCtrl();
				m_filterCtrl.VisibleChanged += new EventHandler(FilterCtrl_VisibleChanged);
			}
			m_filterCtrl.ResetResult();
			m_filterCtrl.Items.Clear();
			List<string> names = GetListedValues(grid);
			List<string> items = new List<string>();
			items.Add(SELECT_ALL);
			foreach (string name in names)
				items.Add(name.Length == 0 ? BLANKS : name);
			m_filterCtrl.AddItems(items.ToArray());
			GridViewFilterItem listed = grid.GetColumnCurrentListedFilterItem(this.ColumnIndex);
			GridViewFilterItem current = grid.GetColumnFilterItem(this.ColumnIndex);
			// AddItems sorts the names, so the nodes are matched by their text.
			for (int i = 0; i < m_filterCtrl.Items.Count; i++)
			{
				string name = NodeValue(m_filterCtrl.Items[i].Text);
				if (name == null)
					continue;
				bool isChecked = true;
				if (current != null && current.checkedStatus.ContainsKey(name))
					isChecked = current.checkedStatus[name];
				else if (listed != null && listed.checkedStatus.ContainsKey(name))
					isChecked = listed.checkedStatus[name];
				m_filterCtrl.SetItemChecked(i, isChecked);
			}
			m_filterCtrl.SetSelectAllState();
			m_filterCtrl.EnableSortButtons(AutomaticSortingEnabled);
			PrepareFilterCtrl(m_filterCtrl);
			Rectangle rc = grid.GetCellDisplayRectangle(this.ColumnIndex, -1, false);
			m_filterCtrl.Location = grid.PointToScreen(new Point(rc.Left, rc.Bottom));
			m_filterCtrl.Show(grid.FindForm());
		}

		/// <summary>The cell text a list item stands for; null for the Select All item.</summary>
		private static string NodeValue(string text)
		{
			if (string.Compare(text, SELECT_ALL) == 0)
				return null;
			return string.Compare(text, BLANKS) == 0 ? string.Empty : text;
		}

		private List<string> GetListedValues(ExDataGridView grid)
		{
			List<string> names = new List<string>();
			GridViewFilterItem listed = grid.GetColumnCurrentListedFilterItem(this.ColumnIndex);
			if (listed != null)
				names.AddRange(listed.checkedStatus.Keys);
			return names;
		}

		private void FilterCtrl_VisibleChanged(object sender, EventArgs e)
		{
			if (m_filterCtrl.Visible)
				return;
			ExDataGridView grid = this.DataGridView as ExDataGridView;
			if (grid == null)
				return;
			FilterCtrlClosed(m_filterCtrl);
			if (m_filterCtrl.SortDirection != -1)
			{
				SortColumn(grid, m_filterCtrl.SortDirection);
				return;
			}
			if (m_filterCtrl.Result != DialogResult.OK)
				return;
			// Values the list does not show (narrowed by a search) count as unchecked.
			Dictionary<string, bool> status = new Dictionary<string, bool>();
			foreach (string name in GetListedValues(grid))
				status[name] = false;
			for (int i = 0; i < m_filterCtrl.Items.Count; i++)
			{
				string name = NodeValue(m_filterCtrl.Items[i].Text);
				if (name != null)
					status[name] = m_filterCtrl.GetItemChecked(i);
			}
			ApplyCheckedValues(grid, status);
		}

		/// <summary>Lets a derived header set up the filter list before it is shown.</summary>
		protected virtual void PrepareFilterCtrl(CFilterCtrl ctrl)
		{
		}

		/// <summary>Lets a derived header read the filter list when it closes.</summary>
		protected virtual void FilterCtrlClosed(CFilterCtrl ctrl)
		{
		}

		/// <summary>Sorts the owning column (0 ascending, 1 descending) and marks it sorted.</summary>
		public void SortColumn(ExDataGridView grid, int direction)
		{
			grid.ClearAllSortings();
			m_sortDirection = direction;
			grid.NORRITIXSortColumn(this.ColumnIndex, direction == 0 ? System.ComponentModel.ListSortDirection.Ascending : System.ComponentModel.ListSortDirection.Descending);
			grid.RefreshColumnHeader();
		}

		/// <summary>
		/// Filters the grid to the rows whose value text is checked in status (the empty key
		/// stands for blank cells).
		/// </summary>
		public void ApplyCheckedValues(ExDataGridView grid, IDictionary<string, bool> status)
		{
			GridViewFilterItem item = grid.GetColumnFilterItem(this.ColumnIndex);
			if (item != null)
			{
				foreach (KeyValuePair<string, bool> pair in status)
					item.checkedStatus[pair.Key] = pair.Value;
				grid.ApplyFilter();
				return;
			}
			BindingSource source = grid.DataSource as BindingSource;
			if (source == null)
				return;
			List<string> values = new List<string>();
			bool all = true;
			bool blanks = false;
			foreach (KeyValuePair<string, bool> pair in status)
			{
				if (!pair.Value) { all = false; continue; }
				if (pair.Key.Length == 0) blanks = true;
				else values.Add("'" + pair.Key.Replace("'", "''") + "'");
			}
			string name = "[" + this.OwningColumn.DataPropertyName.Replace("]", "\\]") + "]";
			string filter = string.Empty;
			if (!all)
			{
				filter = values.Count > 0 ? "Convert(" + name + ", 'System.String') IN (" + string.Join(",", values.ToArray()) + ")" : "1=0";
				if (blanks)
					filter = "(" + filter + " OR " + name + " IS NULL OR Convert(" + name + ", 'System.String') = '')";
			}
			m_columnFilter = filter;
			grid.FilteringEnabled = true;
			grid.RaiseNORRITIXFilteringCompletedEvent();
		}
	}

	/// <summary>
	/// Header cell of the fault grids (FaultDataGridView): with CategoryFilter the filter list
	/// also offers a category choice (CategoryItemList, e.g. "Bus"/"Feeder"); the chosen index is
	/// CategoryType and the chosen name goes to the grid's Category.
	/// </summary>
	public class FaultDataGridViewAutoFilterColumnHeaderCell : DataGridViewAutoFilterColumnHeaderCell
	{
		private string[] m_categoryItemList;
		private bool m_categoryFilter;
		private int m_categoryType;

		public string[] CategoryItemList
		{
			get { return m_categoryItemList; }
			set { m_categoryItemList = value; }
		}

		public bool CategoryFilter
		{
			get { return m_categoryFilter; }
			set { m_categoryFilter = value; }
		}

		public int CategoryType
		{
			get { return m_categoryType; }
			set { m_categoryType = value; }
		}

		public override object Clone()
		{
			FaultDataGridViewAutoFilterColumnHeaderCell cell = (FaultDataGridViewAutoFilterColumnHeaderCell)base.Clone();
			cell.m_categoryItemList = m_categoryItemList;
			cell.m_categoryFilter = m_categoryFilter;
			cell.m_categoryType = m_categoryType;
			return cell;
		}

		protected override void PrepareFilterCtrl(CFilterCtrl ctrl)
		{
			if (m_categoryItemList != null)
				ctrl.CategoryItemList = m_categoryItemList;
			ctrl.Category = m_categoryFilter;
			if (m_categoryFilter && m_categoryType >= 0 && m_categoryType < ctrl.CategoryItemList.Length)
				ctrl.CategoryIndex = m_categoryType;
		}

		protected override void FilterCtrlClosed(CFilterCtrl ctrl)
		{
			if (!m_categoryFilter || ctrl.Result != System.Windows.Forms.DialogResult.OK)
				return;
			m_categoryType = ctrl.CategoryIndex;
			FaultDataGridView grid = this.DataGridView as FaultDataGridView;
			if (grid != null && ctrl.CategoryFilter != null)
				grid.OnETAPUpdateCategory(ctrl.CategoryFilter);
		}
	}

	/// <summary>Filter list form of MfcDialogFilterGridView columns.</summary>
	public class GridViewFilterForm : CFilterCtrl
	{
	}
}

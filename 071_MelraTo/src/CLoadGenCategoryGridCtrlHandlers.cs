using System;
using System.Data;
using System.Globalization;
using System.Windows.Forms;

namespace MelraTo
{
	public partial class CLoadGenCategoryGridCtrl
	{
		private void CategoryGrid_CellEnter(object sender, DataGridViewCellEventArgs e)
		{
			// A read-only cell is passed over by the editing keys but stays selectable.
		}

		/// <summary>Numbers are shown with the decimals of their category column.</summary>
		private void CategoryGrid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			if (e.ColumnIndex < 0 || e.RowIndex < 0)
				return;
			ExDataGridViewTextBoxColumn column = this.CategoryGrid.Columns[e.ColumnIndex] as ExDataGridViewTextBoxColumn;
			if (column != null && !column.AllowText && e.Value is double)
			{
				e.Value = string.Format(column.Formatter, e.Value);
				e.FormattingApplied = true;
			}
		}

		/// <summary>
		/// Numeric text is clamped to the column's limits and stored as a number; text that is no
		/// number keeps the old value.
		/// </summary>
		private void CategoryGrid_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
		{
			ExDataGridViewTextBoxColumn column = this.CategoryGrid.Columns[e.ColumnIndex] as ExDataGridViewTextBoxColumn;
			if (column == null || column.AllowText)
				return;
			string text = ExDataGridViewTextBoxEditingControl.CheckNumeric(column, e.Value == null ? string.Empty : e.Value.ToString());
			double value;
			e.Value = double.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out value)
				? (object)value : this.CategoryGrid[e.ColumnIndex, e.RowIndex].Value;
			e.ParsingApplied = true;
		}

		/// <summary>Keeps a value set from code within the column's limits.</summary>
		private void CategoryGrid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			if (this.m_InCellValueChangedHandle || e.ColumnIndex < 0 || e.RowIndex < 0)
				return;
			ExDataGridViewTextBoxColumn column = this.CategoryGrid.Columns[e.ColumnIndex] as ExDataGridViewTextBoxColumn;
			object value = this.CategoryGrid[e.ColumnIndex, e.RowIndex].Value;
			if (column == null || column.AllowText || !(value is double))
				return;
			double clamped = Math.Max(column.MinValue, Math.Min(column.MaxValue, (double)value));
			if (clamped != (double)value)
			{
				this.m_InCellValueChangedHandle = true;
				try { this.CategoryGrid[e.ColumnIndex, e.RowIndex].Value = clamped; }
				finally { this.m_InCellValueChangedHandle = false; }
			}
		}
	}
}

using System;
using System.Globalization;
using System.Windows.Forms;

namespace MelraTo
{
	/// <summary>
	/// Editing control of ExDataGridViewTextBoxCell: keys are passed through the grid's
	/// OnEditKeyPress, and numeric columns (AllowText false) accept only digits, one
	/// decimal point (none when IntegerOnly) and a minus sign when AllowNegative.
	/// Leaving the control clamps the value to MinValue..MaxValue and rounds it to DecLen.
	/// </summary>
	public class ExDataGridViewTextBoxEditingControl : DataGridViewTextBoxEditingControl
	{
		public ExDataGridViewTextBoxEditingControl()
		{
		}

		protected ExDataGridViewTextBoxColumn OwningColumn
		{
			get
			{
				DataGridView grid = this.EditingControlDataGridView;
				if (grid == null || grid.CurrentCell == null)
					return null;
				return grid.Columns[grid.CurrentCell.ColumnIndex] as ExDataGridViewTextBoxColumn;
			}
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			ExDataGridView grid = this.EditingControlDataGridView as ExDataGridView;
			if (grid != null)
			{
				char ch = grid.OnEditKeyPress(e.KeyChar);
				if (ch == '\0')
				{
					e.Handled = true;
					return;
				}
				e.KeyChar = ch;
			}
			ExDataGridViewTextBoxColumn column = this.OwningColumn;
			if (column != null && !column.AllowText && !char.IsControl(e.KeyChar))
			{
				e.Handled = !IsNumericKey(column, e.KeyChar);
				if (e.Handled)
					return;
			}
			base.OnKeyPress(e);
		}

		private bool IsNumericKey(ExDataGridViewTextBoxColumn column, char ch)
		{
			if (char.IsDigit(ch))
				return true;
			string sep = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
			string rest = this.Text.Remove(this.SelectionStart, this.SelectionLength);
			if (ch.ToString() == sep)
				return !column.IntegerOnly && column.DecLen > 0 && rest.IndexOf(sep, StringComparison.Ordinal) < 0;
			if (ch == '-')
				return column.AllowNegative && this.SelectionStart == 0 && rest.IndexOf('-') < 0;
			return false;
		}

		/// <summary>
		/// The text as the numeric column stores it: empty becomes 0, values are clamped to
		/// MinValue..MaxValue and rounded to DecLen; text that does not parse is returned unchanged.
		/// </summary>
		public static string CheckNumeric(ExDataGridViewTextBoxColumn column, string text)
		{
			if (column == null || column.AllowText)
				return text;
			if (string.IsNullOrEmpty(text))
				text = "0";
			double value;
			if (!double.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out value))
				return text;
			if (!column.AllowNegative && value < 0)
				value = -value;
			if (value < column.MinValue)
				value = column.MinValue;
			if (value > column.MaxValue)
				value = column.MaxValue;
			if (column.IntegerOnly)
				return ((long)Math.Round(value)).ToString(CultureInfo.CurrentCulture);
			return Math.Round(value, column.DecLen).ToString("0." + new string('#', Math.Max(column.DecLen, 1)), CultureInfo.CurrentCulture);
		}

		protected override void OnLeave(EventArgs e)
		{
			ExDataGridViewTextBoxColumn column = this.OwningColumn;
			if (column != null && !column.AllowText)
			{
				string text = CheckNumeric(column, this.Text);
				if (text != this.Text)
				{
					this.Text = text;
					this.EditingControlValueChanged = true;
				}
			}
			base.OnLeave(e);
		}
	}
}

using System;
using System.Data;
using System.Globalization;
using System.Windows.Forms;

namespace MelraTo
{
	public partial class CableProtectionTDCGrid
	{
		/// <summary>
		/// Writes the grid back into m_TDCData: the plot flag of every row and, for the rows
		/// after the first, the initial temperature under option iniTempOpt (user-defined
		/// temperatures take the grid value).
		/// </summary>
		protected void SaveTDCData(Int32 iniTempOpt)
		{
			SaveTDCRows(iniTempOpt);
		}

		/// <summary>As SaveTDCData(int), each row keeping its own initial temperature option.</summary>
		protected void SaveTDCData()
		{
			SaveTDCRows(-1);
		}

		private void SaveTDCRows(Int32 iniTempOpt)
		{
			if (m_TDCData == null)
				return;
			if (TDCGrid.IsCurrentCellInEditMode)
				TDCGrid.EndEdit();
			for (int i = 0; i < m_TDCData.Count && i < TDCGridTbl.Rows.Count; ++i)
			{
				DataRow row = TDCGridTbl.Rows[i];
				CableProectionTDCData data = m_TDCData[i];
				if (row[(int)CableProectionTDCTblColumns.COLUMN_TDC_PLOT_I2T] != DBNull.Value)
					data.plotI2t = Convert.ToBoolean(row[(int)CableProectionTDCTblColumns.COLUMN_TDC_PLOT_I2T]);
				if (i > 0)
				{
					if (iniTempOpt >= 0)
						data.initialTempOpt = iniTempOpt;
					object temp = row[(int)CableProectionTDCTblColumns.COLUMN_TDC_INITIAL_TEMP];
					if (data.initialTempOpt == (int)CableProtectionTDCTempOpts.USER_DEFINED && temp != DBNull.Value)
						data.initialUserDefTemp = Convert.ToDouble(temp);
				}
				object final = row[(int)CableProectionTDCTblColumns.COLUMN_TDC_FINAL_TEMP];
				if (data.finalTempOpt == (int)CableProtectionTDCTempOpts.USER_DEFINED && final != DBNull.Value)
					data.finalUserDefTemp = Convert.ToDouble(final);
			}
		}

		/// <summary>Repaints the edited row, so its changed colour shows at once.</summary>
		private void TDCGrid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex >= 0 && e.RowIndex < TDCGrid.RowCount)
				TDCGrid.InvalidateRow(e.RowIndex);
		}

		/// <summary>Temperatures are typed as numbers; text that is not one keeps the old value.</summary>
		private void TDCGrid_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
		{
			if (e.ColumnIndex != (int)CableProectionTDCTblColumns.COLUMN_TDC_INITIAL_TEMP &&
				e.ColumnIndex != (int)CableProectionTDCTblColumns.COLUMN_TDC_FINAL_TEMP)
				return;
			ExDataGridViewTextBoxColumn column = TDCGrid.Columns[e.ColumnIndex] as ExDataGridViewTextBoxColumn;
			string text = e.Value == null ? string.Empty : e.Value.ToString();
			text = ExDataGridViewTextBoxEditingControl.CheckNumeric(column, text);
			double value;
			if (double.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out value))
			{
				e.Value = value;
				e.ParsingApplied = true;
			}
			else
			{
				e.Value = TDCGrid[e.ColumnIndex, e.RowIndex].Value;
				e.ParsingApplied = true;
			}
		}

		/// <summary>
		/// Temperatures are shown with their column's decimals; values changed since SetTDCData
		/// are drawn in the verify colour when changed data is displayed.
		/// </summary>
		private void TDCGrid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			if (e.RowIndex < 0 || e.RowIndex >= TDCGridTbl.Rows.Count || e.ColumnIndex < 0)
				return;
			ExDataGridViewTextBoxColumn column = TDCGrid.Columns[e.ColumnIndex] as ExDataGridViewTextBoxColumn;
			if (column != null && !column.AllowText && e.Value is double)
			{
				e.Value = string.Format(column.Formatter, e.Value);
				e.FormattingApplied = true;
			}
			DataRow row = TDCGridTbl.Rows[e.RowIndex];
			if (TDCGrid.DisplayChangedData && row.RowState == DataRowState.Modified &&
				!object.Equals(row[e.ColumnIndex, DataRowVersion.Original], row[e.ColumnIndex, DataRowVersion.Current]))
			{
				e.CellStyle.ForeColor = TDCGrid.VerifyColor;
			}
		}
	}
}

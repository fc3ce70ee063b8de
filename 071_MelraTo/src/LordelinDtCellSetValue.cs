using System;
using System.Windows.Forms;

namespace MelraTo
{
	public partial class LordelinDtCell
	{
		/// <summary>
		/// Writes the scalar held by a into the cell when the cell is in grid range, converted
		/// to the column's value type where it can be; out-of-range cells are left alone.
		/// </summary>
		public void SetValue(CLordelinDtData a)
		{
			if (m_Dgv == null || a == null || m_Row < 0 || m_Col < 0 || m_Row >= m_Dgv.RowCount || m_Col >= m_Dgv.ColumnCount)
				return;
			object value = null;
			a.Get(ref value);
			DataGridViewCell cell = m_Dgv.Rows[m_Row].Cells[m_Col];
			if (value != null && !(cell is ExDataGridViewImageCell))
			{
				Type colType = m_Dgv.Columns[m_Col].ValueType;
				if (colType != null && colType != typeof(object) && colType != value.GetType() && !(value is string && ((string)value).Length == 0))
				{
					try { value = Convert.ChangeType(value, colType); }
					catch (Exception) { }
				}
			}
			cell.Value = value;
		}
	}
}

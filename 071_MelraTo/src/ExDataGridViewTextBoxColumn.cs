using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace MelraTo
{
	/// <summary>
	/// Text box column with the filtering header cell and the numeric input rules
	/// (MinValue, MaxValue, DecLen, IntegerOnly, AllowNegative, AllowText) that its
	/// editing control applies.
	/// </summary>
	public class ExDataGridViewTextBoxColumn : DataGridViewTextBoxColumn
	{
		private float m_minVal;
		private float m_maxVal;
		private int m_decLen;
		private bool m_allowText;
		private bool m_integerOnly;
		private bool m_allowNegative;
		private bool m_mumericalGroup;

		public ExDataGridViewTextBoxColumn()
		{
			base.DefaultHeaderCellType = typeof(DataGridViewAutoFilterColumnHeaderCell);
			DataGridViewAutoFilterColumnHeaderCell.EnsureHeaderCell(this);
			base.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.CellTemplate = new ExDataGridViewTextBoxCell();
			m_minVal = 0;
			m_maxVal = 999.99F;
			m_decLen = 2;
			m_allowText = true;
			m_integerOnly = false;
			m_allowNegative = false;
			m_mumericalGroup = true;
		}

		public override object Clone()
		{
			ExDataGridViewTextBoxColumn result = (ExDataGridViewTextBoxColumn)base.Clone();
			result.m_minVal = m_minVal;
			result.m_maxVal = m_maxVal;
			result.m_decLen = m_decLen;
			result.m_allowText = m_allowText;
			result.m_integerOnly = m_integerOnly;
			result.m_allowNegative = m_allowNegative;
			result.m_mumericalGroup = m_mumericalGroup;
			return result;
		}

		public override DataGridViewCell CellTemplate
		{
			get { return base.CellTemplate; }
			set
			{
				if (value != null && !(value is ExDataGridViewTextBoxCell))
				{
					throw new InvalidCastException("WrongCellTemplateType");
				}
				base.CellTemplate = value;
			}
		}

		[Category("LordelinGridProps")]
		public float MinValue
		{
			get { return m_minVal; }
			set { m_minVal = value; }
		}

		[Category("LordelinGridProps")]
		public float MaxValue
		{
			get { return m_maxVal; }
			set { m_maxVal = value; }
		}

		/// <summary>Number of decimals shown and accepted (0 to 6).</summary>
		[Category("LordelinGridProps")]
		public int DecLen
		{
			get { return m_decLen; }
			set { m_decLen = value < 0 ? 0 : (value > 6 ? 6 : value); }
		}

		/// <summary>True: any text is accepted; false: the cell takes numbers only.</summary>
		[Category("LordelinGridProps")]
		public bool AllowText
		{
			get { return m_allowText; }
			set { m_allowText = value; }
		}

		[Category("LordelinGridProps")]
		public bool IntegerOnly
		{
			get { return m_integerOnly; }
			set { m_integerOnly = value; }
		}

		[Category("LordelinGridProps")]
		public bool AllowNegative
		{
			get { return m_allowNegative; }
			set { m_allowNegative = value; }
		}

		/// <summary>True: the filter list of this column groups numbers by value.</summary>
		[Category("LordelinGridProps")]
		public bool MumericalGroup
		{
			get { return m_mumericalGroup; }
			set { m_mumericalGroup = value; }
		}

		/// <summary>The display format of a number in this column, e.g. "{0:0.##}" for DecLen 2.</summary>
		[Browsable(false)]
		public string Formatter
		{
			get
			{
				if (m_integerOnly || m_decLen == 0)
					return "{0:0}";
				return "{0:0." + new string('#', m_decLen) + "}";
			}
		}

		/// <summary>The text of value as this column shows it (Formatter).</summary>
		public string ValueInText(float value)
		{
			return string.Format(Formatter, value);
		}

		/// <summary>
		/// Index of the first row after startRow (-1: from the top) whose cell in this column
		/// shows the text of value; -1 if none does.
		/// </summary>
		public int Search(object value, int startRow)
		{
			DataGridView grid = this.DataGridView;
			if (grid == null || value == null)
				return -1;
			string text = value.ToString();
			for (int row = Math.Max(startRow + 1, 0); row < grid.RowCount; row++)
			{
				object cellValue = grid[this.Index, row].Value;
				if (cellValue != null && string.Compare(cellValue.ToString(), text, false) == 0)
					return row;
			}
			return -1;
		}

		[Browsable(false)]
		public new Type DefaultHeaderCellType
		{
			get { return base.DefaultHeaderCellType; }
			set { base.DefaultHeaderCellType = value; }
		}

		[Category("LordelinGridProps")]
		[DefaultValue(DataGridViewColumnSortMode.NotSortable)]
		public new DataGridViewColumnSortMode SortMode
		{
			get { return base.SortMode; }
			set { base.SortMode = value == DataGridViewColumnSortMode.Automatic ? DataGridViewColumnSortMode.NotSortable : value; }
		}

		[Category("LordelinGridProps")]
		public bool FilteringEnabled
		{
			get { return ((DataGridViewAutoFilterColumnHeaderCell)this.HeaderCell).FilteringEnabled; }
			set { ((DataGridViewAutoFilterColumnHeaderCell)this.HeaderCell).FilteringEnabled = value; }
		}

		[Category("LordelinGridProps")]
		public bool AutomaticSortingEnabled
		{
			get { return ((DataGridViewAutoFilterColumnHeaderCell)this.HeaderCell).AutomaticSortingEnabled; }
			set { ((DataGridViewAutoFilterColumnHeaderCell)this.HeaderCell).AutomaticSortingEnabled = value; }
		}

		[Browsable(false)]
		public int SortDirection
		{
			get { return ((DataGridViewAutoFilterColumnHeaderCell)this.HeaderCell).SortDirection; }
			set { ((DataGridViewAutoFilterColumnHeaderCell)this.HeaderCell).SortDirection = value; }
		}

		public void DisableHeaderFilter()
		{
			((DataGridViewAutoFilterColumnHeaderCell)this.HeaderCell).DisableFilter();
		}

		public void RestoreHeaderFilter()
		{
			((DataGridViewAutoFilterColumnHeaderCell)this.HeaderCell).RestoreFilter();
		}
	}

	/// <summary>
	/// Text box column whose header is a FaultDataGridViewAutoFilterColumnHeaderCell.
	/// </summary>
	public class ExDataGridViewTextBoxColumnFault : ExDataGridViewTextBoxColumn
	{
		public ExDataGridViewTextBoxColumnFault()
		{
			((DataGridViewBand)this).DefaultHeaderCellType = typeof(FaultDataGridViewAutoFilterColumnHeaderCell);
			DataGridViewAutoFilterColumnHeaderCell.EnsureHeaderCell(this);
		}

		public override object Clone()
		{
			return (ExDataGridViewTextBoxColumnFault)base.Clone();
		}
	}

}

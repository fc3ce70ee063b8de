using System;
using System.Drawing;
using System.Windows.Forms;

namespace MelraTo
{
	/// <summary>Check box cell of ExDataGridViewCheckBoxColumn.</summary>
	public class ExDataGridViewCheckBoxCell : DataGridViewCheckBoxCell
	{
		public override object Clone()
		{
			return (ExDataGridViewCheckBoxCell)base.Clone();
		}
	}

	/// <summary>
	/// Image cell of ExDataGridViewImageColumn: its value is the index of an image in the
	/// column's list (AppendImage); a null value or an index outside the list draws nothing.
	/// </summary>
	public class ExDataGridViewImageCell : DataGridViewImageCell
	{
		public ExDataGridViewImageCell()
		{
			this.ValueType = typeof(int);
		}

		public override object DefaultNewRowValue
		{
			get { return null; }
		}

		public override object Clone()
		{
			return (ExDataGridViewImageCell)base.Clone();
		}

		protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, System.ComponentModel.TypeConverter valueTypeConverter, System.ComponentModel.TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
		{
			ExDataGridViewImageColumn column = this.OwningColumn as ExDataGridViewImageColumn;
			if (value == null || value == DBNull.Value || column == null)
				return null;
			if (value is Image)
				return value;
			int index;
			try { index = Convert.ToInt32(value); }
			catch (Exception) { return null; }
			return column.GetImage(index);
		}
	}

	/// <summary>
	/// Image column with the filtering header cell. Grids that hold one filter by hiding rows
	/// (ExDataGridView.InitializeFilters switches to the slow filter).
	/// </summary>
	public class ExDataGridViewImageColumn : DataGridViewImageColumn
	{
		public ExDataGridViewImageColumn()
		{
			base.DefaultHeaderCellType = typeof(DataGridViewAutoFilterColumnHeaderCell);
			DataGridViewAutoFilterColumnHeaderCell.EnsureHeaderCell(this);
			base.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.CellTemplate = new ExDataGridViewImageCell();
		}

		private System.Collections.Generic.List<Image> m_images = new System.Collections.Generic.List<Image>();

		public override object Clone()
		{
			ExDataGridViewImageColumn column = (ExDataGridViewImageColumn)base.Clone();
			column.m_images = new System.Collections.Generic.List<Image>(m_images);
			return column;
		}

		/// <summary>Adds an image to the list that the cell values index; null is skipped.</summary>
		public void AppendImage(Image image)
		{
			if (image != null)
				m_images.Add(image);
		}

		public Image GetImage(int index)
		{
			return index >= 0 && index < m_images.Count ? m_images[index] : null;
		}

		public int ImageCount
		{
			get { return m_images.Count; }
		}

		public bool FilteringEnabled
		{
			get { return ((DataGridViewAutoFilterColumnHeaderCell)this.HeaderCell).FilteringEnabled; }
			set { ((DataGridViewAutoFilterColumnHeaderCell)this.HeaderCell).FilteringEnabled = value; }
		}

		public bool AutomaticSortingEnabled
		{
			get { return ((DataGridViewAutoFilterColumnHeaderCell)this.HeaderCell).AutomaticSortingEnabled; }
			set { ((DataGridViewAutoFilterColumnHeaderCell)this.HeaderCell).AutomaticSortingEnabled = value; }
		}
	}

	/// <summary>Button cell of ExDataGridViewButtonColumn.</summary>
	public class ExDataGridViewButtonCell : DataGridViewButtonCell
	{
		public override object Clone()
		{
			return (ExDataGridViewButtonCell)base.Clone();
		}
	}

	/// <summary>Button column with the filtering header cell.</summary>
	public class ExDataGridViewButtonColumn : DataGridViewButtonColumn
	{
		public ExDataGridViewButtonColumn()
		{
			base.DefaultHeaderCellType = typeof(DataGridViewAutoFilterColumnHeaderCell);
			DataGridViewAutoFilterColumnHeaderCell.EnsureHeaderCell(this);
			base.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.CellTemplate = new ExDataGridViewButtonCell();
		}
	}

	/// <summary>Column of whole numbers edited with an up-down control.</summary>
	public class DataGridViewNumericUpDownColumn : DataGridViewColumn
	{
		public DataGridViewNumericUpDownColumn()
			: base(new DataGridViewNumericUpDownCell())
		{
		}

		public override DataGridViewCell CellTemplate
		{
			get { return base.CellTemplate; }
			set
			{
				if (value != null && !(value is DataGridViewNumericUpDownCell))
					throw new InvalidCastException("WrongCellTemplateType");
				base.CellTemplate = value;
			}
		}
	}

	/// <summary>
	/// Cell holding a whole number between Minimum and Maximum; with ChangeByUpDownButtonOnly
	/// the number can only be changed with the buttons, not typed.
	/// </summary>
	public class DataGridViewNumericUpDownCell : DataGridViewTextBoxCell
	{
		private decimal m_minimum = 0;
		private decimal m_maximum = 100;

		public DataGridViewNumericUpDownCell()
		{
			this.ValueType = typeof(int);
		}

		public decimal Minimum
		{
			get { return m_minimum; }
			set { m_minimum = value; ClampValue(); }
		}

		public decimal Maximum
		{
			get { return m_maximum; }
			set { m_maximum = value; ClampValue(); }
		}

		public bool ChangeByUpDownButtonOnly { get; set; }

		private void ClampValue()
		{
			if (this.RowIndex < 0 || this.Value == null || this.Value == DBNull.Value)
				return;
			decimal value = Convert.ToDecimal(this.Value);
			if (value > m_maximum)
				this.Value = (int)m_maximum;
			else if (value < m_minimum)
				this.Value = (int)m_minimum;
		}

		public override Type EditType
		{
			get { return typeof(DataGridViewNumericUpDownEditingControl); }
		}

		public override object DefaultNewRowValue
		{
			get { return (int)m_minimum; }
		}

		public override object Clone()
		{
			DataGridViewNumericUpDownCell cell = (DataGridViewNumericUpDownCell)base.Clone();
			cell.m_minimum = m_minimum;
			cell.m_maximum = m_maximum;
			cell.ChangeByUpDownButtonOnly = ChangeByUpDownButtonOnly;
			return cell;
		}

		public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
		{
			base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
			DataGridViewNumericUpDownEditingControl control = this.DataGridView.EditingControl as DataGridViewNumericUpDownEditingControl;
			if (control == null)
				return;
			control.Minimum = m_minimum;
			control.Maximum = m_maximum;
			control.InterceptArrowKeys = true;
			control.ReadOnly = ChangeByUpDownButtonOnly;
			decimal value;
			if (initialFormattedValue != null && decimal.TryParse(initialFormattedValue.ToString(), out value))
				control.Value = Math.Max(m_minimum, Math.Min(m_maximum, value));
			else
				control.Value = m_minimum;
		}
	}

	public class DataGridViewNumericUpDownEditingControl : NumericUpDown, IDataGridViewEditingControl
	{
		private bool m_valueChanged;

		public DataGridView EditingControlDataGridView { get; set; }
		public int EditingControlRowIndex { get; set; }

		public object EditingControlFormattedValue
		{
			get { return this.Value.ToString(); }
			set { decimal d; if (value != null && decimal.TryParse(value.ToString(), out d)) this.Value = Math.Max(Minimum, Math.Min(Maximum, d)); }
		}

		public bool EditingControlValueChanged
		{
			get { return m_valueChanged; }
			set { m_valueChanged = value; }
		}

		public Cursor EditingPanelCursor { get { return base.Cursor; } }
		public bool RepositionEditingControlOnValueChange { get { return false; } }

		public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
		{
			this.Font = dataGridViewCellStyle.Font;
		}

		public bool EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey)
		{
			switch (keyData & Keys.KeyCode)
			{
				case Keys.Up:
				case Keys.Down:
				case Keys.Left:
				case Keys.Right:
					return true;
			}
			return !dataGridViewWantsInputKey;
		}

		public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
		{
			return EditingControlFormattedValue;
		}

		public void PrepareEditingControlForEdit(bool selectAll)
		{
		}

		protected override void OnValueChanged(EventArgs e)
		{
			base.OnValueChanged(e);
			m_valueChanged = true;
			if (EditingControlDataGridView != null)
				EditingControlDataGridView.NotifyCurrentCellDirty(true);
		}
	}

	/// <summary>List box whose items are drawn as radio buttons (one choice).</summary>
	public class CLordelinRadioListBox : ListBox
	{
		public CLordelinRadioListBox()
		{
			this.DrawMode = DrawMode.OwnerDrawFixed;
		}

		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			e.DrawBackground();
			if (e.Index < 0 || e.Index >= this.Items.Count)
				return;
			int size = Math.Min(e.Bounds.Height - 2, 13);
			Rectangle glyph = new Rectangle(e.Bounds.X + 1, e.Bounds.Y + (e.Bounds.Height - size) / 2, size, size);
			ControlPaint.DrawRadioButton(e.Graphics, glyph, (e.State & DrawItemState.Selected) != 0 ? ButtonState.Checked : ButtonState.Normal);
			Rectangle text = new Rectangle(glyph.Right + 3, e.Bounds.Y, e.Bounds.Width - glyph.Width - 4, e.Bounds.Height);
			TextRenderer.DrawText(e.Graphics, this.GetItemText(this.Items[e.Index]), e.Font, text, this.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
		}
	}
}

using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace FenbeRex
{
    // Event data of the macro and wizard grids: the row whose cell was edited.
    public class ItemChangedEventArgs : EventArgs
    {
        private int row;
        private int column;

        public ItemChangedEventArgs(int row, int column)
        {
            this.row = row;
            this.column = column;
        }

        public int GetRow()
        {
            return row;
        }

        public int GetColumn()
        {
            return column;
        }
    }

    // Event data of a status change (active or paused) of a grid row.
    public class StatusChangedEventArgs : EventArgs
    {
        private int row;
        private bool status;

        public StatusChangedEventArgs(int row, bool status)
        {
            this.row = row;
            this.status = status;
        }

        public int GetRow()
        {
            return row;
        }

        public bool GetStatus()
        {
            return status;
        }
    }

    // Text column that reports edits of its cells through ItemChangedHandler.
    public class TextColumnStyle : DataGridTextBoxColumn
    {
        private int column;
        private event ItemChangedHandler ItemChanged;

        public TextColumnStyle(int column)
        {
            this.column = column;
        }

        public void AddItemChangedHandler(ItemChangedHandler handler)
        {
            ItemChanged += handler;
        }

        protected override bool Commit(CurrencyManager dataSource, int rowNum)
        {
            bool changed = TextBox.Modified;
            bool res = base.Commit(dataSource, rowNum);
            if (res && changed && ItemChanged != null)
            {
                ItemChanged(this, new ItemChangedEventArgs(rowNum, column));
            }
            return res;
        }

        public void HandleMouseUp(object sender, MouseEventArgs e)
        {
        }
    }

    // Check box column that reports edits of its cells through ItemChangedHandler. The grid's
    // own MouseUp handler flips the value on a click, so HandleMouseUp leaves it alone.
    public class CheckColumnStyle : DataGridBoolColumn
    {
        private int column;
        private event ItemChangedHandler ItemChanged;

        public CheckColumnStyle(int column)
        {
            this.column = column;
        }

        public void AddItemChangedHandler(ItemChangedHandler handler)
        {
            ItemChanged += handler;
        }

        protected override bool Commit(CurrencyManager dataSource, int rowNum)
        {
            bool res = base.Commit(dataSource, rowNum);
            if (res && ItemChanged != null)
            {
                ItemChanged(this, new ItemChangedEventArgs(rowNum, column));
            }
            return res;
        }

        public void HandleMouseUp(object sender, MouseEventArgs e)
        {
        }
    }

    // Column whose cells are picked from a list (the scenarios of the project) in a combo box.
    public class ComboColumnStyle : DataGridTextBoxColumn
    {
        private int column;
        private ComboBox combo;
        private DataGrid grid;
        private IProjectHost owner;
        private CurrencyManager editSource;
        private int editRow = -1;
        private event ItemChangedHandler ItemChanged;

        public ComboColumnStyle(int column, string tableName, DataTable listTable, string displayMember, DataGrid grid, IProjectHost owner)
        {
            this.column = column;
            this.grid = grid;
            this.owner = owner;

            combo = new ComboBox();
            combo.DropDownStyle = ComboBoxStyle.DropDownList;
            combo.Visible = false;
            if (listTable != null)
            {
                foreach (DataRow row in listTable.Rows)
                {
                    combo.Items.Add(row[displayMember].ToString());
                }
            }
            combo.SelectionChangeCommitted += new EventHandler(OnComboCommitted);
            grid.Controls.Add(combo);
        }

        public void AddItemChangedHandler(ItemChangedHandler handler)
        {
            ItemChanged += handler;
        }

        protected override void Edit(CurrencyManager source, int rowNum, Rectangle bounds, bool readOnly, string instantText, bool cellIsVisible)
        {
            if (readOnly || ReadOnly || !cellIsVisible)
            {
                base.Edit(source, rowNum, bounds, readOnly, instantText, cellIsVisible);
                return;
            }

            editSource = source;
            editRow = rowNum;

            // A host that lists the items per row (the wizard) refreshes them first.
            owner.RefreshComboInDataGrid(rowNum);
            string[] rowItems = owner.GetDataSource(rowNum) as string[];
            if (rowItems != null && rowItems.Length > 0)
            {
                combo.Items.Clear();
                combo.Items.AddRange(rowItems);
            }

            object value = rowNum < source.Count ? GetColumnValueAtRow(source, rowNum) : null;
            combo.SelectedItem = (value == null || value == DBNull.Value) ? null : value.ToString();
            combo.Bounds = bounds;
            combo.Visible = true;
            combo.BringToFront();
            combo.Focus();
        }

        private void OnComboCommitted(object sender, EventArgs e)
        {
            if (editSource == null || editRow < 0 || combo.SelectedItem == null)
            {
                return;
            }

            if (editRow < editSource.Count)
            {
                SetColumnValueAtRow(editSource, editRow, combo.SelectedItem.ToString());
            }
            combo.Visible = false;
            grid.Invalidate();

            if (ItemChanged != null)
            {
                ItemChanged(this, new ItemChangedEventArgs(editRow, column));
            }
        }

        protected override void ConcedeFocus()
        {
            combo.Visible = false;
            base.ConcedeFocus();
        }

        public void HandleMouseUp(object sender, MouseEventArgs e)
        {
        }
    }
}

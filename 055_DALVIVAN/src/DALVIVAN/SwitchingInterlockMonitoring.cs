/*
 * A modal dialog lists interlock conflicts in a read-only, full-row-select grid of thirteen
 * columns: seven for the acting device (three hidden) and six for the conflicting device (two
 * hidden). Callers fill the grid with AddMany, which sets the row count and writes each object
 * array into one row by position through SetRowValue. SetSIVType stores a type code and a native
 * host pointer for other members to use. The OK and Override buttons both close the dialog with
 * DialogResult.OK, and Cancel closes it with Cancel.
 */
namespace DALVIVAN
{
	using Microsoft.VisualC;
	using MelraTo;
	using FenbeRex;
	using System;
	using System.CodeDom.Compiler;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Diagnostics;
	using System.Diagnostics.CodeAnalysis;
	using System.Drawing;
	using System.Runtime.CompilerServices;
	using System.Runtime.ExceptionServices;
	using System.Runtime.InteropServices;
	using System.Windows.Forms;

	public partial class SwitchingInterlockMonitoring : Form
	{
		private IntPtr oldHandle;

		private int sivType;

		private unsafe NorritixNativeHandle *host;

		private unsafe ActionSet *actions;

		private bool isOverridden;

		private ExDataGridViewTextBoxColumn actIdColumn;

		private ExDataGridViewTextBoxColumn actTypeColumn;

		private ExDataGridViewTextBoxColumn actBusColumn;

		private ExDataGridViewTextBoxColumn actStatusColumn;

		private ExDataGridViewTextBoxColumn actKeyColumn;

		private ExDataGridViewTextBoxColumn actSwitchColumn;

		private ExDataGridViewTextBoxColumn actLogicColumn;

		private ExDataGridViewTextBoxColumn conIdColumn;

		private ExDataGridViewTextBoxColumn conTypeColumn;

		private ExDataGridViewTextBoxColumn conBusColumn;

		private ExDataGridViewTextBoxColumn conStatusColumn;

		private ExDataGridViewTextBoxColumn conNewStatusColumn;

		private ExDataGridViewCheckBoxColumn conPostColumn;

		private TextBox titleTextBox;

		private Panel buttonPanel;

		private Button overrideButton;

		private Button helpButton;

		private Button okButton;

		private Button cancelButton;

		private ExDataGridView actionGrid;

		private Container components;

		public IntPtr MyOLD
		{
			get
			{
				return this.oldHandle;
			}
			set
			{
				this.oldHandle = value;
			}
		}

		public DataGridView ActionGrid
		{
			get
			{
				return this.actionGrid;
			}
		}

		public int CurMelnetor
		{
			get
			{
				int result = -1;
				// Returns -1 when no row is selected. MultiSelect is off, so only the first
				// selected row counts.
				if (this.actionGrid.SelectedRows.Count > 0)
				{
					result = this.actionGrid.SelectedRows[0].Index;
				}
				return result;
			}
			set
			{
				// Out-of-range values, including -1, are ignored and the selection stays as it
				// was.
				if (value > -1 && value < this.actionGrid.Rows.Count)
				{
					int columnIndex = 0;
					// The current column is kept, so moving from cell (2,1) to row 3 lands on cell
					// (2,3). With no current cell, column 0 is used.
					if (this.actionGrid.CurrentCell != null)
					{
						columnIndex = this.actionGrid.CurrentCell.ColumnIndex;
					}
					this.actionGrid.Rows[value].Selected = true;
					this.actionGrid.CurrentCell = this.actionGrid[columnIndex, value];
				}
			}
		}

		public unsafe void SetSIVType(int ty, NorritixNativeHandle *host)
		{
			this.sivType = ty;
			this.host = host;
		}

		protected void AddMany(List<object[]> value)
		{
			int count = value.Count;
			this.actionGrid.BeginInit();
			// The row count follows the list length, so any earlier rows beyond it are dropped and
			// an empty list leaves no rows.
			this.actionGrid.RowCount = count;
            for (int i = 0; i < count; i++)
			{
                object[] rowValues = value[i];
				this.SetRowValue(i, rowValues);
			}
			this.actionGrid.EndInit();
		}

		protected void SetRowValue(int index, object[] value)
		{
			// Rows that do not exist yet are skipped, so RowCount must already cover the index.
			if (index >= 0 && index < this.actionGrid.RowCount)
			{
				int column = 0;
                foreach (DataGridViewCell dataGridViewCell in this.actionGrid.Rows[index].Cells)
				{
					// Values go to cells in column order. A 5-item array fills columns 0 to 4,
					// later cells keep their values, and items past the thirteenth are ignored.
					if (column < value.Length)
					{
						object cellValue = value[column];
						if (column >= this.actIdColumn.Index || column <= this.actSwitchColumn.Index)
						{
							dataGridViewCell.Value = cellValue;
						}
						column++;
					}
				}
			}
		}

		private void InitializeComponent()
		{
			this.titleTextBox = new TextBox();
			this.buttonPanel = new Panel();
			this.cancelButton = new Button();
			this.overrideButton = new Button();
			this.helpButton = new Button();
			this.okButton = new Button();
			this.actionGrid = new ExDataGridView();
			this.actIdColumn = new ExDataGridViewTextBoxColumn();
			this.actTypeColumn = new ExDataGridViewTextBoxColumn();
			this.actBusColumn = new ExDataGridViewTextBoxColumn();
			this.actStatusColumn = new ExDataGridViewTextBoxColumn();
			this.actKeyColumn = new ExDataGridViewTextBoxColumn();
			this.actSwitchColumn = new ExDataGridViewTextBoxColumn();
			this.actLogicColumn = new ExDataGridViewTextBoxColumn();
			this.conIdColumn = new ExDataGridViewTextBoxColumn();
			this.conTypeColumn = new ExDataGridViewTextBoxColumn();
			this.conBusColumn = new ExDataGridViewTextBoxColumn();
			this.conStatusColumn = new ExDataGridViewTextBoxColumn();
			this.conNewStatusColumn = new ExDataGridViewTextBoxColumn();
			this.conPostColumn = new ExDataGridViewCheckBoxColumn();
			this.buttonPanel.SuspendLayout();
			this.actionGrid.BeginInit();
			this.SuspendLayout();
			this.titleTextBox.Dock = DockStyle.Top;
			this.titleTextBox.Location = new Point(0, 0);
			this.titleTextBox.Name = "textBox1";
			this.titleTextBox.ReadOnly = true;
			this.titleTextBox.Size = new Size(724, 20);
			this.titleTextBox.TabIndex = 0;
			this.titleTextBox.Text = "Interlock Logic Conflicts";
			this.titleTextBox.TextAlign = HorizontalAlignment.Center;
			this.buttonPanel.Controls.Add(this.cancelButton);
			this.buttonPanel.Controls.Add(this.helpButton);
			this.buttonPanel.Controls.Add(this.okButton);
			this.buttonPanel.Controls.Add(this.overrideButton);
			this.buttonPanel.Dock = DockStyle.Bottom;
			this.buttonPanel.Location = new Point(0, 338);
			this.buttonPanel.Name = "panel1";
			this.buttonPanel.Size = new Size(724, 44);
			this.buttonPanel.TabIndex = 1;
			this.cancelButton.AccessibleDescription = "Press to cancel and cease further actions";
			this.cancelButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.cancelButton.DialogResult = DialogResult.Cancel;
			this.cancelButton.Location = new Point(616, 12);
			this.cancelButton.Name = "btnCancel";
			this.cancelButton.Size = new Size(75, 23);
			this.cancelButton.TabIndex = 2;
			this.cancelButton.Text = "Cancel";
			this.cancelButton.UseVisualStyleBackColor = true;
			this.cancelButton.Enter += new EventHandler(this.OnButtonEnter);
			this.helpButton.AccessibleDescription = "NORRITIX Help document";
			this.helpButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.helpButton.Location = new Point(459, 13);
			this.helpButton.Name = "button2";
			this.helpButton.Size = new Size(72, 20);
			this.helpButton.TabIndex = 1;
			this.helpButton.Text = "Help";
			this.helpButton.UseVisualStyleBackColor = true;
			this.helpButton.Enter += new EventHandler(this.OnButtonEnter);
			this.helpButton.Click += new EventHandler(this.OnHelpClick);
			this.okButton.AccessibleDescription = "Press to acknowledge the conflict";
			this.okButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.okButton.DialogResult = DialogResult.OK;
			this.okButton.Location = new Point(535, 12);
			this.okButton.Name = "button1";
			this.okButton.Size = new Size(75, 23);
			this.okButton.TabIndex = 0;
			this.okButton.Text = "OK";
			this.okButton.UseVisualStyleBackColor = true;
			this.okButton.Enter += new EventHandler(this.OnButtonEnter);
			this.overrideButton.AccessibleDescription = "Press to override the conflict";
			this.overrideButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.overrideButton.DialogResult = DialogResult.OK;
			this.overrideButton.Location = new Point(535, 12);
			this.overrideButton.Name = "button3";
			this.overrideButton.Size = new Size(75, 23);
			this.overrideButton.TabIndex = 0;
			this.overrideButton.Text = "Override";
			this.overrideButton.UseVisualStyleBackColor = true;
			this.overrideButton.Enter += new EventHandler(this.OnOverrideEnter);
			this.actionGrid.AllowUserToAddRows = false;
			this.actionGrid.AllowUserToDeleteRows = false;
			this.actionGrid.ColumnHeadersHeight = 42;
			DataGridViewColumn[] array = new DataGridViewColumn[13];
			array[0] = this.actIdColumn;
			array[1] = this.actTypeColumn;
			array[2] = this.actBusColumn;
			array[3] = this.actStatusColumn;
			array[4] = this.actKeyColumn;
			array[5] = this.actSwitchColumn;
			array[6] = this.actLogicColumn;
			array[7] = this.conIdColumn;
			array[8] = this.conTypeColumn;
			array[9] = this.conBusColumn;
			array[10] = this.conStatusColumn;
			array[11] = this.conNewStatusColumn;
			array[12] = this.conPostColumn;
			this.actionGrid.Columns.AddRange(array);
			this.actionGrid.ColumnsLayout = "90|90|90|90|90|90|90|90|90|90|90|90|90";
			this.actionGrid.Dock = DockStyle.Fill;
			this.actionGrid.DoubleLineColumn = -1;
			this.actionGrid.Location = new Point(0, 20);
			this.actionGrid.MultiSelect = false;
			this.actionGrid.Name = "dataGridView1";
			this.actionGrid.ReadOnly = true;
			this.actionGrid.ReadOnlyColor = SystemColors.Control;
			this.actionGrid.RowHeadersVisible = false;
			this.actionGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.actionGrid.ShowRowNo = true;
			this.actionGrid.Size = new Size(724, 318);
			this.actionGrid.TabIndex = 1;
			this.actionGrid.VerifyColor = Color.Red;
			this.actionGrid.CellDoubleClick += new DataGridViewCellEventHandler(this.OnGridCellDoubleClick);
			this.actionGrid.CellClick += new DataGridViewCellEventHandler(this.OnGridCellClick);
			this.actionGrid.SelectionChanged += new EventHandler(this.OnGridSelectionChanged);
			this.actionGrid.CellEnter += new DataGridViewCellEventHandler(this.OnGridCellEnter);
			this.actIdColumn.AllowNegative = false;
			this.actIdColumn.AllowText = true;
			this.actIdColumn.DecLen = 2;
			this.actIdColumn.DefaultHeaderCellType = typeof(ExDataGridViewColumnHeaderCell);
			this.actIdColumn.HeaderText = "ID";
			this.actIdColumn.IntegerOnly = false;
			this.actIdColumn.MaxValue = 999.99f;
			this.actIdColumn.MinValue = 0f;
			this.actIdColumn.MumericalGroup = false;
			this.actIdColumn.Name = "ActID";
			this.actIdColumn.ToolTipText = "ID of Device whose switching status is conflicted with one or more devices due to Interlock Logic";
			this.actIdColumn.ReadOnly = true;
			this.actIdColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.actIdColumn.Width = 90;
			this.actTypeColumn.AllowNegative = false;
			this.actTypeColumn.AllowText = true;
			this.actTypeColumn.DecLen = 2;
			this.actTypeColumn.DefaultHeaderCellType = typeof(ExDataGridViewColumnHeaderCell);
			this.actTypeColumn.HeaderText = "Type";
			this.actTypeColumn.IntegerOnly = false;
			this.actTypeColumn.MaxValue = 999.99f;
			this.actTypeColumn.MinValue = 0f;
			this.actTypeColumn.MumericalGroup = false;
			this.actTypeColumn.Name = "ActType";
			this.actTypeColumn.ToolTipText = "Type of Device whose switching status is conflicted with one or more devices due to Interlock Logic";
			this.actTypeColumn.ReadOnly = true;
			this.actTypeColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.actTypeColumn.Width = 90;
			this.actBusColumn.AllowNegative = false;
			this.actBusColumn.AllowText = true;
			this.actBusColumn.DecLen = 2;
			this.actBusColumn.DefaultHeaderCellType = typeof(ExDataGridViewColumnHeaderCell);
			this.actBusColumn.HeaderText = "Bus";
			this.actBusColumn.IntegerOnly = false;
			this.actBusColumn.MaxValue = 999.99f;
			this.actBusColumn.MinValue = 0f;
			this.actBusColumn.MumericalGroup = false;
			this.actBusColumn.Name = "ActBus";
			this.actBusColumn.ToolTipText = "Primary bus of Device whose switching status is conflicted with one or more devices due to Interlock Logic";
			this.actBusColumn.ReadOnly = true;
			this.actBusColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.actBusColumn.Width = 90;
			this.actStatusColumn.AllowNegative = false;
			this.actStatusColumn.AllowText = true;
			this.actStatusColumn.DecLen = 2;
			this.actStatusColumn.DefaultHeaderCellType = typeof(ExDataGridViewColumnHeaderCell);
			this.actStatusColumn.HeaderText = "Status";
			this.actStatusColumn.IntegerOnly = false;
			this.actStatusColumn.MaxValue = 999.99f;
			this.actStatusColumn.MinValue = 0f;
			this.actStatusColumn.MumericalGroup = false;
			this.actStatusColumn.Name = "ActStatus";
			this.actStatusColumn.ToolTipText = "Status of Device whose switching status is conflicted with one or more devices due to Interlock Logic";
			this.actStatusColumn.ReadOnly = true;
			this.actStatusColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.actStatusColumn.Width = 90;
			this.actKeyColumn.AllowNegative = false;
			this.actKeyColumn.AllowText = true;
			this.actKeyColumn.DecLen = 2;
			this.actKeyColumn.DefaultHeaderCellType = typeof(ExDataGridViewColumnHeaderCell);
			this.actKeyColumn.HeaderText = "Key";
			this.actKeyColumn.IntegerOnly = false;
			this.actKeyColumn.MaxValue = 999.99f;
			this.actKeyColumn.MinValue = 0f;
			this.actKeyColumn.MumericalGroup = false;
			this.actKeyColumn.Name = "ActKey";
			this.actKeyColumn.ReadOnly = true;
			this.actKeyColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.actKeyColumn.Visible = false;
			this.actKeyColumn.Width = 90;
			this.actSwitchColumn.AllowNegative = false;
			this.actSwitchColumn.AllowText = true;
			this.actSwitchColumn.DecLen = 2;
			this.actSwitchColumn.DefaultHeaderCellType = typeof(ExDataGridViewColumnHeaderCell);
			this.actSwitchColumn.HeaderText = "Switch";
			this.actSwitchColumn.IntegerOnly = false;
			this.actSwitchColumn.MaxInputLength = 1;
			this.actSwitchColumn.MaxValue = 999.99f;
			this.actSwitchColumn.MinValue = 0f;
			this.actSwitchColumn.MumericalGroup = false;
			this.actSwitchColumn.Name = "ActSwitch";
			this.actSwitchColumn.ReadOnly = true;
			this.actSwitchColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.actSwitchColumn.Visible = false;
			this.actSwitchColumn.Width = 90;
			this.actLogicColumn.AllowNegative = false;
			this.actLogicColumn.AllowText = true;
			this.actLogicColumn.DecLen = 2;
			this.actLogicColumn.DefaultHeaderCellType = typeof(ExDataGridViewColumnHeaderCell);
			this.actLogicColumn.HeaderText = "Logic";
			this.actLogicColumn.IntegerOnly = false;
			this.actLogicColumn.MaxInputLength = 1;
			this.actLogicColumn.MaxValue = 999.99f;
			this.actLogicColumn.MinValue = 0f;
			this.actLogicColumn.MumericalGroup = false;
			this.actLogicColumn.Name = "ActLogic";
			this.actLogicColumn.ReadOnly = true;
			this.actLogicColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.actLogicColumn.Visible = false;
			this.actLogicColumn.Width = 90;
			this.conIdColumn.AllowNegative = false;
			this.conIdColumn.AllowText = true;
			this.conIdColumn.DecLen = 2;
			this.conIdColumn.DefaultHeaderCellType = typeof(ExDataGridViewColumnHeaderCell);
			this.conIdColumn.HeaderText = "ID";
			this.conIdColumn.IntegerOnly = false;
			this.conIdColumn.MaxValue = 999.99f;
			this.conIdColumn.MinValue = 0f;
			this.conIdColumn.MumericalGroup = false;
			this.conIdColumn.Name = "ConID";
			this.conIdColumn.ToolTipText = "ID of Device whose switching status is conflicted with one or more devices due to Interlock Logic";
			this.conIdColumn.ReadOnly = true;
			this.conIdColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.conIdColumn.Width = 90;
			this.conTypeColumn.AllowNegative = false;
			this.conTypeColumn.AllowText = true;
			this.conTypeColumn.DecLen = 2;
			this.conTypeColumn.DefaultHeaderCellType = typeof(ExDataGridViewColumnHeaderCell);
			this.conTypeColumn.HeaderText = "Type";
			this.conTypeColumn.IntegerOnly = false;
			this.conTypeColumn.MaxValue = 999.99f;
			this.conTypeColumn.MinValue = 0f;
			this.conTypeColumn.MumericalGroup = false;
			this.conTypeColumn.Name = "ConType";
			this.conTypeColumn.ToolTipText = "Type of Device whose switching status is conflicted with one or more devices due to Interlock Logic";
			this.conTypeColumn.ReadOnly = true;
			this.conTypeColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.conTypeColumn.Width = 90;
			this.conBusColumn.AllowNegative = false;
			this.conBusColumn.AllowText = true;
			this.conBusColumn.DecLen = 2;
			this.conBusColumn.DefaultHeaderCellType = typeof(ExDataGridViewColumnHeaderCell);
			this.conBusColumn.HeaderText = "Bus";
			this.conBusColumn.IntegerOnly = false;
			this.conBusColumn.MaxValue = 999.99f;
			this.conBusColumn.MinValue = 0f;
			this.conBusColumn.MumericalGroup = false;
			this.conBusColumn.Name = "ConBus";
			this.conBusColumn.ToolTipText = "Primary bus of Device whose switching status is conflicted with one or more devices due to Interlock Logic";
			this.conBusColumn.ReadOnly = true;
			this.conBusColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.conBusColumn.Width = 90;
			this.conStatusColumn.AllowNegative = false;
			this.conStatusColumn.AllowText = true;
			this.conStatusColumn.DecLen = 2;
			this.conStatusColumn.DefaultHeaderCellType = typeof(ExDataGridViewColumnHeaderCell);
			this.conStatusColumn.HeaderText = "Status";
			this.conStatusColumn.IntegerOnly = false;
			this.conStatusColumn.MaxValue = 999.99f;
			this.conStatusColumn.MinValue = 0f;
			this.conStatusColumn.MumericalGroup = false;
			this.conStatusColumn.Name = "ConStatus";
			this.conStatusColumn.ToolTipText = "Status of Device whose switching status is conflicted with one or more devices due to Interlock Logic";
			this.conStatusColumn.ReadOnly = true;
			this.conStatusColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.conStatusColumn.Width = 90;
			this.conNewStatusColumn.AllowNegative = false;
			this.conNewStatusColumn.AllowText = true;
			this.conNewStatusColumn.DecLen = 2;
			this.conNewStatusColumn.DefaultHeaderCellType = typeof(ExDataGridViewColumnHeaderCell);
			this.conNewStatusColumn.HeaderText = "New Status";
			this.conNewStatusColumn.IntegerOnly = false;
			this.conNewStatusColumn.MaxValue = 999.99f;
			this.conNewStatusColumn.MinValue = 0f;
			this.conNewStatusColumn.MumericalGroup = false;
			this.conNewStatusColumn.Name = "ConNStatus";
			this.conNewStatusColumn.ReadOnly = true;
			this.conNewStatusColumn.Visible = false;
			this.conNewStatusColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.conNewStatusColumn.Width = 90;
			this.conPostColumn.DefaultHeaderCellType = typeof(ExDataGridViewColumnHeaderCell);
			this.conPostColumn.FalseValue = "0";
			this.conPostColumn.HeaderText = "Execute?";
			this.conPostColumn.Name = "ConPost";
			this.conPostColumn.ToolTipText = "Check to Execute the Post Action";
			this.conPostColumn.ReadOnly = true;
			this.conPostColumn.TrueValue = "1";
			this.conPostColumn.Visible = false;
			this.conPostColumn.Width = 90;
			this.AcceptButton = this.okButton;
			this.AutoScaleDimensions = new SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new Size(724, 382);
			this.ControlBox = false;
			this.Controls.Add(this.actionGrid);
			this.Controls.Add(this.buttonPanel);
			this.Controls.Add(this.titleTextBox);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SwitchingInterlockMonitoring";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Switching Interlock Enforcer - Configuration: ";
			this.Load += new EventHandler(this.OnFormLoad);
			this.FormClosing += new FormClosingEventHandler(this.OnFormClosing);
			this.buttonPanel.ResumeLayout(false);
			this.actionGrid.EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					this.DisposeComponents();
				}
				finally
				{
					// Runs in finally so the base form is still disposed if DisposeComponents
					// throws.
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
	}
}

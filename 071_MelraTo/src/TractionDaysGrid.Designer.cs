using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.ExceptionServices;



namespace MelraTo
{
    public class TractionDaysGrid : System.Windows.Forms.UserControl
    {
        private System.Windows.Forms.DataGridViewCheckBoxColumn m_SelectedDay;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_Day;
        private System.ComponentModel.Container components = null;

        public System.Windows.Forms.DataGridView m_DayGrid;
        public System.Data.DataTable m_DaysTable;
        private System.Data.DataColumn m_CheckBoxColumn;
        private System.Data.DataColumn m_DayColumn;
        private System.Data.DataSet m_Data;
        protected IWin32Window m_hHost;

        public TractionDaysGrid()
        {
            try
            {
                InitializeComponent();
            }
            catch
            {
                base.Dispose(true);
                throw;
            }
        }

        private void DisposeComponents()
        {
            System.ComponentModel.Container container = components;
            if (container != null)
            {
                ((IDisposable)container).Dispose();
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    DisposeComponents();
                    return;
                }
                finally
                {
					base.Dispose(true);
                }
            }
            base.Dispose(false);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_DayGrid = new System.Windows.Forms.DataGridView();
            this.m_Data = new System.Data.DataSet();
            this.m_DaysTable = new System.Data.DataTable();
            this.m_CheckBoxColumn = new System.Data.DataColumn();
            this.m_DayColumn = new System.Data.DataColumn();
            this.m_SelectedDay = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.m_Day = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.m_DayGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_Data)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_DaysTable)).BeginInit();
            this.SuspendLayout();

            // 
            // m_DayGrid
            // 
            this.m_DayGrid.AllowUserToAddRows = false;
            this.m_DayGrid.AllowUserToDeleteRows = false;
            this.m_DayGrid.AllowUserToResizeRows = false;
            this.m_DayGrid.AutoGenerateColumns = false;
            this.m_DayGrid.BackgroundColor = System.Drawing.SystemColors.Control;
            this.m_DayGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_DayGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_SelectedDay,
            this.m_Day});
            this.m_DayGrid.DataMember = "m_Table";
            this.m_DayGrid.DataSource = this.m_Data;
            this.m_DayGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_DayGrid.GridColor = System.Drawing.SystemColors.Control;
            this.m_DayGrid.Location = new System.Drawing.Point(0, 0);
            this.m_DayGrid.Name = "m_DayGrid";
            this.m_DayGrid.RowHeadersVisible = false;
            this.m_DayGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_DayGrid.Size = new System.Drawing.Size(366, 154);
            this.m_DayGrid.TabIndex = 0;
            this.m_DayGrid.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.m_DayGrid_CellPainting);
            this.m_DayGrid.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.m_DayGrid_ColumnHeaderMouseClick);
            // 
            // m_Data
            // 
            this.m_Data.DataSetName = "m_Data";
            this.m_Data.Tables.AddRange(new System.Data.DataTable[] {
            this.m_DaysTable});


            this.m_DaysTable.Columns.AddRange(new System.Data.DataColumn[] {
            this.m_CheckBoxColumn,
            this.m_DayColumn});
            this.m_DaysTable.TableName = "m_Table";
            // 
            // m_CheckBoxColumn
            // 
            this.m_CheckBoxColumn.ColumnName = "CheckBoxColumn";
            this.m_CheckBoxColumn.DataType = typeof(bool);
            // 
            // m_DayColumn
            // 
            this.m_DayColumn.ColumnName = "DayColumn";
            // 
            // m_SelectedDay
            // 
            this.m_SelectedDay.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.m_SelectedDay.DataPropertyName = "CheckBoxColumn";
            this.m_SelectedDay.HeaderText = "";
            this.m_SelectedDay.Name = "m_SelectedDay";
            this.m_SelectedDay.Width = 5;
            // 
            // m_Day
            // 
            this.m_Day.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_Day.DataPropertyName = "DayColumn";
            this.m_Day.HeaderText = "Day";
            this.m_Day.Name = "m_Day";
            this.m_Day.ReadOnly = true;
            this.m_Day.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // TractionDaysGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.m_DayGrid);
            this.Name = "TractionDaysGrid";
            this.Size = new System.Drawing.Size(366, 154);
            ((System.ComponentModel.ISupportInitialize)(this.m_DayGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_Data)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_DaysTable)).EndInit();
            this.ResumeLayout(false);

        }

        #region Member Functions
        private int CountCheckedActions()
        {
            int i;
            int colIndex = 0;
            int nCheckedActions = 0;

            colIndex = (int)m_SelectedDay.Index;

            for (i = 0; i < m_DaysTable.Rows.Count; ++i)
            {
                if (Convert.ToBoolean(m_DayGrid.Rows[i].Cells[colIndex].Value) == true)
                {
                    nCheckedActions += 1;
                }
            }
            return nCheckedActions;
        }

        #endregion

        #region Events

        private void m_DayGrid_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {

            // For the column headers only:
            if (e.RowIndex == -1 && e.ColumnIndex == m_SelectedDay.Index)
            {
                Rectangle cellBounds = e.CellBounds;
                Rectangle paintBounds =
                    new Rectangle(cellBounds.Left, cellBounds.Top,
                        cellBounds.Width - 1, cellBounds.Height - 1);

                Rectangle boxBounds = new Rectangle(cellBounds.Left, cellBounds.Top,
                        cellBounds.Width - 1, cellBounds.Height - 3);
                // First draw the background, then draw the
                // grid border lines that a column header
                // would normally have.

                // Then draw the gray border around the bounds of the
                // checkbox area.
                e.Graphics.FillRectangle(SystemBrushes.ControlLightLight, paintBounds);
                e.Graphics.DrawRectangle(SystemPens.ControlDark, boxBounds);
                e.Graphics.DrawRectangle(SystemPens.ControlDark, paintBounds);

                // The checkbox is 14x14 pixels and is centered
                // within the box bounds:
                //   box.left = bounds.left + (bounds.width - 14) / 2
                //   box.top = bounds.top + (bounds.height - 14) / 2

                int vcenter = (boxBounds.Height - 14) / 2;
                int hcenter = (boxBounds.Width - 14) / 2;

                Rectangle boxLoc =
                    new Rectangle(boxBounds.Left + hcenter,
                          boxBounds.Top + vcenter, 14, 14);

                // Draw the header checkbox based on the
                // state of the checkboxes in the column..

                int cntActions = CountCheckedActions();

                // No item enabled
                if (cntActions == 0)
                {
                    ControlPaint.DrawCheckBox(e.Graphics, boxLoc,
                       ButtonState.Normal);
                }

                // All items are enabled
                else if (cntActions == m_DaysTable.Rows.Count)
                {
                    ControlPaint.DrawCheckBox(e.Graphics, boxLoc,
                       ButtonState.Checked);
                }

                // Some items are enabled
                else
                {
                    ControlPaint.DrawMixedCheckBox(e.Graphics, boxLoc,
                      ButtonState.Checked);
                    vcenter = (boxBounds.Height - 8) / 2;
                    hcenter = (boxBounds.Width - 8) / 2;
                    Rectangle smallbox = new Rectangle(boxBounds.Left + hcenter, boxBounds.Top + vcenter, 8, 8);

                    e.Graphics.FillRectangle(Brushes.Black, smallbox);
                    e.Graphics.DrawRectangle(SystemPens.ControlDark, smallbox);
                }

                // Mark the event as handled to
                // cause the rest of the default
                // painting routine to be skipped.

                e.Handled = true;

            }
        }


        // Resets the column header's text so that the
		// header cell gets repainted with the new state.
		private void RefreshColumnHeaders()
		{
			DataGridViewCheckBoxColumn colTmp = m_SelectedDay;
			if (colTmp != null)
			{
				string strHeader = colTmp.HeaderText;
				m_SelectedDay.HeaderText = "";
				m_SelectedDay.HeaderText = strHeader;
			}
		}

        private void SetDeviceChecks(bool bCheck)
        {
            int i;
            int colIndex = 0;

            colIndex = (int)m_SelectedDay.Index;

            for (i = 0; i < m_DaysTable.Rows.Count; ++i)
            {
                m_DayGrid.Rows[i].Cells[colIndex].Value = bCheck;
            }
        }

        private void m_DayGrid_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right && e.ColumnIndex == m_SelectedDay.Index)
            {
                //End Edit or value will get overwritten.
                m_DayGrid.EndEdit();
                int cntActions = CountCheckedActions();
                if (m_DaysTable.Rows.Count != 0)
                {
                    if (cntActions == m_DaysTable.Rows.Count)
                    {
                        SetDeviceChecks(false);
                    }
                    else
                    {
                        SetDeviceChecks(true);
                    }
                }

                RefreshColumnHeaders();
            }
        }
        #endregion

    }
}

/*
 * Lets the user edit a two-column table of numeric points (a chosen variable against speed) and
 * reports OK or Cancel through DialogResult. The constructor builds the controls, sets both
 * columns' value type to double and picks their header texts from the tab, unit flag and message
 * code. The grid itself does not let users add or delete rows, so rows come only from the Add
 * button or a Ctrl+V paste, and are removed only with Delete. Keystrokes are filtered in the edit
 * box, and the finished text is checked again when the cell is validated. SelectedVarDGV is
 * public, so the rows can be read from outside the form.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;
using System.Timers;
using System.ComponentModel;

using Syncfusion.Windows.Forms.Grid.Grouping;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Chart;

using CyneLin.Trax;

namespace CyneLin.Trax.RollingStock
{
    public class PointsPopupDlg : Form
    {
        private System.ComponentModel.IContainer components;
        public DataGridView SelectedVarDGV;
        private Button AddBTN;
        private Button DeleteBTN;
        private Button CancelBTN;
        private Button OkBTN;
        private DataGridViewTextBoxColumn MelnetorVarCol;
        private DataGridViewTextBoxColumn SpeedCol;

        public PointsPopupDlg(String VariableHdr, bool Ansi, int Msg, TabIndexes TabIndex)
        {
            InitializeComponent();
            MelnetorVarCol.ValueType = typeof(Double);
            SpeedCol.ValueType = typeof(Double);

            this.Text = VariableHdr;

            // On the motor characteristics tab speed is a rotation rate, so the Ansi flag only
            // chooses between mph and kph on other tabs.
            if (TabIndex == TabIndexes.MotorCharac)
            {
                SpeedCol.HeaderText = "Speed (RPM)";
            }
            else
            {
                if (Ansi)
                    SpeedCol.HeaderText = "Speed (mph)";
                else
                    SpeedCol.HeaderText = "Speed (kph)";
            }

            // A Msg value other than 0, 1 or 2 leaves the designer's "Selected Variable" header.
            if (Msg == 0)
                MelnetorVarCol.HeaderText = VariableHdr;
            else if (Msg == 1)
                MelnetorVarCol.HeaderText = "Tractive Effort (Tons)";
            else if (Msg == 2)
                MelnetorVarCol.HeaderText = "Braking Effort (Tons)";
        }


        private void AddBTN_Click(object sender, EventArgs e)
        {
            // A new row starts at zero in both columns, so it passes the numeric check until it is
            // edited.
            int newIndex = SelectedVarDGV.Rows.Add();
            SelectedVarDGV.Rows[newIndex].Cells[0].Value = "0";
            SelectedVarDGV.Rows[newIndex].Cells[1].Value = "0";
        }

        private void DeleteBTN_Click(object sender, EventArgs e)
        {
            int theRow = -1;

            // The row is removed only when the helper returns a non-negative row index; -1 means
            // nothing is removed.
            if ((theRow = Utility.IsSingleRowOrCellSelectedWithMsg(SelectedVarDGV, 3, true)) >= 0)
            {
                SelectedVarDGV.Rows.RemoveAt(theRow);
            }
        }

        private void OkBTN_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void CancelBTN_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void SelectedVarDGV_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Index 0 is MelnetorVarCol and 1 is SpeedCol, following the AddRange order.
            if (e.ColumnIndex == 0 || e.ColumnIndex == 1)
            {
                if (!Utility.IsNumeric(e.FormattedValue.ToString()))
                {
                    MessageBox.Show("The contents of this cell must be numeric. Please try again.");
                    // Cancelling keeps the user in the cell until the text passes the numeric
                    // check.
                    e.Cancel = true;
                }

            }
        }

        private void SelectedVarDGV_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // The grid can reuse its editing control, so the handler is always detached first;
            // without this, each edit would attach another copy.
            e.Control.KeyPress -= new KeyPressEventHandler(ColumnKeyPress);

            if (SelectedVarDGV.CurrentCell.ColumnIndex == 0 || SelectedVarDGV.CurrentCell.ColumnIndex == 1)
            {
                Control c = e.Control as TextBox;
                if (c != null)
                {
                    c.KeyPress += new KeyPressEventHandler(ColumnKeyPress);
                }
            }
        }

        private void ColumnKeyPress(object sender, KeyPressEventArgs e)
        {
            // Control characters such as backspace pass. A minus sign is rejected, so negative
            // values cannot be typed.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }

            // only allow one decimal point
            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1)
            {
                e.Handled = true;
            }
        }

        private void SelectedVarDGV_KeyDown(object sender, KeyEventArgs e)
        {
            if(e.Control && e.KeyCode == Keys.V)
            {
                Utility.RowAttribStruct rA = new Utility.RowAttribStruct();
                rA.dgv = SelectedVarDGV;
                rA.rowHeight = 20;
                rA.rowHeaderWidth = 5;
                rA.isUsingRowHdr = false;
                rA.isUsingDataTable = false;
                // Every column is declared as double for the paste helper, matching the value
                // types set in the constructor.
                rA.colType = new System.Type[rA.dgv.ColumnCount];
                for(int i = 0; i < rA.dgv.ColumnCount; i++)
                    rA.colType[i] = typeof(double);
                Utility.PasteFromClipBoard2(ref rA, true);
                // Marking the key handled keeps the grid from also acting on Ctrl+V.
                e.Handled = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            this.SelectedVarDGV = new DataGridView();
            this.AddBTN = new Button();
            this.DeleteBTN = new Button();
            this.CancelBTN = new Button();
            this.OkBTN = new Button();
            this.MelnetorVarCol = new DataGridViewTextBoxColumn();
            this.SpeedCol = new DataGridViewTextBoxColumn();

            ((System.ComponentModel.ISupportInitialize)(this.SelectedVarDGV)).BeginInit();
            this.SuspendLayout();

            //
            // SelectedVarDGV
            //
            this.SelectedVarDGV.AllowUserToAddRows = false;
            this.SelectedVarDGV.AllowUserToDeleteRows = false;
            this.SelectedVarDGV.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = SystemColors.Control;
            dataGridViewCellStyle1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.SelectedVarDGV.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.SelectedVarDGV.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.SelectedVarDGV.Columns.AddRange(new DataGridViewColumn[] {
            this.MelnetorVarCol,
            this.SpeedCol});
            this.SelectedVarDGV.EditMode = DataGridViewEditMode.EditOnKeystroke;
            this.SelectedVarDGV.Location = new Point(6, 6);
            this.SelectedVarDGV.MultiSelect = false;
            this.SelectedVarDGV.Name = "SelectedVarDGV";
            this.SelectedVarDGV.RowHeadersVisible = false;
            this.SelectedVarDGV.RowTemplate.Height = 19;
            this.SelectedVarDGV.RowTemplate.Resizable = DataGridViewTriState.False;
            this.SelectedVarDGV.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.SelectedVarDGV.Size = new Size(237, 150);
            this.SelectedVarDGV.TabIndex = 0;
            this.SelectedVarDGV.CellValidating += new DataGridViewCellValidatingEventHandler(this.SelectedVarDGV_CellValidating);
            this.SelectedVarDGV.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.SelectedVarDGV_EditingControlShowing);
            this.SelectedVarDGV.KeyDown += SelectedVarDGV_KeyDown;

            // 
            // AddBTN
            //
            this.AddBTN.Location = new Point(8, 173);
            this.AddBTN.Name = "AddBTN";
            this.AddBTN.Size = new Size(50, 23);
            this.AddBTN.TabIndex = 1;
            this.AddBTN.Text = "Add";
            this.AddBTN.UseVisualStyleBackColor = true;
            this.AddBTN.Click += AddBTN_Click;

            // 
            // DeleteBTN
            // 
            this.DeleteBTN.Location = new Point(68, 173);
            this.DeleteBTN.Name = "DeleteBTN";
            this.DeleteBTN.Size = new Size(50, 23);
            this.DeleteBTN.TabIndex = 2;
            this.DeleteBTN.Text = "Delete";
            this.DeleteBTN.UseVisualStyleBackColor = true;
            this.DeleteBTN.Click += DeleteBTN_Click;

            // 
            // CancelBTN
            //
            this.CancelBTN.Location = new Point(192, 173);
            this.CancelBTN.Name = "CancelBTN";
            this.CancelBTN.Size = new Size(50, 23);
            this.CancelBTN.TabIndex = 4;
            this.CancelBTN.Text = "Cancel";
            this.CancelBTN.UseVisualStyleBackColor = true;
            this.CancelBTN.Click += CancelBTN_Click;

            // 
            // OkBTN
            //
            this.OkBTN.Location = new Point(132, 173);
            this.OkBTN.Name = "OkBTN";
            this.OkBTN.Size = new Size(50, 23);
            this.OkBTN.TabIndex = 3;
            this.OkBTN.Text = "OK";
            this.OkBTN.UseVisualStyleBackColor = true;
            this.OkBTN.Click += OkBTN_Click;

            // 
            // MelnetorVarCol
            //
            this.MelnetorVarCol.HeaderText = "Selected Variable";
            this.MelnetorVarCol.Name = "MelnetorVarCol";
            this.MelnetorVarCol.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.MelnetorVarCol.Width = 140;

            // 
            // SpeedCol
            //
            this.SpeedCol.HeaderText = "Speed (kph)";
            this.SpeedCol.Name = "SpeedCol";
            this.SpeedCol.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.SpeedCol.Width = 75;

            // 
            // PointsPopupDlg
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new Size(249, 208);
            this.Controls.Add(this.CancelBTN);
            this.Controls.Add(this.OkBTN);
            this.Controls.Add(this.DeleteBTN);
            this.Controls.Add(this.AddBTN);
            this.Controls.Add(this.SelectedVarDGV);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "PointsPopupDlg";
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.StartPosition = FormStartPosition.CenterScreen;
            ((System.ComponentModel.ISupportInitialize)(this.SelectedVarDGV)).EndInit();
            this.ResumeLayout(false);

        }

    }
}

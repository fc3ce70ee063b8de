/*
 * Shows a fixed 21-row dialog grid for editing rotor values: an S column with Rr and Xr columns
 * beside it. GridAddData fills the rows through FillRowData, either from one NonLinear entry or
 * from built-in S defaults when that entry is absent. GridGetData reads the same rows back through
 * GetRowData into that entry, or into a new one inserted into the list. Both methods tie each grid
 * row index to a fixed group of NonLinear fields, so their row order must match. The OK and Cancel
 * buttons only set DialogResult and never read the grid.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
namespace CyneLin.Mpet
{
    /// <summary>
    /// This code is used to allow the motor ckt to input nonlinear rotor inductance values.
    /// </summary>
    public class MotorCktNonLinear : Form
    {
        #region Class members
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Holds three columns, S, Rr and Xr. The designer turns off adding and deleting rows, so
        /// the 21 rows the constructor creates are all the grid ever has.
        /// </summary>
        private System.Windows.Forms.DataGridView NonLinearDgv;
        private System.Windows.Forms.Button OkBtn;
        private System.Windows.Forms.Button CancelBtn;
        /// <summary>
        /// This column is read-only, so S is shown for display in rows 0–19, and the constructor
        /// makes only the S cell of row 20 editable.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Slip;
        private System.Windows.Forms.DataGridViewTextBoxColumn Rr;
        private System.Windows.Forms.DataGridViewTextBoxColumn Xr;
        #endregion
        /// <summary>
        /// This function is used to add the required number of rows to the grid.
        /// </summary>
        public MotorCktNonLinear()
        {
            // Required for Windows Form Designer support
            InitializeComponent();

            //it has 21 static row entries
            for (int i = 0; i < 21; i++)
            {
            	// Rows 0–20 are created empty here and filled later by GridAddData. Row 20 must
            	// exist before its S cell is unlocked after the loop.
            	NonLinearDgv.Rows.Add();
            }
            //allow users to edit the first cell of the last row only
            NonLinearDgv.Rows[20].Cells[0].ReadOnly = false;
        }
        /// <summary>
        /// This function is used to display the data in the grid row.
        /// </summary>
        /// <param name="rowIndex">Grid row to be populated.</param>
        /// <param name="nlSValue">Non Linear S value</param>
        /// <param name="nlRrValue">Non Linear Rr value</param>
        /// <param name="nlXrValue">Non Linear Xr value</param>
        /// <param name="defaultSValue">Non Linear S default value</param>
        public void FillRowData(int rowIndex, float nlSValue, float nlRrValue, float nlXrValue, int defaultSValue)
        {
            // Any value at or below 0.001 counts as unset. For example, S = 0 with default 90
            // shows "90.00", and S = 87.456 shows "87.46".
            NonLinearDgv.Rows[rowIndex].Cells[0].Value = (nlSValue>0.001 ? nlSValue.ToString("0.00") : defaultSValue.ToString("0.00"));
            // Unset Rr and Xr show the text "0", not "0.00", and no default is substituted.
            NonLinearDgv.Rows[rowIndex].Cells[1].Value = (nlRrValue>0.001 ? nlRrValue.ToString("0.00") : "0");
            NonLinearDgv.Rows[rowIndex].Cells[2].Value = (nlXrValue>0.001 ? nlXrValue.ToString("0.00")  : "0");
        }
        /// <summary>
        /// This function fills the grid from the given entry of the non-linear list, or with default values 
        /// when that entry does not exist.
        /// </summary>
        public void GridAddData(int Row, ref List<NonLinear> NonLinearList)
        {
            int i;

            // The defaults branch runs when the list is empty or Row is at or past its end. Either
            // condition alone would otherwise let the indexer below throw.
            if (NonLinearList.Count() == 0 || Row >= NonLinearList.Count())
            {
                #region Generate Default
                i = 0;

                //currently blank create dummy params.
                FillRowData(i++, 100, 0, 0, 100);
                FillRowData(i++, 90, 0, 0, 90);
                FillRowData(i++ , 80, 0, 0, 80);
                FillRowData(i++ , 70, 0, 0, 70);
                FillRowData(i++ , 60, 0, 0, 60);
                FillRowData(i++, 50, 0, 0, 50);
                FillRowData(i++, 40, 0, 0, 40);
                FillRowData(i++ , 30, 0, 0, 30);
                FillRowData(i++, 20, 0, 0, 20);
                FillRowData(i++ , 10, 0, 0, 10);
                FillRowData(i++ , 9, 0, 0, 9);
                FillRowData(i++, 8, 0, 0, 8);
                FillRowData(i++, 7, 0, 0, 7);
                FillRowData(i++ , 6, 0, 0, 6);
                FillRowData(i++, 5, 0, 0, 5);
                FillRowData(i++ , 4, 0, 0, 4);
                FillRowData(i++ , 3, 0, 0, 3);
                FillRowData(i++ , 2, 0, 0, 2);
                FillRowData(i++ , 1, 0, 0, 1);
                FillRowData(i++ , 0, 0, 0, 0);
                // The custom row gets 1.03 with a default of 0. Since 1.03 is above 0.001, it
                // shows "1.03" in the one editable S cell.
                FillRowData(i++, 1.03f, 0, 0, 0);//for entering costume s value
                #endregion
                // Returning here means the list is never indexed on the defaults path.
                return;
            }

            // NonLinear is a reference type, since GridGetData assigns it null, so this is the
            // same object held in the list.
            var param = NonLinearList[Row];

            i = 0;
            // Rows 0–9 map to the 100…10 field groups, rows 10–19 to 9…0, and row 20 to Slip.
            // GridGetData uses this exact order, so changing one method means changing the other.
            FillRowData(i++, param.S100, param.Rr100, param.Xr100, 100);
            FillRowData(i++, param.S90, param.Rr90, param.Xr90, 90);
            FillRowData(i++, param.S80, param.Rr80, param.Xr80, 80);
            FillRowData(i++, param.S70, param.Rr70, param.Xr70, 70);
            FillRowData(i++, param.S60, param.Rr60, param.Xr60, 60);
            FillRowData(i++, param.S50, param.Rr50, param.Xr50, 50);
            FillRowData(i++, param.S40, param.Rr40, param.Xr40, 40);
            FillRowData(i++, param.S30, param.Rr30, param.Xr30, 30);
            FillRowData(i++, param.S20, param.Rr20, param.Xr20, 20);
            FillRowData(i++, param.S10, param.Rr10, param.Xr10, 10);
            FillRowData(i++, param.S9, param.Rr9, param.Xr9, 9);
            FillRowData(i++, param.S8, param.Rr8, param.Xr8, 8);
            FillRowData(i++, param.S7, param.Rr7, param.Xr7, 7);
            FillRowData(i++, param.S6, param.Rr6, param.Xr6, 6);
            FillRowData(i++, param.S5, param.Rr5, param.Xr5, 5);
            FillRowData(i++, param.S4, param.Rr4, param.Xr4, 4);
            FillRowData(i++, param.S3, param.Rr3, param.Xr3, 3);
            FillRowData(i++, param.S2, param.Rr2, param.Xr2, 2);
            FillRowData(i++, param.S1, param.Rr1, param.Xr1, 1);
            FillRowData(i++, param.S0, param.Rr0, param.Xr0, 0);
            // The Slip row passes 0 as its default, so an unset Slip shows "0.00" rather than the
            // 1.03 used on the defaults path.
            FillRowData(i++, param.Slip, param.SlipRr, param.SlipXr, 0);
        }
        /// <summary>
        /// This function is used to get the  the grid data from a given row.
        /// </summary>
        /// <param name="rowIndex">Grid row to be queried.</param>
        /// <param name="nlSValue">Non Linear S value</param>
        /// <param name="nlSrValue">Non Linear Rr value</param>
        /// <param name="nlXrValue">Non Linear Xr value</param>
        private void GetRowData(int rowIndex, ref float nlSValue, ref float nlSrValue, ref float nlXrValue)
        {
            // Each cell goes through Utility.CellToDoubleDefault with 0 as the default and is then
            // narrowed to float. Cells written by FillRowData hold two-decimal text, so a stored
            // 0.126 comes back as whatever "0.13" converts to.
            nlSValue = (float)Utility.CellToDoubleDefault(0, NonLinearDgv.Rows[rowIndex].Cells[0].Value);
            nlSrValue = (float)Utility.CellToDoubleDefault(0, NonLinearDgv.Rows[rowIndex].Cells[1].Value);
            nlXrValue = (float)Utility.CellToDoubleDefault(0, NonLinearDgv.Rows[rowIndex].Cells[2].Value);
        }
        /// <summary>
        /// This function reads the grid into the given entry of the non-linear list, inserting a new entry 
        /// when that entry does not exist yet.
        /// </summary>
        public bool GridGetData(int Row, ref List<NonLinear> NonLinearList)
        {            
            // When Row is an existing index, the fields below are written straight into the list's
            // own object, so no reinsertion is needed.
            NonLinear Param = null;

            if (Row >= NonLinearList.Count())
            {
                Param = new NonLinear();
            }
            else
            {
                 Param = NonLinearList[Row];  
            }

            int i = 0;

            // Passing fields by ref means NonLinear exposes S100, Rr100 and the rest as fields,
            // because properties cannot be passed by ref. The row order matches GridAddData.
            GetRowData(i++, ref Param.S100, ref Param.Rr100, ref Param.Xr100);
            GetRowData(i++, ref Param.S90, ref Param.Rr90, ref Param.Xr90);
            GetRowData(i++, ref Param.S80, ref Param.Rr80, ref Param.Xr80);
            GetRowData(i++, ref Param.S70, ref Param.Rr70, ref Param.Xr70);
            GetRowData(i++, ref Param.S60, ref Param.Rr60, ref Param.Xr60);
            GetRowData(i++, ref Param.S50, ref Param.Rr50, ref Param.Xr50);
            GetRowData(i++, ref Param.S40, ref Param.Rr40, ref Param.Xr40);
            GetRowData(i++, ref Param.S30, ref Param.Rr30, ref Param.Xr30);
            GetRowData(i++, ref Param.S20, ref Param.Rr20, ref Param.Xr20);
            GetRowData(i++, ref Param.S10, ref Param.Rr10, ref Param.Xr10);
            GetRowData(i++, ref Param.S9, ref Param.Rr9, ref Param.Xr9);
            GetRowData(i++, ref Param.S8, ref Param.Rr8, ref Param.Xr8);
            GetRowData(i++, ref Param.S7, ref Param.Rr7, ref Param.Xr7);
            GetRowData(i++, ref Param.S6, ref Param.Rr6, ref Param.Xr6);
            GetRowData(i++, ref Param.S5, ref Param.Rr5, ref Param.Xr5);
            GetRowData(i++, ref Param.S4, ref Param.Rr4, ref Param.Xr4);
            GetRowData(i++, ref Param.S3, ref Param.Rr3, ref Param.Xr3);
            GetRowData(i++, ref Param.S2, ref Param.Rr2, ref Param.Xr2);
            GetRowData(i++, ref Param.S1, ref Param.Rr1, ref Param.Xr1);
            GetRowData(i++, ref Param.S0, ref Param.Rr0, ref Param.Xr0);
            GetRowData(i++, ref Param.Slip, ref Param.SlipRr, ref Param.SlipXr);

            // Only a newly created object is inserted. When Row equals Count, Insert appends it.
            // List.Insert throws ArgumentOutOfRangeException when Row is greater than Count, and
            // that happens after all 21 rows have been read.
            if (Row >= NonLinearList.Count())
            {
                NonLinearList.Insert(Row, Param);
            }

            // Returns true on every path that reaches here, since no value is checked.
            return true;

        }
        #region Button and menu stuff
        /// <summary>
        /// This function is called when the OK button is clicked on.
        /// </summary>
        private void OkBtn_Click(object sender, System.EventArgs e)
        {
            // On a form shown with ShowDialog, setting DialogResult closes it and becomes the
            // return value. The grid reaches a NonLinear entry only when GridGetData is called.
            DialogResult = DialogResult.OK;
        }
        /// <summary>
        /// This function is called when the cancel button is clicked on.
        /// </summary>
        private void CancelBtn_Click(object sender, System.EventArgs e)
        {
            // Cancel only closes the dialog. Edits made in the grid are not copied anywhere by
            // this form.
            DialogResult = DialogResult.Cancel;
        }
        #endregion       
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // The designer container is released only on an explicit dispose, not from the
            // finalizer path, where disposing is false.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            // Base disposal runs in both cases and releases the form's own controls and window
            // handle.
            base.Dispose( disposing );
        }
    
        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
       private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.NonLinearDgv = new System.Windows.Forms.DataGridView();
            this.Slip = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Rr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Xr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OkBtn = new System.Windows.Forms.Button();
            this.CancelBtn = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.NonLinearDgv)).BeginInit();
            this.SuspendLayout();
            // 
            // NonLinearDgv
            // 
            this.NonLinearDgv.AllowUserToAddRows = false;
            this.NonLinearDgv.AllowUserToDeleteRows = false;
            this.NonLinearDgv.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.NonLinearDgv.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.NonLinearDgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.NonLinearDgv.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Slip,
            this.Rr,
            this.Xr});
            this.NonLinearDgv.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.NonLinearDgv.Location = new System.Drawing.Point(13, 12);
            this.NonLinearDgv.MultiSelect = false;
            this.NonLinearDgv.Name = "NonLinearDgv";
            this.NonLinearDgv.RowHeadersVisible = false;
            this.NonLinearDgv.RowTemplate.Height = 20;
            this.NonLinearDgv.Size = new System.Drawing.Size(154, 443);
            this.NonLinearDgv.TabIndex = 2;
            // 
            // Slip
            // 
            this.Slip.HeaderText = "S";
            this.Slip.Name = "Slip";
            this.Slip.ReadOnly = true;
            this.Slip.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Slip.Width = 50;
            // 
            // Rr
            // 
            this.Rr.HeaderText = "Rr";
            this.Rr.Name = "Rr";
            this.Rr.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Rr.Width = 50;
            // 
            // Xr
            // 
            this.Xr.HeaderText = "Xr";
            this.Xr.Name = "Xr";
            this.Xr.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Xr.Width = 50;
            // 
            // OkBtn
            // 
            this.OkBtn.Location = new System.Drawing.Point(23, 465);
            this.OkBtn.Name = "OkBtn";
            this.OkBtn.Size = new System.Drawing.Size(62, 23);
            this.OkBtn.TabIndex = 0;
            this.OkBtn.Text = "Ok";
            this.OkBtn.UseVisualStyleBackColor = true;
            this.OkBtn.Click += new System.EventHandler(this.OkBtn_Click);
            // 
            // CancelBtn
            // 
            this.CancelBtn.Location = new System.Drawing.Point(91, 465);
            this.CancelBtn.Name = "CancelBtn";
            this.CancelBtn.Size = new System.Drawing.Size(62, 23);
            this.CancelBtn.TabIndex = 1;
            this.CancelBtn.Text = "Cancel";
            this.CancelBtn.UseVisualStyleBackColor = true;
            this.CancelBtn.Click += new System.EventHandler(this.CancelBtn_Click);
            // 
            // MotorCktNonLinear
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(180, 498);
            this.ControlBox = false;
            this.Controls.Add(this.CancelBtn);
            this.Controls.Add(this.OkBtn);
            this.Controls.Add(this.NonLinearDgv);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "MotorCktNonLinear";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Non-Linear";
            ((System.ComponentModel.ISupportInitialize)(this.NonLinearDgv)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}

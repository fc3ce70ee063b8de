/*
 * Shows terminal rows with name, ID, type, primary and secondary amps and a summation flag, in a
 * grid bound to an in-memory DataSet table. InitializeComponent makes the terminal and type
 * columns read-only and leaves editable the name (at most 15 characters), the ID combo box, the
 * two amp columns and the summation check box. The amp columns are numeric only, from 0 to 999.99,
 * with 2 and 3 decimals. Once attached to the grid's CellPainting event,
 * m_GridControl_CellPainting replaces the summation column header with the sigma image.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MelraTo;

namespace MelraTo
{
    /// <summary>
    /// Input and Phase Select grid for the UR CT, VT and Phase Select input, has validation on lost of focus
    /// and cell exits. Does not need validation of a data since all imput cells are of a type of combo box 
    /// where entered strings validation is done internalu by the the combo box itself
    /// </summary>	
    public class UREditInputPhaseGrid : MelraTo.UREditBaseControl
    {
        /// <summary>
        /// Disposed in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.Container components;
        // attributes
        private System.Data.DataColumn ColumnTerminal;
        private System.Data.DataColumn ColumnTerminalName;
        private System.Data.DataColumn ColumnID;
        private System.Data.DataColumn ColumnType;
        private System.Data.DataColumn ColumnPrimAmp;
        private System.Data.DataColumn ColumnSecAmp;
        /// <summary>
        /// This is the only data column given a DataType, Boolean, so the check box column binds to
        /// true and false; the other columns keep the default string type.
        /// </summary>
        private System.Data.DataColumn ColumnSummer;

        // grid columns
        private MelraTo.ExDataGridViewTextBoxColumn GridColumnTerminal;
        private MelraTo.ExDataGridViewTextBoxColumn GridColumnTerminalName;
        private MelraTo.ExDataGridViewComboBoxColumn GridColumnID;
        private MelraTo.ExDataGridViewTextBoxColumn GridColumnType;
        private MelraTo.ExDataGridViewTextBoxColumn GridColumnPrimAmp;
        private MelraTo.ExDataGridViewTextBoxColumn GridColumnSecAmp;
        /// <summary>
        /// Its Name, GridColumnSummer, is the key that m_GridControl_CellPainting uses to find this
        /// column; renaming it makes that lookup return null.
        /// </summary>
        private System.Windows.Forms.DataGridViewCheckBoxColumn GridColumnSummer;

        /// <summary>
        /// Image drawn into the summation column header at 20 by 20 pixels.
        /// </summary>
        System.Drawing.Image sigma;

        /// <summary>
        /// Clean up any resources being used
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    if (components != null)
                        components.Dispose();
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
            else
                base.Dispose(disposing);
        }
        #region Event handlers
        /// <summary>
        /// Paints header with sigm when appropriate
        /// </summary>
        /// <param name="sender">object initiated event</param>
        /// <param name="e">Miscellaneous data of the event being processed</param>
        public void m_GridControl_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // A RowIndex below zero means the column header row, so only the summation header is
            // painted here.
            if (e.RowIndex < 0 && e.ColumnIndex == m_GridControl.Columns["GridColumnSummer"].Index)
            {
                Rectangle r = e.CellBounds;
                // The image box starts 2 pixels right of and 1 pixel below the cell's top-left
                // corner; a header cell at (300, 0) gives a box at (302, 1).
                Rectangle rect = new Rectangle(r.Location.X + 2, r.Location.Y + 1, 20, 20);
                e.Graphics.DrawImage(sigma, rect);
                // Marking the event handled skips the grid's own painting of this cell, so its
                // background, border and text are not drawn; only the image appears.
                e.Handled = true;
            }
        }
        #endregion Event handlers
        #region Initialize Controls
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        public void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.m_DataSet = new System.Data.DataSet();
            this.m_Tbl = new System.Data.DataTable();
            this.ColumnTerminal = new System.Data.DataColumn();
            this.ColumnTerminalName = new System.Data.DataColumn();
            this.ColumnID = new System.Data.DataColumn();
            this.ColumnType = new System.Data.DataColumn();
            this.ColumnPrimAmp = new System.Data.DataColumn();
            this.ColumnSecAmp = new System.Data.DataColumn();
            this.ColumnSummer = new System.Data.DataColumn();
            this.m_GridControl = new MelraTo.LoadingCategoryGridView();
            this.GridColumnTerminal = new MelraTo.ExDataGridViewTextBoxColumn();
            this.GridColumnTerminalName = new MelraTo.ExDataGridViewTextBoxColumn();
            this.GridColumnID = new MelraTo.ExDataGridViewComboBoxColumn();
            this.GridColumnType = new MelraTo.ExDataGridViewTextBoxColumn();
            this.GridColumnPrimAmp = new MelraTo.ExDataGridViewTextBoxColumn();
            this.GridColumnSecAmp = new MelraTo.ExDataGridViewTextBoxColumn();
            this.GridColumnSummer = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.m_DataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_Tbl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_GridControl)).BeginInit();
            this.SuspendLayout();

            // 
            // m_DataSet
            // 
            this.m_DataSet.DataSetName = "NewDataSet";
            this.m_DataSet.Tables.AddRange(new System.Data.DataTable[] { this.m_Tbl });
            // 
            // m_Tbl
            // 
            this.m_Tbl.Columns.AddRange(new System.Data.DataColumn[] {
																		 this.ColumnTerminal,
																		 this.ColumnTerminalName,
																		 this.ColumnID,
																		 this.ColumnType,
																		 this.ColumnPrimAmp,
																		 this.ColumnSecAmp,
																		 this.ColumnSummer});
            this.m_Tbl.TableName = "Table";
            // 
            // ColumnTerminal
            // 
            this.ColumnTerminal.ColumnName = "ColumnTerminal";
            // 
            // ColumnTerminalName
            // 
            this.ColumnTerminalName.ColumnName = "ColumnTerminalName";
            // 
            // ColumnID
            // 
            this.ColumnID.ColumnName = "ColumnID";
            // 
            // ColumnType
            // 
            this.ColumnType.ColumnName = "ColumnType";
            // 
            // ColumnPrimAmp
            // 
            this.ColumnPrimAmp.ColumnName = "ColumnPrimAmp";
            // 
            // ColumnSecAmp
            // 
            this.ColumnSecAmp.ColumnName = "ColumnSecAmp";
            // 
            // ColumnSummer
            // 
            this.ColumnSummer.ColumnName = "ColumnSummer";
            this.ColumnSummer.DataType = typeof(System.Boolean);
            // 
            // m_GridControl
            // 
            this.m_GridControl.AccessLevel = 1; // view only
            this.m_GridControl.AllowUserToAddRows = false;
            this.m_GridControl.AllowUserToDeleteRows = false;
            this.m_GridControl.AutoGenerateColumns = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_GridControl.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.m_GridControl.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
																								   this.GridColumnTerminal,
																								   this.GridColumnTerminalName,
																								   this.GridColumnID,
																								   this.GridColumnType,
																								   this.GridColumnPrimAmp,
																								   this.GridColumnSecAmp,
																								   this.GridColumnSummer});
            this.m_GridControl.ColumnsLayout = "30|160|190|66|60|60|30";
            this.m_GridControl.DataMember = "Table";
            this.m_GridControl.DataSource = this.m_DataSet;
            this.m_GridControl.DisplayChangedData = false;
            this.m_GridControl.DoubleLineColumn = -1;
            this.m_GridControl.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.m_GridControl.IsBaseRevision = true;
            this.m_GridControl.Location = new System.Drawing.Point(0, 0);
            this.m_GridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_GridControl.Name = "m_GridControl";
            this.m_GridControl.ReadOnlyColor = System.Drawing.SystemColors.Control;
            this.m_GridControl.RowHeadersVisible = false;
            this.m_GridControl.ShowRowNo = true;
            this.m_GridControl.Size = new System.Drawing.Size(430, 105);
            this.m_GridControl.TabIndex = 0;
            this.m_GridControl.VerifyColor = System.Drawing.Color.Red;
            // 
            // GridColumnTerminal
            // 
            this.GridColumnTerminal.AllowNegative = false;
            this.GridColumnTerminal.AllowText = true;
            this.GridColumnTerminal.DataPropertyName = "ColumnTerminal";
            this.GridColumnTerminal.DecLen = 2;
            this.GridColumnTerminal.DefaultHeaderCellType = typeof(MelraTo.ExDataGridViewColumnHeaderCell);
            this.GridColumnTerminal.HeaderText = "";
            this.GridColumnTerminal.IntegerOnly = false;
            this.GridColumnTerminal.MaxValue = ((float)(999.99F));
            this.GridColumnTerminal.MinValue = ((float)(0F));
            this.GridColumnTerminal.MumericalGroup = false;
            this.GridColumnTerminal.Name = "GridColumnTerminal";
            this.GridColumnTerminal.ReadOnly = true;
            this.GridColumnTerminal.Width = 30;
            // 
            // GridColumnTerminalName
            // 
            this.GridColumnTerminalName.AllowNegative = false;
            this.GridColumnTerminalName.AllowText = true;
            this.GridColumnTerminalName.DataPropertyName = "ColumnTerminalName";
            this.GridColumnTerminalName.DecLen = 2;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.GridColumnTerminalName.DefaultCellStyle = dataGridViewCellStyle2;
            this.GridColumnTerminalName.DefaultHeaderCellType = typeof(MelraTo.ExDataGridViewColumnHeaderCell);
            this.GridColumnTerminalName.HeaderText = "Terminal";
            this.GridColumnTerminalName.IntegerOnly = false;
            this.GridColumnTerminalName.MaxInputLength = 15;
            this.GridColumnTerminalName.MaxValue = ((float)(999.99F));
            this.GridColumnTerminalName.MinValue = ((float)(0F));
            this.GridColumnTerminalName.MumericalGroup = false;
            this.GridColumnTerminalName.Name = "GridColumnTerminalName";
            this.GridColumnTerminalName.ToolTipText = "Input terminal name";
            this.GridColumnTerminalName.Width = 160;
            // 
            // GridColumnID
            // 
            this.GridColumnID.DataPropertyName = "ColumnID";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.GridColumnID.DefaultCellStyle = dataGridViewCellStyle3;
            this.GridColumnID.DefaultHeaderCellType = typeof(MelraTo.ExDataGridViewColumnHeaderCell);
            this.GridColumnID.HeaderText = "ID";
            this.GridColumnID.Name = "GridColumnID";
            this.GridColumnID.ToolTipText = "Select CT to be connected to the input terminal";
            this.GridColumnID.Width = 190;
            this.GridColumnID.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.GridColumnID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.GridColumnID.MaxDropDownItems = 10;

            // 
            // GridColumnType
            // 
            this.GridColumnType.AllowNegative = false;
            this.GridColumnType.AllowText = true;
            this.GridColumnType.DataPropertyName = "ColumnType";
            this.GridColumnType.DecLen = 2;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.GridColumnType.DefaultCellStyle = dataGridViewCellStyle4;
            this.GridColumnType.DefaultHeaderCellType = typeof(MelraTo.ExDataGridViewColumnHeaderCell);
            this.GridColumnType.HeaderText = "Type";
            this.GridColumnType.IntegerOnly = false;
            this.GridColumnType.MaxValue = ((float)(999.99F));
            this.GridColumnType.MinValue = ((float)(0F));
            this.GridColumnType.MumericalGroup = false;
            this.GridColumnType.Name = "GridColumnType";
            this.GridColumnType.ReadOnly = true;
            this.GridColumnType.ToolTipText = "Connected CT type";
            this.GridColumnType.Width = 66;
            // 
            // GridColumnPrimAmp
            // 
            this.GridColumnPrimAmp.AllowNegative = false;
            this.GridColumnPrimAmp.AllowText = false;
            this.GridColumnPrimAmp.DataPropertyName = "ColumnPrimAmp";
            this.GridColumnPrimAmp.DecLen = 2;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.GridColumnPrimAmp.DefaultCellStyle = dataGridViewCellStyle5;
            this.GridColumnPrimAmp.DefaultHeaderCellType = typeof(MelraTo.ExDataGridViewColumnHeaderCell);
            this.GridColumnPrimAmp.HeaderText = "Prim. Amp";
            this.GridColumnPrimAmp.IntegerOnly = false;
            this.GridColumnPrimAmp.MaxValue = ((float)(999.99F));
            this.GridColumnPrimAmp.MinValue = ((float)(0F));
            this.GridColumnPrimAmp.MumericalGroup = false;
            this.GridColumnPrimAmp.Name = "GridColumnPrimAmp";
            this.GridColumnPrimAmp.ToolTipText = "CT primary rating";
            this.GridColumnPrimAmp.Width = 60;
            // 
            // GridColumnSecAmp
            // 
            this.GridColumnSecAmp.AllowNegative = false;
            this.GridColumnSecAmp.AllowText = false;
            this.GridColumnSecAmp.DataPropertyName = "ColumnSecAmp";
            this.GridColumnSecAmp.DecLen = 3;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.GridColumnSecAmp.DefaultCellStyle = dataGridViewCellStyle6;
            this.GridColumnSecAmp.DefaultHeaderCellType = typeof(MelraTo.ExDataGridViewColumnHeaderCell);
            this.GridColumnSecAmp.HeaderText = "Sec. Amp";
            this.GridColumnSecAmp.IntegerOnly = false;
            this.GridColumnSecAmp.MaxValue = ((float)(999.99F));
            this.GridColumnSecAmp.MinValue = ((float)(0F));
            this.GridColumnSecAmp.MumericalGroup = false;
            this.GridColumnSecAmp.Name = "GridColumnSecAmp";
            this.GridColumnSecAmp.ToolTipText = "CT secondary rating";
            this.GridColumnSecAmp.Width = 60;
            // 
            // GridColumnSummer
            // 
            this.GridColumnSummer.DataPropertyName = "ColumnSummer";
            this.GridColumnSummer.HeaderText = "";
            this.GridColumnSummer.Name = "GridColumnSummer";
            this.GridColumnSummer.ToolTipText = "Current summation";
            this.GridColumnSummer.Width = 30;
            // 
            // UREditInputPhaseGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.m_GridControl);
            this.Name = "UREditInputPhaseGrid";
            this.Size = new System.Drawing.Size(431, 106);
            ((System.ComponentModel.ISupportInitialize)(this.m_DataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_Tbl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_GridControl)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion InitializeComponent

    }
	
}

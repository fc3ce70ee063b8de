using System;
using System.Runtime.ExceptionServices;

namespace MelraTo
{
    public partial class UREditGroundInputGrid : UREditBaseControl
    {
        #region 컴포넌트 디자이너에서 생성한 코드

        ////////////////////////////////////////////////////////////////////////
        /// <summary> 
        /// 생성자
        /// </summary>
        ////////////////////////////////////////////////////////////////////////
        public UREditGroundInputGrid()
        {
            try
            {
                InitializeComponent();
            }
            catch (Exception e)
            {
                Dispose(true);
            }
        }

        ////////////////////////////////////////////////////////////////////////
        /// <summary> 
        /// 해당 컨트롤에서 사용되는 자원을 모두 정리함
        /// </summary>
        ////////////////////////////////////////////////////////////////////////
        void Dispose()
        {
            if (components != null)
            {
                components.Dispose();
            }
        }

        public void m_GridControl_CellPainting(
            object sender
            , System.Windows.Forms.DataGridViewCellPaintingEventArgs e
        )
        {
            if (0 > e.RowIndex && 6 == e.ColumnIndex)
            {
                System.Drawing.Rectangle rctCell = e.CellBounds;
                System.Drawing.Point ptLocCell = rctCell.Location;
                System.Drawing.Rectangle rctImage = new System.Drawing.Rectangle(ptLocCell.X + 2, ptLocCell.Y + 1, sigma.Width, sigma.Height);

                e.Graphics.DrawImage(sigma, rctImage);
                e.Handled = true;
            }
        }

        #region 컴포넌트 디자이너 생성 코드

        ////////////////////////////////////////////////////////////////////////
        /// <summary> 
        /// 디자이너 지원에 필요한 메소드입니다. 
        /// 이 메소드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        ////////////////////////////////////////////////////////////////////////
        private void InitializeComponent()
        {
	        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
	        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
	        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
	        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
	        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
	        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
	        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
	        this.m_GridControl = new MelraTo.LoadingCategoryGridView();
	        this.m_DataSet = new System.Data.DataSet();
	        this.m_Tbl = new System.Data.DataTable();
	        this.ColumnTerminal = new System.Data.DataColumn();
	        this.ColumnTerminalName = new System.Data.DataColumn();
	        this.ColumnID = new System.Data.DataColumn();
	        this.ColumnType = new System.Data.DataColumn();
	        this.ColumnPrimAmp = new System.Data.DataColumn();
	        this.ColumnSecAmp = new System.Data.DataColumn();
	        this.ColumnSummer = new System.Data.DataColumn();
	        this.GridColumnTerminal = new MelraTo.ExDataGridViewTextBoxColumn();
	        this.GridColumnTerminalName = new MelraTo.ExDataGridViewTextBoxColumn();
	        this.GridColumnID = new MelraTo.ExDataGridViewComboBoxColumn();
	        this.GridColumnType = new MelraTo.ExDataGridViewTextBoxColumn();
	        this.GridColumnPrimAmp = new MelraTo.ExDataGridViewTextBoxColumn();
	        this.GridColumnSecAmp = new MelraTo.ExDataGridViewTextBoxColumn();
	        this.GridColumnSummer = new System.Windows.Forms.DataGridViewCheckBoxColumn();
	        ((System.ComponentModel.ISupportInitialize)(this.m_GridControl)).BeginInit();
	        ((System.ComponentModel.ISupportInitialize)(this.m_DataSet)).BeginInit();
	        ((System.ComponentModel.ISupportInitialize)(this.m_Tbl)).BeginInit();
	        this.SuspendLayout();
	        // 
	        // m_GridControl
	        // 
	        this.m_GridControl.AccessLevel = 2;
	        this.m_GridControl.AllowUserToAddRows = false;
	        this.m_GridControl.AllowUserToDeleteRows = false;
	        this.m_GridControl.AutoGenerateColumns = false;
	        dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
	        dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
	        dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
	        this.m_GridControl.IsBaseRevision = true;
	        this.m_GridControl.Location = new System.Drawing.Point(0, 0);
	        this.m_GridControl.Dock = System.Windows.Forms.DockStyle.Fill;
	        this.m_GridControl.Name = "m_GridControl";
	        this.m_GridControl.ReadOnlyColor = System.Drawing.SystemColors.Control;
	        this.m_GridControl.RowHeadersVisible = false;
	        this.m_GridControl.ShowRowNo = true;
	        this.m_GridControl.Size = new System.Drawing.Size(405, 105);
	        this.m_GridControl.TabIndex = 1;
	        this.m_GridControl.VerifyColor = System.Drawing.Color.Red;
	        // 
	        // m_DataSet
	        // 
	        this.m_DataSet.DataSetName = "m_DataSet";
	        this.m_DataSet.Tables.AddRange(new System.Data.DataTable[] {
	        this.m_Tbl});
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
	        this.ColumnSummer.DataType = typeof(bool);
	        // 
	        // GridColumnTerminal
	        // 
	        this.GridColumnTerminal.AllowNegative = false;
	        this.GridColumnTerminal.AllowText = true;
	        this.GridColumnTerminal.DataPropertyName = "ColumnTerminal";
	        this.GridColumnTerminal.DecLen = 2;
	        dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
	        this.GridColumnTerminal.DefaultCellStyle = dataGridViewCellStyle2;
	        this.GridColumnTerminal.DefaultHeaderCellType = typeof(MelraTo.ExDataGridViewColumnHeaderCell);
	        this.GridColumnTerminal.HeaderText = "";
	        this.GridColumnTerminal.IntegerOnly = false;
	        this.GridColumnTerminal.MaxValue = 999.99F;
	        this.GridColumnTerminal.MinValue = 0F;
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
	        dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
	        this.GridColumnTerminalName.DefaultCellStyle = dataGridViewCellStyle3;
	        this.GridColumnTerminalName.DefaultHeaderCellType = typeof(MelraTo.ExDataGridViewColumnHeaderCell);
	        this.GridColumnTerminalName.HeaderText = "Terminal";
	        this.GridColumnTerminalName.IntegerOnly = false;
	        this.GridColumnTerminalName.MaxValue = 999.99F;
	        this.GridColumnTerminalName.MinValue = 0F;
	        this.GridColumnTerminalName.MumericalGroup = false;
	        this.GridColumnTerminalName.Name = "GridColumnTerminalName";
	        this.GridColumnTerminalName.Width = 160;
	        this.GridColumnTerminalName.MaxInputLength = 15;
	        // 
	        // GridColumnID
	        // 
	        this.GridColumnID.DataPropertyName = "ColumnID";
	        dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
	        this.GridColumnID.DefaultCellStyle = dataGridViewCellStyle4;
	        this.GridColumnID.DefaultHeaderCellType = typeof(MelraTo.ExDataGridViewColumnHeaderCell);
	        this.GridColumnID.HeaderText = "ID";
	        this.GridColumnID.Name = "GridColumnID";
	        this.GridColumnID.Width = 190;
	        this.GridColumnID.Resizable = System.Windows.Forms.DataGridViewTriState.True;
	        this.GridColumnID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
	        // 
	        // GridColumnType
	        // 
	        this.GridColumnType.AllowNegative = false;
	        this.GridColumnType.AllowText = true;
	        this.GridColumnType.DataPropertyName = "ColumnType";
	        this.GridColumnType.DecLen = 2;
	        dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
	        this.GridColumnType.DefaultCellStyle = dataGridViewCellStyle5;
	        this.GridColumnType.DefaultHeaderCellType = typeof(MelraTo.ExDataGridViewColumnHeaderCell);
	        this.GridColumnType.HeaderText = "Type";
	        this.GridColumnType.IntegerOnly = false;
	        this.GridColumnType.MaxValue = 999.99F;
	        this.GridColumnType.MinValue = 0F;
	        this.GridColumnType.MumericalGroup = false;
	        this.GridColumnType.Name = "GridColumnType";
	        this.GridColumnType.ReadOnly = true;
	        this.GridColumnType.Width = 66;
	        // 
	        // GridColumnPrimAmp
	        // 
	        this.GridColumnPrimAmp.AllowNegative = false;
	        this.GridColumnPrimAmp.AllowText = false;
	        this.GridColumnPrimAmp.DataPropertyName = "ColumnPrimAmp";
	        this.GridColumnPrimAmp.DecLen = 2;
	        dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
	        this.GridColumnPrimAmp.DefaultCellStyle = dataGridViewCellStyle6;
	        this.GridColumnPrimAmp.DefaultHeaderCellType = typeof(MelraTo.ExDataGridViewColumnHeaderCell);
	        this.GridColumnPrimAmp.HeaderText = "Prim Amp";
	        this.GridColumnPrimAmp.IntegerOnly = false;
	        this.GridColumnPrimAmp.MaxValue = 999.99F;
	        this.GridColumnPrimAmp.MinValue = 0F;
	        this.GridColumnPrimAmp.MumericalGroup = false;
	        this.GridColumnPrimAmp.Name = "GridColumnPrimAmp";
	        this.GridColumnPrimAmp.Width = 60;
	        // 
	        // GridColumnSecAmp
	        // 
	        this.GridColumnSecAmp.AllowNegative = false;
	        this.GridColumnSecAmp.AllowText = false;
	        this.GridColumnSecAmp.DataPropertyName = "ColumnSecAmp";
	        this.GridColumnSecAmp.DecLen = 3;
	        dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
	        this.GridColumnSecAmp.DefaultCellStyle = dataGridViewCellStyle7;
	        this.GridColumnSecAmp.DefaultHeaderCellType = typeof(MelraTo.ExDataGridViewColumnHeaderCell);
	        this.GridColumnSecAmp.HeaderText = "Sec Amp";
	        this.GridColumnSecAmp.IntegerOnly = false;
	        this.GridColumnSecAmp.MaxValue = 999.99F;
	        this.GridColumnSecAmp.MinValue = 0F;
	        this.GridColumnSecAmp.MumericalGroup = false;
	        this.GridColumnSecAmp.Name = "GridColumnSecAmp";
	        this.GridColumnSecAmp.Width = 60;
	        // 
	        // GridColumnSummer
	        // 
	        this.GridColumnSummer.DataPropertyName = "ColumnSummer";
	        this.GridColumnSummer.HeaderText = "";
	        this.GridColumnSummer.Name = "GridColumnSummer";
	        this.GridColumnSummer.ToolTipText = "Current summation";
	        this.GridColumnSummer.Width = 30;
	        this.GridColumnSummer.ReadOnly = true;
	        this.GridColumnSummer.Visible = false;
	        // 
	        // UREditGroundInputGrid
	        // 
	        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
	        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
	        this.BackColor = System.Drawing.Color.Transparent;
	        this.Controls.Add(this.m_GridControl);
	        this.Name = "UREditGroundInputGrid";
	        this.Size = new System.Drawing.Size(431, 106);
	        ((System.ComponentModel.ISupportInitialize)(this.m_GridControl)).EndInit();
	        ((System.ComponentModel.ISupportInitialize)(this.m_DataSet)).EndInit();
	        ((System.ComponentModel.ISupportInitialize)(this.m_Tbl)).EndInit();
	        this.ResumeLayout(false);

        }

        #endregion

        /// <summary> 
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하는 경우 true이고, 그렇지 않으면 false입니다.</param>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    Dispose();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        #endregion

        #region 멤버 필드

        private System.Data.DataColumn ColumnTerminal;
        private System.Data.DataColumn ColumnTerminalName;
        private System.Data.DataColumn ColumnID;
        private System.Data.DataColumn ColumnType;
        private System.Data.DataColumn ColumnPrimAmp;
        private System.Data.DataColumn ColumnSecAmp;
        private System.Data.DataColumn ColumnSummer;
        private ExDataGridViewTextBoxColumn GridColumnTerminal;
        private ExDataGridViewTextBoxColumn GridColumnTerminalName;
        private ExDataGridViewComboBoxColumn GridColumnID;
        private ExDataGridViewTextBoxColumn GridColumnType;
        private ExDataGridViewTextBoxColumn GridColumnPrimAmp;
        private ExDataGridViewTextBoxColumn GridColumnSecAmp;
        private System.Windows.Forms.DataGridViewCheckBoxColumn GridColumnSummer;

        /// <summary> 
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.Container components = null;
        private System.Drawing.Image sigma;

        #endregion
    }
}

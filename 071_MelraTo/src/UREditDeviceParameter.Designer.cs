using System;
using System.Runtime.ExceptionServices;

namespace MelraTo
{
    public partial class UREditDeviceParameter : UREditBaseControl
    {
        #region 컴포넌트 디자이너에서 생성한 코드

        ////////////////////////////////////////////////////////////////////////
        /// <summary> 
        /// 생성자
        /// </summary>
        ////////////////////////////////////////////////////////////////////////
        public UREditDeviceParameter()
        {
            try
            {
                InitializeComponent();

                m_GridControl.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(limitCombo);

                InitializeCtrl();
            }
            catch
            {
                base.Dispose(true);
                throw;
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
            this.m_GridControl = new MelraTo.LoadingCategoryGridView();
            this.GridColumn_DeviceID = new MelraTo.ExDataGridViewComboBoxColumn();
            this.GridColumn_Type = new MelraTo.ExDataGridViewComboBoxColumn();
            this.GridColumn_FLA = new MelraTo.ExDataGridViewTextBoxColumn();
            this.GridColumn_LRC = new MelraTo.ExDataGridViewTextBoxColumn();
            this.GridColumn_SF = new MelraTo.ExDataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.m_GridControl)).BeginInit();
            this.SuspendLayout();
            // 
            // m_GridControl
            // 
            this.m_GridControl.AllowUserToAddRows = false;
            this.m_GridControl.AllowUserToDeleteRows = false;
            this.m_GridControl.ColumnHeadersHeight = 24;
            this.m_GridControl.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.GridColumn_DeviceID,
            this.GridColumn_Type,
            this.GridColumn_FLA,
            this.GridColumn_LRC,
            this.GridColumn_SF});
            this.m_GridControl.ColumnsLayout = "142|130|40|46|40";
            this.m_GridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_GridControl.FilteringEnabled = false;
            this.m_GridControl.Location = new System.Drawing.Point(0, 0);
            this.m_GridControl.Name = "m_GridControl";
            this.m_GridControl.ReadOnlyColor = System.Drawing.SystemColors.Control;
            this.m_GridControl.RowHeadersVisible = false;
            this.m_GridControl.Size = new System.Drawing.Size(490, 74);
            this.m_GridControl.TabIndex = 0;
            this.m_GridControl.VerifyColor = System.Drawing.Color.Red;
            // 
            // GridColumn_DeviceID
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.GridColumn_DeviceID.DefaultCellStyle = dataGridViewCellStyle1;
            this.GridColumn_DeviceID.HeaderText = "Device ID";
            this.GridColumn_DeviceID.Name = "GridColumn_DeviceID";
            this.GridColumn_DeviceID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.GridColumn_DeviceID.Width = 142;
            // 
            // GridColumn_Type
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.GridColumn_Type.DefaultCellStyle = dataGridViewCellStyle2;
            this.GridColumn_Type.HeaderText = "Type";
            this.GridColumn_Type.Name = "GridColumn_Type";
            this.GridColumn_Type.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.GridColumn_Type.Width = 130;
            // 
            // GridColumn_FLA
            // 
            this.GridColumn_FLA.DecLen = 2;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.GridColumn_FLA.DefaultCellStyle = dataGridViewCellStyle3;
            this.GridColumn_FLA.HeaderText = "FLA";
            this.GridColumn_FLA.Name = "GridColumn_FLA";
            this.GridColumn_FLA.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.GridColumn_FLA.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.GridColumn_FLA.Width = 40;
            // 
            // GridColumn_LRC
            // 
            this.GridColumn_LRC.DecLen = 2;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.GridColumn_LRC.DefaultCellStyle = dataGridViewCellStyle4;
            this.GridColumn_LRC.HeaderText = "% LRC";
            this.GridColumn_LRC.Name = "GridColumn_LRC";
            this.GridColumn_LRC.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.GridColumn_LRC.Width = 46;
            // 
            // GridColumn_SF
            // 
            this.GridColumn_SF.DecLen = 2;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.GridColumn_SF.DefaultCellStyle = dataGridViewCellStyle5;
            this.GridColumn_SF.HeaderText = "SF";
            this.GridColumn_SF.Name = "GridColumn_SF";
            this.GridColumn_SF.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.GridColumn_SF.Width = 40;
            // 
            // UREditDeviceParameter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.m_GridControl);
            this.Name = "UREditDeviceParameter";
            this.Size = new System.Drawing.Size(490, 74);
            ((System.ComponentModel.ISupportInitialize)(this.m_GridControl)).EndInit();
            this.ResumeLayout(false);

        }

        ////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Initialize control member
        /// </summary>
        ////////////////////////////////////////////////////////////////////////
        protected void InitializeCtrl()
        {
            this.GridColumn_FLA.AllowText = false;
            this.GridColumn_FLA.IntegerOnly = false;
            this.GridColumn_FLA.AllowNegative = false;
            this.GridColumn_FLA.DecLen = 1;
            this.GridColumn_FLA.MaxValue = 999999.9f;
            this.GridColumn_FLA.MinValue = 0.0f;

            this.GridColumn_LRC.AllowText = false;
            this.GridColumn_LRC.IntegerOnly = false;
            this.GridColumn_LRC.AllowNegative = false;
            this.GridColumn_LRC.DecLen = 1;
            this.GridColumn_LRC.MaxValue = 99999.0f;
            this.GridColumn_LRC.MinValue = 0.0f;

            this.GridColumn_SF.AllowText = false;
            this.GridColumn_SF.IntegerOnly = false;
            this.GridColumn_SF.AllowNegative = false;
            this.GridColumn_SF.DecLen = 1;
            this.GridColumn_SF.MaxValue = 99.9f;
            this.GridColumn_SF.MinValue = 0.0f;            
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

        public LoadingCategoryGridView m_GridControl;
        public ExDataGridViewComboBoxColumn GridColumn_DeviceID;
        public ExDataGridViewComboBoxColumn GridColumn_Type;
        public ExDataGridViewTextBoxColumn  GridColumn_FLA;
        public ExDataGridViewTextBoxColumn  GridColumn_LRC;
        public ExDataGridViewTextBoxColumn  GridColumn_SF;

        /// <summary> 
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.Container components = null;

        #endregion
    }
}

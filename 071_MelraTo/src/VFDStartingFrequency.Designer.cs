#pragma warning disable 1591

namespace MelraTo
{
    partial class VFDStartingFrequency
    {
        /// <summary> 
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary> 
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置 Managed 資源則為 true，否則為 false。</param>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose(System.Boolean disposing)
        {
            if (disposing)
            {
                try
                {
                    if (components != null)
                    {
                        components.Dispose();
                    }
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

        #region 元件設計工具產生的程式碼

        /// <summary> 
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_active = new MelraTo.ExDataGridViewImageColumn();
            this.m_timeSecond = new MelraTo.ExDataGridViewTextBoxColumn();
            this.m_timeSubOrder = new MelraTo.ExDataGridViewTextBoxColumn();
            this.m_percentFrequency = new MelraTo.ExDataGridViewTextBoxColumn();
            this.m_percentVoltPerHz = new MelraTo.ExDataGridViewTextBoxColumn();
            this.m_ctrlType = new MelraTo.ExDataGridViewComboBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // m_active
            // 
            this.m_active.HeaderText = "Active";
            this.m_active.HeaderCell.Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.m_active.Name = "m_active";
            this.m_active.ToolTipText = "Active";
            this.m_active.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.m_active.Width = 35;
            // 
            // m_timeSecond
            // 
            this.m_timeSecond.HeaderText = "Time sec.";
            this.m_timeSecond.HeaderCell.Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.m_timeSecond.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.m_timeSecond.MaxInputLength = 5;
            this.m_timeSecond.Name = "m_timeSecond";
            this.m_timeSecond.ToolTipText = "Time in Seconds";
            this.m_timeSecond.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.m_timeSecond.Width = 32;
            this.m_timeSecond.AllowText = false;
            this.m_timeSecond.IntegerOnly = false;
            this.m_timeSecond.DecLen = 2;
            this.m_timeSecond.MaxValue = 999.99F;
            // 
            // m_timeSubOrder
            // 
            this.m_timeSubOrder.HeaderText = "timeSubOrder";
            this.m_timeSubOrder.Name = "m_timeSubOrder";
            this.m_timeSubOrder.ReadOnly = true;
            this.m_timeSubOrder.Visible = false;
            this.m_timeSubOrder.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.m_timeSubOrder.AllowText = false;
            this.m_timeSubOrder.IntegerOnly = false;
            this.m_timeSubOrder.DecLen = 3;
            this.m_timeSubOrder.MaxValue = 1000F;
            // 
            // m_percentFrequency
            // 
            this.m_percentFrequency.HeaderText = "Freq %";
            this.m_percentFrequency.HeaderCell.Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.m_percentFrequency.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.m_percentFrequency.MaxInputLength = 5;
            this.m_percentFrequency.Name = "m_percentFrequency";
            this.m_percentFrequency.ToolTipText = "Output frequency of VFD for the stage in percent based on rated frequency.";
            this.m_percentFrequency.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.m_percentFrequency.Width = 47;
            this.m_percentFrequency.AllowText = false;
            this.m_percentFrequency.IntegerOnly = false;
            this.m_percentFrequency.DecLen = 2;
            this.m_percentFrequency.MaxValue = 999.99F;
            // 
            // m_percentVoltPerHz
            // 
            this.m_percentVoltPerHz.HeaderText = "V/Hz %";
            this.m_percentVoltPerHz.HeaderCell.Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.m_percentVoltPerHz.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.m_percentVoltPerHz.MaxInputLength = 5;
            this.m_percentVoltPerHz.Name = "m_percentVoltPerHz";
            this.m_percentVoltPerHz.ToolTipText = "Voltage per hertz in percent, equal to 100% multiplied to ratio of per unit volt" +
    "age over per unit frequency.";
            this.m_percentVoltPerHz.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.m_percentVoltPerHz.Width = 49;
            this.m_percentVoltPerHz.AllowText = false;
            this.m_percentVoltPerHz.IntegerOnly = false;
            this.m_percentVoltPerHz.DecLen = 2;
            this.m_percentVoltPerHz.MaxValue = 999.99F;
            // 
            // m_ctrlType
            // 
            this.m_ctrlType.HeaderText = "Control Type";
            this.m_ctrlType.HeaderCell.Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.m_ctrlType.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.m_ctrlType.Name = "m_ctrlType";
            this.m_ctrlType.ToolTipText = "Control Type";
            this.m_ctrlType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.m_ctrlType.Width = 45;
            this.m_ctrlType.DisplayStyleForCurrentCellOnly = true;
            this.m_ctrlType.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            // 
            // VFDStartingFrequency
            // 
            this.AllowUserToAddRows = false;
            this.AllowUserToDeleteRows = false;
            this.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_active,
            this.m_timeSecond,
            this.m_timeSubOrder,
            this.m_percentFrequency,
            this.m_percentVoltPerHz,
            this.m_ctrlType});
            this.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.MultiSelect = false;
            this.Name = "VFDStartingFrequency";
            this.RowHeadersVisible = true;
            this.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.RowHeaderSelect;
            this.RowHeadersWidth = 20;
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion
    }
}
#pragma warning restore 1591

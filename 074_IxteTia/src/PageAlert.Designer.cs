using System.ComponentModel;
using System.Windows.Forms;

namespace IxteTia
{
    partial class PageAlert
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panelDynamicFlow = new System.Windows.Forms.Panel();
            this.groupBoxAlerts = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.colorPickerOverstressed = new Syncfusion.Windows.Forms.ColorPickerButton();
            this.colorPickerOverVoltage = new Syncfusion.Windows.Forms.ColorPickerButton();
            this.colorPickerUnderVoltage = new Syncfusion.Windows.Forms.ColorPickerButton();
            this.numericOverstressedSize = new System.Windows.Forms.NumericUpDown();
            this.numericOverVoltageSize = new System.Windows.Forms.NumericUpDown();
            this.numericUnderVoltageSize = new System.Windows.Forms.NumericUpDown();
            this.numericOverstressedTrans = new System.Windows.Forms.NumericUpDown();
            this.numericOverVoltageTrans = new System.Windows.Forms.NumericUpDown();
            this.numericUnderVoltageTrans = new System.Windows.Forms.NumericUpDown();
            this.dataGridViewAlerts = new System.Windows.Forms.DataGridView();
            this.Column_Alerts_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Alerts_UnderVoltage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Alerts_OverVoltage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Alerts_Overstressed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Alerts_ZoomLevel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panelDynamicFlow.SuspendLayout();
            this.groupBoxAlerts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericOverstressedSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericOverVoltageSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUnderVoltageSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericOverstressedTrans)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericOverVoltageTrans)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUnderVoltageTrans)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewAlerts)).BeginInit();
            this.SuspendLayout();
            // 
            // panelDynamicFlow
            // 
            this.panelDynamicFlow.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.panelDynamicFlow.Controls.Add(this.groupBoxAlerts);
            this.panelDynamicFlow.Location = new System.Drawing.Point(0, 0);
            this.panelDynamicFlow.Name = "panelDynamicFlow";
            this.panelDynamicFlow.Size = new System.Drawing.Size(660, 545);
            this.panelDynamicFlow.TabIndex = 25;
            // 
            // groupBoxAlerts
            // 
            this.groupBoxAlerts.Controls.Add(this.label8);
            this.groupBoxAlerts.Controls.Add(this.label7);
            this.groupBoxAlerts.Controls.Add(this.label6);
            this.groupBoxAlerts.Controls.Add(this.colorPickerOverstressed);
            this.groupBoxAlerts.Controls.Add(this.colorPickerOverVoltage);
            this.groupBoxAlerts.Controls.Add(this.colorPickerUnderVoltage);
            this.groupBoxAlerts.Controls.Add(this.numericOverstressedSize);
            this.groupBoxAlerts.Controls.Add(this.numericOverVoltageSize);
            this.groupBoxAlerts.Controls.Add(this.numericUnderVoltageSize);
            this.groupBoxAlerts.Controls.Add(this.numericOverstressedTrans);
            this.groupBoxAlerts.Controls.Add(this.numericOverVoltageTrans);
            this.groupBoxAlerts.Controls.Add(this.numericUnderVoltageTrans);
            this.groupBoxAlerts.Controls.Add(this.dataGridViewAlerts);
            this.groupBoxAlerts.Location = new System.Drawing.Point(154, 34);
            this.groupBoxAlerts.Name = "groupBoxAlerts";
            this.groupBoxAlerts.Size = new System.Drawing.Size(362, 287);
            this.groupBoxAlerts.TabIndex = 19;
            this.groupBoxAlerts.TabStop = false;
            this.groupBoxAlerts.Text = "Alerts";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(15, 257);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(27, 13);
            this.label8.TabIndex = 24;
            this.label8.Text = "Size";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(15, 235);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(72, 13);
            this.label7.TabIndex = 23;
            this.label7.Text = "Transparency";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(15, 213);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(31, 13);
            this.label6.TabIndex = 22;
            this.label6.Text = "Color";
            // 
            // colorPickerOverstressed
            // 
            this.colorPickerOverstressed.BackColor = System.Drawing.Color.Orange;
            this.colorPickerOverstressed.ColorUISize = new System.Drawing.Size(208, 230);
            this.colorPickerOverstressed.Location = new System.Drawing.Point(243, 205);
            this.colorPickerOverstressed.Name = "colorPickerOverstressed";
            this.colorPickerOverstressed.SelectedAsBackcolor = true;
            this.colorPickerOverstressed.SelectedColor = System.Drawing.Color.Orange;
            this.colorPickerOverstressed.Size = new System.Drawing.Size(57, 23);
            this.colorPickerOverstressed.TabIndex = 21;
            this.colorPickerOverstressed.UseVisualStyleBackColor = false;
            this.colorPickerOverstressed.ColorSelected += new System.EventHandler(this.dynamicFlowItem_Changed);
            this.colorPickerOverstressed.Enter += new System.EventHandler(this.alertControls_Enter);
            // 
            // colorPickerOverVoltage
            // 
            this.colorPickerOverVoltage.BackColor = System.Drawing.Color.Magenta;
            this.colorPickerOverVoltage.ColorUISize = new System.Drawing.Size(208, 230);
            this.colorPickerOverVoltage.Location = new System.Drawing.Point(177, 205);
            this.colorPickerOverVoltage.Name = "colorPickerOverVoltage";
            this.colorPickerOverVoltage.SelectedAsBackcolor = true;
            this.colorPickerOverVoltage.SelectedColor = System.Drawing.Color.Magenta;
            this.colorPickerOverVoltage.Size = new System.Drawing.Size(57, 23);
            this.colorPickerOverVoltage.TabIndex = 20;
            this.colorPickerOverVoltage.UseVisualStyleBackColor = false;
            this.colorPickerOverVoltage.ColorSelected += new System.EventHandler(this.dynamicFlowItem_Changed);
            this.colorPickerOverVoltage.Enter += new System.EventHandler(this.alertControls_Enter);
            // 
            // colorPickerUnderVoltage
            // 
            this.colorPickerUnderVoltage.BackColor = System.Drawing.Color.Red;
            this.colorPickerUnderVoltage.ColorUISize = new System.Drawing.Size(208, 230);
            this.colorPickerUnderVoltage.Location = new System.Drawing.Point(111, 205);
            this.colorPickerUnderVoltage.Name = "colorPickerUnderVoltage";
            this.colorPickerUnderVoltage.SelectedAsBackcolor = true;
            this.colorPickerUnderVoltage.SelectedColor = System.Drawing.Color.Red;
            this.colorPickerUnderVoltage.Size = new System.Drawing.Size(57, 23);
            this.colorPickerUnderVoltage.TabIndex = 19;
            this.colorPickerUnderVoltage.UseVisualStyleBackColor = false;
            this.colorPickerUnderVoltage.ColorSelected += new System.EventHandler(this.dynamicFlowItem_Changed);
            this.colorPickerUnderVoltage.Enter += new System.EventHandler(this.alertControls_Enter);
            // 
            // numericOverstressedSize
            // 
            this.numericOverstressedSize.Location = new System.Drawing.Point(243, 257);
            this.numericOverstressedSize.Name = "numericOverstressedSize";
            this.numericOverstressedSize.Size = new System.Drawing.Size(57, 20);
            this.numericOverstressedSize.TabIndex = 18;
            this.numericOverstressedSize.ValueChanged += new System.EventHandler(this.dynamicFlowItem_Changed);
            this.numericOverstressedSize.Enter += new System.EventHandler(this.alertControls_Enter);
            // 
            // numericOverVoltageSize
            // 
            this.numericOverVoltageSize.Location = new System.Drawing.Point(177, 257);
            this.numericOverVoltageSize.Name = "numericOverVoltageSize";
            this.numericOverVoltageSize.Size = new System.Drawing.Size(57, 20);
            this.numericOverVoltageSize.TabIndex = 17;
            this.numericOverVoltageSize.ValueChanged += new System.EventHandler(this.dynamicFlowItem_Changed);
            this.numericOverVoltageSize.Enter += new System.EventHandler(this.alertControls_Enter);
            // 
            // numericUnderVoltageSize
            // 
            this.numericUnderVoltageSize.Location = new System.Drawing.Point(111, 257);
            this.numericUnderVoltageSize.Name = "numericUnderVoltageSize";
            this.numericUnderVoltageSize.Size = new System.Drawing.Size(57, 20);
            this.numericUnderVoltageSize.TabIndex = 16;
            this.numericUnderVoltageSize.ValueChanged += new System.EventHandler(this.dynamicFlowItem_Changed);
            this.numericUnderVoltageSize.Enter += new System.EventHandler(this.alertControls_Enter);
            // 
            // numericOverstressedTrans
            // 
            this.numericOverstressedTrans.Location = new System.Drawing.Point(243, 232);
            this.numericOverstressedTrans.Name = "numericOverstressedTrans";
            this.numericOverstressedTrans.Size = new System.Drawing.Size(57, 20);
            this.numericOverstressedTrans.TabIndex = 15;
            this.numericOverstressedTrans.ValueChanged += new System.EventHandler(this.dynamicFlowItem_Changed);
            this.numericOverstressedTrans.Enter += new System.EventHandler(this.alertControls_Enter);
            // 
            // numericOverVoltageTrans
            // 
            this.numericOverVoltageTrans.Location = new System.Drawing.Point(177, 232);
            this.numericOverVoltageTrans.Name = "numericOverVoltageTrans";
            this.numericOverVoltageTrans.Size = new System.Drawing.Size(57, 20);
            this.numericOverVoltageTrans.TabIndex = 14;
            this.numericOverVoltageTrans.ValueChanged += new System.EventHandler(this.dynamicFlowItem_Changed);
            this.numericOverVoltageTrans.Enter += new System.EventHandler(this.alertControls_Enter);
            // 
            // numericUnderVoltageTrans
            // 
            this.numericUnderVoltageTrans.Location = new System.Drawing.Point(111, 232);
            this.numericUnderVoltageTrans.Name = "numericUnderVoltageTrans";
            this.numericUnderVoltageTrans.Size = new System.Drawing.Size(57, 20);
            this.numericUnderVoltageTrans.TabIndex = 13;
            this.numericUnderVoltageTrans.ValueChanged += new System.EventHandler(this.dynamicFlowItem_Changed);
            this.numericUnderVoltageTrans.Enter += new System.EventHandler(this.alertControls_Enter);
            // 
            // dataGridViewAlerts
            // 
            this.dataGridViewAlerts.AllowUserToAddRows = false;
            this.dataGridViewAlerts.AllowUserToDeleteRows = false;
            this.dataGridViewAlerts.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataGridViewAlerts.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Raised;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle11.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle11.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewAlerts.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle11;
            this.dataGridViewAlerts.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewAlerts.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_Alerts_Name,
            this.Column_Alerts_UnderVoltage,
            this.Column_Alerts_OverVoltage,
            this.Column_Alerts_Overstressed,
            this.Column_Alerts_ZoomLevel});
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle12.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle12.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle12.Format = "N0";
            dataGridViewCellStyle12.NullValue = null;
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewAlerts.DefaultCellStyle = dataGridViewCellStyle12;
            this.dataGridViewAlerts.Location = new System.Drawing.Point(10, 17);
            this.dataGridViewAlerts.Name = "dataGridViewAlerts";
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle13.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle13.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle13.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewAlerts.RowHeadersDefaultCellStyle = dataGridViewCellStyle13;
            this.dataGridViewAlerts.RowHeadersVisible = false;
            this.dataGridViewAlerts.Size = new System.Drawing.Size(343, 182);
            this.dataGridViewAlerts.TabIndex = 6;
            this.dataGridViewAlerts.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewAlerts_CellValueChanged);
            this.dataGridViewAlerts.Enter += new System.EventHandler(this.alertControls_Enter);
            // 
            // Column_Alerts_Name
            // 
            this.Column_Alerts_Name.HeaderText = "Name";
            this.Column_Alerts_Name.Name = "Column_Alerts_Name";
            this.Column_Alerts_Name.ReadOnly = true;
            this.Column_Alerts_Name.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column_Alerts_Name.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column_Alerts_UnderVoltage
            // 
            this.Column_Alerts_UnderVoltage.HeaderText = "Under Voltage (%)";
            this.Column_Alerts_UnderVoltage.MaxInputLength = 3;
            this.Column_Alerts_UnderVoltage.Name = "Column_Alerts_UnderVoltage";
            this.Column_Alerts_UnderVoltage.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column_Alerts_UnderVoltage.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.Column_Alerts_UnderVoltage.Width = 63;
            // 
            // Column_Alerts_OverVoltage
            // 
            this.Column_Alerts_OverVoltage.HeaderText = "Over Voltage (%)";
            this.Column_Alerts_OverVoltage.MaxInputLength = 3;
            this.Column_Alerts_OverVoltage.Name = "Column_Alerts_OverVoltage";
            this.Column_Alerts_OverVoltage.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column_Alerts_OverVoltage.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.Column_Alerts_OverVoltage.Width = 63;
            // 
            // Column_Alerts_Overstressed
            // 
            this.Column_Alerts_Overstressed.HeaderText = "Over stressed (%)";
            this.Column_Alerts_Overstressed.MaxInputLength = 3;
            this.Column_Alerts_Overstressed.Name = "Column_Alerts_Overstressed";
            this.Column_Alerts_Overstressed.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column_Alerts_Overstressed.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.Column_Alerts_Overstressed.Width = 63;
            // 
            // Column_Alerts_ZoomLevel
            // 
            this.Column_Alerts_ZoomLevel.HeaderText = "Zoom";
            this.Column_Alerts_ZoomLevel.MaxInputLength = 2;
            this.Column_Alerts_ZoomLevel.Name = "Column_Alerts_ZoomLevel";
            this.Column_Alerts_ZoomLevel.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column_Alerts_ZoomLevel.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.Column_Alerts_ZoomLevel.Width = 50;
            // 
            // PageAlert
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelDynamicFlow);
            this.Name = "PageAlert";
            this.Size = new System.Drawing.Size(663, 548);
            this.panelDynamicFlow.ResumeLayout(false);
            this.groupBoxAlerts.ResumeLayout(false);
            this.groupBoxAlerts.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericOverstressedSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericOverVoltageSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUnderVoltageSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericOverstressedTrans)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericOverVoltageTrans)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUnderVoltageTrans)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewAlerts)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Label label8;
        private Label label7;
        private Label label6;
        private GroupBox groupBoxAlerts;
        private Syncfusion.Windows.Forms.ColorPickerButton colorPickerOverstressed;
        private Syncfusion.Windows.Forms.ColorPickerButton colorPickerOverVoltage;
        private Syncfusion.Windows.Forms.ColorPickerButton colorPickerUnderVoltage;
        private NumericUpDown numericOverstressedSize;
        private NumericUpDown numericOverVoltageSize;
        private NumericUpDown numericUnderVoltageSize;
        private NumericUpDown numericOverstressedTrans;
        private NumericUpDown numericOverVoltageTrans;
        private NumericUpDown numericUnderVoltageTrans;
        private  DataGridView dataGridViewAlerts;
        private DataGridViewTextBoxColumn Column_Alerts_Name;
        private DataGridViewTextBoxColumn Column_Alerts_UnderVoltage;
        private DataGridViewTextBoxColumn Column_Alerts_OverVoltage;
        private DataGridViewTextBoxColumn Column_Alerts_Overstressed;
        private DataGridViewTextBoxColumn Column_Alerts_ZoomLevel;
        private Panel panelDynamicFlow;
    }
}

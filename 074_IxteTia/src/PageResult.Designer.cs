namespace IxteTia
{
    using System.ComponentModel;

  using System.Drawing;
  using System.Windows.Forms;

  /// <summary>
  /// Page result.
  /// </summary>
  public partial class PageResult
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// GroupBox Result
    /// </summary>
    private GroupBox groupBoxResult;

    /// <summary>
    /// Button_Result_Apply
    /// </summary>
    private Button buttonResultApply;

    /// <summary>
    /// SuppressLaggingZeros CheckBox
    /// </summary>
    private CheckBox SuppressLaggingZerosCheckBox;

    /// <summary>
    /// HideZeroValues CheckBox
    /// </summary>
    private CheckBox HideZeroValuesCheckBox;

    /// <summary>
    /// DataGridView Result Precision
    /// </summary>
    private DataGridView dataGridViewResultPrecision;

    /// <summary>
    /// ListBox UnitList
    /// </summary>
    private ListBox UnitListBox;

    /// <summary>
    /// ListBox ResultParameterList
    /// </summary>
    private ListBox ResultParameterListBox;

    /// <summary>
    /// Label Result Precision
    /// </summary>
    private Label label57;

    /// <summary>
    /// Label Unit
    /// </summary>
    private Label label56;

    /// <summary>
    /// Label ResultParameter
    /// </summary>
    private Label label1;

    /// <summary>
    /// The use norritix deafult settings check box
    /// </summary>
    private CheckBox UseNORRITIXDeafultSettingsCheckBox;
    
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">
    /// True if managed resources should be disposed; otherwise, false.
    /// </param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (this.components != null))
      {
        this.components.Dispose();
      }

      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
      this.groupBoxResult = new System.Windows.Forms.GroupBox();
      this.buttonResultApply = new System.Windows.Forms.Button();
      this.SuppressLaggingZerosCheckBox = new System.Windows.Forms.CheckBox();
      this.HideZeroValuesCheckBox = new System.Windows.Forms.CheckBox();
      this.dataGridViewResultPrecision = new System.Windows.Forms.DataGridView();
      this.UnitListBox = new System.Windows.Forms.ListBox();
      this.ResultParameterListBox = new System.Windows.Forms.ListBox();
      this.label57 = new System.Windows.Forms.Label();
      this.label56 = new System.Windows.Forms.Label();
      this.label1 = new System.Windows.Forms.Label();
      this.UseNORRITIXDeafultSettingsCheckBox = new System.Windows.Forms.CheckBox();
            this.groupBoxResult.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewResultPrecision)).BeginInit();
            this.SuspendLayout();
      // 
      // groupBoxResult
      // 
      this.groupBoxResult.Controls.Add(this.UseNORRITIXDeafultSettingsCheckBox);
      this.groupBoxResult.Controls.Add(this.buttonResultApply);
      this.groupBoxResult.Controls.Add(this.SuppressLaggingZerosCheckBox);
      this.groupBoxResult.Controls.Add(this.HideZeroValuesCheckBox);
      this.groupBoxResult.Controls.Add(this.dataGridViewResultPrecision);
      this.groupBoxResult.Controls.Add(this.UnitListBox);
      this.groupBoxResult.Controls.Add(this.ResultParameterListBox);
      this.groupBoxResult.Controls.Add(this.label57);
      this.groupBoxResult.Controls.Add(this.label56);
      this.groupBoxResult.Controls.Add(this.label1);
      this.groupBoxResult.Location = new System.Drawing.Point(63, 34);
      this.groupBoxResult.Name = "groupBoxResult";
      this.groupBoxResult.Size = new System.Drawing.Size(537, 480);
      this.groupBoxResult.TabIndex = 2;
      this.groupBoxResult.TabStop = false;
      this.groupBoxResult.Text = "Display Format";
      // 
      // buttonResultApply
      // 
      this.buttonResultApply.Enabled = false;
      this.buttonResultApply.Location = new System.Drawing.Point(234, 386);
      this.buttonResultApply.Name = "buttonResultApply";
      this.buttonResultApply.Size = new System.Drawing.Size(75, 31);
      this.buttonResultApply.TabIndex = 8;
      this.buttonResultApply.Text = "Apply";
      this.buttonResultApply.UseVisualStyleBackColor = true;
      this.buttonResultApply.Visible = false;
      this.buttonResultApply.Click += new System.EventHandler(this.buttonResultApply_Click);
      // 
      // SuppressLaggingZerosCheckBox
      // 
      this.SuppressLaggingZerosCheckBox.AutoSize = true;
      this.SuppressLaggingZerosCheckBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.SuppressLaggingZerosCheckBox.Location = new System.Drawing.Point(278, 313);
      this.SuppressLaggingZerosCheckBox.Name = "SuppressLaggingZerosCheckBox";
      this.SuppressLaggingZerosCheckBox.Size = new System.Drawing.Size(135, 17);
      this.SuppressLaggingZerosCheckBox.TabIndex = 7;
      this.SuppressLaggingZerosCheckBox.Text = "Supress Lagging Zeros";
      this.SuppressLaggingZerosCheckBox.UseVisualStyleBackColor = true;
      this.SuppressLaggingZerosCheckBox.Enter += new System.EventHandler(this.SuppressLaggingZerosCheckBox_Enter);
      // 
      // HideZeroValuesCheckBox
      // 
      this.HideZeroValuesCheckBox.AutoSize = true;
      this.HideZeroValuesCheckBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.HideZeroValuesCheckBox.Location = new System.Drawing.Point(278, 280);
      this.HideZeroValuesCheckBox.Name = "HideZeroValuesCheckBox";
      this.HideZeroValuesCheckBox.Size = new System.Drawing.Size(108, 17);
      this.HideZeroValuesCheckBox.TabIndex = 6;
      this.HideZeroValuesCheckBox.Text = "Hide Zero Values";
      this.HideZeroValuesCheckBox.UseVisualStyleBackColor = true;
      this.HideZeroValuesCheckBox.Enter += new System.EventHandler(this.HideZeroValuesCheckBox_Enter);
      // 
      // dataGridViewResultPrecision
      // 
      this.dataGridViewResultPrecision.AllowUserToAddRows = false;
      this.dataGridViewResultPrecision.AllowUserToDeleteRows = false;
      this.dataGridViewResultPrecision.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.dataGridViewResultPrecision.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Raised;
      dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
      dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
      dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
      dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
      this.dataGridViewResultPrecision.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
      this.dataGridViewResultPrecision.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
      dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
      dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
      dataGridViewCellStyle2.Format = "N0";
      dataGridViewCellStyle2.NullValue = null;
      dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
      this.dataGridViewResultPrecision.DefaultCellStyle = dataGridViewCellStyle2;
      this.dataGridViewResultPrecision.Location = new System.Drawing.Point(275, 71);
      this.dataGridViewResultPrecision.Name = "dataGridViewResultPrecision";
      dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
      dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
      dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
      dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
      this.dataGridViewResultPrecision.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
      this.dataGridViewResultPrecision.RowHeadersVisible = false;
      this.dataGridViewResultPrecision.Size = new System.Drawing.Size(243, 183);
      this.dataGridViewResultPrecision.TabIndex = 5;
      this.dataGridViewResultPrecision.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewResultPrecision_CellValueChanged);
      // 
      // UnitListBox
      // 
      this.UnitListBox.FormattingEnabled = true;
      this.UnitListBox.Location = new System.Drawing.Point(197, 71);
      this.UnitListBox.Name = "UnitListBox";
      this.UnitListBox.Size = new System.Drawing.Size(60, 121);
      this.UnitListBox.TabIndex = 4;
      this.UnitListBox.SelectedIndexChanged += new System.EventHandler(this.UnitListBox_SelectedIndexChanged);
      // 
      // ResultParameterListBox
      // 
      this.ResultParameterListBox.FormattingEnabled = true;
      this.ResultParameterListBox.Location = new System.Drawing.Point(16, 71);
      this.ResultParameterListBox.Name = "ResultParameterListBox";
      this.ResultParameterListBox.Size = new System.Drawing.Size(161, 251);
      this.ResultParameterListBox.TabIndex = 3;
      this.ResultParameterListBox.SelectedIndexChanged += new System.EventHandler(this.ResultParameterListBox_SelectedIndexChanged);
      // 
      // label57
      // 
      this.label57.AutoSize = true;
      this.label57.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.label57.Location = new System.Drawing.Point(355, 48);
      this.label57.Name = "label57";
      this.label57.Size = new System.Drawing.Size(83, 13);
      this.label57.TabIndex = 2;
      this.label57.Text = "Result Precision";
      // 
      // label56
      // 
      this.label56.AutoSize = true;
      this.label56.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.label56.Location = new System.Drawing.Point(215, 45);
      this.label56.Name = "label56";
      this.label56.Size = new System.Drawing.Size(26, 13);
      this.label56.TabIndex = 1;
      this.label56.Text = "Unit";
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.label1.Location = new System.Drawing.Point(46, 43);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(88, 13);
      this.label1.TabIndex = 0;
      this.label1.Text = "Result Parameter";
      // 
      // UseNORRITIXDeafultSettingsCheckBox
      // 
      this.UseNORRITIXDeafultSettingsCheckBox.AutoSize = true;
      this.UseNORRITIXDeafultSettingsCheckBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.UseNORRITIXDeafultSettingsCheckBox.Location = new System.Drawing.Point(278, 345);
      this.UseNORRITIXDeafultSettingsCheckBox.Name = "UseNORRITIXDeafultSettingsCheckBox";
      this.UseNORRITIXDeafultSettingsCheckBox.Size = new System.Drawing.Size(164, 17);
      this.UseNORRITIXDeafultSettingsCheckBox.TabIndex = 9;
      this.UseNORRITIXDeafultSettingsCheckBox.Text = "Use \'NORRITIX (Default)\' Settings";
      this.UseNORRITIXDeafultSettingsCheckBox.UseVisualStyleBackColor = true;
      // 
      // PageResult
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.groupBoxResult);
      this.Name = "PageResult";
      this.Size = new System.Drawing.Size(663, 548);
            this.groupBoxResult.ResumeLayout(false);
            this.groupBoxResult.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewResultPrecision)).EndInit();
            this.ResumeLayout(false);
    }

    #endregion
  }
}

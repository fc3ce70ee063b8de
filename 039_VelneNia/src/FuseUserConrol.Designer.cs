namespace VelneNia
{
    partial class FuseUserConrol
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
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle1 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle2 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle4 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle5 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle1 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle2 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle8 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle9 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle10 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle11 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle3 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle4 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dgvFusePTW = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmbFunctionType = new System.Windows.Forms.ComboBox();
            this.pTWProtDevBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dataSet1 = new System.Data.DataSet();
            this.gridControlFuse = new Syncfusion.Windows.Forms.Grid.GridControl();
            this.gbEtapData = new System.Windows.Forms.GroupBox();
            this.gridControlFuseProp = new Syncfusion.Windows.Forms.Grid.GridControl();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFusePTW)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pTWProtDevBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlFuse)).BeginInit();
            this.gbEtapData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlFuseProp)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(97, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(54, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Function :";
            this.toolTip1.SetToolTip(this.label1, "Display selected PTW function");
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dgvFusePTW);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.cmbFunctionType);
            this.groupBox1.Location = new System.Drawing.Point(10, 10);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(851, 272);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "PTW Data";
            this.toolTip1.SetToolTip(this.groupBox1, "Display PTW Data for selected Function.");
            // 
            // dgvFusePTW
            // 
            this.dgvFusePTW.AllowUserToAddRows = false;
            this.dgvFusePTW.AllowUserToOrderColumns = true;
            this.dgvFusePTW.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvFusePTW.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvFusePTW.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1});
            this.dgvFusePTW.Location = new System.Drawing.Point(10, 47);
            this.dgvFusePTW.Margin = new System.Windows.Forms.Padding(2);
            this.dgvFusePTW.Name = "dgvFusePTW";
            this.dgvFusePTW.ReadOnly = true;
            this.dgvFusePTW.RowHeadersVisible = false;
            this.dgvFusePTW.RowTemplate.Height = 24;
            this.dgvFusePTW.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvFusePTW.Size = new System.Drawing.Size(804, 218);
            this.dgvFusePTW.TabIndex = 6;
            this.dgvFusePTW.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvFusePTW_ColumnHeaderMouseClick);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Column1";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Visible = false;
            // 
            // cmbFunctionType
            // 
            this.cmbFunctionType.FormattingEnabled = true;
            this.cmbFunctionType.Location = new System.Drawing.Point(170, 17);
            this.cmbFunctionType.Name = "cmbFunctionType";
            this.cmbFunctionType.Size = new System.Drawing.Size(121, 21);
            this.cmbFunctionType.TabIndex = 1;
            this.toolTip1.SetToolTip(this.cmbFunctionType, "Display selected PTW function");
            // 
            // pTWProtDevBindingSource
            // 
            this.pTWProtDevBindingSource.DataMember = "PTWProtDev";
            // 
            // dataSet1
            // 
            this.dataSet1.DataSetName = "NewDataSet";
            // 
            // gridControlFuse
            // 
            this.gridControlFuse.ActivateCurrentCellBehavior = Syncfusion.Windows.Forms.Grid.GridCellActivateAction.ClickOnCell;
            this.gridControlFuse.AllowSelection = ((Syncfusion.Windows.Forms.Grid.GridSelectionFlags)((Syncfusion.Windows.Forms.Grid.GridSelectionFlags.Row | Syncfusion.Windows.Forms.Grid.GridSelectionFlags.Shift)));
            gridBaseStyle1.Name = "Header";
            gridBaseStyle1.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridBaseStyle1.StyleInfo.Borders.Left = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridBaseStyle1.StyleInfo.Borders.Right = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridBaseStyle1.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridBaseStyle1.StyleInfo.CellType = "Header";
            gridBaseStyle1.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.ForwardDiagonal, System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(199)))), ((int)(((byte)(184)))))
            , System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216))))));
            gridBaseStyle1.StyleInfo.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridBaseStyle2.Name = "Standard";
            gridBaseStyle2.StyleInfo.Font.Facename = "Verdana";
            gridBaseStyle2.StyleInfo.Font.Size = 8.5F;
            gridBaseStyle2.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Window);
            gridBaseStyle4.Name = "Column Header";
            gridBaseStyle4.StyleInfo.BaseStyle = "Header";
            gridBaseStyle4.StyleInfo.Font.Bold = false;
            gridBaseStyle4.StyleInfo.Font.Facename = "Verdana";
            gridBaseStyle4.StyleInfo.Font.Italic = false;
            gridBaseStyle4.StyleInfo.Font.Size = 8.75F;
            gridBaseStyle4.StyleInfo.Font.Strikeout = false;
            gridBaseStyle4.StyleInfo.Font.Underline = false;
            gridBaseStyle4.StyleInfo.Font.Unit = System.Drawing.GraphicsUnit.Point;
            gridBaseStyle4.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridBaseStyle5.Name = "Row Header";
            gridBaseStyle5.StyleInfo.BaseStyle = "Header";
            gridBaseStyle5.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridBaseStyle5.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.BackwardDiagonal, System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(199)))), ((int)(((byte)(184)))))
            , System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216))))));
            this.gridControlFuse.BaseStylesMap.AddRange(new Syncfusion.Windows.Forms.Grid.GridBaseStyle[] {
            gridBaseStyle1,
            gridBaseStyle2,
            gridBaseStyle4,
            gridBaseStyle5});
            this.gridControlFuse.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.gridControlFuse.ColCount = 6;
            this.gridControlFuse.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 0),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 100),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 100),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(3, 150),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(4, 150),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(5, 150)});
            this.gridControlFuse.DefaultGridBorderStyle = Syncfusion.Windows.Forms.Grid.GridBorderStyle.Etched;
            this.gridControlFuse.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.gridControlFuse.ForeColor = System.Drawing.Color.MidnightBlue;
            this.gridControlFuse.GridOfficeScrollBars = Syncfusion.Windows.Forms.OfficeScrollBars.Default;
            this.gridControlFuse.GridVisualStyles = Syncfusion.Windows.Forms.GridVisualStyles.Office2007Blue;
            this.gridControlFuse.Location = new System.Drawing.Point(12, 20);
            this.gridControlFuse.Name = "gridControlFuse";
            this.gridControlFuse.NumberedColHeaders = false;
            this.gridControlFuse.NumberedRowHeaders = false;
            this.gridControlFuse.Office2007ScrollBars = true;
            this.gridControlFuse.Properties.BackgroundColor = System.Drawing.SystemColors.Window;
            this.gridControlFuse.Properties.GridLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.gridControlFuse.Properties.MarkColHeader = false;
            this.gridControlFuse.Properties.MarkRowHeader = false;
            gridRangeStyle1.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Table();
            gridRangeStyle1.StyleInfo.Font.Bold = false;
            gridRangeStyle1.StyleInfo.Font.Facename = "Verdana";
            gridRangeStyle1.StyleInfo.Font.Italic = false;
            gridRangeStyle1.StyleInfo.Font.Size = 8.25F;
            gridRangeStyle1.StyleInfo.Font.Strikeout = false;
            gridRangeStyle1.StyleInfo.Font.Underline = false;
            gridRangeStyle1.StyleInfo.Font.Unit = System.Drawing.GraphicsUnit.Point;
            gridRangeStyle2.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(2);
            gridRangeStyle2.StyleInfo.Font.Bold = false;
            gridRangeStyle2.StyleInfo.Font.Facename = "Microsoft Sans Serif";
            gridRangeStyle2.StyleInfo.Font.Italic = false;
            gridRangeStyle2.StyleInfo.Font.Size = 8.25F;
            gridRangeStyle2.StyleInfo.Font.Strikeout = false;
            gridRangeStyle2.StyleInfo.Font.Underline = false;
            gridRangeStyle2.StyleInfo.Font.Unit = System.Drawing.GraphicsUnit.Point;
            this.gridControlFuse.RangeStyles.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeStyle[] {
            gridRangeStyle1,
            gridRangeStyle2});
            this.gridControlFuse.RefreshCurrentCellBehavior = Syncfusion.Windows.Forms.Grid.GridRefreshCurrentCellBehavior.ReadFromCells;
            this.gridControlFuse.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.gridControlFuse.RowCount = 3;
            this.gridControlFuse.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 0),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(1, 25)});
            this.gridControlFuse.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.IncludeValues;
            this.gridControlFuse.ShowCurrentCellBorderBehavior = Syncfusion.Windows.Forms.Grid.GridShowCurrentCellBorder.VisibleWhenGridFocused;
            this.gridControlFuse.Size = new System.Drawing.Size(796, 80);
            this.gridControlFuse.SmartSizeBox = false;
            this.gridControlFuse.TabIndex = 48;
            this.gridControlFuse.Text = "Fuse";
            this.gridControlFuse.ThemesEnabled = true;
            this.gridControlFuse.CurrentCellCloseDropDown += new Syncfusion.Windows.Forms.PopupClosedEventHandler(this.gridControlFuse_CurrentCellCloseDropDown_1);
            // 
            // gbEtapData
            // 
            this.gbEtapData.Controls.Add(this.gridControlFuseProp);
            this.gbEtapData.Controls.Add(this.gridControlFuse);
            this.gbEtapData.Location = new System.Drawing.Point(10, 290);
            this.gbEtapData.Name = "gbEtapData";
            this.gbEtapData.Padding = new System.Windows.Forms.Padding(2);
            this.gbEtapData.Size = new System.Drawing.Size(851, 272);
            this.gbEtapData.TabIndex = 4;
            this.gbEtapData.TabStop = false;
            this.gbEtapData.Text = "ETAP Data";
            this.toolTip1.SetToolTip(this.gbEtapData, "Etap Auto –mapped data that also allows user to change fields.");
            // 
            // gridControlFuseProp
            // 
            this.gridControlFuseProp.ActivateCurrentCellBehavior = Syncfusion.Windows.Forms.Grid.GridCellActivateAction.ClickOnCell;
            this.gridControlFuseProp.AllowSelection = ((Syncfusion.Windows.Forms.Grid.GridSelectionFlags)((Syncfusion.Windows.Forms.Grid.GridSelectionFlags.Row | Syncfusion.Windows.Forms.Grid.GridSelectionFlags.Shift)));
            gridBaseStyle8.Name = "Header";
            gridBaseStyle8.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridBaseStyle8.StyleInfo.Borders.Left = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridBaseStyle8.StyleInfo.Borders.Right = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridBaseStyle8.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridBaseStyle8.StyleInfo.CellType = "Header";
            gridBaseStyle8.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.ForwardDiagonal, System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(199)))), ((int)(((byte)(184)))))
                , System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216))))));
            gridBaseStyle8.StyleInfo.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridBaseStyle9.Name = "Standard";
            gridBaseStyle9.StyleInfo.Font.Facename = "Verdana";
            gridBaseStyle9.StyleInfo.Font.Size = 8.5F;
            gridBaseStyle9.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Window);
            gridBaseStyle10.Name = "Column Header";
            gridBaseStyle10.StyleInfo.BaseStyle = "Header";
            gridBaseStyle10.StyleInfo.Font.Bold = false;
            gridBaseStyle10.StyleInfo.Font.Facename = "Verdana";
            gridBaseStyle10.StyleInfo.Font.Italic = false;
            gridBaseStyle10.StyleInfo.Font.Size = 8.75F;
            gridBaseStyle10.StyleInfo.Font.Strikeout = false;
            gridBaseStyle10.StyleInfo.Font.Underline = false;
            gridBaseStyle10.StyleInfo.Font.Unit = System.Drawing.GraphicsUnit.Point;
            gridBaseStyle10.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridBaseStyle11.Name = "Row Header";
            gridBaseStyle11.StyleInfo.BaseStyle = "Header";
            gridBaseStyle11.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridBaseStyle11.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.BackwardDiagonal, System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(199)))), ((int)(((byte)(184)))))
                , System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216))))));
            this.gridControlFuseProp.BaseStylesMap.AddRange(new Syncfusion.Windows.Forms.Grid.GridBaseStyle[] {
            gridBaseStyle8,
            gridBaseStyle9,
            gridBaseStyle10,
            gridBaseStyle11});
            this.gridControlFuseProp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.gridControlFuseProp.ColCount = 3;
            this.gridControlFuseProp.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 0),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 20),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 150),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(3, 150)});
            this.gridControlFuseProp.DefaultGridBorderStyle = Syncfusion.Windows.Forms.Grid.GridBorderStyle.Etched;
            this.gridControlFuseProp.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.gridControlFuseProp.ForeColor = System.Drawing.Color.MidnightBlue;
            this.gridControlFuseProp.GridOfficeScrollBars = Syncfusion.Windows.Forms.OfficeScrollBars.Default;
            this.gridControlFuseProp.GridVisualStyles = Syncfusion.Windows.Forms.GridVisualStyles.Office2007Blue;
            this.gridControlFuseProp.Location = new System.Drawing.Point(12, 80);
            this.gridControlFuseProp.Name = "gridControlFuseProp";
            this.gridControlFuseProp.NumberedColHeaders = false;
            this.gridControlFuseProp.NumberedRowHeaders = false;
            this.gridControlFuseProp.Office2007ScrollBars = true;
            this.gridControlFuseProp.Properties.BackgroundColor = System.Drawing.SystemColors.Window;
            this.gridControlFuseProp.Properties.GridLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.gridControlFuseProp.Properties.MarkColHeader = false;
            this.gridControlFuseProp.Properties.MarkRowHeader = false;
            gridRangeStyle3.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Table();
            gridRangeStyle3.StyleInfo.Font.Bold = false;
            gridRangeStyle3.StyleInfo.Font.Facename = "Verdana";
            gridRangeStyle3.StyleInfo.Font.Italic = false;
            gridRangeStyle3.StyleInfo.Font.Size = 8.25F;
            gridRangeStyle3.StyleInfo.Font.Strikeout = false;
            gridRangeStyle3.StyleInfo.Font.Underline = false;
            gridRangeStyle3.StyleInfo.Font.Unit = System.Drawing.GraphicsUnit.Point;
            gridRangeStyle4.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(2);
            gridRangeStyle4.StyleInfo.Font.Bold = false;
            gridRangeStyle4.StyleInfo.Font.Facename = "Microsoft Sans Serif";
            gridRangeStyle4.StyleInfo.Font.Italic = false;
            gridRangeStyle4.StyleInfo.Font.Size = 8.25F;
            gridRangeStyle4.StyleInfo.Font.Strikeout = false;
            gridRangeStyle4.StyleInfo.Font.Underline = false;
            gridRangeStyle4.StyleInfo.Font.Unit = System.Drawing.GraphicsUnit.Point;
            this.gridControlFuseProp.RangeStyles.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeStyle[] {
            gridRangeStyle3,
            gridRangeStyle4});
            this.gridControlFuseProp.RefreshCurrentCellBehavior = Syncfusion.Windows.Forms.Grid.GridRefreshCurrentCellBehavior.ReadFromCells;
            this.gridControlFuseProp.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.gridControlFuseProp.RowCount = 8;
            this.gridControlFuseProp.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 0),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(1, 25)});
            this.gridControlFuseProp.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.IncludeValues;
            this.gridControlFuseProp.ShowCurrentCellBorderBehavior = Syncfusion.Windows.Forms.Grid.GridShowCurrentCellBorder.VisibleWhenGridFocused;
            this.gridControlFuseProp.Size = new System.Drawing.Size(796, 148);
            this.gridControlFuseProp.SmartSizeBox = false;
            this.gridControlFuseProp.TabIndex = 49;
            this.gridControlFuseProp.Tag = "LVCBSettings";
            this.gridControlFuseProp.Text = "LVCB Setting";
            this.gridControlFuseProp.ThemesEnabled = true;
            this.gridControlFuseProp.CurrentCellCloseDropDown += new Syncfusion.Windows.Forms.PopupClosedEventHandler(this.gridControlFuseProp_CurrentCellCloseDropDown);
            this.gridControlFuseProp.CurrentCellValidateString += new Syncfusion.Windows.Forms.Grid.GridCurrentCellValidateStringEventHandler(this.gridControlFuseProp_CurrentCellValidateString);
            // 
            // FuseUserConrol
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbEtapData);
            this.Controls.Add(this.groupBox1);
            this.Name = "FuseUserConrol";
            this.Size = new System.Drawing.Size(875, 639);
            this.Load += new System.EventHandler(this.FuseUserConrol_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFusePTW)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pTWProtDevBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlFuse)).EndInit();
            this.gbEtapData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlFuseProp)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        public System.Windows.Forms.GroupBox groupBox1;
        public System.Windows.Forms.Label label1;
        public System.Windows.Forms.DataGridView dgvFusePTW;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        public System.Windows.Forms.ComboBox cmbFunctionType;
        private System.Windows.Forms.BindingSource pTWProtDevBindingSource;
        private System.Data.DataSet dataSet1;
        private Syncfusion.Windows.Forms.Grid.GridControl gridControlFuse;
        private System.Windows.Forms.GroupBox gbEtapData;
        private Syncfusion.Windows.Forms.Grid.GridControl gridControlFuseProp;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}

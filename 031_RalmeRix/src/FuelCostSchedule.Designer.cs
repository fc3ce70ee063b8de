namespace RalmeRix
{
    partial class FuelCostSchedule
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FuelCostSchedule));
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle1 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle2 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle3 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle4 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle5 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle6 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle7 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle8 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle9 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle10 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle11 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle12 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle13 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle1 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            this.imageListStatus = new System.Windows.Forms.ImageList(this.components);
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelDateTime = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelCost = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonNew = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonReports = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonCopy = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonPaste = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDelete = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonActivate = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonCancel = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonLock = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonExport = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonFilter = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonHelp = new System.Windows.Forms.ToolStripButton();
            this.toolStripSelection = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripComboBoxArea = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripLabelAreaNum = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripComboBoxGenerator = new System.Windows.Forms.ToolStripComboBox();
            this.gridControlFuel = new Syncfusion.Windows.Forms.Grid.GridControl();
            this.contextMenuFuel = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.newSchedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.activateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cancelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lockedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.timerQuarterHour = new System.Windows.Forms.Timer(this.components);
            this.statusStrip1.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.toolStripSelection.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlFuel)).BeginInit();
            this.contextMenuFuel.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageListStatus
            // 
            this.imageListStatus.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListStatus.ImageStream")));
            this.imageListStatus.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListStatus.Images.SetKeyName(0, "FlagToday.bmp");
            this.imageListStatus.Images.SetKeyName(1, "FlagTomorrow.bmp");
            this.imageListStatus.Images.SetKeyName(2, "FlagThisWeek.bmp");
            this.imageListStatus.Images.SetKeyName(3, "FlagNextWeek.bmp");
            this.imageListStatus.Images.SetKeyName(4, "FlagNextWeek.bmp");
            this.imageListStatus.Images.SetKeyName(5, "Complete.bmp");
            this.imageListStatus.Images.SetKeyName(6, "PartiallyComplete.bmp");
            this.imageListStatus.Images.SetKeyName(7, "Expired.bmp");
            this.imageListStatus.Images.SetKeyName(8, "Canceled.bmp");
            this.imageListStatus.Images.SetKeyName(9, "New.bmp");
            this.imageListStatus.Images.SetKeyName(10, "Locked.bmp");
            this.imageListStatus.Images.SetKeyName(11, "Unlocked.bmp");
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelDateTime,
            this.toolStripStatusLabelCost});
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.Name = "statusStrip1";
            // 
            // toolStripStatusLabelDateTime
            // 
            this.toolStripStatusLabelDateTime.Name = "toolStripStatusLabelDateTime";
            resources.ApplyResources(this.toolStripStatusLabelDateTime, "toolStripStatusLabelDateTime");
            this.toolStripStatusLabelDateTime.Spring = true;
            // 
            // toolStripStatusLabelCost
            // 
            this.toolStripStatusLabelCost.Name = "toolStripStatusLabelCost";
            resources.ApplyResources(this.toolStripStatusLabelCost, "toolStripStatusLabelCost");
            this.toolStripStatusLabelCost.Spring = true;
            // 
            // toolStrip
            // 
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonNew,
            this.toolStripButtonReports,
            this.toolStripSeparator1,
            this.toolStripButtonCopy,
            this.toolStripButtonPaste,
            this.toolStripButtonDelete,
            this.toolStripSeparator2,
            this.toolStripButtonActivate,
            this.toolStripButtonCancel,
            this.toolStripButtonLock,
            this.toolStripSeparator3,
            this.toolStripButtonExport,
            this.toolStripSeparator6,
            this.toolStripButtonFilter,
            this.toolStripSeparator5,
            this.toolStripButtonHelp});
            resources.ApplyResources(this.toolStrip, "toolStrip");
            this.toolStrip.Name = "toolStrip";
            // 
            // toolStripButtonNew
            // 
            this.toolStripButtonNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonNew, "toolStripButtonNew");
            this.toolStripButtonNew.Name = "toolStripButtonNew";
            this.toolStripButtonNew.Click += new System.EventHandler(this.toolStripButtonNew_Click);
            // 
            // toolStripButtonReports
            // 
            this.toolStripButtonReports.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonReports, "toolStripButtonReports");
            this.toolStripButtonReports.Name = "toolStripButtonReports";
            this.toolStripButtonReports.Click += new System.EventHandler(this.toolStripButtonReports_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // toolStripButtonCopy
            // 
            this.toolStripButtonCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonCopy, "toolStripButtonCopy");
            this.toolStripButtonCopy.Name = "toolStripButtonCopy";
            this.toolStripButtonCopy.Click += new System.EventHandler(this.toolStripButtonCopy_Click);
            // 
            // toolStripButtonPaste
            // 
            this.toolStripButtonPaste.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonPaste, "toolStripButtonPaste");
            this.toolStripButtonPaste.Name = "toolStripButtonPaste";
            this.toolStripButtonPaste.Click += new System.EventHandler(this.toolStripButtonPaste_Click);
            // 
            // toolStripButtonDelete
            // 
            this.toolStripButtonDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonDelete, "toolStripButtonDelete");
            this.toolStripButtonDelete.Name = "toolStripButtonDelete";
            this.toolStripButtonDelete.Click += new System.EventHandler(this.toolStripButtonDelete_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // toolStripButtonActivate
            // 
            this.toolStripButtonActivate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonActivate, "toolStripButtonActivate");
            this.toolStripButtonActivate.Name = "toolStripButtonActivate";
            this.toolStripButtonActivate.Click += new System.EventHandler(this.toolStripButtonActivate_Click);
            // 
            // toolStripButtonCancel
            // 
            this.toolStripButtonCancel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonCancel, "toolStripButtonCancel");
            this.toolStripButtonCancel.Name = "toolStripButtonCancel";
            this.toolStripButtonCancel.Click += new System.EventHandler(this.toolStripButtonCancel_Click);
            // 
            // toolStripButtonLock
            // 
            this.toolStripButtonLock.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonLock, "toolStripButtonLock");
            this.toolStripButtonLock.Name = "toolStripButtonLock";
            this.toolStripButtonLock.Click += new System.EventHandler(this.toolStripButtonLock_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // toolStripButtonExport
            // 
            this.toolStripButtonExport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonExport, "toolStripButtonExport");
            this.toolStripButtonExport.Name = "toolStripButtonExport";
            this.toolStripButtonExport.Click += new System.EventHandler(this.toolStripButtonExport_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            // 
            // toolStripButtonFilter
            // 
            this.toolStripButtonFilter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonFilter, "toolStripButtonFilter");
            this.toolStripButtonFilter.Name = "toolStripButtonFilter";
            this.toolStripButtonFilter.Click += new System.EventHandler(this.toolStripButtonFilter_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            // 
            // toolStripButtonHelp
            // 
            this.toolStripButtonHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonHelp, "toolStripButtonHelp");
            this.toolStripButtonHelp.Name = "toolStripButtonHelp";
            this.toolStripButtonHelp.Click += new System.EventHandler(this.toolStripButtonHelp_Click);
            // 
            // toolStripSelection
            // 
            this.toolStripSelection.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripSelection.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.toolStripComboBoxArea,
            this.toolStripLabelAreaNum,
            this.toolStripLabel2,
            this.toolStripComboBoxGenerator});
            resources.ApplyResources(this.toolStripSelection, "toolStripSelection");
            this.toolStripSelection.Name = "toolStripSelection";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            resources.ApplyResources(this.toolStripLabel1, "toolStripLabel1");
            // 
            // toolStripComboBoxArea
            // 
            this.toolStripComboBoxArea.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolStripComboBoxArea.Name = "toolStripComboBoxArea";
            resources.ApplyResources(this.toolStripComboBoxArea, "toolStripComboBoxArea");
            this.toolStripComboBoxArea.SelectedIndexChanged += new System.EventHandler(this.toolStripComboBoxArea_SelectedIndexChanged);
            // 
            // toolStripLabelAreaNum
            // 
            this.toolStripLabelAreaNum.Name = "toolStripLabelAreaNum";
            resources.ApplyResources(this.toolStripLabelAreaNum, "toolStripLabelAreaNum");
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Margin = new System.Windows.Forms.Padding(10, 1, 0, 2);
            this.toolStripLabel2.Name = "toolStripLabel2";
            resources.ApplyResources(this.toolStripLabel2, "toolStripLabel2");
            // 
            // toolStripComboBoxGenerator
            // 
            this.toolStripComboBoxGenerator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolStripComboBoxGenerator.Name = "toolStripComboBoxGenerator";
            resources.ApplyResources(this.toolStripComboBoxGenerator, "toolStripComboBoxGenerator");
            this.toolStripComboBoxGenerator.SelectedIndexChanged += new System.EventHandler(this.toolStripComboBoxGenerator_SelectedIndexChanged);
            // 
            // gridControlFuel
            // 
            this.gridControlFuel.AllowSelection = ((Syncfusion.Windows.Forms.Grid.GridSelectionFlags)((((((Syncfusion.Windows.Forms.Grid.GridSelectionFlags.Row | Syncfusion.Windows.Forms.Grid.GridSelectionFlags.Table)
                        | Syncfusion.Windows.Forms.Grid.GridSelectionFlags.Multiple)
                        | Syncfusion.Windows.Forms.Grid.GridSelectionFlags.Shift)
                        | Syncfusion.Windows.Forms.Grid.GridSelectionFlags.Keyboard)
                        | Syncfusion.Windows.Forms.Grid.GridSelectionFlags.AlphaBlend)));
            gridBaseStyle1.Name = "ItsDropDownStyle";
            gridBaseStyle1.StyleInfo.CellType = "ComboBox";
            gridBaseStyle1.StyleInfo.DropDownStyle = ((Syncfusion.Windows.Forms.Grid.GridDropDownStyle)(3));
            gridBaseStyle1.StyleInfo.ShowButtons = ((Syncfusion.Windows.Forms.Grid.GridShowButtons)(4));
            gridBaseStyle1.StyleInfo.WrapText = false;
            gridBaseStyle2.Name = "ItsStaticStyle";
            gridBaseStyle2.StyleInfo.CellType = "Static";
            gridBaseStyle3.Name = "ItsScheduleIDStyle";
            gridBaseStyle3.StyleInfo.MaxLength = 50;
            gridBaseStyle4.Name = "ItsReadonly";
            gridBaseStyle4.StyleInfo.Clickable = false;
            gridBaseStyle4.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.WhiteSmoke);
            gridBaseStyle5.Name = "ItsRampStyle";
            gridBaseStyle5.StyleInfo.CellType = "NumericUpDown";
            gridBaseStyle5.StyleInfo.CellValueType = typeof(int);
            gridBaseStyle5.StyleInfo.NumericUpDown.Maximum = 10080;
            gridBaseStyle5.StyleInfo.NumericUpDown.StartValue = 10;
            gridBaseStyle5.StyleInfo.ShowButtons = ((Syncfusion.Windows.Forms.Grid.GridShowButtons)(4));
            gridBaseStyle6.Name = "Column Header";
            gridBaseStyle6.StyleInfo.BaseStyle = "Header";
            gridBaseStyle6.StyleInfo.HorizontalAlignment = ((Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment)(2));
            gridBaseStyle7.Name = "ItsDateTimeStyle";
            gridBaseStyle7.StyleInfo.CellType = "DateTimePicker";
            gridBaseStyle7.StyleInfo.CellValueType = typeof(System.DateTime);
            gridBaseStyle7.StyleInfo.Format = "";
            gridBaseStyle7.StyleInfo.ShowButtons = ((Syncfusion.Windows.Forms.Grid.GridShowButtons)(4));
            gridBaseStyle8.Name = "ItsNumberStyle";
            gridBaseStyle8.StyleInfo.CellType = "Currency";
            gridBaseStyle8.StyleInfo.CellValueType = typeof(float);
            gridBaseStyle8.StyleInfo.CurrencyEdit.CurrencySymbol = resources.GetString("resource.CurrencySymbol");
            gridBaseStyle8.StyleInfo.CurrencyEdit.UseCultureInfo = false;
            gridBaseStyle8.StyleInfo.Format = "";
            gridBaseStyle8.StyleInfo.ShowButtons = ((Syncfusion.Windows.Forms.Grid.GridShowButtons)(4));
            gridBaseStyle8.StyleInfo.Text = "";
            gridBaseStyle9.Name = "Row Header";
            gridBaseStyle9.StyleInfo.BaseStyle = "Header";
            gridBaseStyle9.StyleInfo.HorizontalAlignment = ((Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment)(0));
            gridBaseStyle9.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(((Syncfusion.Drawing.GradientStyle)(3)), System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(199)))), ((int)(((byte)(184))))), System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216))))));
            gridBaseStyle10.Name = "ItsStatusStyle";
            gridBaseStyle10.StyleInfo.CellType = "Image";
            gridBaseStyle10.StyleInfo.ImageIndex = -1;
            gridBaseStyle10.StyleInfo.ImageList = this.imageListStatus;
            gridBaseStyle10.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.GradientActiveCaption);
            gridBaseStyle11.Name = "ItsComboBoxStyle";
            gridBaseStyle11.StyleInfo.CellType = "ComboBox";
            gridBaseStyle11.StyleInfo.DropDownStyle = ((Syncfusion.Windows.Forms.Grid.GridDropDownStyle)(0));
            gridBaseStyle11.StyleInfo.ShowButtons = ((Syncfusion.Windows.Forms.Grid.GridShowButtons)(4));
            gridBaseStyle12.Name = "Header";
            gridBaseStyle12.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(((Syncfusion.Windows.Forms.Grid.GridBorderStyle)(1)));
            gridBaseStyle12.StyleInfo.Borders.Left = new Syncfusion.Windows.Forms.Grid.GridBorder(((Syncfusion.Windows.Forms.Grid.GridBorderStyle)(1)));
            gridBaseStyle12.StyleInfo.Borders.Right = new Syncfusion.Windows.Forms.Grid.GridBorder(((Syncfusion.Windows.Forms.Grid.GridBorderStyle)(1)));
            gridBaseStyle12.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(((Syncfusion.Windows.Forms.Grid.GridBorderStyle)(1)));
            gridBaseStyle12.StyleInfo.CellType = "Header";
            gridBaseStyle12.StyleInfo.Enabled = false;
            gridBaseStyle12.StyleInfo.Font.Bold = true;
            gridBaseStyle12.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(((Syncfusion.Drawing.GradientStyle)(4)), System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(199)))), ((int)(((byte)(184))))), System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216))))));
            gridBaseStyle12.StyleInfo.VerticalAlignment = ((Syncfusion.Windows.Forms.Grid.GridVerticalAlignment)(1));
            gridBaseStyle13.Name = "Standard";
            gridBaseStyle13.StyleInfo.Font.Facename = "Tahoma";
            gridBaseStyle13.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Window);
            this.gridControlFuel.BaseStylesMap.AddRange(new Syncfusion.Windows.Forms.Grid.GridBaseStyle[] {
            gridBaseStyle1,
            gridBaseStyle2,
            gridBaseStyle3,
            gridBaseStyle4,
            gridBaseStyle5,
            gridBaseStyle6,
            gridBaseStyle7,
            gridBaseStyle8,
            gridBaseStyle9,
            gridBaseStyle10,
            gridBaseStyle11,
            gridBaseStyle12,
            gridBaseStyle13});
            this.gridControlFuel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.gridControlFuel.ClickedOnDisabledCellBehavior = ((Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior)(2));
            this.gridControlFuel.ColCount = 7;
            this.gridControlFuel.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 16),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 16),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(3, 120),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(4, 120),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(5, 120),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(6, 80),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(7, 120)});
            this.gridControlFuel.ContextMenuStrip = this.contextMenuFuel;
            resources.ApplyResources(this.gridControlFuel, "gridControlFuel");
            this.gridControlFuel.EnableIntelliMouse = true;
            this.gridControlFuel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gridControlFuel.ListBoxSelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.gridControlFuel.Name = "gridControlFuel";
            this.gridControlFuel.NumberedColHeaders = false;
            this.gridControlFuel.Properties.RowHeaders = false;
            gridRangeStyle1.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Row(0);
            gridRangeStyle1.StyleInfo.CellType = "Header";
            gridRangeStyle1.StyleInfo.Enabled = false;
            this.gridControlFuel.RangeStyles.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeStyle[] {
            gridRangeStyle1});
            this.gridControlFuel.ResizeRowsBehavior = ((Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior)(0));
            this.gridControlFuel.RowCount = 0;
            this.gridControlFuel.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 42)});
            this.gridControlFuel.SerializeCellsBehavior = ((Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior)(2));
            this.gridControlFuel.SmartSizeBox = false;
            this.gridControlFuel.UseRightToLeftCompatibleTextBox = true;
            this.gridControlFuel.Leave += new System.EventHandler(this.gridControlFuel_Leave);
            this.gridControlFuel.SelectionChanged += new Syncfusion.Windows.Forms.Grid.GridSelectionChangedEventHandler(this.gridControlFuel_SelectionChanged);
            this.gridControlFuel.CellsChanged += new Syncfusion.Windows.Forms.Grid.GridCellsChangedEventHandler(this.gridControlFuel_CellsChanged);
            this.gridControlFuel.CellClick += new Syncfusion.Windows.Forms.Grid.GridCellClickEventHandler(this.HandleAClick);
            this.gridControlFuel.CurrentCellActivating += new Syncfusion.Windows.Forms.Grid.GridCurrentCellActivatingEventHandler(this.gridControlFuel_CurrentCellActivating);
            this.gridControlFuel.Enter += new System.EventHandler(this.gridControlFuel_Enter);
            this.gridControlFuel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridControlFuel_KeyDown);
            // 
            // contextMenuFuel
            // 
            this.contextMenuFuel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newSchedToolStripMenuItem,
            this.toolStripSeparator8,
            this.copyToolStripMenuItem,
            this.pasteToolStripMenuItem,
            this.deleteToolStripMenuItem,
            this.toolStripSeparator7,
            this.activateToolStripMenuItem,
            this.cancelToolStripMenuItem,
            this.lockedToolStripMenuItem});
            this.contextMenuFuel.Name = "contextMenuBase";
            this.contextMenuFuel.ShowImageMargin = false;
            resources.ApplyResources(this.contextMenuFuel, "contextMenuFuel");
            // 
            // newSchedToolStripMenuItem
            // 
            this.newSchedToolStripMenuItem.Name = "newSchedToolStripMenuItem";
            resources.ApplyResources(this.newSchedToolStripMenuItem, "newSchedToolStripMenuItem");
            this.newSchedToolStripMenuItem.Click += new System.EventHandler(this.toolStripButtonNew_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            resources.ApplyResources(this.toolStripSeparator8, "toolStripSeparator8");
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            resources.ApplyResources(this.copyToolStripMenuItem, "copyToolStripMenuItem");
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.toolStripButtonCopy_Click);
            // 
            // pasteToolStripMenuItem
            // 
            this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
            resources.ApplyResources(this.pasteToolStripMenuItem, "pasteToolStripMenuItem");
            this.pasteToolStripMenuItem.Click += new System.EventHandler(this.toolStripButtonPaste_Click);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            resources.ApplyResources(this.deleteToolStripMenuItem, "deleteToolStripMenuItem");
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.toolStripButtonDelete_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
            // 
            // activateToolStripMenuItem
            // 
            this.activateToolStripMenuItem.Name = "activateToolStripMenuItem";
            resources.ApplyResources(this.activateToolStripMenuItem, "activateToolStripMenuItem");
            this.activateToolStripMenuItem.Click += new System.EventHandler(this.toolStripButtonActivate_Click);
            // 
            // cancelToolStripMenuItem
            // 
            this.cancelToolStripMenuItem.Name = "cancelToolStripMenuItem";
            resources.ApplyResources(this.cancelToolStripMenuItem, "cancelToolStripMenuItem");
            this.cancelToolStripMenuItem.Click += new System.EventHandler(this.toolStripButtonCancel_Click);
            // 
            // lockedToolStripMenuItem
            // 
            this.lockedToolStripMenuItem.Name = "lockedToolStripMenuItem";
            resources.ApplyResources(this.lockedToolStripMenuItem, "lockedToolStripMenuItem");
            this.lockedToolStripMenuItem.Click += new System.EventHandler(this.toolStripButtonLock_Click);
            // 
            // timerQuarterHour
            // 
            this.timerQuarterHour.Enabled = true;
            this.timerQuarterHour.Tick += new System.EventHandler(this.timerQuarterHour_Tick);
            // 
            // FuelCostSchedule
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControlFuel);
            this.Controls.Add(this.toolStripSelection);
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.statusStrip1);
            this.Name = "FuelCostSchedule";
            this.ShowInTaskbar = false;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FuelCostSchedule_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FuelCostSchedule_FormClosing);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.toolStripSelection.ResumeLayout(false);
            this.toolStripSelection.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlFuel)).EndInit();
            this.contextMenuFuel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton toolStripButtonNew;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripButtonCopy;
        private System.Windows.Forms.ToolStripButton toolStripButtonPaste;
        private System.Windows.Forms.ToolStripButton toolStripButtonDelete;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton toolStripButtonActivate;
        private System.Windows.Forms.ToolStripButton toolStripButtonCancel;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton toolStripButtonExport;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton toolStripButtonHelp;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStrip toolStripSelection;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBoxArea;
        private System.Windows.Forms.ToolStripLabel toolStripLabelAreaNum;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBoxGenerator;
        private Syncfusion.Windows.Forms.Grid.GridControl gridControlFuel;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelDateTime;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelCost;
        private System.Windows.Forms.ToolStripButton toolStripButtonLock;
        private System.Windows.Forms.Timer timerQuarterHour;
        private System.Windows.Forms.ImageList imageListStatus;
        private System.Windows.Forms.ContextMenuStrip contextMenuFuel;
        private System.Windows.Forms.ToolStripMenuItem newSchedToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pasteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem activateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cancelToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem lockedToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton toolStripButtonFilter;
        private System.Windows.Forms.ToolStripButton toolStripButtonReports;
    }
}

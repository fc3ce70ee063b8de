namespace RalmeRix
{
    partial class TransactionSchedule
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TransactionSchedule));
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
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle14 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle15 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle16 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle17 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle18 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle19 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle20 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle21 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle22 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle23 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle24 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle25 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle26 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle27 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle28 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            this.imageListStatus = new System.Windows.Forms.ImageList(this.components);
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.gridControlBase = new Syncfusion.Windows.Forms.Grid.GridControl();
            this.contextMenuBase = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.newSchedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.activateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cancelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lockedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gridControlOther = new Syncfusion.Windows.Forms.Grid.GridControl();
            this.groupBoxPMax = new System.Windows.Forms.GroupBox();
            this.doubleTextBoxScheduledMW = new Syncfusion.Windows.Forms.Tools.DoubleTextBox();
            this.doubleTextBoxUserMW = new Syncfusion.Windows.Forms.Tools.DoubleTextBox();
            this.doubleTextBoxUserPercent = new Syncfusion.Windows.Forms.Tools.DoubleTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.radioButtonUserMW = new System.Windows.Forms.RadioButton();
            this.radioButtonUserPercent = new System.Windows.Forms.RadioButton();
            this.radioButtonNet = new System.Windows.Forms.RadioButton();
            this.radioButtonLimit = new System.Windows.Forms.RadioButton();
            this.buttonClose = new System.Windows.Forms.Button();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.comboBoxArea = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBoxMeter = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.labelAreaNumber = new System.Windows.Forms.Label();
            this.buttonLock = new System.Windows.Forms.Button();
            this.buttonExport = new System.Windows.Forms.Button();
            this.buttonCopy = new System.Windows.Forms.Button();
            this.buttonPaste = new System.Windows.Forms.Button();
            this.buttonActivate = new System.Windows.Forms.Button();
            this.buttonDeactivate = new System.Windows.Forms.Button();
            this.timerQuarterHour = new System.Windows.Forms.Timer(this.components);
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
            this.toolStripButtonApply = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonExport = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonFilter = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonHelp = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripComboBoxArea = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripLabelAreaNum = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripComboBoxMeter = new System.Windows.Forms.ToolStripComboBox();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelDateTime = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelFirmMW = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelNonFirmMW = new System.Windows.Forms.ToolStripStatusLabel();
            this.imageListToolbar = new System.Windows.Forms.ImageList(this.components);
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlBase)).BeginInit();
            this.contextMenuBase.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlOther)).BeginInit();
            this.groupBoxPMax.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.doubleTextBoxScheduledMW)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.doubleTextBoxUserMW)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.doubleTextBoxUserPercent)).BeginInit();
            this.toolStrip.SuspendLayout();
            this.statusStrip.SuspendLayout();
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
            this.imageListStatus.Images.SetKeyName(7, "Canceled.bmp");
            this.imageListStatus.Images.SetKeyName(8, "Expired.bmp");
            this.imageListStatus.Images.SetKeyName(9, "New.bmp");
            this.imageListStatus.Images.SetKeyName(10, "Locked.bmp");
            this.imageListStatus.Images.SetKeyName(11, "Unlocked.bmp");
            // 
            // splitContainer
            // 
            resources.ApplyResources(this.splitContainer, "splitContainer");
            this.splitContainer.Name = "splitContainer";
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.gridControlBase);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.gridControlOther);
            // 
            // gridControlBase
            // 
            this.gridControlBase.AllowSelection = ((Syncfusion.Windows.Forms.Grid.GridSelectionFlags)((((((Syncfusion.Windows.Forms.Grid.GridSelectionFlags.Row | Syncfusion.Windows.Forms.Grid.GridSelectionFlags.Table)
                        | Syncfusion.Windows.Forms.Grid.GridSelectionFlags.Multiple)
                        | Syncfusion.Windows.Forms.Grid.GridSelectionFlags.Shift)
                        | Syncfusion.Windows.Forms.Grid.GridSelectionFlags.Keyboard)
                        | Syncfusion.Windows.Forms.Grid.GridSelectionFlags.AlphaBlend)));
            gridBaseStyle1.Name = "ItsDropDownStyle";
            gridBaseStyle1.StyleInfo.CellType = "ComboBox";
            gridBaseStyle1.StyleInfo.DropDownStyle = Syncfusion.Windows.Forms.Grid.GridDropDownStyle.Exclusive;
            gridBaseStyle1.StyleInfo.ShowButtons = Syncfusion.Windows.Forms.Grid.GridShowButtons.Show;
            gridBaseStyle1.StyleInfo.WrapText = false;
            gridBaseStyle2.Name = "ItsStaticStyle";
            gridBaseStyle2.StyleInfo.CellType = "Static";
            gridBaseStyle3.Name = "ItsReadonly";
            gridBaseStyle3.StyleInfo.Clickable = false;
            gridBaseStyle3.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.WhiteSmoke);
            gridBaseStyle4.Name = "ItsComboBoxStyle";
            gridBaseStyle4.StyleInfo.CellType = "ComboBox";
            gridBaseStyle4.StyleInfo.DropDownStyle = Syncfusion.Windows.Forms.Grid.GridDropDownStyle.Editable;
            gridBaseStyle4.StyleInfo.ShowButtons = Syncfusion.Windows.Forms.Grid.GridShowButtons.Show;
            gridBaseStyle5.Name = "ItsRampStyle";
            gridBaseStyle5.StyleInfo.CellType = "NumericUpDown";
            gridBaseStyle5.StyleInfo.CellValueType = typeof(int);
            gridBaseStyle5.StyleInfo.NumericUpDown.Maximum = 10080;
            gridBaseStyle5.StyleInfo.NumericUpDown.StartValue = 10;
            gridBaseStyle5.StyleInfo.ShowButtons = Syncfusion.Windows.Forms.Grid.GridShowButtons.Show;
            gridBaseStyle6.Name = "Column Header";
            gridBaseStyle6.StyleInfo.BaseStyle = "Header";
            gridBaseStyle6.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridBaseStyle7.Name = "ItsStaticNumberStyle";
            gridBaseStyle7.StyleInfo.CellType = "Currency";
            gridBaseStyle7.StyleInfo.CellValueType = typeof(float);
            gridBaseStyle8.Name = "ItsDateTimeStyle";
            gridBaseStyle8.StyleInfo.CellType = "DateTimePicker";
            gridBaseStyle8.StyleInfo.CellValueType = typeof(System.DateTime);
            gridBaseStyle8.StyleInfo.Format = "";
            gridBaseStyle8.StyleInfo.ShowButtons = Syncfusion.Windows.Forms.Grid.GridShowButtons.Show;
            gridBaseStyle9.Name = "ItsNumberStyle";
            gridBaseStyle9.StyleInfo.CellType = "Currency";
            gridBaseStyle9.StyleInfo.CellValueType = typeof(float);
            gridBaseStyle9.StyleInfo.CurrencyEdit.CurrencySymbol = resources.GetString("resource.CurrencySymbol");
            gridBaseStyle9.StyleInfo.CurrencyEdit.UseCultureInfo = false;
            gridBaseStyle9.StyleInfo.Format = "";
            gridBaseStyle9.StyleInfo.ShowButtons = Syncfusion.Windows.Forms.Grid.GridShowButtons.Show;
            gridBaseStyle9.StyleInfo.Text = "";
            gridBaseStyle10.Name = "Row Header";
            gridBaseStyle10.StyleInfo.BaseStyle = "Header";
            gridBaseStyle10.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridBaseStyle10.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Horizontal, System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(199)))), ((int)(((byte)(184))))), System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216))))));
            gridBaseStyle11.Name = "ItsStatusStyle";
            gridBaseStyle11.StyleInfo.CellType = "Image";
            gridBaseStyle11.StyleInfo.ImageIndex = -1;
            gridBaseStyle11.StyleInfo.ImageList = this.imageListStatus;
            gridBaseStyle11.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.GradientActiveCaption);
            gridBaseStyle12.Name = "Header";
            gridBaseStyle12.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridBaseStyle12.StyleInfo.Borders.Left = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridBaseStyle12.StyleInfo.Borders.Right = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridBaseStyle12.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridBaseStyle12.StyleInfo.CellType = "Header";
            gridBaseStyle12.StyleInfo.Enabled = false;
            gridBaseStyle12.StyleInfo.Font.Bold = true;
            gridBaseStyle12.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(199)))), ((int)(((byte)(184))))), System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216))))));
            gridBaseStyle12.StyleInfo.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridBaseStyle13.Name = "ItsCheckStyle";
            gridBaseStyle13.StyleInfo.CellType = "CheckBox";
            gridBaseStyle14.Name = "Standard";
            gridBaseStyle14.StyleInfo.Font.Facename = "Tahoma";
            gridBaseStyle14.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Window);
            this.gridControlBase.BaseStylesMap.AddRange(new Syncfusion.Windows.Forms.Grid.GridBaseStyle[] {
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
            gridBaseStyle13,
            gridBaseStyle14});
            this.gridControlBase.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.gridControlBase.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.MoveCurrentCell;
            this.gridControlBase.ColCount = 16;
            this.gridControlBase.ColHiddenEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColHidden[] {
            new Syncfusion.Windows.Forms.Grid.GridColHidden(9),
            new Syncfusion.Windows.Forms.Grid.GridColHidden(10)});
            this.gridControlBase.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 16),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 16),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(3, 140),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(4, 120),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(5, 100),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(6, 16),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(7, 120),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(8, 120),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(9, 40),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(10, 40),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(11, 80),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(12, 70),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(13, 120),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(14, 100),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(15, 60),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(16, 60)});
            this.gridControlBase.ContextMenuStrip = this.contextMenuBase;
            this.gridControlBase.ControllerOptions = ((Syncfusion.Windows.Forms.Grid.GridControllerOptions)(((Syncfusion.Windows.Forms.Grid.GridControllerOptions.ClickCells | Syncfusion.Windows.Forms.Grid.GridControllerOptions.SelectCells)
                        | Syncfusion.Windows.Forms.Grid.GridControllerOptions.DragColumnHeader)));
            resources.ApplyResources(this.gridControlBase, "gridControlBase");
            this.gridControlBase.DragSelectedCellsMouseButtonsMask = System.Windows.Forms.MouseButtons.None;
            this.gridControlBase.EnableIntelliMouse = true;
            this.gridControlBase.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.gridControlBase.ListBoxSelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.gridControlBase.Name = "gridControlBase";
            this.gridControlBase.NumberedColHeaders = false;
            this.gridControlBase.Properties.RowHeaders = false;
            gridRangeStyle1.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Row(0);
            gridRangeStyle1.StyleInfo.CellType = "Header";
            gridRangeStyle1.StyleInfo.Enabled = false;
            this.gridControlBase.RangeStyles.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeStyle[] {
            gridRangeStyle1});
            this.gridControlBase.ResizeRowsBehavior = Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.None;
            this.gridControlBase.RowCount = 0;
            this.gridControlBase.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 42)});
            this.gridControlBase.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.IncludeHiddenColumns;
            this.gridControlBase.SmartSizeBox = false;
            this.gridControlBase.UseRightToLeftCompatibleTextBox = true;
            this.gridControlBase.Leave += new System.EventHandler(this.gridControl_Leave);
            this.gridControlBase.SelectionChanged += new Syncfusion.Windows.Forms.Grid.GridSelectionChangedEventHandler(this.gridControl_SelectionChanged);
            this.gridControlBase.CellsChanged += new Syncfusion.Windows.Forms.Grid.GridCellsChangedEventHandler(this.gridControl_CellsChanged);
            this.gridControlBase.CellClick += new Syncfusion.Windows.Forms.Grid.GridCellClickEventHandler(this.HandleAClick);
            this.gridControlBase.ColWidthsChanged += new Syncfusion.Windows.Forms.Grid.GridRowColSizeChangedEventHandler(this.gridControlBase_ColWidthsChanged);
            this.gridControlBase.CurrentCellActivating += new Syncfusion.Windows.Forms.Grid.GridCurrentCellActivatingEventHandler(this.gridControl_CurrentCellActivating);
            this.gridControlBase.Enter += new System.EventHandler(this.gridControl_Enter);
            this.gridControlBase.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridControlBase_KeyDown);
            // 
            // contextMenuBase
            // 
            this.contextMenuBase.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newSchedToolStripMenuItem,
            this.toolStripSeparator8,
            this.copyToolStripMenuItem,
            this.pasteToolStripMenuItem,
            this.deleteToolStripMenuItem,
            this.toolStripSeparator7,
            this.activateToolStripMenuItem,
            this.cancelToolStripMenuItem,
            this.lockedToolStripMenuItem});
            this.contextMenuBase.Name = "contextMenuBase";
            this.contextMenuBase.ShowImageMargin = false;
            resources.ApplyResources(this.contextMenuBase, "contextMenuBase");
            this.contextMenuBase.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuBase_Opening);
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
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.buttonCopy_Click);
            // 
            // pasteToolStripMenuItem
            // 
            this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
            resources.ApplyResources(this.pasteToolStripMenuItem, "pasteToolStripMenuItem");
            this.pasteToolStripMenuItem.Click += new System.EventHandler(this.buttonPaste_Click);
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
            this.activateToolStripMenuItem.Click += new System.EventHandler(this.buttonActivate_Click);
            // 
            // cancelToolStripMenuItem
            // 
            this.cancelToolStripMenuItem.Name = "cancelToolStripMenuItem";
            resources.ApplyResources(this.cancelToolStripMenuItem, "cancelToolStripMenuItem");
            this.cancelToolStripMenuItem.Click += new System.EventHandler(this.buttonDeactivate_Click);
            // 
            // lockedToolStripMenuItem
            // 
            this.lockedToolStripMenuItem.Name = "lockedToolStripMenuItem";
            resources.ApplyResources(this.lockedToolStripMenuItem, "lockedToolStripMenuItem");
            this.lockedToolStripMenuItem.Click += new System.EventHandler(this.buttonLock_Click);
            // 
            // gridControlOther
            // 
            this.gridControlOther.AllowSelection = ((Syncfusion.Windows.Forms.Grid.GridSelectionFlags)(((((Syncfusion.Windows.Forms.Grid.GridSelectionFlags.Row | Syncfusion.Windows.Forms.Grid.GridSelectionFlags.Multiple)
                        | Syncfusion.Windows.Forms.Grid.GridSelectionFlags.Shift)
                        | Syncfusion.Windows.Forms.Grid.GridSelectionFlags.Keyboard)
                        | Syncfusion.Windows.Forms.Grid.GridSelectionFlags.AlphaBlend)));
            gridBaseStyle15.Name = "ItsStaticStyle";
            gridBaseStyle15.StyleInfo.CellType = "Static";
            gridBaseStyle16.Name = "ItsScheduleIDStyle";
            gridBaseStyle16.StyleInfo.MaxLength = 50;
            gridBaseStyle17.Name = "ItsReadonly";
            gridBaseStyle17.StyleInfo.Clickable = false;
            gridBaseStyle17.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.WhiteSmoke);
            gridBaseStyle18.Name = "ItsRampStyle";
            gridBaseStyle18.StyleInfo.CellType = "NumericUpDown";
            gridBaseStyle18.StyleInfo.CellValueType = typeof(int);
            gridBaseStyle18.StyleInfo.NumericUpDown.Maximum = 10080;
            gridBaseStyle18.StyleInfo.NumericUpDown.StartValue = 10;
            gridBaseStyle18.StyleInfo.ShowButtons = Syncfusion.Windows.Forms.Grid.GridShowButtons.Show;
            gridBaseStyle19.Name = "Column Header";
            gridBaseStyle19.StyleInfo.BaseStyle = "Header";
            gridBaseStyle19.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridBaseStyle20.Name = "ItsDateTimeStyle";
            gridBaseStyle20.StyleInfo.CellType = "DateTimePicker";
            gridBaseStyle20.StyleInfo.CellValueType = typeof(System.DateTime);
            gridBaseStyle20.StyleInfo.Format = "";
            gridBaseStyle20.StyleInfo.ShowButtons = Syncfusion.Windows.Forms.Grid.GridShowButtons.Show;
            gridBaseStyle21.Name = "ItsDropDownStyle";
            gridBaseStyle21.StyleInfo.CellType = "ComboBox";
            gridBaseStyle21.StyleInfo.DropDownStyle = Syncfusion.Windows.Forms.Grid.GridDropDownStyle.Exclusive;
            gridBaseStyle21.StyleInfo.ShowButtons = Syncfusion.Windows.Forms.Grid.GridShowButtons.Show;
            gridBaseStyle21.StyleInfo.WrapText = false;
            gridBaseStyle22.Name = "ItsNumberStyle";
            gridBaseStyle22.StyleInfo.CellType = "Currency";
            gridBaseStyle22.StyleInfo.CellValueType = typeof(float);
            gridBaseStyle22.StyleInfo.CurrencyEdit.CurrencySymbol = resources.GetString("resource.CurrencySymbol1");
            gridBaseStyle22.StyleInfo.CurrencyEdit.UseCultureInfo = false;
            gridBaseStyle22.StyleInfo.Format = "";
            gridBaseStyle22.StyleInfo.ShowButtons = Syncfusion.Windows.Forms.Grid.GridShowButtons.Hide;
            gridBaseStyle22.StyleInfo.Text = "";
            gridBaseStyle23.Name = "Row Header";
            gridBaseStyle23.StyleInfo.BaseStyle = "Header";
            gridBaseStyle23.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridBaseStyle23.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Horizontal, System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(199)))), ((int)(((byte)(184))))), System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216))))));
            gridBaseStyle24.Name = "ItsStatusStyle";
            gridBaseStyle24.StyleInfo.CellType = "Image";
            gridBaseStyle24.StyleInfo.ImageIndex = -1;
            gridBaseStyle24.StyleInfo.ImageList = this.imageListStatus;
            gridBaseStyle24.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.GradientActiveCaption);
            gridBaseStyle25.Name = "ItsComboBoxStyle";
            gridBaseStyle25.StyleInfo.CellType = "ComboBox";
            gridBaseStyle25.StyleInfo.DropDownStyle = Syncfusion.Windows.Forms.Grid.GridDropDownStyle.Editable;
            gridBaseStyle25.StyleInfo.ShowButtons = Syncfusion.Windows.Forms.Grid.GridShowButtons.Show;
            gridBaseStyle26.Name = "Header";
            gridBaseStyle26.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridBaseStyle26.StyleInfo.Borders.Left = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridBaseStyle26.StyleInfo.Borders.Right = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridBaseStyle26.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridBaseStyle26.StyleInfo.CellType = "Header";
            gridBaseStyle26.StyleInfo.Enabled = false;
            gridBaseStyle26.StyleInfo.Font.Bold = true;
            gridBaseStyle26.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(199)))), ((int)(((byte)(184))))), System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216))))));
            gridBaseStyle26.StyleInfo.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridBaseStyle27.Name = "ItsCheckStyle";
            gridBaseStyle27.StyleInfo.CellType = "CheckBox";
            gridBaseStyle28.Name = "Standard";
            gridBaseStyle28.StyleInfo.Font.Facename = "Tahoma";
            gridBaseStyle28.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Window);
            this.gridControlOther.BaseStylesMap.AddRange(new Syncfusion.Windows.Forms.Grid.GridBaseStyle[] {
            gridBaseStyle15,
            gridBaseStyle16,
            gridBaseStyle17,
            gridBaseStyle18,
            gridBaseStyle19,
            gridBaseStyle20,
            gridBaseStyle21,
            gridBaseStyle22,
            gridBaseStyle23,
            gridBaseStyle24,
            gridBaseStyle25,
            gridBaseStyle26,
            gridBaseStyle27,
            gridBaseStyle28});
            this.gridControlOther.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.gridControlOther.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.MoveCurrentCell;
            this.gridControlOther.ColCount = 16;
            this.gridControlOther.ColHiddenEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColHidden[] {
            new Syncfusion.Windows.Forms.Grid.GridColHidden(9),
            new Syncfusion.Windows.Forms.Grid.GridColHidden(10)});
            this.gridControlOther.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 16),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 16),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(3, 140),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(4, 120),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(5, 100),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(6, 16),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(7, 120),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(8, 120),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(9, 40),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(10, 40),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(11, 80),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(12, 70),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(13, 120),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(14, 100),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(15, 60),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(16, 60)});
            this.gridControlOther.ContextMenuStrip = this.contextMenuBase;
            this.gridControlOther.ControllerOptions = ((Syncfusion.Windows.Forms.Grid.GridControllerOptions)(((Syncfusion.Windows.Forms.Grid.GridControllerOptions.ClickCells | Syncfusion.Windows.Forms.Grid.GridControllerOptions.SelectCells)
                        | Syncfusion.Windows.Forms.Grid.GridControllerOptions.DragColumnHeader)));
            resources.ApplyResources(this.gridControlOther, "gridControlOther");
            this.gridControlOther.DragSelectedCellsMouseButtonsMask = System.Windows.Forms.MouseButtons.None;
            this.gridControlOther.EnableIntelliMouse = true;
            this.gridControlOther.ListBoxSelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.gridControlOther.Name = "gridControlOther";
            this.gridControlOther.NumberedColHeaders = false;
            this.gridControlOther.Properties.ColHeaders = false;
            this.gridControlOther.Properties.RowHeaders = false;
            this.gridControlOther.ResizeRowsBehavior = Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.None;
            this.gridControlOther.RowCount = 0;
            this.gridControlOther.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.IncludeHiddenColumns;
            this.gridControlOther.SmartSizeBox = false;
            this.gridControlOther.UseRightToLeftCompatibleTextBox = true;
            this.gridControlOther.Leave += new System.EventHandler(this.gridControl_Leave);
            this.gridControlOther.SelectionChanged += new Syncfusion.Windows.Forms.Grid.GridSelectionChangedEventHandler(this.gridControl_SelectionChanged);
            this.gridControlOther.CellsChanged += new Syncfusion.Windows.Forms.Grid.GridCellsChangedEventHandler(this.gridControl_CellsChanged);
            this.gridControlOther.CellClick += new Syncfusion.Windows.Forms.Grid.GridCellClickEventHandler(this.HandleAClick);
            this.gridControlOther.CurrentCellCloseDropDown += new Syncfusion.Windows.Forms.PopupClosedEventHandler(this.gridControlOther_CurrentCellCloseDropDown);
            this.gridControlOther.CurrentCellActivating += new Syncfusion.Windows.Forms.Grid.GridCurrentCellActivatingEventHandler(this.gridControl_CurrentCellActivating);
            this.gridControlOther.Enter += new System.EventHandler(this.gridControl_Enter);
            this.gridControlOther.CurrentCellShowingDropDown += new Syncfusion.Windows.Forms.Grid.GridCurrentCellShowingDropDownEventHandler(this.gridControlOther_CurrentCellShowingDropDown);
            this.gridControlOther.LeftColChanged += new Syncfusion.Windows.Forms.Grid.GridRowColIndexChangedEventHandler(this.gridControlOther_LeftColChanged);
            this.gridControlOther.CurrentCellControlLostFocus += new System.Windows.Forms.ControlEventHandler(this.gridControlOther_CurrentCellControlLostFocus);
            this.gridControlOther.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridControlOther_KeyDown);
            // 
            // groupBoxPMax
            // 
            this.groupBoxPMax.Controls.Add(this.doubleTextBoxScheduledMW);
            this.groupBoxPMax.Controls.Add(this.doubleTextBoxUserMW);
            this.groupBoxPMax.Controls.Add(this.doubleTextBoxUserPercent);
            this.groupBoxPMax.Controls.Add(this.label5);
            this.groupBoxPMax.Controls.Add(this.label4);
            this.groupBoxPMax.Controls.Add(this.label3);
            this.groupBoxPMax.Controls.Add(this.radioButtonUserMW);
            this.groupBoxPMax.Controls.Add(this.radioButtonUserPercent);
            this.groupBoxPMax.Controls.Add(this.radioButtonNet);
            this.groupBoxPMax.Controls.Add(this.radioButtonLimit);
            resources.ApplyResources(this.groupBoxPMax, "groupBoxPMax");
            this.groupBoxPMax.Name = "groupBoxPMax";
            this.groupBoxPMax.TabStop = false;
            // 
            // doubleTextBoxScheduledMW
            // 
            this.doubleTextBoxScheduledMW.BackColor = System.Drawing.SystemColors.Control;
            this.doubleTextBoxScheduledMW.DoubleValue = 1;
            resources.ApplyResources(this.doubleTextBoxScheduledMW, "doubleTextBoxScheduledMW");
            this.doubleTextBoxScheduledMW.Name = "doubleTextBoxScheduledMW";
            this.doubleTextBoxScheduledMW.NegativeInputPendingOnSelectAll = false;
            this.doubleTextBoxScheduledMW.NullString = "0.0";
            this.doubleTextBoxScheduledMW.OverflowIndicatorToolTipText = null;
            this.doubleTextBoxScheduledMW.ReadOnly = true;
            // 
            // doubleTextBoxUserMW
            // 
            this.doubleTextBoxUserMW.DoubleValue = 0;
            resources.ApplyResources(this.doubleTextBoxUserMW, "doubleTextBoxUserMW");
            this.doubleTextBoxUserMW.MaxValue = 9999;
            this.doubleTextBoxUserMW.MinValue = 0;
            this.doubleTextBoxUserMW.Name = "doubleTextBoxUserMW";
            this.doubleTextBoxUserMW.NegativeInputPendingOnSelectAll = false;
            this.doubleTextBoxUserMW.NullString = "0.0";
            this.doubleTextBoxUserMW.OverflowIndicatorToolTipText = null;
            this.doubleTextBoxUserMW.DoubleValueChanged += new System.EventHandler(this.doubleTextBoxUserMW_DoubleValueChanged);
            // 
            // doubleTextBoxUserPercent
            // 
            this.doubleTextBoxUserPercent.DoubleValue = 0;
            resources.ApplyResources(this.doubleTextBoxUserPercent, "doubleTextBoxUserPercent");
            this.doubleTextBoxUserPercent.MaxValue = 999;
            this.doubleTextBoxUserPercent.MinValue = 0;
            this.doubleTextBoxUserPercent.Name = "doubleTextBoxUserPercent";
            this.doubleTextBoxUserPercent.NegativeInputPendingOnSelectAll = false;
            this.doubleTextBoxUserPercent.NullString = "0.0";
            this.doubleTextBoxUserPercent.OverflowIndicatorToolTipText = null;
            this.doubleTextBoxUserPercent.DoubleValueChanged += new System.EventHandler(this.doubleTextBoxUserPercent_DoubleValueChanged);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // radioButtonUserMW
            // 
            resources.ApplyResources(this.radioButtonUserMW, "radioButtonUserMW");
            this.radioButtonUserMW.Name = "radioButtonUserMW";
            this.radioButtonUserMW.TabStop = true;
            this.radioButtonUserMW.UseVisualStyleBackColor = true;
            this.radioButtonUserMW.CheckedChanged += new System.EventHandler(this.radioButtonPmaxCalculationType_CheckedChanged);
            // 
            // radioButtonUserPercent
            // 
            resources.ApplyResources(this.radioButtonUserPercent, "radioButtonUserPercent");
            this.radioButtonUserPercent.Name = "radioButtonUserPercent";
            this.radioButtonUserPercent.TabStop = true;
            this.radioButtonUserPercent.UseVisualStyleBackColor = true;
            this.radioButtonUserPercent.CheckedChanged += new System.EventHandler(this.radioButtonPmaxCalculationType_CheckedChanged);
            // 
            // radioButtonNet
            // 
            resources.ApplyResources(this.radioButtonNet, "radioButtonNet");
            this.radioButtonNet.Name = "radioButtonNet";
            this.radioButtonNet.TabStop = true;
            this.radioButtonNet.UseVisualStyleBackColor = true;
            this.radioButtonNet.CheckedChanged += new System.EventHandler(this.radioButtonPmaxCalculationType_CheckedChanged);
            // 
            // radioButtonLimit
            // 
            resources.ApplyResources(this.radioButtonLimit, "radioButtonLimit");
            this.radioButtonLimit.Name = "radioButtonLimit";
            this.radioButtonLimit.TabStop = true;
            this.radioButtonLimit.UseVisualStyleBackColor = true;
            this.radioButtonLimit.CheckedChanged += new System.EventHandler(this.radioButtonPmaxCalculationType_CheckedChanged);
            // 
            // buttonClose
            // 
            resources.ApplyResources(this.buttonClose, "buttonClose");
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // buttonHelp
            // 
            resources.ApplyResources(this.buttonHelp, "buttonHelp");
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.UseVisualStyleBackColor = true;
            // 
            // comboBoxArea
            // 
            this.comboBoxArea.DropDownWidth = 180;
            this.comboBoxArea.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxArea, "comboBoxArea");
            this.comboBoxArea.Name = "comboBoxArea";
            this.comboBoxArea.SelectedIndexChanged += new System.EventHandler(this.comboBoxArea_SelectedIndexChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // comboBoxMeter
            // 
            this.comboBoxMeter.DropDownWidth = 180;
            this.comboBoxMeter.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxMeter, "comboBoxMeter");
            this.comboBoxMeter.Name = "comboBoxMeter";
            this.comboBoxMeter.SelectedIndexChanged += new System.EventHandler(this.comboBoxMeter_SelectedIndexChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // labelAreaNumber
            // 
            resources.ApplyResources(this.labelAreaNumber, "labelAreaNumber");
            this.labelAreaNumber.Name = "labelAreaNumber";
            // 
            // buttonLock
            // 
            resources.ApplyResources(this.buttonLock, "buttonLock");
            this.buttonLock.Name = "buttonLock";
            this.buttonLock.UseVisualStyleBackColor = true;
            this.buttonLock.Click += new System.EventHandler(this.buttonLock_Click);
            // 
            // buttonExport
            // 
            resources.ApplyResources(this.buttonExport, "buttonExport");
            this.buttonExport.Name = "buttonExport";
            this.buttonExport.UseVisualStyleBackColor = true;
            this.buttonExport.Click += new System.EventHandler(this.toolStripButtonExport_Click);
            // 
            // buttonCopy
            // 
            resources.ApplyResources(this.buttonCopy, "buttonCopy");
            this.buttonCopy.Name = "buttonCopy";
            this.buttonCopy.UseVisualStyleBackColor = true;
            this.buttonCopy.Click += new System.EventHandler(this.buttonCopy_Click);
            // 
            // buttonPaste
            // 
            resources.ApplyResources(this.buttonPaste, "buttonPaste");
            this.buttonPaste.Name = "buttonPaste";
            this.buttonPaste.UseVisualStyleBackColor = true;
            this.buttonPaste.Click += new System.EventHandler(this.buttonPaste_Click);
            // 
            // buttonActivate
            // 
            resources.ApplyResources(this.buttonActivate, "buttonActivate");
            this.buttonActivate.Name = "buttonActivate";
            this.buttonActivate.UseVisualStyleBackColor = true;
            this.buttonActivate.Click += new System.EventHandler(this.buttonActivate_Click);
            // 
            // buttonDeactivate
            // 
            resources.ApplyResources(this.buttonDeactivate, "buttonDeactivate");
            this.buttonDeactivate.Name = "buttonDeactivate";
            this.buttonDeactivate.UseVisualStyleBackColor = true;
            this.buttonDeactivate.Click += new System.EventHandler(this.buttonDeactivate_Click);
            // 
            // timerQuarterHour
            // 
            this.timerQuarterHour.Enabled = true;
            this.timerQuarterHour.Tick += new System.EventHandler(this.timerQuarterHour_Tick);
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
            this.toolStripButtonApply,
            this.toolStripSeparator3,
            this.toolStripButtonExport,
            this.toolStripSeparator4,
            this.toolStripButtonFilter,
            this.toolStripSeparator5,
            this.toolStripButtonHelp,
            this.toolStripSeparator6,
            this.toolStripLabel1,
            this.toolStripComboBoxArea,
            this.toolStripLabelAreaNum,
            this.toolStripLabel2,
            this.toolStripComboBoxMeter});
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
            this.toolStripButtonCopy.Click += new System.EventHandler(this.buttonCopy_Click);
            // 
            // toolStripButtonPaste
            // 
            this.toolStripButtonPaste.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonPaste, "toolStripButtonPaste");
            this.toolStripButtonPaste.Name = "toolStripButtonPaste";
            this.toolStripButtonPaste.Click += new System.EventHandler(this.buttonPaste_Click);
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
            this.toolStripButtonActivate.Click += new System.EventHandler(this.buttonActivate_Click);
            // 
            // toolStripButtonCancel
            // 
            this.toolStripButtonCancel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonCancel, "toolStripButtonCancel");
            this.toolStripButtonCancel.Name = "toolStripButtonCancel";
            this.toolStripButtonCancel.Click += new System.EventHandler(this.buttonDeactivate_Click);
            // 
            // toolStripButtonLock
            // 
            this.toolStripButtonLock.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonLock, "toolStripButtonLock");
            this.toolStripButtonLock.Name = "toolStripButtonLock";
            this.toolStripButtonLock.Click += new System.EventHandler(this.buttonLock_Click);
            // 
            // toolStripButtonApply
            // 
            this.toolStripButtonApply.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonApply, "toolStripButtonApply");
            this.toolStripButtonApply.Name = "toolStripButtonApply";
            this.toolStripButtonApply.Click += new System.EventHandler(this.toolStripButtonApply_Click);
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
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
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
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Margin = new System.Windows.Forms.Padding(40, 1, 0, 2);
            this.toolStripLabel1.Name = "toolStripLabel1";
            resources.ApplyResources(this.toolStripLabel1, "toolStripLabel1");
            // 
            // toolStripComboBoxArea
            // 
            this.toolStripComboBoxArea.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolStripComboBoxArea.Name = "toolStripComboBoxArea";
            resources.ApplyResources(this.toolStripComboBoxArea, "toolStripComboBoxArea");
            this.toolStripComboBoxArea.SelectedIndexChanged += new System.EventHandler(this.comboBoxArea_SelectedIndexChanged);
            // 
            // toolStripLabelAreaNum
            // 
            this.toolStripLabelAreaNum.Name = "toolStripLabelAreaNum";
            resources.ApplyResources(this.toolStripLabelAreaNum, "toolStripLabelAreaNum");
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Margin = new System.Windows.Forms.Padding(20, 1, 0, 2);
            this.toolStripLabel2.Name = "toolStripLabel2";
            resources.ApplyResources(this.toolStripLabel2, "toolStripLabel2");
            // 
            // toolStripComboBoxMeter
            // 
            this.toolStripComboBoxMeter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolStripComboBoxMeter.Name = "toolStripComboBoxMeter";
            resources.ApplyResources(this.toolStripComboBoxMeter, "toolStripComboBoxMeter");
            this.toolStripComboBoxMeter.SelectedIndexChanged += new System.EventHandler(this.comboBoxMeter_SelectedIndexChanged);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelDateTime,
            this.toolStripStatusLabelFirmMW,
            this.toolStripStatusLabelNonFirmMW});
            resources.ApplyResources(this.statusStrip, "statusStrip");
            this.statusStrip.Name = "statusStrip";
            // 
            // toolStripStatusLabelDateTime
            // 
            this.toolStripStatusLabelDateTime.Name = "toolStripStatusLabelDateTime";
            resources.ApplyResources(this.toolStripStatusLabelDateTime, "toolStripStatusLabelDateTime");
            this.toolStripStatusLabelDateTime.Spring = true;
            // 
            // toolStripStatusLabelFirmMW
            // 
            this.toolStripStatusLabelFirmMW.Name = "toolStripStatusLabelFirmMW";
            resources.ApplyResources(this.toolStripStatusLabelFirmMW, "toolStripStatusLabelFirmMW");
            this.toolStripStatusLabelFirmMW.Spring = true;
            // 
            // toolStripStatusLabelNonFirmMW
            // 
            this.toolStripStatusLabelNonFirmMW.Name = "toolStripStatusLabelNonFirmMW";
            resources.ApplyResources(this.toolStripStatusLabelNonFirmMW, "toolStripStatusLabelNonFirmMW");
            this.toolStripStatusLabelNonFirmMW.Spring = true;
            // 
            // imageListToolbar
            // 
            this.imageListToolbar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListToolbar.ImageStream")));
            this.imageListToolbar.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListToolbar.Images.SetKeyName(0, "NewSchedule.bmp");
            this.imageListToolbar.Images.SetKeyName(1, "Copy.bmp");
            this.imageListToolbar.Images.SetKeyName(2, "Paste.bmp");
            this.imageListToolbar.Images.SetKeyName(3, "Delete.bmp");
            // 
            // TransactionSchedule
            // 
            this.AcceptButton = this.buttonClose;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer);
            this.Controls.Add(this.groupBoxPMax);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.buttonExport);
            this.Controls.Add(this.buttonPaste);
            this.Controls.Add(this.buttonCopy);
            this.Controls.Add(this.buttonDeactivate);
            this.Controls.Add(this.labelAreaNumber);
            this.Controls.Add(this.buttonActivate);
            this.Controls.Add(this.buttonLock);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboBoxMeter);
            this.Controls.Add(this.comboBoxArea);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonHelp);
            this.HelpButton = true;
            this.Name = "TransactionSchedule";
            this.ShowInTaskbar = false;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ScheduleForm_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TransactionSchedule_FormClosing);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlBase)).EndInit();
            this.contextMenuBase.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlOther)).EndInit();
            this.groupBoxPMax.ResumeLayout(false);
            this.groupBoxPMax.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.doubleTextBoxScheduledMW)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.doubleTextBoxUserMW)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.doubleTextBoxUserPercent)).EndInit();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer;
        private Syncfusion.Windows.Forms.Grid.GridControl gridControlBase;
        private Syncfusion.Windows.Forms.Grid.GridControl gridControlOther;
        private System.Windows.Forms.ImageList imageListStatus;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.Button buttonHelp;
        private System.Windows.Forms.ComboBox comboBoxArea;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBoxMeter;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label labelAreaNumber;
        private System.Windows.Forms.Button buttonLock;
        private System.Windows.Forms.Button buttonExport;
        private System.Windows.Forms.Button buttonCopy;
        private System.Windows.Forms.Button buttonPaste;
        private System.Windows.Forms.Button buttonActivate;
        private System.Windows.Forms.Button buttonDeactivate;
        private System.Windows.Forms.Timer timerQuarterHour;
        private System.Windows.Forms.ContextMenuStrip contextMenuBase;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pasteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton toolStripButtonNew;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelDateTime;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelFirmMW;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelNonFirmMW;
        private System.Windows.Forms.ImageList imageListToolbar;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripButtonCopy;
        private System.Windows.Forms.ToolStripButton toolStripButtonPaste;
        private System.Windows.Forms.ToolStripButton toolStripButtonDelete;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton toolStripButtonActivate;
        private System.Windows.Forms.ToolStripButton toolStripButtonCancel;
        private System.Windows.Forms.ToolStripButton toolStripButtonLock;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton toolStripButtonExport;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton toolStripButtonFilter;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton toolStripButtonHelp;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBoxArea;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripLabel toolStripLabelAreaNum;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBoxMeter;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem activateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cancelToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem lockedToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newSchedToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.GroupBox groupBoxPMax;
        private System.Windows.Forms.RadioButton radioButtonNet;
        private System.Windows.Forms.RadioButton radioButtonLimit;
        private System.Windows.Forms.RadioButton radioButtonUserMW;
        private System.Windows.Forms.RadioButton radioButtonUserPercent;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private Syncfusion.Windows.Forms.Tools.DoubleTextBox doubleTextBoxUserMW;
        private Syncfusion.Windows.Forms.Tools.DoubleTextBox doubleTextBoxUserPercent;
        private Syncfusion.Windows.Forms.Tools.DoubleTextBox doubleTextBoxScheduledMW;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ToolStripButton toolStripButtonApply;
        private System.Windows.Forms.ToolStripButton toolStripButtonReports;
    }
}

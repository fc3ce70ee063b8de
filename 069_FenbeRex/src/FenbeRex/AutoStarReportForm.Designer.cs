namespace FenbeRex {
    public partial class AutoStarReportForm : System.Windows.Forms.Form {
        /// <summary>
        /// Builds every grid, tab and splitter; grid column names feed stacked headers.
        /// </summary>
        private void InitializeComponent() {
            this.Components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AutoStarReportForm));
            this.StatusImages = new System.Windows.Forms.ImageList(this.Components);
            this.graphPanel = new System.Windows.Forms.Panel();
            this.dateLabel = new System.Windows.Forms.Label();
            this.evaluationLabel = new System.Windows.Forms.Label();
            this.configurationLabel = new System.Windows.Forms.Label();
            this.methodLabel = new System.Windows.Forms.Label();
            this.revisionLabel = new System.Windows.Forms.Label();
            this.LoadLabel = new System.Windows.Forms.Label();
            this.studyCaseLabel = new System.Windows.Forms.Label();
            this.reportTabs = new System.Windows.Forms.TabControl();
            this.GeneralTab = new System.Windows.Forms.TabPage();
            this.GeneralGrid = new Syncfusion.Windows.Forms.Grid.Grouping.GridGroupingControl();
            this.BusTab = new System.Windows.Forms.TabPage();
            this.BusGrid = new Syncfusion.Windows.Forms.Grid.Grouping.GridGroupingControl();
            this.CableLineTab = new System.Windows.Forms.TabPage();
            this.CableLineGrid = new Syncfusion.Windows.Forms.Grid.Grouping.GridGroupingControl();
            this.GeneratorTab = new System.Windows.Forms.TabPage();
            this.GeneratorGrid = new Syncfusion.Windows.Forms.Grid.Grouping.GridGroupingControl();
            this.LoadTab = new System.Windows.Forms.TabPage();
            this.LoadGrid = new Syncfusion.Windows.Forms.Grid.Grouping.GridGroupingControl();
            this.MotorTab = new System.Windows.Forms.TabPage();
            this.MotorGrid = new Syncfusion.Windows.Forms.Grid.Grouping.GridGroupingControl();
            this.TransformerTab = new System.Windows.Forms.TabPage();
            this.TransformerGrid = new Syncfusion.Windows.Forms.Grid.Grouping.GridGroupingControl();
            this.CoordinationTab = new System.Windows.Forms.TabPage();
            this.coordinationGrid = new Syncfusion.Windows.Forms.Grid.Grouping.GridGroupingControl();
            this.ToolBar = new System.Windows.Forms.ToolStrip();
            this.ZoomOutButton = new System.Windows.Forms.ToolStripButton();
            this.RefreshButton = new System.Windows.Forms.ToolStripButton();
            this.SettingsButton = new System.Windows.Forms.ToolStripButton();
            this.ExportButton = new System.Windows.Forms.ToolStripButton();
            this.ZoomInButton = new System.Windows.Forms.ToolStripButton();
            this.CloseButton = new System.Windows.Forms.ToolStripButton();
            this.HelpButton = new System.Windows.Forms.ToolStripButton();
            this.PrintButton = new System.Windows.Forms.ToolStripButton();
            this.NextButton = new System.Windows.Forms.ToolStripButton();
            this.PreviousButton = new System.Windows.Forms.ToolStripButton();
            this.ToolImages = new System.Windows.Forms.ImageList(this.Components);
            this.MainSplit = new System.Windows.Forms.SplitContainer();
            this.MainSplitter = new System.Windows.Forms.SplitContainer();
            this.DetailSplit = new System.Windows.Forms.SplitContainer();
            this.HighlightButton = new System.Windows.Forms.Button();
            this.RulebookNameBox = new System.Windows.Forms.TextBox();
            this.ApplyButton = new System.Windows.Forms.Button();
            this.HelpLinkButton = new System.Windows.Forms.Button();
            this.CancelButton = new System.Windows.Forms.Button();
            this.StatusMessageLabel = new System.Windows.Forms.Label();
            this.OkButton = new System.Windows.Forms.Button();
            this.ButtonImages = new System.Windows.Forms.ImageList(this.Components);
            this.LeftSplit = new System.Windows.Forms.SplitContainer();
            this.RightSplit = new System.Windows.Forms.SplitContainer();
            this.EmptyLabel = new System.Windows.Forms.Label();
            this.RefreshTimer = new System.Windows.Forms.Timer(this.Components);
            this.DotImages = new System.Windows.Forms.ImageList(this.Components);
            this.DetailPanel = new System.Windows.Forms.Panel();
            this.reportTabs.SuspendLayout();
            this.GeneralTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GeneralGrid)).BeginInit();
            this.BusTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BusGrid)).BeginInit();
            this.CableLineTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CableLineGrid)).BeginInit();
            this.GeneratorTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GeneratorGrid)).BeginInit();
            this.LoadTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LoadGrid)).BeginInit();
            this.MotorTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MotorGrid)).BeginInit();
            this.TransformerTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TransformerGrid)).BeginInit();
            this.CoordinationTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.coordinationGrid)).BeginInit();
            this.ToolBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MainSplit)).BeginInit();
            this.MainSplit.Panel1.SuspendLayout();
            this.MainSplit.Panel2.SuspendLayout();
            this.MainSplit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MainSplitter)).BeginInit();
            this.MainSplitter.Panel1.SuspendLayout();
            this.MainSplitter.Panel2.SuspendLayout();
            this.MainSplitter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DetailSplit)).BeginInit();
            this.DetailSplit.Panel1.SuspendLayout();
            this.DetailSplit.Panel2.SuspendLayout();
            this.DetailSplit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LeftSplit)).BeginInit();
            this.LeftSplit.Panel1.SuspendLayout();
            this.LeftSplit.Panel2.SuspendLayout();
            this.LeftSplit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RightSplit)).BeginInit();
            this.RightSplit.Panel1.SuspendLayout();
            this.RightSplit.Panel2.SuspendLayout();
            this.RightSplit.SuspendLayout();
            this.DetailPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // StatusImages
            // 
            this.StatusImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("statusButtons.ImageStream")));
            this.StatusImages.TransparentColor = System.Drawing.Color.FromArgb(64, 128, 128);
            this.StatusImages.Images.SetKeyName(0, "RedDot.png");
            this.StatusImages.Images.SetKeyName(1, "OrangeDot.png");
            this.StatusImages.Images.SetKeyName(2, "YellowDot.png");
            this.StatusImages.Images.SetKeyName(3, "GreenDot.png");
            this.StatusImages.Images.SetKeyName(4, "WhiteDot.png");
            // 
            // graphPanel
            // 
            this.graphPanel.AccessibleDescription = "TCC for auto evaluation";
            this.graphPanel.BackColor = System.Drawing.SystemColors.Window;
            this.graphPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.graphPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.graphPanel.Location = new System.Drawing.Point(0, 0);
            this.graphPanel.Name = "panel_TCC";
            this.graphPanel.Size = new System.Drawing.Size(363, 507);
            this.graphPanel.TabIndex = 8;
            this.graphPanel.Layout += new System.Windows.Forms.LayoutEventHandler(this.OnGraphLayoutChanged);
            this.graphPanel.Resize += new System.EventHandler(this.OnGraphPanelResize);
            // 
            // dateLabel
            // 
            this.dateLabel.AccessibleDescription = "Date";
            this.dateLabel.AutoSize = true;
            this.dateLabel.Location = new System.Drawing.Point(465, 8);
            this.dateLabel.Name = "label_Date";
            this.dateLabel.Size = new System.Drawing.Size(33, 13);
            this.dateLabel.TabIndex = 6;
            this.dateLabel.Text = "Date:";
            this.dateLabel.Enter += new System.EventHandler(this.OnChildEnter);
            this.dateLabel.Leave += new System.EventHandler(this.OnChildLeave);
            // 
            // evaluationLabel
            // 
            this.evaluationLabel.AccessibleDescription = "Evaluation performed";
            this.evaluationLabel.AutoSize = true;
            this.evaluationLabel.Location = new System.Drawing.Point(316, 41);
            this.evaluationLabel.Name = "label_Evaluation";
            this.evaluationLabel.Size = new System.Drawing.Size(60, 13);
            this.evaluationLabel.TabIndex = 5;
            this.evaluationLabel.Text = "Evaluation:";
            this.evaluationLabel.Enter += new System.EventHandler(this.OnChildEnter);
            this.evaluationLabel.Leave += new System.EventHandler(this.OnChildLeave);
            // 
            // configurationLabel
            // 
            this.configurationLabel.AccessibleDescription = "Configuration name";
            this.configurationLabel.AutoSize = true;
            this.configurationLabel.Location = new System.Drawing.Point(316, 8);
            this.configurationLabel.Name = "label_Configuration";
            this.configurationLabel.Size = new System.Drawing.Size(72, 13);
            this.configurationLabel.TabIndex = 4;
            this.configurationLabel.Text = "Configuration:";
            this.configurationLabel.Enter += new System.EventHandler(this.OnChildEnter);
            this.configurationLabel.Leave += new System.EventHandler(this.OnChildLeave);
            // 
            // methodLabel
            // 
            this.methodLabel.AccessibleDescription = "Method used";
            this.methodLabel.AutoSize = true;
            this.methodLabel.Location = new System.Drawing.Point(160, 41);
            this.methodLabel.Name = "label_Method";
            this.methodLabel.Size = new System.Drawing.Size(49, 13);
            this.methodLabel.TabIndex = 3;
            this.methodLabel.Text = "Method: ";
            this.methodLabel.Enter += new System.EventHandler(this.OnChildEnter);
            this.methodLabel.Leave += new System.EventHandler(this.OnChildLeave);
            // 
            // revisionLabel
            // 
            this.revisionLabel.AccessibleDescription = "Revision name";
            this.revisionLabel.AutoSize = true;
            this.revisionLabel.Location = new System.Drawing.Point(160, 8);
            this.revisionLabel.Name = "label_Revision";
            this.revisionLabel.Size = new System.Drawing.Size(54, 13);
            this.revisionLabel.TabIndex = 2;
            this.revisionLabel.Text = "Revision: ";
            this.revisionLabel.Enter += new System.EventHandler(this.OnChildEnter);
            this.revisionLabel.Leave += new System.EventHandler(this.OnChildLeave);
            // 
            // LoadLabel
            // 
            this.LoadLabel.AccessibleDescription = "Rule ID";
            this.LoadLabel.AutoSize = true;
            this.LoadLabel.Location = new System.Drawing.Point(18, 41);
            this.LoadLabel.Name = "label_Rule";
            this.LoadLabel.Size = new System.Drawing.Size(35, 13);
            this.LoadLabel.TabIndex = 1;
            this.LoadLabel.Text = "Rule: ";
            this.LoadLabel.Enter += new System.EventHandler(this.OnChildEnter);
            this.LoadLabel.Leave += new System.EventHandler(this.OnChildLeave);
            // 
            // studyCaseLabel
            // 
            this.studyCaseLabel.AccessibleDescription = "Study Case ID";
            this.studyCaseLabel.AutoSize = true;
            this.studyCaseLabel.Location = new System.Drawing.Point(18, 8);
            this.studyCaseLabel.Name = "label_StudyCase";
            this.studyCaseLabel.Size = new System.Drawing.Size(64, 13);
            this.studyCaseLabel.TabIndex = 0;
            this.studyCaseLabel.Text = "Study Case:";
            this.studyCaseLabel.Enter += new System.EventHandler(this.OnChildEnter);
            this.studyCaseLabel.Leave += new System.EventHandler(this.OnChildLeave);
            // 
            // reportTabs
            // 
            this.reportTabs.AccessibleDescription = "Auto Star Results Viewer";
            this.reportTabs.Controls.Add(this.GeneralTab);
            this.reportTabs.Controls.Add(this.BusTab);
            this.reportTabs.Controls.Add(this.CableLineTab);
            this.reportTabs.Controls.Add(this.GeneratorTab);
            this.reportTabs.Controls.Add(this.LoadTab);
            this.reportTabs.Controls.Add(this.MotorTab);
            this.reportTabs.Controls.Add(this.TransformerTab);
            this.reportTabs.Controls.Add(this.CoordinationTab);
            this.reportTabs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reportTabs.ItemSize = new System.Drawing.Size(60, 18);
            this.reportTabs.Location = new System.Drawing.Point(0, 0);
            this.reportTabs.Name = "tabControl";
            this.reportTabs.Padding = new System.Drawing.Point(13, 3);
            this.reportTabs.SelectedIndex = 0;
            this.reportTabs.Size = new System.Drawing.Size(782, 471);
            this.reportTabs.TabIndex = 0;
            this.reportTabs.SelectedIndexChanged += new System.EventHandler(this.OnTabSelected);
            this.reportTabs.Enter += new System.EventHandler(this.OnChildEnter);
            this.reportTabs.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnGraphKeyDown);
            this.reportTabs.Leave += new System.EventHandler(this.OnChildLeave);
            // 
            // GeneralTab
            // 
            this.GeneralTab.AccessibleDescription = "General alerts and messages";
            this.GeneralTab.Controls.Add(this.GeneralGrid);
            this.GeneralTab.Location = new System.Drawing.Point(4, 22);
            this.GeneralTab.Name = "tab_General";
            this.GeneralTab.Size = new System.Drawing.Size(774, 445);
            this.GeneralTab.TabIndex = 0;
            this.GeneralTab.Text = "General";
            this.GeneralTab.UseVisualStyleBackColor = true;
            // 
            // GeneralGrid
            // 
            this.GeneralGrid.Appearance.AnyHeaderCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            this.GeneralGrid.Appearance.AnyRecordFieldCell.AutoSize = true;
            this.GeneralGrid.BackColor = System.Drawing.SystemColors.Window;
            this.GeneralGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GeneralGrid.FreezeCaption = false;
            this.GeneralGrid.IntelliMousePanning = true;
            this.GeneralGrid.Location = new System.Drawing.Point(0, 0);
            this.GeneralGrid.Name = "grid_General";
            this.GeneralGrid.Size = new System.Drawing.Size(774, 445);
            this.GeneralGrid.TabIndex = 2;
            this.GeneralGrid.Text = "gridGroupingControl1";
            this.GeneralGrid.TopLevelGroupOptions.ShowCaption = false;
            this.GeneralGrid.TopLevelGroupOptions.ShowSummaries = false;
            this.GeneralGrid.QueryCoveredRange += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableQueryCoveredRangeEventHandler(this.ExtendCoveredRange2);
            this.GeneralGrid.TableControlCellMouseHoverLeave += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCellMouseEventHandler(this.ClearStatusText);
            this.GeneralGrid.TableControlPrepareViewStyleInfo += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlPrepareViewStyleInfoEventHandler(this.StyleGridCells);
            this.GeneralGrid.TableControlCellMouseHoverEnter += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCellMouseEventHandler(this.ShowColumnTip);
            this.GeneralGrid.TableControlResizingColumns += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlResizingColumnsEventHandler(this.OnColumnResizing);
            this.GeneralGrid.TableControlCellCursor += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCellCursorEventHandler(this.OnCellCursorChanged);
            this.GeneralGrid.TableControlCurrentCellMoved += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCurrentCellMovedEventHandler(this.RememberCurrentKey);
            this.GeneralGrid.TableControlCellClick += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCellClickEventHandler(this.HandleEditCellClick);
            this.GeneralGrid.TableControlCellDoubleClick += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCellClickEventHandler(this.SelectMatchingRecord);
            this.GeneralGrid.Resize += new System.EventHandler(this.ResizeDescriptionColumn);
            ((Syncfusion.Grouping.TableDescriptor)(this.GeneralGrid.TableDescriptor)).AllowEdit = false;
            ((Syncfusion.Grouping.TableDescriptor)(this.GeneralGrid.TableDescriptor)).AllowNew = false;
            ((Syncfusion.Grouping.TableDescriptor)(this.GeneralGrid.TableDescriptor)).AllowRemove = false;
            this.GeneralGrid.TableDescriptor.Appearance.AnyHeaderCell.CellAppearance = Syncfusion.Windows.Forms.Grid.GridCellAppearance.Flat;
            this.GeneralGrid.TableDescriptor.Appearance.AnyHeaderCell.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Control);
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumn1 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            gridColumn1.Appearance.AnyRecordFieldCell.AutoFit = Syncfusion.Windows.Forms.Grid.AutoFitOptions.Both;
            gridColumn1.Appearance.AnyRecordFieldCell.CellType = "Image";
            gridColumn1.Appearance.AnyRecordFieldCell.CellValueType = typeof(System.Int32);
            gridColumn1.Appearance.AnyRecordFieldCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumn1.Appearance.AnyRecordFieldCell.ImageList = this.StatusImages;
            gridColumn1.Appearance.AnyRecordFieldCell.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridColumn1.Appearance.ColumnHeaderCell.CellAppearance = Syncfusion.Windows.Forms.Grid.GridCellAppearance.Flat;
            gridColumn1.Appearance.ColumnHeaderCell.CellTipText = "Pass/Fail Status";
            gridColumn1.Appearance.ColumnHeaderCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumn1.HeaderImage = null;
            gridColumn1.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Default;
            gridColumn1.HeaderText = "Status";
            gridColumn1.MappingName = "Status";
            gridColumn1.Name = "Status";
            gridColumn1.SerializedImageArray = "";
            gridColumn1.Width = 40;
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumn2 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            gridColumn2.Appearance.AnyRecordFieldCell.Enabled = true;
            gridColumn2.Appearance.AnyRecordFieldCell.FloodCell = false;
            gridColumn2.Appearance.AnyRecordFieldCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumn2.Appearance.AnyRecordFieldCell.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridColumn2.Appearance.ColumnHeaderCell.CellTipText = "Protection zone ID";
            gridColumn2.Appearance.ColumnHeaderCell.CellValueType = null;
            gridColumn2.Appearance.ColumnHeaderCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumn2.HeaderImage = null;
            gridColumn2.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Default;
            gridColumn2.HeaderText = "Zone ID";
            gridColumn2.MappingName = "ZoneID";
            gridColumn2.Name = "ZoneID";
            gridColumn2.SerializedImageArray = "";
            gridColumn2.Width = 70;
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumn3 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            gridColumn3.Appearance.AnyRecordFieldCell.Enabled = true;
            gridColumn3.Appearance.AnyRecordFieldCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumn3.Appearance.AnyRecordFieldCell.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridColumn3.Appearance.ColumnHeaderCell.CellTipText = "Protection zone type";
            gridColumn3.Appearance.ColumnHeaderCell.CellValueType = null;
            gridColumn3.Appearance.ColumnHeaderCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumn3.HeaderImage = null;
            gridColumn3.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Default;
            gridColumn3.HeaderText = "Zone Type";
            gridColumn3.MappingName = "ZoneType";
            gridColumn3.Name = "ZoneType";
            gridColumn3.SerializedImageArray = "";
            gridColumn3.Width = 70;
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumn4 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            gridColumn4.Appearance.AnyRecordFieldCell.Enabled = true;
            gridColumn4.Appearance.AnyRecordFieldCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumn4.Appearance.AnyRecordFieldCell.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridColumn4.Appearance.ColumnHeaderCell.CellTipText = "Protection device ID";
            gridColumn4.Appearance.ColumnHeaderCell.CellValueType = null;
            gridColumn4.HeaderImage = null;
            gridColumn4.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Default;
            gridColumn4.HeaderText = "Device ID";
            gridColumn4.MappingName = "ID";
            gridColumn4.Name = "DeviceID";
            gridColumn4.SerializedImageArray = "";
            gridColumn4.Width = 70;
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumn5 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            gridColumn5.Appearance.AnyRecordFieldCell.Enabled = true;
            gridColumn5.Appearance.AnyRecordFieldCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumn5.Appearance.AnyRecordFieldCell.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridColumn5.Appearance.ColumnHeaderCell.CellTipText = "Protection device type";
            gridColumn5.Appearance.ColumnHeaderCell.CellValueType = null;
            gridColumn5.HeaderImage = null;
            gridColumn5.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Default;
            gridColumn5.MappingName = "Type";
            gridColumn5.Name = "Type";
            gridColumn5.SerializedImageArray = "";
            gridColumn5.Width = 80;
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumn6 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            gridColumn6.Appearance.AnyRecordFieldCell.Enabled = true;
            gridColumn6.Appearance.AnyRecordFieldCell.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridColumn6.Appearance.ColumnHeaderCell.CellTipText = "Condition";
            gridColumn6.HeaderImage = null;
            gridColumn6.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Default;
            gridColumn6.MappingName = "Condition";
            gridColumn6.Name = "Condition";
            gridColumn6.SerializedImageArray = "";
            gridColumn6.Width = 396;
            this.GeneralGrid.TableDescriptor.Columns.AddRange(new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor[] {
            gridColumn1,
            gridColumn2,
            gridColumn3,
            gridColumn4,
            gridColumn5,
            gridColumn6});
            this.GeneralGrid.TableDescriptor.TableOptions.RecordRowHeight = 30;
            this.GeneralGrid.TableDescriptor.TableOptions.RowHeaderWidth = 5;
            this.GeneralGrid.TableDescriptor.TableOptions.ShowRowHeader = true;
            this.GeneralGrid.TableDescriptor.VisibleColumns.AddRange(new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor[] {
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("Status"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("ZoneID"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("ZoneType"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("DeviceID"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("Type"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("Condition")});
            this.GeneralGrid.TableOptions.AllowDragColumns = false;
            this.GeneralGrid.TableOptions.AllowMultiColumnSort = false;
            this.GeneralGrid.TableOptions.AllowSelection = ((Syncfusion.Windows.Forms.Grid.GridSelectionFlags)((Syncfusion.Windows.Forms.Grid.GridSelectionFlags.Row | Syncfusion.Windows.Forms.Grid.GridSelectionFlags.AlphaBlend)));
            this.GeneralGrid.TableOptions.AllowSortColumns = true;
            this.GeneralGrid.TableOptions.ColumnHeaderRowHeight = 28;
            this.GeneralGrid.TableOptions.RowHeaderWidth = 5;
            this.GeneralGrid.TableOptions.ShowRowHeader = true;
            // 
            // BusTab
            // 
            this.BusTab.AccessibleDescription = "Bus alerts and messages";
            this.BusTab.Controls.Add(this.BusGrid);
            this.BusTab.Location = new System.Drawing.Point(4, 22);
            this.BusTab.Name = "tab_Bus";
            this.BusTab.Size = new System.Drawing.Size(774, 445);
            this.BusTab.TabIndex = 1;
            this.BusTab.Text = "Bus";
            this.BusTab.UseVisualStyleBackColor = true;
            // 
            // BusGrid
            // 
            this.BusGrid.Appearance.AnyHeaderCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            this.BusGrid.Appearance.AnyRecordFieldCell.AutoSize = true;
            this.BusGrid.BackColor = System.Drawing.SystemColors.Window;
            this.BusGrid.CausesValidation = false;
            this.BusGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BusGrid.FreezeCaption = false;
            this.BusGrid.Location = new System.Drawing.Point(0, 0);
            this.BusGrid.Name = "grid_Bus";
            this.BusGrid.Size = new System.Drawing.Size(774, 445);
            this.BusGrid.TabIndex = 2;
            this.BusGrid.Text = "gridGroupingControl1";
            this.BusGrid.TopLevelGroupOptions.ShowCaption = false;
            this.BusGrid.TopLevelGroupOptions.ShowSummaries = false;
            this.BusGrid.QueryCellStyleInfo += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableCellStyleInfoEventHandler(this.StyleSortHeaderCell);
            this.BusGrid.QueryCoveredRange += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableQueryCoveredRangeEventHandler(this.ExtendCoveredRange);
            this.BusGrid.TableControlCellMouseHoverLeave += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCellMouseEventHandler(this.ClearStatusText);
            this.BusGrid.TableControlPrepareViewStyleInfo += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlPrepareViewStyleInfoEventHandler(this.StyleGridCells);
            this.BusGrid.TableControlCellMouseHoverEnter += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCellMouseEventHandler(this.ShowColumnTip);
            this.BusGrid.TableControlResizingColumns += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlResizingColumnsEventHandler(this.OnColumnResizing);
            this.BusGrid.TableControlCellCursor += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCellCursorEventHandler(this.OnCellCursorChanged);
            this.BusGrid.TableControlCurrentCellMoved += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCurrentCellMovedEventHandler(this.RememberCurrentKey);
            this.BusGrid.TableControlCellClick += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCellClickEventHandler(this.OnHeaderCellClick);
            this.BusGrid.TableControlCellDoubleClick += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCellClickEventHandler(this.OnCellClicked);
            this.BusGrid.Resize += new System.EventHandler(this.ResizeDescriptionColumn);
            ((Syncfusion.Grouping.TableDescriptor)(this.BusGrid.TableDescriptor)).AllowEdit = false;
            ((Syncfusion.Grouping.TableDescriptor)(this.BusGrid.TableDescriptor)).AllowNew = false;
            ((Syncfusion.Grouping.TableDescriptor)(this.BusGrid.TableDescriptor)).AllowRemove = false;
            this.BusGrid.TableDescriptor.Appearance.AnyHeaderCell.CellAppearance = Syncfusion.Windows.Forms.Grid.GridCellAppearance.Flat;
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumn7 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            gridColumn7.Appearance.AnyRecordFieldCell.Enabled = true;
            gridColumn7.Appearance.AnyRecordFieldCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumn7.Appearance.AnyRecordFieldCell.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridColumn7.Appearance.ColumnHeaderCell.CellTipText = "Bus protection zone ID";
            gridColumn7.Appearance.ColumnHeaderCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumn7.Appearance.ColumnHeaderCell.ReadOnly = true;
            gridColumn7.HeaderImage = null;
            gridColumn7.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Default;
            gridColumn7.HeaderText = "Bus ID";
            gridColumn7.MappingName = "ID";
            gridColumn7.Name = "ID";
            gridColumn7.SerializedImageArray = "";
            gridColumn7.Width = 60;
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumn8 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            gridColumn8.Appearance.AnyRecordFieldCell.Enabled = true;
            gridColumn8.Appearance.AnyRecordFieldCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumn8.Appearance.AnyRecordFieldCell.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridColumn8.Appearance.ColumnHeaderCell.CellTipText = "Protective device location with respect to the bus";
            gridColumn8.Appearance.ColumnHeaderCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumn8.HeaderImage = null;
            gridColumn8.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Default;
            gridColumn8.HeaderText = "Location";
            gridColumn8.MappingName = "Location";
            gridColumn8.Name = "Location";
            gridColumn8.SerializedImageArray = "";
            gridColumn8.Width = 70;
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumn9 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            gridColumn9.Appearance.AnyRecordFieldCell.Enabled = true;
            gridColumn9.Appearance.AnyRecordFieldCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumn9.Appearance.AnyRecordFieldCell.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridColumn9.Appearance.ColumnHeaderCell.CellTipText = "Protective device ID";
            gridColumn9.HeaderImage = null;
            gridColumn9.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Default;
            gridColumn9.HeaderText = "Device ID";
            gridColumn9.MappingName = "PDID";
            gridColumn9.Name = "DeviceID";
            gridColumn9.SerializedImageArray = "";
            gridColumn9.Width = 60;
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumn10 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            gridColumn10.Appearance.AnyRecordFieldCell.Enabled = true;
            gridColumn10.Appearance.AnyRecordFieldCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumn10.Appearance.AnyRecordFieldCell.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridColumn10.Appearance.ColumnHeaderCell.CellTipText = "Protection device type";
            gridColumn10.HeaderImage = null;
            gridColumn10.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Default;
            gridColumn10.MappingName = "Type";
            gridColumn10.Name = "Type";
            gridColumn10.SerializedImageArray = "";
            gridColumn10.Width = 60;
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumn11 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            gridColumn11.Appearance.AnyRecordFieldCell.CellType = "Image";
            gridColumn11.Appearance.AnyRecordFieldCell.CellValueType = typeof(System.Int32);
            gridColumn11.Appearance.AnyRecordFieldCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumn11.Appearance.AnyRecordFieldCell.ImageList = this.StatusImages;
            gridColumn11.Appearance.AnyRecordFieldCell.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridColumn11.Appearance.ColumnHeaderCell.CellTipText = "Pass / Fail status of protective device status";
            gridColumn11.Appearance.ColumnHeaderCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumn11.HeaderImage = null;
            gridColumn11.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Default;
            gridColumn11.HeaderText = "Cont. Amp";
            gridColumn11.MappingName = "Status";
            gridColumn11.Name = "Status";
            gridColumn11.SerializedImageArray = "";
            gridColumn11.Width = 70;
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumn12 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            gridColumn12.Appearance.AnyRecordFieldCell.Enabled = true;
            gridColumn12.Appearance.AnyRecordFieldCell.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridColumn12.Appearance.ColumnHeaderCell.CellTipText = "Condition";
            gridColumn12.HeaderImage = null;
            gridColumn12.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Default;
            gridColumn12.MappingName = "Condition";
            gridColumn12.Name = "Condition";
            gridColumn12.SerializedImageArray = "";
            gridColumn12.Width = 286;
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumn13 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            gridColumn13.Appearance.AnyRecordFieldCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumn13.Appearance.AnyRecordFieldCell.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridColumn13.Appearance.ColumnHeaderCell.CellTipText = "Maximum through fault current for the Protective Device.";
            gridColumn13.Appearance.RecordFieldCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumn13.HeaderImage = null;
            gridColumn13.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Default;
            gridColumn13.HeaderText = "Max Fault";
            gridColumn13.MappingName = "MaxFault";
            gridColumn13.Name = "MaximumFault";
            gridColumn13.SerializedImageArray = "";
            gridColumn13.Width = 60;
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumn14 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            gridColumn14.Appearance.AnyRecordFieldCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumn14.Appearance.AnyRecordFieldCell.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridColumn14.Appearance.ColumnHeaderCell.CellTipText = "Reference kV of the Maximum fault location.";
            gridColumn14.HeaderImage = null;
            gridColumn14.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Default;
            gridColumn14.HeaderText = "Ref kV";
            gridColumn14.MappingName = "RefkV";
            gridColumn14.Name = "RefkV";
            gridColumn14.SerializedImageArray = "";
            gridColumn14.Width = 60;
            this.BusGrid.TableDescriptor.Columns.AddRange(new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor[] {
            gridColumn7,
            gridColumn8,
            gridColumn9,
            gridColumn10,
            gridColumn11,
            gridColumn12,
            gridColumn13,
            gridColumn14});
            this.BusGrid.TableDescriptor.StackedHeaderRows.Add(new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderRowDescriptor("Row1", new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderDescriptor[] {
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderDescriptor("BusID", "Bus ID", new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor[] {
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("ID")}),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderDescriptor("ProtectiveDevice", "Protective Device", new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor[] {
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("DeviceID"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("Type"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("Location")}),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderDescriptor("BusProtection", "Bus Protection", new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor[] {
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("PickupLimit"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("Status"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("Condition")}),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderDescriptor("MaxFault", "Max Fault 3Ph-Amps", new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor[] {
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("MaximumFault")}),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderDescriptor("RefKv", "Ref. kV", new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor[] {
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("RefkV")})}));
            this.BusGrid.TableDescriptor.TableOptions.RecordRowHeight = 30;
            this.BusGrid.TableDescriptor.TableOptions.RowHeaderWidth = 5;
            this.BusGrid.TableDescriptor.TableOptions.ShowRowHeader = true;
            this.BusGrid.TableDescriptor.VisibleColumns.AddRange(new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor[] {
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("ID"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("Location"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("DeviceID"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("Type"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("Status"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("Condition"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("MaximumFault"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("RefkV")});
            this.BusGrid.TableOptions.AllowDragColumns = false;
            this.BusGrid.TableOptions.AllowMultiColumnSort = false;
            this.BusGrid.TableOptions.AllowSelection = ((Syncfusion.Windows.Forms.Grid.GridSelectionFlags)((Syncfusion.Windows.Forms.Grid.GridSelectionFlags.Row | Syncfusion.Windows.Forms.Grid.GridSelectionFlags.AlphaBlend)));
            this.BusGrid.TableOptions.AllowSortColumns = true;
            this.BusGrid.TableOptions.ColumnHeaderRowHeight = 28;
            this.BusGrid.TableOptions.RowHeaderWidth = 5;
            this.BusGrid.TableOptions.ShowRowHeader = true;
            // 
            // CableLineTab
            // 
            this.CableLineTab.AccessibleDescription = "Cable alerts and messages";
            this.CableLineTab.Controls.Add(this.CableLineGrid);
            this.CableLineTab.Location = new System.Drawing.Point(4, 22);
            this.CableLineTab.Name = "tab_Cable";
            this.CableLineTab.Size = new System.Drawing.Size(774, 445);
            this.CableLineTab.TabIndex = 2;
            this.CableLineTab.Text = "Cable / Line";
            this.CableLineTab.UseVisualStyleBackColor = true;
            // 
            // CableLineGrid
            // 
            this.CableLineGrid.Appearance.AnyHeaderCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            this.CableLineGrid.Appearance.AnyRecordFieldCell.AutoSize = false;
            this.CableLineGrid.BackColor = System.Drawing.SystemColors.Window;
            this.CableLineGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CableLineGrid.FreezeCaption = false;
            this.CableLineGrid.Location = new System.Drawing.Point(0, 0);
            this.CableLineGrid.Name = "grid_Cable";
            this.CableLineGrid.Size = new System.Drawing.Size(774, 445);
            this.CableLineGrid.TabIndex = 2;
            this.CableLineGrid.Text = "gridGroupingControl1";
            this.CableLineGrid.TopLevelGroupOptions.ShowCaption = false;
            this.CableLineGrid.TopLevelGroupOptions.ShowSummaries = false;
            this.CableLineGrid.QueryCellStyleInfo += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableCellStyleInfoEventHandler(this.StyleSortHeaderCell);
            this.CableLineGrid.QueryCoveredRange += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableQueryCoveredRangeEventHandler(this.ExtendCoveredRange);
            this.CableLineGrid.TableControlCellMouseHoverLeave += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCellMouseEventHandler(this.ClearStatusText);
            this.CableLineGrid.TableControlPrepareViewStyleInfo += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlPrepareViewStyleInfoEventHandler(this.StyleGridCells);
            this.CableLineGrid.TableControlCellMouseHoverEnter += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCellMouseEventHandler(this.ShowColumnTip);
            this.CableLineGrid.TableControlResizingColumns += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlResizingColumnsEventHandler(this.OnColumnResizing);
            this.CableLineGrid.TableControlCellCursor += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCellCursorEventHandler(this.OnCellCursorChanged);
            this.CableLineGrid.TableControlCurrentCellMoved += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCurrentCellMovedEventHandler(this.RememberCurrentKey);
            this.CableLineGrid.TableControlCellClick += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCellClickEventHandler(this.OnHeaderCellClick);
            this.CableLineGrid.TableControlCellDoubleClick += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCellClickEventHandler(this.OnCellClicked);
            this.CableLineGrid.Resize += new System.EventHandler(this.ResizeDescriptionColumn);
            ((Syncfusion.Grouping.TableDescriptor)(this.CableLineGrid.TableDescriptor)).AllowEdit = false;
            ((Syncfusion.Grouping.TableDescriptor)(this.CableLineGrid.TableDescriptor)).AllowNew = false;
            ((Syncfusion.Grouping.TableDescriptor)(this.CableLineGrid.TableDescriptor)).AllowRemove = false;
            this.CableLineGrid.TableDescriptor.Appearance.AnyHeaderCell.CellAppearance = Syncfusion.Windows.Forms.Grid.GridCellAppearance.Flat;
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumn15 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            gridColumn15.Appearance.AnyRecordFieldCell.Clickable = false;
            gridColumn15.Appearance.AnyRecordFieldCell.Enabled = true;
            gridColumn15.Appearance.AnyRecordFieldCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumn15.Appearance.AnyRecordFieldCell.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridColumn15.Appearance.ColumnHeaderCell.CellTipText = "Cable/Line protection zone ID";
            gridColumn15.Appearance.ColumnHeaderCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumn15.Appearance.ColumnHeaderCell.ReadOnly = true;
            gridColumn15.HeaderImage = null;
            gridColumn15.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Default;
            gridColumn15.HeaderText = "Cable / Line ID";
            gridColumn15.MappingName = "ID";
            gridColumn15.Name = "ID";
            gridColumn15.SerializedImageArray = "";
            gridColumn15.Width = 60;
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumn16 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            gridColumn16.Appearance.AnyRecordFieldCell.Enabled = true;
            gridColumn16.Appearance.AnyRecordFieldCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumn16.Appearance.AnyRecordFieldCell.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridColumn16.Appearance.ColumnHeaderCell.CellTipText = "Protective device location with respect to the cable/line";
            gridColumn16.Appearance.ColumnHeaderCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumn16.HeaderImage = null;
            gridColumn16.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Default;
            gridColumn16.HeaderText = "Location";
            gridColumn16.MappingName = "Location";
            gridColumn16.Name = "Location";
            gridColumn16.SerializedImageArray = "";
            gridColumn16.Width = 70;
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumn17 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            gridColumn17.Appearance.AnyRecordFieldCell.Enabled = true;
            gridColumn17.Appearance.AnyRecordFieldCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumn17.Appearance.AnyRecordFieldCell.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridColumn17.Appearance.ColumnHeaderCell.CellTipText = "Protective device ID";
            gridColumn17.HeaderImage = null;
            gridColumn17.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Default;
            gridColumn17.HeaderText = "Device ID";
            gridColumn17.MappingName = "PDID";
            gridColumn17.Name = "DeviceID";
            gridColumn17.SerializedImageArray = "";
            gridColumn17.Width = 60;
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumn18 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            gridColumn18.Appearance.AnyRecordFieldCell.Enabled = true;
            gridColumn18.Appearance.AnyRecordFieldCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumn18.Appearance.AnyRecordFieldCell.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridColumn18.Appearance.ColumnHeaderCell.CellTipText = "Protective device type";
            gridColumn18.HeaderImage = null;
            gridColumn18.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Default;
            gridColumn18.MappingName = "Type";
            gridColumn18.Name = "Type";
            gridColumn18.SerializedImageArray = "";
            gridColumn18.Width = 60;
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumn19 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            gridColumn19.Appearance.AnyRecordFieldCell.CellType = "Image";
            gridColumn19.Appearance.AnyRecordFieldCell.CellValueType = typeof(System.Int32);
            gridColumn19.Appearance.AnyRecordFieldCell.ImageList = this.StatusImages;
            gridColumn19.Appearance.ColumnHeaderCell.CellTipText = "Pass/Fail status of protective device pickup";
            gridColumn19.HeaderImage = null;
            gridColumn19.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Default;
            gridColumn19.HeaderText = "Pickup Limit";
            gridColumn19.MappingName = "PickupLimit";
            gridColumn19.Name = "PickupLimit";
            gridColumn19.SerializedImageArray = "";
            gridColumn19.Width = 70;
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumn20 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            gridColumn20.Appearance.AnyRecordFieldCell.CellType = "Image";
            gridColumn20.Appearance.AnyRecordFieldCell.CellValueType = typeof(System.Int32);
            gridColumn20.Appearance.AnyRecordFieldCell.ImageList = this.StatusImages;
            gridColumn20.Appearance.ColumnHeaderCell.CellTipText = "Pass/Fail status of protective device with respect to the cable/line ampacity";
            gridColumn20.Appearance.ColumnHeaderCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumn20.HeaderImage = null;
            gridColumn20.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Default;
            gridColumn20.HeaderText = "Amp.";
            gridColumn20.MappingName = "Ampacity";
            gridColumn20.Name = "Ampacity";
            gridColumn20.SerializedImageArray = "";
            gridColumn20.Width = 50;
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumn21 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            gridColumn21.Appearance.AnyRecordFieldCell.CellType = "Image";
            gridColumn21.Appearance.AnyRecordFieldCell.CellValueType = typeof(System.Int32);
            gridColumn21.Appearance.AnyRecordFieldCell.ImageList = this.StatusImages;
            gridColumn21.Appearance.ColumnHeaderCell.CellTipText = "Pass/Fail status of protective device with respect to the cable/line damage curve";
            gridColumn21.HeaderImage = null;
            gridColumn21.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Default;
            gridColumn21.HeaderText = "Damage Curve";
            gridColumn21.MappingName = "DamageCurve";
            gridColumn21.Name = "DamageCurve";
            gridColumn21.SerializedImageArray = "";
            gridColumn21.Width = 70;
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumn22 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            gridColumn22.Appearance.AnyRecordFieldCell.Enabled = true;
            gridColumn22.Appearance.AnyRecordFieldCell.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridColumn22.Appearance.ColumnHeaderCell.CellTipText = "Condition";
            gridColumn22.HeaderImage = null;
            gridColumn22.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Default;
            gridColumn22.MappingName = "Condition";
            gridColumn22.Name = "Condition";
            gridColumn22.SerializedImageArray = "";
            gridColumn22.Width = 166;
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumn23 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            gridColumn23.Appearance.AnyRecordFieldCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumn23.Appearance.AnyRecordFieldCell.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridColumn23.Appearance.ColumnHeaderCell.CellTipText = "Maximum through fault current for the Protective Device.";
            gridColumn23.HeaderImage = null;
            gridColumn23.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Default;
            gridColumn23.HeaderText = "Max Fault";
            gridColumn23.MappingName = "MaxFault";
            gridColumn23.Name = "MaximumFault";
            gridColumn23.SerializedImageArray = "";
            gridColumn23.Width = 60;
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumn24 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            gridColumn24.Appearance.AnyRecordFieldCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumn24.Appearance.AnyRecordFieldCell.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridColumn24.Appearance.ColumnHeaderCell.CellTipText = "Reference kV of the Maximum fault location.";
            gridColumn24.HeaderImage = null;
            gridColumn24.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Default;
            gridColumn24.HeaderText = "RefkV";
            gridColumn24.MappingName = "RefkV";
            gridColumn24.Name = "RefkV";
            gridColumn24.SerializedImageArray = "";
            gridColumn24.Width = 60;
            this.CableLineGrid.TableDescriptor.Columns.AddRange(new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor[] {
            gridColumn15,
            gridColumn16,
            gridColumn17,
            gridColumn18,
            gridColumn19,
            gridColumn20,
            gridColumn21,
            gridColumn22,
            gridColumn23,
            gridColumn24});
            this.CableLineGrid.TableDescriptor.StackedHeaderRows.Add(new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderRowDescriptor("Row1", new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderDescriptor[] {
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderDescriptor("CableID", "Cable / Line ID", new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor[] {
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("ID")}),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderDescriptor("ProtectiveDevice", "Protective Device", new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor[] {
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("DeviceID"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("Type"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("Location")}),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderDescriptor("CableProtection", "Cable Protection", new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor[] {
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("PickupLimit"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("Ampacity"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("DamageCurve"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("Condition")}),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderDescriptor("MaxFault", "Max Fault 3Ph-Amps", new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor[] {
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("MaximumFault")}),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderDescriptor("RefKv", "Ref. kV", new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor[] {
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("RefkV")})}));
            this.CableLineGrid.TableDescriptor.TableOptions.RecordRowHeight = 30;
            this.CableLineGrid.TableDescriptor.TableOptions.RowHeaderWidth = 5;
            this.CableLineGrid.TableDescriptor.TableOptions.ShowRowHeader = true;
            this.CableLineGrid.TableDescriptor.VisibleColumns.AddRange(new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor[] {
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("ID"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("Location"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("DeviceID"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("Type"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("PickupLimit"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("Ampacity"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("DamageCurve"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("Condition"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("MaximumFault"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("RefkV")});
            this.CableLineGrid.TableOptions.AllowDragColumns = false;
            this.CableLineGrid.TableOptions.AllowMultiColumnSort = false;
            this.CableLineGrid.TableOptions.AllowSelection = ((Syncfusion.Windows.Forms.Grid.GridSelectionFlags)((Syncfusion.Windows.Forms.Grid.GridSelectionFlags.Row | Syncfusion.Windows.Forms.Grid.GridSelectionFlags.AlphaBlend)));
            this.CableLineGrid.TableOptions.AllowSortColumns = true;
            this.CableLineGrid.TableOptions.ColumnHeaderRowHeight = 28;
            this.CableLineGrid.TableOptions.RowHeaderWidth = 5;
            this.CableLineGrid.TableOptions.ShowRowHeader = true;
            // 
            // GeneratorTab
            // 
            this.GeneratorTab.AccessibleDescription = "Generator alerts and messages";
            this.GeneratorTab.Controls.Add(this.GeneratorGrid);
            this.GeneratorTab.Location = new System.Drawing.Point(4, 22);
            this.GeneratorTab.Name = "tab_Generator";
            this.GeneratorTab.Size = new System.Drawing.Size(774, 445);
            this.GeneratorTab.TabIndex = 3;
            this.GeneratorTab.Text = "Generator";
            this.GeneratorTab.UseVisualStyleBackColor = true;
            // 
            // GeneratorGrid
            // 
            this.GeneratorGrid.Appearance.AnyHeaderCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            this.GeneratorGrid.Appearance.AnyRecordFieldCell.AutoSize = true;
            this.GeneratorGrid.BackColor = System.Drawing.SystemColors.Window;
            this.GeneratorGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GeneratorGrid.FreezeCaption = false;
            this.GeneratorGrid.Location = new System.Drawing.Point(0, 0);
            this.GeneratorGrid.Name = "grid_Generator";
            this.GeneratorGrid.Size = new System.Drawing.Size(774, 445);
            this.GeneratorGrid.TabIndex = 3;
            this.GeneratorGrid.Text = "gridGroupingControl2";
            this.GeneratorGrid.TopLevelGroupOptions.ShowCaption = false;
            this.GeneratorGrid.TopLevelGroupOptions.ShowSummaries = false;
            this.GeneratorGrid.QueryCellStyleInfo += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableCellStyleInfoEventHandler(this.StyleSortHeaderCell);
            this.GeneratorGrid.QueryCoveredRange += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableQueryCoveredRangeEventHandler(this.ExtendCoveredRange);
            this.GeneratorGrid.TableControlCellMouseHoverLeave += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCellMouseEventHandler(this.ClearStatusText);
            this.GeneratorGrid.TableControlPrepareViewStyleInfo += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlPrepareViewStyleInfoEventHandler(this.StyleGridCells);
            this.GeneratorGrid.TableControlCellMouseHoverEnter += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCellMouseEventHandler(this.ShowColumnTip);
            this.GeneratorGrid.TableControlResizingColumns += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlResizingColumnsEventHandler(this.OnColumnResizing);
            this.GeneratorGrid.TableControlCellCursor += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCellCursorEventHandler(this.OnCellCursorChanged);
            this.GeneratorGrid.TableControlCurrentCellMoved += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCurrentCellMovedEventHandler(this.RememberCurrentKey);
            this.GeneratorGrid.TableControlCellClick += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCellClickEventHandler(this.OnHeaderCellClick);
            this.GeneratorGrid.TableControlCellDoubleClick += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCellClickEventHandler(this.OnCellClicked);
            this.GeneratorGrid.Resize += new System.EventHandler(this.ResizeDescriptionColumn);
            ((Syncfusion.Grouping.TableDescriptor)(this.GeneratorGrid.TableDescriptor)).AllowEdit = false;
            ((Syncfusion.Grouping.TableDescriptor)(this.GeneratorGrid.TableDescriptor)).AllowNew = false;
            ((Syncfusion.Grouping.TableDescriptor)(this.GeneratorGrid.TableDescriptor)).AllowRemove = false;
            this.GeneratorGrid.TableDescriptor.Appearance.AnyHeaderCell.CellAppearance = Syncfusion.Windows.Forms.Grid.GridCellAppearance.Flat;
            this.GeneratorGrid.TableDescriptor.Appearance.AnyHeaderCell.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.GeneratorGrid.TableDescriptor.Appearance.ColumnHeaderCell.AutoSize = false;
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumn25 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            gridColumn25.Appearance.AnyRecordFieldCell.Enabled = true;
            gridColumn25.Appearance.AnyRecordFieldCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumn25.Appearance.AnyRecordFieldCell.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridColumn25.Appearance.ColumnHeaderCell.CellTipText = "Generator protection zone ID";
            gridColumn25.Appearance.ColumnHeaderCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumn25.Appearance.ColumnHeaderCell.ReadOnly = true;
            gridColumn25.HeaderImage = null;
            gridColumn25.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Default;
            gridColumn25.HeaderText = "Generator ID";
            gridColumn25.MappingName = "ID";
            gridColumn25.Name = "ID";
            gridColumn25.SerializedImageArray = "";
            gridColumn25.Width = 80;
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumn26 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            gridColumn26.Appearance.AnyRecordFieldCell.Enabled = true;
            gridColumn26.Appearance.AnyRecordFieldCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumn26.Appearance.AnyRecordFieldCell.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridColumn26.Appearance.ColumnHeaderCell.CellTipText = "Protective device ID";
            gridColumn26.HeaderImage = null;
            gridColumn26.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Default;
            gridColumn26.HeaderText = "Device ID";
            gridColumn26.MappingName = "PDID";
            gridColumn26.Name = "DeviceID";
            gridColumn26.SerializedImageArray = "";
            gridColumn26.Width = 60;
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumn27 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            gridColumn27.Appearance.AnyRecordFieldCell.Enabled = true;
            gridColumn27.Appearance.AnyRecordFieldCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumn27.Appearance.AnyRecordFieldCell.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridColumn27.Appearance.ColumnHeaderCell.CellTipText = "Protective device type";
            gridColumn27.HeaderImage = null;
            gridColumn27.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Default;
            gridColumn27.MappingName = "Type";
            gridColumn27.Name = "Type";
            gridColumn27.SerializedImageArray = "";
            gridColumn27.Width = 60;
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumn28 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            gridColumn28.Appearance.AnyRecordFieldCell.CellAppearance = Syncfusion.Windows.Forms.Grid.GridCellAppearance.Flat;
            gridColumn28.Appearance.AnyRecordFieldCell.CellType = "Image";
            gridColumn28.Appearance.AnyRecordFieldCell.CellValueType = typeof(System.Int32);
            gridColumn28.Appearance.AnyRecordFieldCell.ImageList = this.StatusImages;
            gridColumn28.Appearance.ColumnHeaderCell.CellTipText = "Pass/Fail status of protective device pickup";
            gridColumn28.HeaderImage = null;
            gridColumn28.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Default;
            gridColumn28.HeaderText = "Pickup Limit";
            gridColumn28.MappingName = "PickupLimit";
            gridColumn28.Name = "PickupLimit";
            gridColumn28.SerializedImageArray = "";
            gridColumn28.Width = 70;
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumn29 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            gridColumn29.Appearance.AnyRecordFieldCell.CellType = "Image";
            gridColumn29.Appearance.AnyRecordFieldCell.CellValueType = typeof(System.Int32);
            gridColumn29.Appearance.AnyRecordFieldCell.ImageList = this.StatusImages;
            gridColumn29.Appearance.ColumnHeaderCell.CellTipText = "Pass/Fail status of protective device with respect to the generator FLA";
            gridColumn29.Appearance.ColumnHeaderCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumn29.HeaderImage = null;
            gridColumn29.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Default;
            gridColumn29.HeaderText = "FLA";
            gridColumn29.MappingName = "FLA";
            gridColumn29.Name = "FLA";
            gridColumn29.SerializedImageArray = "";
            gridColumn29.Width = 50;
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumn30 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            gridColumn30.Appearance.AnyRecordFieldCell.CellType = "Image";
            gridColumn30.Appearance.AnyRecordFieldCell.CellValueType = typeof(System.Int32);
            gridColumn30.Appearance.AnyRecordFieldCell.ImageList = this.StatusImages;
            gridColumn30.Appearance.ColumnHeaderCell.CellTipText = "Pass/Fail status of protective device with respect to the generator excitation";
            gridColumn30.Appearance.ColumnHeaderCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumn30.HeaderImage = null;
            gridColumn30.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Default;
            gridColumn30.HeaderText = "Excitation";
            gridColumn30.MappingName = "Excitation";
            gridColumn30.Name = "Excitation";
            gridColumn30.SerializedImageArray = "";
            gridColumn30.Width = 60;
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumn31 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            gridColumn31.Appearance.AnyRecordFieldCell.CellType = "Image";
            gridColumn31.Appearance.AnyRecordFieldCell.CellValueType = typeof(System.Int32);
            gridColumn31.Appearance.AnyRecordFieldCell.ImageList = this.StatusImages;
            gridColumn31.Appearance.ColumnHeaderCell.CellTipText = "Pass/Fail status of protective device with respect to the generator damage curve";
            gridColumn31.HeaderImage = null;
            gridColumn31.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Default;
            gridColumn31.HeaderText = "Damage Curve";
            gridColumn31.MappingName = "DamageCurve";
            gridColumn31.Name = "DamageCurve";
            gridColumn31.SerializedImageArray = "";
            gridColumn31.Width = 70;
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumn32 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            gridColumn32.Appearance.AnyRecordFieldCell.Enabled = true;
            gridColumn32.Appearance.AnyRecordFieldCell.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridColumn32.Appearance.ColumnHeaderCell.CellTipText = "Condition";
            gridColumn32.HeaderImage = null;
            gridColumn32.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Default;
            gridColumn32.MappingName = "Condition";
            gridColumn32.Name = "Condition";
            gridColumn32.SerializedImageArray = "";
            gridColumn32.Width = 156;
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumn33 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            gridColumn33.Appearance.AnyRecordFieldCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumn33.Appearance.AnyRecordFieldCell.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridColumn33.Appearance.ColumnHeaderCell.CellTipText = "Maximum through fault current for the Protective Device.";
            gridColumn33.HeaderImage = null;
            gridColumn33.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Default;
            gridColumn33.HeaderText = "Max Fault";
            gridColumn33.MappingName = "MaxFault";
            gridColumn33.Name = "MaximumFault";
            gridColumn33.SerializedImageArray = "";
            gridColumn33.Width = 60;
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumn34 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            gridColumn34.Appearance.AnyRecordFieldCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumn34.Appearance.AnyRecordFieldCell.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridColumn34.Appearance.ColumnHeaderCell.CellTipText = "Reference kV of the Maximum fault location.";
            gridColumn34.HeaderImage = null;
            gridColumn34.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Default;
            gridColumn34.MappingName = "RefkV";
            gridColumn34.Name = "RefKV";
            gridColumn34.SerializedImageArray = "";
            gridColumn34.Width = 60;
            this.GeneratorGrid.TableDescriptor.Columns.AddRange(new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor[] {
            gridColumn25,
            gridColumn26,
            gridColumn27,
            gridColumn28,
            gridColumn29,
            gridColumn30,
            gridColumn31,
            gridColumn32,
            gridColumn33,
            gridColumn34});
            this.GeneratorGrid.TableDescriptor.StackedHeaderRows.Add(new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderRowDescriptor("Row1", new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderDescriptor[] {
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderDescriptor("GeneratorID", "Generator ID", new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor[] {
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("ID")}),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderDescriptor("ProtectiveDevice", "Protective Device", new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor[] {
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("DeviceID"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("Type")}),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderDescriptor("GeneratorProtection", "Generator Protection", new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor[] {
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("PickupLimit"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("FLA"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("Excitation"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("DamageCurve"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("Condition")}),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderDescriptor("MaxFault", "Max Fault 3Ph-Amps", new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor[] {
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("MaximumFault")}),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderDescriptor("RefKV", "Ref. kV", new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor[] {
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("RefKV")})}));
            this.GeneratorGrid.TableDescriptor.TableOptions.RecordRowHeight = 30;
            this.GeneratorGrid.TableDescriptor.TableOptions.RowHeaderWidth = 5;
            this.GeneratorGrid.TableDescriptor.TableOptions.ShowRowHeader = true;
            this.GeneratorGrid.TableDescriptor.VisibleColumns.AddRange(new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor[] {
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("ID"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("DeviceID"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("Type"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("PickupLimit"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("FLA"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("Excitation"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("DamageCurve"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("Condition"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("MaximumFault"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("RefKV")});
            this.GeneratorGrid.TableOptions.AllowDragColumns = false;
            this.GeneratorGrid.TableOptions.AllowMultiColumnSort = false;
            this.GeneratorGrid.TableOptions.AllowSelection = ((Syncfusion.Windows.Forms.Grid.GridSelectionFlags)((Syncfusion.Windows.Forms.Grid.GridSelectionFlags.Row | Syncfusion.Windows.Forms.Grid.GridSelectionFlags.AlphaBlend)));
            this.GeneratorGrid.TableOptions.AllowSortColumns = true;
            this.GeneratorGrid.TableOptions.ColumnHeaderRowHeight = 28;
            this.GeneratorGrid.TableOptions.ShowRowHeader = true;
            // 
            // LoadTab
            // 
            this.LoadTab.AccessibleDescription = "Load alerts and messages";
            this.LoadTab.Controls.Add(this.LoadGrid);
            this.LoadTab.Location = new System.Drawing.Point(4, 22);
            this.LoadTab.Name = "tab_Load";
            this.LoadTab.Size = new System.Drawing.Size(774, 445);
            this.LoadTab.TabIndex = 4;
            this.LoadTab.Text = "Load";
            this.LoadTab.UseVisualStyleBackColor = true;
            // 
            // LoadGrid
            // 
            this.LoadGrid.Appearance.AnyHeaderCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            this.LoadGrid.Appearance.AnyRecordFieldCell.AutoSize = true;
            this.LoadGrid.BackColor = System.Drawing.SystemColors.Window;
            this.LoadGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LoadGrid.FreezeCaption = false;
            this.LoadGrid.Location = new System.Drawing.Point(0, 0);
            this.LoadGrid.Name = "grid_Load";
            this.LoadGrid.Size = new System.Drawing.Size(774, 445);
            this.LoadGrid.TabIndex = 4;
            this.LoadGrid.Text = "gridGroupingControl3";
            this.LoadGrid.TopLevelGroupOptions.ShowCaption = false;
            this.LoadGrid.TopLevelGroupOptions.ShowSummaries = false;
            this.LoadGrid.QueryCellStyleInfo += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableCellStyleInfoEventHandler(this.StyleSortHeaderCell);
            this.LoadGrid.QueryCoveredRange += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableQueryCoveredRangeEventHandler(this.ExtendCoveredRange);
            this.LoadGrid.TableControlCellMouseHoverLeave += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCellMouseEventHandler(this.ClearStatusText);
            this.LoadGrid.TableControlPrepareViewStyleInfo += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlPrepareViewStyleInfoEventHandler(this.StyleGridCells);
            this.LoadGrid.TableControlCellMouseHoverEnter += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCellMouseEventHandler(this.ShowColumnTip);
            this.LoadGrid.TableControlResizingColumns += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlResizingColumnsEventHandler(this.OnColumnResizing);
            this.LoadGrid.TableControlCellCursor += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCellCursorEventHandler(this.OnCellCursorChanged);
            this.LoadGrid.TableControlCurrentCellMoved += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCurrentCellMovedEventHandler(this.RememberCurrentKey);
            this.LoadGrid.TableControlCellClick += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCellClickEventHandler(this.OnHeaderCellClick);
            this.LoadGrid.TableControlCellDoubleClick += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCellClickEventHandler(this.OnCellClicked);
            this.LoadGrid.Resize += new System.EventHandler(this.ResizeDescriptionColumn);
            ((Syncfusion.Grouping.TableDescriptor)(this.LoadGrid.TableDescriptor)).AllowEdit = false;
            ((Syncfusion.Grouping.TableDescriptor)(this.LoadGrid.TableDescriptor)).AllowNew = false;
            ((Syncfusion.Grouping.TableDescriptor)(this.LoadGrid.TableDescriptor)).AllowRemove = false;
            this.LoadGrid.TableDescriptor.Appearance.AnyHeaderCell.CellAppearance = Syncfusion.Windows.Forms.Grid.GridCellAppearance.Flat;
            this.LoadGrid.TableDescriptor.Appearance.AnyHeaderCell.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.LoadGrid.TableDescriptor.Appearance.ColumnHeaderCell.AutoSize = false;
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumn35 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            gridColumn35.Appearance.AnyRecordFieldCell.Enabled = true;
            gridColumn35.Appearance.AnyRecordFieldCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumn35.Appearance.AnyRecordFieldCell.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridColumn35.Appearance.ColumnHeaderCell.CellTipText = "Load protection zone ID";
            gridColumn35.Appearance.ColumnHeaderCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumn35.Appearance.ColumnHeaderCell.ReadOnly = true;
            gridColumn35.HeaderImage = null;
            gridColumn35.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Default;
            gridColumn35.HeaderText = "Load ID";
            gridColumn35.MappingName = "ID";
            gridColumn35.Name = "ID";
            gridColumn35.SerializedImageArray = "";
            gridColumn35.Width = 60;
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumn36 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            gridColumn36.Appearance.AnyRecordFieldCell.Enabled = true;
            gridColumn36.Appearance.AnyRecordFieldCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumn36.Appearance.AnyRecordFieldCell.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridColumn36.Appearance.ColumnHeaderCell.CellTipText = "Protective device ID";
            gridColumn36.HeaderImage = null;
            gridColumn36.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Default;
            gridColumn36.HeaderText = "Device ID";
            gridColumn36.MappingName = "PDID";
            gridColumn36.Name = "DeviceID";
            gridColumn36.SerializedImageArray = "";
            gridColumn36.Width = 60;
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumn37 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            gridColumn37.Appearance.AnyRecordFieldCell.Enabled = true;
            gridColumn37.Appearance.AnyRecordFieldCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumn37.Appearance.AnyRecordFieldCell.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridColumn37.Appearance.ColumnHeaderCell.CellTipText = "Protective device type";
            gridColumn37.HeaderImage = null;
            gridColumn37.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Default;
            gridColumn37.MappingName = "Type";
            gridColumn37.Name = "Type";
            gridColumn37.SerializedImageArray = "";
            gridColumn37.Width = 60;
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumn38 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            gridColumn38.Appearance.AnyRecordFieldCell.CellType = "Image";
            gridColumn38.Appearance.AnyRecordFieldCell.CellValueType = typeof(System.Int32);
            gridColumn38.Appearance.AnyRecordFieldCell.ImageList = this.StatusImages;
            gridColumn38.Appearance.ColumnHeaderCell.CellTipText = "Pass/Fail status of protective device pickup";
            gridColumn38.HeaderImage = null;
            gridColumn38.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Default;
            gridColumn38.HeaderText = "Pickup Limit";
            gridColumn38.MappingName = "PickupLimit";
            gridColumn38.Name = "PickupLimit";
            gridColumn38.SerializedImageArray = "";
            gridColumn38.Width = 70;
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumn39 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            gridColumn39.Appearance.AnyRecordFieldCell.CellType = "Image";
            gridColumn39.Appearance.AnyRecordFieldCell.CellValueType = typeof(System.Int32);
            gridColumn39.Appearance.AnyRecordFieldCell.ImageList = this.StatusImages;
            gridColumn39.Appearance.ColumnHeaderCell.CellTipText = "Pass/Fail status of protective device with respect to the load FLA";
            gridColumn39.Appearance.ColumnHeaderCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumn39.HeaderImage = null;
            gridColumn39.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Default;
            gridColumn39.HeaderText = "FLA";
            gridColumn39.MappingName = "FLA";
            gridColumn39.Name = "FLA";
            gridColumn39.SerializedImageArray = "";
            gridColumn39.Width = 50;
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumn40 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            gridColumn40.Appearance.AnyRecordFieldCell.CellType = "Image";
            gridColumn40.Appearance.AnyRecordFieldCell.CellValueType = typeof(System.Int32);
            gridColumn40.Appearance.AnyRecordFieldCell.ImageList = this.StatusImages;
            gridColumn40.Appearance.ColumnHeaderCell.CellTipText = "Pass/Fail status of protective device with respect to the load LRC";
            gridColumn40.Appearance.ColumnHeaderCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumn40.HeaderImage = null;
            gridColumn40.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Default;
            gridColumn40.HeaderText = "LRC";
            gridColumn40.MappingName = "LRC";
            gridColumn40.Name = "LRC";
            gridColumn40.SerializedImageArray = "";
            gridColumn40.Width = 50;
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumn41 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            gridColumn41.Appearance.AnyRecordFieldCell.Enabled = true;
            gridColumn41.Appearance.AnyRecordFieldCell.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridColumn41.Appearance.ColumnHeaderCell.CellTipText = "Condition";
            gridColumn41.HeaderImage = null;
            gridColumn41.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Default;
            gridColumn41.MappingName = "Condition";
            gridColumn41.Name = "Condition";
            gridColumn41.SerializedImageArray = "";
            gridColumn41.Width = 256;
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumn42 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            gridColumn42.Appearance.AnyRecordFieldCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumn42.Appearance.AnyRecordFieldCell.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridColumn42.Appearance.ColumnHeaderCell.CellTipText = "Maximum through fault current for the Protective Device.";
            gridColumn42.HeaderImage = null;
            gridColumn42.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Default;
            gridColumn42.HeaderText = "Max Fault";
            gridColumn42.MappingName = "MaxFault";
            gridColumn42.Name = "MaximumFault";
            gridColumn42.SerializedImageArray = "";
            gridColumn42.Width = 60;
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumn43 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            gridColumn43.Appearance.AnyRecordFieldCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumn43.Appearance.AnyRecordFieldCell.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridColumn43.Appearance.ColumnHeaderCell.CellTipText = "Reference kV of the Maximum fault location.";
            gridColumn43.HeaderImage = null;
            gridColumn43.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Default;
            gridColumn43.HeaderText = "Ref. KV";
            gridColumn43.MappingName = "RefkV";
            gridColumn43.Name = "RefKV";
            gridColumn43.SerializedImageArray = "";
            gridColumn43.Width = 60;
            this.LoadGrid.TableDescriptor.Columns.AddRange(new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor[] {
            gridColumn35,
            gridColumn36,
            gridColumn37,
            gridColumn38,
            gridColumn39,
            gridColumn40,
            gridColumn41,
            gridColumn42,
            gridColumn43});
            this.LoadGrid.TableDescriptor.StackedHeaderRows.Add(new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderRowDescriptor("Row1", new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderDescriptor[] {
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderDescriptor("LoadID", "Load ID", new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor[] {
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("ID")}),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderDescriptor("ProtectiveDevice", "Protective Device", new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor[] {
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("DeviceID"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("Type")}),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderDescriptor("LoadProtection", "Load Protection", new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor[] {
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("PickupLimit"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("FLA"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("LRC"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("Condition")}),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderDescriptor("MaxFault", "Max Fault 3Ph-Amps", new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor[] {
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("MaximumFault")}),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderDescriptor("RefKV", "Ref. kV", new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor[] {
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("RefKV")})}));
            this.LoadGrid.TableDescriptor.TableOptions.RecordRowHeight = 30;
            this.LoadGrid.TableDescriptor.TableOptions.RowHeaderWidth = 5;
            this.LoadGrid.TableDescriptor.TableOptions.ShowRowHeader = true;
            this.LoadGrid.TableDescriptor.VisibleColumns.AddRange(new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor[] {
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("ID"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("DeviceID"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("Type"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("PickupLimit"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("FLA"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("LRC"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("Condition"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("MaximumFault"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("RefKV")});
            this.LoadGrid.TableOptions.AllowDragColumns = false;
            this.LoadGrid.TableOptions.AllowMultiColumnSort = false;
            this.LoadGrid.TableOptions.AllowSelection = Syncfusion.Windows.Forms.Grid.GridSelectionFlags.AlphaBlend;
            this.LoadGrid.TableOptions.AllowSortColumns = true;
            this.LoadGrid.TableOptions.ColumnHeaderRowHeight = 28;
            this.LoadGrid.TableOptions.ShowRowHeader = true;
            // 
            // MotorTab
            // 
            this.MotorTab.AccessibleDescription = "Motor alerts and messages";
            this.MotorTab.Controls.Add(this.MotorGrid);
            this.MotorTab.Location = new System.Drawing.Point(4, 22);
            this.MotorTab.Name = "tab_Motor";
            this.MotorTab.Size = new System.Drawing.Size(774, 445);
            this.MotorTab.TabIndex = 5;
            this.MotorTab.Text = "Motor";
            this.MotorTab.UseVisualStyleBackColor = true;
            // 
            // MotorGrid
            // 
            this.MotorGrid.Appearance.AnyHeaderCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            this.MotorGrid.Appearance.AnyRecordFieldCell.AutoSize = true;
            this.MotorGrid.BackColor = System.Drawing.SystemColors.Window;
            this.MotorGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MotorGrid.FreezeCaption = false;
            this.MotorGrid.Location = new System.Drawing.Point(0, 0);
            this.MotorGrid.Name = "grid_Motor";
            this.MotorGrid.Size = new System.Drawing.Size(774, 445);
            this.MotorGrid.TabIndex = 4;
            this.MotorGrid.Text = "gridGroupingControl4";
            this.MotorGrid.TopLevelGroupOptions.ShowCaption = false;
            this.MotorGrid.TopLevelGroupOptions.ShowSummaries = false;
            this.MotorGrid.QueryCellStyleInfo += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableCellStyleInfoEventHandler(this.StyleSortHeaderCell);
            this.MotorGrid.QueryCoveredRange += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableQueryCoveredRangeEventHandler(this.ExtendCoveredRange);
            this.MotorGrid.TableControlCellMouseHoverLeave += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCellMouseEventHandler(this.ClearStatusText);
            this.MotorGrid.TableControlPrepareViewStyleInfo += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlPrepareViewStyleInfoEventHandler(this.StyleGridCells);
            this.MotorGrid.TableControlCellMouseHoverEnter += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCellMouseEventHandler(this.ShowColumnTip);
            this.MotorGrid.TableControlResizingColumns += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlResizingColumnsEventHandler(this.OnColumnResizing);
            this.MotorGrid.TableControlCellCursor += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCellCursorEventHandler(this.OnCellCursorChanged);
            this.MotorGrid.TableControlCurrentCellMoved += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCurrentCellMovedEventHandler(this.RememberCurrentKey);
            this.MotorGrid.TableControlCellClick += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCellClickEventHandler(this.OnHeaderCellClick);
            this.MotorGrid.TableControlCellDoubleClick += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCellClickEventHandler(this.OnCellClicked);
            this.MotorGrid.Resize += new System.EventHandler(this.ResizeDescriptionColumn);
            ((Syncfusion.Grouping.TableDescriptor)(this.MotorGrid.TableDescriptor)).AllowEdit = false;
            ((Syncfusion.Grouping.TableDescriptor)(this.MotorGrid.TableDescriptor)).AllowNew = false;
            ((Syncfusion.Grouping.TableDescriptor)(this.MotorGrid.TableDescriptor)).AllowRemove = false;
            this.MotorGrid.TableDescriptor.Appearance.AnyHeaderCell.CellAppearance = Syncfusion.Windows.Forms.Grid.GridCellAppearance.Flat;
            this.MotorGrid.TableDescriptor.Appearance.AnyHeaderCell.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.MotorGrid.TableDescriptor.Appearance.ColumnHeaderCell.AutoSize = false;
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumn44 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            gridColumn44.Appearance.AnyRecordFieldCell.Enabled = true;
            gridColumn44.Appearance.AnyRecordFieldCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumn44.Appearance.AnyRecordFieldCell.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridColumn44.Appearance.ColumnHeaderCell.CellTipText = "Motor protection zone ID";
            gridColumn44.Appearance.ColumnHeaderCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumn44.Appearance.ColumnHeaderCell.ReadOnly = true;
            gridColumn44.HeaderImage = null;
            gridColumn44.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Default;
            gridColumn44.HeaderText = "Motor ID";
            gridColumn44.MappingName = "ID";
            gridColumn44.Name = "ID";
            gridColumn44.SerializedImageArray = "";
            gridColumn44.Width = 60;
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumn45 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            gridColumn45.Appearance.AnyRecordFieldCell.Enabled = true;
            gridColumn45.Appearance.AnyRecordFieldCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumn45.Appearance.AnyRecordFieldCell.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridColumn45.Appearance.ColumnHeaderCell.CellTipText = "Protective device ID";
            gridColumn45.HeaderImage = null;
            gridColumn45.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Default;
            gridColumn45.HeaderText = "Device ID";
            gridColumn45.MappingName = "PDID";
            gridColumn45.Name = "DeviceID";
            gridColumn45.SerializedImageArray = "";
            gridColumn45.Width = 60;
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumn46 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            gridColumn46.Appearance.AnyRecordFieldCell.Enabled = true;
            gridColumn46.Appearance.AnyRecordFieldCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumn46.Appearance.AnyRecordFieldCell.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridColumn46.Appearance.ColumnHeaderCell.CellTipText = "Protective device type";
            gridColumn46.HeaderImage = null;
            gridColumn46.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Default;
            gridColumn46.MappingName = "Type";
            gridColumn46.Name = "Type";
            gridColumn46.SerializedImageArray = "";
            gridColumn46.Width = 60;
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumn47 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            gridColumn47.Appearance.AnyRecordFieldCell.CellType = "Image";
            gridColumn47.Appearance.AnyRecordFieldCell.CellValueType = typeof(System.Int32);
            gridColumn47.Appearance.AnyRecordFieldCell.ImageList = this.StatusImages;
            gridColumn47.Appearance.ColumnHeaderCell.CellTipText = "Pass/Fail status of protective device pickup";
            gridColumn47.HeaderImage = null;
            gridColumn47.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Default;
            gridColumn47.HeaderText = "Pickup Limit";
            gridColumn47.MappingName = "PickupLimit";
            gridColumn47.Name = "PickupLimit";
            gridColumn47.SerializedImageArray = "";
            gridColumn47.Width = 70;
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumn48 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            gridColumn48.Appearance.AnyRecordFieldCell.CellType = "Image";
            gridColumn48.Appearance.AnyRecordFieldCell.CellValueType = typeof(System.Int32);
            gridColumn48.Appearance.AnyRecordFieldCell.ImageList = this.StatusImages;
            gridColumn48.Appearance.ColumnHeaderCell.CellTipText = "Pass/Fail status of protective device with respect to motor FLA";
            gridColumn48.Appearance.ColumnHeaderCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumn48.HeaderImage = null;
            gridColumn48.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Default;
            gridColumn48.HeaderText = "FLA";
            gridColumn48.MappingName = "FLA";
            gridColumn48.Name = "FLA";
            gridColumn48.SerializedImageArray = "";
            gridColumn48.Width = 50;
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumn49 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            gridColumn49.Appearance.AnyRecordFieldCell.CellType = "Image";
            gridColumn49.Appearance.AnyRecordFieldCell.CellValueType = typeof(System.Int32);
            gridColumn49.Appearance.AnyRecordFieldCell.ImageList = this.StatusImages;
            gridColumn49.Appearance.ColumnHeaderCell.CellTipText = "Pass/Fail status of protective device with respect to motor acceleration time";
            gridColumn49.Appearance.ColumnHeaderCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumn49.HeaderImage = null;
            gridColumn49.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Default;
            gridColumn49.HeaderText = "Accel.";
            gridColumn49.MappingName = "Acceleration";
            gridColumn49.Name = "Acceleration";
            gridColumn49.SerializedImageArray = "";
            gridColumn49.Width = 55;
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumn50 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            gridColumn50.Appearance.AnyRecordFieldCell.CellType = "Image";
            gridColumn50.Appearance.AnyRecordFieldCell.CellValueType = typeof(System.Int32);
            gridColumn50.Appearance.AnyRecordFieldCell.ImageList = this.StatusImages;
            gridColumn50.Appearance.ColumnHeaderCell.CellTipText = "Pass/Fail status of protective device with respect to motor LRC";
            gridColumn50.HeaderImage = null;
            gridColumn50.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Default;
            gridColumn50.MappingName = "LRC";
            gridColumn50.Name = "LRC";
            gridColumn50.SerializedImageArray = "";
            gridColumn50.Width = 50;
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumn51 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            gridColumn51.Appearance.AnyRecordFieldCell.CellType = "Image";
            gridColumn51.Appearance.AnyRecordFieldCell.CellValueType = typeof(System.Int32);
            gridColumn51.Appearance.AnyRecordFieldCell.ImageList = this.StatusImages;
            gridColumn51.Appearance.ColumnHeaderCell.CellTipText = "Pass/Fail status of protective device with respect to motor damage curve";
            gridColumn51.HeaderImage = null;
            gridColumn51.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Default;
            gridColumn51.HeaderText = "Damage Curve";
            gridColumn51.MappingName = "DamageCurve";
            gridColumn51.Name = "DamageCurve";
            gridColumn51.SerializedImageArray = "";
            gridColumn51.Width = 70;
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumn52 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            gridColumn52.Appearance.AnyRecordFieldCell.Enabled = true;
            gridColumn52.Appearance.AnyRecordFieldCell.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridColumn52.Appearance.ColumnHeaderCell.CellTipText = "Condition";
            gridColumn52.HeaderImage = null;
            gridColumn52.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Default;
            gridColumn52.MappingName = "Condition";
            gridColumn52.Name = "Condition";
            gridColumn52.SerializedImageArray = "";
            gridColumn52.Width = 131;
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumn53 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            gridColumn53.Appearance.AnyRecordFieldCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumn53.Appearance.AnyRecordFieldCell.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridColumn53.Appearance.ColumnHeaderCell.CellTipText = "Maximum through fault current for the Protective Device.";
            gridColumn53.HeaderImage = null;
            gridColumn53.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Default;
            gridColumn53.HeaderText = "Max Fault";
            gridColumn53.MappingName = "MaxFault";
            gridColumn53.Name = "MaximumFault";
            gridColumn53.SerializedImageArray = "";
            gridColumn53.Width = 60;
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumn54 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            gridColumn54.Appearance.AnyRecordFieldCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumn54.Appearance.AnyRecordFieldCell.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridColumn54.Appearance.ColumnHeaderCell.CellTipText = "Reference kV of the Maximum fault location.";
            gridColumn54.HeaderImage = null;
            gridColumn54.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Default;
            gridColumn54.MappingName = "RefkV";
            gridColumn54.Name = "RefKV";
            gridColumn54.SerializedImageArray = "";
            gridColumn54.Width = 60;
            this.MotorGrid.TableDescriptor.Columns.AddRange(new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor[] {
            gridColumn44,
            gridColumn45,
            gridColumn46,
            gridColumn47,
            gridColumn48,
            gridColumn49,
            gridColumn50,
            gridColumn51,
            gridColumn52,
            gridColumn53,
            gridColumn54});
            this.MotorGrid.TableDescriptor.StackedHeaderRows.Add(new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderRowDescriptor("Row1", new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderDescriptor[] {
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderDescriptor("MotorID", "Motor ID", new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor[] {
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("ID")}),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderDescriptor("ProtectiveDevice", "Protective Device", new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor[] {
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("DeviceID"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("Type")}),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderDescriptor("MotorProtection", "Motor Protection", new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor[] {
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("PickupLimit"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("FLA"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("Acceleration"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("LRC"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("DamageCurve"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("Condition")}),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderDescriptor("MaxFault", "Max Fault 3Ph-Amps", new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor[] {
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("MaximumFault")}),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderDescriptor("RefKV", "Ref. kV", new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor[] {
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("RefKV")})}));
            this.MotorGrid.TableDescriptor.TableOptions.RecordRowHeight = 30;
            this.MotorGrid.TableDescriptor.TableOptions.RowHeaderWidth = 5;
            this.MotorGrid.TableDescriptor.TableOptions.ShowRowHeader = true;
            this.MotorGrid.TableDescriptor.VisibleColumns.AddRange(new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor[] {
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("ID"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("DeviceID"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("Type"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("PickupLimit"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("FLA"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("Acceleration"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("LRC"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("DamageCurve"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("Condition"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("MaximumFault"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("RefKV")});
            this.MotorGrid.TableOptions.AllowDragColumns = false;
            this.MotorGrid.TableOptions.AllowMultiColumnSort = false;
            this.MotorGrid.TableOptions.AllowSelection = ((Syncfusion.Windows.Forms.Grid.GridSelectionFlags)((Syncfusion.Windows.Forms.Grid.GridSelectionFlags.Row | Syncfusion.Windows.Forms.Grid.GridSelectionFlags.AlphaBlend)));
            this.MotorGrid.TableOptions.AllowSortColumns = true;
            this.MotorGrid.TableOptions.ColumnHeaderRowHeight = 28;
            this.MotorGrid.TableOptions.ShowRowHeader = true;
            // 
            // TransformerTab
            // 
            this.TransformerTab.AccessibleDescription = "Transformer alerts and messages";
            this.TransformerTab.Controls.Add(this.TransformerGrid);
            this.TransformerTab.Location = new System.Drawing.Point(4, 22);
            this.TransformerTab.Name = "tab_Transformer";
            this.TransformerTab.Size = new System.Drawing.Size(774, 445);
            this.TransformerTab.TabIndex = 6;
            this.TransformerTab.Text = "Transformer";
            this.TransformerTab.UseVisualStyleBackColor = true;
            // 
            // TransformerGrid
            // 
            this.TransformerGrid.Appearance.AnyHeaderCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            this.TransformerGrid.Appearance.AnyRecordFieldCell.AutoSize = true;
            this.TransformerGrid.Appearance.AnyRecordFieldCell.WrapText = true;
            this.TransformerGrid.Appearance.StackedHeaderCell.Enabled = true;
            this.TransformerGrid.BackColor = System.Drawing.SystemColors.Window;
            this.TransformerGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TransformerGrid.FreezeCaption = false;
            this.TransformerGrid.Location = new System.Drawing.Point(0, 0);
            this.TransformerGrid.Name = "grid_Transformer";
            this.TransformerGrid.Size = new System.Drawing.Size(774, 445);
            this.TransformerGrid.TabIndex = 2;
            this.TransformerGrid.Text = "gridGroupingControl1";
            this.TransformerGrid.TopLevelGroupOptions.ShowCaption = false;
            this.TransformerGrid.TopLevelGroupOptions.ShowSummaries = false;
            this.TransformerGrid.QueryCellStyleInfo += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableCellStyleInfoEventHandler(this.StyleSortHeaderCell);
            this.TransformerGrid.QueryCoveredRange += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableQueryCoveredRangeEventHandler(this.ExtendCoveredRange);
            this.TransformerGrid.TableControlCellMouseHoverLeave += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCellMouseEventHandler(this.ClearStatusText);
            this.TransformerGrid.TableControlPrepareViewStyleInfo += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlPrepareViewStyleInfoEventHandler(this.StyleGridCells);
            this.TransformerGrid.TableControlCellMouseHoverEnter += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCellMouseEventHandler(this.ShowColumnTip);
            this.TransformerGrid.TableControlResizingColumns += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlResizingColumnsEventHandler(this.OnColumnResizing);
            this.TransformerGrid.TableControlCellCursor += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCellCursorEventHandler(this.OnCellCursorChanged);
            this.TransformerGrid.TableControlCurrentCellMoved += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCurrentCellMovedEventHandler(this.RememberCurrentKey);
            this.TransformerGrid.TableControlCellClick += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCellClickEventHandler(this.OnHeaderCellClick);
            this.TransformerGrid.TableControlCellDoubleClick += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCellClickEventHandler(this.OnCellClicked);
            this.TransformerGrid.Resize += new System.EventHandler(this.ResizeDescriptionColumn);
            ((Syncfusion.Grouping.TableDescriptor)(this.TransformerGrid.TableDescriptor)).AllowEdit = false;
            ((Syncfusion.Grouping.TableDescriptor)(this.TransformerGrid.TableDescriptor)).AllowNew = false;
            ((Syncfusion.Grouping.TableDescriptor)(this.TransformerGrid.TableDescriptor)).AllowRemove = false;
            this.TransformerGrid.TableDescriptor.Appearance.AnyHeaderCell.CellAppearance = Syncfusion.Windows.Forms.Grid.GridCellAppearance.Flat;
            this.TransformerGrid.TableDescriptor.Appearance.AnyRecordFieldCell.WrapText = true;
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumn55 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            gridColumn55.Appearance.AnyRecordFieldCell.Enabled = true;
            gridColumn55.Appearance.AnyRecordFieldCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumn55.Appearance.AnyRecordFieldCell.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridColumn55.Appearance.ColumnHeaderCell.CellTipText = "Transformer protection zone ID";
            gridColumn55.Appearance.ColumnHeaderCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumn55.Appearance.ColumnHeaderCell.ReadOnly = true;
            gridColumn55.HeaderImage = null;
            gridColumn55.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Default;
            gridColumn55.HeaderText = "Transformer ID";
            gridColumn55.MappingName = "ID";
            gridColumn55.Name = "ID";
            gridColumn55.SerializedImageArray = "";
            gridColumn55.Width = 85;
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumn56 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            gridColumn56.Appearance.AnyRecordFieldCell.Enabled = true;
            gridColumn56.Appearance.AnyRecordFieldCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumn56.Appearance.AnyRecordFieldCell.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridColumn56.Appearance.ColumnHeaderCell.CellTipText = "Protective device location with respect to the transformer";
            gridColumn56.Appearance.ColumnHeaderCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumn56.HeaderImage = null;
            gridColumn56.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Default;
            gridColumn56.HeaderText = "Location";
            gridColumn56.MappingName = "Location";
            gridColumn56.Name = "Location";
            gridColumn56.SerializedImageArray = "";
            gridColumn56.Width = 70;
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumn57 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            gridColumn57.Appearance.AnyRecordFieldCell.Enabled = true;
            gridColumn57.Appearance.AnyRecordFieldCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumn57.Appearance.AnyRecordFieldCell.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridColumn57.Appearance.ColumnHeaderCell.CellTipText = "Protective device ID";
            gridColumn57.HeaderImage = null;
            gridColumn57.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Default;
            gridColumn57.HeaderText = "Device ID";
            gridColumn57.MappingName = "PDID";
            gridColumn57.Name = "DeviceID";
            gridColumn57.SerializedImageArray = "";
            gridColumn57.Width = 60;
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumn58 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            gridColumn58.Appearance.AnyRecordFieldCell.Enabled = true;
            gridColumn58.Appearance.AnyRecordFieldCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumn58.Appearance.AnyRecordFieldCell.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridColumn58.Appearance.ColumnHeaderCell.CellTipText = "Protective device type";
            gridColumn58.HeaderImage = null;
            gridColumn58.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Default;
            gridColumn58.MappingName = "Type";
            gridColumn58.Name = "Type";
            gridColumn58.SerializedImageArray = "";
            gridColumn58.Width = 60;
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumn59 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            gridColumn59.Appearance.AnyRecordFieldCell.CellType = "Image";
            gridColumn59.Appearance.AnyRecordFieldCell.CellValueType = typeof(System.Int32);
            gridColumn59.Appearance.AnyRecordFieldCell.ImageList = this.StatusImages;
            gridColumn59.Appearance.ColumnHeaderCell.CellTipText = "Pass/Fail status of protective device pickup";
            gridColumn59.HeaderImage = null;
            gridColumn59.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Default;
            gridColumn59.HeaderText = "Pickup Limit";
            gridColumn59.MappingName = "PickupLimit";
            gridColumn59.Name = "PickupLimit";
            gridColumn59.SerializedImageArray = "";
            gridColumn59.Width = 70;
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumn60 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            gridColumn60.Appearance.AnyRecordFieldCell.CellType = "Image";
            gridColumn60.Appearance.AnyRecordFieldCell.CellValueType = typeof(System.Int32);
            gridColumn60.Appearance.AnyRecordFieldCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumn60.Appearance.AnyRecordFieldCell.ImageList = this.StatusImages;
            gridColumn60.Appearance.AnyRecordFieldCell.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridColumn60.Appearance.ColumnHeaderCell.CellTipText = "Pass/Fail status of protective device with respect to transformer FLA";
            gridColumn60.Appearance.ColumnHeaderCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumn60.HeaderImage = null;
            gridColumn60.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Default;
            gridColumn60.HeaderText = "FLA";
            gridColumn60.MappingName = "FLA";
            gridColumn60.Name = "FLA";
            gridColumn60.SerializedImageArray = "";
            gridColumn60.Width = 50;
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumn61 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            gridColumn61.Appearance.AnyRecordFieldCell.CellType = "Image";
            gridColumn61.Appearance.AnyRecordFieldCell.CellValueType = typeof(System.Int32);
            gridColumn61.Appearance.AnyRecordFieldCell.ImageList = this.StatusImages;
            gridColumn61.Appearance.ColumnHeaderCell.CellTipText = "Pass/Fail status of protective device with respect to transformer inrush curve";
            gridColumn61.HeaderImage = null;
            gridColumn61.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Default;
            gridColumn61.HeaderText = "Inrush";
            gridColumn61.MappingName = "Inrush";
            gridColumn61.Name = "Inrush";
            gridColumn61.SerializedImageArray = "";
            gridColumn61.Width = 55;
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumn62 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            gridColumn62.Appearance.AnyRecordFieldCell.CellType = "Image";
            gridColumn62.Appearance.AnyRecordFieldCell.CellValueType = typeof(System.Int32);
            gridColumn62.Appearance.AnyRecordFieldCell.ImageList = this.StatusImages;
            gridColumn62.Appearance.ColumnHeaderCell.CellTipText = "Pass/Fail status of protective device with respect to transformer damage curve";
            gridColumn62.HeaderImage = null;
            gridColumn62.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Default;
            gridColumn62.HeaderText = "Damage Curve";
            gridColumn62.MappingName = "DamageCurve";
            gridColumn62.Name = "DamageCurve";
            gridColumn62.SerializedImageArray = "";
            gridColumn62.Width = 70;
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumn63 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            gridColumn63.Appearance.AnyRecordFieldCell.Enabled = true;
            gridColumn63.Appearance.AnyRecordFieldCell.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridColumn63.Appearance.ColumnHeaderCell.CellTipText = "Condition";
            gridColumn63.HeaderImage = null;
            gridColumn63.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Default;
            gridColumn63.MappingName = "Condition";
            gridColumn63.Name = "Condition";
            gridColumn63.SerializedImageArray = "";
            gridColumn63.Width = 86;
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumn64 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            gridColumn64.Appearance.AnyRecordFieldCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumn64.Appearance.AnyRecordFieldCell.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridColumn64.Appearance.ColumnHeaderCell.CellTipText = "Maximum through fault current for the Protective Device.";
            gridColumn64.HeaderImage = null;
            gridColumn64.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Default;
            gridColumn64.HeaderText = "Max Fault";
            gridColumn64.MappingName = "MaxFault";
            gridColumn64.Name = "MaximumFault";
            gridColumn64.SerializedImageArray = "";
            gridColumn64.Width = 60;
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumn65 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            gridColumn65.Appearance.AnyRecordFieldCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumn65.Appearance.AnyRecordFieldCell.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridColumn65.Appearance.ColumnHeaderCell.CellTipText = "Reference kV of the Maximum fault location.";
            gridColumn65.HeaderImage = null;
            gridColumn65.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Default;
            gridColumn65.MappingName = "RefkV";
            gridColumn65.Name = "RefKV";
            gridColumn65.SerializedImageArray = "";
            gridColumn65.Width = 60;
            this.TransformerGrid.TableDescriptor.Columns.AddRange(new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor[] {
            gridColumn55,
            gridColumn56,
            gridColumn57,
            gridColumn58,
            gridColumn59,
            gridColumn60,
            gridColumn61,
            gridColumn62,
            gridColumn63,
            gridColumn64,
            gridColumn65});
            this.TransformerGrid.TableDescriptor.StackedHeaderRows.Add(new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderRowDescriptor("Row1", new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderDescriptor[] {
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderDescriptor("TransformerID", "Transformer ID", new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor[] {
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("ID")}),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderDescriptor("ProtectiveDevice", "Protective Device", new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor[] {
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("DeviceID"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("Type"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("Location")}),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderDescriptor("TransformerProtection", "Transformer Protection", new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor[] {
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("PickupLimit"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("FLA"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("Inrush"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("DamageCurve"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("Condition")}),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderDescriptor("MaxFault", "Max Fault 3Ph-Amps", new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor[] {
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("MaximumFault")}),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderDescriptor("RefKV", "Ref. kV", new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor[] {
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("RefKV")})}));
            this.TransformerGrid.TableDescriptor.TableOptions.RecordRowHeight = 30;
            this.TransformerGrid.TableDescriptor.TableOptions.RowHeaderWidth = 5;
            this.TransformerGrid.TableDescriptor.TableOptions.ShowRowHeader = true;
            this.TransformerGrid.TableDescriptor.VisibleColumns.AddRange(new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor[] {
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("ID"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("Location"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("DeviceID"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("Type"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("PickupLimit"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("FLA"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("Inrush"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("DamageCurve"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("Condition"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("MaximumFault"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("RefKV")});
            this.TransformerGrid.TableOptions.AllowDragColumns = false;
            this.TransformerGrid.TableOptions.AllowMultiColumnSort = false;
            this.TransformerGrid.TableOptions.AllowSelection = ((Syncfusion.Windows.Forms.Grid.GridSelectionFlags)((Syncfusion.Windows.Forms.Grid.GridSelectionFlags.Row | Syncfusion.Windows.Forms.Grid.GridSelectionFlags.AlphaBlend)));
            this.TransformerGrid.TableOptions.AllowSortColumns = true;
            this.TransformerGrid.TableOptions.ColumnHeaderRowHeight = 28;
            this.TransformerGrid.TableOptions.ShowRowHeader = true;
            // 
            // CoordinationTab
            // 
            this.CoordinationTab.AccessibleDescription = "Coordination alerts and messages";
            this.CoordinationTab.Controls.Add(this.coordinationGrid);
            this.CoordinationTab.Location = new System.Drawing.Point(4, 22);
            this.CoordinationTab.Name = "tab_Coordination";
            this.CoordinationTab.Size = new System.Drawing.Size(774, 445);
            this.CoordinationTab.TabIndex = 7;
            this.CoordinationTab.Text = "Coordination";
            this.CoordinationTab.UseVisualStyleBackColor = true;
            // 
            // coordinationGrid
            // 
            this.coordinationGrid.AllowSetCurrentRecordOnFocus = true;
            this.coordinationGrid.Appearance.AnyHeaderCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            this.coordinationGrid.Appearance.AnyRecordFieldCell.AutoSize = true;
            this.coordinationGrid.BackColor = System.Drawing.SystemColors.Window;
            this.coordinationGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.coordinationGrid.FreezeCaption = false;
            this.coordinationGrid.Location = new System.Drawing.Point(0, 0);
            this.coordinationGrid.Name = "grid_Coordination";
            this.coordinationGrid.Size = new System.Drawing.Size(774, 445);
            this.coordinationGrid.TabIndex = 2;
            this.coordinationGrid.Text = "gridGroupingControl1";
            this.coordinationGrid.TopLevelGroupOptions.ShowCaption = false;
            this.coordinationGrid.TopLevelGroupOptions.ShowSummaries = true;
            this.coordinationGrid.QueryCellStyleInfo += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableCellStyleInfoEventHandler(this.ApplyHeaderCellStyle);
            this.coordinationGrid.QueryCoveredRange += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableQueryCoveredRangeEventHandler(this.QueryCoveredRange);
            this.coordinationGrid.TableControlCellMouseHoverLeave += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCellMouseEventHandler(this.ClearStatusText);
            this.coordinationGrid.TableControlPrepareViewStyleInfo += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlPrepareViewStyleInfoEventHandler(this.StyleGridCells);
            this.coordinationGrid.TableControlCellMouseHoverEnter += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCellMouseEventHandler(this.ShowColumnTip);
            this.coordinationGrid.TableControlResizingColumns += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlResizingColumnsEventHandler(this.OnColumnResizing);
            this.coordinationGrid.TableControlCellCursor += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCellCursorEventHandler(this.OnCellCursorChanged);
            this.coordinationGrid.TableControlCurrentCellMoved += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCurrentCellMovedEventHandler(this.RememberCurrentKey);
            this.coordinationGrid.TableControlCellClick += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCellClickEventHandler(this.HandleGridCellClick);
            this.coordinationGrid.Resize += new System.EventHandler(this.ResizeDescriptionColumn);
            ((Syncfusion.Grouping.TableDescriptor)(this.coordinationGrid.TableDescriptor)).AllowEdit = false;
            ((Syncfusion.Grouping.TableDescriptor)(this.coordinationGrid.TableDescriptor)).AllowNew = false;
            ((Syncfusion.Grouping.TableDescriptor)(this.coordinationGrid.TableDescriptor)).AllowRemove = false;
            this.coordinationGrid.TableDescriptor.Appearance.AnyCell.AutoSize = true;
            this.coordinationGrid.TableDescriptor.Appearance.AnyHeaderCell.CellAppearance = Syncfusion.Windows.Forms.Grid.GridCellAppearance.Flat;
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumn66 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            gridColumn66.Appearance.AnyRecordFieldCell.Enabled = true;
            gridColumn66.Appearance.AnyRecordFieldCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumn66.Appearance.AnyRecordFieldCell.ReadOnly = false;
            gridColumn66.Appearance.AnyRecordFieldCell.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridColumn66.Appearance.ColumnHeaderCell.CellTipText = "Protective zone ID";
            gridColumn66.Appearance.ColumnHeaderCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumn66.Appearance.ColumnHeaderCell.ReadOnly = true;
            gridColumn66.HeaderImage = null;
            gridColumn66.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Default;
            gridColumn66.HeaderText = "ID";
            gridColumn66.MappingName = "ZoneID";
            gridColumn66.Name = "ZoneID";
            gridColumn66.SerializedImageArray = "";
            gridColumn66.Width = 70;
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumn67 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            gridColumn67.Appearance.AnyRecordFieldCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumn67.Appearance.AnyRecordFieldCell.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridColumn67.Appearance.ColumnHeaderCell.CellTipText = "Protective zone type";
            gridColumn67.HeaderImage = null;
            gridColumn67.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Default;
            gridColumn67.HeaderText = "Type";
            gridColumn67.MappingName = "ZoneType";
            gridColumn67.Name = "ZoneType";
            gridColumn67.SerializedImageArray = "";
            gridColumn67.Width = 70;
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumn68 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            gridColumn68.Appearance.AnyRecordFieldCell.Enabled = true;
            gridColumn68.Appearance.AnyRecordFieldCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumn68.Appearance.AnyRecordFieldCell.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridColumn68.Appearance.ColumnHeaderCell.CellTipText = "Upstream protective device ID";
            gridColumn68.HeaderImage = null;
            gridColumn68.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Default;
            gridColumn68.HeaderText = "Upstream PD";
            gridColumn68.MappingName = "UpstreamPD";
            gridColumn68.Name = "UpstreamPD";
            gridColumn68.ReadOnly = true;
            gridColumn68.SerializedImageArray = "";
            gridColumn68.Width = 70;
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumn69 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            gridColumn69.Appearance.AnyRecordFieldCell.Clickable = true;
            gridColumn69.Appearance.AnyRecordFieldCell.CultureInfo = new System.Globalization.CultureInfo("");
            gridColumn69.Appearance.AnyRecordFieldCell.Enabled = true;
            gridColumn69.Appearance.AnyRecordFieldCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumn69.Appearance.AnyRecordFieldCell.ReadOnly = false;
            gridColumn69.Appearance.AnyRecordFieldCell.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridColumn69.Appearance.ColumnHeaderCell.CellTipText = "Dowstream protective device ID";
            gridColumn69.Appearance.ColumnHeaderCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumn69.Appearance.ColumnHeaderCell.ReadOnly = true;
            gridColumn69.HeaderImage = null;
            gridColumn69.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Default;
            gridColumn69.HeaderText = "Downstream PD";
            gridColumn69.MappingName = "DownstreamPD";
            gridColumn69.Name = "DownstreamPD";
            gridColumn69.SerializedImageArray = "";
            gridColumn69.Width = 85;
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumn70 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            gridColumn70.Appearance.AnyRecordFieldCell.Clickable = true;
            gridColumn70.Appearance.AnyRecordFieldCell.Enabled = true;
            gridColumn70.Appearance.AnyRecordFieldCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumn70.Appearance.AnyRecordFieldCell.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridColumn70.Appearance.ColumnHeaderCell.CellTipText = "Coordination fault type";
            gridColumn70.HeaderImage = null;
            gridColumn70.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Default;
            gridColumn70.HeaderText = "Type";
            gridColumn70.MappingName = "FaultType";
            gridColumn70.Name = "FaultType";
            gridColumn70.ReadOnly = true;
            gridColumn70.SerializedImageArray = "";
            gridColumn70.Width = 50;
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumn71 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            gridColumn71.AllowSort = false;
            gridColumn71.Appearance.AnyRecordFieldCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumn71.Appearance.AnyRecordFieldCell.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridColumn71.Appearance.ColumnHeaderCell.CellTipText = "Coordination fault amp";
            gridColumn71.HeaderImage = null;
            gridColumn71.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Default;
            gridColumn71.HeaderText = "Amp";
            gridColumn71.MappingName = "MaxFault";
            gridColumn71.Name = "MaxFault";
            gridColumn71.SerializedImageArray = "";
            gridColumn71.Width = 60;
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumn72 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            gridColumn72.Appearance.AnyRecordFieldCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumn72.Appearance.AnyRecordFieldCell.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridColumn72.Appearance.ColumnHeaderCell.CellTipText = "Coordination Ref kV.";
            gridColumn72.Appearance.ColumnHeaderCell.CellValueType = null;
            gridColumn72.HeaderImage = null;
            gridColumn72.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Default;
            gridColumn72.MappingName = "RefkV";
            gridColumn72.Name = "RefkV";
            gridColumn72.SerializedImageArray = "";
            gridColumn72.Width = 60;
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumn73 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            gridColumn73.Appearance.AnyRecordFieldCell.CellType = "Image";
            gridColumn73.Appearance.AnyRecordFieldCell.CellValueType = typeof(System.Int32);
            gridColumn73.Appearance.AnyRecordFieldCell.Enabled = true;
            gridColumn73.Appearance.AnyRecordFieldCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumn73.Appearance.AnyRecordFieldCell.ImageList = this.StatusImages;
            gridColumn73.Appearance.AnyRecordFieldCell.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridColumn73.Appearance.ColumnHeaderCell.CellTipText = "Pass/Fail status of the coordination between the two protective devices";
            gridColumn73.Appearance.ColumnHeaderCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumn73.HeaderImage = null;
            gridColumn73.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Default;
            gridColumn73.HeaderText = "Coord. Status";
            gridColumn73.MappingName = "CoordinationStatus";
            gridColumn73.Name = "CoordinationStatus";
            gridColumn73.SerializedImageArray = "";
            gridColumn73.Width = 60;
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumn74 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            gridColumn74.Appearance.AnyRecordFieldCell.Enabled = true;
            gridColumn74.Appearance.AnyRecordFieldCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumn74.Appearance.AnyRecordFieldCell.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridColumn74.Appearance.ColumnHeaderCell.CellTipText = "Amp range from";
            gridColumn74.Appearance.ColumnHeaderCell.CellValueType = null;
            gridColumn74.HeaderImage = null;
            gridColumn74.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Default;
            gridColumn74.HeaderText = "From";
            gridColumn74.MappingName = "AmpsFrom";
            gridColumn74.Name = "AmpsFrom";
            gridColumn74.ReadOnly = true;
            gridColumn74.SerializedImageArray = "";
            gridColumn74.Width = 50;
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumn75 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            gridColumn75.Appearance.AnyRecordFieldCell.Enabled = true;
            gridColumn75.Appearance.AnyRecordFieldCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumn75.Appearance.AnyRecordFieldCell.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridColumn75.Appearance.ColumnHeaderCell.CellTipText = "Amp range to";
            gridColumn75.Appearance.ColumnHeaderCell.CellValueType = null;
            gridColumn75.Appearance.ColumnHeaderCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridColumn75.HeaderImage = null;
            gridColumn75.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Default;
            gridColumn75.HeaderText = "To";
            gridColumn75.MappingName = "AmpsTo";
            gridColumn75.Name = "AmpsTo";
            gridColumn75.ReadOnly = true;
            gridColumn75.SerializedImageArray = "";
            gridColumn75.Width = 50;
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor gridColumn76 = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            gridColumn76.Appearance.AnyRecordFieldCell.Clickable = true;
            gridColumn76.Appearance.AnyRecordFieldCell.Enabled = true;
            gridColumn76.Appearance.AnyRecordFieldCell.FloodCell = true;
            gridColumn76.Appearance.AnyRecordFieldCell.ReadOnly = true;
            gridColumn76.Appearance.AnyRecordFieldCell.TextAlign = Syncfusion.Windows.Forms.Grid.GridTextAlign.Left;
            gridColumn76.Appearance.AnyRecordFieldCell.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridColumn76.Appearance.ColumnHeaderCell.CellTipText = "Condition";
            gridColumn76.Appearance.ColumnHeaderCell.CellValueType = null;
            gridColumn76.HeaderImage = null;
            gridColumn76.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Default;
            gridColumn76.HeaderText = "Condition";
            gridColumn76.MappingName = "Description";
            gridColumn76.Name = "Description";
            gridColumn76.ReadOnly = true;
            gridColumn76.SerializedImageArray = "";
            gridColumn76.Width = 101;
            Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor MaxFaultFloat = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
            MaxFaultFloat.Appearance.ColumnHeaderCell.CellTipText = "Maximum fault value";
            MaxFaultFloat.Appearance.ColumnHeaderCell.CellValueType = null;
            MaxFaultFloat.HeaderImage = null;
            MaxFaultFloat.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Default;
            MaxFaultFloat.MappingName = "MaxFaultFloat";
            MaxFaultFloat.Name = "MaxFaultFloat";
            MaxFaultFloat.SerializedImageArray = "";
            this.coordinationGrid.TableDescriptor.Columns.AddRange(new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor[] {
            gridColumn66,
            gridColumn67,
            gridColumn68,
            gridColumn69,
            gridColumn70,
            gridColumn71,
            gridColumn72,
            gridColumn73,
            gridColumn74,
            gridColumn75,
            gridColumn76,
            MaxFaultFloat});
            this.coordinationGrid.TableDescriptor.StackedHeaderRows.Add(new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderRowDescriptor("Row1", new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderDescriptor[] {
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderDescriptor("ZoneID", "Zone", new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor[] {
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("ZoneID"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("ZoneType")}),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderDescriptor("UpstreamPD", "Upstream PD", new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor[] {
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("UpstreamPD")}),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderDescriptor("DownstreamPD", "Downstream PD", new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor[] {
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("DownstreamPD")}),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderDescriptor("Max Fault", new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor[] {
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("FaultType"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("MaxFault")}),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderDescriptor("RefKV", "Ref. kV", new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor[] {
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("RefkV")}),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderDescriptor("CoordinationStatus", "Coord. Status", new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor[] {
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("CoordinationStatus")}),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderDescriptor("AmpRange", "Amp Range", new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor[] {
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("AmpsFrom"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("AmpsTo")}),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderDescriptor("Description", "Condition", new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor[] {
            new Syncfusion.Windows.Forms.Grid.Grouping.GridStackedHeaderVisibleColumnDescriptor("Description")})}));
            this.coordinationGrid.TableDescriptor.TableOptions.RecordRowHeight = 30;
            this.coordinationGrid.TableDescriptor.TableOptions.RowHeaderWidth = 5;
            this.coordinationGrid.TableDescriptor.TableOptions.ShowRowHeader = true;
            this.coordinationGrid.TableDescriptor.VisibleColumns.AddRange(new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor[] {
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("ZoneID"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("ZoneType"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("UpstreamPD"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("DownstreamPD"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("FaultType"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("MaxFault"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("RefkV"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("CoordinationStatus"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("AmpsFrom"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("AmpsTo"),
            new Syncfusion.Windows.Forms.Grid.Grouping.GridVisibleColumnDescriptor("Description")});
            this.coordinationGrid.TableOptions.AllowDragColumns = false;
            this.coordinationGrid.TableOptions.AllowMultiColumnSort = false;
            this.coordinationGrid.TableOptions.AllowSelection = ((Syncfusion.Windows.Forms.Grid.GridSelectionFlags)((Syncfusion.Windows.Forms.Grid.GridSelectionFlags.Row | Syncfusion.Windows.Forms.Grid.GridSelectionFlags.AlphaBlend)));
            this.coordinationGrid.TableOptions.AllowSortColumns = true;
            this.coordinationGrid.TableOptions.ColumnHeaderRowHeight = 28;
            this.coordinationGrid.TableOptions.RecordRowHeight = 30;
            this.coordinationGrid.TableOptions.ShowRowHeader = true;
            // 
            // ToolBar
            // 
            this.ToolBar.AutoSize = false;
            this.ToolBar.BackColor = System.Drawing.SystemColors.Control;
            this.ToolBar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.ToolBar.ImageScalingSize = new System.Drawing.Size(21, 21);
            this.ToolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ZoomOutButton,
            this.PrintButton,
            this.RefreshButton,
            this.SettingsButton,
            this.ExportButton,
            this.ZoomInButton,
            this.CloseButton,
            this.HelpButton,
            this.NextButton,
            this.PreviousButton});
            this.ToolBar.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.ToolBar.Location = new System.Drawing.Point(0, 0);
            this.ToolBar.Name = "toolStrip_TCC";
            this.ToolBar.Size = new System.Drawing.Size(363, 30);
            this.ToolBar.TabIndex = 4;
            this.ToolBar.Text = "toolStrip1";
            // 
            // ZoomOutButton
            // 
            this.ZoomOutButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ZoomOutButton.Enabled = false;
            this.ZoomOutButton.Image = ((System.Drawing.Image)(resources.GetObject("button_Mode.Image")));
            this.ZoomOutButton.ImageTransparentColor = System.Drawing.Color.FromArgb(64, 128, 128);
            this.ZoomOutButton.Name = "button_Mode";
            this.ZoomOutButton.Size = new System.Drawing.Size(25, 27);
            this.ZoomOutButton.Text = "Mode";
            this.ZoomOutButton.Click += new System.EventHandler(this.OnFaultSelectionChanged);
            // 
            // PrintButton
            // 
            this.PrintButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.PrintButton.Image = ((System.Drawing.Image)(resources.GetObject("button_ZoomIn.Image")));
            this.PrintButton.ImageTransparentColor = System.Drawing.Color.FromArgb(64, 128, 128);
            this.PrintButton.Name = "button_ZoomIn";
            this.PrintButton.Size = new System.Drawing.Size(25, 27);
            this.PrintButton.Text = "Zoom to New Window";
            this.PrintButton.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.PrintButton.Click += new System.EventHandler(this.OnZoomWindowClicked);
            // 
            // RefreshButton
            // 
            this.RefreshButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.RefreshButton.Image = ((System.Drawing.Image)(resources.GetObject("button_TimeDiff.Image")));
            this.RefreshButton.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.RefreshButton.ImageTransparentColor = System.Drawing.Color.FromArgb(64, 128, 128);
            this.RefreshButton.Name = "button_TimeDiff";
            this.RefreshButton.Size = new System.Drawing.Size(25, 27);
            this.RefreshButton.Text = "Time Difference";
            this.RefreshButton.Click += new System.EventHandler(this.OnTimeDifferenceClicked);
            // 
            // SettingsButton
            // 
            this.SettingsButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.SettingsButton.Image = ((System.Drawing.Image)(resources.GetObject("button_Crosshair.Image")));
            this.SettingsButton.ImageTransparentColor = System.Drawing.Color.FromArgb(64, 128, 128);
            this.SettingsButton.Name = "button_Crosshair";
            this.SettingsButton.Size = new System.Drawing.Size(25, 27);
            this.SettingsButton.Text = "Crosshair";
            this.SettingsButton.Click += new System.EventHandler(this.OnCrosshairClicked);
            // 
            // ExportButton
            // 
            this.ExportButton.AccessibleDescription = "Hide Range";
            this.ExportButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ExportButton.Image = ((System.Drawing.Image)(resources.GetObject("button_HideRange.Image")));
            this.ExportButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ExportButton.ImageTransparentColor = System.Drawing.Color.FromArgb(64, 128, 128);
            this.ExportButton.Name = "button_HideRange";
            this.ExportButton.Size = new System.Drawing.Size(25, 27);
            this.ExportButton.Text = "Hide Range";
            this.ExportButton.Click += new System.EventHandler(this.OnRangeClicked);
            // 
            // ZoomInButton
            // 
            this.ZoomInButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ZoomInButton.Image = ((System.Drawing.Image)(resources.GetObject("button_Combine.Image")));
            this.ZoomInButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ZoomInButton.ImageTransparentColor = System.Drawing.Color.FromArgb(64, 128, 128);
            this.ZoomInButton.Name = "button_Combine";
            this.ZoomInButton.Size = new System.Drawing.Size(25, 27);
            this.ZoomInButton.Text = "Combine Curves";
            this.ZoomInButton.Click += new System.EventHandler(this.OnRedrawClicked);
            // 
            // CloseButton
            // 
            this.CloseButton.CheckOnClick = true;
            this.CloseButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.CloseButton.Image = ((System.Drawing.Image)(resources.GetObject("button_WholeZoneView.Image")));
            this.CloseButton.ImageTransparentColor = System.Drawing.Color.FromArgb(64, 128, 128);
            this.CloseButton.Name = "button_WholeZoneView";
            this.CloseButton.Size = new System.Drawing.Size(25, 27);
            this.CloseButton.Text = "Show All Zone Elements";
            this.CloseButton.Click += new System.EventHandler(this.GetActiveGrid);
            // 
            // HelpButton
            // 
            this.HelpButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.HelpButton.Image = ((System.Drawing.Image)(resources.GetObject("button_PlotOptions.Image")));
            this.HelpButton.ImageTransparentColor = System.Drawing.Color.FromArgb(64, 128, 128);
            this.HelpButton.Name = "button_PlotOptions";
            this.HelpButton.Size = new System.Drawing.Size(25, 27);
            this.HelpButton.Text = "Plot Options";
            this.HelpButton.Click += new System.EventHandler(this.OnPlotOptionsClicked);
            // 
            // NextButton
            // 
            this.NextButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.NextButton.Image = ((System.Drawing.Image)(resources.GetObject("button_Capture.Image")));
            this.NextButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.NextButton.Name = "button_Capture";
            this.NextButton.Size = new System.Drawing.Size(25, 27);
            this.NextButton.Text = "Capture Star view into clipboard";
            this.NextButton.Click += new System.EventHandler(this.OnCaptureClicked);
            // 
            // PreviousButton
            // 
            this.PreviousButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.PreviousButton.Image = ((System.Drawing.Image)(resources.GetObject("button_CaptureEMF.Image")));
            this.PreviousButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.PreviousButton.Name = "button_CaptureEMF";
            this.PreviousButton.Size = new System.Drawing.Size(25, 27);
            this.PreviousButton.Text = "Export Star view to EMF file";
            this.PreviousButton.Click += new System.EventHandler(this.OnExportEmfClicked);
            // 
            // ToolImages
            // 
            this.ToolImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("toolbarImages.ImageStream")));
            this.ToolImages.TransparentColor = System.Drawing.Color.White;
            this.ToolImages.Images.SetKeyName(0, "Ground");
            this.ToolImages.Images.SetKeyName(1, "Phase");
            this.ToolImages.Images.SetKeyName(2, "Integrated");
            this.ToolImages.Images.SetKeyName(3, "Unintegrated");
            this.ToolImages.Images.SetKeyName(4, "RangeOn");
            this.ToolImages.Images.SetKeyName(5, "RangeOff");
            // 
            // MainSplit
            // 
            this.MainSplit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainSplit.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.MainSplit.Location = new System.Drawing.Point(12, 12);
            this.MainSplit.Name = "splitContainer";
            // 
            // MainSplit.Panel1
            // 
            this.MainSplit.Panel1.BackColor = System.Drawing.SystemColors.Control;
            this.MainSplit.Panel1.Controls.Add(this.MainSplitter);
            // 
            // MainSplit.Panel2
            // 
            this.MainSplit.Panel2.BackColor = System.Drawing.SystemColors.Control;
            this.MainSplit.Panel2.Controls.Add(this.LeftSplit);
            this.MainSplit.Size = new System.Drawing.Size(1157, 599);
            this.MainSplit.SplitterDistance = 782;
            this.MainSplit.SplitterWidth = 12;
            this.MainSplit.TabIndex = 0;
            // 
            // MainSplitter
            // 
            this.MainSplitter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainSplitter.IsSplitterFixed = true;
            this.MainSplitter.Location = new System.Drawing.Point(0, 0);
            this.MainSplitter.Name = "splitContainerLeft";
            this.MainSplitter.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // MainSplitter.Panel1
            // 
            this.MainSplitter.Panel1.AccessibleDescription = "Evaluation information";
            this.MainSplitter.Panel1.Controls.Add(this.DetailPanel);
            this.MainSplitter.Panel1.Enter += new System.EventHandler(this.OnChildEnter);
            this.MainSplitter.Panel1.Leave += new System.EventHandler(this.OnChildLeave);
            this.MainSplitter.Panel1MinSize = 0;
            // 
            // MainSplitter.Panel2
            // 
            this.MainSplitter.Panel2.Controls.Add(this.DetailSplit);
            this.MainSplitter.Size = new System.Drawing.Size(782, 599);
            this.MainSplitter.SplitterDistance = 69;
            this.MainSplitter.SplitterWidth = 1;
            this.MainSplitter.TabIndex = 9;
            // 
            // DetailSplit
            // 
            this.DetailSplit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DetailSplit.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.DetailSplit.IsSplitterFixed = true;
            this.DetailSplit.Location = new System.Drawing.Point(0, 0);
            this.DetailSplit.Name = "splitContainerLeftBottom";
            this.DetailSplit.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // DetailSplit.Panel1
            // 
            this.DetailSplit.Panel1.Controls.Add(this.reportTabs);
            // 
            // DetailSplit.Panel2
            // 
            this.DetailSplit.Panel2.Controls.Add(this.HighlightButton);
            this.DetailSplit.Panel2.Controls.Add(this.RulebookNameBox);
            this.DetailSplit.Panel2.Controls.Add(this.OkButton);
            this.DetailSplit.Panel2.Controls.Add(this.ApplyButton);
            this.DetailSplit.Panel2.Controls.Add(this.CancelButton);
            this.DetailSplit.Panel2.Controls.Add(this.HelpLinkButton);
            this.DetailSplit.Panel2.Controls.Add(this.StatusMessageLabel);
            this.DetailSplit.Size = new System.Drawing.Size(782, 529);
            this.DetailSplit.SplitterDistance = 471;
            this.DetailSplit.TabIndex = 1;
            // 
            // HighlightButton
            // 
            this.HighlightButton.AccessibleDescription = "Click to run the evaluation again when the background color is orange";
            this.HighlightButton.BackColor = System.Drawing.Color.LawnGreen;
            this.HighlightButton.Location = new System.Drawing.Point(54, 12);
            this.HighlightButton.Margin = new System.Windows.Forms.Padding(4);
            this.HighlightButton.Name = "buttonEvaluate";
            this.HighlightButton.Size = new System.Drawing.Size(78, 23);
            this.HighlightButton.TabIndex = 3;
            this.HighlightButton.Text = "Evaluate";
            this.HighlightButton.UseVisualStyleBackColor = false;
            this.HighlightButton.Click += new System.EventHandler(this.OnConfirmButtonClick);
            this.HighlightButton.MouseEnter += new System.EventHandler(this.OnChildEnter);
            this.HighlightButton.MouseLeave += new System.EventHandler(this.OnChildLeave);
            // 
            // RulebookNameBox
            // 
            this.RulebookNameBox.Location = new System.Drawing.Point(241, 13);
            this.RulebookNameBox.Margin = new System.Windows.Forms.Padding(4);
            this.RulebookNameBox.Name = "textBox_RuleName";
            this.RulebookNameBox.ReadOnly = true;
            this.RulebookNameBox.Size = new System.Drawing.Size(221, 20);
            this.RulebookNameBox.TabIndex = 5;
            this.RulebookNameBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // ApplyButton
            // 
            this.ApplyButton.AccessibleDescription = "Click to turn the Auto-Run (automated running of evaluation after applied modific" +
                "ations) ON/OFF";
            this.ApplyButton.ImageIndex = 0;
            this.ApplyButton.ImageList = this.ButtonImages;
            this.ApplyButton.Location = new System.Drawing.Point(5, 6);
            this.ApplyButton.Margin = new System.Windows.Forms.Padding(4);
            this.ApplyButton.Name = "buttonAutoRun";
            this.ApplyButton.Size = new System.Drawing.Size(41, 35);
            this.ApplyButton.TabIndex = 2;
            this.ApplyButton.UseVisualStyleBackColor = true;
            this.ApplyButton.Click += new System.EventHandler(this.OnToggleButtonClick);
            this.ApplyButton.MouseEnter += new System.EventHandler(this.OnChildEnter);
            this.ApplyButton.MouseLeave += new System.EventHandler(this.OnChildLeave);
            // 
            // HelpLinkButton
            // 
            this.HelpLinkButton.AccessibleDescription = "Click to activate the help file";
            this.HelpLinkButton.Location = new System.Drawing.Point(622, 12);
            this.HelpLinkButton.Margin = new System.Windows.Forms.Padding(4);
            this.HelpLinkButton.Name = "button_Help";
            this.HelpLinkButton.Size = new System.Drawing.Size(60, 23);
            this.HelpLinkButton.TabIndex = 8;
            this.HelpLinkButton.Text = "Help";
            this.HelpLinkButton.UseVisualStyleBackColor = true;
            this.HelpLinkButton.Click += new System.EventHandler(this.OnHelpRequested);
            // 
            // CancelButton
            // 
            this.CancelButton.AccessibleDescription = "View the content of used rule book for evaluation in read only";
            this.CancelButton.Location = new System.Drawing.Point(472, 11);
            this.CancelButton.Margin = new System.Windows.Forms.Padding(4);
            this.CancelButton.Name = "btn_ViewRule";
            this.CancelButton.Size = new System.Drawing.Size(62, 23);
            this.CancelButton.TabIndex = 6;
            this.CancelButton.Text = "View";
            this.CancelButton.UseVisualStyleBackColor = true;
            this.CancelButton.Click += new System.EventHandler(this.OpenRulebookEditor);
            this.CancelButton.MouseEnter += new System.EventHandler(this.OnChildEnter);
            this.CancelButton.MouseLeave += new System.EventHandler(this.OnChildLeave);
            // 
            // OkButton
            // 
            this.OkButton.AccessibleDescription = "Click to display or hide the Temporary Star View";
            this.OkButton.Location = new System.Drawing.Point(690, 12);
            this.OkButton.Margin = new System.Windows.Forms.Padding(4);
            this.OkButton.Name = "button_Expand";
            this.OkButton.Size = new System.Drawing.Size(77, 23);
            this.OkButton.TabIndex = 7;
            this.OkButton.Text = "Expand >>";
            this.OkButton.UseVisualStyleBackColor = false;
            this.OkButton.Click += new System.EventHandler(this.OnReportTabSelected);
            this.OkButton.MouseEnter += new System.EventHandler(this.OnChildEnter);
            this.OkButton.MouseLeave += new System.EventHandler(this.OnChildLeave);
            // 
            // StatusMessageLabel
            // 
            this.StatusMessageLabel.AutoSize = true;
            this.StatusMessageLabel.Location = new System.Drawing.Point(177, 17);
            this.StatusMessageLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.StatusMessageLabel.Name = "label_RuleBook";
            this.StatusMessageLabel.Size = new System.Drawing.Size(57, 13);
            this.StatusMessageLabel.TabIndex = 4;
            this.StatusMessageLabel.Text = "Rule Book";
            // 
            // ButtonImages
            // 
            this.ButtonImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListAutoRun.ImageStream")));
            this.ButtonImages.TransparentColor = System.Drawing.Color.Silver;
            this.ButtonImages.Images.SetKeyName(0, "AutoRun.BMP");
            this.ButtonImages.Images.SetKeyName(1, "AutoRunOn.bmp");
            // 
            // LeftSplit
            // 
            this.LeftSplit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LeftSplit.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.LeftSplit.IsSplitterFixed = true;
            this.LeftSplit.Location = new System.Drawing.Point(0, 0);
            this.LeftSplit.Name = "TCC_Spacing";
            this.LeftSplit.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // LeftSplit.Panel1
            // 
            this.LeftSplit.Panel1.Controls.Add(this.RightSplit);
            // 
            // LeftSplit.Panel2
            // 
            this.LeftSplit.Panel2.Controls.Add(this.EmptyLabel);
            this.LeftSplit.Panel2MinSize = 0;
            this.LeftSplit.Size = new System.Drawing.Size(363, 599);
            this.LeftSplit.SplitterDistance = 540;
            this.LeftSplit.TabIndex = 9;
            // 
            // RightSplit
            // 
            this.RightSplit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RightSplit.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.RightSplit.IsSplitterFixed = true;
            this.RightSplit.Location = new System.Drawing.Point(0, 0);
            this.RightSplit.Name = "TCC_ButtonSpacing";
            this.RightSplit.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // RightSplit.Panel1
            // 
            this.RightSplit.Panel1.Controls.Add(this.ToolBar);
            // 
            // RightSplit.Panel2
            // 
            this.RightSplit.Panel2.Controls.Add(this.graphPanel);
            this.RightSplit.Size = new System.Drawing.Size(363, 540);
            this.RightSplit.SplitterDistance = 29;
            this.RightSplit.TabIndex = 9;
            // 
            // EmptyLabel
            // 
            this.EmptyLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.EmptyLabel.AutoSize = true;
            this.EmptyLabel.Location = new System.Drawing.Point(10, 9);
            this.EmptyLabel.Name = "label_CursorCoordinates";
            this.EmptyLabel.Size = new System.Drawing.Size(0, 13);
            this.EmptyLabel.TabIndex = 6;
            // 
            // RefreshTimer
            // 
            this.RefreshTimer.Interval = 1;
            this.RefreshTimer.Tick += new System.EventHandler(this.OnSaveTimerTick);
            // 
            // DotImages
            // 
            this.DotImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("statusButtonsChk.ImageStream")));
            this.DotImages.TransparentColor = System.Drawing.Color.FromArgb(64, 128, 128);
            this.DotImages.Images.SetKeyName(0, "RedDotCheck.png");
            this.DotImages.Images.SetKeyName(1, "OrangeDotCheck.png");
            this.DotImages.Images.SetKeyName(2, "YellowDot.png");
            this.DotImages.Images.SetKeyName(3, "GreenDotCheck.png");
            this.DotImages.Images.SetKeyName(4, "WhiteDot.png");
            // 
            // DetailPanel
            // 
            this.DetailPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.DetailPanel.Controls.Add(this.revisionLabel);
            this.DetailPanel.Controls.Add(this.dateLabel);
            this.DetailPanel.Controls.Add(this.studyCaseLabel);
            this.DetailPanel.Controls.Add(this.evaluationLabel);
            this.DetailPanel.Controls.Add(this.LoadLabel);
            this.DetailPanel.Controls.Add(this.configurationLabel);
            this.DetailPanel.Controls.Add(this.methodLabel);
            this.DetailPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DetailPanel.Location = new System.Drawing.Point(0, 0);
            this.DetailPanel.Name = "panel1";
            this.DetailPanel.Size = new System.Drawing.Size(782, 69);
            this.DetailPanel.TabIndex = 7;
            // 
            // AutoStarResultsViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1181, 623);
            this.Controls.Add(this.MainSplit);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(622, 636);
            this.Name = "AutoStarResultsViewer";
            this.Padding = new System.Windows.Forms.Padding(12);
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Star Auto-Evaluation Analysis Viewer";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosingCancelZoom);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OnResultsViewerClosed);
            this.Load += new System.EventHandler(this.OnReloadRequested);
            this.reportTabs.ResumeLayout(false);
            this.GeneralTab.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GeneralGrid)).EndInit();
            this.BusTab.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BusGrid)).EndInit();
            this.CableLineTab.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.CableLineGrid)).EndInit();
            this.GeneratorTab.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GeneratorGrid)).EndInit();
            this.LoadTab.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.LoadGrid)).EndInit();
            this.MotorTab.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.MotorGrid)).EndInit();
            this.TransformerTab.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TransformerGrid)).EndInit();
            this.CoordinationTab.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.coordinationGrid)).EndInit();
            this.ToolBar.ResumeLayout(false);
            this.ToolBar.PerformLayout();
            this.MainSplit.Panel1.ResumeLayout(false);
            this.MainSplit.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.MainSplit)).EndInit();
            this.MainSplit.ResumeLayout(false);
            this.MainSplitter.Panel1.ResumeLayout(false);
            this.MainSplitter.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.MainSplitter)).EndInit();
            this.MainSplitter.ResumeLayout(false);
            this.DetailSplit.Panel1.ResumeLayout(false);
            this.DetailSplit.Panel2.ResumeLayout(false);
            this.DetailSplit.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DetailSplit)).EndInit();
            this.DetailSplit.ResumeLayout(false);
            this.LeftSplit.Panel1.ResumeLayout(false);
            this.LeftSplit.Panel2.ResumeLayout(false);
            this.LeftSplit.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LeftSplit)).EndInit();
            this.LeftSplit.ResumeLayout(false);
            this.RightSplit.Panel1.ResumeLayout(false);
            this.RightSplit.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.RightSplit)).EndInit();
            this.RightSplit.ResumeLayout(false);
            this.DetailPanel.ResumeLayout(false);
            this.DetailPanel.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}

/*
 * Builds the whole Map Data dialog in one method. It creates a tab control with thirteen pages,
 * each holding one grid and one Save button, and puts OK, Cancel and Help buttons on the form
 * beneath the tabs. The Mapping Table page uses an Infragistics UltraGrid inside a panel; the
 * other twelve pages use Syncfusion GridGroupingControls. It also builds voltageMapDataSet, an
 * in-memory DataSet of five tables whose columns all keep the default string type, with Elements
 * the parent of NominalFieldTypes through a cascading foreign key. Controls and data objects are
 * placed in initialization and layout suspension, configured, then released in matching order, and
 * user actions are routed to the form's handler methods.
 */
#region Using Directives

using System;
using System.Data;
using System.IO;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using TormeLia;
using System.Windows.Forms;
using Grouping = Syncfusion.Windows.Forms.Grid.Grouping;
using Dialogs = Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Tools;
using System.Data.OleDb;
using System.Security.AccessControl;

#endregion

namespace IxveFen
{
    public partial class MapData : Form
    {
        #region Localizable methods
        /// <summary>
        /// Works in three phases: it creates every object first, then sets each one's properties
        /// and parents, and finally adds the top-level controls to the form. All of this happens
        /// inside BeginInit/SuspendLayout brackets, so name-based links and anchored layout are
        /// settled once at EndInit/ResumeLayout rather than after every property assignment. The
        /// fields stay null until this method assigns them, so any handler that reads them must not
        /// run before it. A second call would build a second set of controls and subscribe every
        /// handler again.
        /// </summary>
        private void InitializeComponent ()
        {
            // A fresh instance is assigned to each field before any property is set. Because of
            // this, the configuration blocks below can reference any control, such as a page
            // adding its grid, no matter in which order those blocks appear.
            this.TabControl = new Syncfusion.Windows.Forms.Tools.TabControlAdv();
            this.MappingTable = new Syncfusion.Windows.Forms.Tools.TabPageAdv();
            this.MappingTablePanel = new System.Windows.Forms.Panel();
            // Only the Mapping Table page uses this Infragistics grid. Its handlers therefore work
            // with UltraGrid rows, cells and event argument types, not with the Syncfusion records
            // used by the grids on the other pages.
            this.ultraGrid1 = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.btnSaveMappingTable = new System.Windows.Forms.Button();
            this.PhaseMap = new Syncfusion.Windows.Forms.Tools.TabPageAdv();
            // A GridGroupingControl shows its data source as a table that can group, sort and nest
            // related records. Twelve of them are created here, one for each page from Phase Map
            // onward, and each is paired with a Save button created on the next line.
            this.gridGroupingControl1 = new Syncfusion.Windows.Forms.Grid.Grouping.GridGroupingControl();
            this.btnSavePhaseMap = new System.Windows.Forms.Button();
            this.VoltageMap = new Syncfusion.Windows.Forms.Tools.TabPageAdv();
            this.gridGroupingControl2 = new Syncfusion.Windows.Forms.Grid.Grouping.GridGroupingControl();
            this.button1 = new System.Windows.Forms.Button();
            this.LineConfiguration = new Syncfusion.Windows.Forms.Tools.TabPageAdv();
            this.gridGroupingLineConfig = new Syncfusion.Windows.Forms.Grid.Grouping.GridGroupingControl();
            this.btnSaveLineConfig = new System.Windows.Forms.Button();
            this.ConductorType = new Syncfusion.Windows.Forms.Tools.TabPageAdv();
            this.gridGroupingCondType = new Syncfusion.Windows.Forms.Grid.Grouping.GridGroupingControl();
            this.btnSaveCondType = new System.Windows.Forms.Button();
            this.ConductorSize = new Syncfusion.Windows.Forms.Tools.TabPageAdv();
            this.gridGroupingCondSize = new Syncfusion.Windows.Forms.Grid.Grouping.GridGroupingControl();
            this.btnSaveCondSize = new System.Windows.Forms.Button();
            this.ConductorInsulation = new Syncfusion.Windows.Forms.Tools.TabPageAdv();
            this.gridGroupingCondInsulation = new Syncfusion.Windows.Forms.Grid.Grouping.GridGroupingControl();
            this.btnSaveCondInsulation = new System.Windows.Forms.Button();
            this.ConductorSource = new Syncfusion.Windows.Forms.Tools.TabPageAdv();
            this.gridGroupingCondSource = new Syncfusion.Windows.Forms.Grid.Grouping.GridGroupingControl();
            this.btnSaveCondSource = new System.Windows.Forms.Button();
            this.ConductorClass = new Syncfusion.Windows.Forms.Tools.TabPageAdv();
            this.gridGroupingCondClass = new Syncfusion.Windows.Forms.Grid.Grouping.GridGroupingControl();
            this.btnSaveCondClass = new System.Windows.Forms.Button();
            this.ConductorInstallation = new Syncfusion.Windows.Forms.Tools.TabPageAdv();
            this.gridGroupingCondInstallation = new Syncfusion.Windows.Forms.Grid.Grouping.GridGroupingControl();
            this.btnSaveCondInstallation = new System.Windows.Forms.Button();
            this.ConductorMaterial = new Syncfusion.Windows.Forms.Tools.TabPageAdv();
            this.gridGroupingCondMaterial = new Syncfusion.Windows.Forms.Grid.Grouping.GridGroupingControl();
            this.btnSaveCondMaterial = new System.Windows.Forms.Button();
            this.ConductorFrequency = new Syncfusion.Windows.Forms.Tools.TabPageAdv();
            this.gridGroupingCondFrequency = new Syncfusion.Windows.Forms.Grid.Grouping.GridGroupingControl();
            this.btnSaveCondFrequency = new System.Windows.Forms.Button();
            this.TransformerGroundConfiguration = new Syncfusion.Windows.Forms.Tools.TabPageAdv();
            this.gridGroupingXFMRGroundConfig = new Syncfusion.Windows.Forms.Grid.Grouping.GridGroupingControl();
            this.btnSaveXFMRGroundConfig = new System.Windows.Forms.Button();
            // The DataSet, its tables and their columns are created as separate objects here and
            // are only linked further down, columns into tables and tables into the set. For that
            // reason a column's name and caption can be set after the column has already been
            // added to a table.
            this.voltageMapDataSet = new System.Data.DataSet();
            // dataTable1 becomes Elements, and dataTable2 to dataTable5 become NominalFieldTypes,
            // OperatingFieldTypes, MaxOperatingFieldTypes and LowSideFieldTypes. The column
            // numbers do not follow table order: dataColumn27 belongs to Elements and dataColumn19
            // to NominalFieldTypes. Check each table's Columns.AddRange, not the field number, to
            // find which table owns a column.
            this.dataTable1 = new System.Data.DataTable();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.dataColumn27 = new System.Data.DataColumn();
            this.dataTable2 = new System.Data.DataTable();
            this.dataColumn3 = new System.Data.DataColumn();
            this.dataColumn4 = new System.Data.DataColumn();
            this.dataColumn5 = new System.Data.DataColumn();
            this.dataColumn6 = new System.Data.DataColumn();
            this.dataColumn19 = new System.Data.DataColumn();
            this.dataTable3 = new System.Data.DataTable();
            this.dataColumn7 = new System.Data.DataColumn();
            this.dataColumn8 = new System.Data.DataColumn();
            this.dataColumn9 = new System.Data.DataColumn();
            this.dataColumn10 = new System.Data.DataColumn();
            this.dataColumn20 = new System.Data.DataColumn();
            this.dataTable4 = new System.Data.DataTable();
            this.dataColumn11 = new System.Data.DataColumn();
            this.dataColumn12 = new System.Data.DataColumn();
            this.dataColumn13 = new System.Data.DataColumn();
            this.dataColumn14 = new System.Data.DataColumn();
            this.dataColumn21 = new System.Data.DataColumn();
            this.dataTable5 = new System.Data.DataTable();
            this.dataColumn15 = new System.Data.DataColumn();
            this.dataColumn16 = new System.Data.DataColumn();
            this.dataColumn17 = new System.Data.DataColumn();
            this.dataColumn18 = new System.Data.DataColumn();
            this.dataColumn22 = new System.Data.DataColumn();
            // These three buttons belong to the form itself, not to a tab page, so they stay
            // visible whichever tab is selected.
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.m_MenuProperty = new System.Windows.Forms.ContextMenu();
            this.MITEM_DELETE = new System.Windows.Forms.MenuItem();
            this.MITEM_APPEND = new System.Windows.Forms.MenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.TabControl)).BeginInit();
            // Layout is suspended on every container that receives children: the tab control, each
            // page, the panel and the form. Adding controls and setting anchors therefore does not
            // trigger a relayout after each property. The matching ResumeLayout(false) calls at
            // the end release them without forcing an immediate layout pass.
            this.TabControl.SuspendLayout();
            this.MappingTable.SuspendLayout();
            this.MappingTablePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).BeginInit();
            this.PhaseMap.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridGroupingControl1)).BeginInit();
            this.VoltageMap.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridGroupingControl2)).BeginInit();
            this.LineConfiguration.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridGroupingLineConfig)).BeginInit();
            this.ConductorType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridGroupingCondType)).BeginInit();
            this.ConductorSize.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridGroupingCondSize)).BeginInit();
            this.ConductorInsulation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridGroupingCondInsulation)).BeginInit();
            this.ConductorSource.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridGroupingCondSource)).BeginInit();
            this.ConductorClass.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridGroupingCondClass)).BeginInit();
            this.ConductorInstallation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridGroupingCondInstallation)).BeginInit();
            this.ConductorMaterial.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridGroupingCondMaterial)).BeginInit();
            this.ConductorFrequency.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridGroupingCondFrequency)).BeginInit();
            this.TransformerGroundConfiguration.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridGroupingXFMRGroundConfig)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.voltageMapDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable5)).BeginInit();
            // The DataSet and its five tables entered BeginInit just above. While they are in that
            // state, the named relation and the named constraints added further down are only
            // recorded. They are resolved against table and column names when EndInit runs near
            // the bottom. The relation is added to the set before the tables are, so it depends on
            // this deferral.
            this.SuspendLayout();
            // 
            // TabControl
            // 
            this.TabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            // The pages are added in this order, and the tab headers and the selected index follow
            // it. Inserting or reordering a page here shifts the index of every page after it,
            // which the SelectedIndexChanged handler would then see.
            this.TabControl.Controls.Add(this.MappingTable);
            this.TabControl.Controls.Add(this.PhaseMap);
            this.TabControl.Controls.Add(this.VoltageMap);
            this.TabControl.Controls.Add(this.LineConfiguration);
            this.TabControl.Controls.Add(this.ConductorType);
            this.TabControl.Controls.Add(this.ConductorSize);
            this.TabControl.Controls.Add(this.ConductorInsulation);
            this.TabControl.Controls.Add(this.ConductorSource);
            this.TabControl.Controls.Add(this.ConductorClass);
            this.TabControl.Controls.Add(this.ConductorInstallation);
            this.TabControl.Controls.Add(this.ConductorMaterial);
            this.TabControl.Controls.Add(this.ConductorFrequency);
            this.TabControl.Controls.Add(this.TransformerGroundConfiguration);
            // HotTrack only highlights a tab header while the mouse is over it; it does not change
            // the selected page.
            this.TabControl.HotTrack = true;
            // The tab control covers the client area from (10,10) to (710,420) of the 722x462
            // form. That leaves 42 pixels below for the OK/Cancel/Help row, which starts at y=430,
            // is 24 pixels high and ends at 454. Anchoring all four sides keeps these margins
            // fixed while the form is resized, so the control grows and shrinks with the window.
            this.TabControl.Location = new System.Drawing.Point(10, 10);
            this.TabControl.Name = "TabControl";
            this.TabControl.Size = new System.Drawing.Size(700, 410);
            this.TabControl.TabIndex = 0;
            // This event fires when the user clicks a different tab header. It also fires when
            // code changes the selected page, so the handler may run while the form is still being
            // set up.
            this.TabControl.SelectedIndexChanged += new System.EventHandler(this.tabControlAdv1_SelectedIndexChanged);
            // 
            // MappingTable
            // 
            this.MappingTable.Controls.Add(this.MappingTablePanel);
            this.MappingTable.Controls.Add(this.btnSaveMappingTable);
            // Every page uses the same origin (1,25) and size 697x383, which places it under the
            // header strip. The page bottom lands at 25 + 383 = 408 within the tab control's
            // 410-pixel height.
            this.MappingTable.Location = new System.Drawing.Point(1, 25);
            this.MappingTable.Name = "MappingTable";
            // Text is the caption shown on the tab header. Name is a separate identifier, and
            // lookups of a control by name use Name, not Text. With ThemesEnabled false, the page
            // is drawn without the visual theme.
            this.MappingTable.Size = new System.Drawing.Size(697, 383);
            this.MappingTable.TabIndex = 1;
            this.MappingTable.Text = "Mapping Table";
            this.MappingTable.ThemesEnabled = false;
            // 
            // MappingTablePanel
            // 
            this.MappingTablePanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            // The UltraGrid sits inside a panel of the same size, 691x341, and both are anchored
            // on all sides. The panel stretches with the page and the grid stretches with the
            // panel. This keeps a 6-pixel gap above the Save button: the panel ends at 3 + 341 =
            // 344 and the button starts at 350.
            this.MappingTablePanel.Controls.Add(this.ultraGrid1);
            this.MappingTablePanel.Location = new System.Drawing.Point(3, 3);
            this.MappingTablePanel.Name = "MappingTablePanel";
            this.MappingTablePanel.Size = new System.Drawing.Size(691, 341);
            this.MappingTablePanel.TabIndex = 6;
            // 
            // ultraGrid1
            // 
            this.ultraGrid1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            // Placed at (0,0) with the panel's full size, the grid covers the whole panel and
            // leaves no border inside it.
            this.ultraGrid1.Location = new System.Drawing.Point(0, 0);
            this.ultraGrid1.Name = "ultraGrid1";
            this.ultraGrid1.Size = new System.Drawing.Size(691, 341);
            this.ultraGrid1.TabIndex = 2;
            // AfterRowsDeleted fires once the rows have left the grid and its data source.
            // BeforeRowsDeleted, wired below, fires first and can cancel the deletion or suppress
            // the grid's own confirmation prompt. Any check that must block a delete belongs in
            // that earlier handler.
            this.ultraGrid1.AfterRowsDeleted += new System.EventHandler(this.ultraGrid1_AfterRowsDeleted);
            // BeforeCellUpdate fires before an edited value is written to the underlying row and
            // can cancel the write. AfterCellUpdate fires once the value has been committed.
            // CellChange, wired further down, fires on each change while the cell is still being
            // edited, before either of those.
            this.ultraGrid1.BeforeCellUpdate += new Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventHandler(this.ultraGrid1_BeforeCellUpdate);
            // The grid raises Error for data and input errors, for example a value the data source
            // rejects. The handler receives the details and can cancel the grid's own error
            // message.
            this.ultraGrid1.Error += new Infragistics.Win.UltraWinGrid.ErrorEventHandler(this.ultraGrid1_Error);
            // MouseDown is the only mouse event wired on this grid. It reports the button and the
            // position in grid client coordinates, which is how a handler can find the element
            // under a right-click.
            this.ultraGrid1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ultraGrid1_MouseDown);
            // AfterSelectChange fires when the set of selected rows, cells or columns changes.
            // AfterRowActivate, wired further down, fires when the active, focused row changes. A
            // row can become active without being selected, so the two handlers may run
            // independently.
            this.ultraGrid1.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.ultraGrid1_AfterSelectChange);
            this.ultraGrid1.AfterRowCollapsed += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.ultraGrid1_AfterRowCollapsed);
            // BeforeRowsDeleted receives the rows about to be removed and can cancel the whole
            // deletion. This is the only point here where a delete on the Mapping Table grid can
            // still be stopped.
            this.ultraGrid1.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.ultraGrid1_BeforeRowsDeleted);
            this.ultraGrid1.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ultraGrid1_AfterCellUpdate);
            this.ultraGrid1.AfterRowActivate += new System.EventHandler(this.ultraGrid1_AfterRowActivate);
            this.ultraGrid1.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ultraGrid1_CellChange);
            // BeforeRowExpanded fires before a parent row shows its child rows and can be
            // cancelled. AfterRowCollapsed fires after the child rows are hidden. Both occur only
            // when the grid's data has child bands to expand.
            this.ultraGrid1.BeforeRowExpanded += new Infragistics.Win.UltraWinGrid.CancelableRowEventHandler(this.ultraGrid1_BeforeRowExpanded);
            this.ultraGrid1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ultraGrid1_KeyDown);
            // 
            // btnSaveMappingTable
            // 
            this.btnSaveMappingTable.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            // Each Save button is anchored only to Bottom. It keeps its distance from the page's
            // bottom edge, and because neither Left nor Right is anchored, it moves sideways by
            // half of any width change. For example, widening the page by 100 pixels moves this
            // button from x=319 to x=369.
            this.btnSaveMappingTable.Location = new System.Drawing.Point(319, 350);
            this.btnSaveMappingTable.Name = "btnSaveMappingTable";
            this.btnSaveMappingTable.Size = new System.Drawing.Size(64, 24);
            this.btnSaveMappingTable.TabIndex = 5;
            this.btnSaveMappingTable.Text = "&Save";
            // The Mapping Table's Save button has its own handler. Each page's save wiring is a
            // separate Click subscription, so saving one page is a distinct action from saving
            // another.
            this.btnSaveMappingTable.Click += new System.EventHandler(this.btnSaveMappingTable_Click);
            // 
            // PhaseMap
            // 
            this.PhaseMap.Controls.Add(this.gridGroupingControl1);
            this.PhaseMap.Controls.Add(this.btnSavePhaseMap);
            this.PhaseMap.Location = new System.Drawing.Point(1, 25);
            this.PhaseMap.Name = "PhaseMap";
            this.PhaseMap.Size = new System.Drawing.Size(697, 383);
            this.PhaseMap.TabIndex = 2;
            this.PhaseMap.Text = "Phase Map";
            this.PhaseMap.ThemesEnabled = false;
            // 
            // gridGroupingControl1
            // 
            this.gridGroupingControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            // This grid fills the Phase Map page from (3,3). Its 653-pixel width ends at 656,
            // leaving 41 pixels of the 697-pixel page empty on the right. Its height of 341 ends
            // at 344, six pixels above the Save button at 350. The same 653x341 geometry repeats
            // on every Syncfusion page except Voltage Map.
            this.gridGroupingControl1.BackColor = System.Drawing.SystemColors.Window;
            this.gridGroupingControl1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            // IntelliMousePanning lets the user scroll the grid by pressing the mouse wheel button
            // and moving the mouse.
            this.gridGroupingControl1.IntelliMousePanning = true;
            this.gridGroupingControl1.Location = new System.Drawing.Point(3, 3);
            this.gridGroupingControl1.Name = "gridGroupingControl1";
            this.gridGroupingControl1.Size = new System.Drawing.Size(653, 341);
            this.gridGroupingControl1.TabIndex = 7;
            this.gridGroupingControl1.Text = "gridGroupingControl1";
            this.gridGroupingControl1.VersionInfo = "6.303.0.6";
            // 
            // btnSavePhaseMap
            // 
            this.btnSavePhaseMap.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            // The Syncfusion pages place their Save buttons at x=300, nineteen pixels left of the
            // Mapping Table's button at 319. All of them are 64x24 at y=350, ending at 374, which
            // is nine pixels above the page bottom at 383.
            this.btnSavePhaseMap.Location = new System.Drawing.Point(300, 350);
            this.btnSavePhaseMap.Name = "btnSavePhaseMap";
            this.btnSavePhaseMap.Size = new System.Drawing.Size(64, 24);
            this.btnSavePhaseMap.TabIndex = 6;
            this.btnSavePhaseMap.Text = "Save";
            this.btnSavePhaseMap.Click += new System.EventHandler(this.btnSavePhaseMap_Click);
            // 
            // VoltageMap
            // 
            this.VoltageMap.Controls.Add(this.gridGroupingControl2);
            this.VoltageMap.Controls.Add(this.button1);
            this.VoltageMap.Location = new System.Drawing.Point(1, 25);
            this.VoltageMap.Name = "VoltageMap";
            this.VoltageMap.Size = new System.Drawing.Size(697, 383);
            this.VoltageMap.TabIndex = 1;
            this.VoltageMap.Text = "Voltage Map";
            this.VoltageMap.ThemesEnabled = false;
            // 
            // gridGroupingControl2
            // 
            this.gridGroupingControl2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gridGroupingControl2.BackColor = System.Drawing.SystemColors.Window;
            this.gridGroupingControl2.Location = new System.Drawing.Point(3, 3);
            this.gridGroupingControl2.Name = "gridGroupingControl2";
            this.gridGroupingControl2.Size = new System.Drawing.Size(653, 371);
            this.gridGroupingControl2.TabIndex = 0;
            this.gridGroupingControl2.Text = "gridGroupingControl2";
            this.gridGroupingControl2.VersionInfo = "6.303.0.6";
            // RecordExpanding fires before a record in this grid opens to show its nested child
            // records. That only happens when the grid's data source provides related child
            // tables.
            this.gridGroupingControl2.RecordExpanding += new Syncfusion.Grouping.RecordEventHandler(this.gridGroupingControl2_RecordExpanding);
            // QueryCellStyleInfo is raised for each cell every time the cell is drawn or measured,
            // so the handler runs very often. Whatever it sets on the style passed in applies to
            // that cell for that call only and is not stored in the grid. Per-cell appearance
            // rules for this grid therefore have to be recomputed on every call.
            this.gridGroupingControl2.QueryCellStyleInfo += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableCellStyleInfoEventHandler(this.gridGroupingControl2_QueryCellStyleInfo);
            // TabIndexChanged fires only when this grid's TabIndex property is changed. It does
            // not fire when the selected page changes.
            this.gridGroupingControl2.TabIndexChanged += new System.EventHandler(this.gridGroupingControl2_TabIndexChanged);
            // TableControlCellClick reports a click on a cell in the grid's table area. Its event
            // arguments carry the row and column index of the clicked cell, which the handler uses
            // to locate the record.
            this.gridGroupingControl2.TableControlCellClick += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCellClickEventHandler(this.gridGroupingControl2_TableControlCellClick);
            // 
            // button1
            // 
            this.button1.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            // button1 takes the same place and size as the Save buttons on the other Syncfusion
            // pages: (300,350), 64x24, bottom-anchored.
            this.button1.Location = new System.Drawing.Point(300, 350);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(64, 24);
            this.button1.TabIndex = 6;
            // The ampersand underlines the S and lets Alt+S click the button while this page is
            // showing. Buttons on hidden pages do not respond to their mnemonics.
            this.button1.Text = "&Save";
            // 
            // LineConfiguration
            // 
            this.LineConfiguration.Controls.Add(this.gridGroupingLineConfig);
            this.LineConfiguration.Controls.Add(this.btnSaveLineConfig);
            this.LineConfiguration.Location = new System.Drawing.Point(1, 25);
            this.LineConfiguration.Name = "LineConfiguration";
            this.LineConfiguration.Size = new System.Drawing.Size(697, 383);
            this.LineConfiguration.TabIndex = 3;
            this.LineConfiguration.Text = "Line Configuration";
            this.LineConfiguration.ThemesEnabled = false;
            // 
            // gridGroupingLineConfig
            // 
            this.gridGroupingLineConfig.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gridGroupingLineConfig.BackColor = System.Drawing.SystemColors.Window;
            this.gridGroupingLineConfig.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.gridGroupingLineConfig.IntelliMousePanning = true;
            this.gridGroupingLineConfig.Location = new System.Drawing.Point(3, 3);
            this.gridGroupingLineConfig.Name = "gridGroupingLineConfig";
            this.gridGroupingLineConfig.Size = new System.Drawing.Size(653, 341);
            this.gridGroupingLineConfig.TabIndex = 8;
            this.gridGroupingLineConfig.Text = "gridGroupingControl2";
            this.gridGroupingLineConfig.VersionInfo = "6.303.0.6";
            // 
            // btnSaveLineConfig
            // 
            this.btnSaveLineConfig.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnSaveLineConfig.Location = new System.Drawing.Point(300, 350);
            this.btnSaveLineConfig.Name = "btnSaveLineConfig";
            this.btnSaveLineConfig.Size = new System.Drawing.Size(64, 24);
            this.btnSaveLineConfig.TabIndex = 6;
            this.btnSaveLineConfig.Text = "Save";
            this.btnSaveLineConfig.Click += new System.EventHandler(this.btnSaveLineConfig_Click);
            // 
            // ConductorType
            // 
            this.ConductorType.Controls.Add(this.gridGroupingCondType);
            this.ConductorType.Controls.Add(this.btnSaveCondType);
            this.ConductorType.Location = new System.Drawing.Point(1, 25);
            this.ConductorType.Name = "ConductorType";
            this.ConductorType.Size = new System.Drawing.Size(697, 383);
            this.ConductorType.TabIndex = 4;
            this.ConductorType.Text = "Conductor Type";
            this.ConductorType.ThemesEnabled = false;
            // 
            // gridGroupingCondType
            // 
            this.gridGroupingCondType.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gridGroupingCondType.BackColor = System.Drawing.SystemColors.Window;
            this.gridGroupingCondType.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.gridGroupingCondType.IntelliMousePanning = true;
            this.gridGroupingCondType.Location = new System.Drawing.Point(3, 3);
            this.gridGroupingCondType.Name = "gridGroupingCondType";
            this.gridGroupingCondType.Size = new System.Drawing.Size(653, 341);
            this.gridGroupingCondType.TabIndex = 8;
            this.gridGroupingCondType.Text = "gridGroupingControl3";
            this.gridGroupingCondType.VersionInfo = "6.303.0.6";
            // 
            // btnSaveCondType
            // 
            this.btnSaveCondType.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnSaveCondType.Location = new System.Drawing.Point(300, 350);
            this.btnSaveCondType.Name = "btnSaveCondType";
            this.btnSaveCondType.Size = new System.Drawing.Size(64, 24);
            this.btnSaveCondType.TabIndex = 6;
            this.btnSaveCondType.Text = "Save";
            // This handler saves the Conductor Type page. Each conductor page wires a different
            // method, so one Save click starts one page's handler and no other.
            this.btnSaveCondType.Click += new System.EventHandler(this.btnSaveCondType_Click);
            // 
            // ConductorSize
            // 
            this.ConductorSize.Controls.Add(this.gridGroupingCondSize);
            this.ConductorSize.Controls.Add(this.btnSaveCondSize);
            this.ConductorSize.Location = new System.Drawing.Point(1, 25);
            this.ConductorSize.Name = "ConductorSize";
            this.ConductorSize.Size = new System.Drawing.Size(697, 383);
            this.ConductorSize.TabIndex = 5;
            this.ConductorSize.Text = "Conductor Size";
            this.ConductorSize.ThemesEnabled = false;
            // 
            // gridGroupingCondSize
            // 
            this.gridGroupingCondSize.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gridGroupingCondSize.BackColor = System.Drawing.SystemColors.Window;
            this.gridGroupingCondSize.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.gridGroupingCondSize.IntelliMousePanning = true;
            this.gridGroupingCondSize.Location = new System.Drawing.Point(3, 3);
            this.gridGroupingCondSize.Name = "gridGroupingCondSize";
            this.gridGroupingCondSize.Size = new System.Drawing.Size(653, 341);
            this.gridGroupingCondSize.TabIndex = 8;
            this.gridGroupingCondSize.Text = "gridGroupingControl4";
            this.gridGroupingCondSize.VersionInfo = "6.303.0.6";
            // 
            // btnSaveCondSize
            // 
            this.btnSaveCondSize.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnSaveCondSize.Location = new System.Drawing.Point(300, 350);
            this.btnSaveCondSize.Name = "btnSaveCondSize";
            this.btnSaveCondSize.Size = new System.Drawing.Size(64, 24);
            this.btnSaveCondSize.TabIndex = 6;
            this.btnSaveCondSize.Text = "Save";
            // This button starts the Conductor Size page's own save handler; no other control in
            // this method subscribes to it.
            this.btnSaveCondSize.Click += new System.EventHandler(this.btnSaveCondSize_Click);
            // 
            // ConductorInsulation
            // 
            this.ConductorInsulation.Controls.Add(this.gridGroupingCondInsulation);
            this.ConductorInsulation.Controls.Add(this.btnSaveCondInsulation);
            this.ConductorInsulation.Location = new System.Drawing.Point(1, 25);
            this.ConductorInsulation.Name = "ConductorInsulation";
            this.ConductorInsulation.Size = new System.Drawing.Size(697, 383);
            this.ConductorInsulation.TabIndex = 6;
            this.ConductorInsulation.Text = "Conductor Insulation";
            this.ConductorInsulation.ThemesEnabled = false;
            // 
            // gridGroupingCondInsulation
            // 
            this.gridGroupingCondInsulation.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gridGroupingCondInsulation.BackColor = System.Drawing.SystemColors.Window;
            this.gridGroupingCondInsulation.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.gridGroupingCondInsulation.IntelliMousePanning = true;
            this.gridGroupingCondInsulation.Location = new System.Drawing.Point(3, 3);
            this.gridGroupingCondInsulation.Name = "gridGroupingCondInsulation";
            this.gridGroupingCondInsulation.Size = new System.Drawing.Size(653, 341);
            this.gridGroupingCondInsulation.TabIndex = 8;
            this.gridGroupingCondInsulation.Text = "gridGroupingControl5";
            this.gridGroupingCondInsulation.VersionInfo = "6.303.0.6";
            // 
            // btnSaveCondInsulation
            // 
            this.btnSaveCondInsulation.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnSaveCondInsulation.Location = new System.Drawing.Point(300, 350);
            this.btnSaveCondInsulation.Name = "btnSaveCondInsulation";
            this.btnSaveCondInsulation.Size = new System.Drawing.Size(64, 24);
            this.btnSaveCondInsulation.TabIndex = 6;
            this.btnSaveCondInsulation.Text = "Save";
            this.btnSaveCondInsulation.Click += new System.EventHandler(this.btnSaveCondInsulation_Click);
            // 
            // ConductorSource
            // 
            this.ConductorSource.Controls.Add(this.gridGroupingCondSource);
            this.ConductorSource.Controls.Add(this.btnSaveCondSource);
            this.ConductorSource.Location = new System.Drawing.Point(1, 25);
            this.ConductorSource.Name = "ConductorSource";
            this.ConductorSource.Size = new System.Drawing.Size(697, 383);
            // Page TabIndex values run from 4 at Conductor Type to 12 at Transformer Ground
            // Configuration. For tab pages these numbers only set focus order among siblings; the
            // header order comes from the Controls.Add sequence at the top.
            this.ConductorSource.TabIndex = 7;
            this.ConductorSource.Text = "Conductor Source";
            this.ConductorSource.ThemesEnabled = false;
            // 
            // gridGroupingCondSource
            // 
            this.gridGroupingCondSource.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gridGroupingCondSource.BackColor = System.Drawing.SystemColors.Window;
            this.gridGroupingCondSource.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.gridGroupingCondSource.IntelliMousePanning = true;
            this.gridGroupingCondSource.Location = new System.Drawing.Point(3, 3);
            this.gridGroupingCondSource.Name = "gridGroupingCondSource";
            this.gridGroupingCondSource.Size = new System.Drawing.Size(653, 341);
            this.gridGroupingCondSource.TabIndex = 8;
            this.gridGroupingCondSource.Text = "gridGroupingControl6";
            this.gridGroupingCondSource.VersionInfo = "6.303.0.6";
            // 
            // btnSaveCondSource
            // 
            this.btnSaveCondSource.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnSaveCondSource.Location = new System.Drawing.Point(300, 350);
            this.btnSaveCondSource.Name = "btnSaveCondSource";
            this.btnSaveCondSource.Size = new System.Drawing.Size(64, 24);
            this.btnSaveCondSource.TabIndex = 6;
            this.btnSaveCondSource.Text = "Save";
            this.btnSaveCondSource.Click += new System.EventHandler(this.btnSaveCondSource_Click);
            // 
            // ConductorClass
            // 
            this.ConductorClass.Controls.Add(this.gridGroupingCondClass);
            this.ConductorClass.Controls.Add(this.btnSaveCondClass);
            this.ConductorClass.Location = new System.Drawing.Point(1, 25);
            this.ConductorClass.Name = "ConductorClass";
            this.ConductorClass.Size = new System.Drawing.Size(697, 383);
            this.ConductorClass.TabIndex = 8;
            this.ConductorClass.Text = "Conductor Class";
            this.ConductorClass.ThemesEnabled = false;
            // 
            // gridGroupingCondClass
            // 
            this.gridGroupingCondClass.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gridGroupingCondClass.BackColor = System.Drawing.SystemColors.Window;
            this.gridGroupingCondClass.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.gridGroupingCondClass.IntelliMousePanning = true;
            this.gridGroupingCondClass.Location = new System.Drawing.Point(3, 3);
            this.gridGroupingCondClass.Name = "gridGroupingCondClass";
            this.gridGroupingCondClass.Size = new System.Drawing.Size(653, 341);
            this.gridGroupingCondClass.TabIndex = 8;
            this.gridGroupingCondClass.Text = "gridGroupingControl7";
            this.gridGroupingCondClass.VersionInfo = "6.303.0.6";
            // 
            // btnSaveCondClass
            // 
            this.btnSaveCondClass.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnSaveCondClass.Location = new System.Drawing.Point(300, 350);
            this.btnSaveCondClass.Name = "btnSaveCondClass";
            this.btnSaveCondClass.Size = new System.Drawing.Size(64, 24);
            this.btnSaveCondClass.TabIndex = 6;
            this.btnSaveCondClass.Text = "Save";
            this.btnSaveCondClass.Click += new System.EventHandler(this.btnSaveCondClass_Click);
            // 
            // ConductorInstallation
            // 
            this.ConductorInstallation.Controls.Add(this.gridGroupingCondInstallation);
            this.ConductorInstallation.Controls.Add(this.btnSaveCondInstallation);
            this.ConductorInstallation.Location = new System.Drawing.Point(1, 25);
            this.ConductorInstallation.Name = "ConductorInstallation";
            this.ConductorInstallation.Size = new System.Drawing.Size(697, 383);
            this.ConductorInstallation.TabIndex = 9;
            this.ConductorInstallation.Text = "Conductor Installation";
            this.ConductorInstallation.ThemesEnabled = false;
            // 
            // gridGroupingCondInstallation
            // 
            this.gridGroupingCondInstallation.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gridGroupingCondInstallation.BackColor = System.Drawing.SystemColors.Window;
            this.gridGroupingCondInstallation.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.gridGroupingCondInstallation.IntelliMousePanning = true;
            this.gridGroupingCondInstallation.Location = new System.Drawing.Point(3, 3);
            this.gridGroupingCondInstallation.Name = "gridGroupingCondInstallation";
            this.gridGroupingCondInstallation.Size = new System.Drawing.Size(653, 341);
            this.gridGroupingCondInstallation.TabIndex = 8;
            this.gridGroupingCondInstallation.Text = "gridGroupingControl8";
            this.gridGroupingCondInstallation.VersionInfo = "6.303.0.6";
            // 
            // btnSaveCondInstallation
            // 
            this.btnSaveCondInstallation.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnSaveCondInstallation.Location = new System.Drawing.Point(300, 350);
            this.btnSaveCondInstallation.Name = "btnSaveCondInstallation";
            this.btnSaveCondInstallation.Size = new System.Drawing.Size(64, 24);
            this.btnSaveCondInstallation.TabIndex = 6;
            this.btnSaveCondInstallation.Text = "Save";
            // This button starts the Conductor Installation page's save handler, the same pattern
            // as the neighbouring conductor pages.
            this.btnSaveCondInstallation.Click += new System.EventHandler(this.btnSaveCondInstallation_Click);
            // 
            // ConductorMaterial
            // 
            this.ConductorMaterial.Controls.Add(this.gridGroupingCondMaterial);
            this.ConductorMaterial.Controls.Add(this.btnSaveCondMaterial);
            this.ConductorMaterial.Location = new System.Drawing.Point(1, 25);
            this.ConductorMaterial.Name = "ConductorMaterial";
            this.ConductorMaterial.Size = new System.Drawing.Size(697, 383);
            this.ConductorMaterial.TabIndex = 10;
            this.ConductorMaterial.Text = "Conductor Material";
            this.ConductorMaterial.ThemesEnabled = false;
            // 
            // gridGroupingCondMaterial
            // 
            this.gridGroupingCondMaterial.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gridGroupingCondMaterial.BackColor = System.Drawing.SystemColors.Window;
            this.gridGroupingCondMaterial.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.gridGroupingCondMaterial.IntelliMousePanning = true;
            this.gridGroupingCondMaterial.Location = new System.Drawing.Point(3, 3);
            this.gridGroupingCondMaterial.Name = "gridGroupingCondMaterial";
            this.gridGroupingCondMaterial.Size = new System.Drawing.Size(653, 341);
            this.gridGroupingCondMaterial.TabIndex = 8;
            this.gridGroupingCondMaterial.Text = "gridGroupingControl9";
            this.gridGroupingCondMaterial.VersionInfo = "6.303.0.6";
            // 
            // btnSaveCondMaterial
            // 
            this.btnSaveCondMaterial.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnSaveCondMaterial.Location = new System.Drawing.Point(300, 350);
            this.btnSaveCondMaterial.Name = "btnSaveCondMaterial";
            this.btnSaveCondMaterial.Size = new System.Drawing.Size(64, 24);
            this.btnSaveCondMaterial.TabIndex = 6;
            this.btnSaveCondMaterial.Text = "Save";
            this.btnSaveCondMaterial.Click += new System.EventHandler(this.btnSaveCondMaterial_Click);
            // 
            // ConductorFrequency
            // 
            this.ConductorFrequency.Controls.Add(this.gridGroupingCondFrequency);
            this.ConductorFrequency.Controls.Add(this.btnSaveCondFrequency);
            this.ConductorFrequency.Location = new System.Drawing.Point(1, 25);
            this.ConductorFrequency.Name = "ConductorFrequency";
            this.ConductorFrequency.Size = new System.Drawing.Size(697, 383);
            this.ConductorFrequency.TabIndex = 11;
            this.ConductorFrequency.Text = "Conductor Frequency";
            this.ConductorFrequency.ThemesEnabled = false;
            // 
            // gridGroupingCondFrequency
            // 
            this.gridGroupingCondFrequency.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gridGroupingCondFrequency.BackColor = System.Drawing.SystemColors.Window;
            this.gridGroupingCondFrequency.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.gridGroupingCondFrequency.IntelliMousePanning = true;
            this.gridGroupingCondFrequency.Location = new System.Drawing.Point(3, 3);
            this.gridGroupingCondFrequency.Name = "gridGroupingCondFrequency";
            this.gridGroupingCondFrequency.Size = new System.Drawing.Size(653, 341);
            this.gridGroupingCondFrequency.TabIndex = 8;
            this.gridGroupingCondFrequency.Text = "gridGroupingControl10";
            this.gridGroupingCondFrequency.VersionInfo = "6.303.0.6";
            // 
            // btnSaveCondFrequency
            // 
            this.btnSaveCondFrequency.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnSaveCondFrequency.Location = new System.Drawing.Point(300, 350);
            this.btnSaveCondFrequency.Name = "btnSaveCondFrequency";
            this.btnSaveCondFrequency.Size = new System.Drawing.Size(64, 24);
            this.btnSaveCondFrequency.TabIndex = 6;
            this.btnSaveCondFrequency.Text = "Save";
            this.btnSaveCondFrequency.Click += new System.EventHandler(this.btnSaveCondFrequency_Click);
            // 
            // TransformerGroundConfiguration
            // 
            this.TransformerGroundConfiguration.Controls.Add(this.gridGroupingXFMRGroundConfig);
            // Transformer Ground Configuration is added last in the tab control's Controls.Add
            // sequence, so its header is the last one and its index is twelve.
            this.TransformerGroundConfiguration.Controls.Add(this.btnSaveXFMRGroundConfig);
            this.TransformerGroundConfiguration.Location = new System.Drawing.Point(1, 25);
            this.TransformerGroundConfiguration.Name = "TransformerGroundConfiguration";
            this.TransformerGroundConfiguration.Size = new System.Drawing.Size(697, 383);
            this.TransformerGroundConfiguration.TabIndex = 12;
            this.TransformerGroundConfiguration.Text = "Transformer Ground Configuration";
            this.TransformerGroundConfiguration.ThemesEnabled = false;
            // 
            // gridGroupingXFMRGroundConfig
            // 
            this.gridGroupingXFMRGroundConfig.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gridGroupingXFMRGroundConfig.BackColor = System.Drawing.SystemColors.Window;
            this.gridGroupingXFMRGroundConfig.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.gridGroupingXFMRGroundConfig.IntelliMousePanning = true;
            this.gridGroupingXFMRGroundConfig.Location = new System.Drawing.Point(3, 3);
            this.gridGroupingXFMRGroundConfig.Name = "gridGroupingXFMRGroundConfig";
            this.gridGroupingXFMRGroundConfig.Size = new System.Drawing.Size(653, 341);
            this.gridGroupingXFMRGroundConfig.TabIndex = 8;
            this.gridGroupingXFMRGroundConfig.Text = "gridGroupingControl11";
            this.gridGroupingXFMRGroundConfig.VersionInfo = "6.303.0.6";
            // 
            // btnSaveXFMRGroundConfig
            // 
            this.btnSaveXFMRGroundConfig.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnSaveXFMRGroundConfig.Location = new System.Drawing.Point(300, 350);
            this.btnSaveXFMRGroundConfig.Name = "btnSaveXFMRGroundConfig";
            this.btnSaveXFMRGroundConfig.Size = new System.Drawing.Size(64, 24);
            this.btnSaveXFMRGroundConfig.TabIndex = 6;
            this.btnSaveXFMRGroundConfig.Text = "Save";
            // This is the last page Save button wired in this method. It follows the same
            // placement and Click pattern as the conductor pages.
            this.btnSaveXFMRGroundConfig.Click += new System.EventHandler(this.btnSaveXFMRGroundConfig_Click);
            // 
            // voltageMapDataSet
            // 
            this.voltageMapDataSet.DataSetName = "NewDataSet";
            // Relation1 links each Elements row, as parent by its ArcGis value, to the
            // NominalFieldTypes rows, as children by their ArcGISEquipment value. The final false
            // means child rows are not nested inside their parent element when the set is written
            // as XML. The relation names its tables as strings, so renaming a table or column
            // without updating these strings breaks its resolution at EndInit.
            this.voltageMapDataSet.Relations.AddRange(new System.Data.DataRelation[] {
            new System.Data.DataRelation("Relation1", "Elements", "NominalFieldTypes", new string[] {
                        "ArcGis"}, new string[] {
                        "ArcGISEquipment"}, false)});
            // The tables join the set in this order: Elements, NominalFieldTypes,
            // OperatingFieldTypes, MaxOperatingFieldTypes, LowSideFieldTypes. Code can reach each
            // one by TableName through Tables[...]. The set's own name "NewDataSet", assigned just
            // above, only serves as the root element name in XML output.
            this.voltageMapDataSet.Tables.AddRange(new System.Data.DataTable[] {
            this.dataTable1,
            this.dataTable2,
            this.dataTable3,
            this.dataTable4,
            this.dataTable5});
            // 
            // dataTable1
            // 
            this.dataTable1.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn1,
            this.dataColumn2,
            this.dataColumn27});
            // Two unique constraints apply to Elements. Constraint2 is on ArcGis alone and is
            // flagged as the primary key. Constraint1 is on the pair ArcGis and NORRITIX. Since
            // ArcGis alone is already unique, the pair can never repeat either. A duplicate ArcGis
            // value on add or edit throws a ConstraintException.
            this.dataTable1.Constraints.AddRange(new System.Data.Constraint[] {
            new System.Data.UniqueConstraint("Constraint1", new string[] {
                        "ArcGis",
                        "NORRITIX"}, false),
            new System.Data.UniqueConstraint("Constraint2", new string[] {
                        "ArcGis"}, true)});
            // ArcGis becomes the primary key, matching Constraint2, which is already flagged as
            // the primary key. The table therefore ends up with one key on ArcGis, and Rows.Find
            // takes a single ArcGis value.
            this.dataTable1.PrimaryKey = new System.Data.DataColumn[] {
        this.dataColumn1};
            // "Elements" is the table name that Relation1 and the foreign key on NominalFieldTypes
            // refer to by string.
            this.dataTable1.TableName = "Elements";
            // 
            // dataColumn1
            // 
            this.dataColumn1.AllowDBNull = false;
            // AllowDBNull false, set on the line above, makes ArcGis required. Adding an Elements
            // row without an ArcGis value, or ending an edit that clears it, throws
            // NoNullAllowedException. Caption is only display text; code and the relation refer to
            // the column by ColumnName.
            this.dataColumn1.Caption = "ArcGis Equipment";
            this.dataColumn1.ColumnName = "ArcGis";
            // 
            // dataColumn2
            // 
            this.dataColumn2.Caption = "NORRITIX Elements";
            // NORRITIX allows null and is not unique on its own. For example, rows (A, X) and (B,
            // X) are both accepted because their ArcGis values differ.
            this.dataColumn2.ColumnName = "NORRITIX";
            // 
            // dataColumn27
            // 
            this.dataColumn27.ColumnName = "Subtype";
            // 
            // dataTable2
            // 
            this.dataTable2.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn3,
            this.dataColumn4,
            this.dataColumn5,
            this.dataColumn6,
            this.dataColumn19});
            // Both the delete and update rules are Cascade. Deleting an Elements row deletes every
            // NominalFieldTypes row whose ArcGISEquipment equals its ArcGis, and changing an
            // ArcGis value rewrites ArcGISEquipment in those child rows. While constraints are
            // enforced, a child whose non-null ArcGISEquipment has no matching parent throws
            // InvalidConstraintException; a null ArcGISEquipment is accepted. With
            // AcceptRejectRule.None, AcceptChanges and RejectChanges on a parent do not reach its
            // children.
            this.dataTable2.Constraints.AddRange(new System.Data.Constraint[] {
            new System.Data.ForeignKeyConstraint("Relation1", "Elements", new string[] {
                        "ArcGis"}, new string[] {
                        "ArcGISEquipment"}, System.Data.AcceptRejectRule.None, System.Data.Rule.Cascade, System.Data.Rule.Cascade)});
            // NominalFieldTypes is the only field-type table tied to Elements. The other three
            // tables have the same five columns but no relation or constraint in this method.
            // Their ArcGISEquipment values are therefore neither checked against Elements nor
            // cascaded when Elements rows change or are deleted.
            this.dataTable2.TableName = "NominalFieldTypes";
            // 
            // dataColumn3
            // 
            this.dataColumn3.Caption = "ArcGis Code";
            // No DataType is set on any column in the set, so every column holds strings. Codes
            // and values are stored and compared as text; when sorted, "10" comes before "9".
            this.dataColumn3.ColumnName = "ArcGISCode";
            // 
            // dataColumn4
            // 
            this.dataColumn4.Caption = "ArcGIS Value";
            this.dataColumn4.ColumnName = "ArcGISValue";
            // 
            // dataColumn5
            // 
            this.dataColumn5.Caption = "NORRITIX Value";
            this.dataColumn5.ColumnName = "NORRITIXValue";
            // 
            // dataColumn6
            // 
            this.dataColumn6.Caption = "NORRITIX Voltage Unit";
            this.dataColumn6.ColumnName = "NORRITIXVoltageUnit";
            // 
            // dataColumn19
            // 
            this.dataColumn19.ColumnName = "ArcGISEquipment";
            // 
            // dataTable3
            // 
            this.dataTable3.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn7,
            this.dataColumn8,
            this.dataColumn9,
            this.dataColumn10,
            this.dataColumn20});
            // OperatingFieldTypes has no primary key and no constraints. It accepts duplicate rows
            // and null values in any column.
            this.dataTable3.TableName = "OperatingFieldTypes";
            // 
            // dataColumn7
            // 
            this.dataColumn7.Caption = "ArcGIS Code";
            this.dataColumn7.ColumnName = "ArcGISCode";
            // 
            // dataColumn8
            // 
            this.dataColumn8.Caption = "ArcGIS Value";
            this.dataColumn8.ColumnName = "ArcGISValue";
            // 
            // dataColumn9
            // 
            this.dataColumn9.Caption = "NORRITIX Value";
            this.dataColumn9.ColumnName = "NORRITIXValue";
            // 
            // dataColumn10
            // 
            this.dataColumn10.Caption = "NORRITIX Voltage Unit";
            this.dataColumn10.ColumnName = "NORRITIXVoltageUnit";
            // 
            // dataColumn20
            // 
            this.dataColumn20.ColumnName = "ArcGISEquipment";
            // 
            // dataTable4
            // 
            this.dataTable4.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn11,
            this.dataColumn12,
            this.dataColumn13,
            this.dataColumn14,
            this.dataColumn21});
            // MaxOperatingFieldTypes has the same five columns and, like OperatingFieldTypes, no
            // keys. Duplicate and empty rows are all accepted.
            this.dataTable4.TableName = "MaxOperatingFieldTypes";
            // 
            // dataColumn11
            // 
            this.dataColumn11.Caption = "ArcGIS Code";
            this.dataColumn11.ColumnName = "ArcGISCode";
            // 
            // dataColumn12
            // 
            this.dataColumn12.Caption = "ArcGIS Value";
            this.dataColumn12.ColumnName = "ArcGISValue";
            // 
            // dataColumn13
            // 
            this.dataColumn13.Caption = "NORRITIX Value";
            this.dataColumn13.ColumnName = "NORRITIXValue";
            // 
            // dataColumn14
            // 
            this.dataColumn14.Caption = "NORRITIX Voltage Unit";
            this.dataColumn14.ColumnName = "NORRITIXVoltageUnit";
            // 
            // dataColumn21
            // 
            this.dataColumn21.ColumnName = "ArcGISEquipment";
            // 
            // dataTable5
            // 
            this.dataTable5.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn15,
            this.dataColumn16,
            this.dataColumn17,
            this.dataColumn18,
            this.dataColumn22});
            // LowSideFieldTypes completes the four field-type tables. It also has no keys, so only
            // the DataSet-wide rules, none of which name it, could reject a row.
            this.dataTable5.TableName = "LowSideFieldTypes";
            // 
            // dataColumn15
            // 
            this.dataColumn15.Caption = "ArcGIS Code";
            // The next column, dataColumn16, gets no Caption, so its caption falls back to its
            // ColumnName "ArcGISValue". Subtype and the ArcGISEquipment columns fall back in the
            // same way.
            this.dataColumn15.ColumnName = "ArcGISCode";
            // 
            // dataColumn16
            // 
            this.dataColumn16.ColumnName = "ArcGISValue";
            // 
            // dataColumn17
            // 
            this.dataColumn17.Caption = "NORRITIX Value";
            this.dataColumn17.ColumnName = "NORRITIXValue";
            // 
            // dataColumn18
            // 
            this.dataColumn18.Caption = "NORRITIX Voltage Unit";
            this.dataColumn18.ColumnName = "NORRITIXVoltageUnit";
            // 
            // dataColumn22
            // 
            this.dataColumn22.ColumnName = "ArcGISEquipment";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            // With DialogResult.OK on a dialog shown by ShowDialog, a click first sets the form's
            // DialogResult to OK and then raises Click. btnOK_Click therefore runs before the
            // dialog closes, and it can keep the dialog open by setting the form's DialogResult
            // back to None.
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(289, 430);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(64, 24);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "&OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            // Likewise, a click on Cancel closes a modal dialog with DialogResult.Cancel once
            // btnCancel_Click returns, unless the handler resets the form's DialogResult.
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(375, 430);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(64, 24);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnHelp.Location = new System.Drawing.Point(491, 430);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(64, 24);
            this.btnHelp.TabIndex = 8;
            this.btnHelp.Text = "&Help";
            // btnHelp has no DialogResult, so a click leaves a modal dialog open and only runs
            // btnHelp_Click.
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // MITEM_DELETE
            // 
            this.MITEM_DELETE.Index = -1;
            this.MITEM_DELETE.Text = "";
            // 
            // MITEM_APPEND
            // 
            this.MITEM_APPEND.Index = -1;
            this.MITEM_APPEND.Text = "";
            // 
            // MapData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            // AutoScroll adds scroll bars when the client area becomes smaller than the area the
            // controls need. The anchored tab control shrinks with the form, and MinimumSize below
            // limits how small the window can become.
            this.AutoScroll = true;
            // ClientSize counts only the area inside the borders and title bar, so the outer
            // window is larger than 722x462.
            this.ClientSize = new System.Drawing.Size(722, 462);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnHelp);
            // The tab control is added after the three buttons. Controls added earlier sit higher
            // in the z-order, but that only matters where controls overlap. The buttons start at
            // y=430, below the tab control's bottom edge at 420.
            this.Controls.Add(this.TabControl);
            // MinimumSize applies to the outer window, borders and title bar included. It stops
            // the user from shrinking the window below 700x500.
            this.MinimumSize = new System.Drawing.Size(700, 500);
            this.Name = "MapData";
            // CenterParent centres the dialog over its owner when it is shown modally with
            // ShowDialog.
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Map Data";
            // Load fires once, after this method has returned and just before the form is first
            // shown. No grid receives a DataSource in this method and no table receives rows, so
            // everything is empty when this method finishes.
            this.Load += new System.EventHandler(this.MapData_Load);
            ((System.ComponentModel.ISupportInitialize)(this.TabControl)).EndInit();
            // ResumeLayout(false) re-enables layout without performing a layout pass now. The
            // changes made while layout was suspended are applied the next time layout runs.
            this.TabControl.ResumeLayout(false);
            this.MappingTable.ResumeLayout(false);
            this.MappingTablePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).EndInit();
            this.PhaseMap.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridGroupingControl1)).EndInit();
            this.VoltageMap.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridGroupingControl2)).EndInit();
            this.LineConfiguration.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridGroupingLineConfig)).EndInit();
            this.ConductorType.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridGroupingCondType)).EndInit();
            this.ConductorSize.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridGroupingCondSize)).EndInit();
            this.ConductorInsulation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridGroupingCondInsulation)).EndInit();
            this.ConductorSource.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridGroupingCondSource)).EndInit();
            this.ConductorClass.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridGroupingCondClass)).EndInit();
            this.ConductorInstallation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridGroupingCondInstallation)).EndInit();
            this.ConductorMaterial.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridGroupingCondMaterial)).EndInit();
            this.ConductorFrequency.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridGroupingCondFrequency)).EndInit();
            this.TransformerGroundConfiguration.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridGroupingXFMRGroundConfig)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.voltageMapDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable5)).EndInit();
            // The form resumes its own layout last. By then every child container has been
            // released and the DataSet's EndInit has resolved Relation1 and the table constraints,
            // so the whole control tree can be laid out in a single pass.
            this.ResumeLayout(false);

        }
        #endregion
    }
}
